using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using PayGUI.PayTools.ReportSet;
using PayInterface;
using Tests.Station;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.PayGUI
{
    /// <summary>
    /// A report loaded through the main window's link with 1C (as the payroll's report set and the report editor load
    /// it) goes to the payroll's loader: a form it fills makes it start the payroll's environment for the firm (which
    /// has no payroll here: the server's IZrpInit over the test database finds none, so nothing is loaded); a form it does not fill is left as it is.
    /// </summary>
    public class PayReportLoadTests
    {
        // The firm's code, far above what the sequences hand out: no payroll parameters of it in the test database.
        private const long Firm = 920000841;

        [Fact]
        public void AReportLoadsFromThePayroll()
        {
            var asked = new System.Collections.Generic.List<string>();
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, Firm, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                services.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                var zrp = Activator.CreateInstance(Type.GetType("PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", true), true); // the server's, over the test database
                services.Add<IZrpInit>((method, args) => { asked.Add(method + " " + args[0]); return typeof(IZrpInit).GetMethod(method).Invoke(zrp, args); });

                using (var main = new FormMain())
                {
                    Assert.False(main.Interop1C.LoadDocument(Report("J0510106")));
                    Assert.Equal(new[] { "ExistFirm " + Firm }, asked);
                    Assert.True(main.Interop1C.ReloadDocument(Report("J0100115")));
                    Assert.Single(asked);
                }
            }
        }

        /// <summary>Налаштування → Звіти, Зберегти: a new report with no template is added, no template is sent for it,
        /// and its row takes the server's code (which a later delete uses).</summary>
        [Fact]
        public void ANewReportWithNoTemplateIsSavedAndTakesTheServersCode()
        {
            var templates = new List<int>();
            var edit = new ReportEdit();
            PayData.Reports.ZRPZVITRow row = edit.tabZvit.NewZRPZVITRow();
            row.CODE = 0; row.CHARCODE = "USER1"; row.NAME = "Звіт 1"; row.PARAM1 = true; row.PARAM2 = 0; row.ZVITZRP = 0;
            row.ZRPNOTDELETED = 0; row.NEEDCALCULATIONS = false; row.NEEDFONDS = false; row.NEEDPOSTINGS = false;
            row.ISCHANGE = 1; // added in this session, with no template
            edit.tabZvit.AddZRPZVITRow(row);
            using (new ServedObjects()
                .Serve<IPayReports>("GetReportCD", a => 0L)
                .Serve<IPayReports>("AddReport", a => 77)
                .Serve<IPayReports>("UpdReport", a => { templates.Add((int)a[0]); return null; }))
            {
                edit.SaveReports();
            }

            Assert.Equal(77, row.CODE);
            Assert.Empty(templates);
        }

        /// <summary>Налаштування → Звіти: a report copied twice gives two copies, and a click on the visibility (PARAM1) of
        /// the second copy flips that copy alone.</summary>
        [Fact]
        public void AReportCopiedTwiceGivesTwoCopiesWhoseVisibilityFlipsApart()
        {
            var source = new PayData.Reports.ZRPZVITDataTable();
            foreach (string[] report in new[] { new[] { "1", "G1", "" }, new[] { "2", "R1", "G1" } })
            {
                PayData.Reports.ZRPZVITRow row = source.NewZRPZVITRow();
                row.CODE = int.Parse(report[0]); row.CHARCODE = report[1]; row.NAME = report[1]; row.PART = report[2]; row.TMPL = "";
                row.PARAM1 = true; row.PARAM2 = 0; row.REPTYPE = 0; row.ZVITZRP = 0; row.ZRPNOTDELETED = 0; row.EXPANDED = 0;
                row.NEEDCALCULATIONS = false; row.NEEDFONDS = false; row.NEEDPOSTINGS = false; row.ISCHANGE = 0;
                source.AddZRPZVITRow(row);
            }
            const BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
            var mainWindow = global::ZvitClientInterface.Client.Globals.MainWindow;
            global::ZvitClientInterface.Client.Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)new MethodsTests.QuietMainWindow().GetTransparentProxy();
            // The payroll's units only colour the user's reports here; one loaded for no firm stands in for them.
            var env = global::PayGUI.PayEnv.Env.Instance();
            FieldInfo unitField = typeof(global::PayGUI.PayEnv.Env).GetField("unit", own);
            object unit = unitField.GetValue(env);
            unitField.SetValue(env, unit ?? System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(global::PayGUI.PayEnv.Units)));
            try
            {
                using (new ServedObjects()
                    .Serve<IPayReports>("GetReports", a => source)
                    .Serve<IPayReports>("GetReportCD", a => 2L)
                    .Serve<IPayReports>("GetTmpl", a => ""))
                using (var set = new ReportSet())
                {
                    var edit = (ReportEdit)typeof(ReportSet).GetField("RepEdit", own).GetValue(set);
                    var grid = (UltraGrid)typeof(ReportSet).GetField("ugReports", own).GetValue(set);
                    var bind = (BindingSource)typeof(ReportSet).GetField("dtbindRep", own).GetValue(set);
                    bind.DataSource = edit.GetReports(RepSubSystem.ALL, true, true, true, true);
                    grid.DataSource = bind;
                    string param1 = edit.tabZvit.PARAM1Column.ColumnName;

                    for (int copy = 0; copy < 2; copy++)
                    {
                        grid.ActiveCell = grid.Rows[0].ChildBands[0].Rows[0].Cells[param1];
                        typeof(ReportSet).GetMethod("copyReport", own).Invoke(set, null);
                    }
                    grid.DataSource = null; // the grid stand-in lists new child rows only when bound again
                    grid.DataSource = bind;
                    UltraGridRow second = grid.Rows[0].ChildBands[0].Rows[2];
                    typeof(ReportSet).GetMethod("ugReports_ClickCell", own).Invoke(set, new object[] { grid, new ClickCellEventArgs(second.Cells[param1]) });

                    Assert.Equal(new[] { true, true, false }, edit.tabZvit.Select(r => r.PARAM1));
                }
            }
            finally
            {
                unitField.SetValue(env, unit);
                global::ZvitClientInterface.Client.Globals.MainWindow = mainWindow;
            }
        }

        private static ZDocumentImplData Report(string charCode)
        {
            var cards = new RepDS();
            RepDS.CARDRow card = cards.CARDTable.NewCARDRow();
            card.CODE = 22; card.CHARCODE = charCode; card.IDORG = Firm; card.PERDATE = new DateTime(2026, 3, 1); card.PERTYPE = 1;
            cards.CARDTable.AddCARDRow(card);
            return new ZDocumentImplData { FCardCode = 22, FCardData = card };
        }
    }
}
