/*
 * Handles incoming mail messages and the receipts and statuses they carry for documents kept by
 * card code. ProcessMessage works out the real sender and the document's direction, then does one
 * of three things: hands an EDI container to ImportFromEDIContainer, unpacks a zip blob entry by
 * entry, or passes the body straight to ProcessMessageInternal. For each zip entry it peels
 * signature layers and collects the signer certificates on the answer transport. Entries gathered
 * in _ProtData between BeginProcess, which clears it, and EndProcess, which consumes it, are
 * written out when the message ends: journal records, document and invoice statuses, route moves,
 * PDF exports and protocol lines. Init must run first, because every path reads _Ctx.
 */
using System;
using System.Collections.Generic;
using ZvitData;
using System.IO;
using System.Text;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using System.Globalization;
using System.IO.Compression;
using System.Threading;
using SIColib = ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using static ZvitData.DocJournalDS;
using ZvitDocFlowInterface;
using MELVILIA.Config;
using ZvitDocFlowInterface.Rst;
using SharpZipLib = ICSharpCode.SharpZipLib;
using ZvitShared.Resource;
using ZvitShared.EDI;

namespace ZvitShared.MailFiltering.Filters
{
  public partial class NaklMailFilter : IMailProcessor
  {
    /// <summary>
    /// Set only by Init; both EndProcess and ProcessMessage read firm codes, login and flags from
    /// it, so they fail if Init was not called first.
    /// </summary>
    private Ctx _Ctx;

    #region Constants
    /// <summary>
    /// Passed as the category of every Logger.LogTrace call in this class.
    /// </summary>
    private static readonly String className = "NaklMailFilter";
    #endregion

    #region Fields
    /// <summary>
    /// Treated as an ordered sequence of waybill states: EndProcess compares the positions of the
    /// current state and the received state to spot a receipt that would move a waybill backwards.
    /// </summary>
    private static DocSendStt[] WayBillProcStates;

    // типы подписей, по которым будем отбирать вложенные подписи
    // без этого оборачивается бинарное (и не только?) содержимое командой signContent
    private static List<VALRERELBuffType> commonSignTypes = new List<VALRERELBuffType>()
    {
      VALRERELBuffType.USCBT_BINARY,
      VALRERELBuffType.USCBT_SIGN_CADES_BES,
      VALRERELBuffType.USCBT_SIGN_CADES_T,
      VALRERELBuffType.USCBT_SIGN_CADES_XLT1,
      VALRERELBuffType.USCBT_SIGN_CADES_C,
      VALRERELBuffType.USCBT_SIGN_CADES_XL,
      VALRERELBuffType.USCBT_SIGN_CADES_X_LONG_1,
      VALRERELBuffType.USCBT_SIGN_CADES_X_LONG_2,
      VALRERELBuffType.USCBT_SIGN_CADES_A,
      VALRERELBuffType.USCBT_SIGN_PKCS7,
      VALRERELBuffType.USCBT_SIGN_XML_DSTU4145,
      VALRERELBuffType.USCBT_SIGN_RAW_DSTU4145
    };
    // повышение кода ошибки при признаке OperType = ditSingleDocCanceled и попытке сохранить накладную с более поздней ver (для приказов)      
    const int ImpCanceledSingleDoc = -2;
    #endregion

    #region IMailProcessor Members

    /// <summary>
    /// Only stores the context; no other setup happens here.
    /// </summary>
    public void Init(Ctx context)
    {
      _Ctx = context;
    }

    /// <summary>
    /// The filter never calls other processors, so the list is ignored.
    /// </summary>
    public void SetListMailProcessor(List<IMailProcessor> ListMailProcessor)
    {
      // Make Nothing
    }



    /// <summary>
    /// Comparison for List.Sort that orders entries by ascending numeric SendStt: for x = 5 and y =
    /// 3 it returns 2, so y comes first. List.Sort is not stable, so entries with equal status may
    /// change their relative order.
    /// </summary>
    private static int CmpKvtData(KvtData x, KvtData y)
    {
      return ((int)x.SendStt) - (int)y.SendStt;
    }

    // Описание: инициализация данных перед обработкой списка документов в отдельном сообщении
    // Параметры:
    //   mailProto - указатель на интерфейс текущего сообщения
    void IMailProcessor.BeginProcess(IMailReceivePrt mailProto)
    {
      // Empties the per-message list so entries from a previous message are not reported again.
      _ProtData.Clear();
    }

    // Описание: формирование и добавление в протокол результатов обработки списка документов
    // Параметры:
    //   mailProto - указатель на интерфейс текущего сообщения
    void IMailProcessor.EndProcess(IMailReceivePrt mailProto)
    {
      // Read once per message; only its ModernView flag is used, once per delayed entry.
      IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
      // After sorting, entries for the same card are handled from lower to higher status codes, so
      // the status writes of the higher code run last.
      _ProtData.Sort(CmpKvtData);
      foreach (KvtData kd in _ProtData)
      {
        // Reset for each entry so that receipt states read for one card never leak into the next.
        int kvtAccepted = 0, kvtfStt = 0;
        // The SDO version is stored only when a version exists and the entry refers to a real card
        // (CardCode above zero).
        if (kd.SdoDocVer != null && kd.CardCode > 0)
          _RepsIntf.SetSdoLastVer(kd.CardCode, kd.SdoDocVer.Value);
        // Only delayed entries change stored data; every entry, delayed or not, still gets a
        // protocol line further down.
        if (kd.IsDelay)
        {
          // A default OperType falls back to the received SendStt, so the OperType checks below
          // see the receipt's own status.
          if (kd.OperType == DocSendStt.ditDefault)
            kd.OperType = kd.SendStt;
          // With several bundled organisations, the card's IDORG field picks the firm whose
          // exchange route is queried and updated; otherwise the context firm is used.
          long curFirm = _Ctx.FirmCode;
          if (_Ctx.BundledOrgCodes.Count > 1 && kd.CardCode > 0)
          {
            Dictionary<string, object> ids = _RepsIntf.GetCardFieldsData(kd.CardCode, "IDORG");
            curFirm = Convert.ToInt64(ids["IDORG"]);
          }
          // DPA receipt branch; every other receipt kind goes to the else branch below.
          if (kd.IsDPAKvt)
          /// Квитанция к отчету
          {
            // Builds a one-row journal table; the CODE of the first returned row becomes
            // OperationID, which the protocol line and the later send-to-main lookup both use.
            CARDJOURNALOPERDataTable t = new CARDJOURNALOPERDataTable();
            CARDJOURNALOPERRow r = t.NewCARDJOURNALOPERRow();
            r.FILENAME = kd.FileName;
            r.FILETYPE = 0;
            r.OPERTYPE = (int)kd.OperType;
            r.OPERDATE = DateTime.Now;
            r.DATAFILE = kd.Body;
            r.USERNAME = _Ctx.UserLogin;

            r.CARDCODE = kd.CardCode;
            r.RCVTYPE = 1; // квитанция-отчет
            r.RCVCERTSERIAL = kd.SndEdrpou;
            // Reason and receipt date are written only when present, so these columns are left
            // unset otherwise.
            if (!string.IsNullOrEmpty(kd.Reason))
              r.REASON = kd.Reason;
            if (kd.ReceptDate.HasValue)
              r.RECEPTDATE = kd.ReceptDate.Value;

            t.Rows.Add(r);

            t = _RepsIntf.SaveCardJournal(t);
            if (t.Rows.Count > 0)
              kd.OperationID = t[0].CODE;

            // The current document status is read before this branch changes anything; it feeds
            // both the pd test and the waybill regression check.
            int curstt = _RepsIntf.GetDocSendStt(kd.CardCode);
            // Stays true unless switching to the next route succeeds in server-to-buyer mode, in
            // which case the SaveDocSTT call further down is skipped; the buyer-registrator case
            // sets it back to true.
            bool sendDPARepIfOdr = true;
            _NaklIntf.GetNaklSendStatuses(kd.CardCode, null, out kvtAccepted, out kvtfStt);
            bool isWayBill = NaklFunction.IsWaybill(kd.CharCode);
            // Null when the card has no current exchange code for the invoice route.
            DFXchgCode? currentXchgMode = MELVILIAEnvironment.GetObject<IDFDocs>().GetCurXchgCode(curFirm, kd.CardCode,
              SDoc.dtNakl, RTFDocRoute.XchgNaklProc);
            // Registration info is handled only for accepted receipts that are neither an order
            // cancel nor an invoice reject; an order edit apply counts only for excise forms.
            if (kd.IsAccepted && kd.SendStt != DocSendStt.ditOrderCanceled && kd.SendStt != DocSendStt.ditNaklReject)
              if (kd.SendStt != DocSendStt.ditOrderEditApply ||
                NaklFunction.IsExciseForm(kd.CharCode))
              {
                // A missing registration number is taken from the transport header: an SND_DATE
                // that does not parse as yyyyMMddHHmmss falls back to the current time, while a
                // missing SND_DATE leaves ReceptDate as it was.
                if (String.IsNullOrEmpty(kd.RegNum))
                {
                  if (kd.TrHeadFields != null &&
                    kd.TrHeadFields.ContainsKey("SND_DATE") &&
                    !String.IsNullOrEmpty(kd.TrHeadFields["SND_DATE"]))
                  {
                    DateTime d = DateTime.Now;
                    if (!DateTime.TryParseExact(kd.TrHeadFields["SND_DATE"], "yyyyMMddHHmmss",
                      CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                      d = DateTime.Now;
                    kd.ReceptDate = d;
                  }
                  if (kd.TrHeadFields != null && kd.TrHeadFields.ContainsKey("DOCRNN") &&
                    !String.IsNullOrEmpty(kd.TrHeadFields["DOCRNN"]))
                    kd.RegNum = kd.TrHeadFields["DOCRNN"];
                }
                // SetDPARegInfo needs both a date and a number, and it is skipped for fine apply,
                // major fine apply and ODR receipt apply operations.
                if (kd.ReceptDate.HasValue && !String.IsNullOrEmpty(kd.RegNum) &&
                  kd.OperType != DocSendStt.ditOrderFineApply &&
                  kd.OperType != DocSendStt.ditOrderMajorFineApply &&
                  kd.OperType != DocSendStt.ditOdrKvtApply)
                  _NaklIntf.SetDPARegInfo(kd.CharCode, kd.CardCode, kd.ReceptDate.Value, kd.RegNum);
              }
            if (kd.IsFinKvt)
            {
              if (kd.IsAccepted)
              {
                // Auto receipts end the route at once; otherwise, in server-to-buyer mode, the
                // document is moved to its next route.
                if (kd.AutoKvt)
                  _RepsIntf.DFSetRouteEnded(kd.CardCode);
                else
                  if (currentXchgMode.HasValue && currentXchgMode.Value == DFXchgCode.XchgCodeServToBuyer)
                    sendDPARepIfOdr = !_RepsIntf.DFSwitchDocToNextRoute(kd.CardCode, SDoc.dtNakl);
                // Inside this accepted branch the condition reduces to !isWayBill: waybills keep
                // the received status, and every other form becomes ditControlDocSigned.
                if (!isWayBill || !kd.IsAccepted)
                  kd.SendStt = DocSendStt.ditControlDocSigned;
                _NaklIntf.UpdateNaklregInRnnTab2(kd.CardCode, true);
                //JIRA 52852 Разница в две минуты в документах, подписанных контрагентом и в квитанции к квитанции
                if (kvtAccepted == (int)DocSendStt.ditODRStt && NaklFunction.IsNaklForm(kd.CharCode) &&
                  (kd.OperType == DocSendStt.ditOrderEditApply ||
                  kd.OperType == DocSendStt.ditOrderCanceled ||
                  kd.OperType == DocSendStt.ditOrderFineApply) &&
                  kd.TrHeadFields.TryGetValue("SND_DATE", out string sndDate))
                {
                  // The unblocking date is updated only when SND_DATE parses; otherwise it is left
                  // untouched.
                  if (DateTime.TryParseExact(sndDate, "yyyyMMddHHmmss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime newUnBlockDate))
                    _NaklIntf.UpdateUnblockingDate(kd.CardCode, kd.CharCode, newUnBlockDate);
                }
              }
              else
              {
                // Rejected final receipt: the decline date is recorded only for invoice forms that
                // carry a receipt date.
                if (NaklFunction.IsNaklForm(kd.CharCode) && kd.ReceptDate.HasValue)
                  _NaklIntf.FillDECLINE_DPA_DATEInNakl(kd.CharCode, kd.CardCode, kd.ReceptDate.Value);
                long formCode = _RepsIntf.GetFormCodeByCardCode(kd.CardCode);
                NaklInfo2 ni = _NaklIntf.GetNaklDocProps(kd.CardCode, formCode);
                if (ni != null && ni.IgnoreRoute == IgnoreRouteType.Yes)
                  _RepsIntf.DFSetRouteEnded(kd.CardCode);
                // In this rejected branch the waybill clause is always true, so any document with
                // properties whose SendDPA is not 12 is put back to ditControlDocReject, both in
                // storage and in the entry.
                if (ni != null && ni.SendDPA != 12 && (!isWayBill || !kd.IsAccepted))
                {
                  // приказ второго уровня отклонён, возвращаем его в исходное положение
                  _RepsIntf.SaveDocSTT(kd.CardCode, (int)DocSendStt.ditControlDocReject);
                  kd.SendStt = DocSendStt.ditControlDocReject;
                }
              }
              // D2 forms, excise updates and alcohol or fuel excise invoices are re-queued after a
              // final receipt, whether accepted or rejected.
              if (NaklFunction.IsD2Form(kd.CharCode) || NaklFunction.IsExciseUpdate(kd.CharCode) ||
                NaklFunction.IsAlcoExciseInvoice(kd.CharCode) || NaklFunction.IsFuelExciseInvoice(kd.CharCode))
              {
                var procDocs = _NaklIntf.GetMainTableDataList(new List<long>() { kd.CardCode });
                if (procDocs != null && procDocs.Count > 0)
                {
                  // Only the first returned row is checked, and only when its NAKL_TYPE is 0.
                  var signType = procDocs[0].NAKL_TYPE;
                  if (signType == 0)
                  {
                    // The card is removed from in-process and added again under the alcohol excise
                    // document type on the buyer-to-bookkeeper route, whichever of the listed
                    // forms it is.
                    _RepsIntf.DFDelFromInProc(procDocs[0].CardCode, false);
                    _RepsIntf.DFSetToInProc(SDoc.dtAlcoExciseInvoice, curFirm, procDocs[0].CardCode, DFXchgCode.XchgCodeBuyerToBuh);
                    // Если покупатель имеет право сам регистрировать, то завершим маршрут
                    if (procDocs[0].ProcType == NaklProcSpeciality.nrsBuyerIsAdditionalRegistrator)
                    {
                      // A buyer who may register the document alone ends the route, and the status
                      // save below is allowed again.
                      _RepsIntf.DFSetRouteEnded(procDocs[0].CardCode);
                      sendDPARepIfOdr = true;
                    }
                  }
                }
              }
            }
            // pd is false when the receipts show counterparty signed, counterparty and DPA signed,
            // or ODR, or when the current status is an item acknowledgement reject.
            var pd = (kvtAccepted != (int)DocSendStt.ditMyCounterpartySigned &&
              kvtAccepted != (int)DocSendStt.ditMyCounterpartyAndDPASigned &&
              curstt != (int)DocSendStt.ditDocItemAckReject && kvtAccepted != (int)DocSendStt.ditODRStt);
            bool delKvtStt = false;
            // Example: if WayBillProcStates holds A, B, C and the current state is C (index 2)
            // while the receipt carries B (index 1), then 2 > 1, so the status update below is
            // skipped and the waybill does not step back. A state missing from the array never
            // triggers this.
            if (isWayBill)
              if (Array.IndexOf(WayBillProcStates, (DocSendStt)curstt) >= 0 &&
                Array.IndexOf(WayBillProcStates, kd.SendStt) >= 0 &&
                Array.IndexOf(WayBillProcStates, (DocSendStt)curstt) >
                Array.IndexOf(WayBillProcStates, kd.SendStt))
                delKvtStt = true;
            // Statuses are written for final receipts or when pd holds, but never on a waybill
            // regression or when counterparty-signed receipts already exist.
            if ((kd.IsFinKvt || pd) && !delKvtStt && kvtAccepted != (int)DocSendStt.ditMyCounterpartySigned)
            {
              _NaklIntf.SetNaklSendStatus(kd.CardCode, null, kd.NaklStt);
              if (sendDPARepIfOdr)
                _RepsIntf.SaveDocSTT(kd.CardCode, (int)kd.SendStt);
            }
            // ODR operations always write both statuses from OperType, whatever the checks above
            // decided.
            if (kd.OperType == DocSendStt.ditODRStt ||
                kd.OperType == DocSendStt.ditOdrKvtFileFormReady)
            {
              _NaklIntf.SetNaklSendStatus(kd.CardCode, null, kd.NaklStt);
              _RepsIntf.SaveDocSTT(kd.CardCode, (int)kd.OperType);
            }
            // When the ODR receipt file form is ready, the excise licence registration number is
            // cleared to an empty string.
            if (kd.OperType == DocSendStt.ditOdrKvtFileFormReady)
              ObjHelper.ExciseLicense.SaveRegNumber(kd.CardCode, null, String.Empty);

            if (kd.IsFinKvt)
            {
              // The journal row is read again by OperationID so the document can be sent together
              // with its receipt. The view refresh is unlocked in finally, so it is not left
              // locked if sending throws.
              if (_Ctx.SendKvtToMain)
              {
                CARDJOURNALOPERDataTable kt = _RepsIntf.GetCardJournalByCode(kd.OperationID);
                if (kt != null && kt.Count > 0)
                {
                  _Ctx.LockRefreshView();
                  try
                  {
                    ZvitShared.Mechanics.RepSender.SendDocumentWithKvtToPdr((long)kt[0].CARDCODE, false,
                      (SubSystems.ZvitExch | (SubSystems)SubSystems.UnkSubSys));
                  }
                  finally
                  {
                    _Ctx.UnlockRefreshView();
                  }
                }
              }
              // сохраняем документ в pdf
              if (kvtAccepted != 0)
              {
                // The PDF is exported only when a receipt state exists; the last argument is true
                // when the file-sign exchange is finished, with or without DPA.
                ZvitShared.Mechanics.PDFExport.ExportDocumentFromMailFilter(_Ctx, kd.CardCode,
                  _RepsIntf.GetFormCodeByCHARCODE(kd.CharCode),
                  (kvtfStt == (int)NaklStatus.FileSignXchgFinished || kvtfStt == (int)NaklStatus.FileSignXchgFinishedDpa));
              }
            }
            // Post-processing state is saved only when one of the two flags is set.
            if (kd.Post2ProcFailed ||
               kd.Post2ProcSuccessful)
              _NaklIntf.SavePost2ProcState(kd.CardCode, kd.Post2ProcSuccessful,
                kd.Post2ProcFailed);
          }
          else
          /// Квитанция-уведомление, документ обработан и отправлен
          /// - (Be carefull - all the others except IsDPAKvt)
          {
            // A filial address is kept; any other address type is journalled as the organisation's
            // own EDRPOU.
            MailAddrType AddrType = MailAddrType.OurOrgEDRPOU;
            if (kd.AddrType == MailAddrType.FilialEDRPOU)
              AddrType = MailAddrType.FilialEDRPOU;
            // Both calls journal the receipt; only the second also applies SendStt to the
            // document.
            if (kd.NeedLeaveSameState) // не меняем состояние, оно уже установлено
              kd.OperationID = _RepsIntf.AddCardJournalOper(kd.CardCode, kd.FileName,
                OperFileType.Input, kd.SendStt,
                String.Empty, kd.Body, null, (int)AddrType, kd.SndEdrpou, null, _Ctx.UserLogin,
                kd.ExchangeMsgWay, kd.Reason, kd.ReceptDate);
            else
            {
              kd.OperationID = _RepsIntf.AddCardJournalOperWithSendStt(kd.CardCode, kd.FileName,
                OperFileType.Input, kd.SendStt,
                String.Empty, kd.Body, null, (int)AddrType, kd.SndEdrpou, null, _Ctx.UserLogin,
                kd.ExchangeMsgWay, kd.Reason, kd.ReceptDate);
              // Used only for the route check of the counterparty-and-DPA-signed case below.
              IDFDocs dfDs = MELVILIAEnvironment.GetObject<IDFDocs>();
              // A rejection stores only the date part with the flag false, while the signed case
              // below stores the full timestamp with the flag true.
              if (kd.SendStt == DocSendStt.ditNaklReject && kd.ReceptDate.HasValue)
              // накладная отклонена, ставим дату извещения
              {
                _NaklIntf.SetNaklAdd2RcpDate(kd.CardCode, kd.ReceptDate.Value.Date, false);
              }
              // Always true here, because this whole branch runs only when IsDPAKvt is false.
              if (!kd.IsDPAKvt)
              {
                if (kd.SendStt == DocSendStt.ditOurCounterpartyAndDPASigned || kd.SendStt == DocSendStt.ditOurDPASigned)
                {
                  if (kd.ReceptDate.HasValue)
                  {
                    _NaklIntf.SetNaklAdd2RcpDate(kd.CardCode, kd.ReceptDate.Value, true);
                  }

                  // Counterparty-and-DPA signed maps to FileSignXchgFinished; DPA-only signed maps
                  // to FileSignXchgFinishedDpa.
                  var naklStatus = kd.SendStt == DocSendStt.ditOurCounterpartyAndDPASigned
                    ? NaklStatus.FileSignXchgFinished
                    : NaklStatus.FileSignXchgFinishedDpa;

                  _NaklIntf.SetNaklSendStatus(kd.CardCode,
                    null,
                    naklStatus);

                  long formCode = _RepsIntf.GetFormCodeByCardCode(kd.CardCode);
                  // Receipt states are read again after the status update so that the PDF flag
                  // reflects any counterparty signature.
                  _NaklIntf.GetNaklSendStatuses(kd.CardCode, null, out kvtAccepted, out kvtfStt);
                  ZvitShared.Mechanics.PDFExport.ExportDocumentFromMailFilter(_Ctx, kd.CardCode, formCode, kvtAccepted == (int)SIColib.DocSendStt.ditMyCounterpartySigned || kvtAccepted == (int)SIColib.DocSendStt.ditMyCounterpartyAndDPASigned);

                  var NotifSttDPA = _NaklIntf.GetNaklSendDPAStatus(kd.CardCode, null);
                  // The route ends when the DPA notification is ready or accepted, or when the
                  // buyer registers the Add2 or excise document.
                  if (NotifSttDPA == NaklStatus.FileSignXchgReadyDpa ||
                    NotifSttDPA == NaklStatus.FileSignXchgAcceptedDpa ||
                     _NaklIntf.IsAdd2RegisteringByBuyer(kd.CardCode) ||
                     _NaklIntf.IsExciseRegisteringByBuyer(kd.CardCode,
                      SignSettHelper.GetSDocTypeByFormCode(_RepsIntf.GetFormCodeByCardCode(kd.CardCode))))
                    _RepsIntf.DFSetRouteEnded(kd.CardCode);

                  if (kd.SendStt == DocSendStt.ditOurCounterpartyAndDPASigned)
                  {
                    // After both signatures the route moves on only from seller-to-server or
                    // buyer-to-bookkeeper; a null or any other code leaves it as it is.
                    DFXchgCode? curRoute = dfDs.GetCurXchgCode(curFirm, kd.CardCode,
                      SDoc.dtNakl, RTFDocRoute.XchgNaklProc);
                    if (curRoute != null)
                      if (curRoute == DFXchgCode.XchgCodeSellerToServ ||
                        curRoute == DFXchgCode.XchgCodeBuyerToBuh)
                        _RepsIntf.DFSwitchDocToNextRoute(kd.CardCode, SDoc.dtNakl);
                  }
                }
              }
            }
          }
          // The unread-marker text is the SUBJECT with its send text replaced by the receive text,
          // or a stock text when SUBJECT is missing or empty, followed by the sender name if one
          // exists. Nothing is marked during automatic mail receipt.
          if (cfg.ModernView)
          {
            StringBuilder sb = new StringBuilder();
            if (kd.TrHeadFields.ContainsKey("SUBJECT"))
            {
              string subject = kd.TrHeadFields["SUBJECT"];
              sb.Append(subject.Replace(ZvitSharedResource.SndTxtRplc, ZvitSharedResource.RcvTxtRplc));
            }
            if (sb.Length == 0)
              sb.Append(ZvitSharedResource.RcvDocTxtRplc);
            if (kd.TrHeadFields.ContainsKey("SND_NAME") && !String.IsNullOrEmpty(kd.TrHeadFields["SND_NAME"]))
            {
              sb.Append(ZvitSharedResource.FromTxtRplc);
              sb.Append(kd.TrHeadFields["SND_NAME"]);
            }
            if (!_Ctx.InAutoRcvMail)
              _RepsIntf.MarkDocOpUnreaded(UreadDocType.Document, kd.CardCode, kd.OperType, sb.ToString());
          }
        }
        // документ, расположенный в списке документов
        if (kd.IsOpItem)
          mailProto.AddOperation(kd.OperationID, kd.Comment +
            (kd.SendStt == DocSendStt.ditOrderDopl1Accepted ? "ОТРИМАНИЙ ДОДАТОК 1" : String.Empty));
        else
          mailProto.AddText(kd.Caption, kd.Text, kd.OperationID);
        // Only entries with a real card are reported to the ERP as modified.
        if (kd.CardCode > 0)
          mailProto.AddModifiedDocForERP(kd.CardCode);
      }
      // Emptied after reporting so no entry is reported twice.
      _ProtData.Clear();
    }

    // Описание: обработка сообщения с накладной
    // Параметры:
    //   dataFileName - имя файла данных с накладной
    //   exchangeMsgWay - способ обмена файлом
    //   header - указатель на серверную часть заголовка
    //   body - байтовый массив буфера файла данных в формате, загруженном сервером
    //   docBody - байтовый массив буфера файла данных в исходном формате
    //   mailProto - указатель на текущий протокол сообщения
    //   mailAnswTransport - отправка квиитанций, если их будет подписывать клиентская часть
    [Obsolete()]
    long IMailProcessor.ProcessMessage(ZMailFile mf, String dataFileName, ExchangeMsgWay exchangeMsgWay, MailHeader header, byte[] body, byte[] docBody,
                                       IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, EDIMessage EDIMessage)
    {
      // Refilled by Buffer_GetTypeEx for each zip entry and again after each signature layer is
      // removed.
      VALRERELBuffType cType = default(VALRERELBuffType);
      // -1 means not processed; it is also what ProcessMessageInternal receives as its starting
      // result.
      long result = -1;
      string fileExt = Path.GetExtension(dataFileName).ToUpper();
      // The source file name is preferred as the sender name, with the plain file name header as a
      // fallback.
      String mailSender = header.GetValue(MailHeader.HeaderKeys.SrcFileName);
      if (String.IsNullOrEmpty(mailSender))
        mailSender = header.GetValue(MailHeader.HeaderKeys.FileName);
      String fileName = Path.GetFileNameWithoutExtension(mailSender).ToUpper();
      // Server service messages are skipped before any waiting starts; the comparison is
      // case-sensitive.
      if (Path.GetExtension(mailSender) == ".QLS") // Если сообщение - не файл (служебная информация от сервера) пропускаем его
        return -1L;
      String charCode = "";
      // Used as the key for WaitMessageProcessed and MessageProcessingCompleted, so both calls
      // must receive the same value.
      String realSender = mailSender;
      // Output only when new SDO exchange is on and the ERP code and department headers match the
      // firm (a null department counts as empty); otherwise Input.
      DocMoveType docMoveType = _Ctx.NewSdoXchg ? ((header.GetValue(MailHeader.HeaderKeys.ERPCode, string.Empty) == _Ctx.FirmEDRPOU &&
          header.GetValue(MailHeader.HeaderKeys.ERPDept, string.Empty) == (_Ctx.FirmDept ?? string.Empty))
          ? DocMoveType.Output : DocMoveType.Input) : DocMoveType.Input;
      // Names of this length go through GNAUFileNameParser; if parsing throws, the char code is
      // cut from the upper-cased name without extension. Anything that is not a covering form
      // returns -1 before the wait starts.
      if (mailSender.Length == 47)
      {
        GNAUFileNameInfo gnauFileNameInfo;
        try
        {
          gnauFileNameInfo = GNAUFileNameParser.Parse(mailSender);
          charCode = gnauFileNameInfo.CharCode;
          // The comparison is case-insensitive and ignores leading zeros, so "00123" matches
          // "123"; only a different EDRPOU replaces the sender.
          if (!String.IsNullOrEmpty(gnauFileNameInfo.EDRPOU) && String.Compare(gnauFileNameInfo.EDRPOU.TrimStart('0'), _Ctx.FirmEDRPOU.TrimStart('0'), true) != 0)
            realSender = gnauFileNameInfo.EDRPOU.TrimStart('0');
        }
        catch
        {
          charCode = fileName.Substring(14, 8);
        }
        if (!NaklFunction.IsCoveringForm(charCode))
          // пришел приказ или черный список, мы его не обрабатываем
          return -1L;
      }
      else if (header.HdrStType != MailHeader.StType.Ack)
      {
        // For messages other than acknowledgements, the header EDRPOU becomes the sender when it
        // differs from the firm's; here leading zeros are not ignored in the comparison.
        String sendRnn = header.GetValue(MailHeader.HeaderKeys.EDRPOU);
        if (String.Compare(sendRnn, _Ctx.FirmEDRPOU, true) != 0)
          realSender = sendRnn.TrimStart('0');
      }
      string modFileName = Path.GetFileName(dataFileName).ToUpper();

      try
      {
        // Paired with MessageProcessingCompleted in finally, so every return inside the try
        // releases the sender.
        mailAnswTransport.WaitMessageProcessed(realSender);
        // An EDI container is handled entirely by ImportFromEDIContainer; the finally block still
        // runs.
        if (header.HdrKvtDocType == MailHeader.KvtDocType.doiPackageEDIContainer)  // Начало обработки пакета с контейнером EDI
        {
          result = ImportFromEDIContainer(mf, EDIMessage, docBody, header, mailAnswTransport, mailProto, exchangeMsgWay, mailSender, charCode, docMoveType);
          return result;
        }

        var nakedData = GovMailFilterHelper.GetNakedData(body,true);
        // CheckIfBlobZip may replace nakedData through ref; a zip blob is then processed entry by
        // entry and never reaches the single-body path at the end.
        if (GovMailFilterHelper.CheckIfBlobZip(ref nakedData))
        {
          Logger.LogTrace(className, dataFileName);
          using (MemoryStream ms = new MemoryStream(nakedData))
          {
            // SharpZipLib decodes entry names with this static code page, so the setting applies
            // to all zip reading in the process, not just this archive.
            SharpZipLib.Zip.ZipStrings.CodePage = Thread.CurrentThread.CurrentCulture.TextInfo.OEMCodePage;
            ICSharpCode.SharpZipLib.Zip.ZipFile zipInfFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(ms);
            // Each comment line of the form "A.XML:123:456" becomes attributes["A.XML"] =
            // {"123","456"}; lines with any other number of parts are ignored, and a repeated name
            // makes Dictionary.Add throw.
            var lines = zipInfFile.ZipFileComment.Split('\n');
            Dictionary<string, String[]> attributes = new Dictionary<string, String[]>();
            foreach (string line in lines)
            {
              string[] pairs = line.Split(':');
              if (pairs.Length == 3)
                attributes.Add(pairs[0].ToUpper(), new string[] { pairs[1], pairs[2] });
            }
            int succCntr = 0;
            // Entries without an attribute line are skipped completely.
            if (zipInfFile.Count > 0)
              foreach (SharpZipLib.Zip.ZipEntry ze in zipInfFile)
              {
                string f = ze.Name.ToUpper();
                if (attributes.ContainsKey(f))
                {
                  // The shared header is overwritten for each entry, so ProcessMessageInternal
                  // sees that entry's forward code, addressee and name.
                  header.SetValue(MailHeader.HeaderKeys.ForwardRcpCode, attributes[f][0]);
                  header.SetValue(MailHeader.HeaderKeys.Addressee, attributes[f][1]);
                  header.SetValue(MailHeader.HeaderKeys.FileName, f);
                  byte[] nakedDataAttachment = GovMailFilterHelper.UnpackZip(zipInfFile, ze);
                  UniCryptWrapper.Buffer_GetTypeEx(nakedDataAttachment, ref cType);
                  int RetCode = -1;
                  // S/MIME data is unwrapped once, and the certificates are kept only when there
                  // is more than one.
                  if (cType == VALRERELBuffType.USCBT_SMIME)
                  {
                    mailAnswTransport.SignCertList.Clear();
                    RetCode = Mailer.CadesSkipSign(nakedDataAttachment, out nakedData, out var sigs, out var certs);
                    if (RetCode == 0 &&
                       certs != null &&
                       certs.Count > 1)
                      mailAnswTransport.SignCertList.AddRange(certs); // инфа о сертификате отправителя
                  }
                  else if (commonSignTypes.Contains(cType))
                  {
                    // Signature layers are peeled repeatedly while the remaining data is still one
                    // of the common types, adding each layer's certificate. The first error stops
                    // the loop, leaving RetCode non-zero.
                    mailAnswTransport.SignCertList.Clear();
                    mailAnswTransport.NonStampSertInfo = null;
                    nakedData = nakedDataAttachment;
                    do
                    {
                      RetCode = Mailer.SkipSign(nakedData, out nakedData, out string attrs, out byte[] c7signature, out var cInfo);
                      if (RetCode == 0 && cInfo != null)
                        mailAnswTransport.SignCertList.Add((UAExtCertInfo)cInfo);
                      if (RetCode != 0)
                        break;
                      UniCryptWrapper.Buffer_GetTypeEx(nakedData, ref cType);
                    } while (commonSignTypes.Contains(cType));
                  }
                  // On failure the payload is taken again from the original attachment instead of
                  // the partly unwrapped data.
                  if (RetCode != 0)
                  {
                    nakedData = GovMailFilterHelper.GetNakedData(nakedDataAttachment);
                  }
                  else
                    if (mailAnswTransport.SignCertList.Count > 0)
                  {
                    // NonStampSertInfo ends up as the last certificate that is own, held or stamp,
                    // with an unknown type resolved from the title. Certificates whose DRFO equals
                    // the literal below are ignored.
                    foreach (UAExtCertInfo certInfo in mailAnswTransport.SignCertList)
                    {
                      if (certInfo.DRFO == "11111111")
                        continue;
                      DocSignState ctype = (DocSignState)certInfo.Type;
                      if (ctype == DocSignState.StateSignerUnk)
                        ctype = CertUtils.GetIDDCertType(certInfo.Title, null);
                      if (ctype == DocSignState.StateSignerOwn ||
                        ctype == DocSignState.StateSignerHave ||
                        ctype == DocSignState.StateSignerStamp)
                        mailAnswTransport.NonStampSertInfo = certInfo;
                    }
                  }
                  // File name and extension are replaced by the zip entry's, so later entries do
                  // not use the outer file's values.
                  fileName = Path.GetFileNameWithoutExtension(f).ToUpper();
                  fileExt = Path.GetExtension(f).ToUpper();
                  Logger.LogTrace(className, String.Format("{0} - {1} start", dataFileName, f));
                  // The signed attachment goes in as body and the unwrapped data as docBody.
                  var procRes = ProcessMessageInternal(dataFileName, exchangeMsgWay, header,
                          nakedDataAttachment, nakedData, mailProto,
                          mailAnswTransport, result, fileExt, fileName, f, charCode, docMoveType);
                  if (procRes == 0)
                    succCntr++;
                  Logger.LogTrace(className, String.Format("{0} - {1} stop {2}", dataFileName, f, procRes));
                }
              }
            // If no entry has an attribute line, or none returns 0, the message counts as failed
            // with -1.
            result = succCntr > 0 ? 0 : -1;  //Обработано с успехом, если мы обработали хоть одну подпись и не вернули ошибку
            return result;
          }
        }

        // Plain path: the original body and docBody go through unchanged, under the upper-cased
        // data file name.
        result = ProcessMessageInternal(dataFileName, exchangeMsgWay, header,
                        body, docBody, mailProto,
                        mailAnswTransport, result, fileExt, fileName, modFileName, charCode, docMoveType);
      }
      finally
      {
        // Runs on every exit from the try, including exceptions, so the sender wait is always
        // released.
        mailAnswTransport.MessageProcessingCompleted(realSender);
      }

      return result;
    }

    #endregion
  }
}
