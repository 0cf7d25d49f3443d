/*
 * Supplies two static image pairs for the document control, a grid comparer that orders cells by
 * the integer in their row's TAB1_A1I cell, and a summary calculator that reports a total supplied
 * up front. The comparer and calculator are standalone and share no state.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using EvreTix.Nakl;
using EvreTix.Properties;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Entries at the same index here and in NAKL_ACCEPT_IMG correspond.
        /// </summary>
        private static Image[] NAKL_IMG = new Image[]
        {
          Resources.nakl,
          Resources.dod2
        };
        private static Image[] NAKL_ACCEPT_IMG = new Image[]
        {
          Resources.nakl_accepted,
          Resources.dod2_accepted
        };
    }
}

namespace EvreTix.Nakl
{
    internal class TAB1_A1Comparer : IComparer
    {
        internal TAB1_A1Comparer()
        {
        }

        int IComparer.Compare(object x, object y)
        {
            // Sorting uses the row's TAB1_A1I cell, not the compared cell's own value.
            UltraGridCell ultraGridCell1 = (x as UltraGridCell).Row.Cells["TAB1_A1I"];
            UltraGridCell ultraGridCell2 = (y as UltraGridCell).Row.Cells["TAB1_A1I"];
            int result1 = 0;
            int result2 = 0;
            // Unparsable text leaves the result 0, so "12" against "abc" gives 12 - 0 = 12.
            int.TryParse(ultraGridCell1.Value.ToString(), out result1);
            int.TryParse(ultraGridCell2.Value.ToString(), out result2);
            return result1 - result2;
        }
    }
}

namespace EvreTix.Nakl
{
    internal class CustomSummary : ICustomSummaryCalculator
    {
        private double totals;

        public CustomSummary(double totals)
        {
            this.totals = totals;
        }

        /// <summary>
        /// No per-row work is done.
        /// </summary>
        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
        }

        /// <summary>
        /// Returns the constructor's value whatever the rows contain.
        /// </summary>
        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows) => (object)this.totals;
    }
}
