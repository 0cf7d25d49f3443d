/*
 * Shows a dialog for choosing a begin/end date range used as a filter, limited to one calendar
 * month when built from a date. Each editor's ValueChanged handler copies its value into the
 * matching public property and then recomputes the bounds. This keeps the end editor from going
 * below the begin date and the begin editor from going above the end date. The lockUpdate flag
 * silences both handlers while the constructor sets values in code, so the properties are only
 * written directly there.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using Common.UI;
using ZvitInterface;

namespace EvreTix.Nakl
{
    
    public class FormSelectPeriodRNN1C : FormZBase
    {
        /// <summary>
        /// Chosen range read by the caller after the dialog closes; kept in step with the editors
        /// by the ValueChanged handlers.
        /// </summary>
        public DateTime dateBegin { get; set; }
        public DateTime dateEnd { get; set; }
        /// <summary>
        /// While true, both ValueChanged handlers return at once, so setting editor values in code
        /// does not overwrite dateBegin and dateEnd or recompute bounds half-way.
        /// </summary>
        private bool lockUpdate;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel upnl;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnSelect;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdBegin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        public FormSelectPeriodRNN1C()
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.IE)
                CustomControls.SetButtonsStyle(ubtnCancel);

        }

   
        public FormSelectPeriodRNN1C(DateTime PerDate) : this()
        {
            // The lock must be set before the editors are assigned, because each assignment can
            // raise ValueChanged.
            SetLock();

            // The range is bounded to the month of PerDate; a month of 30 days gives day 1 as the
            // lower limit and day 30 as the upper limit.
            dtEdBegin.MinDate = dateBegin = dtEdBegin.DateTime =  new DateTime(PerDate.Year, PerDate.Month, 1);
            dtEdEnd.MaxDate = dateEnd =dtEdEnd.DateTime = new DateTime(PerDate.Year, PerDate.Month,DateTime.DaysInMonth(PerDate.Year, PerDate.Month));

            SetUnLock();
            updateMinMax();
        }
          

        private void dtEdBegin_ValueChanged(object sender, EventArgs e)
        {

            if (lockUpdate) return;
            dateBegin = dtEdBegin.DateTime;
            updateMinMax();
              
        }

        private void dtEdEnd_ValueChanged(object sender, EventArgs e)
        {
            if (lockUpdate) return;
            dateEnd = dtEdEnd.DateTime;
            updateMinMax();
        }

        private void SetLock()
        {
            lockUpdate = true;
        }

        private void SetUnLock()
        {
            lockUpdate = false;
        }

        /// <summary>
        /// Normally the end's lower bound is dateBegin and the begin's upper bound is dateEnd. When
        /// a bound would meet or cross the editor's other limit, it is shifted by one day to keep
        /// MinDate below MaxDate. For example, if dateEnd equals the begin editor's MinDate on day
        /// 1, the begin editor's MaxDate becomes day 2.
        /// </summary>
        private void updateMinMax()
        {
           
            dtEdEnd.MinDate = (dtEdEnd.MaxDate <= dateBegin) ? dateBegin.AddDays(-1) : dateBegin;
            dtEdBegin.MaxDate = (dtEdBegin.MinDate >= dateEnd) ? dateEnd.AddDays(1) : dateEnd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.upnl = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.dtEdEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEdBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.upnl.ClientArea.SuspendLayout();
            this.upnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdBegin)).BeginInit();
            this.SuspendLayout();
            // 
            // upnl
            // 
            this.upnl.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.upnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.upnl.Location = new System.Drawing.Point(0, 0);
            this.upnl.Name = "upnl";
            this.upnl.Size = new System.Drawing.Size(268, 103);
            this.upnl.TabIndex = 4;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.dtEdEnd);
            this.ultraGroupBox1.Controls.Add(this.dtEdBegin);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(268, 103);
            this.ultraGroupBox1.TabIndex = 6;
            this.ultraGroupBox1.Text = "Вибрати записи при заповненні реєстру з:";
            // 
            // dtEdEnd
            // 
            this.dtEdEnd.Location = new System.Drawing.Point(98, 63);
            this.dtEdEnd.Name = "dtEdEnd";
            this.dtEdEnd.Size = new System.Drawing.Size(144, 21);
            this.dtEdEnd.TabIndex = 9;
            this.dtEdEnd.ValueChanged += new System.EventHandler(this.dtEdEnd_ValueChanged);
            // 
            // dtEdBegin
            // 
            this.dtEdBegin.Location = new System.Drawing.Point(98, 30);
            this.dtEdBegin.Name = "dtEdBegin";
            this.dtEdBegin.Size = new System.Drawing.Size(144, 21);
            this.dtEdBegin.TabIndex = 8;
            this.dtEdBegin.ValueChanged += new System.EventHandler(this.dtEdBegin_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Дата кінця:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Дата початку:";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(181, 109);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 7;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnSelect.Location = new System.Drawing.Point(99, 109);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(75, 24);
            this.ubtnSelect.TabIndex = 6;
            this.ubtnSelect.Text = "ОК";
            // 
            // FormSelectPeriodRNN1C
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(268, 145);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.upnl);
            this.MinimumSize = new System.Drawing.Size(276, 179);
            this.Name = "FormSelectPeriodRNN1C";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фільтр заповнення РПН";
            this.upnl.ClientArea.ResumeLayout(false);
            this.upnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdBegin)).EndInit();
            this.ResumeLayout(false);
        }
    }
   
}
