using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The register's top row: the report's main part, its appendixes (Esv1DfRstReportLevel2) below it.</summary>
	[Serializable]
	public class Esv1DfRstReportLevel1 : Esv1DfRstReportLevel2
	{
		/// <summary>The reports below this one, at every level, that are not virtual.</summary>
		public List<Esv1DfRstReport> AllRealReps
		{
			get
			{
				var reps = new List<Esv1DfRstReport>();
				AddRealReps(ChildReps, reps);
				return reps;
			}
		}

		private static void AddRealReps(List<Esv1DfRstReport> children, List<Esv1DfRstReport> reps)
		{
			if (children == null)
				return;
			foreach (Esv1DfRstReport child in children)
			{
				if (!child.IsVirtual)
					reps.Add(child);
				AddRealReps((child as Esv1DfRstReportLevel2)?.ChildReps, reps);
			}
		}
	}
}
