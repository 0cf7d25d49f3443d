using System;
using PayInterface;

namespace PayPublishedObjects.Calculation
{
  public partial class CalcZvit
  {
    /// <summary>The report queries; each CalcZvit (one a call of PayCalcZvit) has its own.</summary>
    private readonly PayCalcZvitDB db = new PayCalcZvitDB();

    /// <summary>The firm's environment, taken by each report method from EnvrManager.</summary>
    private EnvrObjItem _Envr;

    /// <summary>Length of every dSumArr: one place per position (POS) of the used income codes of a period.</summary>
    private const int TMPREPLEN = 100;

    /// <summary>A person of the report, as GetDSTableBodyEV7 reads it from the units' rows.</summary>
    private struct TRepUnitData
    {
      public int iTn;
      public string sName;
      public string sTin;
      public long iIdpers;
      public DateTime dtEmployment;
      public DateTime dtDismiss;
      public string sPasSeries;
      public string sPasNumber;
      public int iType;
      public int proc;
    }

    /// <summary>Tax sums of one month of a person, with its privilege.</summary>
    private struct TTaxIndex
    {
      public int iPrivilage;
      public double dSum;
      public double dSumPrivilage;
      public double dSumHelp;
    }

    /// <summary>One month (accrual and calculation month) of a person: sums by income-code position.</summary>
    private struct TTempReport
    {
      public int iTn;
      public int iDox;
      public int iAccMonth;
      public int iAccYear;
      public int iCalcMonth;
      public int iCalcYear;
      public int iCodePrivilage;
      public double dSum;
      public double dSumTax;
      public double dSumHelp;
      public double[] dSumArr;
    }

    /// <summary>One row of the report's table 1.</summary>
    private struct TRepRecord
    {
      public int TN;
      public int iNpp;
      public string sName;
      public string sTin;
      public string sPasSeries;
      public string sPasNumber;
      public int iDox;
      public int iPrivilage;
      public int iSign;
      public int iBegMonth;
      public int iBegYear;
      public int iEndMonth;
      public int iEndYear;
      public DateTime dtEmployment;
      public DateTime dtDismiss;
      public double dSum3;
      public double dSum31;
      public double dSum4;
      public double dSum41;
    }

    /// <summary>Alimony paid to one recipient (by the recipient's TIN).</summary>
    private struct sAlim
    {
      public double Sum;
      public string Name;
    }
  }
}
