using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;

namespace PayPublishedObjects.Calculation
{
    /// <summary>
    /// The payroll's calculation engine that PayCalcUnit publishes and the calculation scripts call back: for one personal
    /// account and month it runs the calculation method (MethodItem.Prg) of each of the account's kinds of pay, in the order
    /// PersonUnit.GetCalculateVo gives them, through VBExecute; then its funds; the posting methods (MethodItem.Postprg) of
    /// the kinds of pay and funds calculated. A saving run first removes the month's automatic records (the scripts write
    /// the new ones through App.InsertVo/InsertFund when GetSaveResult is on); a run for a list, an explanation or a plan
    /// saves nothing and hands the results back in the items.
    /// </summary>
    public static class CalcUnits
    {
        #region Whole calculation
        public static void CalculateUnit(long firm, string user_id, int idpers, DateTime period)
        {
            LicSchetItem person = GetPerson(firm, idpers);
            if (person != null)
                CalculateUnit(firm, user_id, person, period);
        }

        public static void CalculateUnits(long firm, string user_id, int[] idpers, DateTime period)
        {
            foreach (int id in idpers)
                CalculateUnit(firm, user_id, id, period);
        }

        /// <summary>
        /// Kinds of pay, funds, then the postings of both; the answer lists the scripts' errors, empty when none.
        /// </summary>
        public static string CalculateUnit(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            StringBuilder errors = new StringBuilder();
            Dictionary<int, LicVoItem> items = null;
            errors.Append(CalculateVo(firm, user_id, person, period, ref items).Item1);
            errors.Append(CalculateFund(firm, user_id, person, period));
            errors.Append(CalculatePostingVo(firm, user_id, person, period));
            errors.Append(CalculatePostingFund(firm, user_id, person, period));
            return errors.ToString();
        }

        public static void CalculateUnits(long firm, string user_id, PayData.LicSchet.LICSCHETDataTable persons, DateTime period)
        {
            foreach (PayData.LicSchet.LICSCHETRow row in persons.Rows)
                CalculateUnit(firm, user_id, new LicSchetItem(row), period);
        }
        #endregion

        #region Kinds of pay
        public static void CalculateVo(long firm, string user_id, int idpers, DateTime period)
        {
            LicSchetItem person = GetPerson(firm, idpers);
            if (person != null)
                CalculateVo(firm, user_id, person, period);
        }

        public static void CalculateVo(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            Dictionary<int, LicVoItem> items = null;
            CalculateVo(firm, user_id, person, period, ref items);
        }

        /// <summary>
        /// A saving run: the month's automatic records of the account go, then each kind of pay of item (the account's
        /// own when item is null or empty) is calculated and written by its script, then the taxes of the month.
        /// </summary>
        public static (string, Dictionary<int, LicVoItem>) CalculateVo(long firm, string user_id, LicSchetItem person, DateTime period,
            ref Dictionary<int, LicVoItem> item)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            CALC_ENTER enter = CALC_ENTER.CALC_HAND;
            if (item == null || item.Count == 0)
            {
                item = GetPersonVo(envr, person, period);
                enter = CALC_ENTER.CALC_AUTO;
            }

            GetCalculate().DelCalcAuto(person.Code, period);
            envr._Calculation.ClearCalc(CALC_TYPE.CALC_VO);

            VBExecute exec = NewExecute(envr);
            string errors = Run(exec, envr, firm, user_id, person, period, item, EXECUTE_SCRIPT_TYPE.CALC_FULL, enter,
                true, false, null);
            exec.CalcTax(person.Code, period);
            if (exec._IsError)
                errors += exec._Error + Environment.NewLine;
            return (errors, item);
        }
        #endregion

        #region Funds
        public static void CalculateFund(long firm, string user_id, int idpers, DateTime period)
        {
            LicSchetItem person = GetPerson(firm, idpers);
            if (person != null)
                CalculateFund(firm, user_id, person, period);
        }

        /// <summary>
        /// The month's automatic fund records of the account go, then each fund of the account is calculated and written
        /// by its method's script.
        /// </summary>
        public static string CalculateFund(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GetCalculate().DelCalcAutoFund(person.Code, period);
            envr._Calculation.ClearCalc(CALC_TYPE.CALC_FUND);

            Dictionary<int, LicFundItem> funds = EnvrManager.Instance()._PersonService.GetPersonFund(envr, person.Code);
            VBExecute exec = NewExecute(envr);
            exec.InitScript(firm, person, period, GetBoards(person, period, user_id), false, user_id, EXECUTE_SCRIPT_TYPE.CALC_FULL,
                CALC_MODE.mdFUND);
            exec.SetListFund(funds);

            StringBuilder errors = new StringBuilder();
            foreach (LicFundItem licFund in funds.Values)
            {
                FundItem fund = envr._Funds.GetFund(licFund.Cdfd);
                MethodItem method = fund == null ? null : envr._Methods.GetItem(fund.Method);
                if (method == null || string.IsNullOrEmpty(method.Prg))
                    continue;
                exec.InitVo(fund, null);
                exec.LoadMethod(method);
                exec.Execute();
                if (exec._IsError)
                    errors.AppendLine(fund.Name + ": " + exec._Error);
            }
            return errors.ToString();
        }
        #endregion

        #region Postings
        public static void CalculatePostingVo(long firm, string user_id, int idpers, DateTime period)
        {
            LicSchetItem person = GetPerson(firm, idpers);
            if (person != null)
                CalculatePostingVo(firm, user_id, person, period);
        }

        /// <summary>
        /// The month's postings of the account's kinds of pay go, then the posting method of each record of the month's
        /// calculation paper runs with that record (its code, sum, days and hours).
        /// </summary>
        public static string CalculatePostingVo(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            IPayCalculate calculate = GetCalculate();
            calculate.DelPostingVo(person.Code, period);

            VBExecute exec = NewExecute(envr);
            exec.InitScript(firm, person, period, null, false, user_id, EXECUTE_SCRIPT_TYPE.CALC_FULL, CALC_MODE.mdPOSTINGVO);

            StringBuilder errors = new StringBuilder();
            foreach (PayData.Calculate.CALCPAPERRow row in calculate.GetCalcPaper(person.Code, period).Rows)
            {
                VoItem vo = envr._Vo.GetVo(row.CDVO);
                MethodItem method = vo == null ? null : envr._Methods.GetItem(vo.Method);
                if (method == null || string.IsNullOrEmpty(method.Postprg))
                    continue;
                LicVoItem record = new LicVoItem();
                record.Code = row.CODE;
                record.CodeRec = row.CODE;
                record.Cdvo = row.CDVO;
                record.Dt_up = row.DT_UP;
                record.Rsum = row.RSUM;
                exec.InitVo(period, vo, envr._Vo.GetParams(vo.Code), record, null, user_id, null, true, true);
                exec.LoadMethod(method.Postprg);
                exec.Execute();
                if (exec._IsError)
                    errors.AppendLine(vo.Name + ": " + exec._Error);
            }
            return errors.ToString();
        }

        public static void CalculatePostingFund(long firm, string user_id, int idpers, DateTime period)
        {
            LicSchetItem person = GetPerson(firm, idpers);
            if (person != null)
                CalculatePostingFund(firm, user_id, person, period);
        }

        /// <summary>
        /// The month's postings of the account's funds go, then the posting method of each of its funds runs.
        /// </summary>
        public static string CalculatePostingFund(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GetCalculate().DelPostingFund(person.Code, period);

            Dictionary<int, LicFundItem> funds = EnvrManager.Instance()._PersonService.GetPersonFund(envr, person.Code);
            VBExecute exec = NewExecute(envr);
            exec.InitScript(firm, person, period, null, false, user_id, EXECUTE_SCRIPT_TYPE.CALC_FULL, CALC_MODE.mdPOSTINGFUND);
            exec.SetListFund(funds);

            StringBuilder errors = new StringBuilder();
            foreach (LicFundItem licFund in funds.Values)
            {
                FundItem fund = envr._Funds.GetFund(licFund.Cdfd);
                MethodItem method = fund == null ? null : envr._Methods.GetItem(fund.Method);
                if (method == null || string.IsNullOrEmpty(method.Postprg))
                    continue;
                exec.InitVo(fund, null);
                exec.LoadMethod(method.Postprg);
                exec.Execute();
                if (exec._IsError)
                    errors.AppendLine(fund.Name + ": " + exec._Error);
            }
            return errors.ToString();
        }
        #endregion

        #region Runs that save nothing
        /// <summary>
        /// The output scheme: the items' scripts run without saving; each item gets its result and its periods (TabVo).
        /// </summary>
        public static (string, Dictionary<int, LicVoItem>) CalculateExplan(long firm, string user_id, LicSchetItem person,
            DateTime period, Dictionary<int, LicVoItem> item, CALC_ENTER etype)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            if (item == null || item.Count == 0)
                item = GetPersonVo(envr, person, period);
            string errors = Run(NewExecute(envr), envr, firm, user_id, person, period, item, EXECUTE_SCRIPT_TYPE.CALC_EXPLAN, etype,
                false, false, null);
            return (errors, item);
        }

        /// <summary>
        /// The ordinary scheme: as CalculateExplan, the results also by kind of pay (the item's code, else its place in
        /// the list) with their explanations, as the calculation paper shows them.
        /// </summary>
        public static (Dictionary<long, Dictionary<long, CalculateItem>>, Dictionary<int, LicVoItem>) CalculateList(long firm,
            string user_id, LicSchetItem person, DateTime period, ref Dictionary<int, LicVoItem> item, CALC_ENTER etype)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            if (item == null || item.Count == 0)
                item = GetPersonVo(envr, person, period);
            Dictionary<long, Dictionary<long, CalculateItem>> list = new Dictionary<long, Dictionary<long, CalculateItem>>();
            Run(NewExecute(envr), envr, firm, user_id, person, period, item, EXECUTE_SCRIPT_TYPE.CALC_LIST, etype, false, false, list);
            return (list, item);
        }

        /// <summary>
        /// The plan of the month: the items' scripts run without saving with the worked time set to the schedule's plan
        /// (VBExecute.InitScript's plan time); the answer is the sum of their results.
        /// </summary>
        public static double CalculatePlan(long firm, string user_id, LicSchetItem person, DateTime period,
            ref Dictionary<int, LicVoItem> item, CALC_ENTER etype)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            Run(NewExecute(envr), envr, firm, user_id, person, period, item, EXECUTE_SCRIPT_TYPE.CalcPlan, etype, false, true, null);
            double plan = 0;
            foreach (LicVoItem licVo in item.Values)
                plan += licVo.Result;
            return plan;
        }

        /// <summary>
        /// The plan of the month calc_period for the account as it stood in period (the month its state was fixed).
        /// </summary>
        public static double CalculatePlan(long firm, string user_id, LicSchetItem person, DateTime period,
            ref Dictionary<int, LicVoItem> item, CALC_ENTER etype, DateTime calc_period)
        {
            return CalculatePlan(firm, user_id, person, calc_period, ref item, etype);
        }
        #endregion

        #region Local
        /// <summary>
        /// Runs the scripts of the items in their order; a hand-entered run (CALC_HAND) tells the scripts the system
        /// payment is set by hand. When list is given, each result goes into it by kind of pay.
        /// </summary>
        private static string Run(VBExecute exec, EnvrObjItem envr, long firm, string user_id, LicSchetItem person, DateTime period,
            Dictionary<int, LicVoItem> items, EXECUTE_SCRIPT_TYPE etype, CALC_ENTER etype_enter, bool save, bool plan_time,
            Dictionary<long, Dictionary<long, CalculateItem>> list)
        {
            List<BoardItem> boards = GetBoards(person, period, user_id);
            exec.InitScript(firm, person, period, boards, etype_enter == CALC_ENTER.CALC_HAND, user_id, etype, CALC_MODE.mdVO, plan_time);
            exec.InitBoard(boards);
            exec.SetListVo(items);

            StringBuilder errors = new StringBuilder();
            long place = 0;
            foreach (LicVoItem licVo in items.Values)
            {
                place++;
                VoItem vo = envr._Vo.GetVo(licVo.Cdvo);
                MethodItem method = vo == null ? null : envr._Methods.GetItem(vo.Method);
                if (method == null || string.IsNullOrEmpty(method.Prg))
                {
                    // A kind of pay whose method has no program (the template's Ручне введення) keeps the sum entered by
                    // hand; a saving run writes it as a hand record, the way a script's App.InsertVo would, and the month's
                    // saving run an accrual's of the account (not the board's kinds) as its automatic record.
                    if (vo != null && (etype_enter == CALC_ENTER.CALC_HAND || save && !licVo.Vo_const))
                    {
                        licVo.Result = licVo.Rsum;
                        if (save)
                            licVo.CodeRec = InsertHand(envr, person, period, vo, licVo, etype_enter == CALC_ENTER.CALC_HAND);
                    }
                    continue;
                }

                BoardItem board = EnvrManager.Instance()._EnvrBoard.GetBoardBySP(boards, licVo.Cdvo, licVo.Graphic);
                exec.InitVo(period, vo, envr._Vo.GetParams(vo.Code), licVo, board, user_id, null, save, true);
                exec.LoadMethod(method);
                exec.Execute();
                if (exec._IsError)
                {
                    errors.AppendLine(vo.Name + ": " + exec._Error);
                    continue;
                }

                licVo.Result = exec.GetResult();
                licVo.TabVo = exec.GetTabVo();
                if (list != null)
                {
                    if (!list.ContainsKey(licVo.Cdvo))
                        list.Add(licVo.Cdvo, new Dictionary<long, CalculateItem>());
                    long key = licVo.Code != 0 ? licVo.Code : place;
                    CalculateItem calc = new CalculateItem(licVo.Dt_up == DateTime.MinValue ? period : licVo.Dt_up, licVo.Result,
                        exec.GetCalcSum(), licVo.Code, licVo.Vo_const ? -licVo.Cdvo : licVo.Code);
                    calc.CdVo = licVo.Cdvo;
                    calc.Explain = exec.GetExplan();
                    list[licVo.Cdvo][key] = calc;
                }
            }
            return errors.ToString();
        }

        private static long InsertHand(EnvrObjItem envr, LicSchetItem person, DateTime period, VoItem vo, LicVoItem licVo, bool hand)
        {
            DateTime dt_up = licVo.Dt_up == DateTime.MinValue ? period : licVo.Dt_up;
            long code = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0,
                person.Code, (int)licVo.Vo_type, period, dt_up, vo.Code, licVo.Days, licVo.Hours, licVo.Percent, licVo.Rsum, hand, string.Empty, 0,
                licVo.Privilage, 0, 0, 0, 0, 0, 0, 0, 0, 0, envr._Vo.GetParamAsBool(vo.Code, 308) ? DateTime.MinValue : period, vo.Method,
                licVo.Intt);
            envr._Calculation.SetCalc(CALC_TYPE.VO, vo.Code, code, licVo.Code, dt_up, licVo.Rsum, 0);
            return code;
        }

        private static VBExecute NewExecute(EnvrObjItem envr)
        {
            VBApplication app = new VBApplication();
            VBExecute exec = new VBExecute(envr, app);
            app.VbExecute = exec;
            return exec;
        }

        private static Dictionary<int, LicVoItem> GetPersonVo(EnvrObjItem envr, LicSchetItem person, DateTime period)
        {
            return EnvrManager.Instance()._PersonService.GetCalculateVo(envr, person.Code, person.CdVo, period,
                new Dictionary<VO_NUM, List<LicChargeItem>>());
        }

        private static List<BoardItem> GetBoards(LicSchetItem person, DateTime period, string user_id)
        {
            return EnvrManager.Instance()._EnvrBoard.GetPersonBoards(person, period, RB_TYPE.NOT_RECALC, false, user_id);
        }

        private static LicSchetItem GetPerson(long firm, long idpers)
        {
            IPayLicSchets licSchets = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
            PayData.LicSchet.LICSCHETDataTable table = licSchets.GetLicSchets(firm, 0, idpers);
            return table.Rows.Count == 0 ? null : new LicSchetItem(table.Rows[0] as PayData.LicSchet.LICSCHETRow);
        }

        private static IPayCalculate GetCalculate()
        {
            return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
        }
        #endregion
    }
}
