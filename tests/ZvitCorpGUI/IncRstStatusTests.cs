using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Tests.Station;
using Xunit;
using ZvitCorpGUI.GalsaRix;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// The incoming reports' register (UCIncRst), past the licence check, as the main window's menu item runs it: the status chosen in its navigator
    /// is the one the server is asked the rows of, so the register shows only the documents in that state.
    /// </summary>
    public class IncRstStatusTests
    {
        [Fact]
        public void ChoosingAStatusNarrowsTheRegistersRows()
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
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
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
                    throw new NotSupportedException(method);
                });
                // Two documents of the branch: one signed, one sent.
                var docs = new[] { new { Code = 1L, Stan = DocSendStt.SIGNED }, new { Code = 2L, Stan = DocSendStt.SENDED } };
                services.Add<ICorpGalsaRix>((method, args) =>
                {
                    switch (method)
                    {
                        case "GetOrgsWithFolders":
                            var orgs = new DataTable();
                            foreach (string c in new[] { "CODE", "NAME", "EDRPOU", "DEPT", "CHILDCOUNT", "FOLDERCODE", "FOLDERIDPARENT", "FOLDERNAME" })
                                orgs.Columns.Add(c);
                            orgs.Rows.Add(12, "Branch", "87654321", "", 0, null, null, null);
                            return orgs;
                        case "GetCntTable":
                            var cnt = new RepDS.REPRSTDOCCNTDataTable();
                            foreach (string c in new[] { "NAVKIND", "STAN", "STATUS", "CNT" })
                                cnt.Columns.Add(c, typeof(int));
                            foreach (var d in docs)
                                cnt.Rows.Add((int)CorpGalsaRixFilterKind.Part, (int)d.Stan, 0, 1);
                            return cnt;
                        case "GetDocsRstDS":
                            var status = (CorpGalsaRixFilter)args[2];
                            var ds = new DataSet();
                            var rst = ds.Tables.Add("Table1");
                            // The register's columns (those its grid shows and those it reads).
                            foreach (string c in new[] { "CODE", "IDPARENT", "FORMCODE", "CHARCODE", "NAME", "GRPNAME", "IMPDATE", "KIND", "KINDNAME", "ORG",
                                "ORGNAME", "ORGEDRPOU", "PARTCODE", "PARTNAME", "STAN", "STANNAME", "SENDSTT", "SENDSTTNAME", "DPACD", "ORIGDPACD", "SP_TO",
                                "SPATO", "NOTATION", "MODUSERNAME", "MODDATE", "DATA_R", "NOM_R", "PERTYPE", "PERDATE", "UREADMARK" })
                                rst.Columns.Add(c);
                            foreach (var d in docs.Where(d => status.States.Count == 0 || status.States.Contains(d.Stan)))
                            {
                                DataRow row = rst.Rows.Add();
                                row["CODE"] = d.Code;
                                row["FORMCODE"] = 5;
                                row["CHARCODE"] = "J0100115";
                                row["NAME"] = "Report " + d.Code;
                                row["ORG"] = 12;
                                row["STAN"] = row["SENDSTT"] = (int)d.Stan;
                                row["PERTYPE"] = 0;
                                row["PERDATE"] = new DateTime(2020, 1, 1);
                            }
                            // The packets' documents (none here) hang under their packet.
                            var packed = rst.Clone();
                            packed.TableName = "Table2";
                            ds.Tables.Add(packed);
                            ds.Relations.Add(rst.Columns["CODE"], packed.Columns["IDPARENT"]);
                            return ds;
                    }
                    throw new NotSupportedException(method);
                });

                using (var main = new FormMain())
                {
                    // What mnuIncRst's handler runs once CanRunModule allows SubSysIncRst.
                    UCIncRst.Run(main);
                    var register = Assert.IsType<UCIncRst>(main.TabUserControls.Single());
                    var grid = (UltraGrid)typeof(UCIncRst).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.Equal(2, grid.Rows.Count);

                    var statuses = (UltraListView)typeof(UCIncRst).GetField("lvStatus", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    var signed = statuses.Items.Cast<UltraListViewItem>().Single(i => ((CorpGalsaRixFilter)i.Value).States.Contains(DocSendStt.SIGNED));
                    signed.Activate();

                    Assert.Equal(new[] { "1" }, grid.Rows.Select(r => Convert.ToString(r.Cells["CODE"].Value)).ToArray());
                }
            }
            }
            finally
            {
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
