using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>A row of the register that holds reports below it: an appendix with its reports.</summary>
	[Serializable]
	public class Esv1DfRstReportLevel2 : Esv1DfRstReport
	{
		public List<Esv1DfRstReport> ChildReps { get; set; }
		/// <summary>Whether the row is ticked in the register (the one column the user edits).</summary>
		public bool Checked { get; set; }
	}
}
