using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using ZvitInterface;
using ZvitClientInterface.Client;
using static PayData.LicSchet;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// The payroll's hand books as the windows ask them: what kind of pay a code is (by its calculation method), the
    /// server's hot reference books (re-read on demand), the insurance categories, the seniority's percent, the sums of
    /// ranks and titles, and the client's loaded copies of the books a new enterprise clears.
    /// </summary>
    public class Handbooks
    {
        /// <summary>The hand book of the personal accounts (persons), as the reference books number it.</summary>
        private const int PersonsBook = 250;

        private static IPayEnvr PayEnvr
        {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr; }
        }

        /// <summary>
        /// Whether the kind of pay is calculated by the method of the given system kind (or by one that depends on it).
        /// </summary>
        public bool IsVoCalcMethod(VO_NUM method, int cdvo)
        {
            return PayEnvr.IsVo(Globals.CurrentFirm, cdvo, method);
        }

        /// <summary>
        /// Whether the kind of pay is a sick list's (the sick list's or the pregnancy's method).
        /// </summary>
        public bool IsMedVo(int cdvo)
        {
            return PayEnvr.IsMedVo(Globals.CurrentFirm, cdvo);
        }

        public void ReinitHotSpr()
        {
            PayEnvr.InitHotSpr(Globals.CurrentFirm);
        }

        public void ReinitHotSprGlobal()
        {
            PayEnvr.InitHotSprGlobal();
        }

        /// <summary>
        /// The insurance category of the given number in force in the period, from the firm's hot reference books.
        /// </summary>
        public ChevItem GetCatZO(DateTime period, int num)
        {
            return PayEnvr.GetEnvr(Globals.CurrentFirm)._HotSpr.GetChevByNum(period, num);
        }

        /// <summary>
        /// The percent of the person's seniority of the given number: none when the person's seniorities (tab) hold
        /// none of that number begun by the period, else the percent of the scale's bracket the seniority reaches
        /// (IPayUnits.GetLicSeniorityByNum), the one in force in the period.
        /// </summary>
        public double GetPrcSeniority(long idpers, int num, DateTime period, LICSENIORITYDataTable tab)
        {
            bool has = false;
            if (tab != null)
                foreach (LICSENIORITYRow row in tab.Rows)
                    if (row.RowState != DataRowState.Deleted && row[tab.NUMColumn] != DBNull.Value && row.NUM == num
                        && (row[tab.DT_BEGColumn] == DBNull.Value || row.DT_BEG <= period))
                        has = true;
            if (!has)
                return 0;
            IPayUnits units = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            double percent = 0;
            DateTime from = DateTime.MinValue;
            foreach (DataRow bracket in units.GetLicSeniorityByNum(Globals.CurrentFirm, idpers, num).Rows)
            {
                DateTime begin = bracket["DT_BEG"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(bracket["DT_BEG"]);
                if (begin <= period && begin >= from && bracket["RPERCENT"] != DBNull.Value)
                {
                    from = begin;
                    percent = Convert.ToDouble(bracket["RPERCENT"]);
                }
            }
            return percent;
        }

        /// <summary>The sum of the rank (ZRPHBRANK.RSUM), 0 for none.</summary>
        public decimal GetSumRank(int rank)
        {
            return GetSum("ZRPHBRANK", rank);
        }

        /// <summary>The sum of the title (ZRPHBTITLE.RSUM), 0 for none.</summary>
        public decimal GetSumTitle(int title)
        {
            return GetSum("ZRPHBTITLE", title);
        }

        private static decimal GetSum(string book, int code)
        {
            if (code == 0)
                return 0;
            IRefBook refBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            Dictionary<string, object> record = refBook.GetRecord(book, code);
            object sum;
            return record != null && record.TryGetValue("RSUM", out sum) && sum != DBNull.Value ? Convert.ToDecimal(sum) : 0;
        }

        /// <summary>
        /// Drops the client's loaded copy of a hand book the server has just cleared (the persons' book drops the loaded
        /// personal accounts; every book the loaded registers), so the windows read it anew.
        /// </summary>
        public void ClearHB(int dictId)
        {
            if (dictId == PersonsBook)
                Env.Instance().Unit.ZrpLicSchet.Clear();
            Env.Instance().Unit.Clear();
        }

        /// <summary>
        /// Drops the client's loaded calculations (registers, boards, calculation papers, documents).
        /// </summary>
        public void ClearTabCalc()
        {
            Env.Instance().Unit.Clear();
        }
    }
}
