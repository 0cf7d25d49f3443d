/*
 * Seeds a signable form (EMAILABLE 1), its data table, a template and a document through the
 * server. It then opens the document in the real editor with the main window, context, current
 * firm and service provider replaced; the provider serves INakl and IRTFs from in-process server
 * objects. After a save, SetDocSigned runs and the signing register is read back from the server.
 * The finally block restores every replaced global and resets a private static field.
 */
using System;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report signed from its editor (UCDocEdit2.SetDocSigned, the Sign action; its licence check is the host mode's
    /// only), on the PostgreSQL database through the server's Reps: the report goes into the signing register with its
    /// XML export as the data to sign; the crypto library's stand-in makes no signature, so the report stays unsigned.
    /// The server's tax invoices (whether it is an incoming excise invoice for the tax office) and primary documents
    /// answer in place; the others the editor asks answer empty.
    /// </summary>
    public class ReportSignTests
    {
        static ReportSignTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheReportGoesIntoTheSigningRegisterWithItsXml()
        {
            // One code serves as both organisation and form; CHARCODE T0100170 names the table
            // FT0100170_MAIN and the template file.
            const long org = 900000170;
            const int form = 900000170;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Earlier cards and the form are deleted so the test can rerun, while IF NOT
                // EXISTS keeps the table itself.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'T0100170', 'T01', 'Звіт', 1)", "form", form);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0100170_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            // The template is stored as this form's file; the base64 round trip turns its binary
            // string into bytes.
            server.SaveOvlFile("T0100170.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            long card = server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });

            // Each global is saved here and restored in finally, since the editor reads them.
            var window = new ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(INakl), typeof(global::ZvitInterface.RTFDoc.IRTFs),
                typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry))
                .With(typeof(INakl), ReportEditorOpenTests.Served(typeof(INakl), new global::ZvitPublishedObjects.Server.Nakl()))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()));
            try
            {
                // The cast fails if OpenDocView returns something other than the report editor.
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(server.OpenDocument(card, false), SubSystems.Zvit);
                editor.VisualDoc.SetTableField("MAIN", 0, "NAME", "Квартальний");
                // Checks and saves before signing, so the NAME set above is in the saved report.
                editor.SaveDocument(true, false);

                // Runs the Sign action's handler directly rather than through the menu.
                editor.SetDocSigned();

                // Exactly one register row is expected for the card.
                global::ZvitData.RepDS.DOCSIGNRow row = Assert.Single(server.GetDocumentSigningData(card, null));
                // SIGNFILE holds the XML export as windows-1251 bytes; decoding with that code
                // page lets the test find the NAME element with its Cyrillic value.
                Assert.Contains("<NAME>Квартальний</NAME>", System.Text.Encoding.GetEncoding("windows-1251").GetString(row.SIGNFILE));
                // SIGNNUM stays 0, since no signature is made.
                Assert.Equal(0, row.SIGNNUM);
                // The document's send state must not have moved to Signed.
                Assert.NotEqual(DocSendStt.Signed, server.GetDocSTT(card));
                ((System.Windows.Forms.Control)window.Tabs[0]).Dispose();
            }
            finally
            {
                // Sets the private static _SendSttNames back to null so it does not carry into
                // other tests.
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
