using System.IO;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// A folder of keys or certificates whose files the program looks through by pattern.
	/// </summary>
	public class ZvitDirInfo
	{
		private readonly DirectoryInfo _Dir;

		public ZvitDirInfo(string path)
		{
			_Dir = new DirectoryInfo(path);
		}

		public DirectoryInfo BaseDirectoryInfo
		{
			get { return _Dir; }
		}

		public FileInfo[] GetFiles()
		{
			return _Dir.GetFiles();
		}

		public FileInfo[] GetFiles(string searchPattern)
		{
			return _Dir.GetFiles(searchPattern);
		}

		public FileInfo[] GetFiles(string searchPattern, SearchOption searchOption)
		{
			return _Dir.GetFiles(searchPattern, searchOption);
		}
	}
}
