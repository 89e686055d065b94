/*
 * Holds the state and accessors for four Windows Forms classes that work with AutoCAD documents,
 * plus two packed binary record layouts. Each form keeps its settings in private fields behind
 * plain get/set properties. Callers configure a form through those properties, show it, then read
 * results back the same way. MappingForm.Pairs and TreeSelectionForm.PathValue compute their
 * results on read from the current control contents, and KeyValue and ValueInput return text box
 * contents directly. Constructors call InitializeComponent before touching any control, and each
 * Dispose releases the components container only on explicit disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

using JalreTec;
using DataTable = System.Data.DataTable;
using DataGridView = System.Windows.Forms.DataGridView;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using RadioButton = System.Windows.Forms.RadioButton;

namespace App.Singletons
{
    public sealed partial class MainForm : System.Windows.Forms.Form
    {
        public bool IsFinished;
        /// <summary>
        /// Fetched from ResourceLoader once per instance as a field initializer, which runs before
        /// the constructor body; DefaultTitle returns this cached text rather than fetching it
        /// again.
        /// </summary>
        string defaultTitle = ResourceLoader.GetString(33322);
        /// <summary>
        /// These five start at -1, the value WinForms list controls use for no selected item,
        /// rather than the default 0, which would name the first item.
        /// </summary>
        int selectedIndex1 = -1;
        int selectedIndex2 = -1;
        int selectedIndex3 = -1;
        int selectedIndex4 = -1;
        int selectedIndex5 = -1;

        /// <summary>
        /// Static initializers run once per type in textual order, so domainName must stay above
        /// domainSuffix and domainKey, which read it; if moved below them, it would still be null
        /// when Length is read.
        /// </summary>
        static string domainName = Environment.UserDomainName;
        /// <summary>
        /// Drops the first six characters of the domain name: a nine-character name such as
        /// ABCDEFGHI yields GHI, and a name of exactly six characters yields an empty string. The
        /// length check returns String.Empty for shorter names instead of letting Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        static string domainSuffix = domainName.Length >= 6 ? domainName.Substring(6) : String.Empty;
        /// <summary>
        /// Appends a resource string to the suffix, so when the suffix is empty the key is that
        /// resource text alone.
        /// </summary>
        static string domainKey = domainSuffix + ResourceLoader.GetString(56383);

        /// <summary>
        /// Eight empty DataSet instances are allocated with every form instance, whether or not a
        /// given one is later filled.
        /// </summary>
        System.Data.DataSet dataSet1 = new System.Data.DataSet();
        System.Data.DataSet dataSet2 = new System.Data.DataSet();
        System.Data.DataSet dataSet3 = new System.Data.DataSet();
        System.Data.DataSet dataSet4 = new System.Data.DataSet();
        System.Data.DataSet dataSet5 = new System.Data.DataSet();
        System.Data.DataSet dataSet6 = new System.Data.DataSet();
        System.Data.DataSet dataSet7 = new System.Data.DataSet();
        System.Data.DataSet dataSet8 = new System.Data.DataSet();
        /// <summary>
        /// Public fields created empty per instance, so callers can add to them or replace them
        /// outright; nothing here guards against a caller assigning null.
        /// </summary>
        public List<string> LayerNames = new List<string>();
        public List<string> BlockNames = new List<string>();
        public List<string> StyleNames = new List<string>();
        public List<string> ColorNames = new List<string>();
        public List<string> LinetypeNames = new List<string>();
        public List<string> TextNames = new List<string>();
        /// <summary>
        /// These four tables have only getters below, so they hold whatever is assigned inside the
        /// class and are null until then.
        /// </summary>
        PointTable primarySettings;
        PointTable secondarySettings;
        PointTable tertiarySettings;
        PointTable quaternarySettings;
        /// <summary>
        /// Created fresh in the constructor and replaceable through ConvertParams.
        /// </summary>
        MepExportSettings convertParams;
        Autodesk.AutoCAD.ApplicationServices.Document activeDocument;
        XrecordMgr xrecordManager;
        HangerDocumentContext documentCache;
        /// <summary>
        /// Starts null; the constructor does not create it.
        /// </summary>
        Dictionary<string, string> valueMap;

        /// <summary>
        /// Backing fields for the string properties below; they start null, not empty, so readers
        /// must allow for null.
        /// </summary>
        string sourceLayer;
        string targetLayer;
        string blockName;
        string styleName;
        string prefixText;
        string suffixText;
        string unitText;
        string scaleText;
        string offsetText;
        string heightText;
        string widthText;
        string colorText;
        string linetypeText;
        string noteText;

        /// <summary>
        /// The only managed resource Dispose releases; it starts null, which is why Dispose checks
        /// it before use.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Control fields have no initializers and are null until InitializeComponent assigns them,
        /// so any code that touches them must run after that call.
        /// </summary>
        Button button1;
        Button button2;
        Label label1;
        ToolTip toolTip1;
        TabControl tabControl1;
        TabPage tabPage1;
        TabPage tabPage2;
        GroupBox groupBox1;
        RadioButton radioButton1;
        RadioButton radioButton2;
        DataGridView dataGridView1;
        Label label2;
        ComboBox comboBox1;
        ComboBox comboBox2;
        Label label3;
        TextBox textBox1;
        Label label4;
        TextBox textBox2;
        TabPage tabPage3;
        TextBox textBox3;
        Label label5;
        TabControl tabControl2;
        TabPage tabPage4;
        TabPage tabPage5;
        RadioButton radioButton3;
        RadioButton radioButton4;
        DataGridView dataGridView2;
        TabPage tabPage6;
        DataGridView dataGridView3;
        DataGridView dataGridView4;
        Label label6;
        ComboBox comboBox3;
        Label label7;
        TextBox textBox4;
        RadioButton radioButton5;
        RadioButton radioButton6;
        ComboBox comboBox4;
        ComboBox comboBox5;
        TextBox textBox5;
        Label label8;
        RadioButton radioButton7;
        TextBox textBox6;
        RadioButton radioButton8;
        Label label9;
        Label label10;
        TextBox textBox7;
        TabPage tabPage7;
        Label label11;
        Label label12;
        ComboBox comboBox6;
        ComboBox comboBox7;
        RadioButton radioButton9;
        Label label13;
        TextBox textBox8;
        CheckBox checkBox1;
        TabPage tabPage8;
        Label label14;
        TextBox textBox9;
        Label label15;
        TextBox textBox10;
        TabPage tabPage9;
        Label label16;
        TextBox textBox11;
        Label label17;
        TextBox textBox12;
        Label label18;
        TextBox textBox13;
        RadioButton radioButton10;
        RadioButton radioButton11;
        TabPage tabPage10;
        Label label19;
        TextBox textBox14;
        Label label20;
        TextBox textBox15;
        Button button3;
        ComboBox comboBox8;
        Label label21;
        ComboBox comboBox9;
        Label label22;
        ComboBox comboBox10;
        Label label23;
        ComboBox comboBox11;
        Label label24;
        Label label25;
        TextBox textBox16;
        Label label26;
        Label label27;
        RadioButton radioButton12;
        RadioButton radioButton13;
        RadioButton radioButton14;
        Label label28;
        TextBox textBox17;
        ComboBox comboBox12;
        Label label29;
        CheckBox checkBox2;
        CheckBox checkBox3;
        Label label30;
        TextBox textBox18;
        CheckBox checkBox4;
        /// <summary>
        /// Public, so callers can read or set this check box directly once the form has been built.
        /// </summary>
        public CheckBox ExportCheck;
        ComboBox comboBox13;
        Label label31;
        ComboBox comboBox14;
        Label label32;
        CheckBox checkBox5;
        Button button4;
        Label label33;
        TextBox textBox19;
        TextBox textBox20;
        RadioButton radioButton15;
        CheckBox checkBox6;
        RadioButton radioButton16;
        TextBox textBox21;
        Label label34;
        Button button5;
        Label label35;
        TextBox textBox22;
        CheckBox checkBox7;
        CheckBox checkBox8;
        Label label36;
        TextBox textBox23;
        Label label37;
        TextBox textBox24;
        Label label38;
        TextBox textBox25;
        Label label39;
        TextBox textBox26;
        RadioButton radioButton17;
        Label label40;
        TextBox textBox27;
        CheckBox checkBox9;
        RadioButton radioButton18;
        RadioButton radioButton19;
        CheckBox checkBox10;
        Label label41;
        TextBox textBox28;
        /// <summary>
        /// Public like ExportCheck, so callers reach this check box without a wrapping property.
        /// </summary>
        public CheckBox SeventeenthCheck;
        TextBox textBox29;
        Label label42;
        CheckBox checkBox11;
        Label label43;
        TextBox textBox30;
        Label label44;
        TextBox textBox31;
        Label label45;
        TextBox textBox32;
        Label label46;
        TextBox textBox33;
        ComboBox comboBox15;
        Label label47;
        CheckBox checkBox12;
        Label label48;
        ComboBox comboBox16;
        Label label49;
        ComboBox comboBox17;
        Label label50;
        ComboBox comboBox18;
        Label label51;
        ComboBox comboBox19;
        Label label52;
        ComboBox comboBox20;
        Label label53;
        ComboBox comboBox21;

        /// <summary>
        /// Each new form gets its own export settings and its own HangerDocumentContext over the
        /// given document, so two forms never share these objects unless a caller swaps them in
        /// through the setters.
        /// </summary>
        public MainForm(Autodesk.AutoCAD.ApplicationServices.Document pdoc, int pIndex)
        {
            // Assigned before InitializeComponent, so the document is already set during control
            // creation.
            this.activeDocument = pdoc;

            InitializeComponent();

            convertParams = new MepExportSettings();
            // pIndex is passed through with no range check: a caller's 2 becomes DecimalPlaces 2,
            // and a negative value is stored as it is.
            convertParams.DecimalPlaces = pIndex;

            // Bound to the constructor's document; later changes to ActiveDocument do not rebuild
            // it.
            documentCache = new HangerDocumentContext(pdoc);
        }
        /// <summary>
        /// disposing is true for an explicit Dispose call and false from the finalizer. Components
        /// are released only in the first case, while base.Dispose runs in both so the base Form
        /// still frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check matters because components starts null and stays so unless
                // something assigns it.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string DefaultTitle
        {
            get
            {
                return this.defaultTitle;
            }
        }
        public PointTable PrimarySettings
        {
            get
            {
                return this.primarySettings;
            }
        }
        public PointTable SecondarySettings
        {
            get
            {
                return this.secondarySettings;
            }
        }
        public PointTable TertiarySettings
        {
            get
            {
                return this.tertiarySettings;
            }
        }
        public PointTable QuaternarySettings
        {
            get
            {
                return this.quaternarySettings;
            }
        }
        /// <summary>
        /// The setter lets callers swap in another settings object, which drops the one built in
        /// the constructor along with its DecimalPlaces value.
        /// </summary>
        public MepExportSettings ConvertParams
        {
            get
            {
                return this.convertParams;
            }
            set
            {
                this.convertParams = value;
            }
        }
        /// <summary>
        /// Replacing the document here does not touch DocumentCache, which stays bound to the
        /// document passed to the constructor unless DocumentCache is also set.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                return this.activeDocument;
            }
            set
            {
                this.activeDocument = value;
            }
        }
        /// <summary>
        /// Null until a caller sets it; the constructor does not create one.
        /// </summary>
        public XrecordMgr XrecordManager
        {
            get
            {
                return this.xrecordManager;
            }
            set
            {
                this.xrecordManager = value;
            }
        }
        public HangerDocumentContext DocumentCache
        {
            get
            {
                return this.documentCache;
            }
            set
            {
                this.documentCache = value;
            }
        }
        /// <summary>
        /// This and the following string properties are plain pass-throughs with no validation, so
        /// null or empty values are stored exactly as given.
        /// </summary>
        public string SourceLayer
        {
            get
            {
                return this.sourceLayer;
            }
            set
            {
                this.sourceLayer = value;
            }
        }
        public string TargetLayer
        {
            get
            {
                return this.targetLayer;
            }
            set
            {
                this.targetLayer = value;
            }
        }
        public string BlockName
        {
            get
            {
                return this.blockName;
            }
            set
            {
                this.blockName = value;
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
        public string UnitText
        {
            get
            {
                return this.unitText;
            }
            set
            {
                this.unitText = value;
            }
        }
        public string ScaleText
        {
            get
            {
                return this.scaleText;
            }
            set
            {
                this.scaleText = value;
            }
        }
        public string OffsetText
        {
            get
            {
                return this.offsetText;
            }
            set
            {
                this.offsetText = value;
            }
        }
        public string HeightText
        {
            get
            {
                return this.heightText;
            }
            set
            {
                this.heightText = value;
            }
        }
        public string WidthText
        {
            get
            {
                return this.widthText;
            }
            set
            {
                this.widthText = value;
            }
        }
        public string ColorText
        {
            get
            {
                return this.colorText;
            }
            set
            {
                this.colorText = value;
            }
        }
        public string LinetypeText
        {
            get
            {
                return this.linetypeText;
            }
            set
            {
                this.linetypeText = value;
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
    }


    public sealed partial class EntityFilterForm : System.Windows.Forms.Form
    {
        public bool WasUpdated;
        /// <summary>
        /// Starts as an empty list of AutoCAD TypedValue entries, each pairing a DXF group code
        /// with a value; the FilterValues setter can replace the list, including with null.
        /// </summary>
        List<TypedValue> filterValues = new List<TypedValue>();
        public List<String> LayerItems = new List<String>();
        public List<String> BlockItems = new List<String>();
        public List<String> StyleItems = new List<String>();
        public List<String> TagItems = new List<String>();
        public List<String> NoteItems = new List<String>();
        /// <summary>
        /// Starts at 0, unlike MainForm's -1 indexes, because it has no initializer.
        /// </summary>
        int selectedIndex;
        string layerFilter;
        string blockFilter;
        string styleFilter;
        HangerPoint ductSize;
        /// <summary>
        /// Given DUCT by the constructor, so a new form never reports the enum's default member
        /// unless a caller sets it.
        /// </summary>
        DRADATOR.MEPsystem systemType;
        string defaultText;
        MepExportSettings options;
        string pipeFilter;
        string ductFilter;
        string fittingFilter;
        string equipmentFilter;
        string levelFilter;
        string tagFilter;
        string gridFilter;
        string noteFilter;
        string prefixFilter;
        string suffixFilter;
        XrecordMgr xrecordManager;
        public bool IncludeDucts;
        public bool IncludeFittings;
        public bool IncludeEquipment;
        public string SelectedLayer;
        public bool IsAllLayers;
        public bool IsAllBlocks;
        /// <summary>
        /// Compile-time constants whose values 1, 2 and 3 are copied into each place that uses
        /// them.
        /// </summary>
        const int FilterModeFirst = 1;
        const int FilterModeSecond = 2;
        const int FilterModeThird = 3;
        /// <summary>
        /// Set true by the constructor; stays true until code in the class clears it.
        /// </summary>
        bool isFirstLoad;
        public Autodesk.AutoCAD.ApplicationServices.Document SourceDocument;

        System.ComponentModel.IContainer components;
        Button button1;
        Button button2;
        Button button3;
        GroupBox groupBox1;
        RadioButton radioButton1;
        RadioButton radioButton2;
        RadioButton radioButton3;
        ComboBox comboBox1;
        ComboBox comboBox2;
        ComboBox comboBox3;
        Label label1;
        Label label2;
        TextBox textBox1;
        TextBox textBox2;
        TextBox textBox3;
        ComboBox comboBox4;
        ComboBox comboBox5;
        Label label3;
        Label label4;
        TextBox textBox4;
        RadioButton radioButton4;
        RadioButton radioButton5;
        RadioButton radioButton6;
        ComboBox comboBox6;
        RadioButton radioButton7;
        TextBox textBox5;
        TextBox textBox6;
        Label label5;
        Button button4;
        Label label6;
        TextBox textBox7;
        Button button5;
        RadioButton radioButton8;
        Button button6;
        TextBox textBox8;
        Button button7;
        Button button8;
        CheckBox checkBox1;
        ComboBox comboBox7;
        RadioButton radioButton9;
        TextBox textBox9;
        public CheckBox ShowHiddenCheck;
        ComboBox comboBox8;
        Label label7;

        /// <summary>
        /// Builds the controls first, then assigns defaults through the properties: the DUCT
        /// system, a new HangerPoint, an empty DefaultText and fresh export settings. On a new form
        /// these read non-null, while every string filter stays null.
        /// </summary>
        public EntityFilterForm()
        {
            InitializeComponent();
            systemType = DRADATOR.MEPsystem.DUCT;
            DuctSize = new HangerPoint();
            // String.Empty rather than null, so code reading DefaultText on a fresh form gets a
            // usable string.
            DefaultText = String.Empty;
            this.isFirstLoad = true;
            options = new MepExportSettings();
        }

        /// <summary>
        /// Returns the live list, so entries a caller adds become part of the form's own filter.
        /// </summary>
        public List<TypedValue> FilterValues
        {
            get
            {
                return this.filterValues;
            }
            set
            {
                this.filterValues = value;
            }
        }
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                this.selectedIndex = value;
            }
        }
        public string LayerFilter
        {
            get
            {
                return this.layerFilter;
            }
            set
            {
                this.layerFilter = value;
            }
        }
        public string BlockFilter
        {
            get
            {
                return this.blockFilter;
            }
            set
            {
                this.blockFilter = value;
            }
        }
        public string StyleFilter
        {
            get
            {
                return this.styleFilter;
            }
            set
            {
                this.styleFilter = value;
            }
        }
        public HangerPoint DuctSize
        {
            get
            {
                return this.ductSize;
            }
            set
            {
                this.ductSize = value;
            }
        }
        public DRADATOR.MEPsystem SystemType
        {
            get
            {
                return this.systemType;
            }
            set
            {
                this.systemType = value;
            }
        }
        public string DefaultText
        {
            get
            {
                return this.defaultText;
            }
            set
            {
                this.defaultText = value;
            }
        }
        public MepExportSettings Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }
        public string PipeFilter
        {
            get
            {
                return this.pipeFilter;
            }
            set
            {
                this.pipeFilter = value;
            }
        }
        public string DuctFilter
        {
            get
            {
                return this.ductFilter;
            }
            set
            {
                this.ductFilter = value;
            }
        }
        public string FittingFilter
        {
            get
            {
                return this.fittingFilter;
            }
            set
            {
                this.fittingFilter = value;
            }
        }
        public string EquipmentFilter
        {
            get
            {
                return this.equipmentFilter;
            }
            set
            {
                this.equipmentFilter = value;
            }
        }
        public string LevelFilter
        {
            get
            {
                return this.levelFilter;
            }
            set
            {
                this.levelFilter = value;
            }
        }
        public string TagFilter
        {
            get
            {
                return this.tagFilter;
            }
            set
            {
                this.tagFilter = value;
            }
        }
        public string GridFilter
        {
            get
            {
                return this.gridFilter;
            }
            set
            {
                this.gridFilter = value;
            }
        }
        public string NoteFilter
        {
            get
            {
                return this.noteFilter;
            }
            set
            {
                this.noteFilter = value;
            }
        }
        public string PrefixFilter
        {
            get
            {
                return this.prefixFilter;
            }
            set
            {
                this.prefixFilter = value;
            }
        }
        public string SuffixFilter
        {
            get
            {
                return this.suffixFilter;
            }
            set
            {
                this.suffixFilter = value;
            }
        }

        public XrecordMgr XrecordManager
        {
            get
            {
                return this.xrecordManager;
            }
            set
            {
                this.xrecordManager = value;
            }
        }
        /// <summary>
        /// Same pattern as MainForm.Dispose: components are released only on explicit disposal, and
        /// Form.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    public sealed partial class MappingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// One Hashtable that Pairs reuses: each read clears and refills it, so a reference kept
        /// from an earlier read changes as well.
        /// </summary>
        Hashtable pairs = new Hashtable();
        public List<String> Keys = new List<String>();
        XrecordMgr records;
        System.Data.DataTable recordTable;
        /// <summary>
        /// Chooses which source Pairs reads from; it starts false, and IsAllSelected exposes it
        /// without a setter.
        /// </summary>
        bool isAllSelected;
        System.ComponentModel.IContainer components;
        TextBox keyTextBox;
        TextBox valueTextBox;
        Label label1;
        Label label2;
        DataGridView recordGrid;
        Button button1;
        Button button2;
        CheckBox checkBox1;
        CheckBox checkBox2;
        Button button3;
        Button button4;
        Button button5;

        public MappingForm()
        {
            // SetStartPosition runs after InitializeComponent, so it acts on a form whose controls
            // already exist.
            InitializeComponent();
            SetStartPosition();
        }

        public XrecordMgr Records
        {
            get
            {
                return this.records;
            }
            set
            {
                this.records = value;
            }
        }
        public bool IsAllSelected
        {
            get
            {
                return this.isAllSelected;
            }
        }
        /// <summary>
        /// Reads keyTextBox at call time rather than a stored copy, so it reflects the box's
        /// current text.
        /// </summary>
        public string KeyValue
        {
            get
            {
                return this.keyTextBox.Text;
            }
        }
        /// <summary>
        /// Rebuilds its result on every read. When isAllSelected is true, it walks the grid rows,
        /// and for each row whose column-0 check box text matches a resource string, it adds that
        /// bound row's key and value columns. Otherwise it adds at most one pair from the two text
        /// boxes.
        /// </summary>
        public Hashtable Pairs
        {
            get
            {
                pairs.Clear();
                if (this.isAllSelected)
                {
                    for (int rowIndex = 0; rowIndex < this.recordGrid.Rows.Count; rowIndex++)
                    {
                        // If column 0 is not a check box column, the as-cast yields null and the
                        // next line throws NullReferenceException, so column 0 must stay a check
                        // box column.
                        DataGridViewCheckBoxCell chkCell = this.recordGrid[0, rowIndex] as DataGridViewCheckBoxCell;

                        // EditingCellFormattedValue gives the state as displayed, including a tick
                        // the user has not yet committed. The comparison ignores case, so values
                        // that differ only in letter case match alike.
                        if (string.Compare(chkCell.EditingCellFormattedValue.ToString(), ResourceLoader.GetString(58122), true) == 0)
                        {
                            // Each matched row must be bound to a DataRowView, as it is when the
                            // grid's source is a DataTable; otherwise drv is null and reading Row
                            // throws.
                            DataRowView drv = this.recordGrid.Rows[rowIndex].DataBoundItem as DataRowView;
                            DataRow dr = drv.Row;

                            // Hashtable.Add throws ArgumentException for a key already present, so
                            // two ticked rows with the same key value end the read with an
                            // exception instead of one overwriting the other.
                            pairs.Add(dr[ResourceLoader.GetString(23151)], dr[ResourceLoader.GetString(23160)]);
                        }
                    }
                }
                else
                {
                    // When Holder37.IsValidPair rejects the text, nothing is added and callers get
                    // an empty Hashtable rather than null.
                    if (Holder37.IsValidPair(this.keyTextBox.Text, this.valueTextBox.Text))
                    {
                        pairs.Add(this.keyTextBox.Text, this.valueTextBox.Text);
                    }
                }
                // Returns the shared instance, not a copy, so callers must not keep it across
                // reads if they need a stable snapshot.
                return this.pairs;
            }
        }
        public string ValueInput
        {
            get
            {
                return this.valueTextBox.Text;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public sealed partial class TreeSelectionForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The public string fields start as empty strings, so readers see "" rather than null
        /// until a caller assigns something else.
        /// </summary>
        public string Prompt = "";
        string pathValue = "";
        public string CurrentKey = "";
        string lastMessage = String.Empty;

        int pageIndex;
        string layerName;
        string blockName;
        string styleName;
        bool isEnabled;
        int count;
        /// <summary>
        /// Both item lists are created in the constructor, not here, so they are null only if a
        /// caller later sets them so.
        /// </summary>
        List<ControlPoint> leftItems;
        List<ControlPoint> rightItems;
        bool isBusy;
        public Autodesk.AutoCAD.ApplicationServices.Document TargetDocument;
        public object SelectedObject;
        TreeView itemTree;

        public bool IsSelectionMade;
        public int FirstSelectedIndex;
        public int SecondSelectedIndex;

        public List<string> ChosenItems = new List<string>();

        public string StartText = "";
        public string EndText = "";
        public string Separator = "";
        bool isCountEnabled;
        public List<string> AvailableItems = new List<String>();
        public List<string> ExcludedItems = new List<String>();
        public List<string> RecentItems = new List<String>();
        public bool IsConfirmed;
        public AppInfo SelectedOption;

        System.ComponentModel.IContainer components;
        Button button1;
        Button button2;
        Button button3;
        TextBox textBox1;
        CheckedListBox checkedListBox1;
        Label label1;
        GroupBox groupBox1;
        RadioButton radioButton1;
        GroupBox groupBox2;
        RadioButton radioButton2;
        RadioButton radioButton3;
        ComboBox comboBox1;
        ComboBox comboBox2;
        Label label2;
        Label label3;
        RadioButton radioButton4;
        public TextBox NameText;
        RadioButton radioButton5;
        Label label4;
        TextBox textBox2;
        ComboBox comboBox3;
        Button button4;
        TextBox textBox3;
        TextBox textBox4;
        Button button5;
        Label label5;
        TextBox pathTextBox;
        Button button6;
        Button button7;
        Label label6;
        GroupBox groupBox3;
        TextBox textBox5;
        CheckBox checkBox1;
        CheckBox checkBox2;
        CheckBox checkBox3;
        ComboBox comboBox4;
        Label label7;
        Button button8;
        Button button9;
        RadioButton radioButton6;
        ComboBox comboBox5;
        Label label8;

        /// <summary>
        /// Creates both item lists empty and sets the initial flags. CheckOnClick makes a single
        /// click toggle an item in checkedListBox1, instead of the first click only selecting it.
        /// It is set after InitializeComponent because the control field is null before that call.
        /// </summary>
        public TreeSelectionForm()
        {
            InitializeComponent();
            leftItems = new List<ControlPoint>();
            rightItems = new List<ControlPoint>();
            this.checkedListBox1.CheckOnClick = true;
            this.isEnabled = true;
            this.isCountEnabled = true;
            this.isBusy = false;
        }
        /// <summary>
        /// Copies pathTextBox's current text into pathValue on each read, so the field holds only
        /// what the last read saw and stays an empty string until the first read.
        /// </summary>
        public string PathValue
        {
            get
            {
                pathValue = this.pathTextBox.Text;
                return this.pathValue;
            }
        }
        public int PageIndex
        {
            get
            {
                return this.pageIndex;
            }
            set
            {
                this.pageIndex = value;
            }
        }
        public string LayerName
        {
            get
            {
                return this.layerName;
            }
            set
            {
                this.layerName = value;
            }
        }
        public string BlockName
        {
            get
            {
                return this.blockName;
            }
            set
            {
                this.blockName = value;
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
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }
        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }
        /// <summary>
        /// Returns the live list; the setter can replace it, including with null, after which
        /// readers of LeftItems also get null.
        /// </summary>
        public List<ControlPoint> LeftItems
        {
            get
            {
                return this.leftItems;
            }
            set
            {
                this.leftItems = value;
            }
        }
        public List<ControlPoint> RightItems
        {
            get
            {
                return this.rightItems;
            }
            set
            {
                this.rightItems = value;
            }
        }
        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
            set
            {
                this.isBusy = value;
            }
        }
        /// <summary>
        /// Read-only; itemTree has no initializer, so this returns null unless code inside the
        /// class assigns it.
        /// </summary>
        public TreeView ItemTree
        {
            get
            {
                return this.itemTree;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Groups two private structs that give fixed binary layouts for marshaling records to and from
    /// raw bytes; the class declares no other members.
    /// </summary>
    public sealed class RecordLayouts
    {
        /// <summary>
        /// Sequential layout with Pack = 1 removes alignment padding, so fields sit back to back in
        /// declaration order and the marshaled size is 32 bytes. The four single bytes fill offsets
        /// 0 to 3, RecordCount sits at 4 and Width, Height and Depth at 8, 10 and 12. ColorMode and
        /// Compression sit at 14 and 15, DataOffset at 16, DataLength at 20, the two trailing bytes
        /// at 28 and 29, and Trailer at 30.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct HeaderRecord
        {
            public byte FormatMajor;
            public byte FormatMinor;
            public byte HeaderFlags;
            public byte HeaderStatus;
            /// <summary>
            /// Reordering or retyping any field here shifts every later offset, so the declarations
            /// must match the byte layout exactly.
            /// </summary>
            public Int32 RecordCount;
            public Int16 Width;
            public Int16 Height;
            public Int16 Depth;
            public byte ColorMode;
            public byte Compression;
            public Int32 DataOffset;
            /// <summary>
            /// Default packing would move this Int64 to offset 24 to align it on eight bytes; Pack
            /// = 1 keeps it at 20, straight after DataOffset.
            /// </summary>
            public Int64 DataLength;
            public byte CheckByte;
            public byte TrailerFlag;
            public Int16 Trailer;
        }

        /// <summary>
        /// Also packed to one byte. Under the default Ansi character set for structs, the marshaled
        /// size is 32 bytes: Label 0 to 10, Code 11, Count 12, Kind 16, Level 17, Span 18, Mode 20,
        /// Offset 21, Status 23, Payload 24 to 30 and Checksum 31.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct EntryRecord
        {
            /// <summary>
            /// ByValTStr reserves a fixed 11-byte buffer that includes the terminating null, so at
            /// most ten characters survive marshaling; longer labels are truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public String Label;
            /// <summary>
            /// Under the Ansi character set this char marshals as a single byte, so characters
            /// outside that code page do not round-trip.
            /// </summary>
            public char Code;
            public Int32 Count;
            public byte Kind;
            public byte Level;
            public Int16 Span;
            public byte Mode;
            public Int16 Offset;
            public byte Status;
            /// <summary>
            /// Reading from bytes always yields a seven-element array, while writing with a shorter
            /// array makes the marshaler throw ArgumentException, so callers should supply exactly
            /// seven bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Payload;
            /// <summary>
            /// The final byte at offset 31; neither struct computes or checks it.
            /// </summary>
            public byte Checksum;
        }
    }
}
