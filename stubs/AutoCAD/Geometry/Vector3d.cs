// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry vectors: plain 3D/2D vector math.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public bool IsZeroLength() => Length <= Tolerance.Global.EqualVector;
        public Vector3d GetNormal() => IsZeroLength() ? this : this / Length;
        public Vector3d Negate() => -this;
        public Vector3d MultiplyBy(double d) => this * d;
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public double GetAngleTo(Vector3d v) => Math.Acos(Math.Max(-1, Math.Min(1, GetNormal().DotProduct(v.GetNormal()))));
        public Vector3d TransformBy(Matrix3d m) => m.Apply(this);

        /// <summary>The x axis of the plane with this normal, by the arbitrary axis rule of drawing files.</summary>
        public Vector3d GetPerpendicularVector()
        {
            Vector3d n = GetNormal();
            return (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? YAxis.CrossProduct(n) : ZAxis.CrossProduct(n)).GetNormal();
        }

        /// <summary>Angle of the vector projected on the plane, counted from the plane's x axis about its normal.</summary>
        public double AngleOnPlane(Plane plane)
        {
            Vector3d n = plane.Normal, x = n.GetPerpendicularVector(), y = n.CrossProduct(x);
            double a = Math.Atan2(DotProduct(y), DotProduct(x));
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(Vector3d a, double d) => new Vector3d(a.X * d, a.Y * d, a.Z * d);
        public static Vector3d operator *(double d, Vector3d a) => a * d;
        public static Vector3d operator /(Vector3d a, double d) => new Vector3d(a.X / d, a.Y / d, a.Z / d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
    }

    public partial struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
        public double Angle { get { double a = Math.Atan2(Y, X); return a < 0 ? a + 2 * Math.PI : a; } }
        public Vector2d Add(Vector2d v) => this + v;
        public Vector2d MultiplyBy(double d) => new Vector2d(X * d, Y * d);
        public Vector2d RotateBy(double a) => new Vector2d(X * Math.Cos(a) - Y * Math.Sin(a), X * Math.Sin(a) + Y * Math.Cos(a));
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Vector2d operator -(Vector2d a) => new Vector2d(-a.X, -a.Y);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1})", X, Y);
    }

    public partial class Plane
    {
        public Plane(Point3d origin, Vector3d normal) { PointOnPlane = origin; Normal = normal.GetNormal(); }
        public Point3d PointOnPlane { get; }
        public Vector3d Normal { get; }
    }
}
