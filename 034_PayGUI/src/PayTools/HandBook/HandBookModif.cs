using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PayData;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Common.UI;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;

namespace PayGUI.PayTools.HandBook
{
    /// <summary>
    /// Дочірня форма для редагування довідникових даних + створення нового запису
    /// </summary>
    public class HandBookModif : FormZBase
    {
        #region Поля
        /// <summary>
        /// Параметр, що вказує чи додається запис в словник
        /// </summary>
        private bool isAdd;
        /// <summary>
        /// Параметр,щоб заполнювати поле по коду
        /// </summary>
        private bool getValueByCode;
        private Dictionary<string,string> dictGetValueByCode;

        private DataRow ultraGridRow;
        private Dictionary<string, object>  str;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Методы

        /// <summary>
        /// Registers a plain text field (by column name) to be filled from a field of the record
        /// picked in any linked-table lookup. Registering the same column twice throws, because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void GetValueByCode(string _fildName, string _sprfieldName)
        {
            getValueByCode = true;

            if (dictGetValueByCode == null)
                dictGetValueByCode = new Dictionary<string, string>();

            dictGetValueByCode.Add(_fildName,_sprfieldName);
        }

        /// <summary>
        /// Запис, в который будут вилиты значения с формы
        /// </summary>
        public Dictionary<string, object> Str
        {
            get { return str; }
            set { str = value; }
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="isAdd">Параметр, що вказує чи додається запис в словник</param>
        public HandBookModif(bool isAdd)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Cefsharp)
                CustomControls.SetButtonsStyle(btnCancel);
            this.isAdd = isAdd;
            if (isAdd) this.Text = "Створення запису";
            else this.Text = "Редагування запису";
        }

        /// <summary>
        /// Event закриття форми
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Метод для формування дочірньої форми для редагування даних
        /// </summary>
        /// <param name="ultraGridRow">Запис, що відображений у таблиці словника</param>
        internal void LoadForm(DataRow ultraGridRow)
        {
            this.ultraGridRow = ultraGridRow;

            int picLeft = 10;
            int picTop = 10;
            for (int i = 0; i < ultraGridRow.Table.Columns.Count; i++)
            {
                // These service columns never get an input control, so save leaves their values in
                // the row unchanged.
                if (ultraGridRow.Table.Columns[i].ColumnName == "CODE" || ultraGridRow.Table.Columns[i].ColumnName == "FIRM" || ultraGridRow.Table.Columns[i].ColumnName == "IDPERS" || ultraGridRow.Table.Columns[i].ColumnName == "IDORG" || ultraGridRow.Table.Columns[i].ColumnName == "ISCHANGE" || ultraGridRow.Table.Columns[i].ColumnName == "HAND")
                {
                    continue;
                }
                // A NUM column marked "invisible" is hidden unless it links to another table. This
                // test assumes "params" exists whenever "invisible" is set; without it the "as"
                // cast gives null and ContainsKey throws.
                if (ultraGridRow.Table.Columns[i].ColumnName == "NUM" && ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("invisible") && !(ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("dictid"))
                {
                    continue;
                }

                if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") && (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("dictid"))
                {
                    UltraLabel ultraLabel = new UltraLabel();
                    ultraLabel.AutoSize = true;
                    ultraLabel.Text = ultraGridRow.Table.Columns[i].Caption;
                    ultraLabel.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    ultraLabel.Location = new Point(picLeft, picTop);
                    this.Controls.Add(ultraLabel);

                    UltraTextEditor txt = new UltraTextEditor();
                    txt.Name = "utxt" + ultraGridRow.Table.Columns[i].ColumnName;
                    txt.Width = 200;
                    txt.Location = new Point(picLeft + ultraLabel.Width, picTop);
                    txt.ReadOnly = true;
                    // Tag layout read by the "show" handler and by save: [0] column name, [1]
                    // stored key value, [2] display text taken from the next column, [3] dictid of
                    // the linked reference table, [4] nameref, [5] coderef. A linked column
                    // therefore must be followed directly by its display column; if it is the last
                    // column, ultraGridRow[i + 1] throws.
                    List<Object> tag = new List<object> { ultraGridRow.Table.Columns[i].ColumnName, ultraGridRow[i], ultraGridRow[i + 1], (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)["dictid"].ToString(), (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)["nameref"].ToString(), (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)["coderef"].ToString() };
                    txt.Tag = tag;

                    EditorButton button = new EditorButton();
                    button.Key = "show";
                    button.Text = "...";
                    button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
                    txt.ButtonsRight.Add(button);

                    // Only optional linked fields get the " X " clear button. A required one is
                    // coloured Cornsilk instead, so the user can replace its value but cannot
                    // empty it.
                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") && !(ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req"))
                    {
                        button = new EditorButton();
                        button.Key = "del";
                        button.Text = " X ";
                        button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
                        txt.ButtonsRight.Add(button);
                    }
                    else
                        txt.Appearance.BackColor = Color.Cornsilk;

                    txt.EditorButtonClick += new EditorButtonEventHandler(txt_EditorButtonClick);
                    // The editor always shows the display column, even when a new record is being
                    // added, unlike the plain text fields, which start empty when isAdd is set.
                    if (ultraGridRow[i + 1] != null)
                        txt.Text = ultraGridRow[i + 1].ToString();
                    this.Controls.Add(txt);
                    picTop = picTop + 25;
                    this.Height = this.Height + 25;
                    // Skip the display column that follows the linked column, because its text is
                    // already shown in this editor and save writes it back through Ordinal + 1.
                    i = i + 1;
                    continue;
                }
                if (ultraGridRow.Table.Columns[i].DataType == typeof(string))
                {
                    UltraLabel ultraLabel = new UltraLabel();
                    ultraLabel.AutoSize = true;
                    ultraLabel.Text = ultraGridRow.Table.Columns[i].Caption;
                    ultraLabel.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    ultraLabel.Location = new Point(picLeft, picTop);
                    this.Controls.Add(ultraLabel);
                    TextBox txt = new TextBox();
                    // On add the fields start empty and ignore the values in the passed row. Save
                    // then writes empty text as DBNull, or as the type's default value when the
                    // column does not allow nulls.
                    txt.Text = !isAdd ? ultraGridRow[i].ToString() : string.Empty;
                    txt.Width = 200;
                    txt.Name = "txt" + ultraGridRow.Table.Columns[i].ColumnName;
                    txt.Location = new Point(picLeft + ultraLabel.Width, picTop);
                    txt.BorderStyle = BorderStyle.FixedSingle;
                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") && (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req"))
                        txt.BackColor = Color.Cornsilk;
                    // The column's own ReadOnly flag is applied only when the column also carries
                    // the "disabled" property.
                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("disabled"))
                        txt.ReadOnly = ultraGridRow.Table.Columns[i].ReadOnly;
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(string) && ultraGridRow.Table.Columns[i].MaxLength > 0)
                    {
                        // This limits typed input to the column's MaxLength. DataColumn.MaxLength
                        // is -1 when no limit is set (PostgreSQL's varchar with no length), which
                        // TextBox rejects or, under Mono, takes as no room for a typed character:
                        // such a field keeps the TextBox's own limit.
                        txt.MaxLength = ultraGridRow.Table.Columns[i].MaxLength; // Количество символов в поле
                    }
                    ToolTip t = new ToolTip();
                    t.AutoPopDelay = 5000;
                    t.InitialDelay = 500;
                    t.ReshowDelay = 500;
                    t.SetToolTip(txt, ultraGridRow[i].ToString());
                    this.Controls.Add(txt);
                    picTop = picTop + 25;
                    this.Height = this.Height + 25;
                    continue;
                }
                if (ultraGridRow.Table.Columns[i].DataType == typeof(int) || ultraGridRow.Table.Columns[i].DataType == typeof(short) || ultraGridRow.Table.Columns[i].DataType == typeof(double) || ultraGridRow.Table.Columns[i].DataType == typeof(decimal))
                {
                    UltraLabel ultraLabel = new UltraLabel();
                    ultraLabel.AutoSize = true;
                    ultraLabel.Text = ultraGridRow.Table.Columns[i].Caption;
                    ultraLabel.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    ultraLabel.Location = new Point(picLeft, picTop);
                    this.Controls.Add(ultraLabel);

                    NumericUpDown nud = new NumericUpDown();
                    nud.Width = 200;
                    nud.Name = "nud" + ultraGridRow.Table.Columns[i].ColumnName;
                    nud.BorderStyle = BorderStyle.FixedSingle;
                    nud.Location = new Point(picLeft + ultraLabel.Width, picTop);

                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") && (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req"))
                        nud.BackColor = Color.Cornsilk;
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(short) && ultraGridRow.Table.Columns[i] != null)
                    {
                        nud.DecimalPlaces = 0;
                        // This range matches Int16. A stored value outside it makes the Value
                        // setter throw ArgumentOutOfRangeException.
                        nud.Minimum = -32768;
                        nud.Maximum = 32767;
                        if (isAdd)
                            nud.Value = 0;
                        else if (ultraGridRow[i].ToString() != "")
                            nud.Value = Convert.ToInt16(ultraGridRow[i].ToString());
                    }
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(int) && ultraGridRow.Table.Columns[i] != null)
                    {
                        nud.DecimalPlaces = 0;
                        // Int32 limits widened to decimal. Convert.ToInt64 is used on load, so a
                        // stored int always fits within this range.
                        nud.Minimum = int.MinValue;
                        nud.Maximum = int.MaxValue;
                        if (isAdd)
                            nud.Value = 0;
                        else if (ultraGridRow[i].ToString() != "")
                            nud.Value = Convert.ToInt64(ultraGridRow[i].ToString());
                    }
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(double) && ultraGridRow.Table.Columns[i] != null)
                    {
                        // Double columns show 2 decimal places. For example, a stored 12.345 is
                        // displayed as 12.35, and save converts the displayed text, so extra
                        // digits are lost.
                        nud.DecimalPlaces = 2;
                        nud.Minimum = Convert.ToDecimal(decimal.MinValue);
                        nud.Maximum = Convert.ToDecimal(decimal.MaxValue);
                        if (isAdd)
                            nud.Value = 0;
                        else if (ultraGridRow[i].ToString() != "")
                            nud.Value = Convert.ToDecimal(ultraGridRow[i].ToString());
                    }
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(decimal) && ultraGridRow.Table.Columns[i] != null)
                    {
                        nud.DecimalPlaces = 5;
                        nud.Minimum = decimal.MinValue;
                        nud.Maximum = decimal.MaxValue;
                        if (isAdd)
                            nud.Value = 0;
                        else if (ultraGridRow[i].ToString() != "")
                            nud.Value = Convert.ToDecimal(ultraGridRow[i].ToString());
                    }


                    // "formatdouble4" overrides the decimal places set above for any numeric type
                    // and adds thousands separators. This check must stay after the type-specific
                    // blocks.
                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("formatdouble4"))
                    {
                        nud.DecimalPlaces = 4;
                        nud.ThousandsSeparator = true;
                    }

                    ToolTip tar = new ToolTip();
                    tar.AutoPopDelay = 5000;
                    tar.InitialDelay = 500;
                    tar.ReshowDelay = 500;
                    tar.SetToolTip(nud, ultraGridRow[i].ToString());
                    this.Controls.Add(nud);
                    picTop = picTop + 25;
                    this.Height = this.Height + 25;
                    continue;
                }
                if (ultraGridRow.Table.Columns[i].DataType == typeof(DateTime))
                {
                    UltraLabel ultraLabel = new UltraLabel();
                    ultraLabel.AutoSize = true;
                    ultraLabel.Text = ultraGridRow.Table.Columns[i].Caption;
                    ultraLabel.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    ultraLabel.Location = new Point(picLeft, picTop);
                    this.Controls.Add(ultraLabel);
                    DateTimePicker dt = new DateTimePicker();
                    // The Text value here gets overridden by the null check below. A DBNull date of an
                    // edited record leaves the picker unchecked, and save reads that as "no value". The date is given in the
                    // picker's long format, which Mono's picker parses exactly (any other text throws there).
                    dt.Text = !isAdd ? string.IsNullOrEmpty(ultraGridRow[i].ToString()) ? string.Empty : Convert.ToDateTime(ultraGridRow[i]).ToLongDateString() : string.Empty;
                    dt.Width = 200;
                    dt.ShowCheckBox = true;
                    dt.Format = DateTimePickerFormat.Custom;
                    dt.CustomFormat = "dd.MM.yyyy";
                    if (ultraGridRow[ultraGridRow.Table.Columns[i]] != DBNull.Value)
                    {
                        dt.Value = Convert.ToDateTime(ultraGridRow[ultraGridRow.Table.Columns[i]]);
                        dt.Checked = true;
                    }
                    else if (!isAdd)
                        dt.Checked = false;
                    dt.Name = "dte" + ultraGridRow.Table.Columns[i].ColumnName;
                    dt.Location = new Point(picLeft + ultraLabel.Width, picTop);
                    this.Controls.Add(dt);
                    picTop = picTop + 25;
                    this.Height = this.Height + 25;
                    continue;
                }
            }

            // подгон поля под длину текста у metki
            int Maxwidth = 100;
            foreach (Control c in this.Controls)
                if (c is UltraLabel)
                    if (c.Width > Maxwidth)
                        Maxwidth = c.Width;
            if (Maxwidth > 100)
            {
                foreach (Control c in this.Controls)
                    if (c is TextBox || c is DateTimePicker || c is ComboBox || c is CheckBox || c is UltraTextEditor || c is UltraTextEditor || c is NumericUpDown)
                        c.Location = new Point(picLeft + Maxwidth, c.Location.Y);
                this.Width = this.Width + (Maxwidth - 100);
            }
        }

        /// <summary>
        /// Event кнопок зовнішній таблиці - отвлтр/очищення
        /// </summary>
        private void txt_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                UltraTextEditor ultraTextEditor = sender as UltraTextEditor;
                if (ultraTextEditor.Tag != null)
                {
                    int sprID = 0;
                    // sprID stays 0 when the tag's dictid does not parse, and in that case no
                    // lookup dialog opens.
                    Int32.TryParse((ultraTextEditor.Tag as List<object>)[3].ToString(), out sprID);
                    if (sprID > 0)
                    {
                        str = new Dictionary<string, object>();
                        // When the link goes through CODE, the current key is passed as Int64,
                        // otherwise as a string. With no current value the lookup gets 0 or an
                        // empty string.
                        if ((ultraTextEditor.Tag as List<object>)[5].ToString() == "CODE")
                        {
                            Int64 savedTag = 0;
                            if (ultraGridRow[(ultraTextEditor.Tag as List<object>)[0].ToString()] != DBNull.Value && (ultraTextEditor.Tag as List<object>)[1] != null)
                                savedTag = Convert.ToInt64((ultraTextEditor.Tag as List<object>)[1]);
                            // GetRecord reads colNameSrc, so it must be set before each call.
                            HandBookEdit.colNameSrc = (ultraTextEditor.Tag as List<object>)[0].ToString();
                            str = HandBookEdit.GetRecord(sprID, savedTag);
                        }
                        else
                        {
                            string savedTagg = string.Empty;
                            if (ultraGridRow[(ultraTextEditor.Tag as List<object>)[0].ToString()] != DBNull.Value && (ultraTextEditor.Tag as List<object>)[1] != null)
                                savedTagg = ((ultraTextEditor.Tag as List<object>)[1]).ToString();
                            HandBookEdit.colNameSrc = (ultraTextEditor.Tag as List<object>)[0].ToString();
                            str = HandBookEdit.GetRecord(sprID, savedTagg);
                        }
                        // A count of 1 or less is taken to mean no record was chosen, and the
                        // field then stays as it was.
                        if (str.Count > 1)
                        {
                            // nameref is looked up in upper case, while coderef is used as given.
                            // The keys of the returned record must match that casing.
                            ultraTextEditor.Text = str[(ultraTextEditor.Tag as List<object>)[4].ToString().ToUpper()].ToString();
                            (ultraTextEditor.Tag as List<object>)[1] = str[(ultraTextEditor.Tag as List<object>)[5].ToString()];
                            (ultraTextEditor.Tag as List<object>)[2] = ultraTextEditor.Text;

                            // After a record is picked, every field registered through
                            // GetValueByCode is filled from the same record, so its linked value
                            // and the dependent text fields stay consistent.
                            if (getValueByCode)
                            {
                                foreach (KeyValuePair<string, string> kvp in dictGetValueByCode)
                                {
                                    getValueByFildName(kvp.Key, kvp.Value, str);
                                }
                            }
                        }
                    }
                }
            }
            else
                (sender as UltraTextEditor).Text = string.Empty;
        }

        /// <summary>
        /// Only "txt" controls are matched, and a missing source key is ignored without a message.
        /// </summary>
        private void getValueByFildName(string fildName, string formTextureName, Dictionary<string, object> str)
        {
            if (str.ContainsKey(formTextureName))
            {
                string tmpValue = str[formTextureName].ToString();
                foreach (Control c in this.Controls)
                {
                    if (c.Name == "txt" + fildName)
                    {
                        c.Text = tmpValue;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Event кнопки збереження внесених данних
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs before any value is written, so a rejected form leaves the row
            // untouched.
            if (!CheckControlsOnForm())
                return;

            try
            {
                foreach (Control c in this.Controls)
                {
                    if (c.Name.StartsWith("txt"))
                    {
                        DataColumn column = ultraGridRow.Table.Columns[c.Name.Substring(3)];

                        object o;
                        if (string.IsNullOrEmpty(c.Text))
                        {
                            // Empty text becomes DBNull when allowed, otherwise the type default,
                            // such as 0 or "". Text that fails to convert also falls back to the
                            // default.
                            o = column.AllowDBNull ? DBNull.Value : Activator.CreateInstance(column.DataType);
                        }
                        else
                        {
                            try
                            {
                                o = Convert.ChangeType(c.Text, column.DataType);
                            }
                            catch
                            {
                                o = Activator.CreateInstance(column.DataType);
                            }
                        }

                        ultraGridRow[c.Name.Substring(3)] = o;
                    }
                    if (c.Name.StartsWith("nud"))
                    {
                        DataColumn column = ultraGridRow.Table.Columns[c.Name.Substring(3)];

                        object o;
                        // A zero in a NumericUpDown cannot be told apart from "not entered", so an
                        // explicit 0 is saved as DBNull when the column allows nulls.
                        if (((NumericUpDown)c).Value == 0)
                        {
                            o = column.AllowDBNull ? DBNull.Value : Activator.CreateInstance(column.DataType);
                        }
                        else
                        {
                            try
                            {
                                // This converts the displayed text, which follows the current
                                // culture and the ThousandsSeparator setting. If the conversion
                                // fails, the type's default value is saved.
                                o = Convert.ChangeType(c.Text, column.DataType);
                            }
                            catch
                            {
                                o = Activator.CreateInstance(column.DataType);
                            }
                        }

                        ultraGridRow[c.Name.Substring(3)] = o;
                    }
                    if (c.Name.StartsWith("dte"))
                    {
                        DataColumn column = (ultraGridRow.Table.Columns[c.Name.Substring(3)]);

                        object o;
                        try
                        {
                            if (((DateTimePicker)c).Checked)
                            {
                                o = ((DateTimePicker)c).Value;
                            }
                            else
                            {
                                // An unchecked picker on a non-nullable column still saves the
                                // date that is shown.
                                o = column.AllowDBNull ? DBNull.Value : (object)((DateTimePicker)c).Value;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                            o = DateTime.Now;
                        }
                        ultraGridRow[c.Name.Substring(3)] = o;
                    }
                    if (c.Name.StartsWith("chb") /*CheckBox*/)
                    {
                        if (((CheckBox)c).Checked)
                            ultraGridRow[c.Name.Substring(3)] = 1;
                        else
                            ultraGridRow[c.Name.Substring(3)] = 0;
                    }
                    // "utxt" is tested separately from "txt". StartsWith("txt") does not match
                    // "utxt", so the two branches do not overlap.
                    if (c.Name.StartsWith("utxt") /*TextBox + button */)
                    {
                        DataColumn column = ultraGridRow.Table.Columns[c.Name.Substring(4)];

                        if (string.IsNullOrEmpty(c.Text))
                        {
                            object o;
                            o = column.AllowDBNull ? DBNull.Value : Activator.CreateInstance(column.DataType);
                            ultraGridRow[c.Name.Substring(4)] = o;
                            // The display column sits at Ordinal + 1 of the key column, the same
                            // layout that LoadForm relies on.
                            ultraGridRow[ultraGridRow.Table.Columns[c.Name.Substring(4)].Ordinal + 1] = string.Empty;
                        }
                        else
                        {
                            ultraGridRow[c.Name.Substring(4)] = (((UltraTextEditor)c).Tag as List<object>)[1];
                            ultraGridRow[ultraGridRow.Table.Columns[c.Name.Substring(4)].Ordinal + 1] = (((UltraTextEditor)c).Tag as List<object>)[2];
                        }
                    }
                }
            }
            catch (ConstraintException ex)
            {
                MsgBox.Show("Одне із полів повинно бути унікальним", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.Cancel;
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Метод для перевірки данних на формі при збереженні
        /// </summary>
        private bool CheckControlsOnForm()
        {
            // The heading is shown only for required-field messages. Format errors stop the loop
            // and are shown without it.
            string MessageTemplate = "Поле(я) обов'язкові для заповнення: " + Environment.NewLine;
            bool exit = false;
            StringBuilder messages = new StringBuilder();
            for (int i = 0; i < ultraGridRow.Table.Columns.Count; i++)
            {
                if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") &&
                    (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("regexp"))
                {
                    Control[] control = Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length < 0)
                        control = Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length > 0)
                    {
                        // Only plain TextBox controls are checked here. The "as" cast gives null
                        // for other control types.
                        TextBox txt = control[0] as TextBox;
                        if (!string.IsNullOrEmpty(txt.Text) &&
                            !Regex.IsMatch(txt.Text,
                                (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)[
                                    "regexp"].ToString()))
                        {
                            if ((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("regexpmsg"))
                            {
                                messages.Append(
                                    (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)[
                                        "regexpmsg"].ToString());
                            }
                            else
                            {
                                StringBuilder caption = new StringBuilder();
                                Control[] lbl_control = Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);
                                if (lbl_control.Length > 0)
                                {
                                    caption.Append(lbl_control[0].Text);
                                }
                                if (!string.IsNullOrEmpty(caption.ToString()))
                                {
                                    caption.Insert(0, " в полі \"");
                                    caption.Append("\"");
                                }
                                messages.Append("Неправильний формат даних" + caption.ToString());
                            }
                            exit = true;
                            txt.Focus();
                            // The first format error stops the scan, so later columns, including
                            // their required checks, are not reported in the same pass.
                            break;
                        }
                    }
                }

                // Int32 columns get a NumericUpDown rather than a "txt" control, so this check
                // finds a control only if one exists under that name.
                if (ultraGridRow.Table.Columns[i].DataType == typeof(Int32))
                {
                    Control[] control = Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length < 0)
                        control = Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length > 0)
                    {
                        TextBox txt = control[0] as TextBox;
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            StringBuilder caption = new StringBuilder();
                            Control[] lblControl = Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);
                            if (lblControl.Length > 0)
                            {
                                caption.Append(lblControl[0].Text);
                            }
                            if (!string.IsNullOrEmpty(caption.ToString()))
                            {
                                caption.Insert(0, " в поле \"");
                                caption.Append("\"");
                            }
                            try
                            {
                                var number = Convert.ToInt32(txt.Text);
                                if (number >= Int32.MaxValue && number <= Int32.MinValue)
                                {
                                    messages.Append("Введіть ціле число" + caption.ToString());
                                    exit = true;
                                    txt.Focus();
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (caption.ToString().Length > 0)
                                    caption.Append(" в діапазоні від -2147483648 до 2147483647");
                                messages.Append("Введіть ціле число" + caption.ToString());
                                exit = true;
                                txt.Focus();
                                break;
                            }

                        }
                    }
                }

                if (ultraGridRow.Table.Columns[i].DataType == typeof(double))
                {
                    Control[] control = Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length < 0)
                        control = Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (control.Length > 0)
                    {
                        TextBox txt = control[0] as TextBox;
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            StringBuilder caption = new StringBuilder();
                            Control[] lblControl = Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);
                            if (lblControl.Length > 0)
                            {
                                caption.Append(lblControl[0].Text);
                            }
                            if (!string.IsNullOrEmpty(caption.ToString()))
                            {
                                caption.Insert(0, " в поле \"");
                                caption.Append("\"");
                            }
                            try
                            {
                                var number = Convert.ToSingle(txt.Text);
                                if (number >= Single.MaxValue && number <= Single.MinValue)
                                {
                                    messages.Append("Введіть ціле число з плаваючою точкою" + caption.ToString());
                                    exit = true;
                                    txt.Focus();
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                messages.Append("Введіть ціле число з плаваючою точкою" + caption.ToString());
                                exit = true;
                                txt.Focus();
                                break;
                            }

                        }
                    }
                }


                // A required field counts as missing when its text is empty or when its date
                // picker is unchecked. All missing fields are listed together, one per line.
                if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") &&
                    (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req"))
                {
                    string[] ItemsToControl = { "txt", "utxt", "dte" };
                    foreach (var item in ItemsToControl)
                    {
                        Control[] control = Controls.Find(item + ultraGridRow.Table.Columns[i].ColumnName, false);
                        if (control.Length > 0)
                        {
                            DateTimePicker dt = control[0] as DateTimePicker;
                            bool blnNUll = false;
                            bool blnEmpty = false;
                            if (dt != null)
                            {
                                if (!dt.Checked)
                                    blnNUll = true;
                            }
                            else
                                blnEmpty = string.IsNullOrEmpty(control[0].Text);
                            
                            if (blnNUll || blnEmpty)
                            {
                                Control[] lblControl = Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);
                                if (lblControl.Length > 0)
                                {
                                    messages.Append("\t" + ((lblControl[0] as UltraLabel).Text) + ";" + Environment.NewLine);
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(messages.ToString()))
            {
                string tmpMessage = string.Empty;
                if (!exit)
                    tmpMessage = MessageTemplate;
                tmpMessage += messages.ToString();
                MsgBox.Show(tmpMessage, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Освобождение занятых ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Код, автоматический создаваемый дизайнером (Windows Form Designer)
        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Appearance.Font = new Font("Segoe UI", 9F);
            btnSave.Appearance.Options.UseFont = true;
            btnSave.AutoWidthInLayoutControl = true;
            btnSave.Location = new Point(154, 20);
            btnSave.Name = "btnSave";
            btnSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnSave.Size = new Size(75, 25);
            btnSave.TabIndex = 0;
            btnSave.Text = "Зберегти";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Appearance.Font = new Font("Segoe UI", 9F);
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(237, 20);
            btnCancel.Name = "btnCancel";
            btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Скасувати";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // HandBookModif
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 50);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimumSize = new Size(330, 75);
            Name = "HandBookModif";
            StartPosition = FormStartPosition.CenterParent;

            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        #endregion

    }
}
