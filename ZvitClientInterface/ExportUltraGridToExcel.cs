/*
 * Writes a grid's visible columns, in their display order, and the rows it keeps to .xlsx
 * workbooks through NPOI. Export picks the path from the grid dictionary: one grid with no file
 * name asks for a file, while any other dictionary asks for a folder and writes each grid to the
 * file its value names. Write builds a single sheet for each grid with an optional header row,
 * then one sheet row for each grid row it keeps, and saves the book.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// Writes what a grid shows (its visible columns, in their order, and the rows not filtered out)
    /// to an Excel workbook the user names; several grids go to a folder, each to a file of its name.
    /// </summary>
    public class ExportUltraGridToExcel
    {
        /// <summary>
        /// A grid whose value is null is one whose file the user picks in a save dialog.
        /// </summary>
        private readonly Dictionary<UltraGrid, string> _Grids;
        /// <summary>
        /// The dictionary constructor leaves this true and the two row options false, so several
        /// grids are written with headers and only the rows they show.
        /// </summary>
        private readonly bool _WithHeaders = true;
        private readonly bool _AllRows;
        private readonly bool _SelectedOnly;

        public ExportUltraGridToExcel(UltraGrid grid)
        {
            _Grids = new Dictionary<UltraGrid, string> { { grid, null } };
        }

        /// <summary>One grid: with or without the header row; every row of its data (allRows) or the rows it shows; or,
        /// with selectedOnly, only the rows selected in it.</summary>
        public ExportUltraGridToExcel(UltraGrid grid, bool withHeaders, bool allRows, bool selectedOnly = false)
            : this(grid)
        {
            _WithHeaders = withHeaders;
            _AllRows = allRows;
            _SelectedOnly = selectedOnly;
        }

        /// <summary>Several grids, each with the name of its file (without extension).</summary>
        public ExportUltraGridToExcel(Dictionary<UltraGrid, string> fileNames)
        {
            _Grids = fileNames;
        }

        public void Export()
        {
            // A one-entry dictionary with a null name also takes this path, the same as the
            // single-grid constructors.
            if (_Grids.Count == 1 && _Grids.Values.First() == null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
                {
                    if (!String.IsNullOrEmpty(Globals.MyDocuments))
                        dialog.InitialDirectory = Globals.MyDocuments;
                    if (dialog.ShowDialog(Globals.MainForm) == DialogResult.OK)
                        Write(_Grids.Keys.First(), dialog.FileName, _WithHeaders, _AllRows, _SelectedOnly);
                }
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (!String.IsNullOrEmpty(Globals.MyDocuments))
                    dialog.SelectedPath = Globals.MyDocuments;
                if (dialog.ShowDialog(Globals.MainForm) != DialogResult.OK)
                    return;
                foreach (KeyValuePair<UltraGrid, string> grid in _Grids)
                    Write(grid.Key, Path.Combine(dialog.SelectedPath, grid.Value + ".xlsx"), _WithHeaders, _AllRows, _SelectedOnly);
            }
        }

        private static void Write(UltraGrid grid, string fileName, bool withHeaders, bool allRows, bool selectedOnly)
        {
            IWorkbook book = new XSSFWorkbook();
            // The sheet is named after the grid's Text, or "Sheet1" when that is empty.
            ISheet sheet = book.CreateSheet(String.IsNullOrEmpty(grid.Text) ? "Sheet1" : grid.Text);
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy");
            // Only the first band's columns are written, so the columns of child bands never reach
            // the sheet.
            List<UltraGridColumn> columns = grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>()
                .Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
            int r = 0;
            if (withHeaders)
            {
                IRow header = sheet.CreateRow(r++);
                for (int i = 0; i < columns.Count; i++)
                    header.CreateCell(i).SetCellValue(columns[i].Header.Caption);
            }
            foreach (UltraGridRow row in grid.Rows)
            {
                // With selectedOnly, an unselected row is skipped whatever allRows says. Otherwise
                // a row hidden by a filter is skipped unless allRows is set. For example, a hidden
                // row with allRows false is left out, and with allRows true it is written.
                if (selectedOnly ? !row.Selected : row.HiddenResolved && !allRows)
                    continue;
                IRow line = sheet.CreateRow(r++);
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = row.Cells[columns[i].Key].Value;
                    ICell cell = line.CreateCell(i);
                    // Dates stay real dates under the dd.mm.yyyy style, and the numeric types
                    // become doubles, so Excel can sort and sum them. Any other value goes in as
                    // the text the grid shows.
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is decimal || value is double || value is float || value is int || value is long || value is short)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(row.Cells[columns[i].Key].Text);
                }
            }
            // FileMode.Create replaces a file that already has this name.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(stream);
        }
    }
}
