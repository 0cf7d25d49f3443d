/*
 * Tests call the monthly personification importer's Import6_TAB1 and Import8_TAB1 through
 * reflection, with DataTables shaped like the DBF files and a StringBuilder that collects the
 * protocol. IMonthPers.GetMaxRECNO is served while each import runs, so numbering starts after a
 * known last record. Each test then checks the returned rows and the protocol text.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// Table 6 of the monthly personification filled from a DBF file's rows (ImportMonthPers.Import6_TAB1): each row
    /// is numbered after the card's last one and checked (the tax number's check digit, names in Ukrainian letters);
    /// one wrong row cancels the table and the protocol names it.
    /// </summary>
    public class MonthPersImportTests
    {
        private const long Card = 501;

        /// <summary>
        /// Each person array gives NUMIDENT, LN, NM and FTN in that order; ROWNUM counts from 1,
        /// and every row gets the same ZO and sums.
        /// </summary>
        private static DataTable Dbf(params string[][] persons)
        {
            var dbf = new DataTable();
            foreach (string column in new[] { "ROWNUM", "ZO", "ZIC", "SUM_TOTAL", "SUM_INS", "SUM_MAX", "OTK", "EXP", "NUMIDENT", "LN", "NM", "FTN" })
                dbf.Columns.Add(column);
            int rownum = 1;
            foreach (string[] p in persons)
                dbf.Rows.Add(rownum++, 1, null, "1000", "220", null, null, null, p[0], p[1], p[2], p[3]);
            return dbf;
        }

        // The importer (internal to EvreTix) as the monthly personification's DBF import makes it.
        private static DataTable Import6(DataTable dbf, StringBuilder protocol)
        {
            Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.TELDANEX.MothlyPersonification.Import.ImportMonthPers");
            return (DataTable)type.GetMethod("Import6_TAB1").Invoke(Activator.CreateInstance(type), new object[] { Card, dbf, protocol });
        }

        private static ServedObjects Serve()
        {
            // Answers 12 only for form 5860 with card 501 and 0 otherwise, so RECNO 13 and 14
            // below prove the importer asked with those two arguments.
            return new ServedObjects().Serve<IMonthPers>("GetMaxRECNO", a => (int)a[0] == 5860 && (long)a[1] == Card ? 12 : 0);
        }

        [Fact]
        public void RowsAreNumberedAfterTheCardsAndCheckedOneWrongRowCancelsTheTable()
        {
            using (Serve())
            {
                var protocol = new StringBuilder();
                // The second row has a trailing space in its tax number and a lowercase surname;
                // the assertions expect the number trimmed and the surname uppercased.
                var tab1 = Import6(Dbf(
                    new[] { "1234567899", "Шевченко", "Тарас", "Григорович" },
                    new[] { "2222222225 ", "франко", "іван", "якович" }), protocol);
                Assert.Equal("", protocol.ToString());
                // 12 + 1 = 13 and 12 + 2 = 14: one number per row after the served maximum.
                Assert.Equal(new long[] { 13, 14 }, tab1.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["RECNO"])));
                Assert.Equal("2222222225", tab1.Rows[1]["TAB1_NUMIDENT"]);
                Assert.Equal("ФРАНКО", tab1.Rows[1]["TAB1_LN"]);

                // The builder is reused, so it is emptied first; the protocol checks below then
                // see only the second import's text.
                protocol.Clear();
                // The first row is valid; the second has the tax number 1234567890 and the Latin
                // surname Smith, and the assertions expect both named in the protocol.
                tab1 = Import6(Dbf(
                    new[] { "1234567899", "Шевченко", "Тарас", "Григорович" },
                    new[] { "1234567890", "Smith", "Іван", "" }), protocol);
                // The one wrong row drops the valid first row as well, so the whole table comes
                // back empty.
                Assert.Equal(0, tab1.Rows.Count);
                string text = protocol.ToString();
                // The protocol names the table, then the row by its place in the file and its tax
                // number.
                Assert.StartsWith("Таблиця 6." + Environment.NewLine + "Рядок 2 ІПН 1234567890 :", text);
                Assert.Contains("контрольна цифра", text);
                Assert.Contains("SMITH", text);
                Assert.EndsWith("Імпорт таблиці 6 скасовано." + Environment.NewLine, text);
            }
        }

        /// <summary>Table 8 (ImportMonthPers.Import8_TAB1) keeps its tax number in TAB1_A2, where its rows are checked.</summary>
        [Fact]
        public void Table8sRowsAreCheckedByTheTaxNumberInA2()
        {
            var dbf = new DataTable();
            foreach (string column in new[] { "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "C_PID", "DAYS", "START_DT", "STOP_DT", "NORMZ", "HH", "SEASON", "NORMA", "MM" })
                dbf.Columns.Add(column);
            dbf.Rows.Add(1, "1234567899", "Шевченко", "Тарас", "Григорович", "ТРД", "10", "1", "10", null, null, null, null, null);
            Type type = typeof(global::EvreTix.Spr.Department.FormDepartment).Assembly.GetType("EvreTix.TELDANEX.MothlyPersonification.Import.ImportMonthPers");
            // Served as 0 for any form and card.
            using (new ServedObjects().Serve<IMonthPers>("GetMaxRECNO", a => 0))
            {
                var protocol = new StringBuilder();
                var tab1 = (DataTable)type.GetMethod("Import8_TAB1").Invoke(Activator.CreateInstance(type), new object[] { Card, dbf, protocol });
                Assert.Equal("", protocol.ToString());
                Assert.Equal("1234567899", Assert.Single(tab1.Rows.Cast<DataRow>())["TAB1_A2"]);

                // The protocol is still empty after the first import, so the check-digit message
                // asserted below comes from this second run alone.
                dbf.Rows[0]["NUMIDENT"] = "1234567890";
                tab1 = (DataTable)type.GetMethod("Import8_TAB1").Invoke(Activator.CreateInstance(type), new object[] { Card, dbf, protocol });
                Assert.Empty(tab1.Rows);
                Assert.Contains("контрольна цифра", protocol.ToString());
            }
        }
    }
}
