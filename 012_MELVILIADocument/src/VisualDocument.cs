/*
 * Turns a document into a data source for reports. VisualDocument adds three things to Document: a
 * report schema, a cache of tables by name, and the IDocumentReport members. Lookups treat the
 * name "MAIN" as the document's own properties and any other name as a table property. Several
 * MAIN lookups fall back to the first table column with the requested name. Edits go through
 * SetTableField and the row add, remove and copy methods. These parse dictionary XML, ask the VB
 * script to recalculate only the touched row, and renumber auto-increment columns while script
 * reactions are switched off. The report schema is written into the same SerializationInfo as the
 * document and read back after it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Xml;
using System.Drawing;

using MELVILIA.Common;
using MELVILIA.Document;
using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.Report.Info;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.Script;
using MELVILIA.Document.Script.VB;
using System.Windows.Forms;

namespace MELVILIA.Document
{
    /// <summary>
    /// Serializable so that ToBinaryString and FromBinaryStrig can round-trip the whole document
    /// together with its report schema through BinaryFormatter.
    /// </summary>
    [Serializable]
    public class VisualDocument: Document, IDocumentReport
    {
        /// <summary>
        /// Backing store for the PageDataChanged property. It is a plain delegate property, not an
        /// event, so assigning it replaces any handler already set.
        /// </summary>
        private PageDataChangedEventHandler pageDataChanged;
        /// <summary>
        /// Cache of tables by field name, filled lazily by GetTable. It also keeps null results, so
        /// a missing table is looked up in the base class only once until Clear or ClearEditable
        /// empties the cache.
        /// </summary>
        protected Dictionary<string, IDocumentTable> _TableList;

        /// <summary>
        /// Raised by OnForeFieldPaint so subscribers can change the text colour of one cell. The
        /// last handler's colour wins.
        /// </summary>
        public event EventDocumentReportFieldPaint ForeFieldPaint;
        /// <summary>
        /// Raised by OnBackFieldPaint so subscribers can change the background colour of one cell.
        /// </summary>
        public event EventDocumentReportFieldPaint BackFieldPaint;

        /// <summary>
        /// Initialised here so that documents built by the ordinary constructors always start with
        /// an empty schema. Deserialization and SetParam("report") replace it.
        /// </summary>
        protected ReportShema prReport = new ReportShema();

        /// <summary>
        /// Same as VisualDocument(false); the flag is passed straight on to the base constructor.
        /// </summary>
        public VisualDocument()
            : this(false)
        {
        }

        public VisualDocument(bool is_new): base(is_new)
        {
        }

        /// <summary>
        /// Deserialization constructor. The base reads the document first, and Version is only
        /// meaningful after that, so the schema can be read only afterwards.
        /// </summary>
        public VisualDocument(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Streams with Version 3 or lower carry no report schema, so they get an empty one
            // instead of a read that would look for missing entries.
            if (Version <= 3)
            {
                prReport = new ReportShema();
            }
            else
            {
                // The context is rebuilt with the document Version as its additional object, so
                // ReportShema can pick its own layout per version. All state flags are set.
                context = new StreamingContext(StreamingContextStates.All, Version);
                prReport = new ReportShema(info, context);
            }
            // Runs only after both the document and the schema exist, so that initialisation and
            // script compilation see the restored report.
            InitAfterCreate();
            Compile();
        }

        /// <summary>
        /// Unlike the events, this is a settable delegate. Setting null removes the handler.
        /// </summary>
        public PageDataChangedEventHandler PageDataChanged
        {
            get { return pageDataChanged; }
            set { pageDataChanged = value; }
        }

        public virtual ReportShema Report
        {
            get { return prReport; }
        }
        /// <summary>
        /// Handles the "report" parameter here and passes every other name to the base class.
        /// </summary>
        protected override void SetParam(string name, object value)
        {
            if (name == "report")
            {
                // The old schema is disposed before it is replaced. If the value is null or not a
                // ReportShema, the document gets a fresh empty schema, so Report never returns
                // null.
                prReport.Dispose();
                prReport = (value as ReportShema) ?? new ReportShema();
            }
            else
            {
                base.SetParam(name, value);
            }
        }
        public override Document New()
        {
            VisualDocument doc = (VisualDocument)GetObject(ToString());
            doc.NewInit();
            return doc;
        }
        public override void Dispose()
        {
            // The base document is disposed first, then the report schema it owns.
            base.Dispose();
            prReport.Dispose();
        }
        /// <summary>
        /// Reverses ToBinaryString. It decodes the Base64 text into a memory stream and
        /// deserializes it with a binder built from the assemblies of VisualDocument and
        /// ReportShema. The result is null if the root object is not a VisualDocument.
        /// </summary>
        public static VisualDocument FromBinaryStrig(string data)
        {
            BinaryFormatter bFormatter = new BinaryFormatter();
            // Both assemblies are passed to KnownTypesBinder, which the formatter consults when
            // resolving type names in the stream.
            bFormatter.Binder = new KnownTypesBinder(typeof(VisualDocument).Assembly, typeof(ReportShema).Assembly);
            byte[] b = Convert.FromBase64String(data);
            MemoryStream memStream = new MemoryStream(b);
            return (bFormatter.Deserialize(memStream) as VisualDocument);
        }

        /// <summary>
        /// Serializes this object, so GetObjectData stores the base document and the report schema,
        /// and returns the bytes as Base64 text for FromBinaryStrig.
        /// </summary>
        public virtual string ToBinaryString()
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(memStream, this);
            byte[] b = memStream.ToArray();
            return Convert.ToBase64String(b);
        }

        public static VisualDocument GetObject(string xml)
        {
            throw new Exception("Not implemented");
        }

        public override string ToString()
        {
            throw new Exception("Not implemented");
        }

        #region IDocumentReport

        /// <summary>
        /// Возможность изменения данных документа
        /// </summary>
        public event EventDocumentReportField FieldChange;

        /// <summary>
        /// Информация для отображения значения в ячейке
        /// </summary>
        public FieldInfo GetFieldInfo(string name, bool isSummary)
        { 
            // Reads at row-independent level: "MAIN" plus the summary flag decide between a
            // document property and a table column, as described in GetTableFieldInfo.
            return GetTableFieldInfo("MAIN", name, isSummary);
        }

        /// <summary>
        /// Получить информацию о свойстве
        /// </summary>
        /// <param name="name">
        /// Имя свойства для которого нужно получить информацию
        /// </param>
        /// <returns>
        /// Информацию о свойстве
        /// </returns>
        public FieldInfo GetTableFieldInfo(string table, string name, bool isSummary)
        {
            // Lookup order for MAIN: if isSummary, table columns are searched first; otherwise the
            // top-level property. Either way, if nothing is found, the first table property that
            // has a column with that name is used. Any other table name is resolved through the
            // class metadata, not through GetTable.
            PropertyInfo prop = null;
            // The name "MAIN" is compared case-sensitively here and in every other lookup of this
            // class.
            if (table == "MAIN")
            {
                if (isSummary)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null) break;
                        }
                    }
                }
                else
                {
                    prop = this.Class.GetPropertyByName(name);
                }

                // This fallback runs after a failed top-level search. It also reruns the same
                // table scan when a summary search has already failed, which finds nothing new.
                if (prop == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null) break;
                        }
                    }
                }
            }
            else
            {
                PropertyInfo prTab = this.Class.GetPropertyByName(table);
                // An unknown table name returns null instead of throwing, so callers can treat
                // null as "no such cell".
                if (prTab == null) return null;
                prop = prTab.GetPropertyByName(name);
            }

            // The static overload below turns the metadata into display info, and returns null
            // when prop is null.
            return GetFieldInfo(prop);
        }

        /// <summary>
        /// Формирует информацию для отображения по описанию свойства
        /// </summary>
        private static FieldInfo GetFieldInfo(PropertyInfo propertyInfo)
        {
            // A null property gives null, so every public lookup that fails passes null to its
            // caller.
            if (propertyInfo == null) return null;

            FieldInfo fi = null;
            // The result type follows the property type: extended PropertyXInfo metadata produces
            // FieldXInfo, everything else produces the plain FieldInfo.
            if (propertyInfo is PropertyXInfo)
                fi = new FieldXInfo();
            else
                fi = new FieldInfo();

            fi.FieldLabel = propertyInfo.Description;
            fi.Note = propertyInfo.Note;
            fi.FieldName = propertyInfo.Name;
            fi.IsEditable = propertyInfo.IsEditable;
            fi.MaxLength = propertyInfo.MaxLength;

            // Maps the metadata type to the type string the report control uses. Date and DateTime
            // both become "DATE", and any unlisted type, text included, becomes "STRING".
            switch (propertyInfo.Type)
            {
                case TypeProperty.typeDate:
                case TypeProperty.typeDateTime:
                    fi.FieldType = "DATE";
                    break;
                case TypeProperty.typeFloat:
                    fi.FieldType = "FLOAT";
                    break;
                case TypeProperty.typeLong:
                    fi.FieldType = "LONG";
                    break;
                case TypeProperty.typeVBDictionary:
                    fi.FieldType = "vbdictionary";
                    fi.Dictionary = propertyInfo.Dictionary;
                    // The dictionary value type is narrowed to three strings: FLOAT, LONG, or
                    // STRING for everything else, including dates.
                    if (propertyInfo.DicType == TypeProperty.typeFloat)
                        fi.DicType = "FLOAT";
                    else if (propertyInfo.DicType == TypeProperty.typeLong)
                        fi.DicType = "LONG";
                    else
                        fi.DicType = "STRING";
                    break;
                case TypeProperty.typeDecimalAsText:
                    fi.FieldType = "DECIMAL_AS_TEXT";
                    break;
                default:
                    fi.FieldType = "STRING";
                    break;
            }

            // The remaining display and validation settings are copied one to one. NullFormatVal
            // is exposed to the control as EmptyValue.
            fi.CheckType = propertyInfo.CheckType;
            fi.CheckVal = propertyInfo.CheckVal;
            fi.CustomDateFormat = propertyInfo.CustomDateFormat;
            fi.DicFieldName = propertyInfo.DicFieldName;
            fi.DicFilter = propertyInfo.DicFilter;
            fi.Digits = propertyInfo.Digits;
            fi.EmptyValue = propertyInfo.NullFormatVal;
            fi.GroupIdx = propertyInfo.GroupIdx;
            fi.MultiplyValue = propertyInfo.MultiplyValue;
            fi.Required = propertyInfo.Required;
            fi.Skip = propertyInfo.Skip;
            fi.IsCheckBoxType = propertyInfo.IsCheckBoxType;
            fi.IsAutoIncType = propertyInfo.IsAutoIncType;
            fi.NeedCheckSprVal = propertyInfo.NeedCheckSprVal;
            fi.IsMemo = propertyInfo.IsMemo;
            fi.EnableNegative = propertyInfo.EnableNegative;
            fi.AutoIncFrmt = propertyInfo.AutoIncFrmt;
            fi.AutoIncStart = propertyInfo.AutoIncStart;
            fi.GrpFieldName = propertyInfo.GrpFieldName;
            fi.IsGrpDetails = propertyInfo.IsGrpDetails;
            fi.SplitReverse = propertyInfo.SplitReverse;
            fi.ChkPrint = propertyInfo.ChkPrint;
            fi.ZeroNotNull = propertyInfo.ZeroNotNull;
            fi.HightPrecisionDigitVal = propertyInfo.HightPrecisionDigitVal;
            fi.DateMinYear = propertyInfo.DateMinYear;
            fi.DateMaxYear = propertyInfo.DateMaxYear;
            fi.RegExp = propertyInfo.RegExp;
            fi.RegExpMsg = propertyInfo.RegExpMsg;
            fi.IsDicMultiSelect = propertyInfo.IsDicMultiSelect;
            fi.Calendar = propertyInfo.Calendar;
            return fi;
        }

        /// <summary>
        /// Информация о поле документа из группы справочника по имени поля справочника
        /// </summary>
        public FieldInfo GetFieldInfoInGroup(int groupIdx, string dicFieldName)
        {
            // Searches the document's own fields only, that is, non-table properties of MAIN.
            return GetTableFieldInfoInGroup("MAIN", groupIdx, dicFieldName);
        }

        /// <summary>
        /// Информация о поле таблицы из группы справочника по имени поля справочника
        /// </summary>
        public FieldInfo GetTableFieldInfoInGroup(string table, int groupIdx, string dicFieldName)
        {
            // Finds the first field whose GroupIdx equals groupIdx and whose DicFieldName matches
            // dicFieldName ignoring case. Fields without a DicFieldName are skipped. For example,
            // groupIdx 2 and "inn" match a field with GroupIdx 2 and DicFieldName "INN".
            PropertyInfo prop = null;
            if (table == "MAIN")
            {
                foreach (PropertyInfo pr in this.Class.Properties)
                {
                    // Table properties are excluded at MAIN level, so only scalar document fields
                    // can match.
                    if (pr.Type != TypeProperty.typeTable && pr.GroupIdx.HasValue &&
                        pr.GroupIdx.Value == groupIdx && !string.IsNullOrEmpty(pr.DicFieldName) &&
                        pr.DicFieldName.ToUpper() == dicFieldName.ToUpper())
                    {
                        prop = pr;
                        break;
                    }
                }
            }
            else
            {
                // For a named table the candidate columns come from PropertyTable of the table
                // property in the class metadata.
                PropertyInfo prTab = this.Class.GetPropertyByName(table);
                if (prTab == null) return null;
                foreach (PropertyInfo pr in prTab.PropertyTable)
                {
                    if (pr.GroupIdx.HasValue && pr.GroupIdx.Value == groupIdx &&
                        !string.IsNullOrEmpty(pr.DicFieldName) &&
                        pr.DicFieldName.ToUpper() == dicFieldName.ToUpper())
                    {
                        prop = pr;
                        break;
                    }
                }
            }

            return GetFieldInfo(prop);
        }

        /// <summary>
        /// Событие изменения текущего значения в таблице
        /// </summary>
        public event EventDocumentReportTable TableChange;


        /// <summary>
        /// Количество строк в таблице
        /// </summary>
        public int GetTableRowCount(string table)
        {
            // The document itself has no rows, so MAIN reports 0. An unknown table also reports 0.
            if (table == "MAIN") return 0;
            IDocumentTable dt = this.GetTable(table);
            if (dt != null) return dt.GetRowCount();
            return 0;
        }

        /// <summary>
        /// Отформатированное значение свойства объекта
        /// </summary>
        /// <returns>
        /// Возвращает отформатированное значение свойства объекта
        /// </returns>
        public string GetField(string name, bool isSummary)
        {
            // Always reads row 0. If the name resolves to a table column, the result is the value
            // in that table's first row.
            return GetTableField("MAIN", 0, name, isSummary);
        }

        public string GetTableField(string table, int row, string name, bool isSummary)
        {
            // The table name selects the source: MAIN reads document properties (or table sums and
            // columns as fallbacks), any other name reads the given row of that table.
            if (table == "MAIN")
            {
                //Если ищем сумму таблиц
                if (isSummary)
                {
                    // Summary mode returns the sum of the first table column with this name over
                    // all rows, formatted with double.ToString. For example, values 1.5, null and
                    // 2 give "3.5"; a table with no rows gives the range 0..-1, which
                    // GetValueByOperation rejects, so the result is "0".
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            PropertyInfo prop = pr.GetPropertyByName(name);
                            if (prop != null)
                            {
                                IDocumentTable dt = this.GetTable(pr.Name);
                                return this.GetSumValue(dt.Name, name, 0, dt.GetRowCount() - 1).ToString();
                            }
                        }
                    }
                }

                //Не надо выгружать null в строку, так не проходит авторизация по полю "TABLECODE", которое может быть null
                var resProp = GetPropertyInfoByName(name);
                // If the name is not a document property, the first table with a matching column
                // is found and table is rewritten to that table's name, so the code after this
                // block reads the requested row of that table.
                if (resProp == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            resProp = pr.GetPropertyByName(name);
                            if (resProp != null)
                            {
                                table = pr.Name;
                                break;
                            }
                        }
                    }
                }
                else return GetStringValue(resProp) ?? "";
            }

            // Goes through the cache. A missing table or missing row gives null, while an existing
            // row with an empty value gives "".
            IDocumentTable t = this.GetTable(table);
            if (t == null)
            {
                return null;
            }
            IDocumentRow row_var = t.GetRow(row);
            if (row_var == null)
            {
                return null;
            }
            return row_var.GetStringValue(name) ?? "";
        }

        /// <summary>
        /// Caches base results per exact field name. The key is not normalised, so "Tab" and "TAB"
        /// are separate entries and separate base lookups.
        /// </summary>
        public override IDocumentTable GetTable(string field_name)
        {
            if (_TableList == null)
                _TableList = new Dictionary<string, IDocumentTable>();

            if (_TableList.ContainsKey(field_name))
                return (IDocumentTable)_TableList[field_name];

            IDocumentTable dt = base.GetTable(field_name);
            _TableList[field_name] = dt;
            return dt;
        }

        /// <summary>
        /// Информация для отображения значения в ячейке и само значение ячейки
        /// </summary>
        public FieldInfo GetTableFieldAllInfo(string table,int row,string name, bool isSummary, out string value, out string nullFormatValue, out int multiplyValue)
        {
            // The out values start as: value "", multiplier 1, null format null. Every early
            // return of null leaves them like this.
            value = string.Empty;
            multiplyValue = 1;
            nullFormatValue = null;

            PropertyInfo prop = null;
            // Combines GetTableFieldInfo, GetTableField and GetMultiplyValue in one pass, so a
            // control gets the metadata and the text of one cell together.
            if (table == "MAIN")
            {
                //Если ищем сумму таблиц
                if (isSummary)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null)
                            {
                                // The summary path gets the table through GetValue on the table
                                // property, not through the GetTable cache, and sums all its rows
                                // the same way as GetTableField.
                                IDocumentTable dt = GetValue(pr) as IDocumentTable;
                                value = this.GetSumValue(dt.Name, name, 0, dt.GetRowCount() - 1).ToString();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    prop = this.Class.GetPropertyByName(name);
                    value = GetStringValue(prop) ?? "";
                }

                // Fallback to the first table column with this name. A missing row stops the
                // search and leaves value as it was set earlier.
                if (prop == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null)
                            {
                                IDocumentTable dt = GetValue(pr) as IDocumentTable;
                                IDocumentRow r = dt.GetRow(row);
                                if (r == null) break;

                                // Unlike the other branches, this one does not turn a null cell
                                // value into "".
                                value = r.GetStringValue(prop);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // The named table is found through the cache, and its columns through the table
                // object instead of the class metadata.
                IDocumentTable dt = GetTable(table);
                if (dt == null) return null;

                prop = dt.GetPropertyByName(name);
                if (prop == null) return null;

                IDocumentRow r = dt.GetRow(row);
                // A missing row gives value null together with the column's field info. An empty
                // cell gives "".
                if (r == null) value = null;
                else value = r.GetStringValue(prop) ?? "";
            }

            if (prop != null)
            {
                // Only FLOAT columns report their MultiplyValue. Every other type reports 1.
                // NullFormatVal is passed through for any type.
                if (prop.Type == TypeProperty.typeFloat)
                {
                    multiplyValue = prop.MultiplyValue;
                    nullFormatValue = prop.NullFormatVal;
                }
                else
                {
                    multiplyValue = 1;
                    nullFormatValue = prop.NullFormatVal;
                }
            }

            return GetFieldInfo(prop);
        }


        /// <summary>
        /// Устанавливает новое значение свойства объекта в форматированном виде
        /// </summary>
        public void SetField(string name, string value)
        {
            // Stores the raw value on the document through SetValue. Dictionary XML is not parsed
            // here, unlike in SetTableField.
            this.SetValue(name, value);
        }

        /// <summary>
        /// Устанавливает новое значение свойства объекта в форматированном виде
        /// </summary>
        /// <returns>
        /// Установленное значение
        /// </returns>
        public virtual string SetTableField(string table, int row, string name, string value)
        {
            // _this is the object that receives the value: the document itself for MAIN, or the
            // addressed table row.
            AbstractDocumentRow _this = null;
            PropertyInfo prop = null;
            if (table != "MAIN")
            {
                IDocumentTable dt = GetTable(table);
                // A missing table or row leaves the document unchanged and returns the input
                // value.
                if (dt == null) return value;
                IDocumentRow r = dt.GetRow(row);
                if (r == null) return value;

                // Only rows that are DocumentRow instances can be written. For any other row type
                // _this is null and nothing is set.
                _this = r as DocumentRow;
                prop = dt.GetPropertyByName(name);
            }
            else
            {
                _this = this;
                prop = this.Class.GetPropertyByName(name);
            }

            if (_this != null && prop != null)
            {
                VBDocumentScript script = prScript as VBDocumentScript;

                // Only non-memo dictionary fields get the XML treatment. Every other field stores
                // value as given.
                if (prop.Type == TypeProperty.typeVBDictionary && !prop.IsMemo)
                {
                    string extData = null;
                    // fieldRequested is the lower-cased DicFieldName, or "" when it is not set. It
                    // decides which part of the dictionary reply is stored.
                    string fieldRequested =
                        (prop.DicFieldName == null ? string.Empty : prop.DicFieldName);
                    fieldRequested = fieldRequested.ToLower();

                    //Нужно для отлова справочников, запущеных не из Exec
                    if (script != null)
                    {
                        // The raw reply is handed to the script before parsing, so script code run
                        // from the dictionary can see it. isExecAfterSpr is first set to true and
                        // then, for non-null values, narrowed to whether the reply carries
                        // "<ExtData>".
                        script.DictionaryValue = value;
                        script.isExecAfterSpr = true;
                    }

                    if (value != null)
                    {
                        string extDataFull = value;

                        if (script != null) script.isExecAfterSpr = value.Contains("<ExtData>");

                        // The value is expected to be dictionary XML whose root element is
                        // "dictionary-value". If that element is missing, value stays the raw
                        // text, apart from the ExtData step below.
                        XmlNode valueXml = XmlUtils.LoadXml(value).SelectSingleNode("dictionary-value");
                        if (valueXml != null)
                        {
                            // By default the displayed "name" attribute becomes the stored value.
                            value = valueXml.Attributes["name"].Value;

                            //Если числовое значение, то берём из атрибута "value"
                            if (prop.DicType == TypeProperty.typeFloat || prop.DicType == TypeProperty.typeLong)
                            {
                                //Вне скрипта - действует на доки
                                if (script == null)
                                {
                                    // Outside a script, numeric dictionaries store the "value"
                                    // attribute if it is present. Inside a script the name is
                                    // kept, and an empty name becomes null, so clearing the choice
                                    // clears the field.
                                    if (valueXml.Attributes["value"] != null)
                                        value = valueXml.Attributes["value"].Value;
                                }
                                //Если в скрипте, проверяем, что выбрал пользователь - если пусто, то устанавливаем null
                                else
                                {
                                    if (value == string.Empty) value = null;
                                }
                            }

                            // A DicFieldName of exactly "name" or "value" (ignoring case)
                            // overrides the choices above with that attribute.
                            if (fieldRequested == "name" || fieldRequested == "value")
                                value = valueXml.Attributes[fieldRequested].Value;
                        }

                        // Replies with an "<ExtData>" block carry a full dictionary record. Any
                        // other DicFieldName is then read from that record instead of from the
                        // attributes.
                        if (fieldRequested != string.Empty && extDataFull.Contains("<ExtData>"))
                        {
                            bool allow = false;
                            try
                            {
                                if (script != null)
                                {
                                    // Script reactions are switched off while values are pushed
                                    // into fields, and the old flag is restored in the finally
                                    // block even if reading the record fails.
                                    allow = script.isScriptAllow;
                                    script.isScriptAllow = false;
                                }

                                ZDataSetSpr dst = new ZDataSetSpr();
                                dst.XMLValueDictionary = extDataFull;
                                object rawVal = dst.get_FldVal(fieldRequested);
                                // A field missing from the record, or a null field value, gives
                                // value null.
                                value = rawVal == null ? null : rawVal.ToString();

                                //Если есть заимствование полей из справочника
                                if (prop.GroupIdx.HasValue && prop.GroupIdx.Value >= 0)
                                    foreach (PropertyInfo pi in this.Class.GetPropertiesByGroupIdx(prop.GroupIdx.Value, table))
                                    {
                                        if (!string.IsNullOrEmpty(pi.DicFieldName))
                                            _this.SetValue(pi, dst.get_FldVal(pi.DicFieldName));
                                    }
                            }
                            finally
                            {
                                if (script != null) script.isScriptAllow = allow;
                            }
                        }
                    }
                }

                // The resolved value is stored by name, and the script's copy of the raw reply is
                // cleared afterwards.
                _this.SetValue(name, value);
                if (script != null) script.DictionaryValue = null;
            }

            // Returns what was actually stored. For dictionaries this is the extracted name, value
            // or record field, not the XML that was passed in.
            return value;
        }
        
        /// <summary>
        /// Добавляет новую строку в таблицу
        /// Согласно ограничению в таблице (LimitRowCount) - могуть быть разные проверки,
        /// переопределите функцию IDocumentTable.InsertRow
        /// </summary>
        /// <param name="table">
        /// Таблица
        /// </param>
        /// <param name="row">
        /// Строка, после которой нужно добавить новую
        /// </param>
        public void AddTableRow(string table, int row)
        {
            // A missing table is ignored.
            IDocumentTable dt = GetTable(table);
            if (dt == null) return;

            // A LimitRowCount of 0 or less means no limit. Otherwise a full table silently ignores
            // the request.
            if (dt.LimitRowCount > 0 &&
                dt.GetRowCount() >= dt.LimitRowCount) return;
           
            //Добавление новой строки
            int newIndex = dt.InsertRow(row + 1);
            // InsertRow receives the index after row and returns the index the row really got. All
            // later steps use that returned index.
            VBDocumentScript script = prScript as VBDocumentScript;
     
            // Script recalculation is limited to the new row through InitPos. IsAddRemoveAction is
            // raised around CalculateDocument and lowered in finally, so it is also reset when the
            // script throws.
            if (script != null && script.ZDocumentObj != null)
            {
                //Чтобы не пересчитывались все строки, а только новая
                script.ZDocumentObj.InitPos[table] = newIndex;

                try
                {
                    script.IsAddRemoveAction = true;
                    script.CalculateDocument();
                }
                finally
                {
                    script.IsAddRemoveAction = false;
                }
            }

            // Each auto-increment column is renumbered from the row before the new one to the end,
            // with the value index plus AutoIncStart. For example, with AutoIncStart 1 and a new
            // row at index 2 of a table that now has 4 rows, rows 1, 2 and 3 get 2, 3 and 4.
            foreach (var pi in dt.Properties)
            {
                if (pi.IsAutoIncType.HasValue && pi.IsAutoIncType.Value)
                {
                    // Script reactions are off while the numbers are written, so the renumbering
                    // does not trigger field scripts for every row.
                    bool allow = false;
                    if (script != null)
                    {
                        allow = script.isScriptAllow;
                        script.isScriptAllow = false;
                    }

                    try
                    {
                        var startFrom = newIndex == 0 ? 0 : newIndex - 1;
                        for (var i = startFrom; i < dt.GetRowCount(); i++)
                        {
                            dt.GetRow(i).SetValue(pi, i + pi.AutoIncStart);
                        }
                    }
                    finally
                    {
                        if (script != null) script.isScriptAllow = allow;
                    }
                }
            }
        }

        /// <summary>
        /// Удаляет строку из таблицы
        /// </summary>
        public void RemoveTableRow(string table, int row)
        {
            // The row is removed first. Recalculation and renumbering both work on the shortened
            // table.
            IDocumentTable dt = GetTable(table);
            dt.RemoveRow(row);

            VBDocumentScript script = prScript as VBDocumentScript;
            if (script != null && script.ZDocumentObj != null)
            {
                // InitPos is reset so that only this table is recalculated, positioned at the row
                // that now occupies the removed index.
                script.ZDocumentObj.InitPos.Clear();
                // If the last row was removed, the position moves to the new last row. For
                // example, removing index 2 of 3 rows stores 1. Removing the only row stores -1.
                if (dt.GetRowCount() == row) row = row - 1;
                script.ZDocumentObj.InitPos.Add(table, row);
                try
                {
                    script.IsAddRemoveAction = true;
                    script.CalculateDocument();
                }
                finally
                {
                    script.IsAddRemoveAction = false;
                }
            }

            // Renumbering starts one row before the removal point, or at 0, and closes the gap.
            // With AutoIncStart 1 and 4 rows where index 1 is removed, rows 0 to 2 become 1, 2 and
            // 3. When the script branch ran, row may already have been moved back by one.
            foreach (var pi in dt.Properties)
            {
                if (pi.IsAutoIncType.HasValue && pi.IsAutoIncType.Value)
                {
                    bool allow = false;
                    if (script != null)
                    {
                        allow = script.isScriptAllow;
                        script.isScriptAllow = false;
                    }

                    try
                    {
                        var startFrom = row <= 0 ? 0 : row - 1;
                        for (var i = startFrom; i < dt.GetRowCount(); i++)
                        {
                            dt.GetRow(i).SetValue(pi, i + pi.AutoIncStart);
                        }
                    }
                    finally
                    {
                        if (script != null) script.isScriptAllow = allow;
                    }
                }    
            }
        }
        
        /// <summary>
        /// Копирует строку таблицы
        /// Согласно ограничению в таблице (LimitRowCount) - могуть быть разные проверки,
        /// переопределите функцию IDocumentTable.InsertRow
        /// </summary>
        public void CopyTableRow(string table, int row)
        {
            // Enforcing a row limit is left to InsertRow, as the summary says; no LimitRowCount
            // check happens here.
            IDocumentTable dt = GetTable(table);
            if (dt == null) return;

            //Добавление новой строки
            int newIndex = dt.InsertRow(row + 1);

            // The source index is still valid after inserting at row+1, because only rows after it
            // moved.
            IDocumentRow srcRow = dt.GetRow(row);
            IDocumentRow newRow = dt.GetRow(newIndex);

            bool saveScriptAllow = false;
            try
            {
                if (this.Script != null)
                {
                    saveScriptAllow = this.Script.isScriptAllow;
                    this.Script.isScriptAllow = false;
                }

                //Копируем всю строку - кроме пустых значений
                for (int i = 0; i < dt.Properties.Length; i++)
                {
                    PropertyInfo pi = dt.Properties[i];
                    if (newRow.GetValue(pi) == null)
                    {
                        object obj = srcRow.GetValue(pi);
                        if (obj != null) newRow.SetValue(pi, obj);
                    }
                }
                
            }
            finally
            {
                if (this.Script != null) this.Script.isScriptAllow = saveScriptAllow;
            }

            VBDocumentScript script = prScript as VBDocumentScript;
            if (script != null && script.ZDocumentObj != null)
            {
                //Чтоб не пересчитывались все строки, а только новая
                script.ZDocumentObj.InitPos.Clear();
                script.ZDocumentObj.InitPos.Add(table, newIndex);
                try
                {
                    script.IsAddRemoveAction = true;
                    script.CalculateDocument();
                }
                finally
                {
                    script.IsAddRemoveAction = false;
                }
            }

            // Renumbering works as in AddTableRow: from newIndex-1 (or 0) to the end, with index
            // plus AutoIncStart. This replaces the auto-increment number that was copied from the
            // source row.
            foreach (var pi in dt.Properties)
            {
                if (pi.IsAutoIncType.HasValue && pi.IsAutoIncType.Value)
                {
                    bool allow = false;
                    if (script != null)
                    {
                        allow = script.isScriptAllow;
                        script.isScriptAllow = false;
                    }

                    try
                    {
                        var startFrom = newIndex == 0 ? 0 : newIndex - 1;
                        for (var i = startFrom; i < dt.GetRowCount(); i++)
                        {
                            dt.GetRow(i).SetValue(pi, i + pi.AutoIncStart);
                        }
                    }
                    finally
                    {
                        if (script != null) script.isScriptAllow = allow;
                    }
                }    
            }
        }
        
        /// <summary>
        /// Fills the empty cells of row newRow from the row directly above it, skipping detail
        /// columns. Row 0 has no row above, so it returns at once.
        /// </summary>
        public void CopyAllGrpFields(string table, int newRow)
        {
            if (newRow < 1) return;

            IDocumentTable dt = GetTable(table);
            if (dt == null) return;

            IDocumentRow srcRow = dt.GetRow(newRow - 1);
            IDocumentRow newRowObj = dt.GetRow(newRow);

            bool saveScriptAllow = false;
            try
            {
                if (this.Script != null)
                {
                    saveScriptAllow = this.Script.isScriptAllow;
                    this.Script.isScriptAllow = false;
                }

                foreach (var pi in dt.Properties)
                {
                    // Columns marked IsGrpDetails belong to the individual row and are never
                    // inherited.
                    if (pi.IsGrpDetails.HasValue && pi.IsGrpDetails.Value)
                        continue;

                    object srcFieldVal = srcRow.GetValue(pi);
                    // Only null target cells are filled from non-null source cells. Values already
                    // entered in the new row are kept.
                    if (newRowObj.GetValue(pi) == null && srcFieldVal != null)
                        newRowObj.SetValue(pi, srcFieldVal);
                    
                }
            }
            finally
            {
                if (this.Script != null) this.Script.isScriptAllow = saveScriptAllow;
            }
        }

        #endregion

        #region IDocumentReportField

        /// <summary>
        /// Список из ошибок, возникших и обработанных в скриптах
        /// </summary>
        public List<ErorrInfo> ErrorInfoList
        {
            // Created on first access, so callers can always add to the list without a null check.
            // The same holds for InfoList and WarningList.
            get
            {
                if (_ErrorFormatted == null)
                    _ErrorFormatted = new List<ErorrInfo>();
                return _ErrorFormatted;
            }
        }

        /// <summary>
        /// Список из информационных сообщений, возникших и обработанных в скриптах
        /// </summary>
        public List<ErorrInfo> InfoList
        {
            get
            {
                if (_InfoFormatted == null)
                    _InfoFormatted = new List<ErorrInfo>();
                return _InfoFormatted;
            }
        }

        /// <summary>
        /// Список из предупреждений, возникших и обработанных в скриптах
        /// </summary>
        public List<ErorrInfo> WarningList
        {
            get
            {
                if (_WarningFormatted == null)
                    _WarningFormatted = new List<ErorrInfo>();
                return _WarningFormatted;
            }
        }

        #endregion

        /// <summary>
        /// The schema writes its entries into the same SerializationInfo after the base document.
        /// The deserialization constructor reads them back in the same order, when Version is above
        /// 3.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            this.prReport.GetObjectData(info, context);
        }

        /// <summary>
        /// Looks the field up in MAIN and, if needed, in table columns, following the isSummary
        /// rules of GetTableFieldInfo.
        /// </summary>
        public int GetMultiplyValue(string name, bool isSummary)
        {
            return GetMultiplyValue("MAIN", name, isSummary);
        }

        public int GetMultiplyValue(string table, string name,bool isSummary)
        {
            // Same resolution as GetTableFieldInfo, except that at MAIN level the top-level
            // property is found through GetPropertyInfoByName instead of Class.GetPropertyByName.
            PropertyInfo prop = null;
            if (table == "MAIN")
            {
                //Если ищем сумму таблиц
                if (isSummary)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null) break;
                        }
                    }
                }
                else
                {
                    prop = GetPropertyInfoByName(name);
                }

                if (prop == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            prop = pr.GetPropertyByName(name);
                            if (prop != null) break;
                        }
                    }
                }
            }
            else
            {
                IDocumentTable dt = GetTable(table);
                if (dt == null) return 1;
                prop = dt.GetPropertyByName(name);
            }
            
            // An unknown field, an unknown table, or any non-FLOAT type yields 1, so callers can
            // multiply by the result without checks.
            if (prop == null) return 1;

            if (prop.Type == TypeProperty.typeFloat)
            {
                return prop.MultiplyValue;
            }
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// Fills the arguments for opening a dictionary on a cell, then passes them to the script's
        /// BeforeSpr. The document attributes doc_code, doc_date and doc_period become the card
        /// code, period date and period type when they are present.
        /// </summary>
        public void CallBeforeSpr(ShowDictionaryEventArgs show_dic_arg,string table, string name, int row)
        {
            PropertyInfo prop = null;

            // Attributes that are missing or empty are skipped. Text that cannot be converted
            // throws from Convert here.
            string val = GetAttribute("doc_code");
            if (!string.IsNullOrEmpty(val))
                show_dic_arg.DocCardCode = Convert.ToInt64(val);

            val = GetAttribute("doc_date");
            // The date is parsed with the invariant culture, so the attribute text must follow its
            // format whatever the user locale is.
            if (!string.IsNullOrEmpty(val))
                show_dic_arg.DocPerDate = Convert.ToDateTime(val, CultureInfo.InvariantCulture);

            val = GetAttribute("doc_period");
            if (!string.IsNullOrEmpty(val))
                show_dic_arg.DocPerType = Convert.ToInt32(val);

            // CellInfo is attached to the arguments before the property lookup, so the caller gets
            // the cell address even when the method returns early.
            CellInfo ci = new CellInfo();
            ci.FieldName = name;
            ci.TableName = table;
            ci.Line = row;
            ci.DicType = GetDicType(name,table);
            show_dic_arg.DicCellInfo = ci;

            if (table == "MAIN")
            {
                prop = GetPropertyInfoByName(name);
            }
            else
            {
                IDocumentTable dt = GetTable(table);
                if (dt == null) return;
                prop = dt.GetPropertyByName(name);
            }

            // An unknown field stops here, so the script is not called.
            if (prop == null) return;

            //В поле "Предоставил" целесообразно добавить вызов справочника 47 ("Доверенные лица")
            //и сделать его реквизитом шаблона ЭД организации-получателя, при этом фильтр в этом
            //поле необходимо установить в значение [2], т.е. предоставляются сведения юридическим лицом
            if (prop.Dictionary == "47" && prop.GroupIdx.HasValue && prop.GroupIdx.Value > 0)
            {
                foreach (var pi in this.Class.GetPropertiesByGroupIdx(prop.GroupIdx.Value, table))
                {
                    if (!string.IsNullOrEmpty(pi.DicFieldName) && pi.DicFieldName.ToUpper() == "INDTAXNUM")
                    {
                        name = pi.Name;
                        ci.FieldName = name;
                        ci.DicType = GetDicType(name, table);
                        pi.DicFilter = prop.DicFilter;
                        prop = pi;
                        
                        break;
                    }
                }
            }

            // Without a script the arguments are filled but no hook runs.
            if (prScript == null) return;

            prScript.BeforeSpr(show_dic_arg,prop,table, row); 
        }

        #region Описание свойств таблиц в справочнике реквизитов

        /// <summary>
        /// The Max, Min, Avg and Sum overloads below differ only in the operation and the optional
        /// row filter passed to GetValueByOperation.
        /// </summary>
        public double GetMaxValue(string table, string field_name, int from_index, int to_index)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Max, null);
        }

        public double GetMaxValue(string table, string field_name, int from_index, int to_index, CalcWhereConditionList whereCond)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Max, whereCond);
        }
        public double GetMinValue(string table, string field_name, int from_index, int to_index)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Min, null); 
        }

        public double GetMinValue(string table, string field_name, int from_index, int to_index, CalcWhereConditionList whereCond)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Min, whereCond); 
        }

        public double GetAvgValue(string table, string field_name, int from_index, int to_index)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Avg, null);
        }

        public double GetAvgValue(string table, string field_name, int from_index, int to_index, CalcWhereConditionList whereCond)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Avg, whereCond);
        }

        public double GetSumValue(string table, string field_name, int from_index, int to_index)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Sum, null);
        }

        public double GetSumValue(string table, string field_name, int from_index, int to_index, CalcWhereConditionList whereCond)
        {
            return GetValueByOperation(table, field_name, from_index, to_index, TableOperationType.Sum, whereCond);
        }

        /// <summary>
        /// Computes an aggregate over rows from_index to to_index (both included) of one numeric
        /// column. The table name is upper-cased and trimmed and the field name trimmed before
        /// lookup. A missing table, a missing column or a non-FLOAT/LONG column gives 0.
        /// </summary>
        protected virtual double GetValueByOperation(string table, string field_name, int from_index, int to_index, TableOperationType oper_type, CalcWhereConditionList whereCondition)
        {
            double result = 0;

            IDocumentTable dt = GetTable(table.ToUpper().Trim());
            if (dt == null) return result;

            PropertyInfo pi = dt.GetPropertyByName(field_name.Trim());
            if (pi == null) return result;
            if (pi.Type != TypeProperty.typeFloat && pi.Type != TypeProperty.typeLong) return result;

            int rows = dt.GetRowCount();

            // Negative or reversed ranges give 0. For example, a table with no rows asks for 0..-1
            // and gets 0.
            if (from_index < 0 || to_index < 0 || from_index > to_index) return result;

            // With a one-row range the operation type is ignored: the single cell value is
            // returned if it exists, is not null and passes the filter. Otherwise the result is 0.
            // An Avg over one zero cell therefore gives 0.
            if (from_index == to_index)
            {
                if (from_index < rows)
                {
                    object obj_val = dt.GetRow(from_index).GetValue(pi);
                    if (obj_val != null)
                    {
                        if (whereCondition != null)
                        {
                            // The filter is checked against this row's values of the condition
                            // fields, in the order of the conditions.
                            object[] objValues = new object[whereCondition.Count];
                            for (int i = 0; i < whereCondition.Count; i++)
                            {
                                objValues[i] = dt.GetRow(from_index).GetValue(whereCondition[i].FieldName);
                            }

                            if (!whereCondition.IsMatchCondition(objValues))
                                return result;
                        }
                        result = Convert.ToDouble(obj_val);
                    }
                }
                return result;
            }

            double count = 0;

            int rowCount = 0;
            for (int i = from_index; i <= to_index; i++)
            {
                // If either end of the range is past the last row, the loop stops before the first
                // row. For example, range 0..3 on a 3-row table gives 0 for every operation, not a
                // partial result.
                if (from_index >= rows || to_index >= rows) break;
                IDocumentRow row_var = dt.GetRow(i);
                object obj_val = row_var.GetValue(pi);
                switch (oper_type)
                {
                    // Sum adds every non-null cell that passes the filter. Null cells and rows
                    // that fail the filter are skipped by continue.
                    case TableOperationType.Sum:
                        {
                            //Если значение в ячейке null - пропускаем ячейку
                            if (obj_val == null) continue;
                            //Если задано условие, проверяем удовлетворяет ли значений в строке этому условию
                            if (whereCondition != null)
                            {
                                object[] objValues = new object[whereCondition.Count];
                                for (int j = 0; j < whereCondition.Count; j++)
                                {
                                    objValues[j] = row_var.GetValue(whereCondition[j].FieldName);
                                }

                                if (!whereCondition.IsMatchCondition(objValues)) continue;
                            }

                            result = result + Convert.ToDouble(obj_val);
                            break;
                        }
                    case TableOperationType.Min:
                        {
                            if (obj_val == null) continue;
                            if (whereCondition != null)
                            {
                                object[] objValues = new object[whereCondition.Count];
                                for (int j = 0; j < whereCondition.Count; j++)
                                {
                                    objValues[j] = row_var.GetValue(whereCondition[j].FieldName);
                                }

                                if (!whereCondition.IsMatchCondition(objValues)) continue;
                            }

                            double min_value = Convert.ToDouble(obj_val);
                            // The first qualifying value always starts the minimum, because
                            // rowCount is 0 there. After that only smaller values replace it. With
                            // no qualifying row the result is 0.
                            if (rowCount++ == 0 || min_value < result)
                                result = min_value;
                            break;
                        }
                    case TableOperationType.Max:
                        {
                            if (obj_val == null) continue;
                            if (whereCondition != null)
                            {
                                object[] objValues = new object[whereCondition.Count];
                                for (int j = 0; j < whereCondition.Count; j++)
                                {
                                    objValues[j] = row_var.GetValue(whereCondition[j].FieldName);
                                }

                                if (!whereCondition.IsMatchCondition(objValues)) continue;
                            }
                            double max_value = Convert.ToDouble(obj_val);
                            // Max works the same way as Min: the first qualifying value starts it,
                            // then larger values replace it. For example, -5 and -2 give -2, not
                            // 0.
                            if (rowCount++ == 0 || max_value > result)
                                result = max_value;
                            break;
                        }
                    case TableOperationType.Avg:
                        {
                            if (obj_val != null)
                            {
                                if (whereCondition != null)
                                {
                                    object[] objValues = new object[whereCondition.Count];
                                    for (int j = 0; j < whereCondition.Count; j++)
                                    {
                                        objValues[j] = row_var.GetValue(whereCondition[j].FieldName);
                                    }

                                    if (!whereCondition.IsMatchCondition(objValues)) continue;
                                }

                                // Zero cells are left out of both the total and the count. For
                                // example, 2, 0 and 4 average to 3, not 2. With no non-zero
                                // qualifying cell the result stays 0.
                                double valueAt_i = Convert.ToDouble(obj_val);
                                if (valueAt_i != 0)
                                {
                                    count = count + valueAt_i;
                                    rowCount++;
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            if (oper_type == TableOperationType.Avg && rowCount > 0)
                result = count / rowCount;

            return result;
        }
        #endregion

        #region Значения свойств объекта

        /// <summary>
        /// Возвращает тип словаря, установленный для поля
        /// </summary>
        /// <param name="field_name">
        /// Имя поля
        /// </param>
        /// <returns>
        /// Тип словаря
        /// </returns>
        public string GetDicType(string field_name)
        {
            // Resolves against MAIN with the fallbacks of the two-argument overload.
            return GetDicType(field_name, "MAIN");
        }

        /// <summary>
        /// Returns "DATE", "FLOAT" or "LONG" for dictionary fields of those value types, and
        /// "STRING" for other dictionary fields. Non-dictionary fields give "" and an unknown table
        /// gives null.
        /// </summary>
        public string GetDicType(string field_name, string table_name)
        {
            string result = "STRING";
            PropertyInfo pi = null;

            if (table_name == "MAIN")
            {
                // At MAIN level a name that is not a document property is looked for among table
                // columns, first match wins.
                pi = this.Class.GetPropertyByName(field_name);

                if (pi == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            pi = pr.GetPropertyByName(field_name);
                            if (pi != null) break;
                        }
                    }
                }
            }
            else
            {
                PropertyInfo table = this.Class.GetPropertyByName(table_name);
                if (table == null) return null;
                pi = table.GetPropertyByName(field_name);
            }


            // Callers can test for "" to know the field is not a dictionary at all, as opposed to
            // a string-valued dictionary.
            if (pi.Type != TypeProperty.typeVBDictionary) return string.Empty;

            switch (pi.DicType)
            {
                case TypeProperty.typeDate:
                case TypeProperty.typeDateTime:
                    result = "DATE";
                    break;
                case TypeProperty.typeFloat:
                    result = "FLOAT";
                    break;

                case TypeProperty.typeLong:
                    result = "LONG";
                    break;
            }
            return result;
        }
        #endregion

        #region Работа с сортировкой
        /// <summary>
        /// Получить информацию о сортировке таблицы
        /// </summary>
        /// <param name="tableName">
        /// Имя таблицы
        /// </param>
        /// <param name="fieldName">
        /// Имя поля, по которому выполнена сортировка
        /// </param>
        /// <param name="sortType">
        /// Тип сортировки
        /// </param>
        /// <returns>
        /// Отсортирована ли таблица
        /// </returns>
        public bool GetSortInfo(string tableName, out string fieldName, out SortType sortType)
        {
            // The out values start as no field and NoneSortType. They stay like this for MAIN and
            // for unknown tables.
            fieldName = string.Empty;
            sortType = MELVILIA.Report.Control.SortType.NoneSortType;

            // Only tables can be sorted. For MAIN the method reports false.
            if (tableName == "MAIN")
                return false;

            IDocumentTable dt = GetTable(tableName);
            if (dt == null) return false;

            // The table itself reports whether it is sorted and by which field and direction.
            return dt.SortInfo(out fieldName, out sortType);
        }

        /// <summary>
        /// Sorting is left to the table's own Sort. MAIN and unknown tables are ignored.
        /// </summary>
        public void PerformSortOperation(string tableName, string fieldName)
        {
            if (tableName != "MAIN")
            {
                IDocumentTable dt = GetTable(tableName);
                if (dt == null)
                    return;

                dt.Sort(fieldName);
            }
        }
        #endregion

        #region Форматирование значений при null
        /// <summary>
        /// Возвращает отформатированное значение при null в таблице или документе
        /// </summary>
        /// <param name="tableName">
        /// Имя таблицы
        /// </param>
        /// <param name="fieldName">
        /// Имя поля
        /// </param>
        /// <returns>
        /// Значение, которое устанавлевать вместо null или null в случае отсутствия таблицы в документе
        /// </returns>
        public string GetNullFormattedValue(string tableName, string fieldName)
        {
            // Resolves the field like the other MAIN lookups (document property first, then first
            // table column with that name) and returns its NullFormatVal. An unknown table or
            // field returns null.
            PropertyInfo pi = null;
            if (tableName == "MAIN")
            {
                pi = GetPropertyInfoByName(fieldName);
                if (pi == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            pi = pr.GetPropertyByName(fieldName);
                            if (pi != null) break;
                        }
                    }
                }
            }
            else
            {
                IDocumentTable dt = GetTable(tableName);
                if (dt == null)
                    return null;
                pi = dt.GetPropertyByName(fieldName);
            }

            if (pi == null)
                return null;
            return pi.NullFormatVal;
        }

        /// <summary>
        /// Устанавливает форматированное при null значение в таблице или документе
        /// </summary>
        /// <param name="tableName">
        /// Имя таблицы
        /// </param>
        /// <param name="fieldName">
        /// Имя поля
        /// </param>
        /// <param name="value">
        /// Значение, которое устанавлевается вместо null или null в случае отсутствия таблицы в документе
        /// </param>
        public void SetNullFormattedValue(string tableName, string fieldName, string value)
        {
            // A null value is ignored, so this method cannot reset a null format back to null.
            if (value == null)
                return;

            PropertyInfo pi = null;
            if (tableName == "MAIN")
            {
                pi = GetPropertyInfoByName(fieldName);

                if (pi == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            pi = pr.GetPropertyByName(fieldName);
                            if (pi != null) break;
                        }
                    }
                }
            }
            else
            {
                IDocumentTable dt = GetTable(tableName);
                if (dt == null)
                    return;
                pi = dt.GetPropertyByName(fieldName);
            }

            if (pi == null)
                return;

            // The format is stored on the shared PropertyInfo, not on a cell. It therefore applies
            // to every row of the column and to every user of that metadata.
            pi.NullFormatVal = value;
        }

        /// <summary>
        /// Устанавливает форматированное при null значение в документе
        /// </summary>
        /// <param name="fieldName">
        /// Имя поля
        /// </param>
        /// <param name="value">
        /// Значение, которое устанавлевается вместо null или null в случае отсутствия таблицы в документе
        /// </param>
        public void SetNullFormattedValue(string fieldName, string value)
        {
            SetNullFormattedValue("MAIN", fieldName, value);
        }

        #endregion

        /// <summary>
        /// The base data is cleared first, then every table property's table, then the table cache.
        /// Tables are reached through the cache before it is emptied.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            foreach (PropertyInfo pi in this.Class.Properties)
            {
                if (pi.Type == TypeProperty.typeTable)
                {
                    IDocumentTable dt = GetTable(pi.Name);
                    if (dt != null)
                        dt.Clear();
                }
            }

            if (_TableList != null) _TableList.Clear();

            // Runs after clearing so the document starts from its initial state, as it does after
            // creation.
            InitAfterCreate();
        }

        /// <summary>
        /// Очищает только поля с EDIT != 0
        /// </summary>
        public void ClearEditable()
        {
            foreach (PropertyInfo pi in this.Class.Properties)
            {
                if (pi.Type == TypeProperty.typeTable)
                {
                    IDocumentTable dt = GetTable(pi.Name);
                    if (dt != null)
                        dt.Clear();
                }
                else if (pi.IsEditable != EEditableValue.NoEditable)
                    SetValue(pi, null);

            }

            // The cache is dropped and initialisation is rerun, as in Clear, so tables are fetched
            // again from the base afterwards.
            if (_TableList != null) _TableList.Clear();

            InitAfterCreate();
        }

        /// <summary>
        /// Получить текст, введенный в форму
        /// </summary>
        /// <param name="form_name">
        /// Форма документа без перевода
        /// </param>
        /// <returns>
        /// Форма документа с переводом
        /// </returns>
        public string GetTranslatedName(string form_name)
        {
            string result = string.Empty;

            //Чтобы не парсить зря 
            if (!form_name.Contains("$")) return form_name;

            //Значения полей берем из this.
            if (form_name != string.Empty)
            {
                // Example: "$NUM-$CODE" with NUM 5 and CODE null splits into "", "NUM-" and
                // "CODE", which gives "5-" followed by two spaces.
                string[] temp_field_list = form_name.Split('$');

                foreach (string temp_field in temp_field_list)
                {
                    int i = 0;
                    string field_name = string.Empty;
                    // The name ends at the first character outside '0'..'z', such as a space, '-'
                    // or '.', or at the end of the part.
                    while (temp_field.Length > i)
                    {
                        char ch = temp_field[i++];
                        if ((ch >= '0') && (ch <= 'z'))
                            field_name += ch.ToString();
                        else
                            break;
                    }

                    if (field_name != string.Empty)
                    {
                        // DateTime values are printed as dd.MM.yyyy, and null as two spaces.
                        // Replace swaps every occurrence of the name within the part, not only the
                        // leading one.
                        object value = GetValue(field_name);
                        if (value is DateTime)
                            value = ((DateTime)value).ToString("dd.MM.yyyy");
                        result = result + temp_field.Replace(field_name, (value == null) ? "  " : value.ToString());
                    }
                    else
                    {
                        result = result + temp_field;
                    }
                }
                // If the substitution produces nothing, the original text is returned instead of
                // an empty string.
                if (string.IsNullOrEmpty(result))
                    return form_name;
                return result;
            }
            return string.Empty;
        }

        #region Работа с пропусками
        /// <summary>
        /// Проверяет, нужно ли пропустить ввод поля в документе
        /// </summary>
        /// <param name="fieldName">
        /// Имя поля
        /// </param>
        /// <returns>
        /// Нужно ли пропустить поле при переходе
        /// </returns>
        public bool SkipValue(string fieldName)
        {
            // Checks a document field, falling back to the first table column with that name.
            return SkipValue("MAIN", fieldName);
        }

        /// <summary>
        /// Проверяет, нужно ли пропустить ввод поля в таблице или документе
        /// </summary>
        /// <param name="tableName">
        /// Имя таблицы
        /// </param>
        /// <param name="fieldName">
        /// Имя поля
        /// </param>
        /// <returns>
        /// Нужно ли пропустить поле при переходе
        /// </returns>
        public bool SkipValue(string tableName, string fieldName)
        {
            // Unknown fields and fields whose Skip is not set count as not skipped.
            bool skip = false;
            PropertyInfo pi = null;
            if (tableName == "MAIN")
            {
                pi = GetPropertyInfoByName(fieldName);
                if (pi == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            pi = pr.GetPropertyByName(fieldName);
                            if (pi != null) break;
                        }
                    }
                }
            }
            else
            {
                IDocumentTable dt = GetTable(tableName);
                if (dt != null)
                    pi = dt.GetPropertyByName(fieldName);
            }
            if (pi != null)
            {
                if (pi.Skip.HasValue)
                    skip = pi.Skip.Value;
            }

            return skip;
        }

        #endregion

        #region Описание свойств объекта в справочнике реквизитов

        /// <summary>
        /// Проверяет пуста ли строка в таблице
        /// </summary>
        /// <param name="table">
        /// Имя таблицы
        /// </param>
        /// <param name="fieldForCheck">
        /// Массив имен полей для проверки
        /// </param>
        public bool IsRowEmpty(string table, int row, List<string> fieldForCheck)
        {
            // A row is empty only if every listed field is blank, or holds "0" when it is numeric.
            // A missing table, a missing row or an empty list gives false, so such rows are never
            // treated as empty.
            IDocumentTable dt = GetTable(table);
            if (dt == null)
                return false;

            IDocumentRow rw = dt.GetRow(row);
            if (rw == null)
                return false;

            if (fieldForCheck == null || fieldForCheck.Count == 0)
                return false;

            foreach (PropertyInfo prop in dt.Properties)
            {
                // Field names are matched to column names exactly, including case. Listed names
                // without a matching column are ignored.
                if (fieldForCheck.Contains(prop.Name))
                {
                    string val = rw.GetStringValue(prop);
                    if (val == null)
                        val = string.Empty;

                    if (val != string.Empty)
                    {
                        //Текстовые поля и справочники сложно обработать,
                        //применить формат - считаем, что это подпись и сумму ячейки
                        //пропускать не нужно (это может быть строка подписания)
                        if (prop.Type == TypeProperty.typeText ||
                            prop.Type == TypeProperty.typeVBDictionary ||
                            val != "0")
                            return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Работа со структурой документа
        /// <summary>
        /// Checks only the document's own properties in the class metadata. Table columns are not
        /// searched.
        /// </summary>
        public bool FieldExists(string fieldName)
        {
            return FieldExists("MAIN", fieldName);
        }

        public bool FieldExists(string tableName, string fieldName)
        {
            // Answers from the class metadata alone. For a table, both the table property and its
            // column must exist.
            PropertyInfo pi = null;
            if (tableName == "MAIN")
            {
                pi = this.Class.GetPropertyByName(fieldName);
            }
            else
            {
                PropertyInfo prTab = this.Class.GetPropertyByName(tableName);
                if (prTab == null) return false;
                pi = prTab.GetPropertyByName(fieldName);
            }

            return (pi != null);
        }

        /// <summary>
        /// Добавляет новое поле в документ/таблицу, аналог функции AddDocPropertyInfo - но без try/catch
        /// и возвращает поле
        /// </summary>
        private PropertyInfo AddNewDocPropertyInfo(string tableName, string fieldName, Type propType, short maxLength)
        {
            // A class without properties gives null, because the kind of the new property is taken
            // from the first one.
            if (this.Class.Properties.Length == 0)
                return null;

            // New fields copy the kind of the first existing property, so a class built from
            // PropertyXInfo stays uniform.
            bool asX = this.Class.Properties[0] is PropertyXInfo;

            PropertyInfo prop;
            // The existing-property lookup compares "MAIN" ignoring case, while the branch below
            // compares it exactly. A table field is looked up by the path "table.field".
            if (0 == string.Compare("MAIN", tableName, true))
            {
                prop = GetPropertyInfo(fieldName);
            }
            else
            {
                prop = GetPropertyInfo(tableName + '.' + fieldName);
            }

            // A field that already exists is returned unchanged: its type and MaxLength are
            // neither checked nor updated.
            if (prop == null) // Если есть в описании метаданных документа - то этот код не выполняется.
            {
                if (asX)
                    prop = new PropertyXInfo();
                else
                    prop = new PropertyInfo();

                prop.Description = "флаги";
                Setter.SetterPropertyInfo.SetParam(prop, "name", fieldName);
                prop.MaxLength = maxLength;
                // The CLR type is mapped to a metadata type by ConvertorPropertyValue.MapType and
                // set through the setter together with the name.
                Setter.SetterPropertyInfo.SetParam(prop, "type", ConvertorPropertyValue.MapType(propType));
                if (tableName == "MAIN")
                {
                    Setter.SetterClassInfo.AddPropertyInfo(this.Class, prop);
                    // The owner's "sort" parameter is set to false after the property is appended.
                    Setter.SetterClassInfo.SetParam(this.Class, "sort", false);
                }
                else
                {
                    PropertyInfo prTable = this.Class.GetPropertyByName(tableName);
                    Setter.SetterPropertyInfo.AddPropertyInfo(prTable, prop);
                    Setter.SetterPropertyInfo.SetParam(prTable, "sort", false);
                }
            }

            return prop;
        }

        /// <summary>
        /// Динамически добавить поле в документ если его нет.
        /// Если тип поля другой или MaxLength меньшая длинна - то потенциально ошибочная ситуация.
        /// !!! Не проверяет какой тип сейчас у поля в описании метаданных документа. !!!
        /// (Если в метаданных есть, а в документе нет этого поля - то поле добавляется в документ.)
        /// (Предполагается что при этих вызах - всегда propType и maxLength всегда одни и те же и в метаданных нет.)
        /// </summary>
        public void AddDocPropertyInfo(string tableName, string fieldName, Type propType, short maxLength)
        {
            // The same as AddNewDocPropertyInfo, but the created or existing property is not
            // returned.
            AddNewDocPropertyInfo(tableName, fieldName, propType, maxLength);
        }

        /// <summary>
        /// Проверяет наличие элементов списка в документе без проверки типа поля.
        /// </summary>
        /// <param name="findList">список элементов для поиска</param>
        /// <param name="findedItem">первый найденный элемент</param>
        /// <returns>Есть ли хоть один найденный элемент в документе</returns>
        public bool HasAnyOccurrenceInDocument(string[] findList, out string findedItem)
        {
            // Items are tried in array order, and the first one that exists as a document property
            // is returned. Table columns are not considered.
            findedItem = string.Empty;
            foreach (string item in findList)
            {
                if (FieldExists(item))
                {
                    findedItem = item;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Динамически добавить поле в документ если его нет.
        /// Если тип поля другой или MaxLength меньшая длинна - то потенциально ошибочная ситуация.
        /// !!! Не проверяет какой тип сейчас у поля в описании метаданных документа. !!!
        /// (Если в метаданных есть, а в документе нет этого поля - то поле добавляется в документ.)
        /// (Предполагается что при этих вызах - всегда propType и maxLength всегда одни и те же и в метаданных нет.)
        /// </summary>
        public void AddDocPropertyInfo(string fieldName, Type propType, short maxLength)
        {
            // Adds the field to the document itself.
            AddDocPropertyInfo("MAIN", fieldName, propType, maxLength);
        }

        /// <summary>
        /// Динамически добавить поле для CheckBox в документ если его нет.
        /// Если тип поля другой - то потенциально ошибочная ситуация.
        /// !!! Не проверяет какой тип сейчас у поля в описании метаданных документа. !!!
        /// (Если в метаданных есть, а в документе нет этого поля - то поле добавляется в документ.)
        /// (Предполагается что при этих вызах - всегда propType всегда одни и те же и в метаданных нет.)
        /// </summary>
        public void AddDocCheckBoxPropertyInfo(string tableName, string fieldName, Type propType)
        {
            // Uses MaxLength 1 for new fields, and marks the resulting property as a checkbox
            // whether it was just created or already existed.
            PropertyInfo prop = AddNewDocPropertyInfo(tableName, fieldName, propType, 1);
            prop.IsCheckBoxType = true;
        }
        #endregion

        #region Группировка и детализация
        /// <summary>
        /// Describes the grouping role of a table column. A column with GrpFieldName is a detail
        /// field when IsGrpDetails is true and a group field otherwise. MAIN, unknown tables and
        /// unknown columns report no role.
        /// </summary>
        public void GetGrpDetailFieldInfo(string name, string table, out string grpFieldName, out bool isGrpField, out bool isDetailField)
        {
            grpFieldName = null;
            isGrpField = false;
            isDetailField = false;

            if (table == "MAIN")
                return;

            IDocumentTable dtable = GetTable(table);
            if (dtable == null)
                return;

            PropertyInfo pinfo = dtable.GetPropertyByName(name);
            if (pinfo == null)
                return;

            if (!string.IsNullOrEmpty(pinfo.GrpFieldName))
            {
                grpFieldName = pinfo.GrpFieldName;
                if (pinfo.IsGrpDetails.HasValue && pinfo.IsGrpDetails.Value)
                    isDetailField = true;
                else
                    isGrpField = true;
            }
        }

        /// <summary>
        /// A table counts as grouped if any column names a group field. The first such column's
        /// GrpFieldName is returned.
        /// </summary>
        public bool IsGrpDetailTable(string table, out string grpFieldName)
        {
            grpFieldName = null;
            if (table == "MAIN")
                return false;

            IDocumentTable dtable = GetTable(table);
            if (dtable == null)
                return false;

            foreach (PropertyInfo pinfo in dtable.Properties)
            {
                if (!string.IsNullOrEmpty(pinfo.GrpFieldName))
                {
                    grpFieldName = pinfo.GrpFieldName;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Takes the maximum over all rows. One row uses the single-row path; an empty table gives
        /// the range 0..-1 and therefore 0.
        /// </summary>
        public double GetMaxTableValue(string table, string field_name)
        {
            int rows = GetTable(table).GetRowCount();
            return GetValueByOperation(table, field_name, 0, rows - 1, TableOperationType.Max, null);
        }

        /// <summary>
        /// Copies the shared, non-detail columns into a detail row from the first other row in the
        /// same group. The group is identified by equal integer values of the group field.
        /// </summary>
        public void FillRowGrpField(string tableName, int detailRowIndex)
        {
            IDocumentTable dtable = GetTable(tableName);
            if (dtable == null)
                return;

            string grpFieldName;
            if (IsGrpDetailTable(tableName, out grpFieldName))
            {
                if (string.IsNullOrEmpty(grpFieldName))
                    return;

                IDocumentRow detailRow = dtable.GetRow(detailRowIndex);
                object grpFieldVal = detailRow.GetValue(grpFieldName);
                // A row with no group value, null or DBNull, has no group to copy from.
                if (grpFieldVal == null || grpFieldVal == DBNull.Value)
                    return;
                Int64 gval = Convert.ToInt32(grpFieldVal);

                int rowCnt = dtable.GetRowCount();
                for (int i = 0; i < rowCnt; i++)
                {
                    IDocumentRow nextRow = dtable.GetRow(i);
                    object nextRowGrpVal = nextRow.GetValue(grpFieldName);
                    // Rows without a group value and the detail row itself are skipped. Values are
                    // compared after Convert.ToInt32.
                    if (nextRowGrpVal != null && nextRowGrpVal != DBNull.Value &&
                        Convert.ToInt32(nextRowGrpVal) == gval &&
                        i != detailRowIndex)
                    {
                        foreach (PropertyInfo pinfo in dtable.Properties)
                        {
                            if (pinfo.IsGrpDetails.HasValue && pinfo.IsGrpDetails.Value)
                                continue;

                            // Every non-detail column is overwritten, nulls included, from the
                            // first matching row. The method then returns, so later rows are not
                            // consulted.
                            detailRow.SetValue(pinfo, nextRow.GetValue(pinfo));
                        }

                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Writes one group-level column on every row whose group field equals grpFieldVal. Detail
        /// columns and columns outside a group leave the table unchanged.
        /// </summary>
        public void SetTableFieldForGrp(string tableName, Int64 grpFieldVal, string fieldName, string value)
        {
            IDocumentTable dtable = GetTable(tableName);
            if (dtable == null)
                return;

            string grpFieldName;
            bool isGrpField;
            bool isDetailField;
            GetGrpDetailFieldInfo(fieldName, tableName, out grpFieldName, out isGrpField, out isDetailField);
            if (isGrpField)
            {
                int rowCnt = dtable.GetRowCount();
                for (int i = 0; i < rowCnt; i++)
                {
                    IDocumentRow nextRow = dtable.GetRow(i);
                    object nextRowGrpVal = nextRow.GetValue(grpFieldName);
                    if (nextRowGrpVal != null && nextRowGrpVal != DBNull.Value &&
                        Convert.ToInt64(nextRowGrpVal) == grpFieldVal)
                    {
                        // Each row is written through SetTableField, so dictionary XML is parsed
                        // once per row and the row's group members are filled too.
                        SetTableField(tableName, i, fieldName, value);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The caller passes the default colour by ref. Handlers can change e.Color, which is
        /// written back. Without subscribers the colour stays as it was.
        /// </summary>
        public void OnForeFieldPaint(string table, int row, string field, string value, ref Color color)
        {
            if (ForeFieldPaint != null)
            {
                DocumentReportFieldPaintEventArgs e = new DocumentReportFieldPaintEventArgs(color, table, row, field, value);
                ForeFieldPaint(this, e);
                color = e.Color;
            }
        }

        public void OnBackFieldPaint(string table, int row, string field, string value, ref Color color)
        {
            if (BackFieldPaint != null)
            {
                DocumentReportFieldPaintEventArgs e = new DocumentReportFieldPaintEventArgs(color, table, row, field, value);
                BackFieldPaint(this, e);
                color = e.Color;
            }
        }

        /// <summary>
        /// Returns null when there is no script or no global variable list. Otherwise the list's
        /// indexer decides the result for the name.
        /// </summary>
        public object GetGlobalVar(string name)
        {
            if (Script == null)
                return null;

            if (Script.GlobalVarList == null)
                return null;

            return Script.GlobalVarList[name];
        }

        /// <summary>
        /// Проверка на редактируемость 
        /// </summary>
        public bool GetTableFieldEditable(string table, int row, string name)
        {
            if (table == "MAIN")
            {
                var resProp = GetPropertyInfoByName(name);
                // For a name that is not a document property, table is rewritten to the first
                // table that has such a column, and the row's own editability is checked.
                if (resProp == null)
                {
                    foreach (PropertyInfo pr in this.Class.Properties)
                    {
                        if (pr.Type == TypeProperty.typeTable)
                        {
                            resProp = pr.GetPropertyByName(name);
                            if (resProp != null)
                            {
                                table = pr.Name;
                                break;
                            }
                        }
                    }
                }
                else return GetEditable(resProp);
            }

            IDocumentTable t = this.GetTable(table);
            if (t == null)
            {
                return true;
            }
            IDocumentRow row_var = t.GetRow(row);
            if (row_var == null)
            {
                return true;
            }
            return row_var.GetEditable(name);
        }
    }
}
