/*
 * Starts the automatic processing monitor as a Windows Forms application that allows one running
 * copy per install folder and stops at the first failed step. It removes leftover files, checks
 * the operating system and the monitor configuration, then holds a named mutex for the whole
 * session. Inside the mutex it sets up assembly loading, culture, and local or remote mode, then
 * connects, signs the user in and opens the main form. The static fields are shared with the
 * handlers below: ConnectionLost reads ServiceName, and the unhandled-exception handler sets
 * ServiceAccessFailed.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.AppStyling;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Utl;
using ZvitInterface.UniCrypt;

using MELVILIA.Config;
using MELVILIA.Common;
using MELVILIA.Client;
using MELVILIA.Sink.Client;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared.Helpers;
using ZvitShared.Client;

using EvreTix;
using EvreTix.Org;

using Resources = APMonitor.Properties.Resources;

namespace APMonitor
{
	static class Program
	{
		/// <summary>
		/// Set only in remote mode when error reporting is on. ConnectionLost appends it to the
		/// lost-contact mail text.
		/// </summary>
		public static string ServiceName;
		/// <summary>
		/// Set to true by the unhandled-exception handler; nothing in this class resets it.
		/// </summary>
		public static bool ServiceAccessFailed;
        /// <summary>
        /// Joined with the CRC32 of the install folder to give each folder its own mutex name.
        /// </summary>
        private const string MONITOR_HASH_SOURCE_PREFIX = "APMONITOR.";

		[STAThread]
		static void Main()
		{
            // Runs before the try block, so an exception here skips the message boxes and the
            // finally logging below.
            AppDomainUtils.DeleteUnusedFiles(new[] { @"Assistant\assistant.exe", "assistant.exe", @"consultant\miveno-consultant.exe", "miveno-consultant.exe" });
            AppDomainUtils.DeleteUnusedFolders(new[] { "Assistant", "consultant" });
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Every early return inside the try still reaches the finally block, so
				// "Stopped..." is logged even though "Starting..." never was.
				if (WinApi.IsOSDeprecated()) {
					MsgBox.Show("Ви використовуєте застарілу версію операційної системи. "
						+ "Робота програми для таких версій більше не підтримується",
						"Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
                // Reading IsLocal only probes the configuration: any exception counts as "not
                // configured". The setup tool is then started with -AutoProcSettings, and a
                // failure to start it is ignored.
                try { var value = MonitorConfiguration.Cfg.IsLocal; }
				catch
				{
					MsgBox.Show("Монітор не налаштовано", MessageBoxButtons.OK, MessageBoxIcon.Error);
					try
					{
						Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectionSetup.exe"), "-AutoProcSettings");
					}
					catch
					{
					}
					return;
				}
				Crc32 crc32 = new Crc32();
				// The hash comes from the base directory text. A second launch from the same
				// folder gets the same mutex name and is refused, while a copy in another folder
				// hashes differently and can run alongside.
				uint hash = crc32.ComputeChecksum(Encoding.UTF8.GetBytes(AppDomain.CurrentDomain.BaseDirectory));
				bool aNewCreated = true;
				// The using block holds the mutex until Application.Run returns, so the name stays
				// taken for the whole session.
				using (Mutex mutext = new Mutex(false, MONITOR_HASH_SOURCE_PREFIX + hash, out aNewCreated))
				{
					if (!aNewCreated)
					{
						// monitor is already running
						MsgBox.Show("Монітор автоматичної обробки вже запущено", "Помилка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// Major version above 5 means Windows Vista or later, where Infragistics GDI+
					// text rendering is turned off.
					if (Environment.OSVersion.Version.Major > 5)
						DrawUtility.UseGDIPlusTextRendering = false; 
					// The DLL path and the assembly resolver must be in place before the config
					// load and before any type from another folder is touched.
					ZvitPathEnv.SetDllLoadPath();
					AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AppDomainUtils.AppDomain_AssemblyResolve);
					AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
					AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
					CurrentConfig.LoadConfig("ifaces.config");
					try
					{
						// If the private field is missing, GetField returns null and the step is
						// skipped. The thread cultures below are set either way.
						FieldInfo userCultureFieldInfo = typeof(System.Globalization.CultureInfo).GetField("m_userDefaultCulture", BindingFlags.Static | BindingFlags.NonPublic);
						if (userCultureFieldInfo != null)
							userCultureFieldInfo.SetValue(null, MELVILIAEnvironment.AppCulture);
					}
					catch { /* .NET v4.0 dropped support for .m_userDefaultCulture */ }
					Thread.CurrentThread.CurrentCulture = MELVILIAEnvironment.AppCulture;
					Thread.CurrentThread.CurrentUICulture = MELVILIAEnvironment.AppCulture;
					// Local mode works only against the local provider. Remote mode points the
					// environment at the configured server and registers the channel before any
					// remote call.
					if (MonitorConfiguration.Cfg.IsLocal)
					{
						MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal = true;
						Ctx.IsLocalAutoProc = true;
						MsgBoxClient.Create();
					}
					else
					{
						MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal = false;
						MELVILIAEnvironment.CurrEnvironment["remote_server"] = MonitorConfiguration.Cfg.AutoProcServer;
						MELVILIAEnvironment.IsClient = true;
						ConfigServer.RegisterChannel();
                        // A network install on an embedded Firebird database is rejected here,
                        // before any connection is attempted.
                        if (ObjHelper.GetGlobalConfig.IsNetVersion && ObjHelper.GetGlobalConfig.IsFB && ObjHelper.GetGlobalConfig.IsEmbeddedFB)
                        {
                            MsgBox.Show(Resources.FBEmbedNetInstallError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

						ZvitClientInterface.Client.Globals.UseAutoProcPathsDefinedInAppConfig = true;
						ResourceLifeTimeManager.IsNetRealization = true;

						// The lost-connection callback is wired only in remote mode.
						Globals.OnConnectionLost = new Globals.FailableMethodInvoker(ConnectionLost);
					}
					Globals.OnTerminate = new MethodInvoker(Terminate);
					
					Globals.Ctx = new CtxProvider();
					Globals.Ctx.IsUnifiedAutoProc = true;
					MsgBoxClient.Create();
					Globals.SetLicInfoWaitEvent();
					Globals.LoadSettings();

					AvantagesLocalization.Localization();

					Logger.LogDir = MELVILIAEnvironment.GetObject<IAppDiagnostics>().GetAppFolder();
					Logger.LogLevel = LogLevel.Error;
					Logger.LogPrefix = string.Format("APMonitor_");
					Logger.Write(LogLevel.Info, "Starting...");
                    try
                    {
                        // With several databases, the user must pick a server; cancelling ends the
                        // program.
                        IStartupConnect startupConnect = MELVILIAEnvironment.GetObject<IStartupConnect>();
                        if (startupConnect.IsMultiDB)
                        {
                            using (FormSelectServer form = new FormSelectServer())
                            {
                                if (form.ShowDialog() != DialogResult.OK) return;
                                startupConnect.Connect(form.Selected);
                            }

                        }
						// Mail parameters are prepared only for a remote monitor that reports
						// errors.
						if (!MonitorConfiguration.Cfg.IsLocal && MonitorConfiguration.Cfg.InformAboutErrors)
						{
							MailSender.LoadSettings();
							ServiceName = ObjHelper.GetGlobalConfig.ServiceName;
							MELVILIAEnvironment.GetObject<ISrvDispatch>().SendParams = new SendMailParams()
							{
								EDRPOU = MonitorConfiguration.Cfg.MailboxOrgEdrpou,
								DEPT = MonitorConfiguration.Cfg.MailboxOrgDept,
								RcvAddr = MonitorConfiguration.Cfg.RcvEMail,
								DefaultMessage = Resources.ServiceContactLost + ServiceName,
								DefSubject = "Сервер автоматичної обробки системи MIVENO "
							};
						}
                    }
                    catch (RetryException ex)
                    {
                        // The message is skipped if the retry dialog has already handled a lost
                        // connection, so the user does not see the problem twice.
                        if (!MELVILIAEnvironment.GetObject<IDialogRetry>().ConnectionLostCalled)
                            MsgBox.Show("Проблема взаємодії з сервером: " + Environment.NewLine + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show("Проблема взаємодії з сервером: " + Environment.NewLine + ex.Message);
                        return;
                    }
					ApplyStyle();

					// Replaces the default icon of every form through a private static field of
					// Form (defaultIcon in .NET, default_icon in Mono); this must run before the first
					// form is created.
					(typeof(Form).GetField("defaultIcon", BindingFlags.NonPublic | BindingFlags.Static)
						?? typeof(Form).GetField("default_icon", BindingFlags.NonPublic | BindingFlags.Static)).SetValue(null, Resources.prog);

					bool loginIsDomenUser = false;
					SecureParams dbSecParams = ObjHelper.GetUser.GetSecureParams();
					if (dbSecParams.IsActiveDirectory && !string.IsNullOrEmpty(dbSecParams.DomenActiveDirectory))
					{
						//domain\user
						string[] domenUserArr = WindowsIdentity.GetCurrent().Name.Split('\\');
						if (domenUserArr != null && domenUserArr.Length == 2)
						{
							string domenFromDomenPropsIdStr = domenUserArr[0].ToUpper();
							if (dbSecParams.DomenActiveDirectory.ToUpper().StartsWith(domenFromDomenPropsIdStr))
							{
								string userLogin = domenUserArr[1];
								// Single quotes are doubled for the DataTable filter, so a'b
								// becomes [NAME]='a''b'. Only an exact single match signs in; zero
								// or several matches fall back to the login form.
								DataRow[] userRows = ObjHelper.GetUser.GetAllUsers().Select(string.Format("[NAME]='{0}'", userLogin.Replace("'", "''")));
								if (userRows.Length == 1)
								{
									Globals.UserID = Convert.ToInt64(userRows[0]["RCD"]);
									Globals.UserLogin = Convert.ToString(userRows[0]["NAME"]);
									Globals.UserPwd = Convert.ToString(userRows[0]["PASSWD"]);
									loginIsDomenUser = true;
								}
							}
						}
					}
					if (!loginIsDomenUser)
					{					
						using (FormLogin lForm = new FormLogin())
							if (lForm.ShowDialog() != DialogResult.OK) return;
					}

					Controller controller = new Controller();
					// The if without braces governs the whole using block: organizations are
					// chosen and Init is called only when CheckStartedServerInstance returns
					// false.
					if(!controller.CheckStartedServerInstance())
					using (FormChooseFewOrg form = new FormChooseFewOrg())
					{
						if (form.ShowDialog() != DialogResult.OK) return;
						controller.Init(form.SelectedOrgs, false);
					}


					// UniCrypt is initialised before the database id check and the main form. The
					// ProcessExit handler force-terminates it.
					UniCryptWrapper.Init();
					MELVILIAEnvironment.GetObject<ISpecOp>().CheckDbId(Globals.UserID, MELVILIAEnvironment.GetObject<IGlobalConfig>().SDOAddr);
					// Blocks until the main form closes or Terminate calls Application.Exit.
					Application.Run(new FormMain(controller));
				}
			}
			catch (OpenDBConnectionException exc)
			{
				// For a local install this error is reported as the main program and the monitor
				// running at once; otherwise the exception's own message is shown.
				if (!ObjHelper.GetGlobalConfig.IsNetVersion)
                   MsgBox.Show("Для локальної версії системи неможливе одночасне використання основної програми" + Environment.NewLine 
					+ "(ezvit.exe), та універсального автообробника (APMonitor.exe)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
				    MsgBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exc)
			{
				// Shows the full exception text and rethrows, so the process still fails after the
				// message.
				MsgBox.Show(exc.ToString());
				throw;
			}
			finally
			{
				Logger.Write(LogLevel.Info, "Stopped...");
				Logger.Stop();
			}
		}

		static void CurrentDomain_ProcessExit(object sender, EventArgs e)
		{
			// Runs at process exit whatever path Main took, including after a rethrow.
			ZvitInterface.UniCrypt.UniCryptWrapper.TerminateForce(false);
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// Every unhandled exception sets the flag, but only a RetryException also exits the
			// message loop.
			ServiceAccessFailed = true;
			if (e.ExceptionObject is RetryException) Application.Exit();
		}

        private static bool ConnectionLost()
        {
            // Returns true only when a mail was actually sent; disabled reporting or an
            // unconfigured mailer gives false. The mail library is shut down even if Send throws.
            if (MonitorConfiguration.Cfg.InformAboutErrors && MailSender.Configured)
            {
                MailSender.InitMailLib();
                try
                {
                    return MailSender.Send(Resources.ServiceContactLost + ServiceName);
                }
                finally { MailSender.TermMailLib(); }
            }
            else
                return false;
        }

        public static void Terminate()
        {
            // Registered as Globals.OnTerminate, so other code can close the monitor through the
            // normal message-loop exit.
            Application.Exit();
        }

		public static void ApplyStyle()
		{
			try
			{
				// Loads config\style_m.isl under the install folder. A missing or unreadable file
				// is ignored and the default look remains.
				using (FileStream fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("config", "style_m.isl"))))
					StyleManager.Load(fs);
			}
			catch
			{
			}
		}

	}
}
