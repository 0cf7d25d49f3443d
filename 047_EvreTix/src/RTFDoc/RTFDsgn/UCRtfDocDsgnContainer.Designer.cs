namespace EvreTix.RTFDoc.RTFDsgn {
	partial class UCRtfDocDsgnContainer {
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FindNext");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("FindNext");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override _override3 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("FindNext");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("1. sdfgsdfg", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("2. dsfgdsfg", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("3. dfsgdsfg", null, null);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("8bf06ba0-5638-46dd-aa1d-760527c5881e"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("517d22a2-77d4-477b-aec7-17a5d27000b4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("8bf06ba0-5638-46dd-aa1d-760527c5881e"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("877329af-95d0-4297-b101-23b24dd3c6df"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("dde087f2-1dc7-46ff-8782-4b10bb1a7cab"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("877329af-95d0-4297-b101-23b24dd3c6df"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("b970f8c0-7b4f-404d-a314-af5942c09630"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9e25041b-c978-43df-9cc2-06eefd40ee45"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b970f8c0-7b4f-404d-a314-af5942c09630"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("4e5feae5-f9f5-4170-b3b3-3b52f519e4f8"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("449ad636-30fc-473b-835a-b8151ca446f8"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4e5feae5-f9f5-4170-b3b3-3b52f519e4f8"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("a88f4d8c-0b01-4307-892a-bd2401621ba0"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane5 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d9d37bed-dfa1-49d4-bb1c-0c61f0fa281f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a88f4d8c-0b01-4307-892a-bd2401621ba0"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane6 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("3141fce2-07d2-402b-afb4-ffca5fba0746"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane6 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("8cdc12aa-29c7-4d75-848e-b04d38fc79a9"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("3141fce2-07d2-402b-afb4-ffca5fba0746"), -1);
			this.uPanelFieldProp = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.uPanelSystemShema = new Infragistics.Win.Misc.UltraPanel();
			this.trSysShema = new Infragistics.Win.UltraWinTree.UltraTree();
			this.uTxEdFindSys = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uPanelToolboxAndStruct = new Infragistics.Win.Misc.UltraPanel();
			this.trStruct = new Infragistics.Win.UltraWinTree.UltraTree();
			this.uTxEdFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.uBtAddImgField = new Infragistics.Win.Misc.UltraButton();
			this.uBtGroupHeader = new Infragistics.Win.Misc.UltraButton();
			this.uBtSeparator = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddSysFld = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddSpr = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddDocTable = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddField = new Infragistics.Win.Misc.UltraButton();
			this.uPanelReestrStruct = new Infragistics.Win.Misc.UltraPanel();
			this.trDocsShema = new Infragistics.Win.UltraWinTree.UltraTree();
			this.uTxEdDocs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uPanelDogDod = new Infragistics.Win.Misc.UltraPanel();
			this.uListViewDogList = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.uBtDeleteClause = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddClause = new Infragistics.Win.Misc.UltraButton();
			this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
			this.uBtAddCalend = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddExistingDogDod = new Infragistics.Win.Misc.UltraButton();
			this.uBtDeleteDod = new Infragistics.Win.Misc.UltraButton();
			this.uBtAddNewDogDod = new Infragistics.Win.Misc.UltraButton();
			this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
			this.uBtGenMOShema = new Infragistics.Win.Misc.UltraButton();
			this.uPanelDocRouteSides = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			this.scrollBarHoriz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.scrollBarVert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.txTC = new TXTextControl.TextControl();
			this.rulerBar2 = new TXTextControl.RulerBar();
			this.rulerBar1 = new TXTextControl.RulerBar();
			this.statusBar1 = new TXTextControl.StatusBar();
			this.VBScriptEditor = new ScintillaNet.Scintilla();
			this.statusStripScript = new System.Windows.Forms.StatusStrip();
			this.tlScriptLine = new System.Windows.Forms.ToolStripStatusLabel();
			this.tlScriptPos = new System.Windows.Forms.ToolStripStatusLabel();
			this.uPanelOpContent = new Infragistics.Win.Misc.UltraPanel();
			this.uDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._UCRtfDocDsgnContainerAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.uPanelFieldProp.ClientArea.SuspendLayout();
			this.uPanelFieldProp.SuspendLayout();
			this.uPanelSystemShema.ClientArea.SuspendLayout();
			this.uPanelSystemShema.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trSysShema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdFindSys)).BeginInit();
			this.uPanelToolboxAndStruct.ClientArea.SuspendLayout();
			this.uPanelToolboxAndStruct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trStruct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdFind)).BeginInit();
			this.ultraPanel1.SuspendLayout();
			this.uPanelReestrStruct.ClientArea.SuspendLayout();
			this.uPanelReestrStruct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trDocsShema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdDocs)).BeginInit();
			this.uPanelDogDod.ClientArea.SuspendLayout();
			this.uPanelDogDod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uListViewDogList)).BeginInit();
			this.ultraPanel3.SuspendLayout();
			this.ultraPanel5.SuspendLayout();
			this.ultraPanel4.SuspendLayout();
			this.uPanelDocRouteSides.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).BeginInit();
			this.statusStripScript.SuspendLayout();
			this.uPanelOpContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uDockManager)).BeginInit();
			this._UCRtfDocDsgnContainerAutoHideControl.SuspendLayout();
			this.dockableWindow3.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.dockableWindow5.SuspendLayout();
			this.dockableWindow4.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.dockableWindow6.SuspendLayout();
			this.SuspendLayout();
			// 
			// uPanelFieldProp
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			this.uPanelFieldProp.Appearance = appearance1;
			this.uPanelFieldProp.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.uPanelFieldProp.ClientArea.Controls.Add(this.ultraLabel5);
			this.uPanelFieldProp.Location = new System.Drawing.Point(0, 20);
			this.uPanelFieldProp.Name = "uPanelFieldProp";
			this.uPanelFieldProp.Size = new System.Drawing.Size(265, 648);
			this.uPanelFieldProp.TabIndex = 3;
			// 
			// ultraLabel5
			// 
			appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance2.BackColor2 = System.Drawing.SystemColors.ButtonFace;
			appearance2.FontData.BoldAsString = "False";
			appearance2.FontData.Name = "Microsoft Sans Serif";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.TextVAlignAsString = "Middle";
			this.ultraLabel5.Appearance = appearance2;
			this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel5.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Padding = new System.Drawing.Size(10, 0);
			this.ultraLabel5.Size = new System.Drawing.Size(261, 23);
			this.ultraLabel5.TabIndex = 3;
			this.ultraLabel5.Text = "Поле документа";
			this.ultraLabel5.Visible = false;
			// 
			// uPanelSystemShema
			// 
			this.uPanelSystemShema.ClientArea.Controls.Add(this.trSysShema);
			this.uPanelSystemShema.ClientArea.Controls.Add(this.uTxEdFindSys);
			this.uPanelSystemShema.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uPanelSystemShema.Location = new System.Drawing.Point(0, 20);
			this.uPanelSystemShema.Name = "uPanelSystemShema";
			this.uPanelSystemShema.Size = new System.Drawing.Size(234, 648);
			this.uPanelSystemShema.TabIndex = 14;
			// 
			// trSysShema
			// 
			this.trSysShema.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trSysShema.HideSelection = false;
			this.trSysShema.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.trSysShema.Location = new System.Drawing.Point(0, 21);
			this.trSysShema.Name = "trSysShema";
			this.trSysShema.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			_override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.trSysShema.Override = _override1;
			this.trSysShema.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
			this.trSysShema.Size = new System.Drawing.Size(234, 627);
			this.trSysShema.TabIndex = 2;
			this.trSysShema.UseAppStyling = false;
			this.trSysShema.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
			// 
			// uTxEdFindSys
			// 
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			editorButton1.Appearance = appearance3;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			editorButton1.Key = "FindNext";
			this.uTxEdFindSys.ButtonsRight.Add(editorButton1);
			this.uTxEdFindSys.Dock = System.Windows.Forms.DockStyle.Top;
			this.uTxEdFindSys.Location = new System.Drawing.Point(0, 0);
			this.uTxEdFindSys.Name = "uTxEdFindSys";
			this.uTxEdFindSys.Size = new System.Drawing.Size(234, 21);
			this.uTxEdFindSys.TabIndex = 12;
			// 
			// uPanelToolboxAndStruct
			// 
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.trStruct);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uTxEdFind);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.ultraPanel1);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtAddImgField);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtGroupHeader);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtSeparator);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtAddSysFld);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtAddSpr);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtAddDocTable);
			this.uPanelToolboxAndStruct.ClientArea.Controls.Add(this.uBtAddField);
			this.uPanelToolboxAndStruct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uPanelToolboxAndStruct.Location = new System.Drawing.Point(0, 20);
			this.uPanelToolboxAndStruct.Name = "uPanelToolboxAndStruct";
			this.uPanelToolboxAndStruct.Size = new System.Drawing.Size(221, 648);
			this.uPanelToolboxAndStruct.TabIndex = 9;
			// 
			// trStruct
			// 
			this.trStruct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trStruct.HideSelection = false;
			this.trStruct.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.trStruct.Location = new System.Drawing.Point(0, 193);
			this.trStruct.Name = "trStruct";
			this.trStruct.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			_override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.trStruct.Override = _override2;
			this.trStruct.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
			this.trStruct.Size = new System.Drawing.Size(221, 455);
			this.trStruct.TabIndex = 0;
			// 
			// uTxEdFind
			// 
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			editorButton2.Appearance = appearance4;
			editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			editorButton2.Key = "FindNext";
			this.uTxEdFind.ButtonsRight.Add(editorButton2);
			this.uTxEdFind.Dock = System.Windows.Forms.DockStyle.Top;
			this.uTxEdFind.Location = new System.Drawing.Point(0, 172);
			this.uTxEdFind.Name = "uTxEdFind";
			this.uTxEdFind.Size = new System.Drawing.Size(221, 21);
			this.uTxEdFind.TabIndex = 11;
			// 
			// ultraPanel1
			// 
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ultraPanel1.Appearance = appearance5;
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 161);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(221, 11);
			this.ultraPanel1.TabIndex = 10;
			// 
			// uBtAddImgField
			// 
			appearance6.ForeColor = System.Drawing.Color.Black;
			appearance6.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance6.TextHAlignAsString = "Left";
			this.uBtAddImgField.Appearance = appearance6;
			this.uBtAddImgField.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtAddImgField.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddImgField.Location = new System.Drawing.Point(0, 138);
			this.uBtAddImgField.Name = "uBtAddImgField";
			this.uBtAddImgField.Size = new System.Drawing.Size(221, 23);
			this.uBtAddImgField.TabIndex = 4;
			this.uBtAddImgField.Tag = "";
			this.uBtAddImgField.Text = "Додати графічне поле";
			this.uBtAddImgField.UseAppStyling = false;
			this.uBtAddImgField.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtGroupHeader
			// 
			appearance7.ForeColor = System.Drawing.Color.Black;
			appearance7.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance7.TextHAlignAsString = "Left";
			this.uBtGroupHeader.Appearance = appearance7;
			this.uBtGroupHeader.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtGroupHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtGroupHeader.Location = new System.Drawing.Point(0, 115);
			this.uBtGroupHeader.Name = "uBtGroupHeader";
			this.uBtGroupHeader.Size = new System.Drawing.Size(221, 23);
			this.uBtGroupHeader.TabIndex = 9;
			this.uBtGroupHeader.Tag = "";
			this.uBtGroupHeader.Text = "Додати групу";
			this.uBtGroupHeader.UseAppStyling = false;
			this.uBtGroupHeader.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtSeparator
			// 
			appearance8.ForeColor = System.Drawing.Color.Black;
			appearance8.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance8.TextHAlignAsString = "Left";
			this.uBtSeparator.Appearance = appearance8;
			this.uBtSeparator.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtSeparator.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtSeparator.Location = new System.Drawing.Point(0, 92);
			this.uBtSeparator.Name = "uBtSeparator";
			this.uBtSeparator.Size = new System.Drawing.Size(221, 23);
			this.uBtSeparator.TabIndex = 8;
			this.uBtSeparator.Tag = "";
			this.uBtSeparator.Text = "Додати розділювач";
			this.uBtSeparator.UseAppStyling = false;
			this.uBtSeparator.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddSysFld
			// 
			appearance9.ForeColor = System.Drawing.Color.Black;
			appearance9.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance9.TextHAlignAsString = "Left";
			this.uBtAddSysFld.Appearance = appearance9;
			this.uBtAddSysFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtAddSysFld.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddSysFld.Location = new System.Drawing.Point(0, 69);
			this.uBtAddSysFld.Name = "uBtAddSysFld";
			this.uBtAddSysFld.Size = new System.Drawing.Size(221, 23);
			this.uBtAddSysFld.TabIndex = 7;
			this.uBtAddSysFld.Tag = "";
			this.uBtAddSysFld.Text = "Додати поле з \"Картки установи\"";
			this.uBtAddSysFld.UseAppStyling = false;
			this.uBtAddSysFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddSpr
			// 
			appearance10.ForeColor = System.Drawing.Color.Black;
			appearance10.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance10.TextHAlignAsString = "Left";
			this.uBtAddSpr.Appearance = appearance10;
			this.uBtAddSpr.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtAddSpr.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddSpr.Location = new System.Drawing.Point(0, 46);
			this.uBtAddSpr.Name = "uBtAddSpr";
			this.uBtAddSpr.Size = new System.Drawing.Size(221, 23);
			this.uBtAddSpr.TabIndex = 5;
			this.uBtAddSpr.Tag = "";
			this.uBtAddSpr.Text = "Додати довідник";
			this.uBtAddSpr.UseAppStyling = false;
			this.uBtAddSpr.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddDocTable
			// 
			appearance11.ForeColor = System.Drawing.Color.Black;
			appearance11.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance11.TextHAlignAsString = "Left";
			this.uBtAddDocTable.Appearance = appearance11;
			this.uBtAddDocTable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtAddDocTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddDocTable.Location = new System.Drawing.Point(0, 23);
			this.uBtAddDocTable.Name = "uBtAddDocTable";
			this.uBtAddDocTable.Size = new System.Drawing.Size(221, 23);
			this.uBtAddDocTable.TabIndex = 6;
			this.uBtAddDocTable.Tag = "";
			this.uBtAddDocTable.Text = "Створити динамічну таблицю";
			this.uBtAddDocTable.UseAppStyling = false;
			this.uBtAddDocTable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddField
			// 
			appearance12.ForeColor = System.Drawing.Color.Black;
			appearance12.Image = global::EvreTix.Properties.Resources.galsarix4;
			appearance12.TextHAlignAsString = "Left";
			this.uBtAddField.Appearance = appearance12;
			this.uBtAddField.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
			this.uBtAddField.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddField.Location = new System.Drawing.Point(0, 0);
			this.uBtAddField.Name = "uBtAddField";
			this.uBtAddField.Size = new System.Drawing.Size(221, 23);
			this.uBtAddField.TabIndex = 4;
			this.uBtAddField.Tag = "";
			this.uBtAddField.Text = "Створити поле";
			this.uBtAddField.UseAppStyling = false;
			this.uBtAddField.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uPanelReestrStruct
			// 
			this.uPanelReestrStruct.ClientArea.Controls.Add(this.trDocsShema);
			this.uPanelReestrStruct.ClientArea.Controls.Add(this.uTxEdDocs);
			this.uPanelReestrStruct.Dock = System.Windows.Forms.DockStyle.Left;
			this.uPanelReestrStruct.Location = new System.Drawing.Point(0, 20);
			this.uPanelReestrStruct.Name = "uPanelReestrStruct";
			this.uPanelReestrStruct.Size = new System.Drawing.Size(209, 648);
			this.uPanelReestrStruct.TabIndex = 10;
			// 
			// trDocsShema
			// 
			this.trDocsShema.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trDocsShema.HideSelection = false;
			this.trDocsShema.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.trDocsShema.Location = new System.Drawing.Point(0, 21);
			this.trDocsShema.Name = "trDocsShema";
			this.trDocsShema.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			_override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.trDocsShema.Override = _override3;
			this.trDocsShema.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
			this.trDocsShema.Size = new System.Drawing.Size(209, 627);
			this.trDocsShema.TabIndex = 1;
			this.trDocsShema.UseAppStyling = false;
			this.trDocsShema.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
			// 
			// uTxEdDocs
			// 
			appearance13.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
			editorButton3.Appearance = appearance13;
			editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			editorButton3.Key = "FindNext";
			this.uTxEdDocs.ButtonsRight.Add(editorButton3);
			this.uTxEdDocs.Dock = System.Windows.Forms.DockStyle.Top;
			this.uTxEdDocs.Location = new System.Drawing.Point(0, 0);
			this.uTxEdDocs.Name = "uTxEdDocs";
			this.uTxEdDocs.Size = new System.Drawing.Size(209, 21);
			this.uTxEdDocs.TabIndex = 13;
			// 
			// uPanelDogDod
			// 
			this.uPanelDogDod.ClientArea.Controls.Add(this.uListViewDogList);
			this.uPanelDogDod.ClientArea.Controls.Add(this.ultraPanel3);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtDeleteClause);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtAddClause);
			this.uPanelDogDod.ClientArea.Controls.Add(this.ultraPanel5);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtAddCalend);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtAddExistingDogDod);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtDeleteDod);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtAddNewDogDod);
			this.uPanelDogDod.ClientArea.Controls.Add(this.ultraPanel4);
			this.uPanelDogDod.ClientArea.Controls.Add(this.uBtGenMOShema);
			this.uPanelDogDod.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uPanelDogDod.Location = new System.Drawing.Point(0, 20);
			this.uPanelDogDod.Name = "uPanelDogDod";
			this.uPanelDogDod.Size = new System.Drawing.Size(234, 648);
			this.uPanelDogDod.TabIndex = 15;
			// 
			// uListViewDogList
			// 
			this.uListViewDogList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uListViewDogList.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3});
			this.uListViewDogList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.uListViewDogList.ItemSettings.HideSelection = false;
			this.uListViewDogList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.uListViewDogList.Location = new System.Drawing.Point(0, 177);
			this.uListViewDogList.Name = "uListViewDogList";
			this.uListViewDogList.Size = new System.Drawing.Size(234, 471);
			this.uListViewDogList.TabIndex = 7;
			this.uListViewDogList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.uListViewDogList.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.uListViewDogList.ViewSettingsList.MultiColumn = false;
			// 
			// ultraPanel3
			// 
			appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ultraPanel3.Appearance = appearance14;
			this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel3.Location = new System.Drawing.Point(0, 163);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(234, 14);
			this.ultraPanel3.TabIndex = 11;
			// 
			// uBtDeleteClause
			// 
			appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance15.ForeColor = System.Drawing.Color.Black;
			appearance15.TextHAlignAsString = "Left";
			this.uBtDeleteClause.Appearance = appearance15;
			this.uBtDeleteClause.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtDeleteClause.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtDeleteClause.Location = new System.Drawing.Point(0, 140);
			this.uBtDeleteClause.Name = "uBtDeleteClause";
			this.uBtDeleteClause.Size = new System.Drawing.Size(234, 23);
			this.uBtDeleteClause.TabIndex = 14;
			this.uBtDeleteClause.Tag = "";
			this.uBtDeleteClause.Text = "Видалити розділ";
			this.uBtDeleteClause.UseAppStyling = false;
			this.uBtDeleteClause.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddClause
			// 
			appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance16.ForeColor = System.Drawing.Color.Black;
			appearance16.TextHAlignAsString = "Left";
			this.uBtAddClause.Appearance = appearance16;
			this.uBtAddClause.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtAddClause.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddClause.Location = new System.Drawing.Point(0, 117);
			this.uBtAddClause.Name = "uBtAddClause";
			this.uBtAddClause.Size = new System.Drawing.Size(234, 23);
			this.uBtAddClause.TabIndex = 12;
			this.uBtAddClause.Tag = "";
			this.uBtAddClause.Text = "Створити розділ";
			this.uBtAddClause.UseAppStyling = false;
			this.uBtAddClause.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraPanel5
			// 
			appearance17.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ultraPanel5.Appearance = appearance17;
			this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel5.Location = new System.Drawing.Point(0, 116);
			this.ultraPanel5.Name = "ultraPanel5";
			this.ultraPanel5.Size = new System.Drawing.Size(234, 1);
			this.ultraPanel5.TabIndex = 16;
			// 
			// uBtAddCalend
			// 
			appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance18.ForeColor = System.Drawing.Color.Black;
			appearance18.TextHAlignAsString = "Left";
			this.uBtAddCalend.Appearance = appearance18;
			this.uBtAddCalend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtAddCalend.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddCalend.Location = new System.Drawing.Point(0, 93);
			this.uBtAddCalend.Name = "uBtAddCalend";
			this.uBtAddCalend.Size = new System.Drawing.Size(234, 23);
			this.uBtAddCalend.TabIndex = 9;
			this.uBtAddCalend.Tag = "";
			this.uBtAddCalend.Text = "Додати календарний план";
			this.uBtAddCalend.UseAppStyling = false;
			this.uBtAddCalend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.uBtAddCalend.Visible = false;
			// 
			// uBtAddExistingDogDod
			// 
			appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance19.ForeColor = System.Drawing.Color.Black;
			appearance19.TextHAlignAsString = "Left";
			this.uBtAddExistingDogDod.Appearance = appearance19;
			this.uBtAddExistingDogDod.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtAddExistingDogDod.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddExistingDogDod.Location = new System.Drawing.Point(0, 70);
			this.uBtAddExistingDogDod.Name = "uBtAddExistingDogDod";
			this.uBtAddExistingDogDod.Size = new System.Drawing.Size(234, 23);
			this.uBtAddExistingDogDod.TabIndex = 6;
			this.uBtAddExistingDogDod.Tag = "";
			this.uBtAddExistingDogDod.Text = "Додати копію існуючого додатка";
			this.uBtAddExistingDogDod.UseAppStyling = false;
			this.uBtAddExistingDogDod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtDeleteDod
			// 
			appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance20.ForeColor = System.Drawing.Color.Black;
			appearance20.TextHAlignAsString = "Left";
			this.uBtDeleteDod.Appearance = appearance20;
			this.uBtDeleteDod.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtDeleteDod.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtDeleteDod.Location = new System.Drawing.Point(0, 47);
			this.uBtDeleteDod.Name = "uBtDeleteDod";
			this.uBtDeleteDod.Size = new System.Drawing.Size(234, 23);
			this.uBtDeleteDod.TabIndex = 8;
			this.uBtDeleteDod.Tag = "";
			this.uBtDeleteDod.Text = "Видалити додаток";
			this.uBtDeleteDod.UseAppStyling = false;
			this.uBtDeleteDod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uBtAddNewDogDod
			// 
			appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance21.ForeColor = System.Drawing.Color.Black;
			appearance21.TextHAlignAsString = "Left";
			this.uBtAddNewDogDod.Appearance = appearance21;
			this.uBtAddNewDogDod.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtAddNewDogDod.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtAddNewDogDod.Location = new System.Drawing.Point(0, 24);
			this.uBtAddNewDogDod.Name = "uBtAddNewDogDod";
			this.uBtAddNewDogDod.Size = new System.Drawing.Size(234, 23);
			this.uBtAddNewDogDod.TabIndex = 5;
			this.uBtAddNewDogDod.Tag = "";
			this.uBtAddNewDogDod.Text = "Додати новий додаток";
			this.uBtAddNewDogDod.UseAppStyling = false;
			this.uBtAddNewDogDod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// ultraPanel4
			// 
			appearance22.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ultraPanel4.Appearance = appearance22;
			this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel4.Location = new System.Drawing.Point(0, 23);
			this.ultraPanel4.Name = "ultraPanel4";
			this.ultraPanel4.Size = new System.Drawing.Size(234, 1);
			this.ultraPanel4.TabIndex = 15;
			// 
			// uBtGenMOShema
			// 
			appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance23.ForeColor = System.Drawing.Color.Black;
			appearance23.TextHAlignAsString = "Left";
			this.uBtGenMOShema.Appearance = appearance23;
			this.uBtGenMOShema.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftExtended;
			this.uBtGenMOShema.Dock = System.Windows.Forms.DockStyle.Top;
			this.uBtGenMOShema.Location = new System.Drawing.Point(0, 0);
			this.uBtGenMOShema.Name = "uBtGenMOShema";
			this.uBtGenMOShema.Size = new System.Drawing.Size(234, 23);
			this.uBtGenMOShema.TabIndex = 13;
			this.uBtGenMOShema.Tag = "";
			this.uBtGenMOShema.Text = "Згенерувати електронну форму";
			this.uBtGenMOShema.UseAppStyling = false;
			this.uBtGenMOShema.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// uPanelDocRouteSides
			// 
			appearance24.BackColor = System.Drawing.Color.White;
			this.uPanelDocRouteSides.Appearance = appearance24;
			this.uPanelDocRouteSides.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.uPanelDocRouteSides.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uPanelDocRouteSides.Location = new System.Drawing.Point(0, 20);
			this.uPanelDocRouteSides.Name = "uPanelDocRouteSides";
			this.uPanelDocRouteSides.Size = new System.Drawing.Size(234, 648);
			this.uPanelDocRouteSides.TabIndex = 0;
			// 
			// ultraPanel2
			// 
			this.ultraPanel2.ClientArea.Controls.Add(this.scrollBarHoriz);
			this.ultraPanel2.ClientArea.Controls.Add(this.scrollBarVert);
			this.ultraPanel2.ClientArea.Controls.Add(this.txTC);
			this.ultraPanel2.ClientArea.Controls.Add(this.rulerBar2);
			this.ultraPanel2.ClientArea.Controls.Add(this.rulerBar1);
			this.ultraPanel2.ClientArea.Controls.Add(this.statusBar1);
			this.ultraPanel2.ClientArea.Controls.Add(this.VBScriptEditor);
			this.ultraPanel2.ClientArea.Controls.Add(this.statusStripScript);
			this.ultraPanel2.ClientArea.Controls.Add(this.uPanelOpContent);
			this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel2.Location = new System.Drawing.Point(25, 0);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(840, 668);
			this.ultraPanel2.TabIndex = 2;
			// 
			// scrollBarHoriz
			// 
			this.scrollBarHoriz.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.scrollBarHoriz.Location = new System.Drawing.Point(25, 629);
			this.scrollBarHoriz.Name = "scrollBarHoriz";
			this.scrollBarHoriz.NonAutoSize = new System.Drawing.Size(80, 17);
			this.scrollBarHoriz.Size = new System.Drawing.Size(798, 17);
			this.scrollBarHoriz.TabIndex = 16;
			// 
			// scrollBarVert
			// 
			this.scrollBarVert.Dock = System.Windows.Forms.DockStyle.Right;
			this.scrollBarVert.Location = new System.Drawing.Point(823, 25);
			this.scrollBarVert.Name = "scrollBarVert";
			this.scrollBarVert.NonAutoSize = new System.Drawing.Size(80, 17);
			this.scrollBarVert.ScrollBarInfo.Enabled = true;
			this.scrollBarVert.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.scrollBarVert.ScrollBarInfo.ScrollTipsEnabled = false;
			this.scrollBarVert.ScrollBarInfo.SetFocusOnClick = true;
			this.scrollBarVert.Size = new System.Drawing.Size(17, 621);
			this.scrollBarVert.TabIndex = 15;
			// 
			// txTC
			// 
			this.txTC.AllowDrag = true;
			this.txTC.AllowDrop = true;
			this.txTC.DisplayColors.DesktopColor = System.Drawing.Color.FromArgb(227, 233, 239);
			this.txTC.DisplayColors.LightShadowColor = System.Drawing.Color.Gray;
			this.txTC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txTC.DocumentTargetMarkers = true;
			this.txTC.Font = new System.Drawing.Font("Arial", 10F);
			this.txTC.FormattingPrinter = "Standard";
			this.txTC.Location = new System.Drawing.Point(25, 25);
			this.txTC.Name = "txTC";
			this.txTC.PageMargins.Bottom = 79.03D;
			this.txTC.PageMargins.Left = 79.03D;
			this.txTC.PageMargins.Right = 79.03D;
			this.txTC.PageMargins.Top = 79.03D;
			this.txTC.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txTC.Size = new System.Drawing.Size(815, 621);
			this.txTC.TabIndex = 5;
			this.txTC.UserNames = null;
			// 
			// rulerBar2
			// 
			this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Left;
			this.rulerBar2.DisplayColors.BackColor = System.Drawing.Color.LightGray;
			this.rulerBar2.DisplayColors.ForeColor = System.Drawing.Color.Black;
			this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.rulerBar2.Location = new System.Drawing.Point(0, 25);
			this.rulerBar2.Name = "rulerBar2";
			this.rulerBar2.Size = new System.Drawing.Size(25, 621);
			this.rulerBar2.TabIndex = 7;
			this.rulerBar2.Text = "rulerBar2";
			// 
			// rulerBar1
			// 
			this.rulerBar1.DisplayColors.BackColor = System.Drawing.Color.LightGray;
			this.rulerBar1.DisplayColors.ForeColor = System.Drawing.Color.Black;
			this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.rulerBar1.Location = new System.Drawing.Point(0, 0);
			this.rulerBar1.Name = "rulerBar1";
			this.rulerBar1.Size = new System.Drawing.Size(840, 25);
			this.rulerBar1.TabIndex = 6;
			this.rulerBar1.Text = "rulerBar1";
			// 
			// statusBar1
			// 
			this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
			this.statusBar1.ColumnText = "Стовпець ";
			this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.statusBar1.LineText = "Лінія ";
			this.statusBar1.Location = new System.Drawing.Point(0, 646);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.PageText = "Сторінка ";
			this.statusBar1.SectionText = "Секція ";
			this.statusBar1.Size = new System.Drawing.Size(840, 22);
			this.statusBar1.TabIndex = 8;
			// 
			// VBScriptEditor
			// 
			this.VBScriptEditor.CallTip.BackColor = System.Drawing.SystemColors.Window;
			this.VBScriptEditor.ConfigurationManager.Language = "vbscript";
			this.VBScriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VBScriptEditor.Folding.Flags = ScintillaNet.FoldFlag.Box;
			this.VBScriptEditor.Folding.IsEnabled = false;
			this.VBScriptEditor.IsCustomPaintingEnabled = false;
			this.VBScriptEditor.Lexing.LexerName = "vbscript";
			this.VBScriptEditor.Lexing.LineCommentPrefix = "";
			this.VBScriptEditor.Lexing.StreamCommentPrefix = "";
			this.VBScriptEditor.Lexing.StreamCommentSufix = "";
			this.VBScriptEditor.LineWrap.VisualFlags = ScintillaNet.WrapVisualFlag.End | ScintillaNet.WrapVisualFlag.Start;
			this.VBScriptEditor.Location = new System.Drawing.Point(0, 0);
			this.VBScriptEditor.LongLines.EdgeMode = ScintillaNet.EdgeMode.Line;
			this.VBScriptEditor.Name = "VBScriptEditor";
			this.VBScriptEditor.Size = new System.Drawing.Size(840, 668);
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
			this.VBScriptEditor.TabIndex = 13;
			this.VBScriptEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VBScriptEditor_KeyUp);
			this.VBScriptEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VBScriptEditor_MouseUp);
			// 
			// statusStripScript
			// 
			this.statusStripScript.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlScriptLine,
            this.tlScriptPos});
			this.statusStripScript.Location = new System.Drawing.Point(0, 642);
			this.statusStripScript.Name = "statusStripScript";
			this.statusStripScript.Size = new System.Drawing.Size(838, 24);
			this.statusStripScript.TabIndex = 0;
			this.statusStripScript.Text = "statusStrip1";
			this.statusStripScript.Visible = false;
			// 
			// tlScriptLine
			// 
			this.tlScriptLine.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tlScriptLine.Name = "tlScriptLine";
			this.tlScriptLine.Size = new System.Drawing.Size(47, 19);
			this.tlScriptLine.Text = "Лінія 0";
			// 
			// tlScriptPos
			// 
			this.tlScriptPos.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.tlScriptPos.Name = "tlScriptPos";
			this.tlScriptPos.Size = new System.Drawing.Size(64, 19);
			this.tlScriptPos.Text = "Позиція 0";
			// 
			// uPanelOpContent
			// 
			this.uPanelOpContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uPanelOpContent.Location = new System.Drawing.Point(0, 0);
			this.uPanelOpContent.Name = "uPanelOpContent";
			this.uPanelOpContent.Size = new System.Drawing.Size(840, 668);
			this.uPanelOpContent.TabIndex = 14;
			// 
			// uDockManager
			// 
			this.uDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.StandardSpeedPlus5;
			this.uDockManager.AutoHideDelay = 200;
			this.uDockManager.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VisualStudio2008;
			this.uDockManager.CompressUnpinnedTabs = false;
			this.uDockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
			this.uDockManager.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			dockAreaPane1.DockedBefore = new System.Guid("877329af-95d0-4297-b101-23b24dd3c6df");
			dockableControlPane1.Control = this.uPanelFieldProp;
			dockableControlPane1.FlyoutSize = new System.Drawing.Size(265, -1);
			dockableControlPane1.Key = "DockPropPanel";
			dockableControlPane1.MinimumSize = new System.Drawing.Size(200, 0);
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 366, 265, 302);
			dockableControlPane1.Pinned = false;
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			dockableControlPane1.Text = "Властивості";
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
			dockAreaPane1.Size = new System.Drawing.Size(263, 668);
			dockAreaPane2.DockedBefore = new System.Guid("b970f8c0-7b4f-404d-a314-af5942c09630");
			dockableControlPane2.Control = this.uPanelSystemShema;
			dockableControlPane2.FlyoutSize = new System.Drawing.Size(234, -1);
			dockableControlPane2.Key = "DockSysStructPanel";
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(166, 169, 200, 100);
			dockableControlPane2.Pinned = false;
			dockableControlPane2.Size = new System.Drawing.Size(100, 100);
			dockableControlPane2.Text = "Структура системи";
			dockableControlPane2.TextTab = "Структура системи";
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
			dockAreaPane2.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			dockAreaPane2.Size = new System.Drawing.Size(233, 668);
			dockAreaPane3.DockedBefore = new System.Guid("4e5feae5-f9f5-4170-b3b3-3b52f519e4f8");
			dockableControlPane3.Control = this.uPanelToolboxAndStruct;
			dockableControlPane3.FlyoutSize = new System.Drawing.Size(221, -1);
			dockableControlPane3.Key = "DockShemaStructPanel";
			dockableControlPane3.MinimumSize = new System.Drawing.Size(180, 0);
			dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 145, 362);
			dockableControlPane3.Pinned = false;
			dockableControlPane3.Size = new System.Drawing.Size(100, 100);
			dockableControlPane3.Text = "Структура шаблона";
			dockableControlPane3.TextTab = "Структура шаблона";
			dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
			dockAreaPane3.Size = new System.Drawing.Size(230, 668);
			dockAreaPane4.DockedBefore = new System.Guid("a88f4d8c-0b01-4307-892a-bd2401621ba0");
			dockableControlPane4.Control = this.uPanelReestrStruct;
			dockableControlPane4.FlyoutSize = new System.Drawing.Size(209, -1);
			dockableControlPane4.Key = "DockReestrStructPanel";
			dockableControlPane4.MinimumSize = new System.Drawing.Size(180, 0);
			dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 120, 362);
			dockableControlPane4.Pinned = false;
			dockableControlPane4.Size = new System.Drawing.Size(100, 100);
			dockableControlPane4.Text = "Реєстр шаблонів";
			dockableControlPane4.TextTab = "Реєстр шаблонів";
			dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
			dockAreaPane4.Size = new System.Drawing.Size(207, 668);
			dockAreaPane5.DockedBefore = new System.Guid("3141fce2-07d2-402b-afb4-ffca5fba0746");
			dockableControlPane5.Control = this.uPanelDogDod;
			dockableControlPane5.FlyoutSize = new System.Drawing.Size(234, -1);
			dockableControlPane5.Key = "DockDogDodPanel";
			dockableControlPane5.OriginalControlBounds = new System.Drawing.Rectangle(10, 197, 200, 100);
			dockableControlPane5.Pinned = false;
			dockableControlPane5.Size = new System.Drawing.Size(100, 100);
			dockableControlPane5.Text = "Зміст";
			dockableControlPane5.TextTab = "Зміст";
			dockAreaPane5.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane5});
			dockAreaPane5.Size = new System.Drawing.Size(260, 668);
			dockAreaPane6.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockableControlPane6.Control = this.uPanelDocRouteSides;
			dockableControlPane6.FlyoutSize = new System.Drawing.Size(234, -1);
			dockableControlPane6.Key = "DockDocRouteSides";
			dockableControlPane6.MinimumSize = new System.Drawing.Size(234, 0);
			dockableControlPane6.OriginalControlBounds = new System.Drawing.Rectangle(-40, -15, 200, 100);
			dockableControlPane6.Pinned = false;
			dockableControlPane6.Size = new System.Drawing.Size(100, 100);
			dockableControlPane6.Text = "Маршрут Документа";
			dockableControlPane6.TextTab = "Маршрут Документа";
			dockAreaPane6.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane6});
			dockAreaPane6.Size = new System.Drawing.Size(95, 668);
			this.uDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4,
            dockAreaPane5,
            dockAreaPane6});
			this.uDockManager.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2005;
			this.uDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
			this.uDockManager.HostControl = this;
			this.uDockManager.SettingsKey = "UCRtfDocDsgnContainer.uDockManagerContainer";
			this.uDockManager.ShowCloseButton = false;
			this.uDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.PerspectiveIE;
			// 
			// _UCRtfDocDsgnContainerUnpinnedTabAreaLeft
			// 
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Name = "_UCRtfDocDsgnContainerUnpinnedTabAreaLeft";
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Owner = this.uDockManager;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.Size = new System.Drawing.Size(25, 668);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft.TabIndex = 3;
			// 
			// _UCRtfDocDsgnContainerUnpinnedTabAreaRight
			// 
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Location = new System.Drawing.Point(865, 0);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Name = "_UCRtfDocDsgnContainerUnpinnedTabAreaRight";
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Owner = this.uDockManager;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.Size = new System.Drawing.Size(25, 668);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaRight.TabIndex = 4;
			// 
			// _UCRtfDocDsgnContainerUnpinnedTabAreaTop
			// 
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Location = new System.Drawing.Point(25, 0);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Name = "_UCRtfDocDsgnContainerUnpinnedTabAreaTop";
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Owner = this.uDockManager;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.Size = new System.Drawing.Size(840, 0);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaTop.TabIndex = 5;
			// 
			// _UCRtfDocDsgnContainerUnpinnedTabAreaBottom
			// 
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Location = new System.Drawing.Point(25, 668);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Name = "_UCRtfDocDsgnContainerUnpinnedTabAreaBottom";
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Owner = this.uDockManager;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.Size = new System.Drawing.Size(840, 0);
			this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom.TabIndex = 6;
			// 
			// _UCRtfDocDsgnContainerAutoHideControl
			// 
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow3);
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow2);
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow5);
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow4);
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow1);
			this._UCRtfDocDsgnContainerAutoHideControl.Controls.Add(this.dockableWindow6);
			this._UCRtfDocDsgnContainerAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._UCRtfDocDsgnContainerAutoHideControl.Location = new System.Drawing.Point(786, 0);
			this._UCRtfDocDsgnContainerAutoHideControl.Name = "_UCRtfDocDsgnContainerAutoHideControl";
			this._UCRtfDocDsgnContainerAutoHideControl.Owner = this.uDockManager;
			this._UCRtfDocDsgnContainerAutoHideControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._UCRtfDocDsgnContainerAutoHideControl.Size = new System.Drawing.Size(79, 668);
			this._UCRtfDocDsgnContainerAutoHideControl.TabIndex = 7;
			// 
			// dockableWindow3
			// 
			this.dockableWindow3.Controls.Add(this.uPanelFieldProp);
			this.dockableWindow3.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.Owner = this.uDockManager;
			this.dockableWindow3.Size = new System.Drawing.Size(265, 668);
			this.dockableWindow3.TabIndex = 18;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.uPanelSystemShema);
			this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.uDockManager;
			this.dockableWindow2.Size = new System.Drawing.Size(234, 668);
			this.dockableWindow2.TabIndex = 19;
			// 
			// dockableWindow5
			// 
			this.dockableWindow5.Controls.Add(this.uPanelToolboxAndStruct);
			this.dockableWindow5.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow5.Name = "dockableWindow5";
			this.dockableWindow5.Owner = this.uDockManager;
			this.dockableWindow5.Size = new System.Drawing.Size(221, 668);
			this.dockableWindow5.TabIndex = 20;
			// 
			// dockableWindow4
			// 
			this.dockableWindow4.Controls.Add(this.uPanelReestrStruct);
			this.dockableWindow4.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow4.Name = "dockableWindow4";
			this.dockableWindow4.Owner = this.uDockManager;
			this.dockableWindow4.Size = new System.Drawing.Size(209, 668);
			this.dockableWindow4.TabIndex = 21;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.uPanelDogDod);
			this.dockableWindow1.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.uDockManager;
			this.dockableWindow1.Size = new System.Drawing.Size(234, 668);
			this.dockableWindow1.TabIndex = 22;
			// 
			// dockableWindow6
			// 
			this.dockableWindow6.Controls.Add(this.uPanelDocRouteSides);
			this.dockableWindow6.Location = new System.Drawing.Point(-10000, 0);
			this.dockableWindow6.Name = "dockableWindow6";
			this.dockableWindow6.Owner = this.uDockManager;
			this.dockableWindow6.Size = new System.Drawing.Size(234, 668);
			this.dockableWindow6.TabIndex = 23;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea2.Location = new System.Drawing.Point(597, 0);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.uDockManager;
			this.windowDockingArea2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea2.Size = new System.Drawing.Size(268, 668);
			this.windowDockingArea2.TabIndex = 9;
			// 
			// windowDockingArea5
			// 
			this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea5.Location = new System.Drawing.Point(628, 0);
			this.windowDockingArea5.Name = "windowDockingArea5";
			this.windowDockingArea5.Owner = this.uDockManager;
			this.windowDockingArea5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea5.Size = new System.Drawing.Size(238, 668);
			this.windowDockingArea5.TabIndex = 12;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea1.Location = new System.Drawing.Point(631, 0);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.uDockManager;
			this.windowDockingArea1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea1.Size = new System.Drawing.Size(235, 668);
			this.windowDockingArea1.TabIndex = 13;
			// 
			// windowDockingArea4
			// 
			this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea4.Location = new System.Drawing.Point(613, 0);
			this.windowDockingArea4.Name = "windowDockingArea4";
			this.windowDockingArea4.Owner = this.uDockManager;
			this.windowDockingArea4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea4.Size = new System.Drawing.Size(212, 668);
			this.windowDockingArea4.TabIndex = 14;
			// 
			// windowDockingArea3
			// 
			this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea3.Location = new System.Drawing.Point(25, 0);
			this.windowDockingArea3.Name = "windowDockingArea3";
			this.windowDockingArea3.Owner = this.uDockManager;
			this.windowDockingArea3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea3.Size = new System.Drawing.Size(265, 668);
			this.windowDockingArea3.TabIndex = 16;
			// 
			// windowDockingArea6
			// 
			this.windowDockingArea6.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.windowDockingArea6.Location = new System.Drawing.Point(497, 0);
			this.windowDockingArea6.Name = "windowDockingArea6";
			this.windowDockingArea6.Owner = this.uDockManager;
			this.windowDockingArea6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.windowDockingArea6.Size = new System.Drawing.Size(100, 668);
			this.windowDockingArea6.TabIndex = 17;
			// 
			// UCRtfDocDsgnContainer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._UCRtfDocDsgnContainerAutoHideControl);
			this.Controls.Add(this.ultraPanel2);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this.windowDockingArea5);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this.windowDockingArea4);
			this.Controls.Add(this.windowDockingArea3);
			this.Controls.Add(this.windowDockingArea6);
			this.Controls.Add(this._UCRtfDocDsgnContainerUnpinnedTabAreaTop);
			this.Controls.Add(this._UCRtfDocDsgnContainerUnpinnedTabAreaBottom);
			this.Controls.Add(this._UCRtfDocDsgnContainerUnpinnedTabAreaRight);
			this.Controls.Add(this._UCRtfDocDsgnContainerUnpinnedTabAreaLeft);
			this.Name = "UCRtfDocDsgnContainer";
			this.Size = new System.Drawing.Size(890, 668);
			this.Load += new System.EventHandler(this.UCRtfDocDsgnContainer_Load);
			this.uPanelFieldProp.ClientArea.ResumeLayout(false);
			this.uPanelFieldProp.ResumeLayout(false);
			this.uPanelSystemShema.ClientArea.ResumeLayout(false);
			this.uPanelSystemShema.ClientArea.PerformLayout();
			this.uPanelSystemShema.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trSysShema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdFindSys)).EndInit();
			this.uPanelToolboxAndStruct.ClientArea.ResumeLayout(false);
			this.uPanelToolboxAndStruct.ClientArea.PerformLayout();
			this.uPanelToolboxAndStruct.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trStruct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdFind)).EndInit();
			this.ultraPanel1.ResumeLayout(false);
			this.uPanelReestrStruct.ClientArea.ResumeLayout(false);
			this.uPanelReestrStruct.ClientArea.PerformLayout();
			this.uPanelReestrStruct.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trDocsShema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTxEdDocs)).EndInit();
			this.uPanelDogDod.ClientArea.ResumeLayout(false);
			this.uPanelDogDod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uListViewDogList)).EndInit();
			this.ultraPanel3.ResumeLayout(false);
			this.ultraPanel5.ResumeLayout(false);
			this.ultraPanel4.ResumeLayout(false);
			this.uPanelDocRouteSides.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ClientArea.PerformLayout();
			this.ultraPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).EndInit();
			this.statusStripScript.ResumeLayout(false);
			this.statusStripScript.PerformLayout();
			this.uPanelOpContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uDockManager)).EndInit();
			this._UCRtfDocDsgnContainerAutoHideControl.ResumeLayout(false);
			this.dockableWindow3.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.dockableWindow5.ResumeLayout(false);
			this.dockableWindow4.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.dockableWindow6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private TXTextControl.TextControl txTC;
		private TXTextControl.RulerBar rulerBar2;
		private TXTextControl.RulerBar rulerBar1;
		private TXTextControl.StatusBar statusBar1;
		private Infragistics.Win.UltraWinTree.UltraTree trStruct;
		private Infragistics.Win.Misc.UltraButton uBtGroupHeader;
		private Infragistics.Win.Misc.UltraButton uBtSeparator;
		private Infragistics.Win.Misc.UltraButton uBtAddSysFld;
		private Infragistics.Win.Misc.UltraButton uBtAddDocTable;
		private Infragistics.Win.Misc.UltraButton uBtAddSpr;
		private Infragistics.Win.Misc.UltraButton uBtAddField;
		private Infragistics.Win.Misc.UltraButton uBtAddImgField;
		private Infragistics.Win.UltraWinTree.UltraTree trDocsShema;
		private Infragistics.Win.Misc.UltraPanel uPanelFieldProp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private ScintillaNet.Scintilla VBScriptEditor;
		private Infragistics.Win.Misc.UltraPanel uPanelToolboxAndStruct;
		private Infragistics.Win.Misc.UltraPanel uPanelReestrStruct;
		private Infragistics.Win.UltraWinDock.UltraDockManager uDockManager;
		private Infragistics.Win.UltraWinDock.AutoHideControl _UCRtfDocDsgnContainerAutoHideControl;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfDocDsgnContainerUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfDocDsgnContainerUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfDocDsgnContainerUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _UCRtfDocDsgnContainerUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private Infragistics.Win.Misc.UltraPanel uPanelSystemShema;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinTree.UltraTree trSysShema;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdFind;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdFindSys;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxEdDocs;
		private Infragistics.Win.Misc.UltraPanel uPanelDogDod;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
		private Infragistics.Win.Misc.UltraButton uBtAddNewDogDod;
		private Infragistics.Win.Misc.UltraButton uBtAddExistingDogDod;
		private Infragistics.Win.UltraWinListView.UltraListView uListViewDogList;
		private Infragistics.Win.Misc.UltraButton uBtDeleteDod;
		private Infragistics.Win.Misc.UltraButton uBtAddCalend;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private Infragistics.Win.Misc.UltraPanel uPanelOpContent;
		private Infragistics.Win.Misc.UltraButton uBtAddClause;
		private Infragistics.Win.Misc.UltraButton uBtGenMOShema;
		private Infragistics.Win.Misc.UltraButton uBtDeleteClause;
		private Infragistics.Win.Misc.UltraPanel ultraPanel4;
		private Infragistics.Win.Misc.UltraPanel ultraPanel5;
		private System.Windows.Forms.ToolStripStatusLabel tlScriptLine;
		private System.Windows.Forms.ToolStripStatusLabel tlScriptPos;
		public System.Windows.Forms.StatusStrip statusStripScript;
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarHoriz;
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarVert;
		private Infragistics.Win.Misc.UltraPanel uPanelDocRouteSides;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea6;
	}
}
