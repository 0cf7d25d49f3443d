/*
 * Represents one document of a class described by ClassInfo: its main fields are exposed as a row
 * through the base row class, and its table properties as child tables. A new document gets its
 * ID, script and starting table rows from NewInit, which runs Compile and then InitAfterCreate, so
 * the class must already be set, either through SetParam("class") or by deserialization. Each
 * field change enters CallDocumentChangedValue, which runs the script's change handler without
 * re-entry. While StartTraceChanges is active, it also records the changed table, field and row
 * for GetChanges to report as XML. Persistence goes through ISerializable keys that carry the
 * context suffix, while GetObject rebuilds a VisualDocument from XmlSerializer XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using MELVILIA.Document.MetaInfo;


namespace MELVILIA.Document {
    /// <summary>
    /// Обеспечивает доступ к данным локального документа определенного типа.
    /// Для доступа к параметрам документа предоставляется интерфейс, подобный ADO.NET объекту типа DataRow, то есть документ можно
    /// трактовать как запись.
    /// </summary>
    [Serializable()]
    public class Document : Data.AbstractDocumentRow, IDisposable, ISerializable, IDocObject, Data.IDocument
    {
        /// <summary>
        /// Delegates with isNew false, so ID and dates keep their default values until set
        /// elsewhere, and only the version becomes 21.
        /// </summary>
        public Document() : this(false)
        { }

        #region Поля Document
        /// <summary>
        /// Всякое изменение поля при включенном отслеживании заносим в список prChanges.
        /// Ключ - хеш изменения (таблица, поле, строка).
        /// </summary>
        private Dictionary<long, ChangeField> prChanges;
        /// <summary>
        /// Only stored and exposed through AutoCalcEnabled; nothing in this class reads it.
        /// </summary>
        private bool prAutoCalcEnabled = true;

        /// <summary>
        /// Разрешение выполнения скрипта.
        /// </summary>
        private bool _isScriptAllow;

        /// <summary>
        /// Параметры документа.
        /// </summary>
        private readonly DocAttributes prAttributes = new DocAttributes();


        /// <summary>
        /// Дата создания документа.
        /// </summary>
        private DateTime prCreateDate;

        /// <summary>
        /// Описание данного документа.
        /// </summary>
        private string prDescription;

        /// <summary>
        /// Уникальный идентификатор документа.
        /// </summary>
        private Guid prID;

        /// <summary>
        /// Наименование данного документа.
        /// </summary>
        private string prName;

        /// <summary>
        /// Управление скриптом Visual Basic для данного документа.
        /// </summary>
        protected MELVILIA.Document.Script.DocumentScript prScript;

        /// <summary>
        /// Дата последнего обновления документа.
        /// </summary>
        private DateTime prUpdateDate;

        /// <summary>
        /// Текущая версия документа.
        /// </summary>
        private long prVersion;

        /// <summary>
        /// True while the script's AfterPropertyChange runs, so values the script itself assigns,
        /// which come back through CallDocumentChangedValue, do not start the handler again.
        /// </summary>
        private bool skip_event;

        /// <summary>
        /// Класс данного документа.
        /// </summary>
        private ClassInfo prClass;

        /// <summary>
        /// Null unless SetEDITransformDesc received a descriptor with at least one ProviderDoc
        /// entry, or data of version 16 or later restored one.
        /// </summary>
        protected EDI.EDITransformDesc _EDITransform;

        /// <summary>
        /// Сообщения проверки документа: ошибки, предупреждения, информация.
        /// </summary>
        protected List<MELVILIA.Report.Document.ErorrInfo> _ErrorFormatted;
        /// <summary>
        /// Filled by Check, by LoadScriptMsg from the script, or from serialized data; null means
        /// no warnings were loaded.
        /// </summary>
        protected List<MELVILIA.Report.Document.ErorrInfo> _WarningFormatted;
        protected List<MELVILIA.Report.Document.ErorrInfo> _InfoFormatted;
        #endregion

        #region Изменения в документе
        /// <summary>
        /// Returns the live dictionary, not a copy, and null while tracing is off, so callers must
        /// check for null.
        /// </summary>
        public Dictionary<long, ChangeField> ChangedFields
        {
            get
            {
                return prChanges;
            }
        }

        public bool AutoCalcEnabled
        {
            get
            {
                return prAutoCalcEnabled;
            }
            set
            {
                prAutoCalcEnabled = value;
            }
        }

        #endregion 

        public EDI.EDITransformDesc EDITransform
        {
            get
            {
                return _EDITransform;
            }
        }

        public void SetEDITransformDesc(EDI.EDITransformDesc desc)
        {
            // A missing descriptor, or one without provider documents, clears the transform
            // instead of storing an empty one.
            if (desc == null || desc.ProviderDoc == null || desc.ProviderDoc.Count == 0)
            {
                _EDITransform = null;
                return;
            }

            // The result of Clone is stored, not the caller's object itself.
            _EDITransform = desc.Clone();
        }


        /// <summary>
        /// Конструктор документа.
        /// Для нового документа задаются идентификатор и даты создания и обновления.
        /// </summary>
        public Document(bool isNew)
        {
            // Only new documents get a fresh GUID and the current local time as both creation and
            // update date; loaded documents take these from serialized data.
            if (isNew)
            {
                prID = Guid.NewGuid();
                prCreateDate = DateTime.Now;
                prUpdateDate = DateTime.Now;
            }
            // 21 equals the version GetObjectData writes; ReadXmlCompProperty uses the stored
            // version to decide which later blocks exist, so a new block needs a higher number in
            // both places.
            this.prVersion = 21;
        }


        /// <summary>
        /// Уникальный идентификатор документа.
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.prID;
            }
        }


        /// <summary>
        /// Класс данного документа.
        /// </summary>
        public ClassInfo Class
        {
            get
            {
                return this.prClass;
            }
        }


        /// <summary>
        /// Наименование данного документа.
        /// </summary>
        public string Name
        {
            get
            {
                return this.prName;
            }
            set
            {
                this.prName = value;
            }
        }


        /// <summary>
        /// Текущая версия документа.
        /// </summary>
        public long Version
        {
            get
            {
                return this.prVersion;
            }
            protected set
            {
                this.prVersion = value;
            }
        }


        /// <summary>
        /// Описание данного документа.
        /// </summary>
        public string Description
        {
            get
            {
                return this.prDescription;
            }
            set
            {
                this.prDescription = value;
            }
        }


        /// <summary>
        /// Дата создания документа.
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return this.prCreateDate;
            }
            set
            {
                this.prCreateDate = value;
            }
        }


        /// <summary>
        /// Дата последнего обновления документа.
        /// </summary>
        public DateTime UpdateDate
        {
            get
            {
                return this.prUpdateDate;
            }
            set
            {
                this.prUpdateDate = value;
            }
        }


        /// <summary>
        /// Управление скриптом Visual Basic для данного документа.
        /// </summary>
        public MELVILIA.Document.Script.DocumentScript Script
        {
            get
            {
                return this.prScript;
            }
        }

        /// <summary>
        /// Global check items, set through SetParam("checkitems") or deserialization; null when
        /// none were given.
        /// </summary>
        protected List<Report.Info.CheckScriptItem> _GblCheckItem;
        /// <summary>
        /// Глобальные проверки
        /// </summary>
        public List<Report.Info.CheckScriptItem> GlbCheckItem
        {
            get
            {
                return _GblCheckItem;
            }
        }

        /// <summary>
        /// Параметры документа.
        /// </summary>
        public DocAttributes Attributes
        {
            get
            {
                return this.prAttributes;
            }
        }


        /// <summary>
        /// Компиляция скрипта, описанного в классе.
        /// </summary>
        protected virtual void Compile()
        {
            // Tracks whether either script source was found; if neither was, an
            // EmptyDocumentScript is installed, so prScript is non-null after every Compile.
            bool prScriptExists = false;

            // The "basic" event of the class holds the VB script text; this call needs Class to be
            // set before Compile runs.
            string script = this.Class.GetEvent("basic");
            if(!String.IsNullOrEmpty(script))
            {
                prScript = new Script.VBDocumentScript();
                prScript.Doc = this;
                ((Script.VBDocumentScript)prScript).VBScript = script;
                prScriptExists = true;
                // The permission comes from _isScriptAllow, which in this class only
                // deserialization sets, for data of version 9 and later.
                prScript.isScriptAllow = _isScriptAllow;
            }

            string ubsScript = this.Class.GetEvent("ubsbasic");
            if (!String.IsNullOrEmpty(ubsScript))
            {
                // When only the "ubsbasic" source exists, the VB script object is created here, so
                // both sources share one VBDocumentScript instance.
                if (prScript == null)
                {
                    prScript = new Script.VBDocumentScript();
                    prScript.Doc = this;
                }
                ((Script.VBDocumentScript)prScript).UBSScript = ubsScript;
                prScriptExists = true;
            }

            if(prScriptExists)
            {
                // CreateFunctionList runs only after both sources have been assigned.
                prScript.CreateFunctionList();
            }

            if(!prScriptExists)
            {
                prScript = new Script.EmptyDocumentScript();
                prScript.Doc = this;
            }
        }

        /// <summary>
        /// Not serialized flag.
        /// Permits to save only main properties without field values.
        /// </summary>
        protected bool _NotSerializeData = false;

        /// <summary>
        /// Инициализация полей в итоге создания.
        /// В наследниках чаще всего перегружают в целях перечисления элементов.
        /// </summary>
        protected virtual void InitAfterCreate()
        {
            // InitNewRow prepares the main row first; then each table property is visited in class
            // order.
            InitNewRow();
            
            foreach (PropertyInfo info in Properties)
            {
                if (info.Type == TypeProperty.typeTable)
                {
                    Data.IDocumentTable tab = GetTable(info.Name);
                    // An empty table gets one starting row unless the document attribute
                    // doc_ban_creation_first_row is exactly "1"; a table that already has rows is
                    // left as it is.
                    if (tab.GetRowCount()==0 && GetAttribute("doc_ban_creation_first_row")!="1")
                    {
                        tab.NewRow();
                    }
                    foreach (PropertyInfo col in tab.Properties)
                    {
                        if (col.IsAutoIncType.HasValue)
                        {
                            // Only row 0 receives the autoincrement start value, and only when the
                            // table has a row; if the ban attribute left the table empty, the
                            // column is skipped.
                            if (col.IsAutoIncType.Value == true && tab.GetRowCount() != 0)
                            {
                                tab.GetRow(0).SetValue(col, col.AutoIncStart);                                
                            }
                        }
                    }             
                }
            }
        }

        #region Параметры документа
        /// <summary>
        /// Установка значения параметра документа.
        /// </summary>
        public void SetAttribute(string name, string value)
        {
            prAttributes[name] = value;
        }


        /// <summary>
        /// Возвращает значение параметра документа.
        /// </summary>
        public string GetAttribute(string name)
        {
            // A missing name yields null rather than an exception, which InitAfterCreate relies on
            // when comparing the ban attribute with "1".
            if (prAttributes.ContainsKey(name))
            {
                return prAttributes[name];
            }
            return null;
        }

        #endregion Параметры документа


        /// <summary>
        /// Вызывается после установки значения в поле документа.
        /// </summary>
        /// <param name="tableName">Имя таблицы.</param>
        /// <param name="field">Имя поля.</param>
        /// <param name="row">Индекс строки.</param>
        internal override void CallDocumentChangedValue(string tableName, string field, int row)
        {
            // Повторный вызов скрипта в процессе его выполнения пропускаем
            try
            {
                // A nested call made while the script handler runs skips the script but still
                // reaches the outer finally block, so changes made by the script are recorded too.
                if (!skip_event)
                {
                    if (prScript != null)
                    {
                        // If the script does not allow execution, the change is only recorded.
                        if (prScript.isScriptAllow)
                        {
                            this.skip_event = true;
                            try
                            {
                                prScript.AfterPropertyChange(tableName, field, row);
                            }
                            finally
                            {
                                // Reset in finally, so an exception from the script does not leave
                                // the handler disabled for later changes.
                                this.skip_event = false;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Пишем изменения полей документа
                if (this.prChanges != null)
                {
                    // Recording sits in the outer finally, so the change is logged even when the
                    // script handler throws; the exception then continues to the caller.
                    this.Document_OnDocumentChangedValue(this,
                                    new MELVILIA.Document.Data.DocumentRowChangedValueArgs(tableName, field, row));
                }
            }
        }

        #region Работа с параметрами документа
        /// <summary>
        /// Установка значения некоторого параметра документа.
        /// </summary>
        protected virtual void SetParam(string name, object value)
        {
            // Unknown names fall to default and are ignored. "description" and "name" call
            // ToString, so a null value throws there. "version" goes through Convert.ToInt64,
            // which turns null into 0. "class" needs a ClassInfo, and "checkitems" becomes null
            // for any other type.
            switch (name)
            {
                case "description":
                    this.prDescription = value.ToString();
                    break;

                case "name":
                    this.prName = value.ToString();
                    break;

                case "version":
                    this.prVersion = Convert.ToInt64(value);
                    break;

                case "class":
                    this.prClass = (ClassInfo)value;
                    break;

                case "checkitems":
                    this._GblCheckItem = value as List<Report.Info.CheckScriptItem>;
                    break;



                default:
                    break;
            }
        }
        #endregion

        #region Получение экземпляра (desirialize)
        /// <summary>
        /// Возвращает новый экземпляр документа из XML.
        /// </summary>
        /// <param name="xml">Исходные данные для создания нового экземпляра в формате XML.</param>
        /// <returns>Новый экземпляр документа.</returns>
        public static VisualDocument GetObject(string xml)
        {
            // The XML string is written through a StreamWriter into memory, and the stream is
            // rewound so XmlSerializer reads from the first byte.
            MemoryStream mem = new MemoryStream();
            TextWriter wr = new StreamWriter(mem);
            wr.Write(xml);
            wr.Flush();
            mem.Seek(0, SeekOrigin.Begin);
            XmlSerializer ser = 
                new System.Xml.Serialization.XmlSerializer(
                    typeof(MELVILIA.Document.VisualDocument));
            // The as cast gives null if the deserialized root is not a VisualDocument.
            VisualDocument doc = ser.Deserialize(mem) as VisualDocument;
            wr.Dispose();
            mem.Close();
            mem.Dispose();
            return doc;
        }

        #endregion

        /// <summary>
        /// Order matters: the new GUID comes first, then Compile, which needs Class, then
        /// InitAfterCreate, which creates starting rows with the script already installed.
        /// </summary>
        protected void NewInit()
        {
            prID = Guid.NewGuid();
            Compile();
            InitAfterCreate();
        }

        /// <summary>
        /// Очищаем скриптовый интерфейс 
        /// (используется для временного переноса скриптинга документа, при случае возможной потери пользовательских функций скриптового интерфейса)
        /// </summary>
        public virtual void ClearScript()
        {
            // Afterwards CallDocumentChangedValue, Check, LoadScriptMsg and GlobalVar act as if
            // there were no script, and GetObjectData stores isScriptAllow as false until Compile
            // runs again through NewInit.
            this.prScript = null;
        }

        /// <summary>Инициализация созданного вручную VisualDocument
        /// </summary>
        /// <remarks>
        /// Работоспособность предполагается с использованием неуниверсального конструктора 
        /// для VisualDocument:
        ///     new VisualDocument(new ClassInfo(,,,));
        /// Используются классы:
        ///     MELVILIA.Document.MetaInfo.ClassInfo
        ///     MELVILIA.Document.MetaInfo.PropertyInfo
        ///     MELVILIA.Document.MetaInfo.PropertyAttribute
        /// </remarks>
        public virtual void InitNewDoc()
        {
            this.NewInit();
        }


        /// <summary>
        /// Создание нового экземпляра.
        /// </summary>
        /// <returns>Новый экземпляр документа.</returns>
        public virtual Document New()
        {
            // Copies this document by round-tripping its ToString output through GetObject, so
            // ToString must produce XML that XmlSerializer accepts for VisualDocument. NewInit
            // then gives the copy a new ID, a compiled script and starting rows.
            VisualDocument result = GetObject(this.ToString());
            result.NewInit();
            return result;
        }


        /// <summary>
        /// Свойство документа с полным именем.
        /// </summary>
        /// <param name="property_full_path">Полный путь до свойства(свойства в таблицах обозначаются TableName.FieldName)</param>
        /// <returns>Тип свойства.</returns>
        public PropertyInfo GetPropertyInfo(string property_full_path)
        {
            // Example: "Goods.Price" splits into two parts; the loop resolves "Goods" on the
            // class, and "Price" is then resolved on that property. A single name such as "Sum"
            // skips the loop and is resolved directly on the class.
            string[] props = property_full_path.Split('.');

            PropertyInfo info = null;
            int level = 0;
            while (level + 1 < props.Length)
            {
                info = info == null ? this.Class.GetPropertyByName(props[level]) : info.GetPropertyByName(props[level]);
                level++;
                // A missing intermediate part returns null at once instead of continuing with a
                // null property.
                if (info == null) return null;
            }

            if (info == null)
            {
                return this.Class.GetPropertyByName(props[level]);
            }
            return info.GetPropertyByName(props[level]);

        }


        #region AbstractDocument
        /// <summary>
        /// Данная реализация не совсем корректна, т.к. подразумевает нулевой индекс строки, равный индексу для строки определяющей
        /// параметры документа.
        /// </summary>
        public override int RowIndex
        {
            get
            {
                // The document itself counts as row 0, the same index as the first row of a table.
                return 0;
            }
        }

        public override MELVILIA.Document.Data.IDocumentTable DocumentTable
        {
            get
            {
                // The document row belongs to no table, so there is no owning table to return.
                return null;
            }
        }


        public override PropertyInfo[] Properties
        {
            get
            {
                // Delegates to the class, so Properties cannot be used until Class is set.
                return this.Class.Properties;
            }
        }

        public override Document Doc
        {
            get
            {
                return this;
            }
        }
        #endregion

        #region IDisposable
        public virtual void Dispose()
        {
        }
        #endregion

        
        #region Xml service
        // Переносит свойства в документ Xml
        protected void PropsToXml(PropertyInfo[] infoArray, XmlWriter writer)
        {
            foreach (PropertyInfo info in infoArray)
            {
                // Tables are skipped here; GetXmlData writes each table's columns in its own
                // partshema element.
                if (info.Type == TypeProperty.typeTable)
                {
                    continue;
                }

                writer.WriteStartElement("field");
                writer.WriteAttributeString("name", info.Name);
                // The type attribute is the name of the type that
                // ConvertorPropertyValue.MapTypeProperty maps the property type to.
                writer.WriteAttributeString("type", ConvertorPropertyValue.MapTypeProperty(info.Type).Name);
                writer.WriteAttributeString("caption", info.Description);
                writer.WriteAttributeString("maxlength", info.MaxLength.ToString());
                writer.WriteAttributeString("spr", info.Dictionary);
                writer.WriteAttributeString("sprname", info.DicFieldName);
                writer.WriteEndElement();
            }
        }

        

        /// <summary>
        /// Сериализация документа для Xml.
        /// </summary>
        public virtual string GetXmlData()
        {
            // Written as indented UTF-8; the bytes are decoded back with the same encoding at the
            // end.
            XmlWriterSettings ser = new XmlWriterSettings();
            ser.Encoding = Encoding.UTF8;
            ser.Indent = true;

            using (MemoryStream mem = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(mem, ser))
                {
                    writer.WriteStartDocument();
                    // The layout is shema, containing an empty template element, a mainshema
                    // element with the main fields, then one partshema per table property in class
                    // order.
                    writer.WriteStartElement("shema");
                    writer.WriteStartElement("template");
                    writer.WriteEndElement();

                    writer.WriteStartElement("mainshema");

                    PropsToXml(Class.Properties, writer);
                    writer.WriteEndElement();

                    for (int i = 0; i < Class.Properties.Length; i++)
                    {
                        PropertyInfo info = Class.Properties[i];

                        if (info.Type == TypeProperty.typeTable)
                        {
                            writer.WriteStartElement("partshema");
                            writer.WriteAttributeString("part", info.Name);
                            writer.WriteAttributeString("caption", info.Description);
                            PropsToXml(info.PropertyTable, writer);
                            writer.WriteEndElement();
                        }
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }
                // The writer was flushed and disposed inside its using block before the buffer is
                // read, so the whole document is in the stream.
                return Encoding.UTF8.GetString(mem.ToArray());
            }
        }

        #endregion

        #region INTF_ChangedDocument members      
        /// <summary>
        /// Разрешение записи изменений в документе
        /// </summary>
        public void StartTraceChanges()
        {
            // Each call starts an empty dictionary, so changes recorded before a second call are
            // dropped.
            this.prChanges = new Dictionary<long, ChangeField>();
        }
        #endregion

        #region IDocumentChangeable
        private void Document_OnDocumentChangedValue(object sender, MELVILIA.Document.Data.DocumentRowChangedValueArgs args)
        {
            if (this.prChanges == null)
            {
                return;
            }
            // Field may carry the table as "Table.Field". For example, "Goods.Price" at row 2
            // becomes table Goods, field Price, row 2, while "Sum" with an empty table name
            // becomes table MAIN, field Sum.
            string[] propertyToken = args.Field.Split('.');

            ChangeField field = new ChangeField();
            if (propertyToken.Length == 0)
            {
                return;
            }
            if (propertyToken.Length == 1)
            {
                // "MAIN" marks fields of the main row; GetChanges uses that name to read the value
                // from the document itself.
                field.Table = string.IsNullOrEmpty(args.TableName) ? "MAIN" : args.TableName;
                field.Field = propertyToken[0];
            }
            else
            {
                field.Table = propertyToken[0];
                // Parts after the second are ignored.
                field.Field = propertyToken[1];
            }

            {
                field.Row = args.Row;

                long HashVal = field.HashCode;
                // Only the first change per hash is kept, so repeated edits of the same cell
                // produce one entry; a different cell with the same hash value is not added
                // either.
                if (!this.prChanges.ContainsKey(HashVal))
                {
                    this.prChanges.Add(HashVal, field);
                }
            }

        }

        /// <summary>
        /// Список полей с изменениями в документе
        /// Функция вызывается после проверки счетчиков изменения
        /// </summary>
        public string GetChanges()
        {
            // With tracing off or an empty log, the result is an empty string rather than an XML
            // document.
            if (this.prChanges == null)
            {
                return "";
            }
            if (this.prChanges.Keys.Count == 0)
            {
                return "";
            }
            StringBuilder builder = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(builder);

            // Пишем заголовок документа
            writer.WriteStartDocument();

            // Пишем корневой элемент изменений
            writer.WriteStartElement("data");


            // Values are read when the report is built, so each entry shows the current value of
            // its cell, not the value at the moment of the change.
            foreach (long key in this.prChanges.Keys)
            {
                ChangeField item = this.prChanges[key];
                string value = "";
                if (item.Table == "MAIN")
                {
                    // The recorded field must exist in the class, since its PropertyInfo is used
                    // without a null check.
                    PropertyInfo info = this.Class.GetPropertyByName(item.Field);
                    value = this.GetStringValue(info.Name);
                    if (info.Type == TypeProperty.typeDate)
                    {
                        // Dates are written as dd.MM.yyyy, and a missing date as an empty string.
                        value = this.GetDateValue(info) == null ? "" : this.GetDateValue(info).Value.ToString("dd.MM.yyyy");
                    }
                }
                else
                {
                    // Table fields are resolved through the table property and read from the
                    // recorded row index, which must still exist in the table.
                    PropertyInfo propTableRow = this.Class.GetPropertyByName(item.Table).GetPropertyByName(item.Field);
                    Data.IDocumentTable rowTable = this.GetTable(item.Table);
                    value = rowTable.GetRow(item.Row).GetStringValue(propTableRow);
                    if (propTableRow.Type == TypeProperty.typeDate)
                    {
                        value = rowTable.GetRow(item.Row).GetDateValue(propTableRow) == null ? "" : rowTable.GetRow(item.Row).GetDateValue(propTableRow).Value.ToString("dd.MM.yyyy");
                    }
                }

                writer.WriteStartElement("field");
                writer.WriteAttributeString("name", item.Field);
                writer.WriteAttributeString("table", item.Table);
                writer.WriteAttributeString("row", item.Row.ToString());
                writer.WriteAttributeString("value", value);
                writer.WriteEndElement();
            }

            // Закрываем корневой элемент с изменениями
            writer.WriteEndElement();

            // Закрытие записи
            writer.WriteEndDocument();

            writer.Flush();

            // An XmlWriter over a StringBuilder writes a declaration naming UTF-16 encoding.
            return builder.ToString();
        }

        public void StopTraceChanges()
        {
            // Clearing before dropping the reference also empties any dictionary a caller obtained
            // from ChangedFields.
            if (this.prChanges != null)
            {
                this.prChanges.Clear();
                this.prChanges = null;
            }
        }

        #region ChangeField
        /// <summary>
        /// Структура для хранения измененных полей
        /// </summary>
        public struct ChangeField
        {
            public string Table;
            public string Field;
            public int Row;

            public long HashCode
            {
                get
                {
                    // The CRC32 values of the table name, the field name and the four bytes of the
                    // row index are converted to int and added with wrap-around. The sum is then
                    // reinterpreted as uint, so the key lies between 0 and 4294967295.
                    int result = 0;
                    Common.Crc32 crc32 = new Common.Crc32();
                    result += (int)crc32.ComputeChecksum(Encoding.Default.GetBytes(this.Table));
                    result += (int)crc32.ComputeChecksum(Encoding.Default.GetBytes(this.Field));
                    result += (int)crc32.ComputeChecksum(BitConverter.GetBytes(this.Row));
                    return (uint)result;
                }
            }
        }
        #endregion
        #endregion
        #region Проверка документа
        /// <summary>
        /// Запуск проверки документа
        /// </summary>
        public void Check()
        {
            // Results of an earlier check are cleared first, so without a script all three lists
            // end up null.
            _ErrorFormatted = null;
            _WarningFormatted = null;
            _InfoFormatted = null;
            if (prScript != null)
            {
                prScript.Check();

                // The document takes the script's own list objects after the script's Check has
                // run.
                _ErrorFormatted = prScript.ErrorFormatted;
                _WarningFormatted = prScript.WarningFormatted;
                _InfoFormatted = prScript.InfoFormatted;
            }
        }
        /// <summary>
        /// Загрузить сообщения проверки документа из script-движка в экземпляр документа
        /// ! Вызывается при сохранении.
        /// </summary>

        public void LoadScriptMsg()
        {
            //загрузка данных выполняется правильно, за счёт того что в скриптах нет возможности доставать сообщения проверки из экземпляра doc
            //если добавить такую возможность, то данный код необходимо переделать
            if (this.prScript == null)
            {
                return;
            }
            // Only non-empty lists replace the current ones, so messages restored from serialized
            // data survive when the script holds none.
            if (this.prScript.ErrorFormatted != null)
            {
                if (this.prScript.ErrorFormatted.Count > 0)
                {
                    _ErrorFormatted = this.prScript.ErrorFormatted;
                }
            }
            if (this.prScript.WarningFormatted != null)
            {
                if (this.prScript.WarningFormatted.Count > 0)
                {
                    _WarningFormatted = this.prScript.WarningFormatted;
                }
            }
            if (this.prScript.InfoFormatted != null)
            {
                if (this.prScript.InfoFormatted.Count > 0)
                {
                    _InfoFormatted = this.prScript.InfoFormatted;
                }
            }
        }
        #endregion
        #region Глобальные переменные документа
        /// <summary>
        /// Глобальные переменные документа
        /// </summary>
        virtual public System.Collections.Hashtable GlobalVar
        {
            get
            {
                // Without a script there are no global variables; the setter likewise ignores the
                // value when there is no script or the value is null.
                return this.prScript == null ? null : this.prScript.GlobalVarList;                
            }
            set
            {
                if (value != null && this.prScript != null)
                {
                    this.prScript.GlobalVarList = value;
                }
            }
        }
        #endregion

        #region ISerialized
        /// <summary>
        /// создает экземпляр класса MELVILIA.Document.Document из параметров сериализации info, context
        /// info - используя методы GetX информация вытаскивается
        /// context - задает суффикс имен, используемый при чтении данного объекта и всех его составляющих
        /// </summary>
        public Document(SerializationInfo info, StreamingContext context)
        {
            // The context object, if any, becomes a key suffix, so a document stored inside
            // another object uses keys that do not clash with it; a null context gives keys
            // without a suffix.
            string sfx = context.Context == null ? string.Empty : context.Context.ToString();
            prName = info.GetString("dcname" + sfx); // для комплектности документа
            prID = new Guid(info.GetString("dcid" + sfx)); // для комплектности документа
            // The version is read before ReadXmlCompProperty because that method checks it to
            // decide which optional entries exist.
            prVersion = info.GetInt64("dcversion" + sfx);
            prCreateDate = info.GetDateTime("dccreate-date" + sfx);
            prUpdateDate = info.GetDateTime("dcupdate-date" + sfx);
            prDescription = info.GetString("dcdescription" + sfx);

            // ClassInfo and all remaining data are read in ReadXmlCompProperty, which derived
            // classes can override.
            this.ReadXmlCompProperty(info, context);
        }

        protected virtual void ReadXmlCompProperty(SerializationInfo info, StreamingContext context)
        {
            string sfx = context.Context == null ? string.Empty : context.Context.ToString();
            // ClassInfo reads its own entries from the same info and context, matching
            // prClass.GetObjectData in GetObjectData.
            prClass = new ClassInfo(info, context);

            // Attributes are stored as a count plus name and value pairs keyed by suffix, "at" and
            // index; with an empty suffix, index 0 gives "dcatnameat0" and "dcatvalueat0".
            int attrCount = info.GetInt32("dcatcount" + sfx);
            for (int i = 0; i < attrCount; i++)
            {
                string pfx1 = sfx + "at" + i.ToString();
                string name = info.GetString("dcatname" + pfx1);
                string value = info.GetString("dcatvalue" + pfx1);
                prAttributes[name] = value;
            }

            // Each property slot has a type entry of "table", "field" or "null"; "null" slots are
            // passed over without setting anything.
            int propCount = info.GetInt32("dcprcount" + sfx);
            for (int i = 0; i < propCount; i++)
            {
                string pfx1 = sfx + "pr" + i.ToString();
                string pfxType = "dcprtype" + pfx1;
                string typeProp = info.GetString(pfxType);
                if (typeProp == "table")
                {
                    string name = info.GetString("dcprname" + pfx1);

                    // The table reads its entries under a context whose suffix is this slot's
                    // prefix, the same one GetObjectData passes, so table keys do not collide with
                    // the document's.
                    StreamingContext newContext = new StreamingContext(context.State, pfx1);
                    Data.DocumentTable table = 
                        new Data.DocumentTable(
                            info, 
                            newContext, 
                            this, 
                            this.Class.GetPropertyByName(name)
                            );

                    // The restored table becomes the value of its property; plain field values are
                    // parsed with the invariant culture.
                    SetValue(table.prPropertyInfo, table, CultureInfo.InvariantCulture);
                    continue;
                }

                if (typeProp == "field")
                {
                    string name = info.GetString("dcprname" + pfx1);
                    string val = info.GetString("dcprvalue" + pfx1);
                    SetValue(name, val, CultureInfo.InvariantCulture);
                }
            }

            int formatBufferSize = 0;
            // Format buffers exist only in data of version 17 and later, and merge buffers only
            // from version 21; for older data the sizes stay 0 and both blocks are skipped.
            if (this.prVersion > 16)
            {
                formatBufferSize = info.GetInt32("fmt_size" + sfx);
            }
            if (formatBufferSize > 0)
            {
                byte[] formatBuffer = info.GetValue("fmt_data" + sfx,
                        typeof(byte[])) as byte[];
                SetFormatsSerializationBuffer(formatBuffer);
            }

            int mergeBufferSize = 0;
            if (this.prVersion > 20)
            {
                mergeBufferSize = info.GetInt32("mrg_size" + sfx);
            }
            if (mergeBufferSize > 0)
            {
                byte[] mergeBuffer = info.GetValue("mrg_data" + sfx,
                        typeof(byte[])) as byte[];
                SetMergesSerializationBuffer(mergeBuffer);
            }



            // Check items, errors, warnings and info use keys without the suffix, as GetObjectData
            // writes them.
            int checkItemsCount = info.GetInt32("chkcount");
            for (int i = 0; i < checkItemsCount; i++)
            {
                // A list is created only when at least one item is present, so a zero count leaves
                // it null.
                if (_GblCheckItem == null)
                {
                    _GblCheckItem = new List<Report.Info.CheckScriptItem>();
                }
                _GblCheckItem.Add(
                    (Report.Info.CheckScriptItem)info.GetValue("chkitem_" + i.ToString(),
                        typeof(Report.Info.CheckScriptItem)));
            }



            int errorCount = info.GetInt32("errorcount");
            for (int i = 0; i < errorCount; i++)
            {
                if (_ErrorFormatted == null)
                {
                    _ErrorFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
                }
                _ErrorFormatted.Add(
                    (MELVILIA.Report.Document.ErorrInfo)info.GetValue("erroritem_" + i.ToString(),
                        typeof(MELVILIA.Report.Document.ErorrInfo)));
            }

            int warnCount = info.GetInt32("warncount");
            for (int i = 0; i < warnCount; i++)
            {
                if (_WarningFormatted == null)
                {
                    _WarningFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
                }
                _WarningFormatted.Add(
                    (MELVILIA.Report.Document.ErorrInfo)info.GetValue("warnitem_" + i.ToString(),
                        typeof(MELVILIA.Report.Document.ErorrInfo)));
            }

            int infotCount = info.GetInt32("infocount");
            for (int i = 0; i < infotCount; i++)
            {
                if (_InfoFormatted == null)
                {
                    _InfoFormatted = new List<MELVILIA.Report.Document.ErorrInfo>();
                }
                _InfoFormatted.Add(
                    (MELVILIA.Report.Document.ErorrInfo)info.GetValue("infoitem_" + i.ToString(),
                        typeof(MELVILIA.Report.Document.ErorrInfo)));
            }
            // isScriptAllow exists from version 9 and EDITransform from version 16; older data
            // keeps false and null.
            if (this.prVersion > 8)
            {
                _isScriptAllow = info.GetBoolean("isScriptAllow");
            }
            if (this.prVersion > 15)
            {
                _EDITransform = info.GetValue("EDITransform", typeof(EDI.EDITransformDesc)) as EDI.EDITransformDesc;
            }
        }

        /// <summary>
        /// сохраняет экземпляр класса MELVILIA.Document.Document в параметрах сериализации info и context
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string sfx = context.Context == null ? string.Empty : context.Context.ToString();
            info.AddValue("dcname" + sfx, this.Name); // для комплектности документа
            info.AddValue("dcid" + sfx, this.ID.ToString()); // для комплектности документа
            // The constant 21 is written instead of prVersion, so a document read from older data
            // is saved in the current layout.
            info.AddValue("dcversion" + sfx, 21L);
            info.AddValue("dccreate-date" + sfx, this.CreateDate);
            info.AddValue("dcupdate-date" + sfx, this.UpdateDate);
            info.AddValue("dcdescription" + sfx, this.Description);

            // The class writes its own entries into the same info before the document's attributes
            // and properties.
            prClass.GetObjectData(info, context);

            info.AddValue("dcatcount" + sfx, prAttributes.Count);
            int index = 0;
            // The index follows the key enumeration order, and the reader uses the same index
            // numbers, so names and values stay paired.
            foreach (string key in prAttributes.Keys)
            {
                string pfx1 = sfx + "at" + index.ToString();
                info.AddValue("dcatname" + pfx1, key);
                info.AddValue("dcatvalue" + pfx1, prAttributes[key]);
                index++;
            }

            // With _NotSerializeData set, zero counts and zero buffer sizes are written, so the
            // reader skips field values, formats and merges; the class, attributes, messages and
            // flags are still written.
            if (!this._NotSerializeData)
            {
                info.AddValue("dcprcount" + sfx, Properties.Length);
            }
            else
            {
                info.AddValue("dcprcount" + sfx, 0);
                info.AddValue("fmt_size" + sfx, 0);
                info.AddValue("mrg_size" + sfx, 0);

            }
            index = 0;
            if (!this._NotSerializeData)
            {
                foreach (PropertyInfo info1 in Properties)
                {
                    string pfx1 = sfx + "pr" + index.ToString();
                    string pfxType = "dcprtype" + pfx1;

                    // Every property gets an index slot even when its value is empty, so the
                    // written count equals Properties.Length and slot numbers stay aligned with
                    // the reader.
                    if (info1.Type == TypeProperty.typeTable)
                    {
                        // A table value that is null or does not implement ISerializable is
                        // written as a "null" slot.
                        ISerializable table = GetValue(info1) as ISerializable;
                        if (table != null)
                        {
                            info.AddValue(pfxType, "table");
                            info.AddValue("dcprname" + pfx1, info1.Name);

                            StreamingContext newContext1 =
                                new StreamingContext(context.State, pfx1);
                            table.GetObjectData(info, newContext1);
                        }
                        else
                        {
                            info.AddValue(pfxType, "null");
                        }
                    }
                    else
                    {
                        // Null or empty field values become "null" slots and are not restored on
                        // reading.
                        string fieldValue = GetStringValueStore(info1);
                        if (!String.IsNullOrEmpty(fieldValue))
                        {
                            info.AddValue(pfxType, "field");
                            info.AddValue("dcprname" + pfx1, info1.Name);
                            info.AddValue("dcprvalue" + pfx1, fieldValue);
                        }
                        else
                        {
                            info.AddValue(pfxType, "null");
                        }
                    }
                    index++;
                }

                // A null or empty buffer is written as size 0 with no data entry, matching the
                // reader, which reads data only for a positive size.
                byte[] formatBuffer = GetFormatsSerializationBuffer();
                if(formatBuffer == null || formatBuffer.Length==0)
                {
                    info.AddValue("fmt_size" + sfx, 0);
                }
                else
                {
                    info.AddValue("fmt_size" + sfx, formatBuffer.Length);
                    info.AddValue("fmt_data" + sfx, formatBuffer);
                }

                byte[] mergeBuffer = GetMergesSerializationBuffer();
                if(mergeBuffer == null || mergeBuffer.Length==0)
                {
                    info.AddValue("mrg_size" + sfx, 0);
                }
                else
                {
                    info.AddValue("mrg_size" + sfx, mergeBuffer.Length);
                    info.AddValue("mrg_data" + sfx, mergeBuffer);
                }
            }

            int checkItemsCount = 0;
            if (_GblCheckItem != null && _GblCheckItem.Count != 0)
            {
                checkItemsCount = _GblCheckItem.Count;
            }
            // The count comes first, then items "chkitem_0" onward; errors, warnings and info
            // follow the same pattern.
            info.AddValue("chkcount", checkItemsCount);
            for (int i = 0; i < checkItemsCount; i++)
            {
                info.AddValue("chkitem_" + i.ToString(),
                    _GblCheckItem[i]);
            }

            // Script messages are pulled into the document before writing, so the script's latest
            // non-empty results are saved.
            LoadScriptMsg();

            int errorCount = 0;
            if (this._ErrorFormatted != null && this._ErrorFormatted.Count != 0)
            {
                errorCount = this._ErrorFormatted.Count;
            }
            info.AddValue("errorcount", errorCount);
            for (int i = 0; i < errorCount; i++)
            {
                info.AddValue("erroritem_" + i.ToString(),
                    this._ErrorFormatted[i]);
            }

            int warnCount = 0;
            if (this._WarningFormatted != null && this._WarningFormatted.Count != 0)
            {
                warnCount = this._WarningFormatted.Count;
            }
            info.AddValue("warncount", warnCount);
            for (int i = 0; i < warnCount; i++)
            {
                info.AddValue("warnitem_" + i.ToString(),
                    this._WarningFormatted[i]);
            }

            int infoCount = 0;
            if (this._InfoFormatted != null && this._InfoFormatted.Count != 0)
            {
                infoCount = this._InfoFormatted.Count;
            }
            info.AddValue("infocount", infoCount);
            for (int i = 0; i < infoCount; i++)
            {
                info.AddValue("infoitem_" + i.ToString(),
                    this._InfoFormatted[i]);
            }
            // False is stored when there is no script, for example after ClearScript.
            info.AddValue("isScriptAllow", (this.Script != null) && this.Script.isScriptAllow);
            // A null transform is written as null and read back as null.
            info.AddValue("EDITransform", _EDITransform);
        }
        #endregion ISerialized

        public override byte[] GetSerializationBuffer()
        {
            // The document row supplies no raw buffer; its values are written through
            // GetObjectData.
            return null;
        }

        /// <summary>
        /// The incoming buffer is ignored.
        /// </summary>
        public override void SetSerializationBuffer(byte[] rowData)
        {
        }
    }

}
