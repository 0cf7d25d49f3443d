namespace EvreTix.Spr.Department
{
  partial class UCDepartments
  {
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
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
        Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
        Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
        Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddChild");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddCurr");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddCurr");
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAddChild");
        this.uTree = new Infragistics.Win.UltraWinTree.UltraTree();
        this._UCDepartments_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._UCDepartments_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._UCDepartments_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._UCDepartments_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.panelFilter = new Infragistics.Win.Misc.UltraPanel();
        this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        this.uceCondition = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.uteFilter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
        this.utManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.uTree)).BeginInit();
        this.panelFilter.ClientArea.SuspendLayout();
        this.panelFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.uceCondition)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uteFilter)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.utManager)).BeginInit();
        this.SuspendLayout();
        // 
        // uTree
        // 
        this.uTree.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
        this.uTree.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
        this.uTree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
        ultraTreeNodeColumn1.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.VisibleNodes;
        ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
        ultraTreeNodeColumn1.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
        ultraTreeNodeColumn1.Key = "NUM";
        ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(123, 20);
        ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(123, 0);
        ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
        ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
        ultraTreeNodeColumn1.Text = "Код";
        ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.VisibleNodes;
        ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
        ultraTreeNodeColumn2.Key = "NAME";
        ultraTreeNodeColumn2.LayoutInfo.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.Left;
        ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(430, 20);
        ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(430, 0);
        ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
        ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
        ultraTreeNodeColumn2.Text = "Найменування";
        ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
        ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
        this.uTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
        this.utManager.SetContextMenuUltra(this.uTree, "PopupMenuTool1");
        this.uTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uTree.ImageTransparentColor = System.Drawing.Color.Transparent;
        this.uTree.Location = new System.Drawing.Point(0, 126);
        this.uTree.Name = "uTree";
        this.uTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
        this.uTree.Size = new System.Drawing.Size(556, 199);
        this.uTree.TabIndex = 0;
        this.uTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
        this.uTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.uTree_AfterActivate);
        this.uTree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.uTree_BeforeExpand);
        this.uTree.DoubleClick += new System.EventHandler(this.uTree_DoubleClick);
        // 
        // _UCDepartments_Toolbars_Dock_Area_Left
        // 
        this._UCDepartments_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._UCDepartments_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
        this._UCDepartments_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this._UCDepartments_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._UCDepartments_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 85);
        this._UCDepartments_Toolbars_Dock_Area_Left.Name = "_UCDepartments_Toolbars_Dock_Area_Left";
        this._UCDepartments_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 240);
        this._UCDepartments_Toolbars_Dock_Area_Left.ToolbarsManager = this.utManager;
        // 
        // _UCDepartments_Toolbars_Dock_Area_Right
        // 
        this._UCDepartments_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._UCDepartments_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
        this._UCDepartments_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._UCDepartments_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._UCDepartments_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(556, 85);
        this._UCDepartments_Toolbars_Dock_Area_Right.Name = "_UCDepartments_Toolbars_Dock_Area_Right";
        this._UCDepartments_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 240);
        this._UCDepartments_Toolbars_Dock_Area_Right.ToolbarsManager = this.utManager;
        // 
        // _UCDepartments_Toolbars_Dock_Area_Top
        // 
        this._UCDepartments_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._UCDepartments_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
        this._UCDepartments_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._UCDepartments_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._UCDepartments_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._UCDepartments_Toolbars_Dock_Area_Top.Name = "_UCDepartments_Toolbars_Dock_Area_Top";
        this._UCDepartments_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(556, 85);
        this._UCDepartments_Toolbars_Dock_Area_Top.ToolbarsManager = this.utManager;
        // 
        // _UCDepartments_Toolbars_Dock_Area_Bottom
        // 
        this._UCDepartments_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._UCDepartments_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
        this._UCDepartments_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this._UCDepartments_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._UCDepartments_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 325);
        this._UCDepartments_Toolbars_Dock_Area_Bottom.Name = "_UCDepartments_Toolbars_Dock_Area_Bottom";
        this._UCDepartments_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(556, 0);
        this._UCDepartments_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utManager;
        // 
        // panelFilter
        // 
        // 
        // panelFilter.ClientArea
        // 
        this.panelFilter.ClientArea.Controls.Add(this.ultraLabel3);
        this.panelFilter.ClientArea.Controls.Add(this.uceCondition);
        this.panelFilter.ClientArea.Controls.Add(this.uteFilter);
        this.panelFilter.ClientArea.Controls.Add(this.ultraLabel2);
        this.panelFilter.ClientArea.Controls.Add(this.ultraLabel1);
        this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelFilter.Location = new System.Drawing.Point(0, 91);
        this.panelFilter.Name = "panelFilter";
        this.panelFilter.Size = new System.Drawing.Size(556, 35);
        this.panelFilter.TabIndex = 5;
        this.panelFilter.Visible = false;
        // 
        // ultraLabel3
        // 
        this.ultraLabel3.Location = new System.Drawing.Point(237, 10);
        this.ultraLabel3.Name = "ultraLabel3";
        this.ultraLabel3.Size = new System.Drawing.Size(49, 17);
        this.ultraLabel3.TabIndex = 3;
        this.ultraLabel3.Text = "Умова:";
        // 
        // uceCondition
        // 
        this.uceCondition.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
        this.uceCondition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        valueListItem1.DataValue = "1";
        valueListItem1.DisplayText = "Містить";
        valueListItem2.DataValue = "2";
        valueListItem2.DisplayText = "Починається";
        this.uceCondition.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
        this.uceCondition.Location = new System.Drawing.Point(292, 6);
        this.uceCondition.Name = "uceCondition";
        this.uceCondition.Size = new System.Drawing.Size(144, 21);
        this.uceCondition.TabIndex = 2;
        // 
        // uteFilter
        // 
        this.uteFilter.Location = new System.Drawing.Point(115, 6);
        this.uteFilter.Name = "uteFilter";
        this.uteFilter.Size = new System.Drawing.Size(100, 21);
        this.uteFilter.TabIndex = 1;
        // 
        // ultraLabel2
        // 
        this.ultraLabel2.Location = new System.Drawing.Point(9, 10);
        this.ultraLabel2.Name = "ultraLabel2";
        this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
        this.ultraLabel2.TabIndex = 0;
        this.ultraLabel2.Text = "Назва підрозділу:";
        // 
        // ultraLabel1
        // 
        this.ultraLabel1.Location = new System.Drawing.Point(25, 10);
        this.ultraLabel1.Name = "ultraLabel1";
        this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
        this.ultraLabel1.TabIndex = 0;
        this.ultraLabel1.Text = "ultraLabel1";
        // 
        // zvitColorLabel1
        // 
        appearance1.TextVAlignAsString = "Middle";
        this.zvitColorLabel1.Appearance = appearance1;
        this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.zvitColorLabel1.Location = new System.Drawing.Point(0, 85);
        this.zvitColorLabel1.Name = "zvitColorLabel1";
        this.zvitColorLabel1.Size = new System.Drawing.Size(556, 6);
        this.zvitColorLabel1.TabIndex = 10;
        // 
        // utManager
        // 
        this.utManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
        this.utManager.DesignerFlags = 1;
        this.utManager.DockWithinContainer = this;
        this.utManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
        this.utManager.LockToolbars = true;
        this.utManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
        this.utManager.ShowFullMenusDelay = 500;
        this.utManager.ShowQuickCustomizeButton = false;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 1;
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool2,
            ButtonTool3,
            ButtonTool4});
        ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
        ultraToolbar1.Text = "UltraToolbar1";
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 0;
        ultraToolbar2.IsMainMenuBar = true;
        ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool4});
        ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
        ultraToolbar2.Text = "UltraToolbar2";
        this.utManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
        ButtonTool5.SharedPropsInternal.Caption = "Відкрити";
        ButtonTool6.SharedPropsInternal.Caption = "Видалити";
        ButtonTool7.SharedPropsInternal.Caption = "Підлеглого рівня";
        ButtonTool8.SharedPropsInternal.Caption = "Поточного рівня";
        PopupMenuTool5.SharedPropsInternal.Caption = "Файл";
        PopupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool1,
            ButtonTool1,
            ButtonTool2});
        PopupMenuTool3.SharedPropsInternal.Caption = "Створити";
        PopupMenuTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        PopupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool9,
            ButtonTool10});
        this.utManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool5,
            ButtonTool6,
            ButtonTool7,
            ButtonTool8,
            PopupMenuTool5,
            PopupMenuTool3});
        this.utManager.Visible = false;
        this.utManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.utManager_BeforeToolDropdown);
        this.utManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utManager_ToolClick);
        // 
        // UCDepartments
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.uTree);
        this.Controls.Add(this.panelFilter);
        this.Controls.Add(this.zvitColorLabel1);
        this.Controls.Add(this._UCDepartments_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._UCDepartments_Toolbars_Dock_Area_Right);
        this.Controls.Add(this._UCDepartments_Toolbars_Dock_Area_Bottom);
        this.Controls.Add(this._UCDepartments_Toolbars_Dock_Area_Top);
        this.Name = "UCDepartments";
        this.Size = new System.Drawing.Size(556, 325);
        this.Load += new System.EventHandler(this.UCDepartments_Load);
        ((System.ComponentModel.ISupportInitialize)(this.uTree)).EndInit();
        this.panelFilter.ClientArea.ResumeLayout(false);
        this.panelFilter.ClientArea.PerformLayout();
        this.panelFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.uceCondition)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uteFilter)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.utManager)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

        private Infragistics.Win.UltraWinTree.UltraTree uTree;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utManager;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCDepartments_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.Misc.UltraPanel panelFilter;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCondition;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFilter;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
  }
}
