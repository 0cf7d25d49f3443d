/*
 * GoodsDataMgr is a hidden Windows Forms control that implements IGoodsData over the Firebird
 * tables HBGOODS and HBGOODSGRP. Goods belong to an organisation only through their group:
 * goods.GRP joins HBGOODSGRP.CODE, and that row carries IDORG. Each public method gets its own
 * connection from DBConnect.NewConnect, runs one parameterised query (or two) and returns a
 * DataTable or a scalar, so calls share no state. The constructor also builds two designer
 * adapters and their commands, which these methods never touch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

using ZvitData;
using System.Xml.Serialization;

namespace ZvitServerDataFB
{
  [ToolboxItem(false), DesignTimeVisible(false)]
  public class GoodsDataMgr : DisposeBaseControl, IGoodsData
  {
    private IContainer components;
    private FbDataAdapter GoodsGrp_oraDA;
    private FbCommand cmdDeleteGoodsGrp;
    private FbCommand cmdInsertGoodsGrp;
    private FbCommand cmdSelectGoodsGrp;
    private FbCommand cmdUpdateGoodsGrp;
    private FbDataAdapter Goods_oraDA;
    private FbCommand cmdDeleteGoods;
    private FbCommand cmdInsertGoods;
    private FbCommand cmdSelectGoods;
    private FbCommand cmdUpdateGoods;
    private FbConnection fbConnection1;

    public GoodsDataMgr()
    {
      InitializeComponent();
    }

    #region IGoodsData Members

    /// <summary>
    /// Returns true when no goods of organisation IDOrg has this article and false when one is
    /// found. The match ignores case because both sides are upper-cased. With inCurrGrpToo false,
    /// goods in group grp are left out, so an article used only in grp still returns true.
    /// </summary>
    public bool CheckDuplicateArticul(long IDOrg, long grp, string articul, bool inCurrGrpToo)
    {
      bool result = true;
      const string SQL_CHECK = " select 1 from HBGOODS goods " +
                                " inner join HBGOODSGRP grp on grp.CODE = goods.GRP " +
                                " where grp.IDORG = @pidorg and " +
                                " {0} " +
                                " UPPER(goods.NUM) = @artno ";

      using (FbConnection cn = DBConnect.NewConnect())
      {
        // The format fills {0} with either nothing or "grp.CODE <> @pgrp and", so the WHERE clause
        // stays well formed. For that reason @pgrp is added only when it appears in the text.
        using (FbCommand cmd = new FbCommand(
          string.Format(SQL_CHECK, inCurrGrpToo ? string.Empty : "grp.CODE <> @pgrp and"), cn))
        {
          cmd.Parameters.AddWithValue("pidorg", IDOrg);
          if (!inCurrGrpToo)
          {
            cmd.Parameters.AddWithValue("pgrp", grp);
          }
          // A null articul throws NullReferenceException here, before any query runs.
          cmd.Parameters.AddWithValue("artno", articul.ToUpperInvariant());

          try
          {
            // ExecuteScalar gives null when no row matches, so any returned row marks the article
            // as taken.
            object res = cmd.ExecuteScalar();
            if (res != null)
            {
              result = false;
            }
          }
          catch (FbException)
          {
            throw;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Loads every column of each goods row whose group belongs to idorg. If none match, the table
    /// is empty with its columns loaded.
    /// </summary>
    public DataTable GetGoodsByIdOrg(long idorg)
    {
      DataTable result = new DataTable();

      const string SQL_SELECT = " SELECT g.* FROM HBGOODS g " +
                                " INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP " +
                                " WHERE grp.IDORG = @idorg ";
      using (FbConnection cn = DBConnect.NewConnect())
      {
        FbCommand cmd = new FbCommand(SQL_SELECT, cn);
        cmd.Parameters.AddWithValue("idorg", idorg);

        try
        {
          FbDataReader rd = cmd.ExecuteReader();
          result.Load(rd);
          rd.Close();
        }
        catch (FbException)
        {
          throw;
        }
        finally
        {
          cmd.Dispose();
        }
      }
      return result;
    }

    /// <summary>
    /// The organisation's goods of this name.
    /// </summary>
    public DataTable GetGoodsByName(string name, long idorg)
    {
      DataTable result = new DataTable();
      // NAME is compared by plain equality, with no upper-casing as in CheckDuplicateArticul.
      const string SQL_SELECT = " SELECT g.* FROM HBGOODS g " +
                                " INNER JOIN HBGOODSGRP grp ON grp.CODE = g.GRP " +
                                " WHERE g.NAME = @name AND grp.IDORG = @idorg ";
      using (FbConnection cn = DBConnect.NewConnect())
      using (FbCommand cmd = new FbCommand(SQL_SELECT, cn))
      {
        cmd.Parameters.AddWithValue("name", name);
        cmd.Parameters.AddWithValue("idorg", idorg);
        using (FbDataReader rd = cmd.ExecuteReader())
          result.Load(rd);
      }
      return result;
    }

    /// <summary>
    /// Looks up by CODE alone, with no organisation filter, so the result is empty or holds the
    /// rows with that code.
    /// </summary>
    public DataTable GetGoodsByCode(long code)
    {
      DataTable result = new DataTable();

      const string SQL_SELECT = " SELECT g.* FROM HBGOODS g " +
                                " WHERE g.CODE = @code ";
      using (FbConnection cn = DBConnect.NewConnect())
      {
        FbCommand cmd = new FbCommand(SQL_SELECT, cn);
        cmd.Parameters.AddWithValue("code", code);

        try
        {
          FbDataReader rd = cmd.ExecuteReader();
          result.Load(rd);
          rd.Close();
        }
        catch (FbException)
        {
          throw;
        }
        finally
        {
          cmd.Dispose();
        }
      }
      return result;
    }

    #endregion

    #region IGoodsData Members


    /// <summary>
    /// Returns the CODE of the organisation's group with the smallest NUM. If the organisation has
    /// no group, it inserts one with a generated code, NUM 99999 and a fixed name, and returns that
    /// code. Both branches set result, so the initial 1 is never returned.
    /// </summary>
    public long CheckExistsGoodsGrp(long idorg)
    {
      long result = 1;

      const string SQL_CHECK_EXISTS = "SELECT FIRST 1 CODE FROM HBGOODSGRP " +
                                      " WHERE IDORG=@idorg " +
                                      " ORDER BY NUM ";
      using (FbConnection cn = DBConnect.NewConnect())
      {
        FbCommand cmd = new FbCommand(SQL_CHECK_EXISTS, cn);
        cmd.Parameters.AddWithValue("idorg", idorg);

        try
        {
          object oid = cmd.ExecuteScalar();
          if ((oid == null) || (oid == System.DBNull.Value))
          {
            oid = DBConnect.Gen_Id(cn, "GEN_HBGOODSGRP_ID");
            result = Convert.ToInt64(oid);
            // The same command is reused, and its "idorg" parameter is still in the collection, so
            // the INSERT adds only code, num and name.
            cmd.CommandText = "INSERT INTO HBGOODSGRP (CODE, IDORG, NUM, NAME) " +
                              "VALUES(@code, @idorg, @num, @name)";
            cmd.Parameters.AddWithValue("code", result);
            cmd.Parameters.AddWithValue("num", 99999);
            cmd.Parameters.AddWithValue("name", "Створені автоматично");
            cmd.ExecuteNonQuery();
          }
          else
          {
            result = Convert.ToInt64(oid);
          }
        }
        catch (FbException)
        {
          throw;
        }
        finally
        {
          cmd.Dispose();
        }
      }

      return result;
    }

    #endregion

    /// <summary>
    /// Releases the designer container before the base control's cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      FbParameter fbParameter1 = new FbParameter();
      FbParameter fbParameter2 = new FbParameter();
      FbParameter fbParameter3 = new FbParameter();
      FbParameter fbParameter4 = new FbParameter();
      FbParameter fbParameter5 = new FbParameter();
      FbParameter fbParameter6 = new FbParameter();
      FbParameter fbParameter7 = new FbParameter();
      FbParameter fbParameter8 = new FbParameter();
      FbParameter fbParameter9 = new FbParameter();
      FbParameter fbParameter10 = new FbParameter();
      FbParameter fbParameter11 = new FbParameter();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(GoodsDataMgr));
      FbParameter fbParameter12 = new FbParameter();
      FbParameter fbParameter13 = new FbParameter();
      FbParameter fbParameter14 = new FbParameter();
      FbParameter fbParameter15 = new FbParameter();
      FbParameter fbParameter16 = new FbParameter();
      FbParameter fbParameter17 = new FbParameter();
      FbParameter fbParameter18 = new FbParameter();
      FbParameter fbParameter19 = new FbParameter();
      FbParameter fbParameter20 = new FbParameter();
      FbParameter fbParameter21 = new FbParameter();
      FbParameter fbParameter22 = new FbParameter();
      FbParameter fbParameter23 = new FbParameter();
      FbParameter fbParameter24 = new FbParameter();
      FbParameter fbParameter25 = new FbParameter();
      FbParameter fbParameter26 = new FbParameter();
      FbParameter fbParameter27 = new FbParameter();
      FbParameter fbParameter28 = new FbParameter();
      FbParameter fbParameter29 = new FbParameter();
      this.GoodsGrp_oraDA = new FbDataAdapter();
      this.cmdDeleteGoodsGrp = new FbCommand();
      this.cmdInsertGoodsGrp = new FbCommand();
      this.cmdSelectGoodsGrp = new FbCommand();
      this.cmdUpdateGoodsGrp = new FbCommand();
      this.Goods_oraDA = new FbDataAdapter();
      this.cmdDeleteGoods = new FbCommand();
      this.fbConnection1 = new FbConnection();
      this.cmdInsertGoods = new FbCommand();
      this.cmdSelectGoods = new FbCommand();
      this.cmdUpdateGoods = new FbCommand();
      this.SuspendLayout();
      // 
      // GoodsGrp_oraDA
      // 
      this.GoodsGrp_oraDA.DeleteCommand = this.cmdDeleteGoodsGrp;
      this.GoodsGrp_oraDA.InsertCommand = this.cmdInsertGoodsGrp;
      this.GoodsGrp_oraDA.SelectCommand = this.cmdSelectGoodsGrp;
      this.GoodsGrp_oraDA.UpdateCommand = this.cmdUpdateGoodsGrp;
      // 
      // cmdDeleteGoodsGrp
      // 
      this.cmdDeleteGoodsGrp.CommandText = "DELETE FROM HBGOODSGRP WHERE CODE = @Original_CODE";
      this.cmdDeleteGoodsGrp.CommandTimeout = 30;
      fbParameter1.FbDbType = FbDbType.Integer;
      fbParameter1.ParameterName = "Original_CODE";
      fbParameter1.SourceColumn = "CODE";
      this.cmdDeleteGoodsGrp.Parameters.AddRange(new List<FbParameter> {
            fbParameter1});
      this.cmdDeleteGoodsGrp.ParamPrefixOnlyAt = false;
      // 
      // cmdInsertGoodsGrp
      // 
      this.cmdInsertGoodsGrp.CommandText = "INSERT INTO HBGOODSGRP (CODE, IDORG, NUM, NAME) VALUES (@CODE, @IDORG, @NUM, @NAME) ";
      this.cmdInsertGoodsGrp.CommandTimeout = 30;
      fbParameter2.FbDbType = FbDbType.Integer;
      fbParameter2.ParameterName = "IDORG";
      fbParameter2.SourceColumn = "IDORG";
      fbParameter3.ParameterName = "NUM";
      fbParameter3.SourceColumn = "NUM";
      fbParameter4.ParameterName = "NAME";
      fbParameter4.SourceColumn = "NAME";
      fbParameter5.FbDbType = FbDbType.Integer;
      fbParameter5.ParameterName = "CODE";
      fbParameter5.SourceColumn = "CODE";
      this.cmdInsertGoodsGrp.Parameters.AddRange(new List<FbParameter> {
            fbParameter2,
            fbParameter3,
            fbParameter4,
            fbParameter5});
      this.cmdInsertGoodsGrp.ParamPrefixOnlyAt = false;
      // 
      // cmdSelectGoodsGrp
      // 
      this.cmdSelectGoodsGrp.CommandText = "select \n    * \nfrom \n  HBGOODSGRP   \nwhere \n    HBGOODSGRP.IDORG = @pidorg\norder by \n    HBGOODSGRP.\"NAME\"";
      this.cmdSelectGoodsGrp.CommandTimeout = 30;
      fbParameter6.FbDbType = FbDbType.Integer;
      fbParameter6.ParameterName = "pidorg";
      fbParameter6.SourceColumn = "pidorg";
      this.cmdSelectGoodsGrp.Parameters.AddRange(new List<FbParameter> {
            fbParameter6});
      this.cmdSelectGoodsGrp.ParamPrefixOnlyAt = false;
      // 
      // cmdUpdateGoodsGrp
      // 
      this.cmdUpdateGoodsGrp.CommandText = "UPDATE HBGOODSGRP SET IDORG = @IDORG, NUM = @NUM, NAME = @NAME WHERE CODE = @Original_CODE";
      this.cmdUpdateGoodsGrp.CommandTimeout = 30;
      fbParameter7.FbDbType = FbDbType.Integer;
      fbParameter7.ParameterName = "IDORG";
      fbParameter7.SourceColumn = "IDORG";
      fbParameter8.ParameterName = "NUM";
      fbParameter8.SourceColumn = "NUM";
      fbParameter9.ParameterName = "NAME";
      fbParameter9.SourceColumn = "NAME";
      fbParameter10.FbDbType = FbDbType.Integer;
      fbParameter10.ParameterName = "Original_CODE";
      fbParameter10.SourceColumn = "CODE";
      this.cmdUpdateGoodsGrp.Parameters.AddRange(new List<FbParameter> {
            fbParameter7,
            fbParameter8,
            fbParameter9,
            fbParameter10});
      this.cmdUpdateGoodsGrp.ParamPrefixOnlyAt = false;
      // 
      // Goods_oraDA
      // 
      this.Goods_oraDA.DeleteCommand = this.cmdDeleteGoods;
      this.Goods_oraDA.InsertCommand = this.cmdInsertGoods;
      this.Goods_oraDA.SelectCommand = this.cmdSelectGoods;
      this.Goods_oraDA.UpdateCommand = this.cmdUpdateGoods;
      // 
      // cmdDeleteGoods
      // 
      this.cmdDeleteGoods.CommandText = "DELETE FROM HBGOODS WHERE ((CODE = @Original_CODE))";
      this.cmdDeleteGoods.CommandTimeout = 30;
      this.cmdDeleteGoods.Connection = this.fbConnection1;
      fbParameter11.FbDbType = FbDbType.Integer;
      fbParameter11.ParameterName = "@Original_CODE";
      fbParameter11.Size = 4;
      fbParameter11.SourceColumn = "CODE";
      fbParameter11.SourceVersion = DataRowVersion.Original;
      fbParameter11.Value = resources.GetObject("fbParameter11.Value");
      this.cmdDeleteGoods.Parameters.AddRange(new List<FbParameter> {
            fbParameter11});
      this.cmdDeleteGoods.ParamPrefixOnlyAt = false;
      // 
      // fbConnection1
      // 
      this.fbConnection1.ConnectionString = "Server=dbserver.example;Port=3055;;Dialect=3;Charset=WIN1251;User=<user>;Password=<password>;Database=f:\\Prg\\Zvit9\\db\\zvit.fdb";
      // 
      // cmdInsertGoods
      // 
      this.cmdInsertGoods.CommandText = "INSERT INTO HBGOODS \r\n    (CODE, PRICE, GRP, NUM, NAME, NUMHBUMEASURE, GOODSTYPE, CHARCODE) \r\nVALUES \r\n    (@CODE, @PRICE, @GRP, @NUM, @NAME, @NUMHBUMEASURE, @GOODSTYPE, @CHARCODE)\r\n";
      this.cmdInsertGoods.CommandTimeout = 30;
      this.cmdInsertGoods.Connection = this.fbConnection1;
      fbParameter12.FbDbType = FbDbType.Integer;
      fbParameter12.ParameterName = "@CODE";
      fbParameter12.Size = 4;
      fbParameter12.SourceColumn = "CODE";
      fbParameter12.Value = resources.GetObject("fbParameter12.Value");
      fbParameter13.FbDbType = FbDbType.Integer;
      fbParameter13.ParameterName = "@GRP";
      fbParameter13.Size = 4;
      fbParameter13.SourceColumn = "GRP";
      fbParameter13.Value = resources.GetObject("fbParameter13.Value");
      fbParameter14.ParameterName = "@NUM";
      fbParameter14.Size = 15;
      fbParameter14.SourceColumn = "NUM";
      fbParameter14.Value = resources.GetObject("fbParameter14.Value");
      fbParameter15.ParameterName = "@NAME";
      fbParameter15.Size = 1000;
      fbParameter15.SourceColumn = "NAME";
      fbParameter15.Value = resources.GetObject("fbParameter15.Value");
      fbParameter16.ParameterName = "@NUMHBUMEASURE";
      fbParameter16.SourceColumn = "NUMHBUMEASURE";
      fbParameter16.Value = resources.GetObject("fbParameter16.Value");
      fbParameter17.FbDbType = FbDbType.Integer;
      fbParameter17.ParameterName = "@GOODSTYPE";
      fbParameter17.Size = 4;
      fbParameter17.SourceColumn = "GOODSTYPE";
      fbParameter17.Value = resources.GetObject("fbParameter17.Value");
      fbParameter18.FbDbType = FbDbType.Double;
      fbParameter18.ParameterName = "@PRICE";
      fbParameter18.SourceColumn = "PRICE";
      fbParameter19.ParameterName = "@CHARCODE";
      fbParameter19.SourceColumn = "CHARCODE";
      this.cmdInsertGoods.Parameters.AddRange(new List<FbParameter> {
            fbParameter12,
            fbParameter13,
            fbParameter14,
            fbParameter15,
            fbParameter16,
            fbParameter17,
            fbParameter18,
            fbParameter19});
      this.cmdInsertGoods.ParamPrefixOnlyAt = false;
      // 
      // cmdSelectGoods
      // 
      this.cmdSelectGoods.CommandText = resources.GetString("cmdSelectGoods.CommandText");
      this.cmdSelectGoods.CommandTimeout = 30;
      this.cmdSelectGoods.Connection = this.fbConnection1;
      fbParameter20.FbDbType = FbDbType.Integer;
      fbParameter20.ParameterName = "pgrp";
      fbParameter20.SourceColumn = "pgrp";
      this.cmdSelectGoods.Parameters.AddRange(new List<FbParameter> {
            fbParameter20});
      this.cmdSelectGoods.ParamPrefixOnlyAt = false;
      // 
      // cmdUpdateGoods
      // 
      this.cmdUpdateGoods.CommandText = "UPDATE HBGOODS SET CODE = @CODE, PRICE=@PRICE, GRP = @GRP, NUM = @NUM, NAME = @NAME, CHARCODE = @CHARCODE, NUMHBUMEASURE = @NUMHBUMEASURE, GOODSTYPE = @GOODSTYPE WHERE ((CODE = @Original_CODE))";
      this.cmdUpdateGoods.CommandTimeout = 30;
      this.cmdUpdateGoods.Connection = this.fbConnection1;
      fbParameter21.FbDbType = FbDbType.Integer;
      fbParameter21.ParameterName = "@CODE";
      fbParameter21.Size = 4;
      fbParameter21.SourceColumn = "CODE";
      fbParameter21.Value = resources.GetObject("fbParameter21.Value");
      fbParameter22.FbDbType = FbDbType.Integer;
      fbParameter22.ParameterName = "@GRP";
      fbParameter22.Size = 4;
      fbParameter22.SourceColumn = "GRP";
      fbParameter22.Value = resources.GetObject("fbParameter22.Value");
      fbParameter23.ParameterName = "@NUM";
      fbParameter23.Size = 15;
      fbParameter23.SourceColumn = "NUM";
      fbParameter23.Value = resources.GetObject("fbParameter23.Value");
      fbParameter24.ParameterName = "@NAME";
      fbParameter24.Size = 1000;
      fbParameter24.SourceColumn = "NAME";
      fbParameter24.Value = resources.GetObject("fbParameter24.Value");
      fbParameter25.ParameterName = "@NUMHBUMEASURE";
      fbParameter25.SourceColumn = "NUMHBUMEASURE";
      fbParameter25.Value = resources.GetObject("fbParameter25.Value");
      fbParameter26.FbDbType = FbDbType.Integer;
      fbParameter26.ParameterName = "@GOODSTYPE";
      fbParameter26.Size = 4;
      fbParameter26.SourceColumn = "GOODSTYPE";
      fbParameter26.Value = resources.GetObject("fbParameter26.Value");
      fbParameter27.FbDbType = FbDbType.Integer;
      fbParameter27.ParameterName = "@Original_CODE";
      fbParameter27.Size = 4;
      fbParameter27.SourceColumn = "CODE";
      fbParameter27.SourceVersion = DataRowVersion.Original;
      fbParameter27.Value = resources.GetObject("fbParameter27.Value");
      fbParameter28.FbDbType = FbDbType.Double;
      fbParameter28.ParameterName = "@PRICE";
      fbParameter28.SourceColumn = "PRICE";
      fbParameter29.ParameterName = "@CHARCODE";
      fbParameter29.SourceColumn = "CHARCODE";
      this.cmdUpdateGoods.Parameters.AddRange(new List<FbParameter> {
            fbParameter21,
            fbParameter22,
            fbParameter23,
            fbParameter24,
            fbParameter25,
            fbParameter26,
            fbParameter27,
            fbParameter28,
            fbParameter29});
      this.cmdUpdateGoods.ParamPrefixOnlyAt = false;
      // 
      // GoodsDataMgr
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = "GoodsDataMgr";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
