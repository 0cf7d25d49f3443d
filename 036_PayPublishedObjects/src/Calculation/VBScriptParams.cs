/*
 * Holds the person-level values a calculation script reads for one person and period, plus a table
 * of per-period EV sums and a dictionary of named extra values. Init resets most fixed fields and
 * empties the table and the dictionary, so one instance can be refilled. The EV table is keyed by
 * DT_RP: the Set methods overwrite the sums of matching periods, the Add methods accumulate them,
 * and both append a row when the period is missing. Named values go in through SetScriptParam and
 * come out through GetScriptParam.
 */
using System;
using System.Collections.Generic;

using PayData;
using static PayData.Calculate;
using PayInterface;
using PayInterface.Units;

namespace PayPublishedObjects.Calculation
{
    /// <summary>
    /// Before Init runs, dtDismiss and dtPension are DateTime.MinValue and iCancelSocPriv is 0;
    /// Init changes these to MaxValue and 1.
    /// </summary>
    [Serializable]
    public class VBScriptParams
    {
        #region  Private defined vars

        public long iFirm = 0;
        public long iPerson = 0;
        public Int32 iTn = 0;
        public Int32 iCalcMonth = 0; // Месяц расчета
        public Int32 iCalcYear = 0;  // Год расчета
        public Int32 iStStrax = 0;
        public Int32 iCatPens = 0;
        public Int32 iCodePrivilage = 0;
        public Int32 iPrivCntChild = 0;
        public Int32 iCancelSocPriv = 0;
        public Int32 iSysPayment = 0;
        public Int32 iSysTax = 0;
        public Int32 iSpSost = 0;
        public Int32 iAccExpenses = 0;
        public Int32 iInvalid = 0;
        public Int32 iSex = 0;

        public Int32 iGraphic = 0;
        public Int32 iGraphicNum = 0;
        public Int32 iTypeCalcGraphic = 0;
        public Int32 iPlanDays = 0;
        public Int32 iUsedDays = 0;
        public Int16 iNotUsedPlan = 0;

        public Double dSalary = 0;
        public Double dSumPMin = 0;
        public Double dSumMaxFot = 0;
        public Double dSumMatHelp = 0;

        public Double dTaxDecrPercent = 0;
        public Double dCycleHours = 0;
        public Double dPlanHours = 0;
        public Double dUsedHours = 0;

        public DateTime dtCalcPeriod = DateTime.MinValue;
        public DateTime dtEmploy = DateTime.MinValue;
        public DateTime dtDismiss;
        public DateTime dtPension;

        public Boolean bIsHandSysPayment = false;
        public Boolean bNotIndexing = false;
        public Boolean bPrivDox = false;
        public Boolean bPrivChrn = false;
        public Boolean bIsPlanCalc = false;

        public String sName;
        public String sNameR;
        public String sNameD;
        public String sNamePrivilage;
        public String sNameGraphic;
        public String _UserID;

        public WRK_STATE iState;
        public PayData.Calculate.CALCEVDataTable TabEV;

        public PayInterface.Envr.CALC_MODE CalcMode;

        /// <summary>
        /// Named extra values; keys are compared case-sensitively, as with the default string
        /// comparer.
        /// </summary>
        Dictionary<String, object> global_var = new Dictionary<string, object>();
        #endregion Private defined vars

        /// <summary>
        /// Not reset by Init.
        /// </summary>
        public PayInterface.Envr.EXECUTE_SCRIPT_TYPE _EScrType = PayInterface.Envr.EXECUTE_SCRIPT_TYPE.CalcPlan;

        public string SENIORITY = "SENIORITY";

        #region VBScriptParams
        public VBScriptParams()
        {
            TabEV = new PayData.Calculate.CALCEVDataTable();
        }
        #endregion

        #region Init
        /// <summary>
        /// Leaves dSalary, dSumMatHelp, iCalcYear, _EScrType and SENIORITY unchanged, so they keep
        /// their earlier values unless the caller sets them.
        /// </summary>
        public void Init()
        {
            iFirm = 0;
            iSysTax = 0;
            CalcMode = PayInterface.Envr.CALC_MODE.UNDEFINED;
            iPerson = iTn = iCalcMonth = iStStrax = iCatPens = iSpSost =
                iAccExpenses = iInvalid = iSex = 0;
            iCodePrivilage = iPrivCntChild = iSysPayment = 0;
            iGraphic = iGraphicNum = iTypeCalcGraphic = iPlanDays = iUsedDays = 0;
            // iCancelSocPriv resets to 1, not 0.
            iCancelSocPriv = 1;
            iNotUsedPlan = 0;
            bIsPlanCalc = false;
            dSumPMin = dSumMaxFot = dTaxDecrPercent = 0;
            dCycleHours = dPlanHours = dUsedHours = 0;
            dtCalcPeriod = DateTime.MinValue; dtEmploy = DateTime.MinValue;
            dtDismiss = dtPension = DateTime.MaxValue;
            bIsHandSysPayment = bNotIndexing = bPrivDox = bPrivChrn = false;
            sNameGraphic = sNamePrivilage = sName = sNameR = sNameD = _UserID = String.Empty;
            iState = WRK_STATE.NOT_RESIDENT;
            TabEV.Rows.Clear();

            global_var.Clear();
        }
        #endregion

        #region GetSumEV
        /// <summary>
        /// Returns the first row whose DT_RP equals the period exactly, time part included, or null
        /// when there is none.
        /// </summary>
        public CALCEVRow GetSumEV(DateTime period)
        {
            foreach (CALCEVRow MyRow in TabEV.Rows)
            {
                if (MyRow.DT_RP == period)
                    return MyRow;
            }
            return null;
        }
        #endregion


        #region SetSumEV
        /// <summary>
        /// Overwrites every row that has the period, and appends a new row if none does. Changes
        /// are accepted, so the rows stay in the Unchanged state.
        /// </summary>
        public void SetSumEV(DateTime period, Double evz, Double evzut, Double evy, Double evyut, Double evn, Double evnut)
        {
            Boolean bFound = false;

            foreach (CALCEVRow MyRow in TabEV.Rows)
            {
                if (MyRow.DT_RP == period)
                {
                    MyRow.EVZ = evz;
                    MyRow.EVZUT = evzut;
                    MyRow.EVY = evy;
                    MyRow.EVYUT = evyut;
                    MyRow.EVN = evn;
                    MyRow.EVNUT = evnut;

                    bFound = true;
                }
            }

            if (!bFound)
            {
                CALCEVRow MyRow = TabEV.NewRow() as CALCEVRow;
                MyRow.DT_RP = period;
                MyRow.EVZ = evz;
                MyRow.EVZUT = evzut;
                MyRow.EVY = evy;
                MyRow.EVYUT = evyut;
                MyRow.EVN = evn;
                MyRow.EVNUT = evnut;
                MyRow.Table.Rows.Add(MyRow);
                MyRow.Table.AcceptChanges();
            }
            TabEV.AcceptChanges();
        }
        #endregion

        #region SetSumEV
        /// <summary>
        /// ev needs at least six elements, in the order evz, evzut, evy, evyut, evn, evnut. A
        /// shorter array throws IndexOutOfRangeException, and extra elements are ignored.
        /// </summary>
        public void SetSumEV(DateTime period, Double[] ev)
        {
            SetSumEV(period, ev[0], ev[1], ev[2], ev[3], ev[4], ev[5]);
        }
        #endregion

        #region AddSumEv
        /// <summary>
        /// Adds to the sums of every row with the period; for example, an existing EVZ of 100 plus
        /// evz 20 gives 120. A missing period gets a new row that holds the values as given.
        /// </summary>
        public void AddSumEV(DateTime period, Double evz, Double evzut, Double evy, Double evyut, Double evn, Double evnut)
        {
            Boolean bFound = false;

            foreach (CALCEVRow MyRow in TabEV.Rows)
            {
                if (MyRow.DT_RP == period)
                {
                    MyRow.EVZ += evz;
                    MyRow.EVZUT += evzut;
                    MyRow.EVY += evy;
                    MyRow.EVYUT += evyut;
                    MyRow.EVN += evn;
                    MyRow.EVNUT += evnut;

                    bFound = true;
                }
            }
            if (!bFound)
            {
                CALCEVRow MyRow = TabEV.NewRow() as CALCEVRow;
                MyRow.DT_RP = period;
                MyRow.EVZ = evz;
                MyRow.EVZUT = evzut;
                MyRow.EVY = evy;
                MyRow.EVYUT = evyut;
                MyRow.EVN = evn;
                MyRow.EVNUT = evnut;
                MyRow.Table.Rows.Add(MyRow);
            }
            TabEV.AcceptChanges();
        }
        #endregion

        #region AddSumEv
        public void AddSumEV(DateTime period, Double[] ev)
        {
            AddSumEV(period, ev[0], ev[1], ev[2], ev[3], ev[4], ev[5]);
        }
        #endregion

        /// <summary>
        /// Returns int for stored Int16 and Int32 values, double for Double, the string for String,
        /// and 0 for any other type. It returns null when the key is missing or the stored value is
        /// null, since GetType then throws and the catch yields null.
        /// </summary>
        public Object GetScriptParam(String key)
        {
            Object result = new Object();

            try
            {
                if (global_var.ContainsKey(key))
                {
                    switch (global_var[key].GetType().Name)
                    {
                        case "Int16":
                            result = (int)(Int16)global_var[key];
                            break;

                        case "Int32":
                            result = (int)global_var[key];
                            break;

                        case "Double":
                            result = (double)(Double)global_var[key];
                            break;

                        case "String":
                            result = (global_var[key] as String);
                            break;

                        default:
                            result = 0;
                            break;
                    }
                }

                else
                {
                    result = null;
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Adds the key or replaces its value; a null value is stored as well.
        /// </summary>
        public void SetScriptParam(String key, Object val)
        {
            if (global_var.ContainsKey(key))
                global_var[key] = val;
            else
                global_var.Add(key, val);
        }
    }
}
