// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummarySettingsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The summaries of a band.</summary>
    public class SummarySettingsCollection : KeyedSubObjectsCollection<SummarySettings>
    {
        private readonly UltraGridBand band;

        internal SummarySettingsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public override int Add(SummarySettings summary)
        {
            summary.Band = band;
            return base.Add(summary);
        }

        public SummarySettings Add(string key, SummaryType summaryType, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn)
        {
            SummarySettings summary = new SummarySettings { Key = key, SummaryType = summaryType, CustomSummaryCalculator = calculator, SourceColumn = sourceColumn, SummaryPosition = position, SummaryPositionColumn = positionColumn };
            Add(summary);
            return summary;
        }

        public SummarySettings Add(string key, SummaryType summaryType, UltraGridColumn sourceColumn, SummaryPosition position)
        {
            return Add(key, summaryType, null, sourceColumn, position, null);
        }

        public SummarySettings Add(string key, SummaryType summaryType, UltraGridColumn sourceColumn)
        {
            return Add(key, summaryType, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, null);
        }

        public SummarySettings Add(SummaryType summaryType, ICustomSummaryCalculator calculator, UltraGridColumn sourceColumn, SummaryPosition position, UltraGridColumn positionColumn)
        {
            return Add(null, summaryType, calculator, sourceColumn, position, positionColumn);
        }

        public SummarySettings Add(SummaryType summaryType, UltraGridColumn sourceColumn, SummaryPosition position)
        {
            return Add(null, summaryType, null, sourceColumn, position, null);
        }

        public SummarySettings Add(SummaryType summaryType, UltraGridColumn sourceColumn)
        {
            return Add(null, summaryType, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, null);
        }

        /// <summary>A summary that shows only its display text at a column.</summary>
        public SummarySettings Add(string key, SummaryPosition position, UltraGridColumn positionColumn)
        {
            return Add(key, SummaryType.Formula, null, null, position, positionColumn);
        }

        public SummarySettings Add(string key, string formula)
        {
            return Add(key, formula, SummaryPosition.UseSummaryPositionColumn, null);
        }

        public SummarySettings Add(string key, string formula, SummaryPosition position, UltraGridColumn positionColumn)
        {
            SummarySettings summary = Add(key, SummaryType.Formula, null, null, position, positionColumn);
            // The formula is only stored here: the summary's value stays null in this stub, where
            // the real grid computes it.
            summary.Formula = formula;
            return summary;
        }

        public void AddRange(SummarySettings[] summaries)
        {
            foreach (SummarySettings summary in summaries) Add(summary);
        }
    }
}
