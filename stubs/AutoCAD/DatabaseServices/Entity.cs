// Stand-in for AutoCAD's Entity: layer, color, linetype and visibility, with the geometry work each kind does
// (extents, transforms, grips and object snaps) left to the kinds.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
    public enum ObjectSnapModes
    {
        ModeEnd = 1, ModeMid = 2, ModeCenter = 4, ModeNode = 8, ModeQuad = 16, ModeIntersection = 32, ModeIns = 64,
        ModePerpendicular = 128, ModeTangent = 256, ModeNear = 512,
    }

    public partial struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public void AddPoint(Point3d p)
        {
            MinPoint = new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z));
        }
        public void AddExtents(Extents3d e) { AddPoint(e.MinPoint); AddPoint(e.MaxPoint); }

        public void TransformBy(Matrix3d m)
        {
            Point3d a = MinPoint, b = MaxPoint;
            var corners = new[] { a, b, new Point3d(a.X, a.Y, b.Z), new Point3d(a.X, b.Y, a.Z), new Point3d(b.X, a.Y, a.Z), new Point3d(a.X, b.Y, b.Z), new Point3d(b.X, a.Y, b.Z), new Point3d(b.X, b.Y, a.Z) }
                .Select(p => p.TransformBy(m)).ToList();
            this = Of(corners);
        }

        internal static Extents3d Of(IEnumerable<Point3d> points)
        {
            var list = points.ToList();
            if (list.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidExtents);
            var e = new Extents3d(list[0], list[0]);
            foreach (Point3d p in list) e.AddPoint(p);
            return e;
        }
        public override string ToString() => "(" + MinPoint + "," + MaxPoint + ")";
    }

    public abstract partial class Entity : DBObject
    {
        internal string layer = "0";
        internal Color color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        internal string linetype = "ByLayer";
        internal bool visible = true;

        private Database Db => _db ?? HostApplicationServices.WorkingDatabase;
        private LayerTable Layers => Db?.LayerTableId.Target as LayerTable;

        /// <summary>Naming a layer the drawing does not hold throws, as there.</summary>
        public string Layer
        {
            get => layer;
            set
            {
                if (Layers != null && !Layers.Has(value)) throw new Runtime.Exception(ErrorStatus.KeyNotFound, value);
                Touch();
                layer = Layers != null ? Open<SymbolTableRecord>(Layers[value]).Name : value;
            }
        }
        public ObjectId LayerId
        {
            get => Layers != null && Layers.Has(layer) ? Layers[layer] : ObjectId.Null;
            set => Layer = Open<LayerTableRecord>(value).Name;
        }
        public Color Color { get => color; set { Touch(); color = value; } }
        public int ColorIndex { get => color.ColorIndex; set => Color = Color.FromColorIndex(ColorMethod.ByAci, (short)value); }
        public string Linetype { get => linetype; set { Touch(); linetype = value; } }
        public bool Visible { get => visible; set { Touch(); visible = value; } }
        public ObjectId BlockId => _owner;
        internal bool OnLockedLayer => Open<LayerTableRecord>(LayerId)?.IsLocked ?? false;

        /// <summary>The points that bound the entity, in world coordinates.</summary>
        internal abstract IEnumerable<Point3d> Outline();
        internal abstract void Transform(Matrix3d m);
        internal virtual IEnumerable<Point3d> Grips() => Outline();
        internal virtual IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => Enumerable.Empty<Point3d>();

        public Extents3d GeometricExtents => Extents3d.Of(Outline());
        public Extents3d? Bounds { get { try { return GeometricExtents; } catch (Runtime.Exception) { return null; } } }

        public void TransformBy(Matrix3d transform) { Touch(); Transform(transform); }

        public virtual void Explode(DBObjectCollection entitySet) => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetRXClass().Name + " does not explode");

        public void GetGripPoints(Point3dCollection gripPoints, IntegerCollection snapModes, IntegerCollection geometryIds)
        {
            foreach (Point3d p in Grips()) gripPoints.Add(p);
        }

        public void GetObjectSnapPoints(ObjectSnapModes snapMode, IntPtr gsSelectionMark, Point3d pickPoint, Point3d lastPoint,
                                        Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds)
        {
            foreach (Point3d p in Snaps(snapMode, pickPoint)) snapPoints.Add(p);
        }

        // There is no screen to draw on.
        public void Draw() { }

        internal override void WriteReferences(DwgFiler filer)
        {
            filer.WriteHardPointerId(LayerId);
            if (Db?.LinetypeTableId.Target is LinetypeTable lt && lt.Has(linetype)) filer.WriteHardPointerId(lt[linetype]);
        }

        /// <summary>Closest point to p on the segment a-b.</summary>
        internal static Point3d Nearest(Point3d a, Point3d b, Point3d p)
        {
            Vector3d d = b - a;
            double t = d.Length == 0 ? 0 : Math.Max(0, Math.Min(1, (p - a).DotProduct(d) / d.DotProduct(d)));
            return a + d * t;
        }

        internal static IEnumerable<Point3d> SegmentSnaps(IList<Point3d> pts, bool closed, ObjectSnapModes mode, Point3d pick)
        {
            var res = new List<Point3d>();
            int n = closed ? pts.Count : pts.Count - 1;
            if (mode.HasFlag(ObjectSnapModes.ModeEnd)) res.AddRange(pts);
            for (int i = 0; i < n; i++)
            {
                Point3d a = pts[i], b = pts[(i + 1) % pts.Count];
                if (mode.HasFlag(ObjectSnapModes.ModeMid)) res.Add(a + (b - a) * 0.5);
                if (mode.HasFlag(ObjectSnapModes.ModeNear) || mode.HasFlag(ObjectSnapModes.ModePerpendicular)) res.Add(Nearest(a, b, pick));
            }
            return res;
        }
    }
}
