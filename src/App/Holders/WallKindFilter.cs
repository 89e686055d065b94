/*
 * Selection filter for walls whose type is basic, optionally limited to a set of wall type names.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{
  public sealed class WallKindFilter : ISelectionFilter
  {

    private List<string> typeNames;

    public WallKindFilter(List<string> TypeNames)
    {
      this.typeNames = new List<string>(TypeNames);
    }

    public bool AllowElement(Element Element)
    {
      Wall Wall = Element as Wall;
      if (Wall != null)
      {
        if (Wall.WallType.Kind == WallKind.Basic)
        {
          // An empty name list accepts every basic wall. Otherwise the type name must match
          // exactly and case-sensitively. Walls whose type kind is not basic never pass.
          if (typeNames.Count > 0)
          {
            if (typeNames.Contains(Wall.WallType.Name))
            {
              return true;
            }
            else
            {
              return false;
            }
          }
          else
          { return true; }

        }
      }
      return false;
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
