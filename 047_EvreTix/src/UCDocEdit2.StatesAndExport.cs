using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitShared.Client;
using ZvitShared.Mechanics;
using ZvitData;
using EvreTix.Doc;

namespace EvreTix
{
    // What the first commit lacks in this editor and UCDocEdit has: the export of the edited document to its XML file
    // (the menu's "export"), the checks before a send to the partner; whether its view may be made editable; the state
    // steps its actions take (SetNewDocStateOperation and the steps it calls), its PDF for the RTF view's export.
    public partial class UCDocEdit2
    {
        /// <summary>The editor of a document shown apart from any register (the request's document that FormShowGovQry
        /// shows), in the documents' subsystem, for viewing.</summary>
        public UCDocEdit2(ZDocumentImplData doc_data, int width, bool focus)
            : this(doc_data, width, focus, null, null, SubSystems.DOC, DocOpenMode.View)
        {
        }

        /// <summary>The editor of a document that is not shown (the RTF view's PDF export of a form document builds it to
        /// print the document), as the invoices' sending builds one: in the documents' subsystem, as a worker.</summary>
        public UCDocEdit2(ZDocumentImplData doc_data)
            : this(doc_data, 0, false, null, null, SubSystems.DOC, DocOpenMode.DocOperController)
        {
        }

        /// <summary>
        /// The document printed to PDF as the menu's PDF export prints it (every page, into a file of the system's
        /// temporary folder that is dropped afterwards); the file name is the one the export offers (the form's code
        /// and name).
        /// </summary>
        public byte[] ConvertToPDF(out string fileName)
        {
            if (needViewReport)
            {
                viewVisualDocument.ViewReport(true);
                needViewReport = false;
            }
            fileName = Doc.FCardData["CHARCODE"]?.ToString() + " " + Doc.FCardData["FORMNAME"] + ".pdf";
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
                fileName = fileName.Replace(invalidChar, '_');
            string tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                viewVisualDocument.PrintPagesToPDF(0, 8999, null, tempFile);
                return File.ReadAllBytes(tempFile);
            }
            finally
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        /// <summary>
        /// The document's step to the state the action chose, as UCDocEdit takes its steps: back to editing (New, and
        /// Credited: the signature withdrawn), checked, signed, sent to the partner (Send), handed to the state body
        /// (Transfered and its IERS, NBU and audit forms, all through the editor's one send to the state body); then the
        /// view's state, journal and menu are refreshed.
        /// </summary>
        private void SetNewDocStateOperation(DocState new_doc_state)
        {
            switch (new_doc_state)
            {
                case DocState.New:
                case DocState.Credited:
                    SetDocPrepared(new_doc_state == DocState.Credited);
                    break;
                case DocState.Checked:
                    PostDocumentData();
                    CheckDocument(true);
                    break;
                case DocState.Signed:
                    SetDocSigned();
                    break;
                case DocState.Send:
                    SetDocSentSender();
                    break;
                case DocState.Transfered:
                case DocState.TransferedToIers:
                case DocState.TransferedToNBU:
                case DocState.TransferedToAudit:
                    SendDPAAction();
                    break;
            }
            RefreshControlStateOperation();
            RefreshDocSendStt();
            RefreshCardJournalAndDocSign();
            UpdateSpecMenuItem();
            UpdateMenu();
        }

        /// <summary>
        /// The document (with its packet) taken back to editing, as UCDocEdit's SetDocPrepared does it: the signing
        /// rows and the journal's signatures dropped, the status new and the send state none; askSigners asks the user
        /// first when the card holds signatures (Utils.CheckSigners, once, on the first such document), as a user's
        /// step does; the callers that put the document on the register anew at once pass false.
        /// </summary>
        public void SetDocPrepared(bool askSigners)
        {
            bool firstSigned = true;
            foreach (long cardCode in GetPacketDocsWithCurrent())
            {
                RepDS.DOCSIGNDataTable signRows = RepManagerObject.GetDocumentSigningData(cardCode);
                if (signRows != null && signRows.Count > 0)
                {
                    if (askSigners && firstSigned)
                    {
                        firstSigned = false;
                        if (!Utils.CheckSigners(cardCode, false))
                            return;
                    }
                    foreach (RepDS.DOCSIGNRow row in signRows)
                        RepManagerObject.DeleteFromDocSigningReestr(row.CODE, null);
                    RepManagerObject.DeleteFromCardJournalAllSign(cardCode);
                }
                RepManagerObject.SaveDocStatus(cardCode, (int)DocStatus.dsNew);
                RepManagerObject.SaveDocSTT(cardCode, (int)DocSendStt.None);
            }
            FDocData.FDocSignData = null;
            FDocData.FStatus = DocStatus.dsNew;
            FDocData.FDocSendStt = DocSendStt.None;
            FDocData.AskBeforeSave = true;
            if (_SignerChecker != null)
                _SignerChecker.Clear();
            if (ReadOnly && CanUnsetReadonly)
                ReadOnly = false;
        }

        /// <summary>
        /// The document sent to its partner (the invoices' sending to the branches asks it of a worker editor, the
        /// partner's send action of this editor): the checks before a send to the partner, then the send.
        /// </summary>
        public void SetDocSentSender()
        {
            if (CheckCanSendPartner(false))
                SendPartner(false, null);
        }

        /// <summary>
        /// The document sent by the e-mail scheme, to the state body, as the editor's own send to the state body does it
        /// (the registers that change a document's state through an editor they do not show ask it: the accounts' view).
        /// </summary>
        public void SetDocSent()
        {
            SendDPAAction();
        }

        /// <summary>The signed document sent to the corporation's head office (the scheme without e-mail).</summary>
        public void SetDocSentCorp()
        {
            SendToCorpKvtAction();
        }

        /// <summary>The document sent with its receipt to the subdivision (DocManager.SendDocumentWithKvtToPdr, messages shown).</summary>
        public void SetDocSentPdr()
        {
            DocManager.SendDocumentWithKvtToPdr(FDocData.FCardCode, true, _SubSystem);
            FDocData.FDocSendStt = (DocSendStt)RepManagerObject.GetDocSendStt(FDocData.FCardCode);
        }

        /// <summary>
        /// The tax invoice sent to the state body again, as UCDocEdit's "send again" button does it (the user asked
        /// first): PDRstUtils.SendAgain over the document's info, the view refreshed after.
        /// </summary>
        private void ReSendNNDoc()
        {
            if (_DocInfo == null)
                return;
            if (MsgBox.Show("Документ буде відправлено повторно. Продовжити?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            EvreTix.RTFDoc.PDRstUtils.SendAgain(new EvreTix.RTFDoc.PDRstUtils.DocInfoList { _DocInfo }, () => { }, () => { }, () => Client.Globals.MainWindow.RefreshView(true));
        }

        /// <summary>
        /// The signed document sent to the corporation's head office (whose answer comes back as the corporate
        /// receipt, CorpMailFilter), as SendDPA sends to the state body: its signing row through the mailer; the send
        /// state read back.
        /// </summary>
        private void SendToCorpKvtAction()
        {
            if (FDocData.FDocSignData == null)
                return;
            Mailer.SendRecipientList recipients = new Mailer.SendRecipientList();
            recipients.Add(new Mailer.SendRecipient(FDocData.FDocSignData.CODE, string.Empty));
            Utils.GetMailer().Send(new SendParams(recipients, MailAddrType.HeadOffice));
            FDocData.FDocSendStt = (DocSendStt)RepManagerObject.GetDocSendStt(FDocData.FCardCode);
        }

        /// <summary>The view may be made editable: neither the template (by the user's rights) nor the document itself is read-only.</summary>
        private bool CanUnsetReadonly
        {
            get { return !_templateReadOnly && !FDocData.ReadOnly; }
        }

        /// <summary>
        /// Before a send to the partner, as UCDocEdit checks it: the right to send, the document flow's licence of
        /// an invoice form, the licence of the document's date, then the partner.
        /// </summary>
        private bool CheckCanSendPartner(bool disableUsePostamt)
        {
            if (_EditParams != null)
            {
                AccessSettingsEventArgs args = new AccessSettingsEventArgs { SettingsType = SettingsType.SendDocuments, ShowMsg = true };
                _EditParams.OnAccessSettingCheck(this, args);
                if (!args.CanAccess)
                    return false;
            }
            if (NaklFunction.IsNaklForm(FDocData.FormCode)
                && !EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, NaklFunction.IsExciseForm(FDocData.FormCode)))
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            IProtect protector = MELVILIAEnvironment.GetObject<IProtect>();
            KeyChkResult procResult = protector.CanProcessDocDate(Client.Globals.CurrentFirm, FDocData.FCardData.CHARCODE,
                FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization,
                _SubSystem, Client.Globals.InteropMode == PrgInteropMode.Gemalto);
            if (procResult == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.Gemalto
                && !protector.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Server))
            {
                procResult = KeyChkResult.ErrKeyAbsent;
            }
            if (procResult != KeyChkResult.Ok)
            {
                if (procResult == KeyChkResult.ErrDateExpired)
                    MsgBox.Show(Properties.Resources.CmplInvalid, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return CheckPartnerExist(disableUsePostamt);
        }

        /// <summary>
        /// Signs the open document with its packet, as the certificate requests' forms ask the editor to (their
        /// agreement is checked, then signed, then read back): the key's licence of the firm in the host mode, as
        /// UCDocEdit checks it; the documents onto the signing register; their signing rows signed in one crypto
        /// transaction; the send state read back and the view's state, journal and signatures refreshed.
        /// </summary>
        public void SetDocSigned()
        {
            if (Client.Globals.InteropMode == PrgInteropMode.Host)
            {
                KeyChkResult result = MELVILIAEnvironment.GetObject<IProtect>().CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (result != KeyChkResult.Ok)
                {
                    MsgBox.Show(result == KeyChkResult.ErrDemoKey ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            Guid? cryptTrans = EvreTix.Doc.DocSigner.BeginCryptoTrans(true);
            try
            {
                List<long> packetDocs = GetPacketDocsWithCurrent();
                if (!SetDocToSignReestr(packetDocs))
                    return;
                ZvitData.RepDS.DOCSIGNDataTable signTable = null;
                foreach (long cardCode in packetDocs)
                {
                    ZvitData.RepDS.DOCSIGNDataTable rows = RepManagerObject.GetDocumentSigningData(cardCode);
                    if (rows == null || rows.Count == 0)
                        continue;
                    if (cardCode == FDocData.FCardCode)
                        FDocData.FDocSignData = rows[0];
                    if (signTable == null)
                        signTable = rows;
                    else
                        signTable.Merge(rows);
                }
                if (signTable == null)
                    return;
                StringBuilder message = new StringBuilder();
                bool stopSign;
                if (!EvreTix.Doc.DocSigner.MakePackDocsSign(signTable, FDocData.SubSystemType, out stopSign, SignerChecker, _SubSystem, message, cryptTrans)
                    && message.Length > 0)
                    MsgBox.Show(message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                FDocData.FDocSendStt = RepManagerObject.GetDocSTT(FDocData.FCardCode);
                RefreshControlStateOperation();
                RefreshDocSendStt();
                RefreshCardJournalAndDocSign();
            }
            finally
            {
                EvreTix.Doc.DocSigner.EndCryptoTrans(cryptTrans);
            }
        }

        public virtual void ExportDocument()
        {
            if (!IsToolBaseAccess("export"))
                return;
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.ExportDoc, true))
                return;
            if (_EditParams != null)
            {
                PerformActionEventArgs e = new PerformActionEventArgs();
                _EditParams.OnExportDocument(this, e);
                if (e.Performed)
                    return;
            }

            IProtect prot = MELVILIAEnvironment.GetObject<IProtect>();
            SubSystems modUfile = SubSystems.UFile;
            SubSystems modNedoc = _SubSystem;
            if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
            {
                modNedoc = SubSystems.NaturalMen;
                modUfile = SubSystems.NaturalMen;
            }
            KeyChkResult res = prot.CanProcessDocDate(Client.Globals.CurrentFirm, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardData.PERDATE,
                FDocData.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, modNedoc, Client.Globals.InteropMode == PrgInteropMode.ZvitAllTax);
            if (res == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.ZvitAllTax && !prot.CanRunModule(Client.Globals.CurrentFirm, modUfile))
            {
                MsgBox.Show("Потрібно придбати ліцензію на доступ до сервісу ZALSARIA Звітність до НБУ. Зверніться, будь ласка, до свого обслуговуючого партнера", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (res != KeyChkResult.Ok)
                return;

            string dirName;
            string defFileName;
            ZDocExportKind kind;
            bool exportWithKvt;
            ZFormPart formPart = (ZFormPart)ObjHelper.GetReps.GetFormPart(FDocData.FormCode);
            FormExportParams frm;
            if (FDocData.FTmpl.FTmplData.EMAILABLE != 1 || formPart == ZFormPart.Form2175 || formPart == ZFormPart.FormUFP || formPart == ZFormPart.FormPart3)
                frm = new FormExportParams(false, true);
            else if (CertReqFunction.IsCertReqForm(FDocData.FormCode))
                frm = new FormExportParams(true);
            else if (!ObjHelper.GetReps.IsEDocsPart(formPart))
                frm = new FormExportParams(false, true);
            else
                frm = new FormExportParams();
            using (frm)
            {
                frm.MultiFile = false;
                if (NaklFunction.IsRNNForm(FDocData.FormCode))
                    frm.isRnn = true;
                frm.CharCodeFileName = FDocData.FTmpl.FTmplData.CHARCODE;
                if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    return;
                dirName = frm.Dir;
                defFileName = frm.FileName;
                kind = frm.ExportKind;
                exportWithKvt = frm.ExportWithKvt;
            }
            SaveDocument(false);

            List<ZDocExpItem> xmlForSend = new List<ZDocExpItem>();
            try
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (kind == ZDocExportKind.OneFile)
                    {
                        if (IsFSSMainForm || IsFSSDodForm)
                        {
                            xmlForSend.Add(FormSelectFSSExpDoc.ShowForm(FDocData.FCardData.PERDATE));
                        }
                        else
                        {
                            WRITE_YOUR_ID writeId = WRITE_YOUR_ID.InCss;
                            if (!String.IsNullOrEmpty(dirName) && !Client.Globals.InZvit && ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 0)
                                writeId = WRITE_YOUR_ID.NotMiga;
                            xmlForSend = DocOperations.ExportToXml(FDocData.FCardCode, true, writeId);
                        }
                    }
                    else
                    {
                        if (exportWithKvt)
                        {
                            List<long> cardcodes = new List<long>();
                            if (NaklFunction.IsRNNForm(FDocData.FormCode))
                            {
                                NaklGalsaRixType rstType = NaklFunction.GetRstTypeByForm(FDocData.FormCode);
                                foreach (long cd in ObjHelper.GetNakl.GetAllCardcodesByPeriodAndNaklType(FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE,
                                    Client.Globals.CurrentFirm, rstType, Client.Globals.IsCurrFirmJur, false))
                                {
                                    if (!cardcodes.Contains(cd))
                                        cardcodes.Add(cd);
                                }
                            }
                            if (!cardcodes.Contains(FDocData.FCardCode))
                                cardcodes.Add(FDocData.FCardCode);
                            ZDocExpItem zDoc;
                            List<long> cardCodes;
                            RepManagerObject.ExportListToXmlV3WithClassif(cardcodes, exportWithKvt, out zDoc, out cardCodes);
                            xmlForSend.Add(zDoc);
                        }
                        else
                        {
                            xmlForSend.Add(RepManagerObject.ExportToXmlV3WithClassif(FDocData.FCardCode, exportWithKvt));
                        }
                        xmlForSend[0].FileName = defFileName;
                    }
                }
                catch (Exception innerEx)
                {
                    throw innerEx.InnerException?.InnerException ?? innerEx;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                if (ex.ExportErrorCode == 10)
                    throw;
                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (xmlForSend == null || xmlForSend.Count == 0 || xmlForSend[0] == null)
                return;

            if (DocManager.SaveExportDocument(dirName, xmlForSend, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardCode, FDocData.FCardData.PERDATE,
                FDocData.FCardData.PERTYPE, _SubSystem, !exportWithKvt))
            {
                StringBuilder info = new StringBuilder();
                foreach (ZDocExpItem zdoc in xmlForSend)
                {
                    if (zdoc == null)
                        continue;
                    if (info.Length > 0)
                        info.AppendLine();
                    info.AppendLine(DocEdit.SaveExpFileMess);
                    info.AppendLine(Path.Combine(Path.GetFullPath(dirName), zdoc.FileName));
                }
                MsgBox.Show(info.ToString(), Client.Globals.PrgName);
            }
        }
    }
}
