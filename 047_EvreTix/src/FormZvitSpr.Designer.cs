namespace EvreTix {
    partial class FormZvitSpr {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZvitSpr));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ubtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.upnl = new Infragistics.Win.Misc.UltraPanel();
            this.panel1.SuspendLayout();
            this.upnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ubtnSelect);
            this.panel1.Controls.Add(this.ubtnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(2, 340);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 29);
            this.panel1.TabIndex = 3;
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.AutoWidthInLayoutControl = true;
            this.ubtnSelect.Location = new System.Drawing.Point(367, 3);
            this.ubtnSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.Size = new System.Drawing.Size(88, 23);
            this.ubtnSelect.TabIndex = 4;
            this.ubtnSelect.Text = "Вибрати";
            this.ubtnSelect.Click += new System.EventHandler(this.ubtnSelect_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.AllowFocus = false;
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(461, 3);
            this.ubtnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(88, 23);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "Скасувати";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);
            // 
            // upnl
            // 
            this.upnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upnl.Location = new System.Drawing.Point(2, 2);
            this.upnl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.upnl.Name = "upnl";
            this.upnl.Size = new System.Drawing.Size(552, 338);
            this.upnl.TabIndex = 4;
            // 
            // FormZvitSpr
            // 
            this.AcceptButton = this.ubtnSelect;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(556, 371);
            this.Controls.Add(this.upnl);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "FormZvitSpr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Довідник";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormZvitSpr_FormClosing);
            this.Load += new System.EventHandler(this.FormZvitSpr_Load);
            this.panel1.ResumeLayout(false);
            this.upnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton ubtnSelect;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private Infragistics.Win.Misc.UltraPanel upnl;
    }
}
