/*
 * Reads and maintains the CARD records that make up appendix reports in PostgreSQL, and returns
 * DataTable results for a document tree and its detail tables. Each method that touches the
 * database gets its own connection from DBConnect.NewConnect, runs one or a few commands and
 * disposes them, so the class keeps no state between calls. The FormatingDocTreeNodes methods
 * first pick a set of form codes from the report period and the parent card. They then build one
 * UNION query whose numeric ID column orders the tree nodes, add a placeholder row for each
 * section's form that has no card yet, and patch STATUS and CARDCODE of some rows through
 * GetTablesStatus. The other methods delete cards, renumber PAGE_NUM in a main table and its TAB1
 * table, and count or read detail rows chosen by form type.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Npgsql;
using NpgsqlTypes;
using ZvitServerData;
using ZvitInterface;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Work with appendixes
    /// </summary>
    public class AppendixesTELDANEXMgr : IAppendixTELDANEXData, IDisposable
    {
        #region Methods

        /// <summary>
        /// Get DocTreeNodes
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="idparent"></param>
        /// <returns></returns>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent) {
            // define local variables
            DataTable retVal = new DataTable();
            // Two SELECTs are joined by UNION. The first returns the card whose CODE equals
            // idparent under a fixed caption and is filtered by code alone. The second returns the
            // organisation's cards for the period whose IDPARENT is idparent, named by DOCNAME or,
            // when that is null, by the form name. UNION also drops rows that are identical in
            // every column. ORDER BY 4 sorts by the fourth output column, CHARCODE, so the parent
            // row is not guaranteed to come first.
            string query = 
                " SELECT crd.CRTDATE, " +
                "  frm.CODE as FORMCODE, " +
                "  'Перелік таблиць звіту' as NAME, " +
                "  frm.CHARCODE, " +
                "  crd.CODE as CARDCODE, " +
                "  crd.MODDATE, " +
                "  crd.STATUS, " +
                "  crd.IDPARENT " +
                " from FORM frm " +
                "  inner join CARD crd on crd.FORM = frm.CODE " +
                " where crd.CODE = :idparent " +
                " UNION " +
                " SELECT crd.CRTDATE, " +
                "  frm.CODE as FORMCODE, " +
                "  coalesce(crd.DOCNAME, frm.NAME) as NAME, " +
                "  frm.CHARCODE, " +
                "  crd.CODE as CARDCODE, " +
                "  crd.MODDATE, " +
                "  crd.STATUS, " +
                "  crd.IDPARENT " +
                " from FORM frm " +
                "  inner join CARD crd on crd.FORM = frm.CODE " +
                " where crd.IDORG = :idorg" +
                "  and crd.PERTYPE = :pertype" +
                "  and crd.PERDATE = :perdate" +
                "  and crd.IDPARENT = :idparent " +
                "  ORDER BY 4";

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // Every named parameter added below matches a colon placeholder in the query text,
                // and idparent is used by both halves of the UNION.
                NpgsqlCommand cmd = new NpgsqlCommand(query, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                // perdate is compared with = against CARD.PERDATE, so only cards whose stored
                // period date equals this value match, not any date inside the period.
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("idparent", idparent);

                try {
                    NpgsqlDataReader reader = cmd.ExecuteReader();
                    // DataTable.Load builds the columns from the reader's schema, so the result's
                    // column names are the aliases in the query, such as FORMCODE and CARDCODE,
                    // and callers index rows by them.
                    retVal.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException ex) {
                    // Only NpgsqlException is translated. It becomes a plain Exception that
                    // carries just the message, so callers lose the Npgsql type and SQL state,
                    // while other exception types pass through unchanged.
                    throw new Exception(ex.Message);
                }
                finally {
                    // Disposes the command whether or not the query failed; the enclosing using
                    // releases the connection.
                    cmd.Dispose();
                }
            }

            // outro
            return retVal;
        }

        /// <summary>
        /// Get array of appendixes for TELDANEX
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <returns></returns>
        public DataTable GetAllTELDANEXAppendixes(long idorg, int pertype, DateTime perdate) {
            // define local variables
            DataTable retVal = new DataTable();

            // The IN list is built from three enum members' GetHashCode values joined with commas;
            // for example, codes a, b and c give the text "a, b, c". These numbers go into the SQL
            // text, while the organisation and period stay bound parameters.
            string Forms = EFormCode.FormApp6_1.GetHashCode().ToString() + ", " +
                EFormCode.FormApp6_2.GetHashCode().ToString() + ", " +
                EFormCode.FormApp7.GetHashCode().ToString();
            // Returns every card of the three forms for one organisation and period, with no
            // parent filter, ordered oldest first by CRTDATE. The name falls back to the form name
            // when DOCNAME is null.
            string query = " SELECT frm.CODE as FORMCODE, " +
                "  coalesce(crd.DOCNAME, frm.NAME) as NAME, " +
                "  frm.CHARCODE, " +
                "  crd.CODE as CARDCODE, " +
                "  crd.MODDATE, " +
                "  crd.STATUS " +
                " from FORM frm " +
                "  inner join CARD crd on crd.FORM = frm.CODE " +
                " where frm.CODE in ( " + Forms + " ) and crd.IDORG = :idorg" +
                "  and crd.PERTYPE = :pertype" +
                "  and crd.PERDATE = :perdate" +
                " order by crd.CRTDATE ";

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // Runs the same way as FormatingDocTreeNodes: the rows load into a DataTable, an
                // NpgsqlException is rewrapped, and the command is disposed in finally.
                NpgsqlCommand cmd = new NpgsqlCommand(query, con);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("pertype", pertype);
                cmd.Parameters.AddWithValue("perdate", perdate);

                try {
                    NpgsqlDataReader reader = cmd.ExecuteReader();
                    retVal.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
                finally {
                    cmd.Dispose();
                }
            }

            // outro
            return retVal;
        }

        /// <summary>
        /// Delete Ylr By Card Idparent
        /// </summary>
        /// <param name="lst"></param>
        public void DeleteYrlByCardCode(List<long> lst) {
            // An empty list returns at once without getting a connection, and a null list throws
            // NullReferenceException on this test.
            if (lst.Count > 0) {
                // Child cards are deleted before the card itself, first by IDPARENT and then by
                // CODE. These two statements reach only cards whose IDPARENT is the listed code,
                // not deeper descendants.
                string str_01 = @"DELETE FROM CARD WHERE IDPARENT = :idparent";
                string str_02 = @"DELETE FROM CARD WHERE CODE=:code";
                using (NpgsqlConnection con = DBConnect.NewConnect()) {
                    // Both commands are created once with a typed parameter and reused for every
                    // item; only the parameter value changes between executions.
                    NpgsqlCommand cmd_01 = new NpgsqlCommand(str_01, con);
                    cmd_01.Parameters.Add("idparent", NpgsqlDbType.Integer);
                    NpgsqlCommand cmd_02 = new NpgsqlCommand(str_02, con);
                    cmd_02.Parameters.Add("code", NpgsqlDbType.Integer);

                    // Each item runs two separate statements with no transaction around the loop.
                    // If one throws, the deletions already done stay in place and the rest of the
                    // list is not processed, and a duplicate code simply deletes nothing the
                    // second time.
                    foreach (var item in lst) {
                        cmd_01.Parameters["idparent"].Value = item;
                        cmd_01.ExecuteNonQuery();
                        cmd_02.Parameters["code"].Value = item;
                        cmd_02.ExecuteNonQuery();
                    }

                    cmd_02.Dispose();
                    cmd_01.Dispose();
                }
            }
        }

        /// <summary>
        /// Get Kvts
        /// </summary>
        /// <param name="cardcode"></param>
        /// <returns></returns>
        public DataTable GetKvts(long cardcode) {
            DataTable retVal = new DataTable();
            // Returns CODE, OPERTYPE and OPERDATE of one card's journal entries whose OPERTYPE is
            // 6, 7 or 8. The query has no ORDER BY, so the rows come back in no set order.
            string str = " select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE" +
                " from CARDJOURNALOPER" +
                " where CARDJOURNALOPER.CARDCODE = :cardcode" +
                " and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                NpgsqlCommand cmd = new NpgsqlCommand(str, con);
                cmd.Parameters.AddWithValue("cardcode", cardcode);

                try {
                    NpgsqlDataReader reader = cmd.ExecuteReader();
                    retVal.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException ex) {
                    // NpgsqlException is rewrapped as a plain Exception with the same message, as
                    // in the other readers of this class.
                    throw new Exception(ex.Message);
                }
            }

            // outro
            return retVal;
        }

        /// <summary>
        /// Get DocTreeNodes
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="idparent"></param>
        /// <returns></returns>
        public DataTable FormatingDocTreeNodesApp5(long idorg, int pertype, DateTime perdate, long idparent,
            bool oldForms, int formCodeYrl) {
            // define local variables
            DataTable retVal = new DataTable();
            // This code is used only by the parent test below: the report counts as new when the
            // parent card has this form.
            int tab1FormCode = EFormCode.FormFE0501D_12_2015.GetHashCode();
            // Holds the scalar result of the parent test, and its starting object is replaced
            // before it is ever read.
            var cntID = new object();
            // With no parent (idparent 0) the report is treated as new and gets the newest form
            // set; for a non-zero parent, the query below decides.
            bool newReports = (idparent == 0);

            // These defaults are used when the report is not new and perdate is before
            // Date12_2012; the date ladder below may replace all five.
            string formcodetab1 = EFormCode.FormFE0501D.GetHashCode().ToString();
            string formcodetab2 = EFormCode.FormFE0502D_Tab2.GetHashCode().ToString();
            string formcodetab3 = EFormCode.FormFE0503D.GetHashCode().ToString();
            string formcodetab4 = EFormCode.FormFE0504D_Tab1.GetHashCode().ToString();
            string yrltab = EFormCode.FormFE0506D_Contract.GetHashCode().ToString();

            // One connection serves both the parent test and the main query.
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                if (idparent != 0) {
                    // Returns 1 when a card with CODE idparent and the newest first-table form
                    // exists. ExecuteScalar gives null when no row comes back, so newReports
                    // becomes false for a missing parent or a parent of another form.
                    using (NpgsqlCommand cmd = new NpgsqlCommand(@"select 1 from card where code = :pidparent and FORM = :pform", con)) {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", tab1FormCode);
                        cntID = cmd.ExecuteScalar();
                        newReports = !(cntID == null || cntID == DBNull.Value);
                    }
                }
                
                // The first test uses > while the others use >=. So a report that is not new and
                // whose perdate equals Date12_2015 gets the 2013 codes, and a new report gets the
                // newest codes whatever its date.
                if ((newReports) || perdate > ZMonthPersValidate.Date12_2015) {
                    formcodetab1 = EFormCode.FormFE0501D_12_2015.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0502D_Tab2_12_2015.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFE0503D_12_2015.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0504D_12_2015.GetHashCode().ToString();
                    yrltab = EFormCode.FormFE0506D_Contract_12_2015.GetHashCode().ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2013) {
                    // Example: a report that is not new, with perdate on or after Date12_2013 but
                    // not past Date12_2015, selects the 2013 set.
                    formcodetab1 = EFormCode.FormFE0501D_12_2013.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0502D_Tab2_12_2013.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFE0503D_12_2013.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0504D_12_2013.GetHashCode().ToString();
                    yrltab = EFormCode.FormFE0506D_Contract_12_2013.GetHashCode().ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2012) {
                    // A report that is not new, with perdate on or after Date12_2012 but before
                    // Date12_2013, selects the 2012 set.
                    formcodetab1 = EFormCode.FormFE0501D_12_2012.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0502D_Tab2_12_2012.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFE0503D_12_2012.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0504D_12_2012.GetHashCode().ToString();
                    yrltab = EFormCode.FormFE0506D_Contract_12_2012.GetHashCode().ToString();
                }
            
                // The query is built from sections, each tagged with a constant ID that ORDER BY 1
                // uses to sort the nodes. Every SELECT yields the same ten columns in the same
                // order (ID, FORMCODE, NAME, CHARCODE, CARDCODE, MODDATE, STATUS, SENDSTT,
                // FORM_TYPE, IDPARENT), as UNION requires. Section 7 lists the yrltab cards under
                // the parent. Although CARD is left joined, the WHERE tests on crd columns keep
                // only rows that have a card. The second SELECT adds one placeholder row with null
                // card columns only when no such card exists, so the tree shows the form before
                // any card is created.
                string query = 
                    " select 7 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0506D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + yrltab +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 7 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + yrltab + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + yrltab + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION ";

                // Sections 6 and 5 are added only when the annual form code is FE0501D. Otherwise
                // the query goes straight from section 7 to section 4, and the trailing UNION of
                // section 7 joins them.
                if (formCodeYrl == EFormCode.FormFE0501D.GetHashCode()) {
                    // For each of the two literal form codes, two subqueries keep at most one card
                    // each, the earliest by MODDATE: one whose detail row has FORM_TYPE 3 and one
                    // with FORM_TYPE 1 or 4. A placeholder follows when the form has no card under
                    // the parent. Wrapping each subquery in SELECT * FROM ( ... ) keeps its ORDER
                    // BY and LIMIT local instead of applying them to the whole UNION.
                    query += 
                    " select * from " +
                    " ( select 6 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0505D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = 7236" +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    "  and main.FORM_TYPE = 3" +
                    "  order by crd.MODDATE limit 1 ) " +
                    " UNION " + 
                    " select * from " +
                    " ( select 6 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0505D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = 7236" +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    "  and main.FORM_TYPE in ( 1, 4 )" +
                    "  order by crd.MODDATE limit 1)" +
                    " UNION" +
                    " SELECT 6 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = 7236" +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = 7236" +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION " +
                    " select * from " +
                    " ( select 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0504D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = 7234" +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    "  and main.FORM_TYPE = 3" +
                    "  order by crd.MODDATE limit 1)" +
                    " UNION" +
                    " select * from" +
                    " ( select 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0504D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = 7234" +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    "  and main.FORM_TYPE in ( 1, 4 )" +
                    "  order by crd.MODDATE limit 1)" +
                    " UNION" +
                    " SELECT 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = 7234" +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = 7234" +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION ";
                }

                // Sections 4, 3 and 2 follow the same pattern for formcodetab4, formcodetab3 and
                // formcodetab2: card rows of the parent plus a placeholder when there are none.
                // Section 1 selects the parent card itself by CODE = :idparent under a fixed
                // caption, with null FORM_TYPE and IDPARENT, and adds its placeholder when the
                // parent card of formcodetab1 is not found. ORDER BY 1 sorts only by ID, so rows
                // within one section come back in no guaranteed order.
                query +=
                    " select 4 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0503D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formcodetab4 +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 4 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab4 +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab4 +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION" +
                    " select 3 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0502D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formcodetab3 + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 3 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab3 +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab3 +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION" +
                    " select 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0501D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formcodetab2 + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab2 +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab2 +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION" +
                    " select 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  null, " +
                    "  null " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    " where frm.CODE = " + formcodetab1 + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.CODE = :idparent" +
                    " UNION" +
                    " SELECT 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab1 + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab1 + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.CODE = :idparent)" +
                    " ORDER BY 1";

                // perform query
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, con)) {
                    // idparent is bound once but used by every section, as IDPARENT for the
                    // children and as CODE for the parent row.
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);

                    try {
                        NpgsqlDataReader reader = cmd.ExecuteReader();
                        retVal.Load(reader);
                        reader.Close();
                    }
                    catch (NpgsqlException ex) {
                        // The same translation applies here: only the message of an
                        // NpgsqlException reaches the caller, wrapped in a plain Exception.
                        throw new Exception(ex.Message);
                    }
                }
            }

            // After loading, rows of the FE0504D and FE0505D forms take STATUS from
            // GetTablesStatus, and also CARDCODE when a card is found. Each matching row opens one
            // more connection, and rows of other forms keep the values from the query.
            foreach (DataRow dr in retVal.Rows) {
                // A null FORMCODE is read as 0, so the comparison below never has to handle
                // DBNull.
                int formCode = dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["FORMCODE"]);
                if (formCode == EFormCode.FormFE0504D.GetHashCode() || formCode ==
                    EFormCode.FormFE0505D.GetHashCode()) {
                    long _cd = 0;
                    // STATUS is overwritten even when no child card exists, and in that case it
                    // becomes DBNull. The search runs on idparent and the row's form code, not on
                    // the row's own CARDCODE.
                    dr["STATUS"] = GetTablesStatus(formCode, idparent, out _cd);
                    // CARDCODE changes only when a child card was found, so a placeholder row
                    // otherwise keeps its null CARDCODE.
                    if (_cd > 0) {
                        dr["CARDCODE"] = _cd;
                    }
                }
            }
            // outro
            return retVal;
        }
        
        /// <summary>
        /// Get DocTreeNodes
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="idparent"></param>
        /// <returns></returns>
        public DataTable FormatingDocTreeNodesApp6(long idorg, int pertype, DateTime perdate, long idparent, 
            bool oldForms, int formCodeYrl) {
            // define local variables
            DataTable retVal = new DataTable();
            // These defaults are the older form set, kept when neither branch below applies; only
            // the FEW06D and 2012 cases change formcodetab3.
            string formcodetab1 = EFormCode.FormFE0601D.GetHashCode().ToString();
            string formcodetab2 = EFormCode.FormFE0602D.GetHashCode().ToString();
            string formcodetab3 = EFormCode.FormFE0603D_tab1.GetHashCode().ToString();
            string formcodetab4 = EFormCode.FormFE0603D_tab2.GetHashCode().ToString();
            string formTab = EFormCode.FormFE0604D.GetHashCode().ToString();
            // The query starts empty, so when neither branch applies it begins directly with
            // section 4 and has no section 5.
            string query = string.Empty;
            // The FR1901D annual code always takes this branch, and any other code needs !oldForms
            // and perdate on or after Date12_2013. Example: oldForms true with perdate after
            // Date12_2013 skips this branch and is caught by the next one.
            if (formCodeYrl == EFormCode.FormFR1901D.GetHashCode() || (!oldForms && perdate >= ZMonthPersValidate.Date12_2013)) {
                // Inside this branch the annual code picks the set: FR1901D, FEW06D, or else the
                // 2013 set. The FR1901D and 2013 cases leave formcodetab3 at its default.
                if (formCodeYrl == EFormCode.FormFR1901D.GetHashCode()) {
                    formcodetab1 = EFormCode.FormFR1901D.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFR1902D.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFR1903D_Tab1.GetHashCode().ToString();
                    formTab = EFormCode.FormFR1904D_Contract.GetHashCode().ToString();
                }
                else if (formCodeYrl == EFormCode.FormFEW06D.GetHashCode()) {
                    // FEW06D replaces all five codes, including formcodetab3, which section 3 then
                    // lists because FEW06D is not excluded by the switch below.
                    formcodetab1 = EFormCode.FormFEW06D.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFEW07D.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFEW08D.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFEW09D.GetHashCode().ToString();
                    formTab = EFormCode.FormFEW010D_Contract.GetHashCode().ToString();
                }
                else {
                    formcodetab1 = EFormCode.FormFE0601D_12_2013.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0602D_12_2013.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0603D_tab1_12_2013.GetHashCode().ToString();
                    formTab = EFormCode.FormFE0604D_Contract_12_2013.GetHashCode().ToString();
                }

                // Section 5 lists the cards of the formTab form under the parent, joined to
                // FE0604D_MAIN, with a placeholder when there are none. It ends with UNION so that
                // the section 4 text can follow directly.
                query = " select 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0604D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formTab +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formTab + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formTab + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION ";
            }
            else if (!oldForms && perdate >= ZMonthPersValidate.Date12_2012 ||
                oldForms && perdate >= ZMonthPersValidate.Date12_2013) {
                // Because && binds tighter than ||, the branch condition reads (!oldForms and
                // perdate >= Date12_2012) or (oldForms and perdate >= Date12_2013).
                if (formCodeYrl == EFormCode.FormFR1901D.GetHashCode()) {
                    formcodetab1 = EFormCode.FormFR1901D.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFR1902D.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFR1903D_Tab1.GetHashCode().ToString();
                    formTab = EFormCode.FormFR1904D_Contract.GetHashCode().ToString();
                }
                // The FEW06D check is chained to the 2013 check with else-if, so its else branch
                // applies only when the annual code is neither the 2013 form nor FEW06D.
                if (formCodeYrl == EFormCode.FormFE0601D_12_2013.GetHashCode()) {
                    formcodetab1 = EFormCode.FormFE0601D_12_2013.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0602D_12_2013.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0603D_tab1_12_2013.GetHashCode().ToString();
                    formTab = EFormCode.FormFE0604D_Contract_12_2013.GetHashCode().ToString();
                }
                else if (formCodeYrl == EFormCode.FormFEW06D.GetHashCode()) {
                    formcodetab1 = EFormCode.FormFEW06D.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFEW07D.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFEW08D.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFEW09D.GetHashCode().ToString();
                    formTab = EFormCode.FormFEW010D_Contract.GetHashCode().ToString();
                }
                else {
                    // In this case the 2012 contract code goes into formcodetab4 while formTab
                    // keeps FE0604D. So section 5 lists FE0604D cards and section 4 lists the 2012
                    // contract cards.
                    formcodetab1 = EFormCode.FormFE0601D_12_2012.GetHashCode().ToString();
                    formcodetab2 = EFormCode.FormFE0602D_12_2012.GetHashCode().ToString();
                    formcodetab3 = EFormCode.FormFE0603D_tab1_12_2012.GetHashCode().ToString();
                    formcodetab4 = EFormCode.FormFE0604D_Contract_12_2012.GetHashCode().ToString();
                }

                // The section 5 text is the same as in the branch above, built from whatever
                // formTab this branch left.
                query = " select 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0604D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formTab + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 5 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formTab + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formTab + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION ";
            }

            // Section 4 is always present and lists formcodetab4 cards joined to FE0603D_MAIN,
            // plus a placeholder. It has no trailing UNION, so each part that follows starts with
            // its own.
            query += 
                    " select 4 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0603D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formcodetab4 +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 4 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab4 + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab4 + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent) ";

            // Section 3 is left out for the FE0601D_12_2013 and FR1901D annual codes and added for
            // every other code. Example: for FEW06D it lists FEW08D cards, and for a code that
            // kept the default set it lists FE0603D_tab1 cards.
            switch (formCodeYrl) {
                case (int)EFormCode.FormFE0601D_12_2013 :
                case (int)EFormCode.FormFR1901D:
                    break;
                default:
                    query += " UNION " +
                        " select 3 as ID, frm.CODE as FORMCODE, " +
                        "  frm.NAME, " +
                        "  frm.CHARCODE, " +
                        "  crd.CODE as CARDCODE, " +
                        "  crd.MODDATE, " +
                        "  crd.STATUS, " +
                        "  crd.SENDSTT, " +
                        "  main.FORM_TYPE, " +
                        "  crd.IDPARENT " +
                        " from FORM frm" +
                        "  left join CARD crd on crd.FORM = frm.CODE" +
                        "  left join FE0602D_MAIN main on main.CARDCODE = crd.CODE" +
                        " where frm.CODE = " + formcodetab3 + 
                        "  and crd.IDORG = :idorg" +
                        "  and crd.PERTYPE = :pertype" +
                        "  and crd.PERDATE = :perdate" +
                        "  and crd.IDPARENT = :idparent" +
                        " UNION" +
                        " SELECT 3 as ID, frm.CODE as FORMCODE, " +
                        "  frm.NAME, " +
                        "  frm.CHARCODE, " +
                        "  null as CARDCODE, " +
                        "  null, " +
                        "  null, " +
                        "  null, " +
                        "  null, " +
                        "  null " +
                        " FROM FORM frm" +
                        " WHERE frm.CODE = " + formcodetab3 +
                        " AND NOT EXISTS" +
                        "  (SELECT 1 FROM CARD" +
                        "   WHERE CARD.FORM = " + formcodetab3 + 
                        "    AND CARD.IDORG = :idorg" +
                        "    AND CARD.PERTYPE = :pertype" +
                        "    AND CARD.PERDATE = :perdate" +
                        "    and CARD.IDPARENT = :idparent) ";
                    break;
            }

            // Sections 2 and 1 close the query as in FormatingDocTreeNodesApp5. First come the
            // children of formcodetab2 joined to FE0601D_MAIN, then the parent card of
            // formcodetab1 under the fixed caption, each with its placeholder, and everything is
            // sorted by ID.
            query += 
                    " UNION " +
                    " select 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    "  left join FE0601D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = " + formcodetab2 + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    " UNION" +
                    " SELECT 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab2 + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab2 + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION" +
                    " select 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  null, " +
                    "  null " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    " where frm.CODE = " + formcodetab1 + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.CODE = :idparent" +
                    " UNION" +
                    " SELECT 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + formcodetab1 + 
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + formcodetab1 + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.CODE = :idparent)" +
                    " ORDER BY 1";

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // The connection is obtained only after the whole query is built, because this
                // method needs no database lookup to choose its form codes.
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, con)) {
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);

                    try {
                        NpgsqlDataReader reader = cmd.ExecuteReader();
                        retVal.Load(reader);
                        reader.Close();
                    }
                    catch (NpgsqlException ex) {
                        throw new Exception(ex.Message);
                    }
                }
            }
            // The post-processing is the same as in App5: FE0504D and FE0505D rows take STATUS,
            // and CARDCODE when one is found, from the parent's child cards of that form.
            foreach (DataRow dr in retVal.Rows) {
                int formCode = dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["FORMCODE"]);
                if (formCode == EFormCode.FormFE0504D.GetHashCode() || formCode ==
                    EFormCode.FormFE0505D.GetHashCode()) {
                    long _cd = 0;
                    dr["STATUS"] = GetTablesStatus(formCode, idparent, out _cd);
                    if (_cd > 0) {
                        dr["CARDCODE"] = _cd;
                    }
                }
            }
            // outro
            return retVal;
        }

        /// <summary>
        /// Get DocTreeNodes
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="idparent"></param>
        /// <returns></returns>
        public DataTable FormatingDocTreeNodesApp7(long idorg, int pertype, DateTime perdate, long idparent,
            bool oldForms) {
            // define local variables
            int tab1FormCode = EFormCode.FormFE0701D_05_2015.GetHashCode();
            var cntID = new object();
            // With no parent the report is new; a non-zero parent is tested below against
            // FE0701D_05_2015.
            bool newReports = (idparent == 0);
            DataTable retVal = new DataTable();

            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                if (idparent != 0) {
                    // This is the same new-report test as in App5, with the newest FE0701D form as
                    // the required parent form.
                    using (NpgsqlCommand cmd = new NpgsqlCommand(@"select 1 from card where code = :pidparent and FORM = :pform", con)) {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", tab1FormCode);
                        cntID = cmd.ExecuteScalar();
                        newReports = !(cntID == null || cntID == DBNull.Value);
                    }
                }

                // tab2FormCode chooses the form of the section 1 parent row, and the :tab1FormCode
                // parameter set later chooses the form of section 2. The two date ladders are
                // separate code and must be kept in step, since each period pairs one parent form
                // with one child form.
                string tab2FormCode = EFormCode.FormFE0701D.GetHashCode().ToString();

                // For old forms on a report that is not new, only a perdate on or after
                // Date09_2013 switches to FE0701D_PrevDate; earlier dates keep FE0701D.
                if ((false == newReports) && oldForms) {
                    if (perdate >= ZMonthPersValidate.Date09_2013) {
                        tab2FormCode = EFormCode.FormFE0701D_PrevDate.GetHashCode().ToString();
                    }
                }
                else {
                    // Otherwise the ladder runs newest first. New reports, or a perdate on or
                    // after Date05_2015, take FE0701D_05_2015; Date09_2013 gives the 2013 code and
                    // Date01_2013 the PrevDate code, and earlier dates keep FE0701D. Example: a
                    // report that is not new, with perdate on or after Date01_2013 but before
                    // Date09_2013, uses FE0701D_PrevDate.
                    if (newReports || perdate >= ZMonthPersValidate.Date05_2015) {
                        tab2FormCode = EFormCode.FormFE0701D_05_2015.GetHashCode().ToString();
                    }
                    else if (perdate >= ZMonthPersValidate.Date09_2013) {
                        tab2FormCode = EFormCode.FormFE0701D_12_2013.GetHashCode().ToString();
                    }
                    else if (perdate >= ZMonthPersValidate.Date01_2013) {
                        tab2FormCode = EFormCode.FormFE0701D_PrevDate.GetHashCode().ToString();
                    }
                }

                // Section 2 keeps only the earliest card by MODDATE under the parent, so at most
                // one child row appears, plus a placeholder when there is none. Its form code is a
                // bound parameter, unlike tab2FormCode, which is placed in the text. Section 1 is
                // the parent card, found by CODE, under the fixed caption.
                string query = 
                    " select * from" +
                    "(select 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  main.FORM_TYPE, " +
                    "  crd.IDPARENT " +
                    " from FORM frm" +
                    " left join CARD crd on crd.FORM = frm.CODE" +
                    " left join FE0701D_MAIN main on main.CARDCODE = crd.CODE" +
                    " where frm.CODE = :tab1FormCode" +
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.IDPARENT = :idparent" +
                    "  order by crd.MODDATE limit 1) tab1" + // PostgreSQL names a subquery in FROM
                    " UNION" +
                    " SELECT 2 as ID, frm.CODE as FORMCODE, " +
                    "  frm.NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = :tab1FormCode" +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = :tab1FormCode" +
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.IDPARENT = :idparent)" +
                    " UNION" +
                    " select 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  crd.CODE as CARDCODE, " +
                    "  crd.MODDATE, " +
                    "  crd.STATUS, " +
                    "  crd.SENDSTT, " +
                    "  null, " +
                    "  null " +
                    " from FORM frm" +
                    "  left join CARD crd on crd.FORM = frm.CODE" +
                    " where frm.CODE = " + tab2FormCode + 
                    "  and crd.IDORG = :idorg" +
                    "  and crd.PERTYPE = :pertype" +
                    "  and crd.PERDATE = :perdate" +
                    "  and crd.CODE = :idparent" +
                    " UNION" +
                    " SELECT 1 as ID, frm.CODE as FORMCODE, " +
                    "  'Перелік таблиць звіту' as NAME, " +
                    "  frm.CHARCODE, " +
                    "  null as CARDCODE, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null, " +
                    "  null " +
                    " FROM FORM frm" +
                    " WHERE frm.CODE = " + tab2FormCode +
                    " AND NOT EXISTS" +
                    "  (SELECT 1 FROM CARD" +
                    "   WHERE CARD.FORM = " + tab2FormCode + 
                    "    AND CARD.IDORG = :idorg" +
                    "    AND CARD.PERTYPE = :pertype" +
                    "    AND CARD.PERDATE = :perdate" +
                    "    and CARD.CODE = :idparent)" +
                    " ORDER BY 1 ";
                // The command starts with tab1FormCode set to FR0301D_Tab1, which is the value
                // kept when no tier below matches.
                using (NpgsqlCommand cmd = new NpgsqlCommand()) {
                    cmd.Connection = con;
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("tab1FormCode", (int)EFormCode.FormFR0301D_Tab1);
                    // This mirrors the tab2FormCode ladder: for old forms on a report that is not
                    // new, the child form changes only from Date09_2013 on.
                    if (false == newReports && oldForms) {
                        if (perdate >= ZMonthPersValidate.Date09_2013) {
                            cmd.Parameters["tab1FormCode"].Value =
                                (int)EFormCode.FormFR0301D_PrevDate_Tab1;
                        }
                    }
                    else {
                        // This ladder has one tier more than the tab2FormCode ladder. Dates on or
                        // after ContibutionFunc.DTContributionFrom01_12 that match no earlier tier
                        // take FR0301D_Tab1_01_2012, while the parent form stays FE0701D.
                        if (newReports || perdate >= ZMonthPersValidate.Date05_2015) {
                            cmd.Parameters["tab1FormCode"].Value =
                                (int)EFormCode.FormFR0301D_Tab1_05_2015;
                        }
                        else if (perdate >= ZMonthPersValidate.Date09_2013) {
                            cmd.Parameters["tab1FormCode"].Value =
                                (int)EFormCode.FormFR0301D_Tab1_12_2013;
                        }
                        else if (perdate >= ZMonthPersValidate.Date01_2013) {
                            cmd.Parameters["tab1FormCode"].Value =
                                (int)EFormCode.FormFR0301D_PrevDate_Tab1;
                        }
                        else if (perdate >= ContibutionFunc.DTContributionFrom01_12) {
                            // This is the lowest tier; dates before
                            // ContibutionFunc.DTContributionFrom01_12 keep FR0301D_Tab1.
                            cmd.Parameters["tab1FormCode"].Value =
                                (int)EFormCode.FormFR0301D_Tab1_01_2012;
                        }
                    }
                    // The remaining values are bound after tab1FormCode. Their order does not
                    // matter, because each is matched to its colon placeholder by name.
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("pertype", pertype);
                    cmd.Parameters.AddWithValue("perdate", perdate);
                    cmd.Parameters.AddWithValue("idparent", idparent);

                    try {
                        NpgsqlDataReader reader = cmd.ExecuteReader();
                        retVal.Load(reader);
                        reader.Close();
                    }
                    catch (NpgsqlException ex) {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // Only rows of the five FR0301D first-table variants are patched through
            // GetTablesStatus. The parent row and any other form keep the values from the query.
            foreach (DataRow dr in retVal.Rows) {
                int formCode = dr["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["FORMCODE"]);
                switch (formCode) {
                    case (int)EFormCode.FormFR0301D_PrevDate_Tab1:
                    case (int)EFormCode.FormFR0301D_Tab1_01_2012:
                    case (int)EFormCode.FormFR0301D_Tab1_12_2013:
                    case (int)EFormCode.FormFR0301D_Tab1:
                    case (int)EFormCode.FormFR0301D_Tab1_05_2015:
                        long _cd = 0;
                        dr["STATUS"] = GetTablesStatus(formCode, idparent, out _cd);
                        if (_cd > 0) {
                            dr["CARDCODE"] = _cd;
                        }
                        break;

                    default:
                        break;
                }
            }
            // outro
            return retVal;
        }

        /// <summary>
        /// Get table
        /// </summary>
        /// <param name="CardCode"></param>
        /// <returns></returns>
        public DataTable GetTable(long CardCode, string TableName) {
            DataTable retVal = new DataTable();
            // TableName goes into the SQL text because a table name cannot be a bound parameter.
            // It must therefore name an existing table with a CARDCODE column, and all of that
            // table's columns come back for the given card.
            string query = string.Format("SELECT * FROM {0} WHERE CARDCODE=:CardCode", TableName);

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                NpgsqlCommand cmd = new NpgsqlCommand(query, con);
                cmd.Parameters.AddWithValue("CardCode", CardCode);

                // An NpgsqlException is caught and ignored, so a wrong table name or a failed
                // query usually returns an empty DataTable with no columns instead of an error.
                // Callers cannot tell that result apart from a card with no rows.
                try {
                    NpgsqlDataReader reader = cmd.ExecuteReader();
                    retVal.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException) {
                }
            }

            // outro
            return retVal;
        }
        
        /// <summary>
        /// Обновить номера страниц
        /// </summary>
        /// <param name="card_code"></param>
        /// <param name="start_page"></param>
        /// <param name="table_name"></param>
        public void UpdatePageNum(long card_code, long start_page, string table_name)
        {
            // обновляем основную таблицу
            string query = string.Format("UPDATE {0} SET PAGE_NUM=:PageNum WHERE CARDCODE=:CardCode", table_name);

            // перебираем таблицы
            using ( NpgsqlConnection con = DBConnect.NewConnect() ) {
                // Every row of the main table for this card gets start_page, and a database error
                // here is ignored while the method goes on.
                using ( NpgsqlCommand cmd = new NpgsqlCommand(query, con) ) {
                    cmd.Parameters.AddWithValue("CardCode", card_code);
                    cmd.Parameters.AddWithValue("PageNum", start_page);
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch ( NpgsqlException ) {
                        // пропускаем
                    }
                }
            }

            // Only the exact, case-sensitive name FE0502D_MAIN triggers renumbering of its TAB1
            // rows; any other table name stops after the main update.
            if (table_name == "FE0502D_MAIN") {
                //обновить таблицу платежей 
                string query1 = "SELECT CODE FROM FE0502D_TAB1 WHERE CARDCODE = :CardCode ORDER BY CODE";
                // TAB1 rows are numbered one page each in CODE order. Example: start_page 5 with
                // TAB1 codes 10, 12 and 15 gives pages 5, 6 and 7, so the first TAB1 row shares
                // page 5 with the main row.
                string query2 = "UPDATE FE0502D_TAB1 SET PAGE_NUM=:PageNum WHERE CODE=:Code";

                // перебираем таблицы
                using (NpgsqlConnection con = DBConnect.NewConnect()) {

                    // The select reader is read to the end and closed before the updates run on
                    // the same connection.
                    using (NpgsqlCommand cmd1 = new NpgsqlCommand(query1, con)) {
                        cmd1.Parameters.AddWithValue("CardCode", card_code);
                        // Unlike the main update, errors in this part are not caught and reach the
                        // caller.
                        NpgsqlDataReader reader = cmd1.ExecuteReader();
                        // The codes are collected into a list first, so the reader is finished
                        // before any update uses the connection.
                        List<long> codes = new List<long>();
                        while (reader.Read()) {
                            codes.Add(Convert.ToInt64(reader[0]));
                        }
                        reader.Close();

                        using (NpgsqlCommand cmd2 = new NpgsqlCommand(query2, con)) {
                            // The parameters are typed once, and only their values change for each
                            // row.
                            cmd2.Parameters.Add("PageNum", NpgsqlDbType.Integer);
                            cmd2.Parameters.Add("Code", NpgsqlDbType.Bigint);

                            foreach (long code in codes) {
                                cmd2.Parameters["PageNum"].Value = start_page;
                                cmd2.Parameters["Code"].Value = code;
                                cmd2.ExecuteNonQuery();
                                // start_page is a by-value parameter, so advancing it here does
                                // not affect the caller.
                                start_page++;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Обновить номера страниц
        /// </summary>
        /// <param name="card_code"></param>
        /// <param name="start_page"></param>
        /// <param name="table_name"></param>
        public void UpdatePageNumE06(long card_code, long start_page, string table_name)
        {
            // The bare catch ignores any exception from the main update, including a failure to
            // connect, and the method then continues with the TAB1 table.
            try {
                // обновляем основную таблицу
                string query = string.Format("UPDATE {0} SET PAGE_NUM = :PageNum WHERE CARDCODE = :CardCode", table_name);

                // перебираем таблицы
                using (NpgsqlConnection con = DBConnect.NewConnect()) {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(query, con)) {
                        cmd.Parameters.AddWithValue("CardCode", card_code);
                        cmd.Parameters.AddWithValue("PageNum", start_page);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch { 
               //пропускаем
            }

            //обновить таблицу платежей 
            string query1 = "SELECT CODE FROM {0} WHERE CARDCODE = :CardCode ORDER BY CODE";
            // The detail table name comes from table_name with every MAIN replaced by TAB1; for
            // example, FE0604D_MAIN gives FE0604D_TAB1. Unlike UpdatePageNum, this part runs for
            // any table_name, and its errors, such as a missing TAB1 table, reach the caller.
            string query2 = "UPDATE {0} SET PAGE_NUM = :PageNum WHERE CODE = :Code";

            // перебираем таблицы
            using (NpgsqlConnection con = DBConnect.NewConnect()) {

                // Reading goes to the end and the reader is closed before cmd2 runs on the same
                // connection.
                using (NpgsqlCommand cmd1 = new NpgsqlCommand(string.Format(query1, table_name.Replace("MAIN", "TAB1")), con)) {
                    cmd1.Parameters.AddWithValue("CardCode", card_code);
                    NpgsqlDataReader reader = cmd1.ExecuteReader();
                    List<long> codes = new List<long>();
                    while (reader.Read()) {
                        codes.Add(Convert.ToInt64(reader[0]));
                    }
                    reader.Close();

                    using (NpgsqlCommand cmd2 = new NpgsqlCommand(string.Format(query2, table_name.Replace("MAIN", "TAB1")), con)) {
                        cmd2.Parameters.Add("PageNum", NpgsqlDbType.Integer);
                        cmd2.Parameters.Add("Code", NpgsqlDbType.Bigint);

                        foreach (long code in codes) {
                            cmd2.Parameters["PageNum"].Value = start_page;
                            cmd2.Parameters["Code"].Value = code;
                            cmd2.ExecuteNonQuery();
                            // The numbering works as in UpdatePageNum: one page per TAB1 row in
                            // CODE order, starting from the value the main table received.
                            start_page++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Представляет статус таблицы определенной формы в отчете.
        /// </summary>
        /// <param name="FormCode">Код формы.</param>
        /// <param name="idparent">Код документа.</param>
        /// <returns>Status_id = Collected(3), CODE открытой.</returns>
        private object GetTablesStatus(int FormCode, long idparent, out long _cd) {
            // DBNull.Value is returned when the parent has no card of this form, and _cd then
            // stays 0, which callers read as "no card found".
            object retVal = DBNull.Value;
            _cd = 0;
            // The {0} slot takes an extra condition: the first pass fills in STATUS = 3 and the
            // second leaves it empty. Because limit 1 has no ORDER BY, the second pass returns any
            // one matching row.
            string query = @" SELECT STATUS, CODE FROM CARD " +
                @" WHERE IDPARENT = :IdParent " +
                @" AND FORM = :FormCode {0} " +
                @" limit 1 ";

            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // The first pass looks for a child card of the form under idparent whose STATUS is
                // 3, so such a card is preferred over the others.
                using (NpgsqlCommand cmd = new NpgsqlCommand(string.Format(query, " AND STATUS = 3"), con)) {
                    cmd.Parameters.AddWithValue("IdParent", idparent);
                    cmd.Parameters.AddWithValue("FormCode", FormCode);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader()) {
                        // At most one row arrives because of limit 1, and a null column leaves its
                        // default in place.
                        while (reader.Read()) {
                            if (!reader.IsDBNull(1)) {
                                _cd = reader.GetInt64(1);
                            }
                            if (!reader.IsDBNull(0)) {
                                retVal = reader.GetValue(0);
                            }
                        }
                    }
                    // The second pass runs only when the first found no code. It reuses the same
                    // command and parameters with the condition removed, so any child card of the
                    // form is taken. Example: a parent whose only card of the form has status 1
                    // returns 1 and that card's code.
                    if (_cd == 0) {
                        cmd.CommandText = string.Format(query, string.Empty);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                if (!reader.IsDBNull(1)) {
                                    _cd = reader.GetInt64(1);
                                }
                                if (!reader.IsDBNull(0)) {
                                    retVal = reader.GetValue(0);
                                }
                            }
                        }
                    }
                }
            }
            // The status is returned as the raw database value, and callers store it straight into
            // a DataRow.
            return retVal;
        }

        /// <summary>
        /// Returns the detail rows of one form type for every child card of idparent, joined to the
        /// main table chosen from formCode. Only FE0504D and FE0505D are mapped, and any other code
        /// returns an empty DataTable with no columns. Database errors are not caught here and
        /// reach the caller.
        /// </summary>
        public DataTable GetAppendix5Table(int formCode, long idparent, int form_type) {
            DataTable retVal = new DataTable();
            // Cards are picked by IDPARENT alone, and the form only chooses which table is joined.
            // Because t.FORM_TYPE is tested in WHERE, the LEFT JOIN keeps only cards that have a
            // matching detail row, and the output is ordered by card code.
            string query = @"SELECT c.CODE CARDCODE, t.NUMIDENT, t.LN, t.NM, t.FTN, t.SUMY_1, t.SUMY_2, t.SUMY_3, t.KD_NPY, t.KD_VPY, t.FORM_TYPE " +
                           @"FROM CARD c " +
                           @"LEFT JOIN {0} t ON c.CODE = t.CARDCODE " +
                           @"WHERE c.IDPARENT = :IdParent AND t.FORM_TYPE = :FormType " +
                           @"ORDER BY t.CARDCODE";

            string tableName = string.Empty;
            switch (formCode) {
                case (int)EFormCode.FormFE0504D:
                    tableName = "FE0504D_MAIN";
                    break;
                case (int)EFormCode.FormFE0505D:
                    tableName = "FE0505D_MAIN";
                    break;
            }
            if (string.IsNullOrEmpty(tableName)) {
                return retVal;
            }

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // The table name is inserted with string.Format and comes only from the switch
                // above, never from the caller.
                using (NpgsqlCommand cmd = new NpgsqlCommand(string.Format(query, tableName), con)) {
                    cmd.Parameters.AddWithValue("IdParent", idparent);
                    cmd.Parameters.AddWithValue("FormType", form_type);
                    NpgsqlDataReader reader = cmd.ExecuteReader();
                    retVal.Load(reader);
                    reader.Close();
                }
            }
            // outro
            return retVal;
        }

        /// <summary>
        /// Counts the child cards of one form under IDParent whose main-table row has the given
        /// form type. FE0504D, FE0505D and the five FR0301D first-table variants are mapped, and
        /// any other code returns 0 without a query.
        /// </summary>
        public int GetDocCountByFormType(long IDParent, int formCode, int form_type) {
            int retVal = 0;
            // COUNT(c.CODE) counts joined rows, so a card with several matching detail rows is
            // counted once for each of them.
            string query = 
                @" SELECT COUNT(c.CODE) FROM CARD c " +
                @" inner join {0} f on f.CARDCODE = c.CODE " +
                @" WHERE IDPARENT = :IdParent AND FORM = :FormCode AND f.FORM_TYPE = :form_type";

            string tableName = string.Empty;
            switch (formCode) {
                case (int)EFormCode.FormFE0504D:
                    tableName = "FE0504D_MAIN";
                    break;
                case (int)EFormCode.FormFE0505D:
                    tableName = "FE0505D_MAIN";
                    break;
                case (int)EFormCode.FormFR0301D_PrevDate_Tab1:
                case (int)EFormCode.FormFR0301D_Tab1_01_2012:
                case (int)EFormCode.FormFR0301D_Tab1_12_2013:
                case (int)EFormCode.FormFR0301D_Tab1:
                case (int)EFormCode.FormFR0301D_Tab1_05_2015:
                    // All five FR0301D variants share FE0701D_MAIN, the same table that App7 joins
                    // for its section 2.
                    tableName = "FE0701D_MAIN";
                    break;
                default:
                    break;
            }
            if (string.IsNullOrEmpty(tableName)) {
                return retVal;
            }

            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                using (NpgsqlCommand cmd = new NpgsqlCommand(string.Format(query, tableName), con)) {
                    cmd.Parameters.AddWithValue("idParent", IDParent);
                    cmd.Parameters.AddWithValue("FormCode", formCode);
                    cmd.Parameters.AddWithValue("form_type", form_type);

                    // COUNT returns a bigint in PostgreSQL, which Convert.ToInt32 narrows to int;
                    // the null check only guards that conversion.
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value) {
                        retVal = Convert.ToInt32(obj);
                    }
            }
            }
            // outro
            return retVal;
        }

        /// <summary>
        /// Удалить все связанные формы
        /// </summary>
        /// <param name="IDParent">Код документа</param>                
        /// <param name="formCode">формы которых нужно удалить</param>                
        public void DeleteAllTabDocs(long IDParent, long formCode) {
            // Deletes every child card of one form under IDParent in a single statement. Zero
            // matches is not an error, and the affected row count is not returned.
            string query = @"DELETE FROM CARD WHERE IDPARENT = :IdParent AND FORM = :FormCode";
            // perform query
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, con)) {
                    cmd.Parameters.AddWithValue("idParent", IDParent);
                    cmd.Parameters.AddWithValue("FormCode", formCode);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Встановлює клас в початковий стан
        /// </summary>
        public void Dispose() {

        }

        #endregion
    }
}
