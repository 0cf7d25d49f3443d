/*
 * Reads and assigns batch numbers (the PN or NUM_REG columns, passed in as "pachka") on rows of
 * several Oracle report tables, each joined to CARD and filtered by the card's form code,
 * organization, period type and usually its period date. Three kinds of calls work together: max
 * queries return the highest number already used for a form group, "PN is null or 0" queries list
 * rows that still need a number, and update methods write a number into one table by code. By-PN
 * queries then read rows back for a given number, and the FYR_ROZ_MAIN pack queries first group
 * rows by FORMDATE and FILENAME and then drill into one group. Each method opens its own
 * connection through DBConnect.NewConnect and disposes it at the end of its using block. The only
 * shared state is the daFYR_ROZ_MAIN adapter, whose commands are pointed at the new connection on
 * every call. Most methods catch OracleException and rethrow a plain Exception with only the
 * message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.Oracle;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataOra
{
  public partial class TELDANEXDataMgr : UserControl, IPFUData
  {
    /// <summary>
    /// Returns the highest NUM_REG among FYR_ROZ_MAIN rows on form-968 cards of the organization
    /// and period type, limited to rows whose IDFORM is 948 or whose N2 is 'IND_BSV.TXT'. There is
    /// no PERDATE condition, so the maximum spans all period dates. Because MAX always yields one
    /// row and NVL turns an empty set into 0, existing numbers 3 and 7 give 7 and no matching rows
    /// give 0.
    /// </summary>
    public int GetMaxPNFromFFPEN6(int pertype, long idorg)
    {
      int result = -1;
      string cmd =
          " SELECT NVL(max(FYR_ROZ_MAIN.NUM_REG), 0) max_pn " +
          " FROM FYR_ROZ_MAIN , CARD " +
          " WHERE FYR_ROZ_MAIN.CARDCODE =  CARD.CODE " +
          " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG <> 0)) " +
          " AND ((FYR_ROZ_MAIN.IDFORM = 948) OR " +
          "      (FYR_ROZ_MAIN.N2 = 'IND_BSV.TXT')) " +
          " AND CARD.Form = 968 " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.IDORG = :IDOrg";

      // The connection belongs to this call only and is disposed when the using block ends. The
      // command is bound to it by the constructor.
      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          // ExecuteScalar returns the single aggregate cell, and Convert.ToInt32 converts the
          // Oracle numeric value. A value outside the int range raises OverflowException, which is
          // not caught here.
          result = Convert.ToInt32(command.ExecuteScalar());
        }
        catch (OracleException e)
        {
          // Callers receive a plain Exception carrying only the Oracle message text, so they
          // cannot catch OracleException from this method.
          throw new Exception(e.Message);
        }
      }

      return result;
    }

    /// <summary>
    /// Same pattern as the FFPEN6 query, over FFPEN5_TAB1.PN for form-947 cards and all period
    /// dates. MAX skips null PNs, and zero PNs cannot raise the result, so no explicit not-null
    /// filter is needed.
    /// </summary>
    public int GetMaxPNFromFFPEN5(int pertype, long idorg)
    {
      int result = -1;
      string cmd =
          " SELECT NVL(max(FFPEN5_TAB1.PN), 0) max_pn " +
          " FROM FFPEN5_TAB1 , CARD " +
          " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE " +
          " AND CARD.FORM = 947 " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.IDORG = :IDOrg";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          result = Convert.ToInt32(command.ExecuteScalar());
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return result;
    }

    /// <summary>
    /// Highest FINDANI.PN for cards of form 946 or 3312. Null and zero PNs are excluded explicitly,
    /// and with no numbered rows the result is 0.
    /// </summary>
    public int GetMaxPNFromFINDANI(int pertype, long idorg)
    {
      int result = -1;
      string cmd =
          " SELECT NVL(max(FINDANI.PN), 0) max_pn " +
          " FROM FINDANI , CARD " +
          " WHERE FINDANI.CARDCODE =  CARD.CODE " +
          " AND ((FINDANI.PN is not null) and (FINDANI.PN <> 0)) " +
          " AND (CARD.FORM = 946 OR CARD.Form = 3312 ) " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.IDORG = :IDOrg";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          result = Convert.ToInt32(command.ExecuteScalar());
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return result;
    }

    /// <summary>
    /// Saves pending changes in the typed FYR_ROZ_MAIN table through the shared adapter. All three
    /// write commands are first rebound to this call's connection, because the adapter is reused
    /// across calls.
    /// </summary>
    public void UpdateFyr_Roz_Main(PFUDS.FYR_ROZ_MAINDataTable dt)
    {
      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        daFYR_ROZ_MAIN.DeleteCommand.Connection = con;
        daFYR_ROZ_MAIN.InsertCommand.Connection = con;
        daFYR_ROZ_MAIN.UpdateCommand.Connection = con;

        // GetChanges returns null when no row is added, modified or deleted, so an unchanged table
        // causes no database work.
        if (dt.GetChanges() != null)
        {
          try
          {
            // Called before Update with the key column CODE and the generator name
            // GEN_FYR_ROZ_MAIN_ID. The adapter then runs insert, update or delete per row state.
            DBConnect.UpdatePrepare(con, dt, "CODE", "GEN_FYR_ROZ_MAIN_ID");
            this.daFYR_ROZ_MAIN.Update(dt);
          }
          catch (OracleException e)
          {
            throw new Exception(e.Message);
          }
        }
      }
    }

    /// <summary>
    /// Fills a new typed FYR_ROZ_MAIN table with whatever the adapter's select command returns.
    /// Unlike the other readers there is no try/catch, so an OracleException reaches the caller
    /// unchanged.
    /// </summary>
    public PFUDS.FYR_ROZ_MAINDataTable GetFyr_Roz_Main()
    {
      ZvitData.PFUDS ds = new ZvitData.PFUDS();

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        daFYR_ROZ_MAIN.SelectCommand.Connection = con;
        this.daFYR_ROZ_MAIN.Fill(ds.FYR_ROZ_MAIN);
      }
      return ds.FYR_ROZ_MAIN;
    }

    /// <summary>
    /// Returns every column of the FSPP_SRC rows for one organization and report year whose PN is
    /// null or 0, meaning the rows that have no batch number yet.
    /// </summary>
    public DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(long idorg, int repyear)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT s.* " +
          " FROM FSPP_SRC s " +
          " WHERE ((s.PN is null) or (s.PN = 0)) " +
          " AND s.REPYEAR = :REPYEAR " +
          " AND s.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("REPYEAR", repyear);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          // DataTable.Load builds the columns from the reader's schema, so the result's shape
          // follows the selected columns. The reader is closed once the rows are copied.
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Writes the batch number into the single FSPP_SRC row with the given CODE. If no row matches,
    /// nothing changes and no error is raised.
    /// </summary>
    public void UpdateFSSP_SRCPNByCode(int pachka, long code)
    {
      string cmd =
          " UPDATE FSPP_SRC SET FSPP_SRC.PN = :PACHKA " +
          " WHERE FSPP_SRC.CODE = :Code ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PACHKA", pachka);
        command.Parameters.AddWithValue("Code", code);

        try
        {
          command.ExecuteNonQuery();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }
    }

    /// <summary>
    /// Matches on CARDCODE, not on a row code, so every FINDANI row of that card receives the same
    /// number.
    /// </summary>
    public void UpdateFINDANIPNByCode(int pachka, long cardcode)
    {
      string cmd =
          " UPDATE FINDANI SET FINDANI.PN = :PACHKA " +
          " WHERE FINDANI.CARDCODE = :CardCode ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PACHKA", pachka);
        command.Parameters.AddWithValue("CardCode", cardcode);

        try
        {
          command.ExecuteNonQuery();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }
    }

    /// <summary>
    /// Lists FINDANI rows whose PN is null or 0 on form-946 or form-3312 cards for one exact period
    /// date. It returns the card code, the card's form as IDFORM, and the card STATUS.
    /// </summary>
    public DataTable GetFINDANIPNIsNotNull(int pertype, DateTime perDate, long idorg)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FINDANI.CARDCODE, CARD.\"FORM\" IDFORM , CARD.STATUS " +
          " FROM FINDANI , CARD " +
          " WHERE FINDANI.CARDCODE =  CARD.CODE " +
          "  AND ((FINDANI.PN is null) or (FINDANI.PN = 0)) " +
          "  AND ( CARD.\"FORM\" = 946 OR CARD.\"FORM\" = 3312 ) " +
          "  AND CARD.PERTYPE = :PERTYPE " +
          "  AND CARD.PERDATE = :PerDate " +
          "  AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PERTYPE", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Writes the number into exactly the FFPEN5_TAB1 row identified by its CODE, so rows of one
    /// card can receive different numbers.
    /// </summary>
    public void UpdateFFPEN5PNByCode(int pachka, long code)
    {
      string cmd =
          " UPDATE FFPEN5_TAB1 SET FFPEN5_TAB1.PN = :PACHKA WHERE FFPEN5_TAB1.CODE = :CODE ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PACHKA", pachka);
        command.Parameters.AddWithValue("CODE", code);

        try
        {
          command.ExecuteNonQuery();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }
    }

    /// <summary>
    /// Unnumbered FFPEN5_TAB1 rows of form-947 cards for one period date, with KPU_INN and card
    /// STATUS. Ordering by card and then code keeps each card's rows together in a stable order.
    /// </summary>
    public DataTable GetFFPEN5_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN , CARD.STATUS " +
          " FROM FFPEN5_TAB1 , CARD " +
          " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE " +
          "  AND ((FFPEN5_TAB1.PN is null) or (FFPEN5_TAB1.PN = 0)) " +
          "  AND CARD.\"FORM\" = 947 " +
          "  AND CARD.PERTYPE = :PerType " +
          "  AND CARD.PERDATE = :PerDate " +
          "  AND CARD.IDORG = :IDOrg " +
          "  ORDER BY FFPEN5_TAB1.CARDCODE, FFPEN5_TAB1.CODE ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// The code argument is compared with FFPEN6_MAIN.CARDCODE, so it must be a card code. Every
    /// FFPEN6_MAIN row of that card gets the number.
    /// </summary>
    public void UpdateFFPEN6MAINPNByCode(int pachka, long code)
    {
      string cmd =
          " UPDATE FFPEN6_MAIN SET FFPEN6_MAIN.PN = :PACHKA WHERE FFPEN6_MAIN.CARDCODE = :CARDCODE ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PACHKA", pachka);
        command.Parameters.AddWithValue("CARDCODE", code);

        try
        {
          command.ExecuteNonQuery();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }
    }

    /// <summary>
    /// Returns all FFPEN6_TAB1 columns plus K1 to K4 from FFPEN6_MAIN for form-948 cards. The
    /// "unnumbered" test is on FFPEN6_MAIN.PN, so a card's detail rows appear until its main row
    /// receives a number.
    /// </summary>
    public DataTable GetFFPEN6_TAB1PNIsNull(int pertype, DateTime perDate, long idorg)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FFPEN6_MAIN.K1, FFPEN6_MAIN.K2, FFPEN6_MAIN.K3, FFPEN6_MAIN.K4, FFPEN6_TAB1.* , CARD.STATUS " +
          "  FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD " +
          "  WHERE FFPEN6_TAB1.CARDCODE =  CARD.CODE " +
          "  AND FFPEN6_MAIN.CARDCODE = FFPEN6_TAB1.CARDCODE " +
          "  AND ((FFPEN6_MAIN.PN is null) or (FFPEN6_MAIN.PN = 0)) " +
          "  AND CARD.\"FORM\" = 948 " +
          "  AND CARD.PERTYPE = :PerType " +
          "  AND CARD.PERDATE = :PerDate " +
          "  AND CARD.IDORG = :IDOrg " +
          "  ORDER BY FFPEN6_TAB1.CARDCODE, FFPEN6_TAB1.CODE ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Returns FYR_ROZ_MAIN rows of form-968 cards whose FORMDATE equals the given string exactly.
    /// Rows with a null FORMDATE can never match here, unlike in GetFyr_Roz_MainSubPack.
    /// </summary>
    public DataTable ExportTELDANEX(int pertype, DateTime perDate, long idorg, string formdate)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT  FYR_ROZ_MAIN.FORMDATE, " +
          "  FYR_ROZ_MAIN.CARDCODE, " +
          "  FYR_ROZ_MAIN.NAME_DOC, " +
          "  FYR_ROZ_MAIN.NUM_REG, " +
          "  FYR_ROZ_MAIN.N2, " +
          "  FYR_ROZ_MAIN.N5, " +
          "  FYR_ROZ_MAIN.N6, " +
          "  FYR_ROZ_MAIN.IDFORM, " +
          "  CARD.CRTDATE " +
          "  FROM FYR_ROZ_MAIN, CARD" +
          "  WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE " +
          "  AND FYR_ROZ_MAIN.FORMDATE = :pformdate " +
          "  AND CARD.\"FORM\" = 968 " +
          "  AND CARD.PERTYPE = :PerType " +
          "  AND CARD.PERDATE = :PerDate " +
          "  AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("pformdate", formdate);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Card codes of FSPP_MAIN rows that already carry the given PN on form-899 cards of one
    /// period, used to read back what a batch contains.
    /// </summary>
    public DataTable GETFSSPP_MAINByPN(int pertype, DateTime perDate, long idorg, int pn)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FSPP_MAIN.CARDCODE " +
          " FROM FSPP_MAIN , CARD " +
          " WHERE FSPP_MAIN.CARDCODE =  CARD.CODE " +
          " AND FSPP_MAIN.PN = :PN " +
          " AND CARD.\"FORM\" = 899 " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.PERDATE = :PerDate " +
          " AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("PN", pn);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// FINDANI card codes holding the given PN, using the same 946/3312 form pair as the other
    /// FINDANI queries.
    /// </summary>
    public DataTable GetFINDANIByPN(int pertype, DateTime perDate, long idorg, int pn)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FINDANI.CARDCODE " +
          " FROM FINDANI , CARD " +
          " WHERE FINDANI.CARDCODE =  CARD.CODE " +
          " AND FINDANI.PN = :PN " +
          " AND ( CARD.\"FORM\" = 946 OR CARD.\"FORM\" = 3312 ) " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.PERDATE = :PerDate " +
          " AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("PN", pn);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Full FFPEN5_TAB1 rows with the given PN on form-947 cards of the period.
    /// </summary>
    public DataTable GetFPEN5_TAB1ByPN(int pertype, DateTime perDate, long idorg, int pn)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FFPEN5_TAB1.* " +
          " FROM FFPEN5_TAB1 , CARD " +
          " WHERE FFPEN5_TAB1.CARDCODE =  CARD.CODE " +
          " AND FFPEN5_TAB1.PN = :PN " +
          " AND CARD.\"FORM\" = 947 " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.PERDATE = :PerDate " +
          " AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("PN", pn);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// FFPEN6_MAIN card codes with the given PN on form-948 cards of the period.
    /// </summary>
    public DataTable GetFPEN6_MAINByPN(int pertype, DateTime perDate, long idorg, int pn)
    {
      DataTable data = new DataTable();
      string cmd =
          " SELECT FFPEN6_MAIN.CARDCODE " +
          " FROM FFPEN6_MAIN , CARD " +
          " WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE " +
          " AND FFPEN6_MAIN.PN = :PN " +
          " AND CARD.\"FORM\" = 948 " +
          " AND CARD.PERTYPE = :PerType " +
          " AND CARD.PERDATE = :PerDate " +
          " AND CARD.IDORG = :IDOrg ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        command.Parameters.AddWithValue("PerDate", perDate);
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("PN", pn);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Numbers one FSPP_MAIN row by its CODE. The code arrives as an int, whereas the other update
    /// methods take a long.
    /// </summary>
    public void UpdateFSSP_MAINPNByCode(int pachka, int docCd)
    {
      string cmd =
          " UPDATE FSPP_MAIN SET FSPP_MAIN.PN = :PACHKA WHERE FSPP_MAIN.CODE = :Code ";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PACHKA", pachka);
        command.Parameters.AddWithValue("Code", docCd);

        try
        {
          command.ExecuteNonQuery();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }
    }

    /// <summary>
    /// Returns the organization's persons with NOTUSED null or 0, their SPFU (0 when null), and as
    /// PN the highest FFPEN5_TAB1.PN whose KPU_INN equals the person's NUM on form-947 cards. The
    /// PN subquery yields null whenever SPFU is null or 0. The outer filter keeps persons without
    /// SPFU, plus persons with SPFU who have a non-null maximum PN. For example, SPFU 0 gives the
    /// person with a null PN, and SPFU 5 with PNs 3 and 4 gives PN 4. SPFU 5 with no numbered rows
    /// excludes the person.
    /// </summary>
    public PFUDS.PHYSPERSDataTable GetPersonsWSPFU(long idorg, int pertype, DateTime perdate)
    {
      ZvitData.PFUDS ds = new ZvitData.PFUDS();

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand();
        command.Connection = con;

        command.CommandText =
            " select" +
            " PHYSPERSONS.CODE," +
            " PHYSPERSONS.NUM," +
            " PHYSPERSONS.NAME, " +
            " NVL(PHYSPERSONS.SPFU, 0) SPFU," +
            " (select max(FFPEN5_TAB1.PN) " +
            " from" +
            " FFPEN5_TAB1 " +
            " where" +
            " PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and" +
            " ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) and" +
            " FFPEN5_TAB1.CARDCODE in" +
            " (" +
            " select CARD.CODE" +
            " from CARD" +
            " where CARD.\"FORM\" = 947 and CARD.PERTYPE = :PerType" +
            " /*AND_FILTER*/" +
            " and CARD.IDORG = :IDOrg)) PN" +
            " from" +
            " PHYSPERSONS" +
            " where" +
            " PHYSPERSONS.IDORG = :IDOrg and" +
            " NVL(PHYSPERSONS.NOTUSED, 0) = 0 and" +
            " ((PHYSPERSONS.SPFU is null ) or (PHYSPERSONS.SPFU = 0) or" +
            " ((" +
            " select max(FFPEN5_TAB1.PN) from FFPEN5_TAB1" +
            " where PHYSPERSONS.NUM = FFPEN5_TAB1.KPU_INN and" +
            " ((PHYSPERSONS.SPFU is not null ) and (PHYSPERSONS.SPFU <> 0)) and" +
            " FFPEN5_TAB1.CARDCODE in" +
            " (" +
            " select CARD.CODE" +
            " from CARD" +
            " where CARD.\"FORM\" = 947 and CARD.PERTYPE = :PerType" +
            " /*AND_FILTER*/" +
            " and CARD.IDORG = :IDOrg)) is not null)" +
            " )";

        // IDOrg and PerType each appear in several places in the SQL and are bound once each, by
        // name.
        command.Parameters.AddWithValue("IDOrg", idorg);
        command.Parameters.AddWithValue("PerType", pertype);

        // A period date on or before 1900-01-01, such as default(DateTime), means "all periods".
        // The PerDate parameter is added only together with the filter passed to
        // SQLTools.InsertFilters, so :PerDate is bound only when that condition is requested.
        if (perdate > new DateTime(1900, 1, 1))
        {
          command.Parameters.AddWithValue("PerDate", perdate);
          SQLTools.InsertFilters(command, "CARD.PERDATE = :PerDate");
        }

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          // Loading into the typed PHYSPERS table matches the selected column aliases (CODE, NUM,
          // NAME, SPFU, PN) to its columns.
          ds.PHYSPERS.Load(dataReader);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return ds.PHYSPERS;
    }

    /// <summary>
    /// Summarizes FYR_ROZ_MAIN on form-968 cards as one row per FORMDATE and FILENAME pair. A null
    /// FORMDATE is shown as fourteen zeros, and CARDCODE 0 and a blank NAME_DOC fill in so the row
    /// has the same columns as GetFyr_Roz_MainSubPack. NUM_REG counts non-null values, and N5 and
    /// N6 are summed with nulls taken as 0. For example, N5 values 2, 3 and null give 5. The
    /// earliest card creation date is kept.
    /// </summary>
    public DataTable GetFyr_Roz_MainPack(long idorg, int pertype, DateTime perdate)
    {
      DataTable data = new DataTable();
      string cmd =
          " select" +
          " NVL(FYR_ROZ_MAIN.FORMDATE , '00000000000000') FORMDATE, " +
          " FYR_ROZ_MAIN.FILENAME, " +
          " 0 CARDCODE," +
          " ' ' NAME_DOC," +
          " count(NUM_REG) NUM_REG," +
          " SUM(cast(NVL(FYR_ROZ_MAIN.N5, 0) as integer)) N5," +
          " SUM(cast(NVL(FYR_ROZ_MAIN.N6, 0) as integer)) N6," +
          " min(CARD.CRTDATE) CRTDATE" +
          " from" +
          " FYR_ROZ_MAIN ," +
          " CARD" +
          " where" +
          " (FYR_ROZ_MAIN.CARDCODE = CARD.CODE) " +
          " and (CARD.\"FORM\" = 968)" +
          " and (CARD.PERTYPE = :PerType)" +
          " and (CARD.IDORG = :IDOrg)" +
          " /*AND_FILTER*/" +
          " group by" +
          " FYR_ROZ_MAIN.FORMDATE, " +
          " FYR_ROZ_MAIN.FILENAME" +
          " order by" +
          " FYR_ROZ_MAIN.FORMDATE";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        if (perdate > new DateTime(1900, 1, 1))
        {
          command.Parameters.AddWithValue("PerDate", perdate);
          SQLTools.InsertFilters(command, "CARD.PERDATE = :PerDate");
        }
        command.Parameters.AddWithValue("IDOrg", idorg);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          // OverwriteChanges loads the rows as unchanged, so the returned table reports no pending
          // changes.
          data.Load(dataReader, LoadOption.OverwriteChanges);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }

    /// <summary>
    /// Returns the individual FYR_ROZ_MAIN rows behind one row of GetFyr_Roz_MainPack. Passing
    /// fourteen zeros selects rows whose FORMDATE is null, matching the substitution made in the
    /// summary, so a caller can pass the summary's FORMDATE back unchanged. FILENAME is not
    /// filtered, so rows of every file name with that FORMDATE are returned.
    /// </summary>
    public DataTable GetFyr_Roz_MainSubPack(long idorg, int pertype, DateTime perdate, string pformdate)
    {
      DataTable data = new DataTable();
      string cmd =
          " select" +
          " NVL(FYR_ROZ_MAIN.FORMDATE, '00000000000000') FORMDATE, " +
          " FYR_ROZ_MAIN.CARDCODE, " +
          " FYR_ROZ_MAIN.NAME_DOC," +
          " FYR_ROZ_MAIN.NUM_REG," +
          " FYR_ROZ_MAIN.N2," +
          " FYR_ROZ_MAIN.N5," +
          " FYR_ROZ_MAIN.N6, " +
          " FYR_ROZ_MAIN.IDFORM," +
          " CARD.CRTDATE" +
          " from" +
          " FYR_ROZ_MAIN," +
          " CARD " +
          " where" +
          " (FYR_ROZ_MAIN.CARDCODE = CARD.CODE)" +
          " AND ((FYR_ROZ_MAIN.FORMDATE = :pformdate ) " +
          "    OR ((:pformdate = '00000000000000')" +
          "        AND(FYR_ROZ_MAIN.FORMDATE is null)))" +
          " AND (CARD.\"FORM\" = 968)" +
          " AND (CARD.PERTYPE = :PerType)" +
          " AND (CARD.IDORG = :IDOrg) /*AND_FILTER*/";

      using (OracleConnection con = DBConnect.NewConnect(null))
      {
        OracleCommand command = new OracleCommand(cmd, con);

        command.Parameters.AddWithValue("PerType", pertype);
        if (perdate > new DateTime(1900, 1, 1))
        {
          command.Parameters.AddWithValue("PerDate", perdate);
          SQLTools.InsertFilters(command, "CARD.PERDATE = :PerDate");
        }
        command.Parameters.AddWithValue("IDOrg", idorg);
        // pformdate appears twice in the SQL, once compared with the column and once with the
        // fourteen-zero marker, and is bound once by name.
        command.Parameters.AddWithValue("pformdate", pformdate);

        try
        {
          OracleDataReader dataReader = command.ExecuteReader();
          data.Load(dataReader, LoadOption.OverwriteChanges);
          dataReader.Close();
        }
        catch (OracleException e)
        {
          throw new Exception(e.Message);
        }
      }

      return data;
    }
  }
}
