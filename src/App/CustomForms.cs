/*
 * Declares three Windows Forms dialogs as partial classes. Each constructor calls
 * InitializeComponent, and no control field is assigned anywhere else in this code, so every
 * control field stays null until that call returns. OptionsForm holds option values in public
 * fields with preset defaults, two of them fetched from ResourceLoader while the form is built.
 * AboutForm reads the executing assembly's metadata attributes to produce display text.
 * PaletteForm holds 257 swatch buttons plus a chosen color and swatch index, and all three forms
 * release their components container in the same Dispose override.
 */
using Autodesk.Navisworks.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App {
	public sealed partial class OptionsForm : Form {
		/// <summary>
		/// The field initializers further down run before this constructor body, including the two
		/// ResourceLoader.GetString calls. Those values are therefore already set when
		/// InitializeComponent runs, and an exception from either lookup ends construction before
		/// any control exists.
		/// </summary>
		public OptionsForm() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Only the components container is released here, and only on the explicit path (disposing
		/// true) when it was created. When called from the finalizer (disposing false), managed
		/// objects are left alone. base.Dispose must still run in every case so Form can release
		/// the window handle and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// These bool option fields start false by language default, so each option is off until a
		/// caller or the form sets it.
		/// </summary>
		public bool EnableAutoSave;

		public bool EnableLogging;

		public bool EnableNotifications;

		public bool EnableCompression;

		/// <summary>
		/// RetryCount starts at 0 by default, unlike the other int options further down, which are
		/// initialised to -1.
		/// </summary>
		public int RetryCount;

		public bool UseProxy;

		public bool ShowToolbar;

		public bool AllowOverwrite;

		public bool RememberFolder;

		public bool ConfirmDelete;

		public bool IncludeSubfolders;

		public bool OpenOnStartup;

		public bool MinimizeToTray;

		public bool StartMinimized;

		private IContainer components;

		private Button button1;

		private Button button2;

		private ComboBox comboBox1;

		private Label label1;

		private RadioButton radioButton1;

		private RadioButton radioButton2;

		private RadioButton radioButton3;

		private TextBox textBox1;

		private ComboBox comboBox2;

		private Label label2;

		private Label label3;

		private TextBox textBox2;

		private GroupBox groupBox1;

		/// <summary>
		/// This check box is public, unlike most controls here, so code outside the form can read
		/// or change it directly. It is null until InitializeComponent has run.
		/// </summary>
		public CheckBox ShowAdvancedCheckBox;

		private RadioButton radioButton4;

		private RadioButton radioButton5;

		private RadioButton radioButton6;

		private GroupBox groupBox2;

		private Label label4;

		private GroupBox groupBox3;

		private RadioButton radioButton7;

		private RadioButton radioButton8;

		private RadioButton radioButton9;

		private RadioButton radioButton10;

		private TextBox textBox3;

		private GroupBox groupBox4;

		private TextBox textBox4;

		private RadioButton radioButton11;

		private RadioButton radioButton12;

		private RadioButton radioButton13;

		private RadioButton radioButton14;

		private Button button3;

		private GroupBox groupBox5;

		/// <summary>
		/// These four check boxes are public like ShowAdvancedCheckBox, so callers can reach them
		/// directly once the form is constructed.
		/// </summary>
		public CheckBox VerboseCheckBox;

		public CheckBox BackupCheckBox;

		public CheckBox ShowHiddenCheckBox;

		public CheckBox ReadOnlyCheckBox;

		private ComboBox comboBox3;

		private Label label5;

		private ComboBox comboBox4;

		private Label label6;

		private GroupBox groupBox6;

		private NumericUpDown numericUpDown1;

		private TextBox textBox5;

		private TextBox textBox6;

		private RadioButton radioButton15;

		private RadioButton radioButton16;

		private RadioButton radioButton17;

		private RadioButton radioButton18;

		private RadioButton radioButton19;

		/// <summary>
		/// Also public, and subject to the same rule: it is null before InitializeComponent has
		/// run.
		/// </summary>
		public CheckBox ShowTooltipsCheckBox;

		private RadioButton radioButton20;

		private RadioButton radioButton21;

		private Button button4;

		private TextBox textBox7;

		private Button button5;

		private ToolTip toolTip1;

		/// <summary>
		/// The integer settings in this block start at -1 rather than 0. Code that reads them must
		/// treat -1 as a distinct starting value and not as a count or size.
		/// </summary>
		public int Priority = -1;

		public string Label = "";

		public int MaxItems = -1;

		public int MinLength = -1;

		public int MaxLength = -1;

		public int Tolerance = -1;

		public int Threshold = -1;

		public int Level = -1;

		/// <summary>
		/// Scale starts at 50.0, while Ratio and Opacity start at 1.0. These are the only double
		/// settings and the only ones with non-zero numeric defaults.
		/// </summary>
		public double Scale = 50.0;

		public double Ratio = 1.0;

		/// <summary>
		/// Filled from ResourceLoader at construction time, so its text depends on what the loader
		/// returns for this key. Every new OptionsForm repeats the lookup.
		/// </summary>
		public string DefaultValue = ResourceLoader.GetString(6951);

		public string Prefix = "";

		public string Suffix = "";

		public int Columns = -1;

		public int Rows = -1;

		public int Depth = -1;

		public int Quality = -1;

		public string Separator = "";

		public string Footer = "";

		public string Header = "";

		public string Filter = "";

		public string Pattern = "";

		/// <summary>
		/// Declaring a field named Opacity in this class hides Form's Opacity property for code
		/// that uses an OptionsForm reference. Assigning it therefore does not change the window's
		/// transparency.
		/// </summary>
		public double Opacity = 1.0;

		public string Encoding = "";

		public string Template = "";

		public string Extension = "";

		public string Culture = "";

		public string Author = "";

		public string Comment = "";

		/// <summary>
		/// Tags, Exclusions and Inclusions each start as a new empty list per form instance, so
		/// they are never null right after construction. Callers can add to them without checking
		/// first.
		/// </summary>
		public List<string> Tags = new List<string>();

		public string Category = "";

		public string Keyword = "";

		public List<string> Exclusions = new List<string>();

		public List<string> Inclusions = new List<string>();

		/// <summary>
		/// IsEnabled is the only option flag that starts true.
		/// </summary>
		public bool IsEnabled = true;

		private List<string> entries = new List<string>();

		public string Notes = "";

		/// <summary>
		/// Like DefaultValue, this is looked up through ResourceLoader during construction, before
		/// the constructor body runs.
		/// </summary>
		public string Signature = ResourceLoader.GetString(30870);
	}

	internal sealed partial class AboutForm : Form {
		/// <summary>
		/// The Assembly properties below are computed on each read and keep no state of their own.
		/// They can be read before or after InitializeComponent.
		/// </summary>
		public AboutForm() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Uses the first AssemblyTitleAttribute on the executing assembly, which is the assembly
		/// holding this form, not the host application. An empty title, or no attribute at all,
		/// falls through to the file-name fallback below.
		/// </summary>
		public string AssemblyTitle {
			get {
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				string result;
				if (customAttributes.Length > 0) {
					AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
					if (assemblyTitleAttribute.Title != "") {
						result = assemblyTitleAttribute.Title;
						return result;
					}
				}
				// The fallback strips the folder and extension from the assembly's CodeBase
				// location. For example, a CodeBase ending in "/plugins/App.dll" yields "App".
				result = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
				return result;
			}
		}

		public string AssemblyVersion {
			get {
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// This property and the three that follow share one rule: they return the first matching
		/// attribute's text, or an empty string when the assembly carries no such attribute.
		/// </summary>
		public string AssemblyDescription {
			get {
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				string result;
				if (customAttributes.Length == 0) {
					result = "";
				} else {
					result = ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
				}
				return result;
			}
		}

		public string AssemblyProduct {
			get {
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				string result;
				if (customAttributes.Length == 0) {
					result = "";
				} else {
					result = ((AssemblyProductAttribute)customAttributes[0]).Product;
				}
				return result;
			}
		}

		public string AssemblyCopyright {
			get {
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				string result;
				if (customAttributes.Length == 0) {
					result = "";
				} else {
					result = ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
				}
				return result;
			}
		}

		public string AssemblyCompany {
			get {
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				string result;
				if (customAttributes.Length == 0) {
					result = "";
				} else {
					result = ((AssemblyCompanyAttribute)customAttributes[0]).Company;
				}
				return result;
			}
		}

		/// <summary>
		/// Follows the same pattern as OptionsForm. The components container is disposed only on
		/// the explicit path, and base.Dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A public flag that starts false. Nothing in this class sets it, so its value comes from
		/// other code.
		/// </summary>
		public bool IsUpdateChecked;

		/// <summary>
		/// A public reference to a PluginHost that stays null until some other code assigns it.
		/// Nothing in this class sets it.
		/// </summary>
		public PluginHost HostWindow;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel;

		private PictureBox logoPictureBox;

		private Label labelProductName;

		private Label labelVersion;

		private Label labelCopyright;

		private Label labelCompanyName;

		private Button okButton;

		private Button checkUpdateButton;

		private RichTextBox textBoxDescription;
	}

	public sealed partial class PaletteForm : Form {
		/// <summary>
		/// Control fields, including every swatch button, are null until InitializeComponent
		/// returns.
		/// </summary>
		public PaletteForm() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Same disposal pattern as the other two forms. Only the components container is released
		/// here, and base.Dispose then handles the window and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Starts as the default Color value, which equals Color.Empty. A reader can compare
		/// against Color.Empty to see that no color has been assigned.
		/// </summary>
		public Color SelectedColor;

		private IContainer components;

		private FlowLayoutPanel swatchPanel;

		/// <summary>
		/// swatchButton1 through swatchButton257 are 257 individually declared button fields with
		/// no array or collection over them in this code. Any code that iterates the swatches has
		/// to go through swatchPanel's controls or name each field.
		/// </summary>
		private Button swatchButton1;
		private Button swatchButton2;
		private Button swatchButton3;
		private Button swatchButton4;
		private Button swatchButton5;
		private Button swatchButton6;
		private Button swatchButton7;
		private Button swatchButton8;
		private Button swatchButton9;
		private Button swatchButton10;
		private Button swatchButton11;
		private Button swatchButton12;
		private Button swatchButton13;
		private Button swatchButton14;
		private Button swatchButton15;
		private Button swatchButton16;
		private Button swatchButton17;
		private Button swatchButton18;
		private Button swatchButton19;
		private Button swatchButton20;
		private Button swatchButton21;
		private Button swatchButton22;
		private Button swatchButton23;
		private Button swatchButton24;
		private Button swatchButton25;
		private Button swatchButton26;
		private Button swatchButton27;
		private Button swatchButton28;
		private Button swatchButton29;
		private Button swatchButton30;
		private Button swatchButton31;
		private Button swatchButton32;
		private Button swatchButton33;
		private Button swatchButton34;
		private Button swatchButton35;
		private Button swatchButton36;
		private Button swatchButton37;
		private Button swatchButton38;
		private Button swatchButton39;
		private Button swatchButton40;
		private Button swatchButton41;
		private Button swatchButton42;
		private Button swatchButton43;
		private Button swatchButton44;
		private Button swatchButton45;
		private Button swatchButton46;
		private Button swatchButton47;
		private Button swatchButton48;
		private Button swatchButton49;
		private Button swatchButton50;
		private Button swatchButton51;
		private Button swatchButton52;
		private Button swatchButton53;
		private Button swatchButton54;
		private Button swatchButton55;
		private Button swatchButton56;
		private Button swatchButton57;
		private Button swatchButton58;
		private Button swatchButton59;
		private Button swatchButton60;
		private Button swatchButton61;
		private Button swatchButton62;
		private Button swatchButton63;
		private Button swatchButton64;
		private Button swatchButton65;
		private Button swatchButton66;
		private Button swatchButton67;
		private Button swatchButton68;
		private Button swatchButton69;
		private Button swatchButton70;
		private Button swatchButton71;
		private Button swatchButton72;
		private Button swatchButton73;
		private Button swatchButton74;
		private Button swatchButton75;
		private Button swatchButton76;
		private Button swatchButton77;
		private Button swatchButton78;
		private Button swatchButton79;
		private Button swatchButton80;
		private Button swatchButton81;
		private Button swatchButton82;
		private Button swatchButton83;
		private Button swatchButton84;
		private Button swatchButton85;
		private Button swatchButton86;
		private Button swatchButton87;
		private Button swatchButton88;
		private Button swatchButton89;
		private Button swatchButton90;
		private Button swatchButton91;
		private Button swatchButton92;
		private Button swatchButton93;
		private Button swatchButton94;
		private Button swatchButton95;
		private Button swatchButton96;
		private Button swatchButton97;
		private Button swatchButton98;
		private Button swatchButton99;
		private Button swatchButton100;
		private Button swatchButton101;
		private Button swatchButton102;
		private Button swatchButton103;
		private Button swatchButton104;
		private Button swatchButton105;
		private Button swatchButton106;
		private Button swatchButton107;
		private Button swatchButton108;
		private Button swatchButton109;
		private Button swatchButton110;
		private Button swatchButton111;
		private Button swatchButton112;
		private Button swatchButton113;
		private Button swatchButton114;
		private Button swatchButton115;
		private Button swatchButton116;
		private Button swatchButton117;
		private Button swatchButton118;
		private Button swatchButton119;
		private Button swatchButton120;
		private Button swatchButton121;
		private Button swatchButton122;
		private Button swatchButton123;
		private Button swatchButton124;
		private Button swatchButton125;
		private Button swatchButton126;
		private Button swatchButton127;
		private Button swatchButton128;
		private Button swatchButton129;
		private Button swatchButton130;
		private Button swatchButton131;
		private Button swatchButton132;
		private Button swatchButton133;
		private Button swatchButton134;
		private Button swatchButton135;
		private Button swatchButton136;
		private Button swatchButton137;
		private Button swatchButton138;
		private Button swatchButton139;
		private Button swatchButton140;
		private Button swatchButton141;
		private Button swatchButton142;
		private Button swatchButton143;
		private Button swatchButton144;
		private Button swatchButton145;
		private Button swatchButton146;
		private Button swatchButton147;
		private Button swatchButton148;
		private Button swatchButton149;
		private Button swatchButton150;
		private Button swatchButton151;
		private Button swatchButton152;
		private Button swatchButton153;
		private Button swatchButton154;
		private Button swatchButton155;
		private Button swatchButton156;
		private Button swatchButton157;
		private Button swatchButton158;
		private Button swatchButton159;
		private Button swatchButton160;
		private Button swatchButton161;
		private Button swatchButton162;
		private Button swatchButton163;
		private Button swatchButton164;
		private Button swatchButton165;
		private Button swatchButton166;
		private Button swatchButton167;
		private Button swatchButton168;
		private Button swatchButton169;
		private Button swatchButton170;
		private Button swatchButton171;
		private Button swatchButton172;
		private Button swatchButton173;
		private Button swatchButton174;
		private Button swatchButton175;
		private Button swatchButton176;
		private Button swatchButton177;
		private Button swatchButton178;
		private Button swatchButton179;
		private Button swatchButton180;
		private Button swatchButton181;
		private Button swatchButton182;
		private Button swatchButton183;
		private Button swatchButton184;
		private Button swatchButton185;
		private Button swatchButton186;
		private Button swatchButton187;
		private Button swatchButton188;
		private Button swatchButton189;
		private Button swatchButton190;
		private Button swatchButton191;
		private Button swatchButton192;
		private Button swatchButton193;
		private Button swatchButton194;
		private Button swatchButton195;
		private Button swatchButton196;
		private Button swatchButton197;
		private Button swatchButton198;
		private Button swatchButton199;
		private Button swatchButton200;
		private Button swatchButton201;
		private Button swatchButton202;
		private Button swatchButton203;
		private Button swatchButton204;
		private Button swatchButton205;
		private Button swatchButton206;
		private Button swatchButton207;
		private Button swatchButton208;
		private Button swatchButton209;
		private Button swatchButton210;
		private Button swatchButton211;
		private Button swatchButton212;
		private Button swatchButton213;
		private Button swatchButton214;
		private Button swatchButton215;
		private Button swatchButton216;
		private Button swatchButton217;
		private Button swatchButton218;
		private Button swatchButton219;
		private Button swatchButton220;
		private Button swatchButton221;
		private Button swatchButton222;
		private Button swatchButton223;
		private Button swatchButton224;
		private Button swatchButton225;
		private Button swatchButton226;
		private Button swatchButton227;
		private Button swatchButton228;
		private Button swatchButton229;
		private Button swatchButton230;
		private Button swatchButton231;
		private Button swatchButton232;
		private Button swatchButton233;
		private Button swatchButton234;
		private Button swatchButton235;
		private Button swatchButton236;
		private Button swatchButton237;
		private Button swatchButton238;
		private Button swatchButton239;
		private Button swatchButton240;
		private Button swatchButton241;
		private Button swatchButton242;
		private Button swatchButton243;
		private Button swatchButton244;
		private Button swatchButton245;
		private Button swatchButton246;
		private Button swatchButton247;
		private Button swatchButton248;
		private Button swatchButton249;
		private Button swatchButton250;
		private Button swatchButton251;
		private Button swatchButton252;
		private Button swatchButton253;
		private Button swatchButton254;
		private Button swatchButton255;
		private Button swatchButton256;
		private Button swatchButton257;

		/// <summary>
		/// Starts at -1, which matches no swatch in the 1-to-257 numbering of the button fields, so
		/// -1 is distinct from any button number.
		/// </summary>
		public int SelectedSwatch = -1;
	}
}
