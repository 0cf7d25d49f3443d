/*
 * Wraps an NpgsqlConnection as a DbConnection. Public members forward directly, and the protected
 * ones reach the inner connection through reflection. CreateCommand records the command it creates
 * in NpCommand; while that is set, Dispose leaves the inner connection alone. In that case the
 * inner connection is closed only through DisposeByCommand, which BackupCommand calls when it is
 * disposed.
 */
using Npgsql;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;

namespace ZvitServerDataPg
{
    internal class BackupConnection : DbConnection
    {
        /// <summary>
        /// Cleared to null once the inner connection has been disposed by either path.
        /// </summary>
        public NpgsqlConnection NpConnection { get; protected set; }
        /// <summary>
        /// Last command made by CreateCommand; while it is non-null, Dispose does not dispose the
        /// inner connection.
        /// </summary>
        public NpgsqlCommand NpCommand { get; set; }

        public static explicit operator NpgsqlConnection(BackupConnection con)
        {
            return con.NpConnection;
        }

        public BackupConnection(NpgsqlConnection npgsqlConnection)
        {
            NpConnection = npgsqlConnection;
        }

        // Properties
        public override string ServerVersion => NpConnection.ServerVersion;
        public override string DataSource => NpConnection.DataSource;
        public override string Database => NpConnection.Database;
        public override int ConnectionTimeout => NpConnection.ConnectionTimeout;
        public override string ConnectionString
        {
            get { return NpConnection.ConnectionString; }
            set { NpConnection.ConnectionString = value; }
        }
        public override ConnectionState State => NpConnection.State;
        protected override DbProviderFactory DbProviderFactory => (DbProviderFactory)GetProp<DbProviderFactory>("DbProviderFactory");

        // Methods
        public DbTransaction BeginTransaction(System.Data.IsolationLevel isolationLevel)
        {
            return NpConnection.BeginTransaction(isolationLevel);
        }
        public DbTransaction BeginTransaction()
        {
            return NpConnection.BeginTransaction();
        }
        public override void ChangeDatabase(string databaseName)
        {
            NpConnection.ChangeDatabase(databaseName); return;
        }
        public override void Close()
        {
            NpConnection.Close(); return;
        }
        public new DbCommand CreateCommand()
        {
            // Each call replaces the recorded command. The returned object is the plain
            // NpgsqlCommand, not a BackupCommand wrapper.
            NpCommand = NpConnection.CreateCommand();
            return NpCommand;
        }
        public override void EnlistTransaction(Transaction transaction)
        {
            NpConnection.EnlistTransaction(transaction); return;
        }
        public override DataTable GetSchema()
        {
            return NpConnection.GetSchema();
        }
        public override DataTable GetSchema(string collectionName)
        {
            return NpConnection.GetSchema(collectionName);
        }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return NpConnection.GetSchema(collectionName, restrictionValues);
        }
        public override void Open()
        {
            NpConnection.Open(); return;
        }
        public new Task OpenAsync()
        {
            return NpConnection.OpenAsync();
        }
        public override Task OpenAsync(CancellationToken cancellationToken)
        {
            return NpConnection.OpenAsync(cancellationToken);
        }

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
        {
            // The base BeginTransaction overloads land here and are forwarded to the inner
            // connection's protected implementation.
            InvokeR1<DbTransaction, System.Data.IsolationLevel>("BeginDbTransaction", isolationLevel, out DbTransaction ret);
            return ret;
        }
        protected override DbCommand CreateDbCommand()
        {
            // The base CreateCommand lands here; unlike the public CreateCommand above, it does
            // not record the command in NpCommand.
            InvokeR0<DbCommand>("CreateDbCommand", out DbCommand ret);
            return ret;
        }

        protected override void OnStateChange(StateChangeEventArgs stateChange)
        {
            // Calls the inner connection's protected OnStateChange instead of the base one, so the
            // state-change event is raised on the inner connection.
            Invoke1<StateChangeEventArgs>("OnStateChange", stateChange);
        }

        protected override void Dispose(bool disposing)
        {
            // For example, after CreateCommand, Dispose(true) leaves the connection open, and it
            // is closed later by DisposeByCommand. With no recorded command, the inner connection
            // is disposed here once, and a second Dispose does nothing because NpConnection is
            // then null.
            if(NpCommand == null && NpConnection != null)
            {
                // Reflection is needed because Dispose(bool) is protected on the inner connection.
                Invoke1<bool>("Dispose", disposing);
                NpConnection = null;
                NpCommand = null;
            }
        }

        public void DisposeByCommand()
        {
            // Disposes regardless of NpCommand and requires NpConnection to still be set; a second
            // call throws because it has been cleared to null.
            NpConnection.Dispose();
            NpConnection = null;
            NpCommand = null;
        }

        // Functions
        private T GetProp<T>(string name)
        {
            // The property is resolved by name on the inner connection's runtime type; a missing
            // name makes GetProperty return null and this line throw.
            return (T)NpConnection.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NpConnection);
        }
        private void InvokeR0<T>(string name, out T ret)
        {
            ret = (T)NpConnection.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpConnection, null);
        }
        private void InvokeR1<T, A1>(string name, A1 a1, out T ret)
        {
            // The single argument is passed in an object array; the target is picked by name only.
            ret = (T)NpConnection.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpConnection, new object[] { a1 });
        }
        private void Invoke0(string name)
        {
            NpConnection.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpConnection, null);
        }
        private void Invoke1<A1>(string name, A1 a1)
        {
            NpConnection.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpConnection, new object[] { a1 });
        }
    }
}
