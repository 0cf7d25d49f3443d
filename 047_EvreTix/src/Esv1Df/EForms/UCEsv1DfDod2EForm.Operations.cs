/*
 * Backs the operations of a monthly document form whose grid is bound to the TAB1 row list and
 * whose header editors edit MAIN fields; each override is an operation the base operation class
 * exposes, such as switching read-only mode, adding, deleting and recalculating rows, checking,
 * and saving. Adding rows and recalculating first run CheckNMonth, which commits the header
 * editors and validates MAIN.NMONTHKV, and they end by refreshing totals. Rows are filled from
 * reference books through CallShareHolders and CallHbTeldanex02, either for the whole table or for
 * the row whose cell button was clicked. Grid events report the active cell to subscribers
 * registered with SetCallBackChanged. Saving commits pending edits, stores the grid view, then
 * computes a checksum over the document before persisting FDocData.
 */
#pragma warning disable CS0618

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Config;
using MELVILIA.Report;
using ZvitInterface;
using ZvitClientInterface;
using System.Reflection;
using Infragistics.Win;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using EvreTix.TELDANEX;
using ZvitData;
using ZvitInterface.Utl;
using ZvitShared;
using EvreTix.TELDANEX.MothlyPersonification;
namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod2EForm : DocEFormOperationEx
    {       

        /// <summary>
        /// Setting true locks every grid column, both header editors and each pnlTotals control
        /// that has a ReadOnly property. Setting false stores the flag and passes it to _CtrlGrid,
        /// but does not unlock the columns or editors here.
        /// </summary>
        public override bool ReadOnly
        {   get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                if (readOnly)
                {

                    foreach (UltraGridColumn col in uGridDocTable.DisplayLayout.Bands[0].Columns)
                    {
                        col.CellActivation = Activation.NoEdit;
                        col.CellAppearance.ForeColorDisabled = Color.Black;

                    }
                    edNMonthKv.ReadOnly = true;
                    edPNum.ReadOnly = true;


                    foreach (var ctrl in pnlTotals.Controls)
                    {
                        // Reflection lets the loop handle panel controls of any type; a control
                        // without a public ReadOnly property is left unchanged.
                        var pr = ctrl.GetType().GetProperty("ReadOnly");
                        if (pr != null)
                            pr.SetValue(ctrl, true);

                    }
                }
                // The null-conditional call skips the grid helper when _CtrlGrid has not been
                // assigned.
                _CtrlGrid?.SetReadOnly(readOnly);
            }
        }

        public override bool AutoCalcDocument
        {
            // Reads and writes the script engine's isScriptAllow flag directly, so this property
            // turns automatic script calculation on or off.
            get { return visualDoc.Script.isScriptAllow; }
            set { visualDoc.Script.isScriptAllow = value; }
        }

        public override void AfterRefreshSysFields()            
        {
            // The document script is reopened after system fields change, and this happens only
            // while the form is editable.
            if (!ReadOnly)
                visualDoc.Script.OpenDocument();
        }
       

        public override void RefreshDocument()
        {
            MAIN.ReloadRow();
            TAB1.Reload();
            // Invalidate followed by Update repaints the control immediately instead of waiting
            // for the next paint message.
            this.Invalidate();
            this.Update();
        }

        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The delegate is cast with as, so a delegate of another type becomes null, and adding
            // null leaves the handler list unchanged.
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            var col = this.uGridDocTable.ActiveCell.Column;

            // Copy-text is offered only in the five identity and code columns; find-next is
            // enabled only when TAB1 has at least one row.
            bool allow_find = (col.Key.Equals("NUMIDENT") || col.Key.Equals("LN") || col.Key.Equals("NM") || col.Key.Equals("FTN") || col.Key.Equals("ZO"));
            bool def_enabled = (TAB1.Count > 0);

            DocOperationEnabledEventArgs enabledArgs = new DocOperationEnabledEventArgs(enabled_copytext:allow_find, enabled_pastetext:true,
                enabled_findnext:def_enabled);

            CellInfo info = new CellInfo();
            info.FieldName = col.Key;
            info.TableName = "TAB1";
            info.Line = this.uGridDocTable.ActiveCell.Row.Index;

            // The handler is invoked without a null check, so at least one subscriber must have
            // been registered through SetCallBackChanged before a cell enters edit mode.
            selectionChangedEventHandler(info, enabledArgs);

        }

        public override void PostDocumentData()
        {
            if (!ReadOnly)
            {
                // The counter is raised around the binding writes and lowered in finally, so a
                // failing write cannot leave MAIN locked. Only a focused editor is written,
                // because an unfocused one has already pushed its value.
                MAIN.LockChange++;
                try
                {
                    if (this.edNMonthKv.Focused) this.edNMonthKv.DataBindings[0].WriteValue();

                    if (this.edPNum.Focused) this.edPNum.DataBindings[0].WriteValue();
                }
                finally
                {
                    MAIN.LockChange--;
                }

            }
            // The grid edit is ended and committed even in read-only mode.
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        public override void RefreshSysFields(DataSet ds)
        {
            // Requires at least one row in the first table; an empty table throws here.
            DataRow r = ds.Tables[0].Rows[0];

            foreach (DataColumn coll in ds.Tables[0].Columns)
            {
                // Columns are matched to document properties by name, ignoring case; a column with
                // no matching property is skipped.
                MELVILIA.Document.MetaInfo.PropertyInfo prop = visualDoc.Properties.FirstOrDefault(p => string.Compare(p.Name, coll.ColumnName, true) == 0);
                if (prop != null)
                {
                    visualDoc.SetValue(prop, r[coll.ColumnName]);
                }
            }
        }

        public override void OpenCellDictionary()
        {
        }


        public override void AddTableRow()
        {
            // No row is added while the month check fails.
            if (!CheckNMonth())
                return;
            // Leaving edit mode commits the current cell before new rows are appended.
            if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.IsDataRow)
                this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            // Passing null puts CallShareHolders in append mode, which adds one row per
            // shareholder record.
            CallShareHolders(null);
        }



        private bool CheckNMonth()
        {
            if (!ReadOnly)
            {
                // Both editors are written first so the check sees the value currently typed
                // rather than the last committed one; in read-only mode the stored value is
                // checked as is.
                this.edNMonthKv.DataBindings[0].WriteValue();
                this.edPNum.DataBindings[0].WriteValue();
            }
            return TELDANEXFunc.CheckNMonth(MAIN.NMONTHKV);
        }

        /// <summary>
        /// Works in two modes. With editRow it looks up one shareholder by that row's NUMIDENT
        /// (null treated as empty) and overwrites the row in place; with null it fetches the
        /// shareholder list with an empty key list and appends a row for each record. Returns false
        /// when nothing is found, true otherwise.
        /// </summary>
        private bool CallShareHolders(Tab1Row editRow)

        {
            List<Dictionary<string, object>> records;
            Tab1Row tb1row;
            int rowindex;

            if (editRow != null)
            {
                Dictionary<string, object> dict_info = FormZvitSpr.GetRecord(RefBookType.ShareHolders, (editRow.NUMIDENT ?? string.Empty));
                // An empty lookup result means no shareholder matched the code, so the row is left
                // unchanged.
                if (dict_info.Count < 1) return false;
                records = new List<Dictionary<string, object>>() { dict_info };
            }
            else
                records = FormZvitSpr.GetRecords((int)RefBookType.ShareHolders, new List<string>());

            if (records == null || !records.Any()) return false;

            // When the table holds one empty row, that row is removed before appending so the
            // table does not begin with a blank line. rowindex ends as the position of the first
            // appended row: one empty row gives 1, reduced to 0; three filled rows give 3.
            tb1row = (TAB1.Count == 1) ? (Tab1Row)TAB1[0] : null;
            rowindex = TAB1.Count;
            if (editRow == null && tb1row != null && tb1row.IsEmpty)
            {
                TAB1.Remove(tb1row);
                rowindex--;
            }

            foreach (var dict_info in records)
            {
                // Empty records are skipped so they do not create blank rows.
                if (dict_info.Count == 0)
                    continue;

                tb1row = editRow ?? (Tab1Row)TAB1.AddNew();
                tb1row.NUMIDENT = mnthPersMain.FormatINN(dict_info["NUM"].ToString(), true).ToUpper();
                // Names are stored in upper case, and a DBNull value becomes an empty string.
                tb1row.LN = (dict_info["LASTNAME"] == DBNull.Value ? string.Empty : dict_info["LASTNAME"].ToString().ToUpper());
                tb1row.NM = (dict_info["FIRSTNAME"] == DBNull.Value ? string.Empty : dict_info["FIRSTNAME"].ToString().ToUpper());
                tb1row.FTN = (dict_info["MIDDLENAME"] == DBNull.Value ? string.Empty : dict_info["MIDDLENAME"].ToString().ToUpper());
                tb1row.Row.SetValue("UKR_GROMAD", dict_info["UKR_GROMAD"]);

                // By default the row covers the reporting month from day 1 to its last day; the
                // shareholder's add and end dates narrow this only when they fall in that same
                // month.
                tb1row.START_DT = 1;
                if (MAIN.NMONTHKV.HasValue)
                {
                    DateTime d = TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);

                    // For d = 1 Feb 2024 this is 1 Mar 2024 minus one day, so STOP_DT = 29.
                    tb1row.STOP_DT = d.AddMonths(1).AddDays(-1).Day;

                    DateTime dt;
                    // A failed parse leaves dt at DateTime.MinValue (year 1), which never matches
                    // the reporting month, so the default day stays. A DATEADD of 15 Feb 2024 with
                    // d in Feb 2024 gives START_DT = 15.
                    DateTime.TryParse(dict_info["DATEADD"].ToString(), out dt);
                    if (dt.Year == d.Year && dt.Month == d.Month)
                        tb1row.START_DT = (dt.Day);

                    DateTime.TryParse(dict_info["DATEEND"].ToString(), out dt);
                    if (dt.Year == d.Year && dt.Month == d.Month)
                        tb1row.STOP_DT = (dt.Day);

                }
            }

            // Only append mode recalculates and moves the active cell to the NUMIDENT of the first
            // appended row.
            if (editRow == null)
            {
                ReCalcTable();
                this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[rowindex].Cells["NUMIDENT"];
            }
            return true;

        }


        /// <summary>
        /// Replaces the row's ZO with the code found in the TELDANEX02 handbook for the end date of
        /// the reporting month, which is passed as both date arguments. Without a month number
        /// nothing is looked up and false is returned.
        /// </summary>
        private bool CallHbTeldanex02(Tab1Row editRow)
        {
            if (!MAIN.NMONTHKV.HasValue)
                return false;

            DateTime dt = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            // When ZO has no value, ToString on the nullable gives an empty string key.
            var dict_info = FormZvitSpr.GetRecord((int)RefBookType.HandbookTELDANEX02_2011_2015, editRow.ZO.ToString() ?? "", dt, dt);
            if (dict_info.Count > 1)
            {
                long n;
                // A non-numeric NUM clears ZO instead of keeping the old code.
                if (long.TryParse(dict_info["NUM"].ToString(), out n))
                    editRow.ZO = n;
                else
                    editRow.ZO = null;

                return true;
            }

            return false;
        }

        public override void EditTableRow()
        {
        }



        public override void DeleteTableRow()
        {
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            // With no active row minRow stays 0, because no row index can be smaller than 0.
            int minRow = 0;
            List<Tab1Row> rows = new List<Tab1Row>();
            SelectedCellsCollection cells = uGridDocTable.Selected.Cells;
            SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                // If the active row is not a data row, the whole delete is abandoned.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;

                Tab1Row tb1ActiveRow = (Tab1Row)uGridDocTable.ActiveRow.ListObject;
                rows.Add(tb1ActiveRow);
                minRow = uGridDocTable.ActiveRow.Index;
            }


            // Rows are gathered from the active row, selected cells and selected rows without
            // duplicates, and minRow tracks the smallest grid index so a nearby row can be
            // selected afterwards.
            foreach (UltraGridCell cell in cells)
            {
                Tab1Row tb1row = (Tab1Row)cell.Row.ListObject;
                if (!rows.Contains(tb1row))
                {
                    rows.Add(tb1row);
                    if (cell.Row.Index < minRow)
                        minRow = cell.Row.Index;
                }
            }

            foreach (UltraGridRow row in selRows)
            {
                Tab1Row tb1row = (Tab1Row)row.ListObject;
                if (!rows.Contains(tb1row))
                {
                    rows.Add(tb1row);
                    if (row.Index < minRow)
                        minRow = row.Index;
                }
            }


            if (rows.Count > 0 && mnthPersMain.AskForDelete())
            {

                foreach (Tab1Row row in rows)
                {
                    // The count is checked on each pass, so the table keeps at least one row:
                    // deleting all three rows of a three-row table removes two and clears the
                    // third. Clearing keeps the RECNO, CODE, CARDCODE and ROWNUM fields.
                    if (TAB1.Count == 1)
                    {
                        foreach (MELVILIA.Document.MetaInfo.PropertyInfo prp in TAB1.Tab.Properties)
                        {

                            if (prp.Name.ToUpper() != ("RECNO")
                                        && prp.Name.ToUpper() != ("CODE")
                                        && prp.Name.ToUpper() != ("CARDCODE")
                                        && prp.Name.ToUpper() != ("ROWNUM"))
                            {
                                currentCollName = prp.Name;
                                row.Row.SetValue(prp, null);

                            }
                        }
                    }
                    else
                    {
                        TAB1.Remove(row);
                    }
                }

                // Sort columns and their directions are recorded and removed before recalculation,
                // then added back in the same order, so the user's sort survives.
                Dictionary<string, bool> sortedcols = new Dictionary<string, bool>();
                foreach (UltraGridColumn col in uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                {
                    sortedcols.Add(col.Key, (col.SortIndicator == SortIndicator.Descending));
                }
                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();

                ReCalcTable();

                if (sortedcols.Count > 0)
                {
                    foreach (var col in sortedcols)
                    {
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(col.Key, col.Value);

                    }

                }

                uGridDocTable.Selected.Rows.Clear();
                // minRow is clamped to the last remaining row: deleting rows 3 and 4 of five
                // leaves three rows, and minRow moves from 3 to 2.
                if (minRow > this.uGridDocTable.Rows.Count - 1)
                {
                    minRow = this.uGridDocTable.Rows.Count - 1;
                    if (minRow < 0)
                        minRow = 0;
                }
                uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[minRow]);

                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);

                uGridDocTable.Refresh();


            }
            // Totals are recalculated even when nothing was deleted or the user declined.
            CalcTotals();

        }


        private void ReCalcTable()
        {
           
        }

        /// <summary>
        /// After confirmation, recomputes SUM_MAX for every row from SUM_TOTAL as of a date, and
        /// SUM_INS for rows that meet the conditions below, with one progress window and one totals
        /// pass for the whole run.
        /// </summary>
        public override void CalcDocument()
        {
            if (ReadOnly)
                return;

            if (!CheckNMonth())
                return;

            if (MsgBox.Show("Увага!\nДані у всіх рядках документа будуть перераховані.\nПродовжити?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;


            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            int icnt = 0;
            int maxValue = TAB1.Count;
            object progress = Client.Globals.MainWindow.ShowProgress("Зачекайте...", maxValue);

            // The counter stays raised for the loop; the finally block lowers it, runs CalcTotals
            // once and closes the progress window even if a row throws.
            _LockCalcTotals++;
            try
            {
                DateTime d;
                // The starting date is the end of the reporting month, or mnthPersMain.PerDate
                // when no month number is set.
                if (MAIN.NMONTHKV != null)
                    d = (TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE));
                else
                    d = (mnthPersMain.PerDate);


                foreach (Tab1Row tb1row in TAB1)
                {
                    Client.Globals.MainWindow.UpdateProgress(progress, maxValue, icnt++);
                    // Each row's counter is raised while its fields change and lowered in finally,
                    // and ReloadRow then refreshes the row from its data.
                    tb1row.LockChange++;

                    try
                    {
                        // d is not reset for each row: a row with pay period 2017/3 sets d to 1
                        // Mar 2017, and later rows without a pay period reuse that date.
                        if (tb1row.PAY_MNTH != null && tb1row.PAY_YEAR != null)
                            d = new DateTime((int)tb1row.PAY_YEAR.Value, (int)tb1row.PAY_MNTH.Value, 1);

                        // A missing SUM_TOTAL counts as 0.
                        decimal sumtotal = (tb1row.SUM_TOTAL ?? 0);
                        decimal sumMax = GetSumMaxBySumTotal(sumtotal, d);

                        tb1row.SUM_MAX = sumMax;

                        // SUM_INS is recalculated only when PAY_TP is empty, both pay month and
                        // year are set, the year is 2016 or later, and ZO is one of the listed
                        // codes.
                        if (tb1row.PAY_TP == null && (tb1row.PAY_MNTH != null && tb1row.PAY_YEAR != null)
                            && ((tb1row.PAY_YEAR ?? 0) >= 2016 && ((tb1row.ZO == 20L) || (tb1row.ZO == 21L) || (tb1row.ZO == 24L) || (tb1row.ZO == 33L) || (tb1row.ZO == 34L) || (tb1row.ZO == 70L))))
                        {
                            // 22 percent of SUM_MAX rounded to cents, halves away from zero:
                            // SUM_MAX 1234.57 gives 271.6054, stored as 271.61.
                            tb1row.SUM_INS = Math.Round((decimal)(tb1row.SUM_MAX ?? 0) * 22 / 100, 2, MidpointRounding.AwayFromZero);
                        }


                    }
                    finally
                    {
                        tb1row.LockChange--;
                        tb1row.ReloadRow();
                    }

                }
            }
            finally
            {
                _LockCalcTotals--;
                CalcTotals();
                Client.Globals.MainWindow.HideProgress(progress);
            }
        }



        public override void SetFocus()
        {
            uGridDocTable.Focus();
        }

        public override void CheckDocument()
        {
            // Rows are visited last to first and each error is inserted at index 0, so the final
            // list runs in ascending row order ahead of existing entries, with FTN, NM and LN
            // errors in that order within a row. Line numbers are one-based.
            for (int i = TAB1.Count - 1; i >= 0; i--)
            {
                Tab1Row row = (Tab1Row)TAB1[i];

                // Each message shows the person's NUMIDENT and last name together with the caption
                // of the failing column.
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.LN)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(Properties.MonthPers.NoCyrillicFIO,
                         row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));

                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.NM)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(Properties.MonthPers.NoCyrillicFIO,
                         row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));

                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.FTN)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(Properties.MonthPers.NoCyrillicFIO, 
                        row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
            }
        }

        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // The filter is removed first so that the target row can be found among the grid rows.
            FilterOff();
            if (line == null || line < 1 || line.Value > uGridDocTable.Rows.Count)
                return;

            UltraGridRow row = null;
            // The one-based line from CheckDocument is turned into a zero-based index and matched
            // against each row's RowIndex instead of its grid position.
            int l = line.Value - 1;
            foreach (UltraGridRow r in uGridDocTable.Rows)
            {
                Tab1Row b = r.ListObject as Tab1Row;
                if (b != null && b.RowIndex == l)
                {
                    row = r; row.Activate();
                    break;
                }
            }

            if (row == null)
                return;

            // An unknown field name or a hidden column leaves just the row active.
            int colidx = uGridDocTable.DisplayLayout.Bands[0].Columns.IndexOf(field_name);
            if (colidx >= 0)
            {
                UltraGridColumn col = uGridDocTable.DisplayLayout.Bands[0].Columns[colidx];
                if (!col.Hidden) row.Cells[col].Activate();
            }
        }


        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Data-type errors get a fixed message; other error types keep their own text.
            if (e.ErrorType == ErrorType.Data)
                e.ErrorText = "Неправильний формат даних";
        }

        public override bool FormVisible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                // Showing the form activates its menu and hiding it deactivates it.
                base.Visible = value;
                if (base.Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        public override void SortTableRows()
        {
        }

        public override bool SaveDoc()
        {
            // Order matters: the filter is removed, header and grid edits are committed, queued UI
            // messages are processed, and the grid is committed again before the view is saved.
            // The checksum is computed only after this, so it covers the final data.
            FilterOff();
            PostDocumentData();
            System.Windows.Forms.Application.DoEvents();
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
            _CtrlGrid.SaveView(false, false, true);

            FDocData.FCtrlSum = (decimal)CRC32VD.ComputeDocumentCheckSum(visualDoc);
            ObjHelper.GetReps.Save(FDocData, false);

            // Returns true whenever no exception is thrown.
            return true;
        }


 
        /// <summary>
        /// Resolved from the environment on first access and cached in contribution for later
        /// calls.
        /// </summary>
        private IContribution iContribution
        {
            get
            {
                if (contribution == null)
                {
                    contribution = MELVILIAEnvironment.GetObject<IContribution>();
                }
                return contribution;
            }
        }


        public override void UpdateMenu()
        {
            // Generic document commands are disabled and text clipboard items hidden; row copy,
            // recalculation and save follow ReadOnly. A menu item that cannot be found is skipped.
            ToolBase toolItem = null;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;


            toolItem = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;


            toolItem = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (toolItem != null) toolItem.SharedProps.Enabled = true;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (toolItem != null) toolItem.SharedProps.Visible = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (toolItem != null)
            {
                toolItem.SharedProps.Visible = true;
                toolItem.SharedProps.Enabled = !ReadOnly;
            }
            toolItem = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (toolItem != null) toolItem.SharedProps.Visible = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (toolItem != null) toolItem.SharedProps.Visible = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (toolItem != null) toolItem.SharedProps.Visible = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (toolItem != null) toolItem.SharedProps.Enabled = true;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (toolItem != null) toolItem.SharedProps.Enabled = true;


            toolItem = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (toolItem != null) toolItem.SharedProps.Enabled = !ReadOnly;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (toolItem != null) toolItem.SharedProps.Enabled = false;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (toolItem != null) toolItem.SharedProps.Visible = true;

            toolItem = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (toolItem != null) toolItem.SharedProps.Enabled = !ReadOnly;

            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Filtering and searching are delegated to the grid helper _CtrlGrid.
        /// </summary>
        public override void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public override void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        public override void Find()
        {
            _CtrlGrid.Search();
        }

        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }
            

        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            // Requires an active cell and a valid month number before any lookup.
            if (this.uGridDocTable.ActiveCell == null)
                return;
            if (!CheckNMonth())
                return;

            UltraGridCell cell = uGridDocTable.ActiveCell;
            Tab1Row tb1row = cell.Row.ListObject as Tab1Row;

            // EsvDocDict is built from the clicked column's key, and its dictionary id chooses the
            // lookup below.
            EsvDocDict dict = new EsvDocDict(visualDoc, cell.Column.Key, tb1row.Row);

            // Leaving edit mode commits the typed value so the lookup reads the current code.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            bool applyChange;
            // Shareholder and Esv1DfStpd buttons both fill the person from the shareholder book.
            // TELDANEX02 buttons look up the ZO code. Any other column opens its own dictionary.
            switch (dict.GetDictId())
            {
                case (int)RefBookType.ShareHolders:
                case (int)RefBookType.Handbook_Esv1DfStpd:
                    applyChange = CallShareHolders(tb1row);
                    break;
                case (int)RefBookType.HandbookTELDANEX02_2011_2015:
                    applyChange = CallHbTeldanex02(tb1row);
                    break;
                default:
                    applyChange = dict.ShowDict();
                    // Only the generic dictionary path reloads the row here; the shareholder and
                    // handbook paths write the row's fields themselves.
                    if (applyChange)
                        tb1row.ReloadRow();
                    break;
            }
            // Totals are recalculated only when a lookup changed the row, but the row is committed
            // in every case.
            if (applyChange)
                CalcTotals();

            this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }
    }
}
