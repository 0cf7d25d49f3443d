using System.Linq;
using ezvit;
using EvreTix.Adm.UserAcc;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The administration menu's items, past the licence check: the roles' item opens the roles (UCManageRoles) and the
    /// users' item the users of the stored groups (UCAdminUsers), each as a tab of the main window.
    /// </summary>
    public class AdmMenuTests
    {
        [Fact]
        public void TheRolesAndUsersItemsOpenTheirViews()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                services.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                services.Add<IUser>((method, args) => new global::ZvitInterface.Adm.SecureParams());
                services.Add<IManageUsersData>((method, args) =>
                {
                    if (method == "GetTableWorkGroups")
                    {
                        var groups = new ManageUsersDS.WorkgroupsDataTable();
                        groups.AddWorkgroupsRow(1, 0, "Бухгалтерія", "");
                        return groups;
                    }
                    var users = new ManageUsersDS.IUserDataTable();
                    users.AddIUserRow(0, 0, 0, 0, "", "Адміністратор", 0, "", 0, 0, "Admin", "", "", 0, 0);
                    users.AddIUserRow(0, 0, 0, 0, "", "Бухгалтер Іван", 1, "", 0, 0, "buh", "", "", 0, 7);
                    return users;
                });

                services.Add<IManageRolesData>((method, args) =>
                {
                    if (method != "GetRoleCust")
                        return null;
                    var roles = new ManageRolesDS.RoleCustDataTable();
                    roles.AddRoleCustRow(-1, "Адміністратор");
                    roles.AddRoleCustRow(5, "Бухгалтерія");
                    return roles;
                });

                using (var main = new FormMain())
                {
                    // What mnuAdmRoles' and mnuAdmUsers' handlers run once CanRunModule allows Administration.
                    UCManageRoles.Run(main);
                    var roles = (UCManageRoles)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCManageRoles>());
                    UltraGrid rolesGrid = (UltraGrid)roles.Controls.Find("gridRoles", true).Single();
                    Assert.Equal(new[] { "Адміністратор", "Бухгалтерія" }, rolesGrid.Rows.Select(r => (string)r.Cells["NAME"].Value).ToArray());

                    UCAdminUsers.Run(main);
                    var view = (UCAdminUsers)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCAdminUsers>());
                    UltraGrid grid = (UltraGrid)view.Controls.Find("gridUsers", true).Single();
                    Assert.Equal(new[] { "Admin", "buh" }, grid.Rows.Select(r => (string)r.Cells["name"].Value).ToArray());
                }
            }
        }
    }
}
