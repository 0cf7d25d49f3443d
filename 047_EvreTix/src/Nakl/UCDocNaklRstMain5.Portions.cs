/*
 * Gives this tax-invoice register control its package (portion) handling, close handling,
 * selective printing and clearing of the register. Adding a package reads the current package
 * count from the server, creates a new document with the next package number and empties its two
 * tables. Deleting a package refuses once the journal shows the document was sent or exported,
 * then deletes it and renumbers the remaining packages from 1. Printing copies the main record and
 * only the grid-selected rows into a freshly opened print document. Closing and disposing undo UI
 * changes and event subscriptions made elsewhere in the class.
 */
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Adm;

using ZvitClientInterface;

using ICSharpCode.SharpZipLib.Tar;
using MELVILIA.Config;

namespace EvreTix.Nakl {
    /// <summary>
    /// Бухгалтерські комірчини вихідної і вхідної податкової
    /// </summary>
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IDocNaklRstTab, FiscalAcc.IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose {

        private void AddPortion() {
            // Only users with save rights in the document's own subsystem can add a package;
            // without them the method returns silently and nothing is created.
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.ovnrsave)) return;

            // The count is re-read from the server rather than trusted locally, so packages
            // created in other windows are counted too; with three existing packages the new one
            // becomes number 4.
            _DocNaklRst.PortionCount = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm, _DocNaklRst.PerDate, _DocNaklRst.PerType,
                _DocNaklRst.RstType, Client.Globals.IsCurrFirmJur, false);
            _DocNaklRst.PortionCount++;

            //создаём новый документ
            DocCrtParam newDoc = new DocCrtParam {
                Flags = (int)DocOprtnFlags.NoDer,
                FormCode = _DocNaklRst.GetNaklRstFormCode(_DocNaklRst.PerDate, _DocNaklRst.RstType),
                PerDate = _DocNaklRst.PerDate,
                PerType = _DocNaklRst.PerType,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID
            };
            // The returned card code identifies the new document in every later call here: open,
            // save, close and the two table-clearing calls.
            long cardCode = ObjHelper.GetReps.CreateDocument(newDoc);

            //сохраняем тип реестра для нового пакета
            using (ZDocumentImplData newDocData = ObjHelper.GetReps.OpenDocument(cardCode, false)) {
                VisualDocument newVs = newDocData.GetDocumentInstance();
                // The register type stored in the new document comes from its form code, so it
                // matches the form chosen for this period and register type.
                newVs.SetValue("RSTTYPE", (long)(int)NaklFunction.GetRstTypeByForm((long)newDoc.FormCode));
                // HNP receives the incremented count, which becomes the new package's number.
                newVs.SetValue("HNP", _DocNaklRst.PortionCount);

                // The document is saved and closed before its tables are cleared, so the clearing
                // procedures work on the stored document rather than on an open instance.
                newDocData.SaveDocument(ObjHelper.GetReps);
                ObjHelper.GetReps.CloseDocument(cardCode);

                //очистка таблиц
                //если планшет не нужно наполнять автоматически то вызвать хранимку очистки таблиц
                ObjHelper.GetNakl.ClearFJ1201501_TAB(1, cardCode);
                // Both table 1 and table 2 are cleared, so the new package starts with no rows.
                ObjHelper.GetNakl.ClearFJ1201501_TAB(2, cardCode);
            }

            // Switching the current portion to the new package number makes the editor show the
            // package just created.
            _DocNaklRst.CurPortion = new RNNPortionVal { Type = RNNPortionType.PORTION, PortionNum = _DocNaklRst.PortionCount };
        }

        private void addportion_Execute(ToolBase tool) {
            AddPortion();
        }

        /// <summary>
        /// удаление пакета
        /// </summary>
        /// <param name="tool"></param>
        private void delportion_Execute(ToolBase tool) {
            // The delete right is checked against the PZ subsystem here, not the document's own
            // subsystem as in AddPortion.
            if (!SubSystemAccess.IsAccess(SubSystems.PZ, SettingsType.ovnrdel)) return;

            // Read-only or blocked registers are left untouched, and the last remaining package
            // can never be deleted because at least two must exist.
            if (!_DocNaklRst.IsReadonly && !_DocNaklRst.IsBlocked && _DocNaklRst.PortionCount > 1) {
                long cardCode = _DocNaklRst.CurrentCARDCODE;
                if (cardCode > 0) {

                    //находится в журнале
                    using (DocJournalDS.CARDJOURNALOPERDataTable cardOils = ObjHelper.GetReps.GetCardJournalWithoutDataLite(cardCode)) {
                        bool isSended = false;
                        foreach (DocJournalDS.CARDJOURNALOPERRow cardOpRow in cardOils) {
                            // A null operation type is read as 0 and passes through the same
                            // switch as any other value.
                            DocSendStt operType = cardOpRow.IsOPERTYPENull() ? 0 : (DocSendStt)cardOpRow.OPERTYPE;
                            switch (operType) {
                                case DocSendStt.SEND:
                                case DocSendStt.TASKEXPORTED:
                                case DocSendStt.TAXEXPORTED:
                                case DocSendStt.EXPORTED:
                                case DocSendStt.PRINTEXTERN:
                                case DocSendStt.EVACUATEDTOOTHERBASE:
                                    // Any one send, export, external print or evacuation entry
                                    // marks the package as sent.
                                    isSended = true;
                                    break;
                                default:
                                    // Non-sending operations skip the break below, so the loop
                                    // moves on to the next journal row.
                                    continue;
                            }
                            // Reached only after a sending operation, so the scan stops at the
                            // first one found.
                            break;//больше не проверяем
                        }
                        // A sent package is kept, and the method returns without any message to
                        // the user.
                        if (isSended) return;
                    }

                    string resid = _DocNaklRst.ResourceID.ToString();
                    //удаление пакета
                    try {
                        // The client's lock on the document resource is released first, so the
                        // delete is not blocked by this window's own hold.
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.ReleaseResource(_DocNaklRst.ResourceID);
                        ObjHelper.GetReps.DeleteDocument(cardCode);

                        //оповестить окна что нужно обновить
                        if (_DocNaklRst.NaklRstSaveEvent != null) _DocNaklRst.NaklRstSaveEvent();

                        // Pending local edits of the deleted package are discarded so they are not
                        // saved later against a document that no longer exists.
                        _DocNaklRst.DS.FJ1201501_MAIN.RejectChanges();
                        _DocNaklRst.DS.FJ1201501_TAB1.RejectChanges();
                        _DocNaklRst.DS.FJ1201501_TAB2.RejectChanges();

                    } catch (Exception e) {
                        // The message shows the exception text and stack trace, and the catch
                        // block re-registers the resource lock the try block released.
                        MsgBox.Show(string.Format(ZvitShared.Resource.NaklResource.DelPortionErr, e.Message, e.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //вернуть застолбление ресурса
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(_DocNaklRst.ResourceID);
                        return;
                    }

                    //перенумеровать пакеты
                    Dictionary<long, int> cardCodes = ObjHelper.GetNakl.GetCardCodesAndPortion_ASCByPeriodAndNaklType(
                        _DocNaklRst.PerDate, (int)_DocNaklRst.PerType, Client.Globals.CurrentFirm, (long)_DocNaklRst.RstType, Client.Globals.IsCurrFirmJur);
                    // Each remaining package gets HNP 1, 2, 3… in the order the dictionary is
                    // enumerated; after deleting package 2 of 3, the other two become 1 and 2.
                    if (cardCodes.Count > 0) {
                        int counter = 1;
                        foreach (KeyValuePair<long, int> item in cardCodes) {
                            ObjHelper.GetNakl.UpdateHNPByCardCode(item.Key, counter++);
                        }
                        // The view moves to package 1 because the previously shown number may no
                        // longer exist after renumbering.
                        _DocNaklRst.CurPortion = new RNNPortionVal { Type = RNNPortionType.PORTION, PortionNum = 1 };
                    }
                }
            }
        }

        /// <summary>
        /// разрешает всплывающее меню тулбара текущего документа
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public PopupEnabledResult PopUpOn(UltraTree ctrl) {
            // Trees always get the default popup behaviour.
            return PopupEnabledResult.Ddefault;
        }
        /// <summary>
        /// разрешает всплывающее меню тулбара текущего документа
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public PopupEnabledResult PopUpOn(UltraGrid ctrl) {
            // The check grid suppresses the toolbar popup; every other grid gets the default.
            if (ctrl.Name.Equals(ugCheckNaklRegName, StringComparison.InvariantCulture)) {
                return PopupEnabledResult.No;
            }
            return PopupEnabledResult.Ddefault;
        }
        /// <summary>
        /// разрешает всплывающее меню тулбара текущего документа
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ctrl) {
            // The month view always allows the popup.
            return PopupEnabledResult.Yes;
        }

        /// <summary>
        /// закрытие контрола, сохраняет настройки закладок
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public CloseControlResult TryCloseControl(ref object userData) {
            // Settings are saved first, so they are kept even if the user later cancels closing.
            SaveSettings();

            //восстановить стандартные всплывающие подсказки
            Client.Globals.MainWindow.GetButtonToolByName("refresh_sysfld").SharedProps.ToolTipText = this._RSysFldCaption;
            // The refresh buttons are shared by the main window, so their tooltips are restored
            // from the captions saved earlier in this class.
            Client.Globals.MainWindow.GetButtonToolByName("refresh").SharedProps.ToolTipText = this._RCaption;

            // The search is recursive, so the check grid is found wherever it sits in the control
            // tree; its handler is detached before disposal.
            Control[] ctrls = this.Controls.Find("ugCheckNaklReg", true);
            if (ctrls != null && ctrls.Length > 0) {
                UltraGrid gr = ctrls[0] as UltraGrid;
                if (gr != null) {
                    gr.AfterRowActivate -= ugCheckNakl_AfterRowActivate;//268504
                    gr.Dispose();
                    gr = null;
                }
            }

            ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("show");
            // The show button icon is reset only when an old image was recorded, meaning this
            // control had replaced it.
            if (bt != null && _OldShowImage != null) {
                bt.SharedProps.AppearancesSmall.Appearance.Image = ZvitShared.Resource.NaklResource.show;
            }

            // An unchecked register or unsaved changes return QueryUser, so the host then calls
            // CloseControlQueryUser before closing.
            if (_DocNaklRst.IsntChecked || _DocNaklRst.NeedSave) {
                return CloseControlResult.QueryUser;
            }
            return CloseControlResult.Yes;
        }

        /// <summary>
        /// вопрос пользователю селаем тут, что бы изменения добавились в форму
        /// </summary>
        /// <param name="userData"></param>
        /// <returns></returns>
        public bool CloseControlQueryUser(object userData) {
            // The decision is left to the register's own close query, so any changes the user
            // agrees to keep go into the form.
            return _DocNaklRst.CloseQuery();
        }

        private void tscbDeptCode_SelectedIndexChanged(object sender, EventArgs e) {
            // An item that is not a reference-book record makes the as-cast yield null, and the
            // department is set to null.
            _DocNaklRst.Dept = tscbDeptCode.Items[tscbDeptCode.SelectedIndex] as ZvitInterface.ZvitRefBookRecord;
        }


        /// <summary>
        /// печать необходимых строк (выделенных)
        /// </summary>
        private void PrintSelectedRows() {
            // The key values of the selected rows in each grid are the CODE values that
            // FillDocTable filters on.
            List<decimal> tab1_codes = _DocNaklRst1.UGridSelRows.RowKeyValues;
            List<decimal> tab2_codes = _DocNaklRst2.UGridSelRows.RowKeyValues;

            if (tab1_codes.Count > 0 || tab2_codes.Count > 0) {

                // Nothing is printed without a main record, and the same no-rows message is shown
                // as when no rows are selected.
                if (_DocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0) {
                    ZvitInterface.IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
                    DocAttributes da = new DocAttributes();
                    // The print document is opened for this card code but with the form code
                    // looked up by that CHARCODE, so it uses that form's layout.
                    da.Add("FORMCODE", ZvitInterface.ObjHelper.GetReps.GetFormCodeByCHARCODE("P1201508").ToString());
                    ZDocumentImplData ddNew = reps.OpenDocumentWithoutData(this.CardCode, false, da);
                    VisualDocument vsNew = ddNew.GetDocumentInstance();

                    foreach (System.Data.DataColumn column in _DocNaklRst.DS.FJ1201501_MAIN.Columns) {
                        // Columns whose names start with A1 to A4 are skipped; every other main
                        // column is copied only if the print form has a property with that name.
                        if (!column.ColumnName.StartsWith("A1") && !column.ColumnName.StartsWith("A2")
                            && !column.ColumnName.StartsWith("A3") && !column.ColumnName.StartsWith("A4")) {
                            PropertyInfo pr = vsNew.GetPropertyInfoByName(column.ColumnName);
                            if (pr != null) {
                                vsNew.SetValue(pr, this._DocNaklRst.DS.FJ1201501_MAIN[0][column]);
                            }
                        }
                    }

                    if (tab1_codes.Count > 0) {
                        IDocumentTable docTable = ddNew.GetDocumentInstance().GetTable("TAB1");
                        docTable.Clear();

                        //таблица ДЛЯ ПЕЧАТИ выделенных строк
                        System.Data.DataTable dataTable = _DocNaklRst.DS.FJ1201501_TAB1.Rows.Count == 0 ? this.GetNaklTAB(NaklMoveType.IN) : _DocNaklRst.DS.FJ1201501_TAB1;
                        this.FillDocTable(tab1_codes, docTable, dataTable);
                    }

                    if (tab2_codes.Count > 0) {
                        IDocumentTable docTable = ddNew.GetDocumentInstance().GetTable("TAB2");
                        docTable.Clear();

                        //таблица ДЛЯ ПЕЧАТИ выделенных строк
                        System.Data.DataTable dataTable = _DocNaklRst.DS.FJ1201501_TAB2.Rows.Count == 0 ? this.GetNaklTAB(NaklMoveType.OUT) : _DocNaklRst.DS.FJ1201501_TAB2;
                        this.FillDocTable(tab2_codes, docTable, dataTable);
                    }

                    List<ZDocumentImplData> documents = new List<ZDocumentImplData>();
                    documents.Add(ddNew);
                    // Only the single assembled document is printed, under the FiscalOBvK
                    // subsystem.
                    EvreTix.Doc.DocManager.PrintDocumentList(documents, SubSystems.FiscalOBvK, true);

                    reps.CloseFromOpenedDocuments(this.CardCode);
                    // The print document is removed from the opened-document list and then closed
                    // after printing.
                    reps.CloseDocument(this.CardCode);
                    return;
                }
            }
            ZvitShared.GUIDispatchers.MsgBox.Show("Немає виділених рядків", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// получить значения доп. регистров для расчёта
        /// </summary>
        /// <param name="type"></param>
        private System.Data.DataTable GetNaklTAB(NaklMoveType type) {
            // Returns a detached copy of table 1 (incoming) or table 2 (outgoing) for the current
            // firm, period and register type, sorted by RECNO ascending.
            INakl c = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
            DocNaklRstParam p = new DocNaklRstParam {
                IDOrg = Client.Globals.CurrentFirm,
                IsJur = Client.Globals.IsCurrFirmJur,
                RstType = this._DocNaklRst.RstType,
                PerType = this._DocNaklRst.PerType,
                PerDate = this._DocNaklRst.PerDate,
                SortFiled = NaklRstSortField.RECNO.ToString(),
                SortType = DocNaklRstSortType.Asc,
            };

            string dt = null;
            if (type == NaklMoveType.IN) {
                p.MoveType = NaklMoveType.IN;
                // FillFirstTable is set for the incoming table and cleared for the outgoing one,
                // matching which table name is taken from the result.
                p.FillFirstTable = true;
                dt = "FJ1201501_TAB1";
            } else {
                p.MoveType = NaklMoveType.OUT;
                p.FillFirstTable = false;
                dt = "FJ1201501_TAB2";
            }

            System.Data.DataSet ds = c.GetDocNaklRstData_Portion(p);
            // The table is copied before the data set is disposed, so the caller gets an
            // independent table.
            System.Data.DataTable ret1 = ds.Tables[dt].Copy();
            ds.Dispose();
            return ret1;
        }

        /// <summary>
        /// заполняет таблицу для печати 
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="tbl"></param>
        /// <param name="dataTable"></param>
        private void FillDocTable(List<decimal> codes, IDocumentTable tbl, System.Data.DataTable dataTable) {
            System.Text.StringBuilder codesBuilder = new System.Text.StringBuilder();
            foreach (decimal code in codes) {
                // A comma goes before every code except the first; codes 5 and 12 give the filter
                // [CODE] In (5,12). Callers only pass non-empty lists, which keeps the In clause
                // from being empty.
                if (codesBuilder.Length > 0) codesBuilder.Append(",");
                codesBuilder.Append(code.ToString());
            }
            System.Data.DataView dv = dataTable.DefaultView;
            dv.RowFilter = "[CODE] In (" + codesBuilder.ToString() + ")";
            dv.Sort = "[RECNO] ASC";
            // ToTable takes a snapshot of the filtered, RECNO-sorted rows, which keeps the printed
            // order the register's record order.
            System.Data.DataTable dt = dv.ToTable();
            // The filter and sort on the shared default view are reset so other users of the
            // source table see all rows again.
            dv.RowFilter = "";
            dv.Sort = "";
            foreach (System.Data.DataRow row in dt.Rows) {
                int ind = tbl.NewRow();
                IDocumentRow aRow = tbl.GetRow(ind);
                foreach (System.Data.DataColumn column in row.Table.Columns) {
                    PropertyInfo pr = tbl.GetPropertyByName(column.ColumnName);
                    // Null values are skipped, and so are columns the print table has no property
                    // for, leaving those cells at their defaults.
                    if (row[column] != System.DBNull.Value && pr != null) {
                        aRow.SetValue(pr, row[column]);
                    }
                }
            }
            dt.Dispose();
        }

		private void del_Execute(ToolBase tool) {
            // The register to clear follows the current view: IN for received invoices, OUT for
            // everything else.
            NaklMoveType moveType = CurrentView == CurrentViewKind.IN ? NaklMoveType.IN : NaklMoveType.OUT;
            if (MsgBox.Show(string.Format("\tВи дійсно бажаєте очистити реєстр {0} податкових накладних?"
                , moveType == NaklMoveType.IN ? "отриманих" : "виданих"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            
            //сначала подготавливаем данные для удаления (это добавляет их в удаление)
            _DocNaklRst.RefreshDS(false, moveType, true);

            //отмечаем все записи для удаления
            select_all_Execute(tool);

            //дальше удаляем все записи
            del_rec(tool, false);
		}
        #region [Designer]
        /// <summary>
        /// Detaches every handler this control attached to the register document, so the document
        /// cannot call back into a disposed control, then disposes the document. It runs only when
        /// disposing and components exists.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();

                //отписываемся
                if (this._DocNaklRst != null) {
                    _DocNaklRst.ExplicitRstTypeRefreshEvent -= new ExplicitRstTypeRefreshEventHandler(ExplicitRstTypeRefreshHandler);
                    _DocNaklRst.NaklRstReSetPageEvent -= new DocNaklRstEventHandler(ReSetCurrPages);
                    _DocNaklRst.RefreshFillParamEvent -= new FillRefreshParamEventHandler(FillRefreshParamHandler);
                    _DocNaklRst.NaklRstReadOnlyEvent -= new DocNaklRstReadOnlyEventHandler(DocNaklRstReadOnlyHandler);
                    //документ
                    _DocNaklRst.NaklRstEvent -= new DocNaklRstEventHandler(DocNaklRstHandler);
                    _DocNaklRst.NaklRstSaveEvent -= new DocNaklRstSaveEventHandler(DocNaklRstSaveHandler);
                    _DocNaklRst.NaklRstTypeEvent -= new DocNaklRstEventHandler(DocNaklRstTypeHandler);
                    _DocNaklRst.NaklStateEvent -= new DocNaklStateEventHandler(DocNaklStateHandler);
                    _DocNaklRst.NaklPortionHandler -= new DocNaklPortionEventHandler(DocNaklPortionHandler);

                    // The properties viewer handler is detached only outside embedded mode, the
                    // only mode in which it can be present here.
                    if (!_DocNaklRst.EmbeddedMode && _DocNaklRst._PropsTabViewer != null) {
                        this._DocNaklRst._PropsTabViewer.Action -= new EventHandler<DocPropsActionEventArgs>(this._PropsTabViewer_Action);
                    }
                    _DocNaklRst.Dispose();
                    _DocNaklRst = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion [Designer]
    }
}
