/*
 * A dialog that lets the user pick a key-storage token and enter a new password for it. In the
 * normal mode it also takes the old password, which NewPwdOnly hides. Selecting a token in
 * FormSelectToken stores it in _Token and writes its description into edToken. Every edit to the
 * four editors re-runs the warning text and the OK-button check against that token's PIN limits.
 * After the dialog closes with OK, the caller reads Token, OldPwd and NewPwd.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
	public class FormTokenEnterNewPswd : FormZBase
	{
        /// <summary>
        /// Null until a token is chosen through the edToken button; it stays unchanged if the
        /// selector is cancelled or the device is refused.
        /// </summary>
        public UADonglesTokenInfo? Token => _Token;
		public string OldPwd => uTEdOldSkPwd.Text;
		public string NewPwd => uTEdSkPwd.Text;
		private UADonglesTokenInfo? _Token;

		private IContainer components;
		private Infragistics.Win.Misc.UltraPanel uPanelMiddle;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private UltraTextEditor uTEdSkPwd;
		private UltraTextEditor uTEdRepeatSkPwd;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraPanel uPanelTop;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private UltraTextEditor uTEdOldSkPwd;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private UltraTextEditor edToken;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private Infragistics.Win.Misc.UltraLabel lblTokenCaption;
		private Infragistics.Win.Misc.UltraLabel uLblAtToken;
		private Panel pnlAttantion;
		private Infragistics.Win.Misc.UltraLabel ulInfo;
		private Infragistics.Win.Misc.UltraLabel uLblAttantion;
		private SimpleButton bntOk;
		private SimpleButton btnCancel;

		/// <summary>
		/// The shared handler is attached after InitializeComponent, so the designer's own property
		/// sets don't trigger it. The final EnableOkBtn starts OK disabled because no token is
		/// selected yet.
		/// </summary>
		public FormTokenEnterNewPswd()
		{
			InitializeComponent();
			if (Globals.InteropMode != PrgInteropMode.Stand_Alone)
			{
				CustomControls.SetButtonsStyle(btnCancel);
			}
			VisibleShowPasswordBtn();
			ulInfo.Visible = false;
			uTEdOldSkPwd.TextChanged += uTEd_TextChanged;
			uTEdSkPwd.TextChanged += uTEd_TextChanged;
			uTEdRepeatSkPwd.TextChanged += uTEd_TextChanged;
			edToken.TextChanged += uTEd_TextChanged;
			EnableOkBtn();
		}

		private void edToken_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
            using (FormSelectToken formSelectToken = new FormSelectToken(FormSelectToken.Mode.ForEditPwdDigital))
            {
                if (formSelectToken.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // A null Selected makes the comparison false, so it falls to the else branch and
                // clears _Token and the label. A token using named keys is refused and the
                // previous selection is kept.
                if (formSelectToken.Selected?.UseNamedKeys() == true)
                {
                    MsgBox.Show("Зміна пароля не підтримується пристроєм!");
                }
                else
                {
                    _Token = formSelectToken.Selected;

                    SetCurTokenLabel();
                }
            }
		}

		/// <summary>
		/// Setting edToken.Text raises uTEd_TextChanged, which is what refreshes the warning and
		/// the OK state after a new token is picked.
		/// </summary>
		private void SetCurTokenLabel()
		{
			if (!_Token.HasValue)
			{
				edToken.Text = null;
			}
			else
			{
				edToken.Text = _Token.Value.TokenManufacturerID + " " + _Token.Value.TokenLabel + " " + _Token.Value.TokenSerialNumber;
				// When the 262144 bit of TokenFlags is set, the label is prefixed with the
				// resource text for a locked user PIN.
				if (((int)_Token.Value.TokenFlags & 262144) == 262144)
				{
					edToken.Text = "[" + ZvitInterface.Properties.Resources.TokenUserPinLocked + "] " + edToken.Text;
				}

				// An "avtor" slot caps all three editors at 8 characters; any other slot sets
				// MaxLength to 0, replacing the designer's 64.
				if (_Token.Value.SlotManufacturerID.ToLower() == "avtor")
				{
					uTEdOldSkPwd.MaxLength = 8;
					uTEdSkPwd.MaxLength = 8;
					uTEdRepeatSkPwd.MaxLength = 8;
				}
				else
				{
					uTEdOldSkPwd.MaxLength = 0;
					uTEdSkPwd.MaxLength = 0;
					uTEdRepeatSkPwd.MaxLength = 0;
				}
			}
		}

		private void EnableOkBtn()
		{
			// The new password must be at least 1 character long, and at most 8 on an "avtor"
			// token, as uLblAtToken says; other tokens are bound by their own MaxPinLen below.
			bool enabled = CheckNewPwdEquals()
			               && _Token.HasValue
			               && uTEdSkPwd.TextLength >= 1
			               && (uTEdSkPwd.TextLength <= 8 || _Token.Value.SlotManufacturerID.ToLower() != "avtor");

            // The token's own MinPinLen and MaxPinLen apply only in the normal change mode; after
            // NewPwdOnly hides uPanelTop, only the rule above applies.
            if (uPanelTop.Visible && _Token != null)
            {
                // Example: with MinPinLen 4 and MaxPinLen 16, a 3-character password keeps OK
                // disabled even when both entries match.
                if (uTEdSkPwd.TextLength < _Token.Value.MinPinLen || uTEdSkPwd.TextLength > _Token.Value.MaxPinLen)
                {
                    enabled = false;
                }
            }
			bntOk.Enabled = enabled;
		}

		/// <summary>
		/// The comparison is ordinal and case-sensitive; two empty fields count as not equal.
		/// </summary>
		private bool CheckNewPwdEquals()
		{
			if (!string.IsNullOrEmpty(uTEdSkPwd.Text) && uTEdSkPwd.Text.Equals(uTEdRepeatSkPwd.Text))
			{
				return true;
			}

			return false;
		}

		private void uTEd_TextChanged(object sender, EventArgs e)
		{
			ShowPanelAttantion();
			EnableOkBtn();
		}

		/// <summary>
		/// The checks run in priority order: no token, then mismatch, then too short, then too
		/// long. An empty new password shows no message. Example: with MinPinLen 6, "abc" typed
		/// twice shows TokenPwIsTooShort formatted with 6.
		/// </summary>
		private void ShowPanelAttantion()
		{
			string message = string.Empty;
			if (!_Token.HasValue)
			{
				message = EvreTix.Properties.Resources.TokenSelect;
			}
			else if (!string.IsNullOrEmpty(uTEdSkPwd.Text))
			{
				if (!CheckNewPwdEquals())
				{
					message = EvreTix.Properties.Resources.SecureSignPwdDiff;
				}
				else if (uTEdSkPwd.TextLength < _Token.Value.MinPinLen)
				{
					message = string.Format(EvreTix.Properties.Resources.TokenPwIsTooShort, _Token.Value.MinPinLen);
				}
				else if (uTEdSkPwd.TextLength > _Token.Value.MaxPinLen)
				{
					message = string.Format(EvreTix.Properties.Resources.TokenPwIsTooLong, _Token.Value.MaxPinLen);
				}
			}

			uLblAttantion.Text = message;
		}

		/// <summary>
		/// Call this before showing the dialog; hiding uPanelTop also turns off the
		/// MinPinLen/MaxPinLen check in EnableOkBtn.
		/// </summary>
		public void NewPwdOnly()
		{
			uPanelTop.Visible = false;
			ulInfo.Visible = true;
			Text = CertResource.TokenClear;
		}

		#region Показ пароля

		private void pBoxSkPwd_Click(object sender, EventArgs e)
		{
			// Toggles masking by the sender's Name: '\0' turns masking off, and '*' turns it back
			// on.
			switch ((sender as PictureBox).Name)
			{
				case "pBoxRepeatSkPwd":
					uTEdRepeatSkPwd.PasswordChar = uTEdRepeatSkPwd.PasswordChar != '\0' ? '\0' : '*';
					break;
				case "pBoxSkPwd":
					uTEdSkPwd.PasswordChar = uTEdSkPwd.PasswordChar != '\0' ? '\0' : '*';
					break;
				case "pBoxOldSkPwd":
					uTEdOldSkPwd.PasswordChar = uTEdOldSkPwd.PasswordChar != '\0' ? '\0' : '*';
					break;
			}
		}

		/// <summary>
		/// The reveal button on each password editor is shown only while that editor has text.
		/// </summary>
		private void uTEdPwd_TextChanged(object sender, EventArgs e)
		{
			VisibleShowPasswordBtn();
		}

		private void uTEdPwd_MouseUp(object sender, MouseEventArgs e)
		{
			UltraTextEditor editor = (UltraTextEditor) sender;

			ResetPasswordField(editor);
		}

		/// <summary>
		/// Unmasks only when the press falls inside the rightmost strip as wide as the first right
		/// button. With width 260 and button width 23, X=245 gives 15 and unmasks, while X=200
		/// gives 60 and does not. MouseUp masks the field again.
		/// </summary>
		private void uTEdPwd_MouseDown(object sender, MouseEventArgs e)
		{
			UltraTextEditor editor = (UltraTextEditor) sender;

			if (editor.Width - e.X < editor.ButtonsRight[0].WidthResolved)
			{
				editor.PasswordChar = '\0';
			}
		}

		/// <summary>
		/// Re-masks all three fields whenever the form is activated.
		/// </summary>
		private void FormTokenEnterNewPswd_Activated(object sender, EventArgs e)
		{
			ResetPasswordField();
		}

		/// <summary>
		/// Слелает символ поля на пароль вместо стандартного
		/// </summary>
		/// <param name="passwordField">Поле для установления ПаролиЧар</param>
		/// <remarks>
		/// Если параметр не указан, тогда устанавливаем для всех полей
		/// </remarks>
		private void ResetPasswordField(UltraTextEditor passwordField = null)
		{
			char passwordChar = '*';
			if (passwordField != null)
			{
				passwordField.PasswordChar = passwordChar;
			}
			else
			{
				uTEdRepeatSkPwd.PasswordChar = passwordChar;
				uTEdSkPwd.PasswordChar = passwordChar;
				uTEdOldSkPwd.PasswordChar = passwordChar;
			}
		}

		private void VisibleShowPasswordBtn()
		{
			uTEdRepeatSkPwd.ButtonsRight[0].Visible = uTEdRepeatSkPwd.Text.Length > 0;
			uTEdSkPwd.ButtonsRight[0].Visible = uTEdSkPwd.Text.Length > 0;
			uTEdOldSkPwd.ButtonsRight[0].Visible = uTEdOldSkPwd.Text.Length > 0;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each password editor gets exactly one right button, which ButtonsRight[0] refers to in
		/// the reveal logic. edToken's button opens the token selector, and OK and Cancel close the
		/// dialog through their DialogResult values.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearanceAtToken = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceAttantion = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceSkPwd = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton buttonSkPwd = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearanceSkPwdButton = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceRepeatSkPwd = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton buttonRepeatSkPwd = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearanceRepeatSkPwdButton = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceOldSkPwd = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton buttonOldSkPwd = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearanceOldSkPwdButton = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceToken = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton buttonToken = new Infragistics.Win.UltraWinEditors.EditorButton();
			uPanelMiddle = new Infragistics.Win.Misc.UltraPanel();
			ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			uLblAtToken = new Infragistics.Win.Misc.UltraLabel();
			pnlAttantion = new Panel();
			ulInfo = new Infragistics.Win.Misc.UltraLabel();
			uLblAttantion = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			uTEdSkPwd = new UltraTextEditor();
			uTEdRepeatSkPwd = new UltraTextEditor();
			ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			uPanelTop = new Infragistics.Win.Misc.UltraPanel();
			ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			uTEdOldSkPwd = new UltraTextEditor();
			edToken = new UltraTextEditor();
			ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			lblTokenCaption = new Infragistics.Win.Misc.UltraLabel();
			bntOk = new SimpleButton();
			btnCancel = new SimpleButton();
			uPanelMiddle.ClientArea.SuspendLayout();
			uPanelMiddle.SuspendLayout();
			((ISupportInitialize)ultraGroupBox1).BeginInit();
			ultraGroupBox1.SuspendLayout();
			pnlAttantion.SuspendLayout();
			((ISupportInitialize)uTEdSkPwd).BeginInit();
			((ISupportInitialize)uTEdRepeatSkPwd).BeginInit();
			uPanelTop.ClientArea.SuspendLayout();
			uPanelTop.SuspendLayout();
			((ISupportInitialize)uTEdOldSkPwd).BeginInit();
			((ISupportInitialize)edToken).BeginInit();
			ultraPanel1.ClientArea.SuspendLayout();
			ultraPanel1.SuspendLayout();
			ultraPanel2.ClientArea.SuspendLayout();
			ultraPanel2.SuspendLayout();
			SuspendLayout();
			// 
			// uPanelMiddle
			// 
			uPanelMiddle.ClientArea.Controls.Add(ultraGroupBox1);
			uPanelMiddle.Dock = DockStyle.Fill;
			uPanelMiddle.Location = new Point(0, 101);
			uPanelMiddle.Name = "uPanelMiddle";
			uPanelMiddle.Size = new Size(464, 172);
			uPanelMiddle.TabIndex = 13;
			// 
			// ultraGroupBox1
			// 
			ultraGroupBox1.Controls.Add(uLblAtToken);
			ultraGroupBox1.Controls.Add(pnlAttantion);
			ultraGroupBox1.Controls.Add(ultraLabel3);
			ultraGroupBox1.Controls.Add(ultraLabel1);
			ultraGroupBox1.Controls.Add(uTEdSkPwd);
			ultraGroupBox1.Controls.Add(uTEdRepeatSkPwd);
			ultraGroupBox1.Controls.Add(ultraLabel2);
			ultraGroupBox1.Dock = DockStyle.Fill;
			ultraGroupBox1.Location = new Point(0, 0);
			ultraGroupBox1.Name = "ultraGroupBox1";
			ultraGroupBox1.Size = new Size(464, 172);
			ultraGroupBox1.TabIndex = 7;
			// 
			// uLblAtToken
			// 
			appearanceAtToken.ForeColor = Color.Red;
			uLblAtToken.Appearance = appearanceAtToken;
			uLblAtToken.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			uLblAtToken.Location = new Point(14, 80);
			uLblAtToken.Name = "uLblAtToken";
			uLblAtToken.Size = new Size(439, 33);
			uLblAtToken.TabIndex = 18;
			uLblAtToken.Text = "Зверніть увагу: максимальна довжина пароля для токенів Автор - 8 символів.";
			// 
			// pnlAttantion
			// 
			pnlAttantion.Controls.Add(ulInfo);
			pnlAttantion.Controls.Add(uLblAttantion);
			pnlAttantion.Dock = DockStyle.Bottom;
			pnlAttantion.Location = new Point(3, 120);
			pnlAttantion.Name = "pnlAttantion";
			pnlAttantion.Padding = new Padding(10, 0, 10, 0);
			pnlAttantion.Size = new Size(458, 49);
			pnlAttantion.TabIndex = 16;
			// 
			// ulInfo
			// 
			ulInfo.Location = new Point(11, 0);
			ulInfo.Name = "ulInfo";
			ulInfo.Size = new Size(432, 35);
			ulInfo.TabIndex = 17;
			ulInfo.Text = "Вся інформація буде видалена з захищеного носія та згенеровано новий пароль для його подальшого використання";
			// 
			// uLblAttantion
			// 
			appearanceAttantion.ForeColor = Color.Red;
			uLblAttantion.Appearance = appearanceAttantion;
			uLblAttantion.Dock = DockStyle.Fill;
			uLblAttantion.Location = new Point(10, 0);
			uLblAttantion.Name = "uLblAttantion";
			uLblAttantion.Size = new Size(438, 49);
			uLblAttantion.TabIndex = 11;
			// 
			// ultraLabel3
			// 
			ultraLabel3.AutoSize = true;
			ultraLabel3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
			ultraLabel3.Location = new Point(14, 5);
			ultraLabel3.Name = "ultraLabel3";
			ultraLabel3.Size = new Size(209, 16);
			ultraLabel3.TabIndex = 8;
			ultraLabel3.Text = "Увага! Запам'ятайте цей пароль!!!";
			// 
			// ultraLabel1
			// 
			ultraLabel1.AutoSize = true;
			ultraLabel1.Location = new Point(14, 30);
			ultraLabel1.Name = "ultraLabel1";
			ultraLabel1.Size = new Size(122, 14);
			ultraLabel1.TabIndex = 5;
			ultraLabel1.Text = "Введіть новий пароль:";
			// 
			// uTEdSkPwd
			// 
			uTEdSkPwd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			appearanceSkPwd.BackColor = Color.Cornsilk;
			uTEdSkPwd.Appearance = appearanceSkPwd;
			uTEdSkPwd.BackColor = Color.Cornsilk;
			uTEdSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearanceSkPwdButton.BackColor = Color.Transparent;
			appearanceSkPwdButton.BorderColor = Color.Transparent;
			appearanceSkPwdButton.Image = EvreTix.Properties.Resources.ShowPass;
			appearanceSkPwdButton.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearanceSkPwdButton.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			buttonSkPwd.Appearance = appearanceSkPwdButton;
			buttonSkPwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			buttonSkPwd.Width = 23;
			uTEdSkPwd.ButtonsRight.Add(buttonSkPwd);
			uTEdSkPwd.Location = new Point(193, 27);
			uTEdSkPwd.MaxLength = 64;
			uTEdSkPwd.Name = "uTEdSkPwd";
			uTEdSkPwd.PasswordChar = '*';
			uTEdSkPwd.Size = new Size(260, 19);
			uTEdSkPwd.TabIndex = 0;
			uTEdSkPwd.TextChanged += uTEdPwd_TextChanged;
			uTEdSkPwd.MouseDown += uTEdPwd_MouseDown;
			uTEdSkPwd.MouseUp += uTEdPwd_MouseUp;
			// 
			// uTEdRepeatSkPwd
			// 
			uTEdRepeatSkPwd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			appearanceRepeatSkPwd.BackColor = Color.Cornsilk;
			uTEdRepeatSkPwd.Appearance = appearanceRepeatSkPwd;
			uTEdRepeatSkPwd.BackColor = Color.Cornsilk;
			uTEdRepeatSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearanceRepeatSkPwdButton.BackColor = Color.Transparent;
			appearanceRepeatSkPwdButton.BorderColor = Color.Transparent;
			appearanceRepeatSkPwdButton.Image = EvreTix.Properties.Resources.ShowPass;
			appearanceRepeatSkPwdButton.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearanceRepeatSkPwdButton.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			buttonRepeatSkPwd.Appearance = appearanceRepeatSkPwdButton;
			buttonRepeatSkPwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			buttonRepeatSkPwd.Width = 23;
			uTEdRepeatSkPwd.ButtonsRight.Add(buttonRepeatSkPwd);
			uTEdRepeatSkPwd.Location = new Point(193, 55);
			uTEdRepeatSkPwd.MaxLength = 64;
			uTEdRepeatSkPwd.Name = "uTEdRepeatSkPwd";
			uTEdRepeatSkPwd.PasswordChar = '*';
			uTEdRepeatSkPwd.Size = new Size(260, 19);
			uTEdRepeatSkPwd.TabIndex = 1;
			uTEdRepeatSkPwd.TextChanged += uTEdPwd_TextChanged;
			uTEdRepeatSkPwd.MouseDown += uTEdPwd_MouseDown;
			uTEdRepeatSkPwd.MouseUp += uTEdPwd_MouseUp;
			// 
			// ultraLabel2
			// 
			ultraLabel2.AutoSize = true;
			ultraLabel2.Location = new Point(14, 55);
			ultraLabel2.Name = "ultraLabel2";
			ultraLabel2.Size = new Size(125, 14);
			ultraLabel2.TabIndex = 6;
			ultraLabel2.Text = "Повтор нового пароля:";
			// 
			// uPanelTop
			// 
			uPanelTop.ClientArea.Controls.Add(ultraLabel4);
			uPanelTop.ClientArea.Controls.Add(uTEdOldSkPwd);
			uPanelTop.Dock = DockStyle.Top;
			uPanelTop.Location = new Point(0, 62);
			uPanelTop.Name = "uPanelTop";
			uPanelTop.Size = new Size(464, 39);
			uPanelTop.TabIndex = 12;
			// 
			// ultraLabel4
			// 
			ultraLabel4.AutoSize = true;
			ultraLabel4.Location = new Point(14, 11);
			ultraLabel4.Name = "ultraLabel4";
			ultraLabel4.Size = new Size(127, 14);
			ultraLabel4.TabIndex = 10;
			ultraLabel4.Text = "Введіть старий пароль:";
			// 
			// uTEdOldSkPwd
			// 
			uTEdOldSkPwd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			appearanceOldSkPwd.BackColor = Color.Cornsilk;
			uTEdOldSkPwd.Appearance = appearanceOldSkPwd;
			uTEdOldSkPwd.BackColor = Color.Cornsilk;
			uTEdOldSkPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearanceOldSkPwdButton.BackColor = Color.Transparent;
			appearanceOldSkPwdButton.BorderColor = Color.Transparent;
			appearanceOldSkPwdButton.Image = EvreTix.Properties.Resources.ShowPass;
			appearanceOldSkPwdButton.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearanceOldSkPwdButton.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			buttonOldSkPwd.Appearance = appearanceOldSkPwdButton;
			buttonOldSkPwd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			buttonOldSkPwd.Width = 23;
			uTEdOldSkPwd.ButtonsRight.Add(buttonOldSkPwd);
			uTEdOldSkPwd.Location = new Point(193, 8);
			uTEdOldSkPwd.MaxLength = 64;
			uTEdOldSkPwd.Name = "uTEdOldSkPwd";
			uTEdOldSkPwd.PasswordChar = '*';
			uTEdOldSkPwd.Size = new Size(260, 19);
			uTEdOldSkPwd.TabIndex = 0;
			uTEdOldSkPwd.TextChanged += uTEdPwd_TextChanged;
			uTEdOldSkPwd.MouseDown += uTEdPwd_MouseDown;
			uTEdOldSkPwd.MouseUp += uTEdPwd_MouseUp;
			// 
			// edToken
			// 
			edToken.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			appearanceToken.BackColor = Color.White;
			edToken.Appearance = appearanceToken;
			edToken.BackColor = Color.White;
			edToken.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			buttonToken.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			buttonToken.Text = "...";
			edToken.ButtonsRight.Add(buttonToken);
			edToken.Location = new Point(14, 32);
			edToken.MaxLength = 64;
			edToken.Name = "edToken";
			edToken.Size = new Size(432, 19);
			edToken.TabIndex = 12;
			edToken.EditorButtonClick += edToken_EditorButtonClick;
			// 
			// ultraPanel1
			// 
			ultraPanel1.ClientArea.Controls.Add(bntOk);
			ultraPanel1.ClientArea.Controls.Add(btnCancel);
			ultraPanel1.Dock = DockStyle.Bottom;
			ultraPanel1.Location = new Point(0, 273);
			ultraPanel1.Name = "ultraPanel1";
			ultraPanel1.Size = new Size(464, 35);
			ultraPanel1.TabIndex = 14;
			// 
			// ultraPanel2
			// 
			ultraPanel2.ClientArea.Controls.Add(lblTokenCaption);
			ultraPanel2.ClientArea.Controls.Add(edToken);
			ultraPanel2.Dock = DockStyle.Top;
			ultraPanel2.Location = new Point(0, 0);
			ultraPanel2.Name = "ultraPanel2";
			ultraPanel2.Size = new Size(464, 62);
			ultraPanel2.TabIndex = 15;
			// 
			// lblTokenCaption
			// 
			lblTokenCaption.AutoSize = true;
			lblTokenCaption.Location = new Point(14, 12);
			lblTokenCaption.Name = "lblTokenCaption";
			lblTokenCaption.Size = new Size(238, 14);
			lblTokenCaption.TabIndex = 13;
			lblTokenCaption.Text = "Пристрій для збереження секретних ключів:";
			// 
			// bntOk
			// 
			bntOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bntOk.Appearance.Font = new Font("Segoe UI", 9F);
			bntOk.Appearance.Options.UseFont = true;
			bntOk.AutoWidthInLayoutControl = true;
			bntOk.DialogResult = DialogResult.OK;
			bntOk.Location = new Point(290, 3);
			bntOk.Name = "bntOk";
			bntOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			bntOk.Size = new Size(75, 23);
			bntOk.TabIndex = 13;
			bntOk.Text = "ОК";
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Appearance.Font = new Font("Segoe UI", 9F);
			btnCancel.Appearance.Options.UseFont = true;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(378, 3);
			btnCancel.Name = "btnCancel";
			btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 12;
			btnCancel.Text = "Скасувати";
			// 
			// FormTokenEnterNewPswd
			// 
			AcceptButton = bntOk;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(464, 308);
			Controls.Add(uPanelMiddle);
			Controls.Add(uPanelTop);
			Controls.Add(ultraPanel2);
			Controls.Add(ultraPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(470, 301);
			Name = "FormTokenEnterNewPswd";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Зміна пароля";
			Activated += FormTokenEnterNewPswd_Activated;
			uPanelMiddle.ClientArea.ResumeLayout(false);
			uPanelMiddle.ResumeLayout(false);
			((ISupportInitialize)ultraGroupBox1).EndInit();
			ultraGroupBox1.ResumeLayout(false);
			ultraGroupBox1.PerformLayout();
			pnlAttantion.ResumeLayout(false);
			((ISupportInitialize)uTEdSkPwd).EndInit();
			((ISupportInitialize)uTEdRepeatSkPwd).EndInit();
			uPanelTop.ClientArea.ResumeLayout(false);
			uPanelTop.ClientArea.PerformLayout();
			uPanelTop.ResumeLayout(false);
			((ISupportInitialize)uTEdOldSkPwd).EndInit();
			((ISupportInitialize)edToken).EndInit();
			ultraPanel1.ClientArea.ResumeLayout(false);
			ultraPanel1.ResumeLayout(false);
			ultraPanel2.ClientArea.ResumeLayout(false);
			ultraPanel2.ClientArea.PerformLayout();
			ultraPanel2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
