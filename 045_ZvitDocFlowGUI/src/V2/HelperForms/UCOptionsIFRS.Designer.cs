namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCOptionsIFRS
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Метод, поддерживающий работу конструктора. не изменяйте это содержимое 
        /// метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.pnl = new Infragistics.Win.Misc.UltraPanel();
            this.uosStates = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblCptStan = new Infragistics.Win.Misc.UltraLabel();
            this.pnl.ClientArea.SuspendLayout();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosStates)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnl.ClientArea
            // 
            this.pnl.ClientArea.Controls.Add(this.uosStates);
            this.pnl.ClientArea.Controls.Add(this.lblCptStan);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(252, 60);
            this.pnl.TabIndex = 5;
            // 
            // uosStates
            // 
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            appearance2.FontData.SizeInPoints = 7.5F;
            this.uosStates.Appearance = appearance2;
            this.uosStates.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.uosStates.Dock = System.Windows.Forms.DockStyle.Fill;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Default Item";
            this.uosStates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.uosStates.ItemSpacingHorizontal = 100;
            this.uosStates.ItemSpacingVertical = 5;
            this.uosStates.Location = new System.Drawing.Point(0, 19);
            this.uosStates.Name = "uosStates";
            this.uosStates.Size = new System.Drawing.Size(252, 41);
            this.uosStates.TabIndex = 1;
            // 
            // lblCptStan
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.SizeInPoints = 7.5F;
            appearance1.TextVAlignAsString = "Middle";
            this.lblCptStan.Appearance = appearance1;
            this.lblCptStan.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCptStan.Location = new System.Drawing.Point(0, 0);
            this.lblCptStan.Name = "lblCptStan";
            this.lblCptStan.Size = new System.Drawing.Size(252, 19);
            this.lblCptStan.TabIndex = 0;
            this.lblCptStan.Text = "Стан обробки:";
            // 
            // UCOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Name = "UCOptions";
            this.Size = new System.Drawing.Size(252, 60);
            this.pnl.ClientArea.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosStates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnl;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosStates;
        private Infragistics.Win.Misc.UltraLabel lblCptStan;
    }
}
