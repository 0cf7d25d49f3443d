using System;

namespace ZvitInterface
{
	[Serializable]
	public class NdsRegLimit
	{
		public System.DateTime ModDate;
		public decimal MonthAverageSum;
		public decimal CustomsSum;
		public decimal OutgoingNNSumNds;
		public decimal IncomingNNSumNds;
		public decimal Excess;
		public decimal Compensation;
		public decimal Increment;
		public decimal ErrorSum;
		public decimal Refill;
	}
}
