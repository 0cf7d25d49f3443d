/*
 * Field-only data holders: CheckThreadParam bundles an organization list, a wait control, failure
 * flags and a failure count, and OrgItem holds one organization's codes, name, id and license
 * flag.
 */
using System.Collections.Generic;

namespace APMonitor
{
    class CheckThreadParam
    {
        internal List<OrgItem> OrgItems;
        internal UCWait WaitControl;
        internal bool Failed;
        internal int FailedCnt;
        internal bool AccessCheckFailed;
    }

    class OrgItem
    {
        internal string EDRPOU;
        internal string Dept;
        internal string Name;
        internal long Id;
        internal bool HasNoDocFlowLicense;
    }
}
