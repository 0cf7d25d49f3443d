namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControlsCheck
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
            this.dtSelect = new UCDTESwitch();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.checkgo = new UCSprComboVert();
            this.checkrro = new UCSprComboVert();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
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
            this.dtSelect.Period = new System.DateTime(2024, 3, 1, 0, 0, 0, 0);
            this.dtSelect.PeriodTypes.Add(ZvitInterface.EPeriodType.Year);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(271, 176);
            this.dtSelect.TabIndex = 0;
            // 
            // checkgo
            // 
            this.checkgo.BackColor = System.Drawing.Color.Transparent;
            this.checkgo.Caption = "Господарська одиниця:";
            this.checkgo.ConditionName = "CHECKGO";
            this.checkgo.ConditionsProvider = null;
            this.checkgo.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkgo.Location = new System.Drawing.Point(0, 199);
            this.checkgo.Name = "checkgo";
            this.checkgo.Size = new System.Drawing.Size(271, 50);
            this.checkgo.SprName = "CHECKGO";
            this.checkgo.TabIndex = 1;
            // 
            // checkrro
            // 
            this.checkrro.BackColor = System.Drawing.Color.Transparent;
            this.checkrro.Caption = "ПРРО:";
            this.checkrro.ConditionName = "CHECKRRO";
            this.checkrro.ConditionsProvider = null;
            this.checkrro.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkrro.Location = new System.Drawing.Point(0, 249);
            this.checkrro.Name = "checkrro";
            this.checkrro.Size = new System.Drawing.Size(271, 50);
            this.checkrro.SprName = "CHECKRRO";
            this.checkrro.TabIndex = 2;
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
            this.zclDoc.Size = new System.Drawing.Size(271, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.checkrro);
            this.scrollPanel.ClientArea.Controls.Add(this.checkgo);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(271, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // UCAllControlsCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsCheck";
            this.Size = new System.Drawing.Size(271, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UCDTESwitch dtSelect;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCSprComboVert checkgo;
        private UCSprComboVert checkrro;
    }
}
