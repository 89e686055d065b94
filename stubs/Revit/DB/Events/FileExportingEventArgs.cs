// Stand-in for Revit's API (Autodesk.Revit.DB.Events.FileExportingEventArgs): a document is about to be exported.
using System;

namespace Autodesk.Revit.DB.Events
{
    public partial class FileExportingEventArgs : EventArgs
    {
        internal FileExportingEventArgs(Document document, string path) { Document = document; Path = path; }

        public Document Document { get; }

        public string Path { get; }
    }
}
