/*
 * Sends the open document to a counterparty by mail, either directly with its stored signed file
 * or by the postal route with a freshly built EDI container. SendPartner works out the recipient
 * code and department and checks the licence and recipient. It reloads signing data, may bind and
 * sign Article 1 attachments, then builds recipient blocks and sends them through the main
 * organisation's mailer. The results are written to the card journal and send statuses, and the
 * control is refreshed at the end. State is shared through FDocData, _Dod1SignRows,
 * Add1BindingChecked and _ChosenPartnerEdrpou. On some duplicate results the method calls itself
 * with disableUsePostamt set to true, and that call cannot recurse again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface.Rst;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.Exchange;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, IDisposable, ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        /// <summary>
        /// disableUsePostamt forces goDirect to false and the address type to Postal, which is how
        /// the recursive retries switch routes. orgCertSk, when given, is put into the mailer's key
        /// cache for the send only if it is not already there. Otherwise it is replaced by the
        /// mailer's own certificate, and that certificate is what a retry receives.
        /// </summary>
        void SendPartner(bool disableUsePostamt, CertSk orgCertSk)
        {
            var exeProtect = MELVILIAEnvironment.GetObject<IProtect>();
            // The licence check applies only to forms that IsNaklForm accepts; every other form
            // skips it.
            if (NaklFunction.IsNaklForm(FDocData.FormCode) && !exeProtect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ds_ZvitMailKvtP))
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxIcon.Error);
                return;
            }

            // sendMainToHead is true only when NAKL_TYPE reads as decimal 0. It chooses the source
            // fields for the recipient code, the fallback fields, the header-side original file
            // name and the duplicate-retry branch.
            bool sendMainToHead = ((AbstractDocumentRow)VisualDoc).GetDecimalValue("NAKL_TYPE") == 0;

            // The recipient code comes from different fields for the new excise form and the older
            // forms. A missing EDRPOUBUY gives an empty code. For the older non-head case EDR_POK is
            // tried first and EDRPOU is the fallback.
            var edrpou = IsNewExciseForm
                ? sendMainToHead
                    ? ((AbstractDocumentRow)VisualDoc).GetValue("EDRPOU") is null ? string.Empty : ((AbstractDocumentRow)VisualDoc).GetValue("EDRPOU").ToString()
                    : ((AbstractDocumentRow)VisualDoc).GetValue("EDRPOUBUY")?.ToString() ?? string.Empty
                : sendMainToHead
                    ? ((AbstractDocumentRow)VisualDoc).GetValue("FIRM_EDRPOU") is null ? string.Empty : ((AbstractDocumentRow)VisualDoc).GetValue("FIRM_EDRPOU").ToString()
                    : ((AbstractDocumentRow) VisualDoc).GetValue("EDR_POK") is not null
                        ? ((AbstractDocumentRow) VisualDoc).GetValue("EDR_POK").ToString()
                        : ((AbstractDocumentRow) VisualDoc).GetStringValue("EDRPOU") ?? string.Empty;

            // For the head case the department comes from the stored card, otherwise from DEPTBUY
            // on the new excise form or DEPT_POK on older forms.
            string senderDept = ((AbstractDocumentRow)VisualDoc).GetStringValue("NAKL_TYPE") == "0" ? ObjHelper.GetReps.GetSenderDept(FDocData.FCardCode) :
                IsNewExciseForm ? ((AbstractDocumentRow)VisualDoc).GetStringValue("DEPTBUY") : ((AbstractDocumentRow)VisualDoc).GetStringValue("DEPT_POK");
            // Null becomes empty and whitespace is trimmed away, so a blank department later skips
            // every UpdateCardJrnOperPartnerData call.
            senderDept = (senderDept ?? string.Empty).Trim();

            //#955864 24.11.2021 Перевірка на WAYBILL
            if (IsWaybillForm && string.IsNullOrEmpty(edrpou))
            {
                // Waybill forms need a recipient code before anything else, so this check runs
                // ahead of CheckCanSendPartner and the partner-selection fallback.
                MsgBox.Show("Неможливо відправити документ, не вказаний ЄДРПОУ отримувача", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A false result ends the send here, before any signing data is read or saved.
            if (!CheckCanSendPartner(disableUsePostamt))
            {
                return;
            }

            if (string.IsNullOrEmpty(edrpou))
            {
                object addrFKRow = sendMainToHead ? ((AbstractDocumentRow)VisualDoc).GetValue("FIRM_INN") : ((AbstractDocumentRow)VisualDoc).GetValue("N4");
                if (addrFKRow != null)
                {
                    object addrSRPNDS = sendMainToHead ? ((AbstractDocumentRow)VisualDoc).GetValue("FIRM_SRPNDS") : ((AbstractDocumentRow)VisualDoc).GetValue("N7");
                    if (addrSRPNDS != null)
                    {
                        addrSRPNDS.ToString();
                    }
                    // A null _ChosenPartnerEdrpou means no partner was picked, and the send stops
                    // with one message. A non-null but empty value stops it with the resource
                    // message instead.
                    if (_ChosenPartnerEdrpou != null)
                    {
                        edrpou = _ChosenPartnerEdrpou;
                        if (string.IsNullOrEmpty(edrpou))
                        {
                            MsgBox.Show(ZvitShared.Resource.NaklResource.ErrPartnerEDRPOUIsEmptySingle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MsgBox.Show("Контрагента не обрано.\nВідправка документа буде перервана.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            if (string.IsNullOrEmpty(edrpou))
            {
                // The dialog lists this one document by name and is shown modally, after which the
                // send ends.
                FormAbsentIPN f = new FormAbsentIPN(new List<string>() { this.FDocData.FDocumentName });
                f.ShowDialog();
                return;
            }

            // The mail service is used here only for the address-book lookup below.
            var mailer = MELVILIAEnvironment.GetObject<IZMail>();
            var addrType = AddrTypeForNaklAdd2;
            bool goDirect;
            if (disableUsePostamt)
            {
                goDirect = false;
                addrType = MailAddrType.Postal;
            }
            else
            {
                // COP and CCOP are read as objects, so a missing value is null and makes the first
                // branch false.
                object cop = ((AbstractDocumentRow)VisualDoc).GetValue("COP");
                object ccop = ((AbstractDocumentRow)VisualDoc).GetValue("CCOP");
                bool reValResult = NaklFunction.IsExciseInvoice(FDocData.FormCode) || NaklFunction.IsExciseUpdate(FDocData.FormCode);
                // An excise invoice or update whose COP and CCOP both convert to 2 never goes
                // direct in the head case.
                if (reValResult && cop != null && Convert.ToInt16(cop) == 2 && ccop != null && Convert.ToInt16(ccop) == 2 && sendMainToHead)
                {
                    goDirect = false;
                }
                else if (NaklFunction.IsD2Form(FDocData.FormCode) || NaklFunction.IsPNForm(FDocData.FormCode) || reValResult)
                {
                    // D2, PN and excise forms go direct only when the user may use it and the
                    // address type is Post. For example, a D2 form with addrType Postal gets
                    // goDirect false.
                    goDirect = NaklFunction.CanUsePostampt(Client.Globals.UserID) && addrType == MailAddrType.Post;
                }
                else
                {
                    goDirect = false;
                }
            }

            if (string.IsNullOrEmpty(edrpou) || (!goDirect && !mailer.CheckExistsEdrpouInAddrBook(edrpou, Client.Globals.CurrentFirm, MailAddrType.Postal)))
            {
                return;
            }

            SendRecipientList lstRecipients = new SendRecipientList();
            SendBlockRecipientList blockRecipients = new SendBlockRecipientList();
            if (FDocData.FDocSignData == null || FDocData.FDocSignData.IsSIGNNUMNull() ||
                ObjHelper.GetReps.GetSignNum(FDocData.FCardCode) != FDocData.FDocSignData.SIGNNUM)
            {
                RepDS.DOCSIGNDataTable signRows = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode);
                if (signRows != null && signRows.Count > 0)
                {
                    FDocData.FDocSignData = signRows[0];
                }
            }

            if (FDocData.FDocSignData == null)
            {
                return;
            }

            var specColl = ObjHelper.GetNakl.GetProcSpeciality(FDocData.FCardCode);
            var attachKvt = (NaklFunction.IsD2Form(FDocData.FormCode) ||
                             NaklFunction.IsExciseUpdate(FDocData.FormCode)) &&
                            specColl == NaklProcSpeciality.VatReturner;

            bool editMailOptions = false;

            if (NaklFunction.IsD2Form(FDocData.FormCode) ||
                NaklFunction.IsPNForm(FDocData.FormCode) ||
                NaklFunction.IsExciseUpdate(FDocData.FormCode) ||
                NaklFunction.IsFuelExciseInvoice(FDocData.FormCode) ||
                NaklFunction.IsAlcoExciseInvoice(FDocData.FormCode))
            {
                // For these forms, a SendDpa other than 12 or 11 either allows editing mail
                // options on a direct send or stops a Post-type send with an error. A retry with
                // disableUsePostamt has addrType Postal and so never reaches that error.
                if (this._DocInfo.SendDpa != 12 && this._DocInfo.SendDpa != 11)
                {
                    if (goDirect)
                    {
                        editMailOptions = true;
                    }
                    else if (addrType == MailAddrType.Post)
                    {
                        MsgBox.Show("Не вдалося відправити документ через сервер ДПС", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // Any direct send edits mail options, whatever the form.
            if (goDirect)
            {
                editMailOptions = true;
            }

            var editResult = NaklSendOption.Both;

            if (!editMailOptions)
            {
                if (FDocData.FDocSignData.FILENAME.Length != 36)
                {
                    FDocData.FDocSignData.GOVFILENM = FDocData.FDocSignData.FILENAME;
                }
            }
            else
            {
                if (FDocData.FDocSignData.FILENAME.Length == 36)
                {
                    FDocData.FDocSignData.FILENAME = FDocData.FDocSignData.GOVFILENM;
                    editResult = NaklSendOption.Dpa;
                }
            }

            // The send status is captured before saving so that a change made during the save can
            // be undone.
            var originalSendStt = FDocData.FDocSendStt;
            if (((DataRow)FDocData.FDocSignData).Table.GetChanges() != null)
            {
                // The signing table is saved only when a row in it has pending changes, such as
                // the FILENAME or GOVFILENM edits above.
                RepManagerObject.SaveDocInSigningReestr((((DataRow)FDocData.FDocSignData).Table as RepDS.DOCSIGNDataTable));
            }

            if (originalSendStt != FDocData.FDocSendStt)
            {
                // The pre-save status is restored in memory and, on the next line, written to
                // storage in every case.
                FDocData.FDocSendStt = originalSendStt;
            }
            ObjHelper.GetReps.SaveDocSTT(FDocData.FCardCode, (int)originalSendStt);


            #region Article 1 binding

            // The Article 1 step runs only while Add1BindingChecked is false, and only binds
            // anything when the user answers Yes.
            if (!Add1BindingChecked)
            {
                var corresponding1Dod = ObjHelper.GetNakl.GetAllCorrespDod1(FDocData.FCardCode);

                if (corresponding1Dod.Length > 0)
                {
                    if (MsgBox.Show("Для даної накладної в системі знайдені Додатки 1. Прив'язати ці документи при відправці?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        var dod1SignDataRows = new RepDS.DOCSIGNDataTable();

                        foreach (var cardCode in corresponding1Dod)
                        {
                            // Card codes whose signing rows are already in _Dod1SignRows are
                            // skipped, so repeated sends do not register or sign the same
                            // attachment twice.
                            bool dod1Skip = false;
                            foreach (RepDS.DOCSIGNRow signRow in this._Dod1SignRows)
                            {
                                if ((Convert.ToInt64(signRow["CARDCODE"]) == cardCode))
                                {
                                    dod1Skip = true;
                                    break;
                                }
                            }

                            if (dod1Skip)
                            {
                                continue;
                            }

                            // Each attachment is opened without data, registered in the signing
                            // registry so it gets signing data, and closed again after its row is
                            // collected. A document that still has no signing data is left out.
                            var docImpl = ObjHelper.GetReps.OpenDocumentWithoutData(cardCode, true);
                            DocManager.SetDocToSignReestr(new List<ZDocumentImplData> { docImpl }, _SubSystem);
                            if (docImpl.FDocSignData != null)
                            {
                                this._Dod1SignRows.Add(docImpl.FDocSignData);
                            }
                            ObjHelper.GetReps.CloseDocument(cardCode);
                        }

                        // Rows are imported into a new table because a DataRow belongs to only one
                        // table. Every collected row is imported, including ones from earlier
                        // sends.
                        foreach (DataRow signRow in _Dod1SignRows)
                        {
                            dod1SignDataRows.ImportRow(signRow);
                        }

                        // The crypto transaction is always ended in finally, even when signing
                        // throws.
                        var txCrypto = DocSigner.BeginCryptoTrans(true);
                        try
                        {
                            DocSigner.MakePackDocsSignAdaptive(dod1SignDataRows,
                                ZvitInterface.ZFormPartSubSys.rps_ZvitMail, null, this._SubSystem,
                                false, txCrypto, true);
                        }
                        finally
                        {
                            DocSigner.EndCryptoTrans(txCrypto);
                        }
                    }
                }
            }

            #endregion

            byte[] edi;
            if (goDirect)
            {
                // A direct send uses the stored signed file as the payload, loading it from
                // storage when the row does not hold it.
                if (FDocData.FDocSignData.IsSIGNFILENull())
                {
                    FDocData.FDocSignData.SIGNFILE = ObjHelper.GetReps.GetDocumentSigningBlob(FDocData.FCardCode);
                }

                edi = FDocData.FDocSignData.SIGNFILE;
            }
            else
            {
                NaklPacketData packet = ObjHelper.GetNakl.GetNaklDataPacket(FDocData.FCardCode, Client.Globals.UserID);
                // needReply holds when the last operation of receive type 4 on the Postal route
                // exists and the status is below 4, PacketFormed or DocSigned. For example,
                // hasReply with status DocSigned gives true whatever its number.
                var hasReply = ObjHelper.GetReps.CheckDocLastOperRcvType(FDocData.FCardCode, 4, MailAddrType.Postal);
                var needReply = hasReply && ((int)FDocData.FDocSendStt < 4 || FDocData.FDocSendStt == DocSendStt.PacketFormed || FDocData.FDocSendStt == DocSendStt.DocSigned);
                edi = Nakl.NaklManager.Shared.CreateEDIContainer(FDocData.FCardCode, packet, sendMainToHead, needReply);
            }

            // A null or empty payload skips block sending and instead builds a plain recipient
            // keyed by the signing row's CODE, sent through Send rather than SendBlock.
            bool hasData = edi != null && edi.Length > 0;
            if (hasData)
            {
                // SDoc falls back to 0 when card data or its FORM is missing.
                SendBlockRecipient blockRecipient = new SendBlockRecipient(FDocData.FDocSignData.FILENAME,
                    edi, edrpou)
                                                    {
                                                        CardCode = FDocData.FCardCode,
                                                        Dept = senderDept,
                                                        SDoc = FDocData.FCardData != null && !FDocData.FCardData.IsFORMNull()
                                                        ? (short)SignSettHelper.GetSDocTypeByFormCode(FDocData.FCardData.FORM)
                                                        : (short)0,
                                                        DocVer = ObjHelper.GetReps.GetDocSignVer((int)FDocData.FCardCode),
                                                        UsePostamt = goDirect
                                                    };

                // Original file names, spec-op names and RouteStage are set only for the postal
                // route.
                if (!goDirect)
                {
                    if (sendMainToHead)
                    {
                        // In the head case the buyer's original file name is assigned even when it
                        // is null or empty.
                        var buyerOrigFilename = ObjHelper.GetNakl.GetOrigFilenamePartner(FDocData.FCardCode, true);
                        blockRecipient.OrigPartnerFileName = buyerOrigFilename;
                    }

                    // A known seller original file name replaces the block's FileName and marks
                    // the message to be sent again.
                    var sellerOrigFilename = ObjHelper.GetNakl.GetOrigFilenamePartner(FDocData.FCardCode, false);
                    if (!string.IsNullOrEmpty(sellerOrigFilename))
                    {
                        blockRecipient.FileName = sellerOrigFilename;
                        blockRecipient.SendMessageAgain = true;
                    }

                    // A spec-op file name is a new GUID in "N" format, which is 32 hex digits,
                    // upper-cased with ".XML" appended. It is created for a non-head document with
                    // an RTF original file name, which also resends, or for a head D2 form where
                    // IsD2FormBef2015 is false.
                    if (editResult == NaklSendOption.Both)
                    {
                        if ((sendMainToHead ? null : ObjHelper.GetRTFs.GetOrigFilenamePartner(blockRecipient.CardCode)) != null)
                        {
                            blockRecipient.SpecOpFilename = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
                            blockRecipient.SendMessageAgain = true;
                        }
                        else if (((AbstractDocumentRow)VisualDoc).GetLongValue("NAKL_TYPE") == 0 && 
                            !NaklFunction.IsD2FormBef2015(FDocData.FormCode) &&
                                 NaklFunction.IsD2Form(FDocData.FormCode))
                        {
                            blockRecipient.SpecOpFilename = Guid.NewGuid().ToString("N").ToUpper() + ".XML";
                        }
                    }

                    // RouteStage is 0 when the stored DPA send status is Rejected and 2 otherwise.
                    if (ObjHelper.GetNakl.GetNaklSendDPAStatus(FDocData.FCardCode, FDocData.FormCode) == NaklStatus.Rejected)
                    {
                        blockRecipient.RouteStage = 0;
                    }
                    else
                    {
                        blockRecipient.RouteStage = 2;
                    }
                }

                if (!FDocData.FDocSignData.IsGOVFILENMNull())
                {
                    blockRecipient.GovFileName = FDocData.FDocSignData.GOVFILENM;
                }

                blockRecipient.CharCode = FDocData.FCardData.CHARCODE;
                blockRecipient.DocName = FDocData.FDocumentName;

                blockRecipients.Add(blockRecipient);

                // A direct send without attachKvt adds a second block when a fresh packet has a
                // first Kvt entry with a body. It is named from FILENAME upper-cased with ".XML"
                // replaced, so "ab.xml" becomes "AB.RPL", and its container is built with both
                // flags false.
                if (goDirect && !attachKvt)
                {
                    var newPacket = ObjHelper.GetNakl.GetNaklDataPacket(FDocData.FCardCode, Client.Globals.UserID);
                    if (newPacket.KvtData?.Count > 0 && newPacket.KvtData[0].Body != null)
                    {
                        string newAddFileName = FDocData.FDocSignData.FILENAME.ToUpper().Replace(".XML", ".RPL");
                        byte[] newAddFileData = Nakl.NaklManager.Shared.CreateEDIContainer(FDocData.FCardCode, newPacket, false, false);
                        blockRecipient = new SendBlockRecipient(newAddFileName, newAddFileData, edrpou);
                        blockRecipient.CardCode = FDocData.FCardCode;
                        blockRecipient.UsePostamt = goDirect;
                        blockRecipient.Dept = senderDept;
                        blockRecipient.SDoc = (short)SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode);
                        blockRecipient.DocVer = ObjHelper.GetReps.GetDocSignVer(FDocData.FCardCode);
                        // editResult is only Both or Dpa in this method, so the RPL name becomes
                        // the GovFileName whenever GOVFILENM is set.
                        if (editResult != NaklSendOption.Partner && !FDocData.FDocSignData.IsGOVFILENMNull())
                        {
                            blockRecipient.GovFileName = newAddFileName;
                        }
                        blockRecipient.SendStt = FDocData.FDocSendStt;
                        blockRecipient.CharCode = FDocData.FCardData.CHARCODE;
                        blockRecipient.DocName = FDocData.FDocumentName;

                        blockRecipients.Add(blockRecipient);
                    }
                }
            }
            else
            {
                // This recipient refers to the document by its signing CODE instead of carrying a
                // payload.
                SendRecipient recipient = new SendRecipient(FDocData.FDocSignData.CODE, edrpou);
                recipient.CharCode = FDocData.FCardData.CHARCODE;
                lstRecipients.Add(recipient);
            }

            // The header marks the document type and carries the sign version when it is above -1
            // and the check flag unless the result is NoCheck.
            var hdr = new MailHeader(false, Client.Globals.InteropMode == PrgInteropMode.Full, 1);
            hdr.HdrKvtDocType = MailHeader.KvtDocType.Naklad_2;
            long signNum = ObjHelper.GetReps.GetDocSignVer(FDocData.FCardCode);
            if (signNum > -1)
            {
                hdr.Add(MailHeader.HeaderKeys.SignNum, signNum.ToString());
            }
            PartnerCheckDocResult chkRes = ObjHelper.GetRTFs.GetCentralRefBookCheckFlag(FDocData.FCardCode, FDocData.FormCode);
            if (chkRes != PartnerCheckDocResult.NoCheck)
            {
                hdr.Add(MailHeader.HeaderKeys.OldCheckFlag, ((int)chkRes).ToString());
            }

            if (lstRecipients.Count > 0)
            {
                ZvitShared.Mechanics.Mailer mailerMainOrg = Utils.GetMailerForMainOrg(FDocData.FormCode);
                // The certificate is added to the cache, marked sessional, only when given and not
                // already cached under its serial for signing. Only in that case are temporary
                // keys cleared after sending. Otherwise, including a null orgCertSk, orgCertSk
                // takes the mailer's own certificate.
                var boolTempKeyAdded = orgCertSk != null && mailerMainOrg.Ctx.KeysCache.Get(orgCertSk.Serial, CertAppointment.Sign) == null;
                if (boolTempKeyAdded)
                {
                    orgCertSk.Sessional = true;
                    mailerMainOrg.Ctx.KeysCache.Put(orgCertSk);
                }
                mailerMainOrg.Send(new SendParams(lstRecipients, MailAddrType.Postal)
                {
                    RcvId = edrpou,
                    SoEnabled = true,
                    AddHdr = hdr,
                });

                if (boolTempKeyAdded)
                {
                    mailerMainOrg.Ctx.KeysCache.ClearTempKeys();
                }
                else
                {
                    orgCertSk = mailerMainOrg.SendContext.OrgCertSk;
                }
            }

            if (blockRecipients.Count > 0)
            {
                var docSignDict = new SendBlockResultList();
                try
                {
                    // Crypt_ThrdInit is paired with Crypt_ThrdTerm in finally, so termination runs
                    // even if getting the mailer or SendBlock throws.
                    UniCryptWrapper.Crypt_ThrdInit();
                    ZvitShared.Mechanics.Mailer mailerMainOrg = Utils.GetMailerForMainOrg(FDocData.FormCode);
                    var boolTempKeyAdded = orgCertSk != null && mailerMainOrg.Ctx.KeysCache.Get(orgCertSk.Serial, CertAppointment.Sign) == null;
                    if (boolTempKeyAdded)
                    {
                        orgCertSk.Sessional = true;
                        mailerMainOrg.Ctx.KeysCache.Put(orgCertSk);
                    }
                    docSignDict = mailerMainOrg.SendBlock(new SendParams(blockRecipients, MailAddrType.Postal)
                    {
                        RcvId = edrpou,
                        SoEnabled = true,
                        AddHdr = hdr,
                    });

                    if (boolTempKeyAdded)
                    {
                        mailerMainOrg.Ctx.KeysCache.ClearTempKeys();
                    }
                    else
                    {
                        orgCertSk = mailerMainOrg.SendContext.OrgCertSk;
                    }
                }
                finally
                {
                    UniCryptWrapper.Crypt_ThrdTerm();
                }

                // An Error or WrongSerial result returns at once, skipping the journal entries and
                // the final status refresh.
                if (docSignDict.ContainsValue(SendResult.Error) || docSignDict.ContainsValue(SendResult.WrongSerial))
                {
                    return;
                }

                if (docSignDict.ContainsValue(SendResult.FormatNotSupports))
                {
                    if (!string.IsNullOrEmpty(blockRecipients[0].ErrorMessage))
                    {
                        var enc = Encoding.GetEncoding(1251);
                        long cjoCode = ObjHelper.GetReps.AddCardJournalOper(FDocData.FCardCode, ((DataRow)FDocData.FDocSignData)["FILENAME"].ToString(),
                            OperFileType.SourceFile, DocSendStt.Todo, null,
                            enc.GetBytes(blockRecipients[0].ErrorMessage), null, 2, edrpou, null,
                            Client.Globals.UserLogin, blockRecipients[0].MsgWay);

                        if (!string.IsNullOrEmpty(senderDept))
                        {
                            ObjHelper.GetReps.UpdateCardJrnOperPartnerData(cjoCode, senderDept, edrpou);
                        }
                    }

                    return;
                }

                // Every bound Article 1 document gets a ConfidentialInfo journal entry made from
                // the first block's file name and data. This happens before duplicates are
                // examined, so it also runs when the send turns out to be a duplicate.
                if (this._Dod1SignRows.Count > 0)
                {
                    foreach (RepDS.DOCSIGNRow signRow in this._Dod1SignRows)
                    {
                        long cjoCode = ObjHelper.GetReps.AddCardJournalOperWithSendStt(Convert.ToInt64(signRow.CARDCODE),
                                blockRecipients[0].FileName, OperFileType.SourceFile, DocSendStt.ConfidentialInfo, string.Empty,
                                blockRecipients[0].Block, null, 2, edrpou, null, Client.Globals.UserLogin);

                        if (!string.IsNullOrEmpty(senderDept))
                        {
                            ObjHelper.GetReps.UpdateCardJrnOperPartnerData(cjoCode, senderDept, edrpou);
                        }
                    }
                }
                
                if (!disableUsePostamt && goDirect && docSignDict.ContainsValue(SendResult.Duplicate) && !attachKvt)
                {
                    // Result keys are file names, so the extension tells the main XML file from
                    // the RPL file.
                    bool isNaklSent = docSignDict.Any(x => x.Value == SendResult.Success && x.Key.EndsWith(".XML", StringComparison.OrdinalIgnoreCase));
                    bool isRplSent = docSignDict.Any(x => x.Value == SendResult.Success && x.Key.EndsWith(".RPL", StringComparison.OrdinalIgnoreCase));
                    // When neither file succeeded, the document is resent by the postal route.
                    // That call passes disableUsePostamt as true, so its own duplicate branches
                    // cannot retry again.
                    if (isNaklSent == false && isRplSent == false)
                    {
                        // рплка не прошла попробуем отправить торгово сервером
                        SendPartner(true, orgCertSk);
                        return;
                    }

                    // The list holds XML names with a Duplicate result. Each one whose RPL sibling
                    // succeeded is removed, so with results X.XML Duplicate and X.RPL Success,
                    // X.XML is dropped and the success path below is taken.
                    var successfullyRplSent = docSignDict.Where(x => x.Key.EndsWith(".XML", StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Duplicate).Select(kvp => kvp.Key).ToList();
                    foreach (var xmlFilePath in successfullyRplSent)
                    {
                        var cFilePath = Path.GetFileNameWithoutExtension(xmlFilePath) + ".RPL";
                        if (docSignDict.Any(x => x.Key.Equals(cFilePath, StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Success))
                        {
                            docSignDict.Remove(xmlFilePath);
                        }
                    }
                }

                DocSendStt docSendStt;
                if (!docSignDict.ContainsValue(SendResult.Duplicate))
                {
                    SendBlockRecipient rcpt;
                    for (int i = blockRecipients.Count - 1; i >= 0; i--)
                    {
                        rcpt = blockRecipients[i];
                        if (docSignDict.Any(x => x.Key.Equals(rcpt.GovFileName, StringComparison.OrdinalIgnoreCase) && x.Value == SendResult.Success))
                        {
                            docSendStt = DocSendStt.ConfidentialInfo;
                            var cjoCode = ObjHelper.GetReps.AddCardJournalOperWithSendStt(rcpt.CardCode, rcpt.FileName,
                                OperFileType.SourceFile, docSendStt, string.Empty,
                                rcpt.Block, null, (int)MailAddrType.Postal, edrpou, null, Client.Globals.UserLogin, rcpt.MsgWay);

                            if (!string.IsNullOrEmpty(senderDept))
                            {
                                ObjHelper.GetReps.UpdateCardJrnOperPartnerData(cjoCode, senderDept, edrpou);
                            }

                            if (this._Dod1SignRows.Count > 0)
                            {
                                foreach (DataRow signRow in this._Dod1SignRows)
                                {
                                    // Bound Article 1 documents share the main document's sent
                                    // status.
                                    ObjHelper.GetReps.SaveDocSTT(Convert.ToInt64(signRow["CARDCODE"]), (int)DocSendStt.ConfidentialInfo);
                                }
                            }

                            ObjHelper.GetNakl.SetNaklSendStatus(rcpt.CardCode, null, NaklStatus.Sent);

                            ObjHelper.GetNakl.GetNaklSendStatuses(rcpt.CardCode, null, out int general, out int verbose);
                            // The document is passed to IDFDocs only when the general send status
                            // reads 100 after being marked Sent.
                            if (general != 100)
                            {
                                break;
                            }

                            var dfDocs = MELVILIAEnvironment.GetObject<IDFDocs>();
                            dfDocs.DirectAddToInProc(new[] { FDocData.FCardCode }, Client.Globals.CurrentFirm, 0, 0);
                            break;
                        }
                    }

                    // Only covering forms show the sent message, with the first block's warning
                    // appended when there is one, and log a send event.
                    if (NaklFunction.IsCoveringForm(Doc.FormCode))
                    {
                        MsgBox.Show($"Повідомлення відправлено{(!string.IsNullOrEmpty(blockRecipients[0].WarnMessage) ? $"{Environment.NewLine}Попередження: {blockRecipients[0].WarnMessage}" : null)}", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Client.Globals.CurrentEvent(LogEnum.AddDocSendEvt, string.Concat(PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE,
                            (EPeriodType)(FDocData.FCardData.PERTYPE), true), " ", FDocData.FTmpl.FTmplData.CHARCODE, " ", FDocData.FDocumentName));
                    }
                }
                else
                {
                    // A duplicate on a direct D2 send is retried once by the postal route instead
                    // of being reported.
                    if (!disableUsePostamt && goDirect && NaklFunction.IsD2Form(FDocData.FormCode))
                    {
                        SendPartner(true, orgCertSk);
                        return;
                    }

                    // For SendDpa 100 with SendPerson other than 3, each block gets a ClosedCopy
                    // journal entry whose data is the rejection reason in code page 1251. The
                    // duplicate message below is shown in every case.
                    if (this._DocInfo.SendDpa == 100 && this._DocInfo.SendPerson != 3)
                    {
                        // отправка повторных накладных дупликат
                        string notSendReason = ZvitShared.Resource.NaklResource.RejectedDuplicate;
                        foreach (SendBlockRecipient blockRecipient in blockRecipients)
                        {
                            long cjoCode = ObjHelper.GetReps.AddCardJournalOperWithSendStt(blockRecipient.CardCode, blockRecipient.FileName,
                               OperFileType.SourceFile, DocSendStt.ClosedCopy, string.Empty,
                               Encoding.GetEncoding(1251).GetBytes(notSendReason), null, (int)MailAddrType.Postal, edrpou,
                               null, Client.Globals.UserLogin, blockRecipient.MsgWay);

                            if (!string.IsNullOrEmpty(senderDept))
                            {
                                ObjHelper.GetReps.UpdateCardJrnOperPartnerData(cjoCode, senderDept, edrpou);
                            }
                        }
                    }

                    MsgBox.Show("Документ не відправлено! Документ з таким іменем файлу вже був відправлений раніше.", MessageBoxIcon.Information);
                }
            }

            // Enum.Parse on the text of the stored status gives the enum value whether that text
            // is a name or a number. The refresh runs after every path that did not return early.
            var docSttCode = RepManagerObject.GetDocSendStt(FDocData.FCardCode);
            FDocData.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), docSttCode.ToString());

            RefreshControlStateOperation();
            RefreshDocSendStt();
            this.UpdateSpecMenuItem();
            Client.Globals.MainWindow.RefreshView(true);
        }
    }
}
