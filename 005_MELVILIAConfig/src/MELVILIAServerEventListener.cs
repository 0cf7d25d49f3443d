using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace MELVILIA.Config
{
	/// <summary>
	/// The objects that want to hear of the server's start and stop: each
	/// Server/Listeners/Listener type="class, assembly" entry of ifaces.config, told through its
	/// AfterServerStart and BeforeServerStop methods.
	/// </summary>
	public static class MELVILIAServerEventListener
	{
		private static readonly List<object> _Listeners = new List<object>();

		public static void LoadListenerCfg()
		{
			_Listeners.Clear();
			XmlNodeList nodes = CurrentConfig.Config.GetNode("Server/Listeners/Listener");
			if (nodes == null)
				return;
			foreach (XmlNode node in nodes)
			{
				try
				{
					_Listeners.Add(Activator.CreateInstance(Type.GetType(node.Attributes["type"].Value, true)));
				}
				catch (Exception ex)
				{
					Logger.LogException("MELVILIAServerEventListener.LoadListenerCfg", ex);
				}
			}
		}

		public static void AfterServerStart()
		{
			Notify("AfterServerStart");
		}

		public static void BeforeServerStop()
		{
			Notify("BeforeServerStop");
		}

		private static void Notify(string method)
		{
			foreach (object listener in _Listeners)
			{
				try
				{
					MethodInfo mi = listener.GetType().GetMethod(method, Type.EmptyTypes);
					if (mi != null)
						mi.Invoke(listener, null);
				}
				catch (Exception ex)
				{
					Logger.LogException("MELVILIAServerEventListener." + method, ex);
				}
			}
		}
	}
}
