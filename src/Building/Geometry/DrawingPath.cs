/*
 * Holds the data for one drawing path: the document it belongs to, collections of 3D curves,
 * points and distances, an origin point, and several free-text labels (prefix, suffix, note, code,
 * description). It has no logic of its own; callers fill and read the public collections and
 * properties directly.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace Building.Geometry
{
    public sealed class DrawingPath
    {
        public DrawingPath(Document document)
        {
            // The document is stored exactly as passed, with no null check.
            this.ActiveDocument = document;
            // The three collections start empty so callers can add to them at once; nothing keeps
            // their counts in step with each other.
            this.Curves = new Curve3dCollection();
            this.Points = new Point3dCollection();
            this.Distances = new DoubleCollection();
            // All text labels start as empty strings, so readers see "" rather than null unless a
            // setter later assigns null.
            this.prefix = "";
            // The origin starts at the world origin (0, 0, 0) until a caller sets it.
            this.origin = new Point3d(0.0, 0.0, 0.0);
            this.note = "";
            this.suffix = "";
            this.code = "";
            this.description = "";
        }

        public string Prefix
        {
            get
            {
                return this.prefix;
            }
            set
            {
                this.prefix = value;
            }
        }

        public Point3d Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                this.origin = value;
            }
        }

        public string Suffix
        {
            get
            {
                return this.suffix;
            }
            set
            {
                this.suffix = value;
            }
        }

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// These are public fields, not properties, so callers can replace a whole collection or
        /// the document, including with null.
        /// </summary>
        public Curve3dCollection Curves;

        public Point3dCollection Points;

        public DoubleCollection Distances;

        public Document ActiveDocument;

        private string prefix;

        private Point3d origin;

        private string suffix;

        private string note;

        private string code;

        private string description;
    }
}
