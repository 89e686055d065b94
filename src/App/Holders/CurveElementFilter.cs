/*
 * Selection filter that admits only elements positioned by a curve. It accepts any reference on
 * those elements.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{
  internal sealed class CurveElementFilter : ISelectionFilter
  {
    public bool AllowElement(Element Element)
    {
      LocationCurve LocationCurve = Element.Location as LocationCurve;
      return (LocationCurve != null);
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
