/*
 * Serializable count of operations of one OperType on one Day.
 */
using System;

namespace ZvitDocFlowInterface.Rst.V2
{
    [Serializable]
    public class MonthTotalsItem
    {
        public int Day;
        public int OperType;
        public int Count;
    }
}
