using System;
using System.Collections.Generic;
using System.Data;
using PayInterface;
using ZvData;

namespace PayPublishedObjects.Calculation
{
  /// <summary>The certificates of one person (KD, PD forms) and the lists of the firm's persons and accruals.</summary>
  public partial class CalcZvit
  {
    public DataTable GetPersInfoById(long idpers) => db.GetPersInfoById(idpers);

    public DataTable GetPesonAddress(long idpers, int addressType) => db.GetPesonAddress(idpers, addressType);

    public DataTable GetTablePD012402(long idpers, int codeDeducate, DateTime dtBeg, DateTime dtEnd) => db.FillTab1PD012402(dtBeg, dtEnd, idpers, codeDeducate);

    /// <summary>The firm's persons not dismissed (the list of KD000701's and KD000801's TAB1).</summary>
    public DataTable GetTableKD000701TAB1(long firm) => db.GetPersInfo(firm);

    public DataTable GetTableKD000801TAB1(long firm) => db.GetPersInfo(firm);

    public DataTable GetTableKD000901Main(long firm, long idpers) => db.GetPersInfo(idpers, firm);

    /// <summary>The person's seniority (KD000201's TAB5).</summary>
    public DataTable GetTableKD000201TAB5(long firm, long idpers) => db.GetPesonSeniority(idpers);

    /// <summary>The accrual (ZRPCALCVO code) with its person, and the firm's name (FIRM_NAME).</summary>
    public DataTable FillFormPD030304(long firm, string firmName, int codeVO)
    {
      DataTable table = db.GetVOInfoByCodeVO(codeVO);
      table.Columns.Add("FIRM_NAME", typeof(string));
      foreach (DataRow row in table.Rows)
        row["FIRM_NAME"] = firmName;
      return table;
    }

    /// <summary>C11001's TAB1: the accruals of the period of the kinds of pay of the form's line 1, with their persons.</summary>
    public List<DataTable> FillFormC11001(long firm, DateTime period, string charcode)
    {
      var codes = new List<int>();
      foreach (DataRow row in db.FillDsFromCfg(firm, charcode, 1).Rows)
        codes.Add(Convert.ToInt32(row["CDVO"]));
      DataTable table = db.GetVOInfo(firm, period, codes);
      table.TableName = "TAB1";
      return new List<DataTable> { table };
    }

    /// <summary>C11002's TAB1: the given accruals (ZRPCALCVO code) with the amounts given for them.</summary>
    public DataTable FillFormC11002(Dictionary<int, double> listVo)
    {
      DataTable table = new DataTable("TAB1");
      foreach (KeyValuePair<int, double> vo in listVo)
      {
        DataTable info = db.GetVOInfoByCodeVO(vo.Key);
        foreach (DataRow row in info.Rows)
          row["RSUM"] = vo.Value;
        table.Merge(info);
      }
      return table;
    }

    /// <summary>
    /// KD000101 (and KD000201's MAIN): the person's N3 name, N5 birth date, N6 tax number, N7 hiring and N8 dismissal
    /// date, N38 post, NAKAZZV, with the sums of the form's lines (N+line) from the year's start; all of N1..N56 present.
    /// </summary>
    public DataTable FillFormKD000101(long firm, DateTime period, string charcode, long idpers)
    {
      DataTable table = new DataTable("MAIN");
      for (int n = 1; n <= 56; n++)
        table.Columns.Add("N" + n, typeof(object));
      table.Columns.Add("NAKAZZV", typeof(object));
      foreach (DataRow pers in db.GetPersInfoById(idpers).Rows)
      {
        DataRow row = PutLines(table.NewRow(), LineSums(firm, charcode, YearStart(period), period, idpers));
        row["N3"] = pers["NAME"];
        row["N5"] = pers["BIRTHDATE"];
        row["N6"] = pers["NUM"];
        row["N7"] = pers["DATEADD"];
        row["N8"] = pers["DATEEND"];
        row["NAKAZZV"] = pers["NAKAZZV"];
        foreach (DataRow post in db.GetPersInfo(idpers, firm).Rows)
          row["N38"] = post["POSNAME"];
        table.Rows.Add(row);
      }
      return table;
    }

    public DataTable FillFormKD000201(long firm, DateTime period, string charcode, long idpers) => FillFormKD000101(firm, period, charcode, idpers);

    /// <summary>KD000201's TAB6: a row a month of the year up to the period: TAB6_A1 the month, TAB6_A4 the payments (VO_TYPE 51),
    /// TAB6_A5 the contribution withheld (52), DAYS the days paid.</summary>
    public DataTable GetTableKD000201TAB6(long firm, DateTime period, long idpers)
    {
      DataTable table = new DataTable("TAB6");
      DB.FillTableNC(table, @"SELECT cv.DT_RP AS TAB6_A1, SUM(CASE WHEN cv.VO_TYPE = 51 THEN cv.RSUM ELSE 0 END) AS TAB6_A4,
            SUM(CASE WHEN cv.VO_TYPE = 52 THEN cv.RSUM ELSE 0 END) AS TAB6_A5, SUM(CASE WHEN cv.VO_TYPE = 51 THEN cv.DAYS ELSE 0 END) AS DAYS
            FROM ZRPCALCVO cv JOIN PHYSPERSONS ph ON ph.CODE = cv.IDPERS
            WHERE ph.IDORG = :FIRM AND cv.IDPERS = :IDPERS AND cv.DT_RP >= :BEG AND cv.DT_RP <= :END GROUP BY cv.DT_RP ORDER BY cv.DT_RP",
        "FIRM", firm, "IDPERS", idpers, "BEG", YearStart(period), "END", Period.GetLastDay(period));
      return table;
    }
  }
}
