/*
 * Shows a modal dialog where the user picks a start and end date and chooses which documents to
 * request: outgoing, incoming, and whether to fetch files. The static Run method fills both date
 * editors from the caller's dates, shows the form, and returns the choices through out parameters.
 * The OK and Cancel buttons close the form through their DialogResult settings and serve as the
 * form's accept and cancel buttons, so no click handlers are needed.
 */
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// Форма вибору інтервалу дат для отримання податкових документів
    /// </summary>
	public class FormSelectInterval : FormZBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel upnl;

		private DevExpress.XtraEditors.SimpleButton ubtnCancel;
		private DevExpress.XtraEditors.SimpleButton ubtnSelect;

		/// <summary>
		/// udte1 holds the start date and udte2 the end date, placed after the labels "з" and "по".
		/// </summary>
		private UltraDateTimeEditor udte2;
		private UltraDateTimeEditor udte1;
		private Infragistics.Win.Misc.UltraLabel lblR;
		private UltraCheckEditor uceOut;
		private UltraCheckEditor uceInc;
		private UltraCheckEditor uceGetFiles;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Конструктор
		/// </summary>
		public FormSelectInterval() : base()
		{
			InitializeComponent();
			// Only the cancel button is restyled, and only outside IPN interop mode.
			if (Globals.InteropMode != PrgInteropMode.IPNInterop)
			{
				CustomControls.SetButtonsStyle(ubtnCancel);
			}
		}

		/// <summary>
		/// Запуск форми інтервалу дат отримання документів
		/// </summary>
		public static bool Run(DateTime dateBeg, DateTime dateEnd, out DateTime outDateBeg, out DateTime outDateEnd, out bool getFiles, out bool outgoing, out bool incoming)
		{
            // The out dates start as the inputs, so a cancelled or incomplete dialog hands back
            // the caller's own dates.
            outDateBeg = dateBeg;
            outDateEnd = dateEnd;
			
			using (
				FormSelectInterval form = new FormSelectInterval())
			{
                form.udte1.DateTime = dateBeg;
                form.udte2.DateTime = dateEnd;

                DialogResult res = form.ShowDialog();
				// The checkbox states are read before the result check, so they are returned even
				// when Run returns false.
				getFiles = form.uceGetFiles.Checked;
				outgoing = form.uceOut.Checked;
				incoming = form.uceInc.Checked;
				
				if (res != DialogResult.OK)
					return false;
				// A cleared editor has a null Value, which makes Run return false even after OK.
				if (form.udte1.Value == null || form.udte2.Value == null)
					return false;

                outDateBeg = form.udte1.DateTime;
				outDateEnd = form.udte2.DateTime;
			}

			return true;
		}

		#region Overriden
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, while the base class is
			// always called.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

      #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.upnl = new Infragistics.Win.Misc.UltraPanel();
            this.uceOut = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceInc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceGetFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblR = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upnl.ClientArea.SuspendLayout();
            this.upnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceInc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceGetFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
            this.SuspendLayout();
            // 
            // upnl.ClientArea
            // 
            this.upnl.ClientArea.Controls.Add(this.ultraLabel1);
            this.upnl.ClientArea.Controls.Add(this.uceOut);
            this.upnl.ClientArea.Controls.Add(this.uceInc);
            this.upnl.ClientArea.Controls.Add(this.uceGetFiles);
            this.upnl.ClientArea.Controls.Add(this.udte2);
            this.upnl.ClientArea.Controls.Add(this.udte1);
            this.upnl.ClientArea.Controls.Add(this.lblR);
            this.upnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.upnl.Location = new System.Drawing.Point(0, 0);
            this.upnl.Name = "upnl";
            this.upnl.Size = new System.Drawing.Size(298, 129);
            this.upnl.TabIndex = 3;
            // 
            // uceOut
            // 
            this.uceOut.AutoSize = true;
            this.uceOut.Checked = true;
            this.uceOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceOut.Location = new System.Drawing.Point(26, 54);
            this.uceOut.Name = "uceOut";
            this.uceOut.Size = new System.Drawing.Size(94, 17);
            this.uceOut.TabIndex = 18;
            this.uceOut.Text = "Видані ПН/РК";
            // 
            // uceInc
            // 
            this.uceInc.AutoSize = true;
            this.uceInc.Checked = true;
            this.uceInc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceInc.Location = new System.Drawing.Point(26, 77);
            this.uceInc.Name = "uceInc";
            this.uceInc.Size = new System.Drawing.Size(109, 17);
            this.uceInc.TabIndex = 17;
            this.uceInc.Text = "Отримані ПН/РК";
            // 
            // uceGetFiles
            // 
            this.uceGetFiles.AutoSize = true;
            this.uceGetFiles.Location = new System.Drawing.Point(26, 100);
            this.uceGetFiles.Name = "uceGetFiles";
            this.uceGetFiles.Size = new System.Drawing.Size(193, 17);
            this.uceGetFiles.TabIndex = 16;
            this.uceGetFiles.Text = "Отримати файли ПН/РК з ЄРПН";
            // 
            // udte2
            // 
            this.udte2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udte2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udte2.FormatString = "dd.MM.yyyy";
            this.udte2.Location = new System.Drawing.Point(186, 24);
            this.udte2.Name = "udte2";
            this.udte2.Size = new System.Drawing.Size(100, 21);
            this.udte2.TabIndex = 8;
            this.udte2.Value = null;
            // 
            // udte1
            // 
            this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udte1.FormatString = "dd.MM.yyyy";
            this.udte1.Location = new System.Drawing.Point(44, 24);
            this.udte1.Name = "udte1";
            this.udte1.Size = new System.Drawing.Size(100, 21);
            this.udte1.TabIndex = 7;
            this.udte1.Value = null;
            // 
            // lblR
            // 
            appearance28.TextHAlignAsString = "Center";
            appearance28.TextVAlignAsString = "Middle";
            this.lblR.Appearance = appearance28;
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(163, 31);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(17, 14);
            this.lblR.TabIndex = 6;
            this.lblR.Text = "по";
            this.lblR.WrapText = false;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(211, 136);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 5;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnSelect.Location = new System.Drawing.Point(130, 135);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnSelect.Size = new System.Drawing.Size(75, 24);
            this.ubtnSelect.TabIndex = 4;
            this.ubtnSelect.Text = "ОК";
            // 
            // ultraLabel1
            // 
            appearance30.TextHAlignAsString = "Center";
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance30;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(27, 31);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(10, 14);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "з";
            this.ultraLabel1.WrapText = false;
            // 
            // FormSelectInterval
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(298, 171);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.upnl);
            this.MinimumSize = new System.Drawing.Size(300, 165);
            this.Name = "FormSelectInterval";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запити за період";
            this.upnl.ClientArea.ResumeLayout(false);
            this.upnl.ClientArea.PerformLayout();
            this.upnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceInc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceGetFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
