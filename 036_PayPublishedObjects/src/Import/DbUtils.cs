/*
 * Runs SQL for the import code: statements that return no rows, reads into a DataTable, scalar
 * existence checks and lookups, key lookups by a set of column parameters, and single-row inserts
 * and updates built from a parameter list. Most operations come in two forms. One takes a
 * connection from DB.NewConnect() and disposes it when done. The other runs on a DbConnection the
 * caller passes in. Column and table names are written into the SQL text, while values travel as
 * named parameters with a colon prefix. The scalar readers return DBNull.Value rather than null
 * when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ZvData;
using System.Data;
using ZvitServerData;

namespace PayPublishedObjects.Import
{
    /// <summary>
    /// Has no fields; every method works only through its arguments and the shared DB helper, so
    /// one instance can serve any number of calls.
    /// </summary>
    class DbUtils
    {

        /// <summary>
        /// Runs a statement that returns no rows on a new connection from DB.NewConnect(); the
        /// connection and command are disposed when the call returns or throws, so nothing stays
        /// open between calls.
        /// </summary>
        public void SqlCommand(string query)
        {
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;
                    command.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// The command comes from conn.CreateCommand() rather than DB.Instance.GetCommand, and only
        /// the command is disposed here, so conn must already be open and the caller stays
        /// responsible for closing it.
        /// </summary>
        public void SqlCommand(string query, DbConnection conn)
        {
            using (DbCommand command = conn.CreateCommand())
            {
                command.CommandText = query;
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// DataTable.Load adds to any rows already in outTable, merging by primary key if one is
        /// defined, so the returned count is the table's total after loading, not just this query's
        /// rows; a table holding 5 rows that receives 3 new ones returns 8.
        /// </summary>
        public int SelectToTable(string query, DataTable outTable, DbConnection conn)
        {
            using (DbCommand command = conn.CreateCommand())
            {
                command.CommandText = query;
                command.CommandType = CommandType.Text;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    outTable.Load(reader);
                }
            }
            return outTable.Rows.Count;
        }


        /// <summary>
        /// Same load-and-count behaviour on a connection of its own; CommandType is left at its
        /// default, which for a DbCommand is Text.
        /// </summary>
        public int SelectToTable(string query, DataTable outTable)
        {
            using (DbConnection conn = DB.NewConnect())
            {

                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    command.CommandText = query;
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        outTable.Load(reader);
                    }
                }
            }
            return outTable.Rows.Count;
        }

        /// <summary>
        /// Treats the query result as a count: true only when the first column of the first row is
        /// non-null and converts to an Int64 greater than zero, so a result of 3 gives true while
        /// 0, NULL or no row at all give false; a non-numeric result makes Convert.ToInt64 throw.
        /// </summary>
        public bool CheckFieldValue(string queryStr)
        {
            Boolean isCheck = false;
            using (DbConnection conn = DB.NewConnect())
            {

                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    command.CommandText = queryStr;
                    command.CommandType = CommandType.Text;
                    object temp = command.ExecuteScalar();
                    if (!(temp == null || temp == DBNull.Value) && Convert.ToInt64(temp) > 0)
                    {
                        isCheck = true;
                    }
                }
            }
            return isCheck;
        }

        /// <summary>
        /// Same greater-than-zero test as above, run on the supplied connection.
        /// </summary>
        public bool CheckFieldValue(string queryStr, DbConnection connect)
        {
            Boolean isCheck = false;

            using (connect)
            {
                DbCommand command = connect.CreateCommand();
                command.CommandText = queryStr;
                command.CommandType = CommandType.Text;
                object temp = command.ExecuteScalar();
                if (!(temp == null || temp == DBNull.Value) && Convert.ToInt64(temp) > 0)
                {
                    isCheck = true;
                }
            }


            return isCheck;
        }

        /// <summary>
        /// Asks whether any row of tablename has field equal to value: value is bound as the
        /// parameter :Value, while field and tablename are written into the SQL text and must be
        /// valid identifiers there; a null value never satisfies the equality, so it returns false.
        /// </summary>
        public bool CheckFieldValue(string field, object value, string tablename)
        {
            Boolean isCheck = false;
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    DbParameter param = command.CreateParameter();
                    param.ParameterName = "Value";
                    param.Value = value;
                    command.Parameters.Add(param);
                    command.CommandText = "Select COUNT(\"" + field + "\") From " + tablename + " Where " + field + "=:Value ";
                    command.CommandType = CommandType.Text;
                    object temp = command.ExecuteScalar();
                    if (!(temp == null || temp == DBNull.Value) && Convert.ToInt64(temp) > 0)
                    {
                        isCheck = true;
                    }
                }
            }

            return isCheck;
        }

        /// <summary>
        /// Same count test on the caller's connection, which is not disposed here.
        /// </summary>
        public bool CheckFieldValue(string field, object value, string tablename, DbConnection conn)
        {
            Boolean isCheck = false;
            using (DbCommand command = conn.CreateCommand())
            {
                DbParameter param = command.CreateParameter();
                param.ParameterName = "Value";
                param.Value = value;
                command.Parameters.Add(param);
                command.CommandText = "Select COUNT(\"" + field + "\") From " + tablename + " Where " + field + "=:Value ";
                command.CommandType = CommandType.Text;
                object temp = command.ExecuteScalar();
                if (!(temp == null || temp == DBNull.Value) && Convert.ToInt64(temp) > 0)
                {
                    isCheck = true;
                }
            }

            return isCheck;
        }

        /// <summary>
        /// Returns the first column of the first row, or DBNull.Value when the query yields no row
        /// or a NULL, so callers test against DBNull.Value and never receive null.
        /// </summary>
        public object GetFieldValue(string queryStr)
        {
            object selValue = DBNull.Value;
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    command.CommandText = queryStr;
                    command.CommandType = CommandType.Text;
                    object temp = command.ExecuteScalar();
                    if (!(temp == null || temp == DBNull.Value))
                    {
                        selValue = temp;
                    }
                }
            }

            return selValue;

        }

        /// <summary>
        /// Looks up selField in a row whose whereField equals inValue; with several matches
        /// ExecuteScalar takes whichever row the database returns first, since the query has no
        /// ORDER BY.
        /// </summary>
        public object GetFieldValue(string selField, string whereField, object inValue, string inTablename)
        {
            object selValue = DBNull.Value;
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    DB.AddParamValue(command, "Value", inValue);
                    command.CommandText = "Select \"" + selField + "\" From " + inTablename + " Where " + whereField + "=:Value ";

                    command.CommandType = CommandType.Text;
                    object temp = DBNull.Value;
                    temp = command.ExecuteScalar();
                    if (!(temp == null || temp == DBNull.Value))
                    {
                        selValue = temp;
                    }
                }
            }

            return selValue;
        }

        /// <summary>
        /// Narrows the lookup by two bound conditions, orgFld = :orgValue AND whereField = :Value;
        /// with orgValue 12 and inValue 'A', only rows holding both 12 in orgFld and 'A' in
        /// whereField can supply the result.
        /// </summary>
        public object GetFieldValue(string selField, string orgFld, object orgValue, string whereField, object inValue, string inTablename)
        {
            object selValue = DBNull.Value;
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand command = DB.Instance.GetCommand(conn))
                {
                    DB.AddParamValue(command, "orgValue", orgValue);
                    DB.AddParamValue(command, "Value", inValue);
                    command.CommandText = "Select \"" + selField + "\" From " + inTablename + " Where " + orgFld + "=:orgValue " +
                        " AND " + whereField + "=:Value ";

                    command.CommandType = CommandType.Text;
                    object temp = command.ExecuteScalar();
                    if (!(temp == null || temp == DBNull.Value))
                    {
                        selValue = temp;
                    }
                }
            }
            return selValue;
        }

        /// <summary>
        /// Same as the query overload above, but on the caller's connection, which is not closed
        /// here.
        /// </summary>
        public object GetFieldValue(string queryStr, DbConnection conn)
        {
            object selValue = DBNull.Value;

            using (DbCommand command = conn.CreateCommand())
            {
                command.Connection = conn;
                command.CommandText = queryStr;
                command.CommandType = CommandType.Text;
                object temp = command.ExecuteScalar();
                if (!(temp == null || temp == DBNull.Value))
                {
                    selValue = temp;
                }
            }

            return selValue;

        }

        /// <summary>
        /// Single-condition lookup on the caller's connection, returning DBNull.Value when nothing
        /// is found.
        /// </summary>
        public object GetFieldValue(string selField, string whereField, object inValue, string inTablename, DbConnection conn)
        {
            object selValue = DBNull.Value;

            using (DbCommand command = conn.CreateCommand())
            {
                DbParameter param = command.CreateParameter();
                param.ParameterName = "Value";
                param.Value = inValue;
                command.Parameters.Add(param);

                command.CommandText = "Select \"" + selField + "\" From " + inTablename + " Where " + whereField + "=:Value ";

                command.CommandType = CommandType.Text;
                object temp = command.ExecuteScalar();
                if (!(temp == null || temp == DBNull.Value))
                {
                    selValue = temp;
                }
            }


            return selValue;
        }

        /// <summary>
        /// Two-condition lookup on the caller's connection; both parameters are created by hand
        /// with the names the text refers to, orgValue and Value.
        /// </summary>
        public object GetFieldValue(string selField, string orgFld, object orgValue, string whereField, object inValue, string inTablename, DbConnection conn)
        {
            object selValue = DBNull.Value;
            using (DbCommand command = conn.CreateCommand())
            {
                DbParameter orgparam = command.CreateParameter();
                orgparam.ParameterName = "orgValue";
                orgparam.Value = orgValue;
                command.Parameters.Add(orgparam);

                DbParameter valparam = command.CreateParameter();
                valparam.ParameterName = "Value";
                valparam.Value = inValue;
                command.Parameters.Add(valparam);

                command.CommandText = "Select \"" + selField + "\" From " + inTablename + " Where " + orgFld + "=:orgValue " +
                    " AND " + whereField + "=:Value ";

                command.CommandType = CommandType.Text;
                object temp = command.ExecuteScalar();
                if (!(temp == null || temp == DBNull.Value))
                {
                    selValue = temp;
                }
            }

            return selValue;
        }

        /// <summary>
        /// Returns the CODE column of a row whose columns equal the given parameter values, or 0
        /// when no row matches or CODE is NULL. Only parameters whose names appear in
        /// compareParamsList take part, and each name is used both as the quoted column name and as
        /// the placeholder.
        /// </summary>
        public int RowContains(List<DbParameter> paramsList, List<String> compareParamsList, string inTablename)
        {
            long selvalue = 0;
            object getValue;
            String wherestr = "";
            using (DbConnection conn = DB.NewConnect())
            using (DbCommand command = DB.Instance.GetCommand(conn))
            {
                // With parameters A=1, B=2, C=3 and compareParamsList [A, C], this builds "A"=:A
                // AND "C"=:C AND and binds only A and C.
                foreach (DbParameter item in paramsList)
                {
                    if (compareParamsList.Contains(item.ParameterName))
                    {
                        wherestr += "\"" + item.ParameterName + "\"=:" + item.ParameterName + " AND ";
                        DB.AddParamValue(command, item.ParameterName, item.Value);
                    }
                }
                // Cuts the last AND, which is always the one appended after the final condition;
                // if no parameter matched, wherestr is empty, LastIndexOf returns -1 and Remove
                // throws ArgumentOutOfRangeException, so at least one compared name is required.
                wherestr = wherestr.Remove(wherestr.LastIndexOf("AND"), 3);

                command.CommandText = "Select CODE From " + inTablename + " Where " + wherestr;
                command.CommandType = CommandType.Text;
                getValue = command.ExecuteScalar();
                if (!(getValue == null || getValue == DBNull.Value))
                {
                    selvalue = Convert.ToInt64(getValue);
                }
            }

            // The Int64 CODE is narrowed to int for the caller.
            return (int)selvalue;
        }

        /// <summary>
        /// Same lookup, except that names also listed in compareUpperParamsList are compared
        /// case-insensitively by applying upper() to both the column and the parameter; names only
        /// in compareUpperParamsList and not in compareParamsList are ignored.
        /// </summary>
        public int RowContains(List<DbParameter> paramsList, List<String> compareParamsList, List<String> compareUpperParamsList, string inTablename)
        {
            long retvalue = 0;
            object getValue;
            String wherestr = "";
            using (DbConnection conn = DB.NewConnect())
            using (DbCommand command = DB.Instance.GetCommand(conn))
            {
                foreach (DbParameter item in paramsList)
                {
                    if (compareParamsList.Contains(item.ParameterName))
                    {
                        if (compareUpperParamsList.Contains(item.ParameterName))
                        {
                            wherestr += " upper(\"" + item.ParameterName + "\") = upper(:" + item.ParameterName + ") AND ";
                            // The value is upper-cased in .NET with ToString().ToUpper(), under
                            // the current culture, before upper() is applied again in SQL; a null
                            // value is sent as DBNull.Value, and since NULL = NULL is not true in
                            // SQL, that condition matches no row.
                            DB.AddParamValue(command, item.ParameterName, item.Value == null ? (object)DBNull.Value : item.Value.ToString().ToUpper());
                        }
                        else
                        {
                            wherestr += "\"" + item.ParameterName + "\"= :" + item.ParameterName + " AND ";
                            DB.AddParamValue(command, item.ParameterName, item.Value);
                        }
                    }
                }
                // Same trailing-AND removal as above; an empty condition list throws here.
                wherestr = wherestr.Remove(wherestr.LastIndexOf("AND"), 3);

                command.CommandText = "Select CODE From " + inTablename + " Where " + wherestr;
                command.CommandType = CommandType.Text;
                getValue = command.ExecuteScalar();
                if (!(getValue == null || getValue == DBNull.Value))
                {
                    retvalue = Convert.ToInt64(getValue);
                }
            }

            return (int)retvalue;
        }

        /// <summary>
        /// Inserts one row and returns the CODE the database produces for it. Each parameter name
        /// serves as both the quoted column name and the placeholder, so parameters NAME and FIRM
        /// give INSERT INTO T("NAME","FIRM") VALUES(:NAME,:FIRM). An empty list makes Remove throw
        /// before any connection is made.
        /// </summary>
        public int InsertRowCommand(string TableName, List<DbParameter> ParamsList)
        {


            string qryStr = "";
            string field = "";
            string values = "";
            long CODE = 0;
            foreach (DbParameter item in ParamsList)
            {
                field += "\"" + item.ParameterName + "\",";
                values += ":" + item.ParameterName + ",";
            }
            field = field.Remove(field.LastIndexOf(","), 1);
            values = values.Remove(values.LastIndexOf(","), 1);

            qryStr = "INSERT INTO " + TableName + "(" + field + ") VALUES(" + values + ")";

            DbTransaction tr = null;
            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    // The insert runs inside a transaction begun on this connection, and the
                    // command is created from that transaction so that it takes part in it.
                    tr = DB.BeginTrans(conn);
                    using (DbCommand command = DB.Instance.GetCommand(tr))
                    {
                        command.CommandText = qryStr;
                        command.CommandType = CommandType.Text;
                        foreach (DbParameter item in ParamsList)
                        {
                            DB.AddParamValue(command, item.ParameterName, item.Value);
                        }

                        // The RETURNING clause differs by database: under Oracle the new CODE is
                        // written into an output parameter, while the other branch expects the
                        // statement to return CODE as a result row, read with ExecuteScalar.
                        if (DB.Instance.DbKind == RDBMS.Oracle)
                            command.CommandText += " returning CODE into :CODE";

                        if (DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            command.CommandText += " returning CODE ";
                            object selValue = command.ExecuteScalar();
                            if (!(selValue == null || selValue == DBNull.Value))
                            {
                                CODE = Convert.ToInt64(selValue);
                            }
                        }
                        else
                        {
                            // The output parameter is added once the :CODE placeholder is in the
                            // text and before execution; its value is read back from the
                            // parameters collection after ExecuteNonQuery finishes.
                            DB.AddParam(command, "CODE", DbType.Int64, ParameterDirection.Output);
                            command.ExecuteNonQuery();
                            object selValue = command.Parameters["CODE"].Value;
                            if (!(selValue == null || selValue == DBNull.Value))
                            {
                                CODE = Convert.ToInt64(selValue);
                            }
                        }
                    }

                    // Commits only after CODE has been read, so a failure while reading still
                    // lands in the catch below.
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // Any exception ends here: the transaction is rolled back and the method
                    // returns normally with the CODE value held at that moment, 0 if none had been
                    // read.
                    DB.RollbackTrans(tr);
                }
            }

            return (int)CODE;
        }

        /// <summary>
        /// Builds the same INSERT text as InsertRowCommand but runs it on its own connection with
        /// no transaction and no RETURNING clause; it returns the scalar result converted to int,
        /// or 0 when that result is null or DBNull, and exceptions propagate to the caller.
        /// </summary>
        public int InsertRowCommand2(string TableName, List<DbParameter> ParamsList)
        {
            string qryStr = "";
            string field = "";
            string values = "";
            long CODE = 0;
            foreach (DbParameter item in ParamsList)
            {
                field += "\"" + item.ParameterName + "\",";
                values += ":" + item.ParameterName + ",";
            }
            field = field.Remove(field.LastIndexOf(","), 1);
            values = values.Remove(values.LastIndexOf(","), 1);

            qryStr = "INSERT INTO " + TableName + "(" + field + ") VALUES(" + values + ")";

            using (DbConnection conn = DB.NewConnect())
            using (DbCommand command = DB.Instance.GetCommand(conn))
            {
                command.CommandType = CommandType.Text;

                foreach (DbParameter item in ParamsList)
                {
                    DB.AddParamValue(command, item.ParameterName, item.Value);
                }

                command.CommandText = qryStr;
                object selValue = command.ExecuteScalar();
                if (!(selValue == null || selValue == DBNull.Value))
                {
                    CODE = Convert.ToInt64(selValue);
                }
            }

            return (int)CODE;
        }

        /// <summary>
        /// Updates rows of TableName matched on FIRM. The first parameter is taken as the FIRM
        /// value and left out of the SET list, while every other parameter becomes "NAME"=:NAME.
        /// All parameters are bound, the first included, so the first must be named FIRM for :FIRM
        /// to resolve. With parameters FIRM, A, B the text is UPDATE T SET "A"=:A,"B"=:B WHERE
        /// "FIRM"=:FIRM.
        /// </summary>
        public void UpdateRowCommand(string TableName, List<DbParameter> ParamsList)
        {
            string qryStr = "";
            string field = "";
            string whereFiels = "";

            whereFiels = "\"FIRM\"=:FIRM";
            // GetRange(1, Count - 1) skips the first element; an empty list makes GetRange throw,
            // and a list of one leaves field empty so the Remove below throws, so at least two
            // parameters are needed.
            foreach (DbParameter item in ParamsList.GetRange(1, ParamsList.Count - 1))
            {
                field += "\"" + item.ParameterName + "\"=:" + item.ParameterName + ",";
            }
            field = field.Remove(field.LastIndexOf(","), 1);

            qryStr = " UPDATE " + TableName + "  SET " + field + " WHERE " + whereFiels;

            using (DbConnection conn = DB.NewConnect())
            using (DbCommand command = DB.Instance.GetCommand(conn))
            {
                command.CommandText = qryStr;
                command.CommandType = CommandType.Text;
                foreach (DbParameter item in ParamsList)
                {
                    DB.AddParamValue(command, item.ParameterName, item.Value);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
