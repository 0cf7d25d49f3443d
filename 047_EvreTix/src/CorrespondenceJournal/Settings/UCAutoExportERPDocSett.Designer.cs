namespace EvreTix.CorrespondenceJournal.Settings
{
	partial class UCAutoExportERPDocSett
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
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			this.upSettings = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.uCmbDocTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.uceSetISPROStatuses = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceExportISPRO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.upBase = new Infragistics.Win.Misc.UltraPanel();
			this.utxtERPConnections = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.upSettings.ClientArea.SuspendLayout();
			this.upSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetISPROStatuses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExportISPRO)).BeginInit();
			this.upBase.ClientArea.SuspendLayout();
			this.upBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtERPConnections)).BeginInit();
			this.SuspendLayout();
			// 
			// upSettings
			// 
			// 
			// upSettings.ClientArea
			// 
			this.upSettings.ClientArea.Controls.Add(this.ultraLabel4);
			this.upSettings.ClientArea.Controls.Add(this.uCmbDocTypes);
			this.upSettings.ClientArea.Controls.Add(this.uceSetISPROStatuses);
			this.upSettings.ClientArea.Controls.Add(this.uceExportISPRO);
			this.upSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.upSettings.Location = new System.Drawing.Point(0, 0);
			this.upSettings.Name = "upSettings";
			this.upSettings.Size = new System.Drawing.Size(653, 163);
			this.upSettings.TabIndex = 61;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel4.Location = new System.Drawing.Point(23, 48);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(95, 14);
			this.ultraLabel4.TabIndex = 63;
			this.ultraLabel4.Text = "Типи документів:";
			// 
			// uCmbDocTypes
			// 
			this.uCmbDocTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uCmbDocTypes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.uCmbDocTypes.CheckedListSettings.CheckStateMember = "CHECK";
			this.uCmbDocTypes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.uCmbDocTypes.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.uCmbDocTypes.CheckedListSettings.ListSeparator = ",";
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uCmbDocTypes.DisplayLayout.Appearance = appearance1;
			ultraGridBand1.AutoPreviewField = "NAME";
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.Header.Caption = "";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.Caption = "Код";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.Caption = "Найменування";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4});
			ultraGridBand1.GroupHeadersVisible = false;
			ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.uCmbDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.uCmbDocTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uCmbDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uCmbDocTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.uCmbDocTypes.DisplayLayout.MaxColScrollRegions = 1;
			this.uCmbDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uCmbDocTypes.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uCmbDocTypes.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.uCmbDocTypes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
			this.uCmbDocTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uCmbDocTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uCmbDocTypes.DisplayLayout.Override.CellAppearance = appearance8;
			this.uCmbDocTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uCmbDocTypes.DisplayLayout.Override.CellPadding = 0;
			this.uCmbDocTypes.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.uCmbDocTypes.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.uCmbDocTypes.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.uCmbDocTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.uCmbDocTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.uCmbDocTypes.DisplayLayout.Override.RowAppearance = appearance11;
			this.uCmbDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.uCmbDocTypes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uCmbDocTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.uCmbDocTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uCmbDocTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uCmbDocTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.uCmbDocTypes.DisplayMember = "NUM";
			this.uCmbDocTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.uCmbDocTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uCmbDocTypes.Location = new System.Drawing.Point(243, 48);
			this.uCmbDocTypes.Name = "uCmbDocTypes";
			this.uCmbDocTypes.Size = new System.Drawing.Size(366, 22);
			this.uCmbDocTypes.TabIndex = 64;
			this.uCmbDocTypes.ValueMember = "CODE";
			this.uCmbDocTypes.TextChanged += new System.EventHandler(this.uCmbDocTypes_TextChanged);
			// 
			// uceSetISPROStatuses
			// 
			this.uceSetISPROStatuses.AutoSize = true;
			this.uceSetISPROStatuses.Location = new System.Drawing.Point(23, 113);
			this.uceSetISPROStatuses.Name = "uceSetISPROStatuses";
			this.uceSetISPROStatuses.Size = new System.Drawing.Size(220, 17);
			this.uceSetISPROStatuses.TabIndex = 61;
			this.uceSetISPROStatuses.Text = "Передача статуса в облікову систему";
			// 
			// uceExportISPRO
			// 
			this.uceExportISPRO.AutoSize = true;
			this.uceExportISPRO.Location = new System.Drawing.Point(23, 81);
			this.uceExportISPRO.Margin = new System.Windows.Forms.Padding(2);
			this.uceExportISPRO.Name = "uceExportISPRO";
			this.uceExportISPRO.Size = new System.Drawing.Size(168, 17);
			this.uceExportISPRO.TabIndex = 62;
			this.uceExportISPRO.Text = "Експорт в облікову систему";
			// 
			// upBase
			// 
			// 
			// upBase.ClientArea
			// 
			this.upBase.ClientArea.Controls.Add(this.utxtERPConnections);
			this.upBase.ClientArea.Controls.Add(this.ultraLabel2);
			this.upBase.Dock = System.Windows.Forms.DockStyle.Top;
			this.upBase.Location = new System.Drawing.Point(0, 0);
			this.upBase.Name = "upBase";
			this.upBase.Size = new System.Drawing.Size(653, 40);
			this.upBase.TabIndex = 62;
			// 
			// utxtERPConnections
			// 
			this.utxtERPConnections.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Text = "...";
			this.utxtERPConnections.ButtonsRight.Add(editorButton1);
			this.utxtERPConnections.Location = new System.Drawing.Point(243, 12);
			this.utxtERPConnections.Name = "utxtERPConnections";
			this.utxtERPConnections.ReadOnly = true;
			this.utxtERPConnections.Size = new System.Drawing.Size(366, 21);
			this.utxtERPConnections.TabIndex = 57;
			this.utxtERPConnections.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtERPConnections_EditorButtonClick);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(23, 17);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(128, 14);
			this.ultraLabel2.TabIndex = 56;
			this.ultraLabel2.Text = "База облікової системи";
			// 
			// UCAutoExportERPDocSett
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.upBase);
			this.Controls.Add(this.upSettings);
			this.Name = "UCAutoExportERPDocSett";
			this.Size = new System.Drawing.Size(653, 163);
			this.upSettings.ClientArea.ResumeLayout(false);
			this.upSettings.ClientArea.PerformLayout();
			this.upSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetISPROStatuses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceExportISPRO)).EndInit();
			this.upBase.ClientArea.ResumeLayout(false);
			this.upBase.ClientArea.PerformLayout();
			this.upBase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.utxtERPConnections)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel upSettings;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinGrid.UltraCombo uCmbDocTypes;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSetISPROStatuses;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExportISPRO;
		private Infragistics.Win.Misc.UltraPanel upBase;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtERPConnections;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
	}
}
