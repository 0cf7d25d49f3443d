// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Linq;
using System.Threading.Tasks;
using CoreRemoting.Channels;

namespace CoreRemoting
{
    /// <summary>
    /// One client's connection on the server: it runs the calls that arrive and sends back their
    /// results.
    /// </summary>
    public class RemotingSession : IDisposable
    {
        private readonly RemotingServer _Server;
        private readonly IRawMessageTransport _Transport;

        public event Action BeforeDispose;

        internal RemotingSession(RemotingServer server, IRawMessageTransport transport)
        {
            _Server = server;
            _Transport = transport;
            SessionId = Guid.NewGuid();
            _Transport.ReceiveMessage += OnReceiveMessage;
            _Transport.ErrorOccured += (message, exception) => Dispose();
        }

        public Guid SessionId { get; }

        internal void SendHandshake()
        {
            Send(new WireMessage { MessageType = WireMessage.Handshake, UniqueCallKey = SessionId });
        }

        private void Send(WireMessage message)
        {
            _Transport.SendMessage(_Server.Config.Serializer.Serialize(message));
        }

        private void OnReceiveMessage(byte[] rawMessage)
        {
            WireMessage message;
            try
            {
                message = _Server.Config.Serializer.Deserialize<WireMessage>(rawMessage);
            }
            catch
            {
                // Not a message of this protocol, e.g. the opening bytes of a web-socket client.
                return;
            }

            // The handshake sent when the session opened may come before the client listens, so
            // its hello is answered with the handshake again.
            if (message.MessageType == WireMessage.Hello)
                SendHandshake();
            else if (message.MessageType == WireMessage.Rpc)
                Task.Run(() => Send(Invoke(message)));
        }

        private WireMessage Invoke(WireMessage call)
        {
            var result = new WireMessage { MessageType = WireMessage.RpcResult, UniqueCallKey = call.UniqueCallKey };
            var context = new ServerRpcContext
            {
                UniqueCallKey = call.UniqueCallKey,
                ServiceName = call.ServiceName,
                MethodName = call.MethodName,
                Arguments = call.Arguments,
                Session = this
            };
            CallContext.RestoreSnapshot(call.CallContext);
            try
            {
                _Server.OnBeforeCall(context);
                var service = _Server.ServiceRegistry.GetService(call.ServiceName);
                var method = FindMethod(service.GetType(), call);
                result.ReturnValue = method.Invoke(service, call.Arguments);
                // An asynchronous method is awaited here, and its result, not the task, goes back.
                if (result.ReturnValue is Task task)
                {
                    task.GetAwaiter().GetResult();
                    result.ReturnValue = method.ReturnType.IsGenericType ? method.ReturnType.GetProperty("Result").GetValue(task) : null;
                }
                context.ReturnValue = result.ReturnValue;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                result.Error = e.InnerException;
            }
            catch (Exception e)
            {
                result.Error = e;
            }

            context.Exception = result.Error;
            _Server.OnAfterCall(context);
            return result;
        }

        private static System.Reflection.MethodInfo FindMethod(Type type, WireMessage call)
        {
            var interfaceMethods = type.GetInterfaces().Where(i => i.FullName == call.ServiceName).SelectMany(i => i.GetMethods());
            foreach (var method in interfaceMethods.Concat(type.GetMethods()))
                if (method.Name == call.MethodName && method.GetParameters().Select(p => p.ParameterType.FullName).SequenceEqual(call.ParameterTypes))
                    return method;
            throw new MissingMethodException(call.ServiceName, call.MethodName);
        }

        public void Dispose()
        {
            BeforeDispose?.Invoke();
            BeforeDispose = null;
        }
    }
}
