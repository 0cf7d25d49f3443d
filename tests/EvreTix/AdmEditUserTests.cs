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
            foreach (MethodInfo method in typeof(T).GetMethods())
                served.Serve<T>(method.Name, a => typeof(T).GetMethods().First(m => m.Name == method.Name && m.GetParameters().Length == a.Length).Invoke(server, a));
            return served;
        }

        [Fact]
        public void AcceptAddsTheUserAndPutsItIntoTheRole()
        {
            System.Transactions.Transaction.Current = null;
            IManageUsersData users = new global::ZvitPublishedObjects.Server.ManageUsersData();
            IManageRolesData roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
            long old = users.GetUserIdByUserLogin("test.card.buh");
            if (old != 0)
                users.DeleteUser(old);
            old = roles.GetRoleCode("Тест картки користувача");
            if (old != 0)
                roles.DeleteRole(old);
            long role = roles.AddRole("Тест картки користувача");
            try
            {
                using (ServeAll(ServeAll(new ServedObjects(), users), roles))
                using (var form = new FormEditUser { RoleId = role })
                {
                    form.Controls.Find("tbLogin", true).Single().Text = "test.card.buh";
                    form.Controls.Find("tbFIO", true).Single().Text = "Бухгалтер Іван";
                    typeof(FormEditUser).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                long user = users.GetUserIdByUserLogin("test.card.buh");
                Assert.Equal("Бухгалтер Іван", Assert.Single(users.GetUserData(user)).fio);
                Assert.True(roles.CheckIfUserIsInRole(role, user));
            }
            finally
            {
                long user = users.GetUserIdByUserLogin("test.card.buh");
                if (user != 0)
                    users.DeleteUser(user);
                roles.DeleteRole(role);
            }
        }
    }
}
