// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;
using System.Collections.Generic;

namespace CoreRemoting
{
    /// <summary>
    /// What travels over a channel: a hello of the client, the handshake of the server, a call or
    /// its result.
    /// </summary>
    [Serializable]
    internal class WireMessage
    {
        public const string Hello = "hello";
        public const string Handshake = "handshake";
        public const string Rpc = "rpc";
        public const string RpcResult = "rpc_result";

        public string MessageType;
        public Guid UniqueCallKey;
        public string ServiceName;
        public string MethodName;
        public string[] ParameterTypes;
        public object[] Arguments;
        public Dictionary<string, object> CallContext;
        public object ReturnValue;
        public Exception Error;
    }
}
