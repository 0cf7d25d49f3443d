using NPOI.HSSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.UniImport
{
    /// <summary>
    /// Error text is kept in static builders, so CheckFiles is not safe to run from more than one
    /// thread at a time.
    /// </summary>
    static class UniversalImportHelper
    {
        #region Load и SAVE Файлов

        private const long BUFFERSIZE = 8192;

        #region Методы для проверки колонок и структур файлов

        //сообщение об ошибке структуры заполнения таблиц для импорта
        static StringBuilder _sbErr = new StringBuilder();
        static StringBuilder _sbErrFile = new StringBuilder();
        internal static string ErrorMessage { get { return _sbErr.ToString(); } }
        /// <summary>
        /// Проверка загруженых файлов на соответствие требованиям
        /// </summary>
        /// <param name="importDocParams">Параметры универсального импортера</param>
        /// <returns>Признак - (true - если файлы соответсвуют структуре)</returns>
        internal static bool CheckFiles(UniversalImportDocPrms importDocParams, bool addFileNameToErrMsg = true, bool ignoreCaseCheckFields = true)
        {
            _sbErr.Clear();
            importDocParams.IsError = false;

            for (int FileNamesSrvIdx = 0; FileNamesSrvIdx < importDocParams.LstFileNames.Count; FileNamesSrvIdx++)
            {
                // The per-file buffer is cleared for each file; WriteFileErrMsg moves its text
                // into _sbErr only if something was written.
                _sbErrFile.Clear();
                string fileName = importDocParams.LstFileNames[FileNamesSrvIdx].clientFileName;

                if (!File.Exists(fileName))
                {
                    _sbErrFile.AppendLine("Файл не знайдено");
                    WriteFileErrMsg(fileName, addFileNameToErrMsg);
                    continue;
                }

                if (Path.GetExtension(fileName).ToUpper() == UniversalImportDocPrms.IgnoreExt)
                {
                    _sbErrFile.AppendLine("Тип файлу " + UniversalImportDocPrms.IgnoreExt + " - не підтримується");
                    WriteFileErrMsg(fileName, addFileNameToErrMsg);
                    continue;
                }

                // загружаємо колонки з файлу
                var columns = GetImportFileColumnsDict(importDocParams, fileName);
                // An empty or unreadable file already has its reason written by
                // GetImportFileColumnsDict, so the field checks are skipped.
                if (columns == null || columns.Count == 0)
                {
                    WriteFileErrMsg(fileName, addFileNameToErrMsg);
                    continue;
                }

                // перевірка ключових полів і необхідних полів
                CheckReqFields(importDocParams, columns);
                CheckPKFields(importDocParams, columns);

                // перевірка всіх полів
                CheckFields(FileNamesSrvIdx, importDocParams, columns, ignoreCaseCheckFields);

                WriteFileErrMsg(fileName, addFileNameToErrMsg);
            }

            // если параметр создан наперед и заполняется поле во время чека, повторного вызова установки еррора нужно
            importDocParams.IsError = importDocParams.IsError == false ? _sbErr.Length > 0 : importDocParams.IsError;
            return !importDocParams.IsError;
        }
        static void WriteFileErrMsg(string fileFullName, bool addFileNameToErrMsg)
        {
            if (_sbErrFile.Length > 0)
            {
                if (addFileNameToErrMsg)
                {
                    // The blank line and the file name header separate the errors of each file in
                    // the combined message.
                    _sbErr.AppendLine();
                    _sbErr.AppendLine(string.Format(UniImp.FileNM, "\"" + fileFullName + "\""));
                }
                _sbErr.AppendLine(_sbErrFile.ToString());
            }
        }
        static Dictionary<string, string> GetImportFileColumnsDict(UniversalImportDocPrms importDocParams, string filePath)
        {
            Dictionary<string, string> columns = null;
            // IMPTYPE is mapped to FileExtExpSAPType by its name; a value with no such enum member
            // makes Enum.Parse throw here, outside the try blocks. Types other than DBF and XLS
            // leave columns null.
            switch ((FileExtExpSAPType)Enum.Parse(typeof(FileExtExpSAPType), importDocParams.IMPTYPE.ToString()))
            {
                case FileExtExpSAPType.DBF:
                    try
                    {
                        columns = UniversalImportHelper.GetDBFColumns(
                            string.Format(UniversalImportDocPrms.DBFConnStr, Path.GetDirectoryName(filePath)), filePath);
                    }
                    catch (Exception ex)
                    {
                        _sbErrFile.AppendLine(UniImp.ErrorFormatDBF + " (" + ex.Message + ")");
                    }
                    break;
                case FileExtExpSAPType.XLS:
                    try
                    {
                        columns = UniversalImportHelper.GetXLSColumns(filePath, Path.GetExtension(filePath).ToUpper() == ".XLSX");

                        if (columns == null || columns.Count == 0)
                        {
                            _sbErrFile.AppendLine("На листі Excel у першому рядку не знайдені необхідні найменування полів");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A locked file is recognised only by this text in the exception message.
                        if (ex.Message.Contains("another process"))
                        {
                            _sbErrFile.AppendLine("Файл зайнятий іншим процесом. Будь ласка, закрийте усі програми, що його використовують.");
                        }
                        else
                        {
                            _sbErrFile.AppendLine("Помилка відкриття файлу: " + ex.Message);
                        }
                    }
                    break;
            }
            return columns;
        }

        /// <summary>
        /// Достает словарь аис. колонок и тип данных с колонок
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static Dictionary<string, string> GetXLSColumns(string fileName, bool isXLSX)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            try
            {
                // для работы с NPOI
                using (FileStream xlsStream = File.OpenRead(fileName))
                {
                    IWorkbook workBook;
                    // Only the first sheet is read, and its first row is treated as the header.
                    var workBookH = isXLSX ? new XSSFWorkbook(xlsStream) as IWorkbook : new HSSFWorkbook(xlsStream); // если лист не указан возьмем 1й лист который в книге
                    workBook = workBookH;
                    IRow headerRow = workBook.GetSheetAt(0).GetRow(0);

                    if (headerRow == null || headerRow.Cells.Count == 0)
                    {
                        return columns;
                    }

                    foreach (ICell cell in headerRow.Cells)
                    {
                        // A numeric header cell is read by its text form.
                        string name = cell.CellType == CellType.Numeric ? cell.ToString() : cell.StringCellValue;
                        if (!string.IsNullOrEmpty(name))
                        {
                            // Headers are stored through the indexer, so a duplicate name keeps
                            // the type of its last cell instead of throwing, as Add would.
                            columns[name] = cell.CellType == CellType.Numeric ? typeof(double).Name : typeof(string).Name;
                        }
                    }
                }
            }
            catch (OldExcelFormatException)
            {
                ZvitClientInterface.MsgBox.Show("Ви намагаєтесь імпортувати файл, який створений у застарілій версії Excel.\nБудь ласка, збережіть файл у версії Excel 97, або вище та повторіть спробу.", MessageBoxIcon.Hand);
                // The message box tells the user at once; the text added here still goes into the
                // collected file errors.
                _sbErrFile.AppendLine("Цей файл створений у застарілій версії Excel, збережіть його у версії Excel 97, або вище та повторіть спробу");
                columns = new Dictionary<string, string>();
            }

            return columns;
        }

        // получить словарь с полями и формат DBF файлов
        internal static Dictionary<string, string> GetDBFColumns(string connStr, string fileName)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();

            using (var conn = new ZvitOleDb.ZOleDbConnection(connStr))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // The table name is the bare file name, read against the directory given in
                    // the connection string.
                    cmd.CommandText = "Select * from " + Path.GetFileName(fileName);
                    using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // DBF column names are stored in upper case, so lookups against this
                            // dictionary must use upper-case names; a duplicate name makes Add
                            // throw.
                            columns.Add(reader.GetName(i).ToUpper(), reader.GetFieldType(i).Name);
                        }
                    }
                }
            }

            return columns;
        }
        // Проверка полей PK и остальных обязательных полей
        static void CheckReqFields(UniversalImportDocPrms uidPrms, Dictionary<string, string> columns)
        {
            if (!string.IsNullOrEmpty(uidPrms.PKEDRPOU) && !columns.ContainsKey(uidPrms.PKEDRPOU))
            {
                _sbErrFile.AppendLine(string.Format(UniImp.NoEdrpou, uidPrms.PKEDRPOU));
            }
            if (!string.IsNullOrEmpty(uidPrms.PKPERDATE) && !columns.ContainsKey(uidPrms.PKPERDATE))
            {
                _sbErrFile.AppendLine(string.Format(UniImp.NoPerDate, uidPrms.PKPERDATE));
            }
            // The period-type column is required only for forms with a positive FormCode.
            if (uidPrms.FormCode > 0 && !string.IsNullOrEmpty(uidPrms.PKPERTYPE) && !columns.ContainsKey(uidPrms.PKPERTYPE))
            {
                _sbErrFile.AppendLine(string.Format(UniImp.NoPerType, uidPrms.PKPERTYPE));
            }
        }

        // Проверка всех полей идентифицирующих уникальность
        static void CheckPKFields(UniversalImportDocPrms uidPrms, Dictionary<string, string> columns)
        {
            // A null key list means there are no key columns to check.
            if (uidPrms.LstPrimaryKeys == null) { return; }
            foreach (string fileName in uidPrms.LstPrimaryKeys)
            {
                if (!columns.ContainsKey(fileName))
                {
                    _sbErrFile.AppendLine(string.Format(UniImp.NoPK, fileName));
                }
            }
        }

        static void CheckFields(int FileNamesSrvIdx, UniversalImportDocPrms uidPrms, Dictionary<string, string> columns, bool ignoreCaseCheckFields)
        {
            Boolean IsThisTable = true;

            // загрузка без учета регистра
            List<string> columnsUpper = new List<string>();
            if (ignoreCaseCheckFields)
            {
                foreach (string key in columns.Keys)
                {
                    columnsUpper.Add(key.ToUpper());
                }
            }

            // перебор таблиц
            for (int UITableIndex = 0; UITableIndex < uidPrms.LstTables.Count; UITableIndex++)
            {
                IsThisTable = true;

                // проверка полей таблицы
                foreach (var field in uidPrms.LstTables[UITableIndex].DictFields)
                {
                    // In case-insensitive mode both the file columns and UIFieldName are
                    // upper-cased before they are compared.
                    if (ignoreCaseCheckFields ? !columnsUpper.Contains(field.Key.UIFieldName.ToUpper()) : !columns.ContainsKey(field.Key.UIFieldName))
                    {
                        IsThisTable = false;
                        // Without the all-fields requirement the first missing field is enough to
                        // reject this table, so the rest are not checked.
                        if (!uidPrms.IsNeedExistAllFieldsInFile) { break; }
                        // Clearing the name marks this field as absent from the file; the loop
                        // goes on so every missing field of the table is marked.
                        field.Value.UIFieldName = null; // обнулим поле для load func comparer
                        if (!uidPrms.IsError) { uidPrms.IsError = true; }
                    }
                }

                // если файл определен и таблица найдена
                if (IsThisTable && uidPrms.LstFileNames[FileNamesSrvIdx].UITableIndex < 0)
                {
                    // проверяет если такой UItableIdx не был использован ранее
                    Boolean isUsed = false;
                    // A table already claimed by another file cannot be reused: the file then
                    // goes on to the next table.
                    foreach (FileNamesSrv srv in uidPrms.LstFileNames)
                    {
                        if (srv.UITableIndex == UITableIndex) { isUsed = true; break; }
                    }
                    if (!isUsed)
                    {
                        // индекс таблицы нужен для определения таблиц
                        uidPrms.LstFileNames[FileNamesSrvIdx].UITableIndex = UITableIndex;
                        break;
                    }
                    else
                    {
                        IsThisTable = false;
                    }
                }
            }

            // In ProtoInfoMode 2 a file that matches no table is not reported as an error.
            if (!IsThisTable && uidPrms.ProtoInfoMode != 2) // режима для Global Load НСИ таблиц
            {
                _sbErrFile.AppendLine(UniImp.IncorrectFields);
            }
        }

        /// <summary>
        /// Загрузка файлов на сервер
        /// </summary>
        /// <param name="lstFNs">Список файлов для загрузки</param>
        /// <returns></returns>
        internal static List<FileNamesSrv> GoFilesOnServer(List<FileNamesSrv> lstFNs)
        {
            long FileSize = BUFFERSIZE; // размер куска файла на сервер
            int FirstLastFileNM = 0;

            foreach (FileNamesSrv runningFile in lstFNs)
            {
                int i = 0;

                // One buffer of BUFFERSIZE bytes per file; for a 20000-byte file the reads give
                // 8192, 8192 and 3616 bytes, and the third, being short, is sent as the final
                // chunk.
                byte[] _fileBuffer = new byte[FileSize];

                //обявляем счетчик куска считанных байт
                long _readbyte = 0;

                //обявляем и открываем входной поток загружаемого файла
                using (FileStream InputStream = new FileStream(runningFile.clientFileName, FileMode.Open, FileAccess.Read))
                {
                    // цикл по считыванию всех байт файла
                    while (true)
                    {
                        //получили количество считанных байт
                        _readbyte = InputStream.Read(_fileBuffer, 0, _fileBuffer.Length);

                        //проверка - правильно ли мы все прочитали? - если размер полученного буфера отличается от даного - значит мы закончили
                        if (_readbyte < _fileBuffer.Length)
                        {
                            // добавим в выгрузку последнюю порцию
                            lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(runningFile.clientFileName), _fileBuffer, _readbyte, FirstLastFileNM, lstFNs);
                            break;
                        }

                        // додаем порцію даних
                        lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(runningFile.clientFileName), _fileBuffer, _readbyte, FirstLastFileNM, lstFNs);

                        i += _fileBuffer.Length;
                    }
                }

                // FirstLastFileNM is the position of the current file in the list and is passed
                // with each of its chunks.
                FirstLastFileNM++;
            }

            return lstFNs;
        }
        #endregion

        #endregion Load и SAVE Файлов
    }
}
