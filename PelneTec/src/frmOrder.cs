/*
 * Lets the user browse saved orders by date and meeting and edit the products stored in each
 * order's XML file under the Orders folder. The constructor runs the backup and cleanup steps and
 * then LoadDates, which fills the date list and selects its first entry. Selecting a date stores
 * its Order in the order field and calls ListProduct, which reloads that order's file into
 * products and redraws the product list. The delete, add and move-meeting handlers all change
 * products, save it back to the current order's file and then redraw the lists from disk.
 */
using NLog;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MimeNo;
using MimeNo.Models;
using MimeNo.Services;

namespace PelneTec
{
    public partial class frmOrder : Form
    {
        /// <summary>
        /// Stored from the constructor but not read by any method of this class.
        /// </summary>
        private SectionCollection
            _sectionCollection;

        /// <summary>
        /// The products of the order now shown; ListProduct replaces it, and the edit handlers save
        /// it back to that order's file.
        /// </summary>
        private ProductCollection
            products;

        /// <summary>
        /// The order whose products are listed; LoadDates, a date click and the delete and move
        /// handlers change it.
        /// </summary>
        private Order order;

        private Translations
            _trans;

        private readonly Logger
            logger = LogManager.GetCurrentClassLogger();

        public frmOrder(SectionCollection sectionCollection, Translations trans)
        {
            InitializeComponent();

            this._trans = trans;

            this._sectionCollection = sectionCollection;

            Cursor.Current = Cursors.WaitCursor;

            // AutoBackup and CleanUp run before LoadDates, so the date list is built only after
            // both have finished.
            Backup.AutoBackup();

            Order.CleanUp();

            this.LoadDates();

            Cursor.Current = Cursors.Default;
        }

        private void LoadDates()
        {
            var dates = Order.GetUniqueDateOrders();

            this.listDates.Items.Clear();

            foreach (var ord in dates)
            {
                // The text shows the date with the meeting number and meeting hour in brackets,
                // and the Order object rides along in Tag for the click handlers.
                var item = new ListViewItem(ord.Date + " (" + ord.MeetingNumber + "/" + ord.MeetingHour + ")")
                {
                    Tag = ord
                };

                this.listDates.Items.Add(item);
            }

            if (this.listDates.Items.Count > 0)
            {
                this.listDates.Sorting = SortOrder.Descending;

                // Sorting compares the item texts, so after a descending sort Items[0] is the
                // entry whose text sorts last, and that entry is shown first.
                this.listDates.Sort();

                this.order = (Order)this.listDates.Items[0].Tag;

                this.lblDate.Text = this.listDates.Items[0].Text;

                this.listDates.Items[0].Selected = true;

                this.listDates.Items[0].EnsureVisible();

                this.lblDateCount.Text = this.listDates.Items.Count + " dates";

                this.ListProduct(this.order);
            }
        }

        private void listDates_Click(object sender, EventArgs e)
        {
            if (this.listDates.SelectedItems.Count > 0)
            {
                this.lblDate.Text = this.listDates.SelectedItems[0].Text;
                this.order = (Order)this.listDates.SelectedItems[0].Tag;

                this.ListProduct(this.order);
            }
        }

        private void ListProduct(Order order)
        {
            this.products = new ProductCollection();

            this.products.LoadXmlFile(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), order.File));

            this.lblProductCount.Text = this.products.Count + " products";

            this.listOrder.Items.Clear();

            // Rows alternate between white and light yellow in bands, one band for each run of
            // rows with the same purchase hour. For rows bought at hours 9, 9 and 10, the first
            // row changes the hour from -1 and turns yellow, the second keeps yellow, and the
            // third changes the hour and turns white. Rows without a purchase time stay in the
            // current band.
            var currentHour = -1;

            Color backColor = Color.White,
                   nextColor = Color.White;

            foreach (Product product in this.products)
            {
                if (product.DateBought != null)
                {
                    if (product.DateBought.Value.Hour != currentHour && backColor == Color.White)
                    {
                        backColor = Color.LightYellow;
                        nextColor = backColor;
                        currentHour = product.DateBought.Value.Hour;
                    }
                    else if (product.DateBought.Value.Hour != currentHour && backColor == Color.LightYellow)
                    {
                        backColor = Color.White;
                        nextColor = backColor;
                        currentHour = product.DateBought.Value.Hour;
                    }
                }

                var item = new ListViewItem
                {
                    Tag = product,
                    UseItemStyleForSubItems = false
                };

                if (product.DateBought != null)
                {
                    item.Text = product.DateBought.Value.ToString(@"HH:mm:ss");
                }
                else
                {
                    item.Text = "?";
                }

                item.SubItems.Add(product.Name);
                item.SubItems.Add(product.Quantity.ToString());

                // Free and promo or campaign rows get their own colour for that row only.
                // nextColor keeps the band colour, and the line after the colour loop puts it
                // back, so the next row goes on in the same band.
                if (product.IsFreeProduct)
                {
                    item.SubItems.Add("0");
                    nextColor = backColor;
                    backColor = Color.LightBlue;
                }
                else if (product.IsPromo || product.IsCampaign)
                {
                    item.SubItems.Add(product.PromoPrice.ToString());
                    nextColor = backColor;
                    backColor = Color.LightPink;
                }
                else
                {
                    item.SubItems.Add(product.Price.ToString());
                }

                // Every row shows the meeting of the whole order, not a value stored on the
                // product.
                item.SubItems.Add(order.MeetingNumber + "/" + order.MeetingHour);

                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    subItem.BackColor = backColor;
                }

                backColor = nextColor;

                this.listOrder.Items.Add(item);
            }
        }

        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
            this.RemoveItems(true);
        }

        private void RemoveItems(bool confirm)
        {
            // Answering No cancels the delete; when confirm is false, as when moving products,
            // nothing is asked.
            if (confirm && MessageBox.Show(this, this._trans[26], "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (this.listOrder.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.listOrder.SelectedItems)
                {
                    var product = (Product)item.Tag;

                    // The stored product is matched by purchase time and code rather than by
                    // reference to the listed object.
                    Product found = this.products.Find(p1 => p1.DateBought == product.DateBought && p1.Code == product.Code);

                    this.products.Remove(found);
                }

                this.products.Save(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), this.order.File));

                // When the last product is gone, the order's file is deleted from its FilePath,
                // its date entry is removed and the first remaining date becomes the current
                // order. A failure to delete is only logged and the lists are left unchanged.
                if (this.products.Count == 0)
                {
                    if (this.listDates.SelectedItems.Count > 0)
                    {
                        var ord = (Order)this.listDates.SelectedItems[0].Tag;

                        try
                        {
                            File.Delete(Path.Combine(ord.FilePath, ord.File));

                            this.listDates.SelectedItems[0].Remove();

                            if (this.listDates.Items.Count > 0)
                            {
                                this.order = (Order)this.listDates.Items[0].Tag;
                            }

                            this.ListProduct(this.order);
                        }
                        catch (Exception exception)
                        {
                            this.logger.Info("Cannot delete this file without any products: " + ord.FilePath, exception);
                        }
                    }
                }
                else
                {
                    this.ListProduct(this.order);
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.listOrder.SelectedItems.Count > 0)
            {
                // Each selected product is added to the collection once more, so it appears twice
                // after the refresh; the file is saved after every addition.
                foreach (ListViewItem item in this.listOrder.SelectedItems)
                {
                    var product = (Product)item.Tag;

                    this.products.Add(product);

                    this.products.Save(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), order.File));
                }

                this.ListProduct(this.order);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOrder_Load(object sender, EventArgs e)
        {
        }

        private void btnChangeMeeting_Click(object sender, EventArgs e)
        {
            if (this.listOrder.SelectedItems.Count > 0)
            {
                using var frm = new frmMeetingNumber();

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    var nr = frm.MeetingNumber;
                    var hour = frm.MeetingHour;

                    // Moving to the meeting the order already has is refused with a message.
                    if (this.order.MeetingNumber.Equals(nr) && this.order.MeetingHour.Equals(hour))
                    {
                        MessageBox.Show(this, this._trans[48], "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    var moveItems = new ProductCollection();

                    foreach (ListViewItem item in this.listOrder.SelectedItems)
                    {
                        var product = (Product)item.Tag;

                        moveItems.Add(product);
                    }

                    Order found = null;

                    // An order on the same date that already has the target meeting number and
                    // hour receives the moved products in its existing file. Otherwise a new file
                    // name is built from the current order's date and hour and the target meeting.
                    foreach (ListViewItem item in this.listDates.Items)
                    {
                        var ord = (Order)item.Tag;

                        if (ord.Date.Equals(this.order.Date) &&
                            ord.MeetingNumber.Equals(nr) &&
                            ord.MeetingHour.Equals(hour))
                        {
                            found = ord;
                            break;
                        }
                    }

                    var newFile = "";

                    if (found == null)
                    {
                        newFile = Order.ConstructFileName(this.order.Date, this.order.Hour, nr, hour);
                    }
                    else
                    {
                        newFile = found.File;
                    }

                    // If the target file already exists, its products are added after the moved
                    // ones, so saving moveItems writes both sets without losing the file's
                    // contents.
                    if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), newFile)))
                    {
                        var appendItems = new ProductCollection();

                        appendItems.LoadXmlFile(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), newFile));

                        foreach (Product item in appendItems)
                        {
                            moveItems.Add(item);
                        }
                    }

                    moveItems.Save(Path.Combine(Path.Combine(Application.StartupPath, "Orders"), newFile));

                    // The source file is changed only after the target file is saved. RemoveItems
                    // must run before LoadDates, because it uses the rows still selected in the
                    // product list, and LoadDates redraws that list.
                    this.RemoveItems(false);

                    this.LoadDates();
                }
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // Only the file name part of this temp-folder path is proposed: Backup_ followed by
            // the current time in yyyy_MM_dd-HH_mm_ss form, with a .zip extension. The folder is
            // whatever the save dialog opens in.
            var filename = Path.Combine(Path.GetTempPath(), "Backup_" + DateTime.Now.ToString(@"yyyy_MM_dd-HH_mm_ss") + ".zip");

            var save = new SaveFileDialog
            {
                FileName = new FileInfo(filename).Name,
                OverwritePrompt = true
            };

            if (save.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                Backup.Export(save.FileName);

                Cursor.Current = Cursors.Default;
            }
        }
    }
}
