/*
 * Report settings that sit beside the controls showing them: a layer checklist, an options group
 * and text boxes. The constructor is private, so only the class itself can create instances.
 * FileName and Warnings have no setters, so only the class can change them. Prefix starts as an
 * empty string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Singletons
{
    public sealed class ReportOptions
    {
        public CheckedListBox LayerCheckList;

        public GroupBox OptionsGroup;

        private Label label1;

        private TextBox textBox1;

        private Label label2;

        private TextBox textBox2;

        private Label label3;

        private TextBox textBox3;

        private CheckBox checkBox1;

        private string fileName;

        private ReportFormat format;

        private List<string> warnings;

        private string prefix = "";

        private ReportOptions()
        {
        }

        public string FileName
        {
            get { return fileName; }
        }

        public ReportFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Prefix keeps the field and textBox1 in step on every assignment.
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set
            {
                // The field is written before the box, so Prefix returns the new value even while
                // the text box updates.
                prefix = value;
                textBox1.Text = value;
            }
        }

        public List<string> Warnings
        {
            get { return warnings; }
        }

        public enum ReportFormat
        {
            Plain = 0,
            Tabular = 1,
            Detailed = 2,
        }
    }
}
