using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The fuel excise register's spoiler (the main window's drop-down btnExciseSpoiler with EvreTix's UCExciseSpoiler),
    /// past the register's licence: dropped down, it shows the tax office's last extracts of the firm, the tax sum limit
    /// (FJ1405501) and the remaining volume (FJ1405301) with their dates, as the server's DFDocsMgrV2 reads them (and the
    /// register's list) on PostgreSQL.
    /// </summary>
    public class ExciseSpoilerTests
    {
        private const long Org = 930000011, Limit = 930000012, Volume = 930000013;

        [Fact]
        public void TheSpoilerShowsTheFirmsLastLimitAndVolumeExtracts()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM GOVQRY WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM FJ1405501_MAIN WHERE CARDCODE = @card", "card", Limit);
            global::ZvData.DB.ExecuteNC("DELETE FROM FJ1405301_MAIN WHERE CARDCODE = @card", "card", Volume);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            // the answers to the firm's queries: the limit's extract of 5 March, the volume's of 10 March
            foreach (long card in new[] { Limit, Volume })
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, INTRASH) VALUES (@card, @org, 0)", "card", card, "org", Org);
                global::ZvData.DB.ExecuteNC("INSERT INTO GOVQRY (CODE, IDORG, CARDCODE, RCVDATE) VALUES (@card, @org, @card, @date)", "card", card, "org", Org, "date", new DateTime(2026, 3, 11));
            }
            global::ZvData.DB.ExecuteNC("INSERT INTO FJ1405501_MAIN (CARDCODE, N4, A1) VALUES (@card, @date, 1234.5)", "card", Limit, "date", new DateTime(2026, 3, 5));
            global::ZvData.DB.ExecuteNC("INSERT INTO FJ1405301_MAIN (CARDCODE, N4) VALUES (@card, @date)", "card", Volume, "date", new DateTime(2026, 3, 10));
            var server = (IDFDocsV2)Activator.CreateInstance(Type.GetType("ZvitDocFlowServer.Rst.V2.DFDocsMgrV2, ZvitDocFlowServer", true));

            Ctx ctx = Globals.Ctx;
            bool show = Globals.ShowExciseSpoiler;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Org };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, Org, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the panel's lists and the documents' states: the server's DFDocParams and RTFs
                    var docParams = new global::ZvitPublishedObjects.Server.DFDocParams();
                    services.Add<IDFDocParams>((method, args) => typeof(IDFDocParams).GetMethod(method).Invoke(docParams, args));
                    var rtfs = new global::ZvitPublishedObjects.Server.RTFs();
                    services.Add<IRTFs>((method, args) => typeof(IRTFs).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(rtfs, args));
                    var tmpl = new global::ZvitPublishedObjects.Server.RTFTmpl();
                    services.Add<IRTFTmpl>((method, args) => typeof(IRTFTmpl).GetMethod(method).Invoke(tmpl, args));
                    // the register's list (the form of GetGalsaRix the client calls) and the spoiler's extracts: the server's
                    var config = new global::ZvitPublishedObjects.Server.GlobalConfig();
                    services.Add<IGlobalConfig>((method, args) => config.GetType().GetMethod(method).Invoke(config, args));
                    services.Add<IDFDocsV2>((method, args) => method == "GetGalsaRix" ? server.GetGalsaRix((DFDocSeekRstParams)args[0])
                        : method.StartsWith("GetExciseRegLimit") ? typeof(IDFDocsV2).GetMethod(method).Invoke(server, args) : null);

                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.ShowExciseSpoiler = true; // the firm's parameters do not hide it
                        Globals.DemoMode = false; // nor the demonstration mode: the test begins behind the licence, as with a key
                        UCExciseRst.Run(); // what the menu item runs once CanRunModule allows the register
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCExciseRst>());
                        rst.GetType().GetMethod("UpdateMenu").Invoke(rst, null);
                        PopupControlContainerTool tool = Globals.MainWindow.GetPopupControlContainerToolByName(MenuUtils.BTN_EXCISE_SPOILER);
                        Assert.True(tool.SharedProps.Visible && tool.SharedProps.Enabled);
                        // dropped down
                        rst.GetType().GetMethod("Spoiler_BeforeToolDropdown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(rst, new object[] { tool, null });
                        Control spoiler = tool.Control;
                        spoiler.CreateControl();
                        string[] texts = Descendants(spoiler).Where(c => c.Visible).OfType<UltraFormattedLinkLabel>().Select(l => Convert.ToString(l.Value)).ToArray();
                        Assert.Contains(texts, t => t.Contains("Ліміт суми податку") && t.Contains("05.03.2026"));
                        Assert.Contains(texts, t => t.Contains(1234.5m.ToString("N") + " грн"));
                        Assert.Contains(texts, t => t.Contains("Обсяг залишку") && t.Contains("10.03.2026"));
                        ExciseLicenseRstTests.StopDelayTimer(rst);
                        spoiler.Dispose(); // made by the main window, shown here
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.ShowExciseSpoiler = show;
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }
    }
}
