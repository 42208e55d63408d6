/*
 * Shows a payment screen where the amount due is displayed and the cashier enters the amount
 * tendered, either by typing or by clicking coin and note pictures whose Tag holds their value.
 * Every change goes through GiveMonay, which cleans up the text box, and then Calcul, which shows
 * the amount due minus the amount tendered with two decimals. The paid and Bancontact buttons
 * close the form with DialogResult OK and set IsBancontact, while cancel closes it leaving Cancel.
 * The caller then reads IsBancontact and PrintPlease. All coin pictures share one hover flag,
 * which is used to draw a red border around the picture under the mouse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PelneTec
{
    public class frmPay : Form
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="frmPay"/> is bancontact.
        /// </summary>
        public bool IsBancontact { get;set;}

        /// <summary>
        /// Gets a value indicating whether [print please].
        /// </summary>
        public bool PrintPlease { get { return this.chkPrint.Checked; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmPay"/> class.
        /// </summary>
        /// <param name="Sum">The sum.</param>
        public frmPay(string Sum)
        {
            InitializeComponent();
            // Starts as Cancel so that closing by the cancel button, Escape or the title bar
            // leaves Cancel; only btnPayed_Click and btnBancontact_Click set OK.
            this.DialogResult = DialogResult.Cancel;
            this.IsBancontact = false;
            lblToPayEuro.Text = Sum;

            // Shows the full sum as still due, since the tendered box starts empty and Calcul
            // turns it into 0.
            Calcul();
        }

        /// <summary>
        /// Calculs this instance.
        /// </summary>
        private void Calcul()
        {
            // Empty fields become 0 first so the conversions below have text to parse; this also
            // writes 0 back into the visible box.
            if (txtGiveMonay.Text.Trim() == "")
            {
                txtGiveMonay.Text = "0";
            }

            if (lblToPayEuro.Text.Trim() == "")
            {
                lblToPayEuro.Text = "0";
            }

            Double toPay = Convert.ToDouble(lblToPayEuro.Text);
            Double given = Convert.ToDouble(txtGiveMonay.Text);
            // Positive means money still owed and negative means change to return: 12.50 due with
            // 20 given gives -7.50.
            Double Amount = toPay - given;

            // Formatted with two decimals, using the current culture's decimal separator.
            lblToGive.Text = Amount.ToString("0.00");
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnPayed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnPayed_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel, and a button applies that to the
            // form before raising Click, so this line is what turns the result into OK.
            this.DialogResult = DialogResult.OK;
            this.IsBancontact = false;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnBancontact control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBancontact_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Marks the payment as Bancontact; the caller reads this property after the form
            // closes.
            this.IsBancontact = true;
            this.Close();
        }

        /// <summary>
        /// Handles the KeyUp event of the txtGiveMonay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtGiveMonay_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, so each keystroke is cleaned up and the remaining amount
            // is refreshed at once.
            GiveMonay();
        }

        /// <summary>
        /// Gives the monay.
        /// </summary>
        private void GiveMonay()
        {
            // Empty text is left as it is and Calcul is not called, so lblToGive keeps its
            // previous value.
            if (txtGiveMonay.Text != "")
            {
                bool bCont = txtGiveMonay.Text.Contains(".");
                if (bCont)
                {
                    // Dots become commas so a typed dot matches the comma form the coin tags use;
                    // the caret is moved to the end because assigning Text puts it back at the
                    // start.
                    txtGiveMonay.Text = txtGiveMonay.Text.Replace(".", ",");
                    txtGiveMonay.SelectionStart = txtGiveMonay.Text.Length;
                }
                double number;
                bool result = Double.TryParse(txtGiveMonay.Text, out number);

                // Invalid text is repaired by dropping its last character, so "12a" becomes "12".
                // For "0" the substring is empty, the conversion throws, and the catch writes "0"
                // back, so the box stays at 0.
                if ((!result) || (txtGiveMonay.Text == "0"))
                {
                    try
                    {
                        // Only one character is removed per key release, so "1a2" becomes "1a",
                        // which still fails to convert and falls to the catch.
                        txtGiveMonay.Text = Convert.ToDouble(txtGiveMonay.Text.Substring(0, txtGiveMonay.Text.Length - 1)).ToString();
                        txtGiveMonay.SelectionStart = txtGiveMonay.Text.Length;
                    }
                    catch
                    {
                        // Text that one deletion cannot repair resets the amount to 0; the caret
                        // is not moved here.
                        txtGiveMonay.Text = "0";
                    }
                }
                Calcul();
            }
        }

        /// <summary>
        /// Handles the Click event of the Monnay control.
        /// Control click = 
        /// 500 euros
        /// 200 euros
        /// 100 euros
        /// 50 euros
        /// 20 euros
        /// 10 euros
        /// 5 euros
        /// 2 euros
        /// 1 euros
        /// 0.50 cents
        /// 0.20 cents
        /// 0.10 cents
        /// 0.05 cents
        /// 0.02 cents
        /// 0.01 cents
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Monnay_Click(object sender, EventArgs e)
        {
            // Every coin and note picture shares this handler. Cent tags are written like "0,50",
            // so reading them as fractions depends on the current culture using a comma as the
            // decimal separator.
            double coinValue = Convert.ToDouble(((System.Windows.Forms.PictureBox)sender).Tag.ToString());
            double given = 0;

            if (txtGiveMonay.Text.Length != 0)
            {
                // Relies on the box holding a number, which GiveMonay keeps true after each key
                // release.
                given = Convert.ToDouble(txtGiveMonay.Text);
            }
            // A tendered value of exactly -1 is not increased by the click, but GiveMonay still
            // runs afterwards.
            if (given != -1)
            {
                // For example, 5 in the box and a click on the 0,50 picture writes 5.5 back as
                // text in the current culture's format.
                txtGiveMonay.Text = Convert.ToString(given + coinValue);
            }

            GiveMonay();
        }

        /// <summary>
        /// Handles the Click event of the btnErase control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnErase_Click(object sender, EventArgs e)
        {
            // Writing 0 and running GiveMonay takes the "0" branch, which keeps 0 and recomputes,
            // so the full sum shows as due again.
            txtGiveMonay.Text = "0";
            GiveMonay();
        }

        /// <summary>
        /// Handles the MouseEnter event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void control_MouseEnter(object sender, EventArgs e)
        {
            // The flag is shared by all pictures, so it is set before Invalidate to make sure the
            // repaint of this picture sees the new value.
            this._drawBorder = true;
            ((PictureBox)sender).Invalidate();
            panel1.Update();
        }

        /// <summary>
        /// Handles the MouseLeave event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void control_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag and invalidating again repaints the picture without the border
            // once the mouse leaves.
            this._drawBorder = false;
            ((PictureBox)sender).Invalidate();
            panel1.Update();
        }

        /// <summary>
        /// Handles the Paint event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        private void control_Paint(object sender, PaintEventArgs e)
        {
            PictureBox control = (PictureBox)sender;
            Graphics graphics = e.Graphics;

            if (this._drawBorder)
            {
                using (var pen = new Pen(Color.DarkRed, 2))
                {
                    // Width-1 and Height-1 keep the right and bottom edges of the rectangle within
                    // the picture.
                    graphics.DrawRectangle(pen, 0, 0, control.Width - 1, control.Height - 1);
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the frmPay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmPay_Load(object sender, EventArgs e)
        {
            // Preloads the print checkbox from the AutoPrintReceipt setting; the user can change
            // it, and PrintPlease reports its state when the caller reads it.
            chkPrint.Checked = Properties.Settings.Default.AutoPrintReceipt;
        }

        #region Windows Form Designer generated code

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
            // components holds the tool tip created in InitializeComponent and is disposed only on
            // an explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPay));
            this.lblToPay = new System.Windows.Forms.Label();
            this.lblToPayEuro = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGiveMonay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblToGive = new System.Windows.Forms.Label();
            this.lblEuroSign1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnErase = new System.Windows.Forms.Button();
            this.pic500Euro = new System.Windows.Forms.PictureBox();
            this.pic200Euros = new System.Windows.Forms.PictureBox();
            this.pic100Euros = new System.Windows.Forms.PictureBox();
            this.pic50Euros = new System.Windows.Forms.PictureBox();
            this.pic20Euros = new System.Windows.Forms.PictureBox();
            this.pic10Euro = new System.Windows.Forms.PictureBox();
            this.pic5Euro = new System.Windows.Forms.PictureBox();
            this.pic1Cent = new System.Windows.Forms.PictureBox();
            this.pic2Cents = new System.Windows.Forms.PictureBox();
            this.pic5Cents = new System.Windows.Forms.PictureBox();
            this.pic10Cents = new System.Windows.Forms.PictureBox();
            this.pic20Cents = new System.Windows.Forms.PictureBox();
            this.pic50Cents = new System.Windows.Forms.PictureBox();
            this.pic2Euro = new System.Windows.Forms.PictureBox();
            this.pic1Euro = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPayed = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBancontact = new System.Windows.Forms.Button();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic500Euro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic200Euros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic100Euros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50Euros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20Euros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10Euro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5Euro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1Cent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2Cents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5Cents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10Cents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20Cents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50Cents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2Euro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1Euro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblToPay
            // 
            resources.ApplyResources(this.lblToPay, "lblToPay");
            this.lblToPay.Name = "lblToPay";
            // 
            // lblToPayEuro
            // 
            resources.ApplyResources(this.lblToPayEuro, "lblToPayEuro");
            this.lblToPayEuro.ForeColor = System.Drawing.Color.Black;
            this.lblToPayEuro.Name = "lblToPayEuro";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Name = "label1";
            // 
            // txtGiveMonay
            // 
            this.txtGiveMonay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtGiveMonay, "txtGiveMonay");
            this.txtGiveMonay.ForeColor = System.Drawing.Color.Green;
            this.txtGiveMonay.Name = "txtGiveMonay";
            this.toolTip1.SetToolTip(this.txtGiveMonay, resources.GetString("txtGiveMonay.ToolTip"));
            this.txtGiveMonay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGiveMonay_KeyUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblToGive
            // 
            resources.ApplyResources(this.lblToGive, "lblToGive");
            this.lblToGive.ForeColor = System.Drawing.Color.Red;
            this.lblToGive.Name = "lblToGive";
            // 
            // lblEuroSign1
            // 
            resources.ApplyResources(this.lblEuroSign1, "lblEuroSign1");
            this.lblEuroSign1.ForeColor = System.Drawing.Color.Green;
            this.lblEuroSign1.Name = "lblEuroSign1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnErase);
            this.panel1.Controls.Add(this.pic500Euro);
            this.panel1.Controls.Add(this.pic200Euros);
            this.panel1.Controls.Add(this.pic100Euros);
            this.panel1.Controls.Add(this.pic50Euros);
            this.panel1.Controls.Add(this.pic20Euros);
            this.panel1.Controls.Add(this.pic10Euro);
            this.panel1.Controls.Add(this.pic5Euro);
            this.panel1.Controls.Add(this.pic1Cent);
            this.panel1.Controls.Add(this.pic2Cents);
            this.panel1.Controls.Add(this.pic5Cents);
            this.panel1.Controls.Add(this.pic10Cents);
            this.panel1.Controls.Add(this.pic20Cents);
            this.panel1.Controls.Add(this.pic50Cents);
            this.panel1.Controls.Add(this.pic2Euro);
            this.panel1.Controls.Add(this.pic1Euro);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // btnErase
            // 
            resources.ApplyResources(this.btnErase, "btnErase");
            this.btnErase.Name = "btnErase";
            this.toolTip1.SetToolTip(this.btnErase, resources.GetString("btnErase.ToolTip"));
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // pic500Euro
            // 
            resources.ApplyResources(this.pic500Euro, "pic500Euro");
            this.pic500Euro.Name = "pic500Euro";
            this.pic500Euro.TabStop = false;
            this.pic500Euro.Tag = "500";
            this.toolTip1.SetToolTip(this.pic500Euro, resources.GetString("pic500Euro.ToolTip"));
            this.pic500Euro.Click += new System.EventHandler(this.Monnay_Click);
            this.pic500Euro.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic500Euro.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic500Euro.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic200Euros
            // 
            resources.ApplyResources(this.pic200Euros, "pic200Euros");
            this.pic200Euros.Name = "pic200Euros";
            this.pic200Euros.TabStop = false;
            this.pic200Euros.Tag = "200";
            this.toolTip1.SetToolTip(this.pic200Euros, resources.GetString("pic200Euros.ToolTip"));
            this.pic200Euros.Click += new System.EventHandler(this.Monnay_Click);
            this.pic200Euros.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic200Euros.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic200Euros.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic100Euros
            // 
            resources.ApplyResources(this.pic100Euros, "pic100Euros");
            this.pic100Euros.Name = "pic100Euros";
            this.pic100Euros.TabStop = false;
            this.pic100Euros.Tag = "100";
            this.toolTip1.SetToolTip(this.pic100Euros, resources.GetString("pic100Euros.ToolTip"));
            this.pic100Euros.Click += new System.EventHandler(this.Monnay_Click);
            this.pic100Euros.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic100Euros.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic100Euros.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic50Euros
            // 
            resources.ApplyResources(this.pic50Euros, "pic50Euros");
            this.pic50Euros.Name = "pic50Euros";
            this.pic50Euros.TabStop = false;
            this.pic50Euros.Tag = "50";
            this.toolTip1.SetToolTip(this.pic50Euros, resources.GetString("pic50Euros.ToolTip"));
            this.pic50Euros.Click += new System.EventHandler(this.Monnay_Click);
            this.pic50Euros.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic50Euros.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic50Euros.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic20Euros
            // 
            resources.ApplyResources(this.pic20Euros, "pic20Euros");
            this.pic20Euros.Name = "pic20Euros";
            this.pic20Euros.TabStop = false;
            this.pic20Euros.Tag = "20";
            this.toolTip1.SetToolTip(this.pic20Euros, resources.GetString("pic20Euros.ToolTip"));
            this.pic20Euros.Click += new System.EventHandler(this.Monnay_Click);
            this.pic20Euros.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic20Euros.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic20Euros.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic10Euro
            // 
            resources.ApplyResources(this.pic10Euro, "pic10Euro");
            this.pic10Euro.Name = "pic10Euro";
            this.pic10Euro.TabStop = false;
            this.pic10Euro.Tag = "10";
            this.toolTip1.SetToolTip(this.pic10Euro, resources.GetString("pic10Euro.ToolTip"));
            this.pic10Euro.Click += new System.EventHandler(this.Monnay_Click);
            this.pic10Euro.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic10Euro.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic10Euro.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic5Euro
            // 
            resources.ApplyResources(this.pic5Euro, "pic5Euro");
            this.pic5Euro.Name = "pic5Euro";
            this.pic5Euro.TabStop = false;
            this.pic5Euro.Tag = "5";
            this.toolTip1.SetToolTip(this.pic5Euro, resources.GetString("pic5Euro.ToolTip"));
            this.pic5Euro.Click += new System.EventHandler(this.Monnay_Click);
            this.pic5Euro.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic5Euro.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic5Euro.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic1Cent
            // 
            resources.ApplyResources(this.pic1Cent, "pic1Cent");
            this.pic1Cent.Name = "pic1Cent";
            this.pic1Cent.TabStop = false;
            this.pic1Cent.Tag = "0,01";
            this.toolTip1.SetToolTip(this.pic1Cent, resources.GetString("pic1Cent.ToolTip"));
            this.pic1Cent.Click += new System.EventHandler(this.Monnay_Click);
            this.pic1Cent.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic1Cent.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic1Cent.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic2Cents
            // 
            resources.ApplyResources(this.pic2Cents, "pic2Cents");
            this.pic2Cents.Name = "pic2Cents";
            this.pic2Cents.TabStop = false;
            this.pic2Cents.Tag = "0,02";
            this.toolTip1.SetToolTip(this.pic2Cents, resources.GetString("pic2Cents.ToolTip"));
            this.pic2Cents.Click += new System.EventHandler(this.Monnay_Click);
            this.pic2Cents.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic2Cents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic2Cents.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic5Cents
            // 
            resources.ApplyResources(this.pic5Cents, "pic5Cents");
            this.pic5Cents.Name = "pic5Cents";
            this.pic5Cents.TabStop = false;
            this.pic5Cents.Tag = "0,05";
            this.toolTip1.SetToolTip(this.pic5Cents, resources.GetString("pic5Cents.ToolTip"));
            this.pic5Cents.Click += new System.EventHandler(this.Monnay_Click);
            this.pic5Cents.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic5Cents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic5Cents.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic10Cents
            // 
            resources.ApplyResources(this.pic10Cents, "pic10Cents");
            this.pic10Cents.Name = "pic10Cents";
            this.pic10Cents.TabStop = false;
            this.pic10Cents.Tag = "0,10";
            this.toolTip1.SetToolTip(this.pic10Cents, resources.GetString("pic10Cents.ToolTip"));
            this.pic10Cents.Click += new System.EventHandler(this.Monnay_Click);
            this.pic10Cents.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic10Cents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic10Cents.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic20Cents
            // 
            resources.ApplyResources(this.pic20Cents, "pic20Cents");
            this.pic20Cents.Name = "pic20Cents";
            this.pic20Cents.TabStop = false;
            this.pic20Cents.Tag = "0,20";
            this.toolTip1.SetToolTip(this.pic20Cents, resources.GetString("pic20Cents.ToolTip"));
            this.pic20Cents.Click += new System.EventHandler(this.Monnay_Click);
            this.pic20Cents.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic20Cents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic20Cents.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic50Cents
            // 
            resources.ApplyResources(this.pic50Cents, "pic50Cents");
            this.pic50Cents.Name = "pic50Cents";
            this.pic50Cents.TabStop = false;
            this.pic50Cents.Tag = "0,50";
            this.toolTip1.SetToolTip(this.pic50Cents, resources.GetString("pic50Cents.ToolTip"));
            this.pic50Cents.Click += new System.EventHandler(this.Monnay_Click);
            this.pic50Cents.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic50Cents.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic50Cents.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic2Euro
            // 
            resources.ApplyResources(this.pic2Euro, "pic2Euro");
            this.pic2Euro.Name = "pic2Euro";
            this.pic2Euro.TabStop = false;
            this.pic2Euro.Tag = "2";
            this.toolTip1.SetToolTip(this.pic2Euro, resources.GetString("pic2Euro.ToolTip"));
            this.pic2Euro.Click += new System.EventHandler(this.Monnay_Click);
            this.pic2Euro.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic2Euro.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic2Euro.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // pic1Euro
            // 
            resources.ApplyResources(this.pic1Euro, "pic1Euro");
            this.pic1Euro.Name = "pic1Euro";
            this.pic1Euro.TabStop = false;
            this.pic1Euro.Tag = "1";
            this.toolTip1.SetToolTip(this.pic1Euro, resources.GetString("pic1Euro.ToolTip"));
            this.pic1Euro.Click += new System.EventHandler(this.Monnay_Click);
            this.pic1Euro.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);
            this.pic1Euro.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            this.pic1Euro.MouseLeave += new System.EventHandler(this.control_MouseLeave);
            // 
            // btnPayed
            // 
            resources.ApplyResources(this.btnPayed, "btnPayed");
            this.btnPayed.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPayed.Image = global::PelneTec.Properties.Resources.apply;
            this.btnPayed.Name = "btnPayed";
            this.btnPayed.Tag = "0";
            this.toolTip1.SetToolTip(this.btnPayed, resources.GetString("btnPayed.ToolTip"));
            this.btnPayed.UseVisualStyleBackColor = true;
            this.btnPayed.Click += new System.EventHandler(this.btnPayed_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::PelneTec.Properties.Resources.cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "0";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBancontact
            // 
            resources.ApplyResources(this.btnBancontact, "btnBancontact");
            this.btnBancontact.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBancontact.Name = "btnBancontact";
            this.btnBancontact.Tag = "0";
            this.toolTip1.SetToolTip(this.btnBancontact, resources.GetString("btnBancontact.ToolTip"));
            this.btnBancontact.UseVisualStyleBackColor = true;
            this.btnBancontact.Click += new System.EventHandler(this.btnBancontact_Click);
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.UseVisualStyleBackColor = true;
            // 
            // frmPay
            // 
            this.AcceptButton = this.btnPayed;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.btnBancontact);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblEuroSign1);
            this.Controls.Add(this.lblToGive);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtGiveMonay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblToPayEuro);
            this.Controls.Add(this.lblToPay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPayed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPay";
            this.Load += new System.EventHandler(this.frmPay_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic500Euro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic200Euros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic100Euros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50Euros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20Euros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10Euro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5Euro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1Cent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2Cents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5Cents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10Cents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20Cents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50Cents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2Euro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1Euro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// One hover flag for all coin pictures: the mouse enter and leave handlers set and clear
        /// it, and control_Paint reads it.
        /// </summary>
        private Boolean _drawBorder;
        private Button btnPayed;
        private Button btnCancel;
        private Label lblToPay;
        private Label lblToPayEuro;
        private Label label1;
        private TextBox txtGiveMonay;
        private Label label3;
        private Label lblToGive;
        private Label lblEuroSign1;
        private Label label2;
        private Label label5;
        private Panel panel1;
        private PictureBox pic500Euro;
        private PictureBox pic200Euros;
        private PictureBox pic100Euros;
        private PictureBox pic50Euros;
        private PictureBox pic20Euros;
        private PictureBox pic10Euro;
        private PictureBox pic5Euro;
        private PictureBox pic1Cent;
        private PictureBox pic2Cents;
        private PictureBox pic5Cents;
        private PictureBox pic10Cents;
        private PictureBox pic20Cents;
        private PictureBox pic50Cents;
        private PictureBox pic2Euro;
        private PictureBox pic1Euro;
        private Button btnErase;
        private Button btnBancontact;
        private ToolTip toolTip1;
        private CheckBox chkPrint;
    }
}
