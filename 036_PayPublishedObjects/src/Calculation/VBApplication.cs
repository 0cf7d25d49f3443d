/*
 * Exposes payroll calculation services to calculation scripts and holds the state they share: the
 * current person's parameters in Params, the current method's parameters and script results in
 * ParamsVo, and collections of calculated items and boards. Most members are getters that pick
 * between main and alternative salary values, or setters that write script results into ParamsVo.
 * Insert methods resolve services from the current environment's provider to write fund, posting
 * and storno records. InsertStornoByParamsContinMy reverses a person's earlier records month by
 * month over a period and can carry a reversed record forward into a new period. SaveParams and
 * LoadParams round-trip Params through the Temp byte array, and Envr must be assigned before any
 * member that reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using MELVILIA.Config;

using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;

using PayData;
using static PayData.Calculate;
using static PayData.TableEntriece;
using static PayData.LicSchet;
using static PayData.Graphic;
using PayPublishedObjects.Envr;
using MELVILIA.Report;
using PayPublishedObjects.Server;

using ZvitInterface;

namespace PayPublishedObjects.Calculation
{
    [Serializable()]
    public partial class VBApplication
    {
        #region Constructor
        /// <summary>
        /// Creates empty parameter objects and collections so that scripts can call setters and
        /// getters straight away; Envr, VbExecute and Temp are left unset, and the 2015 helper
        /// receives this instance as its owner.
        /// </summary>
        public VBApplication()
        {
            Params = new VBScriptParams();
            ParamsVo = new VBVoParams();
            ListCalcVo = new Dictionary<int, LicVoItem>();
            ListCalcFund = new Dictionary<int, LicFundItem>();
            Board = new List<BoardItem>();
            Vba2015 = new VbApplication2015(this);
        }
        #endregion Constructor

        #region Public fields
        /// <summary>
        /// Holds the value a script reports through SetResult.
        /// </summary>
        public double Result;
        public VBScriptParams Params;
        public VBVoParams ParamsVo;
        /// <summary>
        /// Not set by the constructor; InsertFund, the storno routine, GetTpClc, the graphic
        /// queries and GetVoParamValue all dereference it.
        /// </summary>
        public EnvrObjItem Envr;
        public VBExecute VbExecute;
        public Dictionary<int, LicVoItem> ListCalcVo;
        public Dictionary<int, LicFundItem> ListCalcFund;
        public List<BoardItem> Board;
        /// <summary>
        /// Holds the serialized form of Params written by SaveParams; LoadParams needs it to be
        /// non-null.
        /// </summary>
        public byte[] Temp;
        #endregion Public fields

        #region Public methods
        #region cService_methods
        /// <summary>
        /// Inserts a fund record through the service, passing 0 as the extra percent, and then
        /// registers it in Envr._Calculation under CALC_FUND with the returned code and the current
        /// ParamsVo.iCodePostVo. The service takes rpercent before rsum1, so the argument order
        /// differs from this signature. The return value is 0 whatever the service returns.
        /// </summary>
        public int InsertFund(double person, DateTime dt_rp, DateTime dt_up, int cdfd, double rsum, double rsumcalc, double rsum1, 
            double rpercent, double rsumext, bool hand)
        {
            long cd = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as
                IPayVBApplication).InsertFund((long)person, dt_rp, dt_up, cdfd, rsum, rsumcalc, rpercent, rsum1, rsumext, hand, 0);
            Envr._Calculation.SetCalc(CALC_TYPE.CALC_FUND, (long)cdfd, cd, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);

            return 0;
        }
        /// <summary>
        /// Same as the overload above, but passes rpercent1 to the service as the extra percent.
        /// </summary>
        public int InsertFund(double person, DateTime dt_rp, DateTime dt_up, int cdfd, double rsum, double rsumcalc, double rsum1,
            double rpercent, double rsumext, bool hand, double rpercent1)
        {
            long cd = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as
                IPayVBApplication).InsertFund((long)person, dt_rp, dt_up, cdfd, rsum, rsumcalc, rpercent, rsum1, rsumext, hand, rpercent1);
            Envr._Calculation.SetCalc(CALC_TYPE.CALC_FUND, (long)cdfd, cd, ParamsVo.iCodePostVo, dt_up, rsum, rsumcalc);

            return 0;
        }
        /// <summary>
        /// Writes a posting through the service; unlike InsertFund it registers nothing in
        /// Envr._Calculation, and it returns 0.
        /// </summary>
        public int InsertPosting(double person, DateTime dt_rp, int cdpost, int cdvo, double rsum, double rsumext)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as
                IPayVBApplication).InsertPostVo((long)person, dt_rp, cdpost, cdvo, rsum, rsumext);
            return 0;
        }

        /// <summary>
        /// The double codes are cast to long, which truncates any fraction (12.9 becomes 12); the
        /// code returned by the service is passed back to the script.
        /// </summary>
        public double InsertStorno(double cd_master, long cdvo_master, double cd_detail, long cdvo_detail,
            double cd_storno, DateTime dt_beg, DateTime dt_end, int days, double hours, double rsum)
        {
            double CD = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as
                IPayVBApplication).InsertStorno((long)cd_master, (long)cdvo_master,
                (long)cd_detail, (long)cdvo_detail, (long)cd_storno, dt_beg, dt_end, days, hours, rsum);
            return CD;
        }
        /// <summary>
        /// Defaults to allowing the carry-forward step (contin true) and, through the next
        /// overload, to no percent scaling (mycdvo 0).
        /// </summary>
        public bool InsertStornoByParams(DateTime dt_beg_Vo, DateTime dt_end_Vo, long cd_detail, long cdvo_detail, int TMPDAYS, double TMPHOURS, int fAssociated, double fMidSum, bool IsMidDays, bool insert)
        {
            return InsertStornoByParamsContin(dt_beg_Vo, dt_end_Vo, cd_detail, cdvo_detail, TMPDAYS, TMPHOURS, fAssociated, fMidSum, IsMidDays, insert, true);
        }

        public bool InsertStornoByParamsContin(DateTime dt_beg_Vo, DateTime dt_end_Vo, long cd_detail, long cdvo_detail, int TMPDAYS, double TMPHOURS, int fAssociated, double fMidSum, bool IsMidDays, bool insert, bool contin)
        {
            return InsertStornoByParamsContinMy(dt_beg_Vo, dt_end_Vo, cd_detail, cdvo_detail, TMPDAYS, TMPHOURS, fAssociated, fMidSum, IsMidDays, insert, contin, 0);
        }
        //fAssociated -  вид расчета по ассоциированному приказу
        public bool InsertStornoByParamsContinMy(DateTime dt_beg_Vo, DateTime dt_end_Vo, long cd_detail, long cdvo_detail, int TMPDAYS, double TMPHOURS, int fAssociated, double fMidSum, bool IsMidDays, bool insert, bool contin, long mycdvo)
        {
            // Placeholder only; the table is replaced by the query result below.
            DataTable tbl = new DataTable();

            LISTVODataTable LISTVOTable;
            List<long> ListVo = new List<long>();

            IPayCalculate cc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;

            DateTime dt_beg, dt_end, dt_endNeXt, dt_beg_cl, dt_end_cl, dt_max, act_dt_beg, act_dt_end;
            long iCD = 0;
            // The person and firm come from Params, so Params must already describe the current
            // person.
            long iPerson = (long)GetPerson();
            long iFirm = GetFirm();
            long cdvo = 0;
            long code = 0;
            // The reversing record; when ev_cd is 0, each newly inserted negative record is linked
            // to itself as the master.
            long ev_cd = cd_detail;
            long ev_cdvo = cdvo_detail;
            double calcSum = 0;
            // Becomes true once any row produces a reversal and is the method's result on the
            // insert path.
            bool resultbreak = false;

            // Candidate methods come from the firm's list selected by parameter 202 with value 1;
            // only those also in the groups collected below are used.
            LISTVOTable = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayTableEntrieces)) as IPayTableEntrieces).GetListVoByParam(iFirm, 202, 1);

            long mCDVO = 0;
            // The allowed methods are those of groups 4 and 5, plus the method with code "ПСТ"
            // when it exists.
            List<int> Vos = new List<int>(Envr._Vo.GetVoByGroup(4, true));
            Vos.AddRange(Envr._Vo.GetVoByGroup(5, true));

            VoItem vo = Envr._Vo.GetVo("ПСТ");
            if (vo != null) Vos.Add(vo.Code);

            foreach (LISTVORow Item in LISTVOTable.Rows)
            {
                // A null CDVO becomes 0, which is kept only if 0 happens to be among the allowed
                // methods.
                mCDVO = Item[LISTVOTable.CDVOColumn.ColumnName] == DBNull.Value ? 0 : Item.CDVO;
                if (Vos.Contains((int)mCDVO))
                    ListVo.Add(mCDVO);
            }
            // With no qualifying method, the method returns false without querying any records.
            if (ListVo.Count <= 0)
                return false;

            // Fetches the person's records for the listed methods that fall within the given
            // period, filtered by fAssociated.
            tbl = cc.GetCalcPersonWithin(iPerson, dt_beg_Vo, dt_end_Vo, false, ListVo, fAssociated);

            // Dry run: counts records that have no storno yet for their full period and reports
            // whether at least one exists; nothing is written. Null dates widen to MinValue and
            // MaxValue here.
            if (!insert)
            {
                int cnt = 0;
                foreach (DataRow dr in tbl.Rows)
                {
                    code = dr["CODE"] == DBNull.Value ? 0 : long.Parse(dr["CODE"].ToString());

                    dt_beg = dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                    dt_end = dr["DT_END"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(dr["DT_END"].ToString());

                    if (!IsStornoRecExistsA(iPerson, 0, 0, code, dt_beg, dt_end, fAssociated))
                        cnt++;
                }
                return cnt > 0;
            }

            // Any exception inside the loop makes the method return false, even if records were
            // already inserted for earlier rows.
            try
            {
                foreach (DataRow dr in tbl.Rows)
                {
                    dt_beg = dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                    dt_end = dr["DT_END"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(dr["DT_END"].ToString());
                    // A null DT_ENDNEXT becomes MaxValue, so the end-date extension below never
                    // applies to it.
                    dt_endNeXt = dr["DT_ENDNEXT"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(dr["DT_ENDNEXT"].ToString());

                    cdvo = dr["CDVO"] == DBNull.Value ? 0 : long.Parse(dr["CDVO"].ToString());
                    code = dr["CODE"] == DBNull.Value ? 0 : long.Parse(dr["CODE"].ToString());

                    int days;
                    int asso = dr["ASSOCIATED"] == DBNull.Value ? 0 : int.Parse(dr["ASSOCIATED"].ToString());

                    // Rows whose begin or end date is null are skipped on the insert path.
                    if (dt_beg != DateTime.MinValue && dt_end != DateTime.MaxValue)
                    {
                        // Clamps the record period to the requested one; for example, a record
                        // from 10 Jan to 20 Mar with a period of 1 Feb to 31 Mar gives 1 Feb to 20
                        // Mar.
                        act_dt_beg = dt_beg;
                        act_dt_end = dt_end;

                        if (dt_beg_Vo > dt_beg)
                            act_dt_beg = dt_beg_Vo;
                        if (dt_end_Vo < dt_end)
                            act_dt_end = dt_end_Vo;

                        // Walks month starts from the clamped begin month to the clamped end
                        // month; the example above yields slices from 1 to 28 Feb and from 1 to 20
                        // Mar.
                        DateTime dt = new DateTime(act_dt_beg.Year, act_dt_beg.Month, 1);
                        DateTime dtn = new DateTime(act_dt_end.Year, act_dt_end.Month, 1);

                        bool res = false;

                        while (dt <= dtn)
                        {
                            dt_beg_cl = dt < act_dt_beg ? act_dt_beg : dt;
                            dt_end_cl = GetLastDay(dt) > act_dt_end ? act_dt_end : GetLastDay(dt);
                            double hrs;

                            // Parameter 109 is checked first and selects mode 0 for the work-day
                            // and work-hour counts; otherwise parameter 103 selects mode 2, and
                            // mode 1 is the fallback.
                            if (getParamBool((int)cdvo, 109))
                            {
                                days = GetWorkDaysEx(dt_beg_cl, dt_end_cl, 0);
                                hrs = GetWorkHoursEx(dt_beg_cl, dt_end_cl, 0);
                            }
                            else
                            {
                                if (getParamBool((int)cdvo, 103))
                                {
                                    days = GetWorkDaysEx(dt_beg_cl, dt_end_cl, 2);
                                    hrs = GetWorkHoursEx(dt_beg_cl, dt_end_cl, 2);
                                }
                                else
                                {
                                    days = GetWorkDaysEx(dt_beg_cl, dt_end_cl, 1);
                                    hrs = GetWorkHoursEx(dt_beg_cl, dt_end_cl, 1);
                                }
                            }

                            // Preliminary amount: days times RSUM1, scaled by RPERCENT when mycdvo
                            // is non-zero. A null percent counts as 100 and 0 leaves the amount
                            // unscaled, so 5 days at 200 with 50 gives 500. The amount only feeds
                            // the non-zero test below, because both branches overwrite it.
                            double sum = days * (dr["RSUM1"] == DBNull.Value ? 0 : double.Parse(dr["RSUM1"].ToString()));

                            if (mycdvo != 0)
                            {
                                if ((dr["RPERCENT"] == DBNull.Value ? 100 : double.Parse(dr["RPERCENT"].ToString())) != 0)
                                    sum = sum * (dr["RPERCENT"] == DBNull.Value ? 100 : double.Parse(dr["RPERCENT"].ToString())) / 100;
                            }

                            // A slice is reversed only when the row's association differs from
                            // fAssociated, no storno exists for that slice, and either the day
                            // count or the amount is non-zero.
                            if (fAssociated != asso)
                                if (!IsStornoRecExists(iPerson, 0, 0, code, dt_beg_cl, dt_end_cl))
                                    if (days != 0 || sum != 0)
                        {
                                        double calcSum_;
                                        string strTemp, cexpl;
                                        int countdays = dr["DAYS"] == DBNull.Value ? 0 : int.Parse(dr["DAYS"].ToString());
                                        double counthours = dr["HOURS"] == DBNull.Value ? 0 : double.Parse(dr["HOURS"].ToString());
                                        double counthours_ = counthours;

                                        DateTime crt = dr["DT_RP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_RP"].ToString());

                                        // The inserted record is dated on the first day of the
                                        // slice's month.
                                        dt_max = new DateTime(dt_beg_cl.Year, dt_beg_cl.Month, 1);

                                        double percent = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());
                                        double rsum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());

                                        // A type of 0 from GetTpClc prorates by days, any other
                                        // type by hours. For example, RSUM 3000 over 20 DAYS gives
                                        // 150 per day, so 5 slice days reverse 750. Zero days or
                                        // zero hours in the row give a rate and an amount of 0.
                                        if (GetTpClc((int)cdvo) == 0)
                                        {
                                            if (countdays == 0)
                                                calcSum_ = 0;
                                            else
                                                calcSum_ = rsum / countdays;

                                            sum = calcSum_ * days;
                                            strTemp = " дням";

                                            cexpl = "  - Сума за день :\n    " + RoundEx(calcSum_).ToString() + " = " + RoundEx(rsum).ToString() + " / " + countdays.ToString() + "\n" +
                                                    "  - Сума за місяць :\n    " + RoundEx(calcSum_ * days).ToString() + " = " + RoundEx(calcSum_).ToString() + " / " + days.ToString() + "\n";
                                        }
                                        else
                                        {
                                            if (counthours_ == 0)
                                                calcSum_ = 0;
                                            else
                                                calcSum_ = rsum / counthours_;

                                            sum = calcSum_ * hrs;
                                            strTemp = " годинам";
                                            cexpl = "  - Сума за годину :\n    " + RoundEx(calcSum_).ToString() + " = " + RoundEx(rsum).ToString() + " / " + RoundEx(counthours_).ToString() + "\n" +
                                                    "  - Сума за місяць :\n    " + RoundEx(calcSum_ * hrs).ToString() + " = " + RoundEx(calcSum_).ToString() + " * " + RoundEx(hrs).ToString() + "\n";
                                        }
                                        // Keeps the rate of the last reversed slice; the
                                        // carry-forward step uses it as the start sum.
                                        calcSum = calcSum_;
                                        // Human-readable explanation stored with the negative
                                        // record, listing the source and reversing methods, the
                                        // input values and the prorating formula.
                                        string Expl = "ДЖЕРЕЛО ЗАПИСУ\n" +
                                                    "- Метод розрахунку : " + GetCodeVoEx((int)cdvo) + " " + GetNameVoEx((int)cdvo) + "\n" +
                                                    "- Запис сторновано, розраховано автоматично\n" +
                                                    " \n" +
                                                    "ВХIДНI ДАНI\n" +
                                                    "- Сторнуючий запис : " + GetCodeVoEx((int)ev_cdvo) + " " + GetNameVoEx((int)ev_cdvo) + "\n" +
                                                    "- Сторнуємий запис : " + GetCodeVoEx((int)cdvo) + " " + GetNameVoEx((int)cdvo) + "\n" +
                                                    "  - Створений у " + GetNameMonthM(crt.Month) + "`" + crt.Year.ToString() + "\n" +
                                                    "  - Днів : " + countdays.ToString() + "\n" +
                                                    "  - Годин : " + counthours.ToString() + "\n" +
                                                    "  - Сума : " + RoundEx(rsum).ToString() + "\n" +
                                                    "- Сторнується сума за " + days.ToString() + " днів (" + RoundEx(hrs).ToString() + " годин)\n" +
                                                    " \n" +
                                                    "РОЗРАХУНОК\n" +
                                                    "- Сума розраховується пропорційно " + strTemp + "\n" +
                                                    cexpl;

                                        // On the first insert, an fAssociated of 0 is replaced by
                                        // GetAssociated(), and the new value is also used in the
                                        // association test for every later row and slice.
                                        if (fAssociated == 0)
                                            fAssociated = (int)GetAssociated();

                                        // Inserts the reversal as a negative sum for the slice,
                                        // keeping the original method, percent, base sum and
                                        // creation period.
                                        iCD = (long)InsertVoEx2(iPerson, GetCalcPeriod(), dt_max, (int)cdvo, days, hrs, percent, -1 * sum, true,
                                            Expl, 0, 0, 0.0, 0, rsum, 1, 0, 0, 0, 0, 0.0, fAssociated, TMPDAYS, TMPHOURS, dt_beg_cl, dt_end_cl,
                                            dt_beg_cl, dt_end_cl, 0, GetCodeGroup(), crt);

                                        // Links the reversing record, or the new record itself
                                        // when there is none, to the record being reversed, for
                                        // exactly this slice.
                                        if (ev_cd != 0)
                                            InsertStorno(ev_cd, ev_cdvo, iCD, cdvo, code, dt_beg_cl, dt_end_cl, days, hrs, sum);
                                        else
                                            InsertStorno(iCD, ev_cdvo, iCD, cdvo, code, dt_beg_cl, dt_end_cl, days, hrs, sum);

                                        res = true;
                                    }
                            // Moves to the next month start; the loop ends after the month of the
                            // clamped end date.
                            dt = dt.AddMonths(1);
                        }

                        // The result stays true once any processed row has produced a reversal.
                        resultbreak = resultbreak || res;

                        // Carry-forward runs only when it was requested, this row produced a
                        // reversal, and the row's method has parameter 311 set.
                        if ((contin)
                            && (res)
                            && (getParamBool((int)cdvo, 311))
                            )
                        {
                            // When DT_ENDNEXT is later than the record end, the later date is
                            // used.
                            if (dt_end < dt_endNeXt)
                                dt_end = dt_endNeXt;

                            DateTime dt_n;
                            // The new period starts the day after the later of the requested end
                            // and the record end.
                            if (dt_end_Vo > dt_end)
                                dt_n = dt_end_Vo.AddDays(1);
                            else
                                dt_n = dt_end.AddDays(1);

                            // Moves the start forward one day at a time while any record of the
                            // listed methods, of any association, still covers that day.
                            if (cc.GetCalcPersonWithin(iPerson, dt_n, dt_n, false, ListVo, -1).Rows.Count > 0)
                                while (cc.GetCalcPersonWithin(iPerson, dt_n, dt_n, false, ListVo, -1).Rows.Count > 0)
                                    dt_n = dt_n.AddDays(1);

                            int OldDays;
                            // The working-day count (mode 2) of the clamped range is the length
                            // that must be reproduced in the new period.
                            OldDays = GetWorkDaysEx(act_dt_beg, act_dt_end, 2);

                            DateTime newEndPeriod;
                            // Starts with a guess of OldDays calendar days after the new start.
                            // The loop then moves the end one day at a time towards a matching
                            // working-day count, for example one day back when the guess holds 6
                            // working days and 5 are needed.
                            newEndPeriod = dt_n.AddDays(OldDays);

                            // Limits the adjustment to seven steps; if the counter reaches 0
                            // before the counts match, the carry-forward is skipped.
                            int count = 7;

                            while (OldDays != GetWorkDaysEx(dt_n, newEndPeriod, 2))
                            {
                                if (OldDays != GetWorkDaysEx(dt_n, newEndPeriod, 2))
                                {
                                    newEndPeriod = newEndPeriod.AddDays(OldDays > GetWorkDaysEx(dt_n, newEndPeriod, 2) ? 1 : -1);
                                    count--;
                                    if (count == 0)
                                        break;
                                }
                            }

                            if (count != 0)
                            {
                                List<long> vList = new List<long>() { cdvo };

                                Dictionary<int, LicVoItem> _ListCalcVo = new Dictionary<int, LicVoItem>();

                                // Builds a single calculation item for the reversed method over
                                // the new period with OldDays days. It is dated in the current
                                // calculation period, is neither constant nor hand-entered, and
                                // starts from the rounded last rate.
                                LicVoItem licVO = new LicVoItem(0, 0, (int)cdvo, VO_TYPE._Vo, false, dt_n, newEndPeriod, 1, (short)OldDays, 0,
                                               0, 0, "", 0, 0, 1, String.Empty, String.Empty, true, DateTime.MinValue, DateTime.MinValue, 0);
                                licVO.Dt_up = GetCalcPeriod();
                                licVO.Vo_const = false;
                                licVO.IsHandSum = false;
                                licVO.Startsum = RoundEx(calcSum);

                                _ListCalcVo.Add(licVO.Cdvo, licVO);

                                var LS = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                                // Uses the first personal account row returned for the firm and
                                // person, so at least one row must exist.
                                LICSCHETDataTable _LicSchets = LS.GetLicSchets(Params.iFirm, 0, Params.iPerson);
                                var CU = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalcUnit)) as IPayCalcUnit;
                                // Runs the calculation for that item under this machine's name;
                                // the item dictionary from the result replaces the local one.
                                _ListCalcVo = CU.CalculateVo((long)iFirm, System.Environment.MachineName, new LicSchetItem(_LicSchets.Rows[0] as LICSCHETRow), licVO.Dt_up, ref _ListCalcVo).Item2;

                                // Looks for records of the same method in the new period, with any
                                // association.
                                foreach (DataRow drNext in cc.GetCalcPersonWithin(iPerson, dt_n, newEndPeriod, false, vList, -1).Rows)
                                {
                                    DateTime startDate, finalDate;
                                    int count_dayss = 0;
                                    double count_hourss = 0;
                                    double sums = 0;
                                    long started_cd, asso_;

                                    startDate = drNext["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(drNext["DT_BEG"].ToString());
                                    finalDate = drNext["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(drNext["DT_END"].ToString());

                                    count_dayss = drNext["DAYS"] == DBNull.Value ? 0 : int.Parse(drNext["DAYS"].ToString());
                                    count_hourss = drNext["HOURS"] == DBNull.Value ? 0 : double.Parse(drNext["HOURS"].ToString());
                                    sums = drNext["RSUM"] == DBNull.Value ? 0 : double.Parse(drNext["RSUM"].ToString());

                                    started_cd = drNext["CODE"] == DBNull.Value ? 0 : long.Parse(drNext["CODE"].ToString());
                                    // The association is first looked up for the row's own code.
                                    asso_ = cc.GetAssociatedCD(started_cd);

                                    // Only records that start on the new start date or end on the
                                    // new end date are adopted.
                                    if (startDate == dt_n || finalDate == newEndPeriod)
                                    {
                                        if (asso_ != fAssociated)
                                        {
                                            started_cd = drNext["CODE"] == DBNull.Value ? 0 : long.Parse(drNext["CODE"].ToString());
                                            asso_ = cc.GetAssociatedCD(started_cd);

                                            // Re-associates the adopted record with fAssociated
                                            // and links it as a storno to the reversing record,
                                            // using its own days, hours and sum.
                                            cc.SetAssociatedCD(iPerson, (int)asso_, fAssociated);
                                            InsertStorno(ev_cd, ev_cdvo, started_cd, cdvo, code, startDate, finalDate, count_dayss, count_hourss, sums);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            // True when at least one slice was reversed; false when nothing qualified.
            return resultbreak;
        }
        #endregion cService_methods

        #region Serialization
        /// <summary>
        /// Serializes the whole Params graph with BinaryFormatter, so everything it references must
        /// be serializable; a null Params leaves Temp null.
        /// </summary>
        public void SaveParams()
        {
            Temp = ObjectToByteArray(Params);
        }
        /// <summary>
        /// Replaces Params with a fresh deserialized copy of the last saved state, discarding any
        /// changes made since SaveParams.
        /// </summary>
        public void LoadParams()
        {
            Params = (VBScriptParams)ByteArrayToObject(Temp);
        }

        private static byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }
        /// <summary>
        /// Copies the bytes into a stream, rewinds it to the start and deserializes; a null array
        /// throws when its Length is read.
        /// </summary>
        private static object ByteArrayToObject(byte[] arrBytes)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binForm = new BinaryFormatter();
            memStream.Write(arrBytes, 0, arrBytes.Length);
            memStream.Seek(0, SeekOrigin.Begin);

            return binForm.Deserialize(memStream);
        }
        #endregion Serialization

        #region CalcScript
        public void SetResult(double result)
        {
            Result = result;
        }
        /// <summary>
        /// Stores the script's computed sum in ParamsVo as dCalcSum.
        /// </summary>
        public void SetCalcSum(double result)
        {
            ParamsVo.dCalcSum = result;
        }
        #endregion CalcScript

        #region CalcFunction
        /// <summary>
        /// SetGlbVar - Глобально действующая переменная.
        /// </summary>
        public void SetGlbVar(string key, object val)
        {
            // The value is kept in ParamsVo under the key, where later GetGlbVar calls can read
            // it.
            ParamsVo.SetScriptParam(key, val);
        }
        public object GetGlbVar(string key)
        {
            return ParamsVo.GetScriptParam(key);
        }
        public object GetGlbVarAsStr(string key) // This method returns property as string. It's necessary for vbScript
        {
            return ParamsVo.GetScriptParam(key, Type.GetType("System.String"));
        }
        public void SetExplan(string explan)
        {
            ParamsVo.sExplan = explan;
        }
        /// <summary>
        /// Creates a new PayVos each call and returns true only when the stored value equals 1.
        /// </summary>
        public bool GetVoParamValue(int cdvo, int cd_param)
        {
            PayVos _payVos = new PayVos();

            return _payVos.GetVoParamValue(Envr.IDOrg, cdvo, cd_param) == 1 ? true : false;
        }
        #endregion CalcFunction

        #region CalcStatic
        public void SetTmpRetRes(double result)
        {
            ParamsVo.dTmpRetRes = result;
        }

        /// <summary>
        /// Does nothing without an active board. Fact time is changed only when days or hours
        /// differ and neither is marked as entered by hand, and the change is saved through the
        /// service only when ParamsVo.bUseResult is set.
        /// </summary>
        public void SetFactTime(int days, double hours, double avg_days, double avg_hours)
        {
            BoardItem b = GetActualBoard();
            if (b == null) return;

            if ((b.FactTime.Days != days) || (b.FactTime.Hours != hours))
            {
                if (!b.FactTime.HandDays && !b.FactTime.HandHours)
                {
                    b.FactTime.Days = days;
                    b.FactTime.Hours = hours;
                    if (ParamsVo.bUseResult) 
                        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards).UpdFactTime(
                            (long)b.Code, days, hours, b.FactTime.HandDays, b.FactTime.HandHours);
                }
            }
        }

        public void SetCodeRec(double coderec)
        {
            // Convert.ToInt64 rounds to the nearest integer, with midpoints to even, so 2.5
            // becomes 2 and 3.5 becomes 4.
            ParamsVo.iRecCode = Convert.ToInt64(coderec);
        }
        public void SetTabVo(DateTime dt_up, int days, double hours, int tmpdays, double tmphours, double rsum, string explan)
        {
            // The table is created on first use and then collects one row per call.
            if (ParamsVo.tabVo == null)
                ParamsVo.tabVo = new CALCPERIODDataTable();

            CALCPERIODRow r = ParamsVo.tabVo.NewRow() as CALCPERIODRow;

            r.DT_UP = dt_up;
            r.PERIOD = CalcService.PeriodByDate(dt_up, "'");
            r.DAYS = (short)days;
            r.HOURS = hours;
            r.TMPDAYS = (short)tmpdays;
            r.TMPHOURS = tmphours;
            r.RSUM = rsum;
            r.EXPLAN = explan;
            // Rows added here carry no posting code.
            r.CODEPOSTVO = 0;

            r.Table.Rows.Add(r);
            // Marks the new row as unchanged, so the table holds no pending additions.
            r.Table.AcceptChanges();
        }

        /// <summary>
        /// Returned as a double; callers such as the storno routine cast it back to long.
        /// </summary>
        public double GetPerson()
        {
            return Params.iPerson;
        }
        /// <summary>
        /// The 2015 parameter accessors below all delegate to the helper created in the
        /// constructor.
        /// </summary>
        public int GetParam2015(string name)
        {
            return Vba2015.GetParam2015(name);
        }
        public void SetParam2015(string name, int val)
        {
            Vba2015.SetParam2015(name, val);
        }
        public DateTime GetDateParam2015(string name)
        {
            return Vba2015.GetDateParam2015(name);
        }
        public void SetDateParam2015(string name, DateTime val)
        {
            Vba2015.SetDateParam2015(name, val);
        }

        public int GetTn()
        {
            return Params.iTn;
        }
        public string GetPersonName()
        {
            return Params.sName;
        }
        public string GetPersonNameD()
        {
            return Params.sNameD;
        }
        public string GetPersonNameR()
        {
            return Params.sNameR;
        }
        public long GetFirm()
        {
            return Params.iFirm;
        }
        public int GetCalcMonth()
        {
            return Params.iCalcMonth;
        }
        public int GetCalcYear()
        {
            return Params.iCalcYear;
        }
        public DateTime GetCalcPeriod()
        {
            return Params.dtCalcPeriod;
        }
        public bool GetIsPlanCalc()
        {
            return Params.bIsPlanCalc;
        }
        public DateTime GetRegPeriod()
        {
            return ParamsVo.dtRegPeriod;
        }
        public bool GetCalcResult()
        {
            return ParamsVo.bCalcResult;
        }
        public bool GetSaveResult()
        {
            return ParamsVo.bUseResult;
        }
        public int GetCodeVo()
        {
            return ParamsVo.iCdVo;
        }
        /// <summary>
        /// A non-zero alternative graphic in ParamsVo takes precedence over the person's main
        /// graphic.
        /// </summary>
        public int GetGraphic()
        {
            if (ParamsVo.iGraphicAlt != 0)
                return ParamsVo.iGraphicAlt;
            else
                return Params.iGraphic;
        }
        public int GetGraphicNum()
        {
            return Params.iGraphicNum;
        }
        public string GetGraphicName()
        {
            return Params.sNameGraphic;
        }
        /// <summary>
        /// True when USEDOP is null or equals 1, so an unset value counts as allowed.
        /// </summary>
        public bool GetGraphicUseDop(int graphic)
        {
            GRAPHICRow gr = Envr._Graphics.GetGraphic(graphic);
            return (gr.IsUSEDOPNull() || gr.USEDOP == 1);
        }
        /// <summary>
        /// True only when USEDOPINMAIN is set and equals 1, so an unset value counts as not
        /// allowed.
        /// </summary>
        public bool GetGraphicUseDopInMain(int graphic)
        {
            GRAPHICRow gr = Envr._Graphics.GetGraphic(graphic);
            return (!gr.IsUSEDOPINMAINNull() && gr.USEDOPINMAIN == 1);
        }
        public int GetTpClc()
        {
            return ParamsVo.iTypeCalc;
        }
        public double GetGroupContinue()
        {
            return ParamsVo.iGroupContinue;
        }
        /// <summary>
        /// Parameter 100 takes the day-calculation type from a graphic: the main one when pCdVo is
        /// the system payment, otherwise the alternative one, keeping 1 if no graphic is found.
        /// Parameter 101 gives 1, and neither gives 0. The storno routine reads 0 as prorating by
        /// days.
        /// </summary>
        public int GetTpClc(int pCdVo)
        {
            int type = 1;

            if (getParamBool(pCdVo, 100)) // По основному методу определяется количество дней, согласно графика работ
            {
                int iGcode = pCdVo == Params.iSysPayment ? Params.iGraphic : ParamsVo.iGraphicAlt;
                GRAPHICRow g = Envr._Graphics.GetGraphic(iGcode, false);
                if (g != null)
                    type = g.DAYCALCULATION;
            }
            else if (getParamBool(pCdVo, 101)) // По алтернативному методу определяется количество дней, согласно календаря
                type = 1;
            else
                type = 0;

            return type;
        }

        /// <summary>
        /// This and the following getters return Params values for the main salary and ParamsVo
        /// alternative values when IsAltSalary() is true.
        /// </summary>
        public int GetTypeCalculation()
        {
            if (!IsAltSalary())
                return Params.iTypeCalcGraphic;
            else
                return ParamsVo.iTypeCalcGraphicAlt;
        }
        public int GetDays()
        {
            if (!IsAltSalary())
                return Params.iPlanDays;
            else
                return ParamsVo.iPlanDaysAlt;
        }

        /// <summary>
        /// Asks the graphic environment for the norm working hours of the current graphic between
        /// the two dates; the day count it also returns is discarded.
        /// </summary>
        public double GetHours(DateTime dt_beg, DateTime dt_end)
        {
            double hrs;
            int days;
            var envr = EnvrManager.Instance();
            envr._EnvrGraphic.GetCountDaysPeriod(Envr.IDOrg, GetGraphic(), dt_beg, dt_end, CALC_DAYS.WRKNORM, out days, out hrs);
            return hrs;
        }

        public double GetHours()
        {
            if (!IsAltSalary())
                return Params.dPlanHours;
            else
                return ParamsVo.dPlanHoursAlt;
        }
        /// <summary>
        /// Goes by the argument rather than IsAltSalary(): false returns the main plan hours and
        /// true returns the alternative ones.
        /// </summary>
        public double GetHours(bool IsNotAltSalary)
        {
            if (!IsNotAltSalary)
                return Params.dPlanHours;
            else
                return ParamsVo.dPlanHoursAlt;
        }

        public int GetUnitDays()
        {
            if (!IsAltSalary())
                return Params.iUsedDays;
            else
                return ParamsVo.iUsedDaysAlt;
        }
        public double GetUnitHours()
        {
            if (!IsAltSalary())
                return Params.dUsedHours;
            else
                return ParamsVo.dUsedHoursAlt;
        }

        public int GetCalcDays()
        {
            return ParamsVo.iCalcDays;
        }
        public int GetVacPeriod()
        {
            return ParamsVo.iVacPeriod;
        }

        public double GetCalcHours()
        {
            return ParamsVo.dCalcHours;
        }
        public int GetLSDays()
        {
            return ParamsVo.iUnitDays;
        }
        public double GetLSHours()
        {
            return ParamsVo.dUnitHours;
        }

        public string GetNUMMEDCERTIF()
        {
            return ParamsVo.nummedcertif;
        }

        public double GetCalcPercent()
        {
            return ParamsVo.dPercent;
        }
        public double GetCalcPercent(double person, DateTime dt_rp, string vos)
        {
            return GetPercent(person, dt_rp, vos);
        }
        public DateTime GetDateTimeMaxOrMinValue(bool isMax)
        {
            return isMax == false ? DateTime.MinValue : DateTime.MaxValue;
        }
        /// <summary>
        /// Parses a comma-separated list of method codes, trimming spaces and single quotes and
        /// skipping items that are not numbers. Each code becomes a bind parameter, so "'12', 15,
        /// x" yields :CDMETHOD0 = 12 and :CDMETHOD1 = 15. Returns 0 without a query when no code
        /// parses.
        /// </summary>
        public double GetPercent(double person, DateTime dt_rp, string vos)
        {
            double percent = 0;
            DataTable dt = null;
            string q = string.Empty;

            IPayReports cs = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;

            // This local dictionary hides the Params field inside this method.
            Dictionary<string, object> Params = new Dictionary<string, object>();
            Params.Add("IDPERS", person);
            Params.Add("DTRP", dt_rp);

            List<string> voNames = new List<string>();
            foreach (string item in (vos ?? string.Empty).Split(','))
            {
                long cdmethod;
                if (!long.TryParse(item.Trim().Trim('\''), out cdmethod))
                    continue;
                string name = "CDMETHOD" + voNames.Count.ToString();
                voNames.Add(":" + name);
                Params.Add(name, cdmethod);
            }
            if (voNames.Count == 0)
                return percent;

            q = @"select rpercent from ZRPCALCVO
                    where (IDPERS = :IDPERS) AND (DT_RP = :DTRP) AND cdmethod in(" + string.Join(", ", voNames) + ")";

            dt = cs.GetData(q, Params);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first matching row is read; a null or unparsable percent leaves 0.
                double.TryParse(dt.Rows[0]["rpercent"] == DBNull.Value ? "" : dt.Rows[0]["rpercent"].ToString(), out percent);
            }
            return percent;
        }
        /// <summary>
        /// Each of these three wrappers makes its own GetComand call and returns 0 when that call
        /// reports failure.
        /// </summary>
        public int GetComandDays(double person, DateTime dt_beg, DateTime dt_end, string vos, bool flag)
        {
            int days = 0;
            double hours = 0;
            double sum = 0;
            if (GetComand(person, dt_beg, dt_end, vos, flag, out days, out hours, out sum)) return days;
            return 0;
        }
        public double GetComandHours(double person, DateTime dt_beg, DateTime dt_end, string vos, bool flag)
        {
            int days = 0;
            double hours = 0;
            double sum = 0;
            if (GetComand(person, dt_beg, dt_end, vos, flag, out days, out hours, out sum)) return hours;
            return 0;
        }
        public double GetComandSum(double person, DateTime dt_beg, DateTime dt_end, string vos, bool flag)
        {
            int days = 0;
            double hours = 0;
            double sum = 0;
            if (GetComand(person, dt_beg, dt_end, vos, flag, out days, out hours, out sum)) return sum;
            return 0;
        }
        #endregion CalcStatic
        #endregion Public methods

        #region Execute Script 2015 for script engine  EXT 

        public string _sTmpExplan = String.Empty;

        /// <summary>
        /// Created in the constructor with a reference back to this instance; the 2015 parameter
        /// accessors depend on it.
        /// </summary>
        VbApplication2015 Vba2015;

        private bool _flag = false;

        #endregion Execute Script 2015
    }

}
