// Stand-in for AutoCAD's text entities (single-line text, attribute definitions and references, multiline text),
// each placed by a point, a height, a rotation and a normal; its extents are a box of one height per character.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum AttachmentPoint { TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum FlowDirection { LeftToRight = 1, RightToLeft, TopToBottom, BottomToTop, ByStyle }

    public abstract partial class TextEntity : Entity
    {
        internal Point3d position;
        internal double height = 0.2, rotation;
        internal Vector3d normal = Vector3d.ZAxis;
        internal ObjectId textStyle;

        public double Rotation { get => rotation; set { Touch(); rotation = value; } }
        public Vector3d Normal { get => normal; set { Touch(); normal = value.GetNormal(); } }
        public ObjectId TextStyleId { get => textStyle; set { Touch(); textStyle = value; } }
        internal abstract string Shown { get; }

        private Vector3d Dir(double extra)
        {
            Vector3d x = normal.GetPerpendicularVector(), y = normal.CrossProduct(x);
            return x * Math.Cos(rotation + extra) + y * Math.Sin(rotation + extra);
        }

        /// <summary>The box of the text from its corner (fx, fy: where the insertion point sits, as parts of width and height).</summary>
        internal IEnumerable<Point3d> Box(double fx, double fy)
        {
            string[] lines = (Shown ?? "").Split('\n');
            double w = Math.Max(1, lines.Max(l => l.Length)) * height, h = lines.Length * height;
            Point3d corner = position - Dir(0) * (w * fx) - Dir(Math.PI / 2) * (h * fy);
            return new[] { corner, corner + Dir(0) * w, corner + Dir(0) * w + Dir(Math.PI / 2) * h, corner + Dir(Math.PI / 2) * h };
        }

        internal override IEnumerable<Point3d> Grips() => new[] { position };
        internal override IEnumerable<Point3d> Snaps(ObjectSnapModes mode, Point3d pick) => mode.HasFlag(ObjectSnapModes.ModeIns) ? new[] { position } : new Point3d[0];
        internal override void WriteReferences(DwgFiler filer) { base.WriteReferences(filer); filer.WriteHardPointerId(textStyle); }

        internal override void Transform(Matrix3d m)
        {
            Vector3d x = Dir(0).TransformBy(m), y = Dir(Math.PI / 2).TransformBy(m);
            position = position.TransformBy(m);
            height *= y.Length;
            normal = x.CrossProduct(y).GetNormal();
            Vector3d px = normal.GetPerpendicularVector(), py = normal.CrossProduct(px);
            rotation = Math.Atan2(x.DotProduct(py), x.DotProduct(px));
            if (rotation < 0) rotation += 2 * Math.PI;
        }
    }

    public partial class DBText : TextEntity
    {
        internal string textString = "";
        public string TextString { get => textString; set { Touch(); textString = value ?? ""; } }
        public Point3d Position { get => position; set { Touch(); position = value; } }
        public double Height { get => height; set { Touch(); height = value; } }
        internal override string Shown => textString;
        internal override IEnumerable<Point3d> Outline() => Box(0, 0);
    }

    public partial class AttributeDefinition : DBText
    {
        internal string tag = "", prompt = "";
        internal bool constant;
        internal int fieldLength;
        public string Tag { get => tag; set { Touch(); tag = value; } }
        public string Prompt { get => prompt; set { Touch(); prompt = value; } }
        public bool Constant { get => constant; set { Touch(); constant = value; } }
        public int FieldLength { get => fieldLength; set { Touch(); fieldLength = value; } }
    }

    public partial class AttributeReference : DBText
    {
        internal string tag = "";
        internal bool constant;
        internal int fieldLength;
        public string Tag { get => tag; set { Touch(); tag = value; } }
        public bool IsConstant => constant;
        public bool Constant => constant;
        public int FieldLength { get => fieldLength; set { Touch(); fieldLength = value; } }

        /// <summary>Takes the definition's text, tag and placement, placed by the block reference's transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition definition, Matrix3d blockTransform)
        {
            Touch();
            textString = definition.textString; tag = definition.tag; constant = definition.constant; fieldLength = definition.fieldLength;
            position = definition.position; height = definition.height; rotation = definition.rotation; normal = definition.normal;
            textStyle = definition.textStyle; layer = definition.layer; color = definition.color;
            Transform(blockTransform);
        }
    }

    public partial class MText : TextEntity
    {
        internal string contents = "";
        internal AttachmentPoint attachment = AttachmentPoint.TopLeft;
        internal FlowDirection flowDirection = FlowDirection.LeftToRight;
        public string Contents { get => contents; set { Touch(); contents = value ?? ""; } }
        public string Text => contents;
        public Point3d Location { get => position; set { Touch(); position = value; } }
        public double TextHeight { get => height; set { Touch(); height = value; } }
        public AttachmentPoint Attachment { get => attachment; set { Touch(); attachment = value; } }
        public FlowDirection FlowDirection { get => flowDirection; set { Touch(); flowDirection = value; } }
        internal override string Shown => contents.Replace("\\P", "\n");

        internal override IEnumerable<Point3d> Outline()
        {
            int a = (int)attachment - 1;
            return Box((a % 3) / 2.0, 1 - (a / 3) / 2.0);
        }
    }
}
