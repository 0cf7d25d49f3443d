using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Xml;
using MELVILIA.Config;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The settings of the automatic processing service: the ServiceConfigSection of
	/// config\APService.client.config (APService.exe.config beside the program when that is
	/// missing), as ConnectionSetup writes it: its port and address, the application server it
	/// works against, and the sinks of its channel.
	/// </summary>
	public class ServiceConfig
	{
		/// <summary>One sink of the service's channel: Sinks/Sink name="type, assembly".</summary>
		public class SinkProviderCfgElement
		{
			public string Name { get; set; }

			public IServerChannelSinkProvider SinkProvider
			{
				get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(Name) as IServerChannelSinkProvider; }
			}
		}

		private static ServiceConfig _Cfg;

		public static ServiceConfig Cfg
		{
			get { return _Cfg ?? (_Cfg = Load()); }
		}

		public int Port { get; private set; }
		public string BindTo { get; private set; }
		public string AppServerAddress { get; private set; }
		public List<SinkProviderCfgElement> SinkSection { get; private set; }

		private static ServiceConfig Load()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "APService.client.config");
			if (!File.Exists(path))
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APService.exe.config");
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement section = (XmlElement)doc.SelectSingleNode("/configuration/ServiceConfigSection");
			// The port is 50000 when the section does not name one, as ConnectionSetup shows it.
			int port;
			ServiceConfig cfg = new ServiceConfig
			{
				Port = int.TryParse(section.GetAttribute("port"), out port) ? port : 50000,
				BindTo = section.GetAttribute("bindTo"),
				AppServerAddress = section.GetAttribute("appServer"),
				SinkSection = new List<SinkProviderCfgElement>()
			};
			foreach (XmlElement sink in section.SelectNodes("Sinks/Sink"))
				cfg.SinkSection.Add(new SinkProviderCfgElement { Name = sink.GetAttribute("name") });
			return cfg;
		}
	}
}
