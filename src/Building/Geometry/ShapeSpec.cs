/*
 * Groups the settings for one shape: a name, a tag, a width, a height and a BuiltInShape value. As
 * a struct it is copied on assignment, so changing a property on a copy leaves the original
 * unchanged. The constructor and default(ShapeSpec) give different starting values.
 */
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.GeometryHelper;
using Autodesk.Aec.Tools;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace Building.Geometry
{
    public struct ShapeSpec
    {
        /// <summary>
        /// The style argument becomes the name; the tag and sizes start empty or zero.
        /// </summary>
        public ShapeSpec(string style)
        {
            this.name = style;
            this.tag = "";
            this.width = 0.0;
            this.height = 0.0;
            // The shape starts as the BuiltInShape value -2, whereas default(ShapeSpec) would
            // leave it at 0 and the name and tag at null.
            this.shape = unchecked((BuiltInShape)(-2));
        }

        /// <summary>
        /// Width and Height are stored as given; there is no check for negative or zero sizes.
        /// </summary>
        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public BuiltInShape Shape
        {
            get
            {
                return this.shape;
            }
            set
            {
                this.shape = value;
            }
        }

        public string Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        private double width;

        private double height;

        private string name;

        private BuiltInShape shape;

        private string tag;
    }
}
