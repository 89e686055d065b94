using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace App.Holders
{
  internal sealed partial class PointLayoutUtils
  {
    public static double Distance(XYZ p0, XYZ p1)
    {
      return SingletonHolders.SelectionHelpers.PointDistance(p0, p1);
    }

    public static Element GetElement(ElementId id, Document doc)
    {
      return doc.GetElement(id);
    }

    /// <summary>The open view window that shows the document's active view, or null.</summary>
    public static UIView getActiveUIView(UIDocument uidoc)
    {
      foreach (UIView uiView in uidoc.GetOpenUIViews())
      {
        if (uiView.ViewId == uidoc.Document.ActiveView.Id)
        {
          return uiView;
        }
      }
      return null;
    }

    /// <summary>
    /// Clips the segment p0-p1 to the box min-max: whether it passes through the box, and where it enters it.
    /// </summary>
    public static bool clipLine(XYZ min, XYZ max, XYZ p0, XYZ p1, ref XYZ intersection)
    {
      double[] low = { min.X, min.Y, min.Z }, high = { max.X, max.Y, max.Z };
      double[] start = { p0.X, p0.Y, p0.Z }, delta = { p1.X - p0.X, p1.Y - p0.Y, p1.Z - p0.Z };
      double enter = 0.0, leave = 1.0;
      for (int i = 0; i < 3; i++)
      {
        if (Math.Abs(delta[i]) < LinearTolerance)
        {
          if (start[i] < low[i] - LinearTolerance || start[i] > high[i] + LinearTolerance)
          {
            return false;
          }
          continue;
        }
        double t0 = (low[i] - start[i]) / delta[i], t1 = (high[i] - start[i]) / delta[i];
        enter = Math.Max(enter, Math.Min(t0, t1));
        leave = Math.Min(leave, Math.Max(t0, t1));
        if (enter > leave)
        {
          return false;
        }
      }
      intersection = p0 + enter * (p1 - p0);
      return true;
    }
  }
}
