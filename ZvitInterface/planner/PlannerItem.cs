using System;

namespace ZvitInterface.planner
{
	/// <summary>
	/// A task of the planner: what it does, for whom, when it is due and how often it repeats, with the settings
	/// of its kind (the organisations of a backup, the folder of an archive, ...).
	/// </summary>
	[Serializable]
	public class PlannerItem
	{
		public bool Activate;
		public bool CheckBase;
		public System.DateTime DateWait;
		public bool ForceShutDown;
		public TaskType OperType;
		public Repeat RepeatType;
		public bool RunEzvit;
		public long UserID;
		public WorkState WorkState;
		public long IdOrg;
		public System.Collections.ICollection TaskSettings;

		public PlannerItem(TaskType operType, long userID, WorkState workState, Repeat repeatType, bool activate,
			DateTime dateWait, bool runEzvit, bool checkBase, bool forceShutDown, System.Collections.ICollection taskSettings)
		{
			OperType = operType;
			UserID = userID;
			WorkState = workState;
			RepeatType = repeatType;
			Activate = activate;
			DateWait = dateWait;
			RunEzvit = runEzvit;
			CheckBase = checkBase;
			ForceShutDown = forceShutDown;
			TaskSettings = taskSettings;
		}

		/// <summary>The settings of the task as they were given, handed on when a task is made again of the same kind.</summary>
		public System.Collections.ICollection TaskSettingRaw
		{
			get { return TaskSettings; }
		}
	}
}
