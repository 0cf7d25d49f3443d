namespace PayGUI.PayTools.Export
{
    partial class UCFieldChoice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFieldChoice));
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.upToolsReestr = new Infragistics.Win.Misc.UltraPanel();
            this.ugbFldView = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugFldView = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upUpDown = new Infragistics.Win.Misc.UltraPanel();
            this.ubMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.ubMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.upFldTools = new Infragistics.Win.Misc.UltraPanel();
            this.ubDelFld = new Infragistics.Win.Misc.UltraButton();
            this.ubAddFld = new Infragistics.Win.Misc.UltraButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.upFldGrp = new Infragistics.Win.Misc.UltraPanel();
            this.ugbGroupFld = new Infragistics.Win.Misc.UltraGroupBox();
            this.uebFldGrp = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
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
            this.SuspendLayout();
            // 
            // upToolsReestr
            // 
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.upToolsReestr.Appearance = appearance1;
            this.upToolsReestr.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // upToolsReestr.ClientArea
            // 
            this.upToolsReestr.ClientArea.Controls.Add(this.ugbFldView);
            this.upToolsReestr.ClientArea.Controls.Add(this.upUpDown);
            this.upToolsReestr.ClientArea.Controls.Add(this.splitter4);
            this.upToolsReestr.ClientArea.Controls.Add(this.upFldTools);
            this.upToolsReestr.ClientArea.Controls.Add(this.splitter2);
            this.upToolsReestr.ClientArea.Controls.Add(this.upFldGrp);
            this.upToolsReestr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upToolsReestr.Location = new System.Drawing.Point(0, 0);
            this.upToolsReestr.Name = "upToolsReestr";
            this.upToolsReestr.Size = new System.Drawing.Size(710, 370);
            this.upToolsReestr.TabIndex = 2;
            // 
            // ugbFldView
            // 
            this.ugbFldView.Controls.Add(this.ugFldView);
            this.ugbFldView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbFldView.Location = new System.Drawing.Point(255, 0);
            this.ugbFldView.Name = "ugbFldView";
            this.ugbFldView.Size = new System.Drawing.Size(417, 366);
            this.ugbFldView.TabIndex = 6;
            this.ugbFldView.Text = "Поля, що будуть відображатися";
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
            appearance7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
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
            this.ugFldView.Size = new System.Drawing.Size(411, 347);
            this.ugFldView.TabIndex = 9;
            this.ugFldView.Text = "ultraGrid1";
            // 
            // upUpDown
            // 
            // 
            // upUpDown.ClientArea
            // 
            this.upUpDown.ClientArea.Controls.Add(this.ubMoveUp);
            this.upUpDown.ClientArea.Controls.Add(this.ubMoveDown);
            this.upUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.upUpDown.Location = new System.Drawing.Point(672, 0);
            this.upUpDown.MinimumSize = new System.Drawing.Size(34, 0);
            this.upUpDown.Name = "upUpDown";
            this.upUpDown.Size = new System.Drawing.Size(34, 366);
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
            this.ubMoveUp.Location = new System.Drawing.Point(1, 3);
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
            this.ubMoveDown.Location = new System.Drawing.Point(1, 41);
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
            this.splitter4.Location = new System.Drawing.Point(252, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 366);
            this.splitter4.TabIndex = 3;
            this.splitter4.TabStop = false;
            // 
            // upFldTools
            // 
            // 
            // upFldTools.ClientArea
            // 
            this.upFldTools.ClientArea.Controls.Add(this.ubDelFld);
            this.upFldTools.ClientArea.Controls.Add(this.ubAddFld);
            this.upFldTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.upFldTools.Location = new System.Drawing.Point(218, 0);
            this.upFldTools.MinimumSize = new System.Drawing.Size(34, 0);
            this.upFldTools.Name = "upFldTools";
            this.upFldTools.Size = new System.Drawing.Size(34, 366);
            this.upFldTools.TabIndex = 2;
            // 
            // ubDelFld
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.Image = resources.GetObject("appearance20.Image");
            appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubDelFld.Appearance = appearance20;
            this.ubDelFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance21.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubDelFld.HotTrackAppearance = appearance21;
            this.ubDelFld.ImageSize = new System.Drawing.Size(24, 24);
            this.ubDelFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubDelFld.Location = new System.Drawing.Point(1, 41);
            this.ubDelFld.Name = "ubDelFld";
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance22.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubDelFld.PressedAppearance = appearance22;
            this.ubDelFld.Size = new System.Drawing.Size(32, 32);
            this.ubDelFld.TabIndex = 34;
            this.ubDelFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubAddFld
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance23.Image = resources.GetObject("appearance23.Image");
            appearance23.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.Appearance = appearance23;
            this.ubAddFld.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance24.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.HotTrackAppearance = appearance24;
            this.ubAddFld.ImageSize = new System.Drawing.Size(24, 24);
            this.ubAddFld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubAddFld.Location = new System.Drawing.Point(1, 3);
            this.ubAddFld.Name = "ubAddFld";
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ubAddFld.PressedAppearance = appearance25;
            this.ubAddFld.Size = new System.Drawing.Size(32, 32);
            this.ubAddFld.TabIndex = 33;
            this.ubAddFld.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(215, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 366);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // upFldGrp
            // 
            // 
            // upFldGrp.ClientArea
            // 
            this.upFldGrp.ClientArea.Controls.Add(this.ugbGroupFld);
            this.upFldGrp.Dock = System.Windows.Forms.DockStyle.Left;
            this.upFldGrp.Location = new System.Drawing.Point(0, 0);
            this.upFldGrp.Name = "upFldGrp";
            this.upFldGrp.Size = new System.Drawing.Size(215, 366);
            this.upFldGrp.TabIndex = 0;
            // 
            // ugbGroupFld
            // 
            this.ugbGroupFld.Controls.Add(this.uebFldGrp);
            this.ugbGroupFld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbGroupFld.Location = new System.Drawing.Point(0, 0);
            this.ugbGroupFld.Name = "ugbGroupFld";
            this.ugbGroupFld.Size = new System.Drawing.Size(215, 366);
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
            this.uebFldGrp.Size = new System.Drawing.Size(209, 347);
            this.uebFldGrp.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebFldGrp.TabIndex = 4;
            this.uebFldGrp.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            // 
            // UCFieldChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upToolsReestr);
            this.Name = "UCFieldChoice";
            this.Size = new System.Drawing.Size(710, 370);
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
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upToolsReestr;
        private Infragistics.Win.Misc.UltraGroupBox ugbFldView;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFldView;
        private Infragistics.Win.Misc.UltraPanel upUpDown;
        private Infragistics.Win.Misc.UltraButton ubMoveUp;
        private Infragistics.Win.Misc.UltraButton ubMoveDown;
        private System.Windows.Forms.Splitter splitter4;
        private Infragistics.Win.Misc.UltraPanel upFldTools;
        private Infragistics.Win.Misc.UltraButton ubDelFld;
        private Infragistics.Win.Misc.UltraButton ubAddFld;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.Misc.UltraPanel upFldGrp;
        private Infragistics.Win.Misc.UltraGroupBox ugbGroupFld;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebFldGrp;
    }
}
