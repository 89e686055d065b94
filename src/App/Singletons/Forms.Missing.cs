using System.Windows.Forms;

namespace App.Singletons
{
    // Designer code for the dialogs that come without it (App.DesignerLayout creates each declared control, laid out plainly).
    internal sealed partial class AboutDialog
    {
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel { ColumnCount = 1 };
            components = DesignerLayout.Build(this, tableLayoutPanel1);
            Text = AssemblyTitle;
            label1.Text = Product;
            label2.Text = VersionText;
            label3.Text = Copyright;
            label4.Text = Company;
            richTextBox1.Text = Description;
        }
    }

    public sealed partial class MainForm
    {
        private void InitializeComponent()
        {
            components = DesignerLayout.Build(this, null);
            Text = defaultTitle;
        }
    }

    public sealed partial class EntityFilterForm
    {
        private void InitializeComponent() => components = DesignerLayout.Build(this, null);
    }

    public sealed partial class MappingForm
    {
        private void InitializeComponent() => components = DesignerLayout.Build(this, null);

        private void SetStartPosition() => StartPosition = FormStartPosition.CenterScreen;
    }

    public sealed partial class TreeSelectionForm
    {
        private void InitializeComponent() => components = DesignerLayout.Build(this, null);
    }

    public sealed partial class MappingDialog
    {
        private void InitializeComponent() => components = DesignerLayout.Build(this, null);
    }

    public sealed partial class PropertiesDialog
    {
        private void InitializeComponent()
        {
            components = DesignerLayout.Build(this, null);
            Text = titleText;
        }
    }
}
