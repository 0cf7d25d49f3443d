using System;
using System.IO;

namespace MELVILIA.Config
{
	/// <summary>
	/// The programs' folder for temporary files, below the system's temporary folder.
	/// </summary>
	public static class ZTemp
	{
		public static string TempDirectory
		{
			get
			{
				string dir = Path.Combine(Path.GetTempPath(), "MELVILIA");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}

		/// <summary>
		/// Deletes what the folder holds; a file still in use stays.
		/// </summary>
		public static void CleanTempDirectory()
		{
			string dir = TempDirectory;
			foreach (string file in Directory.GetFiles(dir))
			{
				try { File.Delete(file); }
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
			}
			foreach (string sub in Directory.GetDirectories(dir))
			{
				try { Directory.Delete(sub, true); }
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
			}
		}
	}
}
