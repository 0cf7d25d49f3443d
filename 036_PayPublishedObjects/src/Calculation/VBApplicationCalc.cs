/*
 * Counts a person's worked, non-worked and sick-leave days and hours over a date range from
 * timesheet boards (BoardItem lists), for use by payroll scripts. For the person and month being
 * calculated it uses the in-memory Params and Board. For any other person or month it loads
 * account rows through IPayLicSchets and rebuilds boards with EnvrBoard.GetPersonBoards.
 * getWorkTimeTn and getUnitTimes walk the range month by month, reset the shared _sTmpExplan field
 * and append one line per month to it, so read it right after the call whose breakdown you need.
 * The public overloads are thin wrappers that return either the days or the hours out value of a
 * private worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PayData;
using PayInterface;
using MELVILIA.Config;
using PayPublishedObjects.Envr;
using PayInterface.Envr;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        #region Methods
        /// <summary>
        /// Sums days and hours for the month of period whose VO belongs to the table entry
        /// part/subpart. A board with IsSum == 1, or any board when there is more than one, adds
        /// its FactTime totals. A lone board is walked day by day. Both out values are zero on
        /// every early return.
        /// </summary>
        internal void getCountTimeTE(double idpers, DateTime period, Int32 part, Int32 subpart,
            out Int32 days, out Double hours, Int64 firm, bool isAbsent)
        {
            var _IPayLicSchets = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
            var _IPayEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

            days = 0;
            hours = 0;
            // A positive GetFirm() overrides the firm argument. Periods before the firm's StartExp
            // return zero days and hours.
            firm = GetFirm() <= 0 ? firm : GetFirm();
            //
            if (period < _IPayEnvr.GetEnvr(firm)._Params.StartExp)
                return;

            // These keep their defaults (0 or MinValue) when no account row is found, and are
            // passed on as they are to GetPersonBoards.
            Int32 tn = 0;
            Int32 cdvo = 0;
            Int32 graphic = 0;
            DateTime dateadd = DateTime.MinValue;
            DateTime dateend = DateTime.MinValue;

            List<BoardItem> boards = null;

            // Only the calculated month of the current person can use the cached Params and Board.
            // Every other combination reads the account table.
            if (period == Params.dtCalcPeriod)
            {
                if (idpers == Params.iPerson)
                {
                    tn = Params.iTn;
                    cdvo = Params.iSysPayment;
                    graphic = Params.iGraphic;
                    dateadd = Params.dtEmploy;
                    dateend = Params.dtDismiss;
                    boards = Board;
                }
                else
                {
                    // Each row overwrites the values, so with several rows the last one wins.
                    var licschets = _IPayLicSchets.GetLicSchets(firm, 0, (long)idpers);
                    foreach (LicSchet.LICSCHETRow row in licschets.Rows)
                    {
                        tn = row[licschets.TNColumn.ColumnName] == DBNull.Value ? 0 : row.TN;
                        cdvo = row[licschets.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                        graphic = row[licschets.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                        dateadd = row[licschets.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEADD;
                        dateend = row[licschets.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEEND;
                    }
                }
            }
            else
            {
                // Past periods read the account history for that period, so the payment code and
                // graphic match that month rather than the current ones.
                var licschets = _IPayLicSchets.GetLicHistory(firm, period, 0, (long)idpers);
                foreach (LicSchet.LICSCHETRow row in licschets.Rows)
                {
                    tn = row[licschets.TNColumn.ColumnName] == DBNull.Value ? 0 : row.TN;
                    cdvo = row[licschets.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                    graphic = row[licschets.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
                    dateadd = row[licschets.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEADD;
                    dateend = row[licschets.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEEND;
                }
            }

            // Past periods always rebuild boards with NORM_HOUR type from the history values
            // loaded above.
            if (period != Params.dtCalcPeriod)
            {
                boards = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(firm, (long)idpers, tn, cdvo, graphic, dateadd, dateend, period, RB_TYPE.NORM_HOUR, false, Params._UserID);
            }

            // Reached with null only in the calculated period for a person other than the current
            // one, where the branch above left boards unset.
            if (boards == null)
                boards = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(firm, (long)idpers, tn, cdvo, graphic, dateadd, dateend, period, RB_TYPE.NORM_HOUR, false, Params._UserID);

            var _IPayBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;

            // Adds the boards stored for this period and person whose CODE is not already in the
            // list. Each one is built with its per-day breakdown from GetBoardByDays, so a code
            // already present is never added twice.
            var _tmpBoards = _IPayBoards.GetBoard(period, (long)idpers, 0, 0);
            foreach (PayData.Boards.BOARDSRow row in _tmpBoards.Rows)
            {
                bool isExistsBoard = false;

                foreach (var item in boards.Where(item => item.Code == row.CODE))
                    isExistsBoard = true;

                if (isExistsBoard == false)
                {
                    var _tmpBrd = _IPayBoards.GetBoardByDays(period, row.CODE);
                    var envrboard = new BoardItem(period, row, _tmpBrd);
                    boards.Add(envrboard);
                }
            }

            // With a single board that is not a sum board, the else branch counts each day itself
            // instead of trusting FactTime.
            foreach (var item in boards)
            {
                if (item.IsSum == 1 || boards.Count > 1)
                {
                    if (Envr._TableEntriece.GetVoInTE(part, subpart, item.CdVo) != null)
                    {
                        days += item.FactTime.Days;
                        hours += item.FactTime.Hours;
                    }
                }
                else
                {

                    // The walk covers the whole month, narrowed to the account's begin and end
                    // dates. Example: account begins on the 10th of a 30-day month, so f starts on
                    // the 10th and 21 days are checked.
                    DateTime f = new DateTime(period.Year, period.Month, 1);
                    DateTime l = GetLastDay(period);
                    DateTime dtLicEnd = DateTime.MinValue;
                    DateTime dtLicBegin = DateTime.MinValue;
                    // A MinValue returned for dtLicBegin or dtLicEnd means no limit on that side,
                    // which is why the checks below test for it before clipping.
                    _IPayEnvr.IsCalcBoardVO(firm, (long)idpers, 0, item.Graphic, period, item.CdVo, item.Graphic,
                        out dtLicBegin, out dtLicEnd);

                    if (dtLicBegin != DateTime.MinValue && dtLicBegin > f)
                        f = dtLicBegin;
                    if (dtLicEnd != DateTime.MinValue && dtLicEnd < l)
                        l = dtLicEnd;
                    //
                    var _GraphicItem = Envr._Graphics.getCalendar(item.Graphic, f.Year);
                    //
                    while (f <= l)
                    {
                        int WDay;
                        double WHour;
                        // get_day yields the day's VO code in WDay and its hours in WHour for the
                        // board.
                        item.get_day(f.Day, out WDay, out WHour);
                        double fact_h = 0;
                        // The NORM_HOUR.h6 value is read only when isAbsent is false. Otherwise
                        // fact_h stays 0, which lets the day pass the fact_h == 0 test below.
                        if (!isAbsent) { fact_h = item.GetNormHour(f, NORM_HOUR.h6); }
                        WHour += fact_h;
                        // A day counts only if its VO is a working one, it has no h6 norm hour,
                        // and its VO is listed in the table entry part/subpart.
                        if ((Period.IsDayNoWork(WDay) == false) && fact_h == 0
                            && Envr._TableEntriece.GetVoInTE(part, subpart, WDay) != null)
                        {
                            days += 1;
                            // A counted day with zero board hours takes its hours from the
                            // graphic's calendar, when the calendar has that date.
                            if (WHour == 0 && _GraphicItem != null && _GraphicItem.ArrDays.ContainsKey(f))
                            {
                                WHour = _GraphicItem.ArrDays[f].Hour;
                            }
                            hours += WHour;
                        }
                        f = f.AddDays(1);
                    }
                }
            }
        }

/// <summary>
/// Расчет рабочих дней трудоустройства
/// </summary>
/// <param name="idpers"></param>
/// <param name="dt_beg"></param>
/// <param name="dt_end"></param>
/// <returns></returns>
        public Int32 GetWorkDaysTn(double idpers, DateTime dt_beg, DateTime dt_end, bool IsParam108 = true)
        {
            // All GetWorkDaysTn overloads call getWorkTimeTn with days_hours true and return only
            // the day count. This one uses part and subpart 0.
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, 0, 0, true, out drs, out drh, IsParam108);
            return drs;
        }
        /// <summary>
        /// For a three-argument call C# picks this overload over the one with the optional
        /// IsParam108, and both give the same result.
        /// </summary>
        public Int32 GetWorkDaysTn(double idpers, DateTime dt_beg, DateTime dt_end)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, 0, 0, true, out drs, out drh, true);
            return drs;
           
        }
        /// <summary>
        /// Same as above but restricted to the given part and subpart, with IsParam108 true.
        /// </summary>
        public Int32 GetWorkDaysTn(double idpers, DateTime dt_beg, DateTime dt_end, Int32 part, Int32 subpart)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, part, subpart, true, out drs, out drh, true);
            return drs;
        }
        /// <summary>
        /// Расчет рабочих дней трудоустройства для определенного типа расчета дней
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="IsParam108">признак учета при трудоустройстве</param>
        /// <returns></returns>
        public Int32 GetWorkDaysTn(double idpers, DateTime dt_beg, DateTime dt_end, Int32 part, Int32 subpart, bool IsParam108)
        {
            // Full form. IsParam108 false keeps only boards whose VO has parameter 108 set.
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, part, subpart, true, out drs, out drh, IsParam108);
            return drs;
        }
        /// <summary>
        /// Расчет часов трудоустройства
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <returns></returns>
        public Double GetWorkHoursTn(double idpers, DateTime dt_beg, DateTime dt_end, bool IsParam108 = true)
        {
            // The GetWorkHoursTn overloads mirror GetWorkDaysTn with the same arguments, returning
            // the hours out value instead of the days.
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, 0, 0, true, out drs, out drh, IsParam108);
            return drh;
        }
        public Double GetWorkHoursTn(double idpers, DateTime dt_beg, DateTime dt_end)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, 0, 0, true, out drs, out drh, true);
            return drh;
        }
        public Double GetWorkHoursTn(double idpers, DateTime dt_beg, DateTime dt_end, Int32 part, Int32 subpart)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, part, subpart, true, out drs, out drh, true);
            return drh;
        }
        /// <summary>
        /// Расчет рабочих часов трудоустройства для определенного типа расчета
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="IsParam108">признак учета при трудоустройстве</param>
        /// <returns></returns>
        public Double GetWorkHoursTn(double idpers, DateTime dt_beg, DateTime dt_end, Int32 part, Int32 subpart, bool IsParam108)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, part, subpart, true, out drs, out drh, IsParam108);
            return drh;
        }

        /// <summary>
        /// exDopHours true subtracts, for each board counted, the hours returned by GetDop for that
        /// board code and date range.
        /// </summary>
        public Double GetWorkHoursTn(double idpers, DateTime dt_beg, DateTime dt_end, Int32 part, Int32 subpart, bool IsParam108, bool exDopHours)
        {
            int drs;
            double drh;
            getWorkTimeTn((long)idpers, dt_beg, dt_end, part, subpart, true, out drs, out drh, IsParam108, exDopHours);
            return drh;
        }

        /// <summary>
        /// Расчет сумм отработанного/неотработанного времени по трудоустройству
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="days_hours"></param>
        /// <param name="days"></param>
        /// <param name="hours"></param>
        internal void getWorkTimeTn(long idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, bool days_hours, out int days, out double hours, bool IsParam108)
        {
            // Passes true for days_hours whatever was given, so the explanation lines always show
            // days. exDopHours is false here.
            getWorkTimeTn(idpers, dt_beg, dt_end, part, subpart, true, out days, out hours, IsParam108, false);
        }

        /// <summary>
        /// Расчет фактического времени по трудоустройству для расчета среднего заработка
        /// </summary>
        /// <param name="dtFirst">Дата 1 расчетного периода</param>
        /// <param name="dtLast">Дата последнего дня расчетного периода</param>
        /// <returns>Кол-во дней и часов отработанного времени по трудоустройству за период</returns>
        internal FactItem getWorkTimeForAvans(DateTime dtFirst, DateTime dtLast)
        {
            // Returns the FactItem of the last board in Board whose VO has parameter 108 set.
            // Earlier matches are overwritten, and the result is null when none match.
            FactItem ft = null;
            foreach (var chItem in Board)
            {
                if (Envr._Vo.GetParamAsBool(chItem.CdVo, 108))
                {
                    ft = chItem.getwrktime(dtFirst, dtLast);
                }
            }

            return ft;
        }
        /// <summary>
        /// Функция подсчета рабочих дней таб. для Платы за труд
        /// </summary>
        /// <param name="dtFirst"></param>
        /// <param name="dtLast"></param>
        /// <returns></returns>
        public Int16 getWorkDaysForAvans(DateTime dtFirst, DateTime dtLast)
        {
            // A null FactItem (no matching board) gives 0.
            FactItem ft = getWorkTimeForAvans(dtFirst, dtLast);
            if (ft != null)
                return (Int16)(ft.Days);
            return 0;
        }
        /// <summary>
        /// Функция подсчета рабочих часов таб. для Платы за труд
        /// </summary>
        /// <param name="dtFirst"></param>
        /// <param name="dtLast"></param>
        /// <returns></returns>
        public double getWorkHoursForAvans(DateTime dtFirst, DateTime dtLast)
        {
            // Returns 0 hours when no board matched.
            FactItem ft = getWorkTimeForAvans(dtFirst, dtLast);
            if (ft != null)
                return ft.Hours;
            return 0;
        }

        /// <summary>
        /// Month by month, adds the FactItem days and hours of each qualifying board, plus vacation
        /// days from GetComand once per month. The range is clipped to dt_beg and dt_end at its
        /// edges.
        /// </summary>
        internal void getWorkTimeTn(long idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart,
           bool days_hours, out int days, out double hours, bool IsParam108, bool exDopHours)
        {
            days = 0;
            hours = 0;

            // Rebuilt from scratch on every call. It holds one explanation line per processed
            // month.
            _sTmpExplan = string.Empty;

            // db walks month starts from the first month to the last. Example: dt_beg 15 Mar and
            // dt_end 10 May give the months Mar, Apr and May.
            var db = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            var sdt = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            var fdt = new DateTime(dt_end.Year, dt_end.Month, 1);
            int cmdDays = 0;
            double cmdHours = 0;
            double cmdHoursEx = 0;
            try
            {
                while (db <= fdt)
                {
                    // A failure in one month drops only that month's s_days and s_hours. The
                    // totals from earlier months stay, and the loop moves on.
                    try
                    {
                        DateTime lt;
                        int s_days = 0;
                        double s_hours = 0;
                        // Only the first month starts at dt_beg and only the last ends at dt_end.
                        // In the example above, March covers 15–31, April 1–30 and May 1–10. When
                        // both dates fall in one month, both clips apply.
                        lt = db == sdt ? dt_beg : db;
                        var dtEnd = db == fdt ? dt_end : GetLastDay(db);

                        // The cached Board is used only when both the person and the month match
                        // the running calculation.
                        if (idpers == Params.iPerson && db == Params.dtCalcPeriod)
                        {
                            // Vacation days and hours from GetComand are added to the first
                            // qualifying board only, so they count once per month rather than once
                            // per board.
                            bool vacationAdded = false;
                            foreach (var brd in Board)
                            {
                                // IsParam108 true takes every board. False keeps only boards whose
                                // VO has parameter 108 set.
                                if (IsParam108 || Envr._Vo.GetParamAsBool(brd.CdVo, 108))
                                {
                                    FactItem factItem = brd.getwrktime(lt, dtEnd);
                                    // Особый случай: если на данную дату существует приказ на командировку
                                    // Определяем приказ на командировку
                                    if (GetComand(idpers, lt, dtEnd, "43", true, out cmdDays, out cmdHours, out cmdHoursEx) == true)
                                    {
                                        factItem.Days = (Int32)factItem.Days;
                                        factItem.Hours = factItem.Hours;
                                    }
                                    // Особый случай: если на данную дату существует приказ на отпуск
                                    if (!vacationAdded && GetComand(idpers, lt, dtEnd, "43", false, out cmdDays, out cmdHours, out cmdHoursEx) == true)
                                    {
                                        vacationAdded = true;
                                        factItem.Days = factItem.Days + cmdDays;
                                        factItem.Hours = factItem.Hours + cmdHours;
                                    }
                                    s_days += factItem.Days;
                                    s_hours += factItem.Hours;
                                    // Subtracts the hours from GetDop for this board's code over
                                    // the same dates.
                                    if (exDopHours)
                                    {
                                        s_hours -= GetDop(brd.Code, lt, dtEnd);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other months or other persons take their payment code and graphic as
                            // of month db and rebuild FREE_TIME boards.
                            var ipayment = GetSysPaymentEx(idpers, db);
                            var igraphic = GetSysGraphicEx(idpers, db);
                            var envrBoard = EnvrManager.Instance()._EnvrBoard;
                            // For the current person in a past month, the cached number,
                            // employment date and dismissal date are kept, and only the payment
                            // and graphic come from month db.
                            Int32 tnPers = Params.iTn;
                            DateTime dtAddPers = Params.dtEmploy;
                            DateTime dtDisPers = Params.dtDismiss;
                            if (idpers != Params.iPerson)
                            {
                                var _IPayLicSchets = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                                var licschets = _IPayLicSchets.GetLicSchets(Envr.IDOrg, 0, idpers);
                                foreach (LicSchet.LICSCHETRow row in licschets.Rows)
                                {
                                    tnPers = row[licschets.TNColumn.ColumnName] == DBNull.Value ? 0 : row.TN;
                                    dtAddPers = row[licschets.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEADD;
                                    // An empty DATEEND becomes MaxValue here, so the board lookup
                                    // sees no dismissal date. Elsewhere in this method MinValue
                                    // stands for empty dates.
                                    dtDisPers = row[licschets.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : row.DATEEND;
                                }
                            }
                            // This branch uses Envr.IDOrg as the firm and takes all FREE_TIME
                            // boards, filtered below only by a non-zero Code. IsParam108 is not
                            // checked here.
                            var items = envrBoard.GetPersonBoards(Envr.IDOrg, idpers,
                                tnPers, ipayment, igraphic,
                                dtAddPers, dtDisPers, db, RB_TYPE.FREE_TIME, false, Params._UserID);

                            bool vacationAdded = false;
                            foreach (var item in items)
                            {
                                if (item.Code != 0) // не считаем переплату противоположными цифрами
                                {
                                    var factItem = item.getwrktime(lt, dtEnd);
                                    // Особый случай: если на данную дату существует приказ на командировку
                                    // Определяем приказ на командировку
                                    if (GetComand(idpers, lt, dtEnd, "43", true, out cmdDays, out cmdHours, out cmdHoursEx) == true)
                                    {
                                        factItem.Days = (int)factItem.Days;
                                        factItem.Hours = factItem.Hours;
                                    }
                                    // Особый случай: если на данную дату существует приказ на отпуск
                                    if (!vacationAdded && GetComand(idpers, lt, dtEnd, "43", false, out cmdDays, out cmdHours, out cmdHoursEx) == true)
                                    {
                                        vacationAdded = true;
                                        factItem.Days = factItem.Days + cmdDays;
                                        factItem.Hours = factItem.Hours + cmdHours;
                                    }
                                    s_days += factItem.Days;
                                    s_hours += factItem.Hours;
                                    if (exDopHours)
                                    {
                                        s_hours -= GetDop(item.Code, lt, dtEnd);
                                    }
                                }
                            }
                        }
                        // Month totals are added only after the whole month succeeded, so a
                        // failure inside the month leaves days and hours untouched.
                        days = days + s_days;
                        hours = hours + s_hours;

                        // Appends a line of the form "  - <month name>: <value>\n", showing days
                        // when days_hours is true and the formatted hours otherwise.
                        if (days_hours)
                        {
                            _sTmpExplan = _sTmpExplan + "  - " + GetNameMonth(db.Month) + ": " + s_days + "\n";
                        }
                        else
                        {
                            _sTmpExplan = _sTmpExplan + "  - " + GetNameMonth(db.Month) + ": " + FrmNum(s_hours) + "\n";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors set VbExecute._IsError and are logged with the month start. They
                        // are not rethrown, so callers get partial totals.
                        VbExecute._IsError = true;
                        Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції getWorkTimeTn для періоду " + db.ToShortDateString() + " -\n   ----------<" + ex.Message + ">\n");
                    }

                    db = db.AddMonths(1);
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the per-month block, with the same flag and
                // logging.
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції getWorkTimeTn -\n   ----------<" + ex.Message + ">\n");
            }
        }

        /// <summary>
        /// Splits dtBeg..dtEnd into a first block and a second block. The first block holds five
        /// days less days_pr_prev and goes to days_pr/hours_pr; the rest goes to days_ss/hours_ss.
        /// </summary>
        private void getLicTimePrSs(DateTime dtBeg, DateTime dtEnd,
            out int days_pr, out int days_ss, out double hours_pr, out double hours_ss, int days_pr_prev)
        {
            days_ss = 0;
            hours_ss = 0;
            // Example: dtBeg on the 10th and days_pr_prev 0 give PreObidDate on the 14th (days
            // 10–14 in the first block) and ObidDate on the 15th. days_pr_prev 2 moves the
            // boundary to the 12th.
            var PreObidDate = dtBeg.AddDays(4 - days_pr_prev);
            var ObidDate = dtBeg.AddDays(5 - days_pr_prev);
            // Days are counted with CALC_DAYS.WRKPLAN unless the VO begin date is on or after the
            // fixed cutoff below. That date comes from the checkDateBeginVo parameter, or from
            // ParamsVo.dtBegVo when the parameter is unset.
            var SSDay = CALC_DAYS.WRKPLAN;
            var EmploySSDate = GetDateParam2015("checkDateBeginVo");
            if (EmploySSDate == default(DateTime))
                EmploySSDate = ParamsVo.dtBegVo;
            if(EmploySSDate>=new DateTime(2015, 7, 4))
                SSDay = CALC_DAYS.CALENDAR;

            // When the whole range fits in the first block, the second block stays zero.
            if (PreObidDate >= dtEnd)
            {
                getWorkTimes(dtBeg, dtEnd, SSDay, false, out days_pr, out hours_pr);
            }
            else
            {
                getWorkTimes(dtBeg, PreObidDate, SSDay, false, out days_pr, out hours_pr);
                getWorkTimes(ObidDate, dtEnd, SSDay, false, out days_ss, out hours_ss);
            }
        }
        /// <summary>
        /// Without a days_pr_prev argument, the first block is a full five days.
        /// </summary>
        public int GetLicDaysPrSs(DateTime dt_beg, DateTime dt_end, bool fss)
        {
            return GetLicDaysPrSs(dt_beg, dt_end, fss, 0 );
        }
        /// <summary>
        /// fss true returns the second-block days, false the first-block days.
        /// </summary>
        public int GetLicDaysPrSs(DateTime dt_beg, DateTime dt_end, bool fss, int days_pr_prev )
        {
            int dr = 0;
            int drp, drs;
            double dhp, dhs;
            getLicTimePrSs(dt_beg, dt_end, out drp, out drs, out dhp, out dhs, days_pr_prev );
            if (fss) dr = drs; //рабочий пятидневка, больничный шестидневка
            else dr = drp; //рабочий пятидневка, больничный пятидневка

            return dr;
        }
        public double GetLicHoursPrSs(DateTime dt_beg, DateTime dt_end, bool fss)
        {
            return GetLicHoursPrSs(dt_beg, dt_end, fss, 0);
        }
        /// <summary>
        /// Same split as GetLicDaysPrSs, returning hours instead of days.
        /// </summary>
        public double GetLicHoursPrSs(DateTime dt_beg, DateTime dt_end, bool fss, int days_pr_prev)
        {
            int drp, drs;
            double drh = 0, dhp, dhs;
            getLicTimePrSs(dt_beg, dt_end, out drp, out drs, out dhp, out dhs, days_pr_prev );
            if (fss) drh = dhs; //рабочий пятидневка, больничный шестидневка
            else drh = dhp; //рабочий пятидневка, больничный пятидневка

            return drh;
        }

        /// <summary>
        /// Same first/second split as getLicTimePrSs, but counts only days falling within the month
        /// of period. The five-day boundary is still measured from dt_beg.
        /// </summary>
        private void getLicTimePrSsPeriod(DateTime dt_beg, DateTime dt_end, DateTime period,
            out int days_pr, out int days_ss, out double hours_pr, out double hours_ss, int DaysPrevPr)
        {

            days_pr = 0;
            days_ss = 0;
            hours_pr = 0;
            hours_ss = 0;
            int i, j = 0;
            double t;
            DateTime db, de = GetLastDay(period);

            // A range that does not overlap period..last day of its month returns all zeros. Days
            // before period itself are also excluded.
            if (dt_beg > de || dt_end < period)
                return;
            
            var SSDay = CALC_DAYS.WRKPLAN;
            var EmploySSDate = GetDateParam2015("checkDateBeginVo");
            if (EmploySSDate == default(DateTime))
                EmploySSDate = ParamsVo.dtBegVo;
            if (EmploySSDate >= new DateTime(2015, 7, 4))
                SSDay = CALC_DAYS.CALENDAR;
            
            // j counts every day from dt_beg, including days outside the month. Example: dt_beg 29
            // Jan, period 1 Feb, DaysPrevPr 0 give 29–31 Jan as j 0–2 (skipped), 1–2 Feb as the
            // first block (j 3–4) and 3 Feb onward as the second block.
            while (dt_beg <= dt_end)
            {
                if (dt_beg >= period && dt_beg <= de)
                {
                    // Counting one day at a time lets each day go to whichever block j falls in.
                    getWorkTimes(dt_beg, dt_beg, SSDay, false, out i, out t);
                    if (j < 5 - DaysPrevPr) { days_pr += i; hours_pr += t; }
                    else { days_ss += i; hours_ss += t; };
                }
                dt_beg = dt_beg.AddDays(1);
                j++;
            }
        }

        /// <summary>
        /// fss false returns the first-block days within the period's month, true the second-block
        /// days.
        /// </summary>
        public int GetLicDaysPrSsPeriod(DateTime dt_beg, DateTime dt_end, DateTime period, bool fss, Int32 days_pr_prev)
        {
            int drp, drs;
            double dhp, dhs;
            getLicTimePrSsPeriod(dt_beg, dt_end, period, out drp, out drs, out dhp, out dhs, days_pr_prev);
            if (!fss) return drp; //рабочий пятидневка, больничный пятидневка
            else return drs; //рабочий пятидневка, больничный шестидневка
        }
        public int GetLicDaysPrSsPeriod(DateTime dt_beg, DateTime dt_end, DateTime period, bool fss)
        {
            return GetLicDaysPrSsPeriod(dt_beg, dt_end, period, fss, 0);
        }
        /// <summary>
        /// Hours counterpart of GetLicDaysPrSsPeriod, with the same fss and days_pr_prev meaning.
        /// </summary>
        public double GetLicHoursPrSsPeriod(DateTime dt_beg, DateTime dt_end, DateTime period, bool fss, Int32 days_pr_prev)
        {
            int drp, drs;
            double dhp, dhs;
            getLicTimePrSsPeriod(dt_beg, dt_end, period, out drp, out drs, out dhp, out dhs, days_pr_prev);
            if (!fss) return dhp; //рабочий пятидневка, больничный пятидневка
            else return dhs; //рабочий пятидневка, больничный шестидневка
        }
        public double GetLicHoursPrSsPeriod(DateTime dt_beg, DateTime dt_end, DateTime period, bool fss)
        {
            return GetLicHoursPrSsPeriod(dt_beg, dt_end, period, fss, 0);
        }
        /// <summary>
        /// Exposes the enum from getCalcTimeType as its integer value for scripts.
        /// </summary>
        public Int32 GetCalcTimeType(int cdvo)
        {
            return (int)getCalcTimeType(cdvo);
        }

        /// <summary>
        /// Absence days via getUnitTimes with num 0 and IsParam108 true.
        /// </summary>
        public int GetUnitCalDays(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart)
        {
            int drs; double drh;
            getUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, true);
            return drs;
            // Процедура Юнит. Входящие параметры: идперс, старт, окончание. Выходящий: кол-во рабочих дней неявок
        }
        public int GetUnitCalDays(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, bool IsParam108)
        {
            int drs; double drh;
            getUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, IsParam108);
            return drs;
            // Процедура Юнит. Входящие параметры: идперс, старт, окончание. Выходящий: кол-во рабочих дней неявок
        }
        /// <summary>
        /// exVoStr is a comma-separated list of numbers. Each item must parse as an integer
        /// (Int32.Parse throws otherwise) and is mapped through GetCodeVoByNum before the list is
        /// passed on.
        /// </summary>
        public int GetUnitCalDays(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, string exVoStr)
        {
            var shifted = exVoStr.Split(new[] { ',' })
                .Select(t => GetCodeVoByNum(Int32.Parse(t)))
                .ToList();

            int drs;
            double drh;
            GetUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, shifted);
            return drs;
        }
        /// <summary>
        /// Unlike the overload above, the numbers go to Vba2015.GetUnitTimes as they are, with num
        /// 1. An empty string for either list gives an empty list.
        /// </summary>
        public int GetUnitCalDays(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, string exVoStr, string includeVoStr)
        {
            var exShifted = new List<int>();
            var includeShifted = new List<int>();
            var exList = exVoStr.Split(new[] { ',' });
            var includeList = includeVoStr.Split(new[] { ',' });
            if (!String.IsNullOrEmpty(exVoStr))
            {
                exShifted = exList.Select(t => Int32.Parse(t))
                .ToList();
            }
            if (!String.IsNullOrEmpty(includeVoStr))
            {
                includeShifted = includeList.Select(t => Int32.Parse(t))
                .ToList();
            }

            int drs;
            double drh;
            Vba2015.GetUnitTimes(idpers, dt_beg, dt_end, part, subpart, 1, out drs, out drh, exShifted, includeShifted);
            return drs;
        }

        /// <summary>
        /// Hours counterpart of GetUnitCalDays with num 0 and IsParam108 true.
        /// </summary>
        public double GetUnitCalHours(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart)
        {
            int drs; double drh;
            getUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, true);
            return drh;
            // Процедура Юнит. Входящие параметры: идперс, старт, окончание. Выходящий: кол-во часов неявок
        }
        public double GetUnitCalHours(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, bool IsParam108)
        {
            int drs; double drh;
            getUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, IsParam108);
            return drh;
            // Процедура Юнит. Входящие параметры: идперс, старт, окончание. Выходящий: кол-во часов неявок
        }
        /// <summary>
        /// Same exVoStr parsing and mapping as the GetUnitCalDays overload, returning hours.
        /// </summary>
        public double GetUnitCalHours(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, string exVoStr)
        {
            var shifted = exVoStr.Split(new[] { ',' })
                .Select(t => GetCodeVoByNum(Int32.Parse(t)))
                .ToList();

            int drs;
            double drh;
            GetUnitTimes((long)idpers, dt_beg, dt_end, part, subpart, 0, out drs, out drh, shifted);
            return drh;
        }
        /// <summary>
        /// Same as the seven-argument GetUnitCalDays, returning hours.
        /// </summary>
        public double GetUnitCalHours(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart, string exVoStr, string includeVoStr)
        {
            var exShifted = new List<int>();
            var includeShifted = new List<int>();
            var exList = exVoStr.Split(new[] { ',' });
            var includeList = includeVoStr.Split(new[] { ',' });
            if (!String.IsNullOrEmpty(exVoStr))
            {
                exShifted = exList.Select(t => Int32.Parse(t))
                .ToList();
            }
            if (!String.IsNullOrEmpty(includeVoStr))
            {
                includeShifted = includeList.Select(t => Int32.Parse(t))
                .ToList();
            }

            int drs;
            double drh;
            Vba2015.GetUnitTimes(idpers, dt_beg, dt_end, part, subpart, 1, out drs, out drh, exShifted, includeShifted);
            return drh;
        }

        /// <summary>
        /// Расчет рабочих дней неявок для определенного типа расчета дней
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="part"></param>
        /// <param name="subpart"></param>
        /// <param name="num"></param>
        /// <param name="days"></param>
        /// <param name="hours"></param>
        /// <param name="IsParam108">признак учета при учете неявок вместо трудоустройства</param>
        private void getUnitTimes(double idpers, DateTime dt_beg, DateTime dt_end, int part, int subpart,
           int num, out int days, out double hours, bool IsParam108)
        {
            // For each month of the range, counts board days with no h6 norm hour whose VO is in
            // the part/subpart list. num 0 also counts non-working VO days. num 1 also requires
            // the plan board to have hours that day.
            days = 0;
            hours = 0;

            long idperc;
            int tNumber = 0, gf = 0, cdvo = 0;
            DateTime dtAdd = DateTime.MinValue, dtEnd = DateTime.MinValue;
            
            var list_brd = new List<BoardItem>();
            // VO codes of the table entry part/subpart, used as the set of days to count.
            var list_exvo = Envr._TableEntriece.GetVoFromTE(part, subpart);
            _sTmpExplan = String.Empty;

            var sdt = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            var fdt = new DateTime(dt_end.Year, dt_end.Month, 1);

            var _IPayLicSchets = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

            // The current person takes everything from Params. Another person needs an account row
            // with matching CODE.
            if ((long)idpers == Params.iPerson)
            {
                idperc = Params.iPerson;
                tNumber = Params.iTn;
                gf = Params.iGraphic;
                cdvo = Params.iSysPayment;
                dtAdd = Params.dtEmploy;
                dtEnd = Params.dtDismiss;
            }
            else
            {
                idperc = (long)idpers;
                // Stops at the first row whose CODE equals the person id.
                LicSchet.LICSCHETDataTable table_ls = _IPayLicSchets.GetLicSchets(GetFirm(), 0, idperc);

                foreach (var row in table_ls.Rows)
                {
                    if (((LicSchet.LICSCHETRow)row).CODE == idperc)
                    {
                        tNumber = ((LicSchet.LICSCHETRow)row)[table_ls.TNColumn.ColumnName] == DBNull.Value ? 0 : ((LicSchet.LICSCHETRow)row).TN;
                        gf = ((LicSchet.LICSCHETRow)row)[table_ls.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : ((LicSchet.LICSCHETRow)row).GRAPHIC;
                        cdvo = ((LicSchet.LICSCHETRow)row)[table_ls.CDVOColumn.ColumnName] == DBNull.Value ? 0 : ((LicSchet.LICSCHETRow)row).CDVO;
                        dtAdd = ((LicSchet.LICSCHETRow)row)[table_ls.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : ((LicSchet.LICSCHETRow)row).DATEADD;
                        dtEnd = ((LicSchet.LICSCHETRow)row)[table_ls.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : ((LicSchet.LICSCHETRow)row).DATEEND;
                        break;
                    }
                }

                // Returns zeros when the account lacks a number, graphic, payment code or
                // employment date, including when no row matched.
                if (tNumber == 0 || gf == 0 || cdvo == 0 || dtAdd == DateTime.MinValue)
                    return;
            }

            while (sdt <= fdt)
            {
                int s_days = 0;
                double s_hours = 0;

                // The in-memory Board serves only the current person's calculated month. Other cases
                // rebuild unit boards using the payment code and graphic from that month's history.
                if (sdt == Params.dtCalcPeriod && idperc == Params.iPerson)
                {
                    list_brd = Board;
                }
                else
                {
                    LicSchet.LICSCHETDataTable table_ls_h = _IPayLicSchets.GetLicHistory(GetFirm(), sdt, 0, idperc);

                    foreach (var row in table_ls_h.Rows)
                    {
                        // cdvo and gf keep the last history row's values and carry over to later
                        // months and to GetPlanBoard below when a month has no history row.
                        cdvo = ((LicSchet.LICSCHETRow)row)[table_ls_h.CDVOColumn.ColumnName] == DBNull.Value ? 0 : ((LicSchet.LICSCHETRow)row).CDVO;
                        gf = ((LicSchet.LICSCHETRow)row)[table_ls_h.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : ((LicSchet.LICSCHETRow)row).GRAPHIC;
                    }

                    list_brd = PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrBoard.GetPersonBoards(GetFirm(), idperc, tNumber, cdvo, gf,
                        dtAdd, dtEnd, sdt, RB_TYPE.UNIT, false, Params._UserID);

                }

                // Tracks board codes already counted this month. When several boards share a code,
                // only the first is used.
                var IsFirstBoard = new List<int>();

                foreach (var item in list_brd)
                {
                    // Clips each board's days to the range. Example: dt_beg 20 Apr and dt_end 5
                    // Jun give 20–30 Apr, 1–31 May and 1–5 Jun.
                    DateTime dtFirst = sdt < dt_beg ? dt_beg : sdt;
                    DateTime dtLast = GetLastDay(sdt) > dt_end ? dt_end : GetLastDay(sdt);

                    if (list_brd.Count > 1 && IsFirstBoard.Contains(item.Code))
                    {
                        continue;
                    }

                    // IsParam108 true counts every board. False counts only boards whose VO has
                    // parameter 108 set.
                    if (IsParam108 == true || Envr._Vo.GetParamAsBool(item.CdVo, 108) == true)
                    {
                        IsFirstBoard.Add(item.Code);
                        // The plan board is fetched for every qualifying board but read only in
                        // case 1.
                        var TheBoard = EnvrManager.Instance()._EnvrBoard.GetPlanBoard(Params.iFirm, idperc, dtAdd, dtEnd, sdt, cdvo, gf,
                            true, true, false, Params._UserID, tNumber);

                        // s and dtFirst advance together, so s is always dtFirst.Day.
                        for (int s = dtFirst.Day; s <= dtLast.Day; s++)
                        {
                            switch (num)
                            {
                                // Counts days without an h6 norm hour whose VO is in the list or
                                // is a non-working VO.
                                case 0:
                                    if (item.ExistNormHour(dtFirst, NORM_HOUR.h6, false) == false &&
                                        (list_exvo.Contains(item.get_vo(dtFirst.Day)) == true ||
                                        PayInterface.Period.IsDayNoWork(item.get_vo(dtFirst.Day))))
                                    {
                                        s_days += 1;
                                        s_hours += item.get_hour(dtFirst.Day);
                                    }
                                    break;
                                // Counts days without an h6 norm hour whose VO is in the list, and
                                // only if the plan board has hours that day.
                                case 1:
                                    if (item.ExistNormHour(dtFirst, NORM_HOUR.h6, false) == false && list_exvo.Contains(item.get_vo(dtFirst.Day)) == true
                                        && TheBoard.get_hour(s) > 0)
                                    {
                                        s_days += 1;
                                        s_hours += item.get_hour(dtFirst.Day);
                                    }
                                    break;
                            }
                            dtFirst = dtFirst.AddDays(1);
                        }
                    }
                }

                days += s_days;
                hours += s_hours;
                // Explanation lines always show day counts, even for the hours-returning wrappers.
                _sTmpExplan = _sTmpExplan + "  - " + GetNameMonth(sdt.Month) + ": " + s_days.ToString() + "\n";

                sdt = sdt.AddMonths(1);
            }
        }

        // Служебная процедура для преобразования возвращаемых значения
        private void GetUnitTimes(double idpers, DateTime dtBeg, DateTime dtEnd,
            int part, int subpart, int num, out int days, out double hours, List<int> exVoList)
        {
            // Forwards to Vba2015.GetUnitTimes with no include list.
            Vba2015.GetUnitTimes(idpers, dtBeg, dtEnd, part, subpart, num, out days, out hours, exVoList, null);
        }

        /// <summary>
        /// Shorthand for IsFirstWorkDay(false).
        /// </summary>
        public bool IsFirstWorkDay()
        {
            return IsFirstWorkDay(false);
        }
        #endregion
    }
}
