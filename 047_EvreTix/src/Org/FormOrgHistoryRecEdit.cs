/*
 * Edits one row of the ORGHISTORY table in a modal dialog, through a BindingSource pointed at the
 * caller's OrgDS. Edit moves the binding source to the row whose CODE matches the given row, shows
 * the dialog and returns whether it closed with OK. OnLoad sets the two checkboxes from the row's
 * STATUS and INDTAXNUM. While the form is open, key handlers limit what can be typed and the KS
 * editor buttons pick or clear a code. On OK, FormClosing validates the fields, collapses
 * whitespace runs, copies the long name into SHORTNAME and commits the edit; any other close
 * cancels it.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitData;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

namespace EvreTix.Org
{
	public class FormOrgHistoryRecEdit : FormZBase
	{
		/// <summary>
		/// When true, OnLoad attaches a handler that cancels every attempt to change the status
		/// checkbox.
		/// </summary>
		private bool _CannotDeactivate;
		/// <summary>
		/// Tax number to restore when the VAT-payer box is checked again; OnLoad seeds it from the
		/// row.
		/// </summary>
		private string _PrevEnteredIPN;
		/// <summary>
		/// Set around programmatic check changes so uceIPNPayer_CheckedChanged leaves the tax
		/// number text alone.
		/// </summary>
		private bool _LockEvents;
		private IContainer components;
		private OrgDS orgDS;
		private BindingSource orgHistoryBS;
		private UltraDateTimeEditor udteDateFrom;
		private UltraTextEditor uteIpn;
		private UltraLabel lblLongName;
		private UltraTextEditor uteLongName;
		private UltraLabel lblAddress;
		private UltraTextEditor uteAddress;
		private UltraLabel lblPhone;
		private UltraTextEditor utePhone;
		private UltraLabel lblDateFrom;
		private UltraCheckEditor ucStatus;
		private UltraCheckEditor uceIPNPayer;
		private UltraLabel lbKs;
		private UltraTextEditor uteKS;
		private SimpleButton ubOK;
		private SimpleButton ubCancel;

		/// <summary>
		/// Takes one argument, the field caption with its trailing colon and spaces trimmed.
		/// </summary>
		string strError = "Заповніть поле: \"{0}\"";

		public FormOrgHistoryRecEdit(OrgDS orgDS, bool cannotDeactivate)
		{
			InitializeComponent();
			if (Client.Globals.InteropMode != PrgInteropMode.TX)
			{
				Common.UI.CustomControls.SetButtonsStyle(ubCancel);
			}
			// Replaces the designer's data set with the caller's; the DataMember ORGHISTORY set in
			// InitializeComponent stays, so the list is that table of the passed data set.
			orgHistoryBS.DataSource = orgDS;
			this.CenterToScreen();
			this.FormClosing += FormOrgHistoryRecEdit_FormClosing;
			this.uteAddress.KeyPress += ute_KeyPress;
			this.uteLongName.KeyPress += ute_KeyPress;
			if (cannotDeactivate)
			{
				_CannotDeactivate = cannotDeactivate;
			}
		}

		/// <summary>
		/// Перехватывает нажатия символа-разделителя (пробелы в основном)
		/// Запрещает нажатие разделителя, если символ до или после каретки-разделитель
		/// Таким образом удаляются задвоенные пробелы
		/// </summary>
		private void ute_KeyPress(object sender, KeyPressEventArgs e)
		{
			UltraTextEditor ute = (UltraTextEditor)sender;
			int carret = ute.SelectionStart;
			string txt = ute.Text;
			// Backspace (char 8) is always let through; at the end of the text only the character
			// before the caret is checked.
			if (carret >= 0 && carret <= txt.Length && e.KeyChar != (char)8)
			{
				// Example: in "a b" with the caret at 2, right after the space, a typed space is
				// swallowed but a letter passes.
				if ((carret > 0 && char.IsSeparator(txt[carret - 1])) || (carret < txt.Length && char.IsSeparator(txt[carret])))
				{
					if (char.IsSeparator(e.KeyChar))
					{
						e.Handled = true;
					}
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			if (orgHistoryBS.Current != null)
			{
				object objStatus = ((DataRowView)orgHistoryBS.Current)["STATUS"];
				// STATUS 0 checks the box; any other number leaves it unchecked.
				ucStatus.Checked = objStatus == null ? false : Convert.ToInt32(objStatus) == 0;
				_PrevEnteredIPN = ((DataRowView)orgHistoryBS.Current)["INDTAXNUM"].ToString();
				_LockEvents = true;
				// A tax number equal to NaklConstant.MOCK1 shows the row as not a VAT payer; the
				// lock keeps the handler from replacing the stored number.
				uceIPNPayer.Checked = _PrevEnteredIPN != NaklConstant.MOCK1;
				_LockEvents = false;
			}
			// Attached only after the initial Checked value is set, so loading does not write
			// STATUS back.
			ucStatus.CheckedChanged += ucStatus_CheckedChanged;

			if (_CannotDeactivate)
			{
				// The handler cancels unconditionally, so the box keeps its loaded state for the
				// whole session.
				ucStatus.BeforeCheckStateChanged += ucStatus_BeforeCheckStateChanged;
			}
			base.OnLoad(e);
		}

		private void ucStatus_BeforeCheckStateChanged(object sender, CancelEventArgs e)
		{
			MsgBox.Show("Не можна зняти ознаку «Актуальність даних» для єдиного запису історії з такою ознакою.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			e.Cancel = true;
		}

		private void ucStatus_CheckedChanged(object sender, EventArgs e)
		{
			((DataRowView)orgHistoryBS.Current)["STATUS"] = (object)(!ucStatus.Checked ? 1 : 0);
		}

		private void FormOrgHistoryRecEdit_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// Cancelling the close keeps the dialog open, with focus on the failing field and
				// the row still in edit.
				if (!CheckFields())
				{
					e.Cancel = true;
					return;
				}
				DataRowView current = (DataRowView)orgHistoryBS.Current;
				string address = current["FULLADDR"].ToString();
				// Collapses any run of two or more whitespace characters, line breaks included, to
				// one space, e.g. "a  \r\n b" becomes "a b". This also covers text that reached
				// the field without passing the KeyPress filter.
				address = Regex.Replace(address, @"\s{2,}", " ");
				if (string.Compare(current["FULLADDR"].ToString(), address, StringComparison.Ordinal) != 0)
				{
					current["FULLADDR"] = address;
				}
				string longName = current["LONGNAME"].ToString();
				longName = Regex.Replace(longName, @"\s{2,}", " ");
				if (string.Compare(current["LONGNAME"].ToString(), longName, StringComparison.Ordinal) != 0)
				{
					current["LONGNAME"] = longName;
				}
				string shortName = current["SHORTNAME"].ToString();
				// SHORTNAME is always overwritten with the cleaned long name.
				if (string.Compare(longName, shortName, StringComparison.Ordinal) != 0)
				{
					current["SHORTNAME"] = longName;
				}
				// Commits to the DataRow in the caller's data set; nothing is persisted beyond
				// that here.
				orgHistoryBS.EndEdit();
				return;
			}
			// Any close other than OK, including the window's close box, discards the pending
			// edits.
			orgHistoryBS.CancelEdit();
		}

		/// <summary>
		/// If no row has the given CODE, the position is not moved. The result is true only when
		/// the user pressed OK and CheckFields passed.
		/// </summary>
		public static bool Edit(OrgDS orgDS, DataRowView current, bool cannotDeactivate)
		{
			FormOrgHistoryRecEdit org_history_rec_edit = new FormOrgHistoryRecEdit(orgDS, cannotDeactivate);
			int ind = org_history_rec_edit.orgHistoryBS.Find("CODE", current["CODE"]);
			if (ind >= 0)
			{
				org_history_rec_edit.orgHistoryBS.Position = ind;
			}
			bool edit_success = org_history_rec_edit.ShowDialog() == DialogResult.OK;
			org_history_rec_edit.Dispose();
			return edit_success;
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure: date present, long name, tax
		/// number, address and phone non-blank after trimming, tax number format, then a date not
		/// later than today.
		/// </summary>
		private bool CheckFields()
		{
			if (udteDateFrom.Value == null)
			{
				MsgBox.Show(string.Format(strError, lblDateFrom.Text.TrimEnd(':', ' ')), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				udteDateFrom.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(uteLongName.Text.Trim()))
			{
				MsgBox.Show(string.Format(strError, lblLongName.Text.TrimEnd(':', ' ')), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				uteLongName.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(uteIpn.Text.Trim()))
			{
				MsgBox.Show(string.Format(strError, "ІПН"), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				uteIpn.Focus();
				return false;
			}
			// Accepts a passport per OrgHelper.IsPassport, or 9 to 12 digits; for example,
			// "123456789" passes and "12345678" fails. The regex tests the untrimmed text, so
			// surrounding spaces fail the digit check.
			if(!OrgHelper.IsPassport(uteIpn.Text.Trim()) && !Regex.IsMatch(uteIpn.Text, @"^([0-9]{9,12})$"))
			{
				MsgBox.Show("Введіть номер платника ПДВ 9 - 12 цифр або серія та номер паспорта,якщо ви не є платником ПДВ - введіть 100000000000", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				uteIpn.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(uteAddress.Text.Trim()))
			{
				MsgBox.Show(string.Format(strError, lblAddress.Text.TrimEnd(':', ' ')), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				uteAddress.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(utePhone.Text.Trim()))
			{
				MsgBox.Show(string.Format(strError, lblPhone.Text.TrimEnd(':', ' ')), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				utePhone.Focus();
				return false;
			}
			if (Convert.ToDateTime(udteDateFrom.Value).Date > DateTime.Today.Date)
			{
				MsgBox.Show(this, string.Format("Поле \"{0}\" не може бути більше календарної дати", lblDateFrom.Text.TrimEnd(':', ' ')), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				udteDateFrom.Focus();
				return false;
			}
			return true;
		}

		private void utePhone_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace get through; MaxLength 10 caps the length.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}
		
		private void uceIPNPayer_CheckedChanged(object sender, EventArgs e)
		{
			if (_LockEvents)
			{
				return;
			}
			// Unchecking stores the typed number and puts NaklConstant.MOCK1 in its place;
			// checking again restores the stored number.
			if (!uceIPNPayer.Checked)
			{
				_PrevEnteredIPN = uteIpn.Text;
				uteIpn.Text = NaklConstant.MOCK1;
				return;
			}
			uteIpn.Text = _PrevEnteredIPN;
		}

		private void uteKS_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (orgHistoryBS.Current != null)
			{
				DataRowView current = (DataRowView)orgHistoryBS.Current;
				if (e.Button.Key == "show")
				{
					Dictionary<string, object> ksDict = FormZvitSpr.GetRecord(2275);
					// A pick is taken only when the returned dictionary has more than one entry;
					// its NUM value goes to both the row and the editor.
					if (ksDict.Count > 1)
					{
						current["KS"] = ksDict["NUM"];
						uteKS.Text = ksDict["NUM"].ToString();
					}
				}
				else
				{
					// Every key other than "show", which here is the "del" button, clears KS to
					// DBNull.
					current["KS"] = DBNull.Value;
					uteKS.Text = string.Empty;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each editor binds Value to an ORGHISTORY column (DATEFROM, INDTAXNUM, LONGNAME,
		/// FULLADDR, TEL, KS). ubOK and ubCancel set the DialogResult that FormClosing reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			EditorButton editorButton1 = new EditorButton("show");
			EditorButton editorButton2 = new EditorButton("del");
			this.orgDS = new OrgDS();
			this.orgHistoryBS = new BindingSource(this.components);
			this.udteDateFrom = new UltraDateTimeEditor();
			this.uteIpn = new UltraTextEditor();
			this.lblLongName = new UltraLabel();
			this.uteLongName = new UltraTextEditor();
			this.lblAddress = new UltraLabel();
			this.uteAddress = new UltraTextEditor();
			this.lblPhone = new UltraLabel();
			this.utePhone = new UltraTextEditor();
			this.lblDateFrom = new UltraLabel();
			this.ucStatus = new UltraCheckEditor();
			this.uceIPNPayer = new UltraCheckEditor();
			this.lbKs = new UltraLabel();
			this.uteKS = new UltraTextEditor();
			this.ubOK = new SimpleButton();
			this.ubCancel = new SimpleButton();
			((ISupportInitialize)(this.orgDS)).BeginInit();
			((ISupportInitialize)(this.orgHistoryBS)).BeginInit();
			((ISupportInitialize)(this.udteDateFrom)).BeginInit();
			((ISupportInitialize)(this.uteIpn)).BeginInit();
			((ISupportInitialize)(this.uteLongName)).BeginInit();
			((ISupportInitialize)(this.uteAddress)).BeginInit();
			((ISupportInitialize)(this.utePhone)).BeginInit();
			((ISupportInitialize)(this.ucStatus)).BeginInit();
			((ISupportInitialize)(this.uceIPNPayer)).BeginInit();
			((ISupportInitialize)(this.uteKS)).BeginInit();
			this.SuspendLayout();
			// 
			// orgDS
			// 
			this.orgDS.DataSetName = "OrgDS";
			this.orgDS.Locale = new System.Globalization.CultureInfo("uk-UA");
			this.orgDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// orgHistoryBS
			// 
			this.orgHistoryBS.DataMember = "ORGHISTORY";
			this.orgHistoryBS.DataSource = this.orgDS;
			// 
			// udteDateFrom
			// 
			this.udteDateFrom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.udteDateFrom.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "DATEFROM", true));
			this.udteDateFrom.FormatString = "dd.MM.yyyy";
			this.udteDateFrom.Location = new Point(135, 219);
			this.udteDateFrom.Name = "udteDateFrom";
			this.udteDateFrom.Size = new Size(137, 21);
			this.udteDateFrom.TabIndex = 0;
			// 
			// uteIpn
			// 
			appearance1.BackColor = Color.Cornsilk;
			this.uteIpn.Appearance = appearance1;
			this.uteIpn.BackColor = Color.Cornsilk;
			this.uteIpn.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "INDTAXNUM", true));
			this.uteIpn.Location = new Point(135, 141);
			this.uteIpn.MaxLength = 12;
			this.uteIpn.Name = "uteIpn";
			this.uteIpn.Size = new Size(515, 21);
			this.uteIpn.TabIndex = 5;
			// 
			// lblLongName
			// 
			this.lblLongName.AutoSize = true;
			this.lblLongName.Location = new Point(13, 41);
			this.lblLongName.Name = "lblLongName";
			this.lblLongName.Size = new Size(74, 14);
			this.lblLongName.TabIndex = 10;
			this.lblLongName.Text = "Повна назва:";
			// 
			// uteLongName
			// 
			appearance2.BackColor = Color.Cornsilk;
			this.uteLongName.Appearance = appearance2;
			this.uteLongName.BackColor = Color.Cornsilk;
			this.uteLongName.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "LONGNAME", true));
			this.uteLongName.Location = new Point(135, 38);
			this.uteLongName.MaxLength = 500;
			this.uteLongName.Multiline = true;
			this.uteLongName.Name = "uteLongName";
			this.uteLongName.Size = new Size(515, 41);
			this.uteLongName.TabIndex = 9;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new Point(13, 89);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new Size(46, 14);
			this.lblAddress.TabIndex = 14;
			this.lblAddress.Text = "Адреса:";
			// 
			// uteAddress
			// 
			appearance3.BackColor = Color.Cornsilk;
			this.uteAddress.Appearance = appearance3;
			this.uteAddress.BackColor = Color.Cornsilk;
			this.uteAddress.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "FULLADDR", true));
			this.uteAddress.Location = new Point(135, 86);
			this.uteAddress.MaxLength = 250;
			this.uteAddress.Multiline = true;
			this.uteAddress.Name = "uteAddress";
			this.uteAddress.Size = new Size(515, 48);
			this.uteAddress.TabIndex = 13;
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new Point(12, 197);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new Size(55, 14);
			this.lblPhone.TabIndex = 16;
			this.lblPhone.Text = "Телефон:";
			// 
			// utePhone
			// 
			this.utePhone.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			appearance4.BackColor = Color.Cornsilk;
			this.utePhone.Appearance = appearance4;
			this.utePhone.BackColor = Color.Cornsilk;
			this.utePhone.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "TEL", true));
			this.utePhone.Location = new Point(135, 193);
			this.utePhone.MaxLength = 10;
			this.utePhone.Name = "utePhone";
			this.utePhone.Size = new Size(137, 21);
			this.utePhone.TabIndex = 15;
			this.utePhone.KeyPress += new KeyPressEventHandler(this.utePhone_KeyPress);
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.AutoSize = true;
			this.lblDateFrom.Location = new Point(12, 224);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new Size(93, 14);
			this.lblDateFrom.TabIndex = 17;
			this.lblDateFrom.Text = "Дата початку дії:";
			// 
			// ucStatus
			// 
			this.ucStatus.Location = new Point(530, 12);
			this.ucStatus.Name = "ucStatus";
			this.ucStatus.Size = new Size(120, 20);
			this.ucStatus.TabIndex = 20;
			this.ucStatus.Text = "Дані актуальні";
			// 
			// uceIPNPayer
			// 
			this.uceIPNPayer.AutoSize = true;
			this.uceIPNPayer.Location = new Point(12, 144);
			this.uceIPNPayer.Name = "uceIPNPayer";
			this.uceIPNPayer.Size = new Size(93, 17);
			this.uceIPNPayer.TabIndex = 21;
			this.uceIPNPayer.Text = "Платник ПДВ";
			this.uceIPNPayer.CheckedChanged += new EventHandler(this.uceIPNPayer_CheckedChanged);
			// 
			// lbKs
			// 
			this.lbKs.AutoSize = true;
			this.lbKs.Location = new Point(12, 171);
			this.lbKs.Name = "lbKs";
			this.lbKs.Size = new Size(67, 14);
			this.lbKs.TabIndex = 22;
			this.lbKs.Text = "Код ознаки:";
			// 
			// uteKS
			// 
			editorButton1.Key = "show";
			editorButton1.Text = "...";
			editorButton2.Key = "del";
			editorButton2.Text = " X ";
			this.uteKS.ButtonsRight.Add(editorButton1);
			this.uteKS.ButtonsRight.Add(editorButton2);
			this.uteKS.DataBindings.Add(new Binding("Value", this.orgHistoryBS, "KS", true));
			this.uteKS.Location = new Point(135, 167);
			this.uteKS.Name = "uteKS";
			this.uteKS.ReadOnly = true;
			this.uteKS.Size = new Size(137, 21);
			this.uteKS.TabIndex = 23;
			this.uteKS.EditorButtonClick += new EditorButtonEventHandler(this.uteKS_EditorButtonClick);
			// 
			// ubOK
			// 
			this.ubOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ubOK.Appearance.Font = new Font("Segoe UI", 9F);
			this.ubOK.Appearance.Options.UseFont = true;
			this.ubOK.AutoWidthInLayoutControl = true;
			this.ubOK.DialogResult = DialogResult.OK;
			this.ubOK.Location = new Point(518, 224);
			this.ubOK.Margin = new Padding(2, 2, 2, 2);
			this.ubOK.Name = "ubOK";
			this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubOK.Size = new Size(64, 23);
			this.ubOK.TabIndex = 18;
			this.ubOK.Text = "OK";
			// 
			// ubCancel
			// 
			this.ubCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ubCancel.Appearance.Font = new Font("Segoe UI", 9F);
			this.ubCancel.Appearance.Options.UseFont = true;
			this.ubCancel.DialogResult = DialogResult.Cancel;
			this.ubCancel.Location = new Point(586, 224);
			this.ubCancel.Margin = new Padding(2, 2, 2, 2);
			this.ubCancel.Name = "ubCancel";
			this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubCancel.Size = new Size(64, 23);
			this.ubCancel.TabIndex = 19;
			this.ubCancel.Text = "Скасувати";
			// 
			// FormOrgHistoryRecEdit
			// 
			this.AcceptButton = this.ubOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(670, 271);
			this.Controls.Add(this.ubOK);
			this.Controls.Add(this.ubCancel);
			this.Controls.Add(this.uteKS);
			this.Controls.Add(this.lbKs);
			this.Controls.Add(this.uceIPNPayer);
			this.Controls.Add(this.ucStatus);
			this.Controls.Add(this.lblDateFrom);
			this.Controls.Add(this.lblPhone);
			this.Controls.Add(this.utePhone);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.uteAddress);
			this.Controls.Add(this.lblLongName);
			this.Controls.Add(this.uteLongName);
			this.Controls.Add(this.uteIpn);
			this.Controls.Add(this.udteDateFrom);
			this.Margin = new Padding(2, 2, 2, 2);
			this.Name = "FormOrgHistoryRecEdit";
			this.Text = "Редагування запису історії картки підприємства";
			((ISupportInitialize)(this.orgDS)).EndInit();
			((ISupportInitialize)(this.orgHistoryBS)).EndInit();
			((ISupportInitialize)(this.udteDateFrom)).EndInit();
			((ISupportInitialize)(this.uteIpn)).EndInit();
			((ISupportInitialize)(this.uteLongName)).EndInit();
			((ISupportInitialize)(this.uteAddress)).EndInit();
			((ISupportInitialize)(this.utePhone)).EndInit();
			((ISupportInitialize)(this.ucStatus)).EndInit();
			((ISupportInitialize)(this.uceIPNPayer)).EndInit();
			((ISupportInitialize)(this.uteKS)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
