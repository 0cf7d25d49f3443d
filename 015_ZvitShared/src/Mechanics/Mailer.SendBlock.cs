/*
 * Sends report documents by mail to a list of recipients and returns a SendResult for each file
 * name. The public SendBlock(SendParams) prepares the shared _SendContext and finds each
 * recipient's address book row. It gathers receiver encryption certificates through GetRcvCertList
 * and AddBratavexRcvCert, builds a mail header and hands the actual send to another SendBlock
 * overload; the results of the multisided blocks, sent afterwards by SendRTFDocumentsMultisided,
 * then overwrite any entry with the same file name. _SendContext carries state from one recipient
 * to the next, notably CryptMail, SpecOpUse, formcode and CardCode, so the order of these writes
 * matters. Two static helpers mark small signed documents for delayed sending and swap a document
 * buffer for its stored native data.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.Resource;
using ZvitShared.Services;
using static ZvitData.CertDS;
using static ZvitData.MailAddrBookDS;
using static ZvitData.RepDS;

namespace ZvitShared.Mechanics
{
  public partial class Mailer
  {
    /// <summary>
    /// Marks recipients whose signed document is smaller than 1 MiB for delayed sending. It returns
    /// false and leaves the list untouched unless the address type is eaMail, post connection is on
    /// and direct connection is off. Otherwise it returns true, even when no entry was marked.
    /// </summary>
    private static bool SendPachka(MailAddrType addrType, Mailer.SendRecipientList docSignIds)
    {
      if (addrType != MailAddrType.eaMail || !ObjHelper.GetGlobalConfig.UsePostConnection || ObjHelper.GetGlobalConfig.UseDirectConnection)
        return false;
      IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
      for (int index = 0; index < docSignIds.Count; ++index)
      {
        Mailer.SendRecipient docSignId = docSignIds[index];
        byte[] docSignSizeBuff = null;
        // The signing data is fetched only for the buffer this call fills by ref. The returned
        // table is disposed right after the size check.
        RepDS.DOCSIGNDataTable documentSigningData = reps.GetDocumentSigningData(new long?(), new long?(docSignId.DocSignId), ref docSignSizeBuff);
        // 1048576 is 1024 × 1024 bytes. A null buffer leaves DelayedSending as it was, and so does
        // a buffer of exactly 1 MiB or more.
        if (docSignSizeBuff != null && docSignSizeBuff.Length < 1048576)
          docSignIds[index].DelayedSending = true;
        documentSigningData.Dispose();
        docSignSizeBuff = null;
      }
      return true;
    }

    /// <summary>
    /// Only for eaEMail with a non-null CARDCODE can the buffer be replaced, by the native data
    /// stored for that card. When native data comes back empty or null, or for any other address
    /// type, the given buff is returned unchanged.
    /// </summary>
    private static byte[] GetDocSignNativeForPrivate(
      MailAddrType addrType,
      byte[] buff,
      RepDS.DOCSIGNRow docSignRow)
    {
      if (addrType == MailAddrType.eaEMail && !docSignRow.IsCARDCODENull())
      {
        string originFileName;
        byte[] nativeDataForSign = ObjHelper.GetReps.GetNativeDataForSign(Convert.ToInt64((object) docSignRow.CARDCODE), out originFileName);
        // The row's FILENAME changes only together with the data, so name and content stay
        // consistent.
        if (nativeDataForSign != null && nativeDataForSign.Length != 0)
        {
          buff = nativeDataForSign;
          docSignRow.FILENAME = originFileName;
        }
      }
      return buff;
    }

    public SendContext SendContext => this._SendContext;

    /// <summary>
    /// Sends each multisided block, where one document goes to several sides, each side with its
    /// own address and certificates. Preparation is all-or-nothing per block: if any side lacks an
    /// address row or a certificate, no side of that block is sent. While sending, the first
    /// failing side stops the remaining sides of the same block. The caller merges the returned
    /// results over its own.
    /// </summary>
    private Mailer.SendBlockResultList SendRTFDocumentsMultisided(SendParams par)
    {
      IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
      IZMail mail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IZMail)) as IZMail;
      Mailer.SendBlockResultList sendBlockResultList = new Mailer.SendBlockResultList();
      // formcode is reset to 0, not looked up. CardCode is the first block's card, or 0 when the
      // list is null or empty.
      this._SendContext.formcode = 0L;
      this._SendContext.CardCode = par.SendBlockMultisided?.FirstOrDefault<Mailer.SendBlockRecipient>()?.CardCode ?? 0L;
      string senderEmail = this._SendContext.MailSettings == null ? string.Empty : this._SendContext.MailSettings.EMAIL;
      ADDRBOOKRow Faddr = null;
      // mailRpts starts empty and caches the address rows found so far, so a party named in
      // several blocks is looked up once. source enumerates the table's rows when queried, so rows
      // imported later are seen by later queries.
      ADDRBOOKDataTable mailRpts = new ADDRBOOKDataTable();
      EnumerableRowCollection<ADDRBOOKRow> source = ((TypedTableBase<ADDRBOOKRow>) mailRpts).AsEnumerable();
      // Each block starts as SendNo, so a block that fails before sending still has an entry.
      foreach (Mailer.SendBlockRecipient sendBlockRecipient in par.SendBlockMultisided)
        sendBlockResultList.Add(sendBlockRecipient.FileName, Mailer.SendResult.SendNo);
      foreach (Mailer.SendBlockRecipient sendSingle in par.SendBlockMultisided)
      {
        Mailer.SendBlockRecipientList sides = sendSingle.Sides;
        // Holds each side's certificate list by AnswerID until the send loop. AnswerID must be
        // unique among the sides of a block, because Dictionary.Add throws on a duplicate key.
        Dictionary<string, List<byte[]>> certsByAnswerId = new Dictionary<string, List<byte[]>>();
        // specOpUse is read once per block and passed by ref to each side's send, so a change made
        // while sending one side carries over to the next side. It is not written back to
        // _SendContext here.
        SpecOpUse specOpUse = this._SendContext.SpecOpUse;
        bool sideFailed = false;
        foreach (Mailer.SendBlockRecipient recipient in sides)
        {
          // A cache row matches when RCVPARENT equals the side's EDRPOU and RCVDEPT equals Dept,
          // or when Dept is null or empty and RCVDEPT is a single space. For example, Dept ""
          // matches RCVDEPT " " or "", and Dept null matches " " or a null RCVDEPT.
          Faddr = source.Where<ADDRBOOKRow>((Func<ADDRBOOKRow, bool>) (row => row.Field<string>("RCVPARENT") == recipient.EDRPOU && ((string.IsNullOrEmpty(recipient.Dept) && row.Field<string>("RCVDEPT") == " ") || row.Field<string>("RCVDEPT") == recipient.Dept))).FirstOrDefault<ADDRBOOKRow>();
          string recipientLabel = string.Format("ЄДРПОУ: {0}", (object) recipient.EDRPOU) + (string.IsNullOrEmpty(recipient.Dept) ? "" : string.Format(" Філія: {0}", (object) recipient.Dept));
          if (Faddr == null)
          {
            // On a cache miss, SeekAddr does the full lookup. A miss there as well fails the whole
            // block with a message naming the EDRPOU and, when set, the branch.
            Faddr = this.SeekAddr(this._SendContext, recipient.EDRPOU, recipient.AddrBookId, mail, recipient.Dept);
            if (Faddr == null)
            {
              sendBlockResultList[sendSingle.FileName] = Mailer.SendResult.SendNo;
              sendSingle.ErrorMessage = recipientLabel + Environment.NewLine + MailResource.ErrorNoAddrBookRecord;
              sideFailed = true;
              break;
            }
            ((DataTable) mailRpts).ImportRow((DataRow) Faddr);
          }
          // The side's AddrBookId is overwritten with the row's CODE. Every row that passes this
          // point is already in the cache or has just been imported into it, so the send loop can
          // find it again by this id.
          recipient.AddrBookId = new long?((long) Faddr.CODE);
          string rcvEdrpou;
          List<byte[]> sideCerts = new List<byte[]>();
          // sendToPartner and addBratavex are both true here. Each side therefore gets the
          // registry encryption certificates and, once at least one is found, the card's document
          // encryption certificate, the extra user certificates and the organisation certificate
          // when they exist.
          this.GetRcvCertList(this._Ctx.IdUser, sideCerts, recipient.Dept, recipient, true, Faddr, reps, out rcvEdrpou, true);
          if (sideCerts.Count > 0)
          {
            certsByAnswerId.Add(recipient.AnswerID, sideCerts);
          }
          else
          {
            // A side with no certificate at all fails the block, just as a missing address does.
            sendBlockResultList[sendSingle.FileName] = Mailer.SendResult.SendNo;
            sendSingle.ErrorMessage = recipientLabel + Environment.NewLine + MailResource.ErrNoRcvCertif;
            sideFailed = true;
            break;
          }
        }
        if (!sideFailed)
        {
          foreach (Mailer.SendBlockRecipient sendBlockRecipient in sides)
          {
            // Finds the side's cached row again by comparing CODE, stored as decimal and converted
            // to long, with AddrBookId. A null AddrBookId never matches, because HasValue is part
            // of the test.
            Faddr = source.Where<ADDRBOOKRow>((Func<ADDRBOOKRow, bool>) (row =>
            {
              long code = (long) (decimal) row.Field<decimal>("CODE");
              long? addrBookId = sendBlockRecipient.AddrBookId;
              long valueOrDefault = addrBookId.GetValueOrDefault();
              return code == valueOrDefault & addrBookId.HasValue;
            })).FirstOrDefault<ADDRBOOKRow>();
            // The header carries the side's own EDRPOU and Dept, with empty strings for a null
            // RCVEMAIL or RCVNAME.
            ZvitInterface.Mail.MailHeader header = this.MakeHeaderForSend(this._SendContext, sendBlockRecipient.CardCode, -1, sendBlockRecipient.FileName, senderEmail, sendBlockRecipient.EDRPOU, sendBlockRecipient.Dept, Faddr.IsRCVEMAILNull() ? string.Empty : Faddr.RCVEMAIL, Faddr.IsRCVNAMENull() ? string.Empty : Faddr.RCVNAME, sendBlockRecipient.KvtNum, par.AddHdr, sendBlockRecipient.SendStt, sendBlockRecipient.GovFileName, sendBlockRecipient.OrigPartnerFileName, sendBlockRecipient);
            string messageErrorMessage;
            ZvitInterface.ExchangeMsgWay msgWay;
            // Each side is sent with the certificates collected for its AnswerID. The last
            // argument is true here, while the main path in SendBlock passes false.
            Mailer.SendResult resultForSendBlock = this.SendBlock(this._SendContext, mail, ref specOpUse, sendBlockRecipient.CharCode, header, sendBlockRecipient.FileName, sendBlockRecipient.AnswerID, sendBlockRecipient.CardCode, Faddr, sendBlockRecipient.EDRPOU, sendBlockRecipient.Dept, certsByAnswerId[sendBlockRecipient.AnswerID], sendBlockRecipient.Block, true, par.IsFinalAnsw, out messageErrorMessage, out msgWay, (Mailer.SendRecipient) null, (ZFormPart) (-1), (ISendRecipient) sendBlockRecipient, true, sendBlockRecipient.SpecOpFilename, (FolderExportCounters) null, sendBlockRecipient.SendMessageAgain, sendBlockRecipient.UsePostamt, sendBlockRecipient.GovFileName, true);
            // All four success variants are recorded as plain SendOk.
            if (resultForSendBlock == Mailer.SendResult.SendOk || resultForSendBlock == Mailer.SendResult.SendOKSODirect || resultForSendBlock == Mailer.SendResult.SendOKMail || resultForSendBlock == Mailer.SendResult.SendOKPostamt)
            {
              sendBlockResultList[sendBlockRecipient.FileName] = Mailer.SendResult.SendOk;
            }
            else
            {
              sendBlockResultList[sendBlockRecipient.FileName] = resultForSendBlock;
              sendSingle.ErrorMessage = messageErrorMessage;
              // The failing side's result and message are kept and the remaining sides are
              // skipped. Sides already sent are not undone.
              break;
            }
          }
        }
      }
      return sendBlockResultList;
    }

    /// <summary>
    /// Sends every entry of par.SendBlockRecipients, then the multisided blocks, and returns a
    /// result per file name, each starting as SendNo. It can return early: with results untouched
    /// when no address row is picked, with every result set to the init error code when context
    /// setup fails, and with results untouched when the mail settings check fails. The wait
    /// indicator is hidden in the finally block on every exit, but the view refresh at the end runs
    /// only when no early return happened.
    /// </summary>
    public Mailer.SendBlockResultList SendBlock(SendParams par)
    {
      DateTime PackTime = default(DateTime);
      string RcptCode = null;
      ZvitInterface.IGlobalConfig globalConfig = ObjHelper.GetGlobalConfig;
      // The context is created once and kept in _SendContext, so later calls reuse it along with
      // the state it carries.
      if (this._SendContext == null)
        this._SendContext = new SendContext(this._Ctx);
      // SDocType, form code and card code come from the first ordinary recipient. When there is
      // none they come from the first multisided block, which sets no form code.
      if (par.SendBlockRecipients.Count > 0)
      {
        par.SDocType = par.SendBlockRecipients[0].SDoc;
        IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
        this._SendContext.formcode = reps.GetFormCodeByCardCode(par.SendBlockRecipients[0].CardCode);
        this._SendContext.CardCode = par.SendBlockRecipients[0].CardCode;
      }
      else if ((par.SendBlockMultisided?.Count ?? 0) > 0)
      {
        par.SDocType = par.SendBlockMultisided[0].SDoc;
        this._SendContext.CardCode = par.SendBlockMultisided[0].CardCode;
      }
      this._SendContext.UseCadesCrypt = par.UseCadesCrypt;
      ADDRBOOKRow addrRow = null;
      string recRCVDEPT = null;
      string errorMessage1 = null;
      int rcvId = -1;
      Mailer.SendBlockResultList sendBlockResultList = new Mailer.SendBlockResultList();
      bool allHaveAddrBookId = true;
      // Recipients with the same file name share one result entry. allHaveAddrBookId decides below
      // whether the user must pick an address for eaMail.
      foreach (Mailer.SendBlockRecipient sendBlockRecipient in par.SendBlockRecipients)
      {
        if (!((Dictionary<string, Mailer.SendResult>) sendBlockResultList).ContainsKey(sendBlockRecipient.FileName))
          sendBlockResultList.Add(sendBlockRecipient.FileName, Mailer.SendResult.SendNo);
        if (!sendBlockRecipient.AddrBookId.HasValue)
          allHaveAddrBookId = false;
      }
      // For eaSOEMail, one built row serves every recipient: special operation use is on, and the
      // mail address and certificate serial come from the global config. The per-recipient address
      // lookup below skips this address type.
      if (par.AddrType == MailAddrType.eaSOEMail)
      {
        addrRow = new ADDRBOOKDataTable().NewADDRBOOKRow();
        SpecOpHandler specOpHandler = new SpecOpHandler(this._Ctx);
        addrRow.USESPECOP = 1;
        addrRow.RCVEMAIL = globalConfig.SDOEMail;
        addrRow.CERTSERIAL = globalConfig.SDOCertInn;
        specOpHandler.Dispose();
      }
      else if (par.AddrType == MailAddrType.eaMail && !allHaveAddrBookId)
      {
        IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
        // rcvId is still -1 here, so a non-empty par.RcvId is parsed and preselects that row.
        // Convert.ToInt32 throws if par.RcvId is not numeric.
        if (rcvId == -1 && !string.IsNullOrEmpty(par.RcvId))
          rcvId = Convert.ToInt32(par.RcvId);
        if (rcvId >= 0)
          addrRow = this._Ctx.ShowSelAddr(par.AddrType, rcvId, false);
        else
          addrRow = this._Ctx.ShowSelAddr(par.AddrType);
        // With no row, the call ends before any wait indicator or context setup, and every result
        // stays SendNo.
        if (addrRow == null)
          return sendBlockResultList;
      }
      object wait = null;
      if (!par.HideMsgBoxes && par.RefreshView)
        wait = this._Ctx.ShowWait(MailResource.WaitSend);
      try
      {
        bool sendFailed = false;
        Mailer.SendResult initErrorCode;
        // When Init fails, its error code is written to every file name, so callers see why
        // nothing was sent.
        if (!this._SendContext.Init(wait, par.AddrType, par.SoEnabled, par.HideMsgBoxes, false, (MAILSERVERSRow) null, out initErrorCode))
        {
          foreach (string key in Enumerable.ToList<string>((IEnumerable<string>) sendBlockResultList.Keys))
            sendBlockResultList[key] = initErrorCode;
          return sendBlockResultList;
        }
        if (!this._SendContext.CheckMailSettings())
          return sendBlockResultList;
        IncomingMailFilters mailFilters = new IncomingMailFilters(this._Ctx);
        // The address row is looked up again only when EDRPOU, branch, Postamt flag or address
        // book id differs from the previous recipient. Recipients with the same values therefore
        // share one lookup only when they are adjacent.
        par.SendBlockRecipients.Sort();
        string lastEdrpou = string.Empty;
        string lastDept = string.Empty;
        // lastIsPostamt starts as null, which never equals a recipient's bool, so the first
        // recipient of the looked-up address types always triggers SeekAddr.
        bool? lastIsPostamt = new bool?();
        long lastAddrRow = 0;
        // cryptMail holds the setting Init left on the context. A recipient whose CryptEMail is
        // false turns encryption off for itself only.
        bool cryptMail = this._SendContext.CryptMail;
        foreach (Mailer.SendBlockRecipient sendBlockRecipient in par.SendBlockRecipients)
        {
          IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
          IZMail mail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IZMail)) as IZMail;
          string rcvEdrpou;
          ZvitInterface.ExchangeMsgWay responceMsgWay;
          this._SendContext.CryptMail = cryptMail;
          if (!sendBlockRecipient.CryptEMail)
            this._SendContext.CryptMail = false;
          SpecOpUse specOpUse = this._SendContext.SpecOpUse;
          // The template push happens before any address or certificate check, so it also runs for
          // a recipient that is later skipped.
          this.PushRTFTemplateToServer(sendBlockRecipient, sendBlockRecipient.CardCode, this._SendContext);
          // lastAddrRow drops to 0 for a recipient without an address book id, so a following
          // recipient with any non-zero id forces a new lookup.
          if (!sendBlockRecipient.AddrBookId.HasValue)
            lastAddrRow = 0L;
          if (par.AddrType == MailAddrType.eaMail || par.AddrType == MailAddrType.eaDocFlow || par.AddrType == MailAddrType.eaSODocFlow || par.AddrType == MailAddrType.eaEMail)
          {
            // For eaSOEMail, addrRow is never replaced here and keeps the built row.
            if (addrRow == null || lastIsPostamt != sendBlockRecipient.UsePostamt || lastEdrpou != sendBlockRecipient.EDRPOU || (lastDept ?? string.Empty) != (sendBlockRecipient.Dept ?? string.Empty) || (sendBlockRecipient.AddrBookId.HasValue && sendBlockRecipient.AddrBookId.Value != lastAddrRow))
              addrRow = this.SeekAddr(this._SendContext, sendBlockRecipient.EDRPOU, sendBlockRecipient.AddrBookId, mail, sendBlockRecipient.Dept);
          }
          string message;
          // OnlyHref recipients may go on without any address row.
          if (addrRow == null && !sendBlockRecipient.OnlyHref)
          {
            if (!sendBlockRecipient.UsePostamt)
            {
              // GetAddrById is tried only when the recipient has no GUID.
              if (string.IsNullOrEmpty(sendBlockRecipient.GUID))
                addrRow = this.GetAddrById(this._SendContext, sendBlockRecipient.EDRPOU);
              if (addrRow == null)
              {
                // A recipient with SendStt 53 gets a minimal row built from its EDRPOU and Dept
                // instead of failing. Any other recipient gets SendNo and the no-address message,
                // and is skipped.
                if ((int)sendBlockRecipient.SendStt == 53)
                {
                  addrRow = new ADDRBOOKDataTable().NewADDRBOOKRow();
                  addrRow.RCVPARENT = sendBlockRecipient.EDRPOU;
                  addrRow.CERTSERIAL = sendBlockRecipient.EDRPOU;
                  if (!string.IsNullOrEmpty(sendBlockRecipient.Dept))
                    addrRow.RCVDEPT = sendBlockRecipient.Dept;
                }
                else
                {
                  sendBlockResultList[sendBlockRecipient.FileName] = Mailer.SendResult.SendNo;
                  sendBlockRecipient.ErrorMessage = MailResource.ErrorNoAddrBookRecord;
                  continue;
                }
              }
              // An empty EDRPOU is filled from the row's CERTSERIAL, which for the built rows is
              // the EDRPOU itself.
              if (string.IsNullOrEmpty(sendBlockRecipient.EDRPOU))
                sendBlockRecipient.EDRPOU = ((DataRow) addrRow)["CERTSERIAL"].ToString();
            }
            else
            {
              // Postamt recipients never use the address book. They get a minimal row built from
              // their own EDRPOU and Dept.
              addrRow = new ADDRBOOKDataTable().NewADDRBOOKRow();
              addrRow.RCVPARENT = sendBlockRecipient.EDRPOU;
              addrRow.CERTSERIAL = sendBlockRecipient.EDRPOU;
              if (!string.IsNullOrEmpty(sendBlockRecipient.Dept))
                addrRow.RCVDEPT = sendBlockRecipient.Dept;
            }
          }
          List<byte[]> rcvCertsList = new List<byte[]>();
          if (sendBlockRecipient.UsePostamt)
          {
            // A Postamt send is encrypted to the certificate that IDocFlowPostamt loads for the
            // current user; if none loads, the recipient gets SendErr and is skipped.
            // GetRcvCertList returns at once for Postamt, so this remains the list's only
            // certificate.
            byte[] cert = MELVILIAEnvironment.GetObject<IDocFlowPostamt>().LoadCertificate(this._Ctx.IdUser);
            if (cert == null)
            {
              message = "Не вдалося відправити документ через сервер ДПС";
              sendBlockResultList[sendBlockRecipient.FileName] = Mailer.SendResult.SendErr;
              sendBlockRecipient.ErrorMessage = message;
              continue;
            }
            if (rcvCertsList.Count == 0)
              rcvCertsList.Add(cert);
          }
          // For eaMail and eaSOEMail, recRCVDEPT is not reset here. It keeps the value an earlier
          // recipient left, starting from null.
          if (par.AddrType == MailAddrType.eaDocFlow || par.AddrType == MailAddrType.eaSODocFlow || par.AddrType == MailAddrType.eaEMail)
            recRCVDEPT = addrRow == null || addrRow.IsRCVDEPTNull() ? (string) null : addrRow.RCVDEPT;
          // sendToPartner is true only for eaDocFlow, and the extra user certificates are skipped
          // when SDocType is 10200. This call can also switch the recipient to OnlyHref.
          this.GetRcvCertList(this._Ctx.IdUser, rcvCertsList, recRCVDEPT, sendBlockRecipient, par.AddrType == MailAddrType.eaDocFlow, addrRow, reps, out rcvEdrpou, !(par.SDocType == 10200));
          // A recipient that needs encryption but has no certificate is not sent. eaDocFlow marks
          // it SendErr with a message, while other types leave SendNo and no message. In every
          // case the failure is logged, the reuse keys stay unchanged and SendMessageHandler is
          // not called.
          if (!sendBlockRecipient.UsePostamt && this._SendContext.CryptMail && rcvCertsList.Count == 0)
          {
            if (par.AddrType == MailAddrType.eaDocFlow)
            {
              message = "Не можливо завантажити сертифікат для контрагента";
              sendBlockResultList[sendBlockRecipient.FileName] = Mailer.SendResult.SendErr;
              sendBlockRecipient.ErrorMessage = message;
            }
            Logger.LogError(Mailer.className + nameof (SendBlock), string.Format("Couldn't find certificate for receiver {0}, {1}", (object) sendBlockRecipient.AddrBookId, (object) sendBlockRecipient.EDRPOU));
          }
          else
          {
            // The reuse keys are updated only for recipients that reach sending.
            lastEdrpou = sendBlockRecipient.EDRPOU;
            lastDept = sendBlockRecipient.Dept;
            lastIsPostamt = new bool?(sendBlockRecipient.UsePostamt);
            if (sendBlockRecipient.AddrBookId.HasValue)
              lastAddrRow = sendBlockRecipient.AddrBookId.Value;
            string senderEmail = this._SendContext.MailSettings == null ? string.Empty : this._SendContext.MailSettings.EMAIL;
            // For eaMail, a row without special operation use sets specOpUse to NoUseMail.
            if (par.AddrType == MailAddrType.eaMail)
            {
              if (addrRow.IsUSESPECOPNull() || addrRow.USESPECOP == 0)
                specOpUse = SpecOpUse.NoUseMail;
            }
            DocSendStt docSendStt;
            // SendStt equal to short.MaxValue means the stored send state for the card is read
            // from the repository.
            if ((int) sendBlockRecipient.SendStt == (int) short.MaxValue)
              docSendStt = (DocSendStt) ObjHelper.GetReps.GetDocSendStt(sendBlockRecipient.CardCode);
            else
              docSendStt = sendBlockRecipient.SendStt;
            // lastEdrpou and lastDept were just set from this recipient, so OnlyHref sends use the
            // recipient's own EDRPOU and Dept, not the values from the certificate or address
            // lookup.
            if (sendBlockRecipient.OnlyHref)
            {
              rcvEdrpou = lastEdrpou;
              recRCVDEPT = lastDept;
            }
            ZvitInterface.Mail.MailHeader header = this.MakeHeaderForSend(this._SendContext, sendBlockRecipient.CardCode, -1, sendBlockRecipient.FileName, senderEmail, rcvEdrpou, recRCVDEPT, addrRow == null || addrRow.IsRCVEMAILNull() ? string.Empty : addrRow.RCVEMAIL, addrRow == null || addrRow.IsRCVNAMENull() ? string.Empty : addrRow.RCVNAME, sendBlockRecipient.KvtNum, par.AddHdr, docSendStt, sendBlockRecipient.GovFileName, sendBlockRecipient.OrigPartnerFileName, sendBlockRecipient);
            // Optional header keys are added only when set: DocVer above -1, a RouteStage value,
            // and PartnerCheckResult above -1.
            if (sendBlockRecipient.DocVer > -1L)
              header.Add(MailHeader.HeaderKeys.yearend, sendBlockRecipient.DocVer.ToString());
            if (sendBlockRecipient.RouteStage.HasValue)
              header.Add(MailHeader.HeaderKeys.check2230, sendBlockRecipient.RouteStage.Value.ToString());
            if (sendBlockRecipient.PartnerCheckResult > -1)
              header.Add(MailHeader.HeaderKeys.partnercheck, sendBlockRecipient.PartnerCheckResult.ToString());
            // PackTime and RcptCode are declared outside the loop and filled by ref for each
            // eaDocFlow recipient that does not go through Postamt.
            if (!sendBlockRecipient.UsePostamt && par.AddrType == MailAddrType.eaDocFlow)
            {
              ObjHelper.GetNakl.GetDPARegInfo(sendBlockRecipient.CardCode, ref PackTime, ref RcptCode);
              if (!string.IsNullOrEmpty(RcptCode))
                header.Add(MailHeader.HeaderKeys.dpainn, RcptCode);
              // The time is written with invariant culture as 14 digits, from year to seconds, and
              // only when it is later than DateTime.MinValue.
              if (PackTime > DateTime.MinValue)
                header.Add(MailHeader.HeaderKeys.dpatime, PackTime.ToString("yyyyMMddHHmmss", (IFormatProvider) CultureInfo.InvariantCulture));
            }
            // formcode and CardCode are set per recipient just before the send, so after the loop
            // they describe the last recipient sent.
            this._SendContext.formcode = reps.GetFormCodeByCardCode(sendBlockRecipient.CardCode);
            this._SendContext.CardCode = sendBlockRecipient.CardCode;
            // isFinalAnsw depends only on whether the recipient has an AnswerID. par.IsFinalAnsw
            // is passed as a separate argument.
            bool isFinalAnsw = !string.IsNullOrEmpty(sendBlockRecipient.AnswerID);
            Mailer.SendResult resultForSendBlock = this.SendBlock(this._SendContext, mail, ref specOpUse, sendBlockRecipient.CharCode, header, sendBlockRecipient.FileName, sendBlockRecipient.AnswerID, sendBlockRecipient.CardCode, addrRow, rcvEdrpou, recRCVDEPT, rcvCertsList, sendBlockRecipient.Block, isFinalAnsw, par.IsFinalAnsw, out errorMessage1, out responceMsgWay, (Mailer.SendRecipient) null, (ZFormPart) (-1), (ISendRecipient) sendBlockRecipient, true, sendBlockRecipient.SpecOpFilename, (FolderExportCounters) null, sendBlockRecipient.SendMessageAgain, sendBlockRecipient.UsePostamt, sendBlockRecipient.GovFileName, false);
            // sendFailed stays true only if this recipient failed. It is overwritten for each
            // recipient, so after the loop it reflects the last one sent, not the whole batch.
            sendFailed = resultForSendBlock != Mailer.SendResult.SendOk && resultForSendBlock != Mailer.SendResult.SendOKSODirect && resultForSendBlock != Mailer.SendResult.SendOKMail && resultForSendBlock != Mailer.SendResult.SendOKPostamt;
            // Any change to specOpUse, whether made by the eaMail check or by the send, is written
            // to _SendContext. It then becomes the starting value for later recipients.
            if (specOpUse != this._SendContext.SpecOpUse)
              this._SendContext.SpecOpUse = specOpUse;
            // CryptMail may have been switched off above for a recipient that does not take
            // encrypted mail. It is restored here, at the start of each recipient and after the
            // loop, so a skipped recipient does not leave it switched off for the next one.
            this._SendContext.CryptMail = cryptMail;
            sendBlockRecipient.MsgWay = responceMsgWay;
            // All four success variants are recorded as plain SendOk.
            if (!sendFailed)
            {
              resultForSendBlock = Mailer.SendResult.SendOk;
              sendBlockResultList[sendBlockRecipient.FileName] = Mailer.SendResult.SendOk;
            }
            else
            {
              sendFailed = true;
              // Only SendErrDuplicate and SendErrOldVersion keep their own code; every other
              // failure becomes SendErr.
              if (resultForSendBlock != Mailer.SendResult.SendErrDuplicate && resultForSendBlock != Mailer.SendResult.SendErrOldVersion)
                resultForSendBlock = Mailer.SendResult.SendErr;
              sendBlockResultList[sendBlockRecipient.FileName] = resultForSendBlock;
              Logger.LogError(Mailer.className + nameof (SendBlock), errorMessage1);
              // No box is shown for a duplicate, for the message saying this month's free document
              // exchange limit is used up, or for a direct connection sending error. A null
              // errorMessage1 is treated as empty for these checks.
              if (!this._SendContext.HideMsgBoxes && sendBlockResultList[sendBlockRecipient.FileName] != Mailer.SendResult.SendErrDuplicate)
              {
                string errorMessage2 = errorMessage1 ?? string.Empty;
                if (!errorMessage2.Contains("Використаний ліміт безкоштовного обміну документами в цьому місяці."))
                {
                  if (!errorMessage2.Contains("помилка при відправці по прямому з'єднанню"))
                    MsgBox.Show(errorMessage1, MessageBoxIcon.Hand);
                }
              }
              sendBlockRecipient.ErrorMessage = errorMessage1;
            }
            // The handler receives the result after SendOk/SendErr mapping. If it returns true,
            // the loop stops and later recipients keep SendNo, but the multisided blocks below are
            // still sent.
            if (Mailer.SendBlockRecipientList.SendMessageHandler != null && Mailer.SendBlockRecipientList.SendMessageHandler(resultForSendBlock))
              break;
          }
        }
        this._SendContext.CryptMail = cryptMail;
        // Multisided results overwrite any entry with the same file name.
        if (par.SendBlockMultisided != null && par.SendBlockMultisided.Count > 0)
        {
          foreach (KeyValuePair<string, Mailer.SendResult> keyValuePair in this.SendRTFDocumentsMultisided(par))
            sendBlockResultList[keyValuePair.Key] = keyValuePair.Value;
        }
        // Counts the entries whose numeric value is 0.
        int sendNoCount = 0;
        foreach (string key in ((Dictionary<string, Mailer.SendResult>) sendBlockResultList).Keys)
        {
          if ((int) sendBlockResultList[key] == 0)
            ++sendNoCount;
        }
        // The box appears only when the last recipient sent did not fail, every entry counted
        // above is 0, boxes are not hidden and there was at least one ordinary recipient. The
        // check below further limits it to cards whose form is null or not a covering form, and to
        // address types other than eaDocFlow.
        if (!sendFailed && sendBlockResultList.Count == sendNoCount && (!par.HideMsgBoxes && par.SendBlockRecipients.Count > 0))
        {
          long cardCode = par.SendBlockRecipients[0].CardCode;
          CARDFULLDataTable cardByCardId = ObjHelper.GetReps.GetCardByCardId(cardCode, false);
          if (cardByCardId.Count > 0 && (cardByCardId[0].IsFORMNull() || !NaklFunction.IsCoveringForm((long) (int) cardByCardId[0].FORM)) && par.AddrType != MailAddrType.eaDocFlow)
            MsgBox.Show(MailResource.SendOk, globalConfig.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      finally
      {
        // Runs on every exit from the try block, including the early returns after Init and
        // CheckMailSettings.
        if (wait != null)
          this._Ctx.HideWait(wait);
      }
      // Early returns inside the try block skip this refresh.
      if (!par.HideMsgBoxes && par.RefreshView)
        this._Ctx.RefreshView(true);
      return sendBlockResultList;
    }

    /// <summary>
    /// Fills rcvCertsList with the certificates to encrypt to, and sets rcvEDRPOU. Example: a
    /// non-DocFlow recipient with SendStt 53 and no certificates skips the registry block because
    /// sendToPartner is false, then becomes OnlyHref and takes rcvEDRPOU from the row's CERTSERIAL.
    /// It can gain only the organisation certificate, because AddBratavexRcvCert returns at once
    /// when sendToPartner is false.
    /// </summary>
    private void GetRcvCertList(
      long userId,
      List<byte[]> rcvCertsList,
      string rcvDEPT,
      Mailer.SendBlockRecipient signId,
      bool sendToPartner,
      ADDRBOOKRow addrRow,
      IReps repsIntf,
      out string rcvEDRPOU,
      bool addBratavex = true)
    {
      rcvEDRPOU = (string) null;
      // Postamt recipients get nothing here and rcvEDRPOU stays null; the caller adds the Postamt
      // certificate itself.
      if (signId.UsePostamt)
        return;
      if (this._SendContext.CryptMail && sendToPartner && !signId.OnlyHref)
      {
        // Looks up encryption certificates for the row's CERTSERIAL and branch: first the valid
        // ones, then merges in the time-invalid ones, queried with a null first argument. addrRow
        // must be non-null on this path.
        CERTIFDataTable certIf = ObjHelper.GetCert.GetCertReestr(addrRow.CERTSERIAL, addrRow.CERTSERIAL, new List<DocSignState>()
        {
          DocSignState.desValid
        }, true, CertAppointment.cadEcrypt, new bool?(false), true, rcvDEPT);
        ((DataTable) certIf).Merge((DataTable) ObjHelper.GetCert.GetCertReestr((string) null, addrRow.CERTSERIAL, new List<DocSignState>()
        {
          DocSignState.desTimeInvalid
        }, true, CertAppointment.cadEcrypt, new bool?(false), true, rcvDEPT));
        if (certIf.Count > 0)
        {
          foreach (DataRow row in ((DataTable) certIf).Rows)
          {
            if (!((CERTIFRow) row).IsCERTDATANull() && ((CERTIFRow) row).CERTDATA.Length != 0)
              rcvCertsList.Add(((CERTIFRow) row).CERTDATA);
          }
        }
      }
      // A recipient with SendStt 53 and no certificates becomes OnlyHref, and the caller sees this
      // change.
      if (rcvCertsList.Count == 0 && (int) signId.SendStt == 53)
        signId.OnlyHref = true;
      // When certificates were found or the recipient is OnlyHref, rcvEDRPOU is the row's
      // CERTSERIAL, or null when there is no row or serial.
      if (rcvCertsList.Count == 0 && !signId.OnlyHref)
      {
        // The fallback also supplies rcvEDRPOU. Its ref on addrRow reaches only this method's
        // parameter, so a row it swaps in is not seen by the caller.
        CERTIFRow forSend = this.GetRcvCertForSend(this._SendContext, signId.EDRPOU, repsIntf, ref addrRow, out rcvEDRPOU);
        if (rcvCertsList.Count == 0 && forSend != null && (!forSend.IsCERTDATANull() && forSend.CERTDATA.Length != 0))
          rcvCertsList.Add(forSend.CERTDATA);
      }
      else
        rcvEDRPOU = addrRow == null || addrRow.IsCERTSERIALNull() ? (string) null : addrRow.CERTSERIAL;
      // The card's own document encryption certificate is added only for partner sends that
      // already have a receiver certificate.
      if (sendToPartner && rcvCertsList.Count != 0)
      {
        byte[] docCryptCert = ObjHelper.DocCryptCert.GetDocCryptCert(signId.CardCode);
        if (docCryptCert != null && ((IEnumerable<byte>) docCryptCert).Any<byte>())
          rcvCertsList.Add(docCryptCert);
      }
      // The extra certificates go only to partner sends that have receiver certificates, or to
      // OnlyHref recipients.
      if (sendToPartner && rcvCertsList.Count != 0 || signId.OnlyHref)
      {
        if (addBratavex)
          this.AddBratavexRcvCert(userId, rcvCertsList, sendToPartner);
        // The organisation certificate is added whenever the context holds one. A missing context,
        // key or certificate adds nothing.
        if (this._SendContext?.OrgCertSk?.Cert != null)
          rcvCertsList.Add(this._SendContext.OrgCertSk.Cert);
      }
    }

    /// <summary>
    /// Appends every non-empty encryption certificate that web support returns for the user. It
    /// does nothing when sendToPartner is false or when no certificate is returned.
    /// </summary>
    public void AddBratavexRcvCert(long userId, List<byte[]> rcvCertsList, bool sendToPartner = true)
    {
      CERTIFDataTable encryptCert;
      // Because || short-circuits, the lookup runs only when sendToPartner is true.
      if (!sendToPartner || (encryptCert = ObjHelper.GetWebSupport.GetBratavexEncryptCert(userId)).Count == 0)
        return;
      foreach (DataRow row in encryptCert.Rows)
      {
        if (!((CERTIFRow) row).IsCERTDATANull() && ((CERTIFRow) row).CERTDATA.Length != 0)
          rcvCertsList.Add(((CERTIFRow) row).CERTDATA);
      }
    }
  }
}
