using System;
using System.Data;
using System.IO;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The archive bases of primary documents (the published IArchive) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgArchiveTests
    {
        private const long Org = 900000201, Card1 = 900000201, Card2 = 900000202, Card3 = 900000203;
        private const string Cards = "(900000201, 900000202, 900000203)";

        static PgArchiveTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static DataTable Table(string name, string sql)
        {
            var t = new DataTable(name);
            DB.FillTableNC(t, sql);
            DB.TabColsToUpper(t);
            return t;
        }

        /// <summary>
        /// The period's documents out of processing are listed to archive; their base (written here as the archiving
        /// run writes it, with their cards, journal and appendixes, the cards then removed) is connected to the firm's
        /// register once, and the documents come back from it with their values.
        /// </summary>
        [Fact]
        public void APeriodsDocumentsAreArchivedAndBroughtBack()
        {
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN " + Cards);
            DB.ExecuteNC("DELETE FROM ARCHCARD WHERE CARDCODE IN " + Cards);
            DB.ExecuteNC("DELETE FROM RDAPPENDIX WHERE CARDCODE IN " + Cards);
            DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @org", "org", Org);
            foreach (var c in new[] { Tuple.Create(Card1, 3), Tuple.Create(Card2, 3), Tuple.Create(Card3, 5) })
            {
                DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCID) VALUES (@card, @org, @docid)", "card", c.Item1, "org", Org, "docid", "DOC" + c.Item1);
                DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, DOCDATE, NUM) VALUES (@card, @date, @num)", "card", c.Item1, "date", new DateTime(2026, c.Item2, 10), "num", "N" + c.Item1);
            }
            DB.ExecuteNC("INSERT INTO RDAPPENDIX (CARDCODE, IDORG, FILENAME, DATA, APPTYPE) VALUES (@card, @org, 'act.pdf', @data, 0)", "card", Card1, "org", Org, "data", new byte[] { 1, 2, 3 });
            DB.ExecuteNC("INSERT INTO CARDJOURNALOPER (CARDCODE, FILENAME, OPERTYPE) VALUES (@card, 'sent.xml', 6)", "card", Card1);

            IArchive archive = new Archive();
            DataTable docs = archive.GetDocsRstToArchive(Org, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            Assert.Equal(new[] { Card1, Card2 }, docs.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CODE"])).OrderBy(c => c));

            string dir = Path.Combine(Path.GetTempPath(), "arch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.True(archive.CheckWriteAccess(dir));
            string file = Path.Combine(dir, "12345678_20260301-20260331.fdb");
            string codes = "(" + Card1 + ", " + Card2 + ")";
            var ds = new DataSet("ARCHIVE");
            DataTable info = ds.Tables.Add("ARCHINFO");
            foreach (string col in new[] { "ARCH_IDENT", "EDRPOU", "DEPT", "PRG_VERSION" })
                info.Columns.Add(col);
            foreach (string col in new[] { "CRT_DATE", "DOC_DATE_BEG", "DOC_DATE_END" })
                info.Columns.Add(col, typeof(DateTime));
            info.Rows.Add("12345678_20260301-20260331", "12345678", "", "1.0", DateTime.Now, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            ds.Tables.Add(Table("CARD", "SELECT * FROM CARD WHERE CODE IN " + codes));
            foreach (string t in new[] { "RDCARD", "CARDJOURNALOPER", "RDAPPENDIX" })
                ds.Tables.Add(Table(t, "SELECT * FROM " + t + " WHERE CARDCODE IN " + codes));
            DataTable data = ds.Tables.Add("DOCDATA");
            data.Columns.Add("DOCID");
            data.Columns.Add("DATA", typeof(byte[]));
            data.Rows.Add("DOC" + Card1, new byte[] { 60, 68, 47, 62 });
            ds.WriteXml(file, XmlWriteMode.WriteSchema);
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN " + codes);

            Assert.True(archive.CheckArchiveAccess(file));
            Assert.Equal(ConnectResult.AnotherFirm, archive.ConnectArhive(file, Org, "87654321", "", "1.0"));
            Assert.Equal(ConnectResult.AnotherVersionApp, archive.ConnectArhive(file, Org, "12345678", "", "2.0"));
            Assert.Equal(ConnectResult.Success, archive.ConnectArhive(file, Org, "12345678", "", "1.0"));
            Assert.Equal(ConnectResult.AlreadyConnected, archive.ConnectArhive(file, Org, "12345678", "", "1.0"));

            bool present;
            archive.pathConn = archive.GetPathforDoc(Card1, out present);
            Assert.True(present);
            string temp = Path.Combine(Path.GetTempPath(), archive.ExportDocument("DOC" + Card1).ToString());
            Assert.Equal(new byte[] { 60, 68, 47, 62 }, File.ReadAllBytes(temp));
            File.Delete(temp);
            RtfAppendixe app = Assert.Single(archive.GetAppendixes(Card1, true));
            Assert.Equal("act.pdf", app.FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, app.Data);
            Assert.Equal("sent.xml", Assert.Single(archive.GetCardJournalOper(archive.pathConn, Card1, true)).FILENAME);
            Assert.Empty(archive.GetDocsRstToArchive(Org, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)).Select("CODE <> " + Card3));
            Directory.Delete(dir, true);
        }
    }
}
