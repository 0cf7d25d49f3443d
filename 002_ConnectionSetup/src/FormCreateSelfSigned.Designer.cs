namespace ConnectionSetup
{
    partial class FormCreateSelfSigned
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
            this.components = new System.ComponentModel.Container();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btGen = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.utSslPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.uteServerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utSslPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteServerName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btGen);
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 121);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(356, 45);
            this.ultraPanel1.TabIndex = 1;
            // 
            // btGen
            // 
            this.btGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btGen.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btGen.Appearance.Options.UseFont = true;
            this.btGen.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btGen.Location = new System.Drawing.Point(171, 10);
            this.btGen.Name = "btGen";
            this.btGen.Size = new System.Drawing.Size(98, 23);
            this.btGen.TabIndex = 3;
            this.btGen.Text = "Згенерувати";
            this.btGen.Click += new System.EventHandler(this.btGen_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(275, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Скасувати";
            // 
            // utSslPwd
            // 
            this.utSslPwd.Location = new System.Drawing.Point(92, 36);
            this.utSslPwd.MaxLength = 32;
            this.utSslPwd.Name = "utSslPwd";
            this.utSslPwd.PasswordChar = '*';
            this.utSslPwd.Size = new System.Drawing.Size(104, 21);
            this.utSslPwd.TabIndex = 2;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 40);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(48, 13);
            this.label42.TabIndex = 13;
            this.label42.Text = "Пароль:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 12);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 13);
            this.label41.TabIndex = 12;
            this.label41.Text = "Ім'я сервера:";
            // 
            // uteServerName
            // 
            this.uteServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteServerName.Location = new System.Drawing.Point(92, 8);
            this.uteServerName.Name = "uteServerName";
            this.uteServerName.Size = new System.Drawing.Size(252, 21);
            this.uteServerName.TabIndex = 1;
            // 
            // FormCreateSelfSigned
            // 
            this.AcceptButton = this.btGen;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(356, 166);
            this.Controls.Add(this.uteServerName);
            this.Controls.Add(this.utSslPwd);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormCreateSelfSigned";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметри ";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utSslPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteServerName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.toolTip.SetToolTip(this.utSslPwd, "Пароль має містити від 6 до 32 символів");
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btGen;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utSslPwd;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteServerName;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
