using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using App.Holders;

namespace PelviDex
{
  // PlaceMarkersAtPoint, moved as it was from 004's RevitMainApp (src/PelviDex/RevitMainApp.2.cs, out of the build), but for the
  // clicked pixel's height, since measured from the window's bottom (README).
  public partial class RevitMainApp
  {
    // 004's names for what it reads: the controlled application (this class holds it as m_uiApp), and the request
    // handler whose picked points it searches (004's start created it beside its external event; this start creates
    // a PointLayoutEventHandler, which holds no picks).
    private static UIControlledApplication _application => m_uiApp;

    public static ExternalRequestHandler LayoutCache;

    public static void PlaceMarkersAtPoint(System.Drawing.Point point, IntPtr hWndLabel, UIApplication application = null, Action<List<Guid>> callback = null)
    {          
      if (application == null)
      {
        FieldInfo uiapp = _application.GetType().GetField("_adUIApp", BindingFlags.NonPublic | BindingFlags.Instance);
        if (uiapp != null)
        {
          application = (UIApplication)uiapp.GetValue(_application);
        }
      }

      UIDocument uidoc = application.ActiveUIDocument;

      View V = uidoc.Document.ActiveView;
      UIView uiView = PointLayoutUtils.getActiveUIView(uidoc);
      Autodesk.Revit.DB.Rectangle ViewRect = uiView.GetWindowRectangle();
      double prozX = (double)(point.X - ViewRect.Left) / (double)(ViewRect.Right - ViewRect.Left);
      double prozY = (double)(ViewRect.Bottom - point.Y) / (double)(ViewRect.Bottom - ViewRect.Top);

      IList<XYZ> viewPoint = uiView.GetZoomCorners();

      XYZ menuRef1 = viewPoint[0];
      XYZ diagonal = viewPoint[1] - menuRef1;

      BoundingBoxXYZ cropOffsetBox = V.get_BoundingBox(V);
      XYZ cropOffsetX = cropOffsetBox.Transform.BasisX.DotProduct(diagonal) * cropOffsetBox.Transform.BasisX;
      XYZ cropOffsetY = cropOffsetBox.Transform.BasisY.DotProduct(diagonal) * cropOffsetBox.Transform.BasisY;

      XYZ menuRef = menuRef1 + prozX * cropOffsetX + prozY * cropOffsetY;

      double viewRange = cropOffsetBox.Max.DistanceTo(cropOffsetBox.Min);

      XYZ viewDirection = V.ViewDirection;

      if (LayoutCache.pickedElementIds != null)
      {
        if (LayoutCache.pickedElementIds.Count > 0)
        {
          List<Guid> pickedElementIdsGuid = new List<Guid>();

          Line selLine = Line.CreateBound(menuRef + viewDirection.Normalize() * 10d, menuRef + (viewDirection.Normalize() * viewRange).Negate());
          XYZ endPoint1 = selLine.GetEndPoint(0);
          XYZ endPoint2 = selLine.GetEndPoint(1);
          XYZ intersectionPoint = XYZ.Zero;

          foreach (LayoutPointData pointData in LayoutCache.pickedElementIds)
          {
            Outline outline = pointData.getOutline(null);
            if (PointLayoutUtils.clipLine(outline.MinimumPoint, outline.MaximumPoint, endPoint1, endPoint2, ref intersectionPoint))
            {
              pickedElementIdsGuid.Add(pointData.SharedParameterGuid);
            }
          }
          if (pickedElementIdsGuid.Count > 0 && callback != null)
          {
            callback(pickedElementIdsGuid);
          }
        }
      }
    }
  }
}
