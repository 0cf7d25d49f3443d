namespace EvreTix.Doc
{
    partial class UCGovQryAccounting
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data1");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data2");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data3");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGovQryAccounting));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.btRefresh = new System.Windows.Forms.ToolStripButton();
            this.lblLastDate = new System.Windows.Forms.ToolStripLabel();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.lvPayType = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblReqTypes = new ZvitClientInterface.ZvitColorLabel();
            this.lvTaxInsp = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.FilterPayment = new EvreTix.UserControls.UCUltraListViewFitler();
            this.FilterODPS = new EvreTix.UserControls.UCUltraListViewFitler();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.zvitClrPnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPayType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvTaxInsp)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ugData);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(227, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 475);
            this.panel1.TabIndex = 23;
            // 
            // ugData
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugData.DisplayLayout.Appearance = appearance1;
            this.ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.BackColor = System.Drawing.Color.White;
            ultraGridColumn1.Header.Appearance = appearance2;
            ultraGridColumn1.Header.Caption = "Назва податку/збору";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MinWidth = 160;
            ultraGridColumn1.Width = 160;
            appearance3.BackColor = System.Drawing.Color.FromArgb(244, 249, 253);
            ultraGridColumn2.Header.Appearance = appearance3;
            ultraGridColumn2.Header.Caption = "Реквізити";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 136;
            appearance4.BackColor = System.Drawing.Color.White;
            ultraGridColumn3.Header.Appearance = appearance4;
            ultraGridColumn3.Header.Caption = "Показники";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 136;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ugData.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.ugData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugData.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugData.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugData.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.ugData.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugData.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy;
            this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ugData.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(202, 219, 234);
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugData.DisplayLayout.Override.CellAppearance = appearance11;
            this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugData.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ugData.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(202, 219, 234);
            appearance13.FontData.BoldAsString = "True";
            this.ugData.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(202, 219, 234);
            this.ugData.DisplayLayout.Override.RowAppearance = appearance14;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ugData.DisplayLayout.Override.RowSpacingAfter = 8;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugData.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugData.DisplayLayout.SelectionOverlayBorderColor = System.Drawing.Color.FromArgb(244, 249, 253);
            this.ugData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugData.Location = new System.Drawing.Point(0, 0);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(434, 475);
            this.ugData.TabIndex = 16;
            this.ugData.Text = "ultraGrid1";
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.tsLblPer,
            this.tsComboYear,
            this.btRefresh,
            this.lblLastDate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(434, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(23, 22);
            this.tsLblPer.Text = "Рік";
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 25);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
            // 
            // btRefresh
            // 
            this.btRefresh.AutoToolTip = false;
            this.btRefresh.BackColor = System.Drawing.Color.FromArgb(0, 142, 69);
            this.btRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btRefresh.ForeColor = System.Drawing.Color.White;
            this.btRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btRefresh.Image")));
            this.btRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btRefresh.Margin = new System.Windows.Forms.Padding(32, 1, 0, 2);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(84, 22);
            this.btRefresh.Text = "Оновити дані";
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // lblLastDate
            // 
            this.lblLastDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblLastDate.Name = "lblLastDate";
            this.lblLastDate.Size = new System.Drawing.Size(75, 22);
            this.lblLastDate.Text = "Відсутні дані";
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.Controls.Add(this.FilterPayment);
            this.zvitClrPnlLeft.Controls.Add(this.FilterODPS);
            this.zvitClrPnlLeft.Controls.Add(this.lvPayType);
            this.zvitClrPnlLeft.Controls.Add(this.lblReqTypes);
            this.zvitClrPnlLeft.Controls.Add(this.lvTaxInsp);
            this.zvitClrPnlLeft.Controls.Add(this.ultraLabel1);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(227, 475);
            this.zvitClrPnlLeft.TabIndex = 22;
            // 
            // lvPayType
            // 
            this.lvPayType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvPayType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPayType.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvPayType.ItemSettings.HideSelection = false;
            this.lvPayType.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPayType.Location = new System.Drawing.Point(6, 221);
            this.lvPayType.Name = "lvPayType";
            this.lvPayType.Size = new System.Drawing.Size(215, 248);
            this.lvPayType.TabIndex = 4;
            this.lvPayType.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvPayType.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            this.lvPayType.ViewSettingsList.MultiColumn = false;
            this.lvPayType.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvPayType_ItemActivated);
            // 
            // lblReqTypes
            // 
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.TextVAlignAsString = "Middle";
            this.lblReqTypes.Appearance = appearance16;
            this.lblReqTypes.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblReqTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblReqTypes.Location = new System.Drawing.Point(6, 193);
            this.lblReqTypes.Name = "lblReqTypes";
            this.lblReqTypes.Size = new System.Drawing.Size(215, 28);
            this.lblReqTypes.TabIndex = 3;
            this.lblReqTypes.Text = "Вид платежу:";
            this.lblReqTypes.UseAppStyling = false;
            // 
            // lvTaxInsp
            // 
            this.lvTaxInsp.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvTaxInsp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvTaxInsp.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvTaxInsp.ItemSettings.HideSelection = false;
            this.lvTaxInsp.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvTaxInsp.Location = new System.Drawing.Point(6, 34);
            this.lvTaxInsp.Name = "lvTaxInsp";
            this.lvTaxInsp.Size = new System.Drawing.Size(215, 159);
            this.lvTaxInsp.TabIndex = 2;
            this.lvTaxInsp.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvTaxInsp.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            this.lvTaxInsp.ViewSettingsList.MultiColumn = false;
            this.lvTaxInsp.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvTaxInsp_ItemActivated);
            // 
            // ultraLabel1
            // 
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance17;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(215, 28);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Назва ОДПС:";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // FilterPayment
            // 
            this.FilterPayment.CaseSensitive = false;
            this.FilterPayment.Location = new System.Drawing.Point(104, 199);
            this.FilterPayment.Name = "FilterPayment";
            this.FilterPayment.Size = new System.Drawing.Size(114, 21);
            this.FilterPayment.TabIndex = 5;
            // 
            // FilterODPS
            // 
            this.FilterODPS.CaseSensitive = false;
            this.FilterODPS.Location = new System.Drawing.Point(104, 9);
            this.FilterODPS.Name = "FilterODPS";
            this.FilterODPS.Size = new System.Drawing.Size(114, 21);
            this.FilterODPS.TabIndex = 5;
            // 
            // UCGovQryAccounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitClrPnlLeft);
            this.Name = "UCGovQryAccounting";
            this.Size = new System.Drawing.Size(661, 475);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.zvitClrPnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvPayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvTaxInsp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private Infragistics.Win.UltraWinListView.UltraListView lvPayType;
        private ZvitClientInterface.ZvitColorLabel lblReqTypes;
        private Infragistics.Win.UltraWinListView.UltraListView lvTaxInsp;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.ToolStripButton btRefresh;
        private System.Windows.Forms.ToolStripLabel lblLastDate;
        private EvreTix.UserControls.UCUltraListViewFitler FilterPayment;
        private EvreTix.UserControls.UCUltraListViewFitler FilterODPS;
    }
}
