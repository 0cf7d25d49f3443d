namespace EvreTix.Adm.Cert.Helper
{
    partial class FormSendSuccess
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.pContent = new System.Windows.Forms.Panel();
            this.pButton = new System.Windows.Forms.Panel();
            this.btnContinue = new Infragistics.Win.Misc.UltraButton();
            this.pTop = new System.Windows.Forms.Panel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.pContent.SuspendLayout();
            this.pButton.SuspendLayout();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pContent
            // 
            this.pContent.BackColor = System.Drawing.Color.Transparent;
            this.pContent.Controls.Add(this.pButton);
            this.pContent.Controls.Add(this.pTop);
            this.pContent.Dock = System.Windows.Forms.DockStyle.Right;
            this.pContent.Location = new System.Drawing.Point(0, 0);
            this.pContent.Name = "pContent";
            this.pContent.Padding = new System.Windows.Forms.Padding(10);
            this.pContent.Size = new System.Drawing.Size(670, 345);
            this.pContent.TabIndex = 40;
            // 
            // pButton
            // 
            this.pButton.Controls.Add(this.btnContinue);
            this.pButton.Location = new System.Drawing.Point(198, 271);
            this.pButton.Name = "pButton";
            this.pButton.Padding = new System.Windows.Forms.Padding(3);
            this.pButton.Size = new System.Drawing.Size(265, 45);
            this.pButton.TabIndex = 49;
            // 
            // btnContinue
            // 
            appearance1.ImageBackground = global::EvreTix.Properties.Resources.btnContNormal;
            this.btnContinue.Appearance = appearance1;
            this.btnContinue.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Dock = System.Windows.Forms.DockStyle.Top;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = global::EvreTix.Properties.Resources.btnContHover;
            this.btnContinue.HotTrackAppearance = appearance2;
            this.btnContinue.Location = new System.Drawing.Point(3, 3);
            this.btnContinue.Name = "btnContinue";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.ImageBackground = global::EvreTix.Properties.Resources.btnContActive;
            this.btnContinue.PressedAppearance = appearance3;
            this.btnContinue.ShowFocusRect = false;
            this.btnContinue.ShowOutline = false;
            this.btnContinue.Size = new System.Drawing.Size(259, 39);
            this.btnContinue.TabIndex = 49;
            this.btnContinue.UseAppStyling = false;
            this.btnContinue.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnContinue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.btnClose);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(10, 10);
            this.pTop.Name = "pTop";
            this.pTop.Padding = new System.Windows.Forms.Padding(5);
            this.pTop.Size = new System.Drawing.Size(650, 28);
            this.pTop.TabIndex = 48;
            // 
            // btnClose
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = global::EvreTix.Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance4;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance5;
            this.btnClose.Location = new System.Drawing.Point(627, 5);
            this.btnClose.Name = "btnClose";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance6;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 41;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FormSendSuccess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::EvreTix.Properties.Resources.FormSendSuccessBkgd;
            this.ClientSize = new System.Drawing.Size(670, 345);
            this.Controls.Add(this.pContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSendSuccess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSendSuccess";
            this.pContent.ResumeLayout(false);
            this.pButton.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pContent;
        private System.Windows.Forms.Panel pButton;
        private Infragistics.Win.Misc.UltraButton btnContinue;
        private System.Windows.Forms.Panel pTop;
        private Infragistics.Win.Misc.UltraButton btnClose;
    }
}
