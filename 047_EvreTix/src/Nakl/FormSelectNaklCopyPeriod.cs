/*
 * Shows a dialog for choosing the issue date of a document copy: the date is either the original
 * document's date or one the user picks. The constructor caps and preselects the date editor and
 * hides the per-item date checkboxes that do not apply, shrinking the form for each. The "as in
 * original" checkbox handler switches the editor between the stored original date and a free
 * value. After the dialog closes, the caller reads the choices through the four read-only
 * properties.
 */
using System;
using System.Windows.Forms;
using ZvitData;
using ZvitShared;
using ZvitInterface;
using ZvitClientInterface;
using Common.UI;

namespace EvreTix.Nakl
{
	public class FormSelectNaklCopyPeriod : FormZBase
	{
		/// <summary>
		/// Original document date, clamped to maxDate when one is given; restored into the editor
		/// whenever "as in original" is checked.
		/// </summary>
		System.DateTime _OrigDocDate;

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbOriginal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSetItemDatePN;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSetItemDateAdd2;
		private DevExpress.XtraEditors.SimpleButton ubOK;
		private DevExpress.XtraEditors.SimpleButton ubCancel;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;

		public FormSelectNaklCopyPeriod(System.DateTime date, bool naklPNDocPresent,
			bool naklAdd2DocPresent, bool exciseDocPresent)
            : this(date, naklPNDocPresent, naklAdd2DocPresent, exciseDocPresent, null)
		{
		}

		public FormSelectNaklCopyPeriod(DateTime date, bool naklPNDocPresent,
			bool naklAdd2DocPresent, bool exciseDocPresent, System.DateTime? maxDate)
		{
            InitializeComponent();

			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.IE)
				CustomControls.SetButtonsStyle(ubCancel);

            // With a cap, the editor starts at the cap and cannot go past it, and an original date
            // later than the cap is replaced by the cap.
            if (maxDate != null)
            {
                udteDate.MaxDate = maxDate.Value;
                udteDate.DateTime = maxDate.Value;
                if (date > maxDate.Value)
                    _OrigDocDate = maxDate.Value;
                else 
                    _OrigDocDate = date;
            }
            else 
            {
                udteDate.DateTime = DateTime.Today;
                _OrigDocDate = date;
            }
            // Without the PN checkbox, the Add2 checkbox moves up by twice the PN height into the
            // freed space, and the PN box is unchecked so SetDynTableDatePN reports false.
            if (!naklPNDocPresent)
            {
                if(naklAdd2DocPresent)   
                    this.uceSetItemDateAdd2.Location = new System.Drawing.Point(this.uceSetItemDateAdd2.Location.X, this.uceSetItemDateAdd2.Location.Y - this.uceSetItemDatePN.Height * 2);
                this.uceSetItemDatePN.Visible = false; 
                this.Height = this.Height - this.uceSetItemDatePN.Height;
                this.uceSetItemDatePN.Checked = false;
            }
            if(!naklAdd2DocPresent)
            {
                this.uceSetItemDateAdd2.Visible = false;
                this.Height = this.Height - this.uceSetItemDateAdd2.Height;
                this.uceSetItemDateAdd2.Checked = false;
            }
            // Excise documents hide and uncheck both item-date checkboxes whatever the earlier
            // flags said, and shrink the form by three checkbox heights.
            if(exciseDocPresent)
            {
                this.uceSetItemDateAdd2.Visible = false;
                this.uceSetItemDatePN.Visible = false;
                this.uceSetItemDatePN.Checked = false;
                this.uceSetItemDateAdd2.Checked = false;
                this.Height = this.Height - this.uceSetItemDateAdd2.Height * 3;
            }
			CenterToParent();
		}

		/// <summary>
		/// Checking locks the editor to the original date; unchecking re-enables it.
		/// </summary>
		private void ucbOriginal_CheckedChanged(object sender, System.EventArgs e)
		{
			udteDate.Enabled = !ucbOriginal.Checked;

			if(ucbOriginal.Checked)
			{
				udteDate.DateTime = _OrigDocDate;
			}
			else
			{
				// A MaxDate earlier than 1 Jan 2100 is treated as a real cap and preselected;
				// otherwise the current moment is used.
				udteDate.DateTime = (udteDate.MaxDate < new System.DateTime(2100,1,1)) ? 
                    udteDate.MaxDate : DateTime.Now;
			}
		}

		/// <summary>
		/// True when the user chose a date other than the original's, meaning the main table date
		/// should be set to SelectedDate.
		/// </summary>
		public bool SetMainTableDate
		{
			get {return !ucbOriginal.Checked;}
		}

		public System.DateTime SelectedDate
		{
			get {return udteDate.DateTime;}
		}

        public bool SetDynTableDatePN
        {
            get { return uceSetItemDatePN.Checked; }
        }

        public bool SetDynTableDateAdd2
		{
            get { return uceSetItemDateAdd2.Checked; }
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
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ucbOriginal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.udteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uceSetItemDatePN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceSetItemDateAdd2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ubOK = new DevExpress.XtraEditors.SimpleButton();
			this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this.ucbOriginal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udteDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetItemDatePN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetItemDateAdd2)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(17, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(406, 23);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Оберіть дату виписки копії документа:";
			// 
			// ucbOriginal
			// 
			this.ucbOriginal.Location = new System.Drawing.Point(17, 93);
			this.ucbOriginal.Name = "ucbOriginal";
			this.ucbOriginal.Size = new System.Drawing.Size(370, 20);
			this.ucbOriginal.TabIndex = 1;
			this.ucbOriginal.Text = "Як в оригіналі";
			this.ucbOriginal.CheckedChanged += new System.EventHandler(this.ucbOriginal_CheckedChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(14, 56);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(100, 23);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = "Дата:";
			// 
			// udteDate
			// 
			this.udteDate.FormatString = "dd.MM.yyyy";
			this.udteDate.Location = new System.Drawing.Point(70, 53);
			this.udteDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.udteDate.Name = "udteDate";
			this.udteDate.Size = new System.Drawing.Size(178, 21);
			this.udteDate.TabIndex = 5;
			// 
			// uceSetItemDatePN
			// 
			this.uceSetItemDatePN.AutoSize = true;
			this.uceSetItemDatePN.Checked = true;
			this.uceSetItemDatePN.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uceSetItemDatePN.Location = new System.Drawing.Point(17, 132);
			this.uceSetItemDatePN.Name = "uceSetItemDatePN";
			this.uceSetItemDatePN.Size = new System.Drawing.Size(357, 17);
			this.uceSetItemDatePN.TabIndex = 6;
			this.uceSetItemDatePN.Text = "(ПН) Дата виникнення зобов'язання співпадає з датою виписки";
			// 
			// uceSetItemDateAdd2
			// 
			this.uceSetItemDateAdd2.AutoSize = true;
			this.uceSetItemDateAdd2.Checked = true;
			this.uceSetItemDateAdd2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uceSetItemDateAdd2.Location = new System.Drawing.Point(17, 167);
			this.uceSetItemDateAdd2.Name = "uceSetItemDateAdd2";
			this.uceSetItemDateAdd2.Size = new System.Drawing.Size(287, 17);
			this.uceSetItemDateAdd2.TabIndex = 7;
			this.uceSetItemDateAdd2.Text = "(РК) Дата коригування співпадає з датою виписки";
			// 
			// ubOK
			// 
			this.ubOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubOK.Appearance.Options.UseFont = true;
			this.ubOK.AutoWidthInLayoutControl = true;
			this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubOK.Location = new System.Drawing.Point(287, 3);
			this.ubOK.Name = "ubOK";
			this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubOK.Size = new System.Drawing.Size(75, 23);
			this.ubOK.TabIndex = 8;
			this.ubOK.Text = "ОК";
			// 
			// ubCancel
			// 
			this.ubCancel.AllowFocus = false;
			this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubCancel.Appearance.Options.UseFont = true;
			this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubCancel.Location = new System.Drawing.Point(396, 3);
			this.ubCancel.Name = "ubCancel";
			this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubCancel.Size = new System.Drawing.Size(75, 23);
			this.ubCancel.TabIndex = 9;
			this.ubCancel.Text = "Скасувати";
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ubOK);
			this.ultraPanel1.ClientArea.Controls.Add(this.ubCancel);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 205);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(483, 33);
			this.ultraPanel1.TabIndex = 10;
			// 
			// FormSelectNaklCopyPeriod
			// 
			this.AcceptButton = this.ubOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 238);
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.uceSetItemDateAdd2);
			this.Controls.Add(this.uceSetItemDatePN);
			this.Controls.Add(this.udteDate);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ucbOriginal);
			this.Controls.Add(this.ultraLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectNaklCopyPeriod";
			this.Text = "Дата виписки";
			((System.ComponentModel.ISupportInitialize)(this.ucbOriginal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udteDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetItemDatePN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceSetItemDateAdd2)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
