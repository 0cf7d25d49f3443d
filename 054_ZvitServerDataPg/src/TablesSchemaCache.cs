/*
 * Caches, per upper-cased table name, the column names and .NET types reported by a schema-only
 * query, so GetCoumn answers later lookups from memory. The dictionary is static and shared. The
 * lock spans both the lookup and AddTable's query, so other callers wait while a new table's
 * schema loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ZvData;

namespace ZvitServerDataPg
{
    internal static class TablesSchemaCache
    {
        private static Dictionary<string, TablesSchemaCacheTable> _Tables =
      new Dictionary<string, TablesSchemaCacheTable>();

        private static readonly Regex TableNameRegex = new Regex(@"^[\w.$]+$");

        public static TablesSchemaCacheColumn GetCoumn(IDbConnection con, string table, string column)
        {
            // Both names are upper-cased, so "signfile_m"/"Name" and "SIGNFILE_M"/"NAME" reach the
            // same entry. An unknown column returns null.
            table = table.ToUpper();
            TablesSchemaCacheTable t;
            lock (_Tables)
            {
                if (!_Tables.TryGetValue(table, out t))
                {
                    t = AddTable(con, table);
                }
            }
            TablesSchemaCacheColumn res = null;
            if (t != null)
            {
                t.TryGetValue(column.ToUpper(), out res);
            }
            return res;
        }

        private static TablesSchemaCacheTable AddTable(IDbConnection con, string table)
        {
            // The name is concatenated into SQL, so only word characters, dots and dollar signs
            // are allowed. "public.signfile_m" passes, while "a b" throws.
            if (!TableNameRegex.IsMatch(table))
            {
                throw new ArgumentException("Invalid table name", "table");
            }

            // When con is null, it is replaced by the result of DB.NewConnect, which the finally
            // block disposes. A connection passed in is left to the caller.
            bool myConnect = con == null;
            if (con == null)
            {
                con = DB.NewConnect();
            }
            try
            {
                using (IDbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "select * from " + table;
                    // SchemaOnly returns the column metadata without fetching rows.
                    using (IDataReader r = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        DataTable s = r.GetSchemaTable();
                        TablesSchemaCacheTable t = new TablesSchemaCacheTable();
                        t.TableName = table.ToUpper();
                        foreach (DataRow hrdr in s.Rows)
                        {
                            TablesSchemaCacheColumn c = new TablesSchemaCacheColumn();
                            c.ColumnName = hrdr["ColumnName"].ToString().ToUpper();
                            // With throwOnError false, a type name that cannot be resolved leaves
                            // DatType null.
                            c.DatType = Type.GetType(hrdr["DataType"].ToString(), false);
                            t.Add(c.ColumnName, c);
                        }
                        _Tables[t.TableName] = t;
                        return t;
                    }
                }
            }
            finally
            {
                if (myConnect)
                {
                    con.Dispose();
                }
            }
        }
    }

    internal class TablesSchemaCacheColumn
    {
        public string ColumnName { get; set; }
        public Type DatType { get; set; }
    }

    internal class TablesSchemaCacheTable : Dictionary<string, TablesSchemaCacheColumn>
    {
        public string TableName { get; set; }
    }
}
