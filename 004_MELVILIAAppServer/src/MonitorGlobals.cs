using System;
using MELVILIA.Config;
using ZvitServerMonitorIntf;

namespace MELVILIA.AppServer
{
	/// <summary>
	/// The server's global settings that the monitor reads, published as MonitorGlobals.
	/// </summary>
	public class MonitorGlobals : MarshalByRefObject, IGlobals
	{
		public bool Is1C
		{
			get { return ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(AppDomain.CurrentDomain.BaseDirectory), "INTEROPMODE") == "1C"; }
		}
	}
}
