/*
 * Loads the APMonitor and APService XML configs in the constructor and copies connection, mailbox,
 * key-path and journal values into fields exposed as properties. Each config is looked for first
 * as config\*.client.config under the application base directory, then as *.exe.config beside the
 * executable. Save pushes the fields back into both documents and into a freshly loaded APStart
 * config. It also reads the ezvit config to choose the host that the client configs point at. It
 * then writes the three files and copies the APStart file into an AP subfolder when that folder
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ConnectionSetup;

namespace ConnectionSetup
{
  class APSettings
  {
    XmlDocument _DocAPServiceConfig;
    XmlDocument _DocAPMonitorConfig;
    XmlDocument _DocAPStartConfig;

    Dictionary<string, string> _LocalPaths;

    /// <summary>
    /// Each path may be replaced by its *.exe.config fallback when the file is missing, and later
    /// saves write to whichever path was chosen.
    /// </summary>
    string _PathAPServiceConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config\\APService.client.config");
    string _PathAPMonitorConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config\\APMonitor.client.config");
    string _PathAPStartConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config\\APStart.client.config");
    string _PathEZvitConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config\\ezvit.client.config");

    //Адреси майстрів
    string _AutoProcServAddr;
    int _AutoProcServPort;
    string _MainServAddr;

    //MAPIMail
    bool _InformAboutErrors;
    string _RcvEMail;
    ZvitInterface.OrgMailbox _OrgMailbox;

    //Ключі
    string _SKeysPath;

    bool _WriteJournal;

    public APSettings()
    {
      // XmlDocument.Load throws when the fallback file is missing too, so construction fails
      // rather than yielding an empty document.
      if (!File.Exists(_PathAPMonitorConfig)) _PathAPMonitorConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APMonitor.exe.config");
      _DocAPMonitorConfig = new XmlDocument();
      _DocAPMonitorConfig.Load(_PathAPMonitorConfig);

      if (!File.Exists(_PathAPServiceConfig)) _PathAPServiceConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APService.exe.config");
      _DocAPServiceConfig = new XmlDocument();
      _DocAPServiceConfig.Load(_PathAPServiceConfig);

      XmlNodeList xNodeLst = _DocAPServiceConfig.SelectNodes("/configuration/ServiceConfigSection/LocalPaths/path");
      _LocalPaths = new Dictionary<string, string>();
      foreach (XmlNode nd in xNodeLst)
      {
        // A later element with the same type overwrites an earlier one here, while Save writes
        // back by looking up the first path element with that type.
        _LocalPaths[nd.Attributes["type"].Value] = nd.Attributes["val"].Value;
      }

      try
      {
        // An attribute node's FirstChild is its text. A missing @port makes this line throw, as
        // does non-numeric text, and either way the port falls back to 50000.
        _AutoProcServPort = Convert.ToInt32(_DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@port").FirstChild.Value);
      }
      catch
      {
        _AutoProcServPort = 50000;
      }

      XmlNode nd_bindTo = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@bindTo");
      if (nd_bindTo != null) _AutoProcServAddr = nd_bindTo.FirstChild.Value;

      XmlNode nd_appSrv = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@appServer");
      if (nd_appSrv != null) _MainServAddr = nd_appSrv.FirstChild.Value;

      XmlNode ndMCOrgMailbox = _DocAPMonitorConfig.SelectSingleNode("/configuration/MonitorConfiguration");
      // The mailbox object is created only for a non-empty mailboxOrgEDRPOU. Otherwise _OrgMailbox
      // stays null, and Save then leaves both mailbox attributes as they are.
      if (!string.IsNullOrEmpty(ndMCOrgMailbox.Attributes["mailboxOrgEDRPOU"].Value))
        _OrgMailbox = new ZvitInterface.OrgMailbox { EDRPOU = ndMCOrgMailbox.Attributes["mailboxOrgEDRPOU"].Value, Dept = ndMCOrgMailbox.Attributes["mailboxOrgDept"].Value };
      _RcvEMail = ndMCOrgMailbox.Attributes["rcvEMail"].Value;
      // A missing or unparsable value leaves _InformAboutErrors at its default of false.
      try { _InformAboutErrors = Convert.ToBoolean(ndMCOrgMailbox.Attributes["informAboutErrors"].Value); }
      catch { }


      XmlAttribute att_keys = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@keyPath") as XmlAttribute;
      _SKeysPath = att_keys.Value;

      //запис журналу у файл
      XmlNode ndJournalServ = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@logjournal");
      // Journal writing stays false unless the logjournal attribute exists and its text parses as
      // a boolean, such as "True" written by Save.
      if (ndJournalServ != null &&
          ndJournalServ.LastChild != null &&
          ndJournalServ.LastChild.Value != null)
      {
        this._WriteJournal = Convert.ToBoolean(ndJournalServ.LastChild.Value);
      }
    }

    public Dictionary<string, string> LocalPaths
    {
      get { return _LocalPaths; }
    }

    public string AutoProcServAddr
    {
      get { return _AutoProcServAddr; }
      set
      {
        int addrEnd = value.IndexOf(":");
        if (addrEnd < 0)
        {
          _AutoProcServAddr = value;
        }
        else
          _AutoProcServAddr = value.Remove(addrEnd);
      }
    }

    public int AutoProcPort
    {
      get { return _AutoProcServPort; }
      set { _AutoProcServPort = value; }
    }

    public string MainServAddr
    {
      get { return _MainServAddr; }
      set { _MainServAddr = value; }
    }

    public ZvitInterface.OrgMailbox OrgMailbox
    {
      get { return this._OrgMailbox; }
      set { this._OrgMailbox = value; }
    }
    public string RcvEMail
    {
      get { return this._RcvEMail; }
      set { this._RcvEMail = value; }
    }

    public bool InformAboutErrors
    {
      get { return this._InformAboutErrors; }
      set { this._InformAboutErrors = value; }
    }

    public List<ZvitInterface.OrgMailbox> OrgMailboxes
    {
      // Queried through ZvitInterface on every read; the list is neither cached nor saved by this
      // class.
      get { return ZvitInterface.ObjHelper.GetIMail.GetAllMailboxes(); }
    }

    public string SKeysPath
    {
      get { return _SKeysPath; }
      set { _SKeysPath = value; }
    }

    public bool WriteFileJournal
    {
      get { return this._WriteJournal; }
      set { this._WriteJournal = value; }
    }

    public void Save()
    {
      //Збереження назва-шлях
      foreach (KeyValuePair<string,string> fd in this._LocalPaths)
      {
        // Keys come from the elements read in the constructor, so each lookup targets an existing
        // path element whose val attribute is replaced in memory.
        XmlAttribute pathAtt = (XmlAttribute)_DocAPServiceConfig.SelectSingleNode(
                        string.Format("/configuration/ServiceConfigSection/LocalPaths/path[@type='{0}']", fd.Key)).Attributes["val"];
        pathAtt.Value = fd.Value;
      }

      _DocAPStartConfig = new XmlDocument();
      // APStart is loaded here on every Save, with the same client-then-exe fallback as the other
      // configs.
      if (!File.Exists(_PathAPStartConfig)) _PathAPStartConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APStart.exe.config");
      _DocAPStartConfig.Load(_PathAPStartConfig);

      XmlAttribute nd_appServer = (XmlAttribute)_DocAPStartConfig.SelectSingleNode("/configuration/Settings/@appServer");
      XmlNode nd_MonitPort = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@port");
      XmlAttribute attrBindTo = (XmlAttribute)_DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@bindTo");
      XmlNode nd_MonitServ = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection");
      XmlNode nd_MonitCfg = _DocAPMonitorConfig.SelectSingleNode("/configuration/MonitorConfiguration");

      // Creates the port attribute when absent, so the current port, including the 50000 default,
      // is always written.
      if (nd_MonitPort == null) nd_MonitPort = nd_MonitServ.Attributes.Append(_DocAPServiceConfig.CreateAttribute("port"));
      nd_MonitPort.Value = _AutoProcServPort.ToString();

      //Ключі шифрування
      XmlAttribute att_keys = (XmlAttribute)_DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection/@keyPath");
      att_keys.Value = _SKeysPath;

      string srv, cbindTo;
      XmlDocument ezvitConfig = new XmlDocument();
      if (!File.Exists(_PathEZvitConfigPath)) _PathEZvitConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ezvit.exe.config");
      ezvitConfig.Load(_PathEZvitConfigPath);
      XmlNode remServNd = ezvitConfig.SelectSingleNode("/configuration/applicationSettings/ezvit.Properties.Settings/setting[@name='RemoteServer']/value");
      if (remServNd != null && remServNd.FirstChild != null)
      {
        string rServ = remServNd.FirstChild.Value;
        int addEnd = rServ.IndexOf(":");
        if (addEnd > 0) rServ = rServ.Remove(addEnd);
        cbindTo = rServ;
      }
      else
      {
        if (!string.IsNullOrEmpty(_AutoProcServAddr))
        {
          cbindTo = _AutoProcServAddr;
        }
        else cbindTo = IPAddress.Loopback.ToString();
      }

      // The same host:port string goes to APStart appServer and monitor autoProcServer. For
      // example, RemoteServer "srv:8080" with port 50000 gives "srv:50000".
      nd_appServer.Value = srv = cbindTo + ":" + _AutoProcServPort.ToString();
      nd_MonitCfg.Attributes["autoProcServer"].Value = srv;

      // An empty address removes bindTo from the service config; otherwise the attribute is
      // created or updated.
      if (string.IsNullOrEmpty(_AutoProcServAddr))
      {
        if (attrBindTo != null) nd_MonitServ.Attributes.Remove(attrBindTo);
      }
      else if (attrBindTo == null)
      {
        XmlAttribute nattr = _DocAPServiceConfig.CreateAttribute("bindTo");
        nattr.Value = _AutoProcServAddr;
        nd_MonitServ.Attributes.Append(nattr);
      }
      else attrBindTo.Value = _AutoProcServAddr;

      // Without a main server address, appServer is removed from the service config and the
      // monitor's appServer gets the same host:port as autoProcServer.
      if (string.IsNullOrEmpty(_MainServAddr))
      {
        if (nd_MonitServ.Attributes["appServer"] != null)
          nd_MonitServ.Attributes.RemoveNamedItem("appServer");
        nd_MonitCfg.Attributes["appServer"].Value = srv;
      }
      else
      {
        XmlAttribute appServAttr = nd_MonitServ.Attributes["appServer"];
        if (appServAttr == null) appServAttr = nd_MonitServ.Attributes.Append(_DocAPServiceConfig.CreateAttribute("appServer"));
        appServAttr.Value = _MainServAddr;
        nd_MonitCfg.Attributes["appServer"].Value = _MainServAddr;
      }

      nd_MonitCfg.Attributes["isLocal"].Value = Program.IsLocal.ToString();

      if (this._OrgMailbox != null)
      {
        nd_MonitCfg.Attributes["mailboxOrgEDRPOU"].Value = this._OrgMailbox.EDRPOU;
        nd_MonitCfg.Attributes["mailboxOrgDept"].Value = this._OrgMailbox.Dept;
      }
      // Booleans are written as "True"/"False", which the constructor's Convert.ToBoolean reads
      // back.
      nd_MonitCfg.Attributes["rcvEMail"].Value = this._RcvEMail;
      nd_MonitCfg.Attributes["informAboutErrors"].Value = this._InformAboutErrors.ToString();

      //запис журналу у файл
      XmlNode ndJournalServ = _DocAPServiceConfig.SelectSingleNode("/configuration/ServiceConfigSection");
      XmlAttribute attrJournalWrite = ndJournalServ.Attributes["logjournal"];
      if (attrJournalWrite == null)
      {
        attrJournalWrite = ndJournalServ.OwnerDocument.CreateAttribute("logjournal");
        ndJournalServ.Attributes.Append(attrJournalWrite);
      }
      attrJournalWrite.Value = this._WriteJournal.ToString();


      // Files are written one after another, so an exception partway leaves the earlier ones
      // already saved.
      _DocAPStartConfig.Save(_PathAPStartConfig);
      _DocAPMonitorConfig.Save(_PathAPMonitorConfig);
      _DocAPServiceConfig.Save(_PathAPServiceConfig);

      // The copy target in the AP folder is config\APStart.client.config if that exists, else
      // APStart.exe.config. The copy happens only if the AP folder exists and overwrites the
      // target.
      string apPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AP");
      string apNewCfgPath = Path.Combine(apPath, "config\\APStart.client.config");
      if (!File.Exists(apNewCfgPath)) apNewCfgPath = Path.Combine(apPath, "APStart.exe.config");
      if (Directory.Exists(apPath)) System.IO.File.Copy(_PathAPStartConfig, apNewCfgPath, true);
    }
  }
}
