/*
 * Declares ADO.NET-level access on System.Data.Common types, so callers work with DbConnection,
 * DbCommand and DbDataAdapter whatever database DbKind names. Connections come from the NewConnect
 * family. Commands, parameters, execution, table filling, updates, sequences and transactions then
 * take that connection or a transaction begun on it.
 */
using System;
using System.Data;
using System.Data.Common;

namespace ZvitServerData
{
    /// <summary>
    /// Plain database access of a data layer (ZvitServerDataFB, ZvitServerDataPg, ZvitServerDataOra),
    /// reached through ZvData.DB.
    /// </summary>
    public interface IZvData
    {
        RDBMS DbKind { get; }
        DbConnection NewConnect();
        DbConnection NewConnect(string connectionString);
        DbConnection NewReadConnect();
        DbConnection NewConnectByName(string connectionName);
        DbCommand GetCommand(DbConnection con);
        DbCommand GetCommand(DbTransaction tr);
        /// <summary>
        /// The params object[] p arguments carry values for the SQL's parameters, and a call may
        /// pass none.
        /// </summary>
        DbCommand PrepareCommand(DbConnection con, string SQL, params object[] p);
        DbParameter AddParam(DbCommand cmd, string paramName, DbType dbType, ParameterDirection direction);
        DbParameter AddParam(DbCommand cmd, string paramName, DbType dbType);
        DbParameter AddParamValue(DbCommand cmd, string paramName, object value);
        int Execute(DbConnection con, string SQL, params object[] p);
        object ExecuteScalar(DbConnection con, string SQL, params object[] p);
        void FillTable(DbConnection con, DataTable table, string SQL, params object[] p);
        DataTable FillTable(DbConnection con, string SQL, params object[] p);
        /// <summary>
        /// T must derive from DataTable and have a public parameterless constructor, so a typed
        /// table can be created and returned.
        /// </summary>
        T FillTable<T>(DbConnection con, string SQL, params object[] p) where T : DataTable, new();
        bool Update(DbConnection con, DataTable table, string SQL);
        bool Update(DbConnection con, DataTable table);
        DbDataAdapter GetAdapter(DbConnection con);
        DbDataAdapter GetAdapter(DbConnection con, string selectSQL);
        DbDataAdapter GetAdapter(DbConnection con, DbCommand selectCmd);
        void SetAdapterCommands(DbConnection con, DbDataAdapter dbda);
        /// <summary>
        /// Returns a long value from the sequence named by seqName.
        /// </summary>
        long Gen_Id(DbConnection con, string seqName);
        void UpdatePrepare(DbConnection con, DataTable dataTable, string KeyName, string SeqName);
        DbTransaction BeginTrans(DbConnection con);
        /// <summary>
        /// closeOnCommit tells the commit whether to close the connection as well; RollbackTrans
        /// takes the same flag.
        /// </summary>
        void CommitTrans(DbTransaction tr, bool closeOnCommit);
        void RollbackTrans(DbTransaction tr, bool closeOnCommit);
        DataTable FillShema(DbConnection con, string tableName);
        /// <summary>
        /// The schema table is passed by ref, so the implementation may replace the caller's table
        /// object.
        /// </summary>
        void FillShema(DbConnection con, ref DataTable tableShema, string tableName);
        string GetCurrentSchema(DbConnection con);
        string QuoteItent(string name);
    }
}
