using ZvitData;
using Devart.Data.Oracle;
using ZvitServerData;
using System.Windows.Forms;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Implements ISignSettingsData with no members of its own.
    /// </summary>
    public class SignSettingsMgr : ZvitServerData.ISignSettingsData
    {

    }
}
