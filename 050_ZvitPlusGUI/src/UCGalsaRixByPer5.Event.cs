/*
 * Handles toolbar commands for a grid of report documents grouped into packets: moving documents
 * between periods and packets, consolidating, exporting, saving encrypted copies, filtering,
 * searching and toggling grouping. Most commands start with an access check, read the chosen
 * documents from ultraGrid1, work on them through RepManagerObject, ObjHelper.GetReps, GalsaRixEng
 * or DocManager, and then reload the grid with InternalRefreshData followed by RefreshView. Export
 * and save first widen the selection with GetSelectedRows and GetPacketRows, so a packet goes out
 * together with its parent and children. Long operations show a wait panel from the main window
 * and hide it in a finally block, so it is removed even when the operation fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using ZvitClientInterface;
using ZvitData;
using EvreTix;
using EvreTix.Doc;
using EvreTix.galsarix;
using EvreTix.Issuers;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitPlusGUI.Properties;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2, ITabUserControl, ITabUserControl5, ITabUserClose, ISubSysFilter, ITabUserControl4
    {
        #region Tool's Events

        /// <summary>
        /// Has two paths. If the active row is a data row nested under another data row, only that
        /// child is moved, through FormSelPerPackedList, and the method returns. Otherwise every
        /// selected row is collected and moved to a packet for a period the user picks.
        /// </summary>
        public void move_Execute(ToolBase tool)
        {
            // Stops at once when the user may not edit documents.
            if (!IsAccEditDocumentShowMsg) return;
            if (ultraGrid1 != null && ultraGrid1.ActiveRow != null
                && ultraGrid1.ActiveRow.IsDataRow)
            {
                UltraGridRow parentRow = ultraGrid1.ActiveRow.ParentRow;
                if (parentRow != null && parentRow.IsDataRow)
                {
                    // Despite its name, parentCode gets the active row's own CODE, which is the
                    // card code of the child being moved.
                    long parentCode = 0;
                    object sta = ultraGrid1.ActiveRow.Cells["CODE"].Value;
                    // The child is moved only when its CODE is filled and CurSendStt is zero; in
                    // every other case the method still returns without falling through to the
                    // bulk move.
                    if (sta != DBNull.Value && CurSendStt == 0)
                    {
                        parentCode = Convert.ToInt64(sta);
                        // The old parent is read before the move, because after the move the card
                        // points to its new parent.
                        long curIDParent = RepManagerObject.GetIDParentByCardCode(parentCode);

                        long newIDParent =
                            FormSelPerPackedList.MoveChild(parentCode, _PerCombos.PerDate, _PerCombos.PerType, 0, ZvitClientInterface.Client.Globals.CurrentFirm);
                        // A zero result means nothing was moved. Otherwise the old parent's
                        // children are renumbered to close the gap, and then the new parent is
                        // read and its children are renumbered too.
                        if (newIDParent != 0)
                        {
                            RepManagerObject.RenumberChilds(curIDParent);
                            curIDParent = RepManagerObject.GetIDParentByCardCode(parentCode);
                            RepManagerObject.RenumberChilds(curIDParent);
                        }
                        InternalRefreshData();
                        RefreshView();
                    }
                    return;
                }
            }
            // Selection can be by cells or by whole rows, so rows from both lists are merged and
            // each row is kept once.
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (UltraGridCell cell in this.ultraGrid1.Selected.Cells)
            {
                if ((!(rows.Contains(cell.Row))))
                {
                    rows.Add(cell.Row);
                }
            }
            foreach (UltraGridRow row in this.ultraGrid1.Selected.Rows)
            {
                if ((!(rows.Contains(row))))
                {
                    rows.Add(row);
                }
            }
            // The list is never null here, so in practice this only checks for an empty selection;
            // in that case the active row stands in for it.
            if (rows == null || rows.Count == 0)
            {
                if (ultraGrid1.ActiveRow != null)
                {
                    rows = new List<UltraGridRow>(new UltraGridRow[] { ultraGrid1.ActiveRow });
                }
            }

            List<long> rcodes = new List<long>();

            foreach (UltraGridRow row in rows)
            {
                // A CODE of -1, or a null CODE, stays at or below zero, and such rows are left out
                // of the move.
                long id = -1;
                object cell = row.Cells["CODE"].Value;
                if (cell != DBNull.Value)
                {
                    id = Convert.ToInt64(cell);
                }

                if (id > 0)
                {
                    cell = row.Cells["CHARCODE"].Value;
                    // переміщення не розповсюджується на РНН до форми П(Д)П
                    if (cell != DBNull.Value && ZTemplateImplData.IsRNNForm(cell.ToString())) continue;

                    rcodes.Add(id);
                }
            }

            // Nothing is shown if no row gave a usable card code.
            if (rcodes.Count < 1) return;

            // The period dialog starts at the first day of the current month. For example, on the
            // 17th of a month it proposes the 1st of that month, with the default period type.
            using (EvreTix.Doc.FormSelectCopyPeriod pform = new EvreTix.Doc.FormSelectCopyPeriod(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1),
                default(EPeriodType), "Переміщення звіту"))
            {
                if (pform.ShowDialog() == DialogResult.OK)
                {
                    #region рухати все
                    long prmFormCode;
                    long prmidparent;
                    int pCount = rcodes.Count;
                    for (int p = 0; p < pCount; p++)
                    {
                        // Cards that have no form properties, or whose form is not a packet form
                        // for sending, are skipped and keep their current parent.
                        TmplDS.FormPropertyDataTable propData = RepManagerObject.GetFormPropertyByCardCode(rcodes[p]);
                        #region розіслати
                        if (propData.Count != 0)
                        {
                            TmplDS.FormPropertyRow propRow = propData[0];
                            if (RepManagerObject.CheckIsDPAPacketForm(propRow.FORM, PacketFormType.SENDDPA))
                            {
                                // The packet list dialog returns the chosen parent in prmidparent.
                                // If the user cancels, this card is left unchanged and the loop
                                // goes on with the next card.
                                if (FormPacketsList.CallFormPacketsList(propRow.FORM, rcodes[p], ZvitClientInterface.Client.Globals.CurrentFirm, pform.PerDate, pform.PerType, out prmidparent, out prmFormCode, 0, DocPacketOperType.Move))
                                {

                                    // A positive parent means the user picked an existing packet.
                                    // Otherwise a new packet document is created for the chosen
                                    // period and firm, from the main form of the packet
                                    // description, and the card is attached to it.
                                    if (prmidparent > 0)
                                    {
                                        RepManagerObject.SaveDocParent(rcodes[p], prmidparent);
                                    }
                                    else
                                    {
                                        DpaPacketInfo formPacket = RepManagerObject.GetPacketDPAFormList(propRow.FORM, pform.PerDate, 0, false, false);

                                        if (formPacket != null)
                                        {
                                            DocCrtParam prm = new DocCrtParam();
                                            prm.FormCode = formPacket.MainForm;
                                            prm.PerDate = pform.PerDate;
                                            prm.PerType = pform.PerType;
                                            prm.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                                            prm.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                                            prm.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

                                            long resultid = RepManagerObject.CreateDocument(prm);
                                            // Creation is taken to have failed unless a positive
                                            // id comes back; in that case the card keeps its old
                                            // parent.
                                            if (resultid > 0)
                                            {
                                                RepManagerObject.SaveDocParent(rcodes[p], resultid);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    // The grid is reloaded once, after all cards are processed, rather than once
                    // per card.
                    InternalRefreshData();
                    RefreshView();
                    #endregion
                }//диалоговое окно
            }

        }

        public void refresh_Execute(ToolBase tool)
        {
            // Reuses the menu handler; the null sender and arguments show that handler does not
            // depend on them.
            this.refreshToolStripMenuItem_Click(null, null);
        }

        public void filter_on_Execute(ToolBase tool)
        {
            // Button availability is refreshed after the filter changes, because it depends on the
            // filter state.
            miFilterOn_Click(null, null);
            UpdateAccessButtonTool();
        }

        public void filter_off_Execute(ToolBase tool)
        {
            // Only switching the filter off saves the filter state here; switching it on does not.
            miFilterOff_Click(null, null);
            UpdateAccessButtonTool();
            SaveFilterState();
        }

        public override void DoFind(ToolBase tool)
        {
            _GridController.Search();
        }

        #region группировка
        /// <summary>
        /// Shows or hides the group-by box to match the button. When grouping ends up off, it also
        /// removes every sort from the first band and resets column widths.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool gaction = tool as StateButtonTool;
            // The counter is raised while the layout changes and lowered in finally, so the
            // closing PatchSort call runs with the counter back at its earlier value, even if an
            // exception was thrown.
            _PathSortLock++;
            try
            {
                // This is the button's state when the command runs, so a false value means
                // grouping is now being switched off.
                bool previousGroupedState = gaction.Checked;
                SetupGrouping(gaction.Checked);
                if (!previousGroupedState)
                {
                    UltraGridBand band = this.ultraGrid1.DisplayLayout.Bands[0];
                    // Setting the indicator to None takes the column out of SortedColumns, so
                    // index 0 always refers to the next remaining sort. The loop ends only because
                    // of that removal.
                    while (band.SortedColumns.Count > 0)
                    {
                        band.SortedColumns[0].SortIndicator = SortIndicator.None;
                    }
                    // отменяем предыдущую установку
                    SetBandWidth();
                }
            }
            finally
            {
                _PathSortLock--;
                // вдруг где-то сохраняется режим без группировки
                PatchSort(new BeforeSortChangeEventArgs(
                    this.ultraGrid1.DisplayLayout.Bands[0], this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns));
            }
        }
        #endregion



        /// <summary>
        /// Consolidates the selected documents through ObjHelper.GetReps. It needs at least two
        /// selected cards, and at least two of them must share a form.
        /// </summary>
        private void consolidate_mnthPers_Execute(ToolBase tool)
        {
            if (!IsAccEditDocumentShowMsg) return;
            Dictionary<long, long> codes = GetSelConsolidateCodes();
            // GetSelConsolidateCodes returns an empty dictionary when no form repeats, so this
            // check also covers selections where every card has a different form.
            if (codes.Count < 2)
            {
                MsgBox.Show(Properties.GalsaRix.SelectMoreRows);
                return;
            }
            // The wait panel is refreshed right away so it is painted before the long call blocks
            // the UI thread.
            object ufWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Консолідація звітів...");
            (ufWait as UserControl).Refresh();
            try
            {
                try
                {
                    // The returned items are iterated but not used; the grid is rebuilt afterwards
                    // with UpdateGrid.
                    foreach (ConsResultItem resItem in ObjHelper.GetReps.ConsolidateDocumentList(codes, ZvitClientInterface.Client.Globals.UserID))
                    {
                    }
                    UpdateGrid();
                }
                catch (Exception exc)
                {
                    // Unwraps to the innermost exception, so a DocOperationException hidden inside
                    // wrapper exceptions reaches its own handler below.
                    throw exc.GetBaseException();
                }
            }
            catch (DocOperationException exp)
            {
                MsgBox.Show(exp.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (ufWait != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(ufWait);
            }
        }

        /// <summary>
        /// Builds a map from card code to form code for the selected rows, skipping group-by rows,
        /// RNN forms and cells that are empty or not numeric.
        /// </summary>
        private Dictionary<long, long> GetSelConsolidateCodes()
        {
            object[] rows = GridController.GetSelectedRows(ultraGrid1, false);
            Dictionary<long, long> result = new Dictionary<long, long>();
            bool repeatedForm = false;
            foreach (object selected in rows)
            {
                UltraGridRow row = selected as UltraGridRow;
                if (!row.IsGroupByRow)
                {
                    long formCode;
                    object cell = row.Cells["FORM"].Value;
                    // брать, только если заполнен
                    if (cell != null && cell != DBNull.Value &&
                     // брать только если число
                     long.TryParse(cell.ToString(), out formCode) &&
                     !NaklFunction.IsRNNForm(formCode))
                    {
                        cell = row.Cells["CODE"].Value;
                        // брать, только если заполнен
                        if (cell != null && cell != DBNull.Value)
                        {
                            long cardCode;
                            // брать только если число
                            if (!long.TryParse(cell.ToString(), out cardCode)) continue;
                            // The repeat is checked against forms already collected before this
                            // card is added. For example, cards 5 and 9 of form 100 mark the flag
                            // when card 9 is reached.
                            if (result.ContainsValue(formCode))
                            {
                                repeatedForm = true;
                            }
                            // A card code that is already present keeps its first form code.
                            if (!result.ContainsKey(cardCode))
                            {
                                result.Add(cardCode, formCode);
                            }
                        }
                    }
                }
            }
            // When no two collected cards share a form, an empty dictionary is returned in place
            // of the collected one.
            if (!repeatedForm)
            {
                result = new Dictionary<long, long>();
            }
            return result;
        }

        #region экспорт
        /// <summary>
        /// Turns the grid selection into a list of rows. A group-by row is expanded into the rows
        /// under it, a data row is taken as it is, and any other row is taken if one of its visible
        /// cells is selected or active. After that, the child rows of each non-group row are
        /// checked the same way.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            object[] rows = GridController.GetSelectedRows(ug, false);
            // A null selection gives an empty list instead of an error.
            if (rows == null)
            {
                return list;
            }
            foreach (object selected in rows)
            {
                UltraGridRow row = selected as UltraGridRow;
                if (row.IsGroupByRow)
                {
                    this.AddSelectedRows(row, ug, list);
                }
                else
                {
                    if (row.IsDataRow)
                    {
                        list.Add(row);
                    }
                    else
                    {
                        for (int i = 0; i < row.Cells.Count; i++)
                        {
                            if (!row.Cells[i].Column.Hidden)
                            {
                                if (row.Cells[i].Selected || (row == ug.ActiveRow) || (row.Cells[i] == ug.ActiveCell))
                                {
                                    list.Add(row);
                                    break;
                                }
                            }
                        }
                    }
                    // Runs for data rows too, so a selected packet's children are added only when
                    // they are themselves selected or active.
                    this.AddChildSelectedRows(row, ug, list);
                }
            }
            return list;
        }

        /// <summary>
        /// Adds each direct child of the parent's first child band that has a visible cell which is
        /// selected, belongs to the active row or is the active cell. At most one entry is added
        /// per child, because of the break.
        /// </summary>
        private void AddChildSelectedRows(UltraGridRow parent, UltraGrid ug, List<UltraGridRow> lst)
        {
            if (parent.ChildBands != null)
            {
                for (UltraGridRow child = parent.ChildBands.FirstRow; child != null; child = child.GetSibling(SiblingRow.Next))
                {
                    for (int count = child.Cells.Count, i = 0; i < count; i++)
                    {
                        if (!child.Cells[i].Column.Hidden)
                        {
                            if (child.Cells[i].Selected || (child == ug.ActiveRow) || (child.Cells[i] == ug.ActiveCell))
                            {
                                lst.Add(child);
                                break;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Goes down through nested group-by rows. For each data row found, it first adds that
        /// row's qualifying children and then the row itself, if any of its cells is selected or
        /// active.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
        {
            if ((row.ChildBands != null) && (row.ChildBands[0].Rows.Count > 0))
            {
                for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
                {
                    if (row.ChildBands[0].Rows[i].IsGroupByRow)
                    {
                        this.AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                    }
                    else
                    {
                        if (row.ChildBands[0].Rows[i].ChildBands.Count > 0)
                        {
                            this.AddChildSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                        }
                        for (int j = 0; j < row.ChildBands[0].Rows[i].Cells.Count; j++)
                        {
                            // This compares the group-by row, not the data row, with the active
                            // row. So when the group-by row itself is active, every data row under
                            // it is added. Hidden columns are not skipped here.
                            if (row.ChildBands[0].Rows[i].Cells[j].Selected || (row == ug.ActiveRow) || (row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell))
                            {
                                lst.Add(row.ChildBands[0].Rows[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Экспорт выделенных документов
        /// </summary>
        /// <param name="tool"></param>
        public void export_Execute(ToolBase tool)
        {
            // Export needs resave access to the reports subsystem; otherwise the method does
            // nothing.
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;

            List<UltraGridRow> rows = GetSelectedRows(ultraGrid1);
            // Widens the selection so that whole packets are exported.
            rows = GetPacketRows(rows);

            if (rows.Count == 0) return; //нет выбранных строк
            // Called before the wait panel appears, so its message for overdue documents is shown
            // first.
            IsOverdueDocs(rows);    // Сообщение далее для просроченных документов

            if (rows.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                object ufWait = null;
                try
                {
                    try
                    {
                        ufWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.GalsaRix.WaitExportDoc);
                        (ufWait as UserControl).Refresh();
                        List<DataRow> dataRowList = new List<DataRow>();
                        List<DataRow> archiveDataRowList = new List<DataRow>();

                        // список заблокированных документов
                        List<LockDocListItem> lockDocs;

                        // Only rows with a CODE are copied into a typed table, so the
                        // blocked-document check and the typed field access below work on real
                        // documents.
                        RepDS.REPRST2DataTable table9 = new RepDS.REPRST2DataTable();

                        foreach (UltraGridRow row in rows)
                        {
                            if (!((DataRowView)row.ListObject).Row.IsNull("CODE"))
                                table9.ImportRow(((DataRowView)row.ListObject).Row);
                        }

                        // Removes blocked documents from the table and returns them in lockDocs,
                        // which are reported after the loop.
                        GalsaRixEng.RemoveBlockedDocs(table9, EAccessTypeMess.MessExport, false, out lockDocs);

                        foreach (RepDS.REPRST2Row row in table9)
                        {

                            long formCode = row.FORM;
                            // Certificate request forms are never exported from here.
                            if (CertReqFunction.IsCertReqForm(formCode)) continue;

                            //Перевірка прав на експорт
                            if (GalsaRixEng.CheckUserPermForDoc(row, EAccessTypeMess.MessExport))
                            {
                                // Archived documents are sent to the separate archive export and
                                // skip the packet check.
                                if (row.ISARCHIVE == 1)
                                {
                                    archiveDataRowList.Add(row);
                                    continue;
                                }
                                if (ObjHelper.GetReps.CheckIsDPAPacketForm(formCode, PacketFormType.EXPORTDPA))
                                {
                                    // документ формы П(Д)П, документ еще не отправлялся
                                    if ((!row.IsSENDSTTNull() ? row.SENDSTT : 0) == 0)
                                    {
                                        long parentCode = (long)Convert.ChangeType(row.CODE, typeof(long));
                                        long resultID = 0;
                                        if (row["IDPARENT"] != null && row["IDPARENT"] != DBNull.Value)
                                        {
                                            resultID = Convert.ToInt64(row["IDPARENT"]);
                                        }

                                        bool isPacket = false;
                                        // The IDPARENT link is checked when it is set. Otherwise
                                        // the document's own code is checked, which covers a
                                        // document that is itself the packet.
                                        if (resultID > 0)
                                        {
                                            isPacket = ObjHelper.GetReps.CheckParentIsPacketDoc(resultID);
                                        }
                                        else
                                        {
                                            isPacket = ObjHelper.GetReps.CheckParentIsPacketDoc(parentCode);
                                        }

                                        // A not-yet-sent packet form with no packet around it is
                                        // reported by its character code and name, and is left out
                                        // of the export.
                                        if (!isPacket)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            if (row["CHARCODE"] != null && row["CHARCODE"] != DBNull.Value)
                                            {
                                                sb.Append(row["CHARCODE"].ToString());
                                            }
                                            if (row["NAME"] != null && row["NAME"] != DBNull.Value)
                                            {
                                                sb.Append("    ");
                                                sb.Append(row["NAME"].ToString());
                                            }

                                            MsgBox.Show(string.Format(Properties.GalsaRix.DocExpWithoutPacket, sb.ToString()),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            sb.Length = 0;
                                            continue;
                                        }
                                    }
                                }

                                dataRowList.Add(row);
                            }
                        }
                        // Blocked documents are listed once, after the loop, and not one message
                        // per document.
                        GalsaRixEng.ShowBlockingListMsg(EAccessTypeMess.MessExport, lockDocs);
                        DocManager.ExportDocumentList(dataRowList, MenuSubSystem, true, null);
                        DocManager.ExportDocumentListFromArchive(archiveDataRowList, null);
                    }
                    catch (Exception exception1)
                    {
                        // Takes the exception two levels deep when it exists, and otherwise the
                        // caught one, so the handlers below see the real export error.
                        Exception exception = exception1.InnerException?.InnerException ?? exception1;
                        throw exception;
                    }
                }
                catch (ExportZDocXMlException expx)
                {
                    // Error code 10 is passed on to the caller. Any other export error is only
                    // shown to the user.
                    if (expx.ExportErrorCode == 10)
                        throw expx;
                    else
                        MsgBox.Show(expx.Message, ZvitClientInterface.Client.Globals.PrgName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
                finally
                {
                    if (ufWait != null)
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(ufWait);
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Adds, for each data row, its data parent and every child that has a CODE, each only
        /// once, and returns the same list object it was given.
        /// </summary>
        private List<UltraGridRow> GetPacketRows(List<UltraGridRow> selectedRows)
        {
            // The count is read again on every pass, so rows added during the loop are processed
            // as well. For example, selecting child C of packet P adds P, and handling P then adds
            // P's other children.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                UltraGridRow row = selectedRows[i];
                if (row.IsDataRow)
                {
                    if ((row.Cells["CODE"].Value != null) && (row.Cells["CODE"].Value != DBNull.Value))
                    {
                        // The parent is taken only when the row's own CODE is filled, while
                        // children are taken whatever the row's CODE holds.
                        if (row.HasParent())
                        {
                            if (row.ParentRow.IsDataRow && !selectedRows.Contains(row.ParentRow))
                                selectedRows.Add(row.ParentRow);
                        }
                    }
                    if (row.HasChild())
                    {
                        for (UltraGridRow child = row.GetChild(ChildRow.First); child != null; child = child.GetSibling(SiblingRow.Next))
                        {
                            if ((child.Cells["CODE"].Value != null) && (child.Cells["CODE"].Value != DBNull.Value))
                            {
                                if (!selectedRows.Contains(child))
                                    selectedRows.Add(child);
                            }
                        }
                    }
                }
            }
            return selectedRows;
        }

        private void exportEmit_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;
            // Issuer XML export for the period chosen in the period combos; it has the same access
            // check as document export.
            new ExpXMLIssuers(_PerCombos.PerDate, _PerCombos.PerType).ShowExpFrm();
        }

        private void exportKoshtDKU_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;
            // Both trial-budget exports use only the period date, not the period type.
            new EvreTix.Doc.ExportTrialBudget(_PerCombos.PerDate).Export();
        }

        private void exportZKoshtDKU_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;
            new EvreTix.Doc.ExportTrialBudget(_PerCombos.PerDate).ExportZ();
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;
            // exportExcel is set for the length of the grid export and cleared afterwards. The
            // grid is then reloaded, because the export may leave its layout changed.
            exportExcel = true;
            ExportUltraGridToExcel eugte = new ExportUltraGridToExcel(ultraGrid1);
            eugte.Export();
            exportExcel = false;

            InternalRefreshData();
            RefreshView();
        }
        #endregion

        /// <summary>
        /// сохранить в файл
        /// </summary>
        /// <param name="tool"></param>
        public void save_crypt_doc_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ReportsPlus, SettingsType.sttResave, true)) return;
            List<UltraGridRow> rows = GetSelectedRows(ultraGrid1);
            rows = GetPacketRows(rows);
            // In demo mode only one document may be saved at a time; a larger selection shows the
            // license warning and does nothing.
            if ((ZvitClientInterface.Client.Globals.DemoMode) && (rows.Count > 1))
            {
                MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            RepDS.REPRST2DataTable rst = new RepDS.REPRST2DataTable();
            foreach (UltraGridRow row in rows)
            {
                if (!((DataRowView)row.ListObject).Row.IsNull("CODE"))
                    rst.ImportRow(((DataRowView)row.ListObject).Row);
            }
            List<LockDocListItem> sl;
            // Unlike export, this call passes true, and the list of blocked documents that comes
            // back is not used here.
            GalsaRixEng.RemoveBlockedDocs(rst, EAccessTypeMess.MessSaveAs, true, out sl);

            if (rst.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        List<long> codes = new List<long>();
                        foreach (RepDS.REPRST2Row row in rst)
                        {
                            //Перевірка прав на збереження
                            if (GalsaRixEng.CheckUserPermForDoc(row, EAccessTypeMess.MessSaveAs))
                                codes.Add((long)Convert.ChangeType(row.CODE, typeof(long)));
                        }
                        // Nothing is saved and the grid is not reloaded when the permission check
                        // leaves no codes.
                        if (codes.Count > 0)
                        {
                            DocManager.SaveCryptedDoc(codes, MenuSubSystem, null);
                            InternalRefreshData();
                            RefreshView();

                        }
                    }
                    catch (Exception exception1)
                    {
                        Exception exception = exception1.InnerException?.InnerException ?? exception1;
                        throw exception;
                    }
                }
                catch (ExportZDocXMlException expx)
                {
                    // As in export, error code 10 goes to the caller and any other export error is
                    // shown in a message box.
                    if (expx.ExportErrorCode == 10)
                        throw expx;
                    else
                        MsgBox.Show(expx.Message, ZvitClientInterface.Client.Globals.PrgName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

        #region группировка

        /// <summary>
        /// Sets the main window's group-by button to checked when any column of the first band is a
        /// group-by column, and shows or hides the group-by box to match. It does nothing when the
        /// button cannot be found.
        /// </summary>
        private void SetGroupByActionState()
        {
            StateButtonTool gaction = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("groupby_action") as StateButtonTool;
            if (gaction != null)
            {
                bool grouped = false;
                foreach (UltraGridColumn col in this.ultraGrid1.DisplayLayout.Bands[0].Columns)
                {
                    if (col.IsGroupByColumn)
                    {
                        grouped = true;
                        break;
                    }
                }
                gaction.Checked = grouped;
                SetupGrouping(grouped);
            }
        }


        private void SetupGrouping(bool enabled)
        {
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = !enabled;
        }


        #endregion

        private void UCGalsaRixByPer_Load(object sender, EventArgs e)
        {
            RefreshLblPeriod();
        }

        #region
        /// <summary>
        /// The grid layout is saved only while the binding source has a data source; the
        /// configuration is saved in every case.
        /// </summary>
        public override void SaveView()
        {
            if (this.bsRepDS.DataSource != null)
            {
                _GridController.SaveView(false, false, true);
            }
            SaveConfig();
        }

        /// <summary>
        /// True when the binding source exists, has a list and that list holds at least one row.
        /// </summary>
        public bool RowsExist
        {
            get
            {
                return (bsRepDS != null && bsRepDS.List != null && bsRepDS.List.Count > 0);
            }
        }
        #endregion
    }
}
