namespace EvreTix.Nakl.RegLimitNds
{
	partial class UCRegNdsLimitBanner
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
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.lblDFSDate = new Infragistics.Win.Misc.UltraLabel();
			this.lblDFSSum = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblDFSDate);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblDFSSum);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(220, 47);
			this.ultraPanel1.TabIndex = 3;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel3.Location = new System.Drawing.Point(0, -1);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(188, 17);
			this.ultraLabel3.TabIndex = 5;
			this.ultraLabel3.Text = "Реєстраційний ліміт ДПС:";
			// 
			// lblDFSDate
			// 
			this.lblDFSDate.AutoSize = true;
			this.lblDFSDate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDFSDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDFSDate.Location = new System.Drawing.Point(0, 28);
			this.lblDFSDate.Name = "lblDFSDate";
			this.lblDFSDate.Size = new System.Drawing.Size(104, 17);
			this.lblDFSDate.TabIndex = 4;
			this.lblDFSDate.Text = "Станом на: {0}";
			this.lblDFSDate.Click += new System.EventHandler(this.lbl_Click);
			// 
			// lblDFSSum
			// 
			this.lblDFSSum.AutoSize = true;
			this.lblDFSSum.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDFSSum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDFSSum.Location = new System.Drawing.Point(0, 13);
			this.lblDFSSum.Name = "lblDFSSum";
			this.lblDFSSum.Size = new System.Drawing.Size(54, 17);
			this.lblDFSSum.TabIndex = 3;
			this.lblDFSSum.Text = "{0} грн";
			this.lblDFSSum.Click += new System.EventHandler(this.lbl_Click);
			// 
			// UCRegNdsLimitBanner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraPanel1);
			this.Name = "UCRegNdsLimitBanner";
			this.Size = new System.Drawing.Size(220, 47);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel lblDFSDate;
		private Infragistics.Win.Misc.UltraLabel lblDFSSum;
	}
}
