using System;

namespace ZvitInterface
{
	public static class DataFolders
	{
		/// <summary>
		/// The program's data folder (its CONFIG, TEMP and db subfolders): the folder the program runs from.
		/// </summary>
		public static string AppData
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}
	}
}
