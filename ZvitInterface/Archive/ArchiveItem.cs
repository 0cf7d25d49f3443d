using System;

namespace ZvitInterface.Archive
{
	/// <summary>
	/// One archive that an archiving run has made or extended: its name, its period, and the error it met if any.
	/// </summary>
	[Serializable]
	public class ArchiveItem
	{
		public string IdArchive;
		public DateTime Date_Beg;
		public DateTime Date_End;
		public bool Added;
		public string Error;
	}
}
