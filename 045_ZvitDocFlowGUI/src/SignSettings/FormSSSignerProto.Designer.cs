namespace ZvitDocFlowGUI.SignSettings
{
    partial class FormSSSignerProto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            upProto = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            btnAccept = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            rtbProto = new System.Windows.Forms.RichTextBox();
            upProto.ClientArea.SuspendLayout();
            upProto.SuspendLayout();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            SuspendLayout();
            // upProto
            // upProto.ClientArea
            upProto.ClientArea.Controls.Add(rtbProto);
            upProto.Dock = System.Windows.Forms.DockStyle.Top;
            upProto.Location = new System.Drawing.Point(0, 0);
            upProto.Name = "upProto";
            upProto.Size = new System.Drawing.Size(496, 328);
            upProto.TabIndex = 0;
            // ultraPanel2
            // ultraPanel2.ClientArea
            ultraPanel2.ClientArea.Controls.Add(btnCancel);
            ultraPanel2.ClientArea.Controls.Add(btnAccept);
            ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            ultraPanel2.Location = new System.Drawing.Point(0, 326);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new System.Drawing.Size(496, 35);
            ultraPanel2.TabIndex = 1;
            // btnAccept
            btnAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnAccept.Appearance.Options.UseFont = true;
            btnAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnAccept.Location = new System.Drawing.Point(289, 7);
            btnAccept.Name = "btnAccept";
            btnAccept.Size = new System.Drawing.Size(93, 23);
            btnAccept.TabIndex = 0;
            btnAccept.Text = "Продовжити";
            btnAccept.Click += btnAccept_Click;
            // btnCancel
            btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(388, 7);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(93, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Скасувати";
            // rtbProto
            rtbProto.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbProto.Location = new System.Drawing.Point(0, 0);
            rtbProto.Name = "rtbProto";
            rtbProto.Size = new System.Drawing.Size(496, 328);
            rtbProto.TabIndex = 0;
            rtbProto.Text = "";
            // FormSSSignerProto
            AcceptButton = btnAccept;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(496, 361);
            Controls.Add(ultraPanel2);
            Controls.Add(upProto);
            Name = "FormSSSignerProto";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Протокол перевірки";
            upProto.ClientArea.ResumeLayout(false);
            upProto.ResumeLayout(false);
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel upProto;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private System.Windows.Forms.RichTextBox rtbProto;
    }
}
