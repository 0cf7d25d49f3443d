namespace EvreTix.Adm
{
    partial class UCLogsSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.edLogDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxLogsSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLogDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLogsSetting)).BeginInit();
            this.ultraGroupBoxLogsSetting.SuspendLayout();
            this.ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.edLogDays);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(720, 43);
            this.ultraPanel2.TabIndex = 41;
            // 
            // edLogDays
            // 
            this.edLogDays.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.edLogDays.Location = new System.Drawing.Point(318, 10);
            this.edLogDays.MaxValue = 7300;
            this.edLogDays.MinValue = 0;
            this.edLogDays.Name = "edLogDays";
            this.edLogDays.PromptChar = ' ';
            this.edLogDays.Size = new System.Drawing.Size(89, 21);
            this.edLogDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.edLogDays.TabIndex = 42;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(18, 14);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(184, 14);
            this.ultraLabel2.TabIndex = 41;
            this.ultraLabel2.Text = "Кількість днів зберігання журналу";
            // 
            // ultraGroupBoxLogsSetting
            // 
            this.ultraGroupBoxLogsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxLogsSetting.Controls.Add(this.ultraPanel);
            this.ultraGroupBoxLogsSetting.Location = new System.Drawing.Point(0, 43);
            this.ultraGroupBoxLogsSetting.Name = "ultraGroupBoxLogsSetting";
            this.ultraGroupBoxLogsSetting.Size = new System.Drawing.Size(720, 429);
            this.ultraGroupBoxLogsSetting.TabIndex = 39;
            this.ultraGroupBoxLogsSetting.Text = "Налаштування параметрів аудиту";
            // 
            // ultraPanel
            // 
            this.ultraPanel.AutoScroll = true;
            this.ultraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel.Location = new System.Drawing.Point(3, 16);
            this.ultraPanel.Name = "ultraPanel";
            this.ultraPanel.Size = new System.Drawing.Size(714, 410);
            this.ultraPanel.TabIndex = 43;
            // 
            // UCLogsSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBoxLogsSetting);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "UCLogsSetting";
            this.Size = new System.Drawing.Size(720, 472);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edLogDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLogsSetting)).EndInit();
            this.ultraGroupBoxLogsSetting.ResumeLayout(false);
            this.ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor edLogDays;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxLogsSetting;
        private Infragistics.Win.Misc.UltraPanel ultraPanel;
    }
}
