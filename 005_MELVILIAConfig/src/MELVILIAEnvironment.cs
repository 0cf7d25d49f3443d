/*
 * Holds process-wide runtime state. The default environment is itself a string-keyed dictionary
 * with a lazily built object provider, and static flags describe how the process runs. ReadCommand
 * and SetCommand share one stdin stream, a 1024-byte buffer and an auto-reset event, so a console
 * loop can block for the next input or be handed a command from elsewhere. SwitchToService reads
 * the "remote_server" entry to repoint the provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using MELVILIA.Common;
using MELVILIA.Config.ClassConfig;

namespace MELVILIA.Config
{
  public class MELVILIAEnvironment : Dictionary<string, object>, IDMFEnvironment
  {
    private const string xpathIsLocal = "/configuration/applicationSettings/ezvit.Properties.Settings/setting[@name='IsLocal']/value";
    private static IDMFEnvironment prEnv;
    private static byte[] buf = new byte[1024];
    private static string _Command = Environment.NewLine;
    private static Thread _Thread;
    private static AutoResetEvent _EvtGotCommand = new AutoResetEvent(false);
    private static bool _StartReceiveInput = true;
    private static Stream cs;
    private IObjectProvider prObjectProv;

    /// <summary>
    /// Returns a path relative to the base directory. The config subfolder file is chosen when it
    /// exists; otherwise ezvit.exe.config is returned without checking that it exists.
    /// </summary>
    public static string GetEzvitConfig()
    {
      return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\ezvit.client.config")) ? @"config\ezvit.client.config" : "ezvit.exe.config";
    }

    /// <summary>
    /// Unlike GetEzvitConfig, this returns null when the file is missing.
    /// </summary>
    public static string GetEzvitCfgMELVILIA()
    {
      return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"ezvit.exe.config")) ? @"ezvit.exe.config" : null;
    }

    public static bool UseCoreProxy { get; set; }
    public static bool UseCoreEncryption { get; set; }

    public static int ChannelProtocol { get; set; }
    public static bool IsClient { get; set; }
    public static int ServicePort { get; set; }

    public static bool IsMainService { get; set; }

    public static bool IsUserInteractiveEnv { get; set; }

    public static IDMFEnvironment CurrEnvironment
    {
      get { return prEnv ?? (prEnv = new MELVILIAEnvironment()); }
      set { prEnv = value; }
    }

    public static T GetObject<T>()
    {
      return (T) CurrEnvironment.Provider.GetObject(typeof(T));
    }

    public static System.Globalization.CultureInfo AppCulture
    {
      get { return CurrentConfig.Config.AppCulture; }
    }

    /// <summary>
    /// Only one asynchronous read is pending at a time. _StartReceiveInput is cleared when a read
    /// is issued and set again by its callback, which stores the decoded text and signals the event
    /// this call waits on. Typing "stop" and Enter gives "stop\r\n", which is trimmed to "stop".
    /// End of input yields a newline, which trims to an empty string.
    /// </summary>
    public static string ReadCommand()
    {
      if (cs == null)
        cs = System.Console.OpenStandardInput();

      if (_StartReceiveInput)
      {
        _StartReceiveInput = false;
        cs.BeginRead(buf, 0, buf.Length,
          (asyncresult) =>
          {
            var readed = cs.EndRead(asyncresult);

            if (readed > 0)
              _Command = Encoding.ASCII.GetString(buf, 0, readed);
            else
              _Command = Environment.NewLine;

            _StartReceiveInput = true;
            _EvtGotCommand.Set();
          }, null);
      }

      _EvtGotCommand.WaitOne();

      if (_Command != null)
        _Command = _Command.Trim();

      return _Command;
    }

    /// <summary>
    /// Releases a blocked ReadCommand with the given text, but only once stdin has been opened. A
    /// read that is still pending keeps going, and when it completes it overwrites _Command and
    /// signals again.
    /// </summary>
    public static void SetCommand(string command)
    {
      if (cs != null)
      {
        _StartReceiveInput = false;
        _Command = command;
        _EvtGotCommand.Set();
      }
    }

    public static void DisposeInputStream()
    {
      if (cs != null)
      {
        cs.Close();
        cs.Dispose();
        cs = null;
      }
    }

    public static bool CheckIsLocalVersion()
    {
      var cfgf = GetEzvitConfig();
      var xml = XmlUtils.Load(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cfgf)));
      var node = xml.SelectSingleNode(xpathIsLocal);
      // A missing setting counts as local. Otherwise bool.Parse reads the last child's text; it
      // accepts "true" or "false" in any case and throws on anything else.
      return node == null || bool.Parse(node.LastChild.Value);
    }

    public IObjectProvider Provider
    {
      get { return prObjectProv ?? (prObjectProv = new ObjectProvider(this)); }
      set { prObjectProv = value; }
    }

    /// <summary>
    /// "srv:8080" with a service on port 9090 resets the provider to "srv:9090". With port 8080
    /// nothing is reset, but the result is still true. A null service, no entry, or an entry
    /// without a colon gives false.
    /// </summary>
    public static bool SwitchToService(ServiceDescription service)
    {
      if (service != null && CurrEnvironment.ContainsKey("remote_server"))
      {
        var iplocal = (CurrEnvironment["remote_server"] ?? string.Empty).ToString();
        var sep = iplocal.IndexOf(":");
        if (sep >= 0)
        {
          var port = iplocal.Substring(sep + 1, iplocal.Length - sep - 1);
          var ip = iplocal.Remove(sep);
          if (port != service.Address.PortCV.ToString())
            CurrEnvironment.Provider.Reset(ip + ":" + service.Address.PortCV);
          return true;
        }
      }

      return false;
    }
  }

  [Serializable]
  public class ServiceDescription
  {
    public string Version;
    public ServicePurpose Purpose;
    public ServiceStatus Status;
    /// <summary>
    /// The parameterless constructor leaves Address non-null; the other constructor stores whatever
    /// it is given.
    /// </summary>
    public ZEndPoint Address = new ZEndPoint();

    public ServiceDescription()
    {
    }

    public ServiceDescription(ZEndPoint address, string version, ServicePurpose purpose)
    {
      Address = address;
      Version = version;
      Purpose = purpose;
    }
  }

  [Serializable]
  public class ZEndPoint
  {
    public string Host;
    public int PortCV;
    public string Port;

    public ZEndPoint()
    {
    }


    public ZEndPoint(string host, int port)
    {
      this.Host = host;
      SetPort(port);
    }

    /// <summary>
    /// Keeps Port in step with PortCV: 8080 gives "8080", while zero or a negative port gives null.
    /// Assigning the fields directly bypasses this.
    /// </summary>
    public void SetPort(int port)
    {
      PortCV = port;
      if (port > 0)
        Port = port.ToString();
      else
        Port = null;
    }

    public bool IsEmpty()
    {
      return string.IsNullOrEmpty(this.Host) && PortCV <= 0;
    }
  }

  [Serializable]
  public class SendMailParams
  {
    public string EDRPOU;
    public string DEPT;
    public string RcvAddr;
    public string DefaultMessage;
    public string DefSubject;
  }
}
