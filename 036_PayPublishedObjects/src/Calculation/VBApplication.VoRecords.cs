/*
 * Exposes payroll record operations to calculation scripts, mostly as thin wrappers that fetch a
 * service from MELVILIAEnvironment.CurrEnvironment.Provider and forward the call with values taken
 * from Params and ParamsVo. Every insert, update and delete of a record is followed by a matching
 * SetCalc, UpdCalc or DelCalc on Envr._Calculation, so the in-memory calculation state follows the
 * stored rows. Person and record codes arrive as double and are cast to long before use.
 * GetIndPrices is the one method with its own logic: it walks month by month through a date range
 * and builds a compounded indexing percentage from the monthly index values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PayData;
using static PayData.Vos;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects.Envr;
using PayPublishedObjects.Properties;
using MELVILIA.Document.Script.VB;
using ZvitInterface;
using MELVILIA.Config;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// Returns the accumulated indexing percentage, rounded to one decimal, for the months from
        /// dt_beg to dt_end inclusive. Months whose index stays at or below the threshold are kept
        /// in lstInd and multiplied into later months until the product passes the threshold. That
        /// month is then compounded into dblIndex and the list is cleared. For example, 100.5 is
        /// kept; then 100.7 gives 1.007 * 1.005 * 100 = 101.2035, which is above 101, so the month
        /// counts as 101.2 and dblIndex becomes 1.2.
        /// </summary>
        public double GetIndPrices(DateTime dt_beg, DateTime dt_end)
        {
            double dblSumRes = 0;
            double dblSum = 0;
            // Running indexing result, held as a percent above 100 (1.2 means a factor of 1.012).
            // It stays 0 until the first month that passes the threshold.
            double dblIndex = 0;
            double dblIndPercent1;
            double dblIndPercent2;
            // Index value compared with the threshold: either the current month alone or the
            // product of the current month and the months kept in lstInd, in percent form.
            double dblIndIjil;
            DateTime dtDate = dt_beg;

            // Index values of months that did not pass the threshold since the last month that
            // did. They are compounded into the next month's test value.
            List<double>lstInd = new List<double>();

            bool bolInfl;
            bool bol;

            // Steps one month at a time with AddMonths, so the day of month of dt_beg decides
            // whether the last step still falls on or before dt_end.
            while (dtDate <= dt_end)
            {               
                dblIndPercent1 = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetIndexingPercent(dtDate);
                Logger.LogDebug(methodName, "\n" + dtDate.ToShortDateString() + " Поріг індексації за період  " + dblIndPercent1 + "\n");
                // A month with no index value is logged and skipped without touching lstInd, so
                // months kept on either side of it still compound together.
                if (dblIndPercent1 == 0)
                {
                    Logger.LogDebug(methodName, ResourcesPablObj.ErrorSprData + " \"Індекс споживчих цін\" за " + GetNameMonth(dtDate.Month) + " " + dtDate.Year + " р.\nМожуть виникнути похибки у розрахунку індексацїї доходів");
                    dtDate = dtDate.AddMonths(1); continue;
                }

                // The rate read here is needed for dblSum. If it is missing, the whole month is
                // skipped, including its index value.
                dblIndPercent2 = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.PROG_MIN_BY_PERS, dtDate);
                if (dblIndPercent2 == 0)
                {
                    Logger.LogDebug(methodName, ResourcesPablObj.ErrorSprData + " \"Ставки прожиткового мінімуму\" за " + GetNameMonth(dtDate.Month) + " " + dtDate.Year + " р.\nМожуть виникнути похибки у розрахунку індексацїї доходів");
                    dtDate = dtDate.AddMonths(1); continue;
                }

                // With an empty list, the month's own percent value is tested as it is, without
                // dividing by 100.
                dblIndIjil = dblIndPercent1;
                
                if (lstInd.Count > 0)
                {
                    dblIndIjil = dblIndPercent1 / 100;
                    // Builds only the text of the product for the debug log; the numeric product
                    // is computed on the next line with the same order of factors.
                    String s = lstInd.Aggregate((dblIndPercent1 / 100).ToString(), (current, item) => current + " * " + (item / 100).ToString());
                    dblIndIjil = lstInd.Aggregate(dblIndIjil, (current, item) => current * (item / 100));
                    // Turns the product back into percent form, e.g. 1.012 becomes 101.2.
                    dblIndIjil *= 100;
                    Logger.LogDebug(methodName, "   " + dblIndIjil + " = " + s + " * 100 \n");
                    // Convert.ToDateTime parses this literal with the current culture's date
                    // format. Months before it use the 101 threshold; later months use 103.
                    if (dtDate < Convert.ToDateTime("01.01.16"))
                    {
                        // Only a product above the threshold replaces the month's value, rounded
                        // to one decimal. Below it, the raw current-month value is what gets
                        // appended to lstInd further down.
                        if (dblIndIjil > 101)
                            dblIndPercent1 = Math.Round(dblIndIjil, 1);
                    }
                    else
                    {
                        // After the cutoff the product is rounded to one decimal before the
                        // comparison, so 103.04 rounds to 103.0 and does not pass, while 103.05
                        // can round to 103.1 and pass.
                        if (Math.Round(dblIndIjil, 1) > 103)
                            dblIndPercent1 = Math.Round(dblIndIjil, 1);
                    }
                }

                // Repeats the threshold test to set bolInfl. A month that fails is appended to
                // lstInd, so the next month's product includes it.
                if (dtDate < Convert.ToDateTime("01.01.16"))
                {
                    if (dblIndIjil > 101)
                    {
                        Logger.LogDebug(methodName, "   Індекс інфляції " + dblIndIjil + " > 101 \n");
                        bolInfl = true;
                    }
                    else
                    {
                        Logger.LogDebug(methodName, "   Індекс інфляції " + dblIndIjil + " < 101, НЕ РОЗРАХОВУЄМО.\n");
                        bolInfl = false;
                        lstInd.Add(dblIndPercent1);
                    }
                }
                else
                {
                    if (Math.Round(dblIndIjil, 1) > 103)
                    {
                        Logger.LogDebug(methodName, "   Індекс інфляції " + dblIndIjil + " > 103 \n");
                        bolInfl = true;
                    }
                    else
                    {
                        Logger.LogDebug(methodName, "   Індекс інфляції " + Math.Round(dblIndIjil, 1) + " < 103, НЕ РОЗРАХОВУЄМО.\n");
                        bolInfl = false;
                        lstInd.Add(dblIndPercent1);
                    }
                }

                // Compounds the passing month into dblIndex and clears lstInd, so later months
                // start a fresh product.
                if (bolInfl)
                {
                    double sum = 0;
                    if (dblIndex == 0)
                    {
                        // First passing month: a value of 101.2 gives an indexing of 1.2.
                        dblIndex = dblIndPercent1 - 100;
                        Logger.LogDebug(methodName, "   Індексація " + dblIndex + " = " + dblIndPercent1 + " - 100\n");
                    }
                    else
                    {
                        sum = dblIndex;
                        // Later passing months compound multiplicatively. With dblIndex 1.2 and a
                        // month of 101.5, the result is 1.012 * 1.015 * 100 - 100 = 2.718.
                        dblIndex = ((dblIndex + 100) / 100 * (dblIndPercent1 / 100) * 100) - 100;
                        Logger.LogDebug(methodName, "   Індексація " + dblIndex + " = (((" + sum + "+ 100)/100)*(" + dblIndPercent1 + "/100)*100) - 100\n");
                    }
                    sum = dblIndex;
                    // The compounded value is rounded to three decimals each time it is updated,
                    // so later compounding starts from the rounded figure.
                    dblIndex = Math.Round(dblIndex, 3);
                    Logger.LogDebug(methodName, "   Округлення " + sum + " --> " + dblIndex + "\n");
                    dblSum = dblIndex / 100 * dblIndPercent2;

                    lstInd.Clear();
                }

                if (dt_end >= new DateTime(2012, 7, 1) && dtDate.AddMonths(1) == dt_end)
                    bol = false;
                else
                    bol = true;

                if (dblSumRes > 0 & bol)
                {
                    if (dblSumRes > dblSum)
                    {
                        dblSum = dblIndex = 0;
                        lstInd.Clear();
                    }
                    dblSumRes = 0;
                }

                dtDate = dtDate.AddMonths(1);
            }

            // The added 0.0001 makes values that sit on or just below a half round up. Math.Round
            // defaults to banker's rounding, so 2.25 alone would give 2.2; 2.2501 gives 2.3.
            return Math.Round(dblIndex + 0.0001, 1);
        }

        public String GetAccount()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the value already loaded into Params; no lookup is made.
        /// </summary>
        public DateTime GetDatePension()
        {
            return Params.dtPension;
        }


        /// <summary>
        /// Returns the INVALID value for a person. The current person in the current calculation
        /// period is answered from Params. Other people in that period are read from current
        /// records, and any other period is read from history. If several rows come back, the last
        /// one wins. A DBNull value or no rows gives 0.
        /// </summary>
        public int GetInvalidOnPeriod(double person, DateTime period)
        {
            int res = 0;
            // Exact DateTime equality, so a period that differs from Params.dtCalcPeriod only in
            // its time part takes the history branch.
            if (period == Params.dtCalcPeriod)
            {
                // The cast truncates the double person code before comparing it with
                // Params.iPerson.
                if (Params.iPerson == (long) person) res = Params.iInvalid;
                else
                {
                    var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(Params.iFirm, 0, (long)person);
                    foreach (var dr in dt)
                    {
                        res = dr[dt.INVALIDColumn.ColumnName] == DBNull.Value ? 0 : dr.INVALID;
                    }
                }
            }
            else
            {
                var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicHistory(Params.iFirm, period, 0, (long)person);
                foreach (var dr in dt)
                {
                    res = dr[dt.INVALIDColumn.ColumnName] == DBNull.Value ? 0 : dr.INVALID;
                }
            }
            return res;
        }

        /// <summary>
        /// Same lookup order and result rules as GetInvalidOnPeriod, but reads the SEX column:
        /// Params.iSex, then current records, then history, with 0 for DBNull or no rows.
        /// </summary>
        public int GetSexOnPeriod(double person, DateTime period)
        {
            int res = 0;
            if (period == Params.dtCalcPeriod)
            {
                if (Params.iPerson == (long) person) res = Params.iSex;
                else
                {
                    var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(Params.iFirm, 0, (long)person);
                    foreach (var dr in dt)
                    {
                        res = dr[dt.SEXColumn.ColumnName] == DBNull.Value ? 0 : dr.SEX;
                    }
                }
            }
            else
            {
                var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicHistory(Params.iFirm, period, 0, (long)person);
                foreach (var dr in dt)
                {
                    res = dr[dt.SEXColumn.ColumnName] == DBNull.Value ? 0 : dr.SEX;
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the person's current records, ignoring periods. Returns true as soon as any row
        /// has NRC equal to 1, with DBNull counted as 0; otherwise returns false.
        /// </summary>
        public bool GetNotFullWorkDayForPerson(double person)
        {
            var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(Params.iFirm, 0, (long)person);
            foreach (var dr in dt)
            {
                int val = dr[dt.NRCColumn.ColumnName] == DBNull.Value ? 0 : dr.NRC;
                if (val == 1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when parameter 327 of cdvo is switched on and one of its multiple
        /// values equals graphic.
        /// </summary>
        public bool GetNotFullWorkDayForGraphic(int graphic, int cdvo)
        {
            var dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos);
            // The boolean check runs before the multi-value lookup, so the list is never read for
            // a cdvo with the parameter off.
            if (!getParamBool(cdvo, 327)) return false;
            foreach (VOPARAMRow dr in dt.GetVosMultyParam(Params.iFirm, cdvo, (short)327))
            {
                if (dr.VAL_PARAM == graphic)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts a record through IPayVBApplication.InsertVo with key 0 and ParamsVo's record
        /// type and method. It then registers the returned code with Envr._Calculation under
        /// ParamsVo.iCodePostVo. The registration needs the code that the insert returns, so the
        /// insert must come first. This overload also passes the medical certificate number.
        /// </summary>
        public double InsertVoEx3(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                          double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, int associated,
                          int tmpdays, double tmphours, DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext, int intt, double codegroup, String nummedcertif)
        {
            // When GetInitVo(cdvo, 308) is true, DateTime.MinValue is passed in place of dt_rp.
            // The same choice is made in InsertVoEx2 and InsertVoExRS20.
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, 
                      planhours, planrevenue, associated, tmpdays, tmphours, dt_beg, dt_end, dt_begnext, dt_endnext, intt, GetInitVo(cdvo, 308) ? DateTime.MinValue : dt_rp, ParamsVo.iCdMethod, (long)codegroup, nummedcertif);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            // The long code is returned as double; integer codes up to 2^53 keep their exact
            // value.
            return res;
        }

        /// <summary>
        /// Same insert and registration as InsertVoEx3, but calls the InsertVo overload that takes
        /// no certificate number.
        /// </summary>
        public double InsertVoEx2(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                          double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, int associated,
                          int tmpdays, double tmphours, DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext, int intt, double codegroup)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, 
                      planhours, planrevenue, associated, tmpdays, tmphours, dt_beg, dt_end, dt_begnext, dt_endnext, intt, GetInitVo(cdvo, 308) ? DateTime.MinValue : dt_rp, ParamsVo.iCdMethod, (long)codegroup);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Calls InsertVoRS20 instead of InsertVo and passes rsum20 as an int. The slot that
        /// InsertVoEx3 fills with nummedcertif gets a literal empty string here.
        /// </summary>
        public double InsertVoExRS20(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                          double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, int associated,
                          int tmpdays, double tmphours, DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext, int intt, double codegroup, int rsum20)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVoRS20(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays,
                      planhours, planrevenue, associated, tmpdays, tmphours, dt_beg, dt_end, dt_begnext, dt_endnext, intt, GetInitVo(cdvo, 308) ? DateTime.MinValue : dt_rp, ParamsVo.iCdMethod, (long)codegroup,"", rsum20);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Differs from the other InsertVoEx2 only by passing dt_storno after a literal empty
        /// string, in the same position InsertVoEx3 uses for nummedcertif.
        /// </summary>
        public double InsertVoEx2(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                          double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, int associated,
                          int tmpdays, double tmphours, DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext, int intt, double codegroup, DateTime dt_storno)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays,
                      planhours, planrevenue, associated, tmpdays, tmphours, dt_beg, dt_end, dt_begnext, dt_endnext, intt, GetInitVo(cdvo, 308) ? DateTime.MinValue : dt_rp, ParamsVo.iCdMethod, (long)codegroup, "", dt_storno);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Basic insert. Unlike InsertVoEx2 and InsertVoEx3, the date argument is always
        /// ParamsVo.dtPay, with no GetInitVo check, and intt is fixed at 0.
        /// </summary>
        public double InsertVoEx(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
            double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp, 
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, planhours, planrevenue, ParamsVo.dtPay, ParamsVo.iCdMethod, 0);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Same as the basic InsertVoEx, plus the two pairs of period dates passed through to the
        /// service.
        /// </summary>
        public double InsertVoEx(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
            double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, planhours, planrevenue, ParamsVo.dtPay, ParamsVo.iCdMethod, 0, dt_beg, dt_end, dt_begnext, dt_endnext);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Asks the service whether a record with these values exists, using the same fixed values
        /// as the basic InsertVoEx (ParamsVo.dtPay and intt 0). It can therefore test for the
        /// record that overload would write. It does not change Envr._Calculation.
        /// </summary>
        public bool ContainsVo(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc,
                               int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).ContainsVo((long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, planhours, planrevenue, ParamsVo.dtPay, ParamsVo.iCdMethod, 0);
        }

        /// <summary>
        /// Same as the basic InsertVoEx with rsum20 appended. From C#, an int argument in that
        /// position binds to the intt overload below rather than to this double one.
        /// </summary>
        public double InsertVoEx(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                               double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, double rsum20)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, planhours, planrevenue, ParamsVo.dtPay, ParamsVo.iCdMethod, 0, rsum20);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Same as the basic InsertVoEx, but passes the caller's intt instead of 0.
        /// </summary>
        public double InsertVoEx(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double rsumcalc, int privilage,
                               double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost, int board, int plandays, double planhours, double planrevenue, int intt)
        {
            long res = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).InsertVo(0, (long)person, (int)ParamsVo.iVoType, dt_rp,
                      dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, rsumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, board, plandays, planhours, planrevenue, ParamsVo.dtPay, ParamsVo.iCdMethod, intt);

            Envr._Calculation.SetCalc(CALC_TYPE.VO, cdvo, res, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);
            return res;
        }

        /// <summary>
        /// Fills board, plandays, planhours and planrevenue with 0. The call then has 21 arguments
        /// and resolves to the basic InsertVoEx.
        /// </summary>
        public double InsertVoEx(double person, DateTime dt_rp, DateTime dt_up, int cdvo, int days, double hours, double rpercent, double rsum, bool hand, string explan, double sumcalc, int privilage,
            double rsumprivilage, double rsum1, double rsum2, int isstorno, int idpost)
        {
            return InsertVoEx(person, dt_rp, dt_up, cdvo, days, hours, rpercent, rsum, hand, explan, sumcalc, privilage, rsumprivilage, rsum1, rsum2, isstorno, idpost, 0, 0, 0, 0);
        }

        /// <summary>
        /// Updates the stored record by code. It then refreshes the record's sums in
        /// Envr._Calculation under both CALC_TYPE.VO and CALC_TYPE.MASTER, so either kind of entry
        /// sees the new rsum and rsumcalc. All update wrappers return 0 whatever the service does.
        /// </summary>
        public double UpdateVoEx2(double code, int days, double hours, double rsum, double rsum1, double rsumcalc, double rpercent, bool hand, string explan, short privilage)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, days, hours, rpercent, rsum, rsum1, explan, rsumcalc, hand, privilage);
            
            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);  
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Same pattern without rsum1 or privilage; both calculation entries receive the same rsum
        /// and rsumcalc.
        /// </summary>
        public double UpdateVoEx2(double code, int days, double hours, double rsum, double rsumcalc, double rpercent, bool hand, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, days, hours, rpercent, rsum, explan, rsumcalc, hand);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Same pattern with rsum1 but without privilage.
        /// </summary>
        public double UpdateVoEx2(double code, int days, double hours, double rsum, double rsum1, double rsumcalc, double rpercent, bool hand, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, days, hours, rpercent, rsum, rsum1, explan, rsumcalc, hand);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }
        
        /// <summary>
        /// Updates only the sums, percent, explanation and hand flag; days and hours are left to
        /// the service.
        /// </summary>
        public double UpdateVoEx(double code, double rsum, double rsumcalc, double rpercent, bool hand, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, rpercent, rsum, explan, rsumcalc, hand);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Same as the previous overload but without the hand flag.
        /// </summary>
        public double UpdateVoEx(double code, double rsum, double rsumcalc, double rpercent, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, rpercent, rsum, explan, rsumcalc);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Calls UpdateVo33, which takes rsum1 as well. Only rsum and rsumcalc reach the
        /// calculation entries.
        /// </summary>
        public double UpdateVoEx33(double code, double rsum, double rsumcalc, double rpercent, string explan, double rsum1)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo33((long)code, rpercent, rsum, explan, rsumcalc, rsum1);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Passes 0 where the neighbouring overloads take rpercent.
        /// </summary>
        public double UpdateVoEx(double code, double rsum, double rsumcalc, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, 0, rsum, explan, rsumcalc);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Updates only rsum and the explanation; the calculation entries are refreshed with rsum
        /// alone.
        /// </summary>
        public double UpdateVoEx(double code, double rsum, string explan)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateVo((long)code, rsum, explan);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum);
            return 0;
        }

        /// <summary>
        /// The only update that checks the service for null. The calculation entries are updated
        /// even when the service is missing and nothing is stored.
        /// </summary>
        public double UpdateVoEx3(double code, double rsum, double rsumcalc, double rpercent, bool hand, string explan, int days, double hours, int intt, int board)
        {
            var iPayVBApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            
            if (iPayVBApplication != null)
                iPayVBApplication.UpdateVo3((long)code, rsum, rsumcalc, rpercent, hand, explan, days, hours, intt, board);

            Envr._Calculation.UpdCalc(CALC_TYPE.VO, (long)code, rsum, rsumcalc);
            Envr._Calculation.UpdCalc(CALC_TYPE.MASTER, (long)code, rsum, rsumcalc);
            return 0;
        }

        /// <summary>
        /// Forwards all storno links and values to the service, casting the double codes to long,
        /// and returns the service's result. It does not change Envr._Calculation.
        /// </summary>
        public double UpdateStorno(long code, double cd_master, long cdvo_master, double cd_detail, long cdvo_detail, double cd_storno, DateTime dt_beg, DateTime dt_end, int days, double hours, double rsum)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).UpdateStorno(code, (long)cd_master, cdvo_master, (long)cd_detail, cdvo_detail,
                                                                     (long)cd_storno, dt_beg, dt_end, days, hours, rsum);
        }

        /// <summary>
        /// Looks up a record code for a person, cdvo and the two dates through IPayCalculate; the
        /// result comes straight from that service.
        /// </summary>
        public long GetCodeVOByCdvo(double idpers, int cdvo, DateTime dt_rp, DateTime dt_up)
        {
           return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).GetCodeVOByCdvo((long)idpers, cdvo, dt_rp, dt_up);
        }

        /// <summary>
        /// Deletes the stored record, then removes its entries of both CALC_TYPE.VO and
        /// CALC_TYPE.MASTER from Envr._Calculation. Always returns 0.
        /// </summary>
        public double DeleteVo(double code)
        {

            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).DeleteVo((long)code);
            Envr._Calculation.DelCalc(CALC_TYPE.VO, (long)code);
            Envr._Calculation.DelCalc(CALC_TYPE.MASTER, (long)code);
            return 0;
        }

        /// <summary>
        /// Removes every record associated with code from Envr._Calculation, then asks the service
        /// to delete them. The keys for the cache removal come from the list read before
        /// DelAssociated runs.
        /// </summary>
        public double DeleteAssociated(double code)
        {
            var data = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate);
            // Resolves the association key of the given record; the records are then looked up by
            // that key, not by code itself.
            long associated = data.GetAssociatedCD((long)code);
            // DateTime.MinValue is passed as the date argument. Each key is converted to long and
            // removed under both calculation types.
            foreach (var kvp in data.GetAssociated(Params.iFirm, associated, DateTime.MinValue))
            {
                Envr._Calculation.DelCalc(CALC_TYPE.VO, Convert.ToInt64(kvp.Key));
                Envr._Calculation.DelCalc(CALC_TYPE.MASTER, Convert.ToInt64(kvp.Key));
            }
            data.DelAssociated((long)code);
            return 0;
        }

        /// <summary>
        /// Returns sums from previous periods for a person, wrapped as ZDataset over ZPlusDataSet.
        /// Part 3, subpart 25 is served locally from the record code found by GetCodeVoByNum(39);
        /// every other pair goes to the service.
        /// </summary>
        public ZDataset GetSumInPrevPeriodsEx(double person, DateTime period, int part, int subpart)
        {
            DataTable table;
            if (part == 3 && subpart == 25)
            {
                int code = GetCodeVoByNum(39);
                table = CallFillSumInPrevPeriods((long)person, period, code);
            }
            else
                table = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetSumInPrevPeriodsEx((long)person, period, part, subpart);
            return new ZDataset(new ZPlusDataSet(table));
        }
    }
}
