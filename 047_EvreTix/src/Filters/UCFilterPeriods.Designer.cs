namespace EvreTix.Filters
{
    partial class UCFilterPeriods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFilterPeriods));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonShow = new DevExpress.XtraEditors.SimpleButton();
            this.toDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbMon = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ByDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ByPeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonShow);
            this.panel1.Controls.Add(this.toDateLabel);
            this.panel1.Controls.Add(this.cbYear);
            this.panel1.Controls.Add(this.cbMon);
            this.panel1.Controls.Add(this.ByDate);
            this.panel1.Controls.Add(this.ByPeriod);
            this.panel1.Controls.Add(this.toDate);
            this.panel1.Controls.Add(this.fromDate);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonShow
            // 
            resources.ApplyResources(this.buttonShow, "buttonShow");
            this.buttonShow.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonShow.Appearance.Font")));
            this.buttonShow.Appearance.Options.UseFont = true;
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // toDateLabel
            // 
            resources.ApplyResources(this.toDateLabel, "toDateLabel");
            this.toDateLabel.Name = "toDateLabel";
            // 
            // cbYear
            // 
            resources.ApplyResources(this.cbYear, "cbYear");
            this.cbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbYear.Name = "cbYear";
            this.cbYear.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
            // 
            // cbMon
            // 
            resources.ApplyResources(this.cbMon, "cbMon");
            this.cbMon.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbMon.Name = "cbMon";
            this.cbMon.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
            // 
            // ByDate
            // 
            resources.ApplyResources(this.ByDate, "ByDate");
            this.ByDate.Name = "ByDate";
            this.ByDate.CheckedChanged += new System.EventHandler(this.Editor_CheckedChanged);
            // 
            // ByPeriod
            // 
            resources.ApplyResources(this.ByPeriod, "ByPeriod");
            this.ByPeriod.Name = "ByPeriod";
            this.ByPeriod.CheckedChanged += new System.EventHandler(this.Editor_CheckedChanged);
            // 
            // toDate
            // 
            resources.ApplyResources(this.toDate, "toDate");
            this.toDate.Name = "toDate";
            this.toDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
            // 
            // fromDate
            // 
            resources.ApplyResources(this.fromDate, "fromDate");
            this.fromDate.Name = "fromDate";
            this.fromDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
            // 
            // UCFilterPeriods
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCFilterPeriods";
            this.Load += new System.EventHandler(this.UCFilterPeriods_Load);
            this.Leave += new System.EventHandler(this.UCFilterPeriods_Leave);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel toDateLabel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMon;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ByDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ByPeriod;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor toDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fromDate;
        private DevExpress.XtraEditors.SimpleButton buttonShow;
    }
}
