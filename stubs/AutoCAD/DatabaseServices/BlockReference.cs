// Stand-in for AutoCAD's block references: a block placed by position, rotation, scale and normal, owning its
// attributes; a dynamic block's properties are named values (numbers, or one of a list) copied from its block.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockReference : Entity
    {
        internal ObjectId block;
        internal Point3d position;
        internal double rotation;
        internal Scale3d scale = new Scale3d(1);
        internal Vector3d normal = Vector3d.ZAxis;
        internal List<DynamicBlockReferenceProperty> dynamic = new List<DynamicBlockReferenceProperty>();
        internal List<ObjectId> _attributes = new List<ObjectId>();

        public BlockReference() { }
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            this.position = position;
            block = blockTableRecord;
            if (blockTableRecord.Target is BlockTableRecord b) dynamic = b.dynamic.Select(p => (DynamicBlockReferenceProperty)AcadStandIn.Fields.Copy(p)).ToList();
        }

        public ObjectId BlockTableRecord { get => block; set { Touch(); block = value; } }
        public string Name => Open<BlockTableRecord>(block)?.Name ?? "";
        public Point3d Position { get => position; set { Touch(); position = value; } }
        public double Rotation { get => rotation; set { Touch(); rotation = value; } }
        public Scale3d ScaleFactors { get => scale; set { Touch(); scale = value; } }
        public Vector3d Normal { get => normal; set { Touch(); normal = value.GetNormal(); } }
        public bool IsDynamicBlock => dynamic.Count > 0;
        public AttributeCollection AttributeCollection => new AttributeCollection(this);
        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection => new DynamicBlockReferencePropertyCollection(this);

        public Matrix3d BlockTransform =>
            Matrix3d.Displacement(position.GetAsVector()) * Matrix3d.PlaneToWorld(normal) * Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin)
            * Matrix3d.FromAxes(Point3d.Origin, Vector3d.XAxis * scale.X, Vector3d.YAxis * scale.Y, Vector3d.ZAxis * scale.Z)
            * Matrix3d.Displacement(Point3d.Origin - (Open<BlockTableRecord>(block)?.Origin ?? Point3d.Origin));

        private IEnumerable<Entity> Shown => (Open<BlockTableRecord>(block)?.Entities ?? Enumerable.Empty<Entity>()).Where(e => !(e is AttributeDefinition d) || d.Constant);
        internal IEnumerable<AttributeReference> Attributes => _attributes.Select(Open<AttributeReference>).Where(a => a != null && !a.IsErased);

        internal override IEnumerable<Point3d> Outline()
        {
            Matrix3d m = BlockTransform;
            return Shown.SelectMany(e => e.Outline()).Select(p => p.TransformBy(m)).Concat(Attributes.SelectMany(a => a.Outline())).ToList();
        }

        internal override IEnumerable<Point3d> Grips() => new[] { position }.Concat(Attributes.Select(a => a.position));
        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => mode.HasFlag(ObjectSnapModes.ModeIns) ? new[] { position } : new Point3d[0];

        /// <summary>Moves the reference and its attributes; position, rotation, scale and normal are read back from the new transform.</summary>
        internal override void Transform(Matrix3d m)
        {
            Matrix3d t = m * Matrix3d.Displacement(position.GetAsVector()) * Matrix3d.PlaneToWorld(normal) * Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin);
            Vector3d x = Vector3d.XAxis.TransformBy(t) * scale.X, y = Vector3d.YAxis.TransformBy(t) * scale.Y, z = Vector3d.ZAxis.TransformBy(t) * scale.Z;
            position = position.TransformBy(m);
            normal = x.CrossProduct(y).GetNormal();
            Vector3d px = normal.GetPerpendicularVector(), py = normal.CrossProduct(px);
            rotation = Math.Atan2(x.DotProduct(py), x.DotProduct(px));
            if (rotation < 0) rotation += 2 * Math.PI;
            scale = new Scale3d(x.Length, y.Length, z.DotProduct(normal));
            foreach (AttributeReference a in Attributes) a.TransformBy(m);
        }

        public override void Erase(bool erasing)
        {
            base.Erase(erasing);
            foreach (ObjectId a in _attributes) a.Target?.Erase(erasing);
        }

        public override object Clone()
        {
            var copy = (BlockReference)base.Clone();
            copy._attributes = new List<ObjectId>();
            return copy;
        }

        /// <summary>The block's entities placed as this reference places them (attribute definitions left out).</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            Matrix3d m = BlockTransform;
            foreach (Entity e in Shown)
            {
                var copy = (Entity)e.Clone();
                copy.Transform(m);
                entitySet.Add(copy);
            }
        }

        public void ExplodeToOwnerSpace()
        {
            var parts = new DBObjectCollection();
            Explode(parts);
            var owner = Open<BlockTableRecord>(_owner) ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            foreach (Entity e in parts)
            {
                owner.AppendEntity(e);
                _db.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(e, true);
            }
        }

        internal override void AddChild(DBObject child, string key) => _attributes.Add(child.ObjectId);
        internal override void RemoveChild(ObjectId id) => _attributes.Remove(id);
        internal override IEnumerable<ObjectId> Children => _attributes;
        internal override void WriteReferences(DwgFiler filer)
        {
            base.WriteReferences(filer);
            filer.WriteHardPointerId(block);
            foreach (AttributeReference a in Attributes) filer.WriteHardOwnershipId(a.ObjectId);
        }
    }

    public partial class AttributeCollection : IEnumerable<ObjectId>
    {
        private readonly BlockReference owner;
        internal AttributeCollection(BlockReference owner) { this.owner = owner; }
        public int Count => owner.Attributes.Count();

        public ObjectId AppendAttribute(AttributeReference attribute)
        {
            if (owner._db == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            if (owner.IsErased) throw new Runtime.Exception(ErrorStatus.WasErased);
            owner.Touch();
            owner._db.Register(attribute, owner, null);
            return attribute.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => owner.Attributes.Select(a => a.ObjectId).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One property of a dynamic block: a number, or (when it has allowed values) one of them.</summary>
    public partial class DynamicBlockReferenceProperty
    {
        internal string name = "", value = "0", allowed = "";
        internal bool readOnly;

        public string PropertyName => name;
        public bool ReadOnly => readOnly;
        private string[] Allowed => allowed.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        public object[] GetAllowedValues() => Allowed.Cast<object>().ToArray();

        public object Value
        {
            get => Allowed.Length > 0 ? (object)value : double.Parse(value, CultureInfo.InvariantCulture);
            set
            {
                if (readOnly) throw new Runtime.Exception(ErrorStatus.NotApplicable, name + " is read-only");
                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (Allowed.Length > 0)
                    this.value = Allowed.FirstOrDefault(a => string.Equals(a, text, StringComparison.OrdinalIgnoreCase)) ?? throw new Runtime.Exception(ErrorStatus.InvalidInput, text);
                else
                    this.value = Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
            }
        }
        public override string ToString() => name + "=" + value;
    }

    public partial class DynamicBlockReferencePropertyCollection : IEnumerable<DynamicBlockReferenceProperty>
    {
        private readonly BlockReference owner;
        internal DynamicBlockReferencePropertyCollection(BlockReference owner) { this.owner = owner; }
        public int Count => owner.dynamic.Count;
        public DynamicBlockReferenceProperty this[int index] => owner.dynamic[index];
        public IEnumerator<DynamicBlockReferenceProperty> GetEnumerator()
        {
            owner.Touch();
            return owner.dynamic.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
