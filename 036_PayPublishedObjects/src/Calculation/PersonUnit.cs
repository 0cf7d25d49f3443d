/*
 * Builds, for one person in one firm's environment, the item sets that the payroll calculation
 * works from: charges, deductions, funds, seniority, individual prices, privileges and insurance
 * categories. Charges and deductions merge firm-wide board entries, made from VOs valid at the
 * period, with the person's own records from envr._Units. A personal record with IsUncheck == 1
 * switches off the board entry of the same VO, and for charges optional dop_charge groups are
 * appended when none of their autoadd VOs is already active. GetCalculateVo filters and orders
 * charges with SortCharge, orders deductions with SortDeducate, and converts both to LicVoItem,
 * while IsCalcBoardVO and GetCalcBoardVO narrow the same charge sets to board-calculated VOs
 * active in a month-long window. Overloads taking a firm first fetch the environment from the
 * EnvrManager singleton.
 */
using PayInterface;
using PayInterface.Units;

namespace PayPublishedObjects.Calculation
{
    using System;
    using System.Collections.Generic;

    using PayPublishedObjects.Envr;

    /// <summary>
    /// Класс для работы с условиями выполения расчета зarплаты для физ лица
    /// </summary>
    public class PersonUnit
    {
        /// <summary>
        /// Parameter number passed to GetParamAsBool with a VO code, and the VOs where it reads
        /// true are handled as board-calculated. The syspayment overload of GetPersonCharge skips
        /// their board entries unless the VO is the syspayment one. The int overload creates board
        /// entries only for them. IsCalcBoardVO and GetCalcBoardVO keep only entries of such VOs.
        /// </summary>
        private const short GLOBAL_USE_BOARD_CALC = 300;

        /// <summary>
        /// Формируем merge выражений для данного физ лица
        /// </summary>
        /// <param name="envr">выполняем для данного предприятия</param>
        /// <param name="idpers">id физ лица</param>
        public Dictionary<int, PayInterface.Units.LicChargeItem> GetPersonCharge(PayInterface.EnvrObjItem envr, long idpers, long syspayment,
            Dictionary<PayInterface.Envr.VO_NUM, List< PayInterface.Units.LicChargeItem>> dop_charge)
        {
            // Returns null when there is no environment, before the period parameter is read.
            if (envr == null)
                return null;
            // The period is the environment's PARAM_PERIOD value as text. DateTime.Parse reads it
            // with the current culture and throws FormatException on text it cannot read, so this
            // overload needs that parameter set.
            DateTime period = DateTime.Parse(envr._Params.GetParamValue(PayInterface.PARAM_NDX.PARAM_PERIOD, false));
            // Delegates with the parsed period, so board entries and the dop_charge date checks
            // both use the stored period.
            return this.GetPersonCharge(envr, idpers, syspayment, period, dop_charge);
        }

        /// <summary>
        /// Формируем merge выражений для данного физ лица
        /// </summary>
        /// <param name="envr">выполняем для данного предприятия</param>
        /// <param name="idpers">id физ лица</param>
        public Dictionary<int, PayInterface.Units.LicChargeItem>  GetPersonCharge(PayInterface.EnvrObjItem envr, long idpers, long syspayment, DateTime period,
            Dictionary<PayInterface.Envr.VO_NUM, List< PayInterface.Units.LicChargeItem>> dop_charge)
        {
            // Result keys count up from 1 in insertion order: board entries first, then the
            // person's own charges, then any dop_charge items. For example, two board VOs, three
            // personal charges and one added group of two items get keys 1 and 2, 3 to 5, and 6
            // and 7. Returns null for a missing environment.
            if (envr == null)
                return null;

            var params_org = envr._Params;
            var units = envr._Units;
            var voList = envr._Vo;
            Dictionary<int, PayInterface.Units.LicChargeItem> person_charge = new Dictionary<int, PayInterface.Units.LicChargeItem>();
            // Holds a second copy of each board entry under the same key. It is only read to find
            // which keys are board entries of a given VO, while Iscalcall is changed on the
            // person_charge copy.
            var pseudoboard = new Dictionary<int, PayInterface.Units.LicChargeItem>();
            var key = 0;
            //добавить начисления по доске
            foreach (var item in voList.TabVos)
            {
                // Board entries come from VOC_RECEIPT VOs with Param1 == 1 whose validity range
                // contains the period. A period equal to DateTime.MinValue yields no board entries
                // at all.
                if ((item.Value.Vo_type == PayInterface.Envr.VO_TYPE.VOC_RECEIPT) && (item.Value.Param1 == 1)
                    && (item.Value.Datebeg <= period) && (item.Value.Dateend >= period) && period != DateTime.MinValue)
                {
                    // A VO whose GLOBAL_USE_BOARD_CALC parameter is true gets a board entry here
                    // only when it is the syspayment VO. Every other qualifying VO gets one.
                    if (!voList.GetParamAsBool(item.Value.Code, GLOBAL_USE_BOARD_CALC) || item.Value.Code == syspayment)
                    {
                        key++;
                        // Board entries use the VO code as both code and Cdvo, pass true as the
                        // second argument where personal records pass false, and carry open dates
                        // (DateTime.MinValue), zero amounts, graphic 0 and Iscalcall true. This
                        // makes them active for any period until switched off below.
                        person_charge.Add(key, new PayInterface.Units.LicChargeItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                            DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, 0, 0, 0, true, false, 0));
                        pseudoboard.Add(key, new PayInterface.Units.LicChargeItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                            DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, 0, 0, 0, true, false, 0));
                    }
                }
            }
            // Only the person's records whose Cdvo resolves to a known VO are taken, and the
            // others are dropped without notice.
            foreach (var item in units.TabLicCharge)
            {
                if (item.Value.Idpers == idpers && (voList.GetVo(item.Value.Cdvo) != null))
                {
                    // A personal record flagged IsUncheck == 1 turns off every board entry of the
                    // same VO. The loop reaches all of them because board keys are exactly 1 to
                    // pseudoboard.Count, as the board loop ran before any other key was used.
                    if (item.Value.IsUncheck == 1)
                    {
                        for (int i = 1; i <= pseudoboard.Count; i++)
                        {
                            if (pseudoboard.ContainsKey(i) && (pseudoboard[i].Cdvo == item.Value.Cdvo))
                                person_charge[i].Iscalcall = false;
                        }
                    }
                    key++;
                    // The personal record is copied field by field into a new LicChargeItem and
                    // added after the board entries, so a board entry and a personal record of one
                    // VO can both be present.
                    person_charge.Add(key, new PayInterface.Units.LicChargeItem((long)item.Value.Code, false, item.Value.Cdvo, item.Value.Idpers,
                        item.Value.Dt_beg, item.Value.Dt_end, item.Value.Class_vo, item.Value.Days, item.Value.Hours, item.Value.Percent, item.Value.Rsum, item.Value.Account, item.Value.Graphic,
                        item.Value.Filltn, item.Value.Intt, item.Value.Iscalcall, item.Value.Autoadd, item.Value.IsUncheck));
                }
            }

            // Each dop_charge group is added whole or not at all. It is skipped when one of its
            // items is marked Autoadd and shares Cdvo with an entry already active at the period:
            // Dt_beg not after it, and Dt_end not before it or open. Board entries, with their
            // open dates, count as active here.
            if (dop_charge != null)
            {
                foreach (var item in dop_charge)
                {
                    // The flag is reset for each group, so one group being skipped does not affect
                    // the next.
                    bool dvo_find = false;
                    foreach (var item_charge in item.Value)
                    {
                        foreach (var item_person_charge in person_charge)
                        {
                            if ((item_person_charge.Value.Cdvo == item_charge.Cdvo) && item_charge.Autoadd
                                && (item_person_charge.Value.Dt_beg <= period) && ((item_person_charge.Value.Dt_end >= period) || (item_person_charge.Value.Dt_end == DateTime.MinValue))
                                && period != DateTime.MinValue)
                            {
                                dvo_find = true;
                                // This break leaves only the scan of person_charge. Later items of
                                // the group are still checked, but dvo_find cannot go back to
                                // false.
                                break;
                            }
                        }
                    }
                    if (dvo_find == false)
                    {

                        foreach(var item_for_dvo in item.Value)
                        {
                            key++;
                            // Group items are added as the same LicChargeItem instances held in
                            // dop_charge, not copies, under keys that continue the count.
                            person_charge.Add(key, item_for_dvo);
                        }
                    }
                }
            }

            return person_charge;
        }


        /// <summary>
        /// Формируем merge выражений для данного физ лица
        /// </summary>
        /// <param name="firm">выполняем для данного предприятия</param>
        /// <param name="idpers">id физ лица</param>
        public Dictionary<int, PayInterface.Units.LicChargeItem> GetPersonCharge(long firm, long idpers, long syspayment)
        {
            // If GetEnvr yields null for the firm, the delegated call returns null.
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonCharge(envr, idpers, syspayment, null);

        }

        /// <summary>
        /// Reports whether the person has at least one active, board-calculated charge of VO cdvo
        /// in the month-long window from period. With syspayment non-zero, charges come from the
        /// syspayment overload, whose board entries have graphic 0. An entry matches if its graphic
        /// equals graphic, or if it is 0 and graphic equals sysgraphic. With syspayment zero, the
        /// int overload stamps board entries with sysgraphic, and graphic must match exactly. The
        /// firm must have an environment, because dt and envr._Vo are used without a null check.
        /// </summary>
        public bool IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period, long cdvo, int graphic)
        {
            bool result = false;
            Dictionary<int, PayInterface.Units.LicChargeItem> dt = null;
            PayInterface.EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            var param_period = period;
            // The window ends a day before the same day of the next month. A period on the first
            // gives the last day of that month, and one on the 15th gives the 14th of the next.
            var dt_period_end = param_period.AddMonths(1).AddDays(-1);
            if (syspayment != 0)
            {
                // The charge set is built on the environment's stored PARAM_PERIOD. The period
                // passed in is used only for the window checks below.
                dt = this.GetPersonCharge(envr, idpers, syspayment, null);
            }
            else
            {
                dt = this.GetPersonCharge(envr, idpers, sysgraphic);
            }
            foreach (var item in dt)
            {
                // Only entries still marked Iscalcall whose VO has GLOBAL_USE_BOARD_CALC set are
                // counted. In the syspayment branch, that leaves personal charges and no board
                // entry other than the syspayment VO's.
                if (item.Value.Cdvo == cdvo && item.Value.Iscalcall && envr._Vo.GetParamAsBool(item.Value.Cdvo, GLOBAL_USE_BOARD_CALC))
                {
                    // Overlap test with the window: an entry counts unless it starts after the
                    // window end or ends before period. DateTime.MinValue on either side means
                    // that side is open.
                    if ((item.Value.Dt_beg == DateTime.MinValue) || !(item.Value.Dt_beg > dt_period_end))
                    {
                        if ((item.Value.Dt_end == DateTime.MinValue) || !(item.Value.Dt_end < period))
                        {
                            // && binds tighter than ||, so this reads as (syspayment != 0 and the
                            // graphic matches or falls back to sysgraphic) or (syspayment == 0 and
                            // the graphic matches exactly).
                            if (syspayment != 0 && (item.Value.Graphic == graphic || (item.Value.Graphic == 0 && graphic == sysgraphic)) ||
                                syspayment == 0 && item.Value.Graphic == graphic)
                            {
                                // The loop keeps going after a match, and the result only records
                                // that one was found.
                                result = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same matching as the bool overload, but returns through dt_beg and dt_end the
        /// span of the matching entries clipped to the window from period to its end. With no
        /// match, both stay at the window bounds. Each match's begin is raised to its Dt_beg when
        /// that is later than period, and its end is lowered to its Dt_end when that is earlier
        /// than the window end. The result is the earliest begin and the latest end over all
        /// matches, so matches on days 10 to 20 and on day 5 to the window end give day 5 to the
        /// window end.
        /// </summary>
        public void IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period, long cdvo, int graphic, out DateTime dt_beg, out DateTime dt_end)
        {
            Dictionary<int, PayInterface.Units.LicChargeItem> dt = null;
            var envr = PayPublishedObjects.Envr.EnvrManager.Instance().GetEnvr(firm);
            var param_period = period;
            var dt_period_end = param_period.AddMonths(1).AddDays(-1);
            dt_beg = period;
            dt_end = dt_period_end;
            List<DateTime> list_dt_beg = new List<DateTime>();
            List<DateTime> list_dt_end = new List<DateTime>();
            if (syspayment != 0)
            {
                dt = this.GetPersonCharge(envr, idpers, syspayment, null);
            }
            else
            {
                // This overload passes sysgraphic to the int overload, so board entries get the
                // system graphic.
                dt = this.GetPersonCharge(envr, idpers, sysgraphic);
            }
            foreach (var item in dt)
            {
                if (item.Value.Cdvo == cdvo && item.Value.Iscalcall && envr._Vo.GetParamAsBool(item.Value.Cdvo, GLOBAL_USE_BOARD_CALC))
                {
                    if ((item.Value.Dt_beg == DateTime.MinValue) || !(item.Value.Dt_beg > dt_period_end))
                    {
                        if ((item.Value.Dt_end == DateTime.MinValue) || !(item.Value.Dt_end < period))
                        {
                            if (syspayment != 0 && (item.Value.Graphic == graphic || (item.Value.Graphic == 0 && graphic == sysgraphic)) ||
                                syspayment == 0 && item.Value.Graphic == graphic)
                            {
                                // Reset to the window bounds for each match, so the clipping of
                                // one entry does not carry into the next.
                                dt_beg = period;
                                dt_end = dt_period_end;
                                if (item.Value.Dt_beg != DateTime.MinValue && item.Value.Dt_beg > period)
                                {
                                    dt_beg = item.Value.Dt_beg;
                                }
                                // An open or later Dt_end leaves the window end in place.
                                if (item.Value.Dt_end != DateTime.MinValue && item.Value.Dt_end < dt_period_end)
                                {
                                    dt_end = item.Value.Dt_end;
                                }
                                // Only distinct dates are kept, since duplicates change neither
                                // the minimum nor the maximum.
                                if (!list_dt_beg.Contains(dt_beg))
                                {
                                    list_dt_beg.Add(dt_beg);
                                }
                                if (!list_dt_end.Contains(dt_end))
                                {
                                    list_dt_end.Add(dt_end);
                                }
                            }
                        }
                    }
                }
            }
            // With one distinct value, dt_beg already holds it from the loop. With several, it
            // becomes the earliest of them.
            if (list_dt_beg.Count > 1)
            {
                foreach (var item in list_dt_beg)
                {
                    dt_beg = dt_beg > item ? item : dt_beg;
                }
            }
            // In the same way, dt_end becomes the latest of the distinct end dates when there are
            // several.
            if (list_dt_end.Count > 1)
            {
                foreach (var item in list_dt_end)
                {
                    dt_end = dt_end < item ? item : dt_end;
                }
            }
        }

        /// <summary>
        /// Returns the person's charges that are still Iscalcall, belong to VOs with
        /// GLOBAL_USE_BOARD_CALC set and overlap the month-long window from period, keeping their
        /// original keys. Charges come from the syspayment overload, built on the stored
        /// PARAM_PERIOD with no dop_charge items, and graphic is not compared.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicChargeItem> GetCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period)
        {
            Dictionary<int, PayInterface.Units.LicChargeItem> result = new Dictionary<int, PayInterface.Units.LicChargeItem>();
            PayInterface.EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            var param_period = period;
            var dt_period_end = param_period.AddMonths(1).AddDays(-1);
            var dt = this.GetPersonCharge(envr, idpers, syspayment, null);
            foreach (var item in dt)
            {
                // Same Iscalcall, board-parameter and window tests as IsCalcBoardVO, without the
                // VO and graphic match.
                if (item.Value.Iscalcall && envr._Vo.GetParamAsBool(item.Value.Cdvo, GLOBAL_USE_BOARD_CALC))
                {
                    if ((item.Value.Dt_beg == DateTime.MinValue) || !(item.Value.Dt_beg > dt_period_end))
                    {
                        if ((item.Value.Dt_end == DateTime.MinValue) || !(item.Value.Dt_end < period))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the syspayment overload, with three differences: board entries are created
        /// only for VOs whose GLOBAL_USE_BOARD_CALC is true, each is stamped with sysgraphic as its
        /// graphic, and no dop_charge groups are added. The period always comes from PARAM_PERIOD
        /// through DateTime.Parse. Keys again run from 1 with board entries first, and a null
        /// environment gives null.
        /// </summary>
        public  Dictionary<int, PayInterface.Units.LicChargeItem> GetPersonCharge(PayInterface.EnvrObjItem envr, long idpers, int sysgraphic)
        {
            if (envr == null)
                return null;

            var params_org = envr._Params;
            var units = envr._Units;
            var voList = envr._Vo;

            Dictionary<int, PayInterface.Units.LicChargeItem> person_charge = new Dictionary<int, PayInterface.Units.LicChargeItem>();
            Dictionary<int, PayInterface.Units.LicChargeItem> pseudoboard = new Dictionary<int, PayInterface.Units.LicChargeItem>();

            DateTime period = DateTime.Parse(params_org.GetParamValue(PayInterface.PARAM_NDX.PARAM_PERIOD, false));
            //добавить начисления по доске
            int key = 0;
            foreach (var item in voList.TabVos)
            {
                if ((item.Value.Vo_type == PayInterface.Envr.VO_TYPE.VOC_RECEIPT) && (item.Value.Param1 == 1)
                    && (item.Value.Datebeg <= period) && (item.Value.Dateend >= period) && period != DateTime.MinValue && voList.GetParamAsBool(item.Value.Code, GLOBAL_USE_BOARD_CALC))
                {
                    // No syspayment exception applies here, so every qualifying board-calculated
                    // VO gets an entry.
                    key++;
                    person_charge.Add(key, new PayInterface.Units.LicChargeItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                        DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, sysgraphic, 0, 0, true, false, 0));
                    pseudoboard.Add(key, new PayInterface.Units.LicChargeItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                        DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, sysgraphic, 0, 0, true, false, 0));
                }
            }
            foreach (var item in units.TabLicCharge)
            {
                if (item.Value.Idpers == idpers && (voList.GetVo(item.Value.Cdvo) != null))
                {
                    if (item.Value.IsUncheck == 1)
                    {
                        // Board keys are 1 to pseudoboard.Count here too, as the board loop runs
                        // before any personal record is added.
                        for (int i = 1; i <= pseudoboard.Count; i++)
                        {
                            if (pseudoboard.ContainsKey(i) && (pseudoboard[i].Cdvo == item.Value.Cdvo))
                                person_charge[i].Iscalcall = false;
                        }
                    }
                    key++;
                    // Personal records keep their own graphic, so only board entries carry
                    // sysgraphic.
                    person_charge.Add(key, new PayInterface.Units.LicChargeItem((long)item.Value.Code, false, item.Value.Cdvo, item.Value.Idpers,
                        item.Value.Dt_beg, item.Value.Dt_end, item.Value.Class_vo, item.Value.Days, item.Value.Hours, item.Value.Percent, item.Value.Rsum, item.Value.Account, item.Value.Graphic,
                        item.Value.Filltn, item.Value.Intt, item.Value.Iscalcall, item.Value.Autoadd, item.Value.IsUncheck));
                }
            }
            return person_charge;
        }

        /// <summary>
        /// Applies the same filter as the five-argument GetCalcBoardVO, but charges come from the
        /// int overload with graphic used as the graphic of board entries.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicChargeItem> GetCalcBoardVO(long firm, long idpers, int graphic, DateTime period)
        {
            PayInterface.EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            var param_period = period;
            var dt_period_end = param_period.AddMonths(1).AddDays(-1);

            // Passing graphic as the int argument picks the int overload, because the first
            // argument is an environment.
            var dt = this.GetPersonCharge(envr, idpers, graphic);

            Dictionary<int, PayInterface.Units.LicChargeItem> result = new Dictionary<int, PayInterface.Units.LicChargeItem>();
            foreach (var item in dt)
            {
                if (item.Value.Iscalcall && envr._Vo.GetParamAsBool(item.Value.Cdvo, GLOBAL_USE_BOARD_CALC))
                {
                    if ((item.Value.Dt_beg == DateTime.MinValue) || !(item.Value.Dt_beg > dt_period_end))
                    {
                        if ((item.Value.Dt_end == DateTime.MinValue) || !(item.Value.Dt_end < period))
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Fetches the firm's environment and delegates. If GetEnvr yields null, the result is
        /// null.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicDeducateItem> GetPersonDeducate(long firm, long idpers)
        {
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonDeducate(envr, idpers);
        }

        /// <summary>
        /// Builds deductions the same way charges are built: board entries for VOC_BOOKKEEPING VOs
        /// with Param1 == 1 valid at PARAM_PERIOD, then the person's own records whose VO is known.
        /// An IsUncheck == 1 record turns off board entries of the same VO. No board-calculation
        /// parameter or graphic is involved. Keys start at 1001, so three board entries and two
        /// personal records get 1001 to 1005. GetCalculateVo merges these with charge keys counting
        /// from 1 into one dictionary whose Add throws on a repeated key.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicDeducateItem> GetPersonDeducate(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var params_org = envr._Params;
            var units = envr._Units;
            var voList = envr._Vo;

            Dictionary<int, PayInterface.Units.LicDeducateItem> person_deducate = new Dictionary<int, PayInterface.Units.LicDeducateItem>();
            Dictionary<int, PayInterface.Units.LicDeducateItem> pseudoboard = new Dictionary<int, PayInterface.Units.LicDeducateItem>();

            DateTime period = DateTime.Parse(params_org.GetParamValue(PayInterface.PARAM_NDX.PARAM_PERIOD, false));
            //добавить начисления по доске
            int key = 1000;
            foreach (var item in voList.TabVos)
            {
                if ((item.Value.Vo_type == PayInterface.Envr.VO_TYPE.VOC_BOOKKEEPING) && (item.Value.Param1 == 1)
                    && (item.Value.Datebeg <= period) && (item.Value.Dateend >= period) && period != DateTime.MinValue)
                {
                    key++;
                    // The 14th argument, true, is the Iscalcall value that IsUncheck records later
                    // clear.
                    person_deducate.Add(key, new PayInterface.Units.LicDeducateItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                        DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, 0, true, String.Empty, String.Empty, 0));
                    pseudoboard.Add(key, new PayInterface.Units.LicDeducateItem(item.Value.Code, true, item.Value.Code, idpers, DateTime.MinValue,
                        DateTime.MinValue, 0, 0, 0, 0, 0, String.Empty, 0, true, String.Empty, String.Empty, 0));
                }
            }
            foreach (var item in units.TabLicDeducate)
            {
                if (item.Value.Idpers == idpers && (voList.GetVo(item.Value.Cdvo) != null))
                {
                    if (item.Value.IsUncheck == 1)
                    {
                        // The loop bounds follow the 1001 start: board keys are 1001 to 1000 +
                        // pseudoboard.Count.
                        for (int i = 1001; i <= 1000 + pseudoboard.Count; i++)
                        {
                            if (pseudoboard.ContainsKey(i) && (pseudoboard[i].Cdvo == item.Value.Cdvo))
                                person_deducate[i].Iscalcall = false;
                        }
                    }
                    key++;
                    // The personal record is copied into a new item and keeps its own Iscalcall
                    // and recipient fields.
                    person_deducate.Add(key,
                        new PayInterface.Units.LicDeducateItem((long)item.Value.Code, false, item.Value.Cdvo, item.Value.Idpers, item.Value.Dt_beg,
                        item.Value.Dt_end, item.Value.Class_vo, item.Value.Days, item.Value.Hours, item.Value.Percent, item.Value.Rsum, item.Value.Account, item.Value.Graphic, item.Value.Iscalcall,
                        item.Value.Tinrecipient, item.Value.Namerecipient, item.Value.IsUncheck));
                }
            }
            return person_deducate;
        }


        public Dictionary<int, PayInterface.Units.LicFundItem> GetPersonFund(long firm, long idpers)
        {
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonFund(envr, idpers);
        }

        /// <summary>
        /// Funds are keyed by fund code rather than by a counter. Every fund whose validity range
        /// contains PARAM_PERIOD is added first with Iscalcall true. A personal record for a fund
        /// already in the dictionary adds no entry and sets that entry's Iscalcall to false;
        /// otherwise the personal record is added under its Cdfd. As a result, a second personal
        /// record for a fund not on the board switches off the first one's entry.
        /// </summary>
        public  Dictionary<int, PayInterface.Units.LicFundItem> GetPersonFund(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var params_org = envr._Params;
            var units = envr._Units;
            var fundList = envr._Funds;
            Dictionary<int, PayInterface.Units.LicFundItem> person_fund = new Dictionary<int, PayInterface.Units.LicFundItem>();
            DateTime period = DateTime.Parse(params_org.GetParamValue(PayInterface.PARAM_NDX.PARAM_PERIOD, false));
            //добавить начисления по доске
            foreach (var item in fundList.TabFunds)
            {
                if ((item.Value.Datebeg <= period) && (item.Value.Dateend >= period) && period != DateTime.MinValue)
                {
                    // Add throws ArgumentException if two funds valid at the period share a code.
                    person_fund.Add(item.Value.Code, new PayInterface.Units.LicFundItem(item.Value.Code, true, item.Value.Code, idpers, true));
                }
            }
            foreach (var item in units.TabLicFunds)
            {
                // Records whose Cdfd is not a known fund are skipped.
                if ((item.Value.Idpers == idpers) && (fundList.GetFund(item.Value.Cdfd) != null))
                {
                    if (person_fund.ContainsKey(item.Value.Cdfd))
                    {
                        person_fund[item.Value.Cdfd].Iscalcall = false;
                    }
                    else
                    {
                        person_fund.Add(item.Value.Cdfd, new PayInterface.Units.LicFundItem(item.Value.Code, false, item.Value.Cdfd, item.Value.Idpers,
                            item.Value.Iscalcall));
                    }
                }
            }
            return person_fund;
        }

        public Dictionary<int, PayInterface.Units.LicSeniorityItem> GetPersonSeniority(long firm, long idpers)
        {
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonSeniority(envr, idpers);
        }

        /// <summary>
        /// Keyed by Cd_seniority. When the person has several records of one seniority kind, only
        /// the first one met while enumerating TabLicSeniority is kept. Each kept record is copied
        /// into a new item, and no period check is made.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicSeniorityItem> GetPersonSeniority(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var units = envr._Units;
            Dictionary<int, PayInterface.Units.LicSeniorityItem> person_seniroty = new Dictionary<int, PayInterface.Units.LicSeniorityItem>();
            foreach (var item in units.TabLicSeniority)
            {
                if (item.Value.Idpers == idpers)
                {
                    if (!person_seniroty.ContainsKey(item.Value.Cd_seniority))
                    {
                        person_seniroty.Add(item.Value.Cd_seniority, 
                            new PayInterface.Units.LicSeniorityItem(item.Value.Code, item.Value.Cd_seniority, item.Value.Idpers, item.Value.Dt_beg, 
                            item.Value.Years, item.Value.Months, item.Value.Days));
                    }
                }
            }
            return person_seniroty;
        }


        public Dictionary<int, PayInterface.Units.LicIndPricesItem> GetPersonIndPrices(long firm, long idpers)
        {
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonIndPrices(envr, idpers);
        }

        /// <summary>
        /// Keyed by record Code using Add, so two of the person's records with the same Code throw
        /// ArgumentException. No date filtering is applied.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicIndPricesItem> GetPersonIndPrices(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var units = envr._Units;
            Dictionary<int, PayInterface.Units.LicIndPricesItem> person_ind_prices = new Dictionary<int, PayInterface.Units.LicIndPricesItem>();
            foreach (var item in units.TabLicIndPrices)
            {
                if (item.Value.Idpers == idpers)
                {
                    person_ind_prices.Add(item.Value.Code, new PayInterface.Units.LicIndPricesItem(item.Value.Code, item.Value.Idpers, item.Value.Dt_beg));
                }
            }
            return person_ind_prices;
        }

        public Dictionary<int, PayInterface.Units.LicPilgiItem> GetPersonPilgi(long firm, long idpers)
        {
            PayInterface.EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonPilgi(envr, idpers);
        }

        /// <summary>
        /// Keyed by record Code. The first record of a code is kept and later ones are skipped, and
        /// no period check is made.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicPilgiItem> GetPersonPilgi(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var units = envr._Units;
            Dictionary<int, PayInterface.Units.LicPilgiItem> person_pilgi = new Dictionary<int, PayInterface.Units.LicPilgiItem>();
            foreach (var item in units.TabLicPilgi)
            {
                if (item.Value.Idpers == idpers)
                {
                    if (!person_pilgi.ContainsKey(item.Value.Code))
                    {
                        person_pilgi.Add(item.Value.Code, new PayInterface.Units.LicPilgiItem(item.Value.Code, item.Value.Cd_priv, item.Value.Idpers, item.Value.Dt_beg, item.Value.Dt_end));
                    }
                }
            }
            return person_pilgi;
        }

        public Dictionary<int, PayInterface.Units.LicCatZoItem> GetPersonCatZo(long firm, long idpers)
        {
            var envr = EnvrManager.Instance().GetEnvr(firm);
            return this.GetPersonCatZo(envr, idpers);
        }

        /// <summary>
        /// Keyed by record Code. The first record of a code is kept with its insurance and
        /// disability fields, later ones are skipped, and no period check is made.
        /// </summary>
        public Dictionary<int, PayInterface.Units.LicCatZoItem> GetPersonCatZo(PayInterface.EnvrObjItem envr, long idpers)
        {
            if (envr == null)
                return null;

            var units = envr._Units;
            Dictionary<int, PayInterface.Units.LicCatZoItem> person_cat_zo = new Dictionary<int, PayInterface.Units.LicCatZoItem>();
            foreach (var item in units.TabLicCatZo)
            {
                if (item.Value.Idpers == idpers)
                {
                    if (!person_cat_zo.ContainsKey(item.Value.Code))
                    {
                        person_cat_zo.Add(item.Value.Code, new PayInterface.Units.LicCatZoItem(item.Value.Code, item.Value.Idpers, item.Value.Ststrax, item.Value.Invalid, item.Value.Dt_beg, item.Value.Dt_end));
                    }
                }
            }
            return person_cat_zo;
        }


        /// <summary>
        /// Combines sorted charges and then sorted deductions into one dictionary of LicVoItem,
        /// keeping each item's key. The order set by SortCharge and SortDeducate is carried only by
        /// insertion order. The int syspayment widens to long for the charge overload. Charges are
        /// built on PARAM_PERIOD, while SortCharge filters on CalcPeriod.
        /// </summary>
        public Dictionary<int, LicVoItem> GetCalculateVo(PayInterface.EnvrObjItem envr, long idpers, int syspayment, Dictionary<PayInterface.Envr.VO_NUM, List< LicChargeItem>> dop_charge)
        {
            Dictionary<int, LicVoItem> lic_vo = new Dictionary<int, LicVoItem>();
            foreach (var item in this.SortCharge(envr, this.GetPersonCharge(envr, idpers, syspayment, dop_charge)))
            {
                // Deduction keys start at 1001, so this Add collides with them only if charge keys
                // reach that far.
                lic_vo.Add(item.Key, item.Value.ToLicVo());
            }
            foreach (var item in this.SortDeducate(envr, this.GetPersonDeducate(envr, idpers)))
            {
                lic_vo.Add(item.Key, item.Value.ToLicVo());
            }
            return lic_vo;
        }

        /// <summary>
        /// Like the other GetCalculateVo, but the period passed in drives the board entries, the
        /// dop_charge checks and SortCharge's filter for charges. Deductions still use
        /// PARAM_PERIOD.
        /// </summary>
        public Dictionary<int, LicVoItem> GetCalculateVo(PayInterface.EnvrObjItem envr, long idpers, int syspayment, DateTime period, Dictionary<PayInterface.Envr.VO_NUM, List< LicChargeItem>> dop_charge)
        {
            Dictionary<int, LicVoItem> lic_vo = new Dictionary<int, LicVoItem>();
            foreach (var item in this.SortCharge(envr, period, this.GetPersonCharge(envr, idpers, syspayment, period, dop_charge)))
            {
                lic_vo.Add(item.Key, item.Value.ToLicVo());
            }
            foreach (var item in this.SortDeducate(envr, this.GetPersonDeducate(envr, idpers)))
            {
                lic_vo.Add(item.Key, item.Value.ToLicVo());
            }

			return lic_vo;
        }

        /// <summary>
        /// Takes the environment's CalcPeriod as the period for filtering.
        /// </summary>
        private Dictionary<int, PayInterface.Units.LicChargeItem> SortCharge(PayInterface.EnvrObjItem envr, Dictionary<int, PayInterface.Units.LicChargeItem> _charge)
        {
			DateTime period = envr._Params.CalcPeriod;
			return this.SortCharge(envr, period, _charge);
		}

		/// <summary>
		/// Drops charges that are not Iscalcall or that do not overlap the span from period to
		/// Period.GetLastDay(period), then orders the rest. With a non-empty LstSortCalcVo, charges
		/// of the time-sheet board VOs and of the VO from GetVoByNum(492) come first, then charges
		/// in LstSortCalcVo order, then everything else. Otherwise, charges of the board-method VOs
		/// come first, then charges outside the VOCGROUP_ALGORITM_BOARD group, and that group's
		/// charges come last. Within each pass, entries keep their order in the filtered
		/// dictionary.
		/// </summary>
		private Dictionary<int, PayInterface.Units.LicChargeItem> SortCharge(EnvrObjItem envr, DateTime period, Dictionary<int, LicChargeItem> _charge)
		{
			var result = new Dictionary<int, PayInterface.Units.LicChargeItem>();

			var dict = new Dictionary<int, PayInterface.Units.LicChargeItem>();


			var dt_period_end = PayInterface.Period.GetLastDay(period);

			foreach (var item in _charge)
			{
				if (item.Value.Iscalcall)
				{
					if ((item.Value.Dt_beg == DateTime.MinValue) || !(item.Value.Dt_beg > dt_period_end))
					{
						// DateTime.MaxValue is accepted as an open end, as well as MinValue.
						if ((item.Value.Dt_end == DateTime.MinValue) || (item.Value.Dt_end == DateTime.MaxValue) || !(item.Value.Dt_end < period))
						{
							dict.Add(item.Key, item.Value);
						}
					}
				}
			}

			if (envr._Vo.LstSortCalcVo.Count != 0)
			{
                List<int> list_dvo = new List<int>();
                // VO codes are collected per method in list order, and that order decides which
                // charges come first.
                list_dvo.AddRange(envr._Vo.GetVoByMethod(PayInterface.Envr.VO_NUM.VOC_BOARD_CALC_TABEL, envr._Methods.GetVOMethods(PayInterface.Envr.VO_NUM.VOC_BOARD_CALC_TABEL)));
				list_dvo.AddRange(envr._Vo.GetVoByMethod(PayInterface.Envr.VO_NUM.VOC_SERVICE_TIME_SHEET_MODIF, envr._Methods.GetVOMethods(PayInterface.Envr.VO_NUM.VOC_SERVICE_TIME_SHEET_MODIF)));
				// GetVoByNum(492) is dereferenced directly, so this branch expects that VO to
				// exist.
				list_dvo.Add(envr._Vo.GetVoByNum(492).Code);

				foreach (var cdvo in list_dvo)
				{
					foreach (var item_charge in dict)
					{
						// ContainsKey stops an entry from being added twice when its VO appears in
						// more than one list.
						if ((item_charge.Value.Cdvo == cdvo) && (!result.ContainsKey(item_charge.Key)))
						{
							result.Add(item_charge.Key, dict[item_charge.Key]);
						}
					}
				}

				foreach (int cdvo in envr._Vo.LstSortCalcVo)
				{
					foreach (var item_charge in dict)
					{
						if ((item_charge.Value.Cdvo == cdvo) && (!result.ContainsKey(item_charge.Key)))
						{
							result.Add(item_charge.Key, dict[item_charge.Key]);
						}
					}
				}

				// Charges of VOs named in neither list go last, in dict order.
				foreach (var item_charge in dict)
				{
					if (!result.ContainsKey(item_charge.Key))
					{
						result.Add(item_charge.Key, dict[item_charge.Key]);
					}
				}
			}
			else
			{
            // Charges of VOs computed by these board methods are placed before all others.
            List<PayInterface.Envr.VO_NUM> list_bord_vid = new List<PayInterface.Envr.VO_NUM>
                {
                    PayInterface.Envr.VO_NUM.VOC_BOARD_CALC_TABEL,
                    PayInterface.Envr.VO_NUM.VOC_BOARD_CALC_YEAR,
                    PayInterface.Envr.VO_NUM.VOC_PAY_YEAR,
                    PayInterface.Envr.VO_NUM.VOC_HOLIDAY_OUR_YEAR,
                    PayInterface.Envr.VO_NUM.VOC_HOLIDAY_MATERNITY,
                    PayInterface.Envr.VO_NUM.VOC_SICKNESS_LIST
                };

			List<PayInterface.Envr.VO_NUM> list_boardnum = new List<PayInterface.Envr.VO_NUM>
            {
                //доска,для исключения из нее отдельных начислений формируем массив
                PayInterface.Envr.VO_NUM.VOCGROUP_ALGORITM_BOARD
            };

			List<int> list_boardvidcalc = new List<int>();
			List<int> list_board_num = new List<int>();

			// A VO returned for several methods adds its code more than once, but ContainsKey
			// below keeps each charge single.
			foreach (var item in list_bord_vid)
            {
				list_boardvidcalc.AddRange(envr._Vo.GetVoByMethod(item, envr._Methods.GetVOMethods(item)));
			}

			foreach (var item in list_boardnum)
			{
				//формируем начисления доски
				list_board_num.AddRange(envr._Vo.GetVoByMethod(item, envr._Methods.GetVOMethods(item)));
			}


			// For example, with A of a board-method VO, B ordinary and C in the algorithm-board
			// group, the result order is A, B, C whatever their input order.
			foreach (var item_charge in list_boardvidcalc)
            {
                foreach (var item in dict)
                {
                    if ((item.Value.Cdvo == item_charge) && (!result.ContainsKey(item.Key)))
                    {
                        result.Add(item.Key, dict[item.Key]);
                    }
                }
            }

            foreach (var item in dict)
            {
                // This pass places everything not yet placed except charges of the algorithm-board
                // group, which the final pass adds at the end.
                if (!result.ContainsKey(item.Key) && (!list_board_num.Contains(item.Value.Cdvo)))
                {
                    result.Add(item.Key, item.Value);
                }
            }

            //затем все остальное
            foreach (var item in dict)
            {
                if (!result.ContainsKey(item.Key))
                {
                    result.Add(item.Key, item.Value);
                }
            }
            }
		return result;
        }

        /// <summary>
        /// Orders deductions in three passes like SortCharge's fallback branch, over a longer list
        /// of board methods that also covers VOC_BALANCE_DEBET and VOC_BOARD_ALL. Unlike
        /// SortCharge, it applies no Iscalcall or date filter, so every input deduction is
        /// returned. A null input makes the first loop throw.
        /// </summary>
        private Dictionary<int, PayInterface.Units.LicDeducateItem> SortDeducate(PayInterface.EnvrObjItem envr, Dictionary<int, PayInterface.Units.LicDeducateItem> deducate)
        {
            Dictionary<int, PayInterface.Units.LicDeducateItem> result = new Dictionary<int, LicDeducateItem>();
            List<PayInterface.Envr.VO_NUM> list_bord_vid = new List<PayInterface.Envr.VO_NUM>();
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_BOARD_TABEL);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_BOARD_YEAR);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_PAY_YEAR);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_HOLIDAY_OUR_YEAR);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_HOLIDAY_MATERNITY);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_DEDUCATE_SICKNESS_LIST);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_BALANCE_DEBET);
            list_bord_vid.Add(PayInterface.Envr.VO_NUM.VOC_BOARD_ALL);

            List<PayInterface.Envr.VO_NUM> list_boardnum = new List<PayInterface.Envr.VO_NUM>();
            //доска,для исключения из нее отдельных начислений формируем массив
            list_boardnum.Add(PayInterface.Envr.VO_NUM.VOCGROUP_ALGORITM_DEDUCATE_BOARD);
            List<int> list_boardvidcalc = new List<int>();
            List<int> list_board_num = new List<int>();

            foreach (var item in list_bord_vid)
            {
                // VO codes are gathered per method in list order, and that order decides which
                // board deductions come first.
                list_boardvidcalc.AddRange(envr._Vo.GetVoByMethod(item, envr._Methods.GetVOMethods(item)));
            }

            foreach (var item in list_boardnum)
            {
                //формируем начисления доски
                list_board_num.AddRange(envr._Vo.GetVoByMethod(item, envr._Methods.GetVOMethods(item)));
            }


            //сначала добавляем все уточняющие организации
            foreach (var item_deducate in list_boardvidcalc)
            {
                foreach (var item in deducate)
                {
                    if ((item.Value.Cdvo == item_deducate) && (!result.ContainsKey(item.Key)))
                    {
                        result.Add(item.Key, deducate[item.Key]);
                    }
                }
            }
            //добавляем собственные отчисления

            foreach (var item in deducate)
            {
                // Deductions of VOCGROUP_ALGORITM_DEDUCATE_BOARD VOs are held back here and placed
                // by the last pass.
                if (!result.ContainsKey(item.Key) && (!list_board_num.Contains(item.Value.Cdvo)))
                {
                    result.Add(item.Key, item.Value);
                }
            }

            //затем все остальное
            foreach (var item in deducate)
            {
                if (!result.ContainsKey(item.Key))
                {
                    result.Add(item.Key, item.Value);
                }
            }
            // The keys are those of the input, so the result has the same key set as deducate,
            // only reordered.
            return result;
        }
    }
}
