/*
 * The till window: Load stops at once when _isOpen is set, then goes through the licence check,
 * reads the catalogue into _sections, builds one button per section and starts an asynchronous
 * version check. A section button raises SectionClick, which fills the product panel, and a
 * product button or a scanned bar code adds a copy of that product to _ticket. Every change to the
 * ticket ends in ShowTicket, which redraws the list and the total. Paying opens frmPay, and Sell
 * then records one row per unit, takes stock, saves the catalogue and may print a receipt. The
 * menu dialogs are handed the same _sections, and the section buttons are rebuilt after they
 * close.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MimeNo;
using MimeNo.DataLayer;
using MimeNo.Helpers;
using MimeNo.Models;
using MimeNo.Printer;
using MimeNo.Services;
using PelneTec.Properties;
using PelneTec.WebServiceVersion;

namespace PelneTec
{
    /// <summary>
    /// The till: sections and products on the left, the ticket on the right, and the menus that
    /// open every other window.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Only warnings are logged: a failed version check or print, neither of which stops the
        /// till.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Given by the caller; when true the window warns and closes without loading anything.
        /// </summary>
        private readonly bool _isOpen;
        /// <summary>
        /// Looked up by number for every message and label text this window shows.
        /// </summary>
        private readonly Translations _trans;
        /// <summary>
        /// Passed as the language to every _sections.Search call.
        /// </summary>
        private readonly string _language = LanguageEnum.FR.ToString();
        /// <summary>
        /// The current sale, holding copies made by Copy; it is emptied after each sale and by
        /// btnClear.
        /// </summary>
        private readonly ProductCollection _ticket = new ProductCollection();
        /// <summary>
        /// Replaced by a new CheckLicense after registering, so the registration state is read
        /// again.
        /// </summary>
        private CheckLicense _license;
        /// <summary>
        /// Null until LoadCatalogue runs; the search, scan and menu handlers rely on Load having
        /// got that far.
        /// </summary>
        private SectionCollection _sections;

        /// <summary>
        /// The constructor wires each of these three events to a single handler, and raising one
        /// without a handler would throw, so that wiring has to stay.
        /// </summary>
        private event ButtonClick SectionClick;
        private event AddTicket ProductClick;
        private event ScanningEvent Scanning;

        public FrmMain(bool isOpen)
        {
            InitializeComponent();
            _isOpen = isOpen;
            _trans = Tools.GetTranslations();
            // The lambda reads _sections at click time, so it sees a catalogue loaded later or
            // reloaded after a restore.
            SectionClick += id => ShowProducts(_sections.Search(_language, id));
            ProductClick += AddToTicket;
            Scanning += ScanBarCode;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Message 100 is shown, then the close is queued and nothing else is loaded.
            if (_isOpen)
            {
                MessageBox.Show(this, _trans[100], Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CloseWhenShown();
                return;
            }

            // Must exist before CheckRegistration, which reads it.
            _license = new CheckLicense();
            // False only when the register dialog was refused; the close is already queued then.
            if (!CheckRegistration())
                return;

            // The catalogue has to be loaded before the section buttons can be built from it.
            LoadCatalogue();
            ShowMeeting();
            ShowTicket();

            // CreateDirectory does nothing when the folder is already there.
            Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Images/Mini"));
            // Built only for what its constructor does; the instance is not kept. It gets the same
            // thumbnail size that ShowProducts sizes its buttons for.
            new LoadPictures(Settings.Default.ImageMini_Width, Settings.Default.ImageMini_Height);

            // Creating the client or starting the call can throw; that is only logged, so the till
            // still opens.
            try
            {
                var client = new WebServiceVersionSoapClient();
                client.GetVersionCompleted += VersionCompleted;
                // The answer arrives later, in VersionCompleted.
                client.GetVersionAsync("PelneTec");
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Version check");
            }
        }

        /// <summary>
        /// An unregistered copy goes through frmRegister: Ignore goes on as a trial, OK as
        /// registered, and anything else closes the program.
        /// </summary>
        private bool CheckRegistration()
        {
            // A registered copy skips the dialog and goes straight to ShowTrial.
            if (!_license.IsRegistered)
            {
                using (var frm = new frmRegister(_license, _trans))
                {
                    var result = frm.ShowDialog(this);
                    if (result != DialogResult.Ignore && result != DialogResult.OK)
                    {
                        CloseWhenShown();
                        return false;
                    }
                }
                // Reached after OK or Ignore.
                _license = new CheckLicense();
            }

            ShowTrial();
            return true;
        }

        /// <summary>
        /// Closing while the window is still being shown (in Load) throws under Mono, so the
        /// close waits for the message loop.
        /// </summary>
        private void CloseWhenShown()
        {
            BeginInvoke(new MethodInvoker(Close));
        }

        private void ShowTrial()
        {
            // Message 101 followed by the days left for a demo; otherwise blank, which also clears
            // any older status text.
            lblStatus.Text = _license.IsDemoVersion ? _trans[101] + " " + _license.HowDaysTryingPeriodLeft : "";
        }

        private void LoadCatalogue()
        {
            using (var dataSet = new DataSet("Data"))
            {
                // ReadSchema takes the tables' columns and types from the file's inline schema; a
                // missing file throws out of Load or out of a restore.
                dataSet.ReadXml(Path.Combine(Environment.CurrentDirectory, "ListProducts.xml"), XmlReadMode.ReadSchema);
                _sections = new SectionCollection().Fill(dataSet);
            }
            // Runs on every load, including the reload after a restore.
            UpdateSoft.UpdateXml(_license, _sections);
            // Comes last, so the buttons show the catalogue as it stands after UpdateXml.
            BuildSections();
        }

        private void BuildSections()
        {
            // Removes the old buttons so a rebuild after edits or a restore doesn't add them
            // twice.
            pnlSections.Controls.Clear();
            foreach (var section in _sections)
            {
                // Copied into a local so each button's lambda keeps its own section's id.
                var id = section.Id;
                var button = new Button { Text = section.Name, Width = pnlSections.Width - 25, Height = 60, TextImageRelation = TextImageRelation.ImageAboveText };
                // frmEditSectionName keeps the section's picture in Images, at most the thumbnail's size.
                var picture = Path.Combine(Application.StartupPath, "Images/" + section.Image);
                if (File.Exists(picture))
                {
                    button.Image = Image.FromFile(picture);
                    // Sized to fit the picture plus one line of text and a 16-pixel margin; for
                    // example, a 120-pixel picture with a 13-pixel font gives 149.
                    button.Height = button.Image.Height + Font.Height + 16;
                }
                button.Click += (s, e) => SectionClick(id);
                pnlSections.Controls.Add(button);
            }
            // The products shown may belong to a section that has just changed, so the panel is
            // emptied.
            pnlProducts.Controls.Clear();
        }

        private void ShowProducts(ProductCollection products)
        {
            pnlProducts.Controls.Clear();
            foreach (var product in products)
            {
                // Each button's lambda captures its own product through this local.
                var item = product;
                // With the default 150 by 120 thumbnails and a 13-pixel font, each button is 160
                // wide and 162 high.
                var button = new Button
                {
                    Text = product.Name + Environment.NewLine + product.Price.ToString("0.00"),
                    // Room for the border around the thumbnail and for the name and price below it.
                    Width = Settings.Default.ImageMini_Width + 10,
                    Height = Settings.Default.ImageMini_Height + 2 * Font.Height + 16,
                    TextImageRelation = TextImageRelation.ImageAboveText
                };
                // A product without a thumbnail shows only its name and price.
                if (File.Exists(product.MiniPictureFullName))
                    button.Image = Image.FromFile(product.MiniPictureFullName);
                button.Click += (s, e) => ProductClick(item);
                pnlProducts.Controls.Add(button);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box leaves the last results in place rather than emptying the panel.
            if (txtSearch.Text.Trim() != "")
                ShowProducts(_sections.Search(_language, txtSearch.Text.Trim()));
        }

        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends a scan; an empty or blank code is ignored.
            if (e.KeyCode == Keys.Enter && txtBarCode.Text.Trim() != "")
            {
                Scanning(txtBarCode.Text.Trim());
                txtBarCode.Clear();
                // Stops the Enter from also producing a key press in the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void ScanBarCode(string code)
        {
            // When several products share a code, only the first one is added; when none match,
            // message 102 is shown with the code.
            var products = _sections.GetProductsWithBarCode(code);
            if (products.Count == 0)
                lblStatus.Text = _trans[102] + " " + code;
            else
                AddToTicket(products[0]);
        }

        /// <summary>
        /// The ticket holds copies, so a sale never changes the catalogue's own products.
        /// </summary>
        private static Product Copy(Product product)
        {
            // The copy is made through one DataTable row: the product goes into a one-item
            // collection, that becomes a table, and FillProduct builds a new Product from row 0.
            return new DbLayer().FillProduct(new ProductCollection { product }.ToDataTable().Rows[0]);
        }

        private void AddToTicket(Product product)
        {
            var unit = Copy(product);
            // A product is never free when it is added, even if the product it was copied from had
            // the flag set.
            unit.IsFreeProduct = false;
            _ticket.AddUnique(unit);
            ShowTicket();
        }

        private void ShowTicket()
        {
            listTicket.Items.Clear();
            foreach (var line in _ticket)
            {
                // The Tag holds the ticket's own Product, so Remove and Free act on that line
                // itself.
                var item = new ListViewItem(line.Name) { Tag = line };
                item.SubItems.Add(line.Quantity.ToString());
                // Promo and campaign lines show PromoPrice and others show Price; the subtotal is
                // whatever SubTotal gives.
                item.SubItems.Add((line.IsPromo || line.IsCampaign ? line.PromoPrice : line.Price).ToString("0.00"));
                item.SubItems.Add(line.SubTotal.ToString("0.00"));
                listTicket.Items.Add(item);
            }
            // TotalReport is the same figure that is handed to frmPay.
            lblTotal.Text = _trans[107] + " " + _ticket.TotalReport.ToString("0.00") + " €";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listTicket.SelectedItems.Count > 0)
            {
                // Only the first selected line is removed.
                _ticket.Remove((Product)listTicket.SelectedItems[0].Tag);
                ShowTicket();
            }
        }

        private void btnFree_Click(object sender, EventArgs e)
        {
            if (listTicket.SelectedItems.Count > 0)
            {
                var line = (Product)listTicket.SelectedItems[0].Tag;
                // Pressing Free again turns the flag back off for that line.
                line.IsFreeProduct = !line.IsFreeProduct;
                ShowTicket();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _ticket.Clear();
            ShowTicket();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // An empty ticket does not open the payment dialog.
            if (_ticket.Count == 0)
                return;

            using (var frm = new frmPay(_ticket.TotalReport.ToString("0.00")))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    Sell(frm.IsBancontact, frm.PrintPlease);
            }
        }

        /// <summary>
        /// Writes the sale to Orders, one row per unit, takes the units out of stock (the linked
        /// stock instead for a linked product), saves the catalogue and prints the receipt.
        /// </summary>
        private void Sell(bool isBancontact, bool print)
        {
            // One timestamp is used for every unit, the order file's name and the receipt's name.
            var now = DateTime.Now;
            var units = new ProductCollection();
            foreach (var line in _ticket)
            {
                // For example, a line with quantity 3 gives three unit rows, and a line with
                // quantity 0 gives none.
                for (int i = 0; i < line.Quantity; i++)
                {
                    var unit = Copy(line);
                    unit.DateBought = now;
                    units.Add(unit);
                }
            }
            // The payment method is set on every unit.
            units.PayByBancontact(isBancontact);

            foreach (var unit in units)
            {
                var product = _sections.GetProduct(unit.Code);
                // A linked product takes one unit from each code in LinkStock and leaves its own
                // stock alone; a code missing from the catalogue still goes to RemoveStock
                // directly.
                if (product != null && product.IsLinkToAnotherStock)
                {
                    foreach (var code in product.LinkStock)
                        _sections.RemoveStock(code);
                }
                else
                {
                    _sections.RemoveStock(unit.Code);
                }
            }

            var orders = Path.Combine(Environment.CurrentDirectory, "Orders");
            Directory.CreateDirectory(orders);
            // The file is named from the date, time, meeting number and hour; an existing file is
            // loaded first, so its earlier rows are kept.
            var file = Path.Combine(orders, Order.ConstructFileName(now.ToString("yyyy-MM-dd"), now.ToString("HH-mm-ss"),
                Settings.Default.MeetingNumber, Settings.Default.MeetingHour));
            var order = new ProductCollection();
            if (File.Exists(file))
                order.LoadXmlFile(file);
            order.AddRange(units);
            order.Save(file);

            // Writes the stock changes made above.
            _sections.SaveListProductXml();

            if (print)
                PrintReceipt(GenerateReceipt.GetText(Settings.Default.ReceiptText, _ticket), now);

            _ticket.Clear();
            ShowTicket();
        }

        private void PrintReceipt(string text, DateTime date)
        {
            var receipts = Path.Combine(Environment.CurrentDirectory, "Receipts");
            Directory.CreateDirectory(receipts);
            // The text file is written before printing, so it is kept even when printing fails.
            File.WriteAllText(Path.Combine(receipts, date.ToString("yyyy-MM-dd_HH-mm-ss") + ".txt"), text);

            try
            {
                using (var document = new PrintDocument())
                using (var font = new Font(FontFamily.GenericMonospace, 9))
                {
                    // The whole text is drawn on a single page, starting at the top-left corner of
                    // the margins.
                    document.PrintPage += (s, e) => e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Location);
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Print receipt");
                // By now the sale is already recorded; only message 105 and the exception text are
                // shown.
                lblStatus.Text = _trans[105] + " " + ex.Message;
            }
        }

        private void ShowMeeting()
        {
            // An hour of "0" means no hour: number 3 with hour "0" shows "3", and with hour "14"
            // shows "3 - 14".
            lblMeeting.Text = _trans[104] + " " + Settings.Default.MeetingNumber +
                              (Settings.Default.MeetingHour != "0" ? " - " + Settings.Default.MeetingHour : "");
        }

        private void mnuMeeting_Click(object sender, EventArgs e)
        {
            using (var frm = new frmMeetingNumber { MeetingNumber = Settings.Default.MeetingNumber, MeetingHour = Settings.Default.MeetingHour })
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    Settings.Default.MeetingNumber = frm.MeetingNumber;
                    Settings.Default.MeetingHour = frm.MeetingHour;
                    // This goes through the Settings.Save override.
                    Settings.Default.Save();
                    ShowMeeting();
                }
            }
        }

        private void VersionCompleted(object sender, GetVersionCompletedEventArgs e)
        {
            // The window may be closed before the service answers.
            if (e.Error != null || e.Cancelled || IsDisposed)
                return;

            if (e.Result > Convert.ToInt32(Application.ProductVersion.Replace(".", "")) &&
                MessageBox.Show(this, _trans[103], "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The updater is started with /force and the till then closes.
                Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "WWUpdate.exe"), "/force"));
                Close();
            }
        }

        private void mnuProducts_Click(object sender, EventArgs e)
        {
            using (var frm = new frmProducts(_sections, _trans, _license.IsCenter))
                frm.ShowDialog(this);
            // Saved whatever happened in the dialog, since frmProducts works on the shared
            // _sections.
            _sections.SaveListProductXml();
            BuildSections();
        }

        private void mnuSections_Click(object sender, EventArgs e)
        {
            using (var frm = new frmEditSection(_trans, _sections))
                frm.ShowDialog(this);
            // The buttons are rebuilt here, but the catalogue is not saved.
            BuildSections();
        }

        private void mnuOrders_Click(object sender, EventArgs e)
        {
            using (var frm = new frmOrder(_sections, _trans))
                frm.ShowDialog(this);
        }

        private void ShowReport(TypeReport type)
        {
            // All three reports use this one dialog and differ only in type.
            using (var frm = new frmReport(type, _sections, _trans))
                frm.ShowDialog(this);
        }

        private void mnuReportOrder_Click(object sender, EventArgs e)
        {
            ShowReport(TypeReport.Order);
        }

        private void mnuReportSpecial_Click(object sender, EventArgs e)
        {
            ShowReport(TypeReport.SpecialProduct);
        }

        private void mnuReportStock_Click(object sender, EventArgs e)
        {
            ShowReport(TypeReport.Stock);
        }

        private void mnuEmail_Click(object sender, EventArgs e)
        {
            using (var frm = new frmEmail())
                frm.ShowDialog(this);
        }

        private void mnuRegister_Click(object sender, EventArgs e)
        {
            using (var frm = new frmRegister(_license, _trans))
            {
                // Only OK reloads the licence; ShowTrial runs either way.
                if (frm.ShowDialog(this) == DialogResult.OK)
                    _license = new CheckLicense();
            }
            ShowTrial();
        }

        private void mnuRestore_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Backup (*.zip)|*.zip" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // The backup is extracted into the current directory; on success the catalogue is
                // read again, so the till shows the restored ListProducts.xml.
                var response = Backup.ExtractZip(dialog.FileName, Environment.CurrentDirectory);
                if (response.IsError)
                    MessageBox.Show(this, response.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    LoadCatalogue();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
