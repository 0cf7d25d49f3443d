/*
 * Answers script queries about a person's sums in other accounting periods, about fund and manual
 * records, about storno (reversing) records, and about three pay-type totals. Most methods resolve
 * IPayVBApplication from the current environment's provider, cast the double person id to long,
 * and wrap the returned DataTable in a ZPlusDataSet inside a ZDataset. The GetOtherMonthEx family
 * builds an OTHERPERIODS table in phases. It first adds zero rows for each month from the
 * recalculation start up to the current calculation period, then folds the provider's per-month
 * sums into matching rows or adds new rows. The num-based variants also add per-month totals for
 * one pay code, kept only where DT_BEGNEXT is on or after dt_begvo. GetSumEVTab fills a six-slot
 * array that GetSumEV stores in Params before returning a table built from Params.TabEV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELVILIA.Document.Script.VB;
using MELVILIA.Config;
using PayData;
using PayInterface;
using ZvitInterface;
using PayInterface.Envr;
using PayPublishedObjects.Envr;
using PayServerData;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// Builds its result in one of two ways. For part 3 with subpart 25, the table comes
        /// entirely from CallFillSumInPrevPeriods for the pay code found from num. For any other
        /// pair, the provider's previous-period table is taken and then extended with the grouped
        /// sums of that pay code.
        /// </summary>
        public ZDataset GetSumInPrevPeriodsEx(double person, DateTime period, int part, int subpart, DateTime dt_begvo, int num)
        {
            double rsum;
            DateTime dtRp;
            DataTable objEnvr;
            int codeVo;

            // In this branch the dt_begvo filter and the grouping below are not applied.
            if (part == 3 && subpart == 25)
            {
                codeVo = GetCodeVoByNum(num);
                objEnvr = CallFillSumInPrevPeriods((long) person, period, codeVo);
            }
            else
            {
                var vba = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                objEnvr = vba.GetSumInPrevPeriodsEx((long) person, period, part, subpart);
                
                codeVo = GetCodeVoByNum(num);
                // The pay-code sums are read here with the flag false; the six-argument
                // GetOtherMonthEx makes the same call with true.
                var dsSumVo = vba.GetSumInOtherPeriodsEx((long)person, period, codeVo, false);
                var lstItems = new Dictionary<DateTime, double>();

                foreach (DataRow row in dsSumVo.Rows)
                {
                    // A null DT_BEGNEXT becomes MinValue, so such a row passes the filter only
                    // when dt_begvo is itself MinValue.
                    var dtBegNext = row["DT_BEGNEXT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DT_BEGNEXT"].ToString());
                    if (dtBegNext >= dt_begvo)
                    {
                        dtRp = row["DT_UP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_UP"].ToString());
                        rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
                        // Groups by DT_UP, with a null DT_UP grouped under MinValue. For example,
                        // rows (January, 100) and (January, -30) give the single entry January →
                        // 70.
                        if (!lstItems.ContainsKey(dtRp))
                        {
                            lstItems.Add(dtRp, rsum);
                        }
                        else
                        {
                            lstItems[dtRp] += rsum;
                        }
                    }
                }

                foreach (var item in lstItems)
                {
                    // Each grouped month is appended as a new row with only DT_RP and RSUM set. A
                    // row already in objEnvr for the same month is not merged with it, so that
                    // month can appear twice.
                    var row = objEnvr.NewRow();
                    row["DT_RP"] = item.Key;
                    row["RSUM"] = item.Value;
                    row.Table.Rows.Add(row);
                    // AcceptChanges after each add leaves every row in the Unchanged state before
                    // the table is wrapped.
                    row.Table.AcceptChanges();
                }
            }

            var dataSet = new ZvitInterface.ZPlusDataSet(objEnvr);
            return new ZDataset(dataSet);
        }

        public ZDataset GetVoInPeriods(double person, DateTime dt_rpT, DateTime dt_rp, int cdvo)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Wraps the provider's single table in a fresh DataSet so it can be returned as a
            // ZDataset; the two DateTime bounds are passed through unchanged.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetVoInPeriods((long)person, dt_rpT, dt_rp, cdvo) } }));
        }

        public ZDataset GetVoOnPeriods(double person, DateTime dt_rp, int cdvo)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetVoOnPeriods((long)person, dt_rp, cdvo) } }));
        }
        
        public ZDataset GetFondInPeriods(double person, DateTime dt_rpT, DateTime dt_rp, int cdfd)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetFondInPeriods((long)person, dt_rpT, dt_rp, cdfd) } }));
        }

        public double GetFondBaseOnPeriod(double person, DateTime dtRp, DateTime dtUp, int cdfd)
        {
            // Delegates to Vba2015 with the person id still a double, unlike the provider calls in
            // this class.
            return Vba2015.GetFondBaseOnPeriod(person, dtRp, dtUp, cdfd);
        }
        
        /// <summary>
        /// Сумма других начислений и удержаний<br/>
        /// <b>part</b>: 3-начисления, 5-удержания<br/>
        /// <b>subpart</b>: 25-не вели в облагаемую базу, 26-не включать в базу ЕСВ<br/>
        /// </summary>
        public ZDataset GetOtherMonthEx(double person, DateTime period, int part, int subpart)
        {
            // Runs with param left at its default of 0, so no sign filtering is applied.
            return GetOtherMonthExDo(person, period, part, subpart);
        }
        
        /// <summary>
        /// Сумма других начислений и удержаний<br/>
        /// <b>part</b>: 3-начисления, 5-удержания<br/>
        /// <b>subpart</b>: 25-не вели в облагаемую базу, 26-не включать в базу ЕСВ<br/>
        /// <b>param</b>: 2-учитывать только те начисления и удержания, знак которых совпадает с начислениями по данной ведомости<br/>
        /// </summary>
        public ZDataset GetOtherMonthEx(double person, DateTime period, int part, int subpart, int param)
        {
            // Forwards param. GetOtherMonthExDo acts on 2 (same-sign merge) and 3 (skip positive
            // sums); any other value leaves the sums unfiltered.
            return GetOtherMonthExDo(person, period, part, subpart, param);
        }
        
        /// <summary>
        /// Works in two phases on one OTHERPERIODS table: zero placeholder months first, then
        /// per-row sums from GetSumInOtherPeriodsEx. Sums are merged by month and TYPE_PAY, and
        /// each contribution is listed in NAME.
        /// </summary>
        public ZDataset GetOtherMonthExDo(double person, DateTime period, int part, int subpart, int param = 0)
        {
            // MinValue here means no start date is known, so every month passes the lower bound of
            // the employment check.
            var dateEmploy = DateTime.MinValue;
            var dateDismiss = DateTime.MinValue;

            var objEnvr = new PayData.Calculate.OTHERPERIODSDataTable();
            
            // For the person currently being calculated, the dates cached in Params are used. For
            // anyone else, the rows from GetLicSchets for the firm are scanned; with several rows
            // the last one's dates win, and with none both dates stay MinValue.
            if ((long)person == Params.iPerson)
            {
                dateEmploy = Params.dtEmploy;
                dateDismiss = Params.dtDismiss;
            }
            else
            {
                var licS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                if (licS != null)
                {
                    var objDb = licS.GetLicSchets(Params.iFirm, 0, (long)person);

                    foreach (PayData.LicSchet.LICSCHETRow row in objDb.Rows)
                    {
                        dateEmploy = row[objDb.DATEADDColumn.ColumnName] == DBNull.Value
                            ? DateTime.MinValue
                            : row.DATEADD;

                        dateDismiss = row[objDb.DATEENDColumn.ColumnName] == DBNull.Value
                            ? DateTime.MinValue
                            : row.DATEEND;
                    }
                }
            }
            //если указан пустой период увольнения, значит работам и дальше
            if (dateDismiss == DateTime.MinValue)
            {
                // An empty dismissal date means the person is still employed, so MaxValue keeps
                // the upper bound of the range check open.
                dateDismiss = DateTime.MaxValue;
            }

            // The first month to fill comes from getDateRecalc, using RECALC_SCHET in
            // recalculation mode and RECALC_SOG otherwise. MinValue means there is no such month,
            // and no placeholder rows are added.
            var dtSog = getDateRecalc((long) person, period,
                Params.CalcMode == CALC_MODE.RECALC ? TRecalc.RECALC_SCHET : TRecalc.RECALC_SOG);
            if (dtSog != DateTime.MinValue)
            {
                var vba = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                var calcPeriod = Envr._Params.CalcPeriod;
                // Walks month by month and excludes the calculation period itself. For example, a
                // start of March with a CalcPeriod of June adds candidate rows for March, April
                // and May.
                while (dtSog < calcPeriod)
                {
                    if (vba != null)
                    {
                        // A month gets a row if it falls inside the inclusive employment range, or
                        // if the provider reports an existing calculation of the type matching the
                        // mode. If vba is null the loop still advances but adds nothing.
                        if ((dtSog >= dateEmploy && dtSog <= dateDismiss) || vba.IsExistCalc((long)person, dtSog, this.Params.CalcMode == CALC_MODE.RECALC ? VO_TYPE.VO_RECALC : VO_TYPE.VO_CALC))
                        {
                            var row = objEnvr.NewRow() as PayData.Calculate.OTHERPERIODSRow;
                            if (row != null)
                            {
                                row.DT_RP = dtSog;
                                row.DT_UP = dtSog;
                                row.RSUM = 0;
                                row.RSUM1 = 0;
                                // Placeholders carry TYPE_PAY 0, so only sums whose pay type
                                // resolves to 0 can merge into them; other types create their own
                                // rows for the month.
                                row.TYPE_PAY = 0;
                                
                                row.Table.Rows.Add(row);
                                row.Table.AcceptChanges();
                            }
                        }
                    }

                    dtSog = dtSog.AddMonths(1);
                }
            }

            var vbaProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            if (vbaProvider != null)
            {
                foreach (DataRow row in vbaProvider.GetSumInOtherPeriodsEx((long)person, period, part, subpart).Rows)
                {
                    var isFind = false;
                    var dtPer = row["DT_UP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_UP"].ToString());
                    var rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
                    var vonm = row["NAME"] == DBNull.Value ? "" : row["NAME"].ToString();
                    var cdvo = row["CDVO"] == DBNull.Value ? 0 : Convert.ToInt32(row["CDVO"].ToString());
                    // The row's pay type is read from parameter 326 of the pay code; a null CDVO
                    // is looked up as code 0.
                    var typePay = getParamInt(cdvo, 326);

                    // With param 3, positive sums are dropped entirely, while zero and negative
                    // sums are still processed.
                    if (!(param == 3 && rsum > 0))
                    {
                        //берем строки за один и тот же месяц
                        foreach (var rowOther in objEnvr.Rows.Cast<PayData.Calculate.OTHERPERIODSRow>().Where((rowOther)=>rowOther.DT_RP == dtPer && rowOther.TYPE_PAY == typePay))
                        {
                            // With param 2, a sum merges only when it and the row's total share a
                            // strict sign. For example, -50 and -20 give -70. A zero placeholder
                            // never matches, so a sum of 100 then creates a new row.
                            if (param != 2 || (rowOther.RSUM < 0 && rsum < 0) ||
                                (rowOther.RSUM > 0 && rsum > 0))
                            {
                                rowOther.RSUM += rsum;
                                // RSUM and RSUM1 receive the same additions, so for merged rows
                                // they stay equal to each other.
                                rowOther.RSUM1 += rsum;

                                // NAME accumulates one line per contribution, in the form "    -
                                // name: sum", separated by Environment.NewLine.
                                if (rowOther["NAME"] == DBNull.Value)
                                    rowOther.NAME = "    - " + vonm + ": " + rsum;
                                else
                                    rowOther.NAME = rowOther.NAME + Environment.NewLine + "    - " + vonm + ": " + rsum;
                                isFind = true;
                                break;
                            }
                        }

                        // When no row matched (by month, type or sign), a new row starts the month
                        // with this sum and the same NAME format.
                        if (!isFind)
                        {
                            var rowNew = objEnvr.NewRow() as PayData.Calculate.OTHERPERIODSRow;
                            if (rowNew != null)
                            {
                                rowNew.DT_RP = dtPer;
                                rowNew.DT_UP = dtPer;
                                rowNew.RSUM = rsum;
                                rowNew.RSUM1 = rsum;
                                rowNew.TYPE_PAY = typePay;
                                
                                if (rowNew["NAME"] == DBNull.Value)
                                    rowNew.NAME = "    - " + vonm + ": " + rsum;
                                else
                                    rowNew.NAME = rowNew.NAME + Environment.NewLine + "    - " + vonm + ": " + rsum;

                                rowNew.Table.Rows.Add(rowNew);
                                rowNew.Table.AcceptChanges();
                            }
                        }
                    }
                }
            }

            // The OTHERPERIODS table itself is placed in the new DataSet, so a later call builds a
            // fresh table.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { objEnvr } }));
        }

        /// <summary>
        /// Список НБУ и удержаний в фонды без разбивки начислений по месяцам<br/>
        /// <b>cdfds</b>: список кодов фондов через запятую, напр: "5, 2, 1"<br/>
        /// </summary>
        public ZDataset GetOtherMonthFund(double person, DateTime period, string cdfds, int groupBy)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // groupBy is passed through to the provider unchanged.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetOtherMonthFund((long)person, period, cdfds, groupBy) } }));
        }

        public ZDataset GetOtherMonthFund(double person, DateTime period, string cdfds)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Same as the four-argument overload with groupBy fixed at 0.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetOtherMonthFund((long)person, period, cdfds, 0) } }));
        }

        /// <summary>
        /// предыдущие НБУ и удержаний в фонды без разбивки начислений по месяцам<br/>
        /// <b>cdfds</b>: список кодов фондов через запятую, напр: "5, 2, 1"<br/>
        /// </summary>
        public ZDataset GetPrevMonthFund(double person, DateTime period, string cdfds)
        {
            var oApplication = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Fund codes stay a comma-separated string; parsing is left to the provider.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { oApplication.GetPrevMonthFund((long)person, period, cdfds) } }));
        }

        //Сумма других начислений и удержаний
        /// <param name="part">3-начисления, 5-удержания</param>
        /// <param name="subpart">25-не вели в облагаемую базу, 26-не включать в базу ЕСВ</param>
        public ZDataset GetOtherMonthEx(double person, DateTime period, int part, int subpart, DateTime dt_begvo, int num)
        {
            // Works in three phases. Placeholders and merged sums follow GetOtherMonthExDo, but
            // without TYPE_PAY, NAME or any sign filter. After them come the grouped sums of the
            // pay code from num, as in GetSumInPrevPeriodsEx.
            var dateEmploy = DateTime.MinValue;
            var dateDismiss = DateTime.MinValue;

            var objEnvr = new PayData.Calculate.OTHERPERIODSDataTable();
            if ((long)person == Params.iPerson)
            {
                dateEmploy = Params.dtEmploy;
                dateDismiss = Params.dtDismiss;
            }
            else
            {
                var licS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                if (licS != null)
                {
                    var objDb = licS.GetLicSchets(Params.iFirm, 0, (long)person);

                    foreach (PayData.LicSchet.LICSCHETRow row in objDb.Rows)
                    {
                        dateEmploy = row[objDb.DATEADDColumn.ColumnName] == DBNull.Value
                            ? DateTime.MinValue
                            : row.DATEADD;

                        dateDismiss = row[objDb.DATEENDColumn.ColumnName] == DBNull.Value
                            ? DateTime.MinValue
                            : row.DATEEND;
                    }
                }
            }

            //если указан пустой период увольнения, значит работам и дальше
            if (dateDismiss == DateTime.MinValue)
            {
                dateDismiss = DateTime.MaxValue;
            }

            var dtSog = getDateRecalc((long) person, period,
                Params.CalcMode == CALC_MODE.RECALC ? TRecalc.RECALC_SCHET : TRecalc.RECALC_SOG);
            if (dtSog != DateTime.MinValue)
            {
                var vba = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                var calcPeriod = Envr._Params.CalcPeriod;
                while (dtSog < calcPeriod)
                {
                    if (vba != null)
                    {
                        if ((dtSog >= dateEmploy && dtSog <= dateDismiss) || vba.IsExistCalc((long)person, dtSog, this.Params.CalcMode == CALC_MODE.RECALC ? VO_TYPE.VO_RECALC : VO_TYPE.VO_CALC))
                        {
                            var row = objEnvr.NewRow() as PayData.Calculate.OTHERPERIODSRow;
                            if (row != null)
                            {
                                row.DT_RP = dtSog;
                                row.DT_UP = dtSog;
                                // These placeholders leave TYPE_PAY and NAME unset, since matching
                                // below uses the month alone.
                                row.RSUM = 0;
                                row.RSUM1 = 0;

                                row.Table.Rows.Add(row);
                                row.Table.AcceptChanges();
                            }
                        }
                    }

                    dtSog = dtSog.AddMonths(1);
                }
            }

            var vbaProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            if (vbaProvider != null)
            {
                foreach (DataRow row in vbaProvider.GetSumInOtherPeriodsEx((long) person, period, part, subpart).Rows)
                {
                    var isFind = false;
                    var dtPer = row["DT_UP"] == DBNull.Value
                        ? DateTime.MinValue
                        : DateTime.Parse(row["DT_UP"].ToString());
                    var rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());

                    // Every sum for a month goes to the first row with that DT_RP, which is
                    // usually the zero placeholder. For example, sums of 120 and 80 for April give
                    // one April row of 200.
                    foreach (PayData.Calculate.OTHERPERIODSRow rowOther in objEnvr.Rows
                                 .Cast<PayData.Calculate.OTHERPERIODSRow>().Where((rowOther) => rowOther.DT_RP == dtPer))
                    {
                        rowOther.RSUM += rsum;
                        rowOther.RSUM1 += rsum;
                        isFind = true;
                        break;
                    }

                    if (!isFind)
                    {
                        var rowNew = objEnvr.NewRow() as PayData.Calculate.OTHERPERIODSRow;
                        if (rowNew != null)
                        {
                            rowNew.DT_RP = dtPer;
                            rowNew.DT_UP = dtPer;
                            rowNew.RSUM = rsum;
                            rowNew.RSUM1 = rsum;

                            rowNew.Table.Rows.Add(rowNew);
                            rowNew.Table.AcceptChanges();
                        }
                    }
                }
            }

            // The third phase reads the pay code's sums with the flag true. Its grouped totals are
            // appended as new rows even when the month already exists, so April could end up as
            // two rows, 200 and 50.
            var codeVo = GetCodeVoByNum(num);
            if (vbaProvider != null)
            {
                var dsSumVo = vbaProvider.GetSumInOtherPeriodsEx((long) person, period, codeVo, true);
                var lstItems = new Dictionary<DateTime, double>();

                // Keeps only rows whose DT_BEGNEXT, with null read as MinValue, is on or after
                // dt_begvo.
                foreach (var row in from DataRow row in dsSumVo.Rows
                                    let dtBeg = row["DT_BEGNEXT"] == DBNull.Value
                                        ? DateTime.MinValue
                                        : Convert.ToDateTime(row["DT_BEGNEXT"].ToString())
                                    where dtBeg >= dt_begvo
                                    select row)
                {
                    var dtPer = row["DT_UP"] == DBNull.Value
                        ? DateTime.MinValue
                        : DateTime.Parse(row["DT_UP"].ToString());
                    var rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());

                    if (!lstItems.ContainsKey(dtPer))
                    {
                        lstItems.Add(dtPer, rsum);
                    }
                    else
                    {
                        lstItems[dtPer] += rsum;
                    }
                }

                foreach (var item in lstItems)
                {
                    var rowNew = objEnvr.NewRow() as PayData.Calculate.OTHERPERIODSRow;
                    if (rowNew != null)
                    {
                        rowNew.DT_RP = item.Key;
                        rowNew.DT_UP = item.Key;
                        rowNew.RSUM = item.Value;
                        rowNew.RSUM1 = item.Value;

                        rowNew.Table.Rows.Add(rowNew);
                        rowNew.Table.AcceptChanges();
                    }
                }
            }

            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { objEnvr } }));
        }

        
        
        public ZDataset GetRecVoOnEndDate(double person, int cdvo, DateTime period)
        {
            // These are parameter numbers read from cdvo. Each value read is treated as a pay
            // number and resolved to a pay type, and numbers that resolve to nothing are skipped.
            var arrCodes = new[] { 301, 302, 303, 304, 305 };

            var lstVo = new List<int>();
            // The Contains check runs lazily while the loop adds codes, so a pay type reached
            // through two parameters is added once.
            foreach (PayInterface.Envr.VoItem vo in arrCodes.Select((item) => getParamInt(cdvo, item))
                         .Select((num) => this.Envr._Vo.GetVoByNum(num)).Where((vo) => vo != null).Where((vo) => !lstVo.Contains(vo.Code)))
            {
                lstVo.Add(vo.Code);
            }

            // cdvo itself is included last unless one of its parameters already resolved to it.
            if (!lstVo.Contains(cdvo))
            {
                lstVo.Add(cdvo);
            }

            var vbaProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() {Tables = {vbaProvider.GetRecVoOnEndDate((long)person, lstVo, period)}}));
        }

        public ZDataset GetRecVoOnEndDateGrp(double person, double codegroup)
        {
            var vbaProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // codegroup is truncated to a long, so any fractional part is lost.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { vbaProvider.GetRecVoOnEndDateGrp((long)person, (long)codegroup) }}));
        }

        public ZDataset GetCalculationsForPeriod(double person, DateTime dt_rp)
        {
            var vbaProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { vbaProvider.GetCalculationsForPeriod((long)person, dt_rp) } }));
        }
        
        public ZDataset GetSumPMinOnPeriod(DateTime dt_rp)
        {
            // Reads the minimum-wage table for dt_rp from the global reference data rather than
            // from the provider.
            return new ZDataset(new ZvitInterface.ZPlusDataSet(new DataSet() { Tables = { EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetMinWage(dt_rp) } }));
        }
        
        //Сведения о наличии ручных ведомостей
        public bool IsHandRecExists(double person, DateTime dt_rp, DateTime dt_up, int cdvo)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Passes both period dates and the pay code straight to IsHandRecord.
            return provider.IsHandRecord((long) person, dt_rp, dt_up, cdvo);
        }

        //Сведения о наличии ручных ведомостей
        public bool IsHandRecFundExists(double person, DateTime dt_rp, DateTime dt_up, int cdfd, int param)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // param is forwarded to IsHandRecordFund as given.
            return provider.IsHandRecordFund((long)person, dt_rp, dt_up, cdfd, param);
        }

        //Сведения о наличии ручных ведомостей
        public bool IsHandRecFundExists(double person, DateTime dt_rp, DateTime dt_up, int cdfd)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Same check as the overload above with param fixed at 0.
            return provider.IsHandRecordFund((long)person, dt_rp, dt_up, cdfd, 0);
        }

        //Сведения о наличии сторнирующей записи
        private bool IsStornoRecExists(long code, TYPE_STORNO_REC type)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Shared by IsStornoExistM, IsStornoExistD and IsStornoExistS, which differ only in
            // the TYPE_STORNO_REC they pass.
            return provider.IsStornoRecord(code, type);
        }

        //Сведения о наличии сторнирующей записи
        public bool IsStornoRecExists(long person, long codeM, long codeD, long codeS, DateTime dt_beg, DateTime dt_end)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Checks by the person, the three record codes and the date range.
            return provider.IsStornoRecord(person, codeM, codeD, codeS, dt_beg, dt_end);
        }

        //Код сторнирующей записи
        public int GetCodeStorno(long person, long codeM, long codeD, long codeS, DateTime dt_Up, DateTime dt_Rp, DateTime dt_Beg, DateTime dt_End)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Returns the provider's storno code for the matching record; all four dates are
            // forwarded in this order.
            return provider.GetCodeStorno(person, codeM, codeD, codeS, dt_Up, dt_Rp, dt_Beg, dt_End);
        }

        public bool IsStornoRecExistsA(long person, long codeM, long codeD, long codeS, DateTime dt_beg, DateTime dt_end, int MNotAssociated)
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // Like IsStornoRecExists, but goes through IsStornoRecordPer and adds MNotAssociated.
            return provider.IsStornoRecordPer(person, codeM, codeD, codeS, dt_beg, dt_end, MNotAssociated);
        }

        public bool IsStornoExistM(double code)
        {
            // The double code is truncated to long before the check.
            return IsStornoRecExists((long) code, TYPE_STORNO_REC.MAIN);
        }

        public bool IsStornoExistD(double code)
        {
            return IsStornoRecExists((long) code, TYPE_STORNO_REC.DET);
        }
        
        public bool IsStornoExistS(double code)
        {
            return IsStornoRecExists((long) code, TYPE_STORNO_REC.SCHET);
        }

        /// <summary>
        /// Returns six slots in pairs of calculated sum then sum: slots 0 and 1 for VO_NODOPL, 2
        /// and 3 for VO_CALENDAR, 4 and 5 for VO_PRICH. A slot stays 0 if its group fails or has no
        /// pay codes.
        /// </summary>
        public double[] GetSumEVTab(DateTime period)
        {
            var retTab = new double[6];
            
            var dSum = 0d;
            var dSumCalc = 0d;

            double sum, sumCalc;

            var vba = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            var arr = new List<VO_NUM>();
            arr.Add(VO_NUM.VO_NODOPL);//48
            arr.Add(VO_NUM.VO_CALENDAR);//49
            arr.Add(VO_NUM.VO_PRICH);//50
            
            foreach (var oVONum in arr)
            {
                try
                {
                    // The pay codes of a group are found through the calculation methods attached
                    // to that pay number.
                    var lMethods = this.Envr._Methods.GetVOMethods(oVONum);
                    var lCodesVo = new List<int>();
                    lCodesVo.AddRange(this.Envr._Vo.GetVoByMethod(oVONum, lMethods));

                    // The totals are reset for each group, so the sums of one group never carry
                    // into the next slot pair.
                    dSum = dSumCalc = 0;
            
                    foreach (var code in lCodesVo)
                    {
                        // With iResult 0, every in-memory calculation for the code is summed,
                        // whatever its period.
                        if (ParamsVo.iResult == 0)
                        {
                            var dict = this.Envr._Calculation.GetCalcAll(CALC_TYPE.CALC,
                                ((long) code));

                            dSum += this.Envr._Calculation.GetRSum(dict);
                            dSumCalc += this.Envr._Calculation.GetRCalcSum(dict);
                        }
                        else
                        {
                            // Otherwise only calculations for the given period are used. If none
                            // are in memory, the totals come from GetSumCalcEV for the current
                            // Params person, with null RSUM or RSUMCALC read as 0.
                            var dict = this.Envr._Calculation.GetCalcAll(CALC_TYPE.CALC, ((long) code), period);
                            if (dict.Count == 0)
                            {
                                foreach (DataRow row in vba.GetSumCalcEV((int) this.Params.iPerson, period, code).Rows)
                                {
                                    sum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
                                    sumCalc = row["RSUMCALC"] == DBNull.Value
                                        ? 0
                                        : double.Parse(row["RSUMCALC"].ToString());
                                    
                                    dSum += sum;
                                    dSumCalc += sumCalc;
                                }
                            }
                            else
                            {
                                dSum += this.Envr._Calculation.GetRSum(dict);
                                dSumCalc += this.Envr._Calculation.GetRCalcSum(dict);
                            }
                        }
                    }
                
                    switch (oVONum)
                    {
                        case VO_NUM.VO_NODOPL:
                            retTab[0] = dSumCalc;
                            retTab[1] = dSum;
                            break;
                        case VO_NUM.VO_CALENDAR:
                            retTab[2] = dSumCalc;
                            retTab[3] = dSum;
                            break;
                        case VO_NUM.VO_PRICH:
                            retTab[4] = dSumCalc;
                            retTab[5] = dSum;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A failure marks the script execution as erroneous and logs the message, then
                    // moves on to the next group. The failed group's slots keep their earlier
                    // value of 0.
                    this.VbExecute._IsError = true;
                    Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetSumEV -\n   ----------<" +
                                                            e.Message + ">\n");
                }
            }

            return retTab;
        }

        public ZDataset GetSumEV(DateTime period)
        {
            // Stores the freshly computed array in Params before building the result, so
            // Params.TabEV reflects this period when it is read.
            this.Params.SetSumEV(period, this.GetSumEVTab(period));
            // The result is built from Params.TabEV through CalcService.CloneTab rather than from
            // the array computed above.
            return new ZDataset(new ZPlusDataSet(CalcService.CloneTab(this.Params.TabEV)));
        }
    }
}
