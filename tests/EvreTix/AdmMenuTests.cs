using System;
using System.Linq;
using System.Reflection;
using ezvit;
using EvreTix.Adm.UserAcc;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The administration menu's items, past the licence check, over the server's objects on the PostgreSQL database: the
    /// roles' item (UCManageRoles) opens a new role's editor, the users' item (UCAdminUsers) adds a user under its root Всі.
    /// </summary>
    public class AdmMenuTests
    {
        private const long Firm = 900000461;

        private static void Tool(object view, string key)
        {
            view.GetType().GetMethod(key + "_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new ButtonTool(key) });
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs the job in the main window on the organisation that holds no licence key (a fresh one).</summary>
        private static void InMain(Action<FormMain> job)
        {
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (CompanyParamsTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '46146146', 'ТОВ Адміністрування', 'Адміністрування')", "code", Firm);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Assert.True(main.SelectOrg(Firm));
                        job(main);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }

        /// <summary>
        /// Адміністрування → Ролі → Додати: the new role's editor, shown, reads the licence's subsystems of an organisation that
        /// has no licence key (none: the licence stand-in refuses them), so its rights' tree holds no module (its Load then
        /// activated a first node that was not there and the station ended).
        /// </summary>
        [Fact]
        public void TheRolesItemsNewRoleOpensWithNoLicensedModule()
        {
            InMain(main =>
            {
                // What mnuAdmRoles' handler runs once CanRunModule allows Administration.
                UCManageRoles.Run(main);
                Tool(Assert.Single(main.TabUserControls.OfType<UCManageRoles>()), "add");
                var editor = Assert.Single(main.TabUserControls.OfType<UCEditRoles>());
                var subTree = Field<UCRolesSubTree>(editor, "ucRolesTree2");
                main.Show(); // the editor's tab shows its tree: its Load runs
                System.Windows.Forms.Application.DoEvents();
                Assert.True(subTree.Created);
                Assert.Empty(Field<System.Collections.Generic.List<int>>(subTree, "_licSubSystems"));
                Assert.Empty(Field<Infragistics.Win.UltraWinTree.UltraTree>(subTree, "utreeRoleAccess").Nodes);
                main.Hide();
            });
        }

        /// <summary>
        /// Адміністрування → Ролі → Додати → Доступ до бланків: the forms' tree shows each group of forms under its part, and a
        /// group unticked bars its forms in the role (the group's node key was formatted with a text of four places from
        /// two values, so the tree's Load failed and the station ended).
        /// </summary>
        [Fact]
        public void TheNewRolesFormsTreeOpensAndAGroupUntickedBarsItsForms()
        {
            InMain(main =>
            {
                UCManageRoles.Run(main);
                Tool(Assert.Single(main.TabUserControls.OfType<UCManageRoles>()), "add");
                var editor = Assert.Single(main.TabUserControls.OfType<UCEditRoles>());
                main.Show();
                Field<Infragistics.Win.UltraWinListView.UltraListView>(editor, "ulvNav").Items[1].Activate();
                System.Windows.Forms.Application.DoEvents();
                var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(Field<UCRoleBlanksTree>(editor, "_ucBlanksTree"), "utreeAccessToForms");
                var group = tree.Nodes[0].Nodes[0].Nodes[0];
                group.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                string[] key = group.Key.Split(':');
                var blanks = Field<global::ZvitInterface.Adm.Role>(editor, "CurrentRole").Blanks.Where(b => b.Part == int.Parse(key[0]) && b.Group == int.Parse(key[1])).ToList();
                Assert.NotEmpty(blanks);
                Assert.All(blanks, b => Assert.Equal(global::ZvitInterface.RDRestrictionKind.Deny, b.Restriction));
                main.Hide();
            });
        }

        /// <summary>
        /// Адміністрування → Ролі → Додати → Доступ до бланків → Убрать отметки over the tree: every form shown in the tree is
        /// barred in the role (only the root's and the parts' ticks were cleared; the forms kept their access).
        /// </summary>
        [Fact]
        public void TheNewRolesFormsTreeClearedAllBarsEveryForm()
        {
            InMain(main =>
            {
                UCManageRoles.Run(main);
                Tool(Assert.Single(main.TabUserControls.OfType<UCManageRoles>()), "add");
                var editor = Assert.Single(main.TabUserControls.OfType<UCEditRoles>());
                main.Show();
                Field<Infragistics.Win.UltraWinListView.UltraListView>(editor, "ulvNav").Items[1].Activate();
                System.Windows.Forms.Application.DoEvents();
                var blanksTree = Field<UCRoleBlanksTree>(editor, "_ucBlanksTree");
                typeof(UCRoleBlanksTree).GetMethod("CheckAllTreeNodes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(blanksTree, new object[] { false });
                var blanks = Field<System.Collections.Generic.IEnumerable<global::ZvitInterface.Adm.RoleBlank>>(blanksTree, "allBlanks").ToList();
                Assert.NotEmpty(blanks);
                Assert.All(blanks, b => Assert.Equal(global::ZvitInterface.RDRestrictionKind.Deny, b.Restriction));
                main.Hide();
            });
        }

        /// <summary>
        /// Адміністрування → Ролі: the administrator's role stands as the administrators' row (-1), whose users need no
        /// organisation (it stood under its own code, so leaving it for another role asked to take Admin out of it, and No
        /// kept asking).
        /// </summary>
        [Fact]
        public void TheAdministratorsRoleListsTheAdministratorsWithNoOrganisationAsked()
        {
            InMain(main =>
            {
                UCManageRoles.Run(main);
                var view = Assert.Single(main.TabUserControls.OfType<UCManageRoles>());
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridRoles");
                grid.ActiveRow = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => r.Cells["NAME"].Text.Trim() == "Адміністратор");
                view.GetType().GetMethod("GridRolesActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                var users = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridUsers");
                Assert.Contains("Admin", users.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["name"].Text));
                Assert.True((bool)view.GetType().GetMethod("CheckAllRelIsFull", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { false }));
            });
        }

        /// <summary>
        /// Адміністрування → Ролі: a role chosen lists its users by their logins (the server gave the role's users their codes
        /// alone, so each stood as an empty row).
        /// </summary>
        [Fact]
        public void TheRolesItemListsARolesUsersByLogin()
        {
            var roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
            long old = roles.GetRoleCode("Тест користувачів ролі");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест користувачів ролі");
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46u'");
                ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (9004603, 0, 'buh46u', 'Бухгалтер Іван')");
                roles.MoveUserToRole(9004603, role);
                UCManageRoles.Run(main);
                var view = Assert.Single(main.TabUserControls.OfType<UCManageRoles>());
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridRoles");
                grid.ActiveRow = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Convert.ToInt64(r.Cells["CODE"].Value) == role);
                view.GetType().GetMethod("GridRolesActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                var users = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridUsers");
                Assert.Equal("buh46u", Assert.Single(users.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()).Cells["name"].Text);
                roles.DeleteUserFromRole(9004603, role);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46u'");
            });
            roles.DeleteRole(role);
        }

        /// <summary>
        /// Адміністрування → Ролі → Додати користувача, then Додати організацію (what its OK saves): the role opened again
        /// lists the user with the organisation (only the organisation's row was written, so the user was gone on the next
        /// start).
        /// </summary>
        [Fact]
        public void AUserGivenAnOrganisationInARoleIsListedAgain()
        {
            var roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
            long old = roles.GetRoleCode("Тест установи ролі");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест установи ролі");
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46o'");
                ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (9004604, 0, 'buh46o', 'Бухгалтер Іван')");
                roles.AddOrgInRoleInUser(9004604, role, Firm);
                UCManageRoles.Run(main);
                var view = Assert.Single(main.TabUserControls.OfType<UCManageRoles>());
                var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridRoles");
                grid.ActiveRow = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Convert.ToInt64(r.Cells["CODE"].Value) == role);
                view.GetType().GetMethod("GridRolesActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
                var users = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridUsers");
                Assert.Equal("buh46o", Assert.Single(users.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()).Cells["name"].Text);
                var orgs = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(view, "gridOrgs");
                Assert.Equal(Firm, Convert.ToInt64(Assert.Single(orgs.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()).Cells["CODE"].Value));
                roles.DeleteUserFromRole(9004604, role);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46o'");
            });
            roles.DeleteRole(role);
        }

        /// <summary>
        /// Адміністрування → Користувачі → Створити картку користувача with the root Всі chosen (key -1000): the user's card
        /// saves the user with no group (the root's key went to IUSER.IDWG, which no work group holds) under a code of its own
        /// (the card took the largest user's, the administrator's, and its save wrote the new login over the administrator).
        /// </summary>
        [Fact]
        public void TheUsersItemAddsAUserUnderTheRoot()
        {
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46'");
                UCAdminUsers.Run(main);
                Tool(Assert.Single(main.TabUserControls.OfType<UCAdminUsers>()), "add_rec");
                var card = Assert.Single(main.TabUserControls.OfType<UCAdminRoles>());
                card.Controls.Find("Login_ultraTextEditor", true).Single().Text = "buh46";
                card.Controls.Find("PIB_ultraTextEditor", true).Single().Text = "Бухгалтер Іван";
                Tool(card, "save");
                Assert.Equal(DBNull.Value, ZvData.DB.ExecuteScalarNC("SELECT IDWG FROM IUSER WHERE NAME = 'buh46'") ?? 0);
                Assert.Equal("Admin", ZvData.DB.ExecuteScalarNC("SELECT NAME FROM IUSER WHERE RCD = 0"));
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46'");
            });
        }

        /// <summary>
        /// Адміністрування → Користувачі → the user's card: a role picked (Додати роль) and an organisation picked for it are saved
        /// as the user's role in that organisation (the card's table of them stood its columns in another order than the card
        /// gives its rows, so the save wrote the new user's code as the organisation and the administrator as the user).
        /// </summary>
        [Fact]
        public void TheUsersCardSavesTheRolePickedForAnOrganisation()
        {
            var roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
            long old = roles.GetRoleCode("Тест ролі картки");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест ролі картки");
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46r'");
                UCAdminUsers.Run(main);
                Tool(Assert.Single(main.TabUserControls.OfType<UCAdminUsers>()), "add_rec");
                var card = Assert.Single(main.TabUserControls.OfType<UCAdminRoles>());
                card.Controls.Find("Login_ultraTextEditor", true).Single().Text = "buh46r";
                card.Controls.Find("PIB_ultraTextEditor", true).Single().Text = "Бухгалтер Іван";
                // what the roles' and the organisations' choices (FormAccessRolesAddRole) hand back
                var picked = new ManageUsersDS();
                picked.RoleCust.AddRoleCustRow(role, "", "Тест ролі картки");
                typeof(UCAdminRoles).GetField("roles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(card, picked);
                typeof(UCAdminRoles).GetMethod("MergeDTRole", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, null);
                var orgs = new ManageRolesDS();
                ManageRolesDS.rel_user_role_orgRow org = orgs.rel_user_role_org.Newrel_user_role_orgRow();
                org.iduser = card.GetUserCode;
                org.idrole = role;
                org.idorg = Firm;
                orgs.rel_user_role_org.Addrel_user_role_orgRow(org);
                typeof(UCAdminRoles).GetField("orgs", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(card, orgs);
                typeof(UCAdminRoles).GetMethod("MergeDTOrgs", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, null);
                Tool(card, "save");
                long user = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT RCD FROM IUSER WHERE NAME = 'buh46r'"));
                Assert.Equal(new[] { Firm }, roles.GetRelUserRoleOrgs(user).Where(r => r.idrole == role).Select(r => r.idorg).ToArray());
                ZvData.DB.ExecuteNC("DELETE FROM REL_USER_ROLE_ORG WHERE IDROLE = @role", "role", role);
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46r'");
            });
            roles.DeleteRole(role);
        }

        /// <summary>
        /// Адміністрування → Користувачі: a user's row clicked in the list (the grid's rows are its inner view's, which takes
        /// the focus) offers Змінити and Видалити картку користувача (the grid never counted as focused, so both stayed
        /// off), and Змінити opens the user's card.
        /// </summary>
        [Fact]
        public void AUsersRowClickedOffersItsCardToEditAndDelete()
        {
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46e'");
                ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (9004601, 0, 'buh46e', 'Бухгалтер Іван')");
                try
                {
                    UCAdminUsers.Run(main);
                    var users = Assert.Single(main.TabUserControls.OfType<UCAdminUsers>());
                    main.Show();
                    System.Windows.Forms.Application.DoEvents();
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(users, "gridUsers");
                    grid.ActiveRow = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => r.Cells["name"].Text == "buh46e");
                    grid.Controls.OfType<System.Windows.Forms.DataGridView>().Single().Focus();
                    users.UpdateMenu();
                    Assert.True(main.GetMenuItemByName("edit_rec").SharedProps.Enabled);
                    Assert.True(main.GetMenuItemByName("del_rec").SharedProps.Enabled);
                    Tool(users, "edit_rec");
                    var card = Assert.Single(main.TabUserControls.OfType<UCAdminRoles>());
                    Assert.Equal(9004601, card.GetUserCode);
                    main.Hide();
                }
                finally
                {
                    ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46e'");
                }
            });
        }

        /// <summary>
        /// Адміністрування → Користувачі → a user's card: Заблокований and the closed access to others' documents, ticked and
        /// saved, are ticked when the card is opened again, and the users' list shows its Заблокований column (the server
        /// kept neither flag: it read every user as not blocked).
        /// </summary>
        [Fact]
        public void TheUsersCardKeepsTheUserBlocked()
        {
            InMain(main =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46b'");
                ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, FIO) VALUES (9004602, 0, 'buh46b', 'Бухгалтер Іван')");
                try
                {
                    UCAdminRoles.Run(main, 9004602, "buh46b", true, 0);
                    var card = Assert.Single(main.TabUserControls.OfType<UCAdminRoles>());
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(card, "uCEBlocked").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(card, "uceLIMITACCESS").Checked = true;
                    Tool(card, "save");
                    using (var again = new UCAdminRoles(main, 9004602, "buh46b", true))
                    {
                        Assert.True(Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(again, "uCEBlocked").Checked);
                        Assert.True(Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(again, "uceLIMITACCESS").Checked);
                    }
                    UCAdminUsers.Run(main);
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(Assert.Single(main.TabUserControls.OfType<UCAdminUsers>()), "gridUsers");
                    Assert.False(grid.DisplayLayout.Bands[0].Columns["blocked"].Hidden);
                }
                finally
                {
                    ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE NAME = 'buh46b'");
                }
            });
        }
    }
}
