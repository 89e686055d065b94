using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace App.Holders
{
    /// <summary>
    /// The hidden strings of App.Holders. Their table is a resource that is not in the code and is not decoded here:
    /// each lookup returns its own key as text, so that equal keys stay equal and the code runs.
    /// </summary>
    internal static class StringLookup
    {
        public static string Get(int key) => key.ToString();
    }

    // One-line proxies of App.Holders, each doing what its call site does.
    internal static class InstanceHolder066 { public static int Count(List<string> list) => list.Count; }
    internal static class ListMembership { public static bool Contains(List<string> list, string item) => list.Contains(item); }
    internal static class InstanceHolder030 { public static List<string> CreateStringList() => new List<string>(); }
    internal static class SingletonHolder174 { public static void Add(List<string> list, string item) => list.Add(item); }
    internal static class ParameterJoiner { public static string Join(string a, string b, string c) => string.Concat(a, b, c); }
    internal static class ElementNameHelper { public static string GetName(Element element) => element.Name; }
    internal static class SingletonHolder239 { public static WallKind GetWallKind(WallType type) => type.Kind; }
    internal static class WallFoundationHelper { public static ElementId GetTypeId(WallFoundation foundation) => foundation.GetTypeId(); }
    internal static class FoundationUtil { public static Document GetDocument(Element element) => element.Document; }
    internal static class FloorHelper { public static FloorType GetFloorType(Floor floor) => floor.FloorType; }
    internal static class InstanceHolder305 { public static Parameter GetParameter(Element element, BuiltInParameter parameter) => element.get_Parameter(parameter); }
    internal static class Sentinel148 { public static string AsString(Parameter parameter) => parameter.AsString(); }
    internal static class SingletonHolder254 { public static string AsValueString(Parameter parameter) => parameter.AsValueString(); }
    internal static class InstanceHolder046 { public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index); }
    internal static class CurveAccess { public static Curve GetCurve(LocationCurve location) => location.Curve; }
    // The same check as 030's ActiveFamilyInstanceFilter makes (its repeat in BasicOperations.cs).
    internal static class FamilyInstanceCheck { public static bool IsTag(FamilyInstance instance) => SingletonHolders.FamilyInstanceState.IsActive(instance); }
}
