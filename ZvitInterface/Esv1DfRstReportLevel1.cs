using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfRstReportLevel1
	{
		public ZvitInterface.DocFlags RepType;
		public ZvitInterface.DocSendStt SendStt;
		public bool IsVirtual;
	}
}
