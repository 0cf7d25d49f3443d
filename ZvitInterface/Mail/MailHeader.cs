using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ZvitInterface.Mail
{
	/// <summary>
	/// The header of a transport message: named values that travel in front of the body.
	/// The block is text, one "NAME=VALUE" a line after the first line <see cref="BlockStart"/>, closed by an
	/// empty line; the body follows it. The text is in code page 1251, or 866 for the old plain-text exchange.
	/// </summary>
	[Serializable]
	public class MailHeader : IEnumerable<KeyValuePair<string, string>>
	{
		public const string BlockStart = "TRANSPORT HEADER";

		private const string LineEnd = "\r\n";

		private const string KvtDocTypeName = "KVTDOCTYPE";

		private const string StTypeName = "STTYPE";

		private const string SdoDocVerName = "SDODOCVER";

		private readonly Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		private readonly List<string> _Order = new List<string>();

		private readonly bool _IsAdmin;

		private readonly bool _IsP2PMode;

		private readonly int _CodePage;

		public MailHeader()
			: this(false, false)
		{
		}

		/// <param name="isAdmin">the header is written by the administrator's tools</param>
		/// <param name="isP2PMode">the message goes straight to the partner, not through the gateway</param>
		/// <param name="codePageKind">0 writes the text in code page 1251, 1 in 866</param>
		public MailHeader(bool isAdmin, bool isP2PMode, int codePageKind = 0)
		{
			_IsAdmin = isAdmin;
			_IsP2PMode = isP2PMode;
			_CodePage = codePageKind == 1 ? 866 : 1251;
			Add(HeaderKeys.LOTUSCDOCUMENTID, Guid.NewGuid().ToString("N").ToUpperInvariant());
		}

		/// <summary>
		/// A header of a message of a form part (the export of the documents of one sender part); the flag as the
		/// first form's second one.
		/// </summary>
		public MailHeader(ZFormPart formPart, bool isP2PMode)
			: this(false, isP2PMode)
		{
			FormPart = formPart;
		}

		/// <summary>
		/// A header with the client's two mode flags named as the register's sending names them, and the kind of
		/// query the message is (the certification centre's register attachments).
		/// </summary>
		public MailHeader(bool MailClienGRACE, bool MailClientGrace2, MailTypeVs MailQueryType)
			: this(MailClienGRACE, MailClientGrace2)
		{
			QueryType = MailQueryType;
		}

		/// <summary>The form part the message's documents belong to, when the header was made for one.</summary>
		public ZFormPart FormPart { get; private set; }

		/// <summary>The kind of query the message is, when the header was made for one.</summary>
		public MailTypeVs QueryType { get; private set; }

		public bool IsAdmin
		{
			get { return _IsAdmin; }
		}

		public bool IsP2PMode
		{
			get { return _IsP2PMode; }
		}

		public KvtDocType HdrKvtDocType
		{
			get { return GetEnum(KvtDocTypeName, default(KvtDocType)); }
			set { SetValue(KvtDocTypeName, value.ToString()); }
		}

		public StType HdrStType
		{
			get { return GetEnum(StTypeName, default(StType)); }
			set { SetValue(StTypeName, value.ToString()); }
		}

		public long? SdoDocVer
		{
			get
			{
				long ver;
				return long.TryParse(GetValue(SdoDocVerName), NumberStyles.Integer, CultureInfo.InvariantCulture, out ver) ? ver : (long?)null;
			}
			set { SetValue(SdoDocVerName, value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null); }
		}

		public static string GetHeaderKeyName(HeaderKeys key)
		{
			return key.ToString();
		}

		public void Add(HeaderKeys key, string value)
		{
			Add(GetHeaderKeyName(key), value);
		}

		public void Add(HeaderKeys key, int value)
		{
			Add(GetHeaderKeyName(key), value.ToString(CultureInfo.InvariantCulture));
		}

		public void Add(string name, string value)
		{
			if (!_Values.ContainsKey(name))
				_Order.Add(name);
			_Values[name] = value ?? string.Empty;
		}

		/// <summary>The value of that name (null when the header holds none); setting it is SetValue.</summary>
		public string this[string name]
		{
			get { return GetValue(name); }
			set { SetValue(name, value); }
		}

		public void SetValue(HeaderKeys key, string value)
		{
			SetValue(GetHeaderKeyName(key), value);
		}

		public void SetValue(HeaderKeys key, int value)
		{
			SetValue(GetHeaderKeyName(key), value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>The header's values by name (names compare without case), as a filter reads a value the keys do not name.</summary>
		public static explicit operator Dictionary<string, string>(MailHeader header)
		{
			return header == null ? null : new Dictionary<string, string>(header._Values, StringComparer.OrdinalIgnoreCase);
		}

		public void SetValue(string name, string value)
		{
			if (value == null)
				Remove(name);
			else
				Add(name, value);
		}

		public string GetValue(HeaderKeys key)
		{
			return GetValue(GetHeaderKeyName(key), null);
		}

		public string GetValue(HeaderKeys key, string defaultValue)
		{
			return GetValue(GetHeaderKeyName(key), defaultValue);
		}

		public string GetValue(string name)
		{
			return GetValue(name, null);
		}

		public string GetValue(string name, string defaultValue)
		{
			string value;
			return _Values.TryGetValue(name, out value) ? value : defaultValue;
		}

		public bool ContainsKey(HeaderKeys key)
		{
			return ContainsKey(GetHeaderKeyName(key));
		}

		public bool ContainsKey(string name)
		{
			return _Values.ContainsKey(name);
		}

		public void Remove(HeaderKeys key)
		{
			Remove(GetHeaderKeyName(key));
		}

		public void Remove(string name)
		{
			if (_Values.Remove(name))
				_Order.RemoveAll(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The values in the order they were added (a header can be written as a collection initializer).</summary>
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
		{
			foreach (string name in _Order)
				yield return new KeyValuePair<string, string>(name, _Values[name]);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>The header written as the block that goes in front of the body.</summary>
		public byte[] GetBlock()
		{
			StringBuilder text = new StringBuilder(BlockStart).Append(LineEnd);
			foreach (string name in _Order)
				text.Append(name).Append('=').Append(_Values[name].Replace("\r", " ").Replace("\n", " ")).Append(LineEnd);
			text.Append(LineEnd);
			return Encoding.GetEncoding(_CodePage).GetBytes(text.ToString());
		}

		/// <summary>
		/// Reads the header block at the start of <paramref name="data"/> into this header (its values replace the
		/// ones held) and hands back the body that follows it; false, and the data unchanged, where no block stands there.
		/// </summary>
		public bool ParseBlock(byte[] data, out byte[] body)
		{
			body = data;
			if (data == null)
				return false;
			Encoding encoding = Encoding.GetEncoding(_CodePage);
			byte[] start = encoding.GetBytes(BlockStart + LineEnd);
			if (data.Length < start.Length)
				return false;
			for (int i = 0; i < start.Length; i++)
				if (data[i] != start[i])
					return false;
			int pos = start.Length;
			List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
			while (true)
			{
				int end = IndexOfLineEnd(data, pos);
				if (end < 0)
					return false;
				if (end == pos)
				{
					pos += 2;
					break;
				}
				string line = encoding.GetString(data, pos, end - pos);
				int eq = line.IndexOf('=');
				if (eq <= 0)
					return false;
				values.Add(new KeyValuePair<string, string>(line.Substring(0, eq), line.Substring(eq + 1)));
				pos = end + 2;
			}
			_Values.Clear();
			_Order.Clear();
			foreach (KeyValuePair<string, string> value in values)
				Add(value.Key, value.Value);
			body = new byte[data.Length - pos];
			Buffer.BlockCopy(data, pos, body, 0, body.Length);
			return true;
		}

		private static int IndexOfLineEnd(byte[] data, int from)
		{
			for (int i = from; i + 1 < data.Length; i++)
				if (data[i] == (byte)'\r' && data[i + 1] == (byte)'\n')
					return i;
			return -1;
		}

		private T GetEnum<T>(string name, T defaultValue) where T : struct
		{
			T value;
			return Enum.TryParse(GetValue(name), out value) ? value : defaultValue;
		}

		public enum HeaderKeys
		{
			ReqType,
			DocType,
			MessageID,
			FileIDGroup,
			Sender,
			SenderEdrpou,
			SenderTin,
			FileExtOrg,
			DocDate,
			Recipient,
			GovTypeId,
			RecipGovTypeId,
			RecipTin,
			RecipOrg,
			GovTypeName,
			SdoNum,
			FinalReceipt,
			BITResult,
			ProgramType,
			SdoType,
			HDR_MivenoStructFIODST,
			HDR_MivenoStructTINSRC,
			HDR_MivenoStructFIOSRC,
			HDR_MivenoStructSenderFIO,
			HDR_FILENAME,
			HDR_MivenoStructAddrID,
			HDR_MivenoStructTIN,
			HDR_MivenoStructFIO,
			HDR_DT,
			HDR_TS_ID_F,
			HDR_OriginalKvtCode,
			HDR_Place,
			HDR_Law,
			HDR_CD,
			HDR_DeclDate,
			HDR_OrigFileName,
			HDR_RevokeID,
			HdrSndDate,
			HdrCorepRefFName,
			HdrAddHeader,
			HdrRcvEDRPOU,
			HdrAddHeader2,
			HdrCancFunction,
			HdrDocNum,
			HdrRcvDate,
			HdrFName,
			HdrSubject,
			HdrRejFlag,
			HdrCampaccept,
			HdrFinFlag,
			HdrSndOrgEDRPOU,
			HdrSndName,
			HdrKvtDateType,
			HdrSdoDocVer,
			HdrSndEDRPOU,
			HdrOtherFlags,
			HdrKvtDocType,
			HdrFileAtt,
			HdrExAttr3,
			GovFileName,
			SndrEDRPOU,
			EDRPOU,
			SndrDept,
			Dept,
			ChkContragent,
			FileName,
			SndrTm,
			RcvrTm,
			SdoDocVer,
			KvtStt,
			KvtSttID,
			RcvrDept,
			RcvrEDRPOU,
			DPARcvDt,
			SndrName,
			SndrEMail,
			RcvrEMail,
			RcvrName,
			CntFiles,
			DocCount,
			ProcSys,
			OrgCid,
			PortalCode,
			SenderEDRPOU,
			FileSendTime,
			ReceiverEDRPOU,
			MessageEDRPOU,
			ReceiverNativeFirmName,
			MailBoxAbbrev,
			Response_MailBoxAbbrev,
			Response_EDRPOU,
			MessageType,
			KvtForDHD,
			Subject,
			WebPostingMsgID,
			CodePage,
			SenderNativeFirmName,
			SynchMode,
			TemplateName,
			EdrpouTo,
			DepartTo,
			MELVILIADocId,
			ReceiverDivision,
			NeedMakeGNAUNotify,
			SenderDept,
			ReceiverDept,
			SrcFileName,
			ERPCode,
			ERPDept,
			ForwardRcpCode,
			Addressee,
			CompanyEDRPOUText,
			PartnerName,
			IN_FILE,
			DEPARMENT,
			SETTINGS,
			TECH,
			recipientEDRPOU,
			RecipientDepartmentName,
			Kvt_Position,
			SenderDepartmentName,
			H_POSITION,
			H_SENDCLASS,
			H_XML_NAME,
			yearend,
			check2230,
			partnercheck,
			dpainn,
			dpatime,
			KeyEmlMailRep,
			KeyMailToType,
			Doc_Name,
			Org_IDSrc,
			Org_IDDst,
			Org_NmSrc,
			Mail_Addr_Src,
			Doc_DCr,
			Doc_Format,
			FProgVer,
			FILECODE,
			ORGEDRPOU,
			FILENAME,
			ORGNAME,
			CERTSERIAL,
			CREATEDATETIME,
			LOTUSCDOCUMENTID,
			SRCFILENAME,
			UA_REPLY_TO_MTS,
			SentPrecise,
			DocName,
			DocCode,
			SenderCode,
			SenderName,
			RecipientEDRPOU,
			RecipientName,
			RcvMsgId,
			RcvEdrpou,
			SndEdrpou,
			SndDept,
			TypeIChange,
			Stage,
			RtfDocSendSttCode,
			HdrFILENAME,
			HdrFROPT,
			HdrTOOPT,
			HdrRECORG,
			HdrFROMADDR,
			HdrTOADDR,
			HdrIT0ADDR,
			HdrRETDATA,
			HdrSENDDATE,
			HdrRETFLAG,
			HdrRETCODE,
			HdrREASON,
			HdrPROV,
			HdrMSGTXTID,
			Edrpou,
			HdrKVTTYPE,
			TYPE,
			KvDsSendCnt,
			SendStt,
			SendDocType,
			NotationDigitalSignatureVerMonth,
			AppliedDigitalSignatureWidth,
			CommentForSigning,
			AdditionalDocumentType,
			RCVTYPE,
			TOID,
			FROMTITLE,
			FROMDOC,
			MESS_ID,
			FROMID,
			TOTITLE,
			MSGDATE,
			USECRYPT,
			DOCINFO,
			MessageContent,
			SenderNameRec,
			SenderFullAddress,
			SenderMailDate,
			CryptedMessageFile,
			sndrFILCOD,
			sndrRCVCOD,
			sndrFILNAM,
			rcvFILNAM,
			sndrINSDAT,
			sndrTOPATH,
			MHF_ExchangeFile,
			MHF_SndCode,
			MHF_OrigSndCode,
			MHF_OrigSndName,
			MHF_RecCode,
			MHF_CrtDatetime,
			MHF_OriginalDocSend,
			MessageName,
			FromNalogCode,
			SenderOrg,
			SenderOrgName,
			ToNalogCode,
			Timestamp,
			DocSubjNameDesc,
			DocumentName,
			ReceiverCode,
			SenderAddressType,
			SigningDateTime,
			Access,
			SrcUID,
			SrcUIDReal,
			SrcName,
			DstName,
			CrDate,
			FileMd5,
			HdrDocActVer,
			HdrCheckFlag,
			H_OUTFILENAME,
			H_SRCEDRPOU,
			H_DSTEDRPOU,
			H_FIRMNAME,
			H_SRCEMAIL,
			H_CERTSERIAL,
			H_DSTNAME,
			H_DSTEMAIL,
			H_CRTDATE,
			H_MSGTYPE,
			H_CLIENTTYPE,
			SignNum,
			OldCheckFlag,
			OrigFileName,
			OutId,
			CharCode,
			addresseeEDRPOU,
			addresseeDepartmentName,
			SenderAuthorName,
			SenderAuthorEmail,
			SendTime,
			Sdo_Version,
			Revocation_DocSignVersion,
			DocRouteTerminated,
			KVTTYPE,
			RCARDCODE,
		}

		public enum KvtDocType
		{
			Unknown,
			AnswErrFormat,
			KS_1_1,
			KS_1_2,
			KS_2_4,
			KS_2_5,
			KS_2_6,
			KS_3_1,
			KS_3_2,
			KS_3_3,
			KS_3_4,
			KS_3_5,
			QryDocument,
			AnswDocument,
			AnswCompany,
			ReplReject,
			ReplToReject,
			NAKL,
			htPOSTAM_DELIVER,
			htFMSG_DPA,
			htFMSG_Verify,
			htNALUPDCRYPT,
			htNALUPDCERT,
			htNALUNI,
			htNAKL,
			htNAKL_TYPED,
			htNAKL_DOT,
			htWMSG,
			EsdCollQuit,
			KvtDppNaklKvt20,
			ImpExpDeclaration,
			NaklKvt20,
			Nakl,
			NaklKvt,
			ACK_KVT_SDO,
			RPL_TORGPRED,
			Revocation,
			SignedReceived,
			KVT_READING_CONFIRMATION,
			RTFDocument,
			ProhibField,
			IntelNotAllowPrint,
			KVT_REJECT_DOC,
			KVT_RECEIPT_NKLD,
			KVT_RECEIPT_DOC,
			KVT_GOV_TICKET,
			PrivateApp,
			RepTransfered,
			RepDeferred,
			Sended,
			ModifiedAfterSent,
			NSIS_ZVIT_RTF,
			Export,
			DocAnsw,
			NaklDocType,
			DOC_AA_2_KVT,
			Naklad_2,
			Zvit,
			Act,
			ElRep,
			INP,
			/// <summary>A package whose body is an EDI container of a tax invoice with its receipts (NaklMailFilter imports it whole).</summary>
			doiPackageEDIContainer,
			/// <summary>Documents sent to the receiver for information (ZvitCorpGUI's incoming register sends them so).</summary>
			kdtInfo,
		}

		public enum StType
		{
			stFileStandart,
			Ack,
			ST_GOV_TICKET,
		}


		public enum IndexId
		{
			PersonLocalHost,
		}

		public enum MailTypeVs
		{
			ReesrtAttach,
		}
	}
}
