using System;
using System.Collections.Generic;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>The documents' states monitor: the operations' tree from the server's counts, the grid from the node picked.</summary>
    public class DFMonTests
    {
        [Fact]
        public void TheMonitorListsTheDocumentsOfTheOperationPicked()
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>()
                        : method.StartsWith("CanProcess") ? KeyChkResult.ErrKeyAbsent : (object)false);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection() : null);
                    services.Add<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable() : null);
                    services.Add<global::ZvitInterface.DocFlow.IDFDocParams>((method, args) => new Dictionary<int, string> { { 0, "Підписано" } });
                    var asked = new List<DFDocMonRstParams>();
                    services.Add<IDFDocs>((method, args) =>
                    {
                        if (method == "GetMonOpers")
                        {
                            var ops = new DFDocsDS.MONOPERSDataTable();
                            ops.AddMONOPERSRow(2, "Акт", 0, 2, 10100, 1, "Партнер");
                            ops.AddMONOPERSRow(1, "Рахунок", 0, 2, 10200, 1, "Партнер");
                            return ops;
                        }
                        if (method != "GetMonGalsaRix")
                            return null;
                        var p = (DFDocMonRstParams)args[0];
                        asked.Add(p);
                        var rows = new DFDocsDS.GALSARIXDataTable();
                        foreach (var (code, type, num) in new[] { (801L, 10100, "А-1"), (802L, 10100, "А-2"), (803L, 10200, "Р-1") })
                            if (p.SDocType == null || p.SDocType == type)
                            {
                                var r = rows.NewGALSARIXRow();
                                r.CODE = code;
                                r.SDOCTYPE = type;
                                r.DOCNUM = num;
                                r.DOCNAME = num;
                                r.ROUTE = 2;
                                r.ISCARD = 1;
                                rows.AddGALSARIXRow(r);
                            }
                        return rows;
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuDFMon's handler runs once CanRunModule allows DocFlow.
                        UCDFMon.Run();
                        var mon = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFMon>());
                        var tree = (UltraTree)mon.Controls.Find("twOperFilter", true).Single();
                        var grid = (UltraGrid)mon.Controls.Find("ugOperDocs", true).Single();
                        UltraTreeNode route = Assert.Single(tree.Nodes.Cast<UltraTreeNode>());
                        UltraTreeNode acts = route.Nodes[0].Nodes.Cast<UltraTreeNode>().First(n => n.Text.StartsWith("Акт"));

                        // the user's pick: the acts of the exchange only
                        tree.ActiveNode = acts;
                        Assert.Equal(10100, asked.Last().SDocType);
                        Assert.Equal(new[] { "А-1", "А-2" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                        mon.Dispose();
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
