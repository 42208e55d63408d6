using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelneTec
{
    partial class frmOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
            this.listDates = new System.Windows.Forms.ListView();
            this.colDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listOrder = new System.Windows.Forms.ListView();
            this.colTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colPrice = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMeeting = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnChangeMeeting = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblDateCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProductCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listDates
            // 
            resources.ApplyResources(this.listDates, "listDates");
            this.listDates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate});
            this.listDates.FullRowSelect = true;
            this.listDates.HideSelection = false;
            this.listDates.MultiSelect = false;
            this.listDates.Name = "listDates";
            this.listDates.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.toolTip1.SetToolTip(this.listDates, resources.GetString("listDates.ToolTip"));
            this.listDates.UseCompatibleStateImageBehavior = false;
            this.listDates.View = System.Windows.Forms.View.Details;
            this.listDates.Click += new System.EventHandler(this.listDates_Click);
            // 
            // colDate
            // 
            resources.ApplyResources(this.colDate, "colDate");
            // 
            // listOrder
            // 
            resources.ApplyResources(this.listOrder, "listOrder");
            this.listOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colName,
            this.colQuantity,
            this.colPrice,
            this.colMeeting});
            this.listOrder.FullRowSelect = true;
            this.listOrder.GridLines = true;
            this.listOrder.HideSelection = false;
            this.listOrder.Name = "listOrder";
            this.listOrder.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.toolTip1.SetToolTip(this.listOrder, resources.GetString("listOrder.ToolTip"));
            this.listOrder.UseCompatibleStateImageBehavior = false;
            this.listOrder.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            resources.ApplyResources(this.colTime, "colTime");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colQuantity
            // 
            resources.ApplyResources(this.colQuantity, "colQuantity");
            // 
            // colPrice
            // 
            resources.ApplyResources(this.colPrice, "colPrice");
            // 
            // colMeeting
            // 
            resources.ApplyResources(this.colMeeting, "colMeeting");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripBtnDelete,
            this.btnChangeMeeting});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::PelneTec.Properties.Resources.add;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripBtnDelete
            // 
            this.toolStripBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDelete.Image = global::PelneTec.Properties.Resources.remove;
            resources.ApplyResources(this.toolStripBtnDelete, "toolStripBtnDelete");
            this.toolStripBtnDelete.Name = "toolStripBtnDelete";
            this.toolStripBtnDelete.Click += new System.EventHandler(this.toolStripBtnDelete_Click);
            // 
            // btnChangeMeeting
            // 
            this.btnChangeMeeting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnChangeMeeting, "btnChangeMeeting");
            this.btnChangeMeeting.Name = "btnChangeMeeting";
            this.btnChangeMeeting.Click += new System.EventHandler(this.btnChangeMeeting_Click);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // btnBackup
            // 
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDateCount,
            this.lblProductCount});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lblDateCount
            // 
            resources.ApplyResources(this.lblDateCount, "lblDateCount");
            this.lblDateCount.Name = "lblDateCount";
            // 
            // lblProductCount
            // 
            this.lblProductCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblProductCount.Name = "lblProductCount";
            resources.ApplyResources(this.lblProductCount, "lblProductCount");
            // 
            // frmOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.listOrder);
            this.Controls.Add(this.listDates);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "frmOrder";
            this.Load += new System.EventHandler(this.frmOrder_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private ListView listDates;
        private ColumnHeader colDate;
        private ListView listOrder;
        private ColumnHeader colName;
        private ColumnHeader colQuantity;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripBtnDelete;
        private ColumnHeader colPrice;
        private Button btnOK;
        private ToolTip toolTip1;
        private ColumnHeader colTime;
        private ColumnHeader colMeeting;
        private ToolStripButton btnChangeMeeting;
        private Label label1;
        private Button btnBackup;
        private Label lblDate;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblDateCount;
        private ToolStripStatusLabel lblProductCount;
    }
}
