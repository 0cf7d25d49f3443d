using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace ZvitServerMonitor
{
    /// <summary>
    /// A stand-in for the Windows service control of the application server: the server runs as the
    /// program MELVILIA.AppServer.exe -console of the monitor's folder (under Mono through mono), which
    /// this monitor starts, and stops with the console's exit command. Whether it runs is told by its
    /// port at RemoteServer answering.
    /// </summary>
    static class ServiceControl
    {
        private const string SERVER_EXE = "MELVILIA.AppServer.exe";
        private const string APSERVICE_EXE = "APService.exe";
        private const int STOP_WAIT_MS = 30000;

        private static Process _Server;

        /// <summary>
        /// Carries out the operation; gives one of SControlRetCode's codes: NotFound when the program is
        /// missing, or, for Stop, when this monitor has no running server of its own.
        /// </summary>
        public static int Execute(SControlOperId operId)
        {
            try
            {
                switch (operId)
                {
                    case SControlOperId.Start:
                        if (_Server != null && !_Server.HasExited)
                            return SControlRetCode.Ok;
                        _Server = StartProgram(SERVER_EXE, "-console");
                        return _Server == null ? SControlRetCode.NotFound : SControlRetCode.Ok;
                    case SControlOperId.StartAc:
                        return StartProgram(APSERVICE_EXE, "-console") == null ? SControlRetCode.NotFound : SControlRetCode.Ok;
                    case SControlOperId.Stop:
                        if (_Server == null || _Server.HasExited)
                            return SControlRetCode.NotFound;
                        _Server.StandardInput.WriteLine("exit");
                        if (!_Server.WaitForExit(STOP_WAIT_MS))
                            _Server.Kill();
                        _Server.Dispose();
                        _Server = null;
                        return SControlRetCode.Ok;
                }
            }
            catch (Exception)
            {
                return SControlRetCode.Error;
            }
            return SControlRetCode.Error;
        }

        /// <summary>
        /// True when the server's port at host:port answers within half a second.
        /// </summary>
        public static bool IsServerRunning(string remoteServer)
        {
            string[] parts = (remoteServer ?? String.Empty).Split(':');
            int port;
            if (parts.Length != 2 || !int.TryParse(parts[1], out port))
                return false;
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(parts[0], port).Wait(500) && client.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private static Process StartProgram(string exeName, string arguments)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.Combine(dir, exeName);
            if (!File.Exists(exe))
                return null;
            ProcessStartInfo psi = new ProcessStartInfo();
            if (Type.GetType("Mono.Runtime") != null)
            {
                psi.FileName = "mono";
                psi.Arguments = "\"" + exe + "\" " + arguments;
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            }
            else
            {
                psi.FileName = exe;
                psi.Arguments = arguments;
            }
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.CreateNoWindow = true;
            return Process.Start(psi);
        }
    }
}
