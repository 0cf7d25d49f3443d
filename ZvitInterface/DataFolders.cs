using System;

namespace ZvitInterface
{
	public static class DataFolders
	{
		/// <summary>
		/// The folder of the program's own data (the local database db\zvit.fdb, TEMP, the user's
		/// files): the program's folder, where its config folder lies too.
		/// </summary>
		public static string AppData
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}
	}
}
