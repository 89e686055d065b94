// Stand-in for Revit's API (Autodesk.Revit.ApplicationServices.Application, ControlledApplication): the session; it opens
// model files (see README) and raises the document events the add-in subscribes to.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        internal ControlledApplication() { }

        public event EventHandler<FileExportingEventArgs> FileExporting;

        /// <summary>Raised by the host where Revit would export the document.</summary>
        internal void RaiseFileExporting(Document document, string path) => FileExporting?.Invoke(this, new FileExportingEventArgs(document, path));
    }

    public partial class Application
    {
        internal Application() { }

        /// <summary>The script of answers that prompts and dialogs take, from the model file and the host's command line.</summary>
        internal readonly Answers Answers = new Answers();

        public Document OpenDocumentFile(string modelPath) => ModelFile.Read(this, modelPath);
    }
}
