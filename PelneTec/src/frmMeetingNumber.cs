using System;
using System.Windows.Forms;

namespace PelneTec
{
    /// <summary>
    /// Asks for a meeting number and a meeting hour ("0" when the meeting has none).
    /// </summary>
    public partial class frmMeetingNumber : Form
    {
        public frmMeetingNumber()
        {
            InitializeComponent();
        }

        public string MeetingNumber
        {
            get { return txtNumber.Text.Trim(); }
            set { txtNumber.Text = value; }
        }

        public string MeetingHour
        {
            get { return txtHour.Text.Trim() == "" ? "0" : txtHour.Text.Trim(); }
            set { txtHour.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An order file name needs a meeting number.
            if (MeetingNumber == "")
            {
                errorProvider1.SetError(txtNumber, Tools.GetTranslations()[106]);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
