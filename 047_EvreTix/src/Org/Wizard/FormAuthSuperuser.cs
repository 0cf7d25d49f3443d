/*
 * Modal dialog that asks for a PostgreSQL superuser name and password, prefilled from the
 * constructor arguments and read back through Login and Password. Pressing OK only closes the form
 * once both fields are filled and IUpgFromPrev.CheckSuperuserLogin accepts the pair; otherwise an
 * error is shown and the dialog stays open. The password box has a right-hand button that unmasks
 * the text while the mouse is held on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

using MELVILIA.Config;
using MELVILIA.Document;
using ZvitInterface;
using ZvitDocFlowInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// Форма з запитом пароля до БД в супер-користувача 
    /// для перенесення даних з інших БД
    /// </summary>
    public class FormAuthSuperuser : FormZBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edLogin;

        /// <summary>
        /// Ім’я користувача бази даних
        /// </summary>
        public string Login
        {
            get
            {
                return edLogin.Text;
            }
        }

        /// <summary>
        /// Пароль до бази даних
        /// </summary>
        public string Password
        {
            get
            {
                return edPwd.Text;
            }
        }

        /// <summary>
        /// Форма запиту Login/Pwd
        /// </summary>
        public FormAuthSuperuser(string login, string password)
        {
            InitializeComponent();

            // Custom button styling is applied only outside WebApi interop mode, and only to the
            // cancel button.
            if (Globals.InteropMode != PrgInteropMode.WebApi)
            {
                Common.UI.CustomControls.SetButtonsStyle(
                    btnCancel);
            }

            this.edPwd.PasswordChar = '*';

            edLogin.Text = login;
            edPwd.Text = password;
        }

        private void edPwd_MouseDown(object sender, MouseEventArgs e)
        {
            // e.X is relative to the editor, so with width 232 and a 23-pixel button any press at
            // X above 209 hits the button; '\0' turns masking off.
            if (edPwd.Width - e.X < edPwd.ButtonsRight[0].WidthResolved)
                edPwd.PasswordChar = '\0';
        }

        private void edPwd_MouseUp(object sender, MouseEventArgs e)
        {
            // Masking is restored on any release, wherever the press happened.
            edPwd.PasswordChar = '*';
        }

        private void edPwd_TextChanged(object sender, EventArgs e)
        {
            // The reveal button is shown only while there is text to reveal.
            edPwd.ButtonsRight[0].Visible = edPwd.Text.Length > 0;
        }

        private void FormAuthSuperuser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation runs only for OK; Cancel, Esc or the close box close without checks.
            if (this.DialogResult == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(edLogin.Text) ||
                    string.IsNullOrEmpty(edPwd.Text))
                {
                    MsgBox.Show("Введіть ім’я та пароль користувача БД PostgreSQL" + Environment.NewLine +
                        "з правами перенесення даних з інших баз",
                        MessageBoxIcon.Error);

                    // Cancelling the close keeps the entered values so the user can correct them.
                    e.Cancel = true;
                }
                else
                {
                    string sError;
                    // The credentials are tried against the database before the dialog may close;
                    // sError carries the reason, which is shown to the user.
                    if (!MELVILIAEnvironment.GetObject<IUpgFromPrev>().
                        CheckSuperuserLogin(Login, Password, out sError))
                    {
                        MsgBox.Show("Помилка з’єднання з БД PostgreSQL з" +
                            " використанням вказаного користувача" +
                            Environment.NewLine + sError +
                            Environment.NewLine +
                            "Перевірте ім’я та пароль користувача.",
                            MessageBoxIcon.Error);

                        e.Cancel = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the three password handlers and the closing check, and maps Enter and Esc to OK
        /// and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton showPassButton = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance showPassAppearance = new Infragistics.Win.Appearance();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.edPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.edPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(273, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Appearance.Font = new Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Location = new Point(194, 130);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(73, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "ОК";
            // 
            // edPwd
            // 
            showPassAppearance.BackColor = Color.Transparent;
            showPassAppearance.BorderColor = Color.Transparent;
            showPassAppearance.Image = Properties.Resources.ShowPass;
            showPassAppearance.ImageHAlign = Infragistics.Win.HAlign.Right;
            showPassAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            showPassButton.Appearance = showPassAppearance;
            showPassButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            showPassButton.Width = 23;
            this.edPwd.ButtonsRight.Add(showPassButton);
            this.edPwd.Location = new Point(120, 96);
            this.edPwd.Name = "edPwd";
            this.edPwd.PasswordChar = '*';
            this.edPwd.Size = new Size(232, 21);
            this.edPwd.TabIndex = 1;
            this.edPwd.TextChanged += new EventHandler(this.edPwd_TextChanged);
            this.edPwd.MouseDown += new MouseEventHandler(this.edPwd_MouseDown);
            this.edPwd.MouseUp += new MouseEventHandler(this.edPwd_MouseUp);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new Point(8, 96);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(47, 14);
            this.ultraLabel3.TabIndex = 17;
            this.ultraLabel3.Text = "Пароль:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(8, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(27, 14);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Ім'я:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Location = new Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(348, 56);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "Введіть ім’я та пароль\r\nадміністратора (superuser) БД PostgreSQL\r\nз правами перенесення даних з інших баз";
            // 
            // edLogin
            // 
            this.edLogin.Location = new Point(120, 64);
            this.edLogin.Name = "edLogin";
            this.edLogin.Size = new Size(232, 21);
            this.edLogin.TabIndex = 0;
            // 
            // FormAuthSuperuser
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(364, 163);
            this.Controls.Add(this.edLogin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.edPwd);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAuthSuperuser";
            this.Padding = new Padding(8);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Користувач бази даних";
            this.FormClosing += new FormClosingEventHandler(this.FormAuthSuperuser_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.edPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
