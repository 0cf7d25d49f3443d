/*
 * Handles record-level work in the register tab: cell-button lookups that fill the document-type,
 * correction-flag and counterparty columns, keyboard paging, input-error handling and automatic
 * numbering of inserted rows. The main window's toolbar tools call the *_Execute methods. These
 * check subsystem access and often save the register through FDocNaklRst.SaveExecute before a
 * server-side fill or before opening a linked document. They then refresh both the main window and
 * this view. UpdateMenu and RefreshView set the shared toolbar tools by name. SetNaklExAccIn and
 * FormatLbl build a list of column totals for a dialog and write the edited totals back to the
 * grid summaries and to the register's main row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;

using ZvitShared.Resource;
using ZvitInterface.Adm;
using ZvitShared;

using ZvitClientInterface.Client;
using ZvitClientInterface.Controls;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinExplorerBar;


namespace EvreTix.Nakl
{
    /// <summary>
    /// UCDocNaklRst - закладка для формирования реестра налоговых накладных
    /// </summary>
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, IDocNaklRstTab
    {
        #region events
        /// <summary>
        /// Обработка нажатия на кнопку внути таблица вывода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            // A blocked or read-only register ignores every lookup, including the counterparty
            // fill further down.
            if (FDocNaklRst.IsBlocked || FDocNaklRst.IsReadonly)
                return;
            if (uGrid.ActiveCell == null)
                return;
            // The start date derived from the period, register type and firm kind is used as both
            // bounds of each catalogue lookup below.
            DateTime date1 = NaklFunction.GetDateBegRnnByRstType(FDocNaklRst.PerDate, FDocNaklRst.RstType, Globals.IsCurrFirmJur);

            Dictionary<string, object> dict;
            UltraGridCell cell = uGrid.ActiveCell;
            // The PKRED lookup passes the current cell value as the starting record, using 0 when
            // the cell is empty. For periods from the cutoff date onward it adds an extra
            // field-type argument.
            if (cell.Column.Key == "PKRED")
            {
                if (date1 >= new DateTime(2011, 3, 1))
                {
                    // fieldType ends up as 2 and is passed only in this branch.
                    int fieldType = 0;
                    fieldType = 2;
                    dict = FormZvitSpr.GetRecord(85, cell.Value == DBNull.Value ? 0 : Convert.ToInt64(e.Cell.Value), date1, date1, fieldType);
                }
                else
                {
                    dict = FormZvitSpr.GetRecord(85, cell.Value == DBNull.Value ? 0 : Convert.ToInt64(e.Cell.Value), date1, date1);
                }
                // A result with more than one entry counts as a chosen record. A single-entry
                // result leaves the cell unchanged.
                if (dict.Count > 1)
                {
                    cell.Value = dict["NUM"].ToString();
                }
            }
            else
            { // вид документа
                if (cell.Column.Key == "TAB1_WMDTYPE_STR")
                {
                    // The catalogue searched depends on IsRVODDoc. The starting value is the row's
                    // hidden TAB1_WMDTYPE code, read with ToString, so the cell must not be null.
                    dict = FormZvitSpr.GetRecord(FDocNaklRst.IsRVODDoc ? 396 : 263, cell.Row.Cells["TAB1_WMDTYPE"].Value.ToString(), date1, date1);
                    if (dict.Count > 1)
                    {
                        // An empty NUM clears the hidden code to DBNull instead of storing an
                        // empty string. The visible column always receives the CHARCODE text.
                        if (!string.IsNullOrEmpty(dict["NUM"].ToString()))
                            cell.Row.Cells["TAB1_WMDTYPE"].Value = dict["NUM"].ToString();
                        else
                            cell.Row.Cells["TAB1_WMDTYPE"].Value = DBNull.Value;
                        string charcode = dict["CHARCODE"].ToString();
                        cell.Row.Cells["TAB1_WMDTYPE_STR"].Value = charcode;
                        // These four codes switch the correction flag on. Choosing another code
                        // never switches it off.
                        if (charcode == "РК" || charcode == "РКУ" || charcode == "РКЕ" || charcode == "РКП")
                        {
                            cell.Row.Cells["TAB1_KOR"].Value = true;
                        }
                        // For ПНЕ the flag is left as it is, and the user is only warned when it
                        // is already set.
                        if (charcode == "ПНЕ")
                        {
                            if ((cell.Row.Cells["TAB1_KOR"].Value != System.DBNull.Value) && (System.Convert.ToBoolean(cell.Row.Cells["TAB1_KOR"].Value) == true))
                            {
                                MsgBox.Show("Увага! Перевірте коректність вибору виду документа. Відмітка \"Коригування\" встановлюється для виду документа РКЕ", MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
            }


            // Rows already linked to a document (NAKLCODE filled) keep their counterparty. Only
            // new, unlinked rows get the name and tax-number fill below.
            if (e.Cell.Row.Cells["NAKLCODE"].Value != DBNull.Value)
                return;
            if (cell.Column.Key == "TAB1_A4" || cell.Column.Key == "TAB1_A5")
            {
                // заполнить контрагента и ИНН
                dict = FormZvitSpr.GetRecord(47, cell.Row.Cells["TAB1_A5"].Value.ToString());
                // Name, tax number and non-resident flag come from the same chosen record, so both
                // columns stay consistent whichever of the two cells was clicked. A null NREZ is
                // stored as 0.
                if (dict.Count > 1)
                {
                    cell.Row.Cells["TAB1_A4"].Value = dict["NAME"].ToString();
                    cell.Row.Cells["TAB1_A5"].Value = dict["INDTAXNUM"].ToString();
                    cell.Row.Cells["TAB1_NREZ"].Value = (dict["NREZ"] == DBNull.Value) ? 0 : dict["NREZ"];
                }
            }
        }

        /// <summary>
        /// обработка клавиши в таблице вывода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 reuses the cell-button handler for the active cell, so keyboard and mouse lookups
            // follow the same path.
            if (e.KeyCode == Keys.F3 && uGrid.ActiveCell != null)
            {
                CellEventArgs eu = new CellEventArgs(uGrid.ActiveCell);
                uGrid_ClickCellButton(sender, eu);
            }
            if (e.KeyCode == Keys.PageUp)
            {
                // CurrPage is 1-based while Items is 0-based, so page N maps to Items[N-1]. For
                // example, on page 3 PageUp selects Items[1], which is page 2. On page 1 nothing
                // happens.
                int page = CurrPage - 1;
                if (page >= 1)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[page - 1];
            }
            if (e.KeyCode == Keys.PageDown)
            {
                int page = CurrPage + 1;
                // PageDown stops at the last page because the target must not exceed Items.Count.
                if (page <= uCEditorPages.Items.Count)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[page - 1];
            }
            if (e.Control)
            {
                // Ctrl+Home and Ctrl+End jump to the first and last page entries.
                if (e.KeyCode == Keys.Home)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[0];
                else if (e.KeyCode == Keys.End)
                    uCEditorPages.SelectedItem = uCEditorPages.Items[uCEditorPages.Items.Count - 1];
            }
        }

        /// <summary>
        /// обработка неправильного формата ввода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string message = "Неправильний формат даних.";
            UltraGridCell activeCell = uGrid.ActiveCell;

            // Date columns get a date-specific message. Every other column except TAB1_A31 gets
            // the generic one.
            if (activeCell.Column.DataType == typeof(DateTime))
                message = "Неправильний формат дати.";
            else if (activeCell.Column.Key == "TAB1_A31")
            {
                // An invalid value in TAB1_A31 is replaced by the fixed value 7 without a message.
                // The original value is not restored.
                activeCell.Value = 7;
                e.RaiseErrorEvent = false;
                return;
            }

            MsgBox.Show(
                message,
                Client.Globals.PrgName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            // Suppressing the grid's own error dialog and restoring the previous value keeps only
            // the MsgBox shown above.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// номер строки в инфрагистиковской таблице соответствует порядковому номеру
        /// в Таб.1 налоговой накладной и заполнению остальных граф этой строки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrid_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Numbering runs only when AutoNum is on and the new row has no TAB1_A1 yet. Rows that
            // arrive with a number keep it.
            if (FDocNaklRst.AutoNum && e.Row.Cells.Exists("TAB1_A1") && e.Row.Cells["TAB1_A1"].Value == DBNull.Value)
            {
                int maxDbNum = 0,
                currNum = 1;

                // RowCount is a field shared across inserts, so a first insert moves it from 0 to
                // 1 before the scan.
                if (RowCount == 0)
                {
                    RowCount++;
                }
                bool flag_res = false;
                // The scan does two things. It checks whether any row's RECNO already equals
                // RowCount, and it finds the largest TAB1_A1 that parses as an integer.
                // Non-numeric numbers are skipped.
                for (int cri = uGrid.Rows.Count - 1; cri >= 0; cri--)
                {
                    var val = uGrid.Rows[cri].Cells["RECNO"].Value;
                    if (val != DBNull.Value)
                    {
                        if (Convert.ToInt64(val) == RowCount)
                        {
                            flag_res = true;
                        }
                    }
                    int res2 = 0;
                    var val2 = uGrid.Rows[cri].Cells["TAB1_A1"].Value;
                    if (val2 != DBNull.Value) { 

                        if (Int32.TryParse(val2.ToString(), out res2)) { 
                            if (res2 > maxDbNum)
                                maxDbNum = res2;
                        }
                    }
                }
                // RowCount advances at most once per insert. Example: RowCount 1 and some row with
                // RECNO 1 gives RECNO 2 for the new row.
                if (flag_res)
                { 
                     RowCount++;
                }

                currNum = RowCount;

                // TAB1_A1 is stored as text, one above the largest numeric value found. For
                // example, rows "1", "2" and "x" give "3", and a grid with no numeric entries
                // gives "1".
                e.Row.Cells["TAB1_A1"].Value = (maxDbNum + 1).ToString();
                e.Row.Cells["RECNO"].Value = currNum;
            }

            // e.Row is the row that was added by the user
            if ((int)FDocNaklRst.RstType >= 5 && (int)FDocNaklRst.RstType < 14 && e.Row.Cells.Exists("TAB1_WMDTYPE_STR") && e.Row.Cells["TAB1_WMDTYPE_STR"].Value == DBNull.Value)
                e.Row.Cells["TAB1_WMDTYPE_STR"].Value = "ПН";    // проставить вид док-та по умолчанию

            // The current department, when one is set, is stamped on every inserted row.
            if (!string.IsNullOrEmpty(Globals.CurrentFirmDept))
            {
                e.Row.Cells["TAB1_DEPT"].Value = Globals.CurrentFirmDept;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// The grid layout is saved before the register decides whether the tab may close, so the
        /// layout is stored even if closing is refused.
        /// </summary>
        public bool CloseQuery()
        {
            SaveView();
            return FDocNaklRst.CloseQuery();
        }

        /// <summary>
        /// Заголовок вкладки
        /// Взята с карточки налоговой накладной
        /// </summary>
        public string Caption
        {
            // Returns the same fixed title for every register.
            get
            {
                return "Реєстр отриманих та виданих податкових накладних";
            }
            // Assignments are ignored.
            set
            {
            }
        }

        /// <summary>
        /// Инициализация встроенных меню
        /// </summary>
        public void RefreshView()
        {
            // _SaveView is set only after LoadView, so loading the layout does not trigger a save
            // of a half-applied layout.
            LoadView();
            _SaveView = true;

            if (!_NewView)
                Client.Globals.MainWindow.MergeToolbar(this);

            // In full interop mode, the 1C load button and the ts/tsState tools are enabled only
            // for an editable register. In other modes they are left untouched here.
            if (Globals.InteropMode == PrgInteropMode.InteropAll)
            {
                ToolBase t = Client.Globals.MainWindow.GetButtonToolByName(btLoad1C.Name);
                if (t != null)
                    t.SharedProps.Enabled = !FDocNaklRst.IsReadonly;
                ts.Enabled = !FDocNaklRst.IsReadonly;
                tsState.Enabled = !FDocNaklRst.IsReadonly;
            }
        }

        internal void DocNaklRst_Add1_Execute(ToolBase tool)
        {
            // Requires Add access and an active row linked to a document with a positive NAKLCODE.
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Add))
                return;
            UltraGrid grid = uGrid;

            if (grid.ActiveRow != null && grid.ActiveRow.Cells["NAKLCODE"].Value != null && grid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
            {
                Int64 pCode = Convert.ToInt64(grid.ActiveRow.Cells["NAKLCODE"].Value);
                // These null checks only reject C# null. A DBNull TAB1_A3 becomes its string form,
                // and a DBNull TAB1_DTVP becomes default(DateTime) below.
                if (pCode > 0 && grid.ActiveRow.Cells["TAB1_A3"].Value != null && grid.ActiveRow.Cells["TAB1_DTVP"].Value != null)
                {
                    Int64 nc = pCode;
                    EPeriodType dt = PerCombos.PerType;
                    DateTime pd = PerCombos.PerDate;
                    string ern = grid.ActiveRow.Cells["TAB1_A3"].Value.ToString();
                    DateTime ddtn = grid.ActiveRow.Cells["TAB1_DTVP"].Value == System.DBNull.Value ? default(DateTime) : Convert.ToDateTime(grid.ActiveRow.Cells["TAB1_DTVP"].Value);

                    // The period type is passed as its integer value together with the period date
                    // from the period combos.
                    FormNaklAdd1.CallFormNaklAdd1(nc, Convert.ToInt32(dt), pd, ern, ddtn);
                }
            }
        }
        /// <summary>
        /// Adjusts the main window's shared tools for this tab. A tool that is not found by name is
        /// skipped.
        /// </summary>
        public void UpdateMenu()
        {
            // вывести меню
            if (!_NewView)
                Client.Globals.MainWindow.MergeToolbar(this);
            ToolBase t;
            t = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_Add1");
            if (t != null)
            {
                // Add1 is always shown but enabled only when the active row is linked to a
                // document and the user has Add access.
                t.SharedProps.Visible = true;
                if (uGrid.ActiveRow != null)
                {
                    if (uGrid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
                        t.SharedProps.Enabled = SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Add);
                    else
                        t.SharedProps.Enabled = false;
                }
                else
                    t.SharedProps.Enabled = false;
            }

            // Both 1C load tools are shown only when the register reports interop as available.
            t = Client.Globals.MainWindow.GetButtonToolByName("load_from_1c");
            if (t != null)
                t.SharedProps.Visible = FDocNaklRst.InteropAvailable;

            t = Client.Globals.MainWindow.GetButtonToolByName(btLoad1C.Name);
            if (t != null)
                t.SharedProps.Visible = FDocNaklRst.InteropAvailable;

            t = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export");
            if (t != null)
                t.SharedProps.Visible = true;
            t = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export_GU");
            if (t != null)
                t.SharedProps.Visible = true;
            t = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_FillDate");
            if (t != null)
                t.SharedProps.Visible = true;
            t = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_FillDept");
            if (t != null)
            {
                // The fill-department tool is only ever shown here, when a current department
                // exists. This method never hides it.
                if (!string.IsNullOrEmpty(Globals.CurrentFirmDept))
                {
                    t.SharedProps.Visible = true;
                }
            }

            t = Client.Globals.MainWindow.GetMenuItemByName("print_selected_rows");
            if (t != null)
                t.SharedProps.Visible = true;

            // Copy and the selection tools are disabled on this tab. The record-import tool is
            // both hidden and disabled.
            t = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (t != null)
                t.SharedProps.Enabled = false;

            t = Client.Globals.MainWindow.GetButtonToolByName("imp_rec");
            if (t != null)
                t.SharedProps.Visible = t.SharedProps.Enabled = false;

            t = Client.Globals.MainWindow.GetButtonToolByName("select");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetButtonToolByName("deselect");
            if (t != null)
                t.SharedProps.Enabled = false;
            t = Client.Globals.MainWindow.GetButtonToolByName("select_all");
            if (t != null)
                t.SharedProps.Enabled = false;

            t = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (t != null)
                t.SharedProps.Visible = true;
            t = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (t != null)
                t.SharedProps.Visible = t.SharedProps.Enabled = true;

            // The period combo is recoloured and the export caption refreshed last, after all tool
            // states are set.
            ColorPerCombo();
            FDocNaklRst.ExpCaptionChange();
        }

        internal void ColorPerCombo()
        {
            // Does nothing while the tab is hidden. Otherwise it colours the main window's copy of
            // the period combo, found by the name of tsComboPeriod.
            if (!this.Visible)
                return;

            PerCombos.ColorPerCombo(Client.Globals.MainWindow.GetComboBoxToolByName(tsComboPeriod.Name));
        }

        internal void add_rec_Execute(ToolBase tool)
        {
            // After jumping to the end, the grid is focused and, if nothing is active, its first
            // row is activated so the following actions have a cell to work on.
            GoToEnd();
            UltraGrid grid = uGrid;

            grid.Focus();
            if (grid.ActiveRow == null && grid.ActiveCell == null && grid.Rows.Count > 0)
                grid.ActiveRow = grid.Rows[0];
            // These four actions run in this order: edit mode is toggled first, then the active
            // cell moves up and back down.
            grid.PerformAction(UltraGridAction.EnterEditMode);
            grid.PerformAction(UltraGridAction.ExitEditMode);
            grid.PerformAction(UltraGridAction.AboveCell);
            grid.PerformAction(UltraGridAction.BelowCell);
        }

        internal void edit_rec_Execute(ToolBase tool)
        {
            // Requires Edit access and an active row linked to a document. Unlinked rows are
            // ignored.
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Edit))
                return;
            UltraGrid grid = uGrid;

            if (grid.ActiveRow == null)
                return;

            if (grid.ActiveRow.Cells["NAKLCODE"].Value != System.DBNull.Value)
            {
                // CurrCode remembers the document being opened, for use outside this method.
                CurrCode = Convert.ToInt64(grid.ActiveRow.Cells["NAKLCODE"].Value);
                object wc = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);
                try
                {
                    try
                    {
                        (wc as UserControl).Refresh();

                        // The row is captured before SaveExecute, and its code is read again after
                        // the save, so the code used is the one held after saving.
                        UltraGridRow actRow = grid.ActiveRow;
                        FDocNaklRst.SaveExecute(false);
                        Int64 code = Convert.ToInt64(actRow.Cells["NAKLCODE"].Value);
                        IReps doc = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                        ZvitInterface.ZDocumentImplData opendoc = doc.OpenDocument(code, false);
                        // The document opens read-only whenever the register is blocked or
                        // read-only. Its allowed operations are set to a fixed flag combination.
                        if (FDocNaklRst.IsBlocked || FDocNaklRst.IsReadonly)
                            opendoc.ReadOnly = true;
                        opendoc.EnableOp = (EnableOperations)19;
                        EvreTix.Doc.DocManager.OpenDocView(opendoc, new InNaklEditParams(), FDocNaklRst._SubSystem);
                    }
                    catch (Exception exception)
                    {
                        // Rethrowing the innermost exception lets a DocOperationException wrapped
                        // by another exception reach the handler below.
                        throw exception.GetBaseException();
                    }
                }
                catch (DocOperationException e)
                {
                    // When opening fails with a DocOperationException, an editable register is
                    // saved again and the error is shown. References to deleted documents are
                    // updated for the register's card, and the view is refreshed.
                    if (!FDocNaklRst.IsBlocked && !FDocNaklRst.IsReadonly)
                        FDocNaklRst.SaveExecute(false);
                    MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    NaklIntf.UpdateDelDocReferences(FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE);
                    // The ancestor three levels up is expected to be the main register control.
                    // Refresh is re-enabled only when it is one.
                    Control control = this.Parent.Parent.Parent;
                    if (control is UCDocNaklRstMain5)
                        (control as UCDocNaklRstMain5).EnableRefresh();

                    Client.Globals.MainWindow.RefreshView(true);
                    CustomRefreshView();
                }
                finally
                {
                    // The wait window is hidden on every path, including exceptions other than
                    // DocOperationException, which still propagate.
                    Client.Globals.MainWindow.HideWait(wc);
                }
            }
        }

        internal void del_rec_Execute(ToolBase tool)
        {
            // Toolbar deletion always asks for confirmation.
            del_rec(true);
        }

        internal void del_rec(bool withQuestion)
        {
            // Requires Edit access. Selected rows take priority over the active row.
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Edit))
                return;
            UltraGrid grid = uGrid;

            if (grid.Selected.Rows.Count > 0)
            {
                // One confirmation covers all selected rows.
                if (withQuestion && MsgBox.Show(
                NaklResource.delrows,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // Each deletion shrinks the selection, so the loop keeps removing index 0 until
                // the selection is empty. Delete(false) suppresses the grid's own prompt.
                while (grid.Selected.Rows.Count > 0)
                    grid.Selected.Rows[0].Delete(false);
            }
            // When no rows are selected, the active row, if any, is offered for deletion
            // instead. It asks only when withQuestion is true.
            else if (grid.ActiveRow != null)
            {
                if (!withQuestion || MsgBox.Show(
                NaklResource.delrows,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
                    grid.ActiveRow.Delete(false);
            }
        }

        internal void DocNaklRst_FillDate_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Edit))
                return;
            if (MsgBox.Show(
                NaklResource.CopyDate,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Runs only when the register has a main row. The register is saved first so the
                // server-side fill works on current data. Both views are then refreshed to show
                // the result.
                if (FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
                {
                    FDocNaklRst.SaveExecute(false);
                    Int64 currCode = FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
                    NaklIntf.FillDateInTab1(currCode);
                    Client.Globals.MainWindow.RefreshView(true);
                    CustomRefreshView();
                }
            }
        }

        internal void DocNaklRst_FillDept_Execute(ToolBase tool)
        {
            // Unlike the date fill, this one asks for no confirmation. It passes the current
            // department for the register's card.
            if (!SubSystemAccess.IsAccess(FDocNaklRst._SubSystem, SettingsType.Edit))
                return;
            if (FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                FDocNaklRst.SaveExecute(false);
                Int64 currCode = FDocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;
                NaklIntf.FillDeptInIncomingRNN(currCode, Globals.CurrentFirmDept);
                Client.Globals.MainWindow.RefreshView(true);
                CustomRefreshView();
            }
        }

        private void RemoveSummariesItem(string key, ref UltraGridBand band)
        {
            // A key that is not present is ignored.
            int index = band.Summaries.IndexOf(key);
            if (index != -1)
                band.Summaries.RemoveAt(index);
        }
        public void ClearCellValue(string colName, int line)
        {
            if (string.IsNullOrEmpty(colName) || line <= 0)
                return;
            uGrid.Rows[line - 1].Cells[colName].Value = System.DBNull.Value;
        }
        public void SetNaklExAccIn()
        {
            // The label list is filled in a fixed order: A6 to A8, then the extra columns, then A9
            // to A14.
            List<Dictionary<string, string>> lst = new List<Dictionary<string, string>>();
            // Runs before the labels are built from the sum3_ fields.
            GetExAccInVal();
            FormatLbl(lst, "TAB1_A6", sum3_a6.ToString());
            FormatLbl(lst, "TAB1_A7", sum3_a7.ToString());
            FormatLbl(lst, "TAB1_A8", sum3_a8.ToString());
            // The ten extra columns are offered only for register types 24 and above.
            if ((int)FDocNaklRst.RstType >= 24)
            {
                FormatLbl(lst, "TAB1_A71", sum3_a71.ToString());
                FormatLbl(lst, "TAB1_A81", sum3_a81.ToString());
                FormatLbl(lst, "TAB1_A72", sum3_a72.ToString());
                FormatLbl(lst, "TAB1_A82", sum3_a82.ToString());
                FormatLbl(lst, "TAB1_A91", sum3_a91.ToString());
                FormatLbl(lst, "TAB1_A101", sum3_a101.ToString());
                FormatLbl(lst, "TAB1_A111", sum3_a111.ToString());
                FormatLbl(lst, "TAB1_A121", sum3_a121.ToString());
                FormatLbl(lst, "TAB1_A73", sum3_a73.ToString());
                FormatLbl(lst, "TAB1_A83", sum3_a83.ToString());
            }
            FormatLbl(lst, "TAB1_A9", sum3_a9.ToString());
            FormatLbl(lst, "TAB1_A10", sum3_a10.ToString());
            FormatLbl(lst, "TAB1_A11", sum3_a11.ToString());
            FormatLbl(lst, "TAB1_A12", sum3_a12.ToString());
            FormatLbl(lst, "TAB1_A13", sum3_a13.ToString());
            FormatLbl(lst, "TAB1_A14", sum3_a14.ToString());
            // Changes are applied only when the dialog returns true.
            if (FormExAccIn.CallFormExAccIn(lst))
            {
                foreach (Dictionary<string, string> dic in lst)
                {
                    double val = 0;
                    // A value that fails to parse becomes 0.
                    double.TryParse(dic["val"], out val);
                    // Each edited value replaces the column's summary calculator, so the footer
                    // shows the entered figure. It is also copied to the matching A3_ field of the
                    // main row.
                    uGrid.DisplayLayout.Bands[0].Summaries[dic["key"]].CustomSummaryCalculator = new CustomSummary(val);
                    switch (dic["key"])
                    {
                        case ("TAB1_A6"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_6 = val;
                            break;

                        case ("TAB1_A7"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_7 = val;
                            break;

                        case ("TAB1_A8"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_8 = val;
                            break;

                        case ("TAB1_A9"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_9 = val;
                            break;

                        case ("TAB1_A10"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_10 = val;
                            break;

                        case ("TAB1_A11"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_11 = val;
                            break;

                        case ("TAB1_A12"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_12 = val;
                            break;

                        case ("TAB1_A13"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_13 = val;
                            break;

                        case ("TAB1_A14"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_14 = val;
                            break;

                        case ("TAB1_A71"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_71 = val;
                            break;

                        case ("TAB1_A81"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_81 = val;
                            break;

                        case ("TAB1_A72"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_72 = val;
                            break;

                        case ("TAB1_A82"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_82 = val;
                            break;

                        case ("TAB1_A73"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_73 = val;
                            break;

                        case ("TAB1_A83"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_83 = val;
                            break;

                        case ("TAB1_A91"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_91 = val;
                            break;

                        case ("TAB1_A101"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_101 = val;
                            break;

                        case ("TAB1_A111"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_111 = val;
                            break;

                        case ("TAB1_A121"):
                            FDocNaklRst.DS.FJ1201501_MAIN[0].A3_121 = val;
                            break;

                        // Keys without a case change only the grid summary.
                        default:
                            break;
                    }
                }
            }
        }
        private void FormatLbl(List<Dictionary<string, string>> lst, string colName, string sum1_val)
        {
            // The caption combines the part of the header after its last line break with the part
            // before it. For example, a header "Name\n7" gives "Табл. 1 гр.7 - Name". A header
            // with no line break gives "Табл. 1 гр. - " followed by the whole header, with breaks
            // turned into spaces.
            StringBuilder s = new StringBuilder();
            s.Append("Табл. 1 гр.");

            string new_caption = string.Empty;
            int loc = uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.LastIndexOf('\n');
            if (loc != -1)
                new_caption = uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Substring(loc + 1);

            s.Append(new_caption);
            s.Append(" - ");
            if (loc != -1)
                s.Append(uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Remove(loc).Replace('\n', ' '));
            else
                s.Append(uGrid.DisplayLayout.Bands[0].Columns[colName].Header.Caption.Replace('\n', ' '));

            Dictionary<string, string> dic = new Dictionary<string, string>();

            // The entry's key is the column key. SetNaklExAccIn uses it to find the summary and
            // the main-row field to update.
            dic.Add("key", uGrid.DisplayLayout.Bands[0].Columns[colName].Key);
            dic.Add("caption", s.ToString());
            // The value is kept as text. It is parsed back to a number only after the dialog
            // closes.
            dic.Add("val", sum1_val);
            lst.Add(dic);
        }
        #endregion
    }
}
