/*
 * Creates a DbConnection whose work is done by an IZvitOleDbConnection obtained from an IWrapper
 * factory. On 64-bit .NET outside Mono, the factory lives in a separate ZvitOleDbSrv.exe process.
 * The constructor creates a named event keyed by a fresh GUID and registers an IPC client channel
 * once per process. It then starts the server with that GUID, waits on the event and reaches the
 * server's App object over IPC. Otherwise the factory is created in-process by type name. Dispose
 * releases the remote connection, then the event, then the server process.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using MELVILIA.Config;
using ZvitOleDbBorder;

namespace ZvitOleDb
{
    public class ZOleDbConnection : DbConnection
    {
        /// <summary>
        /// Shared by all instances, so the IPC client channel is registered at most once per
        /// process.
        /// </summary>
        static bool _ChannelRegistered = false;

        IZvitOleDbConnection _Con;
        EventWaitHandle _WaitHandle;
        string _SrvId;
        Process _ServProcess;

        public ZOleDbConnection()
        {
            IWrapper conCreator = null;
            // Under Mono (no Visual FoxPro OLE DB driver, no named events between processes) the in-process wrapper, the
            // DBF stand-in of stubs/ZvitOleDbWrapper
            switch (Type.GetType("Mono.Runtime") != null ? 4 : IntPtr.Size)
            {
                // Example: a 64-bit process has IntPtr.Size 8 and takes this branch; a 32-bit one
                // has 4 and goes to default.
                case 8:
                    this._SrvId = Guid.NewGuid().ToString();

                    bool srvNotExists;
                    // srvNotExists is true only when this call created the event; only then is a
                    // server started, otherwise _ServProcess stays null.
                    this._WaitHandle = new EventWaitHandle(true, EventResetMode.ManualReset, this._SrvId, out srvNotExists, null);
                    this.CheckRegisterChannel();

                    // The executable is looked for in the server_bin_path environment setting when
                    // present, else in the application base directory.
                    string srvBinPath = MELVILIAEnvironment.CurrEnvironment.ContainsKey("server_bin_path") ? MELVILIAEnvironment.CurrEnvironment["server_bin_path"].ToString() : AppDomain.CurrentDomain.BaseDirectory;
                    
                    if (srvNotExists)
                    {
                        this._ServProcess = Process.Start(Path.Combine(srvBinPath, "ZvitOleDbSrv.exe"), this._SrvId);
                    }
                    //шобы проверить старт удаленного сервера
                    while (this._WaitHandle.WaitOne(100) && (this._ServProcess == null || !this._ServProcess.HasExited))
                    {
                        // The loop spins while the event stays signaled and the started server is
                        // alive, so it ends once the event is reset or the server exits; with no
                        // started process only a reset of the event ends it.
                        Thread.Sleep(100);
                    }

                    conCreator = Activator.GetObject(typeof(IWrapper), string.Format("ipc://{0}/App", "connector." + this._SrvId)) as IWrapper;
                    break;
                default:
                    conCreator = Activator.CreateInstance(Type.GetType("ZvitOleDbComWrapper.App, ZvitOleDbWrapper")) as IWrapper;
                    break;
            }
           
            try
            {
                this._Con = conCreator.NewConection();
            }
            catch
            {
                // Cleanup errors are swallowed so that the original exception from NewConection is
                // the one rethrown.
                try
                {
                    if (this._ServProcess != null && !this._ServProcess.HasExited)
                        this._ServProcess.Kill();
                    if (this._ServProcess != null)
                        this._ServProcess.Dispose();
                    if (this._WaitHandle != null)
                        this._WaitHandle.Close();
                }
                catch (Exception)
                {
                }
                throw;
            }
        }

        public ZOleDbConnection(string connectionString) : this()
        {
            this.ConnectionString = connectionString;
        }

        /// <summary>
        /// Double-checked lock: only the first call in the process registers, and the channel name
        /// carries that first connection's GUID; later connections reuse the same channel.
        /// </summary>
        public void CheckRegisterChannel()
        {
            if (!_ChannelRegistered)
                lock (typeof(ZOleDbConnection))
                    if (!_ChannelRegistered)
                    {
                        BinaryClientFormatterSinkProvider prov = new BinaryClientFormatterSinkProvider();                        
                        ChannelServices.RegisterChannel(new IpcClientChannel("client.channel." + this._SrvId, prov), false);
                        _ChannelRegistered = true;                        
                    }
        }

        #region Члены DbConnection

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        public override void ChangeDatabase(string databaseName)
        {
            this._Con.ChangeDatabase(databaseName);
        }

        public override void Close()
        {
            this._Con.Close();
        }

        public override string ConnectionString
        {
            get
            {
                return this._Con.ConnectionString;
            }
            set
            {
                this._Con.ConnectionString = value;
            }
        }

        protected override DbCommand CreateDbCommand()
        {
            return new ZOleDbCommand(this, this._Con.CreateCommand());
        }

        /// <summary>
        /// Hides the base CreateCommand to return the concrete type without a cast; both paths
        /// build the same kind of command.
        /// </summary>
        public new ZOleDbCommand CreateCommand()
        {
            return new ZOleDbCommand(this, this._Con.CreateCommand());
        }

        public override string DataSource
        {
            get { return string.Empty; }
        }

        public override string Database
        {
            get { return this._Con.Database; }
        }

        public override void Open()
        {
            this._Con.Open();
        }

        public override string ServerVersion
        {
            get { return string.Empty; }
        }

        public override System.Data.ConnectionState State
        {
            get { return this._Con.State; }
        }

        /// <summary>
        /// Does nothing once _Con is null, so repeated Dispose is harmless. The event is set before
        /// closing, so any other holder of the same named event sees it signaled.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this._Con != null)
                try
                {
                    ((IDisposable)this._Con).Dispose();
                    this._Con = null;
                    if (this._WaitHandle != null)
                    {
                        this._WaitHandle.Set();
                        this._WaitHandle.Close();
                        this._WaitHandle = null;
                    }
                }
                finally
                {
                    // Runs even if disposing the remote connection throws; a failure while killing
                    // the server is swallowed.
                    try
                    {
                        if (this._ServProcess != null && !this._ServProcess.HasExited)
                        {
                            this._ServProcess.Kill();
                            this._ServProcess.Dispose();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
        }

        #endregion Члены DbConnection
    }
}
