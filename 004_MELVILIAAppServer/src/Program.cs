/*
 * Starts the application server either as a Windows service or, with "-console", as an interactive
 * console loop. Main loads configuration and stops early if the environment check reports a local
 * version. It then parses command-line switches into the public static fields, which other code
 * reads. Those fields decide the monitoring role handed to ServiceAppServer. In console mode,
 * typed commands go through Command until "exit", and then the server is stopped and the web app
 * server process is killed. The console control handler does the same cleanup when the window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using MELVILIA.Config;
using MELVILIA.Common;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;

namespace MELVILIA.AppServer
{
    static class Program
    {
        static ServiceAppServer serv;

        public static string ServiceBindAddress;
        /// <summary>
        /// True only for "-instantiate:0"; any other value, or no such switch, leaves it false.
        /// </summary>
        public static bool CannotInstantiateChild;
        public static string MainServiceAddr;
        /// <summary>
        /// Set when some argument equals "-sid" exactly; the whole argument must match, so "-sid:1"
        /// does not count.
        /// </summary>
        public static bool ParentSyncIdPresent;

        public static bool PlainMode;

        /// <summary>
        /// Kept in a static field so the delegate stays referenced for as long as native code may
        /// call it.
        /// </summary>
        public static WinApi.ConsoleCtrlEventHandler _Handler;

        public static string _CfgSectionName = String.Empty;
        /// <summary>
        /// The setter writes a trace entry on every assignment; Main stores the section name
        /// upper-cased.
        /// </summary>
        public static String CfgSectionName
        {
            get { return _CfgSectionName; }
            set
            {
                _CfgSectionName = value;
                Logger.LogTrace("Main.CfgSectionName", "CfgSectionName = " + value);
            }

        }



        /// <summary>
        /// The values follow the Windows console control event codes; 3 and 4 are skipped, so
        /// LOGOFF is 5 and SHUTDOWN is 6.
        /// </summary>
        public enum CtrlTypes
        {
            CTRL_C_EVENT = 0,
            CTRL_BREAK_EVENT,
            CTRL_CLOSE_EVENT,
            CTRL_LOGOFF_EVENT = 5,
            CTRL_SHUTDOWN_EVENT
        }


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(String[] args)
        {
            // DLL paths and the assembly resolver are set up before the configuration is loaded,
            // so assemblies loaded from that point on can be found.
            ZvitPathEnv.RemoveOldX32Dll();
            ZvitPathEnv.SetDllLoadPath();
            
            AppDomain.CurrentDomain.AssemblyResolve += MELVILIA.Config.AppDomainUtils.AppDomain_AssemblyResolve;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            MELVILIA.Config.CurrentConfig.LoadConfig(MELVILIA.Config.AppConfig.IFacesConfigFile);


            string[] argsCopy = null;


            // Any exception from the local-version check is swallowed, and startup continues as if
            // the check had passed.
            try
            {
                if (MELVILIA.Config.MELVILIAEnvironment.CheckIsLocalVersion())
                {
                    System.Windows.Forms.MessageBox.Show("Запуск можливий лише в мережевій версії", "MIVENO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            catch { }

            if (args != null)
            {
                // The copy is taken before sorting, so the monitoring child receives the arguments
                // in their original order.
                argsCopy = new string[args.Length];
                Array.Copy(args, argsCopy, argsCopy.Length);
                // Array.BinarySearch needs a sorted array; the later "-sid" and "-console" lookups
                // rely on this sort too.
                Array.Sort(args);
                ParentSyncIdPresent = Array.BinarySearch(args, "-sid") >= 0;
                foreach (string arg in args)
                {
                    // The match is done upper-cased, so "-cfg:main" gives CfgSectionName "MAIN";
                    // only the first such switch counts, and a bare "-cfg:" is ignored.
                    string s = arg.ToUpper();
                    if (s.StartsWith("-CFG:") && s.Length > "-CFG:".Length)
                    {
                        CfgSectionName = s.Substring("-CFG:".Length);
                        Logger.LogTrace("Main", "Cfg = " + arg);
                        break;
                    }
                }
                // Every leading and trailing dash is trimmed, and the rest is split at the first
                // colon: "--port:8080" becomes key "port" and value "8080".
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].StartsWith("-"))
                    {
                        String s = args[i].Trim(new char[] { '-' });
                        // A switch with no colon is skipped here, so plain mode needs "-plain:"
                        // followed by anything or nothing; a bare "-plain" has no effect.
                        int k = s.IndexOf(":");
                        if (k >= 0)
                        {
                            String key = s.Remove(k);
                            String value = s.Substring(k + 1, s.Length - k - 1);
                            if (String.Compare(key, "port", true) == 0)
                            {
                                int port;
                                // A value that is not an integer leaves ServicePort as it was.
                                if (Int32.TryParse(value, out port))
                                {
                                    MELVILIAEnvironment.ServicePort = port;
                                }
                                break;
                            }
                            else if (String.Compare(key, "bind", true) == 0)
                            {
                                    // Surrounding double quotes are removed, so a quoted address
                                    // passes through unchanged apart from the quotes.
                                    ServiceBindAddress = value.Trim(new char[] { '"' });
                            }
                            else if (String.Compare(key, "instantiate", true) == 0)
                            {
                                CannotInstantiateChild = (value == "0");
                            }
                            else if (String.Compare(key, "mainserv", true) == 0)
                            {
                                MainServiceAddr = value.Trim(new char[] { '"' });
                            }
                            else if (String.Compare(key, "plain", true) == 0)
                            {
                                PlainMode = true;
                            }
                        }
                    }
                }
            }

            // The configuration can turn plain mode on but never off; the comparison is
            // case-sensitive, so only "enabled" matches.
            if (String.Compare(CurrentConfig.MELVILIAConfig.GetValue("Server/Config/Plain", "mode"), "enabled") == 0)
            {
                PlainMode = true; 
            }



            MonitoringParams monitoringParams = null;
            MonitoringRole role = MonitoringRole.None;
            // Monitoring is set up only for a primary instance: not plain and started with neither
            // a main server address nor a config section. With "-sid" present this process is the
            // monitored child and runs the server, otherwise it is the monitor.
            if (!PlainMode && (String.IsNullOrEmpty(MainServiceAddr) && (String.IsNullOrEmpty(CfgSectionName))))
            {
                role = ParentSyncIdPresent ? MonitoringRole.Notificator : MonitoringRole.Monitor;
                // The child process is this same executable in the application base directory,
                // started with the original arguments.
                monitoringParams = new MonitoringParams()
                {
                    Arguments = argsCopy,
                    ChildProcessExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELVILIA.AppServer.exe"),
                    Role = role
                };
            }

            if (role == MonitoringRole.Monitor || role == MonitoringRole.None)
            { // визначимо тільки один  раз (при старті моніторингу)
                ZTemp.CleanTempDirectory();
            }



            // Old files are deleted on a background task that is not awaited, so server startup
            // does not wait for it.
            if (Array.BinarySearch(args, "-sid") >= 0)
            {
                Task.Factory.StartNew(() => {
                    FilesHelper.DeleteOldFiles();
                });
            }


            if (Array.BinarySearch(args, "-console") >= 0)
            {
                _Handler += new WinApi.ConsoleCtrlEventHandler(ConsoleCtrlCheck);
                // The console control handler is Windows's; under Mono the console run goes on without it.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    MELVILIA.Common.WinApi.SetConsoleCtrlHandler(_Handler, true);

                serv = new ServiceAppServer(monitoringParams);
                Console.WriteLine("****************************************************");
                Console.WriteLine("*                Console Mode                      *");
                Console.WriteLine("****************************************************");
                Console.WriteLine("");
                Console.WriteLine("");

                Console.WriteLine("<StartSrv Server>");
                serv.StartSrv();
                Console.WriteLine("<Done>");

                String s = "";
                // Only the exact text "exit" ends the loop, while Command itself ignores case.
                while (s != "exit")
                {
                    Console.Write(">");
                    s = MELVILIA.Config.MELVILIAEnvironment.ReadCommand();
                    Command(s);
                }
                // After the loop the server is stopped through the same path as a typed "stop",
                // and then the web app server process is killed if it is still running.
                Command("stop");
                if (procWebAppServer != null && !procWebAppServer.HasExited)
                {
                    procWebAppServer.Kill();
                    procWebAppServer.Dispose();
                    procWebAppServer = null;
                }
            }
            else
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[] { new ServiceAppServer(monitoringParams) };
                // Run blocks until the service control manager stops the service.
                ServiceBase.Run(ServicesToRun);
            }
            // Forces the process to end even if foreground threads are still running.
            Environment.Exit(0);
        }


        internal static Process procWebAppServer = null;

        /// <summary>
        /// Recognises only "start" and "stop", in any letter case; any other text is ignored.
        /// Stopping also disposes the console input stream.
        /// </summary>
        private static void Command(String cmd)
        {
            switch (cmd.ToLower())
            {
                case "start":
                    {
                        serv.StartSrv();
                        break;
                    }
                case "stop":
                    {
                        serv.StopSrv();
                        MELVILIA.Config.MELVILIAEnvironment.DisposeInputStream();
                        break;
                    }
            }
        }

        /// <summary>
        /// Only logs the exception and its direct inner exception; the runtime still decides
        /// whether the process terminates.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            Logger.LogException("Program.CurrentDomain_UnhandledException", ex);
            if (ex.InnerException != null)
                Logger.LogException("Program.CurrentDomain_UnhandledException", ex.InnerException);

        }

        /// <summary>
        /// Cleanup runs only for a primary instance (no config section and no main server address)
        /// and only on the close event. Returning true marks every event as handled, so Ctrl+C and
        /// Ctrl+Break do not end the process, while Windows still ends it after a close event.
        /// </summary>
        static bool ConsoleCtrlCheck(int ctrlType)
        {
            if (String.IsNullOrEmpty(Program.CfgSectionName) && String.IsNullOrEmpty(Program.MainServiceAddr))
            {
                if (ctrlType == (int)Program.CtrlTypes.CTRL_CLOSE_EVENT)
                {
                    ServiceAppServer.TerminateUniCryptProcess();
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<MELVILIA.Config.ISrvDispatch>().TerminateChildServices();
                    if (procWebAppServer != null && !procWebAppServer.HasExited)
                    {
                        procWebAppServer.Kill();
                        procWebAppServer.Dispose();
                        procWebAppServer = null;
                    }
                }
            }
            return true;
        }

    }

}
