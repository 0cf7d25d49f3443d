/*
 * Declares one call that returns the next document number as a string.
 */
using System;
using ZvitInterface;

namespace ZvitServerData
{
    public interface IAutoNumData
    {
        string GetNextNumber(Int64 idOrg, SDoc docType, DateTime docPerDate, UInt32 partHash);
    }
}
