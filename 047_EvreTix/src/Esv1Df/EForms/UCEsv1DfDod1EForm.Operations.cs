/*
 * Implements the row and form operations of an electronic form whose person rows live in table
 * TAB1 and whose header values live in the row MAIN. Rows come either from a directory lookup
 * (CallPhysPersons) or from an automatic fill from the current firm's person list (AutoFill). Both
 * give each new row a provisional ROWNUM and then call ReCalcTable, which renumbers every row
 * while script calculation is paused. Copy and delete act on the grid's active and selected rows
 * and put grid sorting back afterwards. Editors bound to MAIN are flushed before month checks and
 * posting, and CheckDocument and ErrorListSelectedIndexChanged share 1-based line numbers to
 * report and locate name errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using EvreTix.TELDANEX;
using PropertyInfo = MELVILIA.Document.MetaInfo.PropertyInfo;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {
        /// <summary>
        /// Реальная позиция последней записи, в порядке сортировки таблицы с физ лицам
        /// </summary>
        private int LastPosition
        {
            // Returns the largest ROWNUM in TAB1, counting a null as 0, or -1 when the table is
            // empty. ReCalcTable restarts numbering at each page, so this is a maximum value and
            // not a row count. For ROWNUMs 1, 2, 3, 1 it gives 3, so a new row gets (3 + 2) % 10 =
            // 5. For an empty table it gives -1, so the new row gets 1.
            get
            {
                if (TAB1.Count == 0)
                {
                    return -1;
                }
                int res = 0;
                foreach (Tab1Row row in TAB1)
                {
                    int rownum = (int)(row.ROWNUM ?? 0);
                    if (rownum > res)
                    {
                        res = rownum;
                    }
                }
                return res;
            }
        }

        public override Boolean ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            // Only the true case changes controls: every column of the first grid band becomes
            // activate-only, the month and number editors become read-only, and both check boxes
            // are disabled. Disabled text is drawn black so it stays legible.
            set
            {
                this.readOnly = value;
                if (this.readOnly)
                {
                    foreach (UltraGridColumn column in this.uGridDocTable.DisplayLayout.Bands[0].Columns)
                    {
                        column.CellActivation = Activation.ActivateOnly;
                        column.CellAppearance.ForeColorDisabled = Color.Black;
                    }
                    this.edNMonthKv.ReadOnly = true;
                    this.edPNum.ReadOnly = true;
                    this.cbH01.Enabled = false;
                    this.cbH01.Appearance.ForeColorDisabled = Color.Black;
                    this.cbH02.Enabled = false;
                    this.cbH02.Appearance.ForeColorDisabled = Color.Black;
                }
            }
        }

        /// <summary>
        /// Запускать перерасчет или нет
        /// </summary>
        public override Boolean AutoCalcDocument
        {
            get
            {
                // Reads and writes the script's permission flag directly. ReCalcTable clears this
                // same flag while it renumbers and then restores the value it found.
                return visualDoc.Script.isScriptAllow;
            }
            set
            {
                visualDoc.Script.isScriptAllow = value;
            }
        }

        public override Boolean BeforeLoad1C()
        {
            return CheckNMonth();
        }

        public override void AfterRefreshSysFields()
        {
            // после загрузки данных из 1С необходимо выполнить пересчет документа
            if (!ReadOnly)
            {
                visualDoc.Script.OpenDocument();
            }
        }

        public override void RefreshDocument()
        {
            this.MAIN.ReloadRow();
            this.TAB1.Reload();
            // Invalidate(false) marks only this control, not its children, for repaint, and Update
            // then paints at once instead of waiting for the message loop.
            this.Invalidate(false);
            this.Update();
        }

        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The as cast yields null for a delegate of any other type, and adding or removing
            // null leaves the event unchanged.
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn ugCol = this.uGridDocTable.ActiveCell.Column;
            // The flag is true only while one of these five columns is being edited. Every other
            // column passes false.
            Boolean fl = ugCol.Key.Equals("NUMIDENT")
               || ugCol.Key.Equals("LN")
               || ugCol.Key.Equals("NM")
               || ugCol.Key.Equals("FTN")
               || ugCol.Key.Equals("ZO");
            Boolean hasRows = TAB1.Count > 0;
            // hasRows is false for an empty TAB1. The handler gets the cell location as table
            // TAB1, the column key and the grid row index.
            DocOperationEnabledEventArgs oeea = new DocOperationEnabledEventArgs(fl, true, hasRows);
            MELVILIA.Report.Control.CellInfo cellInfo = new MELVILIA.Report.Control.CellInfo();
            cellInfo.FieldName = ugCol.Key;
            cellInfo.TableName = "TAB1";
            cellInfo.Line = this.uGridDocTable.ActiveCell.Row.Index;
            this.selectionChangedEventHandler.Invoke(cellInfo, oeea);
        }

        /// <summary>
        /// Посылает в документ сообщения PostMessage об операциях с таблицей
        /// </summary>
        public override void PostDocumentData()
        {
            if (!ReadOnly)
            {
                // A focused editor may not yet have pushed its text into MAIN, so WriteValue
                // forces it. The counter is lowered in finally, so a failed write cannot leave it
                // raised.
                this.MAIN.LockChange++;
                try
                {
                    if (this.edNMonthKv.Focused)
                    {
                        this.edNMonthKv.DataBindings[0].WriteValue();
                    }
                    if (this.edPNum.Focused)
                    {
                        this.edPNum.DataBindings[0].WriteValue();
                    }
                }
                finally
                {
                    this.MAIN.LockChange--;
                }
            }
            // Ends any grid cell edit and commits the row, so pending grid input also reaches
            // TAB1, even in read-only mode.
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Установка системных полей
        /// </summary>
        /// <param name="ds"></param>
        public override void RefreshSysFields(DataSet ds)
        {
            // Copies the first row of the first table into document properties whose names match
            // the column names, ignoring case. Columns with no matching property are skipped.
            DataRow mainRow = ds.Tables[0].Rows[0];

            foreach (DataColumn coll in ds.Tables[0].Columns)
            {
                PropertyInfo prop = this.visualDoc.Properties.FirstOrDefault(p => string.Compare(p.Name, coll.ColumnName, true) == 0);
                if (prop != null)
                {
                    this.visualDoc.SetValue(prop, mainRow[coll.ColumnName]);
                }
            }
        }

        public override void OpenCellDictionary()
        {
        }

        public override void AddTableRow()
        {
            // Nothing is added unless the month passes the check. Editing on an active data row is
            // ended first so its value is kept before the directory picks rows.
            if (!CheckNMonth())
            {
                return;
            }
            if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.IsDataRow)
            {
                this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            }
            CallPhysPersons(null);
        }

        private bool CheckNMonth()
        {
            if (!this.ReadOnly)
            {
                this.MAIN.LockChange++;
                try
                {
                    if (this.edNMonthKv.Focused)
                    {
                        this.edNMonthKv.DataBindings[0].WriteValue();
                    }
                    if (this.edPNum.Focused)
                    {
                        this.edPNum.DataBindings[0].WriteValue();
                    }
                }
                finally
                {
                    this.MAIN.LockChange--;
                }
            }

            // Flushes the focused header editors exactly as PostDocumentData does, so the check
            // sees the value just typed into NMONTHKV.
            return TELDANEXFunc.CheckNMonth(MAIN.NMONTHKV);
        }

        private bool CallPhysPersons(Tab1Row editRow)
        {
            List<Dictionary<string, object>> values;
            if (editRow != null)
            {
                // Edit mode looks up one directory record by the row's NUMIDENT, using an empty
                // string when it is null. An empty result returns false and leaves the row
                // untouched.
                Dictionary<string, object> result = FormZvitSpr.GetRecord(RefBookType.PhysPersons, editRow.NUMIDENT ?? string.Empty);
                if (result.Count < 1)
                {
                    return false;
                }
                values = new List<Dictionary<string, object>>() { result };
            }
            else
            {
                // Add mode asks the directory for any number of records with an empty filter list.
                // A null or empty answer returns false.
                values = FormZvitSpr.GetRecords((int)RefBookType.PhysPersons, new List<string>());
            }

            if (values != null && values.Any())
            {
                // When TAB1 holds only one row and that row is empty, new rows replace it.
                // newLastIndex then points one lower, at the position where the first new row will
                // land.
                Tab1Row row = TAB1.Count == 1 ? (Tab1Row)TAB1[0] : null;
                int newLastIndex = TAB1.Count;
                if (editRow == null && row != null && row.IsEmpty)
                {
                    TAB1.Remove(row);
                    newLastIndex--;
                }
                try
                {
                    // The records are walked from last to first and empty dictionaries are
                    // skipped. In edit mode every pass writes into the same editRow. In add mode
                    // each record gets its own appended row.
                    for (int index = values.Count - 1; index >= 0; index--)
                    {
                        if (values[index].Count == 0)
                        {
                            continue;
                        }

                        row = editRow ?? (Tab1Row)TAB1.AddNew();
                        // This ROWNUM is only provisional; ReCalcTable below renumbers the whole
                        // table in order.
                        row.ROWNUM = (LastPosition + 2) % 10;
                        row.NUMIDENT = mnthPersMain.FormatINN(values[index]["NUM"].ToString(), true).ToUpper();
                        row.LN = values[index]["LASTNAME"] == DBNull.Value ? string.Empty : values[index]["LASTNAME"].ToString().ToUpper();
                        row.NM = values[index]["FIRSTNAME"] == DBNull.Value ? string.Empty : values[index]["FIRSTNAME"].ToString().ToUpper();
                        row.FTN = values[index]["MIDDLENAME"] == DBNull.Value ? string.Empty : values[index]["MIDDLENAME"].ToString().ToUpper();
                        row.Row.SetValue("UKR_GROMAD", values[index]["UKR_GROMAD"]);
                        if (values[index]["SEX"] != null && values[index]["SEX"] != DBNull.Value)
                        {
                            int numST = 0;
                            if (int.TryParse(values[index]["SEX"].ToString(), out numST))
                            {
                                // ST is stored inverted: SEX 0 gives ST "1" and one STNAME letter,
                                // and any other parsed number gives ST "0" and the other letter. A
                                // SEX value that cannot be parsed leaves both fields as they were.
                                row.ST = (numST == 0 ? 1 : 0).ToString();
                                row.Row.SetValue("STNAME", numST == 0 ? "Ч" : "Ж");
                            }
                        }

                        // OTK becomes 1 only when WORKBOOK is present, non-empty and converts to a
                        // non-zero integer. Otherwise it is 0. EXP is derived from WOFEE by the
                        // same rule.
                        if (values[index]["WORKBOOK"] != null && values[index]["WORKBOOK"] != DBNull.Value
                            && !string.IsNullOrEmpty(values[index]["WORKBOOK"].ToString()) && Convert.ToInt32(values[index]["WORKBOOK"]) != 0)
                        {
                            row.OTK = 1;
                        }
                        else
                        {
                            row.OTK = 0;
                        }
                        if (values[index]["WOFEE"] != null && values[index]["WOFEE"] != DBNull.Value
                            && !string.IsNullOrEmpty(values[index]["WOFEE"].ToString()) && Convert.ToInt32(values[index]["WOFEE"]) != 0)
                        {
                            row.EXP = 1;
                        }
                        else
                        {
                            row.EXP = 0;
                        }
                        row.NRM = 0;
                        row.Row.SetValue("NRC", values[index]["NRC"]);
                    }
                    ReCalcTable();
                }
                finally
                {
                    // In add mode the cell NUMIDENT of the first new row is activated, and only if
                    // the grid has a row at that index. Being in finally, this also runs when
                    // filling a row throws.
                    if (editRow == null && newLastIndex < this.uGridDocTable.Rows.Count)
                    {
                        this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[newLastIndex].Cells["NUMIDENT"];
                    }
                }
                return true;
            }
            return false;
        }

        private Boolean CallHbTeldanex02(Tab1Row editRow)
        {
            // Without a month there is no period date, so no lookup is made. The lookup is
            // filtered to the end date of the chosen month within the card's period.
            if (MAIN.NMONTHKV == null)
            {
                return false;
            }
            DateTime dateStr = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            Dictionary<string, object> values = FormZvitSpr.GetRecord((int)RefBookType.HB_TELDANEX_02, editRow.ZO?.ToString() ?? string.Empty, dateStr, dateStr, null);
            // A result with more than one entry counts as found. A NUM that cannot be parsed
            // clears ZO, and true is still returned.
            if (values.Count > 1)
            {
                long num;
                if (long.TryParse(values["NUM"].ToString(), out num))
                {
                    editRow.ZO = num;
                }
                else
                    editRow.ZO = null;

                // Choosing ZO 25 forces EXP to 1, but only when EXP already has a value other than
                // 1. A null EXP stays null.
                if (editRow.ZO != null && editRow.ZO == 25 && editRow.EXP != null && editRow.EXP != 1)
                {
                    editRow.EXP = 1;
                }
                return true;
            }
            return false;
        }

        private Boolean CallHbTeldanex06(Tab1Row editRow)
        {
            if (MAIN.NMONTHKV == null)
            {
                return false;
            }
            DateTime dateStr = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            // Same lookup pattern as CallHbTeldanex02, keyed by PAY_TP against the other
            // directory. It has no follow-up rule on other fields.
            Dictionary<string, object> values = FormZvitSpr.GetRecord((int)RefBookType.HB_TELDANEX_06, editRow.PAY_TP?.ToString() ?? string.Empty, dateStr, dateStr, null);
            if (values.Count > 1)
            {
                long num;
                if (long.TryParse(values["NUM"].ToString(), out num))
                {
                    editRow.PAY_TP = num;
                }
                else
                    editRow.PAY_TP = null;
                return true;
            }
            return false;
        }

        private void AutoFill()
        {
            // The month must pass CheckNMonth before NMONTHKV.Value is read below. A read-only
            // form is never filled.
            if (this.ReadOnly || !CheckNMonth())
            {
                return;
            }
            PersonDS.PHYSPERSONSDataTable tablePhysP = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPersonSpr>().GetPersons(Client.Globals.CurrentFirm, false);

            DateTime wdate = TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            // nDate is one day before the same day of the next month. A wdate of 1 March gives 31
            // March, so the range covers one whole month.
            DateTime nDate = wdate.AddMonths(1).AddDays(-1);

            // The fill replaces the whole table. Rows typed by hand are discarded.
            this.TAB1.Clear();
            foreach (PersonDS.PHYSPERSONSRow rowPhysP in tablePhysP)
            {
                // A person is skipped when name or number is missing, when SPD is set and
                // non-zero, when added after the month ends, or when ended before the month
                // starts. Null dates never exclude anyone.
                if (rowPhysP.IsNAMENull() || string.IsNullOrEmpty(rowPhysP.NAME) || rowPhysP.IsNUMNull() || string.IsNullOrEmpty(rowPhysP.NUM))
                {
                    continue;
                }
                if (!rowPhysP.IsSPDNull() && rowPhysP.SPD != 0)
                {
                    continue;
                }
                if (!rowPhysP.IsDATEADDNull() && rowPhysP.DATEADD > nDate)
                {
                    continue;
                }
                if (!rowPhysP.IsDATEENDNull() && rowPhysP.DATEEND < wdate)
                {
                    continue;
                }

                Tab1Row row = this.TAB1.AddNew() as Tab1Row;
                // As when rows come from the directory, this number is only provisional;
                // ReCalcTable below renumbers the table.
                row.ROWNUM = (LastPosition + 2) % 10;
                row.NUMIDENT = mnthPersMain.FormatINN(rowPhysP.NUM, true).ToUpper();
                row.LN = (rowPhysP.IsLASTNAMENull() ? string.Empty : rowPhysP.LASTNAME.ToUpper());
                row.NM = (rowPhysP.IsFIRSTNAMENull() ? string.Empty : rowPhysP.FIRSTNAME.ToUpper());
                row.FTN = (rowPhysP.IsMIDDLENAMENull() ? string.Empty : rowPhysP.MIDDLENAME.ToUpper());

                if (!rowPhysP.IsUKR_GROMADNull())
                {
                    row.Row.SetValue("UKR_GROMAD", rowPhysP.UKR_GROMAD);
                }
                if (!rowPhysP.IsSEXNull())
                {
                    // Same inverted mapping as the directory path: SEX 0 gives ST "1", and any
                    // other value gives ST "0" with the other letter.
                    row.ST = (rowPhysP.SEX == 0 ? 1 : 0).ToString();
                    row.Row.SetValue("STNAME", (rowPhysP.SEX == 0 ? "Ч" : "Ж"));
                }

                row.OTK = (rowPhysP.IsWORKBOOKNull() || (rowPhysP.WORKBOOK == 0) ? 0 : 1);
                row.EXP = (rowPhysP.IsWOFEENull() || (rowPhysP.WOFEE == 0) ? 0 : 1);
                row.NRM = 0;

                if (!rowPhysP.IsNRCNull())
                {
                    row.Row.SetValue("NRC", rowPhysP.NRC);
                }
            }
            ReCalcTable();

            // If every person was filtered out, one blank row is added so the table is never left
            // empty.
            if (TAB1.Count == 0)
            {
                TAB1.AddNew();
            }

            ToolBase itemSave = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (itemSave != null)
            {
                // Runs the main window's save command by calling the toolbar manager's non-public
                // FireEvent method through reflection with a ToolClick event for the save tool.
                // Nothing happens if the menu has no item named save.
                itemSave.ToolbarsManager.GetType().InvokeMember(
                       "FireEvent",
                       BindingFlags.NonPublic | BindingFlags.Instance |
                       BindingFlags.InvokeMethod,
                       null, itemSave.ToolbarsManager,
                       new object[] { ToolbarEventIds.ToolClick, new ToolClickEventArgs(itemSave, null) });
            }
        }

        public override void CopyTableRows()
        {
            if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.IsDataRow)
            {
                // lastIndex is the grid position just below the active row, where the copy of the
                // active row lands when it is the only row copied.
                int lastIndex = this.uGridDocTable.ActiveRow.Index + 1;
                SelectedRowsCollection rows = this.uGridDocTable.Selected.Rows;
                if (rows.Count == 0)
                {
                    // With nothing selected, the active row is added to the grid selection, so it
                    // stays selected after the copy.
                    rows.Add(this.uGridDocTable.ActiveRow);
                }

                foreach (UltraGridRow uRow in rows)
                {
                    Tab1Row selectedRow = uRow.ListObject as Tab1Row;
                    // Each copy is inserted directly below its source row in TAB1. All fields are
                    // copied except RECNO, CODE, CARDCODE and ROWNUM, which are left for the new
                    // row and for ReCalcTable.
                    Tab1Row newRow = TAB1.AddNew(TAB1.IndexOf(selectedRow) + 1);

                    foreach (PropertyInfo prop in selectedRow.Row.Properties)
                    {
                        if (prop.Name != "RECNO" && prop.Name != "CODE" && prop.Name != "CARDCODE" && prop.Name != "ROWNUM")
                        {
                            newRow.Row.SetValue(prop, selectedRow.Row.GetValue(prop));
                        }
                    }
                }

                ReCalcTable();
                // A single sorted column is removed and added again with the same direction, which
                // makes the grid sort the new rows into place. Sorting on several columns is left
                // as it is.
                if (this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    UltraGridColumn ugCol = this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string key = ugCol.Key;
                    SortIndicator indicator = ugCol.SortIndicator;
                    this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, indicator == SortIndicator.Descending);
                }

                this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[lastIndex].Cells["NUMIDENT"];
            }
        }

        public override void EditTableRow()
        {
        }

        private void ReCalcTable()
        {
            // Change tracing is stopped and script calculation switched off so that rewriting
            // every ROWNUM does not trigger recalculation. Both are restored at the end.
            visualDoc.StopTraceChanges();
            //Включаем/выключаем расчеты в зависимости от н.п.*
            Boolean isCompute = visualDoc.Script.isScriptAllow;

            if (isCompute)
            {
                visualDoc.Script.isScriptAllow = false;
            }
            IDocumentTable tab1 = visualDoc.GetTable("TAB1");
            int maxpos = visualDoc.Report.PageRowsCount;
            PropertyInfo rownumPropertyInfo = tab1.GetPropertyByName("ROWNUM");
            if (rownumPropertyInfo == null)
            {
                return;
            }

            // Numbers rows from 1 up to the page row count and then starts again. With 3 rows per
            // page, five rows get 1, 2, 3, 1, 2. When the page count is 1 or less the count never
            // resets: 1, 2, 3, 4, 5.
            int cnt = 1;
            int rowCount = tab1.GetRowCount();
            for (int index = 0; index < rowCount; index++)
            {
                tab1.GetRow(index).SetValue(rownumPropertyInfo, cnt);
                if (cnt == maxpos && maxpos > 1)
                {
                    cnt = 1;
                }
                else
                {
                    cnt++;
                }
            }

            visualDoc.Script.isScriptAllow = isCompute;
            visualDoc.StartTraceChanges();
        }

        public override void DeleteTableRow()
        {
            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            // Gathers the active row, the rows of selected cells and the selected rows, each row
            // only once. nMinIndex ends as the smallest grid index among them, or 0 when there is
            // no active row.
            int nMinIndex = 0;
            List<Tab1Row> degradantius = new List<Tab1Row>();
            SelectedCellsCollection cells = this.uGridDocTable.Selected.Cells;
            SelectedRowsCollection rows = this.uGridDocTable.Selected.Rows;
            if (this.uGridDocTable.ActiveRow != null)
            {
                if (!this.uGridDocTable.ActiveRow.IsDataRow)
                {
                    return;
                }
                Tab1Row activeRow = (Tab1Row)this.uGridDocTable.ActiveRow.ListObject;
                degradantius.Add(activeRow);
                nMinIndex = this.uGridDocTable.ActiveRow.Index;
            }

            foreach (UltraGridCell cell in cells)
            {
                Tab1Row activeRow = (Tab1Row)cell.Row.ListObject;
                if (!degradantius.Contains(activeRow))
                {
                    degradantius.Add(activeRow);
                    if (cell.Row.Index < nMinIndex)
                    {
                        nMinIndex = cell.Row.Index;
                    }
                }
            }
            foreach (UltraGridRow row in rows)
            {
                Tab1Row activeRow = (Tab1Row)row.ListObject;
                if (!degradantius.Contains(activeRow))
                {
                    degradantius.Add(activeRow);
                    if (row.Index < nMinIndex)
                    {
                        nMinIndex = row.Index;
                    }
                }
            }
            // Nothing is deleted unless there is at least one row and the user confirms.
            if (degradantius.Count > 0 && this.mnthPersMain.AskForDelete())
            {
                foreach (Tab1Row row in degradantius)
                {
                    // Если осталась 1 строка таблицы - у нее все колонки очищаются, а не строка удаляется - это необходимо для выполнятора
                    if (TAB1.Count == 1)
                    {
                        foreach (PropertyInfo pi in TAB1.Tab.Properties)
                        {
                            if (pi.Name == "RECNO" || pi.Name == "CARDCODE" || pi.Name == "CODE")
                            {
                                continue;
                            }
                            currentCollName = pi.Name;
                            row.Row.SetValue(pi, null);
                        }
                    }
                    else
                        TAB1.Remove(row);
                }

                // Grid sorting is saved and cleared before renumbering and then restored with the
                // same directions, so the grid sorts again on the new ROWNUM values.
                Dictionary<string, bool> sorts = new Dictionary<string, bool>();
                foreach (UltraGridColumn ugCol in this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                {
                    sorts.Add(ugCol.Key, ugCol.SortIndicator == SortIndicator.Descending);
                }
                this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                ReCalcTable();
                if (sorts.Count > 0)
                {
                    foreach (KeyValuePair<string, bool> kvp in sorts)
                    {
                        this.uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(kvp.Key, kvp.Value);
                    }
                }

                this.uGridDocTable.Selected.Rows.Clear();
                // The remembered index is clamped to the last remaining grid row and never below
                // 0. That row becomes the only selected row and the active row, and it is scrolled
                // into view.
                if (nMinIndex > this.uGridDocTable.Rows.Count - 1)
                {
                    nMinIndex = this.uGridDocTable.Rows.Count - 1;
                    if (nMinIndex < 0)
                    {
                        nMinIndex = 0;
                    }
                }
                this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[nMinIndex]);
                this.uGridDocTable.ActiveRow = this.uGridDocTable.Selected.Rows[0];
                this.uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(this.uGridDocTable.ActiveRow);
                this.uGridDocTable.Refresh();
            }
        }

        public override void CalcDocument()
        {
            ReCalcE0406SumNarah();
        }

        public override void SetFocus()
        {
            this.uGridDocTable.Focus();
        }

        public override void CheckDocument()
        {
            // Rows are checked from last to first and each error is inserted at the front, so the
            // list ends up in ascending line order. Within one row the entries read FTN, NM, LN.
            for (int index = TAB1.Count - 1; index >= 0; index--)
            {
                // The limit is tested once per row, so the list can grow past 100 by up to the
                // three entries of the last row checked.
                if (visualDoc.ErrorInfoList.Count > 99)
                {
                    return;
                }
                Tab1Row row = (Tab1Row)TAB1[index];
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.LN)))
                {
                    // Errors carry 1-based line numbers, index + 1, which
                    // ErrorListSelectedIndexChanged turns back into a RowIndex.
                    this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), index + 1));
                }
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.NM)))
                {
                    this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), index + 1));
                }
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(row.FTN)))
                {
                    this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(EvreTix.Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), index + 1));
                }
            }
        }

        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            // The filter is turned off first so every row can be found. Lines outside 1 to the
            // grid row count are ignored.
            FilterOff();
            if (line != null && line.Value <= this.uGridDocTable.Rows.Count && line.Value > 0)
            {
                UltraGridRow row = null;
                int crind = line.Value - 1;
                foreach (UltraGridRow r in this.uGridDocTable.Rows)
                {
                    // The grid is searched for the row whose list object has RowIndex equal to
                    // line - 1, because grid order need not match table order.
                    if (r.ListObject is Tab1Row deg && deg.RowIndex == crind)
                    {
                        row = r;
                        row.Activate();
                        break;
                    }
                }
                if (row == null)
                {
                    return;
                }

                // A cell is activated only when the field names an existing, visible column.
                // Otherwise just the row stays active.
                int nCol = this.uGridDocTable.DisplayLayout.Bands[0].Columns.IndexOf(field_name);
                if (nCol >= 0)
                {
                    UltraGridColumn uCol = this.uGridDocTable.DisplayLayout.Bands[0].Columns[nCol];
                    if (!uCol.Hidden)
                    {
                        row.Cells[uCol].Activate();
                    }
                }
            }
        }

        private void uGridDocTable_Error(object sender, ErrorEventArgs e)
        {
            // Only data-format errors get this replacement text. Other error types keep the grid's
            // default message.
            if (e.ErrorType == ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        public override Boolean FormVisible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
                // Showing the form activates its menu and hiding it deactivates the menu, so the
                // menu state follows visibility.
                if (base.Visible)
                {
                    this.ActivateEFormMenu();
                }
                else
                {
                    this.DeactivateEFormMenu();
                }
            }
        }

        public override void SortTableRows()
        {
        }
    }
}
