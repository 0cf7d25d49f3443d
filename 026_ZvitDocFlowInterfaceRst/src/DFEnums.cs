/*
 * Declares the enums for filter field types, filter operations, register sub-modes, document flow
 * states and register status filters. Several members are aliases that reuse another member's
 * value and so compare equal to it.
 */
using System;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitData;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public enum DFCondFieldType
    {
        Undef = 0,
        Int = 1,
        Real = 2,
        DateTime = 3,
        String = 4,
        ListInt = 5,
        Obj = 6,
        // the names the server's filter builder gives the same kinds
        Number = Int,
        Number2 = Real,
        Date = DateTime,
        Text = String,
        List = ListInt
    }

    [Serializable]
    public enum DFConditionOperation
    {
        None = 0,
        Eq = 1,
        Lt = 2,
        Gt = 3,
        LEt = 4,
        GEt = 5,
        InRange = 6,
        NotInRange = 7,
        Containing = 8,
        // the names the server's filter builder gives the same operations
        Equal = Eq,
        Less = Lt,
        Greater = Gt,
        LessOrEqual = LEt,
        More = GEt,
        Between = InRange,
        OutOf = NotInRange,
        EqualsByMask = Containing
    }

    [Serializable]
    public enum DFParamsSubMod
    {
        Mon = 1,
        Reestr = 2
    }

    [Serializable]
    public enum DFState
    {
        None = 0,
        InProcess = 1,
        AcceptedByPartner = 2,
        ReturnedByPartner = 3,
        NotAnsweredByDpa = 4,
        NotAnsweredByPartner = 5,
        ReturnedByDpa = 6,

        NotSentToPartner = 7,
        NotSentToDpa = 8,

        ErrTimeLimit = 9,
        ProcessCompleted = 10,
    }

    [Serializable]
    public enum DFStatusRst
    {
        None = 0,
        ProcessCompleted = 1,
        DocumentReturned = 2,
        DocumentArchived = 3,
        StatusNotArchived = 4,
        /// <summary>
        /// Done has the same value as ProcessCompleted, which is 1.
        /// </summary>
        Done = ProcessCompleted,
        /// <summary>Annulled registers, which the archives do not hold.</summary>
        Void = 5
    }
}
