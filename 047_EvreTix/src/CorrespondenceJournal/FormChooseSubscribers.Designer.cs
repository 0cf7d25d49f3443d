namespace EvreTix.CorrespondenceJournal {
    public partial class FormChooseSubscribers {
        private static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>() {
            { "DeleteItem", "delete_item" },
            { "Видалити групу", "del" },
            { "Створити", "create" },
            { "btnFind", "create" },
            { "AddItem", "add_item" },
            { "EditItem", "edit_item" },
            { "btnFilterON", "filter_on" },
            { "btnFilterOFF", "filter_off" }
        };
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JRNSUBSCR", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDRBOOKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTPROCDT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTNAME", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTEMAIL", 1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Створити");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Редагувати групу");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Видалити групу");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Створити");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Редагувати групу");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Видалити групу");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("view_main");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFindNext");
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ugSubscribes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.jrnSUBSCRDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uceErrors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSucc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceErrorsExt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCPartnerRst_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormChooseSubscribers_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ugSubscribes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jrnSUBSCRDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSucc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrorsExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).BeginInit();
            this.FormChooseSubscribers_Fill_Panel.ClientArea.SuspendLayout();
            this.FormChooseSubscribers_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(529, 18);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 3;
            this.ubOK.Text = "OK";
            // 
            // ugSubscribes
            // 
            this.ugSubscribes.DataSource = this.jrnSUBSCRDataTableBindingSource;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSubscribes.DisplayLayout.Appearance = appearance3;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn12.Header.Caption = "Розсилку ввімкнено";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn14.Header.VisiblePosition = 4;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.Caption = "Ім\'я контакту";
            ultraGridColumn15.Header.VisiblePosition = 5;
            ultraGridColumn15.Width = 312;
            ultraGridColumn16.Header.Caption = "Адреса e-mail";
            ultraGridColumn16.Header.VisiblePosition = 6;
            ultraGridColumn16.Width = 185;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn13,
            ultraGridColumn12,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugSubscribes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugSubscribes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSubscribes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSubscribes.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSubscribes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.ugSubscribes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSubscribes.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ugSubscribes.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSubscribes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugSubscribes.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugSubscribes.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.ugSubscribes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSubscribes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.ugSubscribes.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugSubscribes.DisplayLayout.Override.CellAppearance = appearance10;
            this.ugSubscribes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugSubscribes.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSubscribes.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.ugSubscribes.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ugSubscribes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugSubscribes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.ugSubscribes.DisplayLayout.Override.RowAppearance = appearance13;
            this.ugSubscribes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSubscribes.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ugSubscribes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSubscribes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSubscribes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.ugSubscribes.Location = new System.Drawing.Point(9, 10);
            this.ugSubscribes.Name = "ugSubscribes";
            this.ugSubscribes.Size = new System.Drawing.Size(647, 358);
            this.ugSubscribes.TabIndex = 5;
            this.ugSubscribes.Text = "ultraGrid1";
            this.ugSubscribes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugSubscribes_InitializeRow);
            // 
            // jrnSUBSCRDataTableBindingSource
            // 
            this.jrnSUBSCRDataTableBindingSource.DataSource = typeof(ZvitData.JournalEventsDS.JRNSUBSCRDataTable);
            // 
            // uceErrors
            // 
            this.uceErrors.Location = new System.Drawing.Point(13, 29);
            this.uceErrors.Name = "uceErrors";
            this.uceErrors.Size = new System.Drawing.Size(403, 20);
            this.uceErrors.TabIndex = 6;
            this.uceErrors.Text = "Включити до розсилки списoк документів, які не були відправлені";
            this.uceErrors.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // uceSucc
            // 
            this.uceSucc.Location = new System.Drawing.Point(13, 3);
            this.uceSucc.Name = "uceSucc";
            this.uceSucc.Size = new System.Drawing.Size(424, 20);
            this.uceSucc.TabIndex = 7;
            this.uceSucc.Text = "Включити до розсилки список вдало відправлених документів";
            // 
            // uceErrorsExt
            // 
            this.uceErrorsExt.Location = new System.Drawing.Point(13, 55);
            this.uceErrorsExt.Name = "uceErrorsExt";
            this.uceErrorsExt.Size = new System.Drawing.Size(441, 20);
            this.uceErrorsExt.TabIndex = 8;
            this.uceErrorsExt.Text = "Включити детальний список причин, через які документи не були відправлені";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(529, 47);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 9;
            this.ubCancel.Text = "Скасувати";
            // 
            // uToolbarsManager
            // 
            this.uToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.uToolbarsManager.DesignerFlags = 1;
            this.uToolbarsManager.DockWithinContainer = this;
            this.uToolbarsManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.uToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uToolbarsManager.LockToolbars = true;
            this.uToolbarsManager.MenuSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            this.uToolbarsManager.ShowFullMenusDelay = 500;
            this.uToolbarsManager.ShowQuickCustomizeButton = false;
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
            buttonTool9});
            ultraToolbar1.Text = "UltraToolbar";
            this.uToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool10)).SharedPropsInternal.Caption = "Створити групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool10)).SharedPropsInternal.CustomizerCaption = "Створити групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool10)).SharedPropsInternal.Visible = false;
            appearance18.Image = global::EvreTix.Properties.Resources.item2;
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool11)).SharedProps.AppearancesSmall.Appearance = appearance18;
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool11)).SharedPropsInternal.Caption = "Редагувати групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool11)).SharedPropsInternal.CustomizerCaption = "Редагувати групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool11)).SharedPropsInternal.Visible = false;
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool12)).SharedPropsInternal.Caption = "Видалити групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool12)).SharedPropsInternal.CustomizerCaption = "Видалити групу";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool12)).SharedPropsInternal.Visible = false;
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool13)).SharedPropsInternal.Caption = "Створити запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool13)).SharedPropsInternal.CustomizerCaption = "Створити запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool14)).SharedPropsInternal.Caption = "Редагувати запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool14)).SharedPropsInternal.CustomizerCaption = "Редагувати запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool15)).SharedPropsInternal.Caption = "Видалити запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool15)).SharedPropsInternal.CustomizerCaption = "Видалити запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool16)).SharedPropsInternal.Caption = "Знайти запис";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool17)).SharedPropsInternal.Caption = "Встановити фільтр";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool18)).SharedPropsInternal.Caption = "Зняти фільтр";
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(popupMenuTool3)).SharedPropsInternal.Caption = "Вид";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20});
            ((Infragistics.Win.UltraWinToolbars.ToolBase)(buttonTool21)).SharedPropsInternal.Caption = "Знайти далі";
            this.uToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            popupMenuTool3,
            buttonTool21});
            this.uToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.uToolbarsManager_ToolClick);
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Top
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Name = "_UCPartnerRst_Toolbars_Dock_Area_Top";
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(664, 35);
            this._UCPartnerRst_Toolbars_Dock_Area_Top.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Bottom
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 491);
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Name = "_UCPartnerRst_Toolbars_Dock_Area_Bottom";
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(664, 0);
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Left
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Name = "_UCPartnerRst_Toolbars_Dock_Area_Left";
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 456);
            this._UCPartnerRst_Toolbars_Dock_Area_Left.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Right
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(664, 35);
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Name = "_UCPartnerRst_Toolbars_Dock_Area_Right";
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 456);
            this._UCPartnerRst_Toolbars_Dock_Area_Right.ToolbarsManager = this.uToolbarsManager;
            // 
            // FormChooseSubscribers_Fill_Panel
            // 
            // 
            // FormChooseSubscribers_Fill_Panel.ClientArea
            // 
            this.FormChooseSubscribers_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FormChooseSubscribers_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FormChooseSubscribers_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormChooseSubscribers_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormChooseSubscribers_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.FormChooseSubscribers_Fill_Panel.Name = "FormChooseSubscribers_Fill_Panel";
            this.FormChooseSubscribers_Fill_Panel.Size = new System.Drawing.Size(664, 456);
            this.FormChooseSubscribers_Fill_Panel.TabIndex = 18;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.uceSucc);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubOK);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceErrorsExt);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceErrors);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 374);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(664, 82);
            this.ultraPanel1.TabIndex = 10;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugSubscribes);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(664, 456);
            this.ultraPanel2.TabIndex = 11;
            // 
            // FormChooseSubscribers
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(664, 491);
            this.Controls.Add(this.FormChooseSubscribers_Fill_Panel);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseSubscribers";
            this.Text = "Вибір адресатів для розсилки";
            ((System.ComponentModel.ISupportInitialize)(this.ugSubscribes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jrnSUBSCRDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSucc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceErrorsExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).EndInit();
            this.FormChooseSubscribers_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormChooseSubscribers_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSubscribes;
        private System.Windows.Forms.BindingSource jrnSUBSCRDataTableBindingSource;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceErrors;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSucc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceErrorsExt;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager uToolbarsManager;
        private Infragistics.Win.Misc.UltraPanel FormChooseSubscribers_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    }
}
