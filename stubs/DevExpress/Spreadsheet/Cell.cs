// A stand-in for the DevExpress library (DevExpress.Spreadsheet): only what the suite calls.
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    /// <summary>A cell of a worksheet.</summary>
    public class Cell
    {
        internal Cell(ICell cell)
        {
            Value = new CellValue(cell);
        }

        public CellValue Value { get; }
    }
}
