/*
 * Holds per-call client details (IP and computer name) in an AsyncLocal, so each logical call flow
 * sees its own value after Set, and Clear resets it to null.
 */
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;

namespace MELVILIA.Config
{
    public static class ClientCallContext
    {
        public static ClientCallInfo Current
        {
            get
            {
                return _current.Value;
            }
        }

        public static void Set(ClientCallInfo info)
        {
            _current.Value = info;
        }

        public static void Clear()
        {
            _current.Value = null;
        }

        /// <summary>
        /// AsyncLocal values flow into awaited and child tasks, but changes made inside those tasks
        /// do not flow back to the caller.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<ClientCallInfo> _current = new System.Threading.AsyncLocal<ClientCallInfo>();
    }

    public sealed class ClientCallInfo
    {
        public string Ip { get; set; }

        public string PcName { get; set; }
    }
}
