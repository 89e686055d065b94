using System;
using System.Windows.Forms;

namespace App.Holders
{
    public sealed class FilterEditor
    {
        public CheckedListBox OptionsList;

        public GroupBox OptionsGroup;

        private Label searchLabel;

        private TextBox searchTextBox;

        private Label secondLabel;

        private TextBox secondTextBox;

        private Label thirdLabel;

        private TextBox thirdTextBox;

        private CheckBox optionCheckBox;

        private String name;

        private ViewMode mode;

        private String searchText = "";

        private System.Collections.Generic.List<String> choices;

        private FilterEditor()
        {
        }

        public String Name
        {
            get
            {
                return name;
            }
        }

        public ViewMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        public String SearchText
        {
            get
            {
                return searchText;
            }
            set
            {
                searchText = value;
                searchTextBox.Text = value;
            }
        }

        public System.Collections.Generic.List<String> Choices
        {
            get
            {
                return choices;
            }
        }

        public enum ViewMode
        {
            Simple,

            Advanced,

            Custom,
        }
    }
}
