using System;
using ZvitInterface;

namespace ZvitClientInterface.KzForm
{
    /// <summary>
    /// The export of the reports to the budget (the five-period view's tools exportBudget and exportDKUQuart/Year). No
    /// file shows its window or its files, so it is not done.
    /// </summary>
    public class ExpBudget
    {
        public void ShowExpFrm(DateTime perDate, EPeriodType perType, long firm)
        {
            throw new NotImplementedException();
        }

        public void ShowExpFrm_QuartedYearForms(DateTime perDate, EPeriodType perType, long firm, bool isYear)
        {
            throw new NotImplementedException();
        }
    }
}
