namespace PelneTec
{
    partial class frmReport
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
            this.lblMeeting = new System.Windows.Forms.Label();
            this.listMeetings = new System.Windows.Forms.ListView();
            this.colMeeting = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.paramètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combOldOrders = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMeeting
            // 
            resources.ApplyResources(this.lblMeeting, "lblMeeting");
            this.lblMeeting.Name = "lblMeeting";
            this.toolTip1.SetToolTip(this.lblMeeting, resources.GetString("lblMeeting.ToolTip"));
            // 
            // listMeetings
            // 
            resources.ApplyResources(this.listMeetings, "listMeetings");
            this.listMeetings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMeeting,
            this.colDate});
            this.listMeetings.FullRowSelect = true;
            this.listMeetings.HideSelection = false;
            this.listMeetings.MultiSelect = false;
            this.listMeetings.Name = "listMeetings";
            this.toolTip1.SetToolTip(this.listMeetings, resources.GetString("listMeetings.ToolTip"));
            this.listMeetings.UseCompatibleStateImageBehavior = false;
            this.listMeetings.View = System.Windows.Forms.View.Details;
            this.listMeetings.DoubleClick += new System.EventHandler(this.listMeetings_DoubleClick);
            // 
            // colMeeting
            // 
            resources.ApplyResources(this.colMeeting, "colMeeting");
            // 
            // colDate
            // 
            resources.ApplyResources(this.colDate, "colDate");
            // 
            // reportViewer1
            // 
            resources.ApplyResources(this.reportViewer1, "reportViewer1");
            this.reportViewer1.LocalReport.ReportPath = "reportShop.rdlc";
            this.reportViewer1.Name = "reportViewer1";
            this.toolTip1.SetToolTip(this.reportViewer1, resources.GetString("reportViewer1.ToolTip"));
            this.reportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer1_ReportRefresh);
            this.reportViewer1.Load += new System.EventHandler(this.reportViewer1_Load);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.toolTip1.SetToolTip(this.txtEmail, resources.GetString("txtEmail.ToolTip"));
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.toolTip1.SetToolTip(this.btnSend, resources.GetString("btnSend.ToolTip"));
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paramètresToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.toolTip1.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            // 
            // paramètresToolStripMenuItem
            // 
            resources.ApplyResources(this.paramètresToolStripMenuItem, "paramètresToolStripMenuItem");
            this.paramètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailConfigurationToolStripMenuItem});
            this.paramètresToolStripMenuItem.Name = "paramètresToolStripMenuItem";
            // 
            // emailConfigurationToolStripMenuItem
            // 
            resources.ApplyResources(this.emailConfigurationToolStripMenuItem, "emailConfigurationToolStripMenuItem");
            this.emailConfigurationToolStripMenuItem.Name = "emailConfigurationToolStripMenuItem";
            this.emailConfigurationToolStripMenuItem.Click += new System.EventHandler(this.emailConfigurationToolStripMenuItem_Click);
            // 
            // combOldOrders
            // 
            resources.ApplyResources(this.combOldOrders, "combOldOrders");
            this.combOldOrders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combOldOrders.FormattingEnabled = true;
            this.combOldOrders.Name = "combOldOrders";
            this.toolTip1.SetToolTip(this.combOldOrders, resources.GetString("combOldOrders.ToolTip"));
            this.combOldOrders.SelectionChangeCommitted += new System.EventHandler(this.combOldOrders_SelectionChangeCommitted);
            // 
            // frmReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.combOldOrders);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.listMeetings);
            this.Controls.Add(this.lblMeeting);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmReport";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmReport_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMeeting;
        private System.Windows.Forms.ListView listMeetings;
        private System.Windows.Forms.ColumnHeader colMeeting;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem paramètresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailConfigurationToolStripMenuItem;
        private System.Windows.Forms.ComboBox combOldOrders;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
