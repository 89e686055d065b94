using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{
  ///<summary>
  ///Filter for the selection of Revit Extrusion elements
  ///</summary>
  internal sealed class ExtrusionFilter : ISelectionFilter
  {
    public bool AllowElement(Element Element)
    {
      return Element.GetType() == typeof(Extrusion);
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
