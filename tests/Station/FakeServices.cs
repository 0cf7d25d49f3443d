/*
 * Replaces the process-wide MELVILIAEnvironment.CurrEnvironment with a fresh environment whose
 * provider is this object, so any GetObject in client code under test gets a RealProxy built by
 * Add<T>. Each proxy hands an interface call to the test's function as the method name and a copy
 * of its arguments, then returns that possibly changed array as the out arguments. Create it in a
 * using block: only Dispose restores the saved environment, and types never added come back as
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;

namespace Tests.Station
{
    /// <summary>
    /// The server's objects as the client's environment hands them out, answered by the test: each
    /// interface a proxy whose calls go to a function of the method's name and arguments (out
    /// arguments are set in the array). The environment is put back on Dispose.
    /// </summary>
    public sealed class FakeServices : IObjectProvider, IDisposable
    {
        /// <summary>
        /// Captured in the field initialiser, before the constructor swaps in _Env, so Dispose
        /// restores the environment current at creation.
        /// </summary>
        readonly IDMFEnvironment _Saved = MELVILIAEnvironment.CurrEnvironment;
        readonly Dictionary<Type, object> _Objects = new Dictionary<Type, object>();
        readonly MELVILIAEnvironment _Env = new MELVILIAEnvironment();

        public FakeServices()
        {
            _Env.Provider = this;
            MELVILIAEnvironment.CurrEnvironment = _Env;
        }

        public void Add<T>(Func<string, object[], object> answer)
        {
            // A second Add for the same interface replaces the first answer.
            _Objects[typeof(T)] = new Proxy(typeof(T), answer).GetTransparentProxy();
        }

        public void Dispose()
        {
            MELVILIAEnvironment.CurrEnvironment = _Saved;
        }

        class Proxy : RealProxy
        {
            readonly Func<string, object[], object> _Answer;

            public Proxy(Type type, Func<string, object[], object> answer) : base(type) { _Answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The copy lets the answer assign out slots, e.g. args[2] = 7L for CheckLogin; the
                // whole array goes back as out arguments, so those slots reach the caller.
                object[] args = call.Args.ToArray();
                return new ReturnMessage(_Answer(call.MethodName, args), args, args.Length, call.LogicalCallContext, call);
            }
        }

        public IDMFEnvironment Env { get { return _Env; } }
        /// <summary>
        /// The string overload resolves the type name and throws if no such type is found.
        /// </summary>
        public object GetObject(string object_type) { return GetObject(Type.GetType(object_type, true)); }
        public object GetObject(Type object_type) { object obj; return _Objects.TryGetValue(object_type, out obj) ? obj : null; }
        /// <summary>
        /// Constructor parameters and custom environments are ignored; every overload answers from
        /// the same per-type table.
        /// </summary>
        public object GetObject(Type object_type, object[] param) { return GetObject(object_type); }
        public object GetObject(Type object_type, object[] param, Dictionary<string, object> customEnvironment) { return GetObject(object_type); }
        public void AddSimpleType(Type name, string ForActive, object[] active_params, string remote, bool create_once) { throw new NotSupportedException(); }
        public bool OnlyLocal { get; set; }
        public bool UseInternalConfig { get; set; }
        public string MainServiceAddr { get; set; }
        public void Reset(string remoteServerAddr) { }
        public Assembly GetInMemoryAssembly(string name) { return null; }
    }
}
