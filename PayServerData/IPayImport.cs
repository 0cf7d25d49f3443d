using System.Data.Common;

namespace PayServerData
{
    /// <summary>
    /// What the payroll import needs from the database layer (PayServerDataFB,
    /// PayServerDataOra) beside plain ADO.NET: clearing the connection pool of a connection.
    /// </summary>
    public interface IPayImport
    {
        void ClearPool(DbConnection conn);
    }
}
