/*
 * Builds a TX Text Control document holding one table that mirrors an UltraGrid: a header row of
 * visible column captions, then each top-level data row followed by the data rows of its first
 * child band. ExportGrid reads the grid in UGrid, orders the visible first-band columns through
 * UltraColCompareByPos, sizes and fills the table, and hands the control back through its out
 * parameter, also returning the document as an RTF string when asked. AddTxTextPair writes a
 * description field, two tabs and an optional value field, then a line break.
 */
using System.Collections.Generic;
using TXTextControl;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System;

namespace EvreTix.RTFDoc.RTFView
{
    internal class ExportGridTX
    {
        /// <summary>
        /// Must be set before ExportGrid runs; band 0 defines the exported columns and Rows
        /// supplies the data.
        /// </summary>
        public UltraGrid UGrid { get; set; }

        /// <summary>
        /// Returns RTF text when isRTFFormat is true and null otherwise; txTextControl receives the
        /// filled control in both cases.
        /// </summary>
        public string ExportGrid(bool isRTFFormat, out TextControl txTextControl)
        {
            txTextControl = null;

            // Used as the table id both when adding the table and when fetching it back, so the
            // two calls must agree.
            int TABLE_POSITION = 11;

            TextControl txText = new TextControl();
            ((Control)txText).CreateControl();

            txText.PageUnit = MeasuringUnit.Millimeter;
            // A4 size in millimetres, which relies on PageUnit being set first.
            txText.PageSize = new PageSize(210, 297);

            List<UltraGridColumn> gridColumns = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in UGrid.DisplayLayout.Bands[0].Columns)
            {
                if (col.Hidden == false)
                    gridColumns.Add(col);
            }
            // Orders columns as displayed; for example, visible positions 2, 0, 1 become table
            // columns holding positions 0, 1, 2.
            gridColumns.Sort(UltraColCompareByPos);

            int colCount = gridColumns.Count;
            int childBandRowCount = 0;
            foreach (UltraGridRow row in UGrid.Rows)
            {
                // Only the first child band is counted, matching the fill loop below, which reads
                // only ChildBands[0].
                if ((row.ChildBands.Count > 0) && (row.ChildBands.HasChildRows))
                    childBandRowCount += row.ChildBands[0].Rows.Count;
            }

            // One extra row for captions; for example, 3 top rows with 2 and 0 child rows give 3 +
            // 1 + 2 = 6 table rows.
            int rowCount = UGrid.Rows.Count + 1 + childBandRowCount;
            txText.Tables.Add(rowCount, colCount, TABLE_POSITION);

            Table rtfTable = txText.Tables.GetItem(TABLE_POSITION);

            int i = 0;
            foreach (UltraGridColumn column in gridColumns)
            {
                // Table cells are addressed from 1, hence i + 1 while i starts at 0.
                TableCell cell = rtfTable.Cells.GetItem(1, i + 1);
                cell.Text = column.Header.Caption;
                i++;
            }

            // Row 1 holds the captions, so data starts at row 2 and rowNum advances once per
            // written parent or child row.
            int rowNum = 2;
            foreach (UltraGridRow uRow in UGrid.Rows)
            {
                if (uRow.IsDataRow)
                {
                    i = 1;
                    foreach (UltraGridColumn column in gridColumns)
                    {
                        TableCell cell = rtfTable.Cells.GetItem(rowNum, i);
                        cell.Text = uRow.Cells[column].Text;
                        // Selects the cell's text range through Start - 1 and Length so the
                        // justified paragraph format applies to that cell.
                        txText.Select(cell.Start - 1, cell.Length);
                        txText.Selection.ParagraphFormat = new ParagraphFormat(TXTextControl.HorizontalAlignment.Justify);

                        i++;
                    }

                    rowNum++;
                    if ((uRow.ChildBands.Count > 0) && (uRow.ChildBands.HasChildRows))
                    {
                        foreach (UltraGridRow dRow in uRow.ChildBands[0].Rows)
                        {
                            if (dRow.IsDataRow)
                            {
                                i = 1;
                                foreach (UltraGridColumn column in gridColumns)
                                {
                                    TableCell cell = rtfTable.Cells.GetItem(rowNum, i);
                                    cell.Text = dRow.Cells[column].Text;
                                    txText.Select(cell.Start - 1, cell.Length);
                                    txText.Selection.ParagraphFormat = new ParagraphFormat(TXTextControl.HorizontalAlignment.Justify);
                                    i++;
                                }

                                rowNum++;
                            }
                        }
                    }
                }
            }
            txTextControl = txText;

            if (isRTFFormat)
            {
                string rtf;
                txText.Save(out rtf, StringStreamType.RichTextFormat);
                return rtf;
            }
            else
                return null;
        }

        private void AddTxTextPair(TextControl txText, string fldDesc, string fldVal)
        {
            TextField fld = new TextField(fldDesc);
            txText.TextFields.Add(fld);
            txText.Select(fld.Start + fld.Length - 1, 1);
            txText.Selection.Text = "\t\t";

            // With a null value, fld still refers to the description field, so the bold steps
            // below act on the description.
            if (fldVal != null)
            {
                fld = new TextField(fldVal);
                txText.TextFields.Add(fld);
            }

            txText.Select(fld.Start - 1, fld.Length);
            txText.Selection.Bold = true;

            // Bold is switched off at the end position before the newline is written, so following
            // text starts unbolded.
            txText.Select(fld.Start + fld.Length - 1, 1);
            txText.Selection.Bold = false;
            txText.Selection.Text = "\n";
        }

        private int UltraColCompareByPos(UltraGridColumn col1, UltraGridColumn col2)
        {
            // Ascending VisiblePosition; equal positions compare as 0, and List.Sort is not
            // stable, so their order is unspecified.
            return col1.Header.VisiblePosition.CompareTo(col2.Header.VisiblePosition);
        }
    }

}
