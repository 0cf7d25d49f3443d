using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklMainTableItem
	{
		public string CHARCODE;
		public long CardCode;
		public System.DateTime? CorrPnDate;
		public string CorrPnNum;
		public System.DateTime DocDate;
		public string DocName;
		public string DocNum;
		public int ErpnFlg;
		public string FirmEdrpou;
		public string FirmName;
		public long FormCode;
		public int NAKL_N2_12;
		public string GrpId;
		public ZvitInterface.NaklMoveType NaklType;
		public string PartnerEdrpou;
		public string PartnerIpn;
		public System.DateTime PERDATE;
		public ZvitInterface.PartnerCheckDocResult PartnerCheckDocResultCur;
		public string PartnerName;
		public ZvitInterface.EPeriodType PERTYPE;
		public ZvitInterface.NaklProcSpeciality ProcType;
		public string ResponsiblePerson;
		public string ResponsiblePersonID;
		public bool RPError;
		public long? SEND_DPA;
		public long? SEND_PERSON;
		public ZvitInterface.DocSendStt SendStt;
		public ZvitInterface.MailAddrType Sender;
		/// <summary>The buyer's branch (the invoice's DEPT_POK field).</summary>
		public string DEPT_POK;
		/// <summary>The invoice's kind by its way (NAKL_TYPE of its card: 0 incoming, as the registers open them).</summary>
		public int NAKL_TYPE;

		/// <summary>The invoice's VAT sum (a D2 form with none is not signed before its sending, as RtfRstManager's send reads it).</summary>
		public decimal DocSumPdv;
		/// <summary>The sums of the invoice's columns 7 and 8 of its sections 6 and 7 (A6_7, A6_8, A7_7, A7_8).</summary>
		public double A6_7, A6_8, A7_7, A7_8;
		/// <summary>The partner's EDRPOU as the partner book resolved it, and what went wrong in that (null: nothing).</summary>
		public string ResolvedPartnerEdrpou;
		public RefBookUpdateError? Error;

		public NaklMainTableItem()
		{
		}

		/// <summary>The row of a document that the signer check looks at; a document with no date has DateTime.MinValue.</summary>
		public NaklMainTableItem(long cardCode, long formCode, string docName, string docNum, DateTime? docDate, string partnerName)
		{
			CardCode = cardCode;
			FormCode = formCode;
			DocName = docName;
			DocNum = docNum;
			DocDate = docDate ?? DateTime.MinValue;
			PartnerName = partnerName;
		}
	}
}
