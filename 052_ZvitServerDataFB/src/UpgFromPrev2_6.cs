/*
 * Copies data from a source Firebird database into a destination database as steps of an upgrade
 * from a previous version. An abstract operation holds the two connections and a mode, and gives
 * subclasses a generic row copier. The copier matches source columns to destination columns by
 * name, trims over-long strings, adjusts certain columns for the CARD, ORG and CARDVAL tables,
 * skips rows whose insert fails with listed error codes, and finally moves a generator past the
 * highest code copied. A restore operation unpacks a zip-packed backup, restores it into a
 * temporary embedded database, opens a connection to it through the manager, and points every
 * other operation in the manager's list at that connection, so their reads go to the restored data
 * only if it runs first. Errors and skipped rows are written to the manager's log stream in code
 * page 1251 whenever that stream is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using ZvitServerData;
using ZvitInterface;
using System.Data.Common;
using ZvitInterface.Utl;
using System.IO;
using ZvitData;
using System.Data;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Базовый класс для операций
    /// </summary>
    abstract class OperationBase : IUpgOperation, IDisposable
    {
        /// <summary>
        /// Переход к операции с предыдущей версии
        /// 17.09.2013
        /// </summary>
        public OperationBase(FbConnection fromDb, FbConnection toDb, UpgMode upgMode)
        {
            // Only stores references and opens nothing; ResoreData passes null for both
            // connections and fills the source later through FromDb.
            _FromDb = fromDb;
            _ToDb = toDb;
            _Mode = upgMode;
        }
        ///<summary>
        ///Ссылка на подключение к исходной базе данных
        ///</summary>
        protected FbConnection _FromDb;

        ///<summary>
        ///Ссылка на подключение к выходной базе данных
        ///</summary>
        protected FbConnection _ToDb;

        ///<summary>
        ///Режим конвертации
        ///</summary>
        protected UpgMode _Mode;

        /// <summary>
        /// Работающий метод
        /// 17.09.2013
        /// </summary>
        public abstract bool Run();

        #region Properties
 

        /// <summary>
        /// Ссылка на подключение к исходной базе данных
        /// 17.09.2013
        /// </summary>
        public FbConnection FromDb
        {
            get { return _FromDb; }
            // The setter lets ResoreData swap in the connection to the restored temporary database
            // after the operations have been created.
            set { _FromDb = value; }
        }

        /// <summary>
        /// Описание операции конвертации
        /// 17.09.2013
        /// </summary>
        public abstract string Description
        {
            get;
        }

        /// <summary>
        /// Режим конвертации
        /// 17.09.2013
        /// </summary>
        public UpgMode Mode
        {
            get { return _Mode; }
        }
        #endregion

        /// <summary>
        /// Конвертация из одной таблицы в другую
        /// </summary>
        protected void TableToTable(string srcTable, string dstTable, string codeField, string codeGen)
        {
            // Copies every source column that also exists in the destination; both table names are
            // concatenated into the SQL text unquoted.
            QueryToTable("select * from " + srcTable, dstTable, codeField, codeGen);
        }

        /// <summary>
        /// Конвертация запроса в таблицу
        /// </summary>
        protected void QueryToTable(string queryText, string dstTable, string codeField, string codeGen)
        {
            // These three switches use ordinal, case-sensitive matching, so "card" in lower case
            // would not enable the flag handling.
            bool tableCard = string.CompareOrdinal(dstTable, "CARD") == 0;
            bool tableOrg = string.CompareOrdinal(dstTable, "ORG") == 0;
            bool isCardVal = string.CompareOrdinal(dstTable, "CARDVAL") == 0;
            
            var cmdRd = new FbCommand(queryText, _FromDb);
            var cmdWr = new FbCommand();
            // Reads the name, length and type code of each user column of the destination table
            // from the Firebird system tables; they drive the insert column list and the string
            // trimming below.
            var cmdRdMeta = new FbCommand(@"select R.RDB$FIELD_NAME AS FIELD_NAME, F.RDB$FIELD_LENGTH AS FIELD_LENGTH, F.RDB$FIELD_TYPE AS FIELD_TYPE 
 from RDB$FIELDS F, RDB$RELATION_FIELDS R 
 where F.RDB$FIELD_NAME = R.RDB$FIELD_SOURCE 
 and R.RDB$SYSTEM_FLAG = 0 
 and R.RDB$relation_name = @tn", _ToDb);
            FbDataReader dr, mdr;

            //Параметры полей
            var colNums = new List<int>();
            var fieldLength = new Dictionary<int, int>();
            var fieldType = new Dictionary<int, int>();
            //Компони запроса
            string insertText = "insert into " + dstTable + " ( ";
            string valuesText = " values ( ";
            // Stays -1 when codeField matches no copied column, and then no generator value is
            // collected.
            int codeFldNum = -1;
            cmdWr.Connection = _ToDb;
            cmdRdMeta.Parameters.Add("tn", dstTable);
            // The metadata reader is opened before the source query, so the error path below has
            // to close it as well.
            mdr = cmdRdMeta.ExecuteReader();
            int cnt;
            // If the source query fails, the message is logged and the commands are disposed;
            // error code 335544569 makes the method return without copying anything, and any other
            // code is rethrown.
            try
            {
                dr = cmdRd.ExecuteReader();
            }
            catch (FbException e)
            {
                //Если исходная таблица не существует
                if (UpgFromPrevManager.LogStream != null)
                {
                    var msg = string.Format("При считуванні даних із таблиці - '{0}', виникла помилка: {1}\r\n", dstTable, e.GetBaseException().Message);
                    var codePg2 = System.Text.Encoding.GetEncoding(1251).GetBytes(msg);
                    UpgFromPrevManager.LogStream.Write(codePg2, 0, codePg2.Length);
                }
                mdr.Close();
                cmdRd.Dispose();
                cmdWr.Dispose();
                cmdRdMeta.Dispose();
                if (e.ErrorCode == 335544569)
                {
                    return;
                }
                throw;
            }

            //Выясняем размеры полей выходной таблицы
            cnt = 0;
            // Source ordinals of CARD's FLAGS column and ORG's KEY and FORMPART columns; each
            // stays -1 when absent.
            int flagFldNum = -1, orgFldKey = -1, orgFldPartitial = -1;
            while (mdr.Read())
            {
                // Trimmed and upper-cased so it can be compared with the upper-cased source column
                // names.
                string fldName = mdr.GetString(0).Trim().ToUpper();
                int fldType = mdr.GetInt32(2);
                int fldLength = mdr.GetInt32(1);
                // For each destination column the source columns are searched linearly and the
                // first match ends the search, so each destination column adds at most one
                // parameter; source columns with no destination column are simply not copied.
                for (int col = 0; col < dr.FieldCount; col++)
                {
                    string sourceName = dr.GetName(col).ToUpper();
                    if (sourceName == fldName)
                    {
                        //Сформируем команду записи
                        if (cnt > 0)
                        {
                            insertText += ", ";
                            valuesText += ", ";
                        }
                        // Example: with matches on CODE then NAME, the command becomes insert into
                        // T ( "CODE", "NAME" ) values ( @p1, @p2 ).
                        cnt++;
                        insertText += "\"" + fldName + "\"";
                        valuesText += "@p" + cnt.ToString();
                        // The parameter takes its type from the source column; values are filled
                        // per row by position, which works because parameters are added in colNums
                        // order.
                        cmdWr.Parameters.Add("@p" + cnt.ToString(), dr.GetFieldType(col));

                        //Вычисляем позицию поля с флагами в карточке
                        if (tableCard && string.CompareOrdinal(sourceName, "FLAGS") == 0)
                        {
                            flagFldNum = col;
                        }
                        if (tableOrg)
                        {
                            if (string.CompareOrdinal(sourceName, "KEY") == 0)
                            {
                                orgFldKey = col;
                            }
                            if (string.CompareOrdinal(sourceName, "FORMPART") == 0)
                            {
                                orgFldPartitial = col;
                            }
                        }
                        colNums.Add(col);
                        fieldLength.Add(col, fldLength);
                        fieldType.Add(col, fldType);
                        if (codeFldNum < 0)
                        {
                            // Compared case-insensitively, and only the first matching column
                            // becomes the code column.
                            if (codeField.ToUpper() == sourceName)
                            {
                                //Это поле с кодом записи - найдем максимальное значение для генератора
                                codeFldNum = col;
                            }
                        }
                        break;
                    }
                }
            }
            mdr.Close();
            //Сформируем полную команду записи
            cmdWr.CommandText = insertText + " ) " + valuesText + " )";

            //Копируем данные
            ulong codeGenVal = 1;
            //Поле с состоянием исходного документа отдельно обрабатываем
            bool fl = dr.Read();
            while (fl)
            {
                //В таблицу CardVal
                if (isCardVal)
                {
                    // For CARDVAL, each source row may also update a CARD row before the row
                    // itself is inserted; an update whose CODE matches no CARD row changes
                    // nothing, and a failure here is not caught, so it ends the copy.
                    FillCardFildsFromCardVal(dr, _ToDb);
                }
                int paramNum = 0;
                foreach (int col in colNums)
                {
                    object paramVal = dr.GetValue(col);
                    // The flags value is parsed through its string form into DocFlags and always
                    // gets the Document bit; a null flags value becomes NoFlags combined with
                    // Document.
                    if (flagFldNum != -1 && col == flagFldNum)
                    {
                        DocFlags flNew = DocFlags.NoFlags;
                        if (paramVal != null && paramVal != DBNull.Value)
                        {
                            flNew = (DocFlags)Enum.Parse(typeof(DocFlags), paramVal.ToString());
                        }
                        flNew |= DocFlags.Document;
                        paramVal = flNew;
                    }
                    // KEY and FORMPART are cleared only when both columns were matched; if just
                    // one of them exists, neither is cleared.
                    if (orgFldKey != -1 && orgFldPartitial != -1)
                    {
                        if (col == orgFldKey || col == orgFldPartitial)
                        {
                            paramVal = DBNull.Value;
                        }
                    }

                    var fldLength = fieldLength[col];
                    var fldType = fieldType[col];
                    if (paramVal != null && paramVal != DBNull.Value)
                    {
                        //Обрезаем строки, которые длинее, чем длина поля
                        if (fldType == 0x25 || fldType == 0x0e)
                        {
                            var val = paramVal.ToString();
                            if (fldLength < val.Length)
                            {
                                paramVal = val.Substring(0, fldLength);
                            }
                        }
                    }

                    cmdWr.Parameters[paramNum].Value = paramVal;
                    paramNum++;
                    // Keeps the largest code seen; values Convert.ToUInt64 rejects, such as
                    // DBNull, negative or non-numeric ones, are logged and otherwise ignored.
                    if (col == codeFldNum)
                    {
                        try
                        {
                            var val = Convert.ToUInt64(paramVal);
                            if (val > codeGenVal)
                            {
                                codeGenVal = val;
                            }
                        }
                        catch
                        {
                            if (UpgFromPrevManager.LogStream != null)
                            {
                                var msg = string.Format("Поле {0} таблиці {1} в вихідній базі данних має нульове значення", codeField, dstTable);
                                var codePg2 = System.Text.Encoding.GetEncoding(1251).GetBytes(msg);
                                UpgFromPrevManager.LogStream.Write(codePg2, 0, codePg2.Length);
                            }
                        }
                    }
                }

                // A failed insert is logged; the listed error codes skip just this row and the
                // loop goes on, while any other code aborts the copy.
                try
                {
                    cmdWr.ExecuteScalar();
                }
                catch (FbException e)
                {
                    //если дублируется ключ или внешний ключ не найден в исходном документе
                    if (UpgFromPrevManager.LogStream != null)
                    {
                        string msg = string.Format("При вставці в вихідну таблицю - {0} виникла помилка:{1}", dstTable, e.GetBaseException().Message);
                        var codePg2 = System.Text.Encoding.GetEncoding(1251).GetBytes(msg);
                        UpgFromPrevManager.LogStream.Write(codePg2, 0, codePg2.Length);
                    }
                    switch (e.ErrorCode)
                    {
                        case 335544321:
                        case 335544349:
                        case 335544466:
                        case 335544665:
                        case 335544838:
                        case 335544839:
                            break;
                        default:
                            throw e;
                    }
                }

                // A read failure part-way through is logged with the query text and rethrown,
                // which ends the copy.
                try
                {
                    fl = dr.Read();
                }
                catch (FbException e)
                {
                    //Если данные неправильно записаны в исходной таблице => выходим        
                    if (UpgFromPrevManager.LogStream != null)
                    {
                        string msg = string.Format("При считуванні даних із - '{0}', виникла помилка:{1}", queryText, e.GetBaseException().Message);
                        var codePg2 = System.Text.Encoding.GetEncoding(1251).GetBytes(msg);
                        UpgFromPrevManager.LogStream.Write(codePg2, 0, codePg2.Length);
                    }
                    throw e;
                }
            }
            dr.Close();
            // Example: if the highest copied code is 57, the command becomes set generator G to
            // 58; nothing is done when codeGen is empty.
            if (codeGen != string.Empty && (codeGenVal > 1))
            {
                //Установим генератор			
                cmdWr.Parameters.Clear();
                cmdWr.CommandText = "set generator " + codeGen + " to " + (codeGenVal + 1).ToString();
                cmdWr.ExecuteNonQuery();
            }

            cmdRd.Dispose();
            cmdWr.Dispose();
            cmdRdMeta.Dispose();
        }

        /// <summary>
        /// Если даные с карточек переходят в таблицу CardVal
        /// </summary>
        private void FillCardFildsFromCardVal(DbDataReader rdr, FbConnection con)
        {
            //Если строковое значение и значение с карточки
            var tab = rdr.GetInt32(rdr.GetOrdinal("Tab"));
            var line = rdr.GetInt32(rdr.GetOrdinal("Line"));
            if (tab != 0 || line != 0)
            {
                return;
            }

            //Если карточка
            var card = rdr.GetInt32(rdr.GetOrdinal("Card"));
            var buff = rdr.GetValue(rdr.GetOrdinal("Val")) as byte[];
            if (buff == null || buff.Length == 0)
            {
                return;
            }

            //Распарсим
            var prp = ParsePropValue(buff);
            object dpacd = null;
            if (prp.ContainsKey("REP_DPACD"))
            {
                dpacd = prp["REP_DPACD"];
            }
            if (dpacd == null && prp.ContainsKey("DPACD"))
            {
                dpacd = prp["DPACD"];
            }

            object orgdpacd = null;
            if (prp.ContainsKey("REP_ORIGDPACD"))
            {
                orgdpacd = prp["REP_ORIGDPACD"];
            }
            object spto = null;
            if (prp.ContainsKey("SP_TO"))
            {
                spto = prp["SP_TO"];
            }

            object spato = null;
            if (prp.ContainsKey("SPATO"))
            {
                spato = prp["SPATO"];
            }
            //Заполним
            var cmdUp = new FbCommand(@"               
                    UPDATE CARD
                    SET DPACD = :DPACD,
                        ORIGDPACD = :ORIGDPACD,
                        SP_TO = :SP_TO,
                        SPATO = :SPATO
                    WHERE (CODE = :CODE)", _ToDb);

            cmdUp.Parameters.AddWithValue("DPACD", dpacd);
            cmdUp.Parameters.AddWithValue("ORIGDPACD", orgdpacd);
            cmdUp.Parameters.AddWithValue("SP_TO", spto);
            cmdUp.Parameters.AddWithValue("SPATO", spato);
            cmdUp.Parameters.AddWithValue("CODE", card);
            try
            {
                cmdUp.ExecuteNonQuery();
            }
            finally
            {
                cmdUp.Dispose();
            }
        }

        /// <summary>
        /// Парсит свойства из бинарного блоба в карточке
        /// </summary>
        private Dictionary<string, string> ParsePropValue(byte[] byteArray)
        {
            // The blob is read as name and value pairs: name bytes run up to a zero byte, the next
            // byte gives the value length, and that many bytes form the value. readingMode is -1
            // while reading a name, 0 when a value is finished, and otherwise the number of value
            // bytes still to read.
            var tmpLst = new Dictionary<string, string>();            
            int readingMode = -1;

            string activeKey = "";
            string activeValue = "";

            for (int num = 0; num < byteArray.Length; num++)
            {
                if (readingMode == -1)
                {
                    if (byteArray[num] == 0) //Читаем длину следуюдего за 0 байта
                    {
                        num++;
                        readingMode = byteArray[num];
                        // A length byte of 1 followed by a zero byte is read as a two-byte length
                        // taken from the next two bytes, high byte first, on little-endian
                        // machines; for example, 1,0,0x01,0x2C gives 300. It is used only when it
                        // fits inside the array, otherwise the length stays 1.
                        if (readingMode == 1 && byteArray[num + 1] == 0)
                        {
                            //поправка на лидирующие нули в бинарной сериализации
                            var len = BitConverter.ToInt16(new byte[] { byteArray[num + 3], byteArray[num + 2] }, 0);
                            if (len + num + 3 < byteArray.Length - 1)
                            {
                                readingMode = len;
                                // Moves to the last length byte, so the loop's increment lands on
                                // the first value byte.
                                num += 3;
                            }
                        }
                        activeValue = "";
                    }
                    else         //Накапливаем имя
                    {
                        // Each byte becomes one character through Encoding866.UkrGetChar.
                        activeKey += (Encoding866.UkrGetChar(byteArray[num]).ToString());
                    }
                }
                else if (readingMode == 0) //Читаем символ-разделитель
                {
                    // Assigning through the indexer means a repeated name keeps its last value;
                    // num-- makes the byte that reached this branch be read again as the start of
                    // the next name.
                    tmpLst[activeKey] = activeValue;
                    activeKey = "";
                    readingMode = -1;
                    num--;
                }
                else                      //Накапливаем значение
                {
                    activeValue += (Encoding866.UkrGetChar(byteArray[num]).ToString());
                    readingMode--;
                }
            }//for
            // Needed because a value that ends exactly at the end of the array leaves readingMode
            // at 0 with the loop already finished. For example, bytes A,B,0,2,x,y end with mode 0,
            // and only this step stores AB = xy.
            if (activeKey != "")
            {
                //послений проверка - если точно данные закончены
                tmpLst[activeKey] = activeValue;
            }
            return tmpLst;
        }


        /// <summary>
        /// Освобождение ссылок на подключения
        /// 17.09.2013
        /// </summary>
        public virtual void Dispose()
        {
            // Only drops the references; the connections are not closed here.
            _FromDb=null;
            _ToDb=null;
        }
    }


    /// <summary>
    /// Загрузка старой базы
    /// 10.01.2013
    /// </summary>
    class ResoreData : OperationBase
    {
        /// <summary>
        /// Starts as the path of the packed backup and is replaced in Run by the path of the
        /// extracted .GBK or .FBK file.
        /// </summary>
        protected string _BackupFileName;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="backupFileName">Имя бэкапа</param>
        /// <param name="manager">менеджер конвертации</param>
        /// <param name="upgMode">режим конвертации</param>
        public ResoreData(string backupFileName, UpgFromPrevManager manager, UpgMode upgMode) :
            base(null, null, upgMode)
        {
            _BackupFileName = backupFileName;
            _Manager = manager;
        }

        protected UpgFromPrevManager _Manager;

        /// <summary>
        /// Описание операции конвертации
        /// 17.09.2013
        /// </summary>
        public override string Description
        {
            get { return UpgFromPrev.RestoreBackup; }
        }

        /// <summary>
        /// Восстановление бэкапа во временную базу
        /// 17.09.2013
        /// </summary>
        public override bool Run()
        {
            // Computed before Run changes SrcFileName; the previous source database file is
            // deleted only after the backup has been unpacked and a backup file found.
            var hadfileToBeReplaced = !string.IsNullOrEmpty(_Manager.SrcFileName);

            string codeProtTmp;
            // The temporary folder is taken from TEMP, then TMP, then the application data folder,
            // and finally the backup's own folder; a new GUID-named subfolder inside it receives
            // the unpacked files.
            string tmpName = Environment.GetEnvironmentVariable("TEMP");
            if (string.IsNullOrEmpty(tmpName))
            {
                tmpName = Environment.GetEnvironmentVariable("TMP");
            }
            if (string.IsNullOrEmpty(tmpName))
            {
                tmpName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
            if (string.IsNullOrEmpty(tmpName))
            {
                tmpName = Path.GetDirectoryName(_BackupFileName);
            }
            string codeProtPath =  tmpName;
           codeProtTmp = Path.Combine(codeProtPath, Guid.NewGuid().ToString());
            // The backup is treated as a zip archive; if it fails to unpack, or holds no .GBK or
            // .FBK file, Run returns false before anything is deleted.
            if (ZvitInterface.UniCrypt.ZipPacker.UnpackZipBuff(File.Open(_BackupFileName, FileMode.Open), true, codeProtTmp))
            {
               
                bool isBkFileFound = false;
                var codeProtFlds = Directory.GetFiles(codeProtTmp);
                foreach (var codeProtFld in codeProtFlds)
                {
                   
                    // The first file with either extension wins, compared case-insensitively.
                    if (Path.GetExtension(codeProtFld).ToUpper() == ".GBK"||Path.GetExtension(codeProtFld).ToUpper() == ".FBK")
                    {
                        _BackupFileName = codeProtFld;
                        isBkFileFound = true;
                        break;
                    }
                }
                if (!isBkFileFound)
                {
                    //При какой-то ошибке в октрытии папки или файла
                    return false;
                }
            }
            else
            {
                return false;
            }
            //Стираем старй файл
            if (hadfileToBeReplaced)
            {
                File.Delete(_Manager.SrcFileName);
            }

            //Проверяем путей данных
            string fileExt;
            // A .FBK backup is restored to ZVITCORP.FDB and anything else to ZVITCORP.GDB, inside
            // the same temporary folder.
            if (Path.GetExtension(_BackupFileName).Replace(".", "").ToUpper() == "FBK")
            {
                fileExt = ".FDB";
            }
            else
            {
                fileExt = ".GDB";
            }
            // The restored file is opened with the embedded server type, the WIN1251 charset and
            // dialect 3, matching the connection string built below.
            var cnStr = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder();
            cnStr.UserID = "SYSDBA";
            cnStr.Password = "masterkey";
            cnStr.Database = Path.Combine(codeProtTmp, "ZVITCORP" + fileExt);
            cnStr.ServerType = FbServerType.Embedded;
            cnStr.Charset = "WIN1251";
            cnStr.Dialect = 3;
            
            //Загрузка данных из бэкапа во временную базу
            var restFB = new FirebirdSql.Data.Services.FbRestore(null);            
            restFB.ConnectionString = cnStr.ToString();
            restFB.BackupFiles.Add(new FirebirdSql.Data.Services.FbBackupFile(_BackupFileName, 2048));
            restFB.PageSize = 4096;
            // Create makes a new database file, and DeactivateIndexes restores it without
            // activating its indexes.
            restFB.Options = FirebirdSql.Data.Services.FbRestoreFlags.Create |
                FirebirdSql.Data.Services.FbRestoreFlags.DeactivateIndexes;
            System.Threading.Thread.Sleep(3000);
            try
            {                
                restFB.Execute();
                System.Threading.Thread.Sleep(3000);
            }
            catch (FbException)
            {
                // A failed restore returns false; whether or not it succeeds, the extracted backup
                // file is deleted and any delete error is ignored.
                return false;
            }
            finally
            {
                if (File.Exists(_BackupFileName))
                {
                    try
                    {
                        File.Delete(_BackupFileName);
                    }
                    catch
                    {
                    }
                }
            }

            //Устанавливаем подключения к исходной и выходной базе           
            _Manager.SrcFileName = cnStr.Database;

            //Ждем появления файла базы
            int cnt = 0;
            // Polls once a second; after 21 waits without the file appearing, Run returns false.
            while (!File.Exists(_Manager.SrcFileName))
            {
                if (cnt > 20)
                {
                    return false;
                }
                System.Threading.Thread.Sleep(1000);
                cnt++;
            }

            //Откроем временную базу по новому с соедржимым выходной для того, чтобы использовать существующие методы конвертации
            var fromStr = "Charset=WIN1251;Dialect=3;Database=" + _Manager.SrcFileName + ";Server Type=Embedded;User=SYSDBA;Password=masterkey;";
            // The new connection to the restored file is stored on the manager; opening is retried
            // once a second, with up to 21 FbException failures before giving up, and any other
            // exception propagates.
            _Manager.FromConn = new FbConnection(fromStr);
            cnt = 0;
            while (this._Manager.FromConn.State != System.Data.ConnectionState.Open)
            {
                if (cnt > 20)
                {
                    return false;
                }
                try
                {
                    System.Threading.Thread.Sleep(1000);
                    _Manager.FromConn.Open();

                }
                catch (FbException )
                {
                    cnt++;
                }
            }
            //Подключим новое подключение к старым операциям
            
                foreach (OperationBase op in _Manager.Operations)
                {
                    if (op != this)
                    {
                        op.FromDb = _Manager.FromConn;
                    }
                }
                return true;
        }

        /// <summary>
        /// Освобождение ссылок
        /// 17.09.2013
        /// </summary>
        public override void Dispose()
        {
            // Also drops the manager reference after the base clears the connections.
            base.Dispose();
            _Manager = null;
        }
    }

}
