/*
 * Seeds the test database with two departments for one firm, exports them through
 * FormExportSpr.ExportToDBF into a new temporary folder, and reads the DBF back to compare
 * number-and-name pairs. IRefBook calls are forwarded to a server RefBook for the export only. The
 * current firm is swapped during the test and restored afterwards, and the seeded rows and the
 * folder are removed even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using EvreTix.Spr.Export;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.DBF;

namespace Tests.EvreTix
{
    /// <summary>
    /// The departments book's export to DBF (UCDepartments' tool export runs FormExportSpr.ExportToDBF on the folder
    /// chosen): the firm's departments from the server's RefBook on PostgreSQL are written into the empty HBDEPART.DBF
    /// (DBFHelper.CreateDBF) through ZvitOleDb's INSERT (the driver's stand-in) and read back.
    /// </summary>
    public class SprDepartmentsDbfExportTests
    {
        private const long Firm = 900000961;

        [Fact]
        public void TheFirmsDepartmentsAreWrittenIntoTheBooksDbf()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            // Clears the ambient transaction so the seeding and cleanup statements run on their
            // own.
            System.Transactions.Transaction.Current = null;
            // Leftover rows from an earlier failed run would otherwise raise the exported count
            // above two.
            ZvData.DB.ExecuteNC("DELETE FROM HBDEPART WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '1', 'Бухгалтерія'), (@org, '2', 'Склад')", "org", Firm);
            // A GUID in the folder name keeps parallel or repeated runs apart, so HBDEPART.DBF
            // never exists there beforehand.
            string dir = Path.Combine(Path.GetTempPath(), "sprdep" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            var refBook = new global::ZvitPublishedObjects.Server.RefBook();
            try
            {
                int exported, failed;
                using (NaklAddTests.Forward<IRefBook>(new ServedObjects(), refBook))
                    Assert.Equal("HBDEPART.DBF", FormExportSpr.ExportToDBF(dir, "HBDEPART", true, out exported, out failed));
                Assert.Equal((2, 0), (exported, failed));
                DataTable read = TDBFImport.GetDataTable(Path.Combine(dir, "HBDEPART.DBF"), CodePage.CP_Unknown);
                // The rows are sorted before the comparison because their order in the file is not
                // checked. For example, NUM "1" and NAME "Бухгалтерія" give "1 Бухгалтерія".
                Assert.Equal(new[] { "1 Бухгалтерія", "2 Склад" }, read.Rows.Cast<DataRow>().Select(r => r["NUM"] + " " + r["NAME"]).OrderBy(s => s));
            }
            finally
            {
                Globals.CurrentFirm = firm;
                ZvData.DB.ExecuteNC("DELETE FROM HBDEPART WHERE IDORG = @org", "org", Firm);
                Directory.Delete(dir, true);
            }
        }
    }
}
