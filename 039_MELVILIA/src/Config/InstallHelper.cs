/*
 * Finds out whether the Visual C++ 2015-2019 redistributable, .NET Framework 4.8, a .NET 6 runtime
 * and the WebView2 runtime are present, and fetches and runs installers for the first two.
 * Installed state comes from registry values, or from the output of the dotnet host's runtime and
 * SDK listings. Installer files are looked for under install\Redist in the program folder and then
 * in the app-data folder. A missing file is downloaded into the app-data folder, or into the
 * program folder when no app-data folder is given. It goes through a caller-supplied WebClient
 * into a .tmp file that is renamed only when complete. The Setup methods run those files elevated
 * and quietly, and the matching exit-code checks turn the returned code into success or a user
 * message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace MELVILIA.Config
{
    public static class InstallHelper
    {

        /// <summary>
        /// Relative folder combined with a base folder; the backslash makes it a Windows-style
        /// path.
        /// </summary>
        public const string RedistDir = "install\\Redist";
        public const string Net6Dir = "install\\net6";


        /// <summary>
        /// These names are used both when saving a download and when the Dist helpers look for an
        /// existing installer.
        /// </summary>
        public const string VC2015_19x86File = "vc_redist.x86.exe";
        private const string VC2015_19x86Url = "https://aka.ms/vs/16/release/vc_redist.x86.exe";
        public const string VC2015_19x64File = "vc_redist.x64.exe";
        private const string VC2015_19x64Url = "https://aka.ms/vs/16/release/vc_redist.x64.exe";

        /// <summary>
        /// IsVersionSupported needs a major version of exactly 14 and a minor version of at least
        /// 24. For example, 14.29 passes, while 14.16 and 15.0 fail.
        /// </summary>
        private const int VC2015_19MajorVer = 14;
        private const int VC2015_19MinorVer = 24;

        /// <summary>
        /// A single file name serves both architectures for .NET Framework 4.8.
        /// </summary>
        public const string Net48File = "ndp48-x86-x64-allos-enu.exe";
        private const string Net48Url = "https://go.microsoft.com/fwlink/?linkid=2088631";

        /// <summary>
        /// Substrings searched for by IsVer_11_03; a name containing either one matches.
        /// </summary>
        private const string Ver_6_Miveno = "11.03.";
        private const string Ver_6_Zalsaria = "01.04.";

        /// <summary>
        /// v6_any matches any 6.0 entry in dotnet output, and v6_0_36 is the narrower text used
        /// when checking for removal.
        /// </summary>
        private const string v6_any = "6.0.";
        private const string v6_0_36 = "6.0." + "36";
        private const string v10_any = "10.0.";

        /// <summary>
        /// Receives the bytes received so far and the total, which is -1 when the server gave no
        /// usable Content-Length.
        /// </summary>
        public delegate void DownloadProgressDelegate(int current, int total);
        /// <summary>
        /// Supplies the WebClient for a URL; DownloadFile disposes the client after use.
        /// </summary>
        public delegate WebClient RecolveWebClientDelegate(string url);

        /// <summary>
        /// IsInstalled handles only the three VC2015to2019 values; every other value returns false.
        /// </summary>
        private enum RedistributablePackageVersion
        {
            VC2005x86 = 0,
            VC2005x64 = 1,
            VC2008x86 = 2,
            VC2008x64 = 3,
            VC2010x86 = 4,
            VC2010x64 = 5,
            VC2012x86 = 6,
            VC2012x64 = 7,
            VC2013x86 = 8,
            VC2013x64 = 9,
            VC2015x86 = 10,
            VC2015x64 = 11,
            VC2017x86 = 12,
            VC2017x64 = 13,
            VC2017arm64 = 14,
            VC2015to2019x86 = 15,
            VC2015to2019x64 = 16,
            VC2015to2019arm64 = 17,
        }

        private static class RedistributablePackage
        {
            /// <summary>
            /// Fallback read when a Runtimes key has no Major or Minor value.
            /// </summary>
            private const string RuntimeMinimumKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\DevDiv\\VC\\Servicing\\14.0\\RuntimeMinimum";

            /// <summary>
            /// Any exception returns false. That includes a missing Major value under the arm64
            /// key, which fails on ToString, and an int.Parse failure in IsVersionSupported.
            /// </summary>
            public static bool IsInstalled(RedistributablePackageVersion redistributableVersion)
            {
                try
                {
                    switch (redistributableVersion)
                    {
                        case RedistributablePackageVersion.VC2015to2019x86:
                            return CheckRuntimeKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\VisualStudio\\14.0\\VC\\Runtimes\\X86");
                        case RedistributablePackageVersion.VC2015to2019x64:
                            return CheckRuntimeKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\VisualStudio\\14.0\\VC\\Runtimes\\X64");
                        case RedistributablePackageVersion.VC2015to2019arm64:
                            // The arm64 key is tried in the native registry view first, then under
                            // WOW6432Node.
                            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\VisualStudio\\14.0\\VC\\Runtimes\\arm64", false)
                                ?? Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\VisualStudio\\14.0\\VC\\Runtimes\\arm64", false);
                            if (key == null)
                                return false;
                            using (key)
                            {
                                string major = key.GetValue("Major").ToString();
                                string minor = key.GetValue("Minor").ToString();
                                return IsVersionSupported(major, minor);
                            }
                        default:
                            return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Registry.GetValue returns null here both for a missing key and for a missing value.
            /// Then the version string is split instead: "14.29.30133" gives "14" and "29", which
            /// passes.
            /// </summary>
            private static bool CheckRuntimeKey(string runtimeKeyPath)
            {
                object major = Registry.GetValue(runtimeKeyPath, "Major", null);
                object minor = Registry.GetValue(runtimeKeyPath, "Minor", null);
                if (major != null && minor != null)
                    return IsVersionSupported(major.ToString(), minor.ToString());

                object version = Registry.GetValue(RuntimeMinimumKey, "Version", null);
                if (version == null)
                    return false;

                string[] parts = version.ToString().Split('.');
                if (parts.Length < 2)
                    return false;

                return IsVersionSupported(parts[0], parts[1]);
            }

            /// <summary>
            /// int.Parse throws on text that is not a number; the try in IsInstalled turns that
            /// into false.
            /// </summary>
            private static bool IsVersionSupported(string major, string minor)
            {
                return int.Parse(major) == VC2015_19MajorVer && int.Parse(minor) >= VC2015_19MinorVer;
            }
        }


        /// <summary>
        /// Only the download and save paths pass createIfNot, so lookups never create folders.
        /// </summary>
        private static string GetRedistDir(string baseDir, bool createIfNot = false)
        {
            var redistDir = Path.Combine(baseDir, RedistDir);

            if (createIfNot && !Directory.Exists(redistDir))
            {
                Directory.CreateDirectory(redistDir);
            }

            return redistDir;
        }

        //############# NET 6 #################

        private static string GetNet6Dir(string baseDir, bool createIfNot = false)
        {
            var net6Dir = Path.Combine(baseDir, Net6Dir);

            if (createIfNot && !Directory.Exists(net6Dir))
            {
                Directory.CreateDirectory(net6Dir);
            }

            return net6Dir;
        }

        /// <summary>
        /// For example, a name containing "11.03." or "01.04." returns true; anything else returns
        /// false.
        /// </summary>
        public static bool IsVer_11_03(string sUpdNameContainingVer)
        {
            return sUpdNameContainingVer.Contains(Ver_6_Miveno)
                || sUpdNameContainingVer.Contains(Ver_6_Zalsaria);
        }


        //############# VC 2015_19 ############

        private static string GetVC2015_19Dist(string baseDir)
        {
            // Only null falls back to the application folder. An empty string gives a path
            // relative to the current directory.
            baseDir = baseDir ?? AppDomain.CurrentDomain.BaseDirectory;
            // IntPtr.Size is 4 in a 32-bit process, which selects the x86 installer; otherwise the
            // x64 one is used.
            return Path.Combine(GetRedistDir(baseDir), IntPtr.Size == 4 ? VC2015_19x86File : VC2015_19x64File);
        }

        private static string GetVC2015_19x86Dist(string baseDir)
        {
            baseDir = baseDir ?? AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(GetRedistDir(baseDir), VC2015_19x86File);
        }

        /// <summary>
        /// Writes data under the redistributable folder, creating the folder if needed and
        /// overwriting any file of the same name.
        /// </summary>
        public static void SaveRedistFile(string baseDir, string fileName, byte[] data)
        {
            fileName = Path.Combine(GetRedistDir(baseDir, true), fileName);
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                file.Write(data, 0, data.Length);
                file.Close();
            }
        }

        /// <summary>
        /// Only the installer matching this process's bitness is looked for; a null folder falls
        /// back to the application folder.
        /// </summary>
        public static bool CheckVC2015_19Available(string prgDir, string appDataDir)
        {
            return File.Exists(GetVC2015_19Dist(prgDir)) || File.Exists(GetVC2015_19Dist(appDataDir));
        }
        public static bool CheckVC2015_19x86Available(string prgDir, string appDataDir)
        {
            return File.Exists(GetVC2015_19x86Dist(prgDir)) || File.Exists(GetVC2015_19x86Dist(appDataDir));
        }

        private static string DownloadFile(string url, string appDataDir, string fileName, string packageName, bool is1C, RecolveWebClientDelegate recolveWebClientDelegate, DownloadProgressDelegate downloadProgressDelegate, bool isNet6File = false)
        {
            // isNet6File sends the file to install\net6 instead of the redistributable folder.
            var targetDir = isNet6File ? GetNet6Dir(appDataDir, true) : GetRedistDir(appDataDir, true);
            var filePath = Path.Combine(targetDir, fileName);
            // Writing to a .tmp file first means a partial download never sits under the final
            // name that the Available checks look for.
            string tempFile = Path.Combine(targetDir, fileName) + ".tmp";

            using (FileStream file = new FileStream(tempFile, FileMode.Create, FileAccess.Write))
            {
                try
                {
                    using (WebClient client = recolveWebClientDelegate(url))
                    {
                        using (Stream response = client.OpenRead(url))
                        {
                            byte[] buffer = new byte[65535];
                            int total;
                            // A missing or non-numeric Content-Length leaves total at -1, and the
                            // loop then reads until the stream ends.
                            if (!Int32.TryParse(client.ResponseHeaders.Get("Content-Length"), out total))
                                total = -1;
                            int bytesDownloaded = 0, bytesRead;
                            // The loop stops after total bytes or at end of stream. For example,
                            // with total 100000 it reads 65535 bytes, then 34465, then stops with
                            // bytesDownloaded equal to total.
                            while ((bytesDownloaded < total || total < 0) && (bytesRead = response.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                file.Write(buffer, 0, bytesRead);
                                bytesDownloaded += bytesRead;
                                if (downloadProgressDelegate != null)
                                    downloadProgressDelegate(bytesDownloaded, total);
                            }
                            // A stream that ends before the announced length fails the download
                            // instead of keeping a truncated file.
                            if (total >= 0 && bytesDownloaded < total)
                                throw new IOException("Download incomplete.");
                        }
                    }
                    // File.Move throws when the destination exists, so the old copy is removed
                    // first.
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    // The temporary file is closed before the move so it is not held open while
                    // being renamed.
                    file.Close();
                    File.Move(tempFile, filePath);
                }
                catch (Exception e)
                {
                    // The temporary file is removed, and errors while deleting it are ignored. The
                    // original exception is replaced by one carrying only the formatted message
                    // text.
                    file.Close();
                    if (File.Exists(tempFile))
                    {
                        try { File.Delete(tempFile); }
                        catch { }
                    }
                    throw new Exception(FormatDownloadException(packageName, e, is1C));
                }
            }

            return filePath;
        }

        /// <summary>
        /// Returns null when e is null. Otherwise it names the package twice and picks a contact
        /// line: the 1C case first, then Windows major version 6 or later, else the telephone line.
        /// A blank line and the message of each exception down the InnerException chain follow.
        /// </summary>
        public static string FormatDownloadException(string packageName, Exception e, bool is1C)
        {
            if (e == null)
                return null;

            StringBuilder errBuild = new StringBuilder();
            errBuild.Append("Під час встановлення пакета ");
            errBuild.Append(packageName);
            errBuild.AppendLine(" виникла помилка.");
            errBuild.Append("Для коректної роботи необхідно встановити пакет ");
            errBuild.Append(packageName);
            errBuild.AppendLine(".");
            if (is1C)
                errBuild.AppendLine("Зверніться до адміністратора або зателефонуйте до технічної підтримки.");
            else if (Environment.OSVersion.Version.Major >= 6)
                errBuild.AppendLine("Зверніться до адміністратора або до організації, що вас обслуговує");
            else
                errBuild.AppendLine("Зверніться до адміністратора або зателефонуйте за номером телефону (000) 123-45-67");
            errBuild.AppendLine();
            while (e != null)
            {
                errBuild.AppendLine(e.Message);
                e = e.InnerException;
            }

            return errBuild.ToString();
        }

        /// <summary>
        /// Runs on a pool task and returns true without downloading when the installer for this
        /// bitness is already present. Otherwise both the x64 and x86 installers are downloaded,
        /// and a failure in either faults the task.
        /// </summary>
        public static Task<bool> CheckDownloadVC2015_19Async(string prgDir, string appDataDir, bool is1C, RecolveWebClientDelegate recolveWebClientDelegate, DownloadProgressDelegate downloadProgressDelegate)
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                if (CheckVC2015_19Available(prgDir, appDataDir))
                    return true;

                DownloadFile(VC2015_19x64Url, string.IsNullOrEmpty(appDataDir) ? prgDir : appDataDir, VC2015_19x64File, "Microsoft Visual C++ 2015-2019", is1C, recolveWebClientDelegate, downloadProgressDelegate);
                DownloadFile(VC2015_19x86Url, string.IsNullOrEmpty(appDataDir) ? prgDir : appDataDir, VC2015_19x86File, "Microsoft Visual C++ 2015-2019", is1C, recolveWebClientDelegate, downloadProgressDelegate);

                // The result re-checks only the installer for the current bitness.
                return CheckVC2015_19Available(prgDir, appDataDir);
            });
        }

        /// <summary>
        /// A 32-bit process accepts only the x86 runtime; a 64-bit process accepts x64 or arm64.
        /// </summary>
        public static bool CheckIsVC2015_19Installed()
        {
            if (IntPtr.Size == 4)
                return RedistributablePackage.IsInstalled(RedistributablePackageVersion.VC2015to2019x86);
            else
                return RedistributablePackage.IsInstalled(RedistributablePackageVersion.VC2015to2019x64) ||
                    RedistributablePackage.IsInstalled(RedistributablePackageVersion.VC2015to2019arm64);
        }


        /// <summary>
        /// In runtime mode, a true result from IsProcessCheckPassed means the listing produced
        /// output; whether 6.0 desktop or ASP.NET Core runtimes exist is carried in the out flags.
        /// The SDK listing is tried only when the runtime listing fails and not for removal, and it
        /// overwrites both flags.
        /// </summary>
        public static bool IsDotNet6RuntimeInstalled(bool isForRemoval, out bool isDesktopInstalled, out bool isAspCoreInstalled)
        {
            string verDotNet = isForRemoval ? v6_0_36 : v6_any;

            if (IsProcessCheckPassed(false, verDotNet, out isDesktopInstalled, out isAspCoreInstalled)) return true;

            if (!isForRemoval && IsProcessCheckPassed(true, verDotNet, out isDesktopInstalled, out isAspCoreInstalled))
                return true;

            return false;
        }

        private static bool IsProcessCheckPassed(bool isSDK, string verDotNetToCheck,
                out bool isDesktopInstalled, out bool isAspCoreInstalled)
        {
            // Both flags start false, so every early return reports nothing installed.
            isDesktopInstalled = false;
            isAspCoreInstalled = false;

            string textOut = string.Empty, textError = string.Empty;
            //get dotnet path
            try
            {
                //start "where" command to retrieve package executable path.
                ProcessStartInfo infoGetDotNetPath = new ProcessStartInfo()
                {
                    FileName = Environment.OSVersion.Platform == PlatformID.Win32NT ? "where" : "which",  //Windows
                    Arguments = "dotnet",
                    RedirectStandardOutput = true,    //sets the value indicating whether the output for an application is written to the StandardOutput stream.
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                string dotnetExecutable = null;
                using (Process infoGetDotNetPathProc = Process.Start(infoGetDotNetPath))
                {
                    // where or which prints the matching paths; the output is trimmed so a
                    // trailing line break does not break the File.Exists test.
                    dotnetExecutable = infoGetDotNetPathProc.StandardOutput.ReadToEnd().Trim();
                    infoGetDotNetPathProc.WaitForExit();
                    Logger.LogInfo("IsProcessCheckPassed", "path: " + dotnetExecutable);
                }

                // When the lookup prints nothing, two standard Windows install paths are used,
                // joined by CRLF as if where had printed them.
                if(string.IsNullOrEmpty(dotnetExecutable))
                {
                    dotnetExecutable = "C:\\Program Files\\dotnet\\dotnet.exe\r\n" +
                        "C:\\Program Files (x86)\\dotnet\\dotnet.exe";
                }

                // The first listed path that exists as a file is used.
                var paths = Regex.Split(dotnetExecutable, "\r\n");

                bool successdotnetPath = false;
                foreach (var path in paths)
                {
                    if (File.Exists(path))
                    {
                        dotnetExecutable = path;
                        successdotnetPath = true;
                        break;
                    }
                }

                if(!successdotnetPath)
                {
                    Logger.LogInfo("IsProcessCheckPassed", "Dotnet executable not found.");

                    return false;
                }

                var info = new ProcessStartInfo()
                {
                    //get DOT NET path 
                    FileName = dotnetExecutable,
                    Arguments = (isSDK ? "--list-sdks" : "--list-runtimes"),
                    RedirectStandardOutput = true,    //sets the value indicating whether the output for an application is written to the StandardOutput stream.
                    RedirectStandardError = true,    
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process proc = Process.Start(info))
                {
                    textOut = proc.StandardOutput.ReadToEnd();
                    // Standard error is read only to drain the redirected stream; its text is
                    // discarded.
                    proc.StandardError.ReadToEnd();

                    // The 4000 ms wait starts after the output has been read to the end. On
                    // timeout the process is killed, and kill failures are only logged.
                    if (!proc.WaitForExit(4000))
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch (InvalidOperationException ioe)
                        {
                            Logger.LogException(ioe);
                        }
                        catch (Exception exc)
                        {
                            Logger.LogException(exc);
                        }
                    }
                    if (proc.HasExited)
                    {
                        try
                        {
                            proc.Close();
                        }
                        catch (Exception exc)
                        {
                            Logger.LogException(exc);
                        }
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception werr)
            {
                Logger.LogException(werr);
                return false;
            }
            catch (InvalidOperationException ioe)
            {
                Logger.LogException(ioe);
                return false;
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
                return false;
            }

            //.NET 6 is NOT installed.
            if (string.IsNullOrEmpty(textOut) || textOut.Contains("CommandNotFpundException") || !string.IsNullOrEmpty(textError))
                return false;

            Logger.LogInfo("IsProcessCheckPassed", string.Format("issdk: {0}{1}{2}", isSDK, Environment.NewLine, textOut));

            // In SDK mode one matching line sets both flags. For example, "6.0.428 [path]"
            // contains "6.0.".
            if (isSDK)
            {
                bool bCheckDotNet6 = textOut.Contains(verDotNetToCheck);
                if (bCheckDotNet6)
                {
                    isDesktopInstalled = true;
                    isAspCoreInstalled = true;
                }

                return bCheckDotNet6;
            }


            // In runtime mode each flag needs the runtime name followed by the version text. For
            // example, "Microsoft.WindowsDesktop.App 6.0.36 [path]" sets the desktop flag for both
            // v6_any and v6_0_36.
            if (textOut.Contains("Microsoft.WindowsDesktop.App " + verDotNetToCheck))
            {
                isDesktopInstalled = true;
            }

            if (textOut.Contains("Microsoft.AspNetCore.App " + verDotNetToCheck))
            {
                isAspCoreInstalled = true;
            }

            Logger.LogInfo("IsProcessCheckPassed", string.Format("isD: {0}, isA: {1}", isDesktopInstalled, isAspCoreInstalled));
            return true;
        }

        /// <summary>
        /// Checks the x86 runtime whatever the bitness of this process.
        /// </summary>
        public static bool CheckIsVC2015_19x86Installed()
        {
            return RedistributablePackage.IsInstalled(RedistributablePackageVersion.VC2015to2019x86);
        }

        /// <summary>
        /// The installer for this bitness is taken from the program folder, else the app-data
        /// folder; the second path is not checked for existence. Each run uses the runas verb with
        /// shell execute and waits for the installer to finish. Any exception, including a missing
        /// file or a refused elevation, returns -1, as does a call where neither step runs.
        /// </summary>
        public static long SetupVC2015_19(string prgDir, string appDataDir, bool forCurArch, bool additional)
        {
            int exitCode = -1;

            string filePath = GetVC2015_19Dist(prgDir);
            if (!File.Exists(filePath))
                filePath = GetVC2015_19Dist(appDataDir);

            try
            {
                if (forCurArch)
                {
                    ProcessStartInfo si = new ProcessStartInfo(filePath, "/q /norestart");
                    si.UseShellExecute = true;
                    si.Verb = "runas";
                    using (Process proc = Process.Start(si))
                    {
                        proc.WaitForExit();
                        exitCode = proc.ExitCode;
                    }
                }
                // The x86 installer runs additionally only in a 64-bit process.
                if ((IntPtr.Size == 8) && additional)
                {
                    filePath = GetVC2015_19x86Dist(prgDir);
                    if (!File.Exists(filePath))
                        filePath = GetVC2015_19x86Dist(appDataDir);
                    ProcessStartInfo si = new ProcessStartInfo(filePath, "/q /norestart");
                    si.UseShellExecute = true;
                    si.Verb = "runas";
                    using (Process proc = Process.Start(si))
                    {
                        proc.WaitForExit();
                        // The x86 exit code replaces the first one only when the first step did
                        // not run or returned 0. For example, x64 3010 and x86 0 keep 3010, while
                        // x64 0 and x86 5 give 5.
                        if (!forCurArch || exitCode == 0)
                            exitCode = proc.ExitCode;
                    }
                }
                return exitCode;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 0 succeeds with no message, and 1641 or 3010 succeed with a message asking for a
        /// restart. Code 5 adds a note about insufficient rights to the error text. Any other code,
        /// including -1 from SetupVC2015_19, gives an error message containing the code and the
        /// contact line chosen as in FormatDownloadException.
        /// </summary>
        public static bool CheckSetupVC2015_19ExitCode(long exitCode, bool is1C, out string errMessage)
        {
            if (exitCode == 0)
            {
                errMessage = null;
                return true;
            }
            string error = string.Empty;
            switch (exitCode)
            {
                case 5:
                    error = ", недостатньо прав для встановлення";
                    break;
                case 1641:
                case 3010:
                    errMessage = "Встановлено пакет Microsoft Visual C++\nДля застосування змін необхідно перезавантажити систему.";
                    return true;
            }
            if (is1C)
                errMessage = "Під час встановлення пакета Microsoft Visual C++ виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити пакет Microsoft Visual C++ 2015-2019.\nЗверніться до адміністратора.";
            else if (Environment.OSVersion.Version.Major >= 6)
                errMessage = "Під час встановлення пакета Microsoft Visual C++ виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити пакет Microsoft Visual C++ 2015-2019.\nЗверніться до адміністратора або до організації, що вас обслуговує";
            else
                errMessage = "Під час встановлення пакета Microsoft Visual C++ виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити пакет Microsoft Visual C++ 2015-2019.\nЗверніться до адміністратора або зателефонуйте за номером телефону (000) 123-45-67";

            return false;
        }

        public static string GetNet4Dist(string baseDir)
        {
            // Only null falls back to the application folder.
            baseDir = baseDir ?? AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(baseDir, GetRedistDir(baseDir), Net48File);
        }

        public static bool CheckNet4Available(string baseDir, string appDataDir)
        {
            return File.Exists(GetNet4Dist(baseDir)) || File.Exists(GetNet4Dist(appDataDir));
        }

        /// <summary>
        /// Works like CheckDownloadVC2015_19Async, but with a single installer that is the same for
        /// both architectures.
        /// </summary>
        public static Task<bool> CheckDownloadNet4Async(string prgDir, string appDataDir, bool is1C, RecolveWebClientDelegate recolveWebClientDelegate, DownloadProgressDelegate downloadProgressDelegate)
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                if (CheckNet4Available(prgDir, appDataDir))
                    return true;

                DownloadFile(Net48Url, string.IsNullOrEmpty(appDataDir) ? prgDir : appDataDir, Net48File, ".Net Framework 4.8", is1C, recolveWebClientDelegate, downloadProgressDelegate);

                return CheckNet4Available(prgDir, appDataDir);
            });
        }

        /// <summary>
        /// Reads the Full key, else the Client key. Install must parse to 1 and Release to at least
        /// 528040. A missing Release value fails on ToString and, like any exception, returns
        /// false.
        /// </summary>
        public static bool CheckIsNet4Installed()
        {
            try
            {
                var subKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", false);
                if (subKey == null)
                    subKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client", false);
                if (subKey == null)
                    return false;

                try
                {
                    var value = subKey.GetValue("Install");
                    long install;
                    if (value != null && Int64.TryParse(value.ToString(), out install) && install == 1)
                    {
                        value = subKey.GetValue("Release");
                        if (Int64.TryParse(value.ToString(), out install) && install >= 528040)
                            return true;
                    }

                }
                finally
                {
                    subKey.Close();
                }

            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first non-empty string pv value. Each GUID and base path pair is
        /// tried in the local machine hive, then the current user hive. Non-string pv values are
        /// ignored.
        /// </summary>
        public static bool CheckIsWebView2RuntimeInstalled()
        {
            string[] widowsRuntimeClientGuids =
            {
                "{F1E7C4F8-0D3B-4A6B-8F5A-6A2F9A1A5A1C}", // WebView2 Runtime
                "{F1E7EE4F-16C4-4A04-A5B2-C8DEBC0D8C5A}", // WebView2 Evergreen Client
                "{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}", // WebView2 Fixed Version Client
            };

            string[] winodsRuntimeClientKeys =
            {
                @"SOFTWARE\Microsoft\EdgeUpdate\Clients\",          // HKLM 64-bit / CU
                @"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\", // HKLM 32-bit
                @"SOFTWARE\Microsoft\EdgeWebView\",                 // fallback
            };

            foreach (var clientKeyGuid in widowsRuntimeClientGuids)
            {
                foreach (var baseKey in winodsRuntimeClientKeys)
                {
                    var fullPath = baseKey + clientKeyGuid;

                    using (var keyLM = Registry.LocalMachine.OpenSubKey(fullPath, writable: false))
                    {
                        if (keyLM?.GetValue("pv") is string sLMKey && !string.IsNullOrEmpty(sLMKey))
                            return true;
                    }

                    using (var keyCU = Registry.CurrentUser.OpenSubKey(fullPath, writable: false))
                    {
                        if (keyCU?.GetValue("pv") is string sCUKey && !string.IsNullOrEmpty(sCUKey))
                            return true;
                    }
                }
            }

            // After the GUID subkeys, the EdgeWebView key's own pv value is checked in both hives.
            var verKeyPath = @"SOFTWARE\Microsoft\EdgeWebView";

            using (var verKeyLM = Registry.LocalMachine.OpenSubKey(verKeyPath, writable: false))
            {
                if (verKeyLM?.GetValue("pv") is string sVerKeyLMValue && !string.IsNullOrEmpty(sVerKeyLMValue))
                    return true;
            }

            using (var verKeyCU = Registry.CurrentUser.OpenSubKey(verKeyPath, writable: false))
            {
                if (verKeyCU?.GetValue("pv") is string sVerKeyCUValue && !string.IsNullOrEmpty(sVerKeyCUValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The installer is taken from the program folder, else from the app-data folder, and run
        /// elevated and quietly. Its exit code is returned, or -1 when starting it throws.
        /// </summary>
        public static long SetupNet4(string prgDir, string appDataDir)
        {
            string filePath = GetNet4Dist(prgDir);
            if (!File.Exists(filePath))
                filePath = GetNet4Dist(appDataDir);
            int exitCode = -1;
            try
            {
                ProcessStartInfo si = new ProcessStartInfo(filePath, "/q /norestart");
                si.UseShellExecute = true;
                si.Verb = "runas";
                using (Process proc = Process.Start(si))
                {
                    proc.WaitForExit();
                    exitCode = proc.ExitCode;
                }
                return exitCode;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Maps exit codes like CheckSetupVC2015_19ExitCode, with messages naming .NET Framework
        /// 4.8.
        /// </summary>
        public static bool CheckSetupNet4ExitCode(long exitCode, bool is1C, out string errMessage)
        {
            if (exitCode == 0)
            {
                errMessage = null;
                return true;
            }
            string error = string.Empty;
            switch (exitCode)
            {
                case 5:
                    error = ", недостатньо прав для встановлення";
                    break;
                case 1641:
                case 3010:
                    errMessage = "Встановлено компонент .Net Framework 4.8\nДля застосування змін необхідно перезавантажити систему.";
                    return true;
            }
            if (is1C)
                errMessage = "Під час встановлення .Net Framework 4.8 виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити компонент .Net Framework версії 4.8.\nЗверніться до адміністратора.";
            else if (Environment.OSVersion.Version.Major >= 6)
                errMessage = "Під час встановлення .Net Framework 4.8 виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити компонент .Net Framework версії 4.8.\nЗверніться до адміністратора або до організації, що вас обслуговує";
            else
                errMessage = "Під час встановлення .Net Framework 4.8 виникла помилка: " + exitCode.ToString() + error + "\nДля коректної роботи необхідно встановити компонент .Net Framework версії 4.8.\nЗверніться до адміністратора або зателефонуйте за номером (000) 123-45-67";

            return false;
        }
    }
}
