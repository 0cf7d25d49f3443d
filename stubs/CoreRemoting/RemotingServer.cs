// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using CoreRemoting.DependencyInjection;
using CoreRemoting.Serialization.Binary;

namespace CoreRemoting
{
    /// <summary>
    /// Publishes the registered services through the configured channel.
    /// </summary>
    public class RemotingServer : IRemotingServer, IDisposable
    {
        public RemotingServer(ServerConfig config)
        {
            Config = config;
            if (Config.Serializer == null)
                Config.Serializer = new BinarySerializerAdapter(null);
            ServiceRegistry = new ServiceRegistry();
            SessionRepository = new SessionRepository();
        }

        public ServerConfig Config { get; }

        public ServiceRegistry ServiceRegistry { get; }

        public SessionRepository SessionRepository { get; }

        public event EventHandler<ServerRpcContext> BeforeCall;

        public event EventHandler<ServerRpcContext> AfterCall;

        public void Start()
        {
            Config.Channel.Init(this);
            Config.Channel.StartListening();
        }

        public void Stop()
        {
            Config.Channel.StopListening();
        }

        internal void OnBeforeCall(ServerRpcContext context)
        {
            BeforeCall?.Invoke(this, context);
        }

        internal void OnAfterCall(ServerRpcContext context)
        {
            AfterCall?.Invoke(this, context);
        }

        public void Dispose()
        {
            Config.Channel.Dispose();
        }
    }
}
