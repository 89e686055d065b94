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
    internal static class Holder4172 { internal static bool jir(string text) => string.IsNullOrEmpty(text); }
    internal static class InstanceHolder209 { internal static string odo(string a, string b) => string.Concat(a, b); }
    internal static class jj { internal static string iey(ref double value) => value.ToString(); }
    internal static class InstanceHolder056 { internal static int nrh(ref double value, double other) => value.CompareTo(other); }
    internal static class InstanceHolder373 { internal static int oqs(string a, string b) => string.Compare(a, b); }
    internal static class InstanceHolder346 { internal static bool ooo(string a, string b) => a == b; }
    internal static class InstanceHolder176 { internal static ArgumentNullException oav(string paramName) => new ArgumentNullException(paramName); }
    internal static class Holder3202 { internal static string jbb(Exception exception) => exception.Message; }
    internal static class Slot374 { internal static string nhg(string text) => text.Trim(); }
    internal static class Holder37 { internal static bool IsValidPair(string key, string value) => !string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value); }

    // Point accessors and sort modes
    internal static class Holder229 { internal static double lmy(ControlPoint point) => point.PointNumber; }
    internal static class Holder215
    {
        internal static double llw(ControlPoint point) => point.Easting;
        internal static double llx(ControlPoint point) => point.Easting;
    }
    internal static class Holder239
    {
        internal static double lns(ControlPoint point) => point.Northing;
        internal static double lnt(ControlPoint point) => point.Northing;
    }
    internal static class InstanceHolder180 { internal static SortOrderKind obd() => ControlPoint.SortingBy; }
    internal static class Slot116 { internal static SortOrderKind mnj() => HangerPoint.SortingBy; }
    internal static class aoj
    {
        internal static string kqk(HangerPoint point) => point.PointPrefix;
        internal static string kqj(HangerPoint point) => point.PointPrefix;
    }
    internal static class Holder425
    {
        internal static double mca(HangerPoint point) => point.PointNumber;
        internal static double mcb(HangerPoint point) => point.PointNumber;
    }
    internal static class InstanceHolder216
    {
        internal static string oef(HangerPoint point) => point.PointString;
        internal static string oeg(HangerPoint point) => point.PointString;
    }
    internal static class afs
    {
        internal static double jyi(HangerPoint point) => point.Easting;
        internal static double jyj(HangerPoint point) => point.Easting;
    }
    internal static class Holder35
    {
        internal static double ien(HangerPoint point) => point.Northing;
        internal static double ieo(HangerPoint point) => point.Northing;
    }
    internal static class Holder3182 { internal static DRADATOR.MEPsystem jax(HangerPoint point) => point.MepSys; }
    internal static class Holder014 { internal static Point3d kwg(HangerPoint point) => point.Location; }

    // Geometry and units: sizes are given in inches and scaled to the drawing's units (DwgUtil.MetricCheck)
    internal static class Holder234 { internal static Point3d lnh() => Point3d.Origin; }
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

    // Dates
    internal static class Holder1852 { internal static DateTime iqn() => DateTime.Now; }
    internal static class Holder012 { internal static int kwc(DateTime date) => date.Year; }
    internal static class InstanceHolder09 { internal static int own(DateTime date) => date.Month; }
    internal static class Slot422 { internal static int nky(DateTime date) => date.Day; }
    internal static class InstanceHolder17 { internal static int oxd(DateTime date) => date.Hour; }
    internal static class InstanceHolder21 { internal static int oxl(DateTime date) => date.Minute; }
    internal static class InstanceHolder08 { internal static int owl(DateTime date) => date.Second; }
}
