using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfRstReport
	{
		public long? CardCode;
		public ZvitInterface.EPeriodType PerType;
		public ZvitInterface.DocFlags RepType;
		public ZvitInterface.DocSendStt SendStt;
		public bool IsVirtual;
		public int Status;
		public int Consoled;
		public long FormCode;
	}
}
