/*
 * Serializable set of filter values for the monitoring register query. Each nullable field stays
 * null when the caller sets no criterion for it, and DocStts lists status codes.
 */
using System;
using System.Collections.Generic;

namespace ZvitDocFlowInterface.Rst.V2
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

        /// <summary>
        /// A static field rather than a const, so all users share one marker string that can be
        /// reassigned.
        /// </summary>
        public static string NONEMPTY = "[nonempty]";

        public List<int> DocStts;
    }
}
