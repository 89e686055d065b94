/*
 * Shows an about box whose text properties read metadata attributes from the running assembly each
 * time they are read, with no caching. Each property looks up one attribute type by reflection.
 * All of them except AssemblyTitle return an empty string when the attribute is absent.
 * AssemblyTitle falls back to the assembly's file name instead. KeepOpen and Settings are public
 * fields that callers set on the dialog. Dispose releases the designer component container before
 * the base form's own cleanup.
 */
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace App.Singletons
{
    internal sealed partial class AboutDialog : Form
    {
        public bool KeepOpen;

        public AppInfo Settings;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private PictureBox pictureBox1;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Button button1;

        private Button button2;

        private RichTextBox richTextBox1;

        public AboutDialog()
        {
            InitializeComponent();
        }

        public string AssemblyTitle
        {
            get
            {
                // GetExecutingAssembly is the assembly that contains this class, so the values
                // come from its attributes and not from whichever program hosts it. Passing false
                // for inherit limits the lookup to attributes declared directly on the assembly.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length != 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // A title attribute that is present but empty is treated like a missing one,
                    // so this branch never returns a blank title.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string VersionText
        {
            // Version.ToString returns all four parts, for example 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string Description
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    // An empty string instead of null lets callers assign the result to a label
                    // without a null check.
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string Product
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string Copyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string Company
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not on the finalizer path
        /// where disposing is false.
        /// </summary>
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
