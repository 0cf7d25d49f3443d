/*
 * Borderless warning window that shows a certificate owner's name, tax identifier and email. Its
 * two image buttons close it with OK or Cancel as the dialog result, and callers read the checkbox
 * afterwards through DontShow.
 */
namespace EvreTix.Adm.Cert
{
    using System.Windows.Forms;
    using ZvitInterface.UniCrypt;

    public class FormCertEmailWarning : Form
    {
        public bool DontShow => uceDontShow.Checked;

        public FormCertEmailWarning(UACertInfo cert_info)
        {
            InitializeComponent();
            // DRFO is shown when present; EDRPOU is used only when DRFO is null, so an empty DRFO
            // still wins.
            ulblOwner.Text = $"{cert_info.Name}, ІПН/ЄДРПОУ {cert_info.DRFO ?? cert_info.EDRPOU}";
            ulblMail.Text = cert_info.Email;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form has no border or caption, so Escape is the keyboard way to close it;
            // returning true marks the key handled.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton utbContinue;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDontShow;
        private Infragistics.Win.Misc.UltraButton utbGetCert;
        private Infragistics.Win.Misc.UltraLabel ulblOwner;
        private Infragistics.Win.Misc.UltraLabel ulblMail;

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.utbContinue = new Infragistics.Win.Misc.UltraButton();
            this.uceDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utbGetCert = new Infragistics.Win.Misc.UltraButton();
            this.ulblOwner = new Infragistics.Win.Misc.UltraLabel();
            this.ulblMail = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uceDontShow)).BeginInit();
            this.SuspendLayout();
            // 
            // utbContinue
            // 
            this.utbContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance.BackColor = System.Drawing.Color.Transparent;
            appearance.ImageBackground = global::EvreTix.Properties.Resources.BannerContinueBtn;
            this.utbContinue.Appearance = appearance;
            this.utbContinue.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.utbContinue.HotTrackAppearance = appearance2;
            this.utbContinue.Location = new System.Drawing.Point(509, 369);
            this.utbContinue.Name = "utbContinue";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.utbContinue.PressedAppearance = appearance3;
            this.utbContinue.ShowFocusRect = false;
            this.utbContinue.ShowOutline = false;
            this.utbContinue.Size = new System.Drawing.Size(228, 43);
            this.utbContinue.TabIndex = 19;
            this.utbContinue.UseAppStyling = false;
            this.utbContinue.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbContinue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // uceDontShow
            // 
            this.uceDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.uceDontShow.Appearance = appearance4;
            this.uceDontShow.AutoSize = true;
            this.uceDontShow.BackColor = System.Drawing.Color.Transparent;
            this.uceDontShow.BackColorInternal = System.Drawing.Color.Transparent;
            this.uceDontShow.Location = new System.Drawing.Point(21, 383);
            this.uceDontShow.Name = "uceDontShow";
            this.uceDontShow.Size = new System.Drawing.Size(230, 17);
            this.uceDontShow.TabIndex = 18;
            this.uceDontShow.Text = "Більше не показувати це повідомлення";
            this.uceDontShow.UseAppStyling = false;
            // 
            // utbGetCert
            // 
            this.utbGetCert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = global::EvreTix.Properties.Resources.BannerGetCertsBtn;
            this.utbGetCert.Appearance = appearance5;
            this.utbGetCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbGetCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.utbGetCert.HotTrackAppearance = appearance6;
            this.utbGetCert.Location = new System.Drawing.Point(275, 369);
            this.utbGetCert.Name = "utbGetCert";
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            this.utbGetCert.PressedAppearance = appearance7;
            this.utbGetCert.ShowFocusRect = false;
            this.utbGetCert.ShowOutline = false;
            this.utbGetCert.Size = new System.Drawing.Size(228, 43);
            this.utbGetCert.TabIndex = 20;
            this.utbGetCert.UseAppStyling = false;
            this.utbGetCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbGetCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblOwner
            // 
            this.ulblOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ulblOwner.Appearance = appearance8;
            this.ulblOwner.Font = new System.Drawing.Font("Verdana", 10F);
            this.ulblOwner.Location = new System.Drawing.Point(21, 145);
            this.ulblOwner.Name = "ulblOwner";
            this.ulblOwner.Size = new System.Drawing.Size(716, 26);
            this.ulblOwner.TabIndex = 23;
            this.ulblOwner.UseAppStyling = false;
            // 
            // ulblMail
            // 
            this.ulblMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.Red;
            this.ulblMail.Appearance = appearance9;
            this.ulblMail.Font = new System.Drawing.Font("Verdana", 10F);
            this.ulblMail.Location = new System.Drawing.Point(275, 183);
            this.ulblMail.Name = "ulblMail";
            this.ulblMail.Size = new System.Drawing.Size(462, 23);
            this.ulblMail.TabIndex = 24;
            this.ulblMail.UseAppStyling = false;
            // 
            // FormCertEmailWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::EvreTix.Properties.Resources.BannerBadCertEmailWarning;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(762, 432);
            this.Controls.Add(this.ulblMail);
            this.Controls.Add(this.ulblOwner);
            this.Controls.Add(this.utbGetCert);
            this.Controls.Add(this.utbContinue);
            this.Controls.Add(this.uceDontShow);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCertEmailWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCertEmailWarning";
            ((System.ComponentModel.ISupportInitialize)(this.uceDontShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
