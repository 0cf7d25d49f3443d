using System;
using System.Dynamic;
using System.Reflection;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The session's server objects by their kind, as the template designer asks them
    /// (<c>Globals.HelperObjects[GHelper.GHUser].GetUserData(...)</c>): each kind gives the object that
    /// <see cref="ObjHelper"/> reaches, to be called by its own member names.
    /// </summary>
    public class HelperObjectCollection
    {
        public dynamic this[GHelper kind]
        {
            get
            {
                switch (kind)
                {
                    case GHelper.GHUser:
                        return new ByInterface(ObjHelper.GetUser, typeof(IUser));
                    case GHelper.GHRTFTmpl:
                        return new ByInterface(ObjHelper.GetRTFTmpl, typeof(ZvitInterface.RTFDoc.IRTFTmpl));
                    default:
                        throw new ArgumentOutOfRangeException(nameof(kind));
                }
            }
        }

        /// <summary>
        /// The object called by name through its interface: given the server's remoting proxy itself, the runtime binder
        /// would ask the proxy for its dynamic meta-object (Mono's proxies take on every interface), a call that cannot cross
        /// the channel (ParameterExpression is not serializable).
        /// </summary>
        private sealed class ByInterface : DynamicObject
        {
            private readonly object _Target;
            private readonly Type _Interface;

            public ByInterface(object target, Type iface)
            {
                _Target = target;
                _Interface = iface;
            }

            public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
            {
                result = _Interface.InvokeMember(binder.Name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.OptionalParamBinding,
                    null, _Target, args);
                return true;
            }
        }
    }
}
