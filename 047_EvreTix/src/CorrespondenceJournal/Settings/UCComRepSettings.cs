/*
 * Edits an AutoSendComRepSett object: recipient addresses for seven government bodies and an
 * optional reporting period. DataBind first loads the current firm's recipient address book. It
 * then fills each read-only address box through BindGovAddress, hides the address rows, restores
 * the activation plan and sets the date editors. After binding, event handlers write each user
 * change straight into the settings object returned by GetSett. The _LockUpdate flag stops those
 * handlers from writing while DataBind is filling the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using EvreTix.Mail;

namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// Настройки для АП - Выдача квитанций органам отчетности
	/// </summary>
	public class UCComRepSettings : UCAutoProcSettBase
	{
		public UCComRepSettings(AutoProcItemSettBase sett)
			: base(sett)
		{
			InitializeComponent();

		}
		#region Bind

		/// <summary>
		/// Resolves one address in two steps. It first looks up the saved CODE, but only when the
		/// saved value is above zero. If there is no saved value or no row matches, it falls back
		/// to the first row whose RCVPARENT equals the form part's integer value. For example, a
		/// saved value of 0 skips the code lookup and goes straight to the fallback. If neither
		/// step finds a row, the text box and the setting are left unchanged.
		/// </summary>
		private void BindGovAddress(
			MailAddrBookDS.ADDRBOOKDataTable addrBook,
			long? savedValue,
			ZFormPart formPart,
			UltraTextEditor textBox,
			Action<long> setter)
		{
			DataRow[] foundRows = null;

			if (savedValue != null && savedValue.Value > 0)
			{
				foundRows = addrBook.Select($"CODE = {savedValue.Value}");
			}

			if (foundRows == null || foundRows.Length == 0)
			{
				// RCVPARENT is compared as a quoted string, so the enum is first cast to int and
				// then formatted into the filter text.
				foundRows = addrBook.Select($"RCVPARENT = '{(int)formPart}'");
			}

			if (foundRows.Length > 0)
			{
				var row = foundRows[0];
				var name = row["RCVNAME"].ToString();
				var email = row["RCVEMAIL"].ToString();
				var code = Convert.ToInt64(row["CODE"]);

				textBox.Text = $"{name} ({email})";
				// The setter writes the found code back, so a fallback match found here becomes
				// the stored setting even though the user never picked it.
				setter(code);
			}
		}


		public override void DataBind()
		{
			var settings = GetSett<AutoSendComRepSett>();

			// 1. Получаем таблицу адресов
			var addrBook = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.Recepient, Globals.CurrentFirm, null);

			// 2-8. Привязываем адреса по форме (сохранённый код → поиск по коду формы)
			BindGovAddress(addrBook, settings.GovAddrDPA, ZFormPart.DPA_DocSpr, uteGovAddressDPA, v => settings.GovAddrDPA = v);
			BindGovAddress(addrBook, settings.GovAddrStat, ZFormPart.Stat_DocSpr, uteGovAddressStat, v => settings.GovAddrStat = v);
			BindGovAddress(addrBook, settings.GovAddrTELDANEX, ZFormPart.TELDANEX_DocUvd, uteGovAddrTELDANEX, v => settings.GovAddrTELDANEX = v);
			BindGovAddress(addrBook, settings.GovAddrDCZ, ZFormPart.DCZ_DocUvd, uteGovAddrDCZ, v => settings.GovAddrDCZ = v);
			BindGovAddress(addrBook, settings.GovAddrFSS, ZFormPart.FSS_DocUvd, uteGovAddrFSS, v => settings.GovAddrFSS = v);
			BindGovAddress(addrBook, settings.GovAddrMERTU, ZFormPart.MERTU_DocUvd, uteGovAddrMERTU, v => settings.GovAddrMERTU = v);
			BindGovAddress(addrBook, settings.GovAddrKMDA, ZFormPart.KMDA_DocUvd, uteGovAddrKMDA, v => settings.GovAddrKMDA = v);

			// All seven label and address box pairs are hidden after binding, so the settings
			// still receive any fallback codes while nothing is shown.
			l2.Visible = l1.Visible = l3.Visible = l4.Visible = l5.Visible = l6.Visible = l7.Visible = uteGovAddressDPA.Visible = uteGovAddressStat.Visible = uteGovAddrTELDANEX.Visible = uteGovAddrDCZ.Visible = uteGovAddrFSS.Visible = uteGovAddrMERTU.Visible = uteGovAddrKMDA.Visible = false;


			RestoreActivationPlan(ucActivationPlacement);

			try
			{
				// Raised so that the CheckedChanged and ValueChanged handlers return early while
				// the editors are filled. The finally block clears it even if filling throws.
				_LockUpdate = true;

				// With no saved start date, the editor is disabled and shows a default of one
				// month before today. Because the lock is set, this default is not written into
				// the settings, and the checkbox is left untouched.
				if (settings.DateStart == null)
				{
					uDTEditorFromDate.Enabled = false;
					uDTEditorFromDate.DateTime = DateTime.Today.AddMonths(-1);
				}
				else
				{
					uDTEditorFromDate.DateTime = settings.DateStart.Value;
					uceDateBeg.Checked = true;
				}

				// Same as the start date: with no saved end date, the editor is disabled and shows
				// today as a default, which is not stored.
				if (settings.DateEnd == null)
				{
					uDTEditorToDate.Enabled = false;
					uDTEditorToDate.DateTime = DateTime.Today;
				}
				else
				{
					uDTEditorToDate.DateTime = settings.DateEnd.Value;
					uceDateEnd.Checked = true;
				}

			}
			finally
			{
				_LockUpdate = false;
			}
		}

		#endregion

		#region Components

		#region Properties

		/// <summary>
		/// Set only inside DataBind. Every handler below checks it before writing to the settings.
		/// </summary>
		private bool _LockUpdate = false;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraPanel pnlPeriod;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorToDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorFromDate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddressDPA;
		private Infragistics.Win.Misc.UltraLabel l1;
		private Infragistics.Win.Misc.UltraLabel l2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddressStat;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel l3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddrTELDANEX;
		private Infragistics.Win.Misc.UltraLabel l4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddrDCZ;
		private Infragistics.Win.Misc.UltraLabel l5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddrFSS;
		private UCActivationPlacement ucActivationPlacement;
		private Infragistics.Win.Misc.UltraLabel l6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddrMERTU;
		private Infragistics.Win.Misc.UltraLabel l7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddrKMDA;

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
			this.pnlPeriod = new Infragistics.Win.Misc.UltraPanel();
			this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uDTEditorToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uDTEditorFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddressDPA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.l1 = new Infragistics.Win.Misc.UltraLabel();
			this.l2 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddressStat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.l3 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddrTELDANEX = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.l4 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddrDCZ = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.l5 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddrFSS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ucActivationPlacement = new EvreTix.CorrespondenceJournal.Settings.UCActivationPlacement();
			this.l6 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddrMERTU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.l7 = new Infragistics.Win.Misc.UltraLabel();
			this.uteGovAddrKMDA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlPeriod.ClientArea.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddressDPA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddressStat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrTELDANEX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrDCZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrFSS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrMERTU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrKMDA)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// pnlPeriod.ClientArea
			// 
			this.pnlPeriod.ClientArea.Controls.Add(this.uceDateEnd);
			this.pnlPeriod.ClientArea.Controls.Add(this.uceDateBeg);
			this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorToDate);
			this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorFromDate);
			this.pnlPeriod.ClientArea.Controls.Add(this.ultraLabel2);
			this.pnlPeriod.Location = new System.Drawing.Point(85, 44);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(474, 30);
			this.pnlPeriod.TabIndex = 54;
			// 
			// uceDateEnd
			// 
			this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uceDateEnd.Location = new System.Drawing.Point(322, 3);
			this.uceDateEnd.Name = "uceDateEnd";
			this.uceDateEnd.Size = new System.Drawing.Size(18, 20);
			this.uceDateEnd.TabIndex = 34;
			this.uceDateEnd.CheckedChanged += new System.EventHandler(this.uceDateEnd_CheckedChanged);
			// 
			// uceDateBeg
			// 
			this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.uceDateBeg.Location = new System.Drawing.Point(3, 3);
			this.uceDateBeg.Name = "uceDateBeg";
			this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
			this.uceDateBeg.TabIndex = 33;
			this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
			// 
			// uDTEditorToDate
			// 
			this.uDTEditorToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uDTEditorToDate.FormatString = "dd.MM.yyyy";
			this.uDTEditorToDate.Location = new System.Drawing.Point(346, 2);
			this.uDTEditorToDate.Name = "uDTEditorToDate";
			this.uDTEditorToDate.Size = new System.Drawing.Size(125, 21);
			this.uDTEditorToDate.TabIndex = 32;
			this.uDTEditorToDate.ValueChanged += new System.EventHandler(this.uDTEditorToDate_ValueChanged);
			// 
			// uDTEditorFromDate
			// 
			this.uDTEditorFromDate.FormatString = "dd.MM.yyyy";
			this.uDTEditorFromDate.Location = new System.Drawing.Point(25, 3);
			this.uDTEditorFromDate.Name = "uDTEditorFromDate";
			this.uDTEditorFromDate.Size = new System.Drawing.Size(125, 21);
			this.uDTEditorFromDate.TabIndex = 31;
			this.uDTEditorFromDate.ValueChanged += new System.EventHandler(this.uDTEditorFromDate_ValueChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(215, 6);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
			this.ultraLabel2.TabIndex = 30;
			this.ultraLabel2.Text = "до";
			// 
			// uteGovAddressDPA
			// 
			this.uteGovAddressDPA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			appearance1.BackColor = System.Drawing.Color.White;
			this.uteGovAddressDPA.Appearance = appearance1;
			this.uteGovAddressDPA.BackColor = System.Drawing.Color.White;
			editorButton1.Text = "...";
			this.uteGovAddressDPA.ButtonsRight.Add(editorButton1);
			this.uteGovAddressDPA.Location = new System.Drawing.Point(14, 100);
			this.uteGovAddressDPA.Name = "uteGovAddressDPA";
			this.uteGovAddressDPA.ReadOnly = true;
			this.uteGovAddressDPA.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddressDPA.TabIndex = 53;
			this.uteGovAddressDPA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddressDPA_EditorButtonClick);
			// 
			// l1
			// 
			this.l1.AutoSize = true;
			this.l1.Location = new System.Drawing.Point(14, 80);
			this.l1.Name = "l1";
			this.l1.Size = new System.Drawing.Size(154, 14);
			this.l1.TabIndex = 4;
			this.l1.Text = "Адреса податкової інспекції:";
			// 
			// l2
			// 
			this.l2.AutoSize = true;
			this.l2.Location = new System.Drawing.Point(14, 131);
			this.l2.Name = "l2";
			this.l2.Size = new System.Drawing.Size(149, 14);
			this.l2.TabIndex = 55;
			this.l2.Text = "Адреса служби статистики:";
			// 
			// uteGovAddressStat
			// 
			this.uteGovAddressStat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			appearance2.BackColor = System.Drawing.Color.White;
			this.uteGovAddressStat.Appearance = appearance2;
			this.uteGovAddressStat.BackColor = System.Drawing.Color.White;
			editorButton2.Text = "...";
			this.uteGovAddressStat.ButtonsRight.Add(editorButton2);
			this.uteGovAddressStat.Location = new System.Drawing.Point(14, 151);
			this.uteGovAddressStat.Name = "uteGovAddressStat";
			this.uteGovAddressStat.ReadOnly = true;
			this.uteGovAddressStat.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddressStat.TabIndex = 56;
			this.uteGovAddressStat.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddressStat_EditorButtonClick);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(14, 53);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(44, 14);
			this.ultraLabel4.TabIndex = 57;
			this.ultraLabel4.Text = "Період:";
			// 
			// l3
			// 
			this.l3.AutoSize = true;
			this.l3.Location = new System.Drawing.Point(14, 183);
			this.l3.Name = "l3";
			this.l3.Size = new System.Drawing.Size(74, 14);
			this.l3.TabIndex = 58;
			this.l3.Text = "Адреса ПФУ:";
			// 
			// uteGovAddrTELDANEX
			// 
			this.uteGovAddrTELDANEX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			appearance3.BackColor = System.Drawing.Color.White;
			this.uteGovAddrTELDANEX.Appearance = appearance3;
			this.uteGovAddrTELDANEX.BackColor = System.Drawing.Color.White;
			editorButton3.Text = "...";
			this.uteGovAddrTELDANEX.ButtonsRight.Add(editorButton3);
			this.uteGovAddrTELDANEX.Location = new System.Drawing.Point(14, 203);
			this.uteGovAddrTELDANEX.Name = "uteGovAddrTELDANEX";
			this.uteGovAddrTELDANEX.ReadOnly = true;
			this.uteGovAddrTELDANEX.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddrTELDANEX.TabIndex = 59;
			this.uteGovAddrTELDANEX.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddrTELDANEX_EditorButtonClick);
			// 
			// l4
			// 
			this.l4.AutoSize = true;
			this.l4.Location = new System.Drawing.Point(14, 235);
			this.l4.Name = "l4";
			this.l4.Size = new System.Drawing.Size(74, 14);
			this.l4.TabIndex = 60;
			this.l4.Text = "Адреса ДЦЗ:";
			// 
			// uteGovAddrDCZ
			// 
			this.uteGovAddrDCZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			appearance4.BackColor = System.Drawing.Color.White;
			this.uteGovAddrDCZ.Appearance = appearance4;
			this.uteGovAddrDCZ.BackColor = System.Drawing.Color.White;
			editorButton4.Text = "...";
			this.uteGovAddrDCZ.ButtonsRight.Add(editorButton4);
			this.uteGovAddrDCZ.Location = new System.Drawing.Point(14, 255);
			this.uteGovAddrDCZ.Name = "uteGovAddrDCZ";
			this.uteGovAddrDCZ.ReadOnly = true;
			this.uteGovAddrDCZ.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddrDCZ.TabIndex = 61;
			this.uteGovAddrDCZ.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddrDCZ_EditorButtonClick);
			// 
			// l5
			// 
			this.l5.AutoSize = true;
			this.l5.Location = new System.Drawing.Point(14, 287);
			this.l5.Name = "l5";
			this.l5.Size = new System.Drawing.Size(109, 14);
			this.l5.TabIndex = 62;
			this.l5.Text = "Адреса ФСС з ТВП:";
			// 
			// uteGovAddrFSS
			// 
			this.uteGovAddrFSS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			appearance5.BackColor = System.Drawing.Color.White;
			this.uteGovAddrFSS.Appearance = appearance5;
			this.uteGovAddrFSS.BackColor = System.Drawing.Color.White;
			editorButton5.Text = "...";
			this.uteGovAddrFSS.ButtonsRight.Add(editorButton5);
			this.uteGovAddrFSS.Location = new System.Drawing.Point(14, 307);
			this.uteGovAddrFSS.Name = "uteGovAddrFSS";
			this.uteGovAddrFSS.ReadOnly = true;
			this.uteGovAddrFSS.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddrFSS.TabIndex = 63;
			this.uteGovAddrFSS.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddrFSS_EditorButtonClick);
			// 
			// ucActivationPlacement
			// 
			this.ucActivationPlacement.AutoSizeButton = false;
			this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
			this.ucActivationPlacement.Name = "ucActivationPlacement";
			this.ucActivationPlacement.Size = new System.Drawing.Size(730, 30);
			this.ucActivationPlacement.TabIndex = 64;
			// 
			// l6
			// 
			this.l6.AutoSize = true;
			this.l6.Location = new System.Drawing.Point(14, 337);
			this.l6.Name = "l6";
			this.l6.Size = new System.Drawing.Size(88, 14);
			this.l6.TabIndex = 65;
			this.l6.Text = "Адреса МЕРТУ:";
			// 
			// uteGovAddrMERTU
			// 
			this.uteGovAddrMERTU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			appearance6.BackColor = System.Drawing.Color.White;
			this.uteGovAddrMERTU.Appearance = appearance6;
			this.uteGovAddrMERTU.BackColor = System.Drawing.Color.White;
			editorButton6.Text = "...";
			this.uteGovAddrMERTU.ButtonsRight.Add(editorButton6);
			this.uteGovAddrMERTU.Location = new System.Drawing.Point(14, 357);
			this.uteGovAddrMERTU.Name = "uteGovAddrMERTU";
			this.uteGovAddrMERTU.ReadOnly = true;
			this.uteGovAddrMERTU.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddrMERTU.TabIndex = 66;
			this.uteGovAddrMERTU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddrMERTU_EditorButtonClick);
			// 
			// l7
			// 
			this.l7.AutoSize = true;
			this.l7.Location = new System.Drawing.Point(14, 390);
			this.l7.Name = "l7";
			this.l7.Size = new System.Drawing.Size(82, 14);
			this.l7.TabIndex = 67;
			this.l7.Text = "Адреса КМДА:";
			// 
			// uteGovAddrKMDA
			// 
			this.uteGovAddrKMDA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			appearance7.BackColor = System.Drawing.Color.White;
			this.uteGovAddrKMDA.Appearance = appearance7;
			this.uteGovAddrKMDA.BackColor = System.Drawing.Color.White;
			editorButton7.Text = "...";
			this.uteGovAddrKMDA.ButtonsRight.Add(editorButton7);
			this.uteGovAddrKMDA.Location = new System.Drawing.Point(14, 410);
			this.uteGovAddrKMDA.Name = "uteGovAddrKMDA";
			this.uteGovAddrKMDA.ReadOnly = true;
			this.uteGovAddrKMDA.Size = new System.Drawing.Size(473, 21);
			this.uteGovAddrKMDA.TabIndex = 68;
			this.uteGovAddrKMDA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddrKMDA_EditorButtonClick);
			// 
			// UCComRepSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.l7);
			this.Controls.Add(this.uteGovAddrKMDA);
			this.Controls.Add(this.l6);
			this.Controls.Add(this.uteGovAddrMERTU);
			this.Controls.Add(this.ucActivationPlacement);
			this.Controls.Add(this.l5);
			this.Controls.Add(this.uteGovAddrFSS);
			this.Controls.Add(this.l4);
			this.Controls.Add(this.uteGovAddrDCZ);
			this.Controls.Add(this.l3);
			this.Controls.Add(this.uteGovAddrTELDANEX);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.l2);
			this.Controls.Add(this.uteGovAddressStat);
			this.Controls.Add(this.pnlPeriod);
			this.Controls.Add(this.l1);
			this.Controls.Add(this.uteGovAddressDPA);
			this.Name = "UCComRepSettings";
			this.Size = new System.Drawing.Size(730, 434);
			this.pnlPeriod.ClientArea.ResumeLayout(false);
			this.pnlPeriod.ClientArea.PerformLayout();
			this.pnlPeriod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddressDPA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddressStat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrTELDANEX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrDCZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrFSS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrMERTU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteGovAddrKMDA)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Checking the box stores whatever date the editor currently shows and enables the editor.
		/// Unchecking clears DateStart to null and disables the editor, so the stored value and the
		/// editor's enabled state stay in step.
		/// </summary>
		private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
		{
			if (_LockUpdate)
			{
				return;
			}
			if (uceDateBeg.Checked)
			{
				GetSett<AutoSendComRepSett>().DateStart = this.uDTEditorFromDate.DateTime;
				this.uDTEditorFromDate.Enabled = true;
			}
			else
			{
				GetSett<AutoSendComRepSett>().DateStart = null;
				this.uDTEditorFromDate.Enabled = false;
			}
		}

		/// <summary>
		/// Mirrors the start-date checkbox for DateEnd and the to-date editor.
		/// </summary>
		private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
		{
			if (_LockUpdate)
			{
				return;
			}
			if (uceDateEnd.Checked)
			{
				GetSett<AutoSendComRepSett>().DateEnd = this.uDTEditorToDate.DateTime;
				this.uDTEditorToDate.Enabled = true;
			}
			else
			{
				GetSett<AutoSendComRepSett>().DateEnd = null;
				this.uDTEditorToDate.Enabled = false;
			}
		}

		/// <summary>
		/// Writes every edited from-date directly into DateStart. The editor is disabled while the
		/// checkbox is off.
		/// </summary>
		private void uDTEditorFromDate_ValueChanged(object sender, EventArgs e)
		{
			if (_LockUpdate)
			{
				return;
			}

			GetSett<AutoSendComRepSett>().DateStart = this.uDTEditorFromDate.DateTime;
		}

		/// <summary>
		/// Writes every edited to-date directly into DateEnd.
		/// </summary>
		private void uDTEditorToDate_ValueChanged(object sender, EventArgs e)
		{
			if (_LockUpdate)
			{
				return;
			}
			GetSett<AutoSendComRepSett>().DateEnd = this.uDTEditorToDate.DateTime;
		}

		/// <summary>
		/// Opens the address picker filtered by this form part's integer value. A null result means
		/// nothing was chosen, so both the text and the setting keep their old values. On a pick,
		/// the text uses the same "name (email)" format as BindGovAddress, and the row's CODE is
		/// stored.
		/// </summary>
		private void uteGovAddressDPA_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.DPA_DocSpr, false);
			if (row != null)
			{
				uteGovAddressDPA.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrDPA = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the statistics address, using the Stat_DocSpr form part.
		/// </summary>
		private void uteGovAddressStat_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.Stat_DocSpr, false);
			if (row != null)
			{
				uteGovAddressStat.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrStat = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the TELDANEX address.
		/// </summary>
		private void uteGovAddrTELDANEX_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.TELDANEX_DocUvd, false);
			if (row != null)
			{
				uteGovAddrTELDANEX.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrTELDANEX = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the DCZ address.
		/// </summary>
		private void uteGovAddrDCZ_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.DCZ_DocUvd, false);
			if (row != null)
			{
				uteGovAddrDCZ.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrDCZ = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the FSS address.
		/// </summary>
		private void uteGovAddrFSS_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.FSS_DocUvd, false);
			if (row != null)
			{
				uteGovAddrFSS.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrFSS = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the MERTU address.
		/// </summary>
		private void uteGovAddrMERTU_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.MERTU_DocUvd, false);
			if (row != null)
			{
				uteGovAddrMERTU.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrMERTU = row.CODE;
			}
		}

		/// <summary>
		/// Same picker flow for the KMDA address.
		/// </summary>
		private void uteGovAddrKMDA_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			MailAddrBookDS.ADDRBOOKRow row = FormSelAddr.ShowSelAddr(MailAddrType.Recepient, (int)ZFormPart.KMDA_DocUvd, false);
			if (row != null)
			{
				uteGovAddrKMDA.Text = row["RCVNAME"] + " (" + (row["RCVEMAIL"])?.ToString() + ")";
				GetSett<AutoSendComRepSett>().GovAddrKMDA = row.CODE;
			}
		}

		#endregion

	}
}
