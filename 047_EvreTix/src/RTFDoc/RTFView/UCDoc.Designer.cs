namespace EvreTix.RTFDoc.RTFView
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public partial class UCDoc
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override trContent_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CARDCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CRTDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CRTNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn uDSVersions_Band_Column6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("COMMENT");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("4f153f0a-63d2-4f6c-a0ef-345e56954dda"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("76a4078c-4e65-4b19-aa01-59c117de3c84"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4f153f0a-63d2-4f6c-a0ef-345e56954dda"), -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand grdVersions_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDTMPLOPERATIONS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTNAME");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdVersions_DisplayLayout_Band0_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            uPanelDogContent = new Infragistics.Win.Misc.UltraPanel();
            trContent = new Infragistics.Win.UltraWinTree.UltraTree();
            panelDoc = new Infragistics.Win.Misc.UltraPanel();
            tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            panelOper = new System.Windows.Forms.Panel();
            uDSVersions = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            propsSplitter = new System.Windows.Forms.Splitter();
            uDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(components);
            _UCDocUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _UCDocUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _UCDocUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _UCDocUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _UCDocAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            toolStripDocEditMenu = new System.Windows.Forms.ToolStrip();
            btAppendix = new System.Windows.Forms.ToolStripButton();
            btEdit = new System.Windows.Forms.ToolStripButton();
            btSign = new System.Windows.Forms.ToolStripButton();
            btSend = new System.Windows.Forms.ToolStripButton();
            btSendFS = new System.Windows.Forms.ToolStripButton();
            btSendDocUrl = new System.Windows.Forms.ToolStripButton();
            btSendAgain = new System.Windows.Forms.ToolStripButton();
            btAccept = new System.Windows.Forms.ToolStripButton();
            btReject = new System.Windows.Forms.ToolStripButton();
            ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            ultraGroupBoxHeader = new Infragistics.Win.Misc.UltraGroupBox();
            splitter2 = new System.Windows.Forms.Splitter();
            JournalultraListView = new Infragistics.Win.UltraWinListView.UltraListView();
            uTxtEdSigners = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ugVersions = new ZvitClientInterface.InputGrid();

            uGLinkedDocs = new ZvitClientInterface.InputGrid();

            this.uPanelDogContent.ClientArea.SuspendLayout();
            this.uPanelDogContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trContent)).BeginInit();
            this.panelDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).BeginInit();
            this.panelOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(uDSVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(uDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.toolStripDocEditMenu.SuspendLayout();
            this.ultraPanelHeader.ClientArea.SuspendLayout();
            this.ultraPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxHeader)).BeginInit();
            this.ultraGroupBoxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JournalultraListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxtEdSigners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGLinkedDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // uPanelDogContent
            // 
            this.uPanelDogContent.ClientArea.Controls.Add(uGLinkedDocs);
            this.uPanelDogContent.ClientArea.Controls.Add(this.trContent);
            this.uPanelDogContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.uPanelDogContent.Location = new System.Drawing.Point(0, 20);
            this.uPanelDogContent.Name = "uPanelDogContent";
            this.uPanelDogContent.Size = new System.Drawing.Size(225, 462);
            this.uPanelDogContent.TabIndex = 33;
            // 
            // trContent
            // 
            this.trContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trContent.HideSelection = false;
            this.trContent.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.trContent.Indent = 20;
            this.trContent.Location = new System.Drawing.Point(0, 0);
            this.trContent.Name = "trContent";
            this.trContent.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            trContent_Override.NodeSpacingAfter = 2;
            trContent_Override.NodeSpacingBefore = 2;
            trContent_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.trContent.Override = trContent_Override;
            this.trContent.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.trContent.ShowLines = false;
            this.trContent.Size = new System.Drawing.Size(225, 462);
            this.trContent.TabIndex = 3;
            this.trContent.UseAppStyling = false;
            this.trContent.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // panelDoc
            // 
            this.panelDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDoc.Location = new System.Drawing.Point(494, 0);
            this.panelDoc.Name = "panelDoc";
            this.panelDoc.Size = new System.Drawing.Size(603, 457);
            this.panelDoc.TabIndex = 1;
            // 
            // tcProps
            // 
            appearance10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.Appearance = appearance10;
            this.tcProps.Location = new System.Drawing.Point(0, 0);
            this.tcProps.Name = "tcProps";
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(196, 77);
            this.tcProps.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcProps.Size = new System.Drawing.Size(200, 100);
            this.tcProps.TabIndex = 0;
            // 
            // panelOper
            // 
            this.panelOper.Controls.Add(ugVersions);

            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(494, 460);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(603, 22);
            this.panelOper.TabIndex = 34;
            // 
            // uDSVersions
            // 
            uDSVersions_Band_Column1.DataType = typeof(int);
            uDSVersions_Band_Column2.DataType = typeof(long);
            uDSVersions_Band_Column3.DataType = typeof(System.DateTime);
            this.uDSVersions.Band.Columns.AddRange(new object[] {
            uDSVersions_Band_Column1,
            uDSVersions_Band_Column2,
            uDSVersions_Band_Column3,
            uDSVersions_Band_Column4,
            uDSVersions_Band_Column5,
            uDSVersions_Band_Column6});
            this.uDSVersions.Band.Key = "RDTMPLOPERATIONS";
            this.uDSVersions.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.uDSVersions_CellDataUpdated);
            // 
            // propsSplitter
            // 
            this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propsSplitter.Location = new System.Drawing.Point(494, 457);
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.Size = new System.Drawing.Size(603, 3);
            this.propsSplitter.TabIndex = 35;
            this.propsSplitter.TabStop = false;
            // 
            // uDockManager
            // 
            this.uDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.Slow;
            this.uDockManager.AutoHideDelay = 200;
            this.uDockManager.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VisualStudio2005;
            this.uDockManager.CompressUnpinnedTabs = false;
            this.uDockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.uDockManager.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Control = this.uPanelDogContent;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(225, -1);
            dockableControlPane1.Key = "DogContent";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 200, 482);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Зміст";
            dockableControlPane1.TextTab = "Зміст";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(225, 482);
            this.uDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {dockAreaPane1 });
            this.uDockManager.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2005;
            this.uDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.SemiTransparent;
            this.uDockManager.HostControl = this;
            this.uDockManager.SettingsKey = "UCDoc.uDockManagerContainer";
            this.uDockManager.ShowCloseButton = false;
            this.uDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            // 
            // _UCDocUnpinnedTabAreaLeft
            // 
            this._UCDocUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._UCDocUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._UCDocUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._UCDocUnpinnedTabAreaLeft.Name = "_UCDocUnpinnedTabAreaLeft";
            this._UCDocUnpinnedTabAreaLeft.Owner = this.uDockManager;
            this._UCDocUnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._UCDocUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 482);
            this._UCDocUnpinnedTabAreaLeft.TabIndex = 36;
            // 
            // _UCDocUnpinnedTabAreaRight
            // 
            this._UCDocUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._UCDocUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._UCDocUnpinnedTabAreaRight.Location = new System.Drawing.Point(1097, 0);
            this._UCDocUnpinnedTabAreaRight.Name = "_UCDocUnpinnedTabAreaRight";
            this._UCDocUnpinnedTabAreaRight.Owner = this.uDockManager;
            this._UCDocUnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._UCDocUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 482);
            this._UCDocUnpinnedTabAreaRight.TabIndex = 37;
            // 
            // _UCDocUnpinnedTabAreaTop
            // 
            this._UCDocUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._UCDocUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._UCDocUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._UCDocUnpinnedTabAreaTop.Name = "_UCDocUnpinnedTabAreaTop";
            this._UCDocUnpinnedTabAreaTop.Owner = this.uDockManager;
            this._UCDocUnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._UCDocUnpinnedTabAreaTop.Size = new System.Drawing.Size(1097, 0);
            this._UCDocUnpinnedTabAreaTop.TabIndex = 38;
            // 
            // _UCDocUnpinnedTabAreaBottom
            // 
            this._UCDocUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._UCDocUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._UCDocUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 482);
            this._UCDocUnpinnedTabAreaBottom.Name = "_UCDocUnpinnedTabAreaBottom";
            this._UCDocUnpinnedTabAreaBottom.Owner = this.uDockManager;
            this._UCDocUnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._UCDocUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1097, 0);
            this._UCDocUnpinnedTabAreaBottom.TabIndex = 39;
            // 
            // _UCDocAutoHideControl
            // 
            this._UCDocAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._UCDocAutoHideControl.Location = new System.Drawing.Point(24, 0);
            this._UCDocAutoHideControl.Name = "_UCDocAutoHideControl";
            this._UCDocAutoHideControl.Owner = this.uDockManager;
            this._UCDocAutoHideControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._UCDocAutoHideControl.Size = new System.Drawing.Size(230, 482);
            this._UCDocAutoHideControl.TabIndex = 40;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.uPanelDogContent);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.uDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(225, 482);
            this.dockableWindow1.TabIndex = 44;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.uDockManager;
            this.windowDockingArea1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea1.Size = new System.Drawing.Size(230, 482);
            this.windowDockingArea1.TabIndex = 41;
            // 
            // toolStripDocEditMenu
            // 
            this.toolStripDocEditMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripDocEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAppendix,
            this.btEdit,
            this.btSign,
            this.btSend,
            this.btSendFS,
            this.btSendDocUrl,
            this.btSendAgain,
            this.btAccept,
            this.btReject});
            this.toolStripDocEditMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripDocEditMenu.Name = "toolStripDocEditMenu";
            this.toolStripDocEditMenu.Size = new System.Drawing.Size(1097, 31);
            this.toolStripDocEditMenu.TabIndex = 42;
            this.toolStripDocEditMenu.Text = "toolStrip1";
            this.toolStripDocEditMenu.Visible = false;
            // 
            // btAppendix
            // 
            this.btAppendix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btAppendix.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAppendix.Name = "btAppendix";
            this.btAppendix.Size = new System.Drawing.Size(145, 28);
            this.btAppendix.Text = "Керування вкладеннями";
            this.btAppendix.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btEdit
            // 
            this.btEdit.Image = global::EvreTix.Properties.Resources.docedit_1;
            this.btEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(95, 28);
            this.btEdit.Text = "Редагувати";
            this.btEdit.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSign
            // 
            this.btSign.Image = global::EvreTix.Properties.Resources.docedit_3;
            this.btSign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSign.Name = "btSign";
            this.btSign.Size = new System.Drawing.Size(91, 28);
            this.btSign.Text = "Підписати";
            this.btSign.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSend
            // 
            this.btSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(72, 28);
            this.btSend.Text = "Відправити";
            this.btSend.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSendFS
            // 
            this.btSendFS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendFS.Name = "btSendFS";
            this.btSendFS.Size = new System.Drawing.Size(175, 28);
            this.btSendFS.Text = "Відправити на перший підпис";
            this.btSendFS.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSendDocUrl
            // 
            this.btSendDocUrl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendDocUrl.Name = "btSendDocUrl";
            this.btSendDocUrl.Size = new System.Drawing.Size(200, 28);
            this.btSendDocUrl.Text = "Надіслати посилання на документ";
            this.btSendDocUrl.Click += new System.EventHandler(this.btSendDocUrl_Click);
            // 
            // btSendAgain
            // 
            this.btSendAgain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendAgain.Name = "btSendAgain";
            this.btSendAgain.Size = new System.Drawing.Size(106, 28);
            this.btSendAgain.Text = "Відправити знову";
            this.btSendAgain.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btAccept
            // 
            this.btAccept.Image = global::EvreTix.Properties.Resources.Accept;
            this.btAccept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(88, 28);
            this.btAccept.Text = "Погодити";
            this.btAccept.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btReject
            // 
            this.btReject.Image = global::EvreTix.Properties.Resources.Reject;
            this.btReject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReject.Name = "btReject";
            this.btReject.Size = new System.Drawing.Size(89, 28);
            this.btReject.Text = "Відхилити";
            this.btReject.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // ultraPanelHeader
            // 
            this.ultraPanelHeader.ClientArea.Controls.Add(this.ultraGroupBoxHeader);
            this.ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanelHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraPanelHeader.Location = new System.Drawing.Point(230, 0);
            this.ultraPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelHeader.Name = "ultraPanelHeader";
            this.ultraPanelHeader.Size = new System.Drawing.Size(264, 482);
            this.ultraPanelHeader.TabIndex = 43;
            this.ultraPanelHeader.Visible = false;
            // 
            // ultraGroupBoxHeader
            // 
            this.ultraGroupBoxHeader.Controls.Add(this.splitter2);
            this.ultraGroupBoxHeader.Controls.Add(this.JournalultraListView);
            this.ultraGroupBoxHeader.Controls.Add(this.uTxtEdSigners);
            this.ultraGroupBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGroupBoxHeader.ForeColor = System.Drawing.SystemColors.ControlLight;
            appearance13.FontData.SizeInPoints = 13F;
            appearance13.TextHAlignAsString = "Left";
            this.ultraGroupBoxHeader.HeaderAppearance = appearance13;
            this.ultraGroupBoxHeader.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomCenter;
            this.ultraGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxHeader.Margin = new System.Windows.Forms.Padding(0);
            this.ultraGroupBoxHeader.Name = "ultraGroupBoxHeader";
            this.ultraGroupBoxHeader.Size = new System.Drawing.Size(264, 482);
            this.ultraGroupBoxHeader.TabIndex = 0;
            this.ultraGroupBoxHeader.Text = "Протокол";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(3, 351);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(258, 5);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // JournalultraListView
            // 
            this.JournalultraListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalultraListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.JournalultraListView.ItemSettings.HideSelection = false;
            this.JournalultraListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.JournalultraListView.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
            this.JournalultraListView.Location = new System.Drawing.Point(3, 29);
            this.JournalultraListView.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.SmartFit;
            this.JournalultraListView.MainColumn.DataType = typeof(string);
            this.JournalultraListView.MainColumn.Key = "OPERNAME";
            this.JournalultraListView.MainColumn.Text = "Операція";
            this.JournalultraListView.Margin = new System.Windows.Forms.Padding(0);
            this.JournalultraListView.Name = "JournalultraListView";
            this.JournalultraListView.Size = new System.Drawing.Size(258, 327);
            this.JournalultraListView.TabIndex = 1;
            this.JournalultraListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.JournalultraListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.JournalultraListView.ViewSettingsList.MultiColumn = false;
            this.JournalultraListView.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.JournalultraListView_ItemActivated);
            this.JournalultraListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JournalultraListView_KeyDown);
            // 
            // uTxtEdSigners
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.uTxtEdSigners.Appearance = appearance1;
            this.uTxtEdSigners.BackColor = System.Drawing.Color.White;
            this.uTxtEdSigners.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uTxtEdSigners.Location = new System.Drawing.Point(3, 356);
            this.uTxtEdSigners.Multiline = true;
            this.uTxtEdSigners.Name = "uTxtEdSigners";
            this.uTxtEdSigners.ReadOnly = true;
            this.uTxtEdSigners.Size = new System.Drawing.Size(258, 123);
            this.uTxtEdSigners.TabIndex = 0;
            this.uTxtEdSigners.Visible = false;
            // 
            // ugVersions
            // 
            this.ugVersions.DataSource = this.uDSVersions;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugVersions.DisplayLayout.Appearance = appearance15;
            this.ugVersions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            grdVersions_DisplayLayout_Band0_Column1.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            grdVersions_DisplayLayout_Band0_Column1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            grdVersions_DisplayLayout_Band0_Column1.Header.VisiblePosition = 0;
            grdVersions_DisplayLayout_Band0_Column1.Hidden = true;
            grdVersions_DisplayLayout_Band0_Column1.Width = 32;
            grdVersions_DisplayLayout_Band0_Column3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            grdVersions_DisplayLayout_Band0_Column3.Header.VisiblePosition = 1;
            grdVersions_DisplayLayout_Band0_Column3.Hidden = true;
            grdVersions_DisplayLayout_Band0_Column3.Width = 60;
            grdVersions_DisplayLayout_Band0_Column4.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            grdVersions_DisplayLayout_Band0_Column4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance25.TextHAlignAsString = "Right";
            grdVersions_DisplayLayout_Band0_Column4.CellAppearance = appearance25;
            grdVersions_DisplayLayout_Band0_Column4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            grdVersions_DisplayLayout_Band0_Column4.Format = "dd.MM.yyyy HH:mm:ss";
            grdVersions_DisplayLayout_Band0_Column4.Header.Caption = "Дата версії";
            grdVersions_DisplayLayout_Band0_Column4.Header.VisiblePosition = 2;
            grdVersions_DisplayLayout_Band0_Column4.MaxWidth = 195;
            grdVersions_DisplayLayout_Band0_Column4.MinWidth = 50;
            grdVersions_DisplayLayout_Band0_Column4.Width = 84;
            grdVersions_DisplayLayout_Band0_Column5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            grdVersions_DisplayLayout_Band0_Column5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance18.TextHAlignAsString = "Left";
            grdVersions_DisplayLayout_Band0_Column5.CellAppearance = appearance18;
            grdVersions_DisplayLayout_Band0_Column5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            grdVersions_DisplayLayout_Band0_Column5.Header.Caption = "Контрагент";
            grdVersions_DisplayLayout_Band0_Column5.Header.VisiblePosition = 3;
            grdVersions_DisplayLayout_Band0_Column5.MaxWidth = 220;
            grdVersions_DisplayLayout_Band0_Column5.MinWidth = 50;
            grdVersions_DisplayLayout_Band0_Column5.Width = 149;
            grdVersions_DisplayLayout_Band0_Column6.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            grdVersions_DisplayLayout_Band0_Column6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance26.TextHAlignAsString = "Left";
            grdVersions_DisplayLayout_Band0_Column6.CellAppearance = appearance26;
            grdVersions_DisplayLayout_Band0_Column6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            grdVersions_DisplayLayout_Band0_Column6.Header.Caption = "Автор версії";
            grdVersions_DisplayLayout_Band0_Column6.Header.VisiblePosition = 4;
            grdVersions_DisplayLayout_Band0_Column6.MaxWidth = MAX_ZOOM;
            grdVersions_DisplayLayout_Band0_Column6.MinWidth = 50;
            grdVersions_DisplayLayout_Band0_Column6.Width = 170;
            grdVersions_DisplayLayout_Band0_Column7.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            grdVersions_DisplayLayout_Band0_Column7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            grdVersions_DisplayLayout_Band0_Column7.Header.Caption = "Коментар";
            grdVersions_DisplayLayout_Band0_Column7.Header.VisiblePosition = 5;
            grdVersions_DisplayLayout_Band0_Column7.MinWidth = 50;
            grdVersions_DisplayLayout_Band0_Column7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            grdVersions_DisplayLayout_Band0_Column7.Width = 181;
            grdVersions_DisplayLayout_Band0.Columns.AddRange(new object[] {
            grdVersions_DisplayLayout_Band0_Column1,
            grdVersions_DisplayLayout_Band0_Column3,
            grdVersions_DisplayLayout_Band0_Column4,
            grdVersions_DisplayLayout_Band0_Column5,
            grdVersions_DisplayLayout_Band0_Column6,
            grdVersions_DisplayLayout_Band0_Column7});
            grdVersions_DisplayLayout_Band0.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            grdVersions_DisplayLayout_Band0.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            grdVersions_DisplayLayout_Band0.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            grdVersions_DisplayLayout_Band0.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            grdVersions_DisplayLayout_Band0.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.ugVersions.DisplayLayout.BandsSerializer.Add(grdVersions_DisplayLayout_Band0);
            this.ugVersions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVersions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVersions.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVersions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.ugVersions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVersions.DisplayLayout.GroupByBox.Hidden = true;
            this.ugVersions.DisplayLayout.GroupByBox.Prompt = " ";
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVersions.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.ugVersions.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.PreLoadRows;
            this.ugVersions.DisplayLayout.MaxColScrollRegions = 1;
            this.ugVersions.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugVersions.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugVersions.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.ugVersions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugVersions.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugVersions.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugVersions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugVersions.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugVersions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugVersions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.ugVersions.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugVersions.DisplayLayout.Override.CellAppearance = appearance34;
            this.ugVersions.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugVersions.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVersions.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            this.ugVersions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ugVersions.DisplayLayout.Override.RowAppearance = appearance36;
            this.ugVersions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugVersions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ugVersions.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.ugVersions.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugVersions.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ugVersions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugVersions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugVersions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugVersions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugVersions.Location = new System.Drawing.Point(0, 0);
            this.ugVersions.Name = "ugVersions";
            this.ugVersions.Size = new System.Drawing.Size(603, 22);
            this.ugVersions.TabIndex = 2;
            this.ugVersions.AfterRowActivate += new System.EventHandler(this.ugVersions_AfterRowActivate);
            // 
            // uGLinkedDocs
            // 
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGLinkedDocs.DisplayLayout.Appearance = appearance38;
            this.uGLinkedDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGLinkedDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGLinkedDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.Prompt = " ";
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGLinkedDocs.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.uGLinkedDocs.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.PreLoadRows;
            this.uGLinkedDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.uGLinkedDocs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGLinkedDocs.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGLinkedDocs.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.uGLinkedDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGLinkedDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGLinkedDocs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.uGLinkedDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGLinkedDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.uGLinkedDocs.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGLinkedDocs.DisplayLayout.Override.CellAppearance = appearance9;
            this.uGLinkedDocs.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.uGLinkedDocs.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.uGLinkedDocs.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            this.uGLinkedDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.uGLinkedDocs.DisplayLayout.Override.RowAppearance = appearance14;
            this.uGLinkedDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGLinkedDocs.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.uGLinkedDocs.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.uGLinkedDocs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGLinkedDocs.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.uGLinkedDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGLinkedDocs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGLinkedDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uGLinkedDocs.Location = new System.Drawing.Point(45, 253);
            this.uGLinkedDocs.Name = "uGLinkedDocs";
            this.uGLinkedDocs.Size = new System.Drawing.Size(89, 93);
            this.uGLinkedDocs.TabIndex = 3;
            this.uGLinkedDocs.Visible = false;
            this.uGLinkedDocs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGLinkedDocs_InitializeRow);
            this.uGLinkedDocs.AfterRowActivate += new System.EventHandler(this.uGLinkedDocs_AfterRowActivate);
            this.uGLinkedDocs.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.uGLinkedDocs_DoubleClickRow);
            this.uGLinkedDocs.Enter += new System.EventHandler(this.uGLinkedDocs_Enter);
            this.uGLinkedDocs.Leave += new System.EventHandler(this.uGLinkedDocs_Leave);
            // 
            // UCDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._UCDocAutoHideControl);
            this.Controls.Add(this.panelDoc );
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Controls.Add(this.ultraPanelHeader);
            this.Controls.Add(this.toolStripDocEditMenu);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._UCDocUnpinnedTabAreaTop);
            this.Controls.Add(this._UCDocUnpinnedTabAreaBottom);
            this.Controls.Add(this._UCDocUnpinnedTabAreaRight);
            this.Controls.Add(this._UCDocUnpinnedTabAreaLeft);
            this.DoubleBuffered = true;
            this.Name = "UCDoc";
            this.Size = new System.Drawing.Size(1097, 482);
            this.uPanelDogContent.ClientArea.ResumeLayout(false);
            this.uPanelDogContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trContent)).EndInit();
            this.panelDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).EndInit();
            this.panelOper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(uDSVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(uDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.toolStripDocEditMenu.ResumeLayout(false);
            this.toolStripDocEditMenu.PerformLayout();
            this.ultraPanelHeader.ClientArea.ResumeLayout(false);
            this.ultraPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxHeader)).EndInit();
            this.ultraGroupBoxHeader.ResumeLayout(false);
            this.ultraGroupBoxHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JournalultraListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxtEdSigners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGLinkedDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
