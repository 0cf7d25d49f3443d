/*
 * Reads and writes two Oracle tables, notification triggers and order statuses, through data
 * adapters built once in InitializeComponent, and a trigger-type adapter built on first use. Each
 * public method opens a new connection with DBConnect.NewConnect, points the shared commands at
 * it, runs the adapter or command, and disposes the connection on exit. Because every call reuses
 * the same command objects, select methods add a WHERE clause and parameter and restore the
 * original text afterwards. Insert commands return the generated CODE through an output parameter,
 * and the single-row update methods read it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitData;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class AcdfuDataMgr : UserControl, ZvitServerData.IAcdfuData, IDisposable
	{
		/// <summary>
		/// Тип параметров целочисленных полей.
		/// </summary>
		private const OracleDbType IntegerDbType = (OracleDbType)11;

		/// <summary>
		/// Тип параметров строковых полей.
		/// </summary>
		private const OracleDbType StringDbType = (OracleDbType)18;

		/// <summary>
		/// Целочисленные поля условия срабатывания, передаваемые при вставке и обновлении.
		/// </summary>
		private static readonly string[] triggerIntegerColumns = new string[]
		{
			"TRIGGER_TYPE", "BEGIN_YEAR", "BEGIN_MONTH", "BEGIN_DAY", "INTERVAL_MINUTES", "DURATION_MINUTES",
			"TERMINATE_AT_DURATION_END", "DISABLED", "END_YEAR", "END_MONTH", "END_DAY", "START_HOUR",
			"START_MINUTE", "DAYS_INTERVAL", "WEEKS_INTERVAL", "DAYS_OF_THE_WEEK", "WEEK_DAYS_OF_THE_WEEK",
			"MONTH_DAYS_OF_THE_WEEK", "MONTH_OF_THE_YEAR", "DAYS_MONTH_OF_THE_YEAR", "ACTION_YEAR",
			"ACTION_MONTH", "ACTION_DAY", "ACTION_HOUR", "ACTION_MINUTE", "ACTION_RELATIVE_INTERVAL",
			"ACTION_STARTUP_TYPE", "ACTION_STARTUP_INTERVAL"
		};

		/// <summary>
		/// Created on the first TriggerTypeDA call and kept in this field; its insert, update and
		/// delete commands come from a command builder instead of the designer.
		/// </summary>
		private OracleDataAdapter triggerTypeDA;

		private IContainer components;
		/// <summary>
		/// Adapter for ACDFU_NOTIFICATION_TRIGGER; InitializeComponent gives it the four trigger
		/// command fields below.
		/// </summary>
		private OracleDataAdapter oraTriggerDA;
		private OracleCommand oraTriggerInsertCmd;
		private OracleCommand oraTriggerDeleteCmd;
		private OracleCommand oraTriggerUpdateCmd;
		private OracleCommand oraTriggerSelectCmd;
		/// <summary>
		/// Adapter for ACDFU_ORDER_STAT, wired to the four order-status command fields below.
		/// </summary>
		private OracleDataAdapter oraOrderStatDA;
		private OracleCommand oraOrderStatSelectCmd;
		private OracleCommand oraOrderStatInsertCmd;
		private OracleCommand oraOrderStatUpdateCmd;
		private OracleCommand oraOrderStatDeleteCmd;

		public AcdfuDataMgr()
		{
			InitializeComponent();
		}

		#region Private Methods

		/// <summary>
		/// Получение даптера для трипперов типов.
		/// </summary>
		/// <param name="con">Соединение с БД.</param>
		/// <returns>Адптер типов трипперов.</returns>
		private OracleDataAdapter TriggerTypeDA(OracleConnection con)
		{
			if (triggerTypeDA == null)
			{
				triggerTypeDA = new OracleDataAdapter();
			}

			// On the first call this builds the commands; on later calls it only rebinds them to
			// the new connection.
			this.InitializeDataAdapter(con, ref triggerTypeDA, "SELECT code, num, name FROM ACDFU_TRIGGER_TYPE");

			return triggerTypeDA;
		}

		/// <summary>
		/// Подготовка адаптера к выборке и дальнейшему обновлению данных БД.
		/// </summary>
		/// <param name="con">Соединение с БД.</param>
		/// <param name="da">Даптер к БД.</param>
		/// <param name="selectSQL">SQL оператор запроса к БД.</param>
		private void InitializeDataAdapter(OracleConnection con, ref OracleDataAdapter da, string selectSQL)
		{
			// A null SelectCommand marks an adapter that has not been prepared yet.
			if (da.SelectCommand == null)
			{
				da.SelectCommand = new OracleCommand(selectSQL, con);

				// The builder derives the delete, insert and update statements from the select
				// statement. OverwriteChanges limits their WHERE clauses to the key, so other
				// columns are not compared.
				OracleCommandBuilder cmdBuilder = new OracleCommandBuilder(da);
				cmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;
				cmdBuilder.Quoted = true;
				da.DeleteCommand = cmdBuilder.GetDeleteCommand();
				da.InsertCommand = cmdBuilder.GetInsertCommand();
				da.UpdateCommand = cmdBuilder.GetUpdateCommand();
			}
			else
			{
				// The previous connection was disposed by the caller's using block, so all four
				// commands must be rebound before reuse.
				da.SelectCommand.Connection = con;
				da.DeleteCommand.Connection = con;
				da.InsertCommand.Connection = con;
				da.UpdateCommand.Connection = con;
			}
		}

		#endregion

		#region IAcdfuData Members

		/// <summary>
		/// Returns only the rows whose CODE equals code, or an empty table if there are none.
		/// </summary>
		public AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetTrigger(int code)
		{
			return this.GetTriggers(code);
		}

		public AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetAllTriggers()
		{
			return this.GetTriggers();
		}

		/// <summary>
		/// Получение всех условий срабатывания.
		/// </summary>
		/// <param name="code">Код условия.</param>
		/// <returns>Таблица со всеми условиями.</returns>
		private AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetTriggers(int? code = null)
		{
			// A new dataset is created on each call, so the returned table is never shared with
			// earlier results.
			AcdfuDS ds = new AcdfuDS();

			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraTriggerDA.SelectCommand.Connection = con;
				// The original text is saved so the WHERE suffix does not pile up across calls.
				// The finally block restores it and drops the parameter even if Fill throws.
				string selectSQL = oraTriggerDA.SelectCommand.CommandText;
				try
				{
					if (code != null)
					{
						// Here code is never null, so nvl keeps :CODE and the filter reduces to
						// CODE = :CODE. For example, code 5 gives CODE = 5.
						oraTriggerDA.SelectCommand.CommandText += " WHERE CODE = nvl(:CODE, CODE)";
						oraTriggerDA.SelectCommand.Parameters.Add(new OracleParameter("CODE", code.Value));
					}

					oraTriggerDA.Fill(ds.ACDFU_NOTIFICATION_TRIGGER);
				}
				finally
				{
					oraTriggerDA.SelectCommand.CommandText = selectSQL;
					oraTriggerDA.SelectCommand.Parameters.Clear();
				}
			}

			return ds.ACDFU_NOTIFICATION_TRIGGER;
		}

		/// <summary>
		/// Sends every added, modified and deleted row of dt to the database. GetChanges returns
		/// null when nothing changed, and then the database is not touched.
		/// </summary>
		public void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraTriggerDA.DeleteCommand.Connection = con;
				oraTriggerDA.InsertCommand.Connection = con;
				oraTriggerDA.UpdateCommand.Connection = con;

				if (dt.GetChanges() != null)
				{
					this.oraTriggerDA.Update(dt);
				}
			}
		}

		public void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt, DbTransaction tran)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				// When a transaction is given, the commands run on its connection so that they
				// take part in it; committing or rolling back is left to the caller.
				OracleConnection cmdCon = (tran != null) ? (OracleConnection)tran.Connection : con;
				oraTriggerDA.DeleteCommand.Connection = cmdCon;
				oraTriggerDA.InsertCommand.Connection = cmdCon;
				oraTriggerDA.UpdateCommand.Connection = cmdCon;

				if (tran != null)
				{
					oraTriggerDA.DeleteCommand.Transaction = (OracleTransaction)tran;
					oraTriggerDA.InsertCommand.Transaction = (OracleTransaction)tran;
					oraTriggerDA.UpdateCommand.Transaction = (OracleTransaction)tran;
				}

				try
				{
					if (dt.GetChanges() != null)
					{
						this.oraTriggerDA.Update(dt);
					}
				}
				finally
				{
					// The transaction is cleared so that a later call without one does not reuse a
					// finished transaction.
					oraTriggerDA.DeleteCommand.Transaction = null;
					oraTriggerDA.InsertCommand.Transaction = null;
					oraTriggerDA.UpdateCommand.Transaction = null;
				}
			}
		}

		/// <summary>
		/// Saves one row and returns its CODE, or 0 on any failure.
		/// </summary>
		public Int32 UpdateTrigger(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow dr)
		{
			int iRes = 0;
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraTriggerDA.DeleteCommand.Connection = con;
				oraTriggerDA.InsertCommand.Connection = con;
				oraTriggerDA.UpdateCommand.Connection = con;

				try
				{
					// The state is read before Update, because Update accepts the changes and the
					// row becomes Unchanged.
					bool isModified = dr.RowState == DataRowState.Modified;
					this.oraTriggerDA.Update(new DataRow[] { dr });
					// After an insert, the output CODE parameter holds the generated key; for a
					// modified row, the update command's CODE holds the row's own code. For
					// example, a newly inserted row keyed 42 returns 42.
					OracleParameter op = oraTriggerDA.InsertCommand.Parameters["CODE"];
					if (op == null || isModified)
					{
						op = oraTriggerDA.UpdateCommand.Parameters["CODE"];
					}

					// TryParse leaves iRes at 0 if the value is not numeric.
					Int32.TryParse(op.Value.ToString(), out iRes);
				}
				catch { }
			}

			return iRes;
		}

		/// <summary>
		/// Runs one DELETE per code on the same command, overwriting the parameter each time; an
		/// empty list executes nothing.
		/// </summary>
		public void DeleteTriggers(List<int> codes)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraTriggerDeleteCmd.Connection = con;
				foreach (int code in codes)
				{
					oraTriggerDeleteCmd.Parameters["CODE"].Value = code;
					oraTriggerDeleteCmd.ExecuteNonQuery();
				}
			}
		}

		public void DeleteTrigger(int code)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraTriggerDeleteCmd.Connection = con;
				oraTriggerDeleteCmd.Parameters["CODE"].Value = code;
				oraTriggerDeleteCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Fills a new dataset's trigger-type table through the adapter bound to the new
		/// connection.
		/// </summary>
		public AcdfuDS.ACDFU_TRIGGER_TYPEDataTable GetTriggerTypes()
		{
			AcdfuDS ds = new AcdfuDS();

			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				using (OracleDataAdapter da = this.TriggerTypeDA(con))
				{
					da.Fill(ds.ACDFU_TRIGGER_TYPE);
				}
			}

			return ds.ACDFU_TRIGGER_TYPE;
		}

		public AcdfuDS.ACDFU_ORDER_STATDataTable GetOrderStatus(int code)
		{
			return this.GetOrderStatus(code, null);
		}

		/// <summary>
		/// Проверка, введено ли значение статуса/вида операции в базу данных
		/// </summary>
		/// <param name="code">Код запроса</param>
		/// <param name="isSystem">Проверяемое значение (статус/вид операции)</param>
		/// <returns>Если значение домена есть в базе данных возвращает true иначе false</returns>
		public bool CheckOrderStatusDomain(int code, bool isSystem)
		{
			// True when the lookup by this code returns at least one row.
			return (this.GetOrderStatus(code, isSystem).Rows.Count > 0);
		}

		public AcdfuDS.ACDFU_ORDER_STATDataTable GetAllOrderStatus(bool isSystem)
		{
			// A null code adds no WHERE clause, so every status row is returned.
			return this.GetOrderStatus(null, isSystem);
		}

		/// <summary>
		/// Получение всех статусов из справочника.
		/// </summary>
		/// <param name="code">Код статуса.</param>
		/// <returns>Таблица со всеми статусами.</returns>
		private AcdfuDS.ACDFU_ORDER_STATDataTable GetOrderStatus(int? code = null, bool? isSystem = null)
		{
			AcdfuDS ds = new AcdfuDS();

			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraOrderStatDA.SelectCommand.Connection = con;
				// Same save, filter and restore pattern as GetTriggers, applied to the
				// order-status adapter.
				string selectSQL = oraOrderStatDA.SelectCommand.CommandText;
				try
				{
					if (code != null)
					{
						oraOrderStatDA.SelectCommand.CommandText += " WHERE CODE = nvl(:CODE, CODE)";
						oraOrderStatDA.SelectCommand.Parameters.Add(new OracleParameter("CODE", code.Value));
					}

					oraOrderStatDA.Fill(ds.ACDFU_ORDER_STAT);
				}
				finally
				{
					oraOrderStatDA.SelectCommand.CommandText = selectSQL;
					oraOrderStatDA.SelectCommand.Parameters.Clear();
				}
			}

			return ds.ACDFU_ORDER_STAT;
		}

		public void UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATDataTable dt)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraOrderStatDA.DeleteCommand.Connection = con;
				oraOrderStatDA.InsertCommand.Connection = con;
				oraOrderStatDA.UpdateCommand.Connection = con;

				if (dt.GetChanges() != null)
				{
					this.oraOrderStatDA.Update(dt);
				}
			}
		}

		public Int32 UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATRow dr)
		{
			int iRes = 0;
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraOrderStatDA.DeleteCommand.Connection = con;
				oraOrderStatDA.InsertCommand.Connection = con;
				oraOrderStatDA.UpdateCommand.Connection = con;

				try
				{
					// Read before Update for the same reason as in UpdateTrigger: after Update,
					// the RowState no longer shows that the row was modified.
					bool isModified = dr.RowState == DataRowState.Modified;
					this.oraOrderStatDA.Update(new DataRow[] { dr });
					OracleParameter op = oraOrderStatDA.InsertCommand.Parameters["CODE"];
					if (op == null || isModified)
					{
						op = oraOrderStatDA.UpdateCommand.Parameters["CODE"];
					}

					Int32.TryParse(op.Value.ToString(), out iRes);
				}
				catch { }
			}

			return iRes;
		}

		/// <summary>
		/// Executes one DELETE per code; nothing runs for an empty list.
		/// </summary>
		public void DeleteOrderStatus(List<int> codes)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraOrderStatDeleteCmd.Connection = con;
				foreach (int code in codes)
				{
					oraOrderStatDeleteCmd.Parameters["CODE"].Value = code;
					oraOrderStatDeleteCmd.ExecuteNonQuery();
				}
			}
		}

		public void DeleteOrderStatus(int code)
		{
			using (OracleConnection con = DBConnect.NewConnect(null))
			{
				oraOrderStatDeleteCmd.Connection = con;
				oraOrderStatDeleteCmd.Parameters["CODE"].Value = code;
				oraOrderStatDeleteCmd.ExecuteNonQuery();
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Disposes the trigger-type adapter and clears the field, then calls the base Dispose,
		/// which ends in Dispose(true).
		/// </summary>
		void IDisposable.Dispose()
		{
			if (this.triggerTypeDA != null)
			{
				this.triggerTypeDA.Dispose();
			}

			this.triggerTypeDA = null;

			base.Dispose();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Releases designer-held components only on explicit disposal, then lets the base class
		/// release the control.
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
		/// Добавление параметра, связанного с одноимённым полем строки.
		/// </summary>
		private static void AddParameter(OracleCommand cmd, string name, OracleDbType dbType, int size, ParameterDirection direction)
		{
			// SourceColumn is set to name, so during Update the adapter takes each value from the
			// column of the same name in the row's Current version.
			cmd.Parameters.Add(new OracleParameter(name, dbType, size, direction, false, 0, 0, name, DataRowVersion.Current, null));
		}

		/// <summary>
		/// Добавление параметров условия срабатывания для вставки или обновления.
		/// </summary>
		private static void AddTriggerParameters(OracleCommand cmd, ParameterDirection codeDirection)
		{
			AddParameter(cmd, "NAME", StringDbType, 50, ParameterDirection.Input);
			AddParameter(cmd, "DESCRIPTION", StringDbType, 250, ParameterDirection.Input);
			foreach (string column in triggerIntegerColumns)
			{
				AddParameter(cmd, column, IntegerDbType, 0, ParameterDirection.Input);
			}

			// CODE is Output for insert, where it receives the generated key, and Input for
			// update, where it identifies the row.
			AddParameter(cmd, "CODE", IntegerDbType, 0, codeDirection);
		}

		/// <summary>
		/// Must run before any data method, since every method relies on the adapters and commands
		/// built here. Trigger insert, select and update SQL is loaded from resources, while
		/// order-status SQL is written inline; its insert returns CODE into the output parameter.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AcdfuDataMgr));
			this.oraTriggerDA = new OracleDataAdapter();
			this.oraTriggerDeleteCmd = new OracleCommand();
			this.oraTriggerInsertCmd = new OracleCommand();
			this.oraTriggerSelectCmd = new OracleCommand();
			this.oraTriggerUpdateCmd = new OracleCommand();
			this.oraOrderStatDA = new OracleDataAdapter();
			this.oraOrderStatDeleteCmd = new OracleCommand();
			this.oraOrderStatInsertCmd = new OracleCommand();
			this.oraOrderStatSelectCmd = new OracleCommand();
			this.oraOrderStatUpdateCmd = new OracleCommand();
			this.SuspendLayout();
			// 
			// oraTriggerDA
			// 
			this.oraTriggerDA.DeleteCommand = this.oraTriggerDeleteCmd;
			this.oraTriggerDA.InsertCommand = this.oraTriggerInsertCmd;
			this.oraTriggerDA.SelectCommand = this.oraTriggerSelectCmd;
			this.oraTriggerDA.UpdateCommand = this.oraTriggerUpdateCmd;
			// 
			// oraTriggerDeleteCmd
			// 
			this.oraTriggerDeleteCmd.CommandText = "DELETE FROM ACDFU_NOTIFICATION_TRIGGER WHERE CODE = :CODE ";
			this.oraTriggerDeleteCmd.Name = "oraTriggerDeleteCmd";
			AddParameter(this.oraTriggerDeleteCmd, "CODE", IntegerDbType, 0, ParameterDirection.Input);
			this.oraTriggerDeleteCmd.PassParametersByName = true;
			this.oraTriggerDeleteCmd.TableValuedResultType = null;
			// 
			// oraTriggerInsertCmd
			// 
			this.oraTriggerInsertCmd.CommandText = resources.GetString("oraTriggerInsertCmd.CommandText");
			this.oraTriggerInsertCmd.Name = "oraTriggerInsertCmd";
			AddTriggerParameters(this.oraTriggerInsertCmd, ParameterDirection.Output);
			this.oraTriggerInsertCmd.PassParametersByName = true;
			this.oraTriggerInsertCmd.TableValuedResultType = null;
			// 
			// oraTriggerSelectCmd
			// 
			this.oraTriggerSelectCmd.CommandText = resources.GetString("oraTriggerSelectCmd.CommandText");
			this.oraTriggerSelectCmd.Name = "oraTriggerSelectCmd";
			this.oraTriggerSelectCmd.PassParametersByName = true;
			this.oraTriggerSelectCmd.TableValuedResultType = null;
			// 
			// oraTriggerUpdateCmd
			// 
			this.oraTriggerUpdateCmd.CommandText = resources.GetString("oraTriggerUpdateCmd.CommandText");
			this.oraTriggerUpdateCmd.Name = "oraTriggerUpdateCmd";
			AddTriggerParameters(this.oraTriggerUpdateCmd, ParameterDirection.Input);
			this.oraTriggerUpdateCmd.PassParametersByName = true;
			this.oraTriggerUpdateCmd.TableValuedResultType = null;
			// 
			// oraOrderStatDA
			// 
			this.oraOrderStatDA.DeleteCommand = this.oraOrderStatDeleteCmd;
			this.oraOrderStatDA.InsertCommand = this.oraOrderStatInsertCmd;
			this.oraOrderStatDA.SelectCommand = this.oraOrderStatSelectCmd;
			this.oraOrderStatDA.UpdateCommand = this.oraOrderStatUpdateCmd;
			// 
			// oraOrderStatDeleteCmd
			// 
			this.oraOrderStatDeleteCmd.CommandText = "DELETE FROM ACDFU_ORDER_STAT WHERE CODE = :CODE";
			this.oraOrderStatDeleteCmd.Name = "oraOrderStatDeleteCmd";
			AddParameter(this.oraOrderStatDeleteCmd, "CODE", IntegerDbType, 0, ParameterDirection.Input);
			this.oraOrderStatDeleteCmd.PassParametersByName = true;
			this.oraOrderStatDeleteCmd.TableValuedResultType = null;
			// 
			// oraOrderStatInsertCmd
			// 
			this.oraOrderStatInsertCmd.CommandText = "INSERT INTO ACDFU_ORDER_STAT (NUM, NAME) VALUES(:NUM, :NAME)  RETURNING CODE INTO :CODE";
			this.oraOrderStatInsertCmd.Name = "oraOrderStatInsertCmd";
			AddParameter(this.oraOrderStatInsertCmd, "NUM", IntegerDbType, 0, ParameterDirection.Input);
			AddParameter(this.oraOrderStatInsertCmd, "NAME", StringDbType, 50, ParameterDirection.Input);
			AddParameter(this.oraOrderStatInsertCmd, "CODE", IntegerDbType, 0, ParameterDirection.Output);
			this.oraOrderStatInsertCmd.PassParametersByName = true;
			this.oraOrderStatInsertCmd.TableValuedResultType = null;
			// 
			// oraOrderStatSelectCmd
			// 
			this.oraOrderStatSelectCmd.CommandText = "SELECT CODE, NUM, NAME FROM ACDFU_ORDER_STAT";
			this.oraOrderStatSelectCmd.Name = "oraOrderStatSelectCmd";
			this.oraOrderStatSelectCmd.PassParametersByName = true;
			this.oraOrderStatSelectCmd.TableValuedResultType = null;
			// 
			// oraOrderStatUpdateCmd
			// 
			this.oraOrderStatUpdateCmd.CommandText = "UPDATE ACDFU_ORDER_STAT SET NUM = :NUM, NAME = :NAME WHERE CODE = :CODE";
			this.oraOrderStatUpdateCmd.Name = "oraOrderStatUpdateCmd";
			AddParameter(this.oraOrderStatUpdateCmd, "NUM", IntegerDbType, 0, ParameterDirection.Input);
			AddParameter(this.oraOrderStatUpdateCmd, "NAME", StringDbType, 50, ParameterDirection.Input);
			AddParameter(this.oraOrderStatUpdateCmd, "CODE", IntegerDbType, 0, ParameterDirection.Input);
			this.oraOrderStatUpdateCmd.PassParametersByName = true;
			this.oraOrderStatUpdateCmd.TableValuedResultType = null;
			// 
			// AcdfuDataMgr
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "AcdfuDataMgr";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
