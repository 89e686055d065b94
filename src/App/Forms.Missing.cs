using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace App
{
    /// <summary>Designer code for the screens that come without it: each control a screen declares is created, in declaration order and
    /// named after its field, and laid out plainly in one panel; other components go into the returned container.</summary>
    internal static class DesignerLayout
    {
        internal static IContainer Build(Form form, Panel panel)
        {
            Container components = new Container();
            panel = panel ?? new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!typeof(Component).IsAssignableFrom(field.FieldType) || field.GetValue(form) != null)
                    continue;
                Component part = (Component)Activator.CreateInstance(field.FieldType);
                field.SetValue(form, part);
                if (part is Control control)
                {
                    control.Name = field.Name;
                    panel.Controls.Add(control);
                }
                else
                    components.Add(part);
            }
            form.Controls.Add(panel);
            return components;
        }
    }

    public sealed partial class MainForm2
    {
        private void InitializeComponent()
        {
            components = DesignerLayout.Build(this, null);
            column1 = new DataGridViewTextBoxColumn();
            dataGridView1.Columns.Add(column1);
            button1.DialogResult = DialogResult.OK;
            button2.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(640, 480);
        }

        /// <summary>Puts the grid in its panel and sizes the panel to the form, as OnSizeChanged keeps it.</summary>
        private void ArrangePanels()
        {
            panel1.Controls.Add(dataGridView1);
            dataGridView1.Dock = DockStyle.Fill;
            panel1.Size = new Size(Width - 55, Height - 160);
        }

        private void SetDefaultButton()
        {
            AcceptButton = button1;
            CancelButton = button2;
        }

        /// <summary>Hides the split containers, which hold nothing in this layout.</summary>
        private void HideComponents()
        {
            splitContainer1.Visible = false;
            splitContainer2.Visible = false;
            splitContainer3.Visible = false;
        }

        /// <summary>Stops the worker before the form closes.</summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            isRunning = false;
            if (workerThread != null && workerThread.IsAlive)
                workerThread.Join();
        }
    }

    public sealed partial class TreeDialog
    {
        private void InitializeComponent()
        {
            components = DesignerLayout.Build(this, null);
            button1.DialogResult = DialogResult.OK;
            button2.DialogResult = DialogResult.Cancel;
        }
    }

    public sealed partial class OptionsForm
    {
        private void InitializeComponent()
        {
            components = DesignerLayout.Build(this, null);
        }
    }

    internal sealed partial class AboutForm
    {
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel { ColumnCount = 1 };
            components = DesignerLayout.Build(this, tableLayoutPanel);
            Text = AssemblyTitle;
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = AssemblyVersion;
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;
            textBoxDescription.Text = AssemblyDescription;
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
        }
    }

    public sealed partial class PaletteForm
    {
        private void InitializeComponent()
        {
            swatchPanel = new FlowLayoutPanel();
            components = DesignerLayout.Build(this, swatchPanel);
        }
    }
}
