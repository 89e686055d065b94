/*
 * Defines plain data types for a Navisworks plugin: an options object with constructor defaults,
 * three point records, a wrapper around a ModelItem, and the enums they use. ControlPoint and
 * MepPoint implement two interfaces that have the same members. Each of them orders its instances
 * through a static SortingBy key that is shared by all instances of its type, so callers choose
 * the key before sorting. Both treat stored coordinates as inches and derive feet and metres from
 * them. PointRecord2 keeps a WPF Media3D point and builds coordinate strings on demand, using a
 * unit index taken from PluginStatics or its own InternalUOM.
 */
using System;
using System.Collections.Generic;
using Autodesk.Navisworks.Api;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;

namespace App
{
    /// <summary>
    /// A mutable set of options whose constructor assigns a starting value to almost every field.
    /// The exceptions are Document, which stays null until a caller assigns it, and TextOption13
    /// and TextOption22, which stay null. Every property except OutputFolder is a plain get/set
    /// over its backing field, with no validation.
    /// </summary>
    public sealed class ExportSettings
    {
        public bool IncludeHidden;

        public bool IncludeInsulation;

        public bool ExportEnabled;

        public bool OverwriteExisting;

        public Document Document;

        /// <summary>
        /// Created as an empty list in the constructor, so callers can add to it without checking
        /// for null.
        /// </summary>
        public List<SystemKind> Systems;

        /// <summary>
        /// Backing fields for the properties below. Apart from outputFolder, which the OutputFolder
        /// getter rewrites, each one holds whatever was last assigned.
        /// </summary>
        private double textOffsetX;

        private double textOffsetY;

        private string prefixText;

        private string suffixText;

        private string textOption1;

        private string textOption2;

        private string textOption3;

        private string textOption4;

        private string textOption5;

        private string textOption6;

        private string textOption7;

        private string textOption8;

        private int intOption1;

        private SystemKind defaultSystem;

        private string textOption9;

        private string textOption10;

        private int precision;

        private bool showLabels;

        private bool showGrid;

        private bool flagOption1;

        private bool flagOption2;

        private bool flagOption3;

        private bool flagOption4;

        private double numberOption1;

        private double numberOption2;

        private double numberOption3;

        private double numberOption4;

        private int intOption2;

        private string textOption11;

        private string textOption12;

        /// <summary>
        /// Not assigned in the constructor, so TextOption13 reads null until set. textOption22
        /// behaves the same way.
        /// </summary>
        private string textOption13;

        private bool flagOption5;

        private double numberOption5;

        private double numberOption6;

        private string textOption14;

        private string textOption15;

        private string textOption16;

        private string textOption17;

        private string textOption18;

        private string textOption19;

        private string textOption20;

        private string textOption21;

        private string textOption22;

        private double scaleFactor;

        private int minLength;

        private int maxLength;

        private int intOption3;

        private int timeoutMs;

        private int intOption4;

        private int intOption5;

        private int intOption6;

        /// <summary>
        /// Starts as a resource string from the constructor. The OutputFolder getter overwrites
        /// this field on every read.
        /// </summary>
        private string outputFolder;

        private int errorCount;

        private double lineWeight;

        public double TextOffsetX
        {
            get
            {
                return this.textOffsetX;
            }
            set
            {
                this.textOffsetX = value;
            }
        }

        public double TextOffsetY
        {
            get
            {
                return this.textOffsetY;
            }
            set
            {
                this.textOffsetY = value;
            }
        }

        public string PrefixText
        {
            get
            {
                return this.prefixText;
            }
            set
            {
                this.prefixText = value;
            }
        }

        public string SuffixText
        {
            get
            {
                return this.suffixText;
            }
            set
            {
                this.suffixText = value;
            }
        }

        public string TextOption1
        {
            get
            {
                return this.textOption1;
            }
            set
            {
                this.textOption1 = value;
            }
        }

        public string TextOption2
        {
            get
            {
                return this.textOption2;
            }
            set
            {
                this.textOption2 = value;
            }
        }

        public string TextOption3
        {
            get
            {
                return this.textOption3;
            }
            set
            {
                this.textOption3 = value;
            }
        }

        public string TextOption4
        {
            get
            {
                return this.textOption4;
            }
            set
            {
                this.textOption4 = value;
            }
        }

        public string TextOption5
        {
            get
            {
                return this.textOption5;
            }
            set
            {
                this.textOption5 = value;
            }
        }

        public string TextOption6
        {
            get
            {
                return this.textOption6;
            }
            set
            {
                this.textOption6 = value;
            }
        }

        public string TextOption7
        {
            get
            {
                return this.textOption7;
            }
            set
            {
                this.textOption7 = value;
            }
        }

        public string TextOption8
        {
            get
            {
                return this.textOption8;
            }
            set
            {
                this.textOption8 = value;
            }
        }

        public int IntOption1
        {
            get
            {
                return this.intOption1;
            }
            set
            {
                this.intOption1 = value;
            }
        }

        public SystemKind DefaultSystem
        {
            get
            {
                return this.defaultSystem;
            }
            set
            {
                this.defaultSystem = value;
            }
        }

        public string TextOption9
        {
            get
            {
                return this.textOption9;
            }
            set
            {
                this.textOption9 = value;
            }
        }

        public string TextOption10
        {
            get
            {
                return this.textOption10;
            }
            set
            {
                this.textOption10 = value;
            }
        }

        public int Precision
        {
            get
            {
                return this.precision;
            }
            set
            {
                this.precision = value;
            }
        }

        public bool ShowLabels
        {
            get
            {
                return this.showLabels;
            }
            set
            {
                this.showLabels = value;
            }
        }

        public bool ShowGrid
        {
            get
            {
                return this.showGrid;
            }
            set
            {
                this.showGrid = value;
            }
        }

        public bool FlagOption1
        {
            get
            {
                return this.flagOption1;
            }
            set
            {
                this.flagOption1 = value;
            }
        }

        public bool FlagOption2
        {
            get
            {
                return this.flagOption2;
            }
            set
            {
                this.flagOption2 = value;
            }
        }

        public bool FlagOption3
        {
            get
            {
                return this.flagOption3;
            }
            set
            {
                this.flagOption3 = value;
            }
        }

        public bool FlagOption4
        {
            get
            {
                return this.flagOption4;
            }
            set
            {
                this.flagOption4 = value;
            }
        }

        public double NumberOption1
        {
            get
            {
                return this.numberOption1;
            }
            set
            {
                this.numberOption1 = value;
            }
        }

        public double NumberOption2
        {
            get
            {
                return this.numberOption2;
            }
            set
            {
                this.numberOption2 = value;
            }
        }

        public double NumberOption3
        {
            get
            {
                return this.numberOption3;
            }
            set
            {
                this.numberOption3 = value;
            }
        }

        public double NumberOption4
        {
            get
            {
                return this.numberOption4;
            }
            set
            {
                this.numberOption4 = value;
            }
        }

        public int IntOption2
        {
            get
            {
                return this.intOption2;
            }
            set
            {
                this.intOption2 = value;
            }
        }

        public string TextOption11
        {
            get
            {
                return this.textOption11;
            }
            set
            {
                this.textOption11 = value;
            }
        }

        public string TextOption12
        {
            get
            {
                return this.textOption12;
            }
            set
            {
                this.textOption12 = value;
            }
        }

        public string TextOption13
        {
            get
            {
                return this.textOption13;
            }
            set
            {
                this.textOption13 = value;
            }
        }

        public bool FlagOption5
        {
            get
            {
                return this.flagOption5;
            }
            set
            {
                this.flagOption5 = value;
            }
        }

        public double NumberOption5
        {
            get
            {
                return this.numberOption5;
            }
            set
            {
                this.numberOption5 = value;
            }
        }

        public double NumberOption6
        {
            get
            {
                return this.numberOption6;
            }
            set
            {
                this.numberOption6 = value;
            }
        }

        public string TextOption14
        {
            get
            {
                return this.textOption14;
            }
            set
            {
                this.textOption14 = value;
            }
        }

        public string TextOption15
        {
            get
            {
                return this.textOption15;
            }
            set
            {
                this.textOption15 = value;
            }
        }

        public string TextOption16
        {
            get
            {
                return this.textOption16;
            }
            set
            {
                this.textOption16 = value;
            }
        }

        public string TextOption17
        {
            get
            {
                return this.textOption17;
            }
            set
            {
                this.textOption17 = value;
            }
        }

        public string TextOption18
        {
            get
            {
                return this.textOption18;
            }
            set
            {
                this.textOption18 = value;
            }
        }

        public string TextOption19
        {
            get
            {
                return this.textOption19;
            }
            set
            {
                this.textOption19 = value;
            }
        }

        public string TextOption20
        {
            get
            {
                return this.textOption20;
            }
            set
            {
                this.textOption20 = value;
            }
        }

        public string TextOption21
        {
            get
            {
                return this.textOption21;
            }
            set
            {
                this.textOption21 = value;
            }
        }

        public string TextOption22
        {
            get
            {
                return this.textOption22;
            }
            set
            {
                this.textOption22 = value;
            }
        }

        public double ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            set
            {
                this.scaleFactor = value;
            }
        }

        public int MinLength
        {
            get
            {
                return this.minLength;
            }
            set
            {
                this.minLength = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return this.maxLength;
            }
            set
            {
                this.maxLength = value;
            }
        }

        public int IntOption3
        {
            get
            {
                return this.intOption3;
            }
            set
            {
                this.intOption3 = value;
            }
        }

        public int TimeoutMs
        {
            get
            {
                return this.timeoutMs;
            }
            set
            {
                this.timeoutMs = value;
            }
        }

        public int IntOption4
        {
            get
            {
                return this.intOption4;
            }
            set
            {
                this.intOption4 = value;
            }
        }

        public int IntOption5
        {
            get
            {
                return this.intOption5;
            }
            set
            {
                this.intOption5 = value;
            }
        }

        public int IntOption6
        {
            get
            {
                return this.intOption6;
            }
            set
            {
                this.intOption6 = value;
            }
        }

        /// <summary>
        /// The getter is not a pure read. A non-empty value is passed through
        /// ProjectFiles.NormalizeFolder and the result is stored back into the field. An empty
        /// value is replaced with a resource string. The setter stores its value unchanged, and
        /// normalization happens on the next read.
        /// </summary>
        public string OutputFolder
        {
            get
            {
                // Only a string with at least one character is normalized. A zero-length string
                // takes the fallback branch below.
                if (this.outputFolder.Length > 0)
                {
                    this.outputFolder = ProjectFiles.NormalizeFolder(this.outputFolder);
                }
                else
                {
                    // The fallback uses a different resource entry from the constructor's default.
                    // After this branch runs, later reads see a non-empty value and take the
                    // normalizing branch.
                    this.outputFolder = ResourceLoader.GetString(66891);
                }
                return this.outputFolder;
            }
            set
            {
                this.outputFolder = value;
            }
        }

        public int ErrorCount
        {
            get
            {
                return this.errorCount;
            }
            set
            {
                this.errorCount = value;
            }
        }

        public double LineWeight
        {
            get
            {
                return this.lineWeight;
            }
            set
            {
                this.lineWeight = value;
            }
        }

        /// <summary>
        /// Assigns defaults one field at a time. No assignment reads another field, so the order of
        /// these statements does not change the result.
        /// </summary>
        public ExportSettings()
        {
            // Systems has no field initializer, so it is created here.
            this.Systems = new List<SystemKind>();
            // This default is non-empty, so the first read of OutputFolder normalizes it rather
            // than replacing it.
            this.outputFolder = ResourceLoader.GetString(3560);
            this.errorCount = 0;
            // These are independent integer literals. The setters accept any values, including a
            // MinLength greater than MaxLength. The defaults of 4000 and 6000 keep the minimum
            // below the maximum.
            this.timeoutMs = 8000;
            this.intOption4 = 1000;
            this.intOption5 = 2000;
            this.minLength = 4000;
            this.maxLength = 6000;
            this.intOption3 = 3000;
            this.intOption6 = 1;
            // scaleFactor starts at 144 and lineWeight at 12. Nothing in this class derives one
            // from the other.
            this.scaleFactor = 144d;
            this.lineWeight = 12d;
            // Most text options start as empty strings rather than null. TextOption13 and
            // TextOption22 are left out and therefore start null.
            this.textOption14 = "";
            this.textOption15 = "";
            this.textOption16 = "";
            this.textOption18 = "";
            this.textOption19 = "";
            this.textOption21 = "";
            this.textOption20 = "";
            this.textOption17 = "";
            this.textOption11 = "";
            this.textOption12 = "";
            this.numberOption5 = 0d;
            // numberOption6 starts at 96. numberOption3 is set to -1 a few lines below, while the
            // other number options start at 0.
            this.numberOption6 = 96d;
            this.numberOption1 = 0d;
            this.numberOption2 = 0d;
            this.numberOption3 = -1d;
            this.numberOption4 = 0d;
            this.intOption2 = 0;
            this.flagOption5 = false;
            // showGrid and flagOption2 start true. The other flags start false.
            this.showGrid = true;
            this.showLabels = false;
            this.flagOption2 = true;
            this.flagOption1 = false;
            this.flagOption4 = false;
            this.flagOption3 = false;
            this.precision = 1;
            // Text defaults come from the resource table. textOption9 and textOption10 read the
            // same entry, as do textOption3 and textOption4, so each pair starts with equal
            // values.
            this.textOption7 = ResourceLoader.GetString(6932);
            this.textOption1 = ResourceLoader.GetString(66900);
            this.suffixText = ResourceLoader.GetString(66927);
            this.textOption6 = ResourceLoader.GetString(66964);
            this.prefixText = ResourceLoader.GetString(66999);
            this.textOption5 = ResourceLoader.GetString(67036);
            this.textOption8 = ResourceLoader.GetString(6951);
            this.textOption2 = ResourceLoader.GetString(67071);
            // intOption1 starts at -1, and the default system is SystemKind.Kind0, the member with
            // value 0.
            this.intOption1 = -1;
            this.defaultSystem = SystemKind.Kind0;
            this.textOption9 = ResourceLoader.GetString(67094);
            this.textOption3 = ResourceLoader.GetString(67119);
            this.textOption10 = ResourceLoader.GetString(67094);
            this.textOption4 = ResourceLoader.GetString(67119);
            // ExportEnabled starts on and OverwriteExisting starts off. These public fields have
            // no property wrappers.
            this.ExportEnabled = true;
            this.OverwriteExisting = false;
        }
    }

    /// <summary>
    /// A point record whose Easting, Northing and Elevation are stored fields, independent of
    /// Location. Setting either one does not update the other. Stored values are treated as inches:
    /// the Inch properties return them unchanged, the Feet properties divide by 12, and the Metre
    /// properties multiply by 0.0254. Ordering comes from CompareTo and the static SortingBy.
    /// </summary>
    public sealed class ControlPoint : IPointBase, System.IComparable<ControlPoint>
    {
        private const string PointTypeName = "BuildingControlPoint";

        private string pointDesc;

        private double pointNumber;

        private string type;

        private Point3D location;

        private string pointPrefix;

        private string layer;

        private double scale;

        private double textHeight;

        private double northing;

        private double easting;

        private double elevation;

        private string role = "";

        /// <summary>
        /// Static, so one value governs the ordering of every ControlPoint. It is separate from
        /// MepPoint's key of the same name.
        /// </summary>
        private static SortKey sortingBy = SortKey.ByNumber;

        public string PointDesc
        {
            get
            {
                return this.pointDesc;
            }
            set
            {
                this.pointDesc = value;
            }
        }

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

        public Point3D Location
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

        /// <summary>
        /// Puts the prefix directly before the number with no separator, formatting the number with
        /// the invariant culture so the decimal mark is always a period. For example, prefix "CP"
        /// with number 12.5 gives "CP12.5". A null or empty prefix gives "12.5".
        /// </summary>
        public string PointString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.pointPrefix))
                {
                    return string.Concat(this.pointPrefix, this.pointNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                return this.pointNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public string PointPrefix
        {
            get
            {
                return this.pointPrefix;
            }
            set
            {
                this.pointPrefix = value;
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

        public double Scale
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

        public double Northing
        {
            get
            {
                return this.northing;
            }
            set
            {
                this.northing = value;
            }
        }

        public double Easting
        {
            get
            {
                return this.easting;
            }
            set
            {
                this.easting = value;
            }
        }

        public double Elevation
        {
            get
            {
                return this.elevation;
            }
            set
            {
                this.elevation = value;
            }
        }

        /// <summary>
        /// Feet are computed from inches: an Easting of 120 gives 10.
        /// </summary>
        public double EastingToDecimalFeet
        {
            get
            {
                return this.Easting / 12d;
            }
        }

        public double NorthingToDecimalFeet
        {
            get
            {
                return this.Northing / 12d;
            }
        }

        public double ElevationToDecimalFeet
        {
            get
            {
                return this.Elevation / 12d;
            }
        }

        /// <summary>
        /// The stored values are already in inches, so the Inch properties return them as they are.
        /// </summary>
        public double EastingToDecimalInch
        {
            get
            {
                return this.Easting;
            }
        }

        public double NorthingToDecimalInch
        {
            get
            {
                return this.Northing;
            }
        }

        public double ElevationToDecimalInch
        {
            get
            {
                return this.Elevation;
            }
        }

        /// <summary>
        /// Uses 0.0254 metres per inch, so an Easting of 120 gives 3.048.
        /// </summary>
        public double EastingToDecimalMeters
        {
            get
            {
                return this.Easting * 0.0254;
            }
        }

        public double NorthingToDecimalMeters
        {
            get
            {
                return this.Northing * 0.0254;
            }
        }

        public double ElevationToMeters
        {
            get
            {
                return this.Elevation * 0.0254;
            }
        }

        /// <summary>
        /// Set this before sorting a list of ControlPoint. A change affects every later CompareTo
        /// call on any instance.
        /// </summary>
        public static SortKey SortingBy
        {
            get
            {
                return sortingBy;
            }
            set
            {
                sortingBy = value;
            }
        }

        public string Role
        {
            get
            {
                return role;
            }
            set
            {
                role = value;
            }
        }

        /// <summary>
        /// Sets number 0, northing and easting 0 but elevation 1, scale 4 and text height 1. Layer
        /// and description come from resources. Location starts as a new Point3D rather than null.
        /// </summary>
        public ControlPoint()
        {
            pointNumber = 0d;
            layer = ResourceLoader.GetString(5465);
            pointPrefix = "";
            textHeight = 1d;
            scale = 4d;
            location = new Point3D();
            northing = 0d;
            easting = 0d;
            elevation = 1d;
            pointDesc = ResourceLoader.GetString(67227);
        }

        /// <summary>
        /// The comparison is inverted relative to natural order, so List.Sort produces descending
        /// results. With ByNumber, points are ordered by PointNumber from high to low. With any
        /// other key, including None, points are ordered by Easting from high to low. Eastings that
        /// count as equal within 1e-6 are then ordered by Northing from high to low.
        /// </summary>
        public int CompareTo(ControlPoint other)
        {
            // A null other throws ArgumentNullException, so a list containing null cannot be
            // sorted with this comparer.
            if (other == null)
            {
                throw new ArgumentNullException(ResourceLoader.GetString(67146));
            }

            SortKey sortKey = ControlPoint.SortingBy;
            if (sortKey == SortKey.ByNumber)
            {
                double number = other.PointNumber;
                // Compares other against this. With this at 3 and other at 5 the result is
                // positive, which places this after other.
                return number.CompareTo(this.pointNumber);
            }
            // Trace: with this at 10 and other at 12, the method returns 1 here and this sorts
            // after other. With this at 12 and other at 10, this test fails, and because the gap
            // of 2 is above the tolerance, the method returns -1.
            if (other.Easting > this.Easting)
            {
                return 1;
            }
            // At this point other is not east of this. A gap smaller than 1e-6 counts as a tie and
            // falls through to the northing comparison.
            double tolerance = 1E-06;
            if (!(Math.Abs(other.Easting - this.Easting) < tolerance))
            {
                return -1;
            }
            // On an easting tie, the point with the larger northing sorts first.
            double value = other.Northing;
            return value.CompareTo(this.Northing);
        }
    }

    public sealed partial class ModelItemTransform
    {
        /// <summary>
        /// Holds the wrapped item. It stays null when the constructor receives null.
        /// </summary>
        private ModelItem item;
        private Matrix3D matrix;
        private string itemName;
        private double length;
        /// <summary>
        /// These initializers run before the constructor body. The axis properties return these
        /// values unless something assigns the fields afterwards.
        /// </summary>
        private Vector3D xAxis = new Vector3D(1.0, 1.0, 1.0);
        private Vector3D yAxis = new Vector3D(0.0, 0.0, 1.0);
        private Vector3D zAxis = new Vector3D(0.0, 0.0, 0.0);

        public Matrix3D Matrix
        {
            get
            {
                return matrix;
            }
        }

        /// <summary>
        /// Reads DisplayName from the item on every call, trims surrounding whitespace, and stores
        /// the result in itemName before returning it. The item must have been supplied as a
        /// non-null constructor argument.
        /// </summary>
        public string ItemName
        {
            get
            {
                itemName = item.DisplayName.Trim();
                return itemName;
            }
        }

        public Vector3D XAxis
        {
            get
            {
                return xAxis;
            }
        }

        public Vector3D YAxis
        {
            get
            {
                return yAxis;
            }
        }

        public Vector3D ZAxis
        {
            get
            {
                return zAxis;
            }
        }

        public double Length
        {
            get
            {
                return length;
            }
        }

        /// <summary>
        /// A null argument is ignored: item is not assigned and LoadTransform is not called, so the
        /// field initializer values remain. Otherwise item is stored first and then LoadTransform
        /// is called with the same item.
        /// </summary>
        public ModelItemTransform(ModelItem e)
        {
            if (e != null)
            {
                item = e;
                LoadTransform(e);
            }
        }
    }

    /// <summary>
    /// Unlike ControlPoint, Easting, Northing and Elevation are derived from Location and rounded
    /// to three decimals. The coordinate and unit properties therefore follow the current Location.
    /// Ordering uses a static SortingBy that is separate from ControlPoint's.
    /// </summary>
    public sealed class MepPoint : IPointItem, System.IComparable<MepPoint>
    {
        private const string PointTypeName = "LocationPoint";

        private static SortKey sortingBy = SortKey.ByNumber;

        private double pointNumber;

        private Point3D location;

        private string type;

        private string pointPrefix;

        private string pointDesc;

        private string layer;

        private double scale;

        private double textHeight;

        private string role = "";

        /// <summary>
        /// Every constructor sets Shape to ShapeKind.Square.
        /// </summary>
        public ShapeKind Shape;

        public Vector3D direction;

        public double Width;

        public double Height;

        public double Diameter;

        public int btype;

        public double cElev;

        public string RodDesc;

        public string HangerDesc;

        /// <summary>
        /// Joins the prefix, a resource separator and the number. The number is formatted with the
        /// current culture, unlike ControlPoint's invariant formatting, so the decimal mark can
        /// differ between machines. With a null or empty prefix, only the number is returned.
        /// </summary>
        public string PointString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.pointPrefix))
                {
                    return string.Concat(this.pointPrefix, ResourceLoader.GetString(47738), this.pointNumber.ToString());
                }
                return this.pointNumber.ToString();
            }
        }

        public string PointPrefix
        {
            get
            {
                return this.pointPrefix;
            }
            set
            {
                this.pointPrefix = value;
            }
        }

        public string PointDesc
        {
            get
            {
                return this.pointDesc;
            }
            set
            {
                this.pointDesc = value;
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

        public double Scale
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

        /// <summary>
        /// Shared by all MepPoint instances. Set it before sorting, because every CompareTo call
        /// reads it.
        /// </summary>
        public static SortKey SortingBy
        {
            get
            {
                return sortingBy;
            }
            set
            {
                sortingBy = value;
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

        public Point3D Location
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
        /// Rounds X to three decimals on every read, so 12.34567 becomes 12.346. The feet and metre
        /// properties work from this rounded value; for example, 12.346 / 12 is about 1.0288 feet.
        /// </summary>
        public double Easting
        {
            get
            {
                return Math.Round(this.location.X, 3);
            }
        }

        public double Northing
        {
            get
            {
                return Math.Round(this.location.Y, 3);
            }
        }

        public double Elevation
        {
            get
            {
                return Math.Round(this.location.Z, 3);
            }
        }

        /// <summary>
        /// Divides the rounded inch value by 12. The Northing and Elevation properties below work
        /// the same way.
        /// </summary>
        public double EastingToDecimalFeet
        {
            get
            {
                return this.Easting / 12d;
            }
        }

        public double NorthingToDecimalFeet
        {
            get
            {
                return this.Northing / 12d;
            }
        }

        public double ElevationToDecimalFeet
        {
            get
            {
                return this.Elevation / 12d;
            }
        }

        public double EastingToDecimalInch
        {
            get
            {
                return this.Easting;
            }
        }

        public double NorthingToDecimalInch
        {
            get
            {
                return this.Northing;
            }
        }

        public double ElevationToDecimalInch
        {
            get
            {
                return this.Elevation;
            }
        }

        /// <summary>
        /// Multiplies the rounded inch value by 0.0254, so 100 becomes 2.54 metres.
        /// </summary>
        public double EastingToDecimalMeters
        {
            get
            {
                return this.Easting * 0.0254;
            }
        }

        public double NorthingToDecimalMeters
        {
            get
            {
                return this.Northing * 0.0254;
            }
        }

        public double ElevationToMeters
        {
            get
            {
                return this.Elevation * 0.0254;
            }
        }

        /// <summary>
        /// Type is set to the member name of PointKind.PIPE through enum ToString. Scale and text
        /// height are not set and stay 0. Location is not assigned here.
        /// </summary>
        public MepPoint()
        {
            this.type = PointKind.PIPE.ToString();
            this.pointNumber = 1.0;
            this.layer = ResourceLoader.GetString(5465);
            this.pointPrefix = "";
            this.Shape = ShapeKind.Square;
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with Location taken from the argument.
        /// </summary>
        public MepPoint(Point3D loc)
        {
            this.location = loc;
            this.type = PointKind.PIPE.ToString();
            this.pointNumber = 1.0;
            this.layer = ResourceLoader.GetString(5465);
            this.pointPrefix = "";
            this.Shape = ShapeKind.Square;
        }

        /// <summary>
        /// desc becomes Type, not PointDesc. This is the only constructor that sets scale.
        /// </summary>
        public MepPoint(Point3D loc, string desc, double scl)
        {
            this.location = loc;
            this.type = desc;
            this.scale = scl;
            this.pointNumber = 1.0;
            this.layer = ResourceLoader.GetString(5465);
            this.pointPrefix = "";
            this.Shape = ShapeKind.Square;
        }

        /// <summary>
        /// Chooses one of three orderings from the static SortingBy, each inverted so that sorting
        /// is descending. ByNumber orders by PointNumber from high to low. ByLocation compares the
        /// type strings with string.Compare, which is culture-sensitive, in reverse order. Any
        /// other key orders by Easting from high to low and breaks ties by Northing from high to
        /// low.
        /// </summary>
        public int CompareTo(MepPoint other)
        {
            // A null other throws ArgumentNullException instead of being ordered.
            if (other == null)
            {
                throw new ArgumentNullException(ResourceLoader.GetString(67560));
            }

            SortKey sortKey = MepPoint.SortingBy;
            if (sortKey == SortKey.ByNumber)
            {
                return other.pointNumber.CompareTo(this.pointNumber);
            }
            if (sortKey == SortKey.ByLocation)
            {
                return string.Compare(other.type, this.type);
            }
            if (other.Easting > this.Easting)
            {
                return 1;
            }
            // The comparison is exact, but it uses the values rounded to three decimals. For
            // example, X values of 1.0001 and 1.0004 both round to 1.000 and tie, so northing
            // decides their order.
            if (other.Easting != this.Easting)
            {
                return -1;
            }
            double value = other.Northing;
            return value.CompareTo(this.Northing);
        }
    }

    /// <summary>
    /// Contract implemented by MepPoint. It has the same members as IPointBase. Neither interface
    /// includes the Inch properties, PointString or SortingBy, which the classes declare
    /// themselves.
    /// </summary>
    internal interface IPointItem
    {
        Point3D Location
        {
            get;
            set;
        }

        double PointNumber
        {
            get;
            set;
        }

        string Type
        {
            get;
            set;
        }

        double Easting
        {
            get;
        }

        double Northing
        {
            get;
        }

        double Elevation
        {
            get;
        }

        double EastingToDecimalFeet
        {
            get;
        }

        double NorthingToDecimalFeet
        {
            get;
        }

        double ElevationToDecimalFeet
        {
            get;
        }

        double EastingToDecimalMeters
        {
            get;
        }

        double NorthingToDecimalMeters
        {
            get;
        }

        double ElevationToMeters
        {
            get;
        }
    }

    /// <summary>
    /// Contract implemented by ControlPoint, with the same members as IPointItem.
    /// </summary>
    internal interface IPointBase
    {
        Point3D Location
        {
            get;
            set;
        }

        double PointNumber
        {
            get;
            set;
        }

        string Type
        {
            get;
            set;
        }

        double Easting
        {
            get;
        }

        double Northing
        {
            get;
        }

        double Elevation
        {
            get;
        }

        double EastingToDecimalFeet
        {
            get;
        }

        double NorthingToDecimalFeet
        {
            get;
        }

        double ElevationToDecimalFeet
        {
            get;
        }

        double EastingToDecimalMeters
        {
            get;
        }

        double NorthingToDecimalMeters
        {
            get;
        }

        double ElevationToMeters
        {
            get;
        }
    }

    /// <summary>
    /// Values are explicit, so the numbers stay fixed if members are reordered.
    /// </summary>
    public enum ExportMode
    {
        None = 0,
        Metric = 1,
        Imperial = 2
    }

    /// <summary>
    /// Twelve members with explicit values from 0 to 11. Kind0 is the default that ExportSettings
    /// assigns.
    /// </summary>
    public enum SystemKind
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11
    }

    /// <summary>
    /// Members have no explicit values, so they are numbered from 0 (DUCT) to 13 (NONE). MepPoint
    /// stores a member's name as text through ToString, so renaming a member changes the Type
    /// strings it produces.
    /// </summary>
    public enum PointKind
    {
        DUCT,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        TRAPEZE,
        WALL,
        STRAP,
        ROD,
        WIRE,
        NONE
    }

    /// <summary>
    /// Square, value 3, is the shape that every MepPoint constructor assigns.
    /// </summary>
    public enum ShapeKind
    {
        Round = 0,
        Rectangular = 1,
        Oval = 2,
        Square = 3
    }

    /// <summary>
    /// Neither CompareTo has a separate branch for None, so None orders points the same way as the
    /// easting-based fallback.
    /// </summary>
    public enum SortKey
    {
        None = 0,
        ByNumber = 1,
        ByLocation = 2
    }

    public partial class PointRecord2
    {
        /// <summary>
        /// This is the unit index passed to FormatCoordinate whenever PluginStatics.SelectedIndex
        /// is -1.
        /// </summary>
        public int InternalUOM = 4;

        public int DisplayUOM = 3;

        private string type;

        public SystemKind MepSys;

        private double pointNumber;

        private string pointPrefix = "";

        /// <summary>
        /// Scale is an int here, defaulting to 1, whereas ControlPoint and MepPoint use a double
        /// scale.
        /// </summary>
        private int scale = 1;

        private string description = "";

        private string system = "";

        private string pointType = "";

        /// <summary>
        /// A WPF Media3D Point3D. It is a value type, kept in a field so that the X, Y and Z
        /// setters can change a single component in place.
        /// </summary>
        private MediaPoint3D location;

        private string coordinates = "";

        private string drawing = "";

        private string phase = "";

        private string level = "";

        private string layer;

        private bool visible = true;

        private string role = "";

        private string note = "";

        public PointRecord2()
        {
        }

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

        /// <summary>
        /// Same pattern as ControlPoint, with no separator. The number is formatted with the
        /// current culture.
        /// </summary>
        public string PointString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.pointPrefix))
                {
                    return string.Concat(this.pointPrefix, this.pointNumber.ToString());
                }
                return this.pointNumber.ToString();
            }
        }

        public string PointPrefix
        {
            get
            {
                return this.pointPrefix;
            }
            set
            {
                this.pointPrefix = value;
            }
        }

        public int Scale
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
        /// This is an alias of Description: both properties read and write the same description
        /// field.
        /// </summary>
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

        public string System
        {
            get
            {
                return this.system;
            }
            set
            {
                this.system = value;
            }
        }

        public string PointType
        {
            get
            {
                return this.pointType;
            }
            set
            {
                this.pointType = value;
            }
        }

        public MediaPoint3D Location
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

        /// <summary>
        /// Assigning location.X changes the stored point because location is a field. Going through
        /// the Location property would only change a copy.
        /// </summary>
        public double X
        {
            get
            {
                return location.X;
            }
            set
            {
                location.X = value;
            }
        }

        public double Y
        {
            get
            {
                return location.Y;
            }
            set
            {
                location.Y = value;
            }
        }

        public double Z
        {
            get
            {
                return location.Z;
            }
            set
            {
                location.Z = value;
            }
        }

        /// <summary>
        /// Rebuilt from the current Location on every read. Each component is formatted with the
        /// same resource format string, and the five parts are joined in the order X, separator, Y,
        /// separator, Z. The result is also stored in the coordinates field, which only this getter
        /// writes, so there is no setter.
        /// </summary>
        public string Coordinates
        {
            get
            {
                string format = ResourceLoader.GetString(14735);
                string[] parts = new string[5];
                MediaPoint3D point = this.Location;
                double value = point.X;
                parts[0] = value.ToString(format);
                parts[1] = ResourceLoader.GetString(2567);
                point = this.Location;
                value = point.Y;
                parts[2] = value.ToString(ResourceLoader.GetString(14735));
                parts[3] = ResourceLoader.GetString(2567);
                point = this.Location;
                value = point.Z;
                parts[4] = value.ToString(ResourceLoader.GetString(14735));
                this.coordinates = string.Concat(parts);
                return this.coordinates;
            }
        }

        public string Drawing
        {
            get
            {
                return this.drawing;
            }
            set
            {
                this.drawing = value;
            }
        }

        public string Phase
        {
            get
            {
                return this.phase;
            }
            set
            {
                this.phase = value;
            }
        }

        public string Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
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

        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                this.visible = value;
            }
        }

        /// <summary>
        /// The unit index is PluginStatics.SelectedIndex unless that value is -1, in which case
        /// InternalUOM (4 by default) is used. The chosen index and the Y value are passed to
        /// FormatCoordinate, and its string is returned. Easting and Elevation repeat this pattern
        /// with X and Z.
        /// </summary>
        public string Northing
        {
            get
            {
                int x;
                if (PluginStatics.SelectedIndex != -1)
                {
                    x = PluginStatics.SelectedIndex;
                }
                else
                {
                    x = this.InternalUOM;
                }
                return this.FormatCoordinate(x, location.Y);
            }
        }

        /// <summary>
        /// Same unit selection as Northing, applied to the X component.
        /// </summary>
        public string Easting
        {
            get
            {
                int x;
                if (PluginStatics.SelectedIndex != -1)
                {
                    x = PluginStatics.SelectedIndex;
                }
                else
                {
                    x = this.InternalUOM;
                }
                return this.FormatCoordinate(x, location.X);
            }
        }

        /// <summary>
        /// Same unit selection as Northing, applied to the Z component.
        /// </summary>
        public string Elevation
        {
            get
            {
                int x;
                if (PluginStatics.SelectedIndex != -1)
                {
                    x = PluginStatics.SelectedIndex;
                }
                else
                {
                    x = this.InternalUOM;
                }
                return this.FormatCoordinate(x, location.Z);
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
    }
}
