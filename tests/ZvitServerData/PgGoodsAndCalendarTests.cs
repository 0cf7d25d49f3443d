/*
 * Tests two reference books of the server against a live database: goods with their groups, and
 * the holiday calendar. The goods test makes two groups for one organisation, puts an article in
 * the first, and checks the duplicate-article answer per group and the listing by organisation.
 * The calendar test seeds one holiday under a fixed code, edits it through the typed rows and
 * UpdateCalHoliday, and reads it back.
 */
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's reference book of goods (the published IGoods) and calendar of holidays (the published ICldr)
    /// on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgGoodsAndCalendarTests
    {
        private const long Org = 900000032;

        public PgGoodsAndCalendarTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgGoodsAndCalendarTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void AnArticleIsTakenWhenAnotherGroupOfTheFirmHoldsIt()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            long paper, ink;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM HBGOODSGRP WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO HBGOODSGRP (IDORG, NUM) VALUES (@org, '1')", "org", Org);
                db.Execute(con, "INSERT INTO HBGOODSGRP (IDORG, NUM) VALUES (@org, '2')", "org", Org);
                // ORDER BY NUM maps the generated codes back to the groups: row 0 is group 1, row
                // 1 is group 2.
                var groups = db.FillTable(con, "SELECT CODE FROM HBGOODSGRP WHERE IDORG = @org ORDER BY NUM", "org", Org);
                paper = System.Convert.ToInt64(groups.Rows[0][0]);
                ink = System.Convert.ToInt64(groups.Rows[1][0]);
                // The article is inserted with its group only, yet GetGoodsByIdOrg below finds it
                // under Org.
                db.Execute(con, "INSERT INTO HBGOODS (GRP, NUM, NAME) VALUES (@grp, 'A-4', 'Папір')", "grp", paper);
            }
            IGoods goods = new Goods();

            // The answer depends on the group passed: true with paper, which holds A-4, and false
            // with ink, which holds nothing.
            Assert.True(goods.CheckDuplicateArticul(Org, paper, "A-4"));
            Assert.False(goods.CheckDuplicateArticul(Org, ink, "A-4"));
            Assert.Equal("Папір", Assert.Single(goods.GetGoodsByIdOrg(Org).Rows.Cast<System.Data.DataRow>())["NAME"]);
        }

        [Fact]
        public void AHolidayChangedIsReadBack()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CALHOLIDAY WHERE CODE = 900000032");
                // DBEG is written as a day.month string, and the update below must store the new
                // one, 25.12, in the same form.
                db.Execute(con, "INSERT INTO CALHOLIDAY (CODE, NAME, DBEG, DEND, REPLY, FRDAY) VALUES (900000032, 'Новий рік', '01.01', '', 1, 1)");
            }
            ICldr calendar = new Cldr();

            // The table read here is changed in place and passed back whole, so UpdateCalHoliday
            // receives the edited row among the rest.
            var holidays = calendar.GetCalHoliday();
            var holiday = holidays.Single(r => r.CODE == 900000032);
            holiday.NAME = "Різдво";
            holiday.DBEG = "25.12";
            calendar.UpdateCalHoliday(holidays);

            // A fresh read, so the assertions check what was stored rather than the edited row
            // object.
            holiday = calendar.GetCalHoliday().Single(r => r.CODE == 900000032);
            Assert.Equal("Різдво", holiday.NAME);
            Assert.Equal("25.12", holiday.DBEG);
        }
    }
}
