namespace EvreTix.Adm {
    partial class UCSecure {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.uTEExpire = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEMinLength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uChEComplex = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uChESecure = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugbSecure = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteTryCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uceAD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugbAD = new Infragistics.Win.Misc.UltraGroupBox();
            this.numericUpDAutoUpdateUsersAD = new System.Windows.Forms.NumericUpDown();
            this.checkEdAutoUpdateUsersAD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteDomen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uceOnlyAD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucePassAD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uTEExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEComplex)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChESecure)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSecure)).BeginInit();
            this.ugbSecure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteTryCount)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAD)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAD)).BeginInit();
            this.ugbAD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDAutoUpdateUsersAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdAutoUpdateUsersAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePassAD)).BeginInit();
            this.SuspendLayout();
            // 
            // uTEExpire
            // 
            this.uTEExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEExpire.Location = new System.Drawing.Point(326, 46);
            this.uTEExpire.MaxLength = 4;
            this.uTEExpire.Name = "uTEExpire";
            this.uTEExpire.Size = new System.Drawing.Size(131, 21);
            this.uTEExpire.TabIndex = 7;
            this.uTEExpire.Validating += new System.ComponentModel.CancelEventHandler(this.ute_Validating);
            // 
            // uTEMinLength
            // 
            this.uTEMinLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEMinLength.Location = new System.Drawing.Point(326, 19);
            this.uTEMinLength.MaxLength = 2;
            this.uTEMinLength.Name = "uTEMinLength";
            this.uTEMinLength.Size = new System.Drawing.Size(131, 21);
            this.uTEMinLength.TabIndex = 6;
            this.uTEMinLength.Validating += new System.ComponentModel.CancelEventHandler(this.ute_Validating);
            // 
            // uChEComplex
            // 
            this.uChEComplex.AutoSize = true;
            this.uChEComplex.Location = new System.Drawing.Point(20, 106);
            this.uChEComplex.Name = "uChEComplex";
            this.uChEComplex.Size = new System.Drawing.Size(121, 17);
            this.uChEComplex.TabIndex = 4;
            this.uChEComplex.Text = "Складний пароль *";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uChESecure);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(479, 49);
            this.panel1.TabIndex = 2;
            // 
            // uChESecure
            // 
            this.uChESecure.AutoSize = true;
            this.uChESecure.Location = new System.Drawing.Point(20, 19);
            this.uChESecure.Name = "uChESecure";
            this.uChESecure.Size = new System.Drawing.Size(209, 17);
            this.uChESecure.TabIndex = 0;
            this.uChESecure.Text = "Використовувати посилений захист";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(20, 137);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(412, 43);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "* - Пароль містить знаки мінімум трьох із перерахованих категорій: великі букви, малі букви, цифри, символи.";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(20, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(180, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Термін дії пароля (кількість днів):";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugbSecure);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 207);
            this.panel2.TabIndex = 3;
            // 
            // ugbSecure
            // 
            this.ugbSecure.Controls.Add(this.uteTryCount);
            this.ugbSecure.Controls.Add(this.ultraLabel5);
            this.ugbSecure.Controls.Add(this.uTEExpire);
            this.ugbSecure.Controls.Add(this.uTEMinLength);
            this.ugbSecure.Controls.Add(this.ultraLabel3);
            this.ugbSecure.Controls.Add(this.uChEComplex);
            this.ugbSecure.Controls.Add(this.ultraLabel2);
            this.ugbSecure.Controls.Add(this.ultraLabel1);
            this.ugbSecure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbSecure.Enabled = false;
            this.ugbSecure.Location = new System.Drawing.Point(0, 0);
            this.ugbSecure.Name = "ugbSecure";
            this.ugbSecure.Size = new System.Drawing.Size(479, 207);
            this.ugbSecure.TabIndex = 0;
            this.ugbSecure.Text = "Параметри пароля";
            // 
            // uteTryCount
            // 
            this.uteTryCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uteTryCount.Location = new System.Drawing.Point(327, 73);
            this.uteTryCount.MaxLength = 4;
            this.uteTryCount.Name = "uteTryCount";
            this.uteTryCount.Size = new System.Drawing.Size(131, 21);
            this.uteTryCount.TabIndex = 9;
            this.uteTryCount.Validating += new System.ComponentModel.CancelEventHandler(this.ute_Validating);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(21, 78);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(241, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Кількість спроб невдалого введення пароля:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(223, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Мінімальна довжина (кількість символів):";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uceAD);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 256);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(479, 49);
            this.panel3.TabIndex = 3;
            // 
            // uceAD
            // 
            this.uceAD.AutoSize = true;
            this.uceAD.Location = new System.Drawing.Point(20, 19);
            this.uceAD.Name = "uceAD";
            this.uceAD.Size = new System.Drawing.Size(226, 17);
            this.uceAD.TabIndex = 0;
            this.uceAD.Text = "Використовувати ACTIVE DIRECTORY";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ugbAD);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 305);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(479, 151);
            this.panel4.TabIndex = 4;
            // 
            // ugbAD
            // 
            this.ugbAD.Controls.Add(this.ucePassAD);
            this.ugbAD.Controls.Add(this.numericUpDAutoUpdateUsersAD);
            this.ugbAD.Controls.Add(this.checkEdAutoUpdateUsersAD);
            this.ugbAD.Controls.Add(this.uteDomen);
            this.ugbAD.Controls.Add(this.ultraLabel4);
            this.ugbAD.Controls.Add(this.uceOnlyAD);
            this.ugbAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbAD.Enabled = false;
            this.ugbAD.Location = new System.Drawing.Point(0, 0);
            this.ugbAD.Name = "ugbAD";
            this.ugbAD.Size = new System.Drawing.Size(479, 151);
            this.ugbAD.TabIndex = 4;
            this.ugbAD.Text = "Параметри ACTIVE DIRECTORY";
            // 
            // numericUpDAutoUpdateUsersAD
            // 
            this.numericUpDAutoUpdateUsersAD.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDAutoUpdateUsersAD.Location = new System.Drawing.Point(21, 122);
            this.numericUpDAutoUpdateUsersAD.Maximum = new decimal(new int[] { 720, 0, 0, 0 });
            this.numericUpDAutoUpdateUsersAD.Name = "numericUpDAutoUpdateUsersAD";
            this.numericUpDAutoUpdateUsersAD.Size = new System.Drawing.Size(47, 20);
            this.numericUpDAutoUpdateUsersAD.TabIndex = 9;
            // 
            // checkEdAutoUpdateUsersAD
            // 
            this.checkEdAutoUpdateUsersAD.AutoSize = true;
            this.checkEdAutoUpdateUsersAD.Location = new System.Drawing.Point(20, 99);
            this.checkEdAutoUpdateUsersAD.Name = "checkEdAutoUpdateUsersAD";
            this.checkEdAutoUpdateUsersAD.Size = new System.Drawing.Size(366, 17);
            this.checkEdAutoUpdateUsersAD.TabIndex = 1;
            this.checkEdAutoUpdateUsersAD.Text = "Автоматичне оновлення користувачів з ACTIVE DIRECTORY (хв)";
            this.checkEdAutoUpdateUsersAD.CheckedChanged += new System.EventHandler(this.checkEdAutoUpdateUsersAD_CheckedChanged);
            // 
            // uteDomen
            // 
            this.uteDomen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uteDomen.Location = new System.Drawing.Point(114, 24);
            this.uteDomen.MaxLength = 255;
            this.uteDomen.Name = "uteDomen";
            this.uteDomen.Size = new System.Drawing.Size(344, 21);
            this.uteDomen.TabIndex = 8;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(21, 28);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "Домен:";
            // 
            // uceOnlyAD
            // 
            this.uceOnlyAD.AutoSize = true;
            this.uceOnlyAD.Location = new System.Drawing.Point(20, 53);
            this.uceOnlyAD.Name = "uceOnlyAD";
            this.uceOnlyAD.Size = new System.Drawing.Size(250, 17);
            this.uceOnlyAD.TabIndex = 4;
            this.uceOnlyAD.Text = "Заборона доступу без авторизації в домені";
            // 
            // ucePassAD
            // 
            this.ucePassAD.AutoSize = true;
            this.ucePassAD.Location = new System.Drawing.Point(21, 76);
            this.ucePassAD.Name = "ucePassAD";
            this.ucePassAD.Size = new System.Drawing.Size(311, 17);
            this.ucePassAD.TabIndex = 10;
            this.ucePassAD.Text = "Використовувати пароль доменного облікового запису";
            // 
            // UCSecure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UCSecure";
            this.Size = new System.Drawing.Size(479, 483);
            ((System.ComponentModel.ISupportInitialize)(this.uTEExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEComplex)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChESecure)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbSecure)).EndInit();
            this.ugbSecure.ResumeLayout(false);
            this.ugbSecure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteTryCount)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAD)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbAD)).EndInit();
            this.ugbAD.ResumeLayout(false);
            this.ugbAD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDAutoUpdateUsersAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdAutoUpdateUsersAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePassAD)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEExpire;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEMinLength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEComplex;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChESecure;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox ugbSecure;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAD;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraGroupBox ugbAD;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOnlyAD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDomen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTryCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEdAutoUpdateUsersAD;
        private System.Windows.Forms.NumericUpDown numericUpDAutoUpdateUsersAD;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePassAD;
    }
}
