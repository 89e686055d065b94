/*
 * ReferenceItem is a LayoutItem bound to a document, with zeroed start and end points, empty text
 * and note fields except TextOne and Label, a default width of 3, and a public labelValue.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace App.Singletons
{
    public sealed class ReferenceItem : LayoutItem
    {
        public string labelValue;

        private double width;

        public ReferenceItem(Document doc)
        {
            this.document = doc;
            this.StartPoint = new Point3d(0.0, 0.0, 0.0);
            this.EndPoint = new Point3d(0.0, 0.0, 0.0);
            this.TextTwo = "";
            this.TextThree = "";
            this.NoteOne = "";
            this.NoteTwo = "";
            this.width = 3;
        }

        #region Accessors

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
        #endregion
    }
}
