namespace PayGUI.PayCalcPaper
{
    public partial class VoChoice : ZvitClientInterface.FormZBase
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCalcExplan");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbGroup");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbType");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool1", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbGroup");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbDeducate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool2", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCalcExplan");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnWizard");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnCopy");
            
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ulParams.Appearance = appearance1;
            this.ulParams.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ulParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulParams.Location = new System.Drawing.Point(0, 0);
            this.ulParams.Name = "ulParams";
            this.ulParams.Size = new System.Drawing.Size(397, 22);
            this.ulParams.TabIndex = 5;
            this.ulParams.Text = "Параметри";
            this.ulParams.UseAppStyling = false;
            // splitter1
            this.splitter1.Location = new System.Drawing.Point(178, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 358);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // upGroup
            // 
            // 
            // upGroup.ClientArea
            // 
            this.upGroup.ClientArea.Controls.Add(this.uebCategory);
            this.upGroup.ClientArea.Controls.Add(this.ulCategory);
            this.upGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.upGroup.Location = new System.Drawing.Point(0, 0);
            this.upGroup.Name = "upGroup";
            this.upGroup.Size = new System.Drawing.Size(178, 358);
            this.upGroup.TabIndex = 0;
            // 
            // uebCategory
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.uebCategory.Appearance = appearance2;
            this.uebCategory.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uebCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.FontData.BoldAsString = "False";
            this.uebCategory.GroupSettings.AppearancesSmall.HeaderAppearance = appearance3;
            this.uebCategory.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uebCategory.GroupSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.uebCategory.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Standard;
            this.uebCategory.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uebCategory.Location = new System.Drawing.Point(0, 22);
            this.uebCategory.Name = "uebCategory";
            this.uebCategory.NavigationAllowGroupReorder = false;
            this.uebCategory.NavigationCurrentGroupAreaHeaderVisible = false;
            this.uebCategory.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.Reduced;
            this.uebCategory.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.SingleExpandedGroup;
            this.uebCategory.ShowDefaultContextMenu = false;
            this.uebCategory.Size = new System.Drawing.Size(178, 336);
            this.uebCategory.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebCategory.TabIndex = 2;
            this.uebCategory.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.ImagesOnlyView;
            this.uebCategory.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.uebCategory_GroupCollapsed);
            // 
            // ulCategory
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance4.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance4.FontData.SizeInPoints = 10F;
            this.ulCategory.Appearance = appearance4;
            this.ulCategory.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ulCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulCategory.Location = new System.Drawing.Point(0, 0);
            this.ulCategory.Name = "ulCategory";
            this.ulCategory.Size = new System.Drawing.Size(178, 22);
            this.ulCategory.TabIndex = 4;
            this.ulCategory.Text = "Групи";
            this.ulCategory.UseAppStyling = false;
            this.ulCategory.Visible = false;
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.ubtnHelp);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtNext);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtPrevious);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 411);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(842, 40);
            this.ultraPanelOper.TabIndex = 4;
            this.ultraPanelOper.TabStop = false;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnHelp.Appearance.Options.UseFont = true;
            this.ubtnHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnHelp.Location = new System.Drawing.Point(21, 7);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(140, 23);
            this.ubtnHelp.TabIndex = 4;
            this.ubtnHelp.Text = "Допомога";
            this.ubtnHelp.Visible = false;
            // 
            // ultraBtCancel
            // 
            this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtCancel.Appearance.Options.UseFont = true;
            this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtCancel.Location = new System.Drawing.Point(710, 7);
            this.ultraBtCancel.Name = "ultraBtCancel";
            this.ultraBtCancel.Size = new System.Drawing.Size(110, 23);
            this.ultraBtCancel.TabIndex = 1;
            this.ultraBtCancel.Text = "Скасувати";
            this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
            // 
            // ultraBtNext
            // 
            this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtNext.Appearance.Options.UseFont = true;
            this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtNext.Location = new System.Drawing.Point(560, 7);
            this.ultraBtNext.Name = "ultraBtNext";
            this.ultraBtNext.Size = new System.Drawing.Size(140, 23);
            this.ultraBtNext.TabIndex = 0;
            this.ultraBtNext.Text = "Далі >>";
            this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
            // 
            // ultraBtPrevious
            // 
            this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtPrevious.Appearance.Options.UseFont = true;
            this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtPrevious.Location = new System.Drawing.Point(154, 7);
            this.ultraBtPrevious.Name = "ultraBtPrevious";
            this.ultraBtPrevious.Size = new System.Drawing.Size(140, 23);
            this.ultraBtPrevious.TabIndex = 3;
            this.ultraBtPrevious.Text = "<< Назад";
            this.ultraBtPrevious.Visible = false;
            this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
            // 
            // WizardVo_Fill_Panel
            // 
            // 
            // WizardVo_Fill_Panel.ClientArea
            // 
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.utcWizard);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.upMsg);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.upName);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.ultraPanelOper);
            this.WizardVo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WizardVo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardVo_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.WizardVo_Fill_Panel.Name = "WizardVo_Fill_Panel";
            this.WizardVo_Fill_Panel.Size = new System.Drawing.Size(842, 451);
            this.WizardVo_Fill_Panel.TabIndex = 13;
            // 
            // utcWizard
            // 
            this.utcWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcWizard.Controls.Add(this.ultraTabPageControl1);
            this.utcWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcWizard.Location = new System.Drawing.Point(0, 31);
            this.utcWizard.Name = "utcWizard";
            this.utcWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcWizard.Size = new System.Drawing.Size(842, 358);
            this.utcWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utcWizard.TabIndex = 8;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            this.utcWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(842, 358);
            // 
            // upMsg
            // 
            // 
            // upMsg.ClientArea
            // 
            this.upMsg.ClientArea.Controls.Add(this.ulMsg);
            this.upMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upMsg.Location = new System.Drawing.Point(0, 389);
            this.upMsg.Name = "upMsg";
            this.upMsg.Size = new System.Drawing.Size(842, 22);
            this.upMsg.TabIndex = 6;
            // 
            // ulMsg
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.ulMsg.Appearance = appearance5;
            this.ulMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulMsg.Location = new System.Drawing.Point(0, 0);
            this.ulMsg.Name = "ulMsg";
            this.ulMsg.Size = new System.Drawing.Size(842, 22);
            this.ulMsg.TabIndex = 0;
            this.ulMsg.Text = "ultraLabel1";
            // 
            // upName
            // 
            // 
            // upName.ClientArea
            // 
            this.upName.ClientArea.Controls.Add(this.tbName);
            this.upName.ClientArea.Controls.Add(this.tbCharcode);
            this.upName.Dock = System.Windows.Forms.DockStyle.Top;
            this.upName.Location = new System.Drawing.Point(0, 0);
            this.upName.Name = "upName";
            this.upName.Size = new System.Drawing.Size(842, 31);
            this.upName.TabIndex = 5;
            this.upName.Visible = false;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbName.Location = new System.Drawing.Point(68, 6);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(376, 20);
            this.tbName.TabIndex = 1;
            // 
            // tbCharcode
            // 
            this.tbCharcode.BackColor = System.Drawing.SystemColors.Window;
            this.tbCharcode.Location = new System.Drawing.Point(12, 6);
            this.tbCharcode.Name = "tbCharcode";
            this.tbCharcode.ReadOnly = true;
            this.tbCharcode.Size = new System.Drawing.Size(50, 20);
            this.tbCharcode.TabIndex = 0;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(842, 35);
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
            labelTool2.InstanceProps.Width = 104;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            labelTool1,
            buttonTool2,
            stateButtonTool2,
            labelTool2,
            buttonTool3});
            ultraToolbar1.Text = "tbSpr";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool4.SharedPropsInternal.Caption = "Пошук";
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            buttonTool4.SharedPropsInternal.ToolTipText = "Пошук (Ctrl + G)";
            stateButtonTool1.SharedPropsInternal.Caption = "Увесь довідник";
            stateButtonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool1.SharedPropsInternal.Visible = false;
            comboBoxTool1.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool1.SharedPropsInternal.CustomizerCaption = "Тип";
            comboBoxTool1.ValueList = valueList1;
            labelTool3.SharedPropsInternal.Caption = "Види оплат:";
            comboBoxTool2.ValueList = valueList2;
            stateButtonTool3.SharedPropsInternal.Caption = "StateButtonTool1";
            appearance6.FontData.BoldAsString = "True";
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool5.SharedPropsInternal.Caption = "Нарахування...";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool6.SharedPropsInternal.Caption = "Утримання";
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool4.SharedPropsInternal.Caption = "StateButtonTool2";
            buttonTool7.SharedPropsInternal.Caption = "Роз'яснення розрахунку";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool7.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F3;
            buttonTool7.SharedPropsInternal.ToolTipText = "Роз\'яснення розрахунку (F3)";
            buttonTool8.SharedPropsInternal.Caption = "Майстер розрахунку";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool8.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonTool8.SharedPropsInternal.ToolTipText = "Майстер розрахунку (F4)";
            labelTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool9.SharedPropsInternal.Caption = "Копіювати";
            buttonTool9.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool9.SharedPropsInternal.ToolTipText = "Копіювати (Ctrl + C)";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            stateButtonTool1,
            comboBoxTool1,
            labelTool3,
            comboBoxTool2,
            stateButtonTool3,
            buttonTool5,
            buttonTool6,
            stateButtonTool4,
            buttonTool7,
            buttonTool8,
            labelTool4,
            buttonTool9});
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 486);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(842, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 451);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(842, 35);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 451);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // VoChoice
            // 
            this.AcceptButton = this.ultraBtNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 486);
            this.Controls.Add(this.WizardVo_Fill_Panel);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.MinimumSize = new System.Drawing.Size(850, 520);
            this.Name = "VoChoice";
            this.Text = "Майстер додавання виду оплати";
            this.Load += new System.EventHandler(this.VoChoice_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteSPCode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.p2.ResumeLayout(false);
            this.p2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriodVac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum3)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.p4.ResumeLayout(false);
            this.p4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDoc4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDocName4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum4)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.p5.ResumeLayout(false);
            this.p5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteLicReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNumber)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.p6.ResumeLayout(false);
            this.p6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum6)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.p7.ResumeLayout(false);
            this.p7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum7)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.pNoParams.ResumeLayout(false);
            this.p8.ResumeLayout(false);
            this.pOrderNum.ResumeLayout(false);
            this.pOrderNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteOrderNum)).EndInit();
            this.pCntChild.ResumeLayout(false);
            this.pCntChild.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCntChild)).EndInit();
            this.pSum8.ResumeLayout(false);
            this.pSum8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum8)).EndInit();
            this.pAvg.ResumeLayout(false);
            this.pAvg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvg8)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays8)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.p9.ResumeLayout(false);
            this.p9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum9_INDFIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum9)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.p10.ResumeLayout(false);
            this.p10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum10)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            this.p11.ResumeLayout(false);
            this.p11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum11)).EndInit();
            this.ultraTabPageControl13.ResumeLayout(false);
            this.p12.ResumeLayout(false);
            this.p12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSumStart12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc12)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            this.p13.ResumeLayout(false);
            this.p13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSumStart13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPilgaSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePilga)).EndInit();
            this.ultraTabPageControl15.ResumeLayout(false);
            this.p14.ResumeLayout(false);
            this.p14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKoef14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum14)).EndInit();
            this.ultraTabPageControl16.ResumeLayout(false);
            this.p15.ResumeLayout(false);
            this.p15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchetCD15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchet15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePersonCD15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePerson15)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.upVo.ClientArea.ResumeLayout(false);
            this.upVo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).EndInit();
            this.upTools.ClientArea.ResumeLayout(false);
            this.upTools.ResumeLayout(false);
            this.pGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCalcPeriods)).EndInit();
            this.pParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcParams)).EndInit();
            this.utcParams.ResumeLayout(false);
            this.upPeriod.ClientArea.ResumeLayout(false);
            this.upPeriod.ClientArea.PerformLayout();
            this.upPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.upGroup.ClientArea.ResumeLayout(false);
            this.upGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebCategory)).EndInit();
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.WizardVo_Fill_Panel.ClientArea.ResumeLayout(false);
            this.WizardVo_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcWizard)).EndInit();
            this.utcWizard.ResumeLayout(false);
            this.upMsg.ClientArea.ResumeLayout(false);
            this.upMsg.ResumeLayout(false);
            this.upName.ClientArea.ResumeLayout(false);
            this.upName.ClientArea.PerformLayout();
            this.upName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
