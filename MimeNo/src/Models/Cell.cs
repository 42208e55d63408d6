/*
 * Holds a cell's text value, its row and column indexes, whether it is locked, and the NPOI row it
 * belongs to. The four-argument constructor leaves IsLocked false.
 */
using NPOI.SS.UserModel;

namespace MimeNo.Models
{
    public class Cell
    {
        public Cell(string value, int rowIndex, int columnIndex, IRow row)
        {
            this.Value = value;
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            this.Row = row;
        }
        public Cell(string value, int rowIndex, int columnIndex, bool isLocked, IRow row)
        {
            this.Value = value;
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
            this.IsLocked = isLocked;
            this.Row = row;
        }

        public string Value { get; set; }
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public bool IsLocked { get; set; }
        public IRow Row { get; set; }
    }
}
