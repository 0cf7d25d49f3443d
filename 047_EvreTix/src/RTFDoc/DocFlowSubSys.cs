using System.Collections.Generic;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Whether a firm's licence holds the document flow module (primary documents exchanged with partners;
    /// the excise documents have their own module). The answers are kept per firm until Reset, which the
    /// firm's parameters and the licence window call after a change.
    /// </summary>
    public static class DocFlowSubSys
    {
        private static readonly Dictionary<KeyValuePair<long, bool>, bool> _Enabled = new Dictionary<KeyValuePair<long, bool>, bool>();
        private static readonly object _Lock = new object();

        public static bool IsEnabled(long idOrg, bool excise = false)
        {
            var key = new KeyValuePair<long, bool>(idOrg, excise);
            lock (_Lock)
            {
                bool enabled;
                if (!_Enabled.TryGetValue(key, out enabled))
                {
                    enabled = MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(idOrg, excise ? SubSystems.ExciseRequests : SubSystems.DocFlow);
                    _Enabled[key] = enabled;
                }
                return enabled;
            }
        }

        public static void Reset()
        {
            lock (_Lock)
                _Enabled.Clear();
        }

        /// <summary>
        /// Reads the firm's document flow licence anew, so that the routes of the primary documents follow it.
        /// </summary>
        public static void CheckSwitchRoute(long idOrg)
        {
            lock (_Lock)
            {
                _Enabled.Remove(new KeyValuePair<long, bool>(idOrg, false));
                _Enabled.Remove(new KeyValuePair<long, bool>(idOrg, true));
            }
            IsEnabled(idOrg);
        }

        /// <summary>
        /// Without the document flow module or a valid key, a document may still go to its partner when the
        /// licence of the current firm holds the document flow server's module (DFSubSys).
        /// </summary>
        public static bool CheckLicenceForSendPartnerDoc(long cardCode)
        {
            return MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.DFSubSys);
        }
    }
}
