// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleCommandBuilder : DbCommandBuilder
    {
        public OracleCommandBuilder() { QuotePrefix = "\""; QuoteSuffix = "\""; }

        public OracleCommandBuilder(OracleDataAdapter adapter) : this() { DataAdapter = adapter; }

        /// <summary>Whether the built statements quote the names of tables and columns.</summary>
        public bool Quoted { get; set; }

        public new OracleCommand GetInsertCommand() { return (OracleCommand)base.GetInsertCommand(); }

        public new OracleCommand GetInsertCommand(bool useColumnsForParameterNames) { return (OracleCommand)base.GetInsertCommand(useColumnsForParameterNames); }

        public new OracleCommand GetUpdateCommand() { return (OracleCommand)base.GetUpdateCommand(); }

        public new OracleCommand GetUpdateCommand(bool useColumnsForParameterNames) { return (OracleCommand)base.GetUpdateCommand(useColumnsForParameterNames); }

        public new OracleCommand GetDeleteCommand() { return (OracleCommand)base.GetDeleteCommand(); }

        public new OracleCommand GetDeleteCommand(bool useColumnsForParameterNames) { return (OracleCommand)base.GetDeleteCommand(useColumnsForParameterNames); }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }

        protected override string GetParameterName(int parameterOrdinal) { return ":p" + parameterOrdinal; }

        protected override string GetParameterName(string parameterName) { return ":" + parameterName; }

        protected override string GetParameterPlaceholder(int parameterOrdinal) { return ":p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}
