namespace PayGUI.PayTools.View
{
    partial class View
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upToolsReestr = new Infragistics.Win.Misc.UltraPanel();
            this.ugbFldView = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugFldView = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upUpDown = new Infragistics.Win.Misc.UltraPanel();
            this.ubMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.ubMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.upFldTools = new Infragistics.Win.Misc.UltraPanel();
            this.ubFixed = new Infragistics.Win.Misc.UltraButton();
            this.ubAltVal = new Infragistics.Win.Misc.UltraButton();
            this.ubAutoVo = new Infragistics.Win.Misc.UltraButton();
            this.ubDelFld = new Infragistics.Win.Misc.UltraButton();
            this.ubAddFld = new Infragistics.Win.Misc.UltraButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.upFldGrp = new Infragistics.Win.Misc.UltraPanel();
            this.ugbGroupFld = new Infragistics.Win.Misc.UltraGroupBox();
            this.uebFldGrp = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pToolsBrdSymb = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugBoardTools = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upMenu = new Infragistics.Win.Misc.UltraPanel();
            this.uebSchemes = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ulMenu = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pBorder = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.utcTools = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.upName = new Infragistics.Win.Misc.UltraPanel();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.ulName2 = new Infragistics.Win.Misc.UltraLabel();
            this.utHandBookTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulTools = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.upToolsReestr.ClientArea.SuspendLayout();
            this.upToolsReestr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFldView)).BeginInit();
            this.ugbFldView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFldView)).BeginInit();
            this.upUpDown.ClientArea.SuspendLayout();
            this.upUpDown.SuspendLayout();
            this.upFldTools.ClientArea.SuspendLayout();
            this.upFldTools.SuspendLayout();
            this.upFldGrp.ClientArea.SuspendLayout();
            this.upFldGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbGroupFld)).BeginInit();
            this.ugbGroupFld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebFldGrp)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pToolsBrdSymb)).BeginInit();
            this.pToolsBrdSymb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugBoardTools)).BeginInit();
            this.upMenu.ClientArea.SuspendLayout();
            this.upMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebSchemes)).BeginInit();
            this.pBorder.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcTools)).BeginInit();
            this.utcTools.SuspendLayout();
            this.upName.ClientArea.SuspendLayout();
            this.upName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utHandBookTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AutoScroll = true;
            this.ultraTabPageControl1.Controls.Add(this.upToolsReestr);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(705, 345);
            // 
            // upToolsReestr
            // 
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.upToolsReestr.Appearance = appearance1;
            this.upToolsReestr.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            this.upToolsReestr.ClientArea.Controls.Add(this.ugbFldView);
            this.upToolsReestr.ClientArea.Controls.Add(this.upUpDown);
            this.upToolsReestr.ClientArea.Controls.Add(this.splitter4);
            this.upToolsReestr.ClientArea.Controls.Add(this.upFldTools);
            this.upToolsReestr.ClientArea.Controls.Add(this.splitter2);
            this.upToolsReestr.ClientArea.Controls.Add(this.upFldGrp);
            this.upToolsReestr.Dock = System.Windows.Forms.DockStyle.Left;
            this.upToolsReestr.Location = new System.Drawing.Point(0, 0);
            this.upToolsReestr.Name = "upToolsReestr";
            this.upToolsReestr.Size = new System.Drawing.Size(705, 345);
            this.upToolsReestr.TabIndex = 1;
            // 
            // ugbFldView
            // 
            this.ugbFldView.Controls.Add(this.ugFldView);
            this.ugbFldView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbFldView.Location = new System.Drawing.Point(261, 0);
            this.ugbFldView.Name = "ugbFldView";
            this.ugbFldView.Size = new System.Drawing.Size(406, 341);
            this.ugbFldView.TabIndex = 6;
            this.ugbFldView.Text = "Поля що будуть відображатися";
            // 
            // ugFldView
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugFldView.DisplayLayout.Appearance = appearance2;
            this.ugFldView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFldView.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFldView.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFldView.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ugFldView.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFldView.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFldView.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ugFldView.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFldView.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFldView.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFldView.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ugFldView.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFldView.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ugFldView.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFldView.DisplayLayout.Override.CellAppearance = appearance9;
            this.ugFldView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFldView.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ugFldView.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ugFldView.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFldView.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ugFldView.DisplayLayout.Override.RowAppearance = appearance12;
            this.ugFldView.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugFldView.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ugFldView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFldView.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ugFldView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFldView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFldView.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugFldView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFldView.Location = new System.Drawing.Point(3, 16);
            this.ugFldView.Name = "ugFldView";
            this.ugFldView.Size = new System.Drawing.Size(400, 322);
            this.ugFldView.TabIndex = 9;
            this.ugFldView.Text = "ultraGrid1";
            // 
            // upUpDown
            // 
            this.upUpDown.ClientArea.Controls.Add(this.ubMoveUp);
            this.upUpDown.ClientArea.Controls.Add(this.ubMoveDown);
            this.upUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.upUpDown.Location = new System.Drawing.Point(667, 0);
            this.upUpDown.MinimumSize = new System.Drawing.Size(34, 0);
            this.upUpDown.Name = "upUpDown";
            this.upUpDown.Size = new System.Drawing.Size(34, 341);
            this.upUpDown.TabIndex = 5;
            // 
            // ubMoveUp
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveUp.Appearance = appearance14;
            this.ubMoveUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance15.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveUp.HotTrackAppearance = appearance15;
            this.ubMoveUp.ImageSize = new System.Drawing.Size(24, 24);
            this.ubMoveUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubMoveUp.Location = new System.Drawing.Point(1, 16);
            this.ubMoveUp.Name = "ubMoveUp";
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance16.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveUp.PressedAppearance = appearance16;
            this.ubMoveUp.Size = new System.Drawing.Size(32, 32);
            this.ubMoveUp.TabIndex = 35;
            this.ubMoveUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubMoveDown
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance17.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveDown.Appearance = appearance17;
            this.ubMoveDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance18.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveDown.HotTrackAppearance = appearance18;
            this.ubMoveDown.ImageSize = new System.Drawing.Size(24, 24);
            this.ubMoveDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubMoveDown.Location = new System.Drawing.Point(1, 54);
            this.ubMoveDown.Name = "ubMoveDown";
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance19.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubMoveDown.PressedAppearance = appearance19;
            this.ubMoveDown.Size = new System.Drawing.Size(32, 32);
            this.ubMoveDown.TabIndex = 36;
            this.ubMoveDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(258, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 341);
            this.splitter4.TabIndex = 3;
            this.splitter4.TabStop = false;
            // 
            // upFldTools
            // 
            this.upFldTools.ClientArea.Controls.Add(this.ubFixed);
            this.upFldTools.ClientArea.Controls.Add(this.ubAltVal);
            this.upFldTools.ClientArea.Controls.Add(this.ubAutoVo);
            this.upFldTools.ClientArea.Controls.Add(this.ubDelFld);
            this.upFldTools.ClientArea.Controls.Add(this.ubAddFld);
            this.upFldTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.upFldTools.Location = new System.Drawing.Point(224, 0);
            this.upFldTools.MinimumSize = new System.Drawing.Size(34, 0);
            this.upFldTools.Name = "upFldTools";
            this.upFldTools.Size = new System.Drawing.Size(34, 341);
            this.upFldTools.TabIndex = 2;
            // 
            // ubFixed
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubFixed.Appearance = appearance20;
            this.ubFixed.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance21.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubFixed.HotTrackAppearance = appearance21;
            this.ubFixed.ImageSize = new System.Drawing.Size(24, 24);
            this.ubFixed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubFixed.Location = new System.Drawing.Point(1, 80);
            this.ubFixed.Name = "ubFixed";
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance22.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubFixed.PressedAppearance = appearance22;
            this.ubFixed.Size = new System.Drawing.Size(32, 32);
            this.ubFixed.TabIndex = 40;
            this.ubFixed.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubAltVal
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance23.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAltVal.Appearance = appearance23;
            this.ubAltVal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance24.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAltVal.HotTrackAppearance = appearance24;
            this.ubAltVal.ImageSize = new System.Drawing.Size(24, 24);
            this.ubAltVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubAltVal.Location = new System.Drawing.Point(1, 156);
            this.ubAltVal.Name = "ubAltVal";
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAltVal.PressedAppearance = appearance25;
            this.ubAltVal.Size = new System.Drawing.Size(32, 32);
            this.ubAltVal.TabIndex = 38;
            this.ubAltVal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubAutoVo
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance26.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAutoVo.Appearance = appearance26;
            this.ubAutoVo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance27.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAutoVo.HotTrackAppearance = appearance27;
            this.ubAutoVo.ImageSize = new System.Drawing.Size(24, 24);
            this.ubAutoVo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubAutoVo.Location = new System.Drawing.Point(1, 118);
            this.ubAutoVo.Name = "ubAutoVo";
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance28.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAutoVo.PressedAppearance = appearance28;
            this.ubAutoVo.Size = new System.Drawing.Size(32, 32);
            this.ubAutoVo.TabIndex = 37;
            this.ubAutoVo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubDelFld
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance29.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubDelFld.Appearance = appearance29;
            this.ubDelFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance30.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubDelFld.HotTrackAppearance = appearance30;
            this.ubDelFld.ImageSize = new System.Drawing.Size(24, 24);
            this.ubDelFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubDelFld.Location = new System.Drawing.Point(1, 42);
            this.ubDelFld.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ubDelFld.Name = "ubDelFld";
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance31.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubDelFld.PressedAppearance = appearance31;
            this.ubDelFld.Size = new System.Drawing.Size(32, 32);
            this.ubDelFld.TabIndex = 34;
            this.ubDelFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubAddFld
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance32.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.Appearance = appearance32;
            this.ubAddFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance33.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.HotTrackAppearance = appearance33;
            this.ubAddFld.ImageSize = new System.Drawing.Size(24, 24);
            this.ubAddFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubAddFld.Location = new System.Drawing.Point(1, 4);
            this.ubAddFld.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.ubAddFld.Name = "ubAddFld";
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance34.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.PressedAppearance = appearance34;
            this.ubAddFld.Size = new System.Drawing.Size(32, 32);
            this.ubAddFld.TabIndex = 33;
            this.ubAddFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(221, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 341);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // upFldGrp
            // 
            this.upFldGrp.ClientArea.Controls.Add(this.ugbGroupFld);
            this.upFldGrp.Dock = System.Windows.Forms.DockStyle.Left;
            this.upFldGrp.Location = new System.Drawing.Point(0, 0);
            this.upFldGrp.Name = "upFldGrp";
            this.upFldGrp.Size = new System.Drawing.Size(221, 341);
            this.upFldGrp.TabIndex = 0;
            // 
            // ugbGroupFld
            // 
            this.ugbGroupFld.Controls.Add(this.uebFldGrp);
            this.ugbGroupFld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbGroupFld.Location = new System.Drawing.Point(0, 0);
            this.ugbGroupFld.Name = "ugbGroupFld";
            this.ugbGroupFld.Size = new System.Drawing.Size(221, 341);
            this.ugbGroupFld.TabIndex = 0;
            this.ugbGroupFld.Text = "Поля для відображення";
            // 
            // uebFldGrp
            // 
            this.uebFldGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uebFldGrp.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebFldGrp.Location = new System.Drawing.Point(3, 16);
            this.uebFldGrp.Name = "uebFldGrp";
            this.uebFldGrp.ShowDefaultContextMenu = false;
            this.uebFldGrp.Size = new System.Drawing.Size(215, 322);
            this.uebFldGrp.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebFldGrp.TabIndex = 4;
            this.uebFldGrp.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2000;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AutoScroll = true;
            this.ultraTabPageControl3.Controls.Add(this.pToolsBrdSymb);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(705, 345);
            // 
            // pToolsBrdSymb
            // 
            this.pToolsBrdSymb.Controls.Add(this.ugBoardTools);
            this.pToolsBrdSymb.Dock = System.Windows.Forms.DockStyle.Left;
            this.pToolsBrdSymb.Location = new System.Drawing.Point(0, 0);
            this.pToolsBrdSymb.Name = "pToolsBrdSymb";
            this.pToolsBrdSymb.Size = new System.Drawing.Size(574, 345);
            this.pToolsBrdSymb.TabIndex = 9;
            this.pToolsBrdSymb.Text = "Умовні позначення/кольрова гамма";
            // 
            // ugBoardTools
            // 
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugBoardTools.DisplayLayout.Appearance = appearance35;
            this.ugBoardTools.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugBoardTools.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.ugBoardTools.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBoardTools.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.ugBoardTools.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugBoardTools.DisplayLayout.GroupByBox.Hidden = true;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBoardTools.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.ugBoardTools.DisplayLayout.MaxColScrollRegions = 1;
            this.ugBoardTools.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugBoardTools.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugBoardTools.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.ugBoardTools.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugBoardTools.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.ugBoardTools.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugBoardTools.DisplayLayout.Override.CellAppearance = appearance42;
            this.ugBoardTools.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugBoardTools.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.ugBoardTools.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.ugBoardTools.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.ugBoardTools.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugBoardTools.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugBoardTools.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugBoardTools.DisplayLayout.Override.MaxSelectedRows = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.ugBoardTools.DisplayLayout.Override.RowAppearance = appearance45;
            this.ugBoardTools.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugBoardTools.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugBoardTools.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugBoardTools.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.ugBoardTools.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugBoardTools.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugBoardTools.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugBoardTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugBoardTools.Location = new System.Drawing.Point(3, 16);
            this.ugBoardTools.Name = "ugBoardTools";
            this.ugBoardTools.Size = new System.Drawing.Size(568, 326);
            this.ugBoardTools.TabIndex = 8;
            this.ugBoardTools.Text = "ultraGrid1";
            // 
            // upMenu
            // 
            this.upMenu.ClientArea.Controls.Add(this.uebSchemes);
            this.upMenu.ClientArea.Controls.Add(this.ulMenu);
            this.upMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.upMenu.Location = new System.Drawing.Point(0, 0);
            this.upMenu.Name = "upMenu";
            this.upMenu.Size = new System.Drawing.Size(83, 437);
            this.upMenu.TabIndex = 0;
            // 
            // uebSchemes
            // 
            this.uebSchemes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uebSchemes.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebSchemes.Location = new System.Drawing.Point(0, 22);
            this.uebSchemes.Name = "uebSchemes";
            this.uebSchemes.ShowDefaultContextMenu = false;
            this.uebSchemes.Size = new System.Drawing.Size(83, 415);
            this.uebSchemes.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebSchemes.TabIndex = 3;
            this.uebSchemes.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // ulMenu
            // 
            appearance47.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance47.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance47.FontData.SizeInPoints = 10F;
            this.ulMenu.Appearance = appearance47;
            this.ulMenu.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ulMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulMenu.Location = new System.Drawing.Point(0, 0);
            this.ulMenu.Name = "ulMenu";
            this.ulMenu.Size = new System.Drawing.Size(83, 22);
            this.ulMenu.TabIndex = 2;
            this.ulMenu.Text = "Документ";
            this.ulMenu.UseAppStyling = false;
            this.ulMenu.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(83, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 437);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pBorder
            // 
            this.pBorder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pBorder.Controls.Add(this.pPaper);
            this.pBorder.Controls.Add(this.ulTools);
            this.pBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBorder.Location = new System.Drawing.Point(86, 0);
            this.pBorder.Name = "pBorder";
            this.pBorder.Size = new System.Drawing.Size(725, 437);
            this.pBorder.TabIndex = 2;
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.Controls.Add(this.utcTools);
            this.pPaper.Controls.Add(this.upName);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(0, 22);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.pPaper.Size = new System.Drawing.Size(725, 415);
            this.pPaper.TabIndex = 4;
            // 
            // utcTools
            // 
            this.utcTools.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcTools.Controls.Add(this.ultraTabPageControl1);
            this.utcTools.Controls.Add(this.ultraTabPageControl3);
            this.utcTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcTools.Location = new System.Drawing.Point(10, 60);
            this.utcTools.Name = "utcTools";
            this.utcTools.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcTools.Size = new System.Drawing.Size(705, 345);
            this.utcTools.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utcTools.TabIndex = 4;
            ultraTab1.Key = "1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Налаштування реєстрів";
            ultraTab2.Key = "6";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Налаштування табелю";
            this.utcTools.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(705, 345);
            // 
            // upName
            // 
            this.upName.ClientArea.Controls.Add(this.uteName);
            this.upName.ClientArea.Controls.Add(this.ulName);
            this.upName.ClientArea.Controls.Add(this.ulName2);
            this.upName.ClientArea.Controls.Add(this.utHandBookTextEditor);
            this.upName.Dock = System.Windows.Forms.DockStyle.Top;
            this.upName.Location = new System.Drawing.Point(10, 0);
            this.upName.Name = "upName";
            this.upName.Size = new System.Drawing.Size(705, 60);
            this.upName.TabIndex = 3;
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(191, 8);
            this.uteName.MaxLength = 50;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(475, 21);
            this.uteName.TabIndex = 8;
            this.uteName.Text = "ultraTextEditor2";
            // 
            // ulName
            // 
            this.ulName.AutoSize = true;
            this.ulName.Location = new System.Drawing.Point(5, 14);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(86, 14);
            this.ulName.TabIndex = 7;
            this.ulName.Text = "Найменування:";
            // 
            // ulName2
            // 
            this.ulName2.AutoSize = true;
            this.ulName2.Location = new System.Drawing.Point(5, 34);
            this.ulName2.Name = "ulName2";
            this.ulName2.Size = new System.Drawing.Size(68, 14);
            this.ulName2.TabIndex = 9;
            this.ulName2.Text = "Вид оплати:";
            this.ulName2.Visible = false;
            // 
            // utHandBookTextEditor
            // 
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton1.Text = "...";
            this.utHandBookTextEditor.ButtonsRight.Add(editorButton1);
            this.utHandBookTextEditor.Location = new System.Drawing.Point(191, 34);
            this.utHandBookTextEditor.Name = "utHandBookTextEditor";
            this.utHandBookTextEditor.ReadOnly = true;
            this.utHandBookTextEditor.Size = new System.Drawing.Size(475, 21);
            this.utHandBookTextEditor.TabIndex = 10;
            this.utHandBookTextEditor.Visible = false;
            this.utHandBookTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txt_EditorButtonClick);
            // 
            // ulTools
            // 
            appearance48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance48.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance48.FontData.SizeInPoints = 10F;
            this.ulTools.Appearance = appearance48;
            this.ulTools.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ulTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulTools.Location = new System.Drawing.Point(0, 0);
            this.ulTools.Name = "ulTools";
            this.ulTools.Size = new System.Drawing.Size(725, 22);
            this.ulTools.TabIndex = 3;
            this.ulTools.Text = "Налаштування";
            this.ulTools.UseAppStyling = false;
            // 
            // View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pBorder);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.upMenu);
            this.Name = "View";
            this.Size = new System.Drawing.Size(811, 437);
            this.Load += new System.EventHandler(this.View_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.upToolsReestr.ClientArea.ResumeLayout(false);
            this.upToolsReestr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFldView)).EndInit();
            this.ugbFldView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFldView)).EndInit();
            this.upUpDown.ClientArea.ResumeLayout(false);
            this.upUpDown.ResumeLayout(false);
            this.upFldTools.ClientArea.ResumeLayout(false);
            this.upFldTools.ResumeLayout(false);
            this.upFldGrp.ClientArea.ResumeLayout(false);
            this.upFldGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbGroupFld)).EndInit();
            this.ugbGroupFld.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebFldGrp)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pToolsBrdSymb)).EndInit();
            this.pToolsBrdSymb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugBoardTools)).EndInit();
            this.upMenu.ClientArea.ResumeLayout(false);
            this.upMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebSchemes)).EndInit();
            this.pBorder.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcTools)).EndInit();
            this.utcTools.ResumeLayout(false);
            this.upName.ClientArea.ResumeLayout(false);
            this.upName.ClientArea.PerformLayout();
            this.upName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utHandBookTextEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upMenu;
        private Infragistics.Win.Misc.UltraLabel ulMenu;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebSchemes;
        private System.Windows.Forms.Panel pBorder;
        private System.Windows.Forms.Panel pPaper;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcTools;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel upFldGrp;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebFldGrp;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel upName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.Misc.UltraLabel ulName2;
        private Infragistics.Win.Misc.UltraLabel ulTools;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBoardTools;
        private Infragistics.Win.Misc.UltraPanel upToolsReestr;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter4;
        private Infragistics.Win.Misc.UltraPanel upFldTools;
        private Infragistics.Win.Misc.UltraGroupBox ugbGroupFld;
        private Infragistics.Win.Misc.UltraButton ubDelFld;
        private Infragistics.Win.Misc.UltraButton ubAddFld;
        private Infragistics.Win.Misc.UltraGroupBox pToolsBrdSymb;
        private Infragistics.Win.Misc.UltraButton ubMoveUp;
        private Infragistics.Win.Misc.UltraButton ubAutoVo;
        private Infragistics.Win.Misc.UltraButton ubMoveDown;
        private Infragistics.Win.Misc.UltraButton ubAltVal;
        private Infragistics.Win.Misc.UltraPanel upUpDown;
        private Infragistics.Win.Misc.UltraGroupBox ugbFldView;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFldView;
        private Infragistics.Win.Misc.UltraButton ubFixed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utHandBookTextEditor;
        private Infragistics.Win.UltraWinEditors.EditorButton ebtnHandBookChoise;
    }
}
