/*
 * Brings up the server side of .NET Remoting and its related registrations. RegisterChannel reads
 * channel Params from the client config and a sink provider list from the server config, and links
 * them into a chain that always ends with ErrorLogSinkProvider. It then settles the bind address
 * and port, which it writes into Program and MELVILIAEnvironment. After that it either starts the
 * core transport server, or hosts a WCF proxy with a WcfServerChannel, or asks the environment
 * provider for an IChannel, and registers the resulting channel. RegisterMainService resolves the
 * main service address from the command line or config and calls RegisterOutgoingChannel, which
 * reflectively registers the client channel at most once. RegisterPublish exposes the types marked
 * for publishing as well-known remoting objects.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Reflection;
using System.Collections;
using System.Runtime.Remoting.Channels;
using MELVILIA.Config;
using System.Xml;
using MELVILIA.WcfChannel;

namespace MELVILIA.AppServer
{
    /// <summary>
    /// Registers channel.
    /// </summary>
    internal static class ConfigServer
    {
        /// <summary>
        /// Assigned only on the WCF proxy path of RegisterChannel; it stays null when the core
        /// proxy or a provider-built channel is used.
        /// </summary>
        internal static WcfServerChannel WcfServerChannel { get { return _WcfServerChannel; } }
        private static WcfServerChannel _WcfServerChannel;

        /// <summary>
        /// Set only after the reflective client registration succeeds, so repeated calls are
        /// ignored while a failed attempt can be retried by a later call.
        /// </summary>
        private static bool _OutgoingChannelRegistered;

        /// <summary>
        /// Channel parameters are read from MELVILIAClientConfig, but sink definitions come from
        /// MELVILIAConfig; both paths include Program.CfgSectionName, so each section name selects
        /// its own Channel element.
        /// </summary>
        public static void RegisterChannel()
        {
            Logger.LogTrace("ConfigServer.RegisterChannel", "Registring");
            Hashtable ps = new Hashtable();

            // These defaults apply when Params omit a key: the WCF proxy is on with the tcp
            // binding, the core proxy and core encryption are off, and certificate lookup uses the
            // store named "My".
            bool useWcfProxy = true;
            bool coreProxy = false;
            bool coreEncryption = false;
            string wcfProxyBinding = "tcp";
            string wcfProxySslCertFile = null;
            string wcfProxySslCertPassword = null;
            string wcfProxySslCertStoreName = "My";
            string wcfProxySslCertFindType = null;
            string wcfProxySslCertFindValue = null;
            
            // Read channel parameters
            foreach (XmlNode pNode in CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel" + Program.CfgSectionName + "/Params/Param"))
            {
                // A later Param with the same name overwrites an earlier one. A Param without a
                // name or value attribute throws a NullReferenceException here, because the
                // attribute indexer returns null.
                ps[pNode.Attributes["name"].Value] = pNode.Attributes["value"].Value;
                Logger.LogTrace("ConfigServer.RegisterChannel", "{0} = {1}", pNode.Attributes["name"].Value, pNode.Attributes["value"].Value);
            }
            Logger.LogTrace("ConfigServer.RegisterChannel", "...Readed param channel");
            //config server sinks
            Logger.LogTrace("ConfigServer.RegisterChannel", "Creating sinks ...");

            // Builds a singly linked chain of providers in config order: first is the head handed
            // to the channel, and last is the tail that the next provider is attached to.
            IServerChannelSinkProvider firstSinkProvider = null, lastSinkProvider = null;
            foreach (XmlNode pNode in CurrentConfig.MELVILIAConfig.GetNode("Server/Channel" + Program.CfgSectionName + "/Sinks/Sink"))
            {
                Logger.LogTrace("ConfigServer.RegisterChannel", "name sink = {0}", pNode.Attributes["name"].Value);
                // The provider's object is cast with as, so an object that is not an
                // IServerChannelSinkProvider arrives here as null.
                IServerChannelSinkProvider sink = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(pNode.Attributes["name"].Value) as IServerChannelSinkProvider;
                Logger.LogTrace("ConfigServer.RegisterChannel", "type sink = {0}", sink);
                if (firstSinkProvider == null) firstSinkProvider = sink;
                if (lastSinkProvider == null)
                    lastSinkProvider = sink;
                else
                {
                    lastSinkProvider.Next = sink;
                    lastSinkProvider = lastSinkProvider.Next;
                }
            }
            if (lastSinkProvider is System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider)
            {
                (lastSinkProvider as System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider).TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            }

            // The error log provider is appended after every configured sink; with no Sink nodes
            // it forms the whole chain by itself.
            IServerChannelSinkProvider errorLogSink = new ErrorLogSinkProvider();
            if (firstSinkProvider == null) firstSinkProvider = errorLogSink;
            if (lastSinkProvider == null)
                lastSinkProvider = errorLogSink;
            else
            {
                lastSinkProvider.Next = errorLogSink;
                lastSinkProvider = lastSinkProvider.Next;
            }

            Logger.LogTrace("ConfigServer.RegisterChannel", "... Created sinks");
            if (lastSinkProvider is System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider)
            {
                (lastSinkProvider as System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider).TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            }
            
            Logger.LogTrace("ConfigServer.RegisterChannel", "Create channel");
            
            // Stays true unless an already known service port is reused, in which case no new
            // endpoint is registered with the dispatcher.
            bool createEndpoint = true;
            if (ps.ContainsKey("bindTo"))
            {
                // bindTo is stored both in Program, where SetupWcfProxy and the dispatcher
                // endpoint read it, and in the environment dictionary.
                Program.ServiceBindAddress = ps["bindTo"].ToString();
                MELVILIAEnvironment.CurrEnvironment["bindTo"] = Program.ServiceBindAddress;
            }
            if(ps.ContainsKey("Protocol"))
            {
                MELVILIAEnvironment.CurrEnvironment["Protocol"] = ps["Protocol"].ToString();
            }
            // A port already set in the environment wins over Params. For example, ServicePort
            // 5000 with Params port 6000 rewrites ps["port"] to 5000, and the channel listens on
            // 5000.
            if (MELVILIAEnvironment.ServicePort != 0)
            {
                ps["port"] = MELVILIAEnvironment.ServicePort;
                createEndpoint = false;
                if(string.IsNullOrEmpty(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr))
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr = Program.MainServiceAddr;
                }
            }
            else if (ps.ContainsKey("port"))
            {
                // The configured port is used only when no port is known yet. A non-numeric value
                // leaves ServicePort at 0, and 0 is then published and used for the endpoint.
                var portVal = ps["port"].ToString();
                int portInt;
                if(int.TryParse(portVal, out portInt))
                {
                    MELVILIAEnvironment.ServicePort = portInt;
                }
            }
            // Published after both branches, so the environment always holds the port that was
            // finally chosen.
            MELVILIAEnvironment.CurrEnvironment["port"] = MELVILIAEnvironment.ServicePort;
            if (createEndpoint)
            {
                // Announces this server's host and port to the dispatcher as an application
                // service. The host keeps ZEndPoint's default when bindTo was not given.
                ISrvDispatch dispatchService = MELVILIAEnvironment.GetObject<ISrvDispatch>();
                ZEndPoint endPoint = new ZEndPoint();
                if(!string.IsNullOrEmpty(Program.ServiceBindAddress))
                {
                    endPoint.Host = Program.ServiceBindAddress;
                }
                endPoint.SetPort(MELVILIAEnvironment.ServicePort);
                dispatchService.RegisterService(new ServiceDescription(endPoint, null, ServicePurpose.Application));
            }


            if (ps.ContainsKey("coreEncryption"))
            {
                var val = ps["coreEncryption"].ToString();
                // Any value other than "0" or "false" in any case counts as true, so "no" or "off"
                // switch the option on. The same rule is used for coreProxy and wcfProxy below.
                coreEncryption = (string.Compare(val, "0") != 0 && string.Compare(val, "false", StringComparison.InvariantCultureIgnoreCase) != 0);
                Logger.LogTrace("ConfigServer.RegisterChannel", "coreEncryption = " + val);
                MELVILIAEnvironment.UseCoreEncryption = coreEncryption;
            }
            // Written whether or not the key was present, so the environment always carries the
            // effective flag.
            MELVILIAEnvironment.CurrEnvironment["usecoreEncryption"] = coreEncryption;
            if (ps.ContainsKey("coreProxy"))
            {
                var val = ps["coreProxy"].ToString();
                coreProxy = (string.Compare(val, "0") != 0 && string.Compare(val, "false", StringComparison.InvariantCultureIgnoreCase) != 0);
                Logger.LogTrace("ConfigServer.RegisterChannel", "coreProxy = " + val);
            }
            MELVILIAEnvironment.CurrEnvironment["usecoreProxy"] = coreProxy;
            // On the core proxy path the core transport server is started and the method returns
            // at once. No remoting channel is then built or registered, the WCF settings are never
            // read, and _WcfServerChannel stays null.
            if (coreProxy)
            {
                MELVILIAEnvironment.UseCoreProxy = true;
                MELVILIA.Transport.Server.Start();
                return;
            }
            if (ps.ContainsKey("wcfProxy"))
            {
                var val = ps["wcfProxy"].ToString();
                useWcfProxy = (string.Compare(val, "0") != 0 && string.Compare(val, "false", StringComparison.InvariantCultureIgnoreCase) != 0);
                Logger.LogTrace("ConfigServer.RegisterChannel", "wcfProxy = " + val);
            }
            MELVILIAEnvironment.CurrEnvironment["useWcfProxy"] = useWcfProxy;
            Logger.LogTrace("ConfigServer.RegisterChannel", string.Format("Final useWcfProxy = {0}", useWcfProxy));
            
            // The certificate file path, store name, find type and find value are lowercased as
            // they are read; the password is not lowercased and goes through DecSsl instead.
            if (useWcfProxy)
            {
                if (ps.ContainsKey("wcfBinding"))
                {
                    wcfProxyBinding = ps["wcfBinding"].ToString().ToLower();
                }
                // Catches an empty wcfBinding value, which would otherwise reach the
                // unknown-binding exception in SetupWcfProxy.
                if (string.IsNullOrEmpty(wcfProxyBinding))
                {
                    wcfProxyBinding = "tcp";
                }
                if (ps.ContainsKey("wcfSslCertFile"))
                {
                    wcfProxySslCertFile = ps["wcfSslCertFile"].ToString().ToLower();
                }
                if (ps.ContainsKey("wcfSslCertPassword"))
                {
                    wcfProxySslCertPassword = DecSsl(ps["wcfSslCertPassword"].ToString());
                }
                if (ps.ContainsKey("wcfSslCertStoreName"))
                {
                    wcfProxySslCertStoreName = ps["wcfSslCertStoreName"].ToString().ToLower();
                }
                // An empty store name falls back to "My", just like an absent one.
                if (string.IsNullOrEmpty(wcfProxySslCertStoreName))
                {
                    wcfProxySslCertStoreName = "My";
                }
                if (ps.ContainsKey("wcfSslCertFindType"))
                {
                    wcfProxySslCertFindType = ps["wcfSslCertFindType"].ToString().ToLower();
                }
                if (ps.ContainsKey("wcfSslCertFindValue"))
                {
                    wcfProxySslCertFindValue = ps["wcfSslCertFindValue"].ToString().ToLower();
                }
            }

            IChannel channel = null;
            if (useWcfProxy)
            {
                try
                {
                    // The WCF host is opened first, and the channel is then built on the same
                    // params and sink chain. A failure in either step is traced and rethrown, so
                    // no channel gets registered.
                    SetupWcfProxy(
                        wcfProxyBinding,
                        Program.ServiceBindAddress,
                        MELVILIAEnvironment.ServicePort,
                        wcfProxySslCertFile,
                        wcfProxySslCertPassword,
                        wcfProxySslCertStoreName,
                        wcfProxySslCertFindType,
                        wcfProxySslCertFindValue);
                    _WcfServerChannel = new WcfServerChannel(ps, firstSinkProvider);
                    channel = _WcfServerChannel;
                }
                catch (Exception ex)
                {
                    Logger.LogTrace("ConfigServer.RegisterChannel", ex.Message ?? "");
                    throw;
                }
            }
            else
            {
                // The provider constructs the channel from (ps, null, sink chain). A result of
                // another type becomes null through the as cast and is then passed to
                // RegisterChannel.
                channel = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IChannel),
                    new object[] { ps, null, firstSinkProvider }) as IChannel;
            }
            Logger.LogTrace("ConfigServer.RegisterChannel", string.Format("Register channel {0}", channel));
            // Registering with ChannelServices makes the channel start serving through the sink
            // chain built above.
            ChannelServices.RegisterChannel(channel, false);
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
        }

        /// <summary>
        /// Returns val unchanged unless it is Base64 whose decoded bytes start with the fixed
        /// four-byte marker. In that case each byte after the marker is XORed with a constant and
        /// the result is read as UTF-8. A marker with nothing after it yields null. Invalid Base64
        /// is caught and also returns val unchanged, so a plain password passes through as written.
        /// </summary>
        private static string DecSsl(string val)
        {
            try
            {
                var buffer = Convert.FromBase64String(val);
                if (buffer.Length >= 4 && buffer[0] == 11 && buffer[1] == 14 && buffer[2] == 14 && buffer[3] == 15)
                {
                    if (buffer.Length == 4) return null;
                    for (int i = 4; i < buffer.Length; i++) buffer[i] = (byte)(buffer[i] ^ 105);
                    return System.Text.Encoding.UTF8.GetString(buffer, 4, buffer.Length - 4);
                }
            }
            catch { }
            return val;
        }

        
        /// <summary>
        /// With no section name, a -mainserv:"addr" switch sets the address only when none is
        /// known. If the switch is absent or an address already exists, the outgoing channel is
        /// registered directly. A switch without a quoted value falls through to the config lookup.
        /// With a section name, only the config's MainService node is used.
        /// </summary>
        public static void RegisterMainService()
        {
            Logger.LogTrace("RegisterMainService", "Environment.CommandLine = " + Environment.CommandLine);
            
            if (string.IsNullOrEmpty(Program.CfgSectionName))
            {
                var cmdString = Environment.CommandLine;
                if (cmdString.Contains("-mainserv:") && string.IsNullOrEmpty(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr))
                {
                    // For the command line app.exe -mainserv:"host:9000" -x, group 1 is host:9000.
                    // The leading .+ needs at least one character before the switch. An unquoted
                    // value fails to match, and the failed match yields an empty string.
                    var cmdRes = System.Text.RegularExpressions.Regex.Match(cmdString, @".+-mainserv:""([^""]+)"".*").Groups[1].Value;
                    if (!string.IsNullOrEmpty(cmdRes))
                    {
                        Logger.LogTrace("ConfigServer.RegisterMainService", "MainService = " + cmdRes);
                        MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr = cmdRes;
                        MELVILIAEnvironment.CurrEnvironment["main_service"] = cmdRes;
                        RegisterOutgoingChannel();
                        return;
                    }
                    Logger.LogTrace("ConfigServer.RegisterMainService", "MainService IsNullOrEmpty Server/Channel" + Program.CfgSectionName);
                }
                else
                {
                    ConfigServer.RegisterOutgoingChannel();
                    return;
                }
            }
            // Only the first MainService node under the section's Channel element is used.
            var mainServiceNodes = CurrentConfig.MELVILIAConfig.GetNode("Server/Channel" + Program.CfgSectionName + "/MainService");
            if (mainServiceNodes != null && mainServiceNodes.Count > 0)
            {
                var cmdRes = mainServiceNodes[0].InnerText;
                if (!string.IsNullOrEmpty(cmdRes))
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr = cmdRes;
                    MELVILIAEnvironment.CurrEnvironment["main_service"] = cmdRes;
                }
                else
                {
                    // An empty or missing MainService node returns without registering the
                    // outgoing channel.
                    Logger.LogTrace("ConfigServer.RegisterMainService", "MainService IsNullOrEmpty Server/Channel" + Program.CfgSectionName);
                    return;
                }
            }
            else
            {
                Logger.LogTrace("ConfigServer.RegisterMainService", "MainService not found Server/Channel" + Program.CfgSectionName);
                return;
            }
            //Initialization of signaling and management channel
            RegisterOutgoingChannel();
        }

        public static void RegisterOutgoingChannel()
        {
            if (_OutgoingChannelRegistered)
            {
                Logger.LogTrace("ConfigServer.RegisterOutgoingChannel", "_OutgoingChannelRegistered dubl Server/Channel" + Program.CfgSectionName);
                return;
            }
            try
            {
                // Type.GetType returns null when the MELVILIA.Client assembly or type cannot be
                // found. The resulting exception, like a missing RegisterChannel(bool, string)
                // overload or an error inside it, lands in the catch, which leaves the flag false.
                System.Type.GetType("MELVILIA.Client.ConfigServer, MELVILIA.Client").GetMethod("RegisterChannel", 
                    BindingFlags.Static | BindingFlags.Public, null, 
                    new Type[] { typeof(bool), typeof(string) }, null).Invoke(null, new object[] { true, null });
                _OutgoingChannelRegistered = true;
            }
            catch(Exception ex)
            {
                Logger.LogTrace("ConfigServer.RegisterOutgoingChannel", ex.Message + " Server/Channel" + Program.CfgSectionName);
            }
        }

        /// <summary>
        /// Publishing of remotable objects.
        /// </summary>
        public static void RegisterPublish()
        {
            Logger.LogTrace("ConfigServer.RegisterPublish", "Publishing");
            // Publishing is driven by the ObjectProvider/TYPE entries of the IFaces config file,
            // not by the server channel section.
            foreach (XmlNode typeNode in new AppConfig(AppConfig.IFacesConfigFile).GetNode("ObjectProvider/TYPE"))
            {
                bool publish;
                // A publish value that is not "true" or "false" in some letter case skips the node
                // silently.
                if (bool.TryParse(typeNode.Attributes["publish"].Value, out publish))
                {
                    if (publish)
                    {
                        string strType = typeNode.Attributes["type"].Value;
                        try
                        {
                            // The URI is the last dotted segment of the type name before the first
                            // comma. For example, "A.B.OrderService, A.B" gives "OrderService".
                            var arr = strType.Split(new[] { ',' })[0].Split(new[] { '.' });
                            string objectUri = arr[arr.Length - 1].Trim();
                            // A class published before for another interface is reached under the one URI (the clients name it by the class).
                            if (Array.Exists(RemotingConfiguration.GetRegisteredWellKnownServiceTypes(), t => t.ObjectUri == objectUri))
                                continue;
                            string mode = typeNode.Attributes["mode"].Value;
                            // Enum.Parse is case-sensitive here, so mode must read exactly like
                            // Singleton or SingleCall. A bad mode, an unknown type or a failed
                            // registration is logged and skips only this entry.
                            WellKnownObjectMode objectMode = (WellKnownObjectMode)Enum.Parse(typeof(WellKnownObjectMode), mode);
                            Logger.LogTrace("ConfigServer.RegisterPublish", "type = {0}", strType);
                            Logger.LogTrace("ConfigServer.RegisterPublish", "name = {0}", objectUri);
                            Logger.LogTrace("ConfigServer.RegisterPublish", "mode = {0}", mode);
                            RemotingConfiguration.RegisterWellKnownServiceType(
                                Type.GetType(strType), // Object class
                                objectUri, // Object name
                                objectMode); // Mode
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException("ConfigServer.RegisterPublish", ex);
                        } 
                    }
                }
            }           
            Logger.LogTrace("ConfigServer.RegisterPublish", "...Published");
        }

        public static void ActivateSignalingToMainService()
        {
            // Delegates to the dispatcher service obtained from the environment.
            MELVILIAEnvironment.GetObject<ISrvDispatch>().ActivateSignaling();
        }

        /// <summary>
        /// Passed to HttpApi.AddConfig for both the IPv4 and IPv6 entries created in SetPrefix.
        /// </summary>
        private static Guid APP_ID = new Guid("{7D7701B3-E723-4EC3-A082-249B9195FB45}");

        private static void SetupWcfProxy(
            string binding, 
            string addr, 
            int port, 
            string wcfProxySslCertFile,
            string wcfProxySslCertPassword,
            string wcfProxySslCertStoreName,
            string wcfProxySslCertFindType,
            string wcfProxySslCertFindValue)
        {
            Logger.LogTrace("WcfProxy", string.Format("Configuration: {0}, {1}:{2}", binding, addr, port));
            Logger.LogTrace("WcfProxy",
                "Ssl: CertFile: " + wcfProxySslCertFile + ", " +
                "StoreName: " + wcfProxySslCertStoreName + ", " +
                "FindType: " + wcfProxySslCertFindType + ", " +
                "FindValue: " + wcfProxySslCertFindValue);
            // A configured certificate file that does not exist is dropped. SSL can then still
            // come from a store lookup if store name, find type and find value are all set.
            if (!string.IsNullOrEmpty(wcfProxySslCertFile) && !System.IO.File.Exists(wcfProxySslCertFile))
            {
                Logger.LogError("Wcf", "File is absent: " + wcfProxySslCertFile);
                wcfProxySslCertFile = null;
            }
            string addrSuffix;
            System.ServiceModel.Channels.Binding bindingImpl;
            // SSL is chosen by an existing file, or by a complete store query. For example, store
            // "My" with find type set but an empty find value gives doSsl false.
            bool doSsl = !string.IsNullOrEmpty(wcfProxySslCertFile) || (!string.IsNullOrEmpty(wcfProxySslCertStoreName) && !string.IsNullOrEmpty(wcfProxySslCertFindType) && !string.IsNullOrEmpty(wcfProxySslCertFindValue));

            switch (binding)
            {
                case "tcp":
                    addrSuffix = "net.tcp://";
                    if (doSsl)
                    {
                        // SSL over tcp uses transport security without client credentials, so
                        // clients are not asked to authenticate.
                        bindingImpl = new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.Transport)
                        {
                            MaxReceivedMessageSize = Int32.MaxValue,
                        };
                        ((System.ServiceModel.NetTcpBinding)bindingImpl).Security.Transport.ClientCredentialType = System.ServiceModel.TcpClientCredentialType.None;
                        ((System.ServiceModel.NetTcpBinding)bindingImpl).Security.Message.ClientCredentialType = System.ServiceModel.MessageCredentialType.None;
                        ((System.ServiceModel.NetTcpBinding)bindingImpl).ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(1440);
                    }
                    else
                    {
                        bindingImpl = new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.None)
                        {
                            MaxReceivedMessageSize = Int32.MaxValue,
                        };
                        ((System.ServiceModel.NetTcpBinding)bindingImpl).ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(1440);
                    }
                    break;
                case "http":
                    // Plain http never uses SSL, whatever certificate settings were given.
                    doSsl = false;
                    addrSuffix = "http://";
                    bindingImpl = new System.ServiceModel.NetHttpBinding(System.ServiceModel.BasicHttpSecurityMode.None)
                    {
                        MaxReceivedMessageSize = Int32.MaxValue,
                        MessageEncoding = System.ServiceModel.NetHttpMessageEncoding.Binary,
                    };
                    break;
                case "https":
                    addrSuffix = "https://";
                    if (doSsl)
                    {
                        // Before the https binding is built, SetPrefix installs or finds the
                        // certificate and binds its hash to the port. Its boolean result is not
                        // checked.
                        SetPrefix(port, wcfProxySslCertFile, wcfProxySslCertPassword, wcfProxySslCertStoreName, wcfProxySslCertFindType, wcfProxySslCertFindValue);
                        bindingImpl = new System.ServiceModel.NetHttpsBinding(System.ServiceModel.BasicHttpsSecurityMode.Transport)
                        {
                            MaxReceivedMessageSize = Int32.MaxValue,
                            MessageEncoding = System.ServiceModel.NetHttpMessageEncoding.Binary,
                        };
                        ((System.ServiceModel.NetHttpsBinding)bindingImpl).Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                    }
                    else
                    {
                        // Without certificate settings, https still asks for transport security,
                        // but no certificate is attached to the host.
                        bindingImpl = new System.ServiceModel.NetHttpsBinding(System.ServiceModel.BasicHttpsSecurityMode.Transport)
                        {
                            MaxReceivedMessageSize = Int32.MaxValue,
                            MessageEncoding = System.ServiceModel.NetHttpMessageEncoding.Binary,
                        };
                    }
                    break;
                default:
                    throw new Exception("Unknown wcf proxy binding: " + binding);
            }

            if (string.IsNullOrEmpty(addr))
            {
                addrSuffix += "0.0.0.0";
            }
            else
            {
                addrSuffix += addr;
            }
            addrSuffix += ":";
            addrSuffix += port.ToString();
            addrSuffix += "/wcfremoteproxy";

            // 1440 minutes equal 24 hours, matching the reliable-session inactivity timeout set
            // for tcp.
            bindingImpl.ReceiveTimeout = TimeSpan.FromMinutes(1440);
            bindingImpl.SendTimeout = TimeSpan.FromMinutes(1440);
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(typeof(WcfRemotingProxy));
            // If the file load fails, or the store lookup finds nothing, the service certificate
            // is set to null.
            if (doSsl)
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert;
                if (!string.IsNullOrEmpty(wcfProxySslCertFile))
                {
                    try
                    {
                        cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(
                            wcfProxySslCertFile,
                            wcfProxySslCertPassword,
                            System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet |
                            System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("Wcf: ssl load certificate failed", ex);
                        cert = null;
                    }
                }
                else
                {
                    cert = FindCert(wcfProxySslCertStoreName, wcfProxySslCertFindType, wcfProxySslCertFindValue);
                }
                host.Credentials.ServiceCertificate.Certificate = cert;
            }

            host.AddServiceEndpoint(typeof(MELVILIA.WcfChannel.IWcfRemotingProxy), bindingImpl, new Uri(addrSuffix));
            // Exceptions from Open propagate to RegisterChannel, which traces and rethrows them.
            host.Open();
            Logger.LogTrace("WcfProxy", "Host open");
            foreach (var endpoint in host.Description.Endpoints)
            {
                Logger.LogTrace("WcfProxy", "Endpoint - address:  {0}", endpoint.Address);
                Logger.LogTrace("WcfProxy", "           binding:  {0}", endpoint.Binding.Name);
                Logger.LogTrace("WcfProxy", "           contract: {0}", endpoint.Contract.Name);
            }
        }

        /// <summary>
        /// Gets a certificate hash either by installing the file into LocalMachine\My or by
        /// searching the configured store. It then registers that hash for the port on both the
        /// IPv4 and IPv6 wildcard addresses, always naming StoreName.My. It returns false only when
        /// no hash was obtained; AddConfig failures are logged and still return true.
        /// </summary>
        private static bool SetPrefix(
            int port,
            string wcfProxySslCertFile,
            string wcfProxySslCertPassword,
            string wcfProxySslCertStoreName,
            string wcfProxySslCertFindType,
            string wcfProxySslCertFindValue)
        {
            byte[] certHash;

            if (!string.IsNullOrEmpty(wcfProxySslCertFile))
            {
                certHash = InstallCert(wcfProxySslCertFile, wcfProxySslCertPassword);
            }
            else
            {
                var cert = FindCert(wcfProxySslCertStoreName, wcfProxySslCertFindType, wcfProxySslCertFindValue);
                certHash = cert == null ? null : cert.GetCertHash();
            }

            if (certHash == null) return false;
            try
            {
                HttpApi.AddConfig(
                    new System.Net.IPEndPoint(System.Net.IPAddress.Any, port),
                    certHash,
                    System.Security.Cryptography.X509Certificates.StoreName.My,
                    APP_ID
                );
                HttpApi.AddConfig(
                    new System.Net.IPEndPoint(System.Net.IPAddress.IPv6Any, port),
                    certHash,
                    System.Security.Cryptography.X509Certificates.StoreName.My,
                    APP_ID
                );
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return true;
        }

        /// <summary>
        /// Opens the named CurrentUser store and matches FindType against X509FindType names in any
        /// case, so "findbythumbprint" becomes FindByThumbprint. Find is called with validOnly
        /// true, so only valid certificates can match. The first match is returned, with a warning
        /// when there are several. Any failure, including a missing store, an unknown type or no
        /// match, is logged and yields null. The store is closed in every case.
        /// </summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 FindCert(
            string wcfProxySslCertStoreName,
            string wcfProxySslCertFindType,
            string wcfProxySslCertFindValue)
        {
            System.Security.Cryptography.X509Certificates.X509Store store = null;
            try
            {
                store = new System.Security.Cryptography.X509Certificates.X509Store(
                    wcfProxySslCertStoreName,
                    System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
                store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
                if (!Array.Exists(
                    Enum.GetNames(typeof(System.Security.Cryptography.X509Certificates.X509FindType)),
                    name => string.Equals(name, wcfProxySslCertFindType, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new Exception("Unknown FindType: " + wcfProxySslCertFindType);
                }
                System.Security.Cryptography.X509Certificates.X509Certificate2Collection found = store.Certificates.Find(
                    (System.Security.Cryptography.X509Certificates.X509FindType)Enum.Parse(typeof(System.Security.Cryptography.X509Certificates.X509FindType), wcfProxySslCertFindType, true),
                    wcfProxySslCertFindValue,
                    true);
                if (found == null || found.Count == 0)
                {
                    throw new Exception("ssl certificate not found");
                }
                if (found.Count > 1)
                {
                    Logger.LogWarning("Wcf", string.Format("Found {0} ssl certificates, using first of its", found.Count));
                }
                return found[0];
            }
            catch (Exception ex)
            {
                Logger.LogException("Wcf: ssl find certificate failed", ex);
            }
            finally
            {
                if (store != null) store.Close();
            }
            return null;
        }

        /// <summary>
        /// Loads the password-protected file with persisted machine key storage. The certificate is
        /// added to LocalMachine\My unless one with the same serial number already exists, and the
        /// file certificate's hash is returned either way. Any failure is logged and yields null.
        /// </summary>
        private static byte[] InstallCert(
            string wcfProxySslCertFile,
            string wcfProxySslCertPassword)
        {
            try
            {
                System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(
                    System.Security.Cryptography.X509Certificates.StoreName.My,
                    System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                System.Security.Cryptography.X509Certificates.X509Certificate2 certFromFile = new System.Security.Cryptography.X509Certificates.X509Certificate2(
                            wcfProxySslCertFile,
                            wcfProxySslCertPassword,
                            System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet |
                            System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet);
                store.Open(
                    System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite |
                    System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly
                    );
                try
                {
                    System.Security.Cryptography.X509Certificates.X509Certificate2Collection existed = store.Certificates.Find(
                        System.Security.Cryptography.X509Certificates.X509FindType.FindBySerialNumber,
                        certFromFile.GetSerialNumberString(),
                        false);
                    if (existed == null || existed.Count == 0)
                    {
                        store.Add(certFromFile);
                    }
                }
                finally
                {
                    store.Close();
                }
                return certFromFile.GetCertHash();
            }
            catch (Exception ex)
            {
                Logger.LogException("Wcf: ssl install certificate failed", ex);
            }
            return null;
        }
    }
}
