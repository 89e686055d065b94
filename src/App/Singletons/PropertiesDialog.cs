/*
 * A form for editing one element's properties. It carries the element, its MEP system type, an
 * export settings record and a record manager, plus many descriptive text values and a length,
 * each behind a plain property. The public string lists are created empty for callers to fill. The
 * properties only store values and do not copy anything into or out of the controls. The
 * constructor builds the controls first and then sets defaults: DUCT as the system type, a new
 * HangerPoint, empty notes and a new MepExportSettings record.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Singletons
{
    public sealed partial class PropertiesDialog : Form
    {
        private int index;

        private string name;

        private string description;

        private string code;

        private HangerPoint element;

        private DRADATOR.MEPsystem systemType;

        private string notes;

        private MepExportSettings record;

        private double length;

        private string material;

        private string size;

        private string schedule;

        private string location;

        private string zone;

        private string level;

        private string reference;

        private string manufacturer;

        private string model;

        private string tag;

        private string group;

        private string category;

        private string phase;

        private string status;

        private string owner;

        private string comment;

        private string revision;

        private string author;

        public bool IsLoaded;

        public bool IsSaved;

        /// <summary>
        /// Nothing here creates the record manager, so it stays null until a caller supplies one
        /// through RecordManager.
        /// </summary>
        private JalreTec.XrecordMgr recordManager;

        private IContainer components;

        private Button button1;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private TabPage tabPage3;

        private TabPage tabPage4;

        private TabPage tabPage5;

        private TabPage tabPage6;

        private TabPage tabPage7;

        private ComboBox comboBox1;

        private TextBox textBox1;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private Label label9;

        private Label label10;

        private Label label11;

        private Label label12;

        private ComboBox comboBox2;

        private ComboBox comboBox3;

        private Label label13;

        private Label label14;

        private ComboBox comboBox4;

        private TextBox textBox2;

        private Label label15;

        private TextBox textBox3;

        private Label label16;

        private TextBox textBox4;

        private ComboBox comboBox5;

        private TextBox textBox5;

        private ComboBox comboBox6;

        private TextBox textBox6;

        private ComboBox comboBox7;

        private TextBox textBox7;

        private ComboBox comboBox8;

        private TextBox textBox8;

        private Label label17;

        private TextBox textBox9;

        private Label label18;

        private TextBox textBox10;

        private Label label19;

        private TextBox textBox11;

        private Label label20;

        private TextBox textBox12;

        private Button button2;

        private Button button3;

        private Button button4;

        private Button button5;

        private Button button6;

        private Button button7;

        private Button button8;

        private Label label21;

        private TextBox textBox13;

        private CheckBox checkBox1;

        private CheckBox checkBox2;

        private ComboBox comboBox9;

        private Label label22;

        private Label label23;

        private ComboBox comboBox10;

        /// <summary>
        /// The title is resolved once per instance in the field initializer, before the constructor
        /// body runs, and TitleText exposes it read-only.
        /// </summary>
        private string titleText = ResourceLoader.GetString(33322);

        /// <summary>
        /// Every list is created when the field is initialized, so a new instance never has a null
        /// list, though each one starts empty.
        /// </summary>
        public List<string> ElementNames = new List<string>();

        public List<string> Options = new List<string>();

        public List<string> Sizes = new List<string>();

        public List<string> Materials = new List<string>();

        public List<string> Systems = new List<string>();

        public List<string> Zones = new List<string>();

        public List<string> ExtraValues = new List<string>();

        public PropertiesDialog()
        {
            InitializeComponent();
            // Defaults are applied after InitializeComponent. Without them, Element, Notes and
            // Record would start as null.
            systemType = DRADATOR.MEPsystem.DUCT;
            Element = new HangerPoint();
            // Notes starts empty, while name, description, code and the other text fields stay
            // null until they are set.
            Notes = string.Empty;
            record = new MepExportSettings();
        }

        public string TitleText
        {
            get { return titleText; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// new hides Control.Name. Code that holds the form as a Control or Form reads the
        /// control's name, not this value.
        /// </summary>
        public new string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// The setter replaces the HangerPoint the constructor created, and the form keeps no other
        /// reference to the old one.
        /// </summary>
        public HangerPoint Element
        {
            get { return element; }
            set { element = value; }
        }

        public DRADATOR.MEPsystem SystemType
        {
            get { return systemType; }
            set { systemType = value; }
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        /// <summary>
        /// Assigning a record drops the default MepExportSettings made in the constructor.
        /// </summary>
        public MepExportSettings Record
        {
            get { return record; }
            set { record = value; }
        }

        /// <summary>
        /// Length is a double and reads 0 until it is set.
        /// </summary>
        public double Length
        {
            get { return length; }
            set { length = value; }
        }

        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        /// <summary>
        /// This hides Control.Size, the form's pixel dimensions. Through a Form reference, Size
        /// still means the window size and not this string.
        /// </summary>
        public new string Size
        {
            get { return size; }
            set { size = value; }
        }

        public string Schedule
        {
            get { return schedule; }
            set { schedule = value; }
        }

        /// <summary>
        /// This hides Control.Location, so a Form reference still sees the window's screen
        /// position.
        /// </summary>
        public new string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// This hides Control.Tag, the object slot WinForms offers for arbitrary data. The two hold
        /// separate values.
        /// </summary>
        public new string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// This hides Form.Owner, so assigning this string does not set the owning window. That
        /// needs a Form reference.
        /// </summary>
        public new string Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        /// <summary>
        /// RecordManager returns null until a caller assigns one.
        /// </summary>
        public JalreTec.XrecordMgr RecordManager
        {
            get { return recordManager; }
            set { recordManager = value; }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose. The base form then frees
        /// its window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
