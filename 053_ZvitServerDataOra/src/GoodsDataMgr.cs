/*
 * Reads and writes goods groups (HBGOODSGRP) and goods (HBGOODS) in Oracle for the IGoodsData
 * interface. Two designer-built data adapters, one per table, fill and save a GoodsDS:
 * GetGoodsGrpDS and GetGoodsDS load it, and UpdateGoodsDS writes its changes back. The other
 * methods open their own connection through DBConnect.NewConnect and run ad hoc SQL, such as
 * lookups by organisation, name or code, an articul duplicate check, and finding or creating a
 * default group. Each call opens a new connection inside a using block, so no connection is kept
 * between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using ZvitData;
using ZvitServerData;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Hidden from the toolbox and designer; it is a UserControl only so that it can host the
    /// designer-generated adapters and commands.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GoodsDataMgr : UserControl, ZvitServerData.IGoodsData
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Adapter for HBGOODSGRP, using the select, insert, update and delete commands numbered 1.
        /// </summary>
        private Devart.Data.Oracle.OracleDataAdapter GoodsGrp_oraDA;
        /// <summary>
        /// Adapter for HBGOODS, using the commands numbered 2; GetGoodsDS changes its select text
        /// for the length of one call.
        /// </summary>
        private Devart.Data.Oracle.OracleDataAdapter Goods_oraDA;
        private Devart.Data.Oracle.OracleConnection oracleConnection1;
        private Devart.Data.Oracle.OracleCommand oracleDeleteCommand1;
        private Devart.Data.Oracle.OracleCommand oracleInsertCommand1;
        private Devart.Data.Oracle.OracleCommand oracleSelectCommand1;
        private Devart.Data.Oracle.OracleCommand oracleUpdateCommand1;
        private Devart.Data.Oracle.OracleCommand oracleDeleteCommand2;
        private Devart.Data.Oracle.OracleCommand oracleInsertCommand2;
        private Devart.Data.Oracle.OracleCommand oracleSelectCommand2;
        private Devart.Data.Oracle.OracleCommand oracleUpdateCommand2;

        public GoodsDataMgr()
        {
            this.InitializeComponent();
        }

        #region Реализация IGoodsData
        public ZvitData.GoodsDS GetGoodsGrpDS(Int64 IDOrg)
        {
            GoodsDS ds = new GoodsDS();
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                // Runs with the new connection and this control before the adapter fills the
                // table.
                DBConnect.DoSetControlConnection(myconnection, this);
                ((OracleCommand)GoodsGrp_oraDA.SelectCommand).Parameters["pidorg"].Value = IDOrg;
                // Loads only the groups of IDOrg into the dataset's HBGOODSGRP table, ordered by
                // NAME.
                GoodsGrp_oraDA.Fill(ds.HBGOODSGRP);
            }
            return ds;
        }

        public ZvitData.GoodsDS GetGoodsDS(Int64 Code, String filter)
        {
            GoodsDS ds = new GoodsDS();
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                DBConnect.DoSetControlConnection(myconnection, this);
                // The select text is shared adapter state, so the base text is saved here and put
                // back in finally, even if Fill throws. Without that, each filter would keep
                // adding to the text for later calls.
                String tempCmdText = ((OracleCommand)Goods_oraDA.SelectCommand).CommandText;
                ((OracleCommand)Goods_oraDA.SelectCommand).Parameters["pgrp"].Value = Code;
                try
                {
                    if (!String.IsNullOrEmpty(filter))
                        ((OracleCommand)Goods_oraDA.SelectCommand).CommandText += " AND " + filter;
                    Goods_oraDA.Fill(ds.HBGOODS);
                }
                finally
                {
                    ((OracleCommand)Goods_oraDA.SelectCommand).CommandText = tempCmdText;
                }
            }
            return ds;
        }

        public ZvitData.GoodsDS UpdateGoodsDS(ZvitData.GoodsDS ds)
        {
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                DBConnect.DoSetControlConnection(myconnection, this);

                // Groups are saved before goods, so an inserted group row gets its CODE back
                // through the output parameter mapped to CODE before the goods rows are sent.
                GoodsGrp_oraDA.Update(ds.HBGOODSGRP);
                Goods_oraDA.Update(ds.HBGOODS);
            }
            // Returns the same dataset it was given, now holding the codes returned for inserted
            // rows.
            return ds;
        }

        /// <summary>
        /// Returns true when no goods of organisation IDOrg have this articul, and false when any
        /// do. NUM is compared without regard to case, and articul must not be null.
        /// </summary>
        public Boolean CheckDuplicateArticul(Int64 IDOrg, Int64 grp, String articul, Boolean inCurrGrpToo)
        {
            Boolean res = true;

            String sql = @" select 1 from HBGOODS goods  inner join HBGOODSGRP grp on grp.CODE = goods.GRP  where grp.IDORG = :pidorg and  {0}  UPPER(goods.NUM) = :artno ";
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {

                // {0} becomes an empty string, or the condition that leaves out group grp. For
                // example, with inCurrGrpToo false and grp 5, only groups other than 5 are
                // searched.
                OracleCommand mycommand = new OracleCommand(String.Format(sql, (inCurrGrpToo ? String.Empty : " grp.CODE <> :pgrp and ")), myconnection);

                mycommand.Parameters.AddWithValue("pidorg", IDOrg);
                if (!inCurrGrpToo)
                    mycommand.Parameters.AddWithValue("pgrp", grp);
                mycommand.Parameters.AddWithValue("artno", articul.ToUpperInvariant());
                try
                {

                    // select 1 gives null only when no row matches, so any hit marks the articul
                    // as taken.
                    if (mycommand.ExecuteScalar() != null)
                        res = false;

                }
                catch (OracleException)
                {
                    throw;
                }
            }
            return res;
        }

        // Получает номенклатуры по idorg
        // <returns>таблица номенклатур предприятия</returns>
        public System.Data.DataTable GetGoodsByIdOrg(long idorg)
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            // Returns every goods column for all groups owned by idorg, loaded into a new untyped
            // DataTable.
            String sql = @" SELECT g.* FROM HBGOODS g  INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP  WHERE grp.IDORG = :idorg ";
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                OracleCommand mycommand = new OracleCommand(sql, myconnection);
                mycommand.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    OracleDataReader rd = mycommand.ExecuteReader();
                    tb.Load(rd);
                    rd.Close();
                }
                catch (OracleException)
                {

                    throw;
                }
                finally
                {
                    mycommand.Dispose();
                }
            }

            return tb;
        }

        // Номенклатура організації з цією назвою
        public System.Data.DataTable GetGoodsByName(String name, Int64 idorg)
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            // The name must match exactly, and only groups of idorg are searched. No match gives
            // an empty table.
            String sql = @" SELECT g.* FROM HBGOODS g INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP WHERE g.NAME = :name AND grp.IDORG = :idorg ";
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            using (OracleCommand mycommand = new OracleCommand(sql, myconnection))
            {
                mycommand.Parameters.AddWithValue("name", name);
                mycommand.Parameters.AddWithValue("idorg", idorg);
                using (OracleDataReader rd = mycommand.ExecuteReader())
                    tb.Load(rd);
            }
            return tb;
        }

        // Проверяет наличие группы с указаным предприятием, при отсутствии создает ее
        // <param name="idorg">код создавшего предприятия</param>
        // <returns>Code - код группы</returns>
        public Int64 CheckExistsGoodsGrp(Int64 idorg)
        {
            // Both branches overwrite this value, so the 1 is never returned.
            Int64 res = 1;

            // The inner query orders the groups by NUM and the outer ROWNUM < 2 keeps only the
            // first. ROWNUM is applied after that ordering, so the result is the group with the
            // lowest NUM.
            String sql = @"SELECT CODE FROM (SELECT CODE FROM HBGOODSGRP  WHERE IDORG=:idorg  ORDER BY NUM) WHERE ROWNUM < 2 ";

            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                OracleCommand mycommand = new OracleCommand(sql, myconnection);
                mycommand.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    object val = mycommand.ExecuteScalar();
                    // A null or DBNull result means the organisation has no group yet.
                    if (val != null && val != System.DBNull.Value)
                    {
                        res = Convert.ToInt64(val);
                    }
                    else
                    {
                        // insert new
                        mycommand.CommandText = @"INSERT INTO HBGOODSGRP (IDORG, NUM, NAME) VALUES(:idorg, :num, :name) RETURNING CODE INTO :code";
                        // The same command is reused, so the idorg parameter from the select stays
                        // bound. Only num, name and the output code are added.
                        mycommand.Parameters.AddWithValue("num", 99999);
                        mycommand.Parameters.AddWithValue("name", "Створені автоматично");
                        mycommand.Parameters.Add("code", Devart.Data.Oracle.OracleDbType.Number).Direction = System.Data.ParameterDirection.Output;
                        mycommand.ExecuteNonQuery();

                        // The code comes from the RETURNING ... INTO output parameter after the
                        // insert.
                        res = Convert.ToInt64(mycommand.Parameters["code"].Value);
                    }

                }
                catch (OracleException)
                {
                    throw;
                }
                finally
                {
                    mycommand.Dispose();
                }
            }
            return res;

        }

        // Получает номенклатуру по коду
        // <returns>таблица с найденной номенклатурой</returns>
        public System.Data.DataTable GetGoodsByCode(Int64 code)
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            // CODE identifies one row, so the table holds one row or is empty.
            String sql = @" SELECT g.* FROM HBGOODS g  WHERE g.CODE = :code ";
            using (OracleConnection myconnection = DBConnect.NewConnect(null))
            {
                OracleCommand mycommand = new OracleCommand(sql, myconnection);
                mycommand.Parameters.AddWithValue("code", code);
                try
                {
                    OracleDataReader rd = mycommand.ExecuteReader();
                    tb.Load(rd);
                    rd.Close();
                }
                catch (OracleException)
                {

                    throw;
                }
                finally
                {
                    mycommand.Dispose();
                }
            }

            return tb;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds both adapters and their commands, binding every parameter to a source column.
        /// Original_CODE reads DataRowVersion.Original, so updates and deletes match the row by its
        /// loaded key. The goods select text is read from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsDataMgr));
            this.GoodsGrp_oraDA = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleConnection1 = new Devart.Data.Oracle.OracleConnection();
            this.oracleInsertCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.Goods_oraDA = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.SuspendLayout();
            // 
            // GoodsGrp_oraDA
            // 
            this.GoodsGrp_oraDA.DeleteCommand = this.oracleDeleteCommand1;
            this.GoodsGrp_oraDA.InsertCommand = this.oracleInsertCommand1;
            this.GoodsGrp_oraDA.SelectCommand = this.oracleSelectCommand1;
            this.GoodsGrp_oraDA.UpdateCommand = this.oracleUpdateCommand1;
            // 
            // oracleDeleteCommand1
            // 
            this.oracleDeleteCommand1.CommandText = "DELETE FROM HBGOODSGRP WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand1.Connection = this.oracleConnection1;
            this.oracleDeleteCommand1.Name = "oracleDeleteCommand1";
            this.oracleDeleteCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleDeleteCommand1.TableValuedResultType = null;
            this.oracleDeleteCommand1.Owner = this;
            // 
            // oracleConnection1
            // 
            this.oracleConnection1.ConnectionString = "User Id=app_user;Password=<password>;Server=dbserver.example;Home=OraHome92;Persist Security Info=True;";
            this.oracleConnection1.Name = "oracleConnection1";
            this.oracleConnection1.Owner = this;
            // 
            // oracleInsertCommand1
            // 
            this.oracleInsertCommand1.CommandText = "INSERT INTO HBGOODSGRP (IDORG, NUM, NAME) VALUES (:IDORG, :NUM, :NAME) RETURNING CODE INTO :Parameter1";
            this.oracleInsertCommand1.Connection = this.oracleConnection1;
            this.oracleInsertCommand1.Name = "oracleInsertCommand1";
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Parameter1", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.TableValuedResultType = null;
            this.oracleInsertCommand1.Owner = this;
            // 
            // oracleSelectCommand1
            // 
            this.oracleSelectCommand1.CommandText = "select \n    * \nfrom \n    hbgoodsgrp \nwhere \n    hbgoodsgrp.idorg = :pidorg\norder by \n    hbgoodsgrp.\"NAME\"\n";
            this.oracleSelectCommand1.Connection = this.oracleConnection1;
            this.oracleSelectCommand1.Name = "oracleSelectCommand1";
            this.oracleSelectCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pidorg", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand1.TableValuedResultType = null;
            this.oracleSelectCommand1.Owner = this;
            // 
            // oracleUpdateCommand1
            // 
            this.oracleUpdateCommand1.CommandText = "UPDATE HBGOODSGRP SET IDORG = :IDORG, NUM = :NUM, NAME = :NAME WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand1.Connection = this.oracleConnection1;
            this.oracleUpdateCommand1.Name = "oracleUpdateCommand1";
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleUpdateCommand1.TableValuedResultType = null;
            this.oracleUpdateCommand1.Owner = this;
            // 
            // Goods_oraDA
            // 
            this.Goods_oraDA.DeleteCommand = this.oracleDeleteCommand2;
            this.Goods_oraDA.InsertCommand = this.oracleInsertCommand2;
            this.Goods_oraDA.SelectCommand = this.oracleSelectCommand2;
            this.Goods_oraDA.UpdateCommand = this.oracleUpdateCommand2;
            // 
            // oracleDeleteCommand2
            // 
            this.oracleDeleteCommand2.CommandText = "DELETE FROM HBGOODS WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand2.Connection = this.oracleConnection1;
            this.oracleDeleteCommand2.Name = "oracleDeleteCommand2";
            this.oracleDeleteCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleDeleteCommand2.TableValuedResultType = null;
            this.oracleDeleteCommand2.Owner = this;
            // 
            // oracleInsertCommand2
            // 
            this.oracleInsertCommand2.CommandText = "INSERT INTO HBGOODS (GRP, PRICE, NUM, NAME, NUMHBUMEASURE, GOODSTYPE, CHARCODE) VALUES (:GRP, :PRICE, :NUM, :NAME, :NUMHBUMEASURE, :GOODSTYPE, :CHARCODE) RETURNING CODE INTO :Parameter1";
            this.oracleInsertCommand2.Connection = this.oracleConnection1;
            this.oracleInsertCommand2.Name = "oracleInsertCommand2";
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GRP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GRP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRICE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRICE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUMHBUMEASURE", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUMHBUMEASURE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOODSTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOODSTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHARCODE", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHARCODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Parameter1", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.TableValuedResultType = null;
            this.oracleInsertCommand2.Owner = this;
            // 
            // oracleSelectCommand2
            // 
            this.oracleSelectCommand2.CommandText = resources.GetString("oracleSelectCommand2.CommandText");
            this.oracleSelectCommand2.Connection = this.oracleConnection1;
            this.oracleSelectCommand2.Name = "oracleSelectCommand2";
            this.oracleSelectCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pgrp", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand2.TableValuedResultType = null;
            this.oracleSelectCommand2.Owner = this;
            // 
            // oracleUpdateCommand2
            // 
            this.oracleUpdateCommand2.CommandText = "UPDATE HBGOODS SET GRP = :GRP, NUM = :NUM, PRICE=:PRICE, NAME = :NAME, NUMHBUMEASURE = :NUMHBUMEASURE, GOODSTYPE = :GOODSTYPE, CHARCODE=:CHARCODE WHERE CODE = :Original_CODE ";
            this.oracleUpdateCommand2.Connection = this.oracleConnection1;
            this.oracleUpdateCommand2.Name = "oracleUpdateCommand2";
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GRP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GRP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRICE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRICE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NUMHBUMEASURE", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUMHBUMEASURE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOODSTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOODSTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHARCODE", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHARCODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("Original_CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleUpdateCommand2.TableValuedResultType = null;
            this.oracleUpdateCommand2.Owner = this;
            // 
            // GoodsDataMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GoodsDataMgr";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
