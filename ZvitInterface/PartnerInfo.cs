using System;

namespace ZvitInterface
{
	[Serializable]
	public class PartnerInfo
	{
		public bool Altered;
		public ZvitInterface.PartnerInfo[] AlternativeResolved;
		public System.DateTime? BankLicEndDate;
		public long CardCode;
		public ZvitInterface.PartnerCertState CertState;
		public bool CheckManualUpdateEdrpou;
		public string CodeNds;
		/// <summary>The number of the VAT payer's certificate, as the VAT register gives it.</summary>
		public string SVD;
		public bool CreatedDuringEDKCheck;
		public bool DFDenied;
		/// <summary>The date of the central directory's record of the partner; none when the directory has no record.</summary>
		public System.DateTime? DateFrom;
		/// <summary>When the partner was added to the address book.</summary>
		public System.DateTime? AddDate;
		public string Dept;
		public ZvitInterface.PartnerCheckDocResult DocCheckResult;
		public System.DateTime? DocDate;
		public bool DocWithKvt;
		public string EDRPOU;
		public string ErrorMessage;
		public string FileName;
		public long FormCode;
		public bool FriendOrFoeVerifFailed;
		public string IPN;
		public bool IsAdding;
		public bool IsFailed;
		public bool IsFailedAnyReason;
		public bool IsInfoUpdated;
		public bool IsNerezident;
		public bool IsNotUpdated;
		public System.DateTime LastCertifCheck;
		public ZvitInterface.NaklMoveType MoveType;
		public string Name;
		public string Nerezident_Num;
		public long PartnerId;
		public System.DateTime PartnerQrySendDate;
		public bool ProcessFinished;
		public ZvitInterface.PartnerQryStatus QryStt;
		public ZvitInterface.PartnerInfo ResolvedPartner;
		public bool SendDocUrl;
		public string ShotName;
		public ZvitInterface.PartnerSyncResult SyncStatus;
		public System.DateTime? UpdateDate;
		public ZvitInterface.RefBookUpdateError UpdateError;
		public bool UpdatedFromCertif;
		public bool UpdatedFromEDK;
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> UpdatedRecords;
		/// <summary>The partner's data field by field (name, code, branch, address, ...), as the document or the directory holds it.</summary>
		public System.Collections.Generic.Dictionary<ZvitInterface.PartnerField, string> FieldValues = new System.Collections.Generic.Dictionary<ZvitInterface.PartnerField, string>();
		public System.DateTime stDate;

		public PartnerInfo()
		{
		}

		/// <summary>A field of the partner's data; null when it holds none.</summary>
		public string this[ZvitInterface.PartnerField field]
		{
			get
			{
				string value;
				return FieldValues.TryGetValue(field, out value) ? value : null;
			}
			set { FieldValues[field] = value; }
		}

		/// <summary>Sets a field of the partner's data, as the indexer does (the bank statements give the partner by its code).</summary>
		public void AddValue(ZvitInterface.PartnerField field, string value)
		{
			FieldValues[field] = value;
		}

		/// <summary>
		/// The fields whose values differ between this partner and the one the directory resolved it to; none
		/// while it is not resolved.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.PartnerField> DiffFields
		{
			get
			{
				var res = new System.Collections.Generic.List<ZvitInterface.PartnerField>();
				if (ResolvedPartner == null)
					return res;
				foreach (ZvitInterface.PartnerField partnerField in Enum.GetValues(typeof(ZvitInterface.PartnerField)))
				{
					if (!FieldValues.ContainsKey(partnerField) && !ResolvedPartner.FieldValues.ContainsKey(partnerField))
						continue;
					if (!string.Equals(this[partnerField] ?? string.Empty, ResolvedPartner[partnerField] ?? string.Empty))
						res.Add(partnerField);
				}
				return res;
			}
		}

		/// <summary>The partner's EDRPOU is a code: 8, 9 or 10 digits (as the certificate request checks one).</summary>
		public bool ValidateByEdrpou()
		{
			return EDRPOU != null && System.Text.RegularExpressions.Regex.IsMatch(EDRPOU.Trim(), "^[0-9]{8,10}$");
		}

		/// <summary>The central directory holds a record of the partner (a date of its record).</summary>
		public bool ValidateByCentralRefBook()
		{
			return !IsMissingCentralRefBookInfo();
		}

		/// <summary>The partner's codes are usable: a valid EDRPOU, or, with none, a tax number of 10 or 12 digits.</summary>
		public bool Validate()
		{
			if (!string.IsNullOrEmpty(EDRPOU))
				return ValidateByEdrpou();
			return IPN != null && System.Text.RegularExpressions.Regex.IsMatch(IPN.Trim(), "^([0-9]{10}|[0-9]{12})$");
		}

		/// <summary>The central directory holds no record of the partner (no date of its record).</summary>
		public bool IsMissingCentralRefBookInfo()
		{
			return !DateFrom.HasValue;
		}

		/// <summary>
		/// The partner a primary document names, into <paramref name="target"/> (this one when null): its code from the
		/// document's field SIDE_EDRPOU_K and its name from SIDE_CD_K, as the RTF view posts them to the operation's
		/// row; the card is the document's.
		/// </summary>
		public void GetInfoFromRTFDoc(ZvitInterface.ZDocumentImplData docData, PartnerInfo target)
		{
			PartnerInfo info = target ?? this;
			info.CardCode = docData.FCardCode;
			MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
			foreach (MELVILIA.Document.MetaInfo.PropertyInfo propInfo in doc.Properties)
			{
				object value = doc.GetValue(propInfo);
				switch (propInfo.Name.ToUpper())
				{
					case "SIDE_EDRPOU_K":
						info.EDRPOU = value == null ? null : value.ToString();
						break;
					case "SIDE_CD_K":
						info.Name = value == null ? null : value.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// The partner of a tax invoice as its editor sends it: the seller's tax number (HKSEL) of an incoming invoice
		/// (NAKL_TYPE 0, as the invoices' monitor opens such in the incoming editor), the buyer's (HKBUY) of any other;
		/// the invoice's card, form and date. The status at the tax service changes nothing (no field here holds it).
		/// </summary>
		public static PartnerInfo GetInfoFromNaklDoc(ZvitInterface.ZDocumentImplData docData, NaklStatus status)
		{
			PartnerInfo info = new PartnerInfo();
			info.CardCode = docData.FCardCode;
			info.FormCode = docData.FormCode;
			MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
			string seller = null, buyer = null;
			bool incoming = false;
			foreach (MELVILIA.Document.MetaInfo.PropertyInfo propInfo in doc.Properties)
			{
				object value = doc.GetValue(propInfo);
				switch (propInfo.Name.ToUpper())
				{
					case "NAKL_TYPE":
						incoming = value != null && value != DBNull.Value && Convert.ToInt64(value) == 0;
						break;
					case "HKSEL":
						seller = value == null ? null : value.ToString();
						break;
					case "HKBUY":
						buyer = value == null ? null : value.ToString();
						break;
				}
			}
			info.MoveType = incoming ? NaklMoveType.Прихід : NaklMoveType.Витрата;
			info.IPN = incoming ? seller : buyer;
			return info;
		}

		/// <summary>The partner of the code and branch (dept) whose data is asked for.</summary>
		public PartnerInfo(string edrpou, string dept = null)
		{
			EDRPOU = edrpou;
			Dept = dept;
		}
	}
}
