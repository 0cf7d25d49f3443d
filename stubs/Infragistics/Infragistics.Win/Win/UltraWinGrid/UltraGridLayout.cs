// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridLayout): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid's layout: its bands with their columns, and the settings every band inherits.</summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection bands;

        public UltraGridLayout() : this(null) { }

        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            bands = new BandsCollection(this);
        }

        public UltraGridBase Grid { get; private set; }
        public BandsCollection Bands { get { return bands; } }

        /// <summary>Bands that the designer lays out before the grid is bound.</summary>
        public BandsCollection BandsSerializer { get { return bands; } }

        public UltraGridOverride Override { get; set; } = new UltraGridOverride();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public AddNewBox AddNewBox { get; } = new AddNewBox();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public ColScrollRegionsCollection ColScrollRegions { get; } = new ColScrollRegionsCollection();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxBandDepth { get; set; } = 100;
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
        public ViewStyleBand ViewStyleBand { get; set; }
        public NewBandLoadStyle NewBandLoadStyle { get; set; }
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }
        public LoadStyle LoadStyle { get; set; }
        public bool UseFixedHeaders { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public int InterBandSpacing { get; set; }
        public TabNavigation TabNavigation { get; set; }

        public RowsCollection Rows { get { return Grid.Rows; } }

        /// <summary>The element of the whole grid; hit tests run against it.</summary>
        public UIElement UIElement { get { return Grid.BuildUIElement(); } }

        public UltraGridBand SortedBand { get { return bands.Count > 0 ? bands[0] : null; } }

        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType)
        {
            foreach (UltraGridBand band in bands)
                foreach (UltraGridColumn column in band.Columns)
                    if (sizeHiddenColumns || !column.Hidden)
                        column.PerformAutoResize(autoSizeType);
        }

        /// <summary>As above; the columns are sized to their cells (this stand-in measures no headers or summaries apart).</summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType, AutoResizeColumnWidthOptions options)
        {
            PerformAutoResizeColumns(sizeHiddenColumns, autoSizeType);
        }

        /// <summary>As above, with or without the headers (this stand-in measures the cells only).</summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType, bool includeHeader)
        {
            PerformAutoResizeColumns(sizeHiddenColumns, autoSizeType);
        }

        public void RefreshSummaries()
        {
            // This only redraws the grid; Infragistics recalculates the summary values as well.
            if (Grid != null) Grid.RefreshView();
        }

        public UltraGridOverride GetOverride(UltraGridBand band)
        {
            return band != null && band.HasOverride ? band.Override : Override;
        }

        /// <summary>Whether a band's cells may be changed: its override's AllowUpdate, the layout's where the band's leaves it default.</summary>
        internal bool AllowsUpdate(UltraGridBand band)
        {
            DefaultableBoolean allow = GetOverride(band).AllowUpdate;
            return (allow == DefaultableBoolean.Default ? Override.AllowUpdate : allow) != DefaultableBoolean.False;
        }

        public UltraGridRow ActiveRow { get { return Grid.ActiveRow; } }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public Color SelectionOverlayBorderColor { get; set; }
        public void RefreshFilters() { if (Grid != null) Grid.RefreshView(); }
        /// <summary>Copies another layout's settings and the columns' places, widths, captions and hidden state.</summary>
        public void CopyFrom(UltraGridLayout source)
        {
            Override = source.Override;
            AutoFitStyle = source.AutoFitStyle;
            ViewStyle = source.ViewStyle;
            ViewStyleBand = source.ViewStyleBand;
            foreach (UltraGridBand band in source.Bands)
            {
                if (!bands.Exists(band.Key)) continue;
                UltraGridBand target = bands[band.Key];
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (!target.Columns.Exists(column.Key)) continue;
                    UltraGridColumn copy = target.Columns[column.Key];
                    copy.Hidden = column.Hidden;
                    copy.Width = column.Width;
                    copy.Header.Caption = column.Header.Caption;
                    copy.Header.VisiblePosition = column.Header.VisiblePosition;
                }
            }
            if (Grid != null) Grid.RefreshView();
        }
        /// <summary>
        /// This Dispose is empty and releases nothing, while the Infragistics layout frees its
        /// resources when disposed.
        /// </summary>
        public void Dispose() { }
    }
}
