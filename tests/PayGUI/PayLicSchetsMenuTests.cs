using System.Linq;
using ezvit;
using PayGUI.PayLicSchet;
using PayInterface;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Кадрові дані (mnuZrpLicSchets), past the licence check: the personal accounts' register asks the server
    /// for the firm's payroll parameters and, when the server has none for it, opens no tab.
    /// </summary>
    public class PayLicSchetsMenuTests
    {
        [Fact]
        public void WithoutTheFirmsPayrollParametersNoRegisterOpens()
        {
            var asked = new System.Collections.Generic.List<string>();
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                services.Add<IProtect>((method, args) => false); // the licence stand-in: every module refused
                services.Add<IZrpInit>((method, args) => { asked.Add(method + " " + args[0]); return true; });
                services.Add<IPayEnvr>((method, args) => { asked.Add(method + " " + args[0]); return null; });

                using (var main = new FormMain())
                {
                    // What mnuZrpLicSchets' handler runs once CanRunModule allows Zrp.
                    PayLicSchets.Run(main);
                    Assert.Empty(Globals.MainWindow.TabUserControls.OfType<PayLicSchets>());
                    Assert.Equal(new[] { "ExistFirm 11", "GetParams 11" }, asked);
                }
            }
        }
    }
}
