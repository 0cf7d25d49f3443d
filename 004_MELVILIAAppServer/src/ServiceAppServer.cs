/*
 * Runs the application server as a Windows service, where StartSrv and StopSrv are reached from
 * OnStart/OnStop or, together, through custom command 128 via RestartSrv. When monitoring
 * parameters with the Monitor role are supplied, the process only runs the monitoring service and
 * the web server process, and both start and stop return early. Otherwise start brings up loggers,
 * culture, optional UniCrypt, remoting channels and services, signalling, event listeners and a
 * child APService.exe. Stop undoes these roughly in reverse. _MonitoringParams, _Monitoring and
 * Program.procWebAppServer are the state shared between the start and stop paths.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Reflection;
using MELVILIA.Config;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Linq;
using System.Net;

namespace MELVILIA.AppServer
{
	/// <summary>
	///   Service
	/// </summary>
	public class ServiceAppServer : ServiceBase
	{
		/// <summary>
		/// Service control command for restarting application server: 128(0x80) 
		/// </summary>
		private const int AppServerRestartCmd = 128;
		private const int PORTS_TO_CHECK = 100;

		/// <summary>
		/// Null unless the parameterised constructor ran; both StartSrv and StopSrv branch on it,
		/// so it decides whether monitoring runs and whether the Monitor-only path is taken.
		/// </summary>
		private MonitoringParams _MonitoringParams = null;
		/// <summary>
		/// Created by StartSrv under the same condition on which StopSrv uses it, so StopSrv relies
		/// on StartSrv having run first.
		/// </summary>
		private ServiceMonitoring _Monitoring = null;

		public ServiceAppServer()
		{
			InitializeComponent();
		}

		public ServiceAppServer(MonitoringParams param) : this()
		{
			this._MonitoringParams = param;
		}

		protected override void OnStart(string[] args)
		{
			StartSrv();
		}

		protected override void OnStop()
		{
			StopSrv();
		}

		public void StartSrv()
		{
			// The culture is set on the calling thread before configuration and logging start, so
			// both use the application culture.
			Thread appThread = Thread.CurrentThread;
			appThread.CurrentCulture = MELVILIAEnvironment.AppCulture;
			appThread.CurrentUICulture = MELVILIAEnvironment.AppCulture;

			// Undefine environment
			if (!CurrentConfig.Configured)
			{
				// Configuration is loaded only once, so a restart reuses the configuration already
				// in memory.
				CurrentConfig.LoadConfig(AppConfig.IFacesConfigFile);
			}

			// Initialization of loggers
			IAppDiagnostics diag = MELVILIAEnvironment.GetObject<IAppDiagnostics>();
			// Both loggers are configured before Start and write into the same application folder,
			// told apart by their prefixes.
			Logger.LogDir = diag.GetAppFolder();
			Logger.LogLevel = Config.LogLevel;
			Logger.WriteImmediatly = Config.LogImmediatley;
			Logger.LogPrefix = "MELVILIAAppServer";
			Logger.Start();

			Logger.LogInfo("ServiceAppServer.StartSrv", "Starting...");
			Logger.Write(global::MELVILIA.Config.LogLevel.Error, "Рівень логування: " + Logger.LogLevel + " (" + (int)Logger.LogLevel + ")");

			SysLogger.LogDir = diag.GetAppFolder();
			SysLogger.LogLevel = Config.LogLevel;
			SysLogger.WriteImmediatly = Config.LogImmediatley;
			SysLogger.LogPrefix = "SyslogMELVILIAAppServer";
			SysLogger.Start();

			try
			{
				//Встановити культуру для потоку в якому виконується користувач
				FieldInfo fieldInfo = typeof(CultureInfo).GetField("m_userDefaultCulture", BindingFlags.NonPublic | BindingFlags.Static);
				if (fieldInfo != null)
				{
					fieldInfo.SetValue(null, MELVILIAEnvironment.AppCulture);
				}
			}
			catch { }

			//Запустити Monitoring сервіс (крім головного та запуском дочірніх - це завдання батьківського процесу)
			if(_MonitoringParams != null)
			{
				_Monitoring = new ServiceMonitoring(_MonitoringParams);

				// The Monitor role starts monitoring, waits one second, launches
				// REST.API\MELVILIA.WebAppServer.exe from the base directory and returns, so none
				// of the remoting setup below runs in this process.
				if(_MonitoringParams.Role == MonitoringRole.Monitor)
				{
					_Monitoring.StartService();
					Thread.Sleep(1000);

					try
					{
						Program.procWebAppServer = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"REST.API\MELVILIA.WebAppServer.exe")));
						Logger.LogInfo("ServiceAppServer.StarSrv", "MELVILIA.WebAppServer.exe");
					}
					catch (Exception ex)
					{
						Logger.LogException("ServiceAppServer.StarSrv", ex.InnerException != null? ex.InnerException : ex);
					}
					
					return;
				}
				else
				{
					// Any other role only prepares to notify its parent process and then goes on
					// with full startup.
					_Monitoring.PrepareForParentNotification();
				}
			}

			MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal = true;

			//Запустити сервіс UniCrypt
			try
			{
				// UniCrypt is optional: the assembly is loaded by name and its public static
				// parameterless Init is found by scanning and invoked. A missing assembly or type,
				// or a failing Init, is only logged. Invoke wraps thrown exceptions, which is why
				// the inner exception is preferred.
				Assembly lib = Assembly.Load("ZvitInterface");

				if (lib != null)
				{
					Type tps = lib.GetType("ZvitInterface.UniCrypt.UniCryptWrapper");
					if (tps != null)
					{
						MethodInfo[] mis = tps.GetMethods(BindingFlags.Public | BindingFlags.Static);
						MethodInfo miGetHash = null;
						for (int i = 0; i < mis.Length; i++)
						{
							MethodInfo mi = mis[i];
							if (mi.Name == "Init" && mi.GetParameters().Length == 0)
							{
								miGetHash = mi;
								break;
							}
						}

						if (miGetHash != null)
						{
							miGetHash.Invoke(null, null);
						}
					}
				}
			}
			catch (Exception exc)
			{
				Logger.LogException("ServiceAppServer.StarSrv", exc.InnerException != null ? exc.InnerException : exc);
			}

			// The channel is registered before the main service and publish registrations, and
			// signalling is activated only after them.
			ConfigServer.RegisterChannel();
			ConfigServer.RegisterMainService();
			ConfigServer.RegisterPublish();

			// Signalling
			ConfigServer.ActivateSignalingToMainService();

			// Load listener section
			MELVILIAServerEventListener.LoadListenerCfg();
			MELVILIAServerEventListener.AfterServerStart();

			// Only an instance started without a configuration section name starts child
			// processes.
			if (string.IsNullOrEmpty(Program.CfgSectionName))
			{
				StartChildrens();
			}

			//перевірка на компоненти.
			bool isAspInst;
			bool isAspDesk;
			// Each missing runtime component is logged as an error, but startup is not stopped.
			if (!InstallHelper.IsDotNet6RuntimeInstalled(true , out isAspInst, out isAspDesk))
			{
				Logger.Write(LogLevel.Error, "Сервер: Компонент відсутній - Runtime 6.x");
			}
			if (!isAspInst)
			{
				Logger.Write(LogLevel.Error, "Сервер: Компонент відсутній - Microsoft Windows Desktop Runtime 6.x");
			}
			if (!isAspDesk)
			{
				Logger.Write(LogLevel.Error, "Сервер: Компонент відсутній - ASP.NET Core Runtime 6.x");
			}
		}

		/// <summary>
		/// Acts only in the main server (empty MainServiceAddr) that has a dispatcher. It asks the
		/// wrapper for the crypto config path, derives the UniCryptC.exe location from it, and
		/// kills every running UniCryptC process whose CRYPT folder segment matches. All errors are
		/// ignored, both per process and overall.
		/// </summary>
		public static void TerminateUniCryptProcess()
		{
			try
			{
				if (!String.IsNullOrEmpty(MELVILIAEnvironment.CurrEnvironment.Provider.MainServiceAddr))
					return;
				if (MELVILIAEnvironment.GetObject<ISrvDispatch>().GetDispatcher() == null)
					return;
				Assembly lib = Assembly.Load("ZvitInterface");

				if (lib != null)
				{
					Type tps = lib.GetType("ZvitInterface.UniCrypt.UniCryptWrapper");
					if (tps != null)
					{
						MethodInfo[] mis = tps.GetMethods(BindingFlags.Public | BindingFlags.Static);
						MethodInfo miGetCfgFileName = null;
						for (int i = 0; i < mis.Length; i++)
						{
							MethodInfo mi = mis[i];
							if (mi.Name == "GetCryptConfigFileName")
							{
								miGetCfgFileName = mi;
								break;
							}
						}

						if (miGetCfgFileName != null)
						{
							object o = miGetCfgFileName.Invoke(null, null);

							if (o != null && File.Exists(o.ToString()))
							{
								// Two GetDirectoryName calls climb from the file to its
								// grandparent folder, e.g. D\CRYPTh\cfg\f.xml gives
								// D\CRYPTh\UniCryptC.exe.
								string path = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(o.ToString())), "UniCryptC.exe");
								Process[] oProcesses = Process.GetProcessesByName("UniCryptC");
								string strFldr = GetCryptFolderFromPath(path);
								if (strFldr != null)
								{
									foreach (Process p in oProcesses)
									{
										try
										{
											// MainModule can throw for processes this account
											// cannot inspect; the inner catch lets the loop go on
											// to the next process.
											string strFldrP = GetCryptFolderFromPath(p.MainModule.FileName);
											if (strFldr == strFldrP)
											{
												p.Kill();
												p.Dispose();
											}
										}
										catch { }
									}
								}
							}
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Returns "CRYPT" plus the 32 characters after its first occurrence, or null when "CRYPT"
		/// is absent or fewer than 32 characters follow. For example, "C:\x\CRYPT" + 32 characters
		/// + "\UniCryptC.exe" yields a 37-character segment.
		/// </summary>
		private static string GetCryptFolderFromPath(string path)
		{
			int index = path.IndexOf(CRYPT);
			if (index >= 0 && path.Length >= index + CRYPT.Length + MD5_SUM_LENGTH)
				return path.Substring(index, CRYPT.Length + MD5_SUM_LENGTH);

			return null;
		}

		private const string CRYPT = "CRYPT";
		private const int MD5_SUM_LENGTH = 32;

		private Dictionary<string, Process> _Childrens = new Dictionary<string, Process>();

		private void StartChildrens()
		{
			// Prefers config\APService.client.config and falls back to APService.exe.config.
			var childCfgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"config\APService.client.config");
			if (!File.Exists(childCfgFile))
				childCfgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"APService.exe.config");

			if (Program.CannotInstantiateChild)
				return;

			// Even when the client config exists, no child starts unless APService.exe.config is
			// present.
			if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"APService.exe.config")))
				return;

			Logger.LogInfo("", ". this is the log file of the first child process started");

			ISrvDispatch disp = MELVILIAEnvironment.GetObject<ISrvDispatch>();
			try
			{
				// The child's port comes from the port attribute of ServiceConfigSection; if it is
				// missing or not an integer, no child is started.
				XmlNode xmlPort = XmlUtils.Load(childCfgFile).SelectSingleNode(String.Format("/configuration/ServiceConfigSection/@port"));
				if (xmlPort != null && xmlPort.Value != null)
				{
					int intPort;

					if (int.TryParse(xmlPort.Value, out intPort))
					{
						XmlNode[] xmlPortData = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "port");
						XmlNode[] xmlAddrData = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "bindTo");
						XmlNode[] xmlUseWcfProxyData = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "wcfProxy");
						XmlNode[] xmlWcfBindingData = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "wcfBinding");
						XmlNode[] xmlWcfSslCertFileData = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "wcfSslCertFile");

						// The port parameter is required, and indexing an empty result throws into
						// the catch below. The other parameters are optional and become null.
						string basePort = xmlPortData[0].Attributes["value"].Value;
						string baseAddr = xmlAddrData.Length > 0 ? xmlAddrData[0].Attributes["value"].Value : null;
						string useWcfProxy = xmlUseWcfProxyData.Length > 0 ? xmlUseWcfProxyData[0].Attributes["value"].Value : null;
						string wcfBinding = xmlWcfBindingData.Length > 0 ? xmlWcfBindingData[0].Attributes["value"].Value : null;
						string wcfSslCertFile = xmlWcfSslCertFileData.Length > 0 ? xmlWcfSslCertFileData[0].Attributes["value"].Value : null;
                        
						// The description carries the child's own port, while bindTo below uses
						// this server's base port, so the child is told where the main service
						// listens.
						var serviceDesc = new ServiceDescription(new ZEndPoint(baseAddr, intPort), null, ServicePurpose.Server);

						// For example, with no certificate file, no bindTo and base port 8000, the
						// arguments become "-asservice:false -mainserv:localhost:8000". With a
						// certificate file set, the machine name replaces the address.
						string bindTo = !string.IsNullOrEmpty(wcfSslCertFile) ? Environment.MachineName + ":" + basePort :
							(String.IsNullOrEmpty(baseAddr) ? "localhost" : baseAddr) + ":" + basePort;

						string arguments = "-asservice:false -mainserv:" + bindTo;
						
						IDictionary<string, object> environment = MELVILIAEnvironment.CurrEnvironment;
						if (environment.ContainsKey("useWcfProxy"))
                        {
							// An entry in the environment overrides the config value; a non-bool
							// entry throws and is logged by the catch.
							useWcfProxy = (bool)environment["useWcfProxy"] ? "1" : "0";
						}

						if (!string.IsNullOrEmpty(useWcfProxy))
						{
							// wcfBinding is passed only together with wcfProxy.
							arguments += " -wcfProxy:" + useWcfProxy;
							if (!string.IsNullOrEmpty(wcfBinding))
								arguments += " -wcfBinding:" + wcfBinding;
						}

						if (Environment.CommandLine.Contains("-console"))
						{
							arguments += " -console ";
						}

						var proc = Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APService.exe"), arguments);

						// Registering the process with the dispatcher is what lets StopSrv end it
						// later through TerminateChildServices.
						disp.RegisterService(serviceDesc, proc);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException("ServiceAppServer.StartChildrens", ex);
			}
		}

		private int GetFreePort(int curPort, int nextPort, int nPorts)
		{
			for (int i = nextPort - 1; i < nextPort + nPorts; i++)
			{
				var port = (i == (nextPort - 1) ? curPort : i);

				TcpListener l = new TcpListener(IPAddress.Any, port);
				try
				{
					l.Start();
				}
				catch
				{
					continue;
				}
				finally
				{
					l.Stop();
				}

				return port;
			}

			return -1;
		}

		public void StopSrv()
		{
			//Зупинити сервіс Monitoring
			if (_MonitoringParams != null)
			{
				// The Monitor role stops monitoring, kills the web server if it is still running,
				// stops logging and returns.
				if(_MonitoringParams.Role == MonitoringRole.Monitor)
				{
					_Monitoring.StopService();
					var proc = Program.procWebAppServer;
					if(proc != null && !proc.HasExited)
					{
						proc.Kill();
						proc.Dispose();
						Program.procWebAppServer = null;
					}
					
					DisableLoggingSubSystem();
					return;
				}
				else
				{
					_Monitoring.FreeResources();
				}
			}

			// UniCrypt processes are killed first, then the syslog module is stopped. Children are
			// terminated only when there is neither a section name nor a main service address.
			TerminateUniCryptProcess();

			ISrvDispatch disp = MELVILIAEnvironment.GetObject<ISrvDispatch>();
			disp.StopSysLogModule();

			if (string.IsNullOrEmpty(Program.CfgSectionName) && string.IsNullOrEmpty(Program.MainServiceAddr))
				disp.TerminateChildServices();

			disp.StopSignalling();

			MELVILIAServerEventListener.BeforeServerStop();

			// Iterating from the end keeps indices valid, because each pass re-reads
			// RegisteredChannels, which shrinks after every unregistration.
			for (int i = ChannelServices.RegisteredChannels.Length - 1; i >= 0; i--)
			{
				// Mono's TcpChannel starts its connection pool's collector thread here (the pool's first use) and aborts it at once:
				// started without this thread's culture, the abort cannot fall into the culture's change notification (a FailFast).
				using (ExecutionContext.SuppressFlow())
					ChannelServices.UnregisterChannel(ChannelServices.RegisteredChannels[i]);
			}

			//Зупинити сервіс UniCrypt
			try
			{
				// TerminateForce is looked up by its exact parameterless signature; a lookup miss
				// does nothing and failures are only logged.
				Assembly lib = Assembly.Load("ZvitInterface");

				if (lib != null)
				{
					Type tps = lib.GetType("ZvitInterface.UniCrypt.UniCryptWrapper");
					if (tps != null)
					{
						MethodInfo mi = tps.GetMethod("TerminateForce", BindingFlags.Public | BindingFlags.Static,
							null, new Type[0], null);
						if (mi != null)
							mi.Invoke(null, null);
					}
				}
			}
			catch (Exception exc)
			{
				Logger.LogException("ServiceAppServer.StopSrv", exc);
			}

			StopChildrens();

			// Logging stops last, so every earlier step can still write to the log.
			DisableLoggingSubSystem();
		}

		private void DisableLoggingSubSystem()
		{
			try
			{
				Logger.LogInfo("ServiceAppServer.StopSrv", "...Stopped");
				Logger.Stop();
			}
			catch { }
		}

		private void StopChildrens()
		{
			try
			{
				foreach (KeyValuePair<String, Process> kvp in _Childrens)
				{
				}
			}
			catch (Exception ex)
			{
				Logger.LogException("ServiceAppServer.StopChildrens", ex);
			}

			_Childrens.Clear();
		}

		/// <summary>
		/// StartSrv runs in finally, so a start is attempted even when StopSrv throws; that
		/// exception still propagates after the start. A one-second pause separates stop from
		/// start.
		/// </summary>
		public void RestartSrv()
		{
			try
			{
				StopSrv();
				Thread.Sleep(1000);
			}
			finally
			{
				StartSrv();
			}
		}

		/// <summary>
		/// Обробник запитів "згори"
		/// </summary>
		protected override void OnCustomCommand(int command)
		{
			// Windows passes custom commands in the 128–255 range to OnCustomCommand; only 128 is
			// acted on, and base is called for every command.
			if (command == AppServerRestartCmd)
			{
				RestartSrv();
			}

			base.OnCustomCommand(command);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Обов’язковий код конструктора

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.ServiceName = "Service1";
		}

		#endregion
	}
}
