/*
 * Keeps a static pool of CoreRemoting clients connected to a host and port read from the
 * environment, and hands out remote proxies from them. Start resolves the host to an IPv4 address,
 * connects a first client, marks the wrapper as running and arms a one-shot timer that fills the
 * pool after ten seconds. The untyped GetProxy rotates round-robin through the pool, while the
 * typed one reuses whichever client was last selected. Both check the connection and put the
 * machine name and local IP into the call context before creating a proxy. StopAndClear disposes
 * the pooled clients in background tasks and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CoreRemoting;
using CoreRemoting.Serialization.Binary;
using CoreRemoting.Serialization;
using CoreRemoting.Channels.Websocket;
using System.Net;
using System.Net.Sockets;
using CoreRemoting.Channels;
using CoreRemoting.Channels.Tcp;
using MELVILIA.Config;
using MELVILIA.Transport.Channels.FleckChannel;
using ClientConfig = CoreRemoting.ClientConfig;

#pragma warning disable 8632

namespace MELVILIA.Transport
{
    /// <summary>
    /// CoreRemoting client wrapper.
    /// </summary>
    public class Client
    {
        /// <summary>Remoting client currently in use.</summary>
        static RemotingClient? remotingClient = null;

        /// <summary>
        /// Guards the pool list, the rotation index and the current client. CreateClient and
        /// CheckConnectClient take it again from inside GetProxy, which a Monitor lock allows on
        /// the same thread.
        /// </summary>
        static object _Lock = new object();

        /// <summary>Pool of remoting clients.</summary>
        static List<RemotingClient> clients = new List<RemotingClient>();
        /// <summary>
        /// Snapshot of clients.Count, taken only at the end of Start and StartPull. GetProxy(Type)
        /// wraps its index against this value, so rotation covers only indexes below it.
        /// </summary>
        static int CountClients = 0;
        /// <summary>
        /// Incremented before use. With one client after Start, the first call goes 1, then wraps
        /// to 0 because 1 &gt;= 1.
        /// </summary>
        static int currentClient = 0;

        /// <summary>Flag indicating the client is running.</summary>
        public static bool _isRun = false;

        /// <summary>Selects the Win7 variant of the Fleck channel.</summary>
        public static bool isWin7 = false;

        /// <summary>
        /// Loopback counts as unresolved, so GetProxy keeps asking IpResolver until it gets another
        /// address, then caches it.
        /// </summary>
        static string _localIp = "127.0.0.1";

        static string _HostName;
        static int _Port;
        const int MaxClients = 10;

        static System.Threading.Timer? _timer;

        /// <summary>
        /// Start client connections.
        /// </summary>
        public static void Start()
        {
            Logger.LogTrace("MELVILIA.Transport.Start", "Client Start Begin");

            // Takes the first IPv4 address of the host. If there is none, Array.Find returns null
            // and ToString throws.
            _HostName = Array.Find(
                Dns.GetHostAddresses(((IDictionary<string, object>)MELVILIAEnvironment.CurrEnvironment)["host"].ToString()),
                a => a.AddressFamily == AddressFamily.InterNetwork
            ).ToString();
            _Port = Convert.ToInt32(((IDictionary<string, object>)MELVILIAEnvironment.CurrEnvironment)["port"]);

            // CreateClient has already appended the client to the pool, so clients[0] below is
            // this same client.
            remotingClient = CreateClient();
            CountClients = clients.Count;
            Logger.LogInfo("Client CoreRemoting", clients[0].Config.Channel.ToString());

            _isRun = true;
            Logger.LogTrace("MELVILIA.Transport.Start", "Client Start End");

            ScheduleStart();
        }

        /// <summary>
        /// Fill the pool with additional clients for round-robin.
        /// </summary>
        public static void StartPull()
        {
            Logger.LogTrace("MELVILIA.Transport.Start", "Client Start Pull Start");
            // Starts from the current count, so after Start leaves one client, i runs from 1 to 9
            // and the pool reaches ten.
            for (int i = CountClients; i < MaxClients; i++)
            {
                CreateClient();
                Logger.LogTrace("MELVILIA.Transport.Start", $"Client Start Pull - {i}");
            }
            CountClients = clients.Count;
            Logger.LogTrace("MELVILIA.Transport.Start", "Client Start Pull End");
        }

        static void ScheduleStart()
        {
            // Due in 10 seconds with an infinite period, so the callback runs once.
            _timer = new System.Threading.Timer(
                OnTimerCallback, null,
                TimeSpan.FromSeconds(10),
                Timeout.InfiniteTimeSpan
            );
        }

        static void OnTimerCallback(object? state)
        {
            StartPull();
            // The timer is disposed from within its own callback once the pool has been filled.
            _timer?.Dispose();
            _timer = null;
        }

        static int _sendTimeout
        {
            get { return 2147482; }
        }

        static RemotingClient CreateClient()
        {
            RemotingClient client;

            try
            {
                client = new RemotingClient(new ClientConfig
                {
                    SendTimeout = _sendTimeout,
                    Channel = GetServerChannel(MELVILIAEnvironment.ChannelProtocol),
                    ServerHostName = _HostName,
                    ServerPort = _Port,
                    Serializer = new BinarySerializerAdapter(null),
                    MessageEncryption = MELVILIAEnvironment.UseCoreEncryption
                });
            }
            catch (PlatformNotSupportedException)
            {
                // A second attempt with the same configuration. If it throws again, the exception
                // propagates to the caller.
                client = new RemotingClient(new ClientConfig
                {
                    SendTimeout = _sendTimeout,
                    Channel = GetServerChannel(MELVILIAEnvironment.ChannelProtocol),
                    ServerHostName = _HostName,
                    ServerPort = _Port,
                    Serializer = new BinarySerializerAdapter(null),
                    MessageEncryption = MELVILIAEnvironment.UseCoreEncryption
                });
            }

            // Connect runs before the add, so a client whose connection throws never enters the
            // pool.
            client.Connect();
            lock (_Lock) { clients.Add(client); }
            return client;
        }

        static IClientChannel GetServerChannel(int protocol)
        {
            // Protocol 1 selects websocket and 2 selects TCP. Protocol 3 and any other value
            // select Fleck, using the Win7 variant when isWin7 is set.
            switch (protocol)
            {
                case 1: return new WebsocketClientChannel();
                case 2: return new TcpClientChannel();
                case 3: return isWin7
                    ? (IClientChannel)new FleckClientChannelWin7()
                    : new FleckClientChannel();
                default: return isWin7
                    ? (IClientChannel)new FleckClientChannelWin7()
                    : new FleckClientChannel();
            }
        }

        /// <summary>
        /// Disconnect and discard all client connections.
        /// </summary>
        public static void StopAndClear()
        {
            // Each client is disposed, channel first, in its own task with exceptions swallowed.
            // Clear therefore runs without waiting for the disposals to finish.
            foreach (var client in clients)
            {
                Task.Run(() =>
                {
                    try
                    {
                        if (client != null)
                        {
                            client.Config.Channel.Dispose();
                            client.Dispose();
                        }
                    }
                    catch { }
                });
            }
            clients.Clear();
        }

        /// <summary>
        /// Get a typed remote object proxy.
        /// </summary>
        /// <typeparam name="T">Remote interface type.</typeparam>
        /// <returns>Proxy instance.</returns>
        public static T GetProxy<T>()
        {
            lock (_Lock)
            {
                CheckConnectClient();

                // The local IP is resolved lazily and reused on later calls.
                if (string.IsNullOrEmpty(_localIp) || _localIp == "127.0.0.1")
                {
                    _localIp = IpResolver.GetLocalIp();
                }

                // Sets the PCNAME and PCIP call-context entries immediately before the proxy is
                // created.
                CallContext.SetData("PCNAME", Environment.MachineName);
                CallContext.SetData("PCIP", _localIp);

                return remotingClient!.CreateProxy<T>();
            }
        }

        /// <summary>
        /// Get an untyped remote object proxy (round-robin over the pool).
        /// </summary>
        /// <param name="type">Remote type.</param>
        /// <returns>Proxy object, or null if not running.</returns>
        public static object? GetProxy(Type type)
        {
            // Returns null until Start has set _isRun.
            if (!_isRun) { return null; }

            lock (_Lock)
            {
                // With ten clients and the index at 9, it becomes 10 and wraps to 0.
                currentClient++;
                if (currentClient >= CountClients) { currentClient = 0; }
                remotingClient = clients[currentClient];

                CheckConnectClient();

                if (string.IsNullOrEmpty(_localIp) || _localIp == "127.0.0.1")
                {
                    _localIp = IpResolver.GetLocalIp();
                }

                CallContext.SetData("PCNAME", Environment.MachineName);
                CallContext.SetData("PCIP", _localIp);

                // Stores the client back into its slot, because CheckConnectClient may have
                // replaced it with a new one.
                clients[currentClient] = remotingClient;
                return remotingClient?.CreateProxy(type);
            }
        }

        static void CheckConnectClient()
        {
            // Fleck channels are recognised by their type name. They are reconnected in place with
            // a 300 ms pause, while other channels get a fresh client.
            if (remotingClient != null && remotingClient.Config.Channel.GetType().Name.Contains("Fleck"))
            {
                // Fleck channels: reconnect the existing client
                if (remotingClient != null && !remotingClient.IsConnected)
                {
                    remotingClient.Connect();
                    Thread.Sleep(300);
                }
                return;
            }

            // Other channels: recreate the client if disconnected
            if (remotingClient != null && !remotingClient.IsConnected)
            {
                lock (_Lock)
                {
                    // Checks the connection again inside the lock before tearing the client down.
                    if (remotingClient != null && !remotingClient.IsConnected)
                    {
                        remotingClient.Disconnect();
                        remotingClient.Dispose();
                        remotingClient = null;
                        // CreateClient also appends the new client to the pool list and connects
                        // it before returning.
                        remotingClient = CreateClient();
                    }
                }
            }
        }
    }
}
