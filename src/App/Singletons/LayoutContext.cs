/*
 * LayoutContext gathers the working collections for one layout pass: layout items, raw points,
 * strings, hanger points and two segment lists, all created empty by the constructor. It keeps the
 * export settings it was built with, and it reads DrawingScale from them each time WorkPlane is
 * requested. Mode exposes an integer that starts at zero.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace App.Singletons
{
    public sealed class LayoutContext
    {
        public List<LayoutItem> layoutItems;

        public List<Point3d> pointList;

        public List<string> stringList;

        public List<HangerPoint> hangerPoints;


        public List<RunSegment> boList;

        public List<Segment> cgList;


        private MepExportSettings settings;

        Point3d bootsPoint;

        double boot;


        double inch;

        int index;

        int id;
        Autodesk.AutoCAD.Geometry.Plane plane;
        #region Constructors

        public LayoutContext(MepExportSettings forWhat)
        {
            this.settings = forWhat;
            this.layoutItems = new List<LayoutItem>();
            this.pointList = new List<Point3d>();
            this.stringList = new List<string>();
            this.boList = new List<RunSegment>();

            this.cgList = new List<Segment>();
            this.hangerPoints = new List<HangerPoint>();
            this.id = 0;

            this.boot = 2;
            // A positive OffsetEnd is stored as the inch value, and zero or a negative value falls
            // back to 2. For example, 3.5 is kept as 3.5 and -1 becomes 2.
            if (forWhat.OffsetEnd > 0)
            {
                this.inch = forWhat.OffsetEnd;
            }
            else
            {
                this.inch = 2;
            }
        }
        #endregion Constructors

        #region Properties

        #region Mode
        public int Mode
        {
            get
            {
                // Mode is backed by the id field, which the constructor sets to 0.
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        #endregion

        public Autodesk.AutoCAD.Geometry.Plane WorkPlane
        {
            get
            {
                // The plane is rebuilt on every read as a horizontal plane with a Z-axis normal at
                // height DrawingScale. Later changes to the settings' DrawingScale therefore show
                // up on the next read.
                this.plane = new Plane(new Point3d(1, 1, this.settings.DrawingScale)
                    , Vector3d.ZAxis);

                return this.plane;
            }
            private set
            {
                this.plane = value;
            }
        }


        #endregion
    }
}
