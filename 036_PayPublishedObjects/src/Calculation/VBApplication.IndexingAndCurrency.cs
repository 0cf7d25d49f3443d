/*
 * These script-facing calculation helpers look up a service interface from the current
 * environment's provider on every call. Each one either forwards to that service or runs a
 * parameterized query through the reports service, then reduces the returned rows to a number, a
 * message or a wrapped dataset. They cover individual limits and prices, advance settings,
 * reversed amounts per fund entry, sums over periods, lookups of related accounts for combined
 * jobs, and currency rates. The rate methods share the environment's exchange list: they look for
 * the requested day, swap an entry that carries an error for a freshly fetched one, and append a
 * fetched entry when the day is missing, so later calls reuse it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report;
using PayPublishedObjects.Calculation;
using PayInterface;
using PayData;
using PayPublishedObjects.Envr;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {

        private static readonly DateTime PERIOD_2016 = new DateTime(2016, 1, 1);
        private static readonly DateTime PERIOD_2019 = new DateTime(2019, 1, 1);
        private static readonly string methodName = "VBApplication";

        private struct coeffStruct
        {
            public double coeff;
            public string info;
        }

        /// <summary>
        /// Получить значение индивидуального ограничения
        /// </summary>
        /// <param name="person">код сотрудника</param>
        /// <param name="dt_rp">период</param>
        /// <returns></returns>
        public double GetIndFix(double person, DateTime dt_rp)
        {
            // The service is resolved anew on each call, and the cast to long truncates the person
            // code toward zero (12.9 becomes 12) before the limit for the period is requested.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayCalculate)) as PayInterface.IPayCalculate
                ).GetIndFix((long)person, dt_rp);
        }

        /// <summary>
        /// Установить индивидуальное ограничение
        /// </summary>
        /// <param name="person">код сотрудника</param>
        /// <param name="dt_rp">период</param>
        /// <param name="rsum">значение ограничения</param>
        /// <returns></returns>
        public int SetIndFix(double person, DateTime dt_rp, double rsum)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayCalculate)) as PayInterface.IPayCalculate
                ).SetIndFix((long)person, dt_rp, rsum);
            // Nothing from the service call is inspected, so any call that returns normally yields
            // 0.
            return 0;
        }

        /// <summary>
        /// Сохранить цены ЕРЗ сотрудника на основании базовых цен, с указанной даты
        /// </summary>
        /// <param name="dtBeg">Дата, с которой сохранить</param>        
        public void SetIndPricesPerBase(DateTime dtBeg)
        {
            // The employee comes from the script's current person, not from a parameter;
            // Convert.ToInt32 on a double rounds to nearest with ties to even.
            int person = Convert.ToInt32(this.GetPerson());
            PayInterface.Units.Units _Units = this.Envr._Units;
            // An existing price set for this person and start date ends the method before any
            // service call, so repeating the call with the same date adds nothing.
            PayInterface.Units.LicIndPricesItem indp = _Units.GetIndPrices(person, dtBeg);

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUnits));
            IPayUnits service = objService as IPayUnits;

            LicSchet.INDPRICESDataTable dt = new LicSchet.INDPRICESDataTable();
            // The row is built in a throw-away table to carry the person and start date, with 0 as
            // a placeholder code that the service-assigned code replaces below.
            LicSchet.INDPRICESRow row = dt.AddINDPRICESRow(0, person, dtBeg, 0);

            if (indp != null)
            {
                return;
            }

            int code = service.AddIndPrices(row.IDPERS, dtBeg);
            // The service reports failure with -1, and in that case nothing is stored in the local
            // units object either.
            if (code == -1)
            {
                return;
            }

            row.CODE = code;
            row.ISCHANGE = 0;
            // AcceptChanges moves the row from the Added to the Unchanged state, so the row handed
            // on no longer counts as a pending insert now that it carries the real code.
            row.AcceptChanges();

            // Only rows that the service accepted reach the environment's units object.
            _Units.SetIndPrices(row);
        }

        /// <summary>
        /// Reads the advance period from the organization parameters of the current firm; when the
        /// service returns no parameters the value 15 is used.
        /// </summary>
        public double PeriodAvans()
        {
            double result = 15;
            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));
            PayInterface.IPayEnvr service = objService as PayInterface.IPayEnvr;
            PayInterface.OrgParams _Params = service.GetParams(Params.iFirm, true, false);
            if (_Params != null)
                result = _Params.PeriodAvans;

            return result;
        }

        /// <summary>
        /// Uses the same parameter lookup as PeriodAvans but falls back to 0 when no parameters
        /// come back.
        /// </summary>
        public double GetPercentAvans()
        {
            double result = 0;
            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));
            PayInterface.IPayEnvr service = objService as PayInterface.IPayEnvr;
            PayInterface.OrgParams _Params = service.GetParams(Params.iFirm, true, false);
            if (_Params != null)
                result = _Params.PercentAvans;

            return result;
        }

        /// <summary>
        /// Sums RSUM over the person's calculation rows for dt_rp (requested with fixed arguments)
        /// whose CDVO belongs to the given entry part and sub-part and whose reversal date is
        /// earlier than dt_rp; no matching rows gives 0.
        /// </summary>
        public double GetStornoForFond(double person, DateTime dt_rp, int part, int sub_part)
        {
            double result = 0;

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayCalculate));
            PayInterface.IPayCalculate service = objService as PayInterface.IPayCalculate;
            DataTable tab = service.GetAllCalcTab((long)person, dt_rp, 51, 1, 1);
            var objService2 = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayTableEntrieces));
            PayInterface.IPayTableEntrieces service2 = objService2 as PayInterface.IPayTableEntrieces;
            foreach (DataRow row in tab.Rows)
            {
                // Rows with no CDVO are skipped before the membership check, so Convert.ToInt16
                // never receives DBNull; a code outside the Int16 range would throw
                // OverflowException.
                if (row["CDVO"] != DBNull.Value &&
                    service2.IsVoInTE(Params.iFirm, part, sub_part, Convert.ToInt16(row["CDVO"])))
                {
                    // The comparison is strict: with dt_rp 2020-03-01, a reversal dated 2020-02-15
                    // is added, but one dated 2020-03-01 is not.
                    if (row["DT_STORNO"] != DBNull.Value && Convert.ToDateTime(row["DT_STORNO"]) < dt_rp)
                    {
                        result += Convert.ToDouble(row["RSUM"]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This overload selects the same rows but keeps only reversals whose date equals dt_storno
        /// exactly; DateTime equality compares ticks, so a differing time of day excludes the row.
        /// </summary>
        public double GetStornoForFond(double person, DateTime dt_rp, DateTime dt_storno, int part, int sub_part)
        {
            double result = 0;

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayCalculate));
            PayInterface.IPayCalculate service = objService as PayInterface.IPayCalculate;
            DataTable tab = service.GetAllCalcTab((long)person, dt_rp, 51, 1, 1);
            var objService2 = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayTableEntrieces));
            PayInterface.IPayTableEntrieces service2 = objService2 as PayInterface.IPayTableEntrieces;
            foreach (DataRow row in tab.Rows)
            {
                if (row["CDVO"] != DBNull.Value &&
                    service2.IsVoInTE(Params.iFirm, part, sub_part, Convert.ToInt16(row["CDVO"])))
                {
                    if (row["DT_STORNO"] != DBNull.Value && Convert.ToDateTime(row["DT_STORNO"]) == dt_storno)
                    {
                        result += Convert.ToDouble(row["RSUM"]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the person's calculation rows whose DT_UP lies between dt_beg and dt_end
        /// inclusive and whose CDVO is listed for the given entry part and sub-part, wrapped as a
        /// ZDataset.
        /// </summary>
        public ZDataset GetTabSumOnPeriod(double person, DateTime dt_beg, DateTime dt_end, int part, int sub_part)
        {
            string mCommand = string.Empty;
            string mFields = string.Empty;

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReports));
            PayInterface.IPayReports rep_service = objService as PayInterface.IPayReports;
            // All values go in as named parameters; ASSOCIATED <> -1 also drops rows whose
            // ASSOCIATED is NULL, because in SQL a comparison with NULL is never true.
            mCommand =
@"SELECT C.DT_UP AS PERIOD, C.CDVO, C.RSUM, C.RSUMcalc, C.days, C.hours,C.plandays,C.planhours " +
@" FROM ZRPCALCVO C, ZRPLISTENTERVO E " +
@" WHERE C.IDPERS = :IDPERS " +
@" AND C.DT_UP >= :DT_BEG " +
@" AND C.DT_UP <= :DT_END " +
@" AND C.CDVO = E.CDVO " +
@"  AND E.ENT_PART = :ENT_PART " +
@"  AND E.ENT_SUBPART = :ENT_SUBPART " +
@"  AND C.ASSOCIATED <> -1"
;
            Dictionary<string, object> prm = new Dictionary<string, object>();
            prm.Add("IDPERS", person);
            prm.Add("DT_BEG", dt_beg);
            prm.Add("DT_END", dt_end);
            prm.Add("ENT_PART", part);
            prm.Add("ENT_SUBPART", sub_part);

            return new ZDataset(new ZvitInterface.ZPlusDataSet(rep_service.GetData(mCommand, prm)));
        }

        /// <summary>
        /// Отримати суму допомоги при суміснутстві шт. одиниць
        /// </summary>
        /// <returns></returns>
        public double GetSumisnukShtatSum(double person, DateTime dtRp)
        {
            // Loads every account of the current firm once and does all the matching in memory on
            // that table.
            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets));
            PayInterface.IPayLicSchets service = objService as PayInterface.IPayLicSchets;
            LicSchet.LICSCHETDataTable tabHistory = service.GetLicSchets(this.Params.iFirm, 0, 0);

            string rnstrax = string.Empty;
            double staffargID = 0;
            // The filter finds the person's own account; the column check means a table without
            // RNSTRAX leaves rnstrax empty, and the method then returns 0.
            var row = tabHistory.Select("CODE = " + person).ToArray();
            if (row.Any() && row[0].Table.Columns.Contains("RNSTRAX"))
            {
                rnstrax = row[0]["RNSTRAX"].ToString();
            }
            // Пошук основного по R_NOM_STRAX
            if (rnstrax != string.Empty)
            {
                // First looks for another account with the same RNSTRAX that is still open (no
                // DATEEND) and has SPSOSTTYPE 12; only the first row returned by Select is used.
                var rows = tabHistory.Select("RNSTRAX = '" + rnstrax + "' And CODE <> " + person + " AND DATEEND IS NULL AND SPSOSTTYPE = 12").ToArray();
                if (rows.Any() && rows[0].Table.Columns.Contains("CODE"))
                {
                    // If CODE does not parse, staffargID stays 0, which leads to a result of 0.
                    double.TryParse(rows[0]["CODE"].ToString(), out staffargID);
                }
                else
                {
                    // When no open account matches, closed accounts with the same RNSTRAX and type
                    // are accepted as well.
                    rows = tabHistory.Select("RNSTRAX = '" + rnstrax + "' And CODE <> " + person + " AND SPSOSTTYPE = 12").ToArray();
                    if (rows.Any() && rows[0].Table.Columns.Contains("CODE"))
                    {
                        double.TryParse(rows[0]["CODE"].ToString(), out staffargID);
                    }
                }
            }
            // The related account's fund bases are taken for the single period dtRp..dtRp under
            // three fund codes and added; with no related account found, 0 is returned.
            if (staffargID > 0)
            {
                var funds = GetCodeFundByNum(10);
                var funds2 = GetCodeFundByNum(11);
                var funds3 = GetCodeFundByNum(12);
                return GetFondBaseOnPeriod(staffargID, dtRp, dtRp, funds) + GetFondBaseOnPeriod(staffargID, dtRp, dtRp, funds2) + GetFondBaseOnPeriod(staffargID, dtRp, dtRp, funds3);
            }
            return 0;
        }

        /// <summary>
        /// Finds every other account of the firm with the same NUM as the person and adds up their
        /// fund base for dtRp under a single fund code.
        /// </summary>
        public double GetSumMainEVZforSumisnuk(double person, DateTime dtRp)
        {
            double result = 0;
            double staffargID = 0;
            IPayLicSchets service = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as IPayLicSchets;
            LicSchet.LICSCHETDataTable tabHistory = service.GetLicSchets(this.Params.iFirm, 0, 0);

            string NUM = string.Empty;
            var row = tabHistory.Select("CODE = " + person).ToArray();
            if (row.Any())
            {
                // When no row matches the person, NUM stays empty and the result is 0.
                NUM = row[0]["NUM"].ToString();
            }
            // Пошук основного по Num
            if (NUM != string.Empty)
            {
                // Unlike GetSumisnukShtatSum, every match counts: two other accounts with bases
                // 1000 and 500 give 1500.
                var rows = tabHistory.Select("NUM = '" + NUM + "' And CODE <> " + person).ToArray();
                if (rows.Any())
                {
                    foreach (DataRow end in rows)
                    {
                        staffargID = Convert.ToDouble(end["CODE"].ToString());
                        // доход для исчисления единого взноса для основного сумісника
                        result += GetFondBaseOnPeriod(staffargID, dtRp, dtRp, GetCodeFundByNum(10));
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the begin and end dates of the person's calculation rows for the listed codes
        /// whose period overlaps dt_beg..dt_end.
        /// </summary>
        public ZDataset GetTabVos(double person, DateTime dt_beg, DateTime dt_end, string vos)
        {

            string mCommand = string.Empty;

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReports));
            PayInterface.IPayReports rep_service = objService as PayInterface.IPayReports;

            // The code list is split on commas, trimmed, and filtered to items that parse as long,
            // so "12, 7,abc,,3" becomes "12,7,3"; a null vos counts as empty. Only the filtered
            // list is spliced into the SQL text.
            string safeVos = string.Join(",", (vos ?? string.Empty).Split(',')
                .Select(v => v.Trim())
                .Where(v => { long number; return long.TryParse(v, out number); }));

            // A row qualifies if its period starts inside the span, ends inside it, or covers it
            // entirely, with inclusive BETWEEN bounds; the first clause is already implied by the
            // second.
            mCommand =
                @"select DT_BEG, DT_END
                    from ZRPCALCVO
                    where IDPERS = :IDPERS and
                    (((DT_BEG BETWEEN  :dtbeg and :dtEnd)  and (DT_END BETWEEN  :dtbeg and :dtEnd))
                     or (DT_BEG BETWEEN  :dtbeg and :dtEnd)
                     or (DT_END BETWEEN  :dtbeg and :dtEnd)
                     or (DT_BEG <= :dtbeg and DT_END >= :dtEnd)) and cdvo in(" + safeVos + ")";

            // Only the person and the two dates are bound as parameters; the codes travel inside
            // the command text.
            Dictionary<string, object> prm = new Dictionary<string, object>();
            prm.Add("IDPERS", person);
            prm.Add("dtbeg", dt_beg);
            prm.Add("dtEnd", dt_end);


            return new ZDataset(new ZvitInterface.ZPlusDataSet(rep_service.GetData(mCommand, prm)));
        }

        /// <summary>
        /// Считает количество часов для ВДР по новым правилам 2017г
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dtBeg"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public int GetUnitTimesVDR(double idpers, DateTime dtBeg, DateTime dtEnd)
        {
            int hours;
            double days;
            // Passes a one-element list holding the code of the item returned by GetVoByNum(45)
            // along with fixed arguments; only the hours output is returned, and the days output
            // is discarded.
            Vba2015.GetUnitTimes(idpers, dtBeg, dtEnd, 0, 0, 1, out hours, out days, null, new List<int> { Envr._Vo.GetVoByNum(45).Code });
            return hours;
        }

        /// <summary>
        /// Сумма начисленного по ВО за период tims = set_one_period( balans$default.discr~kWizCh )
        /// </summary>
        /// <returns></returns>
        public double GetSumVoOnPeriod(double idpers, DateTime dtBeg, DateTime dtEnd, string cdvo)
        {
            // Delegates with no extra date, with checking off, and with an empty indicator list.
            return Vba2015.GetSumVoOnPeriod(idpers, dtBeg, dtEnd, cdvo, default(DateTime), false, "");
        }

        /// <summary>
        /// Сумма начислений по ВО за период 
        /// </summary>
        /// <returns></returns>
        public double GetSumVoOnPeriod1(double idpers, DateTime dtBeg, DateTime dtEnd, string cdvo, string cdvo_ind, bool check)
        {
            // Same delegation as GetSumVoOnPeriod, but the caller supplies the indicator list and
            // the check flag.
            return Vba2015.GetSumVoOnPeriod(idpers, dtBeg, dtEnd, cdvo, default(DateTime), check, cdvo_ind);
        }

        /// <summary>
        /// Сумма стажа по ВО за период
        /// </summary>
        /// <param name="idpers">idpers</param>
        /// <param name="dtBeg"></param>
        /// <param name="dtEnd"></param>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public double GetSumRSUM1OnPeriod(double idpers, DateTime dtBeg, DateTime dtEnd, string cdvo)
        {
            // Delegates directly with the same arguments.
            return Vba2015.GetSumRSUM1OnPeriod(idpers, dtBeg, dtEnd, cdvo);
        }

        /// <summary>Получить курс валюты указанным кодом валюты 
        /// Если валюта UAH (анахронизм программы) курс 1
        /// Если валюта M платежного средства, курс считается от основной валюты учреждения
        /// </summary>
        /// <param name="period">period - Дата, на которую нужен курс</param>
        /// <param name="valuteCode">valuteCode - код валюты</param>
        /// <returns>returns значение курса</returns>
        public double GetRate(DateTime period, int valuteCode)
        {
            // Future dates are clamped to now; the time of day this brings in does not matter,
            // because entries are matched by date only.
            if (period > DateTime.Now)
                period = DateTime.Now;

            // Code 0 returns 0 without touching the exchange list.
            if (valuteCode == 0) return 0;

            // The list belongs to the environment service, so entries added or removed here stay
            // in place for later calls.
            var exchangeList = EnvrManager.Instance()._EnvrService.GetExchangeList();

            double rate = 0;

            // If the list or its inner collection is null, nothing is fetched and the rate stays
            // 0.
            if (exchangeList != null && exchangeList._ExchangeList != null)
            {
                var findDate = false;
                List<PayInterface.Envr.Exchange> _delete = new List<PayInterface.Envr.Exchange>();
                foreach (var item in exchangeList._ExchangeList)
                {
                    // Comparing short date strings ignores the time, so a period of 10:00 on a
                    // given day matches that day's entry.
                    if (item.ExchangeDate.ToShortDateString() == period.ToShortDateString())
                    {
                        findDate = true;
                        // An entry with an empty LasError is treated as usable and read directly.
                        if (String.IsNullOrEmpty(item.LasError))
                        {
                            rate = item.GetRate(valuteCode);
                            break;
                        }
                        else
                        {
                            // A failed entry is queued for removal and replaced by a fresh fetch
                            // for the same day; the break right after Add is needed because the
                            // List enumerator would throw on its next step once the list has
                            // changed.
                            _delete.Add(item);
                            PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                            exchangeList._ExchangeList.Add(needCurrencyData);
                            rate = needCurrencyData.GetRate(valuteCode);
                            break;
                        }
                    }
                }
                // Removal happens after the loop, because removing inside the foreach would
                // invalidate the enumerator; the Contains guard skips entries that are already
                // gone.
                foreach (var item in _delete)
                {
                    if (exchangeList._ExchangeList.Contains(item))
                    {
                        exchangeList._ExchangeList.Remove(item);
                    }
                }

                // When no entry exists for the day, one is fetched, cached and used.
                if (!findDate)
                {
                    PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                    exchangeList._ExchangeList.Add(needCurrencyData);
                    rate = needCurrencyData.GetRate(valuteCode);
                }
            }

            // The rate is passed through RoundEx on every return path that reaches this line.
            return RoundEx(rate);
        }

        /// <summary>Получить курс валюты указанным чаркодом валюты
        /// Если валюта UAH (анахронизм программы) курс 1
        /// Если валюта M платежного средства, курс считается от основной валюты учреждения
        /// </summary>
        /// <param name="period">period - Дата, на которую нужен курс</param>
        /// <param name="valuteCharcode">valuteCharcode - символьный код валюты</param>
        /// <returns>returns значение курса</returns>
        public double GetRate(DateTime period, string valuteCharcode)
        {
            // Dates before the year 2000 return 0 before any other check.
            if (period.Year < 2000) return 0;

            if (period > DateTime.Now)
                period = DateTime.Now;

            // Count() counts characters, so null, empty or two-letter codes such as "US" return 0.
            if (string.IsNullOrEmpty(valuteCharcode) || valuteCharcode.Count() < 3) return 0;

            var exchangeList = EnvrManager.Instance()._EnvrService.GetExchangeList();

            double rate = 0;

            if (exchangeList != null && exchangeList._ExchangeList != null)
            {
                var findDate = false;
                List<PayInterface.Envr.Exchange> _delete = new List<PayInterface.Envr.Exchange>();
                foreach (var item in exchangeList._ExchangeList)
                {
                    if (item.ExchangeDate.ToShortDateString() == period.ToShortDateString())
                    {
                        findDate = true;
                        if (String.IsNullOrEmpty(item.LasError))
                        {
                            rate = item.GetRate(valuteCharcode);
                            break;
                        }
                        else
                        {
                            _delete.Add(item);
                            PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                            exchangeList._ExchangeList.Add(needCurrencyData);
                            rate = needCurrencyData.GetRate(valuteCharcode);
                            break;
                        }
                    }
                }
                foreach (var item in _delete)
                {
                    if (exchangeList._ExchangeList.Contains(item))
                    {
                        exchangeList._ExchangeList.Remove(item);
                    }
                }

                if (!findDate)
                {
                    PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                    exchangeList._ExchangeList.Add(needCurrencyData);
                    rate = needCurrencyData.GetRate(valuteCharcode);
                }
            }

            return RoundEx(rate);
        }

        /// <summary>Получить курс валюты указанным кодом валюты
        /// Если валюта UAH (анахронизм программы) курс 1
        /// Если валюта M платежного средства, курс считается от основной валюты учреждения
        /// </summary>
        /// <param name="period">period - Дата, на которую нужен курс</param>
        /// <param name="valuteCode">valuteCode - код валюты</param>
        /// <returns>returns значение курса</returns>
        public string GetRateExplain(DateTime period, int valuteCode)
        {
            // Same lookup as GetRate(int), but it returns a readable message with the code,
            // rounded rate and date, or the entry's error text.
            if (period > DateTime.Now)
                period = DateTime.Now;

            // A zero code returns a fixed message instead of a number.
            if (valuteCode == 0) return "Код валюти не вказано!";

            var exchangeList = EnvrManager.Instance()._EnvrService.GetExchangeList();

            string error = "";
            string result = "";
            string valuteCharCode = "";
            double rate = 0;

            // This variant also requires a non-empty list; an empty list skips both lookup and
            // fetch, leaving a zero rate, a blank code and no error.
            if (exchangeList != null && exchangeList._ExchangeList != null && exchangeList._ExchangeList.Count > 0)
            {
                var findDate = false;
                List<PayInterface.Envr.Exchange> _delete = new List<PayInterface.Envr.Exchange>();
                foreach (var item in exchangeList._ExchangeList)
                {
                    if (item.ExchangeDate.ToShortDateString() == period.ToShortDateString())
                    {
                        findDate = true;
                        if (String.IsNullOrEmpty(item.LasError))
                        {
                            rate = item.GetRate(valuteCode);
                            valuteCharCode = item.GetValuteCharcode(valuteCode);
                            // Copying LasError here always yields an empty value, because this
                            // branch runs only when the error is empty.
                            error = item.LasError;
                            break;
                        }
                        else
                        {
                            _delete.Add(item);
                            PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                            exchangeList._ExchangeList.Add(needCurrencyData);
                            rate = needCurrencyData.GetRate(valuteCode);
                            valuteCharCode = needCurrencyData.GetValuteCharcode(valuteCode);
                            error = needCurrencyData.LasError;
                            break;
                        }
                    }
                }
                foreach (var item in _delete)
                {
                    // List.Remove returns false for an absent item, so no Contains check is needed
                    // here.
                    exchangeList._ExchangeList.Remove(item);
                }

                // In this branch valuteCharCode is taken from the freshly fetched entry.
                if (!findDate)
                {
                    PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                    exchangeList._ExchangeList.Add(needCurrencyData);
                    rate = needCurrencyData.GetRate(valuteCode);
                    valuteCharCode = needCurrencyData.GetValuteCharcode(valuteCode);
                    error = needCurrencyData.LasError;
                }
            }
            // Any error text from the chosen or fetched entry replaces the formatted rate message.
            if (String.IsNullOrEmpty(error))
            {
                result = "Курс \"" + valuteCharCode + "\" рівний " + RoundEx(rate).ToString() + ", станом на " + period.ToShortDateString();
            }
            else
            {
                result = error;
            }
            return result;
        }

        /// <summary>Получить курс валюты указанным чаркодом валюты
        /// Если валюта UAH (анахронизм программы) курс 1
        /// Если валюта M платежного средства, курс считается от основной валюты учреждения
        /// </summary>
        /// <param name="period">period - Дата, на которую нужен курс</param>
        /// <param name="valuteCharcode">valuteCharcode - символьный код валюты</param>
        /// <returns>returns значение курса</returns>
        public string GetRateExplain(DateTime period, string valuteCharcode)
        {
            // An early date produces an explanatory message instead of a lookup.
            if (period.Year < 2000) return "Неправильна дата: " + period.ToShortDateString();

            if (period > DateTime.Now)
                period = DateTime.Now;

            // The same three-character minimum as GetRate(string) applies, reported as a message.
            if (string.IsNullOrEmpty(valuteCharcode) || valuteCharcode.Count() < 3) return "Код чаркод валюти не може бути коротшим 3х символів";

            var exchangeList = EnvrManager.Instance()._EnvrService.GetExchangeList();
            string error = "";
            string result = "";
            string valuteName = "";
            double rate = 0;

            // As in the other explain variant, an empty list skips the lookup entirely.
            if (exchangeList != null && exchangeList._ExchangeList != null  && exchangeList._ExchangeList.Count > 0)
            {
                var findDate = false;
                List<PayInterface.Envr.Exchange> _delete = new List<PayInterface.Envr.Exchange>();
                foreach (var item in exchangeList._ExchangeList)
                {
                    if (item.ExchangeDate.ToShortDateString() == period.ToShortDateString())
                    {
                        findDate = true;
                        if (String.IsNullOrEmpty(item.LasError))
                        {
                            rate = item.GetRate(valuteCharcode);
                            valuteName = item.GetValuteName(valuteCharcode);
                            error = item.LasError;
                            break;
                        }
                        else
                        {
                            _delete.Add(item);
                            PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                            exchangeList._ExchangeList.Add(needCurrencyData);
                            rate = needCurrencyData.GetRate(valuteCharcode);
                            // Here the name comes from the freshly fetched entry.
                            valuteName = needCurrencyData.GetValuteName(valuteCharcode);
                            error = needCurrencyData.LasError;

                            break;
                        }
                    }
                }
                foreach (var item in _delete)
                {
                    exchangeList._ExchangeList.Remove(item);
                }

                if (!findDate)
                {
                    PayInterface.Envr.Exchange needCurrencyData = EnvrManager.Instance()._EnvrService.GetExchange(period);
                    exchangeList._ExchangeList.Add(needCurrencyData);
                    rate = needCurrencyData.GetRate(valuteCharcode);
                    valuteName = needCurrencyData.GetValuteName(valuteCharcode);
                    error = needCurrencyData.LasError;
                }
            }

            // The message uses the currency name instead of the code; an error text takes
            // precedence over it.
            if (String.IsNullOrEmpty(error))
            {
                result = "Курс \"" + valuteName + "\" рівний " + RoundEx(rate).ToString() + ", станом на " + period.ToShortDateString();
            }
            else
            {
                result = error;
            }
            return result;
        }

        /// <summary>
        /// Convert.ToInt32 rounds the double code with ties to even, so 2.5 is stored as 2 and 3.5
        /// as 4.
        /// </summary>
        public void SaveMidAndPlanSUMVDR(double code, double midSum, double planSum)
        {
            IPayVBApplication service = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayVBApplication)) as IPayVBApplication;

            service.InsertMidSumVDR(Convert.ToInt32(code), midSum, planSum);
        }


        /// <summary>
        /// Reads SUMMID from the first row only; no rows or a DBNull value give 0.
        /// </summary>
        public double GetMidSumVDRByCODE(int code)
        {
            IPayVBApplication service = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayVBApplication)) as IPayVBApplication;

            var tabl = service.GetMidSumVDR(code);
            double summid = 0;
            if (tabl.Rows.Count > 0)
            {
                summid = tabl.Rows[0]["SUMMID"] != DBNull.Value ? Convert.ToDouble(tabl.Rows[0]["SUMMID"]) : 0;
            }
            return summid;
        }

        /// <summary>
        /// Returns the ratio of the schedule's norm hours to the hours of its linked plan schedule
        /// for the given period, or 1.0 when either is missing or zero.
        /// </summary>
        public double GetNormPlanPercent(DateTime period)
        {
            var result = 1.0;

            // N holds the person's own schedule hours for the period, and L holds the hours of the
            // schedule referenced by GRAPHICPLAN for the same DT_RP.
            string cmd = @"
select N.HOURS as NORMHOURS, L.HOURS as PLANHOURS
from PHYSPERSONS P
join ZRPHBGRAPHIC G on G.CODE = P.GRAPHIC
join ZRPHBGRAPHICPLAN N on N.GRAPHIC = G.CODE
join ZRPHBGRAPHICPLAN L on L.GRAPHIC = G.GRAPHICPLAN and
      L.DT_RP = N.DT_RP
where P.CODE = :P_IDPERS and
      N.DT_RP = :P_PERIOD   ";
            Dictionary<string, object> prm = new Dictionary<string, object>();
            // The person is the script's current employee, not a parameter.
            prm.Add("P_IDPERS", GetPerson());
            prm.Add("P_PERIOD", period);

            var objService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReports));
            PayInterface.IPayReports rep_service = objService as PayInterface.IPayReports;
            var tab = rep_service.GetData(cmd, prm);
            if (tab.Rows.Count > 0)
            {
                // Values are read by column position, so the order of the select list matters:
                // norm first, plan second.
                double normHours = tab.Rows[0][0] != DBNull.Value ? Convert.ToDouble(tab.Rows[0][0]) : 0;
                double planHours = tab.Rows[0][1] != DBNull.Value ? Convert.ToDouble(tab.Rows[0][1]) : 0;
                // For example, 160 norm hours and 168 plan hours give 160 / 168 ≈ 0.952; a zero on
                // either side keeps 1.0.
                if (normHours != 0 && planHours != 0)
                    result = normHours / planHours;
            }

            return result;
        }
    }
}
