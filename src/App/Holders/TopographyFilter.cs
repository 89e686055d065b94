using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Architecture;

namespace App.Holders
{
  ///<summary>
  ///Filter for the selection of Revit TopographySurface elements
  ///</summary>
  internal sealed class TopographyFilter : ISelectionFilter
  {
    public bool AllowElement(Element Element)
    {
      return Element.GetType() == typeof(TopographySurface);
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
