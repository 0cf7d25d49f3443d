/*
 * Declares the calculation entry points for one person in a firm over a period. Every member takes
 * the firm and the calling user's id first, and most come in pairs that accept either a numeric
 * person id or an already loaded person record. The groups cover whole-unit calculation, main
 * calculation, funds, and postings for both, and three members return their results as tuples.
 */
using System;
using System.Collections.Generic;
using PayInterface.Units;
using PayInterface.Envr;

namespace PayInterface
{
    public interface IPayCalcUnit
    {
        #region "Calculate by User (Service)"

        void CalculateUnit(long firm, string user_id, int idpers, DateTime period);
        /// <summary>
        /// Batch form of the call above, taking an array of person ids for the same firm, user and
        /// period.
        /// </summary>
        void CalculateUnits(long firm, string user_id, int[] idpers, DateTime period);

        #endregion
        #region "Services"

        /// <summary>
        /// Unlike the id-based overload, this one returns a string.
        /// </summary>
        string CalculateUnit(long firm, string user_id,
                             LicSchetItem person, DateTime period);
        void CalculateUnits(long firm, string user_id,
                            PayData.LicSchet.LICSCHETDataTable persons, DateTime period);
        #endregion

        #region "Main calculate VO"

        void CalculateVo(long firm, string user_id, int idpers, DateTime period);
        /// <summary>
        /// The overload after this one takes the item dictionary by ref and also returns a
        /// dictionary in its tuple, so an implementation can hand back a different dictionary by
        /// either route.
        /// </summary>
        void CalculateVo(long firm, string user_id, LicSchetItem person, DateTime period);
        (string, Dictionary<int, LicVoItem>) CalculateVo(long firm, string user_id,
                                          LicSchetItem person, DateTime period,
                                          ref Dictionary<int, LicVoItem> item);
        void CalculateFund(long firm, string user_id, int idpers, DateTime period);
        void CalculateFund(long firm, string user_id, LicSchetItem person, DateTime period);

        void CalculatePostingVo(long firm, string user_id, int idpers, DateTime period);
        void CalculatePostingVo(long firm, string user_id, LicSchetItem person, 
                                DateTime period);

        /// <summary>
        /// Postings come as a pair for pay kinds and for funds, each taking either a person id or a
        /// person record.
        /// </summary>
        void CalculatePostingFund(long firm, string user_id, int idpers, DateTime period);
        void CalculatePostingFund(long firm, string user_id, LicSchetItem person, 
                                  DateTime period);

        (string, Dictionary<int, LicVoItem>) CalculateExplan(long firm, string user_id,
                                               LicSchetItem person, DateTime period,
                                               Dictionary<int, LicVoItem> item, CALC_ENTER etype);
        (Dictionary<long, Dictionary<long, CalculateItem>>, Dictionary<int, LicVoItem>)
                CalculateList(long firm, string user_id,
                              LicSchetItem person, DateTime period,
                              ref Dictionary<int, LicVoItem> item, CALC_ENTER etype);
        #endregion
    }
}
