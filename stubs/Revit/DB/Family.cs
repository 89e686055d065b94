// Stand-in for Revit's API (Autodesk.Revit.DB.Family, FamilySymbol, FamilyInstance): a loaded family, its types
// (model file: family="<family id>") and placed instances (type="<symbol id>", subComponents="<id>,<id>").
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal Family() { }
    }

    public partial class FamilySymbol : ElementType
    {
        internal FamilySymbol() { }

        public Family Family => Document.GetElement(new ElementId(int.Parse(Attributes["family"]))) as Family;
    }

    public partial class FamilyInstance : Element
    {
        internal FamilyInstance() { }

        public FamilySymbol Symbol => Document.GetElement(GetTypeId()) as FamilySymbol;

        public ICollection<ElementId> GetSubComponentIds() =>
            Attributes.TryGetValue("subComponents", out string ids) ? ids.Split(',').Select(i => new ElementId(int.Parse(i))).ToList() : new List<ElementId>();
    }
}
