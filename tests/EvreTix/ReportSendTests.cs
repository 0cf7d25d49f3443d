using System;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report sent to the state body from its editor (the Send action: UCDocEdit2.SendDPAAction), on the PostgreSQL
    /// database through the server's Reps: the licence of the document's date (IProtect.CanProcessDocDate, the refusing
    /// stand-in) stops a checked and saved report with the licence's message, and nothing goes into the signing register.
    /// (The send's pass for the demo mode, which the stand-in's refusal gives a report's form, asks the status dsReady,
    /// which nothing sets: the editor's check leaves Correct.)
    /// </summary>
    public class ReportSendTests
    {
        static ReportSendTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheLicenceStopsTheSendWithItsMessage()
        {
            const long org = 900015002;
            const int form = 900015002;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'T0115002', 'T01', 'Звіт', 1)", "form", form);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0115002_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("T0115002.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            long card = server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });

            var window = new ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IOrg), typeof(global::ZvitInterface.RTFDoc.IRTFs),
                typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry))
                .With(typeof(global::ZvitInterface.ExeCryptor.IProtect), new global::ZvitInterface.ExeCryptor.RefusingProtect())
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()));
            try
            {
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(server.OpenDocument(card, false), SubSystems.Zvit);
                editor.VisualDoc.SetTableField("MAIN", 0, "NAME", "Квартальний");
                editor.SaveDocument(true, false); // checked and saved, as before a send

                // the window's message box (here an exception) tells the refusal
                Assert.Equal(LicenseMessage.GetWarnMessage(), Assert.Throws<Exception>(() => editor.ActionExecute("Send")).Message);
                Assert.Empty(server.GetDocumentSigningData(card, null));
                ((System.Windows.Forms.Control)window.Tabs[0]).Dispose();
            }
            finally
            {
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
