using System;

namespace ZvitInterface
{
	/// <summary>One organisation taken into a consolidation (its card code, EDRPOU, department number and short name).</summary>
	[Serializable]
	public class ConsolidationOrgs
	{
		public long Code;
		public string EDRPOU;
		public string DEPT;
		public string ShortName;
	}
}
