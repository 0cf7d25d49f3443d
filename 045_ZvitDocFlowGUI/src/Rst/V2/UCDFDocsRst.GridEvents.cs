/*
 * Handles toolbar commands and grid events for a document list: copying documents, sending
 * paper-print queries, sending group replies, opening the current document, and building and
 * exporting protocols for the selected documents. Most commands start from GetDocInfoList(), which
 * gives the selected documents, and pass that list on to PDRstUtils or other helpers. When more
 * than one row or cell is selected, a sum tooltip is built in three steps.
 * UGDocs_AfterSelectChange fills the shared ListOfSelectedRows, BuildMapSumsDict totals three sum
 * columns, and GetTooltipText formats the result into TooltipText. UGDocs_MouseMove and
 * ugDocs_MouseEnterElement then show that text only while the mouse is over a cell of a selected
 * row.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using EvreTix.VALRERELDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        #region назначение команд тулбара

        /// <summary>
        /// Copies the selected documents. Incoming documents that are waiting to be sent and have
        /// type RrtRpt or RrsRpt are first dropped from the list, and the warning is shown at most
        /// once however many of them are dropped. If a new card code comes back and the system is
        /// not Windows 2000, the new card is opened and the separate copies are closed. Otherwise
        /// each copy opens in the view that matches the interop mode.
        /// </summary>
        public void copy_Execute(ToolBase t)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            bool showWarn = false;
            for (int i = 0; i < docsInfo.Count; i++)
            {
                if (docsInfo[i].Route == (int)RTFDocRoute.In &&
                    docsInfo[i].SendStt == (int)DocSendStt.SendWait)
                {
                    if (docsInfo[i].SDocType == (int)DocTypes.RrtRpt || docsInfo[i].SDocType == (int)DocTypes.RrsRpt)
                    {
                        if (showWarn == false)
                        {
                            showWarn = true;
                            MsgBox.Show(DFResource.WarnCopyIncoming, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // RemoveAt shifts the later items down, so i-- makes the next pass look at
                        // the item that moved into slot i. Without it, the item right after a
                        // removed one would be skipped.
                        docsInfo.RemoveAt(i);
                        i--;
                    }
                }
            }

            // If every selected document was dropped, there is nothing left to copy.
            if (docsInfo.Count == 0)
                return;

            long newCardCode = -1;
            List<ZDocumentImplData> docList = null;
            // newCardCode and docList are read straight after this call, so the code expects the
            // delegate to have finished by then. newCardCode stays -1 unless the copy sets it.
            Utils.RunInThread(delegate () { docList = PDRstUtils.copy_Execute(RTFDocPart.FillInByUser, docsInfo, this.AccessSettings, true, out newCardCode); });

            if (newCardCode > 0 && EvreTix.VALRERELDoc.VALRERELDocHelper.IsWindows2000() == false)
            {
                UCDoc.Run(new UCDocRunParams { CardCode = newCardCode, RtfPartMode = RTFDocPart.FillInByUser });
                _DelayUpdating = true;

                if (docList != null)
                {
                    // The new card is already open, so the copies returned in docList are closed
                    // here.
                    foreach (ZDocumentImplData docitem in docList)
                        GetReps.CloseDocument(docitem.FCardCode);
                }

                return;
            }

            if (docList != null)
            {
                foreach (ZDocumentImplData docitem in docList)
                {
                    // NDIConnection mode uses UCDocMain; every other mode uses UCDocMain2. Both
                    // get the NAKLDFAPSEND subsystem, which is the same value that GetSubSystem
                    // returns.
                    if (Client.Globals.InteropMode == PrgInteropMode.NDIConnection)
                        EvreTix.UCDocMain.OpenDocView(docitem, new EvreTix.Nakl.OutNaklEditParams(), SubSystems.NAKLDFAPSEND);
                    else
                        EvreTix.UCDocMain2.OpenDocView(docitem, new EvreTix.Nakl.OutNaklEditParams(), SubSystems.NAKLDFAPSEND);
                }

                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Splits the selection into two lists for one print query. DF XML protocol documents
        /// (RrtRpt/RrsRpt) go into protocolCodes and all other documents go into cardCodes.
        /// </summary>
        private void query_paper_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            if (docs is null || docs.Count == 0)
                return;

            List<long> cardCodes = [];
            List<long> protocolCodes = [];
            foreach (var doc in docs)
            {
                if (doc.SDocType == (int)DocTypes.RrtRpt || doc.SDocType == (int)DocTypes.RrsRpt) //DF XML protocols
                    protocolCodes.Add(doc.CardCode);
                else
                    cardCodes.Add(doc.CardCode);
            }

            // This is true whenever the selection was not empty, because every document lands in
            // one of the two lists.
            if (cardCodes.Count > 0 || protocolCodes.Count > 0)
                new ZvitShared.Helpers.PrintQuerySender(Client.Globals.Ctx, cardCodes, protocolCodes).SendQuery(false);
        }

        /// <summary>
        /// Sends a group reply with the flag set to true. The grid reloads only when SendRplGrp
        /// returns true.
        /// </summary>
        private void sendkvtgrp_Execute(ToolBase tool)
        {
            var docsInfo = GetDocInfoList();
            if ((docsInfo != null) && (docsInfo.Count > 0))
            {
                if (PDRstUtils.SendRplGrp(docsInfo, true))
                    ShowDocs();
            }
        }

        /// <summary>
        /// Sends the same group reply with the flag set to false. Unlike sendkvtgrp_Execute, it
        /// reloads the grid whatever the result.
        /// </summary>
        private void sendkvtgrp_reject_Execute(ToolBase tool)
        {
            var docsInfo = GetDocInfoList();
            if ((docsInfo != null) && (docsInfo.Count > 0))
            {
                PDRstUtils.SendRplGrp(docsInfo, false);
                ShowDocs();
            }
        }

        private void reglimit_Execute(ToolBase tool)
        {
        }

        #endregion

        #region события и вспомогательные методы меню

        private void bntShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Cells in the filter row are ignored. Otherwise the current record opens from the archive
        /// or from the live store, depending on isInArchive. Nothing happens if GetCurDocRecInfo
        /// returns false.
        /// </summary>
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell)
                return;
            bool isIncoming;
            long iCardCode;
            string sDocName;
            RTFDocRoute docPart;
            bool isInArchive;
            var PresetSendDestination = MailAddrType.Default;
            long RcptId;

            if (GetCurDocRecInfo(out isIncoming, out iCardCode, out sDocName, out docPart,  out isInArchive, out PresetSendDestination, out RcptId))
            {
                if (!isInArchive)
                    OpenDocView(iCardCode, isIncoming, false, sDocName, docPart, RcptId);
                else
                    OpenDocViewFromArchive(iCardCode, isIncoming, sDocName, docPart, activateControl: true);
            }
        }

        /// <summary>
        /// Hit-tests a point given in grid client coordinates and returns the row that owns the
        /// element there. It returns null when no element is found or when the element is not
        /// inside a row. Any exception is caught, and the method then returns whatever currentRow
        /// held at that moment.
        /// </summary>
        public static UltraGridRow GetRowAtPoint(Point aPoint, UltraGrid grid)
        {
            UIElement aUiElement = default;
            UltraGridRow currentRow = default;
            try
            {
                aUiElement = grid.DisplayLayout.UIElement.ElementFromPoint(aPoint);
                if (aUiElement is null) return null;
                currentRow = (UltraGridRow)aUiElement.GetContext(typeof(UltraGridRow));
            }
            catch
            {
            }

            return currentRow;
        }

        /// <summary>
        /// Rebuilds ListOfSelectedRows and the sum tooltip after each selection change. A single
        /// selected cell or row counts as no selection. Selected rows take priority over selected
        /// cells. Cells are used only when no rows are selected, and each cell's row is added once.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (!_ShowRVSDocsSelSums) { toolTipInfo.ToolTipText = null; return; }

            var selected = UGDocs.Selected;
            var selCells = selected?.Cells is { Count: > 1 } ? selected.Cells : null;
            var selRows = selected?.Rows is { Count: > 1 } ? selected.Rows : null;

            ListOfSelectedRows.Clear();

            if (selCells is null && selRows is null)
            {
                toolTipInfo.ToolTipText = null;
                return;
            }

            if (selRows is not null)
                ListOfSelectedRows.AddRange(selRows.Cast<UltraGridRow>());

            Dictionary<string, decimal> mapSums;
            // Several cells in the same row add that row only once. For example, three cells
            // spread over two rows give two rows.
            if ((ListOfSelectedRows.Count == 0) && (selCells is not null))
            {
                foreach (var cell in selCells)
                {
                    if (!ListOfSelectedRows.Contains(cell.Row))
                        ListOfSelectedRows.Add(cell.Row);
                }
            }

            //BuildMapSumsDict
            mapSums = BuildMapSumsDict(ListOfSelectedRows);

            // TooltipText is built only when there is at least one sum, so an empty result
            // clears the text.
            if (mapSums is not null && mapSums.Count > 0)
                TooltipText = GetTooltipText(mapSums, ListOfSelectedRows.Count);
            else
            {
                TooltipText = null;
                toolTipInfo.ToolTipText = null;
            }
        }

        /// <summary>
        /// Built again on each access as the set union of the two column arrays, so a column that
        /// appears in both arrays appears only once.
        /// </summary>
        private string[] ColsToFormatWithSeparatedThousands => SUMS_PDV_COLS.Union(SUMS_PDV_COLS_PERCENTS).ToArray();

        /// <summary>
        /// Построить условный ключ / сумма
        /// </summary>
        /// <param name="selectedRows">Выделенные строки</param>
        private Dictionary<string, decimal> BuildMapSumsDict(List<UltraGridRow> selectedRows)
        {
            // Fewer than two rows gives null. The caller then clears TooltipText.
            if (selectedRows is null || (selectedRows.Count < 2)) return null;
            // Only the first three entries of SUMS_PDV_COLS are read, and each one is paired with
            // the label at the same index in SumTxtArray. Both arrays must therefore hold at least
            // three items. DBNull cells are skipped, so a label appears only if at least one
            // selected row has a value in that column. For example, if column 0 holds 100 and 50.5
            // in two rows, the result maps SumTxtArray[0] to 150.5.
            var mapSum = new Dictionary<string, decimal>();

            foreach (var row in selectedRows)
            {
                for (int i = 0; i < 3; i++)
                {
                    string col = SUMS_PDV_COLS[i];
                    UltraGridCell cell = row.Cells[col];
                    var value = cell.Value;
                    if (value.GetType() == typeof(DBNull))
                        continue;
                    string labelKey = SumTxtArray[i];
                    decimal sum = mapSum.ContainsKey(labelKey) ? mapSum[labelKey] : 0;
                    sum += Convert.ToDecimal(value);
                    mapSum[labelKey] = sum;
                }
            }

            return mapSum;
        }

        /// <summary>
        /// Отобразить данные
        /// </summary>
        /// <param name="mapSums">Условные сумми</param>
        /// <param name="iSelectedRows"></param>
        private string GetTooltipText(Dictionary<string, decimal> mapSums, int iSelectedRows)
        {
            // Starts with a blank line, then writes one line per sum using the format #,##0.00, so
            // 1234.5 becomes "1,234.50" with the current culture's separators. Another blank line
            // follows, then the row count in the format #,###, so 1500 becomes "1,500". The count
            // is always at least 2 here, so the #,### format never meets zero, which it would
            // print as an empty string.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine();
            foreach (KeyValuePair<string, decimal> item in mapSums)
            {
                string strValue = item.Value.ToString("#,##0.00");
                stringBuilder.AppendLine(" " + item.Key + " = " + strValue + " ");
            }

            stringBuilder.AppendLine();

            stringBuilder.AppendLine(string.Format("{0} = {1:#,###}", SelectedRecordsTxt, iSelectedRows));

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Сдвинуть курсор чтобы Tooltip закрылся
        /// </summary>
        /// <remarks>
        /// Костыль. Tooltip почему-то не закрывается
        /// </remarks>
        private static void ShiftMouseCursor()
        {
            // The cursor moves one pixel right and one pixel up, then returns to where it was. The
            // net position does not change, but Windows sees two mouse moves.
            Point currentMousePos = Cursor.Position;
            Point pointShift = new Point(Control.MousePosition.X + 1, Control.MousePosition.Y - 1);
            Cursor.Position = pointShift;
            Cursor.Position = currentMousePos;
        }

        /// <summary>
        /// Текст tooltip
        /// </summary>
        private string TooltipText { get; set; }

        /// <summary>
        /// Включить/выключить tooltip
        /// </summary>
        private bool IsMouseOverSelectedRow
        {
            // This property can only be set. The flag, the manager's Enabled state, the tooltip
            // text, the title and the enabled state of toolTipInfo are all switched together. When
            // the value is false, any tooltip already on screen is also hidden.
            set
            {
                isShowTooltip = value;
                this.ultraToolTipMgr.Enabled = isShowTooltip;
                toolTipInfo.ToolTipText = isShowTooltip ? TooltipText : null;
                toolTipInfo.ToolTipTitle = isShowTooltip ? TooltipTitleStr : null;
                toolTipInfo.Enabled = isShowTooltip ? DefaultableBoolean.True : DefaultableBoolean.False;
                if (!ultraToolTipMgr.Enabled)
                    ultraToolTipMgr.HideToolTip();
            }
        }

        /// <summary>
        /// Turns the sum tooltip on only when the row under the mouse is one of ListOfSelectedRows.
        /// Rows are compared by reference. The tooltip is turned off when sums are disabled, when
        /// fewer than two rows are selected, or when there is no row under the mouse.
        /// </summary>
        protected override void UGDocs_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_ShowRVSDocsSelSums || ListOfSelectedRows.Count < 2)
            {
                IsMouseOverSelectedRow = false;
                return;
            }

            // Control.MousePosition is in screen coordinates. GetRowAtPoint needs grid client
            // coordinates, so the point is converted first.
            UltraGridRow upp = GetRowAtPoint(UGDocs.PointToClient(Control.MousePosition), UGDocs);

            if (upp == null)
            {
                IsMouseOverSelectedRow = false;
                return;
            }

            foreach (UltraGridRow row in ListOfSelectedRows)
            {
                if (row == upp)
                {
                    IsMouseOverSelectedRow = true;
                    return;
                }
            }

            //не найти строку
            IsMouseOverSelectedRow = false;
        }

        #endregion

        #region установка фильтра
        /// <summary>
        /// Fills the first row of the given table with default filter values: the INPAKT_DF
        /// document type, both period bounds set to DateTime.MinValue as "01.01.0001", empty
        /// partner fields, and NotDefined for route and subroute. The table must already contain a
        /// row, because Rows[0] throws on an empty table. AcceptChanges marks these defaults as the
        /// unchanged state of the row.
        /// </summary>
        public void FillFilter(DataTable emptyTbl)
        {
            DataRow row = emptyTbl.Rows[0];
            row["DOCTYPE"] = (int)DocTypes.INPAKT_DF;
            row["PERFROM"] = row["PERTO"] = DateTime.MinValue.ToString("dd.MM.yyyy");
            row["PARTNEREDRPOU"] = row["PARTNERDEPT"] = string.Empty;
            row["ROUTE"] = (int)DocRouteFilter.NotDefined;
            row["SUBROUTE"] = (int)DocRouteFilter.NotDefined;

            emptyTbl.AcceptChanges();
        }

        public void ApplyFilter(Dictionary<string, string> filtdict)
        {
            throw new InvalidOperationException("Operation excluded");
        }

        private void SelectOptionSet(Dictionary<string, string> filtdict, string optionSet)
        {
            throw new InvalidOperationException("Operation excluded");
        }
        #endregion

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _LockRefresh is above zero, a new month selection does not reload the grid.
            if (_LockRefresh > 0)
                return;
            ShowDocs();
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works the same way for the year: a positive _LockRefresh blocks the reload.
            if (_LockRefresh > 0)
                return;

            ShowDocs();
        }

        /// <summary>
        /// Nothing is done while the filter row is visible. Enter opens the current document the
        /// same way a double-click does, and marks the key as handled. Ctrl+A turns _DelayTimer off
        /// and on again, which starts its wait over, so each new Ctrl+A postpones the delayed work.
        /// </summary>
        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            if (ugDocs.Rows.FilterRow.Hidden == false)
                return;

            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                bool isIncoming;
                long iCardCode;
                string sDocName;
                RTFDocRoute docPart;
                bool isInArchive;
                var PresetSendDestination = MailAddrType.Default;
                long RcptId;

                if (GetCurDocRecInfo(out isIncoming, out iCardCode, out sDocName, out docPart, out isInArchive, out PresetSendDestination, out RcptId))
                {
                    if (!isInArchive)
                        OpenDocView(iCardCode, isIncoming, false, sDocName, docPart,RcptId);
                    else
                        OpenDocViewFromArchive(iCardCode, isIncoming, sDocName, docPart, activateControl: true);
                }
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        private void show_window_Execute(ToolBase tool)
        {
            bool IsIncomingDoc, IsInArchive;
            long iCardCode;
            string sDocName;
            RTFDocRoute docPart;
            var PresetSendDestination = MailAddrType.Default;
            long RcptId;

            // The return value of GetCurDocRecInfo is ignored. The window opens only if a card
            // code above zero came back.
            GetCurDocRecInfo(out IsIncomingDoc, out iCardCode, out sDocName, out docPart, out IsInArchive, out PresetSendDestination, out RcptId);
            if (iCardCode > 0)
                DocManager.show_window(iCardCode);

        }

        public override SubSystems GetSubSystem()
        {
            return SubSystems.NAKLDFAPSEND;
        }

        public bool UsedFRTmpl()
        {
            return true;
        }

        private void ubCloseNaklInfo_Click(object sender, EventArgs e)
        {
            upNaklSwitchInfo.Visible = false;
        }

        /// <summary>
        /// Builds a protocol for each selected document that has a matching row in the grid. The
        /// match compares CODE with the card code across all rows that are not group-by rows, and
        /// documents without a matching row are skipped. Entries where CreateDocProtocol returned a
        /// nonzero code go into failedFileList and are exported. Entries with code 0 and a file
        /// name go into successFileList and are reported as not formed.
        /// </summary>
        private void doc_info_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            if (docs.Count == 0)
                return;

            object mod = null;
            List<(string, string)> successFileList = new();
            List<(long, string)> failedFileList = new();
            int successCnt = 0;
            try
            {
                // The wait text ends in a singular or plural form depending on whether one
                // document or several are selected.
                mod = Client.Globals.MainWindow.ShowWait("Зачекайте, триває формування протокол" + (docs.Count == 1 ? "у..." : "ів..."));
                foreach (var d in docs)
                {
                    var cardCode = d.CardCode;
                    DFDocsDS.GALSARIXRow rec = null;
                    foreach (UltraGridRow work in ugDocs.Rows.GetAllNonGroupByRows())
                    {
                        DataRowView dataRowView = work.ListObject as DataRowView;
                        if (dataRowView != null)
                        {
                            if (dataRowView.Row is DFDocsDS.GALSARIXRow rstRow)
                                if (rstRow.CODE == cardCode)
                                {
                                    rec = rstRow;
                                    break;
                                }
                        }
                    }

                    if (rec is not null)
                    {
                        var param = new RTFDocCrtParam()
                        {
                            IsUserTmpl = false,
                            IDOrg = Client.Globals.CurrentFirm,
                            OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                            CrtUserId = Client.Globals.UserID,
                            _RtfDocPart = RTFDocPart.FillInByUser
                        };

                        string docName;
                        if (!System.DBNull.Value.Equals(rec["DOCNAME"]))
                        {
                            // For a record with ISCARD equal to 0, the name is built as "DOCNAME
                            // №DOCNUM від date", and a null number or date leaves an empty gap in
                            // its place. For a card, DOCNAME is used as it is. A null DOCNAME
                            // makes the name come from GetRTFs.GetDocName instead.
                            docName = rec.ISCARD == 0 ? $"{rec.DOCNAME} №{(rec.IsDOCNUMNull() ? String.Empty : rec.DOCNUM)} від {(!rec.IsDOCDATENull() ? rec.DOCDATE.ToShortDateString() : String.Empty)}" : rec.DOCNAME;
                        }
                        else
                        {
                            docName = GetRTFs.GetDocName(rec.CODE);
                        }

                        var newDocCode = GetRtfDoc.CreateDocProtocol(param, rec.CODE, rec.CHARCODE, docName, out string outFileName);
                        if (newDocCode == 0 && !string.IsNullOrEmpty(outFileName))
                        {
                            successFileList.Add((docName, outFileName));
                            successCnt++;
                        }
                        else
                        {
                            failedFileList.Add((newDocCode, docName));
                        }
                    }
                }

                // If no document produced a nonzero code, a "no data" message is shown and the
                // method returns early. The finally block still runs.
                if (failedFileList.Count == 0)
                {
                    MsgBox.Show((docs.Count == 1) ? "Відсутні дані для формування протоколу документа." : "Відсутні дані для формування протоколів документів.");
                    return;
                }

                if (successFileList.Count > 0)
                {
                    string msg;
                    if (successFileList.Count == 1)
                    {
                        msg = "Документ \"" + successFileList[0].Item1 + "\" не сформовано: " + successFileList[0].Item2;
                    }
                    else
                    {
                        msg = "Відсутні дані для формування протоколів деяких документів.";
                    }
                    MsgBox.Show(msg);
                }

                // A single protocol is exported with a null folder. Several protocols are exported
                // into one folder chosen by the user, and nothing is exported if the user cancels
                // the dialog.
                if (failedFileList.Count == 1) //no selection, works on single docs only
                {
                    var (newDocCode, docName) = failedFileList[0];
                    PDRstUtils.ExportDocProtocol(newDocCode, docName, null);
                }
                else if (failedFileList.Count > 1)
                {
                    using (var folderDialog = new FolderBrowserDialog())
                    {
                        var result = folderDialog.ShowDialog();
                        if (result != DialogResult.OK)
                            return;
                        var outFolder = folderDialog.SelectedPath;
                        foreach (var (newDocCode, docName) in failedFileList)
                        {
                            PDRstUtils.ExportDocProtocol(newDocCode, docName, outFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час формування протоколу виникла помилка: " + ex.Message);
                MELVILIA.Config.Logger.LogError(ex.ToString());
            }
            finally
            {
                // This cleanup runs after export, after an error and after a cancel. Every
                // protocol document with a positive code is closed and then deleted. The wait
                // window is hidden last.
                foreach (var (newDocCode, docName) in failedFileList)
                {
                    if (newDocCode > 0)
                    {
                        GetReps.CloseDocument(newDocCode);
                        GetReps.DeleteDocument(newDocCode);
                    }
                }
                Client.Globals.MainWindow.HideWait(mod);
            }
        }

        /// <summary>
        /// Enables the tooltip manager only while the mouse is over a grid cell and tooltip text
        /// already exists. Outside cells the manager is disabled. Text is cleared when sums are
        /// switched off.
        /// </summary>
        private void ugDocs_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (!_ShowRVSDocsSelSums)
            {
                toolTipInfo.ToolTipText = null;
                return;
            }

            var aUIElement = e.Element.GetAncestor(typeof(CellUIElement));
            if (aUIElement is not null)
            {
                if (!string.IsNullOrEmpty(toolTipInfo.ToolTipText))
                    ultraToolTipMgr.Enabled = true;
            }
            else
                ultraToolTipMgr.Enabled = false;
        }

        /// <summary>
        /// _PropsTabViewer is disposed only inside the same check as components. It is set to null
        /// afterwards, so a later call does not dispose it a second time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.Dispose();
                    _PropsTabViewer = null;
                }
            }

            base.Dispose(disposing);
        }

    }
}
