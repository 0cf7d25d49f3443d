using System;
using System.IO;

namespace MELVILIA.Config
{
	/// <summary>
	/// Clears the programs' folder of the log files that are older than a month.
	/// </summary>
	public static class FilesHelper
	{
		private const int KeepDays = 30;

		public static void DeleteOldFiles()
		{
			string dir = MELVILIAEnvironment.GetObject<IAppDiagnostics>().GetAppFolder();
			DateTime limit = DateTime.Now.AddDays(-KeepDays);
			foreach (string file in Directory.GetFiles(dir, "*.log"))
			{
				try
				{
					if (File.GetLastWriteTime(file) < limit)
						File.Delete(file);
				}
				catch (Exception ex)
				{
					Logger.LogException("FilesHelper.DeleteOldFiles", ex);
				}
			}
		}
	}
}
