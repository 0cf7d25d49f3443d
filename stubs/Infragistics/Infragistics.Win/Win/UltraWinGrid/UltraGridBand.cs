// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridBand): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>One level of a grid's data: its columns and the settings of its rows.</summary>
    public class UltraGridBand : KeyedSubObjectBase
    {
        private readonly ColumnsCollection columns;
        private readonly GroupsCollection groups;
        private UltraGridOverride bandOverride;

        public UltraGridBand(string key, int parentBandIndex)
        {
            Key = key;
            ParentBandIndex = parentBandIndex;
            columns = new ColumnsCollection(this);
            groups = new GroupsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
            Summaries = new SummarySettingsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
            Header = new BandHeader(this);
        }

        internal int ParentBandIndex;
        /// <summary>Made by the grid for a list bound before the designer's bands came in.</summary>
        internal bool AutoMade;
        internal PropertyDescriptor ListProperty;

        public UltraGridLayout Layout { get; internal set; }
        public ColumnsCollection Columns { get { return columns; } }
        public GroupsCollection Groups { get { return groups; } }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public bool HasSortedColumns { get { return SortedColumns.Count > 0; } }
        public SummarySettingsCollection Summaries { get; private set; }
        public ColumnFiltersCollection ColumnFilters { get; private set; }
        public BandHeader Header { get; private set; }
        public bool Hidden { get; set; }
        public bool ColHeadersVisible { get; set; } = true;
        public bool GroupHeadersVisible { get; set; } = true;
        public bool HeaderVisible { get; set; }
        public int ColHeaderLines { get; set; } = 1;
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public bool UseRowLayout { get; set; }
        public RowLayoutsCollection RowLayouts { get; } = new RowLayoutsCollection();
        public string AddButtonCaption { get; set; }
        public string AddButtonToolTipText { get; set; }
        public bool CardView { get; set; }
        public int Indentation { get; set; }
        public bool AutoPreviewEnabled { get; set; }
        public string SummaryFooterCaption { get; set; }
        public int LevelCount { get; set; } = 1;
        public bool Expandable { get; set; } = true;
        public LabelPosition RowLayoutLabelPosition { get; set; }
        public DefaultableBoolean ExcludeFromColumnChooser { get; set; }
        public int Index { get { return Layout == null ? 0 : Layout.Bands.IndexOf(this); } }

        public bool HasOverride { get { return bandOverride != null; } }

        public UltraGridOverride Override
        {
            get { return bandOverride ?? (bandOverride = new UltraGridOverride()); }
            set { bandOverride = value; }
        }

        public UltraGridBand ParentBand
        {
            get { return Layout != null && ParentBandIndex >= 0 && ParentBandIndex < Layout.Bands.Count ? Layout.Bands[ParentBandIndex] : null; }
        }

        /// <summary>
        /// Always null in this stub, whereas in Infragistics a child band's ParentColumn is the
        /// chaptered column of the parent band that holds its rows, and only a root band gives
        /// null.
        /// </summary>
        public UltraGridColumn ParentColumn { get { return null; } }

        public bool IsDescendantOfBand(UltraGridBand band)
        {
            for (UltraGridBand parent = ParentBand; parent != null; parent = parent.ParentBand)
                if (parent == band) return true;
            return false;
        }

        /// <summary>The columns in the order shown.</summary>
        public List<UltraGridColumn> OrderedColumns
        {
            get
            {
                List<UltraGridColumn> list = new List<UltraGridColumn>();
                foreach (UltraGridColumn column in columns) list.Add(column);
                list.Sort((a, b) =>
                {
                    int byGroup = (a.Group == null ? -1 : a.Group.Header.VisiblePosition).CompareTo(b.Group == null ? -1 : b.Group.Header.VisiblePosition);
                    if (byGroup != 0) return byGroup;
                    int byPosition = a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition);
                    return byPosition != 0 ? byPosition : a.Index.CompareTo(b.Index);
                });
                return list;
            }
        }

        public ColumnEnumerator GetColumnEnumerator()
        {
            return new ColumnEnumerator(OrderedColumns);
        }

        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type)
        {
            foreach (UltraGridColumn column in columns)
                if (sizeHiddenColumns || !column.Hidden)
                    column.PerformAutoResize(type);
        }

        /// <summary>
        /// The region argument is ignored here: this stub returns the first column in display order
        /// (skipping hidden ones unless includeHidden is set), whereas Infragistics answers for the
        /// given column scroll region.
        /// </summary>
        public UltraGridColumn GetFirstVisibleCol(ColScrollRegion region, bool includeHidden)
        {
            foreach (UltraGridColumn column in OrderedColumns)
                if (includeHidden || !column.Hidden)
                    return column;
            return null;
        }

        /// <summary>Clears the band's filters on every column.</summary>
        public void ClearColumnFilters()
        {
            ColumnFilters.ClearAllFilters();
        }

        internal void RefreshGrid()
        {
            if (Layout != null && Layout.Grid != null) Layout.Grid.RefreshView();
        }

        public string AutoPreviewField { get; set; }
        public int VisiblePosition { get; set; }
        public CardSettings CardSettings { get; } = new CardSettings();
        /// <summary>The horizontal offset of a part of the band's rows.</summary>
        public int GetExtent(BandOrigin origin)
        {
            int depth = 0;
            for (UltraGridBand parent = ParentBand; parent != null; parent = parent.ParentBand) depth++;
            int indent = depth * (Indentation > 0 ? Indentation : 20);
            return origin == BandOrigin.RowCellArea ? indent + 24 : indent;
        }
        public void ResetSortedColumns() { SortedColumns.Clear(); }
        public void ResetIndentation() { Indentation = 0; }
        /// <summary>The first (or last) row of this band in the grid.</summary>
        public UltraGridRow GetRow(ChildRow child)
        {
            if (Layout == null || Layout.Grid == null || Layout.Grid.Rows.Band != this || Layout.Grid.Rows.Count == 0) return null;
            return child == ChildRow.Last ? Layout.Grid.Rows[Layout.Grid.Rows.Count - 1] : Layout.Grid.Rows[0];
        }

        /// <summary>The row of this band standing for the list object at a position of the bound list.</summary>
        public UltraGridRow GetRow(int listIndex)
        {
            if (Layout == null || Layout.Grid == null || Layout.Grid.Rows.Band != this) return null;
            return Layout.Grid.Rows.GetRowWithListIndex(listIndex);
        }
    }
}
