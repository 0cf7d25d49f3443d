namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControlsBankInc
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.dtSelect = new UCDTESwitch();
            this.ucOptionsBankInc = new UCOptionsBankInc();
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
            this.scrollPanel.ClientArea.Controls.Add(this.ucOptionsBankInc);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.CrtDateCaption = "Створення/Отримання";
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 23);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(278, 176);
            this.dtSelect.TabIndex = 0;
            // 
            // ucOptionsBankInc
            // 
            this.ucOptionsBankInc.Caption = null;
            this.ucOptionsBankInc.ConditionName = "SENDSTT";
            this.ucOptionsBankInc.ConditionsProvider = null;
            this.ucOptionsBankInc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOptionsBankInc.Location = new System.Drawing.Point(0, 199);
            this.ucOptionsBankInc.Name = "ucOptionsBankInc";
            this.ucOptionsBankInc.Size = new System.Drawing.Size(278, 133);
            this.ucOptionsBankInc.TabIndex = 24;
            // 
            // UCAllControlsBankInc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsBankInc";
            this.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UCDTESwitch dtSelect;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCOptionsBankInc ucOptionsBankInc;
    }
}
