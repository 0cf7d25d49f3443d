using System;
using System.Data;

namespace PayPublishedObjects.Calculation
{
  public class CalcService
  {
    public static double FrmSum(double val, int digit)
    {
      double fRetSum;
      double el = 0.01;
      string fm = "{0:0.00}";
      try
      {
        if (digit > 0)
        {
          fm = string.Empty;
          for (int i = 0; i < digit; i++) fm += "0";
          fm = "{0:0." + fm + "}";
          // The nudge is 0.01 of the last kept digit, e.g. 0.00001 for digits 3, to push binary
          // near-midpoints upward before the format rounds.
          el = System.Math.Pow(0.1, digit) * 0.01;
        }
        fRetSum = double.Parse(string.Format(fm, val + el));
      }
      catch
      {
        fRetSum = System.Math.Round(val, digit);
      }
      return fRetSum;
    }
    public static double FrmSum(string val, int digit)
    {
      return CalcService.FrmSum(double.Parse(val), digit);
    }
    public static double RoundEx(double value, int digits)
    {
      // Going through decimal avoids binary representation error, so 2.675 rounds to 2.68.
      return (double)System.Math.Round(System.Convert.ToDecimal(value), digits, MidpointRounding.AwayFromZero);
    }
    /// <summary>
    ///  Метод упрощённого округления
    ///  после 0.5 округляет в большую сторону
    /// </summary>
    public static double RoundEx(double value, int digits,bool stat)
    {
      if (digits < 0) return value;
      double retval = 0;
      string s = value < 0 ? "-" : "";
      if (System.Math.Abs(value + 0.000001) < 0.0001)
        return retval;
      try
      {
        string svalue = (value > 0) ? value.ToString() : (-value).ToString();
        int l = svalue.Length;
        // Only a comma decimal separator is recognised. Under a culture that prints a dot, pz
        // stays -1 and the value comes back unrounded.
        int pz = svalue.IndexOf(",");

        if (pz == -1) return value;
        string scel = svalue.Substring(0, pz);
        string sdr = svalue.Substring(pz + 1, l - pz - 1);
        l = sdr.Length;
        if (l <= digits) return value;
        int m = 0;
        int g = 0;
        // The carry is propagated from the last fractional digit up to the first dropped one. For
        // 2.445 with digits 1: 5 gives m=1, then 4+1=5 gives m=1, so the result is 2.5.
        for (int i = l; i > digits; i--)
        {
          g = int.Parse(sdr[i - 1].ToString()) + m;
          m = (g >= 5) ? 1 : 0;
        }
        if (stat)
        {
          // With stat set, a final dropped digit of exactly 5 (after carry) rounds down instead of
          // up.
          if (g == 5) m = 0;
        }
        double scels = double.Parse(scel);
        if (digits == 0)
          svalue = s + string.Format("{0:0.0}", scels + m);
        else if (digits == 1)
        {
          sdr = sdr.Substring(0, digits);
          double t = double.Parse(sdr);
          t += m;
          // One kept digit: a carry past 9 rolls over into the integer part, e.g. 1.96 becomes
          // 2.0.
          if (t > 9) { t = 0; scel = (scels + 1).ToString(); }
          svalue = s + scel + "," + t.ToString();
        }
        else
        {
          sdr = sdr.Substring(0, digits);
          double t = double.Parse(sdr);
          t += m;
          // A carry past the kept digits rolls over into the integer part too, e.g. 1.996 becomes 2.00.
          if (t >= System.Math.Pow(10, digits)) { t = 0; scel = (scels + 1).ToString(); }
          svalue = s + scel + "," + t.ToString().PadLeft(digits, '0');
        }
        retval = double.Parse(svalue);
      }
      catch {
        // Fallback when the string path fails; the nudge of 0.01 of the last kept digit mirrors FrmSum.
        retval = double.Parse(string.Format("{0:F"+digits.ToString()+"}",value + 0.01 / System.Math.Pow(10, digits)));
      }
      return retval;
    }

    public static string PeriodByDate(DateTime period, string sep)
    {
      return PayInterface.Period.MON_PER_NM[period.Month - 1] + sep + period.Year;
    }
    public static string PeriodByDate(DateTime period)
    {
      return PeriodByDate(period, " ");
    }

    
    public static DataTable CloneTab(DataTable tab)
    {
      if (tab == null) return null;
      DataTable retval = tab.Clone();
      foreach (DataRow dr in tab.Rows)
      {
        DataRow row = retval.NewRow();
        foreach (DataColumn dc in tab.Columns)
         row[dc.ColumnName] = dr[dc.ColumnName];
        row.Table.Rows.Add(row);
        // Accepting after each add leaves every copied row Unchanged rather than Added.
        row.Table.AcceptChanges();
      }
      return retval;
    }
  }
}
