/*
 * A single report cell editor: depending on the field type in Info it shows a plain or multiline
 * text box, a masked date editor, or a text box with a button that opens a dictionary picker. The
 * host assigns Info first, which picks the editor and its key filters, then Value, which stages
 * the text (or writes the date editor directly), then calls SetFocus, which loads the staged text,
 * sizes the control and selects the text. While the user edits, key filters restrict numeric
 * input, text changes grow the control line by line, and memo fields push each change to the
 * parent page at once. CheckValue validates and normalizes the text, and Value returns it in
 * stored form; both rely on the parent PageView and its ReportView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using MELVILIA.Report.Info;
using MELVILIA.Report.Control;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Config;
using Infragistics.Win;

namespace MELVILIA.Report.Control
{
    public partial class InputControl : UserControl
    {
        /// <summary>
        /// Parent cast to PageView; null when the control sits in any other container, and every
        /// member that goes through PView or RView needs that parent.
        /// </summary>
        private PageView PView
        {
            get
            {
                return this.Parent as PageView;
            }
        }

        /// <summary>
        /// Report view of the parent page; reading it without a PageView parent throws a
        /// NullReferenceException.
        /// </summary>
        private ReportView RView
        {
            get { return PView.View; }
        }

        /// <summary>
        /// Value as last passed to the Value setter, before any trimming. CheckValue compares the
        /// current text with it to decide whether a dictionary lookup is needed and whether a
        /// reformatted float counts as a change.
        /// </summary>
        internal string PrevValue { get; set; }
        /// <summary>
        /// Set by the text-changed handlers on any edit, and cleared by SetFocus and after a
        /// dictionary pick is committed, so it marks edits made since focus.
        /// </summary>
        public bool HasChanged { get; internal set; }
        /// <summary>
        /// Computed in SetFocus when loading the text made the control grow a lot relative to its
        /// starting height; exposed through NeedRebuildReport.
        /// </summary>
        private bool _NeedRebuild = false;
        /// <summary>
        /// Height recorded at the start of SetFocus; edit_TextChanged never resizes to this height
        /// or below, and SetFocus restores it if the control ended up smaller.
        /// </summary>
        private int _MinCntrlHeight = 0;

        /// <summary>
        /// Text staged by the Value setter; the text box receives it only when SetFocus runs.
        /// </summary>
        private string _EditValue = null;
        /// <summary>
        /// Zero-based line index of the last character of the loaded text, plus one after a
        /// trailing line break; drives the starting height and the button size.
        /// </summary>
        private int _BeginEditLines = 0;

        /// <summary>
        /// Null while the date editor text is empty, unparsable or outside the year limits of Info;
        /// maskedDate_TextChanged keeps it current.
        /// </summary>
        public DateTime? DateValue
        {
            get
            {
                return _DateValue;
            }
        }

        /// <summary>
        /// The whole StringFormat is kept, but only its horizontal Alignment is applied, and to
        /// both editors, so the setting holds whichever editor is visible.
        /// </summary>
        public StringFormat Format
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
                switch (_Format.Alignment)
                {
                    case StringAlignment.Center:
                        edit.TextAlign = HorizontalAlignment.Center;
                        maskedDate.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        break;
                    case StringAlignment.Far:
                        edit.TextAlign = HorizontalAlignment.Right;
                        maskedDate.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                        break;
                    case StringAlignment.Near:
                        edit.TextAlign = HorizontalAlignment.Left;
                        maskedDate.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                        break;
                }
            }
        }

        /// <summary>
        /// Value chosen from the picker or found by the lookup in CheckValue; while it is non-null
        /// the Value getter returns it instead of wrapping the typed text.
        /// </summary>
        private string _DictValue = null;

        private FieldInfo _FieldInfo = null;
        /// <summary>
        /// Each assignment reconfigures the editors at once through SetControlInfo; ignored in
        /// design mode.
        /// </summary>
        public FieldInfo Info
        {
            get
            {
                return _FieldInfo;
            }
            set
            {
                if (this.DesignMode)
                    return;
                _FieldInfo = value;
                SetControlInfo();
            }
        }

        /// <summary>
        /// Sets both editors together; the getter reports the text box only. SetControlInfo reads
        /// it to decide whether to show the dictionary button, so ReadOnly has to be set before
        /// Info for that to take effect.
        /// </summary>
        public bool ReadOnly
        {
            get { return edit.ReadOnly; }
            set
            {
                edit.ReadOnly = value;
                this.maskedDate.ReadOnly = value;
            }
        }

        /// <summary>
        /// Forwarded to both child editors so a color set on the control also covers the borderless
        /// editors that fill it.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.edit.BackColor = value;
                this.maskedDate.BackColor = value;
            }
        }

        /// <summary>
        /// True only once SetFocus has switched the visible text box to multiline.
        /// </summary>
        public bool IsMultilineText
        {
            get
            {
                if (edit == null)
                    return false;

                return edit.Visible && edit.Multiline;
            }
        }

        /// <summary>
        /// Reports the flag computed in SetFocus, and only while the visible text box is multiline.
        /// </summary>
        public bool NeedRebuildReport
        {
            get
            {
                if (edit == null)
                    return false;

                return edit.Visible && edit.Multiline && _NeedRebuild;
            }
        }

        public string Value
        {
            // Returns the text in the form the report stores, or null in design mode. A checkbox
            // field yields "1" when any mark text is present and "0" otherwise, whatever its
            // FieldType.
            get
            {
                if (this.DesignMode)
                    return null;

                if (this.Info.IsCheckBoxType.HasValue)
                {
                    if (this.Info.IsCheckBoxType.Value)
                    {
                        if (edit.TextLength > 0)
                            return "1";
                        else
                            return "0";
                    }
                }

                // FieldType is lowered before the switch, so type names match in any case; an
                // unknown type throws.
                switch (this.Info.FieldType.ToLower())
                {
                    // Decimal text goes through TrimDecimalAsTextValue with ',' and the field's
                    // Digits; empty text is returned unchanged.
                    case decimal_as_text:
                        if (!string.IsNullOrEmpty(edit.Text))
                            return ReportView.TrimDecimalAsTextValue(edit.Text, ',', this.Info.Digits);
                        else
                            return edit.Text;
                    case "float":
                        return edit.Text;
                    case "string":
                    case "text":
                        // String fields flagged IsDecimalAsText are trimmed like decimal_as_text;
                        // all others return the raw text.
                        if (this.Info.IsDecimalAsText)
                        {
                            if (!string.IsNullOrEmpty(edit.Text))
                                return ReportView.TrimDecimalAsTextValue(edit.Text, ',', this.Info.Digits);
                            else
                                return edit.Text;
                        }
                        else
                            return edit.Text;
                    case "long":
                    case "int":
                        return edit.Text;
                    // Only the date part is returned, formatted by DateTime.ToString in the
                    // current culture; no date gives the empty string.
                    case "date":
                        if (_DateValue.HasValue)
                            return _DateValue.Value.Date.ToString();
                        else
                            return string.Empty;
                    case "vbdictionary":
                        // A value picked from the list comes first. Otherwise typed text is
                        // wrapped as a dictionary-value element with XML characters escaped,
                        // except for memo fields. Example: a&b gives name="a&amp;b".
                        if (_DictValue != null)
                            return _DictValue;
                        else
                            if (_FieldInfo.IsMemo)
                                return edit.Text;
                            else
                                return string.Format("<dictionary-value name=\"{0}\"></dictionary-value>", RemoveSpecXmlChar(edit.Text));
                    default:
                        throw new Exception("Info.FieldType: Unsupported field type.");
                }
            }
            // Stages the incoming value; nothing happens in design mode or when Info or its
            // FieldType is missing, so Info must be assigned first. Except for dates, the text box
            // itself is not changed here.
            set
            {
                if (this.DesignMode)
                    return;
                if (this.Info == null)
                    return;
                if (this.Info.FieldType == null)
                    return;

                switch (this.Info.FieldType.ToLower())
                {
                    // Each text branch records PrevValue, normalizes into _EditValue and attaches
                    // edit_TextChanged so later edits are tracked.
                    case decimal_as_text:
                        PrevValue = value;
                        _EditValue = string.IsNullOrEmpty(value) ? value : ReportView.TrimDecimalAsTextValue(value, ',', this.Info.Digits);
                        edit.TextChanged += edit_TextChanged;
                        break;
                    case "string":
                    case "text":
                        PrevValue = value;
                        if (this.Info.IsDecimalAsText)
                            _EditValue = string.IsNullOrEmpty(value) ? value : ReportView.TrimDecimalAsTextValue(value, ',', this.Info.Digits);
                        else
                            _EditValue = value;
                        edit.TextChanged += edit_TextChanged;
                        break;
                    case "int":
                        PrevValue = value;
                        _EditValue = value;
                        edit.TextChanged += edit_TextChanged;
                        break;
                    // Non-empty float values are passed through TrimFloatValue with ','; empty
                    // ones are staged unchanged.
                    case "float":
                        PrevValue = value;
                        if (!string.IsNullOrEmpty(value))
                            _EditValue = ReportView.TrimFloatValue(value, ',');
                        else
                            _EditValue = value;
                        edit.TextChanged += edit_TextChanged;
                        break;
                    case "long":
                        PrevValue = value;
                        _EditValue = value;
                        edit.TextChanged += edit_TextChanged;
                        break;
                    // Date fields skip PrevValue and write straight into the date editor as
                    // dd.MM.yyyy; Convert.ToDateTime parses in the current culture and throws a
                    // FormatException on text it cannot read. An empty value only clears
                    // _DateValue, leaving the editor text that SetControlInfo cleared.
                    case "date":
                        if (!string.IsNullOrEmpty(value))
                        {
                            _DateValue = Convert.ToDateTime(value);
                            this.maskedDate.Text = _DateValue.Value.ToString("dd.MM.yyyy");
                        }
                        else
                            _DateValue = null;
                        break;
                    case "vbdictionary":
                        PrevValue = value;
                        // Clearing _DictValue drops any earlier pick, so Value falls back to the
                        // typed text until a new pick or lookup; float dictionaries also get the
                        // float trim.
                        _DictValue = null;
                        _EditValue = value;
                        if (this.Info.DicType.ToLower() == "float" && !string.IsNullOrEmpty(value))
                            _EditValue = ReportView.TrimFloatValue(value, ',');
                        edit.TextChanged += edit_TextChanged;
                        break;
                    default:
                        throw new Exception("Info.FieldType: Unsupported field type.");
                }
            }
        }

        public string ControllText
        {
            get
            {
                return edit.Text;
            }
        }

        /// <summary>
        /// Returns an empty string when the text is acceptable, otherwise a message for the user.
        /// Checks run in order: checkbox fields always pass; non-empty text must match Info.RegExp
        /// when one is set; then date or numeric syntax; then dictionary fields are normalized and
        /// looked up. It can rewrite edit.Text, _DictValue and HasChanged, so reading it has side
        /// effects.
        /// </summary>
        public string CheckValue
        {
            get
            {
                if (this.Info.IsCheckBoxType.HasValue && this.Info.IsCheckBoxType.Value)
                    return "";

                if (!(String.IsNullOrEmpty(edit.Text) || String.IsNullOrEmpty(this.Info.RegExp)))
                {
                    // IsMatch succeeds on a match anywhere in the text, so only an anchored
                    // pattern constrains the whole value.
                    Regex regEx = new Regex(this.Info.RegExp);
                    if (!regEx.IsMatch(edit.Text))
                    {
                        // Info.RegExpMsg replaces the built-in message when set.
                        if (string.IsNullOrEmpty(this.Info.RegExpMsg))
                            return "Внесене значення не відповідає формату поля.";
                        else
                            return this.Info.RegExpMsg;
                    }
                }
                string Msg = string.Empty;
                string ValType = this.Info.FieldType.ToLower();

                // The date editor's handler has already set _DateValue; this step only works out
                // why it is null.
                if (maskedDate.Visible)
                {
                    // Removing mask placeholders and separators tells an untouched mask from typed
                    // input. Example: "__.__.____" reduces to empty and passes, while "12.05.1850"
                    // with DateMinYear 1900 parses and gets the too-early message.
                    if (!_DateValue.HasValue && maskedDate.Text.Replace("_", "").Replace(".", "").Replace(CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator, "") != String.Empty)
                    {
                        DateTime tmp;
                        if (DateTime.TryParse(maskedDate.Text.Replace("_", ""), out tmp))
                        {
                            if (tmp.Year < this.Info.DateMinYear)
                            {
                                Msg = "Дата менше допустимої (" + this.Info.DateMinYear.ToString() + ")";
                            }
                            else
                            {
                                // A DateMaxYear of zero or below means no upper limit; DateMinYear
                                // is always applied.
                                if (this.Info.DateMaxYear > 0 && tmp.Year > this.Info.DateMaxYear)
                                {
                                    Msg = "Дата більше допустимої (" + this.Info.DateMaxYear.ToString() + ")";
                                }
                            }
                        }
                        else
                            Msg = "Невірний формат дати";
                    }
                }
                else
                {
                    // Numeric types are checked only when text is present; empty text passes.
                    if (ValType == "long" || ValType == "float" || ValType == "int" || ValType == decimal_as_text)
                    {
                        if (!String.IsNullOrEmpty(edit.Text))
                        {
                            // A lone minus sign or lone decimal separator gets through the key
                            // filters but is not a number, so it is rejected before parsing.
                            if (edit.Text == "-" || edit.Text == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString())
                            {
                                Msg = "Невірний формат числового типу";
                            }
                            else
                            {
                                // Each type is parsed in the current culture; only decimal_as_text
                                // goes through TryParseDecimal, which first accepts either '.' or
                                // ','.
                                if (ValType == "float" && double.TryParse(edit.Text, out double tmp) == false)
                                    Msg = "Невірний формат числового типу";
                                else
                                    if (ValType == "long" && long.TryParse(edit.Text, out long tmp1) == false)
                                        Msg = "Невірний формат числового типу";
                                    else
                                        if (ValType == "int" && int.TryParse(edit.Text, out int tmp2) == false)
                                            Msg = "Невірний формат числового типу";
                                        else
                                            if (ValType == decimal_as_text && !TryParseDecimal(edit.Text, out decimal tmp3))
                                                Msg = "Невірний формат десятичн. числ. типу";
                            }
                        }
                    }
                }
                // Dictionary fields get these extra checks after the earlier steps.
                if (ValType == "vbdictionary")
                {
                    if (!String.IsNullOrEmpty(edit.Text))
                    {
                        PageView PV = PView;
                        string dictype = this.Info.DicType.ToLower();
                        if (dictype == "long" || dictype == "float")
                        {
                            string decimal_separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();

                            // A lone minus or separator fails for numeric dictionaries as well.
                            if (edit.Text == "-" || edit.Text == decimal_separator)
                            {
                                Msg = "Невірний формат числового типу";
                            }
                            else if (dictype == "long")
                            {
                                if (long.TryParse(edit.Text, out long tmp) == false)
                                    Msg = "Невірний формат числового типу";
                            }
                            else if (dictype == "float")
                            {
                                // Both '.' and ',' are mapped to the current separator before
                                // parsing, so either key works.
                                string text = edit.Text;
                                if (decimal_separator == ",")
                                    text = text.Replace(".", decimal_separator);
                                else
                                    text = text.Replace(",", decimal_separator);

                                if (double.TryParse(text, out double tmp) == false)
                                    Msg = "Невірний формат числового типу";
                                else
                                {
                                    // Digits come from the cell template, else from the view's
                                    // UmDigit; high precision cells use 6 unless
                                    // HightPrecisionDigitVal is positive.
                                    ReportDBCell tmpdbcell = PV.Report.DataRow[PV.Row].RowTemplate.Cells[PV.Cell] as ReportDBCell;
                                    int digit = tmpdbcell.Digits >= 0 ? tmpdbcell.Digits : RView.UmDigit;
                                    if (tmpdbcell.HightPrecision)
                                    {
                                        digit = 6;
                                        if (tmpdbcell.HightPrecisionDigitVal > 0)
                                        {
                                            digit = tmpdbcell.HightPrecisionDigitVal;
                                        }
                                    }
                                    // Example with digit 2 and separator ',': 1234.5 is rounded to
                                    // 1234.5, formatted invariantly as "1,234.50", stripped of the
                                    // group comma to "1234.50", and given the local separator as
                                    // "1234,50" before TrimFloatValue.
                                    double dbl = Math.Round(tmp, digit, MidpointRounding.AwayFromZero);
                                    text = dbl.ToString($"N{digit}", CultureInfo.InvariantCulture);
                                    text = text.Replace(",", "").Replace(".", decimal_separator);

                                    text = ReportView.TrimFloatValue(text, decimal_separator[0]);
                                }
                                // The normalized text is written back to the editor; when parsing
                                // failed it receives the separator-mapped input instead.
                                edit.Text = text;

                                // The previous value goes through the same mapping and trim, so
                                // equality is judged on normalized forms; an equal result clears
                                // HasChanged, meaning reformatting alone is not a change.
                                string oldValue = PrevValue;
                                if (decimal_separator == ",")
                                    oldValue = oldValue.Replace(".", decimal_separator);
                                else
                                    oldValue = oldValue.Replace(",", decimal_separator);

                                oldValue = ReportView.TrimFloatValue(oldValue, decimal_separator[0]);

                                if (string.CompareOrdinal(text, oldValue) == 0)
                                    HasChanged = false;
                            }
                        }

                        // The lookup runs only when earlier checks passed, the field requires a
                        // dictionary value, nothing has been picked yet and the text differs from
                        // the value originally set.
                        if (String.IsNullOrEmpty(Msg) && _FieldInfo.NeedCheckSprVal && _DictValue == null && PrevValue != edit.Text)
                        {
                            // A non-numeric dictionary id skips the lookup, and the text is
                            // accepted.
                            if (int.TryParse(this.Info.Dictionary, out int nSprID) == true)
                            {
                                IReportDictionary IDict = MELVILIAEnvironment.CurrEnvironment.Provider.
                                    GetObject(typeof(IReportDictionary)) as IReportDictionary;
                                if (IDict != null && IDict.IsDicExists(nSprID))
                                {
                                    DataTable dt = IDict.GetSprShema(nSprID);
                                    List<string> SearchFields = new List<string>();
                                    // Search columns: the named DicFieldName for FieldXInfo
                                    // fields; otherwise, for numeric dictionaries, every column
                                    // except CODE and date or time columns; for others, only
                                    // string columns except CODE. The else below belongs to the
                                    // inner if on the dictionary type.
                                    if (!string.IsNullOrEmpty(this.Info.DicFieldName) && this.Info is FieldXInfo)
                                        SearchFields.Add(this.Info.DicFieldName);
                                    else
                                        if (dictype == "long" || dictype == "float")
                                        foreach (DataColumn dc in dt.Columns)
                                        {
                                            string s = dc.ColumnName;
                                            if (s.ToUpper().Trim() != "CODE" &&
                                                dc.DataType != typeof(System.DateTime) &&
                                                dc.DataType != typeof(System.TimeSpan))
                                                SearchFields.Add(s);
                                        }
                                    else
                                        foreach (DataColumn dc in dt.Columns)
                                    {
                                        string s = dc.ColumnName;
                                        if (s.ToUpper().Trim() != "CODE" &&
                                            dc.DataType == typeof(System.String))
                                            SearchFields.Add(s);
                                    }

                                    // Every column is tried; the last one that returns a non-empty
                                    // value supplies _DictValue, and fl records whether any did.
                                    bool fl = false;
                                    foreach (var s in SearchFields)
                                    {
                                        var val = IDict.GetDicDataValue(nSprID, this.Info.DicFilter, s, edit.Text, dt);
                                        fl = fl || !string.IsNullOrEmpty(val);
                                        if (!string.IsNullOrEmpty(val))
                                            _DictValue = val;
                                    }

                                    // With no match in any column the text and value are cleared,
                                    // leaving the user to pick from the picker.
                                    if (!fl)
                                    {
                                        Msg = "Вказане значення відсутнє в довіднику. Будь ласка, оберіть значення з довідника!";
                                        _DictValue = null;
                                        edit.Text = String.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
                return Msg;
            }
        }

        /// <summary>
        /// Accepts either '.' or ',' by mapping both to the current separator. Example with ',' as
        /// separator: "12.5" becomes "12,5" and parses as 12.5.
        /// </summary>
        public static bool TryParseDecimal(string s, out decimal result)
        {
            if (decimal_separator == ",")
                s = s.Replace(".", decimal_separator);
            else
                s = s.Replace(",", decimal_separator);
            return decimal.TryParse(s, out result);
        }

        private StringFormat _Format = new StringFormat();
        private DateTime? _DateValue = null;
        private bool _RebuildEditLock = false;

        /// <summary>
        /// Captured once when the type is first used, so TryParseDecimal does not see a later
        /// culture change; the key handlers read the culture afresh each time.
        /// </summary>
        private static string decimal_separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();
        /// <summary>
        /// Lowercase because every comparison lowers FieldType first.
        /// </summary>
        private const string decimal_as_text = "decimal_as_text";
        public InputControl()
        {
            InitializeComponent();
        }

        private string RemoveSpecXmlChar(string text)
        {
            // '&' must be escaped first. Otherwise the '&' that the other entities add would be
            // escaped again, and "<" would end up as "&amp;lt;".
            return text.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;");
        }

        /// <summary>
        /// Scales by the report zoom and subtracts five percent of the original size. Example: 8.25
        /// pt at zoom 1.5 gives 12.375 − 0.4125 = 11.9625 pt. Requires a PageView parent.
        /// </summary>
        private Font NewFontSize(Font current_font)
        {
            decimal zoom = PView.Report.ReportZoom;
            float current_size = current_font.Size;
            float new_size = current_size * (float)zoom - 0.05f * (current_size);

            return new Font(current_font.FontFamily, new_size, current_font.Style, current_font.Unit);
        }

        /// <summary>
        /// Hides all three editors, then shows the one for the field type. Handlers are removed
        /// first so repeated Info assignments never stack duplicate subscriptions; removing a
        /// handler that is not attached does nothing. Returns early with everything hidden when
        /// Info or FieldType is null.
        /// </summary>
        private void SetControlInfo()
        {
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            maskedDate.Visible = false;
            edit.Visible = false;
            btDic.Visible = false;

            if (this.Info == null) return;

            edit.KeyPress -= int_KeyPress;
            edit.KeyPress -= float_KeyPress;
            edit.KeyPress -= decimal_as_text_KeyPress;
            edit.KeyPress -= checkBox_KeyPress;
            edit.MouseDown -= edit_MouseDown;
            edit.MouseClick -= edit_MouseClick;

            maskedDate.Text = "";

            if (this.Info.FieldType == null) return;

            edit.Cursor = Cursors.Default;
            switch (this.Info.FieldType.ToLower())
            {
                case decimal_as_text:
                    edit.Visible = true;
                    edit.KeyPress += decimal_as_text_KeyPress;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                case "string":
                case "text":
                    edit.Visible = true;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    if (this.Info.IsDecimalAsText)
                        edit.KeyPress += decimal_as_text_KeyPress;
                    break;
                case "int":
                    edit.KeyPress += int_KeyPress;
                    edit.Visible = true;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                case "float":
                    edit.Visible = true;
                    edit.KeyPress += float_KeyPress;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                case "long":
                    edit.KeyPress += int_KeyPress;
                    edit.Visible = true;
                    edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
                case "date":
                    maskedDate.Visible = true;
                    // The calendar drop-down button appears only when Info.Calendar is set.
                    if (this.Info.Calendar) maskedDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
                    else maskedDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Never;
                    break;
                case "vbdictionary":
                    edit.Visible = true;
                    // For dictionaries listed in DontShowSprList the button stays hidden and the
                    // text box fills the width; otherwise the box drops its right anchor, leaving
                    // room for the button that SetFocus places. The button is also hidden in
                    // read-only and view mode.
                    if (!(RView.DontShowSprList != null && RView.DontShowSprList.Contains(this.Info.Dictionary)))
                    {
                        btDic.Visible = !edit.ReadOnly && !RView._ViewMode;
                        edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    }
                    else
                        edit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    break;
            }

            // Checkbox fields replace any numeric filter with a toggle on key press and mouse
            // down, and get a border and hand cursor; the text box then holds either nothing or
            // the mark text.
            if (this.Info.IsCheckBoxType.HasValue)
                if (this.Info.IsCheckBoxType.Value)
                {
                    edit.KeyPress -= int_KeyPress;
                    edit.KeyPress -= float_KeyPress;
                    edit.KeyPress -= decimal_as_text_KeyPress;
                    edit.KeyPress += checkBox_KeyPress;
                    edit.MouseDown += edit_MouseDown;
                    this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    edit.Cursor = Cursors.Hand;
                }

            // Added once after the removal above, so MouseClick is forwarded once per click; the
            // early returns above leave it detached.
            edit.MouseClick += edit_MouseClick;
        }

        /// <summary>
        /// Re-raises the click on this control so handlers attached to InputControl see clicks on
        /// the text box.
        /// </summary>
        private void edit_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        private void edit_MouseDown(object sender, MouseEventArgs e)
        {
            SetCheckBoxValue();
        }

        /// <summary>
        /// Any key toggles the mark; Handled stops the key itself from being typed.
        /// </summary>
        private void checkBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetCheckBoxValue();
            e.Handled = true;
        }

        /// <summary>
        /// Toggles between empty and Info.ChkPrint, which the Value getter reports as "0" and "1";
        /// read-only boxes are left alone.
        /// </summary>
        private void SetCheckBoxValue()
        {
            if (edit.ReadOnly) return;

            if (edit.TextLength > 0)
                edit.Text = "";
            else
                edit.Text = this.Info.ChkPrint;

            edit.SelectAll();
        }

        /// <summary>
        /// Used for both int and long fields. Only digits, '-' and Backspace (char 8) pass.
        /// </summary>
        private void int_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            // A minus is accepted only when negatives are allowed (the field's EnableNegative
            // overrides the view's AllowNegativeValue), no minus is present yet, and the caret is
            // at position 0.
            if (e.KeyChar == '-')
            {
                bool AllowNegative = true;
                if (this.Info.EnableNegative.HasValue)
                    AllowNegative = this.Info.EnableNegative.Value;
                else
                    AllowNegative = RView.AllowNegativeValue;
                if (edit.Text.Contains("-") || !AllowNegative)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    if (edit.SelectionStart > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // Length caps are checked against the current text before the new character: int stops
            // at 10 characters, long at 19; Backspace always passes. Example: "-123456789" is 10
            // characters, so int accepts no further digit.
            string valType = this.Info.FieldType.ToLower();
            if (e.KeyChar != 8 && valType == "int" && edit.Text.Length + 1 > 10)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar != 8 && valType == "long" && edit.Text.Length + 1 > 19)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// '.' and ',' are both rewritten to the culture separator before checking, so either key
        /// types the right one; digits, minus and Backspace then follow the same rules as
        /// int_KeyPress.
        /// </summary>
        private void float_KeyPress(object sender, KeyPressEventArgs e)
        {
            char sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
            if (e.KeyChar == ',' || e.KeyChar == '.')
                e.KeyChar = sep;

            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != 8 && e.KeyChar != sep)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '-')
            {
                bool AllowNegative = true;
                if (this.Info.EnableNegative.HasValue)
                    AllowNegative = this.Info.EnableNegative.Value;
                else
                    AllowNegative = RView.AllowNegativeValue;
                if (edit.Text.Contains("-") || !AllowNegative)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    if (edit.SelectionStart > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // A second separator is swallowed; the method continues, but the length check cannot
            // undo Handled.
            bool ex = edit.Text.Contains(sep.ToString());
            if (e.KeyChar == sep && ex)
                e.Handled = true;

            // Past 300 characters only Backspace is accepted.
            if (e.KeyChar != 8 && edit.Text.Length > 300)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same rules as float_KeyPress, kept as its own handler so SetControlInfo can attach and
        /// detach it independently.
        /// </summary>
        private void decimal_as_text_KeyPress(object sender, KeyPressEventArgs e)
        {
            char sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
            if (e.KeyChar == ',' || e.KeyChar == '.')
                e.KeyChar = sep;

            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '-' && e.KeyChar != 8 && e.KeyChar != sep)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '-')
            {
                bool AllowNegative = true;
                if (this.Info.EnableNegative.HasValue)
                    AllowNegative = this.Info.EnableNegative.Value;
                else
                    AllowNegative = RView.AllowNegativeValue;
                if (edit.Text.Contains("-") || !AllowNegative)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    if (edit.SelectionStart > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            bool ex = edit.Text.Contains(sep.ToString());
            if (e.KeyChar == sep && ex)
                e.Handled = true;

            if (e.KeyChar != 8 && edit.Text.Length > 300)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Opens the dictionary picker filtered by the current text and, on acceptance, writes the
        /// pick back through the page. A non-numeric or unknown dictionary ends silently.
        /// PView.BeforeSpr is subscribed to ShowDictionaryEvent only for this call and removed on
        /// every exit after it.
        /// </summary>
        private void btDic_Click(object sender, EventArgs e)
        {
            string Filter = edit.Text;

            if (!int.TryParse(this.Info.Dictionary, out int nSprID))
                return;

            IReportDictionary IDict = MELVILIAEnvironment.CurrEnvironment.Provider.
                GetObject(typeof(IReportDictionary)) as IReportDictionary;

            if (IDict == null || !IDict.IsDicExists(nSprID))
                return;

            if (nSprID == 47) // if this.Info is indTax
            {
                // Inside a positive group, a non-empty INDTAXNUM field of the same group replaces
                // the typed filter.
                if (this.Info.GroupIdx.HasValue)
                    if (this.Info.GroupIdx.Value > 0)
                    {
                        FieldInfo fi = PView.Document.GetFieldInfoInGroup(this.Info.GroupIdx.Value, "INDTAXNUM");
                        if (fi != null)
                        {
                            string s = PView.Document.GetField(fi.FieldName, false);
                            if (!string.IsNullOrEmpty(s))
                                Filter = s;
                        }
                    }
            }

            IDict.ShowDictionaryEvent += PView.BeforeSpr;
            if (IDict.ShowDictionary(nSprID, Filter))
            {
                // In view mode the pick is discarded unless partial edit mode is on and this field
                // is in the editable list.
                if (RView._ViewMode)
                    if (!RView.PartialEditMode || !RView.PartialEditedFieldsList.Contains(this.Info.FieldName))
                    {
                        IDict.ShowDictionaryEvent -= PView.BeforeSpr;
                        return;
                    }

                // Detaching the handler keeps the programmatic text changes below from running the
                // resize and memo logic.
                edit.TextChanged -= edit_TextChanged;

                PageView PV = PView;
                ReportView RV = RView;

                // Name fields with a paired code field also get the picked numeric code written to
                // that field.
                if (this.Info.FieldName.ToUpper().Trim() == "REP_DPANM" && PV.Document.GetFieldInfo("REP_DPACD", false) != null)
                    PV.Document.SetField("REP_DPACD", IDict.ValueNum);
                if (this.Info.FieldName.ToUpper().Trim() == "REP_ORIGDPANM" && PV.Document.GetFieldInfo("REP_ORIGDPACD", false) != null)
                    PV.Document.SetField("REP_ORIGDPACD", IDict.ValueNum);

                // Memo fields take the picked name as plain text and push it through SetData; the
                // handler is removed before being added so it ends up attached once.
                if (this.Info.IsMemo)
                {
                    edit.Text = IDict.ValueName;
                    HasChanged = true;

                    bool IsRebuild;
                    PV.SetData(this, out IsRebuild);

                    edit.TextChanged -= edit_TextChanged;
                    edit.TextChanged += edit_TextChanged;

                    IDict.ShowDictionaryEvent -= PView.BeforeSpr;
                    return;
                }

                // Other fields store the picked value so the Value getter returns it during
                // SetData; the row is then rebuilt with the active cell and row recorded on the
                // view.
                this._DictValue = IDict.DictionaryDataValue;
                HasChanged = true;

                bool Is_Rebuild;
                PV.SetData(this, out Is_Rebuild);

                Is_Rebuild = true;
                if (Is_Rebuild)
                {
                    RV._BeforeRebuildActiveCell = PV.Cell;
                    RV._BeforeRebuildActiveRow = PV.Row;
                    RV.Rebuild(PV.Row);
                    edit.TextChanged -= edit_TextChanged;
                    edit.TextChanged += edit_TextChanged;
                }
                else
                {
                    edit.TextChanged += edit_TextChanged;
                    RView.Refresh();
                }
                // The pick has been written, so the pending value and change flag are cleared.
                _DictValue = null;
                HasChanged = false;
            }

            IDict.ShowDictionaryEvent -= PView.BeforeSpr;
        }

        /// <summary>
        /// Left (37) at the start with nothing selected, or Right (39) at the end, on empty text or
        /// with all text selected, is passed to this control's KeyDown and marked handled so the
        /// host can move to a neighbour cell. The finally block runs for the early returns, which
        /// is where the forwarding happens; other keys reach the editor untouched.
        /// </summary>
        private void edit_KeyDown(object sender, KeyEventArgs e)
        {
            bool handled = false;

            try
            {
                if (e.KeyValue == 37)
                {
                    if ((edit.Visible && edit.SelectionStart == 0 && edit.SelectedText == string.Empty) ||
                        (maskedDate.Visible && maskedDate.SelectionStart == 0 && maskedDate.SelectedText == string.Empty))
                    {
                        handled = true;
                        return;
                    }
                }
                else if (e.KeyValue == 39)
                {
                    if (edit.Visible)
                    {
                        if (edit.Text == string.Empty)
                        {
                            handled = true;
                            return;
                        }

                        if (edit.SelectionLength == edit.Text.Length)
                        {
                            handled = true;
                            return;
                        }

                        if (edit.SelectionStart == edit.Text.Length)
                        {
                            handled = true;
                            return;
                        }
                    }
                    else if (maskedDate.Visible)
                    {
                        // An empty mask pattern counts as empty text for the Right key.
                        if (maskedDate.Text == string.Empty || maskedDate.Text == "__.__.____")
                        {
                            handled = true;
                            return;
                        }
                        if (maskedDate.SelectionLength == maskedDate.Text.Length)
                        {
                            handled = true;
                            return;
                        }
                        if (maskedDate.SelectionStart == maskedDate.Text.Length)
                        {
                            handled = true;
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (handled)
                {
                    this.OnKeyDown(e);
                    e.Handled = handled;
                }
            }
        }

        /// <summary>
        /// Marks the edit, grows the control to fit the text line by line, and for memo fields
        /// pushes the text to the page at once.
        /// </summary>
        private void edit_TextChanged(object sender, EventArgs e)
        {
            if (!HasChanged)
                HasChanged = true;
            // HTML memo text in this dictionary skips both resizing and pushing.
            if (_FieldInfo.IsMemo && _FieldInfo.Dictionary == "2305")
            {
                if (edit.Text.StartsWith("<body")) // html text
                    return;
            }

            // Zero-based line of the last character; a trailing line break adds the empty line the
            // caret sits on. Example: "ab\r\ncd" gives 1, meaning two lines.
            int _LineCount = edit.GetLineFromCharIndex(edit.TextLength - 1);
            System.Drawing.Size procSize;
            if (edit.TextLength > 0)
            {
                char lastChar = edit.Text[edit.TextLength - 1];
                // Line is ended
                if (lastChar == '\r' || lastChar == '\n')
                {
                    _LineCount++;
                }
            }
            // The two terms add up to (lines + 1) times PreferredHeight. Example: Font.Height 13,
            // PreferredHeight 19, _LineCount 1: 13·2 + 6·2 = 38.
            procSize = new System.Drawing.Size(this.Size.Width, edit.Font.Height * (_LineCount + 1) + (edit.PreferredHeight - edit.Font.Height) * (_LineCount + 1));
            // Resizes only when the height changes and stays above the focus-time height, so the
            // cell grows but never drops to its starting size or below.
            if (procSize.Height != this.Size.Height && procSize.Height > this._MinCntrlHeight)
            {
                // The button's Y is saved because resizing the control moves it; the button is
                // stretched to the new height.
                int btDic_y = 0;
                if (btDic.Visible)
                    btDic_y = btDic.Location.Y;
                this.Size = procSize;
                if (btDic.Visible)
                {
                    btDic.Height = procSize.Height;
                    btDic.Location = new Point(btDic.Location.X, btDic_y);
                }
                this.Refresh();
            }

            // Memo text is pushed to the page on each change; the lock stops re-entry when SetData
            // or Rebuild leads back here, and SetFocus leaves the caret alone while it is held.
            if (_FieldInfo.IsMemo && !_RebuildEditLock)
            {
                _RebuildEditLock = true;
                try
                {
                    // The caret is saved and the handler detached; the handler is reattached only
                    // when no rebuild happened.
                    int cur_index = edit.SelectionStart;
                    edit.TextChanged -= edit_TextChanged;

                    PageView PV = PView;
                    ReportView RV = RView;

                    HasChanged = true;
                    bool IsRebuild;
                    PV.SetData(this, out IsRebuild);

                    if (IsRebuild)
                    {
                        RV._BeforeRebuildActiveCell = PV.Cell;
                        RV._BeforeRebuildActiveRow = PV.Row;
                        PV.ReSetActiveCell();
                        RV.Rebuild(RV._BeforeRebuildActiveRow);
                    }
                    else
                        edit.TextChanged += edit_TextChanged;

                    HasChanged = false;
                    edit.SelectionStart = cur_index;
                }
                finally
                {
                    _RebuildEditLock = false;
                }
            }
        }

        /// <summary>
        /// Mask placeholders '_' are removed before parsing in the current culture; a year before
        /// DateMinYear or after a positive DateMaxYear counts as no date.
        /// </summary>
        private void maskedDate_TextChanged(object sender, EventArgs e)
        {
            if (!HasChanged)
                HasChanged = true;

            DateTime tmp;
            if (DateTime.TryParse(maskedDate.Text.Replace("_", ""), out tmp))
            {
                if (tmp.Year < this.Info.DateMinYear)
                {
                    this._DateValue = null;
                    return;
                }

                if (this.Info.DateMaxYear > 0 && tmp.Year > this.Info.DateMaxYear)
                {
                    this._DateValue = null;
                    return;
                }

                this._DateValue = tmp;
            }
            else
                this._DateValue = null;
        }

        /// <summary>
        /// Moving the mouse over the control or its text box refreshes the tooltip for the page's
        /// current row and cell.
        /// </summary>
        private void InputControl_MouseMove(object sender, MouseEventArgs e)
        {
            ReportDataRow dataRow = RView.Report.DataRow[PView.Row];
            ReportDBCell dbcell = dataRow.RowTemplate.Cells[PView.Cell] as ReportDBCell;
            PView.HideToolTip(dbcell, dataRow);
            PView.ShowToolTip();
        }

        /// <summary>
        /// Only acts while the text box is visible. Numeric types get a fixed cap that a positive
        /// length then overrides; float types return early with a cap derived from the digits,
        /// ignoring length. Example: digit 2 gives 23 + 2 + 1 + 1 = 27. Other types take length
        /// when positive, else 2097152, the designer default.
        /// </summary>
        internal void SetMaxLength(int length, ReportDBCell dbcell)
        {
            if (edit.Visible)
            {
                int digit = dbcell.Digits >= 0 ? dbcell.Digits : RView.UmDigit;
                string valType = this.Info.FieldType.ToLower();
                switch (valType)
                {
                    case decimal_as_text:
                        edit.MaxLength = 22;
                        if (length <= 0) return;
                        break;
                    case "int":
                        edit.MaxLength = 11;
                        if (length <= 0) return;
                        break;
                    case "long":
                        edit.MaxLength = 20;
                        if (length <= 0) return;
                        break;
                    case "float":
                        edit.MaxLength = 23 + digit + 1 + 1;
                        return;
                    case "vbdictionary":
                        string dictype = this.Info.DicType.ToLower();
                        if (dictype == "long")
                        {
                            edit.MaxLength = 20;
                            if (length <= 0) return;
                        }
                        else if (dictype == "float")
                        {
                            edit.MaxLength = 23 + digit + 1 + 1;
                            return;
                        }
                        break;
                    default:
                        break;
                }
                if (length > 0)
                    edit.MaxLength = length;
                else
                    edit.MaxLength = 2097152;
            }
        }

        /// <summary>
        /// Assigns only editors that are visible and have no menu yet, so the first menu assigned
        /// stays.
        /// </summary>
        internal void SetContextMenu(ContextMenuStrip menuStrip)
        {
            if (edit.Visible && edit.ContextMenuStrip == null)
                edit.ContextMenuStrip = menuStrip;

            if (maskedDate.Visible && maskedDate.ContextMenuStrip == null)
                maskedDate.ContextMenuStrip = menuStrip;
        }

        /// <summary>
        /// Detaches the text handler, so later text changes neither mark HasChanged nor resize or
        /// push memo text.
        /// </summary>
        public void ResetTextChangedEvent()
        {
            edit.TextChanged -= edit_TextChanged;
        }

        /// <summary>
        /// Hides the inherited Focus: calls through an InputControl reference run SetFocus and
        /// always return true, while calls through a Control reference still reach the base method.
        /// </summary>
        public bool Focus()
        {
            this.SetFocus();
            return true;
        }

        /// <summary>
        /// Loads the staged text into the visible editor, sizes the control to it, places the
        /// dictionary button and selects the text. Does nothing without edit, Info, Font or a
        /// parent PageView with its view.
        /// </summary>
        public void SetFocus()
        {
            if (edit == null || this.Info == null || this.Font == null || PView == null || RView == null)
                return;

            if (edit.Visible)
            {
                _MinCntrlHeight = this.Size.Height;
                edit.Font = NewFontSize(this.Font);

                string vt = this.Info.FieldType.ToUpper();
                // Strings, dictionaries, floats and decimal text become multiline unless split
                // into cells; "text", int and long stay single-line.
                if ((vt == "STRING" || vt == "VBDICTIONARY" || vt == "FLOAT" || vt == decimal_as_text.ToUpper()) && !this.Info.IsSplitToCell)
                {
                    edit.Multiline = true;
                    _BeginEditLines = 0;
                    int _min_height_edit = this.Size.Height;
                    edit.Size = new Size(this.Size.Width, this.Size.Height + 5);
                    // Loading the text fires edit_TextChanged when it is attached, which may
                    // already grow the control.
                    edit.Text = _EditValue;
                    if (_FieldInfo.IsMemo && _FieldInfo.Dictionary == "2305" && edit.Text.StartsWith("<body")) // html text
                        _BeginEditLines = 1;
                    else if (edit.TextLength > 0)
                        _BeginEditLines = edit.GetLineFromCharIndex(edit.TextLength - 1);
                    if (_BeginEditLines == edit.TextLength - 1)
                        _BeginEditLines = 0;

                    if (edit.TextLength > 0)
                    {
                        char lastChar = edit.Text[edit.TextLength - 1];
                        // Line is ended
                        if (lastChar == '\r' || lastChar == '\n')
                            _BeginEditLines++;
                    }
                    // Same height formula as edit_TextChanged.
                    Size edit_size = new Size(this.Size.Width, edit.Font.Height * (_BeginEditLines + 1) + (edit.PreferredHeight - edit.Font.Height) * (_BeginEditLines + 1));

                    _NeedRebuild = false;
                    // Example: started 13 high with no line breaks and now 39 high: threshold 13 +
                    // 39 / 2 = 32, so a rebuild is flagged.
                    if (this.Size.Height > _min_height_edit + (this.Size.Height / (2 * (_BeginEditLines + 1))))
                        _NeedRebuild = true;

                    // The control only grows here; the minimum height is restored below.
                    if (edit_size.Height > this.Size.Height)
                        this.Size = edit_size;
                }
                else
                    edit.Multiline = false;

                // The text box is focused later in the button block when the button is shown.
                edit.Size = this.Size;
                if (!btDic.Visible)
                    edit.Focus();

                if (edit.Text != _EditValue)
                    edit.Text = _EditValue;

                if (_MinCntrlHeight > this.Size.Height)
                    this.Size = new Size(this.Size.Width, _MinCntrlHeight);

                // Memo fields put the caret at the end, others select all; skipped during a memo
                // push so the caret restored in edit_TextChanged stays.
                if (!_RebuildEditLock)
                    if (this.Info.IsMemo)
                    {
                        edit.SelectionStart = edit.Text.Length;
                        edit.SelectionLength = 0;
                    }
                    else
                        edit.SelectAll();
            }

            if (btDic.Visible)
            {
                // Button width is the font height, capped by the height per starting line, or by
                // the full height. Example: font height 13, height 39, two lines gives min(13, 19)
                // = 13. The control is widened by that width and the button sits at the right
                // edge.
                btDic.Size = new Size(_BeginEditLines > 0 ? Math.Min(edit.Font.Height, this.Size.Height / _BeginEditLines) : Math.Min(edit.Font.Height, this.Size.Height), this.Size.Height);
                this.Size = new Size(edit.Width + btDic.Width, edit.Height);
                btDic.Location = new Point(edit.Width, -1);
                btDic.BringToFront();
                edit.Focus();

                if (PView == null || btDic == null)
                    return;

                // At any zoom other than 1 the button font size is its width / 2.5, e.g. 13 gives
                // 5.2.
                if (PView.Report.ReportZoom != 1m)
                    btDic.Font = new Font(btDic.Font.FontFamily, btDic.Width / 2.5f);
            }

            if (maskedDate.Visible)
            {
                maskedDate.Font = NewFontSize(this.Font);
                maskedDate.Size = this.Size;
                maskedDate.Focus();
                maskedDate.SelectAll();
            }

            // Cleared last so the text loads above do not count as user edits.
            HasChanged = false;
        }

        /// <summary>
        /// Opens the picker as the button would, for dictionary fields not in DontShowSprList;
        /// read-only and view mode are not checked here, though btDic_Click discards picks in view
        /// mode unless partial editing allows them.
        /// </summary>
        public void CallDictionary()
        {
            if (this.Info.FieldType.ToLower() == "vbdictionary")
            {
                if (!(RView.DontShowSprList != null && RView.DontShowSprList.Contains(this.Info.Dictionary)))
                    btDic_Click(null, null);
            }
        }

        /// <summary>
        /// Reads CheckValue only for its side effects, such as normalization, lookup or clearing an
        /// unknown value; the message is discarded.
        /// </summary>
        public void SetEditText(string value)
        {
            edit.Text = value;
            var val = CheckValue;
            Refresh();
        }

        /// <summary>
        /// Page keys and Ctrl+Home/End move focus through the page. Returning false for Enter
        /// without calling the base keeps it out of the parent chain's command handling, so it
        /// reaches the editor as normal input.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                return false;
            }
            else
                if (keyData == Keys.PageDown)
            {
                PView.SetPageDownFocusControl();
                return true;
            }
            else
                    if (keyData == Keys.PageUp)
            {
                PView.SetPageUpFocusControl();
                return true;
            }
            else
                        if (keyData == (Keys.Home | Keys.Control))
            {
                PView.SetFirstFocusControl();
                return true;
            }
            else
                            if (keyData == (Keys.End | Keys.Control))
            {
                PView.SetLastFocusControl();
                return true;
            }

            // F3 or Alt+Down open the picker for dictionary fields and are consumed even when the
            // picker is suppressed.
            if (this.Info.FieldType.ToLower() == "vbdictionary")
                if (keyData == Keys.F3 || keyData == (Keys.Alt | Keys.Down))
                {
                    if (!(RView.DontShowSprList != null && RView.DontShowSprList.Contains(this.Info.Dictionary)))
                        btDic_Click(null, null);
                    return true;
                }

            // Up leaves the cell for a single-line box, the date editor, or a multiline box that
            // is empty or has its caret on the first line without all text selected; otherwise the
            // base lets the box move the caret.
            if (keyData == Keys.Up)
            {
                bool isControlFocused = false;
                if (edit.Visible && edit.Multiline
                    && (edit.Text == string.Empty || (edit.SelectionLength != edit.Text.Length && edit.GetFirstCharIndexOfCurrentLine() == 0)))
                    isControlFocused = true;
                else
                    if (edit.Visible && !edit.Multiline)
                    isControlFocused = true;
                else
                    if (maskedDate.Visible)
                    isControlFocused = true;

                if (isControlFocused)
                {
                    PageView PV = PView;
                    // With no database cell before this one, focus wraps to the last row.
                    if (!PView.HasAnyDBCellFromBegin)
                        PView.SetPrevFocusControl(PV.Report.DataRow.Count - 1, -1);
                    else
                        PV.SetCtrlUpFocusControl();
                }

                return isControlFocused;
            }
            else
                if (keyData == Keys.Down)
            {
                // Down leaves a multiline box that is empty, fully selected or has its caret on
                // the last line; with no database cell after, focus wraps to the first row.
                bool isControlFocused = false;
                if (edit.Visible && edit.Multiline
                    && (edit.Text == string.Empty
                            || edit.SelectionLength == edit.Text.Length
                            || edit.GetLineFromCharIndex(edit.SelectionStart) == edit.GetLineFromCharIndex(edit.TextLength - 1)))
                    isControlFocused = true;
                else
                    if (edit.Visible && !edit.Multiline)
                    isControlFocused = true;
                else
                        if (maskedDate.Visible)
                    isControlFocused = true;

                if (isControlFocused)
                {
                    PageView PV = PView;
                    if (!PView.HasAnyDBCellFromEnd)
                        PView.SetNextFocusControl(0, -1);
                    else
                        PV.SetCtrlDownFocusControl();
                }

                return isControlFocused;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region "Clipboard actions"

        /// <summary>
        /// Выполняет команду копирования текста.
        /// </summary>
        protected internal void Copy_Action()
        {
            // Copy goes to the visible editor; the date editor copies only when text is selected.
            if (edit.Visible)
                edit.Copy_Action();
            else
            { // maskedDate visible
                if (maskedDate.SelectionLength > 0)
                    maskedDate.Copy();
            }
        }

        /// <summary>
        /// Выполняет команду выреза текста.
        /// </summary>
        protected internal void Cut_Action()
        {
            if (edit.Visible)
                edit.Cut_Action();
            else
            { // maskedDate visible
                if (maskedDate.SelectedText != "")
                    maskedDate.Cut();
            }
        }

        /// <summary>
        /// Выполняет команду вставки текста из буфера обмена.
        /// </summary>
        protected internal void Paste_Action()
        {
            // After pasting, the text is validated and the paste undone when CheckValue returns a
            // message, though CheckValue may already have rewritten the text. The date editor
            // pastes only when the clipboard holds text.
            if (edit.Visible)
            {
                if (!edit.ReadOnly)
                {
                    edit.Paste_Action();
                    if (CheckValue != String.Empty)
                        Undo_Action();
                }
            }
            else
            { // maskedDate visible
                if (!maskedDate.ReadOnly)
                    if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                        maskedDate.Paste();
            }
        }

        /// <summary>
        /// Выполняет отмену последней команды для текущей текста.
        /// </summary>
        protected internal void Undo_Action()
        {
            // Undo is available only for the text box, and not when it is read-only.
            if (edit.Visible)
                if (!edit.ReadOnly)
                    edit.Undo_Action();
        }

        #endregion
    }
}
