using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvreTix.Adm.UserAcc;
using Infragistics.Win.UltraWinTree;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The role's subsystems tree (EvreTix.Adm.UserAcc.UCRolesTree) opens with the role's stored nodes ticked, and a
    /// tick kept untouched stays in the changed access as ticked, so that the role's form writes it again when it
    /// rewrites the organisation's nodes.
    /// </summary>
    public class AdmRolesTreeTests
    {
        [Fact]
        public void StoredNodesOpenTickedAndAreWrittenAgainWithAChange()
        {
            var orgs = new ManageRolesDS.OrgDataTable();
            var org = orgs.NewOrgRow();
            org.code = 10;
            org.name = "ТОВ Тест";
            orgs.AddOrgRow(org);
            long saved = (long)SubSystems.FlGovG1, added = (long)SubSystems.ZvitClient;
            using (new ServedObjects()
                .Serve<IManageRolesData>("GetOrgs", a => orgs)
                .Serve<IManageRolesData>("GetOrgTreeNodes", a => (long)a[0] == 4
                    ? new Dictionary<string, List<long>> { { "10", new List<long> { saved } } }
                    : new Dictionary<string, List<long>>()))
            using (var tree = new UCRolesTree { RoleId = 4 })
            {
                typeof(UCRolesTree).GetMethod("Fill", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, null);
                var nodes = tree.Controls.OfType<UltraTree>().Single().Nodes["10"].Nodes;
                Assert.Equal(System.Windows.Forms.CheckState.Checked, nodes["10/" + saved].CheckedState);
                Assert.False(tree.GetAccess.IsModified);

                nodes["10/" + added].CheckedState = System.Windows.Forms.CheckState.Checked;
                Assert.True(tree.GetAccess.IsModified);
                Assert.Equal(new[] { saved, added }, tree.GetAccess["10"].Where(u => u.Value.New).Select(u => u.Key).OrderBy(u => u));
                Assert.Equal(new[] { "10" }, tree.GetCheckedOrgs());
            }
        }
    }
}
