using EvreTix.RTFDoc.RTFView;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>A role's subsystems as the roles' editor saves them (ICachedRolesManager) and the registers' access checks read them (IManageRolesData), on the PostgreSQL database.</summary>
    public class PgRoleSubSystemsTests
    {
        private const long Org = 900000141, User = 900000771;

        public PgRoleSubSystemsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgRoleSubSystemsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static long NewRole(string name, params SubSystems[] banned)
        {
            var manager = new CachedRolesManager();
            long old = manager.GetRoleIdByName(name);
            if (old != 0)
                manager.DeleteRole(old);
            var role = new Role(0) { Name = name, Comment = "тест" };
            role.BannedSubSystems.AddRange(banned);
            long id;
            manager.AddRole(role, out id);
            new ManageRolesData().SaveEmulatedViews(id);
            new ManageRolesData().AddOrgInRoleInUser(User, id, Org);
            return id;
        }

        /// <summary>As UCEditRoles saves a new role whose subsystem is unticked and the RTF register checks a user of that role.</summary>
        [Fact]
        public void BannedSubSystemOfTheRoleIsRefusedToItsUser()
        {
            long role = NewRole("Тест забороненої підсистеми", SubSystems.BankSt);
            IManageRolesData roles = new ManageRolesData();
            try
            {
                Assert.Equal(SubSystems.BankSt, Assert.Single(new CachedRolesManager().GetRole(role).BannedSubSystems));
                Assert.False(RTFDocMain.IsAccessible(roles.GetSubSystemSettingsByUserId(User, Org, (long)SubSystems.BankSt), SettingsType.View));
            }
            finally
            {
                roles.DeleteRole(role);
            }
        }

        /// <summary>A second role of the user in the organisation that leaves the subsystem open keeps it open.</summary>
        [Fact]
        public void SubSystemStaysOpenWhenAnotherRoleLeavesIt()
        {
            long banning = NewRole("Тест забороненої підсистеми 2", SubSystems.BankSt);
            long open = NewRole("Тест відкритої підсистеми");
            IManageRolesData roles = new ManageRolesData();
            try
            {
                SubSystemSettingsCollection sett = roles.GetSubSystemSettings(new System.Collections.Generic.Dictionary<SubSystemSettingsProperty, object>
                {
                    { SubSystemSettingsProperty.User, User }, { SubSystemSettingsProperty.Firm, Org }, { SubSystemSettingsProperty.SubSystem, (long)SubSystems.BankSt },
                });
                Assert.Null(sett.IsAvailable);
                Assert.Equal(2, roles.GetBannedSubSystems(User, Org).Count);
            }
            finally
            {
                roles.DeleteRole(banning);
                roles.DeleteRole(open);
            }
        }
    }
}
