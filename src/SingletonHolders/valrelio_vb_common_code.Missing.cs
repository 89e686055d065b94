using System;
using System.Drawing;
using System.Windows.Forms;

namespace SingletonHolders
{
    public sealed partial class PlacementOptions
    {
        /// <summary>Writes the pending points' values into the document: its work is not in the code (nothing starts RevitMainApp.BeginPendingWork).</summary>
        public void updateParametersValues(Autodesk.Revit.DB.Document document) => throw new NotImplementedException("its work is not in the code");
    }

    internal sealed partial class AboutForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 6 };
            logoPictureBox = new PictureBox { Dock = DockStyle.Fill };
            labelProductName = new Label { Text = Product, AutoSize = true };
            labelVersion = new Label { Text = AssemblyFilePath, AutoSize = true };
            labelCopyright = new Label { Text = Copyright, AutoSize = true };
            labelCompanyName = new Label { Text = Company, AutoSize = true };
            textBoxDescription = new RichTextBox { Text = Description, ReadOnly = true, Dock = DockStyle.Fill };
            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            tableLayoutPanel.Controls.Add(logoPictureBox, 0, 0);
            tableLayoutPanel.SetRowSpan(logoPictureBox, 6);
            tableLayoutPanel.Controls.Add(labelProductName, 1, 0);
            tableLayoutPanel.Controls.Add(labelVersion, 1, 1);
            tableLayoutPanel.Controls.Add(labelCopyright, 1, 2);
            tableLayoutPanel.Controls.Add(labelCompanyName, 1, 3);
            tableLayoutPanel.Controls.Add(textBoxDescription, 1, 4);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            tableLayoutPanel.Controls.Add(buttons, 1, 5);
            Controls.Add(tableLayoutPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(435, 283);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = Title;
        }
    }

    public sealed partial class ProjectSetupForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
            label1 = new Label { Name = "label1", Text = "label1", AutoSize = true };
            label2 = new Label { Name = "label2", Text = "label2", AutoSize = true };
            label3 = new Label { Name = "label3", Text = "label3", AutoSize = true };
            label4 = new Label { Name = "label4", Text = "label4", AutoSize = true };
            textBox1 = new TextBox { Name = "textBox1" };
            textBox2 = new TextBox { Name = "textBox2" };
            textBox3 = new TextBox { Name = "textBox3" };
            textBox4 = new TextBox { Name = "textBox4" };
            textBox5 = new TextBox { Name = "textBox5" };
            textBox6 = new TextBox { Name = "textBox6" };
            textBox7 = new TextBox { Name = "textBox7" };
            textBox8 = new TextBox { Name = "textBox8" };
            textBox9 = new TextBox { Name = "textBox9" };
            textBox10 = new TextBox { Name = "textBox10" };
            layout.Controls.AddRange(new Control[] { label1, textBox1, textBox2, textBox3, label2, textBox4, textBox5, textBox6, label3, textBox7, textBox8, textBox9, label4, textBox10 });
            groupBox1 = new GroupBox { Name = "groupBox1", Text = "groupBox1", Dock = DockStyle.Bottom, Height = 160 };
            LayerTree = new TreeView { Name = "LayerTree", Dock = DockStyle.Fill };
            groupBox1.Controls.Add(LayerTree);
            button1 = new Button { Name = "button1", Text = "button1", DialogResult = DialogResult.OK };
            button2 = new Button { Name = "button2", Text = "button2", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 35 };
            buttons.Controls.Add(button2);
            buttons.Controls.Add(button1);
            Controls.Add(layout);
            Controls.Add(groupBox1);
            Controls.Add(buttons);
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(520, 360);
            Text = "ProjectSetupForm";
        }
    }
}
