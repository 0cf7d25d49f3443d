using System.Linq;
using ezvit;
using EvreTix.Blnk;
using Infragistics.Win.UltraWinTree;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Підсистеми → Звітність (mnuSelectReport), past the licence check: the templates' register (UCSelectReport) opens
    /// as a tab with the server's partners and their groups of templates in its tree, and the templates the server gives for the chosen node in its grid.
    /// </summary>
    public class SelectReportMenuTests
    {
        [Fact]
        public void TheRegisterOpensWithTheServersPartnersAndGroups()
        {
            var asked = new System.Collections.Generic.List<int?>();
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                services.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                services.Add<IReps>((method, args) =>
                {
                    if (method == "GetTemplateByParam")
                    {
                        asked.Add((int?)args[0]);
                        var forms = new TmplDS.FORMCODESDataTable();
                        // The columns the register reads beyond the typed table's (its periods' check boxes, the packet's parent, the flags).
                        foreach (string column in new[] { "IDPARENT", "MNTH", "QUART", "HALF", "MONTH9", "ISYEAR", "TEST", "NOTUSED" })
                            forms.Columns.Add(column, typeof(short));
                        forms.AddFORMCODESRow("J0100115", 15, "Податкова декларація з податку на прибуток", 0, "ДПС",
                            new System.DateTime(2026, 1, 1), new System.DateTime(2027, 1, 1), "1", "0")["NOTUSED"] = 0;
                        return forms;
                    }
                    var prt = new TmplDS.FormPRTDataTable();
                    prt.AddFormPRTRow(1, "Податкова звітність", 2, "ДПС");
                    prt.AddFormPRTRow(3, "Фінансова звітність", 2, "ДПС");
                    prt.AddFormPRTRow(4, "Звітність ЄСВ", 5, "ПФУ");
                    return prt;
                });

                using (var main = new FormMain())
                {
                    // What mnuSelectReport's handler runs once CanRunModule allows Zvit.
                    UCSelectReport.Run(main);
                    var view = (UCSelectReport)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCSelectReport>());
                    var tree = (UltraTree)view.Controls.Find("uTree", true).Single();
                    if (tree.Nodes.Count == 0)
                        typeof(UCSelectReport).GetMethod("UCSelectReport_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(view, new object[] { null, null });

                    UltraTreeNode root = Assert.Single(tree.Nodes.Cast<UltraTreeNode>());
                    Assert.Equal(new[] { "ДПС", "ПФУ" }, root.Nodes.Cast<UltraTreeNode>().Select(n => n.Text).ToArray());
                    Assert.Equal(new[] { "Податкова звітність", "Фінансова звітність" }, root.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text).ToArray());
                    Assert.NotEmpty(asked);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.Controls.Find("ugRep3", true).Single();
                    Assert.Equal("J0100115", Assert.Single(grid.Rows).Cells["CHARCODE"].Value);
                }
            }
        }
    }
}
