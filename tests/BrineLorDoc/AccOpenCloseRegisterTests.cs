using System;
using System.Collections.Generic;
using System.Data.Common;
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
using ZvitServerData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.BrineLorDoc
{
	/// <summary>
	/// The accounts' opening and closing view, past the licence check, as the main window's menu item runs it, over the server's
	/// IAccOpenClose and Reps on the PostgreSQL test database: its register lists the firm's account notices of the month, and
	/// the state chosen in its navigator narrows the register to the notices in that state; a month without notices, double-clicked
	/// in the year's totals, opens the register with all the states.
	/// </summary>
	public class AccOpenCloseRegisterTests
	{
		// Codes of this test's rows, far above what the sequences hand out.
		private const long Firm = 947000001;
		private const int Form = 947000001;

		[Fact]
		public void RegisterListsTheFirmsNoticesAndTheChosenStateNarrowsThem()
		{
			System.Transactions.Transaction.Current = null;
			DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			var reps = new global::ZvitPublishedObjects.Server.Reps();
			IZvData db = DataFactory.GetZInterface<IZvData>();
			using (DbConnection con = db.NewConnect())
			{
				db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
				db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Firm);
				db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
				db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'DPI20101', 'Повідомлення про відкриття рахунку')", "form", Form);
				db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '47000001', 'Перший банк')", "org", Firm);
			}
			// Two notices of the firm: one signed, one sent.
			var cards = new List<long>();
			foreach (DocSendStt stt in new[] { DocSendStt.Signed, DocSendStt.Sent })
			{
				long card = reps.CreateDocument(new DocCrtParam { IDOrg = Firm, OrgEDRPOU = "47000001", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CrtUserId = 1 });
				using (DbConnection con = db.NewConnect())
					db.Execute(con, "UPDATE CARD SET SENDSTT = @stt WHERE CODE = @card", "stt", (int)stt, "card", card);
				cards.Add(card);
			}
			Ctx ctx = Globals.Ctx;
			Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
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
						orgs.OrgShortList.AddOrgShortListRow(0, Firm, "", "47000001", "Перший банк", "Перший");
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
					services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
					var server = new global::ZvitPublishedObjects.Server.AccOpenClose();
					services.Add<IAccOpenClose>((method, args) => server.GetType().GetMethod(method).Invoke(server, args));

					using (var main = new FormMain())
					{
						main.Show();
						// What mnuAccOpenClose's handler runs once CanRunModule allows DOC_ACC_OPEN_CLOSE.
						UCAccOpenClose.Run(main);
						// the main window's refresh of the shown view, posted to its queue
						System.Windows.Forms.Application.DoEvents();
						var view = Assert.IsType<UCAccOpenClose>(main.TabUserControls.Single());
						// the month's row of the year's totals chosen, then the register's tab
						var year = (UltraGrid)Field(view, "ugYear");
						UltraGridRow monthRow = year.Rows.First(r => Convert.ToInt32(r.Cells["MONTH"].Value) == month.Month);
						year.ActiveRow = monthRow;
						year.Selected.Rows.Add(monthRow);
						var totals = (UltraTabStripControl)Field(view, "tcTotals");
						totals.ActiveTab = totals.Tabs["Rst"];

						var grid = ((UCAccOpenCloseRst2)Field(view, "_GalsaRix")).CurGrid;
						Assert.Equal(cards.OrderBy(c => c), grid.Rows.Select(r => Convert.ToInt64(r.Cells["CODE"].Value)).OrderBy(c => c));

						var nav = (UltraListView)Field(view, "lvNav");
						nav.Items.Cast<UltraListViewItem>().Single(i => i.Key == ((int)DocSendStt.Sent).ToString()).Activate();
						Assert.Equal(new[] { cards[1] }, grid.Rows.Select(r => Convert.ToInt64(r.Cells["CODE"].Value)).ToArray());

						// a month without notices double-clicked in the year's totals: the register with all the states
						year.ActiveRow = year.Rows.First(r => Convert.ToInt32(r.Cells["MONTH"].Value) != month.Month);
						view.GetType().GetMethod("ugYear_DoubleClickCell", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { year, null });
						Assert.Equal(((int)DocSendStt._NOT_DEFINED).ToString(), nav.ActiveItem.Key);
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
