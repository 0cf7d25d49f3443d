using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using MELVILIA.Config;

namespace MELVILIA.AppServer
{
	/// <summary>
	/// The server's dispatcher, published as SrvDispatchMgr: the services this server runs (its own
	/// endpoint and the child processes it starts), their stop, and the block of settings that the
	/// monitoring keeps over a restart. The state is the process's, so the object the server makes
	/// and the one a remote call reaches see the same services.
	/// </summary>
	public class SrvDispatchMgr : MarshalByRefObject, ISrvDispatch
	{
		private static readonly object _Lock = new object();
		private static readonly List<ServiceDescription> _Services = new List<ServiceDescription>();
		private static readonly List<Process> _Children = new List<Process>();
		private static bool _Signaling;
		private static bool _Stopped;

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public SendMailParams SendParams { get; set; }

		/// <summary>
		/// The registered services, serialized.
		/// </summary>
		public byte[] Config
		{
			get
			{
				lock (_Lock)
					using (MemoryStream ms = new MemoryStream())
					{
						new BinaryFormatter().Serialize(ms, _Services.ToArray());
						return ms.ToArray();
					}
			}
			set
			{
				if (value == null)
					return;
				ServiceDescription[] services = (ServiceDescription[])new BinaryFormatter().Deserialize(new MemoryStream(value));
				lock (_Lock)
				{
					_Services.Clear();
					_Services.AddRange(services);
				}
			}
		}

		public void RegisterService(ServiceDescription service)
		{
			RegisterService(service, null);
		}

		public void RegisterService(ServiceDescription service, Process process)
		{
			lock (_Lock)
			{
				_Services.Add(service);
				if (process != null)
					_Children.Add(process);
			}
			Logger.LogTrace("SrvDispatchMgr.RegisterService", "{0} {1}:{2}", service.Purpose, service.Address.Host, service.Address.PortCV);
		}

		public ServiceDescription GetDispatcher()
		{
			lock (_Lock)
				return _Services.Find(s => s.Purpose == ServicePurpose.Application);
		}

		public void TerminateChildServices()
		{
			lock (_Lock)
			{
				foreach (Process child in _Children)
				{
					try
					{
						if (!child.HasExited)
							child.Kill();
					}
					catch (Exception ex)
					{
						Logger.LogException("SrvDispatchMgr.TerminateChildServices", ex);
					}
				}
				_Children.Clear();
				_Services.RemoveAll(s => s.Purpose == ServicePurpose.Server);
			}
		}

		public void ActivateSignaling()
		{
			_Signaling = true;
			_Stopped = false;
		}

		public void StopSignalling()
		{
			_Signaling = false;
			_Stopped = true;
		}

		public void StopSysLogModule()
		{
			SysLogger.Stop();
		}

		/// <summary>
		/// Asked by the monitor: the console run ends as on "exit", once this call has answered
		/// (a process that ends under a call still running is aborted by Mono).
		/// </summary>
		public void StopService()
		{
			System.Threading.Tasks.Task.Delay(200).ContinueWith(t => MELVILIAEnvironment.SetCommand("exit"));
		}

		public bool IsServiceStoped()
		{
			return _Stopped;
		}

		/// <summary>
		/// This server keeps one connection, named in global.xml; it has none to move.
		/// </summary>
		public bool MoveConnectionInfo()
		{
			return false;
		}
	}
}
