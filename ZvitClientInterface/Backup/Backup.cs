using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Backup;

namespace ZvitClientInterface.Backup
{
    /// <summary>
    /// The client's backups: a file that starts with the Header and its organisations, then a zip archive of the
    /// main tables, as the archive program makes it. The server writes and reads the file (IBackup: the path must
    /// be one it reaches); the client reads the header itself, checks the disk and the connected users, and waits
    /// for the server while the window stays responsive.
    /// </summary>
    public class Backup
    {
        /// <summary>Free space a backup needs at least: of the whole base, of chosen organisations.</summary>
        private const long FULL_BACKUP_SPACE = 100L * 1024 * 1024;
        private const long PART_BACKUP_SPACE = 20L * 1024 * 1024;

        /// <summary>
        /// What a restore run on a worker thread takes and gives back: the file, its engine (Bk for the program's
        /// own backups, ZvbBk for the earlier program's), the restore's mode and organisations, the progress
        /// (changed under a lock on the object), the version restored and the error's text.
        /// </summary>
        public class ThRestoreParams
        {
            public Backup Bk;
            public BakZvb.ZvbRestore ZvbBk;
            public string FileName;
            public bool showMsgBox;
            public RestoreMode Mode = RestoreMode.FUll;
            public BakFirms Firms;
            public int ProgressMax = 1;
            public int ProgressCur;
            public int Version;
            public string Error;
        }

        /// <summary>The program's version that made the backup last read by this engine.</summary>
        public object BackupVersion { get; private set; }

        private static IBackup Server
        {
            get { return MELVILIAEnvironment.GetObject<IBackup>(); }
        }

        /// <summary>The header and organisations of a backup file; gives the position of its archive.</summary>
        public static long GetBakInfo(string fileName, out Header hdr, out BakFirms firms)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader reader = new BinaryReader(fs, Encoding.UTF8, true))
            {
                hdr = Header.FromStream(reader, 0);
                firms = Header.ReadFirms(reader, hdr.FirmCount);
                hdr = Header.FromStream_OtherParams(reader, hdr);
                return fs.Position;
            }
        }

        /// <summary>The organisations of the base, for a backup of the whole base.</summary>
        public static void CheckLoadFirms(BakFirms firms)
        {
            firms.Clear();
            OrgDS orgs = ObjHelper.GetOrg.GetOrgListForLogin();
            foreach (OrgDS.OrgShortListRow row in orgs.OrgShortList.Rows)
            {
                BakFirm firm = new BakFirm(row.IsEDRPOUNull() ? String.Empty : row.EDRPOU, row.IsDEPTNull() ? String.Empty : row.DEPT,
                    row.IsNAMENull() ? String.Empty : row.NAME);
                firm.ORGCODE = row.CODE;
                firms.Add(firm);
            }
        }

        /// <summary>
        /// False when another station holds the base for a restore or a move (then the users holding it, by
        /// name); without the network realization no other user can be connected. firms null: the whole base.
        /// </summary>
        public static bool CheckConnectedOrg(BakFirms firms, out string requestorsNames)
        {
            requestorsNames = String.Empty;
            if (!ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                return true;
            IBlockResource block = ObjHelper.GetBlockedResource;
            StringBuilder names = new StringBuilder();
            foreach (OrgMode mode in new[] { OrgMode.File, OrgMode.ZdbServer })
            {
                Guid id = block.GetBackupBlocking(mode);
                if (id == Guid.Empty)
                    continue;
                UserInfo user = block.GetUserInfo(id);
                names.Append(user != null ? user.userName : id.ToString()).Append("\r\n");
            }
            requestorsNames = names.ToString();
            return requestorsNames.Length == 0;
        }

        /// <summary>True when the folder's disk has room for a backup (of the whole base or of organisations).</summary>
        public static bool CheckFreeSpace(string path, bool fullBackup, bool showMessage)
        {
            long free = FreeSpace(path);
            bool enough = free < 0 || free >= (fullBackup ? FULL_BACKUP_SPACE : PART_BACKUP_SPACE);
            if (!enough && showMessage)
                MsgBox.Show(String.Format("На диску {0} недостатньо вільного місця для резервної копії.", path), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return enough;
        }

        /// <summary>
        /// The warning when the temporary folder's disk has less room than twice the file (the restore unpacks
        /// it); empty when there is room.
        /// </summary>
        public static string CheckFreeSpaceForRestore(string fileName)
        {
            long need = new FileInfo(fileName).Length * 2;
            long free = FreeSpace(Path.GetTempPath());
            if (free >= 0 && free < need)
                return String.Format("Для відновлення резервної копії {0} потрібно {1} МБ вільного місця, доступно {2} МБ.",
                    Path.GetFileName(fileName), need / (1024 * 1024), free / (1024 * 1024));
            return String.Empty;
        }

        private static long FreeSpace(string path)
        {
            try
            {
                return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))).AvailableFreeSpace;
            }
            catch (Exception)
            {
                // A network path has no drive to ask.
                return -1;
            }
        }

        /// <summary>
        /// Makes the backup file of the organisations on a worker thread while the window goes on; fileName gets
        /// the file's full path. An error is shown unless silent; with onExit the file is made as the program
        /// leaves the organisation, with no message at all.
        /// </summary>
        public bool CreateInThread(BakFirms firms, ref string fileName, bool silent, bool onExit)
        {
            string file = Path.GetFullPath(fileName);
            string version = Client.Globals.PrgVersion;
            Exception error = null;
            Thread th = new Thread(() =>
            {
                try
                {
                    Server.CreateBackup(file, version, firms);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            th.Start();
            while (!th.Join(200))
                Application.DoEvents();
            fileName = file;
            if (error == null)
                return true;
            Logger.LogException(error);
            if (!silent && !onExit)
                MsgBox.Show(error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Restores a backup of the whole base (1); a backup of chosen organisations is not restored here but
        /// left to the wizard's choice of them (2).
        /// </summary>
        public int RestoreAll(ThRestoreParams param)
        {
            Header hdr;
            BakFirms firms;
            GetBakInfo(param.FileName, out hdr, out firms);
            BackupVersion = hdr.BackupVersionStr;
            if (firms.Count > 0 && !firms.FullBackup && BakFileExt.GetTypeByFileName(param.FileName) == BackupFileType.ZalsariaBackup)
                return 2;
            Restore(param);
            return 1;
        }

        /// <summary>Puts the backup's data back through the server, in the mode and for the organisations asked.</summary>
        public void Restore(ThRestoreParams param)
        {
            Header hdr;
            BakFirms firms;
            GetBakInfo(param.FileName, out hdr, out firms);
            BackupVersion = hdr.BackupVersionStr;
            lock (param)
            {
                param.ProgressMax = 1;
                param.ProgressCur = 0;
            }
            Server.RestoreBackup(param.FileName, param.Mode, param.Firms);
            lock (param)
                param.ProgressCur = 1;
        }
    }
}
