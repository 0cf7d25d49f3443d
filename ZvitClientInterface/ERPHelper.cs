using System;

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
        /// Sets the way back to the accounting program whose object factory has this id; true when it cannot be reached
        /// (the client was not started from that program's add-in, so there is no object to call back).
        /// </summary>
        public static bool ResetERPCallback(Guid erpGuid)
        {
            return erpGuid == Guid.Empty || erpGuid != StartupGuid;
        }

        /// <summary>
        /// Whether the accounting program's add-in (ISPRO) that the export goes through is there: the client was started
        /// from it and it handed in its export's receiver; otherwise the user is told.
        /// </summary>
        public static bool CheckISPROAddins()
        {
            if (StartupGuid != Guid.Empty && ExportERP.Target != null)
                return true;
            MsgBox.Show("Не знайдено доповнення облікової програми для експорту документів", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return false;
        }
    }
}
