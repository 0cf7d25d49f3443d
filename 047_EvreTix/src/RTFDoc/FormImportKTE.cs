/*
 * Shows a dialog where the user picks Excel files for five kinds of primary document, checks and
 * adjusts each file, and passes it to the universal import, collecting a text protocol. Run loads
 * the saved paths, shows the form and, on OK, saves the paths and calls Import. Import resolves
 * the import template for each kind, then runs ImportKTEFile for each of its files on a worker
 * thread while the UI thread keeps the progress window alive. ImportKTEFile reads the workbook
 * with NPOI and checks that every used row has a contract number. It may write a copy with
 * corrected decimal separators, uploads the file, runs the import and takes the created-document
 * count from the returned message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using EvreTix.UniImport;
using ZvitInterface;
using ZvitInterface.Extension;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Modal form whose text boxes hold file paths, one box per template character code; the import
    /// itself runs after the dialog has closed but before the form is disposed.
    /// </summary>
    public class FormImportKTE : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Maps each template character code to its text box and label; GetSelectedFiles,
        /// SaveSettings and the label click handler all walk it, and Import uses the label text as
        /// the document's display name.
        /// </summary>
        private Dictionary<string, UIControls> cfgMap;
        /// <summary>
        /// Holds the protocol lines of one import call; ParseImportMessage fills it and
        /// ImportKTEFile clears it before each call, so it only ever holds lines for the current
        /// file.
        /// </summary>
        private List<string> _importProtocolBuffer = new List<string>();
        /// <summary>
        /// Used as a prefix for log entries.
        /// </summary>
        private readonly string _className;
        /// <summary>
        /// Total number of created documents for the whole run; Import resets it, and the worker
        /// thread adds to it through the ref parameter of ImportKTEFile.
        /// </summary>
        private int createDocsCount;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRah3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRah2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRah1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteAkt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSpec;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;

        /// <summary>
        /// _className only needs GetType, so it is set first; cfgMap must be built after
        /// InitializeComponent, because before that the control fields are still null and the map
        /// would hold no controls.
        /// </summary>
        public FormImportKTE()
        {
            _className = this.GetType().Name;
            InitializeComponent();

            // The shared button style is applied only outside SUBSISTEM interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.SUBSISTEM)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubCancel);
            }

            cfgMap = new Dictionary<string, UIControls>()
            {
                { "KTE_AKT", new UIControls
                    {
                        TextBox = uteAkt,
                        Label = ultraLabel1
                    }
                },
                { "KTE_RAH1", new UIControls
                    {
                        TextBox = uteRah1,
                        Label = ultraLabel2
                    }
                },
                { "KTE_RAH2", new UIControls
                    {
                        TextBox = uteRah2,
                        Label = ultraLabel3
                    }
                },
                { "KTE_RAH3", new UIControls
                    {
                        TextBox = uteRah3,
                        Label = ultraLabel4
                    }
                },
                { "KTE_R", new UIControls
                    {
                        TextBox = uteSpec,
                        Label = ultraLabel5
                    }
                },
            };
        }

        /// <summary>
        /// LoadSettings runs before ShowDialog so the boxes open prefilled. On Cancel nothing is
        /// saved or imported, and the stored paths stay as they were.
        /// </summary>
        public static void Run()
        {
            using (var form = new FormImportKTE())
            {
                form.LoadSettings();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.SaveSettings();
                    form.Import(form.GetSelectedFiles());
                }
            }
        }

        /// <summary>
        /// Works through one document kind at a time and one file at a time, and shows the protocol
        /// even when the loop is left by an exception.
        /// </summary>
        private void Import(Dictionary<string, List<string>> selectedFiles)
        {
            // Counts every path in every list, including files of kinds that are later skipped, so
            // the final "processed" figure is this total and not the number actually attempted.
            int totalFiles = GetAmountFiles(selectedFiles);

            if (totalFiles == 0)
            {
                ZvitShared.GUIDispatchers.MsgBox.Show("Імпорт первинних документів з Excel для ПрАТ «Світанок»:\n    Відсутні файли для імпорту", "Імпорт первинних документів", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // Reset here because ImportKTEFile only ever adds to this field.
            createDocsCount = 0;
            var fdHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress("Зачекайте, будь ласка, триває імпорт файлів", totalFiles);
            var importProto = new StringBuilder();

            importProto.AppendLine("Протокол імпорту:");

            int amountFilesWorked = 0;
            int amountImportSuccess = 0;
            var importResult = "";

            try
            {
                foreach (var doc in selectedFiles)
                {
                    if (doc.Key.IsEmpty() || doc.Value == null || doc.Value.Count == 0)
                        continue;

                    var tmplCharCode = doc.Key;
                    // Keys of selectedFiles come from cfgMap in GetSelectedFiles, so this lookup
                    // finds an entry.
                    var tmplDisplayName = cfgMap[tmplCharCode].Label.Text;

                    // A code of zero or less means no template is loaded for this kind. All its
                    // files are skipped, and amountFilesWorked is not advanced for them.
                    var tmplCode = ObjHelper.UniImp.GetTmplCodeByCharCode(tmplCharCode);
                    if (tmplCode <= 0)
                    {
                        ZvitClientInterface.MsgBox.Show("Шаблон універсального імпорту для первинного документа “" + tmplDisplayName + "” (" + tmplCharCode + ") відсутній. Для корректного імпорту, будь ласка завантажте відповідний шаблон універсального імпорту");
                        Logger.LogInfo(this._className + "Import()", "Відсутній шаблон універсального імпорту для первинного документа “" + tmplDisplayName + "” (" + tmplCharCode + ")");
                        continue;
                    }

                    importProto.AppendLine("Імпорт у документ \"" + tmplDisplayName + "\"");

                    // One file slot is created per document kind and reused for each of its files;
                    // only the client file name at index 0 is overwritten for each file.
                    var _trdControl = new List<FileNamesSrv>() { new FileNamesSrv() };

                    var uidp = new UniversalImportDocPrms(tmplCode, _trdControl, RNNImpType.Employee, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.UserID, true);
                    uidp.ProtoInfoMode = 1;
                    uidp.Flags = DocFlags.LNUNFFER_MODE;

                    // The returned object replaces uidp and is the one shared by all files of this
                    // kind.
                    uidp = ObjHelper.UniImp.GetTemplateParams(uidp);
                    // A user template must still exist for the current firm; if it does not, a
                    // note goes into the protocol and the whole kind is skipped.
                    if (!string.IsNullOrEmpty(uidp.CharCode) && uidp.IsUserTmpl && !ObjHelper.UniImp.ExistsUserPrimaryDocTmpl(uidp.CharCode, uidp.GlobalTmplGUID, ZvitClientInterface.Client.Globals.CurrentFirm))
                    {
                        importProto.AppendLine(EvreTix.UniImport.UniImp.NoExistsTmplDoc);
                        continue;
                    }

                    foreach (var filePath in doc.Value)
                    {
                        var fileDisplayName = filePath.GetRightSubstring(50, true);

                        // The counter is incremented before the update, so the first file shows as
                        // 1 of totalFiles.
                        ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(fdHandle, totalFiles, ++amountFilesWorked,
                            "Зачекайте, будь ласка, триває імпорт файлу:" + Environment.NewLine + fileDisplayName);
                        // Lets the progress window repaint before the file work starts.
                        Application.DoEvents();
                        importProto.AppendLine(" - з файлу \"" + filePath + "\"");
                        // Captured by the thread lambda and read after Join; it stays false when
                        // the file is missing or an exception is thrown.
                        bool isSuccess = false;

                        // The file is processed on a separate thread. The loop below waits for it
                        // before the next file starts, so only one worker at a time touches
                        // importProto, importResult, the counters and uidp.
                        Thread newThread = new Thread(() =>
                        {
                            try
                            {
                                // A path that no longer exists produces a protocol line instead of
                                // an import attempt.
                                if (System.IO.File.Exists(filePath))
                                {
                                    uidp.LstFileNames[0].clientFileName = filePath;

                                    // createDocsCount here is the form field, so ImportKTEFile
                                    // adds directly to the run total.
                                    isSuccess = ImportKTEFile(uidp, out importResult, ref createDocsCount);
                                }
                                else
                                {
                                    importResult = "\t - не знайдено файл '" + filePath + "'";
                                }

                                // ImportKTEFile assigns importResult on every return path, so this
                                // is the result of the current file.
                                if (!importResult.IsEmpty())
                                {
                                    importProto.AppendLine(importResult);
                                    importProto.AppendLine();
                                }

                                if (isSuccess)
                                    amountImportSuccess++;
                            }
                            catch (Exception ex)
                            {
                                importProto.AppendLine("Помилка імпорту: " + ex.Message);
                                Logger.LogError("FormImportKTE - Помилка імпорту: ", ex.ToString());
                            }
                        });
                        newThread.Start();
                        // Join returns false while the thread is still running; every 300 ms the
                        // UI thread pumps messages so the main window stays responsive.
                        while (newThread.Join(300) == false)
                            Application.DoEvents();
                    }
                }
            }
            finally
            {
                // Runs even if an exception escapes the loop, so the progress window is always
                // closed and the protocol always shown.
                if (fdHandle != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideProgress(fdHandle);

                importProto.AppendLine(string.Format(
                    "Оброблено файлів: {0}, імпортовано файлів: {1}, створено первиних документів: {2}",
                    totalFiles, amountImportSuccess, createDocsCount));

                ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto.ToString(),
                    "Імпорт первинних документів з Excel для ПрАТ «Світанок»");
            }
        }

        /// <summary>
        /// Returns true only when the import reports at least one created document; every early
        /// return gives false and a message in importResult.
        /// </summary>
        private bool ImportKTEFile(UniversalImportDocPrms importDocParams, out string importResult, ref int createDocsCount)
        {
            // The helper's own checks come first; on failure its ErrorMessage becomes the result
            // text.
            if (!UniversalImportHelper.CheckFiles(importDocParams, true, true))
            {
                importResult = UniversalImportHelper.ErrorMessage;
                return false;
            }

            bool isImportSuccess = false;

            string newFilePath = importDocParams.LstFileNames[0].clientFileName;
            string newFileForRemove = String.Empty;

            IWorkbook book;
            ISheet sheet;

            var fi = new FileInfo(newFilePath);
            // Only a .xlsx extension, in any letter case, is opened as an OOXML workbook; any
            // other extension is read as a binary .xls workbook.
            bool isXLSX = fi.Extension.Equals(".XLSX", StringComparison.OrdinalIgnoreCase);

            // Открываем книгу
            using (var file = File.OpenRead(newFilePath))
            {
                // The workbook is built while the stream is open, and the stream is closed before
                // any sheet is read.
                book = isXLSX
                    ? new XSSFWorkbook(file) as IWorkbook
                    : new HSSFWorkbook(file) as IWorkbook;
            }

            if (book is null)
            {
                importResult = "Can't create NPOI.SS.UserModel.IWorkbook object from file";
                return false;
            }

            // Получаем первый лист
            sheet = book.GetSheetAt(0);

            // Получаем первую строку
            var headerRow = sheet.GetRow(0);
            // GetRow returns null when row 0 has no cells at all.
            if (headerRow is null)
            {
                importResult = "First Sheet in the file is empty.";
                return false;
            }

            // Находим колонку "Номер договора"
            var contractNumberColumn = "номер договору";
            // The header match is trimmed and ignores case, so a header typed as "Номер договору"
            // is found.
            var contractNumberColumnIdx = GetXLSColumnIndexByRowCellText(headerRow, contractNumberColumn);
            if (contractNumberColumnIdx == -1)
            {
                importResult = "Відсутній стовпчик \"" + contractNumberColumn + "\"";
                return false;
            }

            //  Check if contract in all rows is fill
            var errIdxs = new List<string>();
            // A row is reported only when its contract cell is empty and column A holds something.
            // Rows with an empty column A count as unused and are ignored. A cell missing entirely
            // arrives as null and is treated as empty.
            Action<int, ICell> action = (int rowIdx, ICell cell) =>
            {
                // DoActionOnSheetRows fetches cells with RETURN_BLANK_AS_NULL, so a blank cell
                // arrives here as null as well.
                if (cell is null || cell.CellType == CellType.Blank || cell.ToString().Trim().IsEmpty())
                {
                    // Empty check row
                    var checkCell = sheet.GetRow(rowIdx).GetCell(0);
                    if (checkCell is null ||
                        checkCell.CellType == CellType.Blank ||
                        checkCell.CellType == CellType.Unknown ||
                        checkCell.ToString().Trim().IsEmpty())
                    {
                        return;
                    }
                    // Row indexes are zero-based and the message uses Excel's row numbers; for
                    // example, index 4 is reported as "5".
                    errIdxs.Add((rowIdx + 1).ToString());
                }
            };
            // Maps a column index to the action that DoActionOnSheetRows runs on that column's
            // cell in each row.
            var actions = new Dictionary<int, Action<int, ICell>>()
            {
                { contractNumberColumnIdx, action }
            };

            // Covers rows 1 through LastRowNum inclusive, because the upper bound is exclusive;
            // the header row 0 is left out.
            DoActionOnSheetRows(sheet, 1, sheet.LastRowNum + 1, actions);

            // Contract numbers not filled, cancel impor/create
            if (errIdxs.Count > 0)
            {
                // For example, bad rows 3 and 7 give the text "3, 7".
                var rowsString = string.Join(", ", errIdxs.ToArray());
                importResult = "Для імпорту файлу необхідно заповнити поле \"Номер договору\" " +
                        "в імпортованому файлі, вказане в шаблоні як Номер договору, рядки: " +
                        rowsString + ".";
                return false;
            }

            //  Check float cells with wrong num divided like '.' in localrus system ',' etc
            //  if need - correct cells and save next to the source file
            var documentBrief = importDocParams.LstTables[importDocParams.LstFileNames[0].UITableIndex];

            // Sheet column indexes of the header cells that match template fields of type
            // typeFloat.
            var floatColumnIndexes = new List<int>();

            // A float field whose name does not appear in the header row is not checked.
            foreach (var field in documentBrief.DictFields)
            {
                if (field.Value.UIFieldType == "typeFloat")
                {
                    //  get column add store index
                    int colIdx;
                    if ((colIdx = GetXLSColumnIndexByRowCellText(headerRow, field.Key.UIFieldName)) > -1)
                    {
                        floatColumnIndexes.Add(colIdx);
                    }
                }
            }

            // if float columns are founded in template check sheet cells
            if (floatColumnIndexes.Count > 0)
            {
                // Captured by the lambda; set once any cell is rewritten, which decides whether a
                // corrected copy is written.
                bool isChange = false;
                // correct locale separators in file - '.' to ',' in cells
                action = (int rowIdx, ICell cell) =>
                {
                    if (cell is null ||
                        cell.CellType == CellType.Blank ||
                        cell.CellType == CellType.Unknown ||
                        cell.ToString().Trim().IsEmpty())
                    {
                        return;
                    }

                    // Only runs when the current culture uses ',' as its decimal separator. Text
                    // "12.5" becomes "12,5", parses as 12.5 under the current culture and is
                    // stored back as a numeric cell. A value that still fails to parse is left as
                    // it was.
                    var cellValue = cell.ToString();
                    if (cellValue.Contains(".") && System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals(","))
                    {
                        //  correct '.' to ','
                        cellValue = cellValue.Replace('.', ',');
                        // set corrected value
                        double val;
                        if (Double.TryParse(cellValue, out val))
                        {
                            cell.SetCellValue(val);
                            if (!isChange)
                                isChange = true;
                        }
                    }
                };

                // The dictionary is reused: the contract-check entry is removed and every float
                // column gets the same correction action.
                actions.Clear();
                foreach (var idx in floatColumnIndexes)
                    actions.Add(idx, action);

                DoActionOnSheetRows(sheet, 1, sheet.LastRowNum + 1, actions);

                // if need - save corrected file next to the source file
                if (isChange)
                {
                    // The corrected copy sits beside the source with "_1" before the extension,
                    // e.g. "Akt.XLSX" becomes "akt_1.XLSX"; the name part is lower-cased and the
                    // extension kept as typed. If that name is taken, a higher number is used.
                    var newPath = Path.Combine(fi.DirectoryName, fi.Name.ToLower().TrimEnd(fi.Extension.ToLower(), StringComparison.CurrentCulture) + "_1" + fi.Extension);
                    for (int n = 2; File.Exists(newPath); n++)
                        newPath = Path.Combine(fi.DirectoryName, fi.Name.ToLower().TrimEnd(fi.Extension.ToLower(), StringComparison.CurrentCulture) + "_" + n + fi.Extension);
                    // The loop above has chosen a name that does not exist yet.
                    using (var filestream = File.Create(newPath))
                    {
                        try
                        {
                            book.Write(filestream, false);
                        }
                        catch (Exception ex)
                        {
                            importResult = "\t- помилка збереження файлу '" + newPath + "' після коррекції десяткового роздільника: " + ex.Message;
                        }
                    }
                    // From here the import uses the corrected copy; the user's source file is
                    // never written to.
                    importDocParams.LstFileNames[0].clientFileName = newPath;
                    // Remembered so the copy can be deleted after the import.
                    newFileForRemove = newPath;
                }
            }

            try
            {
                // The file list is replaced by what the upload helper returns, and the import call
                // below uses that list.
                importDocParams.LstFileNames = UniversalImportHelper.GoFilesOnServer(importDocParams.LstFileNames);

                _importProtocolBuffer.Clear();
                string ImportProto = ObjHelper.UniImp.ImportDoc(importDocParams);
                // A count of zero is treated as failure. The collected protocol lines are joined
                // and the whole block gets one "\t- " prefix, while the success branch prefixes
                // each line.
                int CountCreateDocs = ParseImportMessage(ImportProto);
                if (CountCreateDocs == 0)
                {
                    importResult = "\t- " + String.Join(Environment.NewLine, _importProtocolBuffer.ToArray());
                }
                else
                {
                    createDocsCount += CountCreateDocs;

                    var sb = new StringBuilder();
                    foreach (var st in _importProtocolBuffer)
                    {
                        if (sb.Length > 0) sb.AppendLine();
                        sb.Append("\t- " + st);
                    }

                    importResult = sb.ToString();
                    isImportSuccess = true;
                }
            }
            catch (Exception ex)
            {
                importResult = "\t- помилка імпорту: " + ex.Message;
                Logger.LogError("FormImportKTE", "помилка імпорту: " + ex.ToString());
            }
            finally
            {
                // Runs whether the import succeeded, returned zero or threw.
                ObjHelper.UniImp.DeleteFiles(importDocParams.LstFileNames);
            }

            //  remove corrected file
            if (!newFileForRemove.IsEmpty())
            {
                try
                {
                    // Deletes the local corrected copy; a failure is ignored and does not change
                    // the result.
                    File.Delete(newFileForRemove);
                }
                catch (Exception)
                {
                    newFileForRemove = null;
                    // File not deleted, it is acceptable
                }
            }

            return isImportSuccess;
        }


        /// <summary>
        /// Returns the position of the first header cell whose trimmed text equals cellText,
        /// ignoring case, or -1. The result is the cell's sheet column index, so gaps in the
        /// header row do not shift it.
        /// </summary>
        private int GetXLSColumnIndexByRowCellText(IRow row, string cellText)
        {
            int columnIndex = -1;
            foreach (ICell cell in row.Cells)
            {
                if (cell.CellType != CellType.Blank &&
                    cell.ToString().Trim().Equals(cellText, StringComparison.OrdinalIgnoreCase))
                {
                    columnIndex = cell.ColumnIndex;
                    break;
                }
            }
            return columnIndex;
        }

        /// <summary>
        /// This private two-argument delegate is the Action used by the lambdas and dictionaries in
        /// this class.
        /// </summary>
        private delegate void Action<in T1, in T2>(T1 arg1, T2 arg2);

        /// <summary>
        /// Runs each column action on every row index from rowIdxFrom up to but not including
        /// rowIdxTo. Rows that do not exist are skipped, so no action sees them; missing or blank
        /// cells are passed as null.
        /// </summary>
        private void DoActionOnSheetRows(ISheet sheet, int rowIdxFrom, int rowIdxTo, Dictionary<int, Action<int, ICell>> actions)
        {
            if (actions is null)
                return;

            IRow row;
            ICell cell;

            for (var rowIdx = rowIdxFrom; rowIdx < rowIdxTo; rowIdx++)
            {
                row = sheet.GetRow(rowIdx);
                if (row is null)
                    continue;

                // Each existing row is offered to every action, one column at a time.
                foreach (KeyValuePair<int, Action<int, ICell>> colIdxAction in actions)
                {
                    cell = row.GetCell(colIdxAction.Key, MissingCellPolicy.RETURN_BLANK_AS_NULL);
                    colIdxAction.Value.Invoke(rowIdx, cell);
                }
            }
        }

        /// <summary>
        /// Splits the import message into non-empty lines and buffers each line before the first
        /// one that starts with "Всього оброблено". From that line it takes the text after the
        /// first colon as the count and stops. For example, "Рядок 2 ...\r\nВсього оброблено: 3"
        /// buffers the first line and returns 3. Without such a line every line is buffered and 0
        /// is returned; a null message returns 0.
        /// </summary>
        private int ParseImportMessage(string importResult)
        {
            if (importResult is null)
                return 0;

            var rows = importResult.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            int countCreate = 0;
            foreach (var row in rows)
            {
                if (!String.IsNullOrEmpty(row))
                {
                    if (row.StartsWith("Всього оброблено"))
                    {
                        var splString = row.Split(':');
                        if (splString.Length > 1)
                        {
                            countCreate = splString[1].Trim().ToInt();
                        }
                        break;
                    }
                    else
                    {
                        _importProtocolBuffer.Add(row);
                    }
                }
            }

            return countCreate;
        }

        /// <summary>
        /// Null lists count as zero; empty strings inside a list are still counted.
        /// </summary>
        private int GetAmountFiles(Dictionary<string, List<string>> selectedFiles)
        {
            var amount = 0;
            foreach (var item in selectedFiles)
            {
                if (item.Value != null)
                    amount += item.Value.Count;
            }
            return amount;
        }

        /// <summary>
        /// Shared by all five boxes, which is why the target box comes from sender.
        /// </summary>
        private void ute_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var ute = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            using (var dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.Filter = "Excel-файли (*.xlsx)|*.xlsx";
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                // When the box holds several paths separated by '|', only the first one is used to
                // choose the starting folder, and only if that file exists.
                if (!String.IsNullOrEmpty(ute.Text))
                {
                    var initDirFile = ute.Text;
                    int symbolIdx;
                    if ((symbolIdx = initDirFile.IndexOf('|')) > 0)
                        initDirFile = initDirFile.Substring(0, symbolIdx);
                    if (File.Exists(initDirFile))
                        dlg.InitialDirectory = (new FileInfo(initDirFile)).DirectoryName;
                }

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Several names are joined with "| ", the format that GetSelectedFiles splits
                    // again on '|'.
                    if (dlg.FileNames.Length > 1)
                        ute.Text = string.Join("| ", dlg.FileNames);
                    else
                        ute.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Only boxes with text are included, in cfgMap order. For example, "a.xlsx| b.xlsx" is
        /// split on '|' and each piece goes through TrimItems.
        /// </summary>
        private Dictionary<string, List<string>> GetSelectedFiles()
        {
            var selectedFiles = new Dictionary<string, List<string>>();
            foreach (var item in cfgMap)
            {
                if (!String.IsNullOrEmpty(item.Value.TextBox.Text))
                {
                    var files = new List<string>();
                    var selText = item.Value.TextBox.Text;
                    if (selText.Contains("|"))
                    {
                        files.AddRange(selText.Split('|').TrimItems());
                    }
                    else
                    {
                        files.Add(selText);
                    }
                    selectedFiles.Add(item.Key, files);
                }
            }
            return selectedFiles;
        }

        /// <summary>
        /// Settings are stored under the form's type name; stored keys that do not match a cfgMap
        /// code are ignored.
        /// </summary>
        private void LoadSettings()
        {
            var retConfigData = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            foreach (var item in retConfigData)
            {
                if (cfgMap.ContainsKey(item.Key))
                    cfgMap[item.Key].TextBox.Text = item.Value;
            }
        }

        /// <summary>
        /// Every code is written, empty ones included, so clearing a box also clears its stored
        /// path.
        /// </summary>
        private void SaveSettings()
        {
            var actualConfig = new Dictionary<string, string>();
            foreach (var item in cfgMap)
            {
                actualConfig.Add(item.Key, item.Value.TextBox.Text);
            }
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, actualConfig);
        }

        /// <summary>
        /// Moves focus to the text box paired with the clicked label.
        /// </summary>
        private void ultraLabel_Click(object sender, EventArgs e)
        {
            var ltb = (Infragistics.Win.Misc.UltraLabel)sender;
            foreach (var item in cfgMap)
            {
                if (item.Value.Label.Equals(ltb))
                {
                    item.Value.TextBox.Focus();
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Each text box gets a "..." editor button wired to
        /// ute_EditorButtonClick, and each document label's Click is wired to ultraLabel_Click. The
        /// OK and Cancel buttons close the dialog with the DialogResult that Run checks, and they
        /// are also the Accept and Cancel buttons, so Enter and Esc do the same.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uteRah3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRah2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRah1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteAkt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteSpec = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uteRah3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRah2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRah1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSpec)).BeginInit();
            this.SuspendLayout();
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(409, 221);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 19;
            this.ubOK.Text = "OK";
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(497, 221);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 18;
            this.ubCancel.Text = "Скасувати";
            // 
            // uteRah3
            // 
            this.uteRah3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.uteRah3.ButtonsRight.Add(editorButton1);
            this.uteRah3.Location = new System.Drawing.Point(351, 143);
            this.uteRah3.Name = "uteRah3";
            this.uteRah3.Size = new System.Drawing.Size(223, 21);
            this.uteRah3.TabIndex = 17;
            this.uteRah3.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // uteRah2
            // 
            this.uteRah2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "...";
            this.uteRah2.ButtonsRight.Add(editorButton2);
            this.uteRah2.Location = new System.Drawing.Point(351, 110);
            this.uteRah2.Name = "uteRah2";
            this.uteRah2.Size = new System.Drawing.Size(223, 21);
            this.uteRah2.TabIndex = 16;
            this.uteRah2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // uteRah1
            // 
            this.uteRah1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Text = "...";
            this.uteRah1.ButtonsRight.Add(editorButton3);
            this.uteRah1.Location = new System.Drawing.Point(351, 77);
            this.uteRah1.Name = "uteRah1";
            this.uteRah1.Size = new System.Drawing.Size(223, 21);
            this.uteRah1.TabIndex = 15;
            this.uteRah1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // uteAkt
            // 
            this.uteAkt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Text = "...";
            this.uteAkt.ButtonsRight.Add(editorButton4);
            this.uteAkt.Location = new System.Drawing.Point(351, 44);
            this.uteAkt.Name = "uteAkt";
            this.uteAkt.Size = new System.Drawing.Size(223, 21);
            this.uteAkt.TabIndex = 14;
            this.uteAkt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(15, 148);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(270, 14);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "Рахунок товар в тонах мережна вода (KTE_RAH3)";
            this.ultraLabel4.Click += new System.EventHandler(this.ultraLabel_Click);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(15, 115);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(249, 14);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Рахунок товар в тонах конденсат (KTE_RAH2)";
            this.ultraLabel3.Click += new System.EventHandler(this.ultraLabel_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(15, 82);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(189, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Рахунок товар в ГКал (KTE_RAH1)";
            this.ultraLabel2.Click += new System.EventHandler(this.ultraLabel_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 49);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Акт (KTE_AKT)";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel_Click);
            // 
            // uteSpec
            // 
            this.uteSpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Text = "...";
            this.uteSpec.ButtonsRight.Add(editorButton5);
            this.uteSpec.Location = new System.Drawing.Point(351, 178);
            this.uteSpec.Name = "uteSpec";
            this.uteSpec.Size = new System.Drawing.Size(223, 21);
            this.uteSpec.TabIndex = 22;
            this.uteSpec.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ute_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(15, 183);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel5.TabIndex = 21;
            this.ultraLabel5.Text = "Специфікація (KTE_R)";
            this.ultraLabel5.Click += new System.EventHandler(this.ultraLabel_Click);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(121, 12);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(263, 14);
            this.ultraLabel6.TabIndex = 23;
            this.ultraLabel6.Text = "Оберіть файли для імпорту первиних документів";
            // 
            // FormImportKTE
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(584, 257);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.uteSpec);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.uteRah3);
            this.Controls.Add(this.uteRah2);
            this.Controls.Add(this.uteRah1);
            this.Controls.Add(this.uteAkt);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 296);
            this.Name = "FormImportKTE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Імпорт первинних документів з Excel";
            ((System.ComponentModel.ISupportInitialize)(this.uteRah3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRah2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRah1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSpec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The fields hold references to controls, so changing a box's Text through a cfgMap lookup
        /// changes the real control even though the struct itself is returned as a copy.
        /// </summary>
        private struct UIControls
        {
            public Infragistics.Win.UltraWinEditors.UltraTextEditor TextBox;
            public Infragistics.Win.Misc.UltraLabel Label;
        }
    }
}
