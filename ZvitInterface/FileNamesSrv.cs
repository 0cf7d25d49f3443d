using System;

namespace ZvitInterface
{
	[Serializable]
	public class FileNamesSrv
	{
		public int UITableIndex;
		public string serverFileName;
		public string clientFileName;
	}
}
