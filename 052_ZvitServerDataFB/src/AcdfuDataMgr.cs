/*
 * Reads and writes the notification-trigger and order-status tables of a Firebird database as
 * typed AcdfuDS tables, using two data adapters that InitializeComponent builds once and most
 * calls reuse. Each public method gets a fresh connection from DBConnect.NewConnect and points the
 * adapter's commands at it. The using block then disposes that connection, so each call overwrites
 * the commands' Connection and, for reads, their CommandText. Reads append a WHERE clause to the
 * stored select text and restore it afterwards. Writes go through DataAdapter.Update, which picks
 * insert, update or delete by each row's state, or run the delete command once per code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataFB
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class AcdfuDataMgr : DisposeBaseControl, IAcdfuData, IDisposable
    {
        /// <summary>
        /// Released by Dispose(bool) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Adapter for ACDFU_NOTIFICATION_TRIGGER; its four commands are the fbTrigger*Cmd fields,
        /// wired together in InitializeComponent.
        /// </summary>
        private FirebirdSql.Data.FirebirdClient.FbDataAdapter fbTriggerDA;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbTriggerInsertCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbTriggerDeleteCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbTriggerUpdateCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbTriggerSelectCmd;
        /// <summary>
        /// Adapter for ACDFU_ORDER_STAT; its four commands are the fbOrderStat*Cmd fields, wired
        /// together in InitializeComponent.
        /// </summary>
        private FirebirdSql.Data.FirebirdClient.FbDataAdapter fbOrderStatDA;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbOrderStatSelectCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbOrderStatInsertCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbOrderStatUpdateCmd;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbOrderStatDeleteCmd;

        /// <summary>
        /// Calls made through the IDisposable interface reach the Dispose(bool) override below that
        /// releases components.
        /// </summary>
        void IDisposable.Dispose()
        {
            base.Dispose();
        }
        public AcdfuDataMgr()
        {
            // The commands built here have no connection until a method assigns one.
            InitializeComponent();
        }

        #region Notification triggers
        /// <summary>
        /// Returns a table holding the trigger with this CODE, or an empty table when none matches.
        /// </summary>
        public AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetTrigger(int code)
        {
            return GetTriggers(code);
        }

        /// <summary>
        /// Passing null leaves the select text unfiltered, so every trigger row is loaded.
        /// </summary>
        public AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetAllTriggers()
        {
            return GetTriggers(null);
        }

        private AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetTriggers(int? code)
        {
            AcdfuDS ds = new AcdfuDS();
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbTriggerDA.SelectCommand.Connection = cn;
                // Saved so the filter added below applies to this call only; the finally block
                // restores it even if Fill throws, otherwise the next call would append a second
                // WHERE.
                string selectText = this.fbTriggerDA.SelectCommand.CommandText;
                if (code != null)
                    this.fbTriggerDA.SelectCommand.CommandText += string.Format(" WHERE CODE = {0} ", code.Value);
                try
                {
                    this.fbTriggerDA.Fill(ds.ACDFU_NOTIFICATION_TRIGGER);
                }
                finally
                {
                    this.fbTriggerDA.SelectCommand.CommandText = selectText;
                }
            }
            // Only the table is returned; the AcdfuDS that owns it is not kept by this class.
            return ds.ACDFU_NOTIFICATION_TRIGGER;
        }

        /// <summary>
        /// A null tran goes to the overload that opens its own connection; otherwise the commands use
        /// tran's connection and are enlisted in it.
        /// </summary>
        public void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt, DbTransaction tran)
        {
            if (tran == null)
            {
                UpdateTriggers(dt);
                return;
            }
            // The caller owns the transaction: its connection must already be usable, and
            // committing or rolling back is left to the caller, as this method does neither.
            this.fbTriggerDA.DeleteCommand.Connection = ((FbTransaction)tran).Connection;
            this.fbTriggerDA.InsertCommand.Connection = ((FbTransaction)tran).Connection;
            this.fbTriggerDA.UpdateCommand.Connection = ((FbTransaction)tran).Connection;
            this.fbTriggerDA.DeleteCommand.Transaction = (FbTransaction)tran;
            this.fbTriggerDA.InsertCommand.Transaction = (FbTransaction)tran;
            this.fbTriggerDA.UpdateCommand.Transaction = (FbTransaction)tran;
            // GetChanges returns null when no row is added, modified or deleted, so Update is
            // skipped then.
            if (dt.GetChanges() != null)
            {
                fbTriggerDA.Update(dt);
            }
        }

        public void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbTriggerDA.DeleteCommand.Connection = cn;
                this.fbTriggerDA.InsertCommand.Connection = cn;
                this.fbTriggerDA.UpdateCommand.Connection = cn;
                if (dt.GetChanges() != null)
                {
                    fbTriggerDA.Update(dt);
                }                
            }
        }

        /// <summary>
        /// Returns the CODE value read from the insert command's parameter for an added row, otherwise
        /// from the update command's, or 0 when nothing parses or an exception is caught.
        /// </summary>
        public int UpdateTrigger(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow dr)
        {
            int result = 0;
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbTriggerDA.DeleteCommand.Connection = cn;
                this.fbTriggerDA.InsertCommand.Connection = cn;
                this.fbTriggerDA.UpdateCommand.Connection = cn;
                try
                {
                    // Read before Update because a successful Update accepts the row's changes,
                    // turning Added into Unchanged, and the parameter chosen below depends on the
                    // original state.
                    DataRowState state = dr.RowState;
                    fbTriggerDA.Update(new DataRow[] { dr });
                    // After an insert the Output @CODE parameter holds the key the database
                    // generated; after an update the Input @CODE holds the row's own CODE.
                    // Example: a new row given code 42 by the database returns 42.
                    FbParameter parameter = this.fbTriggerDA.InsertCommand.Parameters["CODE"];
                    if (state != DataRowState.Added)
                        parameter = this.fbTriggerDA.UpdateCommand.Parameters["CODE"];
                    // A BigInt key beyond the int range fails TryParse and leaves result at 0.
                    int.TryParse(parameter.Value.ToString(), out result);
                }
                catch
                {
                }
            }
            return result;
        }

        public void DeleteTriggers(List<int> codes)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbTriggerDeleteCmd.Connection = cn;
                // Each code runs as a separate DELETE on the same connection; an exception ends
                // the loop before later codes are deleted. An empty list deletes nothing.
                foreach (int i in codes)
                {
                    // Setting Value directly means the parameter's CODE source column, used only
                    // by the adapter, plays no part here.
                    this.fbTriggerDeleteCmd.Parameters["CODE"].Value = i;
                    this.fbTriggerDeleteCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// A code that matches no row simply affects zero rows, since the ExecuteNonQuery count is
        /// discarded.
        /// </summary>
        public void DeleteTrigger(int code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbTriggerDeleteCmd.Connection = cn;
                this.fbTriggerDeleteCmd.Parameters["CODE"].Value = code;
                this.fbTriggerDeleteCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Uses a per-call command and DataTable.Load rather than an adapter, so no shared command
        /// state is touched.
        /// </summary>
        public AcdfuDS.ACDFU_TRIGGER_TYPEDataTable GetTriggerTypes()
        {
            AcdfuDS ds = new AcdfuDS();
            using (FbConnection cn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT code, num, name FROM ACDFU_TRIGGER_TYPE";
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        ds.ACDFU_TRIGGER_TYPE.Load(rdr);
                    }
                }
            }
            return ds.ACDFU_TRIGGER_TYPE;
        }
        #endregion

        #region Topics
        /// <summary>
        /// Filters by CODE only; IS_SYSTEM is left unconstrained.
        /// </summary>
        public AcdfuDS.ACDFU_ORDER_STATDataTable GetOrderStatus(int code)
        {
            return GetOrderStatus(code, null);
        }

        /// <summary>
        /// True only when a row has this code and the given flag, e.g. code 3 with isSystem true
        /// needs CODE = 3 and IS_SYSTEM = 1.
        /// </summary>
        public bool CheckOrderStatusDomain(int code, bool isSystem)
        {
            return GetOrderStatus(code, isSystem).Rows.Count > 0;
        }

        public AcdfuDS.ACDFU_ORDER_STATDataTable GetAllOrderStatus(bool isSystem)
        {
            return GetOrderStatus(null, isSystem);
        }

        private AcdfuDS.ACDFU_ORDER_STATDataTable GetOrderStatus(int? code, bool? isSystem)
        {
            AcdfuDS ds = new AcdfuDS();
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbOrderStatDA.SelectCommand.Connection = cn;
                string selectText = this.fbOrderStatDA.SelectCommand.CommandText;
                // A neutral start so each filter can be appended with AND. Example: code 5 and
                // isSystem false give " WHERE 1 = 1  AND CODE = 5 AND IS_SYSTEM = 0".
                string str = " WHERE 1 = 1 ";
                if (code != null)
                {
                    str += string.Format(" AND CODE = {0}", code.Value);                    
                }
                if (isSystem != null)
                {
                    str += string.Format(" AND IS_SYSTEM = {0}", (isSystem.Value) ? "1" : "0");
                }
                // When no filter was added, the clause is left off entirely. This compare must use
                // the same literal as the initial value, or the clause would be appended always or
                // never.
                if (!string.Equals(str, " WHERE 1 = 1 "))
                    this.fbOrderStatDA.SelectCommand.CommandText += str;
                try
                {
                    this.fbOrderStatDA.Fill(ds.ACDFU_ORDER_STAT);
                }
                finally
                {
                    // Restored for the same reason as in GetTriggers, so filters never accumulate
                    // across calls.
                    this.fbOrderStatDA.SelectCommand.CommandText = selectText;
                }
            }
            return ds.ACDFU_ORDER_STAT;
        }

        /// <summary>
        /// Same flow as UpdateTriggers without a transaction; nothing is sent when the table holds
        /// no changes.
        /// </summary>
        public void UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATDataTable dt)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbOrderStatDA.DeleteCommand.Connection = cn;
                this.fbOrderStatDA.InsertCommand.Connection = cn;
                this.fbOrderStatDA.UpdateCommand.Connection = cn;
                if (dt.GetChanges() != null)
                {
                    fbOrderStatDA.Update(dt);
                }
            }
        }

        /// <summary>
        /// Returns the generated CODE for an added row, the row's CODE otherwise, and 0 when
        /// parsing fails or an exception is caught, exactly as UpdateTrigger does.
        /// </summary>
        public int UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATRow dr)
        {
            int result = 0;
            using (FbConnection cn = DBConnect.NewConnect())
            {
                fbOrderStatDA.DeleteCommand.Connection = cn;
                fbOrderStatDA.InsertCommand.Connection = cn;
                fbOrderStatDA.UpdateCommand.Connection = cn;
                try
                {
                    DataRowState state = dr.RowState;
                    fbOrderStatDA.Update(new DataRow[] { dr });
                    FbParameter parameter = this.fbOrderStatDA.InsertCommand.Parameters["CODE"];
                    if (state != DataRowState.Added)
                        parameter = this.fbOrderStatDA.UpdateCommand.Parameters["CODE"];
                    int.TryParse(parameter.Value.ToString(), out result);
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// One DELETE per code on a single connection; an exception stops the remaining codes.
        /// </summary>
        public void DeleteOrderStatus(List<int> codes)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbOrderStatDeleteCmd.Connection = cn;
                foreach (int i in codes)
                {
                    this.fbOrderStatDeleteCmd.Parameters["CODE"].Value = i;
                    this.fbOrderStatDeleteCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deleting an unknown code affects zero rows without raising an error.
        /// </summary>
        public void DeleteOrderStatus(int code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                this.fbOrderStatDeleteCmd.Connection = cn;
                this.fbOrderStatDeleteCmd.Parameters["CODE"].Value = code;
                this.fbOrderStatDeleteCmd.ExecuteNonQuery();
            }
        }
        
        #endregion

        /// <summary>
        /// The components container is released only on an explicit dispose; the base class is
        /// called in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each parameter maps to the same-named DataRow column using the Current version. Both
        /// insert commands declare CODE as Output, so Update copies the generated key back into the
        /// inserted row. The update commands take CODE as an Input key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcdfuDataMgr));
            this.fbTriggerDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbTriggerDeleteCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbTriggerInsertCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbTriggerSelectCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbTriggerUpdateCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbOrderStatDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbOrderStatSelectCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbOrderStatInsertCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbOrderStatUpdateCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbOrderStatDeleteCmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.SuspendLayout();
            // 
            // fbTriggerDA
            // 
            this.fbTriggerDA.DeleteCommand = this.fbTriggerDeleteCmd;
            this.fbTriggerDA.InsertCommand = this.fbTriggerInsertCmd;
            this.fbTriggerDA.SelectCommand = this.fbTriggerSelectCmd;
            this.fbTriggerDA.UpdateCommand = this.fbTriggerUpdateCmd;
            // 
            // fbTriggerDeleteCmd
            // 
            this.fbTriggerDeleteCmd.CommandText = "DELETE FROM ACDFU_NOTIFICATION_TRIGGER WHERE CODE = @CODE ";
            this.fbTriggerDeleteCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // fbTriggerInsertCmd
            // 
            this.fbTriggerInsertCmd.CommandText = resources.GetString("fbTriggerInsertCmd.CommandText");
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DESCRIPTION", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 250, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DESCRIPTION", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@TRIGGER_TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRIGGER_TYPE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@INTERVAL_MINUTES", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INTERVAL_MINUTES", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DURATION_MINUTES", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DURATION_MINUTES", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@TERMINATE_AT_DURATION_END", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TERMINATE_AT_DURATION_END", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DISABLED", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISABLED", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@START_HOUR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "START_HOUR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@START_MINUTE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "START_MINUTE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@WEEKS_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEEKS_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@WEEK_DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEEK_DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@MONTH_DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MONTH_DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@MONTH_OF_THE_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MONTH_OF_THE_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_MONTH_OF_THE_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_MONTH_OF_THE_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_HOUR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_HOUR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_MINUTE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_MINUTE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_RELATIVE_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_RELATIVE_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_STARTUP_TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_STARTUP_TYPE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_STARTUP_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_STARTUP_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // fbTriggerSelectCmd
            // 
            this.fbTriggerSelectCmd.CommandText = resources.GetString("fbTriggerSelectCmd.CommandText");
            // 
            // fbTriggerUpdateCmd
            // 
            this.fbTriggerUpdateCmd.CommandText = resources.GetString("fbTriggerUpdateCmd.CommandText");
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DESCRIPTION", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 250, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DESCRIPTION", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@TRIGGER_TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRIGGER_TYPE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@BEGIN_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BEGIN_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@INTERVAL_MINUTES", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INTERVAL_MINUTES", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DURATION_MINUTES", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DURATION_MINUTES", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@TERMINATE_AT_DURATION_END", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TERMINATE_AT_DURATION_END", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DISABLED", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISABLED", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@END_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "END_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@START_HOUR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "START_HOUR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@START_MINUTE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "START_MINUTE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@WEEKS_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEEKS_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@WEEK_DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEEK_DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@MONTH_DAYS_OF_THE_WEEK", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MONTH_DAYS_OF_THE_WEEK", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@MONTH_OF_THE_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MONTH_OF_THE_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@DAYS_MONTH_OF_THE_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DAYS_MONTH_OF_THE_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_YEAR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_YEAR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_MONTH", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_MONTH", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_DAY", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_DAY", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_HOUR", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_HOUR", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_MINUTE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_MINUTE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_RELATIVE_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_RELATIVE_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_STARTUP_TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_STARTUP_TYPE", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@ACTION_STARTUP_INTERVAL", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTION_STARTUP_INTERVAL", System.Data.DataRowVersion.Current, null));
            this.fbTriggerUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // fbOrderStatDA
            // 
            this.fbOrderStatDA.DeleteCommand = this.fbOrderStatDeleteCmd;
            this.fbOrderStatDA.InsertCommand = this.fbOrderStatInsertCmd;
            this.fbOrderStatDA.SelectCommand = this.fbOrderStatSelectCmd;
            this.fbOrderStatDA.UpdateCommand = this.fbOrderStatUpdateCmd;
            // 
            // fbOrderStatSelectCmd
            // 
            this.fbOrderStatSelectCmd.CommandText = "SELECT CODE, NUM, NAME FROM ACDFU_ORDER_STAT";
            // 
            // fbOrderStatInsertCmd
            // 
            this.fbOrderStatInsertCmd.CommandText = "INSERT INTO ACDFU_ORDER_STAT (NUM, NAME) VALUES(@NUM, @NAME)  RETURNING CODE INTO" +
                " @CODE";
            this.fbOrderStatInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NUM", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.fbOrderStatInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.fbOrderStatInsertCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // fbOrderStatUpdateCmd
            // 
            this.fbOrderStatUpdateCmd.CommandText = "UPDATE ACDFU_ORDER_STAT SET NUM = @NUM, NAME = @NAME WHERE CODE = @CODE";
            this.fbOrderStatUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NUM", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", System.Data.DataRowVersion.Current, null));
            this.fbOrderStatUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.fbOrderStatUpdateCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // fbOrderStatDeleteCmd
            // 
            this.fbOrderStatDeleteCmd.CommandText = "DELETE FROM ACDFU_ORDER_STAT WHERE CODE = @CODE";
            this.fbOrderStatDeleteCmd.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            // 
            // AcdfuDataMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AcdfuDataMgr";
            this.ResumeLayout(false);

        }
    }
}
