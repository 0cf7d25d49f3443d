/*
 * Exposes per-person payroll calculations as a MarshalByRefObject implementing IPayCalcUnit, so a
 * caller in another application domain can reach them through a proxy. Each method passes its
 * arguments unchanged to the matching CalcUnits member and returns that member's result. Most
 * operations have two overloads: one takes a numeric person id and the other a LicSchetItem. The
 * two methods with a ref dictionary write the returned dictionary back into that parameter, so the
 * caller's variable and the tuple agree.
 */
using System;
using System.Collections.Generic;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;

namespace PayPublishedObjects.Calculation
{
    public class PayCalcUnit : MarshalByRefObject, IPayCalcUnit
    {
        #region Implementation of IPayCalcUnit

        // собственные методы
        public void CalculateUnit(long firm, string user_id, int idpers, DateTime period)
        {
            // Nothing is checked or stored here. The firm, user id, person id and period go
            // straight through, and so do any exceptions CalcUnits raises.
            CalcUnits.CalculateUnit(firm, user_id, idpers, period);
        }

        public void CalculateUnits(long firm, string user_id, int[] idpers, DateTime period)
        {
            // The array is passed on as received, so how a null or empty array is handled depends
            // entirely on CalcUnits.
            CalcUnits.CalculateUnits(firm, user_id, idpers, period);
        }

        public string CalculateUnit(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            // Unlike the id-based overload, this one returns CalcUnits' string result to the
            // caller.
            return CalcUnits.CalculateUnit(firm, user_id, person, period);
        }

        public void CalculateUnits(long firm, string user_id, PayData.LicSchet.LICSCHETDataTable persons, DateTime period)
        {
            // This overload takes a whole LICSCHET data table of persons rather than an id array.
            CalcUnits.CalculateUnits(firm, user_id, persons, period);
        }

        public void CalculateVo(long firm, string user_id, int idpers, DateTime period)
        {
            CalcUnits.CalculateVo(firm, user_id, idpers, period);
        }

        public void CalculateVo(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            CalcUnits.CalculateVo(firm, user_id, person, period);
        }

        public (string, Dictionary<int, LicVoItem>) CalculateVo(long firm, string user_id, LicSchetItem person,
            DateTime period, ref Dictionary<int, LicVoItem> item)
        {
            // The dictionary also goes into CalcUnits by ref, so it may be replaced there before
            // the assignment below.
            var result = CalcUnits.CalculateVo(firm, user_id, person, period, ref item);
            // Overwriting the ref parameter with Item2 makes the caller's variable and the
            // returned tuple's second element hold the same reference. This holds even when Item2
            // differs from what CalcUnits stored through ref.
            item = result.Item2;
            return (result.Item1, item);
        }

        public void CalculateFund(long firm, string user_id, int idpers, DateTime period)
        {
            CalcUnits.CalculateFund(firm, user_id, idpers, period);
        }

        public void CalculateFund(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            CalcUnits.CalculateFund(firm, user_id, person, period);
        }

        public void CalculatePostingVo(long firm, string user_id, int idpers, DateTime period)
        {
            CalcUnits.CalculatePostingVo(firm, user_id, idpers, period);
        }

        public void CalculatePostingVo(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            CalcUnits.CalculatePostingVo(firm, user_id, person, period);
        }

        public void CalculatePostingFund(long firm, string user_id, int idpers, DateTime period)
        {
            CalcUnits.CalculatePostingFund(firm, user_id, idpers, period);
        }

        public void CalculatePostingFund(long firm, string user_id, LicSchetItem person, DateTime period)
        {
            CalcUnits.CalculatePostingFund(firm, user_id, person, period);
        }

        // выходная схема
        public (string, Dictionary<int, LicVoItem>) CalculateExplan(long firm, string user_id, LicSchetItem person,
            DateTime period, Dictionary<int, LicVoItem> item, CALC_ENTER etype)
        {
            // Here the dictionary is passed by value, so the caller's variable is never
            // reassigned. Any replacement dictionary appears only as the second tuple element.
            return CalcUnits.CalculateExplan(firm, user_id, person, period, item, etype);
        }

        // обычная схема
        public (Dictionary<long, Dictionary<long, CalculateItem>>, Dictionary<int, LicVoItem>) CalculateList(long firm,
            string user_id, LicSchetItem person, DateTime period, ref Dictionary<int, LicVoItem> item, CALC_ENTER etype)
        {
            // Same pattern as the ref overload of CalculateVo: the dictionary goes in by ref and
            // is then overwritten with Item2 before the tuple is rebuilt.
            var result = CalcUnits.CalculateList(firm, user_id, person, period, ref item, etype);
            item = result.Item2;
            return (result.Item1, item);
        }

        #endregion
    }
}
