using System.Data;

namespace ZvitServerData
{
    /// <summary>
    /// The schemas of the database tables of a document, by table name, as the caller keeps them.
    /// </summary>
    public interface ITableSchemaCache
    {
        DataTable GetTableSchema(string tableName);
    }
}
