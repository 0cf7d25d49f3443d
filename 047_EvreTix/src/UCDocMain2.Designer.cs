namespace EvreTix
{
    /// <summary>
    /// <c>UCDocMain2</c> класс, реализующий управляющий
    /// элемент UI для работы с документами
    /// </summary>
    public partial class UCDocMain2 : System.Windows.Forms.UserControl,
        ITabUserControl3, ITabUserControl2, ITabUserControl, ITabUserClose,
        Doc.DocProps.IPropsTabCustomTab
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("resendkvt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sign_check");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btExcludeCurrent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("resendkvt");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sign_check");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btExcludeCurrent");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("splitter_wide");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            _ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _ClientArea_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _ClientArea_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            lblAction = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            tableLayout = new System.Windows.Forms.Panel();
            lblState = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            utxtNotations = new System.Windows.Forms.RichTextBox();
            Panel_Doc = new Infragistics.Win.Misc.UltraPanel();
            panel1 = new System.Windows.Forms.Panel();
            tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            splitter2 = new System.Windows.Forms.Splitter();
            tmBlink = new System.Windows.Forms.Timer(components);
            ultraTabPageControl3.SuspendLayout();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbMgrProps)).BeginInit();
            ultraTabPageControl1.SuspendLayout();
            tableLayout.SuspendLayout();
            ultraTabPageControl2.SuspendLayout();
            Panel_Doc.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tcProps)).BeginInit();
            tcProps.SuspendLayout();
            ultraTabSharedControlsPage1.SuspendLayout();
            SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            ultraTabPageControl3.Controls.Add(ultraPanel1);
            ultraTabPageControl3.Location = new System.Drawing.Point(1, 1);
            ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTabPageControl3.Size = new System.Drawing.Size(608, 204);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            ultraPanel1.ClientArea.Controls.Add(_ClientArea_Toolbars_Dock_Area_Left);
            ultraPanel1.ClientArea.Controls.Add(_ClientArea_Toolbars_Dock_Area_Right);
            ultraPanel1.ClientArea.Controls.Add(_ClientArea_Toolbars_Dock_Area_Bottom);
            ultraPanel1.ClientArea.Controls.Add(_ClientArea_Toolbars_Dock_Area_Top);
            ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            ultraPanel1.Location = new System.Drawing.Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new System.Drawing.Size(608, 32);
            ultraPanel1.TabIndex = 0;
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            _ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            _ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _ClientArea_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            _ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            _ClientArea_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 1);
            _ClientArea_Toolbars_Dock_Area_Left.ToolbarsManager = tbMgrProps;
            _ClientArea_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // tbMgrProps
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 9F;
            tbMgrProps.Appearance = appearance2;
            tbMgrProps.DesignerFlags = 1;
            tbMgrProps.DockWithinContainer = ultraPanel1.ClientArea;
            tbMgrProps.LockToolbars = true;
            tbMgrProps.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            tbMgrProps.ShowFullMenusDelay = 500;
            tbMgrProps.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2, buttonTool3, buttonTool4, buttonTool5, buttonTool6, labelTool1, buttonTool7 });
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { labelTool2 });
            ultraToolbar2.Text = "UltraToolbar2";
            ultraToolbar2.Visible = false;
            tbMgrProps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1, ultraToolbar2 });
            tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Etched;
            tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            buttonTool8.SharedPropsInternal.Enabled = false;
            buttonTool9.SharedPropsInternal.Enabled = false;
            appearance7.Image = Properties.Resources.closesmall;
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance8.TextHAlignAsString = "Left";
            labelTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            appearance13.TextHAlignAsString = "Left";
            labelTool3.SharedProps.AppearancesSmall.Appearance = appearance13;
            labelTool3.SharedPropsInternal.Spring = true;
            appearance16.Image = Properties.Resources.send_r;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = Properties.Resources.send_r;
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance17;
            buttonTool11.SharedPropsInternal.Caption = "Повторна відправка квитанцій";
            buttonTool11.SharedPropsInternal.ToolTipText = "Повторна відправка квитанцій";
            buttonTool11.SharedPropsInternal.Visible = false;
            buttonTool12.SharedPropsInternal.Caption = "Перевірка підписів";
            buttonTool12.SharedPropsInternal.Enabled = false;
            appearance9.Image = Properties.Resources.linked_break2;
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool13.SharedPropsInternal.Caption = "Виключити документ з групи";
            buttonTool13.SharedPropsInternal.Visible = false;
            labelTool4.SharedPropsInternal.Spring = true;
            appearance11.Image = Properties.Resources.clip;
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool14.SharedPropsInternal.Caption = "Додати вкладення";
            tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool8, buttonTool9, buttonTool10, labelTool3, buttonTool11, buttonTool12, buttonTool13, labelTool4, buttonTool14 });
            tbMgrProps.UseAppStyling = false;
            tbMgrProps.ToolClick += tbMgrProps_ToolClick;
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            _ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            _ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _ClientArea_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(608, 31);
            _ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            _ClientArea_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 1);
            _ClientArea_Toolbars_Dock_Area_Right.ToolbarsManager = tbMgrProps;
            _ClientArea_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // _ClientArea_Toolbars_Dock_Area_Bottom
            // 
            _ClientArea_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _ClientArea_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            _ClientArea_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _ClientArea_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _ClientArea_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 32);
            _ClientArea_Toolbars_Dock_Area_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_Bottom";
            _ClientArea_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(608, 0);
            _ClientArea_Toolbars_Dock_Area_Bottom.ToolbarsManager = tbMgrProps;
            _ClientArea_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _ClientArea_Toolbars_Dock_Area_Top
            // 
            _ClientArea_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _ClientArea_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            _ClientArea_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _ClientArea_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _ClientArea_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _ClientArea_Toolbars_Dock_Area_Top.Name = "_ClientArea_Toolbars_Dock_Area_Top";
            _ClientArea_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(608, 31);
            _ClientArea_Toolbars_Dock_Area_Top.ToolbarsManager = tbMgrProps;
            _ClientArea_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(lblAction);
            ultraTabPageControl1.Controls.Add(tableLayout);
            ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(608, 204);
            appearance1.ForeColor = System.Drawing.SystemColors.WindowText;
            lblAction.ActiveLinkAppearance = appearance1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance3.TextVAlignAsString = "Top";
            lblAction.Appearance = appearance3;
            lblAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            lblAction.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance6.ForeColor = System.Drawing.SystemColors.WindowText;
            lblAction.LinkAppearance = appearance6;
            lblAction.Location = new System.Drawing.Point(338, 0);
            lblAction.Margin = new System.Windows.Forms.Padding(0);
            lblAction.Name = "lblAction";
            lblAction.Padding = new System.Drawing.Size(8, 12);
            lblAction.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            lblAction.Size = new System.Drawing.Size(270, 204);
            lblAction.TabIndex = 4;
            lblAction.TabStop = true;
            lblAction.Value = "<span style=\"font-weight:bold;\">Оберіть дію:<br/></span><br/>";
            appearance12.ForeColor = System.Drawing.SystemColors.WindowText;
            lblAction.VisitedLinkAppearance = appearance12;
            lblAction.LinkClicked += lblAction_LinkClicked;
            // 
            // tableLayout
            // 
            tableLayout.Controls.Add(lblState);
            tableLayout.Controls.Add(ultraLabel1);
            tableLayout.Controls.Add(ultraLabel2);
            tableLayout.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayout.Location = new System.Drawing.Point(0, 0);
            tableLayout.Margin = new System.Windows.Forms.Padding(0);
            tableLayout.Name = "tableLayout";
            tableLayout.Size = new System.Drawing.Size(338, 204);
            tableLayout.TabIndex = 3;
            appearance15.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.ActiveLinkAppearance = appearance15;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.FontData.SizeInPoints = 10F;
            appearance18.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance18.TextVAlignAsString = "Top";
            lblState.Appearance = appearance18;
            lblState.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            lblState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance20.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.LinkAppearance = appearance20;
            lblState.Location = new System.Drawing.Point(0, 32);
            lblState.Margin = new System.Windows.Forms.Padding(0);
            lblState.Name = "lblState";
            lblState.Padding = new System.Drawing.Size(8, 8);
            lblState.Size = new System.Drawing.Size(337, 172);
            lblState.TabIndex = 5;
            lblState.TabStop = true;
            lblState.Value = "";
            appearance21.ForeColor = System.Drawing.SystemColors.WindowText;
            lblState.VisitedLinkAppearance = appearance21;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.FontData.BoldAsString = "True";
            appearance19.FontData.SizeInPoints = 10F;
            appearance19.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance19;
            ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            ultraLabel1.Location = new System.Drawing.Point(0, 0);
            ultraLabel1.Margin = new System.Windows.Forms.Padding(0);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Padding = new System.Drawing.Size(8, 8);
            ultraLabel1.Size = new System.Drawing.Size(337, 32);
            ultraLabel1.TabIndex = 6;
            ultraLabel1.Text = "Стан звіту:";
            ultraLabel1.UseAppStyling = false;
            appearance22.BackColor = System.Drawing.Color.FromArgb(221, 222, 223);
            ultraLabel2.Appearance = appearance22;
            ultraLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            ultraLabel2.Location = new System.Drawing.Point(337, 0);
            ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(1, 204);
            ultraLabel2.TabIndex = 7;
            ultraLabel2.UseAppStyling = false;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(utxtNotations);
            ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(608, 204);
            // 
            // utxtNotations
            // 
            utxtNotations.Dock = System.Windows.Forms.DockStyle.Fill;
            utxtNotations.Location = new System.Drawing.Point(0, 0);
            utxtNotations.Name = "utxtNotations";
            utxtNotations.Size = new System.Drawing.Size(608, 204);
            utxtNotations.TabIndex = 1;
            utxtNotations.Text = "";
            utxtNotations.Leave += utxtNotations_Leave;
            // 
            // Panel_Doc
            // 
            Panel_Doc.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel_Doc.Location = new System.Drawing.Point(0, 0);
            Panel_Doc.Name = "Panel_Doc";
            Panel_Doc.Size = new System.Drawing.Size(612, 281);
            Panel_Doc.TabIndex = 13;
            // 
            // panel1
            // 
            panel1.Controls.Add(tcProps);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 284);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(612, 230);
            panel1.TabIndex = 15;
            // 
            // tcProps
            // 
            appearance31.BackColor = System.Drawing.SystemColors.ButtonFace;
            tcProps.Appearance = appearance31;
            tcProps.Controls.Add(ultraTabSharedControlsPage1);
            tcProps.Controls.Add(ultraTabPageControl3);
            tcProps.Controls.Add(ultraTabPageControl1);
            tcProps.Controls.Add(ultraTabPageControl2);
            tcProps.Dock = System.Windows.Forms.DockStyle.Fill;
            tcProps.Location = new System.Drawing.Point(0, 0);
            tcProps.Name = "tcProps";
            tcProps.ScrollButtonTypes = Infragistics.Win.UltraWinTabs.ScrollButtonTypes.OnDemand;
            tcProps.SharedControls.AddRange(new System.Windows.Forms.Control[] { ultraPanel1 });
            tcProps.SharedControlsPage = ultraTabSharedControlsPage1;
            tcProps.Size = new System.Drawing.Size(612, 230);
            tcProps.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(80);
            tcProps.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            appearance28.BackColor = System.Drawing.SystemColors.ButtonFace;
            tcProps.TabHeaderAreaAppearance = appearance28;
            tcProps.TabIndex = 1;
            tcProps.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "properties";
            ultraTab1.TabPage = ultraTabPageControl3;
            ultraTab1.Text = "Властивості";
            ultraTab1.Visible = false;
            ultraTab2.Key = "actions";
            ultraTab2.TabPage = ultraTabPageControl1;
            ultraTab2.Text = "Наступні дії";
            ultraTab3.Key = "notation";
            ultraTab3.TabPage = ultraTabPageControl2;
            ultraTab3.Text = "Примітка";
            tcProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2, ultraTab3 });
            tcProps.ActiveTabChanging += tcProps_ActiveTabChanging;
            tcProps.ActiveTabChanged += tcProps_ActiveTabChanged;
            tcProps.SelectedTabChanged += tcProps_SelectedTabChanged;
            tcProps.SizeChanged += tcProps_SizeChanged;
            tcProps.MouseClick += tcProps_MouseClick;
            tcProps.KeyDown += tcProps_KeyDown;
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Controls.Add(ultraPanel1);
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(608, 204);
            // 
            // splitter2
            // 
            splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            splitter2.Location = new System.Drawing.Point(0, 281);
            splitter2.Name = "splitter2";
            splitter2.Size = new System.Drawing.Size(612, 3);
            splitter2.TabIndex = 16;
            splitter2.TabStop = false;
            splitter2.Visible = false;
            splitter2.SplitterMoved += splitter2_SplitterMoved;
            // 
            // tmBlink
            // 
            tmBlink.Tick += tmBlink_Tick;
            // 
            // UCDocMain2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Panel_Doc);
            Controls.Add(splitter2);
            Controls.Add(panel1);
            Name = "UCDocMain2";
            Size = new System.Drawing.Size(612, 514);
            Load += UCDocMain2_Load;
            SizeChanged += UCDocMain2_SizeChanged;
            ultraTabPageControl3.ResumeLayout(false);
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tbMgrProps)).EndInit();
            ultraTabPageControl1.ResumeLayout(false);
            tableLayout.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            Panel_Doc.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tcProps)).EndInit();
            tcProps.ResumeLayout(false);
            ultraTabSharedControlsPage1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
