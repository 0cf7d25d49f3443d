using System;
using System.Collections.Generic;
using System.Data;
using PayInterface;
using ZvData;

namespace PayPublishedObjects.Calculation
{
  /// <summary>The tables 5 and 6 of the unified social contribution (ESV) report and its 4DF annex.</summary>
  public partial class CalcZvit
  {
    /// <summary>Table 5 of the month: the persons hired or dismissed in it, and those under civil contracts (kinds of pay 'ЦПХ').</summary>
    public DataTable GetDSTableBody5(long firm, DateTime period) => Body5(firm, period, period);

    public DataTable GetDSTableBody5_H(long firm, DateTime period) => Body5(firm, period, period);

    /// <summary>Table 5 over the three months of the period's quarter.</summary>
    public DataTable GetDSTableBody5_KV(long firm, DateTime period) => Body5(firm, QuarterStart(period), QuarterStart(period).AddMonths(2));

    private DataTable Body5(long firm, DateTime beg, DateTime end)
    {
      DataTable table = new DataTable("TAB1");
      foreach (string name in new[] { "INN", "LN", "NM", "FTN", "START_DT", "END_DT", "UKR_GROMAD", "ZO", "PID", "PID_ZV", "POS", "PNR", "ZKPP", "PROF", "DOG_CPH" })
        table.Columns.Add(name, typeof(object));
      var cph = new List<int>();
      foreach (DataRow vo in db.GetVoByFirmAndCharcode(firm, "ЦПХ").Rows)
        cph.Add(Convert.ToInt32(vo["CODE"]));
      for (DateTime month = beg; month <= end; month = month.AddMonths(1))
        foreach (DataRow src in db.GetFibQryLst5(firm, month, cph, new List<int>(), beg, false).Rows)
        {
          // A date falls into the row only inside the month.
          object start = src["DATEADD"] is DateTime a && a >= month && a <= Period.GetLastDay(month) ? (object)a : DBNull.Value;
          object stop = src["DATEEND"] is DateTime e && e >= month && e <= Period.GetLastDay(month) ? (object)e : DBNull.Value;
          table.Rows.Add(src["NUM"], src["LASTNAME"], src["FIRSTNAME"], src["MIDDLENAME"], start, stop, src["UKR_GROMAD"], src["SPSOST_TYPE"],
            start == DBNull.Value ? DBNull.Value : src["NAKAZPR"], stop == DBNull.Value ? DBNull.Value : src["REASONSZV"],
            src["POST"], src["PROFKP"], src["PROFZKPP"], src["PROFNAME"], src["PART"].ToString() == "1" ? 0 : 1);
        }
      return table;
    }

    public DataTable GetDsTableBodyEv6(long firm, DateTime period) => GetDSTableBodyEV6_H(firm, period, 0);

    /// <summary>
    /// Table 6 of the month, a row a person: SUMTOTAL its payments (VO_TYPE 51), SUMINS its contribution withheld (52),
    /// SUMMAX the base, the total times the decrease coefficient when one is given (coef &gt; 0).
    /// </summary>
    public DataTable GetDSTableBodyEV6_H(long firm, DateTime period, double coef)
    {
      DataTable table = new DataTable("TAB1");
      foreach (string name in new[] { "TN", "INN", "ZO", "ZIC", "PAY_TP", "PAY_MNTH", "PAY_YEAR", "LN", "NM", "FTN", "SUMTOTAL", "SUMMAX", "SUMINS", "OTK", "EXP",
                 "UKR_GROMAD", "KD_NP", "KD_NZP", "KD_PTV", "KD_VP", "NRC", "NEWRM", "SUM_NARAH", "SUM_DIFF" })
        table.Columns.Add(name, typeof(object));
      DataTable persons = new DataTable();
      DB.FillTableNC(persons, "SELECT TN, LASTNAME, FIRSTNAME, MIDDLENAME, SEX, UKR_GROMAD FROM PHYSPERSONS WHERE IDORG = :FIRM", "FIRM", firm);
      var rows = new Dictionary<int, DataRow>();
      foreach (DataRow src in db.QryCalcEv6(firm, 0, period).Rows)
      {
        int tn = Convert.ToInt32(src["TN"]);
        if (!rows.TryGetValue(tn, out DataRow row))
        {
          DataRow pers = persons.Select("TN = " + tn)[0];
          rows[tn] = row = table.Rows.Add(tn, src["NUM"], src["SPSOST_TYPE"], pers["SEX"], 0, period.Month, period.Year, pers["LASTNAME"], pers["FIRSTNAME"],
            pers["MIDDLENAME"], 0.0, 0.0, 0.0, 0, 0, pers["UKR_GROMAD"] == DBNull.Value ? 0 : Convert.ToInt32(pers["UKR_GROMAD"]), 0, 0, 0, 0, DBNull.Value, DBNull.Value, 0.0, 0.0);
        }
        double sum = src["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(src["RSUM"]);
        string column = src["VO_TYPE"].ToString() == "52" ? "SUMINS" : "SUMTOTAL";
        row[column] = (double)row[column] + sum;
      }
      foreach (DataRow row in table.Rows)
      {
        row["SUM_NARAH"] = row["SUMTOTAL"];
        row["SUMMAX"] = coef > 0 ? Math.Round((double)row["SUMTOTAL"] * coef, 2) : row["SUMTOTAL"];
      }
      return table;
    }

    /// <summary>The 4DF annex of the month: the rows of 1DF (FillForm2011) with the month (TAB1_A05).</summary>
    public DataTable FillForm4DF(long firm, DateTime period, List<int> Check, byte flag)
    {
      DataTable table = FillForm2011(firm, period, Check, flag);
      table.Columns.Add("TAB1_A05", typeof(int));
      foreach (DataRow row in table.Rows)
        row["TAB1_A05"] = period.Month;
      return table;
    }
  }
}
