using System;
using System.Globalization;
using System.Resources;
using Autodesk.Navisworks.Api;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;

namespace App
{
    /// <summary>Hidden-string lookups: each returns its own key as text.</summary>
    internal static class ResourceLoader
    {
        internal static string GetString(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string Message(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string bwl(int key) => key.ToString(CultureInfo.InvariantCulture);
    }

    internal sealed partial class SingletonHolder05
    {
        internal static string Format(ref double value, string format) => value.ToString(format);
    }

    internal sealed partial class SingletonHolder108
    {
        /// <summary>Whether a token source was loaded (RemoteResponse's HasToken, 009).</summary>
        internal static bool llb(object tokenSource) => tokenSource != null;
    }

    internal static class Holder084 { internal static int Compare(ref double value, double other) => value.CompareTo(other); }
    internal static class Holder128 { internal static double GetElevation(MepPoint point) => point.Elevation; }
    internal static class Holder173 { internal static int GetLength(string text) => text.Length; }
    internal static class Holder183 { internal static bool IsDocumentValid(Document document) => !document.IsClear; }
    internal static class Holder409 { internal static double GetNorthing(Point3D point) => point.Y; }
    internal static class ElevationAccess { internal static double GetElevation(Point3D point) => point.Z; }

    internal static class EastingAccess
    {
        internal static double GetOwn(ControlPoint point) => point.Easting;
        internal static double GetOther(ControlPoint point) => point.Easting;
    }

    internal static class NorthingAccess
    {
        internal static double GetOwn(ControlPoint point) => point.Northing;
        internal static double GetOther(ControlPoint point) => point.Northing;
    }

    internal static class Marker035 { internal static string Join(string a, string b, string c) => string.Concat(a, b, c); }
    internal static class Marker117 { internal static CultureInfo GetCulture() => CultureInfo.InvariantCulture; }
    internal static class Marker166 { internal static string Concat(string[] parts) => string.Concat(parts); }
    internal static class Marker171 { internal static SortKey GetSortKey() => MepPoint.SortingBy; }
    internal static class Marker184 { internal static string GetName(ModelItem item) => item.DisplayName; }
    internal static class Marker275 { internal static object hut(ResourceManager manager, string name, CultureInfo culture) => manager.GetObject(name, culture); }
    internal static class Marker299 { internal static double Round(double value, int digits) => Math.Round(value, digits); }
    internal static class Marker318 { internal static double GetElevation(ControlPoint point) => point.Elevation; }
    internal static class Marker369 { internal static SortKey GetSortKey() => ControlPoint.SortingBy; }

    internal static class Marker379
    {
        internal static double GetNorthing(MepPoint point) => point.Northing;
        internal static double GetOtherNorthing(MepPoint point) => point.Northing;
    }

    internal static class Marker380 { internal static int CompareText(string a, string b) => string.Compare(a, b); }
    internal static class Marker393 { internal static void SetX(ref MediaPoint3D point, double value) => point.X = value; }
    internal static class NumberText { internal static string Format(ref double value) => value.ToString(); }
    internal static class SingletonHolder007 { internal static double GetPointNumber(ControlPoint point) => point.PointNumber; }
    internal static class SingletonHolder043 { internal static string FormatNumber(ref double value, CultureInfo culture) => value.ToString(culture); }
    internal static class SingletonHolder061 { internal static double GetZ(ref MediaPoint3D point) => point.Z; }
    internal static class SingletonHolder1022 { internal static MediaPoint3D GetLocation(PointRecord2 record) => record.Location; }
    internal static class SingletonHolder145 { internal static double GetY(ref MediaPoint3D point) => point.Y; }
    internal static class SingletonHolder152 { internal static void SetZ(ref MediaPoint3D point, double value) => point.Z = value; }
    internal static class SingletonHolder166 { internal static Point3D CreatePoint() => new Point3D(); }

    internal static class SingletonHolder167
    {
        internal static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
        internal static bool IsNullOrEmpty(string text) => string.IsNullOrEmpty(text);
    }

    internal static class SingletonHolder182 { internal static double GetEasting(Point3D point) => point.X; }
    internal static class SingletonHolder216 { internal static string Join(string a, string b) => string.Concat(a, b); }

    internal static class SingletonHolder221
    {
        internal static double GetEasting(MepPoint point) => point.Easting;
        internal static double GetOtherEasting(MepPoint point) => point.Easting;
    }

    internal static class SingletonHolder229 { internal static double GetX(ref MediaPoint3D point) => point.X; }
    internal static class SingletonHolder236 { internal static void SetY(ref MediaPoint3D point, double value) => point.Y = value; }
    internal static class SingletonHolder369 { internal static string Clean(string text) => text.Trim(); }
}
