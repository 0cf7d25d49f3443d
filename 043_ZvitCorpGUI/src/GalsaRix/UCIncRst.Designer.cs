namespace ZvitCorpGUI.GalsaRix {
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    
    
    public partial class UCIncRst {
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("resendkvt");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("resendkvt");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 181743594, 7, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 181743594, 8, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE", -1, null, 181743594, 9, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME", -1, null, 181743594, 10, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME", -1, null, 181743594, 11, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME", -1, null, 181743594, 15, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU", -1, null, 181743595, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME", -1, null, 181743595, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPACD", -1, null, 181743594, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORIGDPACD", -1, null, 181743594, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SP_TO", -1, null, 181743594, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPATO", -1, null, 181743594, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME", -1, null, 181743594, 12, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 0, null, 181743594, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 1, null, 181743594, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 2, null, 181743594, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME", 3, null, 181743594, 16, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION", 4, null, 181743594, 14, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", 5, null, 181743594, 13, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME", 6, null, 181743596, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE", 7, null, 181743596, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 181743594);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("org", 181743595);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("part", 181743596);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPACD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORIGDPACD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SP_TO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPATO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lvPropsList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.rtPropsText = new System.Windows.Forms.RichTextBox();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucPropsActions = new EvreTix.Doc.DocProps.UCPropsActions();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rtNotesText = new System.Windows.Forms.RichTextBox();
            this.panel1 = new ZvitClientInterface.ZvitColorPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.twOrg = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel3 = new ZvitClientInterface.ZvitColorLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lvPart = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel5 = new ZvitClientInterface.ZvitColorLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvStatus = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.pnlProps = new System.Windows.Forms.Panel();
            this._pnlProps_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlProps_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlProps_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlProps_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.splProps = new System.Windows.Forms.Splitter();
            this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.edOrg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.timerBlinkNew = new System.Windows.Forms.Timer(this.components);
            this.panelCLS = new System.Windows.Forms.Panel();
            this.panelCLS_Fill_Panel = new System.Windows.Forms.Panel();
            this.ugCLS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsCLSDS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel4 = new ZvitClientInterface.ZvitColorLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tSComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tSComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPropsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twOrg)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPart)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).BeginInit();
            this.tcProps.SuspendLayout();
            this.pnlProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOrg)).BeginInit();
            this.panelCLS.SuspendLayout();
            this.panelCLS_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCLSDS)).BeginInit();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lvPropsList);
            this.ultraTabPageControl2.Controls.Add(this.rtPropsText);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControl2.Controls.Add(this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(572, 0);
            // 
            // lvPropsList
            // 
            this.lvPropsList.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lvPropsList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvPropsList.ItemSettings.HideSelection = false;
            this.lvPropsList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPropsList.Location = new System.Drawing.Point(108, 7);
            this.lvPropsList.Name = "lvPropsList";
            this.lvPropsList.Size = new System.Drawing.Size(121, 97);
            this.lvPropsList.TabIndex = 12;
            this.lvPropsList.Text = "ultraListView1";
            this.lvPropsList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvPropsList.ViewSettingsList.MultiColumn = false;
            this.lvPropsList.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvPropsList_ItemDoubleClick);
            // 
            // rtPropsText
            // 
            this.rtPropsText.BackColor = System.Drawing.SystemColors.Window;
            this.rtPropsText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtPropsText.Location = new System.Drawing.Point(0, 48);
            this.rtPropsText.Name = "rtPropsText";
            this.rtPropsText.ReadOnly = true;
            this.rtPropsText.Size = new System.Drawing.Size(100, 96);
            this.rtPropsText.TabIndex = 13;
            this.rtPropsText.Text = "";
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(572, 31);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgrProps;
            // 
            // tbMgrProps
            // 
            this.tbMgrProps.DesignerFlags = 1;
            this.tbMgrProps.DockWithinContainer = this.ultraTabSharedControlsPage1;
            this.tbMgrProps.LockToolbars = true;
            this.tbMgrProps.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            labelTool1,
            buttonTool4});
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbMgrProps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Default;
            this.tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            buttonTool5.SharedPropsInternal.Enabled = false;
            buttonTool6.SharedPropsInternal.Enabled = false;
            appearance1.Image = global::ZvitCorpGUI.Properties.Resources.closesmall;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance2.TextHAlignAsString = "Left";
            labelTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.TextHAlignAsString = "Left";
            labelTool2.SharedProps.AppearancesSmall.Appearance = appearance3;
            labelTool2.SharedPropsInternal.Spring = true;
            appearance4.Image = global::ZvitCorpGUI.Properties.Resources._4;
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool8.SharedPropsInternal.Caption = "Повторна відправка квитанцій";
            buttonTool8.SharedPropsInternal.ToolTipText = "Повторна відправка квитанцій";
            buttonTool8.SharedPropsInternal.Visible = false;
            this.tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            labelTool2,
            buttonTool8});
            this.tbMgrProps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(572, 0);
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(572, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top
            // 
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top";
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(572, 31);
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgrProps;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ucPropsActions);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(572, 0);
            // 
            // ucPropsActions
            // 
            this.ucPropsActions.ActionCaption = "";
            this.ucPropsActions.IsDoc = false;
            this.ucPropsActions.Location = new System.Drawing.Point(0, 0);
            this.ucPropsActions.Name = "ucPropsActions";
            this.ucPropsActions.Size = new System.Drawing.Size(100, 40);
            this.ucPropsActions.StateCaption = "";
            this.ucPropsActions.StateLabelText = "Стан звіту:";
            this.ucPropsActions.TabIndex = 11;
            this.ucPropsActions.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ucPropsActions_LinkClicked);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(572, 0);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.rtNotesText);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(572, 0);
            // 
            // rtNotesText
            // 
            this.rtNotesText.BackColor = System.Drawing.SystemColors.Window;
            this.rtNotesText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtNotesText.Location = new System.Drawing.Point(144, 31);
            this.rtNotesText.Name = "rtNotesText";
            this.rtNotesText.ReadOnly = true;
            this.rtNotesText.Size = new System.Drawing.Size(90, 25);
            this.rtNotesText.TabIndex = 18;
            this.rtNotesText.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lvNav);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6);
            this.panel1.Size = new System.Drawing.Size(340, 534);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel5);
            this.panel6.Controls.Add(this.panel4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(6, 265);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(328, 263);
            this.panel6.TabIndex = 14;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.twOrg);
            this.panel5.Controls.Add(this.ultraLabel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 114);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(328, 149);
            this.panel5.TabIndex = 15;
            // 
            // twOrg
            // 
            this.twOrg.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.twOrg.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Default;
            this.twOrg.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            ultraTreeNodeColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn8.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNodeColumn8.Key = "NAME";
            ultraTreeNodeColumn8.LayoutInfo.PreferredCellSize = new System.Drawing.Size(157, 22);
            ultraTreeNodeColumn8.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(157, 0);
            ultraTreeNodeColumn8.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn8.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn8.Text = "Найменування";
            ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.DataAndHeader;
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn2.Key = "EDRPOU";
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn2.Text = "ЄДРПОУ";
            ultraTreeNodeColumn3.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.DataAndHeader;
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn3.Key = "DEPT";
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.Text = "Підрозділ";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            this.twOrg.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.twOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twOrg.HideSelection = false;
            this.twOrg.Location = new System.Drawing.Point(0, 28);
            this.twOrg.Name = "twOrg";
            override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            this.twOrg.Override = override1;
            this.twOrg.Size = new System.Drawing.Size(328, 121);
            this.twOrg.TabIndex = 11;
            this.twOrg.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.twOrg.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twOrg_AfterActivate);
            // 
            // ultraLabel3
            // 
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(328, 28);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "Установи";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lvPart);
            this.panel4.Controls.Add(this.ultraLabel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(328, 114);
            this.panel4.TabIndex = 14;
            // 
            // lvPart
            // 
            this.lvPart.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lvPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPart.ImageTransparentColor = System.Drawing.Color.White;
            this.lvPart.ItemSettings.DefaultImage = global::ZvitCorpGUI.Properties.Resources.empty16x16;
            this.lvPart.ItemSettings.HideSelection = false;
            this.lvPart.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPart.Location = new System.Drawing.Point(0, 28);
            this.lvPart.MinimumSize = new System.Drawing.Size(0, 20);
            this.lvPart.Name = "lvPart";
            this.lvPart.Size = new System.Drawing.Size(328, 86);
            this.lvPart.TabIndex = 12;
            this.lvPart.Text = "ultraListView1";
            this.lvPart.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvPart.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvPart.ViewSettingsList.MultiColumn = false;
            this.lvPart.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvPart_ItemActivated);
            // 
            // ultraLabel5
            // 
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance6;
            this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(328, 28);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Одержувач";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvStatus);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(6, 141);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 124);
            this.panel2.TabIndex = 13;
            // 
            // lvStatus
            // 
            this.lvStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lvStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStatus.ImageTransparentColor = System.Drawing.Color.White;
            this.lvStatus.ItemSettings.HideSelection = false;
            this.lvStatus.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvStatus.Location = new System.Drawing.Point(0, 28);
            this.lvStatus.MinimumSize = new System.Drawing.Size(0, 20);
            this.lvStatus.Name = "lvStatus";
            this.lvStatus.Size = new System.Drawing.Size(328, 96);
            this.lvStatus.TabIndex = 10;
            this.lvStatus.Text = "ultraListView1";
            this.lvStatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvStatus.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvStatus.ViewSettingsList.MultiColumn = false;
            this.lvStatus.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvStatus_ItemActivated);
            // 
            // ultraLabel2
            // 
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(328, 28);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Стан";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // lvNav
            // 
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lvNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.lvNav.ItemSettings.HideSelection = false;
            this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNav.Location = new System.Drawing.Point(6, 34);
            this.lvNav.MinimumSize = new System.Drawing.Size(0, 20);
            this.lvNav.Name = "lvNav";
            this.lvNav.Size = new System.Drawing.Size(328, 107);
            this.lvNav.TabIndex = 9;
            this.lvNav.Text = "ultraListView1";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvNav.ViewSettingsList.MultiColumn = false;
            this.lvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            // 
            // ultraLabel1
            // 
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(328, 28);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Розділ";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // tcProps
            // 
            this.tcProps.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcProps.Controls.Add(this.ultraTabPageControl1);
            this.tcProps.Controls.Add(this.ultraTabPageControl2);
            this.tcProps.Controls.Add(this.ultraTabPageControl3);
            this.tcProps.Controls.Add(this.ultraTabPageControl4);
            this.tcProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProps.Location = new System.Drawing.Point(0, 0);
            this.tcProps.MaxVisibleTabRows = 4;
            this.tcProps.Name = "tcProps";
            this.tcProps.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.rtPropsText,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom,
            this._ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top});
            this.tcProps.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcProps.Size = new System.Drawing.Size(576, 25);
            this.tcProps.TabIndex = 2;
            this.tcProps.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "actions";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Наступні дії";
            ultraTab2.Key = "props";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Властивості";
            ultraTab3.Key = "errors";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Протокол перевірки";
            ultraTab4.Key = "comment";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Примітка";
            this.tcProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.tcProps.TabsPerRow = 4;
            this.tcProps.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcProps_ActiveTabChanged);
            this.tcProps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tcProps_MouseClick);
            // 
            // pnlProps
            // 
            this.pnlProps.Controls.Add(this.tcProps);
            this.pnlProps.Controls.Add(this._pnlProps_Toolbars_Dock_Area_Left);
            this.pnlProps.Controls.Add(this._pnlProps_Toolbars_Dock_Area_Right);
            this.pnlProps.Controls.Add(this._pnlProps_Toolbars_Dock_Area_Bottom);
            this.pnlProps.Controls.Add(this._pnlProps_Toolbars_Dock_Area_Top);
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 475);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(576, 25);
            this.pnlProps.TabIndex = 3;
            // 
            // _pnlProps_Toolbars_Dock_Area_Left
            // 
            this._pnlProps_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlProps_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlProps_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlProps_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlProps_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlProps_Toolbars_Dock_Area_Left.Name = "_pnlProps_Toolbars_Dock_Area_Left";
            this._pnlProps_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 25);
            this._pnlProps_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.pnlProps;
            // 
            // _pnlProps_Toolbars_Dock_Area_Right
            // 
            this._pnlProps_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlProps_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlProps_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlProps_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlProps_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(576, 0);
            this._pnlProps_Toolbars_Dock_Area_Right.Name = "_pnlProps_Toolbars_Dock_Area_Right";
            this._pnlProps_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 25);
            this._pnlProps_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _pnlProps_Toolbars_Dock_Area_Bottom
            // 
            this._pnlProps_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlProps_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlProps_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlProps_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlProps_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 25);
            this._pnlProps_Toolbars_Dock_Area_Bottom.Name = "_pnlProps_Toolbars_Dock_Area_Bottom";
            this._pnlProps_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(576, 0);
            this._pnlProps_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _pnlProps_Toolbars_Dock_Area_Top
            // 
            this._pnlProps_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlProps_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlProps_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlProps_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlProps_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlProps_Toolbars_Dock_Area_Top.Name = "_pnlProps_Toolbars_Dock_Area_Top";
            this._pnlProps_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(576, 0);
            this._pnlProps_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // splProps
            // 
            this.splProps.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 472);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(576, 3);
            this.splProps.TabIndex = 4;
            this.splProps.TabStop = false;
            // 
            // ugRst
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.MinWidth = 80;
            ultraGridColumn2.Width = 80;
            ultraGridColumn3.Header.Caption = "Найменування";
            ultraGridColumn3.MinWidth = 120;
            ultraGridColumn3.Width = 200;
            ultraGridColumn4.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn4.Header.Caption = "Дата";
            ultraGridColumn4.MinWidth = 75;
            ultraGridColumn4.Width = 180;
            ultraGridColumn5.Header.Caption = "Група";
            ultraGridColumn5.MinWidth = 90;
            ultraGridColumn5.Width = 100;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "Стан перевірки";
            ultraGridColumn7.MinWidth = 90;
            ultraGridColumn7.Width = 100;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.Caption = "Розділ";
            ultraGridColumn9.MinWidth = 90;
            ultraGridColumn9.Width = 100;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn11.Header.Caption = "ЄДРПОУ";
            ultraGridColumn11.MinWidth = 80;
            ultraGridColumn11.Width = 100;
            ultraGridColumn12.Header.Caption = "Найменування";
            ultraGridColumn12.MinWidth = 120;
            ultraGridColumn12.Width = 200;
            ultraGridColumn13.Header.Caption = "Код ДПС ";
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.MinWidth = 25;
            ultraGridColumn13.Width = 80;
            ultraGridColumn14.Header.Caption = "Код ДПС Куди подається оригінал звіту";
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.MinWidth = 25;
            ultraGridColumn14.Width = 310;
            ultraGridColumn15.Header.Caption = "КОАТУУ (за неосновним місцем обліку платника) ";
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.MinWidth = 25;
            ultraGridColumn15.Width = 400;
            ultraGridColumn16.Header.Caption = "КОАТУУ";
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.MinWidth = 25;
            ultraGridColumn16.Width = 80;
            ultraGridColumn17.Header.Caption = "Відправка в Контр. Орган";
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.MinWidth = 100;
            ultraGridColumn17.Width = 220;
            ultraGridColumn18.Header.VisiblePosition = 24;
            ultraGridColumn19.Header.Caption = "";
            ultraGridColumn19.MaxWidth = 16;
            ultraGridColumn19.MinWidth = 16;
            ultraGridColumn19.Width = 16;
            ultraGridColumn20.Format = "dd.MM.yyyy";
            ultraGridColumn20.Header.Caption = "Дата реєстра";
            ultraGridColumn20.MinWidth = 110;
            ultraGridColumn20.Width = 120;
            ultraGridColumn21.Header.Caption = "Номер реєстра";
            ultraGridColumn21.MinWidth = 110;
            ultraGridColumn21.Width = 130;
            ultraGridColumn22.Header.Caption = "Автор";
            ultraGridColumn22.Header.ToolTipText = "Автор документа";
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.MinWidth = 40;
            ultraGridColumn22.Width = 100;
            ultraGridColumn23.Header.Caption = "Примітка";
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.MinWidth = 30;
            ultraGridColumn23.Width = 100;
            ultraGridColumn24.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn24.Header.Caption = "Дата модифікації";
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.MinWidth = 75;
            ultraGridColumn24.Width = 180;
            ultraGridColumn25.Header.Caption = "Одержувач";
            ultraGridColumn25.MinWidth = 30;
            ultraGridColumn25.Width = 100;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26});
            ultraGridGroup1.Key = "Звіт";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.Caption = "Відправник";
            ultraGridGroup2.Key = "org";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.Header.Caption = "Подання";
            ultraGridGroup3.Key = "part";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3});
            ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 11;
            ultraGridColumn28.Header.VisiblePosition = 1;
            ultraGridColumn28.Width = 8;
            ultraGridColumn29.Header.VisiblePosition = 2;
            ultraGridColumn29.Width = 15;
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn30.Width = 75;
            ultraGridColumn31.Header.VisiblePosition = 4;
            ultraGridColumn31.Width = 26;
            ultraGridColumn32.Header.VisiblePosition = 5;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 18;
            ultraGridColumn33.Header.VisiblePosition = 6;
            ultraGridColumn33.Width = 64;
            ultraGridColumn34.Header.VisiblePosition = 7;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 18;
            ultraGridColumn35.Header.VisiblePosition = 8;
            ultraGridColumn35.Width = 34;
            ultraGridColumn36.Header.VisiblePosition = 9;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 18;
            ultraGridColumn37.Header.VisiblePosition = 10;
            ultraGridColumn37.Width = 33;
            ultraGridColumn38.Header.VisiblePosition = 11;
            ultraGridColumn38.Width = 24;
            ultraGridColumn39.Header.VisiblePosition = 12;
            ultraGridColumn39.Width = 29;
            ultraGridColumn40.Header.VisiblePosition = 13;
            ultraGridColumn40.Width = 29;
            ultraGridColumn41.Header.VisiblePosition = 14;
            ultraGridColumn41.Width = 29;
            ultraGridColumn42.Header.VisiblePosition = 15;
            ultraGridColumn42.Width = 29;
            ultraGridColumn43.Header.VisiblePosition = 16;
            ultraGridColumn43.Width = 29;
            ultraGridColumn44.Header.VisiblePosition = 17;
            ultraGridColumn44.Width = 29;
            ultraGridColumn45.Header.VisiblePosition = 18;
            ultraGridColumn45.Width = 29;
            ultraGridColumn46.Header.VisiblePosition = 19;
            ultraGridColumn46.Width = 29;
            ultraGridColumn47.Header.VisiblePosition = 20;
            ultraGridColumn47.Width = 29;
            ultraGridColumn48.Header.VisiblePosition = 21;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.Width = 56;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48});
            ultraGridBand2.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            ultraGridBand2.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ultraGridBand2.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.GroupByBox.Prompt = " ";
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugRst.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRst.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnDisplay;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance9;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRst.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugRst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugRst.Location = new System.Drawing.Point(6, 0);
            this.ugRst.Name = "ugRst";
            this.ugRst.Size = new System.Drawing.Size(576, 372);
            this.ugRst.TabIndex = 5;
            this.ugRst.Text = "ultraGrid1";
            this.ugRst.AfterCellActivate += new System.EventHandler(this.ugRst_AfterCellActivate);
            this.ugRst.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugRst_InitializeLayout);
            this.ugRst.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugRst_InitializeRow);
            this.ugRst.AfterRowActivate += new System.EventHandler(this.ugRst_AfterRowActivate);
            this.ugRst.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugRst_AfterRowCollapsed);
            this.ugRst.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugRst_AfterRowExpanded);
            this.ugRst.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugRst_AfterSelectChange);
            this.ugRst.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugRst_AfterGroupPosChanged);
            this.ugRst.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugRst_DoubleClickCell);
            this.ugRst.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ugRst_BeforeSortChange);
            this.ugRst.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugRst_AfterColPosChanged);
            // 
            // edOrg
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.edOrg.Appearance = appearance10;
            this.edOrg.BackColor = System.Drawing.SystemColors.Window;
            editorButton1.Text = "…";
            this.edOrg.ButtonsRight.Add(editorButton1);
            this.edOrg.Location = new System.Drawing.Point(-10000, -10000);
            this.edOrg.Name = "edOrg";
            this.edOrg.ReadOnly = true;
            this.edOrg.Size = new System.Drawing.Size(300, 21);
            this.edOrg.TabIndex = 10;
            // 
            // timerBlinkNew
            // 
            this.timerBlinkNew.Tick += new System.EventHandler(this.tmBlink_Tick);
            // 
            // panelCLS
            // 
            this.panelCLS.Controls.Add(this.panelCLS_Fill_Panel);
            this.panelCLS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCLS.Location = new System.Drawing.Point(6, 375);
            this.panelCLS.Name = "panelCLS";
            this.panelCLS.Size = new System.Drawing.Size(576, 97);
            this.panelCLS.TabIndex = 15;
            this.panelCLS.Visible = false;
            // 
            // panelCLS_Fill_Panel
            // 
            this.panelCLS_Fill_Panel.Controls.Add(this.ugCLS);
            this.panelCLS_Fill_Panel.Controls.Add(this.ultraLabel4);
            this.panelCLS_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelCLS_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCLS_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.panelCLS_Fill_Panel.Name = "panelCLS_Fill_Panel";
            this.panelCLS_Fill_Panel.Size = new System.Drawing.Size(576, 97);
            this.panelCLS_Fill_Panel.TabIndex = 0;
            // 
            // ugCLS
            // 
            this.ugCLS.DataSource = this.bsCLSDS;
            this.ugCLS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugCLS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.GroupByBox.Hidden = true;
            this.ugCLS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCLS.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.CellAppearance = appearance11;
            this.ugCLS.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance12.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.RowAppearance = appearance12;
            this.ugCLS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugCLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCLS.Location = new System.Drawing.Point(0, 19);
            this.ugCLS.Name = "ugCLS";
            this.ugCLS.Size = new System.Drawing.Size(576, 78);
            this.ugCLS.TabIndex = 1;
            this.ugCLS.Text = "Класифікаційний розріз звітів";
            this.ugCLS.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugCLS_DoubleClickRow);
            this.bsCLSDS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsCLSDS_ListChanged);
            // 
            // ultraLabel4
            // 
            appearance13.FontData.SizeInPoints = 11F;
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance13;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel4.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(576, 19);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Класифікаційний розріз звітів";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.toolStrip1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(343, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel3.Size = new System.Drawing.Size(582, 34);
            this.panel3.TabIndex = 21;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tSComboPeriod,
            this.tSComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(6, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(583, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(59, 22);
            this.toolStripLabel1.Text = "Період";
            // 
            // tSComboPeriod
            // 
            this.tSComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSComboPeriod.Name = "tSComboPeriod";
            this.tSComboPeriod.Size = new System.Drawing.Size(121, 25);
            this.tSComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tSComboYear
            // 
            this.tSComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSComboYear.Name = "tSComboYear";
            this.tSComboYear.Size = new System.Drawing.Size(121, 25);
            this.tSComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ugRst);
            this.panel7.Controls.Add(this.splitter1);
            this.panel7.Controls.Add(this.panelCLS);
            this.panel7.Controls.Add(this.splProps);
            this.panel7.Controls.Add(this.pnlProps);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(343, 34);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel7.Size = new System.Drawing.Size(582, 500);
            this.panel7.TabIndex = 11;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(6, 372);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(576, 3);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(340, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 534);
            this.splitter2.TabIndex = 17;
            this.splitter2.TabStop = false;
            // 
            // UCIncRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.edOrg);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Name = "UCIncRst";
            this.Size = new System.Drawing.Size(925, 534);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvPropsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.twOrg)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvPart)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).EndInit();
            this.tcProps.ResumeLayout(false);
            this.pnlProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOrg)).EndInit();
            this.panelCLS.ResumeLayout(false);
            this.panelCLS_Fill_Panel.ResumeLayout(false);
            this.panelCLS_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCLSDS)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
