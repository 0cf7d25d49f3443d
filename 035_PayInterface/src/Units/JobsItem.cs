/*
 * Keeps a jobs table together with one premium (code, CDVO, percent and sum) and sums or averages
 * the table's columns. SetPremium fills the premium from a premium table, while Set and the copy
 * constructor take the values directly. Every total counts DBNull cells as 0 and returns 0 when
 * the table is null.
 */
using static PayData.Calculate;
using System;
using System.Linq;

namespace PayInterface.Units
{
    [Serializable]
    public class JobsItem
    {
        public JOBSDataTable _TabJobs;

        public int _PremiumCdvo;
        public Int64 _PremiumCode;
        public Double _PremiumSum;
        public Double _PremiumPerc;
        public bool _PremiumChange;

        public JobsItem()
        {
            _TabJobs = new JOBSDataTable();

            _PremiumCode = 0;
            _PremiumCdvo = 0;
            _PremiumPerc = 0;
            _PremiumSum = 0;
            _PremiumChange = false;
        }

        /// <summary>
        /// Copies the fields, but the jobs table is the same object rather than a clone, so edits
        /// through one item show in the other.
        /// </summary>
        public JobsItem(JobsItem item)
        {
            _TabJobs = item._TabJobs;
            _PremiumCode = item._PremiumCode;
            _PremiumCdvo = item._PremiumCdvo;
            _PremiumPerc = item._PremiumPerc;
            _PremiumSum  = item._PremiumSum;
            _PremiumChange = item._PremiumChange;
        }

        /// <summary>
        /// Leaves _PremiumChange unchanged.
        /// </summary>
        public  void Set(JOBSDataTable tab, Int64 code, int premvo, Double premperc, Double premsum)
        {
            _TabJobs = tab;
            _PremiumCode = code;
            _PremiumCdvo = premvo;
            _PremiumPerc = premperc;
            _PremiumSum = premsum;
        }

        /// <summary>
        /// Resets the premium, then reads each row in turn, so the last row wins; an empty table
        /// leaves all zeros. A row's sum is read only when its percent is 0 or null. Otherwise the
        /// sum keeps its earlier value, which is 0 unless an earlier row set it.
        /// </summary>
        public void SetPremium(JOBSPREMIUMDataTable tab_prem)
        {
            _PremiumCode = 0;
            _PremiumCdvo = 0;
            _PremiumPerc = 0;
            _PremiumSum = 0;

            foreach (JOBSPREMIUMRow row in tab_prem.Rows)
            {
                _PremiumCode = row[tab_prem.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                _PremiumCdvo = row[tab_prem.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                _PremiumPerc = row[tab_prem.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : row.RPERCENT;

                if (_PremiumPerc == 0)
                {
                    _PremiumSum = row[tab_prem.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                }
            }
        }

        public double GetSumJobs()
        {
            Double res = 0;

            if (_TabJobs != null)
            {

                foreach (JOBSRow row in _TabJobs.Rows)
                {
                    res += row[_TabJobs.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;
                }
            }

            return res;
        }

        /// <summary>
        /// Averages RKOEF over all rows, counting nulls as 0, and rounds to two decimals through a
        /// current-culture format and parse. Values 1, 1 and 2 give 4/3 = 1.333…, returned as 1.33.
        /// No rows gives 0.
        /// </summary>
        public double GetPercJobs()
        {
            Double res = 0;

            if (_TabJobs != null)
            {
                foreach (JOBSRow row in _TabJobs.Rows)
                {
                    res += row[_TabJobs.RKOEFColumn.ColumnName] == DBNull.Value ? 0 : row.RKOEF;
                }

                if (_TabJobs.Rows.Count == 0)
                {
                    res = 0;
                }
                else
                {
                    res = Double.Parse(String.Format("{0:0.00}", res / _TabJobs.Rows.Count));
                }
            }

            return res;
        }

        /// <summary>
        /// Totals one column chosen by type: 1 picks RKOEF, 2 picks PRICE, and any other value
        /// picks RSUM. Each cell is turned into text and parsed with the current culture.
        /// </summary>
        private double getSum(int type)
        {
            Double res = 0;

            if (_TabJobs != null)
            {
                String sum;

                if (type == 1)
                {
                    sum = _TabJobs.RKOEFColumn.ColumnName;
                } else
                    if(type == 2)
                {
                    sum = _TabJobs.PRICEColumn.ColumnName;
                } else
                {
                    sum = _TabJobs.RSUMColumn.ColumnName;
                }

                  foreach (JOBSRow row in _TabJobs.Rows)
                  {
                      res += row[sum] == DBNull.Value ? 0 : Double.Parse(row[sum].ToString());
                  }
            }

            return res;
        }
    }
}
