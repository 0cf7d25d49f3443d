namespace EvreTix.Adm.Cert
{
	partial class FormCertEmailsWarning
	{
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPENAME", 0);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.uceDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utbGetCert = new Infragistics.Win.Misc.UltraButton();
            this.utbContinue = new Infragistics.Win.Misc.UltraButton();
            this.ugCerts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uceDontShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCerts)).BeginInit();
            this.SuspendLayout();
            // 
            // uceDontShow
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.uceDontShow.Appearance = appearance5;
            this.uceDontShow.AutoSize = true;
            this.uceDontShow.BackColor = System.Drawing.Color.Transparent;
            this.uceDontShow.BackColorInternal = System.Drawing.Color.Transparent;
            this.uceDontShow.Location = new System.Drawing.Point(22, 382);
            this.uceDontShow.Name = "uceDontShow";
            this.uceDontShow.Size = new System.Drawing.Size(230, 17);
            this.uceDontShow.TabIndex = 15;
            this.uceDontShow.Text = "Більше не показувати це повідомлення";
            this.uceDontShow.UseAppStyling = false;
            // 
            // utbGetCert
            // 
            this.utbGetCert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.ImageBackground = global::EvreTix.Properties.Resources.BannerGetCertsBtn;
            this.utbGetCert.Appearance = appearance7;
            this.utbGetCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.utbGetCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.utbGetCert.HotTrackAppearance = appearance3;
            this.utbGetCert.Location = new System.Drawing.Point(265, 369);
            this.utbGetCert.Name = "utbGetCert";
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.utbGetCert.PressedAppearance = appearance4;
            this.utbGetCert.ShowFocusRect = false;
            this.utbGetCert.ShowOutline = false;
            this.utbGetCert.Size = new System.Drawing.Size(228, 43);
            this.utbGetCert.TabIndex = 16;
            this.utbGetCert.UseAppStyling = false;
            this.utbGetCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbGetCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // utbContinue
            // 
            this.utbContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.ImageBackground = global::EvreTix.Properties.Resources.BannerContinueBtn;
            this.utbContinue.Appearance = appearance2;
            this.utbContinue.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.utbContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.utbContinue.HotTrackAppearance = appearance6;
            this.utbContinue.Location = new System.Drawing.Point(509, 369);
            this.utbContinue.Name = "utbContinue";
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.utbContinue.PressedAppearance = appearance8;
            this.utbContinue.ShowFocusRect = false;
            this.utbContinue.ShowOutline = false;
            this.utbContinue.Size = new System.Drawing.Size(228, 43);
            this.utbContinue.TabIndex = 17;
            this.utbContinue.UseAppStyling = false;
            this.utbContinue.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbContinue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ugCerts
            // 
            this.ugCerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCerts.DisplayLayout.Appearance = appearance10;
            this.ugCerts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "ЄДРПОУ/ІПН";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Tag = true;
            ultraGridColumn1.Width = 93;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.Caption = "ПІБ/Найменування";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Tag = true;
            ultraGridColumn2.Width = 149;
            ultraGridColumn3.Header.Caption = "Призначення";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 99;
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.ForeColor = System.Drawing.Color.Red;
            ultraGridColumn4.CellAppearance = appearance30;
            ultraGridColumn4.Header.Caption = "Електронна пошта";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Tag = true;
            ultraGridColumn4.Width = 221;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.Header.Caption = "Тип";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Width = 130;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn6});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugCerts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugCerts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.ugCerts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.GroupByBox.Hidden = true;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.ugCerts.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCerts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCerts.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCerts.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ugCerts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCerts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCerts.DisplayLayout.Override.CellAppearance = appearance33;
            this.ugCerts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCerts.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance23.TextHAlignAsString = "Left";
            this.ugCerts.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ugCerts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCerts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ugCerts.DisplayLayout.Override.RowAppearance = appearance24;
            this.ugCerts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCerts.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.ugCerts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCerts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCerts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugCerts.Location = new System.Drawing.Point(22, 179);
            this.ugCerts.Name = "ugCerts";
            this.ugCerts.Size = new System.Drawing.Size(720, 116);
            this.ugCerts.TabIndex = 1;
            this.ugCerts.Text = "ultraGrid1";
            // 
            // FormCertEmailsWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::EvreTix.Properties.Resources.BannerBadCertEmailsWarning;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(762, 432);
            this.Controls.Add(this.ugCerts);
            this.Controls.Add(this.utbContinue);
            this.Controls.Add(this.utbGetCert);
            this.Controls.Add(this.uceDontShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCertEmailsWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCertEmailsWarning";
            ((System.ComponentModel.ISupportInitialize)(this.uceDontShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCerts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDontShow;
        private Infragistics.Win.Misc.UltraButton utbGetCert;
        private Infragistics.Win.Misc.UltraButton utbContinue;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCerts;
    }
}
