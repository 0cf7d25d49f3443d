/*
 * Opens a report from a period's journal twice and checks the access rule between the two calls.
 * The test first seeds a form with its part and group, puts the user into a role, creates the
 * form's data table, and has the server's Reps store the form's template and create a card of it.
 * It then points the client's globals and the environment's provider at a proxy window, the firm
 * and the user, and calls GalsaRixEng.OpenDocViewDirect. The first call runs while an
 * ACCESSTOFORMS row bars the form, the second after that row is deleted. The finally block
 * restores every global, the provider and one private static field, so later tests see the state
 * they had before.
 */
using System;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.ZvitPlusGUI
{
    /// <summary>
    /// A report opened from the journal of a period (UCGalsaRixByPer's double click: GalsaRixEng.OpenDocViewDirect) on the
    /// PostgreSQL database through the server's objects: a form whose part and group a role of the user is barred from
    /// (ACCESSTOFORMS) is refused, else the report opens in its editor's tab. The server's RTFs answers in place; the
    /// other objects the editor asks that have no query yet answer empty, as in the editor's own test (among them the
    /// VAT accounting's IsVATDoc, which DocManager.OpenDocView asks).
    /// </summary>
    public class GalsaRixOpenReportTests
    {
        /// <summary>
        /// Runs once for the class, before the test. It registers SingleDbStartupConnect in the
        /// environment's provider as the type for IStartupConnect, so the server objects built
        /// below that ask for IStartupConnect get that type.
        /// </summary>
        static GalsaRixOpenReportTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void ABarredFormIsRefusedAndAnotherOpensInItsEditor()
        {
            const long org = 900000171;
            const int form = 900000171;
            const long user = 900000171;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Removes leftovers of an earlier run before inserting. The form's cards go first,
                // and their FT0100171_MAIN rows go with them through ON DELETE CASCADE; then the
                // form's parts, then the form itself.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM ACCESSTOFORMS WHERE IDORG = @org", "org", org);
                db.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @user", "user", user);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'T0100171', 'T01', 'Звіт')", "form", form);
                // Part 1 and group 2 are exactly the pair that the ACCESSTOFORMS row inserted
                // later names, and that match is what bars the form.
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, 1, 2)", "form", form);
                db.Execute(con, "INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (@user, 900000171)", "user", user);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0100171_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            // The template text from the editor's own test is Base64; it is decoded here into the
            // bytes that SaveOvlFile stores for the form's character code.
            server.SaveOvlFile("T0100171.tmpl", Convert.FromBase64String(Tests.EvreTix.ReportEditorOpenTests.Template().ToBinaryString()), form);
            long card = server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });

            var window = new Tests.EvreTix.ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            long userId = Globals.UserID;
            bool modern = Globals.ModernView;
            Globals.ModernView = true; // the global configuration's modern view: the report editor of UCDocMain2
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = user, FirmCode = org };
            Globals.CurrentFirm = org;
            Globals.UserID = user;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // The replacement provider answers each listed interface with defaults. With then
            // swaps in the server's real RTFs object for IRTFs, so among the listed interfaces
            // only that one runs real code.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new Tests.EvreTix.ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs),
                typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), Tests.EvreTix.ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()));
            try
            {
                db.Execute(db.NewConnect(), "INSERT INTO ACCESSTOFORMS (IDORG, IDROLE, PART, IDGROUP) VALUES (@org, 900000171, 1, 2)", "org", org);
                // the window's message box (here an exception) tells the refusal
                Assert.Equal(global::ZvitInterface.GalsaRix.AccessDeniedMess,
                    Assert.Throws<Exception>(() => global::EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(card, form, -1, 0, null)).Message);
                Assert.Empty(window.Tabs);

                db.Execute(db.NewConnect(), "DELETE FROM ACCESSTOFORMS WHERE IDORG = @org", "org", org);
                global::EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(card, form, -1, 0, null);
                // ModernView, set to true above, makes the opened tab a UCDocMain2, and exactly
                // one tab must have been added.
                var tab = Assert.IsType<global::EvreTix.UCDocMain2>(Assert.Single(window.Tabs));
                Assert.Equal(card, tab.CurDoc.Doc.FCardCode);
                tab.Dispose();
            }
            finally
            {
                // Resets DocPropsHelperCom's private static _SendSttNames to null by reflection. A
                // value given to it while the test's provider was active then does not carry into
                // later tests.
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.UserID = userId;
                Globals.ModernView = modern;
            }
        }
    }
}
