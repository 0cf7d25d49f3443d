using System;
using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitInterface
{
	/// <summary>
	/// The contribution reports' rules tell a report's tab by the form's character code (E0RTTV01) and take the form of a
	/// tab for a period from the forms register: the newest version it holds for the period.
	/// </summary>
	public class ContibutionFuncTests
	{
		[Fact]
		public void TabsAreToldByTheCharacterCode()
		{
			Assert.True(ContibutionFunc.IsTab6Contribution4("E0406I01"));
			Assert.False(ContibutionFunc.IsTab6Contribution4("E0407I01"));
			Assert.True(ContibutionFunc.IsYrlContribution5("E0500D01"));
			Assert.True(ContibutionFunc.IsContributionFormYrl("E0600H01"));
			Assert.False(ContibutionFunc.IsContributionFormYrl("E0601H01"));
			Assert.True(ContibutionFunc.IsTab1Contribution7_Old("E0701D01"));
			Assert.False(ContibutionFunc.IsTab1Contribution7_Old("E0701E01"));
			Assert.True(ContibutionFunc.IsTab1Contribution7_New("E0701E01"));
			Assert.True(ContibutionFunc.IsContributionForm("P0800B01"));
			Assert.False(ContibutionFunc.IsContributionForm("J1201008"));
		}

		[Fact]
		public void TheFormOfAPeriodIsTheNewestVersionTheRegisterHoldsForIt()
		{
			var codes = new Dictionary<string, long> { { "E0500F01", 500 }, { "E0500D01", 400 } };
			var from2016 = new DateTime(2016, 1, 1);
			using (new ServedObjects()
				.Serve<IReps>("GetFormCodeByCHARCODE", args => codes.TryGetValue((string)args[0], out long code) ? code : 0L)
				.Serve<IReps>("GetFormInfo", args => (long)args[0] == 500 ? (DateTime)args[2] >= from2016 : (DateTime)args[2] < from2016))
			{
				Assert.Equal(400, ContibutionFunc.GetYrl5ByPeriod(new DateTime(2015, 3, 1), false));
				Assert.Equal(500, ContibutionFunc.GetYrl5ByPeriod(new DateTime(2017, 3, 1), false));
				Assert.Equal(0, ContibutionFunc.GetYrl6ByPeriod(new DateTime(2017, 3, 1)));
			}
		}
	}
}
