using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfo
	{
		public string CharCode;
		public int CheckPartnerResult;
		public long Code;
		public string ContactEmail;
		public string Dept;
		public System.DateTime? DocDate;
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
		public string SDoc;
		public ZvitInterface.DocSendStt SendStt;
		public int SideSign;
	}
}
