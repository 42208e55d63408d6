using System.Windows.Forms;

namespace PelneTec
{
    /// <summary>
    /// A ListView drawn double-buffered, so it does not flicker while its rows change.
    /// </summary>
    public class CustomListView : ListView
    {
        public CustomListView()
        {
            DoubleBuffered = true;
        }
    }
}
