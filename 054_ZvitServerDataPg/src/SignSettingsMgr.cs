using ZvData;
using System.Data.Common;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Implements ISignSettingsData with no members of its own.
    /// </summary>
    public class SignSettingsMgr : ZvitServerData.ISignSettingsData
    {
         

    }
}
