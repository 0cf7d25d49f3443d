using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using MELVILIA.Common;
using MELVILIA.Config;
using NorneVik;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The application server's side of the station's start, published as StationSetup: lists the
	/// files that a station (or a setup) keeps in line with the server, as config\STATIONFILES.XML
	/// names them (&lt;STATION&gt; and &lt;SETUP&gt;, each with &lt;FILE NAME="..." PATH="..."/&gt;,
	/// PATH relative to the server's folder), and hands them out. The older lists carry an MD5 hash
	/// of each file, the newer ones its CRC-32.
	/// </summary>
	public class StationSetup : MarshalByRefObject, IStationSetup
	{
		public const string StationFilesXml = "STATIONFILES.XML";
		public const string FilesFolder = "Files";

		private readonly string _ServerDir;

		public StationSetup()
			: this(AppDomain.CurrentDomain.BaseDirectory)
		{
		}

		public StationSetup(string serverDir)
		{
			_ServerDir = serverDir;
		}

		public SetupFileList GetSetupFiles()
		{
			return GetList("SETUP", false);
		}

		public SetupFileList GetSetupFilesNew()
		{
			return GetList("SETUP", true);
		}

		public SetupFileList GetStationFiles()
		{
			return GetList("STATION", false);
		}

		public SetupFileList GetStationFilesNew()
		{
			return GetList("STATION", true);
		}

		/// <summary>
		/// The size, change time and folder (relative to the server's) of each named file found
		/// below the server's folder; a name that is found nowhere is left out.
		/// </summary>
		public List<APMonitorFile> GetAPMonitorFiles(List<string> fileNames)
		{
			var result = new List<APMonitorFile>();
			foreach (string name in fileNames)
			{
				string[] found = Directory.GetFiles(_ServerDir, name, SearchOption.AllDirectories);
				if (found.Length == 0)
					continue;
				var info = new FileInfo(found[0]);
				result.Add(new APMonitorFile
				{
					FileName = info.Name,
					FileSize = (int)info.Length,
					BaseDirRelPath = RelativeDir(info.DirectoryName),
					FileChangeTime = info.LastWriteTime
				});
			}
			return result;
		}

		public byte[] GetFile(string name, string path)
		{
			return File.ReadAllBytes(Path.Combine(_ServerDir, path ?? string.Empty, name));
		}

		public bool Is1C
		{
			get { return ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(_ServerDir), "INTEROPMODE") == "1C"; }
		}

		/// <summary>
		/// False: this server is not part of the other product's document flow.
		/// </summary>
		public bool InCalvora
		{
			get { return false; }
		}

		public byte[] TryGetFile(string name, string path)
		{
			string file = Path.Combine(_ServerDir, FilesFolder, path ?? string.Empty, name);
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		private SetupFileList GetList(string section, bool withCrc)
		{
			var list = new SetupFileList();
			XmlDocument doc = ZvitConfig.GetConfig(_ServerDir, Path.Combine("config", StationFilesXml));
			if (doc == null)
				throw new FileNotFoundException("The list of station files is missing", Path.Combine(_ServerDir, "config", StationFilesXml));

			foreach (XmlElement node in doc.SelectNodes("//" + section + "/FILE"))
			{
				var file = new SetupFileInfo { Name = node.GetAttribute("NAME"), Path = node.GetAttribute("PATH") };
				byte[] data = GetFile(file.Name, file.Path);
				if (withCrc)
					file.crc32 = new Crc32().ComputeChecksum(data);
				else
					using (var md5 = MD5.Create())
						file.Hash = md5.ComputeHash(data);
				list.Add(file);
			}
			return list;
		}

		private string RelativeDir(string dir)
		{
			string root = Path.GetFullPath(_ServerDir).TrimEnd(Path.DirectorySeparatorChar);
			string full = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar);
			return full.Length > root.Length ? full.Substring(root.Length + 1) : string.Empty;
		}
	}
}
