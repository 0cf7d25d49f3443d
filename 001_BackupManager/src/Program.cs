/*
 * Starts the backup manager as one instance per executable location, by relaunching itself from a
 * temporary copy. Run without arguments from its install directory, it copies the files it needs
 * under the application data folder, starts that copy and kills itself. The copy sees "temp" in
 * its path, reads the original directory from miveno.path into lPath and reinitialises GlobalCfg
 * from there. Next Main sets the form icon and skin, asks for authorization unless arguments were
 * passed, and runs the main form. Argument-less runs delete temporary files when the form closes.
 */
namespace BackupManager
{
    using Common.UI;
    using MELVILIA.Config;
    using ICSharpCode.SharpZipLib.Tar;
    using Infragistics.Win.AppStyling;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ZvitInterface.Utl;

    public static class BackupManagerProgram
    {
        /// <summary>
        /// Skin names registered as "Default": the second when GlobalCfg.Is1CZvit is set, the first
        /// otherwise.
        /// </summary>
        private const string skinMiveno = "miveno";
        private const string skinFredo = "fredodefaultskin";

        /// <summary>
        /// Paths relative to the base directory that CopyAndRun copies one by one into the
        /// temporary folder. An entry that is missing or fails to copy is skipped. Entries with a
        /// subfolder, such as config\global.xml, get that folder created first.
        /// </summary>
        private static readonly string[] NecFiles = new string[]
        {
            "MELVILIA.Config.dll",
            "MELVILIA.dll",
            "ZvitInterface.dll",
            "DevExpress.dll",
            "Infragistics.Win.dll",
            "libuxtheme.so",
            "ZvitServerData.dll",
            "ZvitServerDataPg.dll",
            "ZvitServerDataFB.dll",
            "ZvData.dll",
            "ZvitData.dll",
            "PayInterface.dll",
            "PayData.dll",
            "ZvitOleDb.dll",
            "ZvitOleDbBorder.dll",
            "ZipWrapper.dll",
            "BackupManager.exe",
            "BackupManager.exe.config",
            "BackupManagerGui.dll",
            "Common.UI.dll",
            "DevExpress.Data.Desktop.v24.1.dll",
            "DevExpress.Data.v24.1.dll",
            "DevExpress.Drawing.v24.1.dll",
            "DevExpress.Office.v24.1.Core.dll",
            "DevExpress.Pdf.v24.1.Core.dll",
            "DevExpress.Pdf.v24.1.Drawing.dll",
            "DevExpress.PivotGrid.v24.1.Core.dll",
            "DevExpress.Printing.v24.1.Core.dll",
            "DevExpress.RichEdit.v24.1.Core.dll",
            "DevExpress.RichEdit.v24.1.Export.dll",
            "DevExpress.Sparkline.v24.1.Core.dll",
            "DevExpress.Utils.v24.1.dll",
            "DevExpress.XtraBars.v24.1.dll",
            "DevExpress.XtraBars.v24.1.Design.dll",
            "DevExpress.XtraEditors.v24.1.dll",
            "DevExpress.XtraEditors.v24.1.Design.dll",
            "DevExpress.XtraGrid.v24.1.dll",
            "DevExpress.XtraGrid.v24.1.Design.dll",
            "DevExpress.XtraLayout.v24.1.dll",
            "DevExpress.XtraLayout.v24.1.Design.dll",
            "DevExpress.XtraNavBar.v24.1.dll",
            "DevExpress.XtraNavBar.v24.1.Design.dll",
            "DevExpress.XtraPivotGrid.v24.1.dll",
            "DevExpress.XtraPivotGrid.v24.1.Design.dll",
            "DevExpress.XtraPrinting.v24.1.dll",
            "DevExpress.XtraPrinting.v24.1.Design.dll",
            "DevExpress.XtraTreeList.v24.1.dll",
            "DevExpress.XtraTreeList.v24.1.Design.dll",
            "DevExpress.XtraVerticalGrid.v24.1.dll",
            "DevExpress.XtraVerticalGrid.v24.1.Design.dll",
            "DevExpress.XtraWizard.v24.1.dll",
            "DevExpress.XtraWizard.v24.1.Design.dll",
            "FirebirdSql.Data.FirebirdClient.dll",
            "ICSharpCode.SharpZipLib.dll",
            "ICSharpCode.SharpZipLib.xml",
            "Infragistics4.Shared.v22.1.dll",
            "Infragistics4.Win.Misc.v22.1.dll",
            "Infragistics4.Win.UltraWinEditors.v22.1.dll",
            "Infragistics4.Win.v22.1.dll",
            @"config\global.xml",
            "Microsoft.Bcl.AsyncInterfaces.dll",
            "Microsoft.Bcl.HashCode.dll",
            "Microsoft.Extensions.Logging.Abstractions.dll",
            "Microsoft.Extensions.DependencyInjection.Abstractions.dll",
            "npgsql.dll",
            "System.Buffers.dll",
            "System.Collections.Immutable.dll",
            "System.Diagnostics.DiagnosticSource.dll",
            "System.Memory.dll",
            "System.Numerics.Vectors.dll",
            "System.Runtime.CompilerServices.Unsafe.dll",
            "System.Text.Encodings.Web.dll",
            "System.Text.Json.dll",
            "System.Threading.Channels.dll",
            "System.Threading.Tasks.Extensions.dll",
            "System.ValueTuple.dll" };
        /// <summary>
        /// Install directory as the program sees it. It starts as the running base directory; in
        /// the temporary copy Main replaces it with the original directory, so GlobalCfg and
        /// ApplyStyle read files from there.
        /// </summary>
        internal static string lPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Kept in a static field for the whole run so the named mutex stays open while the program
        /// is working.
        /// </summary>
        private static Mutex runOnce = null;

        [STAThread]
        public static void Main(string[] args)
        {
            // The mutex name is the MD5 of the executable's full path as uppercase hex. Copies at
            // different paths, such as the installed program and its temporary copy, therefore get
            // different mutexes and do not block each other.
            byte[] ba = ZvitMD5.ComputeHash(
                Encoding.UTF8.GetBytes(
                    Assembly.GetExecutingAssembly().Location));
            bool isUnique = false;
            StringBuilder hash = new StringBuilder();
            foreach (byte b in ba)
                hash.Append(b.ToString("X2"));
            // isUnique comes back false when a process at the same path already owns this name;
            // that second instance shows an error box and returns.
            runOnce = new Mutex(false, @"Local\" + hash.ToString(), out isUnique);
            if (!isUnique)
            {
                MsgBox.Show("Ви можете працювати одночасно тільки з одним екземпляром програми.",
                    "Помилка BackupManager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            List<string> paramList = new List<string>();
            // Quotes and spaces are trimmed from both ends of each argument. paramList always has
            // as many entries as args, so the later tests on either one agree.
            foreach (string s in args)
                paramList.Add(s.Trim('"', ' '));

            GlobalCfg.Init(AppDomain.CurrentDomain.BaseDirectory);
            if (paramList.Count == 0)
            {
                // With no arguments the path decides the role. A base directory containing
                // lowercase "temp" is treated as the relaunched copy. Anything else is the
                // installed program, which does not come back from CopyAndRun because that method
                // kills the process.
                if (lPath.Contains("temp"))
                {
                    string backFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "miveno.path");
                    if (File.Exists(backFile))
                    {
                        lPath = File.ReadAllText(backFile);

                        // When the stored text ends with a separator, GetDirectoryName strips just
                        // that separator, e.g. C:\App\ becomes C:\App.
                        if (lPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ||
                            lPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                        {
                            lPath = Path.GetDirectoryName(lPath);
                        }
                    }
                    else
                    {
                        // Without miveno.path the install directory is derived from the parent of
                        // the base directory instead.
                        lPath = Path.GetDirectoryName(
                            Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).ToString());
                    }
                    GlobalCfg.Init(lPath);
                }
                else
                {
                    CopyAndRun();
                }
            }

            // Called only after lPath and GlobalCfg are settled for this run.
            ZvitPathEnv.SetDllLoadPath();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The default icon sits in a private static field of Form, looked up under two names.
            // Whichever exists is overwritten, so forms created afterwards show the chosen icon.
            if (GlobalCfg.Is1CZvit)
            {
                (typeof(Form).GetField("defaultIcon", BindingFlags.Static | BindingFlags.NonPublic) ?? typeof(Form).GetField("default_icon", BindingFlags.Static | BindingFlags.NonPublic)).
                    SetValue(null, BackupManager.Properties.Resources._1CZVIT);

                SkinHelper.RegisterSkin("Default", skinFredo);
                SkinHelper.SetSkinStyle(skinFredo);
            }
            else
            {
                (typeof(Form).GetField("defaultIcon", BindingFlags.Static | BindingFlags.NonPublic) ?? typeof(Form).GetField("default_icon", BindingFlags.Static | BindingFlags.NonPublic)).
                    SetValue(null, BackupManager.Properties.Resources.new_dratavo);

                SkinHelper.RegisterSkin("Default", skinMiveno);
                SkinHelper.SetSkinStyle(skinMiveno);
            }

            // Any argument skips the authorization dialog. Without arguments the main form opens
            // only if the dialog returns OK; otherwise Main falls through to cleanup and exits.
            bool showMainForm = false;
            if (args.Length > 0)
            {
                showMainForm = true;
            }
            else
            {
                using (FormAuthorization auth = new FormAuthorization())
                {
                    if (auth.ShowDialog() == DialogResult.OK)
                    {
                        showMainForm = true;
                    }
                }
                // Lets pending window messages from the closed dialog be processed before the main
                // form starts.
                Application.DoEvents();
            }

            if (showMainForm)
            {
                // Blocks until the main form is closed.
                Application.Run(new FmBackupManager(args, GlobalCfg.InZvit, GlobalCfg.IsNetVersion));
            }

            // Runs after the main form closes or after a refused authorization. It deletes
            // temporary files, passing this executable's own path.
            if (paramList.Count == 0)
            {
                Utils.DeleteTempFiles(Application.ExecutablePath);
            }
        }

        /// <summary>
        /// Loads the style library config\style_m.isl from lPath when it exists. Any load error is
        /// swallowed, leaving the current style in place, and the stream is disposed in finally
        /// either way.
        /// </summary>
        public static void ApplyStyle()
        {
            string styleName = Path.Combine(lPath, @"config\style_m.isl");
            if (File.Exists(styleName))
            {
                FileStream fs = new FileStream(styleName, FileMode.Open, FileAccess.Read);
                if (fs != null)
                {
                    try
                    {
                        StyleManager.Load(fs);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        fs.Dispose();
                    }
                }
            }
        }

        public static void CopyAndRun()
        {
            // The target lies under GlobalCfg.AppData\temp\BackupManager. Its path contains
            // "temp", which is what Main tests to recognise the relaunched copy.
            string strTempPath = Path.Combine(GlobalCfg.AppData, @"temp\BackupManager");
            if (!Directory.Exists(strTempPath))
            {
                Directory.CreateDirectory(strTempPath);
            }
            // Records the real install directory for the copy to read back into lPath; it is
            // written before any file is copied.
            File.WriteAllText(Path.Combine(strTempPath, "miveno.path"), AppDomain.CurrentDomain.BaseDirectory);

            // Each file overwrites any earlier copy. Failures are swallowed per entry, so one
            // missing file does not stop the rest.
            foreach (string fileName in NecFiles)
            {
                try
                {
                    string destName = Path.Combine(strTempPath, fileName);
                    string strDestPath = Path.GetDirectoryName(destName);
                    if (!Directory.Exists(strDestPath))
                    {
                        Directory.CreateDirectory(strDestPath);
                    }
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName),
                        destName, true);
                }
                catch
                {
                }
            }
            try
            {
                // The fb3 folder is copied recursively. If it is absent, DirectoryCopy throws and
                // the exception is ignored.
                DirectoryCopy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"fb3"),
                    Path.Combine(strTempPath, @"fb3"), true);
            }
            catch 
            {
            }
            Process current = Process.GetCurrentProcess();
            // The copy starts with no arguments, so it takes the temp branch in Main. This process
            // is then killed at once, which also closes its mutex, named after the original path.
            Process.Start(Path.Combine(strTempPath, "BackupManager.exe"));

            current.Kill();
        }

        /// <summary>
        /// Copies every file of sourceDirName into destDirName, overwriting existing ones. When
        /// copySubDirs is true it then recurses into each subdirectory with the same flag, building
        /// the matching tree under destDirName.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // A missing source throws here before anything is created. CopyAndRun catches this for
            // an absent fb3 folder.
            if (!dir.Exists)
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);

            // The subdirectory list is read before the destination is created or filled.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string tempPath = Path.Combine(destDirName, file.Name);
                file.CopyTo(tempPath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string tempPath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, tempPath, copySubDirs);
                }
            }
        }
    }
}
