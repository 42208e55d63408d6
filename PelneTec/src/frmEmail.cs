/*
 * Loads the SMTP server, port, sender, login, password and SSL flag from the application settings
 * into the form's controls. On OK it writes them back, trimmed except the password, saves the
 * settings and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using PelneTec.Properties;

namespace PelneTec
{
    /// <summary>
    /// The mail settings that frmReport sends its reports with.
    /// </summary>
    public partial class frmEmail : Form
    {
        public frmEmail()
        {
            InitializeComponent();
            txtServer.Text = Settings.Default.SMTPSERVER;
            txtPort.Text = Settings.Default.EMAILPORT;
            txtFrom.Text = Settings.Default.EMAILFROM;
            txtLogin.Text = Settings.Default.SMTPLOGIN;
            txtPassword.Text = Settings.Default.SMTPPASSWORD;
            chkSsl.Checked = Settings.Default.EMAILSSL;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.SMTPSERVER = txtServer.Text.Trim();
            Settings.Default.EMAILPORT = txtPort.Text.Trim();
            Settings.Default.EMAILFROM = txtFrom.Text.Trim();
            Settings.Default.SMTPLOGIN = txtLogin.Text.Trim();
            // The password is stored untrimmed, so leading or trailing spaces stay part of it.
            Settings.Default.SMTPPASSWORD = txtPassword.Text;
            Settings.Default.EMAILSSL = chkSsl.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
