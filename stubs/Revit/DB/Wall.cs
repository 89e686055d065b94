// Stand-in for Revit's API (Autodesk.Revit.DB.Wall): a wall along its location line.
namespace Autodesk.Revit.DB
{
    public partial class Wall : Element
    {
        internal Wall() { }
    }
}
