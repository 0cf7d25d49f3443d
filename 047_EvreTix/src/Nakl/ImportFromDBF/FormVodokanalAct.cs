/*
 * Lets the user pick a fixed set of DBF files, copies them into temporary streams and hands those
 * streams to an import service, then reports progress and results in message boxes. Run drives the
 * whole flow: it reuses one dialog in a loop and keeps the chosen paths and period in the per-form
 * user config. After the files are chosen it asks for a month period and limit flags, and only
 * then imports. Copying runs on one worker thread and the import on another, while the UI thread
 * waits on each in one-second steps, pumping messages and refreshing the progress window. A static
 * cancel flag is shared by the cancel handler, the copy loop and the import poll loop, and the
 * index order produced by FillList is the order Run relies on when passing streams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Nakl.ImportFromDBF
{
    public partial class FormVodokanalAct : FormZBase
    {
        /// <summary>
        /// Static so that the worker threads and the progress window's cancel callback can see it.
        /// Run sets it to false before each import, and either a user confirmation or a copy
        /// failure sets it to true.
        /// </summary>
        private static bool _IsProcessCancelled = false;
        /// <summary>
        /// Folder of the most recently chosen or edited file. It becomes the open dialog's starting
        /// folder and the base folder FillEdit searches for the other files.
        /// </summary>
        private string LastPath = string.Empty;

        public FormVodokanalAct()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies a local file into a temporary stream supplied by IProgress and returns that
        /// stream positioned at its start. On any failure the source file is closed, the temporary
        /// stream is released through DelTmpFileStream and the exception is rethrown, so callers
        /// never receive a half-filled stream.
        /// </summary>
        public static FileStream SendFileToServer(string FileName)
        {
            FileStream uploadStream = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).GetTmpFileStream();
            
            FileStream file = null;
            try
            {
                file = File.OpenRead(FileName);
                
                // 1048576 bytes is 1 MiB, so a 2.5 MiB file takes three reads with data followed
                // by a final read that returns 0 and ends the loop.
                int chunksize = 1048576;
                byte[] buffer = new byte[chunksize]; // 1 Megabyte Chunks
                int bytesread = file.Read(buffer, 0, chunksize);
                while (bytesread > 0)
                {
                    uploadStream.Write(buffer, 0, bytesread);
                    bytesread = file.Read(buffer, 0, chunksize);
                }
                file.Close();
                file.Dispose();
            }
            catch
            {
                if (file != null)
                    file.Close();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).DelTmpFileStream(uploadStream);
                throw;
            }
            // Rewound so the import reads from the first byte instead of from the end where the
            // copy stopped.
            uploadStream.Position = 0;
            return uploadStream;
        }

        /// <summary>
        /// Worker-thread body for the copy step. Slot i of UploadStreams matches slot i of
        /// FileNames, and a null name leaves its slot unfilled. The first failure shows its message
        /// and raises the cancel flag, which stops the remaining copies and makes Run discard the
        /// streams already made.
        /// </summary>
        private static void ThUploadDBF(object param)
        {
            UploadThParam uParam = param as UploadThParam;
            // Sized to the number of names (twelve from FillList), so stream indices line up with
            // the FillList order.
            uParam.UploadStreams = new ServerStreams(uParam.FileNames.Length);

            for (int i = 0; i < uParam.FileNames.Length; i++)
            {
                if (_IsProcessCancelled)
                    break;
                if (uParam.FileNames[i] != null)
                {
                    try
                    {
                        uParam.UploadStreams.All[i] = SendFileToServer(uParam.FileNames[i]);
                    }
                    catch (Exception e)
                    {
                        MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _IsProcessCancelled = true;
                    }
                }
            }
        }

        /// <summary>
        /// The using on frm disposes the dialog on every exit path: Cancel in the file dialog, a
        /// break or a return. Any break or return after the file dialog ends the whole command
        /// instead of showing the files dialog again.
        /// </summary>
        public static void Run()
        {
            FormVodokanalAct frm = new FormVodokanalAct();
            frm.LoadSettings();
            using (frm)
            while (frm.ShowDialog() == DialogResult.OK)
            {
                frm.SaveSettings();
                List<string> FilesList = new List<string>();
                if (!frm.FillList(FilesList))
                {
                    MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Shows the file dialog again with the entered paths still in place.
                    continue;
                }
                string FioBuch = String.Empty;
                System.DateTime PerDate = DateTime.Today;
                // Defaults to today when no stored period exists or it fails to parse. The value
                // is only a preset for the period dialog.
                frm.LoadSettings(out PerDate);
                // Cancelling the period or limit dialog ends Run without importing.
                if (!FormSelectMonPeriod.Run(PerDate))
                    break;
                PerDate = FormSelectMonPeriod.PerDate;
                frm.SaveSettings(PerDate);
                bool Lim0 = false, Lim1 = false, Lim9 = false;
                using (FormSelectLim fSelectLim = new FormSelectLim(true))
                {
                    if (fSelectLim.ShowDialog() != DialogResult.OK)
                        break;
                    Lim0 = fSelectLim.Lim0;
                    Lim1 = fSelectLim.Lim1;
                    Lim9 = fSelectLim.Lim9;
                }
                object ProgressId;
                // The progress window's cancel button calls ProgressCancelButtonClicked, which
                // only sets the shared flag. The loops below must poll that flag for cancellation
                // to take effect.
                ProgressId = Client.Globals.MainWindow.ShowProgressCanceled("Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...", 100, "P2", ProgressCancelButtonClicked);
                Application.DoEvents();
                IDBFImport idbf = MELVILIAEnvironment.GetObject<IDBFImport>();
                IProgress prg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
                IProgressParam progParam = prg.GetProgressParam();
                // Id of the progress record the import service updates. The finally block removes
                // it once the import is done or has failed.
                Guid _ID = progParam.Id;
                Exception importError = null;

                RTFDocCrtParam par = new RTFDocCrtParam();
                par.IsUserTmpl = false;
                par.GlobalEdrpou = "03327629";
                par.CharCode = "777";
                par.IDOrg = Client.Globals.CurrentFirm;
                par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                par.CrtUserId = Client.Globals.UserID;
                par._RtfDocPart = RTFDocPart.Section2;

                try
                {
                    // Reset here because the flag is static and may still be true from an earlier
                    // cancelled run.
                    _IsProcessCancelled = false;
                    Thread thUpload = new Thread(new ParameterizedThreadStart(ThUploadDBF));
                    // Index 7 holds the VN01 path. It has to exist for FillList to succeed, but it
                    // is not copied, and slot 7 is skipped in the import call below.
                    FilesList[7] = null;
                    UploadThParam thParam = new UploadThParam(FilesList);
                    thUpload.Start(thParam);
                    // Waiting in one-second steps with DoEvents keeps the UI responsive, so the
                    // cancel button can still be clicked during the copy.
                    while (!thUpload.Join(1000))
                    {
                        Application.DoEvents();
                    }
                    // After a cancel, no early exit follows, so control still reaches the summary
                    // message further down.
                    if (_IsProcessCancelled)
                    {
                        // Если процесс отменён, удалить загруженые файлы 
                        thParam.UploadStreams.CloseDeleteFiles(prg);
                    }
                    else
                    {
                        // The import runs off the UI thread. Any exception it throws is caught
                        // inside the thread and stored in importError for the UI thread to report
                        // after Join.
                        Thread thProgress = new Thread(delegate()
                        {
                            try
                            {
                                // Streams 0 to 6 and 8 to 11 are passed in FillList order. FioBuch
                                // is always passed as an empty string.
                                idbf.ImportVodokanalAct(PerDate,
                                    par, _ID, FioBuch,
                                    thParam.UploadStreams.All[0],
                                    thParam.UploadStreams.All[1],
                                    thParam.UploadStreams.All[2],
                                    thParam.UploadStreams.All[3],
                                    thParam.UploadStreams.All[4],
                                    thParam.UploadStreams.All[5],
                                    thParam.UploadStreams.All[6],
                                    thParam.UploadStreams.All[8],
                                    thParam.UploadStreams.All[9],
                                    thParam.UploadStreams.All[10],
                                    thParam.UploadStreams.All[11],
                                    Client.Globals.Ctx.GetBaseEdition(),
                                    frm.uCE_DelDoc.Checked, Lim0, Lim1, Lim9);
                            }
                            catch (Exception e)
                            {
                                // Exceptions here are logged and kept, so their message is shown
                                // when progParam.Error stays empty.
                                Logger.LogException(e);
                                importError = e;
                            }
                        });
                        thProgress.Start();
                        // The text line in the progress window is refreshed only when the import
                        // moves to a new stage. Otherwise only the numeric values are updated.
                        int stage = progParam.Stage;
                        while (!thProgress.Join(1000))
                        {
                            if (stage != progParam.Stage)
                            {
                                Client.Globals.MainWindow.UpdateProgress(ProgressId, progParam.ProgressMax,
                                    progParam.ProgressCur, progParam.TextCur);
                                stage = progParam.Stage;
                            }
                            else
                                Client.Globals.MainWindow.UpdateProgress(ProgressId, progParam.ProgressMax,
                                    progParam.ProgressCur);
                            // Cancellation reaches the running import only through StopProcess.
                            // The import service has to check that flag itself.
                            if (_IsProcessCancelled)
                                progParam.StopProcess = true;
                            Application.DoEvents();
                        }
                        // One last update after the thread finishes, so the window shows the final
                        // counters before it is hidden.
                        Client.Globals.MainWindow.UpdateProgress(ProgressId, progParam.ProgressMax, progParam.ProgressCur);
                    }
                }
                finally
                {
                    // Runs even if starting a thread or the copy step throws, so the progress
                    // window and progress record never outlive the attempt.
                    Client.Globals.MainWindow.HideProgress(ProgressId);
                    prg.DelProgressParam(_ID);
                }
                // An error text written to progParam by the import service takes precedence. The
                // caught exception's message is shown only when that text is empty.
                if (importError != null && String.IsNullOrEmpty(progParam.Error))
                {
                    MsgBox.Show(importError.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!String.IsNullOrEmpty(progParam.Error))
                {
                    MsgBox.Show(progParam.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                string AdditionalInfo = String.Empty;
                if (progParam.ExtInfo != null)
                {
                    PartnerProgressExtInfo extInfo = (progParam.ExtInfo as PartnerProgressExtInfo);
                    AdditionalInfo = String.Format("\r\nСтворено інформацію в довідниках для {0} контрагента(ів),\r\nз них для {1} контрагента(ів) документообіг неможливий.",
                        extInfo.NPartners, extInfo.NDFNotAccessible);
                }
                // Shown on success and also after a cancelled copy step. It reports the records
                // and documents counted in progParam, plus partner counts when the service
                // supplied extended info.
                MsgBox.Show(String.Format("В процесі імпорту оброблено {0} записів документів\r\n", progParam.ItemsProcessed) +
                    "Імпортовано " + progParam.DocumentsProcessed.ToString() + " документів" + AdditionalInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            }
        }

        /// <summary>
        /// Sets the flag only on a Yes answer, so dismissing the question lets the copy or import
        /// continue.
        /// </summary>
        private static void ProgressCancelButtonClicked(object sender, EventArgs args)
        {
            if (MsgBox.Show(ZvitShared.Resource.NaklResource.DBFImportCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _IsProcessCancelled = true;
        }

        //Вибір бухгалтера із довідника
        private static string SelectBuh(string pathToDBF)
        {
            // Builds a table with a visible FIO column and a CODE column hidden through its
            // mapping and extended property. Only FIO is ever filled. The rows are read from table
            // VN01 in the folder that contains pathToDBF; the file name in that path itself is
            // ignored.
            string fioBuh = string.Empty;
            using (System.Data.DataTable dtBuhs = new System.Data.DataTable())
            {
                dtBuhs.Columns.Add("FIO").Caption = "П.І.Б.";

                DataColumn dcode = dtBuhs.Columns.Add("CODE");
                dcode.ColumnMapping = System.Data.MappingType.Hidden;
                dcode.ExtendedProperties.Add("invisible", 1);
                dtBuhs.ExtendedProperties.Add("dtreadonly", true);

                using (ZvitOleDb.ZOleDbConnection cn = new ZvitOleDb.ZOleDbConnection())
                {
                    string db = Path.GetDirectoryName(pathToDBF);
                    // The Visual FoxPro OLE DB provider treats the folder as the database and each
                    // DBF file as a table, which is why only the directory is used here.
                    cn.ConnectionString = "Provider=VFPOLEDB.1;CODEPAGE=866;Data Source=" + db;
                    cn.Open();
                    using (ZvitOleDb.ZOleDbCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = "select * from VN01 ";
                        using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                System.Data.DataRow row = dtBuhs.NewRow();
                                // Each name passes through ConvertStr before trimming, so the
                                // stored text is the re-decoded form and not the string the
                                // provider returned.
                                row[0] = ConvertStr(dr.GetString(0)).Trim();
                                dtBuhs.Rows.Add(row);
                            }
                        }
                    }
                }

                using (System.Data.DataTable dtBuhSort = dtBuhs.Clone())
                {
                    // Select with an empty filter and a "FIO" sort expression returns all rows in
                    // ascending FIO order. Importing them into the empty clone gives
                    // FormSelectBuch a sorted table.
                    foreach (System.Data.DataRow row in dtBuhs.Select("", "FIO")) // Сортировка
                    {
                        dtBuhSort.ImportRow(row);
                    }
                    fioBuh = FormSelectBuch.Run(dtBuhSort);
                }
            }
            return fioBuh;
        }

        /// <summary>
        /// Returns an empty string for null or DBNull. Otherwise it turns the text back into
        /// Windows-1251 bytes and re-reads each byte through the per-byte mapping below, so each
        /// output char corresponds to exactly one byte.
        /// </summary>
        public static string ConvertStr(object val)
        {
            if (val == null || val == DBNull.Value)
            { return string.Empty; }
            // Characters that Windows-1251 cannot encode come out as the encoder's replacement
            // byte before the remapping step.
            return ConvertToUkr(System.Text.Encoding.GetEncoding(1251).GetBytes(val.ToString()));
        }

        /// <summary>
        /// Converts byte by byte, so the result always has the same length as the input array. An
        /// empty array gives an empty string.
        /// </summary>
        public static string ConvertToUkr(byte[] byteArray)
        {
            string newstring = "";
            for (int a = 0; a < byteArray.Length; a++)
            {
                newstring = newstring + ConvertToUkr(byteArray[a]).ToString();
            }
            return newstring;
        }

        /// <summary>
        /// Six byte values are mapped straight to Ukrainian letters. Every other byte is decoded
        /// alone through code page 866, which is single-byte, so one byte always yields one char.
        /// </summary>
        public static char ConvertToUkr(byte bt)
        {
            switch (bt)
            {
                case 246: { return 'І'; }
                case 247: { return 'і'; }
                case 249: { return 'ї'; }
                case 248: { return 'Ї'; }
                case 242: { return 'Є'; }
                case 243: { return 'є'; }
                default:
                    {
                        System.Text.Decoder dec = System.Text.Encoding.GetEncoding("cp866").GetDecoder();
                        char[] cr = new char[1];
                        dec.GetChars(new byte[] { bt }, 0, 1, cr, 0);
                        return cr[0];
                    }
            }
        }

        /// <summary>
        /// Shared by every path box. The box's Tag supplies the expected DBF file name, which is
        /// offered as the default name in the open dialog.
        /// </summary>
        private void All_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor txtEditor = sender as UltraTextEditor;
            string fName = txtEditor.Tag.ToString();

            // When the box already holds a path longer than two characters, the dialog starts in
            // that path's folder instead of the last folder used.
            if (txtEditor.Text.Length > 2)
            { LastPath = System.IO.Path.GetDirectoryName(txtEditor.Text); }

            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
            ofd.InitialDirectory = LastPath;
            ofd.FileName = fName;

            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                txtEditor.Text = ofd.FileName;
                LastPath = System.IO.Path.GetDirectoryName(txtEditor.Text);
                // After one file is picked, the other empty boxes are filled from the same folder
                // where files with the expected names exist.
                FillEdit();
            }
        }

        // спроба знайти файли в тій же папці, що і вибраний файл,
        // щоб автоматично заповнити відповідні поля.
        private void FillEdit()
        {
            // Only empty boxes are filled, so paths the user has already entered or picked stay as
            // they are. Example: with LastPath set to the folder holding KVZ02.DBF and KVZ04.DBF,
            // both empty boxes get those full paths.
            foreach (Control c in ultraGroupBox.Controls)
            {
                UltraTextEditor txt = c as UltraTextEditor;
                if (txt == null)
                { continue; }

                if (0 == txt.Text.Length)
                {
                    string fileName = System.IO.Path.Combine(LastPath, txt.Tag.ToString());
                    if (System.IO.File.Exists(fileName))
                    {
                        txt.Text = fileName;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false on the first box that is empty or names a missing file, which leaves
        /// fileList only partly filled. Run rejects the list in that case. The final count check
        /// also rejects the list if any entry was skipped as not being a text editor.
        /// </summary>
        private bool FillList(List<string> fileList)
        {
            fileList.Clear();

            // необходимо соблюдать порядок
            List<Control> controlList = new List<Control>()
                {
                    ABLONGAD,
                    ABLONGNM,
                    KVZ02,
                    KVZ04,
                    PODADRES,
                    PODTELEF,
                    PVZ02,
                    VN01,//ImportVodokanalAct 7
                    VZ20,//ImportVodokanalAct 8
                    VZ21,//ImportVodokanalAct 9
                    FREAL,//ImportVodokanalAct 10
                    VZ06S//ImportVodokanalAct 11
                };

            foreach (Control c in controlList)
            {
                UltraTextEditor txt = c as UltraTextEditor;
                if (txt == null)
                { continue; }
                if (0 == txt.Text.Length)
                { return false; }
                if (!System.IO.File.Exists(txt.Text))
                { return false; }
                fileList.Add(txt.Text);
            }

            if (fileList.Count != controlList.Count)
                return false;
            return true;
        }

        private void LoadSettings()
        {
            try
            {
                // The config is keyed by the form's class name, and each box's Tag file name is
                // the key for its path. Any failure is swallowed, and the boxes keep what they
                // had.
                Dictionary<string, string> dict = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control c in ultraGroupBox.Controls)
                {
                    UltraTextEditor txt = c as UltraTextEditor;
                    if (txt == null)
                    { continue; }
                    // Only empty boxes are loaded, so text left in a box from the previous pass of
                    // Run's loop is not replaced.
                    if (0 == txt.Text.Length)
                    {
                        string txtVal;
                        if (UserConfig.GetParam(dict, txt.Tag.ToString(), out txtVal))
                        { txt.Text = txtVal; }
                    }
                }
            }
            catch { }
        }

        private void LoadSettings(out DateTime perDate)
        {
            perDate = DateTime.Now.Date;
            string dtp = string.Empty;
            try
            {
                Dictionary<string, string> dict = UserConfig.GetConfig(this.GetType().Name);
                if (UserConfig.GetParam(dict, "PERDATE", out dtp))
                {
                    // If the stored text does not parse, perDate stays today. Saving and parsing
                    // both use the current culture.
                    DateTime parsed;
                    if (DateTime.TryParse(dtp, out parsed))
                        perDate = parsed;
                }
            }
            catch { }
        }

        /// <summary>
        /// Read-modify-write of the same per-form config that holds PERDATE, so saving the paths
        /// keeps the stored period intact.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Dictionary<string, string> dict = UserConfig.GetConfig(this.GetType().Name);
                foreach (Control c in ultraGroupBox.Controls)
                {
                    UltraTextEditor txt = c as UltraTextEditor;
                    if (txt == null)
                    { continue; }
                    // Boxes with fewer than two characters are not written, so clearing a box
                    // keeps its previously stored path in the config.
                    if (txt.Text.Length >= 2)
                    { UserConfig.SetParam(dict, txt.Tag.ToString(), txt.Text); }
                }
                UserConfig.SaveConfig(this.GetType().Name, dict);
            }
            catch { }
        }

        /// <summary>
        /// Writes only the PERDATE key into the same config. Any failure is swallowed, so the
        /// period simply isn't remembered.
        /// </summary>
        private void SaveSettings(DateTime perDate)
        {
            try
            {
                Dictionary<string, string> dict = UserConfig.GetConfig(this.GetType().Name);
                UserConfig.SetParam(dict, "PERDATE", perDate.ToString());
                UserConfig.SaveConfig(this.GetType().Name, dict);
            }
            catch { }
        }
    }
}
