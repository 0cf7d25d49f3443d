/*
 * Declares the IZTemplateData implementation with no members of its own.
 */
using ZvData;
using System.Data.Common;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    public class TmplDataMgr : ZvitServerData.IZTemplateData
    {
        #region IZTemplate Members
        

        #endregion
    }
}
