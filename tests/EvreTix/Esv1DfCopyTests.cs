using System;
using System.Data;
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// Копіювати з попереднього періоду (FormSelectCopyPeriod's OK) of a report with the table under it: the copy made by the
    /// server's Reps (CopyAllDocuments), then the server's update of the copy: the table's rows paid in the previous month are
    /// paid in the new one, the others stay, and the rows' marks (OZN) are reset; the report copied stays as it was.
    /// </summary>
    public class Esv1DfCopyTests
    {
        private const long Org = 900005021;
        private const int Report = 900005021, Table = 900005121;
        private static readonly DateTime Feb = new DateTime(2026, 2, 1);

        /// <summary>The joint ESV/1DF report with its appendix 1 (IEsv1Df.UpdateCopiedDocs).</summary>
        [Fact]
        public void AJointReportCopiedFromThePreviousMonthHasItsAppendixsRowsInTheNewMonth()
        {
            Copied(20110, "J0500106", "J0510106", TeldanexFormsTests.Dod1Tab1, ", OZN", (copy, perDate) => new global::ZvitPublishedObjects.Server.Esv1Df().UpdateCopiedDocs(copy, Report, perDate, Feb, true, Org),
                (table, copied, source) =>
                {
                    Assert.Equal(new[] { "2026 3 ", "2025 12 " }, Rows(table, copied, ", OZN"));
                    Assert.Equal(new[] { "2026 2 1", "2025 12 0" }, Rows(table, source, ", OZN"));
                });
        }

        /// <summary>The contribution report with its table 6 (IContribution.UpdateCopiedESVDocs).</summary>
        [Fact]
        public void AContributionReportCopiedFromThePreviousMonthHasItsTablesRowsInTheNewMonth()
        {
            Copied(Report, "E0400H01", "E0406H01", "CREATE TABLE IF NOT EXISTS FE0406H01_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint,"
                + " PAY_MNTH integer, PAY_YEAR integer)", "", (copy, perDate) => new global::ZvitPublishedObjects.Server.Contribution().UpdateCopiedESVDocs(copy, "E0400H01", perDate, Feb, true, Org),
                (table, copied, source) =>
                {
                    Assert.Equal(new[] { "2026 3", "2025 12" }, Rows(table, copied, ""));
                    Assert.Equal(new[] { "2026 2", "2025 12" }, Rows(table, source, ""));
                });
        }

        /// <summary>
        /// The report of February (of the form code, the test's own where it is Report, else the one shipped) with its table's two
        /// rows (paid in February and in the December before, marked 1 and 0) copied to March and updated; the check of the copy's
        /// table and the source's.
        /// </summary>
        private static void Copied(int code, string report, string table, string tableDdl, string ozn, Action<long, DateTime> update, Action<string, long, long> check)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@report, @table)", "report", Report, "table", Table);
                if (code == Report)
                    db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@report, @code, @grp, 'Звіт', 0)", "report", Report, "code", report, "grp", report.Substring(0, 6));
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@table, @code, @grp, 'Таблиця', 0)", "table", Table, "code", table, "grp", table.Substring(0, 6));
                db.Execute(con, tableDdl);
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "PNUM" }, new[] { "CODE", "CARDCODE", "RECNO", "PAY_MNTH", "PAY_YEAR" }.Concat(ozn == "" ? new string[0] : new[] { "OZN" }).ToArray(),
                new string[0], new[] { Tuple.Create(Report, report), Tuple.Create(Table, table) }.Where(f => f.Item1 != Report || code == Report).ToArray());
            try
            {
                long parent = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = code, PerType = EPeriodType.Month, PerDate = Feb, CrtUserId = 1 });
                long source = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Table, PerType = EPeriodType.Month, PerDate = Feb, CrtUserId = 1, IDParent = parent });
                ZvData.DB.ExecuteNC("INSERT INTO F" + table + "_TAB1 (CARDCODE, RECNO, PAY_MNTH, PAY_YEAR" + ozn + ") VALUES (@card, 0, 2, 2026" + (ozn == "" ? "" : ", 1")
                    + "), (@card, 1, 12, 2025" + (ozn == "" ? "" : ", 0") + ")", "card", source);

                ZDocumentImplData copy = reps.CopyAllDocuments(new ZDocumentImplData { FCardCode = parent, FormCode = code }, null, new DateTime(2026, 3, 1), EPeriodType.Month, 1);
                update(copy.FCardCode, copy.FCardData.PERDATE);
                check(table, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDPARENT = @copy", "copy", copy.FCardCode)), source);
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE IN (@report, @table)", "report", Report, "table", Table);
            }
        }

        private static string[] Rows(string table, long card, string ozn)
        {
            var rows = new DataTable();
            ZvData.DB.FillTableNC(rows, "SELECT PAY_YEAR, PAY_MNTH" + ozn + " FROM F" + table + "_TAB1 WHERE CARDCODE = @card ORDER BY RECNO", "card", card);
            return rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }
    }
}
