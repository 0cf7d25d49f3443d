using System;

namespace ZvitInterface
{
	public enum Esv1DfRstReportLevel2
	{
		Checked,
	}
}
