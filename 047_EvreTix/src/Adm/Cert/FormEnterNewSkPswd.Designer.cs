namespace EvreTix.Adm.Cert
{
    partial class FormEnterNewSkPswd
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uTEdSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdRepeatSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdOldSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelMiddle = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlAttantion = new System.Windows.Forms.Panel();
            this.uLblAttantion = new Infragistics.Win.Misc.UltraLabel();
            this.pnlReason = new System.Windows.Forms.Panel();
            this.uLblReason = new Infragistics.Win.Misc.UltraLabel();
            this.bntOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOldSkPwd)).BeginInit();
            this.uPanelTop.ClientArea.SuspendLayout();
            this.uPanelTop.SuspendLayout();
            this.uPanelMiddle.ClientArea.SuspendLayout();
            this.uPanelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlAttantion.SuspendLayout();
            this.pnlReason.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(2, 203);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(450, 41);
            this.ultraPanel1.TabIndex = 2;
            // 
            // uTEdSkPwd
            // 
            this.uTEdSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdSkPwd.Appearance = appearance1;
            this.uTEdSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance2;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton1.Width = 23;
            this.uTEdSkPwd.ButtonsRight.Add(editorButton1);
            this.uTEdSkPwd.Location = new System.Drawing.Point(179, 27);
            this.uTEdSkPwd.MaxLength = 64;
            this.uTEdSkPwd.Name = "uTEdSkPwd";
            this.uTEdSkPwd.PasswordChar = '*';
            this.uTEdSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdSkPwd.TabIndex = 0;
            this.uTEdSkPwd.TextChanged += new System.EventHandler(this.uTEdSkPwd_TextChanged);
            this.uTEdSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseDown);
            this.uTEdSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseUp);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Введіть новий пароль:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Повтор нового пароля:";
            // 
            // uTEdRepeatSkPwd
            // 
            this.uTEdRepeatSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdRepeatSkPwd.Appearance = appearance3;
            this.uTEdRepeatSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdRepeatSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton2.Appearance = appearance4;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton2.Width = 23;
            this.uTEdRepeatSkPwd.ButtonsRight.Add(editorButton2);
            this.uTEdRepeatSkPwd.Location = new System.Drawing.Point(179, 55);
            this.uTEdRepeatSkPwd.MaxLength = 64;
            this.uTEdRepeatSkPwd.Name = "uTEdRepeatSkPwd";
            this.uTEdRepeatSkPwd.PasswordChar = '*';
            this.uTEdRepeatSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdRepeatSkPwd.TabIndex = 1;
            this.uTEdRepeatSkPwd.TextChanged += new System.EventHandler(this.uTEdRepeatSkPwd_TextChanged);
            this.uTEdRepeatSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseDown);
            this.uTEdRepeatSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseUp);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(14, 5);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(209, 16);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Увага! Запам'ятайте цей пароль!!!";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 11);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Введіть старий пароль:";
            // 
            // uTEdOldSkPwd
            // 
            this.uTEdOldSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOldSkPwd.Appearance = appearance5;
            this.uTEdOldSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOldSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton3.Appearance = appearance6;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton3.Width = 23;
            this.uTEdOldSkPwd.ButtonsRight.Add(editorButton3);
            this.uTEdOldSkPwd.Location = new System.Drawing.Point(179, 8);
            this.uTEdOldSkPwd.MaxLength = 64;
            this.uTEdOldSkPwd.Name = "uTEdOldSkPwd";
            this.uTEdOldSkPwd.PasswordChar = '*';
            this.uTEdOldSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdOldSkPwd.TabIndex = 0;
            this.uTEdOldSkPwd.TextChanged += new System.EventHandler(this.uTEdOldSkPwd_TextChanged);
            this.uTEdOldSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseDown);
            this.uTEdOldSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEPwd_MouseUp);
            // 
            // uPanelTop
            // 
            // 
            // uPanelTop.ClientArea
            // 
            this.uPanelTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPanelTop.ClientArea.Controls.Add(this.uTEdOldSkPwd);
            this.uPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelTop.Location = new System.Drawing.Point(2, 32);
            this.uPanelTop.Name = "uPanelTop";
            this.uPanelTop.Size = new System.Drawing.Size(450, 38);
            this.uPanelTop.TabIndex = 0;
            // 
            // uPanelMiddle
            // 
            // 
            // uPanelMiddle.ClientArea
            // 
            this.uPanelMiddle.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.uPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uPanelMiddle.Location = new System.Drawing.Point(2, 70);
            this.uPanelMiddle.Name = "uPanelMiddle";
            this.uPanelMiddle.Size = new System.Drawing.Size(450, 133);
            this.uPanelMiddle.TabIndex = 1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.pnlAttantion);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.uTEdSkPwd);
            this.ultraGroupBox1.Controls.Add(this.uTEdRepeatSkPwd);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(450, 133);
            this.ultraGroupBox1.TabIndex = 7;
            // 
            // pnlAttantion
            // 
            this.pnlAttantion.Controls.Add(this.uLblAttantion);
            this.pnlAttantion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttantion.Location = new System.Drawing.Point(3, 85);
            this.pnlAttantion.Name = "pnlAttantion";
            this.pnlAttantion.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlAttantion.Size = new System.Drawing.Size(444, 45);
            this.pnlAttantion.TabIndex = 7;
            // 
            // uLblAttantion
            // 
            appearance7.ForeColor = System.Drawing.Color.Red;
            this.uLblAttantion.Appearance = appearance7;
            this.uLblAttantion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uLblAttantion.Location = new System.Drawing.Point(10, 0);
            this.uLblAttantion.Name = "uLblAttantion";
            this.uLblAttantion.Size = new System.Drawing.Size(424, 45);
            this.uLblAttantion.TabIndex = 11;
            // 
            // pnlReason
            // 
            this.pnlReason.Controls.Add(this.uLblReason);
            this.pnlReason.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReason.Location = new System.Drawing.Point(2, 2);
            this.pnlReason.Name = "pnlReason";
            this.pnlReason.Size = new System.Drawing.Size(450, 30);
            this.pnlReason.TabIndex = 11;
            // 
            // uLblReason
            // 
            this.uLblReason.AutoSize = true;
            this.uLblReason.Location = new System.Drawing.Point(14, 8);
            this.uLblReason.Name = "uLblReason";
            this.uLblReason.Size = new System.Drawing.Size(225, 14);
            this.uLblReason.TabIndex = 11;
            this.uLblReason.Text = "Пароль не відповідає вимогам складності ";
            // 
            // bntOk
            // 
            this.bntOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bntOk.Appearance.Options.UseFont = true;
            this.bntOk.AutoWidthInLayoutControl = true;
            this.bntOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bntOk.Location = new System.Drawing.Point(276, 9);
            this.bntOk.Name = "bntOk";
            this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bntOk.Size = new System.Drawing.Size(75, 23);
            this.bntOk.TabIndex = 13;
            this.bntOk.Text = "ОК";
            this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormEnterNewSkPswd
            // 
            this.AcceptButton = this.bntOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(454, 246);
            this.Controls.Add(this.uPanelMiddle);
            this.Controls.Add(this.uPanelTop);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.pnlReason);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(470, 285);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(470, 215);
            this.Name = "FormEnterNewSkPswd";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Зміна пароля";
            this.Activated += new System.EventHandler(this.FormEnterNewSkPswd_Activated);
            this.Load += new System.EventHandler(this.FormEnterNewSkPswd_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOldSkPwd)).EndInit();
            this.uPanelTop.ClientArea.ResumeLayout(false);
            this.uPanelTop.ClientArea.PerformLayout();
            this.uPanelTop.ResumeLayout(false);
            this.uPanelMiddle.ClientArea.ResumeLayout(false);
            this.uPanelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.pnlAttantion.ResumeLayout(false);
            this.pnlReason.ResumeLayout(false);
            this.pnlReason.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdSkPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdRepeatSkPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdOldSkPwd;
        private Infragistics.Win.Misc.UltraPanel uPanelTop;
        private Infragistics.Win.Misc.UltraPanel uPanelMiddle;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Panel pnlAttantion;
        private Infragistics.Win.Misc.UltraLabel uLblAttantion;
        private System.Windows.Forms.Panel pnlReason;
        private Infragistics.Win.Misc.UltraLabel uLblReason;
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
