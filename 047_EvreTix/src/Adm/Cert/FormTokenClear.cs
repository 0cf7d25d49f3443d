/*
 * Dialog that lets the user pick a security device and enter the new passwords used to fully clear
 * it. It adapts its labels and an optional administrator or unblock-code section to the device
 * type, and checks the input as it is typed. The OK button is enabled only when the passwords fit
 * the device's limits. Every editor's TextChanged runs Ed_TextChanged, which refreshes the warning
 * label, the OK button and the reveal-password buttons. Choosing a device runs SetCurTokenLabel,
 * ShowAdmin and EnableOkBtn in that order. After the dialog closes, the caller reads Token,
 * AdminPwd and UserPwd; the form itself performs no device operation.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
  public class FormTokenClear : FormZBase
  {
    /// <summary>
    /// The selected device; it stays null until a device is accepted, and every validation path
    /// first tests HasValue.
    /// </summary>
    private UADonglesTokenInfo? _Token;
    /// <summary>
    /// Height of the admin group box, recorded in the Shown handler; it stays zero until then, so
    /// ShowAdmin resizes the window by zero if it runs earlier.
    /// </summary>
    private int _AdminHeight;
    private IContainer components;
    private UltraLabel lblTokenCaption;
    private UltraTextEditor edToken;
    private Panel panel1;
    private UltraLabel ultraLabelWarning;
    private UltraGroupBox gbAdmin;
    private UltraLabel uLblAdmin;
    private UltraLabel uLblAdminPwd;
    private UltraTextEditor edNewAdmin;
    private UltraTextEditor edRepeatNewAdmin;
    private UltraLabel uLblAdminPwdRep;
    private UltraLabel ulInfo;
    private UltraGroupBox ultraGroupBox2;
    private UltraLabel ultraLabelOp;
    private UltraLabel ultraLabelOpPwd;
    private UltraTextEditor edNewUser;
    private UltraTextEditor edRepeatNewUser;
    private UltraLabel ultraLabelOpPwdRep;
    private UltraPanel ultraPanel1;
    private SimpleButton btnCancel;
    private SimpleButton bntOk;
    private UltraLabel uLblAttantion;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private UltraLabel uLblAtToken;

    /// <summary>
    /// Read by the caller after DialogResult.OK to learn which device was chosen.
    /// </summary>
    public UADonglesTokenInfo? Token => this._Token;

    /// <summary>
    /// The raw text of the new admin or unblock-code editor, which is empty when that section was
    /// hidden, because ShowAdmin clears it.
    /// </summary>
    public string AdminPwd => ((Control) this.edNewAdmin).Text;

    public string UserPwd => ((Control) this.edNewUser).Text;

    /// <summary>
    /// With no device yet, EnableOkBtn leaves OK disabled; the cancel-button styling is skipped in
    /// SDI interop mode.
    /// </summary>
    public FormTokenClear()
    {
      this.InitializeComponent();
      this.EnableOkBtn();
      if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.SDI)
        return;
      Common.UI.CustomControls.SetButtonsStyle(this.btnCancel);
    }

    /// <summary>
    /// A preset device is adopted only when it does not use named keys, and its "..." picker button
    /// is then removed so it cannot be swapped. Otherwise _Token stays null and the user must pick
    /// a device.
    /// </summary>
    public FormTokenClear(UADonglesTokenInfo token)
      : this()
    {
      if (!token.UseNamedKeys())
      {
        this._Token = new UADonglesTokenInfo?(token);
        ((EditorButtonControlBase) this.edToken).ButtonsRight.Clear();
        this.SetCurTokenLabel();
        this.ShowAdmin();
        this.EnableOkBtn();
      }
      // This check runs whether or not the device was adopted: for the manufacturer ID compared
      // here (lowercased), all four password editors are capped at 8 characters instead of the
      // designer's 64.
      if (!(token.SlotManufacturerID.ToLower() == "avtor"))
        return;
      ((TextEditorControlBase) this.edNewAdmin).MaxLength = 8;
      ((TextEditorControlBase) this.edRepeatNewAdmin).MaxLength = 8;
      ((TextEditorControlBase) this.edNewUser).MaxLength = 8;
      ((TextEditorControlBase) this.edRepeatNewUser).MaxLength = 8;
    }

    /// <summary>
    /// Shows manufacturer, label and serial number, separated by spaces, or clears the text when
    /// there is no device. Setting Text also raises Ed_TextChanged on edToken.
    /// </summary>
    private void SetCurTokenLabel()
    {
      if (!this._Token.HasValue)
      {
        ((Control) this.edToken).Text = (string) null;
      }
      else
      {
        ((Control) this.edToken).Text = this._Token.Value.TokenManufacturerID + " " + this._Token.Value.TokenLabel + " " + this._Token.Value.TokenSerialNumber;
        // Only when this flag bit is set in TokenFlags is the text prefixed with the bracketed
        // TokenUserPinLocked resource string.
        if ((this._Token.Value.TokenFlags & 262144U) != 262144U)
          return;
        ((Control) this.edToken).Text = "[" + ZvitInterface.Properties.Resources.TokenUserPinLocked + "] " + ((Control) this.edToken).Text;
      }
    }

    /// <summary>
    /// Sets the captions for the device type and decides whether the admin section is shown. When
    /// visibility changes, it collapses or restores that table row and adjusts the window height by
    /// _AdminHeight.
    /// </summary>
    private void ShowAdmin()
    {
      bool showAdmin = false;
      // The value -1 stands for "no device" and falls into the default case.
      DongleType dongleType = (DongleType) (-1);
      if (this._Token.HasValue)
        dongleType = UniCryptWrapper.Dongles_GetType(this._Token.Value);
      switch (dongleType)
      {
        case DongleType.Drfu:
          ((Control) this.ulInfo).Text = "Після натискання кнопки ОК вся інформація буде видалена з захищеного носія";
          ((Control) this.ultraLabelOpPwd).Text = "Введіть пароль:";
          ((Control) this.ultraLabelOpPwdRep).Text = "Повтор пароля:";
          ((Control) this.ultraLabelOp).Visible = false;
          ((Control) this.ultraLabelWarning).Text = "Для продовження вкажіть пароль носія";
          break;
        case DongleType.JaCart:
          ((Control) this.ulInfo).Text = "Після натискання кнопки ОК вся інформація буде видалена з захищеного носія";
          ((Control) this.ultraLabelOpPwd).Text = "Введіть пароль:";
          ((Control) this.ultraLabelOpPwdRep).Text = "Повтор пароля:";
          ((Control) this.ultraLabelOp).Visible = true;
          ((Control) this.ultraLabelWarning).Text = "Для продовження вкажіть пароль носія";
          break;
        case DongleType.Skb:
          ((Control) this.ulInfo).Text = "Вся інформація буде видалена з захищеного носія та встановлено новий пароль для його подальшого використання";
          ((Control) this.ultraLabelOpPwd).Text = "Введіть новий пароль:";
          ((Control) this.ultraLabelOpPwdRep).Text = "Повтор нового пароля:";
          ((Control) this.ultraLabelOp).Visible = true;
          ((Control) this.ultraLabelOp).Text = "Пароль захищеного носія";
          ((Control) this.ultraLabelWarning).Text = "Увага! Запам'ятайте цей пароль";
          ((Control) this.uLblAdmin).Text = "Код розблокування";
          ((Control) this.uLblAdminPwd).Text = "Введіть новий код:";
          ((Control) this.uLblAdminPwdRep).Text = "Повтор нового коду:";
          ((TextEditorControlBase) this.edNewAdmin).Appearance.Reset();
          ((TextEditorControlBase) this.edRepeatNewAdmin).Appearance.Reset();
          break;
        default:
          ((Control) this.ulInfo).Text = "Вся інформація буде видалена з захищеного носія та встановлено новий пароль для його подальшого використання";
          ((Control) this.ultraLabelOpPwd).Text = "Введіть новий пароль:";
          ((Control) this.ultraLabelOpPwdRep).Text = "Повтор нового пароля:";
          ((Control) this.ultraLabelOp).Visible = false;
          ((Control) this.ultraLabelWarning).Text = "Увага! Запам'ятайте цей пароль";
          break;
      }
      // Skb and JaCart always get the admin section; any other type gets it only if the device
      // uses named keys.
      if (dongleType == DongleType.Skb || dongleType == DongleType.JaCart)
      {
        showAdmin = true;
      }
      else
      {
        UADonglesTokenInfo? token = this._Token;
        showAdmin = token.HasValue && token.GetValueOrDefault().UseNamedKeys();
      }
      // Nothing is resized when visibility is unchanged, so repeated calls do not keep growing or
      // shrinking the window.
      if (((Control) this.gbAdmin).Visible == showAdmin)
        return;
      // Hiding the section clears both admin editors, so a stale value cannot reach AdminPwd. It
      // also fixes the row at height 0, because an invisible control alone does not collapse its
      // row.
      int row = this.tableLayoutPanel1.GetRow((Control) this.gbAdmin);
      if (!showAdmin)
      {
        ((TextEditorControlBase) this.edNewAdmin).Clear();
        ((TextEditorControlBase) this.edRepeatNewAdmin).Clear();
        ((Control) this).Height = ((Control) this).Height - this._AdminHeight;
        this.tableLayoutPanel1.RowStyles[row].SizeType = SizeType.Absolute;
        this.tableLayoutPanel1.RowStyles[row].Height = 0.0f;
      }
      else
      {
        // The row goes back to AutoSize so it takes the group box's height again.
        this.tableLayoutPanel1.RowStyles[row].SizeType = SizeType.AutoSize;
        ((Control) this).Height = ((Control) this).Height + this._AdminHeight;
      }
      ((Control) this.gbAdmin).Visible = showAdmin;
    }

    /// <summary>
    /// OK requires a device, consistent confirmations, and a user password whose length lies
    /// between MinPinLen and MaxPinLen inclusive. For example, with limits 6 and 10, a 5-character
    /// password keeps OK disabled. An empty user password passes only when MinPinLen is 0.
    /// </summary>
    private void EnableOkBtn()
    {
      bool enabled;
      if (!this._Token.HasValue)
      {
        enabled = false;
      }
      else
      {
        string errMsg;
        bool valid = this.CheckNewPwdEquals(UniCryptWrapper.Dongles_GetType(this._Token.Value), out errMsg);
        if (valid)
          valid = ((TextEditorControlBase) this.edNewUser).TextLength >= (int) this._Token.Value.MinPinLen && ((TextEditorControlBase) this.edNewUser).TextLength <= (int) this._Token.Value.MaxPinLen;
        if (valid && ((Control) this.gbAdmin).Visible)
        {
          // For Skb, the unblock code may be empty or 4 to 8 characters long. Other types with a
          // visible admin section require a length within the device's PIN limits.
          if (UniCryptWrapper.Dongles_GetType(this._Token.Value) == DongleType.Skb)
            valid = string.IsNullOrEmpty(((Control) this.edNewAdmin).Text) || ((TextEditorControlBase) this.edNewAdmin).TextLength >= 4 && ((TextEditorControlBase) this.edNewAdmin).TextLength <= 8;
          else
            valid = ((TextEditorControlBase) this.edNewAdmin).TextLength >= (int) this._Token.Value.MinPinLen && ((TextEditorControlBase) this.edNewAdmin).TextLength <= (int) this._Token.Value.MaxPinLen;
        }
        enabled = valid;
      }
      ((Control) this.bntOk).Enabled = enabled;
    }

    /// <summary>
    /// Checks are made in order, and the first failure sets errMsg. A confirmation is compared only
    /// when its first field is non-empty. string.Compare here is case-sensitive and uses the
    /// current culture.
    /// </summary>
    private bool CheckNewPwdEquals(DongleType tt, out string errMsg)
    {
      errMsg = string.Empty;
      if (((Control) this.gbAdmin).Visible && !string.IsNullOrEmpty(((Control) this.edNewAdmin).Text) && string.Compare(((Control) this.edNewAdmin).Text, ((Control) this.edRepeatNewAdmin).Text) != 0)
      {
        errMsg = "Некоректне підтвердження " + (tt == DongleType.Skb ? "коду" : "пароля");
        return false;
      }
      if (!string.IsNullOrEmpty(((Control) this.edNewUser).Text) && string.Compare(((Control) this.edNewUser).Text, ((Control) this.edRepeatNewUser).Text) != 0)
      {
        errMsg = "Некоректне підтвердження пароля";
        return false;
      }
      // For JaCart and Skb, the admin or unblock value must differ from the user password when
      // both are filled in.
      if (this._Token.HasValue && (tt == DongleType.JaCart || tt == DongleType.Skb) && !string.IsNullOrEmpty(((Control) this.edNewAdmin).Text) && (!string.IsNullOrEmpty(((Control) this.edNewUser).Text) && string.Compare(((Control) this.edNewAdmin).Text, ((Control) this.edNewUser).Text) == 0))
      {
        errMsg = tt == DongleType.Skb ? "Код розблокування не повинен дорівнювати паролю." : "Пароль адміністратора не повинен дорівнювати паролю оператора.";
        return false;
      }
      return true;
    }

    /// <summary>
    /// Builds the single red warning text, taking the first applicable message in this order: no
    /// device, confirmation error, admin or unblock-code length, user password length. An empty
    /// string clears the label.
    /// </summary>
    private void ShowPanelAttantion()
    {
      string message = string.Empty;
      DongleType dongleType = this._Token.HasValue ? UniCryptWrapper.Dongles_GetType(this._Token.Value) : (DongleType) (-1);
      if (!this._Token.HasValue)
      {
        message = Resources.TokenSelect;
      }
      else
      {
        string errMsg;
        if (!this.CheckNewPwdEquals(dongleType, out errMsg))
          message = errMsg;
      }
      if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(((Control) this.edNewAdmin).Text))
      {
        if (dongleType == DongleType.JaCart)
        {
          if (((TextEditorControlBase) this.edNewAdmin).TextLength < (int) this._Token.Value.MinPinLen)
            message = string.Format(Resources.TokenPwIsTooShort, (object) this._Token.Value.MinPinLen);
          else if (((TextEditorControlBase) this.edNewAdmin).TextLength > (int) this._Token.Value.MaxPinLen)
            message = string.Format(Resources.TokenPwIsTooLong, (object) this._Token.Value.MaxPinLen);
        }
        else if (dongleType == DongleType.Skb)
        {
          if (((TextEditorControlBase) this.edNewAdmin).TextLength < 4)
            message = string.Format(Resources.TokenUCodeIsTooShort, (object) 4);
          else if (((TextEditorControlBase) this.edNewAdmin).TextLength > 8)
            message = string.Format(Resources.TokenUCodeIsTooLong, (object) 8);
          // The pattern matches any single ASCII letter or digit, so the code is rejected only
          // when it contains none at all.
          System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]");
          if (string.IsNullOrEmpty(message) && regex.Matches(((Control) this.edNewAdmin).Text).Count == 0)
            message = "Некоректний код розблокування";
        }
      }
      if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(((Control) this.edNewUser).Text))
      {
        if (((TextEditorControlBase) this.edNewUser).TextLength < (int) this._Token.Value.MinPinLen)
          message = string.Format(Resources.TokenPwIsTooShort, (object) this._Token.Value.MinPinLen);
        else if (((TextEditorControlBase) this.edNewUser).TextLength > (int) this._Token.Value.MaxPinLen)
          message = string.Format(Resources.TokenPwIsTooLong, (object) this._Token.Value.MaxPinLen);
      }
      ((Control) this.uLblAttantion).Text = message;
    }

    /// <summary>
    /// Opens the device picker. A device that uses named keys is refused with a "full clearing not
    /// supported" message and leaves _Token unchanged. Any other selection replaces it and
    /// refreshes the label, the admin section and OK.
    /// </summary>
    private void edToken_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (FormSelectToken formSelectToken = new FormSelectToken(FormSelectToken.Mode.OnePassword))
      {
        if (((XtraForm) formSelectToken).ShowDialog((IWin32Window) this) != DialogResult.OK)
          return;
        UADonglesTokenInfo? selected = formSelectToken.Selected;
        if (selected.HasValue && selected.GetValueOrDefault().UseNamedKeys())
        {
          MsgBox.Show("Цілковита очистка для цього пристрою не підтримується!");
        }
        else
        {
          this._Token = formSelectToken.Selected;
          this.SetCurTokenLabel();
          this.ShowAdmin();
          this.EnableOkBtn();
        }
      }
    }

    /// <summary>
    /// This handler is shared by edToken and all four password editors, so the state is recomputed
    /// after any edit.
    /// </summary>
    private void Ed_TextChanged(object sender, EventArgs e)
    {
      this.ShowPanelAttantion();
      this.EnableOkBtn();
      this.VisibleShowPasswordBtn();
    }

    /// <summary>
    /// The admin box height is read here, while it still has its designer size. ShowAdmin then runs
    /// with a real height to subtract or add.
    /// </summary>
    private void FormTokenClear_Shown(object sender, EventArgs e)
    {
      this._AdminHeight = ((Control) this.gbAdmin).Height;
      this.ShowAdmin();
    }

    /// <summary>
    /// Masks all four password editors again, for example when focus returns while a field was
    /// still revealed.
    /// </summary>
    private void FormTokenClear_Activated(object sender, EventArgs e) => this.ResetPasswordField((UltraTextEditor) null);

    private void ed_MouseDown(object sender, MouseEventArgs e)
    {
      UltraTextEditor ed = (UltraTextEditor) sender;
      // The press counts as hitting the reveal button only when it lands within the button's width
      // of the right edge. With a width of 260 and a button of 23, X = 240 gives 20 < 23 and
      // reveals the text, while X = 200 does nothing.
      if (((Control) ed).Width - e.X >= ((EditorButtonControlBase) ed).ButtonsRight[0].WidthResolved)
        return;
      // A PasswordChar of '\0' makes the editor show plain text until the mouse is released.
      ed.PasswordChar = char.MinValue;
    }

    private void ed_MouseUp(object sender, MouseEventArgs e)
    {
      UltraTextEditor passwordFiled = (UltraTextEditor) sender;
      this.ResetPasswordField(passwordFiled);
    }

    /// <summary>
    /// With null, all four password editors are masked; otherwise only the given one is.
    /// </summary>
    private void ResetPasswordField(UltraTextEditor passwordFiled)
    {
      char passwordChar = '*';
      if (passwordFiled != null)
        passwordFiled.PasswordChar = passwordChar;
      else
        this.edNewAdmin.PasswordChar = this.edRepeatNewAdmin.PasswordChar = this.edNewUser.PasswordChar = this.edRepeatNewUser.PasswordChar = passwordChar;
    }

    /// <summary>
    /// Each reveal button is shown only while its editor holds text.
    /// </summary>
    private void VisibleShowPasswordBtn()
    {
      ((EditorButtonControlBase) this.edNewAdmin).ButtonsRight[0].Visible = ((Control) this.edNewAdmin).Text.Length > 0;
      ((EditorButtonControlBase) this.edRepeatNewAdmin).ButtonsRight[0].Visible = ((Control) this.edRepeatNewAdmin).Text.Length > 0;
      ((EditorButtonControlBase) this.edNewUser).ButtonsRight[0].Visible = ((Control) this.edNewUser).Text.Length > 0;
      ((EditorButtonControlBase) this.edRepeatNewUser).ButtonsRight[0].Visible = ((Control) this.edRepeatNewUser).Text.Length > 0;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The one-column table holds six rows: the device panel, the admin group (row
    /// 1, which ShowAdmin collapses), the user group, the info text, the warning label and the
    /// buttons. OK and Cancel set DialogResult, so clicking either closes the dialog with that
    /// result.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      EditorButton editorButton1 = new EditorButton();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      EditorButton editorButton2 = new EditorButton();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      EditorButton editorButton3 = new EditorButton();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      EditorButton editorButton4 = new EditorButton();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      EditorButton editorButton5 = new EditorButton();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      this.lblTokenCaption = new UltraLabel();
      this.edToken = new UltraTextEditor();
      this.panel1 = new Panel();
      this.ultraLabelWarning = new UltraLabel();
      this.gbAdmin = new UltraGroupBox();
      this.uLblAdmin = new UltraLabel();
      this.uLblAdminPwd = new UltraLabel();
      this.edNewAdmin = new UltraTextEditor();
      this.edRepeatNewAdmin = new UltraTextEditor();
      this.uLblAdminPwdRep = new UltraLabel();
      this.ulInfo = new UltraLabel();
      this.ultraGroupBox2 = new UltraGroupBox();
      this.uLblAtToken = new UltraLabel();
      this.ultraLabelOp = new UltraLabel();
      this.ultraLabelOpPwd = new UltraLabel();
      this.edNewUser = new UltraTextEditor();
      this.edRepeatNewUser = new UltraTextEditor();
      this.ultraLabelOpPwdRep = new UltraLabel();
      this.ultraPanel1 = new UltraPanel();
      this.btnCancel = new SimpleButton();
      this.bntOk = new SimpleButton();
      this.uLblAttantion = new UltraLabel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      ((ISupportInitialize) this.edToken).BeginInit();
      this.panel1.SuspendLayout();
      ((ISupportInitialize) this.gbAdmin).BeginInit();
      ((Control) this.gbAdmin).SuspendLayout();
      ((ISupportInitialize) this.edNewAdmin).BeginInit();
      ((ISupportInitialize) this.edRepeatNewAdmin).BeginInit();
      ((ISupportInitialize) this.ultraGroupBox2).BeginInit();
      ((Control) this.ultraGroupBox2).SuspendLayout();
      ((ISupportInitialize) this.edNewUser).BeginInit();
      ((ISupportInitialize) this.edRepeatNewUser).BeginInit();
      ((Control) this.ultraPanel1.ClientArea).SuspendLayout();
      ((Control) this.ultraPanel1).SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      this.lblTokenCaption.AutoSize = true;
      this.lblTokenCaption.Location = new Point(16, 8);
      ((Control) this.lblTokenCaption).Name = "lblTokenCaption";
      this.lblTokenCaption.Size = new Size(132, 14);
      this.lblTokenCaption.TabIndex = 15;
      this.lblTokenCaption.Text = "Пристрій для очищення:";
      ((Control) this.edToken).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      appearance1.BackColor = Color.White;
      ((TextEditorControlBase) this.edToken).Appearance = appearance1;
      ((Control) this.edToken).BackColor = Color.White;
      ((TextEditorControlBase) this.edToken).BorderStyle = UIElementBorderStyle.Solid;
      editorButton1.ButtonStyle = UIElementButtonStyle.WindowsXPCommandButton;
      editorButton1.Text = "...";
      ((EditorButtonControlBase) this.edToken).ButtonsRight.Add((EditorButtonBase) editorButton1);
      ((Control) this.edToken).Location = new Point(16, 32);
      ((TextEditorControlBase) this.edToken).MaxLength = 64;
      ((Control) this.edToken).Name = "edToken";
      ((Control) this.edToken).Size = new Size(434, 19);
      ((Control) this.edToken).TabIndex = 0;
      ((EditorButtonControlBase) this.edToken).EditorButtonClick += new EditorButtonEventHandler(this.edToken_EditorButtonClick);
      ((Control) this.edToken).TextChanged += new EventHandler(this.Ed_TextChanged);
      this.panel1.Controls.Add((Control) this.ultraLabelWarning);
      this.panel1.Controls.Add((Control) this.edToken);
      this.panel1.Controls.Add((Control) this.lblTokenCaption);
      this.panel1.Location = new Point(3, 3);
      ((Control) this.panel1).Name = "panel1";
      this.panel1.Size = new Size(458, 87);
      this.panel1.TabIndex = 16;
      this.ultraLabelWarning.AutoSize = true;
      this.ultraLabelWarning.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
      ((Control) this.ultraLabelWarning).Location = new Point(16, 60);
      ((Control) this.ultraLabelWarning).Name = "ultraLabelWarning";
      this.ultraLabelWarning.Size = new Size(209, 16);
      this.ultraLabelWarning.TabIndex = 16;
      this.ultraLabelWarning.Text = "Увага! Запам'ятайте цей пароль!!!";
      ((Control) this.gbAdmin).Controls.Add((Control) this.uLblAdmin);
      ((Control) this.gbAdmin).Controls.Add((Control) this.uLblAdminPwd);
      ((Control) this.gbAdmin).Controls.Add((Control) this.edNewAdmin);
      ((Control) this.gbAdmin).Controls.Add((Control) this.edRepeatNewAdmin);
      ((Control) this.gbAdmin).Controls.Add((Control) this.uLblAdminPwdRep);
      ((Control) this.gbAdmin).Location = new Point(3, 96);
      ((Control) this.gbAdmin).Name = "gbAdmin";
      ((Control) this.gbAdmin).Size = new Size(458, 96);
      ((Control) this.gbAdmin).TabIndex = 17;
      this.uLblAdmin.AutoSize = true;
      this.uLblAdmin.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
      ((Control) this.uLblAdmin).Location = new Point(14, 5);
      ((Control) this.uLblAdmin).Name = "uLblAdmin";
      this.uLblAdmin.Size = new Size(89, 16);
      this.uLblAdmin.TabIndex = 8;
      this.uLblAdmin.Text = "Адміністратор";
      this.uLblAdminPwd.AutoSize = true;
      ((Control) this.uLblAdminPwd).Location = new Point(14, 30);
      ((Control) this.uLblAdminPwd).Name = "uLblAdminPwd";
      this.uLblAdminPwd.Size = new Size(88, 14);
      this.uLblAdminPwd.TabIndex = 5;
      this.uLblAdminPwd.Text = "Введіть пароль:";
      ((Control) this.edNewAdmin).Anchor = AnchorStyles.Top | AnchorStyles.Right;
      appearance2.BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edNewAdmin).Appearance = appearance2;
      ((Control) this.edNewAdmin).BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edNewAdmin).BorderStyle = UIElementBorderStyle.Solid;
      appearance3.BackColor = Color.Transparent;
      appearance3.BorderColor = Color.Transparent;
      appearance3.Image = (object) Resources.ShowPass;
      appearance3.ImageHAlign = HAlign.Right;
      appearance3.ThemedElementAlpha = Alpha.Transparent;
      editorButton2.Appearance = appearance3;
      editorButton2.ButtonStyle = UIElementButtonStyle.Button3D;
      editorButton2.Width = 23;
      ((EditorButtonControlBase) this.edNewAdmin).ButtonsRight.Add((EditorButtonBase) editorButton2);
      ((Control) this.edNewAdmin).Location = new Point(187, 27);
      ((TextEditorControlBase) this.edNewAdmin).MaxLength = 64;
      ((Control) this.edNewAdmin).Name = "edNewAdmin";
      this.edNewAdmin.PasswordChar = '*';
      ((Control) this.edNewAdmin).Size = new Size(260, 19);
      ((Control) this.edNewAdmin).TabIndex = 0;
      ((Control) this.edNewAdmin).TextChanged += new EventHandler(this.Ed_TextChanged);
      ((Control) this.edNewAdmin).MouseDown += new MouseEventHandler(this.ed_MouseDown);
      ((Control) this.edNewAdmin).MouseUp += new MouseEventHandler(this.ed_MouseUp);
      ((Control) this.edRepeatNewAdmin).Anchor = AnchorStyles.Top | AnchorStyles.Right;
      appearance4.BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edRepeatNewAdmin).Appearance = appearance4;
      ((Control) this.edRepeatNewAdmin).BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edRepeatNewAdmin).BorderStyle = UIElementBorderStyle.Solid;
      appearance5.BackColor = Color.Transparent;
      appearance5.BorderColor = Color.Transparent;
      appearance5.Image = (object) Resources.ShowPass;
      appearance5.ImageHAlign = HAlign.Right;
      appearance5.ThemedElementAlpha = Alpha.Transparent;
      editorButton3.Appearance = appearance5;
      editorButton3.ButtonStyle = UIElementButtonStyle.Button3D;
      editorButton3.Width = 23;
      ((EditorButtonControlBase) this.edRepeatNewAdmin).ButtonsRight.Add((EditorButtonBase) editorButton3);
      ((Control) this.edRepeatNewAdmin).Location = new Point(187, 55);
      ((TextEditorControlBase) this.edRepeatNewAdmin).MaxLength = 64;
      ((Control) this.edRepeatNewAdmin).Name = "edRepeatNewAdmin";
      this.edRepeatNewAdmin.PasswordChar = '*';
      ((Control) this.edRepeatNewAdmin).Size = new Size(260, 19);
      ((Control) this.edRepeatNewAdmin).TabIndex = 1;
      ((Control) this.edRepeatNewAdmin).TextChanged += new EventHandler(this.Ed_TextChanged);
      ((Control) this.edRepeatNewAdmin).MouseDown += new MouseEventHandler(this.ed_MouseDown);
      ((Control) this.edRepeatNewAdmin).MouseUp += new MouseEventHandler(this.ed_MouseUp);
      this.uLblAdminPwdRep.AutoSize = true;
      ((Control) this.uLblAdminPwdRep).Location = new Point(14, 55);
      ((Control) this.uLblAdminPwdRep).Name = "uLblAdminPwdRep";
      this.uLblAdminPwdRep.Size = new Size(86, 14);
      this.uLblAdminPwdRep.TabIndex = 6;
      this.uLblAdminPwdRep.Text = "Повтор пароля:";
      this.ulInfo.AutoSize = true;
      ((Control) this.ulInfo).Location = new Point(3, 326);
      ((Control) this.ulInfo).Name = "ulInfo";
      ((Infragistics.Win.Misc.ControlBase) this.ulInfo).Padding = new Size(8, 8);
      ((Control) this.ulInfo).Size = new Size(458, 43);
      ((Control) this.ulInfo).TabIndex = 17;
      this.ulInfo.Text = "Вся інформація буде видалена з захищеного носія та встановлено новий пароль для його подальшого використання";
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.uLblAtToken);
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.ultraLabelOp);
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.ultraLabelOpPwd);
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.edNewUser);
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.edRepeatNewUser);
      ((Control) this.ultraGroupBox2).Controls.Add((Control) this.ultraLabelOpPwdRep);
      ((Control) this.ultraGroupBox2).Location = new Point(3, 198);
      ((Control) this.ultraGroupBox2).Name = "ultraGroupBox2";
      ((Control) this.ultraGroupBox2).Size = new Size(458, 122);
      ((Control) this.ultraGroupBox2).TabIndex = 18;
      appearance6.ForeColor = Color.Red;
      ((Infragistics.Win.Misc.ControlBase) this.uLblAtToken).Appearance = appearance6;
      ((Control) this.uLblAtToken).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
      ((Control) this.uLblAtToken).Location = new Point(16, 80);
      ((Control) this.uLblAtToken).Name = "uLblAtToken";
      ((Control) this.uLblAtToken).Size = new Size(431, 33);
      ((Control) this.uLblAtToken).TabIndex = 19;
      this.uLblAtToken.Text = "Зверніть увагу: максимальна довжина пароля для токенів Автор - 8 символів.";
      this.ultraLabelOp.AutoSize = true;
      this.ultraLabelOp.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 204);
      ((Control) this.ultraLabelOp).Location = new Point(14, 5);
      ((Control) this.ultraLabelOp).Name = "ultraLabelOp";
      this.ultraLabelOp.Size = new Size(63, 16);
      this.ultraLabelOp.TabIndex = 8;
      this.ultraLabelOp.Text = "Оператор";
      this.ultraLabelOpPwd.AutoSize = true;
      ((Control) this.ultraLabelOpPwd).Location = new Point(14, 30);
      ((Control) this.ultraLabelOpPwd).Name = "ultraLabelOpPwd";
      this.ultraLabelOpPwd.Size = new Size(122, 14);
      this.ultraLabelOpPwd.TabIndex = 5;
      this.ultraLabelOpPwd.Text = "Введіть новий пароль:";
      ((Control) this.edNewUser).Anchor = AnchorStyles.Top | AnchorStyles.Right;
      appearance7.BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edNewUser).Appearance = appearance7;
      ((Control) this.edNewUser).BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edNewUser).BorderStyle = UIElementBorderStyle.Solid;
      appearance8.BackColor = Color.Transparent;
      appearance8.BorderColor = Color.Transparent;
      appearance8.Image = (object) Resources.ShowPass;
      appearance8.ImageHAlign = HAlign.Right;
      appearance8.ThemedElementAlpha = Alpha.Transparent;
      editorButton4.Appearance = appearance8;
      editorButton4.ButtonStyle = UIElementButtonStyle.Button3D;
      editorButton4.Width = 23;
      ((EditorButtonControlBase) this.edNewUser).ButtonsRight.Add((EditorButtonBase) editorButton4);
      ((Control) this.edNewUser).Location = new Point(187, 27);
      ((TextEditorControlBase) this.edNewUser).MaxLength = 64;
      ((Control) this.edNewUser).Name = "edNewUser";
      this.edNewUser.PasswordChar = '*';
      ((Control) this.edNewUser).Size = new Size(260, 19);
      ((Control) this.edNewUser).TabIndex = 0;
      ((Control) this.edNewUser).TextChanged += new EventHandler(this.Ed_TextChanged);
      ((Control) this.edNewUser).MouseDown += new MouseEventHandler(this.ed_MouseDown);
      ((Control) this.edNewUser).MouseUp += new MouseEventHandler(this.ed_MouseUp);
      ((Control) this.edRepeatNewUser).Anchor = AnchorStyles.Top | AnchorStyles.Right;
      appearance9.BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edRepeatNewUser).Appearance = appearance9;
      ((Control) this.edRepeatNewUser).BackColor = Color.Cornsilk;
      ((TextEditorControlBase) this.edRepeatNewUser).BorderStyle = UIElementBorderStyle.Solid;
      appearance10.BackColor = Color.Transparent;
      appearance10.BorderColor = Color.Transparent;
      appearance10.Image = (object) Resources.ShowPass;
      appearance10.ImageHAlign = HAlign.Right;
      appearance10.ThemedElementAlpha = Alpha.Transparent;
      editorButton5.Appearance = appearance10;
      editorButton5.ButtonStyle = UIElementButtonStyle.Button3D;
      editorButton5.Width = 23;
      ((EditorButtonControlBase) this.edRepeatNewUser).ButtonsRight.Add((EditorButtonBase) editorButton5);
      ((Control) this.edRepeatNewUser).Location = new Point(187, 55);
      ((TextEditorControlBase) this.edRepeatNewUser).MaxLength = 64;
      ((Control) this.edRepeatNewUser).Name = "edRepeatNewUser";
      this.edRepeatNewUser.PasswordChar = '*';
      ((Control) this.edRepeatNewUser).Size = new Size(260, 19);
      ((Control) this.edRepeatNewUser).TabIndex = 1;
      ((Control) this.edRepeatNewUser).TextChanged += new EventHandler(this.Ed_TextChanged);
      ((Control) this.edRepeatNewUser).MouseDown += new MouseEventHandler(this.ed_MouseDown);
      ((Control) this.edRepeatNewUser).MouseUp += new MouseEventHandler(this.ed_MouseUp);
      this.ultraLabelOpPwdRep.AutoSize = true;
      ((Control) this.ultraLabelOpPwdRep).Location = new Point(14, 55);
      ((Control) this.ultraLabelOpPwdRep).Name = "ultraLabelOpPwdRep";
      this.ultraLabelOpPwdRep.Size = new Size(125, 14);
      this.ultraLabelOpPwdRep.TabIndex = 6;
      this.ultraLabelOpPwdRep.Text = "Повтор нового пароля:";
      ((Control) this.ultraPanel1.ClientArea).Controls.Add((Control) this.btnCancel);
      ((Control) this.ultraPanel1.ClientArea).Controls.Add((Control) this.bntOk);
      ((Control) this.ultraPanel1).Location = new Point(3, 426);
      ((Control) this.ultraPanel1).Name = "ultraPanel1";
      ((Control) this.ultraPanel1).Size = new Size(458, 35);
      ((Control) this.ultraPanel1).TabIndex = 19;
      ((Control) this.btnCancel).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      ((BaseStyleControl) this.btnCancel).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
      ((BaseStyleControl) this.btnCancel).Appearance.Options.UseFont = true;
      ((BaseButton) this.btnCancel).DialogResult = DialogResult.Cancel;
      ((Control) this.btnCancel).Location = new Point(370, 8);
      ((Control) this.btnCancel).Name = "btnCancel";
      ((Control) this.btnCancel).Size = new Size(75, 23);
      ((Control) this.btnCancel).TabIndex = 1;
      ((Control) this.btnCancel).Text = "Скасувати";
      ((Control) this.bntOk).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      ((BaseStyleControl) this.bntOk).Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 204);
      ((BaseStyleControl) this.bntOk).Appearance.Options.UseFont = true;
      ((BaseButton) this.bntOk).DialogResult = DialogResult.OK;
      ((Control) this.bntOk).Location = new Point(282, 8);
      ((Control) this.bntOk).Name = "bntOk";
      ((Control) this.bntOk).Size = new Size(75, 23);
      ((Control) this.bntOk).TabIndex = 0;
      ((Control) this.bntOk).Text = "ОК";
      appearance11.ForeColor = Color.Red;
      ((Infragistics.Win.Misc.ControlBase) this.uLblAttantion).Appearance = appearance11;
      ((Control) this.uLblAttantion).Location = new Point(3, 375);
      ((Control) this.uLblAttantion).Name = "uLblAttantion";
      ((Control) this.uLblAttantion).Size = new Size(447, 45);
      ((Control) this.uLblAttantion).TabIndex = 20;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tableLayoutPanel1.Controls.Add((Control) this.gbAdmin, 0, 1);
      this.tableLayoutPanel1.Controls.Add((Control) this.ultraPanel1, 0, 5);
      this.tableLayoutPanel1.Controls.Add((Control) this.panel1, 0, 0);
      this.tableLayoutPanel1.Controls.Add((Control) this.uLblAttantion, 0, 4);
      this.tableLayoutPanel1.Controls.Add((Control) this.ultraGroupBox2, 0, 2);
      this.tableLayoutPanel1.Controls.Add((Control) this.ulInfo, 0, 3);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 6;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.Size = new Size(464, 464);
      this.tableLayoutPanel1.TabIndex = 17;
      ((Form) this).AcceptButton = (IButtonControl) this.bntOk;
      ((ContainerControl) this).AutoScaleDimensions = new SizeF(6f, 13f);
      ((ContainerControl) this).AutoScaleMode = AutoScaleMode.Font;
      ((Form) this).CancelButton = (IButtonControl) this.btnCancel;
      ((Form) this).ClientSize = new Size(464, 464);
      ((Control) this).Controls.Add((Control) this.tableLayoutPanel1);
      ((Form) this).FormBorderStyle = FormBorderStyle.FixedDialog;
      ((Form) this).MaximizeBox = false;
      ((Form) this).MinimizeBox = false;
      ((Control) this).Name = nameof (FormTokenClear);
      ((Form) this).StartPosition = FormStartPosition.CenterParent;
      ((Control) this).Text = "Цілковите очищення";
      ((Form) this).Activated += new EventHandler(this.FormTokenClear_Activated);
      ((Form) this).Shown += new EventHandler(this.FormTokenClear_Shown);
      ((ISupportInitialize) this.edToken).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((ISupportInitialize) this.gbAdmin).EndInit();
      ((Control) this.gbAdmin).ResumeLayout(false);
      ((Control) this.gbAdmin).PerformLayout();
      ((ISupportInitialize) this.edNewAdmin).EndInit();
      ((ISupportInitialize) this.edRepeatNewAdmin).EndInit();
      ((ISupportInitialize) this.ultraGroupBox2).EndInit();
      ((Control) this.ultraGroupBox2).ResumeLayout(false);
      ((Control) this.ultraGroupBox2).PerformLayout();
      ((ISupportInitialize) this.edNewUser).EndInit();
      ((ISupportInitialize) this.edRepeatNewUser).EndInit();
      ((Control) this.ultraPanel1.ClientArea).ResumeLayout(false);
      ((Control) this.ultraPanel1).ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
