/*
 * Lets a user set a role's access to blanks through a checkable tree of departments and groups and
 * a grid listing the active node's blanks. Loading builds the tree from Role.Blanks, limited to
 * blanks valid today when OnlyActual is on. Activating a node refills blanksList, which the grid
 * shows. Node checks, toolbar handlers and grid checkboxes write Edit, ReadOnly or Deny
 * restrictions, also apply them to other role blanks sharing a group code, update the tri-state
 * checks up to the root and raise BlanksChangedEvent. The _afterCheck flag and detaching
 * AfterCheck keep checks set by code from being handled as user clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using StateButtonTool = Infragistics.Win.UltraWinToolbars.StateButtonTool;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// Контрол предоставляет доступ для настроек типов бланка для роли
    /// </summary>
    public partial class UCRoleBlanksTree : UserControl
    {
        /// <summary>
        /// Key under which the "only actual" flag is kept in the UserConfig dictionary stored for
        /// this control's type name.
        /// </summary>
        private const string SET_ONLYACTUAL = "onlyactual";

        /// <summary>
        /// Делегат для метода, который вызывает внешний код для обработки внесенных изменений в настройках доступа к бланкам 
        /// </summary>
        public delegate void BlanksChanged();

        /// <summary>
        /// Node that was last activated, set in UtreeAccessToFormsAfterActivate. Its tri-state
        /// check is recomputed after each restriction change, and it is the scope of the
        /// full-access and read-only toolbar actions. It stays null until a node is first
        /// activated.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTreeNode _nodeSelected;

        /// <summary>
        /// Коллекция бланков, отображаемых в гриде
        /// </summary>
        private BindingList<RoleBlankData> blanksList = new BindingList<RoleBlankData>();

        /// <summary>
        /// Все бланки роли с учетом фильтра актуальности
        /// </summary>
        private IEnumerable<RoleBlank> allBlanks = new List<RoleBlank>();

        /// <summary>
        /// Признак что это новая роль на вводе. если False - значит роль изменяем
        /// </summary>
        private bool _isNewRole;

        /// <summary>
        /// Вызов вычисления родителя после отметки нода(True - разрешено - False - нет)
        /// </summary>
        private bool _afterCheck = true;

        /// <summary>
        ///  Инициализатор класса <see cref="UCRoleBlanksTree"></see>
        /// </summary>
        public UCRoleBlanksTree(Role role)
        {
            // Must run first, since the filter setting below changes gridForm.
            InitializeComponent();

            Role = role;
            // Default value; LoadSettings replaces it only when a saved value parses as a boolean.
            OnlyActual = true; 
            LoadSettings();

            // If the shared "filter_off" menu item is disabled, the grid's filter row is turned
            // off as well.
            if (!Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled)
            {
                gridForm.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
                Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Признак новая роль
        /// </summary>
        [Category("Настройки доступа к бланкам")]
        [DisplayName("Новая роль")]
        [DefaultValue(false)]
        public bool IsNewRole
        {
            get { return _isNewRole; }
            set { _isNewRole = value; }
        }

        /// <summary>
        /// Роль по которой идет работа
        /// </summary>
        [Category("Настройки доступа к бланкам")]
        [DisplayName("Роль")]
        public Role Role { get; set; }

        /// <summary>
        /// Отметить все
        /// </summary>
        internal void select_all_Execute(ToolBase tool)
        {
            // Acts on the whole tree or only on the active node, depending on which control has
            // focus; see SelectDeselectAllNodes.
            SelectDeselectAllNodes(true);
        }

        /// <summary>
        /// Разрешить редактирование
        /// </summary>
        internal void select_all_acc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Gives Edit to every blank shown for the last active node and recomputes its check,
            // which becomes Checked once all of its grid blanks are Edit.
            SetRestrictionForNode(_nodeSelected, RDRestrictionKind.Edit);
        }

        /// <summary>
        /// Разрешить просмотр
        /// </summary>
        internal void select_all_read_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Gives ReadOnly to the blanks shown for the last active node. Only Edit counts as
            // checked, so three ReadOnly blanks leave the node Indeterminate rather than Checked.
            SetRestrictionForNode(_nodeSelected, RDRestrictionKind.ReadOnly);
        }

        /// <summary>
        /// Снять отметку со всех
        /// </summary>
        internal void deselect_Execute(ToolBase tool)
        {
            SelectDeselectAllNodes(false);
        }

        /// <summary>
        /// The flag lives in the main window's "only_actual" state button, not in this control.
        /// Without that button the getter reports false and the setter does nothing.
        /// </summary>
        private bool OnlyActual
        {
            get { 
                StateButtonTool tm = (StateButtonTool)Globals.MainWindow.GetMenuItemByName("only_actual");
                return tm != null && tm.Checked; 
            }
            set { 
                StateButtonTool tm = (StateButtonTool)Globals.MainWindow.GetMenuItemByName("only_actual");
                if (tm != null) tm.Checked = value; 
            }
        }

        internal void only_actual_Execute(ToolBase tool)
        {
            // Rebuilds allBlanks and the whole tree with the current OnlyActual value; the grid is
            // refilled when the first department is activated again.
            UcBlanksTreeLoad(null, null);
        }
        
        /// <summary>
        /// Событие мы исправили данные на форме
        /// </summary>
        [Category("Настройки доступа к бланкам")]
        [DisplayName("Событие на изменение данных в элементе управления")]
        public event BlanksChanged BlanksChangedEvent;

        /// <summary>
        /// Событие Пользователь сделал изменения
        /// </summary>
        private void BlanksChangedInvoke()
        {
            // Raising the event with no subscribers does nothing.
            if (BlanksChangedEvent != null)
            {
                BlanksChangedEvent();
            }
        }

        /// <summary>
        /// Загружаем бланки
        /// </summary>
        void UcBlanksTreeLoad(object sender, EventArgs e)
        {
            // Keeps the designer from reaching Role and the main window.
            if (DesignMode)
            {
                return;
            }

            // This is a deferred query, so it runs again, reading DateTime.Today afresh, each time
            // allBlanks is enumerated. Both bounds are inclusive: a blank running from yesterday
            // to today is kept, and one that ended yesterday is left out.
            allBlanks = 
                OnlyActual
                    ? Role.Blanks.Where(x => x.DateBegin <= DateTime.Today && x.DateEnd >= DateTime.Today)
                    : Role.Blanks;
            
            utreeAccessToForms.Nodes.Clear();
            utreeAccessToForms.BeginUpdate();
            try
            {
                // Detached while nodes get their initial states, so building the tree writes no
                // restrictions. The designer does not wire AfterCheck, so on the first load this
                // removal has nothing to remove.
                utreeAccessToForms.AfterCheck -= UcBlanksTreeAfterCheck;

                //создаем корневой элемент
                Infragistics.Win.UltraWinTree.UltraTreeNode nodeRoot = new Infragistics.Win.UltraWinTree.UltraTreeNode("-1", "Всі")
                {
                    Expanded = true
                };
                // Key "-1" marks the root, which SetRestrictionForNode and
                // UtreeAccessToFormsAfterActivate treat as all blanks.
                utreeAccessToForms.Nodes.Add(nodeRoot);

                //задаем уровень 1-и подразделения
                foreach (Part part in ObjHelper.GetCachedRolesManager.GetParts())
                {
                    // Departments without any blank in allBlanks get no node.
                    if (allBlanks.Any(x => x.Part == part.PartId))
                    {
                        //создаем уровень подразделения, только если у него есть бланки
                        string str = part.Name;
                        // The single-segment key is the department id. The Checked state is a
                        // placeholder that CreateNodesPrtGrp replaces with a state computed from
                        // the groups.
                        Infragistics.Win.UltraWinTree.UltraTreeNode NodePart = new Infragistics.Win.UltraWinTree.UltraTreeNode(part.PartId.ToString(), str) { CheckedState = CheckState.Checked };
                        nodeRoot.Nodes.Add(NodePart);
                        CreateNodesPrtGrp(part, NodePart);

                    }
                }
                // Reattached only after every initial state is set.
                utreeAccessToForms.AfterCheck += UcBlanksTreeAfterCheck;
            }
            finally { utreeAccessToForms.EndUpdate(); }

            // The same list instance stays bound; activating a node changes its contents, not the
            // binding.
            bsForm.DataSource = blanksList;
            // Relies on the band's columns having been created from RoleBlankData by the binding
            // above.
            setColumns();
            // Activating the first department fires AfterActivate, which fills the grid. If no
            // department has blanks, blanksList keeps its previous contents.
            if (utreeAccessToForms.Nodes.Count > 0 && utreeAccessToForms.Nodes[0].Nodes.Count > 0)
            {
                utreeAccessToForms.ActiveNode = utreeAccessToForms.Nodes[0].Nodes[0];
            }

        }

        private void CreateNodesPrtGrp(Part part, Infragistics.Win.UltraWinTree.UltraTreeNode nodePart)
        {
           
            // Maps each group id to this department's blanks in that group. GroupBy yields unique
            // keys, so ToDictionary never meets a duplicate.
            Dictionary<int, List<RoleBlank>> dGroups = allBlanks.Where(x => x.Part == part.PartId).GroupBy(x => x.Group).ToDictionary(x => x.Key, g => g.ToList());
            foreach (PartGroup group in part.Groups)
            {
                // The key comes from a resource format. SetRestrictionForNode and
                // UtreeAccessToFormsAfterActivate split it on ':' and parse both parts as numbers,
                // so the format must yield part and group separated by a colon.
                Infragistics.Win.UltraWinTree.UltraTreeNode NodeGroup = new Infragistics.Win.UltraWinTree.UltraTreeNode(String.Format(ResUserAcc.UCBlanksTreePartNodeFormat, group.PartId, group.GroupId), group.Name);

                // Groups that have no blanks in allBlanks get no node.
                if (dGroups.ContainsKey(group.GroupId))
                {
                    var lst = dGroups[group.GroupId];

                    // The group is Checked only when every blank is Edit, Indeterminate when at
                    // least one is Edit or ReadOnly, and Unchecked otherwise. For example, blanks
                    // with Edit, ReadOnly and Deny give Indeterminate, and all Deny gives
                    // Unchecked.
                    NodeGroup.CheckedState =
                        lst.All(x => x.Restriction == RDRestrictionKind.Edit)
                            ? CheckState.Checked
                            : lst.Any(x => x.Restriction == RDRestrictionKind.Edit || x.Restriction == RDRestrictionKind.ReadOnly)
                            ? CheckState.Indeterminate
                            : CheckState.Unchecked;

                    nodePart.Nodes.Add(NodeGroup);

                }

            }
            // Sets the department from its groups and then walks up to the root, so the root
            // reflects every department built so far.
            CheckedParentNodeOpt(nodePart);

            return;
        }


        /// <summary>
        /// Проставляем признак отметки для нода с детьми
        /// </summary>
        /// <param name="nodePart"></param>
        private void CheckedParentNodeOpt(Infragistics.Win.UltraWinTree.UltraTreeNode nodePart)
        {
            if (nodePart == null)
            {
                return;
            }

            var nodes = nodePart.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>();
            // Uses the same tri-state rule over the child checks. A node with no children becomes
            // Checked, since All on an empty sequence is true. Callers first set _afterCheck to
            // false or detach AfterCheck, so these assignments are not handled as user clicks.
            nodePart.CheckedState =
                nodes.All(x => x.CheckedState == CheckState.Checked)
                    ? CheckState.Checked
                    : nodes.Any(x => x.CheckedState == CheckState.Checked || x.CheckedState == CheckState.Indeterminate)
                        ? CheckState.Indeterminate
                        : CheckState.Unchecked;

            if (nodePart.Parent != null)
            {
                // Recurses until it reaches a node without a parent, which is the root.
                CheckedParentNodeOpt(nodePart.Parent);
            }

        }

        /// <summary>
        /// После отметки нода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UcBlanksTreeAfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            // The flag is false while code itself is changing check states.
            if (!_afterCheck)
            {
                return;
            }

            // Activation fires AfterActivate, which sets _nodeSelected to this node and reloads
            // blanksList for it. SetRestrictionForNode below relies on both, so this step must
            // come first.
            utreeAccessToForms.ActiveNode = e.TreeNode;
            Infragistics.Win.UltraWinTree.UltraTreeNode node = e.TreeNode;
            // Indeterminate counts as false here.
            var value = node.CheckedState == CheckState.Checked;

            //Проставляем чейдам отметку
            SetChildrenNodeAfterCheck(node, value);
            //контрол тривью не выполняет установку для родителя

            if (node.Parent != null)
            {
                var parent = node.Parent;
                // Only the direct parent is adjusted here. For example, unticking group A while
                // its sibling B stays Checked first sets the department to Unchecked, and the loop
                // below then makes it Indeterminate. Higher levels are recomputed in
                // SetRestrictionForNode.
                if (parent.CheckedState != node.CheckedState && node.CheckedState != CheckState.Indeterminate)
                {
                    // The guard makes the AfterCheck event raised for the parent return at once.
                    _afterCheck = false;
                    parent.CheckedState = node.CheckedState;
                    _afterCheck = true;
                }
                if (parent.Nodes.Count > 1)
                {
                    for (int i = 0; i < parent.Nodes.Count; i++)
                    {
                        if (parent.Nodes[i] != node && parent.Nodes[i].CheckedState != node.CheckedState)
                        {
                            _afterCheck = false;
                            parent.CheckedState = CheckState.Indeterminate;
                            _afterCheck = true;
                            break;
                        }
                    }
                }
            }


            // An Indeterminate node writes nothing. Tree checks can only grant Edit or Deny;
            // ReadOnly comes from the grid or the toolbar.
            switch (node.CheckedState)
            {
                case CheckState.Unchecked:
                    SetRestrictionForNode(node, RDRestrictionKind.Deny);
                    break;
                case CheckState.Checked:
                    SetRestrictionForNode(node, RDRestrictionKind.Edit);
                    break;
            }
        }

        private void SetRestrictionForNode(Infragistics.Win.UltraWinTree.UltraTreeNode node, RDRestrictionKind restrictionKind)
        {
            // Key "-1" selects all of blanksList, a single part selects one department, and two
            // parts select one group. A non-numeric part makes Convert throw.
            string[] nodeKey = node.Key.Split(':');

            int partId = Convert.ToInt32(nodeKey[0]);
            int groupId = 0;

            // Starts from blanksList, which holds only the active node's blanks, and narrows it to
            // the key's department or group.
            IEnumerable<RoleBlankData> items = blanksList;
            if (partId != -1 && nodeKey.Length > 1)
            {
                groupId = Convert.ToInt32(nodeKey[1]);
                items = blanksList.Where(x => x.Prt == partId && x.Grp == groupId);
            }
            else if (partId != -1 && nodeKey.Length == 1)
            {
                items = blanksList.Where(x => x.Prt == partId);
            }

            foreach (RoleBlankData item in items)
            {
                item.SetRestriction(restrictionKind);
            }

            // items is deferred and runs again here. Its filter depends only on department and
            // group, so it yields the same rows as the loop above.
            IEnumerable<string> groupcodes = items.Select(x => x.GrpCode).Distinct();
            // Role blanks outside today's range (not yet started or already ended) that fall in
            // the same scope and share a group code with an affected row get the same restriction.
            // This way, versions hidden by the OnlyActual filter follow the visible one.
            foreach (var item in Role.Blanks.Where(x => (x.DateBegin > DateTime.Today || x.DateEnd < DateTime.Today) && (partId == -1 || (x.Part == partId && (nodeKey.Length == 1 || x.Group == groupId))) && groupcodes.Contains(x.Groupcode)))
            {
                item.Restriction = restrictionKind;
            }

            _afterCheck = false;
            // Recomputes the active node from the restrictions in blanksList, using the same
            // tri-state rule as the tree build; an empty blanksList gives Checked. This is
            // _nodeSelected, not the node parameter. When called from UcBlanksTreeAfterCheck the
            // two are the same node, because that handler activates the node first.
            _nodeSelected.CheckedState = blanksList.All(x => x.RoleBlank.Restriction == RDRestrictionKind.Edit)
                 ? CheckState.Checked
                 : blanksList.Any(x => x.RoleBlank.Restriction == RDRestrictionKind.Edit || x.RoleBlank.Restriction == RDRestrictionKind.ReadOnly)
                 ? CheckState.Indeterminate
                 : CheckState.Unchecked;

            //проставляем тикер родителю = отмечены чайлды или нет
            CheckedParentNodeOpt(_nodeSelected.Parent);
            // Restored only after the ancestors are updated, so none of those changes re-enter the
            // handler.
            _afterCheck = true;

            BlanksChangedInvoke();
            // Redraws the grid so its checkbox columns show the new restrictions.
            gridForm.Refresh();
        }

        private void SetChildrenNodeAfterCheck(Infragistics.Win.UltraWinTree.UltraTreeNode nodeSelected, bool nodeCheckState)
        {
            // Children take the parent's current check state; nodeCheckState is only passed down.
            if (!nodeSelected.HasNodes) { return; }

            using (var enumerator = nodeSelected.Nodes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode node = enumerator.Current;
                    // An Indeterminate parent pushes nothing down, and a child that already has
                    // the parent's state is not descended into.
                    if (node.CheckedState != nodeSelected.CheckedState && nodeSelected.CheckedState != CheckState.Indeterminate)
                    {
                        // Children change without writing restrictions; SetRestrictionForNode
                        // writes them once for the whole scope of the checked node.
                        _afterCheck = false;
                        node.CheckedState = nodeSelected.CheckedState;
                        _afterCheck = true;
                        if (node.HasNodes) SetChildrenNodeAfterCheck(node,nodeCheckState);
                    }
                }
            }
        }

        private void SelectDeselectAllNodes(bool select)
        {
            // With the tree focused, every node is set; with the grid focused, only the active
            // node is. When neither or both have focus, nothing happens.
            if (utreeAccessToForms.Focused && !gridForm.Focused)
            {
                var waitFormId = Globals.MainWindow.ShowWait(ResUserAcc.UCWaitMsg);
                try
                {
                    CheckAllTreeNodes(select);
                    // The finally block still hides the wait form after this return.
                    return;
                }
                finally
                {
                    if (waitFormId != null) Globals.MainWindow.HideWait(waitFormId);
                }
            }

            if (!utreeAccessToForms.Focused && gridForm.Focused)
            {
                if (select)
                {
                    // Setting the check fires AfterCheck, which writes Edit or Deny for the active
                    // node's blanks.
                    utreeAccessToForms.ActiveNode.CheckedState = CheckState.Checked;
                }
                else
                {
                    utreeAccessToForms.ActiveNode.CheckedState = CheckState.Unchecked;
                }
            }
        }

        private void CheckAllTreeNodes(bool select)
        {
            // Both handlers are detached so that setting states neither reloads the grid nor
            // writes restrictions node by node.
            utreeAccessToForms.AfterActivate -= UtreeAccessToFormsAfterActivate;
            utreeAccessToForms.AfterCheck -= UcBlanksTreeAfterCheck;

            // define if true, all blanks will be in state "checked", else - "unchecked"
            CheckState chkState = select ? CheckState.Checked : CheckState.Unchecked;

            // The top level and its departments are set here; each department passes the state on
            // to its groups, and the role's blanks below get the matching restriction.
            using (var enumerator = utreeAccessToForms.Nodes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Infragistics.Win.UltraWinTree.UltraTreeNode node = enumerator.Current;
                    node.CheckedState = chkState;
                    if (node.HasNodes)
                    {
                        using (var enumeratorNods = node.Nodes.GetEnumerator())
                        {
                            while (enumeratorNods.MoveNext())
                            {
                                Infragistics.Win.UltraWinTree.UltraTreeNode nodesub = enumeratorNods.Current;
                                nodesub.CheckedState = chkState;
                                SetChildrenNodeAfterCheck(nodesub, select);
                            }
                        }
                    }
                }
            }

            // Group codes come from the filtered allBlanks, but every role blank with one of these
            // codes is changed, out-of-date ones included: to Edit when selecting and to Deny when
            // clearing.
            var groupcodes = allBlanks.Select(x => x.Groupcode).Distinct().ToList();
            foreach (var blank in Role.Blanks.Where(x => groupcodes.Contains(x.Groupcode)))
            {
                blank.Restriction = select ? RDRestrictionKind.Edit : RDRestrictionKind.Deny;
            }
            // Raised once for the whole bulk change.
            BlanksChangedInvoke();

            utreeAccessToForms.AfterCheck += UcBlanksTreeAfterCheck;
            // Clearing the active node first lets the assignment below activate the node anew, so
            // AfterActivate reloads blanksList with the new restrictions.
            utreeAccessToForms.ActiveNode = null;
            utreeAccessToForms.AfterActivate += UtreeAccessToFormsAfterActivate;
            if (_nodeSelected != null)
            {
                utreeAccessToForms.ActiveNode = _nodeSelected;
            }
        }

        private void UtreeAccessToFormsAfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            // Shared with the restriction handlers, which recompute this node's check.
            _nodeSelected = e.TreeNode;
            string[] nodeKey = _nodeSelected.Key.Split(':');
            if (nodeKey.Length == 0)
            {
                return;
            }

            // The list bound to the grid is emptied and refilled rather than replaced.
            blanksList.Clear();

            gridForm.BeginUpdate();

            // Row synchronisation and drawing are held off while the list refills, then resumed in
            // reverse order.
            gridForm.SuspendRowSynchronization();

            // A key with more than two parts leaves this list empty, so the grid shows no rows.
            IEnumerable<RoleBlank> items = new List<RoleBlank>();
            long partId = Convert.ToInt64(nodeKey[0]);
            switch (nodeKey.Length)
            {
                case 1:
                    // The root "-1" shows every blank in allBlanks.
                    if (partId == -1L) items = allBlanks;
                    else items = allBlanks.Where(x => x.Part == partId);
                    break;
                case 2:
                    long grpId = Convert.ToInt64(nodeKey[1]);
                    // allBlanks is evaluated again here, so with OnlyActual on, the date filter
                    // uses today's date at the moment of activation.
                    items = allBlanks.Where(x => x.Part == partId && x.Group == grpId);
                    break;
            }

            foreach (var item in items)
            {
                // Each RoleBlank is wrapped for the grid. The wrapper's RoleBlank property is what
                // the tri-state recomputation reads.
                blanksList.Add(new RoleBlankData(item));
            }

            gridForm.ResumeRowSynchronization();

            gridForm.EndUpdate();
        }

        private void setColumns()
        {
            // Keys are compared after ToUpper, so column keys match regardless of case; every
            // other column is hidden.
            List<string> visibleColumns = new List<string>
            {
                "NAME", "CHARCODE", "BANFORM", "READFORM"
            };

            ColumnsCollection cols = gridForm.DisplayLayout.Bands[0].Columns;
            using (ColumnEnumerator enumerator = cols.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    UltraGridColumn col = enumerator.Current;
                    if (!visibleColumns.Contains(col.Key.ToUpper()))
                    {
                        col.Hidden = true;
                        col.CellDisplayStyle = CellDisplayStyle.PlainText;
                    }
                }
            }

            UltraGridColumn columnCode = cols["CHARCODE"];
            columnCode.Header.Caption = "Чаркод";
            // Code and name are shown but cannot be edited; only the two access checkbox columns
            // accept clicks.
            columnCode.CellActivation = Activation.Disabled;
            columnCode.Header.VisiblePosition = 0;
            columnCode.MaxWidth = 90;
            columnCode.MinWidth = 90;
            columnCode.Width = 90;
            columnCode.CellDisplayStyle = CellDisplayStyle.PlainText;

            UltraGridColumn columnName = cols["NAME"];
            columnName.Header.Caption = "Найменування";
            columnName.CellActivation = Activation.Disabled;
            columnName.Header.VisiblePosition = 1;
            columnName.Width = 95;
            columnName.CellDisplayStyle = CellDisplayStyle.PlainText;
            
            UltraGridColumn columnAccess = cols["BANFORM"];
            columnAccess.Header.Caption = "Повний доступ";
            columnAccess.Header.VisiblePosition = 2;
            columnAccess.MaxWidth = 150;
            columnAccess.MinWidth = 60;
            columnAccess.Width = 63;
            
            UltraGridColumn columnRead = cols["READFORM"];
            columnRead.Header.Caption = "Тільки перегляд";
            columnRead.Header.VisiblePosition = 3;
            columnRead.Width = 95;
            columnRead.MaxWidth = 150;
            columnRead.MinWidth = 60;
            columnRead.Width = 63;
        }

        private void gridForm_CellChange(object sender, CellEventArgs e)
        {
            // Only boolean cells, the two access checkboxes, are handled.
            if (e.Cell == null || e.Cell.Value == null || e.Cell.Value.GetType().FullName != "System.Boolean")
            {
                return;
            }

            // GRPCODE is a hidden column; every grid row with this group code gets the same
            // restriction.
            string grpCode = e.Cell.Row.GetCellValue("GRPCODE").ToString();
            //Если флаги сняты, то доступ к бланку запрещается.
            RDRestrictionKind restrictionKind = RDRestrictionKind.Deny;
            // The row value is read as it stood before the click, so false means the box is being
            // ticked. Ticking BanForm gives Edit, ticking ReadForm gives ReadOnly, and clearing
            // either gives Deny.
            if (e.Cell.Column.Key == "BanForm" && !(bool)e.Cell.Row.GetCellValue("BanForm"))
            {
                restrictionKind = RDRestrictionKind.Edit;
            }
            if (e.Cell.Column.Key == "ReadForm" && !(bool)e.Cell.Row.GetCellValue("ReadForm"))
            {
                restrictionKind = RDRestrictionKind.ReadOnly;
            }

            foreach (RoleBlankData item in blanksList.Where(x => x.GrpCode == grpCode))
            {
                item.SetRestriction(restrictionKind);
            }
            // Unlike SetRestrictionForNode, no department or group limit applies here: every
            // out-of-date role blank with this code is changed.
            foreach (var item in Role.Blanks.Where(x => (x.DateBegin > DateTime.Today || x.DateEnd < DateTime.Today) && x.Groupcode == grpCode))
            {
                item.Restriction = restrictionKind;
            }
            // Redraws so the other rows sharing the code show the change.
            gridForm.Refresh();

            _afterCheck = false;
            // Recomputes the active node and its ancestors the same way SetRestrictionForNode
            // does.
            _nodeSelected.CheckedState = blanksList.All(x => x.RoleBlank.Restriction == RDRestrictionKind.Edit)
                 ? CheckState.Checked
                 : blanksList.Any(x => x.RoleBlank.Restriction == RDRestrictionKind.Edit || x.RoleBlank.Restriction == RDRestrictionKind.ReadOnly)
                 ? CheckState.Indeterminate
                 : CheckState.Unchecked;

            //проставляем тикер родителю = отмечены чайлды или нет
            CheckedParentNodeOpt(_nodeSelected.Parent);
            _afterCheck = true;

            BlanksChangedInvoke();
        }

        private void SaveSettings()
        {
            // Reads the stored dictionary for this type name, updates one entry and writes it
            // back, so the other entries are kept.
            Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
            UserConfig.SetParam(config, SET_ONLYACTUAL, OnlyActual);

            UserConfig.SaveConfig(this.GetType().Name, config);
        }

        private void LoadSettings()
        {
            string setValue;

            bool bOnlyActual;
            // A missing, empty or unparsable value leaves OnlyActual as the constructor set it.
            if (UserConfig.GetParam(UserConfig.GetConfig(this.GetType().Name), SET_ONLYACTUAL, out setValue)
                && !String.IsNullOrEmpty(setValue) 
                && Boolean.TryParse(setValue, out bOnlyActual)) OnlyActual = bOnlyActual;
        }

        private void gridForm_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // With the filter on, every row falls within today's range, so none needs colouring.
            if (OnlyActual) return;
            var from = e.Row.GetCellValue("DATEBEG");
            var to = e.Row.GetCellValue("DATEEND");
            // && binds tighter than ||, so a row turns red when it starts after today or ended
            // before today; DBNull means an open bound. For example, a row with no DATEBEG and a
            // DATEEND of yesterday is red.
            if (from != DBNull.Value && Convert.ToDateTime(from) > DateTime.Today
                || to != DBNull.Value && Convert.ToDateTime(to) < DateTime.Today) e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Persists the OnlyActual flag and never blocks closing.
        /// </summary>
        public bool CloseQuery()
        {
            SaveSettings();
            return true;
        }
    }
}
