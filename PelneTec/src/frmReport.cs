/*
 * Shows a local RDLC report in a ReportViewer and mails it as a PDF. The report kind chosen at
 * construction decides the path. Order and SpecialProduct fill a list of orders from a folder, and
 * choosing one renders reportShop.rdlc through SelectItems. Stock hides the list and binds the
 * section collection's products to reportStock.rdlc. Each list item carries its Order in Tag,
 * which SelectItems and btnSend_Click read back. The combo of old months switches the folder that
 * LoadListView scans.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MimeNo.Models;
using System.Net.Mail;
using Microsoft.Reporting.WinForms;

namespace PelneTec
{
    public partial class frmReport : Form
    {
        private readonly TypeReport _typeReport;
        private readonly SectionCollection _sectionCollection;
        private Translations _translations;

        public frmReport(TypeReport typeReport, SectionCollection sectionCollection, Translations translations)
        {
            // Must come first so that the designer-created controls exist before they are hidden,
            // moved or filled below.
            InitializeComponent();

            reportViewer1.AutoScaleMode = AutoScaleMode.None;

            _translations = translations;
            _typeReport = typeReport;
            _sectionCollection = sectionCollection;

            switch (_typeReport)
            {
                case TypeReport.Order:
                    LoadListView();
                    break;
                case TypeReport.SpecialProduct:
                    LoadListView();
                    break;
                case TypeReport.Stock:
                    listMeetings.Visible = false;
                    reportViewer1.Left = 10;
                    // With Left at 10, this leaves a 10-pixel margin on each side of the form's
                    // width at construction time.
                    reportViewer1.Width = this.Width - 20;
                    break;
            }
        }

        private void frmReport_Load(object sender, EventArgs e)
        {
            this.txtEmail.Text = Properties.Settings.Default.EMAILTO;
            reportViewer1.Clear();

            switch (_typeReport)
            {
                case TypeReport.Order:
                    List<ComboItem> list = Order.GetOldMonth();
                    // The blank first entry maps, through LoadListView's empty-value check, to the
                    // default Orders folder. Count > 1 therefore means at least one old month
                    // exists, and only then is the combo bound and shown.
                    list.Insert(0, new ComboItem("", ""));
                    if (list.Count > 1)
                    {
                        combOldOrders.DataSource = list;
                        combOldOrders.DisplayMember = "Name";
                        combOldOrders.ValueMember = "Value";
                        combOldOrders.Visible = true;
                    }
                    // Only the Order case renders at load. For SpecialProduct, a report appears
                    // only after a double-click or a viewer refresh.
                    if (listMeetings.SelectedItems.Count > 0)
                    {
                        SelectItems(listMeetings.SelectedItems[0]);
                    }
                    break;
                case TypeReport.Stock:
                    reportViewer1.ProcessingMode = ProcessingMode.Local;
                    reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\reportStock.rdlc";
                    reportViewer1.LocalReport.DataSources.Clear();
                    reportViewer1.AutoScaleMode = AutoScaleMode.None;
                    // The data source name must match the dataset name in the report definition,
                    // otherwise the viewer has no data for it.
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ZalneRiaShop_Product", _sectionCollection.Products));
                    this.reportViewer1.RefreshReport();
                    break;
            }
        }

        private void listMeetings_DoubleClick(object sender, EventArgs e)
        {
            if (listMeetings.SelectedItems.Count > 0)
            {
                SelectItems(listMeetings.SelectedItems[0]);
            }
        }

        private void SelectItems(ListViewItem item)
        {
            // Tag holds the Order stored by LoadListView.
            var order = (Order) item.Tag;
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            reportViewer1.AutoScaleMode = AutoScaleMode.None;

            switch (_typeReport)
            {
                case TypeReport.Order:
                {
                    reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\reportShop.rdlc";
                    // Clearing first keeps a previous selection's data source from remaining
                    // beside the new one with the same name.
                    reportViewer1.LocalReport.DataSources.Clear();

                    ProductCollection productCollection = ProductCollection.LoadOrderDetailsData(order, false);

                    // Only non-special products go to the report. The totals below still come from
                    // the whole collection.
                    List<Product> products = productCollection.FindAll(p1 => !p1.IsSpecial);

                    // Cash is the total minus the Bancontact part. For example, 120.5 - 80 gives
                    // 40.5, shown as "40.50 €", or "40,50 €" where the current culture uses a
                    // decimal comma.
                    double cash = productCollection.TotalReport - productCollection.TotalBancontact;

                    reportViewer1.LocalReport.SetParameters(new List<ReportParameter>
                    {
                        new ReportParameter("MeetingNumber", order.MeetingNumber),
                        new ReportParameter("Date", order.Date),
                        new ReportParameter("TotalBancontact", productCollection.TotalBancontact.ToString("0.00") + " €"),
                        new ReportParameter("TotalCash", cash.ToString("0.00") + " €")
                    });

                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ZalneRiaShop_Product", products));
                    this.reportViewer1.RefreshReport();
                    break;
                }
                case TypeReport.SpecialProduct:
                {
                    reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\reportShop.rdlc";
                    reportViewer1.LocalReport.DataSources.Clear();
                    ProductCollection productCollection = ProductCollection.LoadOrderDetailsData(order, true);
                    // Same report layout as the Order case, but the collection is loaded with true
                    // and only special products are kept.
                    List<Product> products = productCollection.FindAll(p1 => p1.IsSpecial);
                    double cash = productCollection.TotalReport - productCollection.TotalBancontact;

                    reportViewer1.LocalReport.SetParameters(new List<ReportParameter>
                    {
                        new ReportParameter("MeetingNumber", order.MeetingNumber),
                        new ReportParameter("Date", order.Date),
                        new ReportParameter("TotalBancontact", productCollection.TotalBancontact.ToString("0.00") + " €"),
                        new ReportParameter("TotalCash", cash.ToString("0.00") + " €")
                    });
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ZalneRiaShop_Product", products));
                    this.reportViewer1.RefreshReport();

                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected order's report when the viewer refreshes, so its parameters and
        /// data source are set again.
        /// </summary>
        private void reportViewer1_ReportRefresh(object sender, CancelEventArgs e)
        {
            if (listMeetings.SelectedItems.Count > 0)
            {
                SelectItems(listMeetings.SelectedItems[0]);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var smtpServer = Properties.Settings.Default.SMTPSERVER;
            // smtpServer keeps the empty value read before the dialog opens. This click therefore
            // ends in the else branch, and the next click reads the setting again.
            if (string.IsNullOrEmpty(smtpServer))
            {
                var frmEmail = new frmEmail();
                frmEmail.ShowDialog();
                txtEmail.Text = Properties.Settings.Default.EMAILFROM;
            }

            // Resets the warning colour. It turns pink below when the server or the address is
            // missing.
            txtEmail.BackColor = Color.FromArgb(255, 255, 255);
            if (!string.IsNullOrEmpty(smtpServer) && !string.IsNullOrEmpty(txtEmail.Text))
            {
                try
                {
                    const string reportType = "PDF";
                    string mimeType;
                    string encoding;
                    string fileNameExtension;
                    string[] streams;
                    Warning[] warnings;

                    // Renders whatever report is currently loaded in the viewer. mimeType is
                    // reused for the attachment.
                    byte[] bytes = reportViewer1.LocalReport.Render(reportType, null, out mimeType, out encoding,
                        out fileNameExtension, out streams, out warnings);

                    String file = "";

                    switch (_typeReport)
                    {
                        case TypeReport.Order:
                            var order = (Order) listMeetings.SelectedItems[0].Tag;
                            // For example, meeting 12 at hour 3 gives
                            // "<yyyy-MM-dd_HH-mm-ss>_Report_12-3.pdf" in the startup folder.
                            // File.Create overwrites a file with the same name, so two sends
                            // within one second share a file.
                            file =
                                Path.Combine(Application.StartupPath,
                                    DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "_Report_" + order.MeetingNumber + "-" +
                                    order.MeetingHour) + ".pdf";
                            break;
                        case TypeReport.Stock:
                            file = Path.Combine(Application.StartupPath,
                                    DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "_Stock.pdf");
                            break;
                        case TypeReport.SpecialProduct:
                            var orderSpecial = (Order) listMeetings.SelectedItems[0].Tag;
                            file =
                                Path.Combine(Application.StartupPath,
                                    DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "_Special_" +
                                    orderSpecial.MeetingNumber + "-" + orderSpecial.MeetingHour) + ".pdf";
                            break;
                    }

                    FileStream fileStream = File.Create(file);
                    fileStream.Write(bytes, 0, bytes.Length);
                    fileStream.Close();
                    // The address is saved before sending, so it is kept even if the send below
                    // fails.
                    Properties.Settings.Default.EMAILTO = txtEmail.Text;
                    Properties.Settings.Default.Save();
                    // The message, its attachment (which holds the PDF open) and the client are
                    // released when this block ends.
                    using var message = new MailMessage(Properties.Settings.Default.EMAILFROM, txtEmail.Text)
                    {
                        Subject = "ZalneRia Report",
                        Body = "Check report in attachment"
                    };

                    using var attachment = new Attachment(file, mimeType);
                    message.Attachments.Add(attachment);

                    // EMAILPORT goes through Convert.ToInt32, so a non-numeric value throws and is
                    // reported by the catch. The timeout is 10000 ms, that is 10 seconds.
                    using var smtpClient = new SmtpClient(smtpServer, Convert.ToInt32(Properties.Settings.Default.EMAILPORT))
                    {
                        Timeout = 10000,
                        DeliveryMethod = SmtpDeliveryMethod.Network,
                        UseDefaultCredentials = false,
                        Credentials =
                            new System.Net.NetworkCredential(Properties.Settings.Default.SMTPLOGIN,
                                Properties.Settings.Default.SMTPPASSWORD),
                        EnableSsl = Properties.Settings.Default.EMAILSSL
                    };

                    // Asks the server for a delivery status notification only when delivery fails.
                    message.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                    smtpClient.Send(message);

                    // Translation entry 6 is shown on success, and entry 8 is prefixed to the
                    // exception message on failure.
                    MessageBox.Show(this, _translations[6], "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, _translations[8] + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                txtEmail.BackColor = Color.FromArgb(255, 230, 230);
            }
        }

        private void emailConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal. btnSend_Click reads the SMTP settings at click time, so nothing
            // is reloaded here.
            var frmEmail = new frmEmail();
            frmEmail.ShowDialog();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, so binding the DataSource in
        /// frmReport_Load does not reload the list.
        /// </summary>
        private void combOldOrders_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadListView();
        }

        private void LoadListView()
        {
            // The combo's value is a folder path. When it is null (as during the constructor,
            // before binding) or empty (the blank entry), the Orders folder under the startup path
            // is used.
            var dirOrders = combOldOrders.SelectedValue != null &&
                            !string.IsNullOrEmpty(combOldOrders.SelectedValue.ToString())
                ? combOldOrders.SelectedValue.ToString()
                : Path.Combine(Application.StartupPath, "Orders");
            // The list is cleared only when the folder exists. Otherwise it keeps its previous
            // items.
            if (Directory.Exists(dirOrders))
            {
                listMeetings.Items.Clear();
                List<Order> orders = Order.GetUniqueDateOrders(dirOrders);
                if (orders != null)
                    foreach (Order order in orders)
                    {
                        // The hour is appended unless it is "0". For example, meeting "7" with
                        // hour "2" shows "7-2", and with hour "0" shows "7".
                        var item = new ListViewItem(order.MeetingNumber + (order.MeetingHour != "0" ? "-" + order.MeetingHour : ""));
                        item.SubItems.Add(order.Date);
                        item.Tag = order;
                        listMeetings.Items.Add(item);
                    }
                if (listMeetings.Items.Count > 0)
                {
                    // This only selects the first order. Its report is rendered by the caller, as
                    // in frmReport_Load, or on a double-click.
                    listMeetings.Items[0].Selected = true;
                }
            }
        }

        private void reportViewer1_Load(object sender, EventArgs e)
        {
        }
    }
}
