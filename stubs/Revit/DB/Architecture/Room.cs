// Stand-in for Revit's API (Autodesk.Revit.DB.Architecture.Room): a room of the model.
namespace Autodesk.Revit.DB.Architecture
{
    public partial class Room : Element
    {
        internal Room() { }
    }
}
