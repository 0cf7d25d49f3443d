namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCProcuratory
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
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteRcvName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRcvEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteIncProcNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePersName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.dtRcvDateStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEndDateRngEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.dtRcvDateEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEndDateRngStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uteAttireNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zcl = new ZvitClientInterface.ZvitColorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uteRcvName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRcvEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIncProcNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePersName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRcvDateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateRngEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRcvDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateRngStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAttireNum)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(0, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(185, 29);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Найменування підприємства-одержувача:";
            // 
            // uteRcvName
            // 
            this.uteRcvName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteRcvName.Location = new System.Drawing.Point(1, 64);
            this.uteRcvName.Name = "uteRcvName";
            this.uteRcvName.Size = new System.Drawing.Size(245, 21);
            this.uteRcvName.TabIndex = 1;
            // 
            // uteRcvEdrpou
            // 
            this.uteRcvEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteRcvEdrpou.Location = new System.Drawing.Point(0, 123);
            this.uteRcvEdrpou.Name = "uteRcvEdrpou";
            this.uteRcvEdrpou.Size = new System.Drawing.Size(245, 21);
            this.uteRcvEdrpou.TabIndex = 3;
            // 
            // uteIncProcNum
            // 
            this.uteIncProcNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteIncProcNum.Location = new System.Drawing.Point(0, 170);
            this.uteIncProcNum.Name = "uteIncProcNum";
            this.uteIncProcNum.Size = new System.Drawing.Size(245, 21);
            this.uteIncProcNum.TabIndex = 4;
            // 
            // utePersName
            // 
            this.utePersName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.utePersName.Location = new System.Drawing.Point(1, 329);
            this.utePersName.Name = "utePersName";
            this.utePersName.Size = new System.Drawing.Size(245, 21);
            this.utePersName.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(4, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(0, 0);
            this.ultraLabel2.TabIndex = 6;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(1, 91);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(188, 32);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "Код ЄДРПОУ підприємства-одержувача:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(0, 150);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(121, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "№ вхідної довіреності:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 197);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(134, 14);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Дата видачі довіреності:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(0, 244);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel6.TabIndex = 10;
            this.ultraLabel6.Text = "Довіреність дійсна до:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(0, 291);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(168, 32);
            this.ultraLabel7.TabIndex = 11;
            this.ultraLabel7.Text = "ПІБ особи,якій видано довіреність:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(1, 356);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "№ і дата наряду:";
            // 
            // dtRcvDateStart
            // 
            this.dtRcvDateStart.FormatString = DATE_FORMAT;
            this.dtRcvDateStart.Location = new System.Drawing.Point(2, 217);
            this.dtRcvDateStart.Name = "dtRcvDateStart";
            this.dtRcvDateStart.Size = new System.Drawing.Size(100, 21);
            this.dtRcvDateStart.TabIndex = 13;
            // 
            // dtEndDateRngEnd
            // 
            this.dtEndDateRngEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtEndDateRngEnd.FormatString = DATE_FORMAT;
            this.dtEndDateRngEnd.Location = new System.Drawing.Point(138, 264);
            this.dtEndDateRngEnd.Name = "dtEndDateRngEnd";
            this.dtEndDateRngEnd.Size = new System.Drawing.Size(100, 21);
            this.dtEndDateRngEnd.TabIndex = 14;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(108, 222);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(8, 14);
            this.ultraLabel9.TabIndex = 15;
            this.ultraLabel9.Text = "-";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(109, 267);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(8, 14);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "-";
            // 
            // dtRcvDateEnd
            // 
            this.dtRcvDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtRcvDateEnd.FormatString = DATE_FORMAT;
            this.dtRcvDateEnd.Location = new System.Drawing.Point(138, 217);
            this.dtRcvDateEnd.Name = "dtRcvDateEnd";
            this.dtRcvDateEnd.Size = new System.Drawing.Size(100, 21);
            this.dtRcvDateEnd.TabIndex = 17;
            // 
            // dtEndDateRngStart
            // 
            this.dtEndDateRngStart.FormatString = DATE_FORMAT;
            this.dtEndDateRngStart.Location = new System.Drawing.Point(2, 264);
            this.dtEndDateRngStart.Name = "dtEndDateRngStart";
            this.dtEndDateRngStart.Size = new System.Drawing.Size(100, 21);
            this.dtEndDateRngStart.TabIndex = 16;
            // 
            // uteAttireNum
            // 
            this.uteAttireNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteAttireNum.Location = new System.Drawing.Point(1, 376);
            this.uteAttireNum.Name = "uteAttireNum";
            this.uteAttireNum.Size = new System.Drawing.Size(245, 21);
            this.uteAttireNum.TabIndex = 19;
            // 
            // zcl
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zcl.Appearance = appearance1;
            this.zcl.Dock = System.Windows.Forms.DockStyle.Top;
            this.zcl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zcl.Location = new System.Drawing.Point(0, 0);
            this.zcl.Name = "zcl";
            this.zcl.Size = new System.Drawing.Size(252, 23);
            this.zcl.TabIndex = 20;
            this.zcl.Text = "Довіреність";
            // 
            // UCProcuratory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dtEndDateRngEnd);
            this.Controls.Add(this.dtRcvDateEnd);
            this.Controls.Add(this.zcl);
            this.Controls.Add(this.uteAttireNum);
            this.Controls.Add(this.dtEndDateRngStart);
            this.Controls.Add(this.dtRcvDateStart);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.utePersName);
            this.Controls.Add(this.uteIncProcNum);
            this.Controls.Add(this.uteRcvEdrpou);
            this.Controls.Add(this.uteRcvName);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraLabel10);
            this.Name = "UCProcuratory";
            this.Size = new System.Drawing.Size(252, 402);
            ((System.ComponentModel.ISupportInitialize)(this.uteRcvName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRcvEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIncProcNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePersName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRcvDateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateRngEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRcvDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateRngStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAttireNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRcvName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRcvEdrpou;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteIncProcNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePersName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtRcvDateStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEndDateRngEnd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtRcvDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEndDateRngStart;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteAttireNum;
        private ZvitClientInterface.ZvitColorLabel zcl;
    }
}
