// Stand-in for Revit's API (Autodesk.Revit.DB.Electrical.Conduit).
namespace Autodesk.Revit.DB.Electrical
{
    public partial class Conduit : MEPCurve
    {
        internal Conduit() { }
    }
}
