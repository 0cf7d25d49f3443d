using System;
using System.IO;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// A report imported from a ZDI file (the documents' import, DocManager.ImportDocumentList, past its file dialog:
    /// the list's import takes a .ZDI file through ZDI.ImportFromFile) on the PostgreSQL database through the server's
    /// Reps: the file's form found by its character code, a card of the file's period made and the file's values saved
    /// into it.
    /// </summary>
    public class ZdiImportTests
    {
        static ZdiImportTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void AZdiFilesReportIsMadeForItsPeriodWithItsValues()
        {
            Import(new[] { "PERTYPE=Q1", "YEAR=2026", "T0159.NAME=\"Імпортований\"", "." }, (server, window) =>
            {
                Assert.Empty(window.Messages);

                long card = Assert.Single(global::EvreTix.ZDI.lstImpItems).pImpFilesCardCode;
                global::ZvitData.RepDS.CARDRow row = Assert.Single(server.GetCardData(card));
                Assert.Equal(Org, row.IDORG);
                Assert.Equal(new DateTime(2026, 3, 1), row.PERDATE);
                Assert.Equal((int)EPeriodType.Quarter, row.PERTYPE);
                Assert.Equal("Імпортований", server.OpenDocument(card, false).GetDocumentInstance().GetTableField("MAIN", 0, "NAME", false));
            });
        }

        /// <summary>
        /// A file whose firm tax ID, on its last data line, is another firm's: the document is not kept, and its
        /// protocol says why.
        /// </summary>
        [Fact]
        public void AFileOfAnotherFirmIsNotKept()
        {
            Import(new[] { "PERTYPE=Q1", "YEAR=2026", "T0159.NAME=\"Імпортований\"", "T0159.FIRM_EDRPOU=\"87654321\"", "." }, (server, window) =>
            {
                ZDocImpItem item = Assert.Single(global::EvreTix.ZDI.lstImpItems);
                Assert.Contains("87654321", item.pImpProtocol);
                Assert.Empty(server.GetCardData(item.pImpFilesCardCode));
            });
        }

        private const long Org = 900000159;

        /// <summary>The file's lines imported for firm Org as the journals' import runs with the files its dialog gave;
        /// check then reads the result.</summary>
        private static void Import(string[] lines, Action<global::ZvitPublishedObjects.Server.Reps, ReportEditorOpenTests.MainWindow> check)
        {
            const int form = 900000159;
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'T0159', 'T01', 'Звіт')", "form", form);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FT0159_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NAME varchar)");
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("T0159.tmpl", Convert.FromBase64String(ReportEditorOpenTests.Template().ToBinaryString()), form);
            string file = Path.Combine(Path.GetTempPath(), "T0159_" + Guid.NewGuid().ToString("N") + ".zdi");
            File.WriteAllLines(file, lines, System.Text.Encoding.GetEncoding(1251));
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>() };
            global::ZvitClientInterface.IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            Globals.CurrentFirmEDRPOU = "12345678";
            try
            {
                // what the import runs with the files the dialog gave (the journals' import of all kinds)
                typeof(global::EvreTix.Doc.DocManager).GetMethod("ImportDocumentListInternal", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(null, new object[] { true, false, global::EvreTix.Doc.ImportKind.XmlPckZvbZdi, DocMoveType.Default, new[] { file }, null, false, TypeImpDup.replace, null });
                check(server, window);
            }
            finally
            {
                global::EvreTix.ZDI.lstImpItems.Clear();
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                File.Delete(file);
            }
        }
    }
}
