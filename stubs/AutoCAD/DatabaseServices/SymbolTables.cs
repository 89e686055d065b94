// Stand-in for AutoCAD's symbol tables (blocks, layers, text styles, linetypes, registered apps, dimension styles,
// UCS, views, viewports): named records, looked up without regard to case, erased records left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        internal List<ObjectId> _records = new List<ObjectId>();

        private IEnumerable<SymbolTableRecord> Live => _records.Select(Open<SymbolTableRecord>).Where(r => r != null && !r.IsErased);
        public bool Has(string name) => Live.Any(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Has(ObjectId id) => Live.Any(r => r.ObjectId == id);
        public ObjectId this[string name] =>
            Live.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase))?.ObjectId ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, name);

        public ObjectId Add(SymbolTableRecord record)
        {
            if (!SymbolTableRecord.IsValidName(record.Name)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "bad name: " + record.Name);
            if (Has(record.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateRecordName, record.Name);
            Touch();
            _db.Register(record, this, null);
            return record.ObjectId;
        }

        internal override void AddChild(DBObject child, string key) => _records.Add(child.ObjectId);
        internal override void RemoveChild(ObjectId id) => _records.Remove(id);
        internal override IEnumerable<ObjectId> Children => _records;
        internal override void WriteReferences(DwgFiler filer) { foreach (ObjectId id in _records.Where(i => !i.IsErased)) filer.WriteHardOwnershipId(id); }

        public SymbolTableEnumerator GetEnumerator() => new SymbolTableEnumerator(Live.Select(r => r.ObjectId).ToList());
        IEnumerator<ObjectId> IEnumerable<ObjectId>.GetEnumerator() => GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class SymbolTableEnumerator : IEnumerator<ObjectId>
    {
        private readonly List<ObjectId> ids;
        private int index = -1;
        internal SymbolTableEnumerator(List<ObjectId> ids) { this.ids = ids; }
        public ObjectId Current => ids[index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++index < ids.Count;
        public void Reset() => index = -1;
        public void Dispose() { }
    }

    public sealed partial class BlockTableRecordEnumerator : SymbolTableEnumerator
    {
        internal BlockTableRecordEnumerator(List<ObjectId> ids) : base(ids) { }
    }

    public abstract partial class SymbolTableRecord : DBObject
    {
        internal string name = "";
        public string Name { get => name; set { Touch(); name = value; } }

        internal static bool IsValidName(string name) =>
            !string.IsNullOrWhiteSpace(name) && name.Length <= 255 && name.IndexOfAny("<>/\\\":;?,|=`".ToCharArray()) < 0
            && (name.IndexOf('*') < 0 || name.StartsWith("*"));
    }

    public sealed partial class BlockTable : SymbolTable { }
    public sealed partial class LayerTable : SymbolTable { }
    public sealed partial class TextStyleTable : SymbolTable { }
    public sealed partial class LinetypeTable : SymbolTable { }
    public sealed partial class RegAppTable : SymbolTable { }
    public sealed partial class DimStyleTable : SymbolTable { }
    public sealed partial class UcsTable : SymbolTable { }
    public sealed partial class ViewTable : SymbolTable { }
    public sealed partial class ViewportTable : SymbolTable { }

    public partial class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        internal List<ObjectId> _entities = new List<ObjectId>();
        internal Point3d origin;
        internal List<DynamicBlockReferenceProperty> dynamic = new List<DynamicBlockReferenceProperty>();

        public Point3d Origin { get => origin; set { Touch(); origin = value; } }
        public bool IsLayout => Name.StartsWith("*Model_Space", StringComparison.OrdinalIgnoreCase) || Name.StartsWith("*Paper_Space", StringComparison.OrdinalIgnoreCase);
        public bool IsAnonymous => Name.StartsWith("*") && !IsLayout;
        public bool IsDynamicBlock => dynamic.Count > 0;

        public ObjectId AppendEntity(Entity entity)
        {
            if (_db == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            Touch();
            _db.Register(entity, this, null);
            return entity.ObjectId;
        }

        internal IEnumerable<Entity> Entities => _entities.Select(Open<Entity>).Where(e => e != null && !e.IsErased);

        /// <summary>The block references that show this block, here and (not directOnly) inside other blocks.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity) =>
            new ObjectIdCollection(_db.AllObjects.OfType<BlockReference>().Where(b => !b.IsErased && b.block == ObjectId
                && (!directOnly || (Open<BlockTableRecord>(b._owner)?.IsLayout ?? false))).Select(b => b.ObjectId).ToArray());

        internal override void AddChild(DBObject child, string key) => _entities.Add(child.ObjectId);
        internal override void RemoveChild(ObjectId id) => _entities.Remove(id);
        internal override IEnumerable<ObjectId> Children => _entities;
        internal override void WriteReferences(DwgFiler filer) { foreach (ObjectId id in _entities.Where(i => !i.IsErased)) filer.WriteHardOwnershipId(id); }

        public BlockTableRecordEnumerator GetEnumerator() => new BlockTableRecordEnumerator(Entities.Select(e => e.ObjectId).ToList());
        IEnumerator<ObjectId> IEnumerable<ObjectId>.GetEnumerator() => GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class LayerTableRecord : SymbolTableRecord
    {
        internal Color color = Color.FromColorIndex(ColorMethod.ByAci, 7);
        internal bool off, frozen, locked, plottable = true;
        public Color Color { get => color; set { Touch(); color = value; } }
        public bool IsOff { get => off; set { Touch(); off = value; } }
        public bool IsFrozen { get => frozen; set { Touch(); frozen = value; } }
        public bool IsLocked { get => locked; set { Touch(); locked = value; } }
        public bool IsPlottable { get => plottable; set { Touch(); plottable = value; } }

        public override void Erase(bool erasing)
        {
            if (erasing && _db != null && string.Equals(Name, _db.clayer, StringComparison.OrdinalIgnoreCase)) throw new Runtime.Exception(ErrorStatus.CannotBeErasedByCaller, "current layer");
            base.Erase(erasing);
        }
    }

    public partial class TextStyleTableRecord : SymbolTableRecord
    {
        internal string fileName = "txt";
        internal double textSize, obliquingAngle, xScale = 1, priorSize = 0.2;
        internal bool isVertical, isShapeFile;
        internal string fontName = "";
        public string FileName { get => fileName; set { Touch(); fileName = value; } }
        public double TextSize { get => textSize; set { Touch(); textSize = value; } }
        public double ObliquingAngle { get => obliquingAngle; set { Touch(); obliquingAngle = value; } }
        public double XScale { get => xScale; set { Touch(); xScale = value; } }
        public double PriorSize { get => priorSize; set { Touch(); priorSize = value; } }
        public bool IsVertical { get => isVertical; set { Touch(); isVertical = value; } }
        public bool IsShapeFile { get => isShapeFile; set { Touch(); isShapeFile = value; } }
        public FontDescriptor Font { get => new FontDescriptor(fontName, false, false, 0, 0); set { Touch(); fontName = value.TypeFace; } }
    }

    public partial class LinetypeTableRecord : SymbolTableRecord { }
    public partial class RegAppTableRecord : SymbolTableRecord { }
    public partial class DimStyleTableRecord : SymbolTableRecord { }
    public partial class ViewportTableRecord : SymbolTableRecord { }

    public partial class UcsTableRecord : SymbolTableRecord
    {
        internal Point3d origin;
        internal Vector3d xAxis = Vector3d.XAxis, yAxis = Vector3d.YAxis;
        public Point3d Origin { get => origin; set { Touch(); origin = value; } }
        public Vector3d XAxis { get => xAxis; set { Touch(); xAxis = value; } }
        public Vector3d YAxis { get => yAxis; set { Touch(); yAxis = value; } }
    }

    public partial class ViewTableRecord : SymbolTableRecord
    {
        internal Point2d centerPoint;
        internal double height = 10, width = 10, viewTwist;
        internal Vector3d viewDirection = Vector3d.ZAxis;
        internal Point3d target;
        public Point2d CenterPoint { get => centerPoint; set { Touch(); centerPoint = value; } }
        public double Height { get => height; set { Touch(); height = value; } }
        public double Width { get => width; set { Touch(); width = value; } }
        public double ViewTwist { get => viewTwist; set { Touch(); viewTwist = value; } }
        public Vector3d ViewDirection { get => viewDirection; set { Touch(); viewDirection = value; } }
        public Point3d Target { get => target; set { Touch(); target = value; } }
    }
}
