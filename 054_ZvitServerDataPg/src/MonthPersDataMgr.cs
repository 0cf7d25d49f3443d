/*
 * Reads and writes the FP0400B01 to FP0410B01 MAIN and TAB1 tables, and the CARD rows they hang
 * off, in PostgreSQL through Npgsql. Writes go through cached NpgsqlDataAdapter fields: a private
 * getter per table creates its adapter on demand, InitializeDataAdapter builds the select and
 * generated commands on first use or moves them to the caller's fresh connection later, and a
 * public Update method pushes a DataTable's pending changes. Other methods run one-off SQL on a
 * connection from DBConnect.NewConnect, mostly keyed by a card code and a form code that a switch
 * maps to a table (5859 to 5864 for FP0405B01 to FP0410B01, 5858 for FP0400B01). FormatYrl finds
 * or creates the form 5858 card and makes it the parent of the period's loose cards, and FillSP
 * rebuilds FP0405B01 rows from PHYSPERSONS. Most methods rethrow NpgsqlException as a plain
 * Exception carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using static ZvitData.MonthPers;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Instances hold mutable state, the adapter fields and the command cache, and own those
    /// objects until Dispose; of that state only the command cache is accessed under a lock.
    /// </summary>
    public class MonthPersDataMgr : IDisposable, IMonthPersData
    {
        /// <summary>
        /// Adapters over explicit column lists, one per FP table and part. Each starts null, is
        /// created by its getter and is set back to null by Dispose. The command builder generates
        /// INSERT and UPDATE only for the listed columns, so a column absent from a list, such as
        /// CANCELCODE that other methods query, is never written through these adapters.
        /// </summary>
        private NpgsqlDataAdapter _daFP0410B01_MAIN = null;
        private NpgsqlDataAdapter _daFP0406B01_MAIN = null;
        private NpgsqlDataAdapter _daFP0406B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0407B01_MAIN = null;
        private NpgsqlDataAdapter _daFP0407B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0410B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0405B01_MAIN = null;
        private NpgsqlDataAdapter _daFP0405B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0408B01_MAIN = null;
        private NpgsqlDataAdapter _daFP0408B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0409B01_TAB1 = null;
        private NpgsqlDataAdapter _daFP0409B01_MAIN = null;

        /// <summary>
        /// Second set of adapters over SELECT * on the same MAIN tables, used by the UpdateTabNN
        /// methods that take an untyped DataTable. Because every column is selected, their
        /// generated commands cover every column the table has.
        /// </summary>
        private NpgsqlDataAdapter _daTab05_MAIN = null;
        private NpgsqlDataAdapter _daTab06_MAIN = null;
        private NpgsqlDataAdapter _daTab07_MAIN = null;
        private NpgsqlDataAdapter _daTab08_MAIN = null;
        private NpgsqlDataAdapter _daTab09_MAIN = null;
        private NpgsqlDataAdapter _daTab10_MAIN = null;

        /// <summary>
        /// SELECT * adapters for the TAB1 tables, numbered like the MAIN set above: Tab05 is
        /// FP0405B01_TAB1 and so on up to Tab10 for FP0410B01_TAB1.
        /// </summary>
        private NpgsqlDataAdapter _daTab05_TAB1 = null;
        private NpgsqlDataAdapter _daTab06_TAB1 = null;
        private NpgsqlDataAdapter _daTab07_TAB1 = null;
        private NpgsqlDataAdapter _daTab08_TAB1 = null;
        private NpgsqlDataAdapter _daTab09_TAB1 = null;
        private NpgsqlDataAdapter _daTab10_TAB1 = null;
        /// <summary>
        /// Cache of built commands for GetP04TabByINN, one per table and field pair, with
        /// P04GetMapKeyCmp deciding key equality. Lookups and additions lock the dictionary itself;
        /// Dispose disposes every cached command and empties the cache.
        /// </summary>
        private Dictionary<P04GetTabMapKey, NpgsqlCommand> _CmdGetP04TabByINN = new Dictionary<P04GetTabMapKey, NpgsqlCommand>(new P04GetMapKeyCmp());

        /// <summary>
        /// Nothing is set up here; every adapter and cached command is created on first use.
        /// </summary>
        public MonthPersDataMgr()
        {
        }

        /// <summary>
        /// Disposes each adapter that was created and nulls its field, then disposes the cached
        /// commands and clears the cache. Because the getters create a new adapter whenever a field
        /// is null, the instance can still serve calls after Dispose, building everything again
        /// from scratch.
        /// </summary>
        public void Dispose()
        {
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

            // Every cached command is disposed before Clear drops the references, so none is left
            // undisposed by the clear.
            foreach (var e in _CmdGetP04TabByINN){
                e.Value.Dispose();
            }
            _CmdGetP04TabByINN.Clear();
        }

        /// <summary>
        /// Like the TAB1 adapters, this one calls InitializeDataAdapter on every request, so an
        /// adapter that callers disposed is rebuilt or rebound each time.
        /// </summary>
        private NpgsqlDataAdapter daFP0410B01_MAIN(NpgsqlConnection con)
        {
            // The adapter object is made once and kept in the field; later calls reuse it.
            if (_daFP0410B01_MAIN == null)
            {
                _daFP0410B01_MAIN = new NpgsqlDataAdapter();
            }
            
            // The generated UPDATE and DELETE statements need the table's key among these selected
            // columns, so the list must keep it when columns are added or removed.
            InitializeDataAdapter(con, ref _daFP0410B01_MAIN,
                @"SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,
                             FIRM_NAME, FIRM_EDRPOU, PAGE_SUM, PAGE_SUM_INS, ROWS,
                             FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,
                             FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK
                          FROM FP0410B01_MAIN");

            return _daFP0410B01_MAIN;
        } // private NpgsqlDataAdapter daFP0410B01_MAIN

        /// <summary>
        /// Same pattern for FP0406B01_MAIN; its list carries PAGE_SUM_TOTAL and PAGE_SUM_MAX where
        /// the FP0410B01 list has PAGE_SUM.
        /// </summary>
        private NpgsqlDataAdapter daFP0406B01_MAIN(NpgsqlConnection con)
        {
            if (_daFP0406B01_MAIN == null)
            {
                _daFP0406B01_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daFP0406B01_MAIN,
                @"SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,
                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL,
                                 PAGE_SUM_INS, ROWS, FIRM_RUK, FIRM_RUKINN, FIRM_BUH,
                                 FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX, FIRM_PFUDEPT,
                                 REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK
                          FROM FP0406B01_MAIN");

            return _daFP0406B01_MAIN;
        } // private NpgsqlDataAdapter daFP0406B01_MAIN

        /// <summary>
        /// The adapter is created only when the field is null, but InitializeDataAdapter runs on
        /// every request, so an adapter disposed by the Update methods is rebuilt.
        /// </summary>
        private NpgsqlDataAdapter daFP0406B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0406B01_TAB1 == null)
            {
                _daFP0406B01_TAB1 = new NpgsqlDataAdapter();
            }

                // The alias tab only qualifies the column names; the select still reads a single
                // base table, which the command builder needs, since it can generate commands only
                // for a single-table query.
                InitializeDataAdapter(con, ref _daFP0406B01_TAB1,
                    @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,
                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,
                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,
                                 tab.TAB1_NM, tab.TAB1_FTN
                          FROM FP0406B01_TAB1 tab");

            return _daFP0406B01_TAB1;
        } // private NpgsqlDataAdapter daFP0406B01_TAB1

        /// <summary>
        /// Uses exactly the column set of the FP0406B01_MAIN list, read from FP0407B01_MAIN.
        /// </summary>
        private NpgsqlDataAdapter daFP0407B01_MAIN(NpgsqlConnection con)
        {
            if (_daFP0407B01_MAIN == null)
            {
                _daFP0407B01_MAIN = new NpgsqlDataAdapter();
            }

            InitializeDataAdapter(con, ref _daFP0407B01_MAIN,
                              @"SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR, FORM_TYPE,
                                       FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_TOTAL, PAGE_SUM_INS, ROWS, FIRM_RUK,
                                       FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE, PAGE_SUM_MAX,
                                       FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK
                          FROM FP0407B01_MAIN");

            return _daFP0407B01_MAIN;
        } // private NpgsqlDataAdapter daFP0407B01_MAIN

        /// <summary>
        /// Adds TAB1_PAY_MNTH, TAB1_PAY_YEAR and TAB1_PAY_TP to the FP0406B01_TAB1 column set;
        /// TAB1_PAY_TP is the column GetTab7SumList groups and signs by.
        /// </summary>
        private NpgsqlDataAdapter daFP0407B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0407B01_TAB1 == null)
            {
                _daFP0407B01_TAB1 = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0407B01_TAB1,
                    @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM, tab.TAB1_NUMIDENT,
                                 tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM_TOTAL, tab.TAB1_SUM_INS,
                                 tab.TAB1_OTK, tab.TAB1_EXP, tab.TAB1_SUM_MAX, tab.TAB1_LN,
                                 tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_PAY_MNTH,
                                 tab.TAB1_PAY_YEAR, tab.TAB1_PAY_TP
                          FROM FP0407B01_TAB1 tab");

            return _daFP0407B01_TAB1;
        } // private NpgsqlDataAdapter daFP0407B01_TAB1

        /// <summary>
        /// Carries a single TAB1_SUM amount plus TAB1_START_DT and TAB1_STOP_DT; GetValuesFromTab3
        /// sums the same TAB1_SUM column.
        /// </summary>
        private NpgsqlDataAdapter daFP0410B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0410B01_TAB1 == null)
            {
                _daFP0410B01_TAB1 = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0410B01_TAB1,
                                      @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,
                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC,
                                 tab.TAB1_SUM, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,
                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT
                          FROM FP0410B01_TAB1 tab");
            return _daFP0410B01_TAB1;
        } // private NpgsqlDataAdapter daFP0410B01_TAB1

        /// <summary>
        /// Has no page-sum columns and is the only MAIN list with KR, which FillFormTypeMonthPers
        /// checks for this table alone when deriving FORM_TYPE.
        /// </summary>
        private NpgsqlDataAdapter daFP0405B01_MAIN(NpgsqlConnection con)
        {
            if (_daFP0405B01_MAIN == null)
            {
                _daFP0405B01_MAIN = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0405B01_MAIN,
                    @"SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,
                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, ROWS, FIRM_RUK,
                                 FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN, REP_NMONTH, REP_DATE,
                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK, KR
                          FROM FP0405B01_MAIN");

            return _daFP0405B01_MAIN;
        } // private NpgsqlDataAdapter daFP0405B01_MAIN

        /// <summary>
        /// These TAB1_A columns are the ones FillSP writes: TAB1_A2 from the person's NUM, TAB1_A5
        /// to TAB1_A7 from the split name, and TAB1_A3 and TAB1_A4 from the start and end days;
        /// TAB1_A1 is listed but FillSP leaves it unset.
        /// </summary>
        private NpgsqlDataAdapter daFP0405B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0405B01_TAB1 == null)
            {
                _daFP0405B01_TAB1 = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0405B01_TAB1,
                    @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1,
                             tab.TAB1_A2, tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5,
                             tab.TAB1_A6, tab.TAB1_A7
                       FROM FP0405B01_TAB1 tab");

            return _daFP0405B01_TAB1;
        } // private NpgsqlDataAdapter daFP0405B01_TAB1

        /// <summary>
        /// Like FP0405B01_MAIN this header list has no page-sum columns, but it has no KR either.
        /// </summary>
        private NpgsqlDataAdapter daFP0408B01_MAIN(NpgsqlConnection con)
        {
            if (_daFP0408B01_MAIN == null)
            {
                _daFP0408B01_MAIN = new NpgsqlDataAdapter();
            }

            InitializeDataAdapter(con, ref _daFP0408B01_MAIN,
                @"SELECT CODE, CARDCODE, RECNO, ID_OUT, REP_NYEAR, FIRM_NAME,
                                 FIRM_EDRPOU, FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,
                                 REP_NMONTH, REP_DATE, PAGE_NUM, ROWS, FORM_TYPE,
                                 FIRM_PFUDEPT, REP_NAZV, REP_PERDAT, REP_PERTYP, PK, SK
                          FROM FP0408B01_MAIN");

            return _daFP0408B01_MAIN;
        } // private NpgsqlDataAdapter daFP0408B01_MAIN

        /// <summary>
        /// Lists TAB1_A1 to TAB1_A6, then TAB1_A9 and TAB1_A10 with no TAB1_A7 or TAB1_A8, plus
        /// TAB1_LN, TAB1_NM, TAB1_FTN, TAB1_NORMZ, TAB1_HH, TAB1_MM and TAB1_DAYS; only these reach
        /// the generated commands.
        /// </summary>
        private NpgsqlDataAdapter daFP0408B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0408B01_TAB1 == null)
            {
                _daFP0408B01_TAB1 = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0408B01_TAB1,
                                      @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_A1, tab.TAB1_A2,
                                 tab.TAB1_A3, tab.TAB1_A4, tab.TAB1_A5, tab.TAB1_A6, tab.TAB1_A9,
                                 tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN, tab.TAB1_A10, tab.TAB1_NORMZ,
                                 tab.TAB1_HH, tab.TAB1_MM, tab.TAB1_DAYS
                          FROM FP0408B01_TAB1 tab");

            return _daFP0408B01_TAB1;
        } // private NpgsqlDataAdapter daFP0408B01_TAB1

        /// <summary>
        /// Like the FP0410B01_TAB1 list with TAB1_SUM_MAX added; GetValuesFromTab2 sums that
        /// column.
        /// </summary>
        private NpgsqlDataAdapter daFP0409B01_TAB1(NpgsqlConnection con)
        {
            if (_daFP0409B01_TAB1 == null)
            {
                _daFP0409B01_TAB1 = new NpgsqlDataAdapter();
            }

                InitializeDataAdapter(con, ref _daFP0409B01_TAB1,
                                      @"SELECT tab.CODE, tab.CARDCODE, tab.RECNO, tab.TAB1_ROWNUM,
                                 tab.TAB1_NUMIDENT, tab.TAB1_ZO, tab.TAB1_ZIC, tab.TAB1_SUM,
                                 tab.TAB1_SUM_MAX, tab.TAB1_LN, tab.TAB1_NM, tab.TAB1_FTN,
                                 tab.TAB1_START_DT, tab.TAB1_STOP_DT
                          FROM FP0409B01_TAB1 tab");

            return _daFP0409B01_TAB1;
        } // private NpgsqlDataAdapter daFP0409B01_TAB1

        /// <summary>
        /// This header lists PAGE_SUM and PAGE_SUM_MAX next to PAGE_SUM_INS, the widest set of page
        /// sums among the MAIN lists.
        /// </summary>
        private NpgsqlDataAdapter daFP0409B01_MAIN(NpgsqlConnection con)
        {
            if (_daFP0409B01_MAIN == null)
            {
                _daFP0409B01_MAIN = new NpgsqlDataAdapter();
            }

            InitializeDataAdapter(con, ref _daFP0409B01_MAIN,
                @"SELECT CODE, CARDCODE, RECNO, ID_OUT, PAGE_NUM, REP_NYEAR,
                                 FORM_TYPE, FIRM_NAME, FIRM_EDRPOU, PAGE_SUM_MAX, PAGE_SUM_INS,
                                 ROWS, FIRM_RUK, FIRM_RUKINN, FIRM_BUH, FIRM_BUHINN,
                                 REP_NMONTH, REP_DATE, PAGE_SUM, FIRM_PFUDEPT, REP_NAZV,
                                 REP_PERDAT, REP_PERTYP, PK ,SK
                          FROM FP0409B01_MAIN");

            return _daFP0409B01_MAIN;
        } // private NpgsqlDataAdapter daFP0409B01_MAIN

        /// <summary>
        /// The SELECT * getters follow one pattern: lazy creation and InitializeDataAdapter as
        /// above, but with every column of the table in the generated commands.
        /// </summary>
        private NpgsqlDataAdapter daTab05_MAIN(NpgsqlConnection con)
        {
            if (_daTab05_MAIN == null)
            {
                _daTab05_MAIN = new NpgsqlDataAdapter();
            }
            
            // The select text is fixed on first use; later calls only rebind the connection, so
            // the text can't change for a live adapter.
            InitializeDataAdapter(con, ref _daTab05_MAIN, @"SELECT * FROM FP0405B01_MAIN");
            return _daTab05_MAIN;
        } // private NpgsqlDataAdapter daTab05_MAIN

        private NpgsqlDataAdapter daTab06_MAIN(NpgsqlConnection con)
        {
            if (_daTab06_MAIN == null)
            {
                _daTab06_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab06_MAIN, @"SELECT * FROM FP0406B01_MAIN");
            return _daTab06_MAIN;
        } // private NpgsqlDataAdapter daTab06_MAIN

        private NpgsqlDataAdapter daTab07_MAIN(NpgsqlConnection con)
        {
            if (_daTab07_MAIN == null)
            {
                _daTab07_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab07_MAIN, @"SELECT * FROM FP0407B01_MAIN");
            return _daTab07_MAIN;
        } // private NpgsqlDataAdapter daTab07_MAIN

        private NpgsqlDataAdapter daTab08_MAIN(NpgsqlConnection con)
        {
            if (_daTab08_MAIN == null)
            {
                _daTab08_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab08_MAIN, @"SELECT * FROM FP0408B01_MAIN");
            return _daTab08_MAIN;
        } // private NpgsqlDataAdapter daTab08_MAIN

        private NpgsqlDataAdapter daTab09_MAIN(NpgsqlConnection con)
        {
            if (_daTab09_MAIN == null)
            {
                _daTab09_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab09_MAIN, @"SELECT * FROM FP0409B01_MAIN");
            return _daTab09_MAIN;
        } // private NpgsqlDataAdapter daTab09_MAIN

        private NpgsqlDataAdapter daTab10_MAIN(NpgsqlConnection con)
        {
            if (_daTab10_MAIN == null)
            {
                _daTab10_MAIN = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab10_MAIN, @"SELECT * FROM FP0410B01_MAIN");
            return _daTab10_MAIN;
        } // private NpgsqlDataAdapter daTab10_MAIN

        /// <summary>
        /// TAB1 counterpart of daTab05_MAIN over FP0405B01_TAB1; the getters for 06 to 10 below
        /// repeat it for their own tables.
        /// </summary>
        private NpgsqlDataAdapter daTab05_TAB1(NpgsqlConnection con)
        {
            if (_daTab05_TAB1 == null)
            {
                _daTab05_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab05_TAB1, @"SELECT * FROM FP0405B01_TAB1");
            return _daTab05_TAB1;
        } // private NpgsqlDataAdapter daTab05_TAB1

        private NpgsqlDataAdapter daTab06_TAB1(NpgsqlConnection con)
        {
            if (_daTab06_TAB1 == null)
            {
                _daTab06_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab06_TAB1, @"SELECT * FROM FP0406B01_TAB1");
            return _daTab06_TAB1;
        } // private NpgsqlDataAdapter daTab06_TAB1

        private NpgsqlDataAdapter daTab07_TAB1(NpgsqlConnection con)
        {
            if (_daTab07_TAB1 == null)
            {
                _daTab07_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab07_TAB1, @"SELECT * FROM FP0407B01_TAB1");
            return _daTab07_TAB1;
        } // private NpgsqlDataAdapter daTab07_TAB1

        private NpgsqlDataAdapter daTab08_TAB1(NpgsqlConnection con)
        {
            if (_daTab08_TAB1 == null)
            {
                _daTab08_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab08_TAB1, @"SELECT * FROM FP0408B01_TAB1");
            return _daTab08_TAB1;
        } // private NpgsqlDataAdapter daTab08_TAB1

        private NpgsqlDataAdapter daTab09_TAB1(NpgsqlConnection con)
        {
            if (_daTab09_TAB1 == null)
            {
                _daTab09_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab09_TAB1, @"SELECT * FROM FP0409B01_TAB1");
            return _daTab09_TAB1;
        } // private NpgsqlDataAdapter daTab09_TAB1

        private NpgsqlDataAdapter daTab10_TAB1(NpgsqlConnection con)
        {
            if (_daTab10_TAB1 == null)
            {
                _daTab10_TAB1 = new NpgsqlDataAdapter();
            }
            
            InitializeDataAdapter(con, ref _daTab10_TAB1, @"SELECT * FROM FP0410B01_TAB1");
            return _daTab10_TAB1;
        } // private NpgsqlDataAdapter daTab10_TAB1

        /// <summary>
        /// Accepts a name only if it starts with a letter or underscore and continues with letters,
        /// digits or underscores. FP0406B01_TAB1 passes, while 1TAB, TAB 1 and public.tab fail, so
        /// schema-qualified and quoted names are refused. Null and empty give false before the
        /// regex runs. Used wherever a caller-supplied name is spliced into SQL text.
        /// </summary>
        private static bool IsSafeIdentifier(string name)
        {
            return !String.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// Returns the cached command for a table and field pair, building it on the first request.
        /// The SQL joins the named table to CARD on CARDCODE = CARD.CODE and keeps rows whose card
        /// has the given parent and form and whose named field equals the INN parameter. The names
        /// go into the text itself, so callers check them with IsSafeIdentifier first. The command
        /// is created on the connection of that first call; GetP04TabByINN rebinds it on every use.
        /// </summary>
        private NpgsqlCommand GetCmd_P04TabByINN(NpgsqlConnection con, string table, string field)
        {
            NpgsqlCommand cmd;
            P04GetTabMapKey map_key = new P04GetTabMapKey(table, field);
            // Lookup and Add happen under one lock so two threads asking for the same new key
            // cannot both reach Add, which would throw on the duplicate key.
            lock (_CmdGetP04TabByINN)
            {
                if (!(_CmdGetP04TabByINN.TryGetValue(map_key, out cmd)))
                {
                    // Example: table FP0406B01_TAB1 and field TAB1_NUMIDENT give SELECT
                    // FP0406B01_TAB1.* FROM FP0406B01_TAB1, CARD WHERE CARD.IDPARENT = :pIDParent
                    // AND CARD.FORM = :pFormCode AND FP0406B01_TAB1.CARDCODE = CARD.CODE AND
                    // FP0406B01_TAB1.TAB1_NUMIDENT = :pINN.
                    cmd = new NpgsqlCommand(
                        "SELECT     " +
                        table + ".* FROM     " + table + " ," +
                        @"     CARD WHERE     CARD.IDPARENT = :pIDParent AND     CARD.FORM = :pFormCode AND     [[TABLE]].CARDCODE = CARD.CODE AND     [[TABLE]].[[FIELD]] = :pINN ".Replace("[[TABLE]]", table).Replace("[[FIELD]]", field)
                        , con);
                    _CmdGetP04TabByINN.Add(map_key, cmd);
                }
            }
            return cmd;
        }

        /// <summary>
        /// On the first call for an adapter it builds the select on the given connection and has
        /// NpgsqlCommandBuilder derive delete, insert and update commands; later calls only point
        /// all four commands at the new connection. A null SelectCommand is the only mark of first
        /// use. The adapter itself must not be null, which the getters ensure by creating it first.
        /// </summary>
        private void InitializeDataAdapter(NpgsqlConnection con, ref NpgsqlDataAdapter da, string selectSQL)
        {
            if (da.SelectCommand == null)
            {
                da.SelectCommand = new NpgsqlCommand(selectSQL, con);

                NpgsqlCommandBuilder customCB = new NpgsqlCommandBuilder(da);
                // OverwriteChanges makes the generated UPDATE and DELETE find rows by key columns
                // only instead of by every original value, so a row changed elsewhere since it was
                // read is overwritten rather than reported as a concurrency conflict.
                customCB.ConflictOption = ConflictOption.OverwriteChanges;

                // Taking the commands out of the builder fixes them on the adapter, so later calls
                // can rebind their Connection without building anything again.
                da.DeleteCommand = customCB.GetDeleteCommand();
                da.InsertCommand = customCB.GetInsertCommand();
                da.UpdateCommand = customCB.GetUpdateCommand();
            }
            else
            {
                // The commands still point at the connection of an earlier call, whose using block
                // has closed it, so each one is moved to the new connection before the adapter
                // runs.
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }

        /// <summary>
        /// Writes the table's pending inserts, updates and deletes to FP0410B01_MAIN. GetChanges
        /// returns null when nothing is pending, so an unchanged table opens no connection at all.
        /// UpdatePrepare is given the key column CODE and the table's generator name before
        /// da.Update executes a command per changed row according to its RowState.
        /// </summary>
        public void UpdateFP0410B01_MAIN(ZvitData.MonthPers.FP0410B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0410B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    // Only the message survives: callers get a plain Exception and cannot catch
                    // NpgsqlException or read its SQL state.
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0410B01_MAIN

        /// <summary>
        /// Same steps as UpdateFP0410B01_MAIN against FP0406B01_MAIN; each UpdateFP method pairs
        /// its adapter with the GEN_..._ID name of the same table.
        /// </summary>
        public void UpdateFP0406B01_MAIN(ZvitData.MonthPers.FP0406B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0406B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0406B01_MAIN

        /// <summary>
        /// Writes only FP0406B01_TAB1; the header goes through UpdateFP0406B01_MAIN in a separate
        /// call and connection, with no transaction spanning the two.
        /// </summary>
        public void UpdateFP0406B01_TAB1(ZvitData.MonthPers.FP0406B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0406B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0406B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0406B01_TAB1

        /// <summary>
        /// Same steps for FP0407B01_MAIN with generator GEN_FP0407B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0407B01_MAIN(ZvitData.MonthPers.FP0407B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0407B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0407B01_MAIN

        /// <summary>
        /// Same steps for FP0407B01_TAB1, whose adapter also writes the TAB1_PAY columns.
        /// </summary>
        public void UpdateFP0407B01_TAB1(ZvitData.MonthPers.FP0407B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0407B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0407B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0407B01_TAB1

        /// <summary>
        /// Same steps for FP0409B01_TAB1 with generator GEN_FP0409B01_TAB1_ID.
        /// </summary>
        public void UpdateFP0409B01_TAB1(ZvitData.MonthPers.FP0409B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0409B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0409B01_TAB1

        /// <summary>
        /// Same steps for FP0409B01_MAIN with generator GEN_FP0409B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0409B01_MAIN(ZvitData.MonthPers.FP0409B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0409B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0409B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0409B01_MAIN

        /// <summary>
        /// Same steps for FP0410B01_TAB1 with generator GEN_FP0410B01_TAB1_ID.
        /// </summary>
        public void UpdateFP0410B01_TAB1(ZvitData.MonthPers.FP0410B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0410B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0410B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0410B01_TAB1

        /// <summary>
        /// Same steps for FP0408B01_TAB1; UpdateTab08_TAB1 calls UpdatePrepare with the same
        /// generator name before its own SELECT * adapter writes.
        /// </summary>
        public void UpdateFP0408B01_TAB1(ZvitData.MonthPers.FP0408B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0408B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0408B01_TAB1

        /// <summary>
        /// Same steps for FP0405B01_TAB1, whose adapter covers the columns FillSP also inserts
        /// directly.
        /// </summary>
        public void UpdateFP0405B01_TAB1(ZvitData.MonthPers.FP0405B01_TAB1DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daFP0405B01_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0405B01_TAB1

        /// <summary>
        /// Same steps for FP0405B01_MAIN, including the KR column in the generated commands.
        /// </summary>
        public void UpdateFP0405B01_MAIN(ZvitData.MonthPers.FP0405B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0405B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0405B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0405B01_MAIN

        /// <summary>
        /// Same steps for FP0408B01_MAIN with generator GEN_FP0408B01_MAIN_ID.
        /// </summary>
        public void UpdateFP0408B01_MAIN(ZvitData.MonthPers.FP0408B01_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_MAIN_ID");
                        using (NpgsqlDataAdapter da = daFP0408B01_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateFP0408B01_MAIN

        /// <summary>
        /// Removes the card's FP0408B01_MAIN header only when no FP0408B01_TAB1 row still refers to
        /// the card, then removes the CARD row only when no header is left. Example: a card with 3
        /// TAB1 rows keeps its header and CARD row; with none, both go. The two statements run
        /// without a transaction, so the header delete stays if the card delete fails.
        /// </summary>
        public void DeleteFP0408B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0408B01_MAIN WHERE FP0408B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0408B01_TAB1 WHERE FP0408B01_TAB1.CARDCODE = :CardCode) ";


            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                // One command and one bound parameter serve both statements; only CommandText
                // changes, and both texts use :CardCode.
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    // Runs second so its NOT EXISTS sees the header delete above; in the reverse
                    // order the card would still have its header and never be removed.
                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0408B01_MAIN WHERE FP0408B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0408B01_MAINByCardCode

        /// <summary>
        /// Same two-step delete for FP0406B01: header only without TAB1 rows, then the card only
        /// without a header.
        /// </summary>
        public void DeleteFP0406B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0406B01_MAIN WHERE FP0406B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0406B01_TAB1 WHERE FP0406B01_TAB1.CARDCODE = :CardCode) ";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0406B01_MAIN WHERE FP0406B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0406B01_MAINByCardCode

        /// <summary>
        /// Unlike the other deletes, the FP0400B01 header goes without any TAB1 check; the CARD row
        /// is then removed if no FP0400B01_MAIN row refers to it.
        /// </summary>
        public void DeleteFP0400B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0400B01_MAIN WHERE FP0400B01_MAIN.CARDCODE = :CardCode ";
            
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0400B01_MAIN WHERE FP0400B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0400B01_MAINByCardCode

        /// <summary>
        /// Same two-step delete for FP0405B01, the table FillSP fills; a card with any
        /// FP0405B01_TAB1 rows is left whole.
        /// </summary>
        public void DeleteFP0405B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0405B01_MAIN WHERE FP0405B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0405B01_TAB1 WHERE FP0405B01_TAB1.CARDCODE = :CardCode) ";


            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0405B01_MAIN WHERE FP0405B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0405B01_MAINByCardCode

        /// <summary>
        /// Same two-step delete for FP0407B01.
        /// </summary>
        public void DeleteFP0407B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0407B01_MAIN WHERE FP0407B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0407B01_TAB1 WHERE FP0407B01_TAB1.CARDCODE = :CardCode) ";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0407B01_MAIN WHERE FP0407B01_MAIN.CARDCODE = :CardCode) ";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0407B01_MAINByCardCode

        /// <summary>
        /// Same two-step delete for FP0409B01.
        /// </summary>
        public void DeleteFP0409B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0409B01_MAIN WHERE FP0409B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0409B01_TAB1 WHERE FP0409B01_TAB1.CARDCODE = :CardCode) ";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0409B01_MAIN WHERE FP0409B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0409B01_MAINByCardCode

        /// <summary>
        /// Same two-step delete for FP0410B01.
        /// </summary>
        public void DeleteFP0410B01_MAINByCardCode(long cardcode)
        {
            string sqlcommand =
@" DELETE FROM FP0410B01_MAIN WHERE FP0410B01_MAIN.CARDCODE = :CardCode " +
@" AND NOT EXISTS(SELECT 1 FROM FP0410B01_TAB1 WHERE FP0410B01_TAB1.CARDCODE = :CardCode) ";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = " DELETE FROM CARD WHERE CODE = :CardCode " +
                                      " AND NOT EXISTS(SELECT 1 FROM FP0410B01_MAIN WHERE FP0410B01_MAIN.CARDCODE = :CardCode)";
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void DeleteFP0410B01_MAINByCardCode

        /// <summary>
        /// Returns CODE, OPERTYPE and OPERDATE of the card's CARDJOURNALOPER entries whose OPERTYPE
        /// is 6, 7 or 8, in no set order since the query has no ORDER BY. No match gives an empty
        /// table that still has those three columns, as Load takes the schema from the reader.
        /// </summary>
        public DataTable GetKvtPersonification(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
@" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE " +
@" from CARDJOURNALOPER " +
@" where CARDJOURNALOPER.CARDCODE = :cardcode " +
@" and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        } // public DataTable GetKvtPersonification

        /// <summary>
        /// Lists the cards of one form for an organization and period, each with the form's CODE,
        /// NAME and CHARCODE. The second UNION branch adds one row with null card columns only when
        /// no such card exists, so a form that exists always yields at least one row.
        /// </summary>
        public DataTable GetDocByFormCode(long code, long idorg, int pertype, DateTime perdate)
        {
            DataTable dt = new DataTable();

            #region select text
            // ORDER BY 6 sorts by the sixth output column, CRTDATE, ascending; PostgreSQL puts the
            // placeholder row's null there last. Both branches yield seven columns in the same
            // order, as UNION requires.
            string sqlcommand =
@" SELECT frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, c.CODE as CARDCODE, c.MODDATE, c.CRTDATE, c.STATUS FROM CARD c " +
@" LEFT JOIN FORM frm ON c.FORM=frm.CODE " +
@" WHERE c.FORM = :code " +
@" AND c.IDORG = :idorg " +
@" AND c.PERTYPE = :pertype " +
@" AND c.PERDATE = :perdate " +
@" UNION " +
@" SELECT frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = :code " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = :code " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate) " +
@" ORDER BY 6 ";
            #endregion

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        } // public DataTable GetDocByFormCode

        /// <summary>
        /// Finds or creates the form 5858 card for the organization and period and returns its
        /// code, then makes it the parent of every card of the listed forms in the same period that
        /// has no parent yet.
        /// </summary>
        public long FormatYrl(long idorg, int pertype, DateTime perdate, string edrpouorg, DataTable dt_Sys_Fields)
        {
            long retVal = 0;

            #region select yrl Card Code
            // With several matching cards ExecuteScalar returns the first row, in an order this
            // query leaves open.
            string sqlcommand =
@" SELECT CODE FROM CARD " +
@" WHERE FORM = 5858 " +
@" AND IDORG = :idorg " +
@" AND PERTYPE = :pertype " +
@" AND PERDATE = :perdate";
            #endregion

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    object curCode = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no row matches; only then is a document
                    // created and its FP0400B01_MAIN header inserted.
                    if (curCode == null)
                    {
                        RepDataMgr rdm = new RepDataMgr();

                        // The new card gets form 5858 with the caller's period, organization and
                        // EDRPOU; the value CreateDocument returns becomes the card code used for
                        // the header and the parent link below.
                        DocCrtParam cp = new DocCrtParam();
                        cp.FormCode = 5858;
                        cp.PerDate = perdate;
                        cp.PerType = (EPeriodType)pertype;
                        cp.IDOrg = idorg;
                        cp.OrgEDRPOU = edrpouorg;
                        cp.CtrlSum = -1;

                        curCode = rdm.CreateDocument(cp);

                        // Clearing removes the :idorg, :pertype and :perdate parameters of the
                        // lookup so only the insert's own parameters are sent with the new text.
                        cmd.Parameters.Clear();
                        cmd.CommandText = @"INSERT INTO FP0400B01_MAIN 
                                             (CARDCODE, 
                                              REP_NYEAR, 
                                              FIRM_NAME, 
                                              FIRM_EDRPOU, 
                                              FIRM_RUK, 
                                              FIRM_RUKINN, 
                                              FIRM_BUH, 
                                              FIRM_BUHINN, 
                                              REP_NMONTH, 
                                              REP_DATE,
                                              FIRM_PFUDEPT, 
                                              REP_NAZV, 
                                              REP_PERDAT, 
                                              REP_PERTYP)
                                             VALUES 
                                             (:CARDCODE, 
                                              :REP_NYEAR,
                                              :FIRM_NAME, 
                                              :FIRM_EDRPOU, 
                                              :FIRM_RUK, 
                                              :FIRM_RUKINN, 
                                              :FIRM_BUH, 
                                              :FIRM_BUHINN, 
                                              :REP_NMONTH, 
                                              :REP_DATE,
                                              :FIRM_PFUDEPT, 
                                              :REP_NAZV, 
                                              :REP_PERDAT, 
                                              :REP_PERTYP)";

                        // Company fields come from the first row of dt_Sys_Fields, which must hold
                        // at least one row with FIRM_NAME, FIRM_EDRPOU, FIRM_RUK, FIRM_RUKINN,
                        // FIRM_BUH, FIRM_BUHINN and FIRM_PFUDEPT columns. REP_NYEAR and REP_NMONTH
                        // are taken from perdate, and REP_DATE is the local time of the insert.
                        cmd.Parameters.AddWithValue("CARDCODE", curCode);
                        cmd.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                        cmd.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                        cmd.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                        cmd.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                        cmd.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                        cmd.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                        cmd.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                        cmd.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                        cmd.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                        cmd.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                        cmd.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                        cmd.Parameters.AddWithValue("REP_PERDAT", perdate);
                        cmd.Parameters.AddWithValue("REP_PERTYP", pertype);
                        cmd.ExecuteNonQuery();
                    }

                    // Convert.ToInt64 turns whichever object curCode holds, the scalar read from
                    // CARD or the value CreateDocument returned, into the result.
                    retVal = Convert.ToInt64(curCode);

                    // Linking touches only cards whose IDPARENT is null, so cards already under
                    // this or another parent stay where they are, and calling FormatYrl again for
                    // the same period links only cards added since. The form list is fixed in the
                    // SQL and does not include 5858 itself.
                    NpgsqlCommand cmdyrl1 = new NpgsqlCommand(
                    @" UPDATE CARD SET IDPARENT = :idparent " +
                    @" WHERE IDORG = :idorg " +
                    @" AND PERTYPE = :pertype " +
                    @" AND PERDATE = :perdate " +
                    @" AND IDPARENT IS NULL " +
                    @" AND FORM in (5844, 5850, 5849, 5845, 5859, 5860, 5861, 5862, 5863, 5864) ", con);
                    cmdyrl1.Parameters.AddWithValue("idparent", curCode);
                    cmdyrl1.Parameters.AddWithValue("idorg", idorg);
                    cmdyrl1.Parameters.AddWithValue("pertype", pertype);
                    cmdyrl1.Parameters.AddWithValue("perdate", perdate);
                    cmdyrl1.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retVal;
        } // public long FormatYrl

        /// <summary>
        /// Rebuilds the FP0405B01_TAB1 rows of card cardcode from the organization's PHYSPERSONS
        /// whose DATEADD or DATEEND falls in perdate's month and year, and keeps PHYSPERSONS.SPFU
        /// in step: persons in the old rows get 0 and each inserted person gets 1. All of it,
        /// including header creation and clearing old rows, happens only when the source query
        /// returns at least one row; with none the card stays as it was.
        /// </summary>
        public void FillSP(long cardcode, long idorg, string edrpouorg, int pertype, DateTime perdate, int formtype, DataTable dt_Sys_Fields)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdSrc = new NpgsqlCommand();
                cmdSrc.Connection = con;
                // Form code 5859 is spliced into the first branch as text; every other value in
                // the query is a bound parameter.
                long t5859 = 5859;
                // First branch: persons named in TAB1_A2 of FP0405B01 rows whose header has the
                // given FORM_TYPE and whose card is a 5859 card of the same organization and
                // period. Both branches also require NOTUSED to be 0 or null and a DATEADD or
                // DATEEND in the period's month and year.
                cmdSrc.CommandText =
                @" SELECT " +
                @"  PHYSPERSONS.CODE, " +
                @"  PHYSPERSONS.NUM, " +
                @"  PHYSPERSONS.NAME, " +
                @"  coalesce(PHYSPERSONS.SPFU, 0) SPFU, " +
                @"  PHYSPERSONS.DATEADD, " +
                @"  PHYSPERSONS.DATEEND " +
                @"  FROM PHYSPERSONS, FP0405B01_TAB1 " +
                @"  INNER JOIN FP0405B01_MAIN ON FP0405B01_MAIN.CARDCODE = FP0405B01_TAB1.CARDCODE " +
                @"  WHERE PHYSPERSONS.NUM = FP0405B01_TAB1.TAB1_A2 AND " +
                @"  (FP0405B01_MAIN.FORM_TYPE = :formtype) AND " +
                @"  (PHYSPERSONS.IDORG = :IDOrg) AND " +
                @"  (coalesce(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                @"  (((PHYSPERSONS.DATEADD IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = :PerYear)) OR " +
                @"  ((PHYSPERSONS.DATEEND IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = :PerYear))) AND " +
                @"  ( EXISTS (SELECT NULL FROM CARD WHERE FP0405B01_TAB1.CARDCODE = CARD.CODE and CARD.FORM = " + t5859.ToString() + " AND CARD.PERTYPE = :PerType AND CARD.PERDATE = :PerDate AND CARD.IDORG = :IDOrg))";
                
                // UNION also drops duplicate rows, so a person matched by both branches is
                // returned, and inserted, once.
                cmdSrc.CommandText += @" UNION " +
                    @"  SELECT " +
                    @"  PHYSPERSONS.CODE, " +
                    @"  PHYSPERSONS.NUM, " +
                    @"  PHYSPERSONS.NAME, " +
                    @"  coalesce(PHYSPERSONS.SPFU, 0) SPFU, " +
                    @"  PHYSPERSONS.DATEADD, " +
                    @"  PHYSPERSONS.DATEEND " +
                    @"  FROM PHYSPERSONS " +
                    @"  WHERE (PHYSPERSONS.IDORG = :IDOrg) AND " +
                    @"  (coalesce(PHYSPERSONS.NOTUSED, 0) = 0) AND " +
                    @"  (((PHYSPERSONS.DATEADD IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEADD) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEADD) = :PerYear)) OR " +
                    @"  ((PHYSPERSONS.DATEEND IS NOT NULL) AND (EXTRACT(MONTH FROM PHYSPERSONS.DATEEND) = :PerMonth) AND (EXTRACT(YEAR FROM PHYSPERSONS.DATEEND) = :PerYear)))";

                cmdSrc.Parameters.AddWithValue("IDOrg", idorg);
                cmdSrc.Parameters.AddWithValue("PerDate", perdate);
                cmdSrc.Parameters.AddWithValue("PerType", pertype);
                cmdSrc.Parameters.AddWithValue("formtype", formtype);
                // PerMonth and PerYear are bound once and serve both branches; EXTRACT compares
                // only month and year, so any DATEADD in the period's month of the same year
                // matches whatever its day.
                cmdSrc.Parameters.AddWithValue("PerMonth", perdate.Month);
                cmdSrc.Parameters.AddWithValue("PerYear", perdate.Year);

                NpgsqlDataReader rdr;

                // Reused for every SPFU change: NUM and spfu are set per row while IDOrg stays
                // fixed, so only persons of this organization are touched.
                NpgsqlCommand cmdUpd = new NpgsqlCommand(
                    @" UPDATE PHYSPERSONS SET SPFU = :spfu WHERE " +
                    @" PHYSPERSONS.IDORG = :IDOrg " +
                    @" AND PHYSPERSONS.NUM = :NUM ", con);
                cmdUpd.Parameters.AddWithValue("IDOrg", idorg);
                cmdUpd.Parameters.Add("NUM", NpgsqlTypes.NpgsqlDbType.Varchar);
                cmdUpd.Parameters.Add("spfu", NpgsqlTypes.NpgsqlDbType.Integer);

                // Created without text; its SQL and parameters are added on the first row, and the
                // finally block disposes it even when no row was read.
                NpgsqlCommand cmdIns = new NpgsqlCommand();
                // Marks the row on which the one-time header and cleanup work runs.
                bool first = true;
                try
                {
                    rdr = cmdSrc.ExecuteReader(CommandBehavior.Default);
                    while (rdr.Read())
                    {
                        if (first)
                        {
                            NpgsqlCommand cmdx = new NpgsqlCommand();
                            cmdx.Connection = con;
                            cmdx.CommandText = " SELECT 1 FROM FP0405B01_MAIN " +
                                               " WHERE CARDCODE = :cardcode";
                            cmdx.Parameters.AddWithValue("cardcode", cardcode);
                            // A header already present for the card means an earlier fill exists,
                            // so its TAB1 rows are loaded and removed before new ones are
                            // inserted; without a header a new one is created instead.
                            if (cmdx.ExecuteScalar() != null)
                            {
                                cmdx.Parameters.Clear();

                                cmdx.CommandText = @"SELECT CODE, TAB1_A2 FROM FP0405B01_TAB1 
                                                     WHERE CARDCODE = :cardcode";
                                cmdx.Parameters.AddWithValue("cardcode", cardcode);
                                NpgsqlDataReader rdrx = cmdx.ExecuteReader(CommandBehavior.Default);
                                DataTable sptab = new DataTable();
                                // Loading into sptab fixes the list of old rows before any of them
                                // is deleted through DeleteTab1ByCode's own connection.
                                sptab.Load(rdrx);
                                rdrx.Close();

                                cmdx.Parameters.Clear();
                                cmdx.Parameters.Add("code", NpgsqlTypes.NpgsqlDbType.Bigint);
                                foreach (DataRow sprow in sptab.Rows)
                                {
                                    // Each old row is deleted by CODE under form 5859, which
                                    // DeleteTab1ByCode maps to FP0405B01_TAB1, and the person in
                                    // its TAB1_A2 has SPFU reset to 0; persons reinserted below
                                    // get 1 again.
                                    DeleteTab1ByCode(Convert.ToInt64(sprow["CODE"]), 5859);
                                    cmdUpd.Parameters["NUM"].Value = sprow["TAB1_A2"];
                                    cmdUpd.Parameters["spfu"].Value = 0;
                                    cmdUpd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // No header exists yet, so one is created. FORM_TYPE is written as
                                // the formtype passed, and company details come from
                                // the first row of dt_Sys_Fields. That table must hold at least
                                // one row, or the Rows[0] access throws.
                                cmdx.CommandText = "INSERT INTO FP0405B01_MAIN " +
                                                    @" (CARDCODE, " +
                                                    @"  REP_NYEAR, " +
                                                    @"  FORM_TYPE, " +
                                                    @"  FIRM_NAME, " +
                                                    @"  FIRM_EDRPOU, " +
                                                    @"  FIRM_RUK, " +
                                                    @"  FIRM_RUKINN, " +
                                                    @"  FIRM_BUH, " +
                                                    @"  FIRM_BUHINN, " +
                                                    @"  REP_NMONTH, " +
                                                    @"  REP_DATE, " +
                                                    @"  FIRM_PFUDEPT, " +
                                                    @"  REP_NAZV, " +
                                                    @"  REP_PERDAT, " +
                                                    @"  REP_PERTYP) " +
                                                    @" VALUES " +
                                                    @" (:CARDCODE, " +
                                                    @"  :REP_NYEAR, " +
                                                    @"  :FORM_TYPE, " +
                                                    @"  :FIRM_NAME, " +
                                                    @"  :FIRM_EDRPOU, " +
                                                    @"  :FIRM_RUK, " +
                                                    @"  :FIRM_RUKINN, " +
                                                    @"  :FIRM_BUH, " +
                                                    @"  :FIRM_BUHINN, " +
                                                    @"  :REP_NMONTH, " +
                                                    @"  :REP_DATE, " +
                                                    @"  :FIRM_PFUDEPT, " +
                                                    @"  :REP_NAZV," +
                                                    @"  :REP_PERDAT, " +
                                                    @"  :REP_PERTYP)";

                                cmdx.Parameters.AddWithValue("CARDCODE", cardcode);
                                cmdx.Parameters.AddWithValue("REP_NYEAR", perdate.Year);
                                cmdx.Parameters.AddWithValue("FORM_TYPE", formtype);
                                cmdx.Parameters.AddWithValue("FIRM_NAME", dt_Sys_Fields.Rows[0]["FIRM_NAME"]);
                                cmdx.Parameters.AddWithValue("FIRM_EDRPOU", dt_Sys_Fields.Rows[0]["FIRM_EDRPOU"]);
                                cmdx.Parameters.AddWithValue("FIRM_RUK", dt_Sys_Fields.Rows[0]["FIRM_RUK"]);
                                cmdx.Parameters.AddWithValue("FIRM_RUKINN", dt_Sys_Fields.Rows[0]["FIRM_RUKINN"]);
                                cmdx.Parameters.AddWithValue("FIRM_BUH", dt_Sys_Fields.Rows[0]["FIRM_BUH"]);
                                cmdx.Parameters.AddWithValue("FIRM_BUHINN", dt_Sys_Fields.Rows[0]["FIRM_BUHINN"]);
                                cmdx.Parameters.AddWithValue("REP_NMONTH", perdate.Month);
                                cmdx.Parameters.AddWithValue("REP_DATE", DateTime.Now);
                                cmdx.Parameters.AddWithValue("FIRM_PFUDEPT", dt_Sys_Fields.Rows[0]["FIRM_PFUDEPT"]);
                                cmdx.Parameters.AddWithValue("REP_NAZV", DBNull.Value);
                                cmdx.Parameters.AddWithValue("REP_PERDAT", perdate);
                                cmdx.Parameters.AddWithValue("REP_PERTYP", pertype);
                                cmdx.ExecuteNonQuery();
                            }

                            // The insert text and parameter slots are set up once; each row
                            // afterwards only changes the values.
                            cmdIns.CommandText = "INSERT INTO FP0405B01_TAB1 " +
                                                @" (CARDCODE, " +
                                                @"  TAB1_A2, " +
                                                @"  TAB1_A5, " +
                                                @"  TAB1_A6, " +
                                                @"  TAB1_A7, " +
                                                @"  TAB1_A3, " +
                                                @"  TAB1_A4) " +
                                                @" VALUES " +
                                                @" (:cardcode, " +
                                                @"  :inn, " +
                                                @"  :surname, " +
                                                @"  :name, " +
                                                @"  :secondname, " +
                                                @"  :daybeg, " +
                                                @"  :dayend) ";
                            cmdIns.Connection = con;
                            // The card code is bound once here, as every inserted row belongs to
                            // the same card.
                            cmdIns.Parameters.AddWithValue("cardcode", cardcode);
                            cmdIns.Parameters.Add("inn", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdIns.Parameters.Add("surname", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdIns.Parameters.Add("name", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdIns.Parameters.Add("secondname", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdIns.Parameters.Add("daybeg", NpgsqlTypes.NpgsqlDbType.Varchar);
                            cmdIns.Parameters.Add("dayend", NpgsqlTypes.NpgsqlDbType.Varchar);
                        }
                        // Cleared after the setup so later rows go straight to filling values.
                        first = false;
                        cmdIns.Parameters["inn"].Value = rdr["NUM"];

                        // Splits NAME at spaces: the part before the first space is the surname,
                        // the next part the name, and everything after the second space the second
                        // name. Traces: Aaa Bbb Ccc gives Aaa, Bbb, Ccc; Aaa Bbb gives Aaa, Bbb
                        // and an empty second name; Aaa alone gives only a surname; Aaa Bbb Ccc
                        // Ddd leaves Ccc Ddd as the second name.
                        string surname = String.Empty;
                        string name = String.Empty;
                        string secondname = String.Empty;
                        string fullname = rdr["NAME"].ToString();
                        int spaceIndex = fullname.IndexOf(' ');
                        surname = fullname;
                        if (spaceIndex != -1)
                        {
                            surname = surname.Remove(spaceIndex).Trim();
                            // Remove(0, spaceIndex) keeps the separating space and Trim drops it,
                            // so the next IndexOf is measured on the trimmed rest of the name.
                            fullname = fullname.Remove(0, spaceIndex).Trim();
                            name = fullname;
                            spaceIndex = name.IndexOf(' ');
                            if (spaceIndex != -1)
                            {
                                name = name.Remove(spaceIndex).Trim();
                                fullname = fullname.Remove(0, spaceIndex).Trim();
                                secondname = fullname.Trim();
                            }
                        }
                        cmdIns.Parameters["surname"].Value = surname;
                        cmdIns.Parameters["name"].Value = name;
                        cmdIns.Parameters["secondname"].Value = secondname;

                        DateTime dateDateAdd;
                        // The day is written only when DATEADD lies in perdate's month and year; a
                        // person selected for DATEEND alone can have a DATEADD from another month,
                        // which then stores null. Example: a DATEADD on day 15 of the period's
                        // month stores 15.
                        if (rdr["DATEADD"] != DBNull.Value &&
                           DateTime.TryParse(rdr["DATEADD"].ToString(), out  dateDateAdd) &&
                           dateDateAdd.Month == perdate.Month &&
                           dateDateAdd.Year == perdate.Year)
                        {
                            cmdIns.Parameters["daybeg"].Value = dateDateAdd.Day;
                        }
                        else
                        {
                            cmdIns.Parameters["daybeg"].Value = DBNull.Value;
                        }

                        DateTime dateDateEnd;
                        // Same rule for DATEEND: a person who started this month but ends in a
                        // later month gets a null end day.
                        if (rdr["DATEEND"] != DBNull.Value &&
                         DateTime.TryParse(rdr["DATEEND"].ToString(), out  dateDateEnd) &&
                         dateDateEnd.Month == perdate.Month &&
                         dateDateEnd.Year == perdate.Year)
                        {
                            cmdIns.Parameters["dayend"].Value = dateDateEnd.Day;
                        }
                        else
                        {
                            cmdIns.Parameters["dayend"].Value = DBNull.Value;
                        }
                        // The row is inserted before SPFU is set, so if the insert fails that
                        // person's SPFU keeps its earlier value.
                        cmdIns.ExecuteNonQuery();

                        cmdUpd.Parameters["NUM"].Value = rdr["NUM"];
                        cmdUpd.Parameters["spfu"].Value = 1;
                        cmdUpd.ExecuteNonQuery();
                    }
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
                finally
                {
                    // The three commands are disposed whether the loop finished or threw; the
                    // connection is closed by the enclosing using block.
                    cmdSrc.Dispose();
                    cmdIns.Dispose();
                    cmdUpd.Dispose();
                }
            }
        } // public void FillSP

        /// <summary>
        /// Наявність таблиці за поточний місяць
        /// </summary>
        public long ExistsDoc(long idorg, int formcode, int pertype, int formtype, DateTime perdate)
        {
            // Returns the code of a card of formcode for the organization and period whose SENDSTT
            // is in the listed set, or 0. Form 5858 is checked on CARD alone; the other forms also
            // need a joined MAIN header whose FORM_TYPE equals formtype. Any form code outside the
            // switch returns 0 without querying.
            long retVal = 0;

            #region формування запиту
            string MainTabName = string.Empty;
            bool bCheckFormType = true;
            bool bJoin = true;
            switch (formcode)
            {
                // 5858 gets neither the join nor the FORM_TYPE test, so formtype is ignored for
                // it.
                case 5858:
                    MainTabName = "FP0400B01_MAIN";
                    bCheckFormType = false;
                    bJoin = false;
                    break;
                case 5859: MainTabName = "FP0405B01_MAIN"; break;
                case 5860: MainTabName = "FP0406B01_MAIN"; break;
                case 5861: MainTabName = "FP0407B01_MAIN"; break;
                case 5862: MainTabName = "FP0408B01_MAIN"; break;
                case 5863: MainTabName = "FP0409B01_MAIN"; break;
                case 5864: MainTabName = "FP0410B01_MAIN"; break;
            }

            if (String.IsNullOrEmpty(MainTabName))
            {
                return retVal;
            }

            string sql_join = string.Empty;
            if (bJoin)
            {
                // The alias main is what the FORM_TYPE condition below refers to, so
                // bCheckFormType may only be true while bJoin is true.
                sql_join = " INNER JOIN " + MainTabName + " main ON main.CARDCODE = card.CODE ";
            }

            string sqlcommand =
                @" SELECT card.CODE FROM CARD card " + sql_join +
                @" WHERE card.IDORG = :idorg " +
                @" AND card.PERTYPE = :pertype " +
                @" AND card.PERDATE = :perdate " +
                @" AND card.FORM = :formcode " +
                @" AND card.SENDSTT in (0, 1, 2, 3, 4, 5, 11, 12, 14, 15, 16) ";

            if (bCheckFormType)
            {
                sqlcommand += @" AND main.FORM_TYPE = :formtype";
            }
            #endregion

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("formcode", formcode);
                cmd.Parameters.AddWithValue("pertype", pertype);
                // The formtype parameter is bound only when the SQL text names it.
                if (bCheckFormType)
                {
                    cmd.Parameters.AddWithValue("formtype", formtype);
                }
                cmd.Parameters.AddWithValue("perdate", perdate);
                try
                {
                    object curCode = cmd.ExecuteScalar();
                    // Several matching cards give the first row returned, in an order the query
                    // leaves open.
                    if (curCode != null && curCode != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(curCode);
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }

            return retVal;
        } // public long ExistsDoc

        /// <summary>
        /// Loads the card's MAIN header rows into a new typed DataTable of the matching kind, so
        /// the result can be cast to FP0405B01_MAINDataTable and its siblings. Only form codes 5859
        /// to 5864 are mapped, and callers pass one of them.
        /// </summary>
        public DataTable GetTableMainByCardCode(long code, int formcode)
        {
            DataTable dt = null;

            string cmd_tname = string.Empty;
            switch (formcode)
            {
                case 5859:
                    cmd_tname = "FP0405B01_MAIN";
                    dt = new FP0405B01_MAINDataTable();
                    break;
                case 5860:
                    cmd_tname = "FP0406B01_MAIN";
                    dt = new FP0406B01_MAINDataTable();
                    break;
                case 5861:
                    cmd_tname = "FP0407B01_MAIN";
                    dt = new FP0407B01_MAINDataTable();
                    break;
                case 5862:
                    cmd_tname = "FP0408B01_MAIN";
                    dt = new FP0408B01_MAINDataTable();
                    break;
                case 5863:
                    cmd_tname = "FP0409B01_MAIN";
                    dt = new FP0409B01_MAINDataTable();
                    break;
                case 5864:
                    cmd_tname = "FP0410B01_MAIN";
                    dt = new FP0410B01_MAINDataTable();
                    break;
            }

            string sqlcommand = " SELECT * FROM " + cmd_tname + " WHERE CARDCODE = :code";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);

                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    // Load fills the typed table's predefined columns from the SELECT * result by
                    // column name.
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                    // throw; rethrows the NpgsqlException unchanged, unlike most methods here,
                    // which wrap its message.
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }

            return dt;
        } // public DataTable GetTableMainByCardCode

        /// <summary>
        /// Looks in the form's TAB1 table for a row whose CANCELCODE equals code, that is a row
        /// pointing at the given row, and returns that row's CODE, with its card code through
        /// cardcode. No match or an unmapped form code returns 0.
        /// </summary>
        public long CheckRowBeforeDeleteCanceled(long code, int formcode, out long cardcode)
        {
            long retVal = 0;
            cardcode = 0;

            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return retVal;
            }

            string sqlcommand = " SELECT CODE FROM " + tabName + " WHERE CANCELCODE = :code";
            
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object curCode = cmd.ExecuteScalar();
                    if (curCode != null && curCode != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(curCode);
                        cardcode = GetCardCodeByCode(retVal, formcode);
                    }
                    cardcode = GetCardCodeByCode(retVal, formcode);
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retVal;
        } // public long CheckRowBeforeDeleteCanceled

        /// <summary>
        /// The reverse lookup: reads the CANCELCODE stored on row code and returns it, with the
        /// card code of the row it names. Example: row 10 with CANCELCODE 7 returns 7 and the
        /// CARDCODE of row 7; a null CANCELCODE returns 0 and leaves cardcode at 0.
        /// </summary>
        public long CheckRowBeforeDeleteBegined(long code, int formcode, out long cardcode)
        {
            long retVal = 0;
            cardcode = 0;

            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return retVal;
            }

            string sqlcommand = " SELECT CANCELCODE FROM " + tabName + " WHERE CODE = :code";
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object curCode = cmd.ExecuteScalar();
                    if (curCode != null && curCode != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(curCode);
                        cardcode = GetCardCodeByCode(retVal, formcode);
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retVal;
        } // public long CheckRowBeforeDeleteBegined

        /// <summary>
        /// Returns the CARDCODE of the TAB1 row with the given CODE in the form's table, or 0 when
        /// the form is unmapped, the row is missing or its CARDCODE is null.
        /// </summary>
        public long GetCardCodeByCode(long code, int formcode)
        {
            long retVal = 0;

            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return retVal;
            }

            string sqlcommand = "SELECT CARDCODE FROM " + tabName + " WHERE CODE = :code";
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    object cardcode = cmd.ExecuteScalar();
                    if (cardcode != null && cardcode != DBNull.Value)
                    {
                        retVal = Convert.ToInt64(cardcode);
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retVal;
        } // public long GetCardCodeByCode

        /// <summary>
        /// Sets one card's IDPARENT; an unknown cardcode updates nothing and raises no error.
        /// </summary>
        public void UpdateCARDIdParent(long cardcode, long idparent)
        {
            string sqlcommand =
            @" UPDATE CARD SET IDPARENT = :idparent " +
            @" WHERE CODE = :cardcode ";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateCARDIdParent

        /// <summary>
        /// Moves every TAB1 row of cardcode_old onto cardcode, then removes the old card's header
        /// and CARD row through the matching DeleteFP..._MAINByCardCode, whose TAB1 check now
        /// passes because no rows remain on the old card. Unmapped form codes return before any SQL
        /// runs.
        /// </summary>
        public void UpdateTab1CardCode(long cardcode, long cardcode_old, int formcode)
        {
            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return;
            }

            // RECNO = CODE sets each moved row's RECNO to its own CODE value; a row with CODE 501
            // gets RECNO 501, so moved rows no longer keep the numbers they had under the old
            // card.
            string sqlcommand =
                "UPDATE " + tabName + " SET CARDCODE=:cardcode, RECNO = CODE WHERE CARDCODE = :cardcode_old";
            
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.Parameters.AddWithValue("cardcode_old", cardcode_old);
                try
                {
                    cmd.ExecuteNonQuery();
                    // The delete methods open their own connections and run after this update has
                    // been applied on its own, with no transaction joining the two steps.
                    switch (formcode)
                    {
                        case 5859: DeleteFP0405B01_MAINByCardCode(cardcode_old); break;
                        case 5860: DeleteFP0406B01_MAINByCardCode(cardcode_old); break;
                        case 5861: DeleteFP0407B01_MAINByCardCode(cardcode_old); break;
                        case 5862: DeleteFP0408B01_MAINByCardCode(cardcode_old); break;
                        case 5863: DeleteFP0409B01_MAINByCardCode(cardcode_old); break;
                        case 5864: DeleteFP0410B01_MAINByCardCode(cardcode_old); break;
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        } // public void UpdateTab1CardCode

        /// <summary>
        /// Deletes one TAB1 row by CODE in the form's table; unmapped form codes do nothing. FillSP
        /// calls it with 5859 while clearing old rows.
        /// </summary>
        public void DeleteTab1ByCode(long code, int formcode)
        {

            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return;
            }

            string sqlcommand =
                "DELETE FROM " + tabName + " WHERE CODE = :code";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        } // public void DeleteTab1ByCode

        /// <summary>
        /// Deletes all TAB1 rows of the card in the form's table; the header and CARD row stay in
        /// place.
        /// </summary>
        public void DeleteTab1ByCardCode(long cardcode, int formcode)
        {

            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return;
            }

            string sqlcommand =
                "DELETE FROM " + tabName + " WHERE CARDCODE = :cardcode";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
                finally
                {
                    cmd.Dispose();
                }
            }
        } // public void DeleteTab1ByCardCode

        /// <summary>
        /// Returns CODE and FORM of the child cards of the given card whose STATUS is 2, sorted by
        /// the form's CHARCODE; the parameter named cardcode is the parent's code.
        /// </summary>
        public DataTable GetVerifyCardCodesByIdParent(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
            @" SELECT CARD.CODE, FORM FROM CARD " +
            @" INNER JOIN FORM ON CARD.FORM=FORM.CODE " +
            @" WHERE IDPARENT = :idparent AND " +
            @" CARD.STATUS = 2 " +
            @" ORDER BY FORM.CHARCODE";
            
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("idparent", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        } // public DataTable GetVerifyCardCodesByIdParent

        /// <summary>
        /// Returns the card's TAB1 row count as text. An unmapped form code gives "*" instead of a
        /// number, which differs from the "0" of a card with no rows.
        /// </summary>
        public string GetRowsCount(int formcode, long cardcode)
        {
            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return "*";
            }

            string sqlcommand = "SELECT count(*) FROM " + tabName +
                                    @" WHERE CARDCODE = :pCardCode";
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                object rows_count = null;
                try
                {
                    rows_count = cmd.ExecuteScalar();
                }
                catch (NpgsqlException p_e)
                {
                    throw new Exception(p_e.Message);
                }
                finally
                {
                    cmd.Dispose();
                }

                // count(*) always returns one row, so the "0" below is reached only if
                // ExecuteScalar gives null.
                if (rows_count != null)
                {
                    return rows_count.ToString();
                }
            }
            return "0";
        } // public string GetRowsCount

        /// <summary>
        /// Builds the report's tree nodes under card idparent: for each of eleven forms it returns
        /// that form's cards in the organization and period that hang under idparent, or one
        /// placeholder row with null card columns when there are none. The 5858 branch instead
        /// selects the parent card itself by CODE = idparent and shows a fixed label in place of
        /// the form name.
        /// </summary>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent)
        {
            DataTable dt = new DataTable();

            #region select text
            // ID fixes node order, as ORDER BY 1 sorts by it: 1 for 5858, 2 for 5844, 3 for 5850,
            // 4 for 5849, 5 for 5845, then 6 to 11 for 5859 to 5864. Branches for 5859 to 5864
            // join their MAIN table for FORM_TYPE; the others return null there and for IDPARENT.
            // Every branch yields nine columns in the same order, as UNION requires.
            string sqlcommand =
@" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0409B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5863 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " + 
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5863 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5863 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0407B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5861 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " + 
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5861 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5861 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0408B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5862 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5862 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5862 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0410B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5864 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5864 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5864 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0406B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5860 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5860 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5860 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , main.FORM_TYPE, crd.IDPARENT from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" left join FP0405B01_MAIN main on main.CARDCODE = crd.CODE " +
@" where frm.CODE = 5859 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5859 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5859 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , null, null from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" where frm.CODE = 5845 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5845 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5845 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , null, null from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" where frm.CODE = 5849 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5849 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5849 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , null, null from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" where frm.CODE = 5850 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5850 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5850 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , null, null from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" where frm.CODE = 5844 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.IDPARENT = :idparent " +
@" UNION " +
@" SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5844 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5844 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.IDPARENT = :idparent) " +
@" UNION " +
@" select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS             , null, null from FORM frm " +
@" left join CARD crd on crd.FORM = frm.CODE " +
@" where frm.CODE = 5858 " +
@" and crd.IDORG = :idorg " +
@" and crd.PERTYPE = :pertype " +
@" and crd.PERDATE = :perdate " +
@" and crd.CODE = :idparent " +
@" UNION " +
@" SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
@" WHERE frm.CODE = 5858 " +
@" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 5858 " +
@"                   AND CARD.IDORG = :idorg " +
@"                   AND CARD.PERTYPE = :pertype " +
@"                   AND CARD.PERDATE = :perdate " +
@"                   and CARD.CODE = :idparent) " +
@" ORDER BY 1";
            #endregion

            // Each named parameter is bound once and serves every place the long query uses it.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("idparent", idparent);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        }

        public bool CheckTab6_8Exp(long idorg, int pertype, DateTime perdate, long yrlcardcode)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Counts rows for the card in any table with a valid name. An invalid name gives 0, and
        /// database errors are passed to the caller.
        /// </summary>
        public int GetRowsCount(long card_code, string table_name)
        {
            int retval = 0;
            if (!IsSafeIdentifier(table_name)) return 0;
            // The table name enters the text only after IsSafeIdentifier accepted it; the card
            // code stays a bound parameter.
            string sqlcommand = string.Format(
                @"SELECT COUNT(*) FROM {0} WHERE CARDCODE=:CardCode", table_name);
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", card_code);
                try
                {
                    object ocnt = cmd.ExecuteScalar();
                    if (ocnt == null) return 0;
                    // count returns a bigint that Convert.ToInt32 narrows; a count above
                    // Int32.MaxValue would throw OverflowException.
                    retval = Convert.ToInt32(ocnt); 
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retval;
        } // public int GetRowsCount

        /// <summary>
        /// An invalid name gives an empty table with no columns.
        /// </summary>
        public DataTable GetMainTable(long card_code, string table_name)
        {
            DataTable retval = new DataTable();
            if (!IsSafeIdentifier(table_name)) return retval;
            // No column list: the result carries whatever columns the named table has.
            string sqlcommand = string.Format(
                @"SELECT * FROM {0} WHERE CARDCODE=:CardCode", table_name);
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CardCode", card_code);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    retval.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return retval;
        } // public DataTable GetMainTable

        /// <summary>
        /// Sets the start page number and ID_OUT on every row of the card in the named table.
        /// Database errors are passed to the caller.
        /// </summary>
        public void UpdateStartPage(long card_code, long start_page, string table_name, object id_out)
        {
            // A rejected name returns without updating anything or raising an error.
            if (!IsSafeIdentifier(table_name)) return;
            string sqlcommand = string.Format(
                @"UPDATE {0} SET PAGE_NUM=:PageNum, ID_OUT = :id_out WHERE CARDCODE=:CardCode", table_name);
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("CardCode", card_code);
                cmd.Parameters.AddWithValue("PageNum", start_page);
                // id_out is typed object, so AddWithValue infers the parameter type from whatever
                // value the caller passes.
                cmd.Parameters.AddWithValue("id_out", id_out);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateStartPage

        /// <summary>
        /// Returns the code of the most recently created card of the given form for the
        /// organization and period, counting only cards created strictly after crtdate, or 0 if
        /// there are none.
        /// </summary>
        public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate)
        {
            long retVal = 0;
            #region select text

            string sqlcommand =
                @" select CODE from CARD " +
                @" where IDORG = :idorg " +
                @" and PERTYPE = :pertype " +
                @" and PERDATE = :perdate " +
                @" and FORM = :form " +
                @" and CRTDATE > :crtdate " +
                @" order by CRTDATE "; // останнє (сортування за зростання)
            #endregion

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("form", form);
                cmd.Parameters.AddWithValue("crtdate", crtdate);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    DataTable dt = new DataTable();
                    dt.Load(rdr);

                    if (dt.Rows.Count > 0)
                    {
                        // Example: three later cards load oldest first, so Rows[2] is the newest;
                        // a card created exactly at crtdate is excluded by the strict comparison.
                        retVal = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["CODE"]);
                    }
                }
                catch(NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return retVal;
        } // public long GetLastYrl

        /// <summary>
        /// Sums the FP0406B01 amounts per TAB1_ZO value for the card, ordered by TAB1_ZO. Errors
        /// are passed to the caller.
        /// </summary>
        public DataTable GetTab6SumList(long card_code)
        {
            DataTable dt = new DataTable();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = con.CreateCommand())
            {
                // sum skips null amounts, so a group whose amounts are all null gets a null sum;
                // rows with a null TAB1_ZO form their own group, which ascending order puts last.
                cmd.CommandText =
                    @"SELECT TAB1_ZO, sum(TAB1_SUM_TOTAL) SUM_TOTAL, sum(TAB1_SUM_MAX) SUM_MAX,
                             sum(TAB1_SUM_INS) SUM_INS 
                      FROM FP0406B01_TAB1
                      WHERE FP0406B01_TAB1.CARDCODE = :pCardCode
                      GROUP BY TAB1_ZO ORDER BY TAB1_ZO";
                cmd.Parameters.AddWithValue("pCardCode", card_code);

                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        } // public DataTable GetTab6SumList

        /// <summary>
        /// Counts distinct TAB1_NUMIDENT values among the card's FP0406B01_TAB1 rows with TAB1_OTK
        /// 1, as one row with column CNT. A database error is swallowed and yields an empty table
        /// with no CNT column, so callers reading Rows[0] need to check the row count first.
        /// </summary>
        public DataTable GetTab6TAB1_OTK1(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                @" FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);

                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab6TAB1_OTK1

        /// <summary>
        /// Same count with TAB1_ZIC 2 required as well; a row with OTK 1 but a null ZIC is not
        /// counted.
        /// </summary>
        public DataTable GetTab6TAB1_OTK1ANDTAB1_ZIC2(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT" +
                @" FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab6TAB1_OTK1ANDTAB1_ZIC2

        /// <summary>
        /// Distinct identifiers over all the card's rows with no condition, so a person on several
        /// rows counts once: rows for A, A and B give CNT 2.
        /// </summary>
        public DataTable GetTab6byCardcode(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                @" FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode";
            
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab6byCardcode

        /// <summary>
        /// coalesce treats a null TAB1_OTK as 0, so rows with no flag count here while the OTK = 1
        /// queries skip them; the two counts need not add up to GetTab6byCardcode, since one
        /// identifier may have rows of both kinds.
        /// </summary>
        public DataTable GetTab6TAB1_OTK0(long cardcode)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                @" FROM FP0406B01_TAB1 WHERE CARDCODE = :pCardCode AND coalesce(TAB1_OTK, 0) = 0";

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab6TAB1_OTK0

        /// <summary>
        /// Counts distinct identifiers with TAB1_OTK 1 in the FP0407B01 card, leaving out those
        /// that also have an OTK 1 row in FP0406B01 card cardcode6. Example: FP0407B01 identifiers
        /// A, B and C with FP0406B01 identifier A give CNT 2. A cardcode6 of 0 or less skips the
        /// exclusion. Database errors give an empty table.
        /// </summary>
        public DataTable GetTab7TAB1_OTK1(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT" +
                @" FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1";

            if (cardcode6 > 0)
            {
                // The subquery refers to the outer row through the unaliased table name
                // FP0407B01_TAB1.
                sqlcommand += @" AND NOT EXISTS 
                                (SELECT NULL
                                 FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT
                                       AND FP0406B01_TAB1.CARDCODE = :pT6CODE
                                       AND FP0406B01_TAB1.TAB1_OTK = 1)";
            }

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                // pT6CODE is bound only together with the NOT EXISTS text that uses it.
                if (cardcode6 > 0)
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab7TAB1_OTK1

        /// <summary>
        /// The exclusion matches on the same OTK 1 and ZIC 2 pair, so an identifier that appears in
        /// FP0406B01 with another ZIC is still counted.
        /// </summary>
        public DataTable GetTab7TAB1_OTK1TAB1_ZIC2(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT" +
                @" FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND TAB1_OTK = 1 AND TAB1_ZIC = 2";

            if (cardcode6 > 0)
            {
                sqlcommand += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT
                                       AND FP0406B01_TAB1.CARDCODE = :pT6CODE
                                       AND FP0406B01_TAB1.TAB1_OTK = 1
                                       AND FP0406B01_TAB1.TAB1_ZIC = 2)";
            }

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab7TAB1_OTK1TAB1_ZIC2

        /// <summary>
        /// Here any FP0406B01 row of the identifier in card cardcode6 excludes it, whatever that
        /// row's flags.
        /// </summary>
        public DataTable GetTab7byCardcode(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();

            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT" +
                @" FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode";

            if (cardcode6 > 0)
            {
                sqlcommand += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT 
                                       AND FP0406B01_TAB1.CARDCODE = :pT6CODE)";
            }
            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab7byCardcode

        /// <summary>
        /// Both sides treat a null TAB1_OTK as 0, so an identifier with an unflagged FP0406B01 row
        /// is excluded.
        /// </summary>
        public DataTable GetTab7TAB1_OTK0(long cardcode7, long cardcode6)
        {
            DataTable dt = new DataTable();
            string sqlcommand =
                @" SELECT COUNT(DISTINCT TAB1_NUMIDENT) CNT " +
                @" FROM FP0407B01_TAB1 WHERE CARDCODE = :pCardCode AND coalesce(TAB1_OTK, 0) = 0";

            if (cardcode6 > 0)
            {
                sqlcommand += @" AND NOT EXISTS 
                                (SELECT NULL FROM FP0406B01_TAB1
                                 WHERE FP0406B01_TAB1.TAB1_NUMIDENT = FP0407B01_TAB1.TAB1_NUMIDENT 
                                       AND FP0406B01_TAB1.CARDCODE = :pT6CODE
                                       AND coalesce(FP0406B01_TAB1.TAB1_OTK, 0) = 0)";
            }

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con))
            {
                cmd.Parameters.AddWithValue("pCardCode", cardcode7);
                if (cardcode6 > 0)
                {
                    cmd.Parameters.AddWithValue("pT6CODE", cardcode6);
                }

                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                }
            }
            return dt;
        } // public DataTable GetTab7TAB1_OTK0

        /// <summary>
        /// With group_field exactly "ZO" it sums per TAB1_ZO over pay types 1, 2, 3, 6 and 9 only,
        /// subtracting type 6 amounts: a ZO group with a type 1 total of 100 and a type 6 total of
        /// 30 yields SUM_TOTAL 70. Any other value groups per TAB1_PAY_TP over all rows with no
        /// sign change. The comparison is case-sensitive, so "zo" takes the second branch.
        /// </summary>
        public DataTable GetTab7SumList(long card_code, string group_field)
        {
            DataTable dt = new DataTable();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = con.CreateCommand())
            {
                if (group_field == "ZO")
                {
                    cmd.CommandText =
                        @"SELECT TAB1_ZO,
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
                    cmd.CommandText =
                        @"SELECT TAB1_PAY_TP,
                                 sum(TAB1_SUM_TOTAL) SUM_TOTAL,
                                 sum(TAB1_SUM_MAX) SUM_MAX,
                                  sum(TAB1_SUM_INS) SUM_INS
                          FROM FP0407B01_TAB1
                          WHERE FP0407B01_TAB1.CARDCODE = :pCardCode
                          GROUP BY TAB1_PAY_TP ORDER BY TAB1_PAY_TP";
                }
                // Bound after either text is chosen, since both use :pCardCode.
                cmd.Parameters.AddWithValue("pCardCode", card_code);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
            return dt;
        } // public DataTable GetTab7SumList

        /// <summary>
        /// Returns rows of tabName whose fieldName equals inn and whose card has the given form and
        /// parent. Either name failing IsSafeIdentifier gives an empty table with no columns.
        /// Database errors are not caught here and reach the caller as NpgsqlException.
        /// </summary>
        public DataTable GetP04TabByINN(string tabName, string fieldName, string inn, int formCode, long idParent)
        {
            DataTable dt = new DataTable();
            if (!IsSafeIdentifier(tabName) || !IsSafeIdentifier(fieldName)) return dt;

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = GetCmd_P04TabByINN(con, tabName, fieldName);
                // The cached command is shared by every call with the same names, so the lock
                // keeps one caller from rebinding and refilling its parameters while another is
                // running it.
                lock (cmd)
                {
                    cmd.Connection = con;
                    // Parameters from the previous call stay on the shared command, so they are
                    // cleared before this call's values are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("pINN", inn);
                    cmd.Parameters.AddWithValue("pFormCode", formCode);
                    cmd.Parameters.AddWithValue("pIDParent", idParent);

                    using (NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default))
                        dt.Load(rdr);
                }
            }
            return dt;
        } // public DataTable GetP04TabByINN

        /// <summary>
        /// Pushes the pending changes of an untyped DataTable through the SELECT * adapter for
        /// FP0405B01_MAIN. Of the UpdateTabNN methods only UpdateTab08_TAB1 calls
        /// DBConnect.UpdatePrepare first; the others hand the rows to the adapter as they come.
        /// </summary>
        public void UpdateTab05_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab05_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab05_MAIN

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0405B01_TAB1.
        /// </summary>
        public void UpdateTab05_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab05_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab05_TAB1

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0406B01_MAIN.
        /// </summary>
        public void UpdateTab06_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab06_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab06_MAIN

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0406B01_TAB1; unlike UpdateFP0406B01_TAB1, this path also
        /// writes columns outside the explicit list.
        /// </summary>
        public void UpdateTab06_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab06_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab06_TAB1

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0407B01_MAIN.
        /// </summary>
        public void UpdateTab07_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab07_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab07_MAIN

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0407B01_TAB1.
        /// </summary>
        public void UpdateTab07_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab07_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab07_TAB1

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0408B01_MAIN.
        /// </summary>
        public void UpdateTab08_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab08_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab08_MAIN

        public void UpdateTab08_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        // UpdatePrepare runs with CODE and GEN_FP0408B01_TAB1_ID, the same pair
                        // UpdateFP0408B01_TAB1 uses, before the SELECT * adapter writes.
                        DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FP0408B01_TAB1_ID");
                        using (NpgsqlDataAdapter da = daTab08_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab08_TAB1

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0409B01_MAIN.
        /// </summary>
        public void UpdateTab09_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab09_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab09_MAIN

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0409B01_TAB1.
        /// </summary>
        public void UpdateTab09_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab09_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab09_TAB1

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0410B01_MAIN.
        /// </summary>
        public void UpdateTab10_MAIN(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab10_MAIN(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab10_MAIN

        /// <summary>
        /// Same as UpdateTab05_MAIN for FP0410B01_TAB1.
        /// </summary>
        public void UpdateTab10_TAB1(DataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                try
                {
                    using (NpgsqlConnection con = DBConnect.NewConnect())
                    {
                        using (NpgsqlDataAdapter da = daTab10_TAB1(con))
                        {
                            da.Update(dt);
                        }
                    }
                }
                catch (NpgsqlException epgEx)
                {
                    throw new Exception(epgEx.Message);
                }
            }
        } // public void UpdateTab10_TAB1

        /// <summary>
        /// Returns the largest RECNO among the card's TAB1 rows: values 1, 2 and 5 give 5. MAX over
        /// no rows yields NULL, which ExecuteScalar returns as DBNull, so a card without rows and
        /// an unmapped form both give 0.
        /// </summary>
        public long GetMaxRECNO(int formcode, long cardcode)
        {
            string tabName = string.Empty;
            switch (formcode)
            {
                case 5859: tabName = "FP0405B01_TAB1"; break;
                case 5860: tabName = "FP0406B01_TAB1"; break;
                case 5861: tabName = "FP0407B01_TAB1"; break;
                case 5862: tabName = "FP0408B01_TAB1"; break;
                case 5863: tabName = "FP0409B01_TAB1"; break;
                case 5864: tabName = "FP0410B01_TAB1"; break;
            }

            if (String.IsNullOrEmpty(tabName))
            {
                return 0;
            }

            string sqlcommand =
                "SELECT MAX(RECNO) FROM " + tabName + " WHERE CARDCODE = :CARDCODE";
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sqlcommand, con);
                cmd.Parameters.AddWithValue("CARDCODE", cardcode);
                
                object recno = null;
                try
                {
                    recno = cmd.ExecuteScalar();
                }
                catch (NpgsqlException)
                {
                    throw;
                }

                if (recno != null && recno != DBNull.Value)
                {
                    return Convert.ToInt64(recno);
                }
            }
            return 0;
        } // public long GetMaxRECNO

        /// <summary>
        /// Returns one row with T9CNT, the count of the card's FP0409B01_TAB1 rows, and T9SUM, the
        /// sum of their TAB1_SUM_MAX; with no rows T9CNT is 0 and T9SUM is null.
        /// </summary>
        public DataTable GetValuesFromTab2(long cardcode)
        {
            string commandText =
                @"SELECT count(*) T9CNT, sum(TAB1_SUM_MAX) T9SUM FROM FP0409B01_TAB1 WHERE CARDCODE = :pCardCode";

            DataTable dt = new DataTable();
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(commandText, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        } // public DataTable GetValuesFromTab2

        /// <summary>
        /// Returns one row with T10CNT and T10SUM, the count and TAB1_SUM total of the card's
        /// FP0410B01_TAB1 rows; with no rows T10SUM is null.
        /// </summary>
        public DataTable GetValuesFromTab3(long cardcode)
        {
            string commandText =
                @"SELECT count(*) T10CNT, sum(TAB1_SUM) T10SUM FROM FP0410B01_TAB1 WHERE CARDCODE = :pCardCode";

            DataTable dt = new DataTable();
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(commandText, con);
                cmd.Parameters.AddWithValue("pCardCode", cardcode);
                try
                {
                    NpgsqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt.Load(rdr);
                    rdr.Close();    
                }
                catch (NpgsqlException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        } // public DataTable GetValuesFromTab3

        /// <summary>
        /// Fills FORM_TYPE wherever it is null in the six MAIN tables FP0405B01 to FP0410B01, for
        /// one organization when orgId has a value and for all organizations otherwise.
        /// FP0405B01_MAIN gets 3 when SK is set, else 2 when KR is set, else 1; the other tables
        /// get 3 when SK is set, else 1. Rows that already have a FORM_TYPE are left alone, so a
        /// second run changes nothing.
        /// </summary>
        public void FillFormTypeMonthPers(long? orgId)
        {
            string SQL_STMT_MAIN_05F =
@"update fp0405b01_main main set form_type=(case
                                                        when main.sk is not null then 3
                                                        when main.kr is not null then 2
                                                        else 1
                                                        end) where main.form_type is null" +
(orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=:idorg)" : "");

            // {0} is the table name, filled in below by string.Format from a fixed list of five
            // tables.
            string SQL_STMT_MAIN =
@"update {0} main set form_type=(case
                                                        when main.sk is not null then 3
                                                        else 1
                                                        end) where main.form_type is null" +
(orgId.HasValue ? " and exists (select null from card where main.cardcode = card.code and card.idorg=:idorg)" : "");


            using (NpgsqlConnection con = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = con.CreateCommand())
            {
                // The idorg parameter is added once and stays on the reused command for all six
                // statements; when orgId is null no statement names it and none is bound.
                if (orgId.HasValue)
                {
                    cmd.Parameters.AddWithValue("idorg", orgId.Value);
                }
                // The statements run one after another without a transaction, so a failure
                // part-way leaves the earlier tables filled; exceptions are not caught here.
                cmd.CommandText = SQL_STMT_MAIN_05F;
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(SQL_STMT_MAIN, "fp0406b01_main");
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(SQL_STMT_MAIN, "fp0407b01_main");
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(SQL_STMT_MAIN, "fp0408b01_main");
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(SQL_STMT_MAIN, "fp0409b01_main");
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format(SQL_STMT_MAIN, "fp0410b01_main");
                cmd.ExecuteNonQuery();
            }
        } // public void FillFormTypeMonthPers
    } // public class MonthPersDataMgr
} // ZvitServerDataPg
