using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfRstReportLevel1
	{
		public long? CardCode;
		public bool IsVirtual;
		public ZvitInterface.DocFlags RepType;
		public ZvitInterface.DocSendStt SendStt;
	}
}
