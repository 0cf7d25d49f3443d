namespace ZvitCorpGUI.Consolidate
{
    partial class FormSelectTmpl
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CPID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TMPL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME", -1, null, 878964172, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 878964172, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTCONSDATE");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 878964172);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.ulgTmpls = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ubtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ulgTmpls)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulgTmpls
            // 
            this.ulgTmpls.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn8.Header.Caption = "Шаблон";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn8.Width = 28;
            ultraGridColumn10.Header.Caption = "Код групи";
            ultraGridColumn10.MaxWidth = 120;
            ultraGridColumn10.MinWidth = 60;
            ultraGridColumn10.Width = 78;
            ultraGridColumn11.Header.Caption = "Найменування";
            ultraGridColumn11.MinWidth = 120;
            ultraGridColumn11.Width = 474;
            ultraGridColumn12.Header.Caption = "Дата";
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridColumn12.Width = 46;
            ultraGridColumn13.Header.Caption = "Дата консолідації";
            ultraGridColumn13.Header.VisiblePosition = 6;
            ultraGridColumn13.Width = 45;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn14,
            ultraGridColumn8,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridGroup1.Header.Caption = "Шаблон запиту";
            ((Infragistics.Shared.KeyedSubObjectBase)(ultraGridGroup1)).Key = "Звіт";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
            this.ulgTmpls.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ulgTmpls.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulgTmpls.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.GroupByBox.Prompt = " Перетягніть заголовок сюди, щоб згрупувати";
            this.ulgTmpls.DisplayLayout.MaxRowScrollRegions = 1;
            this.ulgTmpls.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgTmpls.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ulgTmpls.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ulgTmpls.DisplayLayout.Override.RowAppearance = appearance24;
            this.ulgTmpls.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ulgTmpls.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ulgTmpls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgTmpls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulgTmpls.Location = new System.Drawing.Point(0, 0);
            this.ulgTmpls.Name = "ulgTmpls";
            this.ulgTmpls.Size = new System.Drawing.Size(569, 279);
            this.ulgTmpls.TabIndex = 7;
            this.ulgTmpls.Text = "ultraGrid1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ubtnSelect);
            this.panel1.Controls.Add(this.ubtnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 279);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 48);
            this.panel1.TabIndex = 9;
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.AutoWidthInLayoutControl = true;
            this.ubtnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnSelect.Location = new System.Drawing.Point(401, 13);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.Size = new System.Drawing.Size(75, 23);
            this.ubtnSelect.TabIndex = 6;
            this.ubtnSelect.Text = "Вибрати";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(482, 13);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 12;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // FormSelectTmpl
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 327);
            this.Controls.Add(this.ulgTmpls);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormSelectTmpl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Шаблони запитів на консолідацію";
            ((System.ComponentModel.ISupportInitialize)(this.ulgTmpls)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgTmpls;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton ubtnSelect;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    }
}
