/*
 * Restores data from a backup file name and returns a DbConnection.
 */
using System;
using System.Data.Common;

namespace ZvitServerData
{
    public interface IFBBackupData : IDisposable
    {
        DbConnection ResoreData(string backupFileName);
    }
}
