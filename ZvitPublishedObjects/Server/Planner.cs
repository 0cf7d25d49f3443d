using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using MELVILIA.Config;
using ZvitData;
using ZvitInterface.planner;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The planner's service, published for IPlanner (the task form FmWork and its task editors): the kinds of tasks, the
	/// folder and the count of the kept backups (the items BackupPath and BackupCount of the server's config/global.xml,
	/// where the server keeps its settings), the checks made on the server before a task is saved.
	/// </summary>
	public class Planner : MarshalByRefObject, IPlanner
	{
		private static string Dir
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>The kinds of tasks the task form offers, the first one chosen for a new task.</summary>
		public Dictionary<TaskType, string> GetPlannerTaskNames()
		{
			return new Dictionary<TaskType, string>
			{
				{ TaskType.RST, "Перезапуск служби сервера" },
				{ TaskType.OL, "Оновлення програми" },
				{ TaskType.BACK, "Резервне копіювання підприємств" },
				{ TaskType.BACK_FULL, "Повне резервне копіювання бази" },
				{ TaskType.ARH, "Архівування первинних документів" },
				{ TaskType.PartnersSynchronize, "Оновлення контрагентів з ЄДК" }
			};
		}

		/// <summary>The kept backups' folder and how many of them stay (0: all).</summary>
		public void GetBackupSett(out string backupPath, out int backupCount)
		{
			System.Xml.XmlDocument config = ZvitConfig.GetGblConfig(Dir);
			backupPath = ZvitConfig.GetGblValue(config, "BackupPath");
			int.TryParse(ZvitConfig.GetGblValue(config, "BackupCount"), out backupCount);
		}

		public void SetBackupPath(string backupPath)
		{
			SaveConfigParam("BackupPath", backupPath);
		}

		/// <summary>How many backups stay; not enabled: all of them (0).</summary>
		public void SetBackupCount(int p1, bool enabled)
		{
			SaveConfigParam("BackupCount", (enabled ? p1 : 0).ToString());
		}

		/// <summary>A setting of the server (the item of that name in config/global.xml).</summary>
		public void SaveConfigParam(string p1, string selectedPath)
		{
			ZvitConfig.SetGblValue(Dir, p1, selectedPath);
		}

		/// <summary>True when the server can write a file into the folder.</summary>
		public bool CheckPathAccess(string sPath)
		{
			return new Backup().CheckPathAccess(sPath);
		}

		/// <summary>The account the server runs under may stop and start its service: an administrator of the machine
		/// (under Mono: root).</summary>
		public bool CheckService()
		{
			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
				return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
		}

		/// <summary>The connection to the update server through the user's proxy: no file names the update server.</summary>
		public bool CheckProxy(object userID) { throw new NotImplementedException(); }

		/// <summary>The organisations in which the user holds a role (the partners' synchronisation of a user who is not
		/// an administrator).</summary>
		public OrgDS GetOrgTable(long userID)
		{
			return new Org().GetOrgListForLoginNewModule(userID);
		}
	}
}
