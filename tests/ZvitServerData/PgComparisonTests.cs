/*
 * Tests the daily comparison of counters with a register of tax invoices, and its Excel export,
 * against PostgreSQL. The first test seeds two forms, a query kind and three invoice cards, then
 * recounts yesterday through Comparison. It then makes a query card through Reps, records it
 * through GovQry and stamps the day as checked, reading the day's single counter row after each
 * step. The second test seeds one counter row, exports a month into a temporary workbook held by
 * Progress and reads it back with NPOI. Clean removes every seeded row by the organisation and
 * form codes before each test, and again in the first test's finally block.
 */
using System;
using System.Data;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The comparison with the register of tax invoices (the published IComparison, with IReps' and IGovQry's
    /// queries) on the PostgreSQL database of db/pg/create.sh, as the automatic comparison's job runs a day.
    /// </summary>
    public class PgComparisonTests
    {
        /// <summary>
        /// The organisation code that every seeded row carries and that Clean deletes by.
        /// </summary>
        private const long Org = 900000261;
        /// <summary>
        /// The query form and the invoice form; Clean removes both FORM rows by these codes.
        /// </summary>
        private const int QryForm = 900000261, NaklForm = 900000262;

        /// <summary>
        /// Each test starts with no ambient System.Transactions transaction, so the provider's
        /// commands do not enlist in one left on the thread.
        /// </summary>
        public PgComparisonTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Runs once before any test and registers SingleDbStartupConnect as the IStartupConnect
        /// that DataFactory resolves.
        /// </summary>
        static PgComparisonTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Rows that refer to the organisation or to the query kind are deleted before the
        /// GOVQRYKIND and FORM rows they point to.
        /// </summary>
        private static void Clean(IZvData db, DbConnection con)
        {
            db.Execute(con, "DELETE FROM GOVQRY WHERE IDORG = @org", "org", Org);
            db.Execute(con, "DELETE FROM DOCREGCOUNTER WHERE IDORG = @org", "org", Org);
            db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            db.Execute(con, "DELETE FROM GOVQRYKIND WHERE FORMCODE = @form", "form", QryForm);
            db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@q, @n)", "q", QryForm, "n", NaklForm);
        }

        [Fact]
        public void ADayWithARegisteredTaxInvoiceGetsItsQueryAndIsStamped()
        {
            // Yesterday is used so that a card stamped today falls outside the one-day range that
            // every call below passes.
            DateTime day = DateTime.Today.AddDays(-1);
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                Clean(db, con);
                // Both forms go in one statement, so a single execute seeds the query form and the
                // invoice form.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@q, 'T0261', 'Запит'), (@n, 'T0262', 'Накладна')", "q", QryForm, "n", NaklForm);
                db.Execute(con, "INSERT INTO GOVQRYKIND (FORMCODE, QRYTYPE, ISJUR) VALUES (@q, 1, 1)", "q", QryForm);
                // a tax invoice registered yesterday, one registered today and one not registered
                foreach (var (send, at) in new[] { (12, day.AddHours(10)), (12, DateTime.Today), (3, day) })
                {
                    // RETURNING CODE hands back the generated card key, which the invoice row then
                    // needs as its CARDCODE.
                    long card = Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO CARD (IDORG, FORM) VALUES (@org, @n) RETURNING CODE", "org", Org, "n", NaklForm));
                    db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, SEND_DPA, SEND_DPA_DATE) VALUES (@card, @org, @send, @at)",
                        "card", card, "org", Org, "send", send, "at", at);
                }
            }
            try
            {
                IComparison comparison = new Comparison();
                IGovQry govQry = new GovQry();
                // Only one of the three invoices is expected in CNTREAL: the one with SEND_DPA 12
                // at ten o'clock yesterday. The second is dated today and the third carries 3.
                comparison.UpdateDocRegCounter(Org, day, day);
                // Assert.Single fails if the recount wrote more than one row for the day.
                DataRow row = Assert.Single(comparison.GetRegStatCountersDetail(Org, day, day).Select());
                Assert.Equal(1, Convert.ToInt32(row["CNTREAL"]));
                // Before any query exists, the row has no REQCODE and is not marked actual.
                Assert.Equal(DBNull.Value, row["REQCODE"]);
                Assert.False(Convert.ToBoolean(row["CNTACTUAL"]));

                // Expected to make the day's query document and return its card code together with
                // an empty error text; the out string is discarded.
                var (card, errText) = new Reps().GetRequestByDate(day, Org, 1, true, out string _, false, true, true);
                Assert.Equal(string.Empty, errText);
                // Records the query against that card with the current form code for query type 1,
                // the type of the seeded GOVQRYKIND row.
                govQry.InsertQry((int)Org, ZFormPart.None, DateTime.Now, DateTime.Now, null, null, card, null, govQry.GetCurrentFormCodeForType(1, true));
                // Expected to copy the invoice day into the query's NAKLACCDATE, which is read
                // back two steps below through QRYCODE.
                govQry.UpdateNaklAccDateReqInGovQry(card);
                row = Assert.Single(comparison.GetRegStatCountersDetail(Org, day, day).Select());
                Assert.Equal(card, Convert.ToInt64(row["REQCODE"]));
                Assert.Equal(day, Convert.ToDateTime(govQry.GetData(Convert.ToInt64(row["QRYCODE"])).Rows[0]["NAKLACCDATE"]));
                // Stamps the day as checked by date: CHKBYDATE is expected to be today or later,
                // and CHKBYLIST to stay null.
                comparison.UpdateCHKBYDATE(Org, day, false, false, RTFDocRoute.None);
                row = Assert.Single(comparison.GetRegStatCountersDetail(Org, day, day).Select());
                Assert.True(Convert.ToDateTime(row["CHKBYDATE"]) >= DateTime.Today);
                Assert.Equal(DBNull.Value, row["CHKBYLIST"]);
            }
            finally
            {
                // Runs even when an assert fails, so the seeded rows do not carry over into the
                // next run.
                using (DbConnection con = db.NewConnect())
                    Clean(db, con);
            }
        }
        /// <summary>
        /// Звірка документів з ЄРПН → Експорт в Excel (UCComparisonERPN.ExportExcel): the days' counters the view shows are
        /// written under the grid's captions into the workbook the client reads through IProgress.
        /// </summary>
        [Fact]
        public void TheDaysCountersAreExportedToExcel()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                Clean(db, con);
                // One counter row with CNTREAL 3 on a day inside the month that is exported below.
                db.Execute(con, "INSERT INTO DOCREGCOUNTER (IDORG, FORDATE, CNTREAL) VALUES (@org, @day, 3)", "org", Org, "day", new DateTime(2026, 2, 3));
            }
            // Keys name the counter columns to export and values are the header captions. The
            // asserts expect FORDATE in the first cell of a row, CNTREAL in the second, and the
            // captions in row 0.
            var columns = new System.Collections.Generic.Dictionary<ExportingColumn, string>
            {
                { new ExportingColumn("FORDATE", default(MELVILIA.Document.MetaInfo.TypeProperty)), "Дата" },
                { new ExportingColumn("CNTREAL", default(MELVILIA.Document.MetaInfo.TypeProperty)), "Кількість" },
            };
            // Returns the id of a temporary file that holds the workbook, not the workbook itself.
            Guid id = new Comparison().ExportExcelRegStatCountersDetail(Org, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), columns, false, false);
            IProgress progress = new Progress();
            // Reads the file's bytes back through Progress and opens them with NPOI's HSSF reader,
            // which handles the .xls format.
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook(new System.IO.MemoryStream(progress.ReadTempFileStream(id)));
            // The file is deleted before the asserts run, so a failing assert leaves no temporary
            // file behind.
            progress.DeleteTempFile(id);
            NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
            // Row 0 holds the captions, and the data begins at row 1.
            Assert.Equal("Кількість", sheet.GetRow(0).GetCell(1).StringCellValue);
            Assert.Equal(new DateTime(2026, 2, 3), sheet.GetRow(1).GetCell(0).DateCellValue);
            Assert.Equal(3, sheet.GetRow(1).GetCell(1).NumericCellValue);
        }
    }
}
