using System;
using System.Windows.Forms;
using MELVILIA.Config;

namespace ZvitServerMonitor
{
    static class Program
    {
        private const string CFG_GLOBAL = @"config\global.xml";

        /// <summary>
        /// The monitor's start: reaches the application server named by RemoteServer, shows the main window
        /// and starts the check for new update packages at once (then every hour).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.OnlyLocal = false;
            MELVILIAEnvironment.CurrEnvironment["remote_server"] = Config.RemoteServer;
            MELVILIAEnvironment.IsClient = true;

            FormServerMonitor form = new FormServerMonitor();
            Globals.MainMonitorWindow = form;
            UpdaterTimer.TimerTick();
            Application.Run(form);
            UpdaterTimer.StopCheckForNewPatches();
        }

        /// <summary>
        /// The network version: MODE of the global settings is missing or NET.
        /// </summary>
        public static bool IsNetVersion()
        {
            string mode = GetConfigParamAttributes("MODE");
            return String.IsNullOrEmpty(mode) || mode.ToUpper() == "NET";
        }

        /// <summary>
        /// The value of an item of config\global.xml in the monitor's folder; null when it is missing.
        /// </summary>
        public static string GetConfigParamAttributes(string name)
        {
            return ZvitConfig.GetGblValue(ZvitConfig.GetConfig(AppDomain.CurrentDomain.BaseDirectory, CFG_GLOBAL), name);
        }
    }
}
