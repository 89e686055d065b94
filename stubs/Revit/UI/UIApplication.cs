// Stand-in for Revit's API (Autodesk.Revit.UI.UIApplication, UIDocument): the session as a command sees it, with its
// active document.
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        public UIApplication(Application application) { Application = application; }

        public Application Application { get; }

        public UIDocument ActiveUIDocument { get; private set; }

        public UIDocument OpenAndActivateDocument(string modelPath) => ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(modelPath));
    }

    public partial class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(this);
        }

        public Document Document { get; }

        public Selection.Selection Selection { get; }
    }
}
