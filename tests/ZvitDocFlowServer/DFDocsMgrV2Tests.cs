/*
 * Exercises the V2 document-register service against the test database. Each test deletes and
 * inserts its own ORG, CARD, RDCARD and related rows under the fixed codes Org and Card plus an
 * offset, so a rerun starts from the same data. It then resolves IDFDocsV2 from
 * MELVILIAEnvironment and checks what comes back or is written: the GALSARIX table of GetGalsaRix,
 * the tag and history left by SetDocHBTag, or the workbook of GetRstExportedXLS. The static
 * constructor registers the implementations before any test asks for them, and ServedObjects
 * scopes the IRTFs, IGlobalConfig and IReps answers to the using block around each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.ZvitDocFlowServer
{
    /// <summary>
    /// The V2 registers through the server's object (IDFDocsV2, as ifaces.config publishes it) on the PostgreSQL test
    /// database: the waybill register of one organisation asks for March 2026.
    /// </summary>
    public class DFDocsMgrV2Tests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Org = 920000001, Card = 920000010;

        /// <summary>
        /// Runs once before the first test of the class, so both registrations are in place before
        /// any test resolves IStartupConnect or IDFDocsV2; the server class is named by its
        /// assembly-qualified string.
        /// </summary>
        static DFDocsMgrV2Tests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IDFDocsV2), "ZvitDocFlowServer.Rst.V2.DFDocsMgrV2, ZvitDocFlowServer", null, null, false);
        }

        [Fact]
        public void TheWaybillRegisterListsTheWaybillCardsOfThePeriod()
        {
            // Clears any ambient System.Transactions transaction on this thread, so the connection
            // opened next is not enlisted in one left behind by another test.
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Cards are deleted before the organisation is recreated; the range @card to @card
                // + 9 covers both waybill cards inserted below, Card and Card + 1.
                Run(con, "DELETE FROM CARD WHERE IDORG = @org OR CODE BETWEEN @card AND @card + 9", Org, Card);
                Run(con, "DELETE FROM ORG WHERE CODE = @org", Org);
                Run(con, "INSERT INTO ORG (CODE, NAME, EDRPOU) VALUES (@org, 'Тест', '12345678')", Org);
                // a waybill of 5 March and one of 2 April
                var days = new[] { new DateTime(2026, 3, 5), new DateTime(2026, 4, 2) };
                // Trace: i = 0 gives card Card, dated 5 March, number ТТН-1; i = 1 gives card Card
                // + 1, dated 2 April, number ТТН-2. Run binds Org to @org, Card to @card and the
                // DateTime to @date.
                for (int i = 0; i < days.Length; i++)
                {
                    Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card + " + i + ", @org, 0, 0, @date, 'ТТН')", Org, Card, days[i]);
                    // ROUTE 2 and the SDoc.TONRegSingle kind are spliced into the SQL text as
                    // literals; only the card, organisation and date travel as parameters.
                    Run(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, TTN_NUM) VALUES (@card + " + i + ", @org, 2, " + (int)SDoc.TONRegSingle + ", @date, 'ТТН-" + (i + 1) + "', 'ТТН-" + (i + 1) + "')",
                        Org, Card, days[i]);
                }
            }

            // as the waybill register asks: its type, organisation and the month of its period panel
            var seek = new DFDocSeekRstParams { RstType = GalsaRixTypes.WayBill, IdOrg = Org, IdUser = 0, RetSttNav = true, RetSummaries = true };
            // The period runs from 1 March 00:00:00 to 31 March 23:59:59, because 1 April minus
            // one second is the last instant of March; the 5 March card falls inside it and the 2
            // April card outside.
            seek.Conditions = new ConditionsCollection
            {
                new Condition { Name = "DOCDATE", DataType = typeof(DateTime), Type = ConditionType.EqualGreaterLess,
                    Value = new DateTime(2026, 3, 1), Value2 = new DateTime(2026, 4, 1).AddSeconds(-1), ApplyForSubqueies = true }
            };
            // Both inserted cards have STATUS 0, so this single entry names the status the
            // register shows for them.
            var names = new Dictionary<int, RDStatusDescr> { { 0, new RDStatusDescr { Name = "Не відправлено" } } };
            // the program's configuration (no server object serves IGlobalConfig yet): the full program, not documents only
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => names)
                .Serve<IGlobalConfig>("get_PrgSubType", args => GlobalCfgPrgSubType.Zms))
            {
                var answer = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRix(seek);
                DataTable rows = answer.dataTable.DS.Tables["GALSARIX"];

                // Only ТТН-1 remains, because the date condition drops the April card.
                Assert.Equal(new[] { "ТТН-1" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["DOCNUM"]).ToArray());
                Assert.Equal((int)SDoc.TONRegSingle, Convert.ToInt32(rows.Rows[0]["SDOCTYPE"]));
                // RetSummaries and RetSttNav asked for these: one summary, and status navigation
                // keyed by the organisation code.
                Assert.Equal(1, answer.seekParams.Summaries.Count);
                Assert.True(answer.seekParams.StatusNav.ContainsKey(Org));
            }
        }

        /// <summary>The fuel excise register (Excise): a card's kind under its name SDOCTYPE_E, the columns no table holds empty.</summary>
        [Fact]
        public void TheExciseRegisterGivesTheKindAndItsEmptyColumns()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Clears every card of the organisation, including any left by the other tests, as
                // well as the card Card + 30 used here.
                Run(con, "DELETE FROM CARD WHERE IDORG = @org OR CODE = @card + 30", Org, Card);
                Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card + 30, @org, 0, 0, 'АН')", Org, Card);
                Run(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM) VALUES (@card + 30, @org, 2, 10120, 'АН-5')", Org, Card);
            }
            // With no conditions there is no date limit, which matters because this card carries
            // no CRTDATE or DOCDATE.
            var seek = new DFDocSeekRstParams { RstType = GalsaRixTypes.Excise, IdOrg = Org, IdUser = 0, Conditions = new ConditionsCollection() };
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => new Dictionary<int, RDStatusDescr>())
                .Serve<IGlobalConfig>("get_PrgSubType", args => GlobalCfgPrgSubType.Zms))
            {
                // Single fails the test unless the register returns exactly one row for the
                // organisation.
                DataRow row = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRix(seek).dataTable.DS.Tables["GALSARIX"].Rows.Cast<DataRow>().Single();
                Assert.Equal(10120, Convert.ToInt32(row["SDOCTYPE_E"]));
                // The excise register still holds these columns, and for this card they carry no
                // value.
                Assert.True(row.IsNull("HZ") && row.IsNull("COP") && row.IsNull("CCOP") && row.IsNull("AMOUNT_L"));
            }
        }

        [Fact]
        public void ATagSetOnCardsIsKeptWithItsHistory()
        {
            System.Transactions.Transaction.Current = null;
            const int tag = 920001;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // The card's history rows are deleted before the card itself; db.Execute takes its
                // parameters as name-value pairs, unlike Run.
                db.Execute(con, "DELETE FROM TAGHISTORY WHERE CARDCODE = @card", "card", Card + 20);
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card + 20);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG) VALUES (@card, @org)", "card", Card + 20, "org", Org);
                db.Execute(con, "DELETE FROM HBTAG WHERE CODE = @tag", "tag", tag);
                db.Execute(con, "INSERT INTO HBTAG (CODE, TAGVALUE, DESCRIPTION) VALUES (@tag, 'Т1', 'Термінові')", "tag", tag);
            }

            // LoadHBTagValueAndDescription is answered by the server's own Reps with the tag code
            // as an int, so SetDocHBTag reads the value Т1 and the description Термінові inserted
            // above.
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("LoadHBTagValueAndDescription",
                args => new ZvitPublishedObjects.Server.Reps().LoadHBTagValueAndDescription((int)args[0])))
                MELVILIAEnvironment.GetObject<IDFDocsV2>().SetDocHBTag(tag, new List<long> { Card + 20 }, "tester");

            using (DbConnection con = db.NewConnect())
            {
                Assert.Equal(tag, Convert.ToInt32(db.ExecuteScalar(con, "SELECT TAG FROM CARD WHERE CODE = @card", "card", Card + 20)));
                var text = Convert.ToString(db.ExecuteScalar(con, "SELECT TAGTEXT FROM TAGHISTORY WHERE CARDCODE = @card AND USERLOGIN = 'tester'", "card", Card + 20));
                // The history text starts with the value, " - ", the description, "/", the login
                // and "/"; anything after the last slash is not checked.
                Assert.StartsWith("Т1 - Термінові/tester/", text);
            }
        }

        /// <summary>
        /// Документи товарно-розрахункових систем (DF) with a listed card: its end of route (as its processing ends it) and
        /// archive mark come with it, which the register's menu reads; and the invoice's properties its menu asks of the
        /// current document (INakl.GetNaklDocProps): none for a card that is no invoice, an invoice's sending states.
        /// </summary>
        [Fact]
        public void TheDocumentFlowRegistersCardComesWithItsEndOfRouteAndTheInvoicesStates()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Clears the organisation's cards and the two cards used here, Card + 40 and Card
                // + 41.
                Run(con, "DELETE FROM CARD WHERE IDORG = @org OR CODE BETWEEN @card + 40 AND @card + 41", Org, Card);
                Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card + 40, @org, 0, 0, 'РН')", Org, Card);
                Run(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM) VALUES (@card + 40, @org, 1, 60, 'РН-12')", Org, Card);
                // RDINPROC gives card Card + 40 its end of route, ROUTEEND 1.
                Run(con, "INSERT INTO RDINPROC (CARDCODE, IDORG, ROUTEEND) VALUES (@card + 40, @org, 1)", Org, Card);
                Run(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card + 41, @org, 0, 0, 'ПН')", Org, Card);
                // Card + 41 has only an FJ1201002_MAIN row and no RDCARD row, and the Single below
                // shows that the register leaves it out.
                Run(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, SEND_PERSON, SEND_DPA) VALUES (@card + 41, @org, 3, 12)", Org, Card);
            }
            var seek = new DFDocSeekRstParams { RstType = GalsaRixTypes.DF, IdOrg = Org, IdUser = 0, Conditions = new ConditionsCollection() };
            // Only the status names are served here; this test gives no IGlobalConfig answer.
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => new Dictionary<int, RDStatusDescr>()))
            {
                DataRow row = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRix(seek).dataTable.DS.Tables["GALSARIX"].Rows.Cast<DataRow>().Single();
                Assert.Equal(1, Convert.ToInt32(row["ROUTEEND"]));
                Assert.Equal(0, Convert.ToInt32(row["ISARCHIVE"]));
            }
            var nakl = new ZvitPublishedObjects.Server.Nakl();
            // Card + 40 has no FJ1201002_MAIN row, so it gets no invoice properties; Card + 41
            // returns its SEND_DPA 12 and SEND_PERSON 3 as SendDPA and SendPerson.
            Assert.Null(nakl.GetNaklDocProps(Card + 40, 0L));
            NaklInfo2 props = nakl.GetNaklDocProps(Card + 41, 0L);
            Assert.Equal(12, props.SendDPA);
            Assert.Equal(3, props.SendPerson);
        }

        /// <summary>
        /// Реєстр документів РРО/ПРРО → Експорт в Excel: the register's columns as UCRstBase hands them over, a group of one
        /// column (the register shows the one column code), make the server's workbook.
        /// </summary>
        [Theory]
        [InlineData(GalsaRixTypes.ZRIPAZV)]
        [InlineData(GalsaRixTypes.ifrs)]
        public void TheExportTakesAGroupOfOneColumn(GalsaRixTypes type)
        {
            System.Transactions.Transaction.Current = null;
            // Registers the server's Progress as IProgress, the object through which the test
            // reads back the exported file below.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IProgress), typeof(ZvitPublishedObjects.Server.Progress).AssemblyQualifiedName, null, null, false);
            var seek = new DFDocSeekRstParams { RstType = type, IdOrg = Org, IdUser = 0, Conditions = new ConditionsCollection() };
            var code = new RstColumnHeader { Caption = "code", FieldName = "code", ValueType = typeof(long) };
            // One group with an empty caption, whose only nested column is code, of type long.
            var headers = new List<RstColumnHeader> { new RstColumnHeader { Caption = "", NestedColums = new List<RstColumnHeader> { code } } };
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRTFs>("get_StatusNames", args => new Dictionary<int, RDStatusDescr>()))
            {
                // The export returns the identifier of a temporary file rather than the workbook
                // itself.
                Guid id = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetRstExportedXLS(seek, headers, new Dictionary<long, SDocItem>(), 0, "rst.xls");
                var progress = new ZvitPublishedObjects.Server.Progress();
                // The bytes are parsed as an HSSF (.xls) workbook, and its first sheet is taken.
                var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(new System.IO.MemoryStream(progress.ReadTempFileStream(id))).GetSheetAt(0);
                // The temporary file is deleted before the assertion, so it is removed even when
                // the assertion fails.
                progress.DeleteTempFile(id);
                // The nested column's caption is expected on the second row (index 1), not on the
                // first.
                Assert.Equal("code", sheet.GetRow(1).GetCell(0).StringCellValue);
            }
        }

        private static void Run(DbConnection con, string sql, params object[] values)
        {
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                string[] names = { "org", "card" };
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = values[i] is DateTime ? "date" : names[i];
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                // The count of affected rows is ignored; a failing statement throws and so fails
                // the test.
                cmd.ExecuteNonQuery();
            }
        }
    }
}
