/*
 * HangerPoint holds a numbered hanger location with its pipe type, shape, size fields, MEP system,
 * description text, layer, scale and text height. The coordinate getters read Location, and the
 * setters rebuild it with one axis changed. Feet and meter views are derived from those inch
 * values. CompareTo and Equals both switch on one static SortingBy mode shared by every
 * HangerPoint, so equality as well as ordering depends on the mode set at the moment of the call.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using DRADATOR;
namespace App.Singletons
{
    /// <summary> A point in space.
    /// </summary>


    public sealed partial class HangerPoint : IHangerPoint, IComparable<HangerPoint>, IEquatable<HangerPoint>
    {
        #region Fields

        private const string TypeName = "LocationPoint";
        private double pointNumber;

        private Point3d location;
        private string type;

        private MEPsystem mepSystem;

        /// <summary>
        /// These public size and shape fields have no validation. The constructors set only Shape,
        /// to Shape3, and leave the rest at zero or null.
        /// </summary>
        public ShapeKind Shape;

        public Autodesk.AutoCAD.Geometry.Vector3d direction;
        public double Width;
        public double Height;
        public double Diameter;

        public int btype;

        public double cElev;


        public string RodDesc;
        public string HangerDesc;

        private string prefix;
        private string description;


        private string layer;
        private Scale3d scale;

        private double textHeight;

        public ObjectId BlockId_;

        /// <summary>
        /// This starts at -1, unlike PointNumber, which every constructor sets to 1.
        /// </summary>
        public double SisterpointNumber = -1;

        /// <summary>
        /// This is separate from ControlPoint's static sort mode, so the two classes can be sorted
        /// by different criteria at the same time.
        /// </summary>
        private static SortOrderKind sortingBy = SortOrderKind.Order1;
        #endregion Fields

        #region Enums
        /// <summary>
        /// This is an instance field initialized to PatternTwo before any constructor body runs.
        /// </summary>
        public  PatternKind Pattern = PatternKind.PatternTwo;

        private string role = "";
        #endregion Enums

        #region Constructors

        /// <summary>
        /// Every constructor sets the same prefix, layer, number 1, text height and Shape3. The
        /// parameterless one leaves Location and Scale at their struct defaults and sets Type to
        /// the name "PIPE".
        /// </summary>
        public HangerPoint()
        {
            this.prefix = "";
            this.layer = ResourceLoader.czs(10664);
            this.pointNumber = 1;
            this.type = PipeType.PIPE.ToString();
            this.textHeight = JalreTec.DwgUtil.MetricCheck(1d);
            this.Shape = ShapeKind.Shape3;
        }

        /// <summary>
        /// Here the scale is made uniform from the same MetricCheck(1d) value used for text height.
        /// </summary>
        public HangerPoint(Point3d p1)
        {
            this.prefix = "";
            this.layer = ResourceLoader.czs(10664);
            this.location = p1;
            this.pointNumber = 1;
            this.type = PipeType.PIPE.ToString();
            this.scale = new Scale3d(JalreTec.DwgUtil.MetricCheck(1d));
            this.textHeight = JalreTec.DwgUtil.MetricCheck(1d);
            this.Shape = ShapeKind.Shape3;
        }

        /// <summary>
        /// The type string and the uniform scale factor come straight from the caller without
        /// passing through MetricCheck, and a null type_ is stored as given.
        /// </summary>
        public HangerPoint(Point3d p1, string type_, double scale_)
        {
            this.prefix = "";
            this.layer = ResourceLoader.czs(10664);
            this.location = p1;
            this.pointNumber = 1;
            this.type = type_;
            this.scale = new Scale3d(scale_);
            this.textHeight = JalreTec.DwgUtil.MetricCheck(1d);
            this.Shape = ShapeKind.Shape3;
        }


        #endregion Constructors



        #region Properties

        #region pointstring, point number + prefix

        public string PointString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.prefix))
                {
                    return string.Concat(this.prefix, this.pointNumber.ToString());
                }
                else
                {
                    return this.pointNumber.ToString();
                }
            }
        }

        public string SystemDesc
        {
            get
            {
                // This reads through the MepSys property, so it reflects whatever was last
                // assigned there.
                return this.MepSys.ToString();
            }
        }

        public string PointPrefix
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

        #endregion

        /// <summary> Description of the point
        /// </summary>
        ///
        public string PointDesc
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

        public string Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                this.layer = value;
            }
        }

        public Scale3d Scale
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


        public double TextHeight
        {
            get
            {
                return this.textHeight;
            }
            set
            {
                this.textHeight = value;
            }
        }

        ///<summary>Parameters for all the block filter functions. Used internally
        /// </summary>
        public TypedValue[] BlkFilter
        {
            get
            {
                // A new filter array is built on every read. Group code 0 restricts by entity
                // type. Group code 8, DxfCode.LayerName, restricts to a layer name from
                // ResourceLoader. Group code 66 set to 1 matches entities flagged as having
                // attributes follow. All conditions must hold together.
                return new TypedValue[] {
                new TypedValue((int)DxfCode.Start, ResourceLoader.czs(211)),
                new TypedValue(67, 1), // test for paper space objects
                new TypedValue((int)DxfCode.LayerName,  ResourceLoader.czs(93912)), // layer name
                new TypedValue(66, 1)
                    };

            }
        }

        #region SortingBy

        public static SortOrderKind SortingBy
        {
            get
            {
                return HangerPoint.sortingBy;
            }
            set
            {
                HangerPoint.sortingBy = value;
            }
        }

        #endregion

        public string Role
        {
            get
            {
                return this.role;
            }
            set
            {
                this.role = value;
            }
        }


        /// <summary>
        /// location in model space
        /// </summary> 

        #region locations

        public Point3d Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }


        #endregion

        #region PointNumber

        /// <summary> Identification number of the point
        /// </summary>
        ///
        public double PointNumber
        {
            get
            {
                return this.pointNumber;
            }
            set
            {
                this.pointNumber = value;
            }
        }

        #endregion
        /// <summary> The classification of the point
        /// </summary>
        ///
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        #region Use this to recompute the coords on demand
        #region easting in INCH

        public double Easting
        {
            get
            {
                return this.Location.X;
            }

            set
            {
                // Only X is replaced, and Y and Z are copied from the current Location, so setting
                // Easting never moves the point vertically.
                this.location = new Point3d(value, this.Location.Y, this.Location.Z);
            }
        }

        #endregion

        #region northing in INCH
        public double Northing
        {
            get
            {
                return this.Location.Y;
            }

            set
            {
                this.location = new Point3d(this.Location.X, value, this.Location.Z);

            }
        }

        #endregion

        #region Elevation in INCH

        public double Elevation
        {
            get
            {
                return this.Location.Z;
            }
            set
            {
                this.location = new Point3d(this.Location.X, this.Location.Y, value);

            }
        }

        #endregion



        #region Easting in DecimalFeet

        public double EastingToDecimalFeet
        {
            get
            {
                // Location values are in inches, so an easting of 60 gives 5 feet.
                return this.Easting / 12;
            }
        }
        #endregion

        #region Northing  in DecimalFeet

        public double NorthingToDecimalFeet
        {
            get
            {
                return this.Northing / 12;
            }
        }

        #endregion

        #region Elevation in DecimalFeet

        public double ElevationToDecimalFeet
        {
            get
            {
                return this.Elevation / 12;
            }
        }
        #endregion

        #region Easting in DecimalInch

        public double EastingToDecimalInch
        {
            get
            {
                return this.Easting;
            }
        }
        #endregion

        #region Northing  in DecimalInch

        public double NorthingToDecimalInch
        {
            get
            {
                return this.Northing;
            }
        }

        #endregion

        #region Elevation in DecimalInch

        public double ElevationToDecimalInch
        {
            get
            {
                return this.Elevation;
            }
        }
        #endregion

        #region Easting

        public double EastingToDecimalMeters
        {
            get
            {
                // An easting of 100 inches gives 2.54 meters.
                return this.Easting * 0.0254;
            }
        }
        #endregion

        #region Northing

        public double NorthingToDecimalMeters
        {
            get
            {
                return this.Northing * 0.0254;
            }
        }

        #endregion

        #region Elevation

        public double ElevationToMeters
        {
            get
            {
                return this.Elevation * 0.0254;
            }
        }
        #endregion
        #endregion
        #endregion

        #region IComparable<HangerPoint> Members

        /// <summary>
        /// compare to can deal wrt multiple sorting methods
        /// </summary>
        public int CompareTo(HangerPoint other)
        {
            // A null argument returns -1, so a non-null point always sorts ahead of a null one
            // when this method is called on the non-null side.
            if (other == null) return -1;

            switch (HangerPoint.SortingBy)
            {
                case SortOrderKind.Order1:
                    // Numbers are compared only when both points lack a prefix. Otherwise the full
                    // point strings are compared with culture-sensitive string rules, so for "H10"
                    // against "H9" the text order, not the numeric one, decides. Either way the
                    // order is descending because other is compared to this.
                    if (string.IsNullOrEmpty(this.PointPrefix) && string.IsNullOrEmpty(other.PointPrefix))
                    {
                        double number = other.PointNumber;
                        return number.CompareTo(this.PointNumber);
                    }
                    return string.Compare(other.PointString, this.PointString);
                case SortOrderKind.Order2:
                    // Types compare by their text, descending. Two null types compare as equal.
                    return string.Compare(other.type, this.type);
                default:
                    // The default mode, including Order0, sorts by easting descending and then
                    // northing descending. A smaller other easting leaves the switch and returns
                    // -1.
                    if (other.Easting > this.Easting) { return 1; }
                    else if (other.Easting == this.Easting)
                    {
                        double northing = other.Northing;
                        return northing.CompareTo(this.Northing);

                    }
                    break;
            }
            return -1;
        }



        #endregion IComparable<HangerPoint> Members

        #region IEquatable<HangerPoint> Members

        /// <summary>
        /// What counts as equal depends on the static sort mode. Under Order0 it means the same
        /// easting and northing, ignoring elevation. Under Order2 it means the same type string.
        /// Under Order1 or any other value it means the same PointString, so "P5" equals another
        /// "P5" regardless of location.
        /// </summary>
        public bool Equals(HangerPoint other)
        {
            if (other == null) return false;

            switch (HangerPoint.SortingBy)
            {
                case SortOrderKind.Order0:
                    // A larger or smaller other easting both end as false, the smaller one by
                    // breaking to the final return. Only an exact easting match goes on to compare
                    // northings.
                    if (other.Easting > this.Easting)
                    {
                        return false;
                    }
                    if (other.Easting == this.Easting)
                    {
                        return other.Northing == this.Northing;
                    }
                    break;
                case SortOrderKind.Order2:
                    return other.type == this.type;
                default:
                    return other.PointString == this.PointString;
            }
            return false;
        }

        #endregion IEquatable<HangerPoint> Members







        /// <summary>
        /// This is the property backing SystemDesc and IHangerPoint.MepSys, and no constructor sets
        /// it.
        /// </summary>
        public MEPsystem MepSys
        {
            get
            {
                return mepSystem;
            }
            set
            {
                mepSystem = value;
            }
        }
    }
}
