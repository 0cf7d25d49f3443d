using System;
using System.Collections.Generic;
using System.Data;
using PayInterface;
using ZvData;

namespace PayPublishedObjects.Calculation
{
  /// <summary>
  /// The forms filled from the report configuration: a top-level line NUM of a form (ZRPHBREPCFG) sums the accruals
  /// (ZRPCALCVO by DT_RP) of the kinds of pay the firm set to it (ZRPREPCFG), into the form's field prefix+NUM.
  /// </summary>
  public partial class CalcZvit
  {
    /// <summary>The sums of the form's lines over [beg, end], of the firm's persons, or of one (idpers &gt; 0, or its ipn).</summary>
    private static DataTable LineSums(long firm, string form, DateTime beg, DateTime end, long idpers = 0, string ipn = null)
    {
      DataTable table = new DataTable();
      var args = new List<object> { "FIRM", firm, "FORM", form, "BEG", beg, "END", Period.GetLastDay(end) };
      if (idpers > 0)
        args.AddRange(new object[] { "IDPERS", idpers });
      if (ipn != null)
        args.AddRange(new object[] { "IPN", ipn });
      DB.FillTableNC(table, @"SELECT hcf.NUM, SUM(cv.RSUM) AS RSUM FROM ZRPHBREPCFG hcf
            JOIN ZRPREPCFG rcf ON rcf.HBREP = hcf.CODE AND rcf.FIRM = :FIRM
            JOIN ZRPCALCVO cv ON cv.CDVO = rcf.CDVO JOIN PHYSPERSONS ph ON ph.CODE = cv.IDPERS AND ph.IDORG = :FIRM
            WHERE hcf.FORM = :FORM AND hcf.NUM_PARENT IS NULL AND cv.DT_RP >= :BEG AND cv.DT_RP <= :END"
          + (idpers > 0 ? " AND ph.CODE = :IDPERS" : "") + (ipn != null ? " AND ph.NUM = :IPN" : "") + " GROUP BY hcf.NUM", args.ToArray());
      return table;
    }

    /// <summary>Sets the line sums into row as prefix+NUM (a column added when missing).</summary>
    private static DataRow PutLines(DataRow row, DataTable sums, string prefix = "N")
    {
      foreach (DataRow sum in sums.Rows)
      {
        string name = prefix + sum["NUM"];
        if (!row.Table.Columns.Contains(name))
          row.Table.Columns.Add(name, typeof(double));
        row[name] = sum["RSUM"] == DBNull.Value ? 0.0 : Convert.ToDouble(sum["RSUM"]);
      }
      return row;
    }

    /// <summary>One row of the form's fields from the sums.</summary>
    private static DataTable LinesRow(DataTable sums, string name = "MAIN", string prefix = "N")
    {
      DataTable table = new DataTable(name);
      table.Rows.Add(PutLines(table.NewRow(), sums, prefix));
      return table;
    }

    private static DateTime YearStart(DateTime period) => new DateTime(period.Year, 1, 1);

    private static DateTime QuarterStart(DateTime period) => new DateTime(period.Year, (period.Month - 1) / 3 * 3 + 1, 1);

    /// <summary>1-PV monthly: the month's sums as A+line, from the year's start as B+line.</summary>
    public DataTable FillForm1PVmonth(long firm, DateTime period, string charcode)
    {
      DataTable table = LinesRow(LineSums(firm, charcode, period, period), "MAIN", "A");
      PutLines(table.Rows[0], LineSums(firm, charcode, YearStart(period), period), "B");
      return table;
    }

    /// <summary>1-PV quarterly (its configuration under S0301109): the quarter's sums as A+line.</summary>
    public DataTable FillForm1PVkvart(long firm, DateTime period) =>
      LinesRow(LineSums(firm, "S0301109", QuarterStart(period), period), "MAIN", "A");

    /// <summary>The FSS report (C0100223): the firm's sums from the year's start.</summary>
    public DataTable FillFormFSS(long firm, DateTime period) => LinesRow(LineSums(firm, "C0100223", YearStart(period), period));

    /// <summary>The average-salary certificate: a row a month of the 12 before the period, then their totals (MAIN).</summary>
    public DataTable FillFormAvgSalary(long firm, string ipn, DateTime period, string charcode)
    {
      DataTable table = new DataTable("TAB1");
      table.Columns.Add("PERIOD", typeof(DateTime));
      for (DateTime month = period.AddMonths(-12); month < period; month = month.AddMonths(1))
      {
        DataRow row = PutLines(table.NewRow(), LineSums(firm, charcode, month, month, 0, ipn));
        row["PERIOD"] = month;
        table.Rows.Add(row);
      }
      DataRow total = table.NewRow();
      foreach (DataColumn column in table.Columns)
        if (column.DataType == typeof(double))
          total[column] = table.Compute("SUM(" + column.ColumnName + ")", null);
      table.Rows.Add(total);
      return table;
    }

    /// <summary>The FSS temporary-disability report: MAIN the firm's month sums, TAB1 a row of sums a person.</summary>
    public List<DataTable> FillFormFssTvp(long firm, DateTime period, string charcode)
    {
      string form = string.IsNullOrEmpty(charcode) ? "C0600101" : charcode;
      DataTable tab1 = new DataTable("TAB1");
      foreach (DataRow pers in db.GetPersInfo(firm).Rows)
      {
        DataTable sums = LineSums(firm, form, period, period, Convert.ToInt64(pers["CODE"]));
        if (sums.Rows.Count > 0)
          tab1.Rows.Add(PutLines(tab1.NewRow(), sums));
      }
      return new List<DataTable> { LinesRow(LineSums(firm, form, period, period)), tab1 };
    }

    /// <summary>The same report in its 02 form (C0600102).</summary>
    public List<DataTable> FillFormFssTvp_02(long firm, DateTime period) => FillFormFssTvp(firm, period, "C0600102");

    /// <summary>The person's (by ipn) income certificate: the sums from the year's start.</summary>
    public DataTable FillFormProfit(long firm, string ipn, DateTime period, string charcode) =>
      LinesRow(LineSums(firm, charcode, YearStart(period), period, 0, ipn));

    public DataTable FillFormPD010905(long firm, string ipn, DateTime period, string charcode) => FillFormProfit(firm, ipn, period, charcode);

    public DataTable FillFormNo3(long firm, string ipn, DateTime period, string charcode) => FillFormProfit(firm, ipn, period, charcode);

    /// <summary>PD011601: the person's sums of the period's month.</summary>
    public DataTable FillFormPD011601(long firm, string ipn, DateTime period, string charcode) =>
      LinesRow(LineSums(firm, charcode, period, period, 0, ipn));

    /// <summary>PD012001: the person's sums from the period to dtAdd (the period's month when dtAdd is earlier).</summary>
    public DataTable FillFormPD012001(long firm, string ipn, DateTime period, string charcode, DateTime dtAdd) =>
      LinesRow(LineSums(firm, charcode, period, dtAdd > period ? dtAdd : period, 0, ipn));

    /// <summary>F3001001 (TAB1): a row a month of the year up to the period, with the person's sums of that month.</summary>
    public DataTable FillFormF3001001(long firm, string ipn, DateTime period, string charcode)
    {
      DataTable table = new DataTable("TAB1");
      table.Columns.Add("MONTH", typeof(int));
      for (DateTime month = YearStart(period); month <= period; month = month.AddMonths(1))
      {
        DataTable sums = LineSums(firm, charcode, month, month, 0, ipn);
        if (sums.Rows.Count == 0)
          continue;
        DataRow row = PutLines(table.NewRow(), sums);
        row["MONTH"] = month.Month;
        table.Rows.Add(row);
      }
      return table;
    }
  }
}
