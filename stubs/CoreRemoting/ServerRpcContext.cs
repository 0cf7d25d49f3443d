// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System;

namespace CoreRemoting
{
    /// <summary>
    /// The call that the server is about to run or has run.
    /// </summary>
    public class ServerRpcContext
    {
        public Guid UniqueCallKey { get; internal set; }

        public string ServiceName { get; internal set; }

        public string MethodName { get; internal set; }

        public object[] Arguments { get; internal set; }

        public object ReturnValue { get; internal set; }

        public Exception Exception { get; internal set; }

        public RemotingSession Session { get; internal set; }
    }
}
