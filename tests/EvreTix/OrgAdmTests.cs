using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The rights of a role by subsystem, as the role's access tree (EvreTix.Adm.UCAdmRoleAccess) records
    /// them in a DictionaryAccess and the PostgreSQL data layer (db/pg/create.sh) stores them.
    /// </summary>
    public class OrgAdmTests
    {
        private const int Role = 900000021;
        private const string Org = "12345678";

        public OrgAdmTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static OrgAdmTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void RoleRightsBySubsystemAreStoredOnlyWhenChanged()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            Assert.Equal(RDBMS.PG, db.DbKind);
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM ROLEACCESS WHERE IDROLE = @role", "role", Role);
            var users = DataFactory.GetZInterface<IUserData>();

            // A new role starts with every module of the organisation closed; ticking and unticking
            // one leaves nothing to store.
            var access = new DictionaryAccess<string>();
            access.SetDefaultAccess(Org, "Rst");
            access.SetDefaultAccess(Org, "Spr");
            access.ModifyAccess(Org, "Spr", true);
            access.ModifyAccess(Org, "Spr", false);
            Assert.False(access.IsModified);

            access.ModifyAccess(Org, "Rst", true);
            Assert.True(access.IsModified);
            Assert.True(users.SetRoleAccess(Role.ToString(), access));
            Assert.True(users.ExistAccessToModuleForRole(Role));

            // A right the role had, unticked in a later edit, is taken away.
            var later = new DictionaryAccess<string>();
            later.ModifyAccess(Org, "Rst", false);
            Assert.True(later[Org]["Rst"].Old);
            Assert.True(users.SetRoleAccess(Role.ToString(), later));
            Assert.False(users.ExistAccessToModuleForRole(Role));
        }
    }
}
