namespace EvreTix.Adm.Cert.SmartIdBanners
{
    partial class FormBannerExt1 : FormBannersExtBase
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceX = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.cbKeySmartId = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbKeyFile = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lblDays = new System.Windows.Forms.Label();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraBtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.ulPanCald = new Infragistics.Win.Misc.UltraPanel();
            this.lblDaysNum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeySmartId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyFile)).BeginInit();
            this.ulPanCald.ClientArea.SuspendLayout();
            this.ulPanCald.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbKeySmartId
            // 
            appearance11.FontData.Name = "Verdana";
            appearance11.FontData.SizeInPoints = 11F;
            appearance11.Image = global::EvreTix.Properties.Resources.checked_Ck_default;
            this.cbKeySmartId.Appearance = appearance11;
            this.cbKeySmartId.BackColor = System.Drawing.Color.Transparent;
            this.cbKeySmartId.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbKeySmartId.Location = new System.Drawing.Point(437, 120);
            this.cbKeySmartId.Name = "cbKeySmartId";
            this.cbKeySmartId.Size = new System.Drawing.Size(256, 79);
            this.cbKeySmartId.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            this.cbKeySmartId.TabIndex = 5;
            this.cbKeySmartId.UseAppStyling = false;
            this.cbKeySmartId.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cbKeySmartId.CheckedChanged += new System.EventHandler(this.cbKeySmartId_CheckedChanged);
            // 
            // cbKeyFile
            // 
            appearance8.FontData.Name = "Verdana";
            appearance8.FontData.SizeInPoints = 11F;
            appearance8.Image = global::EvreTix.Properties.Resources.checked_file_active;
            this.cbKeyFile.Appearance = appearance8;
            this.cbKeyFile.BackColor = System.Drawing.Color.Transparent;
            this.cbKeyFile.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbKeyFile.Checked = true;
            this.cbKeyFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKeyFile.Location = new System.Drawing.Point(160, 120);
            this.cbKeyFile.Name = "cbKeyFile";
            this.cbKeyFile.Size = new System.Drawing.Size(256, 79);
            this.cbKeyFile.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            this.cbKeyFile.TabIndex = 4;
            this.cbKeyFile.UseAppStyling = false;
            this.cbKeyFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cbKeyFile.CheckedChanged += new System.EventHandler(this.cbKeyFile_CheckedChanged);
            // 
            // ultraButton1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BackColor2 = System.Drawing.Color.Transparent;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ImageBackground = ResSmartBanner.bannerCertButtonDefaultGr;
            this.ultraButton1.Appearance = appearance10;
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButton1.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ResSmartBanner.bannerCertButtonHoverGr;
            this.ultraButton1.HotTrackAppearance = appearance1;
            this.ultraButton1.Location = new System.Drawing.Point(313, 205);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.ShowFocusRect = false;
            this.ultraButton1.ShowOutline = false;
            this.ultraButton1.Size = new System.Drawing.Size(247, 49);
            this.ultraButton1.TabIndex = 2;
            this.ultraButton1.Text = "Сформувати рахунок";
            this.ultraButton1.UseAppStyling = false;
            this.ultraButton1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton1.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.BackColor = System.Drawing.Color.Transparent;
            this.lblDays.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDays.ForeColor = System.Drawing.Color.Black;
            this.lblDays.Location = new System.Drawing.Point(646, 523);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(43, 18);
            this.lblDays.TabIndex = 14;
            this.lblDays.Text = "днів";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.Image = global::EvreTix.Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance2;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance3;
            this.btnClose.Location = new System.Drawing.Point(826, 12);
            this.btnClose.Name = "btnClose";
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance5;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 28;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraBtnHelp
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = global::EvreTix.Properties.Resources.btnHelpDefault;
            this.ultraBtnHelp.Appearance = appearance6;
            this.ultraBtnHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ultraBtnHelp.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            appearanceX.BackColor = System.Drawing.Color.Transparent;
            appearanceX.BackColor2 = System.Drawing.Color.Transparent;
            appearanceX.BorderColor = System.Drawing.Color.Transparent;
            appearanceX.ImageBackground = global::EvreTix.Properties.Resources.btnHelpHover;
            this.ultraBtnHelp.HotTrackAppearance = appearanceX;
            this.ultraBtnHelp.Location = new System.Drawing.Point(623, 409);
            this.ultraBtnHelp.Name = "ultraBtnHelp";
            this.ultraBtnHelp.ShowFocusRect = false;
            this.ultraBtnHelp.ShowOutline = false;
            this.ultraBtnHelp.Size = new System.Drawing.Size(142, 34);
            this.ultraBtnHelp.TabIndex = 29;
            this.ultraBtnHelp.UseAppStyling = false;
            this.ultraBtnHelp.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraBtnHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraBtnHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraBtnHelp.Click += new System.EventHandler(this.ultraBtnHelp_Click);
            // 
            // ulPanCald
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = global::EvreTix.Properties.Resources.calendar;
            this.ulPanCald.Appearance = appearance12;
            // 
            // ulPanCald.ClientArea
            // 
            this.ulPanCald.ClientArea.Controls.Add(this.lblDaysNum);
            this.ulPanCald.Location = new System.Drawing.Point(564, 498);
            this.ulPanCald.Name = "ulPanCald";
            this.ulPanCald.Size = new System.Drawing.Size(76, 63);
            this.ulPanCald.TabIndex = 30;
            // 
            // lblDaysNum
            // 
            this.lblDaysNum.BackColor = System.Drawing.Color.Transparent;
            this.lblDaysNum.Font = new System.Drawing.Font("Verdana", 32F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDaysNum.ForeColor = System.Drawing.Color.Red;
            this.lblDaysNum.Location = new System.Drawing.Point(7, 16);
            this.lblDaysNum.Name = "lblDaysNum";
            this.lblDaysNum.Size = new System.Drawing.Size(64, 38);
            this.lblDaysNum.TabIndex = 0;
            this.lblDaysNum.Text = "0";
            this.lblDaysNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormBannerExt1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ResSmartBanner.SmartBannerExt1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(856, 571);
            this.Controls.Add(this.ulPanCald);
            this.Controls.Add(this.ultraBtnHelp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.cbKeyFile);
            this.Controls.Add(this.cbKeySmartId);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBannerExt1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBannerExt1_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormBannerExt1_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.cbKeySmartId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyFile)).EndInit();
            this.ulPanCald.ClientArea.ResumeLayout(false);
            this.ulPanCald.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeyFile;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeySmartId;
        private System.Windows.Forms.Label lblDays;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton ultraBtnHelp;
        private Infragistics.Win.Misc.UltraPanel ulPanCald;
        private System.Windows.Forms.Label lblDaysNum;
    }
}
