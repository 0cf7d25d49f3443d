using System;

namespace ZvitInterface
{
	/// <summary>The parameters of an organisation's automatic processing common to all its jobs.</summary>
	[Serializable]
	public class AutoProcCommonParams
	{
		/// <summary>Milliseconds from the start of one pass over the jobs to the next.</summary>
		public int Interval;
		public bool UseOCSP_TSP;
		public bool UseGovTSP;
		public bool PrintDocRek;
	}
}
