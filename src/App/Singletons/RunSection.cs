/*
 * RunSection holds the layout items for one section, together with parallel lists of start and end
 * points, a base elevation and a scale value. SectionPlane is rebuilt on every read as a
 * horizontal plane at the current base elevation, so changing Base moves the plane the next time
 * it is requested.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace App.Singletons
{
    public sealed class RunSection
    {
        public List<LayoutItem> items;


        ///<summary> 
        /// StartPoints for positioning
        ///</summary>

        public List<Point3d> startPoints;


        ///<summary> 
        /// list of EndPoints for positioning
        ///</summary>

        public List<Point3d> endPoints;

        private double plane_elev;

        double scale;


        Autodesk.AutoCAD.Geometry.Plane plane;
        #region Constructors
        public RunSection(double elevation, double scale_)
        {
            this.scale = scale_;
            this.plane_elev = elevation;
            this.items = new List<LayoutItem>();
            this.startPoints = new List<Point3d>();
            this.endPoints = new List<Point3d>();
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Height reads and writes the field filled from the constructor's scale_ argument, so
        /// RunSection(10, 4).Height returns 4.
        /// </summary>
        public double Height
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }

        #region Base

        public double Base
        {
            get
            {
                return this.plane_elev;
            }
            set
            {
                this.plane_elev = value;
            }
        }

        #endregion

        public Autodesk.AutoCAD.Geometry.Plane SectionPlane
        {
            get
            {
                // With Base 120, the plane passes through (1,1,120) and has a Z-axis normal.
                this.plane = new Plane(new Point3d(1, 1, this.plane_elev)
                    , Vector3d.ZAxis);

                return this.plane;
            }
            private set
            {
                this.plane = value;
            }
        }
        #endregion Properties
    }
}
