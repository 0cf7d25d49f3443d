/*
 * Appends timestamped lines to a log file under the LOG folder of GlobalCfg.AppData; the static
 * constructor creates that folder before any write, and one shared lock serializes writes from all
 * threads.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Text;

namespace BackupManager
{
    static class Logger
    {
        private static readonly string LogFilePath;
        private static readonly object LogSync = new object();

        static Logger()
        {
            LogFilePath = Path.Combine(GlobalCfg.AppData, "LOG");
            if (!Directory.Exists(LogFilePath))
            {
                Directory.CreateDirectory(LogFilePath);
            }
        }

        public static void Log(string method, string message)
        {
            // The process id and current date form the name, so each process gets its own file and
            // a new file starts when the date changes.
            string logFileName = string.Format("BackupManagerLog={0}_{1:yyyy-MM-dd}.log", Process.GetCurrentProcess().Id, DateTime.Now);
            string path = Path.Combine(LogFilePath, logFileName);

            StringBuilder strBuider = new StringBuilder();
            strBuider.Append(DateTime.Now.ToString(@"dd\.MM\.yy HH\:mm\:ss\.fff "));
            // Thread id as eight hex digits, e.g. 10 becomes 0000000A.
            strBuider.Append(Thread.CurrentThread.ManagedThreadId.ToString("X8"));
            // Every line is tagged WARNING, whatever the caller logs.
            strBuider.Append(" WARNING ");
            strBuider.Append(method + " " + message);
            lock (LogSync)
            {
                // Opens in append mode and closes after each line, writing in code page 1251.
                using (var output = new StreamWriter(path, true, Encoding.GetEncoding(1251)))
                {
                    output.WriteLine(strBuider);
                }
            }
        }
    }
}
