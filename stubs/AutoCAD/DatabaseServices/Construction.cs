// Stand-in for AutoCAD's circles and construction lines (rays and xlines), with what the code reads of them.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Circle : Entity
    {
        internal Point3d center;
        internal Vector3d normal = Vector3d.ZAxis;
        internal double radius;

        public Circle() { }
        public Circle(Point3d center, Vector3d normal, double radius) { this.center = center; this.normal = normal.GetNormal(); this.radius = radius; }
        public Point3d Center { get => center; set { Touch(); center = value; } }
        public Vector3d Normal { get => normal; set { Touch(); normal = value.GetNormal(); } }
        public double Radius { get => radius; set { Touch(); radius = value; } }

        internal override IEnumerable<Point3d> Outline()
        {
            Vector3d x = normal.GetPerpendicularVector() * radius, y = normal.CrossProduct(x);
            return new[] { center + x, center + y, center - x, center - y };
        }
        internal override void Transform(Matrix3d m)
        {
            Point3d rim = (center + normal.GetPerpendicularVector() * radius).TransformBy(m);
            center = center.TransformBy(m);
            normal = normal.TransformBy(m).GetNormal();
            radius = rim.DistanceTo(center);
        }
    }

    /// <summary>A line from a base point along a direction: to one side (Ray) or both (Xline).</summary>
    public class Ray : Entity
    {
        internal Point3d basePoint;
        internal Vector3d unitDir = Vector3d.XAxis;
        public Point3d BasePoint { get => basePoint; set { Touch(); basePoint = value; } }
        public Vector3d UnitDir { get => unitDir; set { Touch(); unitDir = value.GetNormal(); } }
        internal override IEnumerable<Point3d> Outline() => new[] { basePoint };
        internal override void Transform(Matrix3d m) { unitDir = unitDir.TransformBy(m).GetNormal(); basePoint = basePoint.TransformBy(m); }
    }

    public class Xline : Ray { }
}
