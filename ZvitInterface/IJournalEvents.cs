using System;

namespace ZvitInterface
{
	public interface IJournalEvents
	{
		bool CheckIsEmbeddedDBConnection();
		void ClearUserEvents(int p1);
		void CurrentEvent(ZvitInterface.LogEnum jitmDefaultsEdit, string eventText, long userID, string machineName, object currentFirm, long? fCardCode = null);
		void DeleteEventsByCode(long cc);
		void DeleteOldEvent(bool p1);
		/// <summary>The automatic handler that runs the organisation's processing on the server; null when none runs.</summary>
		ZvitInterface.AutoHandlerParams GetAutoHandlerParams(long idOrg);
		int GetDaysSaveJournal();
		object GetListLogOn();
		ZvitData.JournalEventsDS.LogsDataTable GetLogInfo();
		object GetMergedJournalLogs(object lcr);
		ZvitData.JournalEventsDS.JournalLogsExtDataTable GetUserJournalLogsExt(object p1);
		void SaveUserEvent(object currentFirm, object userID, ZvitInterface.LogEnum autoSend, System.DateTime now, string text, string errMsg, long? cardCode, long? idAppendix, int docsSent, string machineName = default);
		void SetDaysSaveJournal(int p1);
		void SetLogsOn(System.Collections.Generic.List<string> currentEventsOnLog);
		System.Data.DataTable GetLogsGroup();
		System.Collections.Generic.List<string> GetCurrentCodeOnLog();
		/// <summary>How many records the merged journal holds (the full export's count).</summary>
		int GetMergedLogsCount();
		/// <summary>The name of the file the next export writes (its extension picks the Excel format).</summary>
		void GetFileName(string fileName);
		/// <summary>Writes the whole journal to an Excel file on the server, as a temporary file (IProgress) whose id it
		/// returns; the progress goes to the progress parameters of the given id.</summary>
		System.Guid GetLogsExportedXLS(LogsSeekParamsShort seekParams, System.Collections.Generic.List<JrnlColumnHeader> colHeaders, System.Guid progressId);
	}
}
