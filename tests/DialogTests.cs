/*
 * Drives the program's forms directly under xUnit and checks the results. Each test starts from
 * the section collection that Tool.Reset returns, opens a form, fills controls it finds by name,
 * and clicks buttons or invokes private handlers through Tool. It then checks what the form shows,
 * the message text Tool recorded, or the catalogue read back from ListProducts.xml. Dialogs opened
 * inside a handler are answered by callbacks registered with Tool.OnDialog, message boxes through
 * Tool.OnMessage and file pickers through Tool.OnFileDialog. Each registration is a using scope
 * wrapped around the call that opens the dialog. Expected messages are entries of the translation
 * table picked by index, so the assertions do not depend on the wording.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MimeNo;
using MimeNo.Models;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// The licence at start and the dialogs that keep the catalogue, the sections and the orders.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The collection the forms under test are given. Tests that check the file afterwards
        /// write it with SaveListProductXml, and SavedCatalogue reads it back.
        /// </summary>
        private readonly SectionCollection _sections;
        private readonly Translations _trans = Tools.GetTranslations();

        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets the collection from its
        /// own Tool.Reset call.
        /// </summary>
        public DialogTests()
        {
            _sections = Tool.Reset();
        }

        /// <summary>
        /// Reads ListProducts.xml from Tool.Folder with its inline schema into a new collection, so
        /// it reflects only what was written to disk, never the in-memory _sections.
        /// </summary>
        private static SectionCollection SavedCatalogue()
        {
            var dataSet = new System.Data.DataSet("Data");
            dataSet.ReadXml(Path.Combine(Tool.Folder, "ListProducts.xml"), System.Data.XmlReadMode.ReadSchema);
            return new SectionCollection().Fill(dataSet);
        }

        /// <summary>
        /// Clicks the named button while message boxes are answered Yes, and returns what Tool.Said
        /// holds once the click has finished.
        /// </summary>
        private string Answer(Form form, string button)
        {
            using (Tool.OnMessage(DialogResult.Yes))
                Tool.Click(form, button);
            return Tool.Said;
        }

        [Fact]
        public void RegistrationRefusesAWrongKeyAndABadDateThenTheTrialGoesOn()
        {
            // The first click, with the date written as 01/12/2026, must give message 44. Changing
            // only the date to 2026-12-01 must give message 50, so the date's format decides which
            // message the second click shows.
            string wrongKey = null, badDate = null;
            using (Tool.OnDialog<frmRegister>(f =>
            {
                Tool.Find<TextBox>(f, "txtName").Text = "Club";
                Tool.Find<TextBox>(f, "txtEmail").Text = "club@example.org";
                Tool.Find<TextBox>(f, "txtKey").Text = "0123456789abcdef";
                Tool.Find<TextBox>(f, "txtDate").Text = "01/12/2026";
                wrongKey = Answer(f, "btnRegister");
                Tool.Find<TextBox>(f, "txtDate").Text = "2026-12-01";
                badDate = Answer(f, "btnRegister");
                Tool.Click(f, "btnContinue");
            }))
            using (var main = new FrmMain(false))
            {
                // The registration callback runs while the form is shown, so wrongKey and badDate
                // are filled before the asserts below. After btnContinue the form stays visible,
                // its status shows message 101 followed by 29, and no License file is written.
                main.Show();

                Assert.Equal(_trans[44], wrongKey);
                Assert.Equal(_trans[50], badDate);
                Assert.True(main.Visible);
                Assert.Equal(_trans[101] + " 29", Tool.Field<ToolStripStatusLabel>(main, "lblStatus").Text);
                Assert.False(File.Exists(Path.Combine(Tool.Folder, "License")));
            }
        }

        [Fact]
        public void TrialThatIsOverCannotGoOn()
        {
            // Puts a Date 40 days before today, in yyyy/MM/dd form, and an arbitrary Hash text
            // under the current user's registry key. With these values FrmMain must hide
            // btnContinue and end disposed once the dialog is closed.
            using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\SystemWWS"))
            {
                key.SetValue("Date", DateTime.Today.AddDays(-40).ToString("yyyy/MM/dd"));
                key.SetValue("Hash", "not the hash of that date");
            }
            bool continueShown = true;
            using (Tool.OnDialog<frmRegister>(f =>
            {
                continueShown = Tool.Find<Button>(f, "btnContinue").Visible;
                f.Close();
            }))
            using (var main = new FrmMain(false))
            {
                main.Show();
                // Lets pending window messages run before IsDisposed is checked.
                Application.DoEvents();

                Assert.False(continueShown);
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void SecondCopyIsRefused()
        {
            // OnMessage without an answer still records the text, which must be message 100.
            using (Tool.OnMessage())
            using (var main = new FrmMain(true))
            {
                main.Show();
                Application.DoEvents();

                Assert.Equal(_trans[100], Tool.Said);
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void MeetingDialogRefusesAnEmptyNumber()
        {
            // An empty number makes btnOK_Click set message 106 on txtNumber and return before any
            // DialogResult is set, so it stays None. An empty hour is read back as "0" by
            // MeetingHour.
            using (var frm = new frmMeetingNumber { MeetingNumber = "", MeetingHour = "" })
            {
                frm.Show();
                Tool.Click(frm, "btnOK");

                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal(_trans[106], Tool.Field<ErrorProvider>(frm, "errorProvider1").GetError(Tool.Find<TextBox>(frm, "txtNumber")));
                Assert.Equal("0", frm.MeetingHour);
            }
        }

        [Fact]
        public void EmailSettingsAreSaved()
        {
            using (var frm = new frmEmail())
            {
                frm.Show();
                Tool.Find<TextBox>(frm, "txtServer").Text = "smtp.example.org";
                Tool.Find<TextBox>(frm, "txtPort").Text = "587";
                Tool.Find<CheckBox>(frm, "chkSsl").Checked = true;
                Tool.Click(frm, "btnOK");
            }
            // Reload reads the stored settings again, so the asserts check what Save wrote rather
            // than the values still in memory.
            Properties.Settings.Default.Reload();

            Assert.Equal("smtp.example.org", Properties.Settings.Default.SMTPSERVER);
            Assert.Equal("587", Properties.Settings.Default.EMAILPORT);
            Assert.True(Properties.Settings.Default.EMAILSSL);
            // frmEmail never writes MeetingNumber, so this setting must still read 1 after the
            // dialog saves.
            Assert.Equal("1", Properties.Settings.Default.MeetingNumber);
        }

        [Fact]
        public void ProductIsAddedThroughItsChecks()
        {
            // The dialog is clicked three times. An empty code gives message 10 and COCA gives
            // message 11 naming the product that holds it ('Coca'). Only JUS is accepted.
            string emptyCode = null, usedCode = null;
            using (var products = new frmProducts(_sections, _trans, false))
            {
                products.Show();
                using (Tool.OnDialog<frmEdit>(f =>
                {
                    var errors = Tool.Field<ErrorProvider>(f, "errorProvider1");
                    var code = Tool.Find<TextBox>(f, "txtCode");
                    Tool.Click(f, "btnOK");
                    emptyCode = errors.GetError(code);
                    code.Text = "COCA";
                    Tool.Click(f, "btnOK");
                    usedCode = errors.GetError(code);
                    code.Text = "JUS";
                    Tool.Find<TextBox>(f, "txtName").Text = "Jus d'orange";
                    // Typed as 2,50 and saved as 2.5, so the price field reads a comma as the
                    // decimal separator.
                    Tool.Find<TextBox>(f, "txtPrice").Text = "2,50";
                    Tool.Find<TextBox>(f, "txtStock").Text = "6";
                    Tool.Find<TextBox>(f, "txtRealStock").Text = "12";
                    // The first entry of the category list must map to SectionId 1 in the saved
                    // product.
                    Tool.Find<ComboBox>(f, "combCategory").SelectedIndex = 0;
                    Tool.Click(f, "btnOK");
                }))
                {
                    // The private toolbar handler opens frmEdit, which the callback above fills
                    // and accepts.
                    Tool.Call(products, "toolStripButton1_Click", null, EventArgs.Empty);
                }
                Assert.Contains(Tool.Find<ListView>(products, "listView1").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "JUS");
            }
            // frmEdit and frmProducts change only _sections, so the catalogue is written here
            // before SavedCatalogue reads it.
            _sections.SaveListProductXml();

            Assert.Equal(_trans[10], emptyCode);
            Assert.Equal(_trans[11] + " 'Coca' !", usedCode);
            var jus = SavedCatalogue().GetProduct("JUS");
            Assert.Equal(new object[] { "Jus d'orange", 2.5, 6, 12, 1 }, new object[] { jus.Name, jus.Price, jus.Stock, jus.StockReal, jus.SectionId });
        }

        [Fact]
        public void ProductKeepsItsPictureFromAFileOrTheLibrary()
        {
            var images = Path.Combine(Tool.Folder, "Images");
            var mini = Path.Combine(images, "Mini");
            Directory.CreateDirectory(mini);
            // Removing any earlier bleu.jpg means the File.Exists check below can only pass
            // through this run's copy.
            File.Delete(Path.Combine(images, "bleu.jpg"));
            // orange.png is written only into Images/Mini, at 150 x 120.
            using (var bitmap = new Bitmap(150, 120))
                bitmap.Save(Path.Combine(mini, "orange.png"), System.Drawing.Imaging.ImageFormat.Png);
            // GDI+ writes a JPEG without a resolution unit (0 dpi when read), as ImageMagick does.
            var photo = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Photos")).FullName, "Bleu.jpg");
            using (var bitmap = new Bitmap(600, 400))
                bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            var product = _sections.GetProduct("EAU");

            var notes = Path.Combine(Path.GetDirectoryName(photo), "notes.txt");
            // A text file that is not an image: loading it must give message 22, leave Tag null
            // and keep a picture shown.
            File.WriteAllText(notes, "no picture");

            using (var edit = new frmEdit(product, _sections, _trans, false))
            {
                edit.Show();
                var shown = Tool.Find<PictureBox>(edit, "pictureBox1");
                using (Tool.OnMessage())
                using (Tool.OnFileDialog(notes))
                    Tool.Call(edit, "chargerImageToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(_trans[22], Tool.Said);
                Assert.Null(shown.Tag);
                Assert.True(shown.Image.Width > 0);

                using (Tool.OnFileDialog(photo))
                    Tool.Call(edit, "chargerImageToolStripMenuItem_Click", null, EventArgs.Empty);
                // The source Bleu.jpg is kept as bleu.jpg in lower case, copied into Images and
                // given a thumbnail in Images/Mini.
                Assert.Equal("bleu.jpg", shown.Tag);
                Assert.True(File.Exists(Path.Combine(images, "bleu.jpg")));
                // A 600 x 400 photo gives a 150 x 120 thumbnail, so the thumbnail does not keep
                // the photo's 3:2 shape.
                using (var thumbnail = Image.FromFile(Path.Combine(mini, "bleu.jpg")))
                    Assert.Equal(new Size(150, 120), thumbnail.Size);

                // The library dialog is answered by clicking the picture button whose Tag ends in
                // orange.png. The product then keeps that file name, and on reopening shows the
                // 150 x 120 image this test put in Images/Mini.
                using (Tool.OnDialog<FrmPicLibrary>(f => Tool.Find<FlowLayoutPanel>(f, "pnlPic").Controls.OfType<Button>().Single(b => b.Tag.ToString().EndsWith("orange.png")).PerformClick()))
                    Tool.Call(edit, "btnLibrary_Click", null, EventArgs.Empty);
                Tool.Click(edit, "btnOK");
            }
            _sections.SaveListProductXml();
            var saved = SavedCatalogue().GetProduct("EAU");

            Assert.Equal("orange.png", saved.PictureFileName);
            using (var edit = new frmEdit(saved, _sections, _trans, false))
            {
                edit.Show();
                var picture = Tool.Find<PictureBox>(edit, "pictureBox1");
                Assert.Equal("orange.png", picture.Tag);
                Assert.Equal(new Size(150, 120), picture.Image.Size);
            }
        }

        /// <summary>
        /// Each case empties the price box in use and expects its error on the label beside it
        /// rather than on the box. With promo off this is message 13 on lblPriceEuro; with promo on
        /// it is message 16 on lblPromoEuroSign.
        /// </summary>
        [Theory]
        [InlineData(false, "txtPrice", "lblPriceEuro", 13)]
        [InlineData(true, "txtPromoPrice", "lblPromoEuroSign", 16)]
        public void ProductWithAWrongPriceIsRefusedAndLeftUnchanged(bool promo, string price, string errorLabel, int error)
        {
            var product = _sections.GetProduct("EAU");
            using (var edit = new frmEdit(product, _sections, _trans, false))
            {
                edit.Show();
                Tool.Find<TextBox>(edit, "txtName").Text = "Eau plate";
                Tool.Find<CheckBox>(edit, "chkPromoArticle").Checked = promo;
                Tool.Find<TextBox>(edit, price).Text = "";
                Tool.Click(edit, "btnOK");

                Assert.Equal(DialogResult.None, edit.DialogResult);
                Assert.Equal(_trans[error], Tool.Field<ErrorProvider>(edit, "errorProvider1").GetError(Tool.Find<Label>(edit, errorLabel)));
            }
            // The name, promo flag and price typed into the refused dialog must not reach the
            // product.
            Assert.Equal("Eau", product.Name);
            Assert.Equal(1.5, product.Price);
            Assert.False(product.IsPromo);
        }

        [Fact]
        public void LinkAddedTwiceReopensAndSavesWithItsQuantity()
        {
            var product = _sections.GetProduct("EAU");
            _sections.Add(new Product { Code = "ZERO", Name = "Coca Zero", Price = 2, SectionId = 1, Stock = 10, StockReal = 20 });
            using (var edit = new frmEdit(product, _sections, _trans, false))
            {
                edit.Show();
                var links = Tool.Find<ComboBox>(edit, "combLinkStock");
                var quantity = Tool.Find<TextBox>(edit, "txtLinkStockQuantity");
                Action<string> link = code =>
                {
                    links.SelectedItem = links.Items.Cast<ListItem>().Single(i => i.Value == code);
                    Tool.Click(edit, "btnAdd");
                };
                // A fractional quantity, 1,5, is refused with message 21 and no link is added.
                quantity.Text = "1,5";
                link("COCA");
                Assert.Equal(_trans[21], Tool.Field<ErrorProvider>(edit, "errorProvider1").GetError(quantity));
                Assert.Empty(Tool.Find<ListView>(edit, "listStock").Items);
                quantity.Text = "1";
                // The links are added as ZERO once and COCA twice. The list merges the repeated
                // code into one row of quantity 2 ("Coca 2"), while the saved LinkStock keeps one
                // entry per click in click order: ZERO, COCA, COCA.
                link("ZERO");
                link("COCA");
                link("COCA");
                Tool.Click(edit, "btnOK");
            }
            // A second dialog on the same product shows the links were stored in the product when
            // OK was clicked, not only in the first dialog's list.
            using (var edit = new frmEdit(product, _sections, _trans, false))
            {
                edit.Show();
                Assert.Equal(new[] { "Coca Zero 1", "Coca 2" }, Tool.Find<ListView>(edit, "listStock").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                Tool.Click(edit, "btnOK");
            }
            _sections.SaveListProductXml();

            Assert.Equal(new[] { "ZERO", "COCA", "COCA" }, SavedCatalogue().GetProduct("EAU").LinkStock);
        }

        [Fact]
        public void CampaignProductKeepsItsCampaignAndPromoPrice()
        {
            var product = _sections.GetProduct("CHIPS");
            // A campaign product that is not a promotion must still get an enabled promo price
            // box. After OK it must keep IsCampaign and a PromoPrice of 0.8.
            product.IsPromo = false;
            product.IsCampaign = true;
            using (var edit = new frmEdit(product, _sections, _trans, false))
            {
                edit.Show();
                Assert.True(Tool.Find<TextBox>(edit, "txtPromoPrice").Enabled);
                Tool.Click(edit, "btnOK");
            }

            Assert.True(product.IsCampaign);
            Assert.Equal(0.8, product.PromoPrice);
        }

        [Fact]
        public void ProductMovedToAnotherSectionLeavesItsOldOne()
        {
            // Section Id 3 starts with an empty product collection, so after the move it must hold
            // only EAU.
            _sections.Add(new Section { Id = 3, Name = "Glaces", Lang = "FR", Order = 3, Image = "no_photo.gif", Products = new ProductCollection() });
            using (var products = new frmProducts(_sections, _trans, false))
            {
                products.Show();
                Tool.Find<ListView>(products, "listView1").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "EAU").Selected = true;
                using (Tool.OnDialog<frmEdit>(f =>
                {
                    var sections = Tool.Find<ComboBox>(f, "combCategory");
                    sections.SelectedItem = sections.Items.Cast<ListItem>().Single(i => i.Name == "Glaces");
                    Tool.Click(f, "btnOK");
                }))
                {
                    // Double-clicking the selected EAU row opens frmEdit, whose callback picks
                    // Glaces. EAU must then leave section "1", which keeps COCA and PACK.
                    Tool.Call(products, "listView1_DoubleClick", null, EventArgs.Empty);
                }
            }
            Assert.Equal(new[] { "COCA", "PACK" }, _sections["1"].Products.Select(p => p.Code));
            Assert.Equal("EAU", _sections["3"].Products.Single().Code);

            using (var frm = new frmEditSection(_trans, _sections))
            {
                frm.Show();
                Tool.Find<ListView>(frm, "listSections").Items.Cast<ListViewItem>().Single(i => i.Text == "Glaces").Selected = true;
                // Glaces now holds EAU, so deleting it must be refused with message 65.
                using (Tool.OnMessage())
                    Tool.Call(frm, "toolStripBtnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(_trans[65], Tool.Said);
            }
        }

        [Fact]
        public void SectionIsAddedAndCannotBeDeletedWhileItHoldsProducts()
        {
            using (var frm = new frmEditSection(_trans, _sections))
            {
                frm.Show();
                // button1 accepts the name typed into frmEditSectionName.
                using (Tool.OnDialog<frmEditSectionName>(f =>
                {
                    Tool.Find<TextBox>(f, "txtName").Text = "Glaces";
                    Tool.Click(f, "button1");
                }))
                {
                    Tool.Call(frm, "toolStripButton1_Click", null, EventArgs.Empty);
                }
                var list = Tool.Find<ListView>(frm, "listSections");
                // Boissons holds products, so deletion must be refused with message 65 and the
                // section kept.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "Boissons").Selected = true;
                using (Tool.OnMessage())
                    Tool.Call(frm, "toolStripBtnDelete_Click", null, EventArgs.Empty);

                Assert.Equal(_trans[65], Tool.Said);
            }

            // No SaveListProductXml is called here, so the Glaces section read back from disk must
            // have been written by frmEditSection itself, with Id 3.
            var saved = SavedCatalogue();
            Assert.Equal(new[] { "Boissons", "Glaces", "Snacks" }, saved.Select(s => s.Name));
            Assert.Equal(3, saved.Single(s => s.Name == "Glaces").Id);
        }

        [Fact]
        public void ProductsOfASingleSectionAreListed()
        {
            // With section 2 removed, the list must show exactly the three products of the
            // remaining section.
            _sections.RemoveAll(s => s.Id == 2);
            using (var products = new frmProducts(_sections, _trans, false))
            {
                products.Show();
                Assert.Equal(new[] { "COCA", "EAU", "PACK" }, Tool.Find<ListView>(products, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void SectionIsAddedAfterTheLastOneIsDeleted()
        {
            // A single section with Id 4 and Order 2. Once it is deleted, the section added next
            // must start again at Id 1 and Order 1 instead of following 4.
            var sections = new SectionCollection { new Section { Id = 4, Name = "Vide", Lang = "FR", Order = 2, Image = "no_photo.gif", Products = new ProductCollection() } };
            using (var frm = new frmEditSection(_trans, sections))
            {
                frm.Show();
                Tool.Find<ListView>(frm, "listSections").Items[0].Selected = true;
                Tool.Call(frm, "toolStripBtnDelete_Click", null, EventArgs.Empty);
                using (Tool.OnDialog<frmEditSectionName>(f =>
                {
                    Tool.Find<TextBox>(f, "txtName").Text = "Glaces";
                    Tool.Click(f, "button1");
                }))
                {
                    Tool.Call(frm, "toolStripButton1_Click", null, EventArgs.Empty);
                }
            }

            Assert.Equal(new object[] { "Glaces", 1, 1 }, sections.Select(s => new object[] { s.Name, s.Id, s.Order }).Single());
        }

        [Fact]
        public void SectionPictureThatCannotBeSavedKeepsItsName()
        {
            var photo = Path.Combine(Path.GetTempPath(), "soleil.png");
            using (var bitmap = new Bitmap(300, 200))
                bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Png);
            var images = Path.Combine(Tool.Folder, "Images");
            // With Images moved away, saving the chosen picture fails. A message must be shown and
            // txtImage must keep no_photo.gif. The finally block moves the folder back so later
            // tests find it.
            Directory.Move(images, images + ".away");
            try
            {
                using (var frm = new frmEditSectionName(_sections[0]))
                {
                    frm.Show();
                    using (Tool.OnMessage())
                    using (Tool.OnFileDialog(photo))
                        Tool.Call(frm, "btnLoadImage_Click", null, EventArgs.Empty);

                    Assert.NotNull(Tool.Said);
                    Assert.Equal("no_photo.gif", Tool.Find<TextBox>(frm, "txtImage").Text);
                }
            }
            finally
            {
                Directory.Move(images + ".away", images);
            }
        }

        [Fact]
        public void OrderLinesAreDuplicatedDeletedAndMovedToAnotherMeeting()
        {
            var orders = Path.Combine(Tool.Folder, "Orders");
            Directory.CreateDirectory(orders);
            var sale = new ProductCollection
            {
                new Product { Code = "COCA", Name = "Coca", Price = 2, DateBought = new DateTime(2026, 12, 1, 10, 0, 0) },
                new Product { Code = "EAU", Name = "Eau", Price = 1.5, DateBought = new DateTime(2026, 12, 1, 10, 0, 5) }
            };
            // Writes one order file of two lines, Coca and then Eau, under a name built from
            // today's date, the time 10-00-00 and the values 1 and 0.
            sale.Save(Path.Combine(orders, Order.ConstructFileName(DateTime.Today.ToString("yyyy-MM-dd"), "10-00-00", "1", "0")));

            Tool.NextSecond();
            using (var frm = new frmOrder(_sections, _trans))
            {
                frm.Show();
                var lines = Tool.Find<ListView>(frm, "listOrder");
                lines.Items[0].Selected = true;
                // Duplicating the first line gives 3 lines. After deleting one Coca (answered Yes)
                // and moving Eau, a single COCA must remain in meeting 1.
                Tool.Call(frm, "toolStripButton1_Click", null, EventArgs.Empty);
                Assert.Equal(3, lines.Items.Count);

                lines.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "Coca").Selected = true;
                using (Tool.OnMessage(DialogResult.Yes))
                    Tool.Call(frm, "toolStripBtnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(2, lines.Items.Count);

                lines.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Eau").Selected = true;
                // Only the number is set, so MeetingHour reads back "0".
                using (Tool.OnDialog<frmMeetingNumber>(f =>
                {
                    f.MeetingNumber = "2";
                    Tool.Click(f, "btnOK");
                }))
                {
                    Tool.Call(frm, "btnChangeMeeting_Click", null, EventArgs.Empty);
                }
            }

            // Exactly one Backup_*.zip must exist after these edits.
            Assert.Single(Directory.GetFiles(Path.Combine(Tool.Folder, "Backup"), "Backup_*.zip"));
            // ToDictionary throws on a repeated MeetingNumber, so meetings 1 and 2 must each come
            // back exactly once.
            var meetings = Order.GetUniqueDateOrders().ToDictionary(o => o.MeetingNumber);
            Assert.Equal(new[] { "COCA" }, ProductCollection.LoadOrderDetailsData(meetings["1"], false).Select(p => p.Code));
            Assert.Equal(new[] { "EAU" }, ProductCollection.LoadOrderDetailsData(meetings["2"], false).Select(p => p.Code));
        }
    }
}
