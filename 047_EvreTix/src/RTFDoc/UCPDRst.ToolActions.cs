/*
 * Toolbar actions and grid events for a document register grid, ugRst. Most actions gather
 * CARDCODE values from the selected or all grid rows, skip rows that fail a per-row check, and
 * pass the codes to a document or invoice manager. After a change the view either moves to a saved
 * position (SaveNewDocPosition, then PerformFilterStage1) or calls RefreshView. Several counters
 * (_lockReloadGrid, _lockFilterStage3, _LockTabChanged) and the blink timer are changed in try and
 * undone in finally, so an exception still releases them. ActiveTabChanging sets
 * _NeedToResetBlinkStates, and the next ActiveTabChanged reads and clears it. filter_on_Execute
 * and filter_off_Execute are a pair: one subscribes ugRst_Error and the other unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.galsarix;
using EvreTix.Nakl;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc
{
    public partial class UCPDRst : UserControl, IRTFGalsaRix,ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter,ITabUserClose
    {
        #region TabControl event and actions

        #region Actions

        //Контроль документов на наличие изменений
        public void check_Nakl_Execute(ToolBase tool)
        {
            // cnType starts as None and the selection form sets it. If the form leaves it at
            // neither OnlySelected nor All, no case below matches, cardCodes stays empty and no
            // check is started.
            CheckNaklType cnType = CheckNaklType.None;

            bool isDPA;

            // Nothing happens unless the form returns true. The isDPA value it returns goes
            // unchanged to CheckNaklInDPA.
            if (FormSelectTypeCheckNakl.CallFormSelectTypeCheckNakl(GalsaRixTypes.NotDefined, ref cnType, out isDPA))
            {
                List<long> cardCodes = new List<long>();

                // The timer's previous state is kept so that finally restores it as it was, rather
                // than always switching it on.
                bool timerEnabled = timerBlinkNew.Enabled;

                try
                {
                    // The blink timer is stopped while the grid rows are read, so it cannot fire
                    // during the loop.
                    timerBlinkNew.Enabled = false;

                    switch (cnType)
                    {
                        case CheckNaklType.OnlySelected:
                            {
                                // Here every cast is an "as" cast with a null check. A selected
                                // row with no list object, or one whose row is not an RDRSTRow, is
                                // skipped quietly.
                                foreach (UltraGridRow uGridRow in SelectedGridRows)
                                {
                                    if (uGridRow.ListObject != null)
                                    {
                                        RTFDocDS.RDRSTRow currRow = (uGridRow.ListObject as DataRowView).Row as RTFDocDS.RDRSTRow;
                                        if (currRow != null && IsNaklDoc(currRow))
                                        {
                                            cardCodes.Add(currRow.CARDCODE);
                                        }
                                    }
                                }
                                break;
                            }

                        case CheckNaklType.All:
                            {
                                // Only top-level rows are walked. A group-by row stands for a
                                // group, so its data rows are collected first and then checked one
                                // by one.
                                foreach (UltraGridRow uGridRow in ugRst.Rows)
                                {
                                    if (uGridRow is UltraGridGroupByRow)
                                    {
                                        UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)uGridRow;

                                        List<UltraGridRow> rows = null;
                                        // rows goes in as null, and the foreach below depends on
                                        // FillRowsForGroup setting it.
                                        FillRowsForGroup(groupByRow, ref rows);

                                        foreach (UltraGridRow uGridRow1 in rows)
                                        {
                                            RTFDocDS.RDRSTRow currRow = (RTFDocDS.RDRSTRow)((uGridRow1.ListObject as DataRowView).Row);
                                            if (IsNaklDoc(currRow))
                                            {
                                                cardCodes.Add(currRow.CARDCODE);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        RTFDocDS.RDRSTRow currRow = (RTFDocDS.RDRSTRow)((uGridRow.ListObject as DataRowView).Row);
                                        if (IsNaklDoc(currRow))
                                        {
                                            cardCodes.Add(currRow.CARDCODE);
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                finally
                {
                    timerBlinkNew.Enabled = timerEnabled;
                }


                // An empty list means no row was an invoice document, so the manager is not
                // called.
                if (cardCodes.Count > 0)
                {
                    // Both NaklSend and NaklReport are passed as one combined flag value.
                    DocManager.CheckNaklInDPA(cardCodes, isDPA, SubSystems.NaklSend | SubSystems.NaklReport);
                }
            }
        }

        public void Import(ImportKind kind)
        {
            // The import runs only if the user has the CheckLegalEntityPerm_unit setting;
            // otherwise the method returns without importing or refreshing.
            if (!IsUserAccessible(SettingsType.CheckLegalEntityPerm_unit, true))
                return;

            EvreTix.Doc.DocManager.ImportDocumentList(kind);

            // The grid is reloaded so that documents added by the import show up.
            RefreshView();
        }

        public void ExportGridToExcel(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The whole ugRst grid is exported with its current layout, not only the selected
            // rows.
            ExportUltraGridToExcel toExcelExp = new ExportUltraGridToExcel(ugRst);
            toExcelExp.Export();
        }

        public void save_crypt_doc_Execute(ToolBase tool)
        {
            // With no current binding-source item there is nothing to act on, so the method leaves
            // before any locking.
            if (bsRst.Current == null)
            {
                return;
            }

            // lastCardCode ends up as the code of the last accepted row. For example, with
            // selected codes 10, 11 and 12 where 11 is blocked, cCodes becomes [10, 12] and the
            // grid is then positioned on 12.
            long? lastCardCode = null;
            List<UltraGridRow> rows = SelectedGridRows;

            try
            {
                // Grid reloads are held back while rows are checked and saved. The decrement in
                // finally releases the hold even if saving throws.
                _lockReloadGrid++;
                List<long> cCodes = new List<long>();
                List<string> blockedList = new List<string>();

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow uGridRow in rows)
                {
                    // Rows that fail the check add their reason to blockedList, and that list is
                    // shown once after the loop instead of once per row.
                    if (CanProcessCryptAndSaveAction(uGridRow, ref blockedList))
                    {
                        RTFDocDS.RDRSTRow currRow = (uGridRow.ListObject as DataRowView).Row as RTFDocDS.RDRSTRow;
                        if (currRow != null)
                        {
                            lastCardCode = currRow.CARDCODE;
                            cCodes.Add(lastCardCode.Value);
                        }
                    }
                }

                ShowBlockingListMsg("Send", blockedList);
                if (cCodes.Count > 0)
                {
                    // The codes are turned into invoice main-table rows and saved in a single call
                    // for the whole batch.
                    NaklManager.SaveCryptNaklAction(NaklManager.GetNaklMainTableList(cCodes));
                }
            }
            finally
            {
                _lockReloadGrid--;
            }

            if (lastCardCode.HasValue)
            {
                // Clearing the cached document data makes the row-activate handler rebuild the
                // properties panel from fresh data. It is called with null arguments because it
                // does not read sender or e.
                _CurDocData = null;
                ugRst_AfterRowActivate(null, null);

                // The saved position makes the reload from PerformFilterStage1 land on the last
                // processed document.
                SaveNewDocPosition(lastCardCode.Value);
                PerformFilterStage1(true);
            }
            else
            {
                // When no row was processed there is no position to restore, so the view is simply
                // refreshed.
                RefreshView();
            }

            // In select mode the row-operation menu is not updated.
            if (SelectMode) return;

            RefreshRowOpMenuItems();

            // The "import1DF" menu item is hidden again after the action.
            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
        }

        public void find_Execute(ToolBase tool)
        {
            _gridController.Search();
        }

        public void find_next_Execute(ToolBase tool)
        {
            _gridController.SearchNext();
        }

        public virtual void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // This flag records that the filter row was switched on through this button.
            // filter_off_Execute sets it back to false.
            _CurFilterBtn = true;
            _gridController.FilterOn();

            //Событие можно нацепить только на основной грид, а на тул бар основного грида нацеплена данная
            //функция фильтровки. При фильтровке из меню формы (Filter/FilterOn) событие устанавливается, а
            //при перезагрузке данных ( PerformFilterStage3 ) и дальнейшей фильтровки происходит ошибка из-за того,
            //что значение в ячейку заносится неверное.
            ugRst.Error += new ErrorEventHandler(ugRst_Error);

            // The column chooser opens together with the filter row.
            ugRst.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ShowColumnChooser);

            // filter_off_Execute makes the opposite call, with the flags in reverse (true, false).
            GridController.SetActiveFilterOperation(false, true);

            // Only band 0, the top-level band, is set up. Each column filter gets operator,
            // operand and trigger settings based on its column's data type.
            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in ugRst.DisplayLayout.Bands[0].ColumnFilters)
            {
                System.Type ct = cf.Column.DataType;

                //по типу ячейки делаем различные настройки выпадающего списка:
                //в одних случаях не нужно сравнение с nul, в других наоборот обязательно
                if (ct == typeof(System.DateTime) ||
                    ct == typeof(double) ||
                    ct == typeof(int) ||
                    ct == typeof(long) ||
                    ct == typeof(decimal) ||
                    ct == typeof(float)
                    )
                {
                    //для других типов данных это свойство не определяется
                    cf.Column.FilterOperatorDropDownItems =
                        Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.Comparison;
                    // For date and numeric columns the operator location is set to Default and
                    // then to Hidden further down, so Hidden is the value that stays. Users get a
                    // value editor, and the operator defaults to Equals.
                    cf.Column.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Default;
                    cf.Column.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
                    if (ct == typeof(System.DateTime))
                    {
                        // A date column replaces the column-editor operand with the filter UI
                        // provider. Other numeric types keep the column's own editor.
                        cf.Column.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
                    }
                    cf.Column.FilterComparisonStyle =
                        Infragistics.Win.UltraWinGrid.FilterComparisonStyle.CaseSensitive;

                    cf.Column.FilterOperatorLocation =
                        Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;

                    cf.Column.FilterOperatorDefaultValue =
                        Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
                }
                else if (ct == typeof(System.String))
                {
                    // Text columns default to StartsWith. The drop-down is limited to
                    // text-matching operators only when filtering is not done by the grid itself.
                    cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;

                    if (_NotUseFilterationByGrid)
                    {
                        cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Like |
                                         FilterOperatorDropDownItems.NotLike |
                                         FilterOperatorDropDownItems.StartsWith |
                                         FilterOperatorDropDownItems.DoesNotStartWith |
                                         FilterOperatorDropDownItems.EndsWith |
                                         FilterOperatorDropDownItems.DoesNotEndWith |
                                         FilterOperatorDropDownItems.Contains |
                                         FilterOperatorDropDownItems.DoesNotContain;
                    }
                }
                else
                {
                    // Every other type, such as bool, gets all operators and a drop-down value
                    // list, with the operator hidden and Like as the default.
                    cf.Column.FilterOperatorDropDownItems =
                        Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.All;

                    cf.Column.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Default;

                    cf.Column.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;

                    cf.Column.FilterComparisonStyle =
                        Infragistics.Win.UltraWinGrid.FilterComparisonStyle.CaseSensitive;

                    cf.Column.FilterOperatorLocation =
                        Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;

                    cf.Column.FilterOperatorDefaultValue =
                        Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Like;
                }

                // With grid filtering on, every column filters as soon as a value changes. With it
                // off, only NNSTAN still filters at once, and the others wait for Enter or for the
                // cell to be left. For example, when _NotUseFilterationByGrid is true, NNSTAN uses
                // OnCellValueChange and PEDRPOU uses OnEnterKeyOrLeaveCell.
                if (!_NotUseFilterationByGrid || cf.Column.Key == "NNSTAN")
                {
                    cf.Column.FilterEvaluationTrigger =
                        Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
                }
                else
                {
                    //Используется схема фильтровки, при которой будет сработана ТОЛЬКО клавиша Enter вызовом метода PerformFilterStage1(true)
                    cf.Column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
                }

                //поля которые уже имеют установки (из-за изменения структуры грида)
                //следует обновить
                cf.FilterConditions.Clear();

                // PEDRPOU gets its own operator list whatever its data type. This replaces any
                // list set by the type branches above, and adds Equals and NotEquals to the
                // text-matching operators.
                if (cf.Column.Key == "PEDRPOU")
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.None;
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals |
                                         FilterOperatorDropDownItems.NotEquals |
                                         FilterOperatorDropDownItems.Like |
                                         FilterOperatorDropDownItems.NotLike |
                                         FilterOperatorDropDownItems.StartsWith |
                                         FilterOperatorDropDownItems.DoesNotStartWith |
                                         FilterOperatorDropDownItems.EndsWith |
                                         FilterOperatorDropDownItems.DoesNotEndWith |
                                         FilterOperatorDropDownItems.Contains |
                                         FilterOperatorDropDownItems.DoesNotContain;
                }

            }
        }

        private void ugRst_Error(object sender, ErrorEventArgs e)
        {
            // The message names the column by its header caption. Cancelling the row update puts
            // back the row's earlier values instead of keeping the bad one.
            MsgBox.Show("Введене значення не є коректним для стовпця \"" + e.DataErrorInfo.Cell.Column.Header.Caption + "\"!",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.DataErrorInfo.Row.CancelUpdate();
            // Cancelling the event marks the error as already handled by this message.
            e.Cancel = true;
        }

        public virtual void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Everything is reset in order: the Error subscription, the per-column conditions,
            // then the saved filter state lists. Only then are the controller filter and the
            // stage-3 reload run, so the reload sees no old conditions.
            _CurFilterBtn = false;

            // This removes the handler that filter_on_Execute added. Removing a handler that is
            // not subscribed does nothing.
            ugRst.Error -= new ErrorEventHandler(ugRst_Error);

            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in ugRst.DisplayLayout.Bands[0].ColumnFilters)
            {
                cf.FilterConditions.Clear();
            }

            _FilterStateEnabed = false;
            _FilterConditionList.Clear();
            _MultiCoveringItem.Clear();

            _gridController.FilterOff();
            // PerformFilterStage3(true) reloads the data with no filter now that the condition
            // lists are empty.
            PerformFilterStage3(true);

            GridController.SetActiveFilterOperation(true, false);
        }

        public void ShowGridController_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this._gridController.Show();
        }

        public void restore_from_trash_Execute(ToolBase tool)
        {
            // false selects the restore direction of the shared trash operation.
            OnTrashActionExecute(false);
        }

        private void OnTrashActionExecute(bool inTrash)
        {
            // The action covers the documents from GetDocInfoList; PDRstUtils returns true when
            // the trash operation took place.
            List<PDRstUtils.DocInfo> docs = GetDocInfoList();

            if (PDRstUtils.OnTrashActionExecute(docs, inTrash, true, true))
            {
                _CurDocData = null;
                this.ugRst_AfterRowActivate(null, null);

                // The next selection is _CardCodeBDS, or _CardCodeADS when BDS is -1. When both
                // are -1 no position is saved. For example, BDS = -1 and ADS = 42 gives 42, while
                // BDS = 7 gives 7 whatever ADS is.
                long nextSelCode = -1;
                if (this._CardCodeBDS == -1)
                    nextSelCode = this._CardCodeADS;
                else
                    nextSelCode = this._CardCodeBDS;

                SaveNewDocPosition(nextSelCode != -1 ? nextSelCode : (long?)null);

                PerformFilterStage1(true);
            }
            else
            {
                // When the operation did not take place, the view is only refreshed and the
                // selection is not moved.
                RefreshView();
            }

            if (SelectMode) return;

            RefreshRowOpMenuItems();
            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
        }

        public void ExportKVTInDbf_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Экспорт КВТ в *.dbf
            new ExportERPN().ExportKVTInDbf();
        }


        #endregion

        #region Other event
        protected virtual void OpenDocView(long CardCode, bool isNakl, bool isNew)
        {
            // The route of the current filter state is stored before the document opens, so the
            // next reposition can use that route.
            var item = CurStateFilter;

            _NewPositionDocRoute = item.Route;

            // Documents open with the current resolved firm and three subsystem flags. The grid is
            // reloaded only when OpenDocView returns a non-null result.
            if (PDRstUtils.OpenDocView(CardCode, isNakl, isNew, string.Empty, Client.Globals.CurrentFirmResolved,
                false, true, SubSystems.RTFDocFlow | SubSystems.NaklFix3 | SubSystems.NaklSend) != null)
            {
                PerformFilterStage1(true);
            }
        }

        /// <summary>
        /// Allows every row in this class; a subclass can override it to restrict access.
        /// </summary>
        protected virtual bool CheckUserPermForDoc(RTFDocDS.RDRSTRow Row, EAccessTypeMess typeMess)
        {
            return true;
        }

        /// <summary>
        /// True only for a PN document whose ROUTE is set and equals SEARCH_OTUSKS, and only if the
        /// user also has the DPA_CreateDOD setting. A null row returns false before any permission
        /// check.
        /// </summary>
        protected virtual bool CanCreateDod2OnNakl(RTFDocDS.RDRSTRow currRow)
        {
            bool result = false;

            if (currRow == null)
                return result;

            if (!result && IsPNDoc(currRow) && !currRow.IsROUTENull() && currRow.ROUTE == (double)ZvitInterface.RTFDoc.RTFDocRoute.SEARCH_OTUSKS)
                result = true;

            // The permission check comes after the document test and can turn a true result into
            // false.
            if (!IsUserAccessible(SettingsType.DPA_CreateDOD, false)) return false;

            return result;
        }

        /// <summary>
        /// Unwraps a grid row to its RDRSTRow and defers to the row overload. A row with no
        /// DataRowView behind it cannot be deleted.
        /// </summary>
        protected virtual bool CanProcessDeleteOperation(Infragistics.Win.UltraWinGrid.UltraGridRow uGridRow)
        {
            bool result = false;
            DataRowView drView = uGridRow.ListObject as DataRowView;
            if (drView == null) return result;

            RTFDocDS.RDRSTRow currRow = drView.Row as RTFDocDS.RDRSTRow;
            result = CanProcessDeleteOperation(currRow);
            return result;
        }

        protected virtual bool CanProcessDeleteOperation(ZvitData.RTFDocDS.RDRSTRow currRow)
        {

            if (currRow == null)
                return false;

            // A null row is rejected here, before GetDocInfo is called.
            return PDRstUtils.CanProcessDeleteOperation(GetDocInfo(currRow));
        }

        /// <summary>
        /// Grid-row wrapper for the send check, with the same unwrapping and the same false result
        /// for rows without a DataRowView.
        /// </summary>
        protected virtual bool CanProcessSendOperation(Infragistics.Win.UltraWinGrid.UltraGridRow uGridRow, ref List<string> blockedList)
        {
            bool result = false;
            DataRowView drView = uGridRow.ListObject as DataRowView;
            if (drView == null) return result;

            RTFDocDS.RDRSTRow currRow = drView.Row as RTFDocDS.RDRSTRow;
            result = CanProcessSendOperation(currRow, ref blockedList);

            return result;
        }

        protected virtual bool CanProcessSendOperation(ZvitData.RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            // The decision is made by PDRstUtils for the current firm.
            return PDRstUtils.CanProcessSendOperation(this.GetDocInfo(currRow), Client.Globals.CurrentFirm, null);
        }

        /// <summary>
        /// Grid-row wrapper for the send-to-DPA check, which returns false for a row without a
        /// DataRowView.
        /// </summary>
        protected virtual bool CanProcessSendToDPAOperation(Infragistics.Win.UltraWinGrid.UltraGridRow uGridRow, ref List<string> blockedList)
        {
            bool result = false;
            DataRowView drView = uGridRow.ListObject as DataRowView;
            if (drView == null) return result;

            RTFDocDS.RDRSTRow currRow = drView.Row as RTFDocDS.RDRSTRow;
            result = CanProcessSendToDPAOperation(currRow, ref blockedList);
            return result;
        }

        protected virtual bool CanProcessSendToDPAOperation(ZvitData.RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            PDRstUtils.DocInfo docInfo = GetDocInfo(currRow);

            // A row that yields no DocInfo cannot be sent.
            if (docInfo == null)
                return false;

            return PDRstUtils.CanProcessSendToDPAOperation(docInfo);
        }

        /// <summary>
        /// Grid-row wrapper used by save_crypt_doc_Execute for each selected row.
        /// </summary>
        protected virtual bool CanProcessCryptAndSaveAction(Infragistics.Win.UltraWinGrid.UltraGridRow uGridRow, ref List<string> blockedList)
        {
            bool result = false;

            DataRowView drView = uGridRow.ListObject as DataRowView;
            if (drView == null) return result;

            RTFDocDS.RDRSTRow currRow = drView.Row as RTFDocDS.RDRSTRow;
            result = CanProcessCryptAndSaveAction(currRow, ref blockedList);

            return result;
        }

        /// <summary>
        /// Three tests in order, each run only if the one before passed: the row is an invoice
        /// document, its ROUTE is SEARCH_OTUSKS, and it is not blocked for "Send". blockedList goes
        /// to CheckForBlocking by reference, and save_crypt_doc_Execute later shows that list.
        /// </summary>
        protected virtual bool CanProcessCryptAndSaveAction(RTFDocDS.RDRSTRow currRow, ref List<string> blockedList)
        {
            if (currRow == null)
                return false;

            bool result = IsNaklDoc(currRow);
            if (result)
                result = currRow.ROUTE == (double)ZvitInterface.RTFDoc.RTFDocRoute.SEARCH_OTUSKS;
            if (result)
                result = !CheckForBlocking(currRow, "Send", ref blockedList, false);

            return result;
        }

        #endregion

        #endregion

        #region TabControl ITabUserControl, ITabUserControl2, ITabUserControl4 Members
        /// <summary>
        /// Chooses the status text for the current document. There is none when no document is
        /// loaded, invoice forms take their text from NaklManager, and other documents are mapped
        /// from FDocSendStt. Send states that do not appear in the switch give an empty string. The
        /// setter ignores any value assigned to it.
        /// </summary>
        public string DocStateText
        {
            get
            {
                ZvitInterface.ZDocumentImplData doc = this.CurDocData;
                String res = String.Empty;

                if (doc == null)
                    return String.Empty;

                if (NaklFunction.IsNaklForm((long)doc.FormCode))
                {
                    return NaklManager.GetDocStateText(doc);
                }

                switch (doc.FDocSendStt)
                {
                    case DocSendStt.Saved:
                        // A saved document is described by its signing status; NoCorrectSigns and
                        // NotSigned share the same text. Any other status leaves the text empty.
                        switch (doc.FStatus)
                        {
                            case DocStatus.NoCorrectSigns:
                            case DocStatus.NotSigned:
                                res = GalsaRix.RstNavOne2;
                                break;
                            case DocStatus.ReceiptSigned:
                                res = GalsaRix.RstNavOne15;//ЕДР - получ
                                break;
                            case DocStatus.signedByClient:
                                res = GalsaRix.RstNavOne3;
                                break;
                            case DocStatus.Ok:
                                res = GalsaRix.RstNavOne4;
                                break;
                        };
                        break;
                    case DocSendStt.SentToEDR:
                        // The sign queue is checked in the order Client, NK, ND, and the first
                        // match wins. For example, a queue holding both NK and ND gives
                        // RstNavOne7. A queue holding none of the three leaves the text empty for
                        // this state only.
                        if (SignInfo.ContainsState(_SignQueue, DocSignState.Client))
                            res = GalsaRix.RstNavOne6;
                        else if (SignInfo.ContainsState(_SignQueue, DocSignState.NK))
                            res = GalsaRix.RstNavOne7;
                        else if (SignInfo.ContainsState(_SignQueue, DocSignState.ND))
                            res = GalsaRix.RstNavOne8;
                        break;

                    case DocSendStt.RecieptFromEDRSigned:
                        // Once the receipt is signed, Client is no longer checked. An empty NK/ND
                        // match falls back to RstNavOne9, the same text as BaseSend.
                        if (SignInfo.ContainsState(_SignQueue, DocSignState.NK))
                            res = GalsaRix.RstNavOne7;
                        else if (SignInfo.ContainsState(_SignQueue, DocSignState.ND))
                            res = GalsaRix.RstNavOne8;
                        else
                            res = GalsaRix.RstNavOne9;
                        break;

                    case DocSendStt.SignedByClient:
                        // Only ND is still pending at this stage; otherwise the text matches
                        // BaseSend.
                        if (SignInfo.ContainsState(_SignQueue, DocSignState.ND))
                            res = GalsaRix.RstNavOne8;
                        else
                            res = GalsaRix.RstNavOne9;
                        break;

                    case DocSendStt.BaseSend:
                        res = GalsaRix.RstNavOne9;
                        break;

                    case DocSendStt.Arch:
                        res = GalsaRix.RstNavOne10;
                        break;

                    case DocSendStt.NoCorrectTaxnum:
                        res = GalsaRix.RstNavOne11;
                        break;

                    case DocSendStt.NoFrmInRegistry:
                        res = GalsaRix.RstNavOne12;
                        break;

                    case DocSendStt.Decline:
                        res = GalsaRix.RstNavOne13;
                        break;

                    case DocSendStt.Annulate:
                        res = GalsaRix.RstNavOne14;
                        break;
                }
                return res;
            }
            set
            {
            }
        }

        /// <summary>
        /// The control always reports a single visible page.
        /// </summary>
        public int VisiblePageCount
        {
            get
            { return 1; }
        }

        public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei)
        { }

        public bool EnableErrorTab
        {
            get { return true; }
        }

        #endregion

        #region ITabUserControl4 Members

        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {

        }

        public void RefreshDocSendStt() { }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable) { }

        #region ITabUserControl2 Members

        /// <summary>
        /// Runs only when ActiveTabChanging has flagged that the new tab's item was read. The
        /// counter guard makes any nested call, arriving while the counter is non-zero, return at
        /// once. In that case the flag stays set for a later call.
        /// </summary>
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (_NeedToResetBlinkStates)
            {
                if (_LockTabChanged != 0) return;

                try
                {
                    _LockTabChanged++;

                    timerBlinkNew.Enabled = false;
                    long? sCardCode = this.CurRow == null ? (long?)null : this.CurRow.CARDCODE;
                    // The current row is saved before the reload so the grid can come back to the
                    // same document.
                    SaveNewDocPosition(sCardCode);
                    // Исправление ошибки с переключением на вкладку 
                    UltraTabControl tabControl = e.Tab.TabControl as UltraTabControl;

                    // The tab key is stored so that the same tab can be found again after the
                    // reload.
                    string currentTabKey = e.Tab.Key;
                    tabControl.SelectedTab = e.Tab; // переключаемся на текстовую вкладку для FilterFlowType == RDRSTDataTable.RTF_DOC_TS_LOG_BOOK

                    try
                    {
                        RTFDocDS.RDRSTRow currRow = this.CurRow;
                        if (currRow != null)
                        {
                            DataTable dt = null;
                            // The read-operation lookup uses the invoice document type for invoice
                            // rows and the RTF type for all others.
                            if (!IsNaklDoc(currRow))
                            {
                                dt = ObjHelper.GetReps.GetUReadOp((int)UreadDocType.RTF, Client.Globals.UserID, currRow.CARDCODE);
                            }
                            else
                            {
                                dt = ObjHelper.GetReps.GetUReadOp((int)UreadDocType.NAKLADNAY, Client.Globals.UserID, currRow.CARDCODE);
                            }
                            // When no read record exists for this user, the row's unread counter
                            // is lowered by one.
                            if (dt == null || dt.Rows.Count == 0)
                            {
                                CurRow.UREADCNT--;
                            }
                        }

                        // Stage-3 filtering is held back while PerformFilterStage1 and
                        // SetPropsDocData run, and finally releases it.
                        _lockFilterStage3++;
                        PerformFilterStage1(true);
                        SetPropsDocData(_CurDocData);
                    }
                    finally
                    {
                        _lockFilterStage3--;
                    }

                    // Исправление ошибки с переключением на вкладку 
                    tabControl.ActiveTab = tabControl.Tabs[currentTabKey];
                    // The active tab and the selected tab are both set back by the stored key
                    // after the reload.
                    tabControl.SelectedTab = tabControl.Tabs[currentTabKey];
                }
                finally
                {
                    (this._PropsTabViewer as UCPropsTab).Refresh();
                    // The timer is always switched on here, whatever state it had before; the flag
                    // is cleared so the next tab change does not reset again.
                    timerBlinkNew.Enabled = true;
                    _NeedToResetBlinkStates = false;
                    _LockTabChanged--;
                }
            }
        }

        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            // Only tabs whose Tag is a ProtoTabData with item data can set the flag. This method
            // never clears it; ActiveTabChanged does.
            if (e.Tab.Tag == null) return;

            ProtoTabData tabData = e.Tab.Tag as ProtoTabData;

            if (tabData == null || tabData.ItemData == null) return;

            if (tabData.ItemData.IsUReaded)
            {
                _NeedToResetBlinkStates = true;
            }
        }
        #endregion
        #endregion

        #region ITabUserClose Members

        public void ActionExecute(string href)
        {

        }
        
        #endregion

        private ZvitInterface.ZDocumentImplData GetDocDataBycardCode(long cardCode)
        {
            // Loads the document for the properties view and marks it as RTFDocFlow before
            // returning it.
            ZvitInterface.ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(cardCode);
            doc.SubSystemType = ZvitInterface.ZFormPartSubSys.RTFDocFlow;
            return doc;
        }

        protected virtual void ugRst_AfterRowActivate(object sender, EventArgs e)
        {
            // When more than one row is selected the handler does nothing, so the panel and menus
            // are updated only for a single active row.
            if (ZvitClientInterface.GridController.GetSelectedRows(ugRst, false).Length > 1)
                return; // записка: фукнция выполняется 2 раза при многоРядовом выделении таблице 

            bool timerEnabled = timerBlinkNew.Enabled;
            try
            {
                // The timer is paused, the props tab stops laying out, and journal updates are
                // locked while the panel is rebuilt. All three are undone in finally.
                timerBlinkNew.Enabled = false;

                (this._PropsTabViewer as UCPropsTab).SuspendLayout();

                ZvitInterface.ZDocumentImplData docData = null;

                docData = this.CurDocData;

                SetPropsDocData(docData);
                _PropsTabViewer.LockUpdateJournal(true);

                if (docData != null)
                {
                    // The action list is built from the current row's ROUTE, and it is read only
                    // when document data exists.
                    RTFDocRoute currRoute = (RTFDocRoute)this.CurRow.ROUTE;
                    PossibleActionsPreparer.FillTabAction(Client.Globals.Ctx, docData, currRoute, null, true, false,
                        _PropsTabViewer.SetActionContent);

                    if (SelectMode)
                    {
                        // In select mode an extra action is added, prefixed with
                        // DocEditAction.DOT, to cancel the selection.
                        string actionSelectCancel = ZvitInterface.Doc.DocEditAction.DOT + _ActionTextInSelMode;
                        _PropsTabViewer.SetActionContent(_PropsTabViewer.ActionCaption, actionSelectCancel); //отменить выбор
                    }
                }
                if (!SelectMode && !_IsAutoProc)
                {
                    // Delete is always enabled here; other code decides per row whether the delete
                    // can go ahead.
                    UpdateMenuStatusEnabled(true, "del");
                    List<string> blockedList = null;

                    bool canCreateDod2 = false, canProcSend = false, canProcSendDPA = false, canProcCryptAndSaveAction = false;

                    // Rows seen in the recycle bin keep every ability false, so send, DPA send,
                    // crypt-save and add-supplement stay disabled there.
                    if (CurStateFilter == null || !CurStateFilter.InRecycle)
                    {
                        canCreateDod2 = CanCreateDod2OnNakl(this.CurRow);
                        canProcSend = CanProcessSendOperation(this.CurRow, ref blockedList);
                        canProcSendDPA = CanProcessSendToDPAOperation(this.CurRow, ref blockedList);
                        canProcCryptAndSaveAction = CanProcessCryptAndSaveAction(this.CurRow, ref blockedList);
                    }

                    UpdateMenuStatusEnabled(canProcSend, "sendPartner");

                    // In ErpN mode only "sendDPA" is updated. In other modes "NaklOp_5" is updated
                    // along with it.
                    if (Client.Globals.InteropMode == PrgInteropMode.ErpN)
                    {
                        UpdateMenuStatusEnabled(canProcSendDPA, "sendDPA");
                    }
                    else
                    {
                        UpdateMenuStatusEnabled(canProcSendDPA, "NaklOp_5", "sendDPA");
                    }

                    UpdateMenuStatusEnabled(canProcCryptAndSaveAction, "save_crypt_doc");

                    UpdateMenuStatusEnabled(canCreateDod2, "addprdodonnakl");

                    if (Client.Globals.InteropMode == PrgInteropMode.ErpN)
                    {
                        // Restore from trash is enabled only in ErpN mode and only while the
                        // current filter state is the recycle bin.
                        UpdateMenuStatusEnabled(this.CurStateFilter != null && CurStateFilter.InRecycle, "restore_from_trash");
                    }
                }
            }
            finally
            {
                _PropsTabViewer.LockUpdateJournal(false);
                (this._PropsTabViewer as UCPropsTab).ResumeLayout();
                timerBlinkNew.Enabled = timerEnabled;
            }
        }

        private void ugRst_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Clears the cached document data before another row becomes active, so the old row's
            // data is not kept for the new row.
            CurDocData = null;
        }

        private void ugRst_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Every row's set-up is passed to the shared InitializeGridRow method.
            InitializeGridRow(sender, e);
        }

    }
}
