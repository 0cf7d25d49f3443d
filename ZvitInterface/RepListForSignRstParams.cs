/*
 * The filter of reports listed for signing by organisation, part and period;
 * RepListForSignRstParams5 extends it without adding members.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RepListForSignRstParams
	{
		public long IDOrg;
		public int PartCode;
		public int PartSubSystem;
		/// <summary>
		/// Unset, both bounds stay DateTime.MinValue.
		/// </summary>
		public System.DateTime PerDateBeg;
		public System.DateTime PerDateEnd;
		public ZvitInterface.EPeriodType PerType;
		/// <summary>
		/// The signing states the list shows.
		/// </summary>
		public System.Collections.Generic.List<int> SignStates = new System.Collections.Generic.List<int>();
	}
}
