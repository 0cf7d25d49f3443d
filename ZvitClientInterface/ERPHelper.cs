using System;
using System.Collections.Generic;

namespace ZvitClientInterface
{
    /// <summary>
    /// The client's link to the accounting programs whose add-ins start it. Only what the files call is written.
    /// </summary>
    public static class ERPHelper
    {
        /// <summary>
        /// The object factory of the add-in that the client was started from (the one named on its command line, as
        /// Interop1CParams reads it); empty when it was started on its own.
        /// </summary>
        public static Guid StartupGuid { get; set; }

        /// <summary>
        /// The accounting program's add-in is there to take documents: the client was started from it (its object
        /// factory known); else the user is told and false.
        /// </summary>
        public static bool CheckISPROAddins()
        {
            if (StartupGuid != Guid.Empty)
                return true;
            MsgBox.Show("Відсутнє з'єднання з обліковою системою: програму запущено не з її модуля", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Sets the way back to the accounting program whose object factory has this id; true when it cannot be reached
        /// (the client was not started from that program's add-in, so there is no object to call back).
        /// </summary>
        public static bool ResetERPCallback(Guid erpGuid)
        {
            return erpGuid == Guid.Empty || erpGuid != StartupGuid;
        }

        /// <summary>
        /// The accounting program's databases the client can exchange with, by the id of their object factory: the one
        /// the client was started from (StartupGuid), named after the organisation it was started for; empty when it
        /// was started on its own.
        /// </summary>
        public static Dictionary<Guid, string> GetISPROConnInfo()
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            if (StartupGuid != Guid.Empty)
                result.Add(StartupGuid, Client.Globals.CurrentFirmName ?? string.Empty);
            return result;
        }
    }
}
