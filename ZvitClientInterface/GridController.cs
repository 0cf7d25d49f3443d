using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface.Client;
using ZvitInterface.RstCommon;

namespace ZvitClientInterface
{
    /// <summary>
    /// Looks after a grid of a view: keeps its columns (width, order, visibility, sorting) and its
    /// filter in the user's settings, lets the user choose the columns shown, turns the filter row on
    /// and off, finds text in the rows and gives the selected rows.
    /// </summary>
    public class GridController
    {
        private const string KEY_FILTER = "filter";
        private const string KEY_FILTER_ON = "filter-on";
        private const string TOOL_FILTER_ON = "filter_on";
        private const string TOOL_FILTER_OFF = "filter_off";

        private readonly UltraGridBase _Grid;
        private readonly Control _Owner;
        private readonly string[] _DefaultColumns;
        private readonly string[] _ChooserColumns;
        private bool _HideEmptyColumns;
        private Dictionary<string, int> _StoredWidths;
        private FormGridSearch _SearchForm;
        private UltraGridCell _LastFound;

        public GridController(UltraGridBase grid)
            : this(null, grid)
        {
        }

        /// <summary>
        /// A grid whose listed columns are the ones the user may show or hide (the column chooser's); each column
        /// keeps the view's own visibility until the user saves a view (the registers list their optional columns,
        /// which their designers hide).
        /// </summary>
        public GridController(UltraGridBase grid, params string[] chooserColumns)
            : this(null, grid)
        {
            _ChooserColumns = chooserColumns;
        }

        /// <summary>Tells of a register's field whether it is hidden until the user shows it, or never shown.</summary>
        public delegate void CheckFieldPropsHandler(string name, out bool disabledByDefault, out bool disabledPermanently);

        /// <summary>
        /// A grid of a register: the fields of its configuration are shown unless the register hides
        /// them by default; the ones it disables for good are never shown.
        /// </summary>
        public GridController(UltraGridBase grid, RstCommonConfig config, CheckFieldPropsHandler checkFieldProps)
            : this(null, grid)
        {
            List<string> defaultColumns = new List<string>();
            HiddenColumns = new List<string>();
            foreach (FieldDescription field in config.Fields)
            {
                bool disabledByDefault, disabledPermanently;
                checkFieldProps(field.Name, out disabledByDefault, out disabledPermanently);
                if (disabledPermanently)
                    HiddenColumns.Add(field.Name);
                else if (!disabledByDefault)
                    defaultColumns.Add(field.Name);
            }
            _DefaultColumns = defaultColumns.ToArray();
        }

        /// <summary>A grid whose view is kept under the name of the view (owner) that holds it.</summary>
        public GridController(Control owner, UltraGridBase grid)
        {
            _Owner = owner;
            _Grid = grid;
            StoreSort = true;
            StoreColsProps = true;
            CanEnableMainWindowButtons = true;
        }

        /// <summary>The grid looked after (null for a drop-down grid).</summary>
        public UltraGrid Grid
        {
            get { return _Grid as UltraGrid; }
        }

        /// <summary>The columns of the first band the user may show or hide: Key, Caption, Visible.</summary>
        public DataTable DtController { get; private set; }

        /// <summary>While set, the hidden state of each column (by key) saved instead of the grid's own.</summary>
        public Dictionary<string, bool> OuterHiddenSettings { get; set; }

        /// <summary>Columns that are never shown nor offered to the user.</summary>
        public List<string> HiddenColumns { get; set; }

        /// <summary>True when the views of the child bands are kept too.</summary>
        public bool GridWithChildBand { get; set; }

        public bool StoreColWidthOnly { get; set; }

        public bool StoreSort { get; set; }

        public bool StoreColsProps { get; set; }

        public bool RestoreMinimalWidthAfterFilter { get; set; }

        /// <summary>False when the view has no main window whose filter buttons it may set.</summary>
        public bool CanEnableMainWindowButtons { get; set; }

        public bool AllowHideEmptyColumns { get; set; }

        /// <summary>True when columns without any value are hidden.</summary>
        public bool HideEmptyColumns
        {
            get { return _HideEmptyColumns; }
            set
            {
                _HideEmptyColumns = value;
                HideEmptyColumnsIsSet = true;
            }
        }

        public bool HideEmptyColumnsIsSet { get; private set; }

        #region Views

        private string ConfigName
        {
            get
            {
                // Without an owner, the view holding the grid (the user control nearest it, else its form): the main
                // window's tabs are views of their own, whose grids often share a name.
                Control view = _Grid.Parent;
                while (view != null && !(view is UserControl) && !(view is Form)) view = view.Parent;
                string owner = _Owner != null ? _Owner.GetType().Name : (view != null ? view.GetType().Name : String.Empty);
                return "Grid." + owner + "." + _Grid.Name;
            }
        }

        public void LoadView()
        {
            LoadView(true, true);
        }

        /// <summary>
        /// Applies the saved view: the columns, with the filter when asked, and the sorting and
        /// grouping when asked.
        /// </summary>
        public void LoadView(bool withFilter, bool withSortAndGroups = true)
        {
            Dictionary<string, string> config = UserConfig.GetConfig(ConfigName);
            int bands = GridWithChildBand ? _Grid.DisplayLayout.Bands.Count : 1;
            for (int b = 0; b < bands && b < _Grid.DisplayLayout.Bands.Count; b++)
            {
                UltraGridBand band = _Grid.DisplayLayout.Bands[b];
                foreach (UltraGridColumn column in band.Columns)
                {
                    string prefix = b + "." + column.Key + ".";
                    string value;
                    int number;
                    bool hidden;
                    if (UserConfig.GetParam(config, prefix + "w", out value) && int.TryParse(value, out number) && number > 0)
                        column.Width = number;
                    if (StoreColWidthOnly)
                        continue;
                    if (UserConfig.GetParam(config, prefix + "p", out value) && int.TryParse(value, out number))
                        column.Header.VisiblePosition = number;
                    if (UserConfig.GetParam(config, prefix + "h", out value) && bool.TryParse(value, out hidden))
                        column.Hidden = hidden;
                    else if (b == 0 && _DefaultColumns != null)
                        column.Hidden = Array.IndexOf(_DefaultColumns, column.Key) < 0;
                    if (HiddenColumns != null && HiddenColumns.Contains(column.Key))
                        column.Hidden = true;
                    if (withSortAndGroups && StoreSort && UserConfig.GetParam(config, prefix + "s", out value) && value.Length > 0)
                        band.SortedColumns.Add(column, value == "D");
                }
            }
            if (withFilter)
            {
                string filter;
                if (UserConfig.GetParam(config, KEY_FILTER, out filter) && filter.Length > 0)
                    SetFilterAccordingToConfig(filter, false);
                if (Utils.CheckFilterEnabled(ToFilterConfig(config)))
                    FilterOn();
            }
        }

        public void SaveView()
        {
            SaveView(true, true, true);
        }

        /// <summary>
        /// Keeps the view: the columns when asked, with the filter and the sorting when asked.
        /// </summary>
        public void SaveView(bool withFilter, bool withSort = true, bool withColumns = true)
        {
            Save(GridWithChildBand ? _Grid.DisplayLayout.Bands.Count : 1, withFilter, withSort, withColumns);
        }

        /// <summary>Keeps the view of the first band only.</summary>
        public void SaveViewFirstBand()
        {
            Save(1, true, true, true);
        }

        private void Save(int bands, bool withFilter, bool withSort, bool withColumns)
        {
            Dictionary<string, string> config = UserConfig.GetConfig(ConfigName);
            for (int b = 0; b < bands && b < _Grid.DisplayLayout.Bands.Count; b++)
            {
                UltraGridBand band = _Grid.DisplayLayout.Bands[b];
                foreach (UltraGridColumn column in band.Columns)
                {
                    string prefix = b + "." + column.Key + ".";
                    UserConfig.SetParam(config, prefix + "w", column.Width);
                    if (StoreColWidthOnly || !StoreColsProps)
                        continue;
                    if (withColumns)
                    {
                        bool hidden;
                        if (OuterHiddenSettings == null || !OuterHiddenSettings.TryGetValue(column.Key, out hidden))
                            hidden = column.Hidden;
                        UserConfig.SetParam(config, prefix + "p", column.Header.VisiblePosition);
                        UserConfig.SetParam(config, prefix + "h", hidden);
                    }
                    if (withSort && StoreSort)
                    {
                        int sorted = band.SortedColumns.IndexOf(column);
                        UserConfig.SetParam(config, prefix + "s", sorted < 0 ? String.Empty : column.SortIndicator == SortIndicator.Descending ? "D" : "A");
                    }
                }
            }
            if (withFilter)
            {
                UserConfig.SetParam(config, KEY_FILTER, GetXMLFilterConfig());
                UserConfig.SetParam(config, KEY_FILTER_ON, IsFilterRowOn);
            }
            UserConfig.SaveConfig(ConfigName, config);
        }

        private static Dictionary<string, string> ToFilterConfig(Dictionary<string, string> config)
        {
            string value;
            Dictionary<string, string> filter = new Dictionary<string, string>();
            if (UserConfig.GetParam(config, KEY_FILTER_ON, out value))
                Utils.SetFilterEnabled(filter, String.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase));
            return filter;
        }

        /// <summary>True when the saved view holds that setting.</summary>
        public bool isParamExistInCfg(string key)
        {
            string value;
            return UserConfig.GetParam(UserConfig.GetConfig(ConfigName), key, out value);
        }

        /// <summary>Forgets the saved view.</summary>
        public void DeleteFromLocalStorage()
        {
            UserConfig.SaveConfig(ConfigName, new Dictionary<string, string>());
        }

        #endregion

        #region Columns

        /// <summary>
        /// Fills the table of columns the user may show or hide from the first band: from the view
        /// as the grid shows it, or, when asked, with every column shown.
        /// </summary>
        public void CreateDTController(bool allVisible = false)
        {
            DataTable table = new DataTable("Columns");
            table.Columns.Add("Key", typeof(string));
            table.Columns.Add("Caption", typeof(string));
            table.Columns.Add("Visible", typeof(bool));
            if (_Grid.DisplayLayout.Bands.Count > 0)
            {
                foreach (UltraGridColumn column in _Grid.DisplayLayout.Bands[0].Columns)
                {
                    if (HiddenColumns != null && HiddenColumns.Contains(column.Key))
                        continue;
                    if (_ChooserColumns != null && Array.IndexOf(_ChooserColumns, column.Key) < 0)
                        continue;
                    table.Rows.Add(column.Key, column.Header.Caption, allVisible || !column.Hidden);
                }
            }
            DtController = table;
        }

        /// <summary>True when the user chose to show the column (columns not offered count as shown).</summary>
        public bool CheckDTControllerVisState(string key)
        {
            if (DtController == null)
                CreateDTController();
            foreach (DataRow row in DtController.Rows)
                if ((string)row["Key"] == key)
                    return (bool)row["Visible"];
            return HiddenColumns == null || !HiddenColumns.Contains(key);
        }

        /// <summary>
        /// Lets the user choose the columns shown, then shows them and keeps the view.
        /// </summary>
        public void Show()
        {
            if (DtController == null)
                CreateDTController();
            using (Form form = new FormZBase())
            {
                form.Text = "Налаштування колонок";
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (DataRow row in DtController.Rows)
                    list.Items.Add(String.IsNullOrEmpty(row["Caption"] as string) ? row["Key"] : row["Caption"], (bool)row["Visible"]);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(Globals.MainForm) != DialogResult.OK)
                    return;
                for (int i = 0; i < DtController.Rows.Count; i++)
                {
                    bool visible = list.GetItemChecked(i);
                    DtController.Rows[i]["Visible"] = visible;
                    _Grid.DisplayLayout.Bands[0].Columns[(string)DtController.Rows[i]["Key"]].Hidden = !visible;
                }
            }
            SaveView();
        }

        /// <summary>Hides the columns whose captions have no Cyrillic letter, the names of the data.</summary>
        public void HideLatinCaptions()
        {
            foreach (UltraGridColumn column in _Grid.DisplayLayout.Bands[0].Columns)
                if (!column.Header.Caption.Any(c => c >= '\u0400' && c <= '\u04FF'))
                    column.Hidden = true;
        }

        /// <summary>Hides the columns whose captions were never set.</summary>
        public void HideColumnUnsetCaptions()
        {
            HideSystemColCaptions(_Grid.DisplayLayout.Bands[0]);
        }

        /// <summary>Hides the columns of the band whose captions are empty or the names of the data.</summary>
        public static void HideSystemColCaptions(UltraGridBand band)
        {
            foreach (UltraGridColumn column in band.Columns)
                if (String.IsNullOrEmpty(column.Header.Caption) || column.Header.Caption == column.Key)
                    column.Hidden = true;
        }

        /// <summary>
        /// Hides the columns without any value in the rows (among those given, or those shown), when
        /// the view allows and asks for it.
        /// </summary>
        public void DoHideEmptyColumns(List<string> visibleKeys = null)
        {
            if (!AllowHideEmptyColumns || !HideEmptyColumns)
                return;
            foreach (UltraGridColumn column in _Grid.DisplayLayout.Bands[0].Columns)
            {
                if (visibleKeys != null ? !visibleKeys.Contains(column.Key) : column.Hidden)
                    continue;
                bool empty = true;
                foreach (UltraGridRow row in _Grid.Rows)
                {
                    object value = row.Cells[column.Key].Value;
                    if (value != null && value != DBNull.Value && Convert.ToString(value).Length > 0)
                    {
                        empty = false;
                        break;
                    }
                }
                column.Hidden = empty;
            }
        }

        /// <summary>Remembers the widths of the columns as they are now.</summary>
        public void StoreColumnsWithChangedWidth()
        {
            _StoredWidths = new Dictionary<string, int>();
            foreach (UltraGridColumn column in _Grid.DisplayLayout.Bands[0].Columns)
                _StoredWidths[column.Key] = column.Width;
        }

        /// <summary>Forgets the widths remembered.</summary>
        public void SkipRowsWithChangedWidth()
        {
            _StoredWidths = null;
        }

        /// <summary>Lets the user change the rows, or not.</summary>
        public void SetReadOnly(bool readOnly)
        {
            UltraGridOverride over = _Grid.DisplayLayout.Override;
            over.AllowUpdate = readOnly ? DefaultableBoolean.False : DefaultableBoolean.True;
            over.AllowDelete = readOnly ? DefaultableBoolean.False : DefaultableBoolean.True;
        }

        #endregion

        #region Filter

        private bool IsFilterRowOn
        {
            get { return _Grid.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True; }
        }

        public void FilterOn()
        {
            SetFilerRowEnabled(true);
        }

        /// <summary>
        /// Turns the filter row on; the main window's filter buttons follow it only for a grid in a tab page of
        /// the main window, not for one in a dialog.
        /// </summary>
        public void FilterOn(bool isTabControlPage)
        {
            bool canEnable = CanEnableMainWindowButtons;
            CanEnableMainWindowButtons = isTabControlPage;
            try { FilterOn(); }
            finally { CanEnableMainWindowButtons = canEnable; }
        }

        /// <summary>
        /// Turns the filter row on as FilterOn(isTabControlPage); with clearConditions the conditions the grid holds
        /// are dropped first (the registers pass false and put back the filter they kept).
        /// </summary>
        public void FilterOn(bool isTabControlPage, bool clearConditions)
        {
            if (clearConditions)
                foreach (UltraGridBand band in _Grid.DisplayLayout.Bands)
                    band.ColumnFilters.ClearAllFilters();
            FilterOn(isTabControlPage);
        }

        /// <summary>Turns the filter row off, the main window's buttons following it as for FilterOn.</summary>
        public void FilterOff(bool isTabControlPage)
        {
            bool canEnable = CanEnableMainWindowButtons;
            CanEnableMainWindowButtons = isTabControlPage;
            try { FilterOff(); }
            finally { CanEnableMainWindowButtons = canEnable; }
        }

        /// <summary>Turns the filter row off and drops the conditions.</summary>
        public void FilterOff()
        {
            foreach (UltraGridBand band in _Grid.DisplayLayout.Bands)
                band.ColumnFilters.ClearAllFilters();
            SetFilerRowEnabled(false);
            if (RestoreMinimalWidthAfterFilter && _StoredWidths != null)
                foreach (KeyValuePair<string, int> width in _StoredWidths)
                    _Grid.DisplayLayout.Bands[0].Columns[width.Key].Width = width.Value;
        }

        public void SetFilerRowEnabled(bool enabled)
        {
            UltraGridOverride over = _Grid.DisplayLayout.Override;
            over.AllowRowFiltering = enabled ? DefaultableBoolean.True : DefaultableBoolean.False;
            over.FilterUIType = enabled ? FilterUIType.FilterRow : FilterUIType.Default;
            ActualizeFilterState();
        }

        /// <summary>Enables the main window's filter buttons as the filter row of this grid is.</summary>
        public void ActualizeFilterState()
        {
            if (CanEnableMainWindowButtons)
                SetActiveFilterOperation(!IsFilterRowOn, IsFilterRowOn);
        }

        /// <summary>Both filter buttons enabled or both disabled (an editor with no filter of its own).</summary>
        public static void SetActiveFilterOperation(bool enabled)
        {
            SetActiveFilterOperation(enabled, enabled);
        }

        /// <summary>Enables the main window's buttons that turn the filter on and off.</summary>
        public static void SetActiveFilterOperation(bool filterOnEnabled, bool filterOffEnabled)
        {
            if (Globals.MainWindow == null)
                return;
            ToolBase on = Globals.MainWindow.GetMenuItemByName(TOOL_FILTER_ON);
            ToolBase off = Globals.MainWindow.GetMenuItemByName(TOOL_FILTER_OFF);
            if (on != null)
                on.SharedProps.Enabled = filterOnEnabled;
            if (off != null)
                off.SharedProps.Enabled = filterOffEnabled;
        }

        /// <summary>The conditions of the filter of every band as XML.</summary>
        public string GetXMLFilterConfig()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("filters");
            doc.AppendChild(root);
            foreach (UltraGridBand band in _Grid.DisplayLayout.Bands)
            {
                foreach (ColumnFilter filter in band.ColumnFilters)
                {
                    if (filter.FilterConditions.Count == 0)
                        continue;
                    XmlElement column = doc.CreateElement("column");
                    column.SetAttribute("band", band.Index.ToString(CultureInfo.InvariantCulture));
                    column.SetAttribute("key", filter.Column.Key);
                    column.SetAttribute("logical", filter.LogicalOperator.ToString());
                    foreach (FilterCondition condition in filter.FilterConditions)
                    {
                        XmlElement element = doc.CreateElement("condition");
                        element.SetAttribute("op", condition.ComparisionOperator.ToString());
                        if (condition.CompareValue != null && condition.CompareValue != DBNull.Value)
                        {
                            element.SetAttribute("type", condition.CompareValue.GetType().FullName);
                            element.SetAttribute("value", Convert.ToString(condition.CompareValue, CultureInfo.InvariantCulture));
                        }
                        column.AppendChild(element);
                    }
                    root.AppendChild(column);
                }
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// Applies the conditions of a filter kept by GetXMLFilterConfig; with replace the conditions
        /// the grid has are dropped first. Conditions of columns the grid no longer has are skipped.
        /// </summary>
        public void SetFilterAccordingToConfig(string config, bool replace)
        {
            if (String.IsNullOrEmpty(config))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(config);
            if (replace)
                foreach (UltraGridBand band in _Grid.DisplayLayout.Bands)
                    band.ColumnFilters.ClearAllFilters();
            foreach (XmlElement column in doc.DocumentElement.SelectNodes("column"))
            {
                int index = int.Parse(column.GetAttribute("band"), CultureInfo.InvariantCulture);
                if (index >= _Grid.DisplayLayout.Bands.Count || !_Grid.DisplayLayout.Bands[index].Columns.Exists(column.GetAttribute("key")))
                    continue;
                ColumnFilter filter = _Grid.DisplayLayout.Bands[index].ColumnFilters[column.GetAttribute("key")];
                filter.ClearFilterConditions();
                filter.LogicalOperator = (FilterLogicalOperator)Enum.Parse(typeof(FilterLogicalOperator), column.GetAttribute("logical"));
                foreach (XmlElement condition in column.SelectNodes("condition"))
                {
                    object value = null;
                    if (condition.HasAttribute("value"))
                        value = Convert.ChangeType(condition.GetAttribute("value"), Type.GetType(condition.GetAttribute("type")) ?? typeof(string), CultureInfo.InvariantCulture);
                    filter.FilterConditions.Add((FilterComparisionOperator)Enum.Parse(typeof(FilterComparisionOperator), condition.GetAttribute("op")), value);
                }
            }
        }

        /// <summary>
        /// True when the database can apply the condition itself (comparisons and likeness), false
        /// for patterns and custom conditions that only the grid can.
        /// </summary>
        public static bool IsOperationEnabledInDb(FilterCondition condition)
        {
            switch (condition.ComparisionOperator)
            {
                case FilterComparisionOperator.Match:
                case FilterComparisionOperator.DoesNotMatch:
                case FilterComparisionOperator.Custom:
                    return false;
                default:
                    return true;
            }
        }

        #endregion

        #region Search

        /// <summary>Opens the search window over the grid.</summary>
        public void Search()
        {
            if (_SearchForm == null || _SearchForm.IsDisposed)
            {
                _SearchForm = new FormGridSearch(SearchNext, () => Find(true));
                _SearchForm.Owner = Globals.MainForm;
            }
            _SearchForm.Show();
            _SearchForm.Activate();
        }

        /// <summary>Goes to the next cell after the active one whose text matches the search.</summary>
        public void SearchNext()
        {
            if (_SearchForm == null || _SearchForm.IsDisposed)
                Search();
            else
                Find(false);
        }

        private void Find(bool fromStart)
        {
            string text = _SearchForm.SearchText;
            if (String.IsNullOrEmpty(text))
                return;
            List<UltraGridCell> cells = new List<UltraGridCell>();
            foreach (UltraGridRow row in _Grid.Rows)
            {
                if (row.HiddenResolved)
                    continue;
                foreach (UltraGridColumn column in row.Band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition))
                    cells.Add(row.Cells[column.Key]);
            }
            int start = fromStart || _LastFound == null ? 0 : cells.IndexOf(_LastFound) + 1;
            for (int i = start; i < cells.Count; i++)
            {
                if (Matches(cells[i].Text, text))
                {
                    _LastFound = cells[i];
                    _Grid.ActiveRow = cells[i].Row;
                    _Grid.ActiveCell = cells[i];
                    return;
                }
            }
            _LastFound = null;
            MsgBox.Show(_SearchForm, start == 0 ? "Пошук не дав результатів." : "Досягнуто кінця списку.", Globals.PrgName, MessageBoxButtons.OK);
        }

        private bool Matches(string value, string text)
        {
            StringComparison comparison = _SearchForm.MachCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            if (value == null)
                return false;
            return _SearchForm.WholeMatch ? String.Equals(value.Trim(), text.Trim(), comparison) : value.IndexOf(text, comparison) >= 0;
        }

        #endregion

        #region Selection

        /// <summary>
        /// The data rows the user selected, or the active one when none is; with child rows, the rows
        /// of the child bands of those too.
        /// </summary>
        public static UltraGridRow[] GetSelectedRows(UltraGrid grid, bool withChildRows = false)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in grid.Selected.Rows)
                AddRow(rows, row, withChildRows);
            if (rows.Count == 0 && grid.ActiveRow != null)
                AddRow(rows, grid.ActiveRow, withChildRows);
            return rows.ToArray();
        }

        private static void AddRow(List<UltraGridRow> rows, UltraGridRow row, bool withChildRows)
        {
            if (row.IsDataRow && !rows.Contains(row))
                rows.Add(row);
            if (withChildRows)
                foreach (UltraGridChildBand band in row.ChildBands)
                    foreach (UltraGridRow child in band.Rows)
                        AddRow(rows, child, true);
        }

        /// <summary>Does the work for each selected row (the active one when none is).</summary>
        public static void ForEachSelectedRow(UltraGrid grid, Action<UltraGridRow> action)
        {
            foreach (UltraGridRow row in GetSelectedRows(grid))
                action(row);
        }

        /// <summary>Does the work for each selected row (the active one when none is) while the work answers true.</summary>
        public static void ForEachSelectedRow(UltraGrid grid, Func<UltraGridRow, bool> action)
        {
            foreach (UltraGridRow row in GetSelectedRows(grid))
            {
                if (!action(row))
                    break;
            }
        }

        /// <summary>Makes the row the only selected and the active one.</summary>
        public static void SetSelectedRow(UltraGrid grid, UltraGridRow row)
        {
            grid.Selected.Rows.Clear();
            if (row == null)
                return;
            row.Selected = true;
            grid.ActiveRow = row;
        }

        #endregion
    }
}
