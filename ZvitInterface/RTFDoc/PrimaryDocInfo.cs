using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfo
	{
		public System.DateTime? DocDate;
		public ZvitInterface.RTFDoc.RTFDocRoute RtfRoute;
		public bool ExpressNotif;
		public bool HasInternalData;
		public bool OnlyHref;
		public int FormCode;
		public int CheckPartnerResult;
		public int SideSign;
		public int SendStt;
		public long Code;
		public string DocPtnName;
		public string ContactEmail;
		public string DocId;
		public string Edrpou;
		public string Dept;
		public string OutId;
		public string GUID;
		public string DocNum;
		public string CharCode;
		public string DocName;
	}
}
