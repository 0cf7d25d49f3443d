using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfRstReport
	{
		public long? CardCode;
		public string CharCode;
		public int Consoled;
		public long FormCode;
		public bool IsVirtual;
		public System.DateTime? PerDate;
		public ZvitInterface.EPeriodType PerType;
		public ZvitInterface.DocFlags RepType;
		public ZvitInterface.DocSendStt SendStt;
		public int Status;
	}
}
