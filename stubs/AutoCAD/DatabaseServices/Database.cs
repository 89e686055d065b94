// Stand-in for AutoCAD's Database: the objects of one drawing in memory, with the tables and dictionaries of a new
// drawing under fixed handles (see README), saved to and read from the stand-in's text drawing file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DwgVersion { Current = 0, AC1009 = 16, AC1032 = 33, MC0To0 = 0, Newest = 33 }

    public partial class Database : IDisposable
    {
        /// <summary>Handles below this are the parts of every drawing; they cannot be erased or purged.</summary>
        public const long FirstFreeHandle = 0x20;
        internal readonly Dictionary<long, DBObject> _objects = new Dictionary<long, DBObject>();
        internal long _nextHandle = FirstFreeHandle;
        internal UnitsValue insunits = UnitsValue.Inches;
        internal bool tilemode = true;
        internal string clayer = "0";

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            ObjectContextManager = new ObjectContextManager(this);
            if (buildDefaultDrawing) BuildDefault();
            if (HostApplicationServices.WorkingDatabase == null) HostApplicationServices.WorkingDatabase = this;
        }

        public TransactionManager TransactionManager { get; }
        public ObjectContextManager ObjectContextManager { get; }
        public string Filename { get; internal set; } = "";
        internal IEnumerable<DBObject> AllObjects => _objects.Values.ToList();

        private ObjectId Fixed(long handle) => _objects.TryGetValue(handle, out DBObject o) ? o.ObjectId : ObjectId.Null;
        public ObjectId BlockTableId => Fixed(1);
        public ObjectId LayerTableId => Fixed(2);
        public ObjectId TextStyleTableId => Fixed(3);
        public ObjectId LinetypeTableId => Fixed(4);
        public ObjectId RegAppTableId => Fixed(5);
        public ObjectId DimStyleTableId => Fixed(6);
        public ObjectId UcsTableId => Fixed(7);
        public ObjectId ViewTableId => Fixed(8);
        public ObjectId ViewportTableId => Fixed(9);
        public ObjectId NamedObjectsDictionaryId => Fixed(0xA);
        public ObjectId GroupDictionaryId => Fixed(0xB);
        public ObjectId TableStyleDictionaryId => Fixed(0xC);
        public ObjectId LayerZero => Fixed(0xF);
        public ObjectId CurrentSpaceId => Fixed(tilemode ? 0xD : 0xE);

        public UnitsValue Insunits { get => insunits; set => insunits = value; }
        public bool TileMode { get => tilemode; set => tilemode = value; }
        public ObjectId Clayer
        {
            get => ((LayerTable)LayerTableId.Target).Has(clayer) ? ((LayerTable)LayerTableId.Target)[clayer] : LayerZero;
            set => clayer = ((LayerTableRecord)value.Target).Name;
        }
        public Point3d Extmin => Extents(0xD).MinPoint;
        public Point3d Extmax => Extents(0xD).MaxPoint;
        public Point3d Pextmin => Extents(0xE).MinPoint;
        public Point3d Pextmax => Extents(0xE).MaxPoint;

        private Extents3d Extents(long space)
        {
            var ext = new Extents3d(new Point3d(1e20, 1e20, 1e20), new Point3d(-1e20, -1e20, -1e20));
            foreach (Entity e in ((BlockTableRecord)_objects[space]).Entities)
                try { ext.AddExtents(e.GeometricExtents); } catch (Runtime.Exception) { }
            return ext;
        }

        public ObjectId GetObjectId(bool createIfNotFound, Handle handle, int identifier) => Fixed(handle.Value);

        /// <summary>Makes a new object part of this database under its owner (and key, for a dictionary).</summary>
        internal void Register(DBObject obj, DBObject owner, string key)
        {
            if (obj._db != null) throw new Runtime.Exception(ErrorStatus.AlreadyInDb);
            Adopt(obj, _nextHandle);
            obj._owner = owner?.ObjectId ?? ObjectId.Null;
            owner?.AddChild(obj, key);
        }

        internal void Adopt(DBObject obj, long handle)
        {
            obj._db = this;
            obj._handle = handle;
            obj._id = ++ObjectId.LastId;
            ObjectId.Objects[obj._id] = obj;
            _objects[handle] = obj;
            _nextHandle = Math.Max(_nextHandle, handle + 1);
        }

        private T Part<T>(long handle, long owner, string name) where T : DBObject, new()
        {
            var obj = new T();
            if (obj is SymbolTableRecord r) r.name = name;
            Adopt(obj, handle);
            if (owner != 0) { obj._owner = _objects[owner].ObjectId; _objects[owner].AddChild(obj, name); }
            return obj;
        }

        internal void BuildDefault()
        {
            Part<BlockTable>(1, 0, null); Part<LayerTable>(2, 0, null); Part<TextStyleTable>(3, 0, null); Part<LinetypeTable>(4, 0, null);
            Part<RegAppTable>(5, 0, null); Part<DimStyleTable>(6, 0, null); Part<UcsTable>(7, 0, null); Part<ViewTable>(8, 0, null);
            Part<ViewportTable>(9, 0, null); Part<DBDictionary>(0xA, 0, null);
            Part<DBDictionary>(0xB, 0xA, "ACAD_GROUP"); Part<DBDictionary>(0xC, 0xA, "ACAD_TABLESTYLE");
            Part<BlockTableRecord>(0xD, 1, BlockTableRecord.ModelSpace); Part<BlockTableRecord>(0xE, 1, BlockTableRecord.PaperSpace);
            Part<LayerTableRecord>(0xF, 2, "0"); Part<TextStyleTableRecord>(0x10, 3, "Standard");
            Part<LinetypeTableRecord>(0x11, 4, "ByBlock"); Part<LinetypeTableRecord>(0x12, 4, "ByLayer"); Part<LinetypeTableRecord>(0x13, 4, "Continuous");
            Part<RegAppTableRecord>(0x14, 5, "ACAD"); Part<DimStyleTableRecord>(0x15, 6, "Standard"); Part<TableStyle>(0x16, 0xC, "Standard");
            Part<DBDictionary>(0x17, 0xA, "ACAD_SCALELIST");
            Part<AnnotationScale>(0x18, 0x17, "A0").name = "1:1";
            Part<ViewportTableRecord>(0x19, 9, "*Active");
        }

        /// <summary>Throws away what the database holds and reads a drawing file of the stand-in's format.</summary>
        public void ReadDwgFile(string fileName, FileShare mode, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName)) throw new Runtime.Exception(ErrorStatus.FileNotFound, fileName);
            foreach (DBObject o in _objects.Values) ObjectId.Objects.Remove(o._id);
            _objects.Clear();
            _nextHandle = FirstFreeHandle;
            BuildDefault();
            AcadStandIn.DrawingFile.Read(this, fileName);
            Filename = fileName;
        }

        public void SaveAs(string fileName, DwgVersion version)
        {
            AcadStandIn.DrawingFile.Write(this, fileName);
            Filename = fileName;
        }

        // The DXF output is the stand-in's own drawing file too (no DXF reader runs here), headed by the version asked for.
        public void DxfOut(string fileName, int precision, DwgVersion version) =>
            File.WriteAllLines(fileName, new[] { "# DXF " + version }.Concat(AcadStandIn.DrawingFile.Lines(this)));
        public void DxfOut(string fileName, int precision, bool dataOnly) => AcadStandIn.DrawingFile.Write(this, fileName);

        /// <summary>Copies the model space of another drawing into a new block of this one, with the blocks and layers it uses.</summary>
        public ObjectId Insert(string blockName, Database source, bool preserveSourceDatabase)
        {
            BlockTableRecord space = source._objects.TryGetValue(0xD, out DBObject ms) ? (BlockTableRecord)ms : throw new Runtime.Exception(ErrorStatus.NoDatabase);
            return CopyBlock(space, blockName);
        }

        private ObjectId CopyBlock(BlockTableRecord from, string name)
        {
            var table = (BlockTable)BlockTableId.Target;
            if (table.Has(name)) return table[name];
            var block = new BlockTableRecord { name = name, origin = from.origin, dynamic = from.dynamic.Select(p => (DynamicBlockReferenceProperty)AcadStandIn.Fields.Copy(p)).ToList() };
            table.Add(block);
            foreach (Entity e in from.Entities)
            {
                var copy = (Entity)e.Clone();
                var layers = (LayerTable)LayerTableId.Target;
                if (!layers.Has(copy.layer) && e.Database.LayerTableId.Target is LayerTable srcLayers && srcLayers.Has(copy.layer))
                    layers.Add((LayerTableRecord)srcLayers[copy.layer].Target.Clone());
                if (e is BlockReference br && br.block.Target is BlockTableRecord inner) ((BlockReference)copy).block = CopyBlock(inner, inner.Name);
                block.AppendEntity(copy);
                if (e is BlockReference src)
                    foreach (ObjectId a in src._attributes) ((BlockReference)copy).AttributeCollection.AppendAttribute((AttributeReference)a.Target.Clone());
            }
            return block.ObjectId;
        }

        /// <summary>Leaves in the collection only the objects that nothing refers to by a hard pointer (and no group with entities).</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var filer = new AcadStandIn.ReferenceCollector();
            foreach (DBObject o in AllObjects) if (!o.IsErased) o.DwgOut(filer);
            for (int i = ids.Count - 1; i >= 0; i--)
            {
                DBObject o = ids[i].Target;
                if (o == null || o._handle < FirstFreeHandle || filer.HardPointers.Contains(ids[i])
                    || o is LayerTableRecord l && l.Name == clayer || o is Group g && g.NumEntities > 0)
                    ids.RemoveAt(i);
            }
        }

        public void Dispose() { }
    }

    public static partial class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
    }
}
