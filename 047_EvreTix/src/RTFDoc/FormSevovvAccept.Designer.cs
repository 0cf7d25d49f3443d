namespace EvreTix.RTFDoc
{
    partial class FormSevovvAccept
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
            this.uPanelBot = new Infragistics.Win.Misc.UltraPanel();
            this.uBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uBtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.uteRegNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.uAnswPopup = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.udteRegDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelBot.ClientArea.SuspendLayout();
            this.uPanelBot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteRegNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteRegDate)).BeginInit();
            this.SuspendLayout();
            // 
            // uPanelBot
            // 
            // 
            // uPanelBot.ClientArea
            // 
            this.uPanelBot.ClientArea.Controls.Add(this.uBtnCancel);
            this.uPanelBot.ClientArea.Controls.Add(this.uBtnOK);
            this.uPanelBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uPanelBot.Location = new System.Drawing.Point(3, 103);
            this.uPanelBot.Name = "uPanelBot";
            this.uPanelBot.Size = new System.Drawing.Size(387, 39);
            this.uPanelBot.TabIndex = 2;
            this.uPanelBot.TabStop = false;
            // 
            // uBtnCancel
            // 
            this.uBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uBtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtnCancel.Appearance.Options.UseFont = true;
            this.uBtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uBtnCancel.Location = new System.Drawing.Point(301, 11);
            this.uBtnCancel.Name = "uBtnCancel";
            this.uBtnCancel.Size = new System.Drawing.Size(83, 25);
            this.uBtnCancel.TabIndex = 0;
            this.uBtnCancel.Text = "Скасувати";
            // 
            // uBtnOK
            // 
            this.uBtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uBtnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtnOK.Appearance.Options.UseFont = true;
            this.uBtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uBtnOK.Location = new System.Drawing.Point(220, 11);
            this.uBtnOK.Name = "uBtnOK";
            this.uBtnOK.Size = new System.Drawing.Size(75, 25);
            this.uBtnOK.TabIndex = 1;
            this.uBtnOK.Text = "ОК";
            // 
            // uteRegNum
            // 
            this.uteRegNum.Location = new System.Drawing.Point(180, 21);
            this.uteRegNum.MaxLength = 30;
            this.uteRegNum.Name = "uteRegNum";
            this.uteRegNum.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.uteRegNum.Size = new System.Drawing.Size(185, 21);
            this.uteRegNum.TabIndex = 1;
            // 
            // ultraLabel
            // 
            this.ultraLabel.AutoSize = true;
            this.ultraLabel.Location = new System.Drawing.Point(20, 25);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel.TabIndex = 0;
            this.ultraLabel.Text = "Реєстраційний №";
            // 
            // udteRegDate
            // 
            this.udteRegDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteRegDate.FormatString = "dd.MM.yyyy";
            this.udteRegDate.Location = new System.Drawing.Point(180, 57);
            this.udteRegDate.Name = "udteRegDate";
            this.udteRegDate.Size = new System.Drawing.Size(185, 21);
            this.udteRegDate.TabIndex = 16;
            this.udteRegDate.Value = null;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 64);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Дата";
            // 
            // FormSevovvAccept
            // 
            this.AcceptButton = this.uBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uBtnCancel;
            this.ClientSize = new System.Drawing.Size(393, 145);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.udteRegDate);
            this.Controls.Add(this.uteRegNum);
            this.Controls.Add(this.ultraLabel);
            this.Controls.Add(this.uPanelBot);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSevovvAccept";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Реєстрація вхідного документа";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultra_KeyDown);
            this.uPanelBot.ClientArea.ResumeLayout(false);
            this.uPanelBot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteRegNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteRegDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.Misc.UltraPanel uPanelBot;
        private DevExpress.XtraEditors.SimpleButton uBtnCancel;
        private DevExpress.XtraEditors.SimpleButton uBtnOK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRegNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;
        private Infragistics.Win.Misc.UltraPopupControlContainer uAnswPopup;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteRegDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
