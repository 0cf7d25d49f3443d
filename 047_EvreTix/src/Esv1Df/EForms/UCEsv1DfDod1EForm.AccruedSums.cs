/*
 * Computes the accrued contribution amount for a report row from a base sum, a category code
 * (zoVal) and a payment type, and adds grid, page-count and lifetime handlers for the same form.
 * CalcSumNarah always asks CalcSumNarahFJ3040613 first and returns its result when that helper
 * reports a match; otherwise it picks a rule set by comparing FDocData.FCardData.PERDATE with
 * ZMonthPersValidate date thresholds. Both methods round to two decimals away from zero. The grid
 * handlers share curSortedColumn, curSortIndicator and currentCollName with the rest of the class.
 * ReleaseAllEvent nulls FDocData and visualDoc, so ClearDocument and CalcSumNarah depend on those
 * fields and must run before it.
 */
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using System.Data;
using DevExpress.XtraPrinting;
using System.Linq;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Report.Control;
using MELVILIA.Config;
using MELVILIA.Common;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {
        #region Вычисление Сумма_нараховано
        /// <summary>
        /// Returns SUM_MAX times a rate chosen by period, PAY_TP and zoVal, rounded to two
        /// decimals; a combination that no rule matches yields 0. BUDGET_UST and ORG_SP, together
        /// with the members CATPLATNUM, DecrCoef and Prof_Risk_Idx, are read only in the older
        /// period branches.
        /// </summary>
        private decimal CalcSumNarah(decimal SUM_MAX, int zoVal, int PAY_TP, bool BUDGET_UST, bool ORG_SP)
        {
            // The helper takes priority over every date branch, so a code it matches for PAY_TP 0,
            // 1, 10 or 15 gets its 0.22 rate here whatever the period. PAY_TP 15 is handled only
            // by the helper, so if the helper does not match, it falls through and ends at 0.
            if (CalcSumNarahFJ3040613(SUM_MAX, zoVal, PAY_TP, out decimal sumNarah)) return sumNarah;

            #region 04.06.2025 №210
            // Stays 0 when no branch or list matches, and the caller then gets 0.00.
            decimal sum_narah = 0;
            // The thresholds are tested from newest to oldest and the first true comparison wins,
            // so each later branch sees only periods before every threshold tested above it.
            if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2025)
            {
                // From this threshold on, payment types other than 0, 1 and 10 match no rule and
                // produce 0.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    // Tried in order, the first list that holds zoVal sets the rate. Most codes in
                    // this 0.22 list are already matched by CalcSumNarahFJ3040613 for these PAY_TP
                    // values, so only 75, 76, 82 and 83 get their rate here. Example: SUM_MAX
                    // 10000 and zoVal 2 skip the helper and this list, then reach the 0.0841 list
                    // and give 841.00.
                    if (new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63,
                        64, 67, 68, 69, 71, 73, 74, 75, 76, 81, 82, 83 }
                        .Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 2, 32, 36, 43, 66 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41, 38, 37, 44, 77, 79, 80 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45, 78 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;


                }
            }
            #endregion
            #region 04.06.2024 №175
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date04_2024)
            {
                // Same rates as the branch above. The first list lacks 82 and 83, so those codes
                // end at 0 for periods in this range.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    if (new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63,
                        64, 67, 68, 69, 71, 73, 74, 75, 76, 81 }
                        .Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 2, 32, 36, 43, 66 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41, 38, 37, 44, 77, 79, 80 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45, 78 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                }
            }
            #endregion

            #region 01.10.2022 №505
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date10_2022)
            {
                // Compared with the branch above, the first list also lacks 81, but the helper
                // still gives 81 its 0.22 rate before this point.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    if (new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63,
                        64, 67, 68, 69, 71, 73, 74, 75, 76}
                        .Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 2, 32, 36, 43, 66}.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41, 38, 37, 44, 77, 79, 80}.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45, 78}.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                }
            }
            #endregion
            #region ПКМУ №1100
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2019)
            {
                // In this range the 0.22 list stops at 64, and codes 77 to 80 are in neither the
                // 0.053 nor the 0.055 list, so those codes yield 0 here.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    if (new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64 }
                        .Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 2, 32, 36, 43, 66 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41, 38, 37, 44 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                }
            }
            #endregion
            #region ПКМУ №1264
            else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
            {
                // Same lists as the branch above, with one addition: when CATPLATNUM is 3, codes
                // 2, 32, 36, 43 and 66 get 0.22 instead of 0.0841.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    // This test must stay ahead of the CATPLATNUM check, and that check must stay
                    // ahead of the plain 0.0841 list. Otherwise a CATPLATNUM of 3 would match the
                    // lower rate first.
                    if (new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64 }
                        .Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (CATPLATNUM == 3 && new List<int> { 2, 32, 36, 43, 66 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 2, 32, 36, 43, 66 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41, 38, 37, 44 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                }
            }
            else if (FDocData.FCardData.PERDATE == ZMonthPersValidate.Date01_2016)
            {
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    if (!BUDGET_UST && !ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (CATPLATNUM == 3 && new List<int> { 2, 32}.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (BUDGET_UST && new List<int> { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (new List<int> { 3 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (CATPLATNUM != 3 && new List<int> { 2, 32 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                    else if (ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.22;
                    else if (PAY_TP != 10)
                    {
                        if (new List<int> { 26 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.22;
                        else if (new List<int> { 38 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (new List<int> { 29 }.Contains(zoVal))
                            sum_narah = SUM_MAX * 0.22m;
                        else if (CATPLATNUM == 3 && new List<int> { 36} .Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.22;
                        else if (CATPLATNUM != 3 && new List<int> { 36}.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.0841;
                        else if (new List<int> { 37 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (new List<int> { 39 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.055;
                        else if (new List<int> { 42 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.22;
                        else if (CATPLATNUM == 3 && new List<int> { 43}.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.22;
                        else if (CATPLATNUM != 3 && new List<int> { 43 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.0841;
                        else if (new List<int> { 44 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (new List<int> { 45 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.055;
                    }
                }
            }

            else
            {
                // Oldest rules. The rate depends on BUDGET_UST, ORG_SP and CATPLATNUM as well as
                // zoVal, and payment types 2 and 3 get rules of their own. For PAY_TP 0, 1 and 10
                // the higher rates are scaled by DecrCoef when it is below 1.
                if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
                {
                    // When DecrCoef is below 1, the rate times the coefficient is rounded to five
                    // decimals before it multiplies SUM_MAX. Example: Prof_Risk_Idx 0.3622 and
                    // DecrCoef 0.9 give 0.32598, and SUM_MAX 1000 gives 325.98. A coefficient of 1
                    // or more leaves the rate unscaled.
                    if (!BUDGET_UST && !ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round(Prof_Risk_Idx * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * Prof_Risk_Idx;
                    else if (CATPLATNUM == 3 && new List<int> { 2, 32 }.Contains(zoVal))
                        sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round(Prof_Risk_Idx * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * Prof_Risk_Idx;
                    else if (BUDGET_UST && new List<int> { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                        sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.363 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.363;
                    else if (new List<int> { 3 }.Contains(zoVal))
                        sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.4596 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.4596;
                    else if (CATPLATNUM != 3 && new List<int> { 2, 32 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 41 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                    else if (ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                    else if (PAY_TP != 10)
                    {
                        // Reached only for PAY_TP 0 and 1, and only when no outer rule matched.
                        // Order matters here: with ORG_SP set, code 26 skips the 0.347 line and
                        // takes 0.332, and codes 29 and 36 return 0 before any later rule can give
                        // them a rate.
                        if (!ORG_SP && new List<int> { 26}.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.347 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.347;
                        else if (new List<int> { 38}.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (ORG_SP && new List<int> { 26 }.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                        else if (ORG_SP && new List<int> { 29, 36 }.Contains(zoVal))
                            sum_narah = 0;
                        else if (new List<int> { 29 }.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                        else if (CATPLATNUM == 3 && new List<int> { 29, 36 }.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                        else if (CATPLATNUM != 3 && new List<int> { 36 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.0841;
                        else if (new List<int> { 37 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (new List<int> { 39 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.055;
                        else if (new List<int> { 42 }.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                        else if (CATPLATNUM == 3 && new List<int> { 43}.Contains(zoVal))
                            sum_narah = DecrCoef < 1 ? SUM_MAX * Math.Round((decimal)0.332 * DecrCoef, 5, MidpointRounding.AwayFromZero) : SUM_MAX * (decimal)0.332;
                        else if (CATPLATNUM != 3 && new List<int> { 43}.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.0841;
                        else if (new List<int> { 44 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.053;
                        else if (new List<int> { 45 }.Contains(zoVal))
                            sum_narah = SUM_MAX * (decimal)0.055;
                    }
                }
                else if (PAY_TP == 2)
                {
                    // Uses the same kind of rates as the PAY_TP 0, 1 and 10 block, but DecrCoef
                    // never applies, and codes 36, 43, 37, 44, 39, 45, 29 and 42 are tested
                    // directly, without a nested block. With ORG_SP set, code 29 gets 0.332 here
                    // instead of 0.
                    if (!BUDGET_UST && !ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * Prof_Risk_Idx;
                    else if (CATPLATNUM == 3 && new List<int> { 2, 32 }.Contains(zoVal))
                        sum_narah = SUM_MAX * Prof_Risk_Idx;
                    else if (BUDGET_UST && new List<int> { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.363;
                    else if (new List<int> { 3 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.4596;
                    else if (CATPLATNUM != 3 && new List<int> { 2, 32, 43, 36 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 37, 41, 44 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                    else if (!ORG_SP && new List<int> { 26 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.347;
                    else if (new List<int> { 29, 42 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                    else if (ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 26, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                    else if (CATPLATNUM == 3 && new List<int> { 36, 43 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                }
                else if (PAY_TP == 3)
                {
                    // Identical to the PAY_TP 2 rules above, so a change to one block has to be
                    // copied to the other to keep them the same.
                    if (!BUDGET_UST && !ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * Prof_Risk_Idx;
                    else if (CATPLATNUM == 3 && new List<int> { 2, 32 }.Contains(zoVal))
                        sum_narah = SUM_MAX * Prof_Risk_Idx;
                    else if (BUDGET_UST && new List<int> { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.363;
                    else if (new List<int> { 3 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.4596;
                    else if (CATPLATNUM != 3 && new List<int> { 2, 32, 43, 36 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.0841;
                    else if (new List<int> { 27, 30, 37, 41, 44 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.053;
                    else if (new List<int> { 28, 39, 45 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.055;
                    else if (!ORG_SP && new List<int> { 26 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.347;
                    else if (new List<int> { 29, 42 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                    else if (ORG_SP && new List<int> { 1, 10, 11, 12, 13, 14, 25, 26, 47 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                    else if (CATPLATNUM == 3 && new List<int> { 36, 43 }.Contains(zoVal))
                        sum_narah = SUM_MAX * (decimal)0.332;
                }
            }
            #endregion
            // Rounds half away from zero. Example: 0.0841 times 123.45 is 10.382145, which becomes
            // 10.38, and 1234.565 would become 1234.57. The helper's early return above is rounded
            // in the same way.
            sum_narah = Math.Round(sum_narah, 2, MidpointRounding.AwayFromZero);

            return sum_narah;
        }
        #endregion

        #region Вычисление Сумма_нараховано Наказ от 04.06.2013 187 Додаток 3 п.4
        /// <summary>
        /// Returns true and sets SUM_NARAH to SUM_MAX times 0.22 when PAY_TP and zoVal fall in one
        /// of its two fixed lists; otherwise it returns false with SUM_NARAH at 0. The out value is
        /// assigned on every path, so callers may read it even on false.
        /// </summary>
        private bool CalcSumNarahFJ3040613(decimal SUM_MAX, int zoVal, int PAY_TP, out decimal SUM_NARAH)
        {
            // Becomes true only when a list matches, and this flag is what tells CalcSumNarah
            // whether to skip its date branches.
            bool ok = false;
            SUM_NARAH = 0;
            // Payment types 0, 1 and 10 share one list. PAY_TP 15 has a shorter list, and every
            // other type returns false.
            if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
            {
                // Only the single 0.22 rate exists here. Codes outside this list, such as 2, 75 or
                // 82, return false and are left to the period rules in CalcSumNarah.
                if (new[] {1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26,29,42,31,50,51,52,53,54, 55, 56, 57, 58, 59, 60, 61, 62, 63,
                    64, 67, 68, 69, 71, 73, 74, 81 }.Any(zo => zo == zoVal))
                {
                    SUM_NARAH = SUM_MAX * (decimal)0.22;
                    ok = true;
                }
            }
            else if (PAY_TP == 15)
            {
                // For PAY_TP 15 only these codes are accepted. No other path in CalcSumNarah gives
                // PAY_TP 15 a nonzero amount.
                if (new[] { 31, 50, 51, 52, 53, 54 , 55, 56, 57, 58, 59, 60, 61, 62, 63, 67, 68, 73, 74 }.Any(zo => zo == zoVal))
                {
                    SUM_NARAH = SUM_MAX * (decimal)0.22;
                    ok = true;
                }
            }
            // Rounds to two decimals half away from zero. Example: SUM_MAX 1000.03 times 0.22 is
            // 220.0066, which becomes 220.01.
            SUM_NARAH = Math.Round(SUM_NARAH, 2, MidpointRounding.AwayFromZero);

            return ok;
        }
        #endregion


        /// <summary>
        /// Makes repeated header clicks cycle through ascending, descending and then back to the
        /// default CODE order. curSortedColumn and curSortIndicator remember the previous sort
        /// state between events.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            // Nothing is recorded when the band has no sorted column. Only the first sorted column
            // is compared, so the other columns of a multi-column sort are ignored.
            if (e.Band.SortedColumns.Count > 0)
            {
                // Matches the third click on the same column: the previous state was descending
                // and the grid has just flipped the column back to ascending.
                if (curSortedColumn != null &&
                    curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                    e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending &&
                    curSortIndicator == SortIndicator.Descending)
                {
                    // Drops the user's sort and re-sorts the band by the CODE column, so that
                    // column must exist in the band.
                    e.Band.SortedColumns.Clear();
                    e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                    // Clearing the remembered column makes the next click on any header start a
                    // fresh ascending and descending cycle.
                    curSortedColumn = null;
                }
                else
                {
                    // Records the column and direction so the next event can tell whether the
                    // cycle has reached its reset point.
                    curSortedColumn = e.Band.SortedColumns[0];
                    curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
                }
            }
        }

        /// <summary>
        /// Ignores every assigned value, so setting a page count on this form has no effect.
        /// </summary>
        public override int SetPageCount { set {; } }
        private void uGridDocTable_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Keeps only the key of the last edited column, overwriting the previous one on each
            // cell update.
            currentCollName = e.Cell.Column.Key;
        }

        /// <summary>
        /// Saves the grid layout and detaches the row selection handler, then drops the document
        /// references. After this call, CalcSumNarah (when the helper does not match) and
        /// ClearDocument would dereference null fields.
        /// </summary>
        public override void ReleaseAllEvent()
        {
            // Runs first, while the grid and document are still attached, so the current table
            // layout is kept for the next time the form opens.
            _CtrlGrid.SaveView(false, false, true); // Сохраняем вид таблиц

            // Удаляем делегат из события выбора строки таблицы
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);

            // Dropping the field lets the handler and any objects it references be collected.
            selectionChangedEventHandler = null;

            // Nulling these two fields ends the form's hold on the visual document and its data,
            // so nothing may use them after this point.
            visualDoc = null;
            FDocData = null;
        }

        /// <summary>
        /// Очищает документ
        /// </summary>
        public override void ClearDocument()
        {
            // Clears the editable content before the system fields and the document are refreshed,
            // so the refresh starts from an empty form.
            visualDoc.ClearEditable();
            // The system fields are loaded for the current card code, so FDocData must still be
            // set and must not have been released by ReleaseAllEvent.
            DataSet dsSysFields = ObjHelper.GetReps.GetSysFields(FDocData.FCardCode);
            RefreshSysFields(dsSysFields);
            // Runs after the system fields are refreshed, so the rebuilt document shows the fresh
            // system values.
            RefreshDocument();
        }
    }
}
