using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZvitDocFlowGUI.SignSettings;

partial class FormSSSigner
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbConditions");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
        Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBSIGNSDRFOMATRIX", -1);
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGSIGNSMATRIXCODE");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNERDRFO");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNERNAME");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDEMAIL");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ugColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
        Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
        this.edGridDrfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.edGridName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btOk = new DevExpress.XtraEditors.SimpleButton();
        this.btCancel = new DevExpress.XtraEditors.SimpleButton();
        this.pnlToolbar = new System.Windows.Forms.Panel();
        this._pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.tbmTools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this._pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.panel3 = new System.Windows.Forms.Panel();
        this.ceSignHref = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.cbSignState = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.bsDrfo = new System.Windows.Forms.BindingSource(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.edGridDrfo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edGridName)).BeginInit();
        this.panel1.SuspendLayout();
        this.pnlToolbar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tbmTools)).BeginInit();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceSignHref)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbSignState)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsDrfo)).BeginInit();
        this.SuspendLayout();
        // 
        // edGridDrfo
        // 
        appearance1.TextTrimming = Infragistics.Win.TextTrimming.Character;
        editorButton1.Appearance = appearance1;
        editorButton1.Text = "…";
        this.edGridDrfo.ButtonsRight.Add(editorButton1);
        this.edGridDrfo.Location = new System.Drawing.Point(16, 8);
        this.edGridDrfo.MaxLength = 10;
        this.edGridDrfo.Name = "edGridDrfo";
        this.edGridDrfo.Size = new System.Drawing.Size(48, 21);
        this.edGridDrfo.TabIndex = 2;
        this.edGridDrfo.Visible = false;
        this.edGridDrfo.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edGridDrfo_EditorButtonClick);
        // 
        // edGridName
        // 
        appearance2.TextTrimming = Infragistics.Win.TextTrimming.Character;
        editorButton2.Appearance = appearance2;
        editorButton2.Text = "…";
        this.edGridName.ButtonsRight.Add(editorButton2);
        this.edGridName.Location = new System.Drawing.Point(80, 8);
        this.edGridName.MaxLength = 65;
        this.edGridName.Name = "edGridName";
        this.edGridName.Size = new System.Drawing.Size(48, 21);
        this.edGridName.TabIndex = 3;
        this.edGridName.Visible = false;
        this.edGridName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edGridName_EditorButtonClick);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.btOk);
        this.panel1.Controls.Add(this.btCancel);
        this.panel1.Controls.Add(this.edGridName);
        this.panel1.Controls.Add(this.edGridDrfo);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 309);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(476, 40);
        this.panel1.TabIndex = 1;
        // 
        // btOk
        // 
        this.btOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btOk.Appearance.Options.UseFont = true;
        this.btOk.AutoWidthInLayoutControl = true;
        this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btOk.Location = new System.Drawing.Point(298, 8);
        this.btOk.Name = "btOk";
        this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.btOk.Size = new System.Drawing.Size(75, 23);
        this.btOk.TabIndex = 1;
        this.btOk.Text = "ОК";
        // 
        // btCancel
        // 
        this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.btCancel.Appearance.Options.UseFont = true;
        this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btCancel.Location = new System.Drawing.Point(394, 8);
        this.btCancel.Name = "btCancel";
        this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        this.btCancel.Size = new System.Drawing.Size(75, 23);
        this.btCancel.TabIndex = 0;
        this.btCancel.Text = "Скасувати";
        // 
        // pnlToolbar
        // 
        this.pnlToolbar.AutoSize = true;
        this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
        this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
        this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
        this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
        this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
        this.pnlToolbar.Name = "pnlToolbar";
        this.pnlToolbar.Size = new System.Drawing.Size(476, 56);
        this.pnlToolbar.TabIndex = 2;
        // 
        // _pnlToolbar_Toolbars_Dock_Area_Left
        // 
        this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
        this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 56);
        this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
        this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
        this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmTools;
        // 
        // tbmTools
        // 
        this.tbmTools.DesignerFlags = 1;
        this.tbmTools.DockWithinContainer = this.pnlToolbar;
        this.tbmTools.ImageSizeSmall = new System.Drawing.Size(24, 24);
        this.tbmTools.LockToolbars = true;
        this.tbmTools.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
        this.tbmTools.ShowFullMenusDelay = 500;
        this.tbmTools.ShowQuickCustomizeButton = false;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 1;
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
        ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
        ultraToolbar1.Text = "tbConditions";
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 0;
        ultraToolbar2.IsMainMenuBar = true;
        ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
        ultraToolbar2.Text = "UltraToolbar1";
        this.tbmTools.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
        this.tbmTools.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
        this.tbmTools.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
        this.tbmTools.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
        buttonTool4.SharedPropsInternal.Caption = "Змінити";
        buttonTool5.SharedPropsInternal.Caption = "Додати";
        buttonTool6.SharedPropsInternal.Caption = "Видалити";
        popupMenuTool2.SharedPropsInternal.Caption = "Файл";
        popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9});
        this.tbmTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupMenuTool2});
        this.tbmTools.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbmTools_ToolClick);
        // 
        // _pnlToolbar_Toolbars_Dock_Area_Right
        // 
        this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
        this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(476, 56);
        this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
        this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
        this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmTools;
        // 
        // _pnlToolbar_Toolbars_Dock_Area_Bottom
        // 
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 56);
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(476, 0);
        this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmTools;
        // 
        // _pnlToolbar_Toolbars_Dock_Area_Top
        // 
        this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
        this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
        this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(476, 56);
        this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmTools;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.ceSignHref);
        this.panel3.Controls.Add(this.cbSignState);
        this.panel3.Controls.Add(this.ultraLabel1);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(0, 56);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(476, 77);
        this.panel3.TabIndex = 3;
        // 
        // ceSignHref
        // 
        this.ceSignHref.AutoSize = true;
        this.ceSignHref.Location = new System.Drawing.Point(8, 51);
        this.ceSignHref.Name = "ceSignHref";
        this.ceSignHref.Size = new System.Drawing.Size(157, 17);
        this.ceSignHref.TabIndex = 2;
        this.ceSignHref.Text = "Підписати за посиланням";
        // 
        // cbSignState
        // 
        this.cbSignState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.cbSignState.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        valueListItem1.DataValue = 30;
        valueListItem1.DisplayText = "Візування";
        valueListItem2.DataValue = 6;
        valueListItem2.DisplayText = "Відповідальна особа";
        valueListItem3.DataValue = 1;
        valueListItem3.DisplayText = "Бухгалтер";
        valueListItem4.DataValue = 0;
        valueListItem4.DisplayText = "Директор";
        valueListItem5.DataValue = 3;
        valueListItem5.DisplayText = "Співробітник";
        valueListItem6.DataValue = 2;
        valueListItem6.DisplayText = "Печатка";
        this.cbSignState.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
        this.cbSignState.Location = new System.Drawing.Point(120, 16);
        this.cbSignState.Name = "cbSignState";
        this.cbSignState.Size = new System.Drawing.Size(344, 21);
        this.cbSignState.TabIndex = 1;
        this.cbSignState.ValueChanged += new System.EventHandler(this.cbSignState_ValueChanged);
        // 
        // ultraLabel1
        // 
        this.ultraLabel1.AutoSize = true;
        this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
        this.ultraLabel1.Name = "ultraLabel1";
        this.ultraLabel1.Size = new System.Drawing.Size(69, 14);
        this.ultraLabel1.TabIndex = 0;
        this.ultraLabel1.Text = "Тип підпису:";
        // 
        // ugData
        // 
        this.ugData.DataSource = this.bsDrfo;
        appearance15.BackColor = System.Drawing.SystemColors.Window;
        appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.ugData.DisplayLayout.Appearance = appearance15;
        this.ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        ugColumn.Header.VisiblePosition = 0;
        ugColumn.Hidden = true;
        ugColumn1.Header.VisiblePosition = 1;
        ugColumn1.Hidden = true;
        ugColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        ugColumn2.EditorComponent = this.edGridDrfo;
        ugColumn2.Header.Caption = "ІПН";
        ugColumn2.Header.VisiblePosition = 2;
        ugColumn2.MaxLength = 10;
        ugColumn3.EditorComponent = this.edGridName;
        ugColumn3.Header.Caption = "ПІБ";
        ugColumn3.Header.VisiblePosition = 3;
        ugColumn4.Header.VisiblePosition = 4;
        ugColumn4.Hidden = true;
        ugColumn5.Header.VisiblePosition = 5;
        ultraGridBand.Columns.AddRange(new object[] {
            ugColumn,
            ugColumn1,
            ugColumn2,
            ugColumn3,
            ugColumn4,
            ugColumn5});
        ultraGridBand.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        ultraGridBand.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
        ultraGridBand.Override.DefaultRowHeight = 21;
        this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand);
        this.ugData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance16.BorderColor = System.Drawing.SystemColors.Window;
        this.ugData.DisplayLayout.GroupByBox.Appearance = appearance16;
        appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ugData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
        this.ugData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.ugData.DisplayLayout.GroupByBox.Hidden = true;
        appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance18.BackColor2 = System.Drawing.SystemColors.Control;
        appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ugData.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
        this.ugData.DisplayLayout.MaxColScrollRegions = 1;
        this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
        appearance19.BackColor = System.Drawing.SystemColors.Window;
        appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ugData.DisplayLayout.Override.ActiveCellAppearance = appearance19;
        appearance20.BackColor = System.Drawing.SystemColors.Highlight;
        appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.ugData.DisplayLayout.Override.ActiveRowAppearance = appearance20;
        this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
        this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
        this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
        this.ugData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.ugData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance21.BackColor = System.Drawing.SystemColors.Window;
        this.ugData.DisplayLayout.Override.CardAreaAppearance = appearance21;
        appearance22.BorderColor = System.Drawing.Color.Silver;
        appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.ugData.DisplayLayout.Override.CellAppearance = appearance22;
        this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this.ugData.DisplayLayout.Override.CellPadding = 0;
        appearance23.BackColor = System.Drawing.SystemColors.Control;
        appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance23.BorderColor = System.Drawing.SystemColors.Window;
        this.ugData.DisplayLayout.Override.GroupByRowAppearance = appearance23;
        appearance24.TextHAlignAsString = "Left";
        this.ugData.DisplayLayout.Override.HeaderAppearance = appearance24;
        this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.ugData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance25.BackColor = System.Drawing.SystemColors.Window;
        appearance25.BorderColor = System.Drawing.Color.Silver;
        this.ugData.DisplayLayout.Override.RowAppearance = appearance25;
        this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
        this.ugData.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
        this.ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.ugData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ugData.Location = new System.Drawing.Point(0, 133);
        this.ugData.Name = "ugData";
        this.ugData.Size = new System.Drawing.Size(476, 176);
        this.ugData.TabIndex = 4;
        this.ugData.Text = "ultraGrid1";
        this.ugData.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugData_CellChange);
        this.ugData.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugData_BeforeCellUpdate);
        this.ugData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugData_KeyDown);
        // 
        // bsDrfo
        // 
        this.bsDrfo.DataMember = "HBSIGNSDRFOMATRIX";
        this.bsDrfo.DataSource = typeof(ZvitData.RTFSignSettingsDS);
        this.bsDrfo.CurrentItemChanged += new System.EventHandler(this.bsDrfo_CurrentItemChanged);
        // 
        // FormSSSigner
        // 
        this.AcceptButton = this.btOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(476, 349);
        this.Controls.Add(this.ugData);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.pnlToolbar);
        this.Controls.Add(this.panel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormSSSigner";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Підписант";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSSSigner_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.edGridDrfo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edGridName)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.pnlToolbar.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tbmTools)).EndInit();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceSignHref)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbSignState)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsDrfo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.BindingSource bsDrfo;
    private System.Windows.Forms.Panel pnlToolbar;
    private System.Windows.Forms.Panel panel3;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmTools;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edGridName;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edGridDrfo;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbSignState;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ceSignHref;
    private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
    private SimpleButton btOk;
    private SimpleButton btCancel;
}
