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
        private readonly Dictionary<UltraGrid, string> _Grids;

        public ExportUltraGridToExcel(UltraGrid grid)
        {
            _Grids = new Dictionary<UltraGrid, string> { { grid, null } };
        }

        /// <summary>Several grids, each with the name of its file (without extension).</summary>
        public ExportUltraGridToExcel(Dictionary<UltraGrid, string> fileNames)
        {
            _Grids = fileNames;
        }

        public void Export()
        {
            if (_Grids.Count == 1 && _Grids.Values.First() == null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
                {
                    if (!String.IsNullOrEmpty(Globals.MyDocuments))
                        dialog.InitialDirectory = Globals.MyDocuments;
                    if (dialog.ShowDialog(Globals.MainForm) == DialogResult.OK)
                        Write(_Grids.Keys.First(), dialog.FileName);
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
                    Write(grid.Key, Path.Combine(dialog.SelectedPath, grid.Value + ".xlsx"));
            }
        }

        private static void Write(UltraGrid grid, string fileName)
        {
            IWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(String.IsNullOrEmpty(grid.Text) ? "Sheet1" : grid.Text);
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy");
            List<UltraGridColumn> columns = grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>()
                .Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++)
                header.CreateCell(i).SetCellValue(columns[i].Header.Caption);
            int r = 1;
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row.HiddenResolved)
                    continue;
                IRow line = sheet.CreateRow(r++);
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = row.Cells[columns[i].Key].Value;
                    ICell cell = line.CreateCell(i);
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
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(stream);
        }
    }
}
