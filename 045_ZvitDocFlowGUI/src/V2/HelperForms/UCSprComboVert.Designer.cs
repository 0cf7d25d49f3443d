namespace ZvitDocFlowGUI.V2.HelperForms
{
	partial class UCSprComboVert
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
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VCODE", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 3);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
			this.ucOptions = new Infragistics.Win.UltraWinGrid.UltraCombo();
			((System.ComponentModel.ISupportInitialize)(this.ucOptions)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCpt
			// 
			appearance8.TextVAlignAsString = "Top";
			this.lblCpt.Appearance = appearance8;
			this.lblCpt.Location = new System.Drawing.Point(0, 3);
			this.lblCpt.Name = "lblCpt";
			this.lblCpt.Size = new System.Drawing.Size(238, 21);
			this.lblCpt.TabIndex = 0;
			this.lblCpt.Text = "Cpt";
			// 
			// ucOptions
			// 
			this.ucOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ucOptions.CheckedListSettings.CheckStateMember = "CHECKED";
			this.ucOptions.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.ucOptions.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
			this.ucOptions.CheckedListSettings.ListSeparator = ",";
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ucOptions.DisplayLayout.Appearance = appearance5;
			ultraGridColumn1.DataType = typeof(int);
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Код";
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 95;
			ultraGridColumn3.Header.Caption = "Назва";
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.Width = 200;
			ultraGridColumn4.Header.Caption = "*";
			ultraGridColumn4.Header.VisiblePosition = 1;
			ultraGridColumn4.Width = 25;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
			this.ucOptions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ucOptions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ucOptions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.BorderColor = System.Drawing.SystemColors.Window;
			this.ucOptions.DisplayLayout.GroupByBox.Appearance = appearance1;
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ucOptions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
			this.ucOptions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ucOptions.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
			this.ucOptions.DisplayLayout.MaxColScrollRegions = 1;
			this.ucOptions.DisplayLayout.MaxRowScrollRegions = 1;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ucOptions.DisplayLayout.Override.ActiveCellAppearance = appearance4;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ucOptions.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ucOptions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ucOptions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ucOptions.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ucOptions.DisplayLayout.Override.CellAppearance = appearance9;
			this.ucOptions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ucOptions.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.ucOptions.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.ucOptions.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ucOptions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ucOptions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.ucOptions.DisplayLayout.Override.RowAppearance = appearance12;
			this.ucOptions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ucOptions.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.ucOptions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ucOptions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ucOptions.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ucOptions.DisplayMember = "VCODE";
			this.ucOptions.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ucOptions.Location = new System.Drawing.Point(3, 25);
			this.ucOptions.Name = "ucOptions";
			this.ucOptions.Size = new System.Drawing.Size(246, 22);
			this.ucOptions.TabIndex = 2;
			this.ucOptions.ValueMember = "CODE";
			// 
			// UCSprComboVert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ucOptions);
			this.Controls.Add(this.lblCpt);
			this.Name = "UCSprComboVert";
			this.Size = new System.Drawing.Size(252, 50);
			((System.ComponentModel.ISupportInitialize)(this.ucOptions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Infragistics.Win.Misc.UltraLabel lblCpt;
		private Infragistics.Win.UltraWinGrid.UltraCombo ucOptions;



	}
}
