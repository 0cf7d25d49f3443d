/*
 * Bootstraps an updater whose interface and logic live in a separately loaded updategui.dll. The
 * static constructor runs first and finds the UpdateLauncher type through ResolveLauncher, storing
 * it in the shared _Launcher field. Main removes leftover files and folders next to the
 * executable. If no launcher was found, Main copies the DLL in from an unpacked folder given as
 * the second argument and resolves again. Finally it hands the arguments to the launcher's static
 * MainProc, and does nothing when no launcher exists.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace update
{
    static class Program
    {        
        const string OP_UPDATE = "UU";
        /// <summary>
        /// This one name is used both to find the DLL and as the file name it is copied to.
        /// </summary>
        const string UPD_DLL = "updategui.dll";

        // Виведення UpdateLauncher: клас може жити у різних DLL
        static Type _Launcher;
        /// <summary>
        /// Leaves _Launcher null when the DLL is missing, cannot be loaded, or lacks the type, so
        /// every caller has to check for null.
        /// </summary>
        static void ResolveLauncher()
        {
            try
            {
                string exeDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
                string exeName = Path.GetFileName(typeof(Program).Assembly.Location).ToLower();
                string dll;
                // Running as update_tmp.exe prefers updategui_tmp.dll in the same directory and
                // falls back to updategui.dll only when that file is absent.
                if (exeName == "update_tmp.exe")
                {
                    // Для update_tmp.exe — шукаємо updategui_tmp.dll
                    dll = Path.Combine(exeDir, "updategui_tmp.dll");
                    if (!File.Exists(dll))
                        dll = Path.Combine(exeDir, UPD_DLL);
                }
                else
                {
                    dll = Path.Combine(exeDir, UPD_DLL);
                }
                if (!File.Exists(dll)) { _Launcher = null; return; }
                // LoadFrom грузить DLL у поточний AppDomain
                Assembly asm = Assembly.LoadFrom(dll);
                _Launcher = asm.GetType("update.UpdateLauncher");
            }
            catch { _Launcher = null; }
        }

        /// <summary>
        /// Because this runs before Main, Main can already read _Launcher to decide whether the
        /// fallback is needed.
        /// </summary>
        static Program()
        {
            ResolveLauncher();
            if (_Launcher != null)
            {
                _Launcher.InvokeMember("SetUkUaCulture",
                    BindingFlags.InvokeMethod, null, null, null);
            }
        }

        // Если updategui.dll в распакованной папке есть — копируем.
        // Если updategui.dll там нет — перебираем subfolders unpackedDir
        // и выбираем папку с наибольшей версией (числовое имя папки).
        static void TryCopyAndResolveDll(string unpackedDir)
        {
            try
            {
                string src = Path.Combine(unpackedDir, UPD_DLL);
                // When no DLL sits at the top level, only subfolders with purely numeric names
                // that contain the DLL count; for subfolders "3", "12" and "abc", "12" wins.
                if (!File.Exists(src))
                {
                    int? newestVer = null;
                    foreach (string sub in Directory.GetDirectories(unpackedDir) ?? new string[0])
                    {
                        string name = Path.GetFileName(sub);
                        int v;
                        if (!int.TryParse(name, out v)) continue;
                        string subSrc = Path.Combine(sub, UPD_DLL);
                        if (!File.Exists(subSrc)) continue;
                        if (!newestVer.HasValue || newestVer.Value < v) newestVer = v;
                    }
                    if (newestVer.HasValue)
                    {
                        src = Path.Combine(Path.Combine(unpackedDir, newestVer.Value.ToString()), UPD_DLL);
                    }
                    else
                    {
                        src = null;
                    }
                }
                if (!string.IsNullOrEmpty(src))
                {
                    // The copy overwrites any existing DLL in the base directory. If running as
                    // update_tmp.exe with updategui_tmp.dll present, the following resolve still
                    // prefers that file.
                    File.Copy(src, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPD_DLL), true);
                    // После копирования — повторяем resolve (теперь LoadFrom возьмёт updategui.dll)
                    ResolveLauncher();
                }
            }
            catch { }
        }

        /// <summary>
        /// For example, "/UU-x" gives "UU", "/UU" gives "UU", and any argument not starting with
        /// '/' gives null.
        /// </summary>
        static string GetOperName(string arg)
        {
            if (string.IsNullOrEmpty(arg)) return null;
            if (arg[0] != '/') return null;
            arg = arg.Substring(1);
            int index = arg.IndexOf("-");
            if (index >= 0) return arg.Substring(0, index);
            return arg;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // The paths are relative to the application's base directory and are deleted before
            // any launcher code runs.
            string[] UnusedFiles = { @"Assistant\assistant.exe", "assistant.exe", @"consultant\miveno-consultant.exe", "miveno-consultant.exe" };
            DeleteUnusedFiles(UnusedFiles);
            string[] UnusedFolders = { "Assistant", "consultant" };
            DeleteUnusedFolders(UnusedFolders);

            // Резервная подгонка DLL: если launcher не найден, ищем updategui.dll
            // в распакованной папке, переданной вторым аргументом.
            if (_Launcher == null && args != null && args.Length > 1)
            {
                // args[1] is treated as the unpacked update directory, so this fallback only runs
                // when at least two arguments were passed.
                TryCopyAndResolveDll(args[1]);
                if (_Launcher != null)
                {
                    // The culture call is repeated here because the static constructor skipped it
                    // when no launcher was found.
                    _Launcher.InvokeMember("SetUkUaCulture",
                        BindingFlags.InvokeMethod, null, null, null);
                }
            }

            // Делегируем всю UI-логику в updategui.dll
            if (_Launcher != null)
            {
                // Wrapping args in an object array passes the whole string array as MainProc's
                // single parameter.
                _Launcher.InvokeMember("MainProc", BindingFlags.InvokeMethod,
                    null, null, new object[] { args });
            }
            // Если DLL не нашёлся — silent fail
        }
        /// <summary>
        /// Stops at the first failing delete and returns that exception's message, so later entries
        /// are not attempted; it returns an empty string when all succeed or the list is null.
        /// </summary>
        public static string DeleteUnusedFiles(string[] files)
        {
            if (files == null) return string.Empty;
            string FileName;
            foreach (string f in files)
            {
                FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f);
                try
                {
                    if (File.Exists(FileName))
                        File.Delete(FileName);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Deletes each existing folder recursively with all its contents, and, like the file
        /// version, returns at the first error.
        /// </summary>
        public static string DeleteUnusedFolders(string[] folders)
        {
            if (folders == null) return string.Empty;
            string FolderName;
            foreach (string f in folders)
            {
                try
                {
                    FolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f);
                    if (Directory.Exists(FolderName))
                        Directory.Delete(FolderName, true);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
            return string.Empty;
        }

    }
}
