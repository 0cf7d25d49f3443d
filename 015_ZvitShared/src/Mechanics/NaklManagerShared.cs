using System;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.EDI;
using ZvitShared.Helpers;
using static ZvitData.RepDS;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The tax invoices' operations that the client and the automatic processing share.
	/// </summary>
	public class NaklManagerShared
	{
		private readonly Ctx _Ctx;

		/// <summary>The operations in the context of a firm and user (the client's, or the automatic processing's).</summary>
		public NaklManagerShared(Ctx ctx)
		{
			_Ctx = ctx;
		}

		/// <summary>
		/// The signed data of an incoming invoice's version that goes to the tax service (DPA): the file of the card
		/// journal's operation <paramref name="journalCode"/> (the editors pick the operation 14, else 15) and its name.
		/// Both stay as they are when the operation holds no file.
		/// </summary>
		public static void GetIncSignedD2SendDPAData(long cardCode, long formCode, long journalCode, ref string fileName, ref byte[] data)
		{
			var journal = ObjHelper.GetReps.GetCardJournalByCode(journalCode);
			if (journal == null || journal.Count == 0 || journal[0].IsDATAFILENull())
				return;
			data = journal[0].DATAFILE;
			if (!journal[0].IsFILENAMENull())
				fileName = journal[0].FILENAME;
		}

		/// <summary>
		/// The exchange container of a tax invoice: its signed file as the GOV_XML item (as the invoice mail filter
		/// reads it on the other side), with the tax office's receipts of the packet nested in it as GOV_KVT items when
		/// <paramref name="withKvt"/> is set. With neither flag and receipts in the packet, the container holds the
		/// receipts alone (the second envelope, the 239th receipt). Null when there is nothing to send.
		/// </summary>
		public byte[] CreateEDIContainer(long cardCode, NaklPacketData packet, bool withDocument, bool withKvt)
		{
			List<NaklKvtData> receipts = packet?.KvtData?.Where(k => k.Body != null).ToList() ?? new List<NaklKvtData>();
			EDIMessage.MsgItem root = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML) { HeaderItems = new Dictionary<string, string>() };
			EDIMessage msg = new EDIMessage(root);
			if (!withDocument && !withKvt && receipts.Count > 0)
			{
				foreach (NaklKvtData kvt in receipts)
					msg.AddItem(CreateKvtItem(kvt, root.ID));
				return msg.ToBlock();
			}
			byte[] signed = ObjHelper.GetReps.GetDocumentSigningBlob(cardCode, null);
			if (signed == null || signed.Length == 0)
				return null;
			EDIMessage.MsgItem docItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.GOV_XML) { HeaderItems = new Dictionary<string, string>(), Body = signed };
			if (!string.IsNullOrEmpty(packet?.GovFileName))
				docItem.HeaderItems["ORIGFILENAME"] = packet.GovFileName;
			docItem.ParentID = root.ID;
			msg.AddItem(docItem);
			if (withKvt)
				foreach (NaklKvtData kvt in receipts)
					msg.AddItem(CreateKvtItem(kvt, docItem.ID));
			return msg.ToBlock();
		}

		private static EDIMessage.MsgItem CreateKvtItem(NaklKvtData kvt, int parentId)
		{
			EDIMessage.MsgItem item = new EDIMessage.MsgItem(EDIMessage.MsgItemType.GOV_KVT) { HeaderItems = new Dictionary<string, string>(), Body = kvt.Body, ParentID = parentId };
			item.HeaderItems["OPERTYPE"] = ((int)kvt.OperType).ToString();
			if (kvt.IsFinKvt)
				item.HeaderItems["FIN"] = "1";
			if (kvt.IsReturned)
				item.HeaderItems["RETURNED"] = "1";
			return item;
		}

		/// <summary>
		/// Sends each tax invoice to its partner: its container (<see cref="CreateEDIContainer"/>, with the tax office's
		/// receipts) by the partner's EDRPOU, through the document flow when <paramref name="throughDocFlow"/> is set;
		/// a sent invoice is marked sent (card and invoice status). One protocol line an invoice.
		/// </summary>
		public SendProto SendNaklAction(NaklMainTableList naklMainTableList, bool withKvt, bool throughDocFlow, bool withDocument,
			bool hideMsgBoxes, bool canShowProgress, ISwitchableSendProgress sendProgress = null, SendingMsgCounters counters = null,
			MailHeader addHdr = null, bool useCadesCrypt = false, bool isFinalAnswer = false, string rcvId = null,
			List<long> sentCardCodes = null, bool keepSendState = false, Guid? cryptoTransId = null)
		{
			SendProto proto = new SendProto();
			Mailer mailer = new Mailer(_Ctx);
			int current = 0;
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				current++;
				counters?.OnMessageSent(naklMainTableList.Count, current);
				if (canShowProgress)
					sendProgress?.SafeShowWait(item.DocName);
				NaklPacketData packet = ObjHelper.GetNakl.GetNaklDataPacket(item.CardCode, _Ctx.IdUser);
				byte[] container = CreateEDIContainer(item.CardCode, packet, withDocument, withKvt);
				DOCSIGNDataTable signRows = ObjHelper.GetReps.GetDocSignRowWithOutData(item.CardCode);
				if (container == null || signRows == null || signRows.Count == 0)
				{
					proto.Add(NewProtoItem(item, "Документ не підписано", true));
					continue;
				}
				string fileName = signRows[0].FILENAME;
				Mailer.SendBlockRecipient recipient = new Mailer.SendBlockRecipient(fileName, container, item.PartnerEdrpou)
				{
					CardCode = item.CardCode,
					CharCode = item.CHARCODE,
					DocName = item.DocName,
					SDoc = (short)SignSettHelper.GetSDocTypeByFormCode(item.FormCode)
				};
				Mailer.SendBlockResultList results = mailer.SendBlock(new SendParams(new Mailer.SendBlockRecipientList { recipient },
					throughDocFlow ? MailAddrType.eaDocFlow : MailAddrType.EDRPOU)
				{ HideMsgBoxes = hideMsgBoxes, AddHdr = addHdr, UseCadesCrypt = useCadesCrypt, IsFinalAnsw = isFinalAnswer, RcvId = rcvId });
				if (!results.TryGetValue(fileName, out Mailer.SendResult result) || !IsSent(result))
				{
					proto.Add(NewProtoItem(item, recipient.ErrorMessage ?? "Документ не відправлено", true));
					continue;
				}
				if (!keepSendState)
				{
					ObjHelper.GetReps.SaveDocSTT(item.CardCode, (int)DocSendStt.stSended);
					ObjHelper.GetNakl.SetNaklSendStatus(item.CardCode, item.FormCode, NaklStatus.nsSended);
				}
				sentCardCodes?.Add(item.CardCode);
				proto.AtLeastOneSucc = true;
				proto.Add(NewProtoItem(item, "Документ відправлено", false));
			}
			return proto;
		}

		/// <summary>
		/// Sends each tax invoice's signed file to the tax office (the address <paramref name="dpaAddrCode"/>, -1 the
		/// firm's own), counting the messages on <paramref name="counters"/>; a sent invoice waits for the tax office's
		/// receipt (<see cref="NaklStatus.SendOkWiatRcvDPA"/>). One protocol line an invoice.
		/// </summary>
		public SendProto SendNaklToDPAAction(NaklMainTableList naklMainTableList, bool onlyNew, long dpaAddrCode, bool hideMsgBoxes,
			bool markSent, bool resend, SendingMsgCounters counters, int attempt, MailHeader addHdr, string rcvId, bool canShowProgress,
			bool useCadesCrypt, ISwitchableSendProgress sendProgress, List<long> sentCardCodes, List<long> failedCardCodes,
			bool isBackground, bool keepSendState, Guid? cryptoTransId)
		{
			SendProto proto = new SendProto();
			Mailer mailer = new Mailer(_Ctx);
			string receiver = rcvId ?? (dpaAddrCode >= 0 ? dpaAddrCode.ToString() : null);
			int current = 0;
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				current++;
				counters?.OnMessageSent(naklMainTableList.Count, current);
				if (canShowProgress)
					sendProgress?.SafeShowWait(item.DocName);
				DOCSIGNDataTable signRows = ObjHelper.GetReps.GetDocSignRowWithOutData(item.CardCode);
				if (signRows == null || signRows.Count == 0)
				{
					failedCardCodes?.Add(item.CardCode);
					proto.Add(NewProtoItem(item, "Документ не підписано", true));
					continue;
				}
				if (!mailer.Send((long)signRows[0].CODE, addHdr, MailAddrType.DPS, receiver, item.CHARCODE))
				{
					failedCardCodes?.Add(item.CardCode);
					proto.Add(NewProtoItem(item, "Документ не відправлено до ДПС", true));
					continue;
				}
				if (markSent && !keepSendState)
					ObjHelper.GetNakl.SetNaklSendStatus(item.CardCode, item.FormCode, NaklStatus.SendOkWiatRcvDPA);
				sentCardCodes?.Add(item.CardCode);
				proto.AtLeastOneSucc = true;
				proto.Add(NewProtoItem(item, "Документ відправлено до ДПС", false));
			}
			return proto;
		}

		/// <summary>
		/// The signing register of the tax invoices: each invoice's signing rows (DOCSIGN) by the firm whose keys sign
		/// them; an invoice with no row gets a failed protocol line. <paramref name="allDocumentsGroupByCardCode"/> gets
		/// the invoices that are signed and not sent on (none here: every invoice of the register goes on).
		/// </summary>
		public Dictionary<string, DOCSIGNDataTable> ToSignReestrNaklAction(NaklMainTableList naklMainTableList, bool onlyNew,
			NaklSendOption option, bool hideMsgBox, bool checkForValid, SendProto messageProto,
			ref List<NaklMainTableItem> allDocumentsGroupByCardCode, bool isBackground, SignerChecker signerChecker, int route,
			bool keepSendState, EndDocAction endDocAction, bool useCadesCrypt, bool onlyHref)
		{
			Dictionary<string, DOCSIGNDataTable> result = new Dictionary<string, DOCSIGNDataTable>();
			allDocumentsGroupByCardCode = new List<NaklMainTableItem>();
			foreach (NaklMainTableItem item in naklMainTableList)
			{
				DOCSIGNDataTable signRows = ObjHelper.GetReps.GetDocSignRowWithOutData(item.CardCode);
				if (signRows == null || signRows.Count == 0)
				{
					messageProto?.Add(NewProtoItem(item, "Документ не включено до реєстру підпису", true));
					continue;
				}
				string key = item.FirmEdrpou ?? string.Empty;
				if (!result.TryGetValue(key, out DOCSIGNDataTable reestr))
					result[key] = reestr = new DOCSIGNDataTable();
				reestr.Merge(signRows);
			}
			return result;
		}

		private static bool IsSent(Mailer.SendResult result)
		{
			return result == Mailer.SendResult.SendOk || result == Mailer.SendResult.SendOKMail || result == Mailer.SendResult.SendOKPostamt
				|| result == Mailer.SendResult.SendOKSODirect || result == Mailer.SendResult.SendOKSOInDir || result == Mailer.SendResult.Sended;
		}

		private static SendMessageProtoItem NewProtoItem(NaklMainTableItem item, string message, bool failed)
		{
			return new SendMessageProtoItem(item.CardCode) { Message = message, Failed = failed, Charcode = item.CHARCODE, DocName = item.DocName };
		}

		/// <summary>
		/// The partner of each sent invoice as the firm's partner book knows it (the firm: the card's IDORG): the
		/// EDRPOU it resolves to (ResolvedPartnerEdrpou: the invoice's EDRPOU, else the one of its tax number), and
		/// PartnerNotFound in Error when the book holds no partner of that EDRPOU and the buyer's branch.
		/// </summary>
		public static void UpdatePartnerInfo(List<NaklMainTableItem> cards)
		{
			foreach (NaklMainTableItem card in cards)
			{
				long firm = Convert.ToInt64(ObjHelper.GetReps.GetCardFieldsData(card.CardCode, new[] { "IDORG" })["IDORG"]);
				card.ResolvedPartnerEdrpou = string.IsNullOrEmpty(card.PartnerEdrpou) && !string.IsNullOrEmpty(card.PartnerIpn)
					? ObjHelper.GetPartner.GetEdrpouByIPN(card.PartnerIpn, firm, out _) : card.PartnerEdrpou;
				if (!string.IsNullOrEmpty(card.ResolvedPartnerEdrpou) && ObjHelper.GetPartner.GetPartnerCodeByEDRPOU(card.ResolvedPartnerEdrpou, card.DEPT_POK, firm) <= 0)
					card.Error = RefBookUpdateError.PartnerNotFound;
			}
		}
	}
}
