/*
 * Imports a 1DF file through the five-period view and checks the report it leaves in the database.
 * The test writes a DBF with three rows (two persons and a totals' row) into a new temp folder. It
 * seeds the 1DF form with a template of its fields and points the client's globals at the firm and
 * at a proxy window. The view's import tool then runs with the file dialog answered with that
 * file. Reps, UniImp and DBFImport calls go to real server objects, and stubs answer the rest. The
 * window's single message and the report's TAB1 rows are checked; the finally block restores the
 * globals and removes the rows and the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MELVILIA.Document.MetaInfo;
using Tests.EvreTix;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>
    /// The five-period view's 1DF import (UCGalsaRixByPer5's tool import1DF, DocManager.Import1DFDocumentList) over the
    /// server's UniImp (the upload), DBFImport and Reps on PostgreSQL: the tax office's 1DF file of the firm, chosen in the
    /// file dialog, becomes the firm's 1DF report of its quarter with a row a person (the totals' row left out).
    /// </summary>
    public class Import1DFTests
    {
        private const long Firm = 900000951;
        private const int Form = 900000951;

        [Fact]
        public void AFirmsDbfOf1DFBecomesItsReportOfTheQuarter()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            // Deletes the firm's cards and then the form. It runs before seeding, so rows left by
            // a failed earlier run cannot block the inserts, and it runs again in the finally
            // block.
            Action clean = () =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Form);
            };
            clean();
            // The character code J0500104 names both the template stored below and the table
            // FJ0500104_TAB1 that the imported rows are read from.
            ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0500104', '1ДФ')", "form", Form);
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            reps.SaveOvlFile("J0500104.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong), ("TAB1", TypeProperty.typeTable),
                ("TAB1_A2", TypeProperty.typeText), ("TAB1_A3", TypeProperty.typeFloat), ("TAB1_A4", TypeProperty.typeFloat), ("TAB1_A5", TypeProperty.typeLong),
                ("TAB1_A51", TypeProperty.typeText), ("TAB1_A6", TypeProperty.typeDate), ("TAB1_A81", TypeProperty.typeText)).ToBinaryString()), Form);
            string dir = Path.Combine(Path.GetTempPath(), "1df-" + Guid.NewGuid().ToString("N"));
            var file = new DataTable("DA0100");
            // KOD and TIN are text, the S_ columns decimals, the D_ columns dates and the rest
            // integers. The table's name DA0100 becomes the file DA0100.DBF that the dialog hands
            // back.
            foreach (var c in new[] { "NP", "PERIOD", "RIK", "KOD", "TYP", "TIN", "S_NAR", "S_DOX", "S_TAXN", "S_TAXP", "OZN_DOX", "D_PRIYN", "D_ZVILN", "OZN_PILG", "OZNAKA" })
                file.Columns.Add(c, c == "KOD" || c == "TIN" ? typeof(string) : c.StartsWith("S_") ? typeof(decimal) : c.StartsWith("D_") ? typeof(DateTime) : typeof(int));
            // PERIOD 2 of RIK 2024 is the second quarter of 2024. KOD matches the EDRPOU the
            // globals get below. OZN_DOX 1 comes back as "01", while the next row's 101 stays
            // "101".
            file.Rows.Add(1, 2, 2024, "12345678", 0, "2345678901", 9000m, 9000m, 1620m, 1620m, 1, new DateTime(2024, 4, 3), null, 0, 0);
            file.Rows.Add(2, 2, 2024, "12345678", 0, "3456789012", 5000m, 5000m, 900m, 900m, 101, null, null, 1, 0);
            file.Rows.Add(99999, 2, 2024, "12345678", 0, "", 14000m, 14000m, 2520m, 2520m, 0, null, null, 0, 0); // the totals' row
            new NaklImportDBFTests.Writer().Write(dir, file);

            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string dept = Globals.CurrentFirmDept, edrpou = Globals.CurrentFirmEDRPOU;
            bool jur = Globals.IsCurrFirmJur;
            var window = new GalsaRixByPer5Tests.MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            Globals.CurrentFirmDept = string.Empty;
            // The EDRPOU equals the file's KOD; DBFImportTests shows that a file whose KOD differs
            // is put to the user instead of being imported.
            Globals.CurrentFirmEDRPOU = "12345678";
            Globals.IsCurrFirmJur = true;
            SubSystemAccess.ResetCache();
            IUniImp uniImp = new global::ZvitPublishedObjects.Server.UniImp();
            IDBFImport dbf = new global::ZvitPublishedObjects.Server.DBFImport();
            // The "Open" dialog answers with the DBF's path whatever name it is asked with. It is
            // started just before the tool runs and disposed in the finally block.
            var open = MailBoxTests.FileDialogAnswer("Open", name => Path.Combine(dir, "DA0100.DBF"));
            try
            {
                // the server's Reps, as its own objects reach it there; the view's period list and register answered
                using (NaklAddTests.Forward<IReps>(new ServedObjects(), reps)
                    .Serve<IReps>("GetPeriodList", a => new List<PeriodInfo> { new PeriodInfo { PerType = EPeriodType.None, PerMonth = 0, PerDesc = "Всі" } })
                    .Serve<IReps>("GetRepRst", a => new global::ZvitData.RepDS.REPRST2DataTable())
                    .Serve<IUniImp>("SaveFile", a => uniImp.SaveFile((string)a[0], (byte[])a[1], (long)a[2], (int)a[3], (List<FileNamesSrv>)a[4]))
                    .Serve<IDBFImport>("ImportPossibleMsg", a => dbf.ImportPossibleMsg(a[0], a[1]))
                    .Serve<IDBFImport>("Import1DFDocumentList", a => dbf.Import1DFDocumentList((List<FileNamesSrv>)a[0], (string)a[1], (long)a[2], (long)a[3], (bool)a[4], (bool)a[5]))
                    .Serve<IProtect>("CanRunModule", a => false)
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    UCGalsaRixByPer5.Run(Globals.MainWindow);
                    var view = (UCGalsaRixByPer5)window.Tabs.Single();
                    try
                    {
                        open.Start();
                        view.import1DF_Execute(null);
                    }
                    finally { view.Dispose(); }
                }
                // The message names the file, the form, the second quarter of 2024 and 2 rows, so
                // the totals' row was not counted.
                Assert.Contains("DA0100.DBF: імпортовано J0500104, 2 квартал 2024 року, рядків 2", Assert.Single(window.Messages));
                var lines = new DataTable();
                ZvData.DB.FillTableNC(lines, "SELECT T.TAB1_A2, T.TAB1_A3, T.TAB1_A4, T.TAB1_A51, T.TAB1_A6, C.PERDATE, C.PERTYPE FROM FJ0500104_TAB1 T JOIN CARD C ON C.CODE = T.CARDCODE"
                    + " WHERE C.IDORG = @org ORDER BY T.RECNO", "org", Firm);
                // Each row reads as TIN, two sums and TAB1_A51, in RECNO order. The "0.##" format
                // prints 9000.00 as "9000" and 1620.00 as "1620".
                Assert.Equal(new[] { "2345678901|9000|1620|01", "3456789012|5000|900|101" }, lines.Rows.Cast<DataRow>()
                    .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##") + "|" + Convert.ToDecimal(r[2]).ToString("0.##") + "|" + r[3]));
                Assert.Equal(new DateTime(2024, 4, 3), Convert.ToDateTime(lines.Rows[0][4]));
                // The card's period is the quarter's first day, 1 April 2024, with the quarter's
                // period type.
                Assert.Equal((new DateTime(2024, 4, 1), (int)EPeriodType.Quarter), (Convert.ToDateTime(lines.Rows[0][5]), Convert.ToInt32(lines.Rows[0][6])));
            }
            finally
            {
                open.Dispose();
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmDept = dept;
                Globals.CurrentFirmEDRPOU = edrpou;
                Globals.IsCurrFirmJur = jur;
                SubSystemAccess.ResetCache();
                clean();
                Directory.Delete(dir, true);
            }
        }
    }
}
