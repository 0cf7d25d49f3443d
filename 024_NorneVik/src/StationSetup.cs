using System;
using System.Collections.Generic;

namespace NorneVik
{
	/// <summary>
	/// Marked serializable so instances can be passed by value between the station and the update
	/// server; a type without this attribute cannot cross that boundary.
	/// </summary>
	[Serializable]
	public class SetupFileInfo
	{
		public string Name;
		public string Path;
		public Byte[] Hash;
		public UInt32 crc32;
	}
	[Serializable]
	public class SetupFileList : List<SetupFileInfo>
	{
	}
	[Serializable]
	public class APMonitorFile
	{
		public String FileName;
		/// <summary>
		/// An int holds sizes only up to about 2 GB.
		/// </summary>
		public int FileSize;
		public String BaseDirRelPath;
		public DateTime FileChangeTime;
	}
	public interface IStationSetup
	{
		SetupFileList GetSetupFiles();
		SetupFileList GetSetupFilesNew();
		SetupFileList GetStationFiles();
		SetupFileList GetStationFilesNew();
		/// <summary>
		/// Получение списка файлов
		/// </summary>
		List<APMonitorFile> GetAPMonitorFiles(List<string> fileNames);
		/// <summary>
		/// Unlike TryGetFile, no null-on-missing rule is stated here, so callers should not rely on
		/// null for an absent file.
		/// </summary>
		Byte[] GetFile(string name, string path);
		bool Is1C { get; }
		bool InCalvora { get; }

		/// <summary>
		/// Получить файл из папки Files. Если файл отсутствует - не бросать исключение, а вернуть null
		/// </summary>
        Byte[] TryGetFile(string name, string path);
    }
}
