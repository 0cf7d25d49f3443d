/*
 * Edits and saves the connection settings of one installation from a single form. LoadParams fills
 * the controls from the global settings, the server's and station's client configuration files,
 * the web API settings and the automatic-processing settings; change handlers keep a few Oracle
 * fields and the server and client ports in step and set _AskSave. When the form closes with OK,
 * Form1_FormClosing validates the input and then writes the global connection string, the server
 * channel, the client configs, client.ini, the web API config and the log level, in that order. If
 * settings changed, it also stores ports in the installation's registry subkey and offers to
 * restart services. Registry lookups match a BusinessDoc subkey by its PATH value and cache that
 * subkey's name in regName.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Text.RegularExpressions;
using System.ServiceProcess;
using ZvitInterface;
using Npgsql;
using System.Text;
using ConnectionSetup.Properties;
using System.Data.Odbc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using RestApiInterface.JsonConfig;

namespace ConnectionSetup
{
  public partial class Form1 : Form
  {
    // The program's keys in the registry (HKLM), one BusinessDoc* subkey an installation, found by
    // its PATH; these values are named as the installer writes them.
    const string REG_INTELLECT = "software\\RenroDor";
    /// <summary>
    /// Subkeys are matched by upper-casing their names and testing this prefix, so every subkey
    /// whose name starts with it, in any case, is looked at.
    /// </summary>
    const string REG_BUSINESSDOC = "BUSINESSDOC";
    const string REG_PORT = "Port";
    /// <summary>
    /// Written only when the Firebird option is on and the change passes CheckParams, or right
    /// after the Firebird settings dialog is accepted.
    /// </summary>
    const string REG_FBPORT = "fbPort";

    /// <summary>
    /// Read once when the form is built; several branches below call Is1CZvit() again instead,
    /// which rereads the global settings each time.
    /// </summary>
    readonly bool is1C = Is1CZvit();
    /// <summary>
    /// Set by the value-change handlers. On an OK close it decides whether CheckParams runs before
    /// saving, and whether registry ports are written and a restart is offered.
    /// </summary>
    bool _AskSave;
    /// <summary>
    /// Cleared after the Firebird settings dialog is accepted. Closing then offers to restart
    /// Firebird together with the service, instead of the service alone.
    /// </summary>
    bool _ShowRestartWnd = true;
    /// <summary>
    /// True only while LoadParams runs, so the radio-button handlers neither mark a change nor
    /// rewrite the Oracle setting while stored values are being shown.
    /// </summary>
    bool _ParamsLoading;
    /// <summary>
    /// This flag and the next one stop the two port handlers from feeding each other's changes back
    /// in a loop.
    /// </summary>
    bool _LockServerChanged;
    bool _LockClientChanged;
    /// <summary>
    /// Name of the registry subkey whose PATH matched this folder. It is found on the first
    /// GetRegValue or SetRegValue call and reused afterwards.
    /// </summary>
    string regName;
    /// <summary>
    /// Read from the registry at construction; when it is empty, the Firebird settings button only
    /// shows a warning.
    /// </summary>
    string fbPath;
    /// <summary>
    /// Entries parsed from the chosen client's tnsnames.ora; SetDirectParams looks up the current
    /// Oracle server name among them.
    /// </summary>
    List<TNSEntry> TNS = new List<TNSEntry>();
    /// <summary>
    /// ORACLE_HOME paths, added by GetOraClients in the same order as the client names go into
    /// ucbOraClient.
    /// </summary>
    readonly List<string> oraClientsPath = new List<string>();
    FireBirdSetting _firebirdSetting;
    PostgreSqlSetting _postgreSqlSetting;
    /// <summary>
    /// Stays null unless ConnectionType is ORA; the Oracle tab and client combo are enabled only
    /// when it is set.
    /// </summary>
    OracleSetting _oracleSetting;
    /// <summary>
    /// Null on a station, in the interop mode, or when loading the settings throws; SaveAPSettings
    /// then has nothing to save.
    /// </summary>
    APSettings _APSettings;
    /// <summary>
    /// Loaded once; the two URL and certificate handlers write into it as the user types, and the
    /// file is written only on an OK close.
    /// </summary>
    readonly WebAPIConfig WebApiConfig = WebAPIConfig.Load();

    public Form1()
    {
      InitializeComponent();
      // Fetched before LoadParams. This first registry lookup also finds and caches regName.
      fbPath = FindRegistryFBConf();
      _ParamsLoading = true;
      // The finally clears the loading flag even if LoadParams throws, so later radio-button
      // changes are tracked again.
      try
      {
        LoadParams();
      }
      finally
      {
        _ParamsLoading = false;
      }
      LoadLogLevel();
      Program.usedLogLevel = GetLogLevel();
      // Wired once the stored values stand in the controls, so that loading them marks nothing.
      this.barLogLevel.ValueChanged += new EventHandler(this.barLogLevel_ValueChanged);
      // Each edit goes straight into WebApiConfig. Nothing writes it to disk until
      // Form1_FormClosing saves it.
      this.uteWURL.ValueChanged += (s, a) => { WebApiConfig.ServerUrl = uteWURL.Text; _AskSave = true; };
      this.uteWCert.ValueChanged += (s, a) => { WebApiConfig.ServerCertSSL = uteWCert.Text; _AskSave = true; };
      // The automatic-processing tab is usable only when LoadParams managed to load its settings.
      this.tbAP.Enabled = _APSettings != null;
      // Loading can fire handlers that set the flag; clearing it here means an untouched form
      // counts as unchanged.
      _AskSave = false;
    }

    /// <summary>
    /// A station has no application server of its own beside it.
    /// </summary>
    bool IsStation
    {
      // Computed anew on each access from whether the server executable sits in the program's
      // folder.
      get { return !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELVILIA.AppServer.exe")); }
    }

    /// <summary>
    /// The installation that runs inside 1C (INTEROPMODE 1C in the global settings).
    /// </summary>
    public static bool Is1CZvit()
    {
      // Reads the global settings fresh on every call, unlike the is1C field.
      return MELVILIA.Config.ZvitConfig.GetGblValue(MELVILIA.Config.ZvitConfig.GetGblConfig(), "INTEROPMODE") == "1C";
    }

    void GetLicenseKey()
    {
      GetLicenseKey(MELVILIA.Config.ZvitConfig.GetGblConfig());
    }

    /// <summary>
    /// The Oracle provider's key of the global settings, as the connection string's part.
    /// </summary>
    void GetLicenseKey(XmlDocument gblConfig)
    {
      string key = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "LicenseKey");
      // An empty or missing key gives an empty suffix; a key "K1" gives ";License Key=K1", which
      // CheckConnectToDb appends to the connection string.
      LicKey = string.IsNullOrEmpty(key) ? string.Empty : ";License Key=" + key;
    }

    static string ConfigPath(string name)
    {
      // For "station" this gives <program folder>\config\station.client.config.
      return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), name + ".client.config");
    }

    static XmlElement ServerParam(XmlDocument doc, string name)
    {
      // The name is placed between quotes in the XPath. The result is null when no such Param
      // exists.
      return doc.SelectSingleNode("/configuration/MELVILIA/Server/Channel/Params/Param[@name='" + name + "']") as XmlElement;
    }

    /// <summary>
    /// Returns the &lt;value&gt; element of the named setting under
    /// &lt;exeName&gt;.Properties.Settings. With create false, a missing section or setting gives
    /// null; with create true, missing parts are built.
    /// </summary>
    static XmlElement ClientSetting(XmlDocument doc, string exeName, string name, bool create)
    {
      string path = "/configuration/applicationSettings/" + exeName + ".Properties.Settings";
      XmlElement settings = doc.SelectSingleNode(path) as XmlElement;
      if (settings == null && create)
      {
        // Uses the existing applicationSettings node. Otherwise one is appended under the root,
        // and a configuration root is created first when the document is empty, as a new file from
        // SaveClientConfig is.
        XmlNode parent = doc.SelectSingleNode("/configuration/applicationSettings")
          ?? (doc.DocumentElement ?? doc.AppendChild(doc.CreateElement("configuration"))).AppendChild(doc.CreateElement("applicationSettings"));
        settings = (XmlElement)parent.AppendChild(doc.CreateElement(exeName + ".Properties.Settings"));
      }
      XmlElement setting = settings == null ? null : settings.SelectSingleNode("setting[@name='" + name + "']") as XmlElement;
      if (setting == null && create)
      {
        // A new setting gets the name, serializeAs="String" and an empty value child, so the
        // returned element can take the address text at once.
        setting = (XmlElement)settings.AppendChild(doc.CreateElement("setting"));
        setting.SetAttribute("name", name);
        setting.SetAttribute("serializeAs", "String");
        setting.AppendChild(doc.CreateElement("value"));
      }
      return setting == null ? null : setting["value"];
    }

    static string HostOf(string address)
    {
      int colon = address.LastIndexOf(':');
      // Cuts at the last colon: "srv:8080" gives "srv", and "srv" comes back whole.
      return colon < 0 ? address : address.Substring(0, colon);
    }

    static decimal PortOf(string address, decimal defaultPort)
    {
      int colon = address.LastIndexOf(':'), port;
      // "srv:8080" gives 8080; "srv", or "srv:x" where the text after the colon isn't a number,
      // gives defaultPort.
      return colon >= 0 && int.TryParse(address.Substring(colon + 1), out port) ? port : defaultPort;
    }

    /// <summary>
    /// Puts the stored settings into the controls: the database of the global settings, the
    /// server's channel, the client's server address, the web API and the automatic processing.
    /// </summary>
    void LoadParams()
    {
      XmlDocument gblConfig = MELVILIA.Config.ZvitConfig.GetGblConfig();
      string conType = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionType");
      // A missing connection string becomes empty, so the setting constructors below always get a
      // string.
      string conString = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionString") ?? string.Empty;

      // Each database's setting is parsed from the stored string only when that is its type;
      // otherwise it is parsed from an empty string, and the fields show what the parser yields
      // for that.
      _firebirdSetting = new FireBirdSetting(conType == "FB" ? conString : string.Empty);
      this.tb_db_SERVER.Text = _firebirdSetting.Server;
      // A port of zero or less falls back to FormFBParams.FB_DEFAULTPORT.
      this.nUD_db_PORT.Value = _firebirdSetting.Port > 0 ? _firebirdSetting.Port : FormFBParams.FB_DEFAULTPORT;
      this.tb_db_USER.Text = _firebirdSetting.User;
      this.tb_db_PASSWORD.Text = _firebirdSetting.Password;
      this.tb_db_DATABASE.Text = _firebirdSetting.Database;
      this.uceFBServOn.Checked = conType == "FB";
      // The same enable rule is applied in ultraCheckEditor1_CheckedChanged when the checkbox
      // changes.
      this.tb_db_SERVER.Enabled = this.nUD_db_PORT.Enabled = this.tb_db_DATABASE.Enabled = this.btShowFBSettings.Enabled = this.uceFBServOn.Checked;

      _postgreSqlSetting = new PostgreSqlSetting(conType == "PG" ? conString : string.Empty);
      this.tb_pg_SERVER.Text = _postgreSqlSetting.Host;
      this.nUD_pg_PORT.Value = _postgreSqlSetting.Port;
      this.tb_pg_USER.Text = _postgreSqlSetting.UserName;
      this.tb_pg_PASSWORD.Text = _postgreSqlSetting.Password;
      this.tb_pg_DATABASE.Text = _postgreSqlSetting.DataBase;

      if (conType == "ORA")
      {
        _oracleSetting = new OracleSetting(conString);
        // Fills the client combo before ClientHome is shown in it below.
        GetOraClients();
        this.tbOraServer.Text = _oracleSetting.Srv;
        this.tbOraUser.Text = _oracleSetting.UserId;
        this.tbPassword.Text = _oracleSetting.Pass;
        this.tbSID.Text = _oracleSetting.SidValue;
        int port;
        // A DirectPort that isn't a number leaves the control at its current value.
        if (int.TryParse(_oracleSetting.DirectPort, out port))
          this.uneDirectPort.Value = port;
        // Clamped into the control's Minimum..Maximum, so an out-of-range stored pool size is
        // shown as the nearest limit instead of being assigned as is.
        this.maxPooSizeORA.Value = Math.Max(this.maxPooSizeORA.Minimum, Math.Min(this.maxPooSizeORA.Maximum, _oracleSetting.MaxPoolSize));
        this.ucbOraClient.Text = _oracleSetting.ClientHome;
        // Client mode is chosen when a client home is stored; otherwise the direct mode is
        // selected.
        this.rbClient.Checked = !string.IsNullOrEmpty(_oracleSetting.ClientHome);
        this.rbDirect.Checked = !this.rbClient.Checked;
      }
      this.tbOra.Enabled = this.ucbOraClient.Enabled = _oracleSetting != null;

      // Without the server's config file, the port, bind address and SSL controls keep their
      // designer values.
      if (File.Exists(ConfigPath("MELVILIA.AppServer")))
      {
        XmlDocument srvConfig = MELVILIA.Config.XmlUtils.Load(ConfigPath("MELVILIA.AppServer"));
        XmlElement port = ServerParam(srvConfig, "port"), bindTo = ServerParam(srvConfig, "bindTo");
        XmlElement sslCert = ServerParam(srvConfig, "sslCert"), sslPwd = ServerParam(srvConfig, "sslPwd");
        if (port != null)
          this.edSrvPort.Value = Convert.ToDecimal(port.GetAttribute("value"));
        if (bindTo != null)
          this.utMsSrvIP.Text = bindTo.GetAttribute("value");
        // SSL counts as on exactly when an sslCert parameter exists.
        this.cbUseSsl.Checked = sslCert != null;
        this.utSslCert.Text = sslCert == null ? string.Empty : sslCert.GetAttribute("value");
        // The file holds the password passed through EncSsl; DecSsl turns it back for display.
        this.utSslPwd.Text = sslPwd == null ? string.Empty : DecSsl(sslPwd.GetAttribute("value"));
      }
      this.utSslCert.Enabled = this.utSslPwd.Enabled = this.cbUseSsl.Checked;

      string remoteServer = null;
      if (File.Exists(ConfigPath("station")))
      {
        XmlElement value = ClientSetting(MELVILIA.Config.XmlUtils.Load(ConfigPath("station")), "station", "RemoteServer", false);
        remoteServer = value == null ? null : value.InnerText;
      }
      // With no stored address, the default is built from the server's own channel: bind address
      // empty and port 8000 give "localhost:8000".
      if (string.IsNullOrEmpty(remoteServer))
        remoteServer = (string.IsNullOrEmpty(this.utMsSrvIP.Text) ? "localhost" : this.utMsSrvIP.Text) + ":" + this.edSrvPort.Value;
      this.edClientIP.Text = HostOf(remoteServer);
      // An address without a usable port takes the server's port.
      this.edClientPort.Value = PortOf(remoteServer, this.edSrvPort.Value);

      this.uteWURL.Text = WebApiConfig.ServerUrl;
      this.uteWCert.Text = WebApiConfig.ServerCertSSL;

      if (!IsStation && !is1C)
      {
        try
        {
          _APSettings = new APSettings();
          this.neAPPort.Value = _APSettings.AutoProcPort;
          this.uteAPKeysPath.Text = _APSettings.SKeysPath;
          this.cbAPJournal.Checked = _APSettings.WriteFileJournal;
          this.cbSendMessageIfFailed.Checked = _APSettings.InformAboutErrors;
          this.teRcvEMail.Text = _APSettings.RcvEMail;
          if (_APSettings.OrgMailbox != null)
          {
            // The mailbox list holds only the organisation's EDRPOU value, which is selected.
            this.cbMailbox.Items.Add(_APSettings.OrgMailbox.EDRPOU);
            this.cbMailbox.SelectedIndex = 0;
          }
        }
        catch (Exception)
        {
          // No settings files of the automatic processing beside the program.
          _APSettings = null;
        }
      }
      // Called directly so the e-mail controls' enabled state matches the loaded checkbox, whether
      // or not loading fired the handler.
      cbSendMessageIfFailed_CheckedChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// The connection string of the chosen database, from its fields, into the global settings.
    /// </summary>
    void SaveGlobalXml()
    {
      XmlDocument gblConfig = MELVILIA.Config.ZvitConfig.GetGblConfig();
      // The type is read from the global settings, not from the form, so saving keeps the stored
      // database type.
      string conType = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionType");
      string conString;
      // The Firebird branch depends only on the stored type, not on the uceFBServOn checkbox.
      if (conType == "FB")
      {
        _firebirdSetting.Server = this.tb_db_SERVER.Text;
        _firebirdSetting.Port = Decimal.ToInt32(this.nUD_db_PORT.Value);
        _firebirdSetting.User = this.tb_db_USER.Text;
        _firebirdSetting.Password = this.tb_db_PASSWORD.Text;
        _firebirdSetting.Database = this.tb_db_DATABASE.Text;
        conString = _firebirdSetting.ToString();
      }
      else if (conType == "PG")
      {
        _postgreSqlSetting.Host = this.tb_pg_SERVER.Text;
        _postgreSqlSetting.Port = Decimal.ToInt32(this.nUD_pg_PORT.Value);
        _postgreSqlSetting.UserName = this.tb_pg_USER.Text;
        _postgreSqlSetting.Password = this.tb_pg_PASSWORD.Text;
        _postgreSqlSetting.DataBase = this.tb_pg_DATABASE.Text;
        conString = _postgreSqlSetting.ToString();
      }
      else if (_oracleSetting != null)
      {
        _oracleSetting.MaxPoolSize = Decimal.ToInt32(this.maxPooSizeORA.Value);
        conString = _oracleSetting.ToString();
      }
      else
        return;
      MELVILIA.Config.ZvitConfig.SetGblValue(AppDomain.CurrentDomain.BaseDirectory, "ConnectionString", conString);
    }

    /// <summary>
    /// The server's channel (port, address, SSL certificate) into its settings file.
    /// </summary>
    void SaveSrvConfig()
    {
      // A station has no server config, and its global connection string isn't rewritten either.
      if (IsStation)
        return;
      // Saved before the file check, so the connection string is written even when the server's
      // config file is absent.
      SaveGlobalXml();
      if (!File.Exists(ConfigPath("MELVILIA.AppServer")))
        return;
      XmlDocument doc = MELVILIA.Config.XmlUtils.Load(ConfigPath("MELVILIA.AppServer"));
      XmlNode prms = doc.SelectSingleNode("/configuration/MELVILIA/Server/Channel/Params");
      SetServerParam(doc, prms, "port", this.edSrvPort.Value.ToString());
      // A blank bind address removes the bindTo parameter rather than storing spaces.
      SetServerParam(doc, prms, "bindTo", string.IsNullOrWhiteSpace(this.utMsSrvIP.Text) ? null : this.utMsSrvIP.Text.Trim());
      // With SSL off, both the certificate and password parameters are removed.
      SetServerParam(doc, prms, "sslCert", this.cbUseSsl.Checked ? this.utSslCert.Text : null);
      // The password is written through EncSsl, the counterpart of the DecSsl used in LoadParams.
      SetServerParam(doc, prms, "sslPwd", this.cbUseSsl.Checked ? EncSsl(this.utSslPwd.Text) : null);
      doc.Save(ConfigPath("MELVILIA.AppServer"));
    }

    static void SetServerParam(XmlDocument doc, XmlNode prms, string name, string value)
    {
      XmlElement param = ServerParam(doc, name);
      // A null value means remove: an existing Param is deleted, and a missing one stays missing.
      if (value == null)
      {
        if (param != null)
          param.ParentNode.RemoveChild(param);
        return;
      }
      if (param == null)
      {
        // A new Param is appended under the Params node passed in, keyed by name.
        param = (XmlElement)prms.AppendChild(doc.CreateElement("Param"));
        param.SetAttribute("name", name);
      }
      param.SetAttribute("value", value);
    }

    /// <summary>
    /// The server address that a program of this folder connects to, into its settings file.
    /// </summary>
    void SaveClientConfig(string exeName)
    {
      string path = ConfigPath(exeName);
      XmlDocument doc;
      if (File.Exists(path))
        doc = MELVILIA.Config.XmlUtils.Load(path);
      else
      {
        // A missing file starts as an empty document with an XML declaration; ClientSetting builds
        // the rest of the structure.
        doc = new XmlDocument();
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
      }
      ClientSetting(doc, exeName, "RemoteServer", true).InnerText = this.edClientIP.Text.Trim() + ":" + this.edClientPort.Value;
      // Makes sure the config folder exists before a new file is saved into it.
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      doc.Save(path);
    }

    /// <summary>
    /// The server address for the stations that are set up from this folder.
    /// </summary>
    void SaveClientIni()
    {
      // Overwrites the whole file with one [Connection] section holding the same "host:port" as
      // the client configs.
      File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "client.ini"),
        "[Connection]" + Environment.NewLine + "RemoteServer=" + this.edClientIP.Text.Trim() + ":" + this.edClientPort.Value + Environment.NewLine);
    }

    /// <summary>
    /// The network client reads the same server address as the others.
    /// </summary>
    void SaveEzvitnetConfig()
    {
      // Unlike the three configs saved in Form1_FormClosing, this one is only updated, never
      // created.
      if (File.Exists(ConfigPath("ezvitnet")))
        SaveClientConfig("ezvitnet");
    }

    /// <summary>
    /// The automatic processing's settings from the tab; false keeps the window open.
    /// </summary>
    bool SaveAPSettings()
    {
      // No loaded settings means nothing to save, so closing goes on.
      if (_APSettings == null)
        return true;
      // An e-mail address is required only when error notification is turned on.
      if (this.cbSendMessageIfFailed.Checked && string.IsNullOrWhiteSpace(this.teRcvEMail.Text))
      {
        ZvitClientInterface.MsgBox.Show("Не заповнено поле E-mail!", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      // The fields are copied before Save. If Save throws, the object already holds the new
      // values, and the form stays open for another try.
      _APSettings.AutoProcPort = Decimal.ToInt32(this.neAPPort.Value);
      _APSettings.SKeysPath = this.uteAPKeysPath.Text;
      _APSettings.WriteFileJournal = this.cbAPJournal.Checked;
      _APSettings.InformAboutErrors = this.cbSendMessageIfFailed.Checked;
      _APSettings.RcvEMail = this.teRcvEMail.Text;
      try
      {
        _APSettings.Save();
      }
      catch (Exception ex)
      {
        ZvitClientInterface.MsgBox.Show(ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      return true;
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      // This runs on every close, OK or not, except local mode and stations. It records the result
      // of a test connection from the stored settings in Program.connectToDb; any exception is
      // swallowed.
      if (!Program.IsLocal && !IsStation)
      {
        try { CheckConnectToDb(); }
        catch { }
      }
      // Validation and saving happen only for OK; any other close leaves all files as they are.
      if (DialogResult == DialogResult.OK)
      {
        // The combo is enabled only for an Oracle installation, which then needs a chosen client.
        if ((this.ucbOraClient.Enabled) && (string.IsNullOrEmpty(ucbOraClient.Text)))
        {
          ZvitClientInterface.MsgBox.Show(Properties.Resources.OracleChoiceMissing, "Увага", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Cancelling and resetting DialogResult keeps the form open, and the next OK click
          // starts these checks again.
          e.Cancel = true;
          this.DialogResult = DialogResult.None;
          return;
        }

        try
        {
          // Firebird input is validated before anything is written, but only when something
          // changed and the Firebird option is on.
          if (this._AskSave && this.uceFBServOn.Checked && !CheckParams())
          {
            e.Cancel = true;
            this.DialogResult = DialogResult.None;
            return;
          }

          if (!IsStation && !Is1CZvit())
          {
            if (!SaveAPSettings())
            {
              e.Cancel = true;
              this.DialogResult = DialogResult.None;
              return;
            }
          }

          if (WebApiConfig != null)
          {
            string remoteServIP;
            // The HTTPS rule applies only when both a URL and a certificate are stored. Relative
            // and file URIs, and URIs that fail to parse, pass without a message.
            if (!string.IsNullOrEmpty(WebApiConfig.ServerUrl) && !string.IsNullOrEmpty(WebApiConfig.ServerCertSSL))
            {
              try
              {
                Uri urlObj;
                if (Uri.TryCreate(this.uteWURL.Text, UriKind.RelativeOrAbsolute, out urlObj))
                  if (urlObj.IsAbsoluteUri && !urlObj.IsFile)
                    if (urlObj.Scheme != Uri.UriSchemeHttps)
                    {
                      if (is1C)
                      {
                        System.Windows.Forms.MessageBox.Show("Для використання SSL-сертифіката необхідно вказувати URL з протоколом HTTPS", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                      else
                      {
                        ZvitClientInterface.MsgBox.Show("Для використання SSL-сертифіката необхідно вказувати URL з протоколом HTTPS", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                      e.Cancel = true;
                      this.DialogResult = DialogResult.None;
                      return;
                    }
              }
              catch { }
            }

            // The web API is pointed at the server's own bind address and port, not at the client
            // fields; an empty address and port 8000 give "localhost:8000".
            remoteServIP = string.IsNullOrWhiteSpace(this.utMsSrvIP.Text) ? "localhost" : this.utMsSrvIP.Text;
            WebApiConfig.RemoteServer = remoteServIP + ":" + this.edSrvPort.Value.ToString();
            if (WebApiConfig != null) WebApiConfig.Save();
          }
          // The checkbox is cleared in Form1_Load and set again by edits to the server port or
          // address.
          if (this.cb_clientIni.Checked) SaveClientIni();

          SaveSrvConfig();

          // The three client configs are written on every OK close, and created if missing, with
          // the same address.
          SaveClientConfig("ezvit");
          SaveClientConfig("station");
          SaveClientConfig("ZvitServerMonitor");

          SaveEzvitnetConfig();
          SaveLogLevel();

          // The files above are already written when this block runs. A failing CheckParams here
          // keeps the form open, but it doesn't undo them.
          if (this._AskSave)
          {
            if (this.uceFBServOn.Checked)
            {
              if (!CheckParams())
              {
                e.Cancel = true;
                this.DialogResult = DialogResult.None;
                return;
              }
              SetRegValue(REG_FBPORT, this.nUD_db_PORT.Value.ToString());
            }

            // Registry ports and service restarts concern only an installation with its own server
            // in non-local mode.
            if (!Program.IsLocal && !IsStation)
            {
              SetRegValue(REG_PORT, this.edSrvPort.Value.ToString());

              string serviceName = GetRegValue("ServiceName");
              string fbSName = GetRegValue("fbSName");
              DialogResult dlgRet = DialogResult.None;

              // Without a Firebird dialog change, only the application service is offered. Yes
              // restarts it through FormWaiting with no Firebird name, Cancel keeps the form open,
              // and No shows a reminder to restart later.
              if (_ShowRestartWnd)
              {
                if(Is1CZvit())
                {
                  dlgRet = System.Windows.Forms.MessageBox.Show(string.Format("Перезавантажити зараз службу ZALSARIA {0}?", serviceName), "", MessageBoxButtons.YesNoCancel);
                }
                else
                {
                  dlgRet = ZvitClientInterface.MsgBox.Show(string.Format("Перезавантажити зараз службу MIVENO {0}?", serviceName), "", MessageBoxButtons.YesNoCancel);
                }

                if (dlgRet == DialogResult.Yes)
                  FormWaiting.ShowForm(null, serviceName);
                else
                {
                  if (dlgRet == DialogResult.Cancel) e.Cancel = true;
                  else
                  {
                    if (Is1CZvit())
                    {
                      System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.WarnRestartServiceMes1CZvit, serviceName), "Увага", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                      ZvitClientInterface.MsgBox.Show(string.Format(Properties.Resources.WarnRestartServiceMes, serviceName), "Увага", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                  }
                }
              }
              else
              {
                bool bRestartFB = false;
                // A Firebird restart is offered only when the installation names a Firebird
                // service, no old distribution is registered, and no other installation shares
                // that service name. Otherwise dlgRet stays None, and the reminder below names
                // both services.
                if (!string.IsNullOrEmpty(fbSName))
                  if (!FindOldDistrib() && !DuplFbSrv(fbSName))
                  {
                    if (Is1CZvit())
                    {
                      dlgRet = System.Windows.Forms.MessageBox.Show(string.Format("Перезавантажити зараз служби Firebird {0} і ZALSARIA {1}?", fbSName, serviceName), "", MessageBoxButtons.YesNoCancel);
                    }
                    else
                    {
                      dlgRet = ZvitClientInterface.MsgBox.Show(string.Format("Перезавантажити зараз служби Firebird {0} і MIVENO {1}?", fbSName, serviceName), "", MessageBoxButtons.YesNoCancel);
                    }
                       
                    if (dlgRet == DialogResult.Yes) bRestartFB = true;
                  }

                if (bRestartFB)
                  FormWaiting.ShowForm(fbSName, serviceName);
                else
                {
                  if (dlgRet == DialogResult.Cancel) e.Cancel = true;
                  else
                  {
                    if (Is1CZvit())
                    {
                      System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.WarnRestartMes1CZvit, serviceName, fbSName), "Увага");
                    }
                    else
                    {
                      ZvitClientInterface.MsgBox.Show(string.Format(Properties.Resources.WarnRestartMes, serviceName, fbSName), "Увага");
                    }
                  }
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          // Any exception while saving is shown, and the form stays open.
          if (is1C)
            System.Windows.Forms.MessageBox.Show(ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
          else
            ZvitClientInterface.MsgBox.Show(ex.Message, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
          this.DialogResult = DialogResult.None;
        }
      }
    }

    private void CheckConnectToDb()
    {
      XmlDocument gblConfig = MELVILIA.Config.ZvitConfig.GetGblConfig();
      string conString = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionString");
      string connectionType = MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionType");
      string strErr;

      // The check's error text is discarded; only the success flag is kept in Program.connectToDb.
      // An unknown type leaves the flag unchanged.
      switch (connectionType)
      {
        case ("FB"):
          Program.connectToDb = CheckConnectFb(conString, out strErr);
          return;
        case ("PG"):
          Program.connectToDb = CheckConnectPg(conString, out strErr);
          break;
        case ("ORA"):
          // The license key is read from the global settings only when none is cached and the
          // stored string carries none.
          if (string.IsNullOrEmpty(LicKey) && !conString.Contains("License Key="))
          {
            GetLicenseKey(gblConfig);
          }
          conString += LicKey;
          Program.connectToDb = CheckConnectOra(conString, out strErr);
          break;
        default:
          return;
      }
    }

    private bool CheckParams()
    {
      XmlDocument gblConfig = MELVILIA.Config.ZvitConfig.GetGblConfig();
      string strErr = string.Empty;

      // The type again comes from the global settings, so the form validates the stored database
      // kind.
      if (MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionType") == "FB")
      {
        // Most checks in this group assign rather than append. When several fields are empty, the
        // message names the last failing check, and only the port message is appended.
        if (this.tb_db_SERVER.Text == string.Empty)
          strErr = "Не заповнено поле адреса!\n";
        // A port value of 1 counts as not filled.
        if (this.nUD_db_PORT.Value == 1)
          strErr += "Не заповнено поле порт!";
        if (this.tb_db_USER.Text == string.Empty)
          strErr = "Не заповнено поле Користувач!\n";
        if (this.tb_db_PASSWORD.Text == string.Empty)
          strErr = "Не заповнено поле Пароль!\n";
        else
          if (!Regex.IsMatch(this.tb_db_PASSWORD.Text, "^[A-Za-z0-9_!#$]+$"))
          strErr = @"Пароль має містити лише наступні символи: A-Za-z0-9_!#$" + "\n";

        // The TCP probe runs only when there is no error yet and the port control is enabled; it
        // is disabled after the Firebird dialog supplies a port.
        if ((this.nUD_db_PORT.Enabled) && (strErr == string.Empty) && !CheckConnection(this.tb_db_SERVER.Text, Convert.ToInt32(this.nUD_db_PORT.Value)))
        {
          strErr += string.Format("Не можливо з'єднатися з {0} : {1}", this.tb_db_SERVER.Text, this.nUD_db_PORT.Value);
        }

        // The fields go into the setting even when validation failed, so a later SaveGlobalXml
        // writes what is on screen.
        this._firebirdSetting.Server = this.tb_db_SERVER.Text;
        this._firebirdSetting.Port = Decimal.ToInt32(this.nUD_db_PORT.Value);
        this._firebirdSetting.User = this.tb_db_USER.Text;
        this._firebirdSetting.Password = this.tb_db_PASSWORD.Text;
        this._firebirdSetting.Database = this.tb_db_DATABASE.Text;
        if (string.IsNullOrEmpty(strErr))
        {
          // A real connection is tried only after all checks pass; its error text becomes the
          // message.
          CheckConnectFb(_firebirdSetting.ToString(), out strErr);
        }
      }
      else if (MELVILIA.Config.ZvitConfig.GetGblValue(gblConfig, "ConnectionType") == "PG")
      {
        if (this.tb_pg_SERVER.Text == string.Empty)
          strErr = "Не заповнено поле адреса!";
        // Unlike Firebird, any PostgreSQL port of 1 or less counts as not filled.
        if (this.nUD_pg_PORT.Value <= 1)
          strErr = "Не заповнено поле порт!";
        if (this.tb_pg_USER.Text == string.Empty)
          strErr = "Не заповнено поле Користувач!";
        if (this.tb_pg_DATABASE.Text == string.Empty)
          strErr = "Не заповнено поле Ім'я бази даних!";
        if (this.tb_pg_PASSWORD.Text == string.Empty)
          strErr = "Не заповнено поле Пароль!";
        else
          if (!Regex.IsMatch(this.tb_pg_PASSWORD.Text, "^[A-Za-z0-9_!#$]+$"))
          strErr = @"Пароль має містити лише наступні символи: A-Za-z0-9_!#$" + "\n";

        if ((this.nUD_pg_PORT.Enabled) && (strErr == string.Empty) && !CheckConnection(this.tb_pg_SERVER.Text, (int)this.nUD_pg_PORT.Value))
        {
          strErr = string.Format("Не можливо з'єднатися з {0} : {1}", this.tb_pg_SERVER.Text, this.nUD_pg_PORT.Value);
        }

        this._postgreSqlSetting.Host = this.tb_pg_SERVER.Text;
        this._postgreSqlSetting.Port = Decimal.ToInt32(this.nUD_pg_PORT.Value);
        this._postgreSqlSetting.UserName = this.tb_pg_USER.Text;
        this._postgreSqlSetting.Password = this.tb_pg_PASSWORD.Text;
        this._postgreSqlSetting.DataBase = this.tb_pg_DATABASE.Text;
        if (string.IsNullOrEmpty(strErr))
        {
          CheckConnectPg(_postgreSqlSetting.ToString(), out strErr);
        }
      }
      else if (this._oracleSetting != null)
      {
        // Oracle rules form one else-if chain, so only the first failing rule is reported. The
        // server name is read from _oracleSetting, which tbOraServer_TextChanged keeps in step
        // with the text box.
        if (string.IsNullOrEmpty(ucbOraClient.Text) && rbClient.Checked)
          strErr = "Не обрано клієнт Oracle!\n";
        else if (string.IsNullOrEmpty(this._oracleSetting.Srv))
          strErr = "Не заповнено поле Сервер Oracle!\n";
        else if (string.IsNullOrEmpty(this.tbSID.Text) && rbDirect.Checked)
          strErr = "Не заповнено поле SID!\n";
        else if (string.IsNullOrEmpty(this.tbOraUser.Text))
          strErr = "Не заповнено поле Користувач Oracle!\n";
        else if (string.IsNullOrEmpty(this.tbPassword.Text))
          strErr = "Не заповнено поле Пароль!\n";
        else
          if (!Regex.IsMatch(this.tbPassword.Text, "^[A-Za-z0-9_!#$]+$"))
          strErr = @"Пароль має містити лише наступні символи: A-Za-z0-9_!#$" + "\n";
        else
        {
          // User and password reach the setting only when every rule passed, just before the test
          // connection.
          this._oracleSetting.UserId = this.tbOraUser.Text;
          this._oracleSetting.Pass = this.tbPassword.Text;
          CheckConnectOra(_oracleSetting.ToString(), out strErr);
        }
      }

      // SSL problems are appended to any database message, so both can show in one box.
      if (cbUseSsl.Checked)
      {
        if (cbUseSsl.Checked && String.IsNullOrEmpty(utSslCert.Text))
          strErr += "Не заповнено поле серифікат захищенного з'єднання.\n";
        else if (!File.Exists(utSslCert.Text))
          strErr += "За вказаним шляхом не знайдено SSL сертифікат.\n";
        else
        {
          try
          {
            // Loading the certificate with the given password checks that the file and password
            // fit; Reset then releases it.
            X509Certificate2 cert = new X509Certificate2(utSslCert.Text, utSslPwd.Text);
            cert.Reset();
          }
          catch
          {
            strErr += "Не вдалося завантажити SSL сертифікат. Можливо вказаний неправильний пароль.\n";
          }
        }
      }

      // Any collected message is shown, and false keeps the form open.
      if (!string.IsNullOrEmpty(strErr))
      {
        if (is1C)
        {
          System.Windows.Forms.MessageBox.Show(strErr, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(strErr, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return false;
      }
      return true;
    }

    private bool CheckConnection(String server, Int32 port)
    {
      bool bRet = false;
      try
      {
        // Success means only that a TCP connection opened; the client is closed at once. Any
        // exception, such as an unknown host or a refused port, gives false.
        using (TcpClient tcpClient = new TcpClient())
        {
          tcpClient.Connect(server, port);
        }
        bRet = true;
      }
      catch { }
      return bRet;
    }

    private void edSrvPort_ValueChanged(object sender, EventArgs e)
    {
      // Set while edClientPort_ValueChanged writes this control, so a change coming from the
      // client side doesn't copy back or tick client.ini.
      if (this._LockServerChanged) return;

      this._LockClientChanged = true;
      try
      {
        // Setting server port 9000 copies 9000 to the client port. The lock makes the client
        // handler return at once, and client.ini is marked for saving.
        this.edClientPort.Value = this.edSrvPort.Value;
        this.cb_clientIni.Checked = true;
      }
      finally
      {
        this._LockClientChanged = false;
      }
    }

    private void edClientPort_ValueChanged(object sender, EventArgs e)
    {
      // Set while edSrvPort_ValueChanged writes the client port, so its own copy doesn't echo
      // back.
      if (this._LockClientChanged) return;

      this._LockServerChanged = true;
      try
      {
        this.edSrvPort.Value = this.edClientPort.Value;
      }
      finally
      {
        this._LockServerChanged = false;
      }
    }

    private void Form1_Load(object sender, EventArgs e)
    {
      // Runs after the constructor's loading, whose port and address assignments can tick this box
      // through the handlers above.
      this.cb_clientIni.Checked = false;
    }

    private void utMsSrvIP_ValueChanged(object sender, EventArgs e)
    {
      // The client address follows the server's bind address, and client.ini is marked for
      // rewriting.
      this.edClientIP.Text = this.utMsSrvIP.Text;
      this.cb_clientIni.Checked = true;
    }

    private void showHelpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Plain concatenation relies on BaseDirectory ending with a separator.
      string helpFile = AppDomain.CurrentDomain.BaseDirectory + @"help\ConnectionSetup.chm";
      if (!File.Exists(helpFile))
      {
        if (is1C)
        {
          System.Windows.Forms.MessageBox.Show(Resources.HelpIsMissing, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(Resources.HelpIsMissing, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return;
      }
      Help.ShowHelp(this, helpFile);
    }

    private void utMsSrvIP_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
    {
      IPAddress ipadr = null;
      // Text that parses as an IP address is accepted without a beep or kept focus even though it
      // doesn't fit the mask.
      if (IPAddress.TryParse((sender as UltraMaskedEdit).Text, out ipadr))
      {
        e.Beep = false;
        e.RetainFocus = false;
      }
    }

    #region папка у реєстрі
    private void btShowFBSettings_Click(object sender, EventArgs e)
    {
      int portNum = Convert.ToInt32(this.nUD_db_PORT.Value);
      // Without a Firebird path from the registry, the dialog can't find firebird.conf, so only a
      // warning is shown.
      if (string.IsNullOrEmpty(fbPath))
      {
        if (Is1CZvit())
        {
          System.Windows.Forms.MessageBox.Show(Resources.WarnFBPath1CZvit);
          return;
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(Resources.WarnFBPath);
          return;
        }
      }
      string confFile = Path.Combine(fbPath, "firebird.conf");
      // The dialog writes firebird.conf, so a file that can't be written stops here.
      if (!ConfFile.CheckWritePermission(confFile))
      { 
        if(Is1CZvit())
        {
          System.Windows.Forms.MessageBox.Show(string.Format(Resources.NotWriteableFileMes, confFile));
          return;
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(string.Format(Resources.NotWriteableFileMes, confFile));
          return;
        }      
      }
      string servicesPort = ConfFile.GetValue(confFile, "RemoteServicePort");
      // Warns when the form's port differs from what firebird.conf gives. With no
      // RemoteServicePort, Firebird listens on 3050, so a form port of 3051 warns; a file value of
      // "3051" and a form port of 3050 warn too.
      if (string.IsNullOrEmpty(servicesPort) && portNum != 3050 || !string.IsNullOrEmpty(servicesPort) && portNum.ToString() != servicesPort)
      {
        if (is1C)
        {
          System.Windows.Forms.MessageBox.Show(string.Format(Resources.WarningPortMes, fbPath));
        }
        else
        {
          ZvitClientInterface.MsgBox.Show(string.Format(Resources.WarningPortMes, fbPath));
        }
      }
      FormFBParams fbpars = new FormFBParams(fbPath, portNum);
      if (fbpars.ShowDialog() == DialogResult.OK)
      {
        if (this.nUD_db_PORT.Value != fbpars.PortNum)  // підтягнули з конфігу
        {
          this.nUD_db_PORT.Value = fbpars.PortNum;
          // A port taken from the config is locked in the control, which also skips the TCP probe
          // in CheckParams.
          this.nUD_db_PORT.Enabled = false;
        }
        // Saved at once, not on close; marking a change and clearing _ShowRestartWnd make closing
        // offer the Firebird restart.
        SaveGlobalXml();
        SetRegValue(REG_FBPORT, this.nUD_db_PORT.Value.ToString());
        _AskSave = true;
        _ShowRestartWnd = false;
      }
    }

    // у реєстрі є такий самий Firebird є більше одного разу
    private bool DuplFbSrv(string fbSrvName)
    {
      // Counts every installation subkey that names this Firebird service. More than one means the
      // service is shared, and no restart is offered.
      int nFndMinePass = 0;
      using (RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey(REG_INTELLECT, false))
      {
        foreach (string currKey in rSubKeyl.GetSubKeyNames())
        {
          if (currKey.ToUpper().StartsWith(REG_BUSINESSDOC))
          {
            string keyVal;
            using (RegistryKey rkey = rSubKeyl.OpenSubKey(currKey, false))
              keyVal = rkey.GetValue("fbSName", "") as string;
            if (!string.IsNullOrEmpty(keyVal) && keyVal == fbSrvName)
              nFndMinePass++;
          }
        }
      }
      return nFndMinePass > 1;
    }

    // У реєстрі є запис про старий дистрибутив
    private bool FindOldDistrib()
    {
      using (RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey(REG_INTELLECT, false))
      {
        RegistryKey rkey = null;
        foreach (string currKey in rSubKeyl.GetSubKeyNames())
        {
          if (currKey.ToUpper().StartsWith(REG_BUSINESSDOC))
          {
            using (rkey = rSubKeyl.OpenSubKey(currKey, false))
            {
              string s = rkey.GetValue("ServiceName", "") as string;
              // An installation with a real service name, not "-1", but no fbSName value counts as
              // an old distribution.
              if (!string.IsNullOrEmpty(s) && s != "-1" && rkey.GetValue("fbSName", null) == null)
                return true;
            }
          }
        }
      }
      return false;
    }

    private string FindRegistryFBConf()
    {
      return GetRegValue("fbPath");
    }

    private string GetRegValue(string keyName)
    {
      string val = string.Empty;
      try
      {
        string thisDir = AppDomain.CurrentDomain.BaseDirectory;
        // Trailing backslashes are cut from both the folder and PATH, and the compare ignores
        // case, so "C:\App\" matches "c:\app".
        if (thisDir[thisDir.Length - 1] == '\\')
          thisDir = thisDir.Substring(0, thisDir.Length - 1);  // Обрізати

        using (RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey(REG_INTELLECT, false))
        {
          RegistryKey rkey = null;
          // The first call scans the subkeys and caches the match in regName; later calls open
          // that subkey directly.
          if (string.IsNullOrEmpty(regName))
          {
            foreach (string currKey in rSubKeyl.GetSubKeyNames())
            {
              if (currKey.ToUpper().StartsWith(REG_BUSINESSDOC))
              {
                using (rkey = rSubKeyl.OpenSubKey(currKey, false))
                {
                  string keyVal = rkey.GetValue("PATH", "") as string;
                  if (!string.IsNullOrEmpty(keyVal) && keyVal[keyVal.Length - 1] == '\\')
                    keyVal = keyVal.Substring(0, keyVal.Length - 1);  // Обрізати
                  if (string.Compare(thisDir, keyVal, true) == 0)
                  {
                    regName = currKey;
                    // A missing value gives an empty string, as does a folder that matches no
                    // subkey.
                    val = rkey.GetValue(keyName, "") as string;
                    break;
                  }
                }
              }
            }
          }
          else
          {
            using (rkey = rSubKeyl.OpenSubKey(regName, false))
              val = rkey.GetValue(keyName, "") as string;
          }
        }
      }
      catch { }
      return val;
    }

    /// <summary>
    /// Uses the same PATH lookup and regName cache as GetRegValue, but opens keys for writing. Any
    /// failure, for example HKLM without write rights, is silently ignored.
    /// </summary>
    private void SetRegValue(string keyName, string value)
    {
      try
      {
        string thisDir = AppDomain.CurrentDomain.BaseDirectory;
        if (thisDir[thisDir.Length - 1] == '\\')
          thisDir = thisDir.Substring(0, thisDir.Length - 1);  // Обрізати

        using (RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey(REG_INTELLECT, true))
        {
          RegistryKey rkey = null;
          if (string.IsNullOrEmpty(regName))
          {
            foreach (string currKey in rSubKeyl.GetSubKeyNames())
            {
              if (currKey.ToUpper().StartsWith(REG_BUSINESSDOC))
              {
                using (rkey = rSubKeyl.OpenSubKey(currKey, true))
                {
                  string keyVal = rkey.GetValue("PATH", "") as string;
                  if (!string.IsNullOrEmpty(keyVal) && keyVal[keyVal.Length - 1] == '\\')
                    keyVal = keyVal.Substring(0, keyVal.Length - 1);  // Обрізати
                  if (string.Compare(thisDir, keyVal, true) == 0)
                  {
                    regName = currKey;
                    rkey.SetValue(keyName, value);
                    break;
                  }
                }
              }
            }
          }
          else
          {
            using (rkey = rSubKeyl.OpenSubKey(regName, true))
              rkey.SetValue(keyName, value);
          }
        }
      }
      catch { }
    }
    #endregion

    #region обробники GUI елементів
    private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
    {
      _AskSave = true;

      TextBox fbServWd = this.tb_db_SERVER;
      NumericUpDown fbServPortWd = this.nUD_db_PORT;

      // The enabled state follows the checkbox, as LoadParams sets it at startup.
      fbServPortWd.Enabled = fbServWd.Enabled = this.tb_db_DATABASE.Enabled = this.btShowFBSettings.Enabled = this.uceFBServOn.Checked;
      if (this.uceFBServOn.Checked)
      {
        // Turning Firebird on fills the database field with the default database under the
        // application data folder, but only if that file exists.
        string path2Base = Path.Combine(DataFolders.AppData, @"db\zvit.fdb");
        if (File.Exists(path2Base))
          this.tb_db_DATABASE.Value = path2Base;
      }
    }

    private void tb_db_DATABASE_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Filter = "Файли бази даних (*.fdb)|*.fdb";
      fileDialog.Multiselect = false;
      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        this.tb_db_DATABASE.Text = fileDialog.FileName;
      }
    }

    private void con_ValueChanged(object sender, EventArgs e)
    {
      this._AskSave = true;
    }

    private void tbOraServer_TextChanged(object sender, EventArgs e)
    {
      // The setting and the change flag are touched only when the text really differs, so
      // SetDirectParams writing the same value marks nothing.
      if (this._oracleSetting.Srv != this.tbOraServer.Text)
      {
        this._oracleSetting.Srv = this.tbOraServer.Text;
        this._AskSave = true;
      }
    }

    private void tbOraUser_TextChanged(object sender, EventArgs e)
    {
      if (this._oracleSetting.UserId != this.tbOraUser.Text)
      {
        this._oracleSetting.UserId = this.tbOraUser.Text;
        this._AskSave = true;
      }
    }

    private void num_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and backspace (character 8) get through; char.IsNumber also lets through other
      // Unicode number characters.
      if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != 8))
        e.Handled = true;
    }

    private void EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
      {
        UltraTextEditor textEditor = (UltraTextEditor)sender;
        // The browser starts at the current folder when the editor's text names an existing one.
        if ((textEditor != null) && Directory.Exists(textEditor.Text.Trim()))
        {
          folderBrowserDialog.SelectedPath = textEditor.Text.Trim();
        }
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
          textEditor.Text = folderBrowserDialog.SelectedPath;
        }
      }
    }

    private void cbSendMessageIfFailed_CheckedChanged(object sender, EventArgs e)
    {
      this.teRcvEMail.Enabled = this.cbSendMessageIfFailed.Checked;
      this.cbMailbox.Enabled = cbSendMessageIfFailed.Checked;
      this.lblEMailOrg.Enabled = this.cbSendMessageIfFailed.Checked;
      this.lblEMail.Enabled = this.cbSendMessageIfFailed.Checked;
    }

    private void GetOraClients()
    {
      this.ucbOraClient.Items.Clear();
      RegistryKey rkey;
      // The process's bitness decides which registry view is read, which is why the no-client
      // message below names x32 or x64.
      RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey(@"software\oracle", false);
      if (rSubKeyl != null)
      {
        foreach (string currKey in rSubKeyl.GetSubKeyNames())
        {
          // Each subkey whose name contains "OraClient" adds its home name to the combo and its
          // home path to oraClientsPath.
          if (currKey.Contains("OraClient"))
          {
            using (rkey = rSubKeyl.OpenSubKey(currKey))
            {
              this.ucbOraClient.Items.Add(rkey.GetValue("ORACLE_HOME_NAME").ToString());
              this.oraClientsPath.Add(rkey.GetValue("ORACLE_HOME").ToString());
            }
          }
        }
        rSubKeyl.Close();
      }
    }

    private void rbDirect_CheckedChanged(object sender, EventArgs e)
    {
      this.gbDirect.Enabled = this.rbDirect.Checked;
      if (!_ParamsLoading)
      {
        this._AskSave = true;

        // Switching to direct fills port, SID and host from the TNS entry of the current server
        // name; leaving direct clears DirectPort.
        if (this.rbDirect.Checked)
        {
          SetDirectParams();
        }
        else
        {
          this._oracleSetting.DirectPort = null;
        }
      }
    }

    private void rbClient_CheckedChanged(object sender, EventArgs e)
    {
      this.gbClient.Enabled = this.rbClient.Checked;

      if (!_ParamsLoading)
      {
        this._AskSave = true;

        if (!this.rbClient.Checked)
        {
          this._oracleSetting.ClientHome = null;
        }
        else
        {
          // With no client found, the user is told, and the direct mode is selected again, which
          // fires rbDirect_CheckedChanged.
          if (this.ucbOraClient.Items.Count < 1)
          {
            ZvitClientInterface.MsgBox.Show(string.Format("Не знайдено жодного клієнта Oracle {0}.", IntPtr.Size == 4 ? "x32" : "x64"), "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.rbDirect.Checked = true;
            return;
          }
          // Client mode takes the chosen client home and the TNS alias from ucbTNSNames as the
          // server.
          this._oracleSetting.ClientHome = this.ucbOraClient.Text;
          this._oracleSetting.Srv = this.ucbTNSNames.Text;
        }
      }
    }

    private void ucbOraClient_SelectionChanged(object sender, EventArgs e)
    {
      if (this._oracleSetting.ClientHome != this.ucbOraClient.Text)
      {
        this._oracleSetting.ClientHome = this.ucbOraClient.Text;

        string tns = FindTNSNamesPath(this.ucbOraClient.Text);

        // When the client has no tnsnames.ora, the previous alias list and TNS entries stay.
        if (!string.IsNullOrEmpty(tns))
        {
          ucbTNSNames.Items.Clear();
          TNS = LoadTNSNames(tns);
          this._AskSave = true;
          foreach (TNSEntry c in TNS)
          {
            ucbTNSNames.Items.Add(c.Name);
          }
        }
      }
    }

    private void uneDirectPort_ValueChanged(object sender, EventArgs e)
    {
      // Compared as text, since DirectPort is held as a string.
      if (this._oracleSetting.DirectPort != uneDirectPort.Value.ToString())
      {
        this._oracleSetting.DirectPort = uneDirectPort.Value.ToString();
        this._AskSave = true;
      }
    }

    private void SetDirectParams()
    {
      bool bChanged = false;
      string p = string.Empty, n = string.Empty, s = string.Empty;

      if (TNS.Count > 0)
      {
        foreach (TNSEntry c in TNS)
        {
          // Looks up the entry whose alias equals the current server. For alias "ORCL" with host
          // "db1", port 1521 and SID "ORCL", the setting gets "1521", "ORCL" and "db1".
          if (c.Name == this._oracleSetting.Srv)
          {
            p = c.Port;
            // A SID is preferred; without one, the entry's service name is used instead.
            if (!string.IsNullOrEmpty(c.SystemIdentifier))
              n = c.SystemIdentifier;
            else
              n = c.ServiceName;

            s = c.Host;
            break;
          }
        }

        if (!string.IsNullOrEmpty(p) && !string.IsNullOrEmpty(n) && !string.IsNullOrEmpty(s))
        {
          this._oracleSetting.DirectPort = p;
          this._oracleSetting.SidValue = n;
          this._oracleSetting.Srv = s;
          // The controls are rewritten only when they differ, and their change handlers then see
          // values equal to the setting.
          if (this.uneDirectPort.Value != Convert.ToInt32(p) || this.tbSID.Text != n || this.tbOraServer.Text != s)
          {
            this.uneDirectPort.Value = Convert.ToInt32(p);
            this.tbSID.Text = n;
            this.tbOraServer.Text = s;
            bChanged = true;
          }
        }
      }
      // Without a complete matching entry, the setting takes whatever the direct-mode controls
      // hold.
      if (!bChanged)
      {
        this._oracleSetting.DirectPort = uneDirectPort.Value.ToString();
        this._oracleSetting.SidValue = tbSID.Text;
        this._oracleSetting.Srv = tbOraServer.Text;
      }
    }
    #endregion

    private string FindTNSNamesPath(string clientHome)
    {
      string path, path2Ini;
      // The registry key is built as "KEY_" plus the client's home name, as listed in the combo.
      RegistryKey rSubKeyl = Registry.LocalMachine.OpenSubKey("software\\oracle\\KEY_" + clientHome, false);
      if (rSubKeyl == null)
      {
        return string.Empty;
      }
      path = rSubKeyl.GetValue("ORACLE_HOME").ToString();
      rSubKeyl.Close();
      path2Ini = Path.Combine(path, "network\\admin\\tnsnames.ora");
      if (!File.Exists(path2Ini))
      {
        if (is1C)
        {
          System.Windows.Forms.MessageBox.Show("Не знайдено файл tnsnames.ora.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          ZvitClientInterface.MsgBox.Show("Не знайдено файл tnsnames.ora.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // A missing registry key and a missing file both return an empty string, which callers
        // read as no tnsnames.ora.
        return "";
      }
      return path2Ini;
    }

    private static int CountOccurrenceInString(string line, string subline)
    {
      // This returns the number of characters removed, that is the count times the length of
      // subline: "(" in "a(b(c" gives 2, and "ab" in "abab" gives 4.
      return line.Length - line.Replace(subline, "").Length;
    }

    public static string ExceptBlanks(string str)
    {
      StringBuilder newstr = new StringBuilder(str.Length);
      for (int i = 0; i < str.Length; i++)
      {
        char space = str[i];
        // Every whitespace character, line breaks included, is dropped.
        if (!char.IsWhiteSpace(space))
        {
          newstr.Append(space);
        }
      }
      return newstr.ToString();
    }

    private static string ExceptComments(string path)
    {
      StringBuilder sb = new StringBuilder();
      using (StreamReader strreader = File.OpenText(path))
      {
        string allstr = string.Empty;
        while ((allstr = strreader.ReadLine()) != null)
        {
          // Any line holding '#' anywhere is dropped whole, and the lines kept are joined without
          // separators.
          if (!allstr.Contains("#"))
            sb.Append(allstr);
        }
      }
      return sb.ToString();
    }
  }
}
