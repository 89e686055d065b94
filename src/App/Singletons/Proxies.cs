using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace App.Singletons
{
    /// <summary>Hidden-string lookups: each returns its own key as text.</summary>
    internal static class ResourceLoader
    {
        internal static string GetString(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string czs(int key) => key.ToString(CultureInfo.InvariantCulture);
    }

    // Strings and numbers
    internal static class Holder37 { internal static bool IsValidPair(string key, string value) => !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value); }

    // Geometry
    internal static class Holder060 { internal static Vector3d kzu(Point3d from, Point3d to) => to - from; }
}
