using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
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
    /// <summary>The IFRS register: it lists the server's packages with their documents under them.</summary>
    public class IFRSTgrRstTests
    {
        /// <summary>The columns the register reads of a package's or document's row.</summary>
        private static DataTable Table(DataSet ds, string name)
        {
            DataTable t = ds.Tables.Add(name);
            foreach (string c in new[] { "CODE", "IDPARENT", "IDORG", "FCODE" })
                t.Columns.Add(c, typeof(long));
            foreach (string c in new[] { "CHARCODE", "DOCNAME", "EDRPOU_KUA", "EDRPOU_A", "EDRPOU_AK", "EDRPOU_F", "EDRPOU_P", "PEDRPOU", "XBRLDOC" })
                t.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "STATUS", "SENDSTT", "CONSOLED", "ROUTE", "READONLYTMPL", "SORTCODE", "SORTNUM" })
                t.Columns.Add(c, typeof(int));
            return t;
        }

        private static DataSet Packages()
        {
            var ds = new DataSet();
            DataTable query = Table(ds, "query");
            DataTable docs = Table(ds, "EXTRACTION");
            foreach (var (code, parent, charCode, name) in new[] { (701L, 0L, "I0001001", "Пакет 1"), (702L, 0L, "I0001001", "Пакет 2"),
                (711L, 701L, "I0101001", "Звіт 1"), (712L, 701L, "I0102001", "Звіт 2") })
            {
                DataRow row = (parent == 0 ? query : docs).NewRow();
                row["CODE"] = code;
                row["IDPARENT"] = parent;
                row["IDORG"] = 11L;
                row["CHARCODE"] = charCode;
                row["DOCNAME"] = name;
                foreach (string c in new[] { "STATUS", "SENDSTT", "CONSOLED", "READONLYTMPL", "SORTCODE", "SORTNUM" })
                    row[c] = 0;
                row["ROUTE"] = 2;
                foreach (string c in new[] { "EDRPOU_KUA", "EDRPOU_A", "EDRPOU_AK", "EDRPOU_F", "EDRPOU_P", "PEDRPOU" })
                    row[c] = "";
                row.Table.Rows.Add(row);
            }
            return ds;
        }

        [Fact]
        public void TheRegisterListsThePackagesWithTheirDocuments()
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        if (method == "GetOrgDateBeg")
                            return new DateTime(2023, 1, 1);
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused, no key
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>()
                        : method.StartsWith("CanProcess") ? KeyChkResult.ErrKeyAbsent : (object)false);
                    services.Add<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable()
                        : method == "GetPeriodList" ? Enumerable.Range(1, 12).Select(m => new PeriodInfo { PerMonth = m, PerType = EPeriodType.Month, PerName = "Місяць " + m, PerDesc = "Місяць " + m }).ToList()
                        : (object)null);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null);
                    DFDocSeekRstParams asked = null;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetMinGalsaRix")
                            return null;
                        asked = (DFDocSeekRstParams)args[0];
                        return (new LightweightSerializableDS<DataSet>(Packages()), asked);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuIFRSTgrRst's handler runs once CanRunModule allows IFRS.
                        UCIFRSTgrRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCIFRSTgrRst>());
                        Assert.Equal(GalsaRixTypes.ifrs, asked.RstType);
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(new[] { "Пакет 1", "Пакет 2" }, grid.Rows.Select(r => (string)r.Cells["DOCNAME"].Value).ToArray());
                        Assert.Equal(new[] { "I0101001", "I0102001" }, grid.Rows[0].ChildBands[0].Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray());
                        // the register's row timer stopped and the register let go before the window
                        ((System.Windows.Forms.Timer)typeof(UCRstBase).GetField("_DelayTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rst)).Dispose();
                        rst.Dispose();
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
        }
    }
}
