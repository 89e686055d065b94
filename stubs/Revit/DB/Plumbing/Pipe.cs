// Stand-in for Revit's API (Autodesk.Revit.DB.Plumbing.Pipe).
namespace Autodesk.Revit.DB.Plumbing
{
    public partial class Pipe : MEPCurve
    {
        internal Pipe() { }
    }
}
