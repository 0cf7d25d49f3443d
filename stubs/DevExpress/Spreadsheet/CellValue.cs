// A stand-in for the DevExpress library (DevExpress.Spreadsheet): only what the suite calls.
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    /// <summary>The value of a cell: empty for a blank cell or one holding an empty text.</summary>
    public class CellValue
    {
        private readonly string text;

        internal CellValue(ICell cell)
        {
            text = cell == null ? string.Empty : new DataFormatter().FormatCellValue(cell);
        }

        public bool IsEmpty
        {
            get { return text.Length == 0; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
