using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;
using ZvitServerData;


namespace ZvitServerData.Spr
{
    /// <summary>
    /// клас для работы с довідником. 
    /// </summary>
    public class ZvitSpr
    {
        #region Description:
        /// <summary>
        /// Stays null until a constructor runs; every lookup and write below uses it without a null
        /// check.
        /// </summary>
        private ZvitSprDesc sprDesc;
        /// <summary>
        /// описание справочника
        /// </summary>
        public ZvitSprDesc SprDescription
        {
            get { return sprDesc; }
            private set { sprDesc = value; }
        }
        /// <summary>
        /// Both constructors set this to true, so a full load is the default unless a caller clears
        /// it before the first read.
        /// </summary>
        private bool isAllRows;
        /// <summary>
        /// нужно ли выбрать все строки из таблицы справочника
        /// </summary>
        public bool ISALLROWS
        {
            get { return isAllRows; }
            set { isAllRows = value; }
        }
        private Int64 idOrg;
        /// <summary>
        /// код организации
        /// </summary>
        public Int64 IDORG
        {
            get { return idOrg; }
            set { idOrg = value; }
        }

        private bool _ignoreIDOrg = false;
        /// <summary>
        /// игнорировать организацию
        /// </summary>
        public bool IgnoreIDOrg
        {
            get { return _ignoreIDOrg; }
            set { _ignoreIDOrg = value; }
        }

        /// <summary>
        /// Null means "not loaded yet"; assigning null through the setter forces the next read to
        /// query the database again.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// таблица данных
        /// </summary>
        public DataTable DataTableDictionary
        {
            get
            {
                // Lazy load: the first read of the property runs Init, so a change to IDORG,
                // ISALLROWS or IgnoreIDOrg only takes effect if it is made before that first read
                // or the table is reset to null.
                if (dt == null) // значит еще не заполнялась таблица
                {
                    Init();
                }
                return dt;
            }
            set { dt = value; }
        }

        private List<ZvitSprDesc> refDicts;
        /// <summary>
        /// список дочерних справочников
        /// </summary>
        public List<ZvitSprDesc> RefDicts { get { return refDicts; } set { refDicts = value; } }
        #endregion Description

        #region Methods:
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="sprDescMain">описание справочника</param>
        /// <param name="sprDescChildren">список дочерних справочников</param>
        public ZvitSpr (ZvitSprDesc sprDescMain, List<ZvitSprDesc> sprDescChildren)
        {
            sprDesc = sprDescMain;
            refDicts = sprDescChildren;
            isAllRows = true;
        }

        /// <summary>
        /// Left null by the two-argument constructor and passed on as is to the data layer.
        /// </summary>
        private ArrayList filter;

        /// <summary>
        /// Passed to the data layer unchanged; only the four-argument constructor can set it.
        /// </summary>
        private bool _OnlyShema = false;
        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="sprDescMain">описание справочника</param>
        /// <param name="sprDescChildren">список дочерних справочников</param>
        /// <param name="filter">фильтр списка</param>
        public ZvitSpr(ZvitSprDesc sprDescMain, List<ZvitSprDesc> sprDescChildren, ArrayList filter, bool onlyShema=false)
        {
            sprDesc = sprDescMain;
            refDicts = sprDescChildren;
            this.filter = filter;
            isAllRows = true;
            _OnlyShema = onlyShema;
        }

        /// <summary>
        /// инициализация таблицы данных
        /// </summary>
        public void Init()
        {
            // dt is cleared first, so if the next call throws it stays null and the lazy getter
            // loads again on the next read.
            dt = null;
            // The data interface is fetched fresh on every call instead of being cached in a
            // field.
            IZvitSprData zIntf = DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData;
            dt = zIntf.GetDictionaryFromDB(sprDesc, refDicts, filter, idOrg, isAllRows, _ignoreIDOrg, _OnlyShema);
            
        }
       
        /// <summary>
        /// получение записи из таблицы данных по значению кода НБУ
        /// </summary>
        /// <param name="num">код по НБУ</param>
        /// <returns>ассоциативный массив с полями и значениями записи</returns>
        public Dictionary<string, object> GetRecord(string colNumName, string num)
        {
            // The value goes through Utils.EscapeFilterParam before it is put in quotes in the
            // DataTable.Select expression. The column name is inserted as is, so it must be a real
            // column name.
            DataRow[] dr = DataTableDictionary.Select(colNumName+ " = '" + Utils.EscapeFilterParam(num) + "'");
            Dictionary<string, object> dictRow = new Dictionary<string, object>();
            // If nothing matches, an empty dictionary is returned instead of null, so callers must
            // check Count. When several rows match, only the first one is used.
            if (dr.Length > 0)
            {
                DataRow dataRow = dr[0];
                // добавляем в массив
                foreach (DataColumn colName in dataRow.Table.Columns)
                {
                    dictRow.Add(colName.ColumnName, dataRow[colName]);
                }
            }
            return dictRow;
        }

        /// <summary>
        /// Unlike GetRecord, this does not use the cached table: it queries the database on every
        /// call, so it sees rows added after the table was loaded.
        /// </summary>
        public Dictionary<string, object> GetRecordDirect(string colNumName, string num)
        {
            Dictionary<string, object> dictRow = new Dictionary<string, object>();
            DataTable dataTable = (DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData).GetRecordDirect(sprDesc.TableNameDictionary, colNumName, num);
            // A null result and an empty result both give an empty dictionary.
            if (dataTable != null)
                if (dataTable.Rows.Count > 0)
                {                
                    foreach (DataColumn colName in dataTable.Columns)
                    {
                        dictRow.Add(colName.ColumnName, dataTable.Rows[0][colName]);
                    }
                }
            return dictRow;
        }

        /// <summary>
        /// Same as GetRecordDirect, but the filter is a set of column/value pairs handled by the
        /// data layer. Only the first returned row is copied.
        /// </summary>
        public Dictionary<string, object> GetRecordDirectByParams(Dictionary<string, object> param)
        {
            Dictionary<string, object> dictRow = new Dictionary<string, object>();
            DataTable dataTable = (DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData).GetRecordDirectByParams(sprDesc.TableNameDictionary, param);
            if (dataTable != null)
                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataColumn colName in dataTable.Columns)
                    {
                        dictRow.Add(colName.ColumnName, dataTable.Rows[0][colName]);
                    }
                }
            return dictRow;
        }

        /// <summary>
        /// получение записи из таблицы данных по значению primary key записи
        /// </summary>
        /// <param name="code">код записи</param>
        /// <returns>ассоциативный массив с полями и значениями записи</returns>
        public Dictionary<string, object> GetRecord(Int64 code)
        {
            // The key is compared as a quoted string, so DataTable.Select converts it to the
            // column type. For example, code 42 becomes the filter "ID = '42'" when the key field
            // is ID.
            DataRow[] dr = DataTableDictionary.Select(sprDesc.PrimaryKeyField + " = '" + code.ToString() + "'");
            Dictionary<string, object> dictRow = new Dictionary<string, object>();
            if (dr.Length > 0)
            {
                DataRow dataRow = dr[0];
                // добавляем в массив
                foreach (DataColumn colName in dataRow.Table.Columns)
                {
                    dictRow.Add(colName.ColumnName, dataRow[colName]);
                }
            }
            return dictRow;
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string SelectRecord()
        {
            return string.Empty;
        }

        /// <summary>
        /// удаление строки из бд
        /// </summary>
        /// <param name="idOrg">код организации</param>
        /// <param name="selectedRowNumber">код по НБУ выбранной строки</param>
        public void DeleteRow(Int64 idOrg, string selectedRowNumber)
        {
            
            (DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData).DeleteRow(idOrg, selectedRowNumber, sprDesc); 
        }

        /// <summary>
        /// обновляет строку в бд
        /// </summary>
        /// <param name="idOrg">код организации</param>
        /// <param name="selectedRowNumber">код по НБУ выбранной строки</param>
        /// <param name="dt">таблица данных</param>
        /// <returns>результат выполнения операции. Если 0 - запись обновлена</returns>
        public Int64 UpadteRow(Int64 idOrg, string selectedRowNumber, DataTable dt)
        {
            // The data layer returns the result code; the comment above says 0 means the row was
            // updated.
            return (DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData).UpdateRow(idOrg, selectedRowNumber, sprDesc, dt);
        }
        /// <summary>
        /// вставляет в бд строку
        /// </summary>
        /// <param name="dt">таблица данных</param>
        /// <returns>результат выполнения операции. Если 0 - запись обновлена</returns>
        public Int64 InsertRow(DataTable dt)
        {
            // Uses the IDORG property, not a parameter, so IDORG must be set before this call.
            return (DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData).InsertRow(sprDesc, dt, idOrg);
        }
        #endregion Methods

    }
}
