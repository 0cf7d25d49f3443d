using System;
using System.Collections.Generic;
using ezvit;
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
