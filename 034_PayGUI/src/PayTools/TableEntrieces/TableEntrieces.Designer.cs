namespace PayGUI.PayTools.TableEntrieces
{
    partial class TableEntrieces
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
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugVo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulVoTE = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.utPart = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ulPart = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utPart)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugVo);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulVoTE);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(93, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(550, 476);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ugVo
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugVo.DisplayLayout.Appearance = appearance1;
            this.ugVo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugVo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugVo.DisplayLayout.MaxColScrollRegions = 1;
            this.ugVo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugVo.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugVo.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugVo.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugVo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugVo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugVo.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugVo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugVo.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugVo.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugVo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugVo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugVo.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugVo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugVo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugVo.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugVo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugVo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugVo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugVo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugVo.Location = new System.Drawing.Point(0, 22);
            this.ugVo.Name = "ugVo";
            this.ugVo.Size = new System.Drawing.Size(550, 454);
            this.ugVo.TabIndex = 1;
            this.ugVo.Text = "Види оплат";
            this.ugVo.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugVo_CellChange);
            // 
            // ulVoTE
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance13.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance13.FontData.SizeInPoints = 10F;
            this.ulVoTE.Appearance = appearance13;
            this.ulVoTE.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulVoTE.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulVoTE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulVoTE.Location = new System.Drawing.Point(0, 0);
            this.ulVoTE.Name = "ulVoTE";
            this.ulVoTE.Size = new System.Drawing.Size(550, 22);
            this.ulVoTE.TabIndex = 0;
            this.ulVoTE.Text = "  Види оплат";
            this.ulVoTE.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(90, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 476);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.utPart);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulPart);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(90, 476);
            this.ultraPanel2.TabIndex = 2;
            // 
            // utPart
            // 
            this.utPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utPart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utPart.LeftImagesSize = new System.Drawing.Size(24, 24);
            this.utPart.Location = new System.Drawing.Point(0, 22);
            this.utPart.Name = "utPart";
            this.utPart.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance14.ForeColor = System.Drawing.Color.Black;
            override1.SelectedNodeAppearance = appearance14;
            this.utPart.Override = override1;
            this.utPart.RightImagesSize = new System.Drawing.Size(24, 24);
            this.utPart.Size = new System.Drawing.Size(90, 454);
            this.utPart.TabIndex = 1;
            this.utPart.UseAppStyling = false;
            this.utPart.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.utPart.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utPart_AfterActivate);
            // 
            // ulPart
            // 
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance15.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance15.FontData.SizeInPoints = 10F;
            this.ulPart.Appearance = appearance15;
            this.ulPart.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulPart.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulPart.Location = new System.Drawing.Point(0, 0);
            this.ulPart.Name = "ulPart";
            this.ulPart.Size = new System.Drawing.Size(90, 22);
            this.ulPart.TabIndex = 0;
            this.ulPart.Text = "  Розділи";
            this.ulPart.UseAppStyling = false;
            // 
            // TableEntrieces
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "TableEntrieces";
            this.Size = new System.Drawing.Size(643, 476);
            this.Load += new System.EventHandler(this.TableEntrieces_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utPart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugVo;
        private Infragistics.Win.Misc.UltraLabel ulVoTE;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinTree.UltraTree utPart;
        private Infragistics.Win.Misc.UltraLabel ulPart;
    }
}
