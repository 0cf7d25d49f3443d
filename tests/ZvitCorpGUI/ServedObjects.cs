/*
 * Swaps the environment's object provider for the life of a using block, so client code under test
 * receives proxies of chosen interfaces in place of server objects. The constructor saves the
 * current provider and installs this one. Serve keeps one transparent proxy per interface, each
 * holding a table of answers by method name. GetObject hands out that proxy for a served type, and
 * the remaining members pass through to the saved provider.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// Serves server objects to the client code under test through MELVILIAEnvironment: each served interface answers
    /// the methods named here and fails on any other; every other type comes from the provider this one stands in for,
    /// which Dispose puts back.
    /// </summary>
    public sealed class ServedObjects : IObjectProvider, IDisposable
    {
        /// <summary>
        /// Provider in place before construction: it answers every unserved request and every
        /// forwarded member.
        /// </summary>
        private readonly IObjectProvider _Previous;
        private readonly Dictionary<Type, object> _Served = new Dictionary<Type, object>();

        public ServedObjects()
        {
            // Must be read before the assignment below: if read after, it would hold this
            // instance, and forwarding an unserved type would call back into itself without end.
            _Previous = MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIAEnvironment.CurrEnvironment.Provider = this;
        }

        public ServedObjects Serve<T>(string method, Func<object[], object> answer)
        {
            object proxy;
            // A second Serve for the same interface adds to its existing proxy, so chained calls
            // build one proxy with several methods. Serving a name again replaces the earlier
            // answer.
            if (!_Served.TryGetValue(typeof(T), out proxy))
                _Served[typeof(T)] = proxy = new Answers(typeof(T)).GetTransparentProxy();
            ((Answers)RemotingServices.GetRealProxy(proxy)).Methods[method] = answer;
            // Returning this lets `using (new ServedObjects().Serve<...>(...))` dispose the
            // instance that installed itself.
            return this;
        }

        public void Dispose()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider = _Previous;
        }

        public object GetObject(Type object_type, object[] param, Dictionary<string, object> customEnvironment)
        {
            object served;
            // Lookup is by exact Type, so a request for a base or derived interface of a served
            // one goes to the saved provider.
            return _Served.TryGetValue(object_type, out served) ? served : _Previous.GetObject(object_type, param, customEnvironment);
        }

        public object GetObject(Type object_type, object[] param) { return GetObject(object_type, param, null); }
        public object GetObject(Type object_type) { return GetObject(object_type, null, null); }
        /// <summary>
        /// Requests by type name are never served here; they always reach the saved provider.
        /// </summary>
        public object GetObject(string object_type) { return _Previous.GetObject(object_type); }
        public IDMFEnvironment Env { get { return _Previous.Env; } }
        public void AddSimpleType(Type name, string ForActive, object[] active_params, string remote, bool create_once) { _Previous.AddSimpleType(name, ForActive, active_params, remote, create_once); }
        public bool OnlyLocal { get { return _Previous.OnlyLocal; } set { _Previous.OnlyLocal = value; } }
        public bool UseInternalConfig { get { return _Previous.UseInternalConfig; } set { _Previous.UseInternalConfig = value; } }
        public string MainServiceAddr { get { return _Previous.MainServiceAddr; } set { _Previous.MainServiceAddr = value; } }
        public void Reset(string remoteServerAddr) { _Previous.Reset(remoteServerAddr); }
        public Assembly GetInMemoryAssembly(string name) { return _Previous.GetInMemoryAssembly(name); }

        private sealed class Answers : RealProxy
        {
            public readonly Dictionary<string, Func<object[], object>> Methods = new Dictionary<string, Func<object[], object>>();

            public Answers(Type type) : base(type) { }

            public override IMessage Invoke(IMessage msg)
            {
                // Answers are keyed by MethodName alone, so overloads of one name share an answer,
                // and a property getter arrives under its accessor name (get_...).
                var call = (IMethodCallMessage)msg;
                Func<object[], object> answer;
                if (!Methods.TryGetValue(call.MethodName, out answer))
                    return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                // The answer may set the out parameters in the arguments it is given.
                object[] args = call.Args;
                object result = answer(args);
                // Giving the whole argument array as the out arguments returns every ref and out
                // value the answer wrote into it. The result has to fit the method's return type
                // at the caller.
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
        }
    }
}
