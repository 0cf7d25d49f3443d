using System;

namespace ZvitInterface
{
	[Serializable]
	public class FileNamesSrv
	{
		public int FormCode;
		public int UITableIndex;
		public string clientFileName;
		public string serverFileName;
	}
}
