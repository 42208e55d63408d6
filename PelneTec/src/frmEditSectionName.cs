/*
 * A modal dialog that edits the name and picture file name of a Section passed in by the caller.
 * On load it copies the section's values into two text boxes. The load-image button lets the user
 * pick a picture, shrinks it to the thumbnail settings when it is larger, saves it into the Images
 * folder under the application start path, and puts the saved file name into the image box. Only
 * the confirm button writes the boxes back into the section, and the caller reads the result
 * through Section.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PelneTec.Properties;
using MimeNo;
using MimeNo.Models;

namespace PelneTec
{
    public class frmEditSectionName : Form
    {
        /// <summary>
        /// The thumbnail limits are read from settings once, when the form is created, so a
        /// settings change does not affect a dialog that is already open.
        /// </summary>
        private readonly int ImageMiniWidth = Settings.Default.ImageMini_Width;
        private readonly int ImageMiniHeight = Settings.Default.ImageMini_Height;

        private Section _section;
        private NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtName;
        private TextBox txtImage;
        private Label label2;
        private Button button1;
        private OpenFileDialog openFileDialog1;
        private Button btnLoadImage;

        public frmEditSectionName(Section section)
        {
            InitializeComponent();
            // Any close other than through button1 reports Cancel.
            DialogResult = DialogResult.Cancel;
            _section = section;
        }

        /// <summary>
        /// Returns the same object given to the constructor, which is edited in place rather than
        /// copied.
        /// </summary>
        public Section Section
        {
            get { return _section; }
        }

        private void frmEditSectionName_Load(object sender, EventArgs e)
        {
            // With no section, both boxes keep the values set up by InitializeComponent.
            if (_section != null)
            {
                txtName.Text = _section.Name;
                txtImage.Text = _section.Image;
            }
        }

        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Image Files|*.jpg;*.bmp;*.gif;*.png|All Files (*.*)|*.*";
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowHelp = false;
            // Falls back to the user's My Pictures folder when the setting is null or empty.
            openFileDialog1.InitialDirectory = string.IsNullOrEmpty(Settings.Default.PicturesInitialDirectory) ? Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) : Settings.Default.PicturesInitialDirectory;
            // A cancelled dialog, an empty file name, or a file that no longer exists leaves the
            // image box unchanged.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(openFileDialog1.FileName) && System.IO.File.Exists(openFileDialog1.FileName))
            {
                // Only the file name is kept, so a picture with the same name already in Images is
                // replaced.
                string destImageFile = Path.Combine(Application.StartupPath, "Images/" + new FileInfo(openFileDialog1.FileName).Name);
                Image orgImage = Image.FromFile(openFileDialog1.FileName);
                Image destImage;
                // Only pictures wider or taller than the thumbnail settings are resized; smaller
                // ones keep their size.
                if (orgImage.Width > ImageMiniWidth || orgImage.Height > ImageMiniHeight)
                {
                    destImage = Common.ResizeBitmap(orgImage, ImageMiniWidth, ImageMiniHeight);
                }
                else
                {
                    // Clone so destImage stays usable after orgImage is disposed below.
                    destImage = (Image)orgImage.Clone();
                }
                try
                {
                    // Image.FromFile keeps the source file locked until disposed, so release it
                    // before deleting or writing a file that may be that same source.
                    orgImage.Dispose();
                    if (File.Exists(destImageFile))
                    {
                        File.Delete(destImageFile);
                    }
                    destImage.Save(destImageFile);
                }
                catch (Exception ex)
                {
                    // A failed save is shown, and the box keeps its file name.
                    _log.Trace("Error: " + ex.Message);
                    MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Runs on success and also after the early return in catch, so the copy is
                    // always released.
                    destImage.Dispose();
                }
                // Only the bare file name is stored; for example, picking C:\pics\cat.png stores
                // "cat.png".
                txtImage.Text = new FileInfo(destImageFile).Name;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The section is changed only here, when the user confirms.
            _section.Image = txtImage.Text;
            _section.Name = txtName.Text;
            // Setting OK before Close makes ShowDialog return OK to the caller instead of the
            // Cancel set in the constructor.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, sizes and positions come from the form's resource file through
        /// ApplyResources; AutoScaleMode None turns off automatic scaling of the layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSectionName));
            label1 = new Label();
            txtName = new TextBox();
            txtImage = new TextBox();
            label2 = new Label();
            button1 = new Button();
            openFileDialog1 = new OpenFileDialog();
            btnLoadImage = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            // 
            // txtImage
            // 
            resources.ApplyResources(txtImage, "txtImage");
            txtImage.Name = "txtImage";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(openFileDialog1, "openFileDialog1");
            // 
            // btnLoadImage
            // 
            resources.ApplyResources(btnLoadImage, "btnLoadImage");
            btnLoadImage.Name = "btnLoadImage";
            btnLoadImage.UseVisualStyleBackColor = true;
            btnLoadImage.Click += new EventHandler(btnLoadImage_Click);
            // 
            // frmEditSectionName
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(btnLoadImage);
            Controls.Add(button1);
            Controls.Add(txtImage);
            Controls.Add(label2);
            Controls.Add(txtName);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditSectionName";
            Load += new EventHandler(frmEditSectionName_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
