// Stand-in for AutoCAD's application and documents: one process, its open drawings and system variables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        private static readonly Dictionary<string, object> Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "CMDECHO", (short)1 }, { "CVPORT", (short)2 },
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        /// <summary>The name of the command running ("" when none runs); the host program sets it around each call.</summary>
        public static string CommandInProgress { get; set; } = "";

        public static object GetSystemVariable(string name) =>
            Variables.TryGetValue(name, out object v) ? v : throw new Runtime.Exception(ErrorStatus.InvalidInput, "no system variable " + name);

        /// <summary>A value is kept in the type the variable has.</summary>
        public static void SetSystemVariable(string name, object value) =>
            Variables[name] = Convert.ChangeType(value, GetSystemVariable(name).GetType(), System.Globalization.CultureInfo.InvariantCulture);
    }

    public sealed partial class DocumentCollection : IEnumerable<Document>
    {
        private readonly List<Document> documents = new List<Document>();
        private Document active;

        public int Count => documents.Count;
        public Document MdiActiveDocument
        {
            get => active;
            set { active = value; HostApplicationServices.WorkingDatabase = value?.Database; }
        }

        /// <summary>Opens a drawing file of the stand-in's format and makes it the active document.</summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            var db = new Database(false, false);
            db.ReadDwgFile(fileName, FileShare.Read, true, "");
            return Adopt(new Document(db, fileName));
        }

        /// <summary>A new drawing (the template name is not read: every new drawing starts the same).</summary>
        public Document Add(string templateFileName) => Adopt(new Document(new Database(true, false), "Drawing" + (documents.Count + 1) + ".dwg"));

        private Document Adopt(Document doc)
        {
            documents.Add(doc);
            MdiActiveDocument = doc;
            return doc;
        }

        internal void Close(Document doc)
        {
            documents.Remove(doc);
            if (active == doc) MdiActiveDocument = documents.Count > 0 ? documents[documents.Count - 1] : null;
        }

        public IEnumerator<Document> GetEnumerator() => documents.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed partial class Document
    {
        internal Document(Database db, string name)
        {
            Database = db;
            Name = name;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; private set; }
        public TransactionManager TransactionManager => Database.TransactionManager;
        public bool IsActive => Application.DocumentManager.MdiActiveDocument == this;

        public DocumentLock LockDocument() => new DocumentLock();

        /// <summary>The document's automation object; here it takes command line strings and records them.</summary>
        public object GetAcadDocument() => new AcadStandIn.AcadDocument(this);

        public void CloseAndDiscard() => Application.DocumentManager.Close(this);
        public void CloseAndSave(string fileName)
        {
            Database.SaveAs(fileName, DwgVersion.Current);
            Name = fileName;
            CloseAndDiscard();
        }
    }

    /// <summary>Only one command runs at a time here, so a lock has nothing to keep out.</summary>
    public sealed partial class DocumentLock : IDisposable
    {
        public void Dispose() { }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>The code names this class (by an alias) and calls nothing on it.</summary>
    public static partial class Application { }
}
