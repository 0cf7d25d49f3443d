namespace EvreTix.Doc.GovQry
{
	partial class UCGovQryAccAcc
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

		private void InitializeComponent()
		{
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
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			this.lblTaxInsp = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.lblBudAccount = new Infragistics.Win.Misc.UltraLabel();
			this.lblKodRecipient = new Infragistics.Win.Misc.UltraLabel();
			this.lblMfo = new Infragistics.Win.Misc.UltraLabel();
			this.lblNameRecipient = new Infragistics.Win.Misc.UltraLabel();
			this.pnlPlt = new System.Windows.Forms.Panel();
			this.lblPltArticle = new Infragistics.Win.Misc.UltraLabel();
			this.lblPltShot = new Infragistics.Win.Misc.UltraLabel();
			this.lblPltVb = new Infragistics.Win.Misc.UltraLabel();
			this.lblBudgetBankName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlPlt.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTaxInsp
			// 
			this.lblTaxInsp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance1.FontData.BoldAsString = "True";
			appearance1.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblTaxInsp.Appearance = appearance1;
			this.lblTaxInsp.Location = new System.Drawing.Point(8, 8);
			this.lblTaxInsp.Name = "lblTaxInsp";
			this.lblTaxInsp.Size = new System.Drawing.Size(355, 14);
			this.lblTaxInsp.TabIndex = 0;
			this.lblTaxInsp.WrapText = false;
			// 
			// ultraLabel2
			// 
			appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance2.FontData.BoldAsString = "True";
			appearance2.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 32);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(46, 14);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Платіж:";
			// 
			// ultraLabel1
			// 
			appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance3.FontData.BoldAsString = "True";
			appearance3.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 56);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "Отримувач:";
			// 
			// ultraLabel3
			// 
			appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance4.FontData.BoldAsString = "True";
			appearance4.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel3.Appearance = appearance4;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(8, 80);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(125, 14);
			this.ultraLabel3.TabIndex = 3;
			this.ultraLabel3.Text = "ЄДРПОУ отримувача:";
			// 
			// ultraLabel4
			// 
			appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance5.FontData.BoldAsString = "True";
			appearance5.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel4.Appearance = appearance5;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(8, 104);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(36, 14);
			this.ultraLabel4.TabIndex = 4;
			this.ultraLabel4.Text = "МФО:";
			// 
			// ultraLabel5
			// 
			appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance6.FontData.BoldAsString = "True";
			appearance6.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel5.Appearance = appearance6;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(8, 152);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(117, 14);
			this.ultraLabel5.TabIndex = 5;
			this.ultraLabel5.Text = "Бюджетний рахунок:";
			// 
			// lblBudAccount
			// 
			this.lblBudAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance7.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblBudAccount.Appearance = appearance7;
			this.lblBudAccount.Location = new System.Drawing.Point(168, 152);
			this.lblBudAccount.Name = "lblBudAccount";
			this.lblBudAccount.Size = new System.Drawing.Size(250, 14);
			this.lblBudAccount.TabIndex = 6;
			this.lblBudAccount.WrapText = false;
			// 
			// lblKodRecipient
			// 
			this.lblKodRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance8.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance8.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblKodRecipient.Appearance = appearance8;
			this.lblKodRecipient.Location = new System.Drawing.Point(168, 80);
			this.lblKodRecipient.Name = "lblKodRecipient";
			this.lblKodRecipient.Size = new System.Drawing.Size(250, 14);
			this.lblKodRecipient.TabIndex = 7;
			this.lblKodRecipient.WrapText = false;
			// 
			// lblMfo
			// 
			this.lblMfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance9.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance9.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblMfo.Appearance = appearance9;
			this.lblMfo.Location = new System.Drawing.Point(168, 104);
			this.lblMfo.Name = "lblMfo";
			this.lblMfo.Size = new System.Drawing.Size(250, 14);
			this.lblMfo.TabIndex = 8;
			this.lblMfo.WrapText = false;
			// 
			// lblNameRecipient
			// 
			this.lblNameRecipient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance10.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance10.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblNameRecipient.Appearance = appearance10;
			this.lblNameRecipient.Location = new System.Drawing.Point(168, 56);
			this.lblNameRecipient.Name = "lblNameRecipient";
			this.lblNameRecipient.Size = new System.Drawing.Size(250, 14);
			this.lblNameRecipient.TabIndex = 9;
			this.lblNameRecipient.WrapText = false;
			// 
			// pnlPlt
			// 
			this.pnlPlt.Controls.Add(this.lblPltArticle);
			this.pnlPlt.Controls.Add(this.lblPltShot);
			this.pnlPlt.Controls.Add(this.lblPltVb);
			this.pnlPlt.Location = new System.Drawing.Point(168, 32);
			this.pnlPlt.Name = "pnlPlt";
			this.pnlPlt.Size = new System.Drawing.Size(328, 14);
			this.pnlPlt.TabIndex = 10;
			// 
			// lblPltArticle
			// 
			appearance11.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance11.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblPltArticle.Appearance = appearance11;
			this.lblPltArticle.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblPltArticle.Location = new System.Drawing.Point(0, 0);
			this.lblPltArticle.Name = "lblPltArticle";
			this.lblPltArticle.Size = new System.Drawing.Size(0, 14);
			this.lblPltArticle.TabIndex = 12;
			this.lblPltArticle.WrapText = false;
			// 
			// lblPltShot
			// 
			appearance12.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance12.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblPltShot.Appearance = appearance12;
			this.lblPltShot.AutoSize = true;
			this.lblPltShot.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblPltShot.Location = new System.Drawing.Point(0, 0);
			this.lblPltShot.Name = "lblPltShot";
			this.lblPltShot.Size = new System.Drawing.Size(0, 14);
			this.lblPltShot.TabIndex = 11;
			this.lblPltShot.WrapText = false;
			// 
			// lblPltVb
			// 
			appearance13.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance13.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblPltVb.Appearance = appearance13;
			this.lblPltVb.AutoSize = true;
			this.lblPltVb.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblPltVb.Location = new System.Drawing.Point(0, 0);
			this.lblPltVb.Name = "lblPltVb";
			this.lblPltVb.Size = new System.Drawing.Size(0, 14);
			this.lblPltVb.TabIndex = 10;
			this.lblPltVb.WrapText = false;
			// 
			// lblBudgetBankName
			// 
			this.lblBudgetBankName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance14.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance14.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.lblBudgetBankName.Appearance = appearance14;
			this.lblBudgetBankName.Location = new System.Drawing.Point(168, 128);
			this.lblBudgetBankName.Name = "lblBudgetBankName";
			this.lblBudgetBankName.Size = new System.Drawing.Size(250, 14);
			this.lblBudgetBankName.TabIndex = 12;
			this.lblBudgetBankName.WrapText = false;
			// 
			// ultraLabel7
			// 
			appearance15.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
			appearance15.FontData.BoldAsString = "True";
			appearance15.ForeColor = System.Drawing.Color.FromArgb(33, 93, 139);
			this.ultraLabel7.Appearance = appearance15;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(8, 128);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(102, 14);
			this.ultraLabel7.TabIndex = 11;
			this.ultraLabel7.Text = "Банк отримувача:";
			// 
			// UCGovQryAccAcc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblBudgetBankName);
			this.Controls.Add(this.ultraLabel7);
			this.Controls.Add(this.pnlPlt);
			this.Controls.Add(this.lblNameRecipient);
			this.Controls.Add(this.lblMfo);
			this.Controls.Add(this.lblKodRecipient);
			this.Controls.Add(this.lblBudAccount);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.lblTaxInsp);
			this.Name = "UCGovQryAccAcc";
			this.Size = new System.Drawing.Size(370, 183);
			this.pnlPlt.ResumeLayout(false);
			this.pnlPlt.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.Misc.UltraLabel lblTaxInsp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel lblBudAccount;
		private Infragistics.Win.Misc.UltraLabel lblKodRecipient;
		private Infragistics.Win.Misc.UltraLabel lblMfo;
		private Infragistics.Win.Misc.UltraLabel lblNameRecipient;
		private System.Windows.Forms.Panel pnlPlt;
		private Infragistics.Win.Misc.UltraLabel lblPltVb;
		private Infragistics.Win.Misc.UltraLabel lblPltShot;
		private Infragistics.Win.Misc.UltraLabel lblPltArticle;
		private Infragistics.Win.Misc.UltraLabel lblBudgetBankName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
	}
}
