/*
 * A Windows Forms dialogue for choosing drawing layers: the caller sets Mode, MepMode, caption_,
 * LayerSel and the document, shows the form, and reads LayerSel after it closes. On load, LayerSel
 * is upper-cased, FullList is filled according to Mode, and FilterLayerList builds the visible
 * list from FullList, the filter text and LayerSel. In the checklist modes, ItemCheck keeps
 * LayerSel in step with each tick. Mode 20 swaps in a single-choice list that closes the form on
 * the first pick. Modes 0 and 1 read the layer table, so they need a document set before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using VALRELIO_Utils;
using App.Singletons;

namespace JalreTec
{
    /// <summary>
    /// Dialogue to select and return one or more DWG layers
    /// </summary>
    public partial class LayerSelect : Form
    {
        /// <summary>
        /// Modes 3 and 4 add layers only when this is true; otherwise FullList stays as the caller
        /// left it.
        /// </summary>
        public bool MepMode;
        /// <summary>
        /// Values 0, 1, 3 and 4 fill FullList and 20 selects the single-choice list; 2 and any
        /// other value leave FullList untouched.
        /// </summary>
        public int Mode;

        #region Properties

        #region Selected Layer list
        /// <summary>
        /// Compared in upper case; a caller may preset entries to show them already ticked.
        /// </summary>
        public List<string> LayerSel = new List<string>();
        #endregion

        #region Full DWG Layer List
        /// <summary>
        /// Holds names in their drawing case; every comparison upper-cases both sides.
        /// </summary>
        public List<string> FullList = new List<string>();
        #endregion

        /// <summary>
        /// Replaces the window title only when it is non-empty.
        /// </summary>
        public string caption_ = "";

        #region CurrentDoc
        private Document _cdoc;

        public Document CurrentDoc
        {
            get { return _cdoc; }
            set { _cdoc = value; }
        }
        #endregion

        #endregion

        private IContainer components;
        private CheckedListBox chkBoxLayerList;
        private Button btnOk;
        private TextBox txtBoxFilterText;
        private Label lblFilter;
        private CheckBox chkSelectAll;
        private ListBox singleLayerListBox;
        private CheckBox chkShowAll;

        public LayerSelect()
        {
            InitializeComponent();
        }

        public LayerSelect(Document doc)
        {
            _cdoc = doc;
            InitializeComponent();
        }

        #region Methods
        #region Private
        #region Button Click Methods
        /// <summary>
        /// btnOk is both AcceptButton and CancelButton with DialogResult.Cancel, so Enter, Escape
        /// and a click all just close the form; the choice is carried in LayerSel.
        /// </summary>
        void OkBtnClickHandler(object sender, EventArgs e)
        {
            this.Close();
        }

        void LayerSelect_Load(object sender, EventArgs e)
        {
            // FilterLayerList and ItemCheck test LayerSel against upper-cased names, so a
            // mixed-case preset entry would otherwise never show as ticked.
            for (int i = 0; i < LayerSel.Count; i++)
            {
                LayerSel[i] = LayerSel[i].ToUpper();
            }
            if (!string.IsNullOrEmpty(caption_))
                this.Text = caption_;
            List<string> mepResult = null;
            switch (Mode)
            {
                case 0://standard everything
                    GetAllLayers();
                    break;
                case 1://FULL list
                    // Replaces FullList outright, while the other modes append to it.
                    FullList = Doc.GetDocLayers(_cdoc);
                    break;
                case 3:// MEP Equipment Layers ONLY
                    if (MepMode)
                    {
                        List<string> layersMEP = new List<string>();
                        // Both calls write into the same mepResult, so each result is copied into
                        // layersMEP before the next call.
                        MepLayers.GetMepLayers(ref mepResult);
                        layersMEP.AddRange(mepResult);
                        MepLayers.GetMepConceptualLayers(ref mepResult);
                        layersMEP.AddRange(mepResult);
                        layersMEP.Sort();
                        if (layersMEP != null) { FullList.AddRange(layersMEP); }
                    }
                    break;
                case 4:// MEP Spool Layers ONLY
                    if (MepMode)
                    {
                        List<string> layerList = null;
                        MepLayers.GetMepSpoolLayers(ref layerList);
                        if (layerList != null) { FullList.AddRange(layerList); }
                    }
                    break;
                case 20:// Only one value may be selected only
                    chkShowAll.Visible = false;
                    chkSelectAll.Visible = false;
                    chkBoxLayerList.Visible = false;
                    singleLayerListBox.Visible = true;
                    // Picking an item closes the form itself, so this button only serves to leave
                    // without a choice.
                    btnOk.Text = "Cancel";
                    break;
                case 2:// select WLD Layers
                    break;
            }
            // Runs after every case so the first display already reflects the loaded layers and
            // any preselection.
            FilterLayerList();
        }

        /// <summary>
        /// Appends, inside a read-only transaction, the name of each layer whose name contains the
        /// filter text, ignoring case; an empty filter matches every layer.
        /// </summary>
        private void GetAllLayers()
        {
            using (Transaction tr = _cdoc.Database.TransactionManager.StartTransaction())
            {
                LayerTable lt =
                    (LayerTable)tr.GetObject(
                        _cdoc.Database.LayerTableId,
                        OpenMode.ForRead);
                foreach (ObjectId layerId in lt)
                {
                    LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead);
                    if (ltr.Name.ToUpper().Contains(txtBoxFilterText.Text.ToUpper()))
                        FullList.Add(ltr.Name);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Clears and rebuilds the visible list on each call: at load, on each key release in the
        /// filter box, and when Show Selected Only is toggled.
        /// </summary>
        private void FilterLayerList()
        {
            // Receive incremental key press text box update from class where populating lists
            if (Mode == 20) // single layer mode
            {
                singleLayerListBox.Items.Clear();

                foreach (string chkRes in FullList)
                {
                    if (chkRes.ToUpper().Contains(txtBoxFilterText.Text.ToUpper()))
                    {
                        int id = singleLayerListBox.Items.Add(chkRes);
                    }
                }
            }
            else
            {
                chkBoxLayerList.Items.Clear();

                // This box is captioned Show Selected Only: with FullList {A-WALL, A-WALL-NEW,
                // DOOR}, filter WALL and LayerSel {A-WALL}, only A-WALL is listed, ticked.
                if (chkShowAll.Checked == true)//only selected items that match the filter
                {
                    foreach (string chkRes in FullList)
                    {
                        if (chkRes.ToUpper().Contains(
                          txtBoxFilterText.Text.ToUpper()))
                        {
                            if (LayerSel.Contains(chkRes.ToUpper()))
                            {
                                chkBoxLayerList.Items.Add(chkRes,
                                  LayerSel.Contains(chkRes.ToUpper()));
                            }
                        }
                    }
                }
                else//ensure you show all checked items whatever the filtering
                {
                    // The same example here lists A-WALL ticked and A-WALL-NEW unticked; DOOR is
                    // omitted, but a ticked name would stay listed even if it did not match the
                    // filter.
                    foreach (string chkRes in FullList)
                    {
                        if (chkRes.ToUpper().Contains(
                          txtBoxFilterText.Text.ToUpper()) || LayerSel.Contains(chkRes.ToUpper()))
                        {
                            chkBoxLayerList.Items.Add(chkRes,
                              LayerSel.Contains(chkRes.ToUpper()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the filter box's KeyUp, so the list refreshes after each key release.
        /// </summary>
        void chkBoxLayerList_KeyUp(object sender, KeyEventArgs e)
        {
            FilterLayerList();
        }

        void chkBoxLayerList_ItemCheck(object sender,
                                       ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so NewValue is the state being set; the
            // Contains checks keep LayerSel free of duplicates.
            if (e.NewValue == CheckState.Checked)
            {
                if (!LayerSel.Contains(
                    chkBoxLayerList.Items[e.Index].ToString().ToUpper()))
                {
                    LayerSel.Add(
                      chkBoxLayerList.Items[e.Index].ToString().ToUpper());
                }
            }
            else
            {
                if (LayerSel.Contains(
                  chkBoxLayerList.Items[e.Index].ToString().ToUpper()))
                {
                    LayerSel.Remove(chkBoxLayerList.Items[e.Index].ToString().ToUpper());
                }
            }
        }

        void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each SetItemChecked raises ItemCheck, which updates LayerSel; only the currently
            // listed, filtered items are affected.
            if (chkBoxLayerList.Items.Count > 0)
            {
                bool isChkd = chkSelectAll.Checked;
                for (int i = 0; i < chkBoxLayerList.Items.Count; i++)
                {
                    chkBoxLayerList.SetItemChecked(i, isChkd);
                }
            }
        }

        private void singleLayerListBox_selectedValueChanged(object sender, EventArgs e)
        {
            // The event can fire with nothing selected; only a real pick replaces LayerSel, and
            // that name keeps its drawing case, unlike in checklist mode.
            if (singleLayerListBox.SelectedItem != null)
            {
                LayerSel.Clear();
                LayerSel.Add(singleLayerListBox.SelectedItem.ToString());
                this.Close();// close the form/dialogue after the single layer is selected
            }
        }

        void txtBoxFilterText_TextChanged(object sender, EventArgs e)
        {
        }

        void chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox switches FilterLayerList between its two display rules.
            FilterLayerList();
        }
        #endregion
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the designer container is disposed here; base.Dispose handles the form and
                // its controls.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkBoxLayerList = new CheckedListBox();
            this.btnOk = new Button();
            this.txtBoxFilterText = new TextBox();
            this.lblFilter = new Label();
            this.chkSelectAll = new CheckBox();
            this.singleLayerListBox = new ListBox();
            this.chkShowAll = new CheckBox();
            this.SuspendLayout();
            // 
            // chkBoxLayerList
            // 
            this.chkBoxLayerList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.chkBoxLayerList.CheckOnClick = true;
            this.chkBoxLayerList.FormattingEnabled = true;
            this.chkBoxLayerList.Location = new Point(7, 52);
            this.chkBoxLayerList.Name = "chkBoxLayerList";
            this.chkBoxLayerList.Size = new Size(270, 214);
            this.chkBoxLayerList.TabIndex = 0;
            this.chkBoxLayerList.ItemCheck += new ItemCheckEventHandler(this.chkBoxLayerList_ItemCheck);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom;
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.Location = new Point(65, 285);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(154, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OkBtnClickHandler);
            // 
            // txtBoxFilterText
            // 
            this.txtBoxFilterText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBoxFilterText.Location = new Point(44, 9);
            this.txtBoxFilterText.Name = "txtBoxFilterText";
            this.txtBoxFilterText.Size = new Size(161, 20);
            this.txtBoxFilterText.TabIndex = 0;
            this.txtBoxFilterText.TextChanged += new EventHandler(this.txtBoxFilterText_TextChanged);
            this.txtBoxFilterText.KeyUp += new KeyEventHandler(this.chkBoxLayerList_KeyUp);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new Point(6, 12);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(32, 13);
            this.lblFilter.TabIndex = 3;
            this.lblFilter.Text = "Filter";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new Point(7, 32);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new Size(101, 17);
            this.chkSelectAll.TabIndex = 4;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // singleLayerListBox
            // 
            this.singleLayerListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.singleLayerListBox.FormattingEnabled = true;
            this.singleLayerListBox.Location = new Point(9, 56);
            this.singleLayerListBox.Name = "singleLayerListBox";
            this.singleLayerListBox.Size = new Size(270, 212);
            this.singleLayerListBox.TabIndex = 5;
            this.singleLayerListBox.Visible = false;
            this.singleLayerListBox.SelectedValueChanged += new EventHandler(this.singleLayerListBox_selectedValueChanged);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Location = new Point(118, 32);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new Size(120, 17);
            this.chkShowAll.TabIndex = 6;
            this.chkShowAll.Text = "Show Selected Only";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // LayerSelect
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(284, 354);
            this.ControlBox = false;
            this.Controls.Add(this.chkShowAll);
            this.Controls.Add(this.singleLayerListBox);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.txtBoxFilterText);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkBoxLayerList);
            this.MaximizeBox = false;
            this.MinimumSize = new Size(300, 370);
            this.Name = "LayerSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Layers";
            this.Load += new EventHandler(this.LayerSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
