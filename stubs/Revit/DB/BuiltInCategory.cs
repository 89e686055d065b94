// Stand-in for Revit's API (Autodesk.Revit.DB.BuiltInCategory): the built-in categories the code and the model files name. The stand-in numbers them itself.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericModel = -2000100,
        OST_Walls,
        OST_Levels,
        OST_Grids,
        OST_Topography,
        OST_ProjectInformation,
        OST_DuctCurves,
        OST_PipeCurves,
        OST_Conduit,
        OST_CableTray,
        OST_MechanicalEquipment,
    }
}
