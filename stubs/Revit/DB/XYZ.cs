// Stand-in for Revit's API (Autodesk.Revit.DB.XYZ): a point or vector in feet, with the vector math the code calls.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public static readonly XYZ Zero = new XYZ();

        public XYZ() { }

        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

        public double DistanceTo(XYZ other) => (this - other).GetLength();

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static XYZ operator *(double f, XYZ a) => new XYZ(f * a.X, f * a.Y, f * a.Z);

        public static XYZ operator *(XYZ a, double f) => f * a;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.######}, {1:0.######}, {2:0.######})", X, Y, Z);

        /// <summary>Reads "x,y,z" as written in a model file.</summary>
        internal static XYZ Parse(string text)
        {
            string[] p = text.Split(',');
            Func<int, double> at = i => double.Parse(p[i].Trim(), CultureInfo.InvariantCulture);
            return new XYZ(at(0), at(1), at(2));
        }
    }
}
