namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCAutoIncomingQUAVOTRA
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Enabled");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InCharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutCharCode");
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп1", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп2", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("грп3", null, null);
            this.ucActivationPlacement = new UCActivationPlacement();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upContainer = new Infragistics.Win.Misc.UltraPanel();
            this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteDateEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteDateBeg = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this._pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvPartners = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.upContainer.ClientArea.SuspendLayout();
            this.upContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugItems)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPartners)).BeginInit();
            this.SuspendLayout();
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(747, 30);
            this.ucActivationPlacement.TabIndex = 65;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(18, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel1.TabIndex = 66;
            this.ultraLabel1.Text = "Період:";
            // 
            // upContainer
            // 
            this.upContainer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upContainer.ClientArea
            // 
            this.upContainer.ClientArea.Controls.Add(this.uceDateEnd);
            this.upContainer.ClientArea.Controls.Add(this.udteDateEnd);
            this.upContainer.ClientArea.Controls.Add(this.uceDateBeg);
            this.upContainer.ClientArea.Controls.Add(this.udteDateBeg);
            this.upContainer.ClientArea.Controls.Add(this.ultraLabel2);
            this.upContainer.Location = new System.Drawing.Point(96, 40);
            this.upContainer.Name = "upContainer";
            this.upContainer.Size = new System.Drawing.Size(454, 30);
            this.upContainer.TabIndex = 67;
            // 
            // uceDateEnd
            // 
            this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateEnd.Location = new System.Drawing.Point(302, 3);
            this.uceDateEnd.Name = "uceDateEnd";
            this.uceDateEnd.Size = new System.Drawing.Size(18, 20);
            this.uceDateEnd.TabIndex = 9;
            this.uceDateEnd.CheckedChanged += new System.EventHandler(this.uceDateEnd_CheckedChanged);
            // 
            // udteDateEnd
            // 
            this.udteDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udteDateEnd.DateTime = new System.DateTime(2020, 11, 24, 0, 0, 0, 0);
            this.udteDateEnd.FormatString = "dd.MM.yyyy";
            this.udteDateEnd.Location = new System.Drawing.Point(326, 3);
            this.udteDateEnd.Name = "udteDateEnd";
            this.udteDateEnd.Size = new System.Drawing.Size(125, 21);
            this.udteDateEnd.TabIndex = 5;
            this.udteDateEnd.Value = new System.DateTime(2020, 11, 24, 0, 0, 0, 0);
            this.udteDateEnd.ValueChanged += new System.EventHandler(this.udteDateEnd_ValueChanged);
            // 
            // uceDateBeg
            // 
            this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateBeg.Location = new System.Drawing.Point(3, 3);
            this.uceDateBeg.Name = "uceDateBeg";
            this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
            this.uceDateBeg.TabIndex = 8;
            this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
            // 
            // udteDateBeg
            // 
            this.udteDateBeg.DateTime = new System.DateTime(2020, 11, 24, 0, 0, 0, 0);
            this.udteDateBeg.FormatString = "dd.MM.yyyy";
            this.udteDateBeg.Location = new System.Drawing.Point(25, 3);
            this.udteDateBeg.Name = "udteDateBeg";
            this.udteDateBeg.Size = new System.Drawing.Size(125, 21);
            this.udteDateBeg.TabIndex = 1;
            this.udteDateBeg.Value = new System.DateTime(2020, 11, 24, 0, 0, 0, 0);
            this.udteDateBeg.ValueChanged += new System.EventHandler(this.udteDateBeg_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(224, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "до";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.ugItems);
            this.ultraGroupBox1.Controls.Add(this.pnlToolbar);
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(16, 80);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(720, 432);
            this.ultraGroupBox1.TabIndex = 68;
            this.ultraGroupBox1.Text = "Обробка вхідних документів на основі вихідних (АТБ)";
            // 
            // ugItems
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugItems.DisplayLayout.Appearance = appearance1;
            this.ugItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxWidth = 40;
            ultraGridColumn1.Width = 40;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 372;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn3.Header.Caption = "Вхідний документ";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxWidth = 150;
            ultraGridColumn3.Width = 150;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn4.Header.Caption = "Вихідний документ";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaxWidth = 150;
            ultraGridColumn4.Width = 150;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Expandable = false;
            this.ugItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugItems.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugItems.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugItems.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugItems.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugItems.DisplayLayout.MaxColScrollRegions = 1;
            this.ugItems.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugItems.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugItems.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugItems.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugItems.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugItems.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugItems.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugItems.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugItems.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugItems.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ugItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugItems.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.Scroll;
            this.ugItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugItems.Location = new System.Drawing.Point(3, 151);
            this.ugItems.Name = "ugItems";
            this.ugItems.Size = new System.Drawing.Size(714, 278);
            this.ugItems.TabIndex = 0;
            this.ugItems.Text = "ultraGrid1";
            this.ugItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItems_AfterCellUpdate);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.AutoSize = true;
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(3, 116);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlToolbar.Size = new System.Drawing.Size(714, 35);
            this.pnlToolbar.TabIndex = 1;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Left
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
            this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
            // 
            // tbMgr
            // 
            this.tbMgr.DesignerFlags = 1;
            this.tbMgr.DockWithinContainer = this.pnlToolbar;
            this.tbMgr.LockToolbars = true;
            this.tbMgr.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbMgr.ShowFullMenusDelay = 500;
            this.tbMgr.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tbMgr.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgr.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgr.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            buttonTool4.SharedPropsInternal.Caption = "Додати";
            buttonTool5.SharedPropsInternal.Caption = "Змінити";
            buttonTool6.SharedPropsInternal.Caption = "Видалити";
            this.tbMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.tbMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgr_ToolClick);
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Right
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(714, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
            this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(714, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Top
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 8);
            this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
            this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(714, 27);
            this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lvPartners);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(714, 100);
            this.panel1.TabIndex = 2;
            // 
            // lvPartners
            // 
            this.lvPartners.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem1.Key = "1";
            ultraListViewItem2.Key = "2";
            ultraListViewItem3.Key = "3";
            this.lvPartners.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8});
            this.lvPartners.Location = new System.Drawing.Point(0, 30);
            this.lvPartners.Name = "lvPartners";
            this.lvPartners.Size = new System.Drawing.Size(714, 70);
            this.lvPartners.TabIndex = 1;
            this.lvPartners.Text = "ultraListView1";
            this.lvPartners.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvPartners.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvPartners.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Padding = new System.Drawing.Size(0, 8);
            this.ultraLabel3.Size = new System.Drawing.Size(714, 30);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Групи контрагентів";
            // 
            // UCAutoIncomingQUAVOTRA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.upContainer);
            this.Controls.Add(this.ucActivationPlacement);
            this.Name = "UCAutoIncomingQUAVOTRA";
            this.Size = new System.Drawing.Size(747, 524);
            this.upContainer.ClientArea.ResumeLayout(false);
            this.upContainer.ClientArea.PerformLayout();
            this.upContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugItems)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPartners)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel upContainer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDateBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugItems;
        private System.Windows.Forms.Panel pnlToolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgr;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinListView.UltraListView lvPartners;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    }
}
