// Stand-in for Revit's API (Autodesk.Revit.UI.UIView, UIDocument.GetOpenUIViews): the window of each view of the model
// (see DB/View.cs), zoomed to fit the view's crop box.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIView
    {
        private readonly View view;

        internal UIView(View view) { this.view = view; }

        public ElementId ViewId => view.Id;

        public Rectangle GetWindowRectangle() => view.Window;

        /// <summary>The lower left and upper right corners of what the window shows, on the face of the crop box toward the viewer.</summary>
        public IList<XYZ> GetZoomCorners()
        {
            BoundingBoxXYZ box = view.get_BoundingBox(view);
            return new List<XYZ> { new XYZ(box.Min.X, box.Min.Y, box.Max.Z), new XYZ(box.Max.X, box.Max.Y, box.Max.Z) };
        }
    }

    public partial class UIDocument
    {
        public IList<UIView> GetOpenUIViews() => Document.elements.Values.OfType<View>().Select(v => new UIView(v)).ToList();
    }
}
