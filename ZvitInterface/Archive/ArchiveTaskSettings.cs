using System;
using System.Collections.Generic;

namespace ZvitInterface.Archive
{
	/// <summary>
	/// The settings of the planner's archive task: the folder of the archives and how many of them are kept.
	/// Like the backup's organisation list, it is a collection (of the organisations' codes), so that the planner
	/// counts what a task holds.
	/// </summary>
	[Serializable]
	public class ArchiveTaskSettings : List<long>
	{
		public int ArchiveCount;
		public string ArchivePath;
	}
}
