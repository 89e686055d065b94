/*
 * Holds the options for one MEP export run as public fields and pass-through properties, with
 * every default set once by the constructor. Apart from LayoutName, each property only reads or
 * writes its backing field and does no range or consistency check, so callers that share an
 * instance see each other's changes at once. Many text defaults come from ResourceLoader.czs by
 * numeric key, and several counters are seeded from the system clock. The document, the error log
 * and the PointTable filters stay null until a caller assigns them. LayoutName is the one accessor
 * that rewrites its own field when it is read.
 */
using System.Collections.Generic;
using System.Data;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;

namespace App.Singletons
{
    /// <summary>
    /// Made only of state: no member here reads one setting to derive another, so any rule that
    /// links two settings has to be kept by the code that writes them.
    /// </summary>
    public sealed class MepExportSettings
    {
        /// <summary>
        /// The constructor assigns neither include flag, so both start at the bool default of
        /// false.
        /// </summary>
        public bool IncludeHeaders;

        public bool IncludeFittings;

        /// <summary>
        /// The constructor sets this to true and nothing here clears it, so later runs see true
        /// unless a caller resets it.
        /// </summary>
        public bool IsFirstRun;

        public bool SkipExisting;

        public string OutputPath;

        /// <summary>
        /// The constructor does not assign this, so it stays null until a caller stores a document,
        /// and reading members through it before then throws NullReferenceException.
        /// </summary>
        public Document ActiveDocument;

        /// <summary>
        /// The constructor creates an empty list, so callers can add systems without a null check;
        /// assigning a new list replaces it and drops anything added earlier.
        /// </summary>
        public List<DRADATOR.MEPsystem> SystemList;

        /// <summary>
        /// This filter and the four PointTable fields after it are never created here, so each is
        /// null on a new instance until a caller assigns it.
        /// </summary>
        public PointTable DuctFilter;

        public PointTable PipeFilter;

        public PointTable ConduitFilter;

        public PointTable TrayFilter;

        public PointTable FittingFilter;

        private Autodesk.AutoCAD.Runtime.ProgressMeter progress;

        /// <summary>
        /// Left null by the constructor; code that logs through this field has to assign it first.
        /// </summary>
        public JalreTec.ErrorLog Errors;

        /// <summary>
        /// Neither elevation field is set by the constructor, so both start at 0.0.
        /// </summary>
        private double baseElevation;

        private double topElevation;

        /// <summary>
        /// These prefix and suffix fields, and the style and name strings that follow down to
        /// noteText, get their first values from ResourceLoader.czs in the constructor rather than
        /// from literals.
        /// </summary>
        private string layerPrefix;

        private string layerSuffix;

        private string blockPrefix;

        private string blockSuffix;

        private string styleName;

        private string textStyle;

        private string dimStyle;

        private string lineTypeName;

        private string colorName;

        private string symbolName;

        private string noteText;

        /// <summary>
        /// Starts at -1, which lies outside any zero-based list index, while SystemKind starts at
        /// DUCT, so the two can disagree until a caller sets both.
        /// </summary>
        private int systemIndex;

        private DRADATOR.MEPsystem systemKind;

        private string primaryLayer;

        private string secondaryLayer;

        private string unitsText;

        private int decimalPlaces;

        private bool useMetric;

        private bool showLabels;

        private bool showGrid;

        private bool autoScale;

        private bool includeHidden;

        private bool mergeLayers;

        private bool explodeBlocks;

        private bool reverseOrder;

        private double offsetStart;

        /// <summary>
        /// Unlike offsetStart, the constructor leaves this unset, though both still begin at 0.0.
        /// </summary>
        private double offsetEnd;

        private double minSpacing;

        /// <summary>
        /// The constructor sets this to -1.0 and minSpacing to 0.0, so on a fresh instance the
        /// maximum is below the minimum until both are assigned.
        /// </summary>
        private double maxSpacing;

        private double scaleFactor;

        private int pointCount;

        private string firstLabel;

        private string secondLabel;

        /// <summary>
        /// The constructor sets firstLabel and secondLabel to empty strings but leaves this one
        /// null, so string calls on ThirdLabel throw until it is assigned.
        /// </summary>
        private string thirdLabel;

        private string errorMessage;

        private bool isValid;

        private double pageWidth;

        private double pageHeight;

        private string headerText;

        private string footerText;

        private string titleBlockName;

        private string revisionText;

        private string drawnBy;

        private string checkedBy;

        private string projectNumber;

        private string clientName;

        private string notesText;

        /// <summary>
        /// Also left null by the constructor, unlike notesText and the other title texts, which
        /// start empty.
        /// </summary>
        private string extraText;

        private PatternKind sortMode;

        private double drawingScale;

        /// <summary>
        /// levelCount, columnCount, rowCount, startIndex, endIndex and stepCount all start from
        /// parts of the current date and time rather than from fixed numbers.
        /// </summary>
        private int levelCount;

        private int columnCount;

        private int rowCount;

        private int maxPoints;

        private int startIndex;

        private int endIndex;

        private int stepCount;

        private int increment;

        private string layoutName;

        private int retryCount;

        private double unitsPerFoot;

        /// <summary>
        /// The constructor resets IsBusy, ReportPath, IsExported and OutputPath to false or empty,
        /// so a new instance starts with no result from an earlier run.
        /// </summary>
        public bool IsBusy;

        public string ReportPath;

        public bool IsExported;

        /// <summary>
        /// Field initialisers run before the constructor body, so SelectedIndices and ResultTable
        /// are never null on a new instance; the table has no columns until a caller adds them.
        /// </summary>
        public List<int> SelectedIndices = new List<int>();

        public DataTable ResultTable = new DataTable();

        /// <summary>
        /// Takes no parameters and assigns the defaults in one pass; a caller that needs other
        /// values sets them afterwards through the fields or properties.
        /// </summary>
        public MepExportSettings()
        {
            this.SystemList = new List<DRADATOR.MEPsystem>();
            this.sortMode = PatternKind.None;
            // This value is read back through LayoutName, whose getter trims it, or replaces it
            // with a different resource string when it is empty.
            this.layoutName = ResourceLoader.czs(3024);
            this.retryCount = 0;
            // The six counters take the year, month, day, hour, minute and second from six
            // separate reads of DateTime.Now; an instance built at 14:05:30 gets levelCount 14,
            // columnCount 5 and rowCount 30. If the clock moves on to a new second, minute or day
            // between reads, the parts can come from different instants.
            this.stepCount = System.DateTime.Now.Year;
            this.maxPoints = 8000;
            this.startIndex = System.DateTime.Now.Month;
            this.endIndex = System.DateTime.Now.Day;
            this.levelCount = System.DateTime.Now.Hour;
            this.columnCount = System.DateTime.Now.Minute;
            this.rowCount = System.DateTime.Now.Second;
            this.increment = 1;
            // DrawingScale and UnitsPerFoot are stored separately, so setting one never
            // recalculates the other.
            this.drawingScale = 144.0;
            this.unitsPerFoot = 12.0;
            // The title and label texts start as empty strings, not null; thirdLabel and extraText
            // are the exceptions because they are not assigned here.
            this.headerText = "";
            this.footerText = "";
            this.titleBlockName = "";
            this.checkedBy = "";
            this.revisionText = "";
            this.projectNumber = "";
            this.notesText = "";
            this.clientName = "";
            this.drawnBy = "";
            this.firstLabel = "";
            this.secondLabel = "";
            this.pageWidth = 0.0;
            // PageWidth starts at 0.0 and PageHeight at 96.0, so the default page has zero width
            // until a caller sets it.
            this.pageHeight = 96.0;
            this.offsetStart = 0.0;
            this.minSpacing = 0.0;
            this.maxSpacing = -1.0;
            this.scaleFactor = 0.0;
            this.pointCount = 0;
            this.isValid = false;
            // Of these view and layer flags, only showLabels and autoScale start true; the rest
            // start false.
            this.showLabels = true;
            this.useMetric = false;
            this.autoScale = true;
            this.showGrid = false;
            this.includeHidden = false;
            this.reverseOrder = false;
            this.mergeLayers = false;
            this.explodeBlocks = false;
            this.decimalPlaces = 1;
            // The resource keys are passed exactly as written, so changing one of these defaults
            // means changing the resource text or the key, not the surrounding code.
            this.symbolName = ResourceLoader.czs(89248);
            this.blockPrefix = ResourceLoader.czs(89267);
            this.layerSuffix = ResourceLoader.czs(89302);
            this.colorName = ResourceLoader.czs(50609);
            this.layerPrefix = ResourceLoader.czs(89347);
            this.lineTypeName = ResourceLoader.czs(50742);
            this.noteText = ResourceLoader.czs(89392);
            this.blockSuffix = ResourceLoader.czs(89407);
            // SystemIndex starts at -1 and SystemKind at DUCT, and neither is checked against
            // SystemList.
            this.systemIndex = -1;
            this.systemKind = DRADATOR.MEPsystem.DUCT;
            // PrimaryLayer and SecondaryLayer read the same resource key, so both start with the
            // same text; strings are immutable, so setting one later leaves the other unchanged.
            this.primaryLayer = ResourceLoader.czs(89438);
            this.styleName = ResourceLoader.czs(89463);
            this.secondaryLayer = ResourceLoader.czs(89438);
            this.textStyle = ResourceLoader.czs(89498);
            this.unitsText = ResourceLoader.czs(26823);
            this.dimStyle = ResourceLoader.czs(89555);
            // Every new instance starts with IsFirstRun true and SkipExisting false.
            this.IsFirstRun = true;
            this.SkipExisting = false;
            this.progress = new Autodesk.AutoCAD.Runtime.ProgressMeter();
            this.IsBusy = false;
            this.ReportPath = "";
            this.errorMessage = "";
            this.IsExported = false;
            this.OutputPath = "";
        }

        public double BaseElevation
        {
            get
            {
                return this.baseElevation;
            }
            set
            {
                this.baseElevation = value;
            }
        }

        public double TopElevation
        {
            get
            {
                return this.topElevation;
            }
            set
            {
                this.topElevation = value;
            }
        }

        public string LayerPrefix
        {
            get
            {
                return this.layerPrefix;
            }
            set
            {
                this.layerPrefix = value;
            }
        }

        public string LayerSuffix
        {
            get
            {
                return this.layerSuffix;
            }
            set
            {
                this.layerSuffix = value;
            }
        }

        public string BlockPrefix
        {
            get
            {
                return this.blockPrefix;
            }
            set
            {
                this.blockPrefix = value;
            }
        }

        public string BlockSuffix
        {
            get
            {
                return this.blockSuffix;
            }
            set
            {
                this.blockSuffix = value;
            }
        }

        public string StyleName
        {
            get
            {
                return this.styleName;
            }
            set
            {
                this.styleName = value;
            }
        }

        public string TextStyle
        {
            get
            {
                return this.textStyle;
            }
            set
            {
                this.textStyle = value;
            }
        }

        public string DimStyle
        {
            get
            {
                return this.dimStyle;
            }
            set
            {
                this.dimStyle = value;
            }
        }

        public string LineTypeName
        {
            get
            {
                return this.lineTypeName;
            }
            set
            {
                this.lineTypeName = value;
            }
        }

        public string ColorName
        {
            get
            {
                return this.colorName;
            }
            set
            {
                this.colorName = value;
            }
        }

        public string SymbolName
        {
            get
            {
                return this.symbolName;
            }
            set
            {
                this.symbolName = value;
            }
        }

        public string NoteText
        {
            get
            {
                return this.noteText;
            }
            set
            {
                this.noteText = value;
            }
        }

        /// <summary>
        /// No check against SystemList.Count is made here; any int, including the -1 default, is
        /// stored as given.
        /// </summary>
        public int SystemIndex
        {
            get
            {
                return this.systemIndex;
            }
            set
            {
                this.systemIndex = value;
            }
        }

        public DRADATOR.MEPsystem SystemKind
        {
            get
            {
                return this.systemKind;
            }
            set
            {
                this.systemKind = value;
            }
        }

        public string PrimaryLayer
        {
            get
            {
                return this.primaryLayer;
            }
            set
            {
                this.primaryLayer = value;
            }
        }

        public string SecondaryLayer
        {
            get
            {
                return this.secondaryLayer;
            }
            set
            {
                this.secondaryLayer = value;
            }
        }

        public string UnitsText
        {
            get
            {
                return this.unitsText;
            }
            set
            {
                this.unitsText = value;
            }
        }

        /// <summary>
        /// Stored without a range check, so a negative value is kept as it is.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this.decimalPlaces;
            }
            set
            {
                this.decimalPlaces = value;
            }
        }

        public bool UseMetric
        {
            get
            {
                return this.useMetric;
            }
            set
            {
                this.useMetric = value;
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

        public bool AutoScale
        {
            get
            {
                return this.autoScale;
            }
            set
            {
                this.autoScale = value;
            }
        }

        public bool IncludeHidden
        {
            get
            {
                return this.includeHidden;
            }
            set
            {
                this.includeHidden = value;
            }
        }

        public bool MergeLayers
        {
            get
            {
                return this.mergeLayers;
            }
            set
            {
                this.mergeLayers = value;
            }
        }

        public bool ExplodeBlocks
        {
            get
            {
                return this.explodeBlocks;
            }
            set
            {
                this.explodeBlocks = value;
            }
        }

        public bool ReverseOrder
        {
            get
            {
                return this.reverseOrder;
            }
            set
            {
                this.reverseOrder = value;
            }
        }

        public double OffsetStart
        {
            get
            {
                return this.offsetStart;
            }
            set
            {
                this.offsetStart = value;
            }
        }

        public double OffsetEnd
        {
            get
            {
                return this.offsetEnd;
            }
            set
            {
                this.offsetEnd = value;
            }
        }

        public double MinSpacing
        {
            get
            {
                return this.minSpacing;
            }
            set
            {
                this.minSpacing = value;
            }
        }

        public double MaxSpacing
        {
            get
            {
                return this.maxSpacing;
            }
            set
            {
                this.maxSpacing = value;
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

        public int PointCount
        {
            get
            {
                return this.pointCount;
            }
            set
            {
                this.pointCount = value;
            }
        }

        public string FirstLabel
        {
            get
            {
                return this.firstLabel;
            }
            set
            {
                this.firstLabel = value;
            }
        }

        public string SecondLabel
        {
            get
            {
                return this.secondLabel;
            }
            set
            {
                this.secondLabel = value;
            }
        }

        public string ThirdLabel
        {
            get
            {
                return this.thirdLabel;
            }
            set
            {
                this.thirdLabel = value;
            }
        }

        /// <summary>
        /// ErrorMessage and IsValid are separate fields: setting a message does not change IsValid,
        /// and setting IsValid does not change the message.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
            set
            {
                this.errorMessage = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
            set
            {
                this.isValid = value;
            }
        }

        public double PageWidth
        {
            get
            {
                return this.pageWidth;
            }
            set
            {
                this.pageWidth = value;
            }
        }

        public double PageHeight
        {
            get
            {
                return this.pageHeight;
            }
            set
            {
                this.pageHeight = value;
            }
        }

        public string HeaderText
        {
            get
            {
                return this.headerText;
            }
            set
            {
                this.headerText = value;
            }
        }

        public string FooterText
        {
            get
            {
                return this.footerText;
            }
            set
            {
                this.footerText = value;
            }
        }

        public string TitleBlockName
        {
            get
            {
                return this.titleBlockName;
            }
            set
            {
                this.titleBlockName = value;
            }
        }

        public string RevisionText
        {
            get
            {
                return this.revisionText;
            }
            set
            {
                this.revisionText = value;
            }
        }

        public string DrawnBy
        {
            get
            {
                return this.drawnBy;
            }
            set
            {
                this.drawnBy = value;
            }
        }

        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }

        public string ProjectNumber
        {
            get
            {
                return this.projectNumber;
            }
            set
            {
                this.projectNumber = value;
            }
        }

        public string ClientName
        {
            get
            {
                return this.clientName;
            }
            set
            {
                this.clientName = value;
            }
        }

        public string NotesText
        {
            get
            {
                return this.notesText;
            }
            set
            {
                this.notesText = value;
            }
        }

        public string ExtraText
        {
            get
            {
                return this.extraText;
            }
            set
            {
                this.extraText = value;
            }
        }

        public PatternKind SortMode
        {
            get
            {
                return this.sortMode;
            }
            set
            {
                this.sortMode = value;
            }
        }

        public double DrawingScale
        {
            get
            {
                return this.drawingScale;
            }
            set
            {
                this.drawingScale = value;
            }
        }

        public int LevelCount
        {
            get
            {
                return this.levelCount;
            }
            set
            {
                this.levelCount = value;
            }
        }

        public int ColumnCount
        {
            get
            {
                return this.columnCount;
            }
            set
            {
                this.columnCount = value;
            }
        }

        public int RowCount
        {
            get
            {
                return this.rowCount;
            }
            set
            {
                this.rowCount = value;
            }
        }

        /// <summary>
        /// The setter does not compare the value with PointCount, so PointCount can be set above
        /// MaxPoints; the default limit is 8000.
        /// </summary>
        public int MaxPoints
        {
            get
            {
                return this.maxPoints;
            }
            set
            {
                this.maxPoints = value;
            }
        }

        public int StartIndex
        {
            get
            {
                return this.startIndex;
            }
            set
            {
                this.startIndex = value;
            }
        }

        public int EndIndex
        {
            get
            {
                return this.endIndex;
            }
            set
            {
                this.endIndex = value;
            }
        }

        public int StepCount
        {
            get
            {
                return this.stepCount;
            }
            set
            {
                this.stepCount = value;
            }
        }

        public int Increment
        {
            get
            {
                return this.increment;
            }
            set
            {
                this.increment = value;
            }
        }

        public string LayoutName
        {
            get
            {
                // The getter writes back to the field: a non-empty value is trimmed and stored, so
                // "  A1 " is saved and returned as "A1". A null stored through the setter makes
                // this Length read throw NullReferenceException, so the setter needs a string,
                // even if it is empty.
                if (this.layoutName.Length > 0)
                {
                    // Trimming happens after the length test, so a value made only of spaces
                    // becomes an empty string and is returned empty; the resource fallback
                    // replaces it only on the next read.
                    this.layoutName = this.layoutName.Trim();
                }
                else
                {
                    // An empty field is replaced by the resource string for key 89239, a different
                    // key from the one the constructor uses, and the replacement is stored for
                    // later reads.
                    this.layoutName = ResourceLoader.czs(89239);
                }
                return this.layoutName;
            }
            set
            {
                this.layoutName = value;
            }
        }

        public int RetryCount
        {
            get
            {
                return this.retryCount;
            }
            set
            {
                this.retryCount = value;
            }
        }

        public double UnitsPerFoot
        {
            get
            {
                return this.unitsPerFoot;
            }
            set
            {
                this.unitsPerFoot = value;
            }
        }
    }
}
