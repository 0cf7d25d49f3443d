using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The filter of the bank statements' register (IAppendixRD.GetStatementsDS): the firm, the period, the direction
	/// (1 incoming, 2 outgoing, null both), the recycle bin, the partner's EDRPOU as an SQL list and the chosen
	/// partners' EDRPOUs (quoted for SQL).
	/// </summary>
	[Serializable]
	public class AppendixRstParams
	{
		public long idorg;
		public DateTime datebeg;
		public DateTime dateend;
		public int? route;
		public bool? inTrash;
		public string PtnEDRPOU;
		public List<string> EdrpouPartners;
	}
}
