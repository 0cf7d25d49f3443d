/*
 * Reads and writes six pairs of Firebird tables, FP0405B01 to FP0410B01. Each pair is a MAIN
 * header table and a TAB1 detail table, and both hang on CARD rows through CARDCODE;
 * FP0400B01_MAIN is used for form 5858. Updates go through FbDataAdapter objects that are built on
 * first use, kept in fields, and rebound on each call to a new connection from
 * DBConnect.NewConnect; one family of adapters selects named columns, the other uses SELECT *.
 * Most other methods open their own connection, run one parameterised statement and load the
 * result into a DataTable, and in every switch form codes 5859 to 5864 map to the FP0405 to FP0410
 * tables. FbException is mostly rethrown as a plain Exception carrying only its message, and
 * Dispose releases the cached adapters and the cache of prepared per-table lookup commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing.Printing;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Implements IDisposable and ZvitServerData.IMonthPersData; the two attributes keep the class
    /// out of the designer toolbox and hide it at design time. It holds no connection of its own:
    /// each public call gets a new connection, while the adapter fields and the command dictionary
    /// last as long as the instance.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisibleAttribute(false)]
    public class MonthPersDataMgr : IDisposable, ZvitServerData.IMonthPersData
    {
        /// <summary>
        /// Nothing is set up here; each adapter is built the first time its getter is called and
        /// each lookup command the first time it is requested.
        /// </summary>
        public MonthPersDataMgr()
        {
        }

        #region IDisposable

        /// <summary>
        /// Disposes and nulls each cached adapter, then disposes every cached lookup command. A
        /// second call finds only nulls and an empty dictionary and so does nothing more, and a
        /// getter called afterwards builds a new adapter.
        /// </summary>
        public void Dispose()
        {
            // Setting the field to null after disposing makes the getter build a new adapter
            // instead of returning the disposed one.
            if (_daFP0410B01_MAIN != null) _daFP0410B01_MAIN.Dispose(); _daFP0410B01_MAIN = null;

            if (_daFP0406B01_MAIN != null) _daFP0406B01_MAIN.Dispose(); _daFP0406B01_MAIN = null;
            if (_daFP0406B01_TAB1 != null) _daFP0406B01_TAB1.Dispose(); _daFP0406B01_TAB1 = null;

            if (_daFP0407B01_MAIN != null) _daFP0407B01_MAIN.Dispose(); _daFP0407B01_MAIN = null;
            if (_daFP0407B01_TAB1 != null) _daFP0407B01_TAB1.Dispose(); _daFP0407B01_TAB1 = null;

            if (_daFP0410B01_TAB1 != null) _daFP0410B01_TAB1.Dispose(); _daFP0410B01_TAB1 = null;

            if (_daFP0405B01_MAIN != null) _daFP0405B01_MAIN.Dispose(); _daFP0405B01_MAIN = null;
            if (_daFP0405B01_TAB1 != null) _daFP0405B01_TAB1.Dispose(); _daFP0405B01_TAB1 = null;

            if (_daFP0408B01_MAIN != null) _daFP0408B01_MAIN.Dispose(); _daFP0408B01_MAIN = null;
            if (_daFP0408B01_TAB1 != null) _daFP0408B01_TAB1.Dispose(); _daFP0408B01_TAB1 = null;

            if (_daFP0409B01_TAB1 != null) _daFP0409B01_TAB1.Dispose(); _daFP0409B01_TAB1 = null;
            if (_daFP0409B01_MAIN != null) _daFP0409B01_MAIN.Dispose(); _daFP0409B01_MAIN = null;

            if (_daTab05_MAIN != null) _daTab05_MAIN.Dispose(); _daTab05_MAIN = null;
            if (_daTab06_MAIN != null) _daTab06_MAIN.Dispose(); _daTab06_MAIN = null;
            if (_daTab07_MAIN != null) _daTab07_MAIN.Dispose(); _daTab07_MAIN = null;
            if (_daTab08_MAIN != null) _daTab08_MAIN.Dispose(); _daTab08_MAIN = null;
            if (_daTab09_MAIN != null) _daTab09_MAIN.Dispose(); _daTab09_MAIN = null;
            if (_daTab10_MAIN != null) _daTab10_MAIN.Dispose(); _daTab10_MAIN = null;
            if (_daTab05_TAB1 != null) _daTab05_TAB1.Dispose(); _daTab05_TAB1 = null;
            if (_daTab06_TAB1 != null) _daTab06_TAB1.Dispose(); _daTab06_TAB1 = null;
            if (_daTab07_TAB1 != null) _daTab07_TAB1.Dispose(); _daTab07_TAB1 = null;
            if (_daTab08_TAB1 != null) _daTab08_TAB1.Dispose(); _daTab08_TAB1 = null;
            if (_daTab09_TAB1 != null) _daTab09_TAB1.Dispose(); _daTab09_TAB1 = null;
            if (_daTab10_TAB1 != null) _daTab10_TAB1.Dispose(); _daTab10_TAB1 = null;

            // Each cached command was created and prepared in GetCmd_P04TabByINN; disposing it
            // here releases it.
            foreach (KeyValuePair<P04GetTabMapKey, FbCommand> cmd in _CmdGetP04TabByINN)
                cmd.Value.Dispose();
            // Clearing leaves no disposed commands in the cache, so a later GetCmd_P04TabByINN
            // call prepares a fresh command for the same key.
            _CmdGetP04TabByINN.Clear();
        }

        #endregion
        #region private FbDataAdapter daFP0410B01_MAIN;

        /// <summary>
        /// Cached adapter for FP0410B01_MAIN with an explicit column list; it is null until the
        /// getter below first runs and again after Dispose.
        /// </summary>
        private FbDataAdapter _daFP0410B01_MAIN;
        /// <summary>
        /// Returns the cached adapter bound to con and creates it on the first call. The SQL text
        /// is used only on that call; later calls just rebind the four commands through
        /// InitializeDataAdapter.
        /// </summary>
        private FbDataAdapter daFP0410B01_MAIN(FbConnection con)
        {
            if (_daFP0410B01_MAIN == null)
                _daFP0410B01_MAIN = new FbDataAdapter();

            // ROWS is quoted so that Firebird reads it as a column name rather than the ROWS
            // keyword. Among its sum columns this header list has PAGE_SUM and PAGE_SUM_INS.
            InitializeDataAdapter(con, ref _daFP0410B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,\r\n" +
                "                             FIRM_NAME, FIRM_EDRPOU, PAGE_SUM, PAGE_SUM_INS, \"ROWS\",\r\n" +
                "                             FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,\r\n" +
                "                             FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0410B01_MAIN");
            return _daFP0410B01_MAIN;
        }

        #endregion
        #region private FbDataAdapter daFP0406B01_MAIN;
        /// <summary>
        /// Cached adapter for FP0406B01_MAIN, with the same lifetime rules as the other adapter
        /// fields.
        /// </summary>
        private FbDataAdapter _daFP0406B01_MAIN;
        /// <summary>
        /// Same lazy pattern as the FP0410B01 header; this list carries PAGE_SUM_TOTAL,
        /// PAGE_SUM_INS and PAGE_SUM_MAX.
        /// </summary>
        private FbDataAdapter daFP0406B01_MAIN(FbConnection con)
        {
            if (_daFP0406B01_MAIN == null)
                _daFP0406B01_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0406B01_MAIN, 
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL,\r\n" +
                "                                 PAGE_SUM_INS, \"ROWS\", FIRM_RUK, FIRM_RUKINN, FIRM_BUH,\r\n" +
                "                                 FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX, FIRM_PFUDEPT,\r\n" +
                "                                 REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0406B01_MAIN");
            return _daFP0406B01_MAIN;
        }

        #endregion
        #region private FbDataAdapter daFP0406B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0406B01_TAB1 detail rows.
        /// </summary>
        private FbDataAdapter _daFP0406B01_TAB1;
        private FbDataAdapter daFP0406B01_TAB1(FbConnection con)
        {
            if (_daFP0406B01_TAB1 == null)
                _daFP0406B01_TAB1 = new FbDataAdapter();

            // The command builder in InitializeDataAdapter derives DELETE, INSERT and UPDATE from
            // this select. The four named parameters are never given values here, and the only
            // caller, UpdateFP0406B01_TAB1, runs da.Update and never fills through this select.
            InitializeDataAdapter(con, ref _daFP0406B01_TAB1,
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,\r\n" +
                "                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,\r\n" +
                "                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,\r\n" +
                "                                 tab.TAB1_NM, tab.TAB1_FTN\r\n" +
                "                          FROM FP0406B01_TAB1 tab, FP0406B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                          AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                          AND (main.FORM_TYPE = @form_type)\r\n" +
                "                          AND (c.FORM = 5860)\r\n" +
                "                          AND (c.IDORG = @idorg)\r\n" +
                "                          AND (c.PERTYPE = @pertype)\r\n" +
                "                          AND (c.PERDATE = @perdate)");
            return _daFP0406B01_TAB1;
        }

        #endregion
        #region private FbDataAdapter daFP0407B01_MAIN;
        /// <summary>
        /// Cached adapter for FP0407B01_MAIN.
        /// </summary>
        private FbDataAdapter _daFP0407B01_MAIN;
        /// <summary>
        /// Same lazy pattern for the FP0407B01 header, with the same three page sum columns as
        /// FP0406B01_MAIN.
        /// </summary>
        private FbDataAdapter daFP0407B01_MAIN(FbConnection con)
        {
            if (_daFP0407B01_MAIN == null)
                _daFP0407B01_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0407B01_MAIN, 
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,\r\n" +
                "                                       FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL, PAGE_SUM_INS, \"ROWS\", FIRM_RUK,\r\n" +
                "                                       FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX,\r\n" +
                "                                       FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0407B01_MAIN");
            
            return _daFP0407B01_MAIN;
        }

        #endregion
        #region private FbDataAdapter daFP0407B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0407B01_TAB1.
        /// </summary>
        private FbDataAdapter _daFP0407B01_TAB1;
        /// <summary>
        /// Detail adapter whose select keeps only cards of form 5861. Compared with FP0406B01_TAB1
        /// it adds TAB1_PAY_MNTH, TAB1_PAY_YEAR and TAB1_PAY_TP, and GetTab7SumList groups and
        /// signs sums by TAB1_PAY_TP.
        /// </summary>
        private FbDataAdapter daFP0407B01_TAB1(FbConnection con)
        {
            if (_daFP0407B01_TAB1 == null)
                _daFP0407B01_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0407B01_TAB1, 
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,\r\n" +
                "                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,\r\n" +
                "                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,\r\n" +
                "                                 tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_PAY_MNTH,\r\n" +
                "                                 tab.TAB1_PAY_YEAR, tab.TAB1_PAY_TP\r\n" +
                "                          FROM FP0407B01_TAB1 tab, FP0407B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                                AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                                AND (main.FORM_TYPE = @form_type)\r\n" +
                "                                AND (c.FORM = 5861)\r\n" +
                "                                AND (c.IDORG = @idorg)\r\n" +
                "                                AND (c.PERTYPE = @pertype)\r\n" +
                "                                AND (c.PERDATE = @perdate)");

            return _daFP0407B01_TAB1;
        }

        #endregion
        #region private FbDataAdapter daFP0410B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0410B01_TAB1.
        /// </summary>
        private FbDataAdapter _daFP0410B01_TAB1;
        /// <summary>
        /// Detail adapter whose select keeps only cards of form 5864; its rows carry TAB1_SUM
        /// together with TAB1_START_DT and TAB1_STOP_DT.
        /// </summary>
        private FbDataAdapter daFP0410B01_TAB1(FbConnection con)
        {
            if (_daFP0410B01_TAB1 == null)
                _daFP0410B01_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0410B01_TAB1,
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,\r\n" +
                "                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC,\r\n" +
                "                                 tab.TAB1_SUM, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,\r\n" +
                "                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT\r\n" +
                "                          FROM FP0410B01_TAB1 tab, FP0410B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                                AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                                AND (main.FORM_TYPE = @form_type)\r\n" +
                "                                AND (c.FORM = 5864)\r\n" +
                "                                AND (c.IDORG = @idorg)\r\n" +
                "                                AND (c.PERTYPE = @pertype)\r\n" +
                "                                AND (c.PERDATE = @perdate)");
            return _daFP0410B01_TAB1;
        }

        #endregion
        #region private FbDataAdapter daFP0405B01_MAIN;
        /// <summary>
        /// Cached adapter for FP0405B01_MAIN.
        /// </summary>
        private FbDataAdapter _daFP0405B01_MAIN;
        /// <summary>
        /// Header adapter for FP0405B01. Its list has no page sum columns but adds KR, which
        /// FillFormTypeMonthPers reads when it fills a missing FORM_TYPE.
        /// </summary>
        private FbDataAdapter daFP0405B01_MAIN(FbConnection con)
        {
            if (_daFP0405B01_MAIN == null)
                _daFP0405B01_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0405B01_MAIN, 
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, \"ROWS\", FIRM_RUK,\r\n" +
                "                                 FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,\r\n" +
                "                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK, KR\r\n" +
                "                          FROM FP0405B01_MAIN");
            return _daFP0405B01_MAIN;
        }

        #endregion
        #region private FbDataAdapter daFP0405B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0405B01_TAB1.
        /// </summary>
        private FbDataAdapter _daFP0405B01_TAB1;
        /// <summary>
        /// Detail adapter whose select keeps only cards of form 5859, with columns TAB1_A1 to
        /// TAB1_A7. FillSP writes TAB1_A2 to TAB1_A7 of this table by direct INSERT, not through
        /// this adapter.
        /// </summary>
        private FbDataAdapter daFP0405B01_TAB1(FbConnection con)
        {
            if (_daFP0405B01_TAB1 == null)
                _daFP0405B01_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0405B01_TAB1,
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1,\r\n" +
                "                                 tab.TAB1_A2, tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5,\r\n" +
                "                                 tab.TAB1_A6, tab.TAB1_A7\r\n" +
                "                          FROM FP0405B01_TAB1 tab, FP0405B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                                AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                                AND (main.FORM_TYPE = @form_type)\r\n" +
                "                                AND (c.FORM = 5859)\r\n" +
                "                                AND (c.IDORG = @idorg)\r\n" +
                "                                AND (c.PERTYPE = @pertype)\r\n" +
                "                                AND (c.PERDATE = @perdate)");
            return _daFP0405B01_TAB1;
        }
       
        #endregion
        #region private FbDataAdapter daFP0408B01_MAIN;
        /// <summary>
        /// Cached adapter for FP0408B01_MAIN.
        /// </summary>
        private FbDataAdapter _daFP0408B01_MAIN;
        /// <summary>
        /// Header adapter for FP0408B01; its list has no page sums and puts PAGE_NUM, ROWS and
        /// FORM_TYPE after REP_DATE.
        /// </summary>
        private FbDataAdapter daFP0408B01_MAIN(FbConnection con)
        {
            if (_daFP0408B01_MAIN == null)
                _daFP0408B01_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0408B01_MAIN, 
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, REP_NYEAR, FIRM_NAME,\r\n" +
                "                                 FIRM_EDRPOU, FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,\r\n" +
                "                                 REP_NMONTH, REP_DATE, PAGE_NUM, \"ROWS\", FORM_TYPE,\r\n" +
                "                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0408B01_MAIN");
            return _daFP0408B01_MAIN;
        }

        #endregion
        #region private FbDataAdapter daFP0408B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0408B01_TAB1.
        /// </summary>
        private FbDataAdapter _daFP0408B01_TAB1;
        /// <summary>
        /// Detail adapter whose select keeps only cards of form 5862. It selects TAB1_A1 to
        /// TAB1_A6, TAB1_A9, TAB1_A10, TAB1_LN, TAB1_NM, TAB1_FTN, TAB1_NORMZ, TAB1_HH, TAB1_MM and
        /// TAB1_DAYS.
        /// </summary>
        private FbDataAdapter daFP0408B01_TAB1(FbConnection con)
        {
            if (_daFP0408B01_TAB1 == null)
                _daFP0408B01_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0408B01_TAB1, 
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1, tab.TAB1_A2,\r\n" +
                "                                 tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5, tab.TAB1_A6, tab.TAB1_A9,\r\n" +
                "                                 tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_A10, tab.TAB1_NORMZ,\r\n" +
                "                                 tab.TAB1_HH, tab.TAB1_MM, tab.TAB1_DAYS\r\n" +
                "                          FROM FP0408B01_TAB1 tab, FP0408B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                                AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                                AND (main.FORM_TYPE = @form_type)\r\n" +
                "                                AND (c.FORM = 5862)\r\n" +
                "                                AND (c.IDORG = @idorg)\r\n" +
                "                                AND (c.PERTYPE = @pertype)\r\n" +
                "                                AND (c.PERDATE = @perdate)");
            return _daFP0408B01_TAB1;
        }
        #endregion
        #region private FbDataAdapter daFP0409B01_TAB1;
        /// <summary>
        /// Cached adapter for FP0409B01_TAB1.
        /// </summary>
        private FbDataAdapter _daFP0409B01_TAB1;
        /// <summary>
        /// Detail adapter whose select keeps only cards of form 5863. Its columns match
        /// FP0410B01_TAB1 plus TAB1_SUM_MAX, which GetValuesFromTab2 totals.
        /// </summary>
        private FbDataAdapter daFP0409B01_TAB1(FbConnection con)
        {
            if (_daFP0409B01_TAB1 == null)
                _daFP0409B01_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0409B01_TAB1, 
                "SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,\r\n" +
                "                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM,\r\n" +
                "                                 tab.TAB1_SUM_MAX, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,\r\n" +
                "                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT\r\n" +
                "                          FROM FP0409B01_TAB1 tab, FP0409B01_MAIN main, CARD c\r\n" +
                "                          WHERE (tab.CARDCODE =  c.CODE)\r\n" +
                "                                AND (tab.CARDCODE = main.CARDCODE)\r\n" +
                "                                AND (main.FORM_TYPE = @form_type)\r\n" +
                "                                AND (c.FORM = 5863)\r\n" +
                "                                AND (c.IDORG = @idorg)\r\n" +
                "                                AND (c.PERTYPE = @pertype)\r\n" +
                "                                AND (c.PERDATE = @perdate)");
            return _daFP0409B01_TAB1;
        }
      
        #endregion
        #region private FbDataAdapter daFP0409B01_MAIN;
        /// <summary>
        /// Cached adapter for FP0409B01_MAIN.
        /// </summary>
        private FbDataAdapter _daFP0409B01_MAIN;
        /// <summary>
        /// Header adapter for FP0409B01 whose list includes PAGE_SUM_MAX, PAGE_SUM_INS and
        /// PAGE_SUM.
        /// </summary>
        private FbDataAdapter daFP0409B01_MAIN(FbConnection con)
        {
            if (_daFP0409B01_MAIN == null)
                _daFP0409B01_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daFP0409B01_MAIN,
                "SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,\r\n" +
                "                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_MAX, PAGE_SUM_INS,\r\n" +
                "                                 \"ROWS\", FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,\r\n" +
                "                                 REP_NMONTH, REP_DATE, PAGE_SUM, FIRM_PFUDEPT, REP_NAZV,\r\n" +
                "                                 REP_PERDAT, REP_PERTYP, PK, SK\r\n" +
                "                          FROM FP0409B01_MAIN");
            return _daFP0409B01_MAIN;
        }
        #endregion

        #region private FbDataAdapter daTab05_MAIN;

        /// <summary>
        /// A second adapter on FP0405B01_MAIN, separate from _daFP0405B01_MAIN, so that this one
        /// can use SELECT * and serve the untyped UpdateTab05_MAIN.
        /// </summary>
        private FbDataAdapter _daTab05_MAIN;
        /// <summary>
        /// With SELECT *, the commands the builder derives cover every column the table returns,
        /// not a fixed list.
        /// </summary>
        private FbDataAdapter daTab05_MAIN(FbConnection con)
        {
            if (_daTab05_MAIN == null)
                _daTab05_MAIN = new FbDataAdapter();
            
            InitializeDataAdapter(con, ref _daTab05_MAIN, "SELECT * FROM FP0405B01_MAIN");
            return _daTab05_MAIN;
        }
        #endregion
        #region private FbDataAdapter daTab06_MAIN;

        private FbDataAdapter _daTab06_MAIN;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0406B01_MAIN, called only by UpdateTab06_MAIN.
        /// </summary>
        private FbDataAdapter daTab06_MAIN(FbConnection con)
        {
            if (_daTab06_MAIN == null)
                _daTab06_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab06_MAIN, "SELECT * FROM FP0406B01_MAIN");
            return _daTab06_MAIN;
        }
        #endregion
        #region private FbDataAdapter daTab07_MAIN;

        private FbDataAdapter _daTab07_MAIN;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0407B01_MAIN, called only by UpdateTab07_MAIN.
        /// </summary>
        private FbDataAdapter daTab07_MAIN(FbConnection con)
        {
            if (_daTab07_MAIN == null)
                _daTab07_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab07_MAIN, "SELECT * FROM FP0407B01_MAIN");
            return _daTab07_MAIN;
        }
        #endregion
        #region private FbDataAdapter daTab08_MAIN;

        private FbDataAdapter _daTab08_MAIN;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0408B01_MAIN, called only by UpdateTab08_MAIN.
        /// </summary>
        private FbDataAdapter daTab08_MAIN(FbConnection con)
        {
            if (_daTab08_MAIN == null)
                _daTab08_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab08_MAIN, "SELECT * FROM FP0408B01_MAIN");
            return _daTab08_MAIN;
        }
        #endregion
        #region private FbDataAdapter daTab09_MAIN;

        private FbDataAdapter _daTab09_MAIN;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0409B01_MAIN, called only by UpdateTab09_MAIN.
        /// </summary>
        private FbDataAdapter daTab09_MAIN(FbConnection con)
        {
            if (_daTab09_MAIN == null)
                _daTab09_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab09_MAIN, "SELECT * FROM FP0409B01_MAIN");
            return _daTab09_MAIN;
        }
        #endregion
        #region private FbDataAdapter daTab10_MAIN;

        private FbDataAdapter _daTab10_MAIN;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0410B01_MAIN, called only by UpdateTab10_MAIN.
        /// </summary>
        private FbDataAdapter daTab10_MAIN(FbConnection con)
        {
            if (_daTab10_MAIN == null)
                _daTab10_MAIN = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab10_MAIN, "SELECT * FROM FP0410B01_MAIN");
            return _daTab10_MAIN;
        }
        #endregion

        #region private FbDataAdapter daTab05_TAB1;

        private FbDataAdapter _daTab05_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0405B01_TAB1 with no card or form filter, unlike
        /// _daFP0405B01_TAB1; it is called only by UpdateTab05_TAB1.
        /// </summary>
        private FbDataAdapter daTab05_TAB1(FbConnection con)
        {
            if (_daTab05_TAB1 == null)
                _daTab05_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab05_TAB1, "SELECT * FROM FP0405B01_TAB1");
            return _daTab05_TAB1;
        }
        #endregion
        #region private FbDataAdapter daTab06_TAB1;

        private FbDataAdapter _daTab06_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0406B01_TAB1, called only by UpdateTab06_TAB1.
        /// </summary>
        private FbDataAdapter daTab06_TAB1(FbConnection con)
        {
            if (_daTab06_TAB1 == null)
                _daTab06_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab06_TAB1, "SELECT * FROM FP0406B01_TAB1");
            return _daTab06_TAB1;
        }
        #endregion
        #region private FbDataAdapter daTab07_TAB1;

        private FbDataAdapter _daTab07_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0407B01_TAB1, called only by UpdateTab07_TAB1.
        /// </summary>
        private FbDataAdapter daTab07_TAB1(FbConnection con)
        {
            if (_daTab07_TAB1 == null)
                _daTab07_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab07_TAB1, "SELECT * FROM FP0407B01_TAB1");
            return _daTab07_TAB1;
        }
        #endregion
        #region private FbDataAdapter daTab08_TAB1;

        private FbDataAdapter _daTab08_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0408B01_TAB1, called only by UpdateTab08_TAB1, the
        /// one untyped update that first calls DBConnect.UpdatePrepare.
        /// </summary>
        private FbDataAdapter daTab08_TAB1(FbConnection con)
        {
            if (_daTab08_TAB1 == null)
                _daTab08_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab08_TAB1, "SELECT * FROM FP0408B01_TAB1");
            return _daTab08_TAB1;
        }
        #endregion
        #region private FbDataAdapter daTab09_TAB1;

        private FbDataAdapter _daTab09_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0409B01_TAB1, called only by UpdateTab09_TAB1.
        /// </summary>
        private FbDataAdapter daTab09_TAB1(FbConnection con)
        {
            if (_daTab09_TAB1 == null)
                _daTab09_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab09_TAB1, "SELECT * FROM FP0409B01_TAB1");
            return _daTab09_TAB1;
        }
        #endregion
        #region private FbDataAdapter daTab10_TAB1;

        private FbDataAdapter _daTab10_TAB1;
        /// <summary>
        /// Lazily built SELECT * adapter on FP0410B01_TAB1, called only by UpdateTab10_TAB1.
        /// </summary>
        private FbDataAdapter daTab10_TAB1(FbConnection con)
        {
            if (_daTab10_TAB1 == null)
                _daTab10_TAB1 = new FbDataAdapter();

            InitializeDataAdapter(con, ref _daTab10_TAB1, "SELECT * FROM FP0410B01_TAB1");
            return _daTab10_TAB1;
        }
        #endregion

        #region GetCmd_P04TabByINNAndRegNumber
        /// <summary>
        /// Cache of prepared lookup commands, one for each table and field pair, with keys compared
        /// by P04GetMapKeyCmp. The dictionary object itself is the lock for every read and write in
        /// GetCmd_P04TabByINN.
        /// </summary>
        private Dictionary<P04GetTabMapKey, FbCommand> _CmdGetP04TabByINN =
                new Dictionary<P04GetTabMapKey, FbCommand>(new P04GetMapKeyCmp());

        private FbCommand GetCmd_P04TabByINN(FbConnection con, string table, string field)
        {
            if (!IsSafeIdentifier(table) || !IsSafeIdentifier(field))
                throw new ArgumentException("Invalid table or field name");

            FbCommand retVal;
            // The key combines both names, so looking up the same table by two different fields
            // gives two cached commands.
            P04GetTabMapKey key = new P04GetTabMapKey(table, field);
            // The lock stops two callers from both missing the key and both adding it, which
            // Dictionary.Add would reject with an exception.
            lock (_CmdGetP04TabByINN)
            {
                if (!_CmdGetP04TabByINN.TryGetValue(key, out retVal))
                {
                    // The SQL text is fixed for each key; the values come later as @pIDParent,
                    // @pFormCode and @pINN, set by GetP04TabByINN.
                    retVal = new FbCommand(
                        " SELECT " +
                        "     " + table + ".* " +
                        " FROM " +
                        "     " + table + " ," +
                        "     CARD " +
                        " WHERE " +
                        "     CARD.IDPARENT = @pIDParent AND " +
                        "     CARD.FORM = @pFormCode AND " +
                        "     " + table + ".CARDCODE = CARD.CODE AND " +
                        "     " + table + "." + field + " = @pINN ",
                        con);
                    // The command is prepared on con, the connection of whichever caller first
                    // asked for this key.
                    retVal.Prepare();
                    _CmdGetP04TabByINN.Add(key, retVal);
                }
                // A cached command may still point at an earlier caller's connection, so it is
                // rebound to the current one before being returned.
                retVal.Connection = con;
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// Accepts only a non-empty name made of letters, digits and underscores.
        /// Char.IsLetterOrDigit counts any Unicode letter or digit, so a Cyrillic name passes,
        /// while a space, dot, quote or semicolon fails. For example, "FP0406B01_TAB1" passes and
        /// "CARD c" fails.
        /// </summary>
        private static bool IsSafeIdentifier(string name)
        {
            // A null or empty name is rejected before the loop runs.
            if (String.IsNullOrEmpty(name))
                return false;
            foreach (char ch in name)
                if (!(Char.IsLetterOrDigit(ch) || ch == '_'))
                    return false;
            return true;
        }

        /// <summary>
        /// On an adapter's first use this fills its four commands; on every later call it only
        /// rebinds them to con. The ref parameter is never reassigned here, and selectSQL is
        /// ignored once SelectCommand exists.
        /// </summary>
        void InitializeDataAdapter(FbConnection con, ref FbDataAdapter da, string selectSQL)
        {
            // SelectCommand is null only for an adapter its getter has just created, and that is
            // the only time the SQL is turned into commands.
            if (da.SelectCommand == null)
            {
                da.SelectCommand = new FbCommand(selectSQL, con);
                
                // FbCommandBuilder derives DELETE, INSERT and UPDATE from the select. They are
                // fetched now and stored as fixed commands so that the else branch has all four to
                // rebind.
                FbCommandBuilder cb = new FbCommandBuilder(da);
                da.DeleteCommand = cb.GetDeleteCommand();
                da.InsertCommand = cb.GetInsertCommand();
                da.UpdateCommand = cb.GetUpdateCommand();
            }
            else
            {
                // Connections are created per call, so each stored command must be pointed at the
                // current con; otherwise it would still hold the connection of the previous call.
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }
        /// <summary>
        /// Writes the pending inserts, updates and deletes of the typed FP0410B01_MAIN table. When
        /// there are no pending changes, GetChanges returns null and no connection is opened.
        /// </summary>
        public void UpdateFP0410B01_MAIN(ZvitData.MonthPers.FP0410B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    // DBConnect.UpdatePrepare gets the connection, the table, the key column CODE
                    // and the generator GEN_FP0410B01_MAIN_ID before any row is sent. It runs
                    // outside the try, so any exception it raises reaches the caller unwrapped.
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_MAIN_ID");
                    try
                    {
                        // da.Update sends each changed row through the commands that
                        // InitializeDataAdapter bound to this connection.
                        using (FbDataAdapter da = daFP0410B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        // Only the message is kept: the caller gets a plain Exception without the
                        // FbException type, its error codes or an inner exception.
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for the typed FP0406B01_MAIN table, using generator GEN_FP0406B01_MAIN_ID and
        /// the named-column header adapter.
        /// </summary>
        public void UpdateFP0406B01_MAIN(ZvitData.MonthPers.FP0406B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_MAIN_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0406B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0406B01_TAB1, using generator GEN_FP0406B01_TAB1_ID and the detail
        /// adapter whose select is filtered by form 5860.
        /// </summary>
        public void UpdateFP0406B01_TAB1(ZvitData.MonthPers.FP0406B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0406B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0407B01_MAIN, using generator GEN_FP0407B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0407B01_MAIN(ZvitData.MonthPers.FP0407B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_MAIN_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0407B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0407B01_TAB1, using generator GEN_FP0407B01_TAB1_ID and the detail
        /// adapter filtered by form 5861.
        /// </summary>
        public void UpdateFP0407B01_TAB1(ZvitData.MonthPers.FP0407B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0407B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0409B01_TAB1, using generator GEN_FP0409B01_TAB1_ID and the detail
        /// adapter filtered by form 5863.
        /// </summary>
        public void UpdateFP0409B01_TAB1(ZvitData.MonthPers.FP0409B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0409B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0409B01_MAIN, using generator GEN_FP0409B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0409B01_MAIN(ZvitData.MonthPers.FP0409B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {

                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_MAIN_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0409B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0410B01_TAB1, using generator GEN_FP0410B01_TAB1_ID and the detail
        /// adapter filtered by form 5864.
        /// </summary>
        public void UpdateFP0410B01_TAB1(ZvitData.MonthPers.FP0410B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0410B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0408B01_TAB1, using generator GEN_FP0408B01_TAB1_ID and the detail
        /// adapter filtered by form 5862.
        /// </summary>
        public void UpdateFP0408B01_TAB1(ZvitData.MonthPers.FP0408B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0408B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0405B01_TAB1, using generator GEN_FP0405B01_TAB1_ID and the detail
        /// adapter filtered by form 5859.
        /// </summary>
        public void UpdateFP0405B01_TAB1(ZvitData.MonthPers.FP0405B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_TAB1_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0405B01_TAB1(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0405B01_MAIN, using generator GEN_FP0405B01_MAIN_ID and the header list
        /// that includes KR.
        /// </summary>
        public void UpdateFP0405B01_MAIN(ZvitData.MonthPers.FP0405B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_MAIN_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0405B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Same flow for FP0408B01_MAIN, using generator GEN_FP0408B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0408B01_MAIN(ZvitData.MonthPers.FP0408B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (FbConnection con = DBConnect.NewConnect())
                {
                    DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_MAIN_ID");
                    try
                    {
                        using (FbDataAdapter da = daFP0408B01_MAIN(con))
                            da.Update(dt);
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the FP0408B01 header of a card and then the card itself, each only if nothing
        /// still depends on it. For example, a card with three FP0408B01_TAB1 rows keeps its
        /// header, and because the header remains, the card stays too; a card with no detail rows
        /// loses both.
        /// </summary>
        public void DeleteFP0408B01_MAINByCardCode(long cardcode)
        {
            // The NOT EXISTS makes the header delete match nothing while any detail row still
            // names this card.
            string sql = @" DELETE FROM FP0408B01_MAIN
                            WHERE FP0408B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1
                                       FROM FP0408B01_TAB1
                                       WHERE FP0408B01_TAB1.CARDCODE = @CardCode) ";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                // The single CardCode parameter stays on the command when CommandText changes, so
                // the second statement uses it as well.
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    // The order matters: the header must be gone before the card delete's NOT
                    // EXISTS can be true.
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = @" DELETE FROM CARD
                                         WHERE CODE = @CardCode 
                                               AND NOT EXISTS
                                                   (SELECT 1 FROM FP0408B01_MAIN
                                                    WHERE FP0408B01_MAIN.CARDCODE = @CardCode)";
                    // Removes the CARD row only if no FP0408B01_MAIN row still points at it.
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// The same two-step delete for FP0406B01: the header goes only if the card has no
        /// FP0406B01_TAB1 rows, then the card goes only if it has no header left.
        /// </summary>
        public void DeleteFP0406B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0406B01_MAIN
                            WHERE FP0406B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1 FROM FP0406B01_TAB1
                                       WHERE FP0406B01_TAB1.CARDCODE = @CardCode) ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        @" DELETE FROM CARD
                           WHERE CODE = @CardCode 
                           AND NOT EXISTS (SELECT 1 FROM FP0406B01_MAIN WHERE FP0406B01_MAIN.CARDCODE = @CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// FP0400B01_MAIN has no detail check here: the card's header rows are deleted
        /// unconditionally, then the CARD row is deleted once no FP0400B01_MAIN row refers to it.
        /// </summary>
        public void DeleteFP0400B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0400B01_MAIN
                            WHERE FP0400B01_MAIN.CARDCODE = @CardCode ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        " DELETE FROM CARD WHERE CODE = @CardCode " +
                        "       AND NOT EXISTS (SELECT 1 FROM FP0400B01_MAIN WHERE FP0400B01_MAIN.CARDCODE = @CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// The same two-step delete for FP0405B01, guarded by FP0405B01_TAB1; UpdateTab1CardCode
        /// calls it for form 5859 after moving the detail rows away.
        /// </summary>
        public void DeleteFP0405B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0405B01_MAIN
                            WHERE FP0405B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1 FROM FP0405B01_TAB1
                                       WHERE FP0405B01_TAB1.CARDCODE = @CardCode) ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        " DELETE FROM CARD WHERE CODE = @CardCode " +
                        "       AND NOT EXISTS (SELECT 1 FROM FP0405B01_MAIN WHERE FP0405B01_MAIN.CARDCODE = @CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// The same two-step delete for FP0407B01, guarded by FP0407B01_TAB1.
        /// </summary>
        public void DeleteFP0407B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0407B01_MAIN
                            WHERE FP0407B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1 FROM FP0407B01_TAB1
                                       WHERE FP0407B01_TAB1.CARDCODE = @CardCode) ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        " DELETE FROM CARD WHERE CODE = @CardCode " +
                        "       AND NOT EXISTS (SELECT 1 FROM FP0407B01_MAIN WHERE FP0407B01_MAIN.CARDCODE = @CardCode) ";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// The same two-step delete for FP0409B01, guarded by FP0409B01_TAB1.
        /// </summary>
        public void DeleteFP0409B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0409B01_MAIN
                            WHERE FP0409B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1 FROM FP0409B01_TAB1
                                       WHERE FP0409B01_TAB1.CARDCODE = @CardCode) ";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        " DELETE FROM CARD WHERE CODE = @CardCode " +
                        "       AND NOT EXISTS (SELECT 1 FROM FP0409B01_MAIN WHERE FP0409B01_MAIN.CARDCODE = @CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// The same two-step delete for FP0410B01, guarded by FP0410B01_TAB1.
        /// </summary>
        public void DeleteFP0410B01_MAINByCardCode(long cardcode)
        {
            string sql = @" DELETE FROM FP0410B01_MAIN
                            WHERE FP0410B01_MAIN.CARDCODE = @CardCode 
                                  AND NOT EXISTS 
                                      (SELECT 1 FROM FP0410B01_TAB1
                                       WHERE FP0410B01_TAB1.CARDCODE = @CardCode) ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText =
                        " DELETE FROM CARD WHERE CODE = @CardCode " +
                        "       AND NOT EXISTS (SELECT 1 FROM FP0410B01_MAIN WHERE FP0410B01_MAIN.CARDCODE = @CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns CODE, OPERTYPE and OPERDATE of the CARDJOURNALOPER entries of one card whose
        /// OPERTYPE is 6, 7 or 8; the table is empty when none match.
        /// </summary>
        public DataTable GetKvtPersonification(long cardcode)
        {
            DataTable dt = new DataTable();
            string sql = @" select CARDJOURNALOPER.CODE,
                                   CARDJOURNALOPER.OPERTYPE,
                                   CARDJOURNALOPER.OPERDATE 
                            from CARDJOURNALOPER 
                            where CARDJOURNALOPER.CARDCODE = @cardcode 
                                  and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    // The reader is closed after Load, and the using blocks then dispose the
                    // command and the connection.
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the cards of one form for an organisation and period, each with its form's CODE,
        /// NAME and CHARCODE. When no such card exists, the second SELECT returns one row with the
        /// form columns and null card columns, so the caller still gets the form.
        /// </summary>
        public DataTable GetDocByFormCode(long code, long idorg, int pertype, DateTime perdate)
        {
            DataTable dt = new DataTable();
            // ORDER BY 6 sorts on the sixth selected column, CRTDATE, which is null in the
            // placeholder row.
            string sql = @" SELECT 
                                frm.CODE as FORMCODE, frm.NAME, 
                                frm.CHARCODE, c.CODE as CARDCODE, c.MODDATE, c.CRTDATE, c.STATUS 
                            FROM CARD c 
                            	LEFT JOIN ""FORM"" frm ON c.""FORM""=frm.CODE
                            WHERE c.""FORM"" = @code 
                                  AND c.IDORG = @idorg 
                                  AND c.PERTYPE = @pertype 
                                  AND c.PERDATE = @perdate 
                            UNION
                            SELECT frm.CODE as FORMCODE, frm.NAME, 
                                 frm.CHARCODE, null as CARDCODE, null, null, null
                            FROM ""FORM"" frm
                            WHERE frm.CODE = @code 
                                 AND NOT EXISTS (SELECT 1 FROM CARD 
                                         WHERE CARD.""FORM"" = @code 
                                               AND CARD.IDORG = @idorg 
                                               AND CARD.PERTYPE = @pertype 
                                               AND CARD.PERDATE = @perdate)
                            ORDER BY 6 ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("code", code);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
        /// <summary>
        /// Finds or creates the form 5858 card of an organisation and period, then makes it the
        /// parent of that period's unparented cards of the listed forms, and returns its CODE. When
        /// the card must be created, dt_Sys_Fields needs at least one row, because the header's
        /// firm fields are read from Rows[0].
        /// </summary>
        public long FormatYrl(long idorg, int pertype, DateTime perdate, string edrpouorg, DataTable dt_Sys_Fields)
        {
            long retVal = 0;
            string sql_yrl = @" SELECT CODE FROM CARD 
                                WHERE ""FORM"" = 5858
                                    AND IDORG = @idorg
                                    AND PERTYPE = @pertype
                                    AND PERDATE = @perdate";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd_yrl = new FbCommand(sql_yrl, con))
            {
                cmd_yrl.Parameters.AddWithValue("idorg", idorg);
                cmd_yrl.Parameters.AddWithValue("pertype", pertype);
                cmd_yrl.Parameters.AddWithValue("perdate", perdate);

                try
                {
                    // ExecuteScalar returns null when no card matches; a card that is found skips
                    // creation and goes straight to the parent update.
                    object yrl_code = cmd_yrl.ExecuteScalar();
                    if(yrl_code==null)
                    {
                        //add Title page
                        RepDataMgr repDataMgr = new RepDataMgr();
                        // The document parameters describe the new card: form 5858, the period,
                        // the organisation and its EDRPOU, with CtrlSum set to -1. The value
                        // CreateDocument returns becomes the new card code.
                        ZvitInterface.DocCrtParam docCrtParam = new ZvitInterface.DocCrtParam();
                        docCrtParam.FormCode = 5858;
                        docCrtParam.PerDate = perdate;
                        docCrtParam.PerType = (ZvitInterface.EPeriodType)pertype;
                        docCrtParam.IDOrg = idorg;
                        docCrtParam.OrgEDRPOU = edrpouorg;
                        docCrtParam.CtrlSum = -1;
                        yrl_code = repDataMgr.CreateDocument(docCrtParam);

                        // Removes the idorg, pertype and perdate parameters of the lookup before
                        // the INSERT adds its own fourteen.
                        cmd_yrl.Parameters.Clear();
                        cmd_yrl.CommandText =
                            "INSERT INTO FP0400B01_MAIN " +
                            " (CARDCODE, " +
                            "  REP_NYEAR, " +
                            "  FIRM_NAME, " +
                            "  FIRM_EDRPOU, " +
                            "  FIRM_RUK, " +
                            "  FIRM_RUKINN, " +
                            "  FIRM_BUH, " +
                            "  FIRM_BUHINN, " +
                            "  REP_NMONTH, " +
                            "  REP_DATE, " +
                            "  FIRM_PFUDEPT, " +
                            "  REP_NAZV, " +
                            "  REP_PERDAT, " +
                            "  REP_PERTYP) " +
                            " VALUES " +
                            " (@CARDCODE, " +
                            "  @REP_NYEAR, " +
                            "  @FIRM_NAME, " +
                            "  @FIRM_EDRPOU, " +
                            "  @FIRM_RUK, " +
                            "  @FIRM_RUKINN, " +
                            "  @FIRM_BUH, " +
                            "  @FIRM_BUHINN, " +
                            "  @REP_NMONTH, " +
                            "  @REP_DATE, " +
                            "  @FIRM_PFUDEPT, " +
                            "  @REP_NAZV, " +
                            "  @REP_PERDAT, " +
                            "  @REP_PERTYP)";

                        cmd_yrl.Parameters.AddWithValue("CARDCODE", yrl_code);
                        // The year and month come from perdate, REP_DATE from the current clock,
                        // REP_NAZV is null, and the firm fields come from the first row of
                        // dt_Sys_Fields.
                        cmd_yrl.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                        cmd_yrl.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                        cmd_yrl.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                        cmd_yrl.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                        cmd_yrl.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                        cmd_yrl.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                        cmd_yrl.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                        cmd_yrl.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                        cmd_yrl.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                        cmd_yrl.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                        cmd_yrl.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                        cmd_yrl.Parameters.AddWithValue("REP_PERDAT", perdate);
                        cmd_yrl.Parameters.AddWithValue("REP_PERTYP", pertype);
                        
                        cmd_yrl.ExecuteNonQuery();
                    }

                    // At this point yrl_code holds the card code, whether it was found or just
                    // created.
                    retVal = Convert.ToInt64(yrl_code);

                    // Only cards with no parent yet are claimed, so cards already attached to
                    // another parent keep theirs. A second run changes only cards that have
                    // appeared without a parent since the first.
                    FbCommand cmd = new FbCommand(
                        " UPDATE CARD SET IDPARENT = @idparent" +
                        " WHERE IDORG = @idorg " +
                        "       AND PERTYPE = @pertype " +
                        "       AND PERDATE = @perdate " +
                        "       AND IDPARENT IS NULL " +
                        "       AND FORM in (5844, 5850, 5849, 5845, 5859, 5860, 5861, 5862, 5863, 5864) ",
                        con);
                    cmd.Parameters.AddWithValue("idparent", yrl_code);
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    // Runs on the same open connection as the lookup and the insert.
                    cmd.ExecuteNonQuery();

                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Rebuilds the FP0405B01_TAB1 list of a card from PHYSPERSONS: persons of the organisation
        /// not marked NOTUSED whose DATEADD or DATEEND falls in perdate's month and year. On the
        /// first person read, it either clears the card's old detail rows, setting their SPFU back
        /// to 0, or creates the missing header. Each person then becomes a detail row and gets SPFU
        /// 1, and if no person matches, nothing changes.
        /// </summary>
        public void FillSP(long cardcode, long idorg, string edrpouorg, int pertype, DateTime perdate, int formtype, DataTable dt_Sys_Fields)
        {
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand selectCmd = new FbCommand();
                selectCmd.Connection = con;
                // form is spliced into the SQL as text, but it is this local constant, not a value
                // from the caller.
                long form = 5859;
                // The first branch takes persons already listed in a form 5859 card of the same
                // organisation and period whose header FORM_TYPE equals formtype; the second takes
                // all qualifying persons. Every row of the first branch also satisfies the second,
                // and UNION drops duplicate rows, so each qualifying person appears once.
                selectCmd.CommandText =
                    " SELECT " +
                    "  PHYSPERSONS.CODE, " +
                    "  PHYSPERSONS.NUM, " +
                    "  PHYSPERSONS.NAME, " +
                    "  COALESCE(PHYSPERSONS.SPFU, 0) SPFU, " +
                    "  PHYSPERSONS.DATEADD, " +
                    "  PHYSPERSONS.DATEEND " +
                    " FROM PHYSPERSONS, FP0405B01_TAB1 " +
                    " INNER JOIN FP0405B01_MAIN ON FP0405B01_MAIN.CARDCODE = FP0405B01_TAB1.CARDCODE " +
                    " WHERE PHYSPERSONS.NUM = FP0405B01_TAB1.TAB1_A2 AND " +
                    " (FP0405B01_MAIN.FORM_TYPE = @formtype) AND " +
                    " (PHYSPERSONS.IDORG = @IDOrg) AND " +
                    " (COALESCE(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                    " (((PHYSPERSONS.DATEADD IS NOT NULL) AND " +
                    "   (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = @PerMonth) AND " +
                    "   (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = @PerYear)) OR " +
                    "  ((PHYSPERSONS.DATEEND IS NOT NULL) AND " +
                    "   (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = @PerMonth) AND " +
                    "   (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = @PerYear))) AND " +
                    " ( EXISTS (SELECT NULL FROM CARD " +
                    "           WHERE FP0405B01_TAB1.CARDCODE = CARD.CODE " +
                    "                 and CARD.\"FORM\" = " + form.ToString() + " " +
                    "                 AND CARD.PERTYPE = @PerType " +
                    "                 AND CARD.PERDATE = @PerDate " +
                    "                 AND CARD.IDORG = @IDOrg" +
                    "))" +
                    "\r\n UNION\r\n" +
                    " SELECT " +
                    "  PHYSPERSONS.CODE, " +
                    "  PHYSPERSONS.NUM, " +
                    "  PHYSPERSONS.NAME, " +
                    "  COALESCE(PHYSPERSONS.SPFU, 0) SPFU, " +
                    "  PHYSPERSONS.DATEADD, " +
                    "  PHYSPERSONS.DATEEND " +
                    " FROM PHYSPERSONS " +
                    " WHERE (PHYSPERSONS.IDORG = @IDOrg) AND " +
                    "       (COALESCE(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                    "       (((PHYSPERSONS.DATEADD IS NOT NULL) AND " +
                    "         (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = @PerMonth) AND " +
                    "         (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = @PerYear)) OR " +
                    "        ((PHYSPERSONS.DATEEND IS NOT NULL) AND " +
                    "         (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = @PerMonth) AND " +
                    "         (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = @PerYear)))";

                // PerMonth and PerYear are compared with EXTRACT, so only the month and year of
                // perdate matter; a DATEADD in the same month of another year does not match.
                selectCmd.Parameters.AddWithValue("IDOrg", idorg);
                selectCmd.Parameters.AddWithValue("PerDate", perdate);
                selectCmd.Parameters.AddWithValue("PerType", pertype);
                selectCmd.Parameters.AddWithValue("formtype", formtype);
                selectCmd.Parameters.AddWithValue("PerMonth", perdate.Month);
                selectCmd.Parameters.AddWithValue("PerYear", perdate.Year);
                FbDataReader rd = null;
                // One UPDATE is reused for every person, with NUM and spfu set again before each
                // run.
                FbCommand updCmd = new FbCommand(
                        " UPDATE PHYSPERSONS SET SPFU = @spfu " +
                        " WHERE PHYSPERSONS.IDORG = @IDOrg " +
                        "       AND PHYSPERSONS.NUM = @NUM ",
                        con);
                updCmd.Parameters.AddWithValue("IDOrg", idorg);
                updCmd.Parameters.Add("NUM", typeof(string));
                updCmd.Parameters.Add("spfu", typeof(int));

                FbCommand cmdInsLst35Tab = new FbCommand();
                // firstTime puts off the header check and the clearing of old rows until a first
                // person has actually been read.
                bool firstTime = true;
                try
                {
                    rd = selectCmd.ExecuteReader();

                    while (rd.Read())
                    {
                        string tmpStr;
                        if (firstTime)
                        {
                            FbCommand cmdExistsMaster = new FbCommand();
                            cmdExistsMaster.Connection = con;
                            cmdExistsMaster.CommandText =
                                " SELECT 1 FROM FP0405B01_MAIN " +
                                " WHERE CARDCODE = @cardcode";
                            cmdExistsMaster.Parameters.AddWithValue("cardcode", cardcode);
                            // An existing header means the card was filled before, so its old
                            // detail rows are removed first.
                            if (cmdExistsMaster.ExecuteScalar() != null)
                            {
                                cmdExistsMaster.Parameters.Clear();
                                cmdExistsMaster.CommandText = "SELECT CODE, TAB1_A2 FROM FP0405B01_TAB1 WHERE CARDCODE = @cardcode";
                                cmdExistsMaster.Parameters.AddWithValue("cardcode", cardcode);
                                FbDataReader rdd = cmdExistsMaster.ExecuteReader();
                                DataTable dttab1 = new DataTable();
                                // All old rows are loaded into dttab1 and the reader is closed
                                // before any delete runs.
                                dttab1.Load(rdd);
                                rdd.Close();
                                cmdExistsMaster.Parameters.Clear();
                                cmdExistsMaster.Parameters.Add("code", typeof(long));
                                foreach (DataRow dr in dttab1.Rows)
                                {
                                    // DeleteTab1ByCode opens its own connection for each row, and
                                    // the SPFU reset then runs on this method's connection. For
                                    // example, a card with old rows for numbers N1 and N2 loses
                                    // both rows and both persons get SPFU 0; persons who are in
                                    // the new list are set back to 1 further down.
                                    DeleteTab1ByCode(Convert.ToInt64(dr["CODE"]), 5859);
                                    ((FbParameter)updCmd.Parameters["NUM"]).Value = dr["TAB1_A2"];
                                    ((FbParameter)updCmd.Parameters["spfu"]).Value = 0;
                                    updCmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // No header exists yet, so one is created. It takes its firm
                                // fields from the first row of dt_Sys_Fields, which must contain
                                // at least one row. FORM_TYPE is set to the formtype passed in.
                                cmdExistsMaster.CommandText =
                                    " INSERT INTO FP0405B01_MAIN " +
                                    " (CARDCODE, " +
                                    "  REP_NYEAR, " +
                                    "  FORM_TYPE, " +
                                    "  FIRM_NAME, " +
                                    "  FIRM_EDRPOU, " +
                                    "  FIRM_RUK, " +
                                    "  FIRM_RUKINN, " +
                                    "  FIRM_BUH, " +
                                    "  FIRM_BUHINN, " +
                                    "  REP_NMONTH, " +
                                    "  REP_DATE, " +
                                    "  FIRM_PFUDEPT, " +
                                    "  REP_NAZV, " +
                                    "  REP_PERDAT, " +
                                    "  REP_PERTYP) " +
                                    " VALUES " +
                                    " (@CARDCODE, " +
                                    "  @REP_NYEAR, " +
                                    "  @FORM_TYPE, " +
                                    "  @FIRM_NAME, " +
                                    "  @FIRM_EDRPOU, " +
                                    "  @FIRM_RUK, " +
                                    "  @FIRM_RUKINN, " +
                                    "  @FIRM_BUH, " +
                                    "  @FIRM_BUHINN, " +
                                    "  @REP_NMONTH, " +
                                    "  @REP_DATE, " +
                                    "  @FIRM_PFUDEPT, " +
                                    "  @REP_NAZV, " +
                                    "  @REP_PERDAT, " +
                                    "  @REP_PERTYP)";

                                cmdExistsMaster.Parameters.AddWithValue("CARDCODE", cardcode);
                                cmdExistsMaster.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                                cmdExistsMaster.Parameters.AddWithValue("FORM_TYPE", formtype);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                                cmdExistsMaster.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                                cmdExistsMaster.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                                cmdExistsMaster.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                                cmdExistsMaster.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                                cmdExistsMaster.Parameters.AddWithValue("REP_PERDAT", perdate);
                                cmdExistsMaster.Parameters.AddWithValue("REP_PERTYP", pertype);
                                
                                cmdExistsMaster.ExecuteNonQuery();
                            }

                            // The insert command is built once, on the first person, with cardcode
                            // fixed; later iterations only change its parameter values.
                            tmpStr = " INSERT INTO FP0405B01_TAB1 " +
                                     " (CARDCODE, TAB1_A2, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A3, TAB1_A4) " +
                                     " VALUES (@cardcode, @inn, @surname, @name, @secondname, @daybeg, @dayend) ";
                            cmdInsLst35Tab.CommandText = tmpStr;
                            cmdInsLst35Tab.Connection = con;
                            cmdInsLst35Tab.Parameters.AddWithValue("cardcode", cardcode);
                            // daybeg and dayend are declared as strings but are given a day number
                            // or DBNull.
                            cmdInsLst35Tab.Parameters.Add("inn", typeof(string));
                            cmdInsLst35Tab.Parameters.Add("surname", typeof(string));
                            cmdInsLst35Tab.Parameters.Add("name", typeof(string));
                            cmdInsLst35Tab.Parameters.Add("secondname", typeof(string));
                            cmdInsLst35Tab.Parameters.Add("daybeg", typeof(string));
                            cmdInsLst35Tab.Parameters.Add("dayend", typeof(string));
                        }
                        firstTime = false;
                        ((FbParameter)cmdInsLst35Tab.Parameters["inn"]).Value = rd["NUM"];
                        string tmpNameSurname = String.Empty;
                        string tmpName = String.Empty;
                        string tmpPatron = String.Empty;
                        // The name is split at spaces into surname, name and the rest. "AAA BBB
                        // CCC DDD" gives surname "AAA", name "BBB" and patronymic "CCC DDD"; "AAA
                        // BBB" leaves the patronymic empty, a single word fills only the surname,
                        // and a leading space yields an empty surname.
                        tmpStr = rd["NAME"].ToString();
                        int pPos = tmpStr.IndexOf(' ');
                        tmpNameSurname = tmpStr;
                        if (pPos != -1)
                        {
                            tmpNameSurname = tmpNameSurname.Remove(pPos).Trim();
                            tmpStr = tmpStr.Remove(0, pPos).Trim();

                            tmpName = tmpStr;
                            pPos = tmpName.IndexOf(' ');
                            if (pPos != -1)
                            {
                                tmpName = tmpName.Remove(pPos).Trim();
                                tmpStr = tmpStr.Remove(0, pPos).Trim();

                                tmpPatron = tmpStr.Trim();
                            }
                        }
                        ((FbParameter)cmdInsLst35Tab.Parameters["surname"]).Value = tmpNameSurname;
                        ((FbParameter)cmdInsLst35Tab.Parameters["name"]).Value = tmpName;
                        ((FbParameter)cmdInsLst35Tab.Parameters["secondname"]).Value = tmpPatron;
                        DateTime tmpDT;
                        // The date is turned into text and parsed back with current culture
                        // settings. It is kept as its day number only when it lies in perdate's
                        // month and year, otherwise the column gets DBNull; for example, a DATEADD
                        // on day 17 of that month gives daybeg 17.
                        if(rd["DATEADD"]!=DBNull.Value && DateTime.TryParse(rd["DATEADD"].ToString(), out tmpDT))
                        {
                            if(tmpDT.Month==perdate.Month && tmpDT.Year==perdate.Year)
                                ((FbParameter)cmdInsLst35Tab.Parameters["daybeg"]).Value = tmpDT.Day;
                            else
                                ((FbParameter)cmdInsLst35Tab.Parameters["daybeg"]).Value = DBNull.Value;
                        }
                        else
                            ((FbParameter)cmdInsLst35Tab.Parameters["daybeg"]).Value = DBNull.Value;

                        // The same rule applies to DATEEND and dayend, so a DATEEND in another
                        // month leaves dayend null.
                        if(rd["DATEEND"]!=DBNull.Value && DateTime.TryParse(rd["DATEEND"].ToString(), out tmpDT))
                        {
                            if(tmpDT.Month==perdate.Month && tmpDT.Year==perdate.Year)
                                ((FbParameter)cmdInsLst35Tab.Parameters["dayend"]).Value = tmpDT.Day;
                            else
                                ((FbParameter)cmdInsLst35Tab.Parameters["dayend"]).Value = DBNull.Value;
                        }
                        else
                            ((FbParameter)cmdInsLst35Tab.Parameters["dayend"]).Value = DBNull.Value;

                        // Each person is inserted and then flagged with SPFU 1 in PHYSPERSONS,
                        // matched by number and organisation.
                        cmdInsLst35Tab.ExecuteNonQuery();
                        ((FbParameter)updCmd.Parameters["NUM"]).Value = rd["NUM"];
                        ((FbParameter)updCmd.Parameters["spfu"]).Value = 1;
                        updCmd.ExecuteNonQuery();
                    }

                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // The three commands are disposed whether or not the loop failed, and the
                    // connection closes when the using block ends.
                    selectCmd.Dispose();
                    cmdInsLst35Tab.Dispose();
                    updCmd.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns the CODE of a card of the given form for the organisation and period whose
        /// SENDSTT is in the listed set, or 0 when there is none or formcode is outside 5858 to
        /// 5864. For 5858 only CARD is queried; for the others the card must also have a header row
        /// whose FORM_TYPE equals formtype.
        /// </summary>
        public long ExistsDoc(long idorg, int formcode, int pertype, int formtype, DateTime perdate)
        {
            long retVal = 0;
            string tabname = String.Empty;
            bool formtypeExists = true;
            bool tabExists = true;
            // tabname names the header table, and formtypeExists and tabExists decide whether the
            // query joins it and filters on FORM_TYPE; form 5858 turns both off.
            switch (formcode)
            {
                case 5858:
                    tabname = "FP0400B01_MAIN";
                    formtypeExists = false;
                    tabExists = false;
                    break;
                case 5859:
                    tabname = "FP0405B01_MAIN";
                    break;
                case 5860:
                    tabname = "FP0406B01_MAIN";
                    break;
                case 5861:
                    tabname = "FP0407B01_MAIN";
                    break;
                case 5862:
                    tabname = "FP0408B01_MAIN";
                    break;
                case 5863:
                    tabname = "FP0409B01_MAIN";
                    break;
                case 5864:
                    tabname = "FP0410B01_MAIN";
                    break;
            }
            // Any other formcode leaves tabname empty, and the method returns 0 without opening a
            // connection.
            if(String.IsNullOrEmpty(tabname))
                return retVal;

            string tabname1 = String.Empty;
            if (tabExists)
                tabname1 = " INNER JOIN " + tabname + " main ON main.CARDCODE = card.CODE ";

            // ExecuteScalar reads the first row only, and with no ORDER BY the database decides
            // which card comes first when several match.
            string strSql = " SELECT card.CODE " + 
                            " FROM CARD card " + tabname1 +
                            " WHERE card.IDORG = @idorg " +
                                  " AND card.PERTYPE = @pertype " +
                                  " AND card.PERDATE = @perdate " +
                                  " AND card.FORM = @formcode " +
                                  " AND card.SENDSTT in (0, 1, 2, 3, 4, 5, 11, 12, 14, 15, 16) " +
                                  " ";

            if (formtypeExists)//Типу документу 'Попередній', 'Повторний', "Уточнюючий" чи 'Коригуючий'
                strSql += "   AND main.FORM_TYPE = @formtype";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("formcode", formcode);
                cmd.Parameters.AddWithValue("pertype", pertype);
                if (formtypeExists)//Типу документу 'Попередній', 'Повторний', "Уточнюючий" чи 'Коригуючий'
                    cmd.Parameters.AddWithValue("formtype", formtype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    object val = cmd.ExecuteScalar();
                    // A missing row gives null and a null CODE gives DBNull; both leave retVal at
                    // 0.
                    if (val != null && val != DBNull.Value)
                        retVal = Convert.ToInt64(val);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Loads the header rows of a card into the typed DataTable that matches formcode. The
        /// caller must pass one of 5859 to 5864, because only those codes choose both a table name
        /// and a table object.
        /// </summary>
        public DataTable GetTableMainByCardCode(long code, int formcode)
        {
            DataTable dt = null;
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0405B01_MAINDataTable();
                    break;
                case 5860:
                    tabName = "FP0406B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0406B01_MAINDataTable();
                    break;
                case 5861:
                    tabName = "FP0407B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0407B01_MAINDataTable();
                    break;
                case 5862:
                    tabName = "FP0408B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0408B01_MAINDataTable();
                    break;
                case 5863:
                    tabName = "FP0409B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0409B01_MAINDataTable();
                    break;
                case 5864:
                    tabName = "FP0410B01_MAIN";
                    dt = new ZvitData.MonthPers.FP0410B01_MAINDataTable();
                    break;
            }

            string strSql1 = " SELECT * FROM " + tabName + " WHERE CARDCODE = @code";
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(strSql1, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                    // This bare rethrow keeps the FbException type, unlike most methods of this
                    // class.
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }
        /// <summary>
        /// Finds the detail row whose CANCELCODE equals code in the TAB1 table of formcode and
        /// returns its CODE, or 0 when there is none or the form is unknown. cardcode is set to
        /// that row's card through GetCardCodeByCode.
        /// </summary>
        public long CheckRowBeforeDeleteCanceled(long code, int formcode, out long cardcode)
        {
            long retVal = 0;
            cardcode = 0;
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if(String.IsNullOrEmpty(tabName))
                return retVal;

            string strSql = " SELECT CODE FROM " + tabName + " WHERE CANCELCODE = @code";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(obj);
                        cardcode = GetCardCodeByCode(retVal, formcode);
                    }
                    // This also runs after the if, so cardcode is always recomputed from retVal;
                    // with retVal 0 it becomes the card of a row whose CODE is 0, or 0 when no
                    // such row exists.
                    cardcode = GetCardCodeByCode(retVal, formcode);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// The reverse lookup: reads the CANCELCODE of detail row code, returns it, and sets
        /// cardcode to the card of the row that CANCELCODE names. For example, row 10 with
        /// CANCELCODE 7 returns 7 and the CARDCODE of row 7; a null CANCELCODE returns 0 and leaves
        /// cardcode at 0.
        /// </summary>
        public long CheckRowBeforeDeleteBegined(long code, int formcode, out long cardcode)
        {
            long retVal = 0;
            cardcode = 0;
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return retVal;

            string strSql = " SELECT CANCELCODE FROM " + tabName + " WHERE CODE = @code";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(obj);
                        cardcode = GetCardCodeByCode(retVal, formcode);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns the CARDCODE of detail row code in the TAB1 table of formcode, or 0 for a
        /// missing row, a null CARDCODE or an unknown form.
        /// </summary>
        public long GetCardCodeByCode(long code, int formcode)
        {
            long retVal = 0;
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return retVal;

            string strSql = "SELECT CARDCODE FROM " + tabName + " WHERE CODE = @code";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                        retVal = Convert.ToInt64(obj);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Sets the parent of one card; if no card has that CODE, nothing changes and no error is
        /// raised.
        /// </summary>
        public void UpdateCARDIdParent(long cardcode, long idparent)
        {
            string strSql = " UPDATE CARD SET IDPARENT = @idparent " +
                            " WHERE CODE = @cardcode ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Moves every detail row of cardcode_old to cardcode, setting RECNO to each row's own
        /// CODE, then removes the old card's header and card through the form's delete method. The
        /// move must come first, because that delete keeps the header while any detail row still
        /// points to the old card.
        /// </summary>
        public void UpdateTab1CardCode(long cardcode, long cardcode_old, int formcode)
        {
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return;

            // RECNO = CODE renumbers the moved rows by their own keys; for example, rows with CODE
            // 501 and 502 get RECNO 501 and 502 in the new card.
            string strSql = "UPDATE " + tabName + " SET CARDCODE=@cardcode, RECNO = CODE WHERE CARDCODE = @cardcode_old";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("cardcode_old", cardcode_old);
                try
                {
                    cmd.ExecuteNonQuery();
                    // The delete opens a connection of its own and runs after this update has
                    // executed on con.
                    switch (formcode)
                    {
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
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

        }
        /// <summary>
        /// Deletes one detail row by CODE in the TAB1 table of formcode; an unknown form or a
        /// missing row changes nothing.
        /// </summary>
        public void DeleteTab1ByCode(long code, int formcode) 
        {
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return;

            string strSql = "DELETE FROM " + tabName + " WHERE CODE = @code";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Deletes every detail row of a card in the TAB1 table of formcode and leaves its header
        /// and CARD row in place.
        /// </summary>
        public void DeleteTab1ByCardCode(long cardcode, int formcode)
        {
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return;

            string strSql = "DELETE FROM " + tabName + " WHERE CARDCODE = @cardcode";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns CODE and FORM of the child cards of cardcode whose STATUS is 2, ordered by their
        /// form's CHARCODE.
        /// </summary>
        public DataTable GetVerifyCardCodesByIdParent(long cardcode)
        {
            DataTable dt = new DataTable();
            string strSql = @" SELECT CARD.CODE, FORM 
                               FROM CARD 
                               	INNER JOIN FORM ON CARD.FORM=FORM.CODE
                               WHERE IDPARENT = @idparent
                                     AND  CARD.STATUS = 2
                               ORDER BY FORM.CHARCODE";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("idparent", cardcode);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the number of a card's detail rows as text, or "*" when formcode is not one of
        /// 5859 to 5864.
        /// </summary>
        public string GetRowsCount(int formcode, long cardcode)
        {
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return "*";

            string strSql = "SELECT count(*) FROM " + tabName + " WHERE CARDCODE = @pCardCode";
            object obj = null;
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(strSql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    obj = cmd.ExecuteScalar();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            // COUNT without GROUP BY returns one row, so "0" is reached only if ExecuteScalar
            // gives null.
            if (obj != null)
                return obj.ToString();
            return "0";
        }

        /// <summary>
        /// Builds the rows of a document tree for one organisation, period and parent card. Each of
        /// forms 5844, 5845, 5849, 5850 and 5859 to 5864 contributes its child cards, or one
        /// placeholder row with null card columns when it has none, and the parent form 5858 card
        /// is added as well. ID fixes each form's position: ORDER BY 1 sorts from 1 for 5858
        /// through 6 for 5859 to 11 for 5864, while 5844, 5850, 5849 and 5845 take 2 to 5.
        /// </summary>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent)
        {
            DataTable dt = new DataTable();
            // Each form has two branches. The first lists its cards and returns nothing when none
            // match, because the WHERE conditions on crd reject the null rows of the left join;
            // the second returns a placeholder only when NOT EXISTS finds no card, so at most one
            // branch yields rows. The FP headers are joined only to get FORM_TYPE, which is null
            // for the other four forms, and for 5858 the card is matched by CODE = @idparent and
            // NAME is replaced by a fixed text. For example, a period with a 5861 card and no 5860
            // card gives an ID 7 placeholder followed by an ID 8 card row.
            string strSql = @" select 
                                  10 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0409B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5863 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      10 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5863 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5863 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                  8 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0407B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5861 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      8 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5861 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5861 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                  9 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0408B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5862 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      9 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5862 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5862 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                  11 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0410B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5864 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      11 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5864 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5864 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                  7 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0406B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5860 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      7 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5860 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5860 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                  6 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  main.FORM_TYPE, crd.IDPARENT 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE
                               	left join FP0405B01_MAIN main on main.CARDCODE = crd.CODE
                               where frm.CODE = 5859 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION
                               SELECT 
                                      6 as ID,
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5859
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5859 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION
                               select 
                                  5 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  null, null 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE 
                               where frm.CODE = 5845 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent
                               UNION
                               SELECT
                                     5 as ID,
                                     frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE,
                                     null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5845
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5845 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent)
                               UNION
                               select 
                                  4 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  null, null 
                               from ""FORM"" frm
                               	 left join CARD crd on crd.""FORM"" = frm.CODE 
                               where frm.CODE = 5849 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      4 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5849 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5849 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION
                               select 
                                  3 as ID, 
                                  frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                  crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                  null, null 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE 
                               where frm.CODE = 5850 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      3 as ID, 
                                      frm.CODE as FORMCODE, frm.name, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5850 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5850 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent) 
                               UNION 
                               select 
                                     2 as ID, 
                                     frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                     crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                     null, null 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE 
                               where frm.CODE = 5844 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.IDPARENT = @idparent 
                               UNION 
                               SELECT 
                                      2 as ID, 
                                      frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5844 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5844 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.IDPARENT = @idparent)
                               UNION 
                               select 
                                     1 as ID, 
                                     frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, 
                                     crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, 
                                     null, null 
                               from ""FORM"" frm
                               	left join CARD crd on crd.""FORM"" = frm.CODE 
                               where frm.CODE = 5858 
                                     and crd.IDORG = @idorg 
                                     and crd.PERTYPE = @pertype 
                                     and crd.PERDATE = @perdate 
                                     and crd.CODE = @idparent 
                               UNION 
                               SELECT 
                                      1 as ID, 
                                      frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, 
                                      null as CARDCODE, null, null, null, null 
                               FROM ""FORM"" frm
                               WHERE frm.CODE = 5858 
                                     AND NOT EXISTS (SELECT 1 FROM CARD 
                                                     WHERE CARD.""FORM"" = 5858 
                                                     AND CARD.IDORG = @idorg 
                                                     AND CARD.PERTYPE = @pertype 
                                                     AND CARD.PERDATE = @perdate 
                                                     and CARD.CODE = @idparent) 
                               ORDER BY 1 ";

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    // The reader is closed after Load, and the using blocks then dispose the
                    // command and the connection.
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
        /// <summary>
        /// Always returns false and never reads its parameters.
        /// </summary>
        public bool CheckTab6_8Exp(long idorg, int pertype, DateTime perdate, long yrlcardcode)
        {
            return false;
        }

        /// <summary>
        /// Counts the rows of the named table for one card. It returns 0 for a rejected name.
        /// Provider errors are rethrown as a plain Exception.
        /// </summary>
        public int GetRowsCount(long card_code, string table_name)
        {
            if (!IsSafeIdentifier(table_name))
                return 0;
            // The table name is inserted with string.Format only after the check above; only the
            // card code is passed as a parameter.
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE CARDCODE=@CardCode", table_name);
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", card_code);
                try
                {
                    object obj = cmd.ExecuteScalar();
                    if (obj == null)
                        return 0;
                    return Convert.ToInt32(obj);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns all columns of the named table for one card. A rejected name yields an empty
        /// table with no columns; provider errors are rethrown as a plain Exception.
        /// </summary>
        public DataTable GetMainTable(long card_code, string table_name)
        {
            DataTable dt = new DataTable();
            if (!IsSafeIdentifier(table_name))
                return dt;
            string sql = string.Format("SELECT * FROM {0} WHERE CARDCODE=@CardCode", table_name);
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", card_code);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
        /// <summary>
        /// Writes the start page and ID_OUT on every row of the card in the named table. Provider
        /// errors are rethrown as a plain Exception.
        /// </summary>
        public void UpdateStartPage(long card_code, long start_page, string table_name, object id_out)
        {
            // A rejected name returns without touching the database and without raising an error.
            if (!IsSafeIdentifier(table_name))
                return;
            string sql = string.Format("UPDATE {0} SET PAGE_NUM=@PageNum, ID_OUT = @id_out WHERE CARDCODE=@CardCode", table_name);
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(sql, con))
            {
                cmd.Parameters.AddWithValue("CardCode", card_code);
                cmd.Parameters.AddWithValue("PageNum", start_page);
                cmd.Parameters.AddWithValue("id_out", id_out);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns the CODE of the most recently created card of the given form, organisation and
        /// period among those created after crtdate, or 0 when there are none. Rows come in
        /// ascending CRTDATE order and the last one is taken; for example, of two such cards
        /// created at t1 earlier than t2, the one at t2 is returned.
        /// </summary>
        public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate)
        {
            long retVal = 0;
            string strSql = @" select CODE from CARD 
                               where IDORG = @idorg and 
                                     PERTYPE = @pertype and 
                                     PERDATE = @perdate and 
                                     ""FORM"" = @form and 
                                     CRTDATE > @crtdate 
                               order by CRTDATE ";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(strSql, con))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("form", form);
                cmd.Parameters.AddWithValue("crtdate", crtdate);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(rd);
                    if (dt.Rows.Count > 0)
                        retVal = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["CODE"]);
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Totals the row sums of the card per TAB1_ZO, ordered by TAB1_ZO. Provider errors are
        /// rethrown as a plain Exception.
        /// </summary>
        public DataTable GetTab6SumList(long card_code)
        {
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = con.CreateCommand())
            {
                // GROUP BY gives one row per distinct TAB1_ZO, with null as a group of its own,
                // and SUM skips null values.
                cmd.CommandText = @"SELECT TAB1_ZO,
                                           sum(TAB1_SUM_TOTAL) SUM_TOTAL,
                                           sum(TAB1_SUM_MAX) SUM_MAX,
                                           sum(TAB1_SUM_INS) SUM_INS 
                                    FROM FP0406B01_TAB1
                                    WHERE FP0406B01_TAB1.CARDCODE = @pCardCode
                                    GROUP BY TAB1_ZO ORDER BY TAB1_ZO";
                
                cmd.Parameters.AddWithValue("pCardCode", card_code);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Counts the distinct TAB1_NUMIDENT values among the card's FP0406B01_TAB1 rows with
        /// TAB1_OTK 1 and returns them as a one-row CNT table. For example, rows for identifiers X,
        /// X and Y give CNT 2. An FbException is swallowed, and the table then comes back empty
        /// with no columns.
        /// </summary>
        public DataTable GetTab6TAB1_OTK1(long cardcode)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0406B01_TAB1 WHERE CARDCODE = @pCardCode AND TAB1_OTK = 1";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Same distinct count, further limited to rows with TAB1_ZIC 2; errors likewise return an
        /// empty table.
        /// </summary>
        public DataTable GetTab6TAB1_OTK1ANDTAB1_ZIC2(long cardcode)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0406B01_TAB1 WHERE CARDCODE = @pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }
        /// <summary>
        /// Same distinct count over all FP0406B01_TAB1 rows of the card.
        /// </summary>
        public DataTable GetTab6byCardcode(long cardcode)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0406B01_TAB1 WHERE CARDCODE = @pCardCode";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Same distinct count where TAB1_OTK is 0 or null, since COALESCE counts a null OTK as 0.
        /// </summary>
        public DataTable GetTab6TAB1_OTK0(long cardcode)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0406B01_TAB1 WHERE CARDCODE = @pCardCode AND COALESCE(TAB1_OTK, 0) = 0";
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Counts the distinct identifiers of the FP0407B01 card with TAB1_OTK 1. When cardcode6 is
        /// positive, identifiers that also have TAB1_OTK 1 in FP0406B01 card cardcode6 are left
        /// out; for example, X and Y here, with X also present there with OTK 1, give CNT 1.
        /// </summary>
        public DataTable GetTab7TAB1_OTK1(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0407B01_TAB1 WHERE CARDCODE = @pCardCode AND TAB1_OTK = 1";
            if (cardcode6 > 0)
            {
                query += @" AND NOT EXISTS 
                                (SELECT NULL
                                 FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT
                                       AND FP0406B01_TAB1.CARDCODE = @pT6CODE
                                       AND FP0406B01_TAB1.TAB1_OTK = 1)";
            }
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                // The second parameter is added only when the subquery that uses it was appended,
                // so placeholders and parameters match.
                if (cardcode6 > 0)
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);

                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Same as GetTab7TAB1_OTK1, with TAB1_ZIC 2 required on both sides of the exclusion.
        /// </summary>
        public DataTable GetTab7TAB1_OTK1TAB1_ZIC2(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0407B01_TAB1 WHERE CARDCODE = @pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";
            if (cardcode6 > 0)
            {
                query += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT
                                       AND FP0406B01_TAB1.CARDCODE = @pT6CODE
                                       AND FP0406B01_TAB1.TAB1_OTK = 1
                                       AND FP0406B01_TAB1.TAB1_ZIC = 2)";
            }
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);

                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }
        /// <summary>
        /// Counts the distinct identifiers of the FP0407B01 card, minus those that appear in any
        /// row of FP0406B01 card cardcode6 when it is positive.
        /// </summary>
        public DataTable GetTab7byCardcode(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0407B01_TAB1 WHERE CARDCODE = @pCardCode";
            if (cardcode6 > 0)
            {
                query += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT 
                                       AND FP0406B01_TAB1.CARDCODE = @pT6CODE)";
            }
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);

                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }
        /// <summary>
        /// Counts identifiers whose TAB1_OTK is 0 or null, excluding those with the same condition
        /// in the FP0406B01 card when cardcode6 is positive.
        /// </summary>
        public DataTable GetTab7TAB1_OTK0(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();
            string query = @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT 
                              FROM FP0407B01_TAB1 WHERE CARDCODE = @pCardCode AND COALESCE(TAB1_OTK, 0) = 0";
            if (cardcode6 > 0)
            {
                query += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT 
                                       AND FP0406B01_TAB1.CARDCODE = @pT6CODE
                                       AND COALESCE(FP0406B01_TAB1.TAB1_OTK, 0) = 0)";
            }
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = new FbCommand(query, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);

                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                }
            }
            return dt;
        }
        /// <summary>
        /// Totals the FP0407B01 detail sums of a card, grouped by TAB1_ZO when group_field is
        /// exactly "ZO" and by TAB1_PAY_TP for any other value, null included.
        /// </summary>
        public DataTable GetTab7SumList(long card_code, string group_field)
        {
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = con.CreateCommand())
            {
                if (group_field == "ZO")
                {
                    // Only pay types 1, 2, 3, 6 and 9 are summed, and type 6 rows are subtracted.
                    // For example, for one TAB1_ZO, a type 1 row with SUM_TOTAL 100 and a type 6
                    // row with 30 give SUM_TOTAL 70, and a type 4 row is ignored.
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
                                           WHERE CARDCODE = @pCardCode
                                                 AND TAB1_PAY_TP IN (1,2,3,6, 9)
                                           GROUP BY 1 ORDER BY 1";
                }
                else
                {
                    // This branch takes every pay type and adds all sums with their stored sign.
                    cmd.CommandText = @"SELECT TAB1_PAY_TP,
                                                 sum(TAB1_SUM_TOTAL) SUM_TOTAL,
                                                 sum(TAB1_SUM_MAX) SUM_MAX,
                                                  sum(TAB1_SUM_INS) SUM_INS
                                          FROM FP0407B01_TAB1
                                          WHERE FP0407B01_TAB1.CARDCODE = @pCardCode
                                          GROUP BY TAB1_PAY_TP ORDER BY TAB1_PAY_TP";
                }
                
                cmd.Parameters.AddWithValue("pCardCode", card_code);
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }
        /// <summary>
        /// Loads the rows of tabName whose fieldName equals inn, for cards with form formCode and
        /// parent idParent, using the cached prepared command for that pair. An invalid name throws
        /// ArgumentException from GetCmd_P04TabByINN, and here FbException is not rewrapped.
        /// </summary>
        public DataTable GetP04TabByINN(string tabName, string fieldName, string inn, int formCode, long idParent)
        {
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = GetCmd_P04TabByINN(con, tabName, fieldName);
                // Every caller asking for the same pair shares this command, so the lock is held
                // from binding the parameters until the reader is finished; otherwise two threads
                // could overwrite each other's values.
                lock (cmd)
                {
                    // Set again under this lock, because another thread may have rebound the
                    // shared command after GetCmd_P04TabByINN returned it.
                    cmd.Connection = con;
                    // The cached command still holds the previous call's parameters, so they are
                    // rebuilt each time.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@pINN", inn);
                    cmd.Parameters.AddWithValue("@pFormCode", formCode);
                    cmd.Parameters.AddWithValue("@pIDParent", idParent);
                    using (FbDataReader rd = cmd.ExecuteReader())
                        dt.Load(rd);
                }
            }
            return dt;
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0405B01_MAIN table through the SELECT *
        /// adapter, without a DBConnect.UpdatePrepare step; a table with no changes causes no work.
        /// </summary>
        public void UpdateTab05_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                // The try also covers NewConnect, so an FbException raised while connecting is
                // rewrapped too.
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab05_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0405B01_TAB1 table through the unfiltered
        /// SELECT * detail adapter.
        /// </summary>
        public void UpdateTab05_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab05_TAB1(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0406B01_MAIN table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab06_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab06_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0406B01_TAB1 table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab06_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab06_TAB1(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0407B01_MAIN table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab07_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab07_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0407B01_TAB1 table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab07_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab07_TAB1(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0408B01_MAIN table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab08_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab08_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Unlike the other untyped updates, this one calls DBConnect.UpdatePrepare with CODE and
        /// GEN_FP0408B01_TAB1_ID on the same connection before running the adapter.
        /// </summary>
        public void UpdateTab08_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");
                        using (FbDataAdapter da = daTab08_TAB1(con))
                            da.Update(dt);
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0409B01_MAIN table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab09_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab09_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0409B01_TAB1 table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab09_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab09_TAB1(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0410B01_MAIN table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab10_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab10_MAIN(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Writes the pending changes of an untyped FP0410B01_TAB1 table through its SELECT *
        /// adapter.
        /// </summary>
        public void UpdateTab10_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (FbConnection con = DBConnect.NewConnect())
                    using (FbDataAdapter da = daTab10_TAB1(con))
                        da.Update(dt);
                }
                catch (FbException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns the highest RECNO among a card's detail rows for formcode, or 0 when the form is
        /// unknown or the card has no rows, in which case MAX yields null.
        /// </summary>
        public long GetMaxRECNO(int formcode, long cardcode)
        {
            string tabName = String.Empty;
            switch (formcode)
            {
                case 5859:
                    tabName = "FP0405B01_TAB1";
                    break;
                case 5860:
                    tabName = "FP0406B01_TAB1";
                    break;
                case 5861:
                    tabName = "FP0407B01_TAB1";
                    break;
                case 5862:
                    tabName = "FP0408B01_TAB1";
                    break;
                case 5863:
                    tabName = "FP0409B01_TAB1";
                    break;
                case 5864:
                    tabName = "FP0410B01_TAB1";
                    break;
            }
            if (String.IsNullOrEmpty(tabName))
                return 0;

            string strSql = "SELECT MAX(RECNO) FROM " + tabName + " WHERE CARDCODE = @CARDCODE";
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(strSql, con);
                cmd.Parameters.AddWithValue("CARDCODE", cardcode);
                object obj = null;
                try
                {
                    obj = cmd.ExecuteScalar();
                    
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
                if (obj != null && obj != DBNull.Value)
                    return Convert.ToInt64(obj);
            }
            return 0;
        }
        /// <summary>
        /// Returns a one-row table with the number of a card's FP0409B01_TAB1 rows as T9CNT and the
        /// total of their TAB1_SUM_MAX as T9SUM; with no rows T9CNT is 0 and T9SUM is null.
        /// </summary>
        public DataTable GetValuesFromTab2(long cardcode)
        {
            string strSql = @" SELECT count(*) T9CNT,
                                      sum(TAB1_SUM_MAX) T9SUM
                               FROM FP0409B01_TAB1 WHERE CARDCODE = @pCardCode ";
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(strSql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }
        /// <summary>
        /// Same for FP0410B01_TAB1, giving T10CNT and the total of TAB1_SUM as T10SUM.
        /// </summary>
        public DataTable GetValuesFromTab3(long cardcode)
        {
            string strSql = @" SELECT count(*) T10CNT,
                                      sum(TAB1_SUM) T10SUM
                               FROM FP0410B01_TAB1 WHERE CARDCODE = @pCardCode ";
            DataTable dt = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(strSql, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                
                try
                {
                    FbDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                    rd.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }

        /// <summary>
        /// Fills FORM_TYPE wherever it is null in the six header tables, for one organisation's
        /// cards when orgId has a value and for all cards otherwise. Rows with SK set get 3,
        /// FP0405B01 rows with KR set get 2, and the rest get 1; rows that already have a FORM_TYPE
        /// are left alone.
        /// </summary>
        public void FillFormTypeMonthPers(long? orgId)
        {
            // The CASE tests SK before KR, so a row with both set gets 3; SK null with KR set
            // gives 2, and both null give 1.
            string sql0405 = "update fp0405b01_main main set main.form_type=(case\r\n" +
                             "                                                        when main.sk is not null then 3\r\n" +
                             "                                                        when main.kr is not null then 2\r\n" +
                             "                                                        else 1\r\n" +
                             "                                                        end) where main.form_type is null" + (orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=@idorg)" : "");

            // This template has no KR branch, and {0} is replaced by each table name below.
            string sql = "update {0} main set main.form_type=(case\r\n" +
                         "                                                        when main.sk is not null then 3\r\n" +
                         "                                                        else 1\r\n" +
                         "                                                        end) where main.form_type is null" + (orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=@idorg)" : "");

            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = con.CreateCommand())
            {
                // The one idorg parameter is added once and serves all six statements, because
                // each has the same EXISTS filter when orgId has a value.
                if (orgId.HasValue)
                    cmd.Parameters.AddWithValue("idorg", orgId.Value);

                cmd.CommandText = sql0405;
                // The statements run one after another on this command; an exception from one
                // stops those after it, while earlier ones have already run.
                cmd.ExecuteNonQuery();

                const string str0406 = "fp0406b01_main";
                cmd.CommandText = string.Format(sql, str0406);
                cmd.ExecuteNonQuery();

                const string str0407 = "fp0407b01_main";
                cmd.CommandText = string.Format(sql, str0407);
                cmd.ExecuteNonQuery();

                const string str0408 = "fp0408b01_main";
                cmd.CommandText = string.Format(sql, str0408);
                cmd.ExecuteNonQuery();

                const string str0409 = "fp0409b01_main";
                cmd.CommandText = string.Format(sql, str0409);
                cmd.ExecuteNonQuery();

                const string str0410 = "fp0410b01_main";
                cmd.CommandText = string.Format(sql, str0410);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
