/*
 * Shows every product of a section collection in a grouped detail list and lets the user add,
 * edit, delete, reorder and sort them, reset shop stock from per-default values, and export end
 * products to CSV. The collection passed in is changed in place. After each change, ReloadData
 * rebuilds all rows and stores each Product in its row's Tag, which is how the handlers read the
 * selection back. Adding and editing both go through OpenFormEdit, which shows frmEdit modally,
 * merges the result into the collection by product code and then reselects the row. While a
 * rebuild runs, _isPopulating is set so that column-click sorting is skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NLog;

using MimeNo;
using MimeNo.Models;


namespace PelneTec
{
    public partial class frmProducts : Form
    {
        private SectionCollection _sectionCollection;

        private Translations _translations;
        /// <summary>
        /// Not used by this form itself; it is only passed on to every frmEdit it opens.
        /// </summary>
        private bool _isCenter;

        /// <summary>
        /// Starts at SortOrder.None and flips on each header click, whichever column is clicked.
        /// </summary>
        private SortOrder _sortOrder;
        /// <summary>
        /// True only while ReloadData is filling the list, so sort requests that arrive during the
        /// fill are ignored.
        /// </summary>
        private bool _isPopulating = false;
        Logger logger = LogManager.GetCurrentClassLogger();
         
        public frmProducts(SectionCollection sectionCollection, Translations translations, bool isCenter)
        {
            InitializeComponent();
            _isCenter = isCenter;
            _translations = translations;
            _sectionCollection = sectionCollection;
            // Products get their order numbers here before the first ReloadData, so ChangeOrder's
            // neighbour lookup by Order has values to work with.
            _sectionCollection.InitializeSort();

            Screen myScreen = Screen.FromControl(this);
            Screen otherScreen = Screen.AllScreens.FirstOrDefault(s => !s.Equals(myScreen)) ?? myScreen;

            // Place the dialog on the other screen, full height and centered horizontally.
            this.Height = otherScreen.WorkingArea.Height;
            // The offset starts at the other screen's left edge, so the dialog is centred on it.
            this.Left = otherScreen.WorkingArea.Left + (otherScreen.WorkingArea.Width / 2 - this.Width /2);
           
        }

        /// <summary>
        /// Exposes the same collection the form edits. Assigning a new one changes no rows until
        /// ReloadData runs again.
        /// </summary>
        public SectionCollection SectionCollection
        {
            get
            {
                return _sectionCollection;
            }
            set
            {
                _sectionCollection = value;
            }
        }
        private void frmProducts_Load(object sender, EventArgs e)
        {
            ImageList image = new ImageList();
            // Only .jpg files in this folder become row images. Products whose PictureFileName has
            // no matching key show no picture.
            string path = Path.Combine(Application.StartupPath, "Images/Mini/");
            String imgPath = null;
            try
            {
                DirectoryInfo info = new DirectoryInfo(path);
                FileInfo[] files = info.GetFiles("*.jpg");
                foreach (FileInfo file in files)
                {
                    imgPath = file.FullName;
                    // The image key is the file name with its extension, which must match
                    // Product.PictureFileName. If any file fails, the rest are skipped and no
                    // image list is attached. The list gets a copy, so the file is released.
                    using (var img = Image.FromFile(imgPath))
                    {
                        image.Images.Add(file.Name, new Bitmap(img));
                    }
                }

                listView1.SmallImageList = image;
               
            }
            catch (Exception ex)
            {
                logger.Warn("Problem when fill imageList in frmProducts:\nFile: " + imgPath, ex);
            }

            // Runs even when the image folder failed to load, so the list still appears, just
            // without pictures.
            ReloadData();
        }

        private void ReloadData()
        {
            _isPopulating = true;

            // Items.Clear leaves listView1.Groups in place, which is why SetGroup looks for an
            // existing group before making one.
            listView1.Items.Clear();
            listView1.BeginUpdate();

            if (_sectionCollection != null && (_sectionCollection.Count > 0))
            {
                foreach (MimeNo.Models.Section section in _sectionCollection)
                {
                    foreach(Product prod in section.Products)
                    {
                        ListViewGroup group = SetGroup(section.Id);

                        // UseItemStyleForSubItems is false so the DarkRed "Lié" cells keep their
                        // own colour. As a result the row BackColor alone does not tint the other
                        // cells, which is why the promo branch colours each sub-item too. The
                        // first column has no text and only shows the picture.
                        ListViewItem row = new ListViewItem()
                        {
                            UseItemStyleForSubItems = false,
                            Group = group,
                            ImageKey = prod.PictureFileName
                        };
                        row.SubItems.Add(prod.Code.ToString());
                        // Special products get " (S)" appended to their name, so the Name column
                        // does not hold the bare product name.
                        row.SubItems.Add(prod.Name + (prod.IsSpecial ? " (S)" : ""));
                        // Products linked to another stock show "Lié" in both stock columns
                        // instead of numbers.
                        if (prod.IsLinkToAnotherStock)
                        {
                            row.SubItems.Add("Lié").ForeColor = System.Drawing.Color.DarkRed;
                            row.SubItems.Add("Lié").ForeColor = System.Drawing.Color.DarkRed;
                        }
                        else
                        {
                            row.SubItems.Add(prod.Stock.ToString());
                            row.SubItems.Add(prod.StockReal.ToString());
                        }
                        row.SubItems.Add( $"{prod.Price} €");
                        if (prod.IsPromo || prod.IsCampaign)
                        {
                            row.SubItems.Add("Yes");
                            row.SubItems.Add($"{ prod.PromoPrice} €");
                            // A pink background marks a promo and a green one marks a campaign.
                            // When both flags are set, IsPromo wins and the row is pink.
                            var backcolor = prod.IsPromo ? Color.FromArgb(255, 230, 230) : Color.FromArgb(230, 255, 230);
                            row.BackColor = backcolor;
                            foreach(ListViewItem.ListViewSubItem item in row.SubItems)
                            {
                                item.BackColor = backcolor;
                            }
                        }
                        else
                        {
                            row.SubItems.Add(" ");
                            row.SubItems.Add(" ");
                        }
                        // A product with no expiration date gets an empty cell, so every row has
                        // the same number of columns.
                        row.SubItems.Add(prod.PeremptionDate?.ToString("dd/MM/yyyy") ?? "");
                        // Tag holds the Product object, which double-click, delete, reorder and
                        // SelectItem all read back.
                        row.Tag = prod;

                        listView1.Items.Add(row);
                    }
                }
            }

            listView1.EndUpdate();

            _isPopulating = false;
        }

        /// <summary>
        /// Groups are matched by their header text, which is the section name. So two sections with
        /// the same name share one group, and the group key (the section id) is only set when a
        /// group is first created.
        /// </summary>
        private ListViewGroup SetGroup(int sectionId)
        {
            string groupName = _sectionCollection.Find(s => s.Id == sectionId).Name;
            bool isMatch = false;
            ListViewGroup group = null;
            foreach (ListViewGroup item in listView1.Groups)
            {
                if (item.Header == groupName)
                {
                    isMatch = true;
                    group = item;
                    
                    break;
                }
            }

            if (!isMatch)
            {
                group = new ListViewGroup(sectionId.ToString(), groupName); 
                listView1.Groups.Add(group);
            }

            return group;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
                return;

            frmEdit frm = new frmEdit(listView1.SelectedItems[0].Tag as Product, _sectionCollection, _translations, _isCenter);

            this.OpenFormEdit(frm, (listView1.SelectedItems[0].Tag as Product));

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            frmEdit frm = new frmEdit(null, _sectionCollection, _translations, _isCenter);
            this.OpenFormEdit(frm, null);
        }

        /// <summary>
        /// The edited product is merged by Code. An unknown code is added as new. A known code in
        /// the same section replaces the entry in that section's Products. A section change deletes
        /// the old entry and adds the new one.
        /// </summary>
        private void OpenFormEdit(frmEdit frm, Product currentProduct)
        {
            // frmEdit changes the product itself, so its section is kept from before.
            var oldSectionId = currentProduct?.SectionId;
            // Modal, so the collection is only touched after the dialog closes.
            frm.ShowDialog(this);

            Product currentProd = null;
            if (frm.DialogResult == DialogResult.OK)
            {
                currentProd = frm.Product;
                var item = _sectionCollection.GetProduct(currentProd.Code);
                if (item == null)
                    _sectionCollection.Add(currentProd);
                else
                {
                    // For a new product, oldSectionId is null, but that case never gets here
                    // because GetProduct returns null for a new code and it was added above.
                    if (oldSectionId == currentProd.SectionId)
                    {
                        _sectionCollection[currentProd.SectionId.ToString()].Products[currentProd.Code] = currentProd;
                    } else
                    {
                        _sectionCollection.Delete(currentProduct);
                        _sectionCollection.Add(currentProd);
                    }

                }
            }

            frm.Dispose();

            // An Order of -1 makes the whole collection re-run InitializeSort, so the product gets
            // a position before the list is rebuilt.
            if (currentProd != null && currentProd.Order == -1)
            {
                _sectionCollection.InitializeSort();
            }

            // The list is rebuilt even on Cancel, so any changes frmEdit already made to the
            // shared product are shown.
            ReloadData();
            if (currentProd != null)
            {
                this.SelectItem(currentProd.Code);
            }
            
        }

        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Strings 26 and 27 from the translations are the message text and the caption of
                // the confirmation box.
                DialogResult result = MessageBox.Show(this, _translations[26], _translations[27], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    Product item = (Product)listView1.SelectedItems[0].Tag;

                    _sectionCollection.Delete(item);
                    listView1.SelectedItems[0].Remove();
                    // Order numbers are recomputed after a deletion, so the remaining products
                    // have a neighbour at Order ±1 for ChangeOrder.
                    _sectionCollection.InitializeSort();
                    ReloadData();
                }
            }
        }

        private void listView1_Click(object sender, EventArgs e)
        {

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.ChangeOrder(Direction.Up);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            this.ChangeOrder(Direction.Down);
        }

        /// <summary>
        /// Swaps Order with the neighbour in the same section. For example, a product at Order 3
        /// moved Down looks up Order 4. If it exists, the two become 4 and 3. At either end of a
        /// section no neighbour is found and nothing changes.
        /// </summary>
        private void ChangeOrder(Direction direction)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Product prod = listView1.SelectedItems[0].Tag as Product;

                Product prodSwap = _sectionCollection[prod.SectionId.ToString()].GetProductByOrder(direction == Direction.Down ? prod.Order + 1 : prod.Order - 1);
                if (prodSwap != null)
                {
                    int tempOrder = prodSwap.Order;
                    prodSwap.Order = prod.Order;
                    prod.Order = tempOrder;

                    // Sort reorders the collection by the new Order values. Reloading then shows
                    // the new positions, and SelectItem puts the selection back on the moved
                    // product.
                    _sectionCollection.Sort();
                    ReloadData();
                    this.SelectItem(prod.Code);
                }
                

            }
        }

        /// <summary>
        /// Does a linear search over the rows, comparing the Code of each row's Tag product. Only
        /// the first match is selected and scrolled into view.
        /// </summary>
        private void SelectItem(string Id)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if ((item.Tag as Product).Code == Id)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }


        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
                return;

            frmEdit frm = new frmEdit(listView1.SelectedItems[0].Tag as Product, _sectionCollection, _translations, _isCenter);

            this.OpenFormEdit(frm, (listView1.SelectedItems[0].Tag as Product));
        }

        

        private void mnuEditStockShopPerDefault_Click(object sender, EventArgs e)
        {
            using (frmStockPerDefault frm = new frmStockPerDefault(_sectionCollection))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// If any section with products reports its stock as not initialized, the user is offered
        /// the per-default stock editor (string 9) instead of a reset. Answering No there does
        /// nothing more. Otherwise, after string 28 is confirmed, each product's Stock is set to
        /// its StockPerDefault. A product whose default is zero or less keeps its current Stock.
        /// </summary>
        private void InitializeShopStock_Click(object sender, EventArgs e)
        {

            bool Initialize = true;
            foreach (Section section in _sectionCollection)
            {
                if (section.Products != null && !section.Products.IsStockHasInitialized())
                {
                    Initialize = false;
                    break;
                }
            }

            if (!Initialize && MessageBox.Show(this, _translations[9], "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)==DialogResult.Yes)
            {
                // PerformClick runs mnuEditStockShopPerDefault_Click, so the editor opens just as
                // if the menu item had been chosen.
                mnuEditStockShopPerDefault.PerformClick();
                return;
            }

            
            if (Initialize&& MessageBox.Show(this, _translations[28], "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                foreach (Section section in _sectionCollection)
                {
                    foreach (Product prod in section.Products)
                    {
                        if (prod.StockPerDefault > 0)
                        {
                            prod.Stock = prod.StockPerDefault;
                        }
                    }
                }

                ReloadData();
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void mnuExportEndProduct_Click(object sender, EventArgs e)
        {
            // End products are taken from every section at once, not just from the rows currently
            // shown.
            List<Product> ends = _sectionCollection.Products.GetEndProducts();
            if (ends.Count > 0)
            {
                // The CSV is built in memory with ";" between fields before the file name is asked
                // for, so cancelling the save dialog discards it.
                var csv = MimeNo.CsvHelper.ExportDataToCsv(MimeNo.CsvHelper.ToDataTable(ends), ";");
                saveFileDialog1.FileName = "Export_End_Products.csv";
                saveFileDialog1.OverwritePrompt = true;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // StreamWriter with a path replaces any existing file. The overwrite prompt
                    // above is the user's only warning.
                    using (StreamWriter outputFile = new StreamWriter(saveFileDialog1.FileName))
                    {
                        outputFile.Write(csv);
                    }
                }
            }
            else
                MessageBox.Show(this, "No end products", "End Products", MessageBoxButtons.OK, MessageBoxIcon.Information);

            
        }
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (_isPopulating)
                return;

            // From the starting value None, the first click gives Ascending. Later clicks
            // alternate between Descending and Ascending.
            _sortOrder = _sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            ReOrderListView(e.Column, _sortOrder);
        }


        void ReOrderListView(int columnIndex, SortOrder sortOrder)
        {
            if (_isPopulating == true)
                return;

            ListViewColumnSorter sorter = new ListViewColumnSorter()
            {
                SortColumn = columnIndex,
                Order = sortOrder
            };
            _sortOrder = sorter.Order;

            // Setting ListViewItemSorter makes the ListView sort its items right away with this
            // column and order.
            this.listView1.ListViewItemSorter = sorter;
            this.listView1.ArrangeIcons(ListViewAlignment.Top);
            // Only column index 3, the shop stock column, is resized to fit its content after
            // sorting.
            listView1.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);
        }
    }
}
