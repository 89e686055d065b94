// Stand-in for AutoCAD's object ids and handles: an id names one object of one open database in this process.
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct ObjectId : IEquatable<ObjectId>
    {
        internal static readonly Dictionary<long, DBObject> Objects = new Dictionary<long, DBObject>();
        internal static long LastId;
        private readonly long value;

        public ObjectId(long value) { this.value = value; }
        public static ObjectId Null => new ObjectId();
        internal DBObject Target => value != 0 && Objects.TryGetValue(value, out DBObject o) ? o : null;

        public long OldId => value;
        public bool IsNull => value == 0;
        public bool IsValid => Target != null;
        public bool IsErased => Target?.IsErased ?? false;
        public Database Database => Target?.Database;
        public Handle Handle => Target?.Handle ?? new Handle(0);
        public RXClass ObjectClass => Target?.GetRXClass();

        public static bool operator ==(ObjectId a, ObjectId b) => a.value == b.value;
        public static bool operator !=(ObjectId a, ObjectId b) => a.value != b.value;
        public bool Equals(ObjectId o) => o.value == value;
        public override bool Equals(object o) => o is ObjectId id && id.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => "(" + value + ")";
    }

    public partial struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
        public static Handle Parse(string hex) => new Handle(long.Parse(hex, NumberStyles.HexNumber));
    }

    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public partial class ObjectIdCollection : AcadStandIn.ItemCollection<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) : base(ids) { }
    }

    public partial class DBObjectCollection : AcadStandIn.ItemCollection<DBObject> { }
}
