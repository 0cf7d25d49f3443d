/*
 * Handles the document view's auto-calculation toggle, its settings, its close sequence and the
 * state of its toolbar items. RefreshView reads a per-template config value into the
 * "autocalc_doc" toggle, and SaveAutoCalcDoc writes it back using the same three key families in
 * the same order. Closing runs either through CloseQuery, or through TryCloseControl followed by
 * CloseControlQueryUser when the user has to be asked about saving. Each path ends in CloseView,
 * which unsubscribes handlers, sets FDocData and the view to null and disposes the view. No code
 * that reads FDocData can run on this control after CloseView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using DevExpress.XtraEditors;

using TXTextControl;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using MELVILIA.Designer;
using MELVILIA.Designer.Control;

using ZvitInterface;
using ZvitInterface.Doc;
using static ZvitInterface.ObjHelper;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

using ZvitClientInterface;
using EvreTix.Doc;

using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report;
using Infragistics.Shared;
using ZvitShared.MailFiltering;


namespace EvreTix
{
    /// <summary>
    /// Форма просмотра (и редактирования) документа.
    /// </summary>
    public partial class UCDocEdit2 : System.Windows.Forms.UserControl, ZvitClientInterface.IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl,
        ZvitClientInterface.IMenuProc, EvreTix.Doc.IUCDocEdit, System.IDisposable, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        /// <summary>
        /// Sets both the "autocalc_doc" state button and AutoCalcDocument from a stored config
        /// value. The key is chosen in this order: statement form part, then the four pension
        /// charcodes, then a per-user key. The default is off for statements and on otherwise.
        /// </summary>
        public void RefreshView()
        {
            // Инициализация статусов авторасчитывания для документа
            Infragistics.Win.UltraWinToolbars.ToolBase at = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (at != null)
            {
                if (FDocData != null && FDocData.FTmpl.FormPart == DocReportFormPart.Statement)
                {
                    string v;
                    bool SetDefaulState = false;
                    // A stored "0" means off and any other non-empty value means on; a missing or
                    // empty value keeps the default of false. For example, a stored "1" gives
                    // true.
                    if (GetConfigValue("dstat-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE, out v))
                    {
                        if (!string.IsNullOrEmpty(v))
                        {
                            SetDefaulState = v != "0";
                        }
                    }
                    // Only a StateButtonTool has Checked, so for any other tool kind
                    // AutoCalcDocument is left unchanged; the chained assignment sets the button
                    // and the property to the same value.
                    if (at is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                    {
                        AutoCalcDocument = (at as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = SetDefaulState;
                    }
                }
                else
                    if (FDocData != null && FDocData.FTmpl.FTmplData != null && 
                        (FDocData.FTmpl.FTmplData.CHARCODE == "E0401C01"
                            || FDocData.FTmpl.FTmplData.CHARCODE == "E0402C01"
                            || FDocData.FTmpl.FTmplData.CHARCODE == "E0403C01"
                            || FDocData.FTmpl.FTmplData.CHARCODE == "E0404C01"
                    )
                )
                {
                    // Unlike statements, these pension forms start with auto-calculation on when
                    // nothing is stored.
                    string autoCalcKey = "pens-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE;
                    string v;
                    bool SetDefaulState = true;
                    if (GetConfigValue(autoCalcKey, out v))
                    {
                        if (!string.IsNullOrEmpty(v))
                        {
                            SetDefaulState = v != "0";
                        }
                    }

                    if (at is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                    {
                        AutoCalcDocument = (at as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = SetDefaulState;
                    }
                }
                else
                {
                    string v;
                    // The key embeds the user id and the charcode, for example
                    // "user-cardcode-auto-calc_7_" plus the charcode for user 7. If the key is
                    // found but empty, nothing changes; if it is not found, the toggle is switched
                    // on.
                    if (FDocData != null && FDocData.FTmpl.FTmplData != null
                        && GetConfigValue("user-cardcode-auto-calc_" + ZvitClientInterface.Client.Globals.UserID.ToString() + "_" + FDocData.FTmpl.FTmplData.CHARCODE, out v))
                    {
                        if (at is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                        {
                            if (!string.IsNullOrEmpty(v))
                            {
                                AutoCalcDocument = (at as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = v != "0";
                            }
                        }
                    }
                    else
                        if (at is Infragistics.Win.UltraWinToolbars.StateButtonTool)
                        {
                            AutoCalcDocument = (at as Infragistics.Win.UltraWinToolbars.StateButtonTool).Checked = true;
                        }
                }
            }

            // Covering and excise-license forms ask the main window for a DocumentOpen refresh,
            // but only on the first opening of the document.
            if (NaklFunction.IsCoveringForm(FDocData.FormCode) || NaklFunction.IsExicseLicenseForm(FDocData.FormCode))
            {
                if (IsFirstTimeOpen)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.RefreshViewSpecial(ZvitShared.Helpers.RefreshEventKind.DocumentOpen);
                }
            }

            // Status stamps are refreshed on every call, whichever branch set the toggle.
            RefreshStatusStamps();
        }

        /// <summary>
        /// Runs only when USDOCMAIN is set: it reloads the card journal and takes the first signing
        /// record. When no record is returned, the signing data is cleared except on archived
        /// documents, which keep what they already hold.
        /// </summary>
        public void RefreshCardJournalAndDocSign()
        {
            if (USDOCMAIN != null)
            {
                USDOCMAIN.UpdateCardJournal();

                var FDocSignData = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode, null);
                if (FDocSignData != null && FDocSignData.Count > 0)
                    FDocData.FDocSignData = FDocSignData[0];
                else
                    if (!FDocData.IsArchivedDoc)
                        FDocData.FDocSignData = null;
            }
        }

        /// <summary>
        /// Returns false to keep the view open. Settings are saved first, so the toggle and zoom
        /// are stored even when the user cancels.
        /// </summary>
        public bool CloseQuery()
        {
            SaveSettings();

            DialogResult eCloseDialogResult;
            if (IsEFormMode)
            {
                // A non-null answer from the e-form's own close query replaces the message box;
                // null becomes None, which means ask later.
                var msgBoxResult = eForm.CloseQuery();
                eCloseDialogResult = msgBoxResult == null ? DialogResult.None : msgBoxResult.Value;
            }
            else
            {
                eCloseDialogResult = DialogResult.None;
            }

            
            // Asks about saving only when AskBeforeSave is set and one of these holds: a changed
            // document that is Canceled, New or in partial edit mode outside the approval and
            // journals subsystems; a pending error list; or a first opening.
            if (FDocData.AskBeforeSave && 
                ((DocumentChanged
                && (FDocData.FDocState == DocState.Canceled 
                    || FDocData.FDocState == DocState.New 
                    || (_SubSystem != ZvitInterface.SubSystems.ModuleApprovalPJ && _SubSystem != ZvitInterface.SubSystems.ModuleJournals
                        && ((MELVILIA.Report.Control.ReportView)this.viewVisualDocument).PartialEditMode)
                    ))
                || _NeedToSaveErrorList
                || IsFirstTimeOpen))
            {
                if (eCloseDialogResult == DialogResult.None)
                {
                    // Yes saves, No discards and Cancel keeps the view open.
                    eCloseDialogResult = MsgBox.Show(string.Format(DocEdit.SaveDocStr, Doc.FDocumentName), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                }


                if (eCloseDialogResult == DialogResult.Cancel)
                {
                    SetFocus();
                    return false;
                }

                if (eCloseDialogResult == DialogResult.Yes)
                {
                    // SaveDocument decides _CanSave; a refused save aborts the close. After a
                    // successful save, change tracking is stopped.
                    SaveDocument(true);
                    
                    if (!_CanSave)
                        { 
                        return false;
                    }

                    visualDoc.StopTraceChanges();
                }
            }

            // Only a No answer passes deleteDoc as true. CloseView also requires IsFirstTimeOpen,
            // so only a newly opened document that the user discards is deleted. When no question
            // was asked, the result stays None and nothing is deleted.
            CloseView(eCloseDialogResult == DialogResult.No);

            packDropDwnBtn.RemoveAll();

            // The zoom toolbar is hidden when the document was opened with mode None.
            if (_OpenMode == DocOpenMode.None)
            {
                ZvitClientInterface.Client.Globals.MainWindow.tbZoomVisible = false;
            }

            return true;
        }

        /// <summary>
        /// Returns the template charcode, or an empty string when any link in the chain is null;
        /// assignments are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return (Doc != null && Doc.FTmpl != null && Doc.FTmpl.FTmplData != null) ? Doc.FTmpl.FTmplData.CHARCODE : String.Empty;
            }
            set{}
        }

        /// <summary>
        /// First phase of the close. It returns QueryUser when a save question is needed and leaves
        /// the view open; the question itself is asked in CloseControlQueryUser. Otherwise it
        /// closes the view and returns Yes.
        /// </summary>
        public CloseControlResult TryCloseControl(ref object userData)
        {
            SaveSettings();

            // The e-form's answer is not used here; it is read again in CloseControlQueryUser.
            if (IsEFormMode)
            {
                eForm.CloseQuery();
            }

            var docSt = RepManagerObject.GetDocKvtStt(FDocData.FCardCode);
            switch(docSt)
            {
                // Documents in Received, ReadFirstTime or Closed state skip the primacy step.
                case ZvitInterface.DocSendStt.Received:
                case ZvitInterface.DocSendStt.ReadFirstTime:
                case ZvitInterface.DocSendStt.Closed:
                    break;
                default:
                    // The accept-primary dialog is a candidate only when all of these hold: the
                    // document is a covering form; it is not blocked; its send state is
                    // ClickedSent; it is not Executed or SentFromKontragent; it is not a
                    // return-take or card-edit document; and its sender is not the Chief address
                    // type.
                    if(docSt != ZvitInterface.DocSendStt.Executed
                        && docSt != ZvitInterface.DocSendStt.SentFromKontragent
                        && !FDocData.IsBlocked && NaklFunction.IsCoveringForm(FDocData.FormCode)
                        && FDocData.FDocSendStt == ZvitInterface.DocSendStt.ClickedSent
                        && this._DocInfo != null 
                        && this._DocInfo.NaklProcSpec != NaklProcSpeciality.dtReturnTakeNakl
                        && this._DocInfo.NaklProcSpec != NaklProcSpeciality.dtCardEdit
                        && ZvitInterface.ObjHelper.GetNakl.GetNaklSender(FDocData.FCardCode, FDocData.FormCode) != ZvitInterface.MailAddrType.Chief
                        )
                    {

                        var reps = ZvitInterface.ObjHelper.GetReps;
                        // True when the card journal holds at least one DefinePrimacy operation;
                        // the sort order does not affect the count.
                        bool getLevel = reps.GetMinCardJournal(FDocData.FCardCode).Select(string.Format("OPERTYPE = {0}", 
                            (int)ZvitInterface.CJ_operation.DefinePrimacy), "CODE DESC").Length > 0;
                        
                        
                        // The dialog also requires the AllowEditDriverSign access setting in the
                        // current subsystem.
                        if ((ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.AllowEditDriverSign, false)) && getLevel)

                        {
                            // On OK, a RejectNakl reply is sent for this single card code, using
                            // exFrm.Imported. The crypto transaction is ended in finally, even if
                            // sending throws.
                            using (FormAcceptPrimaryDoc exFrm = new FormAcceptPrimaryDoc())
                            {
                                if (exFrm.ShowDialog() == DialogResult.OK)
                                {
                                    SendProto sndProto = new SendProto();
                                    bool forceProvider = true;
                                    List<long> lstCC = new List<long>()
                                    {
                                        FDocData.FCardCode
                                    };
                                    var currTrans = EvreTix.Doc.DocSigner.BeginCryptoTrans(forceProvider);
                                    try
                                    {
                                        ZvitShared.MailFiltering.Filters.NaklMailFilter.SendRPL(Client.Globals.Ctx, null, lstCC, exFrm.Imported, null, null, 
                                            false, sndProto, false, FDocData, false, false, null, false, null, null, false, null, false, NaklKVTType.RejectNakl, false, currTrans);
                                    }
                                    finally
                                    {
                                        EvreTix.Doc.DocSigner.EndCryptoTrans(currTrans);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // Same condition as in CloseQuery, but a read-only document does not count as changed.
            // A pending error list or a first opening still forces the question.
            if (FDocData.AskBeforeSave && 
                ((!this.Doc.ReadOnly && 
                DocumentChanged
                && (FDocData.FDocState == DocState.Canceled 
                    || FDocData.FDocState == DocState.New 
                    || (_SubSystem != ZvitInterface.SubSystems.ModuleApprovalPJ && _SubSystem != ZvitInterface.SubSystems.ModuleJournals
                        && ((MELVILIA.Report.Control.ReportView)this.viewVisualDocument).PartialEditMode)))
                    || _NeedToSaveErrorList
                    || IsFirstTimeOpen))
            {
                return CloseControlResult.QueryUser;
            }
            // No question is needed, so the view closes without deleting the document.
            CloseView(false);
            return CloseControlResult.Yes;
        }

        /// <summary>
        /// Second phase of the close. Any open frm is disposed first. Returns false on Cancel or on
        /// a refused save, which keeps the view open.
        /// </summary>
        public bool CloseControlQueryUser(object userData)
        {
            if (frm != null)
            {
                frm.Dispose();
                frm = null;
            }

            DialogResult eCloseDialogResult;

            if (IsEFormMode)
            {
                var msgBoxResult = eForm.CloseQuery();
                eCloseDialogResult = msgBoxResult == null ? DialogResult.None : msgBoxResult.Value;
            }
            else
            {
                eCloseDialogResult = DialogResult.None;
            }

            // A read-only document cannot be saved, so its pending error list is stored directly
            // and the view closes without asking.
            if (Doc.ReadOnly && _NeedToSaveErrorList)
            {
                RepManagerObject.SaveDocErrorInfo(FDocData.FCardCode, FDocData.ErrorInfo);
                _NeedToSaveErrorList = false;                
                CloseView(false);
                return true;
            }

            if (eCloseDialogResult == DialogResult.None)
            {
                eCloseDialogResult = MsgBox.Show(string.Format(DocEdit.SaveDocStr, Doc.FDocumentName), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            }


            if (eCloseDialogResult == DialogResult.Cancel)
            {
                SetFocus();
                return false;
            }

            if (eCloseDialogResult == DialogResult.Yes)
            {
                // An empty notation is filled from ChangeNotationForSomeCharcodes before saving; a
                // non-empty one is kept.
                Doc.Notation = Doc.Notation.Length == 0 ? ChangeNotationForSomeCharcodes() : Doc.Notation;

                // The partner check is skipped during this save unless the document changed after
                // the last check, and it is switched back on after the save.
                if (!_NaklDocChangedAfterCheck)
                {
                    _NeedCheckPartner = false;
                }

                // The wait indicator is hidden in finally, so it disappears even if SaveDocument
                // throws.
                object ow = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocSave);
                try
                {
                    SaveDocument(true);
                }
                finally
                {
                    if (ow != null) Client.Globals.MainWindow.HideWait(ow);
                }
                _NeedCheckPartner = true;
                if (!_CanSave)
                    return false;

                visualDoc.StopTraceChanges();
            }
            // As in CloseQuery, only a No answer marks a first-opened document for deletion.
            CloseView(eCloseDialogResult == DialogResult.No);
            return true;
        }
        
        /// <summary>
        /// Tears down the view. Afterwards FDocData, visualDoc and viewVisualDocument are null, so
        /// callers must not read them.
        /// </summary>
        private void CloseView(bool deleteDoc)
        {
            if (signImageList != null)
            {
                signImageList.Clear();
                signImageList = null;
            }
            
            if (Doc != null)
            {
                // Clears this card's unread "receive an outgoing document" messages for the
                // current firm and user, then refreshes the unread indicator.
                RepManagerObject.RemoveUnreadedMsgs(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.UserID,
                    (Int16)ZvitInterface.CJ_operation.ReceiveAnOutgoingDocument, Doc.FCardCode);
                ZvitClientInterface.Client.Globals.MainWindow.CheckUnread();
                // If the government-query document has not yet been marked read and its form is a
                // request-list query, a J1390001 document is created from it. That document is
                // opened only when a positive card code comes back.
                if (!ZvitInterface.ObjHelper.GetGovQry.CheckGovQryReadDoc(Doc.FCardCode) &&
                    NaklFunction.isRequestGovQry(GovQryType.RequestsList, Doc.FormCode, null))
                {
                    var cc = EvreTix.Doc.DocManager.CreateJ1390001OnJ1490101(Doc);

                    if (cc > 0)
                    {
                        UCDocMain2.OpenDocView(
                            ZvitInterface.ObjHelper.GetReps.OpenDocument(cc, false),
                            null, ZvitInterface.Doc.DocEdit.NeedSendDPA, _SubSystem, false, true);
                    }
                }
            }

            // The document is closed before any deletion below.
            CloseDocument();

            if (IsFirstTimeOpen && deleteDoc)
            {
                if (NaklFunction.IsCoveringForm(FDocData.FormCode))
                {
                    // The number is read from the form's own number field and rolled back so it
                    // can be reused. Rollback errors are swallowed so the deletion still runs.
                    var docnum = visualDoc.GetStringValue(NaklFunction.GetNumFieldName(FDocData.FormCode));
                    if (!string.IsNullOrEmpty(docnum))
                    {
                        try
                        {
                            ZvitInterface.ObjHelper.GetRTFs.RollbackDocNum(docnum, FDocData.FCardData.IDORG,
                                ZvitInterface.SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode));
                        }
                        catch
                        {
                        }
                    }
                }

                // Removes the card of a first-opened document that the user discarded.
                RepManagerObject.DeleteDocument(FDocData.FCardCode);
            }

            Client.Globals.MainWindow.SetStatusText("");

            // Cards with these charcodes are deleted on every close, whatever deleteDoc says.
            if (FDocData.FCardData.CHARCODE == "Z0100103" ||
                FDocData.FCardData.CHARCODE == "Z0200103" ||
                FDocData.FCardData.CHARCODE == "J1499101" ||
                FDocData.FCardData.CHARCODE == "J1499201" ||
                FDocData.FCardData.CHARCODE == "F1499101" ||
                FDocData.FCardData.CHARCODE == "F1499201" ||
                FDocData.FCardData.CHARCODE == "S1499101" ||
                FDocData.FCardData.CHARCODE == "S1499201" ||
                FDocData.FCardData.CHARCODE == "S1499301" ||
                FDocData.FCardData.CHARCODE == "K1499101" ||
                FDocData.FCardData.CHARCODE == "K1499201" ||
                FDocData.FCardData.CHARCODE == "K1499301" ||
                FDocData.FCardData.CHARCODE == "M1499101" ||
                FDocData.FCardData.CHARCODE == "M1499201" ||
                FDocData.FCardData.CHARCODE == "M1499301" ||
                FDocData.FCardData.CHARCODE == "Z1499101" ||
                FDocData.FCardData.CHARCODE == "Z1499201" ||
                FDocData.FCardData.CHARCODE == "Z1499301"
                )
            {
                var reps = ZvitInterface.ObjHelper.GetReps;
                reps.DeleteDocument(FDocData.FCardCode);
            }

            // E-form mode releases the e-form's events; otherwise the zoom toolbar is hidden for
            // open mode None.
            if (IsEFormMode)
            {
                eForm.ReleaseAllEvent();
            }
            else
            {
                if (_OpenMode == DocOpenMode.None)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.tbZoomVisible = false;
                }
            }

            // Every handler is unsubscribed before disposal, so the view control stops calling
            // back into this instance.
            RemoveCallBackChanged(ReportSelectedCellChanged);

            viewVisualDocument.DocFieldChanged -= viewVisualDocument_DocFieldChanged;
            viewVisualDocument.DocFieldChanging -= viewVisualDocument_DocFieldChanging;
            viewVisualDocument.DocFieldChanged -= viewVisualDocument_DocFieldChangedHandler;
            viewVisualDocument.FocusControl -= viewVisualDocument_FocusControl;
            viewVisualDocument.VisualDocument.BackFieldPaint -= DrawFielForeground;

            viewVisualDocument.ViewCellClick -= ViewCellClickHandler;

            viewVisualDocument.RemoveEventHandlers();
            visualDoc = null;
            FDocData = null;
            viewVisualDocument.Dispose();
            viewVisualDocument = null;

            // frm is closed last, after the view is gone.
            if(frm != null)
                frm.Close();
        }

        /// <summary>
        /// Saves USDOCMAIN settings, the auto-calculation toggle and the zoom key. Landscape and
        /// portrait documents store the zoom under separate keys.
        /// </summary>
        private void SaveSettings()
        {
            if (USDOCMAIN != null)
            { 
                USDOCMAIN.SaveSettings();
            }

            SaveAutoCalcDoc();

            if (landScape())
            {
                SetConfigValue(SETK_DocZoomKeyLS_OLD, DocZoomKey);
            }
            else
            {
                SetConfigValue(SETK_DocZoomKey_OLD, DocZoomKey);
            }
        }

        /// <summary>
        /// Writes "1" or "0" under the key that RefreshView reads, chosen in the same branch order,
        /// so the toggle comes back as the user left it. Nothing is written when the button or
        /// template data is missing.
        /// </summary>
        private void SaveAutoCalcDoc()
        {
            Infragistics.Win.UltraWinToolbars.StateButtonTool sbt = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as Infragistics.Win.UltraWinToolbars.StateButtonTool;

            if (sbt != null && FDocData != null && FDocData.FTmpl.FTmplData != null)
            {
                string v = sbt.Checked ? "1" : "0";

                if (FDocData.FTmpl.FormPart == DocReportFormPart.Statement)
                {
                    SetConfigValue("dstat-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE, v);
                }
                else if(FDocData.FTmpl.FTmplData.CHARCODE == "E0401C01" 
                    || FDocData.FTmpl.FTmplData.CHARCODE == "E0402C01" 
                    || FDocData.FTmpl.FTmplData.CHARCODE == "E0403C01" 
                    || FDocData.FTmpl.FTmplData.CHARCODE == "E0404C01")
                {
                    SetConfigValue("pens-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE, v);
                }
                else
                {
                    SetConfigValue("user-cardcode-auto-calc_" + ZvitClientInterface.Client.Globals.UserID.ToString() + "_" + FDocData.FTmpl.FTmplData.CHARCODE, v);
                }
            }
        }

        /// <summary>
        /// Refreshes the enabled state of the check, 1C-load and clear buttons for the current
        /// document.
        /// </summary>
        private void UpdateSpecMenuItem()
        {
            ZvitClientInterface.IMainWindow MW = ZvitClientInterface.Client.Globals.MainWindow;
            Infragistics.Win.UltraWinToolbars.ButtonTool bt = MW.GetButtonToolByName("check_doc");

            // Перееключение состояния кнопки Проверить
            if (bt != null)
            {
                // When USDOCMAIN is null, the check button keeps its previous state.
                if (USDOCMAIN != null)
                {
                    bt.SharedProps.Enabled = USDOCMAIN.IsCheckActionEnabled();
                }
            }

            // Подгрузка данных из 1С
            bool c1SNeed = ZvitClientInterface.Client.Globals.MainWindow.Interop1C.Available || isPayExists;
            bt = MW.GetButtonToolByName("load_from_1c"); 
                if (bt != null && c1SNeed)
                {
                    bt.SharedProps.Enabled = !ReadOnly;
                }

            // Очистка документа
            if (FDocData != null)
            {
                // кнопка Очистить... специфично для каждого документа
                if (FDocData.DisabledMenuItemsList == null || !FDocData.DisabledMenuItemsList.Contains("clear_doc"))
                {
                    bt = MW.GetButtonToolByName("clear_doc");
                    if (bt != null)
                    {
                        bt.SharedProps.Enabled = !ReadOnly;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up each name first as a menu item, then as a button tool, then as a popup menu,
        /// and ignores names that are not found. Enabled and Visible are assigned only when they
        /// differ from the wanted values.
        /// </summary>
        private void UpdateMenuItemsState(bool isEnabled, bool isVisible, params string[] items)
        {
            foreach (var item in items)
            {
                var toolBase = Client.Globals.MainWindow.GetMenuItemByName(item) as Infragistics.Win.UltraWinToolbars.ToolBase ??
                    (Infragistics.Win.UltraWinToolbars.ToolBase)Client.Globals.MainWindow.GetButtonToolByName(item) ??
                    Client.Globals.MainWindow.GetPopupMenuToolByName(item);
                if (toolBase != null)
                {
                    if (toolBase.SharedProps.Enabled != isEnabled)
                        toolBase.SharedProps.Enabled = isEnabled;
                    if (toolBase.SharedProps.Visible != isVisible)
                        toolBase.SharedProps.Visible = isVisible;
                }
            }
        }
    }
}
