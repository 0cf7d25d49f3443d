/*
 * Runs a document import from Excel or DBF files: a parameter dialog picks the form code, the
 * files and the options, then a BackgroundWorker checks the files, uploads them to the server and
 * starts the server-side import. CheckFile first opens each file to prove it is readable, loads
 * the template parameters from the server, then reads each file's column headers and matches them
 * against the template's required fields, key fields and table layouts. GoFilesOnServer streams
 * each file in fixed-size chunks and replaces the file list with the one the server returns, and
 * the uploaded files are deleted in a finally block whether or not the import succeeds. The
 * worker's outcome travels to the completion handler as an ImpResultText, which picks a message
 * box or a text form.
 */
using NPOI.HSSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Helpers;

namespace EvreTix.UniImport
{
    #region class UniversalImportDoc
    /// <summary>
    /// клас для імпорту даних з файлів у вигляді документу з формою
    /// </summary>
    public class UniversalImportDoc
    {
        #region public static void Run(IMainWindow w)
        /// <summary>
        /// The main window argument is not used; the import always runs through Run_M.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            Run_M();
        }
        #endregion

        #region public static void Run_M()
        /// <summary>
        /// Виконує основні функції форми
        /// </summary>
        public static void Run_M()
        {
            // Each run uses a fresh instance, so the buffer size field is its only instance state.
            UniversalImportDoc uni = new UniversalImportDoc();
            uni.Import();
        }
        #endregion

        /// <summary>
        /// Returns the header row of the first sheet as a map from column name to type name, Double
        /// for numeric header cells and String for all others.
        /// </summary>
        public static Dictionary<string, string> GetXLSColumns(string fileName, bool isXLSX)
        {
            Dictionary<string, string> dictCols = new Dictionary<string, string>();
            try
            {
                using (FileStream fs = File.OpenRead(fileName))
                {
                    IWorkbook workbook;
                    // The caller passes isXLSX by checking for the .XLSX extension, so any other
                    // extension is read as a binary Excel 97 workbook.
                    if (!isXLSX)
                        workbook = new HSSFWorkbook(fs);
                    else
                        workbook = new XSSFWorkbook(fs);

                    IRow row = workbook.GetSheetAt(0).GetRow(0);
                    // A sheet with no first row gives an empty map, which CheckFile treats as "no
                    // columns to check" rather than as an error.
                    if (row == null) return dictCols;
                    foreach (ICell cell in row.Cells)
                    {
                        // A numeric header cell is typed Double. Its text form is used as the key,
                        // and a later duplicate header overwrites an earlier one.
                        if (cell.CellType == CellType.Numeric)
                            dictCols[cell.ToString()] = typeof(Double).Name;
                        else
                            dictCols[cell.StringCellValue] = typeof(String).Name;
                    }
                }
            }
            catch (OldExcelFormatException)
            {
                MsgBox.Show("Ви намагаєтесь імпортувати файл, який створений у застарілій версії Excel." +
                        "\n" +
                        "Будь ласка, збережіть файл у версії Excel 97, або вище та повторіть спробу.",
                        MessageBoxIcon.Error);
                // The exception is rethrown after the message so CheckFile can add its own
                // per-file error line.
                throw;
            }
            return dictCols;
        }

        /// <summary>
        /// Reads only the schema of a DBF file through an OLE DB connection whose connection string
        /// points at the file's directory, and returns uppercased column names with their .NET type
        /// names.
        /// </summary>
        public static Dictionary<string, string> GetDBFColumns(string connStr, string fileName)
        {
            Dictionary<string, string> dictCols = new Dictionary<string, string>();
            using (ZvitOleDb.ZOleDbConnection conn = new ZvitOleDb.ZOleDbConnection(connStr))
            {
                ((DbConnection)conn).Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The file name, extension included, is used as the table name, because the
                    // connection's data source is the directory.
                    cmd.CommandText = "Select * from " + Path.GetFileName(fileName);
                    // SchemaOnly returns column metadata without reading any rows.
                    using (DbDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Names are uppercased so lookups match uppercase template field
                            // names; two columns that differ only by case make Add throw, which
                            // CheckFile reports as a DBF format error.
                            dictCols.Add(reader.GetName(i).ToUpper(), reader.GetFieldType(i).Name);
                        }
                        return dictCols;
                    }
                }
            }
        }


        /// <summary>
        /// Імпорт файлів
        /// </summary>
        public void Import()
        {
            // These locals are filled by the parameter dialog through ref arguments; a code of
            // zero or an empty file list ends the import silently.
            List<string> template = new List<string>();
            Int32 Code = 0;
            RNNImpType rnnImpType = RNNImpType.SearchEDRPOUinData;
            UIDBFCodePage CodePage = ZvitInterface.UIDBFCodePage.NONE;
            if (FormUniImpParams.CallFormUniImpParams(Client.Globals.MainWindow.Win32Window, ref Code, ref template, ref rnnImpType, ref CodePage))
            {
                if (Code > 0)
                {
                    if (template.Count > 0)
                    {
                        // The handlers are attached before RunWorkerAsync so the completion
                        // handler is always subscribed when the worker finishes.
                        BackgroundWorker bgw = new BackgroundWorker();
                        bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
                        bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
                        object wait = null;

                        List<FileNamesSrv> FileNamesSrvList = new List<FileNamesSrv>();
                        foreach (string s in template)
                        {
                            // The server-side name starts empty; the upload step fills it in.
                            FileNamesSrvList.Add(new FileNamesSrv(s, String.Empty));
                        }
                        UniversalImportDocPrms uniDocPrms = new UniversalImportDocPrms(Code, FileNamesSrvList, rnnImpType, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.IsCurrFirmJur);
                        uniDocPrms.CodePage = CodePage;
                        try
                        {
                            // The wait panel is refreshed at once so it paints before the UI
                            // thread starts pumping messages.
                            wait = Client.Globals.MainWindow.ShowWait(UniImp.WaitingImport);
                            (wait as UserControl).Refresh();
                            bgw.RunWorkerAsync(uniDocPrms);
                            // The loop blocks Import until the worker is done while
                            // Application.DoEvents keeps the window responsive and lets
                            // RunWorkerCompleted run on the UI thread, so the completion message
                            // appears before the document view is refreshed.
                            while (bgw.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                        finally
                        {
                            // Hiding the wait panel in finally keeps it from staying on screen if
                            // starting the worker throws.
                            if (wait != null)
                                Client.Globals.MainWindow.HideWait(wait);
                        }
                        // перемальовка
                        Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.Document);
                    }
                }
            }
        }
        /// <summary>
        /// Chunk size in bytes for uploading files to the server.
        /// </summary>
        private readonly long buffLength = 8192;
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception from DoWork arrives here as e.Error. Document-filling errors,
            // recognised by their message prefix, are shown without the stack trace; all others
            // include it.
            if (e.Error != null)
            {
                if (e.Error.Message.StartsWith("Перевірте правильність заповнення документа"))
                {
                    MsgBox.Show(String.Format(UniImp.ImpError, e.Error.Message, ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MsgBox.Show(String.Format(UniImp.ImpError, e.Error.Message, e.Error.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (e.Result != null)
                {
                    // Any other result type, or no result at all, shows nothing.
                    if (e.Result is ImpResultText)
                    {
                        ImpResultText impOut = e.Result as ImpResultText;
                        switch (impOut.impResult)
                        {
                            case ImpResult.ImpOK:
                                MsgBox.Show(impOut.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;

                            case ImpResult.ImpError:
                                // ShowWarningMsgBox is true only for errors reported by the server
                                // import; local file-check errors, which can span many lines, go
                                // to the text form instead.
                                if (impOut.ShowWarningMsgBox)
                                {
                                    MsgBox.Show(impOut.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    FormTextPrm.CallFormTextPrm(0, impOut.Text, UniImp.CheckResult);
                                }
                                break;

                            case ImpResult.ImpOKWithResult:
                                // A non-empty text returned by a successful import is shown as a
                                // protocol in the text form.
                                FormTextPrm.CallFormTextPrm(0, impOut.Text, UniImp.ImpPrtcl);
                                break;
                        }
                    }
                }
            }
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            UniversalImportDocPrms uniDocPrms = e.Argument as UniversalImportDocPrms;
            // The encoding choice is read from a static field of the parameter form, so it
            // reflects the last dialog that was shown.
            uniDocPrms.EncodeSelectedIndex = FormUniImpParams.SelIdx;

            if (uniDocPrms != null)
            {
                StringBuilder sbErr;
                // Failed checks stop the worker before anything is uploaded, so no server files
                // need cleaning up on that path.
                if (!CheckFile(ref uniDocPrms, out sbErr))
                {
                    e.Result = new ImpResultText(ImpResult.ImpError, sbErr.ToString(), false);
                    return;
                }

                String result;
                try
                {
                    // переносимо фали на сервер
                    uniDocPrms.LstFileNames = GoFilesOnServer(uniDocPrms.LstFileNames);

                    // імпорт даних на сервері
                    result = ObjHelper.UniImp.ImportDoc(uniDocPrms);
                }
                finally
                {
                    // Uploaded files are deleted on the server even when ImportDoc throws. The
                    // exception then still reaches RunWorkerCompleted as e.Error.
                    ObjHelper.UniImp.DeleteFiles(uniDocPrms.LstFileNames);
                }
                // IsError is set by the server call on the parameter object and takes priority
                // over whatever text was returned.
                if (uniDocPrms.IsError)
                {
                    e.Result = new ImpResultText(ImpResult.ImpError, result, true);
                }
                else
                {
                    if (!String.IsNullOrEmpty(result))
                    {
                        e.Result = new ImpResultText(ImpResult.ImpOKWithResult, result, false);
                    }
                    else
                    {
                        e.Result = new ImpResultText(ImpResult.ImpOK, UniImp.ImpOk, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when no error line was collected. uidPrms is passed by ref because the
        /// template parameters step replaces the object with the one returned from the server.
        /// </summary>
        private bool CheckFile(ref UniversalImportDocPrms uidPrms, out StringBuilder sbErr)
        {
            sbErr = new StringBuilder();
            // The first pass only opens and closes each file. It stops at the first file that
            // cannot be opened and reports only that file.
            foreach (var fileName in uidPrms.LstFileNames)
            {
                FileStream fsKind = null;
                try
                {
                    fsKind = System.IO.File.OpenRead(fileName.clientFileName);
                }
                catch (System.UnauthorizedAccessException)
                {
                    sbErr.AppendLine(String.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fileName.clientFileName).ToUpper()));
                    sbErr.AppendLine(GalsaRix.FileAccessDenied);
                    return false;
                }
                catch (System.IO.IOException)
                {
                    sbErr.AppendLine(String.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fileName.clientFileName).ToUpper()));
                    sbErr.AppendLine(GalsaRix.FileUsedAnotherPrc);
                    return false;
                }
                catch (Exception ex)
                {
                    sbErr.AppendLine(String.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fileName.clientFileName).ToUpper()));
                    sbErr.AppendLine(ex.Message);
                    return false;
                }
                finally
                {
                    if (fsKind != null)
                    {
                        fsKind.Close();
                        fsKind = null;
                    }
                }
            }

            // Template data such as the tables, key fields and import type are needed by the
            // checks below, so this call must come after the readability pass and before the
            // column checks.
            uidPrms = ObjHelper.UniImp.GetTemplateParams(uidPrms);
            if (!String.IsNullOrEmpty(uidPrms.CharCode))
            {
                if (uidPrms.IsUserTmpl)
                {
                    // A user template is accepted only if it exists for the current firm; a
                    // missing one ends the check before any column is read.
                    if (!ObjHelper.UniImp.ExistsUserPrimaryDocTmpl(uidPrms.CharCode, uidPrms.GlobalTmplGUID, Client.Globals.CurrentFirm))
                    {
                        sbErr.AppendLine(UniImp.NoExistsTmplDoc);
                        return false;
                    }
                }
            }

            for (Int32 i = 0; i < uidPrms.LstFileNames.Count; i++)
            {
                // Files with the ignored extension and files that no longer exist skip the column
                // checks entirely and add no error.
                if (Path.GetExtension(uidPrms.LstFileNames[i].clientFileName).ToUpper() != UniversalImportDocPrms.IgnoreExt)
                {
                    if (System.IO.File.Exists(uidPrms.LstFileNames[i].clientFileName))
                    {
                        Dictionary<string, string> columns = new Dictionary<string, string>();
                        // The import type is converted by its name into the file type enum, so
                        // both enums must share member names; an unknown name makes Enum.Parse
                        // throw.
                        FileExtExpSAPType fileExpType = (FileExtExpSAPType)Enum.Parse(typeof(FileExtExpSAPType), uidPrms.IMPTYPE.ToString());
                        switch (fileExpType)
                        {
                            case FileExtExpSAPType.DBF:
                                try
                                {
                                    columns = GetDBFColumns(String.Format(UniversalImportDocPrms.DBFConnStr, Path.GetDirectoryName(uidPrms.LstFileNames[i].clientFileName)), uidPrms.LstFileNames[i].clientFileName);
                                }
                                catch
                                {
                                    // Any failure reading the DBF schema is recorded and leaves
                                    // columns empty, so the field checks below are skipped for
                                    // that file.
                                    sbErr.AppendLine(UniImp.ErrorFormatDBF + uidPrms.LstFileNames[i].clientFileName);
                                }
                                break;
                            case FileExtExpSAPType.XLS:
                                try
                                {
                                    columns = GetXLSColumns(uidPrms.LstFileNames[i].clientFileName, Path.GetExtension(uidPrms.LstFileNames[i].clientFileName).ToUpper() == ".XLSX");
                                }
                                catch (OldExcelFormatException)
                                {
                                    sbErr.AppendLine(UniImp.OldExcelImport + uidPrms.LstFileNames[i].clientFileName);
                                }
                                break;
                        }
                        StringBuilder sb = new StringBuilder();
                        // All three checks append to one per-file builder; if any line was added,
                        // the file name heading is put in front, giving a block such as a file
                        // name line followed by the missing-field lines.
                        if (columns.Count > 0)
                        {
                            CheckReqFields(uidPrms, columns, ref sb);
                            CheckPKFields(uidPrms, columns, ref sb);
                            CheckFields(i, uidPrms, columns, ref sb);
                            if (sb.Length > 0)
                            {
                                sb.Insert(0, Environment.NewLine);
                                sb.Insert(0, String.Format(UniImp.FileNM, uidPrms.LstFileNames[i].clientFileName));
                            }
                        }
                        if (sb.Length > 0)
                        {
                            // Blocks for separate files are separated by an empty line.
                            if (sbErr.Length > 0)
                                sbErr.AppendLine();
                            sbErr.AppendLine(sb.ToString());
                        }
                    }
                }
            }

            return sbErr.Length > 0 ? false : true;
        }
        /// <summary>
        /// Перевіряє коректність завантажених файлів для імпорту
        /// </summary>
        /// <param name="FileNamesSrvIdx">індекс файла для імпорту</param>
        /// <param name="columns">перелік колонок файла для імпорту</param>
        private static void CheckFields(Int32 FileNamesSrvIdx, UniversalImportDocPrms uidPrms, Dictionary<string, string> columns, ref StringBuilder sbErr)
        {
            // For each template table the file must contain every source field name as a column.
            // When a table matches, the file may bind to it as described below. If the file finds
            // no table to bind to, the loop runs to the end and ValidFile keeps the verdict of the
            // last table examined.
            Boolean ValidFile = true;
            for (Int32 i = 0; i < uidPrms.LstTables.Count; i++)
            {
                ValidFile = true;
                foreach (KeyValuePair<UIFileFields, UIDocFields> keyFld in uidPrms.LstTables[i].DictFields)
                {
                    if (!columns.ContainsKey(keyFld.Key.UIFieldName))
                    {
                        ValidFile = false;
                        break;
                    }
                }
                if (ValidFile)
                {
                    // A file already bound to a table keeps its binding. Otherwise it binds to the
                    // first matching table that no other file has claimed. Claimed tables are
                    // skipped; if no free table matches, the file is reported as incorrect.
                    if (uidPrms.LstFileNames[FileNamesSrvIdx].UITableIndex < 0)
                    {
                        bool TableAlreadyChecked = false;
                        // The scan also visits the current file, but its own index is negative
                        // here, so it never matches.
                        foreach (var item in uidPrms.LstFileNames)
                        {
                            if (item.UITableIndex == i)
                            {
                                TableAlreadyChecked = true;
                                break;
                            }
                        }
                        if (TableAlreadyChecked)
                        {
                            ValidFile = false;
                            continue;
                        }

                        // Binding to a table stops the search, so a file is bound to at most one
                        // table.
                        uidPrms.LstFileNames[FileNamesSrvIdx].UITableIndex = i;
                        break;
                    }
                }
            }
            if (!ValidFile)
            {
                sbErr.AppendLine(UniImp.IncorrectFields);
            }
        }
        /// <summary>
        /// Перевіряє коректність заповнення ключових полів ПШО
        /// </summary>
        /// <param name="columns">перелік колонок файла для імпорту</param>
        private static void CheckPKFields(UniversalImportDocPrms uidPrms, Dictionary<string, string> columns, ref StringBuilder sbErr)
        {
            // Each key field missing from the columns adds its own error line.
            foreach (string pk in uidPrms.LstPrimaryKeys)
            {
                if (!columns.ContainsKey(pk))
                {
                    sbErr.AppendLine(String.Format(UniImp.NoPK, pk));
                }
            }
        }
        /// <summary>
        /// Перевіряє коректність заповнення обов'язкових полів ПШО
        /// </summary>
        /// <param name="columns">перелік колонок файла для імпорту</param>
        private static void CheckReqFields(UniversalImportDocPrms uidPrms, Dictionary<string, string> columns, ref StringBuilder sbErr)
        {
            // The EDRPOU and period-date columns are always required; the period-type column is
            // required only when the form code is positive.
            if (!columns.ContainsKey(uidPrms.PKEDRPOU))
            {
                sbErr.AppendLine(String.Format(UniImp.NoEdrpou, uidPrms.PKEDRPOU));
            }
            if (!columns.ContainsKey(uidPrms.PKPERDATE))
            {
                sbErr.AppendLine(String.Format(UniImp.NoPerDate, uidPrms.PKPERDATE));
            }
            if (uidPrms.FormCode > 0 && !columns.ContainsKey(uidPrms.PKPERTYPE))
            {
                sbErr.AppendLine(String.Format(UniImp.NoPerType, uidPrms.PKPERTYPE));
            }
        }

        /// <summary>
        /// выполняет отправку файлов на сервер
        /// </summary>
        /// <param name="lstFNs">Список файлов</param>
        private List<FileNamesSrv> GoFilesOnServer(List<FileNamesSrv> lstFNs)
        {
            // The file's position in the list is sent with each chunk so the server can assign the
            // data to the matching entry.
            int fileNumber = 0;
            foreach (var FNsrv in lstFNs)
            {
                Int32 Counter = 0;
                Byte[] Buffer1 = new byte[buffLength];
                Int64 ret = 0;
                using (FileStream fs = new FileStream(FNsrv.clientFileName, FileMode.Open, FileAccess.Read))
                {
                    // Full chunks are sent inside the loop and the first short read ends it. That
                    // last chunk is sent after the loop with its real length. For a 20000-byte
                    // file, two 8192-byte chunks go out in the loop and the final 3616 bytes after
                    // it. For a file of exactly 16384 bytes, the after-loop call sends a
                    // zero-length chunk.
                    while (true)
                    {
                        ret = fs.Read(Buffer1, 0, Buffer1.Length);
                        if (ret < Buffer1.Length) break;
                        // The server returns an updated file list, which replaces the local one so
                        // later chunks and the caller see the server-side names.
                        lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(FNsrv.clientFileName), Buffer1, ret, fileNumber, lstFNs);
                        Counter += Buffer1.Length;
                    }
                    lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(FNsrv.clientFileName), Buffer1, ret, fileNumber, lstFNs);
                };
                fileNumber++;
            }
            return lstFNs;
        }
    }
    #endregion

    /// <summary>
    /// Carries the worker's outcome to the completion handler: the result kind, the text to show,
    /// and whether an error is shown as a warning box or in a text form.
    /// </summary>
    public class ImpResultText
    {
        public ImpResult impResult { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Відмінність Error(Warning) і Ok(Question)
        /// </summary>
        public bool ShowWarningMsgBox { get; set; }
        public ImpResultText(ImpResult impResult, string Text, bool ShowWarningMsgBox)
        {
            this.impResult = impResult;
            this.Text = Text;
            this.ShowWarningMsgBox = ShowWarningMsgBox;
        }
    }
}
