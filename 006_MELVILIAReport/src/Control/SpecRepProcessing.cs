/*
 * Adds a cloned, extra-split schema cell for certain fields on page 1 of three report codes, and
 * removes it again. AddFiliaCellInReportIfNeeded clones the cell of each listed field whose value
 * is four characters after trimming. It places the clone one width to the right of the original
 * and appends it to the row. DeleteFiliaCellIfNeeded removes a cell of that field whose
 * SplitToCells is 4. Both methods update report.docFieldSplitCells only when it already holds the
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using MELVILIA.Report;

namespace MELVILIA.Report.Control
{
    public static class SpecRepProcessing
    {
        public static void AddFiliaCellInReportIfNeeded(Report report, int page)
        {
            // Only these three report codes are affected, and only on page 1. Any other code or
            // page leaves the schema unchanged.
            if (report.CharCode == "J1201003" || report.CharCode == "J1201103" || report.CharCode == "J1201203")
            {
                if (page == 1)
                {
                    List<string> fieldNames = new List<string>();
                    // Each code checks its own field. J1201203 checks two fields, handled one
                    // after the other.
                    if (report.CharCode == "J1201003")
                        fieldNames.Add("N2_13");
                    else if (report.CharCode == "J1201103")
                        fieldNames.Add("N3_13");
                    else
                    {
                        fieldNames.Add("N1_13");
                        fieldNames.Add("N2_13");
                    }
                    for (int fieldInd = 0; fieldInd < fieldNames.Count; fieldInd++)
                    {
                        string fieldName = fieldNames[fieldInd];
                        string fieldValue = report.Document.GetField(fieldName, false);
                        // Null values, and values that are not four characters long after
                        // trimming, are skipped.
                        if (fieldValue != null && fieldValue.Trim().Length == 4)
                        {
                            ReportDBCell findedDBCell = null;
                            ReportRow findedRow = null;

                            // Within a row, the cell of this field with the most splits is chosen,
                            // keeping the earlier one on ties. Rows after the first row that holds
                            // such a cell are not searched.
                            foreach (ReportRow row in report.Shema.Rows)
                            {
                                foreach (ReportCell cell in row.Cells)
                                {
                                    var dbCell = cell as ReportDBCell;
                                    if (dbCell != null && dbCell.FieldName == fieldName)
                                    {
                                        if (findedDBCell == null || findedDBCell.SplitToCells < dbCell.SplitToCells)
                                        {
                                            findedDBCell = dbCell;
                                            findedRow = row;
                                        }
                                    }
                                }
                                if (findedDBCell != null && findedRow != null)
                                    break;
                            }

                            if (findedDBCell != null && findedRow != null)
                            {                      
                                //Клонируем ячейку, двигаем вправо учитывая размер предыдущей и увеличиваем кол-во ячеек, в которые разбивается поле

                                MemoryStream stream = new MemoryStream();
                                // A SOAP serialize-and-deserialize round trip gives an independent
                                // copy of the cell, so changing the clone leaves the original as
                                // it is. The cell type must be serializable for this to work.
                                SoapFormatter formatter = new SoapFormatter();

                                formatter.Serialize(stream, findedDBCell);
                                stream.Seek(0, System.IO.SeekOrigin.Begin);

                                ReportDBCell newDBCell = (ReportDBCell)formatter.Deserialize(stream);
                                // The clone starts one cell width to the right and counts one more
                                // split. A cell at OffsetX 40 with Width 10 and 3 splits yields a
                                // clone at 50 with 4 splits.
                                newDBCell.OffsetX += newDBCell.Width;
                                newDBCell.SplitToCells++;
                                // This is set before Add, so Count here is the index the new
                                // cell takes once it is appended to the row.
                                newDBCell.CellIndex = findedRow.Cells.Count;
                                findedRow.Cells.Add(newDBCell);
                                // Only fields already present in docFieldSplitCells are updated,
                                // and no new key is added.
                                if (report.docFieldSplitCells.ContainsKey(fieldName))
                                    report.docFieldSplitCells[fieldName] = newDBCell.SplitToCells;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same codes, page and value filter as the add method. For a field whose widest
        /// cell had 3 splits, it therefore finds the clone that method appended.
        /// </summary>
        public static void DeleteFiliaCellIfNeeded(Report report, int page)
        {
            if (report.CharCode == "J1201003" || report.CharCode == "J1201103" || report.CharCode == "J1201203")
            {
                if (page == 1)
                {
                    List<string> fieldNames = new List<string>();
                    if (report.CharCode == "J1201003")
                        fieldNames.Add("N2_13");
                    else if (report.CharCode == "J1201103")
                        fieldNames.Add("N3_13");
                    else
                    {
                        fieldNames.Add("N1_13");
                        fieldNames.Add("N2_13");
                    }
                    for (int fieldInd = 0; fieldInd < fieldNames.Count; fieldInd++)
                    {
                        string fieldName = fieldNames[fieldInd];
                        string fieldValue = report.Document.GetField(fieldName, false);
                        if (fieldValue != null && fieldValue.Trim().Length == 4)
                        {                          
                            foreach (ReportRow row in report.Shema.Rows)
                            {
                                bool dbCellDeleted = false;
                                foreach (ReportCell cell in row.Cells)
                                {
                                    var dbCell = cell as ReportDBCell;
                                    // Only a cell with exactly 4 splits is removed, at most one
                                    // per field, taken from the first row that holds one.
                                    if (dbCell != null && dbCell.FieldName == fieldName && dbCell.SplitToCells == 4)
                                    {
                                        row.Cells.Remove(dbCell);
                                        dbCellDeleted = true;
                                        // Records the count as 3, one less than the 4 of the
                                        // removed cell.
                                        if (report.docFieldSplitCells.ContainsKey(fieldName))
                                            report.docFieldSplitCells[fieldName] = dbCell.SplitToCells - 1;
                                        // Leaving the loop right after Remove means the changed
                                        // collection is not enumerated any further.
                                        break;
                                    }
                                }
                                if (dbCellDeleted)
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
