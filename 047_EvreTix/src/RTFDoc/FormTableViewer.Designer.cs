namespace EvreTix.RTFDoc {
    partial class FormTableViewer {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugView;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbManager;
        private System.Windows.Forms.Panel FormTableViewer_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCGoodsRst_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCGoodsRst_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCGoodsRst_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCGoodsRst_Toolbars_Dock_Area_Top;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menunFile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuCorrect");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("view_main");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ViewerToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exportExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menunFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuCorrect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find_next");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("move_to_another_group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find_next");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("view_main");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("move_to_another_group");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("move_to_another_group");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exportExcel");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ugView = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCGoodsRst_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCGoodsRst_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCGoodsRst_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormTableViewer_Fill_Panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ugView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbManager)).BeginInit();
            this.FormTableViewer_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugView
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugView.DisplayLayout.Appearance = appearance1;
            this.ugView.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugView.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugView.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugView.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugView.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugView.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugView.DisplayLayout.MaxColScrollRegions = 1;
            this.ugView.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugView.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugView.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugView.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugView.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugView.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugView.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugView.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugView.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugView.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugView.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugView.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugView.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugView.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugView.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugView.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugView.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugView.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugView.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugView.Location = new System.Drawing.Point(0, 0);
            this.ugView.Name = "ugView";
            this.ugView.Size = new System.Drawing.Size(623, 260);
            this.ugView.TabIndex = 0;
            this.ugView.Text = "ultraGrid1";
            // 
            // utbManager
            // 
            this.utbManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.utbManager.DesignerFlags = 0;
            this.utbManager.DockWithinContainer = this;
            this.utbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.utbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utbManager.LockToolbars = true;
            this.utbManager.ShowFullMenusDelay = 500;
            this.utbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Visible = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3});
            ultraToolbar2.Text = "UltraToolbarMenu";
            ultraToolbar2.Visible = false;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13});
            ultraToolbar3.Text = "ViewerToolbar";
            this.utbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            buttonTool15.SharedPropsInternal.Caption = "Редагувати групу";
            buttonTool15.SharedPropsInternal.CustomizerCaption = "Редагувати групу";
            buttonTool16.SharedPropsInternal.Caption = "Видалити групу";
            buttonTool16.SharedPropsInternal.CustomizerCaption = "Видалити групу";
            buttonTool17.SharedPropsInternal.Caption = "Створити запис";
            buttonTool17.SharedPropsInternal.CustomizerCaption = "Створити запис";
            buttonTool18.SharedPropsInternal.Caption = "Редагувати запис";
            buttonTool18.SharedPropsInternal.CustomizerCaption = "Редагувати запис";
            buttonTool19.SharedPropsInternal.Caption = "Видалити запис";
            buttonTool19.SharedPropsInternal.CustomizerCaption = "Видалити запис";
            popupMenuTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            popupMenuTool4.SharedPropsInternal.Caption = "Файл";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21,
            buttonTool22});
            popupMenuTool5.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            popupMenuTool5.SharedPropsInternal.Caption = "Правка";
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29});
            buttonTool30.SharedPropsInternal.Caption = "Знайти запис";
            buttonTool30.SharedPropsInternal.CustomizerCaption = "Знайти запис";
            buttonTool31.SharedPropsInternal.Caption = "Пошук далі";
            buttonTool31.SharedPropsInternal.CustomizerCaption = "Пошук далі";
            popupMenuTool6.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            popupMenuTool6.SharedPropsInternal.Caption = "Вид";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool32,
            buttonTool33});
            buttonTool34.SharedPropsInternal.Caption = "Встановити фільтр";
            buttonTool34.SharedPropsInternal.CustomizerCaption = "Встановити фільтр";
            buttonTool35.SharedPropsInternal.Caption = "Зняти фільтр";
            buttonTool35.SharedPropsInternal.CustomizerCaption = "Зняти фільтр";
            buttonTool36.SharedPropsInternal.Caption = "Копіювати";
            buttonTool37.SharedPropsInternal.Caption = "Перемістити до іншої групи";
            popupMenuTool7.SharedPropsInternal.Caption = "PopupMenuTool1";
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42});
            popupMenuTool8.SharedPropsInternal.Caption = "PopupMenuTool2";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool43,
            buttonTool44,
            buttonTool45});
            appearance13.Image = global::EvreTix.Properties.Resources.itemExportExcel;
            buttonTool46.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool46.SharedPropsInternal.Caption = "Експорт в Ексель";
            buttonTool46.SharedPropsInternal.CustomizerCaption = "Експорт в Ексель";
            this.utbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            popupMenuTool4,
            popupMenuTool5,
            buttonTool30,
            buttonTool31,
            popupMenuTool6,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            popupMenuTool7,
            popupMenuTool8,
            buttonTool46});
            this.utbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbManager_ToolClick);
            // 
            // _UCGoodsRst_Toolbars_Dock_Area_Top
            // 
            this._UCGoodsRst_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCGoodsRst_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCGoodsRst_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCGoodsRst_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCGoodsRst_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCGoodsRst_Toolbars_Dock_Area_Top.Name = "_UCGoodsRst_Toolbars_Dock_Area_Top";
            this._UCGoodsRst_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(623, 35);
            this._UCGoodsRst_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbManager;
            // 
            // _UCGoodsRst_Toolbars_Dock_Area_Bottom
            // 
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 295);
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.Name = "_UCGoodsRst_Toolbars_Dock_Area_Bottom";
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(623, 0);
            this._UCGoodsRst_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbManager;
            // 
            // _UCGoodsRst_Toolbars_Dock_Area_Left
            // 
            this._UCGoodsRst_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCGoodsRst_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCGoodsRst_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCGoodsRst_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCGoodsRst_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCGoodsRst_Toolbars_Dock_Area_Left.Name = "_UCGoodsRst_Toolbars_Dock_Area_Left";
            this._UCGoodsRst_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 260);
            this._UCGoodsRst_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbManager;
            // 
            // _UCGoodsRst_Toolbars_Dock_Area_Right
            // 
            this._UCGoodsRst_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCGoodsRst_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCGoodsRst_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCGoodsRst_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCGoodsRst_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(623, 35);
            this._UCGoodsRst_Toolbars_Dock_Area_Right.Name = "_UCGoodsRst_Toolbars_Dock_Area_Right";
            this._UCGoodsRst_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 260);
            this._UCGoodsRst_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbManager;
            // 
            // FormTableViewer_Fill_Panel
            // 
            this.FormTableViewer_Fill_Panel.Controls.Add(this.ugView);
            this.FormTableViewer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormTableViewer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTableViewer_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.FormTableViewer_Fill_Panel.Name = "FormTableViewer_Fill_Panel";
            this.FormTableViewer_Fill_Panel.Size = new System.Drawing.Size(623, 260);
            this.FormTableViewer_Fill_Panel.TabIndex = 10;
            // 
            // FormTableViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 295);
            this.Controls.Add(this.FormTableViewer_Fill_Panel);
            this.Controls.Add(this._UCGoodsRst_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCGoodsRst_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCGoodsRst_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCGoodsRst_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTableViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormTableViewer";
            ((System.ComponentModel.ISupportInitialize)(this.ugView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbManager)).EndInit();
            this.FormTableViewer_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
