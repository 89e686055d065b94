/*
 * Two Windows Forms dialogs for a Navisworks plug-in. MainForm2 is built with a Z tolerance, which
 * it shows formatted in a text box. It fills its input combo box with a default source name for
 * the active document, followed by that document's selection set names. It gives callers a
 * bindable list of points and four bindable string lists, and keeps its panel sized to the window.
 * TreeDialog holds a public tree view and a flag that only its second constructor sets.
 */
namespace App{
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Autodesk.Navisworks.Controls;
using Autodesk.Navisworks.Api;
using Autodesk.Navisworks.Api.ComApi;
using Autodesk.Navisworks.Api.Interop.ComApi;
using System.Threading;
using Autodesk.Navisworks.Api.DocumentParts;
using PointItem = App.MepPoint;

public sealed partial class MainForm2 : Form
{
	/// <summary>
	/// The 1000 here only lasts until the constructor overwrites it with the caller's tolerance.
	/// </summary>
	double m_ZTolerance = 1000;
	Thread workerThread;
    bool isRunning;
	/// <summary>
	/// The COM API state object, read once when the form is created.
	/// </summary>
	InwOpState10 opState = ComApiBridge.State;
    BindingList<PointItem> items = new BindingList<PointItem>();
    BindingList<string> firstList = new BindingList<string>();
    BindingList<string> secondList = new BindingList<string>();
    BindingList<string> thirdList = new BindingList<string>();
    BindingList<string> fourthList = new BindingList<string>();
    private IContainer components;
    private Button button1;
    private Button button2;
    private DataGridView dataGridView1;
    private DataGridViewTextBoxColumn column1;
    private Label label1;
    private Label label2;
    private TextBox tol_textBox1;
    private Label label3;
    private Label label4;
    private Panel panel1;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label5;
    private ComboBox comboBox3;
    private ComboBox INPUT_comboBox;
    private Label label6;
    private ComboBox comboBox4;
    private Label label7;
    private Label label8;
    private ComboBox comboBox5;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer2;
    private SplitContainer splitContainer3;
    private Panel panel2;
    private delegate void PointAction(PointItem valrelioPoint);
    private delegate void PointCallback(PointItem valrelioPoint);
	public MainForm2(double aZTolerance)
	{
		InitializeComponent();
		FormExtentions.Resizable(dataGridView1, DataGridViewColumnHeadersHeightSizeMode.DisableResizing);
		ArrangePanels();
		SetDefaultButton();
		HideComponents();
		// The tolerance is stored before the text box is filled, so the box shows the caller's
		// value and not the field default.
		m_ZTolerance = aZTolerance;
		// The number is formatted with a format string loaded from resources.
		tol_textBox1.Text = m_ZTolerance.ToString(ResourceLoader.Message(14002));
		// The combo box text starts as the document's default source name, and the selection set
		// names are added as choices after it.
		INPUT_comboBox.Text = ItemSource.DefaultName(Autodesk.Navisworks.Api.Application.ActiveDocument);
    	foreach(string name in InputExtentions.SelectionSetNames(Autodesk.Navisworks.Api.Application.ActiveDocument))
    	{
    		var index = INPUT_comboBox.Items.Add(name);
    	}

		this.FormClosing += OnClosing;
    	}

	/// <summary>
	/// Returns the same list instance each time, so callers that add or remove points change the
	/// form's own list.
	/// </summary>
	public BindingList<PointItem> Items
	{
		get { return items; }
	}

public BindingList<string> FirstList
{
	get
	{
		return firstList;
	}
	set
	{
		// Replaces the list reference, and later reads of this property return the new list. The
		// other three list properties work the same way.
		firstList = value;
	}
}

public BindingList<string> SecondList
{
	get
	{
		return secondList;
	}
	set
	{
		secondList = value;
	}
}

public BindingList<string> ThirdList
{
	get
	{
		return thirdList;
	}
	set
	{
		thirdList = value;
	}
}

public BindingList<string> FourthList
{
	get
	{
		return fourthList;
	}
	set
	{
		fourthList = value;
	}
}


        protected override void OnSizeChanged(EventArgs ea)
        {
        	// The panel keeps fixed margins of 55 pixels in width and 160 in height. For example,
        	// an 800×600 form gives a 745×440 panel.
        	this.panel1.Size = new Size(this.Width - 55,this.Height-160);
        	base.OnSizeChanged(ea);
        }

        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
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
namespace App{
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Autodesk.Navisworks.Api;

    public sealed partial class TreeDialog : Form
    {
		bool treeOptional;
        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label2;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private Label label3;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private Label label4;
        private GroupBox groupBox1;
        private Button button1;
        private Button button2;
        public TreeView ItemTree;

        public TreeDialog()
        {
            InitializeComponent();
        }
        public TreeDialog(bool firstTime)
        {
			// Only this constructor sets the flag. The parameterless one leaves it false.
			treeOptional = firstTime;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
