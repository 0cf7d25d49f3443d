using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using EvreTix.Adm.UserAcc;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The user's card (EvreTix.Adm.UserAcc.FormEditUser) opened from a role: accepting it adds the user with the typed
    /// login and name, and puts the new user into that role.
    /// </summary>
    public class AdmEditUserTests
    {
        [Fact]
        public void AcceptAddsTheUserAndPutsItIntoTheRole()
        {
            ManageUsersDS.IUserDataTable added = null;
            var moved = new List<long[]>();
            using (new ServedObjects()
                .Serve<IManageUsersData>("GetWorkGroups", a => new ManageUsersDS.WorkgroupsDataTable())
                .Serve<IManageUsersData>("CheckUserIsExist", a => false)
                .Serve<IManageUsersData>("AddUser", a => { added = (ManageUsersDS.IUserDataTable)a[0]; return null; })
                .Serve<IManageUsersData>("GetUserIdByUserLogin", a => 7L)
                .Serve<IManageRolesData>("MoveUserToRole", a => { moved.Add(new[] { (long)a[0], (long)a[1] }); return 1; }))
            using (var form = new FormEditUser { RoleId = 3 })
            {
                form.Controls.Find("tbLogin", true).Single().Text = "buh";
                form.Controls.Find("tbFIO", true).Single().Text = "Бухгалтер Іван";
                typeof(FormEditUser).GetMethod("BtnAcceptClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("buh", added.Single().name);
                Assert.Equal("Бухгалтер Іван", added.Single().fio);
                Assert.Equal(new[] { 7L, 3L }, moved.Single());
            }
        }
    }
}
