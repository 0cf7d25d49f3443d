using System.Linq;
using System.Windows.Forms;
using ezvit;
using Xunit;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// The items of the main window's menu as a new user meets them: no organisation made yet (Globals.CurrentFirm 0), the
    /// server's objects over the PostgreSQL database.
    /// </summary>
    public class NoOrgTests
    {
        /// <summary>Підсистеми → Організації: the card opens empty (its load read ORG[0] of no row and ended the station).</summary>
        [Fact]
        public void TheOrganisationCardOpensEmpty()
        {
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (var services = OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                    Globals.CurrentFirm = 0;
                    System.Exception thrown = null;
                    System.Threading.ThreadExceptionEventHandler load = (s, e) => thrown = thrown ?? e.Exception;
                    Application.ThreadException += load;
                    try
                    {
                        global::EvreTix.Org.UCOrg.Run(main);
                        main.Show();
                        Application.DoEvents();
                    }
                    finally { Application.ThreadException -= load; }
                    Assert.Null(thrown);
                    var card = Assert.Single(main.TabUserControls.OfType<global::EvreTix.Org.UCOrg>());
                    Assert.Equal("", ((Control)typeof(global::EvreTix.Org.UCOrg).GetField("utxtEdprou", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(card)).Text);
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
            }
        }

        /// <summary>
        /// Підсистеми → Реєстр товарно-транспортних накладних (a V2 register, as the excise, licence and IFRS ones): it opens
        /// empty (its menu's update read the current organisation's department, null before one is chosen, and failed).
        /// </summary>
        [Fact]
        public void AV2RegisterOpensEmpty()
        {
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (var services = OrgWizardTests.ServerObjects())
                {
                    var server = (global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2)System.Activator.CreateInstance(System.Type.GetType("ZvitDocFlowServer.Rst.V2.DFDocsMgrV2, ZvitDocFlowServer", true));
                    services.Add<global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                        Globals.CurrentFirm = 0;
                        main.Show();
                        global::ZvitDocFlowGUI.Rst.V2.UCWayBillRst.Run();
                        var rst = Assert.Single(main.TabUserControls.OfType<global::ZvitDocFlowGUI.Rst.V2.UCWayBillRst>());
                        Assert.Empty(((Infragistics.Win.UltraWinGrid.UltraGrid)rst.Controls.Find("ugDocs", true).Single()).Rows);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
            }
        }

        /// <summary>
        /// Підсистеми → Шаблони первинних документів: the templates' list opens (its designer listed the firm's fields with the
        /// values of ORG's first row, none, and threw; the half-made designer's finaliser then ended the station).
        /// </summary>
        [Fact]
        public void TheTemplatesOfPrimaryDocumentsOpen()
        {
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (var services = OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                    Globals.CurrentFirm = 0;
                    main.Show();
                    global::EvreTix.RTFDoc.UCRtfDocTemplate.RunOther(main);
                    Assert.Single(main.TabUserControls.OfType<global::EvreTix.RTFDoc.UCRtfDocTemplate>());
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
            }
        }
    }
}
