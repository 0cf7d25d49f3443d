/*
 * ZDataset gives scripts a record cursor in one of three modes: over a document's main record,
 * over one of its named tables, or, when built with an IZDataSet, forwarding most calls to that
 * data set. The table constructor resolves the table name, takes a starting row from ZDoc.InitPos
 * and clamps it. Field reads and writes go through get_FldVal and put_FldVal, which find a
 * PropertyInfo by upper-cased name, turn empty values into null or type defaults, round numbers
 * and raise PageDataChanged after a write. Navigation moves prPos and then calls ReSetBOFAndEOF. A
 * non-empty prFilter makes get_RecordCount, GetRow and Delete work only on the rows that
 * FilterComparer accepts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Data;

using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Data;
using ElreNor;

using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using System.Linq;
using System.Data.OleDb;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
    /// Implements IComparer&lt;IDocumentRow&gt; so that GetRow can order a filtered row list with
    /// rows.Sort(this); Compare reads the sort field from prSort.
    /// </summary>
    [Serializable()]
    public class ZDataset : IComparer<IDocumentRow> {
        /// <summary>
        /// Names of the three flag properties. When the document defines FLAGSTATUSN1, writes to
        /// these names on the main record are skipped. Reads or writes of any missing field whose
        /// name starts with FLAGSTATUSN return quietly instead of throwing.
        /// </summary>
        internal const string FLAGS_N1 = "FLAGSTATUSN1";
        internal const string FLAGS_N2 = "FLAGSTATUSN2";
        internal const string FLAGS_N3 = "FLAGSTATUSN3";
        /// <summary>
        /// Cache for HasDocFlagsProp. Only a true result is kept, so a document without the flag
        /// property is checked again on every access.
        /// </summary>
        private bool _HasDocFlagsProp;

        /// <summary>
        /// Set by ReSetBOFAndEOF when a move went past the last row. On an empty table both EOF and
        /// BOF are true.
        /// </summary>
        private bool EOF;
        /// <summary>
        /// Set only by the IZDataSet constructor and by Clone. While it is true, Doc, Field and the
        /// local row state are not consulted by the forwarding members.
        /// </summary>
        private bool isDSDataMode = false; // Режим Working Templates - для работы с таблицами из DataSource или Dataset
        private IZDataSet iDataSet; // Используем для работы с таблицами из DataSource или Dataset

        /// <summary>
        /// The document being scripted and its owner. The table constructor sets both, and ZDoc is
        /// only read there, for the starting position in InitPos.
        /// </summary>
        internal Document Doc;
        internal ZDocument ZDoc;
        /// <summary>
        /// Either an upper-cased table name or "TAB" followed by a number. Null or empty means the
        /// cursor works on the main document record.
        /// </summary>
        internal string Field;
        /// <summary>
        /// When true, get_FldVal returns the column total over all visible rows instead of the
        /// current row's value.
        /// </summary>
        private bool isTotal;

        /// <summary>
        /// Cache filled lazily by the Table property.
        /// </summary>
        private IDocumentTable prTable;
        /// <summary>
        /// Maps a visible row index to a table row index. GetRow reads it when the cursor is sorted
        /// but not filtered.
        /// </summary>
        private Dictionary<int, int> sortedList = new Dictionary<int, int>();
        /// <summary>
        /// Zero-based index of the current visible row; get_RecNo reports it as prPos + 1.
        /// </summary>
        private int prPos;
        private bool BOF = true;
        /// <summary>
        /// Returned unchanged by get_State.
        /// </summary>
        private int prState;
        /// <summary>
        /// A non-empty value makes IsSorted true and names the field that Compare orders by.
        /// </summary>
        private string prSort = "";
        /// <summary>
        /// A DataTable.Select expression. A non-empty value makes IsFiltered true.
        /// </summary>
        private string prFilter = "";
        /// <summary>
        /// Distinct upper-cased field names that put_Filter takes from the left side of each
        /// condition. FilterComparer creates one scratch column per name.
        /// </summary>
        private List<string> filterConditionList;
        /// <summary>
        /// Scratch table with a single row, used to evaluate the filter. It is built on the first
        /// FilterComparer call and disposed whenever the filter changes, so its columns always
        /// match filterConditionList.
        /// </summary>
        private DataTable filterCompareTable;
        /// <summary>
        /// Indexes of rows added by Append or Insert since the last Post or Cancel. Cancel removes
        /// these rows.
        /// </summary>
        private List<int> appRows = new List<int>();

        /// <summary>
        /// True when the document defines the first flag property. The other two flag names are
        /// assumed to come with it.
        /// </summary>
        public bool HasDocFlagsProp {
            get {
                if (_HasDocFlagsProp) {
                    return true;
                }
                // The assignment both caches and returns the lookup result.
                return _HasDocFlagsProp = Doc.GetPropertyInfoByName(FLAGS_N1) != null;
            }
        }

        /// <summary>
        /// Resolves Field through Doc.GetTable on first use. A null result is stored, but because
        /// the check above only tests for null, the lookup is simply tried again next time.
        /// </summary>
        private IDocumentTable Table {
            get {
                if (prTable != null) {
                    return prTable;
                }
                if (string.IsNullOrEmpty(Field)) {
                    return null;
                }
                return prTable = Doc.GetTable(Field);
            }
        }

        #region Конструкторы класса

        /// <summary>
        /// Creates a cursor with no document and no data set; Clone fills it in afterwards.
        /// </summary>
        public ZDataset() {
        }

        /// <summary>
        /// Data-set mode is enabled only for a non-null argument. Passing null leaves a cursor with
        /// no document.
        /// </summary>
        public ZDataset(IZDataSet i_data_set) {
            iDataSet = i_data_set;
            isDSDataMode = iDataSet != null;
        }

        /// <summary>
        /// RCName is read as a table number or a table name. For example, "5" becomes Field "TAB5",
        /// "0" leaves Field null so the cursor is on the main record, and "items" becomes "ITEMS".
        /// Any RCTblType of 1 or more turns this cursor into a totals cursor.
        /// </summary>
        public ZDataset(Document doc, string RCName, int RCTblType, ZDocument zdoc) {
            Doc = doc;
            ZDoc = zdoc;
            if (RCName != null) {
                long tabNumber;
                if (long.TryParse(RCName, out tabNumber)) {
                    if (tabNumber != 0) {
                        Field = "TAB" + tabNumber.ToString();
                    }
                }
                else {
                    Field = RCName.ToUpper();
                }
            }
            // Takes the starting row for this table from ZDoc.InitPos and clamps it. With 4 rows,
            // an InitPos of -3 becomes 0 with BOF set, and 10 becomes 3 with EOF set. With 0 rows,
            // prPos ends at -1 with EOF set.
            if (Table != null && ZDoc.InitPos.ContainsKey(Table.Name)) {
                prPos = ZDoc.InitPos[Table.Name];
                if (prPos < 0) {
                    prPos = 0;
                    BOF = true;
                }
                if (prPos >= get_RecordCount()) {
                    prPos = get_RecordCount() - 1;
                    EOF = true;
                }
            }
            isTotal = RCTblType >= 1;
        }

        #endregion Конструкторы класса

        //
        // Заглушки для описания интерфейса
        //

        public object get_Parent()
        {
            // The parent and pointer accessors keep the scripting interface's shape. Getters
            // return null or 0, and setters ignore their argument.
            return null;
        }

        public void put_Parent(object o)
        {

        }

        public long get_GetlpDataSet()
        {
            return 0;
        }

        public long get_lpNotify()
        {
            return 0;
        }

        public void put_lpNotify(long p)
        { }

        public long get_lpParent()
        {
            return 0;
        }

        public void put_lpParent(long p)
        { }

        /// <summary>
        /// BOF starts out true on a new instance, and the table constructor leaves it true.
        /// </summary>
        public bool get_Bof() {
            if (isDSDataMode) {
                return iDataSet.get_Bof();
            }
            return BOF;
        }

        public bool get_Eof() {
            if (isDSDataMode) {
                return iDataSet.get_Eof();
            }
            return EOF;
        }

        public int get_MaxRecords() {
            if (isDSDataMode) {
                return iDataSet.get_MaxRecords();
            }
            return 0;
        }

        /// <summary>
        /// The main record counts as exactly one record. When filtered, every table row is run
        /// through FilterComparer to get the count, which requires the table object to be a
        /// List&lt;IDocumentRow&gt; for the cast to succeed.
        /// </summary>
        public int get_RecordCount() {
            if (isDSDataMode) {
                return iDataSet.get_RecordCount();
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return 1;
            }
            int nCount = Table.GetRowCount();
            if (nCount == 0) {
                return 0;
            }
            if (IsFiltered) {
                List<IDocumentRow> rows = ((List<IDocumentRow>)Table).FindAll(FilterComparer);
                if (rows != null) {
                    nCount = rows.Count;
                }
                else {
                    nCount = 0;
                }
            }

            return nCount;
        }

        public int get_State() {
            return prState;
        }

        /// <summary>
        /// One-based record number. It is always 1 when the cursor is on the main record.
        /// </summary>
        public int get_RecNo() {
            if (isDSDataMode) {
                return iDataSet.get_RecNo();
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return 1;
            }
            return prPos + 1;
        }

        /// <summary>
        /// Converts to a zero-based index and clamps. For example, put_RecNo(0) sets prPos to -1,
        /// which ReSetBOFAndEOF turns into 0 with BOF set.
        /// </summary>
        public void put_RecNo(int p) {
            if (isDSDataMode) {
                iDataSet.put_RecNo(p);
            }
            else {
                prPos = p - 1;
                ReSetBOFAndEOF();
            }
        }

        //Значение поля
        public object get_FldVal(string index, bool is_origin) {
            // With is_origin false, null text becomes "", a null non-date value becomes its type
            // default from ConvertorPropertyValue.GetValue(prop_info, 0), and floats are rounded.
            // With is_origin true the stored value comes back mostly unchanged. In both cases long
            // and decimal results are returned as double.
            object v = null;
            // The name is upper-cased before any lookup, including the call that forwards to
            // iDataSet.
            index = index.ToUpper();
            try {
                if (isDSDataMode) {
                    return iDataSet.get_FldVal(index);
                }
                PropertyInfo prop_info;

                // Main record branch. An unknown field throws, except for empty names and
                // FLAGSTATUSN* names, which return null so scripts can read flags on documents
                // that lack them.
                if (string.IsNullOrEmpty(Field) || Table == null) {
                    prop_info = Doc.Class.GetPropertyByName(index);
                    if (prop_info == null) {
                        if (string.IsNullOrEmpty(index) || index.StartsWith("FLAGSTATUSN")) {
                            return null;
                        }
                        string strTable;
                        if (Table == null || string.IsNullOrEmpty(Table.Name)) {
                            strTable = "MAIN";
                        }
                        else {
                            strTable = Table.Name;
                        }
                        throw new VBScriptException("\r\nПомилка отримання значення поля " + index + " таблиці " + strTable + "\r\nПоле відсутнє у таблиці!");
                    }

                    // Text values, including dictionaries of text, turn null into "" unless the
                    // raw value was asked for.
                    v = Doc.GetValue(prop_info);
                    if (prop_info.Type == TypeProperty.typeText || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeText)) {
                        if (!is_origin) {
                            v = v ?? "";
                        }
                    }


                    // Date, date-time and time fields stay null; every other null gets the type
                    // default.
                    if (v == null) {
                        if (prop_info.Type != TypeProperty.typeDate && prop_info.Type != TypeProperty.typeDateTime && prop_info.Type != TypeProperty.typeTime) {
                            if (!is_origin) {
                                v = ConvertorPropertyValue.GetValue(prop_info, 0);
                            }
                        }
                    }
                    else if (prop_info.Type == TypeProperty.typeFloat || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeFloat)) {
                        // Non-null floats are rounded by GetDoubleFormattedValue to the property's
                        // high-precision digits, or to 6 digits when none are set.
                        if (!is_origin) {
                            v = GetDoubleFormattedValue(v, prop_info);
                        }
                    }

                    // Long and decimal values are converted to double, and so are non-empty values
                    // of long dictionaries, so scripts always receive a double for numbers.
                    if (v != null && (v is long || v is decimal || !string.IsNullOrEmpty(v.ToString()) && (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeLong))) {
                        v = Convert.ToDouble(v);
                    }
                    return v;
                }

                // In a table, an unknown field returns null instead of throwing as the main record
                // branch does.
                prop_info = Table.GetPropertyByName(index);
                if (prop_info == null) {
                    return null;
                }

                // Reads from the current visible row. If GetRow finds no row, the value is null
                // and then goes through the same null handling as a missing value.
                if (!isTotal) {
                    IDocumentRow row = GetRow(prPos);
                    v = row == null ? null : row.GetValue(prop_info);

                    if (prop_info.Type == TypeProperty.typeText || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeText)) {
                        if (!is_origin) {
                            v = v ?? "";
                        }
                    }
                }
                else {
                    // Text columns are totalled as decimals. Each value is parsed with
                    // TryParseDecimal and values that do not parse are skipped, so "1.5", "abc"
                    // and "2" give "3.5" (written with the current culture's separator).
                    if (prop_info.Type == TypeProperty.typeText || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeText)) {
                        decimal sum = 0;
                        for (int i = 0; i < get_RecordCount(); i++) {
                            IDocumentRow row = GetRow(i);
                            object val = row == null ? null : row.GetValue(prop_info);
                            decimal val_double;
                            if (val != null && val != DBNull.Value && TryParseDecimal(val.ToString(), out val_double)) {
                                sum += val_double;
                            }
                        }
                        v = sum.ToString();
                    }
                    else {
                        // Numeric columns are totalled as double, with nulls counted as 0. The
                        // total is rounded by GetDoubleFormattedValue unless the raw value was
                        // asked for.
                        double sum = 0;
                        for (int i = 0; i < get_RecordCount(); i++) {
                            IDocumentRow row = GetRow(i);
                            object val = row == null ? null : row.GetValue(prop_info);
                            sum += (val == null) ? 0 : Convert.ToDouble(val);
                        }

                        if (!is_origin) {
                            v = GetDoubleFormattedValue(sum, prop_info);
                        }
                        else {
                            v = sum;
                        }
                    }
                }
                // A null value gets the same type default as in the main record branch. A float
                // total was already rounded above and is rounded again here, which gives the same
                // result.
                if (v == null) {
                    if (prop_info.Type != TypeProperty.typeDate && prop_info.Type != TypeProperty.typeDateTime && prop_info.Type != TypeProperty.typeTime) {
                        if (!is_origin) {
                            v = v ?? ConvertorPropertyValue.GetValue(prop_info, 0);
                        }
                    }
                }
                else if (prop_info.Type == TypeProperty.typeFloat || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeFloat)) {
                    if (!is_origin) {
                        v = GetDoubleFormattedValue(v, prop_info);
                    }
                }

                // Dates are round-tripped through their string form, and any date before year 1900
                // is returned as null. For example, DateTime.MinValue gives null.
                if (v != null) {
                    if (v is decimal || v is long || !string.IsNullOrEmpty(v.ToString()) && (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeLong)) {
                        v = Convert.ToDouble(v);
                    }
                    else if (v is DateTime) {
                        DateTime dt;
                        if (DateTime.TryParse(v.ToString(), out dt) && dt.Year >= 1900) {
                            return dt;
                        }
                        else {
                            return null;
                        }
                    }
                }
            }
            catch (Exception e) {
                // The exception is thrown again as a plain Exception with the same message and the
                // original as its InnerException. Callers therefore cannot catch VBScriptException
                // by type here.
                throw new Exception(e.Message, e);
            }
            return v;
        }

        //Значение поля
        public object get_FldVal(string index) {
            // Rounded and defaulted read; the same as get_FldVal(index, false).
            return get_FldVal(index, false);
        }

        public bool get_FldEditable(string index) {
            // Asks the current row when a table is bound, otherwise the document.
            return Table != null
                ? GetRow(prPos).GetEditable(index)
                : Doc.GetEditable(index);
        }

        /// <summary>
        /// Unknown field names are ignored; no exception is raised.
        /// </summary>
        public void put_FldEditable(string index, bool val) {
            PropertyInfo pInfo;
            if (Table != null) {
                IDocumentRow row = GetRow(prPos);
                pInfo = Table.GetPropertyByName(index);
                if (pInfo != null) {
                    row.SetEditable(pInfo, val);
                }
            }
            else {
                pInfo = Doc.Class.GetPropertyByName(index);
                if (pInfo != null) {
                    Doc.SetEditable(pInfo, val);
                }
            }
        }


        /// <summary>
        /// Returns the sum of fields1 minus the sum of fields2, where a missing side counts as
        /// absent. For example, a null first sum and 5 give -5, and two null sums give null.
        /// </summary>
        public object SumNotNull(string fields1, string fields2) {
            object v1 = SumNotNull(fields1);
            object v2 = SumNotNull(fields2);

            if (v2 == null) {
                return v1;
            }
            if (v1 == null) {
                return -Convert.ToDouble(v2);
            }
            return Convert.ToDouble(v1) - Convert.ToDouble(v2);
        }

        /// <summary>
        /// The list is split on ';', '|', space and ','. Every named field must exist and be a
        /// float or long (or a dictionary of one), otherwise an exception is thrown. Only non-null
        /// values are added, and if all of them are null the result is null.
        /// </summary>
        public object SumNotNull(string fields) {
            object v = null;

            if (string.IsNullOrEmpty(fields)) {
                return v;
            }

            var flds = fields.Split(new[] { ';', '|', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (flds.Length == 0) {
                return v;
            }

            var properties = new List<PropertyInfo>();
            foreach (var fld in flds) {
                PropertyInfo prop = null;
                if (Table != null) {
                    prop = Table.GetPropertyByName(fld);
                }
                else {
                    prop = Doc.Class.GetPropertyByName(fld);
                }
                if (prop == null) {
                    throw new Exception("У документі не знайдено поле: '" + fld + "'");
                }
                TypeProperty type = prop.Type == TypeProperty.typeVBDictionary
                    ? prop.DicType
                    : prop.Type;
                if (type != TypeProperty.typeFloat && type != TypeProperty.typeLong) {
                    throw new Exception("Не числове поле: '" + fld + "'");
                }
                properties.Add(prop);
            }
            // On a table with no current row the result is null before any value is read.
            IDocumentRow row = null;
            if (Table != null) {
                row = GetRow(prPos);
                if (row == null) {
                    return v;
                }
            }

            foreach (var prop in properties) {
                var rowValue = Table != null
                    ? row.GetValue(prop)
                    : Doc.GetValue(prop);
                if (rowValue != null) {
                    // A single non-null value is returned in its stored type. Once a second value
                    // is added the result is a double; for example, A = 2 and B = 3.5 give 5.5.
                    if (v == null) {
                        v = rowValue;
                    }
                    else {
                        TypeProperty type = prop.Type == TypeProperty.typeVBDictionary
                            ? prop.DicType
                            : prop.Type;
                        v = Convert.ToDouble(v) + (type == TypeProperty.typeLong
                            ? Convert.ToInt64(rowValue)
                            : Convert.ToDouble(rowValue));
                    }
                }
            }

            return v;
        }

        /// <summary>
        /// Same pattern as SumNotNull with two lists, but the difference is computed as a decimal
        /// and returned as a string. When the second list is all null, the first result is returned
        /// as it is.
        /// </summary>
        public object StrSumNotNull(string fields1, string fields2) {
            object v1 = StrSumNotNull(fields1);
            object v2 = StrSumNotNull(fields2);

            if (v2 == null) {
                return v1;
            }
            if (v1 == null) {
                return (-ConvertToDecimal(v2)).ToString();
            }
            return (ConvertToDecimal(v1) - ConvertToDecimal(v2)).ToString();
        }

        /// <summary>
        /// Returns zero for null, for DBNull and for text that TryParseDecimal rejects.
        /// </summary>
        public static decimal ConvertToDecimal(object value) {
            decimal result;
            if (value != null && value != DBNull.Value && TryParseDecimal(value.ToString(), out result)) {
                return result;
            }
            else {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Unlike SumNotNull, there is no type check. Text values are added as decimals and values
        /// that do not parse count as zero. A single value is returned in its stored type; once two
        /// values are combined the result is a decimal, not a string.
        /// </summary>
        public object StrSumNotNull(string fields) {
            object v = null;

            if (string.IsNullOrEmpty(fields)) {
                return v;
            }

            var flds = fields.Split(new[] { ';', '|', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (flds.Length == 0) {
                return v;
            }

            var properties = new List<PropertyInfo>();
            foreach (var fld in flds) {
                PropertyInfo prop = null;
                if (Table != null) { prop = Table.GetPropertyByName(fld); }
                else { prop = Doc.Class.GetPropertyByName(fld); }
                if (prop == null) { throw new Exception("У документі не знайдено поле: '" + fld + "'"); }
                properties.Add(prop);
            }
            IDocumentRow row = null;
            if (Table != null) {
                row = GetRow(prPos);
                if (row == null) {
                    return v;
                }
            }

            foreach (var prop in properties) {
                var rowValue = Table != null ? row.GetValue(prop) : Doc.GetValue(prop);
                if (rowValue != null) {
                    if (v == null) {
                        v = rowValue;
                    }
                    else {
                        TypeProperty type = (prop.Type == TypeProperty.typeVBDictionary) ? prop.DicType : prop.Type;
                        if (type == TypeProperty.typeText) {
                            v = ConvertToDecimal(v) + ConvertToDecimal(rowValue);
                        }
                        else {
                            // Long values are added as Int64; everything else goes through
                            // ConvertToDecimal.
                            v = ConvertToDecimal(v) + ((type == TypeProperty.typeLong) ? Convert.ToInt64(rowValue) : ConvertToDecimal(rowValue));
                        }
                    }
                }
            }

            return v;
        }

        /// <summary>
        /// Blank input gives "0" and unparsable input is returned unchanged. For example, with '.'
        /// as the separator, "-2.5" gives "2.5".
        /// </summary>
        public string StrAbs(string Par) {
            decimal v1;
            if (string.IsNullOrEmpty(Par) || string.IsNullOrWhiteSpace(Par)) {
                return decimal.Zero.ToString();
            }
            if (TryParseDecimal(Par, out v1)) {
                return Math.Abs(v1).ToString();
            }
            return Par;
        }

        /// <summary>
        /// Blank arguments count as zero, and any argument that will not parse gives "0". For
        /// example, "1.25" and "" give "1.25".
        /// </summary>
        public string StrSum(string Par1, string Par2) {
            decimal v1, v2;
            if (string.IsNullOrEmpty(Par1) || string.IsNullOrWhiteSpace(Par1)) {
                Par1 = decimal.Zero.ToString();
            }
            if (string.IsNullOrEmpty(Par2) || string.IsNullOrWhiteSpace(Par2)) {
                Par2 = decimal.Zero.ToString();
            }
            if (TryParseDecimal(Par1, out v1) && TryParseDecimal(Par2, out v2)) {
                return (v1 + v2).ToString();
            }
            return "0";
        }

        /// <summary>
        /// Same rules as StrSum. For example, "10" and "2.5" give "7.5".
        /// </summary>
        public string StrDiff(string Par1, string Par2) {
            decimal v1, v2;
            if (string.IsNullOrEmpty(Par1) || string.IsNullOrWhiteSpace(Par1)) {
                Par1 = decimal.Zero.ToString();
            }
            if (string.IsNullOrEmpty(Par2) || string.IsNullOrWhiteSpace(Par2)) {
                Par2 = decimal.Zero.ToString();
            }
            if (TryParseDecimal(Par1, out v1) && TryParseDecimal(Par2, out v2)) {
                return (v1 - v2).ToString();
            }
            return "0";
        }

        /// <summary>
        /// On a parse failure it returns the string form of decimal zero.
        /// </summary>
        public string StrMulti(string Par1, string Par2) {
            string str = decimal.Zero.ToString();
            if (string.IsNullOrEmpty(Par1) || string.IsNullOrWhiteSpace(Par1)) {
                Par1 = str;
            }
            if (string.IsNullOrEmpty(Par2) || string.IsNullOrWhiteSpace(Par2)) {
                Par2 = str;
            }
            decimal v1, v2;
            if (TryParseDecimal(Par1, out v1) && TryParseDecimal(Par2, out v2)) {
                return (v1 * v2).ToString();
            }
            return str;
        }

        /// <summary>
        /// Division by zero returns "0" instead of throwing. The result is a full decimal quotient;
        /// for example, "1" and "3" give 0.3333333333333333333333333333.
        /// </summary>
        public string StrDiv(string Par1, string Par2) {
            decimal v1, v2;
            if (string.IsNullOrEmpty(Par1) || string.IsNullOrWhiteSpace(Par1)) {
                Par1 = decimal.Zero.ToString();
            }
            if (string.IsNullOrEmpty(Par2) || string.IsNullOrWhiteSpace(Par2)) {
                Par2 = decimal.Zero.ToString();
            }
            if (TryParseDecimal(Par1, out v1) && TryParseDecimal(Par2, out v2) && v2 != decimal.Zero) {
                return (v1 / v2).ToString();
            }
            return "0";
        }

        /// <summary>
        /// Both '.' and ',' are replaced with the current culture's decimal separator before
        /// decimal.TryParse, so "1.5" and "1,5" both parse as one and a half.
        /// </summary>
        public static bool TryParseDecimal(string s, out decimal result) {
            if (decimal_separator == ",") {
                s = s.Replace(".", decimal_separator);
            }
            else {
                s = s.Replace(",", decimal_separator);
            }
            return decimal.TryParse(s, out result);
        }

        /// <summary>
        /// Each formatting setter and reset below works on the document when no table is bound,
        /// otherwise on the current visible row. It then raises PageDataChanged for the field so
        /// the view redraws.
        /// </summary>
        public void SetFontSize(string fieldName, int val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetFontSize(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetFontSize(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetFontSize(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetFontBold(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetFontBold(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetFontBold(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetFontBold(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetFontItalic(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetFontItalic(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetFontItalic(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetFontItalic(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetFontUnderline(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetFontUnderline(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetFontUnderline(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetFontUnderline(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetForeColor(string fieldName, int val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetForeColor(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetForeColor(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetForeColor(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetBackColor(string fieldName, int val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetBackColor(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetBackColor(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetBackColor(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetBorderLeft(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetBorderLeft(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetBorderLeft(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetBorderLeft(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetBorderRight(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetBorderRight(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetBorderRight(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetBorderRight(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetBorderTop(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetBorderTop(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetBorderTop(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetBorderTop(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetBorderBottom(string fieldName, bool val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetBorderBottom(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetBorderBottom(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetBorderBottom(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetHAlign(string fieldName, int val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetHAlign(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetHAlign(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetHAlign(fieldName);
            InvokeFormatChanged(fieldName);
        }

        public void SetLeftIdent(string fieldName, int val) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.SetLeftIdent(fieldName, val);
            InvokeFormatChanged(fieldName);
        }

        public void ResetLeftIdent(string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ResetLeftIdent(fieldName);
            InvokeFormatChanged(fieldName);
        }

        /// <summary>
        /// Merge operations change only the current row or the document and raise no
        /// PageDataChanged notification.
        /// </summary>
        public void ClearMerges() {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.ClearMerges();
        }

        public void MergeWithField(int colStart, int colLength, int rowStart, int rowLength, string fieldName) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.MergeWithField(colStart, colLength, rowStart, rowLength, fieldName);
        }

        public void MergeWithText(int colStart, int colLength, int rowStart, int rowLength, string text) {
            IDocumentRow row = Table == null ? Doc : GetRow(prPos);
            row.MergeWithText(colStart, colLength, rowStart, rowLength, text);
        }

        /// <summary>
        /// Requires Doc to be a VisualDocument. The event is raised with the table name, or "MAIN"
        /// for the main record, together with the current row and the field name.
        /// </summary>
        private void InvokeFormatChanged(string fieldName) {
            var doc = Doc as VisualDocument;
            var dlgt = doc.PageDataChanged;
            if (dlgt != null && dlgt.GetInvocationList().Length > 0) {
                dlgt(Table != null ? Table.Name : "MAIN", prPos, fieldName);
            }
        }

        /// <summary>
        /// Rounds through decimal with midpoint away from zero, to the property's high-precision
        /// digits or to 6. For example, 2.0000005 becomes 2.000001. Zero is returned without
        /// rounding. Values beyond the decimal range of about 7.9e28 make Convert.ToDecimal throw
        /// OverflowException.
        /// </summary>
        private object GetDoubleFormattedValue(object d_val, PropertyInfo p_info) {
            sbyte digit = 6;
            if (p_info.HightPrecisionDigitVal > 0) {
                digit = p_info.HightPrecisionDigitVal;
            }

            double d = Convert.ToDouble(d_val);
            if (d == 0) {
                return d;
            }
            if (d > 0 && d < 0.0001 || (d < 0 && d > -0.0001)) {
                d = (double)(double)Math.Round(Convert.ToDecimal(d), digit, MidpointRounding.AwayFromZero);
            }
            else {
                d = (double)(double)Math.Round(Convert.ToDecimal(d), digit, MidpointRounding.AwayFromZero);
            }
            return d;
        }


        /// <summary>
        /// Writes a field value after normalising it. Empty strings become null for float, long,
        /// date and decimal-in-text fields. Unless is_origin is set, non-zero floats are rounded in
        /// units of MultiplyValue. After the value is stored, the field's entry in the report error
        /// list is removed and PageDataChanged is raised.
        /// </summary>
        public void put_FldVal(string index, object val, bool is_origin) {
            index = index.ToUpper();
            try {
                if (isDSDataMode) {
                    if (iDataSet != null) {
                        iDataSet.put_FldVal(index, val);
                    }
                    return;
                }

                // The document's "um_digit" attribute gives the default number of rounding digits.
                // A per-field value from GetDigit replaces it when that value is not -1.
                int roundDigit = Convert.ToInt32(Doc.GetAttribute("um_digit"));
                PropertyInfo prop_info = null;
                if (string.IsNullOrEmpty(Field) || Table == null) {
                    // When the document has flag properties, writes to the three flag names on the
                    // main record find no property and so end at the quiet return below.
                    if (!HasDocFlagsProp || (string.CompareOrdinal(index, FLAGS_N1) != 0 && string.CompareOrdinal(index, FLAGS_N2) != 0 && string.CompareOrdinal(index, FLAGS_N3) != 0)) {
                        prop_info = Doc.GetPropertyInfoByName(index);
                    }
                }
                else {
                    // Stops without writing when there is no current row or the stored value is
                    // the same object as val. Because != on object compares references, equal
                    // boxed numbers still count as different and are written.
                    if (GetRow(prPos) != null && GetRow(prPos).GetValue(index) != val) {
                        prop_info = Table.GetPropertyByName(index);
                    }
                    else {
                        return;
                    }
                }

                if (prop_info == null) {
                    // Missing flag fields and empty names are ignored; any other unknown field
                    // throws.
                    if (string.IsNullOrEmpty(index) || index.StartsWith("FLAGSTATUSN")) {
                        return;
                    }
                    string strTable;
                    if (Table == null || string.IsNullOrEmpty(Table.Name)) {
                        strTable = "MAIN";
                    }
                    else {
                        strTable = Table.Name;
                    }
                    throw new VBScriptException("\r\nПомилка запису значення поля " + index + " таблиці " + strTable + "\r\nПоле відсутнє у таблиці!");
                }

                // Float fields: empty text becomes null. Otherwise a non-zero value is rounded to
                // roundDigit digits in units of MultiplyValue.
                if (prop_info.Type == TypeProperty.typeFloat || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeFloat)) {
                    if (string.IsNullOrEmpty(val == null ? string.Empty : val.ToString())) { //Если строка - пустая, то и берем NULL
                        val = null;
                    }
                    else {
                        if (!is_origin) {
                            double d = Convert.ToDouble(val);
                            if (d != 0) {
                                int digit = GetDigit(prop_info);
                                if (digit > -1) {
                                    roundDigit = digit;
                                }

                                // For example, 1234.567 with MultiplyValue 1000 and 2 digits gives
                                // 1.234567, which rounds to 1.23 and is stored as 1230.
                                val = (double)(double)Math.Round(Convert.ToDecimal(d / prop_info.MultiplyValue), roundDigit, MidpointRounding.AwayFromZero) * prop_info.MultiplyValue;
                            }
                        }
                    }
                }
                else {
                    if (prop_info.Type == TypeProperty.typeText) {
                        // Text fields with Digits set and a MaxLength of 28 hold decimal numbers.
                        // They are rounded like floats unless is_origin is set or the text does
                        // not parse, in which case the text is stored unchanged.
                        if (prop_info.Digits.GetValueOrDefault(-1) > -1 && prop_info.MaxLength == 28) {
                            if (string.IsNullOrEmpty(val == null ? string.Empty : val.ToString())) { //Если строка - пустая, то и берем NULL
                                val = null;
                                goto Set;
                            }

                            decimal parsedValue;
                            if (is_origin || !TryParseDecimal(val.ToString(), out parsedValue)) {
                                goto Set;
                            }
                            int digit = GetDigit(prop_info);
                            if (digit > -1) {
                                roundDigit = digit;
                            }
                            val = Math.Round(Convert.ToDecimal(parsedValue / prop_info.MultiplyValue), roundDigit, MidpointRounding.AwayFromZero) * prop_info.MultiplyValue;
                            // Formats with exactly roundDigit decimals and then parses back, which
                            // keeps the trailing zeros but drops group separators. For example,
                            // 1234.5 with 2 digits becomes "1,234.50" and then "1234.50" when '.'
                            // is the decimal separator.
                            val = ((decimal)val).ToString(string.Format("N{0}", roundDigit));
                            decimal newValue;
                            val = val.ToString().Length > 0 && decimal.TryParse(val.ToString(), out newValue) ? newValue.ToString() : string.Empty;
                            goto Set;
                        }
                    }

                    // Long fields, including long dictionaries, store empty text as null.
                    if (prop_info.Type == TypeProperty.typeLong || (prop_info.Type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeLong)) {
                        if (string.IsNullOrEmpty(val == null ? string.Empty : val.ToString())) {
                            val = null;
                            goto Set;
                        }
                    }

                    // Date, date-time and time fields store empty text as null.
                    if (prop_info.Type == TypeProperty.typeDateTime || prop_info.Type == TypeProperty.typeDate || prop_info.Type == TypeProperty.typeTime) {
                        if (string.IsNullOrEmpty(val == null ? string.Empty : val.ToString())) {
                            val = null;
                        }
                    }
                }
            // Main record path. Whitespace-only text is stored as null. The error list entry is
            // cleared for row 0, and the event is raised with "MAIN", row 0 and the field name.
            Set:
                if (string.IsNullOrEmpty(Field) || Table == null) {
                    if (prop_info.Type == TypeProperty.typeText || ((prop_info.DicType == TypeProperty.typeText) && prop_info.Type == TypeProperty.typeDictionary)) {
                        if (val != null && val.ToString().Trim().Length == 0) {
                            val = null;
                        }
                    }
                    Doc.SetValue(prop_info, val);
                    ReportView.RemoveFromErrorList((IDocumentReport)(Doc as VisualDocument), index, 0);

                    var doc = Doc as VisualDocument;
                    var dlgt = doc.PageDataChanged;
                    if (dlgt != null && dlgt.GetInvocationList().Length > 0) {
                        dlgt("MAIN", 0, index);
                    }
                    return;
                }

                // Table path. The same reference check as above runs again, and the error entry
                // and event use the table name and the current row index.
                if (GetRow(prPos) != null && GetRow(prPos).GetValue(index) != val) {
                    if (prop_info.Type == TypeProperty.typeText || ((prop_info.DicType == TypeProperty.typeText) && prop_info.Type == TypeProperty.typeDictionary)) {
                        if (val != null && val.ToString().Trim().Length == 0) {
                            val = null;
                        }
                    }

                    GetRow(prPos).SetValue(prop_info, val);
                    ReportView.RemoveFromErrorList((IDocumentReport)(Doc as VisualDocument), index, prPos);
                    var doc = Doc as VisualDocument;
                    var dlgt = doc.PageDataChanged;
                    if (dlgt != null && dlgt.GetInvocationList().Length > 0) {
                        dlgt(Table.Name, prPos, index);
                    }
                }
            }
            catch (Exception e) {
                // Rethrown as a plain Exception with the original kept as InnerException, as in
                // get_FldVal.
                throw new Exception(e.Message, e);
            }
        }

        public void put_FldVal(string index, object val) {
            put_FldVal(index, val, false);
        }

        /// <summary>
        /// Holds the first character of the current culture's decimal separator, read once when the
        /// type is initialised. A later culture change is not picked up.
        /// </summary>
        private static string decimal_separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();

        /// <summary>
        /// Finds the rounding digits for a field. On a VisualDocument with no report rows it uses
        /// HightPrecisionDigitVal if positive, otherwise Digits, or -1. Otherwise the first report
        /// cell whose trimmed, upper-cased FieldName matches gives its high-precision digits (6
        /// when unset) or its Digits. It returns -1 when no cell matches or Doc is not a
        /// VisualDocument.
        /// </summary>
        private int GetDigit(PropertyInfo p_info) {
            var reportDoc = Doc as VisualDocument;
            if (reportDoc != null) {
                string prop_name = p_info.Name.ToUpper().Trim();
                int row_count = reportDoc.Report.Rows.Count;
                if (row_count == 0) {
                    if (p_info.HightPrecisionDigitVal > 0) {
                        return p_info.HightPrecisionDigitVal;
                    }
                    return p_info.Digits == null ? -1 : p_info.Digits.Value;
                }

                for (int i = 0; i < row_count; i++) {
                    var report_row = reportDoc.Report.Rows[i];
                    for (int j = 0, j_count = report_row.Cells.Count; j < j_count; j++) {
                        var dbCell = report_row.Cells[j] as MELVILIA.Report.ReportDBCell;
                        if (dbCell != null && string.CompareOrdinal(dbCell.FieldName.ToUpper().Trim(), prop_name) == 0) {
                            if (dbCell.HightPrecision) {
                                if (dbCell.HightPrecisionDigitVal > 0) {
                                    return dbCell.HightPrecisionDigitVal;
                                }
                                return 6;
                            }
                            else {
                                return dbCell.Digits;
                            }
                        }
                    }
                }
            }
            return -1;
        }

        //Значение без округления
        public object get_FldOrigVal(string index) {
            // Reads the value without rounding or default substitution, or forwards to the data
            // set's own raw accessor.
            index = index.ToUpper();
            if (isDSDataMode) {
                return iDataSet.get_FldOrigVal(index);
            }
            return get_FldVal(index, true);
        }

        //Типа не кругленное
        public void put_FldOrigVal(string index, object val) {
            // Writes with is_origin true, which skips rounding but still turns empty strings into
            // null and raises the change notification.
            index = index.ToUpper();
            if (isDSDataMode) {
                iDataSet.put_FldOrigVal(index, val);
                return;
            }
            put_FldVal(index, val, true);
        }

        /// <summary>
        /// Returns MultiplyValue for float fields and 1 for every other field, including unknown
        /// names.
        /// </summary>
        private int GetFldMultiply(string field_name) {
            PropertyInfo prop_info = null;
            if (string.IsNullOrEmpty(Field) || Table == null) {
                prop_info = Doc.GetPropertyInfo(field_name);
            }
            else {
                prop_info = Table.GetPropertyByName(field_name);
            }

            if (prop_info == null) {
                return 1;
            }

            TypeProperty type = prop_info.Type;
            if (type == TypeProperty.typeFloat || (type == TypeProperty.typeVBDictionary && prop_info.DicType == TypeProperty.typeFloat)) {
                return prop_info.MultiplyValue;
            }
            return 1;
        }

        /// <summary>
        /// Returns a new ZFields wrapper bound to this cursor on every call.
        /// </summary>
        public ZFields get_Fields() {
            return new ZFields(this);
        }

        /// <summary>
        /// The index returned by Table.NewRow becomes the current row and is remembered so that
        /// Cancel can remove it. BOF and EOF are not recalculated.
        /// </summary>
        public void Append() {
            if (isDSDataMode) {
                iDataSet.Append();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            prPos = Table.NewRow();
            appRows.Add(prPos);
        }

        public void Insert() {
            Insert(1);
        }

        /// <summary>
        /// With afterCurrent equal to 1 the row goes after the current one, otherwise at the
        /// current position. For example, at prPos 2, Insert() puts the row at 3 and Insert(0) puts
        /// it at 2. The new row becomes current either way.
        /// </summary>
        public void Insert(int afterCurrent) {
            if (isDSDataMode) {
                iDataSet.Insert(afterCurrent);
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            prPos = Table.InsertRow(afterCurrent == 1 ? prPos + 1 : prPos);
            appRows.Add(prPos);
        }

        /// <summary>
        /// Returns the zero-based position after clamping. For example, with 5 rows and prPos 3,
        /// MoveBy(4) goes to 7, is clamped to 4 and sets EOF. Without a table it returns 0.
        /// </summary>
        public int MoveBy(int NumRecords) {
            if (isDSDataMode) {
                return iDataSet.MoveBy(NumRecords);
            }

            if (string.IsNullOrEmpty(Field) || Table == null) {
                return 0;
            }
            prPos += NumRecords;
            ReSetBOFAndEOF();
            return prPos;
        }

        /// <summary>
        /// On the last row, Next sets EOF while prPos stays on that row. For example, with 3 rows
        /// at prPos 2, prPos becomes 3, is clamped back to 2 and EOF is set, so a loop that tests
        /// Eof after Next ends there.
        /// </summary>
        public void Next() {
            if (isDSDataMode) {
                iDataSet.Next();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            prPos++;
            ReSetBOFAndEOF();
        }

        /// <summary>
        /// On the first row, Prior goes to -1, which is clamped to 0 with BOF set.
        /// </summary>
        public void Prior() {
            if (isDSDataMode) {
                iDataSet.Prior();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            prPos--;
            ReSetBOFAndEOF();
        }

        /// <summary>
        /// Unlike the other moves it has no Field check. On the main record get_RecordCount gives
        /// 1, so both flags are cleared.
        /// </summary>
        public void First() {
            if (isDSDataMode) {
                iDataSet.First();
                return;
            }
            prPos = 0;
            ReSetBOFAndEOF();
        }

        /// <summary>
        /// On an empty table prPos becomes -1, and ReSetBOFAndEOF resets it to 0 with both flags
        /// set.
        /// </summary>
        public void Last() {
            if (isDSDataMode) {
                iDataSet.Last();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            prPos = get_RecordCount() - 1;
            ReSetBOFAndEOF();
        }

        /// <summary>
        /// When filtered, the visible row is looked up in the underlying list so that the correct
        /// table row is removed. prPos then moves back one so that Next lands on the row after the
        /// deleted one. For example, deleting B from A, B, C at position 1 leaves position 0, and
        /// Next goes to C.
        /// </summary>
        public void Delete() {
            if (isDSDataMode) {
                iDataSet.Delete();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            if (IsFiltered) {
                IDocumentRow delRow = GetRow(prPos);
                if (delRow != null) {
                    Table.RemoveRow(((List<IDocumentRow>)Table).IndexOf(delRow));
                }
            }
            else {
                Table.RemoveRow(prPos);
            }
            prPos--;
            ReSetBOFAndEOF();
        }

        /// <summary>
        /// With no rows it sets prPos to 0 and both flags. Otherwise it clears both flags and
        /// clamps prPos into 0 to recordCount - 1, setting BOF or EOF on whichever side was
        /// exceeded.
        /// </summary>
        public void ReSetBOFAndEOF() {
            var recordCount = get_RecordCount();
            if (recordCount == 0) {
                prPos = 0;
                BOF = true;
                EOF = true;
                return;
            }
            BOF = false;
            EOF = false;
            if (prPos < 0) {
                prPos = 0; BOF = true;
            }
            if (prPos >= recordCount) {
                prPos = recordCount - 1; EOF = true;
            }

        }

        /// <summary>
        /// Field writes are applied at once, so Post only forgets the added rows, and a later
        /// Cancel will not remove them.
        /// </summary>
        public void Post() {
            if (isDSDataMode) {
                iDataSet.Post();
                return;
            }
            appRows.Clear();
        }

        /// <summary>
        /// Removes only the rows added since the last Post; changed field values are kept.
        /// </summary>
        public void Cancel() {
            if (isDSDataMode) {
                iDataSet.Cancel();
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            // Removes by stored index, highest first, so removing one row does not shift the
            // indexes still to be removed.
            foreach (var rowIdx in appRows.OrderByDescending(i => i)) {
                // Indexes that no longer resolve to a row are skipped.
                if (GetRow(rowIdx) != null) {
                    Table.RemoveRow(rowIdx);
                }
            }
            appRows.Clear();
        }

        /// <summary>
        /// On an empty table a row is appended so that writes have a target; otherwise nothing
        /// happens.
        /// </summary>
        public void Edit() {
            if (get_RecordCount() == 0) {
                Append();
            }
        }

        public string get_Sort() {
            if (isDSDataMode) {
                return iDataSet.get_Sort();
            }
            return prSort;
        }

        /// <summary>
        /// Null or empty sort strings are ignored. Otherwise the underlying table is reordered by
        /// Table.Sort.
        /// </summary>
        public void put_Sort(string p) {
            if (isDSDataMode) {
                iDataSet.put_Sort(p);
                return;
            }
            if (string.IsNullOrEmpty(p)) {
                return;
            }
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            Table.Sort(p);
        }

        public bool IsSorted {
            get {
                return !string.IsNullOrEmpty(prSort);
            }
        }

        public bool IsFiltered {
            get {
                return !string.IsNullOrEmpty(prFilter);
            }
        }

        /// <summary>
        /// Returns the row for a visible index. Without sort or filter it is the table row. When
        /// sorted only, the index is mapped through sortedList. When filtered, the matching rows
        /// are collected again on every call and, if sorted, ordered with Compare. An index beyond
        /// the number of matches falls back to the unfiltered table row.
        /// </summary>
        public IDocumentRow GetRow(int row_index) {
            var docTable = Table;
            if (!IsSorted && !IsFiltered) {
                return Table.GetRow(row_index);
            }
            if (IsSorted && !IsFiltered) {
                int sorted_row_index = sortedList[row_index];
                return docTable.GetRow(sorted_row_index);
            }
            if (IsFiltered) {
                List<IDocumentRow> rows = ((List<IDocumentRow>)Table).FindAll(FilterComparer);
                if (rows == null || rows.Count == 0) {
                    return null;
                }
                if (row_index >= rows.Count) {
                    return Table.GetRow(row_index);
                }
                if (!IsSorted) {
                    return rows[row_index];
                }
                rows.Sort(this);
                return rows[row_index];
            }
            return null;
        }

        /// <summary>
        /// Predicate that decides whether a row passes prFilter. It copies the row's values for the
        /// filter fields into the one-row scratch table and runs DataTable.Select; the row matches
        /// when anything is selected.
        /// </summary>
        private bool FilterComparer(IDocumentRow row) {
            // With no condition fields every row matches.
            if (filterConditionList.Count == 0) {
                return true;
            }

            // Column types follow the fields: float becomes double, long becomes Int64, and date,
            // date-time and time become DateTime, so the filter expression compares them by type.
            // Other fields are compared as strings.
            if (filterCompareTable == null) {
                filterCompareTable = new DataTable();
                foreach (string fldName in filterConditionList) {
                    DataColumn dtCol = null;
                    PropertyInfo propertyInfo = Table.GetPropertyByName(fldName);
                    if (propertyInfo != null) {
                        dtCol = new DataColumn(fldName, typeof(string));
                        TypeProperty type = propertyInfo.Type;
                        if (type == TypeProperty.typeFloat || (type == TypeProperty.typeVBDictionary && propertyInfo.DicType == TypeProperty.typeFloat)) {
                            dtCol.DataType = typeof(double);
                        }
                        else if (type == TypeProperty.typeLong || (type == TypeProperty.typeVBDictionary && propertyInfo.DicType == TypeProperty.typeLong)) {
                            dtCol.DataType = typeof(Int64);
                        }
                        else if (type == TypeProperty.typeDate || type == TypeProperty.typeDateTime || type == TypeProperty.typeTime) {
                            dtCol.DataType = typeof(DateTime);
                        }
                    }
                    if (dtCol != null && !filterCompareTable.Columns.Contains(dtCol.ColumnName)) {
                        filterCompareTable.Columns.Add(dtCol);
                    }
                }
            }

            // The scratch table is reset to exactly one row, so Select tests only the current row.
            filterCompareTable.Rows.Clear();
            filterCompareTable.Rows.Add(filterCompareTable.NewRow());
            DataRow drEval = filterCompareTable.Rows[0];
            foreach (var fldName in filterConditionList) {
                object compareV = null;
                PropertyInfo propertyInfo = Table.GetPropertyByName(fldName);
                compareV = row == null ? null : row.GetValue(propertyInfo);
                // Null becomes DBNull so that "IS NULL" conditions in the filter work.
                drEval[fldName] = compareV ?? DBNull.Value;
            }
            DataRow[] drEvals = filterCompareTable.Select(prFilter);
            return drEvals != null && drEvals.Length > 0;
        }

        public string get_Filter() {
            if (isDSDataMode) {
                return iDataSet.get_Filter();
            }
            return prFilter;
        }

        /// <summary>
        /// Runs only when the filter changes. A null filter becomes "" and turns filtering off. The
        /// field names are found by upper-casing, removing parentheses, splitting on " AND " and "
        /// OR ", and keeping the trimmed text before the first operator. For example, "(Qty &gt; 5)
        /// AND Name = 'x'" gives QTY and NAME. prFilter itself keeps its original case for Select.
        /// </summary>
        public void put_Filter(string p) {
            if (isDSDataMode) {
                iDataSet.put_Filter(p);
                return;
            }



            if (prFilter != p) {
                prFilter = p ?? "";
                if (filterConditionList == null) {
                    filterConditionList = new List<string>();
                }
                else {
                    filterConditionList.Clear();
                }
                string[] conditions = prFilter.ToUpper().Replace(")", "").Replace("(", "").Split(new string[] { " AND ", " OR " }, StringSplitOptions.RemoveEmptyEntries);

                // The old scratch table is disposed so that FilterComparer builds its columns
                // again for the new field list.
                if (filterCompareTable != null) {
                    filterCompareTable.Dispose();
                    filterCompareTable = null;
                }

                foreach (string cond in conditions) {
                    string[] condParts = cond.Split(new string[] { "=", "<>", ">", "<", ">=", "<=", " IS " }, StringSplitOptions.RemoveEmptyEntries);
                    if (!filterConditionList.Contains(condParts[0].Trim())) {
                        filterConditionList.Add(condParts[0].Trim());
                    }
                }
                // Goes back to the first visible row and sets both flags from the filtered count.
                prPos = 0;
                if (get_RecordCount() > 0) {
                    BOF = false;
                    EOF = false;
                }
                else {
                    BOF = true;
                    EOF = true;
                }
            }
        }

        public void Clear() {
            if (isDSDataMode) {
                iDataSet.Clear();
                return;
            }
            Clear(false);
        }

        /// <summary>
        /// Removes every row by always deleting index 0. With Full false, one new empty row is
        /// added and becomes current; with Full true, prPos is left at -1. BOF, EOF and appRows are
        /// not touched.
        /// </summary>
        public void Clear(bool Full) {
            if (string.IsNullOrEmpty(Field) || Table == null) {
                return;
            }
            while (Table.GetRowCount() > 0) {
                Table.RemoveRow(0);
            }
            prPos = -1;
            if (!Full) {
                prPos = Table.NewRow();
            }
        }

        /// <summary>
        /// Always true; the setter below ignores its argument.
        /// </summary>
        public bool get_ShowException() {
            return true;
        }

        public void put_ShowException(bool p) {
        }

        public void SetlpDataSet(int Value, int lpFieldList) {

        }

        /// <summary>
        /// The "um_code" attribute as an integer, or 2 when it is empty. A non-numeric value makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public int get_UM() {
            var um_code = Doc.GetAttribute("um_code");
            if (string.IsNullOrEmpty(um_code)) {
                return 2;
            }
            return Convert.ToInt32(Doc.GetAttribute("um_code"));
        }

        public void put_UM(int p) {
        }

        /// <summary>
        /// Maps a document property to the .NET type used for DataTable columns. VB dictionaries
        /// use their element type, and any unlisted type becomes string. A null property gives the
        /// result of looking up System.Nullable by name.
        /// </summary>
        public static Type GetTypeFromDocPropertyInfo(PropertyInfo propertyInfo) {
            if (propertyInfo == null) {
                return Type.GetType("System.Nullable");
            }
            switch (propertyInfo.Type) {
                case TypeProperty.typeBool: {
                        return Type.GetType("System.Boolean");
                    }
                case TypeProperty.typeDate:
                case TypeProperty.typeDateTime: {
                        return Type.GetType("System.DateTime");
                    }
                case TypeProperty.typeFloat: {
                        return Type.GetType("System.Double");
                    }
                case TypeProperty.typeGuid: { //Guid (Уникален.идент.)
                        return Type.GetType("System.Guid");
                    }
                case TypeProperty.typeLong: {//Целое число
                        return typeof(Int64);
                    }
                case TypeProperty.typeText: {
                        return Type.GetType("System.String");
                    }
                case TypeProperty.typeVBDictionary: {
                        return GetTypeFromDocPropertyInfoVBDict(propertyInfo);
                    }
                case TypeProperty.typeTime: {
                        return Type.GetType("System.DateTime");
                    }
            }
            return typeof(string);
        }


        /// <summary>
        /// Получить тип на основе доктовского PropertyInfo для VB-массива
        /// </summary>
        /// <param name="propertyInfo">Доктовский PropertyInfo</param>
        /// <returns>Тип поля</returns>
        public static Type GetTypeFromDocPropertyInfoVBDict(PropertyInfo propertyInfo) {
            // Same mapping applied to the element type of the dictionary.
            switch (propertyInfo.DicType) {
                case TypeProperty.typeBool: {
                        return Type.GetType("System.Boolean");
                    }
                case TypeProperty.typeDate:
                case TypeProperty.typeDateTime: {
                        return Type.GetType("System.DateTime");
                    }
                case TypeProperty.typeFloat: {
                        return Type.GetType("System.Double");
                    }
                case TypeProperty.typeGuid: { //Guid (Уникален.идент.)
                        return Type.GetType("System.Guid");
                    }
                case TypeProperty.typeLong: {//Целое число
                        return typeof(Int64);
                    }
                case TypeProperty.typeText: {
                        return Type.GetType("System.String");
                    }
                case TypeProperty.typeTime: {
                        return Type.GetType("System.DateTime");
                    }
            }
            return typeof(string);
        }

        //Клон датасета
        public ZDataset Clone() {
            // Always returns a cursor in data-set mode that is independent of this one. It holds
            // either a clone of iDataSet or a DataTable copy of the bound table's rows wrapped in
            // ZPDataSet. It reads prTable, which the table constructor has already filled through
            // Table. On the main record there is nothing to copy and the clone has no data set.
            var res = new ZDataset();

            if (iDataSet != null) {
                res.iDataSet = (IZDataSet)iDataSet.Clone();
            }
            else {
                var tableName = Field;
                var docTable = prTable;
                if (docTable != null) {
                    var dTable = new DataTable(tableName);
                    int dtColCount = 0;
                    foreach (var prop in docTable.Properties) {
                        // A duplicate property name keeps only its first column, and dtColCount
                        // counts the columns actually added.
                        if (!dTable.Columns.Contains(prop.Name)) {
                            var dc = new DataColumn(prop.Name, GetTypeFromDocPropertyInfo(prop));
                            // DateTime columns use Unspecified mode so that copied dates are not
                            // shifted between local time and UTC.
                            if (dc.DataType == typeof(DateTime)) {
                                dc.DateTimeMode = DataSetDateTime.Unspecified;
                            }
                            dTable.Columns.Add(dc);
                            dtColCount++;
                        }
                    }

                    int docPropLen = docTable.Properties.Length;
                    for (int i = 0; i < docTable.GetRowCount(); i++) {
                        var row = docTable.GetRow(i);
                        var values = new object[dtColCount];
                        for (int j = 0; j < docPropLen; j++) {
                            var propInfo = docTable.Properties[j];
                            var val = row.GetValue(propInfo);
                            // Null values are stored as DBNull in the copied row.
                            values[j] = val == null ? DBNull.Value : val;
                        }
                        dTable.Rows.Add(values);
                    }

                    res.iDataSet = new ZPDataSet(dTable);
                }
            }

            // Sort and filter are not carried over, and the clone starts at row 0 with its flags
            // set from its own record count.
            res.isDSDataMode = res.iDataSet != null;
            res.sortedList = new Dictionary<int, int>();
            res.appRows = new List<int>();
            res.prPos = 0;
            if (res.get_RecordCount() > 0) {
                res.BOF = false;
                res.EOF = false;
            }
            else {
                res.BOF = true;
                res.EOF = true;
            }
            return res;
        }

        /// <summary>
        /// Both locate methods always return false without searching.
        /// </summary>
        public bool Locate(string FldName, string FldValue) {
            return false;
        }

        public bool Locate2(string FldNames, string FldValue1, string FldValue2) {
            return false;
        }

        //Количество полей
        internal int get_FieldsCount() {
            // Nested table properties are not counted, so this count and the indexes used by
            // get_FieldProp and FieldIndex agree.
            if (isDSDataMode) {
                return iDataSet.get_FieldsCount();
            }

            PropertyInfo[] prop_infos;
            if (string.IsNullOrEmpty(Field) || Table == null) {
                prop_infos = Doc.Properties;
            }
            else {
                prop_infos = Table.Properties;
            }

            int idx = 0;
            foreach (var prop_info in prop_infos) {
                if (prop_info.Type != TypeProperty.typeTable) {
                    idx++;
                }
            }
            return idx;
        }

        /// <summary>
        /// The index counts only non-table properties. For example, with properties A (text), T
        /// (table) and B (float), index 1 gives B. An index out of range gives null.
        /// </summary>
        internal PropertyInfo get_FieldProp(int idx) {
            if (isDSDataMode) {
                return iDataSet.get_FieldProp(idx);
            }
            PropertyInfo[] prop_infos;
            if (string.IsNullOrEmpty(Field) || Table == null) {
                prop_infos = Doc.Properties;
            }
            else {
                prop_infos = Table.Properties;
            }

            int i = 0;
            foreach (var prop_info in prop_infos) {
                if (prop_info.Type != TypeProperty.typeTable) {
                    if (i == idx) {
                        return prop_info;
                    }
                    i++;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches names case-insensitively and reports the same index that get_FieldProp uses.
        /// When no field matches, it returns false with idx set to -1 and pi set to null.
        /// </summary>
        internal bool FieldIndex(string name, out int idx, out PropertyInfo pi) {
            idx = -1;
            pi = null;

            if (isDSDataMode) {
                int fieldsCount = iDataSet.get_FieldsCount();
                for (int i = 0; i < fieldsCount; i++) {
                    PropertyInfo prop_info = iDataSet.get_FieldProp(i);
                    if (string.Compare(prop_info.Name, name, true) == 0) {
                        idx = i;
                        pi = prop_info;
                        return true;
                    }
                }

            }
            else {
                PropertyInfo[] prop_infos;
                if (string.IsNullOrEmpty(Field) || Table == null) {
                    prop_infos = Doc.Properties;
                }
                else {
                    prop_infos = Table.Properties;
                }
                int i = 0;
                foreach (var prop_info in prop_infos) {
                    if (prop_info.Type != TypeProperty.typeTable) {
                        if (string.Compare(prop_info.Name, name, true) == 0) {
                            idx = i;
                            pi = prop_info;
                            return true;
                        }
                        i++;
                    }
                }
            }
            return false;
        }


        #region IComparer<IDocumentRow> Members

        /// <summary>
        /// Nulls sort before any value. Floats and longs are compared as numbers, dates by time,
        /// and anything else by culture-aware string comparison.
        /// </summary>
        public int Compare(IDocumentRow x, IDocumentRow y) {
            PropertyInfo prop = Table.GetPropertyByName(prSort);

            var lhsV = x.GetValue(prop);
            var rhsV = y.GetValue(prop);

            if (lhsV == null && rhsV == null) { return 0; }
            if (lhsV != null && rhsV == null) { return 1; }
            if (lhsV == null && rhsV != null) { return -1; }


            if (prop.Type == TypeProperty.typeFloat || (prop.Type == TypeProperty.typeVBDictionary && prop.DicType == TypeProperty.typeFloat)) {
                double lhsD = Convert.ToDouble(lhsV);
                double rhsD = Convert.ToDouble(rhsV);
                if (lhsD > rhsD) {
                    return 1;
                }
                else if (lhsD < rhsD) {
                    return -1;
                }
                else {
                    return 0;
                }
            }

            if (prop.Type == TypeProperty.typeLong || (prop.Type == TypeProperty.typeVBDictionary && prop.DicType == TypeProperty.typeLong)) {
                var lhsD = Convert.ToInt64(lhsV);
                var rhsD = Convert.ToInt64(rhsV);
                if (lhsD > rhsD) {
                    return 1;
                }
                else if (lhsD < rhsD) {
                    return -1;
                }
                else {
                    return 0;
                }
            }

            if (prop.Type == TypeProperty.typeDate || prop.Type == TypeProperty.typeDateTime || prop.Type == TypeProperty.typeTime) {
                DateTime lhsD = Convert.ToDateTime(lhsV);
                DateTime rhsD = Convert.ToDateTime(rhsV);
                if (lhsD > rhsD) {
                    return 1;
                }
                else if (lhsD < rhsD) {
                    return -1;
                }
                else {
                    return 0;
                }
            }

            string lhsStr = lhsV.ToString();
            string rhsStr = rhsV.ToString();
            return lhsStr.CompareTo(rhsStr);
        }
        #endregion

        /// <summary>
        /// Acts only in data-set mode; on a document cursor it does nothing.
        /// </summary>
        public void Remove() {
            if (isDSDataMode) {
                iDataSet.Remove();
                return;
            }
        }

        /// <summary>
        /// Exposes the underlying data set, or null when the cursor works on a document.
        /// </summary>
        public IZDataSet GetDataSet() {
            if (isDSDataMode) {
                return iDataSet;
            }
            return null;
        }
    }
}
