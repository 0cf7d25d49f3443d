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
    /// <summary>The archive bases of primary documents (the published IRDHistory and IArchive) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgArchiveTests
    {
        private const long Org = 900000201, Card1 = 900000201, Card2 = 900000202, Card3 = 900000203, Card4 = 900000204;
        private const string Cards = "(900000201, 900000202, 900000203, 900000204)";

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

        private static void AddCard(long card, int month)
        {
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCID) VALUES (@card, @org, @docid)", "card", card, "org", Org, "docid", "DOC" + card);
            DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, CHARCODE, DOCDATE, NUM) VALUES (@card, 'J1201002', @date, @num)", "card", card, "date", new DateTime(2026, month, 10), "num", "N" + card);
        }

        /// <summary>
        /// The period's documents out of processing are listed to archive; the archiving run (IRDHistory.CreateArchive)
        /// writes their month's base with their cards, journal, appendixes and values, registers it and removes the cards;
        /// deleted from the register, the base is connected again once, and the documents come back from it with their
        /// values (read through IProgress); a later run of the month extends the base.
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
                AddCard(c.Item1, c.Item2);
            DB.ExecuteNC("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE) VALUES (@card, @org, 2)", "card", Card1, "org", Org);
            DB.ExecuteNC("INSERT INTO RDAPPENDIX (CARDCODE, IDORG, FILENAME, DATA, APPTYPE) VALUES (@card, @org, 'act.pdf', @data, 0)", "card", Card1, "org", Org, "data", new byte[] { 1, 2, 3 });
            DB.ExecuteNC("INSERT INTO CARDJOURNALOPER (CARDCODE, FILENAME, OPERTYPE) VALUES (@card, 'sent.xml', 6)", "card", Card1);

            IArchive archive = new Archive();
            DataTable docs = archive.GetDocsRstToArchive(Org, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            Assert.Equal(new[] { Card1, Card2 }, docs.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CODE"])).OrderBy(c => c));

            string dir = Path.Combine(Path.GetTempPath(), "arch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.True(archive.CheckWriteAccess(dir));
            var prm = new ArchiveParams { IdOrg = Org, OrgEDRPOU = "12345678", OrgDEPT = "", Version = "1.0", ToDivide = true, DivType = DivideTypes.Month,
                CrtDate = DateTime.Now, Date_Beg = new DateTime(2026, 3, 1), Date_End = new DateTime(2026, 3, 31), Directory = dir };
            ArchiveItem made = Assert.Single(new RDHistory().CreateArchive(prm, true));
            Assert.Equal(new object[] { "12345678_20260301-20260331", false, null, 2 }, new object[] { made.IdArchive, made.Added, made.Error, prm.Progress.ProgressCur });
            Assert.Equal(1L, Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE CODE IN " + Cards)));
            string file = Path.Combine(dir, made.IdArchive + ".fdb");
            IRDHistory history = new RDHistory();
            history.DelArchive(Convert.ToInt64(Assert.Single(history.GetListArchives(Org).Rows.Cast<DataRow>())["CODE"]));

            Assert.True(archive.CheckArchiveAccess(file));
            Assert.Equal(ConnectResult.AnotherFirm, archive.ConnectArhive(file, Org, "87654321", "", "1.0"));
            Assert.Equal(ConnectResult.AnotherVersionApp, archive.ConnectArhive(file, Org, "12345678", "", "2.0"));
            Assert.Equal(ConnectResult.Success, archive.ConnectArhive(file, Org, "12345678", "", "1.0"));
            Assert.Equal(ConnectResult.AlreadyConnected, archive.ConnectArhive(file, Org, "12345678", "", "1.0"));

            bool present;
            archive.pathConn = archive.GetPathforDoc(Card1, out present);
            Assert.True(present);
            IProgress progress = new Progress();
            Guid exported = archive.ExportDocument("DOC" + Card1);
            var values = new DataSet();
            values.ReadXml(new MemoryStream(progress.ReadTempFileStream(exported)));
            progress.DeleteTempFile(exported);
            Assert.Equal(2, Convert.ToInt32(Assert.Single(values.Tables["MAIN"].Rows.Cast<DataRow>())["NAKL_TYPE"]));
            RtfAppendixe app = Assert.Single(archive.GetAppendixes(Card1, true));
            Assert.Equal("act.pdf", app.FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, app.Data);
            Assert.Equal("sent.xml", Assert.Single(archive.GetCardJournalOper(archive.pathConn, Card1, true)).FILENAME);
            Assert.Empty(archive.GetDocsRstToArchive(Org, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)).Select("CODE <> " + Card3));

            AddCard(Card4, 3);
            Assert.True(Assert.Single(history.CreateArchive(prm, true)).Added);
            Assert.Equal(file, archive.GetPathforDoc(Card4, out present));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A document opened from its journal or printed from its register (DocManager.show_window, PrintDocumentList) is
        /// read from the archive when IRDHistory.IsCardHistory says it is archived (its card gone from the database), and an
        /// archived invoice's stamps take its sending states from its archived values (GetNaklSendStatuses).
        /// </summary>
        [Fact]
        public void AnArchivedInvoiceIsToldAndItsSendingStatesReadFromTheArchive()
        {
            const long Card5 = 900000205, Card6 = 900000206;
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN (@a, @b)", "a", Card5, "b", Card6);
            DB.ExecuteNC("DELETE FROM ARCHCARD WHERE CARDCODE IN (@a, @b)", "a", Card5, "b", Card6);
            DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @org", "org", Org + 1);
            foreach (long card in new[] { Card5, Card6 })
            {
                DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCID) VALUES (@card, @org, @docid)", "card", card, "org", Org + 1, "docid", "DOC" + card);
                DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, CHARCODE, DOCDATE, NUM) VALUES (@card, 'J1201002', @date, @num)", "card", card, "date", new DateTime(2026, card == Card5 ? 7 : 8, 10), "num", "N" + card);
            }
            DB.ExecuteNC("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, SEND_DPA, SEND_PERSON) VALUES (@card, @org, 3, 4)", "card", Card5, "org", Org + 1);
            string dir = Path.Combine(Path.GetTempPath(), "arch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var prm = new ArchiveParams { IdOrg = Org + 1, OrgEDRPOU = "12345678", OrgDEPT = "", Version = "1.0", ToDivide = true, DivType = DivideTypes.Month,
                CrtDate = DateTime.Now, Date_Beg = new DateTime(2026, 7, 1), Date_End = new DateTime(2026, 7, 31), Directory = dir };
            IRDHistory history = new RDHistory();
            Assert.Null(Assert.Single(history.CreateArchive(prm, true)).Error);

            bool removed;
            Assert.True(history.IsCardHistory(Card5, out removed));
            Assert.True(removed);
            Assert.False(history.IsCardHistory(Card6, out removed));
            Assert.False(removed);
            int nakl, person;
            history.GetNaklSendStatuses(Card5, 11530, out nakl, out person);
            Assert.Equal(new[] { 3, 4 }, new[] { nakl, person });
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Копіювати з попереднього періоду (FormSelectCopyPeriod) of an archived document copies the documents under it as its
        /// archive lists them (IRDHistory.GetCardCodesByParentDocId): the archived cards under it, with their forms.
        /// </summary>
        [Fact]
        public void AnArchivedDocumentsChildrenAreListedFromItsArchive()
        {
            const long Card7 = 900000207, Card8 = 900000208;
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE IN (@a, @b)", "a", Card7, "b", Card8);
            DB.ExecuteNC("DELETE FROM ARCHCARD WHERE CARDCODE IN (@a, @b)", "a", Card7, "b", Card8);
            DB.ExecuteNC("DELETE FROM ARCHIVES WHERE IDORG = @org", "org", Org + 2);
            DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Card7);
            DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'R0000207', 'R00002', 'Акт', 0)", "form", Card7);
            foreach (long card in new[] { Card7, Card8 })
            {
                DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCID, FORM, IDPARENT) VALUES (@card, @org, @docid, @form, @parent)", "form", Card7,
                    "card", card, "org", Org + 2, "docid", "DOC" + card, "parent", card == Card8 ? (object)Card7 : DBNull.Value);
                DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, CHARCODE, DOCDATE, NUM) VALUES (@card, 'J1201002', @date, @num)", "card", card, "date", new DateTime(2026, 9, 10), "num", "N" + card);
            }
            string dir = Path.Combine(Path.GetTempPath(), "arch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var prm = new ArchiveParams { IdOrg = Org + 2, OrgEDRPOU = "12345678", OrgDEPT = "", Version = "1.0", ToDivide = true, DivType = DivideTypes.Month,
                CrtDate = DateTime.Now, Date_Beg = new DateTime(2026, 9, 1), Date_End = new DateTime(2026, 9, 30), Directory = dir };
            IRDHistory history = new RDHistory();
            Assert.Null(Assert.Single(history.CreateArchive(prm, true)).Error);

            DataRow child = Assert.Single(history.GetCardCodesByParentDocId(Card7).Rows.Cast<DataRow>());
            Assert.Equal(new object[] { Card8, Card7, "R0000207" }, child.ItemArray);
            Directory.Delete(dir, true);
            DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Card7);
        }
    }
}
