// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using CoreRemoting.Serialization.Binary;

namespace CoreRemoting
{
    /// <summary>
    /// Connects to a server and makes proxies whose calls run there.
    /// </summary>
    public class RemotingClient : IRemotingClient, IDisposable
    {
        private readonly ConcurrentDictionary<Guid, PendingCall> _Pending = new ConcurrentDictionary<Guid, PendingCall>();
        private readonly ManualResetEventSlim _Handshake = new ManualResetEventSlim(false);

        private class PendingCall
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim(false);
            public WireMessage Result;
        }

        public RemotingClient(ClientConfig config)
        {
            Config = config;
            if (Config.Serializer == null)
                Config.Serializer = new BinarySerializerAdapter(null);
            Config.Channel.Init(this);
        }

        public ClientConfig Config { get; }

        public Guid SessionId { get; private set; }

        public bool IsConnected
        {
            get { return _Handshake.IsSet && Config.Channel.IsConnected; }
        }

        /// <summary>
        /// Opens the channel, says hello and waits for the server's handshake.
        /// </summary>
        public void Connect()
        {
            _Handshake.Reset();
            Config.Channel.Connect();
            var transport = Config.Channel.RawMessageTransport;
            transport.ReceiveMessage -= OnReceiveMessage;
            transport.ReceiveMessage += OnReceiveMessage;
            transport.SendMessage(Config.Serializer.Serialize(new WireMessage { MessageType = WireMessage.Hello }));
            if (!_Handshake.Wait(TimeSpan.FromSeconds(Math.Min(Config.SendTimeout, 30))))
                throw new NetworkException("The server did not answer the handshake.", null);
        }

        public void Disconnect()
        {
            _Handshake.Reset();
            Config.Channel.Disconnect();
        }

        public T CreateProxy<T>()
        {
            return (T) CreateProxy(typeof(T));
        }

        public object CreateProxy(Type serviceInterfaceType)
        {
            return new RemotingProxy(this, serviceInterfaceType).GetTransparentProxy();
        }

        internal object InvokeRemoteMethod(Type serviceInterfaceType, MethodInfo method, object[] arguments)
        {
            var call = new WireMessage
            {
                MessageType = WireMessage.Rpc,
                UniqueCallKey = Guid.NewGuid(),
                ServiceName = serviceInterfaceType.FullName,
                MethodName = method.Name,
                ParameterTypes = method.GetParameters().Select(p => p.ParameterType.FullName).ToArray(),
                Arguments = arguments,
                CallContext = CallContext.GetSnapshot()
            };
            var pending = new PendingCall();
            _Pending[call.UniqueCallKey] = pending;
            try
            {
                if (!Config.Channel.RawMessageTransport.SendMessage(Config.Serializer.Serialize(call)))
                    throw new NetworkException("The call could not be sent.", Config.Channel.RawMessageTransport.LastException);
                if (!pending.Done.Wait(TimeSpan.FromSeconds(Config.SendTimeout)))
                    throw new TimeoutException("The server did not answer " + method.Name + " in time.");
            }
            finally
            {
                _Pending.TryRemove(call.UniqueCallKey, out pending);
            }

            if (pending.Result.Error != null)
                throw pending.Result.Error;
            return pending.Result.ReturnValue;
        }

        private void OnReceiveMessage(byte[] rawMessage)
        {
            var message = Config.Serializer.Deserialize<WireMessage>(rawMessage);
            if (message.MessageType == WireMessage.Handshake)
            {
                SessionId = message.UniqueCallKey;
                _Handshake.Set();
            }
            else if (message.MessageType == WireMessage.RpcResult && _Pending.TryGetValue(message.UniqueCallKey, out var pending))
            {
                pending.Result = message;
                pending.Done.Set();
            }
        }

        public void Dispose()
        {
            Disconnect();
            Config.Channel.Dispose();
        }
    }
}
