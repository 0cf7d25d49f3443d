using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvreTix.Adm;
using MELVILIA.Config;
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
    /// The licence information window (Adm.FormLicInfo), as the main window's item mnuLicInfo runs it: it shows the
    /// current organisation's key as the server's IOrg keeps it, and the refusing licence stand-in's answer (not valid).
    /// </summary>
    public class LicInfoFormTests
    {
        private const long Org = 900004200;

        static LicInfoFormTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        private static void Exec(string sql, string name, object value)
        {
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
                db.Execute(con, sql, name, value);
        }

        [Fact]
        public void TheOrganisationsKeyIsShownAndRefused()
        {
            System.Transactions.Transaction.Current = null;
            Exec("DELETE FROM ORG WHERE CODE = @code", "code", Org);
            Exec("INSERT INTO ORG (CODE, EDRPOU, NAME, KEY) VALUES (@code, '42000042', 'ТОВ Ліцензія', '0000-1111-2222-3333')", "code", Org);
            // the server's Org in place, whatever another test made the provider give for IOrg
            using (NaklAddTests.Forward<IOrg>(new ServedObjects(), new global::ZvitPublishedObjects.Server.Org())
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
            {
                Ctx previous = Globals.Ctx;
                long firm = Globals.CurrentFirm;
                string edrpou = Globals.CurrentFirmEDRPOU;
                Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Org };
                Globals.CurrentFirm = Org;
                Globals.CurrentFirmEDRPOU = "42000042";
                SubSystemAccess.ResetCache();
                string shownKey = null;
                bool? valid = null;
                var answer = new Timer { Interval = 200 };
                int ticks = 0;
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<FormLicInfo>().FirstOrDefault(f => f.Visible);
                    // the key comes into the shown window a moment after it shows (its page loads on its own)
                    if (dialog == null || dialog.Controls.OfType<UCLicInfo>().Single().Key == null && ++ticks < 50)
                        return;
                    answer.Stop();
                    UCLicInfo info = dialog.Controls.OfType<UCLicInfo>().Single();
                    shownKey = info.Key;
                    valid = info.LicValid;
                    dialog.DialogResult = DialogResult.Cancel;
                };
                try
                {
                    answer.Start();
                    // What mnuLicInfo's handler runs (the window asks no licence: it is where a key is entered).
                    Assert.False(FormLicInfo.Run((IMainWindow)new ReportEditorOpenTests.MainWindow().GetTransparentProxy()));
                    Assert.Equal("0000-1111-2222-3333", shownKey);
                    Assert.False(valid);
                }
                finally
                {
                    answer.Dispose();
                    Globals.Ctx = previous;
                    Globals.CurrentFirm = firm;
                    Globals.CurrentFirmEDRPOU = edrpou;
                    SubSystemAccess.ResetCache();
                    Exec("DELETE FROM ORG WHERE CODE = @code", "code", Org);
                }
            }
        }
    }
}
