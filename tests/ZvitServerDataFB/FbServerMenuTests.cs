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
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// Items of the main menu on Firebird: the application server on the Firebird database of db/fb/create.sh answers
    /// the calls of their views through its TCP channel, as the station calls them.
    /// </summary>
    public class FbServerMenuTests
    {
        private const long Firm = 900000321;
        private const string FbConnection = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8";

        internal static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        /// <summary>The server's published object of that name and interface, given to the job; the server stopped after.</summary>
        internal static void Served<T>(string name, Action<T> job)
        {
            System.Transactions.Transaction.Current = null;
            int port = Tests.EvreTix.ArchiveMngrFbTests.FreePort();
            Process server = Tests.EvreTix.ArchiveMngrFbTests.StartFbServer(port, Path.Combine(Path.GetTempPath(), "appserver-fb-" + Guid.NewGuid().ToString("N")));
            var channel = new TcpClientChannel("menu-fb-test-" + port, null);
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                job((T)Activator.GetObject(typeof(T), "tcp://127.0.0.1:" + port + "/" + name));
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
        /// Підсистеми → Звітність (the templates' register) lists the parts of the organisation's own forms (FORMPRTUSR), and
        /// the organisation's card reads its system values of the primary documents (RDSYSVALS).
        /// </summary>
        [Fact]
        public void TheServerOnFirebirdListsTheOrganisationsFormsAndReadsItsSystemValues()
        {
            Fb("DELETE FROM FORMPRTUSR WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM RDSYSVALS WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000000', 'Форма')", "form", Firm);
            Fb("INSERT INTO FORMPRTUSR (FORM, IDORG, PART, GRP) VALUES (@form, @firm, 7, 3)", "form", Firm, "firm", Firm);
            Fb("INSERT INTO RDSYSVALS (IDORG) VALUES (@firm)", "firm", Firm);

            Served<IReps>("Reps", reps => Assert.Equal(7, Assert.Single(reps.GetFormPRT(true, Firm, null, true)).PARTCODE));
            Served<IRTFs>("RTFs", rtfs => Assert.Equal(Firm, Assert.Single(rtfs.GetSysVals(Firm)).IDORG));
        }

        /// <summary>
        /// Підсистеми → Реєстр вхідних звітів: the organisations with their folders are read for a user who is no
        /// administrator and holds no role in the organisation (as Admin of a fresh database): no role restricts one.
        /// </summary>
        [Fact]
        public void TheOrganisationsAreReadForAUserWithNoRoleInTheOrganisation()
        {
            Served<ICorpGalsaRix>("CorpGalsaRix", corp => Assert.NotNull(
                corp.GetOrgsWithFolders(900000399, EPeriodType.Month, DateTime.Today, ZFormPartSubSys.NotSet, false, Firm)));
        }

        /// <summary>
        /// Підсистеми → Автоматична обробка: the organisation's exchange mode of the document flow, the electronic one until
        /// it chooses another, which is kept (DFDocParamsDataMgr of the Firebird layer, RDXCHGMODE).
        /// </summary>
        [Fact]
        public void TheOrganisationsExchangeModeIsReadAndKeptOnFirebird()
        {
            Fb("DELETE FROM RDXCHGMODE WHERE IDORG = @firm", "firm", Firm);

            Served<IDFDocParams>("DFDocParams", prms =>
            {
                Assert.Equal(NNXchgMode.ElectronicalMode, prms.GetNNXchgMode(Firm));
                prms.SaveNNXchgMode(Firm, NNXchgMode.WORK_WITHOUT_GOV);
                prms.SaveNNXchgMode(Firm, NNXchgMode.IIT);
                Assert.Equal(NNXchgMode.IIT, prms.GetNNXchgMode(Firm));
            });
        }
        /// <summary>
        /// Підсистеми → Автоматична обробка документів УСЦ lists the organisation's incoming act of the month with its
        /// partner and its state (IRepData.GetTableAutoProcessDocVALREREL of the Firebird layer).
        /// </summary>
        [Fact]
        public void TheMonthsIncomingActIsListedForAutomaticProcessingOnFirebird()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, DOCNAME, SENDSTT, MODDATE) VALUES (@firm, @firm, 'Акт наданих послуг', 20, @now)", "firm", Firm, "now", DateTime.Now);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, CHARCODE, DOCDATE, PEDRPOU, PNAME) VALUES (@firm, @firm, 2, '13', @day, '12345678', 'ТОВ Партнер')",
                "firm", Firm, "day", month);

            Served<IReps>("Reps", reps =>
            {
                var listed = ((System.Data.DataTable)reps.GetTableAutoProcessDocVALREREL(Firm, month, month.AddMonths(1).AddDays(-1), 0, new System.Collections.Generic.List<DocSendStt>())).Rows;
                Assert.Equal(Firm, Convert.ToInt64(Assert.Single(listed.Cast<System.Data.DataRow>())["CODE"]));
                Assert.Equal("ТОВ Партнер", listed[0]["PARTNERNAME"]);
                Assert.Equal("Затверджений", listed[0]["SENDSTTNAME"]);
            });
        }

        /// <summary>
        /// Підсистеми → Документи за п'ятьма періодами (and Документи на основі встановленого періоду): the server on
        /// Firebird lists the organisation's card in its period (IReps.GetRepRst), and not in the next.
        /// </summary>
        [Fact]
        public void TheServerOnFirebirdListsTheOrganisationsDocumentsOfAPeriod()
        {
            const long form = Firm + 1;
            const int part = 900000322;
            DateTime perDate = new DateTime(2024, 3, 1);
            Fb("DELETE FROM CARD WHERE FORM = @form", "form", form);
            Fb("DELETE FROM FORMPRT WHERE FORM = @form", "form", form);
            Fb("DELETE FROM GROUPS WHERE CODE = @part", "part", part);
            Fb("DELETE FROM PART WHERE CODE = @part", "part", part);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", form);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0000001', 'Форма')", "form", form);
            Fb("INSERT INTO PART (CODE, NAME) VALUES (@part, 'Розділ')", "part", part);
            Fb("INSERT INTO GROUPS (CODE, NAME) VALUES (@part, 'Група')", "part", part);
            Fb("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, @part, @part)", "form", form, "part", part);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, DOCNAME) VALUES (@form, @firm, @form, @pertype, @perdate, 1, 'Звіт')",
                "form", form, "firm", Firm, "pertype", (int)EPeriodType.Month, "perdate", perDate);

            Served<IReps>("Reps", reps =>
            {
                var prms = new RepListForSignRstParams { IDOrg = Firm, PartCode = -1, PartSubSystem = -1, PerType = EPeriodType.Month, PerDateBeg = perDate };
                var listed = Assert.Single(reps.GetRepRst(prms, RepListCalCard.CalendarCard, false, 1, false));
                Assert.Equal(form, listed.CODE);
                Assert.Equal("Звіт", listed.NAME);
                prms.PerDateBeg = perDate.AddMonths(1);
                Assert.Empty(reps.GetRepRst(prms, RepListCalCard.CalendarCard, false, 1, false));
            });
        }

        /// <summary>
        /// Підсистеми → Фінансова звітність за МСФЗ (a data-set register of IDFDocsV2.GetMinGalsaRix) lists the organisation's
        /// package with its document under it on Firebird.
        /// </summary>
        [Fact]
        public void TheIfrsRegisterListsThePackageWithItsDocumentOnFirebird()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'I0001001', 'Загальна таксономія')", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'I0101001', 'Звіт про фінансовий стан')", "form", Firm + 2);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@firm, @firm, @form, 0, @month, 0, 0)", "firm", Firm, "form", Firm + 1, "month", month);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@code, @firm, @form, @firm, 0, @month, 0, 0)",
                "code", Firm + 1, "firm", Firm, "form", Firm + 2, "month", month);

            Served<global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2>("DFDocsMgrV2", docs =>
            {
                var prms = new global::ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams { RstType = global::ZvitInterface.RstCommon.GalsaRixTypes.ifrs, IdOrg = Firm, IdUser = 1, Conditions = new global::ZvitInterface.RstCommon.ConditionsCollection() };
                System.Data.DataSet ds = docs.GetMinGalsaRix(ref prms).dataTable.DS;
                Assert.Equal(Firm, Convert.ToInt64(Assert.Single(ds.Tables["query"].Rows.Cast<System.Data.DataRow>())["CODE"]));
                Assert.Equal(Firm + 1, Convert.ToInt64(Assert.Single(ds.Tables["extraction"].Rows.Cast<System.Data.DataRow>())["CODE"]));
            });
        }

        /// <summary>
        /// Підсистеми → Додаток 5: a packet's appendices are read by their parent card (IRepData.GetCardCodesByIdParent of
        /// the Firebird layer), with the names of their forms.
        /// </summary>
        [Fact]
        public void APacketsAppendicesAreReadByTheirParentOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J0500000', 'Додаток 5')", "form", Firm + 1);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM) VALUES (@firm, @firm, @form)", "firm", Firm, "form", Firm + 1);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT) VALUES (@code, @firm, @form, @firm)", "code", Firm + 1, "firm", Firm, "form", Firm + 1);

            Served<IReps>("Reps", reps =>
            {
                System.Data.DataRow child = Assert.Single(reps.GetCardCodesByIdParent(Firm).Rows.Cast<System.Data.DataRow>());
                Assert.Equal(Firm + 1, Convert.ToInt64(child["CODE"]));
                Assert.Equal("Додаток 5", child["NAME"]);
            });
        }
        /// <summary>
        /// A report of these registers, once added, keeps the values its editor saves: the card's rows of its form's tables
        /// are written anew (IRepData.SaveCardTableData of the Firebird layer) and the document opens with them.
        /// </summary>
        [Fact]
        public void ADocumentsValuesAreSavedAndOpenAgainOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm + 2);
            // The tax invoice's form: its table MAIN is FJ1201002_MAIN.
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", Firm + 2);

            Served<IReps>("Reps", reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = Firm, FormCode = Firm + 2, PerType = EPeriodType.Month, PerDate = new DateTime(2024, 3, 1), CrtUserId = 1 });
                ZDocumentImplData doc = reps.OpenDocument(card, true);
                System.Data.DataTable main = doc.GetDocumentDS().Tables["MAIN"];
                main.Rows.Add(main.NewRow());
                main.Rows[0]["NAKL_TYPE"] = 2;
                reps.Save(doc, false);
                System.Data.DataRow saved = Assert.Single(reps.OpenDocument(card, true).GetDocumentDS().Tables["MAIN"].Rows.Cast<System.Data.DataRow>());
                Assert.Equal(2, Convert.ToInt32(saved["NAKL_TYPE"]));
            });
        }

        /// <summary>
        /// Підсистеми → Консолідація звітності: a setup saved twice on Firebird is kept once under its Guid, listed in its
        /// period's register with its last name, without documents yet, and read back whole.
        /// </summary>
        [Fact]
        public void TheServerOnFirebirdKeepsAConsolidationSetupInItsPeriodsRegister()
        {
            Guid id = new Guid("6f1c2a0e-46a0-4f1b-9c3d-000900000321");
            DateTime perDate = new DateTime(2031, 12, 1);
            Fb("DELETE FROM CONSPROP WHERE CPID = @id", "id", id.ToString());
            var cp = new ConsolidationProperty { Id = id, Name = "Річна зведена", GroupName = "Тест", IdOrg = Firm, PerType = EPeriodType.Year, PerDate = perDate };

            Served<IReps>("Reps", reps =>
            {
                reps.SaveConsProp(cp, 1L);
                cp.Name = "Річна зведена (зміна)";
                reps.SaveConsProp(cp, 1L);
                DataRow row = reps.GetConsRst((int)EPeriodType.Year, perDate).Rows.Cast<DataRow>().Single(r => (string)r["CPID"] == id.ToString());
                Assert.Equal("Річна зведена (зміна)", row["NAME"]);
                Assert.Empty(reps.GetConsDocs(id.ToString(), PacketFormType.Report).Rows);
                Assert.Equal(0, reps.GetConsProp(Convert.ToInt64(row["CODE"])).CompareTo(cp));
            });
        }

        /// <summary>
        /// Підсистеми → Пошук документів: the search over all kinds of documents counts and lists the organisation's tax
        /// invoice of the period and its primary document on Firebird (ISearch over SearchDocMrg, NAKLSTATUS).
        /// </summary>
        [Fact]
        public void TheSearchFindsTheOrganisationsDocumentsOnFirebird()
        {
            DateTime day = new DateTime(2024, 3, 5);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@code, @firm, 0, 'Податкова накладна')", "code", Firm + 10, "firm", Firm);
            Fb("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_1, N3) VALUES (@code, @firm, 1, @day, '7', 'ТОВ Покупець')", "code", Firm + 10, "firm", Firm, "day", day);
            Fb("DELETE FROM HBSDOC WHERE CODE = @type", "type", Firm);
            Fb("INSERT INTO HBSDOC (CODE, NAME) VALUES (@type, 'Акт')", "type", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@code, @firm, 0, 'Акт робіт')", "code", Firm + 11, "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, DOCSUM, PEDRPOU, PNAME) VALUES (@code, @firm, 2, @type, @day, '17', 1200, '30000000', 'Будівельник')",
                "code", Firm + 11, "firm", Firm, "type", Firm, "day", day);

            Served<ISearch>("Search", search =>
            {
                var all = new System.Collections.Generic.List<int> { 0 };
                DateTime beg = new DateTime(2024, 3, 1), end = new DateTime(2024, 4, 1);
                Assert.Equal(2, search.GetSearchDocCount(Firm, beg, end, "", "", "", "", all, "", null, false, "=", null));
                var found = ((DataTable)search.GetSearchDoc(Firm, beg, end, "", "", "", "", all, "", null, false, "=", null)).Rows.Cast<DataRow>();
                Assert.Equal(new[] { "Будівельник", "ТОВ Покупець" }, found.Select(r => (string)r["PNAME"]).OrderBy(n => n));
            });
        }

        /// <summary>
        /// Підсистеми → Підписання файлів: a folder added under the root is kept on Firebird and listed with the
        /// organisation's folders, without documents yet (ISignFile over SignFileMrg).
        /// </summary>
        [Fact]
        public void AFolderForSigningIsAddedAndListedOnFirebird()
        {
            Fb("DELETE FROM SIGNFILE_FOLDER WHERE IDORG = @firm", "firm", Firm);

            Served<ISignFile>("SignFile", sign =>
            {
                long code = sign.AppendFolder(Firm, 0, "Договори");
                var kept = Assert.Single(sign.GetSignFileFolders(Firm).SIGNFILE_FOLDER.Cast<global::ZvitData.SignFileDS.SIGNFILE_FOLDERRow>());
                Assert.Equal(code, kept.CODE);
                Assert.Equal("Договори", kept.FOLDERNAME);
                Assert.Equal(0, sign.GetSignFileFolderCount(code, Firm));
            });
        }

        /// <summary>
        /// Підсистеми → Реєстр вхідних звітів on Firebird: the period's received report is listed under the navigator's
        /// node of all organisations (its code 0), and under its own organisation's, not another's.
        /// </summary>
        [Fact]
        public void TheReceivedReportIsListedUnderAllOrganisationsOnFirebird()
        {
            DateTime perDate = new DateTime(2024, 3, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm + 3);
            Fb("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@firm, '31400155', 'ТОВ Філія')", "firm", Firm);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@form, 'J0100115', 'Баланс', @subsys)", "form", Firm + 3, "subsys", (int)ZFormPartSubSys.Doc);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, MOVETYPE, PERTYPE, PERDATE, SENDSTT, STATUS) VALUES (@firm, @firm, @form, @move, @pertype, @perdate, 0, 0)",
                "firm", Firm, "form", Firm + 3, "move", (int)DocMoveType.dmtIN, "pertype", (int)EPeriodType.Month, "perdate", perDate);

            Served<ICorpGalsaRix>("CorpGalsaRix", corp =>
            {
                var filters = new CorpGalsaRixFilters();
                var pars = new CorpGalsaRixDSParams { isAdm = true, perType = EPeriodType.Month, perDate = perDate, subSys = ZFormPartSubSys.Doc, partFilter = -1, code = 0 };
                Assert.Equal(Firm, Convert.ToInt64(Assert.Single(corp.GetDocsRstDS(pars, filters.PartItems[0], filters.StatusItems[0]).Tables["Table1"].Rows.Cast<DataRow>())["CODE"]));
                pars.code = Firm;
                Assert.Single(corp.GetDocsRstDS(pars, filters.PartItems[0], filters.StatusItems[0]).Tables["Table1"].Rows);
                pars.code = Firm + 1;
                Assert.Empty(corp.GetDocsRstDS(pars, filters.PartItems[0], filters.StatusItems[0]).Tables["Table1"].Rows);
            });
        }

        /// <summary>
        /// Підсистеми → Реєстр документів РРО/ПРРО (a data-set register of IDFDocsV2.GetMinGalsaRix) lists the organisation's
        /// document of an RRO form (of the PRRO part 58) with its sub-report under it on Firebird.
        /// </summary>
        [Fact]
        public void TheRroRegisterListsTheDocumentWithItsSubReportOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORMPRT WHERE FORM BETWEEN @form AND @form + 1", "form", Firm + 1);
            Fb("DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1399901', 'Звіт РРО')", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1360101', 'Довільний документ')", "form", Firm + 2);
            Fb("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, 58, 1)", "form", Firm + 1);
            Fb("INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, 58, 1)", "form", Firm + 2);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@code, @firm, @form, 40, @day, 0, 0)", "code", Firm + 5, "firm", Firm, "form", Firm + 1, "day", DateTime.Today);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@code, @firm, @form, @code - 1, 40, @day, 0, 0)",
                "code", Firm + 6, "firm", Firm, "form", Firm + 2, "day", DateTime.Today);

            Served<global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2>("DFDocsMgrV2", docs =>
            {
                var prms = new global::ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams { RstType = global::ZvitInterface.RstCommon.GalsaRixTypes.ZRIPAZV, IdOrg = Firm, IdUser = 1, Conditions = new global::ZvitInterface.RstCommon.ConditionsCollection(), RetSummaries = true };
                System.Data.DataSet ds = docs.GetMinGalsaRix(ref prms).dataTable.DS;
                Assert.Equal("J1399901", Assert.Single(ds.Tables["query"].Rows.Cast<System.Data.DataRow>())["CHARCODE"]);
                Assert.Equal("J1360101", Assert.Single(ds.Tables["extraction"].Rows.Cast<System.Data.DataRow>())["CHARCODE"]);
            });
        }

        /// <summary>
        /// Підсистеми → Монітор обробки інкасових доручень (a data-set register of IDFDocsV2.GetMinGalsaRix) counts the
        /// organisation's collection orders of the month by state and lists the order with the bank's notice under it on Firebird.
        /// </summary>
        [Fact]
        public void TheBankIncomesMonitorCountsAndListsTheOrdersOnFirebird()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME, GRPCODE) VALUES (@form, 'J1720101', 'Інкасове доручення', 'J17201')", "form", Firm + 1);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME, GRPCODE) VALUES (@form, 'J1620101', 'Повідомлення', 'J16201')", "form", Firm + 2);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@code, @firm, @form, 0, @month, 0, 0)", "code", Firm + 5, "firm", Firm, "form", Firm + 1, "month", month);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@code, @firm, @form, @code - 1, 0, @month, 0, 0)",
                "code", Firm + 6, "firm", Firm, "form", Firm + 2, "month", month);

            Served<global::ZvitDocFlowInterface.Rst.V2.IDFDocsV2>("DFDocsMgrV2", docs =>
            {
                var conditions = new global::ZvitInterface.RstCommon.ConditionsCollection
                {
                    new global::ZvitInterface.RstCommon.Condition { Name = "PERDATE", DataType = typeof(DateTime), Type = global::ZvitInterface.RstCommon.ConditionType.Equal, Value = month }
                };
                var prms = new global::ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams { RstType = global::ZvitInterface.RstCommon.GalsaRixTypes.BankInc, IdOrg = Firm, IdUser = 1, Conditions = conditions, RetStatusNav = true };
                System.Data.DataSet ds = docs.GetMinGalsaRix(ref prms).dataTable.DS;
                Assert.Equal(1, Convert.ToInt32(Assert.Single(ds.Tables["SUMMARIES"].Rows.Cast<System.Data.DataRow>())["REC_COUNT"]));
                Assert.Equal("J1720101", Assert.Single(ds.Tables["query"].Rows.Cast<System.Data.DataRow>())["CHARCODE"]);
                Assert.Equal("J1620101", Assert.Single(ds.Tables["extraction"].Rows.Cast<System.Data.DataRow>())["CHARCODE"]);
            });
        }

        /// <summary>
        /// A listed document's props on Firebird (the RRO register's first row): its signing register (DOCSIGN) and its
        /// routes (RDCARD.DATA) are read, none yet.
        /// </summary>
        [Fact]
        public void AListedDocumentsSigningAndRoutesAreReadOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, STATUS, SENDSTT) VALUES (@firm, @firm, 0, 0)", "firm", Firm);
            Fb("INSERT INTO RDCARD (CARDCODE, IDORG) VALUES (@firm, @firm)", "firm", Firm);

            Served<IReps>("Reps", reps => Assert.Empty(reps.GetDocumentSigningData(Firm, null)));
            Served<IRTFs>("RTFs", rtfs => Assert.Empty(rtfs.GetDocRoutes(Firm)));
        }

        /// <summary>
        /// Реєстр первинних документів, a document's Зберегти on Firebird: the save first writes its event into the card's
        /// journal (IRTFs.CreateOpEvents), which the read-only transaction of the read connection refused.
        /// </summary>
        [Fact]
        public void APrimaryDocumentsSaveEventIsJournalledOnFirebird()
        {
            Fb("DELETE FROM CARDJOURNALOPER WHERE CARDCODE = @firm", "firm", Firm);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, STATUS, SENDSTT) VALUES (@firm, @firm, 1, 0)", "firm", Firm);

            Served<IRTFs>("RTFs", rtfs => rtfs.CreateOpEvents(1, "Модифіковано первинний документ", Firm));
            Served<IReps>("Reps", reps => Assert.True(reps.CheckDocHasOperation(Firm, 0)));
        }

        /// <summary>
        /// Підсистеми → Монітор повідомлень про відкриття/закриття рахунків: the year's totals count the organisation's
        /// notice of this month on Firebird (the Firebird layer's IAccOpenCloseData).
        /// </summary>
        [Fact]
        public void TheYearsAccountNoticesAreCountedOnFirebird()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("DELETE FROM FORM WHERE CODE = @form", "form", Firm + 3);
            Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'DPI20101', 'Повідомлення про відкриття рахунку')", "form", Firm + 3);
            Fb("INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, CRTDATE, STATUS, SENDSTT) VALUES (@firm, @firm, @form, 0, @month, @month, 0, 0)",
                "firm", Firm, "form", Firm + 3, "month", month);

            Served<global::MelleLia.IAccOpenClose>("AccOpenClose", acc =>
            {
                acc.GetYearTotals(Firm, month.Year, out global::MelleLia.AccOpenDS totals, out global::MelleLia.AccOpenDS responses);
                DataRow row = totals.YearTotals.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["MONTH"]) == month.Month);
                Assert.Equal(1, Convert.ToInt32(row["MONTOTAL"]));
            });
        }
    }
}
