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
            return NewRole(name, User, null, banned);
        }

        /// <summary>As UCEditRoles saves a new role (its blanks the default ones, the form's restriction set when given), then a user is given it in the organisation.</summary>
        private static long NewRole(string name, long user, string deniedForm, params SubSystems[] banned)
        {
            var manager = new CachedRolesManager();
            long old = manager.GetRoleIdByName(name);
            if (old != 0)
                manager.DeleteRole(old);
            var role = new Role(0) { Name = name, Comment = "тест" };
            role.BannedSubSystems.AddRange(banned);
            role.Blanks = System.Linq.Enumerable.ToList(manager.GetDefaultBlanks());
            foreach (RoleBlank blank in role.Blanks)
                if (blank.Charcode == deniedForm)
                    new RoleBlankData(blank).BanForm = false;
            long id;
            manager.AddRole(role, out id);
            new ManageRolesData().SaveEmulatedViews(id);
            new ManageRolesData().AddOrgInRoleInUser(user, id, Org);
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

        /// <summary>A form denied in one of the user's roles in the organisation and open in another stays open to the user (the registers' GetFormsRestriction).</summary>
        [Fact]
        public void FormDeniedInOneRoleIsOpenWhenAnotherRoleOpensIt()
        {
            const long user = 900000773;
            var db = DataFactory.GetZInterface<IZvData>();
            using (var con = db.NewConnect())
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 5853, 'E0700', 'Appendix 7' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 5853)");
            long denying = NewRole("Тест забороненого бланка", user, "E0700");
            IManageRolesData roles = new ManageRolesData();
            try
            {
                Assert.Equal(RDRestrictionKind.Deny, new CachedRolesManager().GetFormsRestriction(user, Org)["E0700"]);
                long open = NewRole("Тест відкритого бланка", user, null);
                Assert.Equal(RDRestrictionKind.None, new CachedRolesManager().GetFormsRestriction(user, Org)["E0700"]);
                roles.DeleteRole(open);
            }
            finally
            {
                roles.DeleteRole(denying);
            }
        }
    }
}
