/*
 * A small dialog that collects four starting values as text: grounds list, workers list, BSV and
 * individual records. The caller seeds and reads them through the four string properties, each of
 * which wraps one text editor. Enter or OK closes the dialog with an OK result, while Escape or
 * the cancel button closes it with Cancel.
 */
using System;
using ZvitInterface;
using Common;

namespace EvreTix.TELDANEX.Package
{
	/// <summary>
	///  Ввод параметров формирования инициала для бух. документов ПФУ 
	/// </summary>
	public class TELDANEXStartNum : ZvitClientInterface.FormZBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSpp;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSp;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBsv;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIndani;
		private DevExpress.XtraEditors.SimpleButton ubtnOk;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;

		/// <summary>
		/// Получить или установить значение для поля utxtSp
		/// </summary>
		public string SP
		{
			get
			{
				// The value is the editor text as the user left it, with no trimming or
				// validation.
				return utxtSp.Text;
			}
			set
			{
				utxtSp.Text = value;
			}
		}

		/// <summary>
		/// Получить или установить значение для поля utxtSpp
		/// </summary>
		public string SPP
		{
			get
			{
				return utxtSpp.Text;
			}
			set
			{
				utxtSpp.Text = value;
			}
		}

		/// <summary>
		/// Получить или установить значение для поля utxtBsv
		/// </summary>
		public string BSV
		{
			get
			{
				return utxtBsv.Text;
			}
			set
			{
				utxtBsv.Text = value;
			}
		}

		/// <summary>
		/// Получить или установить значение для поля utxtIndani
		/// </summary>
		public string INDANI
		{
			get
			{
				return utxtIndani.Text;
			}
			set
			{
				utxtIndani.Text = value;
			}
		}

		/// <summary>
		/// Конструктор формы <see cref="TELDANEXStartNum"/>
		/// </summary>
		public TELDANEXStartNum()
		{
			this.InitializeComponent();
			// Only the cancel button is restyled, and only outside MODAL interop mode; the OK
			// button keeps its designer look.
			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.MODAL)
			{
				Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubtnCancel });
			}
		}

		private void ubtnOk_Click(object sender, System.EventArgs e)
		{
			// Assigning DialogResult closes a modally shown form; Cancel needs no handler because
			// its button DialogResult and the form's CancelButton already do this.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components field is not assigned in InitializeComponent, so the null check is
			// needed.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.utxtSpp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtSp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtBsv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.utxtIndani = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
			this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();

			((System.ComponentModel.ISupportInitialize)(this.utxtSpp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtSp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtBsv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtIndani)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(126, 14);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "(СПП) Список підстав :";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(13, 39);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(112, 14);
			this.ultraLabel2.TabIndex = 3;
			this.ultraLabel2.Text = "Список працюючих :";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(13, 66);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(33, 14);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "БСВ :";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(13, 93);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(82, 14);
			this.ultraLabel4.TabIndex = 5;
			this.ultraLabel4.Text = "Інд. відомості :";
			// 
			// utxtSpp
			// 
			this.utxtSpp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.utxtSpp.Location = new System.Drawing.Point(180, 8);
			this.utxtSpp.Name = "utxtSpp";
			this.utxtSpp.Size = new System.Drawing.Size(100, 21);
			this.utxtSpp.TabIndex = 6;
			// 
			// utxtSp
			// 
			this.utxtSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.utxtSp.Location = new System.Drawing.Point(180, 35);
			this.utxtSp.Name = "utxtSp";
			this.utxtSp.Size = new System.Drawing.Size(100, 21);
			this.utxtSp.TabIndex = 7;
			// 
			// utxtBsv
			// 
			this.utxtBsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.utxtBsv.Location = new System.Drawing.Point(180, 62);
			this.utxtBsv.Name = "utxtBsv";
			this.utxtBsv.Size = new System.Drawing.Size(100, 21);
			this.utxtBsv.TabIndex = 8;
			// 
			// utxtIndani
			// 
			this.utxtIndani.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.utxtIndani.Location = new System.Drawing.Point(180, 89);
			this.utxtIndani.Name = "utxtIndani";
			this.utxtIndani.Size = new System.Drawing.Size(100, 21);
			this.utxtIndani.TabIndex = 9;
			// 
			// ubtnOk
			// 
			this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubtnOk.Appearance.Options.UseFont = true;
			this.ubtnOk.AutoWidthInLayoutControl = true;
			this.ubtnOk.Location = new System.Drawing.Point(124, 123);
			this.ubtnOk.Name = "ubtnOk";
			this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnOk.Size = new System.Drawing.Size(75, 23);
			this.ubtnOk.TabIndex = 13;
			this.ubtnOk.Text = "ОК";
			this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubtnCancel.Appearance.Options.UseFont = true;
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(205, 123);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 12;
			this.ubtnCancel.Text = "Скасувати";
			// 
			// TELDANEXStartNum
			// 
			this.AcceptButton = this.ubtnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(292, 158);
			this.Controls.Add(this.ubtnOk);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.utxtIndani);
			this.Controls.Add(this.utxtBsv);
			this.Controls.Add(this.utxtSp);
			this.Controls.Add(this.utxtSpp);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TELDANEXStartNum";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Початкові значення";
			((System.ComponentModel.ISupportInitialize)(this.utxtSpp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtSp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtBsv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtIndani)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
