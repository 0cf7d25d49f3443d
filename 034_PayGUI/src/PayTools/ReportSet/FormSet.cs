/*
 * Lets the user link codes to the sections of a report form and edit those links. The left list is
 * filled on load from IPayReports. Choosing a form in it runs OpenFormConfig, which makes one tab
 * per top-level config row through CreateGridTab: a lone grid, or a tree beside a grid.
 * ProcessControls then stores that tab's grid and tree in activeGrid and activeTree, and FillGrid
 * binds the grid. The public AddRepTool and DelRepTool act on whatever those fields hold, save
 * through the data service, and refill the grid the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using ZvitInterface;
using ZvitClientInterface;


using MELVILIA.Report;

using PayInterface;
using PayInterface.Units;
using PayInterface.Envr;
using PayGUI.PayCalcPaper;
using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;
// The grids' click action (the tree's namespace holds one of the same name).
using CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction;

namespace PayGUI.PayTools.ReportSet
{
    public class FormSet : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Grid on the active tab, set by ProcessControls. FillGrid, DelRepTool and the type-cell
        /// handler all work on it, so it must be found again whenever the active tab changes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid activeGrid;
        /// <summary>
        /// Tree on the active tab, or null on grid-only tabs. The test "activeTree != null
        /// &amp;&amp; Nodes.Count &gt; 0" decides whether settings come from the selected node's
        /// Tag or from the tab's Tag.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree activeTree;

        /// <summary>
        /// Settings kept in the Tag of every tab and tree node. They are read back with "as
        /// toolParams?" and ".Value", so each such Tag must hold a toolParams before it is read.
        /// </summary>
        private struct toolParams
        {
            /// <summary>
            /// Report code that identifies the section in DoubleRepTool, AddRepTool, DeleteRepTool
            /// and FillTbByCodeList.
            /// </summary>
            public int hbRepCode;
            /// <summary>
            /// Config row NUM; its string form is also the tab key and the Tag of that tab's grid
            /// and tree.
            /// </summary>
            public int nodeNum;
            /// <summary>
            /// Chooses how AddRepTool picks a code: 0 opens the VoChoice dialog, 1 and 2 open
            /// handbook lookups.
            /// </summary>
            public int itemType;
            /// <summary>
            /// Compared with VO_TYPE.CHARGE and VO_TYPE.DEDUCATE to limit the VoChoice dialog to
            /// one kind.
            /// </summary>
            public int voType;
            /// <summary>
            /// Shown as the grid band's header caption by FillGrid; set to an empty string when the
            /// source row has no DESCRIPTION.
            /// </summary>
            public string description;            
        }

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinListView.UltraListView lstCharCodes;
        private Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Data service obtained from the environment provider when the control is built. Every
        /// database read and write in this control goes through it.
        /// </summary>
        private PayInterface.IPayReports data = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayReports)) as PayInterface.IPayReports);
        /// <summary>
        /// Top-level config rows of the selected form; replaced on each OpenFormConfig.
        /// </summary>
        private System.Data.DataTable tbFormCfg = new System.Data.DataTable();

        #region Init
        public FormSet()
        {
            InitializeComponent();            
            
            // The pay subsystem colour marks the active list item here, and the same colour marks
            // active and selected rows and nodes in the grids and trees built later.
            Color c = Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.SS_PAY);
            lstCharCodes.ItemSettings.ActiveAppearance.BackColor = c;
            lstCharCodes.ItemSettings.ActiveAppearance.BackColor2 = c;
            lstCharCodes.DrawFilter = new ZvitClientInterface.ZvitColorSelection(lstCharCodes);
        }
        #endregion

        #region Members
        /// <summary>
        /// Lets the user pick a code and links it to the current section (the selected tree node,
        /// or else the active tab). The link is saved only if a code above zero was chosen and it
        /// is not already linked. The grid is then refilled.
        /// </summary>
        public void AddRepTool()
        {
            if (tabControl.ActiveTab == null)
            {
                return;
            }
            
            long firm = 0;
            int itemType = 0;
            int voType = 0;
            int cdvo = 0;

            // Refreshes activeGrid and activeTree from the active tab's page. ProcessControls
            // never clears them; this relies on the fields having been reset when the tab became
            // active.
            ProcessControls(tabControl.ActiveTab.TabPage);

            // A tree with nodes means the selected node's settings apply; on grid-only tabs the
            // tab's own Tag supplies them.
            if (activeTree != null && activeTree.Nodes.Count > 0)
            {
                itemType = (activeTree.SelectedNodes[0].Tag as toolParams?).Value.itemType;
                voType = (activeTree.SelectedNodes[0].Tag as toolParams?).Value.voType;
            }
            else
            {
                itemType = (tabControl.ActiveTab.Tag as toolParams?).Value.itemType;
                voType = (tabControl.ActiveTab.Tag as toolParams?).Value.voType;
            }

            // itemType 0 opens the VoChoice dialog limited to charges or to deductions by voType.
            // A code is taken only when the dialog returns OK.
            if (itemType == 0)
            {
                LicChargeItem licChargeItem = new LicChargeItem();
                LicDeducateItem licDeducateItem = new LicDeducateItem();
                VoChoice frm = new VoChoice();

                if (voType == (int)VO_TYPE.CHARGE)
                {
                    licChargeItem.Cdvo = cdvo;
                    frm.Init(null, Params.Params.Param.CalcPeriod, licChargeItem, licDeducateItem, VO_TYPE.CHARGE, VoChoice.ChoiceItem.ONLY_CHARGE, false);
                }
                else if (voType == (int)VO_TYPE.DEDUCATE)
                {
                    licDeducateItem.Cdvo = cdvo;
                    frm.Init(null, Params.Params.Param.CalcPeriod, licChargeItem, licDeducateItem, VO_TYPE.DEDUCATE, VoChoice.ChoiceItem.ONLY_DEDUCATE, false);
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    cdvo = frm._CdVo;
                }
            }
            else if (itemType == 1)
            {
                // itemType 1 and 2 both pick a record from a handbook through
                // HandBookEdit.GetRecord; only the handbook type passed differs.
                int hbType = 430;
                Dictionary<string, object> rec = new Dictionary<string, object>();

                rec = HandBookEdit.GetRecord(hbType, firm);

                // An empty record leaves cdvo at 0, so nothing is saved. CODE goes through
                // int.Parse, which throws if it is not an integer.
                if (rec.Count > 0)
                {
                    cdvo = int.Parse(rec["CODE"].ToString());
                }
            }
            else if (itemType == 2)
            {
                int hbType = 415;
                Dictionary<string, object> rec = new Dictionary<string, object>();

                rec = HandBookEdit.GetRecord(hbType, firm);

                if (rec.Count > 0)
                {
                    cdvo = int.Parse(rec["CODE"].ToString());
                }
            }
            
            // Zero here means the dialog was cancelled or no record was picked.
            if (cdvo > 0)
            {
                int hbRepCode = 0;
                if (activeTree != null && activeTree.Nodes.Count > 0)
                {
                    hbRepCode = (activeTree.SelectedNodes[0].Tag as toolParams?).Value.hbRepCode;
                }
                else
                {
                    hbRepCode = (tabControl.ActiveTab.Tag as toolParams?).Value.hbRepCode;
                }
                long payfirm = Client.Globals.CurrentFirm;

                // DoubleRepTool stops a duplicate link. When the code is already linked, nothing
                // is saved and the grid is not refreshed.
                if (!data.DoubleRepTool(hbRepCode, cdvo, payfirm))
                {
                    data.AddRepTool(hbRepCode, cdvo, payfirm);
                    if (activeTree != null && activeTree.Nodes.Count > 0)
                    {
                        // Refreshing through the tree's click handler rebinds the grid to the
                        // selected node's code list.
                        ultraTree_Click(activeTree, EventArgs.Empty);
                    }
                    else
                    {
                        FillGrid(activeGrid, Client.Globals.CurrentFirm, hbRepCode.ToString(), (tabControl.ActiveTab.Tag as toolParams?).Value.description);
                    }
                    // Column 2 holds the cdvo that DelRepTool and the type editor read. Every
                    // refill in this control hides it again.
                    activeGrid.DisplayLayout.Bands[0].Columns[2].Hidden = true;
                }
            }
        }
        /// <summary>
        /// Removes the link between the current section and the code of the grid's active row,
        /// after the user confirms.
        /// </summary>
        public void DelRepTool()
        {
            if (tabControl.ActiveTab == null)
            {
                return;
            }

            ProcessControls(tabControl.ActiveTab.TabPage);
            // With no active row there is no code to remove.
            if (activeGrid.DisplayLayout.ActiveRow == null)
            {
                return;
            }

            if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                int nodeCode = 0;
                if (activeTree != null && activeTree.Nodes.Count > 0)
                {
                    nodeCode = (activeTree.SelectedNodes[0].Tag as toolParams?).Value.hbRepCode;
                }
                else
                {
                    nodeCode = (tabControl.ActiveTab.Tag as toolParams?).Value.hbRepCode;
                }

                long firm = Client.Globals.CurrentFirm;
                // The code comes from the hidden third column, at index 2 in the band's column
                // collection.
                int cdvo = Convert.ToInt32(activeGrid.DisplayLayout.ActiveRow.Cells[2].Value);
                data.DeleteRepTool(nodeCode, cdvo, firm);

                if (activeTree != null && activeTree.Nodes.Count > 0)
                {
                    ultraTree_Click(activeTree, EventArgs.Empty);
                }
                else
                {
                    FillGrid(activeGrid, Client.Globals.CurrentFirm, nodeCode.ToString(), (tabControl.ActiveTab.Tag as toolParams?).Value.description);
                }
                activeGrid.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            }
        }

        /// <summary>
        /// Fills the form list. Each item's Key is CHARCODE and its text is CHARCODE, " - " and the
        /// cleaned name. For example, NAME "ABC Зарплата$" loses "ABC" (a word starting with an
        /// uppercase Latin letter), then the "$", then the leading space, so CHARCODE "X" gives the
        /// item "X - Зарплата".
        /// </summary>
        private void FormSet_Load(object sender, EventArgs e)
        {
            lstCharCodes.ViewSettingsList.ImageSize = Size.Empty;
            DataTable dtCharCodes = new DataTable();
            dtCharCodes = data.FillFormsList();
            // \b[A-Z]\w*\b matches a whole word whose first character is an uppercase Latin
            // letter. Words starting with a Cyrillic letter survive.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\b[A-Z]\w*\b");
            foreach (DataRow row in dtCharCodes.Rows)
            {
                UltraListViewItem cItem = new UltraListViewItem();
                cItem.Key = row["CHARCODE"].ToString();

                string str2use = row["NAME"].ToString();       //Имя отчета

                str2use = regex.Replace(str2use, "");
                str2use = str2use.Replace("$", "");
                
                cItem.Value = row["CHARCODE"].ToString() + " - " + str2use.TrimStart();
                lstCharCodes.Items.Add(cItem);
            }
        }
        /// <summary>
        /// Builds tree nodes recursively from flat rows. On the first call parentNode is null, so
        /// the roots are the rows whose NUM_PARENT equals Num. Deeper calls take the rows whose
        /// NUM_PARENT equals the parent row's NUM. For example, with Num "5", rows NUM 10 and 11
        /// whose parent is 5 become roots, and a row whose parent is 10 goes under node 10. The
        /// recursion ends only where a row has no children.
        /// </summary>
        private void BindTree(DataTable nodes, DataRow parentNode, UltraTreeNode treeParentNode, UltraTree tree, string Num)
        {
            DataRow[] tempNodes;
            if (parentNode == null)
            {
                // The filter is built by string concatenation, so NUM values must read as numbers
                // in a DataTable.Select expression.
                tempNodes = nodes.Select("NUM_PARENT=" + Num);
            }
            else
            {
                tempNodes = nodes.Select("NUM_PARENT=" + parentNode["NUM"]);
            }

            foreach (DataRow node in tempNodes)
            {
                // The node key is CODE. ultraTree_Click later passes that key to FillGrid as the
                // report code.
                UltraTreeNode curNode = new UltraTreeNode(node["CODE"].ToString(), node["NAME"].ToString());

                toolParams cParams = new toolParams
                {
                    hbRepCode = Convert.ToInt32(node["CODE"]),
                    nodeNum = Convert.ToInt32(node["NUM"]),
                    itemType = Convert.ToInt32(node["ITEM_TYPE"]),
                    voType = Convert.ToInt32(node["VO_TYPE"]),
                };
                // A DBNull DESCRIPTION becomes an empty string, so the band caption is never set
                // to DBNull text.
                if (node["DESCRIPTION"] != null && node["DESCRIPTION"] != DBNull.Value)
                {
                    cParams.description = node["DESCRIPTION"].ToString();
                }
                else
                {
                    cParams.description = "";
                }

                curNode.Tag = cParams;

                if (treeParentNode == null)
                {
                    tree.Nodes.Add(curNode);
                }
                else
                {
                    treeParentNode.Nodes.Add(curNode);
                }

                BindTree(nodes, node, curNode, tree, Num);
            }
        }
        /// <summary>
        /// Adds one tab keyed by nodeNum to tabCtrl, with a read-only single-row grid. tabType 1
        /// places the grid alone on the page and fills it at once from the config's code list.
        /// tabType 2 places a tree on the left and the grid on the right, and the grid stays empty
        /// until a node is clicked or selected. Any other tabType adds no tab.
        /// </summary>
        private void CreateGridTab(UltraTabControl tabCtrl, int hbRepCode, long firm, string charcode, int nodeNum, string nodeName, int itemType, int voType, string descr, int tabType)
        {
            toolParams cParam = new toolParams
            {
                hbRepCode = hbRepCode,
                nodeNum = nodeNum,
                itemType = itemType,
                voType = voType,
                description = descr
            };

            //----- Grid -----
            UltraGrid uGrid = new UltraGrid();
            // The three columns are code, name and cdvo at fixed positions 0 to 2. Other methods
            // reach cdvo as Columns[2].
            UltraGridBand uGridBand = new UltraGridBand("Band 0", -1);
            uGridBand.Header.Caption = "";

            // The code column starts sorted ascending; clicking headers allows sorting on several
            // columns.
            UltraGridColumn gridCol0 = new UltraGridColumn("code", -1, null, 0, SortIndicator.Ascending, false);
            gridCol0.Header.Caption = "Код";

            UltraGridColumn gridCol1 = new UltraGridColumn("name");
            gridCol1.Header.Caption = "Найменування";

            UltraGridColumn gridCol2 = new UltraGridColumn("cdvo");

            uGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            gridCol0.Header.VisiblePosition = 0;
            gridCol1.Header.VisiblePosition = 1;
            gridCol2.Header.VisiblePosition = 2;

            uGridBand.Columns.AddRange(new object[] { gridCol0, gridCol1, gridCol2 });
            uGridBand.HeaderVisible = true;
            uGrid.DisplayLayout.BandsSerializer.Add(uGridBand);

            uGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            uGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uGrid.DisplayLayout.GroupByBox.Hidden = true;
            uGrid.DisplayLayout.MaxColScrollRegions = 1;
            uGrid.DisplayLayout.MaxRowScrollRegions = 1;
            uGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            uGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            uGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            uGrid.DisplayLayout.Override.CellPadding = 0;
            uGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            uGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            uGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            uGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            uGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            uGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            uGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            uGrid.Location = new System.Drawing.Point(0, 0);            
            // The grid's Tag is nodeNum as a string; the tabType 1 branch uses it to find this
            // grid again among the page's controls.
            uGrid.Tag = nodeNum.ToString();

            uGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // At most one selected row, and cells are read-only. EditToolENV turns editing back on
            // for two specific forms.
            uGrid.DisplayLayout.Override.MaxSelectedRows = 1;
            uGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

            Color c = Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.SS_PAY);            
            uGrid.DisplayLayout.Override.ActiveRowAppearance.BackColor = c;
            uGrid.DisplayLayout.Override.SelectedRowAppearance.BackColor = c;            
            uGrid.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = c;
            uGrid.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = c;

            uGrid.DrawFilter = new ZvitClientInterface.ZvitColorSelection(uGrid);
            //----------------

            if (tabType == 1)
            {
                tabCtrl.Tabs.Add(nodeNum.ToString(), nodeName);
                // CreateControl forces the page's window handle to exist before the grid is added
                // to it.
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.CreateControl();

                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Controls.Add(uGrid);
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Location = new System.Drawing.Point(1, 23);
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Size = new System.Drawing.Size(582, 351);
                tabCtrl.Tabs[nodeNum.ToString()].Tag = cParam;

                DataTable dt = new DataTable();
                // Looks up the grid just added by its Tag, and stops after the first match.
                foreach (System.Windows.Forms.Control ctrl in tabCtrl.Tabs[nodeNum.ToString()].TabPage.Controls)
                {
                    if (ctrl is UltraGrid && System.Convert.ToString(ctrl.Tag) == nodeNum.ToString())
                    {
                        dt = data.FillParentCdvosFromCfg(firm, charcode, nodeNum);

                        // When the config holds no codes for this section, the method returns and
                        // leaves the grid unbound.
                        if (dt.Rows.Count == 0) { return; }

                        // Collects every non-null CDVO; hbRep keeps the HBREP of the last row that
                        // had one. Rows (CDVO 12, HBREP 7), (CDVO null), (CDVO 15, HBREP 7) give
                        // cdvoStr "12,15" and hbRep 7. If every CDVO is null, cdvoStr stays empty
                        // and hbRep stays 0.
                        List<int> cdvoList = new List<int>();
                        object hbRep = 0;

                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["CDVO"] != null && row["CDVO"] != DBNull.Value)
                            {
                                cdvoList.Add(Convert.ToInt32(row["CDVO"]));
                                hbRep = row["HBREP"];
                            }
                        }
                        string cdvoStr = string.Empty;
                        foreach (int val in cdvoList)
                        {
                            if (string.IsNullOrEmpty(cdvoStr))
                            {
                                cdvoStr = val.ToString();
                            }
                            else
                            {
                                cdvoStr += "," + val.ToString();
                            }
                        }
                        dt.Clear();
                        
                        // The code list is sent as a comma-separated string, and its rows become
                        // the grid's data source.
                        dt = data.FillTbByVoList(cdvoStr, hbRep.ToString());
                        // Copies the band's header captions onto the table's first two columns.
                        dt.Columns[0].Caption = uGridBand.Columns[0].Header.Caption;
                        dt.Columns[1].Caption = uGridBand.Columns[1].Header.Caption;

                        (ctrl as UltraGrid).DataSource = dt;

                        break;
                    }
                }
            }
            else if (tabType == 2)
            {
                //----- Tabs -----
                tabCtrl.Tabs.Add(nodeNum.ToString(), nodeName);
                // Creates the page handle before the panels are added, as in the grid-only branch.
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.CreateControl();

                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Location = new System.Drawing.Point(1, 23);
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Size = new System.Drawing.Size(582, 351);
                tabCtrl.Tabs[nodeNum.ToString()].Tag = cParam;

                // A tab keyed "temp" is added and removed at once, so the set of tabs ends up
                // unchanged.
                tabCtrl.Tabs.Add("temp", "temp");
                tabCtrl.Tabs.Remove(tabCtrl.Tabs["temp"]);
                //----------------

                //----- Panel -----
                UltraPanel panelLeft = new UltraPanel();
                UltraPanel panelRight = new UltraPanel();
                Splitter splitter = new Splitter();
                //-----------------

                //----- Tree -----
                UltraTree uTree = new UltraTree();
                // Tree Tag is nodeNum as a string, matching the grid's Tag on the same page.
                uTree.Tag = nodeNum.ToString();
                uTree.Dock = System.Windows.Forms.DockStyle.Fill;
                uTree.Location = new System.Drawing.Point(0, 0);                
                uTree.Size = new System.Drawing.Size(200, 351);
                uTree.ShowLines = false;
                uTree.ShowRootLines = false;
                // Expansion indicators and lines are hidden; ExpandAll below keeps the whole
                // hierarchy visible instead.
                uTree.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.All;
                
                // Clicking the tree refills the grid with the selected node's code list.
                uTree.Click += new EventHandler(ultraTree_Click);

                uTree.Override.ActiveNodeAppearance.BackColor = c;
                uTree.Override.SelectedNodeAppearance.BackColor = c;

                uTree.DrawFilter = new ZvitClientInterface.ZvitColorSelection(uTree);

                DataTable dt = new DataTable();
                dt = data.BuildTbTree(firm, charcode, nodeNum);

                DataRow node = null;
                UltraTreeNode treeNode = null;

                // Roots are the rows whose NUM_PARENT equals this tab's nodeNum.
                BindTree(dt, node, treeNode, uTree, nodeNum.ToString());
                uTree.ExpandAll();
                //----------------

                //create the form
                panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
                // WinForms docks controls in reverse z-order. Bringing the splitter and then the
                // fill panel to the front makes the fill panel take only the space left after the
                // tree panel and the splitter.
                panelLeft.ClientArea.Controls.Add(uTree);
                splitter.Width = 1;
                panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
                panelRight.ClientArea.Controls.Add(uGrid);


                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Controls.Add(panelLeft);
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Controls.Add(splitter);
                splitter.BringToFront();
                tabCtrl.Tabs[nodeNum.ToString()].TabPage.Controls.Add(panelRight);
                panelRight.BringToFront();
            }
        }

        /// <summary>
        /// Rebuilds every tab for the chosen form. For each top-level config row,
        /// FillCodesListFromCfgTree decides the layout: one entry gives a grid-only tab, more than
        /// one gives a tree tab, and none gives no tab. The active tab's grid is then filled.
        /// </summary>
        private void OpenFormConfig(string charcode)
        {
            tabControl.Tabs.Clear();
            tbFormCfg = data.FillFormParentTabsCfg(charcode);

            List<int> tabList = new List<int>();
            string description = string.Empty;
            foreach (DataRow row in tbFormCfg.Rows)
            {
                // Only the count of this list is used, to choose the tab type.
                tabList = data.FillCodesListFromCfgTree(Client.Globals.CurrentFirm, charcode, Convert.ToInt32(row["NUM"]));

                description = string.Empty;
                if (row["DESCRIPTION"] != null && row["DESCRIPTION"] != DBNull.Value)
                {
                    description = row["DESCRIPTION"].ToString();
                }
                else
                {
                    description = "";
                }

                if (tabList.Count == 1)
                {
                    CreateGridTab(tabControl, Convert.ToInt32(row["CODE"]), Client.Globals.CurrentFirm, charcode, Convert.ToInt32(row["NUM"]),
                        row["NAME"].ToString(), Convert.ToInt32(row["ITEM_TYPE"]), Convert.ToInt32(row["VO_TYPE"]), description, 1);
                }
                else if (tabList.Count > 1)
                {
                    CreateGridTab(tabControl, Convert.ToInt32(row["CODE"]), Client.Globals.CurrentFirm, charcode, Convert.ToInt32(row["NUM"]),
                        row["NAME"].ToString(), Convert.ToInt32(row["ITEM_TYPE"]), Convert.ToInt32(row["VO_TYPE"]), description, 2);
                }
            }

            // Clears the fields from the previous form so that ProcessControls finds only controls
            // on the new active tab.
            activeTree = null;
            activeGrid = null;
            if (tabControl.ActiveTab == null)
            {
                return;
            }
            ProcessControls(tabControl.ActiveTab.TabPage);
            // On a tree tab the first node is selected and the click handler runs, so the grid
            // shows that node's codes at once.
            if (activeTree != null && activeTree.Nodes.Count > 0)
            {
                activeTree.Nodes[0].Selected = true;
                ultraTree_Click(activeTree, EventArgs.Empty);
            }
            else
            {
                FillGrid(activeGrid, Client.Globals.CurrentFirm, (tabControl.ActiveTab.Tag as toolParams?).Value.hbRepCode.ToString(), (tabControl.ActiveTab.Tag as toolParams?).Value.description);
            }
            // This line expects ProcessControls to have found a grid on the active tab.
            activeGrid.DisplayLayout.Bands[0].Columns[2].Hidden = true;
        }
        /// <summary>
        /// Repeats the tail of OpenFormConfig for the newly active tab. The null-conditional access
        /// and the activeGrid check cover an event with no tab, as when the tabs are cleared.
        /// </summary>
        private void tabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            activeTree = null;
            activeGrid = null;
            ProcessControls(e?.Tab?.TabPage);
            if (activeTree != null && activeTree.Nodes.Count > 0)
            {
                activeTree.Nodes[0].Selected = true;
                ultraTree_Click(activeTree, EventArgs.Empty);
            }
            else if(activeGrid != null)
            {
                FillGrid(activeGrid, Client.Globals.CurrentFirm, (e.Tab.Tag as toolParams?).Value.hbRepCode.ToString(), (e.Tab.Tag as toolParams?).Value.description);
            }

            if (activeGrid != null)
            {
                activeGrid.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            }
        }

        private void lstCharCodes_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // The list allows single selection only; First is null when the selection is cleared,
            // and then the tabs are left as they are.
            if (e.SelectedItems.First == null)
            {
                return;
            }
            OpenFormConfig(e.SelectedItems.First.Key);
        }
        /// <summary>
        /// Walks the container's controls depth-first. Each UltraGrid or UltraTree found overwrites
        /// activeGrid or activeTree, so the last one in walk order wins. The type check is exact,
        /// so subclasses are not matched. Fields are only assigned here, never cleared.
        /// </summary>
        private void ProcessControls(System.Windows.Forms.Control ctrlContainer)
        {
            if (ctrlContainer == null)
            {
                return;
            }

            foreach (System.Windows.Forms.Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl.GetType() == typeof(UltraGrid))
                {
                    activeGrid = (UltraGrid)ctrl;
                }

                if (ctrl.GetType() == typeof(UltraTree))
                {
                    activeTree = (UltraTree)ctrl;
                }

                if (ctrl.HasChildren)
                {
                    ProcessControls(ctrl);
                }
            }
        }

        /// <summary>
        /// Also called directly with EventArgs.Empty after a node is selected in code. The selected
        /// node's key, its CODE, is used as the report code for the grid.
        /// </summary>
        private void ultraTree_Click(object sender, EventArgs e)
        {
            if ((sender as UltraTree).Nodes.Count > 0)
            {
                string charcode = (sender as UltraTree).SelectedNodes[0].Key;
                ProcessControls(tabControl.ActiveTab.TabPage);
                FillGrid(activeGrid, Client.Globals.CurrentFirm, charcode, ((sender as UltraTree).SelectedNodes[0].Tag as toolParams?).Value.description);
            }
        }
        /// <summary>
        /// Binds the result of FillTbByCodeList for the report code to the grid and sets the band
        /// caption to descr. Every caller passes activeGrid as uGrid, so the caption lands on the
        /// grid that was bound. A list item must be selected, because its key decides whether the
        /// type column is added.
        /// </summary>
        private void FillGrid(UltraGrid uGrid, long firm, string hbRepCode, string descr)
        {
            DataTable dt = new DataTable();
            dt = data.FillTbByCodeList(firm, hbRepCode);
            
            dt.Columns[0].Caption = "Код";
            dt.Columns[1].Caption = "Найменування";
            
            uGrid.DataSource = dt;
            activeGrid.DisplayLayout.Bands[0].Header.Caption = descr;

            // Only these two form codes get the editable type column.
            if (lstCharCodes.SelectedItems.First.Key == "E0400D01" || lstCharCodes.SelectedItems.First.Key == "E0400F01")
            {
                EditToolENV(uGrid);
            }
        }

        /// <summary>
        /// Adds, once per grid, an editable drop-down column "type" backed by value list VL1 with
        /// codes 0 to 12, and hooks the save handler. On every call it then loads each row's stored
        /// type from GetRepToolEVN.
        /// </summary>
        private void EditToolENV(UltraGrid EVNGrid)
        {
            // The column's existence marks a grid that is already set up, so the column, the value
            // list and the event subscription are each added only once.
            if (!EVNGrid.DisplayLayout.Bands[0].Columns.Exists("type"))
            {
                // Auto-fit is turned off so the width limits below hold. Editing is enabled, but
                // DropDownValidate limits the type cell to entries in VL1.
                EVNGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                EVNGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                EVNGrid.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                EVNGrid.DisplayLayout.Bands[0].Columns[0].MaxWidth = 100;
                EVNGrid.DisplayLayout.Bands[0].Columns.Add("type", "Тип");
                EVNGrid.DisplayLayout.Bands[0].Columns["type"].Width = 100;
                EVNGrid.DisplayLayout.Bands[0].Columns["type"].MaxWidth = 100;

                EVNGrid.DisplayLayout.ValueLists.Add("VL1");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(0, "0 - Тип не задано");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(1, "1 - Нарахування за роботи тривалістю більше календарного місяця");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(2, "2 - Самостійне донарахування суми єдиного внеску");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(3, "3 - Самостійне зменшення зайво нарахованої суми єдиного внеску");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(4, "4 - Донарахування суми єдиного внеску перевіркою ПФ"); 
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(5, "5 - Зменшення зайво нарахованної суми єдиного внеску перевіркою ПФ ");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(6, "6 - Самостійне донарахування суми внесків за період до 1 січня 2011 р.");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(7, "7 - Самостійне зменшення суми внесків за період до 1 січня 2011 р.");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(8, "8 - Сума заробітку, на яку при перевірці органом ПФ донараховано суму внесків за період до 1 січня 2011 р.");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(9, "9 - Сума заробітку, на яку при перевірці органом ПФ зменшено суму внесків за період до 1 січня 2011 р.");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(10, "10 - Суми нараховані за дні щорічних та додаткових відпусток");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(11, "11 - Сума заробітку, на яку при перевірці органом доходів і зборів донараховано суму внесків ");
                EVNGrid.DisplayLayout.ValueLists["VL1"].ValueListItems.Add(12, "12 - Сума заробітку, на яку при перевірці органом доходів і зборів зменшено суму внесків ");

                EVNGrid.DisplayLayout.Bands[0].Columns["type"].ValueList = EVNGrid.DisplayLayout.ValueLists["VL1"];
                EVNGrid.DisplayLayout.Bands[0].Columns["type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

                // The handler saves the chosen type as soon as the drop-down list closes.
                EVNGrid.AfterCellListCloseUp += new CellEventHandler(activeGrid_CellEvent);
            }

            long firm = Client.Globals.CurrentFirm;
            foreach (UltraGridRow row in EVNGrid.DisplayLayout.Rows)
            {
                int cdvo = Convert.ToInt32(row.Cells[2].Value);
                // The stored type is looked up with the active tab's report code, not a tree
                // node's. A result of -1 is shown as type 0.
                int codeType = data.GetRepToolEVN((tabControl.ActiveTab.Tag as toolParams?).Value.hbRepCode, cdvo, firm);
                if (codeType == -1)
                {
                    codeType = 0;
                }
                // The cell receives the display text for the code, for example "3 - ..." for code
                // 3.
                row.Cells["type"].Value = row.Cells["type"].ValueListResolved.GetText(codeType);
            }
            EVNGrid.Refresh();
        }
        /// <summary>
        /// Saves the type picked in a type cell for the code in the active row. SelectedItemIndex
        /// below 0 means nothing was picked, and nothing is saved. Choosing the fourth entry gives
        /// index 3, GetValue returns 3, and SetRepToolEVN stores 3.
        /// </summary>
        private void activeGrid_CellEvent(Object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "type" && e.Cell.Column.ValueList.SelectedItemIndex >= 0)
            {
                int typeEVN = (int)e.Cell.Column.ValueList.GetValue(e.Cell.Column.ValueList.SelectedItemIndex);
                int hbRepCode = 0;
                hbRepCode = (tabControl.ActiveTab.Tag as toolParams?).Value.hbRepCode;
                long firm = Client.Globals.CurrentFirm;
                int cdvo = Convert.ToInt32(activeGrid.DisplayLayout.ActiveRow.Cells[2].Value);

                data.SetRepToolEVN(hbRepCode, cdvo, firm, typeEVN);
            }
        }
        #endregion

        #region Дополнительно сгенерированный код

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base class
        /// dispose the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lstCharCodes = new Infragistics.Win.UltraWinListView.UltraListView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCharCodes)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lstCharCodes);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(271, 400);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lstCharCodes
            // 
            this.lstCharCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCharCodes.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lstCharCodes.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lstCharCodes.Location = new System.Drawing.Point(0, 0);
            this.lstCharCodes.MainColumn.Width = -2;
            this.lstCharCodes.Name = "lstCharCodes";
            this.lstCharCodes.Size = new System.Drawing.Size(271, 400);
            this.lstCharCodes.TabIndex = 1;
            this.lstCharCodes.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstCharCodes.ViewSettingsList.ColumnWidth = -2;
            this.lstCharCodes.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lstCharCodes_ItemSelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(271, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 400);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tabControl);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(272, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(478, 400);
            this.ultraPanel2.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(478, 400);
            this.tabControl.TabIndex = 4;
            this.tabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabControl_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(474, 377);
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FormSet";
            this.Size = new System.Drawing.Size(750, 400);
            this.Load += new System.EventHandler(this.FormSet_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCharCodes)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
