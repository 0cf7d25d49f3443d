/*
 * Extends the base action with start state: pre-start flags and data, chosen keys and serials, and
 * a started flag, all starting false or null.
 */
using System.Collections.Generic;
using ZvitInterface;

namespace APMonitor
{
    class StartAction : ActionBase
    {
        public StartAction(ActionType actionType) : base(actionType)
        {
        }

        internal bool PreStartPhase { get; set; }
        internal bool PreStartFailed { get; set; }
        /// <summary>
        /// Lookups depend on how BasicOrgInfo defines equality and hashing.
        /// </summary>
        internal Dictionary<BasicOrgInfo, ProposedCertList> PreStartData { get; set; }
        internal List<SendingKey> Keys { get; set; }
        internal bool SaveKeysOnServer { get; set; }
        internal List<string> SelectedSerials { get; set; }
        internal bool Started { get; set; }
    }
}
