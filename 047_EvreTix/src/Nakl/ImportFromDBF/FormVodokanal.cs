/*
 * Runs the import of tax invoices from DBF files through a dialog. Run shows the form, where each
 * of sixteen editors holds one DBF path. It saves those paths and a chosen month to the user
 * config. It then copies the files into temporary streams on one worker thread and calls
 * IDBFImport.ImportVodokanal on a second. Both workers are polled with one-second Join timeouts
 * while Application.DoEvents keeps the UI responsive, and the progress window follows the shared
 * IProgressParam. The static _IsProcessCancelled flag links the cancel handler, the upload thread
 * and the polling loop. Each editor's Tag is both its expected file name and its config key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;


namespace EvreTix.Nakl.ImportFromDBF
{
    public partial class FormVodokanal : FormZBase
    {
        /// <summary>
        /// Directory of the most recently chosen file. It is set by All_EditorButtonClick, which
        /// also uses it as the dialog's start folder, and FillEdit looks for the other DBF files
        /// there.
        /// </summary>
        private string LastPath = string.Empty;

        public FormVodokanal()
        {
            InitializeComponent();
        }

        #region static methods
        /// <summary>
        /// Set by ProgressCancelButtonClicked or by a failed upload, and read by the upload loop,
        /// SendFileToServer and the import polling loop. Run resets it to false before each upload,
        /// so a cancel from an earlier pass does not carry over.
        /// </summary>
        private static bool _IsProcessCancelled = false;

        /// <summary>
        /// Copies a local file into a temporary stream obtained from IProgress, in 1 MiB chunks,
        /// and returns it rewound to position 0 so the reader starts at the first byte. The caller
        /// owns the returned stream.
        /// </summary>
        public static FileStream SendFileToServer(string FileName)
        {
            FileStream ftp = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).GetTmpFileStream();
            FileStream fs = null;
            try
            {
                fs = File.OpenRead(FileName);
                int BufSize = 1024 * 1024;  //1Mb 
                byte[] buf = new byte[BufSize];
                int l = fs.Read(buf, 0, BufSize);
                while (l > 0)
                {
                    ftp.Write(buf, 0, l);
                    l = fs.Read(buf, 0, BufSize);
                    // The flag is checked after every chunk, so a cancel returns a partly copied
                    // stream. Run then discards it through CloseDeleteFiles.
                    if (_IsProcessCancelled)//нажата кнопка отмены
                        break;
                }
                fs.Close(); fs.Dispose();
                ftp.Position = 0;
                return ftp;
            }
            catch
            {
                // On any failure the source file is closed and the temporary stream is deleted
                // before the exception is rethrown, so nothing is left behind for the caller to
                // clean up.
                if (fs != null)
                    fs.Dispose();
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).DelTmpFileStream(ftp);
                throw;
            }
        }

        /// <summary>
        /// Upload worker started by Run. It fills UploadStreams.All at the same indices as
        /// FileNames, so stream i always belongs to path i, and null paths leave their slot empty.
        /// </summary>
        static void ThUploadDBF(object param)
        {
            UploadThParam p = param as UploadThParam;
            p.UploadStreams = new ServerStreams(p.FileNames.Length);

            for (int i=0; i< p.FileNames.Length; i++)
            {
                if (_IsProcessCancelled)//нажата кнопка отмены
                    break;

                if (p.FileNames[i] != null)
                {
                    try
                    {
                        p.UploadStreams.All[i] = SendFileToServer(p.FileNames[i]);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // After a failed file the flag stops the remaining uploads and makes Run
                        // delete the streams already made instead of starting the import.
                        _IsProcessCancelled = true;
                    }
                }
            }
        } 
        #endregion

        /// <summary>
        /// Loops while the user confirms the dialog. An incomplete file set shows an error and
        /// reopens the form. A successful import or an import error ends the loop with break. A
        /// missing accountant record, a cancelled month choice or a missing IDBFImport service
        /// leaves Run at once.
        /// </summary>
        public static void Run()
        {
            using (FormVodokanal frm = new FormVodokanal())
            {
            frm.LoadSettings();
            while (frm.ShowDialog() == DialogResult.OK)
            {
                frm.SaveSettings();
                List<string> FileList = new List<string>();
                if (!frm.FillList(FileList))
                {
                    MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                string FioBuch = null;
                string IPN = null;
                // The name and tax number come from the current PHYSPERSONS record. With a record
                // of at most one entry both stay null, and the check below then returns without
                // importing.
                Dictionary<string, object> curPers = FormZvitSpr.GetRecord("PHYSPERSONS");
                if (curPers.Count > 1)
                {
                    string FireName = curPers["FIRSTNAME"].ToString().Trim();
                    string MidName = curPers["MIDDLENAME"].ToString().Trim();
                    string LasName = curPers["LASTNAME"].ToString().Trim();
                    if (!string.IsNullOrEmpty(LasName) && !string.IsNullOrEmpty(FireName))
                    {
                        // Builds initials plus surname. For example, first name "Anna", middle
                        // name "B" and last name "Koval" give "A. B. Koval". Without a middle name
                        // this gives "A. Koval". If the first or last name is empty, NAME is used
                        // whole.
                        FioBuch = FireName.Substring(0, 1) + ". ";
                        if (!string.IsNullOrEmpty(MidName))
                            FioBuch = FioBuch + MidName.Substring(0, 1) + ". ";
                        FioBuch += LasName;
                    }
                    else
                        FioBuch = curPers["NAME"].ToString();
                    IPN = curPers["NUM"].ToString();
                }
                if (string.IsNullOrEmpty(FioBuch) || string.IsNullOrEmpty(IPN))
                    return;

                //фируем дату за какой период
                DateTime PerDate = DateTime.Today;
                // If the stored text fails to parse, perDate falls back to today.
                frm.LoadSettings(out PerDate);
                // The stored month is only a default for the picker. The picked value is saved
                // back so the next run offers it again.
                if (!FormSelectMonPeriod.Run(PerDate))
                    return;
                PerDate = FormSelectMonPeriod.PerDate;
                frm.SaveSettings(PerDate);

                //старт
                IDBFImport idbf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDBFImport)) as IDBFImport;

                if (idbf == null)
                {
                    MsgBox.Show("idbf == null", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string progressMessage
                    = "Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...";

                object progressGUI = Client.Globals.MainWindow.ShowProgressCanceled(
                    progressMessage, 100, "P2", ProgressCancelButtonClicked);


                // Lets the progress window paint before the upload thread starts.
                Application.DoEvents();

                IProgress ftp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
                IProgressParam param = ftp.GetProgressParam();
                // This Id ties the server-side progress record to this run. The finally block
                // removes it whatever the outcome.
                Guid Id = param.Id;

                DocCrtParam p = new DocCrtParam();
                p.IDOrg = Client.Globals.CurrentFirm;
                p.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                p.CtrlSum = 1;
                p.CrtUserId = Client.Globals.UserID;
                p.MoveType = DocMoveType.None;
                p.Flags = 0;
                p.PerType = EPeriodType.Month;
                p.PerDate = PerDate;

                p.FormCode = 16271;
                Exception importError = null;

                try
                {
                    _IsProcessCancelled = false;
                    Thread thrU = new Thread(ThUploadDBF);
                    // Index 9 is VN01 in FillList order. Nulling it makes ThUploadDBF skip that
                    // file, matching the import call below, which takes streams 0–8 and 10–15.
                    // VN01 must still exist for FillList to pass.
                    FileList[9] = null;
                    UploadThParam thParam = new UploadThParam(FileList);

                    thrU.Start(thParam);
                    // Join with a one-second timeout instead of blocking, so DoEvents keeps the UI
                    // and the progress cancel button responsive during the upload.
                    while (!thrU.Join(1000))
                    {
                        Application.DoEvents();
                    }

                    if (_IsProcessCancelled)
                    {
                        thParam.UploadStreams.CloseDeleteFiles(ftp);
                    }
                    else
                    {
                        // Exceptions in the import are logged and kept; their message is shown
                        // below instead of the summary.
                        System.Threading.Thread thr = new Thread(
                           new System.Threading.ThreadStart(
                               () => { try {
                                        // Runs on the import thread. Its exception is logged and
                                        // kept in importError, because an exception here would not
                                        // reach the UI thread's try block.
                                        System.Int32 Edition = Client.Globals.Ctx.GetBaseEdition();
                                        idbf.ImportVodokanal(p, Id, FioBuch, IPN,
                                            thParam.UploadStreams.All[0],
                                            thParam.UploadStreams.All[1],
                                            thParam.UploadStreams.All[2],
                                            thParam.UploadStreams.All[3],
                                            thParam.UploadStreams.All[4],
                                            thParam.UploadStreams.All[5],
                                            thParam.UploadStreams.All[6],
                                            thParam.UploadStreams.All[7],
                                            thParam.UploadStreams.All[8],
                                            thParam.UploadStreams.All[10],
                                            thParam.UploadStreams.All[11],
                                            thParam.UploadStreams.All[12],
                                            thParam.UploadStreams.All[13],
                                            thParam.UploadStreams.All[14],
                                            thParam.UploadStreams.All[15],
                                            Edition,
                                            frm.uCE_DelDoc.Checked,
                                            frm.Recalculate_checkBox.Checked);
                                    }
                                      catch (Exception ex) 
                                    {
                                        Logger.LogException(ex);
                                        importError = ex;
                                    }
                               }
                            )
                        );
                        thr.Start();
                        int stage = 0;
                        // Each second the bar is refreshed. The text is replaced only when
                        // param.Stage changes, falling back to the default message when TextCur is
                        // null. A pending cancel is forwarded as StopProcess for the import to
                        // read.
                        while (!thr.Join(1000))
                        {
                            if (stage != param.Stage)
                            {
                                Client.Globals.MainWindow.UpdateProgress(progressGUI
                                    , param.ProgressMax, param.ProgressCur, param.TextCur ?? progressMessage);
                                stage = param.Stage;
                            }
                            else
                            {
                                Client.Globals.MainWindow.UpdateProgress(progressGUI
                                    , param.ProgressMax, param.ProgressCur);
                            }

                            if (_IsProcessCancelled)
                                param.StopProcess = true;

                            Application.DoEvents();
                        }
                        // Restores the default message after the thread ends.
                        Client.Globals.MainWindow.UpdateProgress(progressGUI
                            , param.ProgressMax, param.ProgressCur, progressMessage);
                    }
                }
                finally
                {
                    // Runs even if the upload or the thread setup throws, so the progress window
                    // never stays open and the progress record is always released.
                    Client.Globals.MainWindow.HideProgress(progressGUI);
                    ftp.DelProgressParam(Id);
                }
                if (importError != null)
                {
                    MsgBox.Show(importError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The summary is skipped after a failed import and the dialog is not shown
                    // again.
                    break;
                }

                string partnerinfo = string.Empty;

                // ExtInfo is cast with as, so the counts are read only if the import stored a
                // PartnerProgressExtInfo.
                if (param.ExtInfo != null)
                {
                    PartnerProgressExtInfo extInfo = param.ExtInfo as PartnerProgressExtInfo;
                    partnerinfo = string.Format("\r\nСтворено інформацію в довідниках для {0} контрагента(ів),\r\n" +
                                                "з них для {1} контрагента(ів) документообіг неможливий.",
                                                 extInfo.NPartners,
                                                 extInfo.NDFNotAccessible);
                }

                MsgBox.Show(
                    String.Format("В процесі імпорту оброблено {0} записів документів\r\n", param.ItemsProcessed) +
                    "Імпортовано " + param.DocumentsProcessed.ToString() + " документів Податкова накладна" + partnerinfo,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            }
            }
        }

        /// <summary>
        /// Cancel handler of the progress window. The flag is set only after the user answers Yes,
        /// and the workers then notice it on their next check.
        /// </summary>
        static void ProgressCancelButtonClicked(object sender, EventArgs args)
        {
            if (MsgBox.Show(ZvitShared.Resource.NaklResource.DBFImportCancel,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _IsProcessCancelled = true;
        }

        static string SelectBuh(string pathToDBF)
        {
            string res = string.Empty ;
            using (DataTable tbl = new DataTable())
            {
                tbl.Columns.Add("FIO").Caption = "П.І.Б.";

                //тут пишется величина в базу то есть индефикатор, ошибка обращения читает гет стринг.
                DataColumn invCol = tbl.Columns.Add("CODE");
                invCol.ColumnMapping = MappingType.Hidden;
                invCol.ExtendedProperties.Add("invisible", 1);
                tbl.ExtendedProperties.Add("dtreadonly", true);

                using (ZvitOleDb.ZOleDbConnection myConnectionVFP = new ZvitOleDb.ZOleDbConnection())
                {
                    string DBFpath = Path.GetDirectoryName(pathToDBF);
                    myConnectionVFP.ConnectionString = "Provider=VFPOLEDB.1;CODEPAGE=866;Data Source=" + DBFpath;
                    myConnectionVFP.Open();
                    using (ZvitOleDb.ZOleDbCommand oleDbCommand = myConnectionVFP.CreateCommand())
                    {
                        oleDbCommand.CommandText = string.Format("select * from VN01 ");
                        using (System.Data.Common.DbDataReader Rd = oleDbCommand.ExecuteReader())
                        {
                            while (Rd.Read())
                            {
                                DataRow row = tbl.NewRow();
                                row[0] = ConvertStr(Rd.GetString(0)).Trim();
                                tbl.Rows.Add(row);
                            }
                        }
                    }
                }
                using (DataTable v = tbl.Clone())
                {
                    foreach (DataRow r in tbl.Select("", "FIO"))
                    {
                        v.ImportRow(r);
                    }
                    res = FormSelectBuch.Run(v);
                }
            }
            return res;
        }


        /// <summary>
        /// Returns empty text for null or DBNull. Otherwise it turns the value into code page 1251
        /// bytes and maps each byte back to a character through ConvertToUkr.
        /// </summary>
        public static string ConvertStr(object val)
        {
            if (val == null || val == (object)DBNull.Value)
                return string.Empty;
            return ConvertToUkr(System.Text.Encoding.GetEncoding(1251).GetBytes(val.ToString()));
        }
        /// <summary>
        /// Maps each byte separately, so the result has one character per byte.
        /// </summary>
        public static string ConvertToUkr(byte[] byteArray)
        {
            string value = "";
            for (int i = 0; i < byteArray.Length; i++)
            {
                value += ConvertToUkr(byteArray[i]).ToString();
            }
            return value;
        }
        /// <summary>
        /// The listed bytes map to fixed letters; every other byte is decoded alone with the cp866
        /// decoder.
        /// </summary>
        public static char ConvertToUkr(byte bt)
        {
            switch (bt)
            {
                case 246:
                    return 'І';

                case 247:
                    return 'і';
                case 249:
                    return 'ї';
                case 248:
                    return 'Ї';
                case 242:
                    return 'Є';
                case 243:
                    return 'є';
                default:
                    System.Text.Decoder decoder = System.Text.Encoding.GetEncoding("cp866").GetDecoder();
                    char[] c = new char[1];
                    decoder.GetChars(new byte[] { bt }, 0, 1, c, 0);
                    return c[0];
            }
        }


        #region Control events

        /// <summary>
        /// Shared handler for all sixteen "..." buttons. The editor's Tag is the suggested file
        /// name. The folder of the editor's current text, when longer than two characters, becomes
        /// the start folder.
        /// </summary>
        private void All_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor uTE = sender as UltraTextEditor;
            string openFN=uTE.Tag.ToString();

            if (uTE.Text.Length > 2)
                LastPath = Path.GetDirectoryName(uTE.Text);
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
            openFileDialog1.InitialDirectory = LastPath;
            openFileDialog1.FileName = openFN; 

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                uTE.Text = openFileDialog1.FileName;
                LastPath = Path.GetDirectoryName(uTE.Text);
                // After one file is chosen, the other empty editors are filled from the same
                // folder.
                FillEdit();
            }
        }

        /// <summary>
        /// Fills only empty editors, with LastPath plus the editor's Tag, and only when that file
        /// exists, so paths the user typed are never overwritten.
        /// </summary>
        private void FillEdit()
        {
            foreach (var v in ultraGroupBox.Controls)
            {
                UltraTextEditor uTE = v as UltraTextEditor;
                if (uTE != null && uTE.Text.Length <= 0)
                {
                    string t = Path.Combine(LastPath, uTE.Tag.ToString());
                    if (File.Exists(t))
                    {
                        uTE.Text = t;
                    }
                }
            }
        }
        #endregion Control events

        /// <summary>
        /// Succeeds only if all sixteen editors hold paths to existing files. The list order here
        /// sets the stream index each file gets in Run, so it must stay in step with the
        /// ImportVodokanal arguments.
        /// </summary>
        private bool FillList(List<string> fileList)
        {
            fileList.Clear();
            List<Control> ctrlColl = new List<Control>{ 
                (Control)ABLONGAD
                ,(Control)ABLONGNM
                ,(Control)DEBPN
                ,(Control)FREAL
                ,(Control)KVZ02
                ,(Control)KVZ04
                ,(Control)PODTELEF
                ,(Control)NBANKNP
                ,(Control)PODADRES
                ,(Control)VN01
                ,(Control)VZ20
                ,(Control)VZ21
                ,(Control)MVZ08
                ,(Control)PVZ02
                ,(Control)KORIGNP
                ,(Control)ELZVA
            };

            foreach (Control c in ctrlColl)
            {
                UltraTextEditor uTE = c as UltraTextEditor;
                if (uTE != null)
                {
                    if (uTE.Text.Length == 0)
                        return false;
                    else if (!File.Exists(uTE.Text))
                        return false;
                    else
                        fileList.Add(uTE.Text);
                }
            }
            // Rejects the list if any entry was skipped for not being an UltraTextEditor.
            if (fileList.Count != ctrlColl.Count)
                return false;

            return true;
        }

        /// <summary>
        /// Restores saved paths, keyed by each editor's Tag, into empty editors only. Config errors
        /// are swallowed, so the form simply opens blank.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string val;
                Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
                foreach (var v in ultraGroupBox.Controls)
                {
                    UltraTextEditor uTE = v as UltraTextEditor;
                    if (uTE != null && uTE.Text.Length <= 0)
                    {
                        if (UserConfig.GetParam(cfg, uTE.Tag.ToString(), out val))
                        {
                            uTE.Text = val;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Defaults to today and keeps that default when no PERDATE entry exists or when reading
        /// the config throws.
        /// </summary>
        private void LoadSettings(out DateTime perDate)
        {
            perDate = DateTime.Now.Date;
            string v = string.Empty;
            try
            {
                Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
                if (UserConfig.GetParam(cfg, "PERDATE", out v))
                    if (!DateTime.TryParse(v, out perDate))
                        perDate = DateTime.Now.Date;
            }
            catch { }
        }
        /// <summary>
        /// Reloads the config before writing, so PERDATE and the paths of editors shorter than two
        /// characters keep their stored values.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
                foreach (var v in ultraGroupBox.Controls)
                {
                    UltraTextEditor uTE = v as UltraTextEditor;
                    if (uTE != null && uTE.Text.Length >= 2)
                    {
                        UserConfig.SetParam(cfg, uTE.Tag.ToString(), uTE.Text);
                    }
                }
                UserConfig.SaveConfig(GetType().Name, cfg);
            }
            catch { }
        }
        /// <summary>
        /// Stores the month with DateTime.ToString, which the TryParse in LoadSettings reads back
        /// under the same culture.
        /// </summary>
        private void SaveSettings(DateTime perDate)
        {
            try
            {
                Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
                UserConfig.SetParam(cfg, "PERDATE", perDate.ToString());
                UserConfig.SaveConfig(GetType().Name, cfg);
            }
            catch { }
        }

        private void Recalculate_checkBox_CheckedChanged(object sender, EventArgs e)
        {

        }
    } //* class FormVodokanal
}
