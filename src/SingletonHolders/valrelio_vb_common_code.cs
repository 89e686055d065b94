using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace SingletonHolders
{
    public sealed class ExportDialog
    {
        public System.Windows.Forms.CheckedListBox LayerList;
        public System.Windows.Forms.GroupBox LayerGroup;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.TextBox txtSecond;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.TextBox txtThird;
        private System.Windows.Forms.CheckBox chkOption;
        private string sourceName;
        private ExportDialog.DialogMode mode;
        private List<string> selectedLayers;
        private string filterText = "";

        private ExportDialog()
        {
        }

        public string SourceName
        {
            get { return sourceName; }
        }

        public ExportDialog.DialogMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value;
                txtFilter.Text = value;
            }
        }

        public List<string> SelectedLayers
        {
            get { return selectedLayers; }
        }

        public enum DialogMode
        {
            Default,
            Append,
            Overwrite
        }
    }

    public sealed class ImportResult
    {
        private long Size;
        private FileInfo Info;
        public List<LabelEntry> primary = new List<LabelEntry>();
        public List<LabelEntry> secondary = new List<LabelEntry>();
        public List<LabelEntry> tertiary = new List<LabelEntry>();
        public List<TextRecord> sections = new List<TextRecord>();
        public List<string> headers = new List<string>();
        public List<string> footnotes = new List<string>();
        private List<string> others = new List<string>();
        public List<LabelEntry> extras = new List<LabelEntry>();

        public ImportResult()
        {
        }

        public ImportResult(FileInfo fileInfo)
        {
            Info = fileInfo;
        }
    }

    public sealed partial class PlacementOptions
    {
        public List<DevicePoint> faces;
        public Autodesk.Revit.DB.Level TargetLevel;
        public double offset;
        public Autodesk.Revit.DB.ElementId styleId = new Autodesk.Revit.DB.ElementId(-1);
        public Autodesk.Revit.DB.ElementId lineStyleId = new Autodesk.Revit.DB.ElementId(-1);
        public Autodesk.Revit.DB.ElementId textStyleId = new Autodesk.Revit.DB.ElementId(-1);
        public Autodesk.Revit.DB.ElementId hatchId = new Autodesk.Revit.DB.ElementId(-1);
        public double spacing = 10;

        public PlacementOptions()
        {
        }
    }

    public sealed partial class ProjectSetupForm : System.Windows.Forms.Form
    {
        private bool editMode;
        private Autodesk.Revit.DB.Document document;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TreeView LayerTree;

        public ProjectSetupForm()
        {
            InitializeComponent();
        }

        public ProjectSetupForm(bool editMode)
        {
            this.editMode = editMode;
            InitializeComponent();
        }

        public ProjectSetupForm(Autodesk.Revit.DB.Document document)
        {
            this.document = document;
            this.editMode = true;
            InitializeComponent();
        }

        public ProjectSetupForm(Autodesk.Revit.DB.Document document, bool editMode)
        {
            this.document = document;
            this.editMode = editMode;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public sealed partial class AppSettings
    {
        private int revision;
        public string Title;
        public const string VersionYear = "2021";
        public const string ProductCode = "CALVETO";
        public const string RegistryKeyPath = "Software\\Autodesk\\Autodesk Point Layout\\";
        public const string AdlmVendor = "Adlm";
        public const string ConfigName = "Config";
        public const string ProductName = "Autodesk Point Layout 2021";
        public const string EditionCode = "F";
        public const string FullVersion = "2021.0.0.F";
        public const string BuildCode = "925M1";
        private int selectedIndex;
        public string Caption;
        public int Timeout;
        public System.Windows.Forms.IWin32Window OwnerWindow;

        public AppSettings()
        {
            revision = 1;
            selectedIndex = 0;
        }

        public event System.EventHandler Changed;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        public enum AppState
        {
            None,
            Initializing,
            Ready,
            Running,
            Closed
        }

        private delegate void ChangedHandler(object sender, System.EventArgs e);
    }

    public sealed class OwnerWindowHandle : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hWnd;

        public OwnerWindowHandle(IntPtr h)
        {
            _hWnd = h;
        }

        public IntPtr Handle
        {
            get { return _hWnd; }
        }
    }

    internal sealed partial class AboutForm : System.Windows.Forms.Form
    {
        public bool ShowAgain;
        public AppSettings Settings;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.RichTextBox textBoxDescription;

        public AboutForm()
        {
            InitializeComponent();
        }

        public string Title
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
                    if (assemblyTitleAttribute.Title != "")
                    {
                        return assemblyTitleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyFilePath
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string Description
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
            }
        }

        public string Product
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)customAttributes[0]).Product;
            }
        }

        public string Copyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
            }
        }

        public string Company
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
