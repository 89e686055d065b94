// Stand-in for Revit's API (Autodesk.Revit.DB.View, BoundingBoxXYZ, Outline, Rectangle, Transform, Element.get_BoundingBox,
// Document.ActiveView): a plan view of the model, looking down (model file: class="View", its crop box min="x,y,z"
// max="x,y,z" and its window on screen window="left,top,right,bottom" in pixels); the first view of the model file is the
// active one. Boxes are the elements' extents along their location.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
        internal View() { }

        /// <summary>Toward the viewer: up, in a plan view.</summary>
        public XYZ ViewDirection => new XYZ(0, 0, 1);

        /// <summary>The view's window on screen, in pixels (its UIView's rectangle).</summary>
        internal Rectangle Window
        {
            get
            {
                int[] r = Attributes["window"].Split(',').Select(int.Parse).ToArray();
                return new Rectangle(r[0], r[1], r[2], r[3]);
            }
        }
    }

    public partial class Element
    {
        /// <summary>A view's crop box; another element's extents along its location point or line; null where it has none.</summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            if (this is View) return new BoundingBoxXYZ { Min = XYZ.Parse(Attributes["min"]), Max = XYZ.Parse(Attributes["max"]) };
            XYZ[] points = Location is LocationPoint p ? new[] { p.Point }
                : Location is LocationCurve c ? new[] { c.Curve.GetEndPoint(0), c.Curve.GetEndPoint(1) } : null;
            if (points == null) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(q => q.X), points.Min(q => q.Y), points.Min(q => q.Z)),
                Max = new XYZ(points.Max(q => q.X), points.Max(q => q.Y), points.Max(q => q.Z)),
            };
        }
    }

    public partial class Document
    {
        public View ActiveView => elements.Values.OfType<View>().FirstOrDefault();
    }

    public partial class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }

        public XYZ Max { get; set; }

        public Transform Transform { get; set; } = Transform.Identity;
    }

    public partial class Transform
    {
        public static Transform Identity => new Transform { BasisX = new XYZ(1, 0, 0), BasisY = new XYZ(0, 1, 0), BasisZ = new XYZ(0, 0, 1) };

        public XYZ BasisX { get; set; }

        public XYZ BasisY { get; set; }

        public XYZ BasisZ { get; set; }
    }

    public partial class Outline
    {
        public Outline(XYZ minimumPoint, XYZ maximumPoint)
        {
            MinimumPoint = minimumPoint;
            MaximumPoint = maximumPoint;
        }

        public XYZ MinimumPoint { get; set; }

        public XYZ MaximumPoint { get; set; }
    }

    public partial class Rectangle
    {
        public Rectangle(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }
}
