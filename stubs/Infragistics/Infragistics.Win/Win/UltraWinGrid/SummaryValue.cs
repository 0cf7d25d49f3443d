// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryValue): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A summary worked out over one rows collection.</summary>
    public class SummaryValue
    {
        private readonly RowsCollection rows;

        internal SummaryValue(SummarySettings settings, RowsCollection rows)
        {
            SummarySettings = settings;
            this.rows = rows;
        }

        public SummarySettings SummarySettings { get; private set; }
        public string Key { get { return SummarySettings.Key; } }
        public object Value { get { return SummarySettings.Calculate(rows); } }
        public RowsCollection ParentRows { get { return rows; } }
        public Appearance Appearance { get { return SummarySettings.Appearance; } }
        public string ToolTipText { get; set; }

        public string SummaryText
        {
            get { return string.Format(CultureInfo.CurrentCulture, SummarySettings.DisplayFormat ?? "{0}", Value); }
        }

        /// <summary>
        /// Does nothing in this stub, since Value is worked out again on each read; the real
        /// Refresh recalculates the summary.
        /// </summary>
        public void Refresh() { }
    }
}
