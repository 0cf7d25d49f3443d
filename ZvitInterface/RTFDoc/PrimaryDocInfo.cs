using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfo
	{
		public string CharCode;
		public ZvitInterface.PartnerCheckDocResult CheckPartnerResult;
		public long Code;
		public string ContactEmail;
		public string Dept;
		public System.DateTime? DocDate;
		/// <summary>The document's date as the event log writes it (dd.MM.yyyy); empty without a date.</summary>
		public string DocDateS { get { return DocDate.HasValue ? DocDate.Value.ToString("dd.MM.yyyy") : string.Empty; } }
		public string DocId;
		public string DocName;
		public string DocNum;
		public string DocPtnName;
		public ZvitData.RepDS.DOCSIGNDataTable DocSignTable;
		public string Edrpou;
		public bool ExpressNotif;
		public int FormCode;
		public string GrpId;
		public string GUID;
		public bool HasInternalData;
		public string OWNEREDRPOU;
		public bool OnlyHref;
		public string OutId;
		public string PortalCode;
		public ZvitInterface.RTFDoc.RTFDocRoute RtfRoute;
		/// <summary>The document's type (SDOCTYPE of its card, an SDoc value).</summary>
		public short SDoc;
		public ZvitInterface.DocSendStt SendStt;
		public int SideSign;
		/// <summary>Why the document cannot be handled (its card lacks what it needs); null when it can.</summary>
		public string ErrorText;
		/// <summary>This firm's line in a many-sided document's route; -1 when none.</summary>
		public int CurrentPosition = -1;
		/// <summary>A tax invoice's exchange code and its states with the partner and the tax office (null: none yet).</summary>
		public ZvitInterface.DocFlow.DFXchgCode? XChgCode;
		public ZvitInterface.NaklStatus? SendPersonStatus;
		public ZvitInterface.NaklStatus? SendDPAStatus;
		public ZvitInterface.NaklProcSpeciality ProcSpec;

		/// <summary>The document's name with its number and date, as the logs name it.</summary>
		public string FullName { get { return (DocName + " №" + DocNum + " від " + DocDateS).Trim(); } }

		/// <summary>The partner the document goes to, as the document names it (its EDRPOU, department and name).</summary>
		public PartnerInfo GetPartnerInfo()
		{
			PartnerInfo partnerInfo = new PartnerInfo();
			partnerInfo.EDRPOU = Edrpou;
			partnerInfo.Dept = Dept;
			partnerInfo.Name = DocPtnName;
			partnerInfo.CardCode = Code;
			partnerInfo.FileName = DocName;
			partnerInfo.DocDate = DocDate;
			partnerInfo.FormCode = FormCode;
			return partnerInfo;
		}
	}
}
