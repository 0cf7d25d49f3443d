using System;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The register of tax invoices (the published INakl) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgNaklTests
    {
        private const long Org = 900000171;
        private const long Rst1 = 900000171, Rst2 = 900000172, Invoice = 900000173;

        public PgNaklTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgNaklTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static readonly DateTime period = new DateTime(2026, 3, 1);

        /// <summary>Two portions of the organisation's register of March 2026; the first with the line of an invoice.</summary>
        private static void Seed()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE IN (@r1, @r2)", "r1", Rst1, "r2", Rst2);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (@r1, @r2)", "r1", Rst1, "r2", Rst2);
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", (int)Org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", (int)Org);
                foreach (long card in new[] { Rst1, Rst2, Invoice })
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                        "card", card, "org", Org, "type", (int)EPeriodType.Month, "date", period, "form", (int)Org);
                db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@r1, 0, 0, 1), (@r2, 0, 0, 2)", "r1", Rst1, "r2", Rst2);
                db.Execute(con, "INSERT INTO FJ1201501_TAB1 (CARDCODE, NAKLCODE, RECNO, TAB1_A1, TAB1_A4) VALUES (@r1, @inv, 1, '1', 'ТОВ Покупець')", "r1", Rst1, "inv", Invoice);
            }
        }

        private static NaklDS Load(INakl nakl)
        {
            return nakl.GetDocNaklRstData_Portion(new DocNaklRstParam
            {
                IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, IsJur = true, FillFirstTable = true,
                PortionRNN = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 }
            });
        }

        /// <summary>As the register's view loads a period (DocNaklRst.UpdateGrid): its last portion's card, that card's
        /// portion, then the first portion's register with the line of the invoice entered in it.</summary>
        [Fact]
        public void PeriodsRegisterComesWithItsInvoicesLine()
        {
            Seed();
            INakl nakl = new Nakl();

            long last = nakl.GetCardcodeByPeriodAndNaklType_LastPortion(period, (int)EPeriodType.Month, Org, 0, true);
            Assert.Equal(Rst2, last);
            Assert.Equal(2, nakl.GetPortionByCardCodeRNN(last));

            Assert.Equal(2, nakl.GetPortionCount(Org, period, EPeriodType.Month, NaklGalsaRixType.RNN2008_All, true, true));

            NaklDS ds = Load(nakl);
            Assert.Equal(Rst1, Assert.Single(ds.FJ1201501_MAIN).CARDCODE);
            NaklDS.FJ1201501_TAB1Row line = Assert.Single(ds.FJ1201501_TAB1);
            Assert.Equal(Invoice, line.NAKLCODE);
            Assert.Equal("ТОВ Покупець", line.TAB1_A4);
        }

        /// <summary>As the register's view saves (DocNaklRst.DocSave): the header's signer and report date changed; the
        /// register read again holds them and keeps its line.</summary>
        [Fact]
        public void RegistersHeaderIsSaved()
        {
            Seed();
            INakl nakl = new Nakl();
            NaklDS ds = Load(nakl);
            ds.FJ1201501_MAIN[0].RUK = "Петренко П.П.";
            ds.FJ1201501_MAIN[0].REP_DATE = new DateTime(2026, 4, 2);

            nakl.SaveDocNaklRstData(ds);

            ds = Load(nakl);
            Assert.Equal("Петренко П.П.", ds.FJ1201501_MAIN[0].RUK);
            Assert.Equal(new DateTime(2026, 4, 2), ds.FJ1201501_MAIN[0].REP_DATE);
            Assert.Single(ds.FJ1201501_TAB1);
        }

        /// <summary>As the register's grid edits its lines (UCDocNaklRst1): a line's number, code of correction and date
        /// changed and a new line added; the register read again holds both lines with their values.</summary>
        [Fact]
        public void RegistersLinesAreSaved()
        {
            Seed();
            INakl nakl = new Nakl();
            NaklDS ds = Load(nakl);
            NaklDS.FJ1201501_TAB1Row line = ds.FJ1201501_TAB1[0];
            line.RECNO = 2;
            line.PKRED = 1;
            line.TAB1_A2 = new DateTime(2026, 3, 5);
            NaklDS.FJ1201501_TAB1Row added = ds.FJ1201501_TAB1.NewFJ1201501_TAB1Row();
            added.CARDCODE = Rst1;
            added.RECNO = 1;
            added.TAB1_A1 = "2";
            added.TAB1_A6 = 120.5;
            ds.FJ1201501_TAB1.AddFJ1201501_TAB1Row(added);

            nakl.SaveDocNaklRstData(ds);

            ds = Load(nakl);
            Assert.Equal(new[] { "2", "1" }, new[] { ds.FJ1201501_TAB1[0].TAB1_A1, ds.FJ1201501_TAB1[1].TAB1_A1 });
            Assert.Equal(120.5, ds.FJ1201501_TAB1[0].TAB1_A6);
            Assert.Equal(1, ds.FJ1201501_TAB1[1].PKRED);
            Assert.Equal(new DateTime(2026, 3, 5), ds.FJ1201501_TAB1[1].TAB1_A2);
        }

        /// <summary>As the grid of the register's received invoices edits a line (its second table): the line's number
        /// changed and saved, the line read again keeps the values the grid does not show (its benefit code, its sum of
        /// column 7.3).</summary>
        [Fact]
        public void ReceivedLineSavedKeepsItsOtherValues()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE = @r1", "r1", Rst1);
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, TAB2_LGOT, TAB2_A73) VALUES (@r1, 1, '1', '14010100', 50)", "r1", Rst1);
            }
            INakl nakl = new Nakl();
            var param = new DocNaklRstParam
            {
                IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, IsJur = true, FillFirstTable = false,
                PortionRNN = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 }
            };
            NaklDS ds = nakl.GetDocNaklRstData_Portion(param);
            ds.FJ1201501_TAB2[0].TAB2_A1 = "2";

            nakl.SaveDocNaklRstData(ds);

            NaklDS.FJ1201501_TAB2Row line = Assert.Single(nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB2);
            Assert.Equal("2", line.TAB2_A1);
            Assert.Equal("14010100", line.TAB2_LGOT);
            Assert.Equal(50.0, line.TAB2_A73);
        }

        /// <summary>As the register's view starts a new portion (UCDocNaklRstMain5.AddPortion): the new card's tables are
        /// cleared; as it deletes one (delportion): the portions left are numbered again from 1 in their order.</summary>
        [Fact]
        public void PortionsAreClearedAndNumberedAgain()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE = @r2", "r2", Rst2);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @r3", "r3", Invoice + 1);
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1) VALUES (@r2, 1, '1')", "r2", Rst2);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                    "card", Invoice + 1, "org", Org, "type", (int)EPeriodType.Month, "date", period, "form", (int)Org);
                db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@r3, 0, 0, 3)", "r3", Invoice + 1);
                db.Execute(con, "UPDATE CARD SET DELETED = 1 WHERE CODE = @r2", "r2", Rst2); // the second portion deleted
            }
            INakl nakl = new Nakl();

            nakl.ClearFJ1201501_TAB(1, Rst1);
            nakl.ClearFJ1201501_TAB(2, Rst1);
            Assert.Equal(0, nakl.GetRowsRNNCnt(Rst1, NaklMoveType.Incoming));
            Assert.Equal(1, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Outgoing)); // another card's lines stay

            int counter = 1;
            foreach (var item in nakl.GetCardCodesAndPortion_ASCByPeriodAndNaklType(period, (int)EPeriodType.Month, Org, 0, true))
                nakl.UpdateHNPByCardCode(item.Key, counter++);

            Assert.Equal(new[] { Invoice + 1, Rst1 }, nakl.GetCardCodesByPeriodAndNaklType(period, (int)EPeriodType.Month, Org, 0, true));
            Assert.Equal(2, nakl.GetPortionByCardCodeRNN(Invoice + 1));
            Assert.Equal(Invoice + 1, nakl.GetCardcodeByPeriodAndNaklType_LastPortion(period, (int)EPeriodType.Month, Org, 0, true));
        }

        /// <summary>As the VAT registration limit's register reads and saves it (UCRegNdsLimit): none kept reads all 0; the
        /// sums saved read back.</summary>
        [Fact]
        public void RegistrationLimitIsKept()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM NDSREGLIMIT WHERE IDORG = @org", "org", Org);
            INakl nakl = new Nakl();
            nakl.NdsRegLimitFillData(Org);
            Assert.Equal(0, nakl.GetNdsRegLimit(Org).TotalNNSum);

            var modified = new DateTime(2026, 3, 10, 9, 30, 0);
            nakl.SetNdsRegLimit(Org, new NdsRegLimit { ModDate = modified, IncomingNNSumNds = 1200, OutgoingNNSumNds = 300, CustomsSum = 75 });
            nakl.SetNdsRegLimit(Org, new NdsRegLimit { ModDate = modified, IncomingNNSumNds = 1200, OutgoingNNSumNds = 300, CustomsSum = 80 });

            NdsRegLimit limit = nakl.GetNdsRegLimit(Org);
            Assert.Equal(80, limit.CustomsSum);
            Assert.Equal(980, limit.TotalNNSum);
            Assert.Equal(modified, limit.ModDate);
        }

        /// <summary>As a new tax invoice is made (PDRstUtils.AddNakl): of the newest form of the invoice's (or the
        /// correction's) group; the editor then reads its sending states: none for the new card, then those its main
        /// table keeps once the tax office and the partner answered.</summary>
        [Fact]
        public void NewInvoiceIsMadeOfTheNewestFormAndReadsItsSendingStates()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org + 20);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (900000191, 900000192, 900000193)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900000191, 'J1201098', 'ПН'), (900000192, 'J1201099', 'ПН'), (900000193, 'J1201299', 'Додаток 2')");
            }
            INakl nakl = new Nakl();

            FormInfo form = nakl.GetActualNaklForm(DateTime.Today, false, true);
            Assert.Equal("J1201099", form.CharCode);
            Assert.Equal(900000193, nakl.GetActualNaklForm(DateTime.Today, true, true).Code);

            long card = new Reps().CreateDocument(new DocCrtParam
            {
                FormCode = (int)form.Code, PerDate = period, PerType = EPeriodType.Year, IDOrg = Org + 20, OrgEDRPOU = "12345678", CrtUserId = 1
            });
            int dpa, partner;
            Assert.False(nakl.GetNaklSendStatuses(card, null, out dpa, out partner));
            Assert.Equal(0, dpa + partner);

            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, SEND_DPA, SEND_PERSON) VALUES (@card, @org, 1, 12, 6)", "card", card, "org", Org + 20);
            Assert.True(nakl.GetNaklSendStatuses(card, (long)form.Code, out dpa, out partner));
            Assert.Equal(12, dpa);
            Assert.Equal(6, partner);
        }

        /// <summary>As the register's renumbering does (DocNaklRst_ReNum, from the numbers FormRNNReNUM gives; and
        /// DocNaklRst_SortByDate): the incoming lines numbered from the number given in their order, then all by date from 1.</summary>
        [Fact]
        public void LinesAreNumberedAgain()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1, TAB1_A2) VALUES (@r1, 5, '9', @d1), (@r1, 7, '3', @d2)",
                    "r1", Rst1, "d1", new DateTime(2026, 3, 2), "d2", new DateTime(2026, 3, 1));
            INakl nakl = new Nakl();

            nakl.ReNumDocNaklRst(Rst1, 1, false, 1, 10, period);
            NaklDS ds = Load(nakl);
            Assert.Equal(new[] { "10", "11", "12" }, ds.FJ1201501_TAB1.Select(r => r.TAB1_A1).ToArray()); // the seeded line (RECNO 1) first

            nakl.ReNumDocNaklRst(Rst1, 0, true);
            ds = Load(nakl);
            Assert.Equal(new[] { new DateTime(2026, 3, 1), new DateTime(2026, 3, 2) }, ds.FJ1201501_TAB1.Where(r => !r.IsTAB1_A2Null()).Select(r => r.TAB1_A2).ToArray());
            Assert.Equal(new[] { "1", "2", "3" }, ds.FJ1201501_TAB1.Select(r => r.TAB1_A1).ToArray());
        }

        /// <summary>As an invoice enters the register (DocNaklRst.ImportNakl: the register's period) and as the register's
        /// save frees the invoice of a deleted line (DocNaklRst.DocSave: no period, at the month of its date).</summary>
        [Fact]
        public void InvoicesPeriodFollowsTheRegister()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11) VALUES (@inv, @org, 0, @date)", "inv", Invoice, "org", Org, "date", new DateTime(2026, 2, 17));
            INakl nakl = new Nakl();

            nakl.SetNaklPer(Invoice, Org, EPeriodType.Month, period);
            using (DbConnection con = db.NewConnect())
                Assert.Equal(period, Convert.ToDateTime(db.ExecuteScalar(con, "SELECT PERDATE FROM CARD WHERE CODE = @c", "c", Invoice)));

            DateTime date = nakl.GetNaklAdd2Date(Invoice) ?? period;
            Assert.Equal(new DateTime(2026, 2, 17), date);
            nakl.SetNaklPer(Invoice, Org, EPeriodType.None, new DateTime(date.Year, date.Month, 1));
            using (DbConnection con = db.NewConnect())
            {
                Assert.Equal(new DateTime(2026, 2, 1), Convert.ToDateTime(db.ExecuteScalar(con, "SELECT PERDATE FROM CARD WHERE CODE = @c", "c", Invoice)));
                Assert.Equal((int)EPeriodType.None, Convert.ToInt32(db.ExecuteScalar(con, "SELECT PERTYPE FROM CARD WHERE CODE = @c", "c", Invoice)));
            }
            Assert.Null(nakl.GetNaklAdd2Date(Rst1)); // not an invoice
        }

        /// <summary>A received invoice of the kind 7 (N2_12) entered as the register's received line (INaklData2.AddNakl and
        /// its fill, UpdateNakl): the line's sums are the invoice's A5_8 and A6_8, as the fill takes them for that kind.</summary>
        [Fact]
        public void ReceivedInvoiceOfKind7FillsItsLineFromItsOtherSums()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_12, A5_7, A6_7, A5_8, A6_8) VALUES (@inv, @org, 0, @date, 7, 1, 1, 300, 60.5)",
                    "inv", Invoice, "org", Org, "date", period.AddDays(3));
            // the form's character code as the server's Reps reads it from FORM
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", a => "J1201002"))
                Assert.Equal(1, DataFactory.GetZInterface<INaklData2>().AddNakl(Invoice, Rst2, true, "", new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 2 }));
            using (DbConnection con = db.NewConnect())
            {
                var line = db.FillTable(con, "SELECT TAB1_A7, TAB1_A8, TAB1_A6 FROM FJ1201501_TAB1 WHERE CARDCODE = @rst AND NAKLCODE = @inv", "rst", Rst2, "inv", Invoice);
                Assert.Equal(new object[] { 300.0, 60.5, 360.5 }, Assert.Single(line.Rows.Cast<System.Data.DataRow>()).ItemArray);
                db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE = @rst", "rst", Rst2);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
            }
        }

        /// <summary>As the SAP import's dialog keeps the firm's invoice defaults (FormImport5thNaklFromSAP: a firm with none
        /// gets its row of zeros; the drawer's IPN chosen and set on import), read again as the firm's parameters read them.</summary>
        [Fact]
        public void InvoiceDefaultsAreKept()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM NAKL_DEFAULTS WHERE IDORG = @org", "org", Org);
            INakl nakl = new Nakl();
            NaklDS.NAKL_DEFAULTSDataTable defaults = nakl.GetNaklDefaultsTables(Org);
            Assert.Empty(defaults);

            NaklDS.NAKL_DEFAULTSRow row = defaults.NewNAKL_DEFAULTSRow();
            row.IDORG = Org;
            row.INV_ENABLED = 0;
            row.ONIMPORT = 0;
            defaults.AddNAKL_DEFAULTSRow(row);
            nakl.SaveNaklDefaults(defaults);

            defaults = nakl.GetNaklDefaultsTables(Org);
            defaults[0].INV_ENABLED = 1;
            defaults[0].INV_INN = "1234567890";
            defaults[0].ONIMPORT = 1;
            nakl.SaveNaklDefaults(defaults);

            NaklDS.NAKL_DEFAULTSRow kept = Assert.Single(nakl.GetNaklDefaultsTables(Org));
            Assert.Equal("1234567890", kept.INV_INN);
            Assert.Equal(1, kept.ONIMPORT);
            Assert.True(kept.IsADD2_INNNull());
        }

        /// <summary>As Документи товарно-розрахункових систем' "Додати документ до накладної (2)" picks its form
        /// (RTFDocMain.GetNewFormCodeForNakl22): the newest form of the export-secured Appendix 2 (J12112), not the
        /// ordinary one (J12012); none while no export-secured invoice form is held.</summary>
        [Fact]
        public void ExportSecuredInvoiceIsMadeOfItsOwnNewestForm()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (900000741, 900000742, 900000743)");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900000741, 'J1201298', 'Додаток 2'), (900000742, 'J1211201', 'Додаток 2'), (900000743, 'J1211202', 'Додаток 2')");
            }
            INakl nakl = new Nakl();

            Assert.Equal(900000743, nakl.GetActualNakl22Form(DateTime.Today, true, true).Code);
            Assert.Equal(0, nakl.GetActualNakl22Form(DateTime.Today, true, false).Code);
        }
        /// <summary>The register's lines for its actions: a second incoming line of the same number with a tax number of
        /// spaces and a letter and only the invoice's date; an outgoing line with its code.</summary>
        private static void SeedLines()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE IN (@r1, @r2)", "r1", Rst1, "r2", Rst2);
                db.Execute(con, "UPDATE FJ1201501_TAB1 SET TAB1_A2 = @d, TAB1_A5 = '1234567890', PKRED = 2, TAB1_A7 = 100 WHERE CARDCODE = @r1", "r1", Rst1, "d", period);
                db.Execute(con, "INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1, TAB1_DTVP, TAB1_A4, TAB1_A5, PKRED, TAB1_A7) VALUES (@r1, 2, '1', @d, 'ТОВ Постачальник', '12 34A', 2, 50.4)",
                    "r1", Rst1, "d", period.AddDays(4));
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, TAB2_A2, TAB2_A4, TAB2_A5, PZOB, TAB2_A7) VALUES (@r1, 1, '1', @d, 'ТОВ Клієнт', '987654321012', 3, 200)",
                    "r1", Rst1, "d", period.AddDays(2));
            }
        }

        /// <summary>Перевірити документ (DocNaklRst.CheckError): the repeated numbers of the incoming table, then the lines'
        /// check into the view's table after its header's row: the repeated number, the empty date and the bad tax number
        /// of the second line.</summary>
        [Fact]
        public void DocumentCheckListsTheLinesFaults()
        {
            SeedLines();
            INakl nakl = new Nakl();
            var dt = new System.Data.DataTable();
            foreach (string col in new[] { "TXT", "LINE", "TAB", "COLNAME", "MSGTYPE" })
                dt.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
            dt.Rows.Add("Не заповнено поле \"№\" в Реєстрі", 0, 0, "", 1);
            int errCnt = 0, noerrCnt = 0, warCnt = 0;

            var dups = nakl.GetDuplicateA1s(Rst1, false);
            Assert.Equal(new[] { "1" }, dups);
            var (res, rows, errs, clean) = nakl.CheckError(Rst1, false, dups, nakl.GetDuplicateA1s(Rst1, true), ref dt, ref errCnt, ref noerrCnt, ref warCnt);

            Assert.True(res);
            Assert.Equal(new[] { "0:", "1:TAB1_A1", "2:TAB1_A1", "2:TAB1_A2", "2:TAB1_A5" },
                rows.Rows.Cast<System.Data.DataRow>().Select(r => r["LINE"] + ":" + r["COLNAME"]).ToArray());
            Assert.Equal(4, errs);
            Assert.Equal(1, clean); // the outgoing line
        }

        /// <summary>Перевірити податкові номери, then the result's Очистити ІПН (UCDocNaklRstMain5.ClearIPNItems): the tax
        /// number of spaces and a letter is put in form and listed; cleared, the line keeps no number and the other its own.</summary>
        [Fact]
        public void WrongTaxNumberIsFoundAndCleared()
        {
            SeedLines();
            INakl nakl = new Nakl();
            var dt = new System.Data.DataTable();
            foreach (string col in new[] { "CHK", "TXT", "LINE", "TAB", "COLNAME" })
                dt.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));

            Assert.True(nakl.FormatINN(Rst1, ref dt));
            System.Data.DataRow found = Assert.Single(dt.Rows.Cast<System.Data.DataRow>());
            Assert.Equal(new object[] { 1, 2, 1, "TAB1_A5" }, new[] { found["CHK"], found["LINE"], found["TAB"], found["COLNAME"] });
            Assert.Contains("1234A", (string)found["TXT"]);

            nakl.DeleteRecByRowNum(Rst1, "TAB1_A5", 1, new System.Collections.Generic.List<int> { 2 });
            nakl.DeleteRecByRowNum(Rst1, "", 2, new System.Collections.Generic.List<int>());
            Assert.Equal(new[] { "1234567890", null }, Load(nakl).FJ1201501_TAB1.Select(r => r.IsTAB1_A5Null() ? null : r.TAB1_A5).ToArray());
        }

        /// <summary>Знайти, then Знайти далі (UCDocNaklRstMain5.SearchFrom): the text is found in the first line's partner,
        /// then, from there, in the second line's, one line further; past it nothing.</summary>
        [Fact]
        public void SearchFindsTheLineAndItsColumn()
        {
            SeedLines();
            INakl nakl = new Nakl();
            var param = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, CardCode = Rst1, FillFirstTable = true,
                PortionRNN = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 } };
            string col;

            Assert.Equal(1, nakl.SearchDocNaklRstLine(param, 0, "тов", out col));
            Assert.Equal("TAB1_A4", col);
            Assert.Equal(1, nakl.SearchDocNaklRstLine(param, 1, "тов", out col));
            Assert.Equal(0, nakl.SearchDocNaklRstLine(param, 2, "тов", out col));
        }

        /// <summary>Заповнити дату (UCDocNaklRst1.DocNaklRst_FillDate): the incoming line without its date of receipt takes
        /// its invoice's date; the other keeps its own.</summary>
        [Fact]
        public void FillDateGivesTheLinesTheirInvoicesDate()
        {
            SeedLines();
            INakl nakl = new Nakl();

            nakl.FillDateInTab1(Rst1);

            Assert.Equal(new[] { period, period.AddDays(4) }, Load(nakl).FJ1201501_TAB1.Select(r => r.TAB1_A2).ToArray());
        }

        /// <summary>Копіювати реєстр (DocNaklRst.CopyRNNMethod): the period's register copied into the second portion's card,
        /// its rows replaced: that card holds the copied lines of both tables, the source keeps its own.</summary>
        [Fact]
        public void RegisterIsCopied()
        {
            SeedLines();
            INakl nakl = new Nakl();

            nakl.CopyRstReport(period, period, Rst2, new System.Collections.Generic.List<long> { Rst2, Rst1 }, ImpRNNType.Replace);

            Assert.Equal(2, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Incoming));
            Assert.Equal(1, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Outgoing));
            Assert.Equal(2, nakl.GetRowsRNNCnt(Rst1, NaklMoveType.Incoming));
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                Assert.Equal("ТОВ Клієнт", db.ExecuteScalar(con, "SELECT TAB2_A4 FROM FJ1201501_TAB2 WHERE CARDCODE = @r2", "r2", Rst2));
        }

        /// <summary>Копіювати реєстр into a month with no register: the card the view makes there (CopyRNNMethod; its document's
        /// RSTTYPE, RECNO and HNP go to its form's own tables, not the register's) gets the register's header, of its form's
        /// type and the first portion, so the month lists it with the copied lines.</summary>
        [Fact]
        public void ACopysNewCardGetsTheRegistersHeader()
        {
            SeedLines();
            const long copy = 900000174;
            DateTime april = period.AddMonths(1);
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @c", "c", copy);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, 11249, 0)",
                    "card", copy, "org", Org, "type", (int)EPeriodType.Month, "date", april);
            }
            INakl nakl = new Nakl();

            nakl.CopyRstReport(april, period, copy, new System.Collections.Generic.List<long> { Rst1 }, ImpRNNType.Replace);

            Assert.Equal(copy, nakl.GetCardcodeByPeriodAndNaklType_LastPortion(april, (int)EPeriodType.Month, Org, (long)NaklGalsaRixType.RNN1q2015_TaxG1, true));
            Assert.Equal(1, nakl.GetPortionByCardCodeRNN(copy));
            Assert.Equal(2, nakl.GetRowsRNNCnt(copy, NaklMoveType.Incoming));
        }

        /// <summary>Імпорт of a register's file (DocManager, once its period is chosen) takes the period's register imported last,
        /// the newest of its portions.</summary>
        [Fact]
        public void ARegistersImportTakesThePeriodsLastRegister()
        {
            Seed();

            Assert.Equal(Rst2, new Nakl().GetImportedNakl(Org, period, EPeriodType.Month, false));
        }

        /// <summary>Імпорт of a register's file into a period that has one (DocManager, after the file): the line of the register
        /// imported, which repeats a line of the period's earlier register bound to an invoice, is bound to that invoice, and
        /// the invoice's line is the new one.</summary>
        [Fact]
        public void AnImportedRegistersLineIsBoundToTheEarlierOnesInvoice()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "UPDATE FJ1201501_TAB1 SET TAB1_A2 = @d, TAB1_A3 = '15', TAB1_A5 = '1234567890' WHERE CARDCODE = @r1", "r1", Rst1, "d", period);
                db.Execute(con, "INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5) VALUES (@r2, 1, '1', @d, '15', 'ТОВ Покупець', '1234567890')",
                    "r2", Rst2, "d", period);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, RSTCODE) SELECT @inv, @org, 0, CODE FROM FJ1201501_TAB1 WHERE CARDCODE = @r1",
                    "inv", Invoice, "org", Org, "r1", Rst1);
            }

            new Nakl().AutoBindRNN(Org, period, EPeriodType.Month, 0L, true, Rst1, false);

            using (DbConnection con = db.NewConnect())
            {
                var line = db.FillTable(con, "SELECT CODE, NAKLCODE FROM FJ1201501_TAB1 WHERE CARDCODE = @r2", "r2", Rst2).Rows[0];
                Assert.Equal(Invoice, Convert.ToInt64(line["NAKLCODE"]));
                Assert.Equal(Convert.ToInt64(line["CODE"]), Convert.ToInt64(db.ExecuteScalar(con, "SELECT RSTCODE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice)));
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
            }
        }

        /// <summary>Імпорт of a register of a type that its period's date outdates (DocManager, ZDI): the register is moved to
        /// the type's version then, the register of December 2014 (J1201508): its card's form and its header's type.</summary>
        [Fact]
        public void AnImportedRegisterIsMovedToItsTypesVersion()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "UPDATE FJ1201501_MAIN SET RSTTYPE = @rst WHERE CARDCODE = @r2", "rst", (int)NaklGalsaRixType.RNN2014_TaxG1, "r2", Rst2);
            INakl nakl = new Nakl();

            nakl.ChangeRSTTYPEAndFormCodeInRNN(Rst2, NaklGalsaRixType.RNN1q2015_TaxG1, NaklFunction.Date01122014, true, false);

            Assert.Equal(Rst2, nakl.GetCardcodeByPeriodAndNaklType_LastPortion(period, (int)EPeriodType.Month, Org, (long)NaklGalsaRixType.RNN1q2015_TaxG1, true));
            using (DbConnection con = db.NewConnect())
                Assert.Equal(11249, Convert.ToInt32(db.ExecuteScalar(con, "SELECT FORM FROM CARD WHERE CODE = @r2", "r2", Rst2)));
        }

        /// <summary>Імпорт of a tax invoice's file (DocManager, after the file): the invoice as its card and main table hold it,
        /// its date by which its card takes the invoice's month, its number and partner.</summary>
        [Fact]
        public void AnImportedInvoiceIsReadWithItsDate()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                // the shipped invoice form (NaklAddTests replaces the forms of its group with its own)
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME) SELECT 11530, 'J1201002', 'J12010', 'Податкова накладна' WHERE NOT EXISTS (SELECT 1 FROM FORM WHERE CODE = 11530)");
                db.Execute(con, "UPDATE CARD SET FORM = 11530 WHERE CODE = @inv", "inv", Invoice);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_1, N3, N4) VALUES (@inv, @org, 1, @date, '15', 'ТОВ Покупець', '1234567890')",
                    "inv", Invoice, "org", Org, "date", new DateTime(2026, 2, 17));
            }

            NaklMainTableItem item = Assert.Single(new Nakl().GetMainTableDataList(new System.Collections.Generic.List<long> { Invoice }));

            Assert.Equal(new object[] { new DateTime(2026, 2, 17), "15", "J1201002", "ТОВ Покупець", "1234567890", NaklMoveType.Outcom },
                new object[] { item.DocDate, item.DocNum, item.CHARCODE, item.PartnerName, item.PartnerIpn, item.NaklType });
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
        }

        /// <summary>Декларація з ПДВ (DocNaklRst.Exp1): the period's register summed by the lines' codes, the incoming by PKRED
        /// and the outgoing by PZOB.</summary>
        [Fact]
        public void DeclarationTakesTheRegistersSumsByCode()
        {
            SeedLines();
            INakl nakl = new Nakl();

            System.Data.DataSet ds = nakl.GetExp1Data(Org, period, (int)EPeriodType.Month, (int)NaklGalsaRixType.RNN2008_All, 0, true, false);

            System.Data.DataRow incoming = Assert.Single(ds.Tables[0].Rows.Cast<System.Data.DataRow>());
            Assert.Equal(2, Convert.ToInt32(incoming["PKRED"]));
            Assert.Equal(150.4, Convert.ToDouble(incoming["TAB1_A7"]), 6);
            Assert.Equal(200.0, Convert.ToDouble(Assert.Single(ds.Tables[1].Select("PZOB = 3"))["TAB2_A7"]));
        }
        /// <summary>Заповнити підрозділ (UCDocNaklRst1.DocNaklRst_FillDept): the incoming lines take the user's branch.</summary>
        [Fact]
        public void FillDeptGivesTheIncomingLinesTheBranch()
        {
            SeedLines();
            INakl nakl = new Nakl();

            nakl.FillDeptInIncomingRNN(Rst1, "Філія 2");

            Assert.Equal(new[] { "Філія 2", "Філія 2" }, Load(nakl).FJ1201501_TAB1.Select(r => r.TAB1_DEPT).ToArray());
        }

        /// <summary>Змінити запис on a line whose invoice was deleted (UCDocNaklRst1's DocOperationException): the line loses
        /// the link to the deleted invoice and keeps its values.</summary>
        [Fact]
        public void DeletedInvoicesLinkIsCleared()
        {
            SeedLines();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "UPDATE CARD SET DELETED = 1 WHERE CODE = @inv", "inv", Invoice);
            INakl nakl = new Nakl();

            nakl.UpdateDelDocReferences(Rst1);

            NaklDS.FJ1201501_TAB1Row line = Load(nakl).FJ1201501_TAB1[0];
            Assert.True(line.IsNAKLCODENull());
            Assert.Equal("ТОВ Покупець", line.TAB1_A4);
        }

        /// <summary>Змінити тип рядка for all records (UCDocNaklRst2.ChangeWmdTypeStr): every outgoing line takes the type
        /// РК (a correction), the code and the mark 7 where its number holds /7/.</summary>
        [Fact]
        public void LineTypeIsChangedForAllTheLines()
        {
            SeedLines();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "UPDATE FJ1201501_TAB2 SET TAB2_A3 = '15/7/1' WHERE CARDCODE = @r1", "r1", Rst1);
            INakl nakl = new Nakl();
            var info = new WMDTYPE_STRInfo { isOutgoing = true, isAllRecords = true, Mark7 = true,
                WMDTYPE_STR = new System.Collections.Generic.Dictionary<string, object> { { "NUM", "2" }, { "CHARCODE", "РК" } },
                KOD = new System.Collections.Generic.Dictionary<string, object> { { "NUM", "4" }, { "NAME", "Код 4" } } };

            nakl.ChangeWMDTYPE_STR_KM_ByCardcode(Rst1, true, info);

            using (DbConnection con = db.NewConnect())
            {
                var line = db.FillTable(con, "SELECT TAB2_WMDTYPE, TAB2_WMDTYPE_STR, TAB2_KOR, PZOB, TAB2_A31 FROM FJ1201501_TAB2 WHERE CARDCODE = @r1", "r1", Rst1);
                Assert.Equal(new object[] { 2, "РК", 1, 4, 7 }, Assert.Single(line.Rows.Cast<System.Data.DataRow>()).ItemArray);
            }
        }

        /// <summary>Змінити вибрані накладні (UCNaklSelect.ChangenaklSelect): an issued invoice takes the register's type, the
        /// outgoing lines' code (PZOB) and KM.</summary>
        [Fact]
        public void SelectedInvoiceTakesTheRegistersCodes()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE) VALUES (@inv, @org, 1)", "inv", Invoice, "org", Org);
            }
            INakl nakl = new Nakl();

            nakl.SetPzob_Pkred_KM_InDoc(Invoice, 24, 3, true, NaklMoveType.Income, NaklType.Original);

            using (DbConnection con = db.NewConnect())
            {
                var invoice = db.FillTable(con, "SELECT RSTTYPE, PZOB, PKRED, N24 FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                Assert.Equal(new object[] { 24, 3, DBNull.Value, 1 }, Assert.Single(invoice.Rows.Cast<System.Data.DataRow>()).ItemArray);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
            }
        }

        /// <summary>Консолідувати реєстр of a quarter (DocNaklRst.ConsolidateRNNMethod): the quarterly register holds the
        /// lines of the registers of the quarter's months, its own earlier ones gone.</summary>
        [Fact]
        public void QuarterlyRegisterHoldsTheMonthsLines()
        {
            SeedLines();
            const long quarterly = 900000791;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                foreach (string t in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                    db.Execute(con, "DELETE FROM " + t + " WHERE CARDCODE = @q", "q", quarterly);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@q, @org, @type, @date, @form, 0)",
                    "q", quarterly, "org", Org, "type", (int)EPeriodType.Quarter, "date", new DateTime(2026, 1, 1), "form", (int)Org);
                db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@q, 0, 0, 1)", "q", quarterly);
                db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1) VALUES (@q, 1, '9')", "q", quarterly);
            }
            INakl nakl = new Nakl();

            nakl.ConsolidateQuarterlyRstReport(new DateTime(2026, 1, 1), Org, NaklGalsaRixType.RNN2008_All, quarterly, true);

            Assert.Equal(2, nakl.GetRowsRNNCnt(quarterly, NaklMoveType.Incoming));
            using (DbConnection con = db.NewConnect())
                Assert.Equal("ТОВ Клієнт", db.ExecuteScalar(con, "SELECT TAB2_A4 FROM FJ1201501_TAB2 WHERE CARDCODE = @q", "q", quarterly));
        }

        /// <summary>Документи товарно-розрахункових систем → Додати документи до реєстру податкових накладних
        /// (NaklRstMainHelper.LoadAbsentDocs): a received invoice of the period in no register is listed as one without its
        /// code, then entered as the register's incoming line.</summary>
        [Fact]
        public void AbsentInvoiceIsAddedToTheRegister()
        {
            Seed();
            const long absent = 900000792;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", absent);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@inv, @org, @type, @date, @form, 0)",
                    "inv", absent, "org", Org, "type", (int)EPeriodType.Month, "date", period, "form", (int)Org);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, FIRM_NAME) VALUES (@inv, @org, 0, @date, 'ТОВ Відсутній')",
                    "inv", absent, "org", Org, "date", period.AddDays(6));
            }
            var orgs = new System.Collections.Generic.List<long> { Org };

            Assert.Equal(absent, Convert.ToInt64(Assert.Single(new Nakl().GetNoImportedNaklWOCode(orgs, Org, period, EPeriodType.Month, Rst1, true).Rows.Cast<System.Data.DataRow>())["CODE"]));
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", a => "J1201002"))
                new FiscalAcc().LoadAbsentDocs(orgs, Org, true, NaklGalsaRixType.RNN2008_All, EPeriodType.Month, period, Rst1, true, true);

            Assert.Contains(absent, Load(new Nakl()).FJ1201501_TAB1.Where(r => !r.IsNAKLCODENull()).Select(r => r.NAKLCODE));
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", absent);
        }
        /// <summary>Автоматична обробка → Оновити значення накладних (UCGlobalAutoProcJournal.update_nakl_values): the register's
        /// line of a received invoice of the kind 7 whose sums changed takes them again from the invoice.</summary>
        [Fact]
        public void InvoicesValuesAreUpdatedInTheirLines()
        {
            Seed();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_12, A5_7, A6_7, A5_8, A6_8) VALUES (@inv, @org, 0, @date, 7, 1, 1, 300, 60.5)",
                    "inv", Invoice, "org", Org, "date", period.AddDays(3));
            }

            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("GetCHARCODEByFormCode", a => "J1201002"))
                new Nakl().UpdateNaklPDVValues(Org);

            using (DbConnection con = db.NewConnect())
            {
                Assert.Equal(300.0, Convert.ToDouble(db.ExecuteScalar(con, "SELECT TAB1_A7 FROM FJ1201501_TAB1 WHERE CARDCODE = @r1 AND NAKLCODE = @inv", "r1", Rst1, "inv", Invoice)));
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
            }
        }

        /// <summary>Консолідувати з пов'язаних реєстрів (DocNaklRst.ConsolidateFromAbLinks, the current portion's lines
        /// replaced): the register holds the branch's register's lines of both tables in place of its own.</summary>
        [Fact]
        public void BranchesRegisterIsConsolidated()
        {
            SeedLines();
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "INSERT INTO FJ1201501_TAB1 (CARDCODE, RECNO, TAB1_A1) VALUES (@r2, 1, '7')", "r2", Rst2);
            INakl nakl = new Nakl();

            nakl.UpdateNaklRstRowsByAblinks(Rst2, Org, new System.Collections.Generic.List<long> { Rst1 }, false);

            Assert.Equal(2, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Incoming));
            Assert.Equal(1, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Outgoing));
        }

        /// <summary>The check of a received invoice's line (Utils.CheckNalErrorTab1) with no received date: its error is
        /// listed and counted.</summary>
        [Fact]
        public void ReceivedLineWithoutItsDateIsCountedAsAnError()
        {
            var rows = new System.Data.DataTable();
            foreach (string col in new[] { "D2N16", "DPAREGTM", "DOCDATE", "PKRED", "TAB1_A1", "TAB1_A2", "TAB1_A3", "TAB1_A4", "TAB1_A5", "TAB1_DTVP", "SEND_PERSON", "SENDSTT", "TAB1_WMDTYPE_STR" })
                rows.Columns.Add(col, col == "TAB1_DTVP" ? typeof(DateTime) : typeof(string));
            rows.Rows.Add(null, null, null, null, "1", null, "ТОВ Постачальник", "ТОВ Постачальник", "123456789012", new DateTime(2026, 3, 2), null, null, "ПНП");
            var dt = new System.Data.DataTable();
            foreach (string col in new[] { "TXT", "LINE", "TAB", "COLNAME", "MSGTYPE" })
                dt.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
            int errors = 0, warnings = 0;

            using (DbDataReader rdr = rows.CreateDataReader())
            {
                Assert.True(rdr.Read());
                global::ZvitServerData.Utils.CheckNalErrorTab1(period, true, new System.Collections.Generic.List<string>(), dt, ref warnings, new System.Collections.Generic.List<string>(), null, ref errors, rdr, 1);
            }

            Assert.Equal("TAB1_A2", Assert.Single(dt.Rows.Cast<System.Data.DataRow>())["COLNAME"]);
            Assert.Equal(1, errors);
        }
    }
}
