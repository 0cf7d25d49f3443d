/*
 * Runs read-only PostgreSQL lookups for the report data manager, plus two write methods that only
 * chain other writers. Each query method opens its own connection from DBConnect.NewConnect, runs
 * one parameterized query, and either loads the rows into a DataTable or returns one scalar. The
 * Find methods return CARD.CODE values for cards that match a form, a period date, an organization
 * and some field values. The Get…ByCode methods fill a table in a fresh PFUDS dataset for one
 * card. The GetMaxPN methods return the largest registration or PN number for a period type and
 * organization, or 0 when there is none.
 */
using Npgsql;
using System;
using System.Data;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData, IDisposable
    {
        /// <summary>
        /// Пошук у findani
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable FindIndQuery(int form, DateTime perdate, long idorg, string kpuinn, string ktsz, string kplg1)
        {
            // Gets one CODE row per matching FINDANI row, so a card with several matching FINDANI
            // rows appears several times, because the query has no DISTINCT.
            DataTable SPP = new DataTable();

            // Null N12 and A14 are compared as empty strings, so such a card matches an empty
            // argument.
            String query = "SELECT CARD.CODE "
                + @"FROM FINDANI,CARD "
                + " WHERE FORM = :Form"
                + " AND PERDATE = :PerDate "
                + " AND IDORG = :IDOrg"
                + " AND FINDANI.CARDCODE = CARD.CODE "
                + " AND FINDANI.KPU_INN = :INN "
                + " AND COALESCE(FINDANI.N12,'') = :KTSZ "
                + " AND COALESCE(FINDANI.A14,'') = :KPLG1";

            // The using block disposes the connection both on success and after the rethrow below;
            // ExecuteReader needs an open connection, so DBConnect.NewConnect must return one
            // already open.
            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("Form", form);
                cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                // KPU_INN is compared without COALESCE, so a row whose KPU_INN is NULL never
                // matches, even when kpuinn is empty, unlike KTSZ and KPLG1 below.
                cmd.Parameters.AddWithValue("INN", kpuinn);
                cmd.Parameters.AddWithValue("KTSZ", ktsz);
                cmd.Parameters.AddWithValue("KPLG1", kplg1);

                try
                {
                    NpgsqlDataReader SPPReader = cmd.ExecuteReader();
                    // An empty result still gives a table with the CODE column and zero rows, not
                    // null.
                    SPP.Load(SPPReader);
                    SPPReader.Close();
                }
                catch (NpgsqlException e)
                {
                    // Only NpgsqlException is wrapped, and the caller gets a plain Exception that
                    // carries the message alone; other exception types pass through unchanged.
                    throw new Exception(e.Message);
                }
            }

            return SPP;
        }

        public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYear(long idorg, int repyear)
        {
            // Gets every FSPP_SRC column for one organization and report year, with no join to
            // CARD.
            System.Data.DataTable SPP = new System.Data.DataTable();

            //Формування рядка SQL запиту
            string SQLstr = " SELECT * FROM FSPP_SRC "
                + " WHERE FSPP_SRC.IDORG = :pIdOrg AND FSPP_SRC.REPYEAR = :prepyear ";


            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(SQLstr, pgSqlConn);
                cmd.Parameters.AddWithValue("pIdOrg", idorg);
                cmd.Parameters.AddWithValue("prepyear", repyear);

                try
                {
                    NpgsqlDataReader SPPReader = cmd.ExecuteReader();
                    SPP.Load(SPPReader);
                    SPPReader.Close();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }

            }

            return SPP;
        }

        /// <summary>
        /// Writes the main table before tab1; if UpdateFSPP_MAIN throws, UpdateFSPP_TAB1 is not
        /// called at all.
        /// </summary>
        public void UpdateFSPP(ZvitData.PFUDS.FSPP_MAINDataTable mainTable, ZvitData.PFUDS.FSPP_TAB1DataTable tab1Table)
        {
            UpdateFSPP_MAIN(mainTable);
            UpdateFSPP_TAB1(tab1Table);
        }

        /// <summary>
        /// Same order as UpdateFSPP: the main writer runs first, and the tab1 writer runs only if
        /// the first call returns.
        /// </summary>
        public void UpdateFFPEN6(ZvitData.PFUDS.FFPEN6_MAINDataTable mainTable, ZvitData.PFUDS.FFPEN6_TAB1DataTable tab1Table)
        {
            UpdateFFPEN6_MAIN(mainTable);
            UpdateFFPEN6_TAB1(tab1Table);
        }

        /// <summary>
        /// Пошук у БСВ
        /// Загальна форма
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable FindBSVQuery(int form, DateTime perdate, long idorg)
        {
            // Unlike FindIndQuery this reads CARD alone, so it returns every card of that form,
            // period date and organization, one row per CARD row.
            DataTable SPP = new DataTable();

            String SQLstrSelect = " SELECT CARD.CODE "
                                + " FROM CARD "
                                + " WHERE CARD.FORM = :Form"
                                + " AND  CARD.PERDATE = :PerDate"
                                + " AND  CARD.IDORG = :IDOrg ";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                
                NpgsqlCommand cmd = new NpgsqlCommand(SQLstrSelect, pgSqlConn);
                cmd.Parameters.AddWithValue("Form", form);
                cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                try
                {
                    NpgsqlDataReader SPPReader = cmd.ExecuteReader();
                    SPP.Load(SPPReader);
                    SPPReader.Close();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }

            return SPP;
        }

        /// <summary>
        /// Отримання даних в таблице FFPEN6_MAIN з Карти по CardCode
        /// </summary>
        /// <returns>DataTable</returns>
        public ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long cardcode)
        {
            // A new PFUDS on each call means the returned typed table belongs to its own dataset,
            // so tables from separate calls never share rows.
            ZvitData.PFUDS workTable = new PFUDS();

            // This method has no try/catch, so an NpgsqlException reaches the caller unwrapped,
            // unlike in the Find and GetMaxPN methods.
            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = pgSqlConn.CreateCommand())
            {

                cmd.CommandText = @"SELECT * FROM FFPEN6_MAIN WHERE CARDCODE = :CardCode";
                cmd.Parameters.AddWithValue("CardCode", cardcode);

                using (NpgsqlDataReader MAINReader = cmd.ExecuteReader())
                {
                    // A cardcode with no rows gives an empty typed table rather than null.
                    workTable.FFPEN6_MAIN.Load(MAINReader);
                }
            }
            return workTable.FFPEN6_MAIN;
        }

        /// <summary>
        /// Отримання даних в таблице FFPEN6_TAB1 з Карти по CardCode
        /// </summary>
        /// <returns>DataTable</returns>
        public ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(long cardcode)
        {
            ZvitData.PFUDS workTable = new PFUDS();
            string SQLstr = @"SELECT * FROM FFPEN6_TAB1 WHERE CARDCODE = :Cardcode";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(SQLstr, pgSqlConn);
                cmd.Parameters.AddWithValue("CardCode", cardcode);

                try
                {
                    // Here an NpgsqlException is wrapped the same way as in the Find methods,
                    // while the other Get…ByCode methods let it through unchanged.
                    NpgsqlDataReader SPPReader = cmd.ExecuteReader();
                    workTable.FFPEN6_TAB1.Load(SPPReader);
                    SPPReader.Close();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }

            return workTable.FFPEN6_TAB1;
        }

        /// <summary>
        /// Отримання даних в таблице FINDANI з Карти по CardCode
        /// </summary>
        /// <returns>DataTable</returns>
        public ZvitData.PFUDS.FINDANIDataTable GetFINDANIByCardCode(long cardCode)
        {
            // Gets all FINDANI rows of one card into a fresh typed table; callers get an empty
            // table when the card has none.
            ZvitData.PFUDS workTable = new PFUDS();
            //Формування рядка SQL запиту
            String SQLstr = @"SELECT * FROM FINDANI WHERE CARDCODE = :CARDCODE";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = pgSqlConn.CreateCommand())
            {
                cmd.CommandText = SQLstr;
                cmd.Parameters.AddWithValue("CARDCODE", cardCode);
                
                using (NpgsqlDataReader sppReader = cmd.ExecuteReader())
                {
                    workTable.FINDANI.Load(sppReader);
                }
            }
            return workTable.FINDANI;
        }

        /// <summary>
        /// Отримання даних в таблице FSPP_TAB1 з Карти по CardCode
        /// </summary>
        /// <returns>DataTable</returns>
        public ZvitData.PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sppCode)
        {
            ZvitData.PFUDS workTable = new PFUDS();
            //Формування рядка SQL запиту
            String SQLstr = @"SELECT * FROM FSPP_TAB1 WHERE CARDCODE = :CARDCODE";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = pgSqlConn.CreateCommand())
            {

                cmd.CommandText = SQLstr;
                // sppCode is an int, so this parameter is sent as a 4-byte integer, while the
                // other card lookups pass a long.
                cmd.Parameters.AddWithValue("CARDCODE", sppCode);

                using (NpgsqlDataReader sppReader = cmd.ExecuteReader())
                {
                    workTable.FSPP_TAB1.Load(sppReader);
                }
            }
            return workTable.FSPP_TAB1;
        }

        /// <summary>
        /// Отримання даних в таблице FSPP_MAIN з Карти по CardCode
        /// </summary>
        /// <returns>DataTable</returns>
        public System.Data.DataTable GetFSPP_MAINByCardCode(long cardCode)
        {
            ZvitData.PFUDS workTable = new PFUDS();
            //Формування рядка SQL запиту
            String SQLstr = @"SELECT * FROM FSPP_MAIN WHERE CARDCODE = :CARDCODE";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = pgSqlConn.CreateCommand())
            {

                cmd.CommandText = SQLstr;
                cmd.Parameters.AddWithValue("CARDCODE", cardCode);

                using (NpgsqlDataReader MAINReader = cmd.ExecuteReader())
                {
                    workTable.FSPP_MAIN.Load(MAINReader);
                }
            }
            // The typed FSPP_MAIN table is returned through the base DataTable type, so callers
            // must cast it to reach typed rows.
            return workTable.FSPP_MAIN;
        }

        /// <summary>
        /// Пошук у FSPP_TAB1
        /// </summary>
        /// <returns>DataTable</returns>
        public System.Data.DataTable FindFSPPQuery(int formCode, DateTime perDate, long idORG, string a2, string a3, string a4, string a5, DateTime a6, DateTime a7)
        {
            // One CODE row comes back per matching FSPP_TAB1 row, so duplicates are possible here
            // just as in FindIndQuery.
            System.Data.DataTable SPP = new System.Data.DataTable();

            string query = "SELECT CARD.CODE "
                + "FROM FSPP_TAB1, CARD "
                + " WHERE FORM = :Form"
                + " AND PERDATE = :PerDate "
                + " AND IDORG = :IDOrg"
                + " AND FSPP_TAB1.CARDCODE = CARD.CODE "
                + " AND FSPP_TAB1.TAB1_A2 = :A2 "
                + " AND FSPP_TAB1.TAB1_A3 = :A3 "
                + " AND FSPP_TAB1.TAB1_A4 = :A4 "
                + " AND FSPP_TAB1.TAB1_A5 = :A5 "
                + " AND FSPP_TAB1.TAB1_A6 = :A6  "
                + " AND FSPP_TAB1.TAB1_A7 = :A7 ";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("Form", formCode);
                cmd.Parameters.AddWithValue("PerDate", perDate);
                cmd.Parameters.AddWithValue("IDOrg", idORG);
                // The four text keys are trimmed before comparison, so a stored TAB1_A2..A5 value
                // matches only if it has no surrounding spaces; a null argument throws
                // NullReferenceException here, after the connection is created and before the
                // query runs.
                cmd.Parameters.AddWithValue("A2", a2.Trim());
                cmd.Parameters.AddWithValue("A3", a3.Trim());
                cmd.Parameters.AddWithValue("A4", a4.Trim());
                cmd.Parameters.AddWithValue("A5", a5.Trim());
                cmd.Parameters.AddWithValue("A6", a6);
                cmd.Parameters.AddWithValue("A7", a7);

                try
                {
                    NpgsqlDataReader SPPReader = cmd.ExecuteReader();
                    SPP.Load(SPPReader);
                    SPPReader.Close();
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }

            return SPP;
        }

        /// <summary>
        /// Отримання максимального PN для FSPP
        /// </summary>
        /// <returns>int</returns>
        public int GetMaxPNFSPP(int pertype, long idorg)
        {
            int maxPN = -1; // -1 помилка

            // NUM_REG is cast to int8, which drops NULL and zero numbers and makes the maximum
            // numeric: values 9, 12 and 0 give 12. If no row qualifies, COALESCE makes the result
            // 0. A value that cannot be cast makes the server raise an error, which the catch
            // below wraps.
            String query = " SELECT COALESCE(max(FYR_ROZ_MAIN.NUM_REG::int8), 0) max_pn "
                + " FROM FYR_ROZ_MAIN , CARD "
                + " WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE "
                + " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG::int8 <> 0)) "
                + " AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST')) "
                + " AND CARD.FORM = 968 "
                + " AND CARD.PERTYPE = :PerType "
                + " AND CARD.IDORG = :IDOrg";
            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                try
                {
                    // Because the aggregate always yields one row, ExecuteScalar returns a number
                    // here; if the int8 maximum exceeds Int32.MaxValue, Convert.ToInt32 throws
                    // OverflowException, and the catch does not wrap it.
                    maxPN = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return maxPN;
        }

        /// <summary>
        /// Отримання максимального PN з FFPEN6
        /// </summary>
        /// <returns>int</returns>
        public int GetMaxPNFromFFPEN6(int pertype, long idorg)
        {
            int maxPN = -1; // -1 помилка
            // Uses the same scheme as GetMaxPNFSPP, but selects FYR_ROZ_MAIN rows by IDFORM 948 or
            // N2 'IND_BSV.TXT'; the cards must still be form 968.
            String query = " SELECT COALESCE(max(FYR_ROZ_MAIN.NUM_REG::int8), 0) max_pn "
                + " FROM FYR_ROZ_MAIN , CARD "
                + " WHERE FYR_ROZ_MAIN.CARDCODE =  CARD.CODE "
                + " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG::int8 <> 0)) "
                + " AND ((FYR_ROZ_MAIN.IDFORM = 948) OR (FYR_ROZ_MAIN.N2 = 'IND_BSV.TXT')) "
                + " AND CARD.Form = 968 "
                + " AND CARD.PERTYPE = :PerType "
                + " AND CARD.IDORG = :IDOrg";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                try
                {
                    // The same overflow rule applies: a maximum above Int32.MaxValue throws
                    // OverflowException instead of being wrapped.
                    maxPN = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return maxPN;
        }

        /// <summary>
        /// Отримання максимального PN з БСВ
        /// </summary>
        /// <returns>int</returns>
        public int GetMaxPNFromFFPEN5(int pertype, long idorg)
        {
            int maxPN = -1; // -1 помилка
            // PN is read from FFPEN5_TAB1 without a cast or a null/zero filter; max skips NULLs,
            // and COALESCE gives 0 when the organization has no form 947 cards of that period
            // type.
            String query = " SELECT COALESCE(max(FFPEN5_TAB1.PN), 0) max_pn "
                + " FROM FFPEN5_TAB1 , CARD "
                + " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE "
                + " AND CARD.FORM = 947 "
                + " AND CARD.PERTYPE = :PerType "
                + " AND CARD.IDORG = :IDOrg";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                try
                {
                    // The single aggregate row means the scalar is never DBNull, so
                    // Convert.ToInt32 gets a number.
                    maxPN = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return maxPN;
        }

        /// <summary>
        /// Отримання максимального PN з FINDANI
        /// </summary>
        /// <returns>int</returns>
        public int GetMaxPNFromFINDANI(int pertype, long idorg)
        {
            int maxPN = -1; // -1 помилка
            // Covers cards of form 946 or 3312. PN values that are NULL or 0 are skipped, so PNs
            // 0, 5 and 3 give 5, and a set of only zeros gives 0 through COALESCE.
            String query = " SELECT COALESCE(max(FINDANI.PN), 0) max_pn "
                + " FROM FINDANI , CARD "
                + " WHERE FINDANI.CARDCODE =  CARD.CODE "
                + " AND ((FINDANI.PN is not null) and (FINDANI.PN <> 0)) "
                + " AND (CARD.FORM = 946 OR CARD.Form = 3312 ) "
                + " AND CARD.PERTYPE = :PerType "
                + " AND CARD.IDORG = :IDOrg";

            using (NpgsqlConnection pgSqlConn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(query, pgSqlConn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);

                try
                {
                    // A failed query surfaces as a plain Exception that carries the message alone,
                    // as in the other GetMaxPN methods.
                    maxPN = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (NpgsqlException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return maxPN;
        }
    }
}
