/*
 * Shows the pictures in the Images/Mini folder under the startup path as a grid of buttons and
 * returns the one the user clicks. The Load handler builds one button per .jpg or .png file, and
 * the click handler puts that file's full path in FileName and closes the window with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;

namespace PelneTec
{
    public partial class FrmPicLibrary : Form
    {
        public FrmPicLibrary()
        {
            InitializeComponent();

            // Closing the window any other way leaves Cancel, so callers read FileName only after
            // an OK result.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmPicLibraryLoad(object sender, EventArgs e)
        {
            var dirInfo = new System.IO.DirectoryInfo(Path.Combine(Application.StartupPath, "Images/Mini/"));

            // Sorting by LastWriteTime, newest first, puts the most recently written pictures at
            // the top left of the flow panel.
            foreach (var file in dirInfo.GetFileSystemInfos().OrderByDescending(f => f.LastWriteTime))
            {
                if (file.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase) ||
                   file.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase))
                {
                    // Image.FromFile keeps each file locked while its image is in use; Dispose
                    // releases them.
                    var button = new Button
                    {
                       Image = Image.FromFile(file.FullName),
                       Width = 150,
                       Height = 120,
                       FlatStyle = FlatStyle.Popup,
                       Tag = file.FullName
                    };

                    button.Click += this.PicBoxClick;

                    pnlPic.Controls.Add(button);
                }
            }
        }

        public string FileName { get; set; }

        private void PicBoxClick(object sender, EventArgs e)
        {
            var btn = sender as Button;

            if (btn != null)
            {
                // The Tag holds the file's full path, set when the button was built.
                this.FileName = btn.Tag.ToString();
            }

            this.DialogResult = DialogResult.OK;

            Close();
        }
    }
}
