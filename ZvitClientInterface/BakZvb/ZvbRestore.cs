using System;
using System.Data;
using System.IO;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Backup;

namespace ZvitClientInterface.BakZvb
{
    /// <summary>
    /// The restore of a .ZVB file, the earlier program's backup of reports: a file of the program's backup form
    /// (the header, then the zip archive of the tables), whose data the server puts back (IBackup); the reports
    /// restored are given back, so the document import can list them.
    /// </summary>
    public class ZvbRestore
    {
        private readonly string _FileName;

        public ZvbRestore(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException(String.Format("Файл {0} не знайдено.", fileName), fileName);
            _FileName = fileName;
        }

        /// <summary>The reports restored by the last Restore (FORM, PERDATE, PERTYPE).</summary>
        public DataTable RestoredCards { get; private set; }

        /// <summary>Restores the file on the restore's thread, with its progress.</summary>
        public void Restore(Backup.Backup.ThRestoreParams param)
        {
            lock (param)
            {
                param.ProgressMax = 1;
                param.ProgressCur = 0;
            }
            Restore();
            lock (param)
                param.ProgressCur = 1;
        }

        private void Restore()
        {
            Header hdr;
            BakFirms firms;
            // A file of another form is refused here, before the server is asked.
            Backup.Backup.GetBakInfo(_FileName, out hdr, out firms);
            RestoredCards = MELVILIAEnvironment.GetObject<IBackup>().RestoreBackup(_FileName);
        }

        /// <summary>
        /// Imports the reports of a .ZVB file among the documents the user imports; gives the reports restored.
        /// The move kind is the import's: a backup's reports always come in as they were saved.
        /// </summary>
        public static DataTable ImportZvbFile(string fileName, DocMoveType moveType)
        {
            ZvbRestore restore = new ZvbRestore(fileName);
            restore.Restore();
            return restore.RestoredCards;
        }
    }
}
