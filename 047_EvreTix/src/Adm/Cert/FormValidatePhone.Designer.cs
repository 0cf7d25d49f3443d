namespace EvreTix.Adm.Cert
{
    partial class FormValidatePhone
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.btSend = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTimer = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTimer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.btCheck = new DevExpress.XtraEditors.SimpleButton();
            this.edPhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.edCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.tmWait = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlTimer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraFormattedLinkLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btSend, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlTimer, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btCheck, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.edPhone, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.edCode, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(502, 181);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ultraFormattedLinkLabel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ultraFormattedLinkLabel1, 2);
            this.ultraFormattedLinkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(496, 50);
            this.ultraFormattedLinkLabel1.TabIndex = 0;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = "<span style=\"font-weight:bold;\">Шановний клієнте!</span> Для подальшої генерації секретного ключа на хмарному сховищі CloudKey, Вам необхідно підтвердити Ваш контактний номер телефону";
            // 
            // btSend
            // 
            this.btSend.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btSend.Appearance.Options.UseFont = true;
            this.btSend.Location = new System.Drawing.Point(314, 59);
            this.btSend.Name = "btSend";
            this.btSend.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btSend.Size = new System.Drawing.Size(185, 24);
            this.btSend.TabIndex = 2;
            this.btSend.Text = "Відправити повідомлення";
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // pnlTimer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlTimer, 2);
            this.pnlTimer.Controls.Add(this.ultraLabel1);
            this.pnlTimer.Controls.Add(this.lblTimer);
            this.pnlTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimer.Location = new System.Drawing.Point(3, 89);
            this.pnlTimer.Name = "pnlTimer";
            this.pnlTimer.Size = new System.Drawing.Size(496, 34);
            this.pnlTimer.TabIndex = 3;
            this.pnlTimer.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Код відправлено.";
            // 
            // lblTimer
            // 
            appearance1.FontData.ItalicAsString = "True";
            this.lblTimer.Appearance = appearance1;
            this.lblTimer.AutoSize = true;
            this.lblTimer.Location = new System.Drawing.Point(105, 3);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new System.Drawing.Size(276, 14);
            this.lblTimer.TabIndex = 1;
            this.lblTimer.Text = "Повторне відправленння доступне через 59 секунд";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 129);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Код з повідомлення";
            // 
            // btCheck
            // 
            this.btCheck.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCheck.Appearance.Options.UseFont = true;
            this.btCheck.Enabled = false;
            this.btCheck.Location = new System.Drawing.Point(314, 149);
            this.btCheck.Name = "btCheck";
            this.btCheck.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCheck.Size = new System.Drawing.Size(185, 23);
            this.btCheck.TabIndex = 6;
            this.btCheck.Text = "Підтвердити телефон";
            this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
            // 
            // edPhone
            // 
            this.edPhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.edPhone.InputMask = "38 (0##) ###-####";
            this.edPhone.Location = new System.Drawing.Point(3, 59);
            this.edPhone.Name = "edPhone";
            this.edPhone.NonAutoSizeHeight = 20;
            this.edPhone.Size = new System.Drawing.Size(141, 20);
            this.edPhone.TabIndex = 7;
            this.edPhone.Text = "(380) -";
            this.edPhone.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(this.edPhone_MaskValidationError);
            this.edPhone.ValueChanged += new System.EventHandler(this.edPhone_ValueChanged);
            // 
            // edCode
            // 
            this.edCode.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.edCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.edCode.InputMask = "nnnnnn";
            this.edCode.Location = new System.Drawing.Point(3, 149);
            this.edCode.Name = "edCode";
            this.edCode.NonAutoSizeHeight = 20;
            this.edCode.Size = new System.Drawing.Size(141, 20);
            this.edCode.TabIndex = 8;
            // 
            // tmWait
            // 
            this.tmWait.Tick += new System.EventHandler(this.tmWait_Tick);
            // 
            // FormValidatePhone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(502, 181);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormValidatePhone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перевірка контактного телефону";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormValidatePhone_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlTimer.ResumeLayout(false);
            this.pnlTimer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private DevExpress.XtraEditors.SimpleButton btSend;
        private System.Windows.Forms.FlowLayoutPanel pnlTimer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblTimer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private DevExpress.XtraEditors.SimpleButton btCheck;
        private System.Windows.Forms.Timer tmWait;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edPhone;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edCode;
    }
}
