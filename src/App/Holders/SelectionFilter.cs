/*
 * Two selection filters that restrict picking by id. FamilyIdFilter accepts family instances by
 * family id and type id. ElementIdFilter accepts only elements whose id is in a given list.
 * FamilyIdFilter copies the lists it is given, so later changes to the caller's lists do not
 * affect it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{
  public sealed class FamilyIdFilter : ISelectionFilter
  {
    private List<ElementId> familyIds = null;
    private List<ElementId> symbolIds = null;

    public FamilyIdFilter(List<ElementId> familyIds = null, List<ElementId> symbolIds = null)
    {
      this.familyIds = (familyIds == null) ? (new List<ElementId>()) : (new List<ElementId>(familyIds));
      this.symbolIds = (symbolIds == null) ? (new List<ElementId>()) : (new List<ElementId>(symbolIds));
    }
    public bool AllowElement(Element Element)
    {
      FamilyInstance FamilyInstance = Element as FamilyInstance;
      if (FamilyInstance != null)
      {
        // An empty list means no restriction. For example, with familyIds empty and symbolIds
        // holding one type id, only instances of that type pass.
        if (familyIds.Count == 0 || familyIds.Contains(FamilyInstance.Symbol.Family.Id))
        {
          if (symbolIds.Count > 0)
          {
            if (!symbolIds.Contains(FamilyInstance.Symbol.Id))
            {
              return false;
            }
          }
          return true;
        }
      }
      return false;
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }


  public sealed class ElementIdFilter : ISelectionFilter
  {
    private List<ElementId> revitElements;

    public ElementIdFilter(List<ElementId> elements)
    {
      this.revitElements = new List<ElementId>(elements);
    }

    public ElementIdFilter(List<Element> elements)
    {
      this.revitElements = PointLayoutUtils.getListElementId(elements);
    }

    public bool AllowElement(Element Element)
    {
      // Contains scans the list linearly, so the cost grows with the number of allowed ids.
      if (this.revitElements.Contains(Element.Id))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public bool AllowReference(Reference Reference, XYZ Point)
    {
      return true;
    }
  }
}
