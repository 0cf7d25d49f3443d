// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;

namespace CoreRemoting
{
    /// <summary>
    /// Turns each call on the proxy of an interface into a remote call of its client.
    /// </summary>
    internal class RemotingProxy : RealProxy
    {
        private readonly RemotingClient _Client;
        private readonly Type _ServiceInterfaceType;

        public RemotingProxy(RemotingClient client, Type serviceInterfaceType)
            : base(serviceInterfaceType)
        {
            _Client = client;
            _ServiceInterfaceType = serviceInterfaceType;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage) msg;
            try
            {
                var method = (MethodInfo) call.MethodBase;
                var result = _Client.InvokeRemoteMethod(_ServiceInterfaceType, method, call.Args);
                // The server awaited an asynchronous method; its result comes back as a finished task.
                if (typeof(Task).IsAssignableFrom(method.ReturnType))
                    result = method.ReturnType.IsGenericType
                        ? typeof(Task).GetMethod("FromResult").MakeGenericMethod(method.ReturnType.GetGenericArguments()[0]).Invoke(null, new[] { result })
                        : Task.FromResult(0);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
