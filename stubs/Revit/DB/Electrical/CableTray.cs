// Stand-in for Revit's API (Autodesk.Revit.DB.Electrical.CableTray, ConduitRun): a cable tray, and a run of conduits
// along a line.
namespace Autodesk.Revit.DB.Electrical
{
    public partial class CableTray : MEPCurve
    {
        internal CableTray() { }
    }

    public partial class ConduitRun : Element
    {
        internal ConduitRun() { }
    }
}
