/*
 * Uploads the files in a set of local directories to a server through IAPServiceControl, and
 * deletes each local file once it has been sent. For each directory it extends an import block
 * keyed by the entry's Code, renews that block every 15 seconds while it works, and releases it at
 * the end. Files are streamed in 1 MB chunks into a server temp file. The directory is listed
 * again after each pass, so files that arrive during the upload are also sent. The stop delegate
 * is checked before each directory, before each file and before each new listing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.CorrespondenceJournal.Processors
{
    public class SendDocsToServerProcItem
    {
        /// <summary>
        /// Returning true asks Run to stop as soon as it next checks.
        /// </summary>
        public delegate bool NeedStopDelegate();

        private NeedStopDelegate _NeedStopHandler;
        /// <summary>
        /// If this is null, Run does nothing.
        /// </summary>
        public List<LocalPathSettingsItem> _ClientPaths = null;

        public SendDocsToServerProcItem(List<LocalPathSettingsItem> clientPaths, NeedStopDelegate needStop)
        {
            _ClientPaths = clientPaths;
            _NeedStopHandler = needStop;
        }

        public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent = null;
        public event EventHandler<ProgressEventArgs> ProgressEvent = null;
        public void OnSaveLogEvent(AutoProcessLoggerEventArgs args)
        {
            if (LoggerEvent != null) LoggerEvent(null, args);
        }

        public void Run()
        {
            if (_ClientPaths == null)
                return;
  
            IAPServiceControl apControl = ObjHelper.APControl;
            byte[] buffer = null;

            foreach (LocalPathSettingsItem clientPath in _ClientPaths)
            {
                if (_NeedStopHandler())
                    return;

                // If the block cannot be extended, Run ends, and the remaining paths are not
                // processed.
                if (!apControl.ExtendImportBlocking((long)clientPath.Code))
                {
                    return;
                }

                DateTime lastProcessTime = DateTime.UtcNow;
                // For a missing directory the block is released and nothing is logged.
                if (Directory.Exists(clientPath.Path))
                {
                    string[] fileNames = new string[0];
                    int sendOkCount = 0;
                    try
                    {
                        fileNames = Directory.GetFiles(clientPath.Path);
                        while (fileNames.Length > 0)
                        {
                            int i = 0;
                            try
                            {
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs((long)clientPath.Code, Client.Globals.UserID, "$Розпочато передачу файлів на сервер"));
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs((long)clientPath.Code, Client.Globals.UserID, string.Format("Для передачі з каталога {0} призначено {1} файлів", clientPath.Path, fileNames.Length)));
                                IAPServiceControl apControlInner = ObjHelper.APControl;
                                // After a break or an exception, i equals the number of files
                                // whose loop body finished. For example, a failure on the third
                                // file leaves i = 2.
                                for (i = 0; i < fileNames.Length; i++)
                                {
                                    if (_NeedStopHandler())
                                        break;

                                    DateTime now = DateTime.UtcNow;
                                    // Renews the block at most once every 15 seconds, and always
                                    // through the outer control.
                                    if ((now - lastProcessTime).TotalSeconds > 15)
                                    {
                                        lastProcessTime = now;
                                        apControl.ExtendImportBlocking((long)clientPath.Code);
                                    }

                                    // Progress is reported only for the directory belonging to the
                                    // current firm.
                                    if (ProgressEvent != null && Globals.CurrentFirm == clientPath.Code) ProgressEvent(this, new ProgressEventArgs() { Max = fileNames.Length, Cur = i });

                                    using (FileStream fs = File.OpenRead(fileNames[i]))
                                    {
                                        Guid fileOnServerGuid = apControlInner.CreateServerPath(Path.GetFileName(fileNames[i]), (string)clientPath.EDRPOU, (string)clientPath.Dept);
                                        // The buffer is allocated once and reused for every file
                                        // and path in this run.
                                        if (buffer == null)
                                            buffer = new byte[1024 * 1024];
                                        int count = 0;
                                        // The last chunk is usually shorter than the buffer, so
                                        // only count bytes are written.
                                        while ((count = fs.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            apControlInner.WriteBufferToTempFile(fileOnServerGuid, buffer, count);
                                        }

                                        apControlInner.FileClose(fileOnServerGuid);
                                    }

                                    // The file is deleted only after FileClose; if the upload
                                    // throws, the local file stays in place.
                                    File.Delete(fileNames[i]);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error ends this directory's loop; the finally block releases
                                // the block, and the next path is still processed.
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs((long)clientPath.Code, Client.Globals.UserID, "Error occured: " + ex.Message));
                                sendOkCount += i;
                                break;
                            }

                            sendOkCount += i;

                            if (_NeedStopHandler())
                                break;
                            fileNames = Directory.GetFiles(clientPath.Path);
                        }
                    }
                    finally
                    {
                        apControl.ReleaseImportBloking((long)clientPath.Code);
                    }

                    OnSaveLogEvent(new AutoProcessLoggerEventArgs((long)clientPath.Code, Client.Globals.UserID, string.Format("Завершено передачу файлів на сервер. Передано документів - {0}.", sendOkCount)));
                }
                else
                {
                    apControl.ReleaseImportBloking((long)clientPath.Code);
                }
            }
        }
    }

    /// <summary>
    /// Describes one directory to upload. Code keys the import block and the log entries, EDRPOU
    /// and Dept go to CreateServerPath, and Path is the local directory.
    /// </summary>
    public class LocalPathSettingsItem
    {
        public long Code;
        public string EDRPOU;
        public string Dept;
        public string Path;
    }
}
