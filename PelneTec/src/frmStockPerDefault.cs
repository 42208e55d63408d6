namespace PelneTec {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using MimeNo.Models;

    /// <summary>
    /// Lists the default stock quantity of each product that has its own stock, and lets the user
    /// edit it in place. The edits are kept only as item text until OK. OK writes them into the
    /// Product objects and saves them. Cancel closes without touching any product.
    /// </summary>
    public class frmStockPerDefault :Form {
        /// <summary>
        /// True from BeforeLabelEdit until AfterLabelEdit. It keeps a click or Return from starting
        /// a second edit on an item that is already being edited.
        /// </summary>
        Boolean isLabelEdit = false;

        MimeNo.Models.SectionCollection _sectionCollection;

        private IContainer components;
        private ListView listStock;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
        private ColumnHeader colStock;
        private ColumnHeader colName;
        private ToolTip toolTip1;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmStockPerDefault"/> class.
        /// </summary>
        /// <param name="sectionCollection">The section collection.</param>
        public frmStockPerDefault (SectionCollection sectionCollection) {
            // Stored before InitializeComponent. Load enumerates it and OK saves it, so it must
            // not be null.
            _sectionCollection = sectionCollection;

            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the frmStockPerDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmStockPerDefault_Load (object sender, EventArgs e) {
            // Suppresses a repaint for every added row. It must be paired with the EndUpdate
            // below.
            listStock.BeginUpdate();
            
            foreach (Section section in _sectionCollection) {
                foreach (Product product in section.Products) {
                    // Products linked to another stock get no row, so this dialog never changes
                    // their default.
                    if (!product.IsLinkToAnotherStock) {
                        ListViewItem item = new ListViewItem();

                        // Only the first column can be edited in place, so it holds the number and
                        // the name is a read-only subitem. Tag keeps the product so OK can write
                        // the value back.
                        item.Text = product.StockPerDefault.ToString(); 
                        item.SubItems.Add(product.Name);
                        item.Tag = product;

                        listStock.Items.Add(item);
                    }
                }
            }

            listStock.EndUpdate();
        }

        /// <summary>
        /// Handles the Click event of the listStock control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void listStock_Click (object sender, EventArgs e) {
            // MultiSelect is off, so the first selected item is the only one. A click on a
            // selected row opens it for editing.
            if (listStock.SelectedItems.Count > 0 && !isLabelEdit){
                listStock.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the listStock control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void listStock_KeyUp (object sender, KeyEventArgs e) {
            // Return starts the same edit as a click, for keyboard users.
            if (e.KeyCode == Keys.Return && listStock.SelectedItems.Count > 0 && !isLabelEdit){
                listStock.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Handles the BeforeLabelEdit event of the listStock control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LabelEditEventArgs"/> instance containing the event data.</param>
        private void listStock_BeforeLabelEdit (object sender, LabelEditEventArgs e) {
            isLabelEdit = true;
        }

        /// <summary>
        /// Handles the AfterLabelEdit event of the listStock control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LabelEditEventArgs"/> instance containing the event data.</param>
        private void listStock_AfterLabelEdit (object sender, LabelEditEventArgs e) {
            int res;
            // Label is null when the edit is cancelled. The old text stays as it was.
            if (e.Label != null) {
                // Only a whole Int32 is accepted, so every row text stays convertible when OK is
                // pressed. " 12 " and "-3" pass, while "1.5", "12a" and 3000000000 are rejected
                // and the previous value is kept.
                if (!Int32.TryParse(e.Label.Trim(), out res)) {
                    e.CancelEdit = true;
                }
                else {
                    e.CancelEdit = false;
                }
            }
            // Cleared whether the edit was kept, rejected or cancelled, so a new edit can start.
            isLabelEdit = false;
        }

        /// <summary>
        /// Every row is written back, changed or not, and the collection is then saved once with
        /// all the values.
        /// </summary>
        private void btnOK_Click (object sender, EventArgs e) {
            foreach (ListViewItem item in listStock.Items) {
               ((Product)item.Tag).StockPerDefault = Convert.ToInt32(item.Text);
            }

            _sectionCollection.SaveListProductXml();
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockPerDefault));
            this.listStock = new System.Windows.Forms.ListView();
            this.colStock = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listStock
            // 
            resources.ApplyResources(this.listStock, "listStock");
            this.listStock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStock,
            this.colName});
            this.listStock.FullRowSelect = true;
            this.listStock.GridLines = true;
            // No header row, so the columns cannot be clicked or resized from a header.
            this.listStock.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listStock.HideSelection = false;
            this.listStock.LabelEdit = true;
            // Single selection is what lets the edit handlers use SelectedItems[0].
            this.listStock.MultiSelect = false;
            this.listStock.Name = "listStock";
            this.toolTip1.SetToolTip(this.listStock, resources.GetString("listStock.ToolTip"));
            this.listStock.UseCompatibleStateImageBehavior = false;
            this.listStock.View = System.Windows.Forms.View.Details;
            this.listStock.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listStock_AfterLabelEdit);
            this.listStock.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listStock_BeforeLabelEdit);
            this.listStock.Click += new System.EventHandler(this.listStock_Click);
            this.listStock.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listStock_KeyUp);
            // 
            // colStock
            // 
            resources.ApplyResources(this.colStock, "colStock");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // Closes the dialog without running the OK code, so no product is changed and nothing
            // is saved.
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::PelneTec.Properties.Resources.cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "0";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Image = global::PelneTec.Properties.Resources.apply;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "0";
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmStockPerDefault
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listStock);
            this.Name = "frmStockPerDefault";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmStockPerDefault_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
