using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The excise registers over UCExciseLicenseRstBase (licences, fuel licences, equipment): past the licence check (what
    /// their menu items run once allowed), through the server's objects on the PostgreSQL database (ExciseLicense and the
    /// rest of the published objects), each lists the organisation's filing of its part of this month outside the bin.
    /// </summary>
    public class ExciseLicenseRstTests
    {
        private const long Firm = 920000321, Form = 920000322, Card = 920000323;

        /// <summary>
        /// The organisation with a filing of the register's part (FORM.SIGNCMPL) of this month outside the bin and one in the bin;
        /// the register's asks of the server's ExciseLicense are kept.
        /// </summary>
        private static List<ExciseLicenseRstParams> Serve(FakeServices services, ZFormPartSubSys part)
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Form);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@form, 'J0000001', 'Заява', @part)", "form", Form, "part", (int)part);
            for (int i = 0; i < 2; i++)
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, FORM, SENDSTT, STATUS, INTRASH, PERTYPE, PERDATE, MOVETYPE) VALUES (@card, @org, @form, 0, 0, @bin, @month, @date, 0)",
                    "card", Card + i, "org", Firm, "form", Form, "bin", i, "month", (int)EPeriodType.Month, "date", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM) VALUES (@card, @org, 2, 0, @date, @num)",
                    "card", Card + i, "org", Firm, "date", DateTime.Today, "num", "Л-" + (i + 1));
            }
            var server = new global::ZvitPublishedObjects.Server.ExciseLicense();
            var asked = new List<ExciseLicenseRstParams>();
            services.Add<IExciseLicense>((method, args) =>
            {
                asked.Add((ExciseLicenseRstParams)args[0]);
                return server.GetRstDS((ExciseLicenseRstParams)args[0]);
            });
            return asked;
        }

        /// <summary>
        /// The register's row-change timer (the program's own, not among its components) stopped and disposed, and its
        /// summary threads waited out: a summary posted to a grid already disposed would show its error in a later test.
        /// </summary>
        internal static void StopDelayTimer(object rst)
        {
            for (Type t = rst.GetType(); t != null; t = t.BaseType)
            {
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
                var timer = t.GetField("_DelayTimer", flags)?.GetValue(rst) as System.Windows.Forms.Timer;
                timer?.Dispose();
                foreach (string name in new[] { "waitThread", "activeThread" })
                    (t.GetField(name, flags)?.GetValue(rst) as System.Threading.Thread)?.Join(10000);
            }
        }

        private static void Opens<T>(Action run, GalsaRixTypes type, ZFormPartSubSys part, Action<T, List<ExciseLicenseRstParams>> more = null) where T : UCRstBase
        {
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            // the register keeps the user's last state group in the user's config (named before it knows its user): none kept yet
            foreach (string user in new[] { "0", "1", Globals.UserID.ToString() })
                global::ZvitClientInterface.UserConfig.SaveConfig(typeof(T).Name + Firm + "@" + user, new Dictionary<string, string>());
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    List<ExciseLicenseRstParams> asked = Serve(services, part);
                    using (var main = new FormMain())
                    {
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list);
                        // the register names its kept settings after it
                        Globals.LoadOrgParams(Firm);
                        // what the menu item runs once CanRunModule allows the register's subsystem
                        run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<T>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.All(asked, rp => Assert.Equal(type, rp.RstType));
                        // the rows' ask: outside the bin, the firm's
                        ExciseLicenseRstParams rows = asked.Last(rp => !rp.Summaries);
                        Assert.Equal(0, Convert.ToInt32(rows.Conditions.Single(c => c.Name == "INTRASH").Value));
                        Assert.Equal(Firm, Convert.ToInt64(rows.Conditions.Single(c => c.Name == "IDORG").Value));
                        Assert.Equal(new[] { "Л-1" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                        more?.Invoke(rst, asked);
                        StopDelayTimer(rst);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
            }
        }

        [Fact]
        public void TheLicenceRegisterListsItsFilings()
        {
            Opens<UCExciseLicenseRst>(UCExciseLicenseRst.Run, GalsaRixTypes.ExciseLicence, ZFormPartSubSys.RTFExcise);
        }

        /// <summary>
        /// The bin's filings are counted apart from All (which never shows them), and the bin's group, picked, asks the
        /// bin's filings alone, whatever their states.
        /// </summary>
        [Fact]
        public void TheBinIsCountedApartAndAskedAlone()
        {
            Opens<UCExciseLicenseRst>(UCExciseLicenseRst.Run, GalsaRixTypes.ExciseLicence, ZFormPartSubSys.RTFExcise, (rst, asked) =>
            {
                var nav = (UltraListView)rst.Controls.Find("ulvNav", true).Single();
                Assert.Equal(1, ((RstNavItem)nav.Items["All"].Value).Count);
                UltraListViewItem bin = nav.Items["InTrash"];
                Assert.Equal(1, ((RstNavItem)bin.Value).Count);
                int before = asked.Count;
                nav.ActiveItem = bin;
                for (int i = 0; i < 50 && asked.Count == before; i++)
                    System.Windows.Forms.Application.DoEvents();
                ExciseLicenseRstParams rows = asked.Last(rp => !rp.Summaries);
                Assert.Equal(1, Convert.ToInt32(rows.Conditions.Single(c => c.Name == "INTRASH").Value));
                Assert.DoesNotContain(rows.Conditions, c => c.Name == "SENDSTT" || c.Name == "STATUS");
                var grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                Assert.Equal(new[] { "Л-2" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
            });
        }

        [Fact]
        public void TheFuelLicenceRegisterListsItsFilings()
        {
            Opens<UCExciseLicenseFuelRst>(UCExciseLicenseFuelRst.Run, GalsaRixTypes.ELS_FENOTICE, ZFormPartSubSys.ELS_FUEL);
        }

        [Fact]
        public void TheEquipmentRegisterListsItsFilings()
        {
            Opens<UCExciseEquipRst>(UCExciseEquipRst.Run, GalsaRixTypes.ExciseEquipRst, ZFormPartSubSys.Excise);
        }
    }
}
