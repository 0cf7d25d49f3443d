/*
 * Builds report tables from payroll query results and provides helpers for aggregating report
 * rows. GetDSTableBodyEV7 resolves the firm's environment into the shared _Envr field and reads
 * from a current or a history query depending on that environment's calculation month. It then
 * maps each source row into a fixed set of columns, clips the row's start and stop dates to day
 * numbers within the month, and finally rewrites INN values. GetDSTableBody8 does a simpler
 * mapping from the current query only. The remaining helpers search or merge report records, map a
 * code to its group key, and test a value against a database list.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;

namespace PayPublishedObjects.Calculation
{
  public partial class CalcZvit
  {
    public DataTable GetDSTableBodyEV7(long firm, DateTime period)
    {
      DataTable source;
      DataTable report = new DataTable();
      // Overwrites the instance-wide _Envr on every call, so other members reading _Envr see the
      // firm last passed here.
      this._Envr = EnvrManager.Instance().GetEnvr(firm);
      // Only the month currently being calculated is read from the live query; any other period
      // comes from the history query.
      if (this._Envr._Params.CalcMonth == period.Month && this._Envr._Params.CalcYear == period.Year)
      {
        source = this.db.PFibQryPrivLife(firm, period);
      }
      else
      {
        source = this.db.PFibQryPrivLifeHistory(firm, period);
      }
      // Returns before any column is added, so an empty source yields a table with no columns at
      // all, not just no rows.
      if (source.Rows.Count == 0)
        return report;
      IPayReestr provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayReestr)) as IPayReestr;
      // Work schedules keyed by schedule id, looked up below through the row's GRAPHIC value.
      IDictionary<int, PlanItem> planTimes = provider.GetPlanTimes(firm, period, (string) null);
      report.Columns.Add("TN", typeof (int));
      report.Columns.Add("INN", typeof (string));
      report.Columns.Add("C_PID", typeof (object));
      report.Columns.Add("START_DT", typeof (int));
      report.Columns.Add("STOP_DT", typeof (int));
      report.Columns.Add("DAYS", typeof (int));
      report.Columns.Add("NORMZ", typeof (object));
      report.Columns.Add("HH", typeof (object));
      report.Columns.Add("MM", typeof (object));
      report.Columns.Add("NORMA", typeof (object));
      report.Columns.Add("SEASON", typeof (object));
      report.Columns.Add("LN", typeof (string));
      report.Columns.Add("NM", typeof (string));
      report.Columns.Add("FTN", typeof (string));
      report.Columns.Add("UKR_GROMAD", typeof (int));
      report.Columns.Add("NORMA_1", typeof (int));
      report.Columns.Add("NORMA_2", typeof (int));
      report.Columns.Add("PRIVN", typeof (string));
      report.Columns.Add("PRIVDATE", typeof (DateTime));
      // Last calendar day of the month; its day number is the NORMA value for every row. lastDay
      // is reused below, so day must be taken here.
      DateTime lastDay = period.AddMonths(1).AddDays(-1.0);
      int day = lastDay.Day;
      foreach (DataRow sourceRow in source.Rows)
      {
        DataRow reportRow = report.NewRow();
        reportRow["TN"] = sourceRow["TN"];
        reportRow["INN"] = sourceRow["NUM"];
        reportRow["UKR_GROMAD"] = sourceRow["UKR_GROMAD"];
        reportRow["PRIVN"] = sourceRow["NUM_NAK"];
        if (sourceRow["DT_NAK"] != DBNull.Value)
        {
          reportRow["PRIVDATE"] = (object) Convert.ToDateTime(sourceRow["DT_NAK"]);
        }
        else
        {
          reportRow["PRIVDATE"] = (object) DBNull.Value;
        }
        // NORMA_1 and NORMA_2 stay DBNull unless both fields are present and the schedule is
        // known. A DAYCALCULATION of 1 fills NORMA_1 with plan days; any other value fills NORMA_2
        // with plan hours truncated by the int cast.
        if (sourceRow["DAYCALCULATION"] != DBNull.Value && sourceRow["GRAPHIC"] != DBNull.Value)
        {
          int graphic = Convert.ToInt32(sourceRow["GRAPHIC"]);
          PlanItem planItem;
          if (planTimes.TryGetValue(graphic, out planItem))
          {
            if (Convert.ToInt32(sourceRow["DAYCALCULATION"]) == 1)
              reportRow["NORMA_1"] = (object) planItem.Days;
            else
              reportRow["NORMA_2"] = (object) (int) planItem.Hours;
          }
        }
        // A missing start is treated as lying before the month and a missing stop as open-ended,
        // so such rows fall into the branches that use the month's own bounds.
        DateTime startDate = sourceRow["START_DT"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(sourceRow["START_DT"].ToString());
        DateTime stopDate = sourceRow["STOP_DT"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(sourceRow["STOP_DT"].ToString());
        if (sourceRow["DATEADD"] != DBNull.Value)
          DateTime.Parse(sourceRow["DATEADD"].ToString());
        DateTime endDate = sourceRow["DATEEND"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(sourceRow["DATEEND"].ToString());
        // DATEEND shortens the stop date only when it is earlier than the stop date and not before
        // the period. For example, a stop date of MaxValue and a DATEEND on day 20 of the period
        // month give a stop date on day 20.
        if (endDate < stopDate && endDate >= period)
          stopDate = endDate;
        int startDay = 0;
        int stopDay = 0;
        // Together, the four branches cover every start and stop combination. When the stop date
        // equals the last day and the start is before the period, the second branch is taken
        // first; it gives the same days as the fourth.
        if (startDate >= period && stopDate > Period.GetLastDay(period))
        {
          startDay = startDate.Day;
          lastDay = Period.GetLastDay(period);
          stopDay = lastDay.Day;
        }
        else if (startDate < period && stopDate <= Period.GetLastDay(period))
        {
          // period.Day serves as the first day, so the row starts on day 1 only when period is the
          // first of the month.
          startDay = period.Day;
          stopDay = stopDate.Day;
        }
        else if (startDate >= period && stopDate <= Period.GetLastDay(period))
        {
          startDay = startDate.Day;
          stopDay = stopDate.Day;
        }
        else if (startDate < period && stopDate >= Period.GetLastDay(period))
        {
          startDay = period.Day;
          lastDay = Period.GetLastDay(period);
          stopDay = lastDay.Day;
        }
        reportRow["START_DT"] = (object) startDay;
        reportRow["STOP_DT"] = (object) stopDay;
        // The count is inclusive. For example, days 10 to 31 give 22.
        reportRow["DAYS"] = (object) (stopDay - startDay + 1);
        reportRow["NORMZ"] = (object) 0;
        reportRow["HH"] = (object) 0;
        reportRow["MM"] = (object) 0;
        reportRow["NORMA"] = (object) day;
        // Rows without PFUEXP get a fixed placeholder instead of DBNull.
        reportRow["C_PID"] = sourceRow["PFUEXP"] == DBNull.Value ? (object) "--------" : (object) sourceRow["PFUEXP"].ToString();
        reportRow["SEASON"] = (object) 0;
        reportRow["LN"] = sourceRow["LASTNAME"];
        reportRow["NM"] = sourceRow["FIRSTNAME"];
        reportRow["FTN"] = sourceRow["MIDDLENAME"];
        report.Rows.Add(reportRow);
      }
      // Runs as a second pass over the finished table, so it sees the NUM values copied into INN.
      foreach (DataRow row in report.Rows)
      {
        if (row["INN"] != DBNull.Value)
        {
          // A nine-digit value gets a one-character prefix. A value of two letters followed by six
          // digits is upper-cased and gets a two-character prefix. Anything else is left as is.
          if (System.Text.RegularExpressions.Regex.IsMatch(row["INN"].ToString(), "^[0-9]{9}$"))
            row["INN"] = (object) string.Format("\u041F{0}", (object) row["INN"].ToString().ToUpper());
          else if (System.Text.RegularExpressions.Regex.IsMatch(row["INN"].ToString(), "^[а-яА-яІіЇїЄє]{2}[0-9]{6}$"))
            row["INN"] = (object) string.Format("\u0411\u041A{0}", (object) row["INN"].ToString().ToUpper());
        }
      }
      return report;
    }

    public DataTable GetDSTableBody8(long firm, DateTime period)
    {
      // Always uses the live query, whatever month the environment is calculating. An empty result
      // gives a table with all columns and no rows.
      DataTable source = this.db.PFibQryPrivLife(firm, period);
      DataTable report = new DataTable();
      report.Columns.Add("TN", typeof (int));
      report.Columns.Add("INN", typeof (string));
      report.Columns.Add("C_PID", typeof (object));
      report.Columns.Add("START_DT", typeof (int));
      report.Columns.Add("STOP_DT", typeof (int));
      report.Columns.Add("DAYS", typeof (int));
      report.Columns.Add("NORMZ", typeof (object));
      report.Columns.Add("HH", typeof (object));
      report.Columns.Add("MM", typeof (object));
      report.Columns.Add("NORMA", typeof (object));
      report.Columns.Add("SEASON", typeof (object));
      report.Columns.Add("LN", typeof (string));
      report.Columns.Add("NM", typeof (string));
      report.Columns.Add("FTN", typeof (string));
      report.Columns.Add("UKR_GROMAD", typeof (int));
      report.Columns.Add("PRIVN", typeof (string));
      report.Columns.Add("PRIVDATE", typeof (DateTime));
      foreach (DataRow sourceRow in source.Rows)
      {
        DataRow reportRow = report.NewRow();
        reportRow["TN"] = sourceRow["TN"];
        reportRow["INN"] = sourceRow["NUM"];
        DateTime startDate = Convert.ToDateTime(sourceRow["START_DT"]);
        DateTime stopDate = sourceRow["STOP_DT"] == DBNull.Value ? DateTime.MaxValue : Convert.ToDateTime(sourceRow["STOP_DT"]);
        int startDay = 0;
        int stopDay = 0;
        // These branches cover only periods that start in or before the month and stop within or
        // after it. Unlike the table above, START_DT is read without a null check; a missing
        // STOP_DT means the period is open-ended.
        if (startDate >= period && stopDate > Period.GetLastDay(period))
        {
          startDay = startDate.Day;
          stopDay = Period.GetLastDay(period).Day;
        }
        else if (startDate < period && stopDate <= Period.GetLastDay(period))
        {
          startDay = period.Day;
          stopDay = stopDate.Day;
        }
        else if (startDate >= period && stopDate <= Period.GetLastDay(period))
        {
          startDay = startDate.Day;
          stopDay = stopDate.Day;
        }
        else if (startDate < period && stopDate > Period.GetLastDay(period))
        {
          startDay = period.Day;
          stopDay = Period.GetLastDay(period).Day;
        }
        reportRow["START_DT"] = (object) startDay;
        reportRow["STOP_DT"] = (object) stopDay;
        // The plain difference without the extra day. For example, days 10 to 31 give 21 here,
        // where the EV7 table gives 22.
        reportRow["DAYS"] = (object) (stopDay - startDay);
        reportRow["NORMZ"] = (object) 0;
        reportRow["HH"] = (object) 0;
        reportRow["MM"] = (object) 0;
        // NORMA holds an empty string here rather than the month length, and C_PID always holds
        // the placeholder.
        reportRow["NORMA"] = (object) "";
        reportRow["C_PID"] = (object) "--------";
        reportRow["SEASON"] = (object) 0;
        reportRow["LN"] = sourceRow["LASTNAME"];
        reportRow["NM"] = sourceRow["FIRSTNAME"];
        reportRow["FTN"] = sourceRow["MIDDLENAME"];
        report.Rows.Add(reportRow);
      }
      return report;
    }

    /// <summary>
    /// Returns the key of the first entry matching all five values, or -1. When nothing matches and
    /// all four month arguments are -1, it falls back to the first entry in enumeration order,
    /// whatever its tab number. An empty dictionary still gives -1.
    /// </summary>
    private int IsMonthExists(Dictionary<int, CalcZvit.TTempReport> maptax, long tn, int AccMonth, int AccYear, int CalcMonth, int CalcYear)
    {
      int foundKey = -1;
      foreach (KeyValuePair<int, CalcZvit.TTempReport> keyValuePair in maptax)
      {
        if (keyValuePair.Value.iTn == tn && keyValuePair.Value.iAccMonth == AccMonth && (keyValuePair.Value.iAccYear == AccYear && keyValuePair.Value.iCalcMonth == CalcMonth) && keyValuePair.Value.iCalcYear == CalcYear)
        {
          foundKey = keyValuePair.Key;
          break;
        }
      }
      if (foundKey == -1 && AccMonth == -1 && (AccYear == -1 && CalcMonth == -1) && CalcYear == -1)
      {
        foreach (KeyValuePair<int, CalcZvit.TTempReport> keyValuePair in maptax)
        {
          foundKey = keyValuePair.Key;
          break;
        }
      }
      return foundKey;
    }

    /// <summary>
    /// Same linear scan, matching only the tab number and the calculation month and year; -1 means
    /// no entry.
    /// </summary>
    private int IsMonthExists(Dictionary<int, CalcZvit.TTempReport> maptax, long tn, int CalcMonth, int CalcYear)
    {
      int num = -1;
      foreach (KeyValuePair<int, CalcZvit.TTempReport> keyValuePair in maptax)
      {
        if (keyValuePair.Value.iTn == tn && keyValuePair.Value.iCalcMonth == CalcMonth && keyValuePair.Value.iCalcYear == CalcYear)
        {
          num = keyValuePair.Key;
          break;
        }
      }
      return num;
    }

    /// <summary>
    /// Merges a record into a row with the same TN, privilege and TAB1_A5, or appends a new row.
    /// Only the first matching row receives the four sums, because the loop breaks after one pass.
    /// AcceptChanges commits every pending change in the table, not just this row. Any exception
    /// during the lookup or merge sends the record down the append path. ok is set to true only
    /// when a row is appended and is never reset to false.
    /// </summary>
    private void InsRecord(DataTable table, CalcZvit.TRepRecord ARepRecord, bool AUsePasport, ref bool ok)
    {
      int num;
      bool flag = false;
      try
      {
        DataRow[] dataRowArray = table.Select("TN = '" + ARepRecord.TN.ToString() + "' AND TAB1_A8 = " + ARepRecord.iPrivilage.ToString() + " AND TAB1_A5 = " + ARepRecord.iDox.ToString());
        if (dataRowArray.Length != 0)
        {
          DataRow[] source = dataRowArray;
          int index1 = 0;
          while (index1 < source.Length)
          {
            DataRow row = source[index1];
            row["TAB1_A31"] = (object) (Convert.ToDouble(row["TAB1_A31"]) + ARepRecord.dSum31);
            row["TAB1_A3"] = (object) (Convert.ToDouble(row["TAB1_A3"]) + ARepRecord.dSum3);
            row["TAB1_A41"] = (object) (Convert.ToDouble(row["TAB1_A41"]) + ARepRecord.dSum41);
            row["TAB1_A4"] = (object) (Convert.ToDouble(row["TAB1_A4"]) + ARepRecord.dSum4);
            break;
          }
          table.AcceptChanges();
          flag = true;
        }
      }
      catch
      {
        flag = false;
      }
      if (!flag)
      {
        DataRow row = table.NewRow();
        // An empty TIN is replaced by the passport series followed by its number, but only when
        // passports are allowed and both parts are present.
        if (string.IsNullOrEmpty(ARepRecord.sTin) && AUsePasport && (!string.IsNullOrEmpty(ARepRecord.sPasSeries) && !string.IsNullOrEmpty(ARepRecord.sPasNumber)))
          ARepRecord.sTin = ARepRecord.sPasSeries + ARepRecord.sPasNumber;
        row["TN"] = (object) ARepRecord.TN;
        row["TAB1_A1"] = (object) ARepRecord.iNpp;
        row["TAB1_A2"] = (object) ARepRecord.sTin;
        row["TAB1_A21"] = (object) ARepRecord.sName;
        row["TAB1_A31"] = (object) ARepRecord.dSum31;
        row["TAB1_A3"] = (object) ARepRecord.dSum3;
        row["TAB1_A41"] = (object) ARepRecord.dSum41;
        row["TAB1_A4"] = (object) ARepRecord.dSum4;
        row["TAB1_A5"] = (object) ARepRecord.iDox;
        // Pads to two digits, so 7 becomes "07" and 12 stays "12".
        if (ARepRecord.iDox < 10)
          row["TAB1_A51"] = (object) ("0" + ARepRecord.iDox.ToString());
        else
          row["TAB1_A51"] = (object) ARepRecord.iDox.ToString();
        // The dates are built from year and month, whatever the culture. Employment is stored
        // only if it falls between the first day of the start month and the
        // last day of the end month.
        if (ARepRecord.dtEmployment >= new DateTime(ARepRecord.iBegYear, ARepRecord.iBegMonth, 1) && ARepRecord.dtEmployment <= Period.GetLastDay(new DateTime(ARepRecord.iEndYear, ARepRecord.iEndMonth, 1)))
          row["TAB1_A6"] = (object) ARepRecord.dtEmployment;
        // Dismissal follows the same rule as employment. Out-of-range dates leave the column
        // unset.
        if (ARepRecord.dtDismiss >= new DateTime(ARepRecord.iBegYear, ARepRecord.iBegMonth, 1) && ARepRecord.dtDismiss <= Period.GetLastDay(new DateTime(ARepRecord.iEndYear, ARepRecord.iEndMonth, 1)))
          row["TAB1_A7"] = (object) ARepRecord.dtDismiss;
        num = ARepRecord.iPrivilage;
        row["TAB1_A8"] = (object) num;
        // D2 formats 5 as "05". A privilege of 0 is shown as "-".
        row["TAB1_A81"] = num != 0 ? (object) num.ToString("D2") : (object) "-";
        row["TAB1_NNPP"] = (object) 0;
        table.Rows.Add(row);
        ok = true;
      }
    }

    /// <summary>
    /// Scans every group without stopping, so if a code appears in several lists, the key
    /// enumerated last wins. It returns 0 when no list contains the code or when enumeration
    /// throws, for example on a null dictionary or list.
    /// </summary>
    public int GetNumPrivilage(
      Dictionary<int, List<int>> DicPriv,
      int codepriv)
    {
      int num = 0;
      try
      {
        foreach (KeyValuePair<int, List<int>> keyValuePair in DicPriv)
        {
          if (keyValuePair.Value.Contains(codepriv))
            num = keyValuePair.Key;
        }
      }
      catch
      {
        return 0;
      }
      return num;
    }

    /// <summary>
    /// Queries the database on every call. It returns true on the first row whose first column
    /// equals vo. Null cells are skipped, and an empty result gives false.
    /// </summary>
    private bool VoInListener(long firm, int part, int subpart, int vo)
    {
      bool flag = false;
      foreach (DataRow row in this.db.GetListenerVo(firm, part, subpart).Rows)
      {
        if (row[0] != DBNull.Value && Convert.ToInt32(row[0]) == vo)
        {
          flag = true;
          break;
        }
      }
      return flag;
    }
  }
}
