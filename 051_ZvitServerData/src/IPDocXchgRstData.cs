/*
 * Declares one read that returns the PARTGRP table for a given user id.
 */
namespace ZvitServerData
{
    public interface IPDocXchgRstData
    {
        ZvitData.PDocXchgDS.PARTGRPDataTable GetPartGrpList(long userId);
    }
}
