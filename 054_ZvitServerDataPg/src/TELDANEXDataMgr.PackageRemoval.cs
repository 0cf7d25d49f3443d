/*
 * Reads, deletes and rewrites PostgreSQL rows tied to a card code or an organisation: rows of a
 * package, per-card detail rows, person data, FSPP_SRC records and a yearly month-by-month
 * summary. Each public method opens its own connection through DBConnect.NewConnect, runs
 * parameterised SQL and disposes the connection when it returns. Most of them catch
 * NpgsqlException and rethrow it as a plain Exception that carries only the message.
 * UpdatePersonification is the only method that uses a transaction, and it does so across three
 * tables. GetFSPP_SRC and UpdateFSPP_SRC share one adapter built by GetDaFSPP_SRC, so the column
 * mapping for reading and writing FSPP_SRC lives in one place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZvitServerData;
using ZvitData;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.Data.Common;
using ZvData;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData
    {

        #region IPFUData Members

        /// <summary>
        /// Получение пачки данных из FFPEN5
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="pertype"></param>
        /// <param name="perdate"></param>
        /// <param name="pachka"></param>
        /// <returns></returns>
        public DataTable GetFPEN5_TAB1(long idorg, int pertype, DateTime perdate, int pachka)
        {
            // Returns CODE, KPU_INN and CARDCODE of the FFPEN5_TAB1 rows in package pachka whose
            // card has FORM 947 and matches the given period type, period date and organisation.
            // The join to CARD is an inner one, so a row whose card is missing is left out. When
            // nothing matches, the result is an empty table that still has the three columns.
            DataTable result = new DataTable();
            string SQLStr = " SELECT FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN, FFPEN5_TAB1.CARDCODE " +
            " FROM FFPEN5_TAB1 , CARD " +
            " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE " +
            "   AND FFPEN5_TAB1.PN = :PACHKA " +
            "   AND CARD.FORM = 947 " +
            "   AND CARD.PERTYPE = :PerType " +
            "   AND CARD.PERDATE = :PerDate " +
            "   AND CARD.IDORG = :IDOrg ";
            // The connection is created per call and the using block disposes it, so no connection
            // is held between calls.
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("PerType", pertype);
                cmdRead.Parameters.AddWithValue("PerDate", perdate);
                cmdRead.Parameters.AddWithValue("IDOrg", idorg);
                cmdRead.Parameters.AddWithValue("PACHKA", pachka);
                try
                {
                    NpgsqlDataReader readerFromDB = cmdRead.ExecuteReader(CommandBehavior.Default);
                    // OverwriteChanges loads the rows as unchanged, so GetChanges on the returned
                    // table starts out null.
                    result.Load(readerFromDB, LoadOption.OverwriteChanges);
                    readerFromDB.Close();
                }
                catch (NpgsqlException NpEx)
                {
                    // Callers receive a plain Exception with the database message text, so they
                    // cannot catch NpgsqlException or read its error fields.
                    throw new Exception(NpEx.Message);
                }
            }
            return result;  
        }

        /// <summary>
        /// Removes every FFPEN5_MAIN row for the card in one statement that commits on its own. If
        /// the card has no rows, nothing happens and no error is raised.
        /// </summary>
        public void DeleteFFPEN5_mainByCardCode(long cardcode)
        {
            string SQLStr = " DELETE FROM FFPEN5_MAIN WHERE FFPEN5_MAIN.CARDCODE = :CardCode ";
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    // The number of affected rows is ignored, so deleting zero rows and deleting
                    // many look the same to the caller.
                    cmdRead.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
        }

        /// <summary>
        /// Removes every FFPEN5_TAB1 row for the card, committed on its own and outside any
        /// transaction shared with the other delete methods. This is the table GetFPEN5_TAB1 reads.
        /// </summary>
        public void DeleteFFPEN5_tab1ByCardCode(long cardcode)
        {
            string SQLStr = " DELETE FROM FFPEN5_TAB1 WHERE FFPEN5_TAB1.CARDCODE = :CardCode ";
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    cmdRead.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
        }

        /// <summary>
        /// Обновление персонифицированного учета
        /// </summary>
        /// <param name="idorg"></param>
        /// <param name="fam"></param>
        /// <param name="imj"></param>
        /// <param name="otc"></param>
        /// <param name="inn"></param>
        public void UpdatePersonification(long idorg, string fam, string imj, string otc, string inn, string old_inn, DateTime dBeg, DateTime dEnd)
        {
            // Renames a person in FINDANI, FFPEN6_TAB1 and FFPEN5_TAB1 for one organisation. A row
            // is changed only when its KPU_INN equals old_inn and its card belongs to idorg. Only
            // in FINDANI, the start and end dates are also written, and only when they are set. If
            // no row holds old_inn, all three updates affect zero rows and the commit still runs.
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                // The command is created without text so that the optional date parameters can be
                // added while the SET list is still being built; the SQL is attached later.
                NpgsqlCommand cmdUpd = new NpgsqlCommand();
                string strN15_17 = String.Empty;
                // A year of 1899 or less counts as "no date", which covers default(DateTime). For
                // example, dBeg of 15 March 2020 writes N15=15, N16=3, N17=2020 and DATEADD to
                // that date, while default(DateTime) leaves those four columns as they are.
                if (dBeg.Year > 1899)
                {
                    strN15_17 = "N15 = :N15, N16 = :N16, N17 = :N17, DATEADD = :dateadd";
                    cmdUpd.Parameters.AddWithValue("N15", dBeg.Day);
                    cmdUpd.Parameters.AddWithValue("N16", dBeg.Month);
                    cmdUpd.Parameters.AddWithValue("N17", dBeg.Year);
                    cmdUpd.Parameters.AddWithValue("dateadd", dBeg);
                }
                if (!String.IsNullOrEmpty(strN15_17))
                {
                    // The leading ", " lets the fragment follow "KPU_INN = :inn" directly in the
                    // SET list; an empty fragment adds nothing.
                    strN15_17 = strN15_17.Insert(0, ", ");
                }
                string strN18_20 = String.Empty;
                // The end date follows the same rule as the start date: day, month and year go to
                // N18, N19 and N20, and the full date goes to DATEEND. Either date can be set
                // without the other.
                if (dEnd.Year > 1899)
                {
                    strN18_20 = "N18 = :N18, N19 = :N19, N20 = :N20, DATEEND = :dateend";
                    cmdUpd.Parameters.AddWithValue("N18", dEnd.Day);
                    cmdUpd.Parameters.AddWithValue("N19", dEnd.Month);
                    cmdUpd.Parameters.AddWithValue("N20", dEnd.Year);
                    cmdUpd.Parameters.AddWithValue("dateend", dEnd);
                }
                if (!String.IsNullOrEmpty(strN18_20))
                {
                    strN18_20 = strN18_20.Insert(0, ", ");
                }

                // EXISTS limits the change to rows whose card belongs to the organisation without
                // joining CARD into the update. Matching on f.KPU_INN = :old_inn means that
                // passing old_inn equal to inn rewrites the names in place.
                string updstr = " update FINDANI  f " +
                " set KPU_FAM = :fam , " +
                " KPU_IMJ = :imj , " +
                " KPU_OTC = :otc, " +
                " KPU_INN = :inn " + strN15_17 + strN18_20 +
                " where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                "     and c.IDORG = :idorg ) " +
                "     and f.KPU_INN = :old_inn ";


                cmdUpd.CommandText = updstr;
                cmdUpd.Connection = scon;
                // The transaction must begin before the first statement, so that all three updates
                // commit or none do.
                NpgsqlTransaction tr = scon.BeginTransaction();
                cmdUpd.Transaction = tr;
                cmdUpd.Parameters.AddWithValue("fam", fam);
                cmdUpd.Parameters.AddWithValue("imj", imj);
                cmdUpd.Parameters.AddWithValue("otc", otc);
                cmdUpd.Parameters.AddWithValue("inn", inn);
                cmdUpd.Parameters.AddWithValue("idorg", idorg);
                cmdUpd.Parameters.AddWithValue("old_inn", old_inn);

                try
                {
                    // Only this FINDANI statement uses the optional date fragments; the next two
                    // statements reuse the same command and parameters with new text.
                    cmdUpd.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
                // The FFPEN6_TAB1 and FFPEN5_TAB1 statements set only names and INN, so the day,
                // month and year parameters are removed before those statements run.
                if (!String.IsNullOrEmpty(strN15_17))
                {
                    cmdUpd.Parameters.RemoveAt("N15");
                    cmdUpd.Parameters.RemoveAt("N16");
                    cmdUpd.Parameters.RemoveAt("N17");
                }
                if (!String.IsNullOrEmpty(strN18_20))
                {
                    cmdUpd.Parameters.RemoveAt("N18");
                    cmdUpd.Parameters.RemoveAt("N19");
                    cmdUpd.Parameters.RemoveAt("N20");
                }
                // The same person rename is applied in turn to FINDANI, FFPEN6_TAB1 and
                // FFPEN5_TAB1, each as its own statement inside one transaction. If a later
                // statement fails, nothing is committed and all tables still hold old_inn.
                updstr = " update FFPEN6_TAB1 f " +
                " set KPU_FAM = :fam , " +
                " KPU_IMJ = :imj , " +
                " KPU_OTC = :otc, " +
                " KPU_INN = :inn " +
                " where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                "     and c.IDORG = :idorg ) " +
                "     and f.KPU_INN = :old_inn ";
                // Same parameters and the same WHERE rule as for FINDANI, applied to FFPEN6_TAB1.
                cmdUpd.CommandText = updstr;
                try
                {
                    cmdUpd.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }

                updstr = " update FFPEN5_TAB1 f " +
                " set KPU_FAM = :fam , " +
                " KPU_IMJ = :imj , " +
                " KPU_OTC = :otc, " +
                " KPU_INN = :inn " +
                " where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                "     and c.IDORG = :idorg ) " +
                "     and f.KPU_INN = :old_inn ";
                // The third statement runs on FFPEN5_TAB1 with the same parameters, so a person's
                // INN stays consistent with the rows that GetFPEN5_TAB1 returns.
                cmdUpd.CommandText = updstr;
                try
                {
                    cmdUpd.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
                // Commit is reached only if all three statements succeed. An exception above
                // leaves the method before this line, and the transaction is never committed.
                tr.Commit();
            }
        }


        #region FYR_ROZ_MAIN

        /// <summary>
        /// Removes every FYR_ROZ_MAIN row for the card in its own auto-committed statement. A card
        /// without rows is not an error.
        /// </summary>
        public void DeleteFyr_Roz_Main(long cardcode)
        {
            string SQLStr = " DELETE FROM FYR_ROZ_MAIN WHERE FYR_ROZ_MAIN.CARDCODE = :CardCode ";
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    cmdRead.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Removes every FINDANI row for the card. These rows are the ones UpdatePersonification
        /// renames and GetResultByYear sums, so after this the card adds nothing to the yearly
        /// totals.
        /// </summary>
        public void DeleteFindaniByCardCode(long cardcode)
        {
            string SQLStr = " DELETE FROM FINDANI WHERE FINDANI.CARDCODE = :CardCode ";
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    cmdRead.ExecuteNonQuery();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
        }


        /// <summary>
        /// Загрузка таблицы по кодам видов выплат
        /// </summary>
        /// <param name="cardcode"></param>
        /// <returns></returns>
        public PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1(long cardcode)
        {
            // Loads all FSPP_TAB1 columns for one card into the typed table of a new PFUDS dataset
            // and returns that table. Unlike most other methods here, a database error is not
            // wrapped and reaches the caller as NpgsqlException.
            PFUDS ds = new PFUDS();
            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                using (NpgsqlCommand com = scon.CreateCommand())
                {
                    com.CommandText = "SELECT * FROM FSPP_TAB1 WHERE CARDCODE = :CARDCODE";
                    com.Parameters.AddWithValue("CARDCODE", cardcode);
                    using (NpgsqlDataReader rdr = com.ExecuteReader(CommandBehavior.Default))
                    {
                        // The reader fills the typed table by column name; columns the select
                        // returns that the typed table lacks are added to it by DataTable.Load.
                        ds.FSPP_TAB1.Load(rdr);
                    }
                }
            }
            return ds.FSPP_TAB1;
        }


        /// <summary>
        /// Builds the adapter for FSPP_SRC with select, insert, update and delete commands, all
        /// created on the given connection. Each writing parameter is bound to a DataRow column of
        /// the same name, so the adapter reads the values from each row it sends.
        /// </summary>
        private static NpgsqlDataAdapter GetDaFSPP_SRC(NpgsqlConnection con)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();
            da.DeleteCommand = con.CreateCommand();
            da.DeleteCommand.CommandText = "DELETE FROM FSPP_SRC WHERE ((CODE = :Original_CODE))";
            // SourceVersion.Original takes CODE as it was when loaded, so a row is still found and
            // deleted after its CODE value was changed in memory.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE"))
            .SourceVersion = DataRowVersion.Original;
            da.InsertCommand = con.CreateCommand();
            da.InsertCommand.CommandText = @"INSERT INTO FSPP_SRC ( REPYEAR, IDORG, PN, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, TAB1_A6, 
                    TAB1_A7, TAB1_A8, TAB1_SPRTYPE) 
                VALUES ( :REPYEAR, :IDORG, :PN, :TAB1_A2, :TAB1_A3, :TAB1_A4, :TAB1_A5, :TAB1_A6, 
                    :TAB1_A7, :TAB1_A8, :TAB1_SPRTYPE)
                RETURNING CODE CODE";
            // Size 0 leaves the length to the value; the NpgsqlDbType fixes how each value is
            // sent, for example TAB1_A6 and TAB1_A7 as dates and TAB1_A2 to TAB1_A5 as varchar.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REPYEAR", NpgsqlDbType.Integer, 0, "REPYEAR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("IDORG", NpgsqlDbType.Integer, 0, "IDORG"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlDbType.Varchar, 0, "TAB1_A2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlDbType.Varchar, 0, "TAB1_A3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlDbType.Varchar, 0, "TAB1_A4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlDbType.Varchar, 0, "TAB1_A5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Date, 0, "TAB1_A6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Date, 0, "TAB1_A7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_SPRTYPE", NpgsqlDbType.Integer, 0, "TAB1_SPRTYPE"));
            // RETURNING supplies the generated key, which the adapter writes back into the row's CODE column after the
            // insert (its returned record: an output parameter as well would read the record's column a second time).
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
            da.SelectCommand = con.CreateCommand();
            da.SelectCommand.CommandText = "SELECT * FROM FSPP_SRC WHERE (IDORG = :IDORG) /*AND_FILTER*/";
            // This parameter has no value here; GetFSPP_SRC sets it before Fill.
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("IDORG", NpgsqlDbType.Integer));
            da.UpdateCommand = con.CreateCommand();
            // The update writes every column, including CODE, and finds the row by its original
            // CODE. A changed key is therefore stored under the new value.
            da.UpdateCommand.CommandText = @"UPDATE FSPP_SRC SET 
                    CODE = :CODE, REPYEAR = :REPYEAR, IDORG = :IDORG, PN = :PN, TAB1_A2 = :TAB1_A2, TAB1_A3 = :TAB1_A3, 
                    TAB1_A4 = :TAB1_A4, TAB1_A5 = :TAB1_A5, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, TAB1_A8 = :TAB1_A8, 
                    TAB1_SPRTYPE = :TAB1_SPRTYPE 
                WHERE ((CODE = :Original_CODE))";
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlDbType.Integer, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REPYEAR", NpgsqlDbType.Integer, 0, "REPYEAR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("IDORG", NpgsqlDbType.Integer, 0, "IDORG"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlDbType.Integer, 0, "PN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlDbType.Varchar, 0, "TAB1_A2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlDbType.Varchar, 0, "TAB1_A3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlDbType.Varchar, 0, "TAB1_A4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlDbType.Varchar, 0, "TAB1_A5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlDbType.Date, 0, "TAB1_A6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlDbType.Date, 0, "TAB1_A7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlDbType.Varchar, 0, "TAB1_A8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_SPRTYPE", NpgsqlDbType.Integer, 0, "TAB1_SPRTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlDbType.Integer, 0, "CODE"))
            .SourceVersion = DataRowVersion.Original;
            return da;
        }

        /// <summary>
        /// Загрузка данных FSPP_SRC
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="repyear"></param>
        /// <returns></returns>
        public PFUDS.FSPP_SRCDataTable GetFSPP_SRC(long idOrg, int repyear)
        {
            // Returns the FSPP_SRC rows of one organisation, filtered to a single report year when
            // repyear is above 1900. For example, repyear 2021 adds "REPYEAR = :REPYEAR", while 0
            // returns all years.
            PFUDS ds = new PFUDS();
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter da = GetDaFSPP_SRC(con))
                {
                    try
                    {
                        // The connection is already set by GetDaFSPP_SRC; setting it again keeps
                        // the select on the same open connection.
                        da.SelectCommand.Connection = con;
                        da.SelectCommand.Parameters["IDORG"].Value = idOrg;
                        if (repyear > 1900)
                        {
                            da.SelectCommand.Parameters.AddWithValue("REPYEAR", repyear);
                            SQLTools.InsertFilters(da.SelectCommand, "REPYEAR = :REPYEAR");
                        }
                        // Fill puts the rows into the typed FSPP_SRC table of the new dataset, and
                        // the method returns that table.
                        da.Fill(ds.FSPP_SRC);
                    }
                    finally
                    {
                        // The commands are disposed in finally, so they are released even when
                        // Fill throws.
                        DBConnect.DisposeAdapterCommands(da);
                    }
                }
            }
            return ds.FSPP_SRC;
        }

        /// <summary>
        /// Обновление данных FSPP_SRC
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateFSPP_SRC(PFUDS.FSPP_SRCDataTable dt)
        {
            // GetChanges returns null when no row is added, modified or deleted, so an unchanged
            // table opens no connection at all.
            if (dt.GetChanges() != null)
            {
                using (NpgsqlConnection con = DBConnect.NewConnect())
                {
                    using (NpgsqlDataAdapter da = GetDaFSPP_SRC(con))
                    {
                        try
                        {
                            // Update sends one statement per changed row, chosen by RowState.
                            // Inserted rows get their CODE back from RETURNING, and each row is
                            // accepted after its statement succeeds.
                            da.Update(dt);
                        }
                        catch (NpgsqlException npEx)
                        {
                            throw new Exception(npEx.Message);
                        }
                        finally
                        {
                            DBConnect.DisposeAdapterCommands(da);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Отбор данных за год по определенным видам выплат
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="repyear"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public DataTable GetFSPP_SRCByType(long idOrg, int repyear, List<int> types)
        {
            // Returns HBPFU04 entries whose NUM matches FSPP_SRC records of the organisation and
            // year, optionally limited to the listed TAB1_SPRTYPE values. The result columns are
            // CODE, NUM, NAME and POSZAK.
            DataTable res = new DataTable();
            StringBuilder sb = new StringBuilder();
            // The ints are written straight into the SQL, which is possible only because they are
            // numbers. For example, {1, 3} becomes " and src.TAB1_SPRTYPE in (1,3)".
            foreach (int t in types)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(t);
            }
            // An empty list adds no condition, so every record type of that year is returned.
            if (sb.Length > 0)
            {
                sb.Insert(0, " and src.TAB1_SPRTYPE in (");
                sb.Append(")");
            }
            string strQISVP = sb.ToString();

            // The join matches the concatenation of TAB1_A2 through TAB1_A5 to teldanex.NUM. In
            // PostgreSQL a NULL in any of the four parts makes the whole string NULL, so such a
            // record matches nothing. The CASE has no ELSE, so a TAB1_SPRTYPE other than 1, 2 or 3
            // gives a NULL NAME.
            string SQLStr = @"select teldanex.CODE, src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 as NUM, 
case src.TAB1_SPRTYPE 
 when 1 then '[У.Праці] ' || teldanex.NAME 
 when 2 then '[В.Років] ' || teldanex.NAME 
 when 3 then '[БСВ] ' || teldanex.NAME 
 end as NAME, 
teldanex.POSZAK from HBPFU04 teldanex 
 inner join FSPP_SRC src ON src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 = teldanex.NUM 
 where src.REPYEAR = :REPYEAR 
 and src.IDORG = :IDORG " + strQISVP;

            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(SQLStr, scon);
                cmdRead.Parameters.AddWithValue("IDORG", idOrg);
                cmdRead.Parameters.AddWithValue("REPYEAR", repyear);
                try
                {
                    NpgsqlDataReader readerFromDB = cmdRead.ExecuteReader(CommandBehavior.Default);
                    res.Load(readerFromDB);
                    readerFromDB.Close();
                    // named as the pickers read them (FormBSV's result["NUM"]); PostgreSQL gives them in lower case
                    foreach (DataColumn column in res.Columns)
                        column.ColumnName = column.ColumnName.ToUpper();
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
            return res;
        }

        /// <summary>
        /// Сбор данных из всех карточек для конкретной организации за определенный год
        /// </summary>
        /// <param name="pertype"></param>
        /// <param name="idorg"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable GetResultByYear(int pertype, long idorg, int year)
        {

            // Builds a year summary for one organisation and period type from the FINDANI rows of
            // its cards, optionally limited to FINDANI.REP_NYEAR when year is above 1900.
            DataTable dt = new DataTable();
            // Seventeen SELECTs are joined by UNION ALL. Rows coded 1 to 12 sum the monthly
            // columns (A1..D1 up to A12..D12), rows 21 to 24 are constant zero rows placed after
            // every third month, and row 13 sums A13..D13. Column E sums N13 in every row. Each
            // SELECT is an aggregate without GROUP BY, so it yields one row even when no card
            // matches, and the outer COALESCE turns that empty SUM into 0.
            string strSQL = @" SELECT 1 AS CODE,     CAST('Січень' AS VARCHAR(20)) AS NAME,     COALESCE(SUM(COALESCE(A1, 0)), 0) AS A,     COALESCE(SUM(COALESCE(B1, 0)), 0) AS B,     COALESCE(SUM(COALESCE(C1, 0)), 0) AS C,     COALESCE(SUM(COALESCE(D1, 0)), 0) AS D,     COALESCE(SUM(COALESCE(N13,0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND     FINDANI.CARDCODE = C.CODE AND     C.IDORG = :IDOrg /*AND_FILTER*/ UNION ALL  SELECT 2 AS CODE,      CAST('Лютий' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A2, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B2, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C2, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D2, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C   where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 3 AS CODE,     CAST('Березень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A3, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B3, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C3, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D3, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 21 AS CODE,      CAST('I квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from DUAL  UNION ALL  SELECT 4 AS CODE,      CAST('Квітень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A4, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B4, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C4, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D4, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, Card C  where C.PerType = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 5 AS CODE,      CAST('Травень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A5, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B5, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C5, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D5, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 6 AS CODE,      CAST('Червень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A6, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B6, 0)), 0) AS B,     COALESCE(SUM(COALESCE(C6, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D6, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.Code AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 22 AS CODE,      CAST('II квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from DUAL  UNION ALL  SELECT 7 AS CODE,      CAST('Липень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A7, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B7, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C7, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D7, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 8 AS CODE,      CAST('Серпень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A8, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B8, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C8, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D8, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 9 AS CODE,      CAST('Вересень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A9, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B9, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C9, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D9, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 23 AS CODE,      CAST('III квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from DUAL  UNION ALL  SELECT 10 AS CODE,      CAST('Жовтень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A10, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B10, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C10, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D10, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 11 AS CODE,      CAST('Листопад' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A11, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B11, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C11, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D11, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 12 AS CODE,      CAST('Грудень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A12, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B12, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C12, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D12, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 24 AS CODE,      CAST('IV квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from DUAL  UNION ALL  SELECT 13 AS CODE,     CAST('Всього' AS VARCHAR(20)) AS NAME,     COALESCE(SUM(COALESCE(A13, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B13, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C13, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D13, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = :PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = :IDOrg  /*AND_FILTER*/ ";


            using (NpgsqlConnection scon = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdRead = new NpgsqlCommand(strSQL, scon);

                cmdRead.Parameters.AddWithValue("PerType", pertype);
                cmdRead.Parameters.AddWithValue("IDOrg", idorg);
                // The pYear parameter is added only together with the filter text, so no unused
                // parameter is sent when the year is 1900 or less.
                if (year > 1900)
                {
                    cmdRead.Parameters.AddWithValue("pYear", year);
                    SQLTools.InsertFilters(cmdRead, "FINDANI.REP_NYEAR = :pYear");
                }

                try
                {
                    NpgsqlDataReader readerFromDB = cmdRead.ExecuteReader(CommandBehavior.Default);
                    dt.Load(readerFromDB, LoadOption.OverwriteChanges);
                    readerFromDB.Close();
                    foreach (DataColumn column in dt.Columns)
                    {
                        // Loaded columns can arrive marked read-only; clearing the flag lets
                        // callers write to any cell of the returned table.
                        column.ReadOnly = false;
                    }
                }
                catch (NpgsqlException NpEx)
                {
                    throw new Exception(NpEx.Message);
                }
            }
            return dt;
        }
        
        #endregion
    }
}
