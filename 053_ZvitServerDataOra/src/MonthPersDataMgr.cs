/*
 * Reads and writes the Oracle tables behind six paired report forms, each a header table
 * FP04xxB01_MAIN and a detail table FP04xxB01_TAB1 (xx from 05 to 10), plus the FP0400B01_MAIN
 * summary header, all tied to CARD document rows through CARDCODE. Form codes 5859 to 5864 select
 * FP0405 to FP0410 in order, and 5858 is the summary card that FormatYrl creates and makes the
 * IDPARENT of the other cards of one organisation and period. Almost every public method opens its
 * own connection through DBConnect.NewConnect. Lazily built data adapters and a cache of prepared
 * commands are instance state that each call re-points at its new connection, and Dispose releases
 * them. Deletes must run detail first, then header, then card, because each delete is guarded by
 * NOT EXISTS on the level below.
 */
#pragma warning disable 1591

namespace ZvitServerDataOra {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Devart.Data.Oracle;
    
    
	/// <summary>
	/// These attributes keep the class out of the designer toolbox and off the design surface. The
	/// class is used only through code, and through the ZvitServerData.IMonthPersData interface it
	/// implements.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.DesignTimeVisible(false)]
    // ------------------ SERVICE FUNCTIONS ---------------------------------
    public class MonthPersDataMgr : System.IDisposable, ZvitServerData.IMonthPersData
    {
        /// <summary>
        /// Adapters with an explicit column list, one per table, created on first use by the
        /// matching daXXX method and kept for the life of the instance. Because the command builder
        /// derives INSERT and UPDATE from the SELECT's columns, only the listed columns are ever
        /// written through these adapters.
        /// </summary>
        private Devart.Data.Oracle.OracleDataAdapter _daFP0410B01_MAIN;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0406B01_MAIN;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0406B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0407B01_MAIN;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0407B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0410B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0405B01_MAIN;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0405B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0408B01_MAIN;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0408B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0409B01_TAB1;
        private Devart.Data.Oracle.OracleDataAdapter _daFP0409B01_MAIN;

        // Table 5.Працівники АТ "А"
        private Devart.Data.Oracle.OracleDataAdapter _daTab05_MAIN;
        // Table 6.Витрати на оплату
        private Devart.Data.Oracle.OracleDataAdapter _daTab06_MAIN;
        // Table 7.Нарахування на зарплату/виплати прибу
        private Devart.Data.Oracle.OracleDataAdapter _daTab07_MAIN;
        // Table 8.Час роботи працівників
        private Devart.Data.Oracle.OracleDataAdapter _daTab08_MAIN;
        // Table 9.Працівники, що приймались на роботу
        private Devart.Data.Oracle.OracleDataAdapter _daTab09_MAIN;
        // Table 10.Працівники, що звільнились з роботи
        private Devart.Data.Oracle.OracleDataAdapter _daTab10_MAIN;

        // Table 5.Працівники АТ "А"
        private Devart.Data.Oracle.OracleDataAdapter _daTab05_TAB1;
        // Table 6.Витрати на оплату
        private Devart.Data.Oracle.OracleDataAdapter _daTab06_TAB1;
        // Table 7.Нарахування на зарплату/виплати прибу
        private Devart.Data.Oracle.OracleDataAdapter _daTab07_TAB1;
        // Table 8.Час роботи працівників
        private Devart.Data.Oracle.OracleDataAdapter _daTab08_TAB1;
        // Table 9.Працівники, що приймались на роботу
        private Devart.Data.Oracle.OracleDataAdapter _daTab09_TAB1;
        // Table 10.Працівники, що звільнились з роботи
        private Devart.Data.Oracle.OracleDataAdapter _daTab10_TAB1;

        /// <summary>
        /// Prepared SELECT commands for GetP04TabByINN, one per (table, field) pair, compared with
        /// P04GetMapKeyCmp. Each entry is built and prepared once on the connection of its first
        /// caller, and later callers swap in their own connection. Entries live until Dispose.
        /// </summary>
        private System.Collections.Generic.Dictionary<P04GetTabMapKey, Devart.Data.Oracle.OracleCommand> _CmdGetP04TabByINN = new Dictionary<P04GetTabMapKey, Devart.Data.Oracle.OracleCommand>(new P04GetMapKeyCmp());

        // -------------------------- P04 - Зарплата Dispose ------------------------------------------------
        public void Dispose()
        {
            // Each adapter is disposed only when it was created, then the field is nulled. A
            // second Dispose call therefore finds every field null and does nothing, and a later
            // daXXX call would build a fresh adapter.
            if (_daFP0410B01_MAIN != null) _daFP0410B01_MAIN.Dispose();
            _daFP0410B01_MAIN = null;
            if (_daFP0406B01_MAIN != null) _daFP0406B01_MAIN.Dispose();
            _daFP0406B01_MAIN = null;
            if (_daFP0406B01_TAB1 != null) _daFP0406B01_TAB1.Dispose();
            _daFP0406B01_TAB1 = null;
            if (_daFP0407B01_MAIN != null) _daFP0407B01_MAIN.Dispose();
            _daFP0407B01_MAIN = null;
            if (_daFP0407B01_TAB1 != null) _daFP0407B01_TAB1.Dispose();
            _daFP0407B01_TAB1 = null;
            if (_daFP0410B01_TAB1 != null) _daFP0410B01_TAB1.Dispose();
            _daFP0410B01_TAB1 = null;
            if (_daFP0405B01_MAIN != null) _daFP0405B01_MAIN.Dispose();
            _daFP0405B01_MAIN = null;
            if (_daFP0405B01_TAB1 != null) _daFP0405B01_TAB1.Dispose();
            _daFP0405B01_TAB1 = null;
            if (_daFP0408B01_MAIN != null) _daFP0408B01_MAIN.Dispose();
            _daFP0408B01_MAIN = null;
            if (_daFP0408B01_TAB1 != null) _daFP0408B01_TAB1.Dispose();
            _daFP0408B01_TAB1 = null;
            if (_daFP0409B01_TAB1 != null) _daFP0409B01_TAB1.Dispose();
            _daFP0409B01_TAB1 = null;
            if (_daFP0409B01_MAIN != null) _daFP0409B01_MAIN.Dispose();
            _daFP0409B01_MAIN = null;
            if (_daTab05_MAIN != null) _daTab05_MAIN.Dispose();
            _daTab05_MAIN = null;
            if (_daTab06_MAIN != null) _daTab06_MAIN.Dispose();
            _daTab06_MAIN = null;
            if (_daTab07_MAIN != null) _daTab07_MAIN.Dispose();
            _daTab07_MAIN = null;
            if (_daTab08_MAIN != null) _daTab08_MAIN.Dispose();
            _daTab08_MAIN = null;
            if (_daTab09_MAIN != null) _daTab09_MAIN.Dispose();
            _daTab09_MAIN = null;
            if (_daTab10_MAIN != null) _daTab10_MAIN.Dispose();
            _daTab10_MAIN = null;
            if (_daTab05_TAB1 != null) _daTab05_TAB1.Dispose();
            _daTab05_TAB1 = null;
            if (_daTab06_TAB1 != null) _daTab06_TAB1.Dispose();
            _daTab06_TAB1 = null;
            if (_daTab07_TAB1 != null) _daTab07_TAB1.Dispose();
            _daTab07_TAB1 = null;
            if (_daTab08_TAB1 != null) _daTab08_TAB1.Dispose();
            _daTab08_TAB1 = null;
            if (_daTab09_TAB1 != null) _daTab09_TAB1.Dispose();
            _daTab09_TAB1 = null;
            if (_daTab10_TAB1 != null) _daTab10_TAB1.Dispose();
            _daTab10_TAB1 = null;

            // The cached commands belong to this instance, so each is disposed here. The cache is
            // then emptied, so GetCmd_P04TabByINN would rebuild and re-prepare any command it is
            // asked for after Dispose.
            foreach (KeyValuePair<P04GetTabMapKey, Devart.Data.Oracle.OracleCommand> val in _CmdGetP04TabByINN)
            {
                val.Value.Dispose();
            }
            // Clearing after the loop rather than inside it avoids changing the dictionary while
            // enumerating it, which would throw InvalidOperationException.
            _CmdGetP04TabByINN.Clear();
        }

        // ------------------ PrRN - FP0410B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0410B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // The adapter is created once and reused. InitializeDataAdapter then either builds its
            // commands (first call) or re-points them at con (later calls), so the SELECT text
            // below only matters the first time.
            if ((_daFP0410B01_MAIN == null))
            {
                _daFP0410B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daFP0410B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,\r\n" +
                "                             FIRM_NAME, FIRM_EDRPOU, PAGE_SUM, PAGE_SUM_INS, \"ROWS\",\r\n" +
                "                             FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,\r\n" +
                "                             FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0410B01_MAIN");
            return _daFP0410B01_MAIN;
        }

        // ------------------ PrRN - FP0406B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0406B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Same lazy pattern as daFP0410B01_MAIN. The FP0406 header carries PAGE_SUM_TOTAL and
            // PAGE_SUM_MAX columns that the FP0410 header does not have, so the generated
            // INSERT/UPDATE differ per table.
            if ((_daFP0406B01_MAIN == null))
            {
                _daFP0406B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daFP0406B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL,\r\n" +
                "                                 PAGE_SUM_INS, \"ROWS\", FIRM_RUK, FIRM_RUKINN, FIRM_BUH,\r\n" +
                "                                 FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX, FIRM_PFUDEPT,\r\n" +
                "                                 REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0406B01_MAIN");
            return _daFP0406B01_MAIN;
        }

        // ------------------ PrRN - FP0406B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0406B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0406B01_TAB1 is the only caller shown.
            if ((_daFP0406B01_TAB1 == null))
            {
                _daFP0406B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // The alias tab only qualifies the columns. Per row the table holds the identity
                // number TAB1_NUMIDENT and the sums TAB1_SUM_TOTAL, TAB1_SUM_INS and TAB1_SUM_MAX,
                // which GetTab6SumList and the GetTab6 counting queries read.
                InitializeDataAdapter(con, ref _daFP0406B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,\r\n" +
                    "                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,\r\n" +
                    "                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,\r\n" +
                    "                                 tab.TAB1_NM, tab.TAB1_FTN\r\n" +
                    "                          FROM FP0406B01_TAB1 tab");
            return _daFP0406B01_TAB1;
        }

        // ------------------ PrRN - FP0407B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0407B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Same lazy pattern. The FP0407 header has the same column set as the FP0406 header.
            if ((_daFP0407B01_MAIN == null))
            {
                _daFP0407B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daFP0407B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,\r\n" +
                "                                       FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL, PAGE_SUM_INS, \"ROWS\", FIRM_RUK,\r\n" +
                "                                       FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX,\r\n" +
                "                                       FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0407B01_MAIN");
            return _daFP0407B01_MAIN;
        }

        // ------------------ PrRN - FP0407B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0407B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0407B01_TAB1 is the only caller shown.
            if ((_daFP0407B01_TAB1 == null))
            {
                _daFP0407B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // Beyond the FP0406 detail columns this table has TAB1_PAY_MNTH, TAB1_PAY_YEAR and
                // TAB1_PAY_TP. GetTab7SumList groups and signs sums by TAB1_PAY_TP.
                InitializeDataAdapter(con, ref _daFP0407B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,\r\n" +
                    "                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,\r\n" +
                    "                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,\r\n" +
                    "                                 tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_PAY_MNTH,\r\n" +
                    "                                 tab.TAB1_PAY_YEAR, tab.TAB1_PAY_TP\r\n" +
                    "                          FROM FP0407B01_TAB1 tab");
            return _daFP0407B01_TAB1;
        }

        // ------------------ PrRN - FP0410B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0410B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0410B01_TAB1 is the only caller shown.
            if ((_daFP0410B01_TAB1 == null))
            {
                _daFP0410B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // The FP0410 detail has a single TAB1_SUM plus a start and stop date per row.
                // GetValuesFromTab3 counts and totals TAB1_SUM.
                InitializeDataAdapter(con, ref _daFP0410B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,\r\n" +
                    "                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC,\r\n" +
                    "                                 tab.TAB1_SUM, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,\r\n" +
                    "                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT\r\n" +
                    "                          FROM FP0410B01_TAB1 tab");
            return _daFP0410B01_TAB1;
        }

        // ------------------ PrRN - FP0405B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0405B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0405B01_MAIN is the only caller shown.
            if ((_daFP0405B01_MAIN == null))
            {
                _daFP0405B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // This header lists KR, which only the FP0405 header has. FillFormTypeMonthPers
                // reads KR when it fills a missing FORM_TYPE.
                InitializeDataAdapter(con, ref _daFP0405B01_MAIN,
                    "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                    "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, \"ROWS\", FIRM_RUK,\r\n" +
                    "                                 FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,\r\n" +
                    "                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK, KR\r\n" +
                    "                          FROM FP0405B01_MAIN");
            return _daFP0405B01_MAIN;
        }

        // ------------------ PrRN - FP0405B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0405B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0405B01_TAB1 is the only caller shown.
            if ((_daFP0405B01_TAB1 == null))
            {
                _daFP0405B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // The FP0405 detail uses generic TAB1_A1..TAB1_A7 columns. FillSP writes TAB1_A2
                // (identity number), TAB1_A5..A7 (name parts) and TAB1_A3/A4 (days of hire and
                // leave).
                InitializeDataAdapter(con, ref _daFP0405B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1,\r\n" +
                    "                             tab.TAB1_A2, tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5,\r\n" +
                    "                             tab.TAB1_A6, tab.TAB1_A7\r\n" +
                    "                       FROM FP0405B01_TAB1 tab");
            return _daFP0405B01_TAB1;
        }

        // ------------------ PrRN - FP0408B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0408B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. The FP0408 header has no page-sum columns, unlike
            // FP0406, FP0407, FP0409 and FP0410.
            if ((_daFP0408B01_MAIN == null))
            {
                _daFP0408B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daFP0408B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, REP_NYEAR, FIRM_NAME,\r\n" +
                "                                 FIRM_EDRPOU, FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,\r\n" +
                "                                 REP_NMONTH, REP_DATE, PAGE_NUM, \"ROWS\", FORM_TYPE,\r\n" +
                "                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0408B01_MAIN");
            return _daFP0408B01_MAIN;
        }

        // ------------------ PrRN - FP0408B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0408B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0408B01_TAB1 is the only caller shown.
            if ((_daFP0408B01_TAB1 == null))
            {
                _daFP0408B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // Besides the A-columns and name parts, the FP0408 detail carries TAB1_NORMZ,
                // TAB1_HH, TAB1_MM and TAB1_DAYS per row.
                InitializeDataAdapter(con, ref _daFP0408B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1, tab.TAB1_A2,\r\n" +
                    "                                 tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5, tab.TAB1_A6, tab.TAB1_A9,\r\n" +
                    "                                 tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_A10, tab.TAB1_NORMZ,\r\n" +
                    "                                 tab.TAB1_HH, tab.TAB1_MM, tab.TAB1_DAYS\r\n" +
                    "                          FROM FP0408B01_TAB1 tab");
            return _daFP0408B01_TAB1;
        }

        // ------------------ PrRN - FP0409B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daFP0409B01_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. UpdateFP0409B01_TAB1 is the only caller shown.
            if ((_daFP0409B01_TAB1 == null))
            {
                _daFP0409B01_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
                // FP0409 detail rows hold both TAB1_SUM and TAB1_SUM_MAX. GetValuesFromTab2 totals
                // TAB1_SUM_MAX across one card.
                InitializeDataAdapter(con, ref _daFP0409B01_TAB1,
                    "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,\r\n" +
                    "                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM,\r\n" +
                    "                                 tab.TAB1_SUM_MAX, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,\r\n" +
                    "                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT\r\n" +
                    "                          FROM FP0409B01_TAB1 tab");
            return _daFP0409B01_TAB1;
        }

        // ------------------ PrRN - FP0409B01_MAIN
        private Devart.Data.Oracle.OracleDataAdapter daFP0409B01_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Created on first use and kept. The column list has both PAGE_SUM_MAX and PAGE_SUM
            // for this header.
            if ((_daFP0409B01_MAIN == null))
            {
                _daFP0409B01_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daFP0409B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_MAX, PAGE_SUM_INS,\r\n" +
                "                                 \"ROWS\", FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,\r\n" +
                "                                 REP_NMONTH, REP_DATE, PAGE_SUM, FIRM_PFUDEPT, REP_NAZV,\r\n" +
                "                                 REP_PERDAT, REP_PERTYP, PK ,SK\r\n" +
                "                          FROM FP0409B01_MAIN");
            return _daFP0409B01_MAIN;
        }

        // ------------------ Criterium - Table 05.FP0405B01_MAIN = TAB4
        private Devart.Data.Oracle.OracleDataAdapter daTab05_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // The Tab adapters select every column with SELECT *, so the command builder covers
            // all columns of the table as they exist when the adapter is first built. They write
            // the same tables as the FP adapters, but with the full column set.
            if ((_daTab05_MAIN == null))
            {
                _daTab05_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab05_MAIN, "SELECT * FROM FP0405B01_MAIN");
            return _daTab05_MAIN;
        }

        // ------------------ Criterium - Table 06.FP0406B01_MAIN = TAB5
        private Devart.Data.Oracle.OracleDataAdapter daTab06_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            // Separate from _daFP0406B01_MAIN even though both target FP0406B01_MAIN. The two
            // adapters hold different generated commands.
            if ((_daTab06_MAIN == null))
            {
                _daTab06_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab06_MAIN, "SELECT * FROM FP0406B01_MAIN");
            return _daTab06_MAIN;
        }

        // ------------------ Criterium - Table 07.FP0407B01_MAIN = TAB6
        private Devart.Data.Oracle.OracleDataAdapter daTab07_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab07_MAIN == null))
            {
                _daTab07_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab07_MAIN, "SELECT * FROM FP0407B01_MAIN");
            return _daTab07_MAIN;
        }

        // ------------------ Criterium - Table 08.FP0408B01_MAIN = TAB7
        private Devart.Data.Oracle.OracleDataAdapter daTab08_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab08_MAIN == null))
            {
                _daTab08_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab08_MAIN, "SELECT * FROM FP0408B01_MAIN");
            return _daTab08_MAIN;
        }

        // ------------------ Criterium - Table 09.FP0409B01_MAIN = TAB8
        private Devart.Data.Oracle.OracleDataAdapter daTab09_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab09_MAIN == null))
            {
                _daTab09_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab09_MAIN, "SELECT * FROM FP0409B01_MAIN");
            return _daTab09_MAIN;
        }

        // ------------------ Criterium - Table 10.FP0410B01_MAIN = TAB9
        private Devart.Data.Oracle.OracleDataAdapter daTab10_MAIN(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab10_MAIN == null))
            {
                _daTab10_MAIN = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab10_MAIN, "SELECT * FROM FP0410B01_MAIN");
            return _daTab10_MAIN;
        }

        // ------------------ Criterium - Table 05.FP0405B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab05_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Table 5 detail with every column. UpdateTab05_TAB1 is its only caller shown.
            if ((_daTab05_TAB1 == null))
            {
                _daTab05_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab05_TAB1, "SELECT * FROM FP0405B01_TAB1");
            return _daTab05_TAB1;
        }

        // ------------------ Criterium - Table 06.FP0406B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab06_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab06_TAB1 == null))
            {
                _daTab06_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab06_TAB1, "SELECT * FROM FP0406B01_TAB1");
            return _daTab06_TAB1;
        }

        // ------------------ Criterium - Table 07.FP0407B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab07_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab07_TAB1 == null))
            {
                _daTab07_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab07_TAB1, "SELECT * FROM FP0407B01_TAB1");
            return _daTab07_TAB1;
        }

        // ------------------ Criterium - Table 08.FP0408B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab08_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            // Table 8 detail with every column. Its updater UpdateTab08_TAB1 is the only Tab
            // updater that runs UpdatePrepare first.
            if ((_daTab08_TAB1 == null))
            {
                _daTab08_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab08_TAB1, "SELECT * FROM FP0408B01_TAB1");
            return _daTab08_TAB1;
        }

        // ------------------ Criterium - Table 09.FP0409B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab09_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab09_TAB1 == null))
            {
                _daTab09_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab09_TAB1, "SELECT * FROM FP0409B01_TAB1");
            return _daTab09_TAB1;
        }

        // ------------------ Criterium - Table 10.FP0410B01_TAB1
        private Devart.Data.Oracle.OracleDataAdapter daTab10_TAB1(Devart.Data.Oracle.OracleConnection con)
        {
            if ((_daTab10_TAB1 == null))
            {
                _daTab10_TAB1 = new Devart.Data.Oracle.OracleDataAdapter();
            }
            // ---
            InitializeDataAdapter(con, ref _daTab10_TAB1, "SELECT * FROM FP0410B01_TAB1");
            return _daTab10_TAB1;
        }

        // ------------------ перевірка імені таблиці / поля
        private static bool IsSafeIdentifier(string name)
        {
            // Accepts a letter or underscore first, then letters, digits, _, $, # or dots, so a
            // schema-qualified name such as OWNER.FP0406B01_TAB1 passes. Any space, quote,
            // semicolon or parenthesis fails, as does null or empty. Callers splice the accepted
            // name straight into SQL text.
            return !string.IsNullOrEmpty(name)
                && System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_$#.]*$");
        }

        // ------------------ GetCmd_P04TabByINN
        private Devart.Data.Oracle.OracleCommand GetCmd_P04TabByINN(Devart.Data.Oracle.OracleConnection con, string table, string field)
        {
            // Both names go into the SQL below as raw text, so either failing the pattern stops
            // the call before any command is built or cached.
            if (!IsSafeIdentifier(table) || !IsSafeIdentifier(field))
            {
                throw new ArgumentException("Invalid table or field name");
            }
            Devart.Data.Oracle.OracleCommand Result;
            // The key pairs table and field, so one table queried by two different fields gets two
            // cached commands.
            P04GetTabMapKey key = new P04GetTabMapKey(table, field);
            // The cache is shared by every caller of this instance, so the look-up and insert
            // happen under one lock. The caller re-points each cached command at its own connection
            // under the command's lock on every call.
            lock (_CmdGetP04TabByINN)
            {
                if (!_CmdGetP04TabByINN.TryGetValue(key, out Result))
                {
                    // Joins the detail table to CARD on CARDCODE and filters by parent card, form
                    // and the given field. Example: table FP0406B01_TAB1, field TAB1_NUMIDENT
                    // gives "... FP0406B01_TAB1.TAB1_NUMIDENT = :pINN". Values stay bind
                    // parameters, so only the names vary per key.
                    string sql = "SELECT     " + table + ".* FROM     " + table + " ,     CARD WHERE     CARD.IDPARENT = :pIDParent AND     CARD.FORM = :pFormCode AND     " + table + ".CARDCODE = CARD.CODE AND     " + table + "." + field + " = :pINN ";
                    Result = new Devart.Data.Oracle.OracleCommand(sql, con);
                    // Preparing happens once, at insertion, on the first caller's connection.
                    // Later callers rebind the connection and parameters in GetP04TabByINN.
                    Result.Prepare();
                    _CmdGetP04TabByINN.Add(key, Result);
                }
            }
            return Result;
        }

        // ------------------ init Data Adapter
        private void InitializeDataAdapter(Devart.Data.Oracle.OracleConnection con, ref Devart.Data.Oracle.OracleDataAdapter da, string selectSQL)
        {
            // A null SelectCommand marks an adapter that has never been set up. Only then is the
            // SQL used and the generated commands built, so a later call with different SQL has no
            // effect.
            if ((da.SelectCommand == null))
            {
                da.SelectCommand = new Devart.Data.Oracle.OracleCommand(selectSQL, con);
                // The builder reads the SELECT's table and key metadata to produce DELETE, INSERT
                // and UPDATE. This needs a primary key on the table for DELETE and UPDATE.
                Devart.Data.Oracle.OracleCommandBuilder builder = new Devart.Data.Oracle.OracleCommandBuilder(da);
                // OverwriteChanges makes the generated UPDATE and DELETE match rows on the key
                // alone, not on every original column value. A row changed in the database since
                // it was read is overwritten, and no concurrency exception is raised.
                builder.ConflictOption = System.Data.ConflictOption.OverwriteChanges;
                // Quoting the generated identifiers keeps names like ROWS and FORM, which are
                // Oracle keywords, valid in the INSERT, UPDATE and DELETE texts.
                builder.Quoted = true;
                // The commands are fetched now and stored on the adapter, so later calls only swap
                // connections and never rebuild them.
                da.DeleteCommand = builder.GetDeleteCommand();
                da.InsertCommand = builder.GetInsertCommand();
                da.UpdateCommand = builder.GetUpdateCommand();
            }
            else
            {
                // All four commands were built against an earlier connection. Each must be
                // re-pointed, or Update would run them on that older connection.
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }

        // ------------------ Methods - PrRN - FP0410B01_MAIN
        public void UpdateFP0410B01_MAIN(ZvitData.MonthPers.FP0410B01_MAINDataTable dt)
        {
            // GetChanges returns null when no row is added, modified or deleted. In that case no
            // connection is opened at all.
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // The key column name CODE and this table's generator name are passed to
                        // UpdatePrepare on the same connection before the adapter writes the rows.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0410B01_MAIN(con))
                        {
                            // Update sends deletes, inserts and updates for every changed row,
                            // using the commands built in InitializeDataAdapter.
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    // Only the Oracle message is carried over. Callers get a plain
                    // System.Exception with no Oracle error code or inner exception, so they
                    // cannot catch OracleException from this method.
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0406B01_MAIN
        public void UpdateFP0406B01_MAIN(ZvitData.MonthPers.FP0406B01_MAINDataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence as UpdateFP0410B01_MAIN: UpdatePrepare with the FP0406
                        // header generator, then Update through the explicit-column adapter.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0406B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0406B01_TAB1
        public void UpdateFP0406B01_TAB1(ZvitData.MonthPers.FP0406B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // The detail rows of FP0406 go through their own generator,
                        // GEN_FP0406B01_TAB1_ID, before the adapter writes them.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0406B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0407B01_MAIN
        public void UpdateFP0407B01_MAIN(ZvitData.MonthPers.FP0407B01_MAINDataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for the FP0407 header, with its own generator name.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0407B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0407B01_TAB1
        public void UpdateFP0407B01_TAB1(ZvitData.MonthPers.FP0407B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for FP0407 detail rows, including the payment type, month
                        // and year columns listed in its adapter.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0407B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0409B01_TAB1
        public void UpdateFP0409B01_TAB1(ZvitData.MonthPers.FP0409B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for FP0409 detail rows, using GEN_FP0409B01_TAB1_ID.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0409B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0409B01_MAIN
        public void UpdateFP0409B01_MAIN(ZvitData.MonthPers.FP0409B01_MAINDataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for the FP0409 header.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0409B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0410B01_TAB1
        public void UpdateFP0410B01_TAB1(ZvitData.MonthPers.FP0410B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for FP0410 detail rows, including their start and stop
                        // dates.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0410B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0408B01_TAB1
        public void UpdateFP0408B01_TAB1(ZvitData.MonthPers.FP0408B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {

                        // Same sequence for FP0408 detail rows. UpdateTab08_TAB1 also uses this
                        // generator for the same table.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");

                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0408B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0405B01_TAB1
        public void UpdateFP0405B01_TAB1(ZvitData.MonthPers.FP0405B01_TAB1DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for FP0405 detail rows, which FillSP also inserts directly
                        // with SQL.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0405B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0405B01_MAIN
        public void UpdateFP0405B01_MAIN(ZvitData.MonthPers.FP0405B01_MAINDataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for the FP0405 header, which includes the KR column.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0405B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Methods - PrRN - FP0408B01_MAIN
        public void UpdateFP0408B01_MAIN(ZvitData.MonthPers.FP0408B01_MAINDataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same sequence for the FP0408 header.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_MAIN_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daFP0408B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0408B01
        public void DeleteFP0408B01_MAINByCardCode(long cardcode)
        {
            // The header row is removed only when no detail row of the same card remains. For
            // example, a card with 3 FP0408B01_TAB1 rows keeps its header, and this statement
            // deletes 0 rows. One :CardCode parameter feeds both occurrences in the text.
            string sql = " DELETE FROM FP0408B01_MAIN WHERE FP0408B01_MAIN.CARDCODE = :CardCode " +
                      " AND NOT EXISTS(SELECT 1 FROM FP0408B01_TAB1 WHERE FP0408B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    // The header delete must run first, because the card delete below is guarded
                    // on the header being gone.
                    cmd.ExecuteNonQuery();
                    // Reuses the same command and its CardCode parameter. The CARD row goes only
                    // if no FP0408 header still points at it, so a card whose detail rows blocked
                    // the first delete survives too.
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0408B01_MAIN WHERE FP0408B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0406B01
        public void DeleteFP0406B01_MAINByCardCode(long cardcode)
        {
            // Same detail-then-header-then-card guard chain as DeleteFP0408B01_MAINByCardCode,
            // applied to the FP0406 tables.
            string sql = " DELETE FROM FP0406B01_MAIN WHERE FP0406B01_MAIN.CARDCODE = :CardCode " +
                        " AND NOT EXISTS(SELECT 1 FROM FP0406B01_TAB1 WHERE FP0406B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0406B01_MAIN WHERE FP0406B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Removes the FP0400 summary header and then its card. This is the one delete here with no
        /// detail-table guard, so the header goes unconditionally and the card follows once no
        /// FP0400 header row remains for it.
        /// </summary>
        public void DeleteFP0400B01_MAINByCardCode(long cardcode)
        {
            string sql = " DELETE FROM FP0400B01_MAIN WHERE FP0400B01_MAIN.CARDCODE = :CardCode ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0400B01_MAIN WHERE FP0400B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0405B01
        public void DeleteFP0405B01_MAINByCardCode(long cardcode)
        {
            // Same guard chain for the FP0405 tables. UpdateTab1CardCode calls this once the old
            // card's detail rows have been moved away, so both deletes can then succeed.
            string sql = " DELETE FROM FP0405B01_MAIN WHERE FP0405B01_MAIN.CARDCODE = :CardCode " +
                        " AND NOT EXISTS(SELECT 1 FROM FP0405B01_TAB1 WHERE FP0405B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0405B01_MAIN WHERE FP0405B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0407B01
        public void DeleteFP0407B01_MAINByCardCode(long cardcode)
        {
            // Same guard chain for the FP0407 tables.
            string sql = " DELETE FROM FP0407B01_MAIN WHERE FP0407B01_MAIN.CARDCODE = :CardCode " +
                        " AND NOT EXISTS(SELECT 1 FROM FP0407B01_TAB1 WHERE FP0407B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0407B01_MAIN WHERE FP0407B01_MAIN.CARDCODE = :CardCode) ";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0409B01
        public void DeleteFP0409B01_MAINByCardCode(long cardcode)
        {
            // Same guard chain for the FP0409 tables.
            string sql = " DELETE FROM FP0409B01_MAIN WHERE FP0409B01_MAIN.CARDCODE = :CardCode " +
                        " AND NOT EXISTS(SELECT 1 FROM FP0409B01_TAB1 WHERE FP0409B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0409B01_MAIN WHERE FP0409B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ PrRN - FP0410B01
        public void DeleteFP0410B01_MAINByCardCode(long cardcode)
        {
            // Same guard chain for the FP0410 tables.
            string sql = " DELETE FROM FP0410B01_MAIN WHERE FP0410B01_MAIN.CARDCODE = :CardCode " +
                     " AND NOT EXISTS(SELECT 1 FROM FP0410B01_TAB1 WHERE FP0410B01_TAB1.CARDCODE = :CardCode) ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0410B01_MAIN WHERE FP0410B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ---------------------- операції журналу документа (типи 6, 7, 8)
        public System.Data.DataTable GetKvtPersonification(long cardcode)
        {
            System.Data.DataTable Result = new System.Data.DataTable();
            // Returns one row per journal entry of the card whose OPERTYPE is 6, 7 or 8, with its
            // code, type and date. An empty table means the card has no such entries.
            string sql = " select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE " +
                        "  from CARDJOURNALOPER " +
                        "  where CARDJOURNALOPER.CARDCODE = :cardcode " +
                        "  and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    // Load copies all rows into the DataTable, so the reader can be closed before
                    // the connection is disposed.
                    Result.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ---------------------- документы с данной формой
        public System.Data.DataTable GetDocByFormCode(long code, long idorg, int pertype, DateTime perdate)
        {
            System.Data.DataTable Result = new System.Data.DataTable();
            // The first branch lists the cards of this form for the organisation and period. The
            // second adds one row with the form's own data and null card fields only when no such
            // card exists. So a known form code always yields at least one row, and the null
            // CARDCODE marks "no document yet". ORDER BY 6 sorts by CRTDATE.
            string sql = " SELECT frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, c.CODE as CARDCODE, c.MODDATE, c.CRTDATE, c.STATUS " +
                        " FROM CARD c " +
                        " LEFT JOIN \"FORM\" frm ON c.\"FORM\"=frm.CODE " +
                        " WHERE c.\"FORM\" = :code " +
                        " AND c.IDORG = :idorg " +
                        " AND c.PERTYPE = :pertype " +
                        " AND c.PERDATE = :perdate " +
                        " UNION " +
                        " SELECT frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null " +
                        " FROM \"FORM\" frm " +
                        " WHERE frm.CODE = :code " +
                        " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = :code " +
                        " AND CARD.IDORG = :idorg AND CARD.PERTYPE = :pertype AND CARD.PERDATE = :perdate) " +
                        " ORDER BY 6 ";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    Result.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ------------------ создание раздела ФОРМАТИРОВАНИЕ СВЕДЕНИЙ В ЦЕНТР ВЫПЛАТ
        public long FormatYrl(long idorg, int pertype, DateTime perdate, string edrpouorg, System.Data.DataTable dt_Sys_Fields)
        {
            long Result = 0;
            // Looks for the summary card of form 5858 for this organisation and period.
            // ExecuteScalar returns the first CODE found, or null when there is none.
            string sqlSelect = " SELECT CODE FROM CARD " +
                               " WHERE \"FORM\" = 5858 " +
                               " AND IDORG = :idorg " +
                               " AND PERTYPE = :pertype " +
                               " AND PERDATE = :perdate";

            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sqlSelect, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    object objcard = cmd.ExecuteScalar();
                    // No summary card yet: one is created through RepDataMgr, and its FP0400
                    // header is inserted here. When a card exists, both steps are skipped and its
                    // code is reused.
                    if ((objcard == null))
                    {
                        // создать документ
                        // ---
                        RepDataMgr dm = new ZvitServerDataOra.RepDataMgr();
                        ZvitInterface.DocCrtParam prm = new ZvitInterface.DocCrtParam();
                        prm.FormCode = 5858;
                        prm.PerDate = perdate;
                        prm.PerType = (ZvitInterface.EPeriodType)pertype;
                        prm.IDOrg = idorg;
                        prm.OrgEDRPOU = edrpouorg;
                        // CtrlSum is set to -1 for the new card, as are the form code 5858,
                        // period, organisation and its EDRPOU passed in by the caller.
                        prm.CtrlSum = -1;

                        // CreateDocument returns the new card's code as an object. It becomes
                        // CARDCODE of the header below and the IDPARENT of the other cards.
                        objcard = dm.CreateDocument(prm);

                        // The period parameters of the lookup are cleared so that only the
                        // header's parameters are bound to the INSERT.
                        cmd.Parameters.Clear();
                        cmd.CommandText = " INSERT INTO FP0400B01_MAIN " +
                                          " (CARDCODE, " +
                                          " REP_NYEAR, " +
                                          " FIRM_NAME, " +
                                          " FIRM_EDRPOU, " +
                                          " FIRM_RUK, " +
                                          " FIRM_RUKINN, " +
                                          " FIRM_BUH, " +
                                          " FIRM_BUHINN, " +
                                          " REP_NMONTH, " +
                                          " REP_DATE, " +
                                          " FIRM_PFUDEPT, " +
                                          " REP_NAZV, " +
                                          " REP_PERDAT, " +
                                          " REP_PERTYP) " +
                                          " VALUES " +
                                          " (:CARDCODE, " +
                                          " :REP_NYEAR, " +
                                          " :FIRM_NAME, " +
                                          " :FIRM_EDRPOU, " +
                                          " :FIRM_RUK, " +
                                          " :FIRM_RUKINN, " +
                                          " :FIRM_BUH, " +
                                          " :FIRM_BUHINN, " +
                                          " :REP_NMONTH, " +
                                          " :REP_DATE, " +
                                          " :FIRM_PFUDEPT, " +
                                          " :REP_NAZV, " +
                                          " :REP_PERDAT, " +
                                          " :REP_PERTYP)";
                        cmd.Parameters.AddWithValue("CARDCODE", objcard);
                        cmd.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                        // The firm fields come from the first row of dt_Sys_Fields. The caller
                        // must pass a table with at least one row and columns FIRM_NAME,
                        // FIRM_EDRPOU, FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN and
                        // FIRM_PFUDEPT, or this throws before the insert.
                        cmd.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                        cmd.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                        cmd.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                        cmd.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                        cmd.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                        cmd.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                        cmd.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                        // REP_DATE takes the server's local time at creation. The year and month
                        // come from perdate, and REP_NAZV is stored as null.
                        cmd.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                        cmd.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                        cmd.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                        cmd.Parameters.AddWithValue("REP_PERDAT", perdate);
                        cmd.Parameters.AddWithValue("REP_PERTYP", pertype);
                        cmd.ExecuteNonQuery();
                    }
                    // Both paths end here with the summary card's code, either found or newly
                    // created.
                    Result = Convert.ToInt64(objcard);
                    // устанавливаем документ - родителем для оставшихся документов
                    Devart.Data.Oracle.OracleCommand cmdupd = new Devart.Data.Oracle.OracleCommand(" UPDATE CARD SET IDPARENT = :idparent " +
                                    " WHERE IDORG = :idorg " +
                                    " AND PERTYPE = :pertype " +
                                    " AND PERDATE = :perdate " +
                                    " AND IDPARENT IS NULL " +
                                    " AND FORM in (5844, 5850, 5849, 5845, 5859, 5860, 5861, 5862, 5863, 5864) ", con);
                    // The UPDATE above links every card of the listed forms for this organisation
                    // and period that has no parent yet to the summary card. Cards already
                    // parented, including ones under another summary card, are left as they are,
                    // so calling this twice changes nothing the second time.
                    cmdupd.Parameters.AddWithValue("idparent", objcard);
                    cmdupd.Parameters.AddWithValue("idorg", idorg);
                    cmdupd.Parameters.AddWithValue("pertype", pertype);
                    cmdupd.Parameters.AddWithValue("perdate", perdate);
                    cmdupd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ------------------ заповнення таблиці 5 працівниками, прийнятими або звільненими у періоді
        public void FillSP(long cardcode, long idorg, string edrpouorg, int pertype, DateTime perdate, int formtype, System.Data.DataTable dt_Sys_Fields)
        {
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmdread = new Devart.Data.Oracle.OracleCommand();
                cmdread.Connection = con;
                // код документа Табл 5
                long formcode = 5859;
                // The first branch takes persons whose identity number appears as TAB1_A2 in an
                // FP0405 detail row. That row's header must have FORM_TYPE = formtype, and its
                // card must be a form 5859 card of the same organisation and period. Each person
                // must also be active (NOTUSED null or 0) and hired or let go in perdate's month
                // and year.
                cmdread.CommandText = " SELECT " +
                                      " PHYSPERSONS.CODE, " +
                                      " PHYSPERSONS.NUM, " +
                                      " PHYSPERSONS.NAME, " +
                                      " NVL(PHYSPERSONS.SPFU, 0) SPFU, " +
                                      " PHYSPERSONS.DATEADD, " +
                                      " PHYSPERSONS.DATEEND" +
                                      " FROM PHYSPERSONS, FP0405B01_TAB1 " +
                                      " INNER JOIN FP0405B01_MAIN ON FP0405B01_MAIN.CARDCODE = FP0405B01_TAB1.CARDCODE " +
                                      " WHERE " +
                                      " PHYSPERSONS.NUM = FP0405B01_TAB1.TAB1_A2 AND " +
                                      " (FP0405B01_MAIN.FORM_TYPE = :formtype) AND " +
                                      " (PHYSPERSONS.IDORG = :IDOrg) AND " +
                                      " (NVL(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                                      " (((PHYSPERSONS.DATEADD IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = :PerYear)) OR " +
                                      " ((PHYSPERSONS.DATEEND IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = :PerYear))) AND " +
                                      " ( EXISTS (SELECT NULL FROM CARD WHERE FP0405B01_TAB1.CARDCODE = CARD.CODE " +
                                         " and CARD.\"FORM\" = " + formcode + " AND CARD.PERTYPE = :PerType AND CARD.PERDATE = :PerDate " +
                                      " AND CARD.IDORG = :IDOrg)) ";
                // The second branch takes every active person of the organisation whose DATEADD or
                // DATEEND falls in perdate's month and year. UNION drops duplicate rows. SPFU is
                // read as 0 when null.
                cmdread.CommandText +=  " UNION " +
                                      " SELECT " +
                                      " PHYSPERSONS.CODE, " +
                                      " PHYSPERSONS.NUM, " +
                                      " PHYSPERSONS.NAME, " +
                                      " NVL(PHYSPERSONS.SPFU, 0) SPFU, " +
                                      " PHYSPERSONS.DATEADD, " +
                                      " PHYSPERSONS.DATEEND" +
                                      " FROM PHYSPERSONS " +
                                      " WHERE " +
                                      " (PHYSPERSONS.IDORG = :IDOrg) AND " +
                                      " (NVL(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                                      " (((PHYSPERSONS.DATEADD IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = :PerYear)) OR " +
                                      " ((PHYSPERSONS.DATEEND IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = :PerYear))) ";

                // The names IDOrg, PerMonth and PerYear each occur more than once in the text. One
                // parameter per name binds every occurrence.
                cmdread.Parameters.AddWithValue("IDOrg", idorg);
                cmdread.Parameters.AddWithValue("PerDate", perdate);
                cmdread.Parameters.AddWithValue("PerType", pertype);
                cmdread.Parameters.AddWithValue("formtype", formtype);
                cmdread.Parameters.AddWithValue("PerMonth", perdate.Month);
                cmdread.Parameters.AddWithValue("PerYear", perdate.Year);

                Devart.Data.Oracle.OracleDataReader reader;
                // Sets a person's SPFU flag by organisation and identity number. It is set to 0
                // for persons whose old Table 5 rows are removed and to 1 for each person written
                // in the loop below.
                Devart.Data.Oracle.OracleCommand cmdupd = new Devart.Data.Oracle.OracleCommand(" UPDATE PHYSPERSONS SET SPFU = :spfu " +
                                                                    " WHERE PHYSPERSONS.IDORG = :IDOrg " +
                                                                    " AND PHYSPERSONS.NUM = :NUM ", con);
                cmdupd.Parameters.AddWithValue("IDOrg", idorg);
                cmdupd.Parameters.Add("NUM", typeof(string));
                cmdupd.Parameters.Add("spfu", typeof(int));
                // This command is configured on the first row and reused for every inserted detail
                // row. When the query returns no rows it is never configured, and the existing
                // Table 5 header and rows are left untouched.
                Devart.Data.Oracle.OracleCommand cmd1 = new Devart.Data.Oracle.OracleCommand();
                // The flag makes the one-time work (clearing or creating the header, setting up
                // cmd1) run only when at least one person is found.
                bool IsFirstRow = true;
                try
                {
                    reader = cmdread.ExecuteReader();
                    while (reader.Read())
                    {
                        string ln;
                        string fn;
                        string ftn;
                        string strwrk;

                        if ((IsFirstRow == true))
                        {
                            Devart.Data.Oracle.OracleCommand cmdread1 = new Devart.Data.Oracle.OracleCommand();
                            cmdread1.Connection = con;
                            cmdread1.CommandText = " SELECT 1 FROM FP0405B01_MAIN " +
                                                    " WHERE CARDCODE = :cardcode";
                            cmdread1.Parameters.AddWithValue("cardcode", cardcode);
                            object objc1 = cmdread1.ExecuteScalar();
                            // A header already exists for this card: its old detail rows are
                            // deleted one by one, and each removed person's SPFU is reset to 0
                            // before the new list is written. Without a header, one is inserted
                            // instead, and there are no detail rows to clear.
                            if ((objc1 != null))
                            {
                                cmdread1.Parameters.Clear();
                                cmdread1.CommandText = " SELECT CODE, TAB1_A2 FROM FP0405B01_TAB1 " +
                                                        " WHERE CARDCODE = :cardcode";
                                cmdread1.Parameters.AddWithValue("cardcode", cardcode);
                                Devart.Data.Oracle.OracleDataReader reader1 = cmdread1.ExecuteReader();
                                System.Data.DataTable dtRows = new System.Data.DataTable();
                                dtRows.Load(reader1);
                                reader1.Close();
                                cmdread1.Parameters.Clear();
                                cmdread1.Parameters.Add("code", typeof(long));
                                foreach (System.Data.DataRow r in dtRows.Rows)
                                {
                                    // DeleteTab1ByCode opens its own connection for each row, so
                                    // each delete is a separate database call outside this
                                    // method's connection.
                                    DeleteTab1ByCode(Convert.ToInt64(r["CODE"]), 5859);
                                    cmdupd.Parameters["NUM"].Value = r["TAB1_A2"];
                                    cmdupd.Parameters["spfu"].Value = 0;
                                    cmdupd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // вставляем запись в таблицу FP0405B01_MAIN
                                cmdread1.CommandText = " INSERT INTO FP0405B01_MAIN " +
                                                        " (CARDCODE, " +
                                                        " REP_NYEAR, " +
                                                        " FORM_TYPE, " +
                                                        " FIRM_NAME, " +
                                                        " FIRM_EDRPOU, " +
                                                        " FIRM_RUK, " +
                                                        " FIRM_RUKINN, " +
                                                        " FIRM_BUH, " +
                                                        " FIRM_BUHINN, " +
                                                        " REP_NMONTH, " +
                                                        " REP_DATE, " +
                                                        " FIRM_PFUDEPT, " +
                                                        " REP_NAZV, " +
                                                        " REP_PERDAT, " +
                                                        " REP_PERTYP) " +
                                                        " VALUES " +
                                                        " (:CARDCODE, " +
                                                        " :REP_NYEAR, " +
                                                        " :FORM_TYPE, " +
                                                        " :FIRM_NAME, " +
                                                        " :FIRM_EDRPOU, " +
                                                        " :FIRM_RUK, " +
                                                        " :FIRM_RUKINN, " +
                                                        " :FIRM_BUH, " +
                                                        " :FIRM_BUHINN, " +
                                                        " :REP_NMONTH, " +
                                                        " :REP_DATE, " +
                                                        " :FIRM_PFUDEPT, " +
                                                        " :REP_NAZV, " +
                                                        " :REP_PERDAT, " +
                                                        " :REP_PERTYP)";
                                cmdread1.Parameters.AddWithValue("CARDCODE", cardcode);
                                cmdread1.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                                // A newly created Table 5 header gets the formtype the caller passed.
                                cmdread1.Parameters.AddWithValue("FORM_TYPE", formtype);
                                cmdread1.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                                cmdread1.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                                cmdread1.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                                cmdread1.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                                cmdread1.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                                cmdread1.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                                cmdread1.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                                cmdread1.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                                cmdread1.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                                cmdread1.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                                cmdread1.Parameters.AddWithValue("REP_PERDAT", perdate);
                                cmdread1.Parameters.AddWithValue("REP_PERTYP", pertype);
                                cmdread1.ExecuteNonQuery();
                            }
                            // The insert maps the person to Table 5 columns: identity number to
                            // TAB1_A2, surname, first name and patronymic to TAB1_A5..A7, and day
                            // of hire and day of leaving to TAB1_A3 and TAB1_A4.
                            string sql = " INSERT INTO FP0405B01_TAB1 " +
                                        " (CARDCODE, " +
                                        " TAB1_A2, " +
                                        " TAB1_A5, " +
                                        " TAB1_A6, " +
                                        " TAB1_A7, " +
                                        " TAB1_A3, " +
                                        " TAB1_A4) " +
                                        " VALUES " +
                                        " (:cardcode, " +
                                        " :inn, " +
                                        " :surname, " +
                                        " :name, " +
                                        " :secondname, " +
                                        " :daybeg, " +
                                        " :dayend) ";
                            cmd1.CommandText = sql;
                            cmd1.Connection = con;
                            cmd1.Parameters.AddWithValue("cardcode", cardcode);
                            cmd1.Parameters.Add("inn", typeof(string));
                            cmd1.Parameters.Add("surname", typeof(string));
                            cmd1.Parameters.Add("name", typeof(string));
                            cmd1.Parameters.Add("secondname", typeof(string));
                            cmd1.Parameters.Add("daybeg", typeof(string));
                            cmd1.Parameters.Add("dayend", typeof(string));
                        }
                        // Cleared after the first row so the header and command setup above never
                        // repeat within this call.
                        IsFirstRow = false;
                        cmd1.Parameters["inn"].Value = reader["NUM"];
                        ln = string.Empty;
                        fn = string.Empty;
                        ftn = string.Empty;
                        // NAME is split at spaces into surname, first name and the rest. "AAA BBB
                        // CCC" gives AAA, BBB, CCC. "AAA BBB" gives AAA, BBB and an empty third
                        // part. A single word fills only the surname. Words after the second space
                        // all stay in the third part.
                        strwrk = reader["NAME"].ToString();
                        int i = strwrk.IndexOf(' ');
                        ln = strwrk;
                        if (i != -1)
                        {
                            ln = ln.Remove(i).Trim();
                            // Remove(0, i) keeps the space at i, and Trim drops it along with any
                            // extra spaces, so "AAA  BBB" still yields BBB as the first name.
                            strwrk = strwrk.Remove(0, i).Trim();
                            fn = strwrk;
                            i = fn.IndexOf(' ');
                            if (i != -1)
                            {
                                fn = fn.Remove(i).Trim();
                                strwrk = strwrk.Remove(0, i).Trim();
                                ftn = strwrk.Trim();
                            }
                        }
                        cmd1.Parameters["surname"].Value = ln;
                        cmd1.Parameters["name"].Value = fn;
                        cmd1.Parameters["secondname"].Value = ftn;
                        DateTime dt1;
                        // Only the day number is stored, and only when the hire date lies in
                        // perdate's month and year. A hire on day 15 of that month gives 15, and a
                        // hire in an earlier month gives null. The date is turned into text and
                        // parsed back, so this relies on the current culture reading its own
                        // format.
                        if (((reader["DATEADD"] != DBNull.Value)
                                    && (DateTime.TryParse(reader["DATEADD"].ToString(), out dt1)
                                    && (dt1.Month == perdate.Month)
                                    && (dt1.Year == perdate.Year))))
                        {
                            cmd1.Parameters["daybeg"].Value = dt1.Day;
                        }
                        else
                        {
                            cmd1.Parameters["daybeg"].Value = DBNull.Value;
                        }
                        DateTime dt2;
                        // Same rule for the leaving date: its day when it falls in perdate's month
                        // and year, otherwise null. A person hired and let go in the same month
                        // gets both days.
                        if (((reader["DATEEND"] != DBNull.Value)
                                    && (DateTime.TryParse(reader["DATEEND"].ToString(), out dt2)
                                    && (dt2.Month == perdate.Month)
                                    && (dt2.Year == perdate.Year))))
                        {
                            cmd1.Parameters["dayend"].Value = dt2.Day;
                        }
                        else
                        {
                            cmd1.Parameters["dayend"].Value = DBNull.Value;
                        }
                        // Each person is inserted as a new detail row under cardcode. The detail
                        // rows of this card were removed on the first row, when the header already
                        // existed.
                        cmd1.ExecuteNonQuery();
                        // Marks the person with SPFU = 1 right after the insert, the counterpart
                        // of the reset to 0 when their earlier row was cleared.
                        cmdupd.Parameters["NUM"].Value = reader["NUM"];
                        cmdupd.Parameters["spfu"].Value = 1;
                        cmdupd.ExecuteNonQuery();
                    }
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // The three long-lived commands are disposed even when a query fails. The
                    // connection itself is closed by the using block.
                    cmdread.Dispose();
                    cmd1.Dispose();
                    cmdupd.Dispose();
                }
            }
        }

        // ------------------ Документ текущего месяца и данного вида занятости есть???
        public long ExistsDoc(long idorg, int formcode, int pertype, int formtype, DateTime perdate)
        {
            long Result = 0;
            string strw = string.Empty;
            bool needformtype = true;
            bool needsetjoin = true;
            // Maps the form code to its header table. Form 5858 uses the FP0400 header, but
            // without joining it and without a FORM_TYPE filter. Any code not listed leaves strw
            // empty.
            switch (formcode)
            {
                case 5858:
                    strw = "FP0400B01_MAIN";
                    needformtype = false;
                    needsetjoin = false;
                    break;
                case 5859:
                    strw = "FP0405B01_MAIN";
                    break;
                case 5860:
                    strw = "FP0406B01_MAIN";
                    break;
                case 5861:
                    strw = "FP0407B01_MAIN";
                    break;
                case 5862:
                    strw = "FP0408B01_MAIN";
                    break;
                case 5863:
                    strw = "FP0409B01_MAIN";
                    break;
                case 5864:
                    strw = "FP0410B01_MAIN";
                    break;
            }
            // An unknown form code returns 0 at once, which callers see the same as "no document
            // found".
            if ((string.IsNullOrEmpty(strw)))
            {
                return Result;
            }
            string sqlSetJoin = string.Empty;
            if ((needsetjoin == true))
            {
                // For forms 5859 to 5864 the card must have a header row, so that main.FORM_TYPE
                // can be compared below.
                sqlSetJoin = " INNER JOIN " + strw + " main ON main.CARDCODE = card.CODE ";
            }
            // Only cards whose SENDSTT is one of the listed values count as existing. A card with
            // any other SENDSTT value is ignored here.
            string sql = " SELECT card.CODE FROM CARD card " + sqlSetJoin +
                        " WHERE card.IDORG = :idorg " +
                        " AND card.PERTYPE = :pertype " +
                        " AND card.PERDATE = :perdate " +
                        " AND card.FORM = :formcode " +
                        " AND card.SENDSTT in (0, 1, 2, 3, 4, 5, 11, 12, 14, 15, 16) ";
            // The FORM_TYPE filter is added only when the header is joined. For form 5858 the
            // formtype argument is ignored.
            if ((needformtype == true))
            {
                sql += " AND main.FORM_TYPE = :formtype";
            }
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("formcode", formcode);
                cmd.Parameters.AddWithValue("pertype", pertype);
                if ((needformtype == true))
                {
                    cmd.Parameters.AddWithValue("formtype", formtype);
                }
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    // With several matching cards, ExecuteScalar returns the CODE of the first
                    // row, in no defined order. With none it returns null, and the method returns
                    // 0.
                    object objc = cmd.ExecuteScalar();
                    if (((objc != null)
                                && (objc != DBNull.Value)))
                    {
                        Result = Convert.ToInt64(objc);
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // -------------------- Работа с таблицами из основной таблицы
        public System.Data.DataTable GetTableMainByCardCode(long code, int formcode)
        {
            System.Data.DataTable dt = null;
            string tablename = string.Empty;
            // Chooses the typed DataTable and header table for forms 5859 to 5864. The returned
            // table has that form's typed schema, filled with the header rows of the card.
            switch (formcode)
            {
                case 5859:
                    tablename = "FP0405B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0405B01_MAINDataTable();
                    break;
                case 5860:
                    tablename = "FP0406B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0406B01_MAINDataTable();
                    break;
                case 5861:
                    tablename = "FP0407B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0407B01_MAINDataTable();
                    break;
                case 5862:
                    tablename = "FP0408B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0408B01_MAINDataTable();
                    break;
                case 5863:
                    tablename = "FP0409B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0409B01_MAINDataTable();
                    break;
                case 5864:
                    tablename = "FP0410B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0410B01_MAINDataTable();
                    break;
            }
            // The table name comes only from the switch above, never from the caller.
            string sql = " SELECT * FROM " + tablename + " WHERE CARDCODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    // The OracleException is rethrown unchanged, unlike most methods here, which
                    // wrap the message in a plain Exception.
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }

        // ------------------ кода записи в таблице после удаления
        public long CheckRowBeforeDeleteCanceled(long code, int formcode, out long cardcode)
        {
            long Result = 0;
            cardcode = 0;
            string strw = string.Empty;
            // The same form-to-detail-table mapping recurs in the following methods. 5859 to 5864
            // select FP0405B01_TAB1 to FP0410B01_TAB1, and any other code leads to an early
            // return.
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return Result;
            }
            // Finds the detail row whose CANCELCODE equals the given code, that is, the row that
            // points back to it. If several do, ExecuteScalar yields the first one's CODE.
            string sql = " SELECT CODE FROM " + strw + " WHERE CANCELCODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    // A found row's CODE becomes the result, and its card is looked up through
                    // GetCardCodeByCode. When nothing matches, the result stays 0.
                    object objc = cmd.ExecuteScalar();
                    if (((objc != null)
                                && (objc != DBNull.Value)))
                    {
                        Result = Convert.ToInt64(objc);
                        cardcode = GetCardCodeByCode(Result, formcode);
                    }
                    cardcode = GetCardCodeByCode(Result, formcode);
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ------------------ кода записи в таблице после удаления
        public long CheckRowBeforeDeleteBegined(long code, int formcode, out long cardcode)
        {
            long Result = 0;
            cardcode = 0;
            string strw = string.Empty;
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return Result;
            }
            // The reverse direction of CheckRowBeforeDeleteCanceled: reads the CANCELCODE stored
            // on the row with this CODE.
            string sql = " SELECT CANCELCODE FROM " + strw + " WHERE CODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    // A null CANCELCODE, or no row, leaves both the result and cardcode at 0.
                    // Otherwise cardcode is the card of the row that CANCELCODE refers to, not of
                    // the row read here.
                    object objc = cmd.ExecuteScalar();
                    if (((objc != null)
                                && (objc != DBNull.Value)))
                    {
                        Result = Convert.ToInt64(objc);
                        cardcode = GetCardCodeByCode(Result, formcode);
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ------------------ кода записи в таблице после удаления
        public long GetCardCodeByCode(long code, int formcode)
        {
            long Result = 0;
            string strw = string.Empty;
            // Maps the form to its detail table. An unknown form returns 0 without opening a
            // connection.
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return Result;
            }
            // Each call opens its own connection, including when called from the two
            // CheckRowBeforeDelete methods while their connection is still open.
            string sql = "SELECT CARDCODE FROM " + strw + " WHERE CODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object objc = cmd.ExecuteScalar();
                    if (((objc != null)
                                && (objc != DBNull.Value)))
                    {
                        Result = Convert.ToInt64(objc);
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return Result;
        }

        // ------------------ изменяем код родителя
        public void UpdateCARDIdParent(long cardcode, long idparent)
        {
            // Sets one card's parent. An idparent equal to the code of a 5858 summary card places
            // the card under that summary in FormatingDocTreeNodes.
            string sql = " UPDATE CARD SET IDPARENT = :idparent " +
                        " WHERE CODE = :cardcode ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ оновление владельца таблицы
        public void UpdateTab1CardCode(long cardcode, long cardcode_old, int formcode)
        {
            string tablename = string.Empty;
            // Only forms 5859 to 5864 have detail tables to move. Any other code returns without
            // touching the database.
            switch (formcode)
            {
                case 5859:
                    tablename = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tablename = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tablename = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tablename = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tablename = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tablename = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(tablename)))
            {
                return;
            }
            // Moves every detail row from the old card to the new one and sets each row's RECNO to
            // its own CODE. Because CODE is unique, RECNO no longer collides with RECNO values
            // already present under the new card.
            string sql = "UPDATE " + tablename + " SET CARDCODE=:cardcode, RECNO = CODE WHERE CARDCODE = :cardcode_old";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("cardcode_old", cardcode_old);
                try
                {
                    cmd.ExecuteNonQuery();
                    // А вот теперь MAIN стараем
                    switch (formcode)
                    {
                        // Once the old card has no detail rows left, the guarded delete removes
                        // its header and then its CARD row. A failure in the move statement skips
                        // this step.
                        case 5859:
                            DeleteFP0405B01_MAINByCardCode(cardcode_old);
                            break;
                        case 5860:
                            DeleteFP0406B01_MAINByCardCode(cardcode_old);
                            break;
                        case 5861:
                            DeleteFP0407B01_MAINByCardCode(cardcode_old);
                            break;
                        case 5862:
                            DeleteFP0408B01_MAINByCardCode(cardcode_old);
                            break;
                        case 5863:
                            DeleteFP0409B01_MAINByCardCode(cardcode_old);
                            break;
                        case 5864:
                            DeleteFP0410B01_MAINByCardCode(cardcode_old);
                            break;
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        // ------------------ удаляем строку по коду
        public void DeleteTab1ByCode(long code, int formcode)
        {
            string strw = string.Empty;
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return;
            }
            // Removes one detail row by its key. FillSP calls this per row when it rebuilds Table
            // 5.
            string sql = "DELETE FROM " + strw + " WHERE CODE = :code";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        // ------------------ удаляем строки по коду документа
        public void DeleteTab1ByCardCode(long cardcode, int formcode)
        {
            string strw = string.Empty;
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return;
            }
            // Removes all detail rows of one card. That is the precondition for the guarded
            // Delete...MAINByCardCode methods to take out the header and card.
            string sql = "DELETE FROM " + strw + " WHERE CARDCODE = :cardcode";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        }

        // ------------------ получение кода - родителя в по инн головного документа
        public System.Data.DataTable GetVerifyCardCodesByIdParent(long cardcode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Lists the child cards of a summary card whose STATUS is 2, ordered by the form's
            // CHARCODE. Children in any other status are not returned.
            string sql = " SELECT CARD.CODE, FORM FROM CARD " +
                        " INNER JOIN FORM ON CARD.FORM=FORM.CODE " +
                        " WHERE IDPARENT = :idparent AND " +
                        " CARD.STATUS = 2 " +
                        " ORDER BY FORM.CHARCODE";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("idparent", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        // ------------------ кол-во строк в таблице по коду документа
        public string GetRowsCount(int formcode, long cardcode)
        {
            // Counts detail rows of one card as text. An unknown form code yields "*" rather than
            // a number, so callers can show it directly.
            string strw = string.Empty;
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return "*";
            }
            // COUNT(*) always returns exactly one row, so a card without detail rows yields "0"
            // from the query itself.
            string sql = "SELECT count(*) FROM " + strw + " WHERE CARDCODE = :pCardCode";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                object Result = null;
                try
                {
                    Result = cmd.ExecuteScalar();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
                // The fallback "0" below is reached only if ExecuteScalar returns null.
                if (Result != null)
                    return Result.ToString();
            }
            return "0";
        }

        // ------------------ обновляем информацию узлов дерева документов
        public System.Data.DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Builds the document tree for one summary card: for each of eleven forms, either its
            // cards under idparent or, when there are none, one row with the form alone and null
            // card fields. ID sets the display order: 1 is summary form 5858, 2 to 5 are forms
            // 5844, 5850, 5849 and 5845, and 6 to 11 are forms 5859 to 5864. FORM_TYPE is read
            // from each form's header table.
            string sql = " select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0409B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5863 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5863 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5863 " +
                                        "                    AND CARD.IDORG = :idorg " +
                                        "                    AND CARD.PERTYPE = :pertype " +
                                        "                    AND CARD.PERDATE = :perdate " +
                                        "                    and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0407B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5861 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5861 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5861 " +
                                        "                    AND CARD.IDORG = :idorg " +
                                        "                    AND CARD.PERTYPE = :pertype " +
                                        "                    AND CARD.PERDATE = :perdate " +
                                        "                    and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0408B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5862 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5862 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5862 " +
                                        "                    AND CARD.IDORG = :idorg " +
                                        "                    AND CARD.PERTYPE = :pertype " +
                                        "                    AND CARD.PERDATE = :perdate " +
                                        "                    and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0410B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5864 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5864 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5864 " +
                                        "                    AND CARD.IDORG = :idorg " +
                                        "                    AND CARD.PERTYPE = :pertype " +
                                        "                    AND CARD.PERDATE = :perdate " +
                                        "                    and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0406B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5860 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5860 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5860 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " left join FP0405B01_MAIN main on main.CARDCODE = crd.CODE " +
                                        " where frm.CODE = 5859 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5859 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5859 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " where frm.CODE = 5845 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5845 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5845 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " where frm.CODE = 5849 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5849 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5849 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " where frm.CODE = 5850 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5850 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5850 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " AND CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " where frm.CODE = 5844 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.IDPARENT = :idparent " +
                                        " UNION " +
                                        " SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5844 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5844 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.IDPARENT = :idparent) " +
                                        " UNION " +
                                        " select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null " +
                                        " from \"FORM\" frm " +
                                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                        " where frm.CODE = 5858 " +
                                        " and crd.IDORG = :idorg " +
                                        " and crd.PERTYPE = :pertype " +
                                        " and crd.PERDATE = :perdate " +
                                        " and crd.CODE = :idparent " +
                                        " UNION " +
                                        " SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM \"FORM\" frm " +
                                        " WHERE frm.CODE = 5858 AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 5858 " +
                                        " AND CARD.IDORG = :idorg " +
                                        " AND CARD.PERTYPE = :pertype " +
                                        " AND CARD.PERDATE = :perdate " +
                                        " and CARD.CODE = :idparent) " +
                                        " ORDER BY 1";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                // The four names occur many times in the query text. Each AddWithValue binds every
                // occurrence of its name.
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        // ------------------ проверка 6 и 8 формы на поля "Учень 11 кл, квал - припин договира" "ті що звільнились / всього колись призвплені"
        public bool CheckTab6_8Exp(long idorg, int pertype, DateTime perdate, long yrlcardcode)
        {
            return false;
        }

        // ------------------- получаем количество записей
        public int GetRowsCount(long card_code, string table_name)
        {
            // A name failing the identifier check yields 0, the same value as a card without rows.
            if (!IsSafeIdentifier(table_name))
                return 0;
            // table_name goes into the SQL as text, while the card code stays a bind parameter.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE CARDCODE=:CardCode", table_name);
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", card_code);
                object o = cmd.ExecuteScalar();
                // COUNT(*) returns one row even when nothing matches, so the result is 0 from the
                // query rather than from this null check.
                if ((o == null))
                    return 0;
                return Convert.ToInt32(o);
            }
        }

        // ------------------ получаем главную таблицу
        public System.Data.DataTable GetMainTable(long card_code, string table_name)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // A rejected name returns an empty table with no columns, not an error.
            if (!IsSafeIdentifier(table_name))
                return dt;
            string sql = string.Format("SELECT * FROM {0} WHERE CARDCODE=:CardCode", table_name);
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CardCode", card_code);
                Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                reader.Close();
            }
            return dt;
        }

        // ------------------ изменяем начальную страницу
        public void UpdateStartPage(long card_code, long start_page, string table_name, object id_out)
        {
            // A rejected name makes the call do nothing, silently.
            if (!IsSafeIdentifier(table_name))
                return;
            // Sets PAGE_NUM and ID_OUT on every row of the table that belongs to the card. id_out
            // is passed as is, so the caller may pass DBNull.Value.
            string sql = string.Format("UPDATE {0} SET PAGE_NUM=:PageNum, ID_OUT = :id_out WHERE CARDCODE=:CardCode", table_name);
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("CardCode", card_code);
                    cmd.Parameters.AddWithValue("PageNum", start_page);
                    cmd.Parameters.AddWithValue("id_out", id_out);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // ------------------ поиск последнего
        public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate)
        {
            long Result = 0;
            // Cards of one form, organisation and period created strictly after crtdate, sorted
            // oldest first. The last row is therefore the most recently created.
            string sql = " select CODE from CARD " +
                        " where IDORG = :idorg" +
                        " and  PERTYPE = :pertype" +
                        " and  PERDATE = :perdate" +
                        " and  \"FORM\" = :form" +
                        " and  CRTDATE > :crtdate" +
                        " order by CRTDATE ";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("form", form);
                cmd.Parameters.AddWithValue("crtdate", crtdate);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    System.Data.DataTable dt = new System.Data.DataTable();
                    dt.Load(reader);
                    if (dt.Rows.Count > 0)
                    {
                        // With three later cards the third row's CODE is returned. With none, the
                        // result stays 0.
                        Result = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["CODE"]);
                    }
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return Result;
        }

        /// <summary>
        /// Per contribution code TAB1_ZO, totals the three sums of a card's FP0406 detail rows, one
        /// row per code in ascending order. Null sums add nothing, and a code whose sums are all
        /// null gives a null total.
        /// </summary>
        public DataTable GetTab6SumList(long card_code)
        {
            DataTable dt = new DataTable();
            using (OracleConnection con = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = @"SELECT TAB1_ZO, sum(TAB1_SUM_TOTAL) SUM_TOTAL, sum(TAB1_SUM_MAX) SUM_MAX,
                             sum(TAB1_SUM_INS) SUM_INS 
                      FROM FP0406B01_TAB1
                      WHERE FP0406B01_TAB1.CARDCODE = :pCardCode
                      GROUP BY TAB1_ZO ORDER BY TAB1_ZO";
                    cmd.Parameters.AddWithValue("pCardCode", card_code);
                    OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників, для яких ЗАПТ вид 1, зайнятих на повну норму, які працюють на умовах неповного робочого часу 1
        public System.Data.DataTable GetTab6TAB1_OTK1(long cardcode)
        {
            // Counts distinct identity numbers, so a person with several rows counts once. An
            // OracleException is swallowed and the table comes back empty, so callers must handle
            // a table with no rows.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників, для яких ЗАПТ вид 1, зайнятих на повну норму, які працюють на умовах неповного робочого часу 1 на дроблені ставки
        public System.Data.DataTable GetTab6TAB1_OTK1ANDTAB1_ZIC2(long cardcode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Narrows the previous count to rows where TAB1_ZIC is also 2. Failures are swallowed
            // the same way.
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників для яких ЗАПТ вид 1
        public System.Data.DataTable GetTab6byCardcode(long cardcode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Counts every distinct identity number on the card, with no filter on TAB1_OTK.
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників, для яких ЗАПТ вид 1, зайнятих на повну норму, які працюють на умовах неповного робочого часу 0
        public System.Data.DataTable GetTab6TAB1_OTK0(long cardcode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // NVL turns a null TAB1_OTK into 0, so rows with no value count here together with
            // explicit zeros.
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND NVL(TAB1_OTK, 0) = 0";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників, для яких ЗАПТ вид 4, зайнятих на повну норму, які працюють на умовах неповного робочого часу 1
        public System.Data.DataTable GetTab7TAB1_OTK1(long cardcode7, long cardcode6)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Counts distinct persons with TAB1_OTK = 1 on the FP0407 card.
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1";
            // With an FP0406 card given, persons also counted there under the same condition are
            // left out. For example, 5 persons here, 2 of whom also have TAB1_OTK = 1 on that
            // FP0406 card, give 3. A code of 0 or less adds no exclusion.
            if ((cardcode6 > 0))
            {
                sql += " AND NOT EXISTS " +
                                "                (SELECT NULL" +
                                "                 FROM FP0406B01_TAB1" +
                                "                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT" +
                                "                       AND FP0406B01_TAB1.CARDCODE = :pT6CODE" +
                                "                       AND FP0406B01_TAB1.TAB1_OTK = 1)";
            }
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                // The parameter exists only when the NOT EXISTS clause, which uses it, was
                // appended.
                if ((cardcode6 > 0))
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ TAB1_OTK1 and TAB1_ZIC = 2
        public System.Data.DataTable GetTab7TAB1_OTK1TAB1_ZIC2(long cardcode7, long cardcode6)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";
            // The exclusion matches on both conditions, so only FP0406 rows with TAB1_OTK = 1 and
            // TAB1_ZIC = 2 remove a person from this count.
            if ((cardcode6 > 0))
            {
                sql += " AND NOT EXISTS " +
                                " (SELECT NULL FROM FP0406B01_TAB1" +
                                " WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT" +
                                " AND FP0406B01_TAB1.CARDCODE = :pT6CODE" +
                                " AND FP0406B01_TAB1.TAB1_OTK = 1" +
                                " AND FP0406B01_TAB1.TAB1_ZIC = 2)";
            }
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if ((cardcode6 > 0))
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників для яких ЗАПТ вид 4
        public System.Data.DataTable GetTab7byCardcode(long cardcode7, long cardcode6)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode";
            // Here any FP0406 row of the person on that card excludes them, whatever its TAB1_OTK
            // or TAB1_ZIC.
            if ((cardcode6 > 0))
            {
                sql += " AND NOT EXISTS " +
                                " (SELECT NULL FROM FP0406B01_TAB1" +
                                " WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT " +
                                " AND FP0406B01_TAB1.CARDCODE = :pT6CODE)";
            }
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if ((cardcode6 > 0))
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        // ------------------ Кількість працівників, для яких ЗАПТ вид 4, зайнятих на повну норму, які працюють на умовах неповного робочого часу 0
        public System.Data.DataTable GetTab7TAB1_OTK0(long cardcode7, long cardcode6)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = " SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                        " FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND NVL(TAB1_OTK, 0) = 0";
            // The exclusion counts a null TAB1_OTK on the FP0406 side as 0 too, matching the NVL
            // in the outer filter.
            if ((cardcode6 > 0))
            {
                sql += " AND NOT EXISTS " +
                                " (SELECT NULL FROM FP0406B01_TAB1" +
                                "  WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT " +
                                "  AND FP0406B01_TAB1.CARDCODE = :pT6CODE" +
                                "  AND NVL(FP0406B01_TAB1.TAB1_OTK, 0) = 0)";
            }
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if ((cardcode6 > 0))
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Totals a card's FP0407 detail sums either per contribution code or per payment type,
        /// chosen by group_field.
        /// </summary>
        public System.Data.DataTable GetTab7SumList(long card_code, string group_field)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                using (Devart.Data.Oracle.OracleCommand cmd = con.CreateCommand())
                {
                    // The match is exact and case-sensitive. Only the string "ZO" selects the
                    // first query, and any other value, null included, groups by payment type.
                    if ((group_field == "ZO"))
                    {
                        // Only payment types 1, 2, 3, 6 and 9 count, and type 6 amounts are
                        // subtracted. A code with a type 1 row of 100 and a type 6 row of 30
                        // reports 70 in SUM_TOTAL. Any other type is left out of these totals.
                        cmd.CommandText = @"SELECT TAB1_ZO,
                                 sum(CASE TAB1_PAY_TP
                                      WHEN 6 THEN (-1 * TAB1_SUM_TOTAL)
                                      ELSE TAB1_SUM_TOTAL END) SUM_TOTAL,
                                  sum(CASE TAB1_PAY_TP
                                      WHEN 6 THEN (-1 * TAB1_SUM_MAX)
                                      ELSE TAB1_SUM_MAX END) SUM_MAX,
                                  sum(CASE TAB1_PAY_TP
                                      WHEN 6 THEN (-1 * TAB1_SUM_INS)
                                      ELSE TAB1_SUM_INS END) SUM_INS
                           FROM FP0407B01_TAB1
                           WHERE CARDCODE = :pCardCode
                                 AND TAB1_PAY_TP IN (1,2,3,6, 9)
                           GROUP BY TAB1_ZO ORDER BY 1";
                    }
                    else
                    {
                        // This grouping adds up every payment type without changing signs, so type
                        // 6 amounts appear positive in their own row.
                        cmd.CommandText = @"SELECT TAB1_PAY_TP,
                                 sum(TAB1_SUM_TOTAL) SUM_TOTAL,
                                 sum(TAB1_SUM_MAX) SUM_MAX,
                                  sum(TAB1_SUM_INS) SUM_INS
                          FROM FP0407B01_TAB1
                          WHERE FP0407B01_TAB1.CARDCODE = :pCardCode
                          GROUP BY TAB1_PAY_TP ORDER BY TAB1_PAY_TP";
                    }
                    cmd.Parameters.AddWithValue("pCardCode", card_code);
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the detail rows of tabName whose fieldName equals inn, restricted to cards of
        /// form formCode under parent card idParent.
        /// </summary>
        public System.Data.DataTable GetP04TabByINN(string tabName, string fieldName, string inn, int formCode, long idParent)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                // Throws ArgumentException before any query when either name fails the identifier
                // check. Otherwise it returns the cached command for this pair, shared across
                // calls.
                Devart.Data.Oracle.OracleCommand cmd = GetCmd_P04TabByINN(con, tabName, fieldName);
                // The command is shared, so the connection swap, the parameter reset and the read
                // happen under its lock. Without it, two callers could overwrite each other's
                // parameters or connection mid-query.
                lock (cmd)
                {
                    // ---
                    cmd.Connection = con;
                    // Parameters are cleared and added fresh on every call, so values from the
                    // previous caller never carry over.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("pINN", inn);
                    cmd.Parameters.AddWithValue("pFormCode", formCode);
                    cmd.Parameters.AddWithValue("pIDParent", idParent);
                    using (Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        // ------------------ Criterium - Table 05.FP0405B01_MAIN = TAB4 - Update
        public void UpdateTab05_MAIN(System.Data.DataTable dt)
        {
            // Writes changed rows through the SELECT * adapter with no UpdatePrepare step. Any
            // keys that new rows need must already be in dt.
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab05_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 05.FP0405B01_TAB1 - Update
        public void UpdateTab05_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab05_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 06.FP0406B01_MAIN = TAB5 - Update
        public void UpdateTab06_MAIN(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab06_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 06.FP0406B01_TAB1 - Update
        public void UpdateTab06_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab06_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 07.FP0407B01_MAIN = TAB6 - Update
        public void UpdateTab07_MAIN(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab07_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 07.FP0407B01_TAB1 - Update
        public void UpdateTab07_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab07_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 08.FP0408B01_MAIN = TAB7 - Update
        public void UpdateTab08_MAIN(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab08_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 08.FP0408B01_TAB1 - Update
        public void UpdateTab08_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Unlike the other Tab updaters, this one runs UpdatePrepare with the
                        // FP0408 detail generator before writing, exactly as UpdateFP0408B01_TAB1
                        // does.
                        ZvitServerDataOra.DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab08_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 09.FP0409B01_MAIN = TAB8 - Update
        public void UpdateTab09_MAIN(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        // Same pattern as the other Tab updaters, targeting the whole FP0409
                        // header.
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab09_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 09.FP0409B01_TAB1 - Update
        public void UpdateTab09_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab09_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 10.FP0410B01_MAIN = TAB9 - Update
        public void UpdateTab10_MAIN(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab10_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        // ------------------ Criterium - Table 10.FP0410B01_TAB1 - Update
        public void UpdateTab10_TAB1(System.Data.DataTable dt)
        {
            if ((dt.GetChanges() != null))
            {
                try
                {
                    using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
                    {
                        using (Devart.Data.Oracle.OracleDataAdapter da = daTab10_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (Devart.Data.Oracle.OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Maximum RECNO (for new record setup)
        /// </summary>
        public long GetMaxRECNO(int formcode, long cardcode)
        {
            string strw = string.Empty;
            switch (formcode)
            {
                case 5859:
                    strw = "FP0405B01_TAB1";
                    break;
                case 5860:
                    strw = "FP0406B01_TAB1";
                    break;
                case 5861:
                    strw = "FP0407B01_TAB1";
                    break;
                case 5862:
                    strw = "FP0408B01_TAB1";
                    break;
                case 5863:
                    strw = "FP0409B01_TAB1";
                    break;
                case 5864:
                    strw = "FP0410B01_TAB1";
                    break;
            }
            if ((string.IsNullOrEmpty(strw)))
            {
                return 0;
            }
            // MAX over a card with no detail rows returns one row holding null. The null check
            // below then turns that into 0.
            string sql = "SELECT MAX(RECNO) FROM " + strw + " WHERE CARDCODE = :CARDCODE";
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("CARDCODE", cardcode);
                object Result = null;
                try
                {
                    Result = cmd.ExecuteScalar();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                // Example: RECNO values 1, 2 and 5 give 5, and an empty card gives 0.
                if (((Result != null)
                            && (Result != DBNull.Value)))
                {
                    return Convert.ToInt64(Result);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns one row with the number of FP0409 detail rows of the card (T9CNT) and the total
        /// of their TAB1_SUM_MAX (T9SUM). With no rows, T9CNT is 0 and T9SUM is null.
        /// </summary>
        public System.Data.DataTable GetValuesFromTab2(long cardcode)
        {
            string sql = "SELECT count(*) T9CNT, sum(TAB1_SUM_MAX) T9SUM FROM FP0409B01_TAB1 WHERE CARDCODE = :pCardCode";
            System.Data.DataTable Result = new System.Data.DataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    Result.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return Result;
        }

        /// <summary>
        /// The FP0410 counterpart: row count T10CNT and total T10SUM of TAB1_SUM for the card.
        /// T10SUM is null when the card has no rows.
        /// </summary>
        public System.Data.DataTable GetValuesFromTab3(long cardcode)
        {
            string sql = "SELECT count(*) T10CNT, sum(TAB1_SUM) T10SUM FROM FP0410B01_TAB1 WHERE CARDCODE = :pCardCode";
            System.Data.DataTable Result = new System.Data.DataTable();
            using (Devart.Data.Oracle.OracleConnection con = DBConnect.NewConnect(null))
            {
                Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand(sql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader();
                    Result.Load(reader);
                    reader.Close();
                }
                catch (Devart.Data.Oracle.OracleException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return Result;
        }

        /// <summary>
        /// Fills FORM_TYPE where it is null in all six header tables, for one organisation when
        /// orgId is given or for all otherwise. Rows that already have a FORM_TYPE are not touched,
        /// so running it again changes nothing.
        /// </summary>
        public void FillFormTypeMonthPers(long? orgId)
        {
            // For FP0405 headers the cases are tried in order: SK set gives 3, else KR set gives
            // 2, else 1. A row with both SK and KR set gets 3.
            var sql = "update fp0405b01_main main set main.form_type=(case " +
                                                        "when main.sk is not null then 3 " +
                                                        "when main.kr is not null then 2 " +
                                                        "else 1 " +
                                                        "end) where main.form_type is null" + 
                      (orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=:idorg)" : "");

            // The other five headers have no KR column in this rule, so they get 3 when SK is set
            // and 1 otherwise. {0} is replaced by each table name below.
            var sqlTemplate = "update {0} main set main.form_type=(case " +
                                                        "when main.sk is not null then 3 " +
                                                        "else 1 " +
                                                        "end) where main.form_type is null" +
                      (orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=:idorg)" : "");

            using (var con = DBConnect.NewConnect(null))
            using (var cmd = con.CreateCommand())
            {
                if (orgId.HasValue)
                {
                    // The single idorg parameter stays on the command and serves all six
                    // statements. Each statement contains :idorg only when orgId has a value,
                    // matching this conditional add.
                    cmd.Parameters.AddWithValue("idorg", orgId.Value);
                }

                // The statements run one after another on one command. A failure in any of them
                // throws, and the later tables are not processed.
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(sqlTemplate, "fp0406b01_main");
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(sqlTemplate, "fp0407b01_main");
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(sqlTemplate, "fp0408b01_main");
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(sqlTemplate, "fp0409b01_main");
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(sqlTemplate, "fp0410b01_main");
                cmd.ExecuteNonQuery();
            }
        }


    }
}
