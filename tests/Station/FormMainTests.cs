using ezvit;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.Station
{
    /// <summary>
    /// The main window: its menus and tools from the client's menu file, and the current
    /// organisation chosen from the user's list.
    /// </summary>
    public class FormMainTests
    {
        [Fact]
        public void TheMenusStandAndTheCurrentOrganisationIsChosen()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    orgs.OrgShortList.AddOrgShortListRow(0, 12, "", "87654321", "Second Ltd", "Second");
                    return orgs;
                });
                services.Add<IProtect>((method, args) =>
                {
                    args[5] = null;
                    return false;
                });

                using (var main = new FormMain())
                {
                    Assert.Same(main, Globals.MainWindow);
                    Assert.NotNull(main.GetButtonToolByName("add"));
                    Assert.NotNull(main.GetStateButtonToolByName("info_in_check_proto"));
                    Assert.NotNull(main.GetMenuItemByName("mnuSelectReport"));
                    Assert.Null(main.GetMenuItemByName("no_such_tool"));
                    Assert.Equal(11, Globals.CurrentFirm);

                    Assert.True(main.SelectOrg(12));
                    Assert.Equal(12, Globals.CurrentFirm);
                    Assert.Equal("87654321", Globals.CurrentFirmEDRPOU);
                    Assert.Null(main.LicenseInfo);
                    Assert.False(main.SelectOrg(13));
                }
            }
        }
    }
}
