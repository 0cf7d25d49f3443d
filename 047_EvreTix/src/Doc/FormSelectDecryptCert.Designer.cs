namespace EvreTix.Doc
{
    partial class FormSelectDecryptCert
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand resources = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridModel", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn resources2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Row");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Edrpou");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Level");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateBeg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateEnd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Issuer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UseToken");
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
            this.grCerts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbIgnoreCurrentFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grCerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridModelBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIgnoreCurrentFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // grCerts
            // 
            this.grCerts.DataSource = this.gridModelBindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grCerts.DisplayLayout.Appearance = appearance1;
            resources2.Header.VisiblePosition = 0;
            resources2.Hidden = true;
            resources2.Width = 52;
            ultraGridColumn.Header.Caption = "";
            ultraGridColumn.Header.VisiblePosition = 1;
            ultraGridColumn.Width = 115;
            ultraGridColumn1.Header.Caption = "ЄДРПОУ/ДРФО";
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.Width = 67;
            ultraGridColumn2.Header.Caption = "Власник";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 115;
            ultraGridColumn3.Header.Caption = "Тип";
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Width = 115;
            ultraGridColumn4.Header.Caption = "Початок дії";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Width = 82;
            ultraGridColumn5.Header.Caption = "Закінчення дії";
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Width = 82;
            ultraGridColumn6.Header.Caption = "Видавець";
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.Width = 115;
            ultraGridColumn7.Header.Caption = "Захищенний носій";
            ultraGridColumn7.Header.VisiblePosition = 8;
            ultraGridColumn7.Width = 91;
            resources.Columns.AddRange(new object[] {
            resources2,
            ultraGridColumn,
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.grCerts.DisplayLayout.BandsSerializer.Add(resources);
            this.grCerts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grCerts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grCerts.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grCerts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grCerts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grCerts.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grCerts.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grCerts.DisplayLayout.MaxColScrollRegions = 1;
            this.grCerts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grCerts.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grCerts.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grCerts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grCerts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grCerts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grCerts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grCerts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grCerts.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grCerts.DisplayLayout.Override.CellAppearance = appearance8;
            this.grCerts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grCerts.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grCerts.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grCerts.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grCerts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grCerts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grCerts.DisplayLayout.Override.RowAppearance = appearance11;
            this.grCerts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grCerts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grCerts.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grCerts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grCerts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grCerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grCerts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grCerts.Location = new System.Drawing.Point(8, 51);
            this.grCerts.Name = "grCerts";
            this.grCerts.Size = new System.Drawing.Size(919, 357);
            this.grCerts.TabIndex = 0;
            this.grCerts.Text = "ultraGrid1";
            // 
            // gridModelBindingSource
            // 
            this.gridModelBindingSource.DataSource = typeof(EvreTix.Doc.FormSelectDecryptCert.GridModel);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbIgnoreCurrentFiles);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 408);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(919, 34);
            this.panel1.TabIndex = 1;
            // 
            // cbIgnoreCurrentFiles
            // 
            this.cbIgnoreCurrentFiles.Location = new System.Drawing.Point(0, 8);
            this.cbIgnoreCurrentFiles.Name = "cbIgnoreCurrentFiles";
            this.cbIgnoreCurrentFiles.Size = new System.Drawing.Size(296, 20);
            this.cbIgnoreCurrentFiles.TabIndex = 1;
            this.cbIgnoreCurrentFiles.Text = "Не показувати протягом сеансу";
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Location = new System.Drawing.Point(840, 8);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "Далі";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(0, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(919, 43);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Наявні повідомлення, що зашифровані на сертифікати з наведеного переліку.\r\nОберіть" +
    " необхідний сертифікат для виконання прийому пошти та натисніть \"Далі\".";
            // 
            // FormSelectDecryptCert
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 450);
            this.Controls.Add(this.grCerts);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FormSelectDecryptCert";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Сертифікати шифрування";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectDecryptCert_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grCerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridModelBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbIgnoreCurrentFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid grCerts;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.BindingSource gridModelBindingSource;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIgnoreCurrentFiles;
    }
}
