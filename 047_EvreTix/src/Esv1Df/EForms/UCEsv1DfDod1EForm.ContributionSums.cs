/*
 * Recalculates the contribution columns of a grid row when the user edits SUM_TOTAL, SUM_MAX or
 * SUM_DIFF, but only while AutoCalcDocument is on. An edit of SUM_TOTAL is capped into SUM_MAX by
 * CalcSumMax, and from that capped value SUM_NARAH (through CalcSumNarah) and SUM_INS (through
 * CalcSumIns) follow. An edit of SUM_MAX runs only that second stage, and an edit of SUM_DIFF
 * fills SUM_NARAH through CalcSumNarahFromSumDiff, which first tries
 * CalcSumNarahFromSumDiffFJ3040613. Which steps run depends on the row's ZO and PAY_TP codes and
 * on how the card's PERDATE compares with the ZMonthPersValidate date thresholds, and every write
 * stores the written column's name in currentCollName.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitInterface;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {

        #region Обробка подій
        /// <summary>
        /// Dispatches on the key of the edited column, so a row's derived cells are refilled in a
        /// fixed chain: SUM_TOTAL feeds SUM_MAX, and SUM_MAX feeds SUM_NARAH and SUM_INS, while
        /// SUM_DIFF feeds SUM_NARAH directly; edits to any other column change nothing here.
        /// </summary>
        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
            // With automatic calculation off, the user's typed values stay as entered and no
            // dependent cell is touched.
            if (!AutoCalcDocument)
                return;

            // Header, filter and other non-data cells carry no row values to compute from, so they
            // are ignored.
            if (e.Cell.IsDataCell)
            {
                switch (e.Cell.Column.Key)
                {
                    case "SUM_TOTAL":
                        {
                            // int.TryParse leaves 0 when the cell is empty, null or not numeric,
                            // so a missing ZO or PAY_TP is treated as code 0 in every check below.
                            int zoVal = 0;
                            int.TryParse(e.Cell.Row.Cells["ZO"].Value?.ToString(), out zoVal);
                            int payTp = 0;
                            int.TryParse(e.Cell.Row.Cells["PAY_TP"].Value?.ToString(), out payTp);
                            int otkVal = 0;
                            int.TryParse(e.Cell.Row.Cells["OTK"].Value?.ToString(), out otkVal);

                            // The cap date defaults to the document period; only when both
                            // PAY_MNTH and PAY_YEAR are filled does it switch to the first day of
                            // that pay month, e.g. 2025 and 9 give 1 September 2025.
                            DateTime dTime = mnthPersMain.PerDate;
                            if (e.Cell.Row.Cells["PAY_MNTH"].Value != null && e.Cell.Row.Cells["PAY_YEAR"].Value != null)
                                dTime = new DateTime(Convert.ToInt32(e.Cell.Row.Cells["PAY_YEAR"].Value), Convert.ToInt32(e.Cell.Row.Cells["PAY_MNTH"].Value), 1);

                            // SUM_MAX is recomputed unless the card period is on or after
                            // Date05_2015 and ZO is 48 or 49 with PAY_TP neither 3 nor 12; e.g. ZO
                            // 48 with PAY_TP 1 keeps the existing SUM_MAX, while ZO 48 with PAY_TP
                            // 3 recomputes it. A SUM_TOTAL text that does not parse also stops the
                            // whole chain.
                            decimal SUM_TOTAL = 0;
                            // Вирахуємо СУМУ БАЗИ (SUM_MAX)
                            if (decimal.TryParse(e.Cell.Text, out SUM_TOTAL) &&
              !(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015 &&
              (zoVal == (48) ||
              zoVal == (49)) &&
              payTp != (3) &&
              payTp != (12))
              )
                            {
                                // Writing SUM_MAX here and then reading its Text back means the
                                // later steps work from the value as the grid holds it, not from
                                // the local decimal.
                                e.Cell.Row.Cells["SUM_MAX"].Value = CalcSumMax(SUM_TOTAL, zoVal, dTime);
                                currentCollName = "SUM_MAX";

                                // Before Date05_2015 only SUM_MAX is filled; SUM_NARAH and SUM_INS
                                // are left for the user.
                                if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015)
                                {
                                    decimal SUM_MAX = 0;
                                    if (!decimal.TryParse(e.Cell.Row.Cells["SUM_MAX"].Text, out SUM_MAX))
                                        return;
                                    // ORG_TYPE_TELDANEX can equal only one of 1 or 4, so
                                    // BUDGET_UST and ORG_SP are never both true.
                                    bool BUDGET_UST = ORG_TYPE_TELDANEX == 1;
                                    bool ORG_SP = ORG_TYPE_TELDANEX == 4;

                                    // Вирахуємо СУМУ НАРАХОВАНОГО (SUM_NARAH)
                                    if (!(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (payTp == 2 || payTp == 3)))
                                    {
                                        // Reached unless the period is on or after Date01_2016
                                        // with PAY_TP 2 or 3, in which case SUM_NARAH keeps
                                        // whatever value it already had.
                                        decimal sumNarah = 0;
                                        sumNarah = CalcSumNarah(SUM_MAX, zoVal, payTp, BUDGET_UST, ORG_SP);
                                        e.Cell.Row.Cells["SUM_NARAH"].Value = sumNarah;
                                        currentCollName = "SUM_NARAH";
                                    }

                                    // Вирахуємо СУМУ НАРАХОВАНОГО (SUM_INS)
                                    if (!(zoVal == 48 || zoVal == 49) && !(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016))
                                    {
                                        // SUM_INS is filled only for periods before Date01_2016
                                        // and only for ZO codes other than 48 and 49; from
                                        // Date01_2016 on it is never recalculated here.
                                        decimal SUM_INS = 0;
                                        SUM_INS = CalcSumIns(SUM_MAX, zoVal, payTp);
                                        e.Cell.Row.Cells["SUM_INS"].Value = SUM_INS;
                                        currentCollName = "SUM_INS";
                                    }
                                }
                            }
                        }
                        break;
                    // Runs the same SUM_NARAH and SUM_INS steps as the tail of the SUM_TOTAL
                    // branch, so a hand-edited SUM_MAX cascades exactly as a computed one would,
                    // and nothing happens before Date05_2015.
                    case "SUM_MAX":
                        if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015)
                        {
                            int zoVal = 0;
                            // The codes are read from the row of the grid's active cell rather
                            // than from e.Cell.Row.
                            int.TryParse(uGridDocTable.ActiveCell.Row.Cells["ZO"].Value?.ToString(), out zoVal);
                            int payTp = 0;
                            int.TryParse(uGridDocTable.ActiveCell.Row.Cells["PAY_TP"].Value?.ToString(), out payTp);
                            int otkVal = 0;
                            int.TryParse(uGridDocTable.ActiveCell.Row.Cells["OTK"].Value?.ToString(), out otkVal);
                            decimal SUM_MAX = 0;
                            // A SUM_MAX that does not parse as a decimal stops the handler and
                            // leaves SUM_NARAH and SUM_INS unchanged.
                            if (!decimal.TryParse(e.Cell.Row.Cells["SUM_MAX"].Text, out SUM_MAX))
                                return;
                            bool BUDGET_UST = ORG_TYPE_TELDANEX == 1;
                            bool ORG_SP = ORG_TYPE_TELDANEX == 4;

                            // Вирахуємо СУМУ НАРАХОВАНОГО (SUM_NARAH)
                            if (!(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (payTp == 2 || payTp == 3)))
                            {
                                decimal sumNarah = 0;
                                sumNarah = CalcSumNarah(SUM_MAX, zoVal, payTp, BUDGET_UST, ORG_SP);
                                e.Cell.Row.Cells["SUM_NARAH"].Value = sumNarah;
                                currentCollName = "SUM_NARAH";
                            }

                            // Вирахуємо СУМУ НАРАХОВАНОГО (SUM_INS)
                            if (!(zoVal == 48
                                  || zoVal == 49)
                            && !(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016))
                            {
                                decimal SUM_INS = 0;
                                SUM_INS = CalcSumIns(SUM_MAX, zoVal, payTp);
                                e.Cell.Row.Cells["SUM_INS"].Value = SUM_INS;
                                currentCollName = "SUM_INS";
                            }
                        }
                        break;
                    // SUM_DIFF drives SUM_NARAH only from Date05_2015 onward and never touches
                    // SUM_MAX or SUM_INS.
                    case "SUM_DIFF":
                        if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015)
                        {
                            int payTp = 0;
                            int.TryParse(uGridDocTable.ActiveCell.Row.Cells["PAY_TP"].Value?.ToString(), out payTp);
                            int zoVal = 0;
                            int.TryParse(uGridDocTable.ActiveCell.Row.Cells["ZO"].Value?.ToString(), out zoVal);
                            // An empty or unparsable ZO gives 0 and stops the recalculation.
                            if (zoVal != 0)
                            {
                                // Only PAY_TP 13 or 14, or ZO 72 with any PAY_TP, recompute
                                // SUM_NARAH from SUM_DIFF; e.g. ZO 1 with PAY_TP 0 leaves
                                // SUM_NARAH as it is.
                                if (payTp == 13 || payTp == 14 || zoVal == 72)
                                {
                                    decimal SUM_DIFF = 0;
                                    decimal SUM_NARAH = 0;
                                    if (!decimal.TryParse(e.Cell.Row.Cells["SUM_DIFF"].Text, out SUM_DIFF))
                                        return;
                                    bool BUDGET_UST = ORG_TYPE_TELDANEX == 1;
                                    bool ORG_SP = ORG_TYPE_TELDANEX == 4;
                                    SUM_NARAH = CalcSumNarahFromSumDiff(SUM_DIFF, zoVal, payTp, BUDGET_UST, ORG_SP);
                                    e.Cell.Row.Cells["SUM_NARAH"].Value = SUM_NARAH;
                                    currentCollName = "SUM_NARAH";
                                }
                            }
                        }
                        break;
                }
            }
        }

        #endregion

        #region Методи
        /// <summary>Вирахування базової суми загального місячного доходу</summary>
        /// <param name="SUM_TOTAL">Сума сукупного доходу з цього місяця.</param>
        /// <param name="zoVal">Код категорії застрахованої особи.</param>
        /// <returns></returns>
        private decimal CalcSumMax(decimal SUM_TOTAL, int zoVal, DateTime dTime)
        {
            // Caps SUM_TOTAL at a monthly maximum that comes from MonthPersMain.GetMaxSum for the
            // given date, except that the ZO codes in the list below get a fixed cap from the two
            // date thresholds onward; e.g. ZO 31 with dTime in February 2026 and SUM_TOTAL 150000
            // returns 129705, while SUM_TOTAL 90000 returns 90000 unchanged.
            decimal result = 0;

            int MaxSum = MonthPersMain.GetMaxSum(dTime);

            // The later threshold is tested first, so a date on or after 1 January 2026 never
            // falls into the 1 August 2025 branch.
            if (dTime >= new DateTime(2026, 1, 1))
            {
                if (new List<int>() { 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 67, 68, 73, 74, 81 }.Contains(zoVal))
                {
                    MaxSum = 129705;
                }
            }
            else if (dTime >= new DateTime(2025, 8, 1))
            {
                if (new List<int>() { 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 67, 68, 73, 74, 81 }.Contains(zoVal))
                {
                    MaxSum = 120000;
                }
            }

            // A total equal to the cap is returned as is; only a larger total is cut down, and a
            // negative total passes through unchanged.
            if (SUM_TOTAL <= MaxSum)
            {
                result = SUM_TOTAL;
            }
            else
            {
                result = MaxSum;
            }

            return result;
        }

        /// <summary>Вирахування суми ЄВ</summary>
        /// <returns>Сума ЄВ</returns>
        private decimal CalcSumIns(decimal SUM_MAX, int zoVal, int PAY_TP)
        {
            // Picks a rate from PAY_TP and the ZO group, multiplies SUM_MAX by it and rounds to
            // kopecks; any PAY_TP other than 0, 1, 2, 3 or 10, or a ZO in no list, yields 0.
            decimal sumIns = 0;
            // For PAY_TP 10 the ZO groups 26, 38 and 29, 36, 37, 39, 42, 43, 44, 45 are excluded
            // and give 0, while PAY_TP 0 and 1 apply all groups.
            if (PAY_TP == 0
    || PAY_TP == 1
    || PAY_TP == 10)
            {
                if (new List<int>() { 1, 2, 10, 11, 12, 13, 14, 27, 28, 41, 46, 47 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.036m;
                }
                else if (new List<int>() { 30 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.0285m;
                }
                else if (new List<int>() { 3, 25, 32 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.061m;
                }
                else if (new List<int>() { 26, 38 }.Contains(zoVal) && PAY_TP != 10)
                {
                    sumIns = SUM_MAX * 0.026m;
                }
                // This is a separate if rather than else if, but no code in its list appears in
                // the earlier lists, so it never overwrites a rate chosen above.
                if (new List<int>() { 29, 36, 37, 39, 42, 43, 44, 45 }.Contains(zoVal) && PAY_TP != 10)
                {
                    sumIns = SUM_MAX * 0.02m;
                }
            }
            else if (PAY_TP == 2)
            {
                if (new List<int>() { 1, 2, 10, 11, 12, 13, 14, 27, 28, 41, 46, 47 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.036m;
                }
                else if (new List<int>() { 30 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.0285m;
                }
                else if (new List<int>() { 3, 25, 32 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.061m;
                }
                else if (new List<int>() { 26, 38 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.026m;
                }
                else if (new List<int>() { 29, 36, 37, 39, 42, 43, 44, 45 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.02m;
                }
            }
            else if (PAY_TP == 3)
            {
                if (new List<int>() { 1, 2, 10, 11, 12, 13, 14, 27, 28, 41, 46, 47 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.036m;
                }
                else if (new List<int>() { 30 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.0285m;
                }
                else if (new List<int>() { 3, 25, 32 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.061m;
                }
                else if (new List<int>() { 26, 38 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.026m;
                }
                else if (new List<int>() { 29, 36, 37, 39, 42, 43, 44, 45 }.Contains(zoVal))
                {
                    sumIns = SUM_MAX * 0.02m;

                }
            }
            // MidpointRounding.AwayFromZero sends exact halves up, e.g. SUM_MAX 1006.25 at 0.02
            // gives 20.125, which becomes 20.13 instead of the banker's 20.12.
            sumIns = Math.Round(sumIns, 2, MidpointRounding.AwayFromZero);
            return sumIns;
        }

        /// <summary>Додатково обчислюємо Суму Нарахованого через FJ3040613.
        /// У разі виконання обчислення повертається true</summary>
        /// <param name="SUM_DIFF">Сума для обчислення</param>
        /// <param name="zoVal">Код категорії застрахованої особи</param>
        /// <param name="SUM_NARAH">Результат обчислення</param>
        /// <returns>Повертає  true або false</returns>
        private bool CalcSumNarahFromSumDiffFJ3040613(decimal SUM_DIFF, int zoVal, int PAY_TP, out decimal SUM_NARAH)
        {
            // Applies the flat 0.22 rate in two cases only: ZO 72 with PAY_TP 0, 2 or 3, or PAY_TP
            // 13 or 14 with a ZO from the list or ZO 36 when CATPLATNUM is 3; e.g. SUM_DIFF 1000
            // with ZO 72 and PAY_TP 2 gives 220.00 and returns true.
            bool calculated = false;

            SUM_NARAH = 0;

            // ZO 72 with PAY_TP 13 or 14 is not in the second list, so it returns false and falls
            // through to the date-based rules of the caller.
            if (PAY_TP == 0 ||
              PAY_TP == 2 ||
              PAY_TP == 3)
            {
                if (zoVal == 72)
                {
                    SUM_NARAH = SUM_DIFF * 0.22m;
                    calculated = true;
                }
            }
            else if (PAY_TP == 13 ||
              PAY_TP == 14)
                if (new List<int>() { 1, 3, 10, 11, 12, 13, 14, 25, 29, 42, 46, 47, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 67, 68, 69, 71, 73, 74, 75, 76 }.Any(zo => zo == zoVal) ||
                (zoVal == 36 && CATPLATNUM == 3))
                {
                    SUM_NARAH = SUM_DIFF * 0.22m;
                    calculated = true;
                }

            // Even when no case matched, SUM_NARAH is set to a rounded 0 so the out value is
            // always assigned.
            SUM_NARAH = Math.Round(SUM_NARAH, 2, MidpointRounding.AwayFromZero);

            return calculated;
        }

        /// <summary>Вирахування суми Нараховано (НАРАХ_ЄС) через SUM_DIFF</summary>
        /// <returns>Сума</returns>
        private decimal CalcSumNarahFromSumDiff(decimal SUM_DIFF, int zoVal, int PAY_TP, bool BUDGET_UST, bool ORG_SP)
        {
            // Tries the flat-rate rule first and returns its already rounded result; otherwise it
            // chooses a multiplier by the card period, newest threshold first, and applies it to
            // SUM_DIFF once at the end.
            decimal sumNarah;

            if (CalcSumNarahFromSumDiffFJ3040613(SUM_DIFF, zoVal, PAY_TP, out sumNarah))
            {
                return sumNarah;
            }
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2019)
            {
                // The same 0.22 multiplier for PAY_TP 13 or 14 with a listed ZO; any other
                // combination from Date01_2019 on yields 0.
                if ((PAY_TP == (13) || PAY_TP == (14)) &&
                    new List<int>() { 1, 3, 10, 11, 12, 13, 14, 25, 29, 42, 46, 47, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63 }.Contains(zoVal))
                {
                    sumNarah = 0.22m;
                }
                else
                    sumNarah = 0;
            }
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
            {
                // Between Date01_2016 and Date01_2019, ZO 36 also qualifies for 0.22 when
                // CATPLATNUM is 3, on top of the listed codes.
                if ((PAY_TP == (13) || PAY_TP == (14)) &&
                    new List<int>() { 1, 3, 10, 11, 12, 13, 14, 25, 29, 42, 46, 47, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63 }.Contains(zoVal))
                {
                    sumNarah = 0.22m;
                }
                else
                if (CATPLATNUM == (3) && (PAY_TP == (13) || PAY_TP == (14)) &&
                    new List<int>() { 36 }.Contains(zoVal))
                {
                    sumNarah = 0.22m;
                }
                else
                    sumNarah = 0;
            }
            else
            {
                // Before Date01_2016 the branches are checked in order and the first match wins: a
                // non-budget, non-SP organisation with a listed ZO takes Prof_Risk_Idx, a budget
                // one 0.363, ZO 3 takes 0.4596 whatever the organisation type, and the remaining
                // cases take 0.332; e.g. a budget organisation with ZO 1 and SUM_DIFF 1000 gives
                // 363.00. ZO 46 is only in the first list, so for a budget or SP organisation it
                // yields 0.
                if ((BUDGET_UST == false) && (ORG_SP == false) &&
                    new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                {
                    sumNarah = Prof_Risk_Idx;
                }
                else if (BUDGET_UST == true &&
                    new List<int>() { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                {
                    sumNarah = 0.363m;
                }
                else
                if (new List<int>() { 3 }.Contains(zoVal))
                {
                    sumNarah = 0.4596m;
                }
                else
                if (ORG_SP == true &&
                    new List<int>() { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                {
                    sumNarah = 0.332m;
                }
                else
                if (new List<int>() { 29, 42 }.Contains(zoVal))
                {
                    sumNarah = 0.332m;
                }
                else
                if (CATPLATNUM == (3) &&
                    new List<int>() { 36 }.Contains(zoVal))
                {
                    sumNarah = 0.332m;
                }
                else
                    sumNarah = 0;
            }

            // Here sumNarah holds a multiplier, not an amount, so the product is the accrued sum,
            // rounded to two places with halves away from zero.
            decimal checkVal = SUM_DIFF * sumNarah;
            decimal result = Math.Round(checkVal, 2, MidpointRounding.AwayFromZero);

            return result;
        }

        #endregion
    }
}
