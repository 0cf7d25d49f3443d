using System;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The waybill register (a V2 register over UCRstBase): past the licence check (what the main window's item runs once
    /// the licence allows its module), through the server's objects on the PostgreSQL database, it opens on the period
    /// panel's month (this one: the panel has no period kinds) and lists the organisation's waybills of that month.
    /// </summary>
    public class WayBillRstTests
    {
        private const long Org = 920000701, Card = 920000710;

        [Fact]
        public void TheRegisterOpensWithTheMonthsWaybills()
        {
            // a waybill of this month and one of a year ago
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            var days = new[] { DateTime.Today, DateTime.Today.AddYears(-1) };
            for (int i = 0; i < days.Length; i++)
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'ТТН')",
                    "card", Card + i, "org", Org, "date", days[i]);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, TTN_NUM) VALUES (@card, @org, 2, @sdoc, @date, @num, @num)",
                    "card", Card + i, "org", Org, "sdoc", (int)SDoc.TONRegSingle, "date", days[i], "num", "ТТН-" + (i + 1));
            }
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    var server = (IDFDocsV2)Activator.CreateInstance(Type.GetType("ZvitDocFlowServer.Rst.V2.DFDocsMgrV2, ZvitDocFlowServer", true));
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        // shown, as the program shows it, so that the register's tab loads
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list,
                        // another test's where the database holds more)
                        Globals.LoadOrgParams(Org);
                        // What mnuWayBillRst's handler runs once CanRunModule allows GalsaRixWayBill.
                        UCWayBillRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCWayBillRst>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(new[] { "ТТН-1" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            }
        }

        /// <summary>
        /// The previous row read again after another one became current: its waybill, gone from the server (deleted
        /// elsewhere), leaves the list, and the current row stays (the current row was deleted instead).
        /// </summary>
        [Fact]
        public void ARefreshedRowGoneFromTheServerLeavesTheListNotTheCurrentOne()
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            for (int i = 0; i < 2; i++)
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'ТТН')",
                    "card", Card + i, "org", Org, "date", DateTime.Today);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, TTN_NUM) VALUES (@card, @org, 2, @sdoc, @date, @num, @num)",
                    "card", Card + i, "org", Org, "sdoc", (int)SDoc.TONRegSingle, "date", DateTime.Today, "num", "ТТН-" + (i + 1));
            }
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    var server = (IDFDocsV2)Activator.CreateInstance(Type.GetType("ZvitDocFlowServer.Rst.V2.DFDocsMgrV2, ZvitDocFlowServer", true));
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.LoadOrgParams(Org);
                        UCWayBillRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCWayBillRst>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        var bs = (System.Windows.Forms.BindingSource)typeof(UCWayBillRst).GetProperty("BSDocs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(rst);
                        var rows = grid.Rows.Select(r => ((System.Data.DataRowView)r.ListObject).Row).ToList();
                        var gone = rows.Single(r => (string)r["DOCNUM"] == "ТТН-1");
                        bs.Position = rows.FindIndex(r => (string)r["DOCNUM"] == "ТТН-2");
                        global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE CARDCODE = @card", "card", Card);
                        global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
                        // what the properties' end of reading runs on the row left (_PrevRow)
                        typeof(UCWayBillRst).GetMethod("RefreshRecord", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(rst, new object[] { gone });
                        Assert.Equal(new[] { "ТТН-2" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            }
        }
    }
}
