namespace EvreTix.RTFDoc.RTFView
{
    partial class UC2SIDEDoc
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveDown");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveUp");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("download_document");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print_appendix");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_appendix");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("download_document");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_appendix");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print_appendix");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.pnlView = new System.Windows.Forms.Panel();
            this.scrollBarVert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.scrollBarHoriz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
            this.tbZoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lwFiles = new Infragistics.Win.UltraWinListView.UltraListView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel6_Fill_Panel = new System.Windows.Forms.Panel();
            this._panel6_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMngAppendix = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel6_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel6_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel6_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.zclAppendix = new ZvitClientInterface.ZvitColorLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnDocTitle = new DevExpress.XtraEditors.SimpleButton();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.zvitClrPnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwFiles)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMngAppendix)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlView
            // 
            this.pnlView.AutoScroll = true;
            this.pnlView.BackColor = System.Drawing.Color.White;
            this.pnlView.Controls.Add(this.scrollBarVert);
            this.pnlView.Controls.Add(this.scrollBarHoriz);
            this.pnlView.Controls.Add(this.tbZoom);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(200, 0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlView.Size = new System.Drawing.Size(763, 633);
            this.pnlView.TabIndex = 2;
            // 
            // scrollBarVert
            // 
            this.scrollBarVert.Location = new System.Drawing.Point(932, 0);
            this.scrollBarVert.Name = "scrollBarVert";
            this.scrollBarVert.NonAutoSize = new System.Drawing.Size(80, 17);
            this.scrollBarVert.ScrollBarInfo.Enabled = true;
            this.scrollBarVert.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scrollBarVert.ScrollBarInfo.ScrollTipsEnabled = false;
            this.scrollBarVert.ScrollBarInfo.SetFocusOnClick = true;
            this.scrollBarVert.Size = new System.Drawing.Size(21, 769);
            this.scrollBarVert.TabIndex = 5;
            // 
            // scrollBarHoriz
            // 
            this.scrollBarHoriz.Location = new System.Drawing.Point(0, 770);
            this.scrollBarHoriz.Name = "scrollBarHoriz";
            this.scrollBarHoriz.NonAutoSize = new System.Drawing.Size(80, 17);
            this.scrollBarHoriz.Size = new System.Drawing.Size(934, 21);
            this.scrollBarHoriz.TabIndex = 4;
            // 
            // tbZoom
            // 
            this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbZoom.AutoSize = false;
            this.tbZoom.BackColor = System.Drawing.Color.Transparent;
            this.tbZoom.BackColorInternal = System.Drawing.Color.Transparent;
            this.tbZoom.ButtonSettings.ButtonSize = new System.Drawing.Size(15, 15);
            this.tbZoom.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.True;
            this.tbZoom.LargeChange = 100;
            this.tbZoom.Location = new System.Drawing.Point(1182, 3);
            this.tbZoom.MaxValue = 150;
            appearance1.BackColor = System.Drawing.Color.DimGray;
            this.tbZoom.MidpointSettings.Appearance = appearance1;
            this.tbZoom.MidpointSettings.Value = 100;
            this.tbZoom.MinValue = 40;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Padding = new System.Drawing.Size(0, 0);
            this.tbZoom.Size = new System.Drawing.Size(120, 15);
            this.tbZoom.SmallChange = 10;
            this.tbZoom.TabIndex = 3;
            this.tbZoom.TickmarkSettingsMajor.TrackOffset = 1;
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            this.tbZoom.TrackAppearance = appearance2;
            this.tbZoom.Value = 100;
            this.tbZoom.ValueObject = 100;
            this.tbZoom.ValueChanged += new System.EventHandler(this.tbZoom_ValueChanged);
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.AutoScroll = true;
            this.zvitClrPnlLeft.Controls.Add(this.panel9);
            this.zvitClrPnlLeft.Controls.Add(this.panel1);
            this.zvitClrPnlLeft.Controls.Add(this.panel7);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(200, 633);
            this.zvitClrPnlLeft.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(2, 633);
            this.panel9.TabIndex = 26;
            // 
            // tbMgrProps
            // 
            this.tbMgrProps.DesignerFlags = 1;
            this.tbMgrProps.LockToolbars = true;
            this.tbMgrProps.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbMgrProps.ShowFullMenusDelay = 500;
            this.tbMgrProps.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbMgrProps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
            this.tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            appearance3.Image = global::EvreTix.Properties.Resources.down;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedPropsInternal.Caption = "Вниз";
            buttonTool6.SharedPropsInternal.Enabled = false;
            appearance4.Image = global::EvreTix.Properties.Resources.up;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool7.SharedPropsInternal.Caption = "Вверх";
            buttonTool7.SharedPropsInternal.Enabled = false;
            buttonTool8.SharedPropsInternal.Caption = "Додати";
            buttonTool9.SharedPropsInternal.Caption = "Редагувати";
            buttonTool9.SharedPropsInternal.Enabled = false;
            buttonTool10.SharedPropsInternal.Caption = "Видалити";
            buttonTool10.SharedPropsInternal.Enabled = false;
            this.tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.tbMgrProps.UseAppStyling = false;
            this.tbMgrProps.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.zclAppendix);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(6, 88);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel1.Size = new System.Drawing.Size(188, 238);
            this.panel1.TabIndex = 23;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.lwFiles);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(188, 209);
            this.panel4.TabIndex = 24;
            // 
            // lwFiles
            // 
            this.lwFiles.AllowDrop = true;
            this.lwFiles.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwFiles.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.lwFiles.ItemSettings.Appearance = appearance5;
            this.lwFiles.Location = new System.Drawing.Point(0, 32);
            this.lwFiles.Margin = new System.Windows.Forms.Padding(8);
            this.lwFiles.Name = "lwFiles";
            this.lwFiles.Size = new System.Drawing.Size(188, 177);
            this.lwFiles.TabIndex = 2;
            this.lwFiles.Text = "ultraListView1";
            this.lwFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lwFiles.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
            this.lwFiles.ViewSettingsList.MultiColumn = false;
            this.lwFiles.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lwFiles_ItemActivated);
            this.lwFiles.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lwFiles_ItemSelectionChanged);
            this.lwFiles.ItemEnteringEditMode += new Infragistics.Win.UltraWinListView.ItemEnteringEditModeEventHandler(this.lwFiles_ItemEnteringEditMode);
            this.lwFiles.ItemExitingEditMode += new Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler(this.lwFiles_ItemExitingEditMode);
            this.lwFiles.ItemExitedEditMode += new Infragistics.Win.UltraWinListView.ItemExitedEditModeEventHandler(this.lwFiles_ItemExitedEditMode);
            this.lwFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lwFiles_DragDrop);
            this.lwFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lwFiles_DragEnter);
            this.lwFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lwFiles_MouseDoubleClick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel6_Fill_Panel);
            this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Left);
            this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Right);
            this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Bottom);
            this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Top);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(188, 32);
            this.panel6.TabIndex = 3;
            // 
            // panel6_Fill_Panel
            // 
            this.panel6_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel6_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6_Fill_Panel.Location = new System.Drawing.Point(0, 28);
            this.panel6_Fill_Panel.Name = "panel6_Fill_Panel";
            this.panel6_Fill_Panel.Size = new System.Drawing.Size(188, 4);
            this.panel6_Fill_Panel.TabIndex = 0;
            // 
            // _panel6_Toolbars_Dock_Area_Left
            // 
            this._panel6_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel6_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._panel6_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel6_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel6_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._panel6_Toolbars_Dock_Area_Left.Name = "_panel6_Toolbars_Dock_Area_Left";
            this._panel6_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 4);
            this._panel6_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMngAppendix;
            this._panel6_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // tbMngAppendix
            // 
            this.tbMngAppendix.DesignerFlags = 1;
            this.tbMngAppendix.DockWithinContainer = this.panel6;
            this.tbMngAppendix.LockToolbars = true;
            this.tbMngAppendix.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbMngAppendix.ShowFullMenusDelay = 500;
            this.tbMngAppendix.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
            ultraToolbar2.Text = "UltraToolbar1";
            this.tbMngAppendix.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.tbMngAppendix.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
            this.tbMngAppendix.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbMngAppendix.ToolbarSettings.PaddingLeft = 8;
            buttonTool15.SharedPropsInternal.Caption = "Додати вкладення";
            buttonTool15.SharedPropsInternal.Enabled = false;
            buttonTool16.SharedPropsInternal.Caption = "Зберегти";
            buttonTool16.SharedPropsInternal.Enabled = false;
            buttonTool17.SharedPropsInternal.Caption = "Видалити";
            buttonTool17.SharedPropsInternal.Enabled = false;
            buttonTool18.SharedPropsInternal.Caption = "Друк вкладення";
            buttonTool18.SharedPropsInternal.Enabled = false;
            this.tbMngAppendix.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.tbMngAppendix.UseAppStyling = false;
            this.tbMngAppendix.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.tbMngAppendix.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
            // 
            // _panel6_Toolbars_Dock_Area_Right
            // 
            this._panel6_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel6_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._panel6_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel6_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel6_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(188, 28);
            this._panel6_Toolbars_Dock_Area_Right.Name = "_panel6_Toolbars_Dock_Area_Right";
            this._panel6_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 4);
            this._panel6_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMngAppendix;
            this._panel6_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // _panel6_Toolbars_Dock_Area_Bottom
            // 
            this._panel6_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel6_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._panel6_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel6_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel6_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 32);
            this._panel6_Toolbars_Dock_Area_Bottom.Name = "_panel6_Toolbars_Dock_Area_Bottom";
            this._panel6_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(188, 0);
            this._panel6_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMngAppendix;
            this._panel6_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _panel6_Toolbars_Dock_Area_Top
            // 
            this._panel6_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel6_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._panel6_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel6_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel6_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel6_Toolbars_Dock_Area_Top.Name = "_panel6_Toolbars_Dock_Area_Top";
            this._panel6_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(188, 28);
            this._panel6_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMngAppendix;
            this._panel6_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // zclAppendix
            // 
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.zclAppendix.Appearance = appearance6;
            this.zclAppendix.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclAppendix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclAppendix.Location = new System.Drawing.Point(0, 6);
            this.zclAppendix.Name = "zclAppendix";
            this.zclAppendix.Size = new System.Drawing.Size(188, 23);
            this.zclAppendix.TabIndex = 23;
            this.zclAppendix.Text = "Вкладення";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.zclDoc);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(6, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(188, 82);
            this.panel7.TabIndex = 25;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnDocTitle);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 23);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(30, 15, 30, 15);
            this.panel8.Size = new System.Drawing.Size(188, 59);
            this.panel8.TabIndex = 24;
            // 
            // btnDocTitle
            // 
            this.btnDocTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDocTitle.Appearance.Options.UseFont = true;
            this.btnDocTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDocTitle.Location = new System.Drawing.Point(30, 15);
            this.btnDocTitle.Name = "btnDocTitle";
            this.btnDocTitle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDocTitle.Size = new System.Drawing.Size(128, 29);
            this.btnDocTitle.TabIndex = 23;
            this.btnDocTitle.Text = "Дані документа";
            this.btnDocTitle.Click += new System.EventHandler(this.lblDocTitle_Click);
            // 
            // zclDoc
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance7;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(188, 23);
            this.zclDoc.TabIndex = 22;
            this.zclDoc.Text = "Документ";
            // 
            // UC2SIDEDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlView);
            this.Controls.Add(this.zvitClrPnlLeft);
            this.Name = "UC2SIDEDoc";
            this.Size = new System.Drawing.Size(963, 633);
            this.Load += new System.EventHandler(this.UCEveryDoc_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.UCEveryDoc_Layout);
            this.pnlView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.zvitClrPnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lwFiles)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMngAppendix)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private Infragistics.Win.UltraWinListView.UltraListView lwFiles;
        private System.Windows.Forms.Panel pnlView;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar tbZoom;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zclAppendix;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgrProps;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMngAppendix;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Top;
        private DevExpress.XtraEditors.SimpleButton btnDocTitle;
        private System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarVert;
        private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarHoriz;
        private System.Windows.Forms.Panel panel9;
    }
}
