// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry curves: the few the code builds and reads.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract partial class Curve3d { }

    public partial class LineSegment3d : Curve3d
    {
        public LineSegment3d(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }
        public double Length => StartPoint.DistanceTo(EndPoint);
    }

    public partial class Ray3d : Curve3d
    {
        public Ray3d(Point3d origin, Point3d through) { BasePoint = origin; Direction = (through - origin).GetNormal(); }
        public Point3d BasePoint { get; }
        public Vector3d Direction { get; }

        /// <summary>The point where two rays meet, or null when they miss each other.</summary>
        public Point3d[] IntersectWith(Ray3d other)
        {
            Vector3d w = BasePoint - other.BasePoint, u = Direction, v = other.Direction;
            double b = u.DotProduct(v), d = u.DotProduct(w), e = v.DotProduct(w), den = 1 - b * b;
            if (Math.Abs(den) < 1e-12) return null;
            double s = (b * e - d) / den, t = (e - b * d) / den;
            Point3d p = BasePoint + u * s, q = other.BasePoint + v * t;
            return s >= -1e-9 && t >= -1e-9 && p.DistanceTo(q) < 1e-9 ? new[] { p } : null;
        }
    }

    public partial class CircularArc3d : Curve3d
    {
        public CircularArc3d(Point3d center, Vector3d normal, Vector3d referenceVector, double radius, double startAngle, double endAngle)
        {
            Center = center; Normal = normal.GetNormal(); ReferenceVector = referenceVector.GetNormal();
            Radius = radius; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Point3d Center { get; }
        public Vector3d Normal { get; }
        public Vector3d ReferenceVector { get; }
        public double Radius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
    }
}
