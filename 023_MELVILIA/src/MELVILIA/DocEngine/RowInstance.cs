/*
 * Records one rendered occurrence of a range of template rows within a table instance: where the
 * range starts, how many rows it spans, the provider that feeds it, and the rendered rows it
 * produced. TableInstance reads DocTabRowNum and RenderedRows when it inserts or removes
 * occurrences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELVILIA.DocEngine
{
    public class RowInstance
    {
        public TableInstance Tab;
        public int StartRow;
        public int Rows;
        private FormattedValuesProviderBase _DataProvider;
        public int DocTabRowNum
        {
            get
            {
                // Returns -1 for table 0 or when no provider is set; TableInstance skips such
                // instances when it looks for data rows.
                if (_DataProvider != null && _DataProvider.TabNum != 0) //Обращаемся к значению только для множественных таблиц
                {
                    return _DataProvider.RowIndex;
                }
                return -1;
            }
        }
        public bool RepeatingHeaderRows;
        public bool PageTableHeader;


        public FormattedValuesProviderBase DataProvider
        {
            get
            {
                return _DataProvider;
            }
            set
            {
                _DataProvider = value;
            }
        }

        public float Height
        {
            get
            {
                // Each rendered row adds the larger of its height and its row-span height, e.g. 10
                // and 25 add 25. With no rendered rows the result is 0.
                float res = 0;
                foreach (RenderedRow row in RenderedRows)
                {
                    res += Math.Max(row.Height, row.RowSpanHeight);
                }
                return res;
            }
        }
        public List<RenderedRow> RenderedRows = new List<RenderedRow>();
        public RowInstance(TableInstance table)
        {
            Tab = table;
        }
    }
}
