/*
 * Runs a modal picker over a reference book and also looks records up without showing it. Each
 * static GetRecordRow, GetRecord or GetRecords helper builds a private instance, fills the
 * preselection lists (code or num) and the selection fields, calls ShowDialog, disposes the form,
 * then reads SelectedRow or the dictionary list it left behind. On Load the form restores size,
 * window state, last code and "grp" from a per-book user config, picks the content control
 * (UCZvitSpr over a given table, a default UCZvitSpr, or a class named by the book's library
 * info), passes it one parameter dictionary through InitSpr and hosts it in upnl. Selecting fills
 * dictionary and SelectedRow, and closing writes the config back. The GetSprRecord helpers make
 * the same lookup with no window, either through IRefBook directly or through a library control
 * sent "IsVisibleForn" = false.
 */
namespace EvreTix {
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Common.UI;
    using ZvitClientInterface;
    using ZvitInterface;
    using MELVILIA.Config;
    using System.Linq;

    public partial class FormZvitSpr : ZvitClientInterface.FormZBase {

    /// <summary>
    /// Keys in the per-book user config. Load reads them and FormZvitSpr_FormClosing writes them,
    /// so renaming one makes the saved settings unreachable.
    /// </summary>
    private const string SETK_WIDTH = "width";
    private const string SETK_HEIGHT = "height";
    private const string SETK_WSTATE = "window-state";
    private const string SETK_POS = "pos";

    /// <summary>
    /// Column whose values are matched against num; sent as "colNumName". The "NUM" overloads fill
    /// it with "NUM".
    /// </summary>
    private string colNumName;
    /// <summary>
    /// Sent as "isMultiSelect". It also picks the collection path in ubtnSelect_Click and turns on
    /// the empty-selection check in TryCloseDict.
    /// </summary>
    private bool isMultiSelect;
    /// <summary>
    /// Zero when unset. Load then resolves the settings key from dictName or the table name, and
    /// picks the library class by name when this is not positive.
    /// </summary>
    private int dictID;
    private string dictName;
    /// <summary>
    /// Passed to the control unchanged as "dateBegin" and "dateEnd". Null means no bound.
    /// </summary>
    private DateTime? dateBegin;
    private DateTime? dateEnd;
    /// <summary>
    /// Passed as "filter" with no checks. Its shape depends on the caller; the flts overloads put a
    /// list of condition dictionaries here.
    /// </summary>
    private object filter;
    //------------------------------------
    private List<long> code;
    /// <summary>
    /// Values of colNumName to preselect. Like code, it may be the caller's own list, and Load may
    /// remove an empty first entry from it.
    /// </summary>
    private List<string> num;
    /// <summary>
    /// Set to true by the constructor and sent as "IsVisibleForn". The windowless GetSprRecord
    /// helpers send false instead.
    /// </summary>
    private bool isVisibleForm;
    /// <summary>
    /// When set, Load hosts a UCZvitSpr built over this table instead of loading the book by id or
    /// name.
    /// </summary>
    private DataTable dt;
    /// <summary>
    /// Caption suffix used only when the control gives no lblDictName of its own.
    /// </summary>
    private string lblDictName;
    /// <summary>
    /// Sent to the control under the key "presetFilter".
    /// </summary>
    private string presetFileter;
    /// <summary>
    /// Read from the "grp" config key in Load and sent to the control. FormZvitSpr_FormClosing
    /// saves it back from the last selected record.
    /// </summary>
    private string grp;
    /// <summary>
    /// Selected records as column-name to value maps. Single-select helpers return element 0, or a
    /// new empty map when the list is empty.
    /// </summary>
    private List<Dictionary<string, object>> dictionary;
    /// <summary>
    /// Created in Load, so it is null before the form is shown. It is disposed in
    /// FormZvitSpr_FormClosing.
    /// </summary>
    private IZvitSprWindow sprUC;
    /// <summary>
    /// Set only when selection reaches the end of ubtnSelect_Click. GetRecordRow reads it after the
    /// form has been disposed; it stays null when the user cancels.
    /// </summary>
    private DataRow SelectedRow;
    /// <summary>
    /// Delegates handed to the control so that it can start a selection and enable or disable the
    /// select button.
    /// </summary>
    private EventHandler SelectEvent;
    private HideSelectBtnHandler HideSelectEvent;

    /// <summary>
    /// Extra parameters from the dictParams overload of GetRecords. They form the base of the set
    /// that Load sends to InitSpr.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, object> _DictParams;
    //-------------------------
    private FormZvitSpr(List<long> code) : this() {
        // this() runs first, which builds the controls and the empty lists. This line then swaps
        // in the caller's list, so later edits in Load reach the caller's object.
        this.code = code;
    }

    private FormZvitSpr(List<string> num) : this() {
        // Same as the code constructor, but for the num list.
        this.num = num;
    }

    //конструктор без параметрів
    //потрібен для коректного показу форми зсуом довідника
    private FormZvitSpr() {
        InitializeComponent();
        // The shared button style is applied to the cancel button only, and only when the interop
        // mode is not Economy.
        if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Economy) {
            Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] {
                ubtnCancel
            });
        }

        // The lists start non-null, so the static helpers can Add at once and the Count checks
        // after ShowDialog work when nothing was chosen.
        dictionary = new List<Dictionary<string, object>>();
        code = new List<long>();
        num = new List<string>();
        isVisibleForm = true;
    }

    //------------------------
    private Dictionary<string, object> DictParams {
        // Each read returns a new copy, so Load can add its keys without changing _DictParams. If
        // _DictParams already holds one of the keys Load adds, such as "dictID", Dictionary.Add in
        // Load throws ArgumentException.
        get {
            Dictionary<string, object> res = new Dictionary<string, object>();

            if (_DictParams != null) {
                foreach (System.Collections.Generic.KeyValuePair<string, object> item in _DictParams) {
                    res.Add(item.Key, item.Value);
                }
            }

            return res;
        }
    }
    //------------------------

    ///<summary>GetRecordRow - Отримання позиції довідника</summary>
    ///<param name="dt">[DataTable]Таблиця джерела</param>
    ///<param name="value">Текстове або числове значення</param>
    ///<param name="dictId">ID довідника</param>
    ///<param name="presetFilter">Попередньо встановлений фільтр</param>
    public static DataRow GetRecordRow(DataTable dt, object value, int dictId, string presetFilter) {
        // A string value is preselected through num. Any other non-null value must be a boxed
        // long, because the unboxing cast throws InvalidCastException for an int. Null or DBNull
        // preselects nothing.
        FormZvitSpr form = new FormZvitSpr();
        if (value != null && value != DBNull.Value) {
            if (value.GetType() == typeof(string)) {
                form.num.Add((string)value);
            } else {
                form.code.Add(((long)value));
            }
        }
        form.dt = dt;
        form.presetFileter = presetFilter;
        form.dictID = dictId;
        // ShowDialog blocks until the dialog closes. SelectedRow stays readable as a field after
        // Dispose, and it is null if nothing was confirmed.
        form.ShowDialog();
        form.Dispose();

        return form.SelectedRow;
    }

    //навігація по записам програмного довідника
    public static DataRow GetRecordRow(DataTable dt, string colNumName, object value, int dictId = (int)RefBookType.NoDefined) {
        FormZvitSpr form = new FormZvitSpr();
        if (String.IsNullOrEmpty(colNumName)) {
            //стандартний варіант навігації - по коду 
            if (value != null && value != DBNull.Value) {
                if (value.GetType() == typeof(string)) {
                    form.num.Add((string)value);
                } else {
                    form.code.Add(((long)value));
                }
            }
        } else {
            form.num.Add((string)value);
            form.colNumName = colNumName;
        }
        form.dt = dt;
        form.dictID = dictId;
        form.ShowDialog();
        form.Dispose();

        return form.SelectedRow;
    }

    //навігація по записам програмного довідника
    public static DataRow GetRecordRow(DataTable dt, object value, int dictId = (int)RefBookType.NoDefined) {
        // Passing string.Empty selects the standard branch of the overload above.
        return FormZvitSpr.GetRecordRow(dt, string.Empty, value, dictId);
    }

    //DictionaryId
    public static Dictionary<string, object> GetRecord(RefBookType dictID, object value) {
        // The enum value is converted to its int id and handled by the int overload.
        return GetRecord((int)dictID, value);
    }

    //DictionaryID
    public static Dictionary<string, object> GetRecord(int dictID, object value) {
        // Copies every column of the chosen row into a map keyed by column name. It returns an
        // empty map when the dialog was cancelled or no row was selected.
        Dictionary<string, object> res = new Dictionary<string, object>();
        System.Data.DataRow dr = FormZvitSpr.GetRecordRow(dictID, value);
        if (dr != null) {
            foreach (System.Data.DataColumn column in dr.Table.Columns) {
                res.Add(column.ColumnName, dr[column]);
            }
        }
        return res;
    }

    //DictionaryID
    public static Dictionary<string, object> GetRecord(int dictID, object value, object filter) {
        Dictionary<string, object> res = new Dictionary<string, object>();
        // Same copy as the overload above, but the filter goes through the dialog.
        System.Data.DataRow dr = FormZvitSpr.GetRecordRow(dictID, value, filter);
        if (dr != null) {
            foreach (System.Data.DataColumn column in dr.Table.Columns) {
                res.Add(column.ColumnName, dr[column]);
            }
        }
        return res;
    }

    //DictionaryID
    public static Dictionary<string, object> GetRecord(DataTable dt, object value) {
        Dictionary<string, object> res = new Dictionary<string, object>();
        // The dialog works over the caller's table, with no book id.
        System.Data.DataRow dr = FormZvitSpr.GetRecordRow(dt, value, (int)RefBookType.NoDefined);
        if (dr != null) {
            foreach (System.Data.DataColumn column in dr.Table.Columns) {
                res.Add(column.ColumnName, dr[column]);
            }
        }
        return res;
    }

    //навігація по записам програмного довідника
    public static DataRow GetRecordRow(int dictID, object value) {
        // value must be non-null, because GetType is called on it. A string goes to num, and
        // anything else must be a boxed long.
        FormZvitSpr form = new FormZvitSpr();
        if (value.GetType() == typeof(string)) {
            form.num.Add(((string)value));
        } else {
            form.code.Add(((long)value));
        }
        form.dictID = dictID;
        form.ShowDialog();
        form.Dispose();

        return form.SelectedRow;
    }

    public static DataRow GetRecordRow(int dictID, object value, DateTime? dateBegin, DateTime? DateEnd) {
        FormZvitSpr form = new FormZvitSpr();

        // Unlike the other overloads, any type Convert.ToInt64 accepts works here. A null value
        // becomes code [0], which Load then replaces with the last saved position.
        if (value is string) {
            form.num.Add(((string)value));
        } else {
            form.code.Add(Convert.ToInt64(value));
        }
        form.dictID = dictID;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.ShowDialog();
        form.Dispose();
        // For the ShowChanges book, a chosen row that belongs to no table (Detached) is returned
        // as no selection.
        if (dictID == (int)RefBookType.ShowChanges) {
            if (form.SelectedRow?.RowState == DataRowState.Detached) {
                return null;
            }
        }
        return form.SelectedRow;
    }

    //навігація по записам програмного довідника
    public static DataRow GetRecordRow(int dictID, object value, object filter) {
        // Same as the plain int overload, with the filter sent to the control.
        FormZvitSpr form = new FormZvitSpr();
        if (value.GetType() == typeof(string)) {
            form.num.Add(((string)value));
        } else {
            form.code.Add(((long)value));
        }
        form.dictID = dictID;
        form.filter = filter;
        form.ShowDialog();
        form.Dispose();

        return form.SelectedRow;
    }

    /// <summary>
    /// No preselection is given. Load sees both lists empty and preselects the last saved code, or
    /// -1 when none is stored.
    /// </summary>
    public static Dictionary<string, object> GetRecord(string dictName, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        FormZvitSpr form = new FormZvitSpr();
        form.dictName = dictName;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    /// <summary>
    /// The caller's table is shown, with num as the preselected value and lblDictName as the
    /// fallback caption.
    /// </summary>
    public static Dictionary<string, object> GetRecord(DataTable dt, string num, string lblDictName) {
        FormZvitSpr form = new FormZvitSpr(new List<string>() {
            num
        });
        form.dt = dt;
        form.lblDictName = lblDictName;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    //Dictionary name
    public static Dictionary<string, object> GetRecord(string dictName) {
        // Opens the book by name with only the saved position preselected.
        FormZvitSpr form = new FormZvitSpr();
        form.dictName = dictName;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    //Dictionary name
    public static Dictionary<string, object> GetRecord(string dictName, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // code is the preselection, with optional dates and filter.
        FormZvitSpr form = new FormZvitSpr(new List<long>() {
            code
        });
        form.dictName = dictName;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }
    /// <summary>
    /// Отримання запису зі словника по його коду
    /// </summary>
    public static Dictionary<string, object> GetRecord(string dictName, long code) {
        // Same as the overload above, with no dates and no filter.
        FormZvitSpr form = new FormZvitSpr(new List<long>() {
            code
        });
        form.dictName = dictName;

        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }
    /// <summary>
    /// Отримання запису словника по його коду
    /// </summary>
    public static Dictionary<string, object> GetRecord(string dictName, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // The fullest single-select by-name overload; the shorter ones below fill in defaults and
        // call it.
        FormZvitSpr form = new FormZvitSpr(new List<string>() {
            num
        });
        form.dictName = dictName;
        form.colNumName = colNumName;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    /// <summary>
    /// Отримання запису словника по його коду
    /// </summary>
    public static Dictionary<string, object> GetRecord(string dictName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Matches on the "NUM" column.
        return GetRecord(dictName, "NUM", num, dateBegin, DateEnd, filterID);
    }

    /// <summary>
    /// The record of the number, chosen among the rows that the conditions allow (each a column, a comparison and
    /// a value), as the organisation card asks for its tax office and activity.
    /// </summary>
    public static Dictionary<string, object> GetRecord(string dictName, string num, List<Dictionary<string, object>> flts) {
        // The conditions travel as the filter object, with no date bounds.
        return GetRecord(dictName, "NUM", num, null, null, flts);
    }

    /// <summary>The record of the code, chosen among the rows that the conditions allow.</summary>
    public static Dictionary<string, object> GetRecord(string dictName, long code, List<Dictionary<string, object>> flts) {
        // Delegates to the by-code overload, with flts as its filter.
        return GetRecord(dictName, code, null, null, flts);
    }

    /// <summary>The record of the book by its number, among the records in force within the dates.</summary>
    public static Dictionary<string, object> GetRecord(string dictName, string num, DateTime? dateBegin, DateTime? DateEnd) {
        // Matching column defaults to "NUM", and no filter is applied.
        return GetRecord(dictName, "NUM", num, dateBegin, DateEnd, null);
    }

    /// <summary>The record of the book by its number, among the records in force on the date.</summary>
    public static Dictionary<string, object> GetRecord(string dictName, string num, DateTime? date) {
        // The same date is passed as both begin and end.
        return GetRecord(dictName, "NUM", num, date, date, null);
    }

    /// <summary>The record of the book by the value of the column colNumName, among the records in force within the dates.</summary>
    public static Dictionary<string, object> GetRecord(string dictName, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd) {
        // Same search, with no filter.
        return GetRecord(dictName, colNumName, num, dateBegin, DateEnd, null);
    }

    //DictionaryID, among the records in force within the dates
    public static Dictionary<string, object> GetRecord(int dictID, string value, DateTime? dateBegin, DateTime? DateEnd) {
        // Goes through GetRecordRow with dates, so the ShowChanges Detached rule also applies
        // here.
        Dictionary<string, object> res = new Dictionary<string, object>();
        System.Data.DataRow dr = FormZvitSpr.GetRecordRow(dictID, value, dateBegin, DateEnd);
        if (dr != null) {
            foreach (System.Data.DataColumn column in dr.Table.Columns) {
                res.Add(column.ColumnName, dr[column]);
            }
        }
        return res;
    }

    /// <summary>
    /// This overload does not check the DialogResult. A cancelled dialog returns whatever
    /// dictionary holds, which is the empty list when nothing was selected, not null.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(string dictName, string colNumName, List<string> num) {
        FormZvitSpr form = new FormZvitSpr(num) {
            dictName = dictName,
            colNumName = colNumName,
            isMultiSelect = true
        };
        form.ShowDialog();
        form.Dispose();

        return form.dictionary;
    }

    public static List<Dictionary<string, object>> GetRecords(string dictName, List<string> num) {
        // Matches on the "NUM" column.
        return GetRecords(dictName, "NUM", num);
    }
    /// <param name="dictName">Назва довідника</param>
    /// <param name="code">Список кодів записів</param>
    /// <returns>Список словників з інформацією про вибрані в довіднику записи</returns>
    public static List<Dictionary<string, object>> GetRecords(string dictName, List<long> code) {
        // Returns null unless the dialog ends with OK, so callers can tell a cancel from an empty
        // choice.
        FormZvitSpr form = new FormZvitSpr(code);
        form.dictName = dictName;
        form.isMultiSelect = true;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }

    /// <summary>
    /// By-id version of the overload above; it also returns null unless OK.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, List<long> code) {
        FormZvitSpr form = new FormZvitSpr(code);
        form.dictID = dictID;
        form.isMultiSelect = true;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }

    /// <summary>
    /// dictParams is added to the control's parameters. It must not repeat any of the twelve keys
    /// that Load adds.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, List<long> code, Dictionary<string, object> dictParams) {
        FormZvitSpr form = new FormZvitSpr(code);
        form._DictParams = dictParams;
        form.dictID = dictID;
        form.isMultiSelect = true;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }
    /// <summary>
    /// Отримання кодів записів з довідника, показуючи попередній вибір
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(DataTable dt, List<string> num, string lblDictName = null) {
        // Works over the caller's table, with num preselected, and returns null unless OK.
        FormZvitSpr form = new FormZvitSpr(num);
        form.dt = dt;
        form.lblDictName = lblDictName;
        form.isMultiSelect = true;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }

    /// <summary>
    /// Multi-select by id on the given column; returns null unless OK.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, string colNumName, List<string> num) {
        FormZvitSpr form = new FormZvitSpr(num);
        form.colNumName = colNumName;
        form.dictID = dictID;
        form.isMultiSelect = true;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }

    /// <summary>
    /// The caller chooses single or multiple selection. Either way the result is the list, or null
    /// unless OK.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, string colNumName, List<string> num, bool isMultiSelect) {
        FormZvitSpr form = new FormZvitSpr(num);
        form.colNumName = colNumName;
        form.dictID = dictID;
        form.isMultiSelect = isMultiSelect;
        DialogResult result = form.ShowDialog();
        form.Dispose();
        if (result != DialogResult.OK)
            return null;
        return form.dictionary;
    }

    /// <summary>
    /// Matches on the "NUM" column.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, List<string> num) {
        return GetRecords(dictID, "NUM", num);
    }


    /// <summary>
    /// Отримання запису по вказаному полю
    /// </summary>
    /// <param name="dictName">Назва довідника</param>
    /// <param name="colNumName">Назва вказаного поля</param>
    /// <param name="num">Значення в вказаному полі</param>
    /// <returns>Словник, що містить назви стовпців і значення полів з відповідного рядка</returns>
    public static Dictionary<string, object> GetRecord(string dictName, string colNumName, string num) {
        // Single-select on any column; the result is the first collected record or an empty map.
        FormZvitSpr form = new FormZvitSpr(new List<string>() {
            num
        });
        form.dictName = dictName;
        form.colNumName = colNumName;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }
    //DictionaryID
    public static List<Dictionary<string, object>> GetRecords(int dictID, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // No DialogResult check is made. The "CHbox" entry is removed from each record before
        // return, and a cancel gives the list as it stands.
        FormZvitSpr form = new FormZvitSpr() {
            dictID = dictID,
            dateBegin = dateBegin,
            dateEnd = DateEnd,
            isMultiSelect = true,
            filter = filterID
        };

        form.ShowDialog();
        form.Dispose();
        foreach (Dictionary<string, object> item in form.dictionary) {
            item.Remove("CHbox");
        }
        return form.dictionary;
    }

    /// <summary>
    /// Same as the overload above, with preselection by colNumName values. "CHbox" is removed from
    /// each record.
    /// </summary>
    public static List<Dictionary<string, object>> GetRecords(int dictID, DateTime? dateBegin, DateTime? dateEnd, string colNumName, List<string> num, object filterID = null) {
        FormZvitSpr form = new FormZvitSpr(num) {
            dictID = dictID,
            dateBegin = dateBegin,
            dateEnd = dateEnd,
            isMultiSelect = true,
            colNumName = colNumName,
            filter = filterID
        };

        form.ShowDialog();
        form.Dispose();
        foreach (Dictionary<string, object> item in form.dictionary) {
            item.Remove("CHbox");
        }
        return form.dictionary;
    }

    //Dictionary name
    public static Dictionary<string, object> GetRecord(string dictName, string num) {
        // Matches on the "NUM" column.
        return GetRecord(dictName, "NUM", num);
    }

    //DictionaryId
    public static Dictionary<string, object> GetRecord(int dictID, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Nothing is preselected, so Load preselects the last saved code.
        FormZvitSpr form = new FormZvitSpr();
        form.dictID = dictID;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }


    /// <summary>
    /// Opens the book by id; the last saved code is preselected.
    /// </summary>
    public static Dictionary<string, object> GetRecord(int dictID) {
        FormZvitSpr form = new FormZvitSpr();
        form.dictID = dictID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    //DictionaryId
    public static Dictionary<string, object> GetRecord(int dictID, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // code is the preselection; the dates and filter go to the control.
        FormZvitSpr form = new FormZvitSpr(new List<long>() {
            code
        });
        form.dictID = dictID;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    /// <summary>
    /// Same as the overload above, with no filter.
    /// </summary>
    public static Dictionary<string, object> GetRecord(int dictID, long code, DateTime? dateBegin, DateTime? DateEnd) {
        return GetRecord(dictID, code, dateBegin, DateEnd, null);
    }

    public static Dictionary<string, object> GetRecord(int dictID, long code) {
        // By-id selection with code preselected and no bounds.
        FormZvitSpr form = new FormZvitSpr(new List<long>() {
            code
        });
        form.dictID = dictID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }

    /// <summary>
    /// The fullest single-select by-id overload on an arbitrary column.
    /// </summary>
    public static Dictionary<string, object> GetRecord(int dictID, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        FormZvitSpr form = new FormZvitSpr(new List<string>() {
            num
        });
        form.dictID = dictID;
        form.colNumName = colNumName;
        form.dateBegin = dateBegin;
        form.dateEnd = DateEnd;
        form.filter = filterID;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }



    //DictionaryId
    public static Dictionary<string, object> GetRecord(int dictID, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Matches on the "NUM" column.
        return FormZvitSpr.GetRecord(dictID, "NUM", num, dateBegin, DateEnd, filterID);
    }

    /// <summary>
    /// By-id selection on a column, with no dates and no filter.
    /// </summary>
    public static Dictionary<string, object> GetRecord(int dictID, string colNumName, string num) {
        FormZvitSpr form = new FormZvitSpr(new List<string>() {
            num
        });
        form.dictID = dictID;
        form.colNumName = colNumName;
        form.ShowDialog();
        form.Dispose();
        if (form.dictionary.Count > 0) {
            return form.dictionary[0];
        }
        return new Dictionary<string, object>();
    }


    /// <summary>
    /// Matches on the "NUM" column.
    /// </summary>
    public static Dictionary<string, object> GetRecord(int dictID, string num) {
        return GetRecord(dictID, "NUM", num);
    }

    /// <summary>
    /// Lookup without a window, matching on the "NUM" column.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(int dictID, string num) {
        return GetSprRecord(dictID, "NUM", num);
    }

    /// <summary>
    /// The book's library info decides the route. With fewer than two entries, IRefBook answers
    /// directly. Otherwise entry 0 is the assembly name and entry 1 the type name of a control that
    /// is built, given parameters, asked for its record and disposed.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(int dictID, string colNumName, string num) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictID);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictID, colNumName, num);
        }

        // The created type must implement IZvitSprWindow, because the as-cast gives null otherwise
        // and InitSpr is called on the result.
        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        // Same key set as Load sends, without "presetFilter" and "grp". "IsVisibleForn" = false
        // tells the control that no form is shown.
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", colNumName);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", dictID);
        dictParam.Add("dictName", null);
        dictParam.Add("code", null);
        dictParam.Add("num", new List<string>() {
            num
        });
        dictParam.Add("dateBegin", null);
        dictParam.Add("dateEnd", null);
        dictParam.Add("filter", null);
        uc.InitSpr(dictParam);

        // The record is read before Dispose, because the control is no longer used after that.
        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    /// <summary>
    /// Windowless lookup by code. Only the "code" key carries a value besides the id.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(int dictID, long code) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictID);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictID, code);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", null);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", dictID);
        dictParam.Add("dictName", null);
        dictParam.Add("code", new List<long>() {
            code
        });
        dictParam.Add("num", null);
        dictParam.Add("dateBegin", null);
        dictParam.Add("dateEnd", null);
        dictParam.Add("filter", null);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    /// <summary>
    /// Windowless lookup by book name and code; "dictID" is sent as null.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(string dictName, long code) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictName);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictName, code);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", null);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", null);
        dictParam.Add("dictName", dictName);
        dictParam.Add("code", new List<long>() {
            code
        });
        dictParam.Add("num", null);
        dictParam.Add("dateBegin", null);
        dictParam.Add("dateEnd", null);
        dictParam.Add("filter", null);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    /// <summary>
    /// Matches on the "NUM" column.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(string dictName, string num) {
        return GetSprRecord(dictName, "NUM", num);
    }

    /// <summary>
    /// Windowless lookup by book name on the given column.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(string dictName, string colNumName, string num) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictName);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictName, colNumName, num);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", colNumName);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", null);
        dictParam.Add("dictName", dictName);
        dictParam.Add("code", null);
        dictParam.Add("num", new List<string>() {
            num
        });
        dictParam.Add("dateBegin", null);
        dictParam.Add("dateEnd", null);
        dictParam.Add("filter", null);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    //DictionaryId
    public static Dictionary<string, object> GetSprRecord(int dictID, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Windowless lookup by id and code, with dates and filter passed on to either route.
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictID);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictID, code, dateBegin, DateEnd, filterID);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", null);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", dictID);
        dictParam.Add("dictName", null);
        dictParam.Add("code", new List<long>() {
            code
        });
        dictParam.Add("num", null);
        dictParam.Add("dateBegin", dateBegin);
        dictParam.Add("dateEnd", DateEnd);
        dictParam.Add("filter", filterID);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    //DictionaryId
    public static Dictionary<string, object> GetSprRecord(int dictID, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Matches on the "NUM" column.
        return GetSprRecord(dictID, "NUM", num, dateBegin, DateEnd, filterID);
    }

    /// <summary>
    /// Windowless lookup by id on a column, with dates and filter.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(int dictID, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictID);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictID, colNumName, num, dateBegin, DateEnd, filterID);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", colNumName);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", dictID);
        dictParam.Add("dictName", null);
        dictParam.Add("code", null);
        dictParam.Add("num", new List<string>() {
            num
        });
        dictParam.Add("dateBegin", dateBegin);
        dictParam.Add("dateEnd", DateEnd);
        dictParam.Add("filter", filterID);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    //DictionaryId
    public static Dictionary<string, object> GetSprRecord(string dictName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        // Matches on the "NUM" column.
        return GetSprRecord(dictName, "NUM", num, dateBegin, DateEnd, filterID);
    }

    /// <summary>
    /// Windowless lookup by name on a column, with dates and filter.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(string dictName, string colNumName, string num, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictName);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictName, colNumName, num, dateBegin, DateEnd, filterID);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", colNumName);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", null);
        dictParam.Add("dictName", dictName);
        dictParam.Add("code", null);
        dictParam.Add("num", new List<string>() {
            num
        });
        dictParam.Add("dateBegin", dateBegin);
        dictParam.Add("dateEnd", DateEnd);
        dictParam.Add("filter", filterID);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    /// <summary>
    /// Windowless lookup by name and code, with dates and filter.
    /// </summary>
    public static Dictionary<string, object> GetSprRecord(string dictName, long code, DateTime? dateBegin, DateTime? DateEnd, object filterID) {
        IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
            as IRefBook);

        List<string> librInfo = refbook.GetLibraryClassParam(dictName);
        if (librInfo.Count < 2) {
            return refbook.GetRecord(dictName, code, dateBegin, DateEnd, filterID);
        }

        IZvitSprWindow uc = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);
        Dictionary<string, object> dictParam = new Dictionary<string, object>();
        dictParam.Add("IsVisibleForn", false);
        dictParam.Add("colNumName", null);
        dictParam.Add("isMultiSelect", false);
        dictParam.Add("dictID", null);
        dictParam.Add("dictName", dictName);
        dictParam.Add("code", new List<long>() {
            code
        });
        dictParam.Add("num", null);
        dictParam.Add("dateBegin", dateBegin);
        dictParam.Add("dateEnd", DateEnd);
        dictParam.Add("filter", filterID);
        uc.InitSpr(dictParam);

        Dictionary<string, object> res = uc.GetSprRecord();
        uc.Dispose();
        return res;
    }

    /// <summary>
    /// Returns false, and the dialog stays open, only in multi-select when nothing was collected
    /// and the shown table has a "norecmessage" extended property. In that case the message is
    /// shown as an error. Every other case allows closing.
    /// </summary>
    private bool TryCloseDict() {
        if (this.isMultiSelect) {
            if (dictionary == null || dictionary.Count == 0) {
                if (dt != null) {
                    if (dt.ExtendedProperties.ContainsKey("norecmessage")) {
                        MsgBox.Show(this, dt.ExtendedProperties["norecmessage"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Appends the control's current record. A null record is skipped, so dictionary may stay
    /// empty.
    /// </summary>
    private void AddSelectedDictionRecord() {
        Dictionary<string, object> row = sprUC.GetSprRecord();
        if (row != null)
            dictionary.Add(row);

    }

    private void ubtnSelect_Click(object sender, EventArgs e) {
        // While the control reports IsFind, the click does nothing further.
        if (sprUC != null && sprUC.IsFind()) {
            return;
        }
        // An empty current record stops selection. A null record passes, because null compared
        // with 0 is false.
        if (sprUC.GetSprRecord()?.Count == 0) {
            return;
        }

        // A control that implements IInteractiveDictionary can refuse the close, and then nothing
        // is collected.
        IInteractiveDictionary interactiveUserControl = sprUC as IInteractiveDictionary;
        if (interactiveUserControl != null) {
            if (!interactiveUserControl.TryCloseControl(this))
                return;
        }

        // Multi-select takes the control's checked records. If there are none, it falls back to
        // the current record. A single record holding only "CODE" = -1 is swapped for the full
        // current record.
        if (isMultiSelect) {
            //taking id
            dictionary = this.sprUC.GetSprRecords();
            // Any exception in this block is swallowed, and dictionary stays as it was at that
            // point.
            try {
                if (dictionary.Count == 0) {
                    //taking id
                    this.AddSelectedDictionRecord();
                } else if (dictionary.Count == 1 && dictionary[0].Count == 1) {
                    Dictionary<string, object> SelRecord = new Dictionary<string, object>(dictionary[0]);
                    if (SelRecord != null) {
                        object rowCODE;
                        if (SelRecord.TryGetValue("CODE", out rowCODE)) {
                            if (rowCODE != null
                               && Convert.ToInt64(rowCODE) == -1) {
                                //the (ALL VALUE)
                                dictionary.Clear();
                                this.AddSelectedDictionRecord();
                            }
                        }
                    }
                }
            } catch {
            }
        } else {
            this.AddSelectedDictionRecord();
        }

        // Runs after collection, so TryCloseDict sees the final dictionary.
        if (!this.TryCloseDict()) {
            return;
        }

        // A null current row sets DialogResult None, which keeps the modal dialog open even though
        // dictionary may already be filled.
        this.SelectedRow = sprUC.GetCurrentRow();
        if (this.SelectedRow == null) {
            this.DialogResult = DialogResult.None;
            return;
        }

        // Setting OK closes the modal dialog and is the result the GetRecords overloads test.
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// A selection raised by the control goes through the same checks as the button.
    /// </summary>
    private void UCZvitSpr_SelectEvent(object sender, EventArgs e) {
        ubtnSelect_Click(sender, null);
    }

    /// <summary>
    /// The control can disable selection, for example while its own state makes choosing
    /// meaningless.
    /// </summary>
    private void UCZvitSpr_HideSelectEvent(bool isHide) {
        this.ubtnSelect.Enabled = !isHide;
    }

    /// <summary>
    /// For the ShowChanges book, every row of the shown table is rolled back before closing, so
    /// OnFormClosing then finds no changes to write. The loop runs from the end because rejecting
    /// an added row removes it, which would shift higher indices.
    /// </summary>
    private void ubtnCancel_Click(object sender, EventArgs e) {
        if (dictID == (int)RefBookType.ShowChanges) {
            if (sprUC.GetCurrentRow() != null) {
                DataRowCollection rows = sprUC.GetCurrentRow().Table.Rows;
                for (int i = rows.Count - 1; i >= 0; i--) {
                    rows[i].RejectChanges();
                }
            }
        }
        this.Close();
    }

    /// <summary>
    /// Works out the settings key, which must match FormZvitSpr_FormClosing. The id is dictID, or
    /// the id looked up by dictName, or by the table name. For dictID 12 the key is
    /// "FormZvitSpr12".
    /// </summary>
    private void FormZvitSpr_Load(object sender, System.EventArgs e) {
        string dictionId = dictID.ToString();
        IRefBook refbook = MELVILIAEnvironment.GetObject<ZvitInterface.IRefBook>();
        if (dictID == 0 && !string.IsNullOrEmpty(dictName)) {
            dictionId = refbook.GetZvitSprDescByName(dictName).ToString();
        }
        // Tests the string, so it also catches a name lookup that gave 0.
        if (dictionId == "0" && dt != null) {
            dictionId = refbook.GetZvitSprDescByName(dt.TableName).ToString();
        };
        //съемка настроек
        Dictionary<string, string> configs = UserConfig.GetConfig(this.GetType().Name + dictionId);

        string strconf;
        // Saved width and height replace the current size only when they parse as integers; other
        // values are ignored.
        System.Drawing.Size formSize = this.Size;
        int intconf;
        int cpos = -1;
        if (configs.ContainsKey(SETK_WIDTH)) {
            strconf = configs[SETK_WIDTH];
            if (Int32.TryParse(strconf, out intconf)) {
                formSize.Width = intconf;
            }
        }
        if (configs.ContainsKey(SETK_HEIGHT)) {
            strconf = configs[SETK_HEIGHT];
            if (Int32.TryParse(strconf, out intconf)) {
                formSize.Height = intconf;
            }
        }
        this.Size = formSize;

        // A stored state that is not a FormWindowState name is ignored.
        if (configs.ContainsKey(SETK_WSTATE)) {
            strconf = configs[SETK_WSTATE];
            try {
                this.WindowState = (System.Windows.Forms.FormWindowState)Enum.Parse(typeof(System.Windows.Forms.FormWindowState), strconf);
            } catch {
            }
        }

        //останній обраний рядок зі словника
        if (configs.ContainsKey(SETK_POS)) {
            strconf = configs[SETK_POS];
            // cpos stays -1 when no position is stored, but a stored value that does not parse
            // sets it to 0, because TryParse writes 0 on failure.
            Int32.TryParse(strconf, out cpos);
        }
        if (configs.ContainsKey("grp")) {
            grp = configs["grp"];
        }

        // A caller's table always wins over the book id or name.
        if (dt != null) {
            sprUC = new UCZvitSpr(dt);
        } else {
            List<string> librInfo;
            IRefBook libRefbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
                as IRefBook);

            // A positive id is looked up by id; otherwise the name is used.
            if (dictID > 0) {
                librInfo = libRefbook.GetLibraryClassParam(dictID);
            } else {
                librInfo = libRefbook.GetLibraryClassParam(dictName);
            }

            if (librInfo.Count < 2) {
                sprUC = new UCZvitSpr();
            } else {
                sprUC = (AppDomain.CurrentDomain.CreateInstance(librInfo[0], librInfo[1]).Unwrap() as IZvitSprWindow);

                // These three control types get a width of at least 900. A saved width of 1200 is
                // kept, while 700 or no saved width becomes 900. The form is then centred on the
                // screen.
                if (sprUC is Spr.UCGoodsRst
                    || sprUC is Spr.Persons.UCPersonSpr || sprUC is Spr.EconomicUnits.UCEconomicUnits) {

                    if (!configs.ContainsKey(SETK_WIDTH) || this.Width < 900)
                        this.Width = 900;

                    this.CenterToScreen();
                }
            }
        }

        // The handlers are handed to the control as delegates before InitSpr.
        this.SelectEvent += new EventHandler(this.UCZvitSpr_SelectEvent);
        this.HideSelectEvent += new HideSelectBtnHandler(this.UCZvitSpr_HideSelectEvent);
        sprUC.SelectEvent = this.SelectEvent;
        sprUC.HideSelectEvent = this.HideSelectEvent;

        // Normalises the preselection. An empty first num is removed. If nothing remains in either
        // list, or the first code is 0, the first code becomes cpos. For example,
        // GetRecord(dictID) with a stored "pos" of 57 preselects code 57, and with none it
        // preselects -1.
        if (code != null && num != null) {//якщо встановлені обидва списки - очищуємо позиційні списки
            if (num.Count > 0)
                if (String.IsNullOrEmpty(num[0]))
                    num.RemoveAt(0);
            if ((code.Count == 0 && num.Count == 0) || (code.Count > 0 && code[0] == 0)) {
                if (code.Count > 0)
                    code[0] = cpos;
                else
                    code.Add(cpos);
            }
        }

        // A copy of _DictParams with twelve keys added. Add throws on any key that is already
        // there.
        Dictionary<string, object> dictParam = this.DictParams;
        dictParam.Add("IsVisibleForn", this.isVisibleForm);
        dictParam.Add("colNumName", this.colNumName);
        dictParam.Add("isMultiSelect", this.isMultiSelect);
        dictParam.Add("dictID", this.dictID);
        dictParam.Add("dictName", this.dictName);
        dictParam.Add("code", this.code);
        dictParam.Add("num", this.num);
        dictParam.Add("dateBegin", this.dateBegin);
        dictParam.Add("dateEnd", this.dateEnd);
        dictParam.Add("filter", this.filter);
        dictParam.Add("presetFilter", this.presetFileter);
        dictParam.Add("grp", this.grp);
        // InitSpr runs before the control is added to the panel, so the control is set up before
        // it is shown.
        sprUC.InitSpr(dictParam);

        ((System.Windows.Forms.UserControl)sprUC).Dock = DockStyle.Fill;

        //Change header
        try {

            // If hosting or captioning fails, the form is disposed and a new Exception is thrown.
            // It carries only the message, not the original type or stack trace.
            this.upnl.ClientArea.Controls.Add((System.Windows.Forms.UserControl)sprUC);

            // The caption becomes "Довідник : " plus the control's name, or plus lblDictName when
            // the control has none.
            if (!string.IsNullOrEmpty(sprUC.lblDictName)) {
                this.Text = this.Text + " : " + sprUC.lblDictName;
            } else {
                if (!string.IsNullOrEmpty(lblDictName))
                    this.Text = this.Text + " : " + lblDictName;
            }

            // Selection is disabled when the control reports an empty book.
            ubtnSelect.Enabled = !sprUC.isEmptyDict;
        } catch (Exception ex) {
            this.Dispose();
            throw new Exception(ex.Message);
        }

        //Color of sub system
        try {
            // Applying the main window's colour is optional, and any error is ignored.
            IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
            if (mw != null)
                mw.ApplySubSysSubColor(this);
        } catch {
        }
        ubtnSelect.Focus();
    }

    /// <summary>
    /// Rebuilds the same settings key as Load, so the values saved here are read back next time for
    /// this book.
    /// </summary>
    private void FormZvitSpr_FormClosing(object sender, FormClosingEventArgs e) {
        string dictionId = dictID.ToString();
        IRefBook refbook = MELVILIAEnvironment.GetObject<ZvitInterface.IRefBook>();
        if (dictID == 0 && !string.IsNullOrEmpty(dictName)) {
            dictionId = refbook.GetZvitSprDescByName(dictName).ToString();
        }
        if (dictionId == "0" && dt != null) {
            dictionId = refbook.GetZvitSprDescByName(dt.TableName).ToString();
        };
        //съемка настроек
        Dictionary<string, string> configs = UserConfig.GetConfig(this.GetType().Name + dictionId);
        // Size is saved only when the form is not maximised, so restoring it does not turn the
        // maximised size into the normal size.
        if (this.WindowState != System.Windows.Forms.FormWindowState.Maximized) {
            if (!configs.ContainsKey(SETK_HEIGHT)) {
                configs.Add(SETK_HEIGHT, this.Size.Height.ToString());
            } else {
                configs[SETK_HEIGHT] = this.Size.Height.ToString();
            }
            if (!configs.ContainsKey(SETK_WIDTH)) {
                configs.Add(SETK_WIDTH, this.Size.Width.ToString());
            } else {
                configs[SETK_WIDTH] = this.Size.Width.ToString();
            }
        }

        // Window state is always saved, so a maximised form reopens maximised.
        if (!configs.ContainsKey(SETK_WSTATE)) {
            configs.Add(SETK_WSTATE, this.WindowState.ToString());
        } else {
            configs[SETK_WSTATE] = this.WindowState.ToString();
        }

        //последняя выбраная запись из словаря
        if (dictionary.Count > 0) {
            // Saved only when some record has "CODE". The value comes from the last record, and
            // Load later uses it as cpos.
            if (dictionary.Exists(x => x.ContainsKey("CODE"))) {
                string strPos = dictionary[dictionary.Count - 1]["CODE"].ToString();
                if (!configs.ContainsKey(SETK_POS)) {
                    configs.Add(SETK_POS, strPos);
                } else {
                    configs[SETK_POS] = strPos;
                }
            }
        }

        // "grp" follows the same rule, and Load sends it back to the control as "grp".
        if (dictionary.Count > 0) {
            if (dictionary.Exists(x => x.ContainsKey("grp"))) {
                string strPos = dictionary[dictionary.Count - 1]["grp"].ToString();
                if (!configs.ContainsKey("grp")) {
                    configs.Add("grp", strPos);
                } else {
                    configs["grp"] = strPos;
                }
            }
        }

        // Saved before the control is disposed. This handler runs only if OnFormClosing reached
        // base.OnFormClosing.
        ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name + dictionId, configs);
        if (sprUC != null) {
            // A tab control gets CloseQuery before Dispose. The result of CloseQuery is not used.
            if (sprUC is ITabUserControl) {
                ((ITabUserControl)sprUC).CloseQuery();
            }

            sprUC.Dispose();
        }
    }

    /// <summary>
    /// For the ShowChanges book, changed rows are written before closing. Each row that is not
    /// deleted and has non-empty "NAME" and "COMM" is updated by its "CODE", or inserted when
    /// "CODE" is "-1". Any other row, including a deleted one, shows a message and cancels the
    /// close. The local dt here is the change table, not the field.
    /// </summary>
    protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
        if (dictID == (int)RefBookType.ShowChanges) {
            if (sprUC.GetCurrentRow()?.Table.GetChanges() != null) {
                IRefBook refbook = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook))
                    as IRefBook);
                DataTable dt = sprUC.GetCurrentRow().Table.GetChanges();
                foreach (DataRow row in dt.Rows) {
                    if (row.RowState != DataRowState.Deleted && row["NAME"].ToString().Trim().Length != 0 && row["COMM"].ToString().Trim().Length != 0) {
                        if (row["CODE"].ToString() != "-1")//Update
                            refbook.UpdateRow(ZvitClientInterface.Client.Globals.CurrentFirm, row["CODE"].ToString(), dictID, dt);
                        else//Insert
                            refbook.InsertRow(dictID, dt, ZvitClientInterface.Client.Globals.CurrentFirm);
                    } else {
                        MsgBox.Show("Необхідно заповнити обов'язкові поля \"Щодо\" та \"Зміст запису\"!");
                        e.Cancel = true;
                        // Returning before base.OnFormClosing keeps the FormClosing event from
                        // being raised, so settings are not saved and the control stays alive for
                        // the user to finish editing.
                        return;
                    }
                }
                dt.AcceptChanges();
            }
        }

        // Raises the FormClosing event, which saves settings and disposes the control.
        base.OnFormClosing(e);
    }
}

}
