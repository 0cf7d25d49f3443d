using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Tests.Station;
using Xunit;
using BrineLorDoc.AccOpenClose;
using MelleLia;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.BrineLorDoc
{
	/// <summary>
	/// The accounts' opening and closing view, past the licence check, as the main window's menu item runs it: its register lists the firm's account
	/// notices of the month from the server, and the state chosen in its navigator is the one the server is asked the
	/// documents of, so the register shows only those.
	/// </summary>
	public class AccOpenCloseRegisterTests
	{
		[Fact]
		public void RegisterListsTheFirmsNoticesAndTheChosenStateNarrowsThem()
		{
			Ctx ctx = Globals.Ctx;
			Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
			SubSystemAccess.ResetCache();
			try
			{
				using (var services = new FakeServices())
				{
					services.Add<IOrg>((method, args) =>
					{
						if (method == "GetOrgDateBeg")
							return new DateTime(2019, 1, 1);
						var orgs = new OrgDS();
						orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Bank", "First");
						return orgs;
					});
					// the licence stand-in: every module refused
					services.Add<IProtect>((method, args) =>
					{
						if (method != "CanRunModule")
							args[5] = null;
						return false;
					});
					services.Add<IManageRolesData>((method, args) =>
						method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
					services.Add<IUser>((method, args) => method == "CheckUserAdministrator" ? (object)true : null);
					services.Add<IReps>((method, args) =>
					{
						if (method == "GetPeriodList")
							return Enumerable.Range(1, 12).Select(m => new PeriodInfo { PerType = EPeriodType.Month, PerMonth = m, PerName = "M" + m, PerDesc = "M" + m }).ToList();
						// The notices' form is unknown here: the properties panel stays empty.
						if (method == "GetFormInfo")
							return false;
						throw new NotSupportedException(method);
					});
					// Two notices of the firm: one signed, one sent.
					var docs = new[] { new { Code = 1L, Stt = DocSendStt.Signed }, new { Code = 2L, Stt = DocSendStt.Sent } };
					var asked = new List<int>();
					services.Add<IAccOpenClose>((method, args) =>
					{
						switch (method)
						{
							case "GetYearTotals":
								args[2] = new AccOpenDS();
								args[3] = new AccOpenDS();
								return null;
							case "GetAccOpenCloseRstCnt":
								var cnt = new AccOpenCloseRstDS();
								cnt.Rst101Cnt.Rows.Add((int)DocSendStt.ALL, "Усі", docs.Length);
								foreach (var d in docs)
									cnt.Rst101Cnt.Rows.Add((int)d.Stt, d.Stt.ToString(), 1);
								return cnt;
							case "GetAccOpenCloseRst":
								Assert.Equal(11L, args[0]);
								Assert.Equal("DPI20101", args[3]);
								int stt = (int)args[4];
								asked.Add(stt);
								var rst = new AccOpenCloseRstDS();
								foreach (var d in docs.Where(d => stt == (int)DocSendStt.ALL || (int)d.Stt == stt))
								{
									AccOpenCloseRstDS.RstRow row = rst.Rst.NewRstRow();
									row.CODE = d.Code;
									row.FORM = 7001;
									row.CHARCODE = "DPI20101";
									row.PERTYPE = (int)EPeriodType.Month;
									row.PERDATE = (DateTime)args[2];
									row.SENDSTT = (int)d.Stt;
									row.C_DOC_FNAME = "@F" + d.Code + ".XML";
									rst.Rst.AddRstRow(row);
								}
								return rst;
						}
						throw new NotSupportedException(method);
					});

					using (var main = new FormMain())
					{
						// What mnuAccOpenClose's handler runs once CanRunModule allows DOC_ACC_OPEN_CLOSE.
						UCAccOpenClose.Run(main);
						var view = Assert.IsType<UCAccOpenClose>(main.TabUserControls.Single());
						var totals = (UltraTabStripControl)Field(view, "tcTotals");
						totals.ActiveTab = totals.Tabs["Rst"];

						var grid = ((UCAccOpenCloseRst2)Field(view, "_GalsaRix")).CurGrid;
						Assert.Equal(new[] { "1", "2" }, grid.Rows.Select(r => Convert.ToString(r.Cells["CODE"].Value)).ToArray());

						var nav = (UltraListView)Field(view, "lvNav");
						nav.Items.Cast<UltraListViewItem>().Single(i => i.Key == ((int)DocSendStt.Sent).ToString()).Activate();

						Assert.Equal((int)DocSendStt.Sent, asked.Last());
						Assert.Equal(new[] { "2" }, grid.Rows.Select(r => Convert.ToString(r.Cells["CODE"].Value)).ToArray());
					}
				}
			}
			finally
			{
				Globals.Ctx = ctx;
				SubSystemAccess.ResetCache();
			}
		}

		private static object Field(object view, string name)
		{
			return view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
		}
	}
}
