using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class SubSystemSettingsCollection
	{
		public int Count;
		public bool? IsAvailable;
	}
}
