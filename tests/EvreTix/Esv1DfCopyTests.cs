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
            Copied("J0500106", "J0510106", TeldanexFormsTests.Dod1Tab1, ", OZN", (copy, perDate) => new global::ZvitPublishedObjects.Server.Esv1Df().UpdateCopiedDocs(copy, Report, perDate, Feb, true, Org),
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
            Copied("E0400H01", "E0406H01", "CREATE TABLE IF NOT EXISTS FE0406H01_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint,"
                + " PAY_MNTH integer, PAY_YEAR integer)", "", (copy, perDate) => new global::ZvitPublishedObjects.Server.Contribution().UpdateCopiedESVDocs(copy, "E0400H01", perDate, Feb, true, Org),
                (table, copied, source) =>
                {
                    Assert.Equal(new[] { "2026 3", "2025 12" }, Rows(table, copied, ""));
                    Assert.Equal(new[] { "2026 2", "2025 12" }, Rows(table, source, ""));
                });
        }

        private static string[] Rows(string table, long card, string ozn)
        {
            var rows = new DataTable();
            ZvData.DB.FillTableNC(rows, "SELECT PAY_YEAR, PAY_MNTH" + ozn + " FROM F" + table + "_TAB1 WHERE CARDCODE = @card ORDER BY RECNO", "card", card);
            return rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }
    }
}
