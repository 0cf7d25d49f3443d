/*
 * A rate record for a firm, starting from a given date, that cannot change after construction;
 * HBGlobalList stores these, and its GetIncTaxRate picks among them by firm and date.
 */
using System;

namespace PayInterface.Envr
{
    [Serializable]
    public class IncTaxRateItem
    {
        private int firm;
        private DateTime dt_beg;
        private double rsum;

        public int Firm { get { return firm; } }
        public DateTime Dt_Beg { get { return dt_beg; } }
        public double RSum { get { return rsum; } }

        public IncTaxRateItem(int firm, DateTime dt_beg, double rsum)
        {
            this.firm = firm;
            this.dt_beg = dt_beg;
            this.rsum = rsum;
        }
    }
}
