using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Resources = APMonitor.Properties.Resources;
namespace APMonitor
{
    partial class FormLogin
    {
        private System.ComponentModel.IContainer components = null;
        private UltraLabel lblLogin;
        private UltraButton ubOK;
        private UltraButton ubCancel;
        private UltraTextEditor utePassword;
        private UltraLabel ultraLabel2;
        private UltraComboEditor uceLogin;
        private UltraLabel ultraLabel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonLeft = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            lblLogin = new UltraLabel();
            ubOK = new UltraButton();
            ubCancel = new UltraButton();
            utePassword = new UltraTextEditor();
            ultraLabel2 = new UltraLabel();
            uceLogin = new UltraComboEditor();
            ultraLabel1 = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)utePassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uceLogin).BeginInit();
            SuspendLayout();
            // 
            // lblLogin
            // 
            resources.ApplyResources(lblLogin, "lblLogin");
            lblLogin.Name = "lblLogin";
            // 
            // ubOK
            // 
            resources.ApplyResources(ubOK, "ubOK");
            ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ubOK.Name = "ubOK";
            // 
            // ubCancel
            // 
            resources.ApplyResources(ubCancel, "ubCancel");
            ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ubCancel.Name = "ubCancel";
            // 
            // utePassword
            // 
            resources.ApplyResources(utePassword, "utePassword");
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.Image = Resources.ShowPass;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButtonLeft.Appearance = appearance1;
            editorButtonLeft.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButtonLeft.Width = 23;
            utePassword.ButtonsRight.Add(editorButtonLeft);
            utePassword.Name = "utePassword";
            utePassword.PasswordChar = '*';
            utePassword.TextChanged += new System.EventHandler(utePassword_TextChanged);
            utePassword.MouseDown += new System.Windows.Forms.MouseEventHandler(utePassword_MouseDown);
            utePassword.MouseUp += new System.Windows.Forms.MouseEventHandler(utePassword_MouseUp);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            // 
            // uceLogin
            // 
            resources.ApplyResources(uceLogin, "uceLogin");
            uceLogin.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            uceLogin.Name = "uceLogin";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // FormLogin
            // 
            AcceptButton = ubOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = ubCancel;
            Controls.Add(ultraLabel1);
            Controls.Add(uceLogin);
            Controls.Add(utePassword);
            Controls.Add(ultraLabel2);
            Controls.Add(ubCancel);
            Controls.Add(ubOK);
            Controls.Add(lblLogin);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLogin";
            Activated += new System.EventHandler(FormLogin_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormLogin_FormClosing);
            ((System.ComponentModel.ISupportInitialize)utePassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)uceLogin).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion


    }
}
