/*
 * Drives the till window through its own controls and private handlers, then checks the order
 * files, the saved catalogue and the ticket that each sale leaves behind. xUnit makes a new
 * instance for each test, so the constructor resets the program folder and catalogue through Tool
 * and opens a fresh FrmMain, and Dispose closes it. Modal dialogs are answered by watchers that
 * Tool.OnDialog sets up before the click that opens them, because that click only returns once the
 * dialog is closed. Private fields are read by reflection on each access, so a test always sees
 * the window's current values.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MimeNo.DataLayer;
using MimeNo.Models;
using MimeNo.Services;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// The till as the program starts it: FrmMain, its ticket and its sale.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly FrmMain _main;

        public MainWindowTests()
        {
            Tool.Reset();
            _main = Tool.StartMain();
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        private SectionCollection Sections
        {
            get { return Tool.Field<SectionCollection>(_main, "_sections"); }
        }

        private ProductCollection Ticket
        {
            get { return Tool.Field<ProductCollection>(_main, "_ticket"); }
        }

        private void ClickSection(string name)
        {
            Tool.Find<FlowLayoutPanel>(_main, "pnlSections").Controls.Cast<Button>().Single(b => b.Text == name).PerformClick();
        }

        private void ClickProduct(string name)
        {
            // Product buttons carry the name on their first line, so matching the name plus a line
            // break picks "Coca" without also picking "Pack Coca"; Single throws when no button or
            // more than one matches.
            Tool.Find<FlowLayoutPanel>(_main, "pnlProducts").Controls.Cast<Button>().Single(b => b.Text.StartsWith(name + Environment.NewLine)).PerformClick();
        }

        private void Pay(string button, bool print = false)
        {
            // The watcher has to exist before btnPay is clicked, because the pay dialog is modal
            // and the click does not return until it closes; the callback sets chkPrint and then
            // clicks the chosen button, which closes it. Disposing the watcher afterwards stops
            // its timer.
            using (Tool.OnDialog<frmPay>(f =>
            {
                Tool.Find<CheckBox>(f, "chkPrint").Checked = print;
                Tool.Click(f, button);
            }))
            {
                Tool.Click(_main, "btnPay");
            }
        }

        private static ProductCollection OrderRows()
        {
            // Single requires exactly one order file, so a test calling this must have completed
            // just one sale since Reset.
            var file = Directory.GetFiles(Path.Combine(Tool.Folder, "Orders")).Single();
            return new DbLayer().FillProducts(file);
        }

        [Fact]
        public void StartShowsTheSectionsAndTheirProducts()
        {
            var sections = Tool.Find<FlowLayoutPanel>(_main, "pnlSections").Controls.Cast<Button>();
            // Sections follow their Order values, 1 then 2, and the images of both section buttons
            // are expected to be 48 pixels wide.
            Assert.Equal(new[] { "Boissons", "Snacks" }, sections.Select(b => b.Text));
            Assert.All(sections, b => Assert.Equal(48, b.Image.Width));

            ClickSection("Boissons");
            // Only the first line of a button's text is the product name; Trim removes a carriage
            // return left behind when the line break is two characters.
            var products = Tool.Find<FlowLayoutPanel>(_main, "pnlProducts").Controls.Cast<Button>().Select(b => b.Text.Split('\n')[0].Trim());
            Assert.Equal(new[] { "Coca", "Eau", "Pack Coca" }, products);
        }

        [Fact]
        public void CashSaleWritesTheOrderAndLowersTheStock()
        {
            ClickSection("Boissons");
            ClickProduct("Coca");
            ClickProduct("Coca");
            ClickProduct("Eau");
            // Two Coca at 2 plus one Eau at 1.5 give 5.5, compared to three decimals.
            Assert.Equal(5.5, Ticket.TotalReport, 3);

            Pay("btnPayed");

            // Each click makes its own order row, so the two Coca give two rows; a cash payment
            // leaves IsPayByBancontact false on all three.
            var rows = OrderRows();
            Assert.Equal(3, rows.Count);
            Assert.All(rows, p => Assert.False(p.IsPayByBancontact));
            Assert.Equal(2, rows.Count(p => p.Code == "COCA"));
            Assert.Matches(@"^1_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d_0_order\.xml$", Path.GetFileName(Directory.GetFiles(Path.Combine(Tool.Folder, "Orders")).Single()));

            // The catalogue is read back from ListProducts.xml rather than from the window, to
            // prove the sale was saved: Coca's Stock goes from 10 to 8 and StockReal from 20 to
            // 18, Eau's Stock from 10 to 9, and the ticket is emptied.
            var saved = new SectionCollection();
            var ds = new System.Data.DataSet("Data");
            ds.ReadXml(Path.Combine(Tool.Folder, "ListProducts.xml"), System.Data.XmlReadMode.ReadSchema);
            saved = saved.Fill(ds);
            Assert.Equal(8, saved.GetProduct("COCA").Stock);
            Assert.Equal(18, saved.GetProduct("COCA").StockReal);
            Assert.Equal(9, saved.GetProduct("EAU").Stock);
            Assert.Empty(Ticket);
        }

        [Fact]
        public void BancontactSaleMarksEveryRow()
        {
            ClickSection("Snacks");
            ClickProduct("Chips");
            ClickProduct("Chips");

            Pay("btnBancontact");

            var rows = OrderRows();
            Assert.Equal(2, rows.Count);
            Assert.All(rows, p => Assert.True(p.IsPayByBancontact));
            var order = Order.GetUniqueDateOrders().Single();
            // Chips are on promo, so the two rows count 2 × 0.8 = 1.6 rather than 2 × 1, and that
            // sum is read back as TotalBancontact.
            Assert.Equal(1.6, ProductCollection.LoadOrderDetailsData(order, false).TotalBancontact, 3);
        }

        [Fact]
        public void CancelledPaymentKeepsTheTicket()
        {
            ClickSection("Boissons");
            ClickProduct("Eau");

            Pay("btnCancel");

            // Cancelling writes nothing, not even the Orders folder, and the single Eau stays on
            // the ticket.
            Assert.False(Directory.Exists(Path.Combine(Tool.Folder, "Orders")));
            Assert.Single(Ticket);
        }

        [Fact]
        public void PrintedReceiptIsKeptInReceipts()
        {
            // With the fr-BE language set by Tool.Reset, amounts use a decimal comma, so two Coca
            // at 2 show as "2x2,00" with a total of "4,00", and the template's first and last
            // lines also appear in the receipt file.
            Properties.Settings.Default.ReceiptText = "Le Club\n[LIST]\nMerci";
            ClickSection("Boissons");
            ClickProduct("Coca");
            ClickProduct("Coca");

            Pay("btnPayed", print: true);

            var text = File.ReadAllText(Directory.GetFiles(Path.Combine(Tool.Folder, "Receipts")).Single());
            Assert.StartsWith("Le Club", text);
            Assert.Contains("2x2,00", text);
            Assert.Contains("4,00", text);
            Assert.Contains("Merci", text);
        }

        [Fact]
        public void BarcodeScanAddsItsProductAndSaysAnUnknownCode()
        {
            var box = Tool.Find<TextBox>(_main, "txtBarCode");
            box.Text = "5449000000996";
            // The handler is called directly with an Enter key; a known bar code adds COCA and
            // clears the box for the next scan.
            Tool.Call(_main, "txtBarCode_KeyDown", box, new KeyEventArgs(Keys.Enter));
            Assert.Equal("COCA", Ticket.Single().Code);
            Assert.Equal("", box.Text);

            // An unknown code adds nothing to the ticket, and the status label names the code.
            box.Text = "123";
            Tool.Call(_main, "txtBarCode_KeyDown", box, new KeyEventArgs(Keys.Enter));
            Assert.Single(Ticket);
            Assert.Contains("123", Tool.Field<ToolStripStatusLabel>(_main, "lblStatus").Text);
        }

        [Fact]
        public void SearchShowsTheMatchingProducts()
        {
            // Setting the text alone filters the products without any section being clicked, and
            // lower-case "coca" matches both "Coca" and "Pack Coca".
            Tool.Find<TextBox>(_main, "txtSearch").Text = "coca";

            var products = Tool.Find<FlowLayoutPanel>(_main, "pnlProducts").Controls.Cast<Button>().Select(b => b.Text.Split('\n')[0].Trim());
            Assert.Equal(new[] { "Coca", "Pack Coca" }, products);
        }

        [Fact]
        public void LinkedProductTakesItsStockFromTheLinkedProducts()
        {
            ClickSection("Boissons");
            ClickProduct("Pack Coca");

            Pay("btnPayed");

            // PACK links to three COCA, so selling one pack takes Coca's stock from 10 to 7, while
            // PACK, which has no stock of its own, stays at 0 and is the only order row.
            Assert.Equal(7, Sections.GetProduct("COCA").Stock);
            Assert.Equal(0, Sections.GetProduct("PACK").Stock);
            Assert.Equal("PACK", OrderRows().Single().Code);
        }

        [Fact]
        public void FreeLineCostsNothing()
        {
            ClickSection("Boissons");
            ClickProduct("Coca");
            ClickProduct("Eau");
            var list = Tool.Find<ListView>(_main, "listTicket");
            // btnFree acts on the selected ticket line; the first line is Coca, so only Eau's 1.5
            // is left to pay.
            list.Items[0].Selected = true;
            Tool.Click(_main, "btnFree");
            Assert.Equal(1.5, Ticket.TotalReport, 3);

            Pay("btnPayed");

            // The free mark sits on the order row, whose subtotal is zero, and not on the
            // catalogue's Coca.
            var coca = OrderRows().Single(p => p.Code == "COCA");
            Assert.True(coca.IsFreeProduct);
            Assert.Equal(0, coca.SubTotal);
            Assert.False(Sections.GetProduct("COCA").IsFreeProduct);
        }

        [Fact]
        public void MeetingChosenInTheDialogNamesTheOrderFile()
        {
            // The meeting dialog's watcher is set before the menu handler runs; the number and
            // hour typed there are expected on the next order.
            using (Tool.OnDialog<frmMeetingNumber>(f =>
            {
                Tool.Find<TextBox>(f, "txtNumber").Text = "7";
                Tool.Find<TextBox>(f, "txtHour").Text = "14";
                Tool.Click(f, "btnOK");
            }))
            {
                Tool.Call(_main, "mnuMeeting_Click", null, EventArgs.Empty);
            }
            ClickSection("Boissons");
            ClickProduct("Eau");

            Pay("btnPayed");

            var order = Order.GetUniqueDateOrders().Single();
            Assert.Equal("7", order.MeetingNumber);
            Assert.Equal("14", order.MeetingHour);
        }

        [Fact]
        public void OrdersDialogClosesAndTheTillGoesOn()
        {
            Tool.NextSecond();
            using (Tool.OnDialog<frmOrder>(f => Tool.Click(f, "btnOK")))
                Tool.Call(_main, "mnuOrders_Click", null, EventArgs.Empty);

            // Under Mono a modal dialog disables its owner's window, not its Enabled property.
            var xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            // XplatUI and its IsEnabled are not public, so the static method is found with both
            // visibility flags and invoked without an instance on the main window's handle; true
            // means the till takes input again once the orders dialog has closed.
            Assert.True((bool)xplat.GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { _main.Handle }));
        }

        [Fact]
        public void RestoreOfAnExportWithAnEmptyFolderReloadsTheCatalogue()
        {
            // The export goes to a unique temporary zip and is taken while Images/Mini is still
            // empty.
            var zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            Assert.Empty(Directory.GetFiles(Path.Combine(Tool.Folder, "Images", "Mini")));
            Tool.NextSecond();
            Backup.Export(zip);
            ClickSection("Boissons");
            ClickProduct("Coca");
            Pay("btnPayed");
            // The sale made after the export lowers Coca from 10 to 9.
            Assert.Equal(9, Sections.GetProduct("COCA").Stock);

            // The file dialog is answered with the zip's path, and any message box is answered
            // while its text is kept in Tool.Said; a null Said means no message appeared, and
            // Coca's stock is back at the exported 10.
            using (Tool.OnMessage())
            using (Tool.OnFileDialog(zip))
                Tool.Call(_main, "mnuRestore_Click", null, EventArgs.Empty);
            File.Delete(zip);

            Assert.Null(Tool.Said);
            Assert.Equal(10, Sections.GetProduct("COCA").Stock);
        }
    }
}
