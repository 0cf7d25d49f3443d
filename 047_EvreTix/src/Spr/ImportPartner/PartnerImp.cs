/*
 * Imports partner reference data either from a set of DBF tables or from XML files, running each
 * import on a worker thread while the UI thread polls it and redraws a progress control. For DBF,
 * ImportFromCMD (or another caller) builds a path array, ImportDBF times ImportDBFTables, and
 * ImportDBFTables uploads the files through DocManager, calls IDBFImport and leaves its text for
 * the protocol. For XML, ImportXML reads each file into bytes, hands them in an ImportSprParams to
 * ImportThread, which calls IPartner.ImportSpr, and then builds a per-file protocol from the
 * result. Cancellation flows from the progress control's handler through _Canceled into the shared
 * progress parameter's StopProcess flag. Both paths show the finished protocol through
 * FormTextPrm.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELVILIA.Common;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Windows.Forms;
using MELVILIA.Config;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ZvitData;


namespace EvreTix.Spr.ImportPartner
{
    /// <summary>
    /// Instance fields carry state between the UI thread and the worker thread of one import: the
    /// worker writes the duplicate data and the UI thread reads it after Join.
    /// </summary>
    class PartnerImp
    {
        /// <summary>
        /// Handle returned by ShowProgress for the DBF import; it is null when there is no main
        /// window, and then the refresh and HideProgress calls are skipped.
        /// </summary>
        private object wait;
        private StringBuilder sb;
        private string WaitStr;
        private int tableCnt;
        /// <summary>
        /// Group code passed to both the DBF and XML server imports; set it before starting an
        /// import.
        /// </summary>
        public int currentGrpCode ;
        public string currentGrpName = string.Empty;
        public int currentGrpIdOrg = 0;
        public int currentGrpNum = 0;
        /// <summary>
        /// Filled from the DBF worker's result; ImportDBF reports it and resets it to zero.
        /// </summary>
        private int _DuplicatesCount = 0;
        /// <summary>
        /// Set by CancelHandler and checked by ImportXML before each file and while a file is
        /// importing.
        /// </summary>
        private bool _Canceled;

        /// <summary>
        /// Passed unchanged to ImportPartnerDBF; the -2 default is used unless CodePage is set.
        /// </summary>
        private int _CodePage = -2;

        public int CodePage
        {
            get { return _CodePage; }
            set{_CodePage = value;}
        }


        /// <summary>
        /// Treats cmdstrings[1] as a directory and fills six fixed slots (PARTNER, PARTNADR,
        /// PARTNTEL, PARTNBNK, PHISTORY, PEXT) with full paths, using an empty string for each
        /// table that is not on disk, then runs ImportDBF. Nothing is imported with fewer than two
        /// arguments, a value ending in ".DBF", or a missing directory, and the result is false in
        /// every case.
        /// </summary>
        public static bool ImportFromCMD(string[] cmdstrings)
        {
            string[] path = new string[6];
            if (cmdstrings.Length > 1)
            {
                string pathName = cmdstrings[1];
                // The ".DBF" test is case-sensitive, so a lower-case file name still reaches
                // Directory.Exists.
                if (!pathName.EndsWith(".DBF") && Directory.Exists(pathName))
                {
                    if (File.Exists(Path.Combine(pathName, "PARTNER.DBF")))
                        path[0] = Path.Combine(pathName, "PARTNER.DBF");
                    else
                        path[0] = string.Empty;
                    if (File.Exists(Path.Combine(pathName, "PARTNADR.DBF")))
                        path[1] = Path.Combine(pathName, "PARTNADR.DBF");
                    else
                        path[1] = string.Empty;
                    if (File.Exists(Path.Combine(pathName, "PARTNTEL.DBF")))
                        path[2] = Path.Combine(pathName, "PARTNTEL.DBF");
                    else
                        path[2] = string.Empty;
                    if (File.Exists(Path.Combine(pathName, "PARTNBNK.DBF")))
                        path[3] = Path.Combine(pathName, "PARTNBNK.DBF");
                    else
                        path[3] = string.Empty;
                    if (File.Exists(Path.Combine(pathName, "PHISTORY.DBF")))
                        path[4] = Path.Combine(pathName, "PHISTORY.DBF");
                    else
                        path[4] = string.Empty;
                    if (File.Exists(Path.Combine(pathName, "PEXT.DBF")))
                        path[5] = Path.Combine(pathName, "PEXT.DBF");
                    else
                        path[5] = string.Empty;

                    // Slot order matters: ImportDBFTables derives the table count from the highest
                    // filled index.
                    PartnerImp p = new PartnerImp();
                    p.ImportDBF(path);
                }
            }
            return false;
        }


        /// <summary>
        /// Wraps the text ImportDBFTables leaves in sb into a protocol and shows it. A success line
        /// is used when nothing was appended, a header is prepended, and the duration, duplicate
        /// count and list of skipped existing partners follow.
        /// </summary>
        public void ImportDBF(string[] pathes)
        {
            Stopwatch timer = Stopwatch.StartNew();
            sb = new StringBuilder();
            List<string> lstDuplicates = new List<string>();
            ImportDBFTables(pathes, ref lstDuplicates, ref sb);
            timer.Stop();
            if (sb.Length == 0)
            {
                sb.Append("Імпорт виконано вдало.");
            }
            // Each Insert goes to position 0, so these four lines appear in reverse order:
            // separator, title, separator, then the timestamp line. The timestamp is taken after
            // the import has finished.
            sb.Insert(0, System.DateTime.Now.ToString() + " Початок імпорту даних" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine);
            // Integer division drops the fraction, so 2,750 ms is reported as 2 seconds.
            sb.Append(String.Format(Environment.NewLine + "Тривалiсть iмпорту: {0} сек.", timer.ElapsedMilliseconds / 1000));
            if (_DuplicatesCount > 0)
            {
                sb.Append("\nВ процесі імпорту контрагентів виявлено наявність дублікатів (ЄДРПОУ-Код філії) \nза таблицею PERTNER.DBF в кількості: " + _DuplicatesCount.ToString());
                _DuplicatesCount = 0;
            }

            if (lstDuplicates.Count>0)
            {
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine("Контрагенти, які вже існують, не були імпортовані: ");
                foreach (string s in lstDuplicates)
                    sb.AppendLine(s);
            }
            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол імпорту даних");
         
        }

        //імпорт контрагентів
        private void ImportDBFTables(string[] pathes, ref List<string> lstDuplicates, ref StringBuilder sb)
        {
            // tableCnt becomes one more than the highest index with a non-empty path, with a
            // minimum of 1. For example, slots 0 and 3 filled and the rest empty give 4, not 2.
            // Indexes 1 to 5 are read unconditionally, so pathes needs at least six entries; up to
            // nine are counted.
            tableCnt = 1;
            if (!string.IsNullOrEmpty(pathes[1])) tableCnt = 2;
            if (!string.IsNullOrEmpty(pathes[2])) tableCnt = 3;
            if (!string.IsNullOrEmpty(pathes[3])) tableCnt = 4;
            if (!string.IsNullOrEmpty(pathes[4])) tableCnt = 5;
            if (!string.IsNullOrEmpty(pathes[5])) tableCnt = 6;
            if (pathes.Length > 6 && !string.IsNullOrEmpty(pathes[6])) tableCnt = 7;
            if (pathes.Length > 7 && !string.IsNullOrEmpty(pathes[7])) tableCnt = 8;
            if (pathes.Length > 8 && !string.IsNullOrEmpty(pathes[8])) tableCnt = 9;
            WaitStr = string.Format(ZvitInterface.Properties.Resources.ImpDBFInfo, 1, tableCnt);
            //вивести лейбл процесу------------------------
            if (Globals.MainWindow != null)
                wait = Globals.MainWindow.ShowProgress(WaitStr, 100);
            //---------------------------------------------
            List<string> _lstDuplicates = new List<string>();
            // Stays empty until a progress parameter is obtained, so the finally block deletes
            // only one that exists.
            Guid _ID = Guid.Empty;
            IProgress prg = MELVILIAEnvironment.GetObject<IProgress>();
            try
            {
                if (wait != null) (wait as UserControl).Refresh();

                // Each non-empty path is sent, plus the matching .DBT file beside each .DBF when
                // that file exists; the extension test ignores case.
                List<FileNamesSrv> _lstFiles = new List<FileNamesSrv>();
                foreach (string s in pathes)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        FileNamesSrv fd = new FileNamesSrv();
                        fd.clientFileName = s;
                        _lstFiles.Add(fd);
                        if (Path.GetExtension(s).ToUpper() == ".DBF")
                        {
                            FileNamesSrv fdt = new FileNamesSrv();
                            fdt.clientFileName = Path.ChangeExtension(s, "DBT");
                            if (File.Exists(fdt.clientFileName))
                                _lstFiles.Add(fdt);
                        }
                    }
                }

                // Uploads the client files; the returned entries carry the server-side names that
                // the DBF import reads.
                _lstFiles = Doc.DocManager.GoFilesOnServer(_lstFiles);//инициализируем _srvFileNames

                // An early return still runs the finally block but skips the copy into
                // lstDuplicates, so the caller keeps its empty list.
                if (_lstFiles.Count == 0) return;

                List<string> _srvFiles = new List<string>();
                foreach (FileNamesSrv fd in _lstFiles)
                    _srvFiles.Add(fd.serverFileName);

                if (_srvFiles.Count == 0)
                    return;

                IDBFImport dbfImport = MELVILIAEnvironment.GetObject<IDBFImport>();

                // The worker's import fills this shared parameter, identified by its Id, and the
                // polling loop below reads it.
                IProgressParam prgPar = prg.GetProgressParam();
                _ID = prgPar.Id;

                string Result_message = string.Empty;
                // The worker captures the locals, so Result_message and _lstDuplicates are written
                // on the worker thread and read here only after Join returns true.
                Thread th = new Thread(() =>
                {
                    try
                    {
                        var temp = dbfImport.ImportPartnerDBF(_srvFiles, _ID, currentGrpCode, Globals.CurrentFirm, _CodePage, tableCnt, ref _DuplicatesCount, ref Result_message, ref _lstDuplicates, Globals.UserID, Globals.CanUseBankStatementsFeatures);
                        // The tuple overwrites what came back through the ref arguments. On an
                        // exception, only the message is replaced by an error text.
                        _DuplicatesCount = temp.Item1;
                        Result_message = temp.Item2;
                        _lstDuplicates = temp.Item3;
                    }
                    catch (Exception ex)
                    {
                        Result_message = "Помилка імпорту даних:" + Environment.NewLine + ex.GetBaseException().Message;
                    }
                    }
                );
                th.Start();
                //поки тече виконання процесу оновлюємо дані про хід процесу
                while (!th.Join(100))
                {
                    // Joining with a 100 ms timeout lets the UI thread redraw the progress and
                    // pump messages through DoEvents instead of freezing until the worker ends.
                    Globals.MainWindow.UpdateProgress(wait, prgPar.ProgressMax, prgPar.ProgressCur, prgPar.TextCur);
                    Application.DoEvents();
                }
                //для того щоб ще раз оновити сторінку після завершення процесу для відображення результатів 
                Globals.MainWindow.UpdateProgress(wait, prgPar.ProgressMax, prgPar.ProgressCur, prgPar.TextCur);

                if (!string.IsNullOrEmpty(Result_message))
                    sb.Append(Result_message);

            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the progress
                // control is hidden and the shared parameter is released.
                if (wait != null && Globals.MainWindow != null)     Globals.MainWindow.HideProgress(wait);
                if (_ID != Guid.Empty)
                    prg.DelProgressParam(_ID);
            }
            lstDuplicates = _lstDuplicates;

            // The trailing newline separates this text from the duration line that ImportDBF
            // appends.
            if (sb.Length > 0) sb.Append(Environment.NewLine);
        }

        /// <summary>
        /// Handed to the cancel button of the progress control that ImportXML shows. It only sets
        /// the flag; the loops act on it.
        /// </summary>
        private void CancelHandler(object sender, EventArgs args)
        {
            _Canceled = true;
        }


        //Импорт контрагентов из XML
        public void ImportXML(string[] fileNames)
        {
            // Reset so that a cancel from an earlier run does not stop this one.
            _Canceled = false;
            StringBuilder sb = new StringBuilder();

            int fileCount = fileNames.Length;
            // A single file gets a cancelable single-bar progress. Several files get a combined
            // progress whose main bar counts files and whose sub bar follows the current file.
            bool singleImport = (fileCount == 1);


            string fileName = string.Empty;
            string errText = string.Empty;

            IProgress iProgress = MELVILIAEnvironment.GetObject<IProgress>();
            IProgressParam prgPar = iProgress.GetProgressParam();
            object prgForm;
            if (singleImport)
            {
                prgForm = Globals.MainWindow.ShowProgressCanceled(
                    "Зачекайте, імпорт довідника...", 1000, "P1",
                    new EventHandler(CancelHandler)
                );
            }
            else
            {
                prgForm = Globals.MainWindow.ShowProgressCombined(
                    "Зачекайте, імпорт довідників...", "P1", fileNames.Length,
                    new EventHandler(CancelHandler)
                );
            }
            // Starts at -1 and is incremented before the update, so the main bar shows 0 done
            // while the first file runs and 1 during the second.
            int fileCounter = -1;
            try
            {
                if (prgForm != null) (prgForm as UserControl).Refresh();

                foreach (string s in fileNames)
                {
                    if (_Canceled)
                        break;

                    fileCounter++;
                    if (!singleImport)
                    {
                        Globals.MainWindow.UpdateProgress(prgForm, fileNames.Length, fileCounter);
                    }
                    // errText collects the protocol of all files and is appended to sb once, in
                    // the finally block.
                    errText += "Протокол імпорту файла:" + Environment.NewLine;
                    errText += s;
                    errText += Environment.NewLine;
                    byte[] fileData = null;

                    // FileShare.ReadWrite allows reading a file that another process holds open
                    // for writing; the whole file is read in one call.
                    using (FileStream fs = new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                         fileData = new byte[fs.Length];
                        fs.Read(fileData, 0, (int)fs.Length);

                    }
                        if (fileData == null)
                            fileData = File.ReadAllBytes(s);

                        string _fileName = Path.GetFileName(s).ToUpper();

                        // Each file gets its own ImportSprParams, which carries the bytes in and
                        // the result or exception back out; these are read only after Join returns
                        // true.
                        Thread th = new Thread(ImportThread);
                        ImportSprParams isp = new ImportSprParams();
                        isp.FileName = _fileName;
                        isp.FileBody = fileData;
                        isp.IDOrg = Globals.CurrentFirm;
                        isp.ProgressParam = prgPar;

                        th.Start(isp);
                        // Polls every 500 ms. A cancel is forwarded by setting StopProcess on the
                        // shared parameter, and the progress is redrawn on the single bar or the
                        // sub bar.
                        while (!th.Join(500))
                        {
                            if (_Canceled)
                                prgPar.StopProcess = true;// ImportThread отменит работу
                            if (singleImport)
                                Globals.MainWindow.UpdateProgress(prgForm, prgPar.ProgressMax, prgPar.ProgressCur);
                            else
                                Globals.MainWindow.UpdateProgressSub(prgForm, prgPar.ProgressMax, prgPar.ProgressCur);

                            Application.DoEvents();
                        }
                        // ImportThread sets Ex when ImportSpr throws; otherwise ImpResult holds
                        // what it returned. The exception type chooses the heading: file access,
                        // XML parsing, or a generic parse error.
                        if (isp.Ex != null)
                        {
                            // The exception branch appends, so text logged for earlier files is
                            // kept.
                            if (isp.Ex is IOException)
                                errText += "Помилка доступу до файла:" + Environment.NewLine + isp.Ex.GetBaseException().Message;
                            else if (isp.Ex is System.Xml.XmlException)
                                errText += "Помилка синтаксичного розбору файла:" + Environment.NewLine + isp.Ex.GetBaseException().Message;
                            else
                                errText += "Помилка розбору файла:" + Environment.NewLine + isp.Ex.GetBaseException().Message;
                            errText +=Environment.NewLine+Path.GetFileName(s)+
                            Environment.NewLine + Environment.NewLine;
                        }
                        else
                        {
                            // The error count is derived: with 10 processed, 7 imported and 2
                            // duplicates, it shows 1.
                            errText += string.Format(
                                "Результат імпорту: оброблено {0} контрагентів, імпортовано - {1}, відкинуто дублікатів - {2}, з помилками - {3}", 
                                isp.ImpResult.RecordsProcessed,
                                isp.ImpResult.SuccessullyImported,
                                isp.ImpResult.DuplicateCount,
                                isp.ImpResult.RecordsProcessed- isp.ImpResult.DuplicateCount- isp.ImpResult.SuccessullyImported
                            ); 
                            List<string> errListInfo = new List<string>();
                            // Only items with a non-empty ErrorList are listed. Each shows the
                            // EDRPOU code and quoted name, the department in brackets when it is
                            // not empty, and then its error strings joined without separators.
                            foreach (ZSprImpItem zInfo in isp.ImpResult.ImpItems)
                            {
                                if (zInfo.ErrorList.Count > 0)
                                {
                                    string errListInfoStr = string.Format(" {0} \"{1}\" ", zInfo.pImpFilesPartEDRPOU, zInfo.pImpFilesPartName);
                                    if (Convert.ToString(zInfo.pImpFilesPartDept) != string.Empty) errListInfoStr += string.Format("[{0}]", zInfo.pImpFilesPartDept);
                                    foreach (string s1 in zInfo.ErrorList)
                                    {
                                        errListInfoStr += s1;
                                    }
                                    errListInfo.Add(errListInfoStr);
                                }
                            }
                            if (errListInfo.Count > 0)
                            {
                                errText += Environment.NewLine + "Під час імпорту наступних контрагентів виникли помилки: ";
                                foreach (String s1 in errListInfo)
                                {
                                    errText += Environment.NewLine + s1;
                                }
                                // When MoreItems is set, a note is added that the list covers only
                                // part of the partners.
                                if (isp.ImpResult.MoreItems)
                                    errText += Environment.NewLine + "... (показані описи тільки за 100-ми імпортованими контрагентами)";
                            }
                        }
                        
                    }
                   

                }
            finally
            {
                // errText is appended even when an exception leaves the loop, but the protocol
                // form below is reached only on a normal exit.
                sb.Append(errText);
                if (prgForm != null)
                    Globals.MainWindow.HideProgress(prgForm);
                iProgress.DelProgressParam(prgPar.Id);
            }

            string msg = sb.ToString();
            // The text is empty only when no file was started, such as with an empty list or a
            // cancel before the first file; then no form is shown.
            if (!string.IsNullOrEmpty(msg))
            {
                // The protocol name embeds the current date and time, with hyphens instead of
                // colons in the time.
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year,msg, 
                    ZvitInterface.Doc.DocEdit.ImportProtoCaption, string.Format("ImportProtocol[{0}]",DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
            }
        }
       
        //Додає метод шо будемо виконувати в окремому потоці
        private void ImportThread(object p)
        {
           // Runs on the worker thread that ImportXML starts with one ImportSprParams.
           ImportSprParams isp = p as ImportSprParams;
            try
            {
                // ImportSpr receives the firm from Globals.CurrentFirm, the group code, the file
                // bytes, the user, the bank-statement flag, and the Id that ties it to the shared
                // progress parameter.
                ZvitInterface.IPartner impExt = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IPartner)) as ZvitInterface.IPartner;
                isp.ImpResult = impExt.ImportSpr(Globals.CurrentFirm, currentGrpCode,
                    isp.FileBody, Globals.UserID, Globals.CanUseBankStatementsFeatures, isp.ProgressParam.Id);

            }
            catch (Exception ex)
            {
                // The exception is stored, not rethrown, so ImportXML can report it after Join; an
                // unhandled exception on a worker thread would end the process.
                isp.Ex = ex;
            }
        }
    }
}
