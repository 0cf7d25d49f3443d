/*
 * Declares raw SQL helpers: queries with named parameters that return a table or nothing, a query
 * that takes no parameters, and one call returning an object.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Спомогательные методы
    /// </summary>
    public interface IPayService
    {
        DataTable ExecQuery(string sql, Dictionary<string, Object> param);
        void ExecNonQuery(string sql, Dictionary<string, Object> param);

        DataTable GetTableByQry(string qry);

        object ExecNonQueryRetVal(string sql);
    }
}
