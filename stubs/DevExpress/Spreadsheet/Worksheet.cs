// A stand-in for the DevExpress library (DevExpress.Spreadsheet): only what the suite calls.
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace DevExpress.Spreadsheet
{
    /// <summary>A sheet of a workbook.</summary>
    public class Worksheet
    {
        private readonly ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The cells the sheet holds, row by row.</summary>
        public IEnumerable<Cell> GetExistingCells()
        {
            foreach (IRow row in sheet)
            {
                foreach (ICell cell in row.Cells)
                    yield return new Cell(cell);
            }
        }

        /// <summary>The rows from the first to the last that hold cells, each as the texts of its columns.</summary>
        internal IEnumerable<IList<string>> Rows()
        {
            DataFormatter formatter = new DataFormatter();
            int columns = 0;
            foreach (IRow row in sheet)
                columns = System.Math.Max(columns, row.LastCellNum);
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                string[] texts = new string[columns];
                for (int c = 0; c < columns; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(c);
                    texts[c] = cell == null ? string.Empty : formatter.FormatCellValue(cell);
                }
                yield return texts;
            }
        }
    }
}
