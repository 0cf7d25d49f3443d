/*
 * Decides which send menu items the document editor shows, and runs the two send routes. The
 * partner route is a document state change to Send. The DPA route saves the document, signs a
 * package and mails it. SetSendNaklAbilityFlags fills the shared _DocInfo, and the Execute
 * handlers and EnableSendMenuItems read its CanSendDPA and CanSendPartner flags. SendDPAAction
 * wraps SendDPA in a crypto transaction and a wait indicator, and locks the editor when signing
 * data exists and the state has left New. Partial edit mode narrows editing to listed fields and
 * keeps the earlier read-only state in currEditMode so it can be restored.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using TXTextControl;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.DocFlow;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitShared.Client;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using static ZvitInterface.ObjHelper;
using Infragistics.Win.UltraWinTabControl;
using RTFDocRoute = ZvitInterface.RTFDoc.RTFDocRoute;
using MELVILIA.Config;
using MELVILIA.Report.Control;
using MELVILIA.Document;
using EvreTix.RTFDoc;
using ZvitShared.Mechanics;
using ZvitDocFlowInterface.Rst;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Properties;
using DocSigner = EvreTix.Doc.DocSigner;
using static ZvitShared.Mechanics.Mailer;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, IDisposable, ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp 
    {

        #region "Установка значений, присж.к обраб.мен.меню по JournDocOperation (Обработка меню журнала операций над документом)"

        /// <summary>
        /// Produces one of two menu layouts. When exactly one route applies, a single "send" item
        /// is shown. When both routes apply, separate "sendPartner" and "sendDPA" items appear
        /// under "sendPrimary". All three flags start false, so any failed check leaves the items
        /// hidden and disabled.
        /// </summary>
        private void EnableSendMenuItems()
        {
            bool canSendPartner = false;
            bool canSendDPA = false;
            var send = false;
            // The checks are skipped only when the document is read-only, blocked and running in
            // network mode all at once. Any one of these being false is enough to evaluate the
            // send rights.
            if (!((this.Doc.ReadOnly) &&
                (this.Doc.IsBlocked) &&
                (ResourceLifeTimeManager.IsNetRealization)))
            {
                if ((NaklFunction.IsNaklForm(this.Doc.FormCode)) ||
                    IsExciseForm || IsWaybillForm)
                {
                    IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                    bool accessDPA;
                    bool accessPartner;
                    // Both routes are denied in three cases. The first is an excise form in demo
                    // mode or without the ExciseSave module. The second is a waybill form in demo
                    // mode or without the WaybillSave module. The third is a card whose INTRASH
                    // equals 1.
                    if (((IsExciseForm &&
                         ((ZvitClientInterface.Client.Globals.DemoMode) ||
                          (!(protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.ExciseSave)))))||
                        (IsWaybillForm &&
                         ((ZvitClientInterface.Client.Globals.DemoMode) ||
                          (!(protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.WaybillSave))))))||
                        ((this.Doc.FCardData != null) &&
                         (this.Doc.FCardData.INTRASH == 1)))
                    {
                        accessDPA = false;
                        accessPartner = false;
                    }
                    else
                    {

                        // Each route is asked separately through the access-setting event, and the
                        // handler reports the answer in CanAccess.
                        var settingsEventArgs = new AccessSettingsEventArgs { SettingsType = SettingsType.CAN_SEND_PARTNER };
                        _EditParams.OnAccessSettingCheck(this, settingsEventArgs);
                        accessPartner = settingsEventArgs.CanAccess;

                        settingsEventArgs = new AccessSettingsEventArgs { SettingsType = SettingsType.CAN_SEND_DPA };
                        _EditParams.OnAccessSettingCheck(this, settingsEventArgs);
                        accessDPA = settingsEventArgs.CanAccess;
                    }

                    // _DocInfo is refreshed before its route flags are compared below.
                    SetSendNaklAbilityFlags();

                    // Example: CanSendDPA true and CanSendPartner false gives send = accessDPA, so
                    // only the common "send" item can appear. Both true leaves send false and
                    // fills the two separate flags. Both false keeps everything hidden.
                    if (_DocInfo.CanSendDPA != _DocInfo.CanSendPartner)
                    {
                        if (_DocInfo.CanSendDPA)
                        {
                            send = accessDPA;
                        }
                        else
                        {
                            send = accessPartner;
                        }
                    }
                    else if (_DocInfo.CanSendDPA)
                    {
                        canSendPartner = accessPartner;
                        canSendDPA = accessDPA;
                    }
                }
            }

            var sendPrimaryMenuItem = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
            var sendCommonMenuItem = Client.Globals.MainWindow.GetMenuItemByName("send");
            // The primary item is shown whenever at least one of the split routes is allowed.
            sendPrimaryMenuItem.SharedProps.Enabled = sendPrimaryMenuItem.SharedProps.Visible = (canSendDPA || canSendPartner);

            var sendPartnerMenuItem = Client.Globals.MainWindow.GetMenuItemByName("sendPartner");
            var sendDPAMenuItem = Client.Globals.MainWindow.GetMenuItemByName("sendDPA");
            sendPartnerMenuItem.SharedProps.Visible = sendPartnerMenuItem.SharedProps.Enabled = canSendPartner;
            sendDPAMenuItem.SharedProps.Visible = sendDPAMenuItem.SharedProps.Enabled = canSendDPA;

            sendCommonMenuItem.SharedProps.Enabled = sendCommonMenuItem.SharedProps.Visible = send;

            // The resend item is hidden by default. It is shown only for the listed gov query form
            // types, and only while INTRASH is 0. The Fecom type also requires the card to have no
            // IDPARENT.
            var resendMenuItem = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (resendMenuItem != null)
            {
                resendMenuItem.SharedProps.Enabled = resendMenuItem.SharedProps.Visible = false;

                if (NaklFunction.isRequestGovQry(GovQryType.Govwor, FDocData.FormCode) ||
                    NaklFunction.isRequestGovQry(GovQryType.GovworVSN, FDocData.FormCode)||
                    (NaklFunction.isRequestGovQry(GovQryType.Fecom, null, FDocData.FTmpl.FTmplData.CHARCODE) && FDocData.FCardData.IsIDPARENTNull()) ||
                    NaklFunction.isRequestGovQry(GovQryType.Tax, FDocData.FormCode) ||
                    NaklFunction.isRequestGovQry(GovQryType.TaxVSN, FDocData.FormCode))
                {
                    resendMenuItem.SharedProps.Enabled = resendMenuItem.SharedProps.Visible = (FDocData.FCardData.INTRASH == 0);
                }
            }
        }

        /// <summary>
        /// Отправка документа в ДПА или партнеру
        /// </summary>
        private void send_Execute(ToolBase tool)
        {
            this.Add1BindingChecked = false;

            // правила доступности кнопок отправки зависят от содержимого таблицы, документа  
            SetSendNaklAbilityFlags();

            // When both routes are possible the DPA route wins, so the common send button never
            // sends to the partner in that case.
            if (_DocInfo.CanSendDPA == true)
            {
                SendDPAAction();
            }
            else if (_DocInfo.CanSendPartner == true)
            {
                SetNewDocStateOperation(DocState.Send);
            }
        }

        // Накладная - кнопка отправки партниру
        // Сторно- кнопка отправки
        // Свернутая ПН - кнопка отправки
        private void sendPartner_Execute(ToolBase tool)
        {
            // правила доступности кнопок отправки зависят от содержимого таблицы, документа  
            SetSendNaklAbilityFlags();

            // Flags are refreshed here too, so the action follows the current _DocInfo rather than
            // only the menu state set earlier.
            if (_DocInfo.CanSendPartner == true)
            {
                SetNewDocStateOperation(DocState.Send);
            }
        }

        /// <summary>
        /// Same pattern as sendPartner_Execute, but for the DPA route; it runs the full signing and
        /// mailing path through SendDPAAction.
        /// </summary>
        private void sendDPA_Execute(ToolBase tool)
        {
            SetSendNaklAbilityFlags();
            
            if (_DocInfo.CanSendDPA== true)
            {
                SendDPAAction();
            }
        }

        /// <summary>
        /// Определение возможности отправки
        /// </summary>
        private void SetSendNaklAbilityFlags()
        {
            // Forms that are not covering forms return at once and keep whatever _DocInfo already
            // holds, including its send flags.
            if (!NaklFunction.IsCoveringForm(FDocData.FormCode))
                return;

            // Once a check has been recorded in _DocInfo, the lookup is not repeated.
            if (_DocInfo.SendPossiblityChecked)
                return;

            // _DocInfo is replaced as a whole, so NaklProcSpec and Status must be set again
            // afterwards.
            _DocInfo = PDRstUtils.GetDocInfo(FDocData);

            _DocInfo.NaklProcSpec = NaklFunction.GetNaklProcSpec(FDocData.FormCode, visualDoc);
            _DocInfo.Status = (int)FDocData.FStatus;
        }

        private bool landScape()
        {
            // Uses the first page size when the schema lists any, otherwise the default size. A
            // square page counts as not landscape.
            System.Drawing.SizeF paperSize = viewVisualDocument.Report.Shema.PageSize.Count > 0 ? viewVisualDocument.Report.Shema.PageSize[0] : viewVisualDocument.Report.Shema.DefPageSize;
            return paperSize.Width > paperSize.Height;
        }

        /// <summary>
        /// Reads the config stored under the runtime type name. It returns true and the value only
        /// when the key exists. A missing key or any exception gives false with value null.
        /// </summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> conf = UserConfig.GetConfig(this.GetType().Name);

                if (conf.ContainsKey(paramName))
                {
                    value = conf[paramName];
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Adds or overwrites the key, then saves the whole dictionary back under the type name.
        /// Exceptions are swallowed, so the caller gets no signal that the save failed.
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> conf = UserConfig.GetConfig(this.GetType().Name);

                if (!conf.ContainsKey(paramName))
                    conf.Add(paramName, value);
                else conf[paramName] = value;
                UserConfig.SaveConfig(this.GetType().Name, conf);
            }
            catch { }
        }

        /// <summary>
        /// The crypto transaction is opened before the wait window is shown. The finally block
        /// closes the transaction and hides the window even when SendDPA throws.
        /// </summary>
        private void SendDPAAction()
        {
            Guid? cryptTrans = DocSigner.BeginCryptoTrans(true);
            object wait = null;
            try
            {
                // The Refresh call paints the wait control at once, before the blocking send work
                // starts.
                wait = Client.Globals.MainWindow.ShowWait(ZvitInterface.Doc.DocEdit.SendWaiting);
                (wait as UserControl).Refresh();
                SendDPA(cryptTrans);
                // Success is recognised by the state of FDocData. On a signing failure for a
                // document never sent before, SendDPA resets the state to New and clears the sign
                // data, so this block is skipped.
                if (FDocData.FDocSignData != null && FDocData.FDocState != DocState.New)
                { //Отправка успешна
                    ReadOnly = true;
                    RefreshControlStateOperation();
                    RefreshDocSendStt();
                    UpdateSpecMenuItem();
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptTrans);
                if (wait != null)
                    Client.Globals.MainWindow.HideWait(wait);
            }
        }

        /// <summary>
        /// Добавление документа в реестр подписанных документов и его отправка в ДПА
        /// </summary>
        private void SendDPA(Guid? cryptTrans)
        {
            // The access check runs with ShowMsg set, so a denial shows its message to the user
            // before the method returns.
            if (_EditParams != null)
            {
                var settingsEventArgs = new AccessSettingsEventArgs { SettingsType = SettingsType.CAN_SEND_DPA, ShowMsg = true };
                _EditParams.OnAccessSettingCheck(this, settingsEventArgs);
                if (!settingsEventArgs.CanAccess)
                    return;
            }

            // Naklad forms additionally need the NaklsSave module for the current firm.
            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            if (NaklFunction.IsNaklForm(FDocData.FormCode) &&
                !protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.NaklsSave))
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxIcon.Error);
                return;
            }

            // Checks the license for the document's period and form. A ready document of another
            // type in subsystem demo mode is let through even if this check fails.
            KeyChkResult res = protect.CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm, FDocData.FCardData.CHARCODE, FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, _SubSystem, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Full);
            if (res != KeyChkResult.Ok && DocManager.IsSubSysDemoMode(FDocData.FCardData.IDORG, FDocData.FormCode) &&
                !NaklFunction.IsNaklForm(FDocData.FormCode) && !NaklFunction.IsExciseForm(FDocData.FormCode) &&
                FDocData.FStatus == DocStatus.dsReady)
            {
                res = KeyChkResult.Ok;
            }
            if (res != KeyChkResult.Ok)
            {
                // The total-documents-limit result gets its own message; every other failure gets
                // the general license warning.
                MsgBox.Show(((int)res == (int)KeyChkResult.UsedDocsTotalLimitExceded) ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Outside demo mode the document is saved before signing. For an unchanged naklad
            // whose CHECKCONTR is not 3, the partner check is switched off for that save only. The
            // finally block turns the check back on even if the save throws.
            if (!DocManager.IsSubSysDemoMode(FDocData.FCardData.IDORG, FDocData.FormCode))
            {
                try
                {
                    if (!_NaklDocChangedAfterCheck && NaklFunction.IsNaklForm(FDocData.FormCode) &&
                    visualDoc.GetLongValue("CHECKCONTR") != 3) // накладные - действует для статуса CHECKCONTR != 3	
                    {
                        _NeedCheckPartner = false;
                    }

                    SaveDocument(true, false);
                }
                finally
                {
                    _NeedCheckPartner = true;
                }
            }

            // Signer checks run only when neither SEND_DPA nor SEND_PERSON has a value yet.
            if ((VisualDoc.GetValue("SEND_DPA") == null || VisualDoc.GetValue("SEND_DPA") == DBNull.Value) &&
                (VisualDoc.GetValue("SEND_PERSON") == null || VisualDoc.GetValue("SEND_PERSON") == DBNull.Value))
            {
                if (!CheckNaklSigner(true) || !CheckDocumentSigner(true))
                    return;
            }

            if (!CheckNdsRegLimit())
                return;

            // sendDPADocs requires Route 1 and a Covering or PN spec. It decides whether the
            // package is built from an earlier signed version.
            bool sendDPADocs = false;
            if (_DocInfo != null)
            {
                sendDPADocs = _DocInfo.Route == 1 &&
                    (_DocInfo.NaklProcSpec == NaklProcSpeciality.Covering || _DocInfo.NaklProcSpec == NaklProcSpeciality.PN);
            }

            // формируем пакет на подпись
            if ((FDocData.FDocSignData == null) || (FDocData.FDocSignData.IsSIGNNUMNull()) || (ObjHelper.GetReps.GetSignNum(FDocData.FCardCode) != FDocData.FDocSignData.SIGNNUM))
            {
                // A new package is prepared when there is no sign data, no sign number, or a
                // stored sign number that differs from the current one for the card.
                string byteMD5 = string.Empty;
                byte[] byteData = null;
                if (sendDPADocs)
                {
                    // Takes the CODE of the first journal row with operation type 14, or type 15
                    // if there is no 14. jouCode stays -1 when neither type exists.
                    DocJournalDS.CARDJOURNALOPERDataTable ct1 = ObjHelper.GetReps.GetMinCardJournal(FDocData.FCardCode);
                    long jouCode = -1;
                    if (ct1 != null)
                    {
                        var select = ct1.Select("OPERTYPE = 14");
                        if (select == null || select.Length == 0)
                            select = ct1.Select("OPERTYPE = 15");

                        if (select != null && select.Length > 0)
                        {
                            jouCode = Convert.ToInt64(select[0]["CODE"]);
                        }
                    }
                    if (jouCode > 0) // не первая версия документа
                        NaklManagerShared.GetIncSignedD2SendDPAData(FDocData.FCardCode, FDocData.FormCode, jouCode, ref byteMD5, ref byteData);

                    // Without package bytes the method stops before any status is changed.
                    if (byteData == null)
                        return;

                    //  производим перепись статусов
                    FDocData.FStatus = DocStatus.dsSigning;
                    FDocData.FDocSendStt = DocSendStt.dssAbsent; // начинает процедуру 1й отправки данных в ДПА
                }

                // An existing signing row for the card is reused. Otherwise the bytes from the
                // earlier version are registered. With no bytes, the card goes through the common
                // signing reestr and its row is read back.
                RepDS.DOCSIGNDataTable sign_ = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode);
                if (sign_ != null && sign_.Count > 0)
                {
                    FDocData.FDocSignData = sign_[0];
                }
                else
                {
                    if (byteData != null)
                    {
                        FDocData.FDocSignData = GetReps.SetDocumentToSigningReestr(FDocData.FCardCode, byteData, byteMD5, null, byteMD5)[0];
                        FDocData.FDocSendStt = (DocSendStt)GetReps.GetDocSendStt(FDocData.FCardCode);
                    }
                    else
                    {
                        SetDocToSignReestr(new List<Int64> { FDocData.FCardCode });

                        sign_ = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode);
                        if (sign_ != null && sign_.Count > 0)
                        {
                            FDocData.FDocSignData = sign_[0];
                        }
                    }
                }
            }
            else
            {//готовим ранее сформированный пакет
                // A previously built package is reused. If it is a DPA-docs case whose send status
                // is dssError_2035, its SIGNNUM is reset to 0.
                if ((sendDPADocs) &&
                    (ObjHelper.GetReps.GetDocSendStt(FDocData.FCardCode) == ((int)DocSendStt.dssError_2035)))
                {// есть версия, но никогда не отправлялось

                    RepDS.DOCSIGNDataTable sign_ = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode);
                    if ((sign_ != null) && (sign_.Count > 0))
                    {
                        FDocData.FDocSignData = sign_[0];
                        FDocData.FDocSignData.SIGNNUM = 0;
                    }
                }
            }

            // Nothing further can be signed or mailed without a signing row.
            if (FDocData.FDocSignData == null)
                return;

            // Makes FILENAME and GOVFILENM match. If FILENAME is not 36 characters long, GOVFILENM
            // takes its value. If it is 36 long, a missing GOVFILENM is filled from the first XML
            // export item, and FILENAME then takes GOVFILENM.
            if (FDocData.FDocSignData.FILENAME.Length != 36)
            {
                string fileName = FDocData.FDocSignData["FILENAME"].ToString();
                string realfileName = FDocData.FDocSignData["GOVFILENM"].ToString();
                if (String.Compare(fileName, realfileName, StringComparison.Ordinal) != 0)
                {
                    FDocData.FDocSignData.GOVFILENM = FDocData.FDocSignData.FILENAME;
                }
            }
            else
            {
                if (FDocData.FDocSignData.IsGOVFILENMNull())
                {
                    List<ZDocExpItem> listDoc = DocOperations.ExportToXml(FDocData.FCardCode);
                    if (listDoc == null || listDoc.Count == 0 || listDoc[0] == null) return;
                    FDocData.FDocSignData.GOVFILENM = listDoc[0].FileName;
                }
                FDocData.FDocSignData.FILENAME = FDocData.FDocSignData.GOVFILENM;
            }



            // The row is written only when it has pending changes. The send status read before the
            // reestr save is written back after it, so the save leaves that status as it was.
            if (FDocData.FDocSignData.Table.GetChanges() != null)
            {
                DocSendStt oldSendStt = (DocSendStt)RepManagerObject.GetDocSendStt(FDocData.FCardCode);

                RepManagerObject.SaveDocInSigningReestr(FDocData.FDocSignData.Table as RepDS.DOCSIGNDataTable);

                RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)oldSendStt);
            }

            StringBuilder errorMessages = new StringBuilder();
            // Excise forms sign under ExciseSave, all other forms under NaklSave.
            SubSystems formSubSys = IsExciseForm ? SubSystems.ExciseSave : SubSystems.NaklSave;
            bool cancelByTransactionError;
            // On a signing failure the earlier send status is restored. A document never sent
            // (dssAbsent) also goes back to New with its sign data cleared, which SendDPAAction
            // relies on. Collected errors are shown in one message.
            if (!DocSigner.MakePackDocsSign(FDocData.FDocSignData.Table as RepDS.DOCSIGNDataTable, ZFormPartSubSys.SubToMsgVariantList, out cancelByTransactionError, SignerChecker, formSubSys, errorMessages, cryptTrans))
            {
                var oldDS = (DocSendStt)RepManagerObject.GetDocSendStt(FDocData.FCardCode);

                // документ ранее не отправлялся - возвращаем его в состояние нового
                if (oldDS == DocSendStt.dssAbsent)
                {
                    SetNewDocStateOperation(DocState.New);
                    FDocData.FDocSignData = null;
                }

                FDocData.FDocSendStt = oldDS;
                if (errorMessages.Length > 0)
                {
                    MsgBox.Show(errorMessages.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // The status after signing is kept in docSendStatus so it can be restored if mailing
            // fails.
            FDocData.FDocSendStt = (DocSendStt)GetReps.GetDocSendStt(FDocData.FCardCode);
            DocSendStt docSendStatus = FDocData.FDocSendStt;

            SendRecipientList recipients = new SendRecipientList();
            recipients.Add(new SendRecipient(FDocData.FDocSignData.CODE, string.Empty));
            // Mails the single signing row, identified by its CODE, with the Dpa address type. The
            // send counts as successful if any recipient result is Ok.
            var sendResults = Utils.GetMailerForMainOrg(FDocData.FormCode).Send(new SendParams(recipients, MailAddrType.Dpa));

            if (sendResults.ContainsValue(SendResult.Ok))
            {
                // Scripts are turned off while SEND_DPA is written, so field scripts do not react
                // to it. The previous setting is restored in finally.
                bool allowScript = VisualDoc.Script.isScriptAllow;
                try
                {
                    VisualDoc.Script.isScriptAllow = false;
                    VisualDoc.SetValue("SEND_DPA", (int)DocSendStt.dssSent);
                }
                finally
                {
                    VisualDoc.Script.isScriptAllow = allowScript;
                }

                int savedSendStt = RepManagerObject.GetDocSendStt(FDocData.FCardCode);
                // The stored integer is turned into DocSendStt by parsing its decimal text, which
                // works for both names and numeric values.
                FDocData.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), savedSendStt.ToString());

                // постановка документа в обработку документооборота
                IDFDocs dfDocs = MELVILIAEnvironment.GetObject<IDFDocs>();
                int partnerSendStatus, dpaSendStatus;
                ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, FDocData.FormCode, out partnerSendStatus, out dpaSendStatus);
                NaklProcSpeciality naklProcSpec = _DocInfo == null ? NaklProcSpeciality.None : _DocInfo.NaklProcSpec;
                // When the DPA send status is -1, the card is added to processing with Storno mode
                // for a storno spec and Nakl mode otherwise. In the other case it is added with
                // mode 0 only if no exchange code exists yet for the firm-to-DPA route.
                if (dpaSendStatus == -1)
                {
                    NNXchgMode xchgMode;
                    if (naklProcSpec == NaklProcSpeciality.Storno)
                        xchgMode = NNXchgMode.Storno;
                    else
                        xchgMode = NNXchgMode.Nakl;
                    dfDocs.DirectAddToInProc(new long[] { FDocData.FCardCode }, Client.Globals.CurrentFirm, 1, (int)xchgMode);
                }
                else
                {
                    DFXchgCode? curXchgCode = dfDocs.GetCurXchgCode(Client.Globals.CurrentFirm, FDocData.FCardCode, SDoc.Nakl, RTFDocRoute.dfFirm2Dpa);
                    if (curXchgCode == DFXchgCode.None)
                        dfDocs.DirectAddToInProc(new long[] { FDocData.FCardCode }, Client.Globals.CurrentFirm, 1, 0);
                }

                // Logs the send with the period name, the template code and the document name,
                // separated by spaces.
                Client.Globals.CurrentEvent(LogEnum.SendDoc, string.Concat(new string[] {
                    PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true), " ",
                    FDocData.FTmpl.FTmplData.CHARCODE, " ", FDocData.FDocumentName }));
                return;
            }

            // Reached only when no recipient got Ok. The status after signing is restored, saved
            // and shown, and the journal and sign views are reloaded.
            FDocData.FDocSendStt = docSendStatus;
            RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)docSendStatus);

            RefreshControlStateOperation();
            RefreshDocSendStt();
            RefreshCardJournalAndDocSign();
        }



        private bool CheckNdsRegLimit()
        {
            // The limit is checked only for naklad forms routed firm-to-DPA, and only when
            // ShowRegLimit is on. Every other case returns true.
            RTFDocRoute sendDocRoute = ObjHelper.GetRTFs.GetDocRoute(FDocData.FCardCode);
            if (NaklFunction.IsNaklForm(FDocData.FormCode) && sendDocRoute == RTFDocRoute.dfFirm2Dpa && Client.Globals.ShowRegLimit)
            {
                bool naklPN = NaklFunction.IsPNForm(FDocData.FormCode);
                decimal totalAmount = 0;
                if (naklPN)
                {
                    totalAmount = VisualDoc.GetDecimalValue("A6_11");
                }
                else
                {
                    // Example: A2_9 = 1000 and A2_91 = 200 give 1200. If DfsRegInfo.Sum is 1000,
                    // the warning appears, and Cancel makes the method return false. A negative
                    // total skips the check.
                    totalAmount = VisualDoc.GetDecimalValue("A2_9") + VisualDoc.GetDecimalValue("A2_91");

                    //Если накладная вовратная, то лимит не проверяем
                    if (totalAmount < 0)
                        return true;
                }
                ZvitInterface.NdsRegLimit regLimit = ObjHelper.GetNakl.GetNdsRegLimit(Client.Globals.CurrentFirm);
                if (regLimit.DfsRegInfo != null && regLimit.DfsRegInfo.Sum < (double)totalAmount)
                {
                    if (MsgBox.Show(ZvitShared.Resource.MailResource.NdsRegWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prefixes the caption with the card's CHARCODE when card data is loaded. The setter
        /// ignores assigned values.
        /// </summary>
        public string CustomCaption
        {
            get
            {
                if ((FDocData != null) && (FDocData.FCardData != null))
                    return FDocData.FCardData.CHARCODE + " " + Caption;
                return Caption;
            }
            set
            {

            }
        }

        #endregion

        #region ITabUserControl2 Members

        /// <summary>
        /// Stores the scroll positions before the tab switches and never blocks the switch.
        /// </summary>
        public bool TabChanging()
        {
            if (viewVisualDocument != null)
            {
                PreVScroll = viewVisualDocument.VScrollValue;
                PreHScroll = viewVisualDocument.HScrollValue;
            }

            return true;
        }

        #endregion

        public void StartPartialEditMode(string field_name)
        {
            List<string> lst = new List<string>();

            lst.Add(field_name);

            StartPartialEditMode(lst);
        }

        /// <summary>
        /// The current ReadOnly value is saved in currEditMode before FDocData is forced read-only,
        /// so StopPartialEditMode can put it back. Wasting, Decree and ExciseSave use the RD-cells
        /// variant. Scripts are paused only for Wasting and Decree.
        /// </summary>
        public void StartPartialEditMode(List<string> field_list)
        {
            currEditMode = ReadOnly;

            if ((_SubSystem == SubSystems.WastingSubsystem) || (_SubSystem == SubSystems.DecreeSubsystem) || (_SubSystem == SubSystems.ExciseSave))
                viewVisualDocument.SetDocPartialEditModeWithRDCells(field_list);
            else
                viewVisualDocument.SetDocPartialEditMode(field_list);

            FDocData.ReadOnly = true;
            isDocInPartialEditMode = true;

            if (visualDoc.Script != null)
            {
                if ((_SubSystem == SubSystems.WastingSubsystem) || (_SubSystem == SubSystems.DecreeSubsystem))
                {
                    visualDoc.Script.isScriptAllow = false;
                }
            }
        }

        /// <summary>
        /// Undoes StartPartialEditMode: clears the search fields, restores the saved read-only
        /// state and resumes scripts for the same two subsystems. It assumes StartPartialEditMode
        /// ran first; otherwise currEditMode holds whatever it had before.
        /// </summary>
        public void StopPartialEditMode()
        {
            _SearchFields.Clear();

            FDocData.ReadOnly = currEditMode;
            viewVisualDocument.ReSetDocPartialEditMode(currEditMode);
            isDocInPartialEditMode = false;
            if (visualDoc.Script != null)
            {
                if ((_SubSystem == SubSystems.WastingSubsystem) || (_SubSystem == SubSystems.DecreeSubsystem))
                {
                    visualDoc.Script.isScriptAllow = true;
                }
            }
        }

        /// <summary>
        /// Uses the read-only add variant for the same three subsystems that StartPartialEditMode
        /// sends to the RD-cells mode.
        /// </summary>
        public void AddPartialEditFields(List<string> field_list)
        {
            if ((_SubSystem == SubSystems.WastingSubsystem) || (_SubSystem == SubSystems.ExciseSave) || (_SubSystem == SubSystems.DecreeSubsystem))
                viewVisualDocument.AddDocPartialEditFieldReadOnly(field_list);
            else
                viewVisualDocument.AddDocPartialEditField(field_list);
        }

        public void AddPartialEditFields(string field_name)
        {
            List<string> lst = new List<string>();

            lst.Add(field_name);

            AddPartialEditFields(lst);
        }

        /// <summary>
        /// Applies only to read-only Wasting or Decree documents. Every column name of the visual
        /// document's dataset is collected unless the consolidation status is Undefined, Error or
        /// NotActual. Fields from error info are added only when the status is Undefined. Names are
        /// de-duplicated, and partial mode starts only if at least one field was found.
        /// </summary>
        public void CheckForStartPartialEditMode()
        {
            if ((_SubSystem != SubSystems.WastingSubsystem) && (_SubSystem != SubSystems.DecreeSubsystem))
                return;

            if (!ReadOnly)
                return;

            List<string> lastSaveFlds = new List<string>();

            ConsolidateStatus consStatus = ObjHelper.GetReps.GetDocConsStatus(this.Doc.FCardCode);

            switch (consStatus)
            {
                case ConsolidateStatus.Undefined:
                    break;

                case ConsolidateStatus.Error:
                    break;

                default:
                    if (consStatus != ConsolidateStatus.NotActual)
                    {
                        DataSet ds = new VisualDocDSConverter(visualDoc, true).GetDS();
                        if (ds != null)
                        {
                            foreach (DataTable dt in ds.Tables)
                                foreach (DataColumn fld in dt.Columns)
                                    if (!lastSaveFlds.Contains(Convert.ToString(fld.ColumnName)))
                                        lastSaveFlds.Add(Convert.ToString(fld.ColumnName));
                        }
                    }
                    break;
            }

            // поля с ошибками проверки документа
            if (FDocData.ErrorInfo != null && consStatus == ConsolidateStatus.Undefined)
            {
                foreach (ErorrInfoImpl errorInfo in this.Doc.ErrorInfo)
                {
                    if (!lastSaveFlds.Contains(Convert.ToString(errorInfo.filedName)))
                        lastSaveFlds.Add(Convert.ToString(errorInfo.filedName));
                }
            }

            if (lastSaveFlds.Count > 0)
                StartPartialEditMode(lastSaveFlds);
        }

		/// <summary>
        /// Закрыть доступ ко всем документным операциям
        /// </summary>
        private void DisableAllDocOperation()
        {
            // Each menu item and button is disabled only if the main window returns it. exportAll
            // is disabled only for a blocked document. The edit-control and reestr action switches
            // are then applied.
            IMainWindow mainWindow = Client.Globals.MainWindow;

            ToolBase recalcReestrMenuItem = mainWindow.GetMenuItemByName("set_sign_reestr");
            
            ToolBase docSaveMenuItem = mainWindow.GetMenuItemByName("save");
            ToolBase recalcMenuItem = mainWindow.GetMenuItemByName("recalc_doc");
            ToolBase autocalcMenuItem = mainWindow.GetMenuItemByName("autocalc_doc");
            ToolBase refreshMenuItem = mainWindow.GetMenuItemByName("refresh_sysfld");
            ToolBase checkNDSMenuItem = mainWindow.GetMenuItemByName("check_NDS");
            ToolBase saveAsCryptMenuItem = mainWindow.GetMenuItemByName("save_crypt_doc");
            ButtonTool _SaveBtn = mainWindow.GetButtonToolByName("save");
            ToolBase exportAll = mainWindow.GetMenuItemByName("exportAll");

            if (_SaveBtn != null)
                _SaveBtn.SharedProps.Enabled = false;
            
            if (docSaveMenuItem != null)
                docSaveMenuItem.SharedProps.Enabled = false;
            
            if (recalcMenuItem != null)
                recalcMenuItem.SharedProps.Enabled = false;
            
            if (autocalcMenuItem != null)
                autocalcMenuItem.SharedProps.Enabled = false;
            
            if (refreshMenuItem != null)
                refreshMenuItem.SharedProps.Enabled = false;

            if (recalcReestrMenuItem != null)
                recalcReestrMenuItem.SharedProps.Enabled = false;

            if (checkNDSMenuItem != null)
                checkNDSMenuItem.SharedProps.Enabled = false;

            if (saveAsCryptMenuItem != null)
                saveAsCryptMenuItem.SharedProps.Enabled = false;
            if (exportAll != null && FDocData != null && FDocData.IsBlocked)
            {
                exportAll.SharedProps.Enabled = false;
            }

            EnableDocEditCtrlActions(false);
            EnableDocReestrActions(true, true, false);
        }

        private void btExportToFile_Click(object sender, EventArgs e)
        {

        }

        private void btPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds four CRLF-terminated lines. The first is the template code and document name
        /// separated by two spaces. The second is the period name. The third is the firm's EDRPOU
        /// and name. The last is the user login and the current time in dd.MM.yyyy HH:mm.
        /// </summary>
        private string HeaderTemplate
        {
            get
            {
                return FDocData.FCardData.CHARCODE + "  " + FDocData.FDocumentName + "\r\n" +
                    PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) + "\r\n" +
                    Client.Globals.CurrentFirmEDRPOU + "  " +
                    Client.Globals.CurrentFirmName + "\r\n" +
                    Client.Globals.UserLogin + "  " + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + "\r\n";
            }
        }
    }
}
