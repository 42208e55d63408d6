/*
 * Provides a modal dialog that creates a product or edits one in place. The constructor fills the
 * category and link lists from the SectionCollection, frmEdit_Load copies Product into the
 * controls, and btnOK_Click validates every field and copies the controls back into the same
 * Product object. Validation errors live in one ErrorProvider: each Validated handler sets them as
 * focus leaves a box, and OK re-checks them all, saving only if every entry it reads is empty.
 * Stock is either typed directly or derived from rows of linked products in listStock, and while
 * rows exist the own stock boxes stay locked. Pictures travel as a bare file name in
 * pictureBox1.Tag until OK writes it to Product, and a changed code is passed with the old one to
 * ProductCollection.ChangeIdOfProductOnAllOrders before the dialog closes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelneTec.Properties;
using MimeNo;
using MimeNo.Models;

namespace PelneTec
{
    /// <summary>
    /// Dialog that adds a product when given null, or edits the given Product object in place. The
    /// caller reads Product and DialogResult after it closes.
    /// </summary>
    public class frmEdit : Form
    {
        /// <summary>
        /// Largest size of the thumbnail stored under Images/Mini. Larger pictures are scaled down
        /// to fit and smaller ones are kept as they are. The setting is read once, when the dialog
        /// is built.
        /// </summary>
        private readonly int ImageMiniWidth = Settings.Default.ImageMini_Width;
        private readonly int ImageMiniHeight = Settings.Default.ImageMini_Height;
        /// <summary>
        /// Source of the category list, the link list and every lookup by code (IsProductExists,
        /// GetProduct) or by section id (the string indexer used in frmEdit_Load).
        /// </summary>
        private readonly SectionCollection _sectionCollection;


        /// <summary>
        /// True only when the constructor received an existing product. It decides whether that
        /// product is left out of the link list.
        /// </summary>
        private bool _isUpdate;

        /// <summary>
        /// Message texts are taken from it by number, such as _trans[10] for an empty code.
        /// txtStock_Leave also passes the language setting as a second index.
        /// </summary>
        private Translations _trans;
        /// <summary>
        /// Code the product had when the dialog opened. It is null for a new product, which stops
        /// btnOK_Click from renaming codes on past orders.
        /// </summary>
        private string _oldId;
        private bool _isCenter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.ComboBox combCategory;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPriceEuro;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label lblSince;
        private System.Windows.Forms.CheckBox chkCampaign;
        private System.Windows.Forms.CheckBox chkPromoArticle;
        private System.Windows.Forms.Label lblPromoEuroSign;
        private System.Windows.Forms.TextBox txtPromoPrice;
        private System.Windows.Forms.Label lblPromoPrice;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkOldProduct;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem chargerImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem effacerImageToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupStock;
        private System.Windows.Forms.TextBox txtLinkStockQuantity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combLinkStock;
        private System.Windows.Forms.TextBox txtRealStock;
        private System.Windows.Forms.Label lblRealStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView listStock;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colStockMag;
        private System.Windows.Forms.ColumnHeader colStockFull;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkSpecialProduct;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lblEndDate;
        /// <summary>
        /// Holds the caller's own object when editing, so btnOK_Click changes that instance
        /// directly. When adding, it holds the new Product built in the constructor.
        /// </summary>
        public Product Product { get; set; }

        /// <summary>
        /// A null product means "add". The link list is filled here, and the other fields are
        /// filled in frmEdit_Load.
        /// </summary>
        public frmEdit(Product product, SectionCollection sectionCollection, Translations trans, bool isCenter)
        {
            // Must run first, because every control touched below is created there.
            InitializeComponent();
            _isCenter = isCenter;
            _trans = trans;
            _sectionCollection = sectionCollection;

            if (product != null)
            {
                Product = product;
                _isUpdate = true;
                // Captured before anything is edited, because btnOK_Click overwrites Product.Code
                // on this same object before it looks for a rename.
                _oldId = product.Code;
            }
            else
            {
                // Product is therefore never null, so the add case also goes through the fill
                // branch of frmEdit_Load, using a blank Product's values.
                Product = new Product();
                _oldId = null;
            }

            foreach (Section f in _sectionCollection)
            {
                // The list holds ListItem objects with the id as a string value. btnOK_Click casts
                // the selected item back to ListItem to read that value.
                combCategory.Items.Add(new ListItem(f.Name, f.Id.ToString()));
            }

            combCategory.DisplayMember = "Name";
            combCategory.ValueMember = "Id";

            //For Stock
            combLinkStock.Items.Insert(0, new ListItem("", ""));
            // Default expiry is 90 days from now. frmEdit_Load replaces it when the product
            // already has a date.
            dtEndDate.Value = DateTime.Now.AddDays(90);
            // When editing, the product itself is left out of the link list so it cannot be linked
            // to its own stock.
            if (_isUpdate)
            {
                foreach (Section s in _sectionCollection)
                {
                    foreach (Product p in s.Products)
                    {
                        // Products are left out by code, so any other product that shares the
                        // edited product's code is left out as well.
                        if (product != null && product.Code != p.Code)
                        {
                            combLinkStock.Items.Add(new ListItem("[" + s.Name + "] " + p.Name, p.Code));
                        }
                    }
                }
            }
            else
            {
                foreach (Section s in _sectionCollection)
                {
                    foreach (Product p in s.Products)
                    {
                        // When adding, every product of every section can be linked.
                        combLinkStock.Items.Add(new ListItem("[" + s.Name + "] " + p.Name, p.Code));
                    }
                }
            }

            combLinkStock.DisplayMember = "Name";
            combLinkStock.ValueMember = "Id";
            //End stock
            chkSpecialProduct.Checked = Product.IsSpecial;
        }

        /// <summary>
        /// Runs every validator, then copies the fields into Product only if no error remains. On
        /// failure nothing is written to Product.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            statusStrip1.Text = "";
            // Each validator overwrites StatusLabel1. After this sequence the status shows
            // whatever the last validator wrote, which is ValidateCategory's result.
            ValidateCode();
            ValidateName();
            ValidatePrice();
            ValidateStock();
            ValidateStockReal();
            ValidatePromoPrice();
            ValidateCategory();

            // The save goes ahead only when every error string read here is empty. The calls above
            // refresh each of these entries first.
            if (errorProvider1.GetError(txtCode) + errorProvider1.GetError(combCategory)
                + errorProvider1.GetError(txtName) + errorProvider1.GetError(lblPriceEuro)
                + errorProvider1.GetError(txtStock) + errorProvider1.GetError(txtRealStock)
                + errorProvider1.GetError(lblPromoEuroSign) == "")
            {
                Product.IsProduct = true;
                Product.Name = txtName.Text;
                Product.Code = txtCode.Text;
                // Read after the assignment above, so this holds the code just entered. It is
                // compared with _oldId to detect a rename.
                var newId = Product.Code;

                // The two check handlers keep at most one of these boxes checked, so at most one
                // of the two flags is saved as true.
                Product.IsCampaign = chkCampaign.Checked;
                Product.IsPromo = chkPromoArticle.Checked;

                Product.BarCode= txtBarCode.Text;
                // Written on every save. A product that had no date therefore gets the
                // constructor's 90-day default when OK is pressed.
                Product.PeremptionDate = dtEndDate.Value;


                // The end date is stored only when one of the two flags is set. Otherwise the
                // product keeps its previous end date.
                if (Product.IsPromo || Product.IsCampaign)
                {
                    Product.DateEndPromoOrCampaign = dateTimePicker1.Value;
                }

                // Tag holds the picture's file name without a folder. A null Tag leaves
                // PictureFileName as it was.
                if (pictureBox1.Tag != null)
                {
                    Product.PictureFileName = pictureBox1.Tag.ToString();
                }
                Product.Price = Convert.ToDouble(txtPrice.Text);
                // The promo text has passed ValidatePromoPrice. While the promo boxes are off, it
                // holds the price copied in by ValidateName.
                Product.PromoPrice = Convert.ToDouble(txtPromoPrice.Text);

                if (combCategory.SelectedItem != null)
                {
                    // Category ids are kept as strings in the list items and parsed back to int
                    // here.
                    Product.SectionId = Convert.ToInt32(((ListItem) combCategory.SelectedItem).Value);
                }
                // The box marks a product as old, so checking it saves the product as not visible.
                Product.IsVisible = !chkOldProduct.Checked;

                //stock
                if (listStock.Items.Count > 0)
                {
                    Product.LinkStock = new System.Collections.Generic.List<string>();
                    foreach (ListViewItem lvi in listStock.Items)
                    {
                        // Each row expands into its code, repeated as many times as its quantity.
                        // A row for A with quantity 2 and a row for B with quantity 1 give A, A,
                        // B, and frmEdit_Load folds the repeats back into rows. A quantity of 0 or
                        // less adds nothing for that row.
                        for (int i = 0; i < Convert.ToInt32(lvi.SubItems[1].Text); i++)
                        {
                            Product.LinkStock.Add(((MimeNo.Models.Product)lvi.Tag).Code);
                        }
                    }
                }
                else
                {
                    // Without links the list is emptied rather than set to null, and the typed
                    // stock figures are saved.
                    Product.LinkStock = new System.Collections.Generic.List<string>();
                    // Both texts passed the int.TryParse checks in ValidateStock and
                    // ValidateStockReal just above, so these conversions use the same rules and
                    // succeed.
                    Product.Stock = Convert.ToInt32(txtStock.Text);
                    Product.StockReal = Convert.ToInt32(txtRealStock.Text);
                }
                //End stock

                Product.IsSpecial = chkSpecialProduct.Checked;

                DialogResult = DialogResult.OK;

                // Renaming runs only for an existing product whose code changed. It finishes
                // before the dialog closes.
                if (_oldId != null && !_oldId.Equals(newId))
                {
                    // String.Equals compares case by case, so changing only the case of a code,
                    // say "ab1" to "AB1", also counts as a rename.
                    StatusLabel1.Text = "Please wait... Updating new Id on old orders...";
                    ProductCollection.ChangeIdOfProductOnAllOrders(_oldId, newId);
                }
                Close();
            }
            else
            {
                // Reached when any error entry checked above is non-empty. The icons beside the
                // fields show which ones.
                StatusLabel1.Text = "Veuillez corriger les erreurs ou il y a une icone rouge!";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Escape key also reaches this handler, because InitializeComponent makes
            // btnCancel the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Checking one box unchecks the other. That fires the other handler, which disables the
        /// promo fields. The enable line below must therefore stay after the uncheck, or the fields
        /// would end up disabled.
        /// </summary>
        private void chkPromoArticle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPromoArticle.Checked && chkCampaign.Checked)
            {
                chkCampaign.Checked = false;
            }

            lblPromoPrice.Enabled = lblPromoEuroSign.Enabled = lblSince.Enabled = txtPromoPrice.Enabled = dateTimePicker1.Enabled = chkPromoArticle.Checked;
        }

        private void chkCampaign_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCampaign.Checked && chkPromoArticle.Checked)
            {
                chkPromoArticle.Checked = false;
            }

            // Once either handler has run with both boxes unchecked, the promo fields are
            // disabled. In that state, ValidateName copies the normal price into the promo box.
            lblPromoPrice.Enabled = lblPromoEuroSign.Enabled = lblSince.Enabled = txtPromoPrice.Enabled = dateTimePicker1.Enabled = chkCampaign.Checked;
        }

        private void txtCode_Validated(object sender, EventArgs e)
        {
            // Validated fires after focus leaves the box, so the error icon appears at once.
            // btnOK_Click runs the same check again for every field.
            ValidateCode();
        }

        /// <summary>
        /// Rejects an empty code and "0". The duplicate check is skipped when the text equals
        /// Product.Code, so an edited product may keep its own code. A new product may not take any
        /// existing code.
        /// </summary>
        private void ValidateCode()
        {
            // Only these two tests trim the text. The comparison with Product.Code, the duplicate
            // lookup and the value saved on OK all use the text as typed, so " A" and "A" differ
            // there.
            if (txtCode.Text.Trim() == "" || (txtCode.Text.Trim() == "0"))
            {
                errorProvider1.SetError(txtCode, _trans[10]);
                StatusLabel1.Text = errorProvider1.GetError(txtCode);
            }
            else
            {
                errorProvider1.SetError(txtCode, "");
                StatusLabel1.Text = "";

                if (this.txtCode.Text != this.Product.Code)
                {
                    if (this._sectionCollection.IsProductExists(txtCode.Text))
                    {
                        errorProvider1.SetError(txtCode, _trans[11] + " '" + _sectionCollection.GetProduct(txtCode.Text).Name + "' !");
                        StatusLabel1.Text = errorProvider1.GetError(txtCode);
                        return;
                    }
                }
                errorProvider1.SetError(txtCode, "");
                StatusLabel1.Text = "";
            }
        }

        private void txtName_Validated(object sender, EventArgs e)
        {
            ValidateName();
        }

        private void ValidateName()
        {
            // A name of spaces only is refused, but surrounding spaces in a valid name are kept
            // when saving.
            if (txtName.Text.Trim() == "")
            {
                errorProvider1.SetError(txtName,
                    _trans[12]);
                StatusLabel1.Text = errorProvider1.GetError(txtName);
            }
            else
            {
                errorProvider1.SetError(txtName, "");
                StatusLabel1.Text = "";

                // While the promo field is disabled it mirrors the normal price. In btnOK_Click
                // this runs before ValidatePromoPrice, so a disabled promo field is checked and
                // saved with the current price.
                if(!txtPromoPrice.Enabled) {
                txtPromoPrice.Text = txtPrice.Text;
                }

            }
        }

        private void txtPrice_Validated(object sender, EventArgs e)
        {
            ValidatePrice();
        }

        private void ValidatePrice()
        {
            // Only the exact text "0" is refused as zero. "0,00" parses and is not "0", so it
            // passes, and so does a negative value such as "-5".
            if (txtPrice.Text.Trim() == "" || (txtPrice.Text.Trim() == "0")
                || (!double.TryParse(txtPrice.Text, out _)))
            {
                // The error is attached to the euro label beside the box, not to txtPrice, and
                // btnOK_Click reads it back from that same label. Both places must change
                // together.
                errorProvider1.SetError(lblPriceEuro,
                    _trans[13]);
                StatusLabel1.Text = errorProvider1.GetError(lblPriceEuro);
            }
            else
            {
                errorProvider1.SetError(lblPriceEuro, "");
                StatusLabel1.Text = "";
            }
        }

        private void txtStock_Validated(object sender, EventArgs e)
        {
            ValidateStock();
        }

        private void ValidateStock()
        {
            // Any integer is accepted here, including 0 and negative values. Only empty or
            // non-numeric text is flagged.
            if (txtStock.Text.Trim() == "" || (!int.TryParse(txtStock.Text, out _)))
            {
                errorProvider1.SetError(txtStock,
                    _trans[14]);
                StatusLabel1.Text = errorProvider1.GetError(txtStock);
            }
            else
            {
                errorProvider1.SetError(txtStock, "");
                StatusLabel1.Text = "";

            }
        }

        private void txtRealStock_Validated(object sender, EventArgs e)
        {
            ValidateStockReal();
        }

        private void ValidateStockReal()
        {
            // Follows the same rule as ValidateStock: any whole number is accepted, including 0
            // and negative values.
            if (txtRealStock.Text.Trim() == "" || (!int.TryParse(txtRealStock.Text, out _)))
            {
                errorProvider1.SetError(txtRealStock,
                    _trans[15]);
                StatusLabel1.Text = errorProvider1.GetError(txtRealStock);
            }
            else
            {
                errorProvider1.SetError(txtRealStock, "");
                StatusLabel1.Text = "";
            }
        }

        private void txtPromoPrice_Validated(object sender, EventArgs e)
        {
            ValidatePromoPrice();
        }

        private void ValidatePromoPrice()
        {
            // Runs even while neither promo box is checked. In that case the field holds the
            // copied normal price, so after ValidateName it passes exactly when the price does.
            if (txtPromoPrice.Text.Trim() == "" || (txtPromoPrice.Text.Trim() == "0")
                || (!double.TryParse(txtPromoPrice.Text, out _)))
            {
                errorProvider1.SetError(lblPromoEuroSign,
                    _trans[16]);
                StatusLabel1.Text = errorProvider1.GetError(lblPromoEuroSign);
            }
            else
            {
                errorProvider1.SetError(lblPromoEuroSign, "");
                StatusLabel1.Text = "";
            }
        }
        private void combCategory_Validated(object sender, EventArgs e)
        {
            ValidateCategory();
        }
        private void ValidateCategory()
        {
            // InitializeComponent sets the DropDownList style, so a value can only come from the
            // list. frmEdit_Load picks one by setting Text to the section's name.
            if (combCategory.SelectedItem == null || combCategory.Text == "")
            {
                errorProvider1.SetError(combCategory,
                    _trans[17]);
                StatusLabel1.Text = errorProvider1.GetError(combCategory);
            }
            else
            {
                errorProvider1.SetError(combCategory, "");
                StatusLabel1.Text = "";
            }
        }

        private void txtLinkStockQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            TextBoxKeyUp((TextBoxBase)sender);
        }

        private void txtPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBoxKeyUp((TextBoxBase)sender);
        }
        private void txtPromoPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBoxKeyUp((TextBoxBase)sender);
        }

        /// <summary>
        /// Filters numeric input as it is typed. A dot becomes a comma, which assumes the current
        /// culture uses a comma as decimal separator: "12.5" becomes "12,5". A lone "-" is let
        /// through so a negative number can be started.
        /// </summary>
        private static void TextBoxKeyUp(TextBoxBase tb)
        {
            var text = tb.Text;
            // Empty text is left alone so a box can be cleared while typing. ValidatePrice,
            // ValidatePromoPrice or btnAdd_Click then reports it.
            if (text != "")
            {
                if (text.Contains("."))
                {
                    tb.Text = tb.Text.Replace(".", ",");
                    // Setting Text moves the caret to the start, so it is put back at the end.
                    tb.SelectionStart = tb.Text.Length;
                }

                double d;

                // The check runs on KeyUp, after each key has changed the text. The quantity box
                // can still hold "1,5", which parses as a double here and is refused later by
                // btnAdd_Click.
                if (!tb.Text.Equals("-") && !double.TryParse(tb.Text, out d))
                {
                    try
                    {
                        // Drops the last character and re-formats the rest. "12,50x" becomes
                        // "12,5", and trailing zeros are lost.
                        tb.Text = Convert.ToDouble(tb.Text.Substring(0, tb.Text.Length - 1)).ToString(CultureInfo.CurrentCulture);
                        tb.SelectionStart = tb.Text.Length;
                    }
                    catch
                    {
                        // Reached when nothing parseable is left, as with a first character of
                        // "a". The quantity box falls back to 1 and the price boxes to 0. This
                        // depends on the control's Name staying "txtLinkStockQuantity".
                        tb.Text = tb.Name == "txtLinkStockQuantity" ? "1" : "0";
                    }
                }
            }
        }

        private void chargerImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Image Files|*.jpg;*.bmp;*.gif;*.png|All Files (*.*)|*.*";
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowHelp = false;

            openFileDialog1.InitialDirectory = string.IsNullOrEmpty(Settings.Default.PicturesInitialDirectory) ? Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) : Settings.Default.PicturesInitialDirectory;
            openFileDialog1.ShowDialog(this);

            // FileName was cleared before the dialog opened, so it stays empty when the user
            // cancels, and everything below is skipped.
            if (openFileDialog1.FileName != "" && openFileDialog1.CheckFileExists)
            {
                if (!Directory.Exists(Path.Combine(Application.StartupPath, "Images/Mini/")))
                {
                    // CreateDirectory also creates the Images folder above it when that is
                    // missing, which the full-size copy below needs.
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Images/Mini/"));
                }
                // The file is read from the path the dialog gave; its name is lower-cased, so
                // every stored copy gets a lower-case file name.
                var pickedFile = openFileDialog1.FileName;
                var fileNameImage = pickedFile.ToLower();

                var dirPicture = Path.GetDirectoryName(fileNameImage);

                openFileDialog1.Dispose();
                // A picture picked from inside the application's images folder is refused with a
                // message, and only pictures from elsewhere are copied in. The match is
                // case-insensitive and may occur anywhere in the path.
                if ((dirPicture != null &&
                     (dirPicture.IndexOf(Path.Combine(Application.StartupPath, "images"),
                         StringComparison.InvariantCultureIgnoreCase) == -1)))
                {
                    // Remembers the folder so the next file dialog opens there.
                    Settings.Default.PicturesInitialDirectory = Path.GetDirectoryName(pickedFile);
                    // Saved at once, so the folder is remembered even if storing the picture fails
                    // later.
                    Settings.Default.Save();

                    var fi = new FileInfo(pickedFile);
                    var size = fi.Length;
                    Image imageLu;
                    // A file that is no picture is refused, and the shown picture stays.
                    Image img;
                    try
                    {
                        img = Image.FromFile(pickedFile);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, _trans[22], "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Disposing here also releases the file that Image.FromFile in frmEdit_Load
                    // keeps open on the current thumbnail. The delete below may target that same
                    // file when the same name is picked again. pictureBox1 gets its replacement
                    // only after the files are written.
                    pictureBox1.Image.Dispose();

                    // Image.FromFile keeps the file open until disposed. The thumbnail is built as
                    // an independent copy so the source can be released before it is copied.
                    using (img)
                    {
                        // A picture over the limit in either direction takes the resize branch,
                        // for example 400 wide by 50 high against a 100 by 100 limit. Only a
                        // picture within both limits is cloned unchanged.
                        if (img.Width > ImageMiniWidth || img.Height > ImageMiniHeight)
                        {
                            imageLu = Common.ResizeBitmap(img, ImageMiniWidth, ImageMiniHeight);
                        }
                        else
                        {
                            imageLu = (Image)img.Clone();
                        }
                    }
                    try
                    {
                        //save image locally
                        if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Path.GetFileName(fileNameImage))))
                        {
                            File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Path.GetFileName(fileNameImage)));
                        }
                        if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), Path.GetFileName(fileNameImage))))
                        {
                            File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), Path.GetFileName(fileNameImage)));
                        }
                        imageLu.Save(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Path.GetFileName(fileNameImage)));

                        // The full-size copy is read from the path the user picked and written
                        // under the lower-cased name, so the two folders hold matching names.
                        File.Copy(pickedFile, Path.Combine(Path.Combine(Application.StartupPath, "Images"), Path.GetFileName(fileNameImage)), true);

                        // The name is recorded only once the picture is stored.
                        pictureBox1.Tag = Path.GetFileName(fileNameImage);
                    }
                    catch (Exception exception)
                    {
                        // A failure to delete, save or copy is reported here. Tag then keeps its
                        // previous value, so OK keeps the earlier PictureFileName even though the
                        // new picture is shown below.
                        StatusLabel1.Text = exception.Message;
                    }

                    if (imageLu != null)
                    {
                        // The picture box gets its own clone so imageLu can be disposed right
                        // after.
                        pictureBox1.Image = (Image)imageLu.Clone();
                    }
                    imageLu?.Dispose();
                }
                else
                {
                    MessageBox.Show(this, _trans[18], "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void effacerImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag is cleared first. On the placeholder branch it stays null, and btnOK_Click then
            // keeps the product's previous PictureFileName.
            if (MessageBox.Show(this, _trans[19], "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                pictureBox1.Tag = null;
                // Released before the delete below, so that the thumbnail file loaded by
                // frmEdit_Load is no longer held open.
                pictureBox1.Image.Dispose();
                // If a thumbnail named after the product code exists and differs from the current
                // picture, the current thumbnail is deleted and the code-named one is shown
                // instead. Otherwise the placeholder is shown with no file name.
                if ((Product != null) && (Product.Code + ".jpg" != Product.PictureFileName) && (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Product.Code + ".jpg"))) && (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Product.PictureFileName))))
                {
                    File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Product.PictureFileName));
                    pictureBox1.Image = Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images/Mini/"), Product.Code + ".jpg"));
                    pictureBox1.Tag = Product.Code + ".jpg";
                }
                else
                {
                    pictureBox1.Image = Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images"), "no_photo.gif"));
                }
            }
        }

        private void frmEdit_Load(object sender, EventArgs e)
        {
            if (Product != null)
            {
                // The category is selected by its displayed name. If nothing matches, nothing is
                // selected, and ValidateCategory flags the box on OK.
                var section = _sectionCollection[Product.SectionId.ToString()];
                if (section != null)
                {
                    combCategory.Text = section.Name;
                }
                // An empty code is not copied, so the code box keeps whatever the form started
                // with.
                if (!string.IsNullOrEmpty(Product.Code))
                {
                    txtCode.Text = Product.Code;
                }
                txtName.Text = Product.Name;
                // Two decimals in the current culture, so 3.5 shows as "3,50" under a comma
                // culture.
                txtPrice.Text = Product.Price.ToString("#0.00");
                txtPromoPrice.Text = Product.PromoPrice.ToString("#0.00");
                txtRealStock.Text = Product.StockReal.ToString();
                txtStock.Text = Product.Stock.ToString();

                txtBarCode.Text = Product.BarCode;
                if(Product.PeremptionDate != null) dtEndDate.Value = Product.PeremptionDate.Value;

                if (Product.IsPromo)
                {
                    // Setting Checked fires chkPromoArticle_CheckedChanged, which enables the
                    // promo fields.
                    chkPromoArticle.Checked = true;
                }

                if (Product.IsCampaign)
                {
                    // If both flags are saved as true, this wins: the campaign handler unchecks
                    // the promo box, so the form shows a campaign only.
                    chkCampaign.Checked = true;
                }

                if (Product.DateEndPromoOrCampaign != null)
                {
                    dateTimePicker1.Value = Product.DateEndPromoOrCampaign.Value;
                }

                chkOldProduct.Checked = !Product.IsVisible;

                // Stock fields start enabled and are locked again below when every link still
                // resolves.
                txtStock.Enabled = txtRealStock.Enabled = true;

                //for Stock
                if (Product.IsLinkToAnotherStock)
                {
                    // nb counts linked codes that still resolve to a product. A repeated code
                    // raises that row's quantity by one. While the quantity box holds 1, "A", "A",
                    // "A" loads as one row with quantity 3.
                    var nb = 0;
                    foreach (var i in Product.LinkStock)
                    {
                        var p = _sectionCollection.GetProduct(i);
                        if (p != null)
                        {
                            // The first row added here already disables the stock boxes and sets
                            // them to 0 through AddListViewItem, which replaces the figures filled
                            // in above. This happens before the count check below.
                            AddListViewItem(p.Code);
                            nb++;
                        }
                    }
                    // If every code resolves, the stock boxes are locked. If none resolve, the
                    // links are dropped. A partial match changes neither.
                    if (Product.LinkStock.Count != nb)
                    {
                        if (nb == 0)
                        {
                            // This changes the caller's Product at load time, before OK or Cancel,
                            // so it happens even if the dialog is then cancelled.
                            Product.LinkStock = null;
                        }
                    }
                    else
                    {
                        txtStock.Enabled = txtRealStock.Enabled = false;

                    }
                }
                if (Product.PictureFileName != null)
                {
                    if (File.Exists(Product.MiniPictureFullName))
                    {

                        // Image.FromFile keeps this thumbnail file open until the image is
                        // disposed. The picture handlers dispose it before deleting or replacing
                        // files.
                        pictureBox1.Image = Image.FromFile(Product.MiniPictureFullName);

                        pictureBox1.Tag = Product.PictureFileName;
                    }
                    else
                    {
                        if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), "no_photo.gif")))
                        {
                            pictureBox1.Image = Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), "no_photo.gif"));
                        }
                        pictureBox1.Tag = null;
                    }
                }
                else
                {
                    if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), "no_photo.gif")))
                    {
                        pictureBox1.Image = Image.FromFile(Path.Combine(Path.Combine(Application.StartupPath, "Images/"), "no_photo.gif"));
                    }
                    pictureBox1.Tag = null;
                }
            }
            else
            {
                // Product is non-null after the constructor, so this runs only if it was set to
                // null before loading. The default end date is the coming Sunday, a full week
                // ahead when today is Sunday. On a Wednesday, 7 − 3 = 4 days.
                var day = DateTime.Today.DayOfWeek;

                dateTimePicker1.Value = (day == DayOfWeek.Sunday)
                    ? DateTime.Today.AddDays(7)
                    : DateTime.Today.AddDays(7 - (int)day);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int quantity;
            // A quantity that is not a whole number, such as "1,5" or "-", is refused.
            if (!int.TryParse(txtLinkStockQuantity.Text, out quantity))
            {
                errorProvider1.SetError(txtLinkStockQuantity, _trans[21]);
            }
            else if (combLinkStock.SelectedItem != null)
            {
                errorProvider1.SetError(txtLinkStockQuantity, "");
                // AddListViewItem reads the quantity text itself. The parsed value only serves
                // this check.
                AddListViewItem(((ListItem)combLinkStock.SelectedItem).Value);
            }
            else
            {
                errorProvider1.SetError(combLinkStock, _trans[20]);
            }
        }

        /// <summary>
        /// Rows are matched by product code. A product already listed gains one unit, whatever the
        /// quantity box says. Only a new row takes the typed quantity.
        /// </summary>
        private void AddListViewItem(string id)
        {
            var p = _sectionCollection.GetProduct(id);

            if (p != null)
            {
                // A row is found through the Product stored in its Tag, so the same product chosen
                // again is matched by code even if its display name differs.
                var lvi = listStock.Items.Cast<ListViewItem>().FirstOrDefault(i => ((Product)i.Tag).Code == p.Code);
                if (lvi == null)
                {
                    var item = new ListViewItem
                    {
                        Text = p.Name
                    };
                    item.SubItems.Add(txtLinkStockQuantity.Text);

                    // These are the linked product's stock figures at the time the row is added.
                    // They are shown for reference and are not saved on this product.
                    item.SubItems.Add(p.Stock.ToString());
                    item.SubItems.Add(p.StockReal.ToString());

                    item.Tag = p;

                    listStock.Items.Add(item);
                }
                else
                {
                    // Example: a row holding 3 becomes 4 on the next add of the same product, even
                    // if the quantity box says 10.
                    lvi.SubItems[1].Text = (Convert.ToInt32(lvi.SubItems[1].Text) + 1).ToString();
                }
            }
            // The first link zeroes and locks the own stock fields, because btnOK_Click saves no
            // stock figures of its own while links exist.
            if (listStock.Items.Count == 1)
            {
                txtStock.Enabled = txtRealStock.Enabled = false;
                txtStock.Text = txtRealStock.Text = "0";
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listStock.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected. Removing a row with quantity
                // 3 drops all three units of that link.
                listStock.SelectedItems[0].Remove();


                // When the last link goes, the product is back to its own stock. The fields are
                // unlocked and reset, and the quantity box returns to 1.
                if (listStock.Items.Count == 0)
                {
                    txtStock.Enabled = txtRealStock.Enabled = true;
                    txtLinkStockQuantity.Text = "1";
                    txtStock.Text = txtRealStock.Text = "0";
                }

            }
        }

        private void txtLinkStockQuantity_Enter(object sender, EventArgs e)
        {
            // While in the quantity box, Enter adds the link instead of pressing OK.
            AcceptButton = btnAdd;
        }

        private void txtLinkStockQuantity_Leave(object sender, EventArgs e)
        {
            AcceptButton = btnOK;
        }

        private void txtStock_Leave(object sender, EventArgs e)
        {
            try
            {
                // Warns only when both fields parse and Stock exceeds StockReal. Unparseable text
                // is left to the Validated checks.
                if (!string.IsNullOrEmpty(txtStock.Text) && !string.IsNullOrEmpty(txtRealStock.Text))
                {
                    // Example: Stock 5 and StockReal 3 compare greater than zero, so the warning
                    // is shown. Equal values, or a lower Stock, pass silently.
                    if (int.Parse(txtStock.Text).CompareTo(int.Parse(txtRealStock.Text)) > 0)
                    {
                        MessageBox.Show(this, _trans[07, Settings.Default.Language], _trans[02, Settings.Default.Language], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        errorProvider1.SetError(txtStock, _trans[07, Settings.Default.Language]);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var frm = new FrmPicLibrary();
            frm.Left = Left + btnLibrary.Left + 14;
            frm.Top = Top + btnLibrary.Top + 40;
            // The library dialog is modal. The wait cursor set above covers its creation and is
            // reset once it closes.
            frm.ShowDialog();

            Cursor.Current = Cursors.Default;

            if (frm.DialogResult == DialogResult.OK)
            {
                var fileName = frm.FileName;

                // Only the bare file name is kept, and nothing is copied into the application's
                // folders here, unlike the load-from-disk path. The name is written to Product
                // only when OK is pressed.
                pictureBox1.Tag = Path.GetFileName(fileName);
                // The shown picture is released, and the new one is a copy, so its file is not held.
                pictureBox1.Image?.Dispose();
                using (var img = Image.FromFile(fileName))
                {
                    pictureBox1.Image = new Bitmap(img);
                }
            }
            frm.Dispose();
        }

        private void txtBarCode_Enter(object sender, EventArgs e)
        {
            // With no accept button, an Enter key in the barcode box does not submit the dialog.
            AcceptButton = null;
        }

        private void txtBarCode_Leave(object sender, EventArgs e)
        {
            AcceptButton = btnOK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most texts, sizes and positions come from the form's resource file through
        /// ApplyResources. The event subscriptions here are what connect the Validated, KeyUp,
        /// Enter, Leave and Click handlers above, and AcceptButton starts as btnOK before the Enter
        /// and Leave handlers swap it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.btnLibrary = new System.Windows.Forms.Button();
            this.lblSection = new System.Windows.Forms.Label();
            this.combCategory = new System.Windows.Forms.ComboBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPriceEuro = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chargerImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.effacerImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblSince = new System.Windows.Forms.Label();
            this.chkCampaign = new System.Windows.Forms.CheckBox();
            this.chkPromoArticle = new System.Windows.Forms.CheckBox();
            this.lblPromoEuroSign = new System.Windows.Forms.Label();
            this.txtPromoPrice = new System.Windows.Forms.TextBox();
            this.lblPromoPrice = new System.Windows.Forms.Label();
            this.chkOldProduct = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupStock = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.listStock = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colStockMag = new System.Windows.Forms.ColumnHeader();
            this.colStockFull = new System.Windows.Forms.ColumnHeader();
            this.txtLinkStockQuantity = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combLinkStock = new System.Windows.Forms.ComboBox();
            this.txtRealStock = new System.Windows.Forms.TextBox();
            this.lblRealStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSpecialProduct = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupStock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dtEndDate);
            this.groupBox1.Controls.Add(this.lblEndDate);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.btnLibrary);
            this.groupBox1.Controls.Add(this.lblSection);
            this.groupBox1.Controls.Add(this.combCategory);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.lblCode);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblPriceEuro);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.txtPrice);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.errorProvider1.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.errorProvider1.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // dtEndDate
            // 
            resources.ApplyResources(this.dtEndDate, "dtEndDate");
            this.errorProvider1.SetError(this.dtEndDate, resources.GetString("dtEndDate.Error"));
            this.errorProvider1.SetIconAlignment(this.dtEndDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtEndDate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dtEndDate, ((int)(resources.GetObject("dtEndDate.IconPadding"))));
            this.dtEndDate.Name = "dtEndDate";
            this.toolTip1.SetToolTip(this.dtEndDate, resources.GetString("dtEndDate.ToolTip"));
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.errorProvider1.SetError(this.lblEndDate, resources.GetString("lblEndDate.Error"));
            this.errorProvider1.SetIconAlignment(this.lblEndDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblEndDate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblEndDate, ((int)(resources.GetObject("lblEndDate.IconPadding"))));
            this.lblEndDate.Name = "lblEndDate";
            this.toolTip1.SetToolTip(this.lblEndDate, resources.GetString("lblEndDate.ToolTip"));
            // 
            // lblBarCode
            // 
            resources.ApplyResources(this.lblBarCode, "lblBarCode");
            this.errorProvider1.SetError(this.lblBarCode, resources.GetString("lblBarCode.Error"));
            this.errorProvider1.SetIconAlignment(this.lblBarCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBarCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblBarCode, ((int)(resources.GetObject("lblBarCode.IconPadding"))));
            this.lblBarCode.Name = "lblBarCode";
            this.toolTip1.SetToolTip(this.lblBarCode, resources.GetString("lblBarCode.ToolTip"));
            // 
            // txtBarCode
            // 
            resources.ApplyResources(this.txtBarCode, "txtBarCode");
            this.errorProvider1.SetError(this.txtBarCode, resources.GetString("txtBarCode.Error"));
            this.errorProvider1.SetIconAlignment(this.txtBarCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtBarCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtBarCode, ((int)(resources.GetObject("txtBarCode.IconPadding"))));
            this.txtBarCode.Name = "txtBarCode";
            this.toolTip1.SetToolTip(this.txtBarCode, resources.GetString("txtBarCode.ToolTip"));
            this.txtBarCode.Enter += new System.EventHandler(this.txtBarCode_Enter);
            this.txtBarCode.Leave += new System.EventHandler(this.txtBarCode_Leave);
            // 
            // btnLibrary
            // 
            resources.ApplyResources(this.btnLibrary, "btnLibrary");
            this.errorProvider1.SetError(this.btnLibrary, resources.GetString("btnLibrary.Error"));
            this.errorProvider1.SetIconAlignment(this.btnLibrary, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnLibrary.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnLibrary, ((int)(resources.GetObject("btnLibrary.IconPadding"))));
            this.btnLibrary.Name = "btnLibrary";
            this.toolTip1.SetToolTip(this.btnLibrary, resources.GetString("btnLibrary.ToolTip"));
            this.btnLibrary.UseVisualStyleBackColor = true;
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // lblSection
            // 
            resources.ApplyResources(this.lblSection, "lblSection");
            this.errorProvider1.SetError(this.lblSection, resources.GetString("lblSection.Error"));
            this.errorProvider1.SetIconAlignment(this.lblSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSection.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblSection, ((int)(resources.GetObject("lblSection.IconPadding"))));
            this.lblSection.Name = "lblSection";
            this.toolTip1.SetToolTip(this.lblSection, resources.GetString("lblSection.ToolTip"));
            // 
            // combCategory
            // 
            resources.ApplyResources(this.combCategory, "combCategory");
            this.combCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.combCategory, resources.GetString("combCategory.Error"));
            this.combCategory.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.combCategory, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("combCategory.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.combCategory, ((int)(resources.GetObject("combCategory.IconPadding"))));
            this.combCategory.Name = "combCategory";
            this.toolTip1.SetToolTip(this.combCategory, resources.GetString("combCategory.ToolTip"));
            this.combCategory.Validated += new System.EventHandler(this.combCategory_Validated);
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.errorProvider1.SetError(this.txtCode, resources.GetString("txtCode.Error"));
            this.errorProvider1.SetIconAlignment(this.txtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtCode, ((int)(resources.GetObject("txtCode.IconPadding"))));
            this.txtCode.Name = "txtCode";
            this.toolTip1.SetToolTip(this.txtCode, resources.GetString("txtCode.ToolTip"));
            this.txtCode.Validated += new System.EventHandler(this.txtCode_Validated);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider1.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.errorProvider1.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.toolTip1.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider1.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.errorProvider1.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.toolTip1.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.errorProvider1.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.errorProvider1.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.txtName.Name = "txtName";
            this.toolTip1.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // lblPriceEuro
            // 
            resources.ApplyResources(this.lblPriceEuro, "lblPriceEuro");
            this.errorProvider1.SetError(this.lblPriceEuro, resources.GetString("lblPriceEuro.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPriceEuro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPriceEuro.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPriceEuro, ((int)(resources.GetObject("lblPriceEuro.IconPadding"))));
            this.lblPriceEuro.Name = "lblPriceEuro";
            this.toolTip1.SetToolTip(this.lblPriceEuro, resources.GetString("lblPriceEuro.ToolTip"));
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.errorProvider1.SetError(this.lblPrice, resources.GetString("lblPrice.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrice.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPrice, ((int)(resources.GetObject("lblPrice.IconPadding"))));
            this.lblPrice.Name = "lblPrice";
            this.toolTip1.SetToolTip(this.lblPrice, resources.GetString("lblPrice.ToolTip"));
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.errorProvider1.SetError(this.txtPrice, resources.GetString("txtPrice.Error"));
            this.errorProvider1.SetIconAlignment(this.txtPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPrice.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtPrice, ((int)(resources.GetObject("txtPrice.IconPadding"))));
            this.txtPrice.Name = "txtPrice";
            this.toolTip1.SetToolTip(this.txtPrice, resources.GetString("txtPrice.ToolTip"));
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyUp);
            this.txtPrice.Validated += new System.EventHandler(this.txtPrice_Validated);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.errorProvider1.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
            this.errorProvider1.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.errorProvider1.SetError(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.Error"));
            this.errorProvider1.SetIconAlignment(this.contextMenuStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStrip1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.contextMenuStrip1, ((int)(resources.GetObject("contextMenuStrip1.IconPadding"))));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chargerImageToolStripMenuItem,
            this.effacerImageToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // chargerImageToolStripMenuItem
            // 
            resources.ApplyResources(this.chargerImageToolStripMenuItem, "chargerImageToolStripMenuItem");
            this.chargerImageToolStripMenuItem.Name = "chargerImageToolStripMenuItem";
            this.chargerImageToolStripMenuItem.Click += new System.EventHandler(this.chargerImageToolStripMenuItem_Click);
            // 
            // effacerImageToolStripMenuItem
            // 
            resources.ApplyResources(this.effacerImageToolStripMenuItem, "effacerImageToolStripMenuItem");
            this.effacerImageToolStripMenuItem.Name = "effacerImageToolStripMenuItem";
            this.effacerImageToolStripMenuItem.Click += new System.EventHandler(this.effacerImageToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.lblSince);
            this.groupBox2.Controls.Add(this.chkCampaign);
            this.groupBox2.Controls.Add(this.chkPromoArticle);
            this.groupBox2.Controls.Add(this.lblPromoEuroSign);
            this.groupBox2.Controls.Add(this.txtPromoPrice);
            this.groupBox2.Controls.Add(this.lblPromoPrice);
            this.errorProvider1.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.errorProvider1.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.errorProvider1.SetError(this.dateTimePicker1, resources.GetString("dateTimePicker1.Error"));
            this.errorProvider1.SetIconAlignment(this.dateTimePicker1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dateTimePicker1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dateTimePicker1, ((int)(resources.GetObject("dateTimePicker1.IconPadding"))));
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.toolTip1.SetToolTip(this.dateTimePicker1, resources.GetString("dateTimePicker1.ToolTip"));
            // 
            // lblSince
            // 
            resources.ApplyResources(this.lblSince, "lblSince");
            this.errorProvider1.SetError(this.lblSince, resources.GetString("lblSince.Error"));
            this.errorProvider1.SetIconAlignment(this.lblSince, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSince.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblSince, ((int)(resources.GetObject("lblSince.IconPadding"))));
            this.lblSince.Name = "lblSince";
            this.toolTip1.SetToolTip(this.lblSince, resources.GetString("lblSince.ToolTip"));
            // 
            // chkCampaign
            // 
            resources.ApplyResources(this.chkCampaign, "chkCampaign");
            this.errorProvider1.SetError(this.chkCampaign, resources.GetString("chkCampaign.Error"));
            this.errorProvider1.SetIconAlignment(this.chkCampaign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCampaign.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkCampaign, ((int)(resources.GetObject("chkCampaign.IconPadding"))));
            this.chkCampaign.Name = "chkCampaign";
            this.toolTip1.SetToolTip(this.chkCampaign, resources.GetString("chkCampaign.ToolTip"));
            this.chkCampaign.UseVisualStyleBackColor = true;
            this.chkCampaign.CheckedChanged += new System.EventHandler(this.chkCampaign_CheckedChanged);
            // 
            // chkPromoArticle
            // 
            resources.ApplyResources(this.chkPromoArticle, "chkPromoArticle");
            this.errorProvider1.SetError(this.chkPromoArticle, resources.GetString("chkPromoArticle.Error"));
            this.errorProvider1.SetIconAlignment(this.chkPromoArticle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkPromoArticle.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkPromoArticle, ((int)(resources.GetObject("chkPromoArticle.IconPadding"))));
            this.chkPromoArticle.Name = "chkPromoArticle";
            this.toolTip1.SetToolTip(this.chkPromoArticle, resources.GetString("chkPromoArticle.ToolTip"));
            this.chkPromoArticle.UseVisualStyleBackColor = true;
            this.chkPromoArticle.CheckedChanged += new System.EventHandler(this.chkPromoArticle_CheckedChanged);
            // 
            // lblPromoEuroSign
            // 
            resources.ApplyResources(this.lblPromoEuroSign, "lblPromoEuroSign");
            this.errorProvider1.SetError(this.lblPromoEuroSign, resources.GetString("lblPromoEuroSign.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPromoEuroSign, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPromoEuroSign.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPromoEuroSign, ((int)(resources.GetObject("lblPromoEuroSign.IconPadding"))));
            this.lblPromoEuroSign.Name = "lblPromoEuroSign";
            this.toolTip1.SetToolTip(this.lblPromoEuroSign, resources.GetString("lblPromoEuroSign.ToolTip"));
            // 
            // txtPromoPrice
            // 
            resources.ApplyResources(this.txtPromoPrice, "txtPromoPrice");
            this.errorProvider1.SetError(this.txtPromoPrice, resources.GetString("txtPromoPrice.Error"));
            this.errorProvider1.SetIconAlignment(this.txtPromoPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPromoPrice.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtPromoPrice, ((int)(resources.GetObject("txtPromoPrice.IconPadding"))));
            this.txtPromoPrice.Name = "txtPromoPrice";
            this.toolTip1.SetToolTip(this.txtPromoPrice, resources.GetString("txtPromoPrice.ToolTip"));
            this.txtPromoPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPromoPrice_KeyUp);
            this.txtPromoPrice.Validated += new System.EventHandler(this.txtPromoPrice_Validated);
            // 
            // lblPromoPrice
            // 
            resources.ApplyResources(this.lblPromoPrice, "lblPromoPrice");
            this.errorProvider1.SetError(this.lblPromoPrice, resources.GetString("lblPromoPrice.Error"));
            this.errorProvider1.SetIconAlignment(this.lblPromoPrice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPromoPrice.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPromoPrice, ((int)(resources.GetObject("lblPromoPrice.IconPadding"))));
            this.lblPromoPrice.Name = "lblPromoPrice";
            this.toolTip1.SetToolTip(this.lblPromoPrice, resources.GetString("lblPromoPrice.ToolTip"));
            // 
            // chkOldProduct
            // 
            resources.ApplyResources(this.chkOldProduct, "chkOldProduct");
            this.errorProvider1.SetError(this.chkOldProduct, resources.GetString("chkOldProduct.Error"));
            this.errorProvider1.SetIconAlignment(this.chkOldProduct, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkOldProduct.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkOldProduct, ((int)(resources.GetObject("chkOldProduct.IconPadding"))));
            this.chkOldProduct.Name = "chkOldProduct";
            this.toolTip1.SetToolTip(this.chkOldProduct, resources.GetString("chkOldProduct.ToolTip"));
            this.chkOldProduct.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.errorProvider1.SetError(this.statusStrip1, resources.GetString("statusStrip1.Error"));
            this.errorProvider1.SetIconAlignment(this.statusStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("statusStrip1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.statusStrip1, ((int)(resources.GetObject("statusStrip1.IconPadding"))));
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.toolTip1.SetToolTip(this.statusStrip1, resources.GetString("statusStrip1.ToolTip"));
            // 
            // StatusLabel1
            // 
            resources.ApplyResources(this.StatusLabel1, "StatusLabel1");
            this.StatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StatusLabel1.Name = "StatusLabel1";
            this.StatusLabel1.Spring = true;
            // 
            // groupStock
            // 
            resources.ApplyResources(this.groupStock, "groupStock");
            this.groupStock.Controls.Add(this.btnRemove);
            this.groupStock.Controls.Add(this.btnAdd);
            this.groupStock.Controls.Add(this.listStock);
            this.groupStock.Controls.Add(this.txtLinkStockQuantity);
            this.groupStock.Controls.Add(this.label2);
            this.groupStock.Controls.Add(this.label1);
            this.groupStock.Controls.Add(this.combLinkStock);
            this.groupStock.Controls.Add(this.txtRealStock);
            this.groupStock.Controls.Add(this.lblRealStock);
            this.groupStock.Controls.Add(this.txtStock);
            this.groupStock.Controls.Add(this.lblStock);
            this.errorProvider1.SetError(this.groupStock, resources.GetString("groupStock.Error"));
            this.errorProvider1.SetIconAlignment(this.groupStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupStock, ((int)(resources.GetObject("groupStock.IconPadding"))));
            this.groupStock.Name = "groupStock";
            this.groupStock.TabStop = false;
            this.toolTip1.SetToolTip(this.groupStock, resources.GetString("groupStock.ToolTip"));
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.errorProvider1.SetError(this.btnRemove, resources.GetString("btnRemove.Error"));
            this.errorProvider1.SetIconAlignment(this.btnRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRemove.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnRemove, ((int)(resources.GetObject("btnRemove.IconPadding"))));
            this.btnRemove.Image = global::PelneTec.Properties.Resources.trash;
            this.btnRemove.Name = "btnRemove";
            this.toolTip1.SetToolTip(this.btnRemove, resources.GetString("btnRemove.ToolTip"));
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.errorProvider1.SetError(this.btnAdd, resources.GetString("btnAdd.Error"));
            this.errorProvider1.SetIconAlignment(this.btnAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAdd.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAdd, ((int)(resources.GetObject("btnAdd.IconPadding"))));
            this.btnAdd.Image = global::PelneTec.Properties.Resources.add;
            this.btnAdd.Name = "btnAdd";
            this.toolTip1.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listStock
            // 
            resources.ApplyResources(this.listStock, "listStock");
            this.listStock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colQuantity,
            this.colStockMag,
            this.colStockFull});
            this.errorProvider1.SetError(this.listStock, resources.GetString("listStock.Error"));
            this.listStock.FullRowSelect = true;
            this.listStock.HideSelection = false;
            this.errorProvider1.SetIconAlignment(this.listStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.listStock, ((int)(resources.GetObject("listStock.IconPadding"))));
            this.listStock.MultiSelect = false;
            this.listStock.Name = "listStock";
            this.toolTip1.SetToolTip(this.listStock, resources.GetString("listStock.ToolTip"));
            this.listStock.UseCompatibleStateImageBehavior = false;
            this.listStock.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colQuantity
            // 
            resources.ApplyResources(this.colQuantity, "colQuantity");
            // 
            // colStockMag
            // 
            resources.ApplyResources(this.colStockMag, "colStockMag");
            // 
            // colStockFull
            // 
            resources.ApplyResources(this.colStockFull, "colStockFull");
            // 
            // txtLinkStockQuantity
            // 
            resources.ApplyResources(this.txtLinkStockQuantity, "txtLinkStockQuantity");
            this.errorProvider1.SetError(this.txtLinkStockQuantity, resources.GetString("txtLinkStockQuantity.Error"));
            this.errorProvider1.SetIconAlignment(this.txtLinkStockQuantity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLinkStockQuantity.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtLinkStockQuantity, ((int)(resources.GetObject("txtLinkStockQuantity.IconPadding"))));
            this.txtLinkStockQuantity.Name = "txtLinkStockQuantity";
            this.toolTip1.SetToolTip(this.txtLinkStockQuantity, resources.GetString("txtLinkStockQuantity.ToolTip"));
            this.txtLinkStockQuantity.Enter += new System.EventHandler(this.txtLinkStockQuantity_Enter);
            this.txtLinkStockQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLinkStockQuantity_KeyUp);
            this.txtLinkStockQuantity.Leave += new System.EventHandler(this.txtLinkStockQuantity_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // combLinkStock
            // 
            resources.ApplyResources(this.combLinkStock, "combLinkStock");
            this.combLinkStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.combLinkStock, resources.GetString("combLinkStock.Error"));
            this.combLinkStock.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.combLinkStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("combLinkStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.combLinkStock, ((int)(resources.GetObject("combLinkStock.IconPadding"))));
            this.combLinkStock.Name = "combLinkStock";
            this.toolTip1.SetToolTip(this.combLinkStock, resources.GetString("combLinkStock.ToolTip"));
            // 
            // txtRealStock
            // 
            resources.ApplyResources(this.txtRealStock, "txtRealStock");
            this.errorProvider1.SetError(this.txtRealStock, resources.GetString("txtRealStock.Error"));
            this.errorProvider1.SetIconAlignment(this.txtRealStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtRealStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtRealStock, ((int)(resources.GetObject("txtRealStock.IconPadding"))));
            this.txtRealStock.Name = "txtRealStock";
            this.toolTip1.SetToolTip(this.txtRealStock, resources.GetString("txtRealStock.ToolTip"));
            this.txtRealStock.Validated += new System.EventHandler(this.txtRealStock_Validated);
            // 
            // lblRealStock
            // 
            resources.ApplyResources(this.lblRealStock, "lblRealStock");
            this.errorProvider1.SetError(this.lblRealStock, resources.GetString("lblRealStock.Error"));
            this.errorProvider1.SetIconAlignment(this.lblRealStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRealStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRealStock, ((int)(resources.GetObject("lblRealStock.IconPadding"))));
            this.lblRealStock.Name = "lblRealStock";
            this.toolTip1.SetToolTip(this.lblRealStock, resources.GetString("lblRealStock.ToolTip"));
            // 
            // txtStock
            // 
            resources.ApplyResources(this.txtStock, "txtStock");
            this.errorProvider1.SetError(this.txtStock, resources.GetString("txtStock.Error"));
            this.errorProvider1.SetIconAlignment(this.txtStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtStock, ((int)(resources.GetObject("txtStock.IconPadding"))));
            this.txtStock.Name = "txtStock";
            this.toolTip1.SetToolTip(this.txtStock, resources.GetString("txtStock.ToolTip"));
            this.txtStock.Leave += new System.EventHandler(this.txtStock_Leave);
            this.txtStock.Validated += new System.EventHandler(this.txtStock_Validated);
            // 
            // lblStock
            // 
            resources.ApplyResources(this.lblStock, "lblStock");
            this.errorProvider1.SetError(this.lblStock, resources.GetString("lblStock.Error"));
            this.errorProvider1.SetIconAlignment(this.lblStock, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStock.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblStock, ((int)(resources.GetObject("lblStock.IconPadding"))));
            this.lblStock.Name = "lblStock";
            this.toolTip1.SetToolTip(this.lblStock, resources.GetString("lblStock.ToolTip"));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.errorProvider1.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errorProvider1.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Image = global::PelneTec.Properties.Resources.apply;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "0";
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.errorProvider1.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Image = global::PelneTec.Properties.Resources.cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "0";
            this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSpecialProduct
            // 
            resources.ApplyResources(this.chkSpecialProduct, "chkSpecialProduct");
            this.errorProvider1.SetError(this.chkSpecialProduct, resources.GetString("chkSpecialProduct.Error"));
            this.errorProvider1.SetIconAlignment(this.chkSpecialProduct, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSpecialProduct.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkSpecialProduct, ((int)(resources.GetObject("chkSpecialProduct.IconPadding"))));
            this.chkSpecialProduct.Name = "chkSpecialProduct";
            this.toolTip1.SetToolTip(this.chkSpecialProduct, resources.GetString("chkSpecialProduct.ToolTip"));
            this.chkSpecialProduct.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // frmEdit
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.chkSpecialProduct);
            this.Controls.Add(this.groupStock);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkOldProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmEdit";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupStock.ResumeLayout(false);
            this.groupStock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
