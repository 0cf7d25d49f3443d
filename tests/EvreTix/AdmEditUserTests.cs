/*
 * Opens FormEditUser over the server's user and role objects, served in-process through
 * ServedObjects, and checks the database through those objects and SQL. ServeAll answers each
 * method of an interface by invoking the server object. Each test clears rows of its own login or
 * role before or after, and the copy test swaps the client's main window for one that records
 * messages, restoring it in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using EvreTix.Adm.UserAcc;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The user's card (EvreTix.Adm.UserAcc.FormEditUser) opened from a role, over the server's IManageUsersData and
    /// IManageRolesData on the PostgreSQL test database: accepting it adds the user with the typed login and name, and
    /// puts the new user into that role.
    /// </summary>
    public class AdmEditUserTests
    {
        // The server's object answering every method of its interface (overloads told apart by their number of arguments).
        private static ServedObjects ServeAll<T>(ServedObjects served, T server)
        {
            // At call time the handler picks the first method with that name and as many
            // parameters as arguments, and invokes it on the server object.
            foreach (MethodInfo method in typeof(T).GetMethods())
                served.Serve<T>(method.Name, a => typeof(T).GetMethods().First(m => m.Name == method.Name && m.GetParameters().Length == a.Length).Invoke(server, a));
            // Returning the same object lets calls nest, as two interfaces are served on one
            // object below.
            return served;
        }

        [Fact]
        public void AcceptAddsTheUserAndPutsItIntoTheRole()
        {
            // Clearing the ambient transaction keeps the server's statements out of any
            // transaction left on this thread.
            System.Transactions.Transaction.Current = null;
            IManageUsersData users = new global::ZvitPublishedObjects.Server.ManageUsersData();
            IManageRolesData roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
            // 0 means no user of that login; one left from an earlier run is removed first.
            long old = users.GetUserIdByUserLogin("test.card.buh");
            if (old != 0)
                users.DeleteUser(old);
            // The role is found by its name the same way.
            old = roles.GetRoleCode("Тест картки користувача");
            if (old != 0)
                roles.DeleteRole(old);
            // AddRole's result is the role's code, used for the form and the checks.
            long role = roles.AddRole("Тест картки користувача");
            try
            {
                using (ServeAll(ServeAll(new ServedObjects(), users), roles))
                using (var form = new FormEditUser { RoleId = role })
                {
                    form.Controls.Find("tbLogin", true).Single().Text = "test.card.buh";
                    form.Controls.Find("tbFIO", true).Single().Text = "Бухгалтер Іван";
                    // The accept handler is invoked directly with a null sender, as no button is
                    // clicked.
                    typeof(FormEditUser).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // The user is read back through the server object, not through the form.
                long user = users.GetUserIdByUserLogin("test.card.buh");
                Assert.Equal("Бухгалтер Іван", Assert.Single(users.GetUserData(user)).fio);
                Assert.True(roles.CheckIfUserIsInRole(role, user));
            }
            finally
            {
                // Cleanup goes by login, so a user added before a failing assertion is removed
                // too; the role is deleted in every case.
                long user = users.GetUserIdByUserLogin("test.card.buh");
                if (user != 0)
                    users.DeleteUser(user);
                roles.DeleteRole(role);
            }
        }

        /// <summary>A user's card opened for editing keeps the stored password when its box is left alone, and a password typed there is the one the user logs in with.</summary>
        [Fact]
        public void EditKeepsOrSetsThePasswordTheUserLogsInWith()
        {
            System.Transactions.Transaction.Current = null;
            IManageUsersData users = new global::ZvitPublishedObjects.Server.ManageUsersData();
            IUser login = new global::ZvitPublishedObjects.Server.User();
            var table = new global::ZvitData.ManageUsersDS.IUserDataTable();
            var row = table.NewIUserRow();
            row.name = "test.pwd.buh";
            row.fio = "Бухгалтер Олена";
            // The row is added with an encoded password already stored.
            row.passwd = "/3qti761Uj7hzF9/E/fuZ+LYLOJ="; // "Pass1234" as the forms encode it
            table.AddIUserRow(row);
            users.AddUser(table);
            // id only takes CheckLogin's out value.
            long user = users.GetUserIdByUserLogin("test.pwd.buh"), id;
            try
            {
                using (ServeAll(new ServedObjects(), users))
                    foreach (string typed in new[] { null, "Pass5678" })
                        using (var form = new FormEditUser { IsEdit = true, Rcd = user, UserId = user })
                        {
                            if (typed != null)
                                form.Controls.Find("tbPwd", true).Single().Text = typed;
                            typeof(FormEditUser).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                            // The first pass must still log in with the stored password; the
                            // second with the one typed.
                            Assert.True(login.CheckLogin("test.pwd.buh", typed ?? "Pass1234", out id));
                        }
            }
            finally
            {
                users.DeleteUser(user);
            }
        }

        /// <summary>A user's copy given the login of a user that is there is refused: no second user of that login is added.</summary>
        [Fact]
        public void ACopyWithAnExistingLoginAddsNoSecondUser()
        {
            System.Transactions.Transaction.Current = null;
            IManageUsersData users = new global::ZvitPublishedObjects.Server.ManageUsersData();
            // The current main window is kept to be put back in finally.
            var main = global::ZvitClientInterface.Client.Globals.MainWindow;
            // A recording window whose transparent proxy stands in as IMainWindow, so the messages
            // the form shows land in its list.
            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>() };
            var table = new global::ZvitData.ManageUsersDS.IUserDataTable();
            var row = table.NewIUserRow();
            row.name = "test.copy.buh";
            row.fio = "Бухгалтер Петро";
            // No password is set on this row.
            table.AddIUserRow(row);
            users.AddUser(table);
            long user = users.GetUserIdByUserLogin("test.copy.buh");
            try
            {
                global::ZvitClientInterface.Client.Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)window.GetTransparentProxy();
                using (ServeAll(new ServedObjects(), users))
                using (var form = new FormEditUser { IsEdit = true, IsCopy = true, Rcd = user })
                {
                    form.Controls.Find("tbLogin", true).Single().Text = "test.copy.buh";
                    form.Controls.Find("tbFIO", true).Single().Text = "Копія Бухгалтер Петро";
                    typeof(FormEditUser).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // The form shows exactly one message, the refusal.
                Assert.Single(window.Messages);
                // COUNT of 1 means only the seeded user holds the login.
                Assert.Equal(1L, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM IUSER WHERE NAME = @name", "name", "test.copy.buh")));
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.MainWindow = main;
                // Deletes by login until the lookup gives 0, so every user of that login is
                // removed, however many were added.
                for (long id = users.GetUserIdByUserLogin("test.copy.buh"); id != 0; id = users.GetUserIdByUserLogin("test.copy.buh"))
                    users.DeleteUser(id);
            }
        }
    }
}
