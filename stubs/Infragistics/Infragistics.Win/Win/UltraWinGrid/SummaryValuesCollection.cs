// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryValuesCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class SummaryValuesCollection : IEnumerable
    {
        private readonly RowsCollection rows;

        internal SummaryValuesCollection(RowsCollection rows)
        {
            this.rows = rows;
        }

        public int Count { get { return rows.Band.Summaries.Count; } }
        /// <summary>
        /// Each access makes a new SummaryValue, so a ToolTipText set on one is lost, unlike the
        /// real collection's kept values.
        /// </summary>
        public SummaryValue this[int index] { get { return new SummaryValue(rows.Band.Summaries[index], rows); } }
        public SummaryValue this[string key] { get { return new SummaryValue(rows.Band.Summaries[key], rows); } }
        public SummaryValue this[SummarySettings settings] { get { return new SummaryValue(settings, rows); } }

        public IEnumerator GetEnumerator()
        {
            List<SummaryValue> list = new List<SummaryValue>();
            foreach (SummarySettings settings in rows.Band.Summaries) list.Add(new SummaryValue(settings, rows));
            return list.GetEnumerator();
        }
    }
}
