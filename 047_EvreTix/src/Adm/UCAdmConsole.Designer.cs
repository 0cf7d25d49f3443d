namespace EvreTix.Adm
{
    public partial class UcAdmConsole : global::DevExpress.XtraEditors.XtraUserControl, EvreTix.ITabUserControl
    {
        void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(EvreTix.Adm.UcAdmConsole));
            this.accordionControl = new global::DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.sysLogSettingsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator1 = new global::DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.generalSettingsGroup = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.proxySettingsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.mailSettingsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.enhancedProtectionElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.autirozationSettingsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aiSettingsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator2 = new global::DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.dataBaseElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.oneTimeOperationsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.periodicOperationsElement = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator3 = new global::DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement2 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement4 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement10 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement11 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator0 = new global::DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.navigationFrame = new global::DevExpress.XtraBars.Navigation.NavigationFrame();
            this.proxySettingsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.proxySettingsPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.proxySettingsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.proxySettingsSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.mailSettingsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.mailSettingsPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.mailSettingsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.mailSettingsSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.sysLogSettingsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.xtraScrollableControl1 = new global::DevExpress.XtraEditors.XtraScrollableControl();
            this.layoutControl1 = new global::DevExpress.XtraLayout.LayoutControl();
            this.sysLogSettingsInfoLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.uniqueProgram = new global::DevExpress.XtraEditors.TextEdit();
            this.toolTipController = new global::DevExpress.Utils.ToolTipController(this.components);
            this.sendProtocolSysLog = new global::DevExpress.XtraEditors.RadioGroup();
            this.sysLogHost = new global::DevExpress.XtraEditors.TextEdit();
            this.sysLogPort = new global::DevExpress.XtraEditors.TextEdit();
            this.backup_sysLogHost = new global::DevExpress.XtraEditors.TextEdit();
            this.backup_sysLogPort = new global::DevExpress.XtraEditors.TextEdit();
            this.sysLogCheckInterval = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkConnSysLog = new global::DevExpress.XtraEditors.SimpleButton();
            this.sendLogFilesFromDate = new global::DevExpress.XtraEditors.DateEdit();
            this.treeListSysLog = new global::DevExpress.XtraTreeList.TreeList();
            this.coltreeListColumn0 = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Root3 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.connectSettingsGroup = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.logsGroup = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new global::DevExpress.XtraLayout.EmptySpaceItem();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.saveSettingSysLog = new global::DevExpress.XtraEditors.SimpleButton();
            this.authorizationSettingsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.authorizationSettingsPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.authorizationSettingsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.authorizationSettingsSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.enhancedProtectionNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.enhancedProtectionPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.enhancedProtectionLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.enhancedProtectionSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.oneTimeOperationsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.oneTimeOperationsPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.oneTimeOperationsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.oneTimeOperationsSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.periodicOperationsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.periodicOperationsPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.periodicOperationsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.periodicOperationsSvgImageBox = new global::DevExpress.XtraEditors.SvgImageBox();
            this.aiSettingsNavPage = new global::DevExpress.XtraBars.Navigation.NavigationPage();
            this.xtraScrollableControl2 = new global::DevExpress.XtraEditors.XtraScrollableControl();
            this.layoutControl2 = new global::DevExpress.XtraLayout.LayoutControl();
            this.infoPanel = new global::DevExpress.XtraEditors.PanelControl();
            this.aiInfoIcon = new global::DevExpress.XtraEditors.SvgImageBox();
            this.aiSettingsToggleSwitch = new global::DevExpress.XtraEditors.ToggleSwitch();
            this.Root4 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.aiSettingsSaveButton = new global::DevExpress.XtraEditors.SimpleButton();
            this.lblInfo = new global::DevExpress.XtraEditors.LabelControl();
            this.admConsoleDS = new global::ZvitData.AdmConsoleDS();
            this.accordionControlElement7 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement8 = new global::DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.treeListBand1 = new global::DevExpress.XtraTreeList.Columns.TreeListBand();
            this.behaviorManager1 = new global::DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.disabledCellEvents1 = new global::DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new global::DevExpress.XtraEditors.LabelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.navigationFrame)).BeginInit();
            this.navigationFrame.SuspendLayout();
            this.proxySettingsNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.proxySettingsPanelControl)).BeginInit();
            this.proxySettingsPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.proxySettingsSvgImageBox)).BeginInit();
            this.mailSettingsNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mailSettingsPanelControl)).BeginInit();
            this.mailSettingsPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mailSettingsSvgImageBox)).BeginInit();
            this.sysLogSettingsNavPage.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.uniqueProgram.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendProtocolSysLog.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogHost.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogPort.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.backup_sysLogHost.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.backup_sysLogPort.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogCheckInterval.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendLogFilesFromDate.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendLogFilesFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.treeListSysLog)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.connectSettingsGroup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.logsGroup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.authorizationSettingsNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.authorizationSettingsPanelControl)).BeginInit();
            this.authorizationSettingsPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.authorizationSettingsSvgImageBox)).BeginInit();
            this.enhancedProtectionNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.enhancedProtectionPanelControl)).BeginInit();
            this.enhancedProtectionPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.enhancedProtectionSvgImageBox)).BeginInit();
            this.oneTimeOperationsNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.oneTimeOperationsPanelControl)).BeginInit();
            this.oneTimeOperationsPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.oneTimeOperationsSvgImageBox)).BeginInit();
            this.periodicOperationsNavPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.periodicOperationsPanelControl)).BeginInit();
            this.periodicOperationsPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.periodicOperationsSvgImageBox)).BeginInit();
            this.aiSettingsNavPage.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.infoPanel)).BeginInit();
            this.infoPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.aiInfoIcon)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.aiSettingsToggleSwitch.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root4)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.admConsoleDS)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl
            // 
            this.accordionControl.AllowItemSelection = true;
            this.accordionControl.Appearance.AccordionControl.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.AccordionControl.Options.UseFont = true;
            this.accordionControl.Appearance.AccordionControl.Options.UseTextOptions = true;
            this.accordionControl.Appearance.AccordionControl.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Group.Default.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.Group.Default.Options.UseFont = true;
            this.accordionControl.Appearance.Group.Default.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Group.Default.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Group.Disabled.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.Group.Disabled.Options.UseFont = true;
            this.accordionControl.Appearance.Group.Disabled.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Group.Disabled.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Group.Hovered.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.Group.Hovered.Options.UseFont = true;
            this.accordionControl.Appearance.Group.Hovered.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Group.Hovered.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Group.Normal.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.Group.Normal.Options.UseFont = true;
            this.accordionControl.Appearance.Group.Normal.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Group.Normal.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Group.Pressed.Font = new global::System.Drawing.Font("Arial", 10F);
            this.accordionControl.Appearance.Group.Pressed.Options.UseFont = true;
            this.accordionControl.Appearance.Group.Pressed.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Group.Pressed.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Item.Default.Font = new global::System.Drawing.Font("Arial", 9F);
            this.accordionControl.Appearance.Item.Default.Options.UseFont = true;
            this.accordionControl.Appearance.Item.Default.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Item.Default.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Item.Disabled.Font = new global::System.Drawing.Font("Arial", 9F);
            this.accordionControl.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl.Appearance.Item.Disabled.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Item.Disabled.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Item.Hovered.Font = new global::System.Drawing.Font("Arial", 9F);
            this.accordionControl.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl.Appearance.Item.Hovered.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Item.Hovered.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Item.Normal.Font = new global::System.Drawing.Font("Arial", 9F);
            this.accordionControl.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl.Appearance.Item.Normal.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Item.Normal.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Appearance.Item.Pressed.Font = new global::System.Drawing.Font("Arial", 9F);
            this.accordionControl.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl.Appearance.Item.Pressed.Options.UseTextOptions = true;
            this.accordionControl.Appearance.Item.Pressed.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.accordionControl.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.accordionControl.Elements.AddRange(new global::DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlSeparator1,
            this.generalSettingsGroup,
            this.accordionControlSeparator2,
            this.dataBaseElement,
            this.accordionControlSeparator3});
            this.accordionControl.ExpandItemOnHeaderClick = false;
            this.accordionControl.Location = new global::System.Drawing.Point(0, 0);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.OptionsMinimizing.NormalWidth = 250;
            this.accordionControl.ScrollBarMode = global::DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
            this.accordionControl.Size = new global::System.Drawing.Size(250, 500);
            this.accordionControl.TabIndex = 0;
            this.accordionControl.ViewType = global::DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new global::DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.sysLogSettingsElement});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.ImageOptions.SvgImage = global::EvreTix.IconsSvg.SysLog;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "SysLog";
            // 
            // sysLogSettingsElement
            // 
            this.sysLogSettingsElement.HeaderIndent = 4;
            this.sysLogSettingsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.SysLogSettings;
            this.sysLogSettingsElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.sysLogSettingsElement.Name = "sysLogSettingsElement";
            this.sysLogSettingsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.sysLogSettingsElement.Tag = "SysLogSettings";
            this.sysLogSettingsElement.Text = "Налаштування";
            this.sysLogSettingsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // accordionControlSeparator1
            // 
            this.accordionControlSeparator1.Name = "accordionControlSeparator1";
            // 
            // generalSettingsGroup
            // 
            this.generalSettingsGroup.Elements.AddRange(new global::DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.proxySettingsElement,
            this.mailSettingsElement,
            this.enhancedProtectionElement,
            this.autirozationSettingsElement,
            this.aiSettingsElement});
            this.generalSettingsGroup.ImageOptions.SvgImage = global::EvreTix.IconsSvg.Notebook;
            this.generalSettingsGroup.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.generalSettingsGroup.Name = "generalSettingsGroup";
            this.generalSettingsGroup.Text = "Загальні налаштування";
            // 
            // proxySettingsElement
            // 
            this.proxySettingsElement.HeaderIndent = 4;
            this.proxySettingsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.HardDrives;
            this.proxySettingsElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.proxySettingsElement.Name = "proxySettingsElement";
            this.proxySettingsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.proxySettingsElement.Tag = "HardDrives";
            this.proxySettingsElement.Text = "Налаштування проксі";
            this.proxySettingsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // mailSettingsElement
            // 
            this.mailSettingsElement.HeaderIndent = 4;
            this.mailSettingsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.Mail;
            this.mailSettingsElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.mailSettingsElement.Name = "mailSettingsElement";
            this.mailSettingsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.mailSettingsElement.Tag = "Mail";
            this.mailSettingsElement.Text = "Електронна пошта";
            this.mailSettingsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // enhancedProtectionElement
            // 
            this.enhancedProtectionElement.HeaderIndent = 4;
            this.enhancedProtectionElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.ShieldCheckered;
            this.enhancedProtectionElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.enhancedProtectionElement.Name = "enhancedProtectionElement";
            this.enhancedProtectionElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.enhancedProtectionElement.Tag = "ShieldCheckered";
            this.enhancedProtectionElement.Text = "Посилений захист";
            this.enhancedProtectionElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // autirozationSettingsElement
            // 
            this.autirozationSettingsElement.HeaderIndent = 4;
            this.autirozationSettingsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.LockKeyOpen;
            this.autirozationSettingsElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.autirozationSettingsElement.Name = "autirozationSettingsElement";
            this.autirozationSettingsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.autirozationSettingsElement.Tag = "LockKeyOpen";
            this.autirozationSettingsElement.Text = "Авторизація";
            this.autirozationSettingsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // aiSettingsElement
            // 
            this.aiSettingsElement.HeaderIndent = 4;
            this.aiSettingsElement.ImageOptions.SvgImage = ((global::DevExpress.Utils.Svg.SvgImage)(resources.GetObject("aiSettingsElement.ImageOptions.SvgImage")));
            this.aiSettingsElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.aiSettingsElement.Name = "aiSettingsElement";
            this.aiSettingsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aiSettingsElement.Tag = "AISettings";
            this.aiSettingsElement.Text = "Налаштування AI";
            this.aiSettingsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // accordionControlSeparator2
            // 
            this.accordionControlSeparator2.Name = "accordionControlSeparator2";
            // 
            // dataBaseElement
            // 
            this.dataBaseElement.Elements.AddRange(new global::DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.oneTimeOperationsElement,
            this.periodicOperationsElement});
            this.dataBaseElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.DataBase;
            this.dataBaseElement.ImageOptions.SvgImageSize = new global::System.Drawing.Size(24, 24);
            this.dataBaseElement.Name = "dataBaseElement";
            this.dataBaseElement.Text = "Робота з базою";
            // 
            // oneTimeOperationsElement
            // 
            this.oneTimeOperationsElement.HeaderIndent = 4;
            this.oneTimeOperationsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.One_timeOperations;
            this.oneTimeOperationsElement.Name = "oneTimeOperationsElement";
            this.oneTimeOperationsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.oneTimeOperationsElement.Tag = "One-timeOperations";
            this.oneTimeOperationsElement.Text = "Одноразові операції";
            this.oneTimeOperationsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // periodicOperationsElement
            // 
            this.periodicOperationsElement.HeaderIndent = 4;
            this.periodicOperationsElement.ImageOptions.SvgImage = global::EvreTix.IconsSvg.RecurringOperations;
            this.periodicOperationsElement.Name = "periodicOperationsElement";
            this.periodicOperationsElement.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.periodicOperationsElement.Tag = "RecurringOperations";
            this.periodicOperationsElement.Text = "Періодичні операції";
            this.periodicOperationsElement.Click += new global::System.EventHandler(this.elementMenu_Click);
            // 
            // accordionControlSeparator3
            // 
            this.accordionControlSeparator3.Name = "accordionControlSeparator3";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "Робота з базою";
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "Робота з базою";
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.Name = "accordionControlElement4";
            this.accordionControlElement4.Text = "Робота з базою";
            // 
            // accordionControlElement10
            // 
            this.accordionControlElement10.Name = "accordionControlElement10";
            this.accordionControlElement10.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement10.Text = "Element6";
            // 
            // accordionControlElement11
            // 
            this.accordionControlElement11.Name = "accordionControlElement11";
            this.accordionControlElement11.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement11.Text = "Element6";
            // 
            // accordionControlSeparator0
            // 
            this.accordionControlSeparator0.Name = "accordionControlSeparator0";
            // 
            // navigationFrame
            // 
            this.navigationFrame.Controls.Add(this.proxySettingsNavPage);
            this.navigationFrame.Controls.Add(this.mailSettingsNavPage);
            this.navigationFrame.Controls.Add(this.sysLogSettingsNavPage);
            this.navigationFrame.Controls.Add(this.authorizationSettingsNavPage);
            this.navigationFrame.Controls.Add(this.enhancedProtectionNavPage);
            this.navigationFrame.Controls.Add(this.oneTimeOperationsNavPage);
            this.navigationFrame.Controls.Add(this.periodicOperationsNavPage);
            this.navigationFrame.Controls.Add(this.aiSettingsNavPage);
            this.navigationFrame.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame.Location = new global::System.Drawing.Point(250, 0);
            this.navigationFrame.Margin = new global::System.Windows.Forms.Padding(0);
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Pages.AddRange(new global::DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.sysLogSettingsNavPage,
            this.proxySettingsNavPage,
            this.mailSettingsNavPage,
            this.enhancedProtectionNavPage,
            this.authorizationSettingsNavPage,
            this.oneTimeOperationsNavPage,
            this.periodicOperationsNavPage,
            this.aiSettingsNavPage});
            this.navigationFrame.SelectedPage = this.sysLogSettingsNavPage;
            this.navigationFrame.Size = new global::System.Drawing.Size(760, 500);
            this.navigationFrame.TabIndex = 1;
            this.navigationFrame.Text = "navigationFrame1";
            this.navigationFrame.TransitionAnimationProperties.FrameInterval = 5000;
            this.navigationFrame.SelectedPageChanged += new global::DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.navigationFrame_SelectedPageChanged);
            // 
            // proxySettingsNavPage
            // 
            this.proxySettingsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.proxySettingsNavPage.Appearance.Options.UseBackColor = true;
            this.proxySettingsNavPage.AutoScroll = true;
            this.proxySettingsNavPage.Controls.Add(this.proxySettingsPanelControl);
            this.proxySettingsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.proxySettingsNavPage.Name = "proxySettingsNavPage";
            this.proxySettingsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // proxySettingsPanelControl
            // 
            this.proxySettingsPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.proxySettingsPanelControl.Appearance.Options.UseBackColor = true;
            this.proxySettingsPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.proxySettingsPanelControl.Controls.Add(this.proxySettingsLabelControl);
            this.proxySettingsPanelControl.Controls.Add(this.proxySettingsSvgImageBox);
            this.proxySettingsPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.proxySettingsPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.proxySettingsPanelControl.Name = "proxySettingsPanelControl";
            this.proxySettingsPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.proxySettingsPanelControl.TabIndex = 1;
            this.proxySettingsPanelControl.Resize += new global::System.EventHandler(this.proxySettingsPanelControl_Resize);
            // 
            // proxySettingsLabelControl
            // 
            this.proxySettingsLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.proxySettingsLabelControl.Appearance.Options.UseFont = true;
            this.proxySettingsLabelControl.Appearance.Options.UseTextOptions = true;
            this.proxySettingsLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.proxySettingsLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.proxySettingsLabelControl.Name = "proxySettingsLabelControl";
            this.proxySettingsLabelControl.Size = new global::System.Drawing.Size(196, 18);
            this.proxySettingsLabelControl.TabIndex = 1;
            this.proxySettingsLabelControl.Text = "Переїзд розділу в розробці";
            // 
            // proxySettingsSvgImageBox
            // 
            this.proxySettingsSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.proxySettingsSvgImageBox.Name = "proxySettingsSvgImageBox";
            this.proxySettingsSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.proxySettingsSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.proxySettingsSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.MovingModule;
            this.proxySettingsSvgImageBox.TabIndex = 0;
            this.proxySettingsSvgImageBox.Text = "svgImageBox1";
            // 
            // mailSettingsNavPage
            // 
            this.mailSettingsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.mailSettingsNavPage.Appearance.Options.UseBackColor = true;
            this.mailSettingsNavPage.AutoScroll = true;
            this.mailSettingsNavPage.Controls.Add(this.mailSettingsPanelControl);
            this.mailSettingsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.mailSettingsNavPage.Name = "mailSettingsNavPage";
            this.mailSettingsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // mailSettingsPanelControl
            // 
            this.mailSettingsPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.mailSettingsPanelControl.Appearance.Options.UseBackColor = true;
            this.mailSettingsPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mailSettingsPanelControl.Controls.Add(this.mailSettingsLabelControl);
            this.mailSettingsPanelControl.Controls.Add(this.mailSettingsSvgImageBox);
            this.mailSettingsPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mailSettingsPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.mailSettingsPanelControl.Name = "mailSettingsPanelControl";
            this.mailSettingsPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.mailSettingsPanelControl.TabIndex = 2;
            this.mailSettingsPanelControl.Resize += new global::System.EventHandler(this.mailSettingsPanelControl_Resize);
            // 
            // mailSettingsLabelControl
            // 
            this.mailSettingsLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mailSettingsLabelControl.Appearance.Options.UseFont = true;
            this.mailSettingsLabelControl.Appearance.Options.UseTextOptions = true;
            this.mailSettingsLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.mailSettingsLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.mailSettingsLabelControl.Name = "mailSettingsLabelControl";
            this.mailSettingsLabelControl.Size = new global::System.Drawing.Size(196, 18);
            this.mailSettingsLabelControl.TabIndex = 1;
            this.mailSettingsLabelControl.Text = "Переїзд розділу в розробці";
            // 
            // mailSettingsSvgImageBox
            // 
            this.mailSettingsSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.mailSettingsSvgImageBox.Name = "mailSettingsSvgImageBox";
            this.mailSettingsSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.mailSettingsSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.mailSettingsSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.MovingModule;
            this.mailSettingsSvgImageBox.TabIndex = 0;
            this.mailSettingsSvgImageBox.Text = "svgImageBox1";
            // 
            // sysLogSettingsNavPage
            // 
            this.sysLogSettingsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.sysLogSettingsNavPage.Appearance.Options.UseBackColor = true;
            this.sysLogSettingsNavPage.AutoScroll = true;
            this.sysLogSettingsNavPage.Controls.Add(this.xtraScrollableControl1);
            this.sysLogSettingsNavPage.Controls.Add(this.tableLayoutPanel1);
            this.sysLogSettingsNavPage.Name = "sysLogSettingsNavPage";
            this.sysLogSettingsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.layoutControl1);
            this.xtraScrollableControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new global::System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new global::System.Drawing.Size(760, 462);
            this.xtraScrollableControl1.TabIndex = 15;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.Controls.Add(this.sysLogSettingsInfoLabelControl);
            this.layoutControl1.Controls.Add(this.uniqueProgram);
            this.layoutControl1.Controls.Add(this.sendProtocolSysLog);
            this.layoutControl1.Controls.Add(this.sysLogHost);
            this.layoutControl1.Controls.Add(this.sysLogPort);
            this.layoutControl1.Controls.Add(this.backup_sysLogHost);
            this.layoutControl1.Controls.Add(this.backup_sysLogPort);
            this.layoutControl1.Controls.Add(this.sysLogCheckInterval);
            this.layoutControl1.Controls.Add(this.checkConnSysLog);
            this.layoutControl1.Controls.Add(this.sendLogFilesFromDate);
            this.layoutControl1.Controls.Add(this.treeListSysLog);
            this.layoutControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Drawing.Rectangle(171, 241, 970, 666);
            this.layoutControl1.Root = this.Root3;
            this.layoutControl1.Size = new global::System.Drawing.Size(760, 445);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sysLogSettingsInfoLabelControl
            // 
            this.sysLogSettingsInfoLabelControl.AllowHtmlString = true;
            this.sysLogSettingsInfoLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sysLogSettingsInfoLabelControl.Appearance.Options.UseFont = true;
            this.sysLogSettingsInfoLabelControl.Location = new global::System.Drawing.Point(16, 16);
            this.sysLogSettingsInfoLabelControl.Name = "sysLogSettingsInfoLabelControl";
            this.sysLogSettingsInfoLabelControl.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 3);
            this.sysLogSettingsInfoLabelControl.Size = new global::System.Drawing.Size(658, 19);
            this.sysLogSettingsInfoLabelControl.StyleController = this.layoutControl1;
            this.sysLogSettingsInfoLabelControl.TabIndex = 12;
            this.sysLogSettingsInfoLabelControl.Text = "<b>Syslog</b> — розділ для <b>відправки системних логів програми</b> на сервер з м" +
    "етою моніторингу та діагностики.";
            // 
            // uniqueProgram
            // 
            this.uniqueProgram.EditValue = "";
            this.uniqueProgram.Location = new global::System.Drawing.Point(26, 91);
            this.uniqueProgram.Name = "uniqueProgram";
            this.uniqueProgram.Properties.MaxLength = 301;
            this.uniqueProgram.Size = new global::System.Drawing.Size(342, 28);
            this.uniqueProgram.StyleController = this.layoutControl1;
            this.uniqueProgram.TabIndex = 13;
            this.uniqueProgram.ToolTipController = this.toolTipController;
            this.uniqueProgram.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.uniqueProgram_EditValueChanging);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 10000;
            this.toolTipController.GetActiveObjectInfo += new global::DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // sendProtocolSysLog
            // 
            this.sendProtocolSysLog.EditValue = ((short)(1));
            this.sendProtocolSysLog.Location = new global::System.Drawing.Point(26, 144);
            this.sendProtocolSysLog.MaximumSize = new global::System.Drawing.Size(104, 28);
            this.sendProtocolSysLog.Name = "sendProtocolSysLog";
            this.sendProtocolSysLog.Properties.AllowMouseWheel = false;
            this.sendProtocolSysLog.Properties.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sendProtocolSysLog.Properties.Columns = 2;
            this.sendProtocolSysLog.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "TCP"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "UDP")});
            this.sendProtocolSysLog.Size = new global::System.Drawing.Size(104, 28);
            this.sendProtocolSysLog.StyleController = this.layoutControl1;
            this.sendProtocolSysLog.TabIndex = 11;
            this.sendProtocolSysLog.ToolTipController = this.toolTipController;
            // 
            // sysLogHost
            // 
            this.sysLogHost.Location = new global::System.Drawing.Point(136, 144);
            this.sysLogHost.Name = "sysLogHost";
            this.sysLogHost.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogHost.Properties.Appearance.Options.UseForeColor = true;
            this.sysLogHost.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogHost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sysLogHost.Properties.AppearanceFocused.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(63)))), ((int)(((byte)(59)))));
            this.sysLogHost.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.sysLogHost.Properties.AppearanceReadOnly.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.sysLogHost.Properties.AppearanceReadOnly.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogHost.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.sysLogHost.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.sysLogHost.Properties.MaxLength = 255;
            this.sysLogHost.Size = new global::System.Drawing.Size(232, 28);
            this.sysLogHost.StyleController = this.layoutControl1;
            this.sysLogHost.TabIndex = 4;
            // 
            // sysLogPort
            // 
            this.sysLogPort.Location = new global::System.Drawing.Point(374, 144);
            this.sysLogPort.Name = "sysLogPort";
            this.sysLogPort.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogPort.Properties.Appearance.Options.UseForeColor = true;
            this.sysLogPort.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogPort.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.sysLogPort.Properties.AppearanceFocused.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(63)))), ((int)(((byte)(59)))));
            this.sysLogPort.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.sysLogPort.Properties.AppearanceReadOnly.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.sysLogPort.Properties.AppearanceReadOnly.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.sysLogPort.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.sysLogPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.sysLogPort.Size = new global::System.Drawing.Size(232, 28);
            this.sysLogPort.StyleController = this.layoutControl1;
            this.sysLogPort.TabIndex = 5;
            this.sysLogPort.Leave += new global::System.EventHandler(this.SysLogPort_Leave);
            // 
            // backup_sysLogHost
            // 
            this.backup_sysLogHost.Location = new global::System.Drawing.Point(136, 197);
            this.backup_sysLogHost.Name = "backup_sysLogHost";
            this.backup_sysLogHost.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogHost.Properties.Appearance.Options.UseForeColor = true;
            this.backup_sysLogHost.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogHost.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.backup_sysLogHost.Properties.AppearanceFocused.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(63)))), ((int)(((byte)(59)))));
            this.backup_sysLogHost.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.backup_sysLogHost.Properties.AppearanceReadOnly.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.backup_sysLogHost.Properties.AppearanceReadOnly.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogHost.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.backup_sysLogHost.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.backup_sysLogHost.Properties.MaxLength = 255;
            this.backup_sysLogHost.Size = new global::System.Drawing.Size(232, 28);
            this.backup_sysLogHost.StyleController = this.layoutControl1;
            this.backup_sysLogHost.TabIndex = 4;
            // 
            // backup_sysLogPort
            // 
            this.backup_sysLogPort.Location = new global::System.Drawing.Point(374, 197);
            this.backup_sysLogPort.Name = "backup_sysLogPort";
            this.backup_sysLogPort.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogPort.Properties.Appearance.Options.UseForeColor = true;
            this.backup_sysLogPort.Properties.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogPort.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.backup_sysLogPort.Properties.AppearanceFocused.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(63)))), ((int)(((byte)(59)))));
            this.backup_sysLogPort.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.backup_sysLogPort.Properties.AppearanceReadOnly.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.backup_sysLogPort.Properties.AppearanceReadOnly.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.backup_sysLogPort.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.backup_sysLogPort.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.backup_sysLogPort.Size = new global::System.Drawing.Size(232, 28);
            this.backup_sysLogPort.StyleController = this.layoutControl1;
            this.backup_sysLogPort.TabIndex = 5;
            this.backup_sysLogPort.Leave += new global::System.EventHandler(this.SysLogPort_Leave);
            // 
            // sysLogCheckInterval
            // 
            this.sysLogCheckInterval.EditValue = 15;
            this.sysLogCheckInterval.Location = new global::System.Drawing.Point(612, 144);
            this.sysLogCheckInterval.Name = "sysLogCheckInterval";
            this.sysLogCheckInterval.Properties.AllowMouseWheel = false;
            this.sysLogCheckInterval.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sysLogCheckInterval.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("15 хвилин", 15, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("30 хвилин", 30, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 година", 60, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("2 години", 120, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("4 години", 240, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("8 годин", 480, -1)});
            this.sysLogCheckInterval.Size = new global::System.Drawing.Size(232, 28);
            this.sysLogCheckInterval.StyleController = this.layoutControl1;
            this.sysLogCheckInterval.TabIndex = 6;
            // 
            // checkConnSysLog
            // 
            this.checkConnSysLog.AutoWidthInLayoutControl = true;
            this.checkConnSysLog.Enabled = false;
            this.checkConnSysLog.Location = new global::System.Drawing.Point(26, 231);
            this.checkConnSysLog.Name = "checkConnSysLog";
            this.checkConnSysLog.Size = new global::System.Drawing.Size(155, 28);
            this.checkConnSysLog.StyleController = this.layoutControl1;
            this.checkConnSysLog.TabIndex = 7;
            this.checkConnSysLog.Text = "Перевірити з\'єднання SysLog";
            this.checkConnSysLog.Click += new global::System.EventHandler(this.checkConnSysLog_Click);
            // 
            // sendLogFilesFromDate
            // 
            this.sendLogFilesFromDate.EditValue = null;
            this.sendLogFilesFromDate.Location = new global::System.Drawing.Point(26, 325);
            this.sendLogFilesFromDate.Name = "sendLogFilesFromDate";
            this.sendLogFilesFromDate.Properties.AllowMouseWheel = false;
            this.sendLogFilesFromDate.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sendLogFilesFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.sendLogFilesFromDate.Properties.CalendarView = global::DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.sendLogFilesFromDate.Properties.VistaDisplayMode = global::DevExpress.Utils.DefaultBoolean.False;
            this.sendLogFilesFromDate.Size = new global::System.Drawing.Size(232, 28);
            this.sendLogFilesFromDate.StyleController = this.layoutControl1;
            this.sendLogFilesFromDate.TabIndex = 14;
            // 
            // treeListSysLog
            // 
            this.treeListSysLog.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeListSysLog.Columns.AddRange(new global::DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.coltreeListColumn0});
            this.treeListSysLog.CustomizationFormBounds = new global::System.Drawing.Rectangle(1201, 254, 259, 334);
            this.treeListSysLog.Location = new global::System.Drawing.Point(26, 359);
            this.treeListSysLog.MinimumSize = new global::System.Drawing.Size(0, 60);
            this.treeListSysLog.Name = "treeListSysLog";
            this.treeListSysLog.BeginUnboundLoad();
            this.treeListSysLog.AppendNode(new object[] {
            "Відправити дані 'Журналу подій'"}, -1, "EnableEventLog");
            this.treeListSysLog.AppendNode(new object[] {
            "Відправляти log-файли програми"}, -1, "EnableOtherLogs");
            this.treeListSysLog.AppendNode(new object[] {
            "Клієнт програми (ezvit.exe, ezvitnet.exe)"}, 1, "Client");
            this.treeListSysLog.AppendNode(new object[] {
            "Універсальний автообробник (APMonitor.exe, APService.exe)"}, 1, "APService");
            this.treeListSysLog.AppendNode(new object[] {
            "Служба програми (MELVILIA.AppServer.exe)"}, 1, "AppServer");
            this.treeListSysLog.AppendNode(new object[] {
            "Оновлення програми (update.exe)"}, 1, "Update");
            this.treeListSysLog.AppendNode(new object[] {
            "REST API (MELVILIA.WebAppServer.exe)"}, 1, "WebApi");
            this.treeListSysLog.AppendNode(new object[] {
            "Планувальник завдань (planner.log)"}, 1, "Planner");
            this.treeListSysLog.AppendNode(new object[] {
            "Пошта (mail.log)"}, 1, "Mail");
            this.treeListSysLog.AppendNode(new object[] {
            "Архів програми (BackupManager.exe)"}, 1, "Backup");
            this.treeListSysLog.EndUnboundLoad();
            this.treeListSysLog.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeListSysLog.OptionsBehavior.Editable = false;
            this.treeListSysLog.OptionsBehavior.PopulateServiceColumns = true;
            this.treeListSysLog.OptionsBehavior.ReadOnly = true;
            this.treeListSysLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListSysLog.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeListSysLog.OptionsView.CheckBoxStyle = global::DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListSysLog.OptionsView.FocusRectStyle = global::DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeListSysLog.OptionsView.ShowColumns = false;
            this.treeListSysLog.OptionsView.ShowHorzLines = false;
            this.treeListSysLog.OptionsView.ShowIndicator = false;
            this.treeListSysLog.OptionsView.ShowRoot = false;
            this.treeListSysLog.OptionsView.ShowVertLines = false;
            this.treeListSysLog.Size = new global::System.Drawing.Size(406, 60);
            this.treeListSysLog.TabIndex = 10;
            this.treeListSysLog.AfterCheckNode += new global::DevExpress.XtraTreeList.NodeEventHandler(this.treeListSysLog_AfterCheckNode);
            // 
            // coltreeListColumn0
            // 
            this.coltreeListColumn0.Caption = "Опції";
            this.coltreeListColumn0.FieldName = "treeListColumn0";
            this.coltreeListColumn0.Name = "coltreeListColumn0";
            this.coltreeListColumn0.OptionsColumn.AllowSort = true;
            this.coltreeListColumn0.Visible = true;
            this.coltreeListColumn0.VisibleIndex = 0;
            // 
            // Root3
            // 
            this.Root3.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.Root3.GroupBordersVisible = false;
            this.Root3.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.connectSettingsGroup,
            this.logsGroup});
            this.Root3.Name = "Root";
            this.Root3.Size = new global::System.Drawing.Size(870, 445);
            this.Root3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.sysLogSettingsInfoLabelControl;
            this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new global::System.Drawing.Size(844, 25);
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // connectSettingsGroup
            // 
            this.connectSettingsGroup.GroupStyle = global::DevExpress.Utils.GroupStyle.Title;
            this.connectSettingsGroup.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.connectSettingsGroup.Location = new global::System.Drawing.Point(0, 25);
            this.connectSettingsGroup.Name = "connectSettingsGroup";
            this.connectSettingsGroup.Padding = new global::DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.connectSettingsGroup.Size = new global::System.Drawing.Size(844, 234);
            this.connectSettingsGroup.Text = "Налаштування підключення";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.uniqueProgram;
            this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new global::System.Drawing.Size(348, 53);
            this.layoutControlItem2.Text = "Унікальний ідентифікатор програми:";
            this.layoutControlItem2.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new global::System.Drawing.Point(348, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new global::System.Drawing.Size(476, 53);
            this.emptySpaceItem1.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem3.AppearanceItemCaptionDisabled.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaptionDisabled.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem3.Control = this.sendProtocolSysLog;
            this.layoutControlItem3.Location = new global::System.Drawing.Point(0, 53);
            this.layoutControlItem3.MaxSize = new global::System.Drawing.Size(110, 0);
            this.layoutControlItem3.MinSize = new global::System.Drawing.Size(110, 1);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new global::System.Drawing.Size(110, 106);
            this.layoutControlItem3.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Протокол:";
            this.layoutControlItem3.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.sysLogHost;
            this.layoutControlItem4.Location = new global::System.Drawing.Point(110, 53);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new global::System.Drawing.Size(238, 53);
            this.layoutControlItem4.Text = "Адреса:";
            this.layoutControlItem4.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.sysLogPort;
            this.layoutControlItem5.Location = new global::System.Drawing.Point(348, 53);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new global::System.Drawing.Size(238, 53);
            this.layoutControlItem5.Text = "Порт:";
            this.layoutControlItem5.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.backup_sysLogHost;
            this.layoutControlItem6.ControlAlignment = global::System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem6.CustomizationFormText = "Резервна адреса:";
            this.layoutControlItem6.Location = new global::System.Drawing.Point(110, 106);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new global::System.Drawing.Size(238, 53);
            this.layoutControlItem6.Text = "Резервна адреса:";
            this.layoutControlItem6.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.backup_sysLogPort;
            this.layoutControlItem7.ControlAlignment = global::System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Порт:";
            this.layoutControlItem7.Location = new global::System.Drawing.Point(348, 106);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new global::System.Drawing.Size(238, 53);
            this.layoutControlItem7.Text = "Порт:";
            this.layoutControlItem7.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.sysLogCheckInterval;
            this.layoutControlItem8.Location = new global::System.Drawing.Point(586, 53);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new global::System.Drawing.Size(238, 106);
            this.layoutControlItem8.Text = "Інтервал перевірки:";
            this.layoutControlItem8.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkConnSysLog;
            this.layoutControlItem9.Location = new global::System.Drawing.Point(0, 159);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new global::System.Drawing.Size(824, 34);
            this.layoutControlItem9.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // logsGroup
            // 
            this.logsGroup.GroupStyle = global::DevExpress.Utils.GroupStyle.Title;
            this.logsGroup.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.emptySpaceItem3});
            this.logsGroup.Location = new global::System.Drawing.Point(0, 259);
            this.logsGroup.Name = "logsGroup";
            this.logsGroup.Padding = new global::DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.logsGroup.Size = new global::System.Drawing.Size(844, 160);
            this.logsGroup.Text = "Джерела логів для обробки";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.sendLogFilesFromDate;
            this.layoutControlItem10.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new global::System.Drawing.Size(238, 53);
            this.layoutControlItem10.Text = "Відправляти файлові логи, починаючи з дати";
            this.layoutControlItem10.TextLocation = global::DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new global::System.Drawing.Size(232, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new global::System.Drawing.Point(238, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new global::System.Drawing.Size(586, 53);
            this.emptySpaceItem2.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.treeListSysLog;
            this.layoutControlItem11.Location = new global::System.Drawing.Point(0, 53);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new global::System.Drawing.Size(412, 66);
            this.layoutControlItem11.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new global::System.Drawing.Point(412, 53);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new global::System.Drawing.Size(412, 66);
            this.emptySpaceItem3.TextSize = new global::System.Drawing.Size(0, 0);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.saveSettingSysLog, 0, 0);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 462);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new global::System.Windows.Forms.Padding(13, 0, 0, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(760, 38);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // saveSettingSysLog
            // 
            this.saveSettingSysLog.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(89)))), ((int)(((byte)(65)))));
            this.saveSettingSysLog.Appearance.ForeColor = global::System.Drawing.Color.White;
            this.saveSettingSysLog.Appearance.Options.UseBackColor = true;
            this.saveSettingSysLog.Appearance.Options.UseForeColor = true;
            this.saveSettingSysLog.AppearanceDisabled.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.saveSettingSysLog.AppearanceDisabled.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(185)))), ((int)(((byte)(196)))));
            this.saveSettingSysLog.AppearanceDisabled.Options.UseBackColor = true;
            this.saveSettingSysLog.AppearanceDisabled.Options.UseForeColor = true;
            this.saveSettingSysLog.AppearanceHovered.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(71)))), ((int)(((byte)(52)))));
            this.saveSettingSysLog.AppearanceHovered.Options.UseBackColor = true;
            this.saveSettingSysLog.AppearancePressed.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(71)))), ((int)(((byte)(52)))));
            this.saveSettingSysLog.AppearancePressed.Options.UseBackColor = true;
            this.saveSettingSysLog.AutoWidthInLayoutControl = true;
            this.saveSettingSysLog.Enabled = false;
            this.saveSettingSysLog.Location = new global::System.Drawing.Point(16, 3);
            this.saveSettingSysLog.Name = "saveSettingSysLog";
            this.saveSettingSysLog.Size = new global::System.Drawing.Size(173, 32);
            this.saveSettingSysLog.TabIndex = 8;
            this.saveSettingSysLog.Text = "Зберегти";
            this.saveSettingSysLog.EnabledChanged += new global::System.EventHandler(this.saveSettingSysLog_EnabledChanged);
            this.saveSettingSysLog.Click += new global::System.EventHandler(this.SaveSysLog);
            // 
            // authorizationSettingsNavPage
            // 
            this.authorizationSettingsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.authorizationSettingsNavPage.Appearance.Options.UseBackColor = true;
            this.authorizationSettingsNavPage.AutoScroll = true;
            this.authorizationSettingsNavPage.Controls.Add(this.authorizationSettingsPanelControl);
            this.authorizationSettingsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.authorizationSettingsNavPage.Name = "authorizationSettingsNavPage";
            this.authorizationSettingsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // authorizationSettingsPanelControl
            // 
            this.authorizationSettingsPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.authorizationSettingsPanelControl.Appearance.Options.UseBackColor = true;
            this.authorizationSettingsPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.authorizationSettingsPanelControl.Controls.Add(this.authorizationSettingsLabelControl);
            this.authorizationSettingsPanelControl.Controls.Add(this.authorizationSettingsSvgImageBox);
            this.authorizationSettingsPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.authorizationSettingsPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.authorizationSettingsPanelControl.Name = "authorizationSettingsPanelControl";
            this.authorizationSettingsPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.authorizationSettingsPanelControl.TabIndex = 3;
            this.authorizationSettingsPanelControl.Resize += new global::System.EventHandler(this.authorizationSettingsPanelControl_Resize);
            // 
            // authorizationSettingsLabelControl
            // 
            this.authorizationSettingsLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.authorizationSettingsLabelControl.Appearance.Options.UseFont = true;
            this.authorizationSettingsLabelControl.Appearance.Options.UseTextOptions = true;
            this.authorizationSettingsLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.authorizationSettingsLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.authorizationSettingsLabelControl.Name = "authorizationSettingsLabelControl";
            this.authorizationSettingsLabelControl.Size = new global::System.Drawing.Size(196, 18);
            this.authorizationSettingsLabelControl.TabIndex = 1;
            this.authorizationSettingsLabelControl.Text = "Переїзд розділу в розробці";
            // 
            // authorizationSettingsSvgImageBox
            // 
            this.authorizationSettingsSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.authorizationSettingsSvgImageBox.Name = "authorizationSettingsSvgImageBox";
            this.authorizationSettingsSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.authorizationSettingsSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.authorizationSettingsSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.MovingModule;
            this.authorizationSettingsSvgImageBox.TabIndex = 0;
            this.authorizationSettingsSvgImageBox.Text = "svgImageBox1";
            // 
            // enhancedProtectionNavPage
            // 
            this.enhancedProtectionNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.enhancedProtectionNavPage.Appearance.Options.UseBackColor = true;
            this.enhancedProtectionNavPage.AutoScroll = true;
            this.enhancedProtectionNavPage.Controls.Add(this.enhancedProtectionPanelControl);
            this.enhancedProtectionNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.enhancedProtectionNavPage.Name = "enhancedProtectionNavPage";
            this.enhancedProtectionNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // enhancedProtectionPanelControl
            // 
            this.enhancedProtectionPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.enhancedProtectionPanelControl.Appearance.Options.UseBackColor = true;
            this.enhancedProtectionPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.enhancedProtectionPanelControl.Controls.Add(this.enhancedProtectionLabelControl);
            this.enhancedProtectionPanelControl.Controls.Add(this.enhancedProtectionSvgImageBox);
            this.enhancedProtectionPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.enhancedProtectionPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.enhancedProtectionPanelControl.Name = "enhancedProtectionPanelControl";
            this.enhancedProtectionPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.enhancedProtectionPanelControl.TabIndex = 3;
            this.enhancedProtectionPanelControl.Resize += new global::System.EventHandler(this.enhancedProtectionPanelControl_Resize);
            // 
            // enhancedProtectionLabelControl
            // 
            this.enhancedProtectionLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.enhancedProtectionLabelControl.Appearance.Options.UseFont = true;
            this.enhancedProtectionLabelControl.Appearance.Options.UseTextOptions = true;
            this.enhancedProtectionLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.enhancedProtectionLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.enhancedProtectionLabelControl.Name = "enhancedProtectionLabelControl";
            this.enhancedProtectionLabelControl.Size = new global::System.Drawing.Size(196, 18);
            this.enhancedProtectionLabelControl.TabIndex = 1;
            this.enhancedProtectionLabelControl.Text = "Переїзд розділу в розробці";
            // 
            // enhancedProtectionSvgImageBox
            // 
            this.enhancedProtectionSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.enhancedProtectionSvgImageBox.Name = "enhancedProtectionSvgImageBox";
            this.enhancedProtectionSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.enhancedProtectionSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.enhancedProtectionSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.MovingModule;
            this.enhancedProtectionSvgImageBox.TabIndex = 0;
            this.enhancedProtectionSvgImageBox.Text = "svgImageBox1";
            // 
            // oneTimeOperationsNavPage
            // 
            this.oneTimeOperationsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.oneTimeOperationsNavPage.Appearance.Options.UseBackColor = true;
            this.oneTimeOperationsNavPage.AutoScroll = true;
            this.oneTimeOperationsNavPage.Controls.Add(this.oneTimeOperationsPanelControl);
            this.oneTimeOperationsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.oneTimeOperationsNavPage.Name = "oneTimeOperationsNavPage";
            this.oneTimeOperationsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // oneTimeOperationsPanelControl
            // 
            this.oneTimeOperationsPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.oneTimeOperationsPanelControl.Appearance.Options.UseBackColor = true;
            this.oneTimeOperationsPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.oneTimeOperationsPanelControl.Controls.Add(this.oneTimeOperationsLabelControl);
            this.oneTimeOperationsPanelControl.Controls.Add(this.oneTimeOperationsSvgImageBox);
            this.oneTimeOperationsPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.oneTimeOperationsPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.oneTimeOperationsPanelControl.Name = "oneTimeOperationsPanelControl";
            this.oneTimeOperationsPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.oneTimeOperationsPanelControl.TabIndex = 4;
            this.oneTimeOperationsPanelControl.Resize += new global::System.EventHandler(this.oneTimeOperationsPanelControl_Resize);
            // 
            // oneTimeOperationsLabelControl
            // 
            this.oneTimeOperationsLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oneTimeOperationsLabelControl.Appearance.Options.UseFont = true;
            this.oneTimeOperationsLabelControl.Appearance.Options.UseTextOptions = true;
            this.oneTimeOperationsLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.oneTimeOperationsLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.oneTimeOperationsLabelControl.Name = "oneTimeOperationsLabelControl";
            this.oneTimeOperationsLabelControl.Size = new global::System.Drawing.Size(128, 18);
            this.oneTimeOperationsLabelControl.TabIndex = 1;
            this.oneTimeOperationsLabelControl.Text = "Розділ у розробці";
            // 
            // oneTimeOperationsSvgImageBox
            // 
            this.oneTimeOperationsSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.oneTimeOperationsSvgImageBox.Name = "oneTimeOperationsSvgImageBox";
            this.oneTimeOperationsSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.oneTimeOperationsSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.oneTimeOperationsSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.UnderDevelopmentModule;
            this.oneTimeOperationsSvgImageBox.TabIndex = 0;
            this.oneTimeOperationsSvgImageBox.Text = "svgImageBox1";
            // 
            // periodicOperationsNavPage
            // 
            this.periodicOperationsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.periodicOperationsNavPage.Appearance.Options.UseBackColor = true;
            this.periodicOperationsNavPage.AutoScroll = true;
            this.periodicOperationsNavPage.Controls.Add(this.periodicOperationsPanelControl);
            this.periodicOperationsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.periodicOperationsNavPage.Name = "periodicOperationsNavPage";
            this.periodicOperationsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // periodicOperationsPanelControl
            // 
            this.periodicOperationsPanelControl.Appearance.BackColor = global::System.Drawing.Color.White;
            this.periodicOperationsPanelControl.Appearance.Options.UseBackColor = true;
            this.periodicOperationsPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.periodicOperationsPanelControl.Controls.Add(this.periodicOperationsLabelControl);
            this.periodicOperationsPanelControl.Controls.Add(this.periodicOperationsSvgImageBox);
            this.periodicOperationsPanelControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.periodicOperationsPanelControl.Location = new global::System.Drawing.Point(0, 0);
            this.periodicOperationsPanelControl.Name = "periodicOperationsPanelControl";
            this.periodicOperationsPanelControl.Size = new global::System.Drawing.Size(760, 500);
            this.periodicOperationsPanelControl.TabIndex = 4;
            this.periodicOperationsPanelControl.Resize += new global::System.EventHandler(this.periodicOperationsPanelControl_Resize);
            // 
            // periodicOperationsLabelControl
            // 
            this.periodicOperationsLabelControl.Appearance.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.periodicOperationsLabelControl.Appearance.Options.UseFont = true;
            this.periodicOperationsLabelControl.Appearance.Options.UseTextOptions = true;
            this.periodicOperationsLabelControl.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.periodicOperationsLabelControl.Location = new global::System.Drawing.Point(6, 269);
            this.periodicOperationsLabelControl.Name = "periodicOperationsLabelControl";
            this.periodicOperationsLabelControl.Size = new global::System.Drawing.Size(128, 18);
            this.periodicOperationsLabelControl.TabIndex = 1;
            this.periodicOperationsLabelControl.Text = "Розділ у розробці";
            // 
            // periodicOperationsSvgImageBox
            // 
            this.periodicOperationsSvgImageBox.Location = new global::System.Drawing.Point(6, 3);
            this.periodicOperationsSvgImageBox.Name = "periodicOperationsSvgImageBox";
            this.periodicOperationsSvgImageBox.Size = new global::System.Drawing.Size(350, 260);
            this.periodicOperationsSvgImageBox.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.periodicOperationsSvgImageBox.SvgImage = global::EvreTix.ImagesSvg.UnderDevelopmentModule;
            this.periodicOperationsSvgImageBox.TabIndex = 0;
            this.periodicOperationsSvgImageBox.Text = "svgImageBox1";
            // 
            // aiSettingsNavPage
            // 
            this.aiSettingsNavPage.Appearance.BackColor = global::System.Drawing.Color.White;
            this.aiSettingsNavPage.Appearance.Options.UseBackColor = true;
            this.aiSettingsNavPage.AutoScroll = true;
            this.aiSettingsNavPage.Controls.Add(this.xtraScrollableControl2);
            this.aiSettingsNavPage.Controls.Add(this.tableLayoutPanel2);
            this.aiSettingsNavPage.Margin = new global::System.Windows.Forms.Padding(0);
            this.aiSettingsNavPage.Name = "aiSettingsNavPage";
            this.aiSettingsNavPage.Size = new global::System.Drawing.Size(760, 500);
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.layoutControl2);
            this.xtraScrollableControl2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new global::System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new global::System.Drawing.Size(760, 462);
            this.xtraScrollableControl2.TabIndex = 2;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoSize = true;
            this.layoutControl2.Controls.Add(this.infoPanel);
            this.layoutControl2.Controls.Add(this.aiSettingsToggleSwitch);
            this.layoutControl2.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new global::System.Drawing.Rectangle(171, 241, 970, 666);
            this.layoutControl2.Root = this.Root4;
            this.layoutControl2.Size = new global::System.Drawing.Size(760, 206);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.labelControl4);
            this.infoPanel.Controls.Add(this.labelControl3);
            this.infoPanel.Controls.Add(this.labelControl2);
            this.infoPanel.Controls.Add(this.labelControl1);
            this.infoPanel.Controls.Add(this.aiInfoIcon);
            this.infoPanel.Location = new global::System.Drawing.Point(25, 87);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Padding = new global::System.Windows.Forms.Padding(16, 12, 16, 12);
            this.infoPanel.Size = new global::System.Drawing.Size(710, 94);
            this.infoPanel.TabIndex = 6;
            // 
            // aiInfoIcon
            // 
            this.aiInfoIcon.BackColor = global::System.Drawing.Color.Transparent;
            this.aiInfoIcon.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.aiInfoIcon.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.aiInfoIcon.ImageAlignment = global::System.Drawing.ContentAlignment.TopCenter;
            this.aiInfoIcon.Location = new global::System.Drawing.Point(18, 14);
            this.aiInfoIcon.Name = "aiInfoIcon";
            this.aiInfoIcon.Size = new global::System.Drawing.Size(20, 66);
            this.aiInfoIcon.SizeMode = global::DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.aiInfoIcon.SvgImage = global::EvreTix.IconsSvg.AISettingsInfoIcon;
            this.aiInfoIcon.TabIndex = 0;
            this.aiInfoIcon.Text = "svgImageBox1";
            // 
            // aiSettingsToggleSwitch
            // 
            this.aiSettingsToggleSwitch.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.aiSettingsToggleSwitch.AutoSizeInLayoutControl = true;
            this.aiSettingsToggleSwitch.Location = new global::System.Drawing.Point(25, 57);
            this.aiSettingsToggleSwitch.Margin = new global::System.Windows.Forms.Padding(30, 30, 3, 3);
            this.aiSettingsToggleSwitch.Name = "toggleSwitch1";
            this.aiSettingsToggleSwitch.Properties.OffText = "Автозаповнення з AI";
            this.aiSettingsToggleSwitch.Properties.OnText = "Автозаповнення з AI";
            this.aiSettingsToggleSwitch.Size = new global::System.Drawing.Size(159, 24);
            this.aiSettingsToggleSwitch.StyleController = this.layoutControl2;
            this.aiSettingsToggleSwitch.TabIndex = 5;
            this.aiSettingsToggleSwitch.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.toggleSwitch1_EditValueChanging);
            // 
            // Root4
            // 
            this.Root4.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.Root4.GroupBordersVisible = false;
            this.Root4.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup6});
            this.Root4.Name = "Root";
            this.Root4.Size = new global::System.Drawing.Size(760, 206);
            this.Root4.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.GroupStyle = global::DevExpress.Utils.GroupStyle.Card;
            this.layoutControlGroup6.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.layoutControlGroup6.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new global::DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroup6.Size = new global::System.Drawing.Size(734, 180);
            this.layoutControlGroup6.Text = "Активація AI";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.aiSettingsToggleSwitch;
            this.layoutControlItem12.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new global::System.Drawing.Size(716, 30);
            this.layoutControlItem12.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.infoPanel;
            this.layoutControlItem13.Location = new global::System.Drawing.Point(0, 30);
            this.layoutControlItem13.MinSize = new global::System.Drawing.Size(7, 100);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new global::System.Drawing.Size(716, 100);
            this.layoutControlItem13.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.aiSettingsSaveButton, 0, 0);
            this.tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new global::System.Drawing.Point(0, 462);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new global::System.Windows.Forms.Padding(13, 0, 0, 0);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new global::System.Drawing.Size(760, 38);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // aiSettingsSaveButton
            // 
            this.aiSettingsSaveButton.AutoWidthInLayoutControl = true;
            this.aiSettingsSaveButton.Enabled = false;
            this.aiSettingsSaveButton.Location = new global::System.Drawing.Point(16, 3);
            this.aiSettingsSaveButton.Name = "aiSettingsSaveButton";
            this.aiSettingsSaveButton.Size = new global::System.Drawing.Size(173, 32);
            this.aiSettingsSaveButton.TabIndex = 9;
            this.aiSettingsSaveButton.Text = "Зберегти";
            this.aiSettingsSaveButton.EnabledChanged += new global::System.EventHandler(this.saveSettingSysLog_EnabledChanged);
            this.aiSettingsSaveButton.Click += new global::System.EventHandler(this.aiSettingsSaveButton_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AllowHtmlString = true;
            this.lblInfo.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Location = new global::System.Drawing.Point(14, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new global::System.Drawing.Size(680, 52);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            // 
            // admConsoleDS
            // 
            this.admConsoleDS.DataSetName = "AdmConsoleDS";
            this.admConsoleDS.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // accordionControlElement7
            // 
            this.accordionControlElement7.Name = "accordionControlElement7";
            this.accordionControlElement7.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement7.Text = "Одноразові операції";
            // 
            // accordionControlElement8
            // 
            this.accordionControlElement8.Name = "accordionControlElement8";
            this.accordionControlElement8.Style = global::DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement8.Text = "Періодичні операції";
            // 
            // treeListBand1
            // 
            this.treeListBand1.Caption = "treeListBand1";
            this.treeListBand1.Name = "treeListBand1";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new global::System.Drawing.Point(38, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new global::System.Windows.Forms.Padding(8, 4, 0, 0);
            this.labelControl1.Size = new global::System.Drawing.Size(431, 17);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "<b>AI автоматично розпізнає реквізити документа з завантажених файлів:</b><br>";
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new global::System.Drawing.Point(38, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new global::System.Windows.Forms.Padding(8, 8, 0, 0);
            this.labelControl2.Size = new global::System.Drawing.Size(339, 21);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "&nbsp;&nbsp;• Автозаповнення реквізитів виконується після увімкнення опції";
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.labelControl3.Location = new global::System.Drawing.Point(38, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new global::System.Windows.Forms.Padding(8, 0, 0, 0);
            this.labelControl3.Size = new global::System.Drawing.Size(389, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "&nbsp;&nbsp;• Якщо завантажується кілька файлів - дані беруться з першого в списк" +
    "у";
            // 
            // labelControl4
            // 
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.labelControl4.Location = new global::System.Drawing.Point(38, 65);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new global::System.Windows.Forms.Padding(8, 0, 0, 0);
            this.labelControl4.Size = new global::System.Drawing.Size(399, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "&nbsp;&nbsp;• Важливо: Перевірте коректність розпізнаних даних перед використанн" +
    "ям";
            // 
            // UcAdmConsole
            // 
            this.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.navigationFrame);
            this.Controls.Add(this.accordionControl);
            this.Name = "UcAdmConsole";
            this.Size = new global::System.Drawing.Size(1010, 500);
            this.Load += new global::System.EventHandler(this.UCAdmConsole_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.navigationFrame)).EndInit();
            this.navigationFrame.ResumeLayout(false);
            this.proxySettingsNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.proxySettingsPanelControl)).EndInit();
            this.proxySettingsPanelControl.ResumeLayout(false);
            this.proxySettingsPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.proxySettingsSvgImageBox)).EndInit();
            this.mailSettingsNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.mailSettingsPanelControl)).EndInit();
            this.mailSettingsPanelControl.ResumeLayout(false);
            this.mailSettingsPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mailSettingsSvgImageBox)).EndInit();
            this.sysLogSettingsNavPage.ResumeLayout(false);
            this.sysLogSettingsNavPage.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.uniqueProgram.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendProtocolSysLog.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogHost.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogPort.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.backup_sysLogHost.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.backup_sysLogPort.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sysLogCheckInterval.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendLogFilesFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.sendLogFilesFromDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.treeListSysLog)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.connectSettingsGroup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.logsGroup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.authorizationSettingsNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.authorizationSettingsPanelControl)).EndInit();
            this.authorizationSettingsPanelControl.ResumeLayout(false);
            this.authorizationSettingsPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.authorizationSettingsSvgImageBox)).EndInit();
            this.enhancedProtectionNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.enhancedProtectionPanelControl)).EndInit();
            this.enhancedProtectionPanelControl.ResumeLayout(false);
            this.enhancedProtectionPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.enhancedProtectionSvgImageBox)).EndInit();
            this.oneTimeOperationsNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.oneTimeOperationsPanelControl)).EndInit();
            this.oneTimeOperationsPanelControl.ResumeLayout(false);
            this.oneTimeOperationsPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.oneTimeOperationsSvgImageBox)).EndInit();
            this.periodicOperationsNavPage.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.periodicOperationsPanelControl)).EndInit();
            this.periodicOperationsPanelControl.ResumeLayout(false);
            this.periodicOperationsPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.periodicOperationsSvgImageBox)).EndInit();
            this.aiSettingsNavPage.ResumeLayout(false);
            this.aiSettingsNavPage.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.infoPanel)).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.aiInfoIcon)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.aiSettingsToggleSwitch.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.Root4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.admConsoleDS)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private global::System.ComponentModel.IContainer components = null;
        private global::DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement sysLogSettingsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator1;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement generalSettingsGroup;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement proxySettingsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement mailSettingsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement enhancedProtectionElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement autirozationSettingsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement aiSettingsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator2;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement dataBaseElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement oneTimeOperationsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement periodicOperationsElement;
        private global::DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator3;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement4;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement10;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement11;
        private global::DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator0;
        private global::DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame;
        private global::DevExpress.XtraBars.Navigation.NavigationPage proxySettingsNavPage;
        private global::DevExpress.XtraEditors.PanelControl proxySettingsPanelControl;
        private global::DevExpress.XtraEditors.LabelControl proxySettingsLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox proxySettingsSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage mailSettingsNavPage;
        private global::DevExpress.XtraEditors.PanelControl mailSettingsPanelControl;
        private global::DevExpress.XtraEditors.LabelControl mailSettingsLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox mailSettingsSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage sysLogSettingsNavPage;
        private global::DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl1;
        private global::DevExpress.XtraEditors.LabelControl sysLogSettingsInfoLabelControl;
        private global::DevExpress.XtraEditors.TextEdit uniqueProgram;
        private global::DevExpress.Utils.ToolTipController toolTipController;
        private global::DevExpress.XtraEditors.RadioGroup sendProtocolSysLog;
        private global::DevExpress.XtraEditors.TextEdit sysLogHost;
        private global::DevExpress.XtraEditors.TextEdit sysLogPort;
        private global::DevExpress.XtraEditors.TextEdit backup_sysLogHost;
        private global::DevExpress.XtraEditors.TextEdit backup_sysLogPort;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit sysLogCheckInterval;
        private global::DevExpress.XtraEditors.SimpleButton checkConnSysLog;
        private global::DevExpress.XtraEditors.DateEdit sendLogFilesFromDate;
        private global::DevExpress.XtraTreeList.TreeList treeListSysLog;
        private global::DevExpress.XtraTreeList.Columns.TreeListColumn coltreeListColumn0;
        private global::DevExpress.XtraLayout.LayoutControlGroup Root3;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private global::DevExpress.XtraLayout.LayoutControlGroup connectSettingsGroup;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private global::DevExpress.XtraLayout.LayoutControlGroup logsGroup;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private global::DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::DevExpress.XtraEditors.SimpleButton saveSettingSysLog;
        private global::DevExpress.XtraBars.Navigation.NavigationPage authorizationSettingsNavPage;
        private global::DevExpress.XtraEditors.PanelControl authorizationSettingsPanelControl;
        private global::DevExpress.XtraEditors.LabelControl authorizationSettingsLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox authorizationSettingsSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage enhancedProtectionNavPage;
        private global::DevExpress.XtraEditors.PanelControl enhancedProtectionPanelControl;
        private global::DevExpress.XtraEditors.LabelControl enhancedProtectionLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox enhancedProtectionSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage oneTimeOperationsNavPage;
        private global::DevExpress.XtraEditors.PanelControl oneTimeOperationsPanelControl;
        private global::DevExpress.XtraEditors.LabelControl oneTimeOperationsLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox oneTimeOperationsSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage periodicOperationsNavPage;
        private global::DevExpress.XtraEditors.PanelControl periodicOperationsPanelControl;
        private global::DevExpress.XtraEditors.LabelControl periodicOperationsLabelControl;
        private global::DevExpress.XtraEditors.SvgImageBox periodicOperationsSvgImageBox;
        private global::DevExpress.XtraBars.Navigation.NavigationPage aiSettingsNavPage;
        private global::DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private global::DevExpress.XtraLayout.LayoutControl layoutControl2;
        private global::DevExpress.XtraEditors.PanelControl infoPanel;
        private global::DevExpress.XtraEditors.SvgImageBox aiInfoIcon;
        private global::DevExpress.XtraEditors.ToggleSwitch aiSettingsToggleSwitch;
        private global::DevExpress.XtraLayout.LayoutControlGroup Root4;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private global::DevExpress.XtraEditors.SimpleButton aiSettingsSaveButton;
        private global::DevExpress.XtraEditors.LabelControl lblInfo;
        private global::ZvitData.AdmConsoleDS admConsoleDS;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement7;
        private global::DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement8;
        private global::DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private global::DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private global::DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEvents1;
        private global::DevExpress.XtraEditors.LabelControl labelControl1;
        private global::DevExpress.XtraEditors.LabelControl labelControl2;
        private global::DevExpress.XtraEditors.LabelControl labelControl3;
        private global::DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
