using System;
using System.Collections.Generic;
using System.Linq;
using ZvitData;
using ZvitInterface.RTFDoc;

namespace ZvitInterface
{
	/// <summary>
	/// Checks that the persons a firm's documents name as their signers hold the certificates of the firm's signing
	/// settings (the set of certificates of each area, its "complect"): a document whose signer matches no certificate
	/// of the set fails. The sets are read once from the server; the results stay by card until cleared.
	/// </summary>
	[Serializable]
	public class SignerChecker
	{
		public bool HasAtLeastOneSignerError;
		public bool FieldExists;

		private readonly long _FirmCode;
		private readonly string _FirmEdrpou;
		private readonly Dictionary<ZFormPartSubSys, List<CertInfo>> _Complects = new Dictionary<ZFormPartSubSys, List<CertInfo>>();
		private readonly Dictionary<long, ZFormPartSubSys> _PartByForm = new Dictionary<long, ZFormPartSubSys>();
		private readonly Dictionary<long, List<CertInfo>> _Acceptable = new Dictionary<long, List<CertInfo>>();
		private readonly HashSet<long> _Failed = new HashSet<long>();

		public SignerChecker()
		{
		}

		public SignerChecker(long firmCode, string firmEdrpou)
		{
			_FirmCode = firmCode;
			_FirmEdrpou = firmEdrpou;
		}

		/// <summary>
		/// The certificates of the area's signing settings; null when the settings name no signer there (then any
		/// signer passes).
		/// </summary>
		public List<CertInfo> GetComplect(ZFormPartSubSys part)
		{
			List<CertInfo> complect;
			if (_Complects.TryGetValue(part, out complect))
				return complect;
			SignInfo[] stages = ObjHelper.SignSettings.GetSignInfoList(_FirmCode, part);
			if (stages != null && stages.Length > 0)
			{
				complect = new List<CertInfo>();
				foreach (SignInfo stage in stages)
				{
					foreach (CertDS.CERTIFRow row in ObjHelper.GetCert.GetCertifForSignInfo(_FirmEdrpou, stage, CertAppointment.Document))
					{
						complect.Add(new CertInfo
						{
							Serial = row.IsNull("SERIAL") ? null : row.SERIAL,
							SignerName = row.IsNull("NAME") ? null : row.NAME,
							CertDRFO = row.IsNull("DRFO") ? null : row.DRFO,
							CertEDRPOU = row.IsNull("EDRPOU") ? null : row.EDRPOU,
							SignState = stage.SignState,
						});
					}
				}
			}
			_Complects[part] = complect;
			return complect;
		}

		/// <summary>True when the set of certificates the documents of the form are checked against is empty.</summary>
		public bool CheckIsComplectEmpty(long formCode)
		{
			ZFormPartSubSys part;
			if (!_PartByForm.TryGetValue(formCode, out part))
				part = ZFormPartSubSys.Nakl;
			List<CertInfo> complect = GetComplect(part);
			return complect == null || complect.Count == 0;
		}

		/// <summary>
		/// Checks the signer of a document: true when the area has no set, or the signer's name matches a
		/// certificate of the set (those matching become the document's acceptable certificates).
		/// </summary>
		public bool AddItem(SignerInfo info)
		{
			_PartByForm[info.FormCode] = info.FormPart;
			List<CertInfo> complect = GetComplect(info.FormPart);
			_Failed.Remove(info.CardCode);
			_Acceptable.Remove(info.CardCode);
			if (complect == null)
				return true;
			List<CertInfo> matches = complect.Where(c => SameName(c.SignerName, info.SignerName)).ToList();
			if (matches.Count == 0)
			{
				_Failed.Add(info.CardCode);
				HasAtLeastOneSignerError = true;
				return false;
			}
			_Acceptable[info.CardCode] = matches;
			return true;
		}

		/// <summary>True when the document's signer failed its check.</summary>
		public bool IsFailed(long cardCode)
		{
			return _Failed.Contains(cardCode);
		}

		/// <summary>The certificates the document may be signed with; null when any certificate may sign it.</summary>
		public List<CertInfo> GetAcceptable(long cardCode)
		{
			List<CertInfo> certs;
			return _Acceptable.TryGetValue(cardCode, out certs) ? certs : null;
		}

		/// <summary>Forgets the checked documents.</summary>
		public void Clear()
		{
			_Failed.Clear();
			_Acceptable.Clear();
			_PartByForm.Clear();
			HasAtLeastOneSignerError = false;
			FieldExists = false;
		}

		/// <summary>
		/// Checks the signers a primary document names in its template's signer fields (SignerField): each filled
		/// one must match a certificate of the document's area; each that does not is written to the document's
		/// errors. True when all pass.
		/// </summary>
		public static bool CheckRTFSignerName(SignerChecker checker, ZDocumentImplData doc, long userId)
		{
			if (checker == null || doc == null)
				return true;
			RTFTemplate template = doc.GetRTFTemplate(userId);
			if (template == null || template.SignChekerFields.Count == 0)
				return true;
			checker.FieldExists = true;
			bool ok = true;
			foreach (string field in template.SignChekerFields)
			{
				object value = doc.GetDocumentInstance().GetValue(field);
				string name = value == null || value is DBNull ? null : value.ToString();
				if (string.IsNullOrWhiteSpace(name))
					continue;
				if (checker.AddItem(new SignerInfo(doc.FCardCode, doc.FormCode, doc.SubSystemType, name)))
					continue;
				ok = false;
				if (doc.ErrorInfo == null)
					doc.ErrorInfo = new DocErrorInfoList();
				doc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, field,
					"Підписант \"" + name + "\" не має сертифіката серед налаштувань підписання"));
				doc.FStatus = DocStatus.HasErrors;
			}
			return ok;
		}

		/// <summary>Names compare without case and runs of blanks.</summary>
		private static bool SameName(string a, string b)
		{
			return !string.IsNullOrWhiteSpace(a) && !string.IsNullOrWhiteSpace(b)
				&& string.Equals(Normalize(a), Normalize(b), StringComparison.OrdinalIgnoreCase);
		}

		private static string Normalize(string name)
		{
			return string.Join(" ", name.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
