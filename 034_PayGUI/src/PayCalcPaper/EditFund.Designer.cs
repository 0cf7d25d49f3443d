namespace PayGUI.PayCalcPaper
{
    partial class EditFund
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
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.umeRSum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umePercent = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteSumCalc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulRSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulPercent = new Infragistics.Win.Misc.UltraLabel();
            this.ulCalcSum = new Infragistics.Win.Misc.UltraLabel();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteCharcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteSumCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharcode)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 170);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(346, 27);
            this.ultraPanel1.TabIndex = 7;
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.ubOK);
            this.ultraPanel6.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel6.Location = new System.Drawing.Point(154, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(192, 27);
            this.ultraPanel6.TabIndex = 2;
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(14, 3);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(83, 23);
            this.ubOK.TabIndex = 1;
            this.ubOK.Text = "ultraButton2";
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(103, 3);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(76, 23);
            this.ubCancel.TabIndex = 0;
            this.ubCancel.Text = "ultraButton1";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.upMain);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(346, 170);
            this.ultraGroupBox1.TabIndex = 8;
            this.ultraGroupBox1.Text = "Нарахування до фонду";
            // 
            // upMain
            // 
            this.upMain.AutoScroll = true;
            this.upMain.ClientArea.Controls.Add(this.umeRSum);
            this.upMain.ClientArea.Controls.Add(this.umePercent);
            this.upMain.ClientArea.Controls.Add(this.uteSumCalc);
            this.upMain.ClientArea.Controls.Add(this.ulRSum);
            this.upMain.ClientArea.Controls.Add(this.ulPercent);
            this.upMain.ClientArea.Controls.Add(this.ulCalcSum);
            this.upMain.ClientArea.Controls.Add(this.uteName);
            this.upMain.ClientArea.Controls.Add(this.uteCharcode);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(3, 16);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(340, 151);
            this.upMain.TabIndex = 9;
            // 
            // umeRSum
            // 
            this.umeRSum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeRSum.InputMask = "{double:9.4}";
            this.umeRSum.Location = new System.Drawing.Point(177, 105);
            this.umeRSum.Name = "umeRSum";
            this.umeRSum.Size = new System.Drawing.Size(119, 20);
            this.umeRSum.TabIndex = 122;
            this.umeRSum.Text = "ultraMaskedEdit2";
            // 
            // umePercent
            // 
            this.umePercent.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umePercent.InputMask = "{double:9.4}";
            this.umePercent.Location = new System.Drawing.Point(177, 76);
            this.umePercent.Name = "umePercent";
            this.umePercent.Size = new System.Drawing.Size(119, 20);
            this.umePercent.TabIndex = 121;
            // 
            // uteSumCalc
            // 
            this.uteSumCalc.Location = new System.Drawing.Point(177, 46);
            this.uteSumCalc.MaxLength = 100;
            this.uteSumCalc.Name = "uteSumCalc";
            this.uteSumCalc.ReadOnly = true;
            this.uteSumCalc.Size = new System.Drawing.Size(119, 21);
            this.uteSumCalc.TabIndex = 120;
            // 
            // ulRSum
            // 
            this.ulRSum.Location = new System.Drawing.Point(43, 108);
            this.ulRSum.Name = "ulRSum";
            this.ulRSum.Size = new System.Drawing.Size(128, 23);
            this.ulRSum.TabIndex = 119;
            this.ulRSum.Text = "Сума нарахування :";
            // 
            // ulPercent
            // 
            this.ulPercent.Location = new System.Drawing.Point(43, 79);
            this.ulPercent.Name = "ulPercent";
            this.ulPercent.Size = new System.Drawing.Size(128, 23);
            this.ulPercent.TabIndex = 118;
            this.ulPercent.Text = "Відсоток :";
            // 
            // ulCalcSum
            // 
            this.ulCalcSum.Location = new System.Drawing.Point(43, 50);
            this.ulCalcSum.Name = "ulCalcSum";
            this.ulCalcSum.Size = new System.Drawing.Size(128, 23);
            this.ulCalcSum.TabIndex = 117;
            this.ulCalcSum.Text = "Сума для розрахунку :";
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(61, 12);
            this.uteName.MaxLength = 100;
            this.uteName.Name = "uteName";
            this.uteName.ReadOnly = true;
            this.uteName.Size = new System.Drawing.Size(269, 21);
            this.uteName.TabIndex = 116;
            // 
            // uteCharcode
            // 
            this.uteCharcode.Location = new System.Drawing.Point(9, 12);
            this.uteCharcode.MaxLength = 100;
            this.uteCharcode.Name = "uteCharcode";
            this.uteCharcode.ReadOnly = true;
            this.uteCharcode.Size = new System.Drawing.Size(46, 21);
            this.uteCharcode.TabIndex = 115;
            // 
            // EditFund
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 197);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "EditFund";
            this.Text = "EditFund";
            this.Load += new System.EventHandler(this.EditFund_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ClientArea.PerformLayout();
            this.upMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteSumCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharcode)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraPanel upMain;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeRSum;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePercent;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSumCalc;
        private Infragistics.Win.Misc.UltraLabel ulRSum;
        private Infragistics.Win.Misc.UltraLabel ulPercent;
        private Infragistics.Win.Misc.UltraLabel ulCalcSum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCharcode;
    }
}
