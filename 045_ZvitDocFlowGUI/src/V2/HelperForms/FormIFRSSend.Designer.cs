namespace ZvitDocFlowGUI.V2.HelperForms
{
  partial class FormIFRSSend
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIFRSSend));
            this.uToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.utbAuditor = new Infragistics.Win.Misc.UltraButton();
            this.utbActuariy = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.utbKUA = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // uToolTipMgr
            // 
            this.uToolTipMgr.ContainingControl = this;
            this.uToolTipMgr.InitialDelay = 0;
            // 
            // utbAuditor
            // 
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.utbAuditor.Appearance = appearance4;
            this.utbAuditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbAuditor.DialogResult = System.Windows.Forms.DialogResult.Yes;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.utbAuditor.HotTrackAppearance = appearance5;
            this.utbAuditor.Location = new System.Drawing.Point(406, 120);
            this.utbAuditor.Name = "utbAuditor";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.utbAuditor.PressedAppearance = appearance6;
            this.utbAuditor.ShowFocusRect = false;
            this.utbAuditor.ShowOutline = false;
            this.utbAuditor.Size = new System.Drawing.Size(186, 201);
            this.utbAuditor.TabIndex = 40;
            this.utbAuditor.UseAppStyling = false;
            this.utbAuditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbAuditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // utbActuariy
            // 
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.utbActuariy.Appearance = appearance7;
            this.utbActuariy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbActuariy.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            this.utbActuariy.HotTrackAppearance = appearance8;
            this.utbActuariy.Location = new System.Drawing.Point(151, 120);
            this.utbActuariy.Name = "utbActuariy";
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            this.utbActuariy.PressedAppearance = appearance9;
            this.utbActuariy.ShowFocusRect = false;
            this.utbActuariy.ShowOutline = false;
            this.utbActuariy.Size = new System.Drawing.Size(186, 201);
            this.utbActuariy.TabIndex = 39;
            this.utbActuariy.UseAppStyling = false;
            this.utbActuariy.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbActuariy.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnClose
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.btnClose.Appearance = appearance1;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance2;
            this.btnClose.Location = new System.Drawing.Point(702, 18);
            this.btnClose.Name = "btnClose";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance3;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 42;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // utbKUA
            // 
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.utbKUA.Appearance = appearance10;
            this.utbKUA.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbKUA.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            this.utbKUA.HotTrackAppearance = appearance11;
            this.utbKUA.Location = new System.Drawing.Point(151, 120);
            this.utbKUA.Name = "utbKUA";
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            this.utbKUA.PressedAppearance = appearance12;
            this.utbKUA.ShowFocusRect = false;
            this.utbKUA.ShowOutline = false;
            this.utbKUA.Size = new System.Drawing.Size(186, 201);
            this.utbKUA.TabIndex = 43;
            this.utbKUA.UseAppStyling = false;
            this.utbKUA.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbKUA.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FormIFRSSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(740, 381);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.utbAuditor);
            this.Controls.Add(this.utbActuariy);
            this.Controls.Add(this.utbKUA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(740, 381);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(740, 381);
            this.Name = "FormIFRSSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormIFRSSend";
            this.Load += new System.EventHandler(this.FormIFRSSend_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton utbAuditor;
        private Infragistics.Win.Misc.UltraButton utbActuariy;
        private Infragistics.Win.Misc.UltraButton utbKUA;
    }
}
