using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using MELVILIA.Config;
using ZvitServerMonitorIntf;

namespace MELVILIA.AppServer
{
	/// <summary>
	/// What the server monitor asks of the server, published as ServerMonitor: the update packages
	/// waiting in the server's folder Update (each folder there with an UPDATE.CONFIG.XML whose
	/// DSTVERSION lies above the server's VERSION).
	/// </summary>
	public class ServerMonitor : MarshalByRefObject, IServerMonitor
	{
		private const string UPDATE_FOLDER = "Update";
		private const string UPD_CONFIG_XML = "UPDATE.CONFIG.XML";

		public bool HasNewPatchesDirect(long userID, bool is1C, out string hotFixPath)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			hotFixPath = Path.Combine(dir, UPDATE_FOLDER);
			if (!Directory.Exists(hotFixPath))
				return false;
			Version current = ParseVersion(ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(dir), "VERSION"));
			List<string> dirs = new List<string>(Directory.GetDirectories(hotFixPath)) { hotFixPath };
			foreach (string patchDir in dirs)
			{
				string configFile = Path.Combine(patchDir, UPD_CONFIG_XML);
				if (!File.Exists(configFile))
					continue;
				XmlDocument doc = new XmlDocument();
				doc.Load(configFile);
				XmlNode dst = doc.SelectSingleNode("//config//DSTVERSION");
				if (dst != null && ParseVersion(dst.InnerText) > current)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The server keeps no sessions of the stations yet, so there is no station whose work it can end.
		/// </summary>
		public void ShutDownAllUser(bool force, List<Guid> resourceList)
		{
			throw new NotSupportedException("The server keeps no station sessions to end.");
		}

		private static Version ParseVersion(string text)
		{
			Version version;
			return Version.TryParse(text, out version) ? version : new Version(0, 0);
		}
	}
}
