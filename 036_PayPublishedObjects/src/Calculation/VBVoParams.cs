/*
 * Holds the inputs and results of one calculation-script run as public fields, plus a private
 * store of named script variables. Init puts every field it touches into the run's starting state
 * and empties the store. Clone copies the state into a new instance so a nested script call can
 * carry on from it. SetScriptParam writes to the store. GetScriptParam and GetScriptParamAsBool
 * read values back, converting by each value's runtime type and falling back to zero, a typed
 * default or false rather than throwing.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using static PayData.Calculate;
using PayData;



namespace PayPublishedObjects.Calculation
{
    [global::System.Serializable()]
    public class VBVoParams
    {
        #region Параметры любого входа любого расчетного скрипта
        public long iRecCode = 0;
        public bool bCalcResult = false;
        public int iCdVo = 0;
        //использовать для резервирования расчета
        public long iCodePostVo = 0;
        //для объединения подстановочных
        public long iGroupContinue = 0;
        public int iCdMethod = 0;
        public int iCalcDays = 0;
        /// <summary>
        /// Has no initializer, so it is 0 on a new instance until Init sets it to 1.
        /// </summary>
        public int iTypeCalc;
        /// <summary>
        /// Init sets this to 1, the sum-to-pay mode, while a new instance starts at 0.
        /// </summary>
        public int iResult; // 0- расчет(0); 1- сумма к выплате расчетной итерации(ТипВО)
        /// <summary>
        /// Init does not reset this field, so a reused instance keeps its previous type; Clone
        /// copies it.
        /// </summary>
        public PayInterface.Envr.VO_TYPE iVoType = 0;
        public int iGraphicAlt = 0;
        public int iTypeCalcGraphicAlt = 0;
        //для основного отпуска по сокращенному графику при отношении полного отпуска
        //к сокращенному меньше единицы
        //"не использованный отпуск" в сокращенных днях
        public short iNotUsedPlanAlt = 0;

        //плановые и потраченные дни при и отсутствии дополнительного графика.
        public int iPlanDaysAlt = 0;
        public int iUsedDaysAlt = 0;

        //число дней отпуска в календарном периоде, полученное при вычислении алгоритмом
        public int iVacPeriod = 0;

        public int iUnitDays = 0;

        public int iIntt = 0;
        public int iPrivilage = 0;

        //два поля для расчетов в часах
        public double dCalcHours = 0d;
        public double dUnitHours = 0d;

        //плановые и потраченные часы при и отсутствии дополнительного графика.
        public double dCycleHoursAlt = 0d;
        public double dPlanHoursAlt = 0d;
        public double dUsedHoursAlt = 0d;

        public double dPercent = 0d;

        //showed or totsum
        public double dRSum = 0d;
        public bool bUseResult = false;

        //специально установленный признак выплаты
        public bool bIsSysPayment = false;

        //период регистрации начисления для формулы 90
        //т.е. фактически за какой период регистрируется начисление (для дин-расчета)
        public DateTime dtRegPeriod = DateTime.MinValue;

        public string sExplan;
        public string sNameVo;


        //получить таблицу графиков
        public CALCPERIODDataTable tabVo;

        //число дней отпуска в календарный период, полученный при вычислении алгоритмом
        public double dTmpRetRes = 0d;


        /// <summary>
        /// Neither Init nor Clone assigns this field, so a clone starts with null here.
        /// </summary>
        public string protocolText;


        //ведомость
        public DateTime dtPay = DateTime.MinValue;

        //периоды включенности
        public DateTime dtBegVo;
        /// <summary>
        /// Before Init runs this holds default(DateTime), which equals MinValue; Init sets it to
        /// MaxValue so the period has no upper bound.
        /// </summary>
        public DateTime dtEndVo;

        //стартовые значения периодов включенности для доп. расчетов
        public DateTime dtBegNextVo;
        /// <summary>
        /// Init also sets this to MaxValue, and Clone copies it together with dtBegNextVo.
        /// </summary>
        public DateTime dtEndNextVo;

        //добавил для формулы №10
        //стартовые дни и потрачено дней для основного отпуска														 
        public double dCalcSum = 0d;
        public double dStartSum = 0d;

        public string nummedcertif;

        //обнуляет параметры отображения и расчетые, устанавливает значения всех свойств по умолчанию
        public void Init()
        {
            // Every field assigned here resets to its zero, empty or boundary value, except
            // iTypeCalc and iResult, which both become 1.
            dCalcSum = 0d;
            dStartSum = 0d;

            iRecCode = 0;
            iCodePostVo = 0;
            iGroupContinue = 0;
            iUnitDays = 0;
            bCalcResult = bUseResult = bIsSysPayment = false;

            iCdVo = iCdMethod = iCalcDays = iGraphicAlt = iTypeCalcGraphicAlt = 0;
            iPlanDaysAlt = iUsedDaysAlt = 0;
            iVacPeriod = 0;
            iNotUsedPlanAlt = 0;
            iTypeCalc = 1;

            iResult = 1;
            iIntt = 0;
            iPrivilage = 0;
            dPercent = dTmpRetRes = dRSum = dUnitHours = 0d;
            dCalcHours = dCycleHoursAlt = dUsedHoursAlt = dPlanHoursAlt = 0d;

            sExplan = string.Empty;
            sNameVo = string.Empty;
            nummedcertif = string.Empty;

            dtRegPeriod = DateTime.MinValue;
            dtPay = DateTime.MinValue;

            dtBegVo = DateTime.MinValue;
            dtEndVo = DateTime.MaxValue;

            dtBegNextVo = DateTime.MinValue;
            dtEndNextVo = DateTime.MaxValue;

            // Dropping the table reference comes before clearing the store; both must be rebuilt
            // by the next run.
            tabVo = null;
            ClearScriptParams();
        }

        //специально для передачи параметров во вложенный вызов расчетного скрипта
        //ПО СУЩЕСТВУ ПРОДОЛЖЕНИЕ РАСЧЕТОВ В ДРУГОЙ КОНТЕКСТ ИСПОЛНЕНИЯ!!! User_id,...
        public VBVoParams Clone()
        {
            // Only the fields assigned below carry over; iCodePostVo, dTmpRetRes and protocolText
            // keep their field initializers in the copy.
            VBVoParams ret = new VBVoParams();
            ret.bUseResult = bUseResult;
            //специально установленный признак выплаты
            ret.bIsSysPayment = bIsSysPayment;
            ret.iGroupContinue = iGroupContinue;
            ret.iRecCode = iRecCode;
            ret.bCalcResult = bCalcResult;
            ret.iCdVo = iCdVo;
            ret.iCdMethod = iCdMethod;
            ret.iCalcDays = iCalcDays;
            ret.iTypeCalc = iTypeCalc;
            ret.iResult = iResult;
            ret.iVoType = iVoType;
            ret.iGraphicAlt = iGraphicAlt;
            ret.iTypeCalcGraphicAlt = iTypeCalcGraphicAlt;
            ret.iNotUsedPlanAlt = iNotUsedPlanAlt;
            ret.iPlanDaysAlt = iPlanDaysAlt;
            ret.iUsedDaysAlt = iUsedDaysAlt;
            ret.iVacPeriod = iVacPeriod;
            ret.iIntt = iIntt;
            ret.iPrivilage = iPrivilage;
            ret.iUnitDays = iUnitDays;
            ret.dCalcHours = dCalcHours;
            ret.dUnitHours = dUnitHours;
            ret.dCycleHoursAlt = dCycleHoursAlt;
            ret.dPlanHoursAlt = dPlanHoursAlt;
            ret.dUsedHoursAlt = dUsedHoursAlt;
            ret.dPercent = dPercent;
            ret.dRSum = dRSum;
            ret.sExplan = sExplan;
            ret.sNameVo = sNameVo;
            ret.nummedcertif = nummedcertif;
            ret.dtRegPeriod = dtRegPeriod;
            ret.dtPay = dtPay;
            //копируем периоды Включенности
            ret.dtBegVo = dtBegVo;
            ret.dtEndVo = dtEndVo;
            //копируем стартовые значения периодов Включенности для доп. расчетов
            ret.dtBegNextVo = dtBegNextVo;
            ret.dtEndNextVo = dtEndNextVo;
            ret.dCalcSum = dCalcSum;
            ret.dStartSum = dStartSum;
            // The table goes through CalcService.CloneTab, and the cast with as yields null if the
            // result is not a CALCPERIODDataTable.
            ret.tabVo = CalcService.CloneTab(tabVo) as CALCPERIODDataTable;

            // The copy gets its own dictionary, so later SetScriptParam calls on either instance
            // do not affect the other, but reference-type values are the same objects in both.
            foreach (KeyValuePair<string, object> kv in script_var)
            {
                ret.script_var.Add(kv.Key, kv.Value);
            }
            return ret;
        }

        //специально для работы мастера даных расчетного скрипта
        private Dictionary<string, object> script_var = new Dictionary<string, object>();

        /// <summary>
        /// Returns a boxed value normalized by the stored runtime type: Int16 is widened to int,
        /// Int32, Double, DateTime, String and Boolean pass through, and any other type, a missing
        /// key or a failed cast gives int 0. For example, a stored (short)5 comes back as int 5,
        /// and a stored long 5 comes back as int 0.
        /// </summary>
        public object GetScriptParam(string key)
        {
            object ret = new object();
            try
            {
                if (script_var.ContainsKey(key))
                {
                    switch (script_var[key].GetType().Name)
                    {
                        case "Int16":
                            ret = (int)(short)script_var[key];
                            break;

                        case "Int32":
                            ret = (int)script_var[key];
                            break;

                        case "Double":
                            ret = (double)Convert.ToDouble((double)script_var[key]);
                            break;

                        case "DateTime":
                            ret = (DateTime)script_var[key];
                            break;

                        case "String":
                            ret = script_var[key].ToString();
                            break;

                        case "Boolean":
                            ret = (bool)script_var[key];
                            break;

                        default:
                            ret = 0;
                            break;
                    }
                }
                else
                {
                    ret = 0;
                }
            }
            catch
            {
                // A null stored value makes GetType throw, so it also ends here as int 0.
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds a default of the requested type whenever the first overload's result has a
        /// different runtime type. For example, a missing key asked for as String turns int 0 into
        /// string.Empty. A missing key asked for as Boolean reaches the default branch and gives
        /// false. A stored "abc" asked for as Int32 gives 0.
        /// </summary>
        public object GetScriptParam(string key, Type typeofret)
        {
            object retobj = GetScriptParam(key);
            if (retobj.GetType() != typeofret)
            {
                switch (typeofret.Name)
                {
                    // Both Int16 and Int32 requests fall back to a boxed Int32 zero.
                    case "Int16":
                        retobj = (Int32)0;
                        break;

                    case "Int32":
                        retobj = (Int32)0;
                        break;

                    case "Double":
                        retobj = (Double)0;
                        break;

                    case "DateTime":
                        retobj = DateTime.MinValue;
                        break;

                    case "String":
                        retobj = string.Empty;
                        break;

                    default:
                        // Value types get their default value here. A reference type needs a
                        // public parameterless constructor for this to succeed.
                        retobj = System.Activator.CreateInstance(typeofret);
                        break;
                }
            }
            return retobj;
        }

        /// <summary>
        /// Reads a value as a truth value: it is true for any nonzero number, a DateTime other than
        /// MinValue, a non-empty string or a true Boolean. It is false for any other type, a
        /// missing key or a null value.
        /// </summary>
        public bool GetScriptParamAsBool(string key)
        {
            bool ret = false;
            try
            {
                if (script_var.ContainsKey(key))
                {
                    switch (script_var[key].GetType().Name)
                    {
                        case "Int16":
                            ret = (short)script_var[key] != 0;
                            break;

                        case "Int32":
                            ret = (int)script_var[key] != 0;
                            break;

                        case "Double":
                            ret = (double)script_var[key] != 0;
                            break;

                        case "DateTime":
                            ret = (DateTime)script_var[key] != DateTime.MinValue;
                            break;

                        case "String":
                            ret = !string.IsNullOrEmpty(script_var[key].ToString());
                            break;

                        case "Boolean":
                            ret = (bool)script_var[key];
                            break;

                        default:
                            ret = false;
                            break;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Overwrites the value for an existing key or adds a new one, so repeated calls never hit
        /// a duplicate-key error. A null value is stored as given, and later reads treat it as 0 or
        /// false.
        /// </summary>
        public void SetScriptParam(string key, object val)
        {
            if (script_var.ContainsKey(key))
            {
                script_var[key] = val;
            }
            else
            {
                script_var.Add(key, val);
            }
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        public void ClearScriptParam(string key)
        {
            if (script_var.ContainsKey(key)) script_var.Remove(key);
        }

        public void ClearScriptParams()
        {
            // Init calls this, so every reset also drops all script variables.
            script_var.Clear();
        }
        #endregion
    }
}
