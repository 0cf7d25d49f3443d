/*
 * Runs two checks on IAppendixTELDANEXData against PostgreSQL, on cards of a fixed org code. Each
 * test deletes those cards before its setup and again in its finally block. The first check lists
 * a period's appendixes and expects only the card of form 5853, not the one of form 7257. The
 * second checks how UpdatePageNum numbers the FE0502D main row and its payment rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The PostgreSQL layer's manager of the contribution reports' appendixes, reached through DataFactory.</summary>
    public class PgAppendixesTests
    {
        public PgAppendixesTests()
        {
            // Clearing the ambient transaction keeps these direct SQL calls out of any transaction
            // left current on the thread.
            System.Transactions.Transaction.Current = null;
        }

        private const long Org = 900000301;

        [Fact]
        public void TheAppendixesOfAPeriodAreListedAndOtherFormsLeftOut()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            // The SQL below uses PostgreSQL syntax, so the test fails here on any other database
            // kind.
            Assert.Equal(RDBMS.PG, db.DbKind);
            var perDate = new DateTime(2016, 1, 1);
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                // Form rows are inserted only when their code is missing, so repeated runs and
                // other tests using the same codes don't collide.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 5853, 'E0700', 'Appendix 7' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 5853)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 7257, 'E0701D01', 'Tab 1' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 7257)");
                // One card per form, with the same org, period type 1 and date; only the form
                // differs.
                foreach (int form in new[] { 5853, 7257 })
                    db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, CRTDATE) VALUES (@org, 1, @perdate, @form, @perdate)",
                        "org", Org, "perdate", perDate, "form", form);
            }
            try
            {
                DataTable appendixes = DataFactory.GetZInterface<IAppendixTELDANEXData>().GetAllTELDANEXAppendixes(Org, 1, perDate);
                Assert.Single(appendixes.Rows);
                // Form 7257's card has the same org and period, so its absence comes from its form
                // alone.
                Assert.Equal(5853, Convert.ToInt32(appendixes.Rows[0]["FORMCODE"]));
            }
            finally
            {
                // Cleanup runs even when an assertion fails, so the next run's setup starts with
                // no cards of this org.
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }

        /// <summary>Appendix 5's page numbers (UpdatePageNum): the card's main row takes the first page, and its payment rows
        /// (FE0502D_TAB1) are numbered from that page on, one each, in their order.</summary>
        [Fact]
        public void AnAppendixsPaymentRowsAreNumberedFromItsFirstPage()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            long card;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 5853, 'E0700', 'Appendix 7' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 5853)");
                // the tables as the form's update makes them
                db.Execute(con, "ALTER TABLE FE0502D_MAIN ADD COLUMN IF NOT EXISTS PAGE_NUM integer");
                // ON DELETE CASCADE lets the card delete in the finally block remove these rows
                // too.
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0502D_TAB1 (CODE bigserial, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, PAGE_NUM integer)");
                // RETURNING CODE hands back the code the database gives the new card.
                card = Convert.ToInt64(db.ExecuteScalar(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, CRTDATE) VALUES (@org, 1, @perdate, 5853, @perdate) RETURNING CODE",
                    "org", Org, "perdate", new DateTime(2016, 1, 1)));
                db.Execute(con, "INSERT INTO FE0502D_MAIN (CARDCODE) VALUES (@card)", "card", card);
                // The two payment rows are inserted in order, so sorting by their CODE values puts
                // them first and second.
                db.Execute(con, "INSERT INTO FE0502D_TAB1 (CARDCODE) VALUES (@card)", "card", card);
                db.Execute(con, "INSERT INTO FE0502D_TAB1 (CARDCODE) VALUES (@card)", "card", card);
            }
            try
            {
                // Page 3 is the first page. With one main row and two payment rows, the expected
                // pages are 3 for the main row, then 3 and 4 for the payment rows.
                DataFactory.GetZInterface<IAppendixTELDANEXData>().UpdatePageNum(card, 3, "FE0502D_MAIN");
                using (DbConnection con = db.NewConnect())
                {
                    Assert.Equal(3, Convert.ToInt32(db.ExecuteScalar(con, "SELECT PAGE_NUM FROM FE0502D_MAIN WHERE CARDCODE = @card", "card", card)));
                    DataTable rows = db.FillTable(con, "SELECT PAGE_NUM FROM FE0502D_TAB1 WHERE CARDCODE = @card ORDER BY CODE", "card", card);
                    Assert.Equal(new[] { 3, 4 }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["PAGE_NUM"])).ToArray());
                }
            }
            finally
            {
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
