// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridOverride): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The behaviour and look settings of a layout or a band; a band's own settings take precedence.</summary>
    public class UltraGridOverride
    {
        public DefaultableBoolean RowSelectors { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public HeaderPlacement HeaderPlacement { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public RowSizing RowSizing { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public int DefaultRowHeight { get; set; }
        public int MinRowHeight { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
        public int MaxSelectedRows { get; set; }
        public int MaxSelectedCells { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public TextOrientationInfo ColumnHeaderTextOrientation { get; set; }
        public TextOrientationInfo GroupHeaderTextOrientation { get; set; }
        public TipStyle TipStyleHeader { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public ColumnSizingArea ColumnSizingArea { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterComparisonStyle FilterComparisonStyle { get; set; }
        public SortComparisonType SortComparisonType { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleSummaryValue { get; set; }
        public UIElementBorderStyle BorderStyleRowSelector { get; set; }
        public UIElementBorderStyle BorderStyleSpecialRowSeparator { get; set; }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
        public int SummaryFooterSpacingBefore { get; set; }
        public int SummaryFooterSpacingAfter { get; set; }
        public Color FixedCellSeparatorColor { get; set; }
        public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
        public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
        public AllowGroupSwapping AllowGroupSwapping { get; set; }
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public DefaultableBoolean AlphaBlendEnabled { get; set; }
        public object FilterUIProvider { get; set; }
        public object MergedCellStyle { get; set; }
        public FormulaRowIndexSource FormulaRowIndexSource { get; set; }
        public AutoResizeColumnWidthOptions AutoResizeColumnWidthOptions { get; set; }
        public object RowSelectorStyle { get; set; }
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
        public Appearance SummaryValueAppearance { get; set; } = new Appearance();
        public Appearance GroupBySummaryValueAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellRowSelectorAppearance { get; set; } = new Appearance();
        public Appearance FormulaErrorAppearance { get; set; } = new Appearance();
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
        public Appearance FilterCellAppearance { get; set; } = new Appearance();
        public Appearance AddRowAppearance { get; set; } = new Appearance();
        public Appearance EditCellAppearance { get; set; } = new Appearance();
        /// <summary>
        /// This is true unless the property has been set to null, since every appearance here is
        /// created up front; in Infragistics it is true only once that appearance has been set or
        /// created.
        /// </summary>
        public bool HasActiveRowAppearance { get { return ActiveRowAppearance != null; } }
    }
}
