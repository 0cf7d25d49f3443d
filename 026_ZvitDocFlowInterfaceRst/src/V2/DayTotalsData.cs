/*
 * Serializable per-day record of incoming and outgoing document counts, identified by Day and
 * Month; it holds data only.
 */
using System;

namespace ZvitDocFlowInterface.Rst.V2
{
    [Serializable]
    public class DayTotalsData
    {
        public int Day;
        public int Month;
        public int DocsInCount;
        public int DocsOutCount;
        public int ReturnedInCount;
        public int AcceptedInCount;
        public int FailedOutCount;
        public int AcceptedOutCount;
    }
}
