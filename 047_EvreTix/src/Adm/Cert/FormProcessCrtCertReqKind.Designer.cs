namespace EvreTix.Adm.Cert
{
    partial class FormProcessCrtCertReqKind
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        private Infragistics.Win.Misc.UltraButton utbReissueCert;
        private Infragistics.Win.Misc.UltraButton utbProLong;
        private Infragistics.Win.Misc.UltraButton utbNewCert;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.uToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.utbProLong = new Infragistics.Win.Misc.UltraButton();
            this.utbReissueCert = new Infragistics.Win.Misc.UltraButton();
            this.utbNewCert = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::EvreTix.Properties.Resources.btnClose;
            this.btnClose.Appearance = appearance6;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance15;
            this.btnClose.Location = new System.Drawing.Point(676, 12);
            this.btnClose.Name = "btnClose";
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance19;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 37;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // uToolTipMgr
            // 
            this.uToolTipMgr.ContainingControl = this;
            // 
            // utbProLong
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindBtnNw;
            this.utbProLong.Appearance = appearance20;
            this.utbProLong.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbProLong.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            appearance21.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindBtnNewAct;
            this.utbProLong.HotTrackAppearance = appearance21;
            this.utbProLong.Location = new System.Drawing.Point(27, 336);
            this.utbProLong.Name = "utbProLong";
            this.utbProLong.ShowFocusRect = false;
            this.utbProLong.ShowOutline = false;
            this.utbProLong.Size = new System.Drawing.Size(200, 38);
            this.utbProLong.TabIndex = 4;
            this.utbProLong.UseAppStyling = false;
            this.utbProLong.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbProLong.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbProLong.Click += new System.EventHandler(this.utbProLong_Click);
            // 
            // utbReissueCert
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindProlongBtnNw;
            this.utbReissueCert.Appearance = appearance22;
            this.utbReissueCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbReissueCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            appearance23.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindProlongBtnNewAct;
            this.utbReissueCert.HotTrackAppearance = appearance23;
            this.utbReissueCert.Location = new System.Drawing.Point(253, 336);
            this.utbReissueCert.Name = "utbReissueCert";
            this.utbReissueCert.ShowFocusRect = false;
            this.utbReissueCert.ShowOutline = false;
            this.utbReissueCert.Size = new System.Drawing.Size(200, 38);
            this.utbReissueCert.TabIndex = 5;
            this.utbReissueCert.UseAppStyling = false;
            this.utbReissueCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbReissueCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbReissueCert.Click += new System.EventHandler(this.utbReissueCert_Click);
            // 
            // utbNewCert
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindReissueBtnNw;
            this.utbNewCert.Appearance = appearance24;
            this.utbNewCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindReissueBtnNewAct;
            this.utbNewCert.HotTrackAppearance = appearance25;
            this.utbNewCert.Location = new System.Drawing.Point(478, 336);
            this.utbNewCert.Name = "utbNewCert";
            this.utbNewCert.ShowFocusRect = false;
            this.utbNewCert.ShowOutline = false;
            this.utbNewCert.Size = new System.Drawing.Size(200, 38);
            this.utbNewCert.TabIndex = 6;
            this.utbNewCert.UseAppStyling = false;
            this.utbNewCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbNewCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbNewCert.Click += new System.EventHandler(this.utbNewCert_Click);
            // 
            // FormProcessCrtCertReqKind
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::EvreTix.Properties.Resources.FormCrtCertReqKindBkgNw;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(712, 438);
            this.Controls.Add(this.utbNewCert);
            this.Controls.Add(this.utbReissueCert);
            this.Controls.Add(this.utbProLong);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProcessCrtCertReqKind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Формування заявок на сертифікат";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormProcessCrtCertReqKind_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
