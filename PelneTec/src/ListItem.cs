using MimeNo.Models;

namespace PelneTec
{
    /// <summary>
    /// A combo box entry of frmEdit: the library's ComboItem, a name shown and the value behind it.
    /// </summary>
    public class ListItem : ComboItem
    {
        public ListItem(string name, string value) : base(name, value)
        {
        }
    }
}
