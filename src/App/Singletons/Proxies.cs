using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Office.Interop.Excel;

namespace App.Singletons
{
    /// <summary>Hidden-string lookups: each returns its own key as text.</summary>
    internal static class ResourceLoader
    {
        internal static string GetString(int key) => key.ToString(CultureInfo.InvariantCulture);
        internal static string czs(int key) => key.ToString(CultureInfo.InvariantCulture);
    }

    // Strings and numbers
    internal static class Holder3202 { internal static string jbb(Exception exception) => exception.Message; }
    internal static class Holder37 { internal static bool IsValidPair(string key, string value) => !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value); }

    // Geometry and units: sizes are given in inches and scaled to the drawing's units (DwgUtil.MetricCheck)
    internal static class Holder060 { internal static Vector3d kzu(Point3d from, Point3d to) => to - from; }
    internal static class aoe { internal static double kpx(Vector3d vector) => vector.Length; }
    internal static class InstanceHolder106 { internal static Vector3d nvd(ref Vector3d vector) => vector.GetPerpendicularVector(); }
    internal static class Slot087 { internal static Plane mld(Point3d origin, Vector3d normal) => new Plane(origin, normal); }
    internal static class acy { internal static Vector3d jsv() => Vector3d.ZAxis; }
    internal static class Holder271
    {
        internal static double lqd(double size) => JalreTec.DwgUtil.MetricCheck(size);
        internal static double ScaleToScreen(double size) => JalreTec.DwgUtil.MetricCheck(size);
    }
    internal static class Support
    {
        internal static double RealWorldScale(double size) => JalreTec.DwgUtil.MetricCheck(size);
        internal static Color GetColor(int red, int green, int blue) => Color.FromRgb((byte)red, (byte)green, (byte)blue);
    }

    // Documents and messages
    internal static class Holder1232 { internal static void ilq(Document doc, Point3d min, Point3d max, Point3d center, double factor) => JalreTec.DwgUtil.Zoom(doc, min, max, center, factor); }
    internal static class InstanceHolder367 { internal static string oqe(Document doc) => doc.Name; }
    internal static class MessageDisplay
    {
        internal static DialogResult jwd(string text) => MessageBox.Show(text);
    }
}
