/*
 * Applies an unpacked update package to a program folder when run with "/UU". MainProc picks the
 * operation, UpgradeUpdate frames Upgrade in a log block, and Upgrade checks the folder's version
 * against the package's range and refuses while listed programs run from the folder. It then stops
 * the program's Windows service, may zip the files to be replaced, copies each package folder in
 * start-version order and records the end version. Files under the package's app-data folder go to
 * the settings' app-data folder instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace update
{
  /// <summary>
  /// The entry that update.exe finds in updategui.dll: it sets the culture and runs the operation
  /// named by the command line, "/UU &lt;unpacked package folder&gt; [&lt;program folder&gt;]".
  /// </summary>
  public static class UpdateLauncher
  {
    // Programs of the folder whose files the update replaces.
    static readonly string[] LockingProcesses = { "station", "MELVILIA.AppServer" };

    /// <summary>
    /// Only the calling thread's culture and UI culture change.
    /// </summary>
    public static void SetUkUaCulture()
    {
      CultureInfo culture = new CultureInfo("uk-UA");
      Thread.CurrentThread.CurrentCulture = culture;
      Thread.CurrentThread.CurrentUICulture = culture;
    }

    public static void MainProc(string[] args)
    {
      string op = args != null && args.Length > 0 ? GetOperName(args[0]) : null;
      // Any other operation, or /UU without a package folder, returns silently.
      if (op != Utils.OP_UPGRADEUPDATE || args.Length < 2)
        return;
      // Without a third argument the program folder is the one this application domain started
      // from.
      string zvitDir = args.Length > 2 ? args[2] : AppDomain.CurrentDomain.BaseDirectory;
      string error;
      if (!UpgradeUpdate(zvitDir, args[1], out error))
        Utils.SafeShowMessage(error);
    }

    static string GetOperName(string arg)
    {
      if (string.IsNullOrEmpty(arg) || arg[0] != '/')
        return null;
      // "/uu-silent" gives index 3, so Substring(1, 2) yields "uu" and the result is "UU".
      int index = arg.IndexOf('-');
      return (index >= 0 ? arg.Substring(1, index - 1) : arg.Substring(1)).ToUpper();
    }

    /// <summary>
    /// Applies the unpacked package to the program folder when the folder's version lies between
    /// the package's start version (inclusive) and its end version; gives the reason otherwise.
    /// </summary>
    internal static bool UpgradeUpdate(string zvitDir, string unpackedDir, out string error)
    {
      Directory.CreateDirectory(Path.Combine(zvitDir, Utils.PR_LOG));
      // Backslashes become slashes so GetFileName finds the file name on platforms that split
      // paths only on '/'.
      string log = Path.Combine(Path.Combine(zvitDir, Utils.PR_LOG), Path.GetFileName(Utils.PR_FILENAME.Replace('\\', '/')));
      Utils.AddLog(Utils.UP_BLOCK_BEGIN + Utils.OP_UPGRADEUPDATE + " " + unpackedDir + " " + DateTime.Now, log);
      error = Upgrade(zvitDir, unpackedDir, log);
      if (error != null)
        Utils.AddLog(Utils.UP_ERROR + " " + error, log);
      Utils.AddLog(Utils.UP_BLOCK_END + DateTime.Now, log);
      return error == null;
    }

    static string Upgrade(string zvitDir, string unpackedDir, string log)
    {
      int ver, rel, bld, startVer, startRel, startBld, endVer, endRel, endBld;
      if (!Utils.GetDirVersion(zvitDir, out ver, out rel, out bld))
        return "Не вдалося визначити версію програми у папці " + zvitDir;
      if (!Directory.Exists(unpackedDir)
          || !Utils.GetStartVersion(unpackedDir, out startVer, out startRel, out startBld)
          || !Utils.GetEndVersion(unpackedDir, out endVer, out endRel, out endBld))
        return "Папка " + unpackedDir + " не містить пакета оновлення";
      Version current = new Version(ver, rel, bld);
      // The start version counts, the end does not: for a 1.2.0 to 1.3.0 package, 1.2.5 passes,
      // while 1.3.0 and 1.1.9 are refused.
      if (current < new Version(startVer, startRel, startBld) || current >= new Version(endVer, endRel, endBld))
        return string.Format("Пакет оновлює версії з {0} до {1}, а версія програми {2}",
          Utils.VersionToString(startVer, startRel, startBld), Utils.VersionToString(endVer, endRel, endBld), Utils.VersionToString(ver, rel, bld));
      // Only copies of these programs running from zvitDir block the update.
      foreach (string procName in LockingProcesses)
        if (Utils.GetProcListByNameAndExecuteDir(procName, zvitDir).Count > 0)
          return "Закрийте " + procName + " перед оновленням";

      List<string> packageDirs = PackageDirs(unpackedDir);
      string serviceName = Utils.GetServiceName(zvitDir);
      // True only when this run stopped a running service, so the finally block restarts only a
      // service that was running before.
      bool serviceStopped = ControlService(serviceName, false, log);
      try
      {
        // The backup is made before copying so it holds the old files.
        if (Utils.NeedSaveBackup(zvitDir))
          SaveBackup(zvitDir, packageDirs, Utils.VersionToString(ver, rel, bld), log);
        string appDataDir = Utils.AppDataDir(zvitDir);
        foreach (string packageDir in packageDirs)
          CopyPackage(packageDir, zvitDir, appDataDir);
        // Written only after every package folder is copied, so an exception while copying leaves
        // the recorded version unchanged.
        Utils.WriteDirVersion(zvitDir, endVer, endRel, endBld);
      }
      catch (Exception e)
      {
        // The finally block still runs, so the service is restarted before the message is
        // returned.
        return e.Message;
      }
      finally
      {
        if (serviceStopped)
          ControlService(serviceName, true, log);
      }
      Utils.AddLog(Utils.UP_COMPLETE + " " + Utils.VersionToString(endVer, endRel, endBld), log);
      return null;
    }

    // The package folder itself, or its first-level subfolders in the order of their start versions.
    static List<string> PackageDirs(string unpackedDir)
    {
      List<string> dirs = new List<string>();
      // A header at the top level marks a single package; otherwise each first-level subfolder
      // counts as one.
      if (File.Exists(Path.Combine(unpackedDir, Utils.UPD_CONFIG_XML)))
      {
        dirs.Add(unpackedDir);
        return dirs;
      }
      dirs.AddRange(Directory.GetDirectories(unpackedDir, "*", SearchOption.TopDirectoryOnly));
      // Subfolders starting at 1.3 and 1.2 are applied 1.2 first, then 1.3.
      dirs.Sort((a, b) => StartVersion(a).CompareTo(StartVersion(b)));
      return dirs;
    }

    static Version StartVersion(string packageDir)
    {
      string value;
      Utils.GetPatchTagValue(packageDir, out value, Utils.PATCH_SRC_VER_TAG);
      // An unreadable start version counts as 0.0 and sorts first.
      return Utils.ParceVersion(value) ?? new Version();
    }

    // Files of a package folder, as paths relative to it, without the package's own header.
    static IEnumerable<string> PackageFiles(string packageDir)
    {
      foreach (string file in Directory.GetFiles(packageDir, "*", SearchOption.AllDirectories))
      {
        // Trimming a trailing separator keeps the +1 past the separator either way: "C:\p\" and
        // "C:\p" both turn "C:\p\a\b.dll" into "a\b.dll".
        string relPath = file.Substring(packageDir.TrimEnd(Path.DirectorySeparatorChar).Length + 1);
        // Only the top-level header is left out, compared ignoring case.
        if (string.Compare(relPath, Utils.UPD_CONFIG_XML, true) != 0)
          yield return relPath;
      }
    }

    static string TargetPath(string relPath, string zvitDir, string appDataDir)
    {
      string appDataTag = Utils.PATCH_APPDATA_DIR.TrimEnd('\\');
      // A path whose first folder is the app-data tag, compared ignoring case, loses that folder
      // and goes under appDataDir; any other path keeps its relative place under zvitDir.
      if (relPath.StartsWith(appDataTag + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
        return Path.Combine(appDataDir, relPath.Substring(appDataTag.Length + 1));
      return Path.Combine(zvitDir, relPath);
    }

    static void CopyPackage(string packageDir, string zvitDir, string appDataDir)
    {
      foreach (string relPath in PackageFiles(packageDir))
      {
        string target = TargetPath(relPath, zvitDir, appDataDir);
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        // Missing target folders are created first; existing files are overwritten.
        File.Copy(Path.Combine(packageDir, relPath), target, true);
      }
    }

    // Zips the program files that the package replaces into the backup folder of the settings.
    static void SaveBackup(string zvitDir, List<string> packageDirs, string version, string log)
    {
      string backupDir = Utils.BackupDir(zvitDir);
      // An empty backup setting falls back to BACKUP inside the program folder.
      if (string.IsNullOrEmpty(backupDir))
        backupDir = Path.Combine(zvitDir, "BACKUP");
      Directory.CreateDirectory(backupDir);
      string backupFile = Path.Combine(backupDir, version + ".zip");
      using (ZipFile zip = ZipFile.Create(backupFile))
      {
        zip.BeginUpdate();
        foreach (string packageDir in packageDirs)
          foreach (string relPath in PackageFiles(packageDir))
          {
            // The existing file is looked for under zvitDir even for paths that CopyPackage sends
            // to app data.
            string existing = Path.Combine(zvitDir, relPath);
            // A file that an earlier package folder already added is stored once, from the first
            // folder that has it.
            if (File.Exists(existing) && zip.FindEntry(relPath, true) < 0)
              zip.Add(existing, relPath);
          }
        // Nothing is written to the zip until CommitUpdate.
        zip.CommitUpdate();
      }
      Utils.AddLog(Utils.UP_MESSAGE + " " + backupFile, log);
    }

    // Stops (start = false) or starts the program's Windows service; where there is no service
    // control, as under Mono, the run goes on. Returns whether the service was stopped.
    static bool ControlService(string serviceName, bool start, string log)
    {
      if (string.IsNullOrEmpty(serviceName))
        return false;
      try
      {
        using (ServiceController sc = new ServiceController(serviceName))
        {
          if (start)
          {
            sc.Start();
            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(1));
            return true;
          }
          // A service that is already stopped reports false, so it is not started afterwards.
          if (sc.Status == ServiceControllerStatus.Stopped)
            return false;
          sc.Stop();
          // A service that does not stop within a minute makes WaitForStatus throw, which the
          // catch below turns into false.
          sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMinutes(1));
          return true;
        }
      }
      catch (Exception e)
      {
        // Any failure is logged and counted as not stopped, so the update goes on without a
        // service restart.
        Utils.AddLog(Utils.UP_MESSAGE + " " + serviceName + ": " + e.Message, log);
        return false;
      }
    }
  }
}
