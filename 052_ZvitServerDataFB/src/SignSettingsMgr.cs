using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class SignSettingsMgr : ISignSettingsData
    {
    }
}
