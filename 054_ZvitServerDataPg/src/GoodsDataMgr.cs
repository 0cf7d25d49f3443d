/*
 * Reads and writes a goods catalogue in PostgreSQL: groups in HBGOODSGRP, each owned by an
 * organisation through IDORG, and goods in HBGOODS, each tied to a group through GRP. Two static
 * factories build data adapters whose commands bind SQL parameters to DataTable columns. The
 * dataset methods fill GoodsDS tables through these adapters or send the tables' pending row
 * changes back. The other methods run single queries on a fresh connection and return a flag, a
 * group code or a plain DataTable. No state is kept between calls.
 */
using System;
using System.Data;
using System.Linq;
using Npgsql;
using ZvitServerData;
using ZvitData;
using ZvitInterface;

namespace ZvitServerDataPg
{
    public class GoodsDataMgr : ZvitServerData.IGoodsData, IDisposable
    {
        /// <summary>
        /// Builds the group adapter on the given connection; the caller sets pidorg before Fill.
        /// Each parameter's SourceColumn ties it to the DataRow field of the same name during
        /// Update.
        /// </summary>
        static NpgsqlDataAdapter CreateGoodsGrpDa(NpgsqlConnection con)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();

            da.DeleteCommand = con.CreateCommand();
            da.DeleteCommand.CommandText = "DELETE FROM HBGOODSGRP WHERE CODE = :Original_CODE";

            // The Original version makes a delete target the CODE the row had when it was loaded,
            // since a deleted row has no current values to read.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

            da.InsertCommand = con.CreateCommand();
            // RETURNING names the generated CODE Parameter1, so it lands in the output parameter
            // of that name, which copies it into the row's CODE column.
            da.InsertCommand.CommandText = @"INSERT INTO HBGOODSGRP (IDORG, NUM, NAME) VALUES (:IDORG, :NUM, :NAME) RETURNING CODE Parameter1";

            da.InsertCommand.Parameters.Add(new NpgsqlParameter("IDORG", NpgsqlTypes.NpgsqlDbType.Integer, 0, "IDORG"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("Parameter1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") { Direction = ParameterDirection.Output });
            // The code comes by the output parameter alone: Npgsql 4.1 reads RETURNING's row for it, and the adapter's read of
            // the same row would then fail (npgsql#2960).
            da.InsertCommand.UpdatedRowSource = UpdateRowSource.OutputParameters;


            da.SelectCommand = con.CreateCommand();
            da.SelectCommand.CommandText = @"select * from hbgoodsgrp where hbgoodsgrp.idorg = :pidorg order by hbgoodsgrp.NAME";
            da.SelectCommand.Parameters.Add(new NpgsqlParameter("pidorg", NpgsqlTypes.NpgsqlDbType.Bigint));


            da.UpdateCommand = con.CreateCommand();
            da.UpdateCommand.CommandText = "UPDATE HBGOODSGRP SET IDORG = :IDORG, NUM = :NUM, NAME = :NAME WHERE CODE = :Original_CODE";

            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("IDORG", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "IDORG"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME"));

            // The update matches on the CODE the row was loaded with, so editing CODE in the row
            // does not change which record is updated.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

            return da;
        }

        /// <summary>
        /// Builds the goods adapter on the given connection, laid out like the group adapter; its
        /// select reads the goods of one group, given by pgrp.
        /// </summary>
        static NpgsqlDataAdapter CreateGoodsDa(NpgsqlConnection con)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();
            

            da.DeleteCommand = con.CreateCommand();
            da.DeleteCommand.CommandText = "DELETE FROM HBGOODS WHERE CODE = :Original_CODE";

            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE"));

            da.InsertCommand = con.CreateCommand();
            da.InsertCommand.CommandText = "INSERT INTO HBGOODS (GRP, PRICE, NUM, NAME, NUMHBUMEASURE, GOODSTYPE, CHARCODE) VALUES (:GRP, :PRICE, :NUM, :NAME, :NUMHBUMEASURE, :GOODSTYPE, :CHARCODE) RETURNING CODE Parameter1";

            da.InsertCommand.Parameters.Add(new NpgsqlParameter("GRP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "GRP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PRICE", NpgsqlTypes.NpgsqlDbType.Double, 0, "PRICE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NUMHBUMEASURE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUMHBUMEASURE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("GOODSTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "GOODSTYPE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "CHARCODE"));
            // Same scheme as the group insert: RETURNING CODE Parameter1 feeds the generated code
            // to this output parameter, which is bound to the row's CODE.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("Parameter1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") {  Direction = ParameterDirection.Output });

            da.SelectCommand = con.CreateCommand();
            // Besides the HBGOODS columns, the select adds display columns. The left join keeps
            // goods whose NUMHBUMEASURE has no match, with null unit columns. A null GOODSTYPE
            // reads as 0. Types 0 to 4 get fixed names, and any other value, such as 7, gets the
            // last name. The update command writes none of these added columns.
            da.SelectCommand.CommandText = @"select 
                    hbgoods.code,
                    hbgoods.CHARCODE,
                    hbgoods.PRICE, 
                    hbgoods.grp, 
                    hbgoods.num, 
                    hbgoods.NAME,
                    hbgoods.numhbumeasure, 
                    COALESCE(hbgoods.GOODSTYPE,0) GOODSTYPE,
                    HBUMEASURE.NAME NUMHBUMEASURENAME, 
                    case COALESCE(hbgoods.GOODSTYPE,0) 
                       when 0 then 'ТМЦ' 
                       when 1 then 'Послуги'
                       when 2 then 'Роботи' 
                       when 3 then 'Тара'
                       when 4 then 'Основні засоби'
                       else  'Нематеріальні активи'
                    end GOODSTYPENAME,
                    HBUMEASURE.CHARCODE CHARCODEUMEASURE
                from 
                    hbgoods 
                    left join HBUMEASURE on HBUMEASURE.NUM = hbgoods.NUMHBUMEASURE
                where 
                    hbgoods.grp = :pgrp";

            da.SelectCommand.Parameters.Add(new NpgsqlParameter("pgrp", NpgsqlTypes.NpgsqlDbType.Integer));


            da.UpdateCommand = con.CreateCommand();
            da.UpdateCommand.CommandText = "UPDATE HBGOODS SET GRP = :GRP, NUM = :NUM, PRICE=:PRICE, NAME = :NAME, NUMHBUMEASURE = :NUMHBUMEASURE, GOODSTYPE = :GOODSTYPE, CHARCODE=:CHARCODE WHERE CODE = :Original_CODE";

            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("GRP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "GRP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PRICE", NpgsqlTypes.NpgsqlDbType.Double, 0, "PRICE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NUMHBUMEASURE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUMHBUMEASURE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("GOODSTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "GOODSTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CHARCODE", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "CHARCODE"));

            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });

            return da;
        }

        #region Implementation of IGoodsData

        public GoodsDS GetGoodsGrpDS(long IDOrg)
        {
            GoodsDS ds = new GoodsDS();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlDataAdapter grpda = CreateGoodsGrpDa(con);
                try
                {
                    grpda.SelectCommand.Parameters["pidorg"].Value = IDOrg;

                    grpda.Fill(ds.HBGOODSGRP);
                }
                finally
                {
                    // Runs in finally, so the adapter's commands go to DBConnect even when Fill
                    // throws.
                    DBConnect.DisposeAdapterCommands(grpda);
                }
            }

            return ds;
        }

        /// <summary>
        /// Returns the goods of group Code, optionally narrowed by filter, which is appended
        /// verbatim as SQL: the filter "PRICE &gt; 10" gives "... where hbgoods.grp = :pgrp AND
        /// PRICE &gt; 10". The filter may name any column of the joined tables.
        /// </summary>
        public GoodsDS GetGoodsDS(long Code, string filter)
        {
            GoodsDS ds = new GoodsDS();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlDataAdapter da = CreateGoodsDa(con);
                try
                {
                    string sel = da.SelectCommand.CommandText;
                    da.SelectCommand.Parameters["pgrp"].Value = Code;
                    try
                    {
                        // A null or empty filter leaves the query as built, so every goods row of
                        // the group comes back.
                        if (!string.IsNullOrEmpty(filter))
                            da.SelectCommand.CommandText += " AND " + filter;

                        da.Fill(ds.HBGOODS);
                    }
                    finally
                    {
                        // Puts the base text back even when Fill throws, so the filter never stays
                        // on the command after this call.
                        da.SelectCommand.CommandText = sel;
                    }
                }
                finally
                {
                    DBConnect.DisposeAdapterCommands(da);
                }
            }

            return ds;
        }

        /// <summary>
        /// Sends the pending inserts, updates and deletes of both tables over one connection,
        /// groups first and goods second, and returns the same dataset. The adapters mark the rows
        /// they write as unchanged. Inserted groups receive their generated CODE through the output
        /// parameter.
        /// </summary>
        public GoodsDS UpdateGoodsDS(GoodsDS ds)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlDataAdapter grpda = CreateGoodsGrpDa(con);
                NpgsqlDataAdapter da = CreateGoodsDa(con);
                try
                {
                    grpda.Update(ds.HBGOODSGRP);
                    da.Update(ds.HBGOODS);
                }
                finally
                {
                    DBConnect.DisposeAdapterCommands(grpda);
                    DBConnect.DisposeAdapterCommands(da);
                }
            }

            return ds;
        }

        /// <summary>
        /// Returns true when no goods of organisation IDOrg has articul as its NUM, ignoring letter
        /// case, and false when one does. With inCurrGrpToo false, group grp is left out of the
        /// search; with true, every group of the organisation counts.
        /// </summary>
        public bool CheckDuplicateArticul(long IDOrg, long grp, string articul, bool inCurrGrpToo)
        {
            bool ok = true;
            string sql =
                " select 1 from HBGOODS goods " +
                " inner join HBGOODSGRP grp on grp.CODE = goods.GRP " +
                " where grp.IDORG = :pidorg and " +
                " {0} " +
                " UPPER(goods.NUM) = :artno ";

            // Fills the {0} slot. With inCurrGrpToo false and grp 7, the condition reads "grp.CODE
            // <> :pgrp and UPPER(goods.NUM) = :artno" with pgrp bound to 7; with true, the slot is
            // empty.
            string excludeCurrentGrp = inCurrGrpToo ? string.Empty : " grp.CODE <> :pgrp and ";

            sql = string.Format(sql, excludeCurrentGrp);

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("pidorg", IDOrg);
                // pgrp is added only when the SQL names it, so the parameters and placeholders
                // stay in step.
                if (!inCurrGrpToo)
                    command.Parameters.AddWithValue("pgrp", grp);
                // Both sides are upper-cased, the column by UPPER and the value by
                // ToUpperInvariant, so "ab-1" matches "AB-1". A null articul throws here, before
                // the query runs.
                command.Parameters.AddWithValue("artno", articul.ToUpperInvariant());
                try
                {
                    // ExecuteScalar gives null when no row comes back, so any row found means a
                    // duplicate.
                    if (command.ExecuteScalar() != null)
                        ok = false;
                }
                catch (NpgsqlException) { throw; }
            }

            return ok;
        }

        /// <summary>
        /// Returns every HBGOODS row whose group belongs to organisation idorg, with HBGOODS
        /// columns only, or an empty table when there are none.
        /// </summary>
        public DataTable GetGoodsByIdOrg(long idorg)
        {
            DataTable dt = new DataTable();

            string sql = " SELECT g.* FROM HBGOODS g " +
                " INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP " +
                " WHERE grp.IDORG = :idorg ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader = 
                    command.ExecuteReader(CommandBehavior.Default);

                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException) { throw; }
                finally
                {
                    command.Dispose();
                    
                }
            }

            return dt;
        }

        /// <summary>
        /// Works like GetGoodsByIdOrg but keeps only goods whose NAME equals name exactly, with no
        /// case folding.
        /// </summary>
        public DataTable GetGoodsByName(string name, long idorg)
        {
            DataTable dt = new DataTable();

            string sql = " SELECT g.* FROM HBGOODS g " +
                " INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP " +
                " WHERE g.NAME = :name AND grp.IDORG = :idorg ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("name", name);
                command.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader reader =
                    command.ExecuteReader(CommandBehavior.Default);

                    dt.Load(reader);
                    reader.Close();

                }
                finally { command.Dispose(); }
            }

            return dt;
        }

        /// <summary>
        /// Returns the CODE of the organisation's first group by NUM. When the organisation has no
        /// group, it creates one with NUM 99999 and a fixed name and returns the new CODE. Either
        /// way the caller gets a group for idorg unless the database throws.
        /// </summary>
        public long CheckExistsGoodsGrp(long idorg)
        {
            long code = 1;

            string sql =
                "SELECT CODE FROM HBGOODSGRP " +
                " WHERE IDORG=:idorg " +
                " ORDER BY NUM LIMIT 1";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    object o = command.ExecuteScalar();

                    // A null from ExecuteScalar means no row came back, and DBNull means a row
                    // with a null CODE; both lead to creating a group.
                    if (o != null && o != DBNull.Value)
                        code = Convert.ToInt64(o);
                    else
                    {
                        // The same command is reused, so the idorg parameter added above is still
                        // bound for the insert.
                        command.CommandText = @"INSERT INTO HBGOODSGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name) RETURNING CODE code";
                        command.Parameters.AddWithValue("num", 99999);
                        command.Parameters.AddWithValue("name", "Створені автоматично");
                        // RETURNING CODE code feeds the generated key to this output parameter,
                        // which is read right after the insert.
                        command.Parameters.Add("code", NpgsqlTypes.NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
                        command.ExecuteNonQuery();
                        code = Convert.ToInt64(command.Parameters["code"].Value);
                    }
                }
                catch (NpgsqlException) { throw; }
                finally
                {
                    command.Dispose();
                }
            }

            return code;
        }

        /// <summary>
        /// Returns all columns of the HBGOODS rows whose CODE equals code, or an empty table when
        /// none match.
        /// </summary>
        public DataTable GetGoodsByCode(long code)
        {
            DataTable dt = new DataTable();

            string sql = " SELECT g.* FROM HBGOODS g " +
                " WHERE g.CODE = :code ";

            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, connection);
                command.Parameters.AddWithValue("code", code);
                try
                {
                    NpgsqlDataReader reader =
                    command.ExecuteReader(CommandBehavior.Default);

                    dt.Load(reader);
                    reader.Close();
                }
                catch (NpgsqlException) { throw; }
                finally
                {
                    command.Dispose();

                }
            }

            return dt;
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// The class holds no fields, and each method disposes its own connection, so there is
        /// nothing to release here.
        /// </summary>
        public void Dispose()
        {
            
        }
        #endregion
    }
}
