using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvreTix.Adm.UserAcc;
using Infragistics.Win.UltraWinTree;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace Tests.EvreTix
{
    /// <summary>
    /// The role's subsystems tree (EvreTix.Adm.UserAcc.UCRolesTree) opens with the role's stored nodes ticked, and a
    /// tick kept untouched stays in the changed access as ticked, so that the role's form writes it again when it
    /// rewrites the organisation's nodes (the server's ManageRolesData over the PostgreSQL test database).
    /// </summary>
    public class AdmRolesTreeTests
    {
        // The role's and the organisation's codes, far above what the sequences hand out.
        private const int Role = 920000871;
        private const long Org = 920000871;

        [Fact]
        public void StoredNodesOpenTickedAndAreWrittenAgainWithAChange()
        {
            long saved = (long)SubSystems.FlGovG1, added = (long)SubSystems.ZvitClient;
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM ROLEORGNODE WHERE IDROLE = @role", "role", Role);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '92000871', 'ТОВ Тест')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ROLEORGNODE (IDROLE, IDORG, IDUNIT, KIND) VALUES (@role, @org, @unit, 0)", "role", Role, "org", Org, "unit", saved);
            var server = new global::ZvitPublishedObjects.Server.ManageRolesData();
            using (new ServedObjects()
                .Serve<IManageRolesData>("GetOrgs", a => server.GetOrgs())
                .Serve<IManageRolesData>("GetOrgTreeNodes", a => server.GetOrgTreeNodes((long)a[0])))
            using (var tree = new UCRolesTree { RoleId = Role })
            {
                typeof(UCRolesTree).GetMethod("Fill", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, null);
                var nodes = tree.Controls.OfType<UltraTree>().Single().Nodes[Org.ToString()].Nodes;
                Assert.Equal(System.Windows.Forms.CheckState.Checked, nodes[Org + "/" + saved].CheckedState);
                Assert.False(tree.GetAccess.IsModified);

                nodes[Org + "/" + added].CheckedState = System.Windows.Forms.CheckState.Checked;
                Assert.True(tree.GetAccess.IsModified);
                Assert.Equal(new[] { saved, added }, tree.GetAccess[Org.ToString()].Where(u => u.Value.New).Select(u => u.Key).OrderBy(u => u));
                Assert.Equal(new[] { Org.ToString() }, tree.GetCheckedOrgs());
            }
        }

        /// <summary>
        /// A copy of the role with its subsystems alone ticked in the copy's choice (FormCopyRole, as the roles' Copy
        /// opens it) opens the role's form (FormEditRolesForUsers) with the old role's stored nodes ticked.
        /// </summary>
        [Fact]
        public void ACopyWithTheSubsystemsOpensWithTheOldRolesNodesTicked()
        {
            long saved = (long)SubSystems.FlGovG1;
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM ROLEORGNODE WHERE IDROLE = @role", "role", Role);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '92000871', 'ТОВ Тест')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ROLEORGNODE (IDROLE, IDORG, IDUNIT, KIND) VALUES (@role, @org, @unit, 0)", "role", Role, "org", Org, "unit", saved);
            CopyRolesChange change;
            using (var choice = new FormCopyRole())
            {
                ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)typeof(FormCopyRole).GetField("eSubSystemAcc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(choice)).Checked = true;
                typeof(FormCopyRole).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(choice, new object[] { null, System.EventArgs.Empty });
                change = choice.CopyRolesChange;
            }
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults()
                .With(typeof(IManageRolesData), ReportEditorOpenTests.Served(typeof(IManageRolesData), new global::ZvitPublishedObjects.Server.ManageRolesData()))
                .With(typeof(IManageUsersData), ReportEditorOpenTests.Served(typeof(IManageUsersData), new global::ZvitPublishedObjects.Server.ManageUsersData()));
            try
            {
                using (var form = new FormEditRolesForUsers(true) { IsCopy = true, RoleName = "Копия Тест", OldRoleIdForCopy = Role, RoleId = Role, CopyRolesChange = change })
                {
                    var tree = (UCRolesTree)typeof(FormEditRolesForUsers).GetField("ucRolesTree2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    typeof(UCRolesTree).GetMethod("Fill", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, null);
                    var nodes = tree.Controls.OfType<UltraTree>().Single().Nodes[Org.ToString()].Nodes;
                    Assert.Equal(System.Windows.Forms.CheckState.Checked, nodes[Org + "/" + saved].CheckedState);
                }
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
            }
        }

        /// <summary>
        /// The queued changes of the role's groups and users (GroupsUsersToRoleBuilder, as the role's tree of groups and
        /// users queues them) put a group queued with no users, and a user queued with no groups, into the role.
        /// </summary>
        [Fact]
        public void AGroupAndAUserQueuedAloneArePutIntoTheRole()
        {
            var moved = new List<string>();
            var builder = new global::EvreTix.Adm.UserAcc.Library.Classes.GroupsUsersToRoleBuilder();
            builder.AddAction(global::EvreTix.Adm.UserAcc.Library.Classes.ItemActionEx.AddGrpItem, Role, new List<long> { 7 }, new List<long>());
            builder.AddAction(global::EvreTix.Adm.UserAcc.Library.Classes.ItemActionEx.AddUserItem, Role, new List<long>(), new List<long> { 9 });
            using (new ServedObjects()
                .Serve<IManageUsersData>("MoveGroupToRole", a => { moved.Add("group " + a[0] + " to " + a[1]); return null; })
                .Serve<IManageUsersData>("MoveUserToRole", a => { moved.Add("user " + a[0] + " to " + a[1]); return null; }))
                builder.Build();
            Assert.Equal(new[] { "group 7 to " + Role, "user 9 to " + Role }, moved);
        }
    }
}
