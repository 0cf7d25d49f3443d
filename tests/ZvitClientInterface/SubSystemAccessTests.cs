using System;
using System.Collections.Generic;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.ZvitClientInterface
{
    /// <summary>
    /// The rights by subsystem, as the client's views ask them (SubSystemAccess.IsAccess, e.g. the role editor before it
    /// saves): the user's roles in the firm come from the server's roles data; a setting of the kind asked is a
    /// restriction in its role, and the user passes when some role that opens the subsystem does not restrict it.
    /// </summary>
    public class SubSystemAccessTests
    {
        private const long User = 5;
        private const long Firm = 7;

        private static bool IsAccess(params long[] restrictingRoles)
        {
            Dictionary<long, List<long>> banned = new Dictionary<long, List<long>>
            {
                { 1, new List<long>() },
                { 2, new List<long> { 99 } },
                { 3, new List<long> { (long)SubSystems.UsersAccess } },
            };
            using (new ServedObjects()
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a =>
                {
                    Assert.Equal(new object[] { User, Firm, (long)SubSystems.UsersAccess }, a);
                    SubSystemSettingsCollection settings = new SubSystemSettingsCollection();
                    foreach (long role in restrictingRoles)
                        settings.Add(new SubSystemSettings((long)SubSystems.UsersAccess, 0, (long)SettingsType.Writing, 1, role));
                    settings.Add(new SubSystemSettings((long)SubSystems.UsersAccess, 0, (long)SettingsType.View, 1, 1));
                    return settings;
                })
                .Serve<IManageRolesData>("GetBannedSubSystems", a => Convert.ToInt64(a[0]) == User && Convert.ToInt64(a[1]) == Firm ? banned : null))
            {
                Ctx previous = Globals.Ctx;
                Globals.Ctx = new CtxDetached { IdUser = User, FirmCode = Firm };
                SubSystemAccess.ResetCache();
                try
                {
                    return SubSystemAccess.IsAccess(SubSystems.UsersAccess, SettingsType.Writing, false);
                }
                finally
                {
                    Globals.Ctx = previous;
                    SubSystemAccess.ResetCache();
                }
            }
        }

        [Fact]
        public void A_user_whose_open_roles_all_restrict_the_right_is_refused_and_one_with_an_open_role_without_it_passes()
        {
            // Roles 1 and 2 open the subsystem (3 bans it): both restricting Writing refuses the user.
            Assert.False(IsAccess(1, 2));
            // Role 2 leaves Writing free: the user may write.
            Assert.True(IsAccess(1));
            // A restriction in the role that bans the subsystem anyway does not count.
            Assert.True(IsAccess(1, 3));
        }
    }
}
