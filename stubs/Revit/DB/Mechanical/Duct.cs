// Stand-in for Revit's API (Autodesk.Revit.DB.Mechanical.Duct).
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class Duct : MEPCurve
    {
        internal Duct() { }
    }
}
