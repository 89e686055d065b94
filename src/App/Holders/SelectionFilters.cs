/*
 * Two selection filters. One admits elements whose category allows bound parameters. The other
 * admits import instances and point cloud instances.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{
  internal sealed class ValidElementFilter : ISelectionFilter
  {
    public bool AllowElement(Element Element)
    {
      // Elements without a category are rejected, so the null category is never dereferenced.
      if (Element.Category != null)
      {
        return Element.Category.AllowsBoundParameters;
      }
      return false;
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }

  internal sealed class ImportFilter : ISelectionFilter
  {
    public bool AllowElement(Element Element)
    {
      ImportInstance Element2 = Element as ImportInstance;
      PointCloudInstance PointCloudInstance = Element as PointCloudInstance;
      return (Element2 != null || PointCloudInstance != null);
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
