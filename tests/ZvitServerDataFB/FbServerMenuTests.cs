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

        private static void Fb(string sql, params object[] prms)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect(FbConnection))
                db.Execute(con, sql, prms);
        }

        /// <summary>The server's published object of that name and interface, given to the job; the server stopped after.</summary>
        private static void Served<T>(string name, Action<T> job)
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

        /// <summary>
        /// Підсистеми → Реєстр податкових накладних on Firebird: a card's signing register (DOCSIGN) is read without its
        /// signed data.
        /// </summary>
        [Fact]
        public void ACardsSigningRowsAreReadWithoutTheirDataOnFirebird()
        {
            Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            Fb("INSERT INTO CARD (CODE, IDORG, STATUS, SENDSTT) VALUES (@firm, @firm, 0, 0)", "firm", Firm);
            Fb("INSERT INTO DOCSIGN (CODE, CARDCODE, FILENAME, SIGNFILE, SIGNNUM) VALUES (@firm, @firm, 'J1201016.XML', @data, 1)",
                "firm", Firm, "data", new byte[] { 1, 2 });

            Served<IReps>("Reps", reps =>
            {
                DataRow row = Assert.Single(reps.GetDocSignRowWithOutData(Firm).Rows.Cast<DataRow>());
                Assert.Equal("J1201016.XML", row["FILENAME"]);
                Assert.Equal(DBNull.Value, row["SIGNFILE"]);
            });
        }
    }
}
