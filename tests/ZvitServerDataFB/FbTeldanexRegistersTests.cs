using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The registers of the pension fund's reports (Додаток 4, 5, Об’єднана звітність ПДФО та ЄСВ, Налаштування звітності
    /// філій) on Firebird: the application server on the Firebird database of db/fb/create.sh answers the calls of their
    /// first step (list, add) through its TCP channel, as the station calls them. The reports' forms are the tests' own
    /// rows: a fresh database holds none.
    /// </summary>
    public class FbTeldanexRegistersTests
    {
        private const long Firm = 900000461;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        private static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        /// <summary>The server's published objects (by name) at the job's call; the server stopped after.</summary>
        internal static void Served(Action<Func<Type, string, object>> job)
        {
            System.Transactions.Transaction.Current = null;
            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("teldanex-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                job((type, name) => Activator.GetObject(type, "tcp://127.0.0.1:" + port + "/" + name));
                ((ISrvDispatch)Activator.GetObject(typeof(ISrvDispatch), "tcp://127.0.0.1:" + port + "/SrvDispatchMgr")).StopService();
                Assert.True(server.WaitForExit(30000));
            }
            finally
            {
                ChannelServices.UnregisterChannel(channel);
                if (!server.HasExited)
                    server.Kill();
            }
        }

        /// <summary>
        /// Додаток 4's "add" on a database without the report's form (a fresh one: no form of the forms' updates yet) is
        /// refused by the database, and the register shows its message, as on PostgreSQL.
        /// </summary>
        [Fact]
        public void AReportOfAFormTheDatabaseLacksIsRefusedWithTheDatabasesMessageOnFirebird()
        {
            Served(objects =>
            {
                var reps = (IReps)objects(typeof(IReps), "Reps");
                Exception refused = Assert.ThrowsAny<Exception>(() => reps.CreateDocument(new DocCrtParam { IDOrg = Firm, FormCode = 0, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 3, 1), CrtUserId = 1 }));
                Assert.Contains("FOREIGN KEY", refused.Message);
            });
        }

        /// <summary>
        /// Додаток 4: the month's report is added (its main form, E0400?01, in force) and the register lists it. (The forms
        /// of its tables, below it, join the tables that the forms' updates make, which the database's user ZVIT cannot.)
        /// </summary>
        [Fact]
        public void TheMonthsContributionReportIsAddedAndListedOnFirebird()
        {
            DateTime month = new DateTime(2024, 3, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form OR CHARCODE = 'E0400I01'", "form", Firm);
            Fb("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'E0400I01', 'E0400', 'Додаток 4')", "form", Firm);
            Served(objects =>
            {
                var reps = (IReps)objects(typeof(IReps), "Reps");
                var contribution = (IContribution)objects(typeof(IContribution), "Contribution");
                long made = reps.CreateDocument(new DocCrtParam { IDOrg = Firm, OrgEDRPOU = "12345678", FormCode = Firm, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });
                DataRow listed = Assert.Single(contribution.GetDocByFormCode(Firm, (int)EPeriodType.Month, month, true).Rows.Cast<DataRow>());
                Assert.Equal(made, Convert.ToInt64(listed["CARDCODE"]));
            });
        }

        /// <summary>
        /// Додаток 4's Консолідувати of the month's two reports, each with a table of one person (the shipped form 948's
        /// table, FFPEN6_TAB1, standing for a table the forms' updates make): the second merges into the first.
        /// </summary>
        [Fact]
        public void TheMonthsContributionReportsAreConsolidatedOnFirebird()
        {
            DateTime month = new DateTime(2024, 4, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form OR CHARCODE = 'E0400I01'", "form", Firm);
            Fb("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'E0400I01', 'E0400', 'Додаток 4')", "form", Firm);
            Served(objects =>
            {
                var reps = (IReps)objects(typeof(IReps), "Reps");
                var reports = Enumerable.Range(0, 2).Select(i => reps.CreateDocument(new DocCrtParam { IDOrg = Firm, OrgEDRPOU = "12345678", FormCode = Firm, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 })).ToList();
                foreach (long report in reports)
                {
                    Fb("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 948, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE CODE = @report", "report", report);
                    Fb("INSERT INTO FFPEN6_TAB1 (CODE, CARDCODE, RECNO, KPU_FAM) SELECT GEN_ID(GEN_FFPEN6_TAB1_ID, 1), CODE, 0, @name FROM CARD WHERE IDPARENT = @report", "name", "П" + report, "report", report);
                }
                var contribution = (IContribution)objects(typeof(IContribution), "Contribution");
                contribution.ConsolidateContribution(reports);
                DataRow listed = Assert.Single(contribution.GetDocByFormCode(Firm, (int)EPeriodType.Month, month, true).Rows.Cast<DataRow>());
                Assert.Equal(reports[0], Convert.ToInt64(listed["CARDCODE"]));
                var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
                using (DbConnection con = db.NewConnect(FbConnection)) // the second's person after the first's, in the first's table
                    Assert.Equal("П" + reports[1], db.ExecuteScalar(con, "SELECT t.KPU_FAM FROM FFPEN6_TAB1 t JOIN CARD c ON c.CODE = t.CARDCODE WHERE c.IDPARENT = @first AND t.RECNO = 1", "first", reports[0]));
            });
        }

        /// <summary>
        /// Додаток 5: the year's appendix is added and the register lists it.
        /// </summary>
        [Fact]
        public void TheYearsAppendix5IsAddedAndListedOnFirebird()
        {
            DateTime year = new DateTime(2024, 12, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm + 5);
            Fb("DELETE FROM FORM WHERE CODE = @form OR CHARCODE = 'E0500I01'", "form", Firm + 5);
            Fb("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) VALUES (@form, 'E0500I01', 'E0500', 'Додаток 5')", "form", Firm + 5);
            Served(objects =>
            {
                var reps = (IReps)objects(typeof(IReps), "Reps");
                var appendixes = (IAppendixTELDANEX)objects(typeof(IAppendixTELDANEX), "AppendixTELDANEX");
                long made = reps.CreateDocument(new DocCrtParam { IDOrg = Firm + 5, OrgEDRPOU = "12345678", FormCode = Firm + 5, PerType = EPeriodType.Month, PerDate = year, CtrlSum = -1, CrtUserId = 1 });
                DataRow listed = Assert.Single(appendixes.GetDocByFormCode((int)Firm + 5, Firm + 5, (int)EPeriodType.Month, year).Rows.Cast<DataRow>());
                Assert.Equal(made, Convert.ToInt64(listed["CARDCODE"]));
            });
        }

        /// <summary>
        /// Налаштування звітності філій: the firm's department is listed, a form ticked for it is saved and listed ticked.
        /// </summary>
        [Fact]
        public void ADepartmentsFormIsSavedAndListedOnFirebird()
        {
            Fb("DELETE FROM CORPDEPTFORM WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM HBDEPART WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm + 7);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0100117', 'Декларація')", "form", Firm + 7);
            Fb("INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@firm, '07', 'Одеса')", "firm", Firm);
            Served(objects =>
            {
                var corp = (ICorpDept)objects(typeof(ICorpDept), "CorpDept");
                var depts = (global::ZvitData.CorpDept.DEPTFORMDataTable)corp.GetDeptsForms(Firm);
                Assert.Equal("Одеса", Assert.Single(depts.Rows.Cast<global::ZvitData.CorpDept.DEPTFORMRow>()).DEPTNAME);
                depts.Columns.Add("CC" + (Firm + 7), typeof(bool));
                depts[0]["CC" + (Firm + 7)] = true;
                corp.SaveDeptsForms(Firm, depts);
                Assert.True((bool)((DataTable)corp.GetDeptsForms(Firm)).Rows[0]["CC" + (Firm + 7)]);
            });
        }

        /// <summary>
        /// Об’єднана звітність ПДФО та ЄСВ: with no report of the month the register lists the report's form in force (its
        /// group J05001, the form 20110 the schema ships); the report added, it lists the report.
        /// </summary>
        [Fact]
        public void TheJointReportIsAddedAndListedOnFirebird()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm + 1);
            Served(objects =>
            {
                var reps = (IReps)objects(typeof(IReps), "Reps");
                var esv = (IEsv1Df)objects(typeof(IEsv1Df), "Esv1Df");
                Esv1DfRstReportLevel1 form = Assert.Single(esv.GetRst(Firm + 1, true, month, EPeriodType.Month, false, 1));
                Assert.Equal(20110, form.FormCode);
                Assert.Null(form.CardCode);
                long made = reps.CreateDocument(new DocCrtParam { IDOrg = Firm + 1, OrgEDRPOU = "12345678", FormCode = 20110, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });
                Assert.Equal(made, Assert.Single(esv.GetRst(Firm + 1, true, month, EPeriodType.Month, false, 1)).CardCode);
            });
        }
    }
}
