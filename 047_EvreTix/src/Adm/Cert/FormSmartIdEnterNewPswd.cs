/*
 * Runs a fixed-size dialog for changing a SmartID password: an old-password field, a new-password
 * field and a repeat field, with OK and Cancel closing it through their DialogResult. Every text
 * change re-checks whether OK may be enabled, refreshes the red warning label, and shows or hides
 * each field's eye button. Pressing and holding an eye button unmasks its field until the mouse is
 * released. Callers read OldPwd and NewPwd after the dialog closes, and can call NewPwdOnly to
 * hide the old-password row.
 */
using System;
using System.Windows.Forms;
using Common.UI;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    public class FormSmartIdEnterNewPswd : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel uPanelMiddle;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraTextEditor uTEdSkPwd;
        private UltraTextEditor uTEdRepeatSkPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel uPanelTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private UltraTextEditor uTEdOldSkPwd;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton bntOk;
        private System.Windows.Forms.Panel pnlAttantion;
        private Infragistics.Win.Misc.UltraLabel uLblAttantion;
        private Infragistics.Win.Misc.UltraLabel ulInfo;

        public string OldPwd
        {
            // Returns the raw editor text without trimming, so it is empty rather than null when
            // nothing was typed.
            get { return uTEdOldSkPwd.Text; }
        }

        public string NewPwd
        {
            get { return uTEdSkPwd.Text; }
        }

        public FormSmartIdEnterNewPswd()
        {
            InitializeComponent();

            // The Cancel button gets the shared style in every interop mode except Pid.
            if (Globals.InteropMode != PrgInteropMode.Pid)
            {
                CustomControls.SetButtonsStyle(new[]
                {
                    btnCancel
                });
            }

            VisibleShowPasswordBtn();
            ulInfo.Visible = false;

            // These handlers are added on top of the uTEdPwd_TextChanged handlers wired in
            // InitializeComponent, so each edit runs both.
            uTEdOldSkPwd.TextChanged += uTEd_TextChanged;
            uTEdSkPwd.TextChanged += uTEd_TextChanged;
            uTEdRepeatSkPwd.TextChanged += uTEd_TextChanged;
            EnableOkBtn();
        }

        private void EnableOkBtn()
        {
            // Only the new and repeat fields decide the result; the old-password text never
            // counts, even though its edits also trigger this check.
            bool isEnable = CheckNewPwdEquals() &&
                            SignSecureParams.ValidateSmartIdPassword(uTEdSkPwd.Text);

            bntOk.Enabled = isEnable;
        }

        private bool CheckNewPwdEquals()
        {
            // An empty new password never counts as a match, so two blank fields keep OK disabled.
            if (!string.IsNullOrEmpty(uTEdSkPwd.Text) && uTEdSkPwd.Text.Equals(uTEdRepeatSkPwd.Text))
                return true;

            return false;
        }

        private void uTEd_TextChanged(object sender, EventArgs e)
        {
            EnableOkBtn();
        }

        private void ShowPanelAttantion()
        {
            string message = string.Empty;

            // The rule check comes first, so a password that fails it hides any mismatch message.
            // With a valid new password and an empty repeat field, neither branch runs and the
            // label is cleared.
            if (!SignSecureParams.ValidateSmartIdPassword(uTEdSkPwd.Text))
            {
                message = "Пароль має містити від 8 знаків, включаючи знаки мінімум трьох категорій: великі букви, малі букви, цифри, символи.";
            }
            else if (!string.IsNullOrEmpty(uTEdRepeatSkPwd.Text) && !CheckNewPwdEquals())
            {
                message = Resources.SecureSignPwdDiff;
            }

            uLblAttantion.Text = message;
        }

        public void NewPwdOnly()
        {
            // Hiding the top panel removes the old-password row, while the info label explains
            // that the medium will be wiped.
            uPanelTop.Visible = false;
            ulInfo.Visible = true;
            Text = CertResource.TokenClear;
        }

        private void pBoxSkPwd_Click(object sender, EventArgs e)
        {
            switch (((PictureBox)sender).Name)
            {
                case "pBoxOldSkPwd":
                    // A PasswordChar of '\0' shows plain text, so each click switches between
                    // masked and visible.
                    uTEdOldSkPwd.PasswordChar = (uTEdOldSkPwd.PasswordChar == '\0' ? '*' : '\0');
                    break;

                case "pBoxSkPwd":
                    uTEdSkPwd.PasswordChar = (uTEdSkPwd.PasswordChar == '\0' ? '*' : '\0');
                    break;

                case "pBoxRepeatSkPwd":
                    uTEdRepeatSkPwd.PasswordChar = (uTEdRepeatSkPwd.PasswordChar == '\0' ? '*' : '\0');
                    break;
            }
        }

        private void uTEdPwd_TextChanged(object sender, System.EventArgs e)
        {
            if (sender != uTEdOldSkPwd)
                ShowPanelAttantion();
            VisibleShowPasswordBtn();
        }

        private void uTEdPwd_MouseUp(object sender, MouseEventArgs e)
        {
            var txtpbox = (UltraTextEditor)sender;
            ResetPasswordField(txtpbox);
        }

        private void uTEdPwd_MouseDown(object sender, MouseEventArgs e)
        {
            var txtpbox = (UltraTextEditor)sender;
            // The click counts only if it falls on the right-hand button. For example, with a
            // width of 260 and a button of 23, only an X above 237 unmasks the field.
            if (txtpbox.Width - e.X < txtpbox.ButtonsRight[0].WidthResolved)
                txtpbox.PasswordChar = '\0';
        }

        private void FormTokenEnterNewPswd_Activated(object sender, EventArgs e)
        {
            // Re-masks all three fields whenever the form regains focus, so text left revealed
            // does not stay visible.
            ResetPasswordField(null);
        }

        private void ResetPasswordField(UltraTextEditor passwordField)
        {
            const char passwordChar = '*';
            if (passwordField != null)
            {
                passwordField.PasswordChar = passwordChar;
            }
            else
            {
                uTEdRepeatSkPwd.PasswordChar = passwordChar;
                uTEdSkPwd.PasswordChar = passwordChar;
                uTEdOldSkPwd.PasswordChar = passwordChar;
            }
        }

        private void VisibleShowPasswordBtn()
        {
            // Assumes each editor has at least one right-side button, which InitializeComponent
            // adds; the eye button shows only while its field holds text.
            uTEdRepeatSkPwd.ButtonsRight[0].Visible = uTEdRepeatSkPwd.Text.Length > 0;
            uTEdSkPwd.ButtonsRight[0].Visible = uTEdSkPwd.Text.Length > 0;
            uTEdOldSkPwd.ButtonsRight[0].Visible = uTEdOldSkPwd.Text.Length > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and caps each password at 64 characters.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.uPanelMiddle = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pnlAttantion = new System.Windows.Forms.Panel();
            this.uLblAttantion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdRepeatSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uPanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdOldSkPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bntOk = new DevExpress.XtraEditors.SimpleButton();
            this.uPanelMiddle.ClientArea.SuspendLayout();
            this.uPanelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlAttantion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).BeginInit();
            this.uPanelTop.ClientArea.SuspendLayout();
            this.uPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOldSkPwd)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uPanelMiddle
            // 
            // 
            // uPanelMiddle.ClientArea
            // 
            this.uPanelMiddle.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.uPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uPanelMiddle.Location = new System.Drawing.Point(0, 39);
            this.uPanelMiddle.Name = "uPanelMiddle";
            this.uPanelMiddle.Size = new System.Drawing.Size(464, 168);
            this.uPanelMiddle.TabIndex = 13;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ulInfo);
            this.ultraGroupBox1.Controls.Add(this.pnlAttantion);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.uTEdSkPwd);
            this.ultraGroupBox1.Controls.Add(this.uTEdRepeatSkPwd);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(464, 168);
            this.ultraGroupBox1.TabIndex = 7;
            // 
            // ulInfo
            // 
            this.ulInfo.Location = new System.Drawing.Point(12, 79);
            this.ulInfo.Name = "ulInfo";
            this.ulInfo.Size = new System.Drawing.Size(434, 35);
            this.ulInfo.TabIndex = 17;
            this.ulInfo.Text = "Вся інформація буде видалена з захищеного носія та згенеровано новий пароль для й" +
    "ого подальшого використання";
            // 
            // pnlAttantion
            // 
            this.pnlAttantion.Controls.Add(this.uLblAttantion);
            this.pnlAttantion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttantion.Location = new System.Drawing.Point(3, 120);
            this.pnlAttantion.Name = "pnlAttantion";
            this.pnlAttantion.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlAttantion.Size = new System.Drawing.Size(458, 45);
            this.pnlAttantion.TabIndex = 16;
            // 
            // uLblAttantion
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.uLblAttantion.Appearance = appearance1;
            this.uLblAttantion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uLblAttantion.Location = new System.Drawing.Point(10, 0);
            this.uLblAttantion.Name = "uLblAttantion";
            this.uLblAttantion.Size = new System.Drawing.Size(438, 45);
            this.uLblAttantion.TabIndex = 11;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(14, 5);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(209, 16);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Увага! Запам\'ятайте цей пароль!!!";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Введіть новий пароль:";
            // 
            // uTEdSkPwd
            // 
            this.uTEdSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdSkPwd.Appearance = appearance2;
            this.uTEdSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance3;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            editorButton1.Width = 23;
            this.uTEdSkPwd.ButtonsRight.Add(editorButton1);
            this.uTEdSkPwd.Location = new System.Drawing.Point(193, 27);
            this.uTEdSkPwd.MaxLength = 64;
            this.uTEdSkPwd.Name = "uTEdSkPwd";
            this.uTEdSkPwd.PasswordChar = '*';
            this.uTEdSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdSkPwd.TabIndex = 0;
            this.uTEdSkPwd.TextChanged += new System.EventHandler(this.uTEdPwd_TextChanged);
            this.uTEdSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
            this.uTEdSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
            // 
            // uTEdRepeatSkPwd
            // 
            this.uTEdRepeatSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdRepeatSkPwd.Appearance = appearance4;
            this.uTEdRepeatSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdRepeatSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton2.Appearance = appearance6;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            editorButton2.Width = 23;
            this.uTEdRepeatSkPwd.ButtonsRight.Add(editorButton2);
            this.uTEdRepeatSkPwd.Location = new System.Drawing.Point(193, 55);
            this.uTEdRepeatSkPwd.MaxLength = 64;
            this.uTEdRepeatSkPwd.Name = "uTEdRepeatSkPwd";
            this.uTEdRepeatSkPwd.PasswordChar = '*';
            this.uTEdRepeatSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdRepeatSkPwd.TabIndex = 1;
            this.uTEdRepeatSkPwd.TextChanged += new System.EventHandler(this.uTEdPwd_TextChanged);
            this.uTEdRepeatSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
            this.uTEdRepeatSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Повтор нового пароля:";
            // 
            // uPanelTop
            // 
            // 
            // uPanelTop.ClientArea
            // 
            this.uPanelTop.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPanelTop.ClientArea.Controls.Add(this.uTEdOldSkPwd);
            this.uPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPanelTop.Location = new System.Drawing.Point(0, 0);
            this.uPanelTop.Name = "uPanelTop";
            this.uPanelTop.Size = new System.Drawing.Size(464, 39);
            this.uPanelTop.TabIndex = 12;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 11);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Введіть старий пароль:";
            // 
            // uTEdOldSkPwd
            // 
            this.uTEdOldSkPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOldSkPwd.Appearance = appearance7;
            this.uTEdOldSkPwd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOldSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton3.Appearance = appearance5;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            editorButton3.Width = 23;
            this.uTEdOldSkPwd.ButtonsRight.Add(editorButton3);
            this.uTEdOldSkPwd.Location = new System.Drawing.Point(193, 8);
            this.uTEdOldSkPwd.MaxLength = 64;
            this.uTEdOldSkPwd.Name = "uTEdOldSkPwd";
            this.uTEdOldSkPwd.PasswordChar = '*';
            this.uTEdOldSkPwd.Size = new System.Drawing.Size(260, 19);
            this.uTEdOldSkPwd.TabIndex = 0;
            this.uTEdOldSkPwd.TextChanged += new System.EventHandler(this.uTEdPwd_TextChanged);
            this.uTEdOldSkPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseDown);
            this.uTEdOldSkPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEdPwd_MouseUp);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.bntOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 207);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(464, 35);
            this.ultraPanel1.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            // 
            // bntOk
            // 
            this.bntOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntOk.Appearance.Options.UseFont = true;
            this.bntOk.Appearance.Options.UseTextOptions = true;
            this.bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.bntOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bntOk.Location = new System.Drawing.Point(290, 3);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(75, 23);
            this.bntOk.TabIndex = 0;
            this.bntOk.Text = "ОК";
            // 
            // FormSmartIdEnterNewPswd
            // 
            this.AcceptButton = this.bntOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 242);
            this.Controls.Add(this.uPanelMiddle);
            this.Controls.Add(this.uPanelTop);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSmartIdEnterNewPswd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Зміна пароля";
            this.Activated += new System.EventHandler(this.FormTokenEnterNewPswd_Activated);
            this.uPanelMiddle.ClientArea.ResumeLayout(false);
            this.uPanelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.pnlAttantion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTEdSkPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdRepeatSkPwd)).EndInit();
            this.uPanelTop.ClientArea.ResumeLayout(false);
            this.uPanelTop.ClientArea.PerformLayout();
            this.uPanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOldSkPwd)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
