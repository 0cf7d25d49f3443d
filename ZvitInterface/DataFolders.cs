using System;
using System.IO;

namespace ZvitInterface
{
	public static class DataFolders
	{
		/// <summary>
		/// The program's own data on this machine (its CONFIG, TEMP and db subfolders), in the user's local
		/// application data, apart from the settings the program ships beside itself.
		/// </summary>
		public static string AppData
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVILIA"); }
		}
	}
}
