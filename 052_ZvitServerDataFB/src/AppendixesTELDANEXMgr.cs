/*
 * Serves appendix report documents kept in a Firebird database. Each document is a CARD row tied
 * to a FORM row, and its tables are child cards linked to it through IDPARENT. Each public method
 * that reaches the database opens its own connection through DBConnect.NewConnect, binds values as
 * named parameters, and then loads rows into a DataTable, returns a scalar, or runs deletes and
 * updates. The FormatingDocTreeNodesApp5, App6 and App7 builders pick a set of form codes from the
 * period date, the flags and, in two of them, a probe of the parent card. They chain UNION
 * fragments that give each expected table either its existing cards or one placeholder row with
 * null card fields, sort by a fixed ID column, and then overwrite STATUS and CARDCODE for some
 * forms from GetTablesStatus. Table names passed in by callers go through IsValidTableName before
 * being formatted into SQL, and the methods keep no state between calls apart from the designer
 * container.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using ZvitInterface;
using ZvitServerData;
namespace ZvitServerDataFB
{
    public partial class AppendixesTELDANEXMgr : DisposeBaseControl, IAppendixTELDANEXData
    {
        /// <summary>
        /// Sets up an instance with no database work; the only setup is the designer call below.
        /// </summary>
        public AppendixesTELDANEXMgr()
        {
            // Creates the components container that the designer-side Dispose override releases
            // when the control is disposed with disposing set to true.
            InitializeComponent();
        }

        #region IAppendixTELDANEXData Members

        /// <summary>
        /// Получить список (форм) всех форм приложений для ПФУ по организации,
        /// по периоду
        /// </summary>
        public DataTable GetAllTELDANEXAppendixes(long idorg, int pertype, DateTime perdate)
        {
            // Stays empty until Load fills it. When the query matches nothing, Load still copies
            // the reader's column schema, so callers get the FORMCODE, NAME, CHARCODE, CARDCODE,
            // MODDATE and STATUS columns with zero rows.
            DataTable Ret = new DataTable();
            // These form codes are compile-time integers written straight into the IN list rather
            // than bound as parameters, so only digits and separators reach the SQL text from
            // here.
            var formCodes = new[]
            {
                5855,
                5854,
                5853
            };
            // string.Join over the int array yields "5855, 5854, 5853", which lands inside the
            // parentheses of frm.CODE in ( ... ) below.
            string ffc = string.Join(", ", formCodes);

            // Готовим запрос
            string Query =
            @"SELECT frm.CODE as FORMCODE, " +
            @"COALESCE(crd.DOCNAME, frm.NAME) NAME,  " +
            @"frm.CHARCODE,  " +
            @"crd.CODE as CARDCODE,  " +
            @"crd.MODDATE,  " +
            @"crd.STATUS  " +
            @"from ""FORM"" frm  " +
            @"inner join CARD crd on crd.""FORM"" = frm.CODE  " +
            @"where frm.CODE in ( " + ffc + " ) " +
            @"and crd.IDORG = @idorg " +
            @"and crd.PERTYPE = @pertype " +
            @"and crd.PERDATE = @perdate " +
            @"order by crd.CRTDATE ";
            // The query returns one row per card of those forms for the given organisation, period
            // type and period date. Each row is named by the card's DOCNAME when that is not null
            // and otherwise by the form's NAME, and rows come out oldest CRTDATE first. The
            // connection is disposed when the using block ends, whether the read succeeds or
            // throws.
            using (FbConnection Connect = DBConnect.NewConnect())
            {
                // This command is not wrapped in a using statement; the finally block below
                // disposes it instead.
                FbCommand Command = new FbCommand(Query, Connect);
                // The three values travel as named parameters matching @idorg, @pertype and
                // @perdate, so none of them becomes part of the SQL text.
                Command.Parameters.AddWithValue("idorg", idorg);
                Command.Parameters.AddWithValue("pertype", pertype);
                Command.Parameters.AddWithValue("perdate", perdate);
                // Считываем
                try
                {
                    // Load pulls every row into memory before the reader is closed, so the table
                    // is complete once this block finishes.
                    FbDataReader Reader = Command.ExecuteReader();
                    Ret.Load(Reader);
                    Reader.Close();
                }
                catch (FbException err)
                {
                    // Any FbException is rethrown as a plain Exception that carries only the
                    // message. Callers cannot catch FbException from this method, and the database
                    // exception is not attached as an inner exception.
                    throw new Exception(err.Message);
                }
                finally
                {
                    // Runs whether or not the read threw, so the command is released even while
                    // the rethrown Exception propagates.
                    Command.Dispose();
                }
            }
            return Ret;
        }

        /// <summary>
        /// Returns the tree rows for one parent card. The first UNION branch picks the card whose
        /// CODE equals idparent, with no organisation or period filter, and labels it with a fixed
        /// name instead of its own. The second branch picks every card whose IDPARENT equals
        /// idparent within the given organisation, period type and period date. ORDER BY 4 sorts by
        /// the fourth selected column, CHARCODE. When the parent exists and has two such children,
        /// three rows come back.
        /// </summary>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent)
        {
            DataTable v_Ret = new DataTable();
            #region Sql string
            // CRTDATE is selected first in both branches so that column positions line up across
            // the UNION, which puts CHARCODE at position 4 for the ORDER BY. UNION rather than
            // UNION ALL collapses rows that are identical in every column.
            string sqlGetData = @" SELECT crd.CRTDATE, " +
                                   @" frm.CODE as FORMCODE, " +
                                   @" 'Перелік таблиць звіту' as NAME, " +
                                   @" frm.CHARCODE, " +
                                   @" crd.CODE as CARDCODE, " +
                                   @" crd.MODDATE, " +
                                   @" crd.STATUS, " +
                                   @" crd.IDPARENT " +
                                   @" from ""FORM"" frm " +
                                   @" inner join CARD crd on crd.""FORM"" = frm.CODE " +
                                   @" where crd.CODE = @idparent " +
                                   @" UNION " +
                                   @" SELECT crd.CRTDATE, " +
                                   @" frm.CODE as FORMCODE, " +
                                   @" COALESCE(crd.DOCNAME, frm.NAME) NAME, " +
                                   @" frm.CHARCODE, " +
                                   @" crd.CODE as CARDCODE, " +
                                   @" crd.MODDATE, " +
                                   @" crd.STATUS, " +
                                   @" crd.IDPARENT " +
                                   @" from ""FORM"" frm " +
                                   @" inner join CARD crd on crd.""FORM"" = frm.CODE " +
                                   @" where crd.IDORG = @idorg " +
                                   @" and crd.PERTYPE = @pertype " +
                                   @" and crd.PERDATE = @perdate " +
                                   @" and crd.IDPARENT = @idparent " +
                                   @" ORDER BY 4";

            #endregion

            // Same connection and command pattern as GetAllTELDANEXAppendixes: the connection is
            // disposed by using, and the command by the finally block.
            using (FbConnection Connect = DBConnect.NewConnect())
            {
                FbCommand Command = new FbCommand(sqlGetData, Connect);
                Command.Parameters.AddWithValue("idorg", idorg);
                Command.Parameters.AddWithValue("pertype", pertype);
                Command.Parameters.AddWithValue("perdate", perdate);
                // @idparent appears in both UNION branches but is bound once here, and both
                // occurrences take this value.
                Command.Parameters.AddWithValue("idparent", idparent);
                // Считываем
                try
                {
                    FbDataReader Reader = Command.ExecuteReader();
                    v_Ret.Load(Reader);
                    Reader.Close();
                }
                catch (FbException err)
                {
                    // As in the other readers, a database error reaches the caller as a plain
                    // Exception with only the message text.
                    throw new Exception(err.Message);
                }
                finally
                {
                    Command.Dispose();
                }
            }

            return v_Ret;
        }

        /// <summary>
        /// For each code in the list, deletes the cards whose IDPARENT is that code and then the
        /// card itself. All deletes run over a single connection and reuse two prepared commands.
        /// </summary>
        public void DeleteYrlByCardCode(List<long> lst)
        {
            // An empty list returns at once without opening a connection. A null list throws
            // NullReferenceException on Count, because nothing checks for null first.
            if (lst.Count > 0)
            {
                using (FbConnection fbConnect = DBConnect.NewConnect())
                {
                    // The first statement removes the direct children of a card, and the second
                    // removes the card by its own CODE. Cards whose IDPARENT points to one of
                    // those children are not addressed by either statement.
                    string sqlDelTabs = "DELETE FROM CARD WHERE IDPARENT = @idparent";
                    string sqlDelCard = "DELETE FROM CARD WHERE CODE=@code"
                        ;
                    FbCommand fbDelTabs = new FbCommand(sqlDelTabs, fbConnect);
                    FbCommand fbDelCard = new FbCommand(sqlDelCard, fbConnect);
                    // Each command gets one BigInt parameter that is created once and reused; only
                    // its Value changes inside the loop.
                    fbDelTabs.Parameters.Add("idparent", FbDbType.BigInt);
                    fbDelCard.Parameters.Add("code", FbDbType.BigInt);
                    foreach (Int64 code in lst)
                    {
                        // The children of each code are deleted before the card itself. For a list
                        // {100, 200} this runs four deletes in order: children of 100, card 100,
                        // children of 200, card 200. A code repeated in the list just deletes
                        // nothing on its second pass.
                        fbDelTabs.Parameters["idparent"].Value = code;
                        fbDelTabs.ExecuteNonQuery();

                        fbDelCard.Parameters["code"].Value = code;
                        fbDelCard.ExecuteNonQuery();
                    }
                    // Both commands are released after the loop, and the connection is released by
                    // the enclosing using block.
                    fbDelCard.Dispose();
                    fbDelTabs.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists the journal entries of one card whose OPERTYPE is 6, 7 or 8, returning CODE,
        /// OPERTYPE and OPERDATE. There is no ORDER BY, so row order is up to the database. A card
        /// with no such entries yields an empty table that still has the three columns.
        /// </summary>
        public DataTable GetKvts(Int64 cardcode)
        {
            DataTable Ret = new DataTable();

            string Query = " select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE " +
                " from CARDJOURNALOPER  " +
                " where CARDJOURNALOPER.CARDCODE = @cardcode " +
                " and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

            using (FbConnection fbConnect = DBConnect.NewConnect())
            {
                // Here the command sits in its own using block, so no finally is needed; the
                // reader is closed explicitly after Load.
                using (FbCommand fbCommand = new FbCommand(Query, fbConnect))
                {
                    fbCommand.Parameters.AddWithValue("cardcode", cardcode);

                    // Считываем
                    try
                    {
                        FbDataReader Reader = fbCommand.ExecuteReader();
                        Ret.Load(Reader);
                        Reader.Close();
                    }
                    catch (FbException err)
                    {
                        // The FbException is replaced by a plain Exception holding its message, as
                        // in the other readers.
                        throw new Exception(err.Message);
                    }
                }
            }
            return Ret;
        }

        /// <summary>
        /// Builds the rows for one document tree. Each expected table contributes either its cards
        /// under idparent for the organisation and period, joined to that table's own MAIN table
        /// for FORM_TYPE, or one placeholder row with null card fields when no card exists. The
        /// constant ID column ranks the tables from 1 (the header) to 7 and drives the final ORDER
        /// BY 1. The code set follows the parent's form and perdate, IDs 5 and 6 appear only when
        /// formCodeYrl is 6839, and rows of forms 7234 and 7236 are then completed by
        /// GetTablesStatus.
        /// </summary>
        public DataTable FormatingDocTreeNodesApp5(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms, int formCodeYrl)
        {
            // The parent card is probed against this header form. A parent of this form forces the
            // newest code set regardless of perdate.
            int currentHeaderFormCode = 11816;
            object cardCode = null;
            // With no parent (idparent 0), isFirstTab starts true, so the newest code set is used
            // without any database probe.
            bool isFirstTab = idparent == 0;
            DataTable dt = new DataTable();
            // The default codes are held as strings because they are concatenated into the SQL
            // text. They stay in effect only when none of the date branches below matches.
            string tab1FormCode = 6839.ToString();
            string tab2FormCode = 6840.ToString();
            string tab3FormCode = 7232.ToString();
            string tab4FormCode = 7233.ToString();
            string tab5FormCode = 7237.ToString();

            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                if (idparent != 0)
                {
                    // The query returns 1 only when card idparent exists and has form 11816.
                    // ExecuteScalar gives null when no row matches, so a parent of another form,
                    // or a missing parent, leaves isFirstTab false.
                    using (var cmd = new FbCommand("select 1 from card where code = @pidparent and \"FORM\" = @pform", fbConnection))
                    {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", currentHeaderFormCode);
                        cardCode = cmd.ExecuteScalar();
                        isFirstTab = (cardCode != null && cardCode != DBNull.Value);
                    }
                }

                // The branches are tested newest first, so a date that passes several thresholds
                // takes the newest set it qualifies for. Date12_2015 is compared with > while the
                // older thresholds use >=, so a perdate exactly equal to Date12_2015 does not
                // select this set by date alone. For example, a parent of another form with
                // perdate before Date12_2015 but at or after Date12_2013 takes the 9939 to 9944
                // set.
                if (isFirstTab || perdate > ZMonthPersValidate.Date12_2015)
                {
                    tab1FormCode = 11816.ToString();
                    tab2FormCode = 11818.ToString();
                    tab3FormCode = 11825.ToString();
                    tab4FormCode = 11823.ToString();
                    tab5FormCode = 11826.ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2013)
                {
                    tab1FormCode = 9939.ToString();
                    tab2FormCode = 9940.ToString();
                    tab3FormCode = 9941.ToString();
                    tab4FormCode = 9943.ToString();
                    tab5FormCode = 9944.ToString();
                }
                else if (perdate >= ZMonthPersValidate.Date12_2012)
                {
                    tab1FormCode = 8925.ToString();
                    tab2FormCode = 8922.ToString();
                    tab3FormCode = 8923.ToString();
                    tab4FormCode = 8924.ToString();
                    tab5FormCode = 8926.ToString();
                }



                #region Sql


                // This is the ID 7 fragment for tab5FormCode, with FORM_TYPE taken from
                // FE0506D_MAIN. The WHERE conditions on crd columns discard form rows that have no
                // matching card, so the first branch yields only existing cards. The NOT EXISTS
                // branch supplies one placeholder, with CARDCODE and the other card fields null,
                // exactly when no card of that form sits under the parent for the organisation and
                // period. Every fragment ends in " UNION " so the next one can be appended, and
                // only the last ends with ORDER BY 1.
                string query = " select 7 as ID, " +
                                   " frm.CODE as FORMCODE, " +
                                   " frm.NAME, " +
                                   " frm.CHARCODE, " +
                                   " crd.CODE as CARDCODE, " +
                                   " crd.MODDATE, " +
                                   " crd.STATUS, " +
                                   " crd.SENDSTT, " +
                                   " main.FORM_TYPE, " +
                                   " crd.IDPARENT " +
                                   " from \"FORM\" frm " +
                                   " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                                   " left join FE0506D_MAIN main on main.CARDCODE = crd.CODE " +
                                   " where frm.CODE = " + tab5FormCode +
                                   " and crd.IDORG = @idorg " +
                                   " and crd.PERTYPE = @pertype " +
                                   " and crd.PERDATE = @perdate " +
                                   " and crd.IDPARENT = @idparent " +
                                   " UNION " +
                                   " SELECT 7 as ID, " +
                                   " frm.CODE as FORMCODE, " +
                                   " frm.NAME, " +
                                   " frm.CHARCODE, " +
                                   " null as CARDCODE, " +
                                   " null, " +
                                   " null, " +
                                   " null, " +
                                   " null, " +
                                   " null FROM \"FORM\" frm " +
                                   " WHERE frm.CODE = " + tab5FormCode +
                                   " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab5FormCode +
                                                    @" AND CARD.IDORG = @idorg " +
                                                    @" AND CARD.PERTYPE = @pertype " +
                                                    @" AND CARD.PERDATE = @perdate " +
                                                    @" and CARD.IDPARENT = @idparent) " +
                                   " UNION ";

                // Only when formCodeYrl is 6839 are forms 7236 (ID 6) and 7234 (ID 5) added. Each
                // contributes up to two real rows, the earliest-modified card with FORM_TYPE 3 and
                // the earliest-modified card with FORM_TYPE 1 or 4, each picked by FIRST 1 inside
                // a derived table ordered by MODDATE, plus the usual placeholder. For example,
                // three cards of form 7234 with FORM_TYPE 1, 4 and 3 produce two ID 5 rows. These
                // two form codes are fixed and do not change with perdate.
                if (formCodeYrl == 6839)
                {
                    query += " select * from(select first 1 6 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " crd.CODE as CARDCODE, " +
                              " crd.MODDATE, " +
                              " crd.STATUS, " +
                              " crd.SENDSTT, " +
                              " main.FORM_TYPE, " +
                              " crd.IDPARENT " +
                              " from \"FORM\" frm " +
                              " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                              " left join FE0505D_MAIN main on main.CARDCODE = crd.CODE " +
                              " where frm.CODE = 7236 " +
                              " and crd.IDORG = @idorg " +
                              " and crd.PERTYPE = @pertype " +
                              " and crd.PERDATE = @perdate " +
                              " and crd.IDPARENT = @idparent " +
                              " and main.FORM_TYPE = 3 " +
                              " order by crd.MODDATE) " +
                              " UNION " +
                              " select * from(select first 1 6 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " crd.CODE as CARDCODE, " +
                              " crd.MODDATE, " +
                              " crd.STATUS, " +
                              " crd.SENDSTT, " +
                              " main.FORM_TYPE, " +
                              " crd.IDPARENT " +
                              " from \"FORM\" frm " +
                              " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                              " left join FE0505D_MAIN main on main.CARDCODE = crd.CODE " +
                              " where frm.CODE = 7236 " +
                              " and crd.IDORG = @idorg " +
                              " and crd.PERTYPE = @pertype " +
                              " and crd.PERDATE = @perdate " +
                              " and crd.IDPARENT = @idparent " +
                              " and main.FORM_TYPE IN ( 1, 4 ) " +
                              " order by crd.MODDATE) " +
                              " UNION " +
                              " SELECT 6 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null FROM \"FORM\" frm " +
                              " WHERE frm.CODE = 7236 " +
                              " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 7236 " +
                                                 " AND CARD.IDORG = @idorg " +
                                                 " AND CARD.PERTYPE = @pertype " +
                                                 " AND CARD.PERDATE = @perdate " +
                                                 " and CARD.IDPARENT = @idparent) " +
                              " UNION " +
                              " select * from (select first 1 5 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " crd.CODE as CARDCODE, " +
                              " crd.MODDATE, " +
                              " crd.STATUS, " +
                              " crd.SENDSTT, " +
                              " main.FORM_TYPE, " +
                              " crd.IDPARENT " +
                              " from \"FORM\" frm " +
                              " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                              " left join FE0504D_MAIN main on main.CARDCODE = crd.CODE " +
                              " where frm.CODE = 7234 " +
                              " and crd.IDORG = @idorg " +
                              " and crd.PERTYPE = @pertype " +
                              " and crd.PERDATE = @perdate " +
                              " and crd.IDPARENT = @idparent " +
                              " and main.FORM_TYPE = 3 " +
                              " order by crd.MODDATE) " +
                              " UNION " +
                              " select * from (select first 1 5 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " crd.CODE as CARDCODE, " +
                              " crd.MODDATE, " +
                              " crd.STATUS, " +
                              " crd.SENDSTT, " +
                              " main.FORM_TYPE, " +
                              " crd.IDPARENT " +
                              " from \"FORM\" frm " +
                              " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                              " left join FE0504D_MAIN main on main.CARDCODE = crd.CODE " +
                              " where frm.CODE = 7234 " +
                              " and crd.IDORG = @idorg " +
                              " and crd.PERTYPE = @pertype " +
                              " and crd.PERDATE = @perdate " +
                              " and crd.IDPARENT = @idparent " +
                              " and main.FORM_TYPE IN ( 1, 4 ) " +
                              " order by crd.MODDATE) " +
                              " UNION " +
                              " SELECT 5 as ID, " +
                              " frm.CODE as FORMCODE, " +
                              " frm.NAME, " +
                              " frm.CHARCODE, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null, " +
                              " null FROM \"FORM\" frm " +
                              " WHERE frm.CODE = 7234 " +
                              " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = 7234 " +
                                                 " AND CARD.IDORG = @idorg " +
                                                 " AND CARD.PERTYPE = @pertype " +
                                                 " AND CARD.PERDATE = @perdate " +
                                                 " and CARD.IDPARENT = @idparent) " +
                              " UNION ";
                }


                // ID 4 comes from tab4FormCode, with FORM_TYPE from FE0503D_MAIN. Several cards of
                // this form under the parent each give their own row here, unlike the FIRST 1
                // branches above.
                query += " select 4 as ID, " +
                    " frm.CODE as FORMCODE, " +
                    " frm.NAME, " +
                    " frm.CHARCODE, " +
                    " crd.CODE as CARDCODE, " +
                    " crd.MODDATE, " +
                    " crd.STATUS, " +
                    " crd.SENDSTT, " +
                    " main.FORM_TYPE, " +
                    " crd.IDPARENT " +
                    " from \"FORM\" frm " +
                    " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                    " left join FE0503D_MAIN main on main.CARDCODE = crd.CODE " +
                    " where frm.CODE = " + tab4FormCode +
                    " and crd.IDORG = @idorg " +
                    " and crd.PERTYPE = @pertype " +
                    " and crd.PERDATE = @perdate " +
                    " and crd.IDPARENT = @idparent " +
                    " UNION " +
                    " SELECT 4 as ID, " +
                    " frm.CODE as FORMCODE, " +
                    " frm.NAME, " +
                    " frm.CHARCODE, " +
                    " null as CARDCODE, " +
                    " null, " +
                    " null, " +
                    " null, " +
                    " null, " +
                    " null FROM \"FORM\" frm " +
                    " WHERE frm.CODE = " + tab4FormCode +
                    " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab4FormCode +
                                                " AND CARD.IDORG = @idorg " +
                                                " AND CARD.PERTYPE = @pertype " +
                                                " AND CARD.PERDATE = @perdate " +
                                                " and CARD.IDPARENT = @idparent) " +
                    " UNION ";

                // ID 3 comes from tab3FormCode joined to FE0502D_MAIN and follows the same
                // pattern: existing cards, or one placeholder when there are none.
                query += " select 3 as ID, " +
                   " frm.CODE as FORMCODE, " +
                   " frm.NAME, " +
                   " frm.CHARCODE, " +
                   " crd.CODE as CARDCODE, " +
                   " crd.MODDATE, " +
                   " crd.STATUS, " +
                   " crd.SENDSTT, " +
                   " main.FORM_TYPE, " +
                   " crd.IDPARENT " +
                   " from \"FORM\" frm " +
                   " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                   " left join FE0502D_MAIN main on main.CARDCODE = crd.CODE " +
                   " where frm.CODE = " + tab3FormCode +
                   " and crd.IDORG = @idorg " +
                   " and crd.PERTYPE = @pertype " +
                   " and crd.PERDATE = @perdate " +
                   " and crd.IDPARENT = @idparent " +
                   " UNION " +
                   " SELECT 3 as ID, " +
                   " frm.CODE as FORMCODE, " +
                   " frm.NAME, " +
                   " frm.CHARCODE, " +
                   " null as CARDCODE, " +
                   " null, " +
                   " null, " +
                   " null, " +
                   " null, " +
                   " null FROM \"FORM\" frm " +
                   " WHERE frm.CODE = " + tab3FormCode +
                   " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab3FormCode +
                                               " AND CARD.IDORG = @idorg " +
                                                " AND CARD.PERTYPE = @pertype " +
                                                " AND CARD.PERDATE = @perdate " +
                                                " and CARD.IDPARENT = @idparent) " +
                   " UNION ";

                // ID 2 uses tab2FormCode with FE0501D_MAIN. ID 1 is the header: the card whose own
                // CODE equals idparent and whose form is tab1FormCode, listed under a fixed label
                // with null FORM_TYPE and IDPARENT. Its NOT EXISTS also tests CARD.CODE rather
                // than IDPARENT, so the placeholder appears unless such a card exists for the
                // organisation and period. ORDER BY 1 sorts the whole union by ID, with the header
                // first and ID 7 last; within one ID the query does not fix the order.
                query += " select 2 as ID, " +
                 " frm.CODE as FORMCODE, " +
                 " frm.NAME, " +
                 " frm.CHARCODE, " +
                 " crd.CODE as CARDCODE, " +
                 " crd.MODDATE, " +
                 " crd.STATUS, " +
                 " crd.SENDSTT, " +
                 " main.FORM_TYPE, " +
                 " crd.IDPARENT " +
                 " from \"FORM\" frm " +
                 " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                 " left join FE0501D_MAIN main on main.CARDCODE = crd.CODE " +
                 " where frm.CODE = " + tab2FormCode +
                 " and crd.IDORG = @idorg " +
                 " and crd.PERTYPE = @pertype " +
                 " and crd.PERDATE = @perdate " +
                 " and crd.IDPARENT = @idparent " +
                 " UNION " +
                 " SELECT 2 as ID, " +
                 " frm.CODE as FORMCODE, " +
                 " frm.NAME, " +
                 " frm.CHARCODE, " +
                 " null as CARDCODE, " +
                 " null, " +
                 " null, " +
                 " null, " +
                 " null, " +
                 " null FROM \"FORM\" frm " +
                 " WHERE frm.CODE = " + tab2FormCode +
                 " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab2FormCode +
                                    " AND CARD.IDORG = @idorg " +
                                     " AND CARD.PERTYPE = @pertype " +
                                     " AND CARD.PERDATE = @perdate " +
                                     " and CARD.IDPARENT = @idparent) " +
                 " UNION " +
                 " select 1 as ID, " +
                 " frm.CODE as FORMCODE, " +
                 " 'Перелік таблиць звіту' as NAME, " +
                 " frm.CHARCODE, " +
                 " crd.CODE as CARDCODE, " +
                 " crd.MODDATE, " +
                 " crd.STATUS, " +
                 " crd.SENDSTT, " +
                 " null, " +
                 " null " +
                 " from \"FORM\" frm " +
                 " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                 " where frm.CODE = " + tab1FormCode +
                 " and crd.IDORG = @idorg " +
                 " and crd.PERTYPE = @pertype " +
                 " and crd.PERDATE = @perdate " +
                 " and crd.CODE = @idparent " +
                 " UNION " +
                 " SELECT 1 as ID, " +
                 " frm.CODE as FORMCODE, " +
                 " 'Перелік таблиць звіту' as NAME, " +
                 " frm.CHARCODE, " +
                 " null as CARDCODE, " +
                 " null, " +
                 " null, " +
                 " null, " +
                 " null, " +
                 " null FROM \"FORM\" frm " +
                 " WHERE frm.CODE = " + tab1FormCode +
                 " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab1FormCode +
                                   " AND CARD.IDORG = @idorg " +
                                   " AND CARD.PERTYPE = @pertype " +
                                   " AND CARD.PERDATE = @perdate " +
                                   " and CARD.CODE = @idparent) " +
                 " ORDER BY 1";
                #endregion

                // The four parameters serve every fragment, each name occurring many times in the
                // text, yet they are bound only once here.
                using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("idorg", idorg);
                    fbCommand.Parameters.AddWithValue("pertype", pertype);
                    fbCommand.Parameters.AddWithValue("perdate", perdate);
                    fbCommand.Parameters.AddWithValue("idparent", idparent);

                    try
                    {
                        FbDataReader fbDataReader = fbCommand.ExecuteReader();
                        dt.Load(fbDataReader);
                        fbDataReader.Close();
                    }
                    catch (FbException err)
                    {
                        // Database errors reach the caller as a plain Exception with only the
                        // message, as in the other readers.
                        throw new Exception(err.Message);
                    }
                }
            }

            // After loading, rows of forms 7234 and 7236 get STATUS from GetTablesStatus, which
            // prefers a child card with STATUS 3 and otherwise takes any child card of that form
            // under idparent. For example, children of form 7236 with statuses 1 and 3 set STATUS
            // to 3 and CARDCODE to that card's code. With no child card, STATUS becomes DBNull and
            // CARDCODE keeps its loaded value. The call depends only on form and parent, so both
            // ID 5 rows get the same values, and each matched row opens a new connection.
            foreach (DataRow row in dt.Rows)
            {
                // A null FORMCODE maps to 0, so placeholder-free gaps never match the two codes
                // below.
                var code = row["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(row["FORMCODE"]);
                if (code == 7234 ||
                    code == 7236)
                {
                    Int64 _cd;
                    // _cd comes back as 0 when no card was found, so CARDCODE is overwritten only
                    // with a positive code.
                    row["STATUS"] = GetTablesStatus(code, idparent, out _cd);
                    if (_cd > 0)
                    {
                        row["CARDCODE"] = _cd;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the tree rows in the same way as FormatingDocTreeNodesApp5 but for another group
        /// of forms. IDs 1 to 5 map to headerFormCode and tab1FormCode to tab4FormCode in reverse.
        /// The ID 5 fragment exists only in the two branches below, and the ID 3 fragment is left
        /// out for formCodeYrl 9933 and 11829. No parent probe is made: the code set comes from
        /// formCodeYrl, oldForms and perdate alone.
        /// </summary>
        public DataTable FormatingDocTreeNodesApp6(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms, int formCodeYrl)
        {
            DataTable dt = new DataTable();
            // These defaults apply when neither branch below matches. In that case query stays
            // empty, and the result has no ID 5 row.
            string headerFormCode = 6837.ToString();
            string tab1FormCode = 6838.ToString();
            string tab2FormCode = 7255.ToString();
            string tab3FormCode = 7256.ToString();
            string tab4FormCode = 8932.ToString();
            string query = string.Empty;

            // This first branch is taken when formCodeYrl is 11829, or when oldForms is false and
            // perdate is at or after Date12_2013. Inside it, 11829 and 9711 pick their own sets
            // and any other value gets the 9933 set. The 11829 and 9933 sets leave tab2FormCode at
            // the default 7255. For example, formCodeYrl 0 with oldForms false and a qualifying
            // perdate takes the 9933 set.
            if (formCodeYrl == 11829 ||
                (!oldForms && perdate >= ZMonthPersValidate.Date12_2013))
            {
                if (formCodeYrl == 11829)
                {
                    headerFormCode = 11829.ToString();
                    tab1FormCode = 11830.ToString();
                    tab3FormCode = 11831.ToString();
                    tab4FormCode = 11834.ToString();
                }
                else if (formCodeYrl == 9711)
                {
                    headerFormCode = 9711.ToString();
                    tab1FormCode = 9712.ToString();
                    tab2FormCode = 9723.ToString();
                    tab3FormCode = 9725.ToString();
                    tab4FormCode = 9726.ToString();
                }
                else
                {
                    headerFormCode = 9933.ToString();
                    tab1FormCode = 9934.ToString();
                    tab3FormCode = 9936.ToString();
                    tab4FormCode = 9937.ToString();
                }



                #region Sql
                // The ID 5 fragment is for tab4FormCode, with FORM_TYPE from FE0604D_MAIN. It ends
                // in " UNION " because the ID 4 fragment is appended straight after it.
                query = " select 5 as ID, " +
                       " frm.CODE as FORMCODE, " +
                       " frm.NAME, " +
                       " frm.CHARCODE, " +
                       " crd.CODE as CARDCODE, " +
                       " crd.MODDATE, " +
                       " crd.STATUS, " +
                       " crd.SENDSTT, " +
                       " main.FORM_TYPE, " +
                       " crd.IDPARENT " +
                       " from \"FORM\" frm " +
                       " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                       " left join FE0604D_MAIN main on main.CARDCODE = crd.CODE " +
                       " where frm.CODE = " + tab4FormCode +
                       " and crd.IDORG = @idorg " +
                       " and crd.PERTYPE = @pertype " +
                       " and crd.PERDATE = @perdate " +
                       " and crd.IDPARENT = @idparent " +
                       " UNION " +
                       " SELECT 5 as ID, " +
                       " frm.CODE as FORMCODE, " +
                       " frm.NAME, " +
                       " frm.CHARCODE, " +
                       " null as CARDCODE, " +
                       " null, " +
                       " null, " +
                       " null, " +
                       " null, " +
                       " null FROM \"FORM\" frm " +
                       " WHERE frm.CODE = " + tab4FormCode +
                       " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab4FormCode +
                                                    " AND CARD.IDORG = @idorg " +
                                                     " AND CARD.PERTYPE = @pertype " +
                                                     " AND CARD.PERDATE = @perdate " +
                                                     " and CARD.IDPARENT = @idparent) " +
                       " UNION ";
                #endregion
            }
            else if ((!oldForms && perdate >= ZMonthPersValidate.Date12_2012) ||
                    (oldForms && perdate >= ZMonthPersValidate.Date12_2013))
            {
                // This branch is reached only when the first did not apply. It covers oldForms
                // false from Date12_2012 and oldForms true from Date12_2013. The codes 9933 and
                // 9711 pick the same sets as above, and any other value gets the 8927 set, whose
                // tab4FormCode stays at the default 8932. For example, oldForms true, a qualifying
                // perdate and formCodeYrl 0 take the 8927 set.
                if (formCodeYrl == 11829)
                {
                    headerFormCode = 11829.ToString();
                    tab1FormCode = 11830.ToString();
                    tab3FormCode = 11831.ToString();
                    tab4FormCode = 11834.ToString();
                }
                else if (formCodeYrl == 9933)
                {
                    headerFormCode = 9933.ToString();
                    tab1FormCode = 9934.ToString();
                    tab3FormCode = 9936.ToString();
                    tab4FormCode = 9937.ToString();
                }
                else if (formCodeYrl == 9711)
                {
                    headerFormCode = 9711.ToString();
                    tab1FormCode = 9712.ToString();
                    tab2FormCode = 9723.ToString();
                    tab3FormCode = 9725.ToString();
                    tab4FormCode = 9726.ToString();
                }
                else
                {
                    headerFormCode = 8927.ToString();
                    tab1FormCode = 8929.ToString();
                    tab2FormCode = 8930.ToString();
                    tab3FormCode = 8931.ToString();
                }



                #region Sql
                // This is the same ID 5 SQL as in the first branch; only the code values chosen
                // above differ.
                query = " select 5 as ID, " +
                       " frm.CODE as FORMCODE, " +
                       " frm.NAME, " +
                       " frm.CHARCODE, " +
                       " crd.CODE as CARDCODE, " +
                       " crd.MODDATE, " +
                       " crd.STATUS, " +
                       " crd.SENDSTT, " +
                       " main.FORM_TYPE, " +
                       " crd.IDPARENT " +
                       " from \"FORM\" frm " +
                       " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                       " left join FE0604D_MAIN main on main.CARDCODE = crd.CODE " +
                       " where frm.CODE = " + tab4FormCode +
                       " and crd.IDORG = @idorg " +
                       " and crd.PERTYPE = @pertype " +
                       " and crd.PERDATE = @perdate " +
                       " and crd.IDPARENT = @idparent " +
                       " UNION " +
                       " SELECT 5 as ID, " +
                       " frm.CODE as FORMCODE, " +
                       " frm.NAME, " +
                       " frm.CHARCODE, " +
                       " null as CARDCODE, " +
                       " null, " +
                       " null, " +
                       " null, " +
                       " null, " +
                       " null FROM \"FORM\" frm " +
                       " WHERE frm.CODE = " + tab4FormCode +
                       " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab4FormCode +
                                                    " AND CARD.IDORG = @idorg " +
                                                     " AND CARD.PERTYPE = @pertype " +
                                                     " AND CARD.PERDATE = @perdate " +
                                                     " and CARD.IDPARENT = @idparent) " +
                       " UNION ";
                #endregion
            }

            #region Sql
            // ID 4 comes from tab3FormCode, with FORM_TYPE from FE0603D_MAIN. Unlike in App5, this
            // fragment does not end in UNION; each later fragment starts with " UNION " instead,
            // so the text stays valid even when query was empty on entry.
            query += " select 4 as ID, " +
                    " frm.CODE as FORMCODE, " +
                    " frm.NAME, " +
                    " frm.CHARCODE, " +
                    " crd.CODE as CARDCODE, " +
                    " crd.MODDATE, " +
                    " crd.STATUS, " +
                    " crd.SENDSTT, " +
                    " main.FORM_TYPE, " +
                    " crd.IDPARENT " +
                    " from \"FORM\" frm " +
                    " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                    " left join FE0603D_MAIN main on main.CARDCODE = crd.CODE " +
                    " where frm.CODE = " + tab3FormCode +
                    " and crd.IDORG = @idorg " +
                    " and crd.PERTYPE = @pertype " +
                    " and crd.PERDATE = @perdate " +
                    " and crd.IDPARENT = @idparent " +
                    " UNION " +
                    " SELECT 4 as ID, " +
                    " frm.CODE as FORMCODE, " +
                    " frm.NAME, " +
                    " frm.CHARCODE, " +
                    " null as CARDCODE, " +
                    " null, " +
                    " null, " +
                    " null, " +
                    " null, " +
                    " null FROM \"FORM\" frm " +
                    " WHERE frm.CODE = " + tab3FormCode +
                    " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab3FormCode +
                                                " AND CARD.IDORG = @idorg " +
                                                " AND CARD.PERTYPE = @pertype " +
                                                " AND CARD.PERDATE = @perdate " +
                                                " and CARD.IDPARENT = @idparent) ";
            #endregion
            // Only the exact formCodeYrl values 9933 and 11829 drop the ID 3 row, and the choice
            // does not follow which code set was picked. formCodeYrl 0 in the first branch uses
            // the 9933 set but still adds an ID 3 row for tab2FormCode 7255.
            switch (formCodeYrl)
            {
                case 9933:
                case 11829:
                    break;
                default:
                    #region Sql
                    // ID 3 comes from tab2FormCode with FE0602D_MAIN: real cards under the parent,
                    // or a placeholder when none exist.
                    query += " UNION " +
                        " select 3 as ID, " +
                        " frm.CODE as FORMCODE, " +
                        " frm.NAME, " +
                        " frm.CHARCODE, " +
                        " crd.CODE as CARDCODE, " +
                        " crd.MODDATE, " +
                        " crd.STATUS, " +
                        " crd.SENDSTT, " +
                        " main.FORM_TYPE, " +
                        " crd.IDPARENT " +
                        " from \"FORM\" frm " +
                        " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                        " left join FE0602D_MAIN main on main.CARDCODE = crd.CODE " +
                        " where frm.CODE = " + tab2FormCode +
                        " and crd.IDORG = @idorg " +
                        " and crd.PERTYPE = @pertype " +
                        " and crd.PERDATE = @perdate " +
                        " and crd.IDPARENT = @idparent " +
                        " UNION " +
                        " SELECT 3 as ID, " +
                        " frm.CODE as FORMCODE, " +
                        " frm.NAME, " +
                        " frm.CHARCODE, " +
                        " null as CARDCODE, " +
                        " null, " +
                        " null, " +
                        " null, " +
                        " null, " +
                        " null FROM \"FORM\" frm " +
                        " WHERE frm.CODE = " + tab2FormCode +
                        " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab2FormCode +
                                                    " AND CARD.IDORG = @idorg " +
                                                     " AND CARD.PERTYPE = @pertype " +
                                                     " AND CARD.PERDATE = @perdate " +
                                                     " and CARD.IDPARENT = @idparent) ";

                    #endregion
                    break;
            }

            #region Sql
            // ID 2 uses tab1FormCode with FE0601D_MAIN. ID 1 is the header card whose CODE is
            // idparent and whose form is headerFormCode, or a placeholder when there is no such
            // card. ORDER BY 1 closes the statement and puts the header first.
            query += " UNION " +
                     " select 2 as ID, " +
                     " frm.CODE as FORMCODE, " +
                     " frm.NAME, " +
                     " frm.CHARCODE, " +
                     " crd.CODE as CARDCODE, " +
                     " crd.MODDATE, " +
                     " crd.STATUS, " +
                     " crd.SENDSTT, " +
                     " main.FORM_TYPE, " +
                     " crd.IDPARENT " +
                     " from \"FORM\" frm " +
                     " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                     " left join FE0601D_MAIN main on main.CARDCODE = crd.CODE " +
                     " where frm.CODE = " + tab1FormCode +
                     " and crd.IDORG = @idorg " +
                     " and crd.PERTYPE = @pertype " +
                     " and crd.PERDATE = @perdate " +
                     " and crd.IDPARENT = @idparent " +
                     " UNION " +
                     " SELECT 2 as ID, " +
                     " frm.CODE as FORMCODE, " +
                     " frm.NAME, " +
                     " frm.CHARCODE, " +
                     " null as CARDCODE, " +
                     " null, " +
                     " null, " +
                     " null, " +
                     " null, " +
                     " null FROM \"FORM\" frm " +
                     " WHERE frm.CODE = " + tab1FormCode +
                     " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + tab1FormCode +
                                                 " AND CARD.IDORG = @idorg " +
                                                  " AND CARD.PERTYPE = @pertype " +
                                                  " AND CARD.PERDATE = @perdate " +
                                                  " and CARD.IDPARENT = @idparent) " +
                     " UNION " +
                     " select 1 as ID, " +
                     " frm.CODE as FORMCODE, " +
                     " 'Перелік таблиць звіту' as NAME, " +
                     " frm.CHARCODE, " +
                     " crd.CODE as CARDCODE, " +
                     " crd.MODDATE, " +
                     " crd.STATUS, " +
                     " crd.SENDSTT, " +
                     " null, " +
                     " null " +
                     " from \"FORM\" frm " +
                     " left join CARD crd on crd.\"FORM\" = frm.CODE " +
                     " where frm.CODE = " + headerFormCode +
                     " and crd.IDORG = @idorg " +
                     " and crd.PERTYPE = @pertype " +
                     " and crd.PERDATE = @perdate " +
                     " and crd.CODE = @idparent " +
                     " UNION " +
                     " SELECT 1 as ID, " +
                     " frm.CODE as FORMCODE, " +
                     " 'Перелік таблиць звіту' as NAME, " +
                     " frm.CHARCODE, " +
                     " null as CARDCODE, " +
                     " null, " +
                     " null, " +
                     " null, " +
                     " null, " +
                     " null FROM \"FORM\" frm " +
                     " WHERE frm.CODE = " + headerFormCode +
                     " AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.\"FORM\" = " + headerFormCode +
                                       " AND CARD.IDORG = @idorg " +
                                       " AND CARD.PERTYPE = @pertype " +
                                       " AND CARD.PERDATE = @perdate " +
                                       " and CARD.CODE = @idparent) " +
                     " ORDER BY 1";

            #endregion
            // The connection is opened only after the SQL text is complete, since this method
            // needs no probe query.
            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("idorg", idorg);
                    fbCommand.Parameters.AddWithValue("pertype", pertype);
                    fbCommand.Parameters.AddWithValue("perdate", perdate);
                    fbCommand.Parameters.AddWithValue("idparent", idparent);
                    try
                    {
                        FbDataReader fbDataReader = fbCommand.ExecuteReader();
                        dt.Load(fbDataReader);
                        fbDataReader.Close();
                    }
                    catch (FbException err)
                    {
                        throw new Exception(err.Message);
                    }
                }
            }


            foreach (DataRow row in dt.Rows)
            {
                var code = row["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(row["FORMCODE"]);
                if (code == 7234 ||
                    code == 7236)
                {
                    Int64 _cd;
                    row["STATUS"] = GetTablesStatus(code, idparent, out _cd);
                    if (_cd > 0)
                    {
                        row["CARDCODE"] = _cd;
                    }
                }
            }

            return dt;
        }

        public DataTable FormatingDocTreeNodesApp7(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms)
        {
            int currentHeaderFormCode = 11832;
            object cardCode = null;
            // With no parent, isFirstTab starts true, and both the header code and the tab code
            // take their newest values.
            bool isFirstTab = idparent == 0;
            DataTable dt = new DataTable();

            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                if (idparent != 0)
                {
                    // Returns 1 only for an existing card idparent of form 11832; ExecuteScalar
                    // gives null otherwise, which leaves isFirstTab false.
                    using (var cmd = new FbCommand("select 1 from card where code = @pidparent and \"FORM\" = @pform", fbConnection))
                    {
                        cmd.Parameters.AddWithValue("pidparent", idparent);
                        cmd.Parameters.AddWithValue("pform", currentHeaderFormCode);
                        cardCode = cmd.ExecuteScalar();
                        isFirstTab = (cardCode != null && cardCode != DBNull.Value);
                    }
                }

                // The header form defaults to 7257. When the probe failed and oldForms is true,
                // only Date09_2013 matters, and it gives 8920. Otherwise the checks go newest
                // first: isFirstTab or perdate at or after Date05_2015 gives 11832, then
                // Date09_2013 gives 9938, then Date01_2013 gives 8920.
                string headerFormCode = 7257.ToString();
                // When isFirstTab is true this condition fails, so the else branch runs and picks
                // 11832 whatever the flag or date.
                if (!isFirstTab && oldForms)
                {
                    if (perdate >= ZMonthPersValidate.Date09_2013)
                    {
                        headerFormCode = 8920.ToString();
                    }
                }
                else
                {
                    if (isFirstTab || perdate >= ZMonthPersValidate.Date05_2015)
                    {
                        headerFormCode = 11832.ToString();
                    }
                    else if (perdate >= ZMonthPersValidate.Date09_2013)
                    {
                        headerFormCode = 9938.ToString();
                    }
                    else if (perdate >= ZMonthPersValidate.Date01_2013)
                    {
                        headerFormCode = 8920.ToString();
                    }
                }

                using (var fbCommand = new FbCommand())
                {
                    #region Sql
                    // The ID 2 branch uses FIRST 1 inside a derived table ordered by MODDATE, so
                    // at most one real child row appears even when many cards of the tab form
                    // exist. The placeholder and header branches follow the same
                    // real-or-placeholder pattern as the other builders, and ORDER BY 1 puts the
                    // header first.
                    var query =
    @" select * from(select first 1 2 as ID, " +
    @" frm.CODE as FORMCODE, " +
    @" frm.NAME, " +
    @" frm.CHARCODE, " +
    @" crd.CODE as CARDCODE, " +
    @" crd.MODDATE, " +
    @" crd.STATUS, " +
    @" crd.SENDSTT, " +
    @" main.FORM_TYPE, " +
    @" crd.IDPARENT " +
    @" from FORM frm " +
    @" left join CARD crd on crd.FORM = frm.CODE " +
    @" left join FE0701D_MAIN main on main.CARDCODE = crd.CODE " +
    @" where frm.CODE = @tab1FormCode " +
    @" and crd.IDORG = @idorg " +
    @" and crd.PERTYPE = @pertype " +
    @" and crd.PERDATE = @perdate " +
    @" and crd.IDPARENT = @idparent " +
    @" order by crd.MODDATE) " +
    @" UNION " +
    @" SELECT 2 as ID, " +
    @" frm.CODE as FORMCODE, " +
    @" frm.NAME, " +
    @" frm.CHARCODE, " +
    @" null as CARDCODE, " +
    @" null, " +
    @" null, " +
    @" null, " +
    @" null, " +
    @" null FROM ""FORM"" frm " +
    @" WHERE frm.CODE = @tab1FormCode " +
    @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = @tab1FormCode " +
                       @" AND CARD.IDORG = @idorg " +
                        @" AND CARD.PERTYPE = @pertype " +
                        @" AND CARD.PERDATE = @perdate " +
                        @" and CARD.IDPARENT = @idparent) " +
    @" UNION " +
    @" select 1 as ID, " +
    @" frm.CODE as FORMCODE, " +
    @" 'Перелік таблиць звіту' as NAME, " +
    @" frm.CHARCODE, " +
    @" crd.CODE as CARDCODE, " +
    @" crd.MODDATE, " +
    @" crd.STATUS, " +
    @" crd.SENDSTT, " +
    @" null, " +
    @" null " +
    @" from FORM frm " +
    @" left join CARD crd on crd.FORM = frm.CODE " +
    @" where frm.CODE = " + headerFormCode +
    @" and crd.IDORG = @idorg " +
    @" and crd.PERTYPE = @pertype " +
    @" and crd.PERDATE = @perdate " +
    @" and crd.CODE = @idparent " +
    @" UNION " +
    @" SELECT 1 as ID, " +
    @" frm.CODE as FORMCODE, " +
    @" 'Перелік таблиць звіту' as NAME, " +
    @" frm.CHARCODE, " +
    @" null as CARDCODE, " +
    @" null, " +
    @" null, " +
    @" null, " +
    @" null, " +
    @" null FROM ""FORM"" frm " +
    @" WHERE frm.CODE = " + headerFormCode +
    @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = " + headerFormCode +
                       @" AND CARD.IDORG = @idorg " +
                       @" AND CARD.PERTYPE = @pertype " +
                       @" AND CARD.PERDATE = @perdate " +
                       @" and CARD.CODE = @idparent) " +
    @" ORDER BY 1 ";

                    #endregion
                    // The command is created empty, so its using block covers building the text.
                    // The connection and text are attached only once the header code is known.
                    fbCommand.Connection = fbConnection;
                    fbCommand.CommandText = query;
                    // 7258 is the fallback, and the chain below follows the same conditions as the
                    // header selection, pairing 8920 with 8921, 11832 with 11833 and 9938 with
                    // 9942. It has one extra step: dates before Date01_2013 but at or after
                    // ContibutionFunc.DTContributionFrom01_12 get 7661, while the header stays
                    // 7257. For example, oldForms false, no 11832 parent and perdate between
                    // Date09_2013 and Date05_2015 give header 9938 and tab 9942.
                    fbCommand.Parameters.AddWithValue("tab1FormCode", 7258);
                    if (!isFirstTab && oldForms)
                    {
                        if (perdate >= ZMonthPersValidate.Date09_2013)
                        {
                            fbCommand.Parameters["tab1FormCode"].Value = 8921;
                        }
                    } else if (isFirstTab || perdate >= ZMonthPersValidate.Date05_2015)
                    {
                        fbCommand.Parameters["tab1FormCode"].Value = 11833;
                    } else if (perdate >= ZMonthPersValidate.Date09_2013)
                    {
                        fbCommand.Parameters["tab1FormCode"].Value = 9942;
                    } else if (perdate >= ZMonthPersValidate.Date01_2013)
                    {
                        fbCommand.Parameters["tab1FormCode"].Value = 8921;
                    } else if (perdate >= ContibutionFunc.DTContributionFrom01_12)
                    {
                        fbCommand.Parameters["tab1FormCode"].Value = 7661;
                    }


                    // These four values are shared by every branch of the query. @tab1FormCode was
                    // added above and keeps whatever value the chain left in it.
                    fbCommand.Parameters.AddWithValue("idorg", idorg);
                    fbCommand.Parameters.AddWithValue("pertype", pertype);
                    fbCommand.Parameters.AddWithValue("perdate", perdate);
                    fbCommand.Parameters.AddWithValue("idparent", idparent);

                    try
                    {
                        FbDataReader fbDataReader = fbCommand.ExecuteReader();
                        dt.Load(fbDataReader);
                        fbDataReader.Close();
                    }
                    catch (FbException err)
                    {
                        throw new Exception(err.Message);
                    }
                }
            }


            // Rows whose FORMCODE is any of the five possible tab codes get STATUS and CARDCODE
            // from GetTablesStatus. Header rows and null codes fall to the default case, whose
            // continue simply moves to the next row.
            foreach (DataRow row in dt.Rows)
            {
                var code = row["FORMCODE"] == DBNull.Value ? 0 : Convert.ToInt32(row["FORMCODE"]);
                switch (code)
                {
                    case 7258:
                    case 7661:
                    case 8921:
                    case 9942:
                    case 11833:
                        Int64 _cd;
                        row["STATUS"] = GetTablesStatus(code, idparent, out _cd);
                        if (_cd > 0)
                        {
                            row["CARDCODE"] = _cd;
                        }
                        break;
                    default:
                        continue;
                }
            }

            return dt;
        }
        /// <summary>
        /// Returns every column of TableName for the rows whose CARDCODE matches. A name that fails
        /// IsValidTableName returns an empty table with no columns and no database call. An
        /// FbException during the read is caught, so callers receive an empty or partly filled
        /// table instead of an exception.
        /// </summary>
        public DataTable GetTable(Int64 CardCode, string TableName)
        {
            DataTable dt = new DataTable();

            if (!IsValidTableName(TableName))
                return dt;

            #region Sql
            // A table name cannot be bound as a SQL parameter, so it is formatted into the text
            // only after the pattern check above, while the card code is still bound normally.
            string query = string.Format("SELECT * FROM {0} WHERE CARDCODE=@CardCode", TableName);
            #endregion
            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("CardCode", CardCode);

                    try
                    {
                        FbDataReader fbDataReader = fbCommand.ExecuteReader();
                        dt.Load(fbDataReader);
                        fbDataReader.Close();
                    }
                    catch (FbException)
                    { }
                }
            }
            return dt;
        }

        /// <summary>
        /// Finds the status and code of one child card of FormCode under idparent, preferring a
        /// card with STATUS 3. The first pass fills {0} with " AND STATUS = 3". If that yields no
        /// code, the same command reruns with the filter removed. FIRST 1 without ORDER BY leaves
        /// the choice among several cards to the database. For example, children with statuses 1
        /// and 3 return 3 and the code of the status-3 card.
        /// </summary>
        private object GetTablesStatus(int FormCode, long idparent, out Int64 _cd)
        {

            // The defaults, DBNull.Value and 0, are what callers get when no child card of that
            // form exists. DBNull can be stored straight into a DataRow cell.
            object ret = DBNull.Value;
            _cd = 0;

            #region Sql
            string query = @" SELECT FIRST 1 STATUS, CODE FROM CARD " +
                            @" WHERE IDPARENT = @IdParent " +
                            @" AND FORM = @FormCode {0}";
            #endregion

            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (var fbCommand = new FbCommand(string.Format(query, " AND STATUS = 3"), fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("IdParent", idparent);
                    fbCommand.Parameters.AddWithValue("FormCode", FormCode);

                    using (var FbDataReader = fbCommand.ExecuteReader())
                    {
                        while (FbDataReader.Read())
                        {
                            // Each column is checked for null separately, so a card with a null
                            // STATUS still reports its code while ret stays DBNull.
                            if (!FbDataReader.IsDBNull(1))
                            {
                                _cd = FbDataReader.GetInt64(1);
                            }
                            if (!FbDataReader.IsDBNull(0))
                            {
                                ret = FbDataReader.GetValue(0);
                            }
                        }
                    }
                    // The second pass runs only when the first found no code; this is the fallback
                    // to a card of any status.
                    if (_cd == 0)
                    {
                        // Changing CommandText keeps the parameter collection, so IdParent and
                        // FormCode still apply to the unfiltered query.
                        fbCommand.CommandText = string.Format(query, string.Empty);
                        using (var FbDataReader = fbCommand.ExecuteReader())
                        {
                            while (FbDataReader.Read())
                            {
                                if (!FbDataReader.IsDBNull(1))
                                {
                                    _cd = FbDataReader.GetInt64(1);
                                }
                                if (!FbDataReader.IsDBNull(0))
                                {
                                    ret = FbDataReader.GetValue(0);
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Lists the child cards of idparent together with the listed columns of FE0504D_MAIN (form
        /// 7234) or FE0505D_MAIN (form 7236) whose FORM_TYPE equals form_type, ordered by card
        /// code. Any other formCode returns an empty table with no columns and no query. Because
        /// t.FORM_TYPE is tested in WHERE, cards without a matching row are left out despite the
        /// LEFT JOIN. Errors propagate unwrapped, unlike in the other readers.
        /// </summary>
        public DataTable GetAppendix5Table(int formCode, long idparent, int form_type)
        {
            DataTable dt = new DataTable();

            #region Sql
            string query =
                            @"SELECT c.CODE CARDCODE, t.NUMIDENT, t.LN, t.NM, t.FTN, t.SUMY_1, t.SUMY_2, t.SUMY_3, t.KD_NPY, t.KD_VPY, t.FORM_TYPE " +
                            @" FROM CARD c " +
                            @" LEFT JOIN {0} t ON c.CODE = t.CARDCODE " +
                            @" WHERE c.IDPARENT = @IdParent " +
                            @" AND t.FORM_TYPE = @FormType " +
                            @" ORDER BY t.CARDCODE";
            string tableName = string.Empty;
            switch (formCode)
            {
                case 7234:
                    tableName = "FE0504D_MAIN";
                    break;
                case 7236:
                    tableName = "FE0505D_MAIN";
                    break;
            }

            // Unmapped form codes return here before any connection is opened.
            if (string.IsNullOrEmpty(tableName))
                return dt;
            #endregion

            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (FbCommand fbCommand = new FbCommand(string.Format(query, tableName), fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("IdParent", idparent);
                    fbCommand.Parameters.AddWithValue("FormType", form_type);

                    FbDataReader fbDataReader = fbCommand.ExecuteReader();
                    dt.Load(fbDataReader);
                    fbDataReader.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Counts child cards of IDParent with form formCode whose row in the mapped MAIN table has
        /// FORM_TYPE form_type. Forms 7234 and 7236 map as in GetAppendix5Table, and the five tab
        /// codes used by FormatingDocTreeNodesApp7 share FE0701D_MAIN. Any other formCode returns 0
        /// without a query. COUNT(c.CODE) counts joined rows, so a card with two matching MAIN rows
        /// adds 2.
        /// </summary>
        public int GetDocCountByFormType(long IDParent, int formCode, int form_type)
        {
            int ret = 0;
            #region Sql
            string query = @" SELECT COUNT(c.CODE) FROM CARD c " +
                         @" inner join {0} f on f.CARDCODE = c.CODE " +
                         @" WHERE IDPARENT = @IdParent " +
                        @" AND FORM = @FormCode " +
                        @" AND f.FORM_TYPE = @form_type";
            string tableName = string.Empty;
            switch (formCode)
            {
                case 7234:
                    tableName = "FE0504D_MAIN";
                    break;
                case 7236:
                    tableName = "FE0505D_MAIN";
                    break;
                case 7258:
                case 7661:
                case 8921:
                case 9942:
                case 11833:
                    tableName = "FE0701D_MAIN";
                    break;

            }

            if (string.IsNullOrEmpty(tableName))
                return ret;
            #endregion
            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (FbCommand fbCommand = new FbCommand(string.Format(query, tableName), fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("idParent", IDParent);
                    fbCommand.Parameters.AddWithValue("FormCode", formCode);
                    fbCommand.Parameters.AddWithValue("form_type", form_type);

                    // The scalar is checked for null and DBNull before conversion, so ret stays 0
                    // if nothing comes back.
                    object result = fbCommand.ExecuteScalar();
                    if (result != null && result != DBNull.Value)
                    {
                        ret = Convert.ToInt32(result);
                    }
                }
            }

            return ret;
        }
        
        /// <summary>
        /// Removes, in one statement, every card of formCode whose IDPARENT is IDParent. Only CARD
        /// rows are addressed, and nothing here catches exceptions, so database errors reach the
        /// caller unchanged.
        /// </summary>
        public void DeleteAllTabDocs(Int64 IDParent, long formCode)
        {
            #region Sql
            string query = @"DELETE FROM CARD WHERE IDPARENT = @IdParent " +
                         @" AND FORM = @FormCode";
            #endregion
            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("idParent", IDParent);
                    fbCommand.Parameters.AddWithValue("FormCode", formCode);

                    fbCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Writes start_page into PAGE_NUM of the table_name rows for card_code and ignores any
        /// FbException. Then, only for FE0502D_MAIN, it numbers that card's FE0502D_TAB1 rows in
        /// CODE order, starting again from start_page. For example, with start_page 5 and tab rows
        /// with codes 10, 11 and 12, the main row gets 5 and the tab rows get 5, 6 and 7.
        /// </summary>
        public void UpdatePageNum(Int64 card_code, Int64 start_page, string table_name)
        {
            if (IsValidTableName(table_name))
            {
                #region Sql
                string query = string.Format(@"UPDATE {0} SET PAGE_NUM=@PageNum WHERE CARDCODE=@CardCode", table_name);
                #endregion
                using (FbConnection fbConnection = DBConnect.NewConnect())
                {
                    using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                    {
                        fbCommand.Parameters.AddWithValue("CardCode", card_code);
                        fbCommand.Parameters.AddWithValue("PageNum", start_page);

                        try
                        {
                            fbCommand.ExecuteNonQuery();
                        }
                        catch (FbException)
                        {

                        }
                    }
                }
            }

            // The comparison is exact and case-sensitive, and it runs even if the main update
            // above was skipped or failed.
            if (table_name == "FE0502D_MAIN")
            {
                #region Sql
                string subquery = "SELECT CODE FROM FE0502D_TAB1 WHERE CARDCODE = @CardCode ORDER BY CODE";
                string subquery2 = "UPDATE FE0502D_TAB1 SET PAGE_NUM=@PageNum WHERE CODE=@Code";
                #endregion

                using (FbConnection fbConnection = DBConnect.NewConnect())
                {
                    using (FbCommand fbCommand = new FbCommand(subquery, fbConnection))
                    {
                        fbCommand.Parameters.AddWithValue("CardCode", card_code);
                        // The reader stays open while the second command updates rows on the same
                        // connection, stepping through the codes in ascending order.
                        FbDataReader fbDataReader = fbCommand.ExecuteReader();

                        using (FbCommand fbCommand2 = new FbCommand(subquery2, fbConnection))
                        {
                            fbCommand2.Parameters.Add("PageNum", FbDbType.BigInt);
                            fbCommand2.Parameters.Add("Code", FbDbType.BigInt);

                            while (fbDataReader.Read())
                            {
                                fbCommand2.Parameters["PageNum"].Value = start_page;
                                fbCommand2.Parameters["Code"].Value = fbDataReader[0];
                                fbCommand2.ExecuteNonQuery();
                                // start_page is a by-value parameter, so incrementing it affects
                                // only this call.
                                start_page++;
                            }
                        }
                        fbDataReader.Close();

                    }
                }
            }
        }
        /// <summary>
        /// Works like UpdatePageNum but for any valid table name. The tab table name is derived by
        /// replacing "MAIN" with "TAB1", so "FE0601D_MAIN" becomes "FE0601D_TAB1". An invalid name
        /// returns with nothing done. Any exception from the main-table update is swallowed by the
        /// bare catch, while errors in the tab pass propagate, for example when the derived table
        /// does not exist.
        /// </summary>
        public void UpdatePageNumE06(Int64 card_code, Int64 start_page, string table_name)
        {
            if (!IsValidTableName(table_name))
                return;

            try
            {
                #region Sql
                string query =
                    string.Format(@"UPDATE {0} SET PAGE_NUM=@PageNum WHERE CARDCODE=@CardCode", table_name);
                #endregion
                using (FbConnection fbConnection = DBConnect.NewConnect())
                {
                    using (FbCommand fbCommand = new FbCommand(query, fbConnection))
                    {
                        fbCommand.Parameters.AddWithValue("CardCode", card_code);
                        fbCommand.Parameters.AddWithValue("PageNum", start_page);
                        fbCommand.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }

            #region Sql
            string subquery = "SELECT CODE FROM {0} WHERE CARDCODE = @CardCode ORDER BY CODE";
            string subquery2 = "UPDATE {0} SET PAGE_NUM=@PageNum WHERE CODE=@Code";
            #endregion

            using (FbConnection fbConnection = DBConnect.NewConnect())
            {
                // Replace is ordinal and case-sensitive and swaps every occurrence, so a name
                // without uppercase "MAIN" reaches the tab queries unchanged.
                using (FbCommand fbCommand = new FbCommand(string.Format(subquery, table_name.Replace("MAIN", "TAB1")),
                    fbConnection))
                {
                    fbCommand.Parameters.AddWithValue("CardCode", card_code);
                    FbDataReader fbDataReader = fbCommand.ExecuteReader();

                    using (
                        FbCommand fbCommand2 =
                            new FbCommand(string.Format(subquery2, table_name.Replace("MAIN", "TAB1")), fbConnection)
                        )
                    {
                        fbCommand2.Parameters.Add("PageNum", FbDbType.BigInt);
                        fbCommand2.Parameters.Add("Code", FbDbType.BigInt);

                        while (fbDataReader.Read())
                        {
                            fbCommand2.Parameters["PageNum"].Value = start_page;
                            fbCommand2.Parameters["Code"].Value = fbDataReader[0];
                            fbCommand2.ExecuteNonQuery();
                            start_page++;
                        }
                    }
                    fbDataReader.Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// Accepts a non-empty name that starts with an ASCII letter or underscore and continues
        /// only with letters, digits, underscores or dollar signs. Spaces, quotes, semicolons and
        /// dots are rejected. For example, "FE0502D_MAIN" passes, while "1TAB" and "T; X" fail.
        /// </summary>
        private static bool IsValidTableName(string tableName)
        {
            return !string.IsNullOrEmpty(tableName) &&
                   Regex.IsMatch(tableName, @"^[A-Za-z_][A-Za-z0-9_$]*$");
        }
    }
}
