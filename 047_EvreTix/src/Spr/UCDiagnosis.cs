/*
 * Shows a hierarchical dictionary fetched through IRefBook.GetSpr as a bound tree, with a hidden
 * one-row grid acting as a column filter and a text box for case-insensitive search. Three
 * datasets with the same DiagnosisDS schema share the work: dsFullTree keeps every loaded row,
 * dsGrid holds the rows the grid filters, and dsTree holds only what the tree shows. In each of
 * them, root rows sit in Tables[0] and all rows in Tables[1]. InitSpr must supply the dictionary
 * id and filters before Load, which fills dsFullTree, copies it into the other two and preselects
 * a node. A search narrows dsGrid, and each filter change then rebuilds dsTree from the surviving
 * grid rows plus their ancestors and descendants, or restores the full copy when no filter or
 * search text is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MELVILIA.Config;
using ZvitInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCDiagnosis : UserControl, IZvitSprWindow
    {
        /// <summary>
        /// Column ordinals are read once from dsTree and then used on rows of all three datasets,
        /// which works because dsTree, dsGrid and dsFullTree share one typed schema.
        /// </summary>
        private int indexCodeColumn;
        private int indexParentCodeColumn;
        private int indexRowIndexColumn;

        private const int MaxExpandSearchResultNode = 50;
        /// <summary>
        /// Switches the toolbar between the filter-on and filter-off buttons, whose keys are
        /// matched again in tbManager_ToolClick.
        /// </summary>
        private Utils _FilterMgr;
        private TreeController _treeController;
        private bool _isMultiSelect;
        private int _dictId;
        private string _dictName;
        /// <summary>
        /// Collects the dateBegin, dateEnd and filter values in the order InitSpr enumerates them,
        /// and is passed as-is to GetSpr.
        /// </summary>
        private ArrayList _arrayFilter;
        /// <summary>
        /// Preselection inputs from InitSpr: RefreshNode uses only the first element of each list,
        /// and tries the code list before the num list.
        /// </summary>
        private List<long> _codeParamList;
        private List<string> _numParamList;
        private static Dictionary<string, string> _customRes;

        public UCDiagnosis()
        {
            InitializeComponent();
            _FilterMgr = new Utils(this.tbManager, "tsbtnFilterOn", "tsbtnFilterOff");
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);

            _arrayFilter = new ArrayList();

            indexCodeColumn = dsTree.Tables[1].Columns.IndexOf("CODE");
            indexParentCodeColumn = dsTree.Tables[1].Columns.IndexOf("PARENTCODE");
            indexRowIndexColumn = dsTree.Tables[1].Columns.IndexOf("ROWINDEX");

            InitializeGrid();
            InitializeTree();
        }

        /// <summary>
        /// Positions in dsTree.Tables[1] of rows that passed the grid filter directly.
        /// InitializeDataNode paints them yellow and ExpandFirstSearchResult opens them.
        /// ClearSearchResult replaces this list rather than emptying it.
        /// </summary>
        private List<int> searchResultRowNum = new List<int>();
        /// <summary>
        /// The last applied search text, upper-cased. It starts empty, so leaving an empty search
        /// box before any search does nothing.
        /// </summary>
        private string findText = string.Empty;
        /// <summary>
        /// Pixel widths for the tree columns. The grid's ID column gets treeIdWidth + 20 = 120. The
        /// NAME width of 409 holds only until SetTreeNameSize recalculates it from the tree's
        /// actual width.
        /// </summary>
        private int treeIdWidth = 100;
        private int treeNameWidth = 409;


        private void InitializeGrid()
        {
            ultraGrid1.Visible = false;
            
            ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ultraGrid1.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["ID_CIET"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PARENT_ID_CEIT"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PARENTCODE"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["ROWINDEX"].Hidden = true;

            ultraGrid1.DisplayLayout.Bands[0].Columns["ID"].Width = treeIdWidth + 20;
            ultraGrid1.DisplayLayout.Bands[0].Columns["NAME"].Width = 0;
            ultraGrid1.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;


            ultraGrid1.DisplayLayout.Override.DefaultRowHeight = 18;
            // Height is DefaultRowHeight + 2 = 20 pixels, room for a single row, and the column
            // headers are hidden below, so only the filter row is visible.
            ultraGrid1.Size = new System.Drawing.Size(ultraGrid1.Size.Width, ultraGrid1.DisplayLayout.Override.DefaultRowHeight + 2);
            ultraGrid1.DisplayLayout.Bands[0].ColHeadersVisible = false;
            // Включаем фильтрацию
            ultraGrid1.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
            ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid1.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            // With Contains as the default operator, a fragment typed into a filter cell matches
            // anywhere in the value.
            ultraGrid1.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            //при каждом изменении строки фильтра строка начинает перестраиваться
            ultraGrid1.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;


            ultraGrid1.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;
        }

        private void InitializeTree()
        {
            // The controller is also queried by IsLastLevel to decide whether the active node may
            // be selected.
            _treeController = new TreeController(ultraTree1);
            _treeController.SetTypicalOverride();

            ultraTree1.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTree1.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;


            ultraTree1.HideSelection = false;


            // These keys must match the tree's column sets. SetTreeNameSize repeats the same list,
            // so a key added here also has to be added there.
            List<string> colSetKey = new List<string>()
            {
                "LEVEL00",
                "LEVEL00_LEVEL01",
                "LEVEL01_LEVEL01"
            };
            foreach (string key in colSetKey)
            {
                var colSet = ultraTree1.ColumnSettings.ColumnSets[key];
                colSet.Columns["CODE"].Visible = false;
                colSet.Columns["ID_CIET"].Visible = false;
                colSet.Columns["PARENT_ID_CEIT"].Visible = false;
                colSet.Columns["PARENTCODE"].Visible = false;
                colSet.Columns["ROWINDEX"].Visible = false;

                colSet.Columns["ID"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(treeIdWidth, 22);
                colSet.Columns["ID"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(treeIdWidth, 26);
                colSet.Columns["NAME"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(treeNameWidth, 22);
                colSet.Columns["NAME"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(treeNameWidth, 26);
            }
            // Overrides the NAME sizes set in the loop above with ones based on the tree's current
            // width.
            SetTreeNameSize();

            ultraTree1.Resize += new EventHandler(ultraTree1_Resize);
        }
        private void SetTreeNameSize()
        {
            List<string> colSetKey = new List<string>()
            {
                "LEVEL00",
                "LEVEL00_LEVEL01",
                "LEVEL01_LEVEL01"
            };
            foreach (string key in colSetKey)
            {
                var colSet = ultraTree1.ColumnSettings.ColumnSets[key];
                // Name width is the tree width minus the ID label width minus 30, for example 631
                // - 100 - 30 = 501. A tree narrower than 130 pixels yields a negative width.
                var width = ultraTree1.Width - colSet.Columns["ID"].LayoutInfo.PreferredLabelSize.Width - 30;
                colSet.Columns["NAME"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(width, 22);
                colSet.Columns["NAME"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(width, 26);
            }
        }

        private void ultraTree1_Resize(object sender, EventArgs e)
        {
            SetTreeNameSize();
        }

        /// <summary>
        /// Raised with null event arguments when a last-level node is double-clicked.
        /// </summary>
        public EventHandler SelectEvent { get; set; }


        public string lblDictName { get; private set; }
        public bool isEmptyDict { get; private set; }
        /// <summary>
        /// Receives true when selecting should be unavailable: the dictionary loaded empty, a
        /// search found nothing, or the active node is not on the last level.
        /// </summary>
        public HideSelectBtnHandler HideSelectEvent { get; set; }
        private string _colNumName = "NUM";

        /// <summary>
        /// Must run before Load, because RefreshData reads _dictId and _arrayFilter. Unknown keys
        /// are ignored, and calling InitSpr again appends more filters to the ones already
        /// collected.
        /// </summary>
        public void InitSpr(Dictionary<string, object> dictParam)
        {
            foreach (KeyValuePair<string, object> kvp in dictParam)
            {
                switch (kvp.Key)
                {
                    case "colNumName":
                        if (kvp.Value != null)
                            _colNumName = kvp.Value.ToString();
                        break;
                    // Convert.ToBoolean and Convert.ToInt32 turn a null value into false and 0.
                    case "isMultiSelect": _isMultiSelect = Convert.ToBoolean(kvp.Value); break;
                    case "dictID": _dictId = Convert.ToInt32(kvp.Value); break;
                    case "dictName":
                        if (kvp.Value != null)
                            _dictName = kvp.Value.ToString();
                        break;
                    case "code":
                        // A null value is accepted and skips code-based preselection. A value that
                        // is not a List<long> throws InvalidCastException.
                        _codeParamList = (List<long>)kvp.Value;
                        break;
                    case "num":
                        if (kvp.Value != null)
                            _numParamList = (List<string>)kvp.Value;
                        break;
                    case "dateBegin":
                    case "dateEnd":
                    case "filter":
                        _arrayFilter.Add(kvp.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps each column name of the active node's row to its value. This requires an active
        /// node, because GetCurrentRow returns null without one.
        /// </summary>
        public Dictionary<string, object> GetSprRecord()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            DataRow drow = GetCurrentRow();
            for (int i = 0; i < drow.Table.Columns.Count; i++)
            {
                dict.Add(drow.Table.Columns[i].ColumnName, drow[i]);
            }
            return dict;
        }

        /// <summary>
        /// Returns a list with one entry, the active node's record.
        /// </summary>
        public List<Dictionary<string, object>> GetSprRecords()
        {
            List<Dictionary<string, object>> rowsList = new List<Dictionary<string, object>>();
            rowsList.Add(GetSprRecord());
            return rowsList;
        }

        /// <summary>
        /// A node's key is its row position in dsTree.Tables[1], assigned in InitializeDataNode.
        /// After SetTreeData refills that table, keys and positions refer to the rebuilt table.
        /// </summary>
        public DataRow GetCurrentRow()
        {
            if (ultraTree1.ActiveNode != null)
                return dsTree.Tables[1].Rows[int.Parse(ultraTree1.ActiveNode.Key)];
            return null;
        }

        /// <summary>
        /// Reports whether the search box has keyboard focus.
        /// </summary>
        public bool IsFind()
        {
            if (uTE_Find.Focused)
                return true;
            return false;
        }

        private void UCDiagnosis_Load(object sender, EventArgs e)
        {
            // Data must be loaded and the pending messages handled before RefreshNode looks up
            // nodes by key, or the nodes would not exist yet.
            RefreshData();
            System.Windows.Forms.Application.DoEvents(); //Делаем паузу, чтобы браузер высечатался
            RefreshNode();
            // This call has no null check, so the host must set HideSelectEvent before the control
            // loads. Its value replaces the one RefreshData sent.
            HideSelectEvent(false);
        }


        /// <summary>
        /// Selects the preset node. A match on code wins and returns. Otherwise, the first row
        /// whose NAME equals the first num entry, ignoring case, is opened: "a01" matches NAME
        /// "A01". The code lookup takes a dsFullTree position as a tree key, which holds at load
        /// time because dsTree is then an exact copy.
        /// </summary>
        private void RefreshNode()
        {
            if (_codeParamList != null && _codeParamList.Count > 0)
            {
                // The filter string becomes, for example, " CODE = 42": a numeric comparison
                // against the first requested code.
                var currRow = dsFullTree.Tables[1].Select(string.Format(" CODE = {0}", _codeParamList[0]));
                if (currRow.Length > 0)
                {
                    OpenNode(dsFullTree.Tables[1].Rows.IndexOf(currRow[0]), true);
                    return;
                }
            }
            if (_numParamList != null && _numParamList.Count > 0)
            {
                string findTExt = _numParamList[0].ToUpper();
                var indexNAME = dsTree.Tables[1].Columns.IndexOf("NAME");
                foreach (DataRow row in dsTree.Tables[1].Rows)
                {
                    if (row[indexNAME].ToString().ToUpper().Equals(findTExt))
                    {
                        OpenNode(dsTree.Tables[1].Rows.IndexOf(row), true);
                        break;
                    }
                }
            }

            // Scrolls even without a preselection, in case a node is already active.
            if (ultraTree1.ActiveNode != null)
                ultraTree1.ActiveNode.BringIntoView(true);
        }

        private void RefreshData()
        {
            string dictN = string.Empty;

            bool isOnlyActualData = true;
            // isOnlyActualData is passed as true. The out parameter returns the dictionary's
            // display name, kept in lblDictName.
            DataTable dataTable = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as IRefBook).GetSpr(_dictId, _arrayFilter, ZvitClientInterface.Client.Globals.CurrentFirm, isOnlyActualData, false, out dictN);

            lblDictName = dictN;
            isEmptyDict = (dataTable.Rows.Count == 0);
            if (HideSelectEvent != null)
                HideSelectEvent(isEmptyDict);

            // An int CODE column is merged as a copy sorted by CODE, so row order, and thus
            // ROWINDEX, follows ascending code.
            if (dataTable.Columns["CODE"].DataType == typeof(int))
                dsFullTree.Tables[1].Merge(new DataView(dataTable) { Sort = "CODE asc" }.ToTable());
            // A double CODE column is converted row by row. The int cast truncates, so 12.0
            // becomes 12 and 12.7 becomes 12. A null PARENTCODE is left unset, which marks a root.
            // If CODE has any other type, neither branch adds rows.
            if (dataTable.Columns["CODE"].DataType == typeof(double))
            {
                DataRow[] dataRowArr = dataTable.Select("", "CODE asc");
                DataRow row = null;
                for (int i = 0; i < dataRowArr.Length; i++)
                {
                    row = dsFullTree.Tables[1].NewRow();
                    row["CODE"] = (int)(double)dataRowArr[i]["CODE"];
                    row["ID_CIET"] = dataRowArr[i]["ID_CIET"];
                    row["ID"] = dataRowArr[i]["ID"];
                    row["NAME"] = dataRowArr[i]["NAME"];
                    row["PARENT_ID_CEIT"] = dataRowArr[i]["PARENT_ID_CEIT"];
                    if (dataRowArr[i].IsNull("PARENTCODE") == false)
                        row["PARENTCODE"] = (int)(double)dataRowArr[i]["PARENTCODE"];
                    dsFullTree.Tables[1].Rows.Add(row);
                }
            }

            // ROWINDEX records each row's position in dsFullTree.Tables[1]. SetTreeData uses it as
            // the sort key so a rebuilt tree keeps the full tree's order.
            for (int i = 0; i < dsFullTree.Tables[1].Rows.Count; i++)
            {
                dsFullTree.Tables[1].Rows[i][indexRowIndexColumn] = i;
            }

            // Rows without a parent are copied into Tables[0], the top level the tree and grid
            // bind to.
            DataRow[] dataRowArrNull = dsFullTree.Tables[1].Select("PARENTCODE is null");
            foreach (var dataNull in dataRowArrNull)
                dsFullTree.Tables[0].ImportRow(dataNull);

            // dsGrid and dsTree get merged copies, while dsFullTree stays as the untouched source
            // for later searches and rebuilds.
            dsGrid.Tables[0].Merge(dsFullTree.Tables[0]);
            dsGrid.Tables[1].Merge(dsFullTree.Tables[1]);
            dsTree.LEVEL00.Merge(dsFullTree.LEVEL00);
            dsTree.LEVEL01.Merge(dsFullTree.LEVEL01);
        }

        /// <summary>
        /// A child of a collapsed node may have no tree node yet, so a failed key lookup expands
        /// its ancestors and retries. The method returns null if the row still has no node, for
        /// example when it is not in dsTree at all.
        /// </summary>
        private UltraTreeNode OpenNode(int indexRow, bool isBringIntoView)
        {
            UltraTreeNode node = ultraTree1.GetNodeByKey(indexRow.ToString());
            if (node == null)
            { //Разворачиваем узлы, если результат найден на нижних уровнях
                ExpandParentNode(indexRow);
                node = ultraTree1.GetNodeByKey(indexRow.ToString());
            }
            if (node != null)
            {
                node.Selected = true;
                ultraTree1.HideSelection = false;
                ultraTree1.ActiveNode = node;
                ultraTree1.ActiveNode.Selected = true;
                if (isBringIntoView)
                    ultraTree1.ActiveNode.BringIntoView(true);
            }
            return node;
        }

        /// <summary>
        /// Walks the PARENTCODE chain upward and expands from the top down. For a leaf C under B
        /// under root A where only A has a node, C's lookup recurses to B, expands A to create B,
        /// then expands B to create C. The parent row must exist in dsTree.Tables[1], which
        /// SetTreeData ensures by adding ancestors.
        /// </summary>
        private void ExpandParentNode(int childRowIndex)
        {
            if (dsTree.Tables[1].Rows[childRowIndex][indexParentCodeColumn] == DBNull.Value)
                return;


            int parentCode = (int)dsTree.Tables[1].Rows[childRowIndex][indexParentCodeColumn];
            DataRow[] arrRow = dsTree.Tables[1].Select(string.Format(" CODE = {0}", parentCode));
            int parentRowIndex = dsTree.Tables[1].Rows.IndexOf(arrRow[0]);
            UltraTreeNode parentNode = ultraTree1.GetNodeByKey(parentRowIndex.ToString());
            if (parentNode == null)
            {
                ExpandParentNode(parentRowIndex);
                parentNode = ultraTree1.GetNodeByKey(parentRowIndex.ToString());
            }
            if (parentNode != null)
                parentNode.Expanded = true;

        }

        /// <summary>
        /// Gives every node the same key space. Level-0 nodes are bound to rows of Tables[0], a
        /// separate copy, so the matching Tables[1] row is found by CODE. Deeper nodes already
        /// carry Tables[1] rows.
        /// </summary>
        private void ultraTree1_InitializeDataNode(object sender, InitializeDataNodeEventArgs e)
        {
            DataRow currRow = null;
            if (e.Node.Level == 0)
            {
                int code = (int)((DataRowView)e.Node.ListObject).Row[indexCodeColumn];
                currRow = dsTree.Tables[1].Select(string.Format(" CODE = {0}", code))[0];
            }
            else
            {
                currRow = ((DataRowView)e.Node.ListObject).Row;
            }
            int rowIndex = dsTree.Tables[1].Rows.IndexOf(currRow);
            e.Node.Key = rowIndex.ToString();

            // Direct hits from the last filter or search are drawn with black text on yellow.
            if (searchResultRowNum.Contains(rowIndex))
            {
                e.Node.Cells["ID"].Appearance.BackColor = System.Drawing.Color.Yellow;
                e.Node.Cells["Name"].Appearance.BackColor = System.Drawing.Color.Yellow;
                e.Node.Cells["ID"].Appearance.ForeColor = System.Drawing.Color.Black;
                e.Node.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ultraTree1_DoubleClick(object sender, EventArgs e)
        {
            // Only last-level nodes can be chosen by double-click.
            if (_treeController.IsLastLevel(ultraTree1.ActiveNode))
                if (SelectEvent != null)
                    SelectEvent(sender, null);
        }

        private void ultraTree1_AfterActivate(object sender, NodeEventArgs e)
        {
            if (HideSelectEvent != null)
                HideSelectEvent(!_treeController.IsLastLevel(e.TreeNode));
        }

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Any tool click drops the highlight list before the filter state changes.
            ClearSearchResult();
            if (e.Tool.Key == "tsbtnFilterOn")
            {
                _FilterMgr.SwitchPanelFilterButtons(false, true);
                this.ultraGrid1.Visible = true;
            }

            if (e.Tool.Key == "tsbtnFilterOff")
            {
                _FilterMgr.SwitchPanelFilterButtons(true, false);
                this.ultraGrid1.Visible = false;
                // Clearing the filters programmatically is followed by a direct call to the
                // filter-change handler to rebuild the tree. The handler ignores its arguments, so
                // nulls are passed.
                this.ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1_AfterRowFilterChanged(null, null);
            }
        }

        private void ultraGrid1_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // With no active column filter and an empty search box, the full tree is restored
            // instead of rebuilt.
            if (GetFilterConditionCount() == 0 && string.IsNullOrEmpty(uTE_Find.Text))
            {
                ClearSearchResult();
                SetTreeFull();
                ShowFilteredCount();
                return;
            }
            // SetTreeData clears and refills dsTree row by row, so binding and layout are
            // suspended until it finishes.
            bsTree.SuspendBinding();
            ultraTree1.SuspendLayout();
            SetTreeData();
            bsTree.ResumeBinding();
            ultraTree1.ResumeLayout();
            System.Windows.Forms.Application.DoEvents(); //Делаем паузу, чтобы дерево высечаталось
            ShowFilteredCount();
            ExpandFirstSearchResult();
        }

        /// <summary>
        /// Pressing Enter or leaving the box both run the search. FindText ignores a repeat of the
        /// same text.
        /// </summary>
        private void uTE_Find_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                FindText();
        }

        private void uTE_Find_Leave(object sender, EventArgs e)
        {
            FindText();
        }

        private void FindText()
        {
            // The comparison ignores case, so changing "ab" to "AB" does no work.
            if (findText == uTE_Find.Text.ToUpper())
                return;

            // Rebuilds dsGrid from dsFullTree: everything for an empty text, otherwise only the
            // matching rows. The filter-change handler then turns the grid rows into the tree.
            bsGrid.SuspendBinding();
            dsGrid.Tables[1].Clear();
            dsGrid.Tables[0].Clear();
            findText = uTE_Find.Text.ToUpper();
            //Если строка поиска пустая, воозращаем все результаты
            if (string.IsNullOrEmpty(findText))
            {
                dsGrid.Tables[0].Merge(dsFullTree.Tables[0]);
                dsGrid.Tables[1].Merge(dsFullTree.Tables[1]);
            }
            else
            {
                // Clone copies the schema without rows, so the matches can be merged into the
                // emptied dsGrid.
                DataTable searchTable = dsFullTree.Tables[1].Clone();
                foreach (DataRow row in dsFullTree.Tables[1].Rows)
                {
                    // A row matches when its NAME or ID contains the text, ignoring case, so "ab"
                    // matches "CAB". The break stops after the first matching column so a row is
                    // imported once.
                    foreach (DataColumn col in new DataColumn[] { dsFullTree.Tables[1].Columns["NAME"], dsFullTree.Tables[1].Columns["ID"] })
                        if (row[col].ToString().ToUpper().Contains(findText))
                        {
                            searchTable.ImportRow(row);
                            break;
                        }
                }
                dsGrid.Tables[1].Merge(searchTable);
                // Only matched roots go into Tables[0]. Unmatched ancestors are not added here;
                // SetTreeData adds them later.
                DataRow[] dataRowArrNull = dsGrid.Tables[1].Select("PARENTCODE is null");
                foreach (var dataNull in dataRowArrNull)
                    dsGrid.Tables[0].ImportRow(dataNull);
                if (HideSelectEvent!=null)
                    HideSelectEvent(dsGrid.Tables[1].Rows.Count == 0);
            }



            bsGrid.ResumeBinding();
            System.Windows.Forms.Application.DoEvents(); //Делаем паузу, чтобы дерево высечаталось
            ultraGrid1_AfterRowFilterChanged(null, null);
        }

        /// <summary>
        /// Builds dsTree from the grid rows that pass the filter, in three phases. First it
        /// collects the visible rows, then climbs each one's PARENTCODE chain, then descends to all
        /// their children. For a hit 5 with parent 3 and root 1, the upward loop adds 3, then 1,
        /// and stops when no row has CODE = -1. The downward loop adds rows with PARENTCODE = 5,
        /// then their children, and so on. CODE must be unique among the visible rows, since
        /// dict.Add throws on a duplicate.
        /// </summary>
        private void SetTreeData()
        {
            Dictionary<int, int> dictOld = null;
            Dictionary<int, int> dict = new Dictionary<int, int>();
            Hashtable htAddedCodeCol = new Hashtable();
            //Key - Order, Value - DataRow
            SortedList<int, DataRow> sortNull = new SortedList<int, DataRow>(200);
            SortedList<int, DataRow> sortRows = new SortedList<int, DataRow>(13000);
            List<int> searchResultRowNumOld = new List<int>();

            ClearSearchResult();
            dsTree.Tables[1].Clear();
            dsTree.Tables[0].Clear();

            int code = 0, parentCode = 0;
            int rowIndex = -1;

            foreach (UltraGridRow row in ultraGrid1.Rows)
            {
                if (row.IsFilteredOut)
                    continue;
                DataRow newRowTbTree = ((DataRowView)row.ListObject).Row;
                code = (int)newRowTbTree[indexCodeColumn];
                // -1 stands for a missing parent. In the upward loop it leads to a lookup of CODE
                // = -1.
                parentCode = newRowTbTree[indexParentCodeColumn] == DBNull.Value ? -1 : (int)newRowTbTree[indexParentCodeColumn];
                rowIndex = (int)newRowTbTree[indexRowIndexColumn];
                searchResultRowNumOld.Add(rowIndex);
                if (parentCode == -1)
                    sortNull.Add(rowIndex, newRowTbTree);
                dict.Add(code, parentCode);
                htAddedCodeCol.Add(code, parentCode);
                sortRows.Add(rowIndex, newRowTbTree);
            }
            //Поднимаемся вверх по дереву, собирает данные по верхним узлам 
            dictOld = dict;
            bool isExistUpperNode = true;
            while (isExistUpperNode)
            {
                Dictionary<int, int> dictBuf = dictOld;
                dictOld = new Dictionary<int, int>();
                isExistUpperNode = false;
                foreach (KeyValuePair<int, int> kvp in dictBuf)
                {
                    DataRow[] arrRow = dsFullTree.Tables[1].Select(string.Format("CODE = {0}", kvp.Value));
                    if (arrRow.Length == 0)
                        continue;
                    var parentRow = arrRow[0];

                    code = (int)parentRow[indexCodeColumn];
                    // htAddedCodeCol holds every code already taken, which keeps SortedList.Add
                    // from receiving a duplicate key.
                    if (htAddedCodeCol.ContainsKey(code))
                        continue;
                    isExistUpperNode = true;
                    parentCode = parentRow[indexParentCodeColumn] == DBNull.Value ? -1 : (int)parentRow[indexParentCodeColumn];
                    if (parentCode == -1)
                        sortNull.Add(dsFullTree.Tables[1].Rows.IndexOf(parentRow), parentRow);
                    dictOld.Add(code, parentCode);
                    htAddedCodeCol.Add(code, parentCode);
                    sortRows.Add(dsFullTree.Tables[1].Rows.IndexOf(parentRow), parentRow);
                }
            }

            //Продолжаем загружать дерево, ищем дочерние узлы
            dictOld = dict;
            isExistUpperNode = true;
            while (isExistUpperNode)
            {
                Dictionary<int, int> dictBuf = dictOld;
                dictOld = new Dictionary<int, int>();
                isExistUpperNode = false;
                foreach (KeyValuePair<int, int> kvp in dictBuf)
                {
                    foreach (DataRow uRow in dsFullTree.Tables[1].Select(string.Format(" PARENTCODE = {0} ", kvp.Key)))
                    {
                        code = (int)uRow[indexCodeColumn];
                        if (!htAddedCodeCol.ContainsKey(code))
                        {
                            isExistUpperNode = true;
                            htAddedCodeCol.Add(code, kvp.Key);
                            sortRows.Add(dsFullTree.Tables[1].Rows.IndexOf(uRow), uRow);
                        }
                        dictOld.Add(code, kvp.Key);
                    }
                }
            }

            // Rows are imported in key order, so the rebuilt tree keeps the loaded order. Each
            // hit's new position in Tables[1] is recorded for highlighting.
            foreach (var sortNullRow in sortNull)
                dsTree.Tables[0].ImportRow(sortNullRow.Value);
            foreach (var sortRow in sortRows)
            {
                dsTree.Tables[1].ImportRow(sortRow.Value);
                if (searchResultRowNumOld.Contains(sortRow.Key))
                    searchResultRowNum.Add(dsTree.Tables[1].Rows.Count - 1);
            }
        }

        private void ClearSearchResult()
        {
            searchResultRowNum = new List<int>();
        }

        /// <summary>
        /// Counts the column filters whose first condition has a non-empty compare value, so an
        /// emptied filter cell does not count as a filter.
        /// </summary>
        private int GetFilterConditionCount()
        {
            // number of filter conditions
            int filterCount = 0;

            foreach (ColumnFilter colFilter in this.ultraGrid1.DisplayLayout.Bands[0].ColumnFilters)
            {
                if (colFilter.FilterConditions.Count > 0 && !string.IsNullOrEmpty(colFilter.FilterConditions[0].CompareValue.ToString()))
                    filterCount++;
            }
            return filterCount;
        }

        //Разворачиваем узлы, отображаем первый найденный результат
        private void ExpandFirstSearchResult()
        {
            // Opens at most MaxExpandSearchResultNode hits; with 50, the 50th hit is the last one
            // opened. Only the first is scrolled into view while opening.
            int count = 0;
            // Each OpenNode call makes its node active, so the first hit is opened again at the
            // end to leave it active and in view.
            int searchRowNumFirst = -1;
            foreach (var rowIndex in searchResultRowNum)
            {
                count++;
                if (count == 1)
                    searchRowNumFirst = rowIndex;
                OpenNode(rowIndex, count == 1);
                if (count >= MaxExpandSearchResultNode)
                    break;
            }
            if (searchRowNumFirst > -1)
                OpenNode(searchRowNumFirst, true);
        }

        /// <summary>
        /// Child tables are cleared before root tables, and both dsTree and dsGrid are then
        /// refilled from dsFullTree.
        /// </summary>
        private void SetTreeFull()
        {
            dsTree.LEVEL01.Clear();
            dsTree.LEVEL00.Clear();
            dsTree.LEVEL00.Merge(dsFullTree.LEVEL00);
            dsTree.LEVEL01.Merge(dsFullTree.LEVEL01);

            dsGrid.LEVEL01.Clear();
            dsGrid.LEVEL00.Clear();
            dsGrid.LEVEL00.Merge(dsFullTree.LEVEL00);
            dsGrid.LEVEL01.Merge(dsFullTree.LEVEL01);
        }

        /// <summary>
        /// With no column filter, the label shows either "all rows" or the number of grid rows,
        /// which are the search matches. With a filter, it counts only the rows that pass it.
        /// </summary>
        private void ShowFilteredCount()
        {
            if (GetFilterConditionCount() == 0)
            {
                if (string.IsNullOrEmpty(findText))
                    ulFilteredCount.Text = "Відображаються всі рядки";
                else
                    ulFilteredCount.Text = string.Format("Знайдено рядків: {0}", ultraGrid1.Rows.Count);
            }
            else
            {
                ulFilteredCount.Text = string.Format("Знайдено рядків: {0}", ultraGrid1.Rows.FilteredInNonGroupByRowCount);
            }
        }

        /// <summary>
        /// Overwrites NAME in both tables with text showing ROWINDEX, CODE and parent code.
        /// Tables[0] rows take ROWINDEX from the Tables[1] row with the same CODE.
        /// </summary>
        private void SetNodeNameTest(DataSet dsSetName)
        {
            for (int i = 0; i < dsSetName.Tables[0].Rows.Count; i++)
            {
                int code = (int)dsSetName.Tables[0].Rows[i]["CODE"];
                string parentCode = "null";
                if (dsSetName.Tables[0].Rows[i]["PARENTCODE"] != DBNull.Value)
                    parentCode = ((int)dsSetName.Tables[0].Rows[i]["PARENTCODE"]).ToString();
                int rowIndex = (int)dsSetName.Tables[1].Select(string.Format(" CODE = {0}", code))[0]["ROWINDEX"];
                dsSetName.Tables[0].Rows[i]["NAME"] = string.Format("{0} {1}, код = {2}, родит.код = {3} ", "(tables 0) RowIndex: ", rowIndex, code, parentCode);
            }

            for (int i = 0; i < dsSetName.Tables[1].Rows.Count; i++)
            {
                int code = (int)dsSetName.Tables[1].Rows[i]["CODE"];
                int rowIndex = (int)dsSetName.Tables[1].Rows[i]["ROWINDEX"];
                string parentCode = "null";
                if (dsSetName.Tables[1].Rows[i]["PARENTCODE"] != DBNull.Value)
                    parentCode = ((int)dsSetName.Tables[1].Rows[i]["PARENTCODE"]).ToString();
                dsSetName.Tables[1].Rows[i]["NAME"] = string.Format("{0} {1}, код = {2}, родит.код = {3} ", "(tables 0) RowIndex: ", rowIndex, code, parentCode);
            }
        }
    }
}
