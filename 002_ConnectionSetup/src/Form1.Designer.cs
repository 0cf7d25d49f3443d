using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace ConnectionSetup
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    private MenuStrip menuStrip1;
    private ToolStripMenuItem showHelpToolStripMenuItem;
    private TabControl tabControl1;
    private TabPage tbServer, tbClient, tbFB, tbPG, tbOra, tbWebApi, tbLog, tbAP;
    private Button btOK, btCancel;
    // server
    private UltraMaskedEdit utMsSrvIP;
    private NumericUpDown edSrvPort;
    private CheckBox cbUseSsl;
    private UltraTextEditor utSslCert, utSslPwd;
    private Button btGenCert;
    private OpenFileDialog opfSslCert;
    // client
    private TextBox edClientIP;
    private NumericUpDown edClientPort;
    private CheckBox cb_clientIni;
    private Button btTestConnect;
    // Firebird
    private UltraCheckEditor uceFBServOn;
    private TextBox tb_db_SERVER, tb_db_USER, tb_db_PASSWORD;
    private NumericUpDown nUD_db_PORT;
    private UltraTextEditor tb_db_DATABASE;
    private Button btShowFBSettings;
    // PostgreSQL
    private TextBox tb_pg_SERVER, tb_pg_USER, tb_pg_PASSWORD, tb_pg_DATABASE;
    private NumericUpDown nUD_pg_PORT;
    private UltraCheckEditor uce_pg_AddSettings;
    private Panel panel2;
    // Oracle
    private RadioButton rbDirect, rbClient;
    private GroupBox gbDirect, gbClient;
    private TextBox tbOraServer, tbSID, tbOraUser, tbPassword;
    private NumericUpDown uneDirectPort, maxPooSizeORA;
    private UltraComboEditor ucbOraClient, ucbTNSNames;
    // web API
    private UltraTextEditor uteWURL, uteWCert;
    private Button buttonOpenSwagger;
    // log level
    private UltraTrackBar barLogLevel;
    private Label lblLogLevelName;
    // automatic processing
    private NumericUpDown neAPPort;
    private UltraTextEditor uteAPKeysPath;
    private CheckBox cbAPJournal, cbSendMessageIfFailed;
    private Label lblEMail, lblEMailOrg;
    private TextBox teRcvEMail;
    private ComboBox cbMailbox;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.menuStrip1 = new MenuStrip();
      this.showHelpToolStripMenuItem = new ToolStripMenuItem("Довідка");
      this.tabControl1 = new TabControl();
      this.tbServer = new TabPage("Сервер");
      this.tbClient = new TabPage("Клієнт");
      this.tbFB = new TabPage("Firebird");
      this.tbPG = new TabPage("PostgreSQL");
      this.tbOra = new TabPage("Oracle");
      this.tbWebApi = new TabPage("Web API");
      this.tbLog = new TabPage("Протокол");
      this.tbAP = new TabPage("Автоматична обробка");
      this.btOK = new Button();
      this.btCancel = new Button();
      this.utMsSrvIP = new UltraMaskedEdit();
      this.edSrvPort = new NumericUpDown();
      this.cbUseSsl = new CheckBox();
      this.utSslCert = new UltraTextEditor();
      this.utSslPwd = new UltraTextEditor();
      this.btGenCert = new Button();
      this.opfSslCert = new OpenFileDialog();
      this.edClientIP = new TextBox();
      this.edClientPort = new NumericUpDown();
      this.cb_clientIni = new CheckBox();
      this.btTestConnect = new Button();
      this.uceFBServOn = new UltraCheckEditor();
      this.tb_db_SERVER = new TextBox();
      this.nUD_db_PORT = new NumericUpDown();
      this.tb_db_USER = new TextBox();
      this.tb_db_PASSWORD = new TextBox();
      this.tb_db_DATABASE = new UltraTextEditor();
      this.btShowFBSettings = new Button();
      this.tb_pg_SERVER = new TextBox();
      this.nUD_pg_PORT = new NumericUpDown();
      this.tb_pg_USER = new TextBox();
      this.tb_pg_PASSWORD = new TextBox();
      this.tb_pg_DATABASE = new TextBox();
      this.uce_pg_AddSettings = new UltraCheckEditor();
      this.panel2 = new Panel();
      this.rbDirect = new RadioButton();
      this.rbClient = new RadioButton();
      this.gbDirect = new GroupBox();
      this.gbClient = new GroupBox();
      this.tbOraServer = new TextBox();
      this.uneDirectPort = new NumericUpDown();
      this.tbSID = new TextBox();
      this.ucbOraClient = new UltraComboEditor();
      this.ucbTNSNames = new UltraComboEditor();
      this.tbOraUser = new TextBox();
      this.tbPassword = new TextBox();
      this.maxPooSizeORA = new NumericUpDown();
      this.uteWURL = new UltraTextEditor();
      this.uteWCert = new UltraTextEditor();
      this.buttonOpenSwagger = new Button();
      this.barLogLevel = new UltraTrackBar();
      this.lblLogLevelName = new Label();
      this.neAPPort = new NumericUpDown();
      this.uteAPKeysPath = new UltraTextEditor();
      this.cbAPJournal = new CheckBox();
      this.cbSendMessageIfFailed = new CheckBox();
      this.lblEMail = new Label();
      this.teRcvEMail = new TextBox();
      this.lblEMailOrg = new Label();
      this.cbMailbox = new ComboBox();
      this.SuspendLayout();
      //
      // menuStrip1
      //
      this.menuStrip1.Items.Add(this.showHelpToolStripMenuItem);
      this.showHelpToolStripMenuItem.Click += new System.EventHandler(this.showHelpToolStripMenuItem_Click);
      //
      // tabControl1
      //
      this.tabControl1.Location = new System.Drawing.Point(8, 30);
      this.tabControl1.Size = new System.Drawing.Size(520, 300);
      this.tabControl1.TabPages.AddRange(new TabPage[] { this.tbServer, this.tbClient, this.tbFB, this.tbPG, this.tbOra, this.tbWebApi, this.tbLog, this.tbAP });
      //
      // tbServer
      //
      this.utMsSrvIP.Name = "utMsSrvIP";
      this.utMsSrvIP.ValueChanged += new System.EventHandler(this.utMsSrvIP_ValueChanged);
      this.utMsSrvIP.MaskValidationError += this.utMsSrvIP_MaskValidationError;
      this.edSrvPort.Name = "edSrvPort";
      this.edSrvPort.Maximum = 65535;
      this.edSrvPort.Minimum = 1;
      this.edSrvPort.ValueChanged += new System.EventHandler(this.edSrvPort_ValueChanged);
      this.cbUseSsl.Name = "cbUseSsl";
      this.cbUseSsl.Text = "Захищене з'єднання (SSL)";
      this.cbUseSsl.CheckedChanged += new System.EventHandler(this.cbUseSsl_CheckedChanged);
      this.utSslCert.Name = "utSslCert";
      this.utSslCert.ButtonsRight.Add(new EditorButton());
      this.utSslCert.EditorButtonClick += new EditorButtonEventHandler(this.utSslCert_EditorButtonClick);
      this.utSslCert.ValueChanged += new System.EventHandler(this.utSslCert_ValueChanged);
      this.utSslPwd.Name = "utSslPwd";
      this.utSslPwd.PasswordChar = '*';
      this.utSslPwd.ValueChanged += new System.EventHandler(this.utSslCert_ValueChanged);
      this.btGenCert.Text = "Створити сертифікат";
      this.btGenCert.Click += new System.EventHandler(this.btGenCert_Click);
      this.opfSslCert.Filter = "Сертифікати (*.pfx;*.p12)|*.pfx;*.p12";
      AddRows(this.tbServer,
        "Адреса сервера", this.utMsSrvIP, "Порт", this.edSrvPort, null, this.cbUseSsl,
        "SSL-сертифікат", this.utSslCert, "Пароль сертифіката", this.utSslPwd, null, this.btGenCert);
      //
      // tbClient
      //
      this.edClientIP.Name = "edClientIP";
      this.edClientPort.Name = "edClientPort";
      this.edClientPort.Maximum = 65535;
      this.edClientPort.Minimum = 1;
      this.edClientPort.ValueChanged += new System.EventHandler(this.edClientPort_ValueChanged);
      this.cb_clientIni.Name = "cb_clientIni";
      this.cb_clientIni.Text = "Зберегти налаштування для робочих місць";
      this.btTestConnect.Text = "Перевірити з'єднання";
      this.btTestConnect.Click += new System.EventHandler(this.btTestConnect_Click);
      AddRows(this.tbClient, "Адреса сервера", this.edClientIP, "Порт", this.edClientPort, null, this.cb_clientIni, null, this.btTestConnect);
      //
      // tbFB
      //
      this.uceFBServOn.Name = "uceFBServOn";
      this.uceFBServOn.Text = "Сервер Firebird";
      this.uceFBServOn.CheckedChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedChanged);
      this.nUD_db_PORT.Maximum = 65535;
      this.nUD_db_PORT.Minimum = 1;
      this.nUD_db_PORT.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_db_SERVER.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_db_USER.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_db_PASSWORD.PasswordChar = '*';
      this.tb_db_PASSWORD.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_db_DATABASE.ButtonsRight.Add(new EditorButton());
      this.tb_db_DATABASE.EditorButtonClick += new EditorButtonEventHandler(this.tb_db_DATABASE_EditorButtonClick);
      this.tb_db_DATABASE.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      this.btShowFBSettings.Text = "Параметри сервера Firebird";
      this.btShowFBSettings.Click += new System.EventHandler(this.btShowFBSettings_Click);
      AddRows(this.tbFB, null, this.uceFBServOn, "Адреса", this.tb_db_SERVER, "Порт", this.nUD_db_PORT,
        "Користувач", this.tb_db_USER, "Пароль", this.tb_db_PASSWORD, "База даних", this.tb_db_DATABASE, null, this.btShowFBSettings);
      //
      // tbPG
      //
      this.nUD_pg_PORT.Maximum = 65535;
      this.nUD_pg_PORT.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_pg_SERVER.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_pg_USER.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_pg_PASSWORD.PasswordChar = '*';
      this.tb_pg_PASSWORD.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.tb_pg_DATABASE.TextChanged += new System.EventHandler(this.con_ValueChanged);
      this.uce_pg_AddSettings.Text = "Додаткові параметри";
      this.uce_pg_AddSettings.CheckedChanged += new System.EventHandler(this.uce_pg_AddSettings_CheckedChanged);
      this.panel2.Visible = false;
      AddRows(this.tbPG, "Адреса", this.tb_pg_SERVER, "Порт", this.nUD_pg_PORT, "Користувач", this.tb_pg_USER,
        "Пароль", this.tb_pg_PASSWORD, "База даних", this.tb_pg_DATABASE, null, this.uce_pg_AddSettings, null, this.panel2);
      //
      // tbOra
      //
      this.rbDirect.Text = "Пряме з'єднання";
      this.rbDirect.CheckedChanged += new System.EventHandler(this.rbDirect_CheckedChanged);
      this.rbClient.Text = "Через клієнт Oracle";
      this.rbClient.CheckedChanged += new System.EventHandler(this.rbClient_CheckedChanged);
      this.tbOraServer.TextChanged += new System.EventHandler(this.tbOraServer_TextChanged);
      this.uneDirectPort.Maximum = 65535;
      this.uneDirectPort.Minimum = 1;
      this.uneDirectPort.Value = 1521;
      this.uneDirectPort.ValueChanged += new System.EventHandler(this.uneDirectPort_ValueChanged);
      this.uneDirectPort.KeyUp += new KeyEventHandler(this.uneDirectPort_KeyUp);
      this.uneDirectPort.KeyPress += new KeyPressEventHandler(this.num_KeyPress);
      this.tbSID.TextChanged += new System.EventHandler(this.tbSID_TextChanged);
      this.gbDirect.Text = "Пряме з'єднання";
      this.gbDirect.Size = new System.Drawing.Size(240, 110);
      AddRows(this.gbDirect, "Сервер", this.tbOraServer, "Порт", this.uneDirectPort, "SID", this.tbSID);
      this.ucbOraClient.SelectionChanged += new System.EventHandler(this.ucbOraClient_SelectionChanged);
      this.ucbTNSNames.SelectionChanged += new System.EventHandler(this.ucbTNSNames_SelectionChanged);
      this.gbClient.Text = "Клієнт Oracle";
      this.gbClient.Size = new System.Drawing.Size(240, 80);
      AddRows(this.gbClient, "Клієнт", this.ucbOraClient, "Сервер", this.ucbTNSNames);
      this.tbOraUser.TextChanged += new System.EventHandler(this.tbOraUser_TextChanged);
      this.tbPassword.PasswordChar = '*';
      this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
      this.maxPooSizeORA.Maximum = 1000;
      this.maxPooSizeORA.Minimum = 1;
      this.maxPooSizeORA.Value = 100;
      this.maxPooSizeORA.KeyUp += new KeyEventHandler(this.maxPooSizeORA_KeyUp);
      this.maxPooSizeORA.KeyPress += new KeyPressEventHandler(this.num_KeyPress);
      this.maxPooSizeORA.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      AddRows(this.tbOra, null, this.rbDirect, null, this.gbDirect, null, this.rbClient, null, this.gbClient,
        "Користувач", this.tbOraUser, "Пароль", this.tbPassword, "Пул з'єднань", this.maxPooSizeORA);
      this.tbOra.AutoScroll = true;
      //
      // tbWebApi
      //
      this.uteWCert.ButtonsRight.Add(new EditorButton());
      this.uteWCert.EditorButtonClick += new EditorButtonEventHandler(this.uteWCert_EditorButtonClick);
      this.buttonOpenSwagger.Text = "Відкрити опис API";
      this.buttonOpenSwagger.Click += new System.EventHandler(this.buttonOpenSwagger_Click);
      AddRows(this.tbWebApi, "URL сервера", this.uteWURL, "SSL-сертифікат", this.uteWCert, null, this.buttonOpenSwagger);
      //
      // tbLog
      //
      this.barLogLevel.MinValue = 1;
      this.barLogLevel.MaxValue = 4;
      AddRows(this.tbLog, "Рівень протоколу", this.barLogLevel, null, this.lblLogLevelName);
      //
      // tbAP
      //
      this.neAPPort.Maximum = 65535;
      this.neAPPort.Minimum = 1;
      this.neAPPort.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      this.uteAPKeysPath.ButtonsRight.Add(new EditorButton());
      this.uteAPKeysPath.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
      this.uteAPKeysPath.ValueChanged += new System.EventHandler(this.con_ValueChanged);
      this.cbAPJournal.Text = "Вести журнал у файлі";
      this.cbSendMessageIfFailed.Text = "Повідомляти про помилки";
      this.cbSendMessageIfFailed.CheckedChanged += new System.EventHandler(this.cbSendMessageIfFailed_CheckedChanged);
      this.lblEMail.Text = "E-mail";
      this.lblEMailOrg.Text = "Поштова скринька";
      this.cbMailbox.DropDownStyle = ComboBoxStyle.DropDownList;
      AddRows(this.tbAP, "Порт служби", this.neAPPort, "Папка ключів", this.uteAPKeysPath, null, this.cbAPJournal,
        null, this.cbSendMessageIfFailed, this.lblEMail, this.teRcvEMail, this.lblEMailOrg, this.cbMailbox);
      //
      // btOK, btCancel
      //
      this.btOK.Text = "OK";
      this.btOK.DialogResult = DialogResult.OK;
      this.btOK.Location = new System.Drawing.Point(352, 338);
      this.btCancel.Text = "Скасувати";
      this.btCancel.DialogResult = DialogResult.Cancel;
      this.btCancel.Location = new System.Drawing.Point(440, 338);
      //
      // Form1
      //
      this.AcceptButton = this.btOK;
      this.CancelButton = this.btCancel;
      this.ClientSize = new System.Drawing.Size(536, 372);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Налаштування з'єднання";
      this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
      this.Load += new System.EventHandler(this.Form1_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    // Lays out caption and control pairs one under another; a null caption gives the control the
    // whole row, and a Label caption is placed as it is.
    private static void AddRows(Control parent, params object[] pairs)
    {
      int y = 12;
      for (int i = 0; i + 1 < pairs.Length; i += 2)
      {
        Control control = (Control)pairs[i + 1];
        int x = 12;
        Label caption = pairs[i] as Label ?? (pairs[i] is string ? new Label { Text = (string)pairs[i] } : null);
        if (caption != null)
        {
          caption.SetBounds(12, y + 3, 140, 20);
          parent.Controls.Add(caption);
          x = 160;
        }
        control.Location = new System.Drawing.Point(x, y);
        if (control is GroupBox || control is Panel)
          control.Width = 480 - x;
        else if (!(control is Button))
          control.Width = caption != null ? 320 : 460;
        else
          control.AutoSize = true;
        parent.Controls.Add(control);
        y += control.Height + 8;
      }
    }
  }
}
