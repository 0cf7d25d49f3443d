/*
 * Drives the tax invoices' register object INakl on Firebird with rows the tests write straight
 * into CARD, FJ1201501_MAIN/TAB1/TAB2 and FJ1201002_MAIN through FbServerMenuTests.Fb. Each
 * action's effect is checked by reading the register back through the same object. Each test first
 * deletes every CARD row of Org and the register rows under its card codes, so rows left by an
 * earlier run cannot change the counts and sums asserted. Calls inside one Served block run in
 * order, and each one relies on the state the previous one left; for example, the copy into Rst2
 * comes before the sums of both portions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The tax invoices' register's actions on Firebird: the application server on the Firebird database answers the
    /// register view's calls of INakl through its TCP channel, as the station calls them.
    /// </summary>
    public class FbNaklTests
    {
        /// <summary>
        /// Org and Rst1 share one value and Rst2 is the next one; the later tests derive their
        /// extra card codes from Rst2, and the same number also serves as a line's CODE in the
        /// register tables.
        /// </summary>
        private const long Org = 931000171, Rst1 = 931000171, Rst2 = 931000172;
        private static readonly DateTime period = new DateTime(2026, 3, 1);

        /// <summary>
        /// A register of March 2026 (two portions) with two incoming lines of the same number, the second with a tax number of
        /// spaces and a letter and only its invoice's date, and an outgoing line: Перевірити документ, Перевірити податкові
        /// номери with its clear, Знайти, Заповнити дату, Копіювати реєстр into the second portion and Декларація з ПДВ's sums
        /// of both portions; Імпорт of a register's file takes the period's last register.
        /// </summary>
        [Fact]
        public void TheRegistersActionsRunOnFirebird()
        {
            // The register tables are cleared first, then Org's cards, so leftovers cannot add to
            // the duplicates, counts and sums checked below.
            foreach (string t in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                FbServerMenuTests.Fb("DELETE FROM " + t + " WHERE CARDCODE IN (@r1, @r2)", "r1", Rst1, "r2", Rst2);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            foreach (long card in new[] { Rst1, Rst2 })
            {
                FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, MOVETYPE) VALUES (@card, @org, @type, @date, 0)",
                    "card", card, "org", Org, "type", (int)EPeriodType.Month, "date", period);
                // Rst1 is portion HNP 1 and Rst2 portion HNP 2; with both cards in the same month,
                // Rst2 is the period's later register.
                FbServerMenuTests.Fb("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, 0, 0, @hnp)", "card", card, "hnp", card == Rst1 ? 1 : 2);
            }
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB1 (CODE, CARDCODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A4, TAB1_A5, PKRED, TAB1_A7) VALUES (931000171, @r1, 1, '1', @d, 'ТОВ Покупець', '1234567890', 2, 100)",
                "r1", Rst1, "d", period);
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB1 (CODE, CARDCODE, RECNO, TAB1_A1, TAB1_DTVP, TAB1_A4, TAB1_A5, PKRED, TAB1_A7) VALUES (931000172, @r1, 2, '1', @d, 'ТОВ Постачальник', '12 34A', 2, 50.4)",
                "r1", Rst1, "d", period.AddDays(4));
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_A2, TAB2_A4, TAB2_A5, PZOB, TAB2_A7) VALUES (931000171, @r1, 1, '1', @d, 'ТОВ Клієнт', '987654321012', 3, 200)",
                "r1", Rst1, "d", period.AddDays(2));

            FbServerMenuTests.Served<INakl>("Nakl", nakl =>
            {
                // Rst2 comes back rather than Rst1: the period's last register, the one with HNP
                // 2.
                Assert.Equal(Rst2, nakl.GetImportedNakl(Org, period, EPeriodType.Month, false));
                // CheckError fills this table by ref, so its columns must exist first: TXT and
                // COLNAME as strings, the rest as int.
                var dt = new DataTable();
                foreach (string col in new[] { "TXT", "LINE", "TAB", "COLNAME", "MSGTYPE" })
                    dt.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
                int errCnt = 0, noerrCnt = 0, warCnt = 0;
                var (res, rows, errs, clean) = nakl.CheckError(Rst1, false, nakl.GetDuplicateA1s(Rst1, false), nakl.GetDuplicateA1s(Rst1, true), ref dt, ref errCnt, ref noerrCnt, ref warCnt);
                Assert.Equal(new[] { "1:TAB1_A1", "2:TAB1_A1", "2:TAB1_A2", "2:TAB1_A5" }, rows.Rows.Cast<DataRow>().Select(r => r["LINE"] + ":" + r["COLNAME"]).ToArray());

                var inn = new DataTable();
                foreach (string col in new[] { "CHK", "TXT", "LINE", "TAB", "COLNAME" })
                    inn.Columns.Add(col, col == "TXT" || col == "COLNAME" ? typeof(string) : typeof(int));
                Assert.True(nakl.FormatINN(Rst1, ref inn));
                Assert.Equal(2, Assert.Single(inn.Rows.Cast<DataRow>())["LINE"]);
                nakl.DeleteRecByRowNum(Rst1, "TAB1_A5", 1, new List<int> { 2 });
                inn = inn.Clone();
                Assert.False(nakl.FormatINN(Rst1, ref inn));

                var param = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, CardCode = Rst1, FillFirstTable = true,
                    PortionRNN = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = 1 } };
                string found;
                Assert.Equal(2, nakl.SearchDocNaklRstLine(param, 0, "постач", out found));
                Assert.Equal("TAB1_A4", found);

                nakl.FillDateInTab1(Rst1);
                Assert.Equal(new[] { period, period.AddDays(4) }, nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB1.Select(r => r.TAB1_A2).ToArray());

                // Replace into Rst2 with Rst2 and Rst1 as sources; Rst2 had no lines, so
                // afterwards it holds Rst1's two incoming lines and one outgoing line.
                nakl.CopyRstReport(period, period, Rst2, new List<long> { Rst2, Rst1 }, ImpRNNType.Replace);
                Assert.Equal(2, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Incoming));
                Assert.Equal(1, nakl.GetRowsRNNCnt(Rst2, NaklMoveType.Outgoing));

                // The sums cover both portions. Incoming 100 + 50.4 in Rst1 plus the same in its
                // copy give 300.8, and outgoing 200 twice gives 400. The first compare allows six
                // decimal places because 50.4 is not exact as a double.
                DataSet sums = nakl.GetExp1Data(Org, period, (int)EPeriodType.Month, (int)NaklGalsaRixType.RNN2008_All, 0, true, false);
                Assert.Equal(300.8, Convert.ToDouble(Assert.Single(sums.Tables[0].Rows.Cast<DataRow>())["TAB1_A7"]), 6);
                Assert.Equal(400.0, Convert.ToDouble(Assert.Single(sums.Tables[1].Rows.Cast<DataRow>())["TAB2_A7"]));
            });
        }

        /// <summary>
        /// The register's other actions on Firebird: Заповнити підрозділ, Змінити запис on a line whose invoice was deleted,
        /// Змінити тип рядка for all the outgoing lines, Змінити вибрані накладні, Консолідувати реєстр of the quarter and
        /// Додати документи до реєстру податкових накладних of a received invoice in no register, Оновити значення
        /// накладних and Консолідувати з пов'язаних реєстрів.
        /// </summary>
        [Fact]
        public void TheRegistersOtherActionsRunOnFirebird()
        {
            // Three more cards of Org: an invoice bound to a register line, a quarterly register,
            // and an invoice that no register line names.
            const long invoice = Rst2 + 1, quarterly = Rst2 + 2, absent = Rst2 + 3;
            foreach (string t in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                FbServerMenuTests.Fb("DELETE FROM " + t + " WHERE CARDCODE IN (@r1, @q)", "r1", Rst1, "q", quarterly);
            FbServerMenuTests.Fb("DELETE FROM FJ1201002_MAIN WHERE CARDCODE IN (@inv, @abs)", "inv", invoice, "abs", absent);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            // A FORM row coded with Org's value and CHARCODE J1201002, which the cards of Rst1 and
            // both invoices then point at.
            FbServerMenuTests.Fb("DELETE FROM FORM WHERE CODE = @form", "form", (int)Org);
            FbServerMenuTests.Fb("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1201002', 'Податкова накладна')", "form", (int)Org);
            foreach (long card in new[] { Rst1, invoice, absent })
                FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                    "card", card, "org", Org, "type", (int)EPeriodType.Month, "date", period, "form", (int)Org);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, MOVETYPE) VALUES (@q, @org, @type, @date, 0)",
                "q", quarterly, "org", Org, "type", (int)EPeriodType.Quarter, "date", new DateTime(2026, 1, 1));
            foreach (long card in new[] { Rst1, quarterly })
                FbServerMenuTests.Fb("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, 0, 0, 1)", "card", card);
            // The incoming line is bound to the invoice through NAKLCODE, so marking that
            // invoice's card deleted later is what clears it.
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB1 (CODE, CARDCODE, NAKLCODE, RECNO, TAB1_A1, TAB1_A4) VALUES (931000173, @r1, @inv, 1, '1', 'ТОВ Покупець')", "r1", Rst1, "inv", invoice);
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_A3) VALUES (931000173, @r1, 1, '1', '15/7/1')", "r1", Rst1);
            FbServerMenuTests.Fb("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE) VALUES (@inv, @org, 1)", "inv", invoice, "org", Org);
            // The absent invoice has a date (N11, six days after the period's start) and a firm
            // name but appears in no register line.
            FbServerMenuTests.Fb("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, FIRM_NAME) VALUES (@abs, @org, 0, @date, 'ТОВ Відсутній')", "abs", absent, "org", Org, "date", period.AddDays(6));

            FbServerMenuTests.Served<INakl>("Nakl", nakl =>
            {
                var param = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, CardCode = Rst1, FillFirstTable = true };
                nakl.FillDeptInIncomingRNN(Rst1, "Філія 2");
                Assert.Equal("Філія 2", nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB1[0].TAB1_DEPT);

                // Runs on the invoice while its card is still live; the card is then marked
                // deleted directly in the table.
                nakl.SetPzob_Pkred_KM_InDoc(invoice, 24, 3, true, NaklMoveType.Income, NaklType.Original);
                FbServerMenuTests.Fb("UPDATE CARD SET DELETED = 1 WHERE CODE = @inv", "inv", invoice);
                // Clears the references in Rst1's lines to invoices whose cards are deleted, so
                // NAKLCODE reads null afterwards.
                nakl.UpdateDelDocReferences(Rst1);
                Assert.True(nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB1[0].IsNAKLCODENull());

                // Applies to every outgoing line (isAllRecords): the dictionary's CHARCODE 'РК'
                // goes into TAB2_WMDTYPE_STR and Mark7 puts 7 into TAB2_A31, as read back below.
                nakl.ChangeWMDTYPE_STR_KM_ByCardcode(Rst1, true, new WMDTYPE_STRInfo { isOutgoing = true, isAllRecords = true, Mark7 = true,
                    WMDTYPE_STR = new Dictionary<string, object> { { "NUM", "2" }, { "CHARCODE", "РК" } } });
                // False makes the portion read return table 2, the outgoing lines.
                param.FillFirstTable = false;
                var line = nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB2[0];
                Assert.Equal(new object[] { "РК", 7 }, new object[] { line.TAB2_WMDTYPE_STR, Convert.ToInt32(line["TAB2_A31"]) });

                // Rst1's month lies in the quarter, so its one outgoing line is what the quarterly
                // register holds afterwards.
                nakl.ConsolidateQuarterlyRstReport(new DateTime(2026, 1, 1), Org, NaklGalsaRixType.RNN2008_All, quarterly, true);
                Assert.Equal(1, nakl.GetRowsRNNCnt(quarterly, NaklMoveType.Outgoing));

                // Of Org's invoices only the absent one comes back; the bound invoice's card is
                // marked deleted by now.
                Assert.Equal(absent, Convert.ToInt64(Assert.Single(nakl.GetNoImportedNaklWOCode(new List<long> { Org }, Org, period, EPeriodType.Month, Rst1, true).Rows.Cast<DataRow>())["CODE"]));
            });
            // Served hands over one published object per call, so the fiscal-accounting object
            // that adds the absent invoice to Rst1 gets its own call between the two INakl blocks.
            FbServerMenuTests.Served<IFiscalAcc>("FiscalAcc", fa => fa.LoadAbsentDocs(new List<long> { Org }, Org, true, NaklGalsaRixType.RNN2008_All, EPeriodType.Month, period, Rst1, true, true));
            FbServerMenuTests.Served<INakl>("Nakl", nakl =>
            {
                Assert.Equal(2, nakl.GetRowsRNNCnt(Rst1, NaklMoveType.Incoming));
                nakl.UpdateNaklPDVValues(Org); // Оновити значення накладних: the absent invoice's line filled again
                nakl.UpdateNaklRstRowsByAblinks(quarterly, Org, new List<long> { Rst1 }, true); // Консолідувати з пов'язаних реєстрів, added
                // Up from the single outgoing line the quarterly consolidation left.
                Assert.Equal(2, nakl.GetRowsRNNCnt(quarterly, NaklMoveType.Outgoing));
            });
        }

        /// <summary>
        /// The grid of the register's received invoices (its second table) edits a line on Firebird: the line's number changed
        /// and saved, the line read again keeps its benefit code, which the grid does not show.
        /// </summary>
        [Fact]
        public void AReceivedLineSavedOnFirebirdKeepsItsBenefitCode()
        {
            foreach (string t in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                FbServerMenuTests.Fb("DELETE FROM " + t + " WHERE CARDCODE = @r1", "r1", Rst1);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, MOVETYPE) VALUES (@card, @org, @type, @date, 0)",
                "card", Rst1, "org", Org, "type", (int)EPeriodType.Month, "date", period);
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@r1, 0, 0, 1)", "r1", Rst1);
            // The only line of table 2, with number '1' and benefit code TAB2_LGOT set.
            FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_LGOT) VALUES (931000174, @r1, 1, '1', '14010100')", "r1", Rst1);

            FbServerMenuTests.Served<INakl>("Nakl", nakl =>
            {
                var param = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2008_All, CardCode = Rst1, FillFirstTable = false };
                var ds = nakl.GetDocNaklRstData_Portion(param);
                ds.FJ1201501_TAB2[0].TAB2_A1 = "2";
                nakl.SaveDocNaklRstData(ds);

                var line = Assert.Single(nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB2);
                // The line keeps '14010100' although only TAB2_A1 was edited and saved, so the
                // save does not blank the benefit column the grid leaves out.
                Assert.Equal(new object[] { "2", "14010100" }, new object[] { line.TAB2_A1, line["TAB2_LGOT"] });
            });
        }

        /// <summary>
        /// After Імпорт on Firebird: an invoice imported is read with its date (its card takes its month); the line of a register
        /// imported that repeats the earlier register's line of an invoice is bound to it, and the register, of a type its
        /// period outdates, is moved to the type's version then (J1201508 of December 2014), the form the protocol reads.
        /// </summary>
        [Fact]
        public void TheImportsFollowUpsRunOnFirebird()
        {
            const long invoice = Rst2 + 1;
            foreach (string t in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                FbServerMenuTests.Fb("DELETE FROM " + t + " WHERE CARDCODE IN (@r1, @r2)", "r1", Rst1, "r2", Rst2);
            FbServerMenuTests.Fb("DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", invoice);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            foreach (long card in new[] { invoice, Rst1, Rst2 })
                FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, MOVETYPE) VALUES (@card, @org, @type, @date, 0)",
                    "card", card, "org", Org, "type", (int)EPeriodType.Month, "date", period);
            foreach (long card in new[] { Rst1, Rst2 })
            {
                FbServerMenuTests.Fb("INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, @rst, 0, @hnp)",
                    "card", card, "rst", (int)NaklGalsaRixType.RNN2014_TaxG1, "hnp", card == Rst1 ? 1 : 2);
                // Each register gets one identical incoming line: number '1', the period's date,
                // '15' in TAB1_A3 and the same tax number. Only Rst1's line is bound to the
                // invoice; Rst2's NAKLCODE stays null.
                FbServerMenuTests.Fb("INSERT INTO FJ1201501_TAB1 (CODE, CARDCODE, NAKLCODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A3, TAB1_A5) VALUES (@card, @card, @inv, 1, '1', @d, '15', '1234567890')",
                    "card", card, "inv", card == Rst1 ? (object)invoice : DBNull.Value, "d", period);
            }
            FbServerMenuTests.Fb("UPDATE CARD SET FORM = 11530 WHERE CODE = @inv", "inv", invoice);
            // The invoice's main row names Rst1 as its register and holds the period in N11 and
            // '15' in N2_1, the value the lines carry in TAB1_A3.
            FbServerMenuTests.Fb("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, RSTCODE, N11, N2_1) VALUES (@inv, @org, 0, @r1, @d, '15')", "inv", invoice, "org", Org, "r1", Rst1, "d", period);

            FbServerMenuTests.Served<INakl>("Nakl", nakl =>
            {
                Assert.Equal(period, Assert.Single(nakl.GetMainTableDataList(new List<long> { invoice })).DocDate);
                // Binds Rst2's line, which repeats Rst1's bound line, to the same invoice.
                nakl.AutoBindRNN(Org, period, EPeriodType.Month, (long)NaklGalsaRixType.RNN2014_TaxG1, true, Rst1, false);
                var param = new DocNaklRstParam { IDOrg = Org, PerType = EPeriodType.Month, PerDate = period, RstType = NaklGalsaRixType.RNN2014_TaxG1, CardCode = Rst2, FillFirstTable = true };
                Assert.Equal(invoice, nakl.GetDocNaklRstData_Portion(param).FJ1201501_TAB1[0].NAKLCODE);

                // Moves Rst2 to type RNN1q2015_TaxG1 together with its form code; the lookup by
                // the new type then returns Rst2 as the last portion.
                nakl.ChangeRSTTYPEAndFormCodeInRNN(Rst2, NaklGalsaRixType.RNN1q2015_TaxG1, NaklFunction.Date01122014, true, false);
                Assert.Equal(Rst2, nakl.GetCardcodeByPeriodAndNaklType_LastPortion(period, (int)EPeriodType.Month, Org, (long)NaklGalsaRixType.RNN1q2015_TaxG1, true));
            });
            // A separate call reads Rst2's card through IReps and checks the FORM it now has.
            FbServerMenuTests.Served<IReps>("Reps", reps => Assert.Equal(11249, Convert.ToInt32(reps.GetCardFieldsData(Rst2, "FORM")["FORM"])));
        }
    }
}
