/*
 * Shows a reference book in a modal dialog and returns the record or records the user picks; a set
 * of GetSprRecord helpers fetch one record with no dialog at all. Each GetRecord, GetRecordRow and
 * GetRecords overload builds a HandBookEdit and fills its fields: reference book ID or name,
 * table, start code or number, dates, filter and multi-select. It then runs ShowDialog and reads
 * the result fields after the form is disposed. During Load the form picks the hosted
 * IHandBookWindow control, either the built-in UCPaySpr or a class named in the reference book's
 * library config, hands it every setting in one parameter dictionary and docks it in the panel.
 * Select copies the control's chosen record or records into the dictionary list and SelectedRow
 * and closes the dialog, while Cancel leaves both empty. Window size, window state and the CODE of
 * the last chosen record are kept in per-reference-book user config, read in Load and written in
 * FormClosing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using MELVILIA.Config;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using Common.UI;

namespace PayGUI.PayTools.HandBook
{
    public partial class HandBookEdit : FormZBase
    {
        #region - Ключи конфигурации формы -

        /// <summary>
        /// Keys inside the per-reference-book user config dictionary. Load reads them and
        /// FormClosing writes them, so renaming one strands the values already saved under the old
        /// key.
        /// </summary>
        private const string SETK_WIDTH = "width";
        private const string SETK_HEIGHT = "height";
        private const string SETK_WSTATE = "window-state";
        private const string SETK_POS = "pos";

        /// <summary>
        /// Copied onto the built-in UCPaySpr control in Load; a library-configured IHandBookWindow
        /// class never receives it. Only the five-argument GetRecord overload sets it; elsewhere it
        /// stays false.
        /// </summary>
        public bool AllSprButton { get; set; }

        #endregion

        #region - Поля формы -
        /// <summary>
        /// Column that the start values in num are matched against, passed to the control as
        /// colNumName. Overloads that take a string number but no column name pass "NUM".
        /// </summary>
        private string colNumName;
        /// <summary>
        /// When true, Select replaces the result list with everything GetSprRecords returns; when
        /// false, Select appends the single current record. Only the GetRecords overloads set it.
        /// </summary>
        private bool isMultiSelect = false;
        /// <summary>
        /// Zero means no ID was given. Load then resolves the library config through dictName, and
        /// resolves the config key through dictName or the table name.
        /// </summary>
        private int dictID;
        private string dictName;
        /// <summary>
        /// Both dates are passed to the control unchanged as dateBegin and dateEnd; they stay null
        /// when the overload takes no dates.
        /// </summary>
        private DateTime? dateBegin;
        private DateTime? dateEnd;
        /// <summary>
        /// Passed to the control as "filter"; this form never reads it itself.
        /// </summary>
        private object filter;
        /// <summary>
        /// Start positions for the control to focus. Load strips a leading empty number, and it
        /// fills an empty pair or replaces a leading zero code with the saved position.
        /// </summary>
        private List<long> code;
        private List<string> num;
        /// <summary>
        /// Stays true in this form; the GetSprRecord helpers pass false instead, because their
        /// control is never shown.
        /// </summary>
        private bool isVisibleForm = true;
        /// <summary>
        /// When set, Load hosts UCPaySpr over this table and skips the library config lookup.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Title suffix used only when the hosted control supplies no name of its own.
        /// </summary>
        private string lblDictName = null;
        /// <summary>
        /// When true, lblDictName replaces the whole window title instead of being appended to it.
        /// </summary>
        private bool shortDictName = false;

        /// <summary>
        /// Result of the dialog: it stays empty on Cancel and is filled by Select. Single-record
        /// overloads return its first entry, or a new empty dictionary when it has none.
        /// </summary>
        private List<Dictionary<string, object>> dictionary = new List<Dictionary<string, object>>();
        /// <summary>
        /// Created in Load. The Select and Cancel handlers dereference it without a check, so they
        /// depend on Load having run to the end.
        /// </summary>
        private IHandBookWindow sprUC = null;
        /// <summary>
        /// Row reported by the control at Select time. It stays null on Cancel and is what the
        /// GetRecordRow overloads return.
        /// </summary>
        private DataRow SelectedRow = null;

        /// <summary>
        /// Public and mutable. It is passed as colSrcName to every hosted control, shown or
        /// headless, so changing it affects all later lookups.
        /// </summary>
        public static string colNameSrc = "NAME";
        /// <summary>
        /// These delegates are handed to the hosted control so that it can trigger a selection or
        /// toggle the Select button from inside.
        /// </summary>
        private EventHandler SelectEvent;
        private HideSelectBtnHandler HideSelectEvent;

        #endregion

        #region - Конструкторы -

        /// <summary>
        /// The default constructor runs first, and then the caller's own list replaces the empty
        /// one. The list is not copied, so Load's changes to it (such as a zero code replaced by
        /// the saved position) show through the caller's reference.
        /// </summary>
        private HandBookEdit(List<long> code) : this()
        {
            this.code = code;
        }

        /// <summary>
        /// Same as the code constructor: the caller's number list is stored as is, after the
        /// default setup.
        /// </summary>
        private HandBookEdit(List<string> num) : this()
        {
            this.num = num;
        }

        /// <summary>
        /// Reaches only the built-in UCPaySpr; the table overload with a toolBarVisible argument is
        /// the only one that changes it.
        /// </summary>
        public bool ToolBarVisible = true;
        private HandBookEdit()
        {
            // The designer setup has to come first, because the styling below works on ubtnCancel.
            InitializeComponent();

            // In any interop mode other than None, the Cancel button gets the shared custom button
            // style; the Select button keeps its designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.None)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }

            // Both lists start out empty and non-null, so the list checks in Load and the Add
            // calls in the factory methods always have an object to work on. The list-taking
            // constructors overwrite code or num afterwards.
            dictionary = new List<Dictionary<string, object>>();
            code = new List<long>();
            num = new List<string>();
            isVisibleForm = true;
        }
        #endregion
        #region - Публичные методы -
        /// <summary>
        /// Loads a whole reference book by key for the current firm through IRefBook.GetSpr, with
        /// no form involved. The filter list holds two nulls followed by the current firm.
        /// </summary>
        public static DataTable GetSpr(int key)
        {
            ArrayList filter = new ArrayList { null, null, ZvitClientInterface.Client.Globals.CurrentFirm };
            IRefBook refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            string errcode = string.Empty;
            return refBookInterface.GetSpr(key, filter, ZvitClientInterface.Client.Globals.CurrentFirm, true, false, null, false, false, out string _, out errcode, null);
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dt">Ссылка на справочник</param>
        /// <param name="colNumName">Имя колонки с кодом</param>
        /// <param name="value">Выбранный код из справочника</param>
        /// <returns>Строка выбранна в справочнике</returns>
        public static DataRow GetRecordRow(DataTable dt, string colNumName, object value)
        {
            // Splitting the start value. With no column name, a string goes into num and any other
            // non-null value must be a boxed long for code; an int would fail the unboxing cast.
            // With a column name the value is always cast to string, so a number throws
            // InvalidCastException. A null becomes a null entry in num, which Load strips before
            // falling back to the saved position.
            HandBookEdit frm = new HandBookEdit();
            if (string.IsNullOrEmpty(colNumName))
            {
                if (value != null && value != DBNull.Value)
                {
                    if (value.GetType() == typeof(string))
                    {
                        frm.num.Add((string)value);
                    }
                    else
                    {
                        frm.code.Add((long)value);
                    }
                }
            }
            else
            {
                frm.num.Add((string)value);
                frm.colNumName = colNumName;
            }

            // Because a table is supplied, Load hosts UCPaySpr over it. Since dictID stays 0, the
            // config key comes from the table name.
            frm.dt = dt;
            // Disposing the form once the dialog closes does not clear its fields, so SelectedRow
            // can still be read. It is null unless Select ran, either from the button or from the
            // control's select event.
            using (frm) frm.ShowDialog();
            return frm.SelectedRow;
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dt">Ссылка на справочник</param>
        /// <param name="value">Выбранный код из справочника</param>
        /// <returns>Строка выбранна в справочнике</returns>
        public static DataRow GetRecordRow(DataTable dt, object value)
        {
            // An empty column name sends the value through the type-based split into num or code.
            return GetRecordRow(dt, string.Empty, value);
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="value">Код в справочнике</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(int dictID, object value)
        {
            // Turns the selected row into a map from column name to cell value, with DBNull cells
            // kept as DBNull. When nothing is selected the map is empty, never null.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            DataRow row = GetRecordRow(dictID, value);
            if (row != null)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    dict.Add(col.ColumnName, row[col]);
                }
            }
            return dict;
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="value">Код в справочнике</param>
        /// <param name="filter">основывается на наличии Filter колонок в справочниках с типом REF</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(int dictID, object value, object filter)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Same conversion as above, but the filter overload calls GetType on value without a
            // null check, so value must not be null here.
            DataRow row = GetRecordRow(dictID, value, filter);
            if (row != null)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    dict.Add(col.ColumnName, row[col]);
                }
            }
            return dict;
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dt">Ссылка на справочник</param>
        /// <param name="value">Выбранный код из справочника</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(DataTable dt, object value)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Same conversion, going through the table overload with an empty column name.
            DataRow row = GetRecordRow(dt, value);
            if (row != null)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    dict.Add(col.ColumnName, row[col]);
                }
            }
            return dict;
        }



        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="value">Код в справочнике</param>
        /// <returns>Строка выбранна в справочнике</returns>
        public static DataRow GetRecordRow(int dictID, object value)
        {
            HandBookEdit frm = new HandBookEdit();
            // As in the table overload, a null or DBNull value leaves both lists empty, so the
            // saved position is used. A value that is not a string must be a boxed long.
            if (value != null && value != DBNull.Value)
            {
                if (value.GetType() == typeof(string))
                {
                    frm.num.Add((string)value);
                }
                else
                {
                    frm.code.Add((long)value);
                }
            }
            // Load uses this ID both to choose between UCPaySpr and a library-configured class and
            // to build the config key.
            frm.dictID = dictID;
            using (frm) frm.ShowDialog();
            return frm.SelectedRow;
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="value">Код в справочнике</param>
        /// <param name="dateBegin">Дата начала действия для досрочного отображения</param>
        /// <param name="DateEnd">Дата конца действия для досрочного отображения</param>
        /// <returns>Строка выбранна в справочнике</returns>
        public static DataRow GetRecordRow(int dictID, object value, DateTime? dateBegin, DateTime? DateEnd)
        {
            // value is not checked for null here. GetType throws NullReferenceException on null,
            // so callers must pass a string or a boxed long.
            HandBookEdit frm = new HandBookEdit();
            if (value.GetType() == typeof(string))
            {
                frm.num.Add((string)value);
            }
            else
            {
                frm.code.Add((long)value);
            }
            frm.dictID = dictID;            
            // The dates only travel to the control's parameters; the form never reads them.
            frm.dateBegin = dateBegin;
            frm.dateEnd = DateEnd;
            using (frm) frm.ShowDialog();
            return frm.SelectedRow;
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="value">Код в справочнике</param>
        /// <param name="filter">Имя колонки фильтра. Указывается если колонка фильтра не наследуется в DetailedFilters</param>
        public static DataRow GetRecordRow(int dictID, object value, object filter)
        {
            HandBookEdit frm = new HandBookEdit();
            // Same precondition as the dated overload: a null value throws at GetType, and a
            // non-string value must be a boxed long.
            if (value.GetType() == typeof(string))
            {
                frm.num.Add((string)value);
            }
            else
            {
                frm.code.Add((long)value);
            }
            frm.dictID = dictID;
            // The filter is stored only for the parameter dictionary built in Load.
            frm.filter = filter;
            using (frm) frm.ShowDialog();
            return frm.SelectedRow;
        }



        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictName">Имя справочника</param>
        /// <param name="dateBegin">Дата начала действия для досрочного отображения</param>
        /// <param name="DateEnd">Дата конца действия для досрочного отображения</param>
        /// <param name="filterID">Код значения выбранного фильтра для фильтрации отображаемого рекорда</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(string dictName, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // With no start code or number, both lists stay empty, so Load sets code to the saved
            // position for this reference book, or to -1 when none was saved.
            HandBookEdit frm = new HandBookEdit()
            {
                dictName = dictName,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            // Returns the first selected record, or a new empty dictionary on Cancel, so callers
            // test Count rather than null.
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }


        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dt">Таблица данных для отображения в форме.</param>
        /// <param name="num">Позиция для фокуса</param>
        /// <param name="lblDictName">Название справочника для отображения</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(DataTable dt, string num, string lblDictName)
        {
            // A null or empty num ends up as an empty first entry, which Load removes before
            // falling back to the saved position.
            List<string> numberList = new List<string>();
            numberList.Add(num);
            HandBookEdit frm = new HandBookEdit(numberList) { dt = dt, lblDictName = lblDictName };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dt">Таблица данных для отображения в форме.</param>
        /// <param name="code">Позиция для фокуса</param>
        /// <param name="lblDictName">Название справочника для отображения</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(DataTable dt, long code, string lblDictName, bool shtDictName, bool toolBarVisible)
        {
            List<long> codeList = new List<long>();
            codeList.Add(code);
            // shtDictName makes lblDictName the entire title. toolBarVisible reaches only
            // UCPaySpr, which is the hosted control whenever dt is non-null.
            HandBookEdit frm = new HandBookEdit(codeList) { dt = dt, lblDictName = lblDictName, shortDictName = shtDictName, ToolBarVisible = toolBarVisible };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else { return new Dictionary<string, object>(); }
        }

        public static Dictionary<string, object> GetRecord(string dictName)
        {
            // Lookup by name only. The config key comes from GetZvitSprDescByName(dictName), and
            // the start position is the saved one.
            HandBookEdit frm = new HandBookEdit() { dictName = dictName };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(string dictName, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            List<long> codeList = new List<long>();
            // Load treats a code of 0 as "no start position". Example: if "15" is saved under pos,
            // a call with code 0 makes the control receive code [15].
            codeList.Add(code);
            HandBookEdit frm = new HandBookEdit(codeList)
            {
                dictName = dictName,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(string dictName, long code)
        {
            // Shorter form of the code-by-name lookup, with no dates or filter.
            HandBookEdit frm = new HandBookEdit(new List<long> { code }) { dictName = dictName };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(string dictName, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            List<string> number = new List<string>();
            number.Add(num);
            // A single number matched against the given column; an empty number falls back to the
            // saved position.
            HandBookEdit frm = new HandBookEdit(number)
            {
                dictName = dictName,
                colNumName = colNumName,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }

        }

        public static Dictionary<string, object> GetRecord(string dictName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Uses "NUM" as the match column.
            return GetRecord(dictName, "NUM", num, dateBegin, DateEnd, filterID);
        }

        public static List<Dictionary<string, object>> GetRecords(string dictName, string colNumName, List<String> num)
        {
            // The caller's list goes in as is and Load may add to it. The result is the empty list
            // created by the constructor after Cancel, or the list returned by GetSprRecords after
            // Select.
            HandBookEdit frm = new HandBookEdit(num)
            {
                dictName = dictName, colNumName = colNumName,
                isMultiSelect = true
            };
            using (frm) frm.ShowDialog();
            return frm.dictionary;
        }

        public static List<Dictionary<string, object>> GetRecords(string dictName, List<String> num)
        {
            // Multi-select over the "NUM" column.
            return GetRecords(dictName, "NUM", num);
        }

        public static List<Dictionary<string, object>> GetRecords(string dictName, List<long> code)
        {
            // Multi-select by codes and reference book name; a leading 0 code is replaced by the
            // saved position.
            HandBookEdit frm = new HandBookEdit(code)
            {
                dictName = dictName,
                isMultiSelect = true
            };
            using (frm) frm.ShowDialog();
            return frm.dictionary;
        }

        public static List<Dictionary<string, object>> GetRecords(int dictID, List<long> code)
        {
            // Same as above, but the reference book is chosen by ID.
            HandBookEdit frm = new HandBookEdit(code)
            {
                dictID = dictID,
                isMultiSelect = true
            };
            using (frm) frm.ShowDialog();
            return frm.dictionary;
        }

        public static List<Dictionary<string, object>> GetRecords(int dictID, string colNumName, List<string> num)
        {
            // Multi-select by numbers in the given column, with the reference book chosen by ID.
            HandBookEdit frm = new HandBookEdit(num) { colNumName = colNumName,
                dictID = dictID,
                isMultiSelect = true
            };
            using (frm) frm.ShowDialog();
            return frm.dictionary;
        }
        public static List<Dictionary<string, object>> GetRecords(int dictID, List<string> num)
        {
            return GetRecords(dictID, "NUM", num);
        }

        public static Dictionary<string, object> GetRecord(string dictName, string colNumName, string num)
        {
            List<string> number = new List<string>();
            number.Add(num);
            // A single number in the given column, looked up by reference book name, with no dates
            // or filter.
            HandBookEdit frm = new HandBookEdit(number) { dictName = dictName, colNumName = colNumName};
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }

        }

        public static Dictionary<string, object> GetRecord(string dictName, string num)
        {
            // Uses "NUM" as the match column.
            return GetRecord(dictName, "NUM", num);
        }

        /// <summary>
        /// Метод запускает формы со видом отображения
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <param name="dateBegin">Дата начала действия для досрочного отображения</param>
        /// <param name="DateEnd">Дата конца действия для досрочного отображения</param>
        /// <param name="filterID">Код значения выбранного фильтра для фильтрации отображаемого рекорда</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(int dictID, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // No start value, so the saved position is focused; the dates and filter travel to the
            // control.
            HandBookEdit frm = new HandBookEdit()
            {
                dictID = dictID,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Метод запускает формы со справочниками
        /// </summary>
        /// <param name="dictID">ID справочника</param>
        /// <returns>Выбранная строка из таблицы, ключь(имя колонки);Значение(ячейка)</returns>
        public static Dictionary<string, object> GetRecord(int dictID)
        {
            // Only the ID is set, and everything else takes the form's defaults.
            HandBookEdit frm = new HandBookEdit() { dictID = dictID};
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(int dictID, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Same zero-code rule as the name-based overload.
            List<long> codeList = new List<long>();
            codeList.Add(code);
            HandBookEdit frm = new HandBookEdit(codeList)
            {
                dictID = dictID,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(int dictID, long code)
        {
            // Shorter form of the code-by-ID lookup.
            HandBookEdit frm = new HandBookEdit(new List<long> { code }) { dictID = dictID };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// Column names to hide and per-column row exclusions. Load copies both onto UCPaySpr; a
        /// library-configured control does not receive them.
        /// </summary>
        public List<string> ZrpColHidden = new List<string>();
        public Dictionary<string, Dictionary<string, FLT_LIT>> ZrpRowExcl = new Dictionary<string, Dictionary<string, FLT_LIT>>();

        public static Dictionary<string, object> GetRecord(int dictID, long code, List<string> pZrpColHidden, Dictionary<string, Dictionary<string, FLT_LIT>> pZrpRowExcl)
        {
            // Defaults allSprButton to false.
            return GetRecord(dictID, code, pZrpColHidden, pZrpRowExcl, false);
        }

        public static Dictionary<string, object> GetRecord(int dictID, long code, List<string> pZrpColHidden, Dictionary<string, Dictionary<string, FLT_LIT>> pZrpRowExcl, bool allSprButton)
        {
            List<long> codeList = new List<long>();
            codeList.Add(code);
            // The only overload that fills the hide and exclude settings and AllSprButton. They
            // take effect only when no library class is configured for dictID.
            HandBookEdit frm = new HandBookEdit(codeList)
            {
                dictID = dictID,
                ZrpColHidden = pZrpColHidden,
                ZrpRowExcl = pZrpRowExcl,
                AllSprButton = allSprButton
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }



        public static Dictionary<string, object> GetRecord(int dictID, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            List<string> number = new List<string>();
            number.Add(num);
            // A number in the given column, by ID, with dates and filter.
            HandBookEdit frm = new HandBookEdit(number)
            {
                dictID = dictID,
                colNumName = colNumName,
                dateBegin = dateBegin,
                dateEnd = DateEnd,
                filter = filterID
            };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }

        }

        public static Dictionary<string, object> GetRecord(int dictID, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Uses "NUM" as the match column.
            return GetRecord(dictID, "NUM", num, dateBegin, DateEnd, filterID);
        }

        public static Dictionary<string, object> GetRecord(int dictID, string colNumName, string num)
        {
            List<string> number = new List<string>();
            number.Add(num);
            // A number in the given column, by ID, with no dates or filter.
            HandBookEdit frm = new HandBookEdit(number) { dictID = dictID, colNumName = colNumName };
            using (frm) frm.ShowDialog();
            if (frm.dictionary.Count > 0)
            {
                return frm.dictionary[0];
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }

        public static Dictionary<string, object> GetRecord(int dictID, string num)
        {
            // Uses "NUM" as the match column.
            return GetRecord(dictID, "NUM", num);
        }

        #region - Заточено под SPRINIT -
        public static Dictionary<string, object> GetSprRecord(int dictID, string num)
        {
            // Uses "NUM" as the match column.
            return GetSprRecord(dictID, "NUM", num);
        }
        public static Dictionary<string, object> GetSprRecord(int dictID, string colNumName, string num)
        {
            // Lookup without any dialog. When the library config has fewer than two entries,
            // IRefBook answers directly. Otherwise the class is created from assembly name
            // paramCfg[0] and type name paramCfg[1] and initialized with IsVisibleForn false. It
            // is then asked for its current record without ever being shown.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictID);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictID, colNumName, num);
            }
            else
            {
                // Activator-style creation in the current AppDomain: CreateInstance returns a
                // handle, and Unwrap yields the object, which is then cast to IHandBookWindow.
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
        
               // Uses the same eleven keys that Load builds. Here num and dictID carry the lookup
               // and every other selector is null, so the control gets no dates, filter or code.
               Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", colNumName },
                    {"isMultiSelect",false },
                    {"dictID",dictID },
                    {"dictName",null },
                    {"code",null },
                    {"num", new List<string>(){num} },
                    {"dateBegin", null },
                    {"dateEnd", null },
                    {"filter",null },
                    {"colSrcName",colNameSrc }
                };
                // InitHandBook must run before GetSprRecord, because every setting reaches the
                // control only through this dictionary.
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }
        public static Dictionary<string, object> GetSprRecord(int dictID, long code)
        {
            // Same two paths as the number lookup, but keyed by code, so colNumName and num are
            // null.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictID);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictID, code);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", null },
                    {"isMultiSelect",false },
                    {"dictID",dictID },
                    {"dictName",null },
                    {"code", new List<long>(){code} },
                    {"num", null },
                    {"dateBegin", null },
                    {"dateEnd", null },
                    {"filter",null },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }

        public static Dictionary<string, object> GetSprRecord(string dictName, long code)
        {
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            // The library config is resolved by name; dictID is passed as null to a custom class.
            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictName);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictName, code);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", null },
                    {"isMultiSelect",false },
                    {"dictID",null },
                    {"dictName",dictName },
                    {"code", new List<long>(){code} },
                    {"num", null },
                    {"dateBegin", null },
                    {"dateEnd", null },
                    {"filter",null },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }
        public static Dictionary<string, object> GetSprRecord(string dictName, string num)
        {
            return GetSprRecord(dictName, "NUM", num);
        }
        public static Dictionary<string, object> GetSprRecord(string dictName, string colNumName, string num)
        {
            // By name and number in the given column, with no dates or filter.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictName);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictName, colNumName, num);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", colNumName },
                    {"isMultiSelect",false },
                    {"dictID", null },
                    {"dictName",dictName },
                    {"code", null },
                    {"num", new List<string>(){num} },
                    {"dateBegin", null },
                    {"dateEnd", null },
                    {"filter",null },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }
        public static Dictionary<string, object> GetSprRecord(int dictID, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Dates and filter are passed to IRefBook and to the custom class alike.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictID);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictID, code, dateBegin, DateEnd, filterID);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", null },
                    {"isMultiSelect",false },
                    {"dictID",dictID },
                    {"dictName",null },
                    {"code", new List<long>(){code} },
                    {"num", null },
                    {"dateBegin", dateBegin },
                    {"dateEnd", DateEnd },
                    {"filter",filterID },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }

        public static Dictionary<string, object> GetSprRecord(int dictID, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Uses "NUM" as the match column.
            return GetSprRecord(dictID, "NUM", num, dateBegin, DateEnd, filterID);
        }

        public static Dictionary<string, object> GetSprRecord(int dictID, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // By ID and number in a column, with dates and filter on both paths.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictID);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictID, colNumName, num, dateBegin, DateEnd, filterID);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", colNumName },
                    {"isMultiSelect",false },
                    {"dictID",dictID },
                    {"dictName",null },
                    {"code",null },
                    {"num", new List<string>(){num} },
                    {"dateBegin", dateBegin },
                    {"dateEnd", DateEnd },
                    {"filter",filterID },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }

        public static Dictionary<string, object> GetSprRecord(string dictName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // Uses "NUM" as the match column.
            return GetSprRecord(dictName, "NUM", num, dateBegin, DateEnd, filterID);
        }

        public static Dictionary<string, object> GetSprRecord(string dictName, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // By name and number in a column, with dates and filter on both paths.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictName);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictName, colNumName, num, dateBegin, DateEnd, filterID);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", colNumName },
                    {"isMultiSelect",false },
                    {"dictID",null },
                    {"dictName",dictName },
                    {"code",null },
                    {"num", new List<string>(){num} },
                    {"dateBegin", dateBegin },
                    {"dateEnd", DateEnd },
                    {"filter", filterID },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }

        public static Dictionary<string, object> GetSprRecord(string dictName, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID)
        {
            // By name and code, with dates and filter on both paths.
            var refBookInterface = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            List<string> paramCfg = refBookInterface.GetLibraryClassParam(dictName);

            if (paramCfg.Count < 2)
            {
                return refBookInterface.GetRecord(dictName, code, dateBegin, DateEnd, filterID);
            }
            else
            {
                IHandBookWindow z_sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", false},
                    {"colNumName", null },
                    {"isMultiSelect",false },
                    {"dictID",null },
                    {"dictName",dictName },
                    {"code",new List<long>(){code} },
                    {"num", null },
                    {"dateBegin", dateBegin },
                    {"dateEnd", DateEnd },
                    {"filter", filterID },
                    {"colSrcName",colNameSrc }
                };
                z_sprUC.InitHandBook(hbParams);
                return z_sprUC.GetSprRecord();
            }
        }
        #endregion

        public static Dictionary<string, object> GetRecordByCode(string dictName, long code)
        {
            var filter = new ArrayList { null, null, ZvitClientInterface.Client.Globals.CurrentFirm };
            // Asks IRefBook directly and never checks for a library-configured class.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetRecord(dictName, code);
        }
        #endregion

        #region - Обработчики событий -
        private void ubtnSelect_Click(object sender, EventArgs e)
        {
            // If the user changed the reference book inside the control, the app-wide handbook set
            // is reinitialized before the result is read.
            if (sprUC.isChanged)
            {
                PayGUI.PayEnv.Env.Instance().Handbooks.ReinitHotSprGlobal();
            }

            if (isMultiSelect)
            {
                // In multi-select mode the list is replaced outright; otherwise the single current
                // record is appended to the empty list.
                dictionary = sprUC.GetSprRecords();
            }
            else
            {
                dictionary.Add(sprUC.GetSprRecord());
            }
            // Captured in both modes, so the GetRecordRow overloads get a row even when several
            // records were marked.
            SelectedRow = sprUC.GetCurrentRow();
            // Setting DialogResult on a modal form closes it. That raises FormClosing, which saves
            // the CODE of the first selected record as the next start position.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Lets the hosted control act exactly as if Select had been clicked; the handler ignores
        /// its EventArgs, so null is passed.
        /// </summary>
        private void HandBookEdit_SelectEvent(object sender, EventArgs e)
        {            
            ubtnSelect_Click(sender, null);
        }

        /// <summary>
        /// Lets the control disable Select, for example while no selectable row is current.
        /// </summary>
        private void HandBookEdit_HideSelectEvent(bool isHide)
        {
            ubtnSelect.Enabled = !isHide;
        }
        private void ubtnCancel_Click(object sender, EventArgs e)
        {
            // Changes made in the control trigger the same global reinitialization as on Select,
            // even though nothing is returned.
            if (sprUC.isChanged)
            {
                PayGUI.PayEnv.Env.Instance().Handbooks.ReinitHotSprGlobal();
            }
            // Closing through Cancel leaves dictionary empty and SelectedRow null, so FormClosing
            // keeps the previously saved position.
            Close();
        }
        private void FormZvitSpr_Load(object sender, EventArgs e)
        {
            // Derives the config key. For example, dictID 42 gives "HandBookEdit42". With dictID 0
            // and a name, the ID from GetZvitSprDescByName is used; if that still gives "0" and a
            // table is present, its TableName is looked up instead. FormClosing repeats these
            // steps exactly, and the two must match or settings are saved under one key and read
            // from another.
            string configKey = dictID.ToString();
            var refBookInterface = MELVILIAEnvironment.GetObject<IRefBook>();
            if (dictID == 0 && !string.IsNullOrEmpty(dictName)) { configKey = refBookInterface.GetZvitSprDescByName(dictName).ToString(); }
            if (configKey == "0" && dt != null) { configKey = refBookInterface.GetZvitSprDescByName(dt.TableName).ToString(); }
            Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name + configKey);
            string str;
            // Width and height are applied separately; a missing or non-numeric value keeps the
            // designer size for that dimension.
            Size size = Size;
            if (config.ContainsKey(SETK_WIDTH))
            {
                str = config[SETK_WIDTH];
                if (int.TryParse(str, out int ww))
                {
                    size.Width = ww;
                }
            }
            if (config.ContainsKey(SETK_HEIGHT))
            {
                str = config[SETK_HEIGHT];
                if (int.TryParse(str, out int hh))
                {
                    size.Height = hh;
                }
            }
            // The size is set before the window state, so a window restored to Normal gets the
            // saved size.
            Size = size;
            if (config.ContainsKey(SETK_WSTATE))
            {
                str = config[SETK_WSTATE];
                // A stored value that is not a FormWindowState name is ignored, and the default
                // state stays.
                try
                {
                    WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), str);
                }
                catch { }
            }
            // pos is -1 when nothing is saved. A stored value that fails int.TryParse leaves 0,
            // because TryParse sets its out argument to 0 on failure.
            int pos = -1;
            if (config.ContainsKey(SETK_POS))
            {
                str = config[SETK_POS];
                int.TryParse(str, out pos);
            }

            // A supplied table always wins, and UCPaySpr is built over it with the hide, exclude,
            // toolbar and all-button settings.
            if (dt != null)
            {
                sprUC = new UCPaySpr(dt) { ZColHidden = ZrpColHidden, ZRowExcl = ZrpRowExcl, ToolBarVisible = ToolBarVisible, AllSprButton = AllSprButton};
            }
            else
            {
                List<string> paramCfg;
                var refBookProvider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

                // A positive dictID takes precedence over dictName for the library config lookup.
                if (dictID > 0)
                {
                    paramCfg = refBookProvider.GetLibraryClassParam(dictID);
                }
                else
                {
                    paramCfg = refBookProvider.GetLibraryClassParam(dictName);
                }
                // Fewer than two entries means no custom class is configured, so an empty UCPaySpr
                // is used and loads the reference book from the parameters.
                if (paramCfg.Count < 2)
                {
                    sprUC = new UCPaySpr() { ZColHidden = ZrpColHidden, ZRowExcl = ZrpRowExcl, ToolBarVisible = ToolBarVisible, AllSprButton = AllSprButton };
                }
                else
                {
                    // A configured class is created by assembly and type name; it does not receive
                    // the hide, exclude, toolbar or all-button settings.
                    sprUC = AppDomain.CurrentDomain.CreateInstance(paramCfg[0], paramCfg[1]).Unwrap() as IHandBookWindow;
                }
            }

            // The handlers are attached to the form's delegate fields, and those are handed to the
            // control before InitHandBook is called.
            SelectEvent += new EventHandler(HandBookEdit_SelectEvent);
            HideSelectEvent += new HideSelectBtnHandler(HandBookEdit_HideSelectEvent);
            sprUC.SelectEvent = SelectEvent;
            sprUC.HideSelectEvent = HideSelectEvent;

			// The lists are null only if a caller passed a null list to a list-taking overload;
			// then no saved position is applied.
			if (code != null && num != null)
			{
                // A leading empty number counts as "no start number", which lets the fallback
                // below apply.
                if (num.Count > 0 && string.IsNullOrEmpty(num[0]))
                { 
					num.RemoveAt(0);
				}
				// Falls back to the saved position when no start value remains or the first code
				// is 0. Example: with pos "15" saved and code [0], code becomes [15]. With nothing
				// saved and no start value, code becomes [-1]. A non-empty num with an empty code
				// list is left alone.
				if ((code.Count == 0 && num.Count == 0) || (code.Count > 0 && code[0] == 0)) 
				{ 
					if (code.Count > 0) 
					{ 
						code[0] = pos;
					}
					else
					{ 
						code.Add(pos);
					}
				}
			}

            // The hosted control receives every setting through this one dictionary, whose key
            // names are shared with the GetSprRecord helpers; IsVisibleForn is true here because
            // the control is shown.
            Dictionary<string, object> hbParams = new Dictionary<string, object>()
                {
                    {"IsVisibleForn", isVisibleForm},
                    {"colNumName", colNumName },
                    {"isMultiSelect", isMultiSelect},
                    {"dictID", dictID},
                    {"dictName", dictName},
                    {"code", code},
                    {"num", num},
                    {"dateBegin", dateBegin},
                    {"dateEnd", dateEnd},
                    {"filter", filter},
                    {"colSrcName",colNameSrc }
                };
            // Initialization comes before the control is docked into the panel and before
            // isEmptyDict and lblDictName are read below.
            sprUC.InitHandBook(hbParams);
            ((UserControl)sprUC).Dock = DockStyle.Fill;
            // If adding or configuring the control fails, the form is disposed and a new Exception
            // carrying the same message is thrown.
            try
            {
                upnl.ClientArea.Controls.Add(sprUC as UserControl);
                // The title comes from the control's own name if it has one, otherwise from
                // lblDictName: appended after " : ", or used alone when shortDictName is set.
                if (!String.IsNullOrEmpty(sprUC.lblDictName))
                {
                    this.Text = this.Text + " : " + sprUC.lblDictName;
                }
                else if(!String.IsNullOrEmpty(lblDictName))
                {
                    if (shortDictName)
                    {
                        this.Text = lblDictName;
                    }
                    else
                    {
                        this.Text = this.Text + " : " + lblDictName;
                    }
                }
                // An empty reference book disables Select from the start; the control can change
                // this later through HideSelectEvent.
                ubtnSelect.Enabled = !sprUC.isEmptyDict;
            }
            catch (Exception ex)
            {
                // Disposing here stops the half-built dialog from being shown before the exception
                // is rethrown.
                this.Dispose();
                throw new Exception(ex.Message);
            }            
        }

        private void FormZvitSpr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Must produce the same key as Load, so that the settings written here are read back
            // next time.
            string configKey = dictID.ToString();
            var refBookInterface = MELVILIAEnvironment.GetObject<IRefBook>();
            if (dictID == 0 && !string.IsNullOrEmpty(dictName)) { configKey = refBookInterface.GetZvitSprDescByName(dictName).ToString(); }
            if (configKey == "0" && dt != null) { configKey = refBookInterface.GetZvitSprDescByName(dt.TableName).ToString(); }
            Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name + configKey);
            // Size is saved only outside the Maximized state, so maximizing does not overwrite the
            // saved normal size.
            if (WindowState != FormWindowState.Maximized)
            {
                if (!config.ContainsKey(SETK_HEIGHT))
                {
                    config.Add(SETK_HEIGHT, Size.Height.ToString());
                }
                else
                {
                    config[SETK_HEIGHT] = Size.Height.ToString();
                }
                if (!config.ContainsKey(SETK_WIDTH))
                {
                    config.Add(SETK_WIDTH, Size.Width.ToString());
                }
                else
                {
                    config[SETK_WIDTH] = Size.Width.ToString();
                }
            }
            // The window state is always saved, Maximized included, and Load restores it after the
            // size.
            if (!config.ContainsKey(SETK_WSTATE))
            {
                config.Add(SETK_WSTATE, WindowState.ToString());
            }
            else
            {
                config[SETK_WSTATE] = WindowState.ToString();
            }
            // The position is updated only when at least one returned record has a CODE entry. The
            // value stored is the CODE of the first record, so Cancel leaves the earlier position
            // in place.
            if (dictionary.Count > 0 && dictionary.Exists(ContainsCode))
            {
                if (!config.ContainsKey(SETK_POS))
                {
                    config.Add(SETK_POS, dictionary[0]["CODE"].ToString());
                }
                else
                {
                    config[SETK_POS] = dictionary[0]["CODE"].ToString();
                }
            }
            // Written back under the same class-name-plus-key name that Load reads.
            UserConfig.SaveConfig(GetType().Name + configKey, config);
        }

        /// <summary>
        /// Predicate for List.Exists: true when a returned record has a CODE column.
        /// </summary>
        private static bool ContainsCode(Dictionary<string, object> match)
        {
            return match.ContainsKey("CODE");
        }
        #endregion
    }
}
