/*
 * Lets the user pick six DBF files, remembers their paths and a period date in per-user config,
 * then uploads each file into a temporary stream on a worker thread and hands the streams to the
 * IDBFImport service on a second worker thread. Run drives the whole sequence: file dialog, month
 * period dialog, limit selection dialog, upload, import and result message. The UI thread waits on
 * each worker with one-second Join calls and pumps messages between them, so the progress window
 * and its cancel button keep working. The static _IsProcessCancelled flag is shared by the cancel
 * handler, the upload thread and the import polling loop.
 */
using MELVILIA.Config;
using MELVILIA.Report;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace EvreTix.Nakl.ImportFromDBF
{
    public partial class FormVodokanalPD802 : FormZBase
    {
        /// <summary>
        /// Set by the cancel handler or by a failed upload. It is reset at the start of each
        /// upload, checked by ThUploadDBF between files, and turned into progressParam.StopProcess
        /// while the import runs.
        /// </summary>
        private static bool _IsProcessCancelled;

        public FormVodokanalPD802()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Folder of the most recently chosen or typed file. It is the open dialog's start folder
        /// and the base folder FillEdit uses when looking for the other files.
        /// </summary>
        private string LastPath = String.Empty;

        #region Import
        /// <summary>
        /// Copies the file into a temporary stream obtained from IProgress in 1 MiB chunks, then
        /// rewinds it to position 0 so the reader starts at the beginning, and returns it to the
        /// caller. If reading or writing throws, the temporary stream is released through
        /// DelTmpFileStream before the exception is rethrown.
        /// </summary>
        public static FileStream SendFileToServer(string FileName)
        {
            FileStream tmpStream = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).GetTmpFileStream();
            try
            {
                using (FileStream srcStream = File.OpenRead(FileName))
                {
                    int bufSize = 1048576;
                    byte[] buffer = new byte[bufSize];
                    int readCount = srcStream.Read(buffer, 0, bufSize);
                    // Read returns 0 only at end of file, so the loop ends once every byte has
                    // been written.
                    while (readCount > 0)
                    {
                        tmpStream.Write(buffer, 0, readCount);
                        readCount = srcStream.Read(buffer, 0, bufSize);
                    }
                }
            }
            catch
            {
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).DelTmpFileStream(tmpStream);
                throw;
            }
            tmpStream.Position = 0;
            return tmpStream;
        }

        /// <summary>
        /// Runs on the upload thread. It fills UploadStreams slot i for FileNames[i], which keeps
        /// the indices aligned with the file list. The first failure shows its message and sets the
        /// cancel flag, and the next check then stops the remaining files.
        /// </summary>
        private static void ThUploadDBF(object param)
        {
            UploadThParam thParam = param as UploadThParam;
            thParam.UploadStreams = new ServerStreams(thParam.FileNames.Length);
            for (int i = 0; i < thParam.FileNames.Length; i++)
            {
                if (_IsProcessCancelled) break;
                if (thParam.FileNames[i] != null)
                {
                    try
                    {
                        thParam.UploadStreams.All[i] = SendFileToServer(thParam.FileNames[i]);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _IsProcessCancelled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point. The dialog loop repeats only when FillList rejects the selection; every
        /// other path, including cancelling the period or limit dialog, returns after at most one
        /// import attempt.
        /// </summary>
        public static void Run()
        {
            FormVodokanalPD802 Frm = new FormVodokanalPD802();
            // Fills the editors from saved config before the dialog is first shown.
            Frm.LoadSettings();
            using (Frm)
            while (Frm.ShowDialog() == DialogResult.OK)
            {
                // Paths are saved before validation, so even an incomplete selection is remembered
                // for the next attempt.
                Frm.SaveSettings();
                List<String> fileList = new List<String>();
                if (!Frm.FillList(fileList))
                {
                    MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                DateTime PerDate = DateTime.Today;
                // The stored period date is the starting value for the month selection, and the
                // chosen month is saved back.
                Frm.LoadSettings(out PerDate);
                if (!FormSelectMonPeriod.Run(PerDate)) return;
                PerDate = FormSelectMonPeriod.PerDate;
                Frm.SaveSettings(PerDate);

                bool lim0 = false;
                bool lim1 = false;
                bool lim9 = false;
                using (FormSelectLim FrmLim = new FormSelectLim(false))
                {
                    if (FrmLim.ShowDialog() != DialogResult.OK) return;
                    lim0 = FrmLim.Lim0;
                    lim1 = FrmLim.Lim1;
                    lim9 = FrmLim.Lim9;
                }

                object progressHandle = Globals.MainWindow.ShowProgressCanceled("Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...", 100, "P2", new EventHandler(ProgressCancelButtonClicked));
                Application.DoEvents();

                IDBFImport idbf = MELVILIAEnvironment.GetObject<IDBFImport>();
                IProgress progress = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
                IProgressParam progressParam = progress.GetProgressParam();
                Guid progressId = progressParam.Id;
                string importError = null;

                RTFDocCrtParam par = new RTFDocCrtParam();
                par.IsUserTmpl = false;
                par.GlobalEdrpou = "03327629";
                par.CharCode = "802";
                par.IDOrg = Globals.CurrentFirm;
                par.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                par.CrtUserId = Globals.UserID;
                par._RtfDocPart = RTFDocPart.DBFImport;

                try
                {
                    // Reset here so a cancellation from an earlier run does not abort this one.
                    _IsProcessCancelled = false;
                    Thread uploadThread = new Thread(new ParameterizedThreadStart(ThUploadDBF));
                    UploadThParam thParam = new UploadThParam(fileList);
                    uploadThread.Start(thParam);
                    // Joining with a one-second timeout lets DoEvents run between waits, so the
                    // cancel button stays clickable during the upload.
                    while (!uploadThread.Join(1000))
                        Application.DoEvents();

                    if (_IsProcessCancelled)
                    {
                        // On cancellation the streams already created are closed and their
                        // temporary files removed, and no import runs.
                        thParam.UploadStreams.CloseDeleteFiles(progress);
                    }
                    else
                    {
                        Thread importThread = new Thread(new ThreadStart(() =>
                        {
                            try
                            {
                                // Streams and file names are passed in FillList order, so index i
                                // of both arrays refers to the same file.
                                idbf.ImportVodokanalPD802(PerDate, par, progressId, thParam.UploadStreams.All, thParam.FileNames, lim0, lim1, lim9);
                            }
                            catch (Exception ex)
                            {
                                // Import exceptions are logged and their message is kept for the
                                // outcome check, along with progressParam.Error and DocumentsProcessed.
                                Logger.LogException(ex);
                                importError = ex.Message;
                            }
                        }));
                        importThread.Start();

                        // The full progress text is sent only when Stage changes; otherwise only
                        // the max and current values are refreshed. For example, if Stage moves
                        // from 1 to 2 between polls, the new TextCur is shown once and later polls
                        // update only the bar.
                        int stage = progressParam.Stage;
                        while (!importThread.Join(1000))
                        {
                            if (stage != progressParam.Stage)
                            {
                                Globals.MainWindow.UpdateProgress(progressHandle, progressParam.ProgressMax, progressParam.ProgressCur, progressParam.TextCur);
                                stage = progressParam.Stage;
                            }
                            else
                                Globals.MainWindow.UpdateProgress(progressHandle, progressParam.ProgressMax, progressParam.ProgressCur);

                            // The import thread cannot see the cancel button, so the flag is
                            // passed on through StopProcess.
                            if (_IsProcessCancelled)
                                progressParam.StopProcess = true;
                            Application.DoEvents();
                        }
                        Globals.MainWindow.UpdateProgress(progressHandle, progressParam.ProgressMax, progressParam.ProgressCur);
                    }
                }
                finally
                {
                    // Runs even if starting a thread or updating progress throws, so the progress
                    // window is closed and the progress entry removed.
                    Globals.MainWindow.HideProgress(progressHandle);
                    progress.DelProgressParam(progressId);
                }

                // A progress error takes priority over the caught exception message. With neither,
                // the number of processed documents is reported.
                if (!String.IsNullOrEmpty(progressParam.Error) || importError != null)
                {
                    MsgBox.Show(String.IsNullOrEmpty(progressParam.Error) ? importError : progressParam.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MsgBox.Show("Імпортовано " + progressParam.DocumentsProcessed.ToString() + " документів", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Asks for confirmation first, and only a Yes answer sets the flag. The message tells the
        /// user that documents already imported are kept.
        /// </summary>
        private static void ProgressCancelButtonClicked(object sender, EventArgs args)
        {
            if (MsgBox.Show("Перервати процес імпорту документів з DBF?\nВсі вже імпортовані документи будуть збережені.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _IsProcessCancelled = true;
        }

        /// <summary>
        /// Shared by all six editors. Each editor's Tag holds its expected file name, which the
        /// dialog offers as the default name, and a current path longer than two characters sets
        /// the start folder. After a choice, FillEdit fills the remaining empty editors from the
        /// same folder.
        /// </summary>
        private void All_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor sUTE = sender as UltraTextEditor;
            String FileName = sUTE.Tag.ToString();

            if (sUTE.Text.Length > 2)
                LastPath = Path.GetDirectoryName(sUTE.Text);
            using (OpenFileDialog Dlg = new OpenFileDialog())
            {
                Dlg.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
                Dlg.InitialDirectory = LastPath;
                Dlg.FileName = FileName;
                if (Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    sUTE.Text = Dlg.FileName;
                    LastPath = Path.GetDirectoryName(sUTE.Text);
                    FillEdit();
                }
            }
        }

        /// <summary>
        /// For each empty editor, looks for its Tag file name in LastPath. For example, after
        /// choosing D:\in\KVZ02.DBF, an empty FREAL editor gets D:\in\FREAL.DBF if that file
        /// exists. Editors that already hold text are left untouched.
        /// </summary>
        private void FillEdit()
        {
            foreach (Control C in ultraGroupBox.Controls)
            {
                UltraTextEditor UTE = C as UltraTextEditor;
                if (UTE != null &&
                    UTE.Text.Length <= 0)
                {
                    String sFile = Path.Combine(LastPath, UTE.Tag.ToString());
                    if (File.Exists(sFile)) UTE.Text = sFile;
                }
            }
        }

        /// <summary>
        /// Checks all six editors in a fixed order and collects their paths. It returns false at
        /// the first empty text or nonexistent file, leaving fileList partly filled. The order here
        /// sets each file's index in the upload and import arrays.
        /// </summary>
        private bool FillList(List<String> fileList)
        {
            fileList.Clear();
            List<Control> allControls = new List<Control>() { KVZ02, KVZ03, KVZ03AR, FREAL, 
                VZ02, VZ21 };
            foreach (Control C in allControls)
            {
                UltraTextEditor UTE = C as UltraTextEditor;
                if (UTE != null) 
                {
                    if (UTE.Text.Length == 0) return false;
                    if (!File.Exists(UTE.Text)) return false;
                    fileList.Add(UTE.Text);
                }
            }

            if (fileList.Count != allControls.Count) return false;
            return true;
        }

        #endregion
        #region Настройки
        /// <summary>
        /// Restores each editor's text from the config section named after this form type, using
        /// the editor's Tag as the key. A key that is not found leaves the editor unchanged, and
        /// any exception is ignored.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                String val;
                Dictionary<String, String> type = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control C in ultraGroupBox.Controls)
                {
                    UltraTextEditor UTE = C as UltraTextEditor;
                    if (UTE != null)
                        if (UserConfig.GetParam(type, UTE.Tag.ToString(), out val))
                        {
                            UTE.Text = val;
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the date under PERDATE in the same config section as the file paths. It is
        /// written with ToString and read back with TryParse in LoadSettings(out DateTime).
        /// </summary>
        private void SaveSettings(DateTime perDate)
        {
            try
            {
                Dictionary<String, String> config = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.SetParam(config, "PERDATE", perDate.ToString());
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch { }
        }

        /// <summary>
        /// Writes only paths of at least two characters under each editor's Tag, so an empty editor
        /// does not replace the value already in the loaded config.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Dictionary<String, String> config = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control C in ultraGroupBox.Controls)
                {
                    UltraTextEditor UTE = C as UltraTextEditor;
                    if (UTE != null)
                        if (UTE.Text.Length >= 2)
                            UserConfig.SetParam(config, UTE.Tag.ToString(), UTE.Text);
                }
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch { }

        }

        /// <summary>
        /// Starts from today's date; the saved PERDATE value replaces it only when it is present
        /// and parses.
        /// </summary>
        private void LoadSettings(out DateTime perDate)
        {
            perDate = DateTime.Now.Date;
            String sDate = String.Empty;
            try
            {
                Dictionary<String, String> config = UserConfig.GetConfig(this.GetType().Name);
                if (UserConfig.GetParam(config, "PERDATE", out sDate))
                {
                    // If the stored text does not parse, perDate falls back to today.
                    if (!DateTime.TryParse(sDate, out perDate))
                        perDate = DateTime.Now.Date;
                }
            }
            catch { }

        }
        #endregion

        #region dispose
        /// <summary>
        /// Disposes the component container, if one was created, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
