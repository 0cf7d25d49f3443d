/*
 * Client and server file names, together with a form code and a table index.
 */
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

		public FileNamesSrv()
		{
			// -1 means no table, and both other constructors chain here, so every instance starts
			// with it.
			UITableIndex = -1;
		}

		public FileNamesSrv(string clientFileName) : this(clientFileName, String.Empty)
		{
		}

		public FileNamesSrv(string clientFileName, string serverFileName) : this()
		{
			this.clientFileName = clientFileName;
			this.serverFileName = serverFileName;
		}
	}
}
