/*
 * Pay-calculation helpers that the scripting layer calls on the application object. They format
 * numbers, sum payment-type amounts from calculation sheets into totals with explanation text in
 * _sTmpExplan, and run a payment type's method script through a nested VBExecute. They also
 * compute plan amounts from a personal account that may be overlaid with its historical values,
 * and store seniority figures in script parameters. Nested script runs share Result,
 * VbExecute._Script and ParamsVo with the caller, so each run saves those values first and puts
 * them back afterwards. GetSeniority must run for a given num before GetBegSeniority,
 * GetTimeSeniority or GetPrcSeniority can read that num back.
 */
using System;
using MELVILIA.Config;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using static PayData.LicSchet;
using static PayData.Calculate;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// аналог функции из клипера
        /// </summary>
        /// <param name="val"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public string FrmNum(double val, string format)
        {
            string res = string.Empty;
            // Fallback layout is two fixed decimals, used when no format is passed and when the
            // passed one fails.
            string def_format = "{0:0.00}";
            if (!string.IsNullOrEmpty(format))
            {
                def_format = format;
            }

            // A malformed composite format makes String.Format throw FormatException, so the catch
            // retries with the two-decimal layout instead of failing the script. For example, val
            // 3.456 with a null format gives "3.46".
            try
            {
                res = String.Format(def_format, val);
            }
            catch
            {
                res = String.Format("{0:0.00}", val);
            }

            // Cultures with a comma decimal separator would give "3,46"; the replace makes the
            // result use a dot in every culture.
            res = res.Replace(',', '.');

            return res;
        }

        /// <summary>
        /// аналог функции из клипера
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string FrmDay(int val)
        {
            string res = string.Empty;
            // Values 1 to 9 give "D0" and 10 to 31 give "D". Anything else, including 0, negatives
            // and values above 31, gives an empty string.
            if (val > 0 && val < 10)
            {
                res = "D0";
            }
            else if (val >= 10 && val <= 31)
            {
                res = "D";
            }

            return res;
        }

        /// <summary>
        /// Totals RSUM over the rows by payment-type kind. Accruals (NARAH) are always added,
        /// deductions (UTRYM) are added when type is 4 and subtracted otherwise, and every other
        /// kind is ignored. For example, an accrual of 1000 and a deduction of 200 give 1200 for
        /// type 4 and 800 for any other type.
        /// </summary>
        private double CalcSumVoMonth(DataTable dt, int type, long cdvo_sys)
        {
            int cdvo = 0;
            double val = 0;
            double val1 = 0;
            double rsum_nar = 0;
            string tmp_nar = string.Empty;
            string tmp_otr = string.Empty;

            // A null table, an empty table or a missing CDVO or RSUM column returns 0 before
            // _sTmpExplan is reset, so any earlier explanation text is left in place.
            if (dt == null)
            {
                return val;
            }

            if (dt.Rows.Count == 0 || !dt.Columns.Contains("CDVO") || !dt.Columns.Contains("RSUM"))
            {
                return val;
            }

            _sTmpExplan = string.Empty;

            foreach (DataRow dr in dt.Rows)
            {
                // Values are parsed from their string form, so a non-numeric CDVO or RSUM throws
                // out of this method.
                cdvo = (dr["CDVO"] == DBNull.Value) ? 0 : Int32.Parse(dr["CDVO"].ToString());
                rsum_nar = (dr["RSUM"] == DBNull.Value) ? 0 : Double.Parse(dr["RSUM"].ToString());

                // исключаем вид оплаты из начислений при переносе
                if (cdvo_sys != 0 && Envr._Vo.GetParamAsBool(cdvo, 300))
                {
                    if (cdvo != cdvo_sys)
                    {
                        continue;
                    }
                }

                // Codes with no payment-type entry are skipped and add nothing to the total or the
                // text.
                VoItem vo = Envr._Vo.GetVo(cdvo);

                if (vo == null)
                {
                    continue;
                }

                switch (vo.Vo_type)
                {
                    case PayInterface.Envr.VO_TYPE.NARAH:
                        val1 += rsum_nar;
                        tmp_nar += getExplanItem(vo, rsum_nar);
                        // continue skips the type-dependent sign step below, so accruals are added
                        // whatever type is passed.
                        continue;

                    case PayInterface.Envr.VO_TYPE.UTRYM:
                        break;

                    default:
                        continue;
                }

                if (type == 4)
                {
                    val1 += rsum_nar;
                }
                else
                {
                    val1 -= rsum_nar;
                }

                tmp_otr += getExplanItem(vo, rsum_nar);
            }

            if (!string.IsNullOrEmpty(tmp_nar))
            {
                // The accrual section is written first, and the deduction section is appended
                // after it. Either section is left out when it has no rows.
                _sTmpExplan = "    - Нарахування: \n" + tmp_nar;
            }

            if (!string.IsNullOrEmpty(tmp_otr))
            {
                _sTmpExplan += "    - Утримання: \n" + tmp_otr;
            }

            val = val1;

            return val;
        }

        /// <summary>
        /// Расчитывает сумму видов оплат по таблице вхождений
        /// учитываются только виды оплаты доходов
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        private double CallGetSumVoMonthDox(long person, DateTime period)
        {
            // Loads the person's calculation sheet, keeps only rows whose DT_UP equals period, and
            // works in two passes. The first pass collects an exemption. The second pass walks the
            // table-of-entries entries for the income part of that period and sums the matching
            // rows.
            int id_vo;
            int cdvo_ttl = 0;
            int cdvo_ttl_comp = 0;
            double val1 = 0;
            double rsum = 0;
            double rsum_exmpt = 0;
            double rsum_nar = 0;
            double rsum_otr = 0;
            string tmp_nar = string.Empty;
            string tmp_otr = string.Empty;
            string tmp_all = string.Empty;
            // The calculation service is taken from the environment's service provider. The cast
            // result is used without a null check.
            CALCPAPERDataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetCalcPaper(person, period);
            int part_num = Envr._TableEntriece.GetPartDox(period);
            DateTime dt_dox_period = Envr._TableEntriece.GetPeriodDox(period);

            // The codes of payment types number 39 and 50 are looked up once here. They drive the
            // exemption logic below.
            cdvo_ttl_comp = GetCodeVoByNum(39);
            cdvo_ttl = GetCodeVoByNum(50);

            // отбираем от необлагаемой суммы
            foreach (CALCPAPERRow dr in dt.Rows)
            {
                // A null DT_UP maps to DateTime.MinValue, so such rows never match a real period
                // and are skipped.
                if ((dr[dt.DT_UPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : dr.DT_UP) != period)
                {
                    continue;
                }

                id_vo = (dr[dt.CDVOColumn.ColumnName] == DBNull.Value) ? 0 : dr.CDVO;
                rsum = (dr[dt.RSUMColumn.ColumnName] == DBNull.Value) ? 0 : dr.RSUM;

                if (id_vo == cdvo_ttl_comp)
                {
                    // Each row of the number-39 type adds 2 percent of its sum, rounded by
                    // RoundEx, to the exemption. For example, a row of 500 adds 10.
                    rsum_exmpt += RoundEx(rsum * 0.02);
                }
            }

            foreach (TabEntrVo tevo in Envr._TableEntriece.TabEntrVo)
            {
                // Only entries of the income part that GetPartDox returns for this period are
                // considered.
                if (tevo.Part != part_num)
                {
                    continue;
                }

                // перебираем исчисления
                foreach (CALCPAPERRow dr in dt.Rows)
                {
                    if ((dr[dt.DT_UPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : dr.DT_UP) != period)
                    {
                        continue;
                    }

                    id_vo = (dr[dt.CDVOColumn.ColumnName] == DBNull.Value) ? 0 : dr.CDVO;

                    // Rows of the number-39 type are excluded from the sum itself; they only feed
                    // the exemption.
                    if (id_vo != tevo.CdVo || id_vo == cdvo_ttl_comp)
                    {
                        continue;
                    }

                    rsum = (dr[dt.RSUMColumn.ColumnName] == DBNull.Value) ? 0 : dr.RSUM;

                    // отнимаем не облагаемую сумму
                    if (id_vo == cdvo_ttl)
                    {
                        // The first matching number-50 row is reduced by the whole exemption,
                        // which is then zeroed so later rows of that type are not reduced again.
                        // For example, 3000 with an exemption of 10 counts as 2990.
                        rsum -= rsum_exmpt;
                        rsum_exmpt = 0;
                    }

                    VoItem vo = Envr._Vo.GetVo(id_vo);

                    if (vo == null)
                    {
                        continue;
                    }

                    switch (vo.Vo_type)
                    {
                        case PayInterface.Envr.VO_TYPE.NARAH:
                            val1 += rsum;
                            rsum_nar += rsum;
                            tmp_nar += getExplanItem(vo, rsum);
                            // Accruals always raise the result and skip the deduction handling
                            // below.
                            continue;

                        case PayInterface.Envr.VO_TYPE.UTRYM:
                            break;

                        default:
                            continue;
                    }

                    // Deductions lower the result only for periods before PERIOD_2016. From that
                    // period on, they are only totalled for the explanation text.
                    if (period < PERIOD_2016)
                    {
                        val1 -= rsum;
                    }

                    rsum_otr += rsum;
                    tmp_otr += getExplanItem(vo, rsum);
                }

                // Per-entry text shows accruals minus deductions from the running totals rsum_nar
                // and rsum_otr. These totals, like tmp_nar and tmp_otr, are not reset between
                // entries.
                if (!string.IsNullOrEmpty(tmp_nar) || !string.IsNullOrEmpty(tmp_otr))
                {
                    tmp_all = tmp_all +
                        "    - Дохід: (" + tevo.Subpart + ") " + Envr._HotSpr.GetUseDox(dt_dox_period, tevo.Subpart) + ": " + String.Format("{0:0.00}", rsum_nar - rsum_otr).Replace(",", ".") + "\n" +
                        "      - Таблиця входжень: " + tevo.Part + "." + tevo.Subpart + " " + Envr._TableEntriece.GetPartName(tevo.Part) + "\n";
                }

                if (!string.IsNullOrEmpty(tmp_nar))
                {
                    tmp_all = tmp_all +
                        "      - Нарахування: " + String.Format("{0:0.00}", rsum_nar).Replace(",", ".") + "\n" +
                        tmp_nar;
                }

                if (!string.IsNullOrEmpty(tmp_otr))
                {
                    tmp_all = tmp_all +
                        "      - Утримання: " + String.Format("{0:0.00}", rsum_otr).Replace(",", ".") + "\n" +
                        tmp_otr;
                }
            }

            return val1;
        }

        private string getExplanItem(VoItem vo, double val)
        {
            // 0.0001 is added before two-decimal formatting, so a sum stored just below a half
            // cent still rounds up. For example, 2.345 becomes 2.3451 and prints as "2.35", while
            // -2.345 becomes -2.3449 and prints as "-2.34".
            return "        - " + vo.Charcode + " " + vo.Name + ": " + String.Format("{0:0.00}", val + 0.0001).Replace(",", ".") + "\n";
        }

        /// <summary>
        /// Works out one payment type's amount for the current person. A stored calculation wins
        /// first. Then the parameter-300 checks can stop the run. After that, Param1 picks one of
        /// three ways: run the method script for everyone, run it for a percentage or flagged
        /// entry, or take a fixed sum from the person's list.
        /// </summary>
        private double CallGetSumVo(PayInterface.Envr.VoItem vo, LicVoItem vo_item)
        {
            bool b = false;
            // The payment-type code, as an int, is the key for parameter lookups and the
            // comparisons with the person's payment system.
            int iNum = (int)vo.Code;
            long nRec = 0;
            double val = 0;

            try
            {
                PayInterface.Envr.MethodItem mi = null;
                Logger.LogDebug(methodName, "\n---------- РОЗРАХУНОК СКРИПТА - <розрахунок виду оплати " + vo.Charcode + " " + vo.Name + ">\n");

                CalculateItem calc = Envr._Calculation.GetCalcByCDPost(PayInterface.Envr.CALC_TYPE.CALC_VO, iNum, vo_item.Code, vo_item.Vo_const);

                if (calc != null)
                {
                    // An existing calculation for this code, entry code and constant returns its
                    // stored sum. No script is run and CodeRec is left unchanged.
                    return calc.RSum;
                }

                // b holds parameter 300 of this payment type and is read by every branch below.
                // IDPostVo is cleared before any script can read it.
                b = getParamBool(iNum, 300);
                ParamsVo.SetScriptParam("IDPostVo", 0);

                // b- если человек не получает по данной системе оплаты-прекращаем расчет
                if (b && iNum != Params.iSysPayment)
                {
                    // A parameter-300 type that is not the person's own payment system yields 0.
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: розрахунок не виконується - працівник не розраховується за даною системою оплати\n");
                    return val;
                }

                // если вид оплаты является системой оплат и оплата на основе 
                // непериодического обсчета,то расчет прерываем
                if (vo.Param1 == 1 && b && Params.bIsHandSysPayment)
                {
                    // A parameter-300 type with Param1 1 yields 0 when the person's payment system
                    // was entered by hand.
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: розрахунок не виконується - вручну введено іншу систему оплати\n");
                    return val;
                }

                if (vo.Param1 == 1 && b)
                {
                    // Board data is looked up for this type and the entry's schedule. A board
                    // whose IsSum is above zero yields 0.
                    BoardItem boardItem = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(Board, iNum, vo_item.Graphic);

                    if (boardItem != null && boardItem.IsSum > 0)
                    {
                        Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: розрахунок не виконується - вид оплати є системою оплати і ведеться сумований облік\n");
                        return val;
                    }
                }

                // если вид оплаты учитывается для всех из справочника или привысшен норматив
                if (vo.Param1 == 1)
                {
                    // Param1 1 runs the method script for every person. A missing method returns
                    // 0.
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: вид оплати розраховується для всіх - виконання програми розрахунку -----");

                    mi = Envr._Methods.GetItem(vo.Method);
                    if (mi == null)
                    {
                        return val;
                    }

                    // The nested VBExecute works on this same application object, so ParamsVo, the
                    // script text and Result are saved here and restored after the run. This lets
                    // the calling script carry on with its own state.
                    VBVoParams vbVoParamsClone = ParamsVo.Clone();
                    string scrClone = VbExecute._Script;
                    double dClone = Result;
                    Result = 0;
                    VBExecute vbs = new VBExecute(Envr, this);

                    BoardItem bi = null;
                    if (b && iNum != Params.iSysPayment)
                    {
                        bi = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(Board, iNum, vo_item.Graphic);
                    }
                    else
                    {
                        bi = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(Board, Params.iSysPayment, Params.iGraphic);
                    }

                    // The script gets the calculation period, the type and its parameters, the
                    // person's entry, the chosen board, the user and the bUseResult flag.
                    vbs.InitVo(Params.dtCalcPeriod, vo, Envr._Vo.GetParams(iNum), vo_item, bi, Params._UserID, ParamsVo.bUseResult);
                    vbs.LoadMethod(mi);
                    vbs.Execute();

                    if (!string.IsNullOrEmpty(vbs._Error))
                    {
                        Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка виконання -\n   -----<" + vbs._Error + ">\n");
                    }
                    else
                    {
                        Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: виконано успішно -\n");
                    }

                    // GetResult supplies the returned amount. GetCalcSum is called only for its
                    // effects. GetCodeRec supplies the record id that later goes into CodeRec.
                    val = vbs.GetResult();
                    vbs.GetCalcSum();
                    nRec = vbs.GetCodeRec();
                    Result = dClone;
                    VbExecute._Script = scrClone;
                    ParamsVo = vbVoParamsClone;
                }
                // если атрибут в карточке человека установлен или оплата определена в ручную
                // по вкладке наборы значений но учитывать в норме он буде в общем календаре
                else if ((vo_item.Rsum == 0 && vo.Param1 == 0) ||
                    (vo_item.Rsum != 0 && vo.Param1 == 0 && getParamBool(vo.Code, 217) | b))
                {
                    // The condition needs Param1 0, with either no sum in the person's entry, or a
                    // sum together with parameter 217 or b. The | operator binds tighter than &&,
                    // so it groups as (parameter 217 | b). It also evaluates both sides.
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: по виду оплати введено процент - виконання програми розрахунку -----");

                    VBVoParams vbVoParamsClone = ParamsVo.Clone();

                    mi = Envr._Methods.GetItem(vo.Method);
                    if (mi == null)
                    {
                        return val;
                    }

                    string scrClone = VbExecute._Script;
                    double dClone = Result;
                    Result = 0;

                    VBExecute vbs = new VBExecute(Envr, this);

                    BoardItem bi = null;
                    if (b && iNum != Params.iSysPayment)
                    {
                        bi = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(Board, iNum, vo_item.Graphic);
                    }
                    else
                    {
                        bi = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(Board, Params.iSysPayment, Params.iGraphic);
                    }

                    vbs.InitVo(Params.dtCalcPeriod, vo, Envr._Vo.GetParams(iNum), vo_item, bi, Params._UserID, ParamsVo.bUseResult);
                    vbs.LoadMethod(mi);
                    vbs.Execute();

                    if (!string.IsNullOrEmpty(vbs._Error))
                    {
                        Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка виконання -\n   -----<" + vbs._Error + ">\n");
                    }
                    else
                    {
                        Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: виконано успішно -\n");
                    }

                    val = vbs.GetResult();
                    vbs.GetCalcSum();
                    nRec = vbs.GetCodeRec();

                    Result = dClone;
                    VbExecute._Script = scrClone;
                    ParamsVo = vbVoParamsClone;
                }
                // если введена сумма в расчет через фильтр он уже участвует в общем результате расчета
                else if (vo_item.Rsum != 0 && vo.Param1 == 0 && !getParamBool(vo.Code, 217) && !b)
                {
                    // A fixed sum with Param1 0, parameter 217 off and b off is written straight
                    // to the database when bUseResult is set. The sum, rounded to 2 places, is
                    // returned. When Param1 is neither 0 nor 1, none of the three branches runs
                    // and the result is 0.
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: по виду оплати введено суму - запис одразу додається в БД -----\n");
                    string comment = "ДЖЕРЕЛО ЗАПИСУ :\n- Метод розрахунку : " + vo.Name +
                        "\n- Вид оплати введений в список постійних видів оплат\n- Сума по виду оплати визначена в списку постійних\n  видів оплат працівника : " + CalcService.FrmSum(vo_item.Rsum, 2);

                    if (ParamsVo.bUseResult)
                    {
                        nRec = (long)InsertVoEx(Params.iPerson, Params.dtCalcPeriod, Params.dtCalcPeriod,
                        (int)vo.Code, (int)vo_item.Days, vo_item.Hours, vo_item.Percent, vo_item.Rsum, false, comment, 0, 0, 0, 0, 0, 0, vo.Code, 0, 0, 0, 0);
                    }

                    val = CalcService.FrmSum(vo_item.Rsum, 2);
                    Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: виконано успішно -\n");
                }

                // CodeRec receives the record id from the branch that ran, or 0 if none created
                // one. Method 54 never overwrites it.
                if (vo.Method != 54)
                {
                    vo_item.CodeRec = nRec;
                }
            }

            catch (Exception exp)
            {
                // Exceptions are not rethrown. The shared error flag is raised, the message is
                // logged and the amount reached so far is returned.
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку -\n   ----------<" + exp.Message + ">\n");
            }
            return val;
        }

        public int RunScript(int num)
        {
            // Runs the method of the payment type with this number without InitVo. The method
            // returns -1 when the type or its method is missing and 0 otherwise, even if the
            // script reports an error.
            VoItem vo = Envr._Vo.GetVoByNum(num);

            if (vo == null)
            {
                return -1;
            }

            Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: вид оплати розраховується для всіх - виконання програми розрахунку -----");

            MethodItem mi = Envr._Methods.GetItem(vo.Method);

            if (mi == null)
            {
                return -1;
            }

            // The saved ParamsVo copy is taken before the fields below are set. The restore
            // afterwards therefore also undoes these script-only settings.
            VBVoParams vbVoParamsClone = ParamsVo.Clone();
            string scrClone = VbExecute._Script;
            double dClone = Result;
            Result = 0;
            ParamsVo.iRecCode = 0;
            ParamsVo.iCdVo = vo.Code;
            ParamsVo.sNameVo = vo.Name;
            ParamsVo.iResult = 1;
            ParamsVo.bCalcResult = false;
            VBExecute vbs = new VBExecute(Envr, this);
            vbs.LoadMethod(mi);
            vbs.Execute();

            if (!string.IsNullOrEmpty(vbs._Error))
            {
                Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка виконання -\n   -----<" + vbs._Error + ">\n");
            }
            else
            {
                Logger.LogDebug(methodName, "---------- РОЗРАХУНОК СКРИПТА: виконано успішно -\n");
            }

            // The script's result is read and discarded; callers only see the return code.
            vbs.GetResult();
            Result = dClone;
            VbExecute._Script = scrClone;
            ParamsVo = vbVoParamsClone;
            return 0;
        }

        public double CalcPlan(double person, DateTime period, int part, int subpart, int byFullMonth)
        {
            // Plan calculation with the account state taken at the same period as the plan.
            return CalcPlanEx(person, period, part, subpart, byFullMonth);
        }

        public double CalcPlan(double person, DateTime period, int part, int subpart, int byFullMonth, DateTime fixLicSheetPeriod)
        {
            return CalcPlanEx(person, period, part, subpart, byFullMonth, fixLicSheetPeriod);
        }

        public double CalcPlan(double person, DateTime period, int part, int subpart)
        {
            // Short form that uses byFullMonth 0, so the account's own start and end dates are
            // kept.
            return CalcPlanEx(person, period, part, subpart, 0);
        }

        private double CalcPlanEx(double person, DateTime period, int part, int subpart, int byFullMonth)
        {
            return CalcPlanEx(person, period, part, subpart, byFullMonth, DateTime.MinValue);
        }

        /// <summary>
        /// Computes the plan amount of one table-of-entries part and subpart for a person. It uses
        /// the first personal-account row, optionally overlaid with its history, and fills
        /// _sTmpExplan with the non-zero items.
        /// </summary>
        private double CalcPlanEx(double person, DateTime period, int part, int subpart, int byFullMonth, DateTime fixLicSheetPeriod)
        {
            DateTime dateB = DateTime.MinValue;
            double plan = 0;
            var payLicSchet = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
            LICSCHETDataTable dt = payLicSchet.GetLicSchets(Params.iFirm, 0, (long)person);

            // A person with no personal account gets a plan of 0. In that case _sTmpExplan is left
            // unchanged.
            if (dt.Rows.Count == 0)
            {
                return plan;
            }

            // A MinValue fix period means the account is taken as it stands at the plan period.
            if (fixLicSheetPeriod == DateTime.MinValue)
            {
                fixLicSheetPeriod = period;
            }

            LICSCHETRow dr = dt.Rows[0] as LICSCHETRow;

            // When the account period is not the environment's current calculation period, the
            // history row for that period overwrites the current row's columns in memory. Null
            // values, CODE and columns the current table lacks are left alone.
            if (fixLicSheetPeriod != Envr._Params.CalcPeriod)
            {
                List<string> stopList = new List<string> { "CODE" };

                LICSCHETDataTable dthistory = payLicSchet.GetLicHistory(Params.iFirm, fixLicSheetPeriod, 0, (long)person);

                if (dthistory.Rows.Count > 0)
                {
                    LICSCHETRow dr0 = dthistory.Rows[0] as LICSCHETRow;

                    foreach (DataColumn dc in dthistory.Columns)
                    {
                        if (dr0[dc.ColumnName] != DBNull.Value && (dt.Columns.Contains(dc.ColumnName)) && !stopList.Contains(dc.ColumnName))
                        {
                            dr[dc.ColumnName] = dr0[dc.ColumnName];
                        }
                    }
                }
            }

            LicSchetItem li = new LicSchetItem(dr);

            // With byFullMonth 1, the start moves to the first of its month, and a set end moves
            // to the last day of its month. For example, a start on the 17th becomes the 1st, and
            // an end on the 10th of a 30-day month becomes the 30th.
            if (byFullMonth == 1)
            {
                li.DateAdd = new DateTime(li.DateAdd.Year, li.DateAdd.Month, 1);
                // если дата окончания действия лицевого счета указана то считатем полный месяц по ней
                if (li.DateEnd != DateTime.MinValue)
                {
                    li.DateEnd = new DateTime(li.DateEnd.Year, li.DateEnd.Month, 1).AddMonths(1).AddDays(-1); //последний день месяца
                }
            }

            // Codes of the payment types listed for this part and subpart, used to filter the
            // person's items.
            List<int> cdvo_te = Envr._TableEntriece.GetVoFromTE(part, subpart);
            dateB = period;

            if (fixLicSheetPeriod != DateTime.MinValue)
            {
                dateB = fixLicSheetPeriod;
            }

            // Only the person's calculated items whose code is among those entry codes go into the
            // plan.
            Dictionary<int, LicVoItem> dict_lic_vo = EnvrManager.Instance()._PersonService.GetCalculateVo(Envr, (long)person, li.CdVo, dateB, new Dictionary<VO_NUM, List<LicChargeItem>>());
            // Оставляем только те, которые есть в ТВ
            Dictionary<int, LicVoItem> dict_lic_vo0 = new Dictionary<int, LicVoItem>();

            foreach (var kv in dict_lic_vo)
            {
                if (cdvo_te.Contains(kv.Value.Cdvo))
                {
                    dict_lic_vo0.Add(kv.Key, kv.Value);
                }
            }

            if (dict_lic_vo0.Count > 0)
            {
                // When account period and plan period are the same, the single-period overload is
                // used. Otherwise the account period and the plan period are passed separately.
                if (fixLicSheetPeriod != DateTime.MinValue && fixLicSheetPeriod == period)
                {
                    plan = CalcUnits.CalculatePlan(Params.iFirm, Params._UserID, li, period, ref dict_lic_vo0, CALC_ENTER.CALC_MANUAL);
                }
                else
                {
                    plan = CalcUnits.CalculatePlan(Params.iFirm, Params._UserID, li, fixLicSheetPeriod, ref dict_lic_vo0, CALC_ENTER.CALC_MANUAL, period);
                }
            }

            _sTmpExplan = string.Empty;
            // The explanation lists each kept item whose Result is non-zero after CalculatePlan,
            // one line per item with its short code.
            foreach (var kv in dict_lic_vo0)
            {
                if (kv.Value.Result != 0)
                {
                    VoItem vo_tmp = Envr._Vo.GetVo(kv.Value.Cdvo);
                    _sTmpExplan += " " + vo_tmp.Charcode + " - " + FrmNum(kv.Value.Result) + "\n";
                }
            }

            return plan;
        }

        /// <summary>
        /// Sums accrual RSUM from the person's extended calculation sheet for the period. Only rows
        /// whose code belongs to a payment type tied to this method or its related methods count. A
        /// method outside VO_NUM returns 0, and rows with a null code or sum are skipped.
        /// </summary>
        public double GetCalcVoByMethod(double person, DateTime period, int method)
        {
            double r = 0;

            // Если метод не из списка анализа
            if (!Enum.IsDefined(typeof(PayInterface.Envr.VO_NUM), method))
            {
                return r;
            }

            List<int> laRule = Envr._Vo.GetVoByMethod((VO_NUM)method, Envr._Methods.GetVOMethods((VO_NUM)method));

            CALCPAPEREXTDataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni)
                .GetCalcPaperExtU((long)person, period, VO_TYPE.NARAH);

            foreach (CALCPAPEREXTRow dr in dt.Rows)
            {
                if (dr[dt.CDVOColumn.ColumnName] != System.DBNull.Value &&
                    dr[dt.RSUMColumn.ColumnName] != System.DBNull.Value &&
                    laRule.Contains(dr.CDVO))
                {
                    r += dr.RSUM;
                }
            }

            return r;
        }

        /// <summary>
        /// Builds a table of DT_RP and summed RSUM from calculation rows whose DT_RP differs from
        /// DT_UP. Only payment types listed in the income part of the table of entries are counted.
        /// Matching rows with the same DT_RP are merged into one line.
        /// </summary>
        private DataTable CallFillSumInPrevPeriods(long person, DateTime period, int excludedVO)
        {
            int id_vo;
            int cdvo_ttl = 0;
            bool IsFind;
            double val = 0;
            double val_exmpt = 0;
            DateTime dt_pld, dt_pld_prev;

            DataTable dt = new DataTable();
            dt.Columns.Add("DT_RP", Type.GetType("System.DateTime"));
            dt.Columns.Add("RSUM", Type.GetType("System.Double"));

            cdvo_ttl = GetCodeVoByNum(50);
            int part_num = Envr._TableEntriece.GetPartDox(period);

            DataTable dt_in = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication)
                 .GetCalculationsForPeriod(person, period);

            foreach (DataRow dr in dt_in.Rows)
            {
                // A null date becomes MinValue, so a row with both dates null counts as equal and
                // is skipped.
                dt_pld = (dr["DT_RP"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_RP"].ToString());
                dt_pld_prev = (dr["DT_UP"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_UP"].ToString());

                if (dt_pld == dt_pld_prev)
                {
                    continue;
                }

                val = (dr["RSUM"] == DBNull.Value) ? 0 : Double.Parse(dr["RSUM"].ToString());
                id_vo = (dr["CDVO"] == DBNull.Value) ? 0 : Int32.Parse(dr["CDVO"].ToString());

                // Anything other than an accrual is counted negative, so deductions reduce the
                // line total.
                if (Envr._Vo.GetTypeByCode(id_vo) != PayInterface.Envr.VO_TYPE.NARAH)
                {
                    val *= -1;
                }

                // The excluded type adds 2 percent of its signed amount to the exemption and is
                // not counted itself. For example, an accrual of 500 adds 10.
                if (excludedVO != 0 && excludedVO == id_vo)
                {
                    val_exmpt += RoundEx(val * 0.02);
                    continue;
                }

                // The exemption is added to the next number-50 row and then cleared, so it only
                // reaches number-50 rows that come after the excluded row in the input order. For
                // example, 3000 becomes 3010.
                if (cdvo_ttl != 0 && cdvo_ttl == id_vo)
                {
                    val += val_exmpt;
                    val_exmpt = 0;
                }

                foreach (TabEntrVo tevo in Envr._TableEntriece.TabEntrVo)
                {
                    // Entries of other parts or other codes are skipped. The number-17 type is
                    // never counted.
                    if (tevo.Part != part_num || tevo.CdVo != id_vo || id_vo == GetCodeVoByNum(17))
                    {
                        continue;
                    }

                    IsFind = false;
                    // Each entry that matches adds val again to the line with the same DT_RP, or
                    // creates that line if none exists yet. For example, an accrual of 1000 and a
                    // deduction of 100 on one DT_RP give 900.
                    foreach (DataRow dr_dt in dt.Rows)
                    {
                        if ((dr_dt["DT_RP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr_dt["DT_RP"].ToString())) == dt_pld)
                        {
                            dr_dt["RSUM"] = Double.Parse(dr_dt["RSUM"].ToString()) + val;
                            IsFind = true;
                        }
                    }

                    if (!IsFind)
                    {
                        DataRow dr_dt = dt.NewRow();
                        dr_dt["DT_RP"] = dt_pld;
                        dr_dt["RSUM"] = val;
                        dr_dt.Table.Rows.Add(dr_dt);
                    }

                    dt.AcceptChanges();
                }
            }

            return dt;
        }

        public int ShowMessage(string text, int type)
        {
            // Sends the text to the current user and returns the account service's result as an
            // int.
            return (int)Envr._UserAccount.SendMsg(Params._UserID, text, type);
        }

        public void AddToProtocol(string message)
        {
            // Each entry is the current payment type's name and the message, each on its own line.
            // The name is whatever ParamsVo.sNameVo holds at call time.
            ParamsVo.protocolText += Environment.NewLine;
            ParamsVo.protocolText += ParamsVo.sNameVo;
            ParamsVo.protocolText += Environment.NewLine;
            ParamsVo.protocolText += message;
            ParamsVo.protocolText += Environment.NewLine;
        }

        /// <summary>
        /// Получает отработанное время по человеку на запрашиваемый период
        /// </summary>
        /// <param name="period">период для выгрузки отработанного времени</param>
        /// <returns>Отработанное вермя</returns>
        public FactItem GetFactTime(DateTime period)
        {
            FactItem factTime = null;

            // For the calculation period, the fact time comes from the actual board. When there is
            // no board, a zero fact item is returned.
            if (period == Params.dtCalcPeriod)
            {
                BoardItem bi = GetActualBoard();

                if (bi == null)
                {
                    factTime = new FactItem(0, 0, false, false);
                }
                else
                {
                    factTime = bi.FactTime;
                }
            }
            else
            {
                int cdGroup;
                int iGraphicAlt;

                // For any other period, an alternative salary uses the script's payment code and
                // alternative schedule. Otherwise the person's payment system and schedule for
                // that period are used.
                if (IsAltSalary())
                {
                    cdGroup = ParamsVo.iCdVo;
                    iGraphicAlt = ParamsVo.iGraphicAlt;
                }
                else
                {
                    cdGroup = GetSysPaymentEx(Params.iPerson, period);
                    iGraphicAlt = GetSysGraphicEx(Params.iPerson, period);
                }

                BoardItem bi = EnvrManager.Instance()._EnvrBoard.GetBoard(Params.iFirm, Params.iPerson, Params.dtEmploy, Params.dtDismiss, period, cdGroup, iGraphicAlt, RB_TYPE.RB_RENUM, false, Params._UserID, Params.iTn);

                // A board fact time with zero days or zero hours is filled before it is returned.
                if (bi.FactTime.Days == 0 || bi.FactTime.Hours == 0)
                {
                    bi.FillFactTime();
                }

                factTime = bi.FactTime;
            }

            return factTime;
        }

        /// <summary>
        /// Finds the seniority kind valid at dtEnd for record num, looks up the person's computed
        /// seniority for that kind and stores its start, years, months, days and percent as script
        /// parameters keyed by num. It returns 0 once stored and -1 otherwise, including after an
        /// error.
        /// </summary>
        public int GetSeniority(int num, DateTime dtEnd)
        {
            int iRetCode = -1;
            int iYear = 0;
            int iMonths = 0;
            int iDays = 0;
            int part_num = 0;
            double dRPercent = 0;
            DateTime dt_beg = DateTime.MinValue;
            DateTime dt_tmp = DateTime.MinValue;

            try
            {
                IPayUnits payUnits = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
                var table = payUnits.GetLicSeniorityByNum(Params.iFirm, Params.iPerson, num);
                // The filter keeps rows starting up to one day after dtEnd.
                var rows = table.Select("DT_BEG <= '" + dtEnd.AddDays(1).ToString() + "'");

                if (rows.Any())
                {
                    foreach (DataRow dr in rows)
                    {
                        DateTime tmp = (dr["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dr["DT_BEG"]);

                        // The row with the latest DT_BEG wins, and on a tie the later row wins
                        // because of <=. Its CODE picks the kind, and its RPERCENT gives the
                        // percent. With no row, the kind stays 0.
                        if (dt_tmp <= tmp)
                        {
                            dt_tmp = tmp;
                            dRPercent = (dr["RPERCENT"] == DBNull.Value) ? 0 : Convert.ToDouble(dr["RPERCENT"]);
                            part_num = (dr["CODE"] == DBNull.Value) ? 0 : Convert.ToInt32(dr["CODE"]);
                        }
                    }
                }

                Dictionary<int, LicSeniorityItem> calcSen = EnvrManager.Instance()._PersonService.GetPersonSeniority(Envr, (int)Params.iPerson);

                if (calcSen.ContainsKey(part_num))
                {
                    dt_beg = calcSen[part_num].Dt_beg;
                    iYear = calcSen[part_num].Years;
                    iMonths = calcSen[part_num].Months;
                    iDays = calcSen[part_num].Days;
                }

                // When no start date is found, nothing is stored. Later getter calls for this num
                // see only what an earlier call stored.
                if (dt_beg != DateTime.MinValue)
                {
                    // Keys are SENIORITY plus the field name plus num. For example, num 3 stores
                    // its years under SENIORITY + "YEAR3".
                    ParamsVo.SetScriptParam(Params.SENIORITY + "DT_BEG" + num.ToString(), dt_beg);
                    ParamsVo.SetScriptParam(Params.SENIORITY + "YEAR" + num.ToString(), iYear);
                    ParamsVo.SetScriptParam(Params.SENIORITY + "MONTH" + num.ToString(), iMonths);
                    ParamsVo.SetScriptParam(Params.SENIORITY + "DAYS" + num.ToString(), iDays);
                    ParamsVo.SetScriptParam(Params.SENIORITY + "RPERCENT" + num.ToString(), dRPercent);
                    iRetCode = 0;
                }
            }
            catch (Exception exp)
            {
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- СТАЖ: помилка отримання стажу " + num.ToString() + " -\n   ----------<" + exp.Message + ">\n");
            }

            return iRetCode;
        }

        /// <summary>
        /// Finds the earliest seniority start across the handbook kinds the person has, starting
        /// from the employment date. It returns the length from that start to dtEnd in whole
        /// months, with days dropped. For example, 5 years 7 months 20 days gives 67.
        /// </summary>
        public int GetMaxSens(DateTime dtEnd)
        {
            int iYear = 0;
            int iMonths = 0;
            int iDays = 0;
            // A one-element array lets the lazy Where read the current minimum while the loop
            // lowers it. Each kind is therefore compared against the earliest start found so far.
            DateTime[] date = new DateTime[] { Params.dtEmploy };

            IPayVBApplication payVBApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            // Without the service, the employment date alone is used.
            if (payVBApplication != null)
            {
                DataTable dt_tmp = payVBApplication.GetHBSeniority(Envr.IDOrg);

                Dictionary<int, LicSeniorityItem> calcSen = EnvrManager.Instance()._PersonService.GetPersonSeniority(Envr, (int)Params.iPerson);
                foreach (int sen_code in dt_tmp.Rows.Cast<DataRow>().Select(row => (row["CODE"] == DBNull.Value) ? 0 : int.Parse(row["CODE"].ToString()))
                    .Where(calcSen.ContainsKey).Select(senCode => new { senCode, dateSens = calcSen[senCode].Dt_beg })
                    .Where(t => t.dateSens < date[0]).Select(t => t.senCode))
                {
                    date[0] = calcSen[sen_code].Dt_beg;
                }
            }

            EnvrManager.Instance()._EnvrService.GetSeniority(date[0], dtEnd, out iYear, out iMonths, out iDays);
            return iYear * 12 + iMonths;
        }

        public DateTime GetBegSeniority(int num)
        {
            // Reads back the start date that GetSeniority stored for this num.
            return (DateTime)ParamsVo.GetScriptParam(Params.SENIORITY + "DT_BEG" + num.ToString(), Type.GetType("System.DateTime"));
        }

        public int GetTimeSeniority(int num, int type)
        {
            //0-year 1-month 2-days
            string strName;

            // type 0 reads years, type 1 months and any other value days. These are the int values
            // GetSeniority stored for this num.
            if (type == 0)
            {
                strName = Params.SENIORITY + "YEAR" + num.ToString();
            }
            else if (type == 1)
            {
                strName = Params.SENIORITY + "MONTH" + num.ToString();
            }
            else
            {
                strName = Params.SENIORITY + "DAYS" + num.ToString();
            }

            return (int)ParamsVo.GetScriptParam(strName, Type.GetType("System.Int32"));
        }

        public double GetPrcSeniority(int num)
        {
            // Reads back the percent, stored as a double by GetSeniority for this num.
            return (double)ParamsVo.GetScriptParam(Params.SENIORITY + "RPERCENT" + num.ToString(), Type.GetType("System.Double"));
        }
    }
}
