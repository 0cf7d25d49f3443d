/*
 * Builds the organization tree (twOrg) from a table of folder and org rows, and refreshes the
 * report grid (ugRst), which is filtered by the selected tree node. RefreshOrgs raises
 * _LockRefresh while it rebuilds the tree, so any RefreshGrid call made meanwhile returns at once.
 * R_LoadOrgNodes nests rows into folders and records placed row indexes in the shared ints set.
 * R_RemoveEmptyFolders then prunes empty folders, and SeekNode restores the earlier selection.
 * RefreshGrid loads documents through ICorpGalsaRix, rebinds the grid, and mirrors band 0 column
 * settings onto band 1. The static helpers widen a grid selection to whole packs (data rows that
 * own child rows) and to rows under group-by rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using MELVILIA.Config;
using MELVILIA.Document;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

using DevExpress.Utils;

using Common;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
    {
        #region Управление организациями
        #region OrgNodes
        /// <summary>
        /// Обновляет список организаций
        /// </summary>
        private void RefreshOrgs()
        {
            // The counter stays raised for the whole rebuild and is lowered in finally, so
            // RefreshGrid returns without loading until this method ends.
            _LockRefresh++;

            SortType sortOrgNames = SortType.Default;
            UltraTreeNodeColumn columnOrgNames = null;

            // Remembers the first column sorted ascending or descending. The tree is refilled from
            // scratch, so that sort is applied again at the end.
            foreach (UltraTreeNodeColumn nodeColumn in twOrg.ColumnSettings.RootColumnSet.Columns)
            {
                if ((nodeColumn.SortType != SortType.None) && (nodeColumn.SortType != SortType.Default))
                {
                    sortOrgNames = nodeColumn.SortType;
                    columnOrgNames = nodeColumn;
                    break;
                }
            }

            twOrg.BeginUpdate();
            try
            {
                ICorpGalsaRix docRstclient = MELVILIAEnvironment.GetObject<ICorpGalsaRix>();
                // The active node's OrgNodeData is read before Clear, so the same org or folder
                // can be selected again in the new tree.
                UltraTreeNode prevNode = ZvitClientInterface.Utils.GetTreeActiveNode(twOrg);
                OrgNodeData prevData = prevNode != null ? prevNode.DataKey as OrgNodeData : null;

                twOrg.Nodes.Clear();

                DataTable table = docRstclient.GetOrgsWithFolders(Globals.UserID, _PerCombo.PerType,
                    _PerCombo.PerDate, _SubSys, isadm, Globals.CurrentFirm);

                UltraTreeNodeColumn colName = twOrg.ColumnSettings.RootColumnSet.Columns["NAME"];
                UltraTreeNodeColumn colEdrpou = twOrg.ColumnSettings.RootColumnSet.Columns["EDRPOU"];
                UltraTreeNodeColumn colDept = twOrg.ColumnSettings.RootColumnSet.Columns["DEPT"];

                // The root "All" node always exists, keyed "-1", with kind All and code 0. Every
                // loaded node sits under it.
                UltraTreeNode allNode = twOrg.Nodes.Add("-1", CorpRes.All);
                allNode.Cells[colName].Value = CorpRes.All;
                allNode.DataKey = new OrgNodeData(OrgNodeKind.All, 0L);

                // ints must be empty before the recursive load, because the load uses it to skip
                // rows it has already placed.
                ints.Clear();
                R_LoadOrgNodes(allNode.Nodes, table, 0, null, null, colName, colEdrpou, colDept);

                // Runs after loading because a folder gets a node as soon as a row names it, even
                // when none of its rows adds an org.
                R_RemoveEmptyFolders(allNode.Nodes);
                
                twOrg.ExpandAll();

                // The new selection is the node matching the previous one, which is null if that
                // node is gone. Without a previous node it is the first child of All, or All
                // itself when All has no children.
                if (prevData != null)
                    allNode = SeekNode(prevData, twOrg.Nodes);
                else
                    if (twOrg.Nodes.Count == 0)
                        allNode = null;
                    else
                        if (twOrg.Nodes[0].Nodes.Count == 0)
                            allNode = twOrg.Nodes[0];
                        else
                            allNode = twOrg.Nodes[0].Nodes[0];

                // A non-zero FirstOrg replaces that choice when an org node with that code exists
                // below All. FirstOrg is cleared in every case, so it acts only once.
                if (FirstOrg != 0)
                {
                    UltraTreeNode node = twOrg.Nodes[0].Nodes.Count != 0 ? CheckForFirstOrg(twOrg.Nodes[0].Nodes) : null;
                    allNode = node == null ? allNode : node;
                    FirstOrg = 0;
                }

                if (allNode != null)
                    ZvitClientInterface.Utils.SetTreeSelection(twOrg, allNode);

                // Switching the column to Default and back to the remembered value makes the tree
                // sort again.
                if ((columnOrgNames != null) && (sortOrgNames != SortType.Default))
                {
                    twOrg.ColumnSettings.RootColumnSet.Columns[columnOrgNames.Key].SortType = SortType.Default;
                    twOrg.ColumnSettings.RootColumnSet.Columns[columnOrgNames.Key].SortType = sortOrgNames;
                }
            }
            finally
            {
                // Lowered even if loading throws, so RefreshGrid is not blocked afterwards.
                _LockRefresh--;
                twOrg.EndUpdate();
            }
        }

        /// <summary>
        /// Depth-first search under the given nodes for an org node whose code equals FirstOrg.
        /// FirstOrg is set to zero when a match is found.
        /// </summary>
        private UltraTreeNode CheckForFirstOrg(TreeNodesCollection tree)
        {
            UltraTreeNode result = null;
            foreach (UltraTreeNode node in tree)
            {
                // The cast assumes every node carries an OrgNodeData key; only org nodes are
                // compared by their code, so a folder with the same numeric code does not match.
                if (((OrgNodeData)node.DataKey).Kind == OrgNodeKind.Org && FirstOrg == Convert.ToInt64(((OrgNodeData)node.DataKey).Code))
                {
                    result = node;
                    FirstOrg = 0;
                    break;
                }
                
                if (node.HasNodes)
                {
                    var child = CheckForFirstOrg(node.Nodes);
                    // A match found deeper in an earlier branch is kept. Matches returned from
                    // later branches do not replace it.
                    if (child != null && result == null)
                    { result = child; }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Рекурсивный метод для заполнения дерева организаций
        /// </summary>
        /// <param name="nodes">коллекция узлов дерева</param>
        /// <param name="table">таблица из БД с информацией об узлах</param>
        /// <param name="index">индекс обрабатываемой строки в таблице</param>
        /// <param name="folderId">текущий ИД папки</param>
        /// <param name="folderParent">ИД папки-родителя для текущей</param>
        /// <param name="colName">колонка с именем в дереве</param>
        /// <param name="colEdrpou">колонка с ЕДРПОУ в дереве</param>
        /// <param name="colDept">колонка с идентификатором орг-и в дереве</param>
        private void R_LoadOrgNodes(TreeNodesCollection nodes, DataTable table, int index, int? folderId, int? folderParent, UltraTreeNodeColumn colName, UltraTreeNodeColumn colEdrpou, UltraTreeNodeColumn colDept)
        {
            // Each call scans the table from index (0 in nested calls) for rows belonging to
            // folderId, and creates nodes for its direct subfolders.
            while (index < table.Rows.Count)
            {
                // Rows already placed by this or a nested call are skipped.
                if (ints.Contains(index))
                {
                    index++;
                    continue;
                }
                DataRow row = table.Rows[index];
                // A null FOLDERCODE marks a top-level row. The int? comparisons below treat null
                // as equal to null, so the root call (folderId null) takes these rows.
                int? rowFolderCode = row.IsNull("FOLDERCODE") ? (int?)null : Convert.ToInt32(row["FOLDERCODE"]);
                int? rowFolderParent = row.IsNull("FOLDERIDPARENT") ? (int?)null : Convert.ToInt32(row["FOLDERIDPARENT"]);

                // The row belongs to another folder. Only a folder whose parent is the current
                // folder gets a node here; the rest are left for the call that handles their
                // parent.
                if (rowFolderCode != folderId)
                {
                    if (folderId != rowFolderParent)
                    {
                        index++;
                        continue;
                    }

                    // The nested call scans from row 0 and consumes every row of the new folder,
                    // including this one, so continue without advancing lets the next pass skip
                    // it. Example: rows [0: folder 5, parent null, org 10] and [1: no folder, org
                    // 11]. At the root, row 0 creates folder 5, and the nested call adds org 10
                    // and marks row 0. The root then skips row 0 and adds org 11 at the top.
                    // Because the first nested call consumes all rows of a folder, each folder is
                    // created only once.
                    R_LoadOrgNodes(AddOrgNode(nodes, row, colName, colEdrpou, colDept, true).Nodes,
                        table, 0, rowFolderCode, rowFolderParent, colName, colEdrpou, colDept);
                    continue;
                }

                // The row is marked as placed even when it adds no org node.
                ints.Add(index);
                // A row with a folder but no CODE only causes the folder to exist; it adds no org
                // node.
                if (row.IsNull("CODE"))
                {
                    index++;
                    continue;
                }

                AddOrgNode(nodes, row, colName, colEdrpou, colDept, false);
                index++;
            }
        }

        /// <summary>
        /// Рекурсивно удаляет папки без подэлементов
        /// </summary>
        /// <param name="nodes">коллекция узлов-папок</param>
        private void R_RemoveEmptyFolders(TreeNodesCollection nodes)
        {
            // Children are cleaned before a node is checked, so a folder holding only empty
            // subfolders is removed as well. After a removal the scan breaks and restarts, because
            // the collection has changed. The loop ends after a pass that removes nothing. Nodes
            // without OrgNodeData, or of another kind than Folder, are never removed.
            bool moreDone;
            do
            {
                moreDone = false;
                for (int i = 0; i < nodes.Count; i++)
                {
                    UltraTreeNode node = nodes[i];
                    OrgNodeData orgData = node.DataKey as OrgNodeData;
                    R_RemoveEmptyFolders(node.Nodes);

                    if (orgData == null || orgData.Kind != OrgNodeKind.Folder || node.Nodes.Count != 0)
                        continue;

                    nodes.Remove(node);

                    moreDone = true;
                    break;
                }
            }
            while (moreDone);
        }

        /// <summary>
        /// Добавляет узел в дерево
        /// </summary>
        /// <param name="nodes">коллекция узлов</param>
        /// <param name="row">строка таблицы с информацией об узле</param>
        /// <param name="colName">колонка в дереве с именем объекта</param>
        /// <param name="colEdrpou">колонка типа int в дереве с кодом ЕДРПОУ для узла-организации</param>
        /// <param name="colDept">колонка типа int в дереве с кодом орг-и</param>
        /// <param name="isFolder">узел является папкой?</param>
        private UltraTreeNode AddOrgNode(TreeNodesCollection nodes, DataRow row, UltraTreeNodeColumn colName, UltraTreeNodeColumn colEdrpou, UltraTreeNodeColumn colDept, bool isFolder)
        {
            // The node is added to the collection first, and its cells are filled on the live
            // node.
            UltraTreeNode node = nodes.Add();

            object name;
            long? code;
            int childCount = 0;
            OrgNodeData data;

            if (isFolder)
            {
                // Folder nodes leave the EDRPOU and DEPT cells unset. A missing folder code
                // becomes -1.
                name = row["FOLDERNAME"];
                code = row.IsNull("FOLDERCODE") ? (long?)null : Convert.ToInt64(row["FOLDERCODE"]);
                data = new OrgNodeData(OrgNodeKind.Folder, code ?? -1);
            }
            else
            {
                name = row["NAME"];
                node.Cells[colEdrpou].Value = row["EDRPOU"];
                node.Cells[colDept].Value = row["DEPT"];
                code = row.IsNull("CODE") ? (long?)null : Convert.ToInt64(row["CODE"]);
                // CHILDCOUNT is read only when CODE is present. An org row without CODE gets code
                // -1 and child count 0.
                if (code != null)
                    childCount = Convert.ToInt32(row["CHILDCOUNT"]);
                data = new OrgNodeData(OrgNodeKind.Org, code ?? -1, childCount);
            }

            // A null or DBNull name is shown as empty text.
            if (name == null || name == DBNull.Value) name = string.Empty;
            node.Text = name.ToString();
            node.Cells[colName].Value = name;
            node.DataKey = data;

            if (data.ChildCount > 0) // Если есть дочерние элементы, то отображать толстым шрифтом
            {
                // Cells are addressed by index 0 to 2, so the tree needs at least three columns.
                node.Cells[0].Appearance.FontData.Bold = DefaultableBoolean.True;
                node.Cells[1].Appearance.FontData.Bold = DefaultableBoolean.True;
                node.Cells[2].Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            return node;
        }

        /// <summary>
        /// Производит поиск узла дерева по критериям
        /// </summary>
        /// <param name="orgData">данные искомого узла</param>
        /// <param name="nodes">коллекция узлов дерева для поиска</param>
        private UltraTreeNode SeekNode(OrgNodeData orgData, TreeNodesCollection nodes)
        {
            // Pre-order depth-first search that returns the first node whose OrgNodeData CompareTo
            // gives 0, or null. The as-cast result is dereferenced, so every node must carry
            // OrgNodeData.
            foreach (UltraTreeNode node in nodes)
            {
                if ((node.DataKey as OrgNodeData).CompareTo(orgData) == 0)
                    return node;
                if (node.Nodes.Count > 0)
                {
                    UltraTreeNode chNode = SeekNode(orgData, node.Nodes);
                    if (chNode != null)
                        return chNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up a node by org code. Only nodes of kind Org match, so a folder with the same
        /// code is passed over.
        /// </summary>
        private UltraTreeNode SeekNode(long idorg, TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                OrgNodeData orgData = node.DataKey as OrgNodeData;
                
                if (orgData.Kind == OrgNodeKind.Org && orgData.Code == idorg)
                    return node;
                if (node.Nodes.Count > 0)
                {
                    UltraTreeNode chNode = SeekNode(idorg, node.Nodes);
                    if (chNode != null)
                        return chNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Ищет узел основной организации
        /// </summary>
        private UltraTreeNode SeekMainNode(TreeNodesCollection nodes)
        {
            // Returns the first node in pre-order whose Code equals Globals.CurrentFirm, of any
            // kind, folders and the All node included.
            foreach (UltraTreeNode node in nodes)
            {
                OrgNodeData orgData = node.DataKey as OrgNodeData;
                if (orgData.Code == Globals.CurrentFirm)
                    return node;
                if (node.Nodes.Count > 0)
                {
                    UltraTreeNode chNode = SeekMainNode(node.Nodes);
                    if (chNode != null)
                        return chNode;
                }
            }
            return null;
        }
        #endregion

        #region Обновление грида
        /// <summary>
        /// Обновление грида отчетности, настройка его колонок и их содержимого
        /// </summary>
        private void RefreshGrid()
        {
            DataSet reportData = new DataSet();
            IUser user = MELVILIAEnvironment.GetObject<IUser>();

            // The early return happens after the DataSet and IUser lookups, so those run even
            // while RefreshOrgs holds the lock.
            if (_LockRefresh != 0) return;

            long cur = 0;
            string path = string.Empty;
            // The values from GetPosCard are passed to SetPosCard after the rebind. When the call
            // with false returns 0 and an empty path, it is repeated with true.
            long posCard = GetPosCard(false, out path, out cur);
            if (posCard == 0 && path == string.Empty) posCard = GetPosCard(true, out path, out cur);

            ICorpGalsaRix docRstclient = MELVILIAEnvironment.GetObject<ICorpGalsaRix>();

            OrgNodeData orgFilter = OrgFilter;

            // Skipped while band 0 has no columns, for instance before the first bind.
            if (ugRst.DisplayLayout.Bands[0].Columns.Count > 0)
            {
                if (ugRst.DisplayLayout.Bands[0].Columns.Contains("KINDNAME"))
                {
                    // KINDNAME is shown only for the NavKind and NavSearch filter kinds.
                    ugRst.DisplayLayout.Bands[0].Columns["KINDNAME"].Hidden = NavFilter.Kind != CorpGalsaRixFilterKind.NavKind && NavFilter.Kind != CorpGalsaRixFilterKind.NavSearch;
                }
                ugRst.DisplayLayout.Bands[0].Columns["STANNAME"].Hidden = StatusFilter.Kind != CorpGalsaRixFilterKind.StatusStan;
                // The ORG group is hidden when a single org is the filter. It stays visible for
                // All, for folders and when there is no filter.
                ugRst.DisplayLayout.Bands[0].Groups["ORG"].Hidden = orgFilter != null && orgFilter.Kind == OrgNodeKind.Org;
                // The PART group and the PARTNAME column are hidden unless the part filter is
                // enabled and PartFilter is -1.
                ugRst.DisplayLayout.Bands[0].Groups["PART"].Hidden = ugRst.DisplayLayout.Bands[0].Columns["PARTNAME"].Hidden = !PartFilterEnable || PartFilter != -1;
                if (ugRst.DisplayLayout.Bands.Count > 1 && ugRst.DisplayLayout.Bands[1].Columns.Contains("KINDNAME"))
                {
                    ugRst.DisplayLayout.Bands[1].Columns["KINDNAME"].Hidden = NavFilter.Kind != CorpGalsaRixFilterKind.NavKind && NavFilter.Kind != CorpGalsaRixFilterKind.NavSearch;
                }
                if (ugRst.DisplayLayout.Bands.Count > 1 && ugRst.DisplayLayout.Bands[1].Columns.Contains("STANNAME"))
                {
                    ugRst.DisplayLayout.Bands[1].Columns["STANNAME"].Hidden = StatusFilter.Kind != CorpGalsaRixFilterKind.StatusStan;
                }
            }

            // isFolder and code come from the tree node. code is null without a node filter and 0
            // for the All node.
            ZvitInterface.CorpGalsaRixDSParams pars = new ZvitInterface.CorpGalsaRixDSParams()
            {
                currentorg = Globals.CurrentFirm,
                userId = Globals.UserID,
                isAdm = isadm,
                perType = _PerCombo.PerType,
                perDate = _PerCombo.PerDate,
                isFolder = orgFilter != null && orgFilter.Kind == OrgNodeKind.Folder,
                subSys = _SubSys,
                partFilter = PartFilter,
                code = orgFilter != null ? (long?)orgFilter.Code : null,
                showchildinpacks = Globals.ShowChildInPacks
            };
            reportData = docRstclient.GetDocsRstDS(pars, NavFilter, StatusFilter);

            // Table1 must exist in the result. When it has no rows, the properties tab is
            // disabled.
            if (reportData.Tables["Table1"].Rows.Count == 0)
                DisablePropsTab();

            // The current view is saved before DataSource is replaced, but only when a source was
            // already bound.
            if (ugRst.DataSource != null)
                gridController.SaveView(true, true, true);
            
            // RefreshingGrid stays true through the rebind and layout steps, and is reset after
            // group-by is turned off for band 1.
            RefreshingGrid = true;
            ugRst.DataSource = reportData;
            RefreshGridColumnsView();
            SetGroupByActionState();
            // Every row is expanded before the collapsed-state restore calls run.
            ugRst.Rows.ExpandAll(true);
            RestoreGrpCollapsedRows();
            refreshCollapsed();
            if (ugRst.DisplayLayout.Bands.Count > 1)
                ugRst.DisplayLayout.Bands[1].Override.AllowGroupBy = DefaultableBoolean.False;
            RefreshingGrid = false;

            SetPosCard(posCard, path, cur);

            UpdateMenu();
            UpdateCLS();
            SetBandWidth();
        }

        /// <summary>
        /// Настройка колонок грида
        /// </summary>
        private void RefreshGridColumnsView()
        {
            // With only one band nothing is done, since the code below indexes Bands[1] directly.
            if (ugRst.DisplayLayout.Bands.Count == 1)
                return;

            // ORGEDRPOU and ORGNAME take their visibility from the ORG group.
            ugRst.DisplayLayout.Bands[0].Columns["ORGEDRPOU"].Hidden = ugRst.DisplayLayout.Bands[0].Columns["ORGNAME"].Hidden = ugRst.DisplayLayout.Bands[0].Groups["ORG"].Hidden;

            // Each listed column is hidden in every band that contains it.
            List<string> listToHideAll = new List<string>() { "CODE", "FORMCODE", "STAN", "KIND", "ORG", "PARTCODE", "PERDATE", "PERTYPE", 
                "SENDSTT", "STATUS", "CONSOLED", "IDCLASSIF", "UREAD", "IDPARENT", "DATA_R", "NOM_R" };
            for (int i = 0; i < listToHideAll.Count; i++)
            {
                if (ugRst.DisplayLayout.Bands[0].Columns.Exists(listToHideAll[i]))
                    ugRst.DisplayLayout.Bands[0].Columns[listToHideAll[i]].Hidden = true;
                if (ugRst.DisplayLayout.Bands[1].Columns.Exists(listToHideAll[i]))
                    ugRst.DisplayLayout.Bands[1].Columns[listToHideAll[i]].Hidden = true;
            }

            // Looked up without an existence check, so both bands must contain every name in this
            // list. Band 1 copies width limits, caption, visibility and format from band 0.
            List<string> listToCheck = new List<string>() { "CHARCODE", "NAME", "IMPDATE", "GRPNAME", "STANNAME", "PARTNAME", 
                "DPACD", "ORIGDPACD", "SP_TO", "SPATO", "NOTATION", "KINDNAME", "PARTNAME", "SENDSTTNAME", "MODUSERNAME", "MODDATE", "ORGEDRPOU", "ORGNAME", "ORG" };
            for (int i = 0; i < listToCheck.Count; i++)
            {
                ugRst.DisplayLayout.Bands[1].Columns[listToCheck[i]].MinWidth = ugRst.DisplayLayout.Bands[0].Columns[listToCheck[i]].MinWidth;
                ugRst.DisplayLayout.Bands[1].Columns[listToCheck[i]].MaxWidth = ugRst.DisplayLayout.Bands[0].Columns[listToCheck[i]].MaxWidth;
                ugRst.DisplayLayout.Bands[1].Columns[listToCheck[i]].Header.Caption = ugRst.DisplayLayout.Bands[0].Columns[listToCheck[i]].Header.Caption;
                ugRst.DisplayLayout.Bands[1].Columns[listToCheck[i]].Hidden = ugRst.DisplayLayout.Bands[0].Columns[listToCheck[i]].Hidden;
                ugRst.DisplayLayout.Bands[1].Columns[listToCheck[i]].Format = ugRst.DisplayLayout.Bands[0].Columns[listToCheck[i]].Format;
            }
            // After the copy, band 1 STANNAME and PARTNAME follow the same filter rules that
            // RefreshGrid applies to band 0.
            ugRst.DisplayLayout.Bands[1].Columns["STANNAME"].Hidden = StatusFilter.Kind != CorpGalsaRixFilterKind.StatusStan;
            ugRst.DisplayLayout.Bands[1].Columns["PARTNAME"].Hidden = !PartFilterEnable || PartFilter != -1;
            gridController.LoadView(false, false);
            gridController.SaveView(true, true, false);
            
            // Set again after LoadView, so band 1's org columns follow the ORG group whatever the
            // loaded view held, and the result is saved.
            ugRst.DisplayLayout.Bands[1].Columns["ORGEDRPOU"].Hidden = ugRst.DisplayLayout.Bands[1].Columns["ORGNAME"].Hidden = ugRst.DisplayLayout.Bands[0].Groups["ORG"].Hidden;
            gridController.SaveView(true, true, false);
        }
        #endregion

        /// <summary>
        /// Устанавливает состояние кнопки "Группировать по"
        /// </summary>
        private void SetGroupByActionState()
        {
            // When the button is missing, neither the button nor the group-by box is changed.
            StateButtonTool buttGroupBy = _MainWindow.GetButtonToolByName("groupby_action") as StateButtonTool;
            if (buttGroupBy != null)
            {
                bool groupByPresent = false;
                // Only band 0 is checked; RefreshGrid turns off group-by for band 1.
                foreach (UltraGridColumn column in ugRst.DisplayLayout.Bands[0].Columns)
                {
                    if (column.IsGroupByColumn)
                    {
                        groupByPresent = true;
                        break;
                    }
                }
                buttGroupBy.Checked = groupByPresent;
                ugRst.DisplayLayout.GroupByBox.Hidden = !groupByPresent;
            }
        }

        /// <summary>
        /// Получает лист выделенных в гриде строк
        /// </summary>
        private static List<UltraGridRow> GetSelectedRows(UltraGrid grid)
        {
            // Group-by rows are dropped and only data rows are kept. An empty result comes back as
            // null, not as an empty list.
            List<UltraGridRow> res = new List<UltraGridRow>();
            foreach (object row in GridController.GetSelectedRows(grid, false))
            {
                UltraGridRow rw = row as UltraGridRow;
                if (row != null && rw.IsDataRow)
                    res.Add(rw);
            }
            return res.Count != 0 ? res : null;
        }

        /// <summary>
        /// Получает лист дочерних строк выделенной строки
        /// </summary>
        private static List<UltraGridRow> GetChild(UltraGridRow ROW, bool onlyrealdata, bool onlyParents)
        {
            // A data row is kept when onlyrealdata is false or its CODE is above 0. With
            // onlyParents it is also kept only when its parent is not a data row, that is, when it
            // is not inside a pack. A group-by row is expanded through its first child band.
            List<UltraGridRow> res = new List<UltraGridRow>();
            bool havePackParent = ROW.ParentRow != null ? ROW.ParentRow.IsDataRow : false;
            if (ROW.IsDataRow && !res.Contains(ROW))
            {
                if (onlyrealdata)
                {
                    object code = ROW.Cells["CODE"].Value;
                    if (code != null && code != DBNull.Value && Convert.ToInt64(code) > 0)
                    {
                        if (!onlyParents)
                            res.Add(ROW);
                        else if (!havePackParent)
                            res.Add(ROW);
                    }
                }
                else
                {
                    if (!onlyParents)
                        res.Add(ROW);
                    else if (!havePackParent)
                        res.Add(ROW);
                }
            }
            else
            {
                if (ROW.IsGroupByRow)
                {
                    if (ROW.HasChild())
                    {
                        foreach (UltraGridRow badRow in ROW.ChildBands[0].Rows)
                        {
                            List<UltraGridRow> rows = GetChild(badRow, onlyrealdata, onlyParents);
                            foreach (UltraGridRow rw in rows)
                            {
                                if (!res.Contains(rw)) res.Add(rw);
                            }
                        }
                    }
                }
            }
            // With onlyParents, child rows of data rows are never visited. Example: pack P with
            // children C1 and C2 gives P, C1, C2, but gives only P when onlyParents is true.
            if (!onlyParents)
            {
                if (ROW.ChildBands != null)
                {
                    if (ROW.ChildBands.Count > 0)
                    {
                        foreach (UltraGridRow badRow in ROW.ChildBands[0].Rows)
                        {
                            List<UltraGridRow> rows = GetChild(badRow, onlyrealdata, onlyParents);
                            foreach (UltraGridRow rw in rows)
                            {
                                if (!res.Contains(rw)) res.Add(rw);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Widens a row to its whole pack. For a row inside a pack, the parent is added without the
        /// onlyrealdata or onlyParents checks, and GetChild then adds the pack's rows. Example:
        /// selecting child C1 of pack P gives C1, P and P's other children. With onlyParents it
        /// gives only P.
        /// </summary>
        private static List<UltraGridRow> Getparent(UltraGridRow ROW, bool onlyrealdata, bool onlyParents)
        {
            List<UltraGridRow> res = new List<UltraGridRow>();
            UltraGridRow parent = ROW.ParentRow;
            bool havePackParent = parent != null ? parent.IsDataRow : false;
            if (ROW.IsDataRow && !res.Contains(ROW))
            {
                if (onlyrealdata)
                {
                    object code = ROW.Cells["CODE"].Value;
                    if (code != null && code != DBNull.Value && Convert.ToInt64(code) > 0)
                    {
                        if (!onlyParents)
                            res.Add(ROW);
                        else if (!havePackParent)
                            res.Add(ROW);
                    }
                }
                else
                {
                    if (!onlyParents)
                        res.Add(ROW);
                    else if (!havePackParent)
                        res.Add(ROW);
                }
            }
            if (havePackParent)
            {
                if (!res.Contains(parent))
                    res.Add(parent);
                List<UltraGridRow> rows = GetChild(parent, onlyrealdata, onlyParents);
                foreach (UltraGridRow rw in rows)
                {
                    if (!res.Contains(rw)) res.Add(rw);
                }
            }
            else if (parent != null && parent.IsGroupByRow && CheckParentIsDataRow(ROW))
            {
                List<UltraGridRow> rows = Getparent(parent, onlyrealdata, onlyParents);
                foreach (UltraGridRow rw in rows)
                {
                    if (!res.Contains(rw)) res.Add(rw);
                }
            }
            else
            {
                // A top-level row or a group-by row outside any pack contributes itself and the
                // rows beneath it.
                List<UltraGridRow> rows = GetChild(ROW, onlyrealdata, onlyParents);
                foreach (UltraGridRow rw in rows)
                {
                    if (!res.Contains(rw)) res.Add(rw);
                }
            }
            return res;
        }

        /// <summary>
        /// Walks up through group-by rows. It returns true at the first data-row ancestor, and
        /// false when it reaches null or a row that is neither.
        /// </summary>
        private static bool CheckParentIsDataRow(UltraGridRow row)
        {
            UltraGridRow parent = row.ParentRow;
            if (parent != null)
                if (parent.IsDataRow)
                    return true;
            return parent != null ? parent.IsGroupByRow ? CheckParentIsDataRow(parent) : false : false;
        }

        /// <summary>
        /// Each selected row, group-by rows included, is widened through Getparent. Results are
        /// merged in order without duplicates, and null is returned when nothing is collected.
        /// </summary>
        private static List<UltraGridRow> GetSelectedRowsWithPacks(UltraGrid grid, bool onlyrealdata, bool onlyParents)
        {
            List<UltraGridRow> res = new List<UltraGridRow>();
            foreach (object row in GridController.GetSelectedRows(grid, false))
            {
                UltraGridRow rw = row as UltraGridRow;
                if (row != null)
                {
                    List<UltraGridRow> rows = Getparent(rw, onlyrealdata, onlyParents);
                    foreach (UltraGridRow badRow in rows)
                    {
                        if (!res.Contains(badRow))
                            res.Add(badRow);
                    }
                }
            }
            return res.Count != 0 ? res : null;
        }
    }
        #endregion
}
