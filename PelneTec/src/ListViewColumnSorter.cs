/*
 * Compares two ListView items on the text of SortColumn: when both texts parse as numbers in the
 * current culture they are compared as numbers, otherwise as text ignoring case. Order then keeps
 * the result, flips it, or turns sorting off.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace PelneTec
{
    /// <summary>
    /// Sorts a ListView's items on the text of one column, numbers as numbers.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            // With None, every pair counts as equal.
            if (Order == SortOrder.None)
                return 0;

            var textX = ColumnText((ListViewItem)x);
            var textY = ColumnText((ListViewItem)y);

            double numberX, numberY;
            // For example, "9" against "10" compares numerically, so 9 comes first; "9" against
            // "abc" falls back to text.
            int result = double.TryParse(textX, NumberStyles.Any, CultureInfo.CurrentCulture, out numberX) &&
                         double.TryParse(textY, NumberStyles.Any, CultureInfo.CurrentCulture, out numberY)
                ? numberX.CompareTo(numberY)
                : string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);

            return Order == SortOrder.Ascending ? result : -result;
        }

        private string ColumnText(ListViewItem item)
        {
            // A column past an item's last sub-item counts as empty text, so that item sorts first
            // in ascending order.
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : "";
        }
    }
}
