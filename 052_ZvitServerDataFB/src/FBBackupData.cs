/*
 * Restores a zipped Firebird backup into a new embedded database in a temporary folder and returns
 * an unopened connection to it. The archive is unpacked into a new GUID-named directory. The first
 * .GBK or .FBK file found there becomes the restore source, and its extension chooses the database
 * file extension. FbRestore then creates the database. Failing to unpack, finding no backup file
 * or a restore FbException all yield null. Dispose is empty, so an instance keeps no state between
 * calls.
 */
using System;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;

using ZvitServerData;
using ZvitInterface.UniCrypt;
using System.IO;
using FirebirdSql.Data.Services;
using System.Threading;

namespace ZvitServerDataFB
{
    class FBBackupData : IFBBackupData
    {
        #region IFBBackupData members

        public DbConnection ResoreData(string backupFileName)
        {
            string backupFile = backupFileName;


            // The temp root falls back from TEMP to TMP, then application data, then the archive's
            // own folder. The GUID subfolder keeps each restore apart.
            string tempStr = Environment.GetEnvironmentVariable("TEMP");
            if (string.IsNullOrEmpty(tempStr))
            {
                tempStr = Environment.GetEnvironmentVariable("TMP");
            }
            if (string.IsNullOrEmpty(tempStr))
            {
                tempStr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
            if (string.IsNullOrEmpty(tempStr))
            {
                tempStr = Path.GetDirectoryName(backupFileName);
            }
            string tempDir = Path.Combine(tempStr, Guid.NewGuid().ToString());

            // A false return from the unpacker ends the restore with null.
            if (ZipPacker.UnpackZipBuff(File.Open(backupFileName, FileMode.Open), true, tempDir))
            {
                bool backupFileFinded = false;
                foreach (var extrfn in Directory.GetFiles(tempDir))
                {
                    // Extensions are upper-cased so .fbk and .FBK both match. Only the first match
                    // in the directory listing is used.
                    if ((Path.GetExtension(extrfn).ToUpper() == ".GBK")
                        || (Path.GetExtension(extrfn).ToUpper() == ".FBK"))
                    {
                        backupFile = extrfn;
                        backupFileFinded = true;
                        break;
                    }
                }
                if (!backupFileFinded)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }


            string destExt = string.Empty;

            // For example, data.fbk gives ZVITCORP.FDB, while data.gbk gives ZVITCORP.GDB.
            if (Path.GetExtension(backupFile).Replace(".", "").ToUpper().Equals("FBK"))
            {
                destExt = ".FDB";
            }
            else
            {
                destExt = ".GDB";
            }

            FbConnectionStringBuilder ConnStr = new FbConnectionStringBuilder();
            ConnStr.UserID = "SYSDBA";
            ConnStr.Password = "masterkey";
            ConnStr.Database = Path.Combine(tempDir, "ZVITCORP" + destExt);
            ConnStr.ServerType = FbServerType.Embedded;
            ConnStr.Charset = "WIN1251";
            ConnStr.Dialect = 3;

            var restoreSvc = new FbRestore();
            restoreSvc.ConnectionString = ConnStr.ToString();
            restoreSvc.BackupFiles.Add(new FbBackupFile(backupFile, 2048));
            restoreSvc.PageSize = 4096;
            // Create makes a new database file. DeactivateIndexes restores the data without
            // activating its indexes.
            restoreSvc.Options = FbRestoreFlags.Create | FbRestoreFlags.DeactivateIndexes;

            Thread.Sleep(3000);

            try
            {
                restoreSvc.Execute();
                Thread.Sleep(3000);
            }
            catch (FbException)
            {
                return null;
            }
            finally
            {
                // The extracted backup file is deleted whether or not the restore succeeded, and
                // delete errors are ignored. The restored database stays in the temp folder.
                if (File.Exists(backupFile))
                {
                    try
                    {
                        File.Delete(backupFile);
                    }
                    catch { }
                }
            }

            // Repeats the builder's database path, charset, dialect and embedded server type. The
            // connection is returned closed for the caller to open.
            return new FbConnection("Charset=WIN1251;Dialect=3;Database=" + ConnStr.Database + ";Server Type=Embedded;User=SYSDBA;Password=masterkey;");
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
