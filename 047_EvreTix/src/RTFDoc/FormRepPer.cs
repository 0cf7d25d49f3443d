/*
 * Shows a small dialog for picking a report period with two date editors and a button that is the
 * accept button and closes the form with DialogResult.Yes. The start date defaults to one month
 * before now. On load, dates saved in the per-user config override the defaults. On closing, both
 * dates are written back as dd.MM.yyyy. Callers read the period through GetStart and GetEnd, which
 * drop the time of day.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.RTFDoc {
    public class FormRepPer : FormZBase {

        private IContainer components;

        private string STRK_DT_START = "dt-start";
        private string STRK_DT_END = "dt-end";

        public FormRepPer() {
            InitializeComponent();
            CenterToScreen();
            // Only the start is shifted back, so the end keeps the editor's default. OnLoad runs
            // later and can replace both values.
            udteStart.DateTime = DateTime.Now.AddMonths(-1);
        }

        public DateTime GetStart() {
            return this.udteStart.DateTime.Date;
        }

        public DateTime GetEnd() {
            return this.udteEnd.DateTime.Date;
        }

        private void FormRepStaT_Shown(object sender, EventArgs e) {
            CenterToScreen();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            Dictionary<string, string> cfg = UserConfig.GetConfig(ConfigName);
            // These values are written on every close, whatever the dialog result, so a cancelled
            // dialog still stores the dates.
            cfg[STRK_DT_START] = GetStart().ToString("dd.MM.yyyy");
            cfg[STRK_DT_END] = GetEnd().ToString("dd.MM.yyyy");
            UserConfig.SaveConfig(ConfigName, cfg);
            base.OnClosing(e);
        }

        /// <summary>
        /// Because this uses the runtime type name, a derived form stores its dates under its own
        /// key.
        /// </summary>
        private string ConfigName { get { return GetType().Name; } }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            Dictionary<string, string> cfg = UserConfig.GetConfig(ConfigName);
            DateTime dt;
            string w;
            // A missing or unparsable entry leaves the constructor default in place. The exact
            // invariant format matches what OnClosing writes.
            if(cfg.TryGetValue(STRK_DT_START, out w) && DateTime.TryParseExact(w, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)) {
                udteStart.DateTime = dt;
            }
            if(cfg.TryGetValue(STRK_DT_END, out w) && DateTime.TryParseExact(w, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)) {
                udteEnd.DateTime = dt;
            }
        }

        #region doc
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.udteStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // udteStart
            // 
            this.udteStart.FormatString = "dd.MM.yyyy";
            this.udteStart.Location = new System.Drawing.Point(30, 33);
            this.udteStart.Name = "udteStart";
            this.udteStart.Size = new System.Drawing.Size(144, 21);
            this.udteStart.TabIndex = 0;
            // 
            // udteEnd
            // 
            this.udteEnd.FormatString = "dd.MM.yyyy";
            this.udteEnd.Location = new System.Drawing.Point(213, 33);
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.Size = new System.Drawing.Size(144, 21);
            this.udteEnd.TabIndex = 1;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButton1.Location = new System.Drawing.Point(213, 75);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(144, 23);
            this.ultraButton1.TabIndex = 2;
            this.ultraButton1.Text = "Побудувати";
            // 
            // FormRepStaT
            // 
            this.AcceptButton = this.ultraButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 122);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.udteEnd);
            this.Controls.Add(this.udteStart);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRepStaT";
            this.Text = "Період звіту";
            this.Shown += new System.EventHandler(this.FormRepStaT_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        #endregion

    }
}
