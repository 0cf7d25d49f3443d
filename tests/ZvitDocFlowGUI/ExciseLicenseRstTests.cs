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
    /// their menu items run once allowed) each asks IExciseLicense for its type, first the states' counters, then the rows
    /// of the picked state group outside the bin, and lists them with the group's name.
    /// </summary>
    public class ExciseLicenseRstTests
    {
        private static DataSet Answer(ExciseLicenseRstParams rp)
        {
            var ds = new DataSet();
            if (rp.Summaries)
            {
                DataTable s = ds.Tables.Add("SUMMARIES");
                foreach (string c in new[] { "SENDSTT", "STATUS", "INTRASH", "REC_COUNT" })
                    s.Columns.Add(c, typeof(int));
                s.Rows.Add((int)DocSendStt.Draft, (int)DocStatus.dsNew, 0, 1);
                s.Rows.Add((int)DocSendStt.Draft, (int)DocStatus.dsNew, 1, 3);
                return ds;
            }
            foreach (string name in new[] { "query", "extraction" })
            {
                DataTable t = ds.Tables.Add(name);
                foreach (string c in new[] { "CODE", "IDPARENT", "FCODE", "FORM" })
                    t.Columns.Add(c, typeof(long));
                foreach (string c in new[] { "SENDSTT", "STATUS", "SDOCTYPE", "INTRASH", "PROCSTATUS" })
                    t.Columns.Add(c, typeof(int));
                foreach (string c in new[] { "CHARCODE", "DOCNAME", "DOCNUM", "SENDSTTNAME", "MODUNAME" })
                    t.Columns.Add(c, typeof(string));
                t.Columns.Add("DOCDATE", typeof(DateTime));
            }
            // the server relates the rows to their extraction rows
            ds.Relations.Add("R", ds.Tables["query"].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]);
            ds.Tables["query"].Rows.Add(701L, DBNull.Value, 5L, 5L, (int)DocSendStt.Draft, (int)DocStatus.dsNew, 0, 0, 0, "J1", "Заява", "Л-1", "", "", new DateTime(2024, 3, 5));
            return ds;
        }

        private static List<ExciseLicenseRstParams> Serve(FakeServices services)
        {
            services.Add<IOrg>((method, args) =>
            {
                if (method == "GetOrgDateBeg")
                    return new DateTime(2023, 1, 1);
                var orgs = new OrgDS();
                orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                return orgs;
            });
            // the licence stand-in: every module refused
            services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
            // the month combos list the server's months
            services.Add<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable()
                : method == "GetPeriodList" ? Enumerable.Range(1, 12).Select(m => new PeriodInfo { PerMonth = m, PerType = EPeriodType.Month, PerName = "Місяць " + m, PerDesc = "Місяць " + m }).ToList()
                : (object)null);
            services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
            services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
            services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null);
            // no signing queue set for the firm
            services.Add<IRTFSignSettings>((method, args) => method == "GetSignInfoList" ? new SignInfo[0] : null);
            var asked = new List<ExciseLicenseRstParams>();
            services.Add<IExciseLicense>((method, args) =>
            {
                var rp = (ExciseLicenseRstParams)args[0];
                asked.Add(rp);
                return Answer(rp);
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

        private static void Opens<T>(Action run, GalsaRixTypes type, Action<T, List<ExciseLicenseRstParams>> more = null) where T : UCRstBase
        {
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            // the register names its kept settings after the current firm
            Globals.CurrentFirm = 11;
            // the register keeps the user's last state group in the user's config (named before it knows its user): none kept yet
            foreach (string user in new[] { "0", "1", Globals.UserID.ToString() })
                global::ZvitClientInterface.UserConfig.SaveConfig(typeof(T).Name + "11@" + user, new Dictionary<string, string>());
            try
            {
                using (var services = new FakeServices())
                {
                    List<ExciseLicenseRstParams> asked = Serve(services);
                    using (var main = new FormMain())
                    {
                        main.Show();
                        // what the menu item runs once CanRunModule allows the register's subsystem
                        run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<T>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.All(asked, rp => Assert.Equal(type, rp.RstType));
                        // the rows' ask: outside the bin, the firm's
                        ExciseLicenseRstParams rows = asked.Last(rp => !rp.Summaries);
                        Assert.Equal(0, Convert.ToInt32(rows.Conditions.Single(c => c.Name == "INTRASH").Value));
                        Assert.Equal(11L, Convert.ToInt64(rows.Conditions.Single(c => c.Name == "IDORG").Value));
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
            }
        }

        [Fact]
        public void TheLicenceRegisterListsItsFilings()
        {
            Opens<UCExciseLicenseRst>(UCExciseLicenseRst.Run, GalsaRixTypes.ExciseLicence);
        }

        /// <summary>
        /// The bin's filings are counted apart from All (which never shows them), and the bin's group, picked, asks the
        /// bin's filings alone, whatever their states.
        /// </summary>
        [Fact]
        public void TheBinIsCountedApartAndAskedAlone()
        {
            Opens<UCExciseLicenseRst>(UCExciseLicenseRst.Run, GalsaRixTypes.ExciseLicence, (rst, asked) =>
            {
                var nav = (UltraListView)rst.Controls.Find("ulvNav", true).Single();
                Assert.Equal(1, ((RstNavItem)nav.Items["All"].Value).Count);
                UltraListViewItem bin = nav.Items["InTrash"];
                Assert.Equal(3, ((RstNavItem)bin.Value).Count);
                int before = asked.Count;
                nav.ActiveItem = bin;
                for (int i = 0; i < 50 && asked.Count == before; i++)
                    System.Windows.Forms.Application.DoEvents();
                ExciseLicenseRstParams rows = asked.Last(rp => !rp.Summaries);
                Assert.Equal(1, Convert.ToInt32(rows.Conditions.Single(c => c.Name == "INTRASH").Value));
                Assert.DoesNotContain(rows.Conditions, c => c.Name == "SENDSTT" || c.Name == "STATUS");
            });
        }

        [Fact]
        public void TheFuelLicenceRegisterListsItsFilings()
        {
            Opens<UCExciseLicenseFuelRst>(UCExciseLicenseFuelRst.Run, GalsaRixTypes.ELS_FENOTICE);
        }

        [Fact]
        public void TheEquipmentRegisterListsItsFilings()
        {
            Opens<UCExciseEquipRst>(UCExciseEquipRst.Run, GalsaRixTypes.ExciseEquipRst);
        }
    }
}
