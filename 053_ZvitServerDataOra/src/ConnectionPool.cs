using Devart.Data.Oracle;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ZvitServerDataOra
{
    internal class PooledOracleConnection : OracleConnection
    {
        ConnectionPool _Pool;

        public bool InUse;
        public int Index;

		/// <summary>
		/// Dispose never closes a pooled connection; it only returns it to the pool, so the same
		/// open session is reused. A connection whose Open failed (Index -1) is really disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (Index < 0)
            {
                base.Dispose(disposing);
                return;
            }
            _Pool.SetIsFree(this);
		}

		public PooledOracleConnection(ConnectionPool pool)
		{
            _Pool = pool;
		}

        public PooledOracleConnection(ConnectionPool pool,string connectionString) : base(connectionString)
		{
            _Pool = pool;
		}
	}

    internal class ConnectionPool
    {
        int _MaxPoolSize;
        List<PooledOracleConnection> Items = new List<PooledOracleConnection>();

        int[] _Owners=new int[0];

        AutoResetEvent _EvtConnIsFree = new AutoResetEvent(false);

        private ReaderWriterLock _PoolExtensionSync = new ReaderWriterLock();
		/// <summary>
        /// Максимально допустимая кількість з'єднань у пулі.
        /// Допускається залипання до 1 елемента. Надлишкові з'єднання накопичуватись не будуть.
        /// </summary>
		public ConnectionPool(int maxPoolSize)
		{
            _MaxPoolSize = maxPoolSize;
		}

        public void SetIsFree(PooledOracleConnection conn)
        {
            // The reader lock keeps _Owners from being swapped mid-write, so the zero lands in the
            // array current scanners use.
            this._PoolExtensionSync.AcquireReaderLock(Timeout.Infinite);
            try
            {
                int self = Thread.CurrentThread.ManagedThreadId;
                if (Interlocked.CompareExchange(ref _Owners[conn.Index], 0, self) == self)
                {
                    conn.InUse = false;
                    this._EvtConnIsFree.Set();
                }
            }
            finally
            {
                this._PoolExtensionSync.ReleaseReaderLock();
            }
        }

        public bool ClosePool { get; set; }

        public OracleConnection GetConnection(string connectionString)
        {
            PooledOracleConnection conn=null;
            int hostThreadID = Thread.CurrentThread.ManagedThreadId;
            int firstChecked = 0;
            while (!this.ClosePool)
            {
                //спочатку шукаємо незаблокований об'єкт з'єднання
                List<PooledOracleConnection> capturedItems = this.Items;
                int capturedCount=capturedItems.Count;
                int scanner = 0;
                if (capturedCount > 0)
                {
                    do
                    {
                        if (!capturedItems[scanner].InUse)
                        {
                            // The CAS on the owner slot is what actually claims a connection;
                            // InUse is only a cheap pre-check, so two threads that both see it
                            // false cannot both take the same item.
                            this._PoolExtensionSync.AcquireReaderLock(Timeout.Infinite);
                            try
                            {
                                if (Interlocked.CompareExchange(ref this._Owners[scanner], hostThreadID, 0) == 0)
                                {
                                    capturedItems[scanner].InUse = true;
                                    return capturedItems[scanner];
                                }
                            }
                            finally
                            {
                                this._PoolExtensionSync.ReleaseReaderLock();
                            }
                        }
                        scanner = (scanner + 1) % capturedCount;//nth element of cyclic list
                    } while (scanner != firstChecked);
                 
                }
                // Pool is full and no slot was free: block until some Dispose signals. The
                // auto-reset event wakes one waiter, which then rescans.
                if (this.Items.Count == this._MaxPoolSize)
                { //ліміт застосунку накладає відповідь на питання - “чи залишити вже створений об’єкт, чи створити новий?”
                 //при переборі джерела конекшенів не помічено вільних об'єктів.Ліміт на кількість об'єктів є. спроба створити додатковий об'єкт
                              //  відхилена.Чекаємо закінчення роботи з одним із створених з'єднань
                    this._EvtConnIsFree.WaitOne();
                }
                else
                { //дозволяє створити додатковий об'єкт з'єднання
                  //створюємо нове з'єднання, R/O захист глобального джерела
                    try
                    {
                        this._PoolExtensionSync.AcquireWriterLock(Timeout.Infinite);
                        // Another thread grew the pool between the scan and the writer lock;
                        // rescanning avoids exceeding the limit by one connection per racing
                        // thread.
                        if (Items.Count > capturedCount)
                        {
                            //інший потік встиг поповнити склад,переривати виконання циклу і переходимо до початку while
                            continue;
                        }
                        if (connectionString != null)
                        {
                            conn = new PooledOracleConnection(this, connectionString);
                        }
                        else
                        {
                            conn = new PooledOracleConnection(this);
                        }
                        // If Open throws, nothing has been added to Items, so a failed connection
                        // never enters the pool.
                        conn.Index = -1;
                        try
                        {
                            conn.Open();
                        }
                        catch
                        {
                            conn.Dispose();
                            throw;
                        }
                        conn.InUse = true;
                        conn.Index = this.Items.Count;
                        // Items and _Owners are replaced by new copies rather than appended in
                        // place, so readers scanning a captured list never see it resized under
                        // them.
                        List<PooledOracleConnection> arr = new List<PooledOracleConnection>(this.Items);
                        arr.Add(conn);
                        this.Items = arr;
                        int[] arrInt = new int[arr.Count];
                        Array.Copy(this._Owners, arrInt, this._Owners.Length);
                        
                        // The new slot is owned by the creating thread from the start, so no
                        // scanner can claim it before GetConnection returns it.
                        arrInt[arrInt.Length - 1] = hostThreadID;
                        this._Owners = arrInt;
                    }
                    finally
                    {
                        this._PoolExtensionSync.ReleaseWriterLock();
                    }
                    return conn;
                } 
            }
            //особаливий випадок. Закриття пула. Повертаємо новостворений об'єкт.
            return new OracleConnection(connectionString);
        }
    }
}
