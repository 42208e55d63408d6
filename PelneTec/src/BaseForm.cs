using System.Windows.Forms;

namespace PelneTec
{
    /// <summary>
    /// The base of the program's dialogs.
    /// </summary>
    public class BaseForm : Form
    {
    }
}
