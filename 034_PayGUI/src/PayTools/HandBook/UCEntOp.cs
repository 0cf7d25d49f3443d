/*
 * Shows a main-window tab with a tree grid of operation groups and operations for the current
 * firm, and lets the user add, edit and delete them through a server-side service object. Run
 * reuses or creates the single tab instance, and the Load event rebuilds the tree columns and then
 * fills the tree by recursive calls to getChildNode, one service query per node. Every node keeps
 * an EntOpItem in its Tag holding code, parent and group flag. getCode, getParent and isGroup read
 * it, and the add and edit handlers use it to choose the parent code sent to the server and where
 * the new node goes. Toolbar states follow the active node, and GetTabEntOp flattens the active
 * node or the operations under an active group into the shared _TabEntOp table.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using Infragistics.Win;

namespace PayGUI.PayTools.HandBook
{
    /// <summary>
    /// Implements the tab-control interface, so the main window can query closing, caption, refresh
    /// and menu state through CloseQuery, Caption, RefreshView and UpdateMenu.
    /// </summary>
    public class UCEntOp : UserControl, EvreTix.ITabUserControl2
    {
        #region members data
        /// <summary>
        /// Fill panel docked under the toolbar area; it hosts pBackGround, which in turn hosts the
        /// tree utOper.
        /// </summary>
        Infragistics.Win.Misc.UltraPanel UCEntOp_Fill_Panel;
        private ZvitClientInterface.IMainWindow _MainWindow = null;
        private IContainer components;
        private Panel pBackGround;
        private UltraToolbarsManager utbmEntOp;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;

        /// <summary>
        /// Returned by Caption; the Caption setter discards values, so this keeps its initial
        /// value.
        /// </summary>
        private string _Caption = "";
        /// <summary>
        /// UpdateMenu copies this flag into every shared main-window button it touches; nothing in
        /// this class assigns it after initialisation.
        /// </summary>
        private bool isVisibleTool = false;

        /// <summary>
        /// Serves two roles: its column names are the cell keys of every tree column, and
        /// GetTabEntOp fills and returns this same instance.
        /// </summary>
        private PayData.HB.ENTOPDataTable _TabEntOp = null;
        /// <summary>
        /// When positive before the control loads, loadEntOp activates the node whose code equals
        /// this value; otherwise no node is preselected by code.
        /// </summary>
        public long _Current = 0;
        private UltraTree utOper;
        #endregion
        #region constructor
        /// <summary>
        /// InitializeComponent must run first because it creates utOper and utbmEntOp, which the
        /// handlers below attach to; _TabEntOp is created before Load fires because loadEntOp reads
        /// its column names.
        /// </summary>
        public UCEntOp(ZvitClientInterface.IMainWindow w)
        {
            this._MainWindow = w;

            this.InitializeComponent();
            _TabEntOp = new PayData.HB.ENTOPDataTable();

            this.Load += new EventHandler(this.UCEntOp_Load);
            this.utOper.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utOper_AfterExpand);
            this.utOper.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utOper_AfterActivate);

            this.utbmEntOp.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbmEntOp_ToolClick);
        }
        #endregion
        #region static Run
        /// <summary>
        /// Keeps at most one tab of this type per main window: the first existing UCEntOp in the
        /// window's tab list is reused, otherwise a new one is created and linked, and in both
        /// cases the tab is then activated.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            System.Windows.Forms.UserControl uc = null;
            // Перевіряємо чи є вже вкладка на формі
            foreach (UserControl UC in w.TabUserControls)
            {
                if (UC is UCEntOp)
                {
                    uc = UC;
                    break;
                }
            }
            if (uc == null)
            {
                uc = new UCEntOp(w);
                // Працюючи із формою як з об’єктом, добавляємо в список форм, приєднуємо функції майстер вікна необхідні для даної форми
                w.LinkControl(uc);
            }
            // Клієнт делегує обробку своєї функції йому
            w.ActivateControl(uc);
        }
        #endregion

        #region Implements interface EvreTix.ITabUserControl
        /// <summary>
        /// Always allows the tab to close; edits go to the server immediately, so no local unsaved
        /// state is kept.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                //Не можна встановлювати назву вкладки
            }
        }

        /// <summary>
        /// Does nothing; the tree is filled only by the Load handler.
        /// </summary>
        public void RefreshView()
        {
        }

        /// <summary>
        /// Looks up each shared main-window button by key and sets its Enabled state from
        /// isVisibleTool; a key the main window does not return (null) is skipped.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tb;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("select");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("select_all");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("deselect");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;

            tb = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tb != null) tb.SharedProps.Enabled = this.isVisibleTool;
        }
        #endregion

        #region events
        /// <summary>
        /// Builds the columns and fills the tree once, when the control is first loaded.
        /// </summary>
        private void UCEntOp_Load(object sender, EventArgs e)
        {
            this.loadEntOp();
        }

        /// <summary>
        /// Dispatches toolbar clicks by tool key; unknown keys are ignored. "btAddOper" and
        /// "btAddOperSl" both call addOper(false), which places an operation one level below a
        /// selected group, while "btAddOperMs" calls addOper(true), which places it beside the
        /// selected node.
        /// </summary>
        private void utbmEntOp_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btAddGroup":
                    this.addGroup();
                    break;
                case "btEditGroup":
                    this.editGroup();
                    break;
                case "btDelGroup":
                    this.delGroup();
                    break;
                case "btAddOperSl":
                case "btAddOper":
                    this.addOper(false);
                    break;
                case "btAddOperMs":
                    this.addOper(true);
                    break;
                case "btEditOper":
                    this.editOper();
                    break;
                case "btDelOper":
                    this.delOper();
                    break;
            }
        }

        /// <summary>
        /// After a node expands, the code column is resized to fit the now-visible nodes;
        /// BeginUpdate and EndUpdate keep the tree from repainting in between.
        /// </summary>
        private void utOper_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            utOper.BeginUpdate();
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CD_OPColumn.ColumnName].PerformAutoResize(Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.VisibleNodes);
            utOper.EndUpdate();
        }

        /// <summary>
        /// A group node enables group edit and delete and disables operation edit and delete, and
        /// the reverse for any other node; a node without a Tag counts as an operation here because
        /// isGroup returns false for it.
        /// </summary>
        private void utOper_AfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            bool isg = isGroup(e.TreeNode);
            this.SetToolGroup(isg);
            this.SetToolOper(!isg);
        }
        #endregion

        #region method
        /// <summary>
        /// Завантажуємо довідник операцій
        /// </summary>
        private void loadEntOp()
        {
            // sCur is the key compared with each loaded code's string form; it stays empty unless
            // _Current is positive.
            string sCur = string.Empty;
            // Nodes are cleared before the columns are rebuilt, so no old node keeps cells for a
            // removed column.
            utOper.Nodes.Clear();
            if (_Current > 0)
            {
                sCur = _Current.ToString();
            }
            // Columns are cleared and re-added under the _TabEntOp column names, because addNode,
            // editGroup, editOper and addRow all address cells by those names.
            utOper.ColumnSettings.RootColumnSet.Columns.Clear();
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.CD_OPColumn.ColumnName);
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.NAMEColumn.ColumnName);
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.PRICEColumn.ColumnName);
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.STTIMEColumn.ColumnName);
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.CATEGORYColumn.ColumnName);
            utOper.ColumnSettings.RootColumnSet.Columns.Add(_TabEntOp.RATEColumn.ColumnName);

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CD_OPColumn.ColumnName].Text = "Код";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.NAMEColumn.ColumnName].Text = "Найменування";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].Text = "Розцінка";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].Text = "Норма часу";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].Text = "Розряд";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].Text = "Тарифна ставка";

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CD_OPColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            // Only the code column shows the expand indicator, so the tree lines and plus signs
            // appear next to the code.
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CD_OPColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.NAMEColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.NAMEColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.Default;

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Five decimals with digit grouping: a price of 1234.5 is shown as 1,234.50000, with
            // separators from the current culture.
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].Format = "#,##0.00000";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.PRICEColumn.ColumnName].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 0);

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].Format = "#,##0.00000";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.STTIMEColumn.ColumnName].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 0);

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Category is shown as a whole number, for example 4 rather than 4.00000.
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].Format = "#,##0";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.CATEGORYColumn.ColumnName].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(40, 0);

            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.Default;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].Format = "#,##0.00000";
            utOper.ColumnSettings.RootColumnSet.Columns[_TabEntOp.RATEColumn.ColumnName].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(70, 0);


            // Fills the whole tree from the root; getChildNode also sets ActiveNode when a loaded
            // code matches sCur.
            this.getChildNode(null, sCur);
            // With no code match, the first root node becomes active. The tool states are then set
            // here for the active node, and they stay as the designer left them when the tree is
            // empty.
            if (utOper.ActiveNode == null && utOper.Nodes.Count > 0)
            {
                utOper.ActiveNode = utOper.Nodes[0];
            }
            if (utOper.ActiveNode != null)
            {
                bool isg = isGroup(utOper.ActiveNode);
                this.SetToolGroup(isg);
                this.SetToolOper(!isg);
            }
        }
        /// <summary>
        /// Asks the service for the rows whose parent is this node's code (0 for the root level),
        /// adds a tree node for each row and recurses into it, so the tree is loaded depth-first
        /// with one service call per node, operations included. For example, a root row with code 5
        /// is added, then getChildNode on that node asks for the children of 5 before the next root
        /// row is processed.
        /// </summary>
        private void getChildNode(UltraTreeNode node, string key)
        {
            long code, parent;
            string sCode, sName;
            double price, sttime, rate;
            int category;
            bool isGroup;
            UltraTreeNode newNode;
            //перечислить все значения записями в которых parentcode=parent
            PayData.HB.ENTOPDataTable tab = null;
            // The service object is resolved from the environment's provider on every call,
            // including every recursive call.
            PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
            if (node == null)
            {
                tab = target.GetHBEntOper(ZvitClientInterface.Client.Globals.CurrentFirm, 0);
            }
            else
            {
                // node.Key is the code's string form set by addNode, so parsing it gives back the
                // code used as the parent filter.
                tab = target.GetHBEntOper(ZvitClientInterface.Client.Globals.CurrentFirm, long.Parse(node.Key));
            }
            foreach (PayData.HB.ENTOPRow r in tab.Rows)
            {
                // DBNull fields become 0, an empty string or false, so addNode always receives
                // plain values.
                code = r[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : r.CODE;
                parent = r[tab.PARENTColumn.ColumnName] == DBNull.Value ? 0 : r.PARENT;
                sCode = r[tab.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : r.CD_OP;
                sName = r[tab.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : r.NAME;
                category = r[tab.CATEGORYColumn.ColumnName] == DBNull.Value ? 0 : r.CATEGORY;
                price = r[tab.PRICEColumn.ColumnName] == DBNull.Value ? 0 : r.PRICE;
                sttime = r[tab.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : r.STTIME;
                rate = r[tab.RATEColumn.ColumnName] == DBNull.Value ? 0 : r.RATE;
                // Any nonzero ISGROUP marks a group; only zero or DBNull gives an operation.
                isGroup = r[tab.ISGROUPColumn.ColumnName] == DBNull.Value ? false : r.ISGROUP != 0;
                newNode = this.addNode(node, code, parent, sCode, sName, price, sttime, category, rate, isGroup);
                // Codes are compared as strings because sCur was built with ToString; a match
                // makes this node active while loading continues.
                if (code.ToString() == key)
                {
                    this.utOper.ActiveNode = newNode;
                }
                this.getChildNode(newNode, key);
            }
        }

        /// <summary>
        /// Adding a group stays available whatever is selected; edit and delete follow vis.
        /// </summary>
        private void SetToolGroup(bool vis)
        {
            ((ButtonTool)this.utbmEntOp.Tools["btAddGroup"]).SharedProps.Enabled = true;
            ((ButtonTool)this.utbmEntOp.Tools["btEditGroup"]).SharedProps.Enabled = vis;
            ((ButtonTool)this.utbmEntOp.Tools["btDelGroup"]).SharedProps.Enabled = vis;
        }

        /// <summary>
        /// btAddOper is a popup menu tool holding the two add-operation choices, so it is cast to
        /// PopupMenuTool; the other two are plain buttons.
        /// </summary>
        private void SetToolOper(bool vis)
        {
            ((PopupMenuTool)this.utbmEntOp.Tools["btAddOper"]).SharedProps.Enabled = true;
            ((ButtonTool)this.utbmEntOp.Tools["btEditOper"]).SharedProps.Enabled = vis;
            ((ButtonTool)this.utbmEntOp.Tools["btDelOper"]).SharedProps.Enabled = vis;
        }

        /// <summary>
        /// Builds a two-column table (code and name) only to shape the generic editor dialog, which
        /// writes into the detached row recAblo. After OK, the group is created on the server with
        /// group flag 1 and zero price, time, category and rate, and a matching group node is
        /// added.
        /// </summary>
        private void addGroup()
        {
            PayData.HB.ENTOPDataTable EntOp = new PayData.HB.ENTOPDataTable();
            DataTable dtTarget = new DataTable();
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CD_OPColumn.ColumnName, EntOp.CD_OPColumn.DataType, "Код", "", EntOp.CD_OPColumn.MaxLength);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.NAMEColumn.ColumnName, EntOp.NAMEColumn.DataType, "Найменування", "", EntOp.NAMEColumn.MaxLength);
            DataRow recAblo = dtTarget.NewRow();
            using HandBookModif ftPT = new HandBookModif(false);
            ftPT.LoadForm(recAblo);
            ftPT.ShowDialog();
            if (ftPT.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                try
                {
                    int category = 0;
                    long code, parent = 0;
                    string cdop = string.Empty, name = string.Empty;
                    double price = 0, sttime = 0, rate = 0;
                    UltraTreeNode nActive = null;
                    // A new group is placed beside the active node: nActive becomes the active
                    // node's tree parent and parent becomes its stored parent code. At root level
                    // nActive stays null and parent becomes 0, and a stored parent of -1 (no Tag)
                    // also becomes 0. Example: active operation 12 under group 5 gives parent 5
                    // and adds the group under node 5.
                    if (this.utOper.ActiveNode != null)
                    {
                        parent = getParent(utOper.ActiveNode);
                        if (isGroup(utOper.ActiveNode))
                        {
                            if (utOper.ActiveNode.Parent == null)
                            {
                                parent = 0;
                            }
                            else
                            {
                                nActive = utOper.ActiveNode.Parent;
                            }

                        }
                        else
                        {
                            nActive = utOper.ActiveNode.Parent;
                            if (nActive == null)
                            {
                                parent = 0;
                            }
                        }
                        if (parent == -1)
                        {
                            parent = 0;
                        }
                    }
                    cdop = recAblo[EntOp.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.CD_OPColumn.ColumnName].ToString();
                    name = recAblo[EntOp.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.NAMEColumn.ColumnName].ToString();
                    // The server returns the new record's code, which becomes the node key and the
                    // Tag code.
                    code = target.AddHBEntOper(ZvitClientInterface.Client.Globals.CurrentFirm, parent, cdop, name, price, sttime, category, rate, (short)1);
                    // A top-level item records its own code as its parent; editGroup and editOper
                    // turn such a parent back into 0 with "parent == code ? 0 : parent" before
                    // updating the server.
                    if (parent == 0)
                    {
                        parent = code;
                    }
                    // Clearing the active node and the selection before activating the new node
                    // leaves only the new node current.
                    this.utOper.ActiveNode = null;
                    this.utOper.SelectedNodes.Clear();
                    this.utOper.ActiveNode = this.addNode(nActive, code, parent, cdop, name, price, sttime, category, rate, true);
                }
                catch (Exception ex)
                {
                    // Any exception from the service is shown in a message box; the tree changes
                    // only after AddHBEntOper has returned a code.
                    ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.ErrorEditOper + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Proceeds only for a tagged node whose stored parent is 0 or its own code, that is, a
        /// top-level item; any other node returns without showing the dialog. Only code and name
        /// are edited, and zeros are sent for the numeric fields with group flag 1.
        /// </summary>
        private void editGroup()
        {
            if (this.utOper.ActiveNode == null) return;
            long code = getCode(utOper.ActiveNode);
            long parent = getParent(utOper.ActiveNode);
            if (code == 0 || parent > 0 && parent != code) {
                return;
            }
            UltraTreeNode nOper = utOper.ActiveNode;
            PayData.HB.ENTOPDataTable EntOp = new PayData.HB.ENTOPDataTable();
            DataTable dtTarget = new DataTable();
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CD_OPColumn.ColumnName, EntOp.CD_OPColumn.DataType, "Код", "", EntOp.CD_OPColumn.MaxLength);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.NAMEColumn.ColumnName, EntOp.NAMEColumn.DataType, "Найменування", "", EntOp.NAMEColumn.MaxLength);
            DataRow recAblo = dtTarget.NewRow();
            // The editor is prefilled from the node's cells, not from the server.
            recAblo[EntOp.CD_OPColumn.ColumnName] = nOper.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value.ToString();
            recAblo[EntOp.NAMEColumn.ColumnName] = nOper.Cells[_TabEntOp.NAMEColumn.ColumnName].Value.ToString();
            using HandBookModif ftPT = new HandBookModif(false);
            ftPT.LoadForm(recAblo);
            ftPT.ShowDialog();
            if (ftPT.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                try
                {
                    string sCode = string.Empty, sName = string.Empty;
                    sCode = recAblo[EntOp.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.CD_OPColumn.ColumnName].ToString();
                    sName = recAblo[EntOp.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.NAMEColumn.ColumnName].ToString();
                    // After the server update, the node's cells are changed in place, so the tree
                    // shows the edit without reloading.
                    target.UpdHBEntOper(code, parent == code ? 0 : parent, sCode, sName, 0, 0, 0, 0, (short)1);
                    nOper.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value = sCode;
                    nOper.Cells[_TabEntOp.NAMEColumn.ColumnName].Value = sName;
                }
                catch (Exception ex)
                {
                    ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.ErrorEditOper + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// After the user confirms, one DelHBEntOper call is made with the active node's code, and
        /// then the node is removed from the tree together with the child nodes it displays. A node
        /// without a code is left in place.
        /// </summary>
        private void delGroup()
        {
            if (this.utOper.ActiveNode == null) return;
            if (ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.AskDelGroup, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                long code = getCode(utOper.ActiveNode);
                if (code != 0)
                {
                    PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                    target.DelHBEntOper(code);
                    utOper.ActiveNode.Remove();
                }
            }
        }
        /// <summary>
        /// Edits code, name, price, time, category and rate in the generic dialog and creates an
        /// operation (group flag 0). With master true the operation goes beside the active node.
        /// With master false it goes inside an active group, or beside an active operation.
        /// Examples: active group 5 with master false gives parent 5 under node 5, and active
        /// operation 12 in group 5 also gives parent 5.
        /// </summary>
        private void addOper(bool master)
        {
            PayData.HB.ENTOPDataTable EntOp = new PayData.HB.ENTOPDataTable();
            DataTable dtTarget = new DataTable();
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CD_OPColumn.ColumnName, EntOp.CD_OPColumn.DataType, "Код", "", EntOp.CD_OPColumn.MaxLength);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.NAMEColumn.ColumnName, EntOp.NAMEColumn.DataType, "Найменування", "", EntOp.NAMEColumn.MaxLength);
            // Price, time and rate use decimal columns in the dialog and are converted to double
            // below; category keeps the typed table's own data type.
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.PRICEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Розцінка", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.STTIMEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Норма часу, годин", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CATEGORYColumn.ColumnName, EntOp.CATEGORYColumn.DataType, "Розряд", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.RATEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Тарифна ставка", 0, 0);
            DataRow recAblo = dtTarget.NewRow();
            using HandBookModif ftPT = new HandBookModif(false);
            ftPT.LoadForm(recAblo);
            ftPT.ShowDialog();
            if (ftPT.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                try
                {
                    int category = 0;
                    long code, parent = 0;
                    string cdop = string.Empty, name = string.Empty;
                    double price = 0, sttime = 0, rate = 0;
                    UltraTreeNode nActive = null;
                    if (this.utOper.ActiveNode != null)
                    {
                        parent = getParent(utOper.ActiveNode);
                        if (master)
                        {
                            if (utOper.ActiveNode.Parent == null)
                            {
                                parent = 0;
                            }
                            else
                            {
                                nActive = utOper.ActiveNode.Parent;
                            }
                        }
                        else
                            if (isGroup(utOper.ActiveNode))
                            {
                                // A selected group becomes the parent: its code is sent to the
                                // server and its node receives the new child.
                                parent = getCode(utOper.ActiveNode);
                                nActive = utOper.ActiveNode;
                            }
                            else
                            {
                                if (utOper.ActiveNode.Parent == null)
                                {
                                    parent = 0;
                                }
                                else
                                {
                                    nActive = utOper.ActiveNode.Parent;
                                }
                            }
                        // -1 comes from getParent on a node without a Tag and is sent as 0, the
                        // root level.
                        if (parent == -1)
                        {
                            parent = 0;
                        }
                    }
                    cdop = recAblo[EntOp.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.CD_OPColumn.ColumnName].ToString();
                    name = recAblo[EntOp.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.NAMEColumn.ColumnName].ToString();
                    // Values are converted through their string form with double.Parse and
                    // int.Parse, so formatting and parsing both use the current culture.
                    price = recAblo[EntOp.PRICEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.PRICEColumn.ColumnName].ToString());
                    sttime = recAblo[EntOp.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.STTIMEColumn.ColumnName].ToString());
                    category = recAblo[EntOp.CATEGORYColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(recAblo[EntOp.CATEGORYColumn.ColumnName].ToString());
                    rate = recAblo[EntOp.RATEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.RATEColumn.ColumnName].ToString());
                    code = target.AddHBEntOper(ZvitClientInterface.Client.Globals.CurrentFirm, parent, cdop, name, price, sttime, category, rate, (short)0);
                    if (parent == 0)
                    {
                        parent = code;
                    }
                    this.utOper.ActiveNode = null;
                    this.utOper.SelectedNodes.Clear();
                    // The new operation node is shown in blue and gets its numeric cells, because
                    // addNode is called with isgroup false.
                    this.utOper.ActiveNode = addNode(nActive, code, parent, cdop, name, price, sttime, category, rate, false);
                }
                catch (Exception ex)
                {
                    ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.ErrorEditOper + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void editOper()
        {
            if (this.utOper.ActiveNode == null) return;
            long code = getCode(utOper.ActiveNode);
            long parent = getParent(utOper.ActiveNode);
            // A node without a code returns at once. A top-level item, whose parent is zero or
            // its own code, is sent to the server with parent 0.
            if (code == 0) {
                return;
            }
            // The editor row is prefilled from the node's cells; the numeric parses expect cells
            // that addNode set for an operation.
            UltraTreeNode nOper = utOper.ActiveNode;
            PayData.HB.ENTOPDataTable EntOp = new PayData.HB.ENTOPDataTable();
            DataTable dtTarget = new DataTable();
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CD_OPColumn.ColumnName, EntOp.CD_OPColumn.DataType, "Код", "", EntOp.CD_OPColumn.MaxLength);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.NAMEColumn.ColumnName, EntOp.NAMEColumn.DataType, "Найменування", "", EntOp.NAMEColumn.MaxLength);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.PRICEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Розцінка", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.STTIMEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Норма часу, годин", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.CATEGORYColumn.ColumnName, EntOp.CATEGORYColumn.DataType, "Розряд", 0, 0);
            PayGUI.PayEnv.Env.Instance().Unit.AddColumn(dtTarget, EntOp.RATEColumn.ColumnName, System.Type.GetType("System.Decimal"), "Тарифна ставка", 0, 0);
            DataRow recAblo = dtTarget.NewRow();
            recAblo[EntOp.CD_OPColumn.ColumnName] = nOper.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value.ToString();
            recAblo[EntOp.NAMEColumn.ColumnName] = nOper.Cells[_TabEntOp.NAMEColumn.ColumnName].Value.ToString();
            recAblo[EntOp.PRICEColumn.ColumnName] = double.Parse(nOper.Cells[_TabEntOp.PRICEColumn.ColumnName].Value.ToString());
            recAblo[EntOp.STTIMEColumn.ColumnName] = double.Parse(nOper.Cells[_TabEntOp.STTIMEColumn.ColumnName].Value.ToString());
            recAblo[EntOp.CATEGORYColumn.ColumnName] = int.Parse(nOper.Cells[_TabEntOp.CATEGORYColumn.ColumnName].Value.ToString());
            recAblo[EntOp.RATEColumn.ColumnName] = double.Parse(nOper.Cells[_TabEntOp.RATEColumn.ColumnName].Value.ToString());
            using HandBookModif ftPT = new HandBookModif(false);
            ftPT.LoadForm(recAblo);
            ftPT.ShowDialog();
            if (ftPT.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                try
                {
                    int category = 0;
                    string cdop = string.Empty, name = string.Empty;
                    double price = 0, sttime = 0, rate = 0;
                    cdop = recAblo[EntOp.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.CD_OPColumn.ColumnName].ToString();
                    name = recAblo[EntOp.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : recAblo[EntOp.NAMEColumn.ColumnName].ToString();
                    price = recAblo[EntOp.PRICEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.PRICEColumn.ColumnName].ToString());
                    sttime = recAblo[EntOp.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.STTIMEColumn.ColumnName].ToString());
                    category = recAblo[EntOp.CATEGORYColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(recAblo[EntOp.CATEGORYColumn.ColumnName].ToString());
                    rate = recAblo[EntOp.RATEColumn.ColumnName] == DBNull.Value ? 0 : double.Parse(recAblo[EntOp.RATEColumn.ColumnName].ToString());
                    // Sends the edited values with group flag 0, then copies them into the node's
                    // cells so the tree matches the server without a reload.
                    target.UpdHBEntOper(code, parent == code ? 0 : parent, cdop, name, price, sttime, category, rate, (short)0);
                    nOper.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value = cdop;
                    nOper.Cells[_TabEntOp.NAMEColumn.ColumnName].Value = name;
                    nOper.Cells[_TabEntOp.PRICEColumn.ColumnName].Value = price;
                    nOper.Cells[_TabEntOp.STTIMEColumn.ColumnName].Value = sttime;
                    nOper.Cells[_TabEntOp.CATEGORYColumn.ColumnName].Value = category;
                    nOper.Cells[_TabEntOp.RATEColumn.ColumnName].Value = rate;
                }
                catch (Exception ex)
                {
                    ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.ErrorEditOper + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Same flow as delGroup with its own prompt: one server delete by the active node's code,
        /// then the tree node is removed.
        /// </summary>
        private void delOper()
        {
            if (this.utOper.ActiveNode == null) return;
            if (ZvitClientInterface.MsgBox.Show(PayGUI.Properties.Resources.AskDelOper, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                long code = getCode(utOper.ActiveNode);
                if (code != 0)
                {
                    PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
                    target.DelHBEntOper(code);
                    utOper.ActiveNode.Remove();
                }
            }
        }
        /// <summary>
        /// Adds a node under node, or at the root when node is null. The node is keyed by the
        /// code's string form so getChildNode can parse it back. Groups get only code and name
        /// cells, while operations also get price, time, category and rate and are drawn in blue.
        /// The Tag stores code, parent and group flag for getCode, getParent and isGroup.
        /// </summary>
        private UltraTreeNode addNode(UltraTreeNode node, long code, long parent, string num, string name, double price, double sttime, int category, double rate, bool isgroup)
        {
            UltraTreeNode result;
            if (node == null)
            {
                result = this.utOper.Nodes.Add(code.ToString(), name);
            }
            else
            {
                result = node.Nodes.Add(code.ToString(), name);
            }
            result.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value = num;
            result.Cells[_TabEntOp.NAMEColumn.ColumnName].Value = name;
            if (!isgroup)
            {
                result.Cells[_TabEntOp.PRICEColumn.ColumnName].Value = price;
                result.Cells[_TabEntOp.STTIMEColumn.ColumnName].Value = sttime;
                result.Cells[_TabEntOp.CATEGORYColumn.ColumnName].Value = category;
                result.Cells[_TabEntOp.RATEColumn.ColumnName].Value = rate;
            }
            result.Tag = new EntOpItem(code, parent, isgroup);
            if (!isgroup)
            {
                result.Override.NodeAppearance.ForeColor = System.Drawing.Color.Blue;
            }
            return result;
        }

        /// <summary>
        /// Walks all descendants of node depth-first and deletes each tagged one on the server; it
        /// removes no tree nodes and does not delete node itself.
        /// </summary>
        private void delNode(UltraTreeNode node)
        {
            long code;
            PayInterface.IPayUni target = (PayInterface.IPayUni)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni));
            foreach (UltraTreeNode n in node.Nodes)
            {
                code = this.getCode(n);
                if (code != 0)
                {
                    target.DelHBEntOper(code);
                }
                if (n.HasNodes)
                {
                    this.delNode(n);
                }
            }
        }

        /// <summary>
        /// Returns 0 for a null or untagged node, and callers treat 0 as nothing to act on.
        /// </summary>
        private long getCode(UltraTreeNode node)
        {
            if (node == null || node.Tag == null)
            {
                return 0;
            }
            else
            {
                return (node.Tag as EntOpItem).Code;
            }
        }
        /// <summary>
        /// Returns -1 for a null or untagged node, which keeps it apart from 0, the stored parent
        /// of root-level rows; the add handlers turn -1 into 0.
        /// </summary>
        private long getParent(UltraTreeNode node)
        {
            if (node == null || node.Tag == null)
            {
                return -1;
            }
            else
            {
                return (node.Tag as EntOpItem).Parent;
            }
        }
        /// <summary>
        /// A null or untagged node counts as an operation.
        /// </summary>
        private bool isGroup(UltraTreeNode node)
        {
            if (node == null || node.Tag == null)
            {
                return false;
            }
            else
            {
                return (node.Tag as EntOpItem).IsGroup;
            }
        }

        /// <summary>
        /// Copies one node into a new typed row, with the group flag as short 1 or 0. The numeric
        /// cells are parsed, so the node must be an operation with those cells filled; addRows and
        /// GetTabEntOp pass only such nodes. AcceptChanges leaves the row in the Unchanged state.
        /// </summary>
        private void addRow(PayData.HB.ENTOPDataTable tab, UltraTreeNode node)
        {
            PayData.HB.ENTOPRow r = (PayData.HB.ENTOPRow)tab.NewRow();
            r.CODE = this.getCode(node);
            r.PARENT = this.getParent(node);
            r.ISGROUP = (short)(this.isGroup(node) ? 1 : 0);
            r.CD_OP = node.Cells[_TabEntOp.CD_OPColumn.ColumnName].Value.ToString();
            r.NAME = node.Cells[_TabEntOp.NAMEColumn.ColumnName].Value.ToString();
            r.PRICE = double.Parse(node.Cells[_TabEntOp.PRICEColumn.ColumnName].Value.ToString());
            r.STTIME = double.Parse(node.Cells[_TabEntOp.STTIMEColumn.ColumnName].Value.ToString());
            r.CATEGORY = int.Parse(node.Cells[_TabEntOp.CATEGORYColumn.ColumnName].Value.ToString());
            r.RATE = double.Parse(node.Cells[_TabEntOp.RATEColumn.ColumnName].Value.ToString());
            r.Table.Rows.Add(r);
            r.Table.AcceptChanges();
        }

        /// <summary>
        /// Walks all descendants depth-first, adding a row for each operation and recursing into
        /// every node that has children, groups included, so operations in nested groups are
        /// collected too.
        /// </summary>
        private void addRows(PayData.HB.ENTOPDataTable tab, UltraTreeNode node)
        {
            foreach (UltraTreeNode n in node.Nodes)
            {
                if (!this.isGroup(n))
                {
                    this.addRow(tab, n);
                }
                if (n.HasNodes)
                {
                    this.addRows(tab, n);
                }
            }
        }

        /// <summary>
        /// Clears and refills the same _TabEntOp instance on each call, so a table returned earlier
        /// shows the new contents. An active group yields all operations beneath it: for example,
        /// two operations plus a subgroup holding one give three rows. An active operation yields
        /// one row, and no active node yields an empty table.
        /// </summary>
        public PayData.HB.ENTOPDataTable GetTabEntOp()
        {
            this._TabEntOp.Rows.Clear();
            if (this.utOper.ActiveNode != null)
            {
                UltraTreeNode curr = utOper.ActiveNode;
                if (this.isGroup(curr))
                {
                    this.addRows(this._TabEntOp, curr);
                }
                else
                {
                    this.addRow(_TabEntOp, curr);
                }
            }
            return this._TabEntOp;
        }
        #endregion
        #region component
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the toolbars manager created with it, so disposing the
            // container also disposes utbmEntOp.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Код начальной загрузки компонента
        /// <summary>
        /// Метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override tvEnterFirm_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _PayLicSchets_Toolbars_0 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMain");
            Infragistics.Win.UltraWinToolbars.LabelTool Tool = new Infragistics.Win.UltraWinToolbars.LabelTool("lbSep1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEditGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelGroup");
            Infragistics.Win.UltraWinToolbars.LabelTool LabelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btAddOper");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEditOper");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelOper");
            Infragistics.Win.UltraWinToolbars.LabelTool pUserLoginTool = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbPeriod = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.ValueList cbPeriodVL = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool LabelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.LabelTool LabelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbDocType");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbDocType = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbDocType");
            Infragistics.Win.ValueList cbDocTypeVL = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool Tool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbSep1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddGroup");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btPay");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntOp));
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayExec");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayCancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayExec");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayCancel");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEditGroup");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelGroup");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEditOper");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelOper");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool1", "");
            Infragistics.Win.UltraWinToolbars.LabelTool LabelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btAddOper");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddOperSl");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddOperMs");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddOperSl");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAddOperMs");
            this.UCEntOp_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.utOper = new Infragistics.Win.UltraWinTree.UltraTree();
            this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmEntOp = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UCEntOp_Fill_Panel.ClientArea.SuspendLayout();
            this.UCEntOp_Fill_Panel.SuspendLayout();
            this.pBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utOper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmEntOp)).BeginInit();
            this.SuspendLayout();
            // 
            // UCEntOp_Fill_Panel
            // 
            this.UCEntOp_Fill_Panel.ClientArea.Controls.Add(this.pBackGround);
            this.UCEntOp_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCEntOp_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCEntOp_Fill_Panel.Location = new System.Drawing.Point(0, 60);
            this.UCEntOp_Fill_Panel.Name = "UCEntOp_Fill_Panel";
            this.UCEntOp_Fill_Panel.Size = new System.Drawing.Size(631, 244);
            this.UCEntOp_Fill_Panel.TabIndex = 8;
            // 
            // pBackGround
            // 
            this.pBackGround.Controls.Add(this.utOper);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Size = new System.Drawing.Size(631, 244);
            this.pBackGround.TabIndex = 0;
            // 
            // utOper
            // 
            this.utOper.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.utOper.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.utOper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utOper.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utOper.Location = new System.Drawing.Point(0, 0);
            this.utOper.Name = "utOper";
            this.utOper.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            tvEnterFirm_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.utOper.Override = tvEnterFirm_Override;
            this.utOper.Size = new System.Drawing.Size(631, 244);
            this.utOper.TabIndex = 2;
            this.utOper.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Top
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
            this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(631, 60);
            this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmEntOp;
            // 
            // utbmEntOp
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utbmEntOp.Appearance = appearance1;
            this.utbmEntOp.DesignerFlags = 1;
            this.utbmEntOp.DockWithinContainer = this;
            this.utbmEntOp.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utbmEntOp.LockToolbars = true;
            this.utbmEntOp.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmEntOp.ShowFullMenusDelay = 500;
            this.utbmEntOp.ShowQuickCustomizeButton = false;
            _PayLicSchets_Toolbars_0.DockedColumn = 0;
            _PayLicSchets_Toolbars_0.DockedRow = 0;
            Tool.InstanceProps.Width = 9;
            LabelTool.InstanceProps.Width = 17;
            _PayLicSchets_Toolbars_0.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Tool,
            ButtonTool,
            ButtonTool1,
            ButtonTool2,
            LabelTool,
            PopupMenuTool,
            ButtonTool3,
            ButtonTool4});
            _PayLicSchets_Toolbars_0.Text = "utbMain";
            this.utbmEntOp.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _PayLicSchets_Toolbars_0});
            pUserLoginTool.SharedPropsInternal.Caption = "Період";
            cbPeriod.SharedPropsInternal.Caption = "ComboBoxTool1";
            cbPeriod.ValueList = cbPeriodVL;
            LabelTool3.SharedPropsInternal.Caption = "Розрахунковий";
            LabelTool1.SharedPropsInternal.Caption = "Вид документа";
            LabelTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            cbDocType.SharedPropsInternal.Caption = "ComboBoxTool1";
            cbDocType.ValueList = cbDocTypeVL;
            Tool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::PayGUI.Properties.Resources.branch;
            ButtonTool5.SharedProps.AppearancesSmall.Appearance = appearance3;
            ButtonTool5.SharedPropsInternal.Caption = "Додати групу";
            ButtonTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            ButtonTool5.SharedPropsInternal.ToolTipText = "Додати групу (Ctrl + Ins)";
            appearance4.Image = ((object)(resources.GetObject("appearance3.Image")));
            PopupMenuTool1.SharedProps.AppearancesSmall.Appearance = appearance4;
            PopupMenuTool1.SharedPropsInternal.Caption = "Виплата";
            PopupMenuTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnLeft;
            PopupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool6,
            ButtonTool7});
            appearance5.Image = ((object)(resources.GetObject("appearance4.Image")));
            ButtonTool8.SharedProps.AppearancesSmall.Appearance = appearance5;
            ButtonTool8.SharedPropsInternal.Caption = "Виконати";
            ButtonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnLeft;
            appearance6.Image = ((object)(resources.GetObject("appearance5.Image")));
            ButtonTool9.SharedProps.AppearancesSmall.Appearance = appearance6;
            ButtonTool9.SharedPropsInternal.Caption = "Скасувати";
            ButtonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnLeft;
            appearance7.Image = global::PayGUI.Properties.Resources.branch_element;
            ButtonTool10.SharedProps.AppearancesSmall.Appearance = appearance7;
            ButtonTool10.SharedPropsInternal.Caption = "Редагувати групу";
            ButtonTool10.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF2;
            ButtonTool10.SharedPropsInternal.ToolTipText = "Редагувати групу (Ctrl + F2)";
            appearance8.Image = global::PayGUI.Properties.Resources.branch_delete;
            ButtonTool11.SharedProps.AppearancesSmall.Appearance = appearance8;
            ButtonTool11.SharedPropsInternal.Caption = "Видалити групу";
            ButtonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            ButtonTool11.SharedPropsInternal.ToolTipText = "Видалити групу (Ctrl + Del)";
            appearance9.Image = global::PayGUI.Properties.Resources.element_preferences;
            ButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance9;
            ButtonTool12.SharedPropsInternal.Caption = "Редагувати операцію";
            ButtonTool12.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            ButtonTool12.SharedPropsInternal.ToolTipText = "Редагувати операцію (F2)";
            appearance10.Image = global::PayGUI.Properties.Resources.element_delete;
            ButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance10;
            ButtonTool13.SharedPropsInternal.Caption = "Видалити операцію";
            ButtonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            ButtonTool13.SharedPropsInternal.ToolTipText = "Видалити операцію (Ctrl + Y)";
            StateButtonTool.SharedPropsInternal.Caption = "StateButtonTool1";
            LabelTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuTool2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance2.Image = global::PayGUI.Properties.Resources.element_add;
            PopupMenuTool2.SharedProps.AppearancesSmall.Appearance = appearance2;
            PopupMenuTool2.SharedPropsInternal.Caption = "Додати операцію";
            PopupMenuTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            PopupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool14,
            ButtonTool15});
            ButtonTool16.SharedPropsInternal.Caption = "Підлеглого рівня";
            ButtonTool16.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            ButtonTool16.SharedPropsInternal.ToolTipText = "Підлеглого рівня (Ctrl + I)";
            ButtonTool17.SharedPropsInternal.Caption = "Поточного рівня";
            ButtonTool17.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            ButtonTool17.SharedPropsInternal.ToolTipText = "Поточного рівня (Ctrl + A)";
            this.utbmEntOp.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            pUserLoginTool,
            cbPeriod,
            LabelTool3,
            LabelTool1,
            cbDocType,
            Tool1,
            ButtonTool5,
            PopupMenuTool1,
            ButtonTool8,
            ButtonTool9,
            ButtonTool10,
            ButtonTool11,
            ButtonTool12,
            ButtonTool13,
            StateButtonTool,
            LabelTool2,
            PopupMenuTool2,
            ButtonTool16,
            ButtonTool17});
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 304);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(631, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmEntOp;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Left
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
            this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
            this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 244);
            this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmEntOp;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Right
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(631, 60);
            this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
            this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 244);
            this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmEntOp;
            // 
            // UCEntOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCEntOp_Fill_Panel);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
            this.Name = "UCEntOp";
            this.Size = new System.Drawing.Size(631, 304);
            this.UCEntOp_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCEntOp_Fill_Panel.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utOper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmEntOp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
