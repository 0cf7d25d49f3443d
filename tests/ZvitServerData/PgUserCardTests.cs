using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitServerData
{
    /// <summary>A user's card and password (the published IUser) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgUserCardTests
    {
        private const long Firm = 900000181, UserCode = 900000181;

        public PgUserCardTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgUserCardTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// As the change of a password (FormChgPass) writes the user's row with the new password and its date, after which
        /// the user logs in with it, and strong protection switched on (UCSecure) expires it; and as the user's card (UCAdminRoles) sets the person of the firm's staff the user is,
        /// reads it back with the person's name, and clears it.
        /// </summary>
        [Fact]
        public void PasswordIsChangedAndTheUsersPersonSetAndRead()
        {
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode);
            ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME) VALUES (@rcd, 0, 'kasa')", "rcd", UserCode);
            ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONS (IDORG, NUM, NAME) VALUES (@org, '1234567890', 'Коваль Ольга')", "org", Firm);
            IUser users = new ZvitPublishedObjects.Server.User();

            global::ZvitData.UsersDS.UserDataTable user = users.GetUserData((int)UserCode);
            user[0].PASSWD = "/3oxe091Pc5eoV7/G/lyS+WWSFE="; // "Pass1234" as the form encodes it
            Assert.Equal(UserCode, users.UpdateUser(user));
            users.SetPassDateChange(UserCode, new System.DateTime(2026, 12, 15));
            long id;
            Assert.False(users.CheckLogin("kasa", "", out id));
            Assert.True(users.CheckLogin("kasa", "Pass1234", out id));
            Assert.Equal(UserCode, id);
            Assert.Equal(new System.DateTime(2026, 12, 15), ZvData.DB.ExecuteScalarNC("SELECT PASSDATE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode));
            users.SetPassDateExpireToAll();
            Assert.Equal(System.DBNull.Value, ZvData.DB.ExecuteScalarNC("SELECT PASSDATE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode));

            string drfo, name;
            Assert.False(users.GetUserPhysPerson(UserCode, Firm, out drfo, out name));
            users.UpdateUserPhysPerson(UserCode, Firm, "1234567890");
            Assert.True(users.GetUserPhysPerson(UserCode, Firm, out drfo, out name));
            Assert.Equal(new[] { "1234567890", "Коваль Ольга" }, new[] { drfo, name });
            users.UpdateUserPhysPerson(UserCode, Firm, "");
            Assert.False(users.GetUserPhysPerson(UserCode, Firm, out drfo, out name));
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode);
        }
        /// <summary>
        /// As the user's card (UCAdmUser, FormEditUser) replaces the user's roles and reads them back by name.
        /// </summary>
        [Fact]
        public void UsersRolesAreReplacedAndReadByName()
        {
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode);
            ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME) VALUES (@rcd, 0, 'roli')", "rcd", UserCode);
            ZvData.DB.ExecuteNC("DELETE FROM ROLES WHERE CODE = 900000181");
            ZvData.DB.ExecuteNC("INSERT INTO ROLES (CODE, NAME) VALUES (900000181, 'Бухгалтер')");
            IUser users = new ZvitPublishedObjects.Server.User();

            users.SetRoleOfTheUser(UserCode.ToString(), new System.Collections.Generic.List<int> { 900000181, 1000000001 });
            global::ZvitInterface.Adm.RoleOfTheUser roles = users.GetRoleOfTheUser(UserCode.ToString());
            Assert.Equal(new[] { 1000000001, 900000181 }, roles.Codes.ToArray());
            Assert.Equal("Бухгалтер", roles.Names[1]);

            users.SetRoleOfTheUser(UserCode.ToString(), new System.Collections.Generic.List<int> { 900000181 });
            Assert.Equal(new[] { 900000181 }, users.GetRoleOfTheUser(UserCode.ToString()).Codes.ToArray());
            ZvData.DB.ExecuteNC("DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @rcd", "rcd", UserCode);
            ZvData.DB.ExecuteNC("DELETE FROM ROLES WHERE CODE = 900000181");
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode);
        }
        /// <summary>As the work groups' choice (FormSelWorkGroup) deletes a group: refused while a user is in it.</summary>
        [Fact]
        public void WorkGroupIsDeletedOnlyWithoutUsers()
        {
            const long group = 900000182;
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode + 1);
            ZvData.DB.ExecuteNC("DELETE FROM WORKGROUPS WHERE CODE = @grp", "grp", group);
            ZvData.DB.ExecuteNC("INSERT INTO WORKGROUPS (CODE, NAME) VALUES (@grp, 'Бухгалтерія')", "grp", group);
            ZvData.DB.ExecuteNC("INSERT INTO IUSER (RCD, CD, NAME, IDWG) VALUES (@rcd, 0, 'grupa', @grp)", "rcd", UserCode + 1, "grp", group);
            IUser users = new ZvitPublishedObjects.Server.User();

            Assert.False(users.DeleteWorkgroup(group));
            ZvData.DB.ExecuteNC("DELETE FROM IUSER WHERE RCD = @rcd", "rcd", UserCode + 1);
            Assert.True(users.DeleteWorkgroup(group));
            Assert.Equal(0L, System.Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM WORKGROUPS WHERE CODE = @grp", "grp", group)));
        }
        /// <summary>As the role's editor (FormEditUserRole) saves the role's access to the templates of contracts: one row
        /// of the role, none for no access; and reads it back as it opens (UCAdmRoleAccess).</summary>
        [Fact]
        public void RolesAccessToContractTemplatesIsReplaced()
        {
            const int role = 900000183;
            IUser users = new ZvitPublishedObjects.Server.User();
            users.SetAccessToTmplDog(role.ToString(), DogAccessToTmpl.Create | DogAccessToTmpl.Edit);
            users.SetAccessToTmplDog(role.ToString(), DogAccessToTmpl.Edit);
            Assert.Equal(DogAccessToTmpl.Edit, users.GetAccessToTmplDogForRole(role));
            users.SetAccessToTmplDog(role.ToString(), DogAccessToTmpl.None);
            Assert.Equal(DogAccessToTmpl.None, users.GetAccessToTmplDogForRole(role));
            Assert.Equal(0L, System.Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM DOGTMPLACCESS WHERE IDROLE = @role", "role", role)));
        }
        /// <summary>As strong protection is switched on (UCSecure) and saved, then saved again: the passwords expire once.</summary>
        [Fact]
        public void StrongProtectionExpiresThePasswordsOnlyOnTheSaveThatSwitchesItOn()
        {
            var prms = new global::ZvitInterface.Adm.SecureParams();
            int expired = 0;
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IUser>("GetSecureParams", a => prms)
                .Serve<IUser>("SetSecureParams", a => null).Serve<IUser>("SetPassDateExpireToAll", a => { expired++; return null; }))
            using (var secure = new global::EvreTix.Adm.UCSecure())
            {
                const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)typeof(global::EvreTix.Adm.UCSecure).GetField("uChESecure", flags).GetValue(secure)).Checked = true;
                prms.IsSecure = true;
                typeof(global::EvreTix.Adm.UCSecure).GetMethod("SaveParams", flags).Invoke(secure, null);
                typeof(global::EvreTix.Adm.UCSecure).GetMethod("SaveParams", flags).Invoke(secure, null);
            }
            Assert.Equal(1, expired);
        }
        /// <summary>
        /// As strong protection is ticked (UCSecure, the organisation's parameters' security page) and the failed attempts'
        /// count is erased to type another: the page stays (the empty text went into the whole number and the station ended).
        /// </summary>
        [Fact]
        public void StrongProtectionsCountErasedKeepsThePage()
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (Tests.EvreTix.CompanyParamsTests.ServerObjects())
            using (var form = new System.Windows.Forms.Form())
            {
                var secure = new global::EvreTix.Adm.UCSecure();
                form.Controls.Add(secure);
                form.Show();
                ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)typeof(global::EvreTix.Adm.UCSecure).GetField("uChESecure", flags).GetValue(secure)).Checked = true;
                var count = (Infragistics.Win.UltraWinEditors.UltraTextEditor)typeof(global::EvreTix.Adm.UCSecure).GetField("uteTryCount", flags).GetValue(secure);
                count.Text = string.Empty;
                Assert.Equal(string.Empty, count.Text);
            }
        }
    }
}
