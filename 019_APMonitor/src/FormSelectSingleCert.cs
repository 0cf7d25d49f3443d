/*
 * Lets the user link one certificate to its secret key, either a key file found under a chosen
 * folder or a hardware token, and checks the password before exposing the result through Key. The
 * constructor fills labels from the certificate's extended info and restores the folder last saved
 * for this certificate serial. Ticking the token check box swaps panels and calls FindToken, which
 * keeps retrying on timer ticks until a token appears. All checking happens in the FormClosing
 * handler when DialogResult is OK: any failure sets e.Cancel so the dialog stays open, and success
 * fills Key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using APMonitor.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using ZvitInterface.UniCrypt;
using Resources = APMonitor.Properties.Resources;

namespace APMonitor
{
  public class FormSelectSingleCert : FormZBase
  {
    /// <summary>
    /// Certificate being matched; its Data feeds every crypto call and its Serial keys both the
    /// saved folder and the resulting Key.
    /// </summary>
    private CertData _Cert;
    private string _SkPath;
    /// <summary>
    /// Mirrors the check box and picks which branch of the closing check and of EnableOkButton
    /// runs.
    /// </summary>
    private bool useToken;
    /// <summary>
    /// Token found for the certificate, or null while none is found; null keeps OK disabled in
    /// token mode and lets the timer keep searching.
    /// </summary>
    private UADonglesTokenInfo? _Token;

    private System.ComponentModel.IContainer components;
    private UltraButton ubOk;
    private UltraButton ubCancel;
    private UltraTextEditor utePassword;
    private UltraTextEditor utePath;
    private UltraLabel ultraLabel10;
    private UltraLabel ultraLabel11;
    private UltraPanel ultraPanelBtns;
    private UltraPanel ultraPanelSKey;
    private UltraPanel ultraPanel3;
    private UltraLabel ultraLabel3;
    private UltraLabel ultraLabelDRFO;
    private UltraLabel ultraLabel6;
    private UltraLabel ulblDept;
    private UltraLabel ultraLabelEDRPOU;
    private UltraLabel ulblDeptCaption;
    private UltraLabel ultraLabel2;
    private UltraLabel ulbldateEnd;
    private UltraLabel ultraLabelPublisher;
    private UltraLabel ulbldateBeg;
    private UltraLabel ultraLabel8;
    private UltraLabel ultraLabel9;
    private UltraLabel ultraLabelName;
    private UltraLabel ultraLabel1;
    private UltraPanel ultraPanelTokenCheckBox;
    private UltraCheckEditor ultraCheckEditorToken;
    private UltraPanel ultraPanelToken;
    private UltraLabel ultraLabelToken;
    private UltraTextEditor ultraTextSPaswdToken;
    private UltraLabel ultraLabel4;
    private System.Windows.Forms.Timer timerRefresh;
    private UltraTextEditor edNamedTokenPass;
    private UltraLabel lblKeyPass;

    /// <summary>
    /// The setter also writes utePath, whose TextChanged handler then re-evaluates the OK button.
    /// </summary>
    public string SkPath
    {
      get { return _SkPath; }
      set
      {
        _SkPath = value;
        utePath.Text = _SkPath;
      }
    }
    /// <summary>
    /// Set only by the closing handler after a successful check, so callers should read it only
    /// after an OK result.
    /// </summary>
    public SendingKey Key { get; set; }

    public FormSelectSingleCert(CertData cert)
      : base()
    {
      InitializeComponent();
      VisibleShowPasswordBtn();

      CenterToParent();
      _Cert = cert;
      string skp;
      // The config key is "SK-PATH@" plus the serial, the same key written after a successful file
      // match; a saved folder that no longer exists is ignored.
      UserConfig.GetConfigValue(this.GetType().Name, "SK-PATH@" + cert.Serial, out skp);

      if (!String.IsNullOrEmpty(skp) && Directory.Exists(skp))
      {
        SkPath = skp;
      }

      FormClosing += FormSelectSingleCert_FormClosing;

      UAExtCertInfo info = default(UAExtCertInfo);
      // A nonzero status shows an error and sets DialogResult to Cancel.
      int stat = UniCryptWrapper.UCL_Cert_GetExtStructB(cert.Data, ref info);
      if (stat != 0)
      {
        MsgBox.Show("Проблема криптографічного виклику");

        DialogResult = DialogResult.Cancel;//*закриваємо діалог
      }

      ultraLabelEDRPOU.Text = info.EDRPOU;
      ultraLabelDRFO.Text = info.DRFO;
      // Days left, shown as zero once expired: an end date of the 10th seen on the 13th gives -3,
      // displayed as "0".
      int days = (info.GetDateEnd - DateTime.Now.Date).Days;
      ulbldateBeg.Text = days < 0 ? "0" : days.ToString();
      ulbldateEnd.Text = info.GetDateEnd.ToString("dd.MM.yyyy");
      ultraLabelName.Text = info.Name;
      ultraLabelPublisher.Text = info.issuer;

      // The title gets the appointment word, then the signer level word; enum values not listed
      // add nothing.
      switch (_Cert.App)
      {
        case CertAppointment.Universal:
          Text += " універсальний"; break;
        case CertAppointment.Encrypt:
          Text += " шифрування"; break;
        case CertAppointment.Sign:
          Text += " підписання"; break;
      }

      switch (_Cert.Level)
      {
        case DocSignState.Chief:
          Text += " директора";
          break;
        case DocSignState.Accountant:
          Text += " бухгалтера";
          break;
        case DocSignState.Staff:
          Text += " співробітника";
          break;
        case DocSignState.Seal:
          Text += " печатки";
          break;
      }


    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // Focus goes to the password only when a restored folder already fills the path.
      if (Directory.Exists(_SkPath))
      {
        utePassword.Focus();
      }
    }

    void FormSelectSingleCert_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only OK closes are validated; Cancel and the window close button pass straight through.
      if (DialogResult != DialogResult.OK) return;

      // A disabled OK means the inputs are incomplete, so the close is refused.
      if (!ubOk.Enabled)
      {
        e.Cancel = true;
        return;
      }

      if (!useToken)
      {
        // OK is enabled only when this folder existed and the trimmed password had at least three
        // characters.
        string dir = utePath.Text.Trim();
        string pwd = utePassword.Text.Trim();

        var files = new List<string>();

        // The search is recursive, and files are tried in extension order, so .sk files come
        // first.
        files.AddRange(Directory.GetFiles(dir, "*.sk", SearchOption.AllDirectories));
        files.AddRange(Directory.GetFiles(dir, "*.zs2", SearchOption.AllDirectories));
        files.AddRange(Directory.GetFiles(dir, "*.key", SearchOption.AllDirectories));
        files.AddRange(Directory.GetFiles(dir, "*.dat", SearchOption.AllDirectories));
        files.AddRange(Directory.GetFiles(dir, "*.jks", SearchOption.AllDirectories));

        byte[] skb = null;

        if (files.Count == 0)
        {
          MsgBox.Show(this, "Ключ не знайдено", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          e.Cancel = true;
          utePath.Focus();
          utePath.Select();
          return;
        }

        var invalidPass = false;

        // Each file gets a quick serial check, then the full match; an unreadable or locked file
        // throwing IOException is skipped.
        foreach (string file in files)
        {
          try
          {
            var skb1 = File.ReadAllBytes(file);  //*повертає вміст файлу sk
            string skSerial1 = null, skSerial2 = null;
            int error = UniCryptWrapper.GetCertIdByKey(skb1, pwd, out skSerial1, out skSerial2);
            // When the quick check gives 0 or 8 and the certificate structure reads cleanly, a
            // file whose two serials both differ from the certificate's is skipped without the
            // full match; any other result falls through to CheckSKMatchCert.
            if (error == 0 || error == 8)
            {
              UACertInfo uaCertInfo = default(UACertInfo);
              error = UniCryptWrapper.UCL_Cert_GetStructB(_Cert.Data, ref uaCertInfo);

              if (error == 0 && skSerial1 != uaCertInfo.SerialVALREREL && skSerial2 != uaCertInfo.SerialVALREREL)
                continue;
            }
             
            // The first file returning 0 wins; code 8 only records that some key rejected the
            // password, which selects the message below.
            error = APControl.CheckSKMatchCert(
              skb1,
              _Cert.Data,
              pwd);
            if (error == 0)
            {
              SkPath = dir;
              skb = skb1;
              break;
            }
            else if (error == 8)
              invalidPass = true;
          }
          catch (IOException) { /* Несвободний файл - пропускаємо */ }
        }

        if (skb == null)
        {
          MsgBox.Show(this, invalidPass ? "Неправильний пароль секретного ключа" : "Не знайдено відповідних секретних ключів", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          e.Cancel = true;
          utePassword.Focus();
          utePassword.Select();
          return;
        }

        // Saved under the same key the constructor reads, so the next opening starts in this
        // folder.
        UserConfig.SetConfigValue(this.GetType().Name, "SK-PATH@" + _Cert.Serial, dir);

        // The key carries the raw file bytes and the trimmed password.
        Key = new SendingKey
        {
          Serial = _Cert.Serial,
          SkBody = skb,
          SkPwd = pwd,
        };
      }
      else
      {
        UADonglesTokenInfo tokenInfo = default(UADonglesTokenInfo);

        string pass;
        // With named keys the password sent combines the key password and token password via
        // Dongles_Pass; otherwise it is the token password alone.
        if (_Token.Value.UseNamedKeys())
          pass = UniCryptWrapper.Dongles_Pass(true, null, edNamedTokenPass.Text, ultraTextSPaswdToken.Text);
        else
          pass = ultraTextSPaswdToken.Text;

        // Flags come from the snapshot taken when the token was found or after the last failure; a
        // locked token blocks the attempt, and on the final try answering No keeps the dialog
        // open.
        if ((_Token.Value.TokenFlags & UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED) == UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED)
        {
          MsgBox.Show(Resources.TokenUserPinLocked, MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
          return;
        }
        else if ((_Token.Value.TokenFlags & UADonglesTokenFlags.UA_TOKEN_FLAG_FINALTRY) == UADonglesTokenFlags.UA_TOKEN_FLAG_FINALTRY)
        {
          if (MsgBox.Show(Resources.TokenUserPinFinalTry, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
          {
            e.Cancel = true;
            return;
          }
        }

        int error = APControl.CheckSKMatchCert(
          UADongleId.FromInfo(_Token.Value),
          _Cert.Data,
          pass);

        if (error == 0)
        {
          Key = new SendingKey
          {
            Serial = _Cert.Serial,
            Token = UADongleId.FromInfo(_Token.Value),
            SkPwd = pass
          };
        }
        else if (error == 65760)
        {
          MsgBox.Show(Resources.NotFoundToken, MessageBoxButtons.OK, MessageBoxIcon.Error);
          FindToken();
          e.Cancel = true;
        }
        else
        {
          // Other failures re-read token info so the flags reflect the failed attempt, letting the
          // message say whether the token is now locked.
          APControl.GetTokenInfo(UADongleId.FromInfo(_Token.Value), ref tokenInfo);
          _Token = tokenInfo;
          if (_Token.Value.UseNamedKeys())
            MsgBox.Show(Resources.NamedTokenWrongPassword, MessageBoxButtons.OK, MessageBoxIcon.Error);
          else
            MsgBox.Show((_Token.Value.TokenFlags & UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED) == UADonglesTokenFlags.UA_TOKEN_FLAG_LOCKED ? Resources.TokenWrongPasswordBlocked : Resources.TokenWrongPassword, MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
        }

      }
    }

    void utePath_TextChanged(object sender, EventArgs e)
    {
      EnableOkButton();
    }
    /// <summary>
    /// Also wired to ultraTextSPaswdToken, so token password edits re-evaluate OK too.
    /// </summary>
    void utePassword_TextChanged(object sender, EventArgs e)
    {
      EnableOkButton();
      VisibleShowPasswordBtn();
    }
    /// <summary>
    /// Token mode needs a found token and a non-empty token password; file mode needs a trimmed
    /// password of three or more characters and an existing folder, so "ab " keeps OK disabled.
    /// </summary>
    void EnableOkButton()
    {
      if (useToken)
      {
        ubOk.Enabled = _Token.HasValue && !String.IsNullOrEmpty(ultraTextSPaswdToken.Text);
      }
      else
      {
        ubOk.Enabled = utePassword.Text.Trim().Length >= 3 && Directory.Exists(utePath.Text.Trim());
      }
    }

    void utePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (var dlg = new FolderBrowserDialog())
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          utePath.Text = dlg.SelectedPath;
        }
      }
    }

    private void ultraCheckEditorToken_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Layout is resumed in finally so the panel swap is laid out even if FindToken throws.
        SuspendLayout();
        useToken = ultraCheckEditorToken.Checked;
        ultraPanelToken.Visible = useToken;
        ultraPanelSKey.Visible = !useToken;

        if (useToken)
        {
          FindToken();
          if (_Token.HasValue && _Token.Value.UseNamedKeys())
            edNamedTokenPass.Select();
          else
            ultraTextSPaswdToken.Select();
        }
      }
      finally
      {
        ResumeLayout();
      }
    }

    void FindToken()
    {
      // Cleared first so a failed search always leaves _Token null.
      _Token = null;
      ultraLabelToken.Text = string.Empty;

      // Outside token mode, or without certificate data, the named-key password field is hidden
      // and no search runs.
      if (!useToken || _Cert.Data == null)
      {
        lblKeyPass.Visible = false;
        edNamedTokenPass.Visible = false;
        return;
      }

      _Token = APControl.FindToken(_Cert.Data);

      if (_Token != null)
      {
        // A found token stops the retry timer and shows the key password field only for named-key
        // tokens.
        timerRefresh.Stop();
        if (_Token.Value.UseNamedKeys())
        {
          lblKeyPass.Visible = true;
          edNamedTokenPass.Visible = true;
        }
        else
        {
          lblKeyPass.Visible = false;
          edNamedTokenPass.Visible = false;
        }

        ultraLabelToken.Appearance.ForeColor = Color.Black;
        ultraLabelToken.Text = "Захищений носій з секретним ключем " + _Token.Value.TokenManufacturerID + " " + _Token.Value.TokenLabel;
        EnableOkButton();
      }
      else
      {
        // Not found: the message depends on the local configuration flag, and the timer restarts,
        // retrying every 3000 ms.
        ultraLabelToken.Text = MonitorConfiguration.Cfg.IsLocal
          ? "Захищений носій не знайдено. Будь ласка, підключіть носій зі своїм секретним ключем"
          : "Захищений носій не знайдено на сервері автоматичної обробки. \nБудь ласка, підключіть носій зі своїм секретним ключем";
        ultraLabelToken.Appearance.ForeColor = Color.Red;
        EnableOkButton();

        timerRefresh.Start();
      }

    }

    private void timerRefresh_Tick(object sender, EventArgs e)
    {
      // Stopped first, so each tick is a one-shot retry; FindToken restarts the timer if the
      // search fails again.
      timerRefresh.Stop();

      if (Disposing || IsDisposed || !Visible)
        return;

      // No search when token mode is off or a token is already known.
      if ( !useToken || _Token != null )
        return;

      // Чомусь в раннтаймі без цього не працює
      this.Invoke(new ThreadStart(() => {
        FindToken();
      }));
    }

    private void FormSelectSingleCert_Activated(object sender, EventArgs e)
    {
      // Activating the form re-masks all three password fields.
      ResetPasswordField(null);
    }

    private void edPass_TextChanged(object sender, EventArgs e)
    {
      VisibleShowPasswordBtn();
    }

    private void edPass_MouseUp(object sender, MouseEventArgs e)
    {
      UltraTextEditor edit = (UltraTextEditor)sender;
      ResetPasswordField(edit);
    }

    /// <summary>
    /// Pressing within the right-edge button width reveals the text; with width 96 and button 23, X
    /// above 73 reveals it, and edPass_MouseUp masks that field again on release.
    /// </summary>
    private void edPass_MouseDown(object sender, MouseEventArgs e)
    {
      UltraTextEditor edit = (UltraTextEditor)sender;
      if (edit.Width - e.X < edit.ButtonsRight[0].WidthResolved)
      {
        edit.PasswordChar ='\0';
      }
    }

    private void ResetPasswordField(UltraTextEditor passwordField)
    {
      char hideChar = '*';
      if (passwordField != null)
          passwordField.PasswordChar = hideChar;
      else
      {
        utePassword.PasswordChar = hideChar;
        ultraTextSPaswdToken.PasswordChar = hideChar;
        edNamedTokenPass.PasswordChar = hideChar;
      }
    }

    /// <summary>
    /// Each reveal button shows only while its field has text.
    /// </summary>
    private void VisibleShowPasswordBtn()
    {
      utePassword.ButtonsRight[0].Visible = utePassword.Text.Length > 0;
      ultraTextSPaswdToken.ButtonsRight[0].Visible = ultraTextSPaswdToken.Text.Length > 0;
      edNamedTokenPass.ButtonsRight[0].Visible = edNamedTokenPass.Text.Length > 0;
    }

    /// <summary>
    /// Disposing components also disposes timerRefresh, which was created in that container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. ubOk carries DialogResult.OK and is the AcceptButton, so it triggers
    /// the closing check, and the token panel starts hidden behind the key-file panel.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      EditorButton editorButton1 = new EditorButton();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      EditorButton editorButton2 = new EditorButton();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      EditorButton editorButton3 = new EditorButton();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      EditorButton editorButton4 = new EditorButton();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      this.ubOk = new UltraButton();
      this.ubCancel = new UltraButton();
      this.utePassword = new UltraTextEditor();
      this.utePath = new UltraTextEditor();
      this.ultraLabel10 = new UltraLabel();
      this.ultraLabel11 = new UltraLabel();
      this.ultraPanelBtns = new UltraPanel();
      this.ultraPanelSKey = new UltraPanel();
      this.ultraPanel3 = new UltraPanel();
      this.ultraLabel3 = new UltraLabel();
      this.ultraLabelDRFO = new UltraLabel();
      this.ultraLabel6 = new UltraLabel();
      this.ulblDept = new UltraLabel();
      this.ultraLabelEDRPOU = new UltraLabel();
      this.ulblDeptCaption = new UltraLabel();
      this.ultraLabel2 = new UltraLabel();
      this.ulbldateEnd = new UltraLabel();
      this.ultraLabelPublisher = new UltraLabel();
      this.ulbldateBeg = new UltraLabel();
      this.ultraLabel8 = new UltraLabel();
      this.ultraLabel9 = new UltraLabel();
      this.ultraLabelName = new UltraLabel();
      this.ultraLabel1 = new UltraLabel();
      this.ultraPanelTokenCheckBox = new UltraPanel();
      this.ultraCheckEditorToken = new UltraCheckEditor();
      this.ultraPanelToken = new UltraPanel();
      this.edNamedTokenPass = new UltraTextEditor();
      this.lblKeyPass = new UltraLabel();
      this.ultraLabelToken = new UltraLabel();
      this.ultraTextSPaswdToken = new UltraTextEditor();
      this.ultraLabel4 = new UltraLabel();
      this.timerRefresh = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.utePassword)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).BeginInit();
      this.ultraPanelBtns.ClientArea.SuspendLayout();
      this.ultraPanelBtns.SuspendLayout();
      this.ultraPanelSKey.ClientArea.SuspendLayout();
      this.ultraPanelSKey.SuspendLayout();
      this.ultraPanel3.ClientArea.SuspendLayout();
      this.ultraPanel3.SuspendLayout();
      this.ultraPanelTokenCheckBox.ClientArea.SuspendLayout();
      this.ultraPanelTokenCheckBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorToken)).BeginInit();
      this.ultraPanelToken.ClientArea.SuspendLayout();
      this.ultraPanelToken.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edNamedTokenPass)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextSPaswdToken)).BeginInit();
      this.SuspendLayout();
      // 
      // ubOk
      // 
      this.ubOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.ubOk.DialogResult = DialogResult.OK;
      this.ubOk.Location = new Point(505, 8);
      this.ubOk.Name = "ubOk";
      this.ubOk.Size = new Size(75, 23);
      this.ubOk.TabIndex = 37;
      this.ubOk.Text = "OK";
      // 
      // ubCancel
      // 
      this.ubCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.ubCancel.DialogResult = DialogResult.Cancel;
      this.ubCancel.Location = new Point(599, 8);
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.Size = new Size(75, 23);
      this.ubCancel.TabIndex = 38;
      this.ubCancel.Text = "Відміна";
      // 
      // utePassword
      // 
      this.utePassword.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
      appearance1.BackColor = Color.Cornsilk;
      this.utePassword.Appearance = appearance1;
      this.utePassword.BackColor = Color.Cornsilk;
      appearance2.BackColor = Color.Transparent;
      appearance2.BorderColor = Color.Transparent;
      appearance2.Image = Resources.ShowPass;
      appearance2.ImageHAlign = HAlign.Right;
      appearance2.ThemedElementAlpha = Alpha.Transparent;
      editorButton1.Appearance = appearance2;
      editorButton1.ButtonStyle = UIElementButtonStyle.Borderless;
      editorButton1.Width = 23;
      this.utePassword.ButtonsRight.Add(editorButton1);
      this.utePassword.Location = new Point(240, 48);
      this.utePassword.Name = "utePassword";
      this.utePassword.PasswordChar = '*';
      this.utePassword.Size = new Size(96, 21);
      this.utePassword.TabIndex = 39;
      this.utePassword.TextChanged += new EventHandler(this.utePassword_TextChanged);
      this.utePassword.MouseDown += new MouseEventHandler(this.edPass_MouseDown);
      this.utePassword.MouseUp += new MouseEventHandler(this.edPass_MouseUp);
      // 
      // utePath
      // 
      this.utePath.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
      appearance3.BackColor = Color.Cornsilk;
      this.utePath.Appearance = appearance3;
      this.utePath.BackColor = Color.Cornsilk;
      editorButton2.Text = "...";
      this.utePath.ButtonsRight.Add(editorButton2);
      this.utePath.Location = new Point(240, 8);
      this.utePath.Name = "utePath";
      this.utePath.Size = new Size(430, 21);
      this.utePath.TabIndex = 40;
      this.utePath.EditorButtonClick += new EditorButtonEventHandler(this.utePath_EditorButtonClick);
      this.utePath.TextChanged += new EventHandler(this.utePath_TextChanged);
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.AutoSize = true;
      this.ultraLabel10.ImeMode = ImeMode.NoControl;
      this.ultraLabel10.Location = new Point(8, 8);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new Size(147, 14);
      this.ultraLabel10.TabIndex = 41;
      this.ultraLabel10.Text = "Каталог секретного ключа:";
      // 
      // ultraLabel11
      // 
      this.ultraLabel11.AutoSize = true;
      this.ultraLabel11.ImeMode = ImeMode.NoControl;
      this.ultraLabel11.Location = new Point(8, 48);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new Size(144, 14);
      this.ultraLabel11.TabIndex = 42;
      this.ultraLabel11.Text = "Пароль секретного ключа:";
      // 
      // ultraPanelBtns
      // 
      this.ultraPanelBtns.ClientArea.Controls.Add(this.ubOk);
      this.ultraPanelBtns.ClientArea.Controls.Add(this.ubCancel);
      this.ultraPanelBtns.Dock = DockStyle.Bottom;
      this.ultraPanelBtns.Location = new Point(0, 266);
      this.ultraPanelBtns.Name = "ultraPanelBtns";
      this.ultraPanelBtns.Size = new Size(686, 40);
      this.ultraPanelBtns.TabIndex = 43;
      // 
      // ultraPanelSKey
      // 
      this.ultraPanelSKey.ClientArea.Controls.Add(this.ultraLabel10);
      this.ultraPanelSKey.ClientArea.Controls.Add(this.utePassword);
      this.ultraPanelSKey.ClientArea.Controls.Add(this.ultraLabel11);
      this.ultraPanelSKey.ClientArea.Controls.Add(this.utePath);
      this.ultraPanelSKey.Dock = DockStyle.Bottom;
      this.ultraPanelSKey.Location = new Point(0, 191);
      this.ultraPanelSKey.Name = "ultraPanelSKey";
      this.ultraPanelSKey.Size = new Size(686, 75);
      this.ultraPanelSKey.TabIndex = 44;
      // 
      // ultraPanel3
      // 
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel3);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabelDRFO);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel6);
      this.ultraPanel3.ClientArea.Controls.Add(this.ulblDept);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabelEDRPOU);
      this.ultraPanel3.ClientArea.Controls.Add(this.ulblDeptCaption);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel2);
      this.ultraPanel3.ClientArea.Controls.Add(this.ulbldateEnd);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabelPublisher);
      this.ultraPanel3.ClientArea.Controls.Add(this.ulbldateBeg);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel8);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel9);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabelName);
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel1);
      this.ultraPanel3.Dock = DockStyle.Fill;
      this.ultraPanel3.Location = new Point(0, 0);
      this.ultraPanel3.Name = "ultraPanel3";
      this.ultraPanel3.Size = new Size(686, 85);
      this.ultraPanel3.TabIndex = 45;
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.ImeMode = ImeMode.NoControl;
      this.ultraLabel3.Location = new Point(10, 9);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new Size(56, 14);
      this.ultraLabel3.TabIndex = 23;
      this.ultraLabel3.Text = "ЄДРПОУ:";
      // 
      // ultraLabelDRFO
      // 
      this.ultraLabelDRFO.AutoSize = true;
      this.ultraLabelDRFO.ImeMode = ImeMode.NoControl;
      this.ultraLabelDRFO.Location = new Point(483, 9);
      this.ultraLabelDRFO.Name = "ultraLabelDRFO";
      this.ultraLabelDRFO.Size = new Size(8, 14);
      this.ultraLabelDRFO.TabIndex = 24;
      this.ultraLabelDRFO.Text = "-";
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.ImeMode = ImeMode.NoControl;
      this.ultraLabel6.Location = new Point(413, 9);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new Size(42, 14);
      this.ultraLabel6.TabIndex = 25;
      this.ultraLabel6.Text = "ДРФО:";
      // 
      // ulblDept
      // 
      this.ulblDept.AutoSize = true;
      this.ulblDept.ImeMode = ImeMode.NoControl;
      this.ulblDept.Location = new Point(289, 9);
      this.ulblDept.Name = "ulblDept";
      this.ulblDept.Size = new Size(8, 14);
      this.ulblDept.TabIndex = 36;
      this.ulblDept.Text = "-";
      this.ulblDept.Visible = false;
      // 
      // ultraLabelEDRPOU
      // 
      this.ultraLabelEDRPOU.AutoSize = true;
      this.ultraLabelEDRPOU.ImeMode = ImeMode.NoControl;
      this.ultraLabelEDRPOU.Location = new Point(117, 9);
      this.ultraLabelEDRPOU.Name = "ultraLabelEDRPOU";
      this.ultraLabelEDRPOU.Size = new Size(8, 14);
      this.ultraLabelEDRPOU.TabIndex = 26;
      this.ultraLabelEDRPOU.Text = "-";
      // 
      // ulblDeptCaption
      // 
      this.ulblDeptCaption.AutoSize = true;
      this.ulblDeptCaption.ImeMode = ImeMode.NoControl;
      this.ulblDeptCaption.Location = new Point(208, 9);
      this.ulblDeptCaption.Name = "ulblDeptCaption";
      this.ulblDeptCaption.Size = new Size(54, 14);
      this.ulblDeptCaption.TabIndex = 35;
      this.ulblDeptCaption.Text = "Код філії:";
      this.ulblDeptCaption.Visible = false;
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.ImeMode = ImeMode.NoControl;
      this.ultraLabel2.Location = new Point(10, 72);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new Size(59, 14);
      this.ultraLabel2.TabIndex = 27;
      this.ultraLabel2.Text = "Видавець:";
      // 
      // ulbldateEnd
      // 
      this.ulbldateEnd.AutoSize = true;
      this.ulbldateEnd.ImeMode = ImeMode.NoControl;
      this.ulbldateEnd.Location = new Point(483, 40);
      this.ulbldateEnd.Name = "ulbldateEnd";
      this.ulbldateEnd.Size = new Size(8, 14);
      this.ulbldateEnd.TabIndex = 34;
      this.ulbldateEnd.Text = "-";
      // 
      // ultraLabelPublisher
      // 
      this.ultraLabelPublisher.ImeMode = ImeMode.NoControl;
      this.ultraLabelPublisher.Location = new Point(87, 72);
      this.ultraLabelPublisher.Name = "ultraLabelPublisher";
      this.ultraLabelPublisher.Size = new Size(289, 38);
      this.ultraLabelPublisher.TabIndex = 28;
      this.ultraLabelPublisher.Text = "-";
      // 
      // ulbldateBeg
      // 
      this.ulbldateBeg.AutoSize = true;
      this.ulbldateBeg.ImeMode = ImeMode.NoControl;
      this.ulbldateBeg.Location = new Point(117, 40);
      this.ulbldateBeg.Name = "ulbldateBeg";
      this.ulbldateBeg.Size = new Size(8, 14);
      this.ulbldateBeg.TabIndex = 33;
      this.ulbldateBeg.Text = "-";
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.ImeMode = ImeMode.NoControl;
      this.ultraLabel8.Location = new Point(413, 72);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new Size(26, 14);
      this.ultraLabel8.TabIndex = 29;
      this.ultraLabel8.Text = "ПІБ:";
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.ImeMode = ImeMode.NoControl;
      this.ultraLabel9.Location = new Point(413, 40);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new Size(40, 14);
      this.ultraLabel9.TabIndex = 32;
      this.ultraLabel9.Text = "Діє до:";
      // 
      // ultraLabelName
      // 
      this.ultraLabelName.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
      this.ultraLabelName.ImeMode = ImeMode.NoControl;
      this.ultraLabelName.Location = new Point(483, 72);
      this.ultraLabelName.Name = "ultraLabelName";
      this.ultraLabelName.Size = new Size(180, 329);
      this.ultraLabelName.TabIndex = 30;
      this.ultraLabelName.Text = "-";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.ImeMode = ImeMode.NoControl;
      this.ultraLabel1.Location = new Point(10, 40);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new Size(86, 14);
      this.ultraLabel1.TabIndex = 31;
      this.ultraLabel1.Text = "Термін дії, днів:";
      // 
      // ultraPanelTokenCheckBox
      // 
      this.ultraPanelTokenCheckBox.ClientArea.Controls.Add(this.ultraCheckEditorToken);
      this.ultraPanelTokenCheckBox.Dock = DockStyle.Bottom;
      this.ultraPanelTokenCheckBox.Location = new Point(0, 85);
      this.ultraPanelTokenCheckBox.Name = "ultraPanelTokenCheckBox";
      this.ultraPanelTokenCheckBox.Size = new Size(686, 31);
      this.ultraPanelTokenCheckBox.TabIndex = 46;
      // 
      // ultraCheckEditorToken
      // 
      this.ultraCheckEditorToken.Location = new Point(12, 5);
      this.ultraCheckEditorToken.Name = "ultraCheckEditorToken";
      this.ultraCheckEditorToken.Size = new Size(316, 20);
      this.ultraCheckEditorToken.TabIndex = 5;
      this.ultraCheckEditorToken.Text = "Використовувати захищений носій";
      this.ultraCheckEditorToken.CheckedChanged += new EventHandler(this.ultraCheckEditorToken_CheckedChanged);
      // 
      // ultraPanelToken
      // 
      this.ultraPanelToken.ClientArea.Controls.Add(this.edNamedTokenPass);
      this.ultraPanelToken.ClientArea.Controls.Add(this.lblKeyPass);
      this.ultraPanelToken.ClientArea.Controls.Add(this.ultraLabelToken);
      this.ultraPanelToken.ClientArea.Controls.Add(this.ultraTextSPaswdToken);
      this.ultraPanelToken.ClientArea.Controls.Add(this.ultraLabel4);
      this.ultraPanelToken.Dock = DockStyle.Bottom;
      this.ultraPanelToken.Location = new Point(0, 116);
      this.ultraPanelToken.Name = "ultraPanelToken";
      this.ultraPanelToken.Size = new Size(686, 75);
      this.ultraPanelToken.TabIndex = 47;
      this.ultraPanelToken.TabStop = false;
      this.ultraPanelToken.Visible = false;
      // 
      // edNamedTokenPass
      // 
      appearance4.BackColor = Color.Cornsilk;
      this.edNamedTokenPass.Appearance = appearance4;
      this.edNamedTokenPass.BackColor = Color.Cornsilk;
      appearance5.BackColor = Color.Transparent;
      appearance5.BorderColor = Color.Transparent;
      appearance5.Image = Resources.ShowPass;
      appearance5.ImageHAlign = HAlign.Right;
      appearance5.ThemedElementAlpha = Alpha.Transparent;
      editorButton3.Appearance = appearance5;
      editorButton3.ButtonStyle = UIElementButtonStyle.Borderless;
      editorButton3.Width = 23;
      this.edNamedTokenPass.ButtonsRight.Add(editorButton3);
      this.edNamedTokenPass.Location = new Point(240, 48);
      this.edNamedTokenPass.MaxLength = 64;
      this.edNamedTokenPass.Name = "edNamedTokenPass";
      this.edNamedTokenPass.PasswordChar = '*';
      this.edNamedTokenPass.Size = new Size(96, 21);
      this.edNamedTokenPass.TabIndex = 6;
      this.edNamedTokenPass.Visible = false;
      this.edNamedTokenPass.TextChanged += new EventHandler(this.edPass_TextChanged);
      this.edNamedTokenPass.MouseDown += new MouseEventHandler(this.edPass_MouseDown);
      this.edNamedTokenPass.MouseUp += new MouseEventHandler(this.edPass_MouseUp);
      // 
      // lblKeyPass
      // 
      this.lblKeyPass.AutoSize = true;
      this.lblKeyPass.ImeMode = ImeMode.NoControl;
      this.lblKeyPass.Location = new Point(360, 48);
      this.lblKeyPass.Name = "lblKeyPass";
      this.lblKeyPass.Size = new Size(83, 14);
      this.lblKeyPass.TabIndex = 7;
      this.lblKeyPass.Text = "Пароль ключа:";
      this.lblKeyPass.Visible = false;
      // 
      // ultraLabelToken
      // 
      this.ultraLabelToken.AutoSize = true;
      this.ultraLabelToken.ImeMode = ImeMode.NoControl;
      this.ultraLabelToken.Location = new Point(7, 7);
      this.ultraLabelToken.Name = "ultraLabelToken";
      this.ultraLabelToken.Size = new Size(0, 0);
      this.ultraLabelToken.TabIndex = 5;
      // 
      // ultraTextSPaswdToken
      // 
      appearance6.BackColor = Color.Cornsilk;
      this.ultraTextSPaswdToken.Appearance = appearance6;
      this.ultraTextSPaswdToken.BackColor = Color.Cornsilk;
      appearance7.BackColor = Color.Transparent;
      appearance7.BorderColor = Color.Transparent;
      appearance7.Image = Resources.ShowPass;
      appearance7.ImageHAlign = HAlign.Right;
      appearance7.ThemedElementAlpha = Alpha.Transparent;
      editorButton4.Appearance = appearance7;
      editorButton4.ButtonStyle = UIElementButtonStyle.Borderless;
      editorButton4.Width = 23;
      this.ultraTextSPaswdToken.ButtonsRight.Add(editorButton4);
      this.ultraTextSPaswdToken.Location = new Point(464, 48);
      this.ultraTextSPaswdToken.MaxLength = 64;
      this.ultraTextSPaswdToken.Name = "ultraTextSPaswdToken";
      this.ultraTextSPaswdToken.PasswordChar = '*';
      this.ultraTextSPaswdToken.Size = new Size(96, 21);
      this.ultraTextSPaswdToken.TabIndex = 3;
      this.ultraTextSPaswdToken.TextChanged += new EventHandler(this.utePassword_TextChanged);
      this.ultraTextSPaswdToken.MouseDown += new MouseEventHandler(this.edPass_MouseDown);
      this.ultraTextSPaswdToken.MouseUp += new MouseEventHandler(this.edPass_MouseUp);
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.ImeMode = ImeMode.NoControl;
      this.ultraLabel4.Location = new Point(8, 48);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new Size(77, 14);
      this.ultraLabel4.TabIndex = 3;
      this.ultraLabel4.Text = "Пароль носія:";
      // 
      // timerRefresh
      // 
      this.timerRefresh.Interval = 3000;
      this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
      // 
      // FormSelectSingleCert
      // 
      this.AcceptButton = this.ubOk;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.CancelButton = this.ubCancel;
      this.ClientSize = new Size(686, 306);
      this.Controls.Add(this.ultraPanel3);
      this.Controls.Add(this.ultraPanelTokenCheckBox);
      this.Controls.Add(this.ultraPanelToken);
      this.Controls.Add(this.ultraPanelSKey);
      this.Controls.Add(this.ultraPanelBtns);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Name = "FormSelectSingleCert";
      this.Text = "Розташування секретного ключа";
      this.Activated += new EventHandler(this.FormSelectSingleCert_Activated);
      ((System.ComponentModel.ISupportInitialize)(this.utePassword)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).EndInit();
      this.ultraPanelBtns.ClientArea.ResumeLayout(false);
      this.ultraPanelBtns.ResumeLayout(false);
      this.ultraPanelSKey.ClientArea.ResumeLayout(false);
      this.ultraPanelSKey.ClientArea.PerformLayout();
      this.ultraPanelSKey.ResumeLayout(false);
      this.ultraPanel3.ClientArea.ResumeLayout(false);
      this.ultraPanel3.ClientArea.PerformLayout();
      this.ultraPanel3.ResumeLayout(false);
      this.ultraPanelTokenCheckBox.ClientArea.ResumeLayout(false);
      this.ultraPanelTokenCheckBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorToken)).EndInit();
      this.ultraPanelToken.ClientArea.ResumeLayout(false);
      this.ultraPanelToken.ClientArea.PerformLayout();
      this.ultraPanelToken.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edNamedTokenPass)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTextSPaswdToken)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
