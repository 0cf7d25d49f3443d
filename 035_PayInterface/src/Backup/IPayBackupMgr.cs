using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface.Backup;

namespace PayInterface.Backup
{
    /// <summary>
    /// Backup and restore of database tables: schema export, record-by-record download, and upload
    /// with key remapping.
    /// </summary>
    public interface IPayBackupMgr
    {
        /// <summary>
        /// Number of rows handled, for progress display.
        /// </summary>
        int countRows { get; set; }

		/// <summary>
		/// Database engine tests; only one is expected to be true for a connection.
		/// </summary>
		bool IsFB();
		bool IsORA();
		bool IsMS();
		bool IsPg();
		#region Работа со строением таблицы
		/// <summary>
		/// Метод, возвращающий строку фрагмента с описанием уникальных индексов некоторой таблицы
		/// </summary>
		string GetTableSchemaXML(string tableName, string tableSName, out ZvitInterface.Backup.TableSchema columnTypes);
        #endregion

        #region Промежуточная логика работы с БД
        /// <summary>
		/// Метод, который подготавливает базу к выгрузке данных из нее.
		/// </summary>
		/// <returns>
		/// Unique operation ID
		/// </returns>
		Guid BeginDownload(Dictionary<string, TableSchema> tablesColumnTypes, Dictionary<string, Table> backTablesDic);

        /// <summary>
        /// Метод, завершающий выгрузку. Все созданные временные объекты в БД должны быть уничтожены
        /// </summary>
        /// <param name="session">Operation ID</param>
        void EndDownload(Guid session);

		/// <summary>
		/// Метод, завершающий выгрузку. Все созданные временные объекты в БД должны быть уничтожены
		/// </summary>
		/// <param name="session">Operation ID</param>
		void EndDownload(Guid session, bool iscleartable);


		/// <summary>
		/// Метод, который возвращает записи определенной таблицы по запросу.
		/// </summary>
		bool GetNextTableRecord(Guid session, string tableSName, long firm, out byte[] record);

        /// <summary>
        /// Метод, который подготавливает БД к обработке запросов с вставкой данных из бэкапа.
        /// После выполнения метода, методом UploadRecord() возвращается таблица данных, для загрузки последних.
        /// 
        /// Потом нужно вызвать EndUpload()
        /// </summary>
        /// <returns>Unique operation ID</returns>
        Guid BeginUpload();
        /// <summary>
        /// Метод, который заканчивает обработку запросов с вставкой данных из бэкапа.
        /// </summary>
        void EndUpload(Guid session);
        /// <summary>
        ///  Метод, который обрабатывает очередную порцию данных. Имя таблицы, в которую сохраняются данные, содержится в самой таблице
        /// </summary>
        /// <returns>Таблица данных для генератора</returns>
        System.Data.DataTable UploadRecord(Guid session, DataTable table, List<Guid> blobStreamsGuids, string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys);

        /// <summary>
        /// Метод, очищающий таблицу в БД-приемнике перед восстановлением из бэкапа
        /// </summary>
        void TruncTable(string tableName, string codeGen);

		/// <summary>
		/// Удаляет данные из таблицы по организации
		/// </summary>
		void TruncTableByFirm(string tableName, string key, long firm);

        /// <summary>
        /// Метод, очищающий таблицы ссылочные на загружаемые справочники
        /// </summary>
        void TruncTableByRefTables(Table table, Dictionary<string,Table> backTables, long orgCode);
		
		/// <summary>
		/// Метод, очищающий таблицу REPCODE
		/// </summary>
		void TruncREPCODE();

		/// <summary>
		/// Rewrites a foreign key from oldKey to newKey after restored records get new codes.
		/// </summary>
		void UpdateFieldKey(string tableName, string column, long oldKey, long newKey);

        /// <summary>
        /// Same, limited to one firm; byIdPers matches through the employee code instead.
        /// </summary>
        void UpdateFieldKey(string tableName, string column, long oldKey, long newKey, long firm, bool byIdPers);

		/// <summary>
		/// Метод, обновляющий внешние ключи таблицы CARDURDOCS
		/// </summary>
		void UpdateCardIDParent(Guid session, Dictionary<long, long> updateIdParentList);

		/// <summary>
		/// Метод, удаляющий записи таблицы CARDUREAD, которые автоматически вносятся триггером в таблицу CARD
		/// </summary>
		void DeleteCARDUREADInsertedByTrigger(object docId);

		/// <summary>
		/// Метод, который создает поток для сохранения данных определнной длины в течении сеанса
		/// </summary>
		Guid CreateBlobStream(string name, int totalSize);

		/// <summary>
		/// Метод, возвращающий имя потока, создавшего по GUID
		/// </summary>
		string GetBlobStreamName(Guid guid);

		/// <summary>
		/// Метод, записывающий определенный фрагмент данных в поток
		/// </summary>
		void BlobStreamWriteChunk(Guid guid, byte[] data, int len);

		/// <summary>
		/// Метод, выдающий все данные, хранящиеся в потоке
		/// </summary>
		byte[] BlobStreamReadAll(Guid guid);

		/// <summary>
		/// Метод, закрывающий поток
		/// </summary>
		void DisposeBlobStream(Guid guid);

        /// <summary>
        /// Метод, удаляющий временные ограничители(триггеры)
        /// </summary>
        void ChangeTrigger(string triggerName, bool status);

		/// <summary>
		/// Метод, возвращающий код учреждения по ЕДРПОУ и внутренному коду подразделения
		/// </summary>
		long GetOrgCode(string edrpou, string dept);
		#endregion

		#region Методы для AddLostData.
		/// <summary>
		/// Запись о последней версии med в таблице RECVERSION
		/// </summary>
		int GetLastMivenoVer();

		/// <summary>
		/// Проверяет существование учреждения по org_code ЕДИНОГО СПРАВОЧНИКА ОРГАНИЗАЦИЙ
		/// </summary>
		bool PayOrgExists(long orgID);

		/// <summary>
		/// Метод, вставляющий недостающую информацию в таблицы бэкапа
		/// </summary>
		void InsertLostData(long firm);
		#endregion

		#region Methods for saving schema
		/// <summary>
		/// Возвращает поток Stream таблицы tableName загруженный из бд
		/// </summary>
		System.IO.Stream GetTableStream(string tableName);
		/// <summary>
		/// Сохраняем таблицу tableName с потоком stream в БД
		/// </summary>
		void RestoreTableStream(string tableName, System.Data.DataTable dataTable, string genName, string keyName, System.IO.Stream stream);
		/// <summary>
		/// Возвращаем ссылку на временный файл
		/// </summary>
		System.IO.FileStream GetTmpFileStream();
        /// <summary>
        /// Удаляем информацию из БД 
        /// </summary>
        void ClearData(List<string> tables, out DataTable indexTable, out DataTable foreignTable, out DataTable triggerTable);
        /// <summary>
        /// Восстановление таблиц индексов, внешних ключей и триггров
        /// </summary>
        void RestoreIndex(DataTable indexTable, DataTable foreignTable, DataTable triggerTable);
        /// <summary>
        /// Закрываем временный файл
        /// </summary>
        void DelTmpFileStream(System.IO.FileStream fs);

		/// <summary>
		/// Batch upload; the tuple overload also gathers old-to-new codes per table in
		/// dicTableNewCodes and reports progress.
		/// </summary>
		DataTable UploadManyRecords(Guid session, DataTable table, string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys);

		(DataTable, Dictionary<string, Dictionary<long, long>>) UploadManyRecords(Guid session, DataTable table, string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys, ref Dictionary<string, Dictionary<long, long>> dicTableNewCodes, OnProgressHandler progress);
		#endregion
	}
}
