using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelneTec
{
  public partial class FrmMain
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      menuStrip1 = new MenuStrip();
      mnuFile = new ToolStripMenuItem();
      mnuRestore = new ToolStripMenuItem();
      mnuExit = new ToolStripMenuItem();
      mnuManage = new ToolStripMenuItem();
      mnuProducts = new ToolStripMenuItem();
      mnuSections = new ToolStripMenuItem();
      mnuOrders = new ToolStripMenuItem();
      mnuReports = new ToolStripMenuItem();
      mnuReportOrder = new ToolStripMenuItem();
      mnuReportSpecial = new ToolStripMenuItem();
      mnuReportStock = new ToolStripMenuItem();
      mnuSettings = new ToolStripMenuItem();
      mnuMeeting = new ToolStripMenuItem();
      mnuEmail = new ToolStripMenuItem();
      mnuRegister = new ToolStripMenuItem();
      pnlTop = new Panel();
      lblMeeting = new Label();
      lblSearch = new Label();
      txtSearch = new TextBox();
      lblBarCode = new Label();
      txtBarCode = new TextBox();
      pnlSections = new FlowLayoutPanel();
      pnlProducts = new FlowLayoutPanel();
      pnlTicket = new Panel();
      listTicket = new ListView();
      colName = new ColumnHeader();
      colQuantity = new ColumnHeader();
      colPrice = new ColumnHeader();
      colTotal = new ColumnHeader();
      pnlTicketButtons = new Panel();
      lblTotal = new Label();
      btnFree = new Button();
      btnRemove = new Button();
      btnClear = new Button();
      btnPay = new Button();
      statusStrip1 = new StatusStrip();
      lblStatus = new ToolStripStatusLabel();
      menuStrip1.SuspendLayout();
      pnlTop.SuspendLayout();
      pnlTicket.SuspendLayout();
      pnlTicketButtons.SuspendLayout();
      statusStrip1.SuspendLayout();
      SuspendLayout();
      // 
      // menuStrip1
      // 
      menuStrip1.Items.AddRange(new ToolStripItem[] { mnuFile, mnuManage, mnuReports, mnuSettings });
      menuStrip1.Name = "menuStrip1";
      // 
      // mnuFile
      // 
      mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuRestore, mnuExit });
      mnuFile.Name = "mnuFile";
      mnuFile.Text = "Fichier";
      // 
      // mnuRestore
      // 
      mnuRestore.Name = "mnuRestore";
      mnuRestore.Text = "Restaurer une sauvegarde";
      mnuRestore.Click += mnuRestore_Click;
      // 
      // mnuExit
      // 
      mnuExit.Name = "mnuExit";
      mnuExit.Text = "Quitter";
      mnuExit.Click += mnuExit_Click;
      // 
      // mnuManage
      // 
      mnuManage.DropDownItems.AddRange(new ToolStripItem[] { mnuProducts, mnuSections, mnuOrders });
      mnuManage.Name = "mnuManage";
      mnuManage.Text = "Gestion";
      // 
      // mnuProducts
      // 
      mnuProducts.Name = "mnuProducts";
      mnuProducts.Text = "Produits";
      mnuProducts.Click += mnuProducts_Click;
      // 
      // mnuSections
      // 
      mnuSections.Name = "mnuSections";
      mnuSections.Text = "Sections";
      mnuSections.Click += mnuSections_Click;
      // 
      // mnuOrders
      // 
      mnuOrders.Name = "mnuOrders";
      mnuOrders.Text = "Commandes";
      mnuOrders.Click += mnuOrders_Click;
      // 
      // mnuReports
      // 
      mnuReports.DropDownItems.AddRange(new ToolStripItem[] { mnuReportOrder, mnuReportSpecial, mnuReportStock });
      mnuReports.Name = "mnuReports";
      mnuReports.Text = "Rapports";
      // 
      // mnuReportOrder
      // 
      mnuReportOrder.Name = "mnuReportOrder";
      mnuReportOrder.Text = "Ventes par réunion";
      mnuReportOrder.Click += mnuReportOrder_Click;
      // 
      // mnuReportSpecial
      // 
      mnuReportSpecial.Name = "mnuReportSpecial";
      mnuReportSpecial.Text = "Produits spéciaux";
      mnuReportSpecial.Click += mnuReportSpecial_Click;
      // 
      // mnuReportStock
      // 
      mnuReportStock.Name = "mnuReportStock";
      mnuReportStock.Text = "Stock";
      mnuReportStock.Click += mnuReportStock_Click;
      // 
      // mnuSettings
      // 
      mnuSettings.DropDownItems.AddRange(new ToolStripItem[] { mnuMeeting, mnuEmail, mnuRegister });
      mnuSettings.Name = "mnuSettings";
      mnuSettings.Text = "Paramètres";
      // 
      // mnuMeeting
      // 
      mnuMeeting.Name = "mnuMeeting";
      mnuMeeting.Text = "Réunion";
      mnuMeeting.Click += mnuMeeting_Click;
      // 
      // mnuEmail
      // 
      mnuEmail.Name = "mnuEmail";
      mnuEmail.Text = "E-mail";
      mnuEmail.Click += mnuEmail_Click;
      // 
      // mnuRegister
      // 
      mnuRegister.Name = "mnuRegister";
      mnuRegister.Text = "Enregistrement";
      mnuRegister.Click += mnuRegister_Click;
      // 
      // pnlTop
      // 
      pnlTop.Controls.Add(lblMeeting);
      pnlTop.Controls.Add(lblSearch);
      pnlTop.Controls.Add(txtSearch);
      pnlTop.Controls.Add(lblBarCode);
      pnlTop.Controls.Add(txtBarCode);
      pnlTop.Dock = DockStyle.Top;
      pnlTop.Name = "pnlTop";
      pnlTop.Size = new Size(1000, 40);
      // 
      // lblMeeting
      // 
      lblMeeting.Location = new Point(10, 10);
      lblMeeting.Name = "lblMeeting";
      lblMeeting.Size = new Size(200, 20);
      // 
      // lblSearch
      // 
      lblSearch.Location = new Point(220, 10);
      lblSearch.Name = "lblSearch";
      lblSearch.Size = new Size(80, 20);
      lblSearch.Text = "Recherche";
      // 
      // txtSearch
      // 
      txtSearch.Location = new Point(300, 8);
      txtSearch.Name = "txtSearch";
      txtSearch.Size = new Size(200, 22);
      txtSearch.TabIndex = 0;
      txtSearch.TextChanged += txtSearch_TextChanged;
      // 
      // lblBarCode
      // 
      lblBarCode.Location = new Point(520, 10);
      lblBarCode.Name = "lblBarCode";
      lblBarCode.Size = new Size(100, 20);
      lblBarCode.Text = "Code-barres";
      // 
      // txtBarCode
      // 
      txtBarCode.Location = new Point(620, 8);
      txtBarCode.Name = "txtBarCode";
      txtBarCode.Size = new Size(160, 22);
      txtBarCode.TabIndex = 1;
      txtBarCode.KeyDown += txtBarCode_KeyDown;
      // 
      // pnlSections
      // 
      pnlSections.AutoScroll = true;
      pnlSections.BorderStyle = BorderStyle.FixedSingle;
      pnlSections.Dock = DockStyle.Left;
      pnlSections.FlowDirection = FlowDirection.TopDown;
      pnlSections.Name = "pnlSections";
      pnlSections.Size = new Size(185, 500);
      pnlSections.WrapContents = false;
      // 
      // pnlProducts
      // 
      pnlProducts.AutoScroll = true;
      pnlProducts.Dock = DockStyle.Fill;
      pnlProducts.Name = "pnlProducts";
      // 
      // pnlTicket
      // 
      pnlTicket.Controls.Add(listTicket);
      pnlTicket.Controls.Add(pnlTicketButtons);
      pnlTicket.Dock = DockStyle.Right;
      pnlTicket.Name = "pnlTicket";
      pnlTicket.Size = new Size(380, 500);
      // 
      // listTicket
      // 
      listTicket.Columns.AddRange(new[] { colName, colQuantity, colPrice, colTotal });
      listTicket.Dock = DockStyle.Fill;
      listTicket.FullRowSelect = true;
      listTicket.HideSelection = false;
      listTicket.MultiSelect = false;
      listTicket.Name = "listTicket";
      listTicket.UseCompatibleStateImageBehavior = false;
      listTicket.View = View.Details;
      // 
      // colName
      // 
      colName.Text = "Produit";
      colName.Width = 170;
      // 
      // colQuantity
      // 
      colQuantity.Text = "Qté";
      colQuantity.Width = 50;
      // 
      // colPrice
      // 
      colPrice.Text = "Prix";
      colPrice.Width = 70;
      // 
      // colTotal
      // 
      colTotal.Text = "Total";
      colTotal.Width = 70;
      // 
      // pnlTicketButtons
      // 
      pnlTicketButtons.Controls.Add(lblTotal);
      pnlTicketButtons.Controls.Add(btnFree);
      pnlTicketButtons.Controls.Add(btnRemove);
      pnlTicketButtons.Controls.Add(btnClear);
      pnlTicketButtons.Controls.Add(btnPay);
      pnlTicketButtons.Dock = DockStyle.Bottom;
      pnlTicketButtons.Name = "pnlTicketButtons";
      pnlTicketButtons.Size = new Size(380, 130);
      // 
      // lblTotal
      // 
      lblTotal.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
      lblTotal.Location = new Point(10, 5);
      lblTotal.Name = "lblTotal";
      lblTotal.Size = new Size(360, 30);
      lblTotal.TextAlign = ContentAlignment.MiddleRight;
      // 
      // btnFree
      // 
      btnFree.Location = new Point(10, 40);
      btnFree.Name = "btnFree";
      btnFree.Size = new Size(115, 35);
      btnFree.TabIndex = 2;
      btnFree.Text = "Gratuit";
      btnFree.Click += btnFree_Click;
      // 
      // btnRemove
      // 
      btnRemove.Location = new Point(132, 40);
      btnRemove.Name = "btnRemove";
      btnRemove.Size = new Size(115, 35);
      btnRemove.TabIndex = 3;
      btnRemove.Text = "Supprimer";
      btnRemove.Click += btnRemove_Click;
      // 
      // btnClear
      // 
      btnClear.Location = new Point(254, 40);
      btnClear.Name = "btnClear";
      btnClear.Size = new Size(115, 35);
      btnClear.TabIndex = 4;
      btnClear.Text = "Vider";
      btnClear.Click += btnClear_Click;
      // 
      // btnPay
      // 
      btnPay.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
      btnPay.Location = new Point(10, 82);
      btnPay.Name = "btnPay";
      btnPay.Size = new Size(359, 40);
      btnPay.TabIndex = 5;
      btnPay.Text = "Payer";
      btnPay.Click += btnPay_Click;
      // 
      // statusStrip1
      // 
      statusStrip1.Items.AddRange(new ToolStripItem[] { lblStatus });
      statusStrip1.Name = "statusStrip1";
      // 
      // lblStatus
      // 
      lblStatus.Name = "lblStatus";
      // 
      // FrmMain
      // 
      AutoScaleMode = AutoScaleMode.None;
      ClientSize = new Size(1000, 650);
      Controls.Add(pnlProducts);
      Controls.Add(pnlSections);
      Controls.Add(pnlTicket);
      Controls.Add(pnlTop);
      Controls.Add(menuStrip1);
      Controls.Add(statusStrip1);
      MainMenuStrip = menuStrip1;
      Name = "FrmMain";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "PelneTec";
      WindowState = FormWindowState.Maximized;
      Load += FrmMain_Load;
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      pnlTop.ResumeLayout(false);
      pnlTop.PerformLayout();
      pnlTicket.ResumeLayout(false);
      pnlTicketButtons.ResumeLayout(false);
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    private MenuStrip menuStrip1;
    private ToolStripMenuItem mnuFile;
    private ToolStripMenuItem mnuRestore;
    private ToolStripMenuItem mnuExit;
    private ToolStripMenuItem mnuManage;
    private ToolStripMenuItem mnuProducts;
    private ToolStripMenuItem mnuSections;
    private ToolStripMenuItem mnuOrders;
    private ToolStripMenuItem mnuReports;
    private ToolStripMenuItem mnuReportOrder;
    private ToolStripMenuItem mnuReportSpecial;
    private ToolStripMenuItem mnuReportStock;
    private ToolStripMenuItem mnuSettings;
    private ToolStripMenuItem mnuMeeting;
    private ToolStripMenuItem mnuEmail;
    private ToolStripMenuItem mnuRegister;
    private Panel pnlTop;
    private Label lblMeeting;
    private Label lblSearch;
    private TextBox txtSearch;
    private Label lblBarCode;
    private TextBox txtBarCode;
    private FlowLayoutPanel pnlSections;
    private FlowLayoutPanel pnlProducts;
    private Panel pnlTicket;
    private ListView listTicket;
    private ColumnHeader colName;
    private ColumnHeader colQuantity;
    private ColumnHeader colPrice;
    private ColumnHeader colTotal;
    private Panel pnlTicketButtons;
    private Label lblTotal;
    private Button btnFree;
    private Button btnRemove;
    private Button btnClear;
    private Button btnPay;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel lblStatus;
  }
}
