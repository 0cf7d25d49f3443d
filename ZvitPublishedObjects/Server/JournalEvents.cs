using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using MELVILIA.Config;
using ZvitInterface;
using ZvitServerData;
using ZvData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's journal of events, published for IJournalEvents: the automatic handler that runs an organisation's
	/// processing, as the server's automatic processing (IAPServiceControl) keeps it: who started it last, from which
	/// machine and when, for an organisation whose jobs run now; and the journal's records (LOGSEVENT through the data
	/// layers' IJournalEventsData): an event written, an organisation's records read by user, kind and period, a card's
	/// records deleted; the events written (those the settings do not switch off, LOGSOFF), the days the records are kept
	/// (LOGDAYS), the records the journal's view shows and its export to Excel, a user's records cleared, and whether the database is an embedded Firebird
	/// one. The other
	/// members throw NotImplementedException.
	/// </summary>
	public class JournalEvents : MarshalByRefObject, IJournalEvents
	{
		private static IJournalEventsData Data
		{
			get { return DataFactory.GetZInterface<IJournalEventsData>(); }
		}

		/// <summary>
		/// Whether the server works on an embedded Firebird database: global.xml's Firebird connection names no server
		/// (DataSource) or no database (the local file), as the Firebird data layer's DBConnect then opens it embedded.
		/// </summary>
		public bool CheckIsEmbeddedDBConnection()
		{
			if (DataFactory.ConnDataType != "FB")
				return false;
			var builder = new FbConnectionStringBuilder(ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(), "ConnectionString"));
			return builder.ServerType == FbServerType.Embedded || string.IsNullOrEmpty(builder.DataSource) || string.IsNullOrEmpty(builder.Database);
		}

		/// <summary>Deletes the records of the user p1 (IUSER's RCD); 0, as APMonitor's Очистити журнал empties its whole
		/// journal, deletes every user's.</summary>
		public void ClearUserEvents(int p1)
		{
			if (p1 == 0)
				DB.ExecuteNC("DELETE FROM LOGSEVENT");
			else
				DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE IDUSER = @usr", "usr", p1);
		}

		public void CurrentEvent(ZvitInterface.LogEnum jitmDefaultsEdit, string eventText, long userID, string machineName, object currentFirm, long? fCardCode = null)
		{
			if (IsOff(jitmDefaultsEdit))
				return;
			Data.SaveEvent(Convert.ToInt64(currentFirm), userID, (int)jitmDefaultsEdit, DateTime.Now, eventText, null, fCardCode, null, 0, machineName);
		}

		public void DeleteEventsByCode(long cc)
		{
			Data.DeleteEventsByCode(cc);
		}

		/// <summary>Deletes the records older than the days the settings keep them (none while no days are set).</summary>
		public void DeleteOldEvent(bool p1)
		{
			int days = GetDaysSaveJournal();
			if (days > 0)
				DB.ExecuteNC("DELETE FROM LOGSEVENT WHERE DATETIME < @since", "since", DateTime.Today.AddDays(-days));
		}

		public ZvitInterface.AutoHandlerParams GetAutoHandlerParams(long idOrg)
		{
			IAPServiceControl control = MELVILIAEnvironment.GetObject<IAPServiceControl>();
			if (control == null)
				return null;
			AutoProcStartParamsList running = control.GetAllRunnedTasksConfiguration(null);
			OperationInitiator initiator = control.GetOperationInitiator();
			if (running == null || initiator == null || !running.Exists(prm => prm.IdOrg == idOrg))
				return null;
			return new AutoHandlerParams
			{
				IdUser = initiator.UserId,
				MachineName = initiator.MachineName,
				MachineIP = initiator.IP,
				CreationTime = initiator.OperTime,
				NextCheck = initiator.NextStart ?? DateTime.MinValue
			};
		}

		/// <summary>How many days the journal keeps its records, as the settings set it (0 while none is set).</summary>
		public int GetDaysSaveJournal()
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(DAYS) FROM LOGDAYS"));
		}

		/// <summary>
		/// The events the journal knows (code, name as GetLogInfo gives them) with their mark "logon" of being written: 1,
		/// or none for an event the settings switched off (LOGSOFF); its group (GetLogsGroup) and order.
		/// </summary>
		public object GetListLogOn()
		{
			var events = new DataTable("LOGS");
			events.Columns.Add("code", typeof(string));
			events.Columns.Add("name", typeof(string));
			events.Columns.Add("logon", typeof(int));
			events.Columns.Add("LOGGROUPCODE", typeof(int));
			events.Columns.Add("ORDERING", typeof(int));
			List<string> on = GetCurrentCodeOnLog();
			foreach (ZvitData.JournalEventsDS.LogsRow log in GetLogInfo())
				events.Rows.Add(log["LOGNUM"], log["NAME"], on.Contains(log["LOGNUM"].ToString()) ? (object)1 : DBNull.Value, 0, events.Rows.Count);
			events.AcceptChanges();
			return events;
		}

		/// <summary>
		/// The events the journal knows, one row each: LOGNUM the event's name (LogEnum), NAME its text. No table holds
		/// their texts, so the text is the name.
		/// </summary>
		public ZvitData.JournalEventsDS.LogsDataTable GetLogInfo()
		{
			var logs = new ZvitData.JournalEventsDS.LogsDataTable();
			foreach (string name in Enum.GetNames(typeof(LogEnum)))
				logs.AddLogsRow(name, name);
			logs.AcceptChanges();
			return logs;
		}

		/// <summary>The journal's view (UCAdmJuornalLogs): the records the criteria ask, as GetUserJournalLogsExt gives them; the
		/// journal holds one table of records (LOGSEVENT), and no file tells a system event apart from a user's.</summary>
		public object GetMergedJournalLogs(object lcr)
		{
			return GetUserJournalLogsExt(lcr);
		}

		/// <summary>The records the criteria (LogLoadCriteria) ask, EVENTNAME the event's name (as GetLogInfo names it).</summary>
		public ZvitData.JournalEventsDS.JournalLogsExtDataTable GetUserJournalLogsExt(object p1)
		{
			ZvitData.JournalEventsDS.JournalLogsExtDataTable table = Data.GetUserJournalLogsExt((LogLoadCriteria)p1);
			table.Columns.Add("EVENTNAME", typeof(string));
			foreach (System.Data.DataRow row in table.Rows)
				row["EVENTNAME"] = ((LogEnum)Convert.ToInt32(row["EVENTNUM"])).ToString();
			table.AcceptChanges();
			return table;
		}

		public void SaveUserEvent(object currentFirm, object userID, ZvitInterface.LogEnum autoSend, System.DateTime now, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName = default)
		{
			if (IsOff(autoSend))
				return;
			Data.SaveEvent(Convert.ToInt64(currentFirm), Convert.ToInt64(userID), (int)autoSend, now, text, errMsg, cardCode, idAppendix, docsSent, machineName);
		}

		public void SetDaysSaveJournal(int p1)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM LOGDAYS");
				DB.Execute(con, "INSERT INTO LOGDAYS (DAYS) VALUES (@days)", "days", p1);
			}
		}

		/// <summary>The events to write: every other event the journal knows is switched off (LOGSOFF).</summary>
		public void SetLogsOn(System.Collections.Generic.List<string> currentEventsOnLog)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM LOGSOFF");
				foreach (string name in Enum.GetNames(typeof(LogEnum)))
					if (!currentEventsOnLog.Contains(name))
						DB.Execute(con, "INSERT INTO LOGSOFF (LOGNUM) VALUES (@name)", "name", name);
			}
		}

		private static bool IsOff(LogEnum log)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM LOGSOFF WHERE LOGNUM = @name", "name", log.ToString())) > 0;
		}

		/// <summary>The groups of events the settings show (CODE, NAME; GetListLogOn's LOGGROUPCODE): no file groups them, so one.</summary>
		public System.Data.DataTable GetLogsGroup()
		{
			var groups = new DataTable("LOGSGROUP");
			groups.Columns.Add("CODE", typeof(int));
			groups.Columns.Add("NAME", typeof(string));
			groups.Rows.Add(0, "Події");
			return groups;
		}

		/// <summary>The names of the events the journal writes: those the settings did not switch off.</summary>
		public System.Collections.Generic.List<string> GetCurrentCodeOnLog()
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT LOGNUM FROM LOGSOFF");
			var off = new HashSet<string>();
			foreach (DataRow row in rows.Rows)
				off.Add(row[0].ToString());
			return new List<string>(Array.FindAll(Enum.GetNames(typeof(LogEnum)), name => !off.Contains(name)));
		}

		public int GetMergedLogsCount()
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM LOGSEVENT"));
		}

		private static string exportFileName;

		/// <summary>The file the journal's export is saved to, for the GetLogsExportedXLS that follows: its extension (.xls or
		/// .xlsx) gives the workbook's format.</summary>
		public void GetFileName(string fileName)
		{
			exportFileName = fileName;
		}

		/// <summary>
		/// The whole journal (Експорт в Excel of all its records) as a workbook of GetFileName's format: the columns' captions in
		/// their order, then each record (a column LOGSEVENT lacks stays empty) in the order the view sorts by, a sheet for each
		/// 65535 records (.xls) or 1048575 (.xlsx); kept as a temporary file that the client reads and deletes through
		/// IProgress: its id.
		/// </summary>
		public Guid GetLogsExportedXLS(LogsSeekParamsShort seekParams, System.Collections.Generic.List<JrnlColumnHeader> colHeaders, Guid progressId)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT CODE AS NUM, IDORG, IDUSER, EVENTNUM, DATETIME, TEXT, EREASON, CARDCODE, IDAPPENDIX, DOCSSENT, MACHINENAME FROM LOGSEVENT");
			var view = new DataView(rows) { Sort = "NUM DESC" };
			if (seekParams.ColumnsSorting != null && seekParams.ColumnsSorting.Count > 0)
				view.Sort = string.Join(", ", seekParams.ColumnsSorting.Where(c => rows.Columns.Contains(c.Key))
					.Select(c => c.Key + (c.Value == SrvSortOrder.Desc || c.Value == SrvSortOrder.Descending ? " DESC" : string.Empty)));
			bool xlsx = string.Equals(System.IO.Path.GetExtension(exportFileName), ".xlsx", StringComparison.OrdinalIgnoreCase);
			NPOI.SS.UserModel.IWorkbook book = xlsx ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
			int perSheet = xlsx ? 1048575 : 65535;
			NPOI.SS.UserModel.ISheet sheet = null;
			for (int r = 0; r < view.Count || sheet == null; r++)
			{
				if (r % perSheet == 0)
				{
					sheet = book.CreateSheet("Журнал " + (r / perSheet + 1));
					NPOI.SS.UserModel.IRow top = sheet.CreateRow(0);
					for (int i = 0; i < colHeaders.Count; i++)
						top.CreateCell(i).SetCellValue(colHeaders[i].Caption);
				}
				if (r == view.Count)
					break;
				NPOI.SS.UserModel.IRow line = sheet.CreateRow(r % perSheet + 1);
				for (int i = 0; i < colHeaders.Count; i++)
				{
					object value = rows.Columns.Contains(colHeaders[i].FieldName) ? view[r][colHeaders[i].FieldName] : DBNull.Value;
					if (value == DBNull.Value)
						continue;
					if (value is string || value is DateTime)
						line.CreateCell(i).SetCellValue(value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy HH:mm:ss") : (string)value);
					else
						line.CreateCell(i).SetCellValue(Convert.ToDouble(value));
				}
			}
			Guid id = Guid.NewGuid();
			using (var file = new System.IO.FileStream(System.IO.Path.Combine(System.IO.Path.GetTempPath(), id.ToString()), System.IO.FileMode.Create))
				book.Write(file);
			return id;
		}
	}
}
