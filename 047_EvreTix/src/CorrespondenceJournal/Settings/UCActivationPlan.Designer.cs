namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCActivationPlan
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
            this.uceDays = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uPanelDays = new Infragistics.Win.Misc.UltraPanel();
            this.uceActivationHours = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblR = new Infragistics.Win.Misc.UltraLabel();
            this.ugActivation = new Infragistics.Win.Misc.UltraGroupBox();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udteStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.emptyPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.uceDays)).BeginInit();
            this.uPanelDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceActivationHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugActivation)).BeginInit();
            this.ugActivation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).BeginInit();
            this.SuspendLayout();
            // 
            // uceDays
            // 
            this.uceDays.AutoSize = true;
            this.uceDays.Location = new System.Drawing.Point(7, 6);
            this.uceDays.Name = "uceDays";
            this.uceDays.Size = new System.Drawing.Size(174, 17);
            this.uceDays.TabIndex = 0;
            this.uceDays.Text = "Дні активації кожного місяця";
            this.uceDays.CheckedChanged += new System.EventHandler(this.uceDays_CheckedChanged);
            // 
            // uPanelDays
            // 
            this.uPanelDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uPanelDays.Location = new System.Drawing.Point(15, 30);
            this.uPanelDays.Name = "uPanelDays";
            this.uPanelDays.Size = new System.Drawing.Size(233, 195);
            this.uPanelDays.TabIndex = 4;
            this.uPanelDays.MouseClickClient += new System.Windows.Forms.MouseEventHandler(this.uPanelDays_MouseClickClient);
            this.uPanelDays.PaintClient += new System.Windows.Forms.PaintEventHandler(this.uPanelDays_PaintClient);
            // 
            // uceActivationHours
            // 
            this.uceActivationHours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uceActivationHours.AutoSize = true;
            this.uceActivationHours.Location = new System.Drawing.Point(15, 239);
            this.uceActivationHours.Name = "uceActivationHours";
            this.uceActivationHours.Size = new System.Drawing.Size(106, 17);
            this.uceActivationHours.TabIndex = 5;
            this.uceActivationHours.Text = "Години роботи:";
            this.uceActivationHours.CheckedChanged += new System.EventHandler(this.uceActivationHours_CheckedChanged);
            // 
            // lblR
            // 
            this.lblR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(128, 270);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(11, 14);
            this.lblR.TabIndex = 8;
            this.lblR.Text = "-";
            // 
            // ugActivation
            // 
            this.ugActivation.Controls.Add(this.udteEnd);
            this.ugActivation.Controls.Add(this.udteStart);
            this.ugActivation.Controls.Add(this.lblR);
            this.ugActivation.Controls.Add(this.uPanelDays);
            this.ugActivation.Controls.Add(this.uceActivationHours);
            this.ugActivation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugActivation.Location = new System.Drawing.Point(3, 13);
            this.ugActivation.Name = "ugActivation";
            this.ugActivation.Size = new System.Drawing.Size(264, 308);
            this.ugActivation.TabIndex = 9;
            // 
            // udteEnd
            // 
            this.udteEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udteEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.udteEnd.Location = new System.Drawing.Point(154, 266);
            this.udteEnd.MaskInput = "{time}";
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.Size = new System.Drawing.Size(95, 21);
            this.udteEnd.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udteEnd.TabIndex = 10;
            this.udteEnd.Leave += new System.EventHandler(this.uneHourEnd_Leave);
            // 
            // udteStart
            // 
            this.udteStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udteStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.udteStart.Location = new System.Drawing.Point(15, 266);
            this.udteStart.MaskInput = "{time}";
            this.udteStart.Name = "udteStart";
            this.udteStart.Size = new System.Drawing.Size(95, 21);
            this.udteStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udteStart.TabIndex = 9;
            this.udteStart.Leave += new System.EventHandler(this.uneHourStart_Leave);
            // 
            // emptyPanel
            // 
            this.emptyPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.emptyPanel.Location = new System.Drawing.Point(3, 3);
            this.emptyPanel.Name = "emptyPanel";
            this.emptyPanel.Size = new System.Drawing.Size(264, 10);
            this.emptyPanel.TabIndex = 10;
            // 
            // UCActivationPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uceDays);
            this.Controls.Add(this.ugActivation);
            this.Controls.Add(this.emptyPanel);
            this.Name = "UCActivationPlan";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(270, 324);
            ((System.ComponentModel.ISupportInitialize)(this.uceDays)).EndInit();
            this.uPanelDays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceActivationHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugActivation)).EndInit();
            this.ugActivation.ResumeLayout(false);
            this.ugActivation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDays;
        private Infragistics.Win.Misc.UltraPanel uPanelDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceActivationHours;
        private Infragistics.Win.Misc.UltraLabel lblR;
        private Infragistics.Win.Misc.UltraGroupBox ugActivation;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStart;
        private System.Windows.Forms.Panel emptyPanel;
    }
}
