// A stand-in for the CoreRemoting library (not served by a package registry): only the members the suite calls.
using System.Collections.Generic;
using System.Threading;

namespace CoreRemoting
{
    /// <summary>
    /// Named values that flow with the calling thread and travel with each remote call to the server,
    /// where the call runs with them.
    /// </summary>
    public static class CallContext
    {
        private static readonly AsyncLocal<Dictionary<string, object>> _Data = new AsyncLocal<Dictionary<string, object>>();

        public static void SetData(string name, object data)
        {
            var copy = _Data.Value == null ? new Dictionary<string, object>() : new Dictionary<string, object>(_Data.Value);
            copy[name] = data;
            _Data.Value = copy;
        }

        public static object GetData(string name)
        {
            object data = null;
            _Data.Value?.TryGetValue(name, out data);
            return data;
        }

        internal static Dictionary<string, object> GetSnapshot()
        {
            return _Data.Value == null ? new Dictionary<string, object>() : new Dictionary<string, object>(_Data.Value);
        }

        internal static void RestoreSnapshot(Dictionary<string, object> data)
        {
            _Data.Value = data;
        }
    }
}
