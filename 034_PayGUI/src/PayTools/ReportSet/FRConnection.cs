/*
 * Connects FastReport data sources to the IPayReports service, with no database connection string
 * involved. FastReport calls FillTableSchema and FillTableData with a select command and its
 * parameters. Each forwards to a helper that turns the parameters into a name-to-value dictionary,
 * resolves IPayReports from the current environment's provider and asks it for a schema or data
 * table. The result is then copied into FastReport's own table. Errors at either stage are shown
 * in a message box and not rethrown, so the report gets an empty or partly filled table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELVILIA.Config;
using FastReport;
using FastReport.Data;
using FastReport.Data.ConnectionEditors;
using PayInterface;
using ZvitClientInterface;

namespace PayGUI.PayTools.ReportSet
{
    public class FRConnection : DataConnectionBase
    {
        public FRConnection GetConnection()
        {
            return new FRConnection();
        }

        /// <summary>
        /// Always empty, because the service is reached through the environment provider and
        /// FastReport has no connection string to store or edit.
        /// </summary>
        public string ConnectionString { get { return ""; } }

        public string ConnectionStringExpression { get { return ""; } }

        public int CommandTimeout { get { return 1000; } }

        public bool LoginPrompt { get { return false; } }

        public string Alias { get { return base.Name; } }

        public Restrictions Restrictions { get { return Restrictions.None; } }

        /// <summary>
        /// Identifiers are returned unquoted, so table and column names in the select command reach
        /// the service exactly as written.
        /// </summary>
        public override string QuoteIdentifier(string value, DbConnection connection)
        {
            return value;
        }

        public override void FillTableSchema(System.Data.DataTable table, string selectComand, CommandParameterCollection parameters)
        {
            // Clearing first makes a repeated schema refresh replace the columns instead of
            // appending to them.
            table.Columns.Clear();
            try
            {
                // ZRPFillSchema catches its own errors and returns an empty table in that case, so
                // this loop then adds no columns.
                foreach (System.Data.DataColumn col in ZRPFillSchema(selectComand, parameters).Columns)
                {
                    if (!table.Columns.Contains(col.ColumnName))
                    {
                        // A new column is built because a DataColumn can belong to only one
                        // DataTable; only type, nullability and name are carried over.
                        DataColumn newCol = new DataColumn();
                        newCol.DataType = col.DataType;
                        newCol.AllowDBNull = col.AllowDBNull;
                        newCol.ColumnName = col.ColumnName;
                        table.Columns.Add(newCol);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public override void FillTableData(System.Data.DataTable table, string selectComand, CommandParameterCollection parameters)
        {
            // Rows are cleared so each fill replaces the previous data.
            table.Rows.Clear();
            try
            {
                var dataSource = ZRPFillData(selectComand, parameters);
                foreach (System.Data.DataRow row in dataSource.Rows)
                {
                    DataRow newRow = table.NewRow();
                    foreach (System.Data.DataColumn col in dataSource.Columns)
                    {
                        // Values are copied by column name, so the target must have every source
                        // column. A missing one throws here, the catch shows the message, and rows
                        // added before it remain.
                        newRow[col.ColumnName] = row[col.ColumnName];
                    }
                    table.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public override void Delete()
        {
        }

        public override void TestConnection()
        {
            TestZRPConnection();
        }

        public override string GetConnectionId()
        {
            // Prefixing the connection's Name keeps ids distinct per connection; for example, Name
            // "Conn1" gives "ZRPConnection : Conn1".
            return "ZRPConnection : " + base.Name;
        }

        public override ConnectionEditorBase GetEditor()
        {
            return new WinConnection();
        }

        protected override string GetConnectionStringWithLoginInfo(string userName, string password)
        {
            return "";
        }

        protected void TestZRPConnection()
        {
            try
            { 
                // If the provider yields no IPayReports, the as-cast gives null and the call
                // throws, which lands in the catch below.
                var IPayReportsSrv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
                // A false result only shows an informational message; nothing is thrown back to
                // FastReport.
                if (!IPayReportsSrv.TestConnection())
                {
                    MsgBox.Show("Помилка підключення до бази даних", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        protected System.Data.DataTable ZRPFillSchema(string selectComand, CommandParameterCollection parameters)
        {
            var resTable = new System.Data.DataTable();
            try
            {
                // Add throws on a repeated parameter name, which sends the whole call to the catch
                // and returns the empty table.
                var paramsDict = new Dictionary<string, object>();
                foreach (CommandParameter param in parameters)
                {
                    // Variant values are unwrapped so the service receives the plain value and not
                    // FastReport's wrapper.
                    if (param.Value is Variant)
                    {
                        paramsDict.Add(param.Name, ((Variant)param.Value).Value);
                    }
                    else
                    {
                        paramsDict.Add(param.Name, param.Value);
                    }
                }

                var IPayReportsSrv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
                resTable = IPayReportsSrv.GetSchema(selectComand, paramsDict);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Помилка при завантаженні схеми:\n" + ex.Message, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            // On error this is the empty table created at the start.
            return resTable;
        }

        /// <summary>
        /// Builds parameters the same way as ZRPFillSchema but asks the service for rows through
        /// GetData.
        /// </summary>
        protected System.Data.DataTable ZRPFillData(string selectComand, CommandParameterCollection parameters)
        {
            var resTable = new System.Data.DataTable();
            try
            {
                var paramsDict = new Dictionary<string, object>();
                foreach (CommandParameter param in parameters)
                {
                    if (param.Value is Variant)
                    {
                        paramsDict.Add(param.Name, ((Variant)param.Value).Value);
                    }
                    else
                    {
                        paramsDict.Add(param.Name, param.Value);
                    }
                }

                var IPayReportsSrv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
                resTable = IPayReportsSrv.GetData(selectComand, paramsDict);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Помилка при завантаженні даних:\n" + ex.Message, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            return resTable;
        }
    }
}
