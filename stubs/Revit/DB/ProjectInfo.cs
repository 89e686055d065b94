// Stand-in for Revit's API (Autodesk.Revit.DB.ProjectInfo, Document.ProjectInformation): the element that stands for the
// project itself (model file: class="ProjectInfo").
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ProjectInfo : Element
    {
        internal ProjectInfo() { }
    }

    public partial class Document
    {
        public ProjectInfo ProjectInformation => elements.Values.OfType<ProjectInfo>().FirstOrDefault();
    }
}
