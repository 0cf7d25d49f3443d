using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.ZvitDocFlowServer
{
    /// <summary>
    /// The document flow's registers through the server's object (IDFDocs, as ifaces.config publishes it) on the
    /// PostgreSQL test database (db/pg/create.sh): one organisation's documents of March 2026.
    /// </summary>
    public class DFDocsMgrTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Org = 910000001, Card = 910000010;

        /// <summary>
        /// Runs once, before the first test's constructor, so the provider already resolves
        /// IStartupConnect to the single-database connection and IDFDocs to the server's DFDocsMgr
        /// when the fixture connects and the tests call GetObject.
        /// </summary>
        static DFDocsMgrTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IDFDocs), "ZvitDocFlowServer.Rst.DFDocsMgr, ZvitDocFlowServer", null, null, false);
        }

        public DFDocsMgrTests()
        {
            // Clears any ambient transaction on this thread, so the fixture's connection does not
            // enlist in one left from elsewhere.
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Run names its values by position, so here @org is Org and @org2 is Card: the
                // delete takes the organisation's cards and the codes Card to Card+9 that this
                // fixture uses.
                Run(con, "DELETE FROM CARD WHERE IDORG = @org OR CODE BETWEEN @org2 AND @org2 + 9", Org, Card);
                Run(con, "DELETE FROM ORG WHERE CODE = @org", Org);
                Run(con, "INSERT INTO ORG (CODE, NAME, EDRPOU) VALUES (@org, 'Тест', '12345678')", Org);
                // Outgoing documents (route 2): two delivered (SENDSTT 20) on 3 March, one in the works on 17 March,
                // one incoming on 17 March and one of April; a tax invoice of 3 March sent to the partner.
                var docs = new[] { (3, 2, 20), (3, 2, 20), (17, 2, 4), (17, 1, 0), (33, 2, 20) };
                // Each tuple is (day counted from 1 March, route, SENDSTT); row i becomes card
                // Card+i with document number i+1 and sum 100.
                for (int i = 0; i < docs.Length; i++)
                {
                    // Day 33 passes the month's end: 1 March plus 32 days is 2 April, the one act
                    // outside March.
                    DateTime date = new DateTime(2026, 3, 1).AddDays(docs[i].Item1 - 1);
                    // Here the order is swapped: Card fills @org and Org fills @org2, so the SQL's
                    // '@org + i' is the card code and IDORG is the organisation.
                    Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@org + " + i + ", @org2, " + docs[i].Item3 + ", 0, @date, 'Акт')",
                        Card, Org, date);
                    Run(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, CHARCODE, DOCDATE, NUM, DOCSUM, PEDRPOU, PNAME) VALUES (@org + " + i + ", @org2, " + docs[i].Item2 + ", 20, 'AKT', @date, '" + (i + 1) + "', 100, '87654321', 'Партнер')",
                        Card, Org, date);
                }
                // Card+9 is the tax invoice: a card with SENDSTT 0 and its FJ1201002_MAIN row with
                // NAKL_TYPE 1, SEND_PERSON 6 and N11 of 3 March.
                Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT) VALUES (@org, @org2, 0)", Card + 9, Org);
                Run(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, SEND_PERSON, N11) VALUES (@org, @org2, 1, 6, @date)", Card + 9, Org, new DateTime(2026, 3, 3));
            }
        }

        private static void Run(DbConnection con, string sql, params object[] values)
        {
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                string[] names = { "org", "org2", "date" };
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = values[i] is DateTime ? "date" : names[i];
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void TheDayAndMonthTotalsCountTheDocumentsAndInvoicesByStateAndRoute()
        {
            IDFDocs docs = MELVILIAEnvironment.GetObject<IDFDocs>();

            // By-day totals for March: on day 3 the two delivered acts and the invoice make one
            // group of three on route 2, and day 17 splits into the incoming act (route 1) and the
            // outgoing act in the works (route 2).
            var byDay = docs.GetMonthReportData(new DateTime(2026, 3, 1), new DateTime(2026, 4, 1), Org, true);
            // Sorted by day, route and state, so the comparison does not depend on the order in
            // which the server returns the groups.
            var days = byDay.Select(r => (day: int.Parse(r.PDAY), stt: r.RSTSTT, route: Convert.ToInt32(r.ROUTE), r.CNT)).OrderBy(r => r.day).ThenBy(r => r.route).ThenBy(r => r.stt).ToList();
            Assert.Equal(new[] { (3, "1", 2, 3), (17, "3", 1, 1), (17, "2", 2, 1) }, days.Select(r => (r.day, r.stt, r.route, r.CNT)).ToArray());

            // By-month totals from January: all six documents, falling in March and in April (the
            // act of 2 April).
            var byMonth = docs.GetMonthReportData(new DateTime(2026, 1, 1), DateTime.MinValue, Org, false);
            Assert.Equal(6, byMonth.Sum(r => r.CNT));
            Assert.Equal(new[] { 3, 4 }, byMonth.Select(r => int.Parse(r.PMONTH)).Distinct().OrderBy(m => m).ToArray());
        }

        [Fact]
        public void TheRegisterOfAPeriodListsItsDocumentsWithTheirStatusCaptions()
        {
            var names = new Dictionary<int, RDStatusDescr> { { 20, new RDStatusDescr { Name = "Доставлено" } } };
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => names))
            {
                IDFDocs docs = MELVILIAEnvironment.GetObject<IDFDocs>();
                var seek = new DFDocSeekRstParams
                {
                    IdOrg = Org,
                    DateFrom = new DateTime(2026, 3, 1),
                    DateTo = new DateTime(2026, 3, 31),
                    SDocTypes = new List<int> { 20 },
                    IncludePhysicalArchives = false,
                };
                DFRstSummaries summaries = null;
                // Item1 of the result holds the documents of type 20 in March: the four acts,
                // without the April one and without the invoice.
                var rst = docs.GetGalsaRix(seek, ref summaries, out Dictionary<long, RDStatusGroup> statusNav).Item1;

                Assert.Equal(new[] { "1", "2", "3", "4" }, rst.Select(r => r.DOCNUM).OrderBy(n => n).ToArray());
                Assert.Equal("Доставлено", statusNav[Org].GetEntry((global::ZvitInterface.DocSendStt)20).Caption);
            }
        }

        /// <summary>
        /// The register sorted by a column, and its totals with that sorting in place: the sorting follows the row
        /// cap, and the totals' query takes no ORDER BY.
        /// </summary>
        [Fact]
        public void TheRegisterSortedByAColumnListsItsDocumentsInThatOrderAndTotalsThem()
        {
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => new Dictionary<int, RDStatusDescr>()))
            {
                IDFDocs docs = MELVILIAEnvironment.GetObject<IDFDocs>();
                var seek = new DFDocSeekRstParams
                {
                    IdOrg = Org,
                    DateFrom = new DateTime(2026, 3, 1),
                    DateTo = new DateTime(2026, 3, 31),
                    SDocTypes = new List<int> { 20 },
                    IncludePhysicalArchives = false,
                    ColumnsSorting = new Dictionary<string, SortOrder> { { "DOCNUM", SortOrder.Desc } },
                };
                DFRstSummaries summaries = null;
                var rst = docs.GetGalsaRix(seek, ref summaries, out Dictionary<long, RDStatusGroup> statusNav).Item1;
                // Compared in the order returned: descending by DOCNUM gives 4, 3, 2, 1.
                Assert.Equal(new[] { "4", "3", "2", "1" }, rst.Select(r => r.DOCNUM).ToArray());

                // A second call with an instance in summaries, whose totals are checked: four
                // documents of sum 100 each give Count 4 and DocSum 400.
                summaries = new DFRstSummaries();
                docs.GetGalsaRix(seek, ref summaries, out statusNav);
                Assert.Equal((4, 400.0), (summaries.Count, summaries.DocSum));
            }
        }

        [Fact]
        public void ThePeriodReportCountsEachTypesDocumentsByRouteAndState()
        {
            var types = new global::ZvitData.RTFTmplDS.HBSDOCDataTable();
            types.AddHBSDOCRow(20, "Акт", "20", false);
            types.AddHBSDOCRow(10100, "Податкова накладна", "10100", false);
            long firm = global::ZvitClientInterface.Client.Globals.CurrentFirm;
            // Set to Org for the report and restored in finally, since Globals is shared with the
            // other tests.
            global::ZvitClientInterface.Client.Globals.CurrentFirm = Org;
            try
            {
                using (new Tests.ZvitCorpGUI.ServedObjects().Serve<global::ZvitInterface.RTFDoc.IRTFTmpl>("GetHBSDOCSpr", args => types))
                {
                    // March: the incoming act in the works, three outgoing acts and the outgoing invoice done.
                    var report = new global::ZvitDocFlowGUI.Helpers.ReportHelper(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                    // Row 0 is the act type and row 1 the tax invoice; only the first six cells of
                    // the act row and cells c1, c2 and c6 of the invoice row are checked.
                    var details = report.GetRepDetails();
                    Assert.Equal(new object[] { "Акт", 0, 0, 1, 0, 3 }, details.Rows[0].ItemArray.Take(6).ToArray());
                    Assert.Equal(new object[] { "Податкова накладна", DBNull.Value, 1 }, new[] { details.Rows[1]["c1"], details.Rows[1]["c2"], details.Rows[1]["c6"] });

                    // AllIn and AllOut are read after these calls: one incoming act in March,
                    // while three outgoing acts plus the invoice make four.
                    report.GetCntAll(RTFDocRoute.In, true);
                    report.GetCntAll(RTFDocRoute.Out, true);
                    Assert.Equal((1, 4), (report.AllIn, report.AllOut));
                }
            }
            finally
            {
                global::ZvitClientInterface.Client.Globals.CurrentFirm = firm;
            }
        }

        /// <summary>
        /// Підсистеми → Монітор статусів документів, its partners' tab: the partners of the documents in the exchange
        /// (RDINPROC), the newest document's first: an outgoing act's buyer and an incoming tax invoice's seller
        /// (FJ1201002_MAIN.FIRM_EDRPOU).
        /// </summary>
        [Fact]
        public void ThePartnersOfTheDocumentsInTheExchangeComeNewestFirst()
        {
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Card+2 is the outgoing act of 17 March with partner code 87654321; Card+9 is the
                // invoice, made incoming (NAKL_TYPE 0) with its seller code set to 11223344.
                Run(con, "INSERT INTO RDINPROC (CARDCODE, IDORG, ISCARD) VALUES (@org + 2, @org2, 0)", Card, Org);
                Run(con, "INSERT INTO RDINPROC (CARDCODE, IDORG, ISCARD) VALUES (@org + 9, @org2, 0)", Card, Org);
                Run(con, "UPDATE FJ1201002_MAIN SET NAKL_TYPE = 0, FIRM_EDRPOU = '11223344' WHERE CARDCODE = @org + 9", Card);
            }

            IDFDocs docs = MELVILIAEnvironment.GetObject<IDFDocs>();
            // Newest first: the act of 17 March comes ahead of the invoice dated 3 March in N11.
            Assert.Equal(new[] { "87654321", "11223344" }, docs.GetPartnersInDFPriority(Org));
        }

        /// <summary>
        /// The documents' states monitor with a filter by send status: the tax invoice in the exchange that meets it is
        /// listed (the invoices' part of the query took the filter's value under a name that was never given it).
        /// </summary>
        [Fact]
        public void TheMonitorsFilterListsTheTaxInvoiceThatMeetsIt()
        {
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Cleared before inserting, so a rerun does not meet this test's state rows from
                // an earlier run.
                Run(con, "DELETE FROM RISTTORG WHERE IDORG = @org", Org);
                Run(con, "DELETE FROM RISTT WHERE CODE = @org", Org);
                // A state keyed by the organisation's own code, mapped in RISTTORG to SENDSTT 0
                // for SDOCTYPE -1.
                Run(con, "INSERT INTO RISTT (CODE, NAME, SORTORDER) VALUES (@org, 'Очікує підпису', 1)", Org);
                Run(con, "INSERT INTO RISTTORG (IDORG, SENDSTT, SDOCTYPE, RISTTCODE) VALUES (@org, 0, -1, @org)", Org);
                // The invoice card enters the exchange with ISCARD 1; its card was inserted with
                // SENDSTT 0, the filter's value.
                Run(con, "INSERT INTO RDINPROC (CARDCODE, IDORG, ISCARD) VALUES (@org + 9, @org2, 1)", Card, Org);
            }

            IDFDocs docs = MELVILIAEnvironment.GetObject<IDFDocs>();
            // A single enabled condition, SENDSTT equal to 0; Conditions is a list of lists, here
            // one group holding one condition.
            var filter = new DFCondition { CondParamExp = "SENDSTT", CondParamType = DFCondFieldType.Number, Operation = DFConditionOperation.Equal, ConcreteValue = 0, IsEnabled = true };
            var rst = docs.GetMonGalsaRix(new DFDocMonRstParams { IdOrg = Org, Conditions = new List<List<DFCondition>> { new List<DFCondition> { filter } } });
            // Only the invoice's card code, Card+9, is expected.
            Assert.Equal(new[] { Card + 9 }, rst.Select(r => Convert.ToInt64(r.CODE)).ToArray());
        }
    }
}
