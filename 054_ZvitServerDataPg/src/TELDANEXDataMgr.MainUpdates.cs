/*
 * Moves report rows between typed DataTables and PostgreSQL through Npgsql. Three save methods
 * each open their own connection, bind a data adapter, and push only changed rows; one read method
 * runs a parameterised join and loads the result into a new dataset. Nothing is shared between
 * calls except the DBConnect helpers, so each method can be called alone and in any order. The
 * save methods do nothing when the table holds no changes. They turn an NpgsqlException into a
 * plain Exception that keeps only its message. They release the adapter's commands in a finally
 * block.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;

using ZvitServerData;
using ZvitData;
using static ZvitData.PFUDS;

using System.Security.Cryptography;
using Npgsql;
using NpgsqlTypes;

namespace ZvitServerDataPg
{
	public partial class TELDANEXDataMgr : IPFUData, IDisposable
	{
		#region Interface

        #region TELDANEX

        public void UpdateFINDANI(FINDANIDataTable dt)
        {
            // GetChanges returns null when no row is Added, Modified or Deleted, so an unchanged
            // table never opens a connection.
            if (dt.GetChanges() != null)
            {
                // The adapter comes from GetDaFINDANI, built against this connection, so both are
                // disposed together when the using blocks end.
                using (NpgsqlConnection npgCon = DBConnect.NewConnect())
                using (NpgsqlDataAdapter npgDa = GetDaFINDANI(npgCon))
                {
                    try
                    {
                        // The adapter runs an insert, update or delete for each changed row
                        // according to its RowState, and accepts each row's changes as it
                        // succeeds.
                        npgDa.Update(dt);
                    }
                    catch (NpgsqlException e)
                    {
                        // Only the message survives: the Npgsql type, SqlState and inner stack are
                        // dropped, so callers can only catch Exception. Other exception types,
                        // such as DBConcurrencyException, pass through unchanged.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // In finally so the commands are released whether Update succeeds or
                        // throws.
                        DBConnect.DisposeAdapterCommands(npgDa);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns FFPEN6_TAB1 rows joined to their card and main row, with two extra columns:
        /// REPYEAR, the year of CARD.PERDATE, and PN from FFPEN6_MAIN. bsvtype selects which of k1
        /// to k4 must be non-null, so 2 keeps rows whose main row has k3 set. Any value outside 0
        /// to 3 matches no branch and yields an empty table.
        /// </summary>
        public FFPEN6_TAB1DataTable GetFFPEN6_TAB1(Int64 idORG, int pertype, int bsvtype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            using (NpgsqlConnection npgCon = DBConnect.NewConnect())
            {
                using (NpgsqlCommand npgCmd = npgCon.CreateCommand())
                {
                    npgCmd.CommandText = @"SELECT FFPEN6_TAB1.*, EXTRACT(YEAR FROM CARD.PERDATE) as REPYEAR, FFPEN6_MAIN.PN
                           FROM FFPEN6_TAB1 , FFPEN6_MAIN, CARD
                           WHERE (FFPEN6_TAB1.CARDCODE =  CARD.CODE)
                           AND (FFPEN6_MAIN.CARDCODE =  FFPEN6_TAB1.CARDCODE)
                           AND ((FFPEN6_MAIN.k1 is not null AND :FPEN6_TYPE = 0) OR
                                (FFPEN6_MAIN.k2 is not null AND :FPEN6_TYPE = 1) OR
                                (FFPEN6_MAIN.k3 is not null AND :FPEN6_TYPE = 2) OR
                                (FFPEN6_MAIN.k4 is not null AND :FPEN6_TYPE = 3))
                            AND (CARD.FORM = 948)
                            AND (CARD.PERTYPE = :PerType)
                            AND CARD.IDORG = :IDOrg
                            /*AND_FILTER*/";

                    npgCmd.Parameters.AddWithValue("IDOrg", idORG);
                    npgCmd.Parameters.AddWithValue("PerType", pertype);
                    // The comparison is strict, so a default DateTime (year 1) or exactly
                    // 1900-01-01 skips the date filter and returns every period for the
                    // organisation and period type.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        // PerDate is added only together with its filter, so the command never
                        // carries a parameter its text does not use.
                        npgCmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(npgCmd, "CARD.PERDATE = :PerDate");
                    }
                    // FPEN6_TYPE is used in all four OR branches, so one parameter value drives
                    // the whole choice.
                    npgCmd.Parameters.AddWithValue("FPEN6_TYPE", bsvtype);

                    // The reader is disposed before the connection, which closes when the outer
                    // using ends.
                    using (NpgsqlDataReader npgReader = npgCmd.ExecuteReader(CommandBehavior.Default))
                    {
                        // Load fills the typed table from the reader's columns, including the
                        // computed REPYEAR and the joined PN.
                        ds.FFPEN6_TAB1.Load(npgReader);
                    }
                }
            }
            // The returned table still belongs to the new PFUDS instance created above.
            return ds.FFPEN6_TAB1;
        }


        /// <summary>
        /// A delete or update that touches no row ends the save with DBConcurrencyException; rows the
        /// adapter had not reached by then are left unsaved.
        /// </summary>
        public void UpdateFFPEN5_MAIN(FFPEN5_MAINDataTable dt)
        {
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection npgCon = DBConnect.NewConnect())
                using (NpgsqlDataAdapter npgDa = new NpgsqlDataAdapter())
                {
                    // Rows are found by their original CARDCODE, so a row whose CARDCODE was
                    // edited still deletes the stored record it came from.
                    npgDa.DeleteCommand = npgCon.CreateCommand();
                    npgDa.DeleteCommand.CommandText = "DELETE FROM FFPEN5_MAIN WHERE ((CARDCODE = :Original_CARDCODE))";
                    npgDa.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlDbType.Bigint, 0, "CARDCODE") { SourceVersion = DataRowVersion.Original });
                    npgDa.InsertCommand = npgCon.CreateCommand();
                    // CODE is written from the row rather than left to the database, so it has to
                    // be set before the adapter sends the insert.
                    npgDa.InsertCommand.CommandText = @"INSERT INTO FFPEN5_MAIN ( CODE, CARDCODE, RECNO, FIRM_EDRPOU, FIRM_NAME, TABLINES, REPPAGES, 
                                PN, REP_DATE, FIRM_RUK, REP_KS, REP_PERDAT, REP_NAZV, REP_PERTYP, A7_9) 
                            VALUES ( :CODE, :CARDCODE, :RECNO, :FIRM_EDRPOU, :FIRM_NAME, :TABLINES, :REPPAGES, 
                                :PN, :REP_DATE, :FIRM_RUK, :REP_KS, :REP_PERDAT, :REP_NAZV, :REP_PERTYP, :A7_9)";
                    // Each parameter's source column maps it to the DataRow field of the same
                    // name. Parameters are bound by name, so their order does not have to follow
                    // the column list.
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("A7_9", NpgsqlDbType.Integer, 0, "A7_9"));
                    npgDa.UpdateCommand = npgCon.CreateCommand();
                    // Every column is rewritten, including CARDCODE and CODE, and the row is
                    // located by its pre-edit CARDCODE. For example, a row loaded with CARDCODE 10
                    // and changed to 12 runs WHERE CARDCODE = 10 and sets 12.
                    npgDa.UpdateCommand.CommandText = @"UPDATE FFPEN5_MAIN SET 
                                CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, 
                                TABLINES = :TABLINES, REPPAGES = :REPPAGES, PN = :PN, REP_DATE = :REP_DATE, FIRM_RUK = :FIRM_RUK, 
                                REP_KS = :REP_KS, REP_PERDAT = :REP_PERDAT, REP_NAZV = :REP_NAZV, REP_PERTYP = :REP_PERTYP, 
                                A7_9 = :A7_9, CODE = :CODE 
                            WHERE ((CARDCODE = :Original_CARDCODE))";
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("A7_9", NpgsqlDbType.Integer, 0, "A7_9"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
                    // Original as SourceVersion is what makes the key lookup work. With the
                    // current value instead, an edited CARDCODE would match no row and the save
                    // would stop with DBConcurrencyException.
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE") { SourceVersion = DataRowVersion.Original });
                    try
                    {
                        // Runs on the same connection before any row is sent, and receives the
                        // CODE column and a generator name. Being inside try, an NpgsqlException
                        // it raises is rewrapped the same way as one from Update.
                        DBConnect.UpdatePrepare(npgCon, dt, "CODE", "GEN_FFPEN5_MAIN_ID");
                        npgDa.Update(dt);
                    }
                    catch (NpgsqlException e)
                    {
                        // Only the message is kept, as in UpdateFINDANI; a DBConcurrencyException
                        // from a zero-row update or delete is not caught here.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Commands are released even if the prepare step or the update fails
                        // partway.
                        DBConnect.DisposeAdapterCommands(npgDa);
                    }
                }
            }
        }

        /// <summary>
        /// Saves FFPEN6_MAIN with the same pattern as UpdateFFPEN5_MAIN, keyed by original
        /// CARDCODE. The extra columns include K1 to K4, which GetFFPEN6_TAB1 tests for null when
        /// picking rows.
        /// </summary>
        public void UpdateFFPEN6_MAIN(FFPEN6_MAINDataTable dt)
        {
            // A table with no Added, Modified or Deleted rows returns here without touching the
            // database.
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection npgCon = DBConnect.NewConnect())
                using (NpgsqlDataAdapter npgDa = new NpgsqlDataAdapter())
                {
                    npgDa.DeleteCommand = npgCon.CreateCommand();
                    npgDa.DeleteCommand.CommandText = "DELETE FROM FFPEN6_MAIN WHERE ((CARDCODE = :Original_CARDCODE))";
                    // The delete matches only on the original CARDCODE, so a deleted row removes
                    // whatever stored record carries that key.
                    npgDa.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE") { SourceVersion = DataRowVersion.Original });
                    npgDa.InsertCommand = npgCon.CreateCommand();
                    // K1 to K4 are sent as varchar exactly as held in the row. An empty string
                    // still counts as set for the is-not-null test in GetFFPEN6_TAB1, while DBNull
                    // does not.
                    npgDa.InsertCommand.CommandText = @"INSERT INTO FFPEN6_MAIN ( CODE, CARDCODE, RECNO, FIRM_EDRPOU, FIRM_NAME, K1, K2, K3, K4, 
                                TABLINES, REPPAGES, PN, REP_NYEAR, REP_DATE, FIRM_RUK, REP_KS, FIRM_ZIP, REP_NAZV, 
                                REP_PERDAT, REP_PERTYP) 
                            VALUES ( :CODE, :CARDCODE, :RECNO, :FIRM_EDRPOU, :FIRM_NAME, :K1, :K2, :K3, :K4, 
                                :TABLINES, :REPPAGES, :PN, :REP_NYEAR, :REP_DATE, :FIRM_RUK, :REP_KS, :FIRM_ZIP, :REP_NAZV, 
                                :REP_PERDAT, :REP_PERTYP)";
                    // CODE is written explicitly here as well, so it must be filled before the
                    // insert runs.
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("K1", NpgsqlDbType.Varchar, 0, "K1"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("K2", NpgsqlDbType.Varchar, 0, "K2"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("K3", NpgsqlDbType.Varchar, 0, "K3"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("K4", NpgsqlDbType.Varchar, 0, "K4"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlDbType.Integer, 0, "REP_NYEAR"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_ZIP", NpgsqlDbType.Varchar, 0, "FIRM_ZIP"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
                    npgDa.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
                    npgDa.UpdateCommand = npgCon.CreateCommand();
                    // All columns are overwritten, so any field left unset in the DataRow replaces
                    // the stored value with whatever the row holds.
                    npgDa.UpdateCommand.CommandText = @"UPDATE FFPEN6_MAIN SET 
                                CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, 
                                K1 = :K1, K2 = :K2, K3 = :K3, K4 = :K4, TABLINES = :TABLINES, REPPAGES = :REPPAGES, 
                                PN = :PN, REP_NYEAR = :REP_NYEAR, REP_DATE = :REP_DATE, FIRM_RUK = :FIRM_RUK, REP_KS = :REP_KS, 
                                FIRM_ZIP = :FIRM_ZIP, REP_NAZV = :REP_NAZV, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, 
                                CODE = :CODE 
                            WHERE ((CARDCODE = :Original_CARDCODE))";
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("K1", NpgsqlDbType.Varchar, 0, "K1"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("K2", NpgsqlDbType.Varchar, 0, "K2"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("K3", NpgsqlDbType.Varchar, 0, "K3"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("K4", NpgsqlDbType.Varchar, 0, "K4"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlDbType.Integer, 0, "REP_NYEAR"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_ZIP", NpgsqlDbType.Varchar, 0, "FIRM_ZIP"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
                    // Original_CARDCODE takes the pre-edit key, so changing CARDCODE in the row
                    // moves the record instead of missing it.
                    npgDa.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE") { SourceVersion = DataRowVersion.Original });
                    try
                    {
                        // The prepare step gets this table's generator name and runs before Update
                        // on the same connection.
                        DBConnect.UpdatePrepare(npgCon, dt, "CODE", "GEN_FFPEN6_MAIN_ID");
                        npgDa.Update(dt);
                    }
                    catch (NpgsqlException e)
                    {
                        // The rethrown Exception keeps only the message text of the Npgsql error.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Runs after success or failure, so the adapter's commands never outlive
                        // this call.
                        DBConnect.DisposeAdapterCommands(npgDa);
                    }
                }
            }
        }

		#endregion
	}
}
