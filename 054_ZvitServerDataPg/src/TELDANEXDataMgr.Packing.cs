/*
 * Moves rows between a PostgreSQL database and in-memory ADO.NET tables. A private factory builds
 * a data adapter for the FYR_ROZ_MAIN table. The public save and load methods for that table each
 * get their own connection from DBConnect and build that adapter on it. The save method pushes a
 * typed table's pending changes, and the load method fills a fresh typed table. The remaining
 * methods each run one SQL statement: readers select rows whose PN is null or zero from FSPP_SRC,
 * FINDANI, FFPEN5_TAB1 or FFPEN6 joined with CARD, and setters write a given number into PN for
 * one key. No call starts a transaction, so calls share no state, and Npgsql errors surface as a
 * plain Exception that carries only the driver message.
 */
using System;
using System.Data;
using ZvitData;
using ZvitServerData;
using Npgsql;
using ZvData;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData, IDisposable
    {
        /// <summary>
        /// Builds an adapter whose four commands all run on con. Select reads the whole table, and
        /// Insert and Update bind one parameter per column by source column name. Delete and Update
        /// find the row by CARDCODE. The method neither opens nor disposes con, so the caller owns
        /// the connection and its lifetime.
        /// </summary>
        private static NpgsqlDataAdapter GetDaFYR_ROZ_MAIN(NpgsqlConnection con)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter
            {
                DeleteCommand = con.CreateCommand()
            };
            da.DeleteCommand.CommandText = "DELETE FROM FYR_ROZ_MAIN WHERE ((CARDCODE = :Original_CARDCODE))";
            // The key reads the row's original CARDCODE, so a row deleted from the DataTable is
            // still found by the key it had when it was loaded or last accepted.
            da.DeleteCommand.Parameters.Add(
                new NpgsqlParameter("Original_CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE")
                {
                    SourceVersion = DataRowVersion.Original
                });
            da.InsertCommand = con.CreateCommand();
            // Every :NAME placeholder here needs a parameter of the same name among the Add calls
            // below. Adding a column means changing the column list, the VALUES list and the
            // parameters together.
            da.InsertCommand.CommandText = @"INSERT INTO FYR_ROZ_MAIN (
                    CODE, CARDCODE, RECNO, NUM_REG, NAME_DOC, FIRM_EDRPOU, FIRM_NAME, N2, N3, N4, N5, N6, KPU_INN, KPU_FAM, 
                    N01, N02, N03, INSP_NAME, REP_DATE_PR, N05, REP_KS, REP_PERDAT, REP_PERTYP, VD, FIRM_PLTYPE, FIRM_PFUNUM, 
                    REP_DATE, FIRM_PFUNAME, FIRM_RUK, FIRM_RUKINN, FIRM_PFUOTV, FIRM_BUH, FIRM_BUHINN, FIRM_PFUDEPT, FORMDATE, 
                    IDFORM, FILENAME) 
                VALUES (
                    :CODE, :CARDCODE, :RECNO, :NUM_REG, :NAME_DOC, :FIRM_EDRPOU, :FIRM_NAME, :N2, :N3, :N4, :N5, :N6, :KPU_INN, :KPU_FAM, 
                    :N01, :N02, :N03, :INSP_NAME, :REP_DATE_PR, :N05, :REP_KS, :REP_PERDAT, :REP_PERTYP, :VD, :FIRM_PLTYPE, :FIRM_PFUNUM, 
                    :REP_DATE, :FIRM_PFUNAME, :FIRM_RUK, :FIRM_RUKINN, :FIRM_PFUOTV, :FIRM_BUH, :FIRM_BUHINN, :FIRM_PFUDEPT, :FORMDATE, 
                    :IDFORM, :FILENAME)";
            // Each parameter takes its value from the same-named column of the row being saved.
            // Size 0 leaves the length unset, and the declared Bigint, Varchar or Date type
            // decides how the value is sent.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "RECNO"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NUM_REG", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM_REG"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAME_DOC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME_DOC"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N6", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_INN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_FAM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N01", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N01"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N02", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N02"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N03", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N03"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("INSP_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "INSP_NAME"));
            // REP_DATE_PR, REP_PERDAT and REP_DATE are the only columns sent as Date. FORMDATE,
            // despite its name, goes out as Varchar a few lines below.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE_PR", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE_PR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N05", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N05"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_PERDAT"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "REP_PERTYP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("VD", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "VD"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PLTYPE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "FIRM_PLTYPE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUNUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUNUM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUNAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUNAME"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUKINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUKINN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUOTV", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "FIRM_PFUOTV"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUHINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUHINN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUDEPT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUDEPT"));
            // Because FORMDATE is written as Varchar, ExportTELDANEX later matches it by exact
            // text equality.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FORMDATE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FORMDATE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("IDFORM", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "IDFORM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FILENAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FILENAME"));
            // Fill uses this command. SELECT * takes whatever columns the database table has, and
            // Fill matches them to the typed table's columns by name.
            da.SelectCommand = con.CreateCommand();
            da.SelectCommand.CommandText = "SELECT * FROM FYR_ROZ_MAIN";
            da.UpdateCommand = con.CreateCommand();
            // Rewrites every column, CARDCODE included, on the row whose stored CARDCODE equals
            // the original value. If no row matches, the adapter treats zero affected rows as a
            // concurrency violation and throws DBConcurrencyException.
            da.UpdateCommand.CommandText = @"UPDATE FYR_ROZ_MAIN SET 
                    CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, NUM_REG = :NUM_REG, NAME_DOC = :NAME_DOC, 
                    FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, N2 = :N2, N3 = :N3, N4 = :N4, N5 = :N5, N6 = :N6, 
                    KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, N01 = :N01, N02 = :N02, N03 = :N03, INSP_NAME = :INSP_NAME, 
                    REP_DATE_PR = :REP_DATE_PR, N05 = :N05, REP_KS = :REP_KS, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, 
                    VD = :VD, FIRM_PLTYPE = :FIRM_PLTYPE, FIRM_PFUNUM = :FIRM_PFUNUM, REP_DATE = :REP_DATE, FIRM_PFUNAME = :FIRM_PFUNAME, 
                    FIRM_RUK = :FIRM_RUK, FIRM_RUKINN = :FIRM_RUKINN, FIRM_PFUOTV = :FIRM_PFUOTV, FIRM_BUH = :FIRM_BUH, FIRM_BUHINN = :FIRM_BUHINN, 
                    FIRM_PFUDEPT = :FIRM_PFUDEPT, FORMDATE = :FORMDATE, IDFORM = :IDFORM, FILENAME = :FILENAME
                WHERE ((CARDCODE = :Original_CARDCODE))";
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "RECNO"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NUM_REG", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM_REG"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAME_DOC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME_DOC"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N6", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_INN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_FAM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N01", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N01"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N02", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N02"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N03", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N03"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("INSP_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "INSP_NAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE_PR", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE_PR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N05", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N05"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_PERDAT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "REP_PERTYP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("VD", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "VD"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PLTYPE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "FIRM_PLTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUNUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUNUM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUNAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUNAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUKINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUKINN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUOTV", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "FIRM_PFUOTV"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUHINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUHINN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PFUDEPT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_PFUDEPT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FORMDATE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FORMDATE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("IDFORM", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "IDFORM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FILENAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FILENAME"));
            // Only this parameter reads DataRowVersion.Original, and all others use current
            // values. For example, a row loaded with CARDCODE 10 and edited to 11 runs SET
            // CARDCODE = 11 ... WHERE CARDCODE = 10.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE")
            {
                SourceVersion = DataRowVersion.Original
            });

            return da;
        }

        /// <summary>
        /// Saves the pending changes of dt to FYR_ROZ_MAIN: Added rows run the insert, Modified
        /// rows the update and Deleted rows the delete. After a successful Update the adapter
        /// accepts the changes, so the rows become Unchanged and a second call sends nothing.
        /// </summary>
        public void UpdateFyr_Roz_Main(PFUDS.FYR_ROZ_MAINDataTable dt)
        {
            // GetChanges returns null when no row is Added, Modified or Deleted, so an unchanged
            // table never opens a connection.
            if (dt.GetChanges() != null)
            {

                using (NpgsqlConnection connection = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = GetDaFYR_ROZ_MAIN(connection))
                    {
                        try
                        {
                            // Receives the connection, the table, the CODE column name and a
                            // second name before anything is sent. Any change it makes to the rows
                            // must happen here, because da.Update sends whatever values the rows
                            // hold at that moment.
                            DBConnect.UpdatePrepare(connection, dt, "CODE", "GEN_FYR_ROZ_MAIN_ID");

                            da.Update(dt);
                        }
                        catch (NpgsqlException ex)
                        {
                            // Only NpgsqlException is wrapped, which keeps its message but drops
                            // its type and inner exception. Other exceptions, such as
                            // DBConcurrencyException from an update that matched no row, pass
                            // through unchanged.
                            throw new Exception(ex.Message);

                        }
                        finally
                        {
                            // Runs whether Update succeeded or threw, and hands the adapter to
                            // DBConnect before the using block disposes it.
                            DBConnect.DisposeAdapterCommands(da);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads all of FYR_ROZ_MAIN into a new typed table. An empty database table gives a typed
        /// table with no rows, never null.
        /// </summary>
        public PFUDS.FYR_ROZ_MAINDataTable GetFyr_Roz_Main()
        {
            PFUDS ds = new PFUDS();

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter adapter = GetDaFYR_ROZ_MAIN(connection))
                {
                    // Fill opens the connection itself if it is still closed, and returns it to
                    // its earlier state afterward.
                    adapter.Fill(ds.FYR_ROZ_MAIN);
                }
            }

            // The returned table stays a member of ds, which the caller can reach through its
            // DataSet property.
            return ds.FYR_ROZ_MAIN;
        }

        /// <summary>
        /// Returns every FSPP_SRC column for one IDORG and REPYEAR where PN is not set, with null
        /// and 0 both counting as not set. For example, PN null or 0 is included and PN 4 is not.
        /// </summary>
        public DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(long idorg, int repyear)
        {
            DataTable dt = new DataTable();
            string strsql =
                " SELECT s.*" +
                " FROM FSPP_SRC s" +
                " WHERE ((s.PN is null) or (s.PN = 0))" +
                " AND s.REPYEAR = :REPYEAR" +
                " AND s.IDORG = :IDOrg ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdsrc = new NpgsqlCommand(strsql, connection);
                // AddWithValue infers the type from the C# value, so repyear is sent as a 32-bit
                // integer and idorg as a 64-bit one.
                cmdsrc.Parameters.AddWithValue("REPYEAR", repyear);
                cmdsrc.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    NpgsqlDataReader dr = cmdsrc.ExecuteReader(CommandBehavior.Default);
                    // DataTable.Load takes its columns from the reader, so the result has the
                    // selected columns even when no row matches.
                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }

            return dt;
        }

        /// <summary>
        /// Writes pachka into PN of the FSPP_SRC row with the given CODE. Writing 0 makes that row
        /// qualify again for GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull, since that query treats 0
        /// like null.
        /// </summary>
        public void UpdateFSSP_SRCPNByCode(int pachka, long code)
        {
            string strsql =
                    " UPDATE FSPP_SRC" +
                    " SET PN = :PACHKA" +
                    " WHERE CODE = :Code ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdsrc = new NpgsqlCommand(strsql, connection);
                cmdsrc.Parameters.AddWithValue("PACHKA", pachka);
                cmdsrc.Parameters.AddWithValue("Code", code);
                try
                {
                    // The affected-row count is discarded, so a CODE that matches nothing changes
                    // no data and raises no error.
                    cmdsrc.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }
        }

        /// <summary>
        /// Writes pachka into PN of FINDANI by CARDCODE. Every row with that CARDCODE is updated,
        /// however many there are.
        /// </summary>
        public void UpdateFINDANIPNByCode(int pachka, long cardcode)
        {
            string strsql =
                " UPDATE FINDANI" +
                " SET PN = :PACHKA" +
                " WHERE CARDCODE = :CardCode ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdfindani = new NpgsqlCommand(strsql, connection);
                cmdfindani.Parameters.AddWithValue("PACHKA", pachka);
                cmdfindani.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    cmdfindani.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }
        }

        /// <summary>
        /// Keeps only FINDANI rows whose PN is null or 0, joined to CARD and limited to CARD.FORM
        /// 946 or 3312 and one PERTYPE, PERDATE and IDORG. It returns CARDCODE, the card's FORM
        /// under the name IDFORM, and STATUS.
        /// </summary>
        public DataTable GetFINDANIPNIsNotNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();
            // The comma join with FINDANI.CARDCODE = CARD.CODE acts as an inner join, so FINDANI
            // rows without a matching CARD are dropped. PERDATE is compared by equality, not by
            // range.
            string strsql =
                " SELECT FINDANI.CARDCODE, CARD.FORM IDFORM , CARD.STATUS " +
                " FROM FINDANI , CARD " +
                " WHERE FINDANI.CARDCODE =  CARD.CODE  " +
                "  AND ((FINDANI.PN is null) or (FINDANI.PN = 0)) " +
                "  AND ( CARD.FORM = 946 OR CARD.FORM = 3312 )  " +
                "  AND CARD.PERTYPE = :PERTYPE  " +
                "  AND CARD.PERDATE = :PerDate  " +
                "  AND CARD.IDORG = :IDOrg ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdfindani = new NpgsqlCommand(strsql, connection);
                cmdfindani.Parameters.AddWithValue("PERTYPE", pertype);
                cmdfindani.Parameters.AddWithValue("PerDate", perDate);
                cmdfindani.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    NpgsqlDataReader dr = cmdfindani.ExecuteReader(CommandBehavior.Default);
                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }

            return dt;
        }

        /// <summary>
        /// Sets PN on the FFPEN5_TAB1 row whose CODE matches. That is the per-row CODE column
        /// returned by GetFFPEN5_TAB1PNIsNull, not its CARDCODE.
        /// </summary>
        public void UpdateFFPEN5PNByCode(int pachka, long code)
        {
            string strsql =
                    " UPDATE FFPEN5_TAB1" +
                    " SET PN = :PACHKA" +
                    " WHERE CODE = :CODE ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdffpen5 = new NpgsqlCommand(strsql, connection);
                cmdffpen5.Parameters.AddWithValue("PACHKA", pachka);
                cmdffpen5.Parameters.AddWithValue("CODE", code);
                try
                {
                    cmdffpen5.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }
        }

        /// <summary>
        /// Lists FFPEN5_TAB1 rows with PN null or 0 for cards of FORM 947 and the given PERTYPE,
        /// PERDATE and IDORG. Each row carries CARDCODE, CODE, KPU_INN and the card's STATUS.
        /// </summary>
        public DataTable GetFFPEN5_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();
            // Ordering by CARDCODE then CODE keeps each card's rows together and in CODE order,
            // for example (5,1), (5,2), (7,3).
            string strsql =
                " SELECT FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN , CARD.STATUS " +
                " FROM FFPEN5_TAB1 , CARD " +
                " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE  " +
                "  AND ((FFPEN5_TAB1.PN is null) or (FFPEN5_TAB1.PN = 0))  " +
                "  AND CARD.FORM = 947  " +
                "  AND CARD.PERTYPE = :PerType  " +
                "  AND CARD.PERDATE = :PerDate  " +
                "  AND CARD.IDORG = :IDOrg  " +
                "  ORDER BY FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdffpen5 = new NpgsqlCommand(strsql, connection);
                cmdffpen5.Parameters.AddWithValue("PerType", pertype);
                cmdffpen5.Parameters.AddWithValue("PerDate", perDate);
                cmdffpen5.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    NpgsqlDataReader dr = cmdffpen5.ExecuteReader(CommandBehavior.Default);
                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }

            return dt;
        }

        /// <summary>
        /// The code argument is matched against FFPEN6_MAIN.CARDCODE, so every main row of that
        /// card gets pachka. A non-zero value removes all of that card's TAB1 rows from
        /// GetFFPEN6_TAB1PNIsNull, because that query tests PN on FFPEN6_MAIN.
        /// </summary>
        public void UpdateFFPEN6MAINPNByCode(int pachka, long code)
        {
            string strsql =
                " UPDATE FFPEN6_MAIN" +
                " SET PN = :PACHKA" +
                " WHERE CARDCODE = :CARDCODE ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdmain = new NpgsqlCommand(strsql, connection);
                cmdmain.Parameters.AddWithValue("PACHKA", pachka);
                cmdmain.Parameters.AddWithValue("CARDCODE", code);
                try
                {
                    cmdmain.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }
        }

        /// <summary>
        /// Returns all FFPEN6_TAB1 columns with K1 to K4 from FFPEN6_MAIN and the card's STATUS.
        /// Rows come from cards of FORM 948 and the given PERTYPE, PERDATE and IDORG whose
        /// FFPEN6_MAIN PN is null or 0.
        /// </summary>
        public DataTable GetFFPEN6_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
        {
            DataTable dt = new DataTable();
            // Each TAB1 row appears once for every FFPEN6_MAIN row that shares its CARDCODE. The
            // PN test sits on the main table, so a card's TAB1 rows are all included or all left
            // out.
            string strsql =
                " SELECT FFPEN6_MAIN.K1, FFPEN6_MAIN.K2, FFPEN6_MAIN.K3, FFPEN6_MAIN.K4, FFPEN6_TAB1.*  , CARD.STATUS " +
                "  FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD " +
                "  WHERE FFPEN6_TAB1.CARDCODE =  CARD.CODE  " +
                "  AND FFPEN6_MAIN.CARDCODE = FFPEN6_TAB1.CARDCODE  " +
                "  AND ((FFPEN6_MAIN.PN is null) or (FFPEN6_MAIN.PN = 0))  " +
                "  AND CARD.FORM = 948  " +
                "  AND CARD.PERTYPE = :PerType  " +
                "  AND CARD.PERDATE = :PerDate  " +
                "  AND CARD.IDORG = :IDOrg  " +
                "  ORDER BY FFPEN6_TAB1.CARDCODE, FFPEN6_TAB1.CODE ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdffpen6 = new NpgsqlCommand(strsql, connection);
                cmdffpen6.Parameters.AddWithValue("PerType", pertype);
                cmdffpen6.Parameters.AddWithValue("PerDate", perDate);
                cmdffpen6.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    NpgsqlDataReader dr = cmdffpen6.ExecuteReader(CommandBehavior.Default);
                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);

                }
            }

            return dt;
        }

        /// <summary>
        /// Selects FYR_ROZ_MAIN rows whose FORMDATE equals formdate, for cards of FORM 968 and the
        /// given PERTYPE, PERDATE and IDORG. The card's CRTDATE is added to each row.
        /// </summary>
        public DataTable ExportTELDANEX(int pertype, DateTime perDate, long idorg, string formdate)
        {
            DataTable dt = new DataTable();
            string strsql =
                " SELECT " +
                " FYR_ROZ_MAIN.FORMDATE, " +
                " FYR_ROZ_MAIN.CARDCODE, " +
                " FYR_ROZ_MAIN.NAME_DOC, " +
                " FYR_ROZ_MAIN.NUM_REG, " +
                " FYR_ROZ_MAIN.N2, " +
                " FYR_ROZ_MAIN.N5, " +
                " FYR_ROZ_MAIN.N6, " +
                " FYR_ROZ_MAIN.IDFORM, " +
                " CARD.CRTDATE " +
                " FROM FYR_ROZ_MAIN, CARD " +
                " WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE" +
                "  AND FYR_ROZ_MAIN.FORMDATE = :pformdate" +
                "  AND CARD.FORM = 968" +
                "  AND CARD.PERTYPE = :PerType" +
                "  AND CARD.PERDATE = :PerDate" +
                "  AND CARD.IDORG = :IDOrg ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdffpen6 = new NpgsqlCommand(strsql, connection);
                cmdffpen6.Parameters.AddWithValue("PerType", pertype);
                cmdffpen6.Parameters.AddWithValue("PerDate", perDate);
                cmdffpen6.Parameters.AddWithValue("IDOrg", idorg);
                // formdate is bound as a string and compared with the text in FORMDATE, so values
                // that differ by even one space or separator do not match.
                cmdffpen6.Parameters.AddWithValue("pformdate", formdate);
                try
                {
                    NpgsqlDataReader dr = cmdffpen6.ExecuteReader(CommandBehavior.Default);
                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            // The table is empty, not null, when nothing matches. A failing query arrives as a
            // plain Exception with the driver's message.
            return dt;
        }
    }
}
