namespace EvreTix.Blnk
{
	partial class FormSelectReportExcise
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ReportExcise", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCODE");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
			this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
			this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ugRep3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.upUCDoc.ClientArea.SuspendLayout();
			this.upUCDoc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugRep3)).BeginInit();
			this.SuspendLayout();
			// 
			// upUCDoc
			// 
			// 
			// upUCDoc.ClientArea
			// 
			this.upUCDoc.ClientArea.Controls.Add(this.ubtnCreate);
			this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
			this.upUCDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.upUCDoc.Location = new System.Drawing.Point(0, 446);
			this.upUCDoc.Name = "upUCDoc";
			this.upUCDoc.Size = new System.Drawing.Size(768, 39);
			this.upUCDoc.TabIndex = 10;
			// 
			// ubtnCreate
			// 
			this.ubtnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCreate.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubtnCreate.Appearance.Options.UseFont = true;
			this.ubtnCreate.AutoWidthInLayoutControl = true;
			this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubtnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnCreate.Location = new System.Drawing.Point(580, 8);
			this.ubtnCreate.Name = "ubtnCreate";
			this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.ubtnCreate.Size = new System.Drawing.Size(85, 23);
			this.ubtnCreate.TabIndex = 13;
			this.ubtnCreate.Text = "Створити";
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubtnCancel.Appearance.Options.UseFont = true;
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnCancel.Location = new System.Drawing.Point(671, 8);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.ubtnCancel.Size = new System.Drawing.Size(85, 23);
			this.ubtnCancel.TabIndex = 14;
			this.ubtnCancel.Text = "Скасувати";
			// 
			// ugRep3
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugRep3.DisplayLayout.Appearance = appearance1;
			this.ugRep3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn1.Header.Caption = "Код";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.MinWidth = 100;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn2.Header.Caption = "Найменування";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 150;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
			this.ugRep3.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugRep3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugRep3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRep3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugRep3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugRep3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugRep3.DisplayLayout.MaxColScrollRegions = 1;
			this.ugRep3.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugRep3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugRep3.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.ugRep3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugRep3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugRep3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugRep3.DisplayLayout.Override.CellAppearance = appearance9;
			this.ugRep3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugRep3.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.ugRep3.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance12.TextHAlignAsString = "Left";
			this.ugRep3.DisplayLayout.Override.HeaderAppearance = appearance12;
			this.ugRep3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugRep3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this.ugRep3.DisplayLayout.Override.RowAppearance = appearance13;
			this.ugRep3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugRep3.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
			this.ugRep3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugRep3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugRep3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugRep3.Location = new System.Drawing.Point(0, 0);
			this.ugRep3.Name = "ugRep3";
			this.ugRep3.Size = new System.Drawing.Size(768, 446);
			this.ugRep3.TabIndex = 42;
			this.ugRep3.DoubleClick += new System.EventHandler(this.ugRep3_DoubleClick);
			// 
			// FormSelectReportExcise
			// 
			this.AcceptButton = this.ubtnCreate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(768, 485);
			this.Controls.Add(this.ugRep3);
			this.Controls.Add(this.upUCDoc);
			this.Name = "FormSelectReportExcise";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Створення документа";
			this.Load += new System.EventHandler(this.FormSelectReportExcise_Load);
			this.upUCDoc.ClientArea.ResumeLayout(false);
			this.upUCDoc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugRep3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private Infragistics.Win.Misc.UltraPanel upUCDoc;
		public Infragistics.Win.UltraWinGrid.UltraGrid ugRep3;
		private DevExpress.XtraEditors.SimpleButton ubtnCreate;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;

	}
}
