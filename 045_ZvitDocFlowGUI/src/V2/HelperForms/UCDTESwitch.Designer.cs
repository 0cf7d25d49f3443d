namespace ZvitDocFlowGUI.V2.HelperForms
{
	partial class UCDTESwitch
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private const string SETK_PERIOD = "PERIOD";
		private const string SETK_PERIOD_IDX = "PERIOD_IDX";
		private const string SETK_PERTYPE = "PERTYPE";
		private const string SETK_INT_START = "INT_START";//інтервал
		private const string SETK_INT_END = "INT_END";
		private const string SETK_CRT_START = "CRT_START";//інтервал створ/отрим
		private const string SETK_CRT_END = "CRT_END";
		private Infragistics.Win.Misc.UltraLabel lblCpt;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPerType1;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCrtDate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateRange;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceWithoutDate;
		private System.Windows.Forms.Panel panelWithoutDate;
		private System.Windows.Forms.Panel panelCrtDateRange;
		private System.Windows.Forms.Panel panelDateRange;
		private System.Windows.Forms.Panel panelPeriod;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMonth;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte2;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteCrtDate2;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteCrtDate1;
		private Infragistics.Win.Misc.UltraLabel lblR;
		private Infragistics.Win.Misc.UltraLabel lblR2;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				udte1.KeyDown -= keyDown;
				udte2.KeyDown -= keyDown;
				this.uosPerType1.ValueChanged -= uosPerType_ValueChanged;
				this.cmbYear.ValueChanged -= ctrlPer_ValueChanged;
				this.cmbMonth.ValueChanged -= ctrlPer_ValueChanged;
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
			this.uosPerType1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.uceDateRange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceCrtDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceWithoutDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panelPeriod = new System.Windows.Forms.Panel();
			this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.panelDateRange = new System.Windows.Forms.Panel();
			this.lblR = new Infragistics.Win.Misc.UltraLabel();
			this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.panelCrtDateRange = new System.Windows.Forms.Panel();
			this.lblR2 = new Infragistics.Win.Misc.UltraLabel();
			this.udteCrtDate2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.udteCrtDate1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.panelWithoutDate = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.uosPerType1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCrtDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceWithoutDate)).BeginInit();
			this.panelPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
			this.panelDateRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
			this.panelCrtDateRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udteCrtDate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udteCrtDate1)).BeginInit();
			this.panelWithoutDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCpt
			// 
			appearance1.TextVAlignAsString = "Middle";
			this.lblCpt.Appearance = appearance1;
			this.lblCpt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCpt.Location = new System.Drawing.Point(0, 158);
			this.lblCpt.Name = "lblCpt";
			this.lblCpt.Size = new System.Drawing.Size(249, 20);
			this.lblCpt.TabIndex = 0;
			this.lblCpt.Text = "Cpt";
			// 
			// uosPerType1
			// 
			this.uosPerType1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uosPerType1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uosPerType1.ItemOrigin = new System.Drawing.Point(0, -2);
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = "1";
			valueListItem1.DisplayText = "За період";
			this.uosPerType1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
			this.uosPerType1.ItemSpacingVertical = 10;
			this.uosPerType1.Location = new System.Drawing.Point(0, 0);
			this.uosPerType1.Name = "uosPerType1";
			this.uosPerType1.Size = new System.Drawing.Size(249, 19);
			this.uosPerType1.TabIndex = 8;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// uceDateRange
			// 
			this.uceDateRange.AutoSize = true;
			this.uceDateRange.Dock = System.Windows.Forms.DockStyle.Top;
			this.uceDateRange.Location = new System.Drawing.Point(0, 0);
			this.uceDateRange.Name = "uceDateRange";
			this.uceDateRange.Size = new System.Drawing.Size(249, 17);
			this.uceDateRange.TabIndex = 14;
			this.uceDateRange.Text = "Інтервал ";
			// 
			// uceCrtDate
			// 
			this.uceCrtDate.AutoSize = true;
			this.uceCrtDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.uceCrtDate.Location = new System.Drawing.Point(0, 0);
			this.uceCrtDate.Name = "uceCrtDate";
			this.uceCrtDate.Size = new System.Drawing.Size(249, 17);
			this.uceCrtDate.TabIndex = 15;
			this.uceCrtDate.Text = "Створення/Отримання";
			// 
			// uceWithoutDate
			// 
			this.uceWithoutDate.AutoSize = true;
			this.uceWithoutDate.Location = new System.Drawing.Point(3, 6);
			this.uceWithoutDate.Name = "uceWithoutDate";
			this.uceWithoutDate.Size = new System.Drawing.Size(181, 17);
			this.uceWithoutDate.TabIndex = 16;
			this.uceWithoutDate.Text = "Не заповнена дата документа";
			// 
			// panelPeriod
			// 
			this.panelPeriod.Controls.Add(this.cmbYear);
			this.panelPeriod.Controls.Add(this.cmbMonth);
			this.panelPeriod.Controls.Add(this.uosPerType1);
			this.panelPeriod.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPeriod.Location = new System.Drawing.Point(0, 115);
			this.panelPeriod.Name = "panelPeriod";
			this.panelPeriod.Size = new System.Drawing.Size(249, 43);
			this.panelPeriod.TabIndex = 17;
			// 
			// cmbYear
			// 
			this.cmbYear.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbYear.Location = new System.Drawing.Point(149, 19);
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new System.Drawing.Size(100, 21);
			this.cmbYear.TabIndex = 10;
			// 
			// cmbMonth
			// 
			this.cmbMonth.Dock = System.Windows.Forms.DockStyle.Left;
			this.cmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbMonth.Location = new System.Drawing.Point(0, 19);
			this.cmbMonth.Name = "cmbMonth";
			this.cmbMonth.Size = new System.Drawing.Size(100, 21);
			this.cmbMonth.TabIndex = 9;
			// 
			// panelDateRange
			// 
			this.panelDateRange.Controls.Add(this.lblR);
			this.panelDateRange.Controls.Add(this.udte2);
			this.panelDateRange.Controls.Add(this.udte1);
			this.panelDateRange.Controls.Add(this.uceDateRange);
			this.panelDateRange.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDateRange.Location = new System.Drawing.Point(0, 72);
			this.panelDateRange.Name = "panelDateRange";
			this.panelDateRange.Size = new System.Drawing.Size(249, 43);
			this.panelDateRange.TabIndex = 18;
			// 
			// lblR
			// 
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			this.lblR.Appearance = appearance2;
			this.lblR.AutoSize = true;
			this.lblR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblR.Location = new System.Drawing.Point(100, 17);
			this.lblR.Name = "lblR";
			this.lblR.Size = new System.Drawing.Size(49, 26);
			this.lblR.TabIndex = 17;
			this.lblR.Text = "—";
			this.lblR.WrapText = false;
			// 
			// udte2
			// 
			this.udte2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.udte2.Dock = System.Windows.Forms.DockStyle.Right;
			this.udte2.FormatString = DATE_FORMAT;
			this.udte2.Location = new System.Drawing.Point(149, 17);
			this.udte2.Name = "udte2";
			this.udte2.Size = new System.Drawing.Size(100, 21);
			this.udte2.TabIndex = 16;
			this.udte2.Value = null;
			// 
			// udte1
			// 
			this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.udte1.Dock = System.Windows.Forms.DockStyle.Left;
			this.udte1.FormatString = DATE_FORMAT;
			this.udte1.Location = new System.Drawing.Point(0, 17);
			this.udte1.Name = "udte1";
			this.udte1.Size = new System.Drawing.Size(100, 21);
			this.udte1.TabIndex = 15;
			this.udte1.Value = null;
			// 
			// panelCrtDateRange
			// 
			this.panelCrtDateRange.Controls.Add(this.lblR2);
			this.panelCrtDateRange.Controls.Add(this.udteCrtDate2);
			this.panelCrtDateRange.Controls.Add(this.udteCrtDate1);
			this.panelCrtDateRange.Controls.Add(this.uceCrtDate);
			this.panelCrtDateRange.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCrtDateRange.Location = new System.Drawing.Point(0, 29);
			this.panelCrtDateRange.Name = "panelCrtDateRange";
			this.panelCrtDateRange.Size = new System.Drawing.Size(249, 43);
			this.panelCrtDateRange.TabIndex = 19;
			// 
			// lblR2
			// 
			appearance3.TextHAlignAsString = "Center";
			appearance3.TextVAlignAsString = "Middle";
			this.lblR2.Appearance = appearance3;
			this.lblR2.AutoSize = true;
			this.lblR2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblR2.Location = new System.Drawing.Point(100, 17);
			this.lblR2.Name = "lblR2";
			this.lblR2.Size = new System.Drawing.Size(49, 26);
			this.lblR2.TabIndex = 18;
			this.lblR2.Text = "—";
			this.lblR2.WrapText = false;
			// 
			// udteCrtDate2
			// 
			this.udteCrtDate2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.udteCrtDate2.Dock = System.Windows.Forms.DockStyle.Right;
			this.udteCrtDate2.FormatString = DATE_FORMAT;
			this.udteCrtDate2.Location = new System.Drawing.Point(149, 17);
			this.udteCrtDate2.Name = "udteCrtDate2";
			this.udteCrtDate2.Size = new System.Drawing.Size(100, 21);
			this.udteCrtDate2.TabIndex = 17;
			this.udteCrtDate2.Value = null;
			// 
			// udteCrtDate1
			// 
			this.udteCrtDate1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.udteCrtDate1.Dock = System.Windows.Forms.DockStyle.Left;
			this.udteCrtDate1.FormatString = DATE_FORMAT;
			this.udteCrtDate1.Location = new System.Drawing.Point(0, 17);
			this.udteCrtDate1.Name = "udteCrtDate1";
			this.udteCrtDate1.Size = new System.Drawing.Size(100, 21);
			this.udteCrtDate1.TabIndex = 16;
			this.udteCrtDate1.Value = null;
			// 
			// panelWithoutDate
			// 
			this.panelWithoutDate.Controls.Add(this.uceWithoutDate);
			this.panelWithoutDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWithoutDate.Location = new System.Drawing.Point(0, 0);
			this.panelWithoutDate.Name = "panelWithoutDate";
			this.panelWithoutDate.Size = new System.Drawing.Size(249, 29);
			this.panelWithoutDate.TabIndex = 20;
			// 
			// UCDTESwitch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblCpt);
			this.Controls.Add(this.panelPeriod);
			this.Controls.Add(this.panelDateRange);
			this.Controls.Add(this.panelCrtDateRange);
			this.Controls.Add(this.panelWithoutDate);
			this.Name = "UCDTESwitch";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.Size = new System.Drawing.Size(252, 202);
			this.Load += new System.EventHandler(this.UCDTESwitch_Load);
			((System.ComponentModel.ISupportInitialize)(this.uosPerType1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceCrtDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceWithoutDate)).EndInit();
			this.panelPeriod.ResumeLayout(false);
			this.panelPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
			this.panelDateRange.ResumeLayout(false);
			this.panelDateRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
			this.panelCrtDateRange.ResumeLayout(false);
			this.panelCrtDateRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udteCrtDate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udteCrtDate1)).EndInit();
			this.panelWithoutDate.ResumeLayout(false);
			this.panelWithoutDate.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
