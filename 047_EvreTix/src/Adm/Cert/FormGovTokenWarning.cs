/*
 * Shows a borderless modal notice: the buy button closes it with DialogResult.OK, while the
 * continue and close buttons and the Escape key close it with Cancel. The caller then reads
 * DontShow.
 */
using Infragistics.Win.Misc;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert {
    public class FormGovTokenWarning : Form {
        private IContainer components;
        private UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton utbBuyToken;
        private Infragistics.Win.Misc.UltraButton utbContinue;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDontShow;
        private UltraLabel uLblMsg;
        private UltraLabel uLblWarn;

        /// <summary>
        /// Read after ShowDialog returns; it reflects the checkbox whichever button closed the
        /// form.
        /// </summary>
        public bool DontShow => this.uceDontShow.Checked;

        public FormGovTokenWarning() {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            // The container is released only on an explicit Dispose call, not from the finalizer.
            if(disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormGovTokenWarning));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.utbBuyToken = new Infragistics.Win.Misc.UltraButton();
            this.utbContinue = new Infragistics.Win.Misc.UltraButton();
            this.uceDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uLblMsg = new Infragistics.Win.Misc.UltraLabel();
            this.uLblWarn = new Infragistics.Win.Misc.UltraLabel();
            ((ISupportInitialize)this.uceDontShow).BeginInit();
            this.SuspendLayout();
            appearance1.BackColor = Color.Transparent;
            appearance1.ImageBackground = (Image)Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance1;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = DialogResult.Cancel;
            appearance2.BorderColor = Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance2;
            this.btnClose.Location = new Point(729, 10);
            this.btnClose.Name = nameof(btnClose);
            appearance3.BorderColor = Color.Transparent;
            this.btnClose.PressedAppearance = appearance3;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new Size(18, 18);
            this.btnClose.TabIndex = 27;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            appearance4.ForeColor = Color.FromArgb(110, 110, 110);
            appearance4.ImageBackground = (Image)Properties.Resources.FormGovTokenWarningBuy;
            this.utbBuyToken.Appearance = appearance4;
            this.utbBuyToken.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbBuyToken.DialogResult = DialogResult.OK;
            appearance5.BorderColor = Color.Transparent;
            this.utbBuyToken.HotTrackAppearance = appearance5;
            this.utbBuyToken.Location = new Point(160, 222);
            this.utbBuyToken.Name = "utbBuyToken";
            appearance6.BorderColor = Color.Transparent;
            this.utbBuyToken.PressedAppearance = appearance6;
            this.utbBuyToken.ShowFocusRect = false;
            this.utbBuyToken.ShowOutline = false;
            this.utbBuyToken.Size = new Size(198, 31);
            this.utbBuyToken.TabIndex = 29;
            this.utbBuyToken.UseAppStyling = false;
            this.utbBuyToken.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbBuyToken.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            appearance7.ImageBackground = (Image)Properties.Resources.FormGovTokenWarningCont;
            this.utbContinue.Appearance = appearance7;
            this.utbContinue.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbContinue.DialogResult = DialogResult.Cancel;
            appearance8.BorderColor = Color.Transparent;
            this.utbContinue.HotTrackAppearance = appearance8;
            this.utbContinue.Location = new Point(374, 222);
            this.utbContinue.Name = "utbContinue";
            appearance9.BorderColor = Color.Transparent;
            this.utbContinue.PressedAppearance = appearance9;
            this.utbContinue.ShowFocusRect = false;
            this.utbContinue.ShowOutline = false;
            this.utbContinue.Size = new Size(245, 31);
            this.utbContinue.TabIndex = 28;
            this.utbContinue.UseAppStyling = false;
            this.utbContinue.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbContinue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uceDontShow.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            appearance10.BackColor = Color.Transparent;
            appearance10.ForeColor = Color.FromArgb(110, 110, 110);
            this.uceDontShow.Appearance = appearance10;
            this.uceDontShow.AutoSize = true;
            this.uceDontShow.BackColor = Color.Transparent;
            this.uceDontShow.BackColorInternal = Color.Black;
            this.uceDontShow.Location = new Point(160, 279);
            this.uceDontShow.Name = "uceDontShow";
            this.uceDontShow.Size = new Size(230, 17);
            this.uceDontShow.TabIndex = 30;
            this.uceDontShow.Text = "Більше не показувати це повідомлення";
            this.uceDontShow.UseAppStyling = false;
            this.uLblMsg.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            appearance11.BackColor = Color.Transparent;
            this.uLblMsg.Appearance = appearance11;
            this.uLblMsg.Font = new Font("Verdana", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.uLblMsg.Location = new Point(160, 82);
            this.uLblMsg.Margin = new Padding(4);
            this.uLblMsg.Name = "uLblMsg";
            this.uLblMsg.Size = new Size(585, 100);
            this.uLblMsg.TabIndex = 32;
            this.uLblMsg.Text = componentResourceManager.GetString("uLblMsg.Text");
            this.uLblMsg.UseAppStyling = false;
            this.uLblWarn.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            appearance12.BackColor = Color.Transparent;
            appearance12.ForeColor = Color.FromArgb(0, 169, 28);
            this.uLblWarn.Appearance = appearance12;
            this.uLblWarn.AutoSize = true;
            this.uLblWarn.Font = new Font("Verdana", 13.5f);
            this.uLblWarn.Location = new Point(160, 32);
            this.uLblWarn.Margin = new Padding(4);
            this.uLblWarn.Name = "uLblWarn";
            this.uLblWarn.Size = new Size(173, 25);
            this.uLblWarn.TabIndex = 33;
            this.uLblWarn.Text = "Звертаємо увагу!";
            this.uLblWarn.UseAppStyling = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = (Image)Properties.Resources.FormGovTokenWarningBkg;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = (IButtonControl)this.btnClose;
            this.ClientSize = new Size(758, 326);
            this.Controls.Add((Control)this.uLblWarn);
            this.Controls.Add((Control)this.uLblMsg);
            this.Controls.Add((Control)this.uceDontShow);
            this.Controls.Add((Control)this.utbBuyToken);
            this.Controls.Add((Control)this.utbContinue);
            this.Controls.Add((Control)this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = nameof(FormGovTokenWarning);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = nameof(FormGovTokenWarning);
            ((ISupportInitialize)this.uceDontShow).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
