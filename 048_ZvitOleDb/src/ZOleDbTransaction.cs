/*
 * Wraps a transaction object of unknown type and drives Commit, Rollback and IsolationLevel
 * through late-bound reflection calls on it, so any object exposing those members works, COM or
 * .NET.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ZvitOleDb
{
    class ZOleDbTransaction : IDbTransaction
    {
        Type _TransType;
        object _Trans;
        IDbConnection _Con;

        internal ZOleDbTransaction(IDbConnection con, object trans)
        {
            this._Con = con;
            this._Trans = trans;
            // The type is read once here and reused by every call; a null trans throws at this
            // line.
            this._TransType = _Trans.GetType();
        }
        #region Члены IDbTransaction

        public void Commit()
        {
            this._TransType.InvokeMember("Commit", BindingFlags.InvokeMethod, null, this._Trans, null);
        }

        public IDbConnection Connection
        {
            get {return this._Con; }
        }

        public IsolationLevel IsolationLevel
        {
            get 
            {
                return (IsolationLevel)this._TransType.InvokeMember("IsolationLevel", BindingFlags.GetProperty, null, this._Trans, null);
            }
        }

        public void Rollback()
        {
            this._TransType.InvokeMember("Rollback", BindingFlags.InvokeMethod, null, this._Trans, null);
        }

        #endregion

        #region — опять руками нужно решать проблемы с чужими своцами 

        /// <summary>
        /// Disposes the wrapped object, releases its COM reference when it is a COM object, and
        /// clears the fields so a second call only clears _Con.
        /// </summary>
        public void Dispose()
        {
            if (this._Trans != null)
            {
                (this._Trans as IDisposable).Dispose();
                if (this._TransType.IsCOMObject)
                    Marshal.ReleaseComObject(this._Trans);
                this._Trans = null;
                this._TransType = null;
            }

            this._Con = null;
        }

        #endregion 
    }
}
