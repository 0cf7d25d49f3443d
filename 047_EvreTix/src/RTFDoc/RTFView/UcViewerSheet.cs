/*
 * Turns a spreadsheet's bytes into one read-only grid tab per sheet, with letter-named column
 * headings and each cell's text formatted as the book shows it. The zoom is kept as a percent and
 * applied to every grid from the font the control had when made, so zooms never compound. Printing
 * walks the same grids, and the sheet and row counters are shared between Print and each PrintPage
 * call, so every page resumes where the last one stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The viewer of a spreadsheet appendix (.xls, .xlsx) beside UcViewerPDF: each sheet a tab of its cells as they show
    /// in the book, for reading; the zoom in whole percent (100 the real size); printed on the printer the user picks.
    /// </summary>
    public class UcViewerSheet : UserControl
    {
        private readonly TabControl _Sheets;
        private readonly Font _BaseFont;
        private int _ZoomPercent = 100;
        private int _PrintSheet;
        private int _PrintRow;

        public UcViewerSheet()
        {
            _Sheets = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(_Sheets);
            _BaseFont = Font;
        }

        /// <summary>Shows the book's sheets, the cells' texts formatted as the book formats them.</summary>
        public void SetDocument(byte[] data)
        {
            // Old tabs are removed first, so null or empty data leaves the viewer blank.
            ResetDocument();
            if (data == null || data.Length == 0)
                return;
            DataFormatter formatter = new DataFormatter();
            using (IWorkbook book = WorkbookFactory.Create(new MemoryStream(data)))
            {
                for (int s = 0; s < book.NumberOfSheets; s++)
                {
                    ISheet sheet = book.GetSheetAt(s);
                    DataGridView grid = new DataGridView
                    {
                        Dock = DockStyle.Fill,
                        ReadOnly = true,
                        AllowUserToAddRows = false,
                        AllowUserToDeleteRows = false,
                        RowHeadersVisible = false,
                    };
                    // The width is the longest row's LastCellNum, which is one past its last cell
                    // index. Rows missing from the sheet are still added as blank lines, so row
                    // positions match the book. A sheet without cells gets no rows, since the grid
                    // has no columns to hold them.
                    int columns = 0;
                    foreach (IRow row in sheet)
                        columns = Math.Max(columns, (int)row.LastCellNum);
                    for (int c = 0; c < columns; c++)
                        grid.Columns.Add("C" + c, ColumnName(c));
                    for (int r = 0; columns > 0 && r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        string[] texts = new string[columns];
                        for (int c = 0; c < columns; c++)
                        {
                            ICell cell = row == null ? null : row.GetCell(c);
                            texts[c] = cell == null ? string.Empty : formatter.FormatCellValue(cell);
                        }
                        grid.Rows.Add(texts);
                    }
                    TabPage page = new TabPage(sheet.SheetName);
                    page.Controls.Add(grid);
                    _Sheets.TabPages.Add(page);
                }
            }
            // Applied after the tabs are built, so the new grids take the current zoom.
            ApplyZoom();
        }

        /// <summary>
        /// Letters in base 26 with no zero digit: index 0 gives A and 25 gives Z. Index 27 becomes
        /// 28, whose remainder step gives B, and then the quotient 1 gives A, so the result is AB.
        /// </summary>
        private static string ColumnName(int column)
        {
            string name = string.Empty;
            for (column++; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        public void ResetDocument()
        {
            // Disposing each page also frees its grid before the tabs are dropped.
            foreach (TabPage page in _Sheets.TabPages)
                page.Dispose();
            _Sheets.TabPages.Clear();
        }

        /// <summary>The zoom as a factor (150 percent gives 1.5), as the other viewers give it.</summary>
        public float GetZoom()
        {
            return _ZoomPercent / 100f;
        }

        /// <summary>Scales the cells' font by the percent; a percent of zero or below is ignored.</summary>
        public void SetZoom(int value)
        {
            if (value <= 0)
                return;
            _ZoomPercent = value;
            ApplyZoom();
        }

        private void ApplyZoom()
        {
            // The size is taken from the base font each time, so a 9-point base at 150 percent
            // gives 13.5 points.
            Font font = new Font(_BaseFont.FontFamily, _BaseFont.Size * _ZoomPercent / 100f, _BaseFont.Style);
            foreach (TabPage page in _Sheets.TabPages)
            {
                foreach (Control control in page.Controls)
                    control.Font = font;
            }
        }

        /// <summary>Prints every sheet's rows, the cells of a row apart by tabs; cancelling prints nothing.</summary>
        public void Print()
        {
            using (PrintDocument printDocument = new PrintDocument())
            using (PrintDialog printDialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
            {
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return;
                // The counters restart so a new print does not resume where the last one stopped.
                _PrintSheet = 0;
                _PrintRow = 0;
                printDocument.PrintPage += PrintPage;
                printDocument.Print();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            for (; _PrintSheet < _Sheets.TabPages.Count; _PrintSheet++, _PrintRow = 0)
            {
                DataGridView grid = (DataGridView)_Sheets.TabPages[_PrintSheet].Controls[0];
                for (; _PrintRow < grid.Rows.Count; _PrintRow++)
                {
                    string[] texts = new string[grid.Columns.Count];
                    for (int c = 0; c < texts.Length; c++)
                        texts[c] = Convert.ToString(grid.Rows[_PrintRow].Cells[c].Value);
                    string line = string.Join("\t", texts);
                    SizeF size = e.Graphics.MeasureString(line, _BaseFont, e.MarginBounds.Width);
                    // A line that does not fit ends the page without advancing the row, so it
                    // heads the next page. The y check still draws such a line on an otherwise
                    // empty page, so a line taller than the page cannot ask for pages forever.
                    if (y + size.Height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    // Printing uses the base font, so the zoom never changes the printout, and
                    // sheets follow one another with no page break between them.
                    e.Graphics.DrawString(line, _BaseFont, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, size.Height));
                    y += size.Height;
                }
            }
            e.HasMorePages = false;
        }
    }
}
