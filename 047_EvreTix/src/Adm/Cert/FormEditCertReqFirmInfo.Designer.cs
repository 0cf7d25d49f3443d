namespace EvreTix.Adm.Cert
{
    partial class FormEditCertReqFirmInfo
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
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bntOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.EdEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.EdBINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.EdBPOS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.EdBFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.EdBEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.EdZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.EdDINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.EdDPOS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.EdDFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.EdDEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.EdEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.EdAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.EdCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.EdObl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.EdName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdEdrpou)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdBINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdDINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdObl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(2, 473);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(588, 41);
            this.ultraPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            // 
            // bntOk
            // 
            this.bntOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntOk.Appearance.Options.UseFont = true;
            this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.bntOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bntOk.Location = new System.Drawing.Point(408, 9);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(83, 23);
            this.bntOk.TabIndex = 0;
            this.bntOk.Text = "Продовжити";
            this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "ЄДРПОУ:";
            // 
            // EdEdrpou
            // 
            this.EdEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdEdrpou.Location = new System.Drawing.Point(106, 8);
            this.EdEdrpou.Name = "EdEdrpou";
            this.EdEdrpou.Size = new System.Drawing.Size(473, 21);
            this.EdEdrpou.TabIndex = 0;
            this.EdEdrpou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INT_KeyPress);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdZip);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdEmail);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdAdr);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdCity);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdObl);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdName);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel3.ClientArea.Controls.Add(this.EdEdrpou);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(2, 2);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(588, 471);
            this.ultraPanel3.TabIndex = 0;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.EdBINN);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.EdBPOS);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox2.Controls.Add(this.EdBFIO);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.EdBEmail);
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 332);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(582, 133);
            this.ultraGroupBox2.TabIndex = 29;
            this.ultraGroupBox2.Text = "Бухгалтер";
            // 
            // EdBINN
            // 
            this.EdBINN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdBINN.Location = new System.Drawing.Point(103, 19);
            this.EdBINN.Name = "EdBINN";
            this.EdBINN.Size = new System.Drawing.Size(473, 21);
            this.EdBINN.TabIndex = 0;
            this.EdBINN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INT_KeyPress);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(5, 23);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel12.TabIndex = 17;
            this.ultraLabel12.Text = "ІНН:";
            // 
            // EdBPOS
            // 
            this.EdBPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdBPOS.Location = new System.Drawing.Point(103, 100);
            this.EdBPOS.Name = "EdBPOS";
            this.EdBPOS.Size = new System.Drawing.Size(473, 21);
            this.EdBPOS.TabIndex = 3;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(5, 50);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel13.TabIndex = 19;
            this.ultraLabel13.Text = "ФІО:";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(5, 104);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel14.TabIndex = 28;
            this.ultraLabel14.Text = "Посада:";
            // 
            // EdBFIO
            // 
            this.EdBFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdBFIO.Location = new System.Drawing.Point(103, 46);
            this.EdBFIO.Name = "EdBFIO";
            this.EdBFIO.Size = new System.Drawing.Size(473, 21);
            this.EdBFIO.TabIndex = 1;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(5, 77);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel15.TabIndex = 21;
            this.ultraLabel15.Text = "Email:";
            // 
            // EdBEmail
            // 
            this.EdBEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdBEmail.Location = new System.Drawing.Point(103, 73);
            this.EdBEmail.Name = "EdBEmail";
            this.EdBEmail.Size = new System.Drawing.Size(473, 21);
            this.EdBEmail.TabIndex = 2;
            // 
            // EdZip
            // 
            this.EdZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdZip.Location = new System.Drawing.Point(106, 116);
            this.EdZip.Name = "EdZip";
            this.EdZip.Size = new System.Drawing.Size(473, 21);
            this.EdZip.TabIndex = 4;
            this.EdZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INT_KeyPress);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(8, 120);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel11.TabIndex = 30;
            this.ultraLabel11.Text = "Поштовий індекс:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.EdDINN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.EdDPOS);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.EdDFIO);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.EdDEmail);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 196);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(582, 133);
            this.ultraGroupBox1.TabIndex = 26;
            this.ultraGroupBox1.Text = "Директор";
            // 
            // EdDINN
            // 
            this.EdDINN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdDINN.Location = new System.Drawing.Point(103, 19);
            this.EdDINN.Name = "EdDINN";
            this.EdDINN.Size = new System.Drawing.Size(473, 21);
            this.EdDINN.TabIndex = 0;
            this.EdDINN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INT_KeyPress);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(5, 23);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel7.TabIndex = 17;
            this.ultraLabel7.Text = "ІНН:";
            // 
            // EdDPOS
            // 
            this.EdDPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdDPOS.Location = new System.Drawing.Point(103, 100);
            this.EdDPOS.Name = "EdDPOS";
            this.EdDPOS.Size = new System.Drawing.Size(473, 21);
            this.EdDPOS.TabIndex = 3;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(5, 50);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(29, 14);
            this.ultraLabel8.TabIndex = 19;
            this.ultraLabel8.Text = "ФІО:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(5, 104);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel10.TabIndex = 28;
            this.ultraLabel10.Text = "Посада:";
            // 
            // EdDFIO
            // 
            this.EdDFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdDFIO.Location = new System.Drawing.Point(103, 46);
            this.EdDFIO.Name = "EdDFIO";
            this.EdDFIO.Size = new System.Drawing.Size(473, 21);
            this.EdDFIO.TabIndex = 1;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(5, 77);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel9.TabIndex = 21;
            this.ultraLabel9.Text = "Email:";
            // 
            // EdDEmail
            // 
            this.EdDEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdDEmail.Location = new System.Drawing.Point(103, 73);
            this.EdDEmail.Name = "EdDEmail";
            this.EdDEmail.Size = new System.Drawing.Size(473, 21);
            this.EdDEmail.TabIndex = 2;
            // 
            // EdEmail
            // 
            this.EdEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdEmail.Location = new System.Drawing.Point(106, 170);
            this.EdEmail.Name = "EdEmail";
            this.EdEmail.Size = new System.Drawing.Size(473, 21);
            this.EdEmail.TabIndex = 6;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(8, 174);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel6.TabIndex = 15;
            this.ultraLabel6.Text = "Email:";
            // 
            // EdAdr
            // 
            this.EdAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdAdr.Location = new System.Drawing.Point(106, 143);
            this.EdAdr.Name = "EdAdr";
            this.EdAdr.Size = new System.Drawing.Size(473, 21);
            this.EdAdr.TabIndex = 5;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 147);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel5.TabIndex = 13;
            this.ultraLabel5.Text = "Адреса:";
            // 
            // EdCity
            // 
            this.EdCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdCity.Location = new System.Drawing.Point(106, 89);
            this.EdCity.Name = "EdCity";
            this.EdCity.Size = new System.Drawing.Size(473, 21);
            this.EdCity.TabIndex = 3;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 93);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel4.TabIndex = 11;
            this.ultraLabel4.Text = "Місто:";
            // 
            // EdObl
            // 
            this.EdObl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdObl.Location = new System.Drawing.Point(106, 62);
            this.EdObl.Name = "EdObl";
            this.EdObl.Size = new System.Drawing.Size(473, 21);
            this.EdObl.TabIndex = 2;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 66);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Область:";
            // 
            // EdName
            // 
            this.EdName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdName.Location = new System.Drawing.Point(106, 35);
            this.EdName.Name = "EdName";
            this.EdName.Size = new System.Drawing.Size(473, 21);
            this.EdName.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 39);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Найменування:";
            // 
            // FormEditCertReqFirmInfo
            // 
            this.AcceptButton = this.bntOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 516);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.ultraPanel1);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 550);
            this.Name = "FormEditCertReqFirmInfo";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Формування заявок на сертифікат";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EdEdrpou)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdBINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBFIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdBEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdDINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDFIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdDEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdObl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdName)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdEdrpou;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdObl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdDINN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdEmail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdAdr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdCity;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdDEmail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdDFIO;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdZip;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdDPOS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdBINN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdBPOS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdBFIO;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EdBEmail;
    }
}
