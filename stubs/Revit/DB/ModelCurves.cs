// Stand-in for Revit's API (Autodesk.Revit.DB.ModelCurve and its kinds): model lines, arcs, ellipses and splines.
namespace Autodesk.Revit.DB
{
    public partial class ModelCurve : Element
    {
        internal ModelCurve() { }
    }

    public partial class ModelLine : ModelCurve
    {
        internal ModelLine() { }
    }

    public partial class ModelArc : ModelCurve
    {
        internal ModelArc() { }
    }

    public partial class ModelEllipse : ModelCurve
    {
        internal ModelEllipse() { }
    }

    public partial class ModelNurbSpline : ModelCurve
    {
        internal ModelNurbSpline() { }
    }
}
