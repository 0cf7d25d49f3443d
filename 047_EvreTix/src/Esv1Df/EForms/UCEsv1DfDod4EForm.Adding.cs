/*
 * Adds rows to the table on the active tab: tab "r1_2" works on the DataTable TAB1, its grid
 * uGridDocTable and the document table "TAB1", and tab "r3" works on TAB2, uGridDocTable2 and
 * "TAB2". AddDoc adds one row for each non-empty record returned by FormZvitSpr.GetRecords, while
 * AddTableRow adds a single row that carries only its numbers. Each new row is written twice: into
 * the DataTable behind the grid, and into the document table of visualDoc, with values copied
 * across by matching column and property names. In DF_ADD mode rows go in after the active row and
 * both stores are then renumbered 1..n. In any other mode rows are appended after LastPosition /
 * LastRecnoPosition. Both methods run CheckNMonth first, clear the grid sort before touching rows,
 * and use the DataTable change state captured beforehand to decide whether to accept the new rows.
 */
namespace EvreTix.Esv1Df.EForms
{
    using MELVILIA.Document;
    using MELVILIA.Document.Data;
    using MELVILIA.Document.MetaInfo;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using ZvitData;
    using EvreTix;
    using EvreTix.TELDANEX;
    using ZvitShared;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitInterface;

    public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
    {
        /// <summary>
        /// Returns true on every path, including the early exits, so the caller gets no signal of
        /// whether anything was added.
        /// </summary>
        public override bool AddDoc()
        {
            // A failed month check stops the add before any grid, DataTable or document row is
            // touched.
            if (!CheckNMonth())
                return true;

            if (tcView.ActiveTab == null)
                return true;

            // Only the two tab keys "r1_2" and "r3" do any work; with any other active tab the
            // method returns true without changes.
            if (tcView.ActiveTab.Key == "r1_2")
            {
                // The sort is cleared so that grid row order and indexes follow DataTable order
                // while rows are inserted and renumbered; the RECNO sort is put back only in the
                // DF_ADD branch below.
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                if (uGridDocTable.ActiveRow != null)
                {
                    // An active row that is not a data row cancels the add.
                    if (!uGridDocTable.ActiveRow.IsDataRow)
                        return true;
                    // Commits pending cell edits so the TAB1_A1 value read below is the current
                    // one.
                    uGridDocTable.ActiveRow.Update();
                }
                int newRow = 0;
                int positionNumber = 0;
                int recNumber = 0;

                // Insertion point after the active row, e.g. active row at Index 3 with TAB1_A1 =
                // 4 gives positionNumber 5 and recNumber 4.
                if (CurDocFlags == DocFlags.DF_ADD && uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
                {
                    // An empty TAB1_A1 restarts positions at 1, and the ?? 0 only covers a null
                    // cell value.
                    if (uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value == DBNull.Value)
                        positionNumber = 1;
                    else
                        positionNumber = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value ?? 0) + 1;
                    recNumber = uGridDocTable.ActiveRow.Index + 1;
                }
                else
                {
                    // With no usable active row, or outside DF_ADD, numbering continues after the
                    // stored last values.
                    positionNumber = LastPosition + 1;
                    recNumber = LastRecnoPosition + 1;
                }

                // A null or empty record list ends the method here, before any row is created, so
                // nothing needs undoing.
                var list = FormZvitSpr.GetRecords(389, new List<string>());

                if (list == null || !list.Any())
                    return true;

                // The property handles are looked up once and reused for every new row and for the
                // renumbering pass.
                IDocumentTable table = visualDoc.GetTable("TAB1");
                PropertyInfo recnoProperty = table.GetPropertyByName("RECNO");
                PropertyInfo positionProperty = table.GetPropertyByName("TAB1_A1");

                // Captured before any row is added, so a null result means TAB1 had no pending
                // changes of its own.
                var changesTable = TAB1.GetChanges();

                // Empty dictionaries are skipped without using up a number, e.g. records [a, {},
                // b] starting at position 5 give rows numbered 5 and 6.
                foreach (Dictionary<string, object> zbr in list)
                {
                    if (zbr.Count != 0)
                    {
                        // TAB1_A5 is set before FillOzRow, which can still overwrite it, while
                        // TAB1_A1 and RECNO are written afterwards and so always hold the running
                        // numbers.
                        var newDataRow = TAB1.NewRow();
                        newDataRow["TAB1_A5"] = 101;
                        FillOzRow(newDataRow, zbr);
                        newDataRow["TAB1_A1"] = positionNumber;
                        newDataRow["RECNO"] = recNumber;

                        // DataRowCollection.InsertAt appends when recNumber is past the last row,
                        // so the DF_ADD path also works at the end of the table.
                        if (CurDocFlags == DocFlags.DF_ADD)
                            TAB1.Rows.InsertAt(newDataRow, recNumber);
                        else TAB1.Rows.Add(newDataRow);

                        // The document table inserts only when recNumber is inside its range, and
                        // otherwise appends; newRow keeps the document-table index of the row just
                        // created.
                        if (CurDocFlags == DocFlags.DF_ADD  && recNumber < table.Count)
                            newRow = table.InsertRow(recNumber);
                        else
                            newRow = table.NewRow();

                        // The numbers and TAB1_A5 are set directly, then the column loop writes
                        // every DataTable value with a matching property name again, including
                        // those three.
                        IDocumentRow row = table.GetRow(newRow);
                        row.SetValue(positionProperty, positionNumber);
                        row.SetValue(recnoProperty, recNumber);
                        row.SetValue("TAB1_A5", 101);

                        foreach (DataColumn col in TAB1.Columns)
                        {
                            // A DataTable column with no property of the same name is skipped, so
                            // such values stay only in the DataTable.
                            PropertyInfo pi = row.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                            if (pi != null)
                                row.SetValue(pi, newDataRow[col]);
                        }

                        positionNumber++;
                        recNumber++;
                    }
                }

                // Inserting in the middle leaves the following rows with old numbers, e.g. rows
                // 1..4 with a row added after 2 give 1,2,3,3,4 until this pass makes them 1..5.
                if (CurDocFlags == DocFlags.DF_ADD)
                {
                    int i = 1;
                    // The column indexes are looked up once so every grid row is written by index.
                    int recIdx = TAB1.Columns.IndexOf("RECNO");
                    int ozIdx = TAB1.Columns.IndexOf("TAB1_A1");

                    // The grid rows are walked in their current order, which follows the DataTable
                    // while the sort is cleared, and RECNO and TAB1_A1 get the same running value.
                    foreach (UltraGridRow gridRow in uGridDocTable.Rows)
                    {
                        if (gridRow.ListObject != null)
                        {
                            var drv = (DataRowView)gridRow.ListObject;
                            if (drv != null)
                            {
                                DataRow row = drv.Row;
                                if (row != null)
                                {
                                    row[recIdx] = i;
                                    row[ozIdx] = i;
                                    i++;
                                }
                            }
                        }
                    }

                    // Rebinds the grid so it shows the renumbered DataTable values.
                    uGridDocTable.DataBind();

                    i = 1;
                    // The current script flag is kept so the finally block can restore whatever
                    // state the caller had.
                    bool oldAllow = visualDoc.Script.isScriptAllow;
                    try
                    {
                        visualDoc.Script.isScriptAllow = false;
                        // The row count is read once into r, and each document row j gets RECNO
                        // and TAB1_A1 equal to j + 1 in document-table order.
                        for (int r = table.GetRowCount() - 1, j = 0; j <= r; j++)
                        {
                            var row = table.GetRow(j);
                            row.SetValue(recnoProperty, i);
                            row.SetValue(positionProperty, i);
                            i++;
                        }
                    }
                    finally
                    {
                        // Runs even if a SetValue throws, so scripting is never left switched off
                        // by this loop.
                        visualDoc.Script.isScriptAllow = oldAllow;
                    }

                    // Restores an ascending sort on RECNO as the first sort column, so the grid
                    // shows rows in their new number order.
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"], false);
                }

                // Called once both the DataTable and the document table hold the new rows and
                // numbers.
                StoreMainTableData();
                // The grid is activated at newRow, the document-table index of the last row added,
                // which relies on grid and document order matching.
                uGridDocTable.Rows[newRow].Activate();
                // When TAB1 had no pending changes before, the added rows are accepted so TAB1
                // ends up with no pending changes; otherwise they stay pending together with the
                // earlier ones.
                if (changesTable == null) TAB1.AcceptChanges();
            }
            else if (tcView.ActiveTab.Key == "r3")
            {
                // Same flow as the TAB1 branch on uGridDocTable2, TAB2 and "TAB2"; only the fields
                // taken from each record differ.
                uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Clear();
                if (uGridDocTable2.ActiveRow != null)
                {
                    if (!uGridDocTable2.ActiveRow.IsDataRow)
                        return true;
                    uGridDocTable2.ActiveRow.Update();
                }
                int newRow2 = 0;
                int positionNumber2 = 0;
                int recNumber2 = 0;

                // Same position rule as TAB1, e.g. active row Index 0 with TAB2_A1 = 1 gives
                // position 2 and RECNO 1.
                if (CurDocFlags == DocFlags.DF_ADD && uGridDocTable2.ActiveRow != null && uGridDocTable2.ActiveRow.IsDataRow)
                {
                    if (uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value == DBNull.Value)
                        positionNumber2 = 1;
                    else
                        positionNumber2 = Convert.ToInt32(uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value ?? 0) + 1;
                    recNumber2 = uGridDocTable2.ActiveRow.Index + 1;
                }
                else
                {
                    positionNumber2 = LastPosition2 + 1;
                    recNumber2 = LastRecnoPosition2 + 1;
                }

                // Same record source and arguments as the TAB1 branch, with the same early exit on
                // a null or empty list.
                var list = FormZvitSpr.GetRecords(389, new List<string>());

                if (list == null || !list.Any())
                    return true;

                IDocumentTable table = visualDoc.GetTable("TAB2");
                PropertyInfo recnoProperty = table.GetPropertyByName("RECNO");
                PropertyInfo positionProperty = table.GetPropertyByName("TAB2_A1");

                // Captured before any TAB2 row is added, for the AcceptChanges decision at the end
                // of this branch.
                var changesTable = TAB2.GetChanges();

                // As in TAB1, empty records are skipped. Number, full name and the
                // running numbers are the only fields set.
                foreach (Dictionary<string, object> zbr in list)
                {
                    if (zbr.Count == 0)
                        continue;
                    var newDataRow = TAB2.NewRow();
                    // The key lookups throw if a record lacks NUM, LASTNAME, FIRSTNAME or
                    // MIDDLENAME.
                    newDataRow["TAB2_A2"] = zbr["NUM"].ToString();
                    // Trim removes only outer spaces, e.g. parts "A", "B" and an empty middle name
                    // give "A B", while an empty first name still leaves two spaces inside.
                    newDataRow["TAB2_A21"] = (zbr["LASTNAME"].ToString() + " " + zbr["FIRSTNAME"].ToString() + " " + zbr["MIDDLENAME"].ToString()).Trim();
                    newDataRow["TAB2_A1"] = positionNumber2;
                    newDataRow["RECNO"] = recNumber2;

                    // As with TAB1, InsertAt past the end appends the row.
                    if (CurDocFlags == DocFlags.DF_ADD)
                        TAB2.Rows.InsertAt(newDataRow, recNumber2);
                    else TAB2.Rows.Add(newDataRow);

                    // The document row is inserted at recNumber2 only while that index is inside
                    // the table; otherwise it is appended.
                    if (CurDocFlags == DocFlags.DF_ADD && recNumber2 < table.Count)
                        newRow2 = table.InsertRow(recNumber2);
                    else
                        newRow2 = table.NewRow();

                    IDocumentRow row = table.GetRow(newRow2);
                    row.SetValue(positionProperty, positionNumber2);
                    row.SetValue(recnoProperty, recNumber2);

                    // Copies TAB2_A2 and TAB2_A21, together with the numbers, into the document
                    // row through name-matched properties.
                    foreach (DataColumn col in TAB2.Columns)
                    {
                        PropertyInfo pi = row.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                        if (pi != null)
                            row.SetValue(pi, newDataRow[col]);
                    }

                    positionNumber2++;
                    recNumber2++;
                }

                // Renumbers TAB2 1..n in grid order and then in document order, the same way as
                // the TAB1 pass.
                if (CurDocFlags == DocFlags.DF_ADD)
                {
                    int i = 1;
                    int recIdx = TAB2.Columns.IndexOf("RECNO");
                    int ozIdx = TAB2.Columns.IndexOf("TAB2_A1");

                    foreach (UltraGridRow gridRow in uGridDocTable2.Rows)
                    {
                        if (gridRow.ListObject != null)
                        {
                            var drv = (DataRowView)gridRow.ListObject;
                            if (drv != null)
                            {
                                DataRow row = drv.Row;
                                if (row != null)
                                {
                                    row[recIdx] = i;
                                    row[ozIdx] = i;
                                    i++;
                                }
                            }
                        }
                    }

                    uGridDocTable2.DataBind();

                    i = 1;
                    // Scripting is switched off only for the document-row writes and restored from
                    // the saved value.
                    bool oldAllow = visualDoc.Script.isScriptAllow;
                    try
                    {
                        visualDoc.Script.isScriptAllow = false;
                        for (int r = table.GetRowCount() - 1, j = 0; j <= r; j++)
                        {
                            var row = table.GetRow(j);
                            row.SetValue(recnoProperty, i);
                            row.SetValue(positionProperty, i);
                            i++;
                        }
                    }
                    finally
                    {
                        visualDoc.Script.isScriptAllow = oldAllow;
                    }

                    // Puts back the ascending RECNO sort that was cleared at the start of this
                    // branch.
                    uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable2.DisplayLayout.Bands[0].Columns["RECNO"], false);
                }

                StoreMainTableData();
                // As in TAB1, the grid row index comes from the document-table index newRow2.
                uGridDocTable2.Rows[newRow2].Activate();
                // The TAB2 change state is restored only if TAB2 had no pending changes before the
                // add.
                if (changesTable == null) TAB2.AcceptChanges();
            }
            return true;
        }
        /// <summary>
        /// Adds one row with no record data; it runs the same checks, numbering and renumbering as
        /// AddDoc, but returns nothing.
        /// </summary>
        public override void AddTableRow()
        {
            if (!CheckNMonth())
                return;

            if (tcView.ActiveTab == null)
                return;

            if (tcView.ActiveTab.Key == "r1_2")
            {
                // The sort is cleared for the same reason as in AddDoc and restored only in DF_ADD
                // mode.
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                if (uGridDocTable.ActiveRow != null)
                {
                    if (!uGridDocTable.ActiveRow.IsDataRow)
                        return;
                    uGridDocTable.ActiveRow.Update();
                }
                int newRow = 0;
                int positionNumber = 0;
                int recNumber = 0;

                // Same insertion point rule as AddDoc: one past the active row's index, with
                // position one past its TAB1_A1.
                if (CurDocFlags == DocFlags.DF_ADD && uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
                {
                    if (uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value == DBNull.Value)
                        positionNumber = 1;
                    else
                        positionNumber = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value ?? 0) + 1;
                    recNumber = uGridDocTable.ActiveRow.Index + 1;
                }
                else
                {
                    positionNumber = LastPosition + 1;
                    recNumber = LastRecnoPosition + 1;
                }

                IDocumentTable table = visualDoc.GetTable("TAB1");
                PropertyInfo recnoProperty = table.GetPropertyByName("RECNO");
                PropertyInfo positionProperty = table.GetPropertyByName("TAB1_A1");

                // Taken before the single new row exists, for the AcceptChanges check at the end.
                var changesTable = TAB1.GetChanges();

                // The new row holds only the two numbers and TAB1_A5 = 101; every other column
                // keeps its DataTable default.
                var newDataRow = TAB1.NewRow();
                newDataRow["TAB1_A1"] = positionNumber;
                newDataRow["RECNO"] = recNumber;
                newDataRow["TAB1_A5"] = 101;

                if (CurDocFlags == DocFlags.DF_ADD)
                    TAB1.Rows.InsertAt(newDataRow, recNumber);
                else TAB1.Rows.Add(newDataRow);

                // Inserted into the document table only while recNumber is inside its range, and
                // appended otherwise.
                if (CurDocFlags == DocFlags.DF_ADD && recNumber < table.Count)
                    newRow = table.InsertRow(recNumber);
                else
                    newRow = table.NewRow();

                IDocumentRow row = table.GetRow(newRow);
                row.SetValue(positionProperty, positionNumber);
                row.SetValue(recnoProperty, recNumber);
                row.SetValue("TAB1_A5", 101);

                // Copies the DataTable values, mostly defaults, into the document row by property
                // name.
                foreach (DataColumn col in TAB1.Columns)
                {
                    PropertyInfo pi = row.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                    if (pi != null)
                        row.SetValue(pi, newDataRow[col]);
                }

                // Renumbering after a mid-table insert, e.g. new row 3 among 1..4 gives 1..5 in
                // both stores.
                if (CurDocFlags == DocFlags.DF_ADD)
                {
                    int i = 1;
                    int recIdx = TAB1.Columns.IndexOf("RECNO");
                    int ozIdx = TAB1.Columns.IndexOf("TAB1_A1");

                    foreach (UltraGridRow gridRow in uGridDocTable.Rows)
                    {
                        if (gridRow.ListObject != null)
                        {
                            var drv = (DataRowView)gridRow.ListObject;
                            if (drv != null)
                            {
                                DataRow row2 = drv.Row;
                                if (row2 != null)
                                {
                                    row2[recIdx] = i;
                                    row2[ozIdx] = i;
                                    i++;
                                }
                            }
                        }
                    }

                    uGridDocTable.DataBind();

                    i = 1;
                    bool oldAllow = visualDoc.Script.isScriptAllow;
                    try
                    {
                        visualDoc.Script.isScriptAllow = false;
                        // Each document row j is given RECNO and TAB1_A1 equal to j + 1, with the
                        // count read once.
                        for (int r = table.GetRowCount() - 1, j = 0; j <= r; j++)
                        {
                            var row2 = table.GetRow(j);
                            row2.SetValue(recnoProperty, i);
                            row2.SetValue(positionProperty, i);
                            i++;
                        }
                    }
                    finally
                    {
                        visualDoc.Script.isScriptAllow = oldAllow;
                    }

                    // Restores the RECNO sort only in DF_ADD mode; in other modes the grid stays
                    // unsorted.
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"], false);
                }

                StoreMainTableData();
                uGridDocTable.Rows[newRow].Activate();
                // Accepting here leaves TAB1 with no pending changes only when it had none before
                // this call.
                if (changesTable == null) TAB1.AcceptChanges();
            }
            else if (tcView.ActiveTab.Key == "r3")
            {
                // Blank TAB2 row: only TAB2_A1 and RECNO are set, with no fixed TAB2 field like
                // TAB1's TAB1_A5.
                uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Clear();
                if (uGridDocTable2.ActiveRow != null)
                {
                    if (!uGridDocTable2.ActiveRow.IsDataRow)
                        return;
                    uGridDocTable2.ActiveRow.Update();
                }
                int newRow2 = 0;
                int positionNumber2 = 0;
                int recNumber2 = 0;

                // Same rule as TAB1, based on the active row of uGridDocTable2.
                if (CurDocFlags == DocFlags.DF_ADD && uGridDocTable2.ActiveRow != null && uGridDocTable2.ActiveRow.IsDataRow)
                {
                    if (uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value == DBNull.Value)
                        positionNumber2 = 1;
                    else
                        positionNumber2 = Convert.ToInt32(uGridDocTable2.ActiveRow.Cells["TAB2_A1"].Value ?? 0) + 1;
                    recNumber2 = uGridDocTable2.ActiveRow.Index + 1;
                }
                else
                {
                    positionNumber2 = LastPosition2 + 1;
                    recNumber2 = LastRecnoPosition2 + 1;
                }

                IDocumentTable table = visualDoc.GetTable("TAB2");
                PropertyInfo recnoProperty = table.GetPropertyByName("RECNO");
                PropertyInfo positionProperty = table.GetPropertyByName("TAB2_A1");

                var changesTable = TAB2.GetChanges();

                var newDataRow = TAB2.NewRow();
                newDataRow["TAB2_A1"] = positionNumber2;
                newDataRow["RECNO"] = recNumber2;

                // DF_ADD inserts at recNumber2, appending if that index is past the end; other
                // modes always append.
                if (CurDocFlags == DocFlags.DF_ADD)
                    TAB2.Rows.InsertAt(newDataRow, recNumber2);
                else TAB2.Rows.Add(newDataRow);

                if (CurDocFlags == DocFlags.DF_ADD && recNumber2 < table.Count)
                    newRow2 = table.InsertRow(recNumber2);
                else
                    newRow2 = table.NewRow();

                IDocumentRow row = table.GetRow(newRow2);
                row.SetValue(positionProperty, positionNumber2);
                row.SetValue(recnoProperty, recNumber2);

                foreach (DataColumn col in TAB2.Columns)
                {
                    PropertyInfo pi = row.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                    if (pi != null)
                        row.SetValue(pi, newDataRow[col]);
                }

                // Brings all TAB2 rows back to 1..n after the insert.
                if (CurDocFlags == DocFlags.DF_ADD)
                {
                    int i = 1;
                    int recIdx = TAB2.Columns.IndexOf("RECNO");
                    int ozIdx = TAB2.Columns.IndexOf("TAB2_A1");

                    foreach (UltraGridRow gridRow in uGridDocTable2.Rows)
                    {
                        if (gridRow.ListObject != null)
                        {
                            var drv = (DataRowView)gridRow.ListObject;
                            if (drv != null)
                            {
                                DataRow row2 = drv.Row;
                                if (row2 != null)
                                {
                                    row2[recIdx] = i;
                                    row2[ozIdx] = i;
                                    i++;
                                }
                            }
                        }
                    }

                    uGridDocTable2.DataBind();

                    i = 1;
                    bool oldAllow = visualDoc.Script.isScriptAllow;
                    try
                    {
                        // Scripting is kept off for the renumbering writes, and the finally block
                        // restores the saved flag.
                        visualDoc.Script.isScriptAllow = false;
                        for (int r = table.GetRowCount() - 1, j = 0; j <= r; j++)
                        {
                            var row2 = table.GetRow(j);
                            row2.SetValue(recnoProperty, i);
                            row2.SetValue(positionProperty, i);
                            i++;
                        }
                    }
                    finally
                    {
                        visualDoc.Script.isScriptAllow = oldAllow;
                    }

                    uGridDocTable2.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable2.DisplayLayout.Bands[0].Columns["RECNO"], false);
                }

                StoreMainTableData();
                // Activates the grid row at the document-table index of the new row.
                uGridDocTable2.Rows[newRow2].Activate();
                if (changesTable == null) TAB2.AcceptChanges();
            }
        }

        /// <summary>
        /// Month check shared by both add paths; a false result makes them return before any
        /// change.
        /// </summary>
        private bool CheckNMonth()
        {
            // When the form is editable, the editor value is pushed into its bound data so the
            // check sees what is currently typed.
            if (!ReadOnly)
                edNMonthKv.DataBindings[0].WriteValue();

            // In the TELDANEX client mode, when the card's PERTYPE is 0 and MAIN has a row, the month
            // is forced to 3 before the check. The value typed in the editor is overwritten in
            // that case.
            if (Globals.InteropMode == PrgInteropMode.PIM_PFUCLIENT && FDocData.FCardData != null && FDocData.FCardData.PERTYPE == 0 && MAIN != null && MAIN.Rows.Count > 0)
                MAIN.Rows[0]["NMONTHKV"] = 3;

            // The result of TELDANEXFunc.CheckNMonth on NMonthKv decides whether the add goes on.
            return TELDANEXFunc.CheckNMonth(NMonthKv);
        }

        public override void EditTableRow()
        {
            
        }
    }
}
