// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridColumn): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A column of a band: bound to a property of the list's rows, or unbound holding its own values.</summary>
    public class UltraGridColumn : KeyedSubObjectBase
    {
        private readonly ColumnHeader header;
        private bool hidden;
        private int width;
        private Type dataType;
        private SortIndicator sortIndicator;
        private UltraGridGroup group;
        private RowLayoutColumnInfo rowLayoutColumnInfo;

        public UltraGridColumn(string key)
        {
            Key = key;
            header = new ColumnHeader(this);
        }

        public UltraGridColumn(string key, int parentGroupIndex) : this(key)
        {
            ParentGroupIndex = parentGroupIndex;
        }

        public UltraGridColumn(string key, int parentGroupIndex, object valueList) : this(key, parentGroupIndex)
        {
            if (valueList is ValueList) ValueList = (ValueList)valueList;
        }

        public UltraGridColumn(string key, int parentGroupIndex, object valueList, int hashCode, SortIndicator sortIndicator, bool hiddenWhenGroupBy)
            : this(key, parentGroupIndex, valueList)
        {
            this.sortIndicator = sortIndicator;
        }

        public UltraGridColumn(string key, int parentGroupIndex, object valueList, int hashCode, int relativePosition, int level)
            : this(key, parentGroupIndex, valueList) { }

        public UltraGridColumn(string key, int parentGroupIndex, object valueList, int hashCode, int relativePosition, int level, int levelCount, SortIndicator sortIndicator, bool hiddenWhenGroupBy)
            : this(key, parentGroupIndex, valueList)
        {
            this.sortIndicator = sortIndicator;
        }

        internal int ParentGroupIndex = -1;
        internal PropertyDescriptor Property;
        /// <summary>Made by the grid for a property of a bound list (not by the designer or the code).</summary>
        internal bool AutoMade;
        /// <summary>The caption of the bound data table's column, which the header shows unless given its own.</summary>
        internal string DataCaption;

        public UltraGridBand Band { get; internal set; }
        public ColumnHeader Header { get { return header; } }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }

        /// <summary>True when the column takes its values from a property of the rows.</summary>
        public bool IsBound { get { return Property != null; } }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Refresh(); }
        }

        public int Width
        {
            get { return width > 0 ? width : 100; }
            set { width = value; Refresh(); }
        }

        public Type DataType
        {
            get { return dataType ?? (Property != null ? Property.PropertyType : typeof(string)); }
            set { dataType = value; }
        }

        internal bool DataTypeGiven { get { return dataType != null; } }

        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                sortIndicator = value;
                if (Band == null) return;
                if (value == SortIndicator.None) Band.SortedColumns.Remove(this);
                else if (!Band.SortedColumns.Contains(this)) Band.SortedColumns.Add(this, value == SortIndicator.Descending);
                Refresh();
            }
        }

        public UltraGridGroup Group
        {
            get
            {
                if (group == null && ParentGroupIndex >= 0 && Band != null && ParentGroupIndex < Band.Groups.Count)
                    return Band.Groups[ParentGroupIndex];
                return group;
            }
            set
            {
                if (group != null) group.Columns.Remove(this);
                group = value;
                if (value != null && !value.Columns.Contains(this)) value.Columns.Add(this);
            }
        }

        public RowLayoutColumnInfo RowLayoutColumnInfo
        {
            get
            {
                if (rowLayoutColumnInfo == null) rowLayoutColumnInfo = new RowLayoutColumnInfo(RowLayoutColumnInfoContext.Column, Key, 0, DefaultableBoolean.Default);
                rowLayoutColumnInfo.Column = this;
                return rowLayoutColumnInfo;
            }
            set { rowLayoutColumnInfo = value; }
        }

        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public string MaskInput { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public char PromptChar { get; set; } = '_';
        public Activation CellActivation { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public ColumnStyle Style { get; set; }
        public IValueList ValueList { get; set; }
        public Nullable Nullable { get; set; }
        public string NullText { get; set; }
        public object DefaultCellValue { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance MergedCellAppearance { get; set; } = new Appearance();
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public bool VertScrollBar { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public bool TabStop { get; set; } = true;
        public CharacterCasing CharacterCasing { get; set; }
        public int MaxLength { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterOperatorDropDownItems FilterOperatorDropDownItems { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterComparisonType FilterComparisonType { get; set; }
        public SortComparisonType SortComparisonType { get; set; }
        public GroupByMode GroupByMode { get; set; }
        public IComparer SortComparer { get; set; }
        public IGroupByEvaluator GroupByEvaluator { get; set; }
        public bool LockedWidth { get; set; }
        public Component EditorComponent { get; set; }
        public Component EditorControl { get { return EditorComponent; } set { EditorComponent = value; } }
        public InvalidValueBehavior InvalidValueBehavior { get; set; }
        /// <summary>
        /// Always false in this stub, unlike Infragistics, where a column that the band's rows are
        /// grouped by reports true.
        /// </summary>
        public bool IsGroupByColumn { get { return false; } }
        public bool IsVisibleInLayout { get { return !Hidden; } }
        public int Level { get; set; }

        internal void SetWidthFromView(int value)
        {
            width = value;
        }

        internal void SetSortIndicator(SortIndicator value)
        {
            sortIndicator = value;
        }

        internal object UnboundDefault()
        {
            return DefaultCellValue;
        }

        /// <summary>Sets the width to fit the header and the values of the band's rows.</summary>
        public void PerformAutoResize(PerformAutoSizeType type)
        {
            // The type argument is ignored in this stub, unlike Infragistics, where it chooses
            // between visible rows and all rows of the band. Only the grid's top-level rows are
            // measured, so a column of a child band is sized to its header alone.
            UltraGridBase grid = Band == null || Band.Layout == null ? null : Band.Layout.Grid;
            int best = TextRenderer.MeasureText(Header.Caption ?? Key, grid == null ? Control.DefaultFont : grid.Font).Width + 16;
            if (grid != null && Band.Index == 0)
                foreach (UltraGridRow row in grid.Rows)
                    best = Math.Max(best, TextRenderer.MeasureText(row.Cells[this].Text, grid.Font).Width + 8);
            Width = best;
        }

        public void PerformAutoResize()
        {
            PerformAutoResize(PerformAutoSizeType.VisibleRows);
        }

        public void PerformAutoResize(int rowsCount)
        {
            // rowsCount is ignored in this stub, unlike Infragistics, which measures at most that
            // many rows.
            PerformAutoResize(PerformAutoSizeType.VisibleRows);
        }

        /// <summary>The text a value shows as: its value-list text, else the value with the column's format.</summary>
        public string FormatValue(object value)
        {
            if (value == null || value is DBNull) return NullText ?? string.Empty;
            if (ValueList != null) return ValueList.GetText(value);
            if (!string.IsNullOrEmpty(Format) && value is IFormattable)
                return ((IFormattable)value).ToString(Format, FormatInfo ?? CultureInfo.CurrentCulture);
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero && Style != ColumnStyle.DateTime)
                return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private void Refresh()
        {
            if (Band != null) Band.RefreshGrid();
        }

        public string ForceApplyResources { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public ShowInkButton ShowInkButton { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public FilterComparisonStyle FilterComparisonStyle { get; set; }
        public DefaultableBoolean FilterClearButtonVisible { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public int MinLength { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public DefaultableBoolean SupportDataErrorInfo { get; set; }
        public DefaultableBoolean IgnoreMultiCellOperation { get; set; }
        public string Formula { get; set; }
        public MergedCellStyle MergedCellStyle { get; set; }
        public IMergedCellEvaluator MergedCellEvaluator { get; set; }
        public bool UseEditorMaskSettings { get; set; }
        public bool HasCellAppearance { get { return CellAppearance != null && (!CellAppearance.BackColor.IsEmpty || !CellAppearance.ForeColor.IsEmpty); } }
        private EmbeddableEditorBase editor;
        /// <summary>The editor of the column's cells: a combo's for a drop-down style or a value list, else a text's.</summary>
        public EmbeddableEditorBase Editor
        {
            get
            {
                bool combo = Style == ColumnStyle.DropDown || Style == ColumnStyle.DropDownList || Style == ColumnStyle.DropDownValidate || ValueList != null;
                if (editor == null || (combo && editor.GetType() == typeof(EditorWithText)))
                    editor = combo ? new EditorWithCombo() : new EditorWithText();
                return editor;
            }
            set { editor = value; }
        }
        public void ResetMinWidth() { MinWidth = 0; }
        public void ResetMaxWidth() { MaxWidth = 0; }
        public void ResetStyle() { Style = ColumnStyle.Default; }
        public void ResetPromptChar() { PromptChar = '_'; }
        public void ResetMaskInput() { MaskInput = null; }
        public void ResetFormat() { Format = null; }
        /// <summary>The width that fits the header and the values.</summary>
        public int CalculateAutoResizeWidth(PerformAutoSizeType type, bool includeHeader)
        {
            // includeHeader is ignored in this stub, so the header caption always counts toward
            // the width. In Infragistics, the header is left out when the argument is false.
            int old = width;
            PerformAutoResize(type);
            int result = width;
            width = old;
            return result;
        }
        /// <summary>The width that fits the header and the values of the first rows (this stand-in measures all the band's rows).</summary>
        public int CalculateAutoResizeWidth(int rowsToScan, bool includeHeader)
        {
            return CalculateAutoResizeWidth(PerformAutoSizeType.AllRowsInBand, includeHeader);
        }
        /// <summary>The shown column next to (or first/last of) this one's band.</summary>
        public UltraGridColumn GetRelatedVisibleColumn(VisibleRelation relation)
        {
            if (Band == null) return null;
            List<UltraGridColumn> shown = Band.OrderedColumns.FindAll(c => !c.Hidden);
            int index = shown.IndexOf(this);
            switch (relation)
            {
                case VisibleRelation.First: return shown.Count > 0 ? shown[0] : null;
                case VisibleRelation.Last: return shown.Count > 0 ? shown[shown.Count - 1] : null;
                case VisibleRelation.Next: return index >= 0 && index + 1 < shown.Count ? shown[index + 1] : null;
                case VisibleRelation.Previous: return index > 0 ? shown[index - 1] : null;
            }
            return null;
        }
    }
}
