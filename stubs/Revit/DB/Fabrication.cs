// Stand-in for Revit's API (Autodesk.Revit.DB.FabricationPart, WallFoundation, the namespace Autodesk.Revit.DB.Structure):
// fabrication parts (model file: doe="true" for a design-to-order part), wall foundations with their type, and the
// structural namespace the code's using directives name.
namespace Autodesk.Revit.DB
{
    public partial class FabricationPart : Element
    {
        internal FabricationPart() { }

        /// <summary>Whether the part is a design-to-order one (model file: doe="true").</summary>
        public bool IsDOE => Attributes.TryGetValue("doe", out string doe) && bool.Parse(doe);
    }

    public partial class WallFoundation : Element
    {
        internal WallFoundation() { }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural, Beam, Brace, Column, Footing, UnknownFraming }
}
