// Stand-in for Revit's API (Autodesk.Revit.DB.BuiltInParameter, Element.get_Parameter, Parameter.AsValueString,
// Category.AllowsBoundParameters): a built-in parameter is one whose name in the model file is its number (the code
// names them by number); the value as shown to the user; every category of the stand-in takes bound parameters.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter { INVALID = -1 }

    public partial class Element
    {
        public Parameter get_Parameter(BuiltInParameter parameterId) => LookupParameter(((int)parameterId).ToString(CultureInfo.InvariantCulture));
    }

    public partial class Parameter
    {
        public string AsValueString() => !HasValue ? null : StorageType == StorageType.Double ? AsDouble().ToString(CultureInfo.CurrentCulture) : StorageType == StorageType.Integer ? AsInteger().ToString(CultureInfo.CurrentCulture) : StorageType == StorageType.ElementId ? AsElementId().ToString() : AsString();
    }

    public partial class Category
    {
        public bool AllowsBoundParameters => true;
    }
}
