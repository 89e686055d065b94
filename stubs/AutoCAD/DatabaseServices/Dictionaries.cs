// Stand-in for AutoCAD's dictionaries, Xrecords and groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    /// <summary>Named entries without regard to case; an erased object leaves its dictionary.</summary>
    public partial class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        internal List<string> _keys = new List<string>();
        internal List<ObjectId> _values = new List<ObjectId>();

        private int Find(string key)
        {
            for (int i = 0; i < _keys.Count; i++)
                if (string.Equals(_keys[i], key, StringComparison.OrdinalIgnoreCase) && !_values[i].IsErased) return i;
            return -1;
        }

        public int Count => _keys.Where((k, i) => !_values[i].IsErased).Count();
        public bool Contains(string key) => Find(key) >= 0;
        public bool Contains(ObjectId id) => _values.Contains(id) && !id.IsErased;
        public ObjectId GetAt(string key) { int i = Find(key); return i >= 0 ? _values[i] : throw new Runtime.Exception(ErrorStatus.KeyNotFound, key); }
        public string NameAt(ObjectId id) => KeyOf(id);

        public ObjectId SetAt(string key, DBObject value)
        {
            if (_db == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            if (!SymbolTableRecord.IsValidName(key) && !key.StartsWith("*")) throw new Runtime.Exception(ErrorStatus.InvalidInput, "bad key: " + key);
            Touch();
            int i = Find(key);
            if (i >= 0) { _values[i].Target.Erase(); }
            if (value._db == null) _db.Register(value, this, key);
            else AddChild(value, key);
            return value.ObjectId;
        }

        public void Remove(string key)
        {
            int i = Find(key);
            if (i < 0) throw new Runtime.Exception(ErrorStatus.KeyNotFound, key);
            Touch();
            _keys.RemoveAt(i); _values.RemoveAt(i);
        }

        internal override void AddChild(DBObject child, string key) { _keys.Add(key); _values.Add(child.ObjectId); child._owner = ObjectId; }
        internal override void RemoveChild(ObjectId id) { int i = _values.IndexOf(id); if (i >= 0) { _keys.RemoveAt(i); _values.RemoveAt(i); } }
        internal override string KeyOf(ObjectId id) { int i = _values.IndexOf(id); return i < 0 ? null : _keys[i]; }
        internal override IEnumerable<ObjectId> Children => _values;
        internal override void WriteReferences(DwgFiler filer) { foreach (ObjectId id in _values.Where(i => !i.IsErased)) filer.WriteSoftOwnershipId(id); }

        public IEnumerator<DBDictionaryEntry> GetEnumerator() =>
            _keys.Select((k, i) => new DBDictionaryEntry(k, _values[i])).Where(e => !e.Value.IsErased).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Xrecord : DBObject
    {
        internal List<TypedValue> data = new List<TypedValue>();
        internal bool xlateReferences;
        public ResultBuffer Data { get => new ResultBuffer(data.ToArray()); set { Touch(); data = value == null ? new List<TypedValue>() : value.AsArray().ToList(); } }
        public bool XlateReferences { get => xlateReferences; set { Touch(); xlateReferences = value; } }

        // Ids in the data point or own by their group code (330 soft pointer, 340 hard pointer, 350 soft owner, 360 hard owner).
        internal override void WriteReferences(DwgFiler filer)
        {
            foreach (TypedValue v in data)
            {
                if (!(v.Value is ObjectId id)) continue;
                if (v.TypeCode >= 360) filer.WriteHardOwnershipId(id);
                else if (v.TypeCode >= 350) filer.WriteSoftOwnershipId(id);
                else if (v.TypeCode >= 340) filer.WriteHardPointerId(id);
                else filer.WriteSoftPointerId(id);
            }
        }
    }

    /// <summary>A named set of entities, kept in the group dictionary.</summary>
    public partial class Group : DBObject
    {
        internal string description = "";
        internal bool selectable = true;
        internal List<ObjectId> entities = new List<ObjectId>();

        public Group() { }
        public Group(string description, bool selectable) { this.description = description; this.selectable = selectable; }
        public string Name => _owner.Target?.KeyOf(ObjectId) ?? "";
        public string Description { get => description; set { Touch(); description = value; } }
        public bool Selectable { get => selectable; set { Touch(); selectable = value; } }
        public int NumEntities => GetAllEntityIds().Length;

        public void Append(ObjectId id) { if (!IsWriteEnabled) throw new Runtime.Exception(ErrorStatus.NotOpenForWrite); Touch(); if (!entities.Contains(id)) entities.Add(id); }
        public void Append(ObjectIdCollection ids) { foreach (ObjectId id in ids) Append(id); }
        public void Remove(ObjectId id) { Touch(); entities.Remove(id); }
        public ObjectId[] GetAllEntityIds() => entities.Where(id => id.IsValid && !id.IsErased).ToArray();

        internal override void WriteReferences(DwgFiler filer) { foreach (ObjectId id in GetAllEntityIds()) filer.WriteHardPointerId(id); }
    }
}
