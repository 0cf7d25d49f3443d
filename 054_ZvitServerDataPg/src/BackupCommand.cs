/*
 * Wraps an NpgsqlCommand as a DbCommand. Public members forward straight to the inner command, and
 * the protected members that DbCommand routes its non-virtual API through reach the inner
 * command's protected members by reflection. The command is paired with a BackupConnection:
 * disposing the command also disposes that connection through DisposeByCommand, so the
 * connection's lifetime ends with the command's.
 */
using System.Threading.Tasks;
using System.Reflection;
using Npgsql;
using System.Data;
using System.Data.Common;
using System.Threading;

namespace ZvitServerDataPg
{
    internal class BackupCommand : DbCommand
    {
        /// <summary>
        /// Owning wrapper connection; it is disposed and cleared when this command is disposed with
        /// disposing set to true.
        /// </summary>
        public BackupConnection NpConnection { get; protected set; }
        public NpgsqlCommand NpCommand { get; protected set; }
        /// <summary>
        /// Explicit cast that gives callers the inner NpgsqlCommand wherever the provider type
        /// itself is required.
        /// </summary>
        public static explicit operator NpgsqlCommand(BackupCommand con)
        {
            return con.NpCommand;
        }

        public BackupCommand(BackupConnection backupConnection, NpgsqlCommand npgsqlCommand)
        {
            NpConnection = backupConnection;
            NpCommand = npgsqlCommand;
        }

        protected override void Dispose(bool disposing)
        {
            // NpCommand is cleared after the first disposing call, so any later Dispose returns
            // here and does nothing.
            if (NpCommand == null)
            {
                return;
            }
            // Dispose(bool) is protected on the inner command, so it can only be reached through
            // reflection.
            Invoke1<bool>("Dispose", disposing);
            if (disposing)
            {
                if(NpConnection != null)
                {
                    // Disposes the inner NpgsqlConnection as well, after the inner command has
                    // been disposed.
                    NpConnection.DisposeByCommand();
                }
                NpCommand = null;
                NpConnection = null;
            }
        }

        // Properties
        public new DbParameterCollection Parameters => NpCommand.Parameters;
        public override bool DesignTimeVisible
        {
            get { return NpCommand.DesignTimeVisible; }
            set { NpCommand.DesignTimeVisible = value; }
        }
        /// <summary>
        /// Hides the base property, so it is used only through a BackupCommand-typed reference. The
        /// setter casts with as, so any value that is not an NpgsqlConnection reaches the inner
        /// command as null.
        /// </summary>
        public new DbConnection Connection
        {
            get { return NpCommand.Connection; }
            set { NpCommand.Connection = value as NpgsqlConnection; }
        }
        public override CommandType CommandType
        {
            get { return NpCommand.CommandType; }
            set { NpCommand.CommandType = value; }
        }
        public override int CommandTimeout
        {
            get { return NpCommand.CommandTimeout; }
            set { NpCommand.CommandTimeout = value; }
        }
        public override string CommandText
        {
            get { return NpCommand.CommandText; }
            set { NpCommand.CommandText = value; }
        }
        /// <summary>
        /// Same pattern as Connection: a value that is not an NpgsqlTransaction is passed on as
        /// null.
        /// </summary>
        public new DbTransaction Transaction
        {
            get { return NpCommand.Transaction; }
            set { NpCommand.Transaction = value as NpgsqlTransaction; }
        }
        public override UpdateRowSource UpdatedRowSource
        {
            get { return NpCommand.UpdatedRowSource; }
            set { NpCommand.UpdatedRowSource = value; }
        }

        /// <summary>
        /// DbCommand's own Transaction property reads and writes this protected member, so callers
        /// holding a DbCommand reference get the inner command's transaction through reflection.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return (DbTransaction)GetProp<DbTransaction>("DbTransaction"); }
            set { SetProp<DbTransaction>("DbTransaction", value); }
        }
        /// <summary>
        /// DbCommand.Parameters reads this member, so through a base reference the parameters are
        /// the inner command's collection.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection => (DbParameterCollection)GetProp<DbParameterCollection>("DbParameterCollection");
        protected override DbConnection DbConnection
        {
            get { return (DbConnection)GetProp<DbConnection>("DbConnection"); }
            set { SetProp<DbConnection>("DbConnection", value); }
        }

        // Methods
        public override void Cancel()
        {
            NpCommand.Cancel(); return;
        }
        public new DbParameter CreateParameter()
        {
            return NpCommand.CreateParameter();
        }
        public override int ExecuteNonQuery()
        {
            return NpCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Like the other new members, this is chosen only when the static type is BackupCommand;
        /// through a DbCommand reference the base methods run and reach the inner command through
        /// the protected overrides below.
        /// </summary>
        public new Task<int> ExecuteNonQueryAsync()
        {
            return NpCommand.ExecuteNonQueryAsync();
        }
        public new DbDataReader ExecuteReader()
        {
            return NpCommand.ExecuteReader(CommandBehavior.Default);
        }
        public new DbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return NpCommand.ExecuteReader(behavior);
        }
        /// <summary>
        /// These hiding overloads return Task of NpgsqlDataReader rather than Task of DbDataReader,
        /// so callers keep the provider-specific reader type.
        /// </summary>
        public new Task<NpgsqlDataReader> ExecuteReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken)
        {
            return NpCommand.ExecuteReaderAsync(behavior, cancellationToken);
        }
        public new Task<NpgsqlDataReader> ExecuteReaderAsync(CommandBehavior behavior)
        {
            return NpCommand.ExecuteReaderAsync(behavior, CancellationToken.None);
        }
        public new Task<NpgsqlDataReader> ExecuteReaderAsync(CancellationToken cancellationToken)
        {
            return NpCommand.ExecuteReaderAsync(cancellationToken);
        }
        public new Task<NpgsqlDataReader> ExecuteReaderAsync()
        {
            return NpCommand.ExecuteReaderAsync(CancellationToken.None);
        }
        public override object ExecuteScalar()
        {
            return NpCommand.ExecuteScalar();
        }
        public override Task<object> ExecuteScalarAsync(CancellationToken cancellationToken)
        {
            return NpCommand.ExecuteScalarAsync(cancellationToken);
        }
        public new Task<object> ExecuteScalarAsync()
        {
            return NpCommand.ExecuteScalarAsync();
        }
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            // The base CreateParameter calls this, and it is forwarded to the inner command's
            // protected factory.
            InvokeR0<DbParameter>("CreateDbParameter", out DbParameter ret);
            return ret;
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The base ExecuteReader overloads end up here and get the inner command's reader.
            InvokeR1<DbDataReader, CommandBehavior>("ExecuteDbDataReader", behavior, out DbDataReader ret);
            return ret;
        }
        protected override Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken)
        {
            // The base ExecuteReaderAsync overloads end up here and get the inner command's task.
            InvokeR2<Task<DbDataReader>, CommandBehavior, CancellationToken>("ExecuteDbDataReaderAsync", behavior, cancellationToken, out Task<DbDataReader> ret);
            return ret;
        }

        // Functions
        // Properties
        private T GetProp<T>(string name)
        {
            // The property is looked up by name on the inner command's runtime type; if no
            // non-public instance property has that name, GetProperty returns null and this line
            // throws.
            return (T)NpCommand.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NpCommand);
        }
        private void SetProp<T>(string name, T value)
        {
            NpCommand.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(NpCommand, value);
        }

        // Methods
        private void InvokeR0<T>(string name, out T ret)
        {
            // A null argument array calls a parameterless method.
            ret = (T)NpCommand.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpCommand, null);
        }
        private void InvokeR1<T, A1>(string name, A1 a1, out T ret)
        {
            // The single argument is boxed into an object array; the method is resolved by name
            // alone, so the inner type must have exactly one non-public method with that name.
            ret = (T)NpCommand.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpCommand, new object[] { a1 });
        }
        private void InvokeR2<T, A1, A2>(string name, A1 a1, A2 a2, out T ret)
        {
            ret = (T)NpCommand.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpCommand, new object[] { a1, a2 });
        }
        private void Invoke1<A1>(string name, A1 a1)
        {
            // Same lookup as InvokeR1 but any return value is discarded.
            NpCommand.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(NpCommand, new object[] { a1 });
        }
    }
}
