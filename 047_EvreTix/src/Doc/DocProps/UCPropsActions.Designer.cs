namespace EvreTix.Doc.DocProps
{
    partial class UCPropsActions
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.tableLayout = new System.Windows.Forms.Panel();
            this.lblState = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAction = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.Controls.Add(this.lblState);
            this.tableLayout.Controls.Add(this.ultraLabel1);
            this.tableLayout.Controls.Add(this.ultraLabel2);
            this.tableLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Size = new System.Drawing.Size(317, 263);
            this.tableLayout.TabIndex = 4;
            // 
            // lblState
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.ActiveLinkAppearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance2.TextVAlignAsString = "Top";
            this.lblState.Appearance = appearance2;
            this.lblState.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.LinkAppearance = appearance3;
            this.lblState.Location = new System.Drawing.Point(0, 32);
            this.lblState.Margin = new System.Windows.Forms.Padding(0);
            this.lblState.Name = "lblState";
            this.lblState.Padding = new System.Drawing.Size(8, 8);
            this.lblState.Size = new System.Drawing.Size(316, 231);
            this.lblState.TabIndex = 5;
            this.lblState.TabStop = true;
            this.lblState.Value = "";
            appearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.VisitedLinkAppearance = appearance4;
            // 
            // ultraLabel1
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 0);
            this.ultraLabel1.Size = new System.Drawing.Size(316, 32);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Стан звіту:";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(222)))), ((int)(((byte)(223)))));
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel2.Location = new System.Drawing.Point(316, 0);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(1, 263);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.UseAppStyling = false;
            // 
            // lblAction
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.ActiveLinkAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance8.TextVAlignAsString = "Top";
            this.lblAction.Appearance = appearance8;
            this.lblAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lblAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.LinkAppearance = appearance9;
            this.lblAction.Location = new System.Drawing.Point(317, 0);
            this.lblAction.Margin = new System.Windows.Forms.Padding(0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new System.Drawing.Size(8, 8);
            this.lblAction.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.lblAction.Size = new System.Drawing.Size(320, 263);
            this.lblAction.TabIndex = 4;
            this.lblAction.TabStop = true;
            this.lblAction.Value = "<span style=\"font-weight:bold;\">Оберіть дію:<br/></span><br/>";
            appearance10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.VisitedLinkAppearance = appearance10;
            // 
            // UCPropsActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.tableLayout);
            this.Name = "UCPropsActions";
            this.Size = new System.Drawing.Size(637, 263);
            this.tableLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel tableLayout;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblState;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblAction;
    }
}
