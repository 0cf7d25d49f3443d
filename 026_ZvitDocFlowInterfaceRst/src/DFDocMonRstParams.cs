/*
 * Serializable set of filter values for the monitoring register query. Nullable fields let a
 * caller leave a criterion unset, and Conditions holds groups of DFCondition filters.
 */
using System;
using System.Collections.Generic;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class DFDocMonRstParams
    {
        public long IdOrg;
        public long IdUser;

        public int? Route;
        public int? XchgCode;
        public int? XChgCodeRev;
        public int? SDocType;
        public int? RIStatus;           // єРеєстрованность
        public int? SendStt;
        public string PtnEDRPOU;
        public string PtnName;
        public int? Status;

        public int? ExpiredNoLongerThan;
        public List<List<DFCondition>> Conditions;

        public List<int> DocStts;

        /// <summary>
        /// This marker string is a static field, not a const, so every caller shares one value that
        /// can be reassigned at run time.
        /// </summary>
        public static string NONEMPTY = "[nonempty]";
    }
}
