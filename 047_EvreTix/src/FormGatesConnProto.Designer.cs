namespace EvreTix
{
    partial class FormGatesConnProto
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
            this.rtbProto = new System.Windows.Forms.RichTextBox();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // rtbProto
            // 
            this.rtbProto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbProto.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtbProto.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rtbProto.Location = new System.Drawing.Point(0, 0);
            this.rtbProto.Name = "rtbProto";
            this.rtbProto.ReadOnly = true;
            this.rtbProto.Size = new System.Drawing.Size(678, 299);
            this.rtbProto.TabIndex = 0;
            this.rtbProto.Text = "";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.AutoWidthInLayoutControl = true;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(576, 313);
            this.ubOK.Name = "ubOK";
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 12;
            this.ubOK.Text = "ОК";
            // 
            // FormGatesConnProto
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(678, 348);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.rtbProto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormGatesConnProto";
            this.Text = "Протокол перевірки з'єднань";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox rtbProto;
        private DevExpress.XtraEditors.SimpleButton ubOK;
    }
}
