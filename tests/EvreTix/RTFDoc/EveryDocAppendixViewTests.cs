/*
 * Builds an .xlsx in memory with NPOI and hands its bytes to UcEveryDocPdf.SetData. The workbook
 * has a sheet "Рахунок" with text in A1 and a number in B3, plus an empty sheet "Підписи". The
 * test then checks that the view holds one UcViewerSheet whose tabs follow the workbook's sheet
 * order, and that the first tab's grid shows the cells by row and column.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvreTix.RTFDoc.RTFView;
using EvreTix.RTFDoc.RTFView.EveryDoc;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>A primary document's appendix shown in the document's view: a spreadsheet's sheets with their cells.</summary>
    public class EveryDocAppendixViewTests
    {
        [Fact]
        public void ASpreadsheetAppendixShowsEachSheetWithItsCells()
        {
            byte[] data;
            using (XSSFWorkbook book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("Рахунок");
                sheet.CreateRow(0).CreateCell(0).SetCellValue("Товар");
                // Row 1 is never created, yet the grid below has 3 rows, so the gap shows as an
                // empty row and the number appears as the text "12.5".
                sheet.CreateRow(2).CreateCell(1).SetCellValue(12.5);
                book.CreateSheet("Підписи");
                using (MemoryStream stream = new MemoryStream())
                {
                    book.Write(stream);
                    data = stream.ToArray();
                }
            }
            UcEveryDocPdf view = new UcEveryDocPdf();

            // The upper-case extension still leads to the sheet viewer.
            view.SetData("рахунок.XLSX", data);

            UcViewerSheet viewer = view.Controls.OfType<UcViewerSheet>().Single();
            TabControl sheets = viewer.Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "Рахунок", "Підписи" }, sheets.TabPages.Cast<TabPage>().Select(p => p.Text));
            DataGridView grid = (DataGridView)sheets.TabPages[0].Controls[0];
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("Товар", grid.Rows[0].Cells[0].Value);
            Assert.Equal("12.5", grid.Rows[2].Cells[1].Value);
            // Columns are headed by letters: index 1 gives "B".
            Assert.Equal("B", grid.Columns[1].HeaderText);
        }
    }
}
