// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Works out a custom summary over a band's rows.</summary>
    public interface ICustomSummaryCalculator
    {
        void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
        void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
        object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
    }
}
