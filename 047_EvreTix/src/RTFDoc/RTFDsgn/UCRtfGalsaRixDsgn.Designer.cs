namespace EvreTix.RTFDoc.RTFDsgn
{
    partial class UCRtfGalsaRixDsgn
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCRtfGalsaRixDsgn));
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FindNext");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FindNext");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("d150e8ae-e467-4235-9e92-e27e9d4567c2"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("517d22a2-77d4-477b-aec7-17a5d27000b4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("d150e8ae-e467-4235-9e92-e27e9d4567c2"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("8aaf6372-c73e-4e11-b72c-0b9332174513"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9e25041b-c978-43df-9cc2-06eefd40ee45"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("8aaf6372-c73e-4e11-b72c-0b9332174513"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("75507c50-be51-45ba-b57a-0e1b3fe618a0"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("38b203f6-89e6-4498-a8f0-32c8d2a07e3a"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("75507c50-be51-45ba-b57a-0e1b3fe618a0"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("719d3be8-2146-4065-8959-ec6c2e029c29"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("43b8e6df-07dc-4888-8e1a-c6e406d09f8c"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("719d3be8-2146-4065-8959-ec6c2e029c29"), -1);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.uPanelFieldProp = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelToolboxAndStruct = new Infragistics.Win.Misc.UltraPanel();
            this.trStruct = new Infragistics.Win.UltraWinTree.UltraTree();
            this.uTxEdFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uPanelSystemShema = new Infragistics.Win.Misc.UltraPanel();
            this.trSysShema = new Infragistics.Win.UltraWinTree.UltraTree();
            this.uTxEdFindSys = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uListViewDogList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.uPanelContainer = new Infragistics.Win.Misc.UltraPanel();
            this.scrollBarVert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.scrollBarHoriz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.uPanelDogDod = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this._TxTC = new TXTextControl.TextControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.VBScriptEditor = new ScintillaNet.Scintilla();
            this.ContextMenu_Text_TableProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu_Text_InsertTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tpField = new System.Windows.Forms.ToolTip(this.components);
            this.tpMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.uDockManagerRst = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._UCRtfGalsaRixDsgnAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.uTabStripStages = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uPanelTemplateCaption = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edModDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.edModUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.edCrtDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.edCrtUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edTmplGrp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edCharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.uPanelFieldProp.ClientArea.SuspendLayout();
            this.uPanelFieldProp.SuspendLayout();
            this.uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            this.uPanelToolboxAndStruct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trStruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdFind)).BeginInit();
            this.uPanelSystemShema.ClientArea.SuspendLayout();
            this.uPanelSystemShema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trSysShema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdFindSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uListViewDogList)).BeginInit();
            this.uPanelContainer.ClientArea.SuspendLayout();
            this.uPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).BeginInit();
            this.uPanelDogDod.ClientArea.SuspendLayout();
            this.uPanelDogDod.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDockManagerRst)).BeginInit();
            this._UCRtfGalsaRixDsgnAutoHideControl.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabStripStages)).BeginInit();
            this.uTabStripStages.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.uPanelTemplateCaption.ClientArea.SuspendLayout();
            this.uPanelTemplateCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edModDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edModUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTmplGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).BeginInit();
            this.SuspendLayout();
            // 
            // uPanelFieldProp
            // 
            this.uPanelFieldProp.ClientArea.Controls.Add(this.ultraLabel5);
            resources.ApplyResources(this.uPanelFieldProp, "uPanelFieldProp");
            this.uPanelFieldProp.Name = "uPanelFieldProp";
            // 
            // ultraLabel5
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BackColor2 = System.Drawing.SystemColors.ButtonFace;
            this.ultraLabel5.Appearance = appearance1;
            this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Padding = new System.Drawing.Size(10, 0);
            // 
            // uPanelToolboxAndStruct
            // 
            this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.trStruct);
            this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uTxEdFind);
            resources.ApplyResources(this.uPanelToolboxAndStruct, "uPanelToolboxAndStruct");
            this.uPanelToolboxAndStruct.Name = "uPanelToolboxAndStruct";
            // 
            // trStruct
            // 
            resources.ApplyResources(this.trStruct, "trStruct");
            this.trStruct.HideSelection = false;
            this.trStruct.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.trStruct.Name = "trStruct";
            this.trStruct.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.trStruct.Override = _override1;
            this.trStruct.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.trStruct.UseAppStyling = false;
            this.trStruct.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.trStruct.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.trStruct_AfterActivate);
            this.trStruct.BeforeActivate += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.trStruct_BeforeActivate);
            // 
            // uTxEdFind
            // 
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            editorButton1.Appearance = appearance2;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton1.Key = "FindNext";
            this.uTxEdFind.ButtonsRight.Add(editorButton1);
            resources.ApplyResources(this.uTxEdFind, "uTxEdFind");
            this.uTxEdFind.Name = "uTxEdFind";
            // 
            // uPanelSystemShema
            // 
            this.uPanelSystemShema.ClientArea.Controls.Add(this.trSysShema);
            this.uPanelSystemShema.ClientArea.Controls.Add(this.uTxEdFindSys);
            resources.ApplyResources(this.uPanelSystemShema, "uPanelSystemShema");
            this.uPanelSystemShema.Name = "uPanelSystemShema";
            // 
            // trSysShema
            // 
            resources.ApplyResources(this.trSysShema, "trSysShema");
            this.trSysShema.HideSelection = false;
            this.trSysShema.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.trSysShema.Name = "trSysShema";
            this.trSysShema.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            _override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.trSysShema.Override = _override2;
            this.trSysShema.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.trSysShema.UseAppStyling = false;
            this.trSysShema.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.trSysShema.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.SysDocsShema_AfterActivate);
            this.trSysShema.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.trSysShema_BeforeExpand);
            // 
            // uTxEdFindSys
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            editorButton2.Appearance = appearance3;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton2.Key = "FindNext";
            this.uTxEdFindSys.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.uTxEdFindSys, "uTxEdFindSys");
            this.uTxEdFindSys.Name = "uTxEdFindSys";
            // 
            // uListViewDogList
            // 
            this.uListViewDogList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.uListViewDogList.ItemSettings.HideSelection = false;
            this.uListViewDogList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            resources.ApplyResources(this.uListViewDogList, "uListViewDogList");
            this.uListViewDogList.Name = "uListViewDogList";
            this.uListViewDogList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uListViewDogList.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.uListViewDogList.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.uListViewDogList_ItemSelectionChanged);
            // 
            // uPanelContainer
            // 
            this.uPanelContainer.ClientArea.Controls.Add(this.scrollBarVert);
            this.uPanelContainer.ClientArea.Controls.Add(this.scrollBarHoriz);
            this.uPanelContainer.ClientArea.Controls.Add(this.uPanelDogDod);
            this.uPanelContainer.ClientArea.Controls.Add(this._TxTC);
            this.uPanelContainer.ClientArea.Controls.Add(this.splitter1);
            this.uPanelContainer.ClientArea.Controls.Add(this.VBScriptEditor);
            resources.ApplyResources(this.uPanelContainer, "uPanelContainer");
            this.uPanelContainer.Name = "uPanelContainer";
            // 
            // scrollBarVert
            // 
            resources.ApplyResources(this.scrollBarVert, "scrollBarVert");
            this.scrollBarVert.Name = "scrollBarVert";
            this.scrollBarVert.NonAutoSize = new System.Drawing.Size(80, 17);
            this.scrollBarVert.ScrollBarInfo.Enabled = true;
            this.scrollBarVert.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scrollBarVert.ScrollBarInfo.SetFocusOnClick = true;
            // 
            // scrollBarHoriz
            // 
            resources.ApplyResources(this.scrollBarHoriz, "scrollBarHoriz");
            this.scrollBarHoriz.Name = "scrollBarHoriz";
            this.scrollBarHoriz.NonAutoSize = new System.Drawing.Size(80, 17);
            // 
            // uPanelDogDod
            // 
            this.uPanelDogDod.ClientArea.Controls.Add(this.ultraPanel3);
            resources.ApplyResources(this.uPanelDogDod, "uPanelDogDod");
            this.uPanelDogDod.Name = "uPanelDogDod";
            // 
            // ultraPanel3
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ultraPanel3.Appearance = appearance4;
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // _TxTC
            // 
            this._TxTC.DisplayColors.DesktopColor = System.Drawing.Color.FromArgb(227, 233, 239);
            this._TxTC.DisplayColors.LightShadowColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this._TxTC, "_TxTC");
            this._TxTC.DocumentTargetMarkers = true;
            this._TxTC.EditMode = TXTextControl.EditMode.ReadOnly;
            this._TxTC.Name = "_TxTC";
            this._TxTC.PageMargins.Bottom = 79.03;
            this._TxTC.PageMargins.Left = 79.03;
            this._TxTC.PageMargins.Right = 79.03;
            this._TxTC.PageMargins.Top = 79.03;
            this._TxTC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._TxTC.InputPositionChanged += new System.EventHandler(this.txTC_InputPositionChanged);
            this._TxTC.TextFieldEntered += new TXTextControl.TextFieldEventHandler(this.txTC_TextFieldEntered);
            this._TxTC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txTC_MouseMove);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // VBScriptEditor
            // 
            this.VBScriptEditor.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.ConfigurationManager.Language = "vbscript";
            resources.ApplyResources(this.VBScriptEditor, "VBScriptEditor");
            this.VBScriptEditor.Folding.Flags = ScintillaNet.FoldFlag.Box;
            this.VBScriptEditor.IsCustomPaintingEnabled = false;
            this.VBScriptEditor.IsReadOnly = true;
            this.VBScriptEditor.Lexing.Lexer = ScintillaNet.Lexer.VBScript;
            this.VBScriptEditor.Lexing.LexerName = "vbscript";
            this.VBScriptEditor.Lexing.LineCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentSufix = "";
            this.VBScriptEditor.LineWrap.VisualFlags = ((ScintillaNet.WrapVisualFlag)((ScintillaNet.WrapVisualFlag.End | ScintillaNet.WrapVisualFlag.Start)));
            this.VBScriptEditor.LongLines.EdgeMode = ScintillaNet.EdgeMode.Line;
            this.VBScriptEditor.Name = "VBScriptEditor";
            this.VBScriptEditor.Styles.BraceBad.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceBad.FontName = "Verdana";
            this.VBScriptEditor.Styles.BraceLight.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceLight.FontName = "Verdana";
            this.VBScriptEditor.Styles.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.FontName = "Verdana";
            this.VBScriptEditor.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Default.FontName = "Verdana";
            this.VBScriptEditor.Styles.IndentGuide.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.IndentGuide.FontName = "Verdana";
            this.VBScriptEditor.Styles.LastPredefined.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.LastPredefined.FontName = "Verdana";
            this.VBScriptEditor.Styles.LineNumber.FontName = "Verdana";
            this.VBScriptEditor.Styles.Max.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Max.FontName = "Verdana";
            // 
            // ContextMenu_Text_TableProperties
            // 
            this.ContextMenu_Text_TableProperties.MergeIndex = 9;
            this.ContextMenu_Text_TableProperties.Name = "ContextMenu_Text_TableProperties";
            resources.ApplyResources(this.ContextMenu_Text_TableProperties, "ContextMenu_Text_TableProperties");
            // 
            // ContextMenu_Text_InsertTable
            // 
            this.ContextMenu_Text_InsertTable.MergeIndex = 8;
            this.ContextMenu_Text_InsertTable.Name = "ContextMenu_Text_InsertTable";
            resources.ApplyResources(this.ContextMenu_Text_InsertTable, "ContextMenu_Text_InsertTable");
            // 
            // menuItem1
            // 
            this.menuItem1.MergeIndex = 7;
            this.menuItem1.Name = "menuItem1";
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // tpField
            // 
            this.tpField.ShowAlways = true;
            // 
            // tpMgr
            // 
            this.tpMgr.ContainingControl = this;
            this.tpMgr.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
            this.tpMgr.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Formatted;
            // 
            // uDockManagerRst
            // 
            this.uDockManagerRst.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.StandardSpeed;
            this.uDockManagerRst.AutoHideDelay = 200;
            this.uDockManagerRst.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Office2007;
            this.uDockManagerRst.CompressUnpinnedTabs = false;
            this.uDockManagerRst.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.uDockManagerRst.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.DockedBefore = new System.Guid("8aaf6372-c73e-4e11-b72c-0b9332174513");
            dockableControlPane1.Control = this.uPanelFieldProp;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(265, -1);
            dockableControlPane1.Key = "FieldProperty";
            dockableControlPane1.MinimumSize = new System.Drawing.Size(200, 0);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 366, 265, 302);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(227, 552);
            dockAreaPane2.DockedBefore = new System.Guid("75507c50-be51-45ba-b57a-0e1b3fe618a0");
            dockableControlPane2.Control = this.uPanelToolboxAndStruct;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(221, -1);
            dockableControlPane2.MinimumSize = new System.Drawing.Size(180, 0);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 145, 362);
            dockableControlPane2.Pinned = false;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(230, 552);
            dockAreaPane3.DockedBefore = new System.Guid("719d3be8-2146-4065-8959-ec6c2e029c29");
            dockableControlPane3.Control = this.uPanelSystemShema;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(246, -1);
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(558, 0, 234, 522);
            dockableControlPane3.Pinned = false;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane3, "dockableControlPane3");
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane3.Size = new System.Drawing.Size(246, 552);
            dockableControlPane4.Control = this.uListViewDogList;
            dockableControlPane4.FlyoutSize = new System.Drawing.Size(212, -1);
            dockableControlPane4.Key = "DogDod";
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(6, -35, 234, 542);
            dockableControlPane4.Pinned = false;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane4, "dockableControlPane4");
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane4.Size = new System.Drawing.Size(212, 552);
            this.uDockManagerRst.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            this.uDockManagerRst.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2008;
            this.uDockManagerRst.DragWindowColor = System.Drawing.SystemColors.ActiveCaption;
            this.uDockManagerRst.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindow;
            this.uDockManagerRst.HostControl = this;
            this.uDockManagerRst.SettingsKey = "UCRtfGalsaRixDsgn.uDockManagerRst";
            this.uDockManagerRst.ShowCloseButton = false;
            this.uDockManagerRst.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            // 
            // _UCRtfGalsaRixDsgnUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(this._UCRtfGalsaRixDsgnUnpinnedTabAreaLeft, "_UCRtfGalsaRixDsgnUnpinnedTabAreaLeft");
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaLeft.Name = "_UCRtfGalsaRixDsgnUnpinnedTabAreaLeft";
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaLeft.Owner = this.uDockManagerRst;
            // 
            // _UCRtfGalsaRixDsgnUnpinnedTabAreaRight
            // 
            resources.ApplyResources(this._UCRtfGalsaRixDsgnUnpinnedTabAreaRight, "_UCRtfGalsaRixDsgnUnpinnedTabAreaRight");
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaRight.Name = "_UCRtfGalsaRixDsgnUnpinnedTabAreaRight";
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaRight.Owner = this.uDockManagerRst;
            // 
            // _UCRtfGalsaRixDsgnUnpinnedTabAreaTop
            // 
            resources.ApplyResources(this._UCRtfGalsaRixDsgnUnpinnedTabAreaTop, "_UCRtfGalsaRixDsgnUnpinnedTabAreaTop");
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaTop.Name = "_UCRtfGalsaRixDsgnUnpinnedTabAreaTop";
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaTop.Owner = this.uDockManagerRst;
            // 
            // _UCRtfGalsaRixDsgnUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(this._UCRtfGalsaRixDsgnUnpinnedTabAreaBottom, "_UCRtfGalsaRixDsgnUnpinnedTabAreaBottom");
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaBottom.Name = "_UCRtfGalsaRixDsgnUnpinnedTabAreaBottom";
            this._UCRtfGalsaRixDsgnUnpinnedTabAreaBottom.Owner = this.uDockManagerRst;
            // 
            // _UCRtfGalsaRixDsgnAutoHideControl
            // 
            this._UCRtfGalsaRixDsgnAutoHideControl.Controls.Add(this.dockableWindow4);
            this._UCRtfGalsaRixDsgnAutoHideControl.Controls.Add(this.dockableWindow2);
            this._UCRtfGalsaRixDsgnAutoHideControl.Controls.Add(this.dockableWindow1);
            this._UCRtfGalsaRixDsgnAutoHideControl.Controls.Add(this.dockableWindow3);
            resources.ApplyResources(this._UCRtfGalsaRixDsgnAutoHideControl, "_UCRtfGalsaRixDsgnAutoHideControl");
            this._UCRtfGalsaRixDsgnAutoHideControl.Name = "_UCRtfGalsaRixDsgnAutoHideControl";
            this._UCRtfGalsaRixDsgnAutoHideControl.Owner = this.uDockManagerRst;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.uPanelFieldProp);
            resources.ApplyResources(this.dockableWindow4, "dockableWindow4");
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.uDockManagerRst;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.uPanelToolboxAndStruct);
            resources.ApplyResources(this.dockableWindow2, "dockableWindow2");
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.uDockManagerRst;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.uPanelSystemShema);
            resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.uDockManagerRst;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.uListViewDogList);
            resources.ApplyResources(this.dockableWindow3, "dockableWindow3");
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.uDockManagerRst;
            // 
            // windowDockingArea2
            // 
            resources.ApplyResources(this.windowDockingArea2, "windowDockingArea2");
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.uDockManagerRst;
            // 
            // windowDockingArea1
            // 
            resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.uDockManagerRst;
            // 
            // uTabStripStages
            // 
            this.uTabStripStages.AllowTabClosing = false;
            this.uTabStripStages.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None;
            this.uTabStripStages.Controls.Add(this.ultraTabSharedControlsPage1);
            resources.ApplyResources(this.uTabStripStages, "uTabStripStages");
            this.uTabStripStages.InterTabSpacing = new Infragistics.Win.DefaultableInteger(5);
            this.uTabStripStages.Name = "uTabStripStages";
            appearance5.BorderColor = System.Drawing.Color.Black;
            this.uTabStripStages.SelectedTabAppearance = appearance5;
            this.uTabStripStages.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.uPanelTemplateCaption});
            this.uTabStripStages.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabStripStages.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(3);
            this.uTabStripStages.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
            this.uTabStripStages.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            this.uTabStripStages.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            this.uTabStripStages.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            appearance6.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            ultraTab1.Appearance = appearance6;
            ultraTab1.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab1.FixedWidth = 130;
            ultraTab1.Tag = "Stage1";
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.Visible = false;
            ultraTab1.ForceApplyResources = "";
            appearance7.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance7.Image = global::EvreTix.Properties.Resources.docedit_1;
            ultraTab2.Appearance = appearance7;
            ultraTab2.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab2.FixedWidth = 130;
            ultraTab2.Tag = "Stage2";
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            appearance8.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance8.Image = global::EvreTix.Properties.Resources.elektr_doc;
            ultraTab3.Appearance = appearance8;
            ultraTab3.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab3.FixedWidth = 190;
            ultraTab3.Tag = "Stage3";
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            appearance9.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
            appearance9.Image = global::EvreTix.Properties.Resources.item88;
            ultraTab4.Appearance = appearance9;
            ultraTab4.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab4.FixedWidth = 130;
            ultraTab4.Tag = "Stage4";
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.Visible = false;
            ultraTab4.ForceApplyResources = "";
            appearance10.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
            appearance10.Image = global::EvreTix.Properties.Resources.document_view;
            ultraTab5.Appearance = appearance10;
            ultraTab5.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab5.FixedWidth = 130;
            ultraTab5.Tag = "Stage5";
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.Visible = false;
            ultraTab5.ForceApplyResources = "";
            appearance11.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints5")));
            ultraTab6.Appearance = appearance11;
            ultraTab6.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab6.FixedWidth = 130;
            ultraTab6.Tag = "Stage6";
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.Visible = false;
            ultraTab6.ForceApplyResources = "";
            appearance12.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints6")));
            ultraTab7.Appearance = appearance12;
            ultraTab7.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
            ultraTab7.FixedWidth = 130;
            ultraTab7.Tag = "Stage7";
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.ForceApplyResources = "";
            ultraTab8.Tag = "Stage8";
            resources.ApplyResources(ultraTab8, "ultraTab8");
            ultraTab8.ForceApplyResources = "";
            this.uTabStripStages.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.uTabStripStages.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabStripStages_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.uPanelTemplateCaption);
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // uPanelTemplateCaption
            // 
            this.uPanelTemplateCaption.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.uPanelTemplateCaption.ClientArea.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.uPanelTemplateCaption, "uPanelTemplateCaption");
            this.uPanelTemplateCaption.Name = "uPanelTemplateCaption";
            // 
            // ultraGroupBox4
            // 
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Controls.Add(this.edComment);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // edComment
            // 
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edComment.Appearance = appearance13;
            this.edComment.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edComment, "edComment");
            this.edComment.MaxLength = 2048;
            this.edComment.Name = "edComment";
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.edModDate);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox3.Controls.Add(this.edModUser);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // edModDate
            // 
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModDate.Appearance = appearance14;
            this.edModDate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModDate.DateTime = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
            this.edModDate.FormatString = "dd.MM.yyyy HH:mm";
            resources.ApplyResources(this.edModDate, "edModDate");
            this.edModDate.Name = "edModDate";
            this.edModDate.PromptChar = ' ';
            this.edModDate.ReadOnly = true;
            this.edModDate.Value = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // edModUser
            // 
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edModUser.Appearance = appearance15;
            this.edModUser.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edModUser, "edModUser");
            this.edModUser.MaxLength = 200;
            this.edModUser.Name = "edModUser";
            this.edModUser.ReadOnly = true;
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.edCrtDate);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.edCrtUser);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // edCrtDate
            // 
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtDate.Appearance = appearance16;
            this.edCrtDate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtDate.DateTime = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
            this.edCrtDate.FormatString = "dd.MM.yyyy HH:mm";
            resources.ApplyResources(this.edCrtDate, "edCrtDate");
            this.edCrtDate.Name = "edCrtDate";
            this.edCrtDate.PromptChar = ' ';
            this.edCrtDate.ReadOnly = true;
            this.edCrtDate.Value = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // edCrtUser
            // 
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCrtUser.Appearance = appearance17;
            this.edCrtUser.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edCrtUser, "edCrtUser");
            this.edCrtUser.MaxLength = 8;
            this.edCrtUser.Name = "edCrtUser";
            this.edCrtUser.ReadOnly = true;
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.edTmplGrp);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.edCaption);
            this.ultraGroupBox1.Controls.Add(this.edCharCode);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // edTmplGrp
            // 
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edTmplGrp.Appearance = appearance18;
            this.edTmplGrp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edTmplGrp, "edTmplGrp");
            this.edTmplGrp.MaxLength = 8;
            this.edTmplGrp.Name = "edTmplGrp";
            this.edTmplGrp.ReadOnly = true;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // edCaption
            // 
            resources.ApplyResources(this.edCaption, "edCaption");
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.Appearance = appearance19;
            this.edCaption.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCaption.MaxLength = 200;
            this.edCaption.Name = "edCaption";
            // 
            // edCharCode
            // 
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.edCharCode.Appearance = appearance20;
            this.edCharCode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.edCharCode, "edCharCode");
            this.edCharCode.MaxLength = 8;
            this.edCharCode.Name = "edCharCode";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // windowDockingArea3
            // 
            resources.ApplyResources(this.windowDockingArea3, "windowDockingArea3");
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.uDockManagerRst;
            // 
            // windowDockingArea4
            // 
            resources.ApplyResources(this.windowDockingArea4, "windowDockingArea4");
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.uDockManagerRst;
            // 
            // UCRtfGalsaRixDsgn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._UCRtfGalsaRixDsgnAutoHideControl);
            this.Controls.Add(this.uPanelContainer);
            this.Controls.Add(this.uTabStripStages);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this.windowDockingArea4);
            this.Controls.Add(this._UCRtfGalsaRixDsgnUnpinnedTabAreaTop);
            this.Controls.Add(this._UCRtfGalsaRixDsgnUnpinnedTabAreaBottom);
            this.Controls.Add(this._UCRtfGalsaRixDsgnUnpinnedTabAreaLeft);
            this.Controls.Add(this._UCRtfGalsaRixDsgnUnpinnedTabAreaRight);
            this.Name = "UCRtfGalsaRixDsgn";
            this.uPanelFieldProp.ClientArea.ResumeLayout(false);
            this.uPanelFieldProp.ResumeLayout(false);
            this.uPanelToolboxAndStruct.ClientArea.ResumeLayout(false);
            this.uPanelToolboxAndStruct.ClientArea.PerformLayout();
            this.uPanelToolboxAndStruct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdFind)).EndInit();
            this.uPanelSystemShema.ClientArea.ResumeLayout(false);
            this.uPanelSystemShema.ClientArea.PerformLayout();
            this.uPanelSystemShema.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trSysShema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTxEdFindSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uListViewDogList)).EndInit();
            this.uPanelContainer.ClientArea.ResumeLayout(false);
            this.uPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).EndInit();
            this.uPanelDogDod.ClientArea.ResumeLayout(false);
            this.uPanelDogDod.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDockManagerRst)).EndInit();
            this._UCRtfGalsaRixDsgnAutoHideControl.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTabStripStages)).EndInit();
            this.uTabStripStages.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.uPanelTemplateCaption.ClientArea.ResumeLayout(false);
            this.uPanelTemplateCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edModDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edModUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCrtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTmplGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCharCode)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree trStruct;
        private Infragistics.Win.Misc.UltraPanel uPanelContainer;
        private TXTextControl.TextControl _TxTC;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel uPanelFieldProp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private ScintillaNet.Scintilla VBScriptEditor;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_TableProperties;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_InsertTable;
        internal System.Windows.Forms.ToolStripSeparator menuItem1;
        private System.Windows.Forms.ToolTip tpField;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager tpMgr;
        private Infragistics.Win.Misc.UltraPanel uPanelToolboxAndStruct;
        private Infragistics.Win.UltraWinDock.AutoHideControl _UCRtfGalsaRixDsgnAutoHideControl;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UltraDockManager uDockManagerRst;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfGalsaRixDsgnUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfGalsaRixDsgnUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfGalsaRixDsgnUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfGalsaRixDsgnUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl uTabStripStages;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraPanel uPanelTemplateCaption;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edComment;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edModDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edModUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor edCrtDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCrtUser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edTmplGrp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCharCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel uPanelSystemShema;
        private Infragistics.Win.UltraWinTree.UltraTree trSysShema;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdFindSys;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdFind;
        private Infragistics.Win.Misc.UltraPanel uPanelDogDod;
        private Infragistics.Win.UltraWinListView.UltraListView uListViewDogList;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarVert;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarHoriz;
    }
}
