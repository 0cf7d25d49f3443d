/*
 * Presents a remote IZvitOleDbCommand as an ADO.NET DbCommand, forwarding text, timeout, type,
 * Prepare and Cancel straight to it. Parameters are kept locally in a Parameters collection built
 * over that command. Each Execute method first hands a cross-domain copy of the collection to the
 * remote command through UpdateParams. Only ExecuteNonQuery reads values back afterwards. The
 * command stays tied to the connection that created it and refuses transactions.
 */
using System;
using System.Data.Common;
using ZvitOleDbBorder;

namespace ZvitOleDb
{
    public class ZOleDbCommand : DbCommand
    {
        IZvitOleDbCommand _Cmd;
        System.Data.Common.DbConnection _Con;        
        /// <summary>
        /// Built over _Cmd in the constructor; this is the collection exposed as Parameters and
        /// sent on each execution.
        /// </summary>
        Parameters _Params;

        internal ZOleDbCommand(System.Data.Common.DbConnection con, IZvitOleDbCommand cmd)
        {
            this._Con = con;
            this._Cmd = cmd;
            this._Params = new Parameters(_Cmd);
        }

        #region Члены DbCommand

        public override void Cancel()
        {
            this._Cmd.Cancel();
        }

        public override string CommandText
        {
            get
            {
                return this._Cmd.CommandText;
            }
            set
            {
                this._Cmd.CommandText = value;
            }
        }

        public override int CommandTimeout
        {
            get
            {
                return this._Cmd.CommandTimeout;
            }
            set
            {
                this._Cmd.CommandTimeout = value;
            }
        }

        public override System.Data.CommandType CommandType
        {
            get
            {
                return this._Cmd.CommandType;
            }
            set
            {
                this._Cmd.CommandType = value;
            }
        }

        /// <summary>
        /// The result is not added to _Params, so the caller must add it to Parameters before it is
        /// sent.
        /// </summary>
        protected override DbParameter CreateDbParameter()
        {
            return (DbParameter)_Cmd.CreateParameter();
        }

        /// <summary>
        /// Creates a Param bound to _Cmd, names and types it, and appends it to _Params; the
        /// returned object is the one held in the collection, so a Value set on it later is what
        /// the next execution sends.
        /// </summary>
        public DbParameter AddParameter(string name, System.Data.DbType dbType)
        {
            Param par = new Param(_Cmd);
            par.ParameterName = name;
            par.DbType = dbType;
            _Params.Add(par);
            return par;
        }

        public DbParameter AddParameter(string name)
        {
            Param par = new Param(_Cmd);
            par.ParameterName = name;
            _Params.Add(par);
            return par;
        }

        protected override System.Data.Common.DbConnection DbConnection
        {
            get
            {
                return this._Con;
            }
            // The connection is fixed at construction; assigning another one throws.
            set
            {
                throw new NotSupportedException();
            }
        }

        protected override System.Data.Common.DbParameterCollection DbParameterCollection
        {
            get 
            {
                return this._Params;
            }
        }

        /// <summary>
        /// Both reading and setting throw, so code that touches Transaction fails here.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public override bool DesignTimeVisible
        {
            get
            {
                return false;                
            }
            set
            {
                //Не работает таблица для OLEDB
            }
        }

        /// <summary>
        /// The behavior flags are not passed on, and output parameters are not read back for reader
        /// calls.
        /// </summary>
        protected override System.Data.Common.DbDataReader ExecuteDbDataReader(System.Data.CommandBehavior behavior)
        {
            _Cmd.UpdateParams(this._Params.GetCrossDomainInstance());
            return new ZOleDbDataReader(_Cmd.ExecuteReader());
        }

        /// <summary>
        /// UpdateOutParams has to follow the run, since output values exist only after the remote
        /// command has executed.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            _Cmd.UpdateParams(this._Params.GetCrossDomainInstance());
            int res = _Cmd.ExecuteNonQuery();
            _Params.UpdateOutParams();
            return res;
        }

        public override object ExecuteScalar()
        {
            _Cmd.UpdateParams(this._Params.GetCrossDomainInstance());
            return _Cmd.ExecuteScalar();
        }

        public override void Prepare()
        {
            this._Cmd.Prepare();
        }

        public override System.Data.UpdateRowSource UpdatedRowSource
        {
            get
            {
                return this._Cmd.UpdatedRowSource;
            }
            set
            {
                this._Cmd.UpdatedRowSource = value;
            }
        }

        /// <summary>
        /// Disposes the remote command, ignoring any error from it, and clears both references; the
        /// connection itself is not disposed. A second call only clears _Con again.
        /// </summary>
        protected override void Dispose(bool dis)
        {
            if (this._Cmd != null)
            {
                IDisposable d = this._Cmd;
                try
                {
                    d.Dispose();
                }
                catch (Exception)
                {
                }
                this._Cmd = null;
            }

            this._Con = null;
        }

        #endregion Члены DbCommand
    }
}
