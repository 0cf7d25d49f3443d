/*
 * Declares the ISpecOpDataMgr implementation with no members of its own.
 */
using ZvData;
using System.Data.Common;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    public class SpecOpDataMgr : ZvitServerData.ISpecOpDataMgr
    {
        #region ISpecOp Members
               

        #endregion
}
}
