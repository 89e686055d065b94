// Stand-in for AutoCAD's transactions: nested, each keeps the state of the objects it opens for write and the
// objects it adds, so that an abort (or a dispose without commit) puts the database back as it was.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class TransactionManager
    {
        internal readonly Database _db;
        internal readonly List<Transaction> Active = new List<Transaction>();

        internal TransactionManager(Database db) { _db = db; }
        public Transaction TopTransaction => Active.Count == 0 ? null : Active[Active.Count - 1];
        public int NumberOfActiveTransactions => Active.Count;

        public Transaction StartTransaction()
        {
            var t = new Transaction(this);
            Active.Add(t);
            return t;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) =>
            Top.GetObject(id, mode, openErased, forceOpenOnLockedLayer);
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) => Top.AddNewlyCreatedDBObject(obj, add);

        // There is no screen: graphics requests have nothing to do.
        public void QueueForGraphicsFlush() { }
        public void FlushGraphics() { }

        private Transaction Top => TopTransaction ?? throw new Runtime.Exception(ErrorStatus.NoActiveTransactions);
    }

    public partial class Transaction : IDisposable
    {
        private readonly Dictionary<DBObject, object> saved = new Dictionary<DBObject, object>();
        private readonly List<DBObject> added = new List<DBObject>();
        private bool ended;

        internal Transaction(TransactionManager manager) { TransactionManager = manager; }
        public TransactionManager TransactionManager { get; }
        public bool IsDisposed => ended;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            DBObject obj = id.Target ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            if (obj.IsErased && !openErased) throw new Runtime.Exception(ErrorStatus.WasErased);
            if (mode == OpenMode.ForWrite) obj.OpenForWrite(forceOpenOnLockedLayer);
            return obj;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (obj._db == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            if (add && !added.Contains(obj)) added.Add(obj);
        }

        internal void Remember(DBObject obj)
        {
            if (!saved.ContainsKey(obj) && !added.Contains(obj)) saved[obj] = AcadStandIn.Fields.Copy(obj);
        }

        /// <summary>Hands the undo record to the enclosing transaction, which may still abort it.</summary>
        public void Commit()
        {
            if (ended) return;
            End();
            Transaction outer = TransactionManager.TopTransaction;
            if (outer == null) return;
            foreach (var s in saved) if (!outer.saved.ContainsKey(s.Key) && !outer.added.Contains(s.Key)) outer.saved[s.Key] = s.Value;
            outer.added.AddRange(added);
        }

        public void Abort()
        {
            if (ended) return;
            End();
            foreach (DBObject obj in added)
            {
                (obj._owner.Target)?.RemoveChild(obj.ObjectId);
                obj._erased = true;
            }
            foreach (var s in saved) AcadStandIn.Fields.Restore(s.Key, s.Value);
        }

        public void Dispose() => Abort();

        private void End()
        {
            ended = true;
            TransactionManager.Active.Remove(this);
        }
    }
}
