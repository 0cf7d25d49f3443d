namespace PayGUI.PayTools.HandBook
{
    partial class HandBookEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.upnl = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.upnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // upnl
            // 
            this.upnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upnl.Location = new System.Drawing.Point(0, 0);
            this.upnl.Name = "upnl";
            this.upnl.Size = new System.Drawing.Size(477, 330);
            this.upnl.TabIndex = 0;
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.AutoWidthInLayoutControl = true;
            this.ubtnSelect.Location = new System.Drawing.Point(317, 336);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.Size = new System.Drawing.Size(75, 24);
            this.ubtnSelect.TabIndex = 1;
            this.ubtnSelect.Text = "Вибрати";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(398, 336);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 2;
            this.ubtnCancel.Text = "Скасувати";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // HandBookEdit
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 371);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.upnl);
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "HandBookEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Довідник";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormZvitSpr_FormClosing);
            this.Load += new System.EventHandler(this.FormZvitSpr_Load);
            this.upnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upnl;
        private DevExpress.XtraEditors.SimpleButton ubtnSelect;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    }
}
