/*
 * Declares a dialog form whose public fields carry filter settings, indexes, text values, name
 * lists and Revit document and element references between the form and the code that shows it. The
 * constructor builds the controls through InitializeComponent. Dispose releases the component
 * container before the base form cleanup runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace SingletonHolders
{
	public sealed partial class ElementFilterForm : Form
	{
		/// <summary>
		/// The index fields start at -1, a value no zero-based list or combo box position takes, so
		/// a caller can tell that nothing has been chosen yet.
		/// </summary>
		public int SelectedRow = -1;

		public string SelectedText = "";

		public int StartIndex = -1;

		public int EndIndex = -1;

		public int FirstIndex = -1;

		public int LastIndex = -1;

		public int ParentIndex = -1;

		public bool IncludeHidden;

		public bool IncludeLocked;

		public bool IncludeGrouped;

		public bool IncludeLinked;

		public int SortMode;

		public int TypeIndex = -1;

		public bool ShowPreview;

		public bool ShowHeaders;

		/// <summary>
		/// Tolerance starts at 50.0 and Scale at 1.0, so a caller that reads them without setting
		/// them gets these values rather than zero.
		/// </summary>
		public double Tolerance = 50.0;

		public double Scale = 1.0;

		public string DefaultPrefix = "";

		public string HeaderText = "";

		public string FooterText = "";

		public int ParamIndex = -1;

		public int ColumnIndex = -1;

		public int GroupIndex = -1;

		public int RowCount = -1;

		public string FilterName = "";

		public bool AllowMultiple;

		public bool ApplyToAll;

		public bool KeepOpen;

		public bool ExportOnClose;

		public bool RememberChoice;

		public string FilterValue = "";

		public string FilterPrefix = "";

		public string FilterSuffix = "";

		public string FilterPattern = "";

		public double Ratio = 1.0;

		public string LabelText = "";

		public string TitleText = "";

		public string ValueText = "";

		public string SeparatorText = "";

		public string ReportText = "";

		public string ExtraText = "";

		/// <summary>
		/// The name lists start empty rather than null, so callers can add to them or loop over
		/// them at once.
		/// </summary>
		public List<string> Categories = new List<string>();

		public string CurrentCategory = "";

		public string CurrentFamily = "";

		public List<string> Families = new List<string>();

		public List<string> Types = new List<string>();

		public bool IsEnabled = true;

		public bool IsDirty;

		public bool IsLoaded;

		/// <summary>
		/// The Revit references start null and stay null until a caller assigns them, so code that
		/// reads them must check first.
		/// </summary>
		public ElementId SelectedElementId;

		public Document ActiveDocument;

		private StorageContext storageContext;

		public Element SelectedElement;

		private List<string> itemNames = new List<string>();

		/// <summary>
		/// StatusText begins with a non-empty default, unlike the other text fields, which start as
		/// empty strings.
		/// </summary>
		public string StatusText = "Ductwork";

		private IContainer components;

		private Button okButton;

		private Button cancelButton;

		private ComboBox categoryComboBox;

		private Label categoryLabel;

		private RadioButton scopeAllRadioButton;

		private RadioButton scopeViewRadioButton;

		private RadioButton scopeSelectionRadioButton;

		private TextBox prefixTextBox;

		private ComboBox familyComboBox;

		private Label familyLabel;

		private Label prefixLabel;

		private TextBox valueTextBox;

		private GroupBox matchGroupBox;

		/// <summary>
		/// This check box is public, so callers can read its checked state after the dialog closes
		/// without a separate field.
		/// </summary>
		public CheckBox UseRegex;

		private RadioButton matchExactRadioButton;

		private RadioButton matchContainsRadioButton;

		private RadioButton matchStartsRadioButton;

		private GroupBox scopeGroupBox;

		private Label statusLabel;

		private GroupBox sortGroupBox;

		private RadioButton sortNoneRadioButton;

		private RadioButton sortAscendingRadioButton;

		private RadioButton sortDescendingRadioButton;

		private RadioButton sortCustomRadioButton;

		private TextBox sortTextBox;

		private GroupBox outputGroupBox;

		private TextBox outputTextBox;

		private RadioButton outputNoneRadioButton;

		private RadioButton outputListRadioButton;

		private RadioButton outputReportRadioButton;

		private RadioButton outputFileRadioButton;

		private Button browseButton;

		private GroupBox includeGroupBox;

		public CheckBox CheckIncludeTypes;

		public CheckBox CheckIncludeFamilies;

		public CheckBox CheckIncludeViews;

		public CheckBox CheckIncludeSheets;

		private ComboBox typeComboBox;

		private Label typeLabel;

		private ComboBox parameterComboBox;

		private Label parameterLabel;

		private GroupBox limitGroupBox;

		private NumericUpDown limitNumericUpDown;

		private TextBox suffixTextBox;

		private TextBox patternTextBox;

		private RadioButton limitNoneRadioButton;

		private RadioButton limitFirstRadioButton;

		private RadioButton limitLastRadioButton;

		private RadioButton limitRangeRadioButton;

		private RadioButton limitCountRadioButton;

		public CheckBox UseLimit;

		private RadioButton unitsFeetRadioButton;

		private RadioButton unitsMetersRadioButton;

		private Button applyButton;

		private TextBox summaryTextBox;

		private Button helpButton;

		private ToolTip toolTip;

		/// <summary>
		/// The control fields stay null until InitializeComponent has run.
		/// </summary>
		public ElementFilterForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose container was never created, and the disposing
			// flag limits this cleanup to explicit disposal rather than finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
