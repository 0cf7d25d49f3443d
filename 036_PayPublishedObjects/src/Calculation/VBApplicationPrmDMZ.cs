/*
 * Calculates an income-tax deduction for one accrual record and saves it as a tax row. Calculates
 * and stores correction ("storno") records for a minimum-wage top-up. Reads timesheet boards,
 * either from the in-memory Board list of the current person and calculation period or from server
 * services for any other person or month. The methods share state in Params, ParamsVo, Board and
 * _sTmpExplan. CalcStornoDMZ leaves its explanation text in _sTmpExplan, and InsertOrUpdStorno
 * then saves that text, so the two should be called in that order for the same record. The per-day
 * hour helpers and the day counters all locate a board first and then read its day cells.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using PayData;
using static PayData.Boards;
using static PayData.Calculate;
using static PayData.Graphic;
using static PayData.LicSchet;
using PayInterface;
using PayInterface.Envr;
using static PayInterface.Period;
using PayPublishedObjects.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        #region Работа с базой

        /// <summary>
        /// Gets the tax in four steps. It lowers rsum_in by whatever matHelp50 is left and adds up
        /// RSUM over the other rows of tab that pass IsVoInEntry. It picks a rate, using
        /// GetTaxRatePilgi first and GetIncTaxRate when that returns zero. Finally it writes the
        /// rounded tax for code_in under the code of the "ПП4" item through IPayVBApplication. It
        /// returns false only when that item is not found, and in that case nothing is written.
        /// </summary>
        private bool CalcPDFO(PayData.Calculate.CALCPAPEREXTDataTable tab, long code_in, int cdvo_in, double rsum_in, DateTime dt_up,
            double rsumev, int catzo, ref double matHelp50)
        {
            // These two codes are passed to IsVoInEntry to decide which other rows of tab count
            // toward rsumHelp50.
            int code_vo_del = 1;
            int code_vo_del_parent = 6;
            double sum_del = 0;
            double rsumHelp50 = 0;


            // This lookup comes before any arithmetic, so a missing item ends the call with false
            // and leaves matHelp50 unchanged.
            VoItem helpVO1 = Envr._Vo.GetVo("ПП4");
            if (helpVO1 == null)
            {
                return false;
            }

            // если начислена материальная помощь - отнимаем ее из базы
            if (rsum_in > 0 && matHelp50 > 0)
            {
                // matHelp50 is passed by ref, so what is left goes back to the caller and later
                // calls use up only the remainder. Example: rsum_in 300 and matHelp50 500 give
                // rsum_in 0 and matHelp50 200. Then rsum_in 800 gives rsum_in 600 and matHelp50 0.
                if (rsum_in < matHelp50)
                {
                    matHelp50 = matHelp50 - rsum_in;
                    rsum_in = 0;
                }
                else
                {
                    rsum_in = rsum_in - matHelp50;
                    matHelp50 = 0;
                }
            }
            // When either the tax date or the calculation period is on or after PERIOD_2016,
            // rsumev is zeroed, so nothing is subtracted from the base in any of the formulas
            // below.
            if (dt_up >= PERIOD_2016 || Params.dtCalcPeriod >= PERIOD_2016)
                rsumev = 0;

            // The row whose CODE equals code_in is skipped, so the record being taxed is not
            // counted twice. A null CODE or CDVO is read as 0 before the checks.
            foreach (CALCPAPEREXTRow calcPaperExtRow in tab.Rows)
            {
                if ((calcPaperExtRow[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : calcPaperExtRow.CODE) != code_in)
                {
                    int cdvo = 0;
                    if (calcPaperExtRow[tab.CDVOColumn.ColumnName] != DBNull.Value)
                    {
                        cdvo = calcPaperExtRow.CDVO;
                    }

                    if (IsVoInEntry(cdvo, code_vo_del, code_vo_del_parent))
                    {
                        rsumHelp50 += calcPaperExtRow[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : calcPaperExtRow.RSUM;
                    }
                }
            }
            bool useExtTax = true;
            double percent = GetTaxRatePilgi(Params.iPerson, dt_up);
            // The threshold is ten times the minimum-wage sum for January 1 of dt_up's year. For
            // example, 1000 gives a min_wage of 10000.
            double min_wage = GetSumMinZp(new DateTime(dt_up.Year, 1, 1)) * 10;
            // A zero special rate switches to the general rate and turns off useExtTax, which lets
            // the min_wage branches below apply.
            if (percent == 0)
            {
                useExtTax = false;
                percent = GetIncTaxRate(dt_up);
            }

            if (useExtTax)
            {
                sum_del = (rsum_in - rsumev) * percent / 100;
            }
            else if (rsumHelp50 > min_wage)
            {
                sum_del = (rsum_in - rsumev) * percent / 100;
            }
            else if ((rsumHelp50 + rsum_in) > min_wage)
            {
                double rsumMinWage, k;
                k = min_wage - rsumHelp50;
                // rsumMinWage is k times the category percent from GetCatZOPercent, and a negative
                // product is clamped to zero.
                rsumMinWage = k * GetCatZOPercent(dt_up, catzo) / 100;

                if (rsumMinWage < 0)
                {
                    rsumMinWage = 0;
                }

                // Example: min_wage 10000, rsumHelp50 8000, rsum_in 3000, rsumev 0, a category
                // percent of 20 and a rate of 18. These give k 2000 and rsumMinWage 400. The first
                // term is 1600 * 18 / 100 = 288, and the second is (3000 - 2000 + 400) * 18 / 100
                // = 252, so sum_del is 540.
                sum_del = (k - rsumMinWage) * percent / 100 + (rsum_in - k - (rsumev - rsumMinWage)) * percent / 100;
            }
            else
            {
                sum_del = (rsum_in - rsumev) * percent / 100;
            }

            // A zero tax writes nothing. Otherwise CheckTax decides whether an existing tax row is
            // updated or a new one inserted, and when it sets neither flag nothing is written.
            if (sum_del != 0)
            {
                IPayVBApplication pd = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                bool isUpdate, isInsert;
                pd.CheckTax(code_in, helpVO1.Code, out isUpdate, out isInsert);
                if (isUpdate)
                {
                    pd.UpdateTax(code_in, helpVO1.Code, RoundEx(sum_del));
                }
                else if (isInsert)
                {
                    pd.InsertTax(code_in, helpVO1.Code, RoundEx(sum_del));
                }

            }
            return true;
        }

        /// <summary>
        /// Returns the correction to the minimum-wage top-up for the month rpStorno: (top-up
        /// ceiling − earned income) − amount already charged for cdVoSt in that month. Day-based
        /// calculation (GetTypeCalculation() == 1) scales the minimum wage by fact/plan days.
        /// Otherwise it works by hours. When the plan days or hours are zero it returns 0 and
        /// leaves _sTmpExplan unchanged.
        /// </summary>
        public double CalcStornoDMZ(int cdVoSt, string explanStorno, DateTime rpStorno, DateTime begTmp, DateTime endTmp)
        {
            bool IsVZ = (GetTypeCalculation() == 1);
            int cdvo, cdVoStTimeSheets, cdVoStSecond;
            double person;
            int planDays, factDays;
            double planHours, factHours;
            double result = 0;
            double summaZarp = 0;
            double wageUpper = 0, wageOutfit = 0;
            double summaMinZp = 0;
            double summaZpOnPeriod = 0;
            string tmpExplan;
            string tmpPayment = "";

            // The explanation text is built line by line with the platform newline.
            string newLine = System.Environment.NewLine;

            person = GetPerson();
            cdvo = GetCodeVo();
            // The return value is discarded here.
            GetCalcPeriod();

            planDays = GetPlanDaysOnPeriod(rpStorno);
            planHours = GetPlanHoursOnPeriod(rpStorno);

            factDays = GetFactDaysOnPeriod(rpStorno);
            factHours = GetFactHoursOnPeriod(rpStorno);

            // Two codes are derived from cdVoSt through GetInitVoInt. Both are passed to
            // GetSumListVoNamePeriod to total the earned income between begTmp and endTmp.
            cdVoStTimeSheets = GetInitVoInt(cdVoSt, 221);
            cdVoStSecond = GetInitVoInt(cdVoSt, 222);
            string voNameStorno, voNumber;
            string voNameStornoTmpSheets = GetNameVoEx(cdvo);
            voNameStorno = GetNameVoEx(cdVoSt);
            voNumber = GetCodeVoEx(cdVoSt);
            string voNumberStornoTmpSheets = GetCodeVoEx(cdvo);

            summaMinZp = GetSumMinZpEx(person, begTmp);
            summaZarp = GetSumListVoNamePeriod(person, begTmp, endTmp, cdVoStTimeSheets, cdVoStSecond);
            tmpExplan = GetTmpExplan();
            // The RSUM already charged for cdVoSt in rpStorno is read as text. If it cannot be
            // parsed, summaZpOnPeriod stays 0 and the whole top-up counts as the correction.
            double.TryParse(GetVoInPeriods(person, rpStorno, begTmp, cdVoSt).get_FldVal("RSUM").ToString(), out summaZpOnPeriod);

            if (IsVZ)
            {
                if (planDays > 0)
                {
                    // Example: minimum wage 6000, 20 plan days and 15 fact days give a ceiling of
                    // 4500. Earned 3000 gives a top-up of 1500, and with 1000 already charged the
                    // result is 500.
                    wageUpper = summaMinZp / planDays * factDays;
                    wageOutfit = wageUpper - summaZarp;
                    result = wageOutfit - summaZpOnPeriod;

                    // Rounding happens only after result is computed, so result comes from the
                    // unrounded values and the shown figures are rounded separately.
                    wageOutfit = CalcService.RoundEx(wageOutfit, 2);
                    result = CalcService.RoundEx(result, 2);
                    summaZarp = CalcService.RoundEx(summaZarp, 2);
                    wageUpper = CalcService.RoundEx(wageUpper, 2);

                    tmpPayment = "  - Сума :" + newLine +
                        string.Format("    {0} = ({1} / {2}) * {3}", wageUpper, CalcService.RoundEx(summaMinZp, 2), planDays, factDays) + newLine +
                        "  - Доплата до мінімальної зарплати:" + newLine +
                        string.Format("    {0} = {1} - {2}", wageOutfit, wageUpper, summaZarp) + newLine +
                        "  - Сума коригування розраховується як різниця між новим розрахунком та нарахуванням попереднього періоду" + newLine +
                        string.Format("  - Коригування доплати до мінімальної заробітної плати : {0} = {1} - {2} ", result, wageOutfit, CalcService.RoundEx(summaZpOnPeriod, 2)) + newLine;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (planHours > 0)
                {
                    int sysPaymentType = GetSysPayment();
                    // When GetSysPaymentType reports 1, the ceiling is the hourly minimum wage for
                    // the last day of begTmp's month times the hours paid. Otherwise the monthly
                    // minimum wage is scaled by fact/plan hours.
                    if (GetSysPaymentType(sysPaymentType) == 1)
                    {
                        double heute = 0;
                        double summaMinZpPerHour = GetSumMinZpHour(GetLastDay(begTmp));
                        // heute is the smaller of plan and fact hours, so extra hours beyond the
                        // plan do not raise the ceiling. Example: 160 plan and 170 fact give 160.
                        if (planHours > factHours)
                        {
                            heute = factHours;
                        }
                        else
                        {
                            heute = planHours;
                        }
                        wageUpper = summaMinZpPerHour * heute;
                        tmpPayment = "  - Сума :" + newLine +
                                      string.Format("    {0} = {1} * {2}", CalcService.RoundEx(wageUpper, 2), CalcService.RoundEx(summaMinZpPerHour, 2), CalcService.RoundEx(heute, 2)) + newLine;
                    }
                    else
                    {
                        // Example: minimum wage 6000, 160 plan hours and 120 fact hours give a
                        // ceiling of 4500.
                        wageUpper = summaMinZp / planHours * factHours;
                        tmpPayment = "  - Сума :" + newLine +
                                      string.Format("    {0} = ({1} / {2}) * {3}", CalcService.RoundEx(wageUpper, 2), CalcService.RoundEx(summaMinZp, 2), CalcService.RoundEx(planHours, 2), CalcService.RoundEx(factHours, 2)) + newLine;
                    }

                    // This uses the same formula as the day branch. wageUpper stays unrounded here
                    // and is rounded only inside the formatted text.
                    wageOutfit = wageUpper - summaZarp;
                    result = wageOutfit - summaZpOnPeriod;

                    wageOutfit = CalcService.RoundEx(wageOutfit, 2);
                    result = CalcService.RoundEx(result, 2);
                    summaZarp = CalcService.RoundEx(summaZarp, 2);
                    tmpPayment = tmpPayment + "  - Доплата до мінімальної зарплати:" + newLine +
                                  string.Format("    {0} = {1} - {2} ", wageOutfit, CalcService.RoundEx(wageUpper, 2), summaZarp) + newLine +
                                  "  - Сума коригування розраховується як різниця між новим розрахунком та нарахуванням попереднього періоду" + newLine +
                                  string.Format("  - Коригування доплати до мінімальної заробітної плати : {0} = {1} - {2}", result, wageOutfit, CalcService.RoundEx(summaZpOnPeriod, 2)) + newLine;
                }
                else
                {
                    return 0;
                }
                // This changes every comma in the hour-based calculation text to a dot, including
                // decimal commas from culture-dependent number formatting. The day-based text is
                // left as it is.
                tmpPayment = tmpPayment.Replace(",", ".");
            }
            // The text has three sections: the record's source method, the input data with the
            // month and year of rpStorno, and the calculation. explanStorno is a string passed by
            // value, so the caller only sees this text through _sTmpExplan.
            explanStorno = explanStorno +
                           "ДЖЕРЕЛО ЗАПИСУ" + newLine +
                           "- Метод розрахунку : " + voNumber + " " + voNameStorno + " " + newLine +
                           "- Запис сторновано, розраховано автоматично" + newLine + newLine +
                           "ВХIДНI ДАНI" + newLine +
                           "- Сторнуючий запис : " + voNumberStornoTmpSheets + " " + voNameStornoTmpSheets + newLine +
                           "- Сторнуємий запис : " + voNumber + " " + voNameStorno + newLine +
                           string.Format("  - Створений у {0}`{1}{2}{3}", GetNameMonthM(rpStorno.Month), rpStorno.Year, newLine, newLine) +
                           string.Format("-  Сума отриманого доходу: {0}{1}", summaZarp, newLine) +
                           tmpExplan + newLine +
                           "РОЗРАХУНОК" + newLine +
                           tmpPayment + newLine;
            // InsertOrUpdStorno reads this field as the explanation to save.
            _sTmpExplan = explanStorno;
            return result;
        }

        /// <summary>
        /// Finds the accrual record for cdVoSt in the current calculation period linked to
        /// rpStorno. If it exists, its sum and explanation are updated. If not, a new record is
        /// inserted with beg/end as both sets of dates. The storno link row for that record and
        /// codeStorno is then updated or inserted. The explanation comes from _sTmpExplan, so
        /// without a preceding CalcStornoDMZ it is whatever text was stored last. Always returns
        /// true.
        /// </summary>
        public bool InsertOrUpdStorno(int cdVoSt, double rSumStorno, double codeStorno, double cdMasterStorno, int stornoDays, double stornoHours, DateTime rpStorno, DateTime beg, DateTime end, int associated, double perсent, double tmpSum, int tmpDays, double tmpHours, double codeGroup = 0)
        {
            double IdPaperExt = 0;
            int IdStorno;
            int cdps = GetCodeVo();
            double person = GetPerson();
            string explain = _sTmpExplan;
            DateTime dt_rp = GetCalcPeriod();
            long code = GetCodeVOByCdvo(person, cdVoSt, dt_rp, rpStorno);
            if (code > 0)
            {
                // Only the sum and the explanation are changed here. The days, hours and dates
                // passed in are used only by the insert path and the storno row.
                UpdateVoEx(code, rSumStorno, 0, explain);
                IdPaperExt = code;
            }
            else
            {
                IdPaperExt = InsertVoEx2(person, dt_rp, rpStorno, cdVoSt, stornoDays, stornoHours, perсent, rSumStorno, true, explain, 0,
                                         0, 0, 0, tmpSum, 1, 0, 0, 0, 0, 0, associated, tmpDays, tmpHours, beg, end, beg, end, 0, codeGroup, rpStorno);

            }
            // The double identifiers are cast to long, which drops any fractional part before the
            // lookup.
            IdStorno = GetCodeStorno((long)person, 0, (long)IdPaperExt, (long)codeStorno, rpStorno, dt_rp, default(DateTime), default(DateTime));
            if (IdStorno > 0)
            {
                UpdateStorno(IdStorno, cdMasterStorno, cdps, IdPaperExt, cdVoSt, codeStorno, beg, end, stornoDays, stornoHours, rSumStorno);
            }
            else
            {
                InsertStorno(cdMasterStorno, cdps, IdPaperExt, cdVoSt, codeStorno, beg, end, stornoDays, stornoHours, rSumStorno);
            }
            return true;
        }
        #endregion

        #region Graphic \ Board

        /// <summary>
        /// The board items are copied into a BOARDS table inside a new DataSet and wrapped as a
        /// ZDataset for scripts. A cdvo or graphic of 0 returns every board of the person and
        /// month.
        /// </summary>
        public MELVILIA.Document.Script.VB.ZDataset GetBoard(double person, System.DateTime dt_rp, int cdvo, int graphic)
        {
            BOARDSDataTable dt = new BOARDSDataTable();
            foreach (BoardItem brd in GetBoardBySP((long)person, dt_rp, cdvo, graphic))
            {
                brd.ToAddRow(dt);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            ZvitInterface.ZPlusDataSet zpds = new ZvitInterface.ZPlusDataSet(ds);
            return new MELVILIA.Document.Script.VB.ZDataset(zpds);
        }

        /// <summary>
        /// The overloads below fill the missing person and period from Params and the missing codes
        /// with 0.
        /// </summary>
        public MELVILIA.Document.Script.VB.ZDataset GetBoard(DateTime dt_rp, int cdvo, int graphic)
        {
            return GetBoard(this.Params.iPerson, dt_rp, cdvo, graphic);
        }

        public MELVILIA.Document.Script.VB.ZDataset GetBoard(int cdvo, int graphic)
        {
            return GetBoard(this.Params.iPerson, this.Params.dtCalcPeriod, cdvo, graphic);
        }


        public MELVILIA.Document.Script.VB.ZDataset GetBoard(DateTime dt_rp)
        {
            return GetBoard(this.Params.iPerson, dt_rp, 0, 0);
        }

        public MELVILIA.Document.Script.VB.ZDataset GetBoard()
        {
            return GetBoard(this.Params.iPerson, this.Params.dtCalcPeriod, 0, 0);
        }


        // Метод GetBoardBySP.
        // Метод получает табель учета рабочего времени из Board.
        // Если person и dt_rp совпадают с параметрами Params - берем данные не с сервера, а из Board.
        // Остальные - с сервера.
        public List<BoardItem> GetBoardBySP(long person, DateTime dt_rp, int cdvo, int graphic)
        {
            // For the current person and period, the in-memory Board list is filtered. If either
            // code is 0, every item passes. Otherwise both CdVo and Graphic must match.
            List<BoardItem> rezult = new List<BoardItem>();
            if (person == Params.iPerson && dt_rp == Params.dtCalcPeriod)
            {
                rezult.AddRange(Board.Where(item => (cdvo == 0 || graphic == 0) || (cdvo != 0 && cdvo == item.CdVo && graphic != 0 && graphic == item.Graphic)));
            }
            else
            {
                // Another person's boards are built with that person's tab number, payment,
                // graphic and hire/dismissal dates.
                int tn = Params.iTn, sysPayment = Params.iSysPayment, sysGraphic = Params.iGraphic;
                // These defaults from Params are used as they are when only the month differs from
                // the current calculation period.
                DateTime dtAdd = Params.dtEmploy, dtDis = Params.dtDismiss;
                if (person != Params.iPerson)
                {
                    sysPayment = GetSysPaymentEx(person, dt_rp);
                    sysGraphic = GetSysGraphicEx(person, dt_rp);
                    // When there are several account rows, the last one supplies the tab number
                    // and dates. A null TN becomes 0, a null hire date becomes MinValue and a null
                    // end date becomes MaxValue, so the range stays open.
                    var licschets = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(Params.iFirm, 0, person);
                    foreach (LICSCHETRow row in licschets.Rows)
                    {
                        tn = row[licschets.TNColumn.ColumnName] == DBNull.Value ? 0 : row.TN;
                        dtAdd = row[licschets.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEADD;
                        dtDis = row[licschets.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : row.DATEEND;
                    }
                }
                // A zero code fetches all of the person's normal boards for the month. Otherwise a
                // single board is fetched, and when none is found the list stays empty.
                if (cdvo == 0 || graphic == 0)
                {
                    rezult = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(Params.iFirm, person, tn, sysPayment, sysGraphic, dtAdd, dtDis, dt_rp, RB_TYPE.NORMAL, false, Params._UserID);
                }
                else
                {
                    BoardItem brd = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetBoard(Params.iFirm, person, dtAdd, dtDis, dt_rp, cdvo, graphic, RB_TYPE.NORMAL, false, Params._UserID, tn);
                    if (brd != null)
                    {
                        rezult.Add(brd);
                    }
                }

            }
            return rezult;
        }

        /// <summary>
        /// Returns the Code of the last board found, or 0 when there is none.
        /// </summary>
        public long GetBoardIdByCP(DateTime dt_rp, long cdpostvo)
        {
            long rezult = 0;
            foreach (BoardItem brd in GetBoardByCP(dt_rp, cdpostvo))
            {
                rezult = brd.Code;
            }

            return rezult;
        }

        /// <summary>
        /// Finds the person's charge whose Code equals cdpostvo, and the last match wins. Its
        /// payment and graphic codes select the board, and Params values fill in any zero. The
        /// person is always Params.iPerson, so only dt_rp decides between the in-memory Board and
        /// the server.
        /// </summary>
        public List<BoardItem> GetBoardByCP(DateTime dt_rp, long cdpostvo)
        {
            List<BoardItem> rezult = new List<BoardItem>();
            int cdvo = 0;
            int graphic = 0;
            foreach (KeyValuePair<int, PayInterface.Units.LicChargeItem> charge in PayPublishedObjects.Envr.EnvrManager.Instance()._PersonService.GetPersonCharge(this.Envr, Params.iPerson, Params.iSysPayment, null))
            {
                if (charge.Value.Code == cdpostvo)
                {
                    cdvo = charge.Value.Cdvo;
                    graphic = charge.Value.Graphic;
                }
            }
            if (cdvo == 0)
            {
                cdvo = Params.iSysPayment;
            }
            if (graphic == 0)
            {
                graphic = Params.iGraphic;
            }
            if (dt_rp == Params.dtCalcPeriod)
            {
                // The same filter is used as in GetBoardBySP. After the Params fallback both codes
                // are zero only if Params holds zeros.
                rezult.AddRange(Board.Where(item => (cdvo == 0 || graphic == 0) || (cdvo != 0 && cdvo == item.CdVo && graphic != 0 && graphic == item.Graphic)));
            }
            else
            {
                if (cdvo == 0 || graphic == 0)
                {
                    rezult = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(Params.iFirm, Params.iPerson, Params.iTn, Params.iSysPayment, Params.iGraphic, Params.dtEmploy, Params.dtDismiss, dt_rp, RB_TYPE.NORMAL, false, Params._UserID);
                }
                else
                {
                    BoardItem brd = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetBoard(Params.iFirm, Params.iPerson, Params.dtEmploy, Params.dtDismiss, dt_rp, cdvo, graphic, RB_TYPE.NORMAL, false, Params._UserID, Params.iTn);
                    if (brd != null)
                    {
                        rezult.Add(brd);
                    }
                }
            }
            return rezult;
        }


        // Метод GetDaysFromBoard.
        // Метод вычисляет количество рабочих дней из Board.
        // Если person и dt_rp в параметрах Params - смотрим в Board.
        // Если не совпадают - смотрим с сервера, вычисляем.
        public short GetDaysFromBoard(long person, DateTime dt_rp, DateTime dt_beg, DateTime dt_end, int cdvo, int graphic)
        {
            // A zero graphic is replaced by ParamsVo.iGraphicAlt, or by Params.iGraphic when that
            // is also 0. Only boards whose CdVo and Graphic equal the arguments exactly are
            // counted, so a cdvo of 0 counts only boards with CdVo 0. The fact days between dt_beg
            // and dt_end are summed over those boards and cast to short.
            FactItem fi = null;
            if (graphic == 0)
            {
                if (ParamsVo.iGraphicAlt != 0)
                    graphic = ParamsVo.iGraphicAlt;
                else
                    graphic = Params.iGraphic;
            }

            List<BoardItem> _listBrd = GetBoardBySP(person, dt_rp, cdvo, graphic);

            int days = 0;
            foreach (BoardItem brd in _listBrd)
            {
                if (cdvo == brd.CdVo && graphic == brd.Graphic)
                {
                    fi = brd.getwrktime(dt_beg, dt_end);
                    days += fi.Days;
                }
            }
            return (short)days;
        }

        // Метод GetHoursFromBoard.
        // Метод вычисляет количество рабочих часов из Board.
        // Если person и dt_rp в параметрах Params - смотрим в Board.
        // Если не совпадают - смотрим с сервера, вычисляем.
        public double GetHoursFromBoard(long person, DateTime dt_rp, DateTime dt_beg, DateTime dt_end, int cdvo, int graphic)
        {
            // The graphic fallback and exact-match rule are the same as in GetDaysFromBoard, but
            // this sums fact hours and returns them without narrowing.
            FactItem fi = null;
            if (graphic == 0)
            {
                if (ParamsVo.iGraphicAlt != 0)
                {
                    graphic = ParamsVo.iGraphicAlt;
                }
                else
                {
                    graphic = Params.iGraphic;
                }
            }

            double hours = 0;
            foreach (BoardItem brd in GetBoardBySP(person, dt_rp, cdvo, graphic).Where(brd => cdvo == brd.CdVo && graphic == brd.Graphic))
            {
                fi = brd.getwrktime(dt_beg, dt_end);
                hours += fi.Hours;
            }
            return hours;
        }

        // Метод GetBoardByID.
        // Метод возвращает запись из Board по ID записи.
        public BoardItem GetBoardByID(int idboard)
        {
            // Searches only the in-memory Board of the current calculation and returns null when
            // no item has that Code.
            return Board.FirstOrDefault(item => item.Code == idboard);
        }

        // Метод GetActualBoard.
        // Метод возвращает Board, необходимый для текущего начисления.
        // Если используется альтернативная оплата, то возвращает Board по коду начисления и альтернативному графику.
        public BoardItem GetActualBoard()
        {
            // With an alternative salary, the board is chosen by the accrual code and the
            // alternative graphic. Otherwise the person's payment code and graphic are used. Both
            // choices search the in-memory Board.
            if (IsAltSalary())
            {
                return PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetBoardBySP(this.Board, this.ParamsVo.iCdVo, this.ParamsVo.iGraphicAlt);
            }
            return PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetBoardBySP(this.Board, this.Params.iSysPayment, this.Params.iGraphic);
        }

        // Метод GetBoardIsSum
        // Возвращает есть ли необходимость считать сумму по часам.
        public bool GetBoardIsSum()
        {
            // A missing board is treated as "no sum by hours".
            BoardItem brd = GetActualBoard();
            if (brd == null)
                return false;

            return (brd.IsSum != 0);
        }

        // Метод GetBoardIsSum
        // Возвращает есть ли необходимость считать сумму по часам.
        public bool GetBoardIsSum(double person, DateTime dt_rp, int cdvo, int graphic)
        {
            // For the current person and period, GetActualBoard is used and the cdvo and graphic
            // arguments are ignored. In any other case the ISSUM flag is read from the server once
            // and cached in script parameters.
            bool rezult = false;
            if (this.Params.iPerson == person && this.Params.dtCalcPeriod == dt_rp)
            {
                BoardItem brd = GetActualBoard();
                if (brd == null)
                    rezult = false;
                else
                    rezult = (brd.IsSum != 0);
            }
            else
            {
                // The cache key joins person, the short date string and graphic but not cdvo.
                // Calls that differ only in cdvo therefore get back the first cached value.
                object sPrm = this.Params.GetScriptParam("ISSUM" + person.ToString() + dt_rp.ToShortDateString() + graphic.ToString());
                if (sPrm == null)
                {
                    IPayBoards provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
                    DataTable dt = provider.GetBoard(dt_rp, (long)person, cdvo, graphic);
                    int isum = 0;
                    // If there are several rows, the last one wins. No rows caches 0, so the
                    // server is not asked again for that key.
                    foreach (BOARDSRow row in dt.Rows)
                    {
                        isum = row.ISSUM;
                    }
                    this.Params.SetScriptParam("ISSUM" + person.ToString() + dt_rp.ToShortDateString() + graphic.ToString(), isum);
                    rezult = (isum != 0);
                }
                else
                {
                    // The value was stored as an int by SetScriptParam above, which is why this
                    // unboxing cast works.
                    rezult = ((int)sPrm != 0);
                }
            }
            return rezult;
        }

        // Метод GetBoardIsSum
        // Возвращает есть ли необходимость считать сумму по часам.
        public bool GetBoardIsSum(DateTime dt_rp, int cdvo, int graphic)
        {
            return GetBoardIsSum((double)this.Params.iPerson, dt_rp, cdvo, graphic);
        }

        // Метод GetBoardIsSum
        // Возвращает есть ли необходимость считать сумму по часам.
        public bool GetBoardIsSum(int cdvo, int graphic)
        {
            return GetBoardIsSum((double)this.Params.iPerson, this.Params.dtCalcPeriod, cdvo, graphic);
        }

        //метод возвращает Board по дням по ID записи
        public MELVILIA.Document.Script.VB.ZDataset GetBoardByDay(int idboard)
        {
            // An unknown idboard yields an empty BOARDBYDAY table instead of null.
            BOARDBYDAYDataTable dt = new BOARDBYDAYDataTable();
            BoardItem brd = GetBoardByID(idboard);
            if (brd != null)
            {
                brd.ToAddRowByDay(dt);
            }
            DataSet ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            ZvitInterface.ZPlusDataSet zpds = new ZvitInterface.ZPlusDataSet(ds);
            return new MELVILIA.Document.Script.VB.ZDataset(zpds);
        }

        /// <summary>
        /// Returns the hours of one norm kind for a day of the board, or 0 for an unknown board.
        /// For norm 0 and a day inside the board's month, it also returns 0 in two cases. The first
        /// is a day of type SOCPREAZN or PREAZN that has hand weekend or hand holiday hours. The
        /// second is a holiday date when the graphic's HOLISWORKDAY is 1. If day is past the
        /// month's length these checks are skipped.
        /// </summary>
        public double GetNormHours(int idboard, int day, int norm)
        {
            double rezult = 0;
            BoardItem brd = GetBoardByID(idboard);
            if (brd != null)
            {
                if (norm == 0) //доп. часы
                {
                    if (DateTime.DaysInMonth(brd.Dt_rp.Year, brd.Dt_rp.Month) >= day)
                    {
                        GRAPHICRow grph = this.Envr._Graphics.GetGraphic(brd.Graphic, false);
                        DateTime Dt1 = new DateTime(brd.Dt_rp.Year, brd.Dt_rp.Month, day);

                        DateItem dt_ = this.Envr._Graphics.getCalendar(brd.Graphic, brd.Dt_rp.Year).ArrDays[Dt1];
                        if ((dt_.Type == DAY_TYPE.SOCPREAZN | dt_.Type == DAY_TYPE.PREAZN) && ((brd.GetNormHour((short)day, NORM_HOUR.HAND_WEEKEND, NORM_HOUR.NORMAL) != 0) | (brd.GetNormHour((short)day, NORM_HOUR.HAND_HOLIDAY, NORM_HOUR.NORMAL) != 0)))
                        {
                            return 0;
                        }
                        if ((grph.HOLISWORKDAY == 1) && IsHolidayDate(Dt1))
                        {
                            return 0;
                        }
                    }
                }
                // norm is converted through brd.DayType before the cell is read, so callers pass
                // the raw NORM_HOUR value as an int.
                rezult = brd.GetNormHour((short)day, brd.DayType((short)norm), NORM_HOUR.NORMAL);
            }
            return rezult;
        }

        // Метод GetNightBeg.
        // Метод получает количество ночных часов за день.
        public double GetNightBeg(int idboard, int day)
        {
            // The wrappers below only choose the NORM_HOUR kind. They follow every rule of
            // GetNormHours for the given day.
            return GetNormHours(idboard, day, (int)NORM_HOUR.NIGHT_BEGIN);
        }

        // Метод GetNightEnd.
        // Метод получает количество ночных часов за день.
        public double GetNightEnd(int idboard, int day)
        {
            return GetNormHours(idboard, day, (int)NORM_HOUR.NIGHT_END);
        }

        // Метод GetEvening.
        // Метод получает количество вечерних часов за день.
        public double GetEvening(int idboard, int day)
        {
            return GetNormHours(idboard, day, (int)NORM_HOUR.EVENING);
        }

        // Метод GetDop.
        // Метод получает количество дополнительных часов за день.
        public double GetDop(int idboard, int day)
        {
            return GetNormHours(idboard, day, (int)NORM_HOUR.OVERHOURS);
        }

        // Метод GetDop.
        // Метод получает количество дополнительных часов за период.
        public double GetDop(int idboard, DateTime dtBeg, DateTime dtEnd)
        {
            // Adds overtime hours for each day from dtBeg to dtEnd. It returns 0 when the board is
            // missing, when dtBeg is after dtEnd, or when either date falls outside the board's
            // month. The days are skipped by the same rules as in GetNormHours, using the holiday
            // handbook table read here. Example: the 3rd to the 5th sums days 3, 4 and 5.
            double rezult = 0;
            BoardItem brd = GetBoardByID(idboard);
            if (brd == null)
            {
                return rezult;
            }
            GRAPHICRow grph = this.Envr._Graphics.GetGraphic(brd.Graphic, false);
            List<string> colNames = new List<string>()
            {
                "CODE", "DT_BEG", "DT_END", "NAME", "HOLIDAYCONST"
            };
            IZrpInit izi = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            // The holiday table is read from the ZRPHBHOLIDAY handbook with no filter and is
            // passed to IsHolidayDate for each day of the loop.
            DataTable dtHoliday = izi.GetHB("ZRPHBHOLIDAY", colNames, new Dictionary<string, string>());
            if (brd == null || dtBeg > dtEnd)
            {
                return rezult;
            }

            if (dtBeg < brd.Dt_rp || dtEnd > GetLastDay(brd.Dt_rp))
            {
                return rezult;
            }

            // Only day numbers are iterated. The range check above keeps both dates inside the
            // board's month, so each day number maps to one calendar date.
            for (short i = (short)dtBeg.Day; i <= dtEnd.Day; i++)
            {
                DateTime dt = new DateTime(brd.Dt_rp.Year, brd.Dt_rp.Month, (int)i);
                // The calendar is looked up again for each day. When it is null, that day adds
                // nothing.
                CalendarItem calendarItem = this.Envr._Graphics.getCalendar(brd.Graphic, brd.Dt_rp.Year);
                if (calendarItem != null)
                {
                    DateItem di = calendarItem.ArrDays[dt];
                    double hourWeekend = brd.GetNormHour(i, NORM_HOUR.HAND_WEEKEND, NORM_HOUR.NORMAL);
                    double hourHoliday = brd.GetNormHour(i, NORM_HOUR.HAND_HOLIDAY, NORM_HOUR.NORMAL);
                    if ((di.Type != DAY_TYPE.SOCPREAZN & di.Type != DAY_TYPE.PREAZN) || (hourWeekend == 0 && hourHoliday == 0))
                    {
                        if (!((grph.HOLISWORKDAY == 1) && IsHolidayDate(dtHoliday, dt)))
                        {
                            // The extra false argument separates this read from the three-argument
                            // GetNormHour used in GetNormHours.
                            rezult += brd.GetNormHour(i, NORM_HOUR.OVERHOURS, NORM_HOUR.NORMAL, false);
                        }
                    }
                }
            }

            return rezult;
        }

        // Метод GetHoliday.
        // Метод получает количество праздничных часов за день.
        public double GetHoliday(int idboard, int day)
        {
            return GetNormHours(idboard, day, (int)NORM_HOUR.HAND_HOLIDAY);
        }

        // Метод GetWeekEnd.
        // Метод получает количество выходных часов за день.
        public double GetWeekEnd(int idboard, int day)
        {
            return GetNormHours(idboard, day, (int)NORM_HOUR.HAND_WEEKEND);
        }

        /// <summary>
        ///  Метод проставляет в табеле запись начисления на дни пересечения периода с датами действия.
        /// </summary>
        /// <param name="cdvo">код начисления.</param>
        /// <param name="period">период расчета.</param>
        /// <param name="dt_beg">Дата начала действия.</param>
        /// <param name="dt_end">Дата конца действия.</param>
        public void SetBoardVo(int cdvo, DateTime period, DateTime dt_beg, DateTime dt_end)
        {
            // Does anything only when period is the current calculation period. For each in-memory
            // board of that month, every day in the overlap of the month and [dt_beg, dt_end] is
            // marked with cdvo and flagged as set by hand. Fact time is then recomputed, and when
            // bUseResult is set the changes are saved through IPayBoards. Params.iUsedDays and
            // dUsedHours end up holding the last board's fact time.
            IPayBoards pd = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;

            DateTime dt_rp1, dt_rp2;
            // The overlap is computed between the month's first and last days and the given dates.
            // Its ends come back in dt_rp1 and dt_rp2.
            PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrGraphic.GetIntersectionDates(new DateTime(period.Year, period.Month, 1), GetLastDay(period), dt_beg, dt_end, out dt_rp1, out dt_rp2); // Получаем пересечения фактич.д.с. и д.с. графика
            if (period == this.Params.dtCalcPeriod)
            {
                foreach (var brd in Board.Where(item => item.Dt_rp == period))
                {
                    for (DateTime dt = dt_rp1.Date; dt <= dt_rp2; dt = dt.AddDays(1))
                    {
                        brd.set_day(dt.Day, cdvo, 0);
                        brd.SetNormHand((short)dt.Day, true);
                    }

                    brd.FillFactTime();
                    if (ParamsVo.bUseResult)
                    {
                        pd.UpdBoardByDay(brd.Code, dt_rp1, dt_rp2, true);
                        pd.UpdFactTime(brd.Code, brd.FactTime.Days, brd.FactTime.Hours, brd.FactTime.HandDays, brd.FactTime.HandHours);
                    }
                    Params.iUsedDays = brd.FactTime.Days;
                    Params.dUsedHours = brd.FactTime.Hours;
                }
            }
        }

        /// <summary>
        ///  Получаем количество дней и часов с заданными кодами записей в табеле за период.
        /// </summary>
        /// <param name="person">Код сотрудника.</param>
        /// <param name="dt_beg">Дата начала периода.</param>
        /// <param name="dt_end">Дата конца периода.</param>
        /// <param name="cdvos">Коды записей.</param>
        /// <param name="days">Отработанные дни.</param>
        /// <param name="hours">Отработанные часы.</param>
        private void getVoDays(long person, DateTime dt_beg, DateTime dt_end, List<int> cdvos, out int days, out double hours)
        {
            // Walks month by month from dt_beg's month to dt_end's month. For each month it
            // fetches the person's fact boards and counts every day whose code is in cdvos, adding
            // that day's hours too. A day that appears on several boards is counted once per
            // board.
            days = 0;
            hours = 0;

            for (DateTime dt = new DateTime(dt_beg.Year, dt_beg.Month, 1); dt <= new DateTime(dt_end.Year, dt_end.Month, 1); dt = dt.AddMonths(1))
            {
                int cdvo = 0;
                int graphic = 0;
                // For the current calculation month the payment and graphic codes come from the
                // account rows of Params.iPerson. For other months they come from the account
                // history of person. In both cases the last row wins.
                if (dt == this.Params.dtCalcPeriod)//получаем СП и график из выбранного расчетного периода
                {
                    LICSCHETDataTable dt_lic = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicSchets(this.Params.iFirm, 0, this.Params.iPerson);
                    foreach (LICSCHETRow lic2y in dt_lic.Rows)
                    {
                        cdvo = lic2y[dt_lic.CDVOColumn.ColumnName] == DBNull.Value ? 0 : lic2y.CDVO;
                        graphic = lic2y[dt_lic.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : lic2y.GRAPHIC;
                    }
                }
                else //если вызов был из другого расчетного периода, то получаем СП и график на этот период
                {
                    LICSCHETDataTable dt_lic = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicHistory(this.Params.iFirm, dt, 0, person);
                    foreach (LICSCHETRow lic2y in dt_lic.Rows)
                    {
                        cdvo = lic2y[dt_lic.CDVOColumn.ColumnName] == DBNull.Value ? 0 : lic2y.CDVO;
                        graphic = lic2y[dt_lic.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : lic2y.GRAPHIC;
                    }
                }
                //если не получили данные о графике и СП, то берем из параметров
                if (cdvo == 0)
                {
                    cdvo = this.Params.iSysPayment;
                }
                if (graphic == 0)
                {
                    graphic = this.Params.iGraphic;
                }
                List<PayInterface.Envr.BoardItem> _listBoard = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(this.Envr.IDOrg, person,
                                                                                       this.Params.iTn,
                                                                                       cdvo, graphic,
                                                                                       this.Params.dtEmploy, this.Params.dtDismiss, dt, RB_TYPE.FACT, false, this.Params._UserID);

                DateTime begTmp, endTmp;
                // The range is clipped to each month. Example: 15 Jan to 10 Mar gives 15–31 Jan,
                // all of February and 1–10 Mar.
                if (dt.Year == dt_beg.Year && dt.Month == dt_beg.Month)
                {
                    begTmp = dt_beg;
                }
                else
                {
                    begTmp = dt;
                }
                if (dt.Year == dt_end.Year && dt.Month == dt_end.Month)
                {
                    endTmp = dt_end;
                }
                else
                {
                    endTmp = GetLastDay(dt);
                }
                foreach (BoardItem brd in _listBoard)
                {
                    int _tmpcdvo;
                    double _hours;
                    for (DateTime dt1 = begTmp; dt1 <= endTmp; dt1 = dt1.AddDays(1))
                    {
                        brd.get_day(dt1.Day, out _tmpcdvo, out _hours);
                        if (cdvos.Contains(_tmpcdvo))
                        {
                            days++;
                            hours += _hours;
                        }
                    }
                }
            }
        }

        // Метод IsSick
        // Метод возвращает 1, если в табеле за период есть дни болезни.
        public int IsSick(long person, DateTime period)
        {
            // Returns 1 when the person's fact boards for the whole month of period hold any day
            // or hour coded as sickness, and 0 otherwise.
            int rezult = 0;
            VoItem vo = this.Envr._Vo.GetVoByNum((int)VO_NUM.SICK);
            List<int> cdvos = new List<int>() { vo.Code };
            DateTime dt_beg, dt_end;
            long product = person;
            dt_beg = new DateTime(period.Year, period.Month, 1);
            // This is the last day of the month, found by going to the first of the next month and
            // back one day.
            dt_end = new DateTime(period.Year, period.Month, 1).AddMonths(1).AddDays(-1);
            int days = 0;
            double hours = 0;
            getVoDays(product, dt_beg, dt_end, cdvos, out days, out hours);
            if (days > 0 || hours > 0)
            {
                return 1;
            }
            return rezult;
        }

        // Метод GetDaysVo
        // Метод возвращает количество дней по определенному методу за период.
        public int GetDaysVo(double person, DateTime dt_beg, DateTime dt_end, int method)
        {
            // A method that is not a defined VO_NUM value returns 0 without any lookup. Otherwise
            // every code linked to that method is gathered, their days are counted over the range,
            // and the hours are discarded.
            int days = 0;

            if (Enum.IsDefined(typeof(VO_NUM), method))
            {
                double hours;
                List<int> cdvos = this.Envr._Vo.GetVoByMethod((VO_NUM)method, this.Envr._Methods.GetVOMethods((VO_NUM)method));
                getVoDays((long)person, dt_beg, dt_end, cdvos, out days, out hours);
            }

            return days;
        }

        #endregion

    }
}
