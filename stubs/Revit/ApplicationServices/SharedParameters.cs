// Stand-in for Revit's API (Application.SharedParametersFilename, OpenSharedParameterFile, Create): the session's
// shared parameter file and its factory of category sets and bindings.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public string SharedParametersFilename { get; set; } = "";

        /// <summary>The shared parameter file named by SharedParametersFilename, or null where there is none.</summary>
        public DefinitionFile OpenSharedParameterFile() => DefinitionFile.Open(SharedParametersFilename);

        public Creation.Application Create { get; } = new Creation.Application();
    }
}
