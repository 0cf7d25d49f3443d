namespace EvreTix.EvalByUCGS
{
    partial class UCCustDecl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CustDeclar", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROVIDER_NAME");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROVIDER_EDRPOU");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DESCRIPTION");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKTZED");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNITS");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VAT_RATE");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AMOUNT_PROVIDED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AMOUNT_VAT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGCODE");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.grData = new ZvitClientInterface.InputGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFilter = new Infragistics.Win.Misc.UltraLabel();
            this.ubExportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.ubImportExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grData)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grData
            // 
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.Caption = "№ митної декларації";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn3.Format = "dd/MM/yyyy";
            ultraGridColumn3.Header.Caption = "Дата";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxWidth = 220;
            ultraGridColumn3.MinWidth = 120;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance1.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn4.CellButtonAppearance = appearance1;
            ultraGridColumn4.Header.Caption = "Постачальник";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn5.CellButtonAppearance = appearance2;
            ultraGridColumn5.Header.Caption = "Код ЄДРПОУ";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance3.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn6.CellButtonAppearance = appearance3;
            ultraGridColumn6.Header.Caption = "Опис (номенклатура) товарів";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance4.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn7.CellButtonAppearance = appearance4;
            ultraGridColumn7.Header.Caption = "Код товару згідно з УКТ ЗЕД";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance5.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn8.CellButtonAppearance = appearance5;
            ultraGridColumn8.Header.Caption = "Одиниця виміру товару";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn9.Header.Caption = "Кількість (об'єм, обсяг)";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.MaskInput = "{double:9.2}";
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn10.Header.Caption = "Ціна одиниці товару, грн";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MaskInput = "{double:9.2}";
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance6.ImageBackground = global::EvreTix.Properties.Resources.Dots;
            ultraGridColumn11.CellButtonAppearance = appearance6;
            ultraGridColumn11.Header.Caption = "Ставка ПДВ, %";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn12.Header.Caption = "Обсяг постачання, грн";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.MaskInput = "{double:9.2}";
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn13.Width = 140;
            ultraGridColumn13.Header.Caption = "Сума ПДВ, грн";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.MaskInput = "{double:9.6}";
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grData.DisplayLayout.GroupByBox.Hidden = true;
            this.grData.DisplayLayout.MaxColScrollRegions = 1;
            this.grData.DisplayLayout.MaxRowScrollRegions = 1;
            this.grData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grData.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.grData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grData.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.grData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grData.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.grData.DisplayLayout.Override.RowAppearance = appearance7;
            this.grData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grData.Location = new System.Drawing.Point(0, 44);
            this.grData.Name = "grData";
            this.grData.Size = new System.Drawing.Size(889, 846);
            this.grData.TabIndex = 1;
            this.grData.Text = "ultraGrid1";
            this.grData.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grData_AfterCellUpdate);
            this.grData.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grData_CellChange);
            this.grData.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grData_ClickCellButton);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grData);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(889, 906);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(889, 60);
            this.panel2.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.lblFilter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubExportExcel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubImportExcel, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(889, 60);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(3, 3);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(60, 14);
            this.lblFilter.TabIndex = 24;
            this.lblFilter.Text = "Період: {0}\r\nКод УКТЗЕД: {1}\r\nКонтрагент: {2}";
            // 
            // ubExportExcel
            // 
            this.ubExportExcel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubExportExcel.Appearance.Options.UseFont = true;
            this.ubExportExcel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubExportExcel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubExportExcel.Location = new System.Drawing.Point(499, 5);
            this.ubExportExcel.Name = "ubExportExcel";
            this.ubExportExcel.Size = new System.Drawing.Size(180, 33);
            this.ubExportExcel.TabIndex = 23;
            this.ubExportExcel.Text = "Експорт таблиці в Excel";
            this.ubExportExcel.Click += new System.EventHandler(this.ubExportExcel_Click);
            // 
            // ubImportExcel
            // 
            this.ubImportExcel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubImportExcel.Appearance.Options.UseFont = true;
            this.ubImportExcel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubImportExcel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubImportExcel.Location = new System.Drawing.Point(709, 5);
            this.ubImportExcel.Name = "ubImportExcel";
            this.ubImportExcel.Size = new System.Drawing.Size(180, 33);
            this.ubImportExcel.TabIndex = 22;
            this.ubImportExcel.Text = "Імпорт таблиці з Excel";
            this.ubImportExcel.Click += new System.EventHandler(this.ubImportExcel_Click);
            // 
            // UCCustDecl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCCustDecl";
            this.Size = new System.Drawing.Size(889, 906);
            ((System.ComponentModel.ISupportInitialize)(this.grData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton ubImportExcel;
        private DevExpress.XtraEditors.SimpleButton ubExportExcel;
        private ZvitClientInterface.InputGrid grData;
        private Infragistics.Win.Misc.UltraLabel lblFilter;
    }
}
