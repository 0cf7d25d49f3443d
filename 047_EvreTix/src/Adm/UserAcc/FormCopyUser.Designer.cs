namespace EvreTix.Adm.UserAcc
{
	partial class FormCopyUser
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
			this.eUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eFullCopy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eRoles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eGroups = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eFullCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eRoles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eGroups)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.btnCancel);
			this.ultraGroupBox1.Controls.Add(this.btnAccept);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 129);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(309, 34);
			this.ultraGroupBox1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(222, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Відміна";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnAccept
			// 
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccept.Location = new System.Drawing.Point(141, 6);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 23);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "ОК";
			this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
			// 
			// eUser
			// 
			this.eUser.Location = new System.Drawing.Point(12, 38);
			this.eUser.Name = "eUser";
			this.eUser.Size = new System.Drawing.Size(291, 30);
			this.eUser.TabIndex = 7;
			this.eUser.Text = "Картка користувача (ПІБ,Логін,Пароль,Посада,Телефони,Сертифікат)";
			this.eUser.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eFullCopy
			// 
			appearance1.FontData.BoldAsString = "True";
			this.eFullCopy.Appearance = appearance1;
			this.eFullCopy.Location = new System.Drawing.Point(12, 12);
			this.eFullCopy.Name = "eFullCopy";
			this.eFullCopy.Size = new System.Drawing.Size(260, 20);
			this.eFullCopy.TabIndex = 8;
			this.eFullCopy.Text = "Повна копія";
			this.eFullCopy.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eRoles
			// 
			this.eRoles.Location = new System.Drawing.Point(12, 74);
			this.eRoles.Name = "eRoles";
			this.eRoles.Size = new System.Drawing.Size(260, 20);
			this.eRoles.TabIndex = 10;
			this.eRoles.Text = "Ролі";
			this.eRoles.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// eGroups
			// 
			this.eGroups.Location = new System.Drawing.Point(12, 100);
			this.eGroups.Name = "eGroups";
			this.eGroups.Size = new System.Drawing.Size(260, 20);
			this.eGroups.TabIndex = 11;
			this.eGroups.Text = "Групи";
			this.eGroups.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// FormCopyUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(309, 163);
			this.Controls.Add(this.eGroups);
			this.Controls.Add(this.eRoles);
			this.Controls.Add(this.eFullCopy);
			this.Controls.Add(this.eUser);
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Копіювання користувача";
			this.Load += new System.EventHandler(this.FormCopyUserLoad);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eFullCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eRoles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eGroups)).EndInit();
			this.ResumeLayout(false);
		}
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnAccept;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eUser;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eFullCopy;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eRoles;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor eGroups;
	}
}
