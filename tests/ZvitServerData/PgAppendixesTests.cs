using System;
using System.Data;
using System.Data.Common;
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
            System.Transactions.Transaction.Current = null;
        }

        private const long Org = 900000301;

        [Fact]
        public void TheAppendixesOfAPeriodAreListedAndOtherFormsLeftOut()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            Assert.Equal(RDBMS.PG, db.DbKind);
            var perDate = new DateTime(2016, 1, 1);
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 5853, 'E0700', 'Appendix 7' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 5853)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) SELECT 7257, 'E0701D01', 'Tab 1' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 7257)");
                foreach (int form in new[] { 5853, 7257 })
                    db.Execute(con, "INSERT INTO CARD (IDORG, PERTYPE, PERDATE, FORM, CRTDATE) VALUES (@org, 1, @perdate, @form, @perdate)",
                        "org", Org, "perdate", perDate, "form", form);
            }
            try
            {
                DataTable appendixes = DataFactory.GetZInterface<IAppendixTELDANEXData>().GetAllTELDANEXAppendixes(Org, 1, perDate);
                Assert.Single(appendixes.Rows);
                Assert.Equal(5853, Convert.ToInt32(appendixes.Rows[0]["FORMCODE"]));
            }
            finally
            {
                using (DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
