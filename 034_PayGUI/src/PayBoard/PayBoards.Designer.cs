namespace PayGUI.PayBoard
{
    partial class PayBoards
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMain");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btHotTools");
            this.upMessage = new Infragistics.Win.Misc.UltraPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pBorder = new System.Windows.Forms.Panel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.ugBoardMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulLegend = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ulpLegend = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ugLegend = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pDepart = new System.Windows.Forms.Panel();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.utDepart = new Infragistics.Win.UltraWinTree.UltraTree();
            this.utbmMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.upMessage.SuspendLayout();
            this.pBorder.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugBoardMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulLegend)).BeginInit();
            this.ulLegend.SuspendLayout();
            this.ulpLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLegend)).BeginInit();
            this.pDepart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utDepart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).BeginInit();
            this.SuspendLayout();
            // 
            // upMessage
            // 
            this.upMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upMessage.Location = new System.Drawing.Point(0, 312);
            this.upMessage.Name = "upMessage";
            this.upMessage.Size = new System.Drawing.Size(814, 43);
            this.upMessage.TabIndex = 4;
            this.upMessage.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 309);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(814, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Top
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
            this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(814, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 355);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(814, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Left
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
            this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 326);
            this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Right
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(814, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
            this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 326);
            this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmMain;
            // 
            // pBorder
            // 
            this.pBorder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pBorder.Controls.Add(this.pBackGround);
            this.pBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBorder.Location = new System.Drawing.Point(0, 29);
            this.pBorder.Name = "pBorder";
            this.pBorder.Padding = new System.Windows.Forms.Padding(10);
            this.pBorder.Size = new System.Drawing.Size(814, 280);
            this.pBorder.TabIndex = 21;
            // 
            // pBackGround
            // 
            this.pBackGround.AutoScroll = true;
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.pPaper);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(10, 10);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new System.Drawing.Size(794, 260);
            this.pBackGround.TabIndex = 17;
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.Controls.Add(this.ugBoardMain);
            this.pPaper.Controls.Add(this.pDepart);
            this.pPaper.Controls.Add(this.ulLegend);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(10, 10);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10, 10, 1, 10);
            this.pPaper.Size = new System.Drawing.Size(774, 240);
            this.pPaper.TabIndex = 0;
            // 
            // ugBoardMain
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugBoardMain.DisplayLayout.Appearance = appearance1;
            this.ugBoardMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugBoardMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBoardMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.ugBoardMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugBoardMain.DisplayLayout.GroupByBox.Hidden = true;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBoardMain.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.ugBoardMain.DisplayLayout.MaxColScrollRegions = 1;
            this.ugBoardMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugBoardMain.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugBoardMain.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.ugBoardMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugBoardMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.ugBoardMain.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugBoardMain.DisplayLayout.Override.CellAppearance = appearance7;
            this.ugBoardMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugBoardMain.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ugBoardMain.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.ugBoardMain.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.ugBoardMain.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugBoardMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.ugBoardMain.DisplayLayout.Override.RowAppearance = appearance10;
            this.ugBoardMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugBoardMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.ugBoardMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugBoardMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugBoardMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugBoardMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugBoardMain.Location = new System.Drawing.Point(235, 10);
            this.ugBoardMain.Name = "ugBoardMain";
            this.ugBoardMain.Size = new System.Drawing.Size(516, 220);
            this.ugBoardMain.TabIndex = 48;
            this.ugBoardMain.Text = "ultraGrid1";
            this.ugBoardMain.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ugBoardMain_BeforeExitEditMode);
            // 
            // ulLegend
            // 
            this.ulLegend.Controls.Add(this.ulpLegend);
            this.ulLegend.Dock = System.Windows.Forms.DockStyle.Right;
            this.ulLegend.Expanded = false;
            this.ulLegend.ExpandedSize = new System.Drawing.Size(218, 220);
            this.ulLegend.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightOnBorder;
            this.ulLegend.Location = new System.Drawing.Point(751, 10);
            this.ulLegend.Name = "ulLegend";
            this.ulLegend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ulLegend.Size = new System.Drawing.Size(22, 220);
            this.ulLegend.TabIndex = 1;
            this.ulLegend.Text = "Умовні позначення";
            this.ulLegend.VerticalTextOrientation = Infragistics.Win.Misc.GroupBoxVerticalTextOrientation.VerticalFacingLeft;
            this.ulLegend.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio2005;
            // 
            // ulpLegend
            // 
            this.ulpLegend.Controls.Add(this.ugLegend);
            this.ulpLegend.Location = new System.Drawing.Point(-10000, -10000);
            this.ulpLegend.Name = "ulpLegend";
            this.ulpLegend.Size = new System.Drawing.Size(144, 218);
            this.ulpLegend.TabIndex = 0;
            this.ulpLegend.Visible = false;
            // 
            // ugLegend
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugLegend.DisplayLayout.Appearance = appearance12;
            this.ugLegend.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugLegend.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugLegend.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ugLegend.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugLegend.DisplayLayout.GroupByBox.Hidden = true;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugLegend.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.ugLegend.DisplayLayout.MaxColScrollRegions = 1;
            this.ugLegend.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugLegend.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugLegend.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.ugLegend.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugLegend.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.ugLegend.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugLegend.DisplayLayout.Override.CellAppearance = appearance18;
            this.ugLegend.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugLegend.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugLegend.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.ugLegend.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.ugLegend.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugLegend.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ugLegend.DisplayLayout.Override.RowAppearance = appearance21;
            this.ugLegend.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugLegend.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.ugLegend.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugLegend.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugLegend.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugLegend.Location = new System.Drawing.Point(0, 0);
            this.ugLegend.Name = "ugLegend";
            this.ugLegend.Size = new System.Drawing.Size(144, 218);
            this.ugLegend.TabIndex = 49;
            this.ugLegend.Text = "ultraGrid1";
            // 
            // pDepart
            // 
            this.pDepart.Controls.Add(this.utDepart);
            this.pDepart.Controls.Add(this.ultraTree1);
            this.pDepart.Dock = System.Windows.Forms.DockStyle.Left;
            this.pDepart.Location = new System.Drawing.Point(10, 10);
            this.pDepart.Name = "pDepart";
            this.pDepart.Size = new System.Drawing.Size(225, 220);
            this.pDepart.TabIndex = 50;
            // 
            // ultraTree1
            // 
            this.ultraTree1.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.ultraTree1.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ultraTree1.Size = new System.Drawing.Size(225, 220);
            this.ultraTree1.TabIndex = 1;
            this.ultraTree1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            // 
            // utDepart
            // 
            this.utDepart.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.utDepart.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.utDepart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utDepart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utDepart.Location = new System.Drawing.Point(0, 0);
            this.utDepart.Name = "utDepart";
            this.utDepart.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.utDepart.Size = new System.Drawing.Size(225, 220);
            this.utDepart.TabIndex = 50;
            this.utDepart.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            // 
            // utbmMain
            // 
            appearance23.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utbmMain.Appearance = appearance23;
            this.utbmMain.DesignerFlags = 1;
            this.utbmMain.DockWithinContainer = this;
            this.utbmMain.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utbmMain.LockToolbars = true;
            this.utbmMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmMain.ShowFullMenusDelay = 500;
            this.utbmMain.ShowQuickCustomizeButton = false;
            this.utbmMain.Appearance.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.ZRP);
            this.utbmMain.UseAppStyling = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            appearance24.TextHAlignAsString = "Center";
            labelTool1.InstanceProps.AppearancesSmall.Appearance = appearance24;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            labelTool2});
            ultraToolbar1.Text = "utbMain";
            this.utbmMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            labelTool3.SharedPropsInternal.Caption = "Період";
            comboBoxTool2.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool2.ValueList = valueList1;
            comboBoxTool2.SharedPropsInternal.Width = 150;
            labelTool4.SharedPropsInternal.Caption = "Розрахунковий";
            buttonTool1.SharedPropsInternal.Caption = "Налаштування вигляду";
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.utbmMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool3,
            comboBoxTool2,
            labelTool4,
            buttonTool1});
            // 
            // PayBoards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pBorder);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.upMessage);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
            this.Name = "PayBoards";
            this.Size = new System.Drawing.Size(814, 355);
            this.Load += new System.EventHandler(this.PayBoards_Load);
            this.upMessage.ResumeLayout(false);
            this.pBorder.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugBoardMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulLegend)).EndInit();
            this.ulLegend.ResumeLayout(false);
            this.ulpLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugLegend)).EndInit();
            this.pDepart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utDepart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upMessage;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmMain;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Panel pBorder;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Panel pPaper;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBoardMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ulLegend;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ulpLegend;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugLegend;
        private System.Windows.Forms.Panel pDepart;
        private Infragistics.Win.UltraWinTree.UltraTree utDepart;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
    }
}
