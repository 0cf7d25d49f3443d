/*
 * Reads and edits reporting cards in an Oracle database, joining CARD rows to their FORM
 * definitions and to per-form FE…_MAIN and FE…_TAB1 tables. The tree methods pick a set of form
 * codes from the report date, the parent card's own form and caller flags. They then build one
 * UNION query in which each numbered slot yields either the matching child cards or a placeholder
 * row with null card columns. Afterwards they overwrite STATUS and CARDCODE of some rows through
 * GetTablesStatus. The other methods list cards, load or renumber pages of a table named by the
 * caller, and count or delete child cards; no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Devart.Data.Oracle;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Oracle data access for TELDANEX appendix trees and tables. Each method opens and disposes its own
    /// connection from DBConnect.NewConnect, so no two calls share a transaction.
    /// </summary>
    public class AppendixesTELDANEXMgr : UserControl, IAppendixTELDANEXData
    {
        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose; nothing in
        /// this class adds components to it, so it stays empty.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Only sets up the designer container; no database connection is opened until a data
        /// method is called.
        /// </summary>
        public AppendixesTELDANEXMgr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the list node for a parent card plus its child cards. The first UNION branch
        /// fetches the card whose CODE equals idparent under a fixed label, matched by code alone,
        /// so idorg, pertype and perdate do not restrict it. The second branch fetches cards under
        /// that parent for the given organisation, period type and date, named by DOCNAME or, when
        /// that is null, by the form NAME. UNION drops exact duplicate rows, and ORDER BY 4 sorts
        /// everything by CHARCODE, so the parent row is not sure to come first.
        /// </summary>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent)
        {
            DataTable _dtblOPFU = new DataTable();
            string strAll = @" SELECT crd.CRTDATE,
  frm.CODE as FORMCODE,
  'Перелік таблиць звіту' as NAME,
  frm.CHARCODE,
  crd.CODE as CARDCODE,
  crd.MODDATE,
  crd.STATUS,
  crd.IDPARENT
  from ""FORM"" frm
  inner join CARD crd on crd.""FORM"" = frm.CODE
  where crd.CODE = :idparent
  UNION
  SELECT crd.CRTDATE,
  frm.CODE as FORMCODE,
  NVL(crd.DOCNAME, frm.NAME) NAME,
  frm.CHARCODE,
  crd.CODE as CARDCODE,
  crd.MODDATE,
  crd.STATUS,
  crd.IDPARENT
  from ""FORM"" frm
  inner join CARD crd on crd.""FORM"" = frm.CODE
  where crd.IDORG = :idorg
  and crd.PERTYPE = :pertype
  and crd.PERDATE = :perdate
  and crd.IDPARENT = :idparent
  ORDER BY 4";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(strAll, conn))
                {
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);
                    try
                    {
                        using (OracleDataReader dr = cmd.ExecuteReader())
                        {
                            // The table takes its columns from the reader, so an empty result
                            // still yields the eight columns with no rows.
                            _dtblOPFU.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex)
                    {
                        // The OracleException is replaced by a plain Exception carrying only its
                        // message, so callers must catch Exception and do not receive the Oracle
                        // error code.
                        throw new Exception(ex.Message);
                    }
                }
            }
            return _dtblOPFU;
        }

        /// <summary>
        /// Lists every card of the form codes in teldanexAppendixes for one organisation, period
        /// type and date, whatever its parent, with the oldest creation date first. Unlike the tree
        /// methods it adds no placeholder rows, so a form without a card simply has no row; CRTDATE
        /// is used for ordering but is not returned.
        /// </summary>
        public DataTable GetAllTELDANEXAppendixes(long idorg, int pertype, DateTime perdate)
        {
            DataTable _dtbl = new DataTable();

            // Spliced into the IN list as literal SQL text rather than bound, so it must stay a
            // comma-separated list of integers; an empty string would leave IN ( ) and the
            // statement would fail.
            string teldanexAppendixes = "5855, 5854, 5853";

            string strAll =
                $@"SELECT frm.CODE as FORMCODE,
  NVL(crd.DOCNAME, frm.NAME) NAME,
  frm.CHARCODE,
  crd.CODE as CARDCODE,
  crd.MODDATE,
  crd.STATUS
  from ""FORM"" frm
  inner join CARD crd on crd.""FORM"" = frm.CODE
  where frm.CODE in ( {teldanexAppendixes} )
  and crd.IDORG = :idorg
  and crd.PERTYPE = :pertype
  and crd.PERDATE = :perdate
  order by crd.CRTDATE ";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(strAll, conn))
                {
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    try
                    {
                        using (OracleDataReader dr = cmd.ExecuteReader())
                        {
                            _dtbl.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            return _dtbl;
        }

        /// <summary>
        /// Deletes each listed card together with the cards whose IDPARENT points at it, removing
        /// the children before the card itself. Only one level is covered, so cards beneath those
        /// children are not touched by these statements. An empty list returns before any
        /// connection is opened, and a code that matches nothing deletes nothing without error; a
        /// duplicate code just repeats deletes that then affect no rows.
        /// </summary>
        public void DeleteYrlByCardCode(List<long> lst)
        {
            if (lst.Count > 0)
            {
                string strDelYrl = "DELETE FROM CARD WHERE IDPARENT = :idparent";
                string strDelDoc = "DELETE FROM CARD WHERE CODE=:code";
                using (OracleConnection conn = DBConnect.NewConnect())
                {
                    using (OracleCommand cmddelYrl = new OracleCommand(strDelYrl, conn))
                    {
                        // Both commands are prepared once with typed parameters and reused; only
                        // Value changes on each pass, so each code costs two statements on the one
                        // connection.
                        cmddelYrl.Parameters.Add("idparent", OracleDbType.Integer);
                        using (OracleCommand cmdDelDoc = new OracleCommand(strDelDoc, conn))
                        {
                            cmdDelDoc.Parameters.Add("code", OracleDbType.Integer);
                            foreach (long val in lst)
                            {
                                // Example: for val 42, every card with IDPARENT 42 is deleted
                                // first, then card 42 itself.
                                cmddelYrl.Parameters["idparent"].Value = val;
                                cmddelYrl.ExecuteNonQuery();
                                cmdDelDoc.Parameters["code"].Value = val;
                                cmdDelDoc.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns CODE, OPERTYPE and OPERDATE of the journal entries of one card whose OPERTYPE is
        /// 6, 7 or 8. There is no ORDER BY, so row order is whatever Oracle returns, and callers
        /// wanting chronological order must sort on OPERDATE. No matching entries gives an empty
        /// table with the three columns.
        /// </summary>
        public DataTable GetKvts(long cardcode)
        {
            DataTable dt = new DataTable();
            string strAll = @" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE
  from CARDJOURNALOPER
  where CARDJOURNALOPER.CARDCODE = :cardcode
  and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(strAll, conn))
                {
                    cmd.Parameters.AddWithValue("cardcode", cardcode);
                    try
                    {
                        using (OracleDataReader dr = cmd.ExecuteReader())
                        {
                            dt.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex) { throw new Exception(ex.Message); }
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the table list for one report under a parent card. It first checks whether the
        /// parent card is of form lastQSUBREP, then picks five form codes from that flag and from
        /// perdate. It assembles a UNION in which every slot ID yields either the matching child
        /// cards with their FORM_TYPE or, when no card of that form exists under the parent, one
        /// placeholder row with null card columns. Slot 1 is the parent card itself. After loading,
        /// rows of forms 7234 and 7236 get STATUS and CARDCODE from GetTablesStatus.
        /// </summary>
        public DataTable FormatingDocTreeNodesApp5(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms, int formCodeYrl)
        {
            DataTable _dtbl = new DataTable();
            string strAll;

            // в зависимости от qsubrep выбираем контексты для перечней таблиц разных периодов
            long lastQSUBREP = 11816;
            object _res = null;
            // With idparent 0 the newest code set is chosen without any query; every later filter
            // then looks for cards whose IDPARENT or CODE is 0.
            bool isUnderPP3 = (idparent == 0);

            // определяем версию перечня форм по подкварталу календарного года в зависимости от qsubrep, который является ПП3 
            using (var conn = DBConnect.NewConnect())
            {
                if (idparent != 0)
                {
                    using (var cmd = new OracleCommand("select 1 from card where code = :pidparent and \"FORM\" = :pform", conn))
                    {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", lastQSUBREP);
                        _res = cmd.ExecuteScalar();
                        // ExecuteScalar gives null when no card has this code and form, so only an
                        // existing matching row sets the flag; a missing parent card leaves it
                        // false.
                        isUnderPP3 = _res != null && _res != DBNull.Value;
                    }
                }

                // Default codes, kept when isUnderPP3 is false and perdate is earlier than
                // ZMonthPersValidate.Date12_2012. These codes go into the SQL as literal text,
                // while organisation, period and parent stay bound parameters.
                string cond1 = 6839.ToString();
                string cond2 = 6840.ToString();
                string cond5 = 7232.ToString();
                string cond6 = 7233.ToString();
                string cond7 = 7237.ToString();

                // The first matching test wins. isUnderPP3, or a date strictly after Date12_2015,
                // selects 11816, 11818, 11825, 11823 and 11826. A date exactly equal to
                // Date12_2015 fails this test and is checked against the later ranges. Example:
                // idparent 0 with any perdate gives cond1 11816, cond5 11825 and cond7 11826.
                if (isUnderPP3 || perdate > ZMonthPersValidate.Date12_2015)
                {
                    cond1 = 11816.ToString();
                    cond2 = 11818.ToString();
                    cond5 = 11825.ToString();
                    cond6 = 11823.ToString();
                    cond7 = 11826.ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2013)
                {
                    cond1 = 9939.ToString();
                    cond2 = 9940.ToString();
                    cond5 = 9941.ToString();
                    cond6 = 9943.ToString();
                    cond7 = 9944.ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2012)
                {
                    cond1 = 8925.ToString();
                    cond2 = 8922.ToString();
                    cond5 = 8923.ToString();
                    cond6 = 8924.ToString();
                    cond7 = 8926.ToString();
                }

                // Slot 7 comes first in the text but last after ORDER BY 1. The WHERE filters on
                // crd columns drop forms without a matching card even though the join is LEFT, so
                // each slot pairs that branch with a NOT EXISTS branch, and only one of the two
                // can yield rows for a form under this parent. FORM_TYPE comes from FE0506D_MAIN
                // and is null when the card has no row there. Every slot must keep the same ten
                // columns in the same order for UNION to accept it.
                strAll = $@" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                             from ""FORM"" frm
                             left join CARD crd on crd.""FORM"" = frm.CODE
                             left join FE0506D_MAIN main on main.CARDCODE = crd.CODE
                             where frm.CODE = {cond7}
                             and crd.IDORG = :idorg
                             and crd.PERTYPE = :pertype
                             and crd.PERDATE = :perdate
                             and crd.IDPARENT = :idparent
                             UNION
                             SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                             FROM ""FORM"" frm
                             WHERE frm.CODE = {cond7}
                             AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond7}
                                                                  AND CARD.IDORG = :idorg
                                                                  AND CARD.PERTYPE = :pertype
                                                                  AND CARD.PERDATE = :perdate
                                                                  and CARD.IDPARENT = :idparent)
                             UNION ";

                // Slots 6 and 5, for forms 7236 and 7234, are added only when formCodeYrl is 6839.
                // Each can give up to two card rows: the card with the earliest MODDATE among
                // those whose FORM_TYPE is 3, and the earliest among those with FORM_TYPE 1 or 4.
                // This works because ROWNUM < 2 is applied outside the ordered subquery. With no
                // card of that form, a single placeholder row is produced. For any other
                // formCodeYrl the result holds only slots 1, 2, 3, 4 and 7.
                if (formCodeYrl == 6839)
                {
                    // к завершняем 2014 г. форма новая, нет статуса - стоит самый верхний в упорядочивании по модификации 
                    strAll += $@" select * from (
                              select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0505D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = 7236
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              and main.FORM_TYPE = 3
                              order by crd.MODDATE) where ROWNUM < 2
                              UNION
                              select * from (
                              select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0505D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = 7236
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              and main.FORM_TYPE in ( 1, 4 )
                              order by crd.MODDATE) where ROWNUM < 2
                              UNION
                              SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = 7236
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7236
                                                                   AND CARD.IDORG = :idorg
                                                                   AND CARD.PERTYPE = :pertype
                                                                   AND CARD.PERDATE = :perdate
                                                                   and CARD.IDPARENT = :idparent)
                              UNION
                              select * from (
                              select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0504D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = 7234
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              and main.FORM_TYPE = 3
                              order by crd.MODDATE) where ROWNUM < 2
                              UNION
                              select * from (
                              select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0504D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = 7234
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              and main.FORM_TYPE in ( 1, 4 )
                              order by crd.MODDATE) where ROWNUM < 2
                              UNION
                              SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = 7234
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7234
                                                                   AND CARD.IDORG = :idorg
                                                                   AND CARD.PERTYPE = :pertype
                                                                   AND CARD.PERDATE = :perdate
                                                                   and CARD.IDPARENT = :idparent)
                              UNION ";
                }
                // Slots 4 and 3 use cond6 and cond5, with FORM_TYPE from FE0503D_MAIN and
                // FE0502D_MAIN. The card branch of slot 3 ends in UNION so that the placeholder
                // branch appended next joins the same compound query.
                strAll += $@" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0503D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = {cond6}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              UNION
                              SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond6}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond6}
                                                                  AND CARD.IDORG = :idorg
                                                                  AND CARD.PERTYPE = :pertype
                                                                  AND CARD.PERDATE = :perdate
                                                                  and CARD.IDPARENT = :idparent)
                              UNION
                              select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0502D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = {cond5}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent UNION ";
                // Placeholder branch for slot 3; it has no trailing UNION, so the next fragment
                // has to begin with one.
                strAll += $@" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond5}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond5}
                                                                   AND CARD.IDORG = :idorg
                                                                   AND CARD.PERTYPE = :pertype
                                                                   AND CARD.PERDATE = :perdate
                                                                   and CARD.IDPARENT = :idparent) ";
                // Slots 2 and 1 close the query. Slot 1 matches crd.CODE rather than IDPARENT, so
                // it returns the parent card itself under the fixed list label with FORM_TYPE and
                // IDPARENT null. Its placeholder appears when no card of form cond1 has CODE equal
                // to idparent. ORDER BY 1 sorts by slot ID, so the list row comes first and slot 7
                // last.
                strAll += $@" UNION
                              select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0501D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = {cond2}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              UNION
                              SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond2}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond2}
                                                                  AND CARD.IDORG = :idorg
                                                                  AND CARD.PERTYPE = :pertype
                                                                  AND CARD.PERDATE = :perdate
                                                                  and CARD.IDPARENT = :idparent)
                              UNION
                              select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              where frm.CODE = {cond1}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.CODE = :idparent
                              UNION
                              SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond1}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond1}
                                                                   AND CARD.IDORG = :idorg
                                                                   AND CARD.PERTYPE = :pertype
                                                                   AND CARD.PERDATE = :perdate
                                                                   and CARD.CODE = :idparent)
                              ORDER BY 1";
                // The command runs on the same connection that served the parent check, so
                // building and running the query uses one connection.
                using (OracleCommand cmd = new OracleCommand(strAll, conn))
                {

                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);

                    try
                    {
                        using (OracleDataReader dr = cmd.ExecuteReader())
                        {
                            _dtbl.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            // Rows are patched after the reader is closed and the connection disposed; each
            // GetTablesStatus call opens a connection of its own.
            foreach (DataRow _dr in _dtbl.Rows)
            {
                int cartType = _dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(_dr["FORMCODE"]);
                // Only slot 6 and 5 rows carry these form codes, since none of the cond values
                // chosen above equals 7234 or 7236; nothing is changed here unless formCodeYrl was
                // 6839.
                if (cartType == 7234 || cartType == 7236)
                {
                    long _cd;
                    // The lookup uses the parent and the form code, not the row's own card, so
                    // both FORM_TYPE rows of one form receive the same status and card code.
                    // Example: two cards of form 7236 under the parent, one of them with STATUS 3,
                    // give both rows that card's code and status 3.
                    _dr["STATUS"] = GetTablesStatus(cartType, idparent, out _cd);
                    // A zero code means no child card of that form exists; the row then keeps its
                    // queried CARDCODE while STATUS becomes DBNull.
                    if (_cd > 0)
                        _dr["CARDCODE"] = _cd;
                }
            }
            return _dtbl;
        }

        /// <summary>
        /// Uses the same slot layout as FormatingDocTreeNodesApp5, but the code set depends on
        /// formCodeYrl, oldForms and perdate, and the parent card is not looked up. Slot 5 is
        /// present only when one of the two date branches runs. Slot 3 is left out for formCodeYrl
        /// 9933 and 11829. Slots 4, 2 and 1 are always built, with FORM_TYPE taken from the
        /// FE060xD_MAIN tables.
        /// </summary>
        public DataTable FormatingDocTreeNodesApp6(long idorg, int pertype, DateTime perdate, long idparent,  bool oldForms, int formCodeYrl)
        {
            var _dtbl = new DataTable();

            // Defaults used when neither branch below matches, for example with oldForms true,
            // perdate before Date12_2013 and formCodeYrl other than 11829; _all then starts at
            // slot 4 and has no slot 5.
            string cond1 = 6837.ToString();
            string cond2 = 6838.ToString();
            string cond3 = 7256.ToString();
            string cond4 = 7255.ToString();
            string cond6 = 8932.ToString();
            string _all = string.Empty;

            //к 6-ой версии приложения
            if (formCodeYrl == 11829 ||
                !oldForms && perdate >= ZMonthPersValidate.Date12_2013)
            {
                // formCodeYrl 11829 enters this branch whatever the date; otherwise the branch
                // needs oldForms false and perdate at or after Date12_2013. In the final else,
                // cond4 keeps its default 7255. Example: oldForms false, a late perdate and
                // formCodeYrl 9711 give cond1 9711, cond2 9712, cond3 9725, cond4 9723 and cond6
                // 9726.
                if (formCodeYrl == 11829)
                {
                    cond1 = 11829.ToString();
                    cond2 = 11830.ToString();
                    cond3 = 11831.ToString();
                    cond6 = 11834.ToString();
                }
                else if (formCodeYrl == 9711)
                {
                    cond1 = 9711.ToString();
                    cond2 = 9712.ToString();
                    cond4 = 9723.ToString();
                    cond3 = 9725.ToString();
                    cond6 = 9726.ToString();
                }
                else
                {
                    cond1 = 9933.ToString();
                    cond2 = 9934.ToString();
                    cond3 = 9936.ToString();
                    cond6 = 9937.ToString();
                }

                // Slot 5 takes FORM_TYPE from FE0604D_MAIN; the fragment ends in UNION so that
                // slot 4 can follow it.
                _all = $@" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0604D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = {cond6}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              UNION
                              SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond6}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond6}
                                                                  AND CARD.IDORG = :idorg
                                                                  AND CARD.PERTYPE = :pertype
                                                                  AND CARD.PERDATE = :perdate
                                                                  and CARD.IDPARENT = :idparent)
                              UNION ";
            }
            else if (!oldForms && perdate >= ZMonthPersValidate.Date12_2012 ||
                     oldForms && perdate >= ZMonthPersValidate.Date12_2013)
            {
                if (formCodeYrl == 11829)
                {
                    cond1 = 11829.ToString();
                    cond2 = 11830.ToString();
                    cond3 = 11831.ToString();
                    cond6 = 11834.ToString();
                }
                // Reached with oldForms false and perdate from Date12_2012, or with oldForms true
                // and perdate from Date12_2013. In the final else, cond1 through cond4 move to
                // 8927, 8929, 8931 and 8930 while cond6 keeps its default 8932.
                if (formCodeYrl == 9933)
                {
                    cond1 = 9933.ToString();
                    cond2 = 9934.ToString();
                    cond3 = 9936.ToString();
                    cond6 = 9937.ToString();
                }
                else if (formCodeYrl == 9711)
                {
                    cond1 = 9711.ToString();
                    cond2 = 9712.ToString();
                    cond4 = 9723.ToString();
                    cond3 = 9725.ToString();
                    cond6 = 9726.ToString();
                }
                else
                {
                    cond1 = 8927.ToString();
                    cond2 = 8929.ToString();
                    cond4 = 8930.ToString();
                    cond3 = 8931.ToString();
                }

                _all = $@" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                              from ""FORM"" frm
                              left join CARD crd on crd.""FORM"" = frm.CODE
                              left join FE0604D_MAIN main on main.CARDCODE = crd.CODE
                              where frm.CODE = {cond6}
                              and crd.IDORG = :idorg
                              and crd.PERTYPE = :pertype
                              and crd.PERDATE = :perdate
                              and crd.IDPARENT = :idparent
                              UNION
                              SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                              FROM ""FORM"" frm
                              WHERE frm.CODE = {cond6}
                              AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond6}
                                                                  AND CARD.IDORG = :idorg
                                                                  AND CARD.PERTYPE = :pertype
                                                                  AND CARD.PERDATE = :perdate
                                                                  and CARD.IDPARENT = :idparent)
                              UNION ";
            }

            // Slot 4 is always present; it begins _all when no branch above ran, since
            // string.Empty plus this fragment starts directly with select.
            _all += $@" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                        from ""FORM"" frm
                        left join CARD crd on crd.""FORM"" = frm.CODE
                        left join FE0603D_MAIN main on main.CARDCODE = crd.CODE
                        where frm.CODE = {cond3}
                        and crd.IDORG = :idorg
                        and crd.PERTYPE = :pertype
                        and crd.PERDATE = :perdate
                        and crd.IDPARENT = :idparent
                        UNION
                        SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                        FROM ""FORM"" frm
                        WHERE frm.CODE = {cond3}
                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond3}
                                                            AND CARD.IDORG = :idorg
                                                            AND CARD.PERTYPE = :pertype
                                                            AND CARD.PERDATE = :perdate
                                                            and CARD.IDPARENT = :idparent) ";

            // For formCodeYrl 9933 and 11829 no row for cond4 appears; every other value adds the
            // cond4 slot with FORM_TYPE from FE0602D_MAIN.
            switch (formCodeYrl)
            {
                case 9933:
                case 11829:
                    // к завершняем 2014 г. формы новые - для данного шаблона динамические ссылки работают     
                    break;
                default:
                    _all += $@" UNION
                                select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                                from ""FORM"" frm
                                left join CARD crd on crd.""FORM"" = frm.CODE
                                left join FE0602D_MAIN main on main.CARDCODE = crd.CODE
                                where frm.CODE = {cond4}
                                and crd.IDORG = :idorg
                                and crd.PERTYPE = :pertype
                                and crd.PERDATE = :perdate
                                and crd.IDPARENT = :idparent
                                UNION
                                SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                                FROM ""FORM"" frm
                                WHERE frm.CODE = {cond4}
                                AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond4}
                                                                    AND CARD.IDORG = :idorg
                                                                    AND CARD.PERTYPE = :pertype
                                                                    AND CARD.PERDATE = :perdate
                                                                    and CARD.IDPARENT = :idparent) ";
                    break;
            }

            // Slots 2 and 1 work as in FormatingDocTreeNodesApp5: slot 1 is the parent card found
            // by CODE under the fixed list label, and ORDER BY 1 puts it first.
            _all += $@" UNION
                        select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                        from ""FORM"" frm
                        left join CARD crd on crd.""FORM"" = frm.CODE
                        left join FE0601D_MAIN main on main.CARDCODE = crd.CODE
                        where frm.CODE = {cond2}
                        and crd.IDORG = :idorg
                        and crd.PERTYPE = :pertype
                        and crd.PERDATE = :perdate
                        and crd.IDPARENT = :idparent
                        UNION
                        SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                        FROM ""FORM"" frm
                        WHERE frm.CODE = {cond2}
                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond2}
                                                            AND CARD.IDORG = :idorg
                                                            AND CARD.PERTYPE = :pertype
                                                            AND CARD.PERDATE = :perdate
                                                            and CARD.IDPARENT = :idparent)
                        UNION
                        select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null
                        from ""FORM"" frm
                        left join CARD crd on crd.""FORM"" = frm.CODE
                        where frm.CODE = {cond1}
                        and crd.IDORG = :idorg
                        and crd.PERTYPE = :pertype
                        and crd.PERDATE = :perdate
                        and crd.CODE = :idparent
                        UNION
                        SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                        FROM ""FORM"" frm
                        WHERE frm.CODE = {cond1}
                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond1}
                                                            AND CARD.IDORG = :idorg
                                                            AND CARD.PERTYPE = :pertype
                                                            AND CARD.PERDATE = :perdate
                                                            and CARD.CODE = :idparent)
                        ORDER BY 1";

            // Unlike FormatingDocTreeNodesApp5, the connection is opened only here, after the
            // whole SQL text has been built.
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = new OracleCommand(_all, conn))
                {
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);
                    try
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            _dtbl.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            foreach (DataRow dr in _dtbl.Rows)
            {
                var cartType = dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["FORMCODE"]);
                if (cartType == 7234 || cartType == 7236)
                {
                    long cd;
                    dr["STATUS"] = GetTablesStatus(cartType, idparent, out cd);
                    if (cd > 0)
                        dr["CARDCODE"] = cd;
                }
            }

            return _dtbl;
        }

        /// <summary>
        /// Builds a two-slot list. Slot 1 is the parent card of form cond1. Slot 2 is the
        /// earliest-modified child card of the form bound as tab1FormCode. Each slot has a
        /// placeholder for when no card exists. Both codes come from parallel if-chains on
        /// isUnderPP3, oldForms and perdate, and the two chains have to be kept in step when a code
        /// set is added. Afterwards STATUS and CARDCODE of the slot 2 row are taken from
        /// GetTablesStatus.
        /// </summary>
        public DataTable FormatingDocTreeNodesApp7(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms)
        {
            #region Определяем шаблон по котоыом заполнялся ппп3.0

            // Form code compared with the parent card's FORM, as in FormatingDocTreeNodesApp5 but
            // with its own value.
            int lastQSUBREP = 11832;
            object result = null;
            // With idparent 0 the flag is true, so the newest codes are used without querying the
            // parent.
            bool isUnderPP3 = (idparent == 0);
            using (var conn = DBConnect.NewConnect())
            {
                if (idparent != 0)
                {
                    using (var cmd = new OracleCommand("select 1 from card where code = :pidparent and \"FORM\" = :pform", conn))
                    {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", lastQSUBREP);
                        result = cmd.ExecuteScalar();
                        isUnderPP3 = result != null && result != DBNull.Value;
                    }
                }

                // Default list form, kept when none of the tests below match.
                var cond1 = 7257.ToString();

                // When the parent is not of form lastQSUBREP and oldForms is set, the result can
                // only be 7257 or 8920, whatever the date. Otherwise the tests run newest first:
                // isUnderPP3 or perdate from Date05_2015 gives 11832, from Date09_2013 gives 9938,
                // and from Date01_2013 gives 8920. Example: oldForms false, a parent of another
                // form and perdate at or after Date09_2013 but before Date05_2015 give 9938.
                if (!isUnderPP3 && oldForms)
                {
                    if (perdate >= ZMonthPersValidate.Date09_2013)
                        cond1 = 8920.ToString();
                }
                else if (isUnderPP3 || perdate >= ZMonthPersValidate.Date05_2015)
                    cond1 = 11832.ToString();
                else if (perdate >= ZMonthPersValidate.Date09_2013)
                    cond1 = 9938.ToString();
                else if (perdate >= ZMonthPersValidate.Date01_2013)
                    cond1 = 8920.ToString();
                #endregion

                string _all;
                var _dtbl = new DataTable();

                // The command is created empty; connection, text and parameters are attached
                // below, and tab1FormCode is added with its default before its value is adjusted.
                using (var cmd = new OracleCommand())
                {
                    // The card branch of slot 2 keeps only the card with the earliest MODDATE,
                    // because ROWNUM < 2 sits outside the ordered subquery, so at most one card
                    // row appears even when several exist. Its form code is bound as
                    // :tab1FormCode, while slot 1 splices cond1 into the text.
                    _all = $@" select * from(select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT
                                             from FORM frm
                                             left join CARD crd on crd.FORM = frm.CODE
                                             left join FE0701D_MAIN main on main.CARDCODE = crd.CODE
                                             where frm.CODE = :tab1FormCode
                                             and crd.IDORG = :idorg
                                             and crd.PERTYPE = :pertype
                                             and crd.PERDATE = :perdate
                                             and crd.IDPARENT = :idparent
                                             order by crd.MODDATE) where ROWNUM < 2
                                             UNION
                                             SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                                             FROM ""FORM"" frm
                                             WHERE frm.CODE = :tab1FormCode
                                             AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = :tab1FormCode
                                                                                  AND CARD.IDORG = :idorg
                                                                                  AND CARD.PERTYPE = :pertype
                                                                                  AND CARD.PERDATE = :perdate
                                                                                  and CARD.IDPARENT = :idparent)
                                             UNION
                                             select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null
                                             from FORM frm
                                             left join CARD crd on crd.FORM = frm.CODE
                                             where frm.CODE = {cond1}
                                             and crd.IDORG = :idorg
                                             and crd.PERTYPE = :pertype
                                             and crd.PERDATE = :perdate
                                             and crd.CODE = :idparent
                                             UNION
                                             SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null
                                             FROM ""FORM"" frm
                                             WHERE frm.CODE = {cond1}
                                             AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {cond1}
                                                                                  AND CARD.IDORG = :idorg
                                                                                  AND CARD.PERTYPE = :pertype
                                                                                  AND CARD.PERDATE = :perdate
                                                                                  and CARD.CODE = :idparent)
                                             ORDER BY 1 ";
                    cmd.Connection = conn;
                    cmd.CommandText = _all;
                    // Default form 7258, used when no test below matches.
                    cmd.Parameters.AddWithValue("tab1FormCode", 7258);

                    // Mirrors the cond1 chain test for test, pairing 8920 with 8921, 11832 with
                    // 11833 and 9938 with 9942. It has one extra step that gives 7661 from
                    // ContibutionFunc.DTContributionFrom01_12 while cond1 stays 7257. Example:
                    // isUnderPP3 true gives the pair 11832 and 11833.
                    if (!isUnderPP3 && oldForms)
                    {
                        if (perdate >= ZMonthPersValidate.Date09_2013)
                            cmd.Parameters["tab1FormCode"].Value = 8921;
                    }
                    else if (isUnderPP3 || perdate >= ZMonthPersValidate.Date05_2015)
                        cmd.Parameters["tab1FormCode"].Value = 11833;
                    else if (perdate >= ZMonthPersValidate.Date09_2013)
                        cmd.Parameters["tab1FormCode"].Value = 9942;
                    else if (perdate >= ZMonthPersValidate.Date01_2013)
                        cmd.Parameters["tab1FormCode"].Value = 8921;
                    else if (perdate >= ContibutionFunc.DTContributionFrom01_12)
                        cmd.Parameters["tab1FormCode"].Value = 7661;

                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);

                    try
                    {
                        using (var dr = cmd.ExecuteReader())
                        {
                            _dtbl.Load(dr);
                            dr.Close();
                        }
                    }
                    catch (OracleException ex) { throw new Exception(ex.Message); }
                }

                // The five codes checked here are exactly the values tab1FormCode can take, so
                // only slot 2 rows are patched; the slot 1 codes 7257, 8920, 9938 and 11832 are
                // left as queried. GetTablesStatus opens its own connection even though the outer
                // one is still open here.
                foreach (DataRow dr in _dtbl.Rows)
                {
                    int cartType = dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["FORMCODE"]);
                    if (cartType == 7258 ||
                        cartType == 7661 ||
                        cartType == 8921 ||
                        cartType == 9942 ||
                        cartType == 11833)
                    {
                        long cd;
                        dr["STATUS"] = GetTablesStatus(cartType, idparent, out cd);
                        if (cd > 0)
                            dr["CARDCODE"] = cd;
                    }
                }
                // Returning inside the using still disposes the connection before the caller
                // receives the table.
                return _dtbl;
            }
        }

        /// <summary>
        /// Reads every column of a caller-named table for one card. A name that fails
        /// IsValidTableName returns an empty table with no columns. Oracle errors while executing
        /// are swallowed, so a missing table or column also yields an empty result instead of an
        /// exception.
        /// </summary>
        public DataTable GetTable(long CardCode, string TableName) 
        {
            DataTable _dtbl = new DataTable();
            if (!IsValidTableName(TableName))
                return _dtbl;
            // The table name is formatted into the SQL because identifiers cannot be bound
            // parameters; only the card code is bound.
            string _all = String.Format(@"SELECT * FROM {0} WHERE CARDCODE=:CardCode", TableName);
            using (OracleConnection conn = DBConnect.NewConnect()) {
                using (OracleCommand cmd = new OracleCommand(_all, conn)) {
                    cmd.Parameters.AddWithValue("CardCode", CardCode);
                    try {
                        using (OracleDataReader dr = cmd.ExecuteReader()) {
                            _dtbl.Load(dr);
                            dr.Close();
                        }
                    } catch (OracleException) { }
                }
            }
            return _dtbl;
        }

        /// <summary>
        /// Sets PAGE_NUM to start_page on every row of the named table for one card. Then, only for
        /// FE0502D_MAIN, it numbers the FE0502D_TAB1 rows of that card one page each in CODE order.
        /// Example: start_page 3 and TAB1 rows with codes 10, 12 and 15 give the MAIN row page 3
        /// and the TAB1 rows pages 3, 4 and 5. Errors in the first update are swallowed, while
        /// errors in the TAB1 pass propagate.
        /// </summary>
        public void UpdatePageNum(long card_code, long start_page, string table_name)
        {
            if (IsValidTableName(table_name))
            {
                string _update = String.Format(
                                @"UPDATE {0} SET PAGE_NUM=:PageNum WHERE CARDCODE=:CardCode", table_name);
                using (OracleConnection conn = DBConnect.NewConnect())
                {
                    using (OracleCommand cmd = new OracleCommand(_update, conn))
                    {
                        cmd.Parameters.AddWithValue("CardCode", card_code);
                        cmd.Parameters.AddWithValue("PageNum", start_page);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (OracleException) { }
                    }
                }
            }
            // This test does not depend on the validation above; the table names used in this
            // block are fixed in the SQL text.
            if (table_name == "FE0502D_MAIN")
            {
                string _select1 = @"SELECT CODE FROM FE0502D_TAB1 WHERE CARDCODE = :CardCode ORDER BY CODE";
                string _update1 = @"UPDATE FE0502D_TAB1 SET PAGE_NUM=:PageNum WHERE CODE=:Code";
                using (OracleConnection conn = DBConnect.NewConnect())
                {
                    using (OracleCommand cmd = new OracleCommand(_select1, conn))
                    {
                        cmd.Parameters.AddWithValue("CardCode", card_code);
                        // The reader stays open while cmd1 runs updates on the same connection, so
                        // each row is numbered as it is read.
                        OracleDataReader dr1 = cmd.ExecuteReader();
                        using (OracleCommand cmd1 = new OracleCommand(_update1, conn))
                        {
                            cmd1.Parameters.Add("PageNum", OracleDbType.Number);
                            cmd1.Parameters.Add("Code", OracleDbType.Number);
                            while (dr1.Read())
                            {
                                cmd1.Parameters["PageNum"].Value = start_page;
                                cmd1.Parameters["Code"].Value = dr1[0];
                                cmd1.ExecuteNonQuery();
                                // start_page is a value parameter, so incrementing it changes only
                                // the local copy and not the caller's variable.
                                start_page++;
                            }
                        }
                        dr1.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Generic form of UpdatePageNum for any MAIN table. It sets PAGE_NUM on the named table,
        /// then numbers the rows of the table whose name has MAIN replaced by TAB1, counting up
        /// from start_page in CODE order. Any error in the first update is swallowed by the bare
        /// catch. Errors in the second pass, such as a missing TAB1 table, propagate to the caller.
        /// </summary>
        public void UpdatePageNumE06(long card_code, long start_page, string table_name)
        {
            if (!IsValidTableName(table_name))
                return;
            try
            {
                string _update = string.Format(@"UPDATE {0} SET PAGE_NUM = :PageNum WHERE CARDCODE = :CardCode", table_name);
                using (var conn = DBConnect.NewConnect())
                {
                    using (var cmd = new OracleCommand(_update, conn))
                    {
                        cmd.Parameters.AddWithValue("CardCode", card_code);
                        cmd.Parameters.AddWithValue("PageNum", start_page);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch { }

            // Templates filled with the derived TAB1 name through String.Format. Replace changes
            // every occurrence of MAIN, so FE0603D_MAIN becomes FE0603D_TAB1. A name without MAIN
            // is left as it is, and the second pass then renumbers that same table row by row.
            string _select1 = @"SELECT CODE FROM {0} WHERE CARDCODE = :CardCode ORDER BY CODE";
            string _update1 = @"UPDATE {0} SET PAGE_NUM = :PageNum WHERE CODE = :Code";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(String.Format(_select1, table_name.Replace("MAIN", "TAB1")), conn))
                {
                    cmd.Parameters.AddWithValue("CardCode", card_code);
                    OracleDataReader dr1 = cmd.ExecuteReader();
                    using (OracleCommand cmd1 = new OracleCommand(String.Format(_update1, table_name.Replace("MAIN", "TAB1")), conn))
                    {
                        cmd1.Parameters.Add("PageNum", OracleDbType.Integer);
                        cmd1.Parameters.Add("Code", OracleDbType.Integer);
                        while (dr1.Read())
                        {
                            cmd1.Parameters["PageNum"].Value = start_page;
                            cmd1.Parameters["Code"].Value = dr1[0];
                            cmd1.ExecuteNonQuery();
                            start_page++;
                        }
                    }
                    dr1.Close();
                }
            }
        }

        /// <summary>
        /// Accepts a non-empty name that starts with a letter or underscore and continues with
        /// letters, digits, underscores, $, # or dots. SCHEMA.TABLE passes, but a name with a
        /// space, quote, parenthesis or semicolon fails. Null or empty returns false before the
        /// regex runs. Only the shape is checked, not whether the table exists.
        /// </summary>
        private static bool IsValidTableName(string tableName)
        {
            return !string.IsNullOrEmpty(tableName) && Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_$#.]*$");
        }

        //получение статуса таблиц перечней ппп3.0 или ппп3.1
        private object GetTablesStatus(int FormCode, long idparent, out long _cd)
        {
            object _status = DBNull.Value;
            _cd = 0;
            // The {0} slot takes either the STATUS filter or nothing, so both passes share the
            // same text and the same bound parameters.
            string _strSQL = @" SELECT STATUS, CODE FROM CARD
  WHERE IDPARENT = :IdParent
  AND FORM = :FormCode {0}
  AND ROWNUM < 2";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                // Parameters stay attached to the command when CommandText changes for the second
                // pass, so they are not added again.
                using (OracleCommand cmd = new OracleCommand(string.Format(_strSQL, " AND STATUS = 3"), conn))
                {
                    cmd.Parameters.AddWithValue("IdParent", idparent);
                    cmd.Parameters.AddWithValue("FormCode", FormCode);
                    using (OracleDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (!dr.IsDBNull(1))
                            {
                                _cd = dr.GetInt64(1);
                            }
                            if (!dr.IsDBNull(0))
                            {
                                _status = dr.GetValue(0);
                            }
                        }
                    }
                    // A card whose status is not 3 can be picked only here; when the first pass
                    // found a card, this pass is skipped.
                    if (_cd == 0)
                    {
                        cmd.CommandText = string.Format(_strSQL, string.Empty);
                        using (OracleDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                if (!dr.IsDBNull(1))
                                {
                                    _cd = dr.GetInt64(1);
                                }
                                if (!dr.IsDBNull(0))
                                {
                                    _status = dr.GetValue(0);
                                }
                            }
                        }
                    }
                }
            }
            return _status;
        }

        //метод получения данных приложения 5 по опредленному типу формы
        public DataTable GetAppendix5Table(int formCode, long idparent, int form_type)
        {
            DataTable _dtbl = new DataTable();
            string strAppendix5 = @"SELECT c.CODE CARDCODE, t.NUMIDENT, t.LN, t.NM, t.FTN, t.SUMY_1, t.SUMY_2, t.SUMY_3, t.KD_NPY, t.KD_VPY, t.FORM_TYPE FROM CARD c 
                                 LEFT JOIN {0} t ON c.CODE = t.CARDCODE 
                                 WHERE c.IDPARENT = :IdParent AND t.FORM_TYPE = :FormType 
                                 ORDER BY t.CARDCODE";

            //определяем таблицу, по которой будет идти выборка
            string mainTableName = string.Empty;
            switch (formCode)
            {
                case 7234:
                    mainTableName = "FE0504D_MAIN";
                    break;
                case 7236:
                    mainTableName = "FE0505D_MAIN";
                    break;
            }
            if (string.IsNullOrEmpty(mainTableName))
                return _dtbl;

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                // mainTableName comes only from the switch above and never from the caller, so the
                // formatted text holds one of two fixed names.
                using (OracleCommand cmd = new OracleCommand(string.Format(strAppendix5, mainTableName), conn))
                {
                    cmd.Parameters.AddWithValue("IdParent", idparent);
                    cmd.Parameters.AddWithValue("FormType", form_type);
                    // Oracle errors are not caught here, so callers see the OracleException
                    // itself, unlike the tree methods, which rewrap it.
                    OracleDataReader dr = cmd.ExecuteReader();
                    _dtbl.Load(dr);
                    dr.Close();
                }
            }
            return _dtbl;
        }

        //метод определяет количество перечней в СЗВ по типу формы и коду формы
        public int GetDocCountByFormType(long IDParent, int formCode, int form_type)
        {
            int result = 0;

            string _strSQL = @" SELECT COUNT(c.CODE)
  FROM CARD c
  inner join {0} f on f.CARDCODE = c.CODE
  WHERE IDPARENT = :IdParent
  AND FORM = :FormCode
  AND f.FORM_TYPE = :form_type";

            string _tableProperty = string.Empty;
            switch (formCode)
            {
                case 7234:
                    _tableProperty = "FE0504D_MAIN";
                    break;
                case 7236:
                    _tableProperty = "FE0505D_MAIN";
                    break;
                case 7258:
                case 7661:
                case 8921:
                case 9942:
                case 11833:
                    _tableProperty = "FE0701D_MAIN";
                    break;
            }
            if (string.IsNullOrEmpty(_tableProperty))
                return result;

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                // _tableProperty is set only by the switch, so the text holds one of three fixed
                // table names.
                using (OracleCommand cmd = new OracleCommand(string.Format(_strSQL, _tableProperty), conn))
                {
                    cmd.Parameters.AddWithValue("idParent", IDParent);
                    cmd.Parameters.AddWithValue("FormCode", formCode);
                    cmd.Parameters.AddWithValue("form_type", form_type);

                    // COUNT returns a row even when nothing matches, so the result is then 0; the
                    // checks only guard the conversion.
                    object _res = cmd.ExecuteScalar();
                    if (_res != null && _res != DBNull.Value)
                        result = Convert.ToInt32(_res);
                }
            }
            return result;
        }

        //удаляет все документы из перечня ППП3.1
        public void DeleteAllTabDocs(long IDParent, long formCode)
        {
            // Deletes the direct children of IDParent that have the given form. Cards beneath them
            // and the parent itself are left alone, and the number of deleted rows is not
            // returned.
            string _strSQL = @"DELETE FROM CARD WHERE IDPARENT = :IdParent AND FORM = :FormCode";
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(_strSQL, conn))
                {
                    cmd.Parameters.AddWithValue("idParent", IDParent);
                    cmd.Parameters.AddWithValue("FormCode", formCode);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control releases its own resources; with
        /// disposing false, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that creates the empty container and sets font-based scaling; no child
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
