namespace PayGUI.PayLicSchet
{
    partial class LicAccount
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonShow = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonDel = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.pMain = new System.Windows.Forms.Panel();
            this.nudSum = new System.Windows.Forms.NumericUpDown();
            this.ulSumAll = new Infragistics.Win.Misc.UltraLabel();
            this.nudPerc = new System.Windows.Forms.NumericUpDown();
            this.rbSum = new System.Windows.Forms.RadioButton();
            this.rbPerc = new System.Windows.Forms.RadioButton();
            this.uteNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteBank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulBank = new Infragistics.Win.Misc.UltraLabel();
            this.uteAccount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulAccount = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btOk);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 127);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(419, 34);
            this.ultraPanelOper.TabIndex = 129;
            this.ultraPanelOper.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(306, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(200, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Зберегти";
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.nudSum);
            this.pMain.Controls.Add(this.ulSumAll);
            this.pMain.Controls.Add(this.nudPerc);
            this.pMain.Controls.Add(this.rbSum);
            this.pMain.Controls.Add(this.rbPerc);
            this.pMain.Controls.Add(this.uteNum);
            this.pMain.Controls.Add(this.uteBank);
            this.pMain.Controls.Add(this.ulBank);
            this.pMain.Controls.Add(this.uteAccount);
            this.pMain.Controls.Add(this.ulAccount);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(419, 127);
            this.pMain.TabIndex = 130;
            // 
            // nudSum
            // 
            this.nudSum.DecimalPlaces = 2;
            this.nudSum.Location = new System.Drawing.Point(314, 99);
            this.nudSum.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSum.Name = "nudSum";
            this.nudSum.Size = new System.Drawing.Size(94, 20);
            this.nudSum.TabIndex = 167;
            // 
            // ulSumAll
            // 
            this.ulSumAll.Location = new System.Drawing.Point(12, 73);
            this.ulSumAll.Name = "ulSumAll";
            this.ulSumAll.Size = new System.Drawing.Size(200, 30);
            this.ulSumAll.TabIndex = 166;
            this.ulSumAll.Text = "Перераховувати від суми заробітку:";
            // 
            // nudPerc
            // 
            this.nudPerc.DecimalPlaces = 2;
            this.nudPerc.Location = new System.Drawing.Point(314, 71);
            this.nudPerc.Name = "nudPerc";
            this.nudPerc.Size = new System.Drawing.Size(94, 20);
            this.nudPerc.TabIndex = 165;
            // 
            // rbSum
            // 
            this.rbSum.AutoSize = true;
            this.rbSum.Location = new System.Drawing.Point(234, 99);
            this.rbSum.Name = "rbSum";
            this.rbSum.Size = new System.Drawing.Size(55, 17);
            this.rbSum.TabIndex = 164;
            this.rbSum.TabStop = true;
            this.rbSum.Text = "суму:";
            this.rbSum.UseVisualStyleBackColor = true;
            // 
            // rbPerc
            // 
            this.rbPerc.AutoSize = true;
            this.rbPerc.Location = new System.Drawing.Point(234, 71);
            this.rbPerc.Name = "rbPerc";
            this.rbPerc.Size = new System.Drawing.Size(74, 17);
            this.rbPerc.TabIndex = 163;
            this.rbPerc.TabStop = true;
            this.rbPerc.Text = "відсоток:";
            this.rbPerc.UseVisualStyleBackColor = true;
            // 
            // uteNum
            // 
            this.uteNum.Location = new System.Drawing.Point(55, 13);
            this.uteNum.MaxLength = 100;
            this.uteNum.Name = "uteNum";
            this.uteNum.ReadOnly = true;
            this.uteNum.Size = new System.Drawing.Size(52, 21);
            this.uteNum.TabIndex = 133;
            // 
            // uteBank
            // 
            editorButtonShow.Key = "show";
            editorButtonShow.Text = "...";
            editorButtonDel.Key = "del";
            editorButtonDel.Text = " X ";
            this.uteBank.ButtonsRight.Add(editorButtonShow);
            this.uteBank.ButtonsRight.Add(editorButtonDel);
            this.uteBank.Location = new System.Drawing.Point(113, 13);
            this.uteBank.Name = "uteBank";
            this.uteBank.ReadOnly = true;
            this.uteBank.Size = new System.Drawing.Size(295, 21);
            this.uteBank.TabIndex = 132;
            // 
            // ulBank
            // 
            this.ulBank.Location = new System.Drawing.Point(12, 17);
            this.ulBank.Name = "ulBank";
            this.ulBank.Size = new System.Drawing.Size(37, 23);
            this.ulBank.TabIndex = 131;
            this.ulBank.Text = "Банк:";
            // 
            // uteAccount
            // 
            this.uteAccount.Location = new System.Drawing.Point(75, 40);
            this.uteAccount.MaxLength = 29;
            this.uteAccount.Name = "uteAccount";
            this.uteAccount.Size = new System.Drawing.Size(333, 21);
            this.uteAccount.TabIndex = 130;
            // 
            // ulAccount
            // 
            this.ulAccount.Location = new System.Drawing.Point(12, 44);
            this.ulAccount.Name = "ulAccount";
            this.ulAccount.Size = new System.Drawing.Size(57, 23);
            this.ulAccount.TabIndex = 129;
            this.ulAccount.Text = "Рахунок:";
            // 
            // LicAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 161);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.ultraPanelOper);
            this.Name = "LicAccount";
            this.Text = "Коригування реквізитів для зарахування з/п";
            this.Load += new System.EventHandler(this.Account_Load);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAccount)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.Panel pMain;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteBank;
        private Infragistics.Win.Misc.UltraLabel ulBank;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteAccount;
        private Infragistics.Win.Misc.UltraLabel ulAccount;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteNum;
        private System.Windows.Forms.NumericUpDown nudPerc;
        private System.Windows.Forms.RadioButton rbSum;
        private System.Windows.Forms.RadioButton rbPerc;
        private Infragistics.Win.Misc.UltraLabel ulSumAll;
        private System.Windows.Forms.NumericUpDown nudSum;
    }
}
