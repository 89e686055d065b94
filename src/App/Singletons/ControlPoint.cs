/*
 * ControlPoint holds a numbered point with a model-space location, descriptive text, layer, scale,
 * text height and role. Coordinate getters read from the Location point, and the Easting, Northing
 * and Elevation setters rebuild Location with one axis replaced. Feet and meter views are computed
 * from those inch values on each read. CompareTo orders points by a mode stored in one static
 * field shared by every instance, so changing SortingBy changes how any later sort of ControlPoint
 * objects behaves.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using DRADATOR;

namespace App.Singletons
{
    /// <summary> A point in space.
    /// </summary>

    public sealed partial class ControlPoint : IControlPoint, IComparable<ControlPoint>
    {

        #region Fields

        private const string TypeName = "BuildingControlPoint";
        private string description;

        private double pointNumber;


        private string prefix;

        private Point3d location;

        private string layer, type;

        private Scale3d scale;

        private double textHeight;

        public ObjectId BlockId_;

        /// <summary>
        /// The coordinate setters write these fields as well as Location, but every coordinate
        /// getter reads Location, so these values never affect what callers see.
        /// </summary>
        private double eastingValue, northingValue, elevationValue;

        private MEPsystem mepSystem;

        private string role = "";


        /// <summary>
        /// The field is static, so one sort mode applies to all ControlPoint instances at once, and
        /// it is independent of HangerPoint's own static sort mode.
        /// </summary>
        private static SortOrderKind sortingBy = SortOrderKind.Order1;

        #endregion Fields


        #region Constructors

        /// <summary>
        /// The defaults place the point at the origin with a uniform scale of 4 and a text height
        /// of 1. Layer and description come from ResourceLoader rather than literals, while type
        /// and role are left null and empty.
        /// </summary>
        public ControlPoint()
        {
            this.pointNumber = 0;
            this.layer = ResourceLoader.czs(10664);
            this.prefix = "";
            this.textHeight = 1;
            this.scale = new Scale3d(4);
            this.location = Point3d.Origin;
            this.eastingValue = 0;
            this.northingValue = 0;
            this.elevationValue = 1;
            this.description = ResourceLoader.czs(92628);
        }

        #endregion Constructors


        public string SystemDesc
        {
            get
            {
                // This calls ToString on the stored mepSystem value, which nothing in this class
                // assigns.
                return this.mepSystem.ToString();
            }
        }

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

        #region pointstring, point number + prefix

        public string PointString
        {
            get
            {
                // The prefix is only prepended when it has text. For example, prefix "CP" with
                // number 12 gives "CP12", and a null or empty prefix gives just "12".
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

        /// <summary>
        /// Scale
        /// </summary>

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

        /// <summary>Parameters for all the block filter functions. Used internally
        /// </summary>
        public TypedValue[] BlkFilter
        {
            get
            {
                // A new array is built on every read, so a caller can change it without affecting
                // other callers. DXF group code 0 filters by entity type and group code 2 by block
                // name, with both values taken from ResourceLoader.
                return new TypedValue[]
                {
                    new TypedValue(0, ResourceLoader.czs(211)),
                    new TypedValue(2, ResourceLoader.czs(23230))
                    
                };
            }
        }







        #region Use this to recompute the coords on demand
        #region northing in INCH
        public double Northing
        {
            get
            {
                return this.Location.Y;
            }
            set
            {
                // Besides the unused backing field, only the Y component of Location is replaced,
                // leaving X and Z as they were.
                this.northingValue = value;
                this.location = new Point3d(this.location.X, value, this.location.Z);
            }
        }

        #endregion

        #region easting in INCH

        public double Easting
        {
            get
            {
                return this.location.X;
            }
            set
            {
                this.eastingValue = value;
                this.location = new Point3d(value, this.location.Y, this.location.Z);
            }
        }

        #endregion

        #region Elevation in INCH

        public double Elevation
        {
            get
            {
                return this.location.Z;
            }
            set
            {
                this.elevationValue = value;
                this.location = new Point3d(this.location.X, this.location.Y, value);
            }
        }

        #endregion

        #region Easting in DecimalFeet

        public double EastingToDecimalFeet
        {
            get
            {
                // Location values are in inches, so an easting of 30 gives 2.5 feet.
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
                // There are 0.0254 meters in an inch, so an easting of 30 gives 0.762 meters.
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




        #region IComparable<ControlPoint> Members

        ///<summary>To be used when sorting points by pointnumber or easting
        /// </summary>

        public static SortOrderKind SortingBy
        {
            get
            {
                return ControlPoint.sortingBy;
            }
            // Setting this from any caller changes the ordering used by every subsequent
            // ControlPoint comparison, including sorts already relying on the old mode.
            set
            {
                ControlPoint.sortingBy = value;
            }
        }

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
        /// The result is the other point's value compared against this one, which reverses the
        /// natural order. With numbers 3 and 7, comparing 3 to 7 returns 1, so a List.Sort puts 7
        /// first and sorting is descending. Order0 and Order2 both take the default branch here.
        /// </summary>
        public int CompareTo(ControlPoint other)
        {
            if (other == null)
            {
                // Unlike HangerPoint.CompareTo, a null argument is rejected by throwing rather
                // than by returning a fixed result.
                throw new ArgumentNullException(ResourceLoader.czs(92254));
            }

            switch (ControlPoint.SortingBy)
            {
                case SortOrderKind.Order1:
                    double number = other.PointNumber;
                    return number.CompareTo(this.pointNumber);
                default:
                    // The default mode sorts by easting descending and then by northing
                    // descending. If the other point's easting is smaller, control falls out of
                    // the switch and returns -1, so this point sorts before it.
                    if (other.Easting > this.Easting)
                    {
                        return 1;
                    }
                    else if (other.Easting == this.Easting)
                    {
                        double northing = other.Northing;
                        return northing.CompareTo(this.Northing);
                    }
                    break;
            }




            return -1;
        }


        #endregion
    }
}
