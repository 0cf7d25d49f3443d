namespace EvreTix.Blnk
{
    partial class UCSelectTopForms
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FORMCODES", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEBEG", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEEND", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CANDUPLICATE", 4);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool48 = new Infragistics.Win.UltraWinToolbars.LabelTool("lblPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool18 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool19 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbYear");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tsFilterCheck6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("tsFilterCheck", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOn5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOff5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtShowBlank");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("only_actual_blanks", "");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool20 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.ValueList valueList19 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool49 = new Infragistics.Win.UltraWinToolbars.LabelTool("lblYear");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool21 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbYear");
            Infragistics.Win.ValueList valueList20 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool22 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList valueList21 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool50 = new Infragistics.Win.UltraWinToolbars.LabelTool("lblName");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool11 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("tstxtByName");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnClearFilter");
            Infragistics.Win.UltraWinToolbars.StateButtonTool tsFilterCheck7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("tsFilterCheck", "");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool51 = new Infragistics.Win.UltraWinToolbars.LabelTool("lblCharCode");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool12 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("tstxtCharCode");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnClearCodeFilter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectTopForms));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnProperty6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOn6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOff6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFind5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool BtShowBlank1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtShowBlank");
            Infragistics.Win.UltraWinToolbars.StateButtonTool only_actual_blanks3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("only_actual_blanks", "");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool52 = new Infragistics.Win.UltraWinToolbars.LabelTool("lblPeriod");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.uTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // tbManager.WinContainer
            // 
            this.tbManager.SetContextMenuUltra(this.ugData, "PopupMenuTool2");
            // 
            // ugData
            // 
            this.ugData.DataSource = this.bsData;
            this.ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.Caption = "Код";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.MaxWidth = 80;
            ultraGridColumn1.MinWidth = 80;
            ultraGridColumn1.Width = 80;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.VisiblePosition = 8;
            ultraGridColumn2.Width = 133;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.MaxWidth = 80;
            ultraGridColumn3.MinWidth = 80;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 93;
            ultraGridColumn5.Header.Caption = "Одержувач";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 87;
            ultraGridColumn6.DataType = typeof(System.DateTime);
            ultraGridColumn6.Header.Caption = "Прийнято";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.MaxWidth = 80;
            ultraGridColumn6.MinWidth = 80;
            ultraGridColumn6.Width = 80;
            ultraGridColumn7.DataType = typeof(System.DateTime);
            ultraGridColumn7.Header.Caption = "Скасовано";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.MaxWidth = 80;
            ultraGridColumn7.MinWidth = 80;
            ultraGridColumn7.Width = 80;
            ultraGridColumn8.DataType = typeof(bool);
            ultraGridColumn8.Header.Caption = "E-mail";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.MaxWidth = 50;
            ultraGridColumn8.MinWidth = 50;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn8.Width = 50;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 73;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugData.DisplayLayout.Override.GroupHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ugData.DisplayLayout.Override.RowAppearance = appearance4;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugData.Location = new System.Drawing.Point(203, 35);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(510, 521);
            this.ugData.TabIndex = 0;
            this.ugData.Text = "ultraGrid1";
            this.ugData.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugData_DoubleClickCell);
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(ZvitData.TmplDS.FORMCODESDataTable);
            // 
            // uTree
            // 
            this.uTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.uTree.HideSelection = false;
            this.uTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.uTree.Location = new System.Drawing.Point(0, 35);
            this.uTree.Name = "uTree";
            this.uTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.uTree.Size = new System.Drawing.Size(200, 521);
            this.uTree.TabIndex = 5;
            this.uTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.uTree_AfterActivate);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 35);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 521);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Top
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
            this._UCSelectReport_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(713, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Bottom
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 556);
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(713, 0);
            this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Left
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
            this._UCSelectReport_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 521);
            this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCSelectReport_Toolbars_Dock_Area_Right
            // 
            this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSelectReport_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(713, 35);
            this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
            this._UCSelectReport_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 521);
            this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            tsFilterCheck6.Checked = true;
            tsFilterCheck6.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.TextOnlyOnRight;
            stateButtonTool2.Checked = true;
            stateButtonTool2.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool48,
            comboBoxTool18,
            comboBoxTool19,
            tsFilterCheck6,
            buttonTool9,
            buttonTool10,
            btnFilterOn5,
            btnFilterOff5,
            buttonTool11,
            stateButtonTool2});
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "UltraToolbar1";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.tbManager.ToolbarSettings.ToolSpacing = 8;
            comboBoxTool20.SharedPropsInternal.Caption = "Період";
            comboBoxTool20.ValueList = valueList19;
            labelTool49.SharedPropsInternal.Caption = "Рік";
            comboBoxTool21.SharedPropsInternal.Caption = "Рік";
            comboBoxTool21.SharedPropsInternal.Width = 75;
            comboBoxTool21.ValueList = valueList20;
            comboBoxTool22.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool22.ValueList = valueList21;
            labelTool50.SharedPropsInternal.Caption = "Пошук по найменуванню";
            buttonTool12.SharedPropsInternal.Caption = "Очистити фільтр";
            tsFilterCheck7.Checked = true;
            tsFilterCheck7.SharedPropsInternal.Caption = "Шаблони користувача";
            tsFilterCheck7.SharedPropsInternal.Visible = false;
            tsFilterCheck7.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.TextOnlyOnRight;
            labelTool51.SharedPropsInternal.Caption = "Пошук по коду";
            textBoxTool12.SharedPropsInternal.Caption = "tstxtCharCode";
            buttonTool13.SharedPropsInternal.Caption = "Очистити фільтр";
            appearance5.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool14.SharedPropsInternal.Caption = "Властивості";
            popupMenuTool10.SharedPropsInternal.Caption = "PopupMenuTool2";
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tsbtnProperty6});
            btnFilterOn6.SharedPropsInternal.Caption = "Встановити фільтр";
            btnFilterOn6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            btnFilterOff6.SharedPropsInternal.Caption = "Зняти фільтр";
            btnFind5.SharedPropsInternal.Caption = "Пошук";
            btnFind5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            BtShowBlank1.SharedPropsInternal.Caption = "Показати бланк";
            only_actual_blanks3.Checked = true;
            only_actual_blanks3.SharedPropsInternal.Caption = "Актуальні бланки";
            only_actual_blanks3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            only_actual_blanks3.SharedPropsInternal.Visible = false;
            appearance6.TextHAlignAsString = "Left";
            labelTool52.SharedProps.AppearancesSmall.Appearance = appearance6;
            labelTool52.SharedPropsInternal.Caption = "Період";
            labelTool52.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool20,
            labelTool49,
            comboBoxTool21,
            comboBoxTool22,
            labelTool50,
            textBoxTool11,
            buttonTool12,
            tsFilterCheck7,
            labelTool51,
            textBoxTool12,
            buttonTool13,
            buttonTool14,
            popupMenuTool10,
            btnFilterOn6,
            btnFilterOff6,
            btnFind5,
            BtShowBlank1,
            only_actual_blanks3,
            labelTool52});
            this.tbManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbManager_BeforeToolDropdown);
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            this.tbManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tbManager_ToolValueChanged);
            // 
            // UCSelectTopForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.uTree);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
            this.Name = "UCSelectTopForms";
            this.Size = new System.Drawing.Size(713, 556);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }

        private static System.Collections.Generic.Dictionary<string, string> _customRes =
            new System.Collections.Generic.Dictionary<string, string>()
            {
                {"btnFind", "find"}, 
                {"BtShowBlank", "document_view"},
                {"btnFilterOff", "filter_off"},
                {"btnFilterOn", "filter_on"}
            };

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.BindingSource bsData;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.UltraWinTree.UltraTree uTree;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
    }
}
