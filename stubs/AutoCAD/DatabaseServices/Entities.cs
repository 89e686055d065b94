// Stand-in for AutoCAD's curve and surface entities: lines, arcs, 3D polylines, faces, hatches, viewports.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Poly3dType { SimplePoly = 0, QuadSplinePoly = 1, CubicSplinePoly = 2 }

    public partial class Line : Entity
    {
        internal Point3d start, end;
        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { start = pointer1; end = pointer2; }
        public Point3d StartPoint { get => start; set { Touch(); start = value; } }
        public Point3d EndPoint { get => end; set { Touch(); end = value; } }
        public double Length => start.DistanceTo(end);
        internal override IEnumerable<Point3d> Outline() => new[] { start, end };
        internal override IEnumerable<Point3d> Grips() => new[] { start, start + (end - start) * 0.5, end };
        internal override void Transform(Matrix3d m) { start = start.TransformBy(m); end = end.TransformBy(m); }
        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => SegmentSnaps(new[] { start, end }, false, mode, pick);
    }

    /// <summary>A circular arc, its angles counted about its normal from the x axis of its plane.</summary>
    public partial class Arc : Entity
    {
        internal Point3d center;
        internal Vector3d normal = Vector3d.ZAxis;
        internal double radius, startAngle, endAngle;

        public Arc() { }
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle)
        { this.center = center; this.normal = normal.GetNormal(); this.radius = radius; this.startAngle = startAngle; this.endAngle = endAngle; }
        public Point3d Center { get => center; set { Touch(); center = value; } }
        public Vector3d Normal { get => normal; set { Touch(); normal = value.GetNormal(); } }
        public double Radius { get => radius; set { Touch(); radius = value; } }
        public double StartAngle { get => startAngle; set { Touch(); startAngle = value; } }
        public double EndAngle { get => endAngle; set { Touch(); endAngle = value; } }
        public Point3d StartPoint => At(startAngle);
        public Point3d EndPoint => At(endAngle);
        private double Sweep { get { double s = (endAngle - startAngle) % (2 * Math.PI); return s <= 0 ? s + 2 * Math.PI : s; } }

        private Point3d At(double a)
        {
            Vector3d x = normal.GetPerpendicularVector(), y = normal.CrossProduct(x);
            return center + (x * Math.Cos(a) + y * Math.Sin(a)) * radius;
        }

        private IEnumerable<Point3d> Quadrants() =>
            Enumerable.Range(0, 8).Select(k => k * Math.PI / 2).Where(a => a > startAngle && (a - startAngle) < Sweep).Select(At);

        internal override IEnumerable<Point3d> Outline() => new[] { StartPoint, EndPoint }.Concat(Quadrants());
        internal override IEnumerable<Point3d> Grips() => new[] { StartPoint, At(startAngle + Sweep / 2), EndPoint, center };

        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick)
        {
            var res = new List<Point3d>();
            if (mode.HasFlag(ObjectSnapModes.ModeEnd)) res.AddRange(new[] { StartPoint, EndPoint });
            if (mode.HasFlag(ObjectSnapModes.ModeMid)) res.Add(At(startAngle + Sweep / 2));
            if (mode.HasFlag(ObjectSnapModes.ModeCenter)) res.Add(center);
            if (mode.HasFlag(ObjectSnapModes.ModeQuad)) res.AddRange(Quadrants());
            return res;
        }

        internal override void Transform(Matrix3d m)
        {
            Point3d s = StartPoint.TransformBy(m), e = EndPoint.TransformBy(m);
            Vector3d x0 = normal.GetPerpendicularVector();
            normal = x0.TransformBy(m).CrossProduct(normal.CrossProduct(x0).TransformBy(m)).GetNormal();
            center = center.TransformBy(m);
            radius = s.DistanceTo(center);
            Vector3d x = normal.GetPerpendicularVector(), y = normal.CrossProduct(x);
            startAngle = Angle(s - center, x, y);
            endAngle = Angle(e - center, x, y);
        }

        private static double Angle(Vector3d v, Vector3d x, Vector3d y) { double a = Math.Atan2(v.DotProduct(y), v.DotProduct(x)); return a < 0 ? a + 2 * Math.PI : a; }
    }

    public partial class Polyline3d : Entity
    {
        internal List<Point3d> vertices = new List<Point3d>();
        internal bool closed;
        public Polyline3d() { }
        public Polyline3d(Poly3dType type, Point3dCollection vertices, bool closed) { this.vertices.AddRange(vertices); this.closed = closed; }
        public bool Closed { get => closed; set { Touch(); closed = value; } }
        internal override IEnumerable<Point3d> Outline() => vertices;
        internal override void Transform(Matrix3d m) => vertices = vertices.Select(p => p.TransformBy(m)).ToList();
        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => SegmentSnaps(vertices, closed, mode, pick);

        public override void Explode(DBObjectCollection entitySet)
        {
            for (int i = 0; i < (closed ? vertices.Count : vertices.Count - 1); i++)
                entitySet.Add(new Line(vertices[i], vertices[(i + 1) % vertices.Count]) { layer = layer, color = color, linetype = linetype });
        }
    }

    public partial class Face : Entity
    {
        internal List<Point3d> vertices = new List<Point3d>();
        internal List<bool> edgeVisible = new List<bool>();
        public Face() { }
        public Face(Point3d pt0, Point3d pt1, Point3d pt2, Point3d pt3, bool edge1Visible, bool edge2Visible, bool edge3Visible, bool edge4Visible)
        {
            vertices.AddRange(new[] { pt0, pt1, pt2, pt3 });
            edgeVisible.AddRange(new[] { edge1Visible, edge2Visible, edge3Visible, edge4Visible });
        }
        public Point3d GetVertexAt(short index) => vertices[index];
        public bool IsEdgeVisible(short index) => index >= edgeVisible.Count || edgeVisible[index];
        internal override IEnumerable<Point3d> Outline() => vertices;
        internal override void Transform(Matrix3d m) => vertices = vertices.Select(p => p.TransformBy(m)).ToList();
        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => SegmentSnaps(vertices, true, mode, pick);
    }

    /// <summary>A hatch kept as its pattern and one boundary loop.</summary>
    public partial class Hatch : Entity
    {
        internal string pattern = "SOLID";
        internal List<Point3d> boundary = new List<Point3d>();
        public string PatternName => pattern;
        public bool IsSolidFill => string.Equals(pattern, "SOLID", StringComparison.OrdinalIgnoreCase);
        internal override IEnumerable<Point3d> Outline() => boundary;
        internal override void Transform(Matrix3d m) => boundary = boundary.Select(p => p.TransformBy(m)).ToList();
    }

    public partial class Viewport : Entity
    {
        internal Point3d centerPoint, viewTarget;
        internal double width = 10, height = 10, viewHeight = 10, twistAngle;
        internal Point2d viewCenter;
        internal Vector3d viewDirection = Vector3d.ZAxis;
        public Point3d CenterPoint { get => centerPoint; set { Touch(); centerPoint = value; } }
        public double Width { get => width; set { Touch(); width = value; } }
        public double Height { get => height; set { Touch(); height = value; } }
        public double ViewHeight { get => viewHeight; set { Touch(); viewHeight = value; } }
        public Point2d ViewCenter { get => viewCenter; set { Touch(); viewCenter = value; } }
        public Point3d ViewTarget { get => viewTarget; set { Touch(); viewTarget = value; } }
        public Vector3d ViewDirection { get => viewDirection; set { Touch(); viewDirection = value; } }
        public double TwistAngle { get => twistAngle; set { Touch(); twistAngle = value; } }
        /// <summary>Paper space to model space: the viewport's center goes to the view's center, scaled by the zoom.</summary>
        public Matrix3d ScreenToViewportTransform =>
            Matrix3d.Displacement(new Vector3d(viewCenter.X, viewCenter.Y, 0)) * Matrix3d.Scaling(viewHeight / height, Point3d.Origin) * Matrix3d.Displacement(Point3d.Origin - centerPoint);
        internal override IEnumerable<Point3d> Outline() =>
            new[] { centerPoint - new Vector3d(width / 2, height / 2, 0), centerPoint + new Vector3d(width / 2, height / 2, 0) };
        internal override void Transform(Matrix3d m) => centerPoint = centerPoint.TransformBy(m);
    }
}
