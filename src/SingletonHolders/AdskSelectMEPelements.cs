/*
 * Defines the selection filter, point, comparer, settings and enum types used to pick and order
 * MEP sleeve and penetration elements in a Revit document. SleeveSelectionFilter is handed to
 * Revit's selection API and decides, one element at a time, whether a pick is allowed. It consults
 * the document, an optional list of sleeve type ids and an optional list of DevicePoint targets.
 * SurveyPoint treats its XYZ location as inches and exposes conversions to feet and metres.
 * PointComparer orders DevicePoint values by horizontal distance to a reference point chosen by a
 * SortAxis. PenetrationSettings is a mutable bag of labels, limits and flags that its constructor
 * seeds with defaults.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;

#endregion

namespace SingletonHolders
{
    #region Mep Selection Filters

    internal sealed partial class SleeveSelectionFilter : ISelectionFilter
    {
        // Constructor
        public SleeveSelectionFilter(Document document, bool checkSleeveState = false, List<DevicePoint> sleeves = null)
        {
            // Stores the document so AllowElement can later resolve type and subcomponent ids. The
            // flag is kept because the type-id list is built only when it is true, and
            // AllowElement must not touch that list otherwise.
            Document = document;
            RevitToAutoFetch = checkSleeveState;

            if (checkSleeveState)
            {
                // Built once here rather than on every AllowElement call, so the type-id lookup
                // runs a single time per filter. When checkSleeveState is false, m_sleevesList
                // stays null.
                m_sleevesList = SelectionHelpers.GetSleeveTypeIds(document, true);
            }

            // A null list means there is no DevicePoint restriction, so every matching sleeve is
            // accepted without a Matches test.
            Sleeves = sleeves;
        }

        // Accept Element
        public bool AllowElement(Element e)
        {
            // Wraps the element so the box's Matches predicate can be passed to List.Exists as a
            // method group. The type is resolved from the element's type id, and any element whose
            // type is not a FamilySymbol (a system-family element, or one with no type) is
            // rejected at once.
            var box = new ElementBox();
            box.Element = e;
            var elemType = Document.GetElement(box.Element.GetTypeId()) as FamilySymbol;
            if (elemType == null)
            {
                return false;
            }

            // First route: the element itself is a Generic Model instance of the named family. It
            // is accepted outright when Sleeves is null, or when at least one DevicePoint
            // satisfies box.Matches. Otherwise evaluation falls through to the type-list route
            // below.
            if (elemType.Family.Name.Equals("arjjj") && box.Element.Category.Id.IntegerValue == (int)BuiltInCategory.OST_GenericModel)
            {
                if (this.Sleeves == null || this.Sleeves.Exists(box.Matches))
                {
                    return true;
                }
            }

            // Second route, taken only when the filter was built with checkSleeveState true: the
            // element's type id must be in the list gathered by SelectionHelpers.
            if (RevitToAutoFetch)
            {
                if (this.m_sleevesList.Contains(elemType.Id))
                {
                    // Without a Sleeves list, membership in the type list is enough to accept the
                    // element.
                    if (this.Sleeves == null)
                    {
                        return true;
                    }

                    // With a Sleeves list, the host itself is not matched; its nested
                    // subcomponents are searched instead. An element that is not a FamilyInstance,
                    // or one with no subcomponents, ends in rejection.
                    var instance = box.Element as FamilyInstance;
                    if (instance != null)
                    {
                        var subComponentIds = instance.GetSubComponentIds();
                        if (subComponentIds.Count > 0)
                        {
                            foreach (var subCompId in subComponentIds)
                            {
                                var childBox = new ElementIdBox();
                                childBox.ChildId = subCompId;
                                // Each child id is resolved and its type looked up the same way as
                                // the host's. A child whose type is not a FamilySymbol is skipped;
                                // it does not reject the host.
                                var subElem = Document.GetElement(childBox.ChildId);

                                var subFamInstType = Document.GetElement(subElem.GetTypeId()) as FamilySymbol;
                                if (subFamInstType != null)
                                {
                                    // The first child that is a Generic Model of the named family
                                    // and matches a DevicePoint through childBox.Matches accepts
                                    // the whole host. For example, a host with three children
                                    // where only the second qualifies returns true on the second
                                    // iteration, and the third is never examined.
                                    if (subFamInstType.Family.Name.Equals("arjjj") && subElem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_GenericModel)
                                    {
                                        if (this.Sleeves == null || this.Sleeves.Exists(childBox.Matches))
                                        {
                                            return true;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Reached when neither route accepted the element.
            return false;
        }

        // Accept Reference
        public bool AllowReference(Reference reference, XYZ position)
        {
            // Every reference and position is accepted, so AllowElement is the only check this
            // filter applies.
            return true;
        }

        private sealed partial class ElementBox
        {
            /// <summary>
            /// Holder that the Matches predicate used in AllowElement works on.
            /// </summary>
            public Element Element;
        }

        private sealed partial class ElementIdBox
        {
            /// <summary>
            /// Holds a subcomponent id for the child-level Matches test.
            /// </summary>
            public ElementId ChildId;
        }

        // Member variables
        private bool RevitToAutoFetch;
        /// <summary>
        /// Null unless the constructor's checkSleeveState was true. AllowElement reads it only
        /// behind the RevitToAutoFetch guard.
        /// </summary>
        private List<ElementId> m_sleevesList;
        /// <summary>
        /// Optional DevicePoint targets; null turns off the Matches tests.
        /// </summary>
        private List<DevicePoint> Sleeves;
        private Document Document;
    }

    /// <summary>
    /// Survey-style point that keeps a Revit XYZ and reports its coordinates in inches, decimal
    /// feet and metres. It also carries grouping data and lists of vertices and linked
    /// DevicePoints.
    /// </summary>
    public sealed class SurveyPoint : ISurveyPoint
    {
        // Constructor
        public SurveyPoint(int pointNum, SortAxis precision)
        {
            // The two constructors differ only in group id and note. This one sets the note to an
            // empty string; the other leaves the note null and sets the group id to 0. Neither
            // sets Location, so it must be assigned before any coordinate getter is read, or those
            // getters dereference null.
            this.groupId = pointNum;
            this.kind = precision;
            this.note = "";
            this.Vertices = new List<XYZ>();
            this.LinkedPoints = new List<DevicePoint>();
        }

        // Constructor
        public SurveyPoint(SortAxis precision)
        {
            this.groupId = 0;
            this.kind = precision;
            this.Vertices = new List<XYZ>();
            this.LinkedPoints = new List<DevicePoint>();
        }

        // Getter
        public XYZ Location
        {
            // Plain backing-field property. Assigning null here makes Easting, Northing, Elevation
            // and every derived conversion fail on read.
            get { return this.location; }
            set { this.location = value; }
        }

        // Getter
        public double PointNumber
        {
            // The constructor's pointNum argument goes to groupId, not to this property, so
            // PointNumber starts at 0 until it is set.
            get { return this.PointNum; }
            set { this.PointNum = value; }
        }

        // Getter
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        // Getter
        public double Easting
        {
            // Easting, Northing and Elevation are the raw X, Y and Z of Location, with no unit
            // change.
            get { return this.location.X; }
        }

        // Getter
        public double Northing
        {
            get { return this.location.Y; }
        }

        // Getter
        public double Elevation
        {
            get { return this.location.Z; }
        }

        // Getter
        public double EastingToDecimalFeet
        {
            // Treats the raw value as inches and divides by 12 to get feet; for example, an X of
            // 120 gives 10.
            get { return this.Easting / 12; }
        }

        // Getter
        public double NorthingToDecimalFeet
        {
            get { return this.Northing / 12; }
        }

        // Getter
        public double ElevationToDecimalFeet
        {
            get { return this.Elevation / 12; }
        }

        // Getter
        public double EastingToDecimalMeters
        {
            // Goes through the feet value and multiplies by 0.3048, so an X of 120 gives 10 feet
            // and then 3.048 metres. The northing and elevation variants follow the same two
            // steps.
            get { return this.EastingToDecimalFeet * 0.3048; }
        }

        // Getter
        public double NorthingToDecimalMeters
        {
            get { return (this.NorthingToDecimalFeet) * 0.3048; }
        }

        // Getter
        public double ElevationToMeters
        {
            get { return ((this.ElevationToDecimalFeet) * 0.3048); }
        }

        public string Note
        {
            get { return this.note; }
            set { this.note = value; }
        }

        public int GroupId
        {
            get { return this.groupId; }
            set { this.groupId = value; }
        }

        public int Sequence
        {
            // The setter is private, so outside code can read the sequence but only this class can
            // change it.
            get { return this.sequence; }
            private set { this.sequence = value; }
        }

        public SortAxis Kind
        {
            get { return this.kind; }
            set { this.kind = value; }
        }

        public MepSystem MepSys
        {
            get { return this.mepSys; }
            set { this.mepSys = value; }
        }

        // Private / Internal members
        XYZ location;
        double PointNum;
        string type;
        string note;
        int groupId;
        int sequence;
        SortAxis kind;
        MepSystem mepSys;
        /// <summary>
        /// Public mutable lists. Both constructors create them empty, so callers can add to them
        /// without a null check.
        /// </summary>
        public List<XYZ> Vertices;
        public List<DevicePoint> LinkedPoints;
    }


    /// <summary>
    /// Orders DevicePoints by horizontal distance to one of four reference points, nearest first,
    /// for use with List.Sort or similar sorting calls.
    /// </summary>
    public sealed class PointComparer : IComparer<DevicePoint>
    {
        /// <summary>
        /// Field-initializer value; the only constructor overwrites it with its argument.
        /// </summary>
        public SortAxis SortAxis = SortAxis.Second;

        /// <summary>
        /// All four reference points are created with the parameterless XYZ constructor, which
        /// gives the origin. Nothing in this class reassigns them, so every axis measures
        /// horizontal distance from (0,0,0).
        /// </summary>
        XYZ firstPoint = new XYZ();

        XYZ secondPoint = new XYZ();
        XYZ thirdPoint = new XYZ();
        XYZ fourthPoint = new XYZ();

        public PointComparer(SortAxis sortType)
        {
            SortAxis = sortType;
        }

        public int Compare(DevicePoint x, DevicePoint y)
        {
            // Both points are flattened to Z = 0 before measuring, so elevation never affects the
            // order. For example, points at (3,4,10) and (6,8,0) give distances 5 and 10, and the
            // method returns -1.
            double dX = 0;
            double dY = 0;

            // No case handles SortAxis.Unset. With that axis both distances stay 0, and every pair
            // compares equal.
            switch (SortAxis)
            {
                case SortAxis.Second:
                    dX = secondPoint.DistanceTo(new XYZ(x.Location.X, x.Location.Y, 0));
                    dY = secondPoint.DistanceTo(new XYZ(y.Location.X, y.Location.Y, 0));
                    break;
                case SortAxis.First:
                    dX = firstPoint.DistanceTo(new XYZ(x.Location.X, x.Location.Y, 0));
                    dY = firstPoint.DistanceTo(new XYZ(y.Location.X, y.Location.Y, 0));
                    break;
                case SortAxis.Fourth:
                    dX = fourthPoint.DistanceTo(new XYZ(x.Location.X, x.Location.Y, 0));
                    dY = fourthPoint.DistanceTo(new XYZ(y.Location.X, y.Location.Y, 0));
                    break;
                case SortAxis.Third:
                    dX = thirdPoint.DistanceTo(new XYZ(x.Location.X, x.Location.Y, 0));
                    dY = thirdPoint.DistanceTo(new XYZ(y.Location.X, y.Location.Y, 0));
                    break;
            }

            // Returns only the sign of the difference. Distances that are exactly equal return 0
            // and keep no defined relative order under an unstable sort.
            if (dX < dY)
            {
                return -1;
            }
            else if (dX > dY)
            {
                return 1;
            }

            return 0;
        }
    }

    /// <summary>
    /// Mutable settings object for penetration and sleeve placement. The document, flags and system
    /// list are public fields; everything else is a private field behind a pass-through property.
    /// </summary>
    public sealed class PenetrationSettings
    {
        public bool HasWalls;
        public bool HasFloors;
        public bool IsActive;
        public bool IsLocked;
        public Document ActiveDocument;
        public List<MepSystem> Types;

        private double minGap;
        private double maxGap;
        private string conduitLabel;
        private string sleeveLabel;
        private string ductLabel;
        private string pipeLabel;
        private string elecLabel;
        private string chaseLabel;
        private string sprinkLabel;
        private string hangerLabel;
        private string titleText;
        private string noteText;
        private int parameterIndex;
        private MepSystem defaultType;
        private string scheduleName;
        private string scheduleGroup;
        private int placementLevel;
        private bool isAutoNumbered;
        private bool showLabels;
        private bool showHidden;
        private bool showSpecs;
        private bool exportEnabled;
        private bool replaceExisting;
        private double tolerance;
        private double offset;
        private double clearance;
        private double spacing;
        private int precision;
        private string unitPrefix;
        private string unitSuffix;
        private string templatePath;
        private bool useMetric;
        private double margin;
        private double pixelsPerInch;
        private string fontName;
        private string fontStyle;
        private string layerName;
        private string sheetName;
        private string viewName;
        private string familyName;
        private string typeName;
        private string symbolName;
        private string exportFormat;
        private SortAxis category;
        private double areaFactor;
        private int widthLimit;
        private int heightLimit;
        private int depthLimit;
        private int maxLength;
        private int minLength;
        private int midLength;
        private int multiplier;
        private string fileName;
        private int revision;
        private double inchesPerFoot;

        public PenetrationSettings()
        {
            // Types starts empty rather than null, so callers can add to it directly. Category
            // starts Unset, which is also SortAxis's zero value.
            Types = new List<MepSystem>();
            category = SortAxis.Unset;
            fileName = "N/A";
            revision = 0;
            maxLength = 8000;
            minLength = 1000;
            midLength = 2000;
            widthLimit = 4000;
            heightLimit = 6000;
            depthLimit = 3000;
            multiplier = 1;
            // areaFactor equals 12 squared, matching the inchesPerFoot default of 12.
            areaFactor = 144;
            inchesPerFoot = 12;
            fontName = "";
            fontStyle = "";
            layerName = "";
            viewName = "";
            familyName = "";
            symbolName = "";
            typeName = "";
            sheetName = "";
            unitPrefix = "";
            unitSuffix = "";
            margin = 0;
            pixelsPerInch = 96;
            tolerance = 0;
            offset = 0;
            // clearance starts at -1 rather than 0, as does parameterIndex below. minGap, maxGap,
            // templatePath and exportFormat get no value here and keep their field defaults of 0
            // or null.
            clearance = -1;
            spacing = 0;
            precision = 0;
            useMetric = false;
            showLabels = true;
            isAutoNumbered = false;
            showSpecs = true;
            showHidden = false;
            replaceExisting = false;
            exportEnabled = false;
            placementLevel = 1;
            titleText = "HTW";
            ductLabel = "HVAC_Rectangular_Duct";
            sleeveLabel = "Casing Layout";
            hangerLabel = "Hanger_Leftrite";
            conduitLabel = "X_Non-Duct";
            // These two defaults come from StringLookup by numeric key instead of literals, so
            // their text depends on that lookup's table.
            sprinkLabel = StringLookup.Get(97541);
            noteText = StringLookup.Get(11889);
            pipeLabel = "Pipe_Hanger";
            parameterIndex = -1;
            // DUCT is also MepSystem's zero value.
            defaultType = MepSystem.DUCT;
            scheduleName = "Line Markers in Model";
            elecLabel = "Recetpacle Poke Thru";
            scheduleGroup = "Line Markers in Model";
            chaseLabel = "Recetpacle Poke Thru";

            // The public flags are set last. HasWalls and HasFloors stay false and ActiveDocument
            // stays null until a caller assigns them.
            IsActive = true;
            IsLocked = false;
        }

        // Getter / Setter
        public double MinGap
        {
            get { return this.minGap; }
            set { this.minGap = value; }
        }
        public double MaxGap
        {
            get { return this.maxGap; }
            set { this.maxGap = value; }
        }
        public string ConduitLabel
        {
            get { return this.conduitLabel; }
            set { this.conduitLabel = value; }
        }
        public string SleeveLabel
        {
            get { return this.sleeveLabel; }
            set { this.sleeveLabel = value; }
        }
        public string DuctLabel
        {
            get { return this.ductLabel; }
            set { this.ductLabel = value; }
        }
        public string PipeLabel
        {
            get { return this.pipeLabel; }
            set { this.pipeLabel = value; }
        }
        public string ElecLabel
        {
            get { return this.elecLabel; }
            set { this.elecLabel = value; }
        }
        public string ChaseLabel
        {
            get { return this.chaseLabel; }
            set { this.chaseLabel = value; }
        }
        public string SprinkLabel
        {
            get { return this.sprinkLabel; }
            set { this.sprinkLabel = value; }
        }
        public string HangerLabel
        {
            get { return this.hangerLabel; }
            set { this.hangerLabel = value; }
        }
        public string TitleText
        {
            get { return this.titleText; }
            set { this.titleText = value; }
        }
        public string NoteText
        {
            get { return this.noteText; }
            set { this.noteText = value; }
        }
        public int ParameterIndex
        {
            get { return this.parameterIndex; }
            set { this.parameterIndex = value; }
        }
        public MepSystem DefaultType
        {
            get { return this.defaultType; }
            set { this.defaultType = value; }
        }
        public string ScheduleName
        {
            get { return this.scheduleName; }
            set { this.scheduleName = value; }
        }
        public string ScheduleGroup
        {
            get { return this.scheduleGroup; }
            set { this.scheduleGroup = value; }
        }
        public int PlacementLevel
        {
            get { return this.placementLevel; }
            set { this.placementLevel = value; }
        }
        public bool IsAutoNumbered
        {
            get { return this.isAutoNumbered; }
            set { this.isAutoNumbered = value; }
        }
        public bool ShowLabels
        {
            get { return this.showLabels; }
            set { this.showLabels = value; }
        }
        public bool ShowHidden
        {
            get { return this.showHidden; }
            set { this.showHidden = value; }
        }
        public bool ShowSpecs
        {
            get { return this.showSpecs; }
            set { this.showSpecs = value; }
        }
        public bool ExportEnabled
        {
            get { return this.exportEnabled; }
            set { this.exportEnabled = value; }
        }
        public bool ReplaceExisting
        {
            get { return this.replaceExisting; }
            set { this.replaceExisting = value; }
        }
        public double Tolerance
        {
            get { return this.tolerance; }
            set { this.tolerance = value; }
        }
        public double Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }
        public double Clearance
        {
            get { return this.clearance; }
            set { this.clearance = value; }
        }
        public double Spacing
        {
            get { return this.spacing; }
            set { this.spacing = value; }
        }
        public int Precision
        {
            get { return this.precision; }
            set { this.precision = value; }
        }
        public string UnitPrefix
        {
            get { return this.unitPrefix; }
            set { this.unitPrefix = value; }
        }
        public string UnitSuffix
        {
            get { return this.unitSuffix; }
            set { this.unitSuffix = value; }
        }
        public string TemplatePath
        {
            get { return this.templatePath; }
            set { this.templatePath = value; }
        }
        public bool UseMetric
        {
            get { return this.useMetric; }
            set { this.useMetric = value; }
        }
        public double Margin
        {
            get { return this.margin; }
            set { this.margin = value; }
        }
        public double PixelsPerInch
        {
            get { return this.pixelsPerInch; }
            set { this.pixelsPerInch = value; }
        }
        public string FontName
        {
            get { return this.fontName; }
            set { this.fontName = value; }
        }
        public string FontStyle
        {
            get { return this.fontStyle; }
            set { this.fontStyle = value; }
        }
        public string LayerName
        {
            get { return this.layerName; }
            set { this.layerName = value; }
        }
        public string SheetName
        {
            get { return this.sheetName; }
            set { this.sheetName = value; }
        }
        public string ViewName
        {
            get { return this.viewName; }
            set { this.viewName = value; }
        }
        public string FamilyName
        {
            get { return this.familyName; }
            set { this.familyName = value; }
        }
        public string TypeName
        {
            get { return this.typeName; }
            set { this.typeName = value; }
        }
        public string SymbolName
        {
            get { return this.symbolName; }
            set { this.symbolName = value; }
        }
        public string ExportFormat
        {
            get { return this.exportFormat; }
            set { this.exportFormat = value; }
        }
        public SortAxis Category
        {
            get { return this.category; }
            set { this.category = value; }
        }
        public double AreaFactor
        {
            get { return this.areaFactor; }
            set { this.areaFactor = value; }
        }
        public int WidthLimit
        {
            get { return this.widthLimit; }
            set { this.widthLimit = value; }
        }
        public int HeightLimit
        {
            get { return this.heightLimit; }
            set { this.heightLimit = value; }
        }
        public int DepthLimit
        {
            get { return this.depthLimit; }
            set { this.depthLimit = value; }
        }
        public int MaxLength
        {
            get { return this.maxLength; }
            set { this.maxLength = value; }
        }
        public int MinLength
        {
            get { return this.minLength; }
            set { this.minLength = value; }
        }
        public int MidLength
        {
            get { return this.midLength; }
            set { this.midLength = value; }
        }
        public int Multiplier
        {
            get { return this.multiplier; }
            set { this.multiplier = value; }
        }
        public string FileName
        {
            get
            {
                // The getter writes as well as reads: a non-empty name is trimmed and stored back,
                // and an empty one is replaced by a looked-up default. A name of three spaces is
                // trimmed to an empty string on the first read, which returns that empty string;
                // only the next read swaps in the lookup value. The stored value must be non-null,
                // since Length is read unconditionally.
                if (this.fileName.Length > 0)
                {
                    this.fileName = this.fileName.Trim();
                }
                else
                {
                    this.fileName = StringLookup.Get(97433);
                }
                return this.fileName;
            }
            // The setter stores the value as given; trimming and the fallback happen on the next
            // read.
            set { this.fileName = value; }
        }
        public int Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }
        public double InchesPerFoot
        {
            get { return this.inchesPerFoot; }
            set { this.inchesPerFoot = value; }
        }
    }

    /// <summary>
    /// Three-level ranking with values 0 to 2.
    /// </summary>
    public enum LevelKind
    {
        Primary,
        Secondary,
        Tertiary
    }

    /// <summary>
    /// Values run 0 to 11 in declaration order, so default(MepSystem) is DUCT.
    /// </summary>
    public enum MepSystem
    {
        DUCT,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        WALL,
        GENERIC,
        HANGER,
        NONE
    };

    public static partial class PositionConstants
    {
        /// <summary>
        /// Five ordinals starting at First = 0, unlike SortAxis, whose First is 1.
        /// </summary>
        public enum OrdinalPosition
        {
            First,
            Second,
            Third,
            Fourth,
            Fifth
        }
    }

    public static class UnitConversions
    {
        /// <summary>
        /// The same factor SurveyPoint uses for its metre properties. Both members are private, so
        /// nothing outside this class can reach them.
        /// </summary>
        private const double FeetToMeters = 0.3048;
        static Parameter parameter;
    }

    /// <summary>
    /// Selection modes. None is 0 and therefore the default; Idle is the last value.
    /// </summary>
    public enum ColumnKind
    {
        None,
        SelectMapped,
        SelectHalfway,
        SelectNearby,
        SelectWider,
        SelectWiderAndNearby,
        SelectCollinear,
        Idle
    }

    /// <summary>
    /// Plain label record. Its position uses the WPF Point3D type rather than Revit's XYZ, and
    /// because it is a struct its strings default to null.
    /// </summary>
    public struct LabelEntry
    {
        public string Label;

        public System.Windows.Media.Media3D.Point3D Position;

        public string Note;
    }

    /// <summary>
    /// Three-string record whose fields are all null in a default instance.
    /// </summary>
    public struct TextRecord
    {
        public string Code;

        public string Name;

        public string Description;
    }

    public enum ToggleState
    {
        /// <summary>
        /// Disabled is 0, so a default ToggleState is Disabled.
        /// </summary>
        Disabled,
        Enabled
    }

    #endregion

    // Interfaces
    interface ISurveyPoint
    {
        /// <summary>
        /// Implemented by SurveyPoint. It carries every member of IPointCoordinates plus MepSys.
        /// </summary>
        XYZ Location { get; set; }
        double PointNumber { get; set; }
        string Type { get; set; }
        MepSystem MepSys { get; set; }

        double Easting { get; }
        double Northing { get; }
        double Elevation { get; }

        double EastingToDecimalFeet { get; }
        double NorthingToDecimalFeet { get; }
        double ElevationToDecimalFeet { get; }

        double EastingToDecimalMeters { get; }
        double NorthingToDecimalMeters { get; }
        double ElevationToMeters { get; }
    }

    interface IPointCoordinates
    {
        /// <summary>
        /// Has the same members as ISurveyPoint except MepSys. SurveyPoint implements ISurveyPoint,
        /// not this interface, so a SurveyPoint does not convert to it.
        /// </summary>
        XYZ Location { get; set; }
        double PointNumber { get; set; }
        string Type { get; set; }

        double Easting { get; }
        double Northing { get; }
        double Elevation { get; }

        double EastingToDecimalFeet { get; }
        double NorthingToDecimalFeet { get; }
        double ElevationToDecimalFeet { get; }

        double EastingToDecimalMeters { get; }
        double NorthingToDecimalMeters { get; }
        double ElevationToMeters { get; }
    }

    /// <summary>
    /// Shares its first eight names and values with MepSystem but diverges after FSLEEVE. Here
    /// TRAPEZE is 8, while in MepSystem WALL is 8, so converting between the two by integer does
    /// not keep names. NONE is 13 here and 11 there.
    /// </summary>
    public enum HangerKind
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
    };

    /// <summary>
    /// Four options valued 0 to 3.
    /// </summary>
    public enum OptionGroupA
    {
        Option1,
        Option2,
        Option3,
        Option4
    }

    /// <summary>
    /// Three choices valued 0 to 2.
    /// </summary>
    public enum OptionGroupB
    {
        Choice1,
        Choice2,
        Choice3
    }

    /// <summary>
    /// First through Fourth are 1 to 4 and Unset is explicitly 0. So default(SortAxis), and any
    /// zeroed field of this type, reads as Unset rather than First.
    /// </summary>
    public enum SortAxis
    {
        First = 1,
        Second,
        Third,
        Fourth,
        Unset = 0
    }
}
