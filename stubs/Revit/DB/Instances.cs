// Stand-in for Revit's API (Autodesk.Revit.DB.ImportInstance, PointCloudInstance, Extrusion, Transform,
// FamilySymbol.IsActive): imported drawings, point clouds, family extrusions; a family type is active unless the model
// file says active="false".
namespace Autodesk.Revit.DB
{
    public partial class ImportInstance : Element
    {
        internal ImportInstance() { }
    }

    public partial class PointCloudInstance : Element
    {
        internal PointCloudInstance() { }
    }

    public partial class Extrusion : Element
    {
        internal Extrusion() { }
    }

    public partial class Transform
    {
        internal Transform() { }
    }

    public partial class FamilySymbol
    {
        public bool IsActive => !Attributes.TryGetValue("active", out string active) || bool.Parse(active);
    }
}
