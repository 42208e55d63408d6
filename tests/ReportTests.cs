/*
 * Checks the reports that FrmMain's menu opens against one fixed pair of sales made in the
 * constructor: COCA, COCA and CHIPS paid with btnPayed, then EAU and GATEAU paid with
 * btnBancontact. Each report is read from the viewer's controls while its modal frmReport is open,
 * so Report sets up the dialog watcher before calling the menu handler and closes the form itself.
 * The mail test also runs a local SMTP server and checks what that server received.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// The reports as FrmMain's menu opens them, after a cash sale and a Bancontact sale.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly FrmMain _main;

        public ReportTests()
        {
            Tool.Reset();
            _main = Tool.StartMain();
            Sell("btnPayed", "COCA", "COCA", "CHIPS");
            Sell("btnBancontact", "EAU", "GATEAU");
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        private void Sell(string payButton, params string[] codes)
        {
            // Products go onto the ticket through the private AddToTicket, bypassing the section
            // and product buttons, and then one pay dialog settles the whole ticket.
            var sections = Tool.Field<MimeNo.Models.SectionCollection>(_main, "_sections");
            foreach (var code in codes)
                Tool.Call(_main, "AddToTicket", sections.GetProduct(code));
            using (Tool.OnDialog<frmPay>(f => Tool.Click(f, payButton)))
                Tool.Click(_main, "btnPay");
        }

        /// <summary>
        /// Opens a report from the menu and reads what its viewer shows: the parameters, then
        /// one line per grid row.
        /// </summary>
        private string[] Report(string menu, Action<frmReport> more = null)
        {
            // This stays null if frmReport never opens.
            string[] shown = null;
            using (Tool.OnDialog<frmReport>(f =>
            {
                // more runs first, for reports that need a further step before they fill.
                more?.Invoke(f);
                var viewer = Tool.Field<ReportViewer>(f, "reportViewer1");
                var grid = viewer.Controls.OfType<DataGridView>().Single();
                // The viewer's single Label carries the parameters, and each grid row is joined
                // with " | " in column order.
                shown = new[] { viewer.Controls.OfType<Label>().Single().Text }
                    .Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))))
                    .ToArray();
                // Closing the form ends the modal call, so the menu handler below can return.
                f.Close();
            }))
            {
                Tool.Call(_main, menu, null, EventArgs.Empty);
            }
            return shown;
        }

        [Fact]
        public void SalesReportListsTheMeetingWithItsCashAndBancontactTotals()
        {
            var shown = Report("mnuReportOrder_Click");

            // Cash is 2 + 2 + 0.8 for the promo Chips = 4.80; the special Gâteau from the other
            // sale is left out of this report, so only Eau's 1.50 counts in TotalBancontact, and
            // the rows hold Chips, Coca and Eau with their line totals in the last column.
            Assert.Contains("MeetingNumber: 1", shown[0]);
            Assert.Contains("TotalBancontact: 1,50 €", shown[0]);
            Assert.Contains("TotalCash: 4,80 €", shown[0]);
            Assert.Equal(new[] { "Chips | 1 | 1 | 0,8 | 0,8", "Coca | 2 | 2 | 0 | 4", "Eau | 1 | 1,5 | 0 | 1,5" }, shown.Skip(1));
        }

        [Fact]
        public void SpecialProductsReportListsOnlyTheSpecialOnes()
        {
            // This report waits for a meeting to be double-clicked.
            var shown = Report("mnuReportSpecial_Click", f => Tool.Call(f, "listMeetings_DoubleClick", null, EventArgs.Empty));

            // Only Gâteau, at 3,00, appears in this report.
            Assert.Contains("TotalBancontact: 3,00 €", shown[0]);
            Assert.Equal(new[] { "Gâteau | 1 | 3 | 0 | 3" }, shown.Skip(1));
        }

        [Fact]
        public void StockReportListsEveryProduct()
        {
            var shown = Report("mnuReportStock_Click");

            // Each row is code, name, Stock and StockReal; a sale takes one from both counts, so
            // Coca goes from 10/20 to 8/18 and Gâteau from 5/5 to 4/4, while PACK never had any
            // stock.
            Assert.Equal(new[] { "CHIPS | Chips | 9 | 19", "COCA | Coca | 8 | 18", "EAU | Eau | 9 | 19", "GATEAU | Gâteau | 4 | 4", "PACK | Pack Coca | 0 | 0" }, shown.Skip(1));
        }

        [Fact]
        public void SendMailsTheReportAsPdf()
        {
            // The settings point the program's mail at a local aiosmtpd server on port 2525, which
            // prints each message it receives to its redirected output.
            Properties.Settings.Default.SMTPSERVER = "127.0.0.1";
            Properties.Settings.Default.EMAILPORT = "2525";
            Properties.Settings.Default.EMAILFROM = "shop@example.org";
            var smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                // The report can only be sent once the server accepts connections.
                WebServicesTests.WaitForServer(2525);
                Report("mnuReportOrder_Click", f =>
                {
                    Tool.Find<TextBox>(f, "txtEmail").Text = "treasurer@example.org";
                    using (Tool.OnMessage())
                        Tool.Click(f, "btnSend");
                });
            }
            finally
            {
                // Killing the server in the finally block stops it even if sending fails, and its
                // output can still be read to the end afterwards.
                smtp.Kill();
            }

            // Tool.Said holds the text of the message box answered during btnSend; the PDF is also
            // left in the program folder, and a PDF file begins with %PDF.
            Assert.Equal(Tools.GetTranslations()[6], Tool.Said);
            var pdf = Directory.GetFiles(Tool.Folder, "*_Report_1-0.pdf").Single();
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            var received = smtp.StandardOutput.ReadToEnd();
            Assert.Contains("To: treasurer@example.org", received);
            Assert.Contains("application/pdf", received);
            Assert.Contains(Path.GetFileName(pdf), received);
        }
    }
}
