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
    internal static class InstanceHolder260 { public static DialogResult jzg(string text) => MessageBox.Show(text); }
    internal static class InstanceHolder2422 { public static DialogResult mps(Form form) => form.ShowDialog(); }
    internal static class InstanceHolder119 { public static string jnw(IFormatProvider provider, string format, object[] args) => string.Format(provider, format, args); }
    internal static class InstanceHolder3032 { public static AppDomain mul() => AppDomain.CurrentDomain; }
    internal static class AssemblyEvents { public static void jda(AppDomain domain, ResolveEventHandler handler) => domain.AssemblyResolve += handler; }
    internal static class StaticHolder044 { public static void hix(AppDomain domain, ResolveEventHandler handler) => domain.ResourceResolve += handler; }
    internal static class InstanceHolder268 { public static Assembly jzw() => Assembly.GetExecutingAssembly(); }
    internal static class AssemblyFactory { public static Assembly nnw(string name) => Assembly.Load(name); }
    internal static class InstanceHolder088 { public static MemoryStream jlk(int capacity) => new MemoryStream(capacity); }
    internal static class SingletonHolder225 { public static object lfy() => new object(); }
    internal static class StaticHolder041 { public static CultureInfo hip() => CultureInfo.CurrentCulture; }
    internal static class SingletonHolder114 { public static string kxb(string text) => text.Trim(); }
    internal static class TextNormalizer { public static string Normalize(string text) => text.Trim(); }
    internal static class SingletonHolder371 { public static void lrq(List<string> list, string item) => list.Add(item); }
    internal static class sg { public static List<string> icx() => new List<string>(); }
    internal static class SingletonHolder102 { public static bool kwd(Document document) => document.IsFamilyDocument; }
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
    internal static class ErrorFormatter { public static string jce(Exception exception) => exception.ToString(); }
    // The single-file commands': the command data's application, its active document, a transaction or group on it, dispose.
}
