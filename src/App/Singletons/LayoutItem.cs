/*
 * LayoutItem is the abstract base for drawable layout entries: a start point and an end point plus
 * label, angle, text and note fields and an optional document reference. The geometric properties
 * are recomputed from the two points on every read. These are Direction, Distance, StartRay,
 * EndRay, GuideLine, ItemPlane and the rounded points. Each overwrites its private backing field,
 * so none of them caches a value between reads. ReferenceItem and SurveyPoint2 derive from it and
 * fill the defaults in their constructors.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
    
using Autodesk.AutoCAD.EditorInput;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;
namespace App.Singletons
{
    /// <summary>
    /// The constructor is protected and takes no arguments, so every field starts at its default
    /// until a subclass constructor or a caller assigns it.
    /// </summary>
    public abstract class LayoutItem
    {
        ///<summary>
        /// document to use
        ///</summary>

        public Document document;

        #region Fields
        /// <summary> the length
        /// </summary>
        private double length;

        private string label;

        private double angleOne;

        private double angleTwo;

        private Point3d startPoint;

        private Point3d endPoint;

        private string textOne;

        private string textTwo;

        private string textThree;

        private Vector3d direction;

        private double distance;

        private Ray startRay;

        private Ray endRay;

        private Xline guideLine;
        
        private Autodesk.AutoCAD.Geometry.Plane itemPlane;

        private string noteOne;

        public object tagObject;

        private string noteTwo;

        #endregion Fields


        #region Constructors

        protected LayoutItem() { }
        #endregion Constructors
        #region Properties
        public double Length
        {
            get
            {
                return this.length;
            }
            private set
            {
                this.length = value;
            }
        }
        
        public string Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }
        
        public double AngleOne
        {
            get
            {
                return this.angleOne;
            }
            set
            {
                this.angleOne = value;
            }
        }

        public double AngleTwo
        {
            get
            {
                return this.angleTwo;
            }
            set
            {
                this.angleTwo = value;
            }
        }
        
        #region StartPoint
        public Point3d StartPoint
        {
            get
            {
                return this.startPoint;
            }
            set
            {
                this.startPoint = value;
            }
        }
        #endregion

        /// <summary> Easy access to properties
        /// </summary>
        public Point2d StartPoint2D
        {
            get
            {
                // The Z coordinate is dropped, so points differing only in elevation give equal 2D
                // values.
                return new Point2d(this.startPoint.X, this.startPoint.Y);
            }
        }

        #region EndPoint
        public Point3d EndPoint
        {
            get
            {
                return this.endPoint;
            }
            set
            {
                this.endPoint = value;
            }
        }
        #endregion

        /// <summary>Easy access to properties
        /// </summary>
        public Point2d EndPoint2D
        {
            get
            {
                return new Point2d(this.endPoint.X, this.endPoint.Y);
            }
        }

        public string TextOne
        {
            get
            {
                return this.textOne;
            }
            set
            {
                this.textOne = value;
            }
        }

        public string TextTwo
        {
            get
            {
                return this.textTwo;
            }
            set
            {
                this.textTwo = value;
            }
        }


        public string TextThree
        {
            get
            {
                return this.textThree;
            }
            set
            {
                this.textThree = value;
            }
        }

        /// <summary>Vector representing the direction pointing towards endpoint. 
        /// (Success normalized to will be 1)
        /// </summary>
        public Vector3d Direction {

            get {
                // The vector runs from start to end and is normalized before it is returned. For
                // start (0,0,0) and end (3,4,0) the raw vector is (3,4,0) and the result is
                // (0.6,0.8,0). The stored field keeps the unnormalized vector.
                this.direction = new Vector3d(this.endPoint.X - this.startPoint.X,
                   this.endPoint.Y - this.startPoint.Y,
                   this.endPoint.Z - this.startPoint.Z);

                return this.direction.GetNormal();
            }
        }
        
        /// <summary> Distance between the points
        /// </summary>
        public double Distance
        {
            get
            {
                // The result is the Length of whatever Holder060.kzu returns for the current start
                // and end points, and it is stored in the distance field as a side effect.
                this.distance = Holder060.kzu(this.StartPoint, this.EndPoint).Length;
                return this.distance;
            }

        }

        /// <summary> Knowing the two starting and ending points, this calculates
        /// an AutoCAD ray. Good for checking intersection collisions
        /// </summary>

        public Ray StartRay
        {
            get
            {
                // Each read creates a new Ray entity that is not added to any database, with its
                // base at the start point and the normalized Direction as its direction. The
                // caller owns the object, and Ray entities are disposable.
                this.startRay = new Ray();
                this.startRay.BasePoint = this.startPoint;
                this.startRay.UnitDir = this.Direction;
                return this.startRay;
            }
            private set
            {
                this.startRay = value;
            }
        }

        /// <summary> Same line and props as this.StartRay but inverse
        /// </summary>

        public Ray EndRay
        {
            get
            {
                this.endRay = new Ray();
                this.endRay.BasePoint = this.endPoint;
                // The direction here is built as start minus end and is not normalized in this
                // code. This is the reverse of StartRay's direction.
                this.endRay.UnitDir = new Vector3d(this.startPoint.X - this.endPoint.X,
                    this.startPoint.Y - this.endPoint.Y, this.startPoint.Z - this.endPoint.Z);
                return this.endRay;
            }
            private set
            {
                this.endRay = value;
            }
        }

        /// <summary> as a line of infinite lenth
        /// </summary>

        public Xline GuideLine
        {
            get
            {
                // A new unbounded Xline is created on each read through the start point along
                // Direction. Like the rays, it belongs to the caller and is not in a database.
                this.guideLine = new Xline();
                this.guideLine.BasePoint = this.startPoint;
                this.guideLine.UnitDir = this.Direction;
                return this.guideLine;
            }
            private set
            {
                this.guideLine = value;
            }
        }

        /// <summary> Plane definition from the line.
        /// </summary>
        public Autodesk.AutoCAD.Geometry.Plane ItemPlane
        {
            get
            {
                // The plane is built from an origin and two in-plane axes: Direction and a vector
                // perpendicular to it. The line from start to end therefore lies within this
                // plane.
                this.itemPlane = new Autodesk.AutoCAD.Geometry.Plane(this.startPoint,
                    this.Direction, this.Direction.GetPerpendicularVector());

                return this.itemPlane;
            }
            private set
            {
                this.itemPlane = value;
            }
        }

        public string NoteOne
        {
            get
            {
                return this.noteOne;
            }
            set
            {
                this.noteOne = value;
            }
        }
        
        public string NoteTwo
        {
            get
            {
                return this.noteTwo;
            }
            set
            {
                this.noteTwo = value;
            }
        }

        public Point3d StartRounded
        {
            get
            {
                // Each coordinate is rounded to two decimal places, so 12.3456 becomes 12.35.
                // Math.Round defaults to rounding halves to the nearest even digit.
                double x = Math.Round(this.StartPoint.X, 2);
                double y = Math.Round(this.StartPoint.Y, 2);
                double z = Math.Round(this.StartPoint.Z, 2);
                return new Point3d(x, y, z);
            }
        }

        public Point3d EndRounded
        {
            get
            {
                double x = Math.Round(this.EndPoint.X, 2);
                double y = Math.Round(this.EndPoint.Y, 2);
                double z = Math.Round(this.EndPoint.Z, 2);
                return new Point3d(x, y, z);
            }
        }

        #endregion Properties
    }
}
