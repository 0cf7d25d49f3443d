using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Mechanics;

namespace ZvitClientInterface
{
    /// <summary>
    /// The rights of the user of the client in the subsystems, asked of the shared rules for the
    /// current context and kept until the cache is reset (when a view opens or the user changes).
    /// </summary>
    public static class SubSystemAccess
    {
        private static readonly Dictionary<KeyValuePair<SubSystems, SettingsType>, bool> _Cache = new Dictionary<KeyValuePair<SubSystems, SettingsType>, bool>();

        /// <summary>
        /// True when the user may do that in the subsystem; otherwise, when asked, the user is told.
        /// </summary>
        public static bool IsAccess(SubSystems subSystem, SettingsType settingsType, bool showMessageBoxOnFalse = true)
        {
            KeyValuePair<SubSystems, SettingsType> key = new KeyValuePair<SubSystems, SettingsType>(subSystem, settingsType);
            bool access;
            lock (_Cache)
            {
                if (!_Cache.TryGetValue(key, out access))
                    _Cache[key] = access = SubSystemAccessShared.IsAccess(Globals.Ctx, subSystem, settingsType, false);
            }
            if (!access && showMessageBoxOnFalse)
                MsgBox.Show("Недостатньо прав для виконання операції.", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return access;
        }

        /// <summary>The same, for a subsystem given by its code (as the tax invoices join two subsystems' codes).</summary>
        public static bool IsAccess(long subSystem, SettingsType settingsType, bool showMessageBoxOnFalse = true)
        {
            return IsAccess((SubSystems)subSystem, settingsType, showMessageBoxOnFalse);
        }

        /// <summary>True when the user may see the subsystem.</summary>
        public static bool IsAccess(SubSystems subSystem)
        {
            return IsAccess(subSystem, SettingsType.View, false);
        }

        /// <summary>True when the user may receive the mail of all the organisations.</summary>
        public static bool IsAccessReceiveAll()
        {
            return SubSystemAccessShared.IsAccessReceiveAll(Globals.Ctx);
        }

        /// <summary>Forgets the rights asked so far.</summary>
        public static void ResetCache()
        {
            lock (_Cache)
                _Cache.Clear();
        }
    }
}
