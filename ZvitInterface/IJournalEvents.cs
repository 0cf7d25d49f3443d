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
		void SaveUserEvent(object currentFirm, object userID, ZvitInterface.LogEnum autoSend, System.DateTime now, string text, string errMsg, int cardCode, int idAppendix, int docsSent, string machineName = default);
		void SetDaysSaveJournal(int p1);
		void SetLogsOn(System.Collections.Generic.List<string> currentEventsOnLog);
		System.Data.DataTable GetLogsGroup();
		System.Collections.Generic.List<string> GetCurrentCodeOnLog();
	}
}
