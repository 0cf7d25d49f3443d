/*
 * Collects thirteen DBF file paths in a dialog and copies the files into temporary streams from
 * IProgress on a worker thread. It then runs IDBFImport.ImportVodokanal2 on a second thread while
 * the UI thread polls shared progress state and pumps messages. Run drives the whole sequence: it
 * remembers paths and the period date in user config keyed by the form's type name, builds a short
 * name and NUM value from the PHYSPERSONS record, and asks for a month. A static cancellation flag
 * links the progress window's cancel button, the upload loop and the import's stop request. The
 * byte-to-character helpers decode DBF text through code page 866, with a few byte values
 * overridden.
 */
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitOleDb;
using ZvitShared.Resource;
using System.Text;

namespace EvreTix.Nakl.ImportFromDBF {
    public class FormVodokanal2 : FormZBase {
        /// <summary>
        /// Shared by the UI thread and the upload thread: the progress cancel handler sets it,
        /// ThUploadDBF sets it on a copy failure, and Run resets it before each upload and reads it
        /// while polling.
        /// </summary>
        private static bool _IsProcessCancelled = false;
        private System.ComponentModel.IContainer components;
        private UltraLabel ultraLabel4;
        private UltraTextEditor VN02;
        private UltraTextEditor KVZ02;
        private UltraButton ubtnCancel;
        private UltraLabel ultraLabel3;
        private UltraGroupBox ultraGroupBox;
        private UltraTextEditor KORIGNP;
        private UltraLabel ultraLabel2;
        private UltraTextEditor ABLONGNM;
        private UltraLabel ultraLabel1;
        private UltraButton ubtnOk;
        private UltraTextEditor PODTELEF;
        private UltraLabel ultraLabel5;
        private UltraTextEditor KVZ04;
        private UltraLabel ultraLabel6;
        private UltraTextEditor ABLONGAD;
        private UltraLabel ultraLabel7;
        private UltraTextEditor VZ21;
        private UltraLabel ultraLabel11;
        private UltraTextEditor VZ20;
        private UltraLabel ultraLabel12;
        private UltraTextEditor VN01;
        private UltraLabel ultraLabel10;
        private UltraTextEditor PODADRES;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraTextEditor FREAL;
        /// <summary>
        /// Its Checked state is read on the import thread and passed as the last argument of
        /// ImportVodokanal2.
        /// </summary>
        private UltraCheckEditor uCE_DelDoc;
        private UltraLabel ultraLabel13;
        private UltraTextEditor ELZVA;
        /// <summary>
        /// Folder of the last chosen file; it is the dialog's start folder and the folder FillEdit
        /// searches for the other files.
        /// </summary>
        private string LastPath = string.Empty;

        /// <summary>
        /// The returned stream is positioned at 0 and owned by the caller. On any read or write
        /// failure the temporary stream is released through DelTmpFileStream and the exception is
        /// rethrown, so the caller never receives a partly filled stream.
        /// </summary>
        public static FileStream SendFileToServer(String FileName) {
            FileStream outStream = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IProgress)) as IProgress).GetTmpFileStream();
            FileStream fileStr = null;
            try {
            fileStr = System.IO.File.OpenRead(FileName);
            // Copies in 1 MiB chunks; a 2.5 MiB file takes three reads of data plus one final read
            // that returns 0.
            int bufSize = 1024 * 1024;
            byte[] buffer = new byte[bufSize];
            int bytesRead = fileStr.Read(buffer, 0, bufSize);
            while (bytesRead > 0) {
                outStream.Write(buffer, 0, bytesRead);
                bytesRead = fileStr.Read(buffer, 0, bufSize);
            }
            fileStr.Close();
            fileStr.Dispose();
            }
            catch {
                if (fileStr != null) fileStr.Dispose();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IProgress)) as IProgress).DelTmpFileStream(outStream);
                throw;
            }
            outStream.Position = 0;
            return outStream;
        }

        /// <summary>
        /// Worker-thread body. Slot i of UploadStreams matches index i of FileNames, so the import
        /// call can take streams by position. Null names leave their slot null. A failure shows the
        /// message, sets the cancel flag and stops, so the later slots stay unfilled.
        /// </summary>
        private static void ThUploadDBF(object param) {
            UploadThParam thParam = param as UploadThParam;
            thParam.UploadStreams = new ServerStreams(thParam.FileNames.Length);
            for(Int32 i = 0; i < thParam.FileNames.Length; i++) {
                // Checked before each file, so a cancel takes effect only between files, not
                // during a copy.
                if (_IsProcessCancelled) break;
                if (thParam.FileNames[i] == null) continue;
                try {
                    thParam.UploadStreams.All[i] = SendFileToServer(thParam.FileNames[i]);
                }
                catch (Exception E) {
                    MsgBox.Show(E.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _IsProcessCancelled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the dialog until the user cancels, an import finishes, or a precondition fails.
        /// Incomplete file selections reopen the dialog. A missing name/NUM or a declined period
        /// exits Run entirely.
        /// </summary>
        public static void Run() {
            using (FormVodokanal2 frm = new FormVodokanal2()) {
            frm.LoadSettings();
            while (frm.ShowDialog() == DialogResult.OK) {
                frm.SaveSettings();
                List<string> fileList = new List<string>();
                // FillList fills entries in a fixed control order, and the indices used further
                // down depend on that order.
                if (!frm.FillList(fileList)) {
                    MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                String FioBuch = null, IPN = null;
                // A record with one field or none leaves FioBuch null, so the check below ends
                // Run.
                Dictionary<String, Object> dict = FormZvitSpr.GetRecord("PHYSPERSONS");
                if (dict.Count > 1) {
                    string FIRSTNAME = dict["FIRSTNAME"].ToString().Trim();
                    string MIDDLENAME = dict["MIDDLENAME"].ToString().Trim();
                    string LASTNAME = dict["LASTNAME"].ToString().Trim();
                    // Builds initials: first name "Ab", middle "Cd", last "Ef" gives "A. C. Ef".
                    // With no middle name it gives "A. Ef". Without a first or last name the NAME
                    // field is used as is.
                    if (!string.IsNullOrEmpty(LASTNAME) && !string.IsNullOrEmpty(FIRSTNAME)) {
                        FioBuch = FIRSTNAME.Substring(0, 1) + ". ";
                        if (!string.IsNullOrEmpty(MIDDLENAME)) {
                            FioBuch = FioBuch + MIDDLENAME.Substring(0, 1) + ". ";
                        }
                        FioBuch += LASTNAME;
                    }
                    else {
                        FioBuch = dict["NAME"].ToString();
                    }
                    IPN = dict["NUM"].ToString();
                }
                // Returns rather than continues, so the form closes without reopening.
                if (String.IsNullOrEmpty(FioBuch) || String.IsNullOrEmpty(IPN)) return;
                DateTime perDate;
                // The stored date is only the default for the month picker. The picked value is
                // saved back before the import starts.
                frm.LoadSettings(out perDate);
                if (!FormSelectMonPeriod.Run(perDate)) return;
                perDate = FormSelectMonPeriod.PerDate;
                frm.SaveSettings(perDate);
                string waitMessage = "Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...";
                // The cancel button of this progress window raises ProgressCancelButtonClicked,
                // which sets the shared flag.
                Object splash = Globals.MainWindow.ShowProgressCanceled(waitMessage, 100, "P2", new EventHandler(ProgressCancelButtonClicked));
                Application.DoEvents();
                IDBFImport bt = MELVILIAEnvironment.GetObject<IDBFImport>();
                IProgress prg = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IProgress)) as ZvitInterface.IProgress;
                // progressParam is the object the import updates; it is identified by _ID and
                // released in the finally block.
                var progressParam = prg.GetProgressParam();
                Guid _ID = progressParam.Id;
                DocCrtParam DocParam = new DocCrtParam();
                DocParam.IDOrg = Globals.CurrentFirm;
                DocParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                DocParam.CtrlSum = 1;
                DocParam.CrtUserId = Globals.UserID;
                DocParam.MoveType = DocMoveType.Rashod;
                DocParam.Flags = 0;
                DocParam.PerType = EPeriodType.Month;
                DocParam.PerDate = perDate;
                DocParam.FormCode = 12867;
                Exception importError = null;
                try {
                    _IsProcessCancelled = false;
                    Thread th1 = new Thread(ThUploadDBF);
                    // Index 8 is VN01 in FillList order. That path must still exist for FillList
                    // to succeed, but it is never uploaded, and All[8] is skipped in the import
                    // call.
                    fileList[8] = null; // не обовязковий файл
                    UploadThParam thParam = new UploadThParam(fileList);
					th1.Start(thParam);
					// Polls once a second and pumps messages so that the progress window and its
					// cancel button stay responsive while the files are copied.
					while (!th1.Join(1000)) { Application.DoEvents(); }
					// Releases every stream created so far. Execution then continues to the
					// summary message, because importError is still null.
					if (_IsProcessCancelled) { thParam.UploadStreams.CloseDeleteFiles(prg); }
                    else {
                        // Exceptions are caught inside the thread and passed out through the
                        // captured importError, which is read only after the thread has finished.
                        Thread th2 = new Thread(() => {
                            try {
                                bt.ImportVodokanal2(DocParam, _ID, FioBuch, IPN, thParam.UploadStreams.All[0], thParam.UploadStreams.All[1], thParam.UploadStreams.All[2],
								    thParam.UploadStreams.All[3], thParam.UploadStreams.All[4], thParam.UploadStreams.All[5], thParam.UploadStreams.All[6],
								    thParam.UploadStreams.All[7], thParam.UploadStreams.All[9], thParam.UploadStreams.All[10], thParam.UploadStreams.All[11],
								    thParam.UploadStreams.All[12], Globals.Ctx.GetBaseEdition(), frm.uCE_DelDoc.Checked);
                            }
                            catch (Exception E) { Logger.LogException(E); importError = E; }
                        });
                        th2.Start();
                        // The progress text is replaced only when Stage changes. Between stage
                        // changes only the counters are refreshed, which keeps the last text on
                        // screen.
                        int curStage = progressParam.Stage;
                        while (!th2.Join(1000)) {
                            if (curStage != progressParam.Stage) {
                                Globals.MainWindow.UpdateProgress(splash, progressParam.ProgressMax, progressParam.ProgressCur, progressParam.TextCur ?? waitMessage);
                                curStage = progressParam.Stage;
                            }
                            else {
                                Globals.MainWindow.UpdateProgress(splash, progressParam.ProgressMax, progressParam.ProgressCur);
                            }
                            // Cancellation reaches the running import only as the StopProcess
                            // request; the thread is not aborted.
                            if (_IsProcessCancelled) {
                                progressParam.StopProcess = true;
                            }
                            Application.DoEvents();
                        }
                        // Restores the standard wait message once the import thread has finished.
                        Globals.MainWindow.UpdateProgress(splash, progressParam.ProgressMax, progressParam.ProgressCur, waitMessage);
                    }
                }
                finally {
                    // Runs even if an upload or import step throws, so the progress window is
                    // always hidden and the progress entry is deleted.
                    Globals.MainWindow.HideProgress(splash);
                    prg.DelProgressParam(_ID);
                }
                // After an import error the loop ends instead of reopening the dialog.
                if (importError != null) {
                    MsgBox.Show(importError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                string partnersInfo = string.Empty;
                if (progressParam.ExtInfo != null) {
                    PartnerProgressExtInfo pExtInfo = progressParam.ExtInfo as PartnerProgressExtInfo;
                    partnersInfo = string.Format("\r\nСтворено інформацію в довідниках для {0} контрагента(ів),\r\nз них для {1} контрагента(ів) документообіг неможливий.", pExtInfo.NPartners, pExtInfo.NDFNotAccessible);
                }
                MsgBox.Show(string.Format("В процесі імпорту оброблено {0} записів документів\r\n", progressParam.ItemsProcessed) + "Імпортовано " + progressParam.DocumentsProcessed.ToString() + " документів Розрахунок коригувань до ПН" + partnersInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            }
            }
        }

        /// <summary>
        /// The flag is set only after the user confirms with Yes; any other answer leaves the
        /// import running.
        /// </summary>
        private static void ProgressCancelButtonClicked(object sender, EventArgs args) {
            if (MsgBox.Show(NaklResource.DBFImportCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            _IsProcessCancelled = true;
        }

        /// <summary>
        /// Lists the first column of VN01 from the folder containing pathToDBF, sorted by name, and
        /// returns whatever FormSelectBuch.Run picks. The hidden CODE column is created but never
        /// filled here.
        /// </summary>
        private static string SelectBuh(string pathToDBF) {
            string retVal = string.Empty;
            using (DataTable dt = new DataTable()) {
                dt.Columns.Add("FIO").Caption = "П.І.Б.";
                DataColumn hiddenCol = dt.Columns.Add("CODE");
                hiddenCol.ColumnMapping = MappingType.Hidden;
                hiddenCol.ExtendedProperties.Add("invisible", 1);
                dt.ExtendedProperties.Add("dtreadonly", true);
                using (ZOleDbConnection conn = new ZOleDbConnection()) {
                    string dbfDir = Path.GetDirectoryName(pathToDBF);
                    // The Visual FoxPro OLE DB provider treats the folder as the database, so each
                    // DBF file in it is a table named after the file.
                    conn.ConnectionString = "Provider=VFPOLEDB.1;CODEPAGE=866;Data Source=" + dbfDir;
                    conn.Open();
                    using (ZOleDbCommand cmd = conn.CreateCommand()) {
                        cmd.CommandText = "select * from VN01 ";

                        using (DbDataReader reader = cmd.ExecuteReader()) {
                            while (reader.Read()) {
                                DataRow dr = dt.NewRow();
                                string FIOB = ConvertStr(reader.GetString(0)).Trim();
                                dr[0] = FIOB;
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
                using (DataTable sortedDt = dt.Clone()) {
                    // Select with an empty filter and a sort on FIO returns all rows in name
                    // order. ImportRow copies them into the clone in that order.
                    foreach (DataRow dr in dt.Select("", "FIO")) {
                        sortedDt.ImportRow(dr);
                    }
                    retVal = FormSelectBuch.Run(sortedDt);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Null and DBNull give an empty string. Otherwise the text is converted back to bytes with
        /// code page 1251, and each byte is decoded again by the byte overload below.
        /// </summary>
        public static string ConvertStr(object val) {
            if (val == null || val == DBNull.Value)
                return String.Empty;
            return ConvertToUkr(Encoding.GetEncoding(1251).GetBytes(val.ToString()));
        }
        /// <summary>
        /// Produces exactly one character per input byte, in the same order.
        /// </summary>
        public static string ConvertToUkr(byte[] byteArray) {
            string retVal = "";
            for (int i = 0; i < byteArray.Length; i++) {
                retVal += ConvertToUkr(
                byteArray[i]).ToString();
            }
            return retVal;
        }
        /// <summary>
        /// The listed bytes map to fixed letters. Every other byte is decoded alone by a fresh code
        /// page 866 decoder, which works because that encoding is single-byte.
        /// </summary>
        public static char ConvertToUkr(byte bt) {
            switch (bt) {
                case 246: return 'І';
                case 247: return 'і';
                case 249: return 'ї';
                case 248: return 'Ї';
                case 242: return 'Є';
                case 243: return 'є';
                default: {
                        Encoding encoding = Encoding.GetEncoding("cp866");
                        Decoder decoder = encoding.GetDecoder();
                        char[] chars = new char[1];
                        decoder.GetChars(new byte[] { bt }, 0, 1, chars, 0);
                        return chars[0];
                    }
            }
        }
        public FormVodokanal2() {
            InitializeComponent();
        }
        /// <summary>
        /// Shared handler for every file editor. The editor's Tag holds its expected file name and
        /// becomes the dialog's suggested name.
        /// </summary>
        private void All_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            UltraTextEditor txtEditor = sender as UltraTextEditor;
            string defaultFileName = txtEditor.Tag.ToString();
            // An existing path longer than two characters makes its folder the start folder, so
            // the dialog reopens where the previous file was picked.
            if (txtEditor.Text.Length > 2) LastPath = Path.GetDirectoryName(txtEditor.Text);
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
            openFileDlg.InitialDirectory = LastPath;
            openFileDlg.FileName = defaultFileName;
            if (openFileDlg.ShowDialog(this) == DialogResult.OK) {
                txtEditor.Text = openFileDlg.FileName;
                LastPath = Path.GetDirectoryName(txtEditor.Text);
                // After one file is picked, empty editors are filled with files of the same names
                // from that folder.
                FillEdit();
            }
        }
        /// <summary>
        /// Only empty editors inside the group box are filled, and only with files that exist.
        /// Paths already entered are never overwritten.
        /// </summary>
        private void FillEdit() {
            foreach (var item in ultraGroupBox.Controls) {
                var txtEditor = item as UltraTextEditor;
                if (txtEditor == null || txtEditor.Text.Length > 0) continue;
                string filePath = Path.Combine(LastPath, txtEditor.Tag.ToString());
                if (File.Exists(filePath)) {
                    txtEditor.Text = filePath;
                }
            }
        }
        /// <summary>
        /// Succeeds only if every listed editor holds an existing file path. The first empty or
        /// missing entry returns false and leaves the list partly filled.
        /// </summary>
        private bool FillList(List<string> fileList) {
            fileList.Clear();
			// The positions in this list are the indices Run passes to the import; reordering it
			// changes which file goes to which argument.
			var controlList = new List<Control>() { ABLONGAD, ABLONGNM, KORIGNP, VN02, KVZ02, KVZ04, PODTELEF, PODADRES, VN01, VZ20, VZ21, FREAL, ELZVA };
			foreach (Control ctrl in controlList) {
                UltraTextEditor txtEditor = ctrl as UltraTextEditor;
                if (txtEditor == null) continue;
                if (txtEditor.Text.Length == 0) return false;
                if (!File.Exists(txtEditor.Text)) return false;
                fileList.Add(txtEditor.Text);
            }
            if (fileList.Count != controlList.Count) return false;
            return true;
        }
        /// <summary>
        /// Fills only empty editors, using each editor's Tag as the config key. Any exception is
        /// swallowed, so a broken config simply leaves the fields blank.
        /// </summary>
        private void LoadSettings() {
            try {
                string lastFile;
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control ctrl in ultraGroupBox.Controls) {
                    UltraTextEditor txtEdit = ctrl as UltraTextEditor;
                    if (txtEdit == null || txtEdit.Text.Length > 0) continue;
                    if (UserConfig.GetParam(config, txtEdit.Tag.ToString(), out lastFile)) {
                        txtEdit.Text = lastFile;
                    }
                }
            }
            catch { }
        }
        private void LoadSettings(out DateTime perDate) {
            perDate = DateTime.Now.Date;
            string strValue = string.Empty;
            try {
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                // If the stored text fails to parse, perDate falls back to today.
                // SaveSettings(DateTime) writes the value with the current culture.
                if (UserConfig.GetParam(config, "PERDATE", out strValue)) { if (!DateTime.TryParse(strValue, out perDate)) perDate = DateTime.Now.Date; }
            }
            catch { }
        }
        /// <summary>
        /// Texts shorter than two characters are skipped, so clearing a field keeps its previously
        /// saved path in the config.
        /// </summary>
        private void SaveSettings() {
            try {
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control ctrl in ultraGroupBox.Controls) {
                    UltraTextEditor txtEdit = ctrl as UltraTextEditor;
                    if (txtEdit == null || txtEdit.Text.Length < 2) continue;
                    UserConfig.SetParam(config, txtEdit.Tag.ToString(), txtEdit.Text);
                }
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch { }
        }
        /// <summary>
        /// Writes into the same per-form config as the paths. It loads the config first, so the
        /// saved paths are kept.
        /// </summary>
        private void SaveSettings(DateTime perDate) {
            try {
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.SetParam(config, "PERDATE", perDate.ToString());
                UserConfig.SaveConfig(this.GetType().Name, config);
            }
            catch { }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each editor's Tag is its DBF file name. That name serves as the open dialog's default,
        /// the FillEdit lookup name and the user-config key.
        /// </summary>
        private void InitializeComponent() {
            EditorButton editorButton1 = new EditorButton();
            EditorButton editorButton2 = new EditorButton();
            EditorButton editorButton3 = new EditorButton();
            EditorButton editorButton4 = new EditorButton();
            EditorButton editorButton5 = new EditorButton();
            EditorButton editorButton6 = new EditorButton();
            EditorButton editorButton7 = new EditorButton();
            EditorButton editorButton8 = new EditorButton();
            EditorButton editorButton9 = new EditorButton();
            EditorButton editorButton10 = new EditorButton();
            EditorButton editorButton11 = new EditorButton();
            EditorButton editorButton12 = new EditorButton();
            EditorButton editorButton13 = new EditorButton();
            this.ultraLabel4 = new UltraLabel();
            this.VN02 = new UltraTextEditor();
            this.KVZ02 = new UltraTextEditor();
            this.ubtnCancel = new UltraButton();
            this.ultraLabel3 = new UltraLabel();
            this.ultraGroupBox = new UltraGroupBox();
            this.ELZVA = new UltraTextEditor();
            this.ultraLabel9 = new UltraLabel();
            this.FREAL = new UltraTextEditor();
            this.VZ21 = new UltraTextEditor();
            this.ultraLabel11 = new UltraLabel();
            this.VZ20 = new UltraTextEditor();
            this.ultraLabel12 = new UltraLabel();
            this.VN01 = new UltraTextEditor();
            this.ultraLabel10 = new UltraLabel();
            this.PODADRES = new UltraTextEditor();
            this.ultraLabel8 = new UltraLabel();
            this.ABLONGAD = new UltraTextEditor();
            this.ultraLabel7 = new UltraLabel();
            this.PODTELEF = new UltraTextEditor();
            this.ultraLabel5 = new UltraLabel();
            this.KVZ04 = new UltraTextEditor();
            this.ultraLabel6 = new UltraLabel();
            this.KORIGNP = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.ABLONGNM = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ubtnOk = new UltraButton();
            this.uCE_DelDoc = new UltraCheckEditor();
            this.ultraLabel13 = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.VN02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ELZVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KORIGNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(15, 218);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "KVZ02.DBF";
            // 
            // VN02
            // 
            editorButton1.Text = "...";
            this.VN02.ButtonsRight.Add(editorButton1);
            this.VN02.Location = new System.Drawing.Point(15, 191);
            this.VN02.Name = "VN02";
            this.VN02.Size = new System.Drawing.Size(437, 21);
            this.VN02.TabIndex = 5;
            this.VN02.Tag = "VN02.DBF";
            this.VN02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // KVZ02
            // 
            editorButton2.Text = "...";
            this.KVZ02.ButtonsRight.Add(editorButton2);
            this.KVZ02.Location = new System.Drawing.Point(16, 239);
            this.KVZ02.Name = "KVZ02";
            this.KVZ02.Size = new System.Drawing.Size(437, 21);
            this.KVZ02.TabIndex = 6;
            this.KVZ02.Tag = "KVZ02.DBF";
            this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(386, 690);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 1;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(16, 170);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "VN02.DBF";
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.Controls.Add(this.ELZVA);
            this.ultraGroupBox.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox.Controls.Add(this.FREAL);
            this.ultraGroupBox.Controls.Add(this.VZ21);
            this.ultraGroupBox.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox.Controls.Add(this.VZ20);
            this.ultraGroupBox.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox.Controls.Add(this.VN01);
            this.ultraGroupBox.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox.Controls.Add(this.PODADRES);
            this.ultraGroupBox.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox.Controls.Add(this.ABLONGAD);
            this.ultraGroupBox.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox.Controls.Add(this.PODTELEF);
            this.ultraGroupBox.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox.Controls.Add(this.KVZ04);
            this.ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox.Controls.Add(this.KVZ02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox.Controls.Add(this.VN02);
            this.ultraGroupBox.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox.Controls.Add(this.KORIGNP);
            this.ultraGroupBox.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox.Controls.Add(this.ABLONGNM);
            this.ultraGroupBox.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(473, 661);
            this.ultraGroupBox.TabIndex = 5;
            this.ultraGroupBox.Text = "Оберіть файли для імпорту";
            // 
            // ELZVA
            // 
            editorButton3.Text = "...";
            this.ELZVA.ButtonsRight.Add(editorButton3);
            this.ELZVA.Location = new System.Drawing.Point(15, 623);
            this.ELZVA.Name = "ELZVA";
            this.ELZVA.Size = new System.Drawing.Size(437, 21);
            this.ELZVA.TabIndex = 34;
            this.ELZVA.Tag = "ELZVA.DBF";
            this.ELZVA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(16, 552);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel9.TabIndex = 32;
            this.ultraLabel9.Text = "FREAL.DBF";
            // 
            // FREAL
            // 
            editorButton4.Text = "...";
            this.FREAL.ButtonsRight.Add(editorButton4);
            this.FREAL.Location = new System.Drawing.Point(15, 573);
            this.FREAL.Name = "FREAL";
            this.FREAL.Size = new System.Drawing.Size(437, 21);
            this.FREAL.TabIndex = 31;
            this.FREAL.Tag = "FREAL.DBF";
            this.FREAL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // VZ21
            // 
            editorButton5.Text = "...";
            this.VZ21.ButtonsRight.Add(editorButton5);
            this.VZ21.Location = new System.Drawing.Point(15, 523);
            this.VZ21.Name = "VZ21";
            this.VZ21.Size = new System.Drawing.Size(437, 21);
            this.VZ21.TabIndex = 29;
            this.VZ21.Tag = "VZ21.DBF";
            this.VZ21.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(14, 502);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel11.TabIndex = 30;
            this.ultraLabel11.Text = "VZ21.DBF";
            // 
            // VZ20
            // 
            editorButton6.Text = "...";
            this.VZ20.ButtonsRight.Add(editorButton6);
            this.VZ20.Location = new System.Drawing.Point(15, 477);
            this.VZ20.Name = "VZ20";
            this.VZ20.Size = new System.Drawing.Size(437, 21);
            this.VZ20.TabIndex = 27;
            this.VZ20.Tag = "VZ20.DBF";
            this.VZ20.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(14, 456);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel12.TabIndex = 28;
            this.ultraLabel12.Text = "VZ20.DBF";
            // 
            // VN01
            // 
            editorButton7.Text = "...";
            this.VN01.ButtonsRight.Add(editorButton7);
            this.VN01.Location = new System.Drawing.Point(15, 430);
            this.VN01.Name = "VN01";
            this.VN01.Size = new System.Drawing.Size(437, 21);
            this.VN01.TabIndex = 25;
            this.VN01.Tag = "VN01.DBF";
            this.VN01.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(14, 409);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel10.TabIndex = 26;
            this.ultraLabel10.Text = "VN01.DBF";
            // 
            // PODADRES
            // 
            editorButton8.Text = "...";
            this.PODADRES.ButtonsRight.Add(editorButton8);
            this.PODADRES.Location = new System.Drawing.Point(15, 384);
            this.PODADRES.Name = "PODADRES";
            this.PODADRES.Size = new System.Drawing.Size(437, 21);
            this.PODADRES.TabIndex = 23;
            this.PODADRES.Tag = "PODADRES.DBF";
            this.PODADRES.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(14, 363);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel8.TabIndex = 24;
            this.ultraLabel8.Text = "PODADRES.DBF";
            // 
            // ABLONGAD
            // 
            editorButton9.Text = "...";
            this.ABLONGAD.ButtonsRight.Add(editorButton9);
            this.ABLONGAD.Location = new System.Drawing.Point(15, 50);
            this.ABLONGAD.Name = "ABLONGAD";
            this.ABLONGAD.Size = new System.Drawing.Size(437, 21);
            this.ABLONGAD.TabIndex = 2;
            this.ABLONGAD.Tag = "ABLONGAD.DBF";
            this.ABLONGAD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(16, 30);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "ABLONGAD.DBF";
            // 
            // PODTELEF
            // 
            editorButton10.Text = "...";
            this.PODTELEF.ButtonsRight.Add(editorButton10);
            this.PODTELEF.Location = new System.Drawing.Point(15, 337);
            this.PODTELEF.Name = "PODTELEF";
            this.PODTELEF.Size = new System.Drawing.Size(437, 21);
            this.PODTELEF.TabIndex = 8;
            this.PODTELEF.Tag = "PODTELEF.DBF";
            this.PODTELEF.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(14, 316);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "PODTELEF.DBF";
            // 
            // KVZ04
            // 
            editorButton11.Text = "...";
            this.KVZ04.ButtonsRight.Add(editorButton11);
            this.KVZ04.Location = new System.Drawing.Point(14, 289);
            this.KVZ04.Name = "KVZ04";
            this.KVZ04.Size = new System.Drawing.Size(437, 21);
            this.KVZ04.TabIndex = 7;
            this.KVZ04.Tag = "KVZ04.DBF";
            this.KVZ04.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(15, 268);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "KVZ04.DBF";
            // 
            // KORIGNP
            // 
            editorButton12.Text = "...";
            this.KORIGNP.ButtonsRight.Add(editorButton12);
            this.KORIGNP.Location = new System.Drawing.Point(15, 143);
            this.KORIGNP.Name = "KORIGNP";
            this.KORIGNP.Size = new System.Drawing.Size(437, 21);
            this.KORIGNP.TabIndex = 4;
            this.KORIGNP.Tag = "KORIGNP.DBF";
            this.KORIGNP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(16, 123);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(308, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "KORIGNP.DBF";
            // 
            // ABLONGNM
            // 
            editorButton13.Text = "...";
            this.ABLONGNM.ButtonsRight.Add(editorButton13);
            this.ABLONGNM.Location = new System.Drawing.Point(15, 96);
            this.ABLONGNM.Name = "ABLONGNM";
            this.ABLONGNM.Size = new System.Drawing.Size(437, 21);
            this.ABLONGNM.TabIndex = 3;
            this.ABLONGNM.Tag = "ABLONGNM.DBF";
            this.ABLONGNM.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 76);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ABLONGNM.DBF";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(305, 690);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 0;
            this.ubtnOk.Text = "ОК";
            // 
            // uCE_DelDoc
            // 
            this.uCE_DelDoc.Location = new System.Drawing.Point(17, 667);
            this.uCE_DelDoc.Name = "uCE_DelDoc";
            this.uCE_DelDoc.Size = new System.Drawing.Size(269, 38);
            this.uCE_DelDoc.TabIndex = 10;
            this.uCE_DelDoc.Text = "Видалити невідправлені за попередній період";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(16, 603);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(308, 15);
            this.ultraLabel13.TabIndex = 34;
            this.ultraLabel13.Text = "ELZVA.DBF";
            // 
            // FormVodokanal2
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(473, 720);
            this.Controls.Add(this.ultraLabel13);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.uCE_DelDoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormVodokanal2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт Додатку 2";
            ((System.ComponentModel.ISupportInitialize)(this.VN02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ELZVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FREAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VZ20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VN01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODADRES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PODTELEF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KVZ04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KORIGNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ABLONGNM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_DelDoc)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
