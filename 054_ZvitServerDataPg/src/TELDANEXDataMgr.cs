/*
 * Reads and deletes personification report data in PostgreSQL through Npgsql, as the IPFUData
 * implementation. Each read method runs one SQL query over FINDANI, FFPEN5, FFPEN6, FSPP or the
 * card journal and loads the rows into a table of a fresh PFUDS data set or into a plain
 * DataTable. DeleteYrlDoc finds a package's cards, lets each form kind undo its own data, and then
 * removes the package rows and the cards. Every query opens its own connection in a using block,
 * so no connection or other state is kept between calls. The private Fill and Execute helpers
 * carry the single-statement queries.
 */
using System;
using Npgsql;
using System.Data;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    #region TELDANEXDataMgr

    public partial class TELDANEXDataMgr : ZvitServerData.IPFUData, IDisposable
    {
        #region FindanyF2

        /// <summary>
        /// Returns the FINDANI rows of the organisation's cards of forms 946 or 3312 for the period
        /// type, each joined with its card's status and change date. The period date narrows the
        /// rows only when it is later than 1900-01-01.
        /// </summary>
        public PFUDS.FINDANI2DataTable GetFINDANI(Int64 idOrg, Int32 pertype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            using (NpgsqlConnection conn = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = conn.CreateCommand())
                {
                    // FORMTYPENAME comes from the first of N5, N6, N7 and N8 that is set. A null
                    // column is replaced by its own name, so a branch fires only for a non-null
                    // value other than that text. When none of them is set, the result is an empty
                    // string.
                    cmd.CommandText = "SELECT " +
                            "FINDANI.CODE, " +
                            "FINDANI.CARDCODE, " +
                            "FINDANI.RECNO, " +
                            "FINDANI.REP_NYEAR, " +
                            "FINDANI.KPU_INN, " +
                            "FINDANI.KPU_FAM, " +
                            "FINDANI.KPU_IMJ, " +
                            "FINDANI.KPU_OTC, " +
                            "FINDANI.N12, " +
 
                            "FINDANI.N13, " +
                            "FINDANI.PN, " +
                            
                            "FINDANI.A13, " +
                            "FINDANI.B13, " +
                            "FINDANI.C13, " +
                            "FINDANI.D13, " +
                            "FINDANI.E13, " +
                            
                            "CARD.STATUS, " +
                            "CARD.MODDATE, " +
                            @"case 
                              when coalesce(N5, 'n5') <> 'n5' then 'Початкова' 
                              when coalesce(N6, 'n6') <> 'n6' then 'Коригуюча' 
                              when coalesce(N7, 'n7') <> 'n7' then 'Скасовуюча' 
                              when coalesce(N8, 'n8') <> 'n8' then 'Призначення пенсії'
                              else '' 
                              end as FORMTYPENAME " +

                            "FROM FINDANI " +
                            "INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE " +
                            "WHERE (CARD.IDORG = :IDORG) " +
                            "AND ( CARD.FORM = 946" +
                            " or CARD.FORM = 3312 ) " +
                            "AND (CARD.PERTYPE = :PerType) " +
                            "/*AND_FILTER*/";

                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    cmd.Parameters.AddWithValue("PerType", pertype);


                    // The default DateTime and any date up to 1900-01-01 add no PerDate parameter
                    // or filter, so the query then spans every period date.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        cmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(cmd, "CARD.PERDATE = :PerDate");
                    }

                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        // Load fills the typed FINDANI2 table, so the selected column names must
                        // match that table's columns.
                        ds.FINDANI2.Load(dr);
                    }
                }
            }
            // Each call builds a new PFUDS, so the returned table is never shared between calls.
            return ds.FINDANI2;
        }

        #endregion

        #region Personification packages

        /// <summary>
        /// This method and the next three read their whole table, with no filter and no parameter.
        /// </summary>
        public PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAIN()
        {
            PFUDS ds = new PFUDS();
            Fill(ds.FFPEN5_MAIN, "SELECT * FROM FFPEN5_MAIN", null, null);
            return ds.FFPEN5_MAIN;
        }

        public PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAIN()
        {
            PFUDS ds = new PFUDS();
            Fill(ds.FFPEN6_MAIN, "SELECT * FROM FFPEN6_MAIN", null, null);
            return ds.FFPEN6_MAIN;
        }

        public PFUDS.FSPP_MAINDataTable GetFSPP_MAIN()
        {
            PFUDS ds = new PFUDS();
            Fill(ds.FSPP_MAIN, "SELECT * FROM FSPP_MAIN", null, null);
            return ds.FSPP_MAIN;
        }

        public PFUDS.FFPEN5_TAB1DataTable GetFFPEN5_TAB1()
        {
            PFUDS ds = new PFUDS();
            Fill(ds.FFPEN5_TAB1, "SELECT * FROM FFPEN5_TAB1", null, null);
            return ds.FFPEN5_TAB1;
        }

        /// <summary>
        /// A card code with no document gives an empty table, not null.
        /// </summary>
        public PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode)
        {
            PFUDS ds = new PFUDS();
            Fill(ds.FFPEN5_MAIN, "SELECT * FROM FFPEN5_MAIN WHERE CARDCODE = :CARDCODE", "CARDCODE", cardcode);
            return ds.FFPEN5_MAIN;
        }

        /// <summary>
        /// The month's columns (A, B, C, D of that month, 13 for the year) of each person in the
        /// organisation's FINDANI forms (946, 3312) of the period type; a period date on or before
        /// 1900-01-01 takes every period.
        /// </summary>
        public DataTable GetResultByPerson(int pertype, DateTime perdate, long idorg, int month)
        {
            DataTable dt = new DataTable();
            // The month is pasted into the column names. For example, month 3 selects A3, B3, C3
            // and D3, and month 13 selects A13 to D13. Only integers reach the SQL, and a month
            // with no such columns fails when the query runs.
            string m = month.ToString();
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                // A null name part becomes an empty string, so a person with no middle name gets a
                // trailing space in PIB. Null amounts come back as 0.
                cmd.CommandText = "SELECT FINDANI.KPU_INN, " +
                    "COALESCE(FINDANI.KPU_FAM, '') || ' ' || COALESCE(FINDANI.KPU_IMJ, '') || ' ' || COALESCE(FINDANI.KPU_OTC, '') as PIB, " +
                    "COALESCE(FINDANI.A" + m + ", 0) as A, COALESCE(FINDANI.B" + m + ", 0) as B, " +
                    "COALESCE(FINDANI.C" + m + ", 0) as C, COALESCE(FINDANI.D" + m + ", 0) as D " +
                    "FROM FINDANI INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE " +
                    "WHERE CARD.IDORG = :IDORG AND ( CARD.FORM = 946 or CARD.FORM = 3312 ) AND CARD.PERTYPE = :PerType /*AND_FILTER*/";
                cmd.Parameters.AddWithValue("IDORG", idorg);
                cmd.Parameters.AddWithValue("PerType", pertype);
                if (perdate > new DateTime(1900, 1, 1))
                {
                    cmd.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(cmd, "CARD.PERDATE = :PerDate");
                }
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    dt.Load(reader, LoadOption.OverwriteChanges);
            }
            return dt;
        }

        /// <summary>
        /// Deletes the documents of package pachka of the period: each kind of form first undoes what
        /// it holds (the FSPP and FFPEN5 documents of the package, the package number of FINDANI and
        /// FFPEN6), then the package's cards and FYR_ROZ_MAIN rows go.
        /// </summary>
        public void DeleteYrlDoc(long idorg, int pertype, DateTime perdate, int pachka)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                // Loads each card of the package together with its form code. The period date is
                // always matched exactly here, with no 1900 cutoff.
                cmd.CommandText = "select c.CODE, frm.IDFORM from CARD c inner join FYR_ROZ_MAIN frm on frm.CARDCODE = c.CODE " +
                    "where c.IDORG = :IDOrg and c.PERTYPE = :PerType and c.PERDATE = :PerDate and frm.NUM_REG = :PN";
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("PN", pachka.ToString()); // NUM_REG is text
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    dt.Load(reader);
            }
            // An unknown package does nothing, so the later delete is never run with an empty list
            // of codes.
            if (dt.Rows.Count == 0)
                return;

            var codes = new System.Collections.Generic.List<long>();
            foreach (DataRow row in dt.Rows)
            {
                codes.Add(Convert.ToInt64(row["CODE"]));
                // A card with no form code is still deleted at the end; only its form-specific
                // cleanup is skipped.
                if (row["IDFORM"] == DBNull.Value)
                    continue;
                // The switch runs once per card. Two cards of the same form kind therefore run
                // that form's cleanup twice. Form codes not listed get no cleanup but lose their
                // cards.
                switch (Convert.ToInt32(row["IDFORM"]))
                {
                    case 899:
                        // This call passes the period's year, not the full date.
                        UpdateFSPP_SRCPNNull(pachka, perdate.Year, idorg);
                        using (DataTable fspp = GetFSPP_MAIN(idorg, pertype, perdate, pachka))
                            foreach (DataRow doc in fspp.Rows)
                            {
                                long card = Convert.ToInt64(doc["CARDCODE"]);
                                DeleteFspp_mainByCardCode(card);
                                DeleteFspp_tab1ByCardCode(card);
                                // Each FSPP document loses its main and tab1 rows first, and then
                                // the document itself is deleted through RepDataMgr.
                                new RepDataMgr().DeleteDocument(card);
                            }
                        break;
                    case 946:
                    case 3312:
                    case 3660:
                        UpdateFINDANIWhenRemovePN(idorg, pertype, perdate, pachka);
                        break;
                    case 947:
                        using (PersonSprDataMgr persons = new PersonSprDataMgr())
                        using (DataTable fpen5 = GetFPEN5_TAB1(idorg, pertype, perdate, pachka))
                            foreach (DataRow doc in fpen5.Rows)
                            {
                                long card = Convert.ToInt64(doc["CARDCODE"]);
                                // Each person named by INN in the FFPEN5 rows has the value reset
                                // to 0 before that document's rows are removed. The tab1 rows go
                                // before the main row.
                                persons.UpdatePhysPersonsSPFU(idorg, doc["KPU_INN"].ToString(), 0);
                                DeleteFFPEN5_tab1ByCardCode(card);
                                DeleteFFPEN5_mainByCardCode(card);
                                new RepDataMgr().DeleteDocument(card);
                            }
                        break;
                    case 948:
                        UpdateFPEN6_MAIN(idorg, pertype, perdate, pachka);
                        break;
                }
            }

            // The cleanup above ran over separate calls, so a failure here leaves that cleanup
            // done and the cards in place.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                // The list of codes is sent as one array parameter. Both deletes use it, so only
                // the package's own cards are matched.
                cmd.Parameters.AddWithValue("CODES", codes.ToArray());
                // Package rows are removed before the CARD rows they point to.
                cmd.CommandText = "delete from FYR_ROZ_MAIN where CARDCODE = any(:CODES)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "delete from CARD where CODE = any(:CODES)";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Stores the package file size in FYR_ROZ_MAIN.N4 for that card.
        /// </summary>
        public void UpdatePackageFileSizeByCardcode(long cardcode, long size)
        {
            Execute("UPDATE FYR_ROZ_MAIN SET N4 = :sz WHERE CARDCODE = :cardcode", "sz", size, "cardcode", cardcode);
        }

        /// <summary>
        /// Every package row whose FORMDATE text equals formdate gets the file name, not just one
        /// row.
        /// </summary>
        public void UpdatePackageFileNamebyFormdate(string formdate, string filename)
        {
            Execute("UPDATE FYR_ROZ_MAIN SET FILENAME = :filename WHERE FORMDATE = :formdate", "filename", filename, "formdate", formdate);
        }

        /// <summary>
        /// The receipts (operations 6, 7 and 8 of the card journal) of the file sent.
        /// </summary>
        public DataTable GetKvtPersonification(string filename)
        {
            DataTable dt = new DataTable();
            // The file name must match exactly. A file with no such journal operations gives an
            // empty table.
            Fill(dt, "select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE from CARDJOURNALOPER " +
                "where CARDJOURNALOPER.FILENAME = :filename and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)", "filename", filename);
            return dt;
        }

        /// <summary>
        /// Deletes the FFPEN6 document of the card, and then its card, only when it holds no rows.
        /// </summary>
        public void DeleteFFPEN6_mainByCardCode(long cardcode)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                // The single CardCode parameter fills both placeholders. A document that still has
                // tab1 rows is left untouched, and 0 is returned.
                cmd.CommandText = "DELETE FROM FFPEN6_MAIN WHERE FFPEN6_MAIN.CARDCODE = :CardCode " +
                    "AND NOT EXISTS (SELECT 1 FROM FFPEN6_TAB1 WHERE FFPEN6_TAB1.CARDCODE = :CardCode)";
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                // The card is deleted only after its document row was removed, so a card that
                // still has rows keeps its card.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    cmd.CommandText = "DELETE FROM CARD WHERE CODE = :CardCode";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Loads the query result into the table given, with at most one parameter. A null name
        /// sends the SQL without parameters.
        /// </summary>
        private static void Fill(DataTable table, string sql, string name, object value)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
            {
                if (name != null)
                    cmd.Parameters.AddWithValue(name, value);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
            }
        }

        /// <summary>
        /// Runs one statement that always takes exactly two named parameters, and ignores the
        /// affected row count.
        /// </summary>
        private static void Execute(string sql, string name1, object value1, string name2, object value2)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue(name1, value1);
                cmd.Parameters.AddWithValue(name2, value2);
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        /// <summary>
        /// Nothing is released here, because every method opens and closes its own connection.
        /// </summary>
        public void Dispose()
        {
        }
    }

    #endregion
}
