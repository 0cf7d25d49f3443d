using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using BrineLorDoc.AccOpenClose;
using Tests.ZvitCorpGUI;
using ZvitInterface;

namespace Tests.BrineLorDoc
{
	/// <summary>
	/// The automatic processing's settings of the account opening and closing documents make their page, and the page
	/// shows them: with no period chosen it takes the current month, and "all dates" turns the month and year off.
	/// </summary>
	public class AutoSendSettPageTests
	{
		[Fact]
		public void PageTakesTheCurrentMonthWhenNoPeriodIsChosenAndAllDatesTurnsThePeriodOff()
		{
			using (new ServedObjects().Serve<IReps>("GetPeriodList", args => Enumerable.Range(1, 12)
				.Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m }).ToList()))
			{
				AutoSendSett sett = new AutoSendSett();
				using (UCAutoSendSett page = Assert.IsType<UCAutoSendSett>(sett.CreateControl(null)))
				{
					page.DataBind();
					Assert.Equal(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), sett.PerDate);
					Assert.True(page.Controls.Find("cbMonth", true)[0].Enabled);
				}

				sett.DateAll = true;
				using (UCAutoSendSett page = (UCAutoSendSett)sett.CreateControl(null))
				{
					page.DataBind();
					Assert.False(page.Controls.Find("cbMonth", true)[0].Enabled);
					Assert.False(page.Controls.Find("cbYear", true)[0].Enabled);
				}
			}
		}
	}
}
