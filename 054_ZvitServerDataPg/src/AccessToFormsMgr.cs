/*
 * Declares the internal type AccessToFormsMgr, which implements IAccessToFormsData.
 */
using Npgsql;
using NpgsqlTypes;
using ZvitServerData;

namespace ZvitServerDataPg
{
   internal class AccessToFormsMgr : IAccessToFormsData
   {
   } // AccessToFormsMgr
}
