/*
 * Sends certificate-request documents and fetches the certificates issued for them.
 * SendNewApiCertRequest signs the two hex-encoded request fields MEM and MEMC and a PDF rendering
 * of the form with the signer named in PREV_CERT, then packs the three signed buffers with
 * CreateNewApiCertRequestDepository and saves the package. SendRequest needs every signature
 * already made; it then builds a mail block from the signed file and sends it to a
 * certificate-center address. SendCrtRequest requests issued certificates over CMP using the key
 * IDs in N8 and N9 and adds them to the local store. CheckMoneyByKeys checks payment and can
 * create an invoice, and SetDocToSignReestr moves the document into the sign register.
 */
using MELVILIA.Config;
using MELVILIA.Designer.Control;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using System;
using System.Collections.Generic;
using System.Data;

using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using static ZvitData.CertDS;
using static ZvitData.MailAddrBookDS;
using EvreTix.Adm.Cert;
using EvreTix.Doc;
using EvreTix.Mail;

using EvreTix.Properties;

using ZvitInterface;
using ZvitInterface.Cert;
using ZvitInterface.Mail;
using static ZvitInterface.ObjHelper;
using ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;

using static EvreTix.Doc.DocSigner;



namespace EvreTix.Adm.Cert
{
    using Utils = ZvitClientInterface.Utils;
    internal partial class CertReqDocEditParams : DocEditParams
    {
        /// <summary>
        /// Decodes the hex text in MEM and MEMC into byte buffers and passes them to the private
        /// overload, which signs them in that order; the result code and msg come back unchanged
        /// from it.
        /// </summary>
        public int SendNewApiCertRequest(ZDocumentImplData docData, List<ZvitData.CertDS.CERTREQRow> certReqRowList, bool proto, out string msg)
        {
            var vDoc = docData.GetDocumentInstance();
            byte[] requestP10Buff = FromHexStringToByteArr(vDoc.GetStringValue("MEM"));
            byte[] requestP10Buff2 = FromHexStringToByteArr(vDoc.GetStringValue("MEMC"));
            return SendNewApiCertRequest(docData, certReqRowList, requestP10Buff, requestP10Buff2,proto, out msg);
        }

        /// <summary>
        /// Reads the text two characters at a time as base-16 bytes, so "0A1F" gives { 0x0A, 0x1F }
        /// and an empty string gives a zero-length array.
        /// </summary>
        private byte[] FromHexStringToByteArr(string hexString)
        {
            int NumberChars = hexString.Length;
            // The array size is Length / 2 rounded down, so an odd-length string makes the last
            // Substring call throw ArgumentOutOfRangeException; a non-hex pair makes
            // Convert.ToByte throw FormatException.
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            return bytes;

        }


        /// <summary>
        /// Returns -1 when the signer certificate or its key cannot be found or the user cancels
        /// the choice. Otherwise it returns the code of the first wrapper call that fails, or 0.
        /// </summary>
        private int SendNewApiCertRequest(ZDocumentImplData docData, List<ZvitData.CertDS.CERTREQRow> certReqRowList, byte[] requestP10Buff, byte[] requestP10Buff2, bool proto, out string msg)
        {
            // msg is set before any early return, so callers with proto true can read it on every
            // path; it stays empty unless a signer check fails.
            msg = string.Empty;
            int apiResult;
            var vDoc = docData.GetDocumentInstance();
            string prevCert = vDoc.GetStringValue("PREV_CERT");
           
            // proto selects the error channel: true writes the text to msg for the caller, false
            // shows it in a message box; both paths return -1.
            if (string.IsNullOrEmpty(prevCert))
            {
                if (proto)
                    msg = "У документі не вказано сертифікат підписувача";
                else
                    MsgBox.Show("У документі не вказано сертифікат підписувача");
               
                return -1;
            }
            ICert cert = MELVILIAEnvironment.GetObject<ICert>();
            CERTIFDataTable tbInfo = cert.GetCertBySerial(prevCert, CertAppointment.EncipherOrg);
            if (tbInfo is null || tbInfo.Rows.Count == 0)
            {
                tbInfo = cert.GetCertBySerial(prevCert, CertAppointment.EncipherOrg);
                if (tbInfo is null || tbInfo.Rows.Count == 0)
                {
                    // The last lookup uses the trimmed public-key id, and prevCert takes the
                    // trimmed form only when that lookup finds rows, so the key search below uses
                    // the form that matched.
                    tbInfo = cert.GetCertBySerial(CertUtils.TrimPublicKeyId(prevCert), CertAppointment.EncipherOrg);
                    if (tbInfo != null && tbInfo.Rows.Count != 0)
                        prevCert = CertUtils.TrimPublicKeyId(prevCert);
                }
            }
            if (tbInfo is null || tbInfo.Rows.Count == 0)
            {
                if (proto)
                    msg = "Відсутній сертифікат підписувача";
                else
                    MsgBox.Show("Відсутній сертифікат підписувача");
                
                return -1;
            }
            // The first matching row supplies the signer certificate bytes unless the selection
            // dialog below picks a different one.
            byte[] prevCertBuff = tbInfo[0].CERTDATA;
            // The private key is looked up first by the serial as found, then by its trimmed form.
            var certSKeyInfo = DocSigner.GetCertKeyInfoBySerial(prevCert);
            if (certSKeyInfo == null)
                certSKeyInfo = DocSigner.GetCertKeyInfoBySerial(CertUtils.TrimPublicKeyId(prevCert));
            if (certSKeyInfo == null)
            {
                // When no key is known the user picks one in a modal dialog that is seeded with
                // the sign level of the first row.
                FormSelectCert fsc = new FormSelectCert((DocSignState)tbInfo[0].SIGNLEVEL, tbInfo);

                if (fsc.ShowDialog() == DialogResult.OK)
                {
                    certSKeyInfo = fsc.CertSKeyInfo;

                    // With one row its certificate is already in prevCertBuff, so the selected
                    // buffer is taken only when several rows could have been chosen.
                    if (tbInfo.Rows.Count > 1)
                        prevCertBuff = fsc.SelCertBuffer;
                }
            }

            // A missing key at this point means the dialog was cancelled or returned no key.
            if (certSKeyInfo == null)
            {
                // Clearing the caller's list leaves no request rows for later processing; the
                // null-conditional call allows a null list.
                certReqRowList?.Clear();
                return -1;
            }


            // The wait indicator stays up through all signing and packaging calls, and the finally
            // block hides it on every early return as well.
            object waitObj = Client.Globals.MainWindow.ShowWait("Зачекайте, отримання відповіді від сервера...");

            try
            {
                byte[] reqSignedCMS;
                // Signs the first request buffer with the key, token, password and certificate
                // chosen above; the same four values sign all three buffers.
                apiResult = UniCryptWrapper.MakeSign(
                    requestP10Buff,
                    out reqSignedCMS,
                    certSKeyInfo.CertSk.Sk,
                    certSKeyInfo.CertSk.Token,
                    prevCertBuff,
                    certSKeyInfo.CertSk.Pwd,
                    true,
                    Client.Globals.UserID,
                    true,
                    true,
                    true,
                    Client.Globals.InteropMode
                    );
                // Any nonzero code returns at once, so the later signing and packaging steps are
                // skipped.
                if (apiResult != 0)
                    return apiResult;

                byte[] reqSignedCMS2;
                apiResult = UniCryptWrapper.MakeSign(
                    requestP10Buff2,
                    out reqSignedCMS2,
                    certSKeyInfo.CertSk.Sk,
                    certSKeyInfo.CertSk.Token,
                    prevCertBuff,
                    certSKeyInfo.CertSk.Pwd,
                    true,
                    Client.Globals.UserID,
                    true,
                    true,
                    true,
                    Client.Globals.InteropMode
                    );
                if (apiResult != 0)
                    return apiResult;

                // The document takes the GlobalVar from docData before the viewer renders it.
                vDoc.GlobalVar = docData.GlobalVar;
                // The viewer takes its number and null formatting from the template, and negative
                // values are allowed unless the template disables them.
                ViewVisualDocument report = new ViewVisualDocument
                {
                    VisualDocument = vDoc,
                    UmDigit = Convert.ToInt32(vDoc.GetAttribute("um_digit")),
                    NullFormatedValue = docData.FTmpl.NullFormatedValue,
                    AllNullFormatedValue = docData.FTmpl.AllNullFormatedValue,
                    UserShortCurrencyFormat = false,
                    AllowNegativeValue = !docData.FTmpl.DisableNegativeValues
                };
                // Rendering happens first, and the print options on report.Report are set
                // afterwards: page numbers, sign images and the stamp image are all turned off
                // before the PDF is made.
                report.ViewReport(true);
                report.Report.PageNumbersOnPrint = false;
                report.Report.PrintFirstPageNumber = false;
                report.Report.PrintSignImages = false;
                report.Report.PrintImageStamp = false;

                byte[] reqDocPdfSigned;
                // Every visible page, counted from page 0, is printed to PDF, and the PDF bytes
                // are signed as the third buffer.
                apiResult = UniCryptWrapper.MakeSign(report.PrintPagesToPDF(0, report.VisiblePageCount),
                    out reqDocPdfSigned,
                    certSKeyInfo.CertSk.Sk,
                    certSKeyInfo.CertSk.Token,
                    prevCertBuff,
                    certSKeyInfo.CertSk.Pwd,
                    true,
                    Client.Globals.UserID,
                    true,
                    true,
                    true,
                    Client.Globals.InteropMode
                    );
                if (apiResult != 0)
                    return apiResult;

                string reqPck;
                // Combines the two signed requests and the signed PDF into the package text
                // reqPck, passing the user ID and the legal-entity flag of the current firm.
                apiResult = UniCryptWrapper.CreateNewApiCertRequestDepository(reqSignedCMS, reqSignedCMS2, docData, Client.Globals.UserID, Client.Globals.IsCurrFirmJur, reqDocPdfSigned, out reqPck);
                if (apiResult != 0)
                    return apiResult;

                // The package is saved only after all three signatures and the packaging call
                // return 0.
                SaveCertReq(docData, reqPck);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitObj);
            }
            // This line is reached only when every call returned 0, so the method returns 0 here.
            return apiResult;

        }

        /// <summary>
        /// Returns Yes when payment exists, No when the user refuses to create an invoice, and
        /// Cancel after an invoice is created, so callers continue only on Yes.
        /// </summary>
        private DialogResult CheckMoneyByKeys(MELVILIA.Document.VisualDocument vDoc, CertCounts counts, bool isProlongCert)
        {
            // ORG_EDRPOU_VIS is the identifier used for the invoice lookup; when it is empty, the
            // NUM field is used instead.
            string edrpou = vDoc.GetStringValue("ORG_EDRPOU_VIS");

            if (string.IsNullOrEmpty(edrpou))
            {
                edrpou = vDoc.GetStringValue("NUM");
            }

            // A positive term value is treated below as a two-year term, and any other value as a
            // one-year term.
            int certTermYear = GetCertTermTwoYears(vDoc);

            // The firm type goes to the service as 1 or 0, together with the certificate counts
            // and the term.
            var prepInv = ObjHelper.GetCert.GetInvoiceInfoSmartId(Client.Globals.UserID, edrpou, IsFirmJur(vDoc) ? 1 : 0,
                    counts.certCnt, counts.certCntCrypt, certTermYear, 0
                    );

            // A missing invoice or information object counts as no payment because the null chain
            // falls back to 0.
            if ((prepInv?.information?.has_payment ?? 0) != 0)
            {
                return DialogResult.Yes;
            }
            else if (MsgBox.Show("Увага! Відсутня оплата за технологію CloudKey для обраних типів сертифікатів. Сформувати рахунок?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return DialogResult.No;
            }
            else
            {
                // рахунок
                InvoceInfo jid = new InvoceInfo();
                if (certTermYear > 0)
                {
                    jid.CertTermin = CertTerm.TwoYear;
                }
                else
                {
                    jid.CertTermin = CertTerm.Year;
                }

                // Each certificate type in the new invoice gets the count that matches its sign
                // state; entries with any other state keep their default count.
                foreach (var item in jid.LstCert)
                {
                    if (item.dss == DocSignState.EncipherOrg)
                    {
                        item.CertCnt = counts.certCntCrypt;
                    }
                    else if (item.dss == DocSignState.DirectOrg)
                    {
                        item.CertCnt = counts.certCntDir;
                    }
                    else if (item.dss == DocSignState.BookkeeperOrg)
                    {
                        item.CertCnt = counts.certCntBuh;
                    }
                    else if (item.dss == DocSignState.EmpoweredUser)
                    {
                        item.CertCnt = counts.certCntEmp;
                    }
                }
                // After the invoice is created the method returns Cancel, so the request is not
                // sent in the same pass.
                CertReqHelper.CreatePD(jid, false, true, false, false, true, isProlongCert);
                return DialogResult.Cancel;
            }
        }

        public virtual bool SignRequest(ZDocumentImplData docData)
        {
            return DocSigner.SignCertRequest(docData);
        }

        /// <summary>
        /// Short form: it shows the success message with the single-request text, treats the
        /// request as a non-extension one, and discards the bool result.
        /// </summary>
        public virtual void SendRequest(ZvitInterface.ZDocumentImplData docData, ref ZvitData.MailAddrBookDS.ADDRBOOKRow addrRow)
        {
           SendRequest(docData, ref addrRow, true,false, false);
        }

        /// <summary>
        /// Returns false when a precondition, lookup, dialog or send fails. It returns true after a
        /// successful send; addrRow is written back when the user picks an address.
        /// </summary>
        public virtual bool SendRequest(ZvitInterface.ZDocumentImplData docData, ref ZvitData.MailAddrBookDS.ADDRBOOKRow addrRow, bool processSendOkRes, bool showSendMlpMsg, bool extensionReq)
        {
            string certType = null;
            ExchangeMsgWay exchWay = default;

            // Sending needs sign data and all required signatures; otherwise the method returns
            // before anything is shown.
            if (docData.FDocSignData == null)
                return false;

            if (!DocSigner.IsAllSignMake(docData.FDocSignData, docData.SubSystemType, SubSystems.Mail))
                return false;

            // sendRes starts at -1, a value that is neither OK nor Error, so the checks after the
            // send see success only when a send really succeeded.
            Mailer.SendResult sendRes = (Mailer.SendResult)(-1);
            byte[] certBuff;
            string srcEmail;

            object waitObj = null;

            try
            {
                _ = _CertReqRow.ACSKTYPE;
                var vDoc = docData.GetDocumentInstance();
                CERTIFDataTable tbInfo;
                byte[] prevCertBuff;
                CertSKeyInfo certSKeyInfo;

                // Extension requests outside the office mode are encrypted with the signer named
                // in PREV_CERT, found in the same way as in SendNewApiCertRequest; every other
                // request uses the organisation stamp certificate.
                if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode) && !Client.Globals.IsVALRERELCertReqOffice)
                {
                    string prevCert = vDoc.GetStringValue("PREV_CERT");
                    if (string.IsNullOrEmpty(prevCert))
                    {
                        MsgBox.Show("У документі не вказано сертифікат підписувача");
                        return false;
                    }
                    ICert cert = MELVILIAEnvironment.GetObject<ICert>();
                    tbInfo = cert.GetCertBySerial(prevCert, CertAppointment.EncipherOrg);
                    if (tbInfo is null || tbInfo.Rows.Count == 0)
                    {
                        tbInfo = cert.GetCertBySerial(prevCert, CertAppointment.EncipherOrg);
                        if (tbInfo is null || tbInfo.Rows.Count == 0)
                        {
                            tbInfo = cert.GetCertBySerial(CertUtils.TrimPublicKeyId(prevCert), CertAppointment.EncipherOrg);
                            if (tbInfo != null && tbInfo.Rows.Count != 0)
                                prevCert = CertUtils.TrimPublicKeyId(prevCert);
                        }
                    }
                    if (tbInfo is null || tbInfo.Rows.Count == 0)
                    {
                        MsgBox.Show("Відсутній сертифікат підписувача");
                        return false;
                    }
                    prevCertBuff = tbInfo[0].CERTDATA;
                    certSKeyInfo = DocSigner.GetCertKeyInfoBySerial(prevCert);
                    if (certSKeyInfo == null)
                        certSKeyInfo = DocSigner.GetCertKeyInfoBySerial(CertUtils.TrimPublicKeyId(prevCert));
                    if (certSKeyInfo == null)
                    {
                        FormSelectCert fsc = new FormSelectCert((DocSignState)tbInfo[0].SIGNLEVEL, tbInfo);

                        if (fsc.ShowDialog() == DialogResult.OK)
                        {
                            certSKeyInfo = fsc.CertSKeyInfo;

                            if (tbInfo.Rows.Count > 1)
                                prevCertBuff = fsc.SelCertBuffer;
                        }
                    }
                }
                else
                {
                    // Отримуаємо сертифікат відповідно до призначення печать организации
                    tbInfo = MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, DocSignState.Ministry, true);
                    if (tbInfo is null || tbInfo.Rows.Count == 0)
                    {
                        MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    prevCertBuff = tbInfo[0].CERTDATA;
                    // When a stamp key is found, its own serial is looked up again, and that
                    // certificate replaces the first row's bytes if it has data.
                    certSKeyInfo = GetCertKeyInfoBySignInfo(DocSignState.Ministry, null, CertAppointment.EncipherCommon);
                    if (certSKeyInfo == null)
                    {
                        FormSelectCert fsc = new FormSelectCert(new SignInfo(DocSignState.Ministry), tbInfo);

                        if (fsc.ShowDialog() == DialogResult.OK)
                        {
                            certSKeyInfo = fsc.CertSKeyInfo;

                            if (tbInfo.Rows.Count > 1)
                                prevCertBuff = fsc.SelCertBuffer;
                        }
                    }
                    else
                    {
                        CERTIFDataTable tbKeyCert = ObjHelper.GetCert.GetCertBySerial(certSKeyInfo.CertSerial, CertAppointment.EncipherOrg);
                        if (tbKeyCert != null && tbKeyCert.Rows.Count > 0 && !tbKeyCert[0].IsCERTDATANull())
                            prevCertBuff = tbKeyCert[0].CERTDATA;
                    }
                }

                // Null here means the selection dialog was cancelled, so nothing is sent.
                if (certSKeyInfo == null)
                    return false;

                // With no address given, the user chooses a certificate-center address; a part
                // code of 0 or more narrows the list, and the choice goes back to the caller
                // through ref.
                if (addrRow == null)
                {
                    int partCode = ObjHelper.GetReps.GetPartByDocSign(Convert.ToInt64(docData.FDocSignData.CODE));
                    if (partCode >= 0)
                        addrRow = FormSelAddr.ShowSelAddr(MailAddrType.CertCenter, partCode, CertReqFunction.IsCertReqForm(docData.FormCode));
                    else
                        addrRow = FormSelAddr.ShowSelAddr(MailAddrType.CertCenter);
                }

                if (addrRow == null)
                    return false;

                // Finds the receiver's certificate for the address and also returns srcEmail,
                // which becomes the source address in the header.
                CERTIFRow rcvCertRow = Mailer.GetSertByAddr(MailAddrType.CertCenter, addrRow, out srcEmail, ZFormPartSubSys.Cert);
                if (rcvCertRow == null)
                {
                    MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The receiver certificate bytes go to MakeBlock; an empty buffer ends the send
                // without a message.
                certBuff = rcvCertRow.CERTDATA;
                if (certBuff == null || certBuff.Length == 0) return false;

                // The wait indicator is shown only after every dialog has closed; waitObj stays
                // null until then, and the finally block checks for that.
                waitObj = Client.Globals.MainWindow.ShowWait(MailResource.WaitSendCrtExtReq);

                // Параметри документа
                string sollafenBlockFN = docData.FDocSignData.FILENAME;

                MailHeader hdr = new MailHeader(false, Client.Globals.InteropMode == PrgInteropMode.InteropSud, 1);

                hdr.Add(MailHeader.HeaderKeys.Doc_Name, sollafenBlockFN);
                hdr.Add(MailHeader.HeaderKeys.Org_IDSrc, Client.Globals.CurrentFirmEDRPOU);
                hdr.Add(MailHeader.HeaderKeys.Org_IDDst, Client.Globals.CurrentFirmEDRPOU);
                hdr.Add(MailHeader.HeaderKeys.Org_NmSrc, Client.Globals.CurrentFirmName);
                hdr.Add(MailHeader.HeaderKeys.Mail_Addr_Src, srcEmail);
                // The creation time is the local time formatted as yyyyMMddHHmmss, with 14 digits
                // and no separators.
                hdr.Add(MailHeader.HeaderKeys.Doc_DCr, DateTime.Now.ToString("yyyyMMddHHmmss"));

                string addr_rcv = null;

                // If document is some extension request
                if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode))
                {
                    string err = null;
                    // D1 holds the receiver identifier; when it is empty the identifier is fetched
                    // from the server.
                    addr_rcv = vDoc.GetStringValue("D1");

                    bool isReissue = vDoc.GetBoolValue("REISSUE");
                    // A REQTYPE value of 16 or more sets the isRRO flag passed to ExtGetAdmRegId.
                    bool isRRO = Convert.ToInt32(vDoc.GetValue("REQTYPE")) >= 16;

                    if (string.IsNullOrEmpty(addr_rcv))
                    {
                        // The server call runs on a worker thread. Join(10) is followed by
                        // Application.DoEvents in a loop, so the window keeps handling messages
                        // until the thread ends. The lambda writes addr_rcv and err for the code
                        // below to read.
                        System.Threading.Thread trG = new System.Threading.Thread(() =>
                        {
                            try
                            {
                                var ObjC = MELVILIAEnvironment.GetObject<ICert>();
                                var res = new Dictionary<string, string>();
                                string num = vDoc.GetStringValue("NUM");

                                // A new request queries by firm with addClientId set; a reissue
                                // queries only for the NUM value of this document.
                                if (!isReissue)
                                {
                                    res = ObjC.ExtGetAdmRegId(
                                        Client.Globals.UserID,
                                        Client.Globals.CurrentFirmEDRPOU,
                                        Client.Globals.CurrentFirm,
                                        addClientId: true,
                                        isRRO: isRRO);
                                }
                                else
                                {
                                    res = ObjC.ExtGetAdmRegId(Client.Globals.UserID,
                                        Client.Globals.CurrentFirmEDRPOU,
                                        new List<string> { num },
                                        isRRO);
                                }
                                // The identifier is taken from the entry keyed by NUM; if there is
                                // no such entry, addr_rcv becomes null.
                                if (!res.TryGetValue(num, out addr_rcv))
                                {
                                    addr_rcv = null;
                                }

                            }
                            catch
                            {
                                // Any exception becomes a connection-lost message, which is shown
                                // after the thread ends; the method then returns false.
                                err = "Увага! \nЗв’язок із сервером розірвано! Перевірте, будь ласка, підключення до інтернету та повторіть спробу відправити сформовану заявку або створити нову";
                            }
                        });
                        trG.Start();
                        while (!trG.Join(10))
                            Application.DoEvents();

                        if (err != null)
                        {
                            MsgBox.Show(err);
                            return false;
                        }
                    }
                    // The header gets addr_rcv whether it was read from D1 or fetched, and also
                    // when the lookup left it null.
                    hdr.Add(MailHeader.HeaderKeys.Doc_Format, addr_rcv);

                }
                // The FProgVer key is removed when present, so the block goes out without it.
                if (hdr.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.FProgVer)))
                    hdr.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.FProgVer));

                byte[] signCert = prevCertBuff;
                byte[] skey = certSKeyInfo.SKeyBuffer;
                UADongleId token = certSKeyInfo.CertSk.Token;
                string password = certSKeyInfo.SKeyPwd;
                bool newSk = false;
                // For a token-held key on an extension request outside office mode, a self-signed
                // key and certificate are generated with password "123" and replace the signer. If
                // generation returns nonzero, the original key is kept and newSk stays false.
                if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode) && !Client.Globals.IsVALRERELCertReqOffice && token != null
                    && UniCryptWrapper.CreateSelfSignedCertificate("123", out byte[] pSKeyNew, out byte[] pCertNew) == 0)
                {
                    signCert = pCertNew;
                    skey = pSKeyNew;
                    token = null;
                    password = "123";
                    newSk = true;
                }

                // The send context carries the mail settings read through a new Mailer.
                SendContext sendCtx = new SendContext(Client.Globals.Ctx);
                IZMail mail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
                Mailer mailer = new Mailer(Client.Globals.Ctx);
                sendCtx.MailSettings = mailer.GetMailSettings();

                // The block packs the header and the signed file SIGNFILE with the receiver
                // certificate and the chosen signer key; createSelfSignedCertificate follows
                // newSk.
                byte[] block = MailMsgBlock.MakeBlock(Client.Globals.UserID,
                    hdr,
                    docData.FDocSignData.SIGNFILE,
                    certBuff,
                    signCert,
                    skey,
                    token,
                    password,
                    digitalSignature: true,
                    keyEncipherment: true,
                    keyAgreement: true,
                    dataEncipherment: true,
                    createSelfSignedCertificate: newSk);

                // Sends the block by e-mail or by the address's web service; certType and exchWay
                // come back by ref, and exchWay is recorded in the journal.
                if (Utils.GetMailer().SendBlockByMail(sendCtx,
                    mail,
                    SpecOpUse.ftn,
                    sollafenBlockFN, addrRow.RCVEMAIL, addrRow.WEBSERVICE,
                    block,
                    ObjHelper.GetGlobalConfig.UseDirectConnection, addrRow.WEBSERVICEADDR,
                    ref certType, ref exchWay))
                {
                    // A successful send is recorded as a PAC operation with the status Sended on
                    // the document's card.
                    ObjHelper.GetReps.AddCardJournalOperWithSendStt(docData.FDocSignData.CARDCODE, sollafenBlockFN, OperFileType.PAC,
                        DocSendStt.Sended, "", docData.FDocSignData.SIGNFILE, null, addrRow.RCVTYPE,
                        addrRow.CERTSERIAL, addrRow.RCVEMAIL, Client.Globals.UserLogin, exchWay);

                    sendRes = Mailer.SendResult.OK;

                    // Dealer information is requested only for extension requests that have a
                    // receiver identifier.
                    if (CertReqFunction.IsCertExtensionReqForm(docData.FormCode) && !string.IsNullOrEmpty(addr_rcv))
                        ObjHelper.GetCert.GetDealerInfo(Client.Globals.UserID, docData.FCardCode, addr_rcv);
                }
                else
                {
                    // On failure the method returns false at once; the finally block still hides
                    // the wait indicator, and the view is not refreshed.
                    sendRes = Mailer.SendResult.Error;
                    return false;
                }

                // Extension requests never show the success box; showSendMlpMsg picks the text
                // used for several requests or for one.
                if (processSendOkRes && sendRes == Mailer.SendResult.OK && !extensionReq)
                {
                    MsgBox.Show(showSendMlpMsg ? Resources.ReqSendOk : Resources.ReqSendOkSingle,
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            finally
            {
                if (waitObj != null)
                    Client.Globals.MainWindow.HideWait(waitObj);
            }

            // The view refresh runs after the wait indicator is hidden, and it also runs for
            // extension requests.
            if (processSendOkRes && sendRes == Mailer.SendResult.OK)
                Client.Globals.MainWindow.RefreshView(true);

            return true;
        }

        /// <summary>
        /// Opens the card's document, requests the certificate for MEM with key ID N8, and then for
        /// MEMC with key ID N9 when the form has that field. Any exception shows one error box.
        /// </summary>
        public static void SendCrtRequest(long cardCode)
        {
            string strSrcKeyID = string.Empty;
            string strPEM_CSR = string.Empty;
            string request_comment = string.Empty;


            long tmpl_code = 0;

            using (var docData = ObjHelper.GetReps.OpenDocument(cardCode, true))
            {
                // The crypto transaction opened here is closed in the finally block, even when a
                // request throws.
                DocSigner.BeginCryptoTrans(false);

                try
                {
                    request_comment = CertUtils.GetFileName(docData, "QLS");
                    tmpl_code = docData.FTmpl.FTmplData.CODE;

                    var vDoc = docData.GetDocumentInstance();
                    // ToString on a missing value throws; the catch turns that into the error box
                    // shown for a certificate not found.
                    strPEM_CSR = vDoc.GetValue("MEM").ToString();
                    strSrcKeyID = vDoc.GetValue("N8").ToString();

                    SendCrtRequest(cardCode, strSrcKeyID, strPEM_CSR, request_comment, tmpl_code);

                    // MEMC is optional, so its presence is checked through the property info
                    // before the second request.
                    if (((MELVILIA.Document.Document)vDoc).GetPropertyInfo("MEMC") != null)
                    {
                        strPEM_CSR = vDoc.GetValue("MEMC").ToString();
                        strSrcKeyID = vDoc.GetValue("N9").ToString();

                        SendCrtRequest(cardCode, strSrcKeyID, strPEM_CSR, request_comment, tmpl_code);
                    }
                }
                catch
                {
                    MsgBox.SafeMsgBox("Не вдалося знайти сертифікат на сервері видавця", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    DocSigner.EndCryptoTrans();
                }
            }
        }

        /// <summary>
        /// Gets one issued certificate over CMP with the configured host and port. An empty request
        /// or key ID makes it return silently.
        /// </summary>
        private static void SendCrtRequest(long cardCode, string strID, string strP10, string fileName, long formcode)
        {

            if (string.IsNullOrEmpty(strP10))
                return;
            if (string.IsNullOrEmpty(strID))
                return;

            IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
            int res = UniCryptWrapper.RequestCMP(Client.Globals.UserID,
                strID, cfg.CMPHost, cfg.CMPPort, out byte[] cell);

            // Success is judged by whether cell was filled; without a certificate an error box is
            // shown.
            if (cell == null)
            {
                MsgBox.SafeMsgBox("Не вдалося знайти сертифікат на сервері видавця", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Outside InteropSud mode, a certificate for which GetCertACSK returns 14 is neither
            // stored nor reported.
            if (Client.Globals.InteropMode != PrgInteropMode.InteropSud)
            {
                if (UniCryptWrapper.GetCertACSK(cell) == 14)
                    return;
            }

            // The certificate goes into the local store before its details are read; if that
            // fails, an error box is shown.
            if (!CertHelper.AddCertToCertif(new List<byte[]>() { cell }))
            {
                MsgBox.SafeMsgBox("Помилка при отримані сертифіката", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UAExtCertInfo ext = new UAExtCertInfo();
            // The subject key identifier is shown only when the extension data parse returns 0;
            // otherwise the method ends without a message.
            if (UniCryptWrapper.UCL_Cert_GetExtStructB(cell, ref ext) == 0)
            {
                MsgBox.SafeMsgBox("Отримано сертифікат, ідентифікатор відкритого ключа: " + ext.subjectKeyIdentifier, "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
         }

        /// <summary>
        /// Virtual with an empty body, so only overrides give it any behaviour.
        /// </summary>
        protected virtual void CopyRequest(ZDocumentImplData docData)
        {
            // Do nothing here
        }

        public virtual void SetDocToSignReestr(ZDocumentImplData docData)
        {
            // State changes and saves happen only when the document is added to the register. The
            // sign row, with its new PCK file name, is saved before the send status.
            if (DocManager.SetDocToSignReestr(new List<ZDocumentImplData>() { docData }, DocSigner.DocSubSys))
            {
                docData.FDocSendStt = DocSendStt.SignAddedToReestr;
                docData.FDocSignData.FILENAME = CertUtils.GetFileName(docData, "PCK");

                ObjHelper.GetReps.SaveDocSignRow(docData.FDocSignData.Table as ZvitData.RepDS.DOCSIGNDataTable);
                ObjHelper.GetReps.SaveDocSTT(docData.FCardCode, (int)docData.FDocSendStt);
            }
        }
    }
}
