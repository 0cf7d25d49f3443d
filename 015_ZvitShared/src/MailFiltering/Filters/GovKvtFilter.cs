using System;
using System.Data;

namespace ZvitShared.MailFiltering.Filters
{
    /// <summary>
    /// The state bodies' receipts' mail filter; only what the files call is written: the safe read of a row's text
    /// value that the receipts' XML is written from.
    /// </summary>
    public class GovKvtFilter
    {
        /// <summary>The row's value of the column as text; empty for no row, no such column or a null value.</summary>
        public static string SafeGetDBStr(DataRow row, string columnName)
        {
            if (row == null || !row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
                return string.Empty;
            return Convert.ToString(row[columnName]);
        }
    }
}
