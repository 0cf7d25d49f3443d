using System;
using MELVILIA.Config;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's database, published for IStartupConnect: the one that config/global.xml names (this build's server
	/// serves a single database, so it is never multi-database and is connected from the start); a connection chosen
	/// by a client becomes the data layers' (DataFactory.StartupConnect).
	/// </summary>
	public class StartupConnect : MarshalByRefObject, IStartupConnect
	{
		public bool AvoidReadConnections { get; set; }
		public bool Connected { get; set; } = true;
		public bool IsMultiDB { get; set; }

		public bool isGlobalFB
		{
			get { return string.Equals(CurrentConnect.ConnectionType, "FB", StringComparison.OrdinalIgnoreCase); }
			set { }
		}

		public ConnectionInfo CurrentConnect
		{
			get
			{
				var doc = ZvitConfig.GetGblConfig();
				return new ConnectionInfo
				{
					ConnectionType = ZvitConfig.GetGblValue(doc, "ConnectionType")?.ToUpper(),
					ConnectionString = ZvitConfig.GetGblValue(doc, "ConnectionString")
				};
			}
		}

		public void Connect(object selected)
		{
			ConnectionInfo ci = selected as ConnectionInfo;
			if (ci != null)
				DataFactory.StartupConnect(ci);
			Connected = true;
		}
	}
}
