// Stand-in for Revit's API (Autodesk.Revit.DB.Architecture.TopographySurface): a toposurface of the site.
namespace Autodesk.Revit.DB.Architecture
{
    public partial class TopographySurface : Element
    {
        internal TopographySurface() { }
    }
}
