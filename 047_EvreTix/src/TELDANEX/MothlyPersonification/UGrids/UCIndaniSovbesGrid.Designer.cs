namespace EvreTix.TELDANEX.MothlyPersonification.UGrids {
    partial class UCIndaniSovbesGrid {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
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
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            this.SuspendLayout();
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance1;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(699, 453);
            this.uGridDocTable.TabIndex = 4;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_CellChange);
            // 
            // UCIndaniSovbesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Name = "UCIndaniSovbesGrid";
            this.Size = new System.Drawing.Size(699, 453);
            this.Load += new System.EventHandler(this.UCIndaniSovbesGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZvitClientInterface.InputGrid uGridDocTable;
    }
}
