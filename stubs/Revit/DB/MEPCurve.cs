// Stand-in for Revit's API (Autodesk.Revit.DB.MEPCurve): a duct, pipe, conduit or cable tray run along a line.
namespace Autodesk.Revit.DB
{
    public partial class MEPCurve : Element
    {
        internal MEPCurve() { }
    }
}
