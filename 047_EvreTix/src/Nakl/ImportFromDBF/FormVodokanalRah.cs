/*
 * Lets the user pick four fixed DBF files plus a directory whose files match the VD??????.X??
 * mask, then imports them through an IDBFImport service. Run shows the dialog, saves the settings
 * and builds the ordered file list with FillList, then asks for limit flags through FormSelectLim.
 * A worker thread copies each file into a temporary stream (ThUploadDBF calling SendFileToServer)
 * while the UI thread pumps messages. A second worker runs ImportVodokanalRah while the UI polls
 * the shared progress record about once a second. The static cancel flag links the progress
 * window's cancel button, the upload worker and the polling loop. After an import that was not
 * stopped, the directory files are moved into an "Imported" subfolder and a summary is shown.
 */
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Resource;

namespace EvreTix.Nakl.ImportFromDBF
{
    /// <summary> Форма вибору файлу для відкриття </summary>
    public class FormVodokanalRah : FormZBase
    {
        /// <summary>
        /// Shared by the UI thread, the upload worker and the cancel handler. Run resets it before
        /// each upload, so a cancel from an earlier attempt does not stop the next one.
        /// </summary>
        private static bool _IsProcessCancelled = false;
        private IContainer components;
        private UltraGroupBox ultraGroupBox;
        private UltraTextEditor VZ04;
        private UltraLabel ultraLabel6;
        private UltraTextEditor KVZ02;
        private UltraLabel ultraLabel4;
        private UltraButton ubtnCancel;
        private UltraButton ubtnOk;
        private UltraTextEditor uteDir;
        private UltraLabel ultraLabel1;
        private UltraTextEditor ABLONGNM;
        private UltraLabel ultraLabel2;
        private UltraTextEditor PVZ02;
        private UltraLabel ultraLabel3;

        /// <summary>
        /// Directory of the most recently chosen file. It seeds the open-file dialog and the
        /// auto-fill done by FillEdit.
        /// </summary>
        private string LastPath = string.Empty;

        /// <summary> Конструктор </summary>
        public FormVodokanalRah()
        {
            InitializeComponent();
        }

        /// <summary>Надсилає файл</summary>
        public static FileStream SendFileToServer(string FileName)
        {
            //Отримуємо об'єкт 
            FileStream streamOut = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IProgress)) as IProgress).GetTmpFileStream();
            // Declared outside the try so the catch can dispose the source when opening succeeded
            // but a later read or write failed.
            FileStream streamIn = null;
            try
            {
            streamIn = File.OpenRead(FileName);

            // Copies in 1 MiB chunks until Read returns 0. For example, a 2.5 MiB file is written
            // as 1 MiB, 1 MiB and 0.5 MiB.
            int BUF_LEN = 1048576; //1Mb
            byte[] buffer = new byte[BUF_LEN];
            int cnt = streamIn.Read(buffer, 0, BUF_LEN);
            while (cnt > 0)
            {
                streamOut.Write(buffer, 0, cnt);
                cnt = streamIn.Read(buffer, 0, BUF_LEN);
            }
            }
            catch
            {
                // On failure the source is disposed and the temporary stream is handed back to
                // IProgress.DelTmpFileStream. The exception is then rethrown, so the caller never
                // receives a half-filled stream.
                if (streamIn != null)
                    streamIn.Dispose();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IProgress)) as IProgress).DelTmpFileStream(streamOut);
                throw;
            }
            streamIn.Close();
            streamIn.Dispose();
            // Rewinds so the consumer reads the copied data from the start. The caller owns the
            // returned stream.
            streamOut.Position = 0;
            return streamOut;
        }

        /// <summary>
        /// Upload worker. Slot i of UploadStreams.All belongs to FileNames[i], and a null name
        /// leaves its slot null. The cancel flag is checked before each file. A copy failure is
        /// shown to the user and turned into cancellation, which Run then cleans up.
        /// </summary>
        private static void ThUploadDBF(object param)
        {
            UploadThParam par = param as UploadThParam;
            // Created before any copy so Run can call CloseDeleteFiles on it even when only some
            // slots were filled.
            par.UploadStreams = new ServerStreams(par.FileNames.Length);

            for (int i = 0; i < par.FileNames.Length; i++)
            {
                if (_IsProcessCancelled)
                    break;
                if (par.FileNames[i] != null)
                {
                    try
                    {
                        par.UploadStreams.All[i] = SendFileToServer(par.FileNames[i]);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _IsProcessCancelled = true;
                    }
                }
            }
        }
        
        /// <summary>Запустити форму</summary>
        public static void Run()
        {
            // The form is disposed when Run returns, whatever path ends the loop.
            using (FormVodokanalRah form = new FormVodokanalRah())
            {
            form.LoadSettings();

            // Pressing OK runs one attempt. A rejected file list reopens the dialog through
            // continue. Cancelling the limit dialog, or finishing an import, ends Run through
            // break.
            while (form.ShowDialog() == DialogResult.OK)
            {
                // Saved before validation, so the entered paths are kept even when FillList
                // rejects them.
                form.SaveSettings();
                // Наполнить список, с проверкой всех файлов и наличия всех файлов.
                List<string> fileList = new List<string>();
                if (!form.FillList(fileList))
                {
                    MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // вибір ліміту
                bool lim0 = false, lim1 = false, lim9 = false;
                // Cancelling this dialog ends Run completely rather than returning to the file
                // dialog.
                using (FormSelectLim f = new FormSelectLim(false))
                {
                    if (f.ShowDialog() != DialogResult.OK)
                        break;

                    lim0 = f.Lim0;
                    lim1 = f.Lim1;
                    lim9 = f.Lim9;
                }

                // The progress window's cancel button is wired to ProgressCancelButtonClicked,
                // which only sets the static flag.
                object progressForm = Client.Globals.MainWindow.ShowProgressCanceled(
                    "Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...",
                    100, 
                 "P2", ProgressCancelButtonClicked);
                // Lets the progress window paint before the setup below runs.
                Application.DoEvents();
                IDBFImport bd = MELVILIAEnvironment.GetObject<IDBFImport>();
                IProgress ip = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress);
                // ipar is the shared progress record. The import call receives its Id, and the
                // polling loop reads Stage, ProgressMax, ProgressCur, TextCur, Error and counters
                // from ipar.
                IProgressParam ipar = ip.GetProgressParam();
                Guid id = ipar.Id;
                // Document-creation parameters: fixed constants taken as they are, plus the
                // current firm and user from Client.Globals.
                RTFDocCrtParam par = new RTFDocCrtParam();
                par.IsUserTmpl = false;
                par.GlobalEdrpou = "03327629";
                par.CharCode = "803";
                par.IDOrg = Client.Globals.CurrentFirm;
                par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                par.CrtUserId = Client.Globals.UserID;
                par._RtfDocPart = RTFDocPart.SHABLON_4;
                string importError = null;

                try
                {
                    _IsProcessCancelled = false;
                    Thread thUpload = new Thread(ThUploadDBF);
                    UploadThParam upPar = new UploadThParam(fileList);

                    thUpload.Start(upPar);
                    // Joining with a one-second timeout, and calling DoEvents in between, keeps
                    // the UI responsive so the cancel button can still be pressed during the
                    // upload.
                    while (!thUpload.Join(1000))
                          Application.DoEvents();

                    // On cancel, the temporary streams already created are closed and deleted
                    // through ip. StopProcess is set so the file-moving step later is skipped.
                    if (_IsProcessCancelled)
                    {
                        upPar.UploadStreams.CloseDeleteFiles(ip);
                        ipar.StopProcess = true;
                    }
                    else
                    {
                        // The import runs on its own thread. Any exception is logged and its
                        // message is stored in the captured importError, which is read only after
                        // this thread has been joined.
                        Thread th = new Thread(delegate()
                        {
                            try
                            {
                                bd.ImportVodokanalRah(par, id, upPar.UploadStreams.All, upPar.FileNames, lim0, lim1, lim9);
                            }
                            catch(Exception ex)
                            {
                                Logger.LogException(ex);
                                importError = ex.Message;
                            }
                        });
                        th.Start();
                        // Чекаем завершения
                        int oldStage = ipar.Stage;

                        while (!th.Join(1000))
                        {
                            if (oldStage != ipar.Stage)
                            {
                                Client.Globals.MainWindow.UpdateProgress(progressForm, ipar.ProgressMax, ipar.ProgressCur, ipar.TextCur);
                                oldStage = ipar.Stage;
                            }
                            else
                                Client.Globals.MainWindow.UpdateProgress(progressForm, ipar.ProgressMax, ipar.ProgressCur);

                            // Forwards a user cancel to the import by setting StopProcess on each
                            // poll.
                            if (_IsProcessCancelled)
                                ipar.StopProcess = true;

                            Application.DoEvents(); // сообщения обрабатываются здесь
                        }
                        // One last update after the thread ends, so the final counters are shown.
                        Client.Globals.MainWindow.UpdateProgress(progressForm, ipar.ProgressMax, ipar.ProgressCur);
                    }
                }
                finally
                {
                    // The finally block hides the progress window and releases the progress record
                    // even if starting a thread or cleanup throws.
                    Client.Globals.MainWindow.HideProgress(progressForm);
                    ip.DelProgressParam(id);
                }

                // An exception from the import takes precedence over ipar.Error. Either one ends
                // Run without moving files or showing the summary.
                if (!string.IsNullOrEmpty(importError))
                {
                    MsgBox.Show(importError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!string.IsNullOrEmpty(ipar.Error))
                {
                    MsgBox.Show(ipar.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Files are moved only when the import was not stopped. Entries from index 4 on
                // are the directory files that FillList appended after the four fixed ones. For
                // example, 4 fixed files plus 3 matches means entries 4, 5 and 6 go to
                // <dir>\Imported.
                if (!ipar.StopProcess)
                    // переносим только в случае успешного импорта
                    for (int i = 4; i < fileList.Count; i++)
                    {
                        string fileNameIn = fileList[i];
                        string fileNameOut = Path.Combine(Path.GetDirectoryName(fileNameIn), "Imported");
                        string fileNameIn1 = Path.Combine(fileNameOut, Path.GetFileName(fileNameIn));

                        if (!Directory.Exists(fileNameOut))
                        {
                            Directory.CreateDirectory(fileNameOut);
                        }

                        // If the folder still does not exist, the remaining moves are abandoned.
                        if (!Directory.Exists(fileNameOut))
                            break;

                        // Удаляем файл назначения
                        try
                        {
                            // File.Move throws when the destination exists, so an earlier copy
                            // with the same name is deleted first. A failure here is ignored and
                            // surfaces from Move instead.
                            File.Delete(fileNameIn1);
                        }
                        catch
                        {};
                        // В нем уже не надо очищать - все проверили.
                        File.Move(fileNameIn, fileNameIn1);
                    }

                String ERR = "";
                // A nonzero ErrorCount adds a line to the summary with the number of records that
                // were not imported.
                if (ipar.ErrorCount != 0)
                {
                    ERR = $"\r\nНе імпортовано {ipar.ErrorCount} записів: \r\nкод абонента не знайдено у довіднику";
                }

                // Показать результат работы программы.
                MsgBox.Show(
                    String.Format("В процесі імпорту оброблено {0} файлів\r\n", fileList.Count - 3) +
                    "Імпортовано " + ipar.DocumentsProcessed.ToString() + " документів" +
                    ERR , 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Ends Run after one completed import instead of reopening the dialog.
                break;
            }
            }
        }
        
        /// <summary>
        /// Only a Yes answer sets the flag. The upload worker checks it between files, and the
        /// import polling loop forwards it as StopProcess.
        /// </summary>
        private static void ProgressCancelButtonClicked(object sender, EventArgs args)
        {
            if (MsgBox.Show(NaklResource.DBFImportCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            _IsProcessCancelled = true;
        }

        /// <summary>
        /// Shared handler for the four file editors. Each editor's Tag holds the default file name
        /// preset in the dialog. Text longer than two characters is treated as a path whose
        /// directory becomes LastPath. After a file is chosen, FillEdit completes the other empty
        /// editors.
        /// </summary>
        private void All_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor uteSender = sender as UltraTextEditor;
            string fileName = uteSender.Tag.ToString();

            if (uteSender.Text.Length > 2)
                LastPath = Path.GetDirectoryName(uteSender.Text);

            // Покажем диалог выбора файла
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
            dlg.InitialDirectory = LastPath;
            dlg.FileName = fileName;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                uteSender.Text = dlg.FileName;
                LastPath = Path.GetDirectoryName(uteSender.Text);
                // Допілним остальные поля.
                FillEdit();
            }
        }

        /// <summary>
        /// Touches only empty editors. Each one gets LastPath combined with its Tag, but only when
        /// that file exists, so entries the user typed stay unchanged.
        /// </summary>
        private void FillEdit()
        {
            // Перебрать все поля, запонить их из  LastPath
            foreach (Control ctrl in ultraGroupBox.Controls)
            {
                UltraTextEditor uteSender = ctrl as UltraTextEditor;
                if (uteSender == null)
                    continue;
                if (uteSender.Text.Length > 0)
                    continue;
                string fileName = Path.Combine(LastPath, uteSender.Tag.ToString());
                if (File.Exists(fileName))
                {
                    uteSender.Text = fileName;
                }
            }
        }

        /// <summary>
        /// Builds the list in a fixed order: KVZ02, VZ04, ABLONGNM and PVZ02, then the mask
        /// matches. Run relies on that order by index. Returns false for an empty or missing fixed
        /// file, a missing directory, or a directory with no match.
        /// </summary>
        private bool FillList(List<string> fileList)
        {
                fileList.Clear();
            List<Control> ctrls = new List<Control>() {KVZ02,VZ04,ABLONGNM,PVZ02 };
            foreach (Control ctrl in ctrls)
            {
                var txt = ctrl as UltraTextEditor;
                if (txt == null)
                   continue;
                if (txt.Text.Length == 0)
                    return false;
                if (!File.Exists(txt.Text))
                    return false;

                fileList.Add(txt.Text);
            }
            // Skipped non-editor entries would leave fewer paths than controls; that case is
            // rejected here.
            if (fileList.Count != ctrls.Count)
                return false;
            // проверка каталога и наличия файлов начисления
            if (String.IsNullOrEmpty(uteDir.Text))
                return false;
            if (!Directory.Exists(uteDir.Text.Trim()))
                return false;
            // Matches are appended in the order GetFiles returns them.
            foreach (String file in Directory.GetFiles(uteDir.Text.Trim(), "VD??????.X??"))
            {
                fileList.Add(file);
            }

            // With no matching file in the directory there is nothing to import, so the list is
            // rejected.
            if (fileList.Count == ctrls.Count)
                return false;

            return true;
        }

        /// <summary>
        /// The folder picker starts at the current directory when it exists. Cancelling leaves the
        /// text unchanged.
        /// </summary>
        private void uteDir_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Покажем диалог выбора файла
            var dlg = new FolderBrowserDialog();

            if (!string.IsNullOrEmpty(uteDir.Text) && Directory.Exists(uteDir.Text.Trim()))
                dlg.SelectedPath = uteDir.Text.Trim();

            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            uteDir.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// Reads the config stored under the class name: editors are keyed by their Tag and the
        /// directory by "Dir". Any failure is swallowed, so the dialog opens with the designer
        /// defaults.
        /// </summary>
        private void LoadSettings()
        {
            // Подгружає параметри
            try
            {
                var dicConf = UserConfig.GetConfig(GetType().Name);
                string S;
                foreach (Control ctrl in ultraGroupBox.Controls)
                    if (ctrl is UltraTextEditor)
                        if (UserConfig.GetParam(dicConf, ctrl.Tag.ToString(), out S))
                            ctrl.Text = S;
                if (UserConfig.GetParam(dicConf, "Dir", out S))
                    uteDir.Text = S;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Only editors with at least two characters are stored, so clearing an editor keeps its
        /// previously saved value. "Dir" is always written. Errors are ignored so that saving never
        /// blocks the import.
        /// </summary>
        private void SaveSettings()
        {
            // Сбрасывает параметры
            try
            {
                var dicConf = UserConfig.GetConfig(GetType().Name);
                foreach (Control ctrl in ultraGroupBox.Controls)
                    if (ctrl is UltraTextEditor)
                        if ( ctrl.Text.Length >= 2)
                          UserConfig.SetParam(dicConf, ctrl.Tag.ToString(), ctrl.Text);
                UserConfig.SetParam(dicConf, "Dir", uteDir.Text);
                UserConfig.SaveConfig(GetType().Name, dicConf);
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the components added to it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.PVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ABLONGNM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.VZ04 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.KVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.uteDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDir)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.Controls.Add(this.PVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox.Controls.Add(this.ABLONGNM);
            this.ultraGroupBox.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox.Controls.Add(this.VZ04);
            this.ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox.Controls.Add(this.KVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(377, 240);
            this.ultraGroupBox.TabIndex = 12;
            this.ultraGroupBox.Text = "Оберіть файли для імпорту";
            // 
            // PVZ02
            // 
            editorButton1.Text = "...";
            this.PVZ02.ButtonsRight.Add(editorButton1);
            this.PVZ02.Location = new System.Drawing.Point(13, 202);
            this.PVZ02.Name = "PVZ02";
            this.PVZ02.Size = new System.Drawing.Size(350, 21);
            this.PVZ02.TabIndex = 11;
            this.PVZ02.Tag = "PVZ02.DBF";
            this.PVZ02.Text = "z:\\town\\PVZ02.DBF";
            this.PVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(13, 182);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "PVZ02.DBF";
            // 
            // ABLONGNM
            // 
            editorButton2.Text = "...";
            this.ABLONGNM.ButtonsRight.Add(editorButton2);
            this.ABLONGNM.Location = new System.Drawing.Point(13, 149);
            this.ABLONGNM.Name = "ABLONGNM";
            this.ABLONGNM.Size = new System.Drawing.Size(350, 21);
            this.ABLONGNM.TabIndex = 10;
            this.ABLONGNM.Tag = "ABLONGNM.DBF";
            this.ABLONGNM.Text = "z:\\town\\ABLONGNM.DBF";
            this.ABLONGNM.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(13, 129);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "ABLONGNM.DBF";
            // 
            // VZ04
            // 
            editorButton3.Text = "...";
            this.VZ04.ButtonsRight.Add(editorButton3);
            this.VZ04.Location = new System.Drawing.Point(12, 97);
            this.VZ04.Name = "VZ04";
            this.VZ04.Size = new System.Drawing.Size(350, 21);
            this.VZ04.TabIndex = 7;
            this.VZ04.Tag = "VZ04.DBF";
            this.VZ04.Text = "z:\\town\\VZ04.DBF";
            this.VZ04.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 77);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "VZ04.DBF";
            // 
            // KVZ02
            // 
            editorButton4.Text = "...";
            this.KVZ02.ButtonsRight.Add(editorButton4);
            this.KVZ02.Location = new System.Drawing.Point(12, 45);
            this.KVZ02.Name = "KVZ02";
            this.KVZ02.Size = new System.Drawing.Size(350, 21);
            this.KVZ02.TabIndex = 6;
            this.KVZ02.Tag= "KVZ02.DBF";
            this.KVZ02.Text = "z:\\town\\KVZ02.DBF";
            this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "KVZ02.DBF";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(290, 311);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 11;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(209, 311);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 10;
            this.ubtnOk.Text = "ОК";
            // 
            // uteDir
            // 
            this.uteDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            editorButton5.Text = "...";
            this.uteDir.ButtonsRight.Add(editorButton5);
            this.uteDir.Location = new System.Drawing.Point(12, 274);
            this.uteDir.Name = "uteDir";
            this.uteDir.Size = new System.Drawing.Size(350, 21);
            this.uteDir.TabIndex = 13;
            this.uteDir.Tag = "";
            this.uteDir.Text = "z:\\ kreschat\\arc\\10";
            this.uteDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteDir_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 254);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Каталог";
            // 
            // FormVodokanalRah
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(377, 346);
            this.Controls.Add(this.uteDir);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVodokanalRah";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт рахунків";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDir)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
