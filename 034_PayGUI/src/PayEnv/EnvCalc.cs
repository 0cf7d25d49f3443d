using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface.Client;
using static PayData.LicSchet;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// The payroll's calculations as the windows start them: each hands the person's account (or the register's accounts)
    /// and the month to the server's calculation (IPayCalcUnit) for the current firm and the user of the environment.
    /// </summary>
    public class EnvCalc
    {
        private static IPayCalcUnit Unit
        {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalcUnit)) as IPayCalcUnit; }
        }

        private static string UserID
        {
            get { return Env.Instance().EnvUAcc._UserID; }
        }

        /// <summary>
        /// Calculates the person's month (kinds of pay, funds and postings) and returns the calculation's protocol.
        /// </summary>
        public string CalculateUnit(LICSCHETRow person, DateTime period)
        {
            return Unit.CalculateUnit(Globals.CurrentFirm, UserID, new LicSchetItem(person), period);
        }

        /// <summary>
        /// Calculates the month of the register's persons; with checkedOnly, only of those marked in it (CHECK).
        /// </summary>
        public void CalculateUnits(LICSCHETDataTable persons, DateTime period, bool checkedOnly)
        {
            LICSCHETDataTable chosen = persons;
            if (checkedOnly)
            {
                chosen = new LICSCHETDataTable();
                foreach (LICSCHETRow row in persons.Rows)
                    if (row.RowState != DataRowState.Deleted && row[persons.CHECKColumn] != DBNull.Value && row.CHECK)
                        chosen.ImportRow(row);
            }
            Unit.CalculateUnits(Globals.CurrentFirm, UserID, chosen, period);
        }

        public void CalculateVo(LICSCHETRow person, DateTime period)
        {
            Unit.CalculateVo(Globals.CurrentFirm, UserID, new LicSchetItem(person), period);
        }

        /// <summary>
        /// Calculates the given kinds of pay of the person's month; returns the protocol and the kinds as calculated.
        /// </summary>
        public (string, Dictionary<int, LicVoItem>) CalculateVo(LICSCHETRow person, DateTime period, ref Dictionary<int, LicVoItem> items)
        {
            return Unit.CalculateVo(Globals.CurrentFirm, UserID, new LicSchetItem(person), period, ref items);
        }

        public void CalculateFund(LICSCHETRow person, DateTime period)
        {
            Unit.CalculateFund(Globals.CurrentFirm, UserID, new LicSchetItem(person), period);
        }

        /// <summary>
        /// The month's postings to the accounting, of the kinds of pay and of the funds.
        /// </summary>
        public void CalculatePosting(LICSCHETRow person, DateTime period)
        {
            Unit.CalculatePostingVo(Globals.CurrentFirm, UserID, new LicSchetItem(person), period);
            Unit.CalculatePostingFund(Globals.CurrentFirm, UserID, new LicSchetItem(person), period);
        }

        /// <summary>
        /// Explains the calculation of the given kinds of pay without writing it; returns the explanation and the kinds.
        /// </summary>
        public (string, Dictionary<int, LicVoItem>) CalculateExplan(LICSCHETRow person, DateTime period, ref Dictionary<int, LicVoItem> items,
            CALC_ENTER enterType = CALC_ENTER.CALC_NOTSPEC)
        {
            var result = Unit.CalculateExplan(Globals.CurrentFirm, UserID, new LicSchetItem(person), period, items, enterType);
            items = result.Item2;
            return result;
        }

        /// <summary>
        /// Calculates the given kinds of pay without writing them; returns the calculated records and the kinds.
        /// </summary>
        public (Dictionary<long, Dictionary<long, CalculateItem>>, Dictionary<int, LicVoItem>) CalculateList(LICSCHETRow person, DateTime period,
            ref Dictionary<int, LicVoItem> items, CALC_ENTER enterType)
        {
            return Unit.CalculateList(Globals.CurrentFirm, UserID, new LicSchetItem(person), period, ref items, enterType);
        }
    }
}
