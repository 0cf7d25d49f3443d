using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using PayInterface.Envr;
using ZvitInterface;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// How the payroll's windows show their grids and context menus: one look for every grid (SetPropGrid), the
    /// columns of a bound table shown as the table's columns ask through their ExtendedProperties (SetViewGrid:
    /// "invisible", "readonly", "col_width", "allign", "headerallign", "style", "ordinal", "summary", "forecolor",
    /// "disabled", and the table's "dtreadonly"), the context menus' items, and the cells' hints.
    /// </summary>
    public class EnvView
    {
        /// <summary>
        /// The grid's look: row selectors as asked, whole rows selected, the payroll's colour when moduleColor is 1.
        /// </summary>
        public void SetPropGrid(UltraGrid grid, bool rowSelectors, int moduleColor)
        {
            SetPropGrid(grid, rowSelectors, false, false);
            if (moduleColor == 1)
                grid.DisplayLayout.Override.ActiveRowAppearance.BackColor =
                    ZvitClientInterface.Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.Pay);
        }

        public void SetPropGrid(UltraGrid grid, bool rowSelectors)
        {
            SetPropGrid(grid, rowSelectors, 0);
        }

        /// <summary>
        /// The grid's look: row selectors as asked; multiSelect lets several rows be selected (the registers),
        /// else one; rowFilter shows the filter row over the columns.
        /// </summary>
        public void SetPropGrid(UltraGrid grid, bool rowSelectors, bool multiSelect, bool rowFilter)
        {
            UltraGridOverride over = grid.DisplayLayout.Override;
            over.RowSelectors = rowSelectors ? DefaultableBoolean.True : DefaultableBoolean.False;
            over.SelectTypeRow = multiSelect ? SelectType.Extended : SelectType.Single;
            over.CellClickAction = CellClickAction.RowSelect;
            over.AllowAddNew = AllowAddNew.No;
            over.AllowDelete = DefaultableBoolean.False;
            over.AllowRowFiltering = rowFilter ? DefaultableBoolean.True : DefaultableBoolean.False;
            over.HeaderClickAction = HeaderClickAction.SortSingle;
        }

        public void SetViewGrid(UltraGrid grid, DataTable tab, int band)
        {
            SetViewGrid(grid, tab, band, 1);
        }

        public void SetViewGrid(UltraGrid grid, DataTable tab, int band, int headerLines)
        {
            SetViewGrid(grid, tab, band, headerLines, AutoFitStyle.ResizeAllColumns);
        }

        /// <summary>
        /// Shows the table's columns in the grid's band as their ExtendedProperties ask, with the headers' lines and
        /// the columns' fitting given.
        /// </summary>
        public void SetViewGrid(UltraGrid grid, DataTable tab, int band, int headerLines, AutoFitStyle style)
        {
            if (tab == null || grid.DisplayLayout.Bands.Count <= band)
                return;
            grid.DisplayLayout.AutoFitStyle = style;
            UltraGridBand gridBand = grid.DisplayLayout.Bands[band];
            gridBand.ColHeaderLines = headerLines;
            bool tableReadOnly = tab.ExtendedProperties.Contains("dtreadonly") && Convert.ToBoolean(tab.ExtendedProperties["dtreadonly"]);
            foreach (DataColumn column in tab.Columns)
                if (gridBand.Columns.Contains(column.ColumnName))
                    SetColumn(gridBand, column, tableReadOnly);
        }

        /// <summary>
        /// Shows one column of the grid's band as its ExtendedProperties ask.
        /// </summary>
        public void SetViewGridCol(UltraGrid grid, DataColumn column, int band)
        {
            if (column == null || grid.DisplayLayout.Bands.Count <= band || !grid.DisplayLayout.Bands[band].Columns.Contains(column.ColumnName))
                return;
            SetColumn(grid.DisplayLayout.Bands[band], column, false);
        }

        private static void SetColumn(UltraGridBand band, DataColumn column, bool readOnly)
        {
            PropertyCollection props = column.ExtendedProperties;
            UltraGridColumn gridColumn = band.Columns[column.ColumnName];
            gridColumn.Header.Caption = column.Caption;
            gridColumn.Hidden = props.Contains("invisible");
            gridColumn.CellActivation = readOnly || props.Contains("readonly") ? Activation.NoEdit
                : props.Contains("disabled") ? Activation.Disabled : Activation.AllowEdit;
            if (props.Contains("col_width"))
                gridColumn.Width = Convert.ToInt32(props["col_width"]);
            if (props.Contains("allign"))
                gridColumn.CellAppearance.TextHAlign = (HAlign)props["allign"];
            if (props.Contains("headerallign"))
                gridColumn.Header.Appearance.TextHAlign = (HAlign)props["headerallign"];
            if (props.Contains("style"))
                gridColumn.Style = (Infragistics.Win.UltraWinGrid.ColumnStyle)props["style"];
            if (props.Contains("forecolor"))
                gridColumn.CellAppearance.ForeColor = (Color)props["forecolor"];
            if (props.Contains("ordinal"))
                gridColumn.Header.VisiblePosition = Convert.ToInt32(props["ordinal"]);
            if (props.Contains("summary") && !band.Summaries.Contains(column.ColumnName))
                band.Summaries.Add(column.ColumnName, SummaryType.Sum, gridColumn);
        }

        public ContextMenuStrip CreateContextMenu()
        {
            return new ContextMenuStrip();
        }

        public ToolStripMenuItem InitContextMenuItem(string text, Image image, EventHandler click)
        {
            return InitContextMenuItem(text, image, click, Keys.None);
        }

        public ToolStripMenuItem InitContextMenuItem(string text, Image image, EventHandler click, Keys shortcut)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image, click);
            if (shortcut != Keys.None)
                item.ShortcutKeys = shortcut;
            return item;
        }

        /// <summary>
        /// An item whose keys the menu shows as written (keys such as Alt+Space that the menu cannot take as its own).
        /// </summary>
        public ToolStripMenuItem InitContextMenuItem(string text, Image image, EventHandler click, Keys shortcut, string keysText)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image, click);
            item.ShortcutKeyDisplayString = keysText;
            item.Tag = shortcut;
            return item;
        }

        /// <summary>
        /// While the context hints are on (EnvIni._EnableHint), a cell of a kind of pay's column (its key is the kind's
        /// code) shows the kind's name and the period.
        /// </summary>
        public void InitHint(UltraGridCell cell, VoList vo, DateTime period)
        {
            if (!Env.Instance().EnvIni._EnableHint)
                return;
            int code;
            VoItem item = vo != null && int.TryParse(cell.Column.Key, out code) ? vo.GetVo(code) : null;
            cell.ToolTipText = (item != null ? item.Name : cell.Column.Header.Caption) + " (" + period.ToString("MM.yyyy") + ")";
        }

        public void DestroyHint(UltraGridCell cell)
        {
            cell.ToolTipText = null;
        }
    }
}
