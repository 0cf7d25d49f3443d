using System.Data;
using System.Data.Common;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The command that the layer hands to the shared code (ZvData.DB.GetCommand: the payroll's objects write
    /// "WHERE FIRM = :FIRM"), whose statements mark their parameters by ':' as the modified Firebird client took them
    /// (FbClientExtensions, ParamPrefixOnlyAt false); the served client takes '@' alone, so a ':NAME' outside quotes
    /// runs as '@NAME'. FbCommand is sealed in the served client, so the command holds one (Inner) and passes the work on.
    /// </summary>
    public class FbColonCommand : DbCommand
    {
        public readonly FbCommand Inner;

        public FbColonCommand(FbCommand inner)
        {
            Inner = inner;
        }

        public override string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = AtParams(value); } }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return Inner.DesignTimeVisible; } set { Inner.DesignTimeVisible = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return Inner.Connection; } set { Inner.Connection = (FbConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Inner.Transaction; } set { Inner.Transaction = (FbTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }

        public override void Cancel() { Inner.Cancel(); }
        public override int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public override void Prepare() { Inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Inner.ExecuteReader(behavior); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The statement with each ':' that starts a name outside quotes written as '@'.</summary>
        private static string AtParams(string sql)
        {
            if (sql == null || sql.IndexOf(':') < 0)
                return sql;
            var result = new StringBuilder(sql);
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                    quote = c == quote ? '\0' : quote;
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                    result[i] = '@';
            }
            return result.ToString();
        }
    }
}
