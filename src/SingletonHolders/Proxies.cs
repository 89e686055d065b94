using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SingletonHolders
{
    // One-line proxies of the Revit add-in (RevitMainApp, SingletonHolders.cs and the files beside it), each doing what its call site does.
    internal static class TextNormalizer { public static string Normalize(string text) => text.Trim(); }
    internal static class StaticHolder118 { public static List<DevicePoint> GetPendingPoints() => new List<DevicePoint>(); }
    internal static class VectorFactory { public static XYZ Create() => new XYZ(); }
    internal static class PointSource { public static XYZ GetLocation(DevicePoint point) => point.Location; }
    // BasicOperations.cs's: what 004's repeats of its filters do at the same places (ElementFilter.cs, SelectionFilters.cs, PointLayoutUtils.Points).
    internal static class StaticHolder180 { public static List<FamilyPlacement> GetFamilyPlacements() => new List<FamilyPlacement>(); }
    internal static class SingletonHolder178 { public static bool IsSupported(Category category) => category.AllowsBoundParameters; }
    internal static class SingletonHolder037 { public static string DisplayValue(Parameter parameter) => parameter.AsValueString(); }
    internal static class param_text { public static string text_paramvalue(Parameter parameter) => parameter.AsString(); }
    internal static class Helper { public static List<string> GetStructureMepNames() => new List<string>(); }
    internal static class FamilyInstanceState { public static bool IsActive(FamilyInstance instance) => instance.Symbol.IsActive; }
}
