namespace PayGUI.PayCalcPaper
{
    partial class EntWrk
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSelect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDeSelect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSelect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDeSelect");
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.upButton = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.ugJobs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pPrem = new System.Windows.Forms.Panel();
            this.uteVoChar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteVoName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.nudSum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.nudPerc = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulPremSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulPremPerc = new Infragistics.Win.Misc.UltraLabel();
            this.ulPremVo = new Infragistics.Win.Misc.UltraLabel();
            this.ulPrem = new Infragistics.Win.Misc.UltraLabel();
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.upButton.ClientArea.SuspendLayout();
            this.upButton.SuspendLayout();
            this.pBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugJobs)).BeginInit();
            this.pPrem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.upButton);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 402);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(714, 34);
            this.ultraPanelOper.TabIndex = 135;
            this.ultraPanelOper.TabStop = false;
            // 
            // upButton
            // 
            // 
            // upButton.ClientArea
            // 
            this.upButton.ClientArea.Controls.Add(this.btCancel);
            this.upButton.ClientArea.Controls.Add(this.btOk);
            this.upButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.upButton.Location = new System.Drawing.Point(478, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(234, 32);
            this.upButton.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(124, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(14, 6);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Зберегти";
            // 
            // pBackGround
            // 
            this.pBackGround.AutoScroll = true;
            this.pBackGround.Controls.Add(this.ugJobs);
            this.pBackGround.Controls.Add(this.pPrem);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 56);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Size = new System.Drawing.Size(714, 346);
            this.pBackGround.TabIndex = 136;
            // 
            // ugJobs
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugJobs.DisplayLayout.Appearance = appearance1;
            this.ugJobs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugJobs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJobs.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJobs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ugJobs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugJobs.DisplayLayout.GroupByBox.Hidden = true;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJobs.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.ugJobs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugJobs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugJobs.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugJobs.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.ugJobs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugJobs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ugJobs.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugJobs.DisplayLayout.Override.CellAppearance = appearance23;
            this.ugJobs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugJobs.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJobs.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance8.TextHAlignAsString = "Left";
            this.ugJobs.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ugJobs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugJobs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ugJobs.DisplayLayout.Override.RowAppearance = appearance9;
            this.ugJobs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugJobs.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugJobs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugJobs.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ugJobs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugJobs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugJobs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugJobs.Location = new System.Drawing.Point(0, 0);
            this.ugJobs.Name = "ugJobs";
            this.ugJobs.Size = new System.Drawing.Size(714, 216);
            this.ugJobs.TabIndex = 8;
            this.ugJobs.Text = "ultraGrid1";
            // 
            // pPrem
            // 
            this.pPrem.Controls.Add(this.uteVoChar);
            this.pPrem.Controls.Add(this.uteVoName);
            this.pPrem.Controls.Add(this.nudSum);
            this.pPrem.Controls.Add(this.nudPerc);
            this.pPrem.Controls.Add(this.ulPremSum);
            this.pPrem.Controls.Add(this.ulPremPerc);
            this.pPrem.Controls.Add(this.ulPremVo);
            this.pPrem.Controls.Add(this.ulPrem);
            this.pPrem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pPrem.Location = new System.Drawing.Point(0, 216);
            this.pPrem.Name = "pPrem";
            this.pPrem.Size = new System.Drawing.Size(714, 130);
            this.pPrem.TabIndex = 0;
            // 
            // uteVoChar
            // 
            this.uteVoChar.Location = new System.Drawing.Point(198, 37);
            this.uteVoChar.MaxLength = 100;
            this.uteVoChar.Name = "uteVoChar";
            this.uteVoChar.ReadOnly = true;
            this.uteVoChar.Size = new System.Drawing.Size(50, 21);
            this.uteVoChar.TabIndex = 145;
            // 
            // uteVoName
            // 
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X";
            this.uteVoName.ButtonsRight.Add(editorButton3);
            this.uteVoName.ButtonsRight.Add(editorButton2);
            this.uteVoName.Location = new System.Drawing.Point(254, 37);
            this.uteVoName.Name = "uteVoName";
            this.uteVoName.ReadOnly = true;
            this.uteVoName.Size = new System.Drawing.Size(242, 21);
            this.uteVoName.TabIndex = 144;
            // 
            // nudSum
            // 
            editorButton1.Key = "del";
            editorButton1.Text = "X";
            this.nudSum.ButtonsRight.Add(editorButton1);
            this.nudSum.Location = new System.Drawing.Point(198, 96);
            this.nudSum.Name = "nudSum";
            this.nudSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.nudSum.PromptChar = ' ';
            this.nudSum.Size = new System.Drawing.Size(106, 21);
            this.nudSum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.nudSum.SpinIncrement = 1;
            this.nudSum.TabIndex = 5;
            // 
            // nudPerc
            // 
            editorButton4.Key = "del";
            editorButton4.Text = "X";
            this.nudPerc.ButtonsRight.Add(editorButton4);
            this.nudPerc.Location = new System.Drawing.Point(198, 67);
            this.nudPerc.MaxValue = 1000;
            this.nudPerc.MinValue = 0;
            this.nudPerc.Name = "nudPerc";
            this.nudPerc.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.nudPerc.PromptChar = ' ';
            this.nudPerc.Size = new System.Drawing.Size(106, 21);
            this.nudPerc.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.nudPerc.SpinIncrement = 1;
            this.nudPerc.TabIndex = 4;
            // 
            // ulPremSum
            // 
            this.ulPremSum.Location = new System.Drawing.Point(30, 100);
            this.ulPremSum.Name = "ulPremSum";
            this.ulPremSum.Size = new System.Drawing.Size(162, 23);
            this.ulPremSum.TabIndex = 3;
            this.ulPremSum.Text = "Сума :";
            // 
            // ulPremPerc
            // 
            this.ulPremPerc.Location = new System.Drawing.Point(30, 71);
            this.ulPremPerc.Name = "ulPremPerc";
            this.ulPremPerc.Size = new System.Drawing.Size(162, 23);
            this.ulPremPerc.TabIndex = 2;
            this.ulPremPerc.Text = "Відсоток :";
            // 
            // ulPremVo
            // 
            this.ulPremVo.Location = new System.Drawing.Point(30, 42);
            this.ulPremVo.Name = "ulPremVo";
            this.ulPremVo.Size = new System.Drawing.Size(162, 23);
            this.ulPremVo.TabIndex = 1;
            this.ulPremVo.Text = "Вид оплати :";
            // 
            // ulPrem
            // 
            this.ulPrem.Location = new System.Drawing.Point(12, 13);
            this.ulPrem.Name = "ulPrem";
            this.ulPrem.Size = new System.Drawing.Size(92, 23);
            this.ulPrem.TabIndex = 0;
            this.ulPrem.Text = "Премія :";
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(714, 56);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2});
            ultraToolbar1.Text = "UltraToolbar2";
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool10,
            stateButtonTool1});
            ultraToolbar3.Text = "tbSpr";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar3});
            buttonTool11.SharedPropsInternal.Caption = "Додати операцію";
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            buttonTool11.SharedPropsInternal.ToolTipText = "Додати операцію (Ctrl + I)";
            buttonTool12.SharedPropsInternal.Caption = "Редагувати";
            buttonTool13.SharedPropsInternal.Caption = "Видалити операцію";
            buttonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            buttonTool13.SharedPropsInternal.ToolTipText = "Видалити операцію (Ctrl + Y)";
            popupMenuTool3.SharedPropsInternal.Caption = "Файл";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15});
            popupMenuTool4.SharedPropsInternal.Caption = "Правка";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18});
            buttonTool19.SharedPropsInternal.Caption = "Відмітити";
            buttonTool20.SharedPropsInternal.Caption = "Відмітити все";
            buttonTool21.SharedPropsInternal.Caption = "Пошук";
            stateButtonTool2.SharedPropsInternal.Caption = "Увесь довідник";
            stateButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool2.SharedPropsInternal.Visible = false;
            buttonTool22.SharedPropsInternal.Caption = "Зняти відмітки";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            popupMenuTool3,
            popupMenuTool4,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            stateButtonTool2,
            buttonTool22});
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 436);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(714, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 56);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 380);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(714, 56);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 380);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // EntWrk
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 436);
            this.Controls.Add(this.pBackGround);
            this.Controls.Add(this.ultraPanelOper);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.Name = "EntWrk";
            this.Text = "Виконані роботи";
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.upButton.ClientArea.ResumeLayout(false);
            this.upButton.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugJobs)).EndInit();
            this.pPrem.ResumeLayout(false);
            this.pPrem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private Infragistics.Win.Misc.UltraPanel upButton;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Panel pPrem;
        private Infragistics.Win.Misc.UltraLabel ulPremSum;
        private Infragistics.Win.Misc.UltraLabel ulPremPerc;
        private Infragistics.Win.Misc.UltraLabel ulPremVo;
        private Infragistics.Win.Misc.UltraLabel ulPrem;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudPerc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVoChar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVoName;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugJobs;
    }
}
