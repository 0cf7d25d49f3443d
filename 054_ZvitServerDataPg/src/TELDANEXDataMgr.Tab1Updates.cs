/*
 * Writes the pending changes of four typed DataTables back to PostgreSQL tables of the same names,
 * one method per table. Each method builds an NpgsqlDataAdapter with hand-written DELETE, INSERT
 * and UPDATE commands on a fresh connection, binds each parameter to a DataColumn by name, and
 * lets DataAdapter.Update send one statement per added, modified or deleted row. Every table is
 * keyed by CODE: deletes and updates find the row by its CODE as first loaded. FSPP_MAIN and
 * FFPEN5_TAB1 take CODE back from the database through RETURNING, while FFPEN6_TAB1 and FSPP_TAB1
 * send the row's own CODE, and only FSPP_TAB1 calls DBConnect.UpdatePrepare first.
 */
using System;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using ZvitServerData;
using ZvData;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData, IDisposable
    {
        /// <summary>
        /// Saves every added, modified and deleted row of dt to FSPP_MAIN and, once a row is
        /// stored, marks it unchanged in dt. New rows get their CODE from the database, so a caller
        /// can read the stored key from the row after this returns.
        /// </summary>
        public void UpdateFSPP_MAIN(ZvitData.PFUDS.FSPP_MAINDataTable dt)
        {
            // GetChanges returns null when no row is added, modified or deleted, so an unchanged
            // table opens no connection and sends nothing.
            if (dt.GetChanges() != null)
            {
                // Each call uses its own connection and adapter, and both are disposed when the
                // call ends, so nothing is kept between calls.
                using (NpgsqlConnection cn = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter())
                    {
					
					// A deleted DataRow has no Current version and reading one throws, so the key
					// for the DELETE must come from the Original version, as the parameter below
					// sets.
					da.DeleteCommand = cn.CreateCommand();
					da.DeleteCommand.CommandText = "DELETE FROM FSPP_MAIN WHERE ((CODE = :Original_CODE))";
					da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

					da.InsertCommand = cn.CreateCommand();
					// CODE is left out of the column list, so the database supplies it, and
					// RETURNING sends the new value back in a column named CODE. The adapter
					// copies that returned row into the DataRow, so a new row held locally as CODE
					// -1 might leave holding 1042; accepting the change then makes 1042 its
					// Original value as well, so later updates and deletes find it.
					da.InsertCommand.CommandText = @"INSERT INTO FSPP_MAIN ( CARDCODE, RECNO, FIRM_NAME, TABLINES, REPPAGES, PN, FIRM_RUK, 
                                REP_DATE, FIRM_EDRPOU, REP_KS, REP_NAZV, REP_PERDAT, REP_PERTYP) 
                            VALUES ( :CARDCODE, :RECNO, :FIRM_NAME, :TABLINES, :REPPAGES, :PN, :FIRM_RUK, 
                                :REP_DATE, :FIRM_EDRPOU, :REP_KS, :REP_NAZV, :REP_PERDAT, :REP_PERTYP)
                            RETURNING CODE CODE";
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));

					da.UpdateCommand = cn.CreateCommand();
					// CODE is written too, so an edited key is saved. The row is still found by
					// the key it had when loaded: a row loaded as CODE 5 and changed to 6 is
					// updated WHERE CODE = 5.
					da.UpdateCommand.CommandText = @"UPDATE FSPP_MAIN SET 
                                CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_NAME = :FIRM_NAME, TABLINES = :TABLINES, 
                                REPPAGES = :REPPAGES, PN = :PN, FIRM_RUK = :FIRM_RUK, REP_DATE = :REP_DATE, FIRM_EDRPOU = :FIRM_EDRPOU, 
                                REP_KS = :REP_KS, REP_NAZV = :REP_NAZV, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, CODE = :CODE 
                            WHERE ((CODE = :Original_CODE))";
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TABLINES", NpgsqlDbType.Integer, 0, "TABLINES"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REPPAGES", NpgsqlDbType.Integer, 0, "REPPAGES"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlDbType.Date, 0, "REP_DATE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlDbType.Varchar, 0, "REP_KS"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlDbType.Varchar, 0, "REP_NAZV"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlDbType.Date, 0, "REP_PERDAT"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlDbType.Integer, 0, "REP_PERTYP"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					// Same source column as the CODE parameter above, but SourceVersion Original
					// sends the loaded value for the WHERE clause while CODE sends the edited one.
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

	            	try
                    {
                        // Rows go one statement at a time, and each row that succeeds is accepted
                        // at once. This method opens no transaction, so if a later row fails, the
                        // rows before it stay written both in the database and as unchanged in dt.
                        // An UPDATE or DELETE that matches no row makes Update throw
                        // DBConcurrencyException, which this catch does not handle, so it reaches
                        // the caller as is.
                        da.Update(dt);
                    }
                    catch(NpgsqlException e)
                    {
                        // Only the message of a database error reaches the caller; the caller gets
                        // a plain Exception, not the NpgsqlException type with its error details.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Runs whether Update succeeds or throws, and before the using blocks
                        // dispose the adapter and connection.
                        DBConnect.DisposeAdapterCommands(da);
                    }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pending rows of dt to FFPEN5_TAB1 in the same way as UpdateFSPP_MAIN. Deletes
        /// and updates are matched on the loaded CODE, and new rows take their CODE from the
        /// database.
        /// </summary>
        public void UpdateFFPEN5_TAB1(ZvitData.PFUDS.FFPEN5_TAB1DataTable dt)
        {
            // With no pending changes this returns before making a connection.
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection cn = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter())
                    {
					
					// Deleted rows only keep their Original values, so the key for the DELETE is
					// taken from that version.
					da.DeleteCommand = cn.CreateCommand();
					da.DeleteCommand.CommandText = "DELETE FROM FFPEN5_TAB1 WHERE ((CODE = :Original_CODE))";
					da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

					da.InsertCommand = cn.CreateCommand();
					// No CODE in the column list; the value the database creates comes back
					// through RETURNING and is written into the new DataRow, replacing any
					// temporary key it held.
					da.InsertCommand.CommandText = @"INSERT INTO FFPEN5_TAB1 ( CARDCODE, RECNO, TAB1_A1, KPU_INN, KPU_FAM, 
                                KPU_IMJ, KPU_OTC, STAT, DAT_ROD, PN) 
                            VALUES ( :CARDCODE, :RECNO, :TAB1_A1, :KPU_INN, :KPU_FAM, 
                                :KPU_IMJ, :KPU_OTC, :STAT, :DAT_ROD, :PN)
                            RETURNING CODE CODE";
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Integer, 0, "TAB1_A1"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlDbType.Varchar, 0, "KPU_INN"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlDbType.Varchar, 0, "KPU_FAM"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlDbType.Varchar, 0, "KPU_OTC"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("STAT", NpgsqlDbType.Varchar, 0, "STAT"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("DAT_ROD", NpgsqlDbType.Date, 0, "DAT_ROD"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					// The UPDATE sets CODE first and matches on Original_CODE, so an edited key is
					// saved on the row that was loaded under the old key.
					da.UpdateCommand = cn.CreateCommand();
					da.UpdateCommand.CommandText = @"UPDATE FFPEN5_TAB1 SET 
                                CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, TAB1_A1 = :TAB1_A1, KPU_INN = :KPU_INN, 
                                KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, STAT = :STAT, DAT_ROD = :DAT_ROD, PN = :PN 
                            WHERE ((CODE = :Original_CODE))";
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Integer, 0, "TAB1_A1"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlDbType.Varchar, 0, "KPU_INN"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlDbType.Varchar, 0, "KPU_FAM"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlDbType.Varchar, 0, "KPU_OTC"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("STAT", NpgsqlDbType.Varchar, 0, "STAT"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("DAT_ROD", NpgsqlDbType.Date, 0, "DAT_ROD"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
					// Reads the CODE column as it was loaded, not as edited, so the WHERE clause
					// finds the row the DataTable was filled from.
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

	            	try
                    {
                        // Each row is sent and accepted on its own, so after a failure the rows
                        // already sent stay saved and unchanged in dt, while the failing row and
                        // the rows after it stay pending.
                        da.Update(dt);
                    }
                    catch(NpgsqlException e)
                    {
                        // Only the message of a database error is passed on, inside a general
                        // Exception.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Called on success and on failure alike, before the adapter and
                        // connection are disposed.
                        DBConnect.DisposeAdapterCommands(da);
                    }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pending rows of dt to FFPEN6_TAB1. Unlike the two methods above, new rows send
        /// their own CODE, so each added row must already hold a key that is not yet in the table.
        /// </summary>
        public void UpdateFFPEN6_TAB1(ZvitData.PFUDS.FFPEN6_TAB1DataTable dt)
        {
            // Nothing is sent and no connection is made when dt has no pending changes.
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection cn = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter())
                    {
					
					// The DELETE key is the Original CODE, the only version a deleted row still
					// has.
					da.DeleteCommand = cn.CreateCommand();
					da.DeleteCommand.CommandText = "DELETE FROM FFPEN6_TAB1 WHERE ((CODE = :Original_CODE))";
					da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

					da.InsertCommand = cn.CreateCommand();
					// CODE is sent from the row and nothing is returned, so the DataRow keeps the
					// key it already had. A duplicate or missing CODE is left for the database to
					// reject, and the error then surfaces through the catch below.
					da.InsertCommand.CommandText = @"INSERT INTO FFPEN6_TAB1 ( CODE, CARDCODE, RECNO, TAB1_A1, KPU_INN, KPU_FAM, KPU_IMJ, 
                                KPU_OTC, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_A9, TAB1_A10, TAB1_A11) 
                            VALUES ( :CODE, :CARDCODE, :RECNO, :TAB1_A1, :KPU_INN, :KPU_FAM, :KPU_IMJ, 
                                :KPU_OTC, :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_A9, :TAB1_A10, :TAB1_A11)";
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Integer, 0, "TAB1_A1"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlDbType.Varchar, 0, "KPU_INN"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlDbType.Varchar, 0, "KPU_FAM"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlDbType.Varchar, 0, "KPU_OTC"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Varchar, 0, "TAB1_A6"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Varchar, 0, "TAB1_A7"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A9", NpgsqlDbType.Varchar, 0, "TAB1_A9"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A10", NpgsqlDbType.Varchar, 0, "TAB1_A10"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A11", NpgsqlDbType.Varchar, 0, "TAB1_A11"));
					da.UpdateCommand = cn.CreateCommand();
					// The WHERE clause uses the loaded key and the SET list the current one, so a
					// key edited in memory is saved on the row it was loaded from.
					da.UpdateCommand.CommandText = @"UPDATE FFPEN6_TAB1 SET 
                                CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, TAB1_A1 = :TAB1_A1, KPU_INN = :KPU_INN, 
                                KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, 
                                TAB1_A8 = :TAB1_A8, TAB1_A9 = :TAB1_A9, TAB1_A10 = :TAB1_A10, TAB1_A11 = :TAB1_A11 
                            WHERE ((CODE = :Original_CODE))";
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Integer, 0, "TAB1_A1"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlDbType.Varchar, 0, "KPU_INN"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlDbType.Varchar, 0, "KPU_FAM"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlDbType.Varchar, 0, "KPU_OTC"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Varchar, 0, "TAB1_A6"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Varchar, 0, "TAB1_A7"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A9", NpgsqlDbType.Varchar, 0, "TAB1_A9"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A10", NpgsqlDbType.Varchar, 0, "TAB1_A10"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A11", NpgsqlDbType.Varchar, 0, "TAB1_A11"));
					// Same column as the CODE parameter, but Original version, so it holds the key
					// the row had when loaded.
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

	            	try
                    {
                        // Statements go row by row with no transaction opened here, so rows
                        // already sent stay saved if a later one fails.
                        da.Update(dt);
                    }
                    catch(NpgsqlException e)
                    {
                        // The caller gets only the message of the database error, as a general
                        // Exception.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Runs on success and failure, before the using blocks dispose the adapter
                        // and connection.
                        DBConnect.DisposeAdapterCommands(da);
                    }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the pending rows of dt to FSPP_TAB1. New rows send their own CODE, as in
        /// UpdateFFPEN6_TAB1, and DBConnect.UpdatePrepare is first given the table, the key column
        /// name and a further name before anything is sent.
        /// </summary>
        public void UpdateFSPP_TAB1(ZvitData.PFUDS.FSPP_TAB1DataTable dt)
        {
            // No changes means no connection and no call to UpdatePrepare.
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection cn = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter())
                    {
					
					// The DELETE matches on the Original CODE, since a deleted row no longer has a
					// Current one.
					da.DeleteCommand = cn.CreateCommand();
					da.DeleteCommand.CommandText = "DELETE FROM FSPP_TAB1 WHERE ((CODE = :Original_CODE))";
					da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

					da.InsertCommand = cn.CreateCommand();
					// CODE is part of the inserted values and nothing is returned, so whatever
					// CODE a new row holds when da.Update reaches it is what is stored, and it is
					// not changed afterward.
					da.InsertCommand.CommandText = @"INSERT INTO FSPP_TAB1 (
                                CODE, CARDCODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, 
                                TAB1_A6, TAB1_A7, TAB1_A8, TAB1_SPRTYPE) 
                            VALUES (
                                :CODE, :CARDCODE, :RECNO, :TAB1_A1, :TAB1_A2, :TAB1_A3, :TAB1_A4, :TAB1_A5, 
                                :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_SPRTYPE)";
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Varchar, 0, "TAB1_A1"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlDbType.Varchar, 0, "TAB1_A2"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlDbType.Varchar, 0, "TAB1_A3"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlDbType.Varchar, 0, "TAB1_A4"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlDbType.Varchar, 0, "TAB1_A5"));
					// TAB1_A6 and TAB1_A7 are sent as date, while the other TAB1_A columns are
					// varchar.
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Date, 0, "TAB1_A6"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Date, 0, "TAB1_A7"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
					da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_SPRTYPE", NpgsqlDbType.Integer, 0, "TAB1_SPRTYPE"));
					da.UpdateCommand = cn.CreateCommand();
					// The SET list includes CODE and the WHERE clause uses the loaded key, so an
					// edited key is saved on the original row.
					da.UpdateCommand.CommandText = @"UPDATE FSPP_TAB1 SET 
                                CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, TAB1_A1 = :TAB1_A1, TAB1_A2 = :TAB1_A2, 
                                TAB1_A3 = :TAB1_A3, TAB1_A4 = :TAB1_A4, TAB1_A5 = :TAB1_A5, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, 
                                TAB1_A8 = :TAB1_A8, TAB1_SPRTYPE = :TAB1_SPRTYPE 
                            WHERE ((CODE = :Original_CODE))";
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlDbType.Integer, 0, "CARDCODE"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlDbType.Integer, 0, "RECNO"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlDbType.Varchar, 0, "TAB1_A1"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlDbType.Varchar, 0, "TAB1_A2"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlDbType.Varchar, 0, "TAB1_A3"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlDbType.Varchar, 0, "TAB1_A4"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlDbType.Varchar, 0, "TAB1_A5"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Date, 0, "TAB1_A6"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Date, 0, "TAB1_A7"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_SPRTYPE", NpgsqlDbType.Integer, 0, "TAB1_SPRTYPE"));
					// Original version of CODE, so the UPDATE finds the row by the key it had when
					// loaded.
					da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

	            	try
                    {
                        // Called inside the try on the same connection and before da.Update, so
                        // its work on dt comes before any row is sent, and its database errors are
                        // wrapped in the same way as those of Update.
                        DBConnect.UpdatePrepare(cn, dt, "CODE", "GEN_FSPP_TAB1_ID");
                        // The rows go out one at a time and each is accepted on success; with no
                        // transaction opened here, rows sent before a failure stay saved.
                        da.Update(dt);
                    }
                    catch(NpgsqlException e)
                    {
                        // Database errors from UpdatePrepare or Update reach the caller as a
                        // general Exception that carries only the message.
                        throw new Exception(e.Message);
                    }
                    finally
                    {
                        // Runs even when UpdatePrepare or Update throws, before the adapter and
                        // connection are disposed.
                        DBConnect.DisposeAdapterCommands(da);
                    }
                    }
                }
            }
        }

	}

}
