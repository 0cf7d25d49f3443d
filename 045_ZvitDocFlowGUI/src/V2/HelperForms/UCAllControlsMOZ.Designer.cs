namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControlsMOZ
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ucSttNav = new ZvitDocFlowGUI.V2.HelperForms.UCOptions();
            this.dtSelect = new ZvitDocFlowGUI.V2.HelperForms.UCDTESwitch();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // zclDoc
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance1;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(278, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.ucSttNav);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // ucSttNav
            // 
            this.ucSttNav.Caption = null;
            this.ucSttNav.ConditionName = "STATUSNAV";
            this.ucSttNav.ConditionsProvider = null;
            this.ucSttNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSttNav.Location = new System.Drawing.Point(0, 199);
            this.ucSttNav.Name = "ucSttNav";
            this.ucSttNav.Size = new System.Drawing.Size(278, 60);
            this.ucSttNav.TabIndex = 22;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 23);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2016, 5, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(278, 176);
            this.dtSelect.TabIndex = 0;
            // 
            // UCAllControlsMOZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsMOZ";
            this.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCDTESwitch dtSelect;
        private UCOptions ucSttNav;
    }
}
