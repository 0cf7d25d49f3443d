/*
 * Shows reference books as a tab: a left explorer bar lists the books by group, and the grid on
 * the right shows the rows of the chosen book. Activating a book loads its table from the IRefBook
 * service. A hierarchical book is reshaped into a DataSet with one table per level, and columns
 * are then laid out from the extended properties on the table and its columns. Add, copy, edit and
 * delete go through the EditSpr dialog and are sent to the service before local changes are
 * accepted. Toolbar buttons on the main window are set from the table's dtreadonly and notdel
 * flags, then narrowed by the user's access rights. Run reuses an instance that is already among
 * the window's tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Common;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix.Spr.Export;
using EvreTix.Spr.Import;
using EvreTix.Utl;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ETtn;
using EvreTix.Properties;
using Infragistics.Win.UltraWinListView;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Kept out of the designer and toolbox, since the constructor needs a main window and a
    /// subsystem.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class UCRefBookList : UserControl, ITabUserControl2
    {
        /// <summary>
        /// The one binding source between the loaded book and the grid. Its DataSource is a
        /// DataTable for a flat book and a DataSet for a multi-level one, and its ListChanged event
        /// sets the toolbar buttons.
        /// </summary>
        private BindingSource dtbindingSource;

        /// <summary>
        /// Key of the grid column last used by the text filter, reused when the filter text changes
        /// while no cell is active.
        /// </summary>
        private string columnName;

        /// <summary>
        /// Wraps dgvDict for the search commands and for switching the filter row on and off.
        /// </summary>
        private GridController _GridCtrl;
        /// <summary>
        /// Whether add, copy and edit may be enabled for the current book. It is set from the
        /// dtreadonly flag when a book loads, and UpdateMenu and the double-click handler read it
        /// again later.
        /// </summary>
        bool isVisibleTool = true;
        /// <summary>
        /// Same as isVisibleTool but for delete. The table's notdel flag can also clear it.
        /// </summary>
        bool isVisibleDelTool = true;
        /// <summary>
        /// Subsystem the tab was built for. It chooses the caption and the explorer group opened on
        /// load.
        /// </summary>
        private SubSystems _SubSystems;

        /// <summary>
        /// Main window passed to the constructor. It supplies colors and layout width, and
        /// UpdateAccessButtonTool uses it. Most other button lookups go through
        /// Client.Globals.MainWindow.
        /// </summary>
        private IMainWindow _MainWindow;
        /// <summary>
        /// Subsystem color, applied to the left panel and to the thin label strip above the grid.
        /// </summary>
        System.Drawing.Color _BackColor = System.Drawing.Color.White;

        private IContainer components;
        private UltraExplorerBar ubLeft;
        private UltraGrid dgvDict;
        private ZvitColorPanel zvitColorPanel1;
        private Panel panel1;
        private ZvitColorLabel zvitColorLabel1;

        /// <summary>
        /// InitializeComponent must run first, because the lines after it set properties on the
        /// controls it creates. ListChanged is attached before the grid is bound, so the first data
        /// load already updates the toolbar.
        /// </summary>
        public UCRefBookList(IMainWindow w, SubSystems subSystems)
        {
            _MainWindow = w;
            _SubSystems = subSystems;
            InitializeComponent();
            _BackColor = _MainWindow.GetSubSysColor(subSystems);
            zvitColorPanel1.Width = _MainWindow.GetLeftPartWidth();
            zvitColorPanel1.BackColor = zvitColorLabel1.Appearance.BackColor = _BackColor;
            dtbindingSource = new BindingSource();
            dtbindingSource.ListChanged += new ListChangedEventHandler(dtbindingSource_ListChanged);
            this.columnName = string.Empty;
            ubLeft.CreationFilter = new ExplorerBarCrtFltr(0, Color.Red, 28);
            this.dgvDict.DataSource = this.dtbindingSource;
            // GridController is created after the grid is bound to the binding source it will
            // filter and search.
            _GridCtrl = new GridController(this.dgvDict);
        }

        /// <summary>
        /// Recomputes the edit buttons whenever the bound list changes, whether by a reload, an
        /// added or deleted row or a reset.
        /// </summary>
        private void dtbindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A DataSet source, used for a multi-level book, counts as read-only. A DataTable is
            // read-only only when its dtreadonly extended property converts to true.
            bool readOnly = (dtbindingSource.DataSource != null) && (dtbindingSource.DataSource is DataSet);
            if ((dtbindingSource.DataSource != null) && (dtbindingSource.DataSource is DataTable) &&
                (dtbindingSource.DataSource as DataTable).ExtendedProperties.Contains("dtreadonly"))
                readOnly = Convert.ToBoolean((dtbindingSource.DataSource as DataTable).ExtendedProperties["dtreadonly"]);

            if (readOnly)
            {
                // выставление доступности для редактирования
                ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                if (bt != null) bt.SharedProps.Enabled = false;
                bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                if (bt != null) bt.SharedProps.Enabled = false;
                bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                if (bt != null) bt.SharedProps.Enabled = false;
                bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
                if (bt != null) bt.SharedProps.Enabled = false;
            }
            else
            {
                // An empty list still leaves add enabled further down, but it disables edit,
                // delete and copy, which all need a current row.
                if (dtbindingSource.List.Count == 0)
                {
                    ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (bt != null) bt.SharedProps.Enabled = false;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (bt != null) bt.SharedProps.Enabled = false;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (bt != null) bt.SharedProps.Enabled = false;
                }
                else
                {
                    ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (bt != null) bt.SharedProps.Enabled = true;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (bt != null) bt.SharedProps.Enabled = true;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    // Delete follows notdel on the table. For example, notdel "True" gives Enabled
                    // false, and a table without the property keeps delete enabled.
                    if (bt != null)
                        if ((dtbindingSource.DataSource != null) &&
                            (dtbindingSource.DataSource as DataTable).ExtendedProperties.Contains("notdel"))
                            bt.SharedProps.Enabled =
                                !Convert.ToBoolean((dtbindingSource.DataSource as DataTable).ExtendedProperties["notdel"]);
                        else
                            bt.SharedProps.Enabled = true;
                    
                }
                
                // Add and export are set whether the list is empty or not. Export needs at least
                // one row.
                ButtonTool btAdd = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                if (btAdd != null) btAdd.SharedProps.Enabled = true;
                btAdd = _MainWindow.GetButtonToolByName("export");
                if (btAdd != null) btAdd.SharedProps.Enabled = (dtbindingSource.Count != 0);
            }

            // Runs last, so the access check can only disable or hide the buttons enabled above
            // and never turns a disabled one back on.
            UpdateAccessButtonTool();
        }

        /// <summary>
        /// The tab holds nothing unsaved, so closing it is never refused.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Caption follows the subsystem given at construction. The setter ignores any value
        /// assigned to it.
        /// </summary>
        public string Caption
        {
            get
            {
                if (_SubSystems==SubSystems.ETTN) return ETtnRes.DictTitle;
                return "Загальні довідники";
            }
            set
            {
            }
        }

        /// <summary>
        /// Call to show user control
        /// there is only one isntance off user control of this type of form
        /// all change updates to one source
        /// </summary>
        public static void Run(IMainWindow w, Dictionary<string, object> prms)
        {
            UserControl uc = null;
            // The subsystem parameter is parsed as an enum name. A missing key, or a value that
            // fails to parse, leaves REFERENCES.
            SubSystems subSystem = SubSystems.REFERENCES;
            try
            {
                object subSys;
                if (prms.TryGetValue("subsystem", out subSys))
                    subSystem = (SubSystems)Enum.Parse(typeof(SubSystems), subSys.ToString());
                else subSystem = SubSystems.REFERENCES;
            }
            catch
            {
                subSystem = SubSystems.REFERENCES;
            }
            // An existing instance is reused even if it was built for another subsystem. Its
            // _SubSystems and caption stay as first created, and only the tab coloring below uses
            // the new subsystem.
            foreach (UserControl tuc in w.TabUserControls)
                if (tuc is UCRefBookList)
                {
                    uc = tuc;
                    break;
                }
            if (uc == null)
            {
                uc = new UCRefBookList(w, subSystem);
                // add user control object to tab pages
                w.LinkControl(uc);
            }

            // activate user control tab
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(subSystem, uc);
        }


        /// <summary>
        /// Builds the explorer bar from the service's book list. Each entry's key is the book id,
        /// and its inner dictionary supplies group, groupName, apptype and name. It then opens the
        /// group for this tab's subsystem and selects its first book.
        /// </summary>
        private void UCRefBookList_Load(object sender, EventArgs e)
        {
            Dictionary<string, Dictionary<string, string>> dict = ((IRefBook) MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))).GetZvitSprList();
            UltraExplorerBarGroup grp = new UltraExplorerBarGroup();
            foreach (KeyValuePair<string, Dictionary<string, string>> spr in dict)
            {
                // apptype must parse as a SubSysType name, and entries whose type is not ZVIT are
                // skipped.
                if ((spr.Value["group"] != null) &&
                    ((SubSysType) Enum.Parse(typeof(SubSysType), spr.Value["apptype"]) == SubSysType.ZVIT))
                {
                    {
                        // The first entry of a group creates the group and a single list view
                        // inside it. Later entries find the group by key and add to the same list.
                        // So each group container holds one control at index 0, and every row
                        // command in this class reads it from there.
                        if (!this.ubLeft.Groups.Exists(spr.Value["group"]))
                        {
                            grp = this.ubLeft.Groups.Add(spr.Value["group"], spr.Value["groupName"]);
                            UltraListView ulv = new UltraListView();
                            ulv.Name = "ulv" + spr.Value["group"].ToString();
                            ulv.Dock = DockStyle.Fill;
                            ulv.ViewSettingsList.MultiColumn = false;
                            ulv.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
                            ulv.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
                            ulv.ItemSettings.HideSelection = false;
                            ulv.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulv_ItemActivated);
                            ulv.ViewSettingsList.ImageSize = new Size(0, 0);
                            // A single column sorted ascending, so books are listed by name
                            // whatever order the service returns them in.
                            ulv.SubItemColumns.Add("MainCol");
                            ulv.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.REFERENCES, ulv);
                            grp.Container.Controls.Add(ulv);
                        }
                        else
                        {
                            grp = this.ubLeft.Groups[spr.Value["group"].ToString()];
                        }
                        // The item key is the book id as text. ulv_ItemActivated and the row
                        // commands parse it back to an int.
                        Infragistics.Win.UltraWinListView.UltraListViewItem itb =  ((UltraListView) grp.Container.Controls[0]).Items.Add(spr.Key, spr.Value["name"]);
                        itb.SubItems[0].Value = spr.Value["name"];
                    }
                }
            }
            // Maps a subsystem to the group key opened first; for example, ETTN opens dictE-TTN.
            // Other subsystems, REFERENCES among them, fall back to the first group.
            Dictionary<SubSystems, string> dictGroups = new Dictionary<SubSystems, string>
                                                            {
                                                               {SubSystems.RRO, "dictRRO"},{SubSystems.AKCIZ, "dictAkciz"} ,{SubSystems.ETTN, "dictE-TTN"} 
                                                            };
            if (dictGroups.ContainsKey(_SubSystems))
            {
                foreach(UltraExplorerBarGroup uebg in ubLeft.Groups){
                    if (uebg.Key == dictGroups[_SubSystems])
                    {
                        ubLeft.ActiveGroup = uebg;
                        ubLeft.SelectedGroup = uebg;
                        break;
                    }
                }
            }
            // Activates the first item of the chosen group. This needs at least one group holding
            // at least one item, since Groups[0] and Items[0] are indexed directly.
            if (ubLeft.ActiveGroup == null) ubLeft.ActiveGroup = ubLeft.Groups[0];
            (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem =  (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
            (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add(
                 (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
        }

        /// <summary>
        /// Loads the activated book into the grid and rebuilds its whole layout. The group-change
        /// and import handlers also call it directly to reload a book.
        /// </summary>
        void ulv_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            IRefBook refSrv = (IRefBook) MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
            string strErr = string.Empty;
            // Ignores the activation when the list already has an active item and that item is not
            // the one in the event.
            if ((ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem != null && !(ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem.Equals(e.Item)) return;
            #region
            // The column and group position handlers are detached while the data and layout
            // change. SetBandWidth reattaches them when it finishes.
            this.dgvDict.AfterColPosChanged -= new AfterColPosChangedEventHandler(this.dgvDict_AfterColPosChanged);
            this.dgvDict.AfterGroupPosChanged -= new AfterGroupPosChangedEventHandler(dgvDict_AfterGroupPosChanged);
            // The item key holds the numeric book id, so int.Parse throws on any other text.
            int sprId = int.Parse(e.Item.Key);

            DataTable dt = refSrv.GetSpr(sprId, Client.Globals.CurrentFirm, true, false, out strErr);
            BinaryFormatter binFform = new BinaryFormatter();
            binFform.Binder = new KnownTypesBinder();
            foreach (DataColumn col in dt.Columns)
            {
                if ((col.ExtendedProperties.Count > 0)
                    && col.ExtendedProperties.ContainsKey("params"))
                {
                    object _propParams = col.ExtendedProperties["params"];
                    MemoryStream _memStr = new MemoryStream(Encoding.GetEncoding(1251).GetBytes(_propParams.ToString()));
                    _memStr.Seek(0, SeekOrigin.Begin);
                    object _params = binFform.Deserialize(_memStr);
                    col.ExtendedProperties["params"] = _params;
                }
            }
            // With dtreadonly true, add, copy, edit and delete are disabled. Otherwise all four
            // are enabled and delete then follows notdel. The results are stored in isVisibleTool
            // and isVisibleDelTool for later calls to UpdateMenu.
            if (dt.ExtendedProperties.Contains("dtreadonly"))
                if (Convert.ToBoolean(dt.ExtendedProperties["dtreadonly"]))
                {
                    isVisibleTool = false;
                    isVisibleDelTool = false;
                    ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleDelTool;
                }
                else
                {
                    isVisibleTool = true;
                    isVisibleDelTool = true;
                    ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
                    if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
                    bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                    if (bt != null)
                    {
                        if (dt.ExtendedProperties.Contains("notdel"))
                            isVisibleDelTool = !Convert.ToBoolean(dt.ExtendedProperties["notdel"]);
                        bt.SharedProps.Enabled = isVisibleDelTool;
                    }
                }
            // The grid is unbound before the source is swapped, so it rebuilds its bands and
            // columns for the new table's schema.
            this.dgvDict.DataSource = null;
            dtbindingSource.DataSource = dt;
            this.dgvDict.DataSource = dtbindingSource;
            this._GridCtrl.FilterOff();
            // A book id above zero is looked up in the book config. A LevelCount above 1 turns the
            // flat table into one table per level.
            if (sprId > 0)
            {
                ZvitSprDesc sprDesc = ObjHelper.GetRefBook.GetZvitSprConfigById(sprId);
                // Example with LevelCount 3: t0 holds only the rows whose Field_Child is null,
                // while t1 and t2 hold every row. Relation parent1 links t0.Field_Parent to
                // t1.Field_Child, and parent2 links t1 to t2, giving three nested levels. The
                // false argument adds each relation without constraints, so a child with no
                // matching parent does not make the add fail.
                if (sprDesc.LevelCount > 1)
                {
                    DataSet ds = new DataSet();
                    for (int i = 0; i < sprDesc.LevelCount; i++)
                    {
                        DataTable newdt = dt.Clone();
                        if (i == 0)
                            foreach (DataRow row in dt.Select(sprDesc.Field_Child + " is null"))
                                newdt.ImportRow(row);
                        else
                            newdt.Merge(dt);
                        newdt.TableName = "t" + i.ToString();
                        ds.Tables.Add(newdt);
                        if (i > 0) ds.Relations.Add("parent" + i.ToString(), ds.Tables[i - 1].Columns[sprDesc.Field_Parent], newdt.Columns[sprDesc.Field_Child], false);
                    }
                    // The grid is bound straight to the DataSet, so each relation appears as a
                    // child band. The binding source also holds the DataSet, which makes the
                    // ListChanged handler treat the book as read-only.
                    dgvDict.DataSource = null;
                    dtbindingSource.DataSource = null;
                    dtbindingSource.DataSource = ds;
                    dgvDict.DataSource = ds;
                }
            }
            // When there are several bands, band 0 gets filtering that matches Contains and is
            // applied when an edit completes. The child bands lose their headers and filtering, so
            // they sit under the parent's columns.
            if (dgvDict.DisplayLayout.Bands.Count > 1)
            {
                UltraGridOverride UGO1 = this.dgvDict.DisplayLayout.Override;
                UGO1.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
                UGO1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                UGO1.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                UGO1.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEditComplete;


                UltraGridBand children0 = dgvDict.DisplayLayout.Bands[0];
                children0.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                children0.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEditComplete;
                for (int i = 1; i < dgvDict.DisplayLayout.Bands.Count; i++)
                {
                    UltraGridBand children = dgvDict.DisplayLayout.Bands[i];
                    children.ColHeadersVisible = false;
                    children.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                    children.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                    children.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
                    children.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
                }
                this._GridCtrl.SetFilerRowEnabled(true);
            }
            // Applies column settings to band 0 from each column's extended properties, placing
            // the columns in the table's ordinal order.
            foreach (DataColumn col in dt.Columns)
            {
                this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].Header.VisiblePosition = col.Ordinal;
                if (col.ExtendedProperties.Contains("Format"))
                    this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].Format = col.ExtendedProperties["Format"].ToString();
                // invisible hides the column in every band, because every level table is a clone
                // that shares the same columns.
                if (col.ExtendedProperties.Contains("invisible"))
                {
                    foreach (UltraGridBand band in this.dgvDict.DisplayLayout.Bands)
                    {
                        band.Columns[col.ColumnName].Hidden = true;
                    }
                }
                else
                {
                    this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].Hidden = false;
                    // With no rows, the column is auto-sized over its visible rows, which leaves
                    // mostly the header. With rows, the width is measured over at most 1000 of
                    // them: 250 rows measure 250, and 5000 rows measure 1000.
                    if (this.dgvDict.Rows.Count == 0)
                        this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                }
                if (this.dgvDict.Rows.Count > 0)
                {
                    int numrows = dt.Rows.Count < 1000 ? dt.Rows.Count : 1000;
                    int width =
                        this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].CalculateAutoResizeWidth(
                            numrows, true);
                    this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].Width = width;
                }
                // visible_as_checkbox shows the column as a check box. only_from_source_dict sets
                // the edit style and allows editing of that column's cells.
                if (col.ExtendedProperties.ContainsKey("visible_as_checkbox"))
                    this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName].Style = ColumnStyle.CheckBox;
                if (col.ExtendedProperties.ContainsKey("only_from_source_dict"))
                {
                    UltraGridColumn children2 = this.dgvDict.DisplayLayout.Bands[0].Columns[col.ColumnName];
                    children2.Style = ColumnStyle.Edit;
                    children2.CellActivation = Activation.AllowEdit;
                }
            }
            // For a multi-level book, the first visible parent column is widened by the difference
            // between band 0's pre-row-area extent and its row-cell-area extent.
            if (this.dgvDict.DisplayLayout.Bands.Count > 1)
                this.dgvDict.DisplayLayout.Bands[0].GetFirstVisibleCol(this.dgvDict.ActiveColScrollRegion, false).Width +=
                    (this.dgvDict.DisplayLayout.Bands[0].GetExtent(BandOrigin.PreRowArea) -
                    (this.dgvDict.DisplayLayout.Bands[0].GetExtent(BandOrigin.RowCellArea)));

            #endregion
            // SetBandWidth runs after all column widths are final. It copies them to the child
            // bands and reattaches the position handlers.
            SetBandWidth();
            UpdateAccessButtonTool();
        }

        /// <summary>
        /// Aligns each child band under band 0. Each child column whose key matches a parent column
        /// copies that column's hidden state, visible position and width. The handlers are detached
        /// first, so the attach in finally does not stack a second subscription.
        /// </summary>
        private void SetBandWidth()
        {
            this.dgvDict.AfterColPosChanged -= new AfterColPosChangedEventHandler(this.dgvDict_AfterColPosChanged);
            this.dgvDict.AfterGroupPosChanged -= new AfterGroupPosChangedEventHandler(dgvDict_AfterGroupPosChanged);
            System.Windows.Forms.Application.DoEvents();
            this.dgvDict.BeginUpdate();
            try
            {
                if (dgvDict.DisplayLayout.Bands.Count > 1)
                {
                    UltraGrid ctrlGrid = this.dgvDict;

                    int bandCount = ctrlGrid.DisplayLayout.Bands.Count;
                    UltraGridBand masterBand = ctrlGrid.DisplayLayout.Bands[0];

                    for (int nIndex = 1; nIndex < bandCount; nIndex++)
                    {
                        UltraGridBand childBand = ctrlGrid.DisplayLayout.Bands[nIndex];

                        // Set the child band's column hidden property to match the parent band
                        for (int i = 0; i < masterBand.Columns.Count; i++)
                        {
                            UltraGridColumn masterColumn = masterBand.Columns[i];
                            string colKey = masterColumn.Key;

                            // Only override columns that exist on both bands
                            if (childBand.Columns.Exists(colKey))
                            {
                                // Update the hidden state for the child band.
                                bool nextHidden = masterColumn.Hidden || (masterColumn.Group != null && masterColumn.Group.Hidden);
                                if (childBand.Columns[colKey].Hidden != nextHidden)
                                    childBand.Columns[colKey].Hidden =  nextHidden;
                            }
                        }

                        // The visible position counts every visible parent column. A parent column
                        // missing from the child band still uses up a slot.
                        int childVisiblePosition = 0;
                        bool firstLevelAdj = true;

                        // Retrieve the first visible column we will process
                        UltraGridColumn firstMasterColumn = masterBand.GetFirstVisibleCol(ctrlGrid.ActiveColScrollRegion, false);

                        for (UltraGridColumn nextMasterColumn = firstMasterColumn; nextMasterColumn != null; 
                            nextMasterColumn = nextMasterColumn.GetRelatedVisibleColumn(VisibleRelation.Next))
                        {
                            string colKey = nextMasterColumn.Key;

                            // Only override columns that exist on both bands
                            if (childBand.Columns.Exists(colKey))
                            {
                                UltraGridColumn childColumn = childBand.Columns[colKey];
                                childColumn.Header.VisiblePosition = childVisiblePosition;

                                
                                // Change to account for child row adjustment
                                int width = nextMasterColumn.Width;
                                // Only the first matched column is narrowed, by the band's indent
                                // times the level. Example: at level 1 with extents 40 and 20 and
                                // a first parent column 100 wide, the child gets 100 - 1*(40-20) =
                                // 80. If the first visible parent column is absent from the child,
                                // the first matched 60-wide column also takes its width: 100 + 60
                                // - 20 = 140.
                                if (firstLevelAdj)
                                {
                                    if (nextMasterColumn.Key.ToUpper()== firstMasterColumn.Key.ToUpper())
                                    {
                                        width = nextMasterColumn.Width -
                                            nIndex *(childBand.GetExtent(BandOrigin.PreRowArea) -
                                            (childBand.GetExtent(BandOrigin.RowCellArea)));
                                    }
                                    else
                                    {
                                        width = firstMasterColumn.Width + nextMasterColumn.Width - nIndex * (childBand.GetExtent(BandOrigin.PreRowArea) -
                                           (childBand.GetExtent(BandOrigin.RowCellArea)));
                                    }
                                }
                                // A width of zero or less, as when a narrow column sits at a deep
                                // level, falls back to the parent column's MinWidth.
                                if (width <= 0) width = nextMasterColumn.MinWidth;
                                if (childColumn.Width != width)
                                    childColumn.Width = width;
                                firstLevelAdj = false;
                            }
                            childVisiblePosition += 1;
                        }
                    }
                }
            }
            finally
            {
                // EndUpdate and the reattachment run in finally, so an exception during the layout
                // neither leaves the grid suspended nor leaves the handlers detached.
                this.dgvDict.EndUpdate();
                this.dgvDict.AfterColPosChanged += new AfterColPosChangedEventHandler(this.dgvDict_AfterColPosChanged);
                this.dgvDict.AfterGroupPosChanged += new AfterGroupPosChangedEventHandler(dgvDict_AfterGroupPosChanged);
            }
        }

        /// <summary>
        /// Moving a group or column in band 0 realigns the child bands to match.
        /// </summary>
        void dgvDict_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            this.SetBandWidth();
        }

        private void dgvDict_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            this.SetBandWidth();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            this.DeleteRow();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteRow();
        }

        /// <summary>
        /// Deletes the selected rows on the service and in the grid. It needs an active row and a
        /// non-empty selection, and it asks for confirmation before deleting.
        /// </summary>
        private void DeleteRow()
        {
            if ((this.dgvDict.ActiveRow == null) || (this.dgvDict.Selected.Rows.Count == 0)) return;
            if (MsgBox.Show("Ви дійсно бажаєте видалити виділені записи?",
                Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                return;
            IRefBook refSrv =
                (IRefBook)
                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
            int i = 0;
            // i stays 0, so each pass works on the first selected row. It deletes the record on
            // the service by the book's primary key field, then removes the grid row, which drops
            // it from the selection. The loop ends when the selection is empty.
            while (dgvDict.Selected.Rows.Count != 0)
            {
                #region
                int sprId = Convert.ToInt32(((UltraListView)ubLeft.ActiveGroup.Container.Controls[0]).ActiveItem.Key);
                string code = dgvDict.Selected.Rows[i].Cells[ObjHelper.GetRefBook.GetZvitSprConfigById(sprId).PrimaryKeyField].Value.ToString(); // the book's key (HBTAXINSP's NUM)
                refSrv.DeleteRow(Client.Globals.CurrentFirm, code, sprId);
                // Delete(false) skips the grid's own prompt, since the user has already confirmed
                // above.
                dgvDict.Selected.Rows[i].Delete(false);
                #endregion
            }
            // On a flat table the deletions are accepted, so they do not appear in a later
            // GetChanges. With a DataSet source nothing is accepted.
            DataTable dtChanges = this.dtbindingSource.DataSource as DataTable;
            if (dtChanges != null) dtChanges.AcceptChanges();
        }

        /// <summary>
        /// AddNew creates a pending row that the dialog fills in. After OK it is added to the table
        /// and sent to the service. On cancel, or on a unique-field clash, the current row of the
        /// binding source is deleted instead.
        /// </summary>
        private void InsertRow()
        {
            DataRow curDr = ((DataRowView) this.dtbindingSource.AddNew()).Row;
            EditSpr form = new EditSpr(true, null, true);
            int sprId = Convert.ToInt32(((UltraListView)ubLeft.ActiveGroup.Container.Controls[0]).ActiveItem.Key);
            form.LoadForm(curDr, sprId);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                IRefBook refSrv =
                    (IRefBook)
                    MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
                bool coded = curDr.Table.Columns.Contains("CODE"); // a book keyed by the code the user types (HBTAXINSP's NUM) has none
                // -1 is a placeholder CODE until the service returns the real code, which then
                // replaces it.
                if (coded)
                    curDr["CODE"] = -1;
                try
                {
                    // Adding the row can throw ConstraintException on a unique column. GetChanges
                    // then sends only the rows added or changed since the last AcceptChanges.
                    curDr.Table.Rows.Add(curDr);
                    long code = refSrv.InsertRow(sprId, curDr.Table.GetChanges(), Client.Globals.CurrentFirm);
                    if (coded)
                        curDr["CODE"] = code;
                    curDr.Table.AcceptChanges();
                }
                catch (ConstraintException)
                {
                    #region
                    MsgBox.Show("Одне із полів повинно бути унікальним",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((DataRowView)this.dtbindingSource.Current).Delete();
                    #endregion
                }
            }
            else ((DataRowView)this.dtbindingSource.Current).Delete();
            this.dgvDict.Refresh();
        }

        /// <summary>
        /// edit true requires edit access and opens the dialog in edit mode. edit false requires
        /// view access and opens it for viewing.
        /// </summary>
        private void UpdateRow(bool edit)
        {
            if (edit && (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EDIT_TYPE)))
                return;
            if (!edit && (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_VIEW_TYPE)))
                return;

            if (this.dtbindingSource.Current != null)
            {
                #region
                DataRow dr = null;
                // A flat book gives a DataRowView as Current. Otherwise the active grid row's list
                // object is used. If neither holds a DataRowView, nothing opens.
                if (dtbindingSource.Current is DataRowView)
                    dr = ((DataRowView)this.dtbindingSource.Current).Row;
                else if ((dgvDict.ActiveRow !=null)&&(dgvDict.ActiveRow.ListObject is DataRowView))
                    dr =((DataRowView) dgvDict.ActiveRow.ListObject).Row;
                else dr = null;
                if (dr == null)
                    return;
                int sprId = Convert.ToInt32(((UltraListView)ubLeft.ActiveGroup.Container.Controls[0]).ActiveItem.Key);
                string code = dr[ObjHelper.GetRefBook.GetZvitSprConfigById(sprId).PrimaryKeyField].ToString(); // the book's key (HBTAXINSP's NUM)
                // code was read before the dialog opens, so the update targets the stored record
                // even if the dialog changes the key field.
                EditSpr form = new EditSpr(false, null, edit);
                form.LoadForm(dr, sprId);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    IRefBook refSrv =
                    (IRefBook)
                    MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
                    // GetChanges sends only the modified rows, and AcceptChanges then marks them
                    // unchanged.
                    refSrv.UpdateRow(Client.Globals.CurrentFirm, code, sprId, dr.Table.GetChanges());
                    dr.Table.AcceptChanges();
                }
                this.dgvDict.Refresh();
                #endregion
            }
        }

        /// <summary>
        /// Copies every column value of the current row into a new pending row, then follows the
        /// insert path. CODE becomes -1 until the service returns the new code. A unique-field
        /// clash or a cancel deletes the current row of the binding source.
        /// </summary>
        private void CopyRow()
        {
            if (this.dtbindingSource.Current != null)
            {
                #region
                DataRow dr = ((DataRowView)this.dtbindingSource.Current).Row;
                DataRow newRow = ((DataRowView)this.dtbindingSource.AddNew()).Row;
                foreach (DataColumn col in dr.Table.Columns)
                    newRow[col] = dr[col];
                int sprId = Convert.ToInt32(((UltraListView)ubLeft.ActiveGroup.Container.Controls[0]).ActiveItem.Key);
                EditSpr form = new EditSpr(false, null, true);
                form.LoadForm(newRow, sprId);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    IRefBook refSrv =
                    (IRefBook)
                    MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
                    newRow["CODE"] = -1;
                    try
                    {
                        newRow.Table.Rows.Add(newRow);
                        newRow["CODE"] = refSrv.InsertRow(sprId, newRow.Table.GetChanges(), Client.Globals.CurrentFirm);
                        newRow.Table.AcceptChanges();
                    }
                    catch (ConstraintException)
                    {
                        #region
                        MsgBox.Show("Одне із полів повинно бути унікальним",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((DataRowView)this.dtbindingSource.Current).Delete();
                        #endregion
                    }
                }
                else ((DataRowView)this.dtbindingSource.Current).Delete();
                this.dgvDict.Refresh();
                #endregion
            }
        }

        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertRow();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            this.InsertRow();
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.UpdateRow(true);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateRow(true);
        }

        /// <summary>
        /// Filters the binding source by substring on one column. Empty text clears the filter. An
        /// active cell chooses the column and stores it, and otherwise the stored column is used.
        /// Example: column NAME with text 50% gives Convert(NAME, 'System.String') LIKE '%50[%]%'.
        /// </summary>
        private void toolStripTxtFilter_TextChanged(object sender, EventArgs e)
        {
            ToolStripTextBox txt = sender as ToolStripTextBox;

            if (txt != null && string.IsNullOrEmpty(txt.Text))
            {
                dtbindingSource.Filter = string.Empty;
            }
            else if (this.dgvDict.ActiveCell != null)
            {
                this.columnName = this.dgvDict.ActiveCell.Column.Key;
                this.dtbindingSource.Filter = string.Format("Convert({0}, 'System.String') LIKE '%{1}%'", this.columnName, EscapeLikeValue(txt.Text));
            }
            else if (!string.IsNullOrEmpty(this.columnName))
            {
                this.dtbindingSource.Filter = string.Format("Convert({0}, 'System.String') LIKE '%{1}%'", this.columnName, EscapeLikeValue(txt.Text));
            }
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE pattern. [, ], * and % are each wrapped in brackets,
        /// and a single quote is doubled; for example, O'Ne*l becomes O''Ne[*]l.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Switching groups loads the new group's first book and makes that book the selected and
        /// active item. An empty group leaves the grid as it was.
        /// </summary>
        private void ubLeft_SelectedGroupChanged(object sender, GroupEventArgs e)
        {
            if ((e.Group.Container.Controls[0] as UltraListView).Items.Count != 0)
            {
                ulv_ItemActivated(sender, 
                    new ItemActivatedEventArgs((e.Group.Container.Controls[0] as UltraListView).Items[0]));
                (e.Group.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                (e.Group.Container.Controls[0] as UltraListView).SelectedItems.Add(
                    (e.Group.Container.Controls[0] as UltraListView).Items[0]);
                (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = 
                    (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
            }
        }

        public void RefreshView()
        {
        }

        /// <summary>
        /// Exits the whole application, not only this tab.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void dlmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.GetMailer().Receive(false);
        }

        /// <summary>
        /// Reapplies the button states stored at the last book load and refreshes the filter
        /// buttons. XML export and import are visible only when Client.Globals.InZvit is set.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
            bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
            bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (bt != null) bt.SharedProps.Enabled = isVisibleTool;
            bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (bt != null) bt.SharedProps.Enabled = isVisibleDelTool;
            bt = Client.Globals.MainWindow.GetButtonToolByName("exportXML");
            if (bt != null)
            {
                bt.SharedProps.Visible = Client.Globals.InZvit;
            }
            bt = Client.Globals.MainWindow.GetButtonToolByName("importXML");
            if (bt != null)
            {
                bt.SharedProps.Visible = Client.Globals.InZvit;
                bt.SharedProps.Caption = "Імпорт XML";
            }
            _GridCtrl.ActualizeFilterState();
            UpdateAccessButtonTool();
        }
        public void find_Execute(ToolBase tool)
        {
            _GridCtrl.Search();
        }
        public void find_next_Execute(ToolBase tool)
        {
            _GridCtrl.SearchNext();
        }
        /// <summary>
        /// Add and copy both require SPR_ADD_TYPE access.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_ADD_TYPE))
                return;
            this.tsbAdd_Click(null, null);
        }
        public void copy_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_ADD_TYPE))
                return;
            this.CopyRow();
        }
        /// <summary>
        /// edit_rec opens the dialog in edit mode, and edit opens it for viewing. UpdateRow checks
        /// the matching access in each case.
        /// </summary>
        public void edit_rec_Execute(ToolBase tool)
        {
            this.tsbUpdate_Click(null, null);
        }
        public void edit_Execute(ToolBase tool)
        {
            this.UpdateRow(false);
        }

        /// <summary>
        /// Delete requires SPR_DEL_TYPE access, and DeleteRow still asks for confirmation.
        /// </summary>
        public void del_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_DEL_TYPE))
                return;
            this.tsbDelete_Click(null, null);
        }

        /// <summary>
        /// When the book has a NAME column, the filter row is shown and NAME matches with Contains
        /// by default.
        /// </summary>
        public void filter_on_Execute(ToolBase tool)
        {
            if (dgvDict.DisplayLayout.Bands[0].Columns.Exists("NAME"))
            {
                dgvDict.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                dgvDict.DisplayLayout.Bands[0].ColumnFilters["NAME"].Column.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            }
            this._GridCtrl.FilterOn();
        }

        public void filter_off_Execute(ToolBase tool)
        {
            dgvDict.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
            this._GridCtrl.FilterOff();
        }

        /// <summary>
        /// A double-click opens the dialog for editing when the book is not read-only and the user
        /// has edit access. Otherwise it opens the dialog for viewing.
        /// </summary>
        private void dgvDictionary_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.UpdateRow(isVisibleTool && SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EDIT_TYPE, false));
        }

        /// <summary>
        /// After the import dialog closes, the active book is reloaded so the grid shows the
        /// imported rows.
        /// </summary>
        void import_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_IMPORT_TYPE))
                return;

            FormImportSpr.CallFormImportSpr();
            if ((ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count != 0)
            {
                ulv_ItemActivated(null,
                    new ItemActivatedEventArgs((ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem));
            }
        }

        /// <summary>
        /// Passes the active book's id, as text, to the export form.
        /// </summary>
        void export_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EXPORT_TYPE))
                return;
            if (ubLeft.ActiveGroup != null)
                FormExportSpr.CallFormExportSpr(
                    (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem.Key);
        }

        /// <summary>
        /// Writes the active book's full table from the service to TableName.XML in a folder the
        /// user picks. The folder is stored under EXPORT_DIR for next time.
        /// </summary>
        public void exportXML_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EXPORT_TYPE))
                return;
            if (ubLeft.ActiveGroup != null)
            {
                if ((ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem == null) return;
                using (
                    FolderBrowserDialog fbd =
                        new FolderBrowserDialog()
                        )
                {
                    fbd.SelectedPath = LoadParam("EXPORT_DIR");
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        SaveParam("EXPORT_DIR", fbd.SelectedPath);
                        object ob = null;
                        try
                        {
                            ob = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
                            (ob as UserControl).Refresh();
                            string sprId = (ubLeft.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem.Key;
                            DataTable dt = null;

                            ZvitSprDesc descs = ObjHelper.GetRefBook.GetZvitSprConfigById(Convert.ToInt32(sprId));
                            string tbl = descs.TableNameDictionary;

                            // A book with an org field is exported only for the current firm.
                            // Otherwise the whole table is written.
                            if (!string.IsNullOrEmpty(descs.Field_ORG))
                                dt = ObjHelper.GetRefBook.GetSprTable(tbl, descs.Field_ORG, Client.Globals.CurrentFirm);
                            else
                                dt = ObjHelper.GetRefBook.GetSprTable(tbl);
                            string strpath = Path.Combine(fbd.SelectedPath, tbl + ".XML");
                            // WriteSchema stores the column definitions with the data, so ReadXml
                            // in importXML_Execute can rebuild the table from the file alone.
                            dt.WriteXml(strpath, XmlWriteMode.WriteSchema);
                            MsgBox.Show("Експортовано - " + strpath, Client.Globals.PrgName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        }
                        catch (Exception err)
                        {
                            MsgBox.Show("Не вдалося виконати експорт довідника." + Environment.NewLine + err.Message,
                               Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            if (ob != null) Client.Globals.MainWindow.HideWait(ob);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a table from an XML file and passes it to the service's import. Its folder is
        /// stored under IMPORT_DIR.
        /// </summary>
        public void importXML_Execute(ToolBase tool)
        {
            int nImport = 0;
            int nError = 0;
            if (!SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_IMPORT_TYPE))
                return;
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.InitialDirectory = LoadParam("IMPORT_DIR");
                fd.Filter = "DBF файли (*.xml)|*.xml";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    SaveParam("IMPORT_DIR", Path.GetDirectoryName(fd.FileName));
                    object ob = null;
                    try
                    {
                        ob = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
                        (ob as UserControl).Refresh();
                        DataTable dt = new DataTable();
                        XmlReaderSettings xmlSettings = new XmlReaderSettings();
                        // The reader refuses DTDs and resolves no external resources while loading
                        // the file.
                        xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                        xmlSettings.XmlResolver = null;
                        using (XmlReader xmlReader = XmlReader.Create(fd.FileName, xmlSettings))
                            dt.ReadXml(xmlReader);
                        // Rows are imported under the table name stored in the file. For example,
                        // 10 imported and 2 failed gives a message with a second line reporting 2
                        // failed records, and no failures shows the count alone.
                        ObjHelper.GetRefBook.ImportFromDBF(dt, dt.TableName, true, Client.Globals.CurrentFirm, out nImport, out nError);
                        MsgBox.Show(string.Format("Імпортовано записів: {0}  {1}", nImport
                        , (nError > 0)? Environment.NewLine +"Не вдалося імпортувати - " + nError + " записів": string.Empty)
                        , Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception err)
                    {
                        MsgBox.Show("Не вдалося виконати імпорт довідника." + Environment.NewLine + err.Message,
                            Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        if (ob != null) Client.Globals.MainWindow.HideWait(ob);
                    }
                }
            }
        }

        /// <summary>
        /// Narrows the buttons by access rights. Only a button that is currently enabled is
        /// checked, and both its Enabled and Visible are set to the access result. A button already
        /// disabled keeps its state.
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            if (_MainWindow == null) return;

            ButtonTool bt = null;
            bt = _MainWindow.GetButtonToolByName("add_rec");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_ADD_TYPE,
                                                                  false);
            bt = _MainWindow.GetButtonToolByName("copy");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_ADD_TYPE,
                                                                  false);
            bt = _MainWindow.GetButtonToolByName("edit_rec");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EDIT_TYPE,
                                                                  false);
            bt = _MainWindow.GetButtonToolByName("del_rec");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_DEL_TYPE,
                                                                  false);
            // export
            bt = _MainWindow.GetButtonToolByName("export");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_EXPORT_TYPE,
                                                                  false);
            // import
            bt = _MainWindow.GetButtonToolByName("import");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_IMPORT_TYPE,
                                                                  false);
            bt = _MainWindow.GetButtonToolByName("edit");
            if ((bt != null) && bt.SharedProps.Enabled)
                bt.SharedProps.Enabled = bt.SharedProps.Visible =
                                         SubSystemAccess.IsAccess(SubSystems.REFERENCES, SettingsType.SPR_VIEW_TYPE,
                                                                  false);
        }

        /// <summary>
        /// Stores one value in the user config section named after this class. Any failure is
        /// swallowed, so a remembered folder may simply not persist.
        /// </summary>
        private void SaveParam(string name, string value)
        {
            try
            {
                Dictionary<string, string> userConfig = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.SetParam(userConfig, name, value);
                UserConfig.SaveConfig(this.GetType().Name, userConfig);
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Reads one value from the same config section. It returns string.Empty when the read
        /// throws.
        /// </summary>
        private string LoadParam(string name)
        {
            string ret = string.Empty;
            try
            {
                Dictionary<string, string> userConfig = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.GetParam(userConfig, name, out ret);
            }
            catch
            {
            }
            return ret;
        }

        private void dgvDict_AfterRowExpanded(object sender, RowEventArgs e)
        {
            UltraGridRow childRow = e.Row.GetChild(ChildRow.First);
            while (childRow!=null)
            {
                if (!childRow.HasChild())
                {
                    childRow.ExpandAll();
                }
                childRow = childRow.GetSibling(SiblingRow.Next);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the explorer bar sits in a left color panel, and the grid fills the
        /// right panel under a 6-pixel color strip. The grid allows no in-place add, delete or
        /// update, so every change goes through EditSpr, and clicking a cell selects the whole row.
        /// Load fills the books, and group changes reload the grid.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ubLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.dgvDict = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ubLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDict)).BeginInit();
            this.zvitColorPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // ubLeft
            this.ubLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ubLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ubLeft.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            this.ubLeft.Location = new System.Drawing.Point(6, 6);
            this.ubLeft.Name = "ubLeft";
            this.ubLeft.ShowDefaultContextMenu = false;
            this.ubLeft.Size = new System.Drawing.Size(188, 522);
            this.ubLeft.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ubLeft.TabIndex = 6;
            this.ubLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ubLeft.SelectedGroupChanged += new Infragistics.Win.UltraWinExplorerBar.SelectedGroupChangedEventHandler(this.ubLeft_SelectedGroupChanged);
            // dgvDict
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgvDict.DisplayLayout.Appearance = appearance1;
            this.dgvDict.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dgvDict.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgvDict.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dgvDict.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgvDict.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dgvDict.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgvDict.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.dgvDict.DisplayLayout.MaxColScrollRegions = 1;
            this.dgvDict.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvDict.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDict.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dgvDict.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgvDict.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgvDict.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgvDict.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgvDict.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dgvDict.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgvDict.DisplayLayout.Override.CellAppearance = appearance8;
            this.dgvDict.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgvDict.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dgvDict.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dgvDict.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dgvDict.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgvDict.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dgvDict.DisplayLayout.Override.RowAppearance = appearance11;
            this.dgvDict.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.dgvDict.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgvDict.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dgvDict.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dgvDict.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgvDict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDict.Location = new System.Drawing.Point(6, 6);
            this.dgvDict.Name = "dgvDict";
            this.dgvDict.Size = new System.Drawing.Size(444, 528);
            this.dgvDict.TabIndex = 7;
            this.dgvDict.Text = "ultraGrid1";
            this.dgvDict.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgvDict_AfterRowExpanded);
            this.dgvDict.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dgvDictionary_DoubleClickRow);
            // zvitColorPanel1
            this.zvitColorPanel1.Controls.Add(this.ubLeft);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(200, 534);
            this.zvitColorPanel1.TabIndex = 8;
            // panel1
            this.panel1.Controls.Add(this.dgvDict);
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(450, 534);
            this.panel1.TabIndex = 9;
            // zvitColorLabel1
            appearance13.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance13;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(444, 6);
            this.zvitColorLabel1.TabIndex = 8;
            // UCRefBookList
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Name = "UCRefBookList";
            this.Size = new System.Drawing.Size(650, 534);
            this.Load += new System.EventHandler(this.UCRefBookList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ubLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDict)).EndInit();
            this.zvitColorPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
