using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklMainTableItem
	{
		public string CHARCODE;
		public long CardCode;
		public System.DateTime CorrPnDate;
		public System.DateTime? DocDate;
		public string DocName;
		public int ErpnFlg;
		public long FormCode;
		public int NAKL_N2_12;
		public ZvitInterface.NaklMoveType NaklType;
		public string PartnerEdrpou;
		public string PartnerIpn;
		public System.DateTime PERDATE;
		public ZvitInterface.PartnerCheckDocResult PartnerCheckDocResultCur;
		public string PartnerName;
		public ZvitInterface.NaklProcSpeciality ProcType;
		public string ResponsiblePerson;
		public int SEND_DPA;
		public ZvitInterface.DocSendStt SendStt;
		public ZvitInterface.MailAddrType Sender;
	}
}
