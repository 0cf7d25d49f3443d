/*
 * Lists the report form templates available to the current firm and user, narrowed by the period
 * and year combos, a part/group tree and an "actual only" toggle, and turns grid rows into
 * SelectedReport objects for the host. The constructor builds the UI while _LockRefresh is raised,
 * then calls LoadTree, which rebuilds the tree and reselects a remembered part, and then LoadData,
 * which queries templates for the active tree node and binds them to the grid. Changes to period,
 * year or the toggle save the current part, rebuild the tree and reload the grid. Activating a
 * tree node reloads only the grid. The _LockRefresh counter is shared state: while it is above
 * zero, LoadData does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using MELVILIA.Config;
using MELVILIA.Common;

using ZvitInterface;
using ZvitData;
using ZvitClientInterface;

namespace EvreTix.Blnk
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCSelectTopForms : UserControl, ISelectRepControl
    {
        /// <summary>
        /// Holds the chosen period type and date, which LoadTree, LoadData and GetRowData all read.
        /// </summary>
        private PerComboInfragistics _PerCombo = null;
        public UCSelectTopForms(int initPart, DateTime perDate, EPeriodType perType)
        {
            _InitialPart = initPart;

            // Raising the lock makes any LoadData reached during control and combo setup return at
            // once. The finally block restores the count even if setup throws.
            _LockRefresh++;
            try
            {
                InitializeComponent();
                MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
                _FilterMsg = new Utils(tbManager, "btnFilterOn", "btnFilterOff");

                ((UltraGridBase)ugData).DrawFilter = new GridSelectionDrawFilter();
                // Wraps the grid for the filter row, search and selected-row lookups used further
                // down.
                _GridCtrl = new GridController(ugData);

                //Інфрагісівський комбобокс для періодів
                _PerCombo = new PerComboInfragistics();
                // Must run before LoadTree and LoadData, because both pass _PerCombo.PerType and
                // PerDate to the service.
                InitPerCombo(perDate, perType);
            }
            finally
            {
                _LockRefresh--;
            }


            // The tree comes first because LoadData reads part and group from the active tree
            // node, which LoadTree sets through SelectPart.
            LoadTree();
            LoadData();

            RefreshFilterState();
            // This second image pass uses the designer's _customRes map, which gives image names
            // to the find, show-blank and filter on/off buttons.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }

        #region ISelectRepControl Members

        public event ReportDblClickHandler OnReportDblClick;

        /// <summary>
        /// Returns null, not an empty collection, when no row is selected. Non-data rows among the
        /// selection are skipped.
        /// </summary>
        public SelectedReports GetSelected()
        {
            SelectedReports res = new SelectedReports();
            object[] rows = GridController.GetSelectedRows(ugData, false);
            if (rows == null || rows.Length == 0)
                return null;
            IReps irep = MELVILIAEnvironment.GetObject<IReps>();
            foreach (UltraGridRow row in rows)
            {
                if (row.IsDataRow)
                {
                    SelectedReport d = GetRowData(row, irep);
                    if (d != null)
                        res.Add(d);
                }
            }
            return res;
        }

        private void InitPerCombo(DateTime perDate, EPeriodType perType)
        {
            ComboBoxTool cbper = tbManager.Tools["cbPeriod"] as ComboBoxTool;
            _PerCombo.InitCombos(perDate, perType, cbper, tbManager.Tools["cbYear"] as ComboBoxTool, false);
            _PerCombo.ColorPerCombo(cbper);
            // Setting the visible item count to the full list length lets every period show
            // without a scrollbar.
            cbper.ValueList.MaxDropDownItems = cbper.ValueList.ValueListItems.Count;
        }


        /// <summary>
        /// The period comes from the combos, not from the row. IDCLASSIF becomes -1 when empty, and
        /// CANDUPLICATE is true for any nonzero value: 1 gives true, while 0 or DBNull gives false.
        /// </summary>
        private SelectedReport GetRowData(UltraGridRow row, IReps reps)
        {
            SelectedReport d = new SelectedReport();

            object tmp;
            d.FormCode = Convert.ToInt32(row.Cells["CODE"].Value);
            d.PerType = _PerCombo.PerType;
            d.PerDate = _PerCombo.PerDate;

            tmp = row.Cells["IDCLASSIF"].Value;
            if (tmp == null || tmp == DBNull.Value)
                d.IdClassif = -1;
            else
                d.IdClassif = Convert.ToInt32(tmp);

            tmp = row.Cells["CANDUPLICATE"].Value;
            if (tmp == null || tmp == DBNull.Value)
                d.CanDuplicate = false;
            else
                d.CanDuplicate = (Convert.ToInt32(tmp) != 0);

            d.Charcode = row.Cells["CHARCODE"].Value.ToString();
            d.DocName = row.Cells["NAME"].Value.ToString();
            return d;
        }

        #endregion



        #region Блок формування списку бланків, та гріда

        /// <summary>
        /// Does nothing while _LockRefresh is nonzero. A period type of -1 is sent as null, and
        /// part and group come from the active tree node, where -1 means no restriction.
        /// </summary>
        private void LoadData()
        {
            if (_LockRefresh != 0)
                return;

            IReps IRep = MELVILIAEnvironment.GetObject<IReps>();
            long IdJur = Client.Globals.CurrentFirm;
            long UserID = Client.Globals.UserID;
            TmplDS.FORMCODESDataTable dt = IRep.GetUsedTemplates(
                IdJur, UserID,
                (_PerCombo.PerType != (EPeriodType)(-1)) ? _PerCombo.PerType : (EPeriodType?)null,
                _PerCombo.PerDate, 
                GetCurPart(), GetCurGrp(),
                GetShowOld());


            bsData.DataSource = dt;
            // A row is hidden only when both conditions hold: its trimmed CHARCODE starts with F
            // (legal-entity firm) or J (otherwise), and its PARTNAME equals the quoted name. For
            // example, code "F123" under that PARTNAME is hidden for a legal-entity firm, but the
            // same code under another PARTNAME stays visible.
            dt.DefaultView.RowFilter =
                "( " +
                (Client.Globals.IsCurrFirmJur ? "(TRIM(CHARCODE) NOT LIKE 'F*')" : "(TRIM(CHARCODE) NOT LIKE 'J*')")
                + " OR (PARTNAME <> 'Податкова інспекція') )" //Якщо це фірма - приймаємо, не показуємо форми Ф*, якщо це ФОП - показуємо
                ;
            string skipBO = " AND TRIM(CHARCODE) <> 'Z0100203' AND TRIM(CHARCODE) <> 'Z0100301' AND TRIM(CHARCODE) <> 'Z0100401'";
            // Appended with AND, so these three codes are excluded whatever the first condition
            // gives.
            dt.DefaultView.RowFilter += skipBO;

            ((UltraGridBase)this.ugData).DisplayLayout.Bands[0].Columns["DATEEND"].Hidden = false;
            ((UltraGridBase)this.ugData).DisplayLayout.Bands[0].Columns["PARTNAME"].Hidden = GetCurPart() >= 0;

            if (((UltraGridBase)this.ugData).DisplayLayout.Bands[0].Columns.Exists("IDPARENT"))
                ((UltraGridBase)this.ugData).DisplayLayout.Bands[0].Columns["IDPARENT"].Hidden = true;

            // Lets the grid controller resync its filter state after the data source was replaced.
            _GridCtrl.ActualizeFilterState();
        }


        /// <summary>
        /// Stored as each tree node's DataKey: the root has Part and Grp at -1, a part node has
        /// only Grp at -1, and a group node has both set.
        /// </summary>
        private class TreeData
        {
            public int Part;
            public int Grp;

            public TreeData()
            {
                Part = PARTGRP_NONE;
                Grp = PARTGRP_NONE;
            }
            public TreeData(int part)
            {
                Part = part;
                Grp = PARTGRP_NONE;
            }
            public TreeData(int part, int grp)
            {
                Part = part;
                Grp = grp;
            }
        }

        /// <summary>
        /// Sentinel meaning "no part" or "no group"; GetCurPart, GetCurGrp and the tree data all
        /// use it.
        /// </summary>
        public static int PARTGRP_NONE = -1;
        /// <summary>
        /// Creates a new part node each time PARTCODE differs from the previous row, so it relies
        /// on rows being ordered by part. Part codes 1, 1, 2 give two part nodes with two groups
        /// and one group, but 1, 2, 1 would give three part nodes.
        /// </summary>
        protected void LoadTree()
        {
            uTree.BeginUpdate();
            _LockRefresh++;
            try
            {
                UltraTreeNode rootNode;
                UltraTreeNode partNode = null;
                int curPart = PARTGRP_NONE;

                IReps IRep = MELVILIAEnvironment.GetObject<IReps>();
                long IdJur = Client.Globals.CurrentFirm;
                long UserID = Client.Globals.UserID;

                TmplDS.FormPRTDataTable dt = IRep.GetUsedTmplsFormPrt(IdJur, UserID,
                    (_PerCombo.PerType != (EPeriodType)(-1)) ? _PerCombo.PerType : (EPeriodType?)null,
                    _PerCombo.PerDate, GetShowOld());

                // Clearing drops the active node, which is why callers copy GetCurPart into
                // _InitialPart before calling here.
                uTree.Nodes.Clear();
                rootNode = uTree.Nodes.Add();
                rootNode.Text = "Бланки";
                rootNode.DataKey = new TreeData();
                foreach (TmplDS.FormPRTRow d in dt)
                {
                    if (partNode == null || d.PARTCODE != curPart)
                    {
                        partNode = rootNode.Nodes.Add();
                        partNode.Text = d.PARTNAME;
                        partNode.DataKey = new TreeData((int)d.PARTCODE);
                        curPart = (int)d.PARTCODE;
                    }
                    UltraTreeNode node = partNode.Nodes.Add();
                    node.Text = d.GROUPNAME;
                    node.DataKey = new TreeData((int)d.PARTCODE, (int)d.GROUPCODE);
                }//foreach
                rootNode.Expanded = true;
                // Runs inside the lock, so a reload triggered by this selection is skipped;
                // callers call LoadData afterwards.
                SelectPart(_InitialPart);

            }
            finally
            {
                _LockRefresh--;
                uTree.EndUpdate();
            }
        }

        /// <summary>
        /// Returns -1 when no node is active or the node carries no TreeData.
        /// </summary>
        private int GetCurPart()
        {
            UltraTreeNode node = Utils.GetTreeActiveNode(uTree);
            if (node == null)
                return PARTGRP_NONE;
            TreeData data = node.DataKey as TreeData;
            if (data == null)
                return PARTGRP_NONE;

            return data.Part;
        }
        /// <summary>
        /// For a part node or the root this returns -1, because their Grp is PARTGRP_NONE.
        /// </summary>
        private int GetCurGrp()
        {
            UltraTreeNode node = Utils.GetTreeActiveNode(uTree);
            if (node == null)
                return PARTGRP_NONE;
            TreeData data = node.DataKey as TreeData;
            if (data == null)
                return PARTGRP_NONE;

            return data.Grp;
        }

        /// <summary>
        /// Searches only the root and its direct part children, never group nodes. A part of -1
        /// matches the root. When nothing matches, it returns false and selects nothing.
        /// </summary>
        private bool SelectPart(int part)
        {
            if (uTree.Nodes.Count == 0)
                return false;
            UltraTreeNode node = uTree.Nodes[0]; //root
            TreeData data = node.DataKey as TreeData;
            if (data != null && data.Part == part)
            {
                Utils.SetTreeSelection(uTree, node);
                return true;
            }
            foreach (UltraTreeNode tmpNode in node.Nodes)
            {
                data = tmpNode.DataKey as TreeData;
                if (data != null && data.Part == part)
                {
                    Utils.SetTreeSelection(uTree, tmpNode);
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Фільтрування



        /// <summary>
        /// Nesting counter: each guarded section adds one and removes one, and LoadData runs only
        /// when it is back at zero.
        /// </summary>
        private int _LockRefresh;

        private GridController _GridCtrl;
        private Utils _FilterMsg;
        /// <summary>
        /// The part to reselect after the next tree rebuild. The constructor sets it, and so does
        /// every handler before it calls LoadTree.
        /// </summary>
        private int _InitialPart = -1;

        /// <summary>
        /// A visible filter row gives the same button pair (false, true) that the btnFilterOn click
        /// sets; otherwise it gives (true, false).
        /// </summary>
        private void RefreshFilterState()
        {
            if (this._GridCtrl.Grid != null)
            {
                // якщо панель фільтрування показана
                if (this._GridCtrl.Grid.Rows.FilterRow != null && ((UltraGridRow)this._GridCtrl.Grid.Rows.FilterRow).Hidden == false)
                {
                    SetActiveFilterOperation(false, true);
                }
                else
                    SetActiveFilterOperation(true, false);
            }
        }

        private void SetActiveFilterOperation(bool p, bool p_2)
        {
            _FilterMsg.SwitchPanelFilterButtons(p, p_2);
        }

        #endregion

        #region UTillity functions

        /// <summary>
        /// This is the inverse of the "only_actual_blanks" toggle, which starts checked, so older
        /// forms are excluded by default.
        /// </summary>
        private bool GetShowOld()
        {
            StateButtonTool csa = (StateButtonTool)tbManager.Tools["only_actual_blanks"];
            return (csa.Checked) ? false : true;
        }


        /// <summary>
        /// Returns the CODE of the first data row among the selected rows, or -1 when there is
        /// none; callers act only on values above 0.
        /// </summary>
        private int GetCurForm()
        {
            object[] r = GridController.GetSelectedRows(ugData, false);
            if (r != null)
            {
                foreach (UltraGridRow row in r)
                {
                    if (row.IsDataRow)
                        return Convert.ToInt32(row.Cells["CODE"].Value);
                }
            }
            return -1;
        }

        #endregion


        /// <summary>
        /// The flag passed to the grid controller is false when the top-level form is a
        /// FormSelectReport and true in any other host.
        /// </summary>
        public void SetUGFilterOn()
        {
            if (this.Parent.TopLevelControl is FormSelectReport)
            {
                _GridCtrl.FilterOn(false);
            } 
            else
                _GridCtrl.FilterOn(true);
        }

        public void SetUGFilterOff()
        {
            if (this.Parent.TopLevelControl is FormSelectReport)
            {
                _GridCtrl.FilterOff(false);
            }
            else
                _GridCtrl.FilterOff(true);
        }

        #region Обработчики событий

        private void tbManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == "cbPeriod" || e.Tool.Key == "cbYear")
            {
                _InitialPart = GetCurPart();
                LoadTree();
                LoadData();
            }
        }

        /// <summary>
        /// Each branch compares the tool key. Only the toggle reloads tree and data; the others act
        /// on the filter, the search or the current form.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "only_actual_blanks")
            {
                _InitialPart = GetCurPart();
                LoadTree();
                LoadData();
            }
            else
                if (e.Tool.Key == "btnFilterOn")
                {
                    _FilterMsg.SwitchPanelFilterButtons(false, true);
                    SetUGFilterOn();
                }
                else if (e.Tool.Key == "btnFilterOff")
                {
                    _FilterMsg.SwitchPanelFilterButtons(true, false);
                    SetUGFilterOff();
                }
                else
                    if (e.Tool.Key == "btnFind")
                {
                    _GridCtrl.Search();
                }
                else
                        if (e.Tool.Key == "BtShowBlank")
                {
                    int formCode = GetCurForm();
                    if (formCode > 0)
                        FormBlankView.ShowBlank(formCode);
                }
                else
                    if (e.Tool.Key == "tsbtnProperty")
                {
                    int formCode = GetCurForm();
                    if (formCode > 0)
                        FormBlankProperty.Edit(formCode);
                }

        }

        /// <summary>
        /// Fires only when a handler is subscribed and the clicked cell lies in a data row.
        /// </summary>
        private void ugData_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (OnReportDblClick != null)
                if (e.Cell != null && e.Cell.Row != null && e.Cell.Row.IsDataRow)
                {
                    IReps irep = MELVILIAEnvironment.GetObject<IReps>();
                    SelectedReport d = GetRowData(e.Cell.Row, irep);
                    if (d != null)
                        OnReportDblClick(d);
                }

        }

        private void uTree_AfterActivate(object sender, NodeEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Искуственное выделение строки для ContextMenu связанного вротором событии
        /// </summary>
        private void tbManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // Before the grid's context menu opens, the row under the mouse is activated and made
            // the only selected row. This matters because the Property item uses GetCurForm, which
            // reads the selection.
            UltraGrid grid = e.SourceControl as UltraGrid;
            if (grid == null)
                return;
            Point pt = grid.PointToClient(Control.MousePosition);
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(pt);
            if (element != null)
            {
                UIElement rowelement = element.GetAncestor(typeof(RowUIElement));
                UltraGridRow row = null;
                if (rowelement != null)
                    row = rowelement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row != grid.ActiveRow)
                    row.Activate();

                if (grid.ActiveRow == null)
                    return;
                if (grid.ActiveRow.Selected == false)
                {
                    grid.Selected.Rows.Clear();
                    grid.ActiveRow.Selected = true;
                }
            }
            // Leaves the menu free to open even when the pointer is not over a row.
            e.Cancel = false;
        }

        #endregion
    }
}
