using System;

namespace miveno
{
    /// <summary>
    /// Carries only a message, with no inner exception.
    /// </summary>
    public class ExcelInteropException : Exception
    {
        public ExcelInteropException(string msg) : base(msg)
        {
        }
    }

    public class ExcelInterop
    {        
        public ExcelInterop()
        {            
        }

        /// <summary>
        /// Reads the sheet (by its number from 0) of an Excel file as a table: the header row (by its number from 0)
        /// gives the columns' names, each row below it a row of values (the cells' text, DBNull when empty), and hands
        /// the table to the caller's handler.
        /// </summary>
        public void LoadSheetAsTable(string fileName, int sheetIndex, int headerRow, Action<System.Data.DataTable> onTable)
        {
            NPOI.SS.UserModel.IWorkbook book;
            try
            {
                using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    book = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
            }
            catch (Exception ex)
            {
                throw new ExcelInteropException(ex.Message);
            }
            var sheet = book.GetSheetAt(sheetIndex);
            var formatter = new NPOI.SS.UserModel.DataFormatter();
            var table = new System.Data.DataTable(sheet.SheetName);
            var header = sheet.GetRow(headerRow);
            int count = header == null ? 0 : header.LastCellNum;
            for (int c = 0; c < count; c++)
            {
                var cell = header.GetCell(c);
                string name = cell == null ? string.Empty : formatter.FormatCellValue(cell);
                if (name.Length == 0 || table.Columns.Contains(name))
                    name = "Column" + (c + 1);
                table.Columns.Add(name);
            }
            for (int r = headerRow + 1; r <= sheet.LastRowNum; r++)
            {
                var row = sheet.GetRow(r);
                if (row == null)
                    continue;
                var dr = table.NewRow();
                for (int c = 0; c < count; c++)
                {
                    var cell = row.GetCell(c);
                    string text = cell == null ? string.Empty : formatter.FormatCellValue(cell);
                    dr[c] = text.Length == 0 ? (object)DBNull.Value : text;
                }
                table.Rows.Add(dr);
            }
            onTable(table);
        }
    }
}
