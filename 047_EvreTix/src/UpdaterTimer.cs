using System;
using System.Windows.Forms;

namespace EvreTix
{
    /// <summary>
    /// The settings window's check for new patches while the client runs: a timer that asks the main window to look
    /// for them, started and stopped by the setting's check box.
    /// </summary>
    public static class UpdaterTimer
    {
        private const int CheckInterval = 60 * 60 * 1000;

        private static Timer _Timer;

        /// <summary>Starts the check, once an hour, from now on.</summary>
        public static void InitCheckRuntimeTimer()
        {
            if (_Timer == null)
            {
                _Timer = new Timer();
                _Timer.Interval = CheckInterval;
                _Timer.Tick += (sender, e) =>
                {
                    if (Client.Globals.MainWindow != null)
                        Client.Globals.MainWindow.CheckNewPatchesOffline();
                };
            }
            _Timer.Start();
        }

        /// <summary>Stops the check.</summary>
        public static void StopCheckForNewPatches()
        {
            if (_Timer != null)
                _Timer.Stop();
        }
    }
}
