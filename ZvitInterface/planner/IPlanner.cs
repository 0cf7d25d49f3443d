/*
 * The planner's operations: checks of a path, a proxy and the service, the backup folder and
 * count, and the user's organisations.
 */
using System;

namespace ZvitInterface.planner
{
	public interface IPlanner
	{
		bool CheckPathAccess(string sPath);
		bool CheckProxy(object userID);
		bool CheckService();
		void GetBackupSett(out string backupPath, out int backupCount);
		ZvitData.OrgDS GetOrgTable(long userID);
		void SaveConfigParam(string p1, string selectedPath);
		void SetBackupCount(int p1, bool enabled);
		void SetBackupPath(string backupPath);
		/// <summary>
		/// Maps task kinds to names, keyed by TaskType.
		/// </summary>
		System.Collections.Generic.Dictionary<TaskType, string> GetPlannerTaskNames();
	}
}
