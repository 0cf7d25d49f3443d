namespace EvreTix.Adm.UserAcc
{
	partial class FormCopyRole
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposing resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnAccept = new Infragistics.Win.Misc.UltraButton();
			this.eSubSystemAcc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eUsers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eGroups = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eBlankAcc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eFullCopy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eSubSystemAcc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eBlankAcc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eFullCopy)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.btnCancel);
			this.ultraGroupBox1.Controls.Add(this.btnAccept);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 144);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(284, 34);
			this.ultraGroupBox1.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(197, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Відміна";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnAccept
			// 
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccept.Location = new System.Drawing.Point(116, 6);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 23);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "ОК";
			this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
			// 
			// eSubSystemAcc
			// 
			this.eSubSystemAcc.Location = new System.Drawing.Point(12, 40);
			this.eSubSystemAcc.Name = "eSubSystemAcc";
			this.eSubSystemAcc.Size = new System.Drawing.Size(260, 20);
			this.eSubSystemAcc.TabIndex = 2;
			this.eSubSystemAcc.Text = "Налаштування доступу до підсистем";
			this.eSubSystemAcc.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eUsers
			// 
			this.eUsers.Location = new System.Drawing.Point(12, 66);
			this.eUsers.Name = "eUsers";
			this.eUsers.Size = new System.Drawing.Size(260, 20);
			this.eUsers.TabIndex = 3;
			this.eUsers.Text = "Користувачі в ролі";
			this.eUsers.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eGroups
			// 
			this.eGroups.Location = new System.Drawing.Point(12, 92);
			this.eGroups.Name = "eGroups";
			this.eGroups.Size = new System.Drawing.Size(260, 20);
			this.eGroups.TabIndex = 4;
			this.eGroups.Text = "Групи в ролі";
			this.eGroups.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eBlankAcc
			// 
			this.eBlankAcc.Location = new System.Drawing.Point(12, 118);
			this.eBlankAcc.Name = "eBlankAcc";
			this.eBlankAcc.Size = new System.Drawing.Size(260, 20);
			this.eBlankAcc.TabIndex = 5;
			this.eBlankAcc.Text = "Налаштування доступу до бланків";
			this.eBlankAcc.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eFullCopy
			// 
			appearance1.FontData.BoldAsString = "True";
			this.eFullCopy.Appearance = appearance1;
			this.eFullCopy.Location = new System.Drawing.Point(12, 14);
			this.eFullCopy.Name = "eFullCopy";
			this.eFullCopy.Size = new System.Drawing.Size(260, 20);
			this.eFullCopy.TabIndex = 6;
			this.eFullCopy.Text = "Повна копія";
			this.eFullCopy.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// FormCopyRole
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 178);
			this.Controls.Add(this.eFullCopy);
			this.Controls.Add(this.eBlankAcc);
			this.Controls.Add(this.eGroups);
			this.Controls.Add(this.eUsers);
			this.Controls.Add(this.eSubSystemAcc);
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyRole";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Копіювання ролі";
			this.Load += new System.EventHandler(this.FormCopyRoleLoad);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eSubSystemAcc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eBlankAcc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eFullCopy)).EndInit();
			this.ResumeLayout(false);
		}
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnAccept;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eSubSystemAcc;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eUsers;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eGroups;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eBlankAcc;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eFullCopy;
	}
}
