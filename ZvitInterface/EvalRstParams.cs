using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The filter of the evaluation of goods and services by UKTZED codes: a month (IsPeriod, PerDate) or an interval,
	/// the route (0 all, 1 received, 2 sent), the counterparties' EDRPOU codes, the document kinds and statuses, and the
	/// line's codes when the details of one line are asked for (IsDetails).
	/// </summary>
	[Serializable]
	public class EvalRstParams
	{
		public int idOrg;
		public bool IsPeriod;
		public DateTime PerDate;
		public string PerName;
		public DateTime IntervalStart;
		public DateTime IntervalEnd;
		public int Route;
		public List<string> Partners = new List<string>();
		public List<string> Type = new List<string>();
		public Dictionary<string, string> StatusStt;
		public string UKTZED = string.Empty;
		public string ServiceCode = string.Empty;
		public string Description = string.Empty;
		public string Unit = string.Empty;
		public string InAccTab = string.Empty;
		public bool IsDetails;
		public bool IsRisk;
	}
}
