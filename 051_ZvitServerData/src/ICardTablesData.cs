using System.Collections.Generic;
using System.Data;

namespace ZvitServerData
{
    /// <summary>
    /// A document's values in its form's tables (F&lt;character code&gt;_&lt;table&gt;), as the archiving of primary
    /// documents writes them into an archive base; part of IRepData.
    /// </summary>
    public interface ICardTablesData
    {
        List<string> GetCardTableNames(string charCode);
        DataTable GetCardTable(long cardCode, string tableName);
    }
}
