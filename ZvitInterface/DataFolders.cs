using System;

namespace ZvitInterface
{
	public static class DataFolders
	{
		/// <summary>
		/// The folder of the program's data: APPDATA of the global settings, else the program's folder.
		/// </summary>
		public static string AppData
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				var node = MELVILIA.Config.ZvitConfig.GetGblConfig(dir)?.SelectSingleNode("//items/APPDATA");
				string value = node == null ? null : node.Attributes?["value"]?.Value ?? node.InnerText;
				return string.IsNullOrEmpty(value) ? dir : value;
			}
		}
	}
}
