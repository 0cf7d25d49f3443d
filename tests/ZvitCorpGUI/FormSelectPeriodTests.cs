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

		/// <summary>
		/// A start of another period type rebuilds the end and the report's period in that type; the setup takes them so.
		/// </summary>
		[Fact]
		public void AQuarterChosenAsTheStartMakesTheEndAndTheReportQuarters()
		{
			using (new ServedObjects().Serve<IReps>("GetPeriodList", args => Enumerable.Range(1, 12)
				.Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m })
				.Concat(Enumerable.Range(1, 4).Select(q => new PeriodInfo { PerType = EPeriodType.Quarter, PerMonth = q * 3, PerName = "Q" + q, PerDesc = "Q" + q })).ToList()))
			{
				ConsolidationProperty cp = new ConsolidationProperty { PerDate = new DateTime(2024, 3, 1), PerType = EPeriodType.Month };
				using (FormSelectPeriod form = new FormSelectPeriod(cp))
				{
					var start = form.Controls.Find("uCEdPerBeg", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single();
					start.SelectedItem = start.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => ((PeriodInfo)i.DataValue).PerDesc == "Q1");

					Assert.Equal(EPeriodType.Quarter, cp.SrcBegPerType);
					Assert.Equal(EPeriodType.Quarter, cp.SrcEndPerType);
					Assert.Equal(new DateTime(2024, 3, 1), cp.SrcEndPerDate);
					Assert.Equal(EPeriodType.Quarter, cp.PerType);
					Assert.Equal(new DateTime(2024, 3, 1), cp.PerDate);
				}
			}
		}
	}
}
