/*
 * Tests roles, users, work groups and access to forms through ManageRolesData, ManageUsersData,
 * User and AccessToForms. Each test uses its own role name, group name, login or code and first
 * removes what an earlier run left. Rows are then written through the objects under test, read
 * back through their lookups and removed at the end. Where the tests use no object to remove a
 * table's rows, raw SQL through ZvData.DB clears them. User 0 is used throughout as a user already
 * in the database.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The administration of roles and users (the published IManageRolesData, IManageUsersData) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgManageRolesTests
    {
        private const long Org = 900000141;

        public PgManageRolesTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgManageRolesTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the role's form (FormEditRolesForUsers) saves an organisation's ticked subsystems (its stored nodes deleted,
        /// the ticked ones written) and the roles' tree (UCRolesTree) reads them back when the role opens again.
        /// </summary>
        [Fact]
        public void RolesOrgNodesAreSavedAndReadBack()
        {
            IManageRolesData roles = new ManageRolesData();
            // GetRoleCode returns 0 when no role has the name. Otherwise the leftover role is
            // deleted first.
            long old = roles.GetRoleCode("Тест вузлів ролі");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест вузлів ролі");
            Assert.True(roles.CheckRoleIsExist("Тест вузлів ролі"));
            string org = Org.ToString();
            // Units 3 and 5 are each written as a tree node and as an unused-organisation node.
            // The read below expects them in that order.
            foreach (long unit in new long[] { 3, 5 })
            {
                roles.SaveOrgTreeNode(role.ToString(), org, unit);
                roles.SaveUnusedOrgsNode(role.ToString(), org, unit);
            }
            // GetOrgTreeNodes maps the organisation's code, as a string, to its list of units.
            Assert.Equal(new List<long> { 3, 5 }, roles.GetOrgTreeNodes(role)[org]);

            // Deleting the organisation's nodes and then saving only unit 5 mirrors the form's
            // save, so unit 3 is gone.
            roles.DeleteOrgTreeNode(role.ToString(), org);
            roles.SaveOrgTreeNode(role.ToString(), org, 5L);
            Assert.Equal(new List<long> { 5 }, roles.GetOrgTreeNodes(role)[org]);

            // The copy made from the role is expected to carry the role's organisation nodes.
            long copy = roles.CopyRoleFromOldRoleWithName("Тест вузлів ролі Копія", role);
            Assert.Equal(new List<long> { 5 }, roles.GetOrgTreeNodes(copy)[org]);
            roles.DeleteRole(copy);
            roles.DeleteRole(role);
            // Once the role is deleted, its organisation nodes are gone too.
            Assert.Empty(roles.GetOrgTreeNodes(role));
        }

        /// <summary>As the users' administration (UCAdminUsers) adds a group and a user in it, lists the group's users and gives the user a role.</summary>
        [Fact]
        public void UserIsAddedToGroupListedAndGivenRole()
        {
            IManageUsersData users = new ManageUsersData();
            IManageRolesData roles = new ManageRolesData();
            // GetUserIdByUserLogin returns 0 for an unknown login, so a user is deleted only if
            // one is left over.
            long oldUser = users.GetUserIdByUserLogin("test.adm.user");
            if (oldUser != 0)
                users.DeleteUser(oldUser);
            ZvData.DB.ExecuteNC("DELETE FROM WORKGROUPS WHERE NAME = @name", "name", "Тестова група");

            // The first AddGroup with this name returns 0 and the second returns a nonzero value.
            // The group is looked up by name afterwards.
            Assert.Equal(0, users.AddGroup("Тестова група", 0));
            Assert.NotEqual(0, users.AddGroup("Тестова група", 0));
            long group = users.GetGroupIdByGroupName("Тестова група", 0);

            // The user row sets only login, full name and work group in the typed table.
            // InsertUser then writes it.
            var table = new global::ZvitData.ManageUsersDS.IUserDataTable();
            var row = table.NewIUserRow();
            row.name = "test.adm.user";
            row.fio = "Тест Адміністрування";
            row.idwg = group;
            table.AddIUserRow(row);
            users.InsertUser(table);

            Assert.True(users.CheckUserIsExist("test.adm.user"));
            long user = users.GetUserIdByUserLogin("test.adm.user");
            Assert.Equal("Тест Адміністрування", Assert.Single(users.GetUserListByWorkgroupId(group)).fio);
            // GetWorkGroupsByUserId returns the group's name as a string.
            Assert.Equal("Тестова група", users.GetWorkGroupsByUserId(user));

            roles.SaveRole("Тест ролі користувача");
            // SaveRole's result is not used, so the new role's code is read back by its name.
            long role = roles.GetRoleCode("Тест ролі користувача");
            Assert.Equal(0, roles.MoveUserToRole(user, role));
            Assert.Equal("Тест ролі користувача", Assert.Single(users.GetRoleCustByUserId(user)).name);

            // Making the user a pseudo-admin makes User.CheckUserAdministrator report him as
            // administrator. Removing it makes the check false again.
            Assert.True(users.SetUsersAsPsevdoAdmins(users.GetUserData(user)));
            Assert.True(new global::ZvitPublishedObjects.Server.User().CheckUserAdministrator(user));
            Assert.True(users.DelUsersAsPsevdoAdmins(users.GetUserData(user)));
            Assert.False(new global::ZvitPublishedObjects.Server.User().CheckUserAdministrator(user));

            roles.DeleteRole(role);
            Assert.Equal(0, users.DeleteUser(user));
            users.DeleteGroup(group);
            Assert.False(users.CheckUserIsExist("test.adm.user"));
        }
        /// <summary>As the role's access (FormEditUserRole, UCAdmRoleAccess) ticks an organisation's module and lists the role's users and the rest.</summary>
        [Fact]
        public void RoleAccessIsWrittenAndTheRolesUsersListed()
        {
            IManageRolesData roles = new ManageRolesData();
            IUser user = new global::ZvitPublishedObjects.Server.User();
            long old = roles.GetRoleCode("Тест доступу ролі");
            if (old != 0)
                roles.DeleteRole(old);
            int role = (int)roles.AddRole("Тест доступу ролі");
            // The role's access rows are cleared so that the single-row assertion sees only what
            // this test writes.
            ZvData.DB.ExecuteNC("DELETE FROM ROLEACCESS WHERE IDROLE = @role", "role", role);

            var access = new global::ZvitInterface.Adm.DictionaryAccess<string>();
            // Grants module DICT under the key 12345678. The stored row's IDMODULE must be DICT.
            access.ModifyAccess("12345678", "DICT", true);
            user.SetRoleAccess(role.ToString(), access);
            Assert.Equal("DICT", Assert.Single(user.GetRoleAccess(role))["IDMODULE"]);

            // User 0 is put in the role. GetUserInfo with false then lists only him (RCD "0"), and
            // with true the listing leaves him out.
            roles.MoveUserToRole(0, role);
            var inRole = (System.Data.DataTable)user.GetUserInfo(role, false);
            Assert.Equal("0", Assert.Single(inRole.Rows.Cast<System.Data.DataRow>()).Field<string>("RCD"));
            Assert.DoesNotContain(((System.Data.DataTable)user.GetUserInfo(role, true)).Rows.Cast<System.Data.DataRow>(), r => (string)r["RCD"] == "0");
            // GetRoleInfo for user 0 with false is expected to include this role.
            Assert.Contains(((System.Data.DataTable)user.GetRoleInfo(0, false)).Rows.Cast<System.Data.DataRow>(), r => (long)r["CODE"] == role);
            roles.DeleteRole(role);
            ZvData.DB.ExecuteNC("DELETE FROM ROLEACCESS WHERE IDROLE = @role", "role", role);
        }
        /// <summary>As the user's roles in organisations (UCAdminRoles) list a new, unsaved organisation of a role and then write the table.</summary>
        [Fact]
        public void UsersRoleInOrgIsListedBeforeSavingAndWritten()
        {
            IManageRolesData roles = new ManageRolesData();
            // The organisation's relations are removed before the organisation itself is
            // re-created.
            ZvData.DB.ExecuteNC("DELETE FROM REL_USER_ROLE_ORG WHERE IDORG = @org", "org", Org);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '11112222', 'ТОВ Ролі')", "org", Org);

            // The freshly inserted organisation has no children.
            Assert.Equal(0, roles.GetOrgsWithChildCnt().Single(o => o.CODE == Org).CHILDCOUNT);
            // A relation of user 0, role 7 and the organisation is added to the read table but not
            // yet saved.
            var rel = roles.GetRelUserRoleOrgs(0);
            var row = rel.Newrel_user_role_orgRow();
            row.iduser = 0;
            row.idrole = 7;
            row.idorg = Org;
            rel.Addrel_user_role_orgRow(row);
            // GetOrgByRoleIdPlusNew includes the unsaved row's organisation. GetOrgByUserIdRoleId
            // reads only stored relations and finds none.
            Assert.Equal("ТОВ Ролі", Assert.Single(roles.GetOrgByRoleIdPlusNew(0, 7, rel)).name);
            Assert.Empty(roles.GetOrgByUserIdRoleId(0, 7));

            roles.SetRel_user_role_org(rel);
            Assert.Single(roles.GetOrgByUserIdRoleId(0, 7));
            rel = roles.GetRelUserRoleOrgs(0);
            // Deleting the row in the table read again and saving that table removes the stored
            // relation.
            rel.Select("idorg = " + Org)[0].Delete();
            roles.SetRel_user_role_org(rel);
            Assert.Empty(roles.GetOrgByUserIdRoleId(0, 7));
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
        }
        /// <summary>As the role's page of primary documents (RDAccess) saves its templates' restrictions, which replace the earlier ones.</summary>
        [Fact]
        public void RolesTemplateRestrictionsAreReplacedWhenSaved()
        {
            IManageRolesData roles = new ManageRolesData();
            const long Role = 900000146;
            // Each pass saves a one-row table for the role. The second save replaces the first, so
            // only PD02 is left, with RESTRICTKIND 2.
            foreach (string code in new[] { "PD01", "PD02" })
            {
                var data = new global::ZvitData.ManageRolesDS.RDAccessDataTable();
                var row = data.NewRDAccessRow();
                row.IDROLE = Role;
                row.CHARCODE = code;
                row.SDOC = 1;
                row.ISSYSTMPL = 0;
                row.RESTRICTKIND = 2;
                data.AddRDAccessRow(row);
                roles.SaveBannedTemplates(data, Role);
            }
            var saved = Assert.Single(roles.GetRDBannedTemplates(Role));
            Assert.Equal("PD02", saved.CHARCODE);
            Assert.Equal(2, saved.RESTRICTKIND);
            // Saving an empty table removes all of the role's restrictions.
            roles.SaveBannedTemplates(new global::ZvitData.ManageRolesDS.RDAccessDataTable(), Role);
            Assert.Empty(roles.GetRDBannedTemplates(Role));
        }
        /// <summary>
        /// As the role's form (FormEditRolesForUsers) saves a work group with its user given the role and the role's tree
        /// reads them back (GetGrpUsers(role)); then the group taken away and all groups given and taken again.
        /// </summary>
        [Fact]
        public void RolesGroupsAndUsersAreSavedAndReadBack()
        {
            IManageUsersData users = new ManageUsersData();
            IManageRolesData roles = new ManageRolesData();
            long old = roles.GetRoleCode("Тест груп ролі");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест груп ролі");
            ZvData.DB.ExecuteNC("DELETE FROM WORKGROUPS WHERE NAME = @name", "name", "Група ролі");
            users.AddGroup("Група ролі", 0);
            long group = users.GetGroupIdByGroupName("Група ролі", 0);
            // User 0 is moved into the new group, so the role reaches him through it.
            users.MoveUserToGrp(0, group);

            // With the group given the role, GetGrpUsers lists that group's one user, 0, and the
            // role's relation names the group.
            users.AddGroupToRoleD(group, role);
            Assert.Equal(0L, Assert.Single(users.GetGrpUsers(role)).UserId);
            Assert.Equal(group, Assert.Single(roles.GetRelRoleGroup(role)).idgroup);
            users.RemoveGroupFromRoleD(group, role);
            Assert.Empty(users.GetGrpUsers(role));
            // The user is given the role directly, apart from any group, and then taken out of it
            // again.
            users.AddUserToRoleD(0, role);
            Assert.True(roles.CheckIfUserIsInRole(role, 0));
            users.RemoveUserFromRoleD(0, role);
            Assert.False(roles.CheckIfUserIsInRole(role, 0));
            // After all groups are given the role, one user row is expected. Taking them all away
            // leaves neither users nor group relations.
            users.AddAllGroupsToRoleD(role);
            Assert.Single(users.GetGrpUsers(role));
            users.RemoveAllGroupsToRoleD(role);
            Assert.Empty(users.GetGrpUsers(role));
            Assert.Empty(roles.GetRelRoleGroup(role));

            // User 0 is moved back to the unnamed group, and then the test's group and role are
            // deleted.
            users.MoveUserToNoNameGroup(0);
            users.DeleteGroup(group);
            roles.DeleteRole(role);
        }

        /// <summary>
        /// As the role's form bars the role from a group of forms in an organisation (UCBlanksTree unticked, saved) and the
        /// tree reads it back, then allows it again; and as the role's editor (FormEditUserRole, UCAdmAccessToForms) lists
        /// the organisations' parts and groups and saves a group taken away.
        /// </summary>
        [Fact]
        public void RolesAccessToGroupsOfFormsIsSavedAndReadBack()
        {
            IAccessToForms access = new AccessToForms();
            const int Role = 900000147;
            ZvData.DB.ExecuteNC("DELETE FROM ACCESSTOFORMS WHERE IDROLE = @role", "role", Role);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '11112222', 'ТОВ Форми')", "org", Org);
            // Group 0 is expected among all groups of forms.
            Assert.True(access.GetAllGroupForms().ContainsKey(0));

            // Inserting a node records a barred group. The single access row holds the
            // organisation and group 0.
            access.InsertAccessToFormsNode(Role.ToString(), Org.ToString(), "0");
            var denied = Assert.Single(access.GetAccessToFormsForRole(Role));
            Assert.Equal(Org, denied.IDORG);
            Assert.Equal(0, denied.IDGROUP);
            access.DeleteAccessToFormsNode(Role.ToString(), Org.ToString(), "0");
            Assert.Empty(access.GetAccessToFormsForRole(Role));

            // Part 0 and group 0 are expected among all parts, and listed for the seeded
            // organisation.
            Assert.True(access.GetAllPartForms().ContainsKey(0));
            Assert.Contains(access.GetAllSelectedFormsForOrg().Select("ORGCODE = " + Org), r => (int)r["PARTCODE"] == 0 && (int)r["GROUPCODE"] == 0);
            var changes = new global::ZvitInterface.Adm.DictionaryAccess<string>();
            // The key "0;0" is set to false under the organisation. SetAccessToForms stores it as
            // one row with PART 0.
            changes.ModifyAccess(Org.ToString(), "0;0", false);
            access.SetAccessToForms(Role.ToString(), changes);
            Assert.Equal(0, Assert.Single(access.GetAccessToFormsForRole(Role)).PART);
            ZvData.DB.ExecuteNC("DELETE FROM ACCESSTOFORMS WHERE IDROLE = @role", "role", Role);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
        }
    }
}
