// Stand-in for Revit's API (Autodesk.Revit.DB.Location, LocationPoint, LocationCurve, Curve, Line): where an element of
// the model stands: a point (model file: point="x,y,z") or a line (start="x,y,z" end="x,y,z").
namespace Autodesk.Revit.DB
{
    public partial class Location
    {
        internal Location() { }
    }

    public partial class LocationPoint : Location
    {
        internal LocationPoint(XYZ point) { Point = point; }

        public XYZ Point { get; }

        public override string ToString() => "at " + Point;
    }

    public partial class LocationCurve : Location
    {
        internal LocationCurve(Curve curve) { Curve = curve; }

        public Curve Curve { get; }

        public override string ToString() => "from " + Curve.GetEndPoint(0) + " to " + Curve.GetEndPoint(1);
    }

    public abstract partial class Curve
    {
        public abstract XYZ GetEndPoint(int index);

        public abstract double Length { get; }
    }

    public partial class Line : Curve
    {
        private readonly XYZ start, end;

        private Line(XYZ start, XYZ end) { this.start = start; this.end = end; }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < 1e-9) throw new Exceptions.ArgumentException("The points are too close to make a line.");
            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index) => index == 0 ? start : index == 1 ? end : throw new System.ArgumentOutOfRangeException(nameof(index));

        public override double Length => start.DistanceTo(end);
    }
}
