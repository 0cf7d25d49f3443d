namespace ZvitDocFlowGUI.SignSettings
{
	partial class UCPDocSignSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MATRIXCONDITIONS", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VALUE");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbConditions");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("l1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("l1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbConditions");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("l1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("up");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("down");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("l1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("up");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("down");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("edit");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBSIGNSMATRIX", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRIORITY");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USEAUTO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AUTOVISA");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AUTOSIGN");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlDetails = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ugConditions = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsConditions = new System.Windows.Forms.BindingSource(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlTbConditions = new System.Windows.Forms.Panel();
			this._pnlTbConditions_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbmConditions = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._pnlTbConditions_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlTbConditions_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblWarn = new Infragistics.Win.Misc.UltraLabel();
			this.utSigners = new Infragistics.Win.UltraWinTree.UltraTree();
			this.pnlTbSignersAll = new System.Windows.Forms.Panel();
			this.pnlTbSigners = new System.Windows.Forms.Panel();
			this._pnlTbSigners_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbmSigners = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._pnlTbSigners_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlTbSigners_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.lblSignersHeader = new Infragistics.Win.Misc.UltraLabel();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.cbAutoSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAutoVisa = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.edResponsible = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblResponsible = new Infragistics.Win.Misc.UltraLabel();
			this.cbUseAuto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.edMatrixName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cbMatrixRoute = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlTopColor = new System.Windows.Forms.Panel();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.zvitColorPanel = new ZvitClientInterface.ZvitColorPanel();
			this.ugSignsMatrix = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsSignsMatrix = new System.Windows.Forms.BindingSource(this.components);
			this.pnlPriority = new System.Windows.Forms.Panel();
			this.btPriorityDown = new Infragistics.Win.Misc.UltraButton();
			this.btPriorityUp = new Infragistics.Win.Misc.UltraButton();
			this.zvitColorLabel = new ZvitClientInterface.ZvitColorLabel();
			this.pnlTop.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugConditions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsConditions)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlTbConditions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbmConditions)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utSigners)).BeginInit();
			this.pnlTbSignersAll.SuspendLayout();
			this.pnlTbSigners.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbmSigners)).BeginInit();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoVisa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edResponsible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbUseAuto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMatrixName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMatrixRoute)).BeginInit();
			this.zvitColorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugSignsMatrix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSignsMatrix)).BeginInit();
			this.pnlPriority.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.pnlDetails);
			this.pnlTop.Controls.Add(this.pnlHeader);
			this.pnlTop.Controls.Add(this.pnlTopColor);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTop.Location = new System.Drawing.Point(200, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(639, 681);
			this.pnlTop.TabIndex = 2;
			// 
			// pnlDetails
			// 
			this.pnlDetails.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.pnlDetails.ColumnCount = 2;
			this.pnlDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.pnlDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.pnlDetails.Controls.Add(this.panel4, 0, 0);
			this.pnlDetails.Controls.Add(this.panel5, 1, 0);
			this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDetails.Location = new System.Drawing.Point(0, 188);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.RowCount = 1;
			this.pnlDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlDetails.Size = new System.Drawing.Size(639, 493);
			this.pnlDetails.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.ugConditions);
			this.panel4.Controls.Add(this.panel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(4, 4);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(312, 485);
			this.panel4.TabIndex = 0;
			// 
			// ugConditions
			// 
			this.ugConditions.DataSource = this.bsConditions;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugConditions.DisplayLayout.Appearance = appearance1;
			this.ugConditions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 160;
			ultraGridColumn3.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
			this.ugConditions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugConditions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugConditions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugConditions.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugConditions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugConditions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugConditions.DisplayLayout.GroupByBox.Hidden = true;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugConditions.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugConditions.DisplayLayout.MaxColScrollRegions = 1;
			this.ugConditions.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugConditions.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugConditions.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugConditions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugConditions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugConditions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugConditions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugConditions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugConditions.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugConditions.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugConditions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugConditions.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			this.ugConditions.DisplayLayout.Override.CellPadding = 0;
			this.ugConditions.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugConditions.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ugConditions.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugConditions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugConditions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugConditions.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugConditions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugConditions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ugConditions.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ugConditions.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugConditions.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugConditions.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugConditions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugConditions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugConditions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugConditions.Location = new System.Drawing.Point(0, 38);
			this.ugConditions.Name = "ugConditions";
			this.ugConditions.Size = new System.Drawing.Size(312, 447);
			this.ugConditions.TabIndex = 0;
			this.ugConditions.Text = "ultraGrid2";
			this.ugConditions.AfterRowActivate += new System.EventHandler(this.ugConditions_AfterRowActivate);
			this.ugConditions.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugConditions_AfterSelectChange);
			this.ugConditions.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugConditions_DoubleClickCell);
			// 
			// bsConditions
			// 
			this.bsConditions.AllowNew = false;
			this.bsConditions.DataMember = "MATRIXCONDITIONS";
			this.bsConditions.DataSource = typeof(ZvitData.RTFSignSettingsDS);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlTbConditions);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 38);
			this.panel1.TabIndex = 1;
			// 
			// pnlTbConditions
			// 
			this.pnlTbConditions.Controls.Add(this._pnlTbConditions_Toolbars_Dock_Area_Left);
			this.pnlTbConditions.Controls.Add(this._pnlTbConditions_Toolbars_Dock_Area_Right);
			this.pnlTbConditions.Controls.Add(this._pnlTbConditions_Toolbars_Dock_Area_Bottom);
			this.pnlTbConditions.Controls.Add(this._pnlTbConditions_Toolbars_Dock_Area_Top);
			this.pnlTbConditions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTbConditions.Location = new System.Drawing.Point(75, 0);
			this.pnlTbConditions.Name = "pnlTbConditions";
			this.pnlTbConditions.Size = new System.Drawing.Size(237, 38);
			this.pnlTbConditions.TabIndex = 1;
			// 
			// _pnlTbConditions_Toolbars_Dock_Area_Left
			// 
			this._pnlTbConditions_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbConditions_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbConditions_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlTbConditions_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbConditions_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._pnlTbConditions_Toolbars_Dock_Area_Left.Name = "_pnlTbConditions_Toolbars_Dock_Area_Left";
			this._pnlTbConditions_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 3);
			this._pnlTbConditions_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmConditions;
			// 
			// tbmConditions
			// 
			this.tbmConditions.DesignerFlags = 1;
			this.tbmConditions.DockWithinContainer = this.pnlTbConditions;
			this.tbmConditions.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.tbmConditions.LockToolbars = true;
			this.tbmConditions.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbmConditions.ShowFullMenusDelay = 500;
			this.tbmConditions.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool1,
            buttonTool2});
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Text = "tbConditions";
			this.tbmConditions.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			this.tbmConditions.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.tbmConditions.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.tbmConditions.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			buttonTool3.SharedPropsInternal.Caption = "Змінити";
			labelTool2.SharedPropsInternal.Spring = true;
			buttonTool4.SharedPropsInternal.Caption = "Видалити";
			this.tbmConditions.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            labelTool2,
            buttonTool4});
			this.tbmConditions.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbmConditions_ToolClick);
			// 
			// _pnlTbConditions_Toolbars_Dock_Area_Right
			// 
			this._pnlTbConditions_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbConditions_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbConditions_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlTbConditions_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbConditions_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(237, 35);
			this._pnlTbConditions_Toolbars_Dock_Area_Right.Name = "_pnlTbConditions_Toolbars_Dock_Area_Right";
			this._pnlTbConditions_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 3);
			this._pnlTbConditions_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmConditions;
			// 
			// _pnlTbConditions_Toolbars_Dock_Area_Bottom
			// 
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 38);
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.Name = "_pnlTbConditions_Toolbars_Dock_Area_Bottom";
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(237, 0);
			this._pnlTbConditions_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmConditions;
			// 
			// _pnlTbConditions_Toolbars_Dock_Area_Top
			// 
			this._pnlTbConditions_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbConditions_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbConditions_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlTbConditions_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbConditions_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlTbConditions_Toolbars_Dock_Area_Top.Name = "_pnlTbConditions_Toolbars_Dock_Area_Top";
			this._pnlTbConditions_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(237, 35);
			this._pnlTbConditions_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmConditions;
			// 
			// ultraLabel3
			// 
			appearance13.TextVAlignAsString = "Middle";
			this.ultraLabel3.Appearance = appearance13;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(75, 38);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "Перелік умов";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblWarn);
			this.panel5.Controls.Add(this.utSigners);
			this.panel5.Controls.Add(this.pnlTbSignersAll);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(323, 4);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(312, 485);
			this.panel5.TabIndex = 1;
			// 
			// lblWarn
			// 
			appearance14.ForeColor = System.Drawing.Color.Red;
			this.lblWarn.Appearance = appearance14;
			this.lblWarn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblWarn.Location = new System.Drawing.Point(0, 452);
			this.lblWarn.Name = "lblWarn";
			this.lblWarn.Size = new System.Drawing.Size(312, 33);
			this.lblWarn.TabIndex = 5;
			// 
			// utSigners
			// 
			this.utSigners.ColumnSettings.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
			this.utSigners.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.utSigners.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
			ultraTreeNodeColumn1.Key = "DRFO";
			ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
			ultraTreeNodeColumn2.Key = "NAME";
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
			this.utSigners.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this.utSigners.Dock = System.Windows.Forms.DockStyle.Fill;
			this.utSigners.HideSelection = false;
			this.utSigners.Location = new System.Drawing.Point(0, 38);
			this.utSigners.Name = "utSigners";
			this.utSigners.Size = new System.Drawing.Size(312, 447);
			this.utSigners.TabIndex = 3;
			this.utSigners.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
			this.utSigners.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utSigners_AfterActivate);
			this.utSigners.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utSigners_AfterSelect);
			// 
			// pnlTbSignersAll
			// 
			this.pnlTbSignersAll.Controls.Add(this.pnlTbSigners);
			this.pnlTbSignersAll.Controls.Add(this.lblSignersHeader);
			this.pnlTbSignersAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTbSignersAll.Location = new System.Drawing.Point(0, 0);
			this.pnlTbSignersAll.Name = "pnlTbSignersAll";
			this.pnlTbSignersAll.Size = new System.Drawing.Size(312, 38);
			this.pnlTbSignersAll.TabIndex = 2;
			// 
			// pnlTbSigners
			// 
			this.pnlTbSigners.Controls.Add(this._pnlTbSigners_Toolbars_Dock_Area_Left);
			this.pnlTbSigners.Controls.Add(this._pnlTbSigners_Toolbars_Dock_Area_Right);
			this.pnlTbSigners.Controls.Add(this._pnlTbSigners_Toolbars_Dock_Area_Bottom);
			this.pnlTbSigners.Controls.Add(this._pnlTbSigners_Toolbars_Dock_Area_Top);
			this.pnlTbSigners.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTbSigners.Location = new System.Drawing.Point(109, 0);
			this.pnlTbSigners.Name = "pnlTbSigners";
			this.pnlTbSigners.Size = new System.Drawing.Size(203, 38);
			this.pnlTbSigners.TabIndex = 2;
			// 
			// _pnlTbSigners_Toolbars_Dock_Area_Left
			// 
			this._pnlTbSigners_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbSigners_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbSigners_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlTbSigners_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbSigners_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._pnlTbSigners_Toolbars_Dock_Area_Left.Name = "_pnlTbSigners_Toolbars_Dock_Area_Left";
			this._pnlTbSigners_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 3);
			this._pnlTbSigners_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmSigners;
			// 
			// tbmSigners
			// 
			this.tbmSigners.DesignerFlags = 1;
			this.tbmSigners.DockWithinContainer = this.pnlTbSigners;
			this.tbmSigners.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.tbmSigners.LockToolbars = true;
			this.tbmSigners.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbmSigners.ShowFullMenusDelay = 500;
			this.tbmSigners.ShowQuickCustomizeButton = false;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool3,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
			ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar2.Text = "tbConditions";
			this.tbmSigners.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
			this.tbmSigners.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.tbmSigners.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.tbmSigners.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			buttonTool10.SharedPropsInternal.Caption = "Змінити";
			labelTool4.SharedPropsInternal.Spring = true;
			buttonTool11.SharedPropsInternal.Caption = "Додати";
			buttonTool12.SharedPropsInternal.Caption = "Видалити";
			buttonTool13.SharedPropsInternal.Caption = "Зміна пріоритету";
			buttonTool14.SharedPropsInternal.Caption = "Зміна пріоритету";
			this.tbmSigners.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            labelTool4,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
			this.tbmSigners.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbmSigners_ToolClick);
			// 
			// _pnlTbSigners_Toolbars_Dock_Area_Right
			// 
			this._pnlTbSigners_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbSigners_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbSigners_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlTbSigners_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbSigners_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(203, 35);
			this._pnlTbSigners_Toolbars_Dock_Area_Right.Name = "_pnlTbSigners_Toolbars_Dock_Area_Right";
			this._pnlTbSigners_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 3);
			this._pnlTbSigners_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmSigners;
			// 
			// _pnlTbSigners_Toolbars_Dock_Area_Bottom
			// 
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 38);
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.Name = "_pnlTbSigners_Toolbars_Dock_Area_Bottom";
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(203, 0);
			this._pnlTbSigners_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmSigners;
			// 
			// _pnlTbSigners_Toolbars_Dock_Area_Top
			// 
			this._pnlTbSigners_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlTbSigners_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTbSigners_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlTbSigners_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlTbSigners_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlTbSigners_Toolbars_Dock_Area_Top.Name = "_pnlTbSigners_Toolbars_Dock_Area_Top";
			this._pnlTbSigners_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(203, 35);
			this._pnlTbSigners_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmSigners;
			// 
			// lblSignersHeader
			// 
			appearance15.TextVAlignAsString = "Middle";
			this.lblSignersHeader.Appearance = appearance15;
			this.lblSignersHeader.AutoSize = true;
			this.lblSignersHeader.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSignersHeader.Location = new System.Drawing.Point(0, 0);
			this.lblSignersHeader.Name = "lblSignersHeader";
			this.lblSignersHeader.Size = new System.Drawing.Size(109, 38);
			this.lblSignersHeader.TabIndex = 1;
			this.lblSignersHeader.Text = "Перелік підписантів";
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add(this.cbAutoSign);
			this.pnlHeader.Controls.Add(this.cbAutoVisa);
			this.pnlHeader.Controls.Add(this.edResponsible);
			this.pnlHeader.Controls.Add(this.lblResponsible);
			this.pnlHeader.Controls.Add(this.cbUseAuto);
			this.pnlHeader.Controls.Add(this.edMatrixName);
			this.pnlHeader.Controls.Add(this.cbMatrixRoute);
			this.pnlHeader.Controls.Add(this.ultraLabel2);
			this.pnlHeader.Controls.Add(this.ultraLabel1);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 5);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(639, 183);
			this.pnlHeader.TabIndex = 0;
			// 
			// cbAutoSign
			// 
			this.cbAutoSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbAutoSign.Location = new System.Drawing.Point(8, 130);
			this.cbAutoSign.Name = "cbAutoSign";
			this.cbAutoSign.Size = new System.Drawing.Size(623, 20);
			this.cbAutoSign.TabIndex = 6;
			this.cbAutoSign.Text = "Використовувати підписання в автоматичній обробці документів";
			this.cbAutoSign.CheckedChanged += new System.EventHandler(this.cbAutoSign_CheckedChanged);
			// 
			// cbAutoVisa
			// 
			this.cbAutoVisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbAutoVisa.Location = new System.Drawing.Point(8, 156);
			this.cbAutoVisa.Name = "cbAutoVisa";
			this.cbAutoVisa.Size = new System.Drawing.Size(623, 20);
			this.cbAutoVisa.TabIndex = 5;
			this.cbAutoVisa.Text = "Використовувати візування в автоматичній обробці документів";
			this.cbAutoVisa.CheckedChanged += new System.EventHandler(this.cbAutoVisa_CheckedChanged);
			// 
			// edResponsible
			// 
			this.edResponsible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			this.edResponsible.Appearance = appearance16;
			this.edResponsible.BackColor = System.Drawing.SystemColors.Window;
			appearance17.TextHAlignAsString = "Center";
			appearance17.TextVAlignAsString = "Middle";
			editorButton1.Appearance = appearance17;
			editorButton1.Key = "edit";
			editorButton1.Text = "…";
			this.edResponsible.ButtonsRight.Add(editorButton1);
			this.edResponsible.Location = new System.Drawing.Point(256, 72);
			this.edResponsible.MaxLength = 50;
			this.edResponsible.Name = "edResponsible";
			appearance18.ForeColor = System.Drawing.Color.Silver;
			this.edResponsible.NullTextAppearance = appearance18;
			this.edResponsible.ReadOnly = true;
			this.edResponsible.Size = new System.Drawing.Size(375, 21);
			this.edResponsible.TabIndex = 3;
			this.edResponsible.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edResponsible_EditorButtonClick);
			// 
			// lblResponsible
			// 
			this.lblResponsible.AutoSize = true;
			this.lblResponsible.Location = new System.Drawing.Point(8, 72);
			this.lblResponsible.Name = "lblResponsible";
			this.lblResponsible.Size = new System.Drawing.Size(189, 14);
			this.lblResponsible.TabIndex = 4;
			this.lblResponsible.Text = "Особа, відповідальна за документ:";
			// 
			// cbUseAuto
			// 
			this.cbUseAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbUseAuto.Location = new System.Drawing.Point(8, 104);
			this.cbUseAuto.Name = "cbUseAuto";
			this.cbUseAuto.Size = new System.Drawing.Size(623, 20);
			this.cbUseAuto.TabIndex = 2;
			this.cbUseAuto.Text = "Використовувати у автоматичній обробці документів";
			this.cbUseAuto.CheckedChanged += new System.EventHandler(this.cbUseAuto_CheckedChanged);
			// 
			// edMatrixName
			// 
			this.edMatrixName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edMatrixName.Location = new System.Drawing.Point(256, 8);
			this.edMatrixName.MaxLength = 50;
			this.edMatrixName.Name = "edMatrixName";
			appearance19.ForeColor = System.Drawing.Color.Silver;
			this.edMatrixName.NullTextAppearance = appearance19;
			this.edMatrixName.Size = new System.Drawing.Size(375, 21);
			this.edMatrixName.TabIndex = 0;
			this.edMatrixName.ValueChanged += new System.EventHandler(this.edMatrixName_ValueChanged);
			// 
			// cbMatrixRoute
			// 
			this.cbMatrixRoute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbMatrixRoute.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Всіх документів";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Вхідних документів";
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = "Вихідних документів";
			this.cbMatrixRoute.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.cbMatrixRoute.Location = new System.Drawing.Point(256, 40);
			this.cbMatrixRoute.Name = "cbMatrixRoute";
			this.cbMatrixRoute.Size = new System.Drawing.Size(375, 21);
			this.cbMatrixRoute.TabIndex = 1;
			this.cbMatrixRoute.ValueChanged += new System.EventHandler(this.cbMatrixRoute_ValueChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 40);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(126, 14);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Налаштування діє для:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(86, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Найменування:";
			// 
			// pnlTopColor
			// 
			this.pnlTopColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopColor.Location = new System.Drawing.Point(0, 0);
			this.pnlTopColor.Name = "pnlTopColor";
			this.pnlTopColor.Size = new System.Drawing.Size(639, 5);
			this.pnlTopColor.TabIndex = 4;
			// 
			// toolTipManager
			// 
			this.toolTipManager.ContainingControl = this;
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// zvitColorPanel
			// 
			this.zvitColorPanel.Controls.Add(this.ugSignsMatrix);
			this.zvitColorPanel.Controls.Add(this.pnlPriority);
			this.zvitColorPanel.Controls.Add(this.zvitColorLabel);
			this.zvitColorPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.zvitColorPanel.Location = new System.Drawing.Point(0, 0);
			this.zvitColorPanel.Name = "zvitColorPanel";
			this.zvitColorPanel.Padding = new System.Windows.Forms.Padding(6);
			this.zvitColorPanel.Size = new System.Drawing.Size(200, 681);
			this.zvitColorPanel.TabIndex = 3;
			// 
			// ugSignsMatrix
			// 
			this.ugSignsMatrix.DataSource = this.bsSignsMatrix;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugSignsMatrix.DisplayLayout.Appearance = appearance20;
			this.ugSignsMatrix.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridBand2.ColHeadersVisible = false;
			ultraGridColumn4.Header.VisiblePosition = 0;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridColumn5.Header.Caption = "#";
			ultraGridColumn5.Header.VisiblePosition = 1;
			ultraGridColumn6.Header.VisiblePosition = 2;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 3;
			ultraGridColumn8.Header.VisiblePosition = 4;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.Header.VisiblePosition = 5;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.VisiblePosition = 6;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.VisiblePosition = 7;
			ultraGridColumn11.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
			ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugSignsMatrix.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugSignsMatrix.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugSignsMatrix.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance21.BorderColor = System.Drawing.SystemColors.Window;
			this.ugSignsMatrix.DisplayLayout.GroupByBox.Appearance = appearance21;
			appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugSignsMatrix.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
			this.ugSignsMatrix.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance23.BackColor2 = System.Drawing.SystemColors.Control;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugSignsMatrix.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
			this.ugSignsMatrix.DisplayLayout.MaxColScrollRegions = 1;
			this.ugSignsMatrix.DisplayLayout.MaxRowScrollRegions = 1;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugSignsMatrix.DisplayLayout.Override.ActiveCellAppearance = appearance24;
			appearance25.BackColor = System.Drawing.SystemColors.Highlight;
			appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugSignsMatrix.DisplayLayout.Override.ActiveRowAppearance = appearance25;
			this.ugSignsMatrix.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugSignsMatrix.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugSignsMatrix.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ugSignsMatrix.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugSignsMatrix.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugSignsMatrix.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			this.ugSignsMatrix.DisplayLayout.Override.CardAreaAppearance = appearance26;
			appearance27.BorderColor = System.Drawing.Color.Silver;
			appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugSignsMatrix.DisplayLayout.Override.CellAppearance = appearance27;
			this.ugSignsMatrix.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ugSignsMatrix.DisplayLayout.Override.CellPadding = 0;
			appearance28.BackColor = System.Drawing.SystemColors.Control;
			appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance28.BorderColor = System.Drawing.SystemColors.Window;
			this.ugSignsMatrix.DisplayLayout.Override.GroupByRowAppearance = appearance28;
			appearance29.TextHAlignAsString = "Left";
			this.ugSignsMatrix.DisplayLayout.Override.HeaderAppearance = appearance29;
			this.ugSignsMatrix.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugSignsMatrix.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance30.BackColor = System.Drawing.SystemColors.Window;
			appearance30.BorderColor = System.Drawing.Color.Silver;
			this.ugSignsMatrix.DisplayLayout.Override.RowAppearance = appearance30;
			this.ugSignsMatrix.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugSignsMatrix.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ugSignsMatrix.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugSignsMatrix.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugSignsMatrix.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
			this.ugSignsMatrix.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugSignsMatrix.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugSignsMatrix.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ugSignsMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugSignsMatrix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugSignsMatrix.Location = new System.Drawing.Point(6, 29);
			this.ugSignsMatrix.Name = "ugSignsMatrix";
			this.ugSignsMatrix.Size = new System.Drawing.Size(188, 607);
			this.ugSignsMatrix.TabIndex = 0;
			this.ugSignsMatrix.Text = "ultraGrid1";
			this.ugSignsMatrix.AfterRowActivate += new System.EventHandler(this.ugSignsMatrix_AfterRowActivate);
			this.ugSignsMatrix.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugSignsMatrix_BeforeRowDeactivate);
			// 
			// bsSignsMatrix
			// 
			this.bsSignsMatrix.DataMember = "HBSIGNSMATRIX";
			this.bsSignsMatrix.DataSource = typeof(ZvitData.RTFSignSettingsDS);
			// 
			// pnlPriority
			// 
			this.pnlPriority.Controls.Add(this.btPriorityDown);
			this.pnlPriority.Controls.Add(this.btPriorityUp);
			this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlPriority.Location = new System.Drawing.Point(6, 636);
			this.pnlPriority.Name = "pnlPriority";
			this.pnlPriority.Padding = new System.Windows.Forms.Padding(8);
			this.pnlPriority.Size = new System.Drawing.Size(188, 39);
			this.pnlPriority.TabIndex = 1;
			this.pnlPriority.SizeChanged += new System.EventHandler(this.pnlPriority_SizeChanged);
			// 
			// btPriorityDown
			// 
			this.btPriorityDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance32.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btPriorityDown.Appearance = appearance32;
			this.btPriorityDown.Location = new System.Drawing.Point(92, 8);
			this.btPriorityDown.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
			this.btPriorityDown.Name = "btPriorityDown";
			this.btPriorityDown.Size = new System.Drawing.Size(40, 23);
			this.btPriorityDown.TabIndex = 1;
			this.btPriorityDown.Click += new System.EventHandler(this.btPriorityDown_Click);
			// 
			// btPriorityUp
			// 
			this.btPriorityUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance33.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance33.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btPriorityUp.Appearance = appearance33;
			this.btPriorityUp.Location = new System.Drawing.Point(44, 8);
			this.btPriorityUp.Name = "btPriorityUp";
			this.btPriorityUp.Size = new System.Drawing.Size(40, 23);
			this.btPriorityUp.TabIndex = 0;
			this.btPriorityUp.Click += new System.EventHandler(this.btPriorityUp_Click);
			// 
			// zvitColorLabel
			// 
			appearance34.TextVAlignAsString = "Middle";
			this.zvitColorLabel.Appearance = appearance34;
			this.zvitColorLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.zvitColorLabel.Location = new System.Drawing.Point(6, 6);
			this.zvitColorLabel.Name = "zvitColorLabel";
			this.zvitColorLabel.Size = new System.Drawing.Size(188, 23);
			this.zvitColorLabel.TabIndex = 0;
			this.zvitColorLabel.Text = "Найменування";
			// 
			// UCPDocSignSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.zvitColorPanel);
			this.Name = "UCPDocSignSettings";
			this.Size = new System.Drawing.Size(839, 681);
			this.pnlTop.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugConditions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsConditions)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlTbConditions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbmConditions)).EndInit();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.utSigners)).EndInit();
			this.pnlTbSignersAll.ResumeLayout(false);
			this.pnlTbSignersAll.PerformLayout();
			this.pnlTbSigners.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbmSigners)).EndInit();
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoSign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAutoVisa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edResponsible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbUseAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMatrixName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMatrixRoute)).EndInit();
			this.zvitColorPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugSignsMatrix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsSignsMatrix)).EndInit();
			this.pnlPriority.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.TableLayoutPanel pnlDetails;
		private System.Windows.Forms.Panel pnlHeader;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugSignsMatrix;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edMatrixName;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMatrixRoute;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel lblSignersHeader;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugConditions;
		private System.Windows.Forms.Panel pnlPriority;
		private Infragistics.Win.Misc.UltraButton btPriorityDown;
		private Infragistics.Win.Misc.UltraButton btPriorityUp;
		private ZvitClientInterface.ZvitColorPanel zvitColorPanel;
		private ZvitClientInterface.ZvitColorLabel zvitColorLabel;
		private System.Windows.Forms.Panel pnlTopColor;
		private System.Windows.Forms.BindingSource bsSignsMatrix;
		private System.Windows.Forms.BindingSource bsConditions;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlTbConditions;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbConditions_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmConditions;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbConditions_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbConditions_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbConditions_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmSigners;
		private System.Windows.Forms.Panel pnlTbSignersAll;
		private System.Windows.Forms.Panel pnlTbSigners;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbSigners_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbSigners_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbSigners_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTbSigners_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinTree.UltraTree utSigners;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseAuto;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edResponsible;
		private Infragistics.Win.Misc.UltraLabel lblResponsible;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoSign;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoVisa;
		private Infragistics.Win.Misc.UltraLabel lblWarn;
	}
}
