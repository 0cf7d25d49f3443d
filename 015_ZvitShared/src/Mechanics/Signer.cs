using System;
using System.Collections.Generic;
using System.Text;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The signing of documents and of the answers to them away from the client's windows: each signing stage of a
	/// document's queue (IReps.GetDocSignInfoQueue) signed, one after the other over the earlier signatures, with the
	/// key the host gives for the stage (Ctx.QueryAdditionalKeysHandler; none when the host has no such call or
	/// the signing runs in the background), through the crypto library (SignHelper.MakeSignWithTSP); the signed
	/// file and its stage count stored with the signing row (IReps.SaveDocSignRow). A stage with no key, or a
	/// failed signature, stops the signing with its message in the errors and, when kept, the protocol.
	/// </summary>
	public class Signer
	{
		private readonly Ctx _Ctx;
		private readonly StringBuilder _Errors;
		private readonly bool _KeepSendProto;

		/// <param name="keepSendProto">the failures also go to SendProto, one item a document</param>
		/// <param name="unprocessable">the documents go as they are (their sending takes no data from them); kept for the caller</param>
		public Signer(Ctx ctx, ZFormPartSubSys formPart, StringBuilder errors, bool keepSendProto = false, bool unprocessable = false,
			SignerChecker signerChecker = null)
		{
			_Ctx = ctx;
			_Errors = errors ?? new StringBuilder();
			_KeepSendProto = keepSendProto;
			Unprocessable = unprocessable;
		}

		public bool Unprocessable { get; private set; }
		/// <summary>No one may be asked for a key: only the host's cached keys sign.</summary>
		public bool IsBackground { get; set; }
		/// <summary>The signatures are of answers to partners' documents (the receiving side's queue).</summary>
		public bool ForResponse { get; set; }
		/// <summary>The key is asked anew rather than taken from the keys kept for the stage.</summary>
		public bool IgnoreCache { get; set; }
		public Guid? CryptTrans { get; set; }
		/// <summary>The signing ends after the stages of approval (signer entries with no key of their own).</summary>
		public bool StopAfterApprove { get; set; }
		public SendProto SendProto { get; } = new SendProto();
		public List<DoneSignInfo> DoneSignList { get; } = new List<DoneSignInfo>();

		/// <summary>Signs every signing row of the table through the stages its card's queue still lacks.</summary>
		/// <summary>
		/// Keeps when the next signer of the signing matrix (by the personal code) was given the document to sign, as
		/// the server keeps the document's next send state.
		/// </summary>
		public static void UpdateNextSignSttDetails(long cardCode, long idOrg, string drfo, DateTime time)
		{
			ObjHelper.GetRTFs.SaveNextSignSttDetails(cardCode, idOrg, drfo, time);
		}

		/// <summary>
		/// The PRZ file of a packet of documents signed together (appendixes, agreements, acts of reconciliation, state
		/// documents; the form part): a ZIP archive of the signed files of the signing rows under their file names, which
		/// takes the first row's place; null when no signature was made or no row has a signed file.
		/// </summary>
		public static byte[] CreatePRZ(Ctx ctx, ZFormPart part, SubSystems subSys, List<DoneSignInfo> doneSignList, System.Data.DataRowCollection rows)
		{
			if (doneSignList == null || doneSignList.Count == 0 || rows == null)
				return null;
			bool any = false;
			using (var target = new System.IO.MemoryStream())
			{
				using (var zip = new System.IO.Compression.ZipArchive(target, System.IO.Compression.ZipArchiveMode.Create, true))
				{
					var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					foreach (RepDS.DOCSIGNRow row in rows)
					{
						if (row.RowState == System.Data.DataRowState.Deleted || row.IsSIGNFILENull() || row.IsFILENAMENull())
							continue;
						string name = System.IO.Path.GetFileName(row.FILENAME);
						if (!names.Add(name))
							continue;
						using (System.IO.Stream entry = zip.CreateEntry(name).Open())
							entry.Write(row.SIGNFILE, 0, row.SIGNFILE.Length);
						any = true;
					}
				}
				return any ? target.ToArray() : null;
			}
		}

		public bool MakeAllSigns(RepDS.DOCSIGNDataTable docSignTable, SubSystems subSys, RTFDocumentSignersSide side)
		{
			var keys = new Dictionary<int, CertSk>();
			foreach (RepDS.DOCSIGNRow row in docSignTable)
			{
				SignInfo[] queue = ObjHelper.GetReps.GetDocSignInfoQueue(row.CARDCODE, _Ctx.FirmCode,
					ForResponse ? RTFDocumentSignersSide.Reciever : side);
				if (queue == null || queue.Length == 0)
					return Fail(row.CARDCODE, "Не налаштовано черговість підписання документа");
				int signNum = row.IsSIGNNUMNull() ? 0 : row.SIGNNUM;
				for (int stage = signNum; stage < queue.Length; stage++)
				{
					if (StopAfterApprove && queue[stage].Signers == null)
						break;
					CertSk key = GetKey(keys, stage, queue[stage], subSys, row.CARDCODE);
					if (key == null)
						return Fail(row.CARDCODE, "Не обрано ключ для підпису \"" + queue[stage].Name + "\"");
					byte[] signed;
					if (!Sign(row.SIGNFILE, stage > 0, key, subSys, out signed))
						return Fail(row.CARDCODE, null);
					row.SIGNFILE = signed;
					row.SIGNNUM = stage + 1;
					DoneSignList.Add(new DoneSignInfo(key, queue[stage].SignState));
				}
				ObjHelper.GetReps.SaveDocSignRow(docSignTable);
			}
			return true;
		}

		/// <summary>Signs each answer's body with the key of its signing stage; an answer in error is left as it is.</summary>
		public bool SignReplies(IEnumerable<UncompletedReply> replies, SubSystems subSys)
		{
			var keys = new Dictionary<int, CertSk>();
			foreach (UncompletedReply reply in replies)
			{
				if (reply.HasReplyError || reply.Body == null)
					continue;
				SignInfo signInfo = GetReplySignInfo(reply);
				CertSk key = GetKey(keys, reply.SignNum, signInfo, subSys, reply.CardCode);
				if (key == null)
					return Fail(reply.CardCode, "Не обрано ключ для підпису відповіді");
				byte[] signed;
				if (!Sign(reply.Body, false, key, subSys, out signed))
					return Fail(reply.CardCode, null);
				reply.Body = signed;
				DoneSignList.Add(new DoneSignInfo(key, signInfo.SignState));
			}
			return true;
		}

		/// <summary>
		/// Signs the answers and, with them, the documents they accept (their signing rows, the receiving side's
		/// stages); needSendHref: a document whose partner takes a link to it (no signing row to sign).
		/// </summary>
		public bool SignRepliesAndDocs(List<UncompletedReply> replies, SubSystems subSys, out bool needSendHref)
		{
			needSendHref = false;
			if (!SignReplies(replies, subSys))
				return false;
			foreach (UncompletedReply reply in replies)
			{
				if (reply.HasReplyError)
					continue;
				RepDS.DOCSIGNDataTable docSign = ObjHelper.GetReps.GetDocumentSigningData(reply.CardCode, null);
				if (docSign == null || docSign.Count == 0)
				{
					needSendHref = true;
					continue;
				}
				if (!MakeAllSigns(docSign, subSys, RTFDocumentSignersSide.Reciever))
					return false;
			}
			return true;
		}

		private SignInfo GetReplySignInfo(UncompletedReply reply)
		{
			SignInfo[] queue = ObjHelper.GetReps.GetDocSignInfoQueue(reply.CardCode, _Ctx.FirmCode, RTFDocumentSignersSide.Reciever);
			if (queue != null && queue.Length > 0)
				return queue[Math.Min(Math.Max(reply.SignNum, 0), queue.Length - 1)];
			return new SignInfo(DocSignState.Director);
		}

		private CertSk GetKey(Dictionary<int, CertSk> keys, int stage, SignInfo signInfo, SubSystems subSys, long cardCode)
		{
			CertSk key;
			if (!IgnoreCache && keys.TryGetValue(stage, out key))
				return key;
			key = null;
			if (!IsBackground && _Ctx.QueryAdditionalKeysHandler != null)
				key = _Ctx.QueryAdditionalKeysHandler(_Ctx, signInfo, subSys, new List<long> { cardCode });
			if (key != null)
				keys[stage] = key;
			return key;
		}

		private bool Sign(byte[] data, bool addToSigned, CertSk key, SubSystems subSys, out byte[] signed)
		{
			var result = new StringBuilder();
			int res = SignHelper.MakeSignWithTSP(_Ctx, data, out signed, key.Sk, key.Token, key.Cert, key.Pwd, addToSigned,
				ZFormPart.None, false, false, _Ctx.FirmCode, subSys, key.IsSmartID, false, false, false, _Ctx.UseOCSP_TSP, result);
			if (res != 0)
				_Errors.AppendLine(result.Length > 0 ? result.ToString() : "Помилка накладання підпису");
			return res == 0;
		}

		private bool Fail(long cardCode, string message)
		{
			if (message != null)
				_Errors.AppendLine(message);
			if (_KeepSendProto)
				SendProto.Add(new SendMessageProtoItem(cardCode) { Failed = true, Message = _Errors.ToString().Trim() });
			return false;
		}
	}
}
