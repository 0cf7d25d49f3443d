/*
 * Handles the context-menu revert and sign actions of the document control, plus a send wrapper.
 * Revert checks the signers and then splits on whether the card is signed. A signed card is copied
 * into a new version with an incremented VERSION, linked to the source, and opened in place of
 * this tab. An unsigned card has its signing records and status reset where it is. Signing and
 * sending each run between DocSigner.BeginCryptoTrans and EndCryptoTrans, with the end call in a
 * finally block, and then refresh the journals, signers and menu.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using EvreTix.Properties;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc.RTFView
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {
        #region ContextMenu1

        /// <summary>
        /// Nothing happens when CheckSigners returns false. Otherwise IsDocSigned chooses between
        /// creating a new version and resetting the unsigned card in place.
        /// </summary>
        private void revertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Utils.CheckSigners(CurrNavControl.NavDocData.FCardCode, true))
                return;

            if (Utils.IsDocSigned(CurrNavControl.NavDocData.FCardCode))
            {
                // Cancelling the comment dialog stops the revert before anything is copied.
                FormInput formInput = FormInput.Run(CurrNavControl.NavDocData.FDocumentName, DocResource.NewVersionCommentCaption);
                if (formInput.DialogResult != DialogResult.OK)
                    return;

                // The comment stays empty when the dialog returns no text, and it is still written
                // to the notation history below.
                string comment = string.Empty;
                if (formInput?.GetText?.Length > 0)
                    comment = formInput.GetText;

                var createVersionDocData = ParentNavControl.NavDocData;
                ZDocumentImplData curDocData = createVersionDocData;
                EPeriodType periodType = EPeriodType.ptCustom;
                // The period start is the first day of the current month; a revert on the 17th
                // copies with a start date of the 1st of that month.
                DateTime CreateDateTimeBegin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                long old;
                // The copy is built from the card code alone. newDocData is disposed when the
                // using block ends, so its card code is kept in old for use after the block.
                using (ZvitInterface.ZDocumentImplData newDocData = ObjHelper.GetReps.
                    CopyDocument(new ZDocumentImplData { FCardCode = curDocData.FCardCode }, null, CreateDateTimeBegin, periodType, (int)Client.Globals.UserID))
                {
                    MELVILIA.Document.VisualDocument newDoc = newDocData.GetDocumentInstance();
                    var versionProp = newDoc.GetValue("VERSION");
                    // A missing or DB-null VERSION becomes 1, and any other value is incremented,
                    // so a stored 2 becomes 3.
                    if (versionProp == null || versionProp == DBNull.Value)
                        versionProp = 1;
                    else
                        versionProp = Convert.ToInt32(versionProp) + 1;

                    newDoc.SetValue("VERSION", versionProp);

                    ObjHelper.GetReps.SetNotationhistoryOnly(comment, CurrNavControl.NavDocData.FCardCode, Client.Globals.UserLogin);
                    // OUTID is copied from the source template only when the source is not in
                    // dssPrgSigned state and its template is an RTF template.
                    if (createVersionDocData.FDocSendStt != DocSendStt.dssPrgSigned)
                    {
                        ZRTFTemplateImplData rtfTmpl = createVersionDocData.FTmpl as ZRTFTemplateImplData;
                        if (rtfTmpl != null)
                            newDoc.SetValue("OUTID", rtfTmpl.TmplDS.RDCARD[0]["OUTID"]);
                    }
                    // проставление пользователя из справочника пользователей при создании бланка
                    var user = ObjHelper.GetUser.GetUserData((int)Client.Globals.UserID);
                    // The executor name on the new blank comes from the first user row returned
                    // for the current user; when no rows come back, it keeps the copied value.
                    if (user.Count > 0)
                    {
                        ((ZRTFTemplateImplData)newDocData.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = user[0]["FIO"].ToString();
                    }

                    // The card code is read before the save, and CreateVerRef links the source
                    // card to that code once the save is done.
                    old = newDocData.FCardCode;
                    newDocData.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetRtfDoc.CreateVerRef(createVersionDocData.FCardCode, old);

                }

                // The source document is closed only after the new version has been saved and
                // linked.
                ObjHelper.GetReps.CloseDocument(createVersionDocData.FCardCode);
               
                long newCardCode = old;
                // A new tab opens only for a positive card code; otherwise the source is closed
                // and nothing replaces it.
                if (newCardCode > 0)
                {
                    string findString = "Створено нову версію";
                    ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, findString, newCardCode);

                    UCDocRunParams runParams = new UCDocRunParams();
                    runParams.CardCode = newCardCode;
                    runParams.RtfPartMode = _RtfPartMode;
                    runParams.OpFilter = _DocOperFilter;
                    runParams.ActionHandler = _ActionHandler;

                    // Очищаем журнал СЭД и таблицы подписантов
                    ObjHelper.GetReps.DeleteFromCardJournalAllSign(runParams.CardCode);

                    // This control is closed before Run opens the new card with the same part
                    // mode, operation filter and action handler, so the tab is replaced rather
                    // than duplicated.
                    Client.Globals.MainWindow.CloseControl(this);
                    Run(runParams);
                }
            }
            else
            {
                // In the unsigned branch, the result of the registry delete decides whether the
                // stored signer info, status, images and next-signer state are reset; the journal
                // signs are deleted in either case.
                bool documentHasBeenSigned = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, ParentNavControl.CardCode);
                ObjHelper.GetReps.DeleteFromCardJournalAllSign(ParentNavControl.CardCode);

                if (documentHasBeenSigned)
                {
                    var doc = _CurrNav.NavDocData.GetDocumentInstance();
                    // SIGNERINFO is cleared only if the document defines that property.
                    var signerInfoProp = doc.GetPropertyInfoByName("SIGNERINFO");
                    if (signerInfoProp != null)
                        doc.SetValue(signerInfoProp, null);

                    var signerObj = MELVILIAEnvironment.GetObject<IAppendixRD>();
                    signerObj.DeleteAllSigns(ParentNavControl.CardCode);

                    // Status 1 and STT 0 are written to storage. The in-memory data below is then
                    // made editable and marked dssDontSend, both in FDocSendStt and in the card
                    // row.
                    ObjHelper.GetReps.SaveDocStatus(CardCode, 1);
                    ObjHelper.GetReps.SaveDocSTT(CardCode, 0);
                    //обновление 
                    _PropsTabViewer.DocData.ReadOnly = false;
                    _PropsTabViewer.DocData.FDocSendStt = DocSendStt.dssDontSend;
                    _PropsTabViewer.DocData.FCardData.SENDSTT = (long)DocSendStt.dssDontSend;

                    ParentNavControl.NavDocData.FDocSignData = null;

                    ObjHelper.GetRTFs.ClearImages(CardCode);

                    var appendixObj = MELVILIAEnvironment.GetObject<IAppendixRD>();
                    appendixObj.DeleteAllSigns(CardCode);

                    ObjHelper.GetRTFs.SaveNextSendStt(CardCode, null);

                    // NEXTSIGNSTT is nulled in the first template row only when the whole chain
                    // exists and the column is present; templates without that column are left as
                    // they are.
                    if (_CurrNav != null && _CurrNav.NavDocData != null && _CurrNav.NavDocData.FTmpl != null)
                    {
                        var rtfTmpl = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
                        if (rtfTmpl != null && rtfTmpl.TmplDS != null && rtfTmpl.TmplDS.RDCARD.Columns.Contains("NEXTSIGNSTT"))
                            rtfTmpl.TmplDS.RDCARD.Rows[0]["NEXTSIGNSTT"] = DBNull.Value;
                    }
                }

                // The views are refreshed whether or not a signature was removed, and the 1C card
                // journal is refreshed only when IsProg1C is true.
                if (IsProg1C)
                    UpdateCardJournal();

                _PropsTabViewer.UpdateCardJournal();
                _PropsTabViewer.UpdateAppendixData();
                UpdateImages();
                RenewSigners();

                IRTFDocNavVisualControl ctrl;
                // Only a bank-document adapter on the form tab is reloaded to show the reverted
                // state.
                if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out ctrl))
                {
                    if (ctrl is UCBankDocAdapter)
                        ((UCBankDocAdapter)ctrl).ReloadDocument();
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: the protection key in external-app
        /// interop mode, 1C partner permission, the signing data, and then route completeness.
        /// </summary>
        private void signToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZvitInterface.ExeCryptor.IProtect protectObj = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            if (Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.pimExtApp)
            {
                ZvitInterface.ExeCryptor.KeyChkResult chkRes = protectObj.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (chkRes != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
                {
                    // KeyNeedsUpdating shows its own message, and any other non-Ok result shows
                    // the license warning.
                    MsgBox.Show((chkRes == KeyChkResult.KeyNeedsUpdating) ?
                        Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            if (IsProg1C && !canSendPartner1C)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For 1C documents that meet the first-sign condition, the card is marked with side
            // Alpha before signing.
            if (IsProg1C && RTFDocMailFilterHelper.IsFirstSignCondition(ParentNavControl.CardCode))
            {
                SetDocSideSign(ParentNavControl.CardCode, SignSide.Alpha);
            }
            UpdateImages();

            IRTFDocNavVisualControl ctrl;
            // The bank adapter is saved before ToSigningReestr so that the signing data reflects
            // the form's current contents; ctrl is kept for the reload at the end.
            if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out ctrl))
            {
                if (ctrl is UCBankDocAdapter)
                    ((UCBankDocAdapter)ctrl).Save();
            }
            // A null result means there is nothing to sign, and the handler returns without a
            // message.
            var docData = ToSigningReestr(ParentNavControl, false);
            if (docData == null)
                return;

            if (DocRouteSide.AnySideIsEmpty(ParentNavControl.NavDocData.GetDocumentInstance()))
            {
                MsgBox.Show("Заповніть, будь ласка, маршрут документа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Bank documents are signed with no form part (tspNone), and all other documents with
            // tspOD.
            var docPart = _CurrNav.CharCode.IsBankDoc() ? ZFormPartSubSys.tspNone : ZFormPartSubSys.tspOD;

            StringBuilder errors = new StringBuilder();
            // The crypto transaction is opened before signing and closed in finally, so it ends
            // even if signing throws.
            var preBtncp = DocSigner.BeginCryptoTrans(true);
            try
            {
                bool signRes = DocSigner.MakePackDocsSignAdaptive(docData, docPart, RTFSignerChecker, _SubSystem, errors, true, preBtncp);
                // Errors are shown only when signing failed and collected some text; a failure
                // with no text is silent.
                if (!signRes && errors.Length > 0)
                    MsgBox.Show(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                DocSigner.EndCryptoTrans(preBtncp);
            }

            // The journal, appendix, signer and operation-event updates run after any signing
            // result, including a failed one.
            if (IsProg1C)
                UpdateCardJournal();

            _PropsTabViewer.UpdateCardJournal();
            _PropsTabViewer.UpdateAppendixData();
            RenewSigners();
            CreateOpEventByAction(ParentNavControl); // create operation event

            if (ctrl != null && ctrl is UCBankDocAdapter)
                ((UCBankDocAdapter)ctrl).ReloadDocument();
        }

        #endregion

        /// <summary>
        /// This overload opens a crypto transaction, passes its handle to the other Send overload
        /// and closes it in finally. It then refreshes the menu to reflect the new send state, but
        /// only when no exception escapes.
        /// </summary>
        private bool Send(RTFDocNav nav, DocSendStt docSendStt, bool unprocessable = false, bool stopAfterApprove = false)
        {
            bool result = false;
            var cpgba = DocSigner.BeginCryptoTrans(true);
            try
            {
                result = Send(nav, docSendStt, unprocessable, cpgba, stopAfterApprove);
            }
            finally
            {
                DocSigner.EndCryptoTrans(cpgba);
            }

            ((ITabUserControl2)this).UpdateMenu();
            return result;
        }
    }
}
