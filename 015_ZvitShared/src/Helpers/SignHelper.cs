using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The signing of a document's data and of its appendixes with a signer's key, through the crypto engine
	/// (UniCryptWrapper), and the checks of the signatures of what the journal keeps.
	/// </summary>
	public static class SignHelper
	{
		/// <summary>
		/// Signs the data with the key (its buffer, or its token) and certificate, with a time stamp unless ignoreTSP
		/// and the OCSP and time-stamp service when useOcspTsp, in the interop mode of the settings; CAdES when
		/// useCades. Returns the engine's result (0 is success) and the signed data. addToSigned (the data already
		/// holds signatures), the part of the form, the certificate-request flag, the firm, the subsystem, the remote
		/// signing and the last two options are the callers' account of the signature; the engine takes none of them.
		/// </summary>
		public static int MakeSignWithTSP(Ctx ctx, byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert,
			string sKeyPwd, bool addToSigned, ZFormPart formPart, bool ignoreTSP, bool isCertReq, long orgCode, SubSystems subSystem,
			bool remoteSign, bool useCades, bool option1, bool useOcspTsp)
		{
			return MakeSignWithTSP(ctx, data, out signedData, sKeyBuffer, token, cert, sKeyPwd, addToSigned, formPart, ignoreTSP, isCertReq,
				orgCode, subSystem, remoteSign, useCades, option1, false, useOcspTsp);
		}

		/// <summary>MakeSignWithTSP with a further option; result, when given, gets the engine's message of a failure.</summary>
		public static int MakeSignWithTSP(Ctx ctx, byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert,
			string sKeyPwd, bool addToSigned, ZFormPart formPart, bool ignoreTSP, bool isCertReq, long orgCode, SubSystems subSystem,
			bool remoteSign, bool useCades, bool option1, bool option2, bool useOcspTsp, StringBuilder result = null)
		{
			int res = UniCryptWrapper.MakeSign(data, out signedData, sKeyBuffer, token, cert, sKeyPwd, useOcspTsp, ctx.IdUser, !ignoreTSP,
				false, useCades, ObjHelper.GetGlobalConfig.InteropMode);
			if (res != 0)
				result?.Append(UniCryptWrapper.GetCryptErrorString(res));
			return res;
		}

		/// <summary>
		/// Signs every appendix of the card that has data with the keys of the signatures made, one after the other
		/// over the appendix's earlier signature, and stores each signed appendix (IAppendixRD.UpdateSignFile). A
		/// failure is written to the protocol and ends the signing with false.
		/// </summary>
		public static bool SignAttachments(Ctx ctx, long cardCode, List<DoneSignInfo> doneSignInfoList, StringBuilder signProto)
		{
			IAppendixRD appendixes = MELVILIAEnvironment.GetObject<IAppendixRD>();
			IEnumerable<RtfAppendixe> list = appendixes.GetAppendixesForDoc(cardCode);
			if (list == null || doneSignInfoList == null)
				return true;
			foreach (RtfAppendixe appendix in list)
			{
				if (appendix.Data == null)
					continue;
				byte[] data = appendix.Sign?.DataWithSign ?? appendix.Data;
				DoneSignInfo lastSign = null;
				foreach (DoneSignInfo doneSign in doneSignInfoList)
				{
					CertSk certSk = doneSign?.CertSk;
					if (certSk == null)
						continue;
					int res = UniCryptWrapper.MakeSign(data, out byte[] signedData, certSk.Sk, certSk.Token, certSk.Cert, certSk.Pwd, ObjHelper.GetGlobalConfig.InteropMode);
					if (res != 0)
					{
						signProto?.AppendLine("Помилка підписання " + appendix.FileName + ": " + UniCryptWrapper.GetCryptErrorString(res));
						return false;
					}
					data = signedData;
					lastSign = doneSign;
				}
				if (lastSign == null)
					continue;
				appendix.Sign = new RtfSign(appendix.Code)
				{
					DataWithSign = data,
					SignState = lastSign.SignState,
					SignerName = lastSign.SignerName ?? lastSign.CertSk.SignerName,
					SignerDrfo = lastSign.Drfo ?? lastSign.CertSk.CertDRFO
				};
				appendixes.UpdateSignFile(appendix.Sign, appendix.IsPDF);
			}
			return true;
		}

		/// <summary>
		/// The signing row (DOCSIGN) of a primary document received with its signatures, as the tax invoice's filter
		/// makes one: the file's name and signed body, no signature counted yet, the state of the firm's signing queue
		/// for the document's kind at the number of signers received (12 when none signed).
		/// </summary>
		public static ZvitData.RepDS.DOCSIGNDataTable CreateDocSignFromMail(long firmCode, long cardCode, string fileName, SDoc sDocType, byte[] body,
			List<UAExtCertInfo> signers)
		{
			var table = new ZvitData.RepDS.DOCSIGNDataTable();
			ZvitData.RepDS.DOCSIGNRow row = table.NewDOCSIGNRow();
			row.CODE = -1;
			row.CARDCODE = cardCode;
			row.SIGNNUM = 0;
			row.FILENAME = fileName;
			row.SIGNFILE = body;
			row.SIGNTYPE = 0;
			row.FILETYPE = (int)OperFileType.ft_TXTFile;
			row.TSPOCSP = 0;
			row.STATE = 12;
			if (signers != null && signers.Count > 0)
			{
				SignInfo[] queue = ObjHelper.SignSettings.GetSignInfoList(firmCode, SignSettHelper.GetFormPartForSDocType(sDocType));
				for (int i = 0; queue != null && i < queue.Length && i < signers.Count; i++)
					row.STATE = (int)RDUtils.GetSendSttForSignState(queue[i].SignState);
			}
			table.AddDOCSIGNRow(row);
			return table;
		}

		/// <summary>
		/// The pictures of the signatures and stamps placed on the document (IRTFs.GetDocImages), with who signed, in
		/// what state, for which route and side; for a firm at a position of a many-sided route (currentPosition > -1),
		/// only those of the sides up to its own (the signatures made so far) and those of no side.
		/// </summary>
		public static List<SignImageInfo> CollectDocImages(long cardCode, int currentPosition)
		{
			List<SignImageInfo> images = new List<SignImageInfo>();
			foreach (ZvitData.RTFTmplDS.RDIMAGERow row in ObjHelper.GetRTFs.GetDocImages(cardCode))
			{
				int side = row.IsSIDENull() ? -1 : row.SIDE;
				if (currentPosition > -1 && side > currentPosition)
					continue;
				images.Add(new SignImageInfo
				{
					Data = row.IsIMGDATANull() ? null : row.IMGDATA,
					SignState = row.IsSIGNSTATENull() ? default(DocSignState) : (DocSignState)row.SIGNSTATE,
					Drfo = row.IsDRFONull() ? null : row.DRFO,
					Name = row.IsSIGNERNAMENull() ? null : row.SIGNERNAME,
					PosName = row.IsSIGNERPOSNAMENull() ? null : row.SIGNERPOSNAME,
					Route = row.IsROUTENull() ? default(RTFDocRoute) : (RTFDocRoute)row.ROUTE,
					Side = side
				});
			}
			return images;
		}

		/// <summary>The appendixes of the document with their data and signatures (IAppendixRD.GetAppendixesForDoc).</summary>
		public static List<RtfAppendixe> GetAppendixesDataByDoc(long cardCode)
		{
			IEnumerable<RtfAppendixe> appendixes = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(cardCode);
			return appendixes == null ? new List<RtfAppendixe>() : appendixes.ToList();
		}

		/// <summary>
		/// Keeps the answers that were signed and carry no error with their cards (IRTFs.SaveUncompletedReply), so that a
		/// later sending finds them (IRTFs.GetUncompletedReply) instead of building them again.
		/// </summary>
		public static void SaveSignedReplies(IEnumerable<UncompletedReply> replies)
		{
			foreach (UncompletedReply reply in replies)
			{
				if (!reply.HasReplyError && reply.Body != null)
					ObjHelper.GetRTFs.SaveUncompletedReply(reply);
			}
		}

		/// <summary>The card of the document stored under the file name (IReps.GetCardCodeByFileName).</summary>
		public static long? GetCardCodeByFileName(string fileName)
		{
			return ObjHelper.GetReps.GetCardCodeByFileName(fileName);
		}

		/// <summary>
		/// The signatures of a journal operation's block (its transport header and packing stripped): NoSignatures where
		/// it is not signed, Valid where the crypto library checks the signature, CannotVerify where the library or the
		/// block is not there, Invalid where the check fails.
		/// </summary>
		public static VerificationOfSignatures ChekSignJournal(Ctx ctx, long journalOperCode)
		{
			byte[] data = ObjHelper.GetReps.GetCardJournalData(journalOperCode);
			if (data == null || data.Length == 0)
				return VerificationOfSignatures.CannotVerify;
			while (true)
			{
				MailHeader header = new MailHeader();
				byte[] body;
				if (!header.ParseBlock(data, out body) && DocOpParser.UnpackBlock(data, out body) != 0)
					break;
				data = body;
			}
			if (UniCryptWrapper.Buffer_GetType(data) != VALRERELBuffType.VALREREL_PKCS7_DATA)
				return VerificationOfSignatures.NoSignatures;
			int result = DocOpParser.SkipCadesSign(data, out byte[] content, null, ctx.SignCheckParams, ctx.IdUser);
			if (result == 0)
				return VerificationOfSignatures.Valid;
			return result == UniCryptWrapper.ErrLibraryNotLoaded ? VerificationOfSignatures.CannotVerify : VerificationOfSignatures.Invalid;
		}

		/// <summary>
		/// The signer of the document among its signatures: the first whose certificate is of the EDRPOU given and of a
		/// person (a DRFO, not the stamp's), else the first of that EDRPOU; null where none is.
		/// </summary>
		public static UAExtCertInfo? GetDocSignerCert(List<UAExtCertInfo> signers, string edrpou)
		{
			if (signers == null)
				return null;
			List<UAExtCertInfo> own = signers.Where(s => SameEdrpou(s.EDRPOU, edrpou)).ToList();
			if (own.Count == 0)
				return null;
			foreach (UAExtCertInfo signer in own)
				if (!string.IsNullOrEmpty(signer.DRFO))
					return signer;
			return own[0];
		}

		/// <summary>As for the certificates' details, over the signers a message's parsing gives.</summary>
		public static ZvitInterface.MessageParsingData.OpSigner GetDocSignerCert(List<ZvitInterface.MessageParsingData.OpSigner> signers, string edrpou)
		{
			if (signers == null)
				return null;
			List<ZvitInterface.MessageParsingData.OpSigner> own = signers.Where(s => s != null && SameEdrpou(s.EDRPOU, edrpou)).ToList();
			return own.FirstOrDefault(s => !string.IsNullOrEmpty(s.DRFO)) ?? own.FirstOrDefault();
		}

		private static bool SameEdrpou(string a, string b)
		{
			return string.Compare((a ?? string.Empty).Trim().TrimStart('0'), (b ?? string.Empty).Trim().TrimStart('0'), true) == 0;
		}
	}
}
