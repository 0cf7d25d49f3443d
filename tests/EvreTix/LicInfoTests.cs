using System.Collections.Generic;
using EvreTix.Adm;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The licence state of an organisation (EvreTix.Adm.UCLicInfo, as the licence information form shows it): the
    /// licence check refuses, so a key typed in is looked up and the organisation stays unlicensed.
    /// </summary>
    public class LicInfoTests
    {
        [Fact]
        public void AKeyTheLicenceCheckRefusesLeavesTheOrganisationUnlicensed()
        {
            using (new ServedObjects()
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
            {
                Ctx previous = Globals.Ctx;
                Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
                SubSystemAccess.ResetCache();
                try
                {
                    using (var info = new UCLicInfo("12345678", "", true))
                    {
                        info.Key = "0000-1111-2222-3333";

                        Assert.Equal("12345678", info.Inn);
                        Assert.False(info.LicValid);
                        Assert.Null(info.Cmpl);
                        Assert.True(info.Enabled);
                    }
                }
                finally
                {
                    Globals.Ctx = previous;
                    SubSystemAccess.ResetCache();
                }
            }
        }
    }
}
