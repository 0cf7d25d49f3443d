namespace EvreTix.Signing
{
    partial class UCSignSecure
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing"></param>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.uChESecure = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEExpire = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEMinLength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uChEComplex = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChESecure)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEComplex)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uChESecure);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(459, 49);
            this.panel1.TabIndex = 0;
            // 
            // uChESecure
            // 
            this.uChESecure.AutoSize = true;
            this.uChESecure.Location = new System.Drawing.Point(20, 14);
            this.uChESecure.Name = "uChESecure";
            this.uChESecure.TabIndex = 0;
            this.uChESecure.Size = new System.Drawing.Size(325, 17);
            this.uChESecure.Text = "Посилений захист ЕП (для ключів, збережених у файлі)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(459, 204);
            this.panel2.TabIndex = 1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uTEExpire);
            this.ultraGroupBox1.Controls.Add(this.uTEMinLength);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.uChEComplex);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Enabled = false;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(459, 204);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Параметри пароля секретного ключа";
            // 
            // uTEExpire
            // 
            this.uTEExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEExpire.Location = new System.Drawing.Point(306, 62);
            this.uTEExpire.Name = "uTEExpire";
            this.uTEExpire.Size = new System.Drawing.Size(131, 21);
            this.uTEExpire.TabIndex = 7;
            this.uTEExpire.TextChanged += new System.EventHandler(this.uTEExpire_TextChanged);
            this.uTEExpire.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uTE_KeyPress);
            // 
            // uTEMinLength
            // 
            this.uTEMinLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEMinLength.Location = new System.Drawing.Point(306, 33);
            this.uTEMinLength.Name = "uTEMinLength";
            this.uTEMinLength.Size = new System.Drawing.Size(131, 21);
            this.uTEMinLength.TabIndex = 6;
            this.uTEMinLength.TextChanged += new System.EventHandler(this.uTEMinLength_TextChanged);
            this.uTEMinLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uTE_KeyPress);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(20, 136);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(401, 53);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "* - Пароль містить знаки мінімум трьох із перерахованих категорій: великі букви, малі букви, цифри, символи.";
            // 
            // uChEComplex
            // 
            this.uChEComplex.AutoSize = true;
            this.uChEComplex.Location = new System.Drawing.Point(20, 101);
            this.uChEComplex.Name = "uChEComplex";
            this.uChEComplex.Size = new System.Drawing.Size(121, 17);
            this.uChEComplex.TabIndex = 4;
            this.uChEComplex.Text = "Складний пароль *";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(20, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(180, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Термін дії пароля (кількість днів):";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 37);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(223, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Мінімальна довжина (кількість символів):";
            // 
            // UCSignSecure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UCSignSecure";
            this.Size = new System.Drawing.Size(459, 253);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChESecure)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEComplex)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChESecure;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEComplex;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEMinLength;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEExpire;
    }
}
