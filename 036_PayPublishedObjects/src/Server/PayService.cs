/*
 * Runs SQL text supplied by callers against the database and returns the results through the
 * IPayService interface. Each method creates its own connection and command in nested using
 * blocks, so nothing is shared between calls, both are disposed when the method returns, and calls
 * may come in any order. ExecQuery and GetTableByQry load a reader into a new DataTable,
 * ExecNonQuery runs a statement only for its effect, and ExecNonQueryRetVal returns the first
 * column of the first row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ZvData;
using PayInterface;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain reach an
    /// instance through a proxy, so each call runs where this object lives.
    /// </summary>
    class PayService : MarshalByRefObject, IPayService
    {
        public DataTable ExecQuery(string sql, Dictionary<string, object> param)
        {
            DataTable retDataTable = new DataTable();

            StringBuilder SQuery = new StringBuilder();

            using (System.Data.Common.DbConnection conn = DB.NewConnect())
            using (System.Data.Common.DbCommand iCmd = DB.Instance.GetCommand(conn))
            {
              SQuery.Append(sql);
            iCmd.CommandText = SQuery.ToString();

            if (param != null)
            {
                foreach (KeyValuePair<string, object> de in param)
                {
                    // Dictionary keys are unique, so this check skips a name only when the command
                    // already has a parameter by that name before the loop starts.
                    if (!iCmd.Parameters.Contains(de.Key))
                    {
                        DB.AddParamValue(iCmd, de.Key, de.Value);
                      }
                }
            }

                using (System.Data.Common.DbDataReader iReader = iCmd.ExecuteReader())
                {
                    // DataTable.Load builds the columns from the reader's schema, so the caller
                    // gets whatever columns the SQL selects; an empty result still gives a table
                    // with columns and no rows.
                    retDataTable.Load(iReader);
                }
            }

            return retDataTable;
        }

        public void ExecNonQuery(string sql, Dictionary<string, object> param)
        {
            StringBuilder SQuery = new StringBuilder();

            using (System.Data.Common.DbConnection conn = DB.NewConnect())
            using (System.Data.Common.DbCommand iCmd = DB.Instance.GetCommand(conn))
            {
              SQuery.Append(sql);
              iCmd.CommandText = SQuery.ToString();

              if (param != null)
              {
                foreach (KeyValuePair<string, object> de in param)
                {
                    if (!iCmd.Parameters.Contains(de.Key))
                    {
                        DB.AddParamValue(iCmd, de.Key, de.Value);
                    }
                }
              }

              iCmd.ExecuteNonQuery();
            }
        }


        public DataTable GetTableByQry(string qry)
        {
            DataTable retDataTable = new DataTable();

            using (System.Data.Common.DbConnection conn = DB.NewConnect())
            using (System.Data.Common.DbCommand cmd = DB.Instance.GetCommand(conn)) 
            {
              cmd.CommandText = qry;
              using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader()) 
              {
                retDataTable.Load(reader);  
              }
            }

            return retDataTable;
        }

        public object ExecNonQueryRetVal(string sSql)
        {
            // Defaults to 0, so a null result (no rows) and DBNull (a NULL first column) both come
            // back as a boxed 0, never null.
            object RetVal = 0;

            using (System.Data.Common.DbConnection conn = DB.NewConnect())
            using (System.Data.Common.DbCommand iCmd = DB.GetCommand(conn))
            {
                iCmd.CommandText = sSql;
                object obj = iCmd.ExecuteScalar();
                if ((obj != null) && (obj != DBNull.Value))
                {
                    RetVal = obj;
                }
            }

            return RetVal;
        }
    }
}
