// Stand-in for Revit's API (Autodesk.Revit.DB.WallType, WallKind, CeilingAndFloor, Floor, FloorType, ContFooting,
// ContFootingType, Part): walls and their types (model file: a WallType with kind="Basic|Curtain|Stacked", a Wall with
// type="<wall type id>"), floors and ceilings, wall footings and parts, each with its type as the model file gives it.
using System;

namespace Autodesk.Revit.DB
{
    public enum WallKind { Unknown = -1, Basic, Curtain, Stacked }

    public partial class WallType : ElementType
    {
        internal WallType() { }

        public WallKind Kind => Attributes.TryGetValue("kind", out string kind) ? (WallKind)Enum.Parse(typeof(WallKind), kind) : WallKind.Basic;
    }

    public partial class Wall
    {
        public WallType WallType => Document.GetElement(GetTypeId()) as WallType;
    }

    public partial class CeilingAndFloor : Element
    {
        internal CeilingAndFloor() { }
    }

    public partial class Floor : CeilingAndFloor
    {
        internal Floor() { }

        public FloorType FloorType => Document.GetElement(GetTypeId()) as FloorType;
    }

    public partial class FloorType : ElementType
    {
        internal FloorType() { }
    }

    public partial class ContFooting : Element
    {
        internal ContFooting() { }

        public ContFootingType FootingType => Document.GetElement(GetTypeId()) as ContFootingType;
    }

    public partial class ContFootingType : ElementType
    {
        internal ContFootingType() { }
    }

    public partial class Part : Element
    {
        internal Part() { }
    }
}
