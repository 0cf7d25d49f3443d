using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
    /// The register of tax invoices of a firm that has none yet, on the forms a fresh install ships (the register's
    /// J1201508, the invoice's J1201002 and the correction's J1201202, their templates in the server's TMPL folder), over
    /// the server's Nakl, Reps and Org on PostgreSQL: Додати накладну 1 (addnakl1) makes the register's card of its form
    /// at its first save, then the invoice, entered as the register's first issued line and opened in the station's editor
    /// (UCDocMain), its form's row giving the editor what it reads (EMAILABLE).
    /// (Named to run before NaklAddTests, whose forms of the same groups take the shipped ones' place.)
    /// </summary>
    public class NaklAddShippedFormsTests
    {
        private const long Firm = 900000186;

        [Fact]
        public void TheFirstInvoiceOfAFreshRegisterIsMadeOfTheShippedForms()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            Clean();
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            long firm = Globals.CurrentFirm;
            bool jur = Globals.IsCurrFirmJur;
            Ctx ctx = Globals.Ctx;
            bool modern = Globals.ModernView;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.IsCurrFirmJur = true;
            Globals.ModernView = false; // the station's view: the document opens in UCDocMain's editor
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            SubSystemAccess.ResetCache();
            UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string> { { "per-date", month.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) }, { "per-type", "Month" } });
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IGovQry))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                .With(typeof(IJournalEvents), ReportEditorOpenTests.Served(typeof(IJournalEvents), new global::ZvitPublishedObjects.Server.JournalEvents()))
                .With(typeof(IManageUsersData), ReportEditorOpenTests.Served(typeof(IManageUsersData), new global::ZvitPublishedObjects.Server.ManageUsersData()))
                .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), new global::ZvitPublishedObjects.Server.GovQry()));
            try
            {
                using (NaklAddTests.Forward<IManageRolesData>(NaklAddTests.Forward<IAccessToForms>(NaklAddTests.Forward<IOrg>(NaklAddTests.Forward<IReps>(new ServedObjects(), new global::ZvitPublishedObjects.Server.Reps()),
                    new global::ZvitPublishedObjects.Server.Org()), new global::ZvitPublishedObjects.Server.AccessToForms()), new global::ZvitPublishedObjects.Server.ManageRolesData())
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS()))
                using (var main = new ezvit.FormMain())
                {
                    var window = new NaklAddTests.Window(main);
                    Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                    global::EvreTix.Nakl.UCDocNaklRstMain5.Run(main);
                    main.RefreshView(true);
                    var view = main.TabUserControls.Single(c => c is global::EvreTix.Nakl.UCDocNaklRstMain5);

                    view.GetType().GetMethod("addnakl1_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });

                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    long rst = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 11249", "org", Firm));
                    long invoice = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 11530", "org", Firm));
                    Assert.Equal(invoice, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT NAKLCODE FROM FJ1201501_TAB2 WHERE CARDCODE = @rst", "rst", rst)));
                    var tab = main.TabUserControls.OfType<global::EvreTix.UCDocMain>().Single();
                    tab.UpdateMenu(); // the main window's activation of its tab: the editor's tools read the form's row and the main window's tools
                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    var editor = tab.CurDoc;
                    Assert.Equal(invoice, editor.Doc.FCardCode);
                    Assert.Equal(DateTime.Today, editor.VisualDoc.GetDateTimeValue("N11")); // dated today: its form is one the editors let date after 2014
                    // what the editor's tools read when its tab is shown: the form's EMAILABLE, and whether the form has settings of
                    // the VAT accounts' check (the server's answer, which threw NotImplementedException in the station's box)
                    Assert.Equal(0, editor.Doc.FTmpl.FTmplData.EMAILABLE);
                    Assert.False(new global::ZvitPublishedObjects.Server.Reps().HasCheckAccountNDSSettings(editor.Doc.FormCode));
                    foreach (var other in main.TabUserControls.Where(c => c != view).ToList())
                        other.Dispose();
                }
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string>());
                Globals.CurrentFirm = firm;
                Globals.IsCurrFirmJur = jur;
                Globals.ModernView = modern;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                Clean();
            }
        }

        /// <summary>
        /// Реєстр первинних документів → Додати накладну (UCPDRst2.addnakl_Execute) of a legal person, over the server's Nakl
        /// and Reps: the tax invoice is made of the newest form of the group J12010 the install ships (11530, J1201002) and
        /// opens in the station's editor. (The firm of PDMenuTests.InMainWindow.)
        /// </summary>
        private const long PDFirm = 930000101;

        [Fact]
        public void TheInvoiceOfThePrimaryDocumentsRegisterIsMadeOfTheShippedForm()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @firm", "firm", PDFirm);
            bool jur = Globals.IsCurrFirmJur, modern = Globals.ModernView;
            Globals.IsCurrFirmJur = true;
            Globals.ModernView = false;
            try
            {
                Tests.EvreTix.RTFDoc.PDMenuTests.InMainWindow(served => Tests.EvreTix.NaklAddTests.Forward<IReps>(served, new global::ZvitPublishedObjects.Server.Reps()), main =>
                {
                    global::EvreTix.RTFDoc.UCPDRst2.Run(main);
                    var rst = Assert.IsType<global::EvreTix.RTFDoc.UCPDRst2>(Assert.Single(main.TabUserControls));
                    ((System.Windows.Forms.Timer)typeof(global::EvreTix.RTFDoc.UCPDRst2).GetField("timerBlinkNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst)).Stop();

                    rst.addnakl_Execute(null);

                    long card = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @firm AND FORM = 11530", "firm", PDFirm));
                    var tab = Assert.IsType<global::EvreTix.UCDocMain>(main.TabUserControls.Last());
                    Assert.Equal(card, tab.CurDoc.Doc.FCardCode);
                    tab.Dispose();
                });
            }
            finally
            {
                Globals.IsCurrFirmJur = jur;
                Globals.ModernView = modern;
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @firm", "firm", PDFirm);
            }
        }

        /// <summary>The firm's register and invoices.</summary>
        private static void Clean()
        {
            System.Transactions.Transaction.Current = null;
            string cards = "(SELECT CODE FROM CARD WHERE IDORG = @org)";
            foreach (string table in new[] { "FJ1201501_TAB2", "FJ1201501_TAB1", "FJ1201501_MAIN", "FJ1201002_TAB1", "FJ1201002_MAIN" })
                global::ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE CARDCODE IN " + cards, "org", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
        }
    }
}
