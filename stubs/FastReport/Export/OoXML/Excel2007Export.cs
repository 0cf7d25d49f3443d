// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Globalization;
using System.IO;
using NPOI.XSSF.UserModel;

namespace FastReport.Export.OoXML
{
    /// <summary>Writes the prepared report as an Excel workbook (through NPOI): a sheet a page, a row a line, a cell a text
    /// object; a text that reads as a number is written as a number.</summary>
    public class Excel2007Export : ExportBase
    {
        protected override string FileFilter { get { return "Excel 2007 (*.xlsx)|*.xlsx"; } }

        public override void Export(Report report, Stream stream)
        {
            if (report.PreparedPages.Count == 0) report.Prepare();
            var book = new XSSFWorkbook();
            foreach (var page in report.PreparedPages)
            {
                var sheet = book.CreateSheet("Page " + (book.NumberOfSheets + 1));
                for (int r = 0; r < page.Count; r++)
                {
                    var row = sheet.CreateRow(r);
                    string[] cells = page[r].Split('\t');
                    for (int c = 0; c < cells.Length; c++)
                    {
                        double number;
                        if (double.TryParse(cells[c], NumberStyles.Number, CultureInfo.CurrentCulture, out number)) row.CreateCell(c).SetCellValue(number);
                        else row.CreateCell(c).SetCellValue(cells[c]);
                    }
                }
            }
            book.Write(stream);
        }
    }
}
