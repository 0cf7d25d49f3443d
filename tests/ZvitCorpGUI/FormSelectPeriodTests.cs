using System;
using System.Linq;
using Xunit;
using ZvitCorpGUI.Consolidate;
using ZvitInterface;

namespace Tests.ZvitCorpGUI
{
	/// <summary>
	/// The period of a consolidation whose period is asked at its run: with no source period kept, the dialog starts the
	/// source period, its start and its end, at the report's period.
	/// </summary>
	public class FormSelectPeriodTests
	{
		[Fact]
		public void SourcePeriodStartsAtTheReportPeriod()
		{
			using (new ServedObjects().Serve<IReps>("GetPeriodList", args => Enumerable.Range(1, 12)
				.Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList()))
			{
				ConsolidationProperty cp = new ConsolidationProperty { PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month };
				using (FormSelectPeriod form = new FormSelectPeriod(cp))
				{
					Assert.Equal(EPeriodType.Month, cp.SrcBegPerType);
					Assert.Equal(new DateTime(2024, 3, 1), cp.SrcBegPerDate);
					Assert.Equal(new DateTime(2024, 3, 1), cp.SrcEndPerDate);
					Assert.Equal(new DateTime(2024, 3, 1), cp.PerDate);
				}
			}
		}
	}
}
