/*
 * Exports the register search's rows to a new .xls workbook and saves it to a temporary file.
 * Export first flattens the column headers to their leaf columns, then fetches the rows as a
 * DataTable, writes a caption row, one sheet row per record and a final count row. It then writes
 * the workbook out. TempFileName is set only by Export, so it must run before the path is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowServer.Rst
{
    /// <summary>
    /// The register's documents written to an Excel (.xls) file: the rows that the register's search gives, in the
    /// columns the client shows, under their captions, with the count of records below.
    /// </summary>
    public class RDRSTExportExcel
    {
        private readonly DFDocSeekRstParams _RstParams;
        private readonly List<RstColumnHeader> _Columns;
        private readonly IDFDocs _DFDocsMgr;

        /// <summary>
        /// Null until Export has written the workbook.
        /// </summary>
        public string TempFileName { get; private set; }

        public RDRSTExportExcel(DFDocSeekRstParams seekParams, List<RstColumnHeader> colHeaders, IDFDocs docsMgr,
            Dictionary<long, SDocItem> docTypes, int recCount)
        {
            _RstParams = seekParams;
            _Columns = colHeaders;
            _DFDocsMgr = docsMgr;
        }

        public void Export()
        {
            // The position of a column in this flat list is its sheet column index, so captions
            // and values line up.
            var columns = new List<RstColumnHeader>();
            foreach (RstColumnHeader column in _Columns)
                AddLeafColumns(column, columns);

            _RstParams.ReturnReader = false;
            DFRstSummaries summaries = null;
            DataTable table = _DFDocsMgr.GetGalsaRix(_RstParams, ref summaries, out _).Item1;

            var workBook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = workBook.CreateSheet("Sheet1");
            NPOI.SS.UserModel.ICellStyle dateStyle = workBook.CreateCellStyle();
            // Shows day.month.year; the backslashes make the dots literal.
            dateStyle.DataFormat = workBook.CreateDataFormat().GetFormat("dd\\.mm\\.yyyy;@");

            NPOI.SS.UserModel.IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++)
                header.CreateCell(i).SetCellValue(columns[i].Caption);

            int irow = 1;
            foreach (DataRow row in table.Rows)
            {
                NPOI.SS.UserModel.IRow xlRow = sheet.CreateRow(irow++);
                for (int i = 0; i < columns.Count; i++)
                {
                    string field = columns[i].FieldName;
                    // The cell is left uncreated, so it stays blank, and later columns keep their
                    // index i.
                    if (field == null || !table.Columns.Contains(field) || row.IsNull(field))
                        continue;
                    object value = row[field];
                    NPOI.SS.UserModel.ICell cell = xlRow.CreateCell(i);
                    // Dates get the date style. Other IConvertible values except strings and bools
                    // are stored as numbers, so a decimal 12.50 becomes 12.5. Anything else is
                    // stored as text.
                    if (value is DateTime date)
                    {
                        cell.SetCellValue(date);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is IConvertible && !(value is string) && !(value is bool))
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }
            // irow is one past the last data row: with 3 records the data fills rows 1–3 and the
            // count goes in row 4.
            sheet.CreateRow(irow).CreateCell(0).SetCellValue("Кількість записів: " + table.Rows.Count);

            // GetTempFileName already creates an empty file; FileMode.Create overwrites it.
            TempFileName = Path.GetTempFileName();
            using (var file = new FileStream(TempFileName, FileMode.Create, FileAccess.ReadWrite))
                workBook.Write(file);
        }

        /// <summary>The columns that hold values: a column with nested columns stands for them.</summary>
        private static void AddLeafColumns(RstColumnHeader column, List<RstColumnHeader> columns)
        {
            // Depth-first, so leaves keep their left-to-right order; an empty nested list counts
            // as a leaf.
            if (column.NestedColums == null || column.NestedColums.Count == 0)
                columns.Add(column);
            else
                foreach (RstColumnHeader nested in column.NestedColums)
                    AddLeafColumns(nested, columns);
        }
    }
}
