/*
 * Hosts remoting server objects either as a Windows service or as a console process. Main parses
 * the command line into Program.Params and loads configuration. It then either runs
 * Service.StartOpers and Service.StopOpers around a console loop or an exit-event wait, or hands
 * AutoProcService to the service control manager, whose OnStart and OnStop call the same two
 * methods. StartOpers registers a remoting channel, either plain or tunnelled through a WCF host
 * whose WcfRemotingProxy forwards raw request bytes to that channel, then publishes configured
 * types and starts logging. Params is read during channel setup, so Main fills it before either
 * start path runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Configuration;
using System.Configuration.Install;
using System.ComponentModel;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Utl;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using MELVILIA.WcfChannel;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ZvitShared.Mechanics;
using MELVILIA.Client;
using ZvitInterface.UniCrypt;
using ZvitShared.Client;

namespace APService
{
    /// <summary>
    /// Service wrapper used when the process is started by the service control manager rather than
    /// with a console option.
    /// </summary>
    public class AutoProcService : ServiceBase
    {
        private IContainer components;
        public AutoProcService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup arguments are ignored here; options come from Program.Params, which Main has
        /// already parsed before ServiceBase.Run is reached.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Service.StartOpers();
        }

        protected override void OnStop()
        {
            Service.StopOpers();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }
    }

    /// <summary>
    /// Picked up by installation tools through RunInstaller; it registers the service under a name
    /// read from the assembly's own .config file.
    /// </summary>
    [RunInstaller(true)]
    public class APInstaller : Installer
    {
        public APInstaller()
        {
            XmlDocument doc = new XmlDocument();
            XmlUtils.Load(doc, typeof(APInstaller).Assembly.Location + ".config");
            // The name is the text content of the first child of ServiceConfigSection, trimmed, so
            // "<ServiceConfigSection> MyAP </ServiceConfigSection>" yields "MyAP".
            XmlNode app = doc.SelectSingleNode("/configuration/ServiceConfigSection");
            string serviceName;
            // A missing section, an empty section or a first child that is an element (whose Value
            // is null) all fall back to "APService".
            if (app == null || app.FirstChild == null || app.FirstChild.Value == null)
                serviceName = "APService";
            else
                serviceName = app.FirstChild.Value.Trim();
            ServiceInstaller serviceInstaller = new ServiceInstaller
            {
                ServiceName = serviceName,
                DisplayName = serviceName
            };

            // The service process runs under the LocalSystem account.
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller
            {
                Account = ServiceAccount.LocalSystem
            };

            Installers.Add(serviceInstaller);
            Installers.Add(processInstaller);
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Keys are lowercased with leading and trailing dashes removed; values keep their case and
        /// are null for a bare flag given as the last argument.
        /// </summary>
        public static Dictionary<string, string> Params = new Dictionary<string, string>();

        static void Main(string[] args)
        {
            try
            {
                // Parsed first because channel setup and the mode choice below read these options.
                ParseParams(args);
                ZvitPathEnv.SetDllLoadPath();
                ZvitPathEnv.SetUserInteractive();
                // Both handlers are attached before configuration and environment calls, so
                // failures in those later steps pass through them.
                AppDomain.CurrentDomain.AssemblyResolve += AppDomainUtils.AppDomain_AssemblyResolve;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                CurrentConfig.LoadConfig("ifaces.config");
                // A local installation refuses to start with an error box.
                if (MELVILIAEnvironment.CheckIsLocalVersion())
                {
                    MessageBox.Show("Запуск можливий лише в мережевій версії", "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var cfg = ZvitShared.Helpers.ServiceConfig.Cfg;
                // With an application server address configured, the environment is pointed at
                // that remote server; RegisterPublishedObjects then publishes nothing.
                if (!string.IsNullOrEmpty(cfg.AppServerAddress))
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal = false;
                    MELVILIAEnvironment.CurrEnvironment["remote_server"] = cfg.AppServerAddress;
                    ConfigServer.RegisterChannel();
                }
                bool notAsSignsServer = true;
                // A mainserv address makes StartOpers set up the main-service client and
                // signalling, and makes the console path wait on an exit event instead of reading
                // input.
                if (Params.ContainsKey("mainserv"))
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr = Params["mainserv"];
                    notAsSignsServer = false;
                }
                // Console mode is chosen when a console key is present with any value, even null,
                // or when asservice parses as false; "-asservice false" gives Params["asservice"]
                // = "false" and selects it. A value bool.Parse rejects throws, and the outer catch
                // logs it.
                if (Params.ContainsKey("console") || (Params.ContainsKey("asservice") && !bool.Parse(Params["asservice"])))
                {
                    Service.StartOpers();
                    if (notAsSignsServer)
                    {
                        string line;
                        // Typing "exit" ends the loop and stops the service.
                        do
                        {
                            Console.Write(":>");
                            line = Console.ReadLine();
                            // A closed input (a start without a console) keeps the service running, without spinning.
                            if (line == null)
                                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                        } while (line != "exit");
                    }
                    else
                    {
                        ServiceUtl.WaitForExitEvent();
                    }
                    Console.WriteLine("Stopping...");
                    Service.StopOpers();
                    Console.WriteLine("Stopped...");
                }
                else
                {
                    // Service mode started from an interactive session is refused with an error
                    // box.
                    if (MELVILIAEnvironment.IsUserInteractiveEnv)
                    {
                        MessageBox.Show("Запуск можливий лише в складі служби MIVENO", "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    ServiceBase[] ServicesToRun = new[] { new AutoProcService() };
                    ServiceBase.Run(ServicesToRun);
                }
            }
            catch(Exception ex)
            {
                // Any startup exception ends Main after being logged; WriteLog keeps a logging
                // failure from escaping.
                WriteLog("Main" + ex.ToString());
            }
        }
        /// <summary>
        /// Only exception objects of type Exception are logged; other thrown objects are ignored.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
                Logger.LogException("CurrentDomain_UnhandledException", ex);
        }

        /// <summary>
        /// Swallows errors from the logger so a failed log write in Main's catch cannot throw out
        /// of Main.
        /// </summary>
        private static void WriteLog(string text)
        {
            try
            {
                Logger.LogError(text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts "key:value" in one argument or "key" followed by its value as the next argument.
        /// Example: {"--mainserv", "host:8080", "wcfbinding:tcp"} gives mainserv = "host:8080",
        /// because a waiting key takes the next argument whole, and wcfbinding = "tcp". A repeated
        /// key keeps its last value.
        /// </summary>
        private static void ParseParams(string[] args)
        {
            string pkey = null;
            bool pwaiting = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (pwaiting)
                {
                    Params[pkey] = args[i];
                    pwaiting = false;
                }
                else
                {
                    // Only the first colon splits, so "mainserv:host:8080" gives the value
                    // "host:8080"; a colon at position 0 makes the whole argument a bare key.
                    int eidx = args[i].IndexOf(':');
                    if (eidx > 0)
                    {
                        Params[args[i].Remove(eidx).Trim(new char[] { '-' }).ToLower()] = args[i].Substring(eidx + 1);
                    }
                    else
                    {
                        // A bare key consumes the following argument as its value, even if that
                        // argument looks like another option.
                        pwaiting = true;
                        pkey = args[i].Trim(new char[] { '-' }).ToLower();
                    }
                }
            }
            if (pwaiting)
             Params[pkey] = null;
        }
    }

    internal class Service
    {
        /// <summary>
        /// Set only when the WCF proxy is in use; WcfRemotingProxy.Call forwards every request
        /// through it.
        /// </summary>
        static WcfServerChannel _WcfServerChannel;
        public static WcfServerChannel WcfServerChannel { get { return _WcfServerChannel; } }

        /// <summary>
        /// Publishes only when no application server address is configured. Each
        /// ObjectProvider/TYPE node needs type, publish and mode attributes; those reads and
        /// Enum.Parse sit outside the try, so a failure there leaves the loop and propagates out of
        /// StartOpers.
        /// </summary>
        public static void RegisterPublishedObjects()
        {
            if(string.IsNullOrEmpty(ZvitShared.Helpers.ServiceConfig.Cfg.AppServerAddress))
            { 
                AppConfig cfg = new AppConfig("ifaces.config");
                foreach (XmlNode nTYPE in cfg.GetNode("ObjectProvider/TYPE"))
                {
                    string _type = nTYPE.Attributes["type"].Value;
                    string _publish = nTYPE.Attributes["publish"].Value.ToLower();
                    string _mode = nTYPE.Attributes["mode"].Value;
                    if ((_publish == "true") || (_publish == "1"))
                    {
                        // The URI is the class name without namespace or assembly: "A.B.Worker,
                        // Lib" gives "Worker".
                        string[] _typeNames = _type.Split(',')[0].Split('.');
                        string _uri = _typeNames[_typeNames.Length - 1];
                        // A class published before for another interface is reached under the one URI (the clients name it by the class).
                        if (Array.Exists(RemotingConfiguration.GetRegisteredWellKnownServiceTypes(), t => t.ObjectUri == _uri))
                            continue;
                        // mode must name a WellKnownObjectMode member, such as "Singleton" or
                        // "SingleCall", with matching case.
                        WellKnownObjectMode smode = (WellKnownObjectMode)Enum.Parse(typeof(WellKnownObjectMode), _mode);
                        try
                        {
                            Type objectType = Type.GetType(_type);
                            // A type that cannot be loaded, or whose registration throws, is
                            // logged and skipped so the remaining entries are still published.
                            if (objectType == null)
                            {
                                Logger.LogError("Service.RegisterPublishedObjects", "Type " + _type + "couldn't be loaded");
                                continue;
                            }
                            RemotingConfiguration.RegisterWellKnownServiceType(objectType, _uri, smode);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException("Service.RegisterPublishedObjects", ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds channel properties from the configured port plus bindTo when one is set, then
        /// registers either a WCF-tunnelled channel or one supplied by the environment provider.
        /// </summary>
        public static void RegisterChannel()
        {
            Hashtable table = new Hashtable();
            table.Add("port", ZvitShared.Helpers.ServiceConfig.Cfg.Port);
            string bindTo = ZvitShared.Helpers.ServiceConfig.Cfg.BindTo;
            if(!string.IsNullOrEmpty(bindTo))
                table.Add("bindTo", bindTo);

            // chp ends as the first configured sink provider and shp as the last, each linked to
            // the next through Next; an empty sink section leaves both null.
            IServerChannelSinkProvider chp = null;
            IServerChannelSinkProvider shp = null;
            foreach (ZvitShared.Helpers.ServiceConfig.SinkProviderCfgElement el in ZvitShared.Helpers.ServiceConfig.Cfg.SinkSection)
            {
                var sink = el.SinkProvider;
                if (chp == null)
                    chp = sink;
                if (shp != null)
                    shp.Next = sink;
                shp = sink;
            }

            // Only a binary formatter at the end of the chain gets TypeFilterLevel.Full, letting
            // it deserialize all types.
            if (shp is System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider)
            {
                (shp as System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider).TypeFilterLevel= System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            }

            string opt;
            if (!Program.Params.TryGetValue("wcfproxy", out opt))
                opt = null;
            // The proxy is on when wcfproxy has a value other than "0" or "false" in any case:
            // "wcfproxy:1" turns it on, "wcfproxy:False" or a bare "wcfproxy" leaves it off.
            bool useWcfProxy = !string.IsNullOrEmpty(opt) && (string.Compare(opt, "0", StringComparison.InvariantCultureIgnoreCase) != 0 && string.Compare(opt, "false", StringComparison.InvariantCultureIgnoreCase) != 0);

            string bindingOpt;
            if (!Program.Params.TryGetValue("wcfbinding", out bindingOpt))
                bindingOpt = null;

            System.Runtime.Remoting.Channels.IChannel channel;
            // The WCF host is opened first, then the server channel is built with the same
            // properties and first sink provider; the other path passes the properties, a null and
            // the sink chain to the environment provider.
            if (useWcfProxy)
            {
                SetupWcfProxy(bindingOpt, bindTo, ZvitShared.Helpers.ServiceConfig.Cfg.Port);
                _WcfServerChannel = new WcfServerChannel(table, chp);
                channel = _WcfServerChannel;
            }
            else
                channel = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(System.Runtime.Remoting.Channels.IChannel), new object[] { table, null, chp }) as System.Runtime.Remoting.Channels.IChannel;
            ChannelServices.RegisterChannel(channel, false);
            // Turning custom errors off sends full exception details to remote callers.
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
        }

        /// <summary>
        /// Registers a WCF client channel to the main service only when the same wcfproxy option is
        /// on; otherwise nothing is registered here.
        /// </summary>
        private static void ConfigureMainServiceClient(string remoteServer)
        {            
            string opt;
            if (!Program.Params.TryGetValue("wcfproxy", out opt))
                opt = null;
            bool useWcfProxy = !string.IsNullOrEmpty(opt) && (string.Compare(opt, "0", StringComparison.InvariantCultureIgnoreCase) != 0 && string.Compare(opt, "false", StringComparison.InvariantCultureIgnoreCase) != 0);
            if (!useWcfProxy)
                return;
            string bindingOpt;
            if (!Program.Params.TryGetValue("wcfbinding", out bindingOpt))
                bindingOpt = null;

            ChannelServices.RegisterChannel(SetupMainServiceClientWcfProxy(bindingOpt, remoteServer, null), false);
            
        }

        private static System.Runtime.Remoting.Channels.IChannel SetupMainServiceClientWcfProxy(string binding, string remoteServer, string httpProxy)
        {
            string addr;
            System.ServiceModel.Channels.Binding bind;
            switch(binding)
            {
                case "tcp":
                    addr = "net.tcp://";
                    bind = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
                    break;
                case "http":
                    addr = "http://";
                    NetHttpBinding httpBind = new NetHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, MessageEncoding = NetHttpMessageEncoding.Binary };
                    // The only caller passes null for httpProxy, so the system default proxy
                    // settings stay in effect on that path.
                    if (!string.IsNullOrEmpty(httpProxy))
                    {
                        httpBind.ProxyAddress = new Uri(httpProxy);
                        httpBind.UseDefaultWebProxy = false;
                    }
                    bind = httpBind;
                    break;
                case "https":
                    addr = "https://";
                    bind = new NetHttpsBinding(BasicHttpsSecurityMode.Transport) { MaxReceivedMessageSize = int.MaxValue, MessageEncoding = NetHttpMessageEncoding.Binary };
                    break;
                default:
                    throw new Exception("Unknown wcf proxy binding: " + binding);
            }
            addr += remoteServer + "/wcfremoteproxy";

            RetryChannelFactory<IWcfRemotingProxy> wcfCF = new RetryChannelFactory<IWcfRemotingProxy>(bind, addr);
            var chan = wcfCF.CreateChannel();

            return new WcfClientChannel(chan, remoteServer);
        }

        /// <summary>
        /// The channel is registered before objects are published, and the main-service client is
        /// configured before signalling is activated.
        /// </summary>
        public static void StartOpers()
        {
            RegisterChannel();
            RegisterPublishedObjects();

            ResourceLifeTimeManager.IsNetRealization = true;
            MELVILIAEnvironment.CurrEnvironment["port"] = ZvitShared.Helpers.ServiceConfig.Cfg.Port;
            
            if (!string.IsNullOrEmpty(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr))
            {
                ConfigureMainServiceClient(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr);
                MELVILIAEnvironment.GetObject<ISrvDispatch>().ActivateSignaling();
            }

            UniCryptWrapper.Init();

            Logger.LogDir = MELVILIAEnvironment.GetObject<IAppDiagnostics>().GetAppFolder();
            Logger.LogLevel = LogLevel.Full;
            // The prefix carries the process id, for example "APService1234_" for process 1234.
            Logger.LogPrefix = string.Format("APService{0}_", Process.GetCurrentProcess().Id);
            Logger.Start();
            Logger.Write(LogLevel.Trace, "Starting...");

        }
        /// <summary>
        /// Undoes StartOpers: auto processing is stopped, as a system initiator with UserId -1,
        /// only when it is in the Waiting state; then crypto is terminated, every registered
        /// channel is unregistered, signalling is stopped and logging ends.
        /// </summary>
        public static void StopOpers()
        {
            APServiceControl ap = new ZvitShared.Mechanics.APServiceControl();
            if (ap.State == AutoProcState.Waiting)
            {
                ap.Stop(new ZvitInterface.OperationInitiator { UserId = -1 }, false);
            }
            UniCryptWrapper.Terminate();
            // The channel array is fetched once, and each entry is unregistered from that array.
            System.Runtime.Remoting.Channels.IChannel[] channels = ChannelServices.RegisteredChannels;
            for (int i = 0; i < channels.Length; i++)
            {
                ChannelServices.UnregisterChannel(channels[i]);
            }
            if (!string.IsNullOrEmpty(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr))
                MELVILIAEnvironment.GetObject<ISrvDispatch>().StopSignalling();
            Logger.Write(LogLevel.Trace, "Stopped");
            Logger.Stop();
        }
        private static void SetupWcfProxy(string binding, string addr, int port)
        {
            Logger.LogTrace("WcfProxy", $"Configuration: {binding}, {addr}:{port}");
            string baseAddr;
            System.ServiceModel.Channels.Binding bind;
            switch (binding)
            {
                case "tcp":
                    baseAddr = "net.tcp://";
                    bind = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
                    break;
                case "http":
                    baseAddr = "http://";
                    bind = new NetHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, MessageEncoding = NetHttpMessageEncoding.Binary };
                    break;
                case "https":
                    baseAddr = "https://";
                    bind = new NetHttpsBinding(BasicHttpsSecurityMode.Transport) { MaxReceivedMessageSize = int.MaxValue, MessageEncoding = NetHttpMessageEncoding.Binary };
                    break;
                default:
                    throw new Exception("Unknown wcf proxy binding: " + binding);
            }
            // An empty bind address listens on all IPv4 interfaces.
            if (string.IsNullOrEmpty(addr))
                baseAddr += "0.0.0.0";
            else
                baseAddr += addr;
            baseAddr += ":";
            baseAddr += port.ToString();
            baseAddr += "/wcfremoteproxy";
            ServiceHost host = new ServiceHost(typeof(WcfRemotingProxy));
            host.AddServiceEndpoint(typeof(IWcfRemotingProxy), bind, new Uri(baseAddr));
            host.Open();
            
            Logger.LogTrace("WcfProxy", "Host open");
            // Logs each endpoint's address, binding and contract once the host is open.
            foreach (var endpnt in host.Description.Endpoints)
            {
                Logger.LogTrace("WcfProxy", "Endpoint - address:  {0}", endpnt.Address);
                Logger.LogTrace("WcfProxy", "           binding:  {0}", endpnt.Binding.Name);
                Logger.LogTrace("WcfProxy", "           contract: {0}", endpnt.Contract.Name);
            }
        }
    }
}
