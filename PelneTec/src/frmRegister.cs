/*
 * Runs a license registration dialog: it collects name, email, key and date, checks them through
 * CheckLicense, stores them, and reports the outcome to the caller through DialogResult. The
 * constructor uses the license it is given to decide whether the continue-as-demo button is shown.
 * Load prefills the fields when that license is already registered. The fields can be typed in or
 * filled from an XML file with the load button, and filling the key enables the register button
 * through its TextChanged handler. Register sets OK and continue sets Ignore; any other way out
 * keeps the Cancel set in the constructor.
 */
namespace PelneTec {
    using NLog;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using MimeNo;

    /// <summary>
    /// Represents the frmRegister class.
    /// </summary>
    public class frmRegister : Form {
        /// <summary>
        /// License passed in by the caller. Only Load reads it, to prefill registered details;
        /// btnRegister_Click checks and writes through a new CheckLicense instead.
        /// </summary>
        CheckLicense _license; // license to registry
        Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Message table indexed by number. Entries 43, 44, 45 and 50 supply the registered notice
        /// and the three warning texts used below.
        /// </summary>
        Translations _trans;
        private IContainer components;
        private Label label1;
        private TextBox txtName;
        private Label label2;
        private TextBox txtEmail;
        private Label label3;
        private TextBox txtKey;
        private Label label4;
        private Button btnRegister;
        private TextBox txtMessage;
        private Label label5;
        private Button btnContinue;
        private TextBox txtDate;
        private Label label6;
        private Button bntLoadKey;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmRegister"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        public frmRegister (CheckLicense license, Translations translations) {
            // Must run before the visibility check below, because btnContinue is null until this
            // call creates the controls.
            InitializeComponent();   // appel initializecomponent

            _trans = translations; // translations object

            // If demo version => show BntContinue
            // If demo version and trial is over => hide btnContinue
            // if registered version => hide btnContinue
            if ((license.IsDemoVersion && license.HowDaysTryingPeriodLeft <= 0) || license.IsRegistered) {
                // A demo with 3 days left keeps the button. A demo with 0 or fewer days, or any
                // registered license, hides it, so continuing as demo is offered only while a
                // trial is still running.
                btnContinue.Visible = false;
            }

            _license = license;
            // Default result, so closing the dialog any other way reports Cancel; register and
            // continue replace it with OK or Ignore.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Load event of the frmRegister control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmRegister_Load (object sender, EventArgs e) {
            // Only a registered license prefills. An unregistered one leaves every field empty for
            // typing.
            if (_license != null && _license.IsRegistered)
            {
                txtName.Text = _license.FileLicenseName;
                txtEmail.Text = _license.FileLicenseEmail;
                // In a .NET custom format, '/' stands for the current culture's date separator, so
                // a culture using '.' gets 05.03.2024 here. btnRegister_Click parses with that
                // same separator, so the prefilled text round-trips.
                txtDate.Text = _license.RegistryLicenseDate.ToString("dd/MM/yyyy");
                // Entry 43 goes into the read-only message box as the registered notice.
                txtMessage.Text = _trans[43];
            }
        }

        /// <summary>
        /// Handles the Click event of the btnRegister control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnRegister_Click (object sender, EventArgs e) {
            // A fresh instance does both the key test and the write; the license given to the
            // constructor is not touched here.
            CheckLicense license = new CheckLicense();
            DateTime res; // user date

            // User-typed slashes are swapped for the culture separator, then parsed strictly as
            // two-digit day, two-digit month and four-digit year with the current culture, since
            // the provider is null. Under de-DE, 05/03/2024 becomes 05.03.2024 and parses to 5
            // March 2024, while 5/3/2024 fails because dd and MM need two digits. The key test
            // then receives the date as yyyy/MM/dd under fr-FR, which gives 2024/03/05 whatever
            // the user's culture.
            var dateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            // Used only in the debug log below, to show the date form the user's culture expects
            // when parsing fails.
            var shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // String.Format("dd{0}MM{0}yyyy",dateSeparator) = dd/MM/yyyy for fr-FR
            if (DateTime.TryParseExact(txtDate.Text.Replace("/",dateSeparator), String.Format("dd{0}MM{0}yyyy", dateSeparator), null, DateTimeStyles.None, out res)) {
                // Test LicenceKey is valid
                if (license.TestKeyGen(txtName.Text, txtEmail.Text, txtKey.Text, res.ToString("yyyy/MM/dd", new CultureInfo("fr-FR")))) {
                    // Save in file license key informations
                    if (license.WriteLicense(txtEmail.Text, txtName.Text, res, txtKey.Text)) {
                        // Reached only when the key matches name, email and date and the license
                        // was written; setting OK on a dialog shown modally also closes it.
                        this.DialogResult = DialogResult.OK;
                    }
                    else {
                        // The key was valid but WriteLicense returned false; the form stays open
                        // with the typed values kept for another try.
                        MessageBox.Show(this, _trans[45], "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else {
                    // TestKeyGen rejected the combination, so nothing is written and the result
                    // stays Cancel.
                    MessageBox.Show(this, _trans[44], "License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else {
                // The date did not match the strict pattern, so neither the key test nor the write
                // runs.
                MessageBox.Show(this, _trans[50], "License", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Records the raw input, the separator, the corrected text and the short date
                // pattern together, so a failing entry such as 5.3.24 can be reproduced from the
                // log alone.
                logger.Debug(String.Format("Date is not correct! User enter: {0} -> Separator Pattern: '{1}' -> User date corrected: {2} -> Short Date Pattern: {3}", txtDate.Text, dateSeparator, txtDate.Text.Replace("/", dateSeparator), shortDatePattern));
            }
        }

        /// <summary>
        /// Continue as demo version
        /// (Hide)
        /// </summary>
        private void btnContinue_Click (object sender, EventArgs e) {
            // Ignore, distinct from the default Cancel, lets the caller tell continue-as-demo
            // apart from a plain close.
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        /// <summary>
        /// Handles the TextChanged event of the txtKey control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void txtKey_TextChanged (object sender, EventArgs e) {
            // Trimming makes a key of only spaces count as empty. This handler also fires when
            // bntLoadKey_Click assigns txtKey.Text.
            if (txtKey.Text.Trim().Length > 0) {
                btnRegister.Enabled = true;
            }
            else {
                btnRegister.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the frmRegister control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void frmRegister_DragDrop (object sender, DragEventArgs e) {
            if (e.Data != null) {
                String filename = e.Data.GetData(DataFormats.Text).ToString();
            }
        }

        /// <summary>
        /// Handles the DragEnter event of the frmRegister control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void frmRegister_DragEnter (object sender, DragEventArgs e) {
            // Only text payloads get the Copy effect. With None the cursor shows that dropping is
            // not allowed and DragDrop is not raised for that drag.
            if (e.Data.GetDataPresent(DataFormats.Text)) {
                e.Effect = DragDropEffects.Copy;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Gets license key from XML file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void bntLoadKey_Click(object sender, EventArgs e) {
            // Clears both a previous pick and the designer's placeholder name, so the file box
            // opens empty.
            openFileDialog1.FileName = ""; // clear filename
            // The *.* pattern lets any file be chosen; its content is checked only by the XML load
            // below.
            openFileDialog1.Filter = "Licence File |*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.CheckFileExists) {
                try {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs and external entities referenced by the file are not
                    // fetched while loading.
                    doc.XmlResolver = null;
                    // A missing file or malformed XML throws here, and the catch below handles it
                    // before any field changes.
                    doc.Load(openFileDialog1.FileName);

                    // Override fields
                    txtName.Text = doc.DocumentElement.FirstChild.SelectSingleNode("name").InnerText;
                    // Like the name line above, this reads a child element of the root's first
                    // child. If the element is missing, SelectSingleNode returns null and
                    // InnerText throws, and fields already assigned keep their new values.
                    txtEmail.Text = doc.DocumentElement.FirstChild.SelectSingleNode("email").InnerText;
                    // Setting the key raises txtKey_TextChanged, which enables btnRegister when
                    // the serial is not blank.
                    txtKey.Text = doc.DocumentElement.FirstChild.SelectSingleNode("serial").InnerText;
                    // Parse uses the current culture. An ISO value such as 2024-03-05 reads the
                    // same everywhere, while 05/03/2024 is taken day-first or month-first
                    // depending on the culture.
                    DateTime registered = DateTime.Parse(doc.DocumentElement.FirstChild.SelectSingleNode("date").InnerText);
                    // Rewritten with the culture separator, as in Load, so btnRegister_Click's
                    // strict parse accepts the text.
                    txtDate.Text = registered.ToString("dd/MM/yyyy");
                }
                catch (Exception ex1) {
                    // Every failure is only logged at debug level. The user sees no message, and
                    // any fields filled before the failure stay filled.
                    logger.Debug("Error load license: " + ex1.Message, ex1);
                }
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // InitializeComponent here never assigns components, so this branch is skipped and the
            // controls are released through base.Dispose along with the form's Controls
            // collection.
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
            // Text, positions and sizes come from the form's resource file through ApplyResources,
            // keyed by each control's name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bntLoadKey = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // Layout is suspended while the controls are configured and resumed at the end, so it
            // is calculated once rather than after each property.
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // Each label and text box allows drops and shares the form's DragEnter and DragDrop
            // handlers, so a text drag is handled the same way wherever it lands.
            this.label1.AllowDrop = true;
            this.label1.Name = "label1";
            this.label1.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label1.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.AllowDrop = true;
            this.txtName.Name = "txtName";
            this.txtName.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.txtName.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AllowDrop = true;
            this.label2.Name = "label2";
            this.label2.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label2.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.AllowDrop = true;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.txtEmail.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.AllowDrop = true;
            this.label3.Name = "label3";
            this.label3.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label3.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.AllowDrop = true;
            this.txtKey.Name = "txtKey";
            // txtKey is the only control with TextChanged wired; that handler alone drives
            // btnRegister.Enabled.
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
            this.txtKey.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.txtKey.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.AllowDrop = true;
            this.label4.Name = "label4";
            this.label4.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label4.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.AllowDrop = true;
            this.txtMessage.Name = "txtMessage";
            // Read-only and skipped by Tab, because txtMessage only displays the registered notice
            // set in Load.
            this.txtMessage.ReadOnly = true;
            this.txtMessage.TabStop = false;
            this.txtMessage.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.txtMessage.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.AllowDrop = true;
            this.label5.Name = "label5";
            this.label5.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label5.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // btnContinue
            // 
            resources.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.AllowDrop = true;
            this.txtDate.Name = "txtDate";
            this.txtDate.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.txtDate.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.AllowDrop = true;
            this.label6.Name = "label6";
            this.label6.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.label6.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            // 
            // bntLoadKey
            // 
            resources.ApplyResources(this.bntLoadKey, "bntLoadKey");
            this.bntLoadKey.Name = "bntLoadKey";
            this.bntLoadKey.UseVisualStyleBackColor = true;
            this.bntLoadKey.Click += new System.EventHandler(this.bntLoadKey_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // frmRegister
            // 
            resources.ApplyResources(this, "$this");
            // The form surface accepts drops too, through the same pair of handlers as its
            // controls.
            this.AllowDrop = true;
            // With no auto scaling, the sizes from the resource file are used exactly as stored,
            // without adjusting for font or DPI.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bntLoadKey);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            // A fixed border with no maximize or minimize box keeps the dialog at the size from
            // resources.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowInTaskbar = false;
            // Wiring Load here is what makes the registered-license prefill run when the dialog
            // first appears.
            this.Load += new System.EventHandler(this.frmRegister_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmRegister_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
