namespace EvreTix.Blnk
{
  partial class UCSelectReportCal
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
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("percaption");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prevper");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("perlabel");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("nextper");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtShowBlank");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSelectReportCal));
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtShowBlank");
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("percaption");
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("perlabel");
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("prevper");
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("nextper");
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnProperty");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BtShowBlank");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEBEG", 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEEND", 1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE", 2);
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.ugCalendar = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.UCSelectReportCal_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
      ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugCalendar)).BeginInit();
      this.UCSelectReportCal_Fill_Panel.ClientArea.SuspendLayout();
      this.UCSelectReportCal_Fill_Panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _UCSelectReport_Toolbars_Dock_Area_Top
      // 
      this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._UCSelectReport_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
      this._UCSelectReport_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(523, 35);
      this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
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
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      labelTool1.InstanceProps.Width = 53;
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool1,
            labelTool2,
            buttonTool2,
            buttonTool3,
            buttonTool4});
      ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Text = "UltraToolbar1";
      this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
      appearance13.Image = resources.GetObject("appearance13.Image");
      buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance13;
      buttonTool5.SharedPropsInternal.Caption = "Властивості";
      appearance14.Image = resources.GetObject("appearance14.Image");
      buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance14;
      buttonTool6.SharedPropsInternal.Caption = "Показати бланк";
      appearance15.TextHAlignAsString = "Left";
      labelTool3.SharedProps.AppearancesSmall.Appearance = appearance15;
      labelTool3.SharedPropsInternal.Caption = "Період";
      labelTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      appearance16.TextHAlignAsString = "Center";
      labelTool4.SharedProps.AppearancesSmall.Appearance = appearance16;
      labelTool4.SharedPropsInternal.Caption = "LabelTool1";
      labelTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      appearance17.Image = global::EvreTix.Properties.Resources.item18;
      buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance17;
      buttonTool7.SharedPropsInternal.Caption = "Попередній";
      appearance18.Image = global::EvreTix.Properties.Resources.item19;
      buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance18;
      buttonTool8.SharedPropsInternal.Caption = "Наступний";
      popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuTool1";
      popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10});
      this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            labelTool3,
            labelTool4,
            buttonTool7,
            buttonTool8,
            popupMenuTool1});
      this.tbManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbManager_BeforeToolDropdown);
      this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
      this.tbManager.SetContextMenuUltra(this.ugCalendar, "PopupMenuTool1");
      // 
      // ugCalendar
      // 
      this.ugCalendar.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.MaxWidth = 70;
      ultraGridColumn1.MinWidth = 70;
      ultraGridColumn1.Width = 70;
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.Width = 103;
      ultraGridColumn3.Header.VisiblePosition = 4;
      ultraGridColumn3.MaxWidth = 180;
      ultraGridColumn3.Width = 119;
      ultraGridColumn4.Header.VisiblePosition = 5;
      ultraGridColumn4.Width = 56;
      ultraGridColumn5.Header.VisiblePosition = 6;
      ultraGridColumn5.Hidden = true;
      ultraGridColumn5.Width = 55;
      ultraGridColumn6.Header.VisiblePosition = 7;
      ultraGridColumn7.DataType = typeof(System.DateTime);
      ultraGridColumn7.Header.Caption = "Прийнято";
      ultraGridColumn7.Header.VisiblePosition = 2;
      ultraGridColumn7.MaxLength = 60;
      ultraGridColumn7.MaxWidth = 65;
      ultraGridColumn7.Width = 60;
      ultraGridColumn8.Header.Caption = "Скасовано";
      ultraGridColumn8.Header.VisiblePosition = 3;
      ultraGridColumn8.MaxLength = 60;
      ultraGridColumn8.MaxWidth = 65;
      ultraGridColumn8.Width = 58;
      ultraGridColumn9.Header.Caption = "E-Mail";
      ultraGridColumn9.Header.VisiblePosition = 8;
      ultraGridColumn9.MaxWidth = 40;
      ultraGridColumn9.MinWidth = 40;
      ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
      ultraGridColumn9.Width = 40;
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
      this.ugCalendar.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.ugCalendar.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.ugCalendar.DisplayLayout.GroupByBox.Hidden = true;
      this.ugCalendar.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.ugCalendar.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ugCalendar.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.ugCalendar.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.ugCalendar.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      this.ugCalendar.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
      appearance19.FontData.SizeInPoints = 10F;
      this.ugCalendar.DisplayLayout.Override.GroupByRowAppearance = appearance19;
      this.ugCalendar.DisplayLayout.Override.GroupByRowDescriptionMask = "[value] ([count])";
      this.ugCalendar.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
      appearance20.BorderColor = System.Drawing.Color.Silver;
      this.ugCalendar.DisplayLayout.Override.RowAppearance = appearance20;
      this.ugCalendar.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.ugCalendar.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ugCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ugCalendar.Location = new System.Drawing.Point(0, 0);
      this.ugCalendar.Name = "ugCalendar";
      this.ugCalendar.Size = new System.Drawing.Size(523, 455);
      this.ugCalendar.TabIndex = 0;
      this.ugCalendar.Text = "ultraGrid1";
      this.ugCalendar.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugCalendar_DoubleClickCell);
      // 
      // _UCSelectReport_Toolbars_Dock_Area_Bottom
      // 
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 490);
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
      this._UCSelectReport_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(523, 0);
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
      this._UCSelectReport_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 455);
      this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
      // 
      // _UCSelectReport_Toolbars_Dock_Area_Right
      // 
      this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._UCSelectReport_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(523, 35);
      this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
      this._UCSelectReport_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 455);
      this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
      // 
      // UCSelectReportCal_Fill_Panel
      // 
      this.UCSelectReportCal_Fill_Panel.ClientArea.Controls.Add(this.ugCalendar);
      this.UCSelectReportCal_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.UCSelectReportCal_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UCSelectReportCal_Fill_Panel.Location = new System.Drawing.Point(0, 35);
      this.UCSelectReportCal_Fill_Panel.Name = "UCSelectReportCal_Fill_Panel";
      this.UCSelectReportCal_Fill_Panel.Size = new System.Drawing.Size(523, 455);
      this.UCSelectReportCal_Fill_Panel.TabIndex = 8;
      // 
      // UCSelectReportCal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.UCSelectReportCal_Fill_Panel);
      this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
      this.Name = "UCSelectReportCal";
      this.Size = new System.Drawing.Size(523, 490);
      this.Load += new System.EventHandler(this.UCSelectReportCal_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ugCalendar)).EndInit();
      this.UCSelectReportCal_Fill_Panel.ClientArea.ResumeLayout(false);
      this.UCSelectReportCal_Fill_Panel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
    private Infragistics.Win.Misc.UltraPanel UCSelectReportCal_Fill_Panel;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinGrid.UltraGrid ugCalendar;
  }
}
