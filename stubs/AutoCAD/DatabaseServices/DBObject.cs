// Stand-in for AutoCAD's DBObject: an in-memory object of a Database. Fields without a leading underscore are its
// persistent data (saved to the drawing file and restored when a transaction is undone).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AnnotativeStates { NotApplicable = 0, False = 1, True = 2 }

    public partial class DBObject : RXObject
    {
        internal Database _db;
        internal long _id;
        internal long _handle;
        internal ObjectId _owner;
        internal bool _erased;
        internal bool _write;
        internal AnnotativeStates annotative;
        internal List<TypedValue> xdata = new List<TypedValue>();

        public ObjectId ObjectId => new ObjectId(_id);
        public ObjectId OwnerId => _owner;
        public Database Database => _db;
        public Handle Handle => new Handle(_handle);
        public bool IsErased => _erased;
        public bool IsWriteEnabled => _write || _db == null;
        public bool IsNewObject => _db == null;

        public AnnotativeStates Annotative { get => annotative; set => annotative = value; }

        public void UpgradeOpen() { OpenForWrite(false); }
        public void DowngradeOpen() { _write = false; }
        public void Erase() => Erase(true);
        public virtual void Erase(bool erasing)
        {
            if (erasing && _db != null && _handle < Database.FirstFreeHandle) throw new Runtime.Exception(ErrorStatus.CannotBeErasedByCaller);
            Touch();
            _erased = erasing;
        }

        internal void OpenForWrite(bool forceOnLockedLayer)
        {
            if (!forceOnLockedLayer && this is Entity e && e.OnLockedLayer) throw new Runtime.Exception(ErrorStatus.OnLockedLayer);
            Touch();
            _write = true;
        }

        /// <summary>Lets the running transaction keep the state before a change, to put it back on abort.</summary>
        internal void Touch() => _db?.TransactionManager.TopTransaction?.Remember(this);

        protected override bool DeleteUnmanagedObject() => _db == null;

        public virtual object Clone()
        {
            var copy = (DBObject)AcadStandIn.Fields.Copy(this);
            copy._db = null; copy._id = 0; copy._handle = 0; copy._owner = ObjectId.Null; copy._erased = false;
            return copy;
        }

        public ResultBuffer XData
        {
            get => xdata.Count == 0 ? null : new ResultBuffer(xdata.ToArray());
            set { Touch(); xdata = value == null ? new List<TypedValue>() : value.AsArray().ToList(); }
        }

        /// <summary>The extended data of one registered application: its name (code 1001) and the values after it.</summary>
        public ResultBuffer GetXDataForApplication(string appName)
        {
            int start = xdata.FindIndex(v => v.TypeCode == 1001 && string.Equals((string)v.Value, appName, StringComparison.OrdinalIgnoreCase));
            if (start < 0) return null;
            int end = xdata.FindIndex(start + 1, v => v.TypeCode == 1001);
            return new ResultBuffer(xdata.Skip(start).Take((end < 0 ? xdata.Count : end) - start).ToArray());
        }

        /// <summary>Writes the object's references: its owner, then what the type owns and points to.</summary>
        public void DwgOut(DwgFiler filer)
        {
            filer.WriteHandle(Handle);
            filer.WriteSoftPointerId(_owner);
            WriteReferences(filer);
            foreach (TypedValue v in xdata)
                if (v.Value is ObjectId id) filer.WriteSoftPointerId(id);
        }

        internal virtual void WriteReferences(DwgFiler filer) { }

        // Containers: how an object of this type takes in a child (on load and on undo).
        internal virtual void AddChild(DBObject child, string key) => throw new Runtime.Exception(ErrorStatus.InvalidInput, GetType().Name + " owns nothing");
        internal virtual void RemoveChild(ObjectId id) { }
        internal virtual string KeyOf(ObjectId id) => null;
        internal virtual IEnumerable<ObjectId> Children => Enumerable.Empty<ObjectId>();

        internal static T Open<T>(ObjectId id) where T : DBObject => id.Target as T;
    }
}
