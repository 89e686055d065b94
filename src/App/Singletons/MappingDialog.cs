/*
 * A mapping form that can be built with or without a drawing document and an activity flag, and
 * that exposes its tree of mappings publicly as MappingTree. The four constructors differ only in
 * which of document and isActive they assign before InitializeComponent. isActive stays false
 * unless it is passed, except in the document-only overload, which forces it to true. document
 * stays null in the first two overloads, so code that reads it must allow for that.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace App.Singletons
{
    public sealed partial class MappingDialog : Form
    {
        private bool isActive;

        private Document document;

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

        public TreeView MappingTree;

        public MappingDialog()
        {
            InitializeComponent();
        }

        public MappingDialog(bool isActive)
        {
            // The flag is stored before the controls are built, so it is already in place during
            // that setup.
            this.isActive = isActive;
            InitializeComponent();
        }

        public MappingDialog(Document document)
        {
            this.document = document;
            isActive = true;
            InitializeComponent();
        }

        public MappingDialog(Document document, bool isActive)
        {
            this.document = document;
            this.isActive = isActive;
            InitializeComponent();
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose, then the base form cleans
        /// up.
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
