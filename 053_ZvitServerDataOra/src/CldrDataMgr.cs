/*
 * Reads and writes report-calendar and holiday data in Oracle through designer-built adapters held
 * by a WinForms user control. One instance is created in the static constructor and handed out by
 * GetCldrDataMgr, so every caller shares the same adapters. Each method that touches the database
 * opens its own connection with DBConnect.NewConnect and sets it on the adapter commands it uses;
 * the using block closes it. AutoCalculateCalendar reads the previous year's CALFORMS rows and
 * builds a sorted list of free days with GetFreeDays (weekends plus FRDAY = 1 holidays from
 * GetFreeHolidays). In one transaction it then replaces the current year's rows with copies
 * shifted by a year and moved past free days by GetWorkingDayFwd. GetCalData adds optional filters
 * to a stored query and restores its text afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Devart.Data.Oracle;
using ZvitServerData;

namespace ZvitServerDataOra
{
  [ToolboxItem(false), DesignTimeVisible(false)] 
  public class CldrDataMgr : UserControl, ICldrData
  {
    /// <summary>
    /// The single shared instance: connection, parameter and command-text changes made by one call
    /// stay on these adapters until the next call overwrites them.
    /// </summary>
    private static CldrDataMgr cdm;

    private System.ComponentModel.IContainer components = null;
    private Devart.Data.Oracle.OracleDataAdapter daCALDATA;
    private Devart.Data.Oracle.OracleCommand oracleSelectCommand3;
    private Devart.Data.Oracle.OracleDataAdapter daCALHOLIDAY;
    private Devart.Data.Oracle.OracleCommand oracleDeleteCommand1;
    private Devart.Data.Oracle.OracleCommand oracleInsertCommand1;
    private Devart.Data.Oracle.OracleCommand oracleSelectCommand5;
    private Devart.Data.Oracle.OracleCommand oracleUpdateCommand1;
    private Devart.Data.Oracle.OracleDataAdapter daGetHolidays;
    private Devart.Data.Oracle.OracleCommand oracleSelectCommand6;

    public static CldrDataMgr GetCldrDataMgr
    {
      get { return cdm; }
    }

    /// <summary>
    /// Builds the instance once, running InitializeComponent, before the type is first used.
    /// </summary>
    static CldrDataMgr()
    {
      cdm = new CldrDataMgr();

    }

    public CldrDataMgr()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Fills a new typed table with every calholiday row; the table is disconnected, so it stays
    /// usable after the connection is closed.
    /// </summary>
    public ZvitData.CldrDS.CALHOLIDAYDataTable GetCalHoliday()
    {
      ZvitData.CldrDS ds = new ZvitData.CldrDS();

      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        daCALHOLIDAY.SelectCommand.Connection = c;
        daCALHOLIDAY.Fill(ds.CALHOLIDAY);
      }
      return ds.CALHOLIDAY;
    }

    /// <summary>
    /// All three commands get the connection because Update picks one per row by its RowState;
    /// inserted rows receive their new CODE through the RETURNING output parameter.
    /// </summary>
    public void UpdateCalHoliday(DataTable drs)
    {
      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        daCALHOLIDAY.UpdateCommand.Connection = c;
        daCALHOLIDAY.InsertCommand.Connection = c;
        daCALHOLIDAY.DeleteCommand.Connection = c;
        daCALHOLIDAY.Update(drs);
      }
    }

    #region Calendar
    public void AutoCalculateCalendar(int currYear)
    {
      // Takes rows of the given year whose form has no end date (NVL maps it to 2222) or ends at
      // least 365 days after the row's PDATE.
      var sqlstt =
       " select c.* from CALFORMS c  left join FORM f on f.code = c.form  where extract(YEAR from c.PDATE) = :year"
       + " and " +
       " NVL(f.dateend, TO_DATE('01.01.2222', 'dd.MM.yyyy')) >= c.pdate + 365";

      DataTable dt = new DataTable();
      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        OracleCommand cmd = new OracleCommand(sqlstt, c);
        // The source year is one before currYear, so a call for year N copies rows of N-1 into N.
        cmd.Parameters.AddWithValue("year", currYear - 1);
        try
        {
          OracleDataReader dr = cmd.ExecuteReader();
          dt.Load(dr);
          dr.Close();
        }
        catch (OracleException ex)
        {
          // Callers see a plain Exception carrying only the Oracle message, not an
          // OracleException.
          throw new Exception(ex.Message);
        }

        // Covers the previous through the next year, so a date pushed past the end of December can
        // still be checked against January free days.
        var listFreeDays = GetFreeDays(new DateTime(currYear - 1, 1, 1), new DateTime(currYear + 1, 12, 31));

        // Delete and inserts share one transaction, so an OracleException rolls back to the year's
        // previous rows.
        OracleTransaction tr = c.BeginTransaction();
        try
        {
          // Clearing currYear first means running the method again does not leave the old rows
          // alongside the new copies.
          OracleCommand co = new OracleCommand("DELETE FROM CALFORMS " +
                                                " WHERE EXTRACT(YEAR from PDATE) = :year", c, tr);
          co.Parameters.AddWithValue("year", currYear);
          co.ExecuteNonQuery();
          // The same command is reused for the insert; TYPE and STATUS are fixed at 0 for every
          // generated row.
          co.Parameters.RemoveAt("year");
          co.CommandText = "INSERT INTO CALFORMS (TYPE, PTYPE, PDATE, SDATE, STATUS, FORM, BDATE, IDTASK) "
                           + "VALUES(:TYPE, :PTYPE, :PDATE, :SDATE, :STATUS, :FORM, :BDATE, :IDTASK)";
          co.Parameters.Add("PTYPE", OracleDbType.Number);
          co.Parameters.Add("IDTASK", OracleDbType.Number);
          co.Parameters.AddWithValue("TYPE", 0);
          co.Parameters.Add("FORM", OracleDbType.Number);
          co.Parameters.Add("PDATE", OracleDbType.Date);
          co.Parameters.Add("SDATE", OracleDbType.Date);
          co.Parameters.Add("BDATE", OracleDbType.Date);
          co.Parameters.AddWithValue("STATUS", 0);


          foreach (DataRow r in dt.Rows)
          {
            // Rows with a null PTYPE are not copied.
            if (r["PTYPE"] != System.DBNull.Value)
            {
              co.Parameters["PTYPE"].Value = r["PTYPE"];
              co.Parameters["FORM"].Value = r["FORM"];
              co.Parameters["IDTASK"].Value = r["IDTASK"];
              // PDATE only moves by a year, while SDATE and BDATE are also moved off free days
              // below; AddYears turns 29 February into 28 February.
              DateTime pdate = Convert.ToDateTime(r["PDATE"]).AddYears(1);
              DateTime sdate = Convert.ToDateTime(r["SDATE"]).AddYears(1);
              DateTime bdate;
              // A missing BDATE takes the shifted PDATE, which is then moved forward like SDATE.
              if (r["BDATE"] == DBNull.Value)
              {
                bdate = pdate;
              }
              else
              {
                bdate = Convert.ToDateTime(r["BDATE"]).AddYears(1);
              }

              sdate = GetWorkingDayFwd(listFreeDays, sdate);
              bdate = GetWorkingDayFwd(listFreeDays, bdate);
              co.Parameters["PDATE"].Value = pdate;
              co.Parameters["SDATE"].Value = sdate;
              co.Parameters["BDATE"].Value = bdate;
              co.Parameters["PTYPE"].Value = r["PTYPE"];

              co.ExecuteNonQuery();

            }
          }
          tr.Commit();
        }
        catch (OracleException)
        {
          tr.Rollback();
          throw;
        }

      }
    }

    /// <summary>
    /// Needs a sorted list. If sdt is free, it walks to the end of the run of consecutive free days
    /// and returns the day after it. Example: Saturday, Sunday and a Monday holiday are free; sdt =
    /// Saturday advances to Monday and returns Tuesday. A non-free date comes back unchanged. The
    /// match is exact, time of day included.
    /// </summary>
    public DateTime GetWorkingDayFwd(List<DateTime> freeDays, DateTime sdt)
    {
      if (freeDays.Contains(sdt))
      {
        int i = freeDays.IndexOf(sdt);
        // Contains was true, so i is never -1 here.
        if (i > -1)
        {

          while (i + 1 < freeDays.Count && freeDays[i].AddDays(1) == freeDays[i + 1])
          {
            i++;
          }


        }

        sdt = freeDays[i].AddDays(1);
      }

      return sdt;
    }



    /// <summary>
    /// Backward version: walks to the first day of the free run and returns the day before. For
    /// Saturday and Sunday free, sdt = Sunday gives Friday. At index 0 the condition compares the
    /// day with itself minus one, which is false, so the loop stops.
    /// </summary>
    public DateTime GetWorkingDay(List<DateTime> freeDays, DateTime sdt)
    {

      if (freeDays.Contains(sdt))
      {
        int i = freeDays.IndexOf(sdt);
        if (i > -1)
        {
          while (freeDays[i].AddDays(-1) == freeDays[i == 0 ? i : i - 1])
          {
            i--;
          }
        }

        sdt = freeDays[i].AddDays(-1);
      }
      return sdt;
    }

    public DataTable GetHolidays(DateTime dbeg, DateTime dend)
    {
      DataTable dtres = new DataTable();
      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        daGetHolidays.SelectCommand.Connection = c;
        // Cleared first because the shared command still holds the previous call's dbeg and dend.
        daGetHolidays.SelectCommand.Parameters.Clear();
        daGetHolidays.SelectCommand.Parameters.AddWithValue("dbeg", dbeg);
        daGetHolidays.SelectCommand.Parameters.AddWithValue("dend", dend);
        daGetHolidays.Fill(dtres);
      }

      return dtres;
    }

    /// <summary>
    /// Adds every Saturday and Sunday from dbeg to dend inclusive, then the holidays. A holiday
    /// that overlaps a day already in the list also adds one substitute day after its last day, or
    /// two if that last day is a Saturday. Example: a one-day holiday on Sunday adds Monday; one on
    /// Saturday adds Monday too.
    /// </summary>
    public List<DateTime> GetFreeDays(DateTime dbeg, DateTime dend)
    {
      List<DateTime> listres = new List<DateTime>();

      for (DateTime i = dbeg; i <= dend; i = i.AddDays(1))
      {

        if (i.DayOfWeek == DayOfWeek.Sunday || i.DayOfWeek == DayOfWeek.Saturday)
        {
          listres.Add(i);
        }
      }

      var dtFreeHolidays = GetFreeHolidays(dbeg, dend);

      foreach (DataRow row in dtFreeHolidays.Rows)
      {
        List<DateTime> listholiday = new List<DateTime>();

        if (row["DEND"] != DBNull.Value)
        {
          // DBEG through DEND inclusive; if DEND is before DBEG nothing is added for that row.
          for (DateTime i = Convert.ToDateTime(row["DBEG"]); i <= Convert.ToDateTime(row["DEND"]); i = i.AddDays(1))
          {
            listholiday.Add(i);
          }
        }
        else
        {
          listholiday.Add(Convert.ToDateTime(row["DBEG"]));
        }

        foreach (DateTime r in listholiday)
        {
          if (listres.Contains(r))
          {
            // Only the first overlapping day triggers a substitute; the break stops further
            // checks, so a row adds at most one extra day.
            if (listholiday[listholiday.Count - 1].DayOfWeek == DayOfWeek.Saturday)
            {

              listres.Add(listholiday[listholiday.Count - 1].AddDays(2));
              break;
            }
            else
            {
              listres.Add(listholiday[listholiday.Count - 1].AddDays(1));
              break;
            }
          }
        }

        // Holiday days are added only if not already present; the final Sort restores date order,
        // which the forward and backward searches rely on.
        foreach (DateTime r in listholiday)
        {
          if (!listres.Contains(r))
          {
            listres.Add(r);
          }
        }
      }

      listres.Sort();
      return listres;
    }

    /// <summary>
    /// DBEG and DEND are text. One shorter than 6 characters has the year of sysdate appended, so
    /// such an entry is always dated in the current year whatever dbeg and dend are. Returns FRDAY
    /// = 1 rows whose DEND lies in the range, or that have no DEND and a DBEG in the range.
    /// </summary>
    private DataTable GetFreeHolidays(DateTime dbeg, DateTime dend)
    {
      DataTable dtres = new DataTable();
      var sqlstt = "SELECT CODE, \"NAME\", REPLY, FRDAY, " +
                   "(case   when length(DBEG) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DBEG,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy') " +
                   " else to_date(DBEG, 'dd.MM.yyyy')  end) as DBEG, " +
                   "(case  when length(DEND) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DEND,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy')  " +
                   " else to_date(DEND, 'dd.MM.yyyy')  end) as DEND " +
                   " FROM calholiday " +
                   " WHERE FRDAY = 1 AND " +
                   " ((case  when length(DEND) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DEND,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy') " +
                   " else to_date(DEND, 'dd.MM.yyyy')  end >= :dbeg ) " +
                   " AND " +
                   " (case  when length(DEND) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DEND,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy') " +
                   " else to_date(DEND, 'dd.MM.yyyy')  end <= :dend ) " +
                   " OR " +
                   "((DEND IS NULL) AND " +
                   " (case  when length(DBEG) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DBEG,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy') " +
                   " else to_date(DBEG, 'dd.MM.yyyy')  end >= :dbeg ) AND " +
                   " (  case  when length(DBEG) < 6 " +
                   "THEN  to_date(CONCAT(CONCAT(DBEG,'.'),to_char(sysdate, 'yyyy')), 'dd.MM.yyyy') " +
                   " else to_date(DBEG, 'dd.MM.yyyy')  end <= :dend) " +
                   " ) " +
                   ") ";
      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        OracleCommand cmd = new OracleCommand(sqlstt, c);
        cmd.Parameters.AddWithValue("dbeg", dbeg);
        cmd.Parameters.AddWithValue("dend", dend);
        try
        {
          OracleDataReader dr = cmd.ExecuteReader();
          dtres.Load(dr);
          dr.Close();
        }
        catch (OracleException ex)
        {
          throw new Exception(ex.Message);
        }
      }
      return dtres;
    }


    #endregion

    /// <summary>
    /// part = -1 means no part filter. If strSendSttList starts with -1, only SENDSTT IS NULL is
    /// used and the other entries are ignored. Otherwise the entries form an IN list, e.g. [1, 3]
    /// gives "(CARD.SENDSTT IN (1,3))". An empty list adds no status filter. The filter text goes
    /// to SQLTools.InsertFilters.
    /// </summary>
    public ZvitData.CldrDS.CALDATADataTable GetCalData(DateTime StartDate, DateTime EndDate, int part, List<int> strSendSttList, long id_org)
    {
      ZvitData.CldrDS ds = new ZvitData.CldrDS();
      using (OracleConnection c = DBConnect.NewConnect(null))
      {
        daCALDATA.SelectCommand.Connection = c;
        daCALDATA.SelectCommand.Parameters["startdate"].Value = StartDate;
        daCALDATA.SelectCommand.Parameters["enddate"].Value = EndDate;
        daCALDATA.SelectCommand.Parameters["IDORG"].Value = id_org;
        string baseSql = daCALDATA.SelectCommand.CommandText;
        // A PART parameter left by an earlier call is removed, so a later call with part = -1 does
        // not carry it.
        if (daCALDATA.SelectCommand.Parameters.Contains("PART"))
        {
          daCALDATA.SelectCommand.Parameters.RemoveAt("PART");
        }

        StringBuilder sb = new StringBuilder();

        if (part != -1)
        {
          sb.Append(" (Prt.PART = :PART) ");
          daCALDATA.SelectCommand.Parameters.AddWithValue("PART", part);
        }

        if (strSendSttList.Count > 0)
        {
          if (strSendSttList[0] == -1)
          {
            if (sb.Length > 0)
            {
              sb.Append(" AND (CARD.SENDSTT IS NULL) ");
            }
            else
            {
              sb.Append(" (CARD.SENDSTT IS NULL) ");
            }
          }
          else
          {
            StringBuilder sbstt = new StringBuilder();
            foreach (int i in strSendSttList)
            {
              sbstt.Append(i.ToString() + ",");
            }

            if (sbstt.Length > 0)
            {
              // Drops the comma after the last value.
              string sendstt = sbstt.ToString().TrimEnd(',');
              if (sb.Length > 0)
              {
                sb.Append(" AND (CARD.SENDSTT IN (" + sendstt + "))");
              }
              else
              {
                sb.Append(" (CARD.SENDSTT IN (" + sendstt + ")) ");
              }
            }
          }
        }

        if (sb.Length > 0)
        {
          SQLTools.InsertFilters(daCALDATA.SelectCommand, sb.ToString());
        }
        try
        {
          daCALDATA.Fill(ds.CALDATA);
        }
        finally
        {
          // The base text is restored even if Fill throws, so the next call adds its filters to
          // unfiltered SQL.
          daCALDATA.SelectCommand.CommandText = baseSql;
        }
      }
      return ds.CALDATA;
    }

    /// <summary>
    /// Frees the designer container's components before the base control cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Wires each adapter to its commands; the CALDATA and GetHolidays query texts are loaded from
    /// the control's resources, and the calholiday insert returns the generated CODE.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CldrDataMgr));
      this.daCALDATA = new Devart.Data.Oracle.OracleDataAdapter();
      this.oracleSelectCommand3 = new Devart.Data.Oracle.OracleCommand();
      this.daCALHOLIDAY = new Devart.Data.Oracle.OracleDataAdapter();
      this.oracleDeleteCommand1 = new Devart.Data.Oracle.OracleCommand();
      this.oracleInsertCommand1 = new Devart.Data.Oracle.OracleCommand();
      this.oracleSelectCommand5 = new Devart.Data.Oracle.OracleCommand();
      this.oracleUpdateCommand1 = new Devart.Data.Oracle.OracleCommand();
      this.daGetHolidays = new Devart.Data.Oracle.OracleDataAdapter();
      this.oracleSelectCommand6 = new Devart.Data.Oracle.OracleCommand();
      this.SuspendLayout();
      // 
      // daCALDATA
      // 
      this.daCALDATA.SelectCommand = this.oracleSelectCommand3;
      // 
      // oracleSelectCommand3
      // 
      this.oracleSelectCommand3.CommandText = resources.GetString("oracleSelectCommand3.CommandText");
      this.oracleSelectCommand3.Name = "oracleSelectCommand3";
      this.oracleSelectCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
      this.oracleSelectCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("startdate", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
      this.oracleSelectCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("enddate", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
      this.oracleSelectCommand3.Owner = this;
      // 
      // daCALHOLIDAY
      // 
      this.daCALHOLIDAY.DeleteCommand = this.oracleDeleteCommand1;
      this.daCALHOLIDAY.InsertCommand = this.oracleInsertCommand1;
      this.daCALHOLIDAY.SelectCommand = this.oracleSelectCommand5;
      this.daCALHOLIDAY.UpdateCommand = this.oracleUpdateCommand1;
      // 
      // oracleDeleteCommand1
      // 
      this.oracleDeleteCommand1.CommandText = "DELETE FROM calholiday\nWHERE CODE = :CODE";
      this.oracleDeleteCommand1.Name = "oracleDeleteCommand1";
      this.oracleDeleteCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
      this.oracleDeleteCommand1.Owner = this;
      // 
      // oracleInsertCommand1
      // 
      this.oracleInsertCommand1.CommandText = "INSERT INTO calholiday(\n NAME,\n DBEG,\n DEND,\n REPLY,\n FRDAY\n)\nVALUES(\n :NAME,\n :DBEG,\n :DEND,\n :REPLY,\n :FRDAY\n)\nRETURNING CODE INTO :CODE";
      this.oracleInsertCommand1.Name = "oracleInsertCommand1";
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DBEG", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DBEG", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEND", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEND", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REPLY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REPLY", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FRDAY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FRDAY", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
      this.oracleInsertCommand1.Owner = this;
      // 
      // oracleSelectCommand5
      // 
      this.oracleSelectCommand5.CommandText = "SELECT * FROM CALHOLIDAY";
      this.oracleSelectCommand5.Name = "oracleSelectCommand5";
      this.oracleSelectCommand5.Owner = this;
      // 
      // oracleUpdateCommand1
      // 
      this.oracleUpdateCommand1.CommandText = "UPDATE calholiday SET \n NAME = :NAME,\n DBEG = :DBEG,\n DEND = :DEND,\n REPLY = :REPLY,\n FRDAY = :FRDAY\nWHERE CODE = :CODE\n";
      this.oracleUpdateCommand1.Name = "oracleUpdateCommand1";
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DBEG", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DBEG", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEND", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEND", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REPLY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REPLY", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FRDAY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FRDAY", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
      this.oracleUpdateCommand1.Owner = this;
      // 
      // daGetHolidays
      // 
      this.daGetHolidays.SelectCommand = this.oracleSelectCommand6;
      // 
      // oracleSelectCommand6
      // 
      this.oracleSelectCommand6.CommandText = resources.GetString("oracleSelectCommand6.CommandText");
      this.oracleSelectCommand6.Name = "oracleSelectCommand6";
      this.oracleSelectCommand6.Owner = this;
      // 
      // CldrDataMgr
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "CldrDataMgr";
      this.ResumeLayout(false);
    }
  }
}
