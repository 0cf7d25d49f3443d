using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report.Document;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Printing;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc.RTFView;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using EvreTix.VALRERELDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Archive;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.MailFiltering.IsolatedProcessing;
using ZvitShared.Mechanics;
using ZvitShared.Resource;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc
{
    using Utils = ZvitClientInterface.Utils;
    using DocSigner = EvreTix.Doc.DocSigner;
    /// <summary>
    /// Wraps one document card for its RTF view and props tab. It builds a non-visual navigator and
    /// runs sign, send, accept, archive, versioning, trash and print actions on that card. Dispose
    /// releases the navigator's view controls, and the instance can't be used again after that.
    /// </summary>
    public class RtfRstManager : IDisposable
    {
        #region Fields

        private RTFDocNav _CurrNav;

        ///// <summary>
        ///// Режим перегляду частини
        ///// </summary>
        private RTFDocPart _RtfDocPartMode;


        ///// <summary>
        ///// Код документа
        ///// </summary>
        private long _CardCode;

        ///// <summary>
        ///// Вкладка надання та редагування параметрів документу
        ///// </summary>
        private IPropsTabViewer _PropsTabViewer;

        ///// <summary>
        ///// Оброблено деструктор
        ///// </summary>
        private bool _IsDisposed;

        ///// <summary>
        ///// Налаштування фонової роботи
        ///// </summary>
        private bool _IsBackround;

        ///// <summary>
        /////  документ знаходиться в архіві
        ///// </summary>
        private bool _IsArchived;
        private SignerChecker _SignerChecker;

        private const string SIDESIGN = "SIDESIGN";

        public static bool RTF_NEW_ANSW = true;

        /// <summary>
        /// Built lazily, and only for outgoing-route documents. For any other route it stays null,
        /// so signer checks are skipped when saving and signing.
        /// </summary>
        private ZvitInterface.SignerChecker RTFSignerChecker
        {
            get
            {
                // The cached value is reused only when it is non-null. If the first read happens
                // before the navigator exists, or on another route, that null is not stored and
                // the lookup is tried again on the next read.
                if (_SignerChecker == null && _CurrNav != null && _CurrNav.Route == RTFDocRoute.sdrOutgoing)
                {
                    Ctx ctx = Client.Globals.Ctx;
                    _SignerChecker = CtxDetached.GetMainOrgInstance(ctx).RTFSignerChecker;
                }
                return _SignerChecker;
            }
        }
        #endregion

        #region Constructors

        private SubSystems _SubSystem = SubSystems.SubSystemRTFDocFlow;

        /// <summary>
        /// Used for batch printing. The archived flag must be set before InitRtfDocNav, because
        /// that flag picks the archive load path. The print flags are written onto the navigator
        /// only after it has been built.
        /// </summary>
        public RtfRstManager(long cardCode, IPropsTabViewer propsTabViewer, RTFDocPart rtfDocPartMode, bool isBackground,  bool isarchived, bool printDoc , bool printProtoloc)
        {
            
            Init(cardCode, propsTabViewer, rtfDocPartMode, isBackground);

            _IsArchived = isarchived;
            InitRtfDocNav(cardCode);
            _CurrNav.PrintDoc = printDoc;
            _CurrNav.PrintProtocol = printProtoloc;
        }

        /// <summary>
        /// The interactive constructor. The subsystem is stored before Init so the sign calls later
        /// on use the caller's subsystem, not the default.
        /// </summary>
        public RtfRstManager(long cardCode, IPropsTabViewer propsTabViewer, RTFDocPart rtfDocPartMode, bool isBackground, SubSystems subSystem = SubSystems.SubSystemRTFDocFlow)
        {
            _SubSystem = subSystem;
            Init(cardCode, propsTabViewer, rtfDocPartMode, isBackground);

            InitRtfDocNav(cardCode);
        }

        private void Init(long cardCode, IPropsTabViewer propsTabViewer, RTFDocPart rtfDocPartMode, bool isBackground)
        {
            _CardCode = cardCode;
            _PropsTabViewer = propsTabViewer;
            _RtfDocPartMode = rtfDocPartMode;
            _IsBackround = isBackground;
        }
        /// <summary>
        /// Loads the card into a fresh non-visual navigator. RTF documents get a print-form view
        /// and an e-form view. Any other document gets only a print-form editor sized from the main
        /// window width.
        /// </summary>
        private void InitRtfDocNav(long cardCode)
        {
            _CurrNav = new RTFDocNav();
            _CurrNav.NonVisual = true;
            try
            {
                ZDocumentImplData naviDocData;
                // Archived cards come from a separate store. Opening an archived card through the
                // normal path would not find it.
                if (_IsArchived)
                {
                    naviDocData = ObjHelper.GetReps.OpenDocumentFromArchive(cardCode);
                }
                else
                {
                    naviDocData = ObjHelper.GetReps.OpenDocument(cardCode, false);
                }
                // A blocked card is always opened read-only, whatever its state.
                if (naviDocData.IsBlocked)
                {
                    naviDocData.ReadOnly = true;
                }

                _CurrNav.CardCode = cardCode;
                if (!naviDocData.FCardData.IsMODDATENull())
                {
                    _CurrNav.ModDate = naviDocData.FCardData.MODDATE;
                }
                if (!naviDocData.FCardData.IsMODUSERNull())
                {
                    _CurrNav.ModUser = naviDocData.FCardData.MODUSER;
                }

                if (naviDocData.GetDocumentInstance() is RTFDocument)
                {
                    // An RTF document is editable here only while it is still newly created. Every
                    // other state forces read-only so the views can't change content that has been
                    // sent or signed.
                    if (!naviDocData.ReadOnly && (naviDocData.FDocState != DocState.NewCreate && naviDocData.FDocState != DocState._NewCreate))
                    {
                        naviDocData.ReadOnly = true;
                    }
                    IRTFDocNavVisualControl docNavControl = new TxTextControlAdapter(naviDocData, null, DogAccessToTmpl.None);
                    _CurrNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, docNavControl);

                    IRTFDocNavVisualControl eFormDocNavControl = RTFDocEForm.CtreateEFormView(naviDocData,null);
                    _CurrNav.DicDocNavAdd(RTFDocNavEnum.EForm, eFormDocNavControl);
                }
                else
                {
                    int docWidth;
                    // Leaves a 100-pixel margin. For example, a 1920-pixel main window gives an
                    // editor width of 1820.
                    docWidth = Client.Globals.MainWindow.MainWindowWidth - 100;

                    IRTFDocNavVisualControl docNavControl = new UcDocEditAdapter(naviDocData, docWidth, null);
                    _CurrNav.DicDocNavAdd(RTFDocNavEnum.PrintForm, docNavControl);
                }

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.DocData = naviDocData;
                }

            }
            catch (Exception ex)
            {
                // In background mode every failure is only logged. Interactively, operation error
                // code 10 is shown and then rethrown so the caller stops. Other
                // DocOperationExceptions are logged without a message, and all other exceptions
                // show their full text. After a swallowed failure the navigator has no views.
                if (_IsBackround == false)
                {
                    if (ex is DocOperationException err)
                    {
                        if (err.OperErrorCode == 10)
                        {
                            MsgBox.Show(ex.Message);
                            throw;
                        }
                    }
                    else
                    {
                        MsgBox.Show(ex.ToString());
                    }
                }
                Logger.LogException("RtfRstManager.InitRtfDocNav", ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Disposes every view control of the navigator. The dictionary itself is left as it is.
        /// </summary>
        private void RTFDocNavClear(RTFDocNav dn)
        {
            if (dn != null)
            {
                foreach (var pair in dn.DicDocNavControl)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Saves every tab of the navigator. Only the print-form tab actually writes (see
        /// PairSave).
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair in _CurrNav.DicDocNavControl)
            {
                PairSave(pair);
            }
        }

        /// <summary>
        /// Writes only an editable print form. The journal event is Create for a new card and
        /// ModifyDoc otherwise. It must be taken before Save, because Save may clear the new-card
        /// flag.
        /// </summary>
        private void PairSave(KeyValuePair<RTFDocNavEnum, IRTFDocNavVisualControl> pair)
        {
            if (pair.Key == RTFDocNavEnum.PrintForm)
            {
                if (pair.Value.IsReadOnly() == false)
                {
                    LogEnum eventType = LogEnum.ModifyDoc;
                    if (pair.Value.IsNew())
                    {
                        eventType = LogEnum.Create;
                    }

                    // The signer checker is handed over right before saving so the TX Text adapter
                    // can check signer fields during Save.
                    if (pair.Value is TxTextControlAdapter)
                    {
                        (pair.Value as TxTextControlAdapter).SignerChecker = RTFSignerChecker;
                    }

                    pair.Value.Save();
                    pair.Value.SetCurrentEvent(eventType);
                }
            }

        }

        /// <summary>
        /// Відправка документу на підпис
        /// </summary>
        /// <returns> Документ поставлений на підпис</returns>
        private RepDS.DOCSIGNDataTable ToSigningReestr(RTFDocNav nav, bool ovveride, bool reAssignID, bool isFirstSignatureToPartner = false)
        {
            // Pending edits are saved first so the signing entry covers the current content.
            saveToolStripMenuItem_Click(null, null);
            bool addedToSignRst;
            DataRow dr = nav.DicDocNavControl[RTFDocNavEnum.PrintForm].ToSigningReestr(ovveride, out addedToSignRst, reAssignID, isFirstSignatureToPartner);
            RepDS.DOCSIGNDataTable documentSigningData = null;

            if (dr != null)
            {
                documentSigningData = dr.Table as RepDS.DOCSIGNDataTable;
            }
            else
            {
                // A null row means nothing was queued. The flag is forced to false so no operation
                // event is written for it.
                addedToSignRst = false;
            }

            // The status is refreshed and the event is written only when a props tab is attached.
            // Without one, both steps are skipped.
            if (_PropsTabViewer != null)
            {
                nav.RefreshDocSendStt(_PropsTabViewer);
                if (addedToSignRst)
                {
                    CreateOpEventByAction(nav);
                }
            }

            return documentSigningData;
        }

        /// <summary>
        /// Queues the document for signing. While the sign queue is empty it first asks whether
        /// this document type may be queued at all. A non-empty queue skips that check.
        /// </summary>
        private void toSignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZRTFTemplateImplData rtf = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
            if (rtf != null)
            {
                RTFDocument rtfDoc = _CurrNav.NavDocData.GetDocumentInstance() as RTFDocument;
                if (rtfDoc == null || rtfDoc.SignQueueList == null || rtfDoc.SignQueueList.Count == 0)
                {
                    // The template's SDOCTYPE is cast through int to SDoc. The template must have
                    // at least one RDCARD row.
                    if (!PDRstUtils.CanSetDocumentForSign(_CurrNav.NavDocData.FCardCode, (SDoc)(int)rtf.TmplDS.RDCARD[0].SDOCTYPE, true))
                        return;
                }
            }

            if (ToSigningReestr(_CurrNav, true, CheckNeedReSend(), false) == null)
                return;

            if (_PropsTabViewer != null)
            {
                _PropsTabViewer.UpdateCardJournal();
            }
        }

        /// <summary>
        /// Returns true when the card is below sent status, or is approved or in one of the two
        /// exchange-failure states, and it has a past send operation. In that case the signing
        /// entry has to be re-assigned for a resend.
        /// </summary>
        private bool CheckNeedReSend()
        {
            bool result = false;
            int docStatus = ObjHelper.GetReps.GetDocSendStt(_CurrNav.CardCode);
            if (docStatus < (int)DocSendStt.stSend || docStatus == (int)DocSendStt.stApproved || docStatus == (int)DocSendStt.stwSignExchangeWoDoc || docStatus == (int)DocSendStt.stSignEdiFail)
            {
                if (ObjHelper.GetReps.CheckDocHasOperation(_CurrNav.CardCode, (int)DocSendStt.stSend))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// If the card is signed and its signers pass the check, this creates a new version instead
        /// of reverting. If the card isn't signed, it removes all signatures and puts the card back
        /// into the new, unsent state.
        /// </summary>
        private void revertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long cardcode = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.FCardCode;
            if (Utils.IsDocSigned(cardcode))
            {
                if (Utils.CheckSigners(cardcode, true))
                {
                    FormInput form = FormInput.Run(_CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.FDocumentName, DocResource.NewVersionCommentCaption, null);

                    if (form.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    string comment = String.Empty;
                    // Null-conditional access keeps an empty or missing input text as an empty
                    // comment.
                    if (form?.GetText?.Length > 0)
                    {
                        comment = form.GetText;
                    }

                    ZDocumentImplData impData = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
                    EPeriodType perType = EPeriodType.Month;

                    // The copy always goes into the first day of the current month. For example,
                    // running on the 17th of March files the copy under 1 March of that year.
                    DateTime period = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    using (ZDocumentImplData copydoc = ObjHelper.GetReps.CopyDocument(new ZDocumentImplData() { FCardCode = impData.FCardCode }, null, period, perType, (int)Client.Globals.UserID))
                    {
                        VisualDocument doc = copydoc.GetDocumentInstance();
                        object docVersion = doc.GetValue("VERSION");


                        // A missing version starts at 1. Otherwise it goes up by one, so version 3
                        // becomes 4. A value that can't be converted to Int32 throws here.
                        if (docVersion == null || docVersion == DBNull.Value)
                        {
                            docVersion = 1;
                        }
                        else
                        {
                            docVersion = Convert.ToInt32(docVersion) + 1;
                        }

                        doc.SetValue("VERSION", docVersion);

                        ObjHelper.GetReps.SetNotationhistoryOnly(comment, impData.FCardCode, Client.Globals.UserLogin);

                        // While the document is still waiting for a reply, OUTID is left as it is.
                        // In every other state the copy carries the template's OUTID, or the
                        // original DOCID if there is none, so the versions stay linked.
                        if (impData.FDocSendStt != DocSendStt.stWaitingReply)
                        {
                            var rtfTmplDs = impData.FTmpl as ZRTFTemplateImplData;
                            if (rtfTmplDs != null)
                            {
                                var outid = rtfTmplDs.TmplDS.RDCARD[0]["OUTID"];
                                if (outid == null || outid == DBNull.Value)
                                {
                                    outid = impData.FCardData.DOCID;
                                }
                                doc.SetValue("OUTID", outid);
                            }
                        }

                        UsersDS.UserDataTable UserTable = ObjHelper.GetUser.GetUserData((int)Client.Globals.UserID);
                        // The executor's name goes into the copy only when the current user is
                        // found.
                        if (UserTable.Count > 0)
                        {
                            ((ZRTFTemplateImplData)copydoc.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = UserTable[0]["FIO"].ToString();
                        }

                        // The new card code is read before saving. The version link, the close
                        // calls and the open event all rely on this value.
                        long newCardCode = copydoc.FCardCode;
                        copydoc.SaveDocument(ObjHelper.GetReps);

                        // Links the old card to the new one, then closes both so neither stays
                        // locked before the new card is opened in its own view.
                        ObjHelper.GetRtfDoc.CreateVerRef(impData.FCardCode, newCardCode, false);

                        ObjHelper.GetReps.CloseDocument(newCardCode);
                        ObjHelper.GetReps.CloseDocument(impData.FCardCode);
                        if (newCardCode > 0)
                        {
                            string sEvent = "Створено нову версію";
                            ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, sEvent, newCardCode);

                            EvreTix.RTFDoc.RTFView.UCDoc.Run(new UCDocRunParams() { CardCode = newCardCode, RtfPartMode = _RtfDocPartMode });
                        }
                    }
                }
            }
            else
            {
                // The reset steps below run only if the delete from the signing registry
                // succeeded. The journal sign entries are removed in any case.
                var res = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, _CurrNav.CardCode);
                ObjHelper.GetReps.DeleteFromCardJournalAllSign(_CurrNav.CardCode);
                if (res == true)
                {
                    MELVILIAEnvironment.GetObject<IAppendixRD>().DeleteAllSigns(_CurrNav.CardCode);
                    // Status, send status, cached sign data, images and the next planned send
                    // status are cleared together. If any one is left behind, the card looks
                    // partly signed.
                    ObjHelper.GetReps.SaveDocStatus(_CardCode, (int)DocStatus.NewCreate);
                    ObjHelper.GetReps.SaveDocSTT(_CardCode, (int)DocSendStt.ztsDoc);
                    _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.FDocSignData = null;
                    ObjHelper.GetRTFs.ClearImages(_CardCode);
                    ObjHelper.GetRTFs.SaveNextSendStt(_CardCode, null);
                }

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.UpdateCardJournal();
                }

            }
        }

        /// <summary>
        /// Signs the queued entry in one crypto transaction. The transaction is always ended in
        /// finally, even when signing throws. An empty route is checked only after queuing, so a
        /// card can be queued but left unsigned.
        /// </summary>
        private void signToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var result = ToSigningReestr(_CurrNav, false, CheckNeedReSend(), false);
            if (result == null)
                return;


            if (DocRouteSide.AnySideIsEmpty(_CurrNav.NavDocData.GetDocumentInstance()))
            {
                MsgBox.Show("Заповніть, будь ласка, маршрут документа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Bank documents are signed under the bank subsystem and all others under the
            // documents subsystem.
            var FormPartSubSys = NaklFunction.IsBankDoc(_CurrNav.CharCode) ? ZFormPartSubSys.SubBank : ZFormPartSubSys.SubDocs;
            StringBuilder res = new StringBuilder();
            Guid? cryptoTransId = DocSigner.BeginCryptoTrans(true);
            try
            {
                var makeSignResult = DocSigner.MakePackDocsSignAdaptive(result, FormPartSubSys, RTFSignerChecker, _SubSystem, res, true, cryptoTransId, true);
                // Errors are shown only when signing failed and reported text. A failure with no
                // text shows nothing.
                if (!makeSignResult && res.Length > 0)
                {
                    MsgBox.Show(res.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.UpdateCardJournal();
                    CreateOpEventByAction(_CurrNav);
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptoTransId);
            }

            RefreshPrintableViewPP();
        }

        /// <summary>
        /// Runs report post-processing only for the desktop TX Text adapter. The plain
        /// TxTextControlAdapter is left out on purpose by the type test.
        /// </summary>
        private void RefreshPrintableViewPP()
        {
            TXTextDesktopControlAdapter ta = null;
            if (!(_CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm] is TxTextControlAdapter))
            {
                ta = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TXTextDesktopControlAdapter;
            }

            if (ta != null)
            {
                ta.Controller.BuildedReportPostproc();
            }
        }

        /// <summary>
        /// Sends the current document. It checks the licence and cancellation data, resolves the
        /// receiver, signs, mails and records the result. It returns false on any stop. For a
        /// first-signature-to-partner send that the service has delayed, it also returns false.
        /// </summary>
        private bool Send(RTFDocNav nav, DocSendStt docSendStt, bool isSendingAgain = false)
        {
            long ParentDocCodeCode = 0;
            bool delayedSend = false;

            // A first-signature send goes out to the partner unsigned, so the local signing step
            // is skipped further down.
            bool IsSendFirstToPartner = docSendStt == DocSendStt.stSendHrefFSt;

            IProtect lic = MELVILIAEnvironment.GetObject<IProtect>();
            // In demo mode, approve and reply sends skip the licence check. Any other failed
            // licence check is accepted only if the partner-document licence covers this card.
            KeyChkResult certRes = ((docSendStt == DocSendStt.stApprove || docSendStt == DocSendStt.stReceiveReply) && Client.Globals.DemoMode)
                ? KeyChkResult.Ok
                : lic.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
            if (certRes != KeyChkResult.Ok && !DocFlowSubSys.CheckLicenceForSendPartnerDoc(nav.CardCode))
            {
                MsgBox.Show(certRes == KeyChkResult.CMasterPlusInvalidComponent ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            IRTFs rtfApi = ObjHelper.GetRtfDoc;

            SDoc sDocType = rtfApi.GetSDocType(this._CardCode);
            // A cancellation document needs the document it cancels, and a reason that is not
            // blank, before it can be sent.
            if (sDocType == SDoc.VnPoDodatkuDo)
            {
                if (!rtfApi.CheckExisistsInitialDocForCancelationDoc(nav.NavDocData, Client.Globals.CurrentFirm, ref ParentDocCodeCode))
                {
                    MsgBox.Show("Не знайдено документа який анулюється", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                var reason = rtfApi.GetTextReasonFromCancelationDoc(nav.NavDocData);
                if (string.IsNullOrWhiteSpace(reason))
                {
                    MsgBox.Show("Не вказана причина анулювання документу", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }


            object FWait = null;

            try
            {
                // The wait form is created only after these checks. The finally block hides it
                // only if it was shown.
                if (DocRouteSide.AnySideIsEmpty(_CurrNav.NavDocData.GetDocumentInstance()))
                {
                    MsgBox.Show("Заповніть, будь ласка, маршрут документа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (_CurrNav.CharCode == "SEVOVV" && !PDRstUtils.CheckSevOvvReqFields(_CurrNav.NavDocData))
                {
                    return false;
                }

                #region Get Requisites

                string RcvId = null;  //  EDRPOU сумісного модуля RTF_DOCUMENT
                string rcvParentId = null;//  EDRPOU юрособи RTF_DOCUMENT
                string Dept = null;//  Dept сумісного модуля RTF_DOCUMENT

                bool OnlyHref = false;
                // Partner existence is checked only from the send views, never for approvals or
                // SEVOVV. If the partner isn't on the exchange, the user may fall back to sending
                // a link. When the partner is unresolved, or the user declines, the send stops.
                if (this._RtfDocPartMode == RTFDocPart.JournalSend || this._RtfDocPartMode == RTFDocPart.Send)
                {
                    if (docSendStt != DocSendStt.stApprove && _CurrNav.CharCode != "SEVOVV")
                    {

                        PartnerInfo partnerInfo = new PartnerInfo();
                        partnerInfo.GetInfoFromRTFDoc(_CurrNav.NavDocData, partnerInfo);

                        PrimaryDocInfo rtfInfo = RTFDocMain.FillDocInfo(_CurrNav.NavDocData);
                        if (!RTFDocMailFilterHelper.CheckPartnerExist(Client.Globals.Ctx, rtfInfo, partnerInfo, null, true, null, false))
                        {
                            String sApplication = Client.Globals.InteropMode == PrgInteropMode.FREDO1 ? "FREDO" : "MiveNo";
                            string cmFail = partnerInfo.FriendOrFoeVerifFailed
                                      ? "\'" + partnerInfo[PartnerField.Name] + "\'" + " (" + partnerInfo.EDRPOU + ") " +
                                          $"не використовує ЕДО {sApplication}." + Environment.NewLine +
                                          "Відправити посилання на документ?"
                                      : "Неможливо завантажити сертифікат для контрагента (" + partnerInfo.EDRPOU + ") " + "\'" + partnerInfo[PartnerField.Name] + "\'" + "." + Environment.NewLine +
                                             "Відправити посилання на документ?";

                            if (partnerInfo.ResolvedPartner != null)
                            {
                                // A partner flagged for URL sending gets a link without being
                                // asked. Otherwise the user is asked only when a contact for the
                                // partner exists.
                                if (partnerInfo.ResolvedPartner.SendDocUrl || (partnerInfo.CertState == PartnerCertState.ContactExists && MsgBox.Show(cmFail, MessageBoxButtons.YesNo) == DialogResult.Yes))
                                {
                                    OnlyHref = true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                // запис реквізитів партнера в змінні
                RTFDocMailFilterHelper.GetRcvPartnerRek(_CurrNav.NavDocData, out RcvId, out rcvParentId, out Dept);

                #endregion
                // Queues without override or re-assign. An unsent card is queued again, and a card
                // that was already sent reuses its existing signing row.
                RepDS.DOCSIGNDataTable SigningReestr = ToSigningReestr(_CurrNav, false, false, IsSendFirstToPartner);
                if (SigningReestr == null)
                {
                    if (_PropsTabViewer != null)
                    {
                        _PropsTabViewer.UpdateCardJournal();
                        CreateOpEventByAction(_CurrNav);
                    }
                    return false;
                }

                FWait = Client.Globals.MainWindow.ShowWait(DocEdit.SendWaiting);
                StringBuilder sigmPresult = new StringBuilder();

                bool packResult = true;
                if (!IsSendFirstToPartner)
                {
                    Guid? cryptoTransId = DocSigner.BeginCryptoTrans(true);
                    try
                    {
                        // The final flag here is false, while the sign button passes true.
                        packResult = DocSigner.MakePackDocsSignAdaptive(SigningReestr, ZFormPartSubSys.SubDocs, RTFSignerChecker, _SubSystem, sigmPresult, true, cryptoTransId, false);
                    }
                    finally
                    {
                        DocSigner.EndCryptoTrans(cryptoTransId);
                    }
                }
                if (packResult == false)
                {
                    if (_PropsTabViewer != null)
                    {
                        _PropsTabViewer.UpdateCardJournal();
                        CreateOpEventByAction(_CurrNav);
                    }
                    if (sigmPresult.Length > 0)
                    {
                        MsgBox.Show(sigmPresult.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // SEVOVV documents leave through their own channel after signing. The mailer path
                // below is never used for them.
                if (_CurrNav.CharCode == "SEVOVV")
                {
                    StringBuilder sb;
                    PDRstUtils.SendSevOvv(new List<long>() { _CurrNav.CardCode }, out sb);
                    if (sb.Length > 0)
                    {
                        MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    MsgBox.Show("Документ відправлено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }

                IRTFs rtfs = ObjHelper.GetRTFs;

                string handPartnerRek = string.Empty;
                // For an approval the reply goes to the other side of the route. If FIRM_EDRPOU is
                // the current firm, the counterparty code is taken from SIDE_EDRPOU_K instead.
                if (docSendStt == DocSendStt.stApprove)
                {
                    handPartnerRek = nav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.GetDocumentInstance().GetValue("FIRM_EDRPOU").ToString();
                    if (handPartnerRek == Client.Globals.CurrentFirmEDRPOU)
                    {
                        handPartnerRek = nav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData.GetDocumentInstance().GetValue("SIDE_EDRPOU_K").ToString();
                    }
                }

                // A receiver resolved from the routing data always overrides the code worked out
                // above.
                if (!string.IsNullOrEmpty(RcvId))
                {
                    handPartnerRek = RcvId;
                }

                Mailer.SendBlockRecipientList sendDocs = new Mailer.SendBlockRecipientList();

                ZRTFTemplateImplData TmplDS = null;
                ZDocumentImplData FDocumentName = null;
                // One mail block per signing row. Rows without a card code are sent with only a
                // file name, content and receiver.
                foreach (RepDS.DOCSIGNRow row in SigningReestr)
                {
                    PrimaryDocInfo rtfInfo = RTFDocMain.FillDocInfo(_CurrNav.NavDocData);
                    byte[] eiContent = Shared.CreateEDIContainerWithDocument(rtfInfo, false);
                    Mailer.SendBlockRecipient item = new Mailer.SendBlockRecipient(row.FILENAME, eiContent, handPartnerRek);
                    sendDocs.Add(item);
                    if (!row.IsCARDCODENull())
                    {
                        item.CardCode = row.CARDCODE;
                        // Document fields come from the parent navigator when there is one, so a
                        // nested part is sent under its parent's name and number.
                        if (nav.ParentDocNav != null)
                        {
                            FDocumentName = nav.ParentDocNav.NavDocData;
                            TmplDS = (ZRTFTemplateImplData)nav.ParentDocNav.NavDocData.FTmpl;
                        }
                        else
                        {
                            FDocumentName = nav.NavDocData;
                            TmplDS = (ZRTFTemplateImplData)nav.NavDocData.FTmpl;
                        }

                        if (TmplDS.TmplDS.RDCARD[0].ROUTE == (int)RTFDocRoute.sdrInternalRoute)
                        {
                            item.Dept = rtfs.GetDeptCode(_CurrNav.CardCode);
                        }
                        else
                        {
                            item.Dept = Dept;
                        }

                        item.DocName = FDocumentName.FDocumentName;
                        item.DocNum = !TmplDS.TmplDS.RDCARD[0].IsNUMNull() ? TmplDS.DocNum : String.Empty;
                        item.DocDate = TmplDS.DocDate;
                        item.OnlyHref = OnlyHref;
                        item.DocSendContacts = SpecOpWebDocContact.FormContactsFromDocument(FDocumentName.GetDocumentInstance());
                        // A link-only send needs a contact. The document's own contacts are tried
                        // first, then the partner's saved contacts, and last the user's choice in
                        // a dialog. Cancelling the dialog, or choosing nobody, stops the send.
                        if (item.DocSendContacts.Count < 1 & OnlyHref)
                        {
                            //use partner contacts
                            var pcontact = ObjHelper.GetPartner.GetPartnerContacts(Client.Globals.CurrentFirm, item.EDRPOU, item.Dept, true);
                            if (pcontact?.Count > 0)
                            {
                                item.DocSendContacts = pcontact;
                            }
                            //if no contacts found, invoke contacts dialog
                            if (item.DocSendContacts.Count < 1)
                            {
                                var prcode = ObjHelper.GetPartner.GetPartnerCodeByEDRPOU(item.EDRPOU, item.Dept, Client.Globals.CurrentFirm);
                                var pname = item.DocName;
                                var pnum = item.DocNum;
                                var pdate = item.DocDate?.ToString("dd.MM.yyyy");
                                using (FormSelectRefRecepientsNew frm = new FormSelectRefRecepientsNew(prcode, pname, pnum, pdate))
                                {
                                    if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                                    {
                                        return false;
                                    }

                                    if (frm.Recipients == null || frm.Recipients.Count == 0)
                                    {
                                        return false;
                                    }
                                    item.DocSendContacts = frm.Recipients;
                                }
                            }
                        }

                        // A card that came from the partner and hasn't been replied to is marked
                        // to send its message again.
                        if (!string.IsNullOrEmpty(ObjHelper.GetRTFs.GetOrigFilenamePartner(row.CARDCODE))
                            && !ObjHelper.GetReps.CheckDocHasOperation(row.CARDCODE, (int)DocSendStt.stReceiveReply))
                        {
                            item.SendMessageAgain = true;
                        }
                    }
                }


                // TmplDS is set only inside a row that has a card code. If no row had one, this
                // dereference fails. A missing SIDESIGN is treated as 1.
                int sideSign = TmplDS.TmplDS.RDCARD[0].IsSIDESIGNNull() ? 1 : TmplDS.TmplDS.RDCARD[0].SIDESIGN;
                MailHeader hdr = new MailHeader(false, Client.Globals.InteropMode == PrgInteropMode.FREDO1, sideSign) { HdrKvtDocType = MailHeader.KvtDocType.NSIS_ZVIT_RTF };
                Int64 verSign = ObjHelper.GetReps.GetDocSignVer(nav.CardCode);
                // A value of -1 means there is no signature version, so the header is left out.
                if (verSign > -1)
                {
                    hdr.Add(MailHeader.HeaderKeys.NotationDigitalSignatureVerMonth, verSign.ToString());
                }
                string msgText = "Відправлено документ";
                if (docSendStt == DocSendStt.stSendHrefFSt || docSendStt == DocSendStt.sttWaitingReplyHrefFSt)
                {
                    msgText = docSendStt == DocSendStt.stSendHrefFSt
                                            ? "Відправлений на перший підпис контрагенту"
                                            : "Отриманий на перший підпис";
                    // First-signature sends declare a signature width of 2 in the header.
                    hdr.Add(MailHeader.HeaderKeys.AppliedDigitalSignatureWidth, 2);

                }

                hdr.Add(MailHeader.HeaderKeys.CommentForSigning, msgText);

                if (TmplDS != null)
                {
                    if (!TmplDS.TmplDS.RDCARD[0].IsSDOCTYPENull())
                    {
                        hdr.Add(MailHeader.HeaderKeys.AdditionalDocumentType, TmplDS.TmplDS.RDCARD[0].SDOCTYPE.ToString());
                        // Template-level data is written only onto the first block. The code
                        // assumes one document per send.
                        sendDocs[0].SDoc = TmplDS.TmplDS.RDCARD[0].SDOCTYPE;
                    }

                    sendDocs[0].CharCode = TmplDS.CharCode;
                    sendDocs[0].GUID = TmplDS.GUID;
                    sendDocs[0].OWNEREDRPOU = TmplDS.OwnerEDRPOU;
                    sendDocs[0].CurrentPosition = TmplDS.TmplDS.RDCARD[0].IsROUTEPOSITIONNull() ? -1 : TmplDS.TmplDS.RDCARD[0].ROUTEPOSITION;
                }
                var dt = FDocumentName.GetRTFTemplate(0);
                sendDocs[0].Multisided = dt.HasMultiSides;
                Mailer mailer = Utils.GetMailer();
                var param = new SendParams(sendDocs, MailAddrType.RTF_DOCUMENT)
                {
                    RcvId = handPartnerRek, SoEnabled = true, AddHdr = hdr, HideResultSendMsgBox = true, UseCadesCrypt = true
                };
                Mailer.SendBlockResultList mailerResultList = mailer.SendBlock(param);
                if (sendDocs.Count > 0)
                {
                    Mailer.SendBlockRecipient sendRes = sendDocs[0];
                    // Success is looked up by the first block's file name. The journal entry
                    // records link-only or full send, or first signature, to match what was
                    // actually mailed.
                    if (mailerResultList[sendRes.FileName] == Mailer.SendResult.Success)
                    {
                        StringBuilder warning = new StringBuilder();
                        if (!string.IsNullOrEmpty(sendRes.DocUrl) && sendRes.DocSendContacts != null && sendRes.DocSendContacts.Count > 0)
                        {
                            if (sendRes.OnlyHref)
                            {
                                warning.AppendLine("Документ відправлено у вигляді посилання: " + sendRes.DocUrl);
                            }
                            else
                            {
                                warning.AppendLine("Додатково відправлено посилання на документ: " + sendRes.DocUrl);
                            }
                            warning.AppendLine("на наступні контактні адреси контрагента:");
                            foreach (var c in sendRes.DocSendContacts)
                            {
                                warning.AppendLine(c.EMail);
                            }
                        }

                        DocSendStt docStt = IsSendFirstToPartner ? DocSendStt.stSendHrefFSt :
                                                                   (OnlyHref ? DocSendStt.stSendHref : DocSendStt.stSend);
                        var eventId = ObjHelper.GetReps.AddCardJournalOperWithSendStt(sendRes.CardCode, sendRes.FileName, OperFileType.ftNotExists, docStt, warning.ToString(),
                            ObjHelper.GetReps.GetDocumentSigningBlob(sendRes.CardCode, null), null, 2, sendRes.EDRPOU, null, Client.Globals.UserLogin, sendRes.MsgWay);

                        // When a full send also carried a link, a second journal entry records the
                        // link.
                        if (!OnlyHref && !string.IsNullOrEmpty(warning.ToString()))
                        {
                            ObjHelper.GetReps.AddCardJournalOperWithSendStt(sendRes.CardCode, sendRes.FileName, OperFileType.ftNotExists, DocSendStt.stDocUrlSent, warning.ToString(),
                                null, null, 2, sendRes.EDRPOU, null, Client.Globals.UserLogin, sendRes.MsgWay);
                        }

                        if (!string.IsNullOrEmpty(sendRes.Dept))
                        {
                            ObjHelper.GetReps.UpdateCardJrnOperPartnerData(eventId, sendRes.Dept, sendRes.EDRPOU);
                        }

                        int freeSendCount;
                        // A numeric warning is taken as the count of free sends left and shows the
                        // banner, except in FREDO1 mode. Any other warning text is added to the
                        // success message.
                        if (!String.IsNullOrEmpty(sendRes.WarnMessage) && int.TryParse(sendRes.WarnMessage, out freeSendCount) && Client.Globals.InteropMode != PrgInteropMode.FREDO1)
                        {
                            using (FreeDocBanner banner = new FreeDocBanner(freeSendCount))
                            {
                                if (banner.ShowDialog() == DialogResult.OK)
                                {
                                    PDRstUtils.CreatePD010125WithBusiness();
                                }
                            }
                        }
                        else
                        {
                            MsgBox.Show("Повідомлення відправлено" + (!String.IsNullOrEmpty(sendDocs[0].WarnMessage) ? Environment.NewLine + "Попередження: " + sendDocs[0].WarnMessage : null), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }

                // A delayed first-signature send puts the card back to unsent, unless this is a
                // resend, and clears the next planned status. Because of this, Send returns false.
                if (IsSendFirstToPartner && sendDocs.Count > 0 && mailerResultList[sendDocs[0].FileName] == Mailer.SendResult.DocServiceDelaySend)
                {
                    if (!isSendingAgain)
                    {
                        ObjHelper.GetReps.UpdateCARD_SendStt(_CurrNav.CardCode, (int)DocSendStt.ztsDoc);
                    }
                    ObjHelper.GetRTFs.SaveNextSendStt(_CurrNav.CardCode, null);
                    delayedSend = true;
                }

                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.UpdateCardJournal();
                    CreateOpEventByAction(_CurrNav);
                }

                // A failure or abort stops the run before the cancellation status update and the
                // journal event. The error is shown only for full sends, and the free-limit text
                // brings up the banner instead.
                if (mailerResultList.ContainsValue(Mailer.SendResult.Fail) || mailerResultList.ContainsValue(Mailer.SendResult.Abort))
                {
                    Mailer.SendBlockRecipient sendRes = sendDocs[0];
                    if (!string.IsNullOrEmpty(sendDocs[0].ErrorMessage) && sendDocs[0].OnlyHref == false)
                    {
                        MsgBox.Show(sendDocs[0].ErrorMessage, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (!string.IsNullOrEmpty(sendRes.ErrorMessage) && sendRes.ErrorMessage.Contains("Використаний ліміт безкоштовного обміну документами в цьому місяці.") && Client.Globals.InteropMode != PrgInteropMode.FREDO1)
                    {
                        using (FreeDocBanner banner = new FreeDocBanner(-1))
                        {
                            if (banner.ShowDialog() == DialogResult.OK)
                            {
                                PDRstUtils.CreatePD010125WithBusiness();
                            }
                        }
                    }
                    return false;
                }

                if (sDocType == SDoc.VnPoDodatkuDo)
                {
                    rtfApi.SetInitialDocStatusFromCancelationDoc(nav.NavDocData, docSendStt, Client.Globals.CurrentFirm, Client.Globals.UserLogin);
                }

                string rcvName = null;
                string docNum = null;
                string sendSDocType = null;
                DateTime docDate = default(DateTime);
                EPeriodType periodType = default(EPeriodType);
                rtfs.GetRtfDocShortInfo(nav.CardCode, ref rcvName, ref docNum, ref docDate, ref periodType, ref sendSDocType);
                // Multi-sided document types are logged with the receiver name. All others are
                // logged with the document number.
                if (sendSDocType == "MULTIDOC" || sendSDocType == "NDT_MLT1" || sendSDocType == "NP_CRM2" || sendSDocType == "WinCoC" || sendSDocType == "2SIDEDOC")
                {
                    Client.Globals.CurrentEvent(LogEnum.Send, PeriodInfo.GetPeriodAnsiName(docDate, periodType, true) + " " + sendSDocType + " " + rcvName);
                }
                else
                {
                    Client.Globals.CurrentEvent(LogEnum.Send,
                        PeriodInfo.GetPeriodAnsiName(docDate, periodType, true) + " " + sendSDocType + " " + docNum);
                }
            }
            finally
            {
                if (FWait != null)
                {
                    Client.Globals.MainWindow.HideWait(FWait);
                }
            }
            return !IsSendFirstToPartner || !delayedSend;
        }

        /// <summary>
        /// Shows a warning and returns true when the template is flagged for auto-edition. Callers
        /// then skip accepting that internal document.
        /// </summary>
        private static bool TemplateHasAutoEdition(ZDocumentImplData impData)
        {
            RTFDocument doc = impData.GetDocumentInstance() as RTFDocument;
            if (doc != null && doc.Attributes.ContainsKey("doc_autoedition") && doc.Attributes["doc_autoedition"] == "1")
            {
                MsgBox.Show(DocResource.HasAutoEdition, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Approves many incoming cards in one reply call under one crypto transaction. Only cards
        /// waiting for a reply are kept. If the batch reply fails, every kept card is set back to
        /// waiting.
        /// </summary>
        public static void AcceptIncomingDocument(IEnumerable<long> cardcodes)
        {
            var newStt = DocSendStt.stApprove;
            List<long> cardcodeslst = new List<long>();
            SendProto protoList = new SendProto();

            Guid? cryptoTransId = EvreTix.Doc.DocSigner.BeginCryptoTrans(true);
            try
            {
                foreach (long cardcode in cardcodes)
                {
                    using (ZDocumentImplData impData = ObjHelper.GetReps.OpenDocument(cardcode, false))
                    {
                        ZRTFTemplateImplData rtfTml = impData.FTmpl as ZRTFTemplateImplData;
                        if (rtfTml != null && rtfTml.Route == RTFDocRoute.sdrInternalRoute && TemplateHasAutoEdition(impData))
                            continue;

                        if (impData.FDocSendStt != DocSendStt.stWaitingReply)
                        {
                            continue;
                        }

                        // The in-memory sign state is set to approved before the reply. On failure
                        // it is set back below. Each impData is disposed at the end of its block,
                        // so these writes do not last past that block.
                        if (impData.FDocSignData != null)
                        {
                            impData.FDocSignData.STATE = (decimal)DocSendStt.stApproved;
                        }

                        cardcodeslst.Add(cardcode);
                    }
                }

                var res = new RtfRpl(Client.Globals.Ctx).SendRTFRpl(cardcodeslst, DocSendStt.stApprove, string.Empty, protoList, cryptoTransId, true);

                foreach (long cardcode in cardcodeslst)
                {
                    using (ZDocumentImplData impData = ObjHelper.GetReps.OpenDocument(cardcode, false))
                    {
                        if (res)
                        {
                            IRTFs rtfs = ObjHelper.GetRtfDoc;
                            if (rtfs.GetSDocType(impData.FCardCode) == SDoc.VnPoDodatkuDo)
                            {
                                rtfs.SetInitialDocStatusFromCancelationDoc(impData, DocSendStt.stApprove, Client.Globals.CurrentFirm, Client.Globals.UserLogin);
                            }
                        }
                        else
                        {
                            newStt = DocSendStt.stWaitingReply;
                            if (impData.FDocSignData != null)
                            {
                                impData.FDocSignData.STATE = (decimal)newStt;
                            }
                        }
                    }
                }
            }
            catch
            {
                MsgBox.Show("Відсутній вміст одного з документів. Зверніться до контрагента для повторної відправки документа.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptoTransId);
            }

            // Shows only the first failure message. Successful entries are collected into a
            // protocol view.
            if (protoList.Where(p => p.Failed).Count() > 0)
            {
                MsgBox.Show(protoList.Where(p => p.Failed).First().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (protoList.Where(p => !p.Failed == true).Count() > 0)
            {
                SendProto recievedProto = new SendProto();
                recievedProto.AddRange(protoList.Where(p => !p.Failed == true));
                PDRstUtils.BuildAndShowProtocol(recievedProto, false, true);
            }
        }

        /// <summary>
        /// Accepts the open incoming document. The new reply path signs and answers in one
        /// transaction and then queues automatic PDF export. The old path sends an approval and
        /// saves the navigator.
        /// </summary>
        private void AccetpIncomingDocument(bool stopAfterApprove)
        {
            var newStt = DocSendStt.stApprove;
            ZDocumentImplData impData = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            ZRTFTemplateImplData rtfTml = impData.FTmpl as ZRTFTemplateImplData;
            if (rtfTml != null && rtfTml.Route == RTFDocRoute.sdrInternalRoute && TemplateHasAutoEdition(impData))
                return;

            if (impData.FDocSignData != null)
            {
                impData.FDocSignData.STATE = (decimal)DocSendStt.stApproved;
            }

            var accepted = true;
            SendProto prt = new SendProto();
            if (!RTF_NEW_ANSW)
            {
                accepted = Send(_CurrNav, DocSendStt.stApprove, false);
            }
            else
            {
                Guid? cryptoTransId = EvreTix.Doc.DocSigner.BeginCryptoTrans(true);
                try
                {
                    accepted = new RtfRpl(Client.Globals.Ctx).SendRTFRpl(new List<long>() { _CurrNav.CardCode }, DocSendStt.stApprove, string.Empty, prt, cryptoTransId, stopAfterApprove);
                    if (accepted)
                    {
                        ObjHelper.GetReps.SetPrmAutoExportPDFFlag(_CardCode, PdfExportState.WaitForExport);
                        IRTFs rtfs = ObjHelper.GetRtfDoc;
                        if (rtfs.GetSDocType(_CardCode) == SDoc.VnPoDodatkuDo)
                        {
                            rtfs.SetInitialDocStatusFromCancelationDoc(impData, DocSendStt.stApprove, Client.Globals.CurrentFirm, Client.Globals.UserLogin);
                        }

                        LogEvent(_CardCode, LogEnum.BECAME_INITIAL);
                    }
                } finally
                {
                    DocSigner.EndCryptoTrans(cryptoTransId);
                }
            }

            if (!accepted)
            {
                // On failure the sign state goes back to first-signature waiting or plain waiting,
                // whichever applies to this card.
                newStt = RTFDocMailFilterHelper.IsFirstSignCondition(_CurrNav.CardCode) ? DocSendStt.sttWaitingReplyHrefFSt : DocSendStt.stWaitingReply;
                if (impData.FDocSignData != null)
                {
                    impData.FDocSignData.STATE = (decimal)newStt;
                }
                if (prt.Where(p => p.Failed).Count() > 0)
                {
                    MsgBox.Show(prt.Where(p => p.Failed).First().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (!RTF_NEW_ANSW)
            {
                _CurrNav.Save();
            }

            if (prt.Where(p => !p.Failed == true).Count() > 0)
            {
                SendProto recievedProto = new SendProto();
                recievedProto.AddRange(prt.Where(p => !p.Failed == true));
                PDRstUtils.BuildAndShowProtocol(recievedProto, false, true);
            }

            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }
        }

        /// <summary>
        /// Moves the card out of the in-progress list after confirmation. The question shown
        /// depends on whether automatic archiving is on for the firm.
        /// </summary>
        public void MoveToArchiveAction()
        {
            IReps repsApi = MELVILIAEnvironment.GetObject<IReps>();
            if (MsgBox.Show((MELVILIAEnvironment.GetObject<IRDHistory>().CheckAutoArchiveIsOn(Client.Globals.CurrentFirm)
                    ? DocEditAction.QMoveToArchiveReal
                    : DocEditAction.QMoveToArchive), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Client.Globals.CurrentEvent(LogEnum.MoveToArchive,
                    _CurrNav.NavDocData.FCardData.PERDATE.ToString("dd.MM.yyyy") + " " + _CurrNav.CharCode + " " + _CurrNav.NavDocData.FDocumentName, _CurrNav.CardCode);
                repsApi.DFDelFromInProc(_CurrNav.CardCode, true);
                MsgBox.Show(DocEdit.MovedToArchiveOne, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Marks the card archived and makes all of its views read-only.
        /// </summary>
        private void toArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObjHelper.GetReps.SaveDocSTT(_CurrNav.CardCode, (int)DocSendStt.stArchive);
            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }

            foreach (var pair in _CurrNav.DicDocNavControl)
            {
                pair.Value.SetReadOnly(true);
            }
        }
        /// <summary>
        /// Breaks the signatures so the card can be edited again. Outside FREDO1 mode this works
        /// only from the reply-received state, and the signers must pass the check. It returns
        /// false if it does nothing.
        /// </summary>
        public static bool SetDocEditBreakSigns(long cardCode)
        {
            IReps repsApi = ObjHelper.GetReps;

            if (repsApi.GetDocSendStt(cardCode) != (int)DocSendStt.stReceiveReply && Client.Globals.InteropMode != PrgInteropMode.FREDO1)
            {
                return false;
            }
            if (Utils.CheckSigners(cardCode, false) == false)
            {
                return false;
            }

            DocJournalDS.CARDJOURNALOPERDataTable cardJournal = repsApi.GetCardJournalWithoutDataLite(cardCode);

            // Goes backwards because Delete on an added row removes it from the table, which would
            // shift the indexes ahead.
            for (int i = cardJournal.Count - 1; i >= 0; i--)
            {
                if (cardJournal[i].IsOPERTYPENull() == false)
                {
                    if (cardJournal[i].OPERTYPE == 1 || cardJournal[i].OPERTYPE == 2 ||
                        cardJournal[i].OPERTYPE == 17 || cardJournal[i].OPERTYPE == 3)
                    {
                        cardJournal[i].Delete();
                    }
                }
            }

            // The journal is saved only when a row was actually deleted.
            if (cardJournal.GetChanges() != null)
            {
                repsApi.SaveCardJournal(cardJournal);
            }

            // The card status is reset only if the signing-registry delete succeeded. The method
            // still returns true either way.
            if (repsApi.DeleteFromDocSigningReestr(null, cardCode))
            {
                repsApi.SaveDocStatus(cardCode, (int)DocStatus.NewCreate);
                repsApi.SaveDocSTT(cardCode, (int)DocSendStt.ztsDoc);
                ObjHelper.GetRTFs.SaveNextSendStt(cardCode, null);
            }
            return true;
        }

        /// <summary>
        /// Copies the card into the current month as version 1, without OUTID or comment. If the
        /// user asked for it, the copy also gets the date picked in the dialog.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            ZDocumentImplData impData = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            EPeriodType perType = EPeriodType.Month;
            DateTime period = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            object objDocDate = impData.GetDocumentInstance().GetValue("DOCDATE");
            // A missing DOCDATE starts the picker at today.
            FormSelectNaklCopyPeriod frm = new FormSelectNaklCopyPeriod(objDocDate != null ? Convert.ToDateTime(objDocDate) : DateTime.Today, false, false, false);
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            long newCardCode;
            using (ZDocumentImplData copydoc = ObjHelper.GetReps.CopyDocument(new ZDocumentImplData() { FCardCode = impData.FCardCode }, null, period, perType, (int)Client.Globals.UserID))
            {
                VisualDocument doc = copydoc.GetDocumentInstance();
                doc.SetValue("VERSION", 1);
                doc.SetValue("OUTID", null);

                if (doc.GetPropertyInfoByName("COMMENT") != null)
                {
                    doc.SetField("COMMENT", null);
                }

                if (frm.SetMainTableDate && doc.GetPropertyInfoByName("DOCDATE") != null)
                {
                    doc.SetValue("DOCDATE", frm.SelectedDate);
                }

                UsersDS.UserDataTable UserTable = ObjHelper.GetUser.GetUserData((int)Client.Globals.UserID);
                if (UserTable.Count > 0)
                {
                    ((ZRTFTemplateImplData)copydoc.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = UserTable[0]["FIO"].ToString();
                }

                newCardCode = copydoc.FCardCode;
                copydoc.SaveDocument(ObjHelper.GetReps);
            }

            if (newCardCode > 0)
            {
                EvreTix.RTFDoc.RTFView.UCDoc.Run(new UCDocRunParams() { CardCode = newCardCode, RtfPartMode = _RtfDocPartMode });
            }
        }

        /// <summary>
        /// Prints from the print-form tab. The tab is selected first so PrintAll uses it.
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            _CurrNav.SetDocNav(RTFDocNavEnum.PrintForm);
            _CurrNav.PrintAll(tool);
        }

        private void save_Execute(ToolBase tool)
        {
            saveToolStripMenuItem_Click(null, null);
        }


        /// <summary>
        /// Queues for signing only when the check found no signer errors. Otherwise it just
        /// refreshes the shown status.
        /// </summary>
        private void RtfOp_1_Execute(ToolBase tool)
        {
            if (CheckOneDocument())
            {
                toSignToolStripMenuItem_Click(null, null);
            }
            else
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
            }
        }

        /// <summary>
        /// Makes a new version when the card is waiting for a reply, was rejected on the outgoing
        /// route, or is registered on the internal route. In every other state it falls back to
        /// revert. This version copy stores the comment in COMMENT, while revert writes it to the
        /// notation history.
        /// </summary>
        private void RtfOp_2_Execute(ToolBase tool)
        {
            ZDocumentImplData impData = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            var stt = impData.FDocSendStt;
            if (stt == DocSendStt.stWaitingReply || (stt == DocSendStt.stReceiveReply && _CurrNav.Route == RTFDocRoute.sdrOutgoing)
                || (stt == DocSendStt.stStateRegistered && _CurrNav.Route == RTFDocRoute.sdrInternalRoute))
            {
                if (!DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, false))
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string comment = string.Empty;
                FormInput frm = FormInput.Run(impData.FDocumentName, DocResource.NewVersionCommentCaption, null);
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                if (frm?.GetText?.Length > 0)
                {
                    comment = frm.GetText;
                }


                EPeriodType perType = EPeriodType.Month;

                DateTime period = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                using (ZDocumentImplData copydoc = ObjHelper.GetReps.CopyDocument(new ZDocumentImplData() { FCardCode = impData.FCardCode }, null, period, perType, (int)Client.Globals.UserID))
                {
                    VisualDocument doc = copydoc.GetDocumentInstance();
                    object docVersion = doc.GetValue("VERSION");

                    if (docVersion == null || docVersion == DBNull.Value)
                    {
                        docVersion = 1;
                    }
                    else
                    {
                        docVersion = Convert.ToInt32(docVersion) + 1;
                    }

                    doc.SetValue("VERSION", docVersion);

                    if (doc.GetPropertyInfoByName("COMMENT") != null)
                    {
                        doc.SetValue("COMMENT", comment);
                    }

                    if (impData.FDocSendStt != DocSendStt.stWaitingReply)
                    {
                        var rtfTmplDs = impData.FTmpl as ZRTFTemplateImplData;
                        if (rtfTmplDs != null)
                        {
                            var outid = rtfTmplDs.TmplDS.RDCARD[0]["OUTID"];
                            if (outid == null || outid == DBNull.Value)
                            {
                                outid = impData.FCardData.DOCID;
                            }
                            doc.SetValue("OUTID", outid);
                        }
                    }

                    UsersDS.UserDataTable UserTable = ObjHelper.GetUser.GetUserData((int)Client.Globals.UserID);
                    if (UserTable.Count > 0)
                    {
                        ((ZRTFTemplateImplData)copydoc.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = UserTable[0]["FIO"].ToString();
                    }
                    long newCardCode = copydoc.FCardCode;

                    copydoc.SaveDocument(ObjHelper.GetReps);
                    ObjHelper.GetRtfDoc.CreateVerRef(impData.FCardCode, newCardCode, false);

                    ObjHelper.GetReps.CloseDocument(newCardCode);
                    ObjHelper.GetReps.CloseDocument(impData.FCardCode);

                    if (newCardCode > 0)
                    {
                        string sEvent = "Створено нову версію";
                        ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, sEvent, newCardCode);

                        EvreTix.RTFDoc.RTFView.UCDoc.Run(new UCDocRunParams() { CardCode = newCardCode, RtfPartMode = _RtfDocPartMode });
                    }
                }

            }
            else
            {
                revertToolStripMenuItem_Click(null, null);
            }
        }

        private void RtfOp_3_Execute(ToolBase tool)
        {
            signToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Signs by link. An unsent outgoing card is queued first. The journal event is written
        /// only when the result message is not the free-limit message.
        /// </summary>
        private void SignHRef_Execute(ToolBase tool, DocSendStt docSendStt)
        {
            if (_CurrNav.NavDocData == null)
                return;

            if (_CurrNav.Route == RTFDocRoute.sdrOutgoing && _CurrNav.NavDocData.FDocSendStt == DocSendStt.ztsDoc)
            {
                ZRTFTemplateImplData RtfTemplateImp = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
                if (RtfTemplateImp != null)
                {
                    RTFDocument rtfDoc = _CurrNav.NavDocData.GetDocumentInstance() as RTFDocument;
                    if (rtfDoc == null || rtfDoc.SignQueueList == null || rtfDoc.SignQueueList.Count == 0)
                    {
                        if (!PDRstUtils.CanSetDocumentForSign(_CurrNav.NavDocData.FCardCode, (SDoc)(int)RtfTemplateImp.TmplDS.RDCARD[0].SDOCTYPE, true))
                            return;
                    }
                }

                var res = this.ToSigningReestr(_CurrNav, true, CheckNeedReSend(), false);

                if (res == null)
                    return;
            }

            if (DocRouteSide.AnySideIsEmpty(_CurrNav.NavDocData.GetDocumentInstance()))
            {
                MsgBox.Show("Заповніть, будь ласка, маршрут документа", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var protoLst = EvreTix.Doc.OnlinePublishManager.SignHrefDocuments(Client.Globals.UserID, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept, new List<long>() { _CurrNav.NavDocData.FCardCode }, default((string, string, string)), false, docSendStt);
            if (protoLst?.Count > 0)
            {
                PDRstUtils.BuildAndShowProtocol(protoLst, false, true);
                // ModDate comes from the card. Without it no journal event is written, because the
                // period name needs a date.
                if (_CurrNav.ModDate != null)
                {
                    if (!protoLst[0].Message.Contains("Використаний ліміт безкоштовного обміну документами в цьому місяці."))
                    {
                        string pType = PeriodInfo.GetPeriodAnsiName(_CurrNav.ModDate.Value, (EPeriodType)_CurrNav.NavDocData.FCardData["PERTYPE"], true);
                        string smessage = pType + "  " + _CurrNav.CharCode + "  " +
                                          ObjHelper.GetRTFs.GetDocNameOnly(_CurrNav.CardCode)
                                          + "  " + ObjHelper.GetRTFs.GetRDCardNumDate(_CurrNav.CardCode);

                        if (docSendStt == DocSendStt.stWaitingReplyHref)
                        {
                            Client.Globals.CurrentEvent(LogEnum.AcceptLink, smessage);
                        }
                        else
                        {
                            Client.Globals.CurrentEvent(LogEnum.SendLink, smessage);
                        }
                    }
                }
            }

            if (_PropsTabViewer != null)
            {
                _PropsTabViewer.UpdateCardJournal();
                CreateOpEventByAction(_CurrNav);
            }

            RefreshPrintableViewPP();

            Client.Globals.MainWindow.RefreshViewSpecial(ZvitShared.Helpers.RefreshEventKind.DocJournal);
        }

        /// <summary>
        /// Sends normally or for the partner's first signature. A first-signature attempt always
        /// marks the partner as the side that signs. If it fails and this isn't a resend, the card
        /// goes back to unsent and read-only. _PropsTabViewer must not be null on that path.
        /// </summary>
        private void RtfOp_4_Execute(ToolBase tool, bool isFirstSignatureToPartner = false, bool isSendingAgain = false)
        {
            if (!DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, false) && !DocFlowSubSys.CheckLicenceForSendPartnerDoc(_CurrNav.CardCode))
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var docSendStt = isFirstSignatureToPartner ? DocSendStt.stSendHrefFSt : DocSendStt.stSend;
            var sentWell = Send(_CurrNav, docSendStt, isSendingAgain);

            //обработка попытки отправки первой подписи HrefFst
            if (isFirstSignatureToPartner)
            {
                ObjHelper.GetRTFs.UpdateRDCARDField(_CurrNav.CardCode, SIDESIGN, (int)RTFDocSidesSign.Partner);
                if (!sentWell && !isSendingAgain)
                {
                    _PropsTabViewer.DocData.ReadOnly = true;
                    ObjHelper.GetReps.UpdateCARD_SendStt(_CurrNav.CardCode, (int)DocSendStt.ztsDoc);
                }
            }
            if (sentWell && isFirstSignatureToPartner)
            {
                ObjHelper.GetRTFs.SaveNextSendStt(_CurrNav.CardCode, docSendStt);
                ObjHelper.GetRTFs.UpdateRDCARDField(_CurrNav.CardCode, SIDESIGN, (int)RTFDocSidesSign.Partner);
            }
        }

        /// <summary>
        /// Replaces SIDESIGN only while it still says partner, then saves the card. Any error is
        /// ignored so a send can go on.
        /// </summary>
        public static void SetSideSignInCurrNav(RTFDocNav currNav, int iSideSign)
        {
            if(currNav.NavDocData.FTmpl is ZRTFTemplateImplData)
            {
                ZRTFTemplateImplData zTmpl = (ZRTFTemplateImplData)currNav.NavDocData.FTmpl;
                try
                {
                    if (zTmpl.TmplDS.RDCARD[0][SIDESIGN].Equals((int)RTFDocSidesSign.Partner))
                    {                       
                        ((ZRTFTemplateImplData)currNav.NavDocData.FTmpl).TmplDS.RDCARD[0][SIDESIGN] = iSideSign;
                        currNav.NavDocData.SaveDocument(ObjHelper.GetReps);
                    }
                }
                catch
                {
                    //ignored
                }
            }
        }
        private void RtfOp_5_Execute(ToolBase tool)
        {
            AccetpIncomingDocument(false);
        }

        private void RtfOp_6_Execute(ToolBase tool)
        {
            toArchiveToolStripMenuItem_Click(null, null);
        }


        /// <summary>
        /// Sends a discussion reply. If the card ends up in reply-received status, a Discussed
        /// event is logged.
        /// </summary>
        private void RtfOp_7_Execute(ToolBase tool)
        {
            string RcvId;

            ZDocumentImplData impData = _CurrNav.DicDocNavControl[RTFDocNavEnum.PrintForm].DocImplData;
            ZRTFTemplateImplData rtfTml = impData.FTmpl as ZRTFTemplateImplData;
            if (rtfTml != null && rtfTml.Route == RTFDocRoute.sdrInternalRoute && TemplateHasAutoEdition(impData))
                return;

            RTFDocMailFilter.SendReply(Client.Globals.Ctx, impData, out RcvId);

            if (ObjHelper.GetReps.GetCardSendSTT(_CardCode) == DocSendStt.stReceiveReply)
            {
                LogEvent(_CardCode, LogEnum.Discussed);
            }

            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }
        }

        /// <summary>
        /// Creates a cancellation card for this document and opens it. A code below 1 means
        /// failure, and an empty error text is replaced by a fallback message.
        /// </summary>
        private void Cancel_Execute(ToolBase tool)
        {
            long newCardCode = ObjHelper.GetRtfDoc.CreateCancelationForDocument(_CurrNav.CardCode, _CurrNav.CharCode, _CurrNav.Guid, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, out string errorMessage);

            if (newCardCode < 1)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ";
                }

                MsgBox.Show(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LogEvent(_CardCode, LogEnum.OnCancel);

            PDRstUtils.OpenDocView(newCardCode, false, true, ObjHelper.GetRTFs.GetCharcodeByCardcode(newCardCode), Client.Globals.CurrentFirmResolved, false, true, SubSystems.SubSystemRTFDocFlow);
        }

        /// <summary>
        /// SetExecuted, SetRevoked and SetTerminated all follow the same order. First the comment
        /// for the status, then the status itself, then the refresh, and last read-only.
        /// </summary>
        private void SetExecuted()
        {
            var setSttTo = DocSendStt.stExecuted;
            SaveInputCommentText(setSttTo);

            ObjHelper.GetReps.SaveDocSTT(_CurrNav.CardCode, (int)setSttTo);
            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }
            _CurrNav.SetReadOnly();
        }

        private void SetRevoked()
        {
            var setSttTo = DocSendStt.stRevoked;
            SaveInputCommentText(setSttTo);

            ObjHelper.GetReps.SaveDocSTT(_CurrNav.CardCode, (int)setSttTo);
            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }
            _CurrNav.SetReadOnly();
        }

        private void SetTerminated()
        {
            var setSttTo = DocSendStt.stTerminated;
            SaveInputCommentText(setSttTo);

            ObjHelper.GetReps.SaveDocSTT(_CurrNav.CardCode, (int)setSttTo);
            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                CreateOpEventByAction(_CurrNav);
            }
            _CurrNav.SetReadOnly();
        }

        private void MoveToTrash()
        {
            IRTFs rtfApi = ObjHelper.GetRtfDoc;
            List<long> linkedDocs;
            if (rtfApi.CheckIfNeedDeleteLinkedDoc(_CurrNav.CardCode, _CurrNav.NavDocData.FDocSendStt, Client.Globals.CurrentFirm, out linkedDocs))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Також будуть видалені наступні документи:");
                foreach (long item in linkedDocs)
                {
                    PDRstUtils.DocInfo docInfo = PDRstUtils.GetDocInfo(item, rtfApi.GetSDocType(item));
                    if (docInfo != null)
                    {
                        sb.AppendLine("\"" + docInfo.DocName + " № " + docInfo.DocNum + " від " + docInfo.DocDate.ToShortDateString() + "\"");
                    }
                }
                sb.AppendLine(RTFDocRes.MoveRtfDocToTrash);
                if (MsgBox.Show(sb.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, _CurrNav.CardCode, true);
                    foreach (long item in linkedDocs)
                    {
                        ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, item, true);
                    }
                }
            }
            else
            {
                ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, _CurrNav.CardCode, true);
            }

            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
            }
        }

        private void RestoreFromTrash()
        {
            ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, _CurrNav.CardCode, false);

            if (_PropsTabViewer != null)
            {
                _CurrNav.RefreshDocSendStt(_PropsTabViewer);
            }
        }


        /// <summary>
        /// Writes a status comment only when the text is not blank and the template has a COMMENT
        /// field. The saved document is the navigator's.
        /// </summary>
        private void SaveInputCommentText(DocSendStt stt)
        {
            var nDoc = _CurrNav.NavDocData;
            string docTypeText = RTFDocMain.GetInputCommentText(nDoc.FDocumentName, stt);
            VisualDocument doc = nDoc.GetDocumentInstance();
            if (!string.IsNullOrEmpty(docTypeText.Trim()) && doc.GetPropertyInfoByName("COMMENT") != null)
            {
                doc.SetValue("COMMENT", docTypeText);
                RTFDocMain.SaveDocument(nDoc);
            }

        }

        /// <summary>
        /// Checks each card in the given card code to template key map and stores the errors and
        /// status. A template seen before without a check script is skipped, unless it is a bank
        /// document.
        /// </summary>
        public static List<DocErrorInfo> CheckRTFDocs(SignerChecker signerChecker, Dictionary<long, string> docs)
        {
            IAppendixRD repsAppx = MELVILIAEnvironment.GetObject<IAppendixRD>();
            IReps repsApi = ObjHelper.GetReps;
            var errors = new List<DocErrorInfo>();

            Dictionary<string, bool> checkedDocs = new Dictionary<string, bool>();
            foreach (var item in docs)
            {
                string sourceFile = item.Value;
                bool hasSrfRcFil = checkedDocs.ContainsKey(sourceFile);
                bool hasCheckScript = checkedDocs.ContainsKey(sourceFile) && checkedDocs[sourceFile];
                ZDocumentImplData doc;

                List<long> additionalDocs = new List<long>();
                try
                {
                    // The map caches per template whether its cards are checked: it has a check
                    // script or is a bank document's. A cached false skips the card before it is
                    // even opened.
                    if (hasSrfRcFil && hasCheckScript == false)
                    {
                        continue;
                    }

                    doc = ObjHelper.GetReps.OpenDocument(item.Key, false);
                    ZRTFTemplateImplData rtfTmpl = doc.FTmpl as ZRTFTemplateImplData;

                    bool isBank = NaklFunction.IsBankDoc(rtfTmpl.CharCode);
                    if (hasCheckScript == false)
                    {
                        RTFTemplate template = rtfTmpl.GetRTFTemplate(Client.Globals.UserID);
                        // Counts as checkable if it has a check script, or if signer checking is
                        // on and the template has signer fields.
                        hasCheckScript = template.HasCheckScript || (signerChecker != null && template.SignChekerFields.Count > 0); // редоки только те, которые одновременно содержат скрипт проверки и проверку подписантов
                        checkedDocs.Add(sourceFile, hasCheckScript || isBank);
                    }

                    if (hasCheckScript == false && isBank == false)
                    {
                        continue;
                    }

                    CheckDocument(doc, doc.GetDocumentInstance());

                    // A bank document takes on the errors of its appendices. An appendix with
                    // errors marks the parent as HasErrors.
                    if (isBank == true)
                    {
                        foreach (var code in repsAppx.GetCardcodeByAppxs(doc.FCardCode))
                        {
                            ZDocumentImplData appDoc = repsApi.OpenDocument(code, false);
                            additionalDocs.Add(code);
                            if (appDoc.FTmpl is ZRTFTemplateImplData && appDoc.GetRTFTemplate(Client.Globals.UserID).HasCheckScript)
                            {
                                CheckDocument(appDoc, appDoc.GetDocumentInstance());
                                if ((appDoc.ErrorInfo?.Count ?? 0) > 0)
                                {
                                    doc.FStatus = DocStatus.HasErrors;
                                    if (doc.ErrorInfo == null)
                                    {
                                        doc.ErrorInfo = new DocErrorInfoList();
                                    }

                                    doc.ErrorInfo.AddRange(appDoc.ErrorInfo);
                                }
                            }
                        }
                    }

                    if (signerChecker != null)
                    {
                        ZvitInterface.SignerChecker.CheckRTFSignerName(signerChecker, doc, Client.Globals.UserID);
                    }

                    if (!((doc.ErrorInfo == null) || (doc.ErrorInfo.Count == 0)))
                    {
                        ObjHelper.GetReps.SaveDocErrorInfo(doc.FCardCode, doc.ErrorInfo);
                        ObjHelper.GetReps.SaveDocStatus(doc.FCardCode, (int)doc.FStatus);

                        foreach (var el in doc.ErrorInfo)
                        {
                            errors.Add(new DocErrorInfo()
                            {
                                cardCode = item.Key,
                                docFieldName = el.filedName,
                                line = (el.line == null) ? 0 : el.line.Value,
                                docName = doc.FDocumentName,
                                errorMessage = el.errorMessage
                            });
                        }
                    }
                    else
                    {
                        ObjHelper.GetReps.SaveDocStatus(doc.FCardCode, (int)DocStatus.Checked);
                    }
                }
                finally
                {
                    ObjHelper.GetReps.CloseDocument(item.Key);
                    foreach (var c in additionalDocs)
                    {
                        ObjHelper.GetReps.CloseDocument(c);
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Runs the document's own check and rebuilds ErrorInfo from errors, warnings and infos,
        /// plus a procuratory duplicate check. Status depends only on the check errors. A list that
        /// ends up empty is set to null.
        /// </summary>
        public static void CheckDocument(ZDocumentImplData FDocData, VisualDocument visualDoc)
        {
            visualDoc.Check();

            if (visualDoc.ErrorInfoList.Count > 0)
            {
                FDocData.FStatus = DocStatus.HasErrors;
            }
            else
            {
                FDocData.FStatus = DocStatus.Checked;
            }

            if (FDocData.ErrorInfo == null)
            {
                FDocData.ErrorInfo = new DocErrorInfoList();
            }
            else
            {
                FDocData.ErrorInfo.Clear();
            }

            foreach (ErorrInfo doc_error in visualDoc.ErrorInfoList)
            {
                FDocData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, doc_error.filedName, doc_error.errorMessage, doc_error.line));
            }

            foreach (ErorrInfo doc_error in visualDoc.WarningList)
            {
                FDocData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Warning, doc_error.filedName, doc_error.errorMessage, doc_error.line));
            }

            foreach (ErorrInfo doc_error in visualDoc.InfoList)
            {
                FDocData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Info, doc_error.filedName, doc_error.errorMessage, doc_error.line));
            }

            var dupErrorInfo = NaklDocChecker.CheckProcuratoryDuplicate(Client.Globals.Ctx, FDocData);
            if (dupErrorInfo != null)
            {
                FDocData.ErrorInfo.Add(dupErrorInfo);
            }

            if (true == (FDocData.ErrorInfo.Count == 0))
            {
                FDocData.ErrorInfo = null;
            }
        }

        /// <summary>
        /// Checks only this card, keyed by GUID or by character code if GUID is empty. Returns true
        /// when there is no checker, or it found no signer errors.
        /// </summary>
        private bool CheckOneDocument()
        {
            ZRTFTemplateImplData rtfTmpl = _CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData;
            string sourceFile = string.IsNullOrEmpty(rtfTmpl.GUID) ? rtfTmpl.CharCode : rtfTmpl.GUID;
            SignerChecker signerChecker = Client.Globals.Ctx.RTFSignerChecker;
            CheckRTFDocs(signerChecker, new Dictionary<long, string>() { { _CurrNav.NavDocData.FCardCode, sourceFile } });
            return signerChecker == null || (signerChecker != null && !signerChecker.HasAtLeastOneSignerError);
        }

        /// <summary>
        /// Sends each props-tab action to its handler. Send-type actions are first refused when the
        /// stored status shows the partner has already replied or approved.
        /// </summary>
        public void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            int docSendStt;
            if (e.Name == DocPropsActionEventArgs.SendDocForTheFirstSignHref
               || e.Name == DocPropsActionEventArgs.Send
               || e.Name == DocPropsActionEventArgs.SendAgain
               || e.Name == DocPropsActionEventArgs.Revoke
               || e.Name == DocPropsActionEventArgs.SendDocUrl)
            {
                docSendStt = (int)ObjHelper.GetReps.GetCardSendSTT(_CardCode);
                if (docSendStt == (int)DocSendStt.stReceiveReply
                    || docSendStt == (int)DocSendStt.stApprove
                    || docSendStt == (int)DocSendStt.stMessageReceived)
                {
                    e.Perfomed = true;
                    MsgBox.Show("Операція неможлива. Дані оновлено", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            switch (e.Name)
            {
                case DocPropsActionEventArgs.Edit:
                    RtfOp_2_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.ToSign:
                    UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    RtfOp_1_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Sign:
                    UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    RtfOp_3_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Approve:
                    if(_CurrNav.NavDocData.FDocSendStt == DocSendStt.ztsDoc)
                    {
                        UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    }

                    // On the internal route, a card waiting for a reply is accepted. On the
                    // outgoing route, a card awaiting first-signature approval is accepted. All
                    // others are signed.
                    if (_CurrNav.Route == RTFDocRoute.sdrInternalRoute
                        && (_CurrNav.NavDocData.FDocSendStt == DocSendStt.stWaitingReply || _CurrNav.NavDocData.FDocSendStt == DocSendStt.sttWaitingReplyHrefFSt)
                        || _CurrNav.Route == RTFDocRoute.sdrOutgoing && _CurrNav.NavDocData.FDocSendStt == DocSendStt.sttApproveHrefFSt
                        )
                    {
                        AccetpIncomingDocument(true);
                    }
                    else
                    {
                        RtfOp_3_Execute(null);
                    }

                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SignHref:
                    if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.ztsDoc)
                    {
                        UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    }

                    SignHRef_Execute(null, DocSendStt.stSignHref);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.ApproveHref:
                    if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.ztsDoc)
                    {
                        UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    }

                    SignHRef_Execute(null, DocSendStt.stWaitingReplyHref);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SendDocForTheFirstSignHref:
                case DocPropsActionEventArgs.sendFS:
                    RtfOp_4_Execute(null, true);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Send:
                    UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    SetSideSignInCurrNav(_CurrNav, (int)RTFDocSidesSign.User);
                    RtfOp_4_Execute(null, false);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SendAgain:
                    bool isFirstSignToCounterparty = RtfDocManagerShared.IsFirstSignToCounterparty(_CurrNav.NavDocData.FCardCode);
                    RtfOp_4_Execute(null, isFirstSignToCounterparty, true);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SendAny:
                    Shared.SendDocumentList(new List<long>() { _CurrNav.CardCode }, false, false, null, false, false, null, null, true, null, null, null, null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SetEditForReSent:
                    SetEditForReSend();
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Accept:
                    AccetpIncomingDocument(false);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Archive:
                    RtfOp_6_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Discuss:
                    RtfOp_7_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Cancel:
                    Cancel_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.CheckMail:
                    (new Mailer(Client.Globals.Ctx)).Receive(false);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Open:
                    EvreTix.RTFDoc.RTFView.UCDocRunParams userCtrParams = new EvreTix.RTFDoc.RTFView.UCDocRunParams();
                    userCtrParams.CardCode = _CurrNav.CardCode;
                    userCtrParams.RtfPartMode = _RtfDocPartMode;
                    userCtrParams.ReadOnly = ObjHelper.GetRTFs.CheckIsTemplateReadOnly(Client.Globals.UserID, _CurrNav.CharCode, NaklOpt.None);
                    // Dispose comes before opening the editor so the non-visual views let go of
                    // the card. This manager can't be used after that.
                    Dispose();
                    
                    EvreTix.RTFDoc.RTFView.UCDoc.Run(userCtrParams);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Copy:
                    copy_Execute(null);
                    e.Perfomed = true;
                    break;
                // These three leave Perfomed unset. The status change still runs.
                case DocPropsActionEventArgs.SetExecuted:
                    SetExecuted();
                    break;
                case DocPropsActionEventArgs.SetRevoked:
                    SetRevoked();
                    break;
                case DocPropsActionEventArgs.SetTerminated:
                    SetTerminated();
                    break;
                case DocPropsActionEventArgs.Print:
                    print_Execute(null);
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.MoveToTrash:
                    e.Perfomed = true;
                    MoveToTrash();
                    break;
                case DocPropsActionEventArgs.RestoreFromTrash:
                    e.Perfomed = true;
                    RestoreFromTrash();
                    break;
                case DocPropsActionEventArgs.MoveDocToArchive:
                    MoveToArchiveAction();
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.Revoke:
                    var sdocType = ObjHelper.GetRTFs.GetSDocType(_CurrNav.CardCode);
                    var docInfo = PDRstUtils.GetDocInfo(_CurrNav.CardCode, sdocType);
                    if (PDRstUtils.Revoke(new PDRstUtils.DocInfoList() { docInfo }))
                    {
                        _CurrNav.RefreshDocSendStt(_PropsTabViewer);
                        _PropsTabViewer.UpdateCardJournal();
                    }
                    e.Perfomed = true;
                    break;
                case DocPropsActionEventArgs.SendDocUrl:
                    EvreTix.Doc.OnlinePublishManager.PublishDocuments(new List<long>() { _CurrNav.CardCode });
                    _PropsTabViewer.UpdateCardJournal();
                    e.Perfomed = true;
                    break;
                default:
                    break;
            }

            // Print-query actions are matched by enum name after the switch, so they are handled
            // even though no case lists them.
            if (e.Name == PrintDocQueryAction.PQSnd.ToString() || e.Name == PrintDocQueryAction.PQStt.ToString() || e.Name == PrintDocQueryAction.PQSndAgain.ToString())
            {
                e.Perfomed = true;
                PDRstUtils.SendPrintDocQuery(_CurrNav.CardCode, false, (PrnQryStt)ObjHelper.GetRTFs.GetDocPrnStt(_CurrNav.CardCode));
            }
        }

        /// <summary>
        /// Resets the card from partner first signature to user signature. Errors are logged under
        /// the action name and are not rethrown.
        /// </summary>
        public static void UpdateToNormalDoc(long cardCode, string sCaseToLogAtException)
        {
            try
            {
                if (RtfDocManagerShared.IsFirstSignToCounterparty(cardCode))
                {
                    ObjHelper.GetRTFs.UpdateRDCARDField(cardCode, SIDESIGN, (int)RTFDocSidesSign.User);
                }
            }
            catch (Exception E)
            {
                Logger.LogException(String.Format("case \'{0}\': Sidesign check for {1}", sCaseToLogAtException, cardCode), E);
            }
        }

        /// <summary>
        /// Breaks the signatures and reopens the card as an editable new document in a fresh
        /// editor. This manager is disposed first.
        /// </summary>
        private void SetEditForReSend()
        {
            if (SetDocEditBreakSigns(_CurrNav.CardCode))
            {
                ObjHelper.GetRTFs.ClearImages(_CurrNav.CardCode);
                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.UpdateCardJournal();
                    CreateOpEventByAction(_CurrNav);
                }
                _CurrNav.NavDocData.FDocSendStt = DocSendStt.ztsDoc;
                _CurrNav.NavDocData.FStatus = DocStatus.NewCreate;

                if (_CurrNav.NavDocData.ReadOnly)
                {
                    _CurrNav.NavDocData.ReadOnly = false;
                }
                UCDocRunParams userCtrParams = new UCDocRunParams();
                userCtrParams.CardCode = _CurrNav.CardCode;
                userCtrParams.RtfPartMode = _RtfDocPartMode;
                Dispose();
                EvreTix.RTFDoc.RTFView.UCDoc.Run(userCtrParams);
            }
        }
        #endregion

        public static RtfDocManagerShared Shared => new RtfDocManagerShared( Client.Globals.Ctx);
        #region STATIC Methods
        /// <summary>
        /// Without override or re-assign, a card that was already sent reuses its first signing
        /// row, or returns null if it has none. Otherwise it goes into the registry, and
        /// addedToSignRst reports whether it was added.
        /// </summary>
        public static RepDS.DOCSIGNRow ToSigningReestr(ZDocumentImplData rtfDocImpl, bool ovveride, out bool addedToSignRst , bool reAssignID, bool isFirstSignToCounterparty = false)
        {
            addedToSignRst = false;

            if (ovveride == false && reAssignID == false && rtfDocImpl.FDocSendStt != DocSendStt.ztsDoc)
            {
                addedToSignRst = false;
                RepDS.DOCSIGNDataTable rows = ObjHelper.GetReps.GetDocumentSigningData(rtfDocImpl.FCardCode, null);
                if (rows.Count > 0)
                {
                    rtfDocImpl.FDocSignData = rows[0];
                    return rtfDocImpl.FDocSignData;
                }
                return null;
            }
            addedToSignRst = Shared.SetDocumentsToSigningReestr(rtfDocImpl,ovveride, reAssignID, isFirstSignToCounterparty );

            return rtfDocImpl.FDocSignData;
        }

        /// <summary>
        /// Asks for print settings once per batch and keeps them, with the page ranges, for group
        /// printing. The page limit is raised to 9999 so ranges are not cut short.
        /// </summary>
        private static bool QueryPrintSettings()
        {
            PrintDocument printDoc = new PrintDocument();
            if (DogPrint._PrinterSettings != null)
            {
                printDoc.PrinterSettings = DogPrint._PrinterSettings;
                printDoc.DefaultPageSettings = DogPrint._PrinterSettings.DefaultPageSettings;
                printDoc.PrinterSettings.MaximumPage = 9999;
            }

            PrintDlgEx print = new PrintDlgEx(printDoc, Client.Globals.MainWindow.Win32Window.Handle);
            print.AllowCurrentPage = true;
            print.AllowSomePages = true;
            bool result = print.ShowDialog();
            if (result == true)
            {
                DogPrint._Ranges = print.PageRanges;
                DogPrint._PagesKind = print.PrintingPagesKind;
                DogPrint._PrinterSettings = printDoc.PrinterSettings;
                DogPrint._GroupPrint = true;
            }

            return result;
        }

        /// <summary>
        /// Prints each card through its own short-lived manager. Nothing is printed on Windows
        /// 2000. Operation error 10 is swallowed, and the group-print flag is always cleared.
        /// </summary>
        public static void PrintDocumentList(List<long> cardCodeList, IPropsTabViewer propsTabViewer, RTFDocPart partMode
            , bool archivedDocs, bool printDoc = true, bool printProto = false)
        {
            if (cardCodeList.Count > 0 && VALRERELDocHelper.IsWindows2000())
            {
                return;
            }

            try
            {
                try
                {
                    if (cardCodeList.Count > 0 && QueryPrintSettings())
                    {
                        foreach (var item in cardCodeList)
                        {
                            using (RtfRstManager docManager = new RtfRstManager(item, propsTabViewer, partMode, false, archivedDocs, printDoc, printProto))
                            {
                                docManager._CurrNav.SetDocNav(RTFDocNavEnum.PrintForm);
                                docManager._CurrNav.PrintAll(null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rethrows the innermost exception so the filter below can spot a
                    // DocOperationException that was wrapped.
                    throw ex.GetBaseException();
                }
            }
            catch (DocOperationException err)
            {
                if (err.OperErrorCode != 10)
                {
                    throw;
                }
            }
            finally
            {
                DogPrint._GroupPrint = false;
            }
        }
        #endregion

        public void Dispose()
        {
            if (_IsDisposed == false)
            {
                RTFDocNavClear(_CurrNav);
                _CurrNav = null;
                _IsDisposed = true;
                _PropsTabViewer = null;
            }
        }

        /// <summary>
        /// Logs the props tab's action caption as an operation event. Only the text after the last
        /// ";" is kept. For example, "ref;Signed" logs "Signed".
        /// </summary>
        private void CreateOpEventByAction(RTFDocNav docNav)
        {
            if (_PropsTabViewer == null)
                return;

            string actionCaption = _PropsTabViewer.ActionCaption;
            if (!string.IsNullOrEmpty(actionCaption))
            {
                //remove ref info
                if (actionCaption.LastIndexOf(";") != -1)
                {
                    actionCaption = actionCaption.Substring(actionCaption.LastIndexOf(";") + 1, actionCaption.Length - actionCaption.LastIndexOf(";") - 1);
                }
                ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, actionCaption, docNav.NavDocData.FCardCode);
            }
        }
        /// <summary>
        /// Script entry point. It sorts documents into groups, then signs, sends, approves and
        /// rejects them under one crypto transaction, and publishes links. The count it returns
        /// adds successful group sends to every protocol entry that did not fail.
        /// </summary>
        public static int SendExDocIDList(List<ZDocSender.DocSendInfo> DocSendInfoList, bool toDPA)
        {
            int succ = 0;
            if (toDPA && !SubSystemAccess.IsAccess(SubSystems.SubSystemComServer, SettingsType.ComSendToDPA, true))
            {
                return succ;
            }
            if (!toDPA && !SubSystemAccess.IsAccess(SubSystems.SubSystemComServer, SettingsType.ComSendToPartner, true))
            {
                return succ;
            }

            Dictionary<SendedDocType, List<long>> documentCodes = new Dictionary<SendedDocType, List<long>>();
            Dictionary<string, List<long>> rejectedDocs = new Dictionary<string, List<long>>();
            List<long> acceptRtfDocs = new List<long>();
            Dictionary<string, List<long>> rejectedRtfDocs = new Dictionary<string, List<long>>();
            StringBuilder strMessErr = new StringBuilder();

            foreach (ZDocSender.DocSendInfo docSendItem in DocSendInfoList)
            {
                long cardCode;
                if (ProcessDocID(docSendItem, documentCodes, acceptRtfDocs, rejectedRtfDocs, toDPA, strMessErr, out cardCode))
                {
                    if (docSendItem.DocRplInfo != null && !docSendItem.DocRplInfo.Accept)
                    {
                        if (!rejectedDocs.ContainsKey(docSendItem.DocRplInfo.RejectText))
                        {
                            rejectedDocs.Add(docSendItem.DocRplInfo.RejectText, new List<long>());
                        }

                        rejectedDocs[docSendItem.DocRplInfo.RejectText].Add(cardCode);
                    }
                }
            }

            SendProto protoLst = new SendProto();
            if (documentCodes.Count > 0 || rejectedDocs.Count > 0 || acceptRtfDocs.Count > 0 || rejectedRtfDocs.Count > 0)
            {
                Guid? cryptoTransId = EvreTix.Doc.DocSigner.BeginCryptoTrans(true);
                try
                {
                    NaklMainTableList naklData = null;
                    if (documentCodes.ContainsKey(SendedDocType.Nakl))
                    {
                        naklData = NaklManager.GetNaklMainTableList(documentCodes[SendedDocType.Nakl]);
                        //sign documents
                        if (!toDPA && naklData.Count > 0)
                        {
                            // A D2 form is signed only when its VAT sum is positive. All other
                            // forms are always signed.
                            NaklMainTableList toSign = new NaklMainTableList();
                            toSign.AddRange(naklData.Where(n => !NaklFunction.IsD2Form(n.FormCode) || n.DocSumPdv > 0));
                            NaklManager.SignNaklAction(toSign, true, false, cryptTrans: DocSigner.COM_TransId);
                        }
                    }

                    //sends
                    if (toDPA)
                    {
                        long? dpaAddrCode = null;
                        MailAddrBookDS.ADDRBOOKDataTable addrBook = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.DPA, Client.Globals.CurrentFirm, string.Empty);
                        if (addrBook != null && addrBook.Count > 0)
                        {
                            // The tax address is used only when exactly one row matches. Otherwise
                            // the send gets -1.
                            DataRow[] dpaRows = addrBook.Select(string.Format("RCVPARENT='0' and CERTSERIAL='{0}'", "43005393"));
                            if (dpaRows.Length == 1)
                            {
                                dpaAddrCode = Convert.ToInt64(dpaRows[0]["CODE"]);
                            }
                        }

                        if (documentCodes.ContainsKey(SendedDocType.RequestERPN) && documentCodes[SendedDocType.RequestERPN].Count > 0
                            && DocManager.SignAndSendNNRequest(documentCodes[SendedDocType.RequestERPN], SubSystems.SubSystemRTFDoc, true, dpaAddrCode, DocSigner.COM_TransId))
                        {
                            succ += documentCodes[SendedDocType.RequestERPN].Count;
                        }

                        if (naklData != null)
                        {
                            protoLst.AddRange(NaklManager.Shared.SendNaklToDPAAction(naklData, false, dpaAddrCode.HasValue ? dpaAddrCode.Value : -1, false, true, true, null, 1, null, null, false, false, null, null, null, false, false, DocSigner.COM_TransId));
                        }
                    }
                    else
                    {
                        if (documentCodes.ContainsKey(SendedDocType.PrimaryDoc) && documentCodes[SendedDocType.PrimaryDoc].Count > 0)
                        {
                            protoLst.AddRange(Shared.SendDocumentList(documentCodes[SendedDocType.PrimaryDoc], true, true, null, false, true, null, null, true, null, null, null, null));
                        }

                        if (naklData != null)
                        {
                            protoLst.AddRange(NaklManager.Shared.SendNaklAction(naklData, true, false, true, false, false, cryptoTransId: DocSigner.COM_TransId));
                        }
                    }

                    if (rejectedDocs.Count > 0 || documentCodes.ContainsKey(SendedDocType.AcceptDoc))
                    {
                        if (documentCodes.ContainsKey(SendedDocType.AcceptDoc))
                        {
                            if (NaklMailFilter.SendRPL(Client.Globals.Ctx, null, documentCodes[SendedDocType.AcceptDoc], true, null, null, true, protoLst))
                            {
                                succ += documentCodes[SendedDocType.AcceptDoc].Count;
                            }
                        }

                        foreach (var item in rejectedDocs)
                        {
                            if (NaklMailFilter.SendRPL(Client.Globals.Ctx, null, item.Value, false, item.Key, null, true, protoLst))
                            {
                                succ += item.Value.Count;
                            }
                        }
                    }

                    if (acceptRtfDocs.Count > 0)
                    {
                        var _rtfRpl = new RtfRpl(Client.Globals.Ctx);
                        if (_rtfRpl.SendRTFRpl(acceptRtfDocs, DocSendStt.stApprove, null, null, cryptoTransId, false))
                        {
                            succ += acceptRtfDocs.Count;
                            IRTFs rtfs = ObjHelper.GetRtfDoc;
                            foreach (var item in acceptRtfDocs)
                            {
                                if (rtfs.GetSDocType(item) == SDoc.VnPoDodatkuDo)
                                {
                                    rtfs.SetInitialDocStatusFromCancelationDoc(item, DocSendStt.stApprove, Client.Globals.CurrentFirm, Client.Globals.UserLogin);
                                }
                            }
                        }
                    }

                    if (rejectedRtfDocs.Count > 0)
                    {
                        var _rtfRpl = new RtfRpl(Client.Globals.Ctx);
                        foreach (var item in rejectedRtfDocs)
                        {
                            if (_rtfRpl.SendRTFRpl(item.Value, DocSendStt.stReceiveReply, item.Key, null, cryptoTransId, false))
                            {
                                succ += item.Value.Count;
                                IRTFs rtfs = ObjHelper.GetRtfDoc;
                                foreach (var doc in item.Value)
                                {
                                    if (rtfs.GetSDocType(doc) == SDoc.VnPoDodatkuDo)
                                    {
                                        rtfs.SetInitialDocStatusFromCancelationDoc(doc, DocSendStt.stReceiveReply, Client.Globals.CurrentFirm, Client.Globals.UserLogin);
                                    }
                                }
                            }
                        }
                    }

                    foreach (ZDocSender.DocSendInfo docSendItem in DocSendInfoList)
                    {
                        if (!string.IsNullOrEmpty(docSendItem.OnlyRef))
                        {
                            // OnlyRef "1" or "2" publishes a link. Phones and emails are paired by
                            // position, and the longer list decides how many contacts are made.
                            if (docSendItem.OnlyRef == "1" || docSendItem.OnlyRef == "2")
                            {
                                long cardCode = 0;
                                //if doesn't have cardcode get it locally
                                if (string.IsNullOrEmpty(docSendItem.CardCode) || !long.TryParse(docSendItem.CardCode, out cardCode))
                                {
                                    if (!string.IsNullOrEmpty(docSendItem.ExDocID))
                                    {
                                        cardCode = ObjHelper.GetReps.GetCodebyExDocID(docSendItem.ExDocID);
                                    }
                                    else
                                    {
                                        cardCode = ObjHelper.GetReps.GetCardCodeByDocId(docSendItem.DocID, /*outbox*/DocMoveType.mdtSend);
                                        if (cardCode < 1)
                                        {
                                            cardCode = ObjHelper.GetReps.GetCardCodeByDocId(docSendItem.DocID, /*inbox*/DocMoveType.mdtRcv);
                                        }
                                    }
                                }
                                if (cardCode >= 1)
                                {
                                    List<SpecOpWebDocContact> cntcs = new List<SpecOpWebDocContact>();
                                    string[] phones = docSendItem.Phone.Split(new char[] { '|' });
                                    string[] mails = docSendItem.Email.Split(new char[] { '|' });
                                    int max = phones.Length > mails.Length ? phones.Length : mails.Length;
                                    for (int i = 0; i < max; i++)
                                    {
                                        SpecOpWebDocContact contact = new SpecOpWebDocContact();
                                        if (phones.Length > i)
                                        {
                                            contact.Phone = phones[i];
                                        }
                                        if (mails.Length > i)
                                        {
                                            contact.EMail = mails[i];
                                        }
                                        cntcs.Add(contact);
                                    }
                                    EvreTix.Doc.OnlinePublishManager.PublishDocument(cardCode, cntcs);
                                }
                            }
                        }

                    }
                }
                catch (Exception E)
                {
                    Logger.LogException("RtfRstManager.SendExDocIDList", E);
                }
                finally
                {
                    DocSigner.EndCryptoTrans(cryptoTransId);
                }
            }
            if (!string.IsNullOrEmpty(strMessErr.ToString()))
            {
                Form frm = Client.Globals.MainWindow.CreateForm<FormTextPrm>(new object[2] { strMessErr.ToString(), "Виявлені помилки" });
                Client.Globals.MainWindow.SafeShowDialog(frm);
            }
            if (protoLst.Count > 0)
            {
                foreach (var item in protoLst)
                {
                    if (!item.Failed)
                    {
                        succ++;
                    }
                }
            }
            if (succ > 0)
            {
                ObjHelper.GetLinckNunber.AddComStatistics("SendExDocIDList", (int)Client.Globals.CurrentFirm, Client.Globals.InteropMode == PrgInteropMode.FREDO1);
            }
            return succ;
        }
        /// <summary>
        /// Builds a temporary protocol card, runs its CHECK script and returns it as Base64 PDF, or
        /// an empty string. The temporary card is always closed and deleted.
        /// </summary>
        public static string GetDocProtocol(string ExDocID, long cardCode)
        {
            string Result = string.Empty;
            long protocolCardCode = 0;
            if (string.IsNullOrEmpty(ExDocID))
            {
                if (cardCode == 0 || cardCode == -1)
                    return string.Empty;
            }

            DataTable dtb = ObjHelper.GetRTFs.GetDocProtInfoTbl(ExDocID, cardCode);
            if (dtb.Rows.Count > 0)
            {
                try
                {
                    DataRow row = dtb.Rows[0];
                    //create protocol card
                    var protocolCreateParams = new RTFDocCrtParam
                    {
                        IsUserTmpl = false,
                        IDOrg = Convert.ToInt64(row["IDORG"]),
                        OrgEDRPOU = row["EDRPOU"].ToString(),
                        CrtUserId = Client.Globals.UserID,
                        _RtfDocPart = RTFDocPart.JournalSend
                    };
                    string saved = string.Format("{0} №{1} від {2}",
                            row["DOCNAME"].ToString(),
                            row.IsNull("DOCNUM") ? string.Empty : row["DOCNUM"].ToString(),
                            row.IsNull("DOCDATE") ? string.Empty : row.Field<DateTime>("DOCDATE").ToShortDateString());
                    string error;
                    protocolCardCode = ObjHelper.GetRtfDoc.CreateDocProtocol(protocolCreateParams, Convert.ToInt64(row["CODE"]), row["CHARCODE"].ToString(), saved, out error);
                    if (protocolCardCode == 0 && !string.IsNullOrEmpty(error))
                    {
                        return string.Empty;
                    }

                    ZDocumentImplData protocol = ObjHelper.GetReps.OpenDocument(protocolCardCode, false);
                    protocol.GetDocumentInstance().Script.RunFunction("CHECK");
                    byte[] pdf = PDFExport.ExportToPdf(Client.Globals.Ctx, protocol, false);
                    if (pdf.Length > 0)
                    {
                        Result = Convert.ToBase64String(pdf);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("Під час формування протоколу виникла помилка: " + ex.Message);
                }
                finally
                {
                    if (protocolCardCode > 0)
                    {
                        ObjHelper.GetReps.CloseDocument(protocolCardCode);
                        ObjHelper.GetReps.DeleteDocument(protocolCardCode);
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns a FILENAME and FILEDATABASE64 table. It is empty when the card isn't found or
        /// the export fails.
        /// </summary>
        public static ZDataset PrintDocPDF(long cardCode, string exDocID)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add(new DataColumn("FILENAME", typeof(string)));
            dtb.Columns.Add(new DataColumn("FILEDATABASE64", typeof(string)));
            if (!string.IsNullOrEmpty(exDocID))
            {
                cardCode = ObjHelper.GetReps.GetCodebyExDocID(exDocID);
            }

            if (cardCode == 0)
            {
                return new ZDataset(new ZPlusDataSet(dtb));
            }

            List<PDFExport.TransferPDFFile> pdfFiles = null;

            try
            {
                pdfFiles = DevExpressControlAdapter.ExportToPDF(cardCode);
            }
            catch (Exception E)
            {
                Logger.LogException("RtfRstManager.PrintDocPDF", E);
            }

            if (pdfFiles == null)
            {
                return new ZDataset(new ZPlusDataSet(dtb));
            }

            foreach (var data in pdfFiles)
            {
                DataRow row = dtb.NewRow();
                row["FILENAME"] = data.FileName;
                row["FILEDATABASE64"] = Convert.ToBase64String(data.Data);
                dtb.Rows.Add(row);
            }

            dtb.AcceptChanges();

            return new ZDataset(new ZPlusDataSet(dtb));
        }
        public static DataSet PrintDocPdfToDataSet(long cardCode, string exDocID)
        {
            System.Data.DataTable tb = new System.Data.DataTable("MAIN");
            tb.Columns.Add(new System.Data.DataColumn("FILENAME", typeof(string)));
            tb.Columns.Add(new System.Data.DataColumn("FILEDATABASE64", typeof(string)));
            if (!string.IsNullOrEmpty(exDocID))
            {
                cardCode = ObjHelper.GetReps.GetCodebyExDocID(exDocID);
            }

            if (cardCode == 0)
            {
                return new DataSet();
            }

            List<PDFExport.TransferPDFFile> pdfFiles = null;

            try
            {
                pdfFiles = DevExpressControlAdapter.ExportToPDF(cardCode);
            }
            catch (Exception E)
            {
                Logger.LogException("RtfRstManager.PrintDocPDF", E);
            }

            if (pdfFiles == null)
            {
                return new DataSet();
            }

            foreach (var data in pdfFiles)
            {
                System.Data.DataRow row = tb.NewRow();
                row["FILENAME"] = data.FileName;
                row["FILEDATABASE64"] = Convert.ToBase64String(data.Data);
                tb.Rows.Add(row);
            }

            tb.AcceptChanges();
            return new DataSet() { Tables = { tb } };
        }
        /// <summary>
        /// Resolves the card code, then sorts it into an NN request, an RTF approve or reject, a
        /// tax-document reply, or a plain send. Returns true only when it was queued.
        /// </summary>
        private static bool ProcessDocID(ZDocSender.DocSendInfo DocSendInfo,
                                         Dictionary<SendedDocType, List<long>> docsCodeList,
                                         List<long> acceptRtfDocs,
                                         Dictionary<string, List<long>> rejectedRtfDocs,
                                         bool toDPA,
                                         StringBuilder mess,
                                         out long cardCode)
        {
            cardCode = 0;
            if (string.IsNullOrEmpty(DocSendInfo.CardCode) || !long.TryParse(DocSendInfo.CardCode, out cardCode))
            {
                if (!string.IsNullOrEmpty(DocSendInfo.ExDocID))
                {
                    cardCode = ObjHelper.GetReps.GetCodebyExDocID(DocSendInfo.ExDocID);
                }
                else
                {
                    cardCode = ObjHelper.GetReps.GetCardCodeByDocId(DocSendInfo.DocID, DocMoveType.mdtSend);
                    if (cardCode < 1)
                    {
                        cardCode = ObjHelper.GetReps.GetCardCodeByDocId(DocSendInfo.DocID, DocMoveType.mdtRcv);
                    }
                }
            }

            if (cardCode > 0)
            {
                var formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
                // Form code 0 marks an RTF card. A reply for it goes into the RTF lists, and only
                // while the card is waiting for a reply.
                if (formCode == 0)
                {
                    if (DocSendInfo.DocRplInfo != null)
                    {
                        if (ObjHelper.GetReps.GetDocSendStt(cardCode) != (int)DocSendStt.stWaitingReply)
                        {
                            string docName = string.Empty;
                            DataTable rtfInfo = ObjHelper.GetReps.GetCardInfoByCardCode(cardCode);
                            if (rtfInfo != null && rtfInfo.Rows.Count > 0)
                            {
                                docName = rtfInfo.Rows[0]["NAME"].ToString();
                            }
                            mess.AppendLine("Неможливо погодити або відхилити документ '" + docName + "'!");
                            return false;
                        }
                        if (DocSendInfo.DocRplInfo.Accept)
                        {
                            if (!acceptRtfDocs.Contains(cardCode))
                            {
                                acceptRtfDocs.Add(cardCode);
                            }
                        }
                        else
                        {
                            if (!rejectedRtfDocs.ContainsKey(DocSendInfo.DocRplInfo.RejectText))
                            {
                                rejectedRtfDocs.Add(DocSendInfo.DocRplInfo.RejectText, new List<long>());
                            }
                            rejectedRtfDocs[DocSendInfo.DocRplInfo.RejectText].Add(cardCode);
                        }
                    }
                }

                if (NaklFunction.isRequestGovQry(GovQryType.NN, formCode) || NaklFunction.isRequestGovQry(GovQryType.nn_spot, formCode))
                {
                    if (!docsCodeList.ContainsKey(SendedDocType.RequestERPN))
                    {
                        docsCodeList[SendedDocType.RequestERPN] = new List<long>();
                    }

                    docsCodeList[SendedDocType.RequestERPN].Add(cardCode);
                    return true;
                }
                else
                {
                    var sDocType = ObjHelper.GetRTFs.GetSDocType(cardCode);
                    if ((int)sDocType == -1)
                    {
                        sDocType = SignSettHelper.GetSDocTypeByFormCode(formCode);
                    }

                    bool isNoConted = formCode == 0;
                    var docInfo = PDRstUtils.GetDocInfo(cardCode, sDocType);
                    if (docInfo != null)
                    {
                        docInfo.SDocType = (int)sDocType;
                        bool canSendPartner = docInfo.CanSendPartner;
                        bool canSendDPA = docInfo.CanSendDPA;
                        if (toDPA && canSendDPA)
                        {
                            if (sDocType == SDoc.Dodatok2_Prib || sDocType == SDoc.Dodatok2)
                            {
                                IProtect lic = MELVILIAEnvironment.GetObject<IProtect>();
                                if (Client.Globals.InteropMode == PrgInteropMode.None)
                                {
                                    if (Client.Globals.DemoMode || !lic.CanRunModule(Client.Globals.CurrentFirm, SubSystems.SubSystemNakl))
                                    {
                                        mess.AppendLine(LicenseMessage.GetWarnMessage());
                                        return false;
                                    }
                                }
                            }
                        }

                        if (DocSendInfo.DocRplInfo != null)
                        {
                            if (docInfo.Route == 2)
                            {
                                mess.AppendLine(string.Format("Неможливо погодити або відхилити вихідний документ '{0}'!", docInfo.DocName));
                            }
                            else if (docInfo.SendStt == (int)DocSendStt.stError || docInfo.SendStt == (int)DocSendStt.stMessageReceived)
                            {
                                mess.AppendLine(string.Format("Неможливо повторно погодити або відхилити документ '{0}'!", docInfo.DocName));
                            } else if(DocSendInfo.DocRplInfo.Accept && sDocType == SDoc.Dodatok2 && docInfo.SumPDV < 0)
                            {
                                mess.AppendLine(string.Format("Неможливо погодити від'ємний Додаток 2 '{0}'!", docInfo.DocName));

                            }
                            else if (sDocType == SDoc.Dodatok2 || sDocType == SDoc.Dodatok2_Prib || sDocType == SDoc.DorenaPosluga || sDocType == SDoc.DorenaPosluga_Prib || sDocType == SDoc.NoClosureFromPartner || sDocType == SDoc.NoClosureFromPartner_prib)
                            {
                                if (DocSendInfo.DocRplInfo.Accept)
                                {
                                    if (!docsCodeList.ContainsKey(SendedDocType.AcceptDoc))
                                    {
                                        docsCodeList[SendedDocType.AcceptDoc] = new List<long>();
                                    }

                                    docsCodeList[SendedDocType.AcceptDoc].Add(cardCode);
                                }
                            return true;
                            }
                        }
                        else
                        { 
                            if ((canSendDPA && toDPA) || (canSendPartner && !toDPA))
                            {
                                SendedDocType k = isNoConted ? SendedDocType.PrimaryDoc : SendedDocType.Nakl;
                                if (!docsCodeList.ContainsKey(k))
                                {
                                    docsCodeList[k] = new List<long>();
                                }

                                docsCodeList[k].Add(cardCode);
                                return true;
                            }
                            else
                            {
                                mess.AppendLine(string.Format("Неможливо відправити документ {0} за вказаним маршрутом!", docInfo.DocName));
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Метод логировки собитий зависящих от действия над документом 
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="evenType"></param>
        public static void LogEvent(long cardCode, LogEnum evenType)
        {
            try
            {
                ZvitInterface.ZDocumentImplData impData = ObjHelper.GetReps.OpenDocument(cardCode, false);
                if (impData == null)
                {
                    return;
                }

                string typename = string.Empty;
                if (impData.FCardData.IsCHARCODENull() == false)
                {
                    typename = impData.FCardData.CHARCODE;
                }

                if (string.IsNullOrEmpty(typename))
                {
                    typename = ((ZRTFTemplateImplData)impData.FTmpl).CharCode ?? string.Empty;
                }

                String FileString = ObjHelper.GetRTFs.GetDocName(cardCode);

                string docMessage = PeriodInfo.GetPeriodAnsiName(impData.FCardData.PERDATE, (EPeriodType)impData.FCardData.PERTYPE, true) + "  " + typename + "  " + FileString;
                ObjHelper.GetJournalEvents.CurrentEvent(evenType, docMessage, Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, cardCode);
            }
            finally
            {
                ObjHelper.GetReps.CloseDocument(cardCode);
            }
        }

        private enum SendedDocType
        {
            Nakl = 0,
            PrimaryDoc = 1,
            RequestERPN = 2,
            AcceptDoc = 3,
            RejectDoc = 4,
        }
    }
}
