/*
 * Provides a settings panel that edits an AutoSendSett: a radio pair chooses between sending all
 * documents (true) or a period (false), and month and year combos pick that period. DataBind
 * copies the settings into the controls, the ValueChanged handlers copy user edits back, and
 * UpdateView enables the combos only in period mode. The _LockValueChanged counter is raised
 * around every programmatic change so the handlers ignore the events those changes raise, and each
 * finally block lowers it again.
 */
using System;

using ZvitShared.AutomaticProcessing.Settings;
using EvreTix.CorrespondenceJournal.Settings;
using Infragistics.Win;
using EvreTix;

namespace BrineLorDoc.AccOpenClose {
    public class UCAutoSendSett : UCAutoProcSettBase  {
        /// <summary>
        /// Nonzero while code is writing to the controls; the handlers return early then, so the
        /// settings change only on user edits.
        /// </summary>
        int _LockValueChanged;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opsDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbYear;
        private EvreTix.PerComboInfragistics _PerCombo;
        private System.ComponentModel.IContainer components;

        public UCAutoSendSett(AutoSendSett sett) : base(sett) {
            
            _LockValueChanged = 1;
            try {
                InitializeComponent();
                _PerCombo = new PerComboInfragistics();

            } 
            finally { _LockValueChanged--; }
        }        
       
        public override void DataBind() {

            AutoSendSett sett = GetSett<AutoSendSett>();

            _LockValueChanged++;
            try {

                opsDate.Value = sett.DateAll;
                // A period with no date yet defaults to the first of the current month, e.g. on
                // the 17th AddDays(1 - 17) moves back 16 days to the 1st.
                if ((sett.DateAll == false) && (sett.PerDate == DateTime.MinValue)) {
                    sett.PerDate = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
                }

                _PerCombo.InitMonYearCombos(sett.PerDate, cbMonth, cbYear, false);

                UpdateView();
            }
            finally { _LockValueChanged--; }
        }

        
        //Меняет внешний вид UC, в зависимости от параметров
        void UpdateView() {

            _LockValueChanged++;
            try {

                AutoSendSett sett = this.GetSett<AutoSendSett>();

                //Период
                if (sett.DateAll) {
                    cbMonth.Enabled = false;
                    cbYear.Enabled = false;
                }
                else {
                    cbMonth.Enabled = true;
                    cbYear.Enabled = true;
                }
            } 
            finally { _LockValueChanged--; }
        }

        private void opsDate_ValueChanged(object sender, EventArgs e) {

            if (_LockValueChanged != 0)
                return;

            GetSett<AutoSendSett>().DateAll = (bool)opsDate.Value;

            UpdateView();
        }

        private void cbMonth_ValueChanged(object sender, EventArgs e) {

            if (_LockValueChanged != 0)
                return;

            // Also runs for cbYear, whose ValueChanged is wired here too, so a change in either
            // combo copies the combined month and year from _PerCombo.
            GetSett<AutoSendSett>().PerDate = _PerCombo.PerDate;

            UpdateView();
        }

        private void UCAutoSendSett_AccessSettChanged(object sender, EventArgs e) {
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container is released only when disposing is true.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }        

        private void InitializeComponent() {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.opsDate = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.opsDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(152, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Відправляти документи:";
            // 
            // opsDate
            // 
            this.opsDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.opsDate.GlyphInfo = Infragistics.Win.UIElementDrawParams.StandardRadioButtonGlyphInfo;
            this.opsDate.ItemOrigin = new System.Drawing.Point(8, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "всі";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "за період";
            this.opsDate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.opsDate.ItemSpacingHorizontal = 10;
            this.opsDate.ItemSpacingVertical = 5;
            this.opsDate.Location = new System.Drawing.Point(16, 32);
            this.opsDate.Name = "opsDate";
            this.opsDate.Size = new System.Drawing.Size(88, 48);
            this.opsDate.TabIndex = 46;
            this.opsDate.ValueChanged += new System.EventHandler(this.opsDate_ValueChanged);
            // 
            // cbMonth
            // 
            this.cbMonth.Location = new System.Drawing.Point(112, 56);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(120, 21);
            this.cbMonth.TabIndex = 51;
            this.cbMonth.Text = "ultraComboEditor1";
            this.cbMonth.ValueChanged += new System.EventHandler(this.cbMonth_ValueChanged);
            // 
            // cbYear
            // 
            this.cbYear.Location = new System.Drawing.Point(240, 56);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(80, 21);
            this.cbYear.TabIndex = 52;
            this.cbYear.Text = "ultraComboEditor2";
            this.cbYear.ValueChanged += new System.EventHandler(this.cbMonth_ValueChanged);
            // 
            // UCAutoSendSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.opsDate);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "UCAutoSendSett";
            this.Size = new System.Drawing.Size(431, 150);
            this.AccessSettChanged += new System.EventHandler(this.UCAutoSendSett_AccessSettChanged);
            ((System.ComponentModel.ISupportInitialize)(this.opsDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
