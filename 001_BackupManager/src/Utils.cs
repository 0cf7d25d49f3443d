using System;
using System.IO;
using System.Windows.Forms;

namespace BackupManager
{
    /// <summary>
    /// The program's main window for the message boxes, and the clean-up of its temporary copy.
    /// </summary>
    internal static class Utils
    {
        /// <summary>The main window once it is made; message boxes are shown over it.</summary>
        public static FmBackupManager MainWindow { get; set; }

        /// <summary>
        /// Deletes the files of the temporary copy that CopyAndRun made (the folder temp\BackupManager of the
        /// program's data), unless exePath is the program in its own folder. Files still in use stay.
        /// </summary>
        public static void DeleteTempFiles(string exePath)
        {
            string tempPath = Path.Combine(GlobalCfg.AppData, @"temp\BackupManager");
            if (!Directory.Exists(tempPath) || !Path.GetFullPath(exePath).StartsWith(Path.GetFullPath(tempPath)))
                return;
            foreach (string file in Directory.GetFiles(tempPath, "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
