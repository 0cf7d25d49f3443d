using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using PayPublishedObjects;
using PayData;
using static PayData.Calculate;
using static PayData.LicSchet;
using static PayData.Graphic;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects.Envr;
using MELVILIA.Document.Script.VB;
using MELVILIA.Config;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        #region Public Mehods

        public double GetSumPregnPeriod(
            double person, DateTime dt_beg, DateTime dt_end,
            int part, int subpart,
            bool usemaxFOT, int calcvo_type)
        {
            #region ### Description ###

            //Podaetsia summa po zabezpechuvanniu po vagitnosti za pered bil. periodov. na vhod i na vihod pered. vagitn. (dt_beg-dt_nd vagitnosti, dt_end=dt_oo vagitnosti)
            //pered vagitn_in - 2 pered bilnichnimi mes. vid dt_beg vagitnosti
            //pered vagitn_out - 3 pered bilnichnimi mes. de pered dt_beg vagitnosti
            //calcvo_type = 0 - pered vagitn_in - 2, calcvo_type = 1 - pered vagitn_out - 3
            #endregion ### Description ###

            string s;
            double dResult = 0;
            double dRsum, dRsumDop;
            DateTime dtCalcPeriod, dtPeriod, refdt;

            // A zero firm from the current calculation falls back to the organisation of the
            // environment.
            int Firm = (int)GetFirm();
            if (Firm == 0)
                Firm = (int)Envr.IDOrg;

            // The explanation text is reset on every call, so only the last call's months remain
            // for the script to show.
            _sTmpExplan = string.Empty;

            // Both ends are moved to the first day of their month, so the query works on whole
            // months.
            dtCalcPeriod = new System.DateTime(dt_beg.Year, dt_beg.Month, 1);
            dtPeriod = new System.DateTime(dt_end.Year, dt_end.Month, 1);

            IPayVBApplication obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            if (obj == null)
                return dResult;
            System.Data.DataTable dt = obj.GetSumPer((long)person, dtCalcPeriod, dtPeriod, part, subpart, calcvo_type, Firm);

            // Only calcvo_type 0 or 1 is accepted; any other value returns 0 with an empty
            // explanation, though the totals table has already been fetched by then.
            if (!(calcvo_type == 0 || calcvo_type == 1))
            {
                return dResult;
            }


            foreach (DataRow row in dt.Rows)
            {
                s = string.Empty;
                // Rows with a null PERIOD are skipped entirely and add nothing to the sum or the
                // explanation.
                refdt = row["PERIOD"] == System.DBNull.Value 
                    ? DateTime.MinValue 
                    : DateTime.Parse(row["PERIOD"].ToString());

                if (refdt != DateTime.MinValue)
                {
                    dRsum = row["RSUM"] == System.DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString()); //Сума роботнику за період
                    dRsumDop = row["RSUM_DOP"] == System.DBNull.Value ? 0 : double.Parse(row["RSUM_DOP"].ToString()); //Сума роботнику за період (допомога)
                    dRsum += dRsumDop;

                    s = FrmNum(dRsum) + s;
                    string _semicolon = "\n";
                    if (usemaxFOT == true)
                    {
                        // The cap is looked up per month, so each month is limited on its own
                        // before summing. For example, with a cap of 10000 and months of 12000 and
                        // 8000, the result is 18000.
                        double dMax = GetSumMaxFot(refdt);
                        if (dRsum > dMax)
                        {
                            dRsum = dMax;
                            _semicolon = " (в межах макс. бази нарах. ЄСВ) \n";
                        }
                    }

                    // Explanation line per month: the raw total, then the amount used in the
                    // calculation, with a note added when it was capped at the maximum
                    // contribution base.
                    _sTmpExplan = _sTmpExplan + "  - " + CalcService.PeriodByDate(refdt, "'") + " - " + s + "\n    - для розрахунку : " + FrmNum(dRsum) + _semicolon;

                    dResult = dResult + dRsum; 
                }
            }


            return dResult;
        }

        #region Расчет среднего ЗП

        public void ClearMidSum()
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // The service object is not checked for null here, unlike in GetSumPregnPeriod.
            o.ClearMidSum();
        }

        public void InsertMidSum(long pIDPERS, int pASSOCIATED, DateTime pDT_RP, double pRSUM, double pDAYS, double pHOURS, double pMIDDAYS, double pMIDHOURS, string pEXPLAN)
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            o.InsertMidSum(pIDPERS, pASSOCIATED, pDT_RP, pRSUM, pDAYS, pHOURS, pMIDDAYS, pMIDHOURS, pEXPLAN);
        }

        public void InsertMidSum(long pIDPERS, int pASSOCIATED, DateTime pDT_RP, double pRSUM, int pDAYS, double pHOURS, double pMIDDAYS, double pMIDHOURS, string pEXPLAN)
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // The int day count is widened to double so both overloads store the same way.
            o.InsertMidSum(pIDPERS, pASSOCIATED, pDT_RP, pRSUM, (double)pDAYS, pHOURS, pMIDDAYS, pMIDHOURS, pEXPLAN);
        }

        public double GetTabSumForAvg(
            double person, DateTime dtEmployee, DateTime dtBegVo,
            int countMonth, int typeCalc,
            int part, int subpart, bool isMidDays)
        {
            return GetTabSumForAvg(
                person, dtEmployee, dtBegVo,
                countMonth, typeCalc,
                part, subpart, isMidDays,
                0);
        }

        public double GetTabSumForAvg(
            double person, DateTime dtEmployee, DateTime dtBegVo,
            int countMonth, int typeCalc,
            int part, int subpart, bool isMidDays,
            double fpercent)
        {
            return Vba2015.GetTabSumForAvg(person, dtEmployee, dtBegVo, countMonth, typeCalc, part, subpart, isMidDays, fpercent);
        }

        public DataTable GetTabSumForAvg(
            double person,
            DateTime dtEmployee,
            DateTime dtBegVo,
            int countMonth,
            int typeCalc,
            int part,
            int subpart,
            bool usemaxFot,
            bool isMidDays,
            out double rSum, out double Days, out double Hours, out double MidDays, out double MidHours)
        {
            DataTable Table;
            int Firm = (int)Params.iFirm;

            rSum = 0;
            Days = 0;
            Hours = 0;
            MidDays = 0;
            MidHours = 0;

            try
            {
                Table = GetTabSumForAvg(person, dtEmployee, dtBegVo, countMonth, typeCalc, part, subpart, usemaxFot, isMidDays, 
                    out rSum, out Days, out Hours, out MidDays, out MidHours, Firm);
            }
            catch
            {
                Table = new DataTable();
                throw;
            }
            return Table;
        }

        public DataTable GetTabSumForAvg(
            double person,
            DateTime dtEmployee,
            DateTime dtBegVo,
            int countMonth,
            int typeCalc,
            int part,
            int subpart,
            bool usemaxFot,
            bool isMidDays,
            out double rSum, out double days, out double hours, out double midDays, out double midHours,
            int firm)
        {
            return Vba2015.GetTabSumForAvg(person, dtEmployee, dtBegVo, countMonth,
                typeCalc, part, subpart, usemaxFot, isMidDays,
                out rSum, out days, out hours, out midDays, out midHours, firm);
        }

        #endregion Расчет среднего ЗП

        public ZDataset GetCalcVo(double person, DateTime period, int cdvo)
        {
            DataTable table;
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;

            table = o.GetCalcVo((long)person, period, cdvo);

            return new ZDataset(new ZvitInterface.ZPlusDataSet(table));
        }

        public double GetCalcVoByNum(double person, DateTime period, DateTime dt_begvo, int num)
        {
            int cdvo = 0;
            double Rsum = 0;

            var o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            cdvo = GetCodeVoByNum(num);
            // An unknown number gives code 0, and the result is 0 without querying.
            if (cdvo == 0)
                return Rsum;

            var tbl = new DataTable();
            tbl = o.GetCalcVo((long)person, period, cdvo, true);
            // Sums RSUM only for rows whose DT_UP equals the requested period exactly and whose
            // next begin date is on or after dt_begvo. Null dates become MinValue, so such rows
            // drop out unless dt_begvo is MinValue too.
            return (from row in tbl.Rows.Cast<DataRow>()
                    let newdt_beg = row["DT_BEGNEXT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DT_BEGNEXT"].ToString())
                    let dt_up = row["DT_UP"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DT_UP"].ToString())
                    where dt_up == period
                    where newdt_beg >= dt_begvo
                    select row["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(row["RSUM"].ToString())).Sum();
        }

        public ZDataset GetJobs(int code)
        {
            DataTable table;

            table = new DataTable();
            table.Columns.Add("SCHET", typeof(Int64));
            table.Columns.Add("RSUM", typeof(double));

            return new ZDataset(new ZvitInterface.ZPlusDataSet(table));
        }

        public ZDataset GenMedTable(double person, DateTime period, int cdvo)
        {
            long CDVOPR = 0;
            long CDVOSS = 0;
            long CDVO = 0;
            double RSUM = 0;
            CALCMEDRow med;
            CALCMEDDataTable tmpres = new CALCMEDDataTable();
            List<long> list = new List<long>();
            CALCPAPEREXTDataTable res;

            // Parameter 307 of the code decides which columns are filled: 0 treats cdvo as the
            // RSUMPR code, 1 as the RSUMSS code, and any other value takes both codes from the
            // personal account.
            int mydocsoc = getParamInt(cdvo, 307);
            switch (mydocsoc)
            {
                case 0:
                    CDVOPR = cdvo;
                    list.Add(CDVOPR);
                    break;
                case 1:
                    CDVOSS = cdvo;
                    list.Add(CDVOSS);
                    break;
                default:
                    CDVOPR = (long)GetLicCD(false);
                    CDVOSS = (long)GetLicCD(true);

                    list.Add(CDVOPR);
                    list.Add(CDVOSS);
                    break;
            }

            IPayUni o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            res = o.GetDocExt(Params.iFirm, (long)person, period, list, false);
            foreach (CALCPAPEREXTRow row in res.Rows)
            {
                CDVO = row[res.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                RSUM = row[res.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;

                med = tmpres.NewRow() as CALCMEDRow;

                // Copies every column the two tables share by name; columns found only in the
                // medical table stay at their defaults.
                foreach (DataColumn col in tmpres.Columns)
                    if (res.Columns.Contains(col.ColumnName))
                        med[col.ColumnName] = row[col.ColumnName];

                // The zero check stops a row with a null CDVO, read as 0, from matching a code
                // that was never set.
                if (CDVO == CDVOPR && CDVOPR != 0)
                {
                    med.RSUMPR = RSUM;
                }
                if (CDVO == CDVOSS && CDVOSS != 0)
                {
                    med.RSUMSS = RSUM;
                }

                med.Table.Rows.Add(med);
                // AcceptChanges runs after every row, so the returned table holds no pending row
                // states.
                med.Table.AcceptChanges();
            }
            return new ZDataset(new ZvitInterface.ZPlusDataSet(tmpres));
        }

        public double GetSalary(DateTime period)
        {
            return this.GetSalary((double) Params.iPerson, period);
        }

        public double GetSalary(double person, DateTime period)
        {
            double dSalary = 0;

            // The current person in the current period reads the cached salary. Any other person
            // in the current period reads the live personal accounts, and other periods read
            // history. When several rows come back, the last one wins; with no rows the salary is
            // 0.
            if (period == Params.dtCalcPeriod)
            {
                if ((long)Params.iPerson == (long)person)
                {
                    dSalary = Params.dSalary;
                }
                else
                {
                    IPayLicSchets obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                    LICSCHETDataTable lic = obj.GetLicSchets(Params.iFirm, 0, (long)person);
                    foreach (LICSCHETRow row in lic.Rows)
                    {
                        dSalary = row[lic.SALARYColumn.ColumnName] == System.DBNull.Value ? 0 : row.SALARY;
                    }
                }
            }
            else
            {
                IPayLicSchets obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                LICSCHETDataTable lic = obj.GetLicHistory(Params.iFirm, period, 0, (long)person);
                foreach (LICSCHETRow row in lic.Rows)
                {
                    dSalary = row[lic.SALARYColumn.ColumnName] == System.DBNull.Value ? 0 : row.SALARY;
                }
            }

            return dSalary;
        }

        public double GetCycleHours()
        {
            return Params.dCycleHours;
        }

        public bool GetInitVo(int cdvo, int param)
        {
            return getParamBool(cdvo, param);
        }

        public int GetInitVoInt(int cdvo, int param)
        {
            return getParamInt(cdvo, param);
        }

        public double GetInitVoDbl(int cdvo, int param)
        {
            return getParamDbl(cdvo, (short) param);
        }

        public DateTime GetLastDay(int year, int month)
        {
            return Period.GetLastDay(year, month);
        }

        public DateTime GetLastDay(DateTime period)
        {
            return Period.GetLastDay(period.Year, period.Month);
        }

        public DateTime GetFirstDay(DateTime period)
        {
            return new DateTime(period.Year, period.Month, 1);
        }

        public DateTime GetIntersectionBegin(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2)
        {
            DateTime IntersectionBegin = DateTime.MinValue;
            DateTime IntersectionEnd = DateTime.MinValue;

            // Both conditions must hold at once to return early, so only a second range lying
            // entirely outside the first on both sides takes this path; a range that is merely
            // disjoint on one side falls through and is settled by the checks below.
            if (dt_end2 < dt_beg1 && dt_beg2 > dt_end1)
            {
                return IntersectionBegin;
            }

            if (dt_beg2 >= dt_beg1 && dt_beg2 <= dt_end1) IntersectionBegin = dt_beg2;

            // The && binds tighter than ||, so this reads as (starts at or before and ends at or
            // after dt_beg1) or (ends exactly on dt_beg1). It runs after the check above and wins
            // when both match, e.g. ranges that both start on the same day give dt_beg1.
            if (dt_beg2 <= dt_beg1 && dt_end2 >= dt_beg1 || dt_end2 == dt_beg1)
                IntersectionBegin = dt_beg1;

            return IntersectionBegin;
        }

        public DateTime GetIntersectionEnd(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2)
        {
            DateTime IntersectionBegin = DateTime.MinValue;
            DateTime IntersectionEnd = DateTime.MinValue;

            if (dt_end2 < dt_beg1 && dt_beg2 > dt_end1)
            {
                return IntersectionEnd;
            }

            if (dt_end2 >= dt_end1 && dt_beg2 <= dt_end1) IntersectionEnd = dt_end1;

            // Same precedence as in GetIntersectionBegin; this check runs last, so when dt_end2
            // equals dt_end1 both checks give the same date. Disjoint ranges that fail every check
            // return DateTime.MinValue.
            if (dt_end2 <= dt_end1 && dt_end2 >= dt_beg1 || dt_end2 == dt_beg1) IntersectionEnd = dt_end2;

            return IntersectionEnd;
        }

        public DateTime GetIntersectionBegin(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2, DateTime dt_rp)
        {
            DateTime IntersectionBegin = DateTime.MinValue;
            DateTime IntersectionEnd = DateTime.MinValue;
            EnvrManager.Instance()._EnvrGraphic.GetIntersectionDates(dt_beg1, dt_end1, dt_beg2, dt_end2, dt_rp, out IntersectionBegin, out IntersectionEnd);
            return IntersectionBegin;
        }

        public DateTime GetIntersectionEnd(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2, DateTime dt_rp)
        {
            DateTime IntersectionBegin = DateTime.MinValue;
            DateTime IntersectionEnd = DateTime.MinValue;
            EnvrManager.Instance()._EnvrGraphic.GetIntersectionDates(dt_beg1, dt_end1, dt_beg2, dt_end2, dt_rp, out IntersectionBegin, out IntersectionEnd);
            return IntersectionEnd;
        }

        public bool GetIntersectionDates(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2, DateTime dt_rp)
        {
            DateTime IntersectionBegin = DateTime.MinValue;
            DateTime IntersectionEnd = DateTime.MinValue;
            
            return EnvrManager.Instance()._EnvrGraphic.GetIntersectionDates(dt_beg1, dt_end1, dt_beg2, dt_end2, dt_rp, out IntersectionBegin, out IntersectionEnd);
        }

        public bool IsExactlySame(DateTime dt_beg_Vo, DateTime dt_end_Vo, int fAssociated, long mycdvo)
        {
            DataTable tbl = new DataTable();

            List<long> cdvo = new List<long>();

            DateTime _dt_beg = new DateTime();
            DateTime _dt_end = new DateTime();
            DateTime _dt_beg_next = new DateTime();
            DateTime _dt_end_next = new DateTime();

            long person = (long)(GetPerson());
            long _cdvo = 0;

            // Codes numbered 8 and 9 are treated as one group, so a match under either code
            // counts.
            if (GetNumVoEx((int)mycdvo) == 8 || GetNumVoEx((int)mycdvo) == 9)
            {
                cdvo.AddRange(new List<long>() { (long)GetCodeVoByNum(8), (long)GetCodeVoByNum(9) });
            }
            else
                cdvo.Add(mycdvo);

            if (cdvo.Count <= 0)
                return false;

            IPayCalculate obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
            DataTable res = obj.GetCalcPersonWithin(person, dt_beg_Vo, dt_end_Vo,false, cdvo, fAssociated);
            int cnt = 0;

            foreach (DataRow row in res.Rows)
            {
                _cdvo = row["CODE"] == System.DBNull.Value ? 0 : long.Parse(row["CODE"].ToString());
                _dt_beg = row["DT_BEG"] == System.DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                // A null end date becomes MaxValue, and null next dates do too, so they can never
                // equal the requested leave dates.
                _dt_end = row["DT_END"] == System.DBNull.Value ? DateTime.MaxValue : DateTime.Parse(row["DT_END"].ToString());
                _dt_beg_next = row["DT_BEGNEXT"] == System.DBNull.Value ? DateTime.MaxValue : DateTime.Parse(row["DT_BEGNEXT"].ToString());
                _dt_end_next = row["DT_ENDNEXT"] == System.DBNull.Value ? DateTime.MaxValue : DateTime.Parse(row["DT_ENDNEXT"].ToString());

                // A row counts only when it has not been reversed by a storno and its next period
                // exactly matches the requested begin and end dates.
                if (
                    !IsStornoRecExistsA(person, 0, 0, _cdvo, _dt_beg, _dt_end, fAssociated)  //Начисление не отменено через сторно
                    && _dt_beg_next == dt_beg_Vo && _dt_end_next == dt_end_Vo  //Даты совпадают
                    )
                {
                    cnt++;

                }
            }

            return cnt > 0;
        }

        public int GetFactDaysOnPeriod(DateTime period)
        {
            FactItem fct = GetFactTime(period);
            if (fct != null)
                return fct.Days;
            return 0;
        }

        public double GetFactHoursOnPeriod(DateTime period)
        {
            FactItem fct = GetFactTime(period);
            if (fct != null)
                return fct.Hours;
            return 0;
        }

        public int GetPlanDaysOnPeriod(DateTime period)
        {
            int days;
            double hours;
            this.getPlanTimeOnPeriod(Params.iPerson, period, out days, out hours);
            return days;
        }

        public double GetPlanHoursOnPeriod(DateTime period)
        {
            int days;
            double hours;
            this.getPlanTimeOnPeriod(Params.iPerson, period, out days, out hours);
            return hours;
        }

        private void getPlanTimeOnPeriod(long person, DateTime period, out int plandays, out double planhours)
        {
            plandays = 0;
            planhours = 0;

            // For the person and period now being calculated, the plan comes from the cached
            // parameters: the alternative set when an alternative salary applies, the main set
            // otherwise.
            if (person == Params.iPerson && period == Params.dtCalcPeriod)
            {
                if (this.IsAltSalary())
                {
                    plandays = ParamsVo.iPlanDaysAlt;
                    planhours = ParamsVo.dPlanHoursAlt;
                }
                else
                {
                    plandays = Params.iPlanDays;
                    planhours = Params.dPlanHours;
                }

            
            }
            else
            {

                IPayLicSchets obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                LICSCHETDataTable dt = obj.GetLicHistory(Params.iFirm, period, 0, person);

                int graphic;
                // For other cases the work schedule comes from the first history row. With no
                // history, the schedule of the current calculation is used instead, so another
                // person may get this person's schedule.
                if (dt.Rows.Count > 0)
                {
                    graphic = (dt.Rows[0] as LICSCHETRow).GRAPHIC;
                }
                else
                {
                    if (this.IsAltSalary())
                        graphic = ParamsVo.iGraphicAlt;
                    else
                        graphic = Params.iGraphic;
                }

                PLANTIMERow row = EnvrManager.Instance()._EnvrBoard.GetPlanTime(graphic, period, this.Envr._Graphics, Params._UserID);
                // When no plan row is found, days and hours stay at 0.
                if (row != null)
                {
                    plandays = row.DAYS;
                    planhours = row.HOURS;
                }
            }
        }

        public int GetWorkDays(DateTime dt_beg, DateTime dt_end)
        {
            int days;
            double hours;
            this.getWorkTimes(dt_beg, dt_end, CALC_DAYS.WRKPLAN, out days, out hours);
            return days;
        }

        public double GetWorkHours(DateTime dt_beg, DateTime dt_end)
        {
            int days;
            double hours;
            this.getWorkTimes(dt_beg, dt_end, CALC_DAYS.WRKPLAN, out days, out hours);
            return hours;
        }

        public int GetWorkDaysEx(DateTime dt_beg, DateTime dt_end, int num)
        {
            int days;
            double hours;

            // A number that is not a CALC_DAYS value returns 0 rather than throwing an exception
            // on the cast.
            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            this.getWorkTimes(dt_beg, dt_end, (CALC_DAYS)num, out days, out hours);

            return days;
        }

        public double GetWorkHoursEx(DateTime dt_beg, DateTime dt_end, int num)
        {
            int days;
            double hours;

            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            this.getWorkTimes(dt_beg, dt_end, (CALC_DAYS)num, out days, out hours);

            return hours;
        }

        public int GetWorkDaysIntersectVO(long idpers, int graphic, DateTime dt_beg, DateTime dt_end, int code)
        {
            int days; double hours;

            List<int> cdvos = new List<int>();
            // With code 0, absences under codes numbered 52 and 43 are excluded from the count.
            // Any other code passes an empty list, and the code value itself is never used.
            if (code == 0)
            {
                cdvos.Add(this.GetCodeVoByNum(52));
                cdvos.Add(this.GetCodeVoByNum(43));
            }

            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(
                this.Envr.IDOrg, idpers, graphic,
                dt_beg, dt_end, 
                CALC_DAYS.WRKNOVO, false,
                cdvos, string.Empty,
                out days, out hours);

            return days;
        }

        public int GetCountDaysEx(double idpers, int graphic, DateTime dt_beg, DateTime dt_end, int num)
        {
            int days;
            double hours;

            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            // The person argument is not passed on, so the count depends only on the organisation,
            // the work schedule and the dates.
            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(
                this.Envr.IDOrg, graphic,
                dt_beg, dt_end,
                (CALC_DAYS)num,
                out days, out hours);

            return days;
        }

        public double Indexat(long person, DateTime dtRp)
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            double val = o.Indexation(person, dtRp);
            return val;
        }

        public double CheckVOeX(long person, DateTime dtRp, string charcode)
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            double val = o.CheckVO(person, dtRp, charcode);
            return val;
        }

        public bool IsExistVo(long person, DateTime dtRp, string charcode)
        {
            IPayVBApplication o = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            bool res = o.IsExistVo(person, dtRp, charcode);
            return res;
        }

        public double GetCountHoursEx(double idpers, int graphic, DateTime dt_beg, DateTime dt_end, int num)
        {
            int days;
            double hours;

            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(
                this.Envr.IDOrg, graphic,
                dt_beg, dt_end,
                (CALC_DAYS)num,
                out days, out hours);

            return hours;
        }

        public double GetCountHoursEx(double idpers, int graphic, DateTime dt_beg, DateTime dt_end, int num, bool isplangraphic)
        {
            int days;
            double hours;

            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(
                this.Envr.IDOrg, graphic,
                dt_beg, dt_end,
                (CALC_DAYS)num, !isplangraphic,
                out days, out hours);

            return hours;
        }

        public double GetCountDaysEx(double idpers, int graphic, DateTime dt_beg, DateTime dt_end, int num, bool isplangraphic)
        {
            int days;
            double hours;

            if (!Enum.IsDefined(typeof(CALC_DAYS), num))
                return 0;

            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(
                this.Envr.IDOrg, graphic,
                dt_beg, dt_end,
                (CALC_DAYS)num, !isplangraphic,
                out days, out hours);

            return days;
        }
        public int GetCountDaysTE(double idpers, DateTime period, int part, int subpart)
        {
            int days = 0;
            double hours = 0;
            getCountTimeTE((long)idpers, period, part, subpart, out days, out hours);
            return days;
        }
        public double GetCountHoursTE(double idpers, DateTime period, int part, int subpart)
        {
            int days = 0;
            double hours = 0;
            getCountTimeTE((long)idpers, period, part, subpart, out days, out hours);
            return hours;
        }


        internal void getCountTimeTE(double idpers, DateTime period, int part, int subpart, out int days, out double hours)
        {
            // Delegates with a fixed 0 and false for the extra arguments.
            this.getCountTimeTE(idpers, period, part, subpart, out days, out hours, 0, false);
        }



        #endregion
    }
}
