/*
 * Implements IFastStatusUtl with only an empty Dispose, so it holds and releases nothing.
 */
using System.Data.Common;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class FastStatusUtlManager : IFastStatusUtl
    {
        #region IFastStatusUtl members
        public void Dispose()
        {
        }

        #endregion

    }
}
