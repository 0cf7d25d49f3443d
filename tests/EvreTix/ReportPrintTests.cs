/*
 * Seeds an organisation, an overdue form, its data table, a template and a created document. It
 * then opens that document in the real editor with the globals replaced: the recording main
 * window, a detached context, the current firm, and a provider that serves IOrg and IRTFs from
 * in-process server objects. A WinForms timer answers the modal print dialog while PrintDocument
 * runs. The test then waits on the print manager's private thread before reading the recorded
 * messages, and finally restores every replaced global.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report printed from its editor (UCDocEdit2.PrintDocument, the menu's print), on the PostgreSQL database through
    /// the server's objects: its form past its cancellation date is named in the warning, the system's print dialog is
    /// answered OK, and the print queue's thread lays the report out and hands it to the system's printing, which on
    /// this machine has no printer: the editor's own message tells so.
    /// </summary>
    public class ReportPrintTests
    {
        static ReportPrintTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void ThePrintGoesPastTheOverdueWarningToThePrinter()
        {
            // One code serves as both organisation and form key; its CHARCODE T0115003 also names
            // the data table FT0115003_MAIN and the template file.
            const long org = 900015003;
            const int form = 900015003;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // The form's cards, the form and the organisation are removed before being
                // inserted again, so a rerun starts from no document of this form.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@org, '12345678', 'ТОВ Тест')", "org", org);
                // DATEEND is yesterday, so the overdue warning is expected before anything prints.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, DATEEND) VALUES (@form, 'T0115003', 'T01', 'Звіт', @past)", "form", form, "past", DateTime.Today.AddDays(-1));
                // IF NOT EXISTS keeps the table across runs; ON DELETE CASCADE removes its rows
                // along with the cards deleted above.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0115003_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            // Stores the shared test template as this form's file; the base64 round trip turns the
            // template's binary string into bytes.
            server.SaveOvlFile("T0115003.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            // The returned card code is what the editor opens and what the print task is looked up
            // by at the end.
            long card = server.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });

            // Each global is saved before it is replaced so that the finally block can put it
            // back.
            var window = new ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // The whole provider is swapped, and the previous one is restored in finally.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IOrg), typeof(global::ZvitInterface.RTFDoc.IRTFs),
                typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry))
                .With(typeof(IOrg), ReportEditorOpenTests.Served(typeof(IOrg), new global::ZvitPublishedObjects.Server.Org()))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()));
            // the print dialog answered OK
            var closer = new Timer { Interval = 200 };
            // Each tick takes the newest modal form and clicks its OK button, or closes it when it
            // has none; with no modal form open, the tick does nothing.
            closer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                Button ok = dialog == null ? null : dialog.Controls.OfType<Button>().FirstOrDefault(c => c.Text == "OK");
                if (ok != null)
                    ok.PerformClick();
                else if (dialog != null)
                    dialog.Close();
            };
            try
            {
                // OpenDocView hands back the editor control for a Zvit report; the cast fails if
                // another view type comes back.
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(server.OpenDocument(card, false), SubSystems.Zvit);
                // Gives the first MAIN row a NAME value so the report has content to lay out.
                editor.VisualDoc.SetTableField("MAIN", 0, "NAME", "Квартальний");
                // A fresh list so that only messages raised by the print are counted.
                window.Messages = new List<string>();
                // Started only now, so the timer acts on the dialogs that printing opens.
                closer.Start();

                editor.PrintDocument();
                // The print queue works on a private thread; reading it by reflection lets the
                // test wait until layout and the printer error are done.
                var thread = (System.Threading.Thread)typeof(global::EvreTix.Doc.DocPrintManager).GetField("_PrintDocThread", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .GetValue(global::EvreTix.Doc.DocPrintManager.Instance);
                // Passes when no thread was started, or when it ends within 30 seconds.
                Assert.True(thread == null || thread.Join(30000));

                // Exactly two messages, in order: the overdue warning, then the printer error
                // raised from the queue's thread.
                Assert.Equal(2, window.Messages.Count);
                Assert.Contains("T0115003 Звіт", window.Messages[0]);
                Assert.StartsWith("Принтер не доступний для друку.", window.Messages[1]);
                // Once printing has ended, the manager holds no task for this card.
                Assert.Null(global::EvreTix.Doc.DocPrintManager.Instance.GetPrintTask(card));
                ((Control)window.Tabs[0]).Dispose();
            }
            finally
            {
                closer.Dispose();
                // Sets the private static _SendSttNames back to null so its value does not carry
                // into other tests.
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
