/*
 * Reads and writes the holiday register and the form calendar in PostgreSQL through Npgsql, and
 * works out days off as weekends plus holidays flagged FRDAY = 1. AutoCalculateCalendar copies the
 * previous year's CALFORMS rows one year forward. It uses GetFreeDays and GetWorkingDayFwd to move
 * each copy's SDATE and BDATE off days off, and it replaces the current year's rows in one
 * transaction. GetCalData reads calendar entries for a window of SDATE with optional part and
 * send-status filters. Each database call opens and closes its own connection from
 * DBConnect.NewConnect, and the class holds no fields, so no state carries between calls.
 */
using System;
using ZvitServerData;
using ZvitData;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZvitServerDataPg
{
  /// <summary>
  /// Stateless implementation of ICldrData; any instance can be used for any call in any order.
  /// </summary>
  public class CldrDataMgr : ICldrData, IDisposable
  {
    #region ICldrData Members

    /// <summary>
    /// Loads every CALHOLIDAY row into a new typed data set; the returned table keeps its rows
    /// after the reader and connection are closed.
    /// </summary>
    public CldrDS.CALHOLIDAYDataTable GetCalHoliday()
    {
      CldrDS ds = new CldrDS();
      using (NpgsqlConnection con = DBConnect.NewConnect())
      {
        using (NpgsqlCommand cmd = con.CreateCommand())
        {

          cmd.CommandText = "SELECT * FROM CALHOLIDAY";

          using (NpgsqlDataReader dr = cmd.ExecuteReader())
          {
            ds.CALHOLIDAY.Load(dr);
          }
        }
      }
      return ds.CALHOLIDAY;
    }

    /// <summary>
    /// The register's changes: an added row is inserted (its CODE from GEN_CALHOLIDAY_ID, the column's default), a
    /// modified one written back by CODE and a deleted one deleted by CODE, as the Firebird layer's adapter does.
    /// </summary>
    public void UpdateCalHoliday(DataTable drs)
    {
      using (NpgsqlConnection con = DBConnect.NewConnect())
      {
        using (NpgsqlDataAdapter da = new NpgsqlDataAdapter())
        {
          using (NpgsqlCommand cmd = con.CreateCommand())
          {
            cmd.CommandText = "UPDATE calholiday SET NAME = :NAME, DBEG = :DBEG, DEND = :DEND, REPLY = :REPLY, FRDAY = :FRDAY " +
            "WHERE CODE = :CODE";
            // Size 0 with a source column makes the adapter fill each parameter from the row's
            // column of the same name; DBEG and DEND are sent as text, the same day.month or
            // day.month.year strings that GetHolidays parses.
            cmd.Parameters.Add(new NpgsqlParameter("NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NAME"));
            cmd.Parameters.Add(new NpgsqlParameter("DBEG", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "DBEG"));
            cmd.Parameters.Add(new NpgsqlParameter("DEND", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "DEND"));
            cmd.Parameters.Add(new NpgsqlParameter("REPLY", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REPLY"));
            cmd.Parameters.Add(new NpgsqlParameter("FRDAY", NpgsqlTypes.NpgsqlDbType.Integer, 0, "FRDAY"));
            cmd.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE"));

            da.UpdateCommand = cmd;
            // CODE is left out of the insert so the column default supplies it; the loop copies
            // every other update parameter with the same type and source column.
            da.InsertCommand = new NpgsqlCommand("INSERT INTO calholiday (NAME, DBEG, DEND, REPLY, FRDAY) VALUES (:NAME, :DBEG, :DEND, :REPLY, :FRDAY)", con);
            foreach (NpgsqlParameter p in cmd.Parameters)
              if (p.ParameterName != "CODE")
                da.InsertCommand.Parameters.Add(new NpgsqlParameter(p.ParameterName, p.NpgsqlDbType, 0, p.SourceColumn));
            da.DeleteCommand = new NpgsqlCommand("DELETE FROM calholiday WHERE CODE = :CODE", con);
            // A deleted row has no current version, so the key must be read from its original
            // version.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "CODE") { SourceVersion = DataRowVersion.Original });
            // One command runs per changed row, chosen by its RowState; unchanged rows send
            // nothing.
            da.Update(drs);
          }
        }
      }
    }

    /// <summary>
    /// Only rows whose PDATE falls in the previous year qualify, and only if their form, when one
    /// is joined, stays valid at least 365 days past PDATE; forms with no end date always pass
    /// through the coalesce.
    /// </summary>
    public void AutoCalculateCalendar(int currYear)
    {
      string sql = @" select c.* from CALFORMS c 
  left join FORM f on f.code = c.form 
  where extract(YEAR from c.PDATE) = :year and 
  coalesce(f.dateend, TO_DATE('01.01.2222', 'DD.MM.YYYY')) >= c.pdate + 365";
      var singTable = new DataTable();
      using (NpgsqlConnection toCon = DBConnect.NewConnect())
      {
        NpgsqlCommand toCommand = new NpgsqlCommand(sql, toCon);
        // The source year is the one before currYear, since the copies are shifted forward one
        // year.
        toCommand.Parameters.AddWithValue("year", currYear - 1);

        try
        {
          var dr = toCommand.ExecuteReader();
          singTable.Load(dr);
          dr.Close();
        }
        catch (NpgsqlException e)
        {
          // Wraps a database error in a plain Exception carrying only its message; no transaction
          // is open yet at this point.
          throw new Exception(e.Message);
        }

        //Получим список выходных дней и праздников
        var freeDays = GetFreeDays(new DateTime(currYear - 1, 01, 01), new DateTime(currYear + 1, 12, 31));

        // The delete and all inserts share this transaction, so a failed insert leaves the year's
        // earlier rows in place; only NpgsqlException triggers the rollback here.
        var transaction = toCon.BeginTransaction();
        try
        {
          //Удаляем все замороозки за выбранный год и далее по списку
          var query = new NpgsqlCommand("DELETE FROM CALFORMS " +
            " WHERE EXTRACT(YEAR from PDATE) = :year", toCon, transaction);
          query.Parameters.AddWithValue("year", currYear);
          query.ExecuteNonQuery();
          // The same command object is reused for the insert, so the delete's year parameter must
          // go first.
          query.Parameters.RemoveAt("year");

          query.CommandText = "INSERT INTO CALFORMS (TYPE, PTYPE, PDATE, SDATE, STATUS, FORM, BDATE, IDTASK) " +
            "VALUES(:TYPE, :PTYPE, :PDATE, :SDATE, :STATUS, :FORM, :BDATE, :IDTASK)";

          query.Parameters.Add("PTYPE", NpgsqlTypes.NpgsqlDbType.Integer);
          query.Parameters.Add("IDTASK", NpgsqlTypes.NpgsqlDbType.Integer);
          // Every inserted row gets TYPE 0 and STATUS 0, whatever values the source row had.
          query.Parameters.AddWithValue("TYPE", 0);
          query.Parameters.Add("FORM", NpgsqlTypes.NpgsqlDbType.Integer);
          query.Parameters.Add("PDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
          query.Parameters.Add("SDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
          query.Parameters.Add("BDATE", NpgsqlTypes.NpgsqlDbType.Timestamp);
          query.Parameters.AddWithValue("STATUS", 0);

          foreach(DataRow row in singTable.Rows)
          {
            // Source rows without a PTYPE are not copied.
            if(row["PTYPE"] != DBNull.Value)
            {
              query.Parameters["PTYPE"].Value = row["PTYPE"];
              query.Parameters["FORM"].Value = row["FORM"];
              query.Parameters["IDTASK"].Value = row["IDTASK"];
              // PDATE is only moved one year and never shifted to a working day; AddYears(1) turns
              // 29 February into 28 February.
              DateTime PDate = Convert.ToDateTime(row["PDATE"]).AddYears(1), SDate = Convert.ToDateTime(row["SDATE"]).AddYears(1), BDate;
              // A missing BDATE takes the shifted PDATE and is then moved to a working day like a
              // copied BDATE.
              if(row["BDATE"] == DBNull.Value) BDate = PDate;
              else BDate = Convert.ToDateTime(row["BDATE"]).AddYears(1);
              SDate = GetWorkingDayFwd(freeDays, SDate); // Приближаем отчет до рабочего дня!
              BDate = GetWorkingDayFwd(freeDays, BDate); // Тоже и БДАТЕ
              query.Parameters["PDATE"].Value = PDate;
              query.Parameters["SDATE"].Value = SDate;
              query.Parameters["BDATE"].Value = BDate;
              query.Parameters["PTYPE"].Value = row["PTYPE"];
              query.ExecuteNonQuery();
            }
          }
          transaction.Commit();
        }
        catch (NpgsqlException)
        {
          transaction.Rollback();
          throw;
        }
      }
    }

    /// <summary>
    /// If sdt is a day off, walks forward over consecutive entries and returns the day after the
    /// run. This needs a sorted list and an exact DateTime match, time of day included. For
    /// example, with Saturday, Sunday and Monday listed, a Saturday gives Tuesday. At the last
    /// entry the comparison is made with itself, is false, and the day after that entry is
    /// returned.
    /// </summary>
    public DateTime GetWorkingDayFwd(List<DateTime> freeDays, DateTime sdt)
    {
      if(freeDays.Contains(sdt))
      {
        int index = freeDays.IndexOf(sdt);
        if(index > -1)
          while(freeDays[index].AddDays(1) == freeDays[index == freeDays.Count - 1 ? index : index + 1])
            index++;
        sdt = freeDays[index].AddDays(1);
      }
      return sdt;
    }

    /// <summary>
    /// Mirror of GetWorkingDayFwd going backward. With Saturday and Sunday listed, a Sunday walks
    /// back to Saturday and returns Friday; at the first entry the walk stops against itself.
    /// </summary>
    public DateTime GetWorkingDay(List<DateTime> freeDays, DateTime sdt)
    {
      if(freeDays.Contains(sdt))
      {
        int index = freeDays.IndexOf(sdt);
        if(index > -1)
          while(freeDays[index].AddDays(-1) == freeDays[index == 0 ? index : index - 1])
            index--;
        sdt = freeDays[index].AddDays(-1);
      }
      return sdt;
    }

    /// <summary>
    /// Возвращает праздники с учетом даты
    /// </summary>
    /// <param name="dbeg"></param>
    /// <param name="dend"></param>
    /// <returns></returns>
    public DataTable GetHolidays(DateTime dbeg, DateTime dend)
    {
      // Unlike GetFreeHolidays, this query does not filter on FRDAY, so every holiday in range is
      // returned.
      DataTable holidays = new DataTable();
      using (NpgsqlConnection con = DBConnect.NewConnect())
      {
        using (NpgsqlCommand cmd = con.CreateCommand())
        {
          // A DBEG or DEND shorter than six characters is read as day.month, with the current year
          // taken from current_date rather than from dbeg; for example '08.03' becomes 8 March of
          // this year. A row qualifies when its DEND lies within dbeg..dend, or when it has no
          // DEND and its DBEG lies there.
          cmd.CommandText = @"SELECT CODE, NAME, REPLY, FRDAY, 
      (case 
        when length(DBEG) < 6 THEN 
            to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DBEG, 'dd.MM.yyyy')
      end) as DBEG,
      (case 
        when length(DEND) < 6 THEN 
            to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DEND, 'dd.MM.yyyy')
      end) as DEND
FROM calholiday
where ((case 
        when length(DEND) < 6 THEN 
            to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DEND, 'dd.MM.yyyy')
      end >= :dbeg)
      AND
      (case 
        when length(DEND) < 6 THEN 
            to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DEND, 'dd.MM.yyyy')
      end <= :dend)
      
      OR ((DEND IS NULL) AND 
      (case 
        when length(DBEG) < 6 THEN 
            to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DBEG, 'dd.MM.yyyy')
      end >= :dbeg) AND 
      (
      case 
        when length(DBEG) < 6 THEN 
            to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
        else to_date(DBEG, 'dd.MM.yyyy')
      end <= :dend
      )) )";
          cmd.Parameters.AddWithValue("dbeg", dbeg); cmd.Parameters.AddWithValue("dend", dend);
          using (NpgsqlDataReader dr = cmd.ExecuteReader())
          {
            holidays.Load(dr);
          }
        }
      }
      return holidays;
    }

    /// <summary>
    /// Получаем выходные согласно фиксированно существующих и дополнительно определенных в системе праздничных дней
    /// </summary>
    /// <param name="dbeg"></param>
    /// <param name="dend"></param>
    /// <returns></returns>
    public List<DateTime> GetFreeDays(DateTime dbeg, DateTime dend)
    {
      //Расчитываем субботу и воскресенье
      List<DateTime> dates = new List<DateTime>();
      // Both ends are inclusive; if dbeg carries a time of day, every generated date carries it
      // too and will not match holiday dates read as plain dates.
      for(DateTime d = dbeg; d <= dend; d = d.AddDays(1)) if(d.DayOfWeek == DayOfWeek.Sunday || d.DayOfWeek == DayOfWeek.Saturday) dates.Add(d);

      DataTable holidays = GetFreeHolidays(dbeg, dend);
      foreach(DataRow row in holidays.Rows)
      {
        IList<DateTime> temporaryDates = new List<DateTime>();
        // A holiday with an end date expands to every day from DBEG to DEND inclusive; one without
        // it is a single day.
        if(row["DEND"] != DBNull.Value) for(DateTime d = Convert.ToDateTime(row["DBEG"]); d <= Convert.ToDateTime(row["DEND"]); d = d.AddDays(1)) temporaryDates.Add(d);
        else temporaryDates.Add(Convert.ToDateTime(row["DBEG"]));

        foreach(DateTime tempDate in temporaryDates)
        {
          // If any day of the holiday is already a weekend, one extra day is added after its last
          // day, and break limits it to one per holiday. A last day on Saturday gets Saturday + 2,
          // which is Monday, so a lone Saturday or Sunday holiday both yield the following Monday.
          if(dates.Contains(tempDate))
          {
            if(temporaryDates[temporaryDates.Count - 1].DayOfWeek == DayOfWeek.Saturday) //Если получилось так, что в совокупности последняя дата выпадает на субботу, то обработаем ситуацию
            {
              dates.Add(temporaryDates[temporaryDates.Count - 1].AddDays(2));
              break;
            }
            else
            {
              dates.Add(temporaryDates[temporaryDates.Count - 1].AddDays(1));
              break;
            }
          }
        }
        // Holiday days not already in the list are added once each.
        foreach(DateTime tempDate in temporaryDates) //Добавим то, что осталось
        {
          if(!dates.Contains(tempDate)) dates.Add(tempDate);
        }
      }
      //Сортируем
      dates.Sort();
      return dates;
    }

    /// <summary>
    /// Получаем только праздники на указаный период дат
    /// </summary>
    /// <param name="dbeg"></param>
    /// <param name="dend"></param>
    /// <returns></returns>
    private DataTable GetFreeHolidays(DateTime dbeg, DateTime dend)
    {
      // Same date parsing and range rule as GetHolidays, limited to holidays with FRDAY = 1, which
      // feed the day-off list.
      DataTable holidays = new DataTable();

      //Выбираем праздники, у которых есть флажок "фиксированный" + филтруем выборку по дате
      string sql = @"SELECT CODE, NAME, REPLY, FRDAY, 
(case 
  when length(DBEG) < 6 THEN 
      to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
  else to_date(DBEG, 'dd.MM.yyyy')
end) as DBEG,
(case 
  when length(DEND) < 6 THEN 
      to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
  else to_date(DEND, 'dd.MM.yyyy')
end) as DEND
FROM calholiday
WHERE FRDAY = 1 AND
((case 
  when length(DEND) < 6 THEN 
      to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
  else to_date(DEND, 'dd.MM.yyyy')
end >= :dbeg ) 
AND
(case 
  when length(DEND) < 6 THEN 
      to_date(CONCAT(CONCAT(DEND,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
  else to_date(DEND, 'dd.MM.yyyy')
end <= :dend )

OR ((DEND IS NULL) AND 
(case 
  when length(DBEG) < 6 THEN 
      to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
  else to_date(DBEG, 'dd.MM.yyyy')
end >= :dbeg ) AND 
(
  case 
    when length(DBEG) < 6 THEN 
      to_date(CONCAT(CONCAT(DBEG,'.'),to_char(current_date, 'yyyy')), 'dd.MM.yyyy') 
    else to_date(DBEG, 'dd.MM.yyyy')
  end <= :dend
)) ) ";
      using (NpgsqlConnection con = DBConnect.NewConnect())
      {
        NpgsqlCommand cmd = new NpgsqlCommand(sql, con);
        cmd.Parameters.AddWithValue("dbeg", dbeg); cmd.Parameters.AddWithValue("dend", dend);
        try
        {
          NpgsqlDataReader dr = cmd.ExecuteReader();
          holidays.Load(dr);
          dr.Close();
        }
        catch (NpgsqlException e)
        {
          // Rethrows database errors as a plain Exception with only the message.
          throw new Exception(e.Message);
        }
      }
      return holidays;
    }
    #endregion

    public CldrDS.CALDATADataTable GetCalData(DateTime StartDate, DateTime EndDate, int part, List<int> strSendSttList, long id_org)
    {
      CldrDS ds = new CldrDS();
      using (NpgsqlConnection con = DBConnect.NewConnect())
      {
        using (NpgsqlCommand cmd = con.CreateCommand())
        {
          // Rows are matched to the organisation's form-part links and to that organisation's card
          // for the same form, period type and period date. Forms with no card show -1 codes and
          // 'Не створено'. PTYPE codes other than the five listed give a null PTYPENAME. The
          // window includes startdate and excludes enddate, and results are ordered by SDate, then
          // Type.
          cmd.CommandText = @"SELECT DISTINCT
  CalForms.Id,
  CalForms.PType,
  CalForms.PDate,
  CalForms.SDate,
  CalForms.Type,
  CalForms.Form,
  CalForms.IDTask,
  CalForms.Status,
  CalTasks.IsHoliday,
  FORM.CHARCODE,
  CASE WHEN
    CalForms.Type = 0 THEN CAST( COALESCE(CARD.DOCNAME, FORM.NAME)  AS VARCHAR(250))
    ELSE CAST(CalTasks.Task AS VARCHAR(250))
  END NText,
  CASE 
    WHEN CALFORMS.PTYPE = 0 THEN 'місяць'
    WHEN CALFORMS.PTYPE = 10 THEN 'квартал'      
    WHEN CALFORMS.PTYPE = 20 THEN 'півроку'      
    WHEN CALFORMS.PTYPE = 25 THEN '9 місяців'      
    WHEN CALFORMS.PTYPE = 30 THEN 'рік'  
  END PTYPENAME,
  Prt.Part,
  PART.NAME as PARTNAME,
  coalesce(CARD.SENDSTT, -1) as SENDSTT,
  coalesce(CARD.STATUS, -1) as CARDSTATUS,
  coalesce(CARDSENDSTT.NAME, 'Не створено') as SENDSTTNAME,
  coalesce(CARD.CODE, -1) as CARDCODE
FROM
  CalForms
  LEFT JOIN FORMPRTUSR Prt ON (CalForms.Form = Prt.Form) AND PRT.IDORG = :IDORG
  LEFT JOIN FORM ON Prt.Form = FORM.CODE
  LEFT JOIN FORMUS ON FORMUS.FORM = PRT.FORM
  INNER JOIN CalTasks ON CalForms.IDTask = CalTasks.IDTask
  INNER JOIN CalTypes ON CalForms.Type = CalTypes.IDType
  LEFT JOIN PART ON PART.CODE = Prt.PART
  LEFT JOIN CARD ON CARD.FORM = CalForms.FORM AND CARD.PERTYPE = CalForms.PTYPE AND CARD.PERDATE = CalForms.PDATE AND CARD.IDORG = :IDORG
  LEFT JOIN CARDSENDSTT ON CARDSENDSTT.CODE = CARD.SENDSTT
WHERE
  (CalForms.SDate >= :startdate )
  AND (CalForms.SDate < :enddate ) AND COALESCE(Prt.Cmpl,0) = 0
  AND NOT (CalForms.Type = 0 and FORM.CHARCODE Is Null)
  AND (PART.SUBSYSTEM = 0) AND (coalesce(FORMUS.NOTUSED, FORM.NOTUSED) = 0)
  /*AND_FILTER*/

ORDER BY 4, 5";
          cmd.Parameters.AddWithValue("startdate", StartDate);
          cmd.Parameters.AddWithValue("enddate", EndDate);
          // The same IDORG value drives both the part link join and the card join.
          cmd.Parameters.AddWithValue("IDORG", id_org);
          StringBuilder sb = new StringBuilder();
          // A part of -1 means no part filter.
          if(part != -1) // Задана часть
          {
            sb.Append(" (Prt.PART = :PART) ");
            cmd.Parameters.AddWithValue("PART", part);
          }
          // An empty list adds no status filter. When the first element is -1, the filter keeps
          // only entries without a card, and the other elements are not used.
          if(strSendSttList.Count > 0) //Задано статус отправки(В случии если выбрано что то кроме всех)
          {
            if(strSendSttList[0] == -1)
            {
              if(sb.Length > 0) sb.Append(" AND (CARD.SENDSTT IS NULL) ");
              else sb.Append(" (CARD.SENDSTT IS NULL) ");
            }
            else
            {
              StringBuilder sb2 = new StringBuilder();
              // The values are ints, so the joined IN list holds only digits and commas; for
              // example [1, 3] gives "1,3".
              foreach(var sd in strSendSttList) sb2.Append(sd.ToString() + ",");
              if(sb2.Length > 0)
              {
                string res = sb2.ToString().TrimEnd(',');
                if(sb.Length > 0) sb.Append(" AND (CARD.SENDSTT IN (" + res + "))");
                else sb.Append(" (CARD.SENDSTT IN (" + res + ")) ");
              }
            }
          }
          if(sb.Length > 0) SQLTools.InsertFilters(cmd, sb.ToString());
          using (NpgsqlDataReader dr = cmd.ExecuteReader())
            ds.CALDATA.Load(dr);
        }
      }
      return ds.CALDATA;
    }

    #region Члены IDisposable

    /// <summary>
    /// Nothing to release, since each method closes its own connection before returning.
    /// </summary>
    public void Dispose()
    {
    }

    #endregion
  }
}
