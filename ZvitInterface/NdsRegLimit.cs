using System;

namespace ZvitInterface
{
	[Serializable]
	public class NdsRegLimit
	{
		public System.DateTime ModDate;
		public double MonthAverageSum;
		public double CustomsSum;
		public double OutgoingNNSumNds;
		public double IncomingNNSumNds;
		public double Excess;
		public double Compensation;
		public double Increment;
		public double ErrorSum;
		public double Refill;
		public ZvitInterface.DfsRegLimitInfo DfsRegInfo;

		/// <summary>
		/// The registration limit the register of invoices gives: the tax of the received invoices and the
		/// entered components, less the tax of the issued invoices.
		/// </summary>
		public double TotalNNSum
		{
			get
			{
				return IncomingNNSumNds - OutgoingNNSumNds + Compensation + CustomsSum + ErrorSum + Excess + Increment
					+ MonthAverageSum + Refill;
			}
		}
	}
}
