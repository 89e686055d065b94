using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SingletonHolders
{
    public sealed partial class ElementFilterForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            categoryLabel = Named(new Label(), "categoryLabel");
            categoryComboBox = Named(new ComboBox(), "categoryComboBox");
            familyLabel = Named(new Label(), "familyLabel");
            familyComboBox = Named(new ComboBox(), "familyComboBox");
            typeLabel = Named(new Label(), "typeLabel");
            typeComboBox = Named(new ComboBox(), "typeComboBox");
            parameterLabel = Named(new Label(), "parameterLabel");
            parameterComboBox = Named(new ComboBox(), "parameterComboBox");
            prefixLabel = Named(new Label(), "prefixLabel");
            prefixTextBox = Named(new TextBox(), "prefixTextBox");
            valueTextBox = Named(new TextBox(), "valueTextBox");
            suffixTextBox = Named(new TextBox(), "suffixTextBox");
            patternTextBox = Named(new TextBox(), "patternTextBox");
            scopeGroupBox = Box(Named(new GroupBox(), "scopeGroupBox"), scopeAllRadioButton = Named(new RadioButton(), "scopeAllRadioButton"),
                scopeViewRadioButton = Named(new RadioButton(), "scopeViewRadioButton"), scopeSelectionRadioButton = Named(new RadioButton(), "scopeSelectionRadioButton"));
            matchGroupBox = Box(Named(new GroupBox(), "matchGroupBox"), matchExactRadioButton = Named(new RadioButton(), "matchExactRadioButton"),
                matchContainsRadioButton = Named(new RadioButton(), "matchContainsRadioButton"), matchStartsRadioButton = Named(new RadioButton(), "matchStartsRadioButton"),
                UseRegex = Named(new CheckBox(), "UseRegex"));
            sortGroupBox = Box(Named(new GroupBox(), "sortGroupBox"), sortNoneRadioButton = Named(new RadioButton(), "sortNoneRadioButton"),
                sortAscendingRadioButton = Named(new RadioButton(), "sortAscendingRadioButton"), sortDescendingRadioButton = Named(new RadioButton(), "sortDescendingRadioButton"),
                sortCustomRadioButton = Named(new RadioButton(), "sortCustomRadioButton"), sortTextBox = Named(new TextBox(), "sortTextBox"));
            outputGroupBox = Box(Named(new GroupBox(), "outputGroupBox"), outputNoneRadioButton = Named(new RadioButton(), "outputNoneRadioButton"),
                outputListRadioButton = Named(new RadioButton(), "outputListRadioButton"), outputReportRadioButton = Named(new RadioButton(), "outputReportRadioButton"),
                outputFileRadioButton = Named(new RadioButton(), "outputFileRadioButton"), outputTextBox = Named(new TextBox(), "outputTextBox"),
                browseButton = Named(new Button(), "browseButton"));
            includeGroupBox = Box(Named(new GroupBox(), "includeGroupBox"), CheckIncludeTypes = Named(new CheckBox(), "CheckIncludeTypes"),
                CheckIncludeFamilies = Named(new CheckBox(), "CheckIncludeFamilies"), CheckIncludeViews = Named(new CheckBox(), "CheckIncludeViews"),
                CheckIncludeSheets = Named(new CheckBox(), "CheckIncludeSheets"));
            limitGroupBox = Box(Named(new GroupBox(), "limitGroupBox"), UseLimit = Named(new CheckBox(), "UseLimit"),
                limitNoneRadioButton = Named(new RadioButton(), "limitNoneRadioButton"), limitFirstRadioButton = Named(new RadioButton(), "limitFirstRadioButton"),
                limitLastRadioButton = Named(new RadioButton(), "limitLastRadioButton"), limitRangeRadioButton = Named(new RadioButton(), "limitRangeRadioButton"),
                limitCountRadioButton = Named(new RadioButton(), "limitCountRadioButton"), limitNumericUpDown = Named(new NumericUpDown(), "limitNumericUpDown"));
            unitsFeetRadioButton = Named(new RadioButton(), "unitsFeetRadioButton");
            unitsMetersRadioButton = Named(new RadioButton(), "unitsMetersRadioButton");
            statusLabel = Named(new Label(), "statusLabel");
            summaryTextBox = Named(new TextBox { Multiline = true, ReadOnly = true, Size = new Size(400, 60) }, "summaryTextBox");
            applyButton = Named(new Button(), "applyButton");
            helpButton = Named(new Button(), "helpButton");
            okButton = Named(new Button { DialogResult = DialogResult.OK }, "okButton");
            okButton.Text = "OK";
            cancelButton = Named(new Button { DialogResult = DialogResult.Cancel }, "cancelButton");
            cancelButton.Text = "Cancel";
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            layout.Controls.AddRange(new Control[] { categoryLabel, categoryComboBox, familyLabel, familyComboBox, typeLabel, typeComboBox, parameterLabel, parameterComboBox,
                prefixLabel, prefixTextBox, valueTextBox, suffixTextBox, patternTextBox, scopeGroupBox, matchGroupBox, sortGroupBox, outputGroupBox, includeGroupBox,
                limitGroupBox, unitsFeetRadioButton, unitsMetersRadioButton, statusLabel, summaryTextBox, applyButton, helpButton, okButton, cancelButton });
            Controls.Add(layout);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
            Text = "ElementFilterForm";
        }

        private static T Named<T>(T control, string name) where T : Control
        {
            control.Name = name;
            if (control is Label || control is ButtonBase || control is GroupBox)
            {
                control.Text = name;
                control.AutoSize = true;
            }
            return control;
        }

        private static GroupBox Box(GroupBox box, params Control[] controls)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(controls);
            box.Controls.Add(panel);
            return box;
        }
    }
}
