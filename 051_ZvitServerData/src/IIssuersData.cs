/*
 * Declares one disposable query that returns issuer rows by charcode, organisation and period.
 */
using System;
using System.Data;

namespace ZvitServerData
{
    public interface IIssuersData : IDisposable
    {
        DataTable GetIssuersData(string charcode, long IDOrg, DateTime PerDate, int PerType);
    }
}
