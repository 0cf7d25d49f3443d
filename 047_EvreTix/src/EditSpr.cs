/*
 * Builds a record-editing dialog at runtime from the columns of one DataRow. LoadForm walks the
 * row's table columns and adds a label plus an editor for each one, stacking them downward and
 * growing the form. The editor kind is chosen by the column's extended properties first and its
 * data type second. Lookup editors keep their state in a DictinionaryRecord held in the editor's
 * Tag; grouped ones are also kept in the groups map, so a pick from the dictionary picker fills
 * the whole group. btnSave_Click validates through CheckControlsOnForm, writes every control back
 * into the row by the column name that follows the control's name prefix, then checks uniqueness
 * before returning OK. LoadForm must run after construction and before the form is shown, because
 * the Load handler, Save, the picker and Fill all read the controls and fields it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
namespace EvreTix
{
    /// <summary>
    /// Форма редагування запису довідника
    /// </summary>
    public partial class EditSpr : FormZBase
    {
        /// <summary>
        /// Id of the dictionary being edited. It selects the parent configuration and is used in
        /// the server-side uniqueness lookup on Save; a value of 0 skips that lookup.
        /// </summary>
        int DictID;
        /// <summary>
        /// Every pixel offset and width in this form passes through here, so all positions go
        /// through the same DPIUtil.RD conversion.
        /// </summary>
        private int R(int d)
        {
            return DPIUtil.RD(d);
        }


        /// <summary>
        /// True when creating a record. In that mode plain text boxes and date pickers start empty
        /// instead of showing row values, and any uniqueness match found on Save counts as a
        /// conflict.
        /// </summary>
        bool isAdd;
        /// <summary>
        /// The caller's table, read only by IsValid_unique for the local duplicate search of
        /// "validated" columns; when it is null that check fails.
        /// </summary>
        DataTable dataTable;
        /// <summary>
        /// The row being edited. LoadForm reads from it, Save writes into it directly, and the
        /// checkbox and only_from_source_dict handlers write to it while the user edits, so the
        /// caller's row changes before OK is pressed.
        /// </summary>
        DataRow ultraGridRow;
        /// <summary>
        /// Period passed, together with DateEnd, to the parent-dictionary picker opened by
        /// btnFill_Click.
        /// </summary>
        DateTime? DateBegin;
        DateTime? DateEnd;

        /// <summary>
        /// Parent dictionary id taken from the configuration; a value above 0 makes the "fill from
        /// dictionary" button visible.
        /// </summary>
        int DictParentID;
        /// <summary>
        /// False gives a view-only form: editors are disabled or read-only, Save is hidden and
        /// Cancel is relabelled.
        /// </summary>
        bool editMode;
        /// <summary>
        /// Maps a grpspr number to the non-referenced lookup records sharing it; choosing a value
        /// in any member's picker rewrites every member's editor from the same picked record.
        /// </summary>
        private Dictionary<int, List<DictinionaryRecord>> groups = new Dictionary<int, List<DictinionaryRecord>>();

        /// <summary>
        /// Per-editor lookup state stored in the editor's Tag. IsReferenced means the column holds
        /// a code and the next column (ordinal + 1) holds its name. Otherwise the column holds a
        /// single value and belongs to a group.
        /// </summary>
        private class DictinionaryRecord {
            public int DictId { get; set; }
            public string NameRef {get;set;}
            public string CodeRef { get; set; }
            public int Grpspr { get; set; }
            public string ColumnName { get; set; }
            /// <summary>
            /// Filled from the row on load and overwritten by the picker or Fill; Save writes
            /// CodeValue or NameValue into the row rather than the editor text.
            /// </summary>
            public object CodeValue { get; set; }
            public object NameValue { get; set; }
            public bool IsReferenced { get; set; }
            /// <summary>
            /// Set only for grouped records, so the picker can reach every editor of the group;
            /// referenced records leave it null.
            /// </summary>
            public UltraTextEditor Editor { get; set; }
        }


        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isAdd">true добавление</param>
        /// <param name="dataTable">Таблица</param>
        /// <param name="editMode"></param>
        public EditSpr(bool isAdd, DataTable dataTable, bool editMode)
        {
            // Must come first, because SetButtonsStyle and the fields below use the
            // designer-created buttons.
            InitializeComponent();
            // Button styling is skipped when the program runs in WebApp interop mode.
            if (Globals.InteropMode != PrgInteropMode.WebApp) Common.UI.CustomControls.SetButtonsStyle(btnFill, btnCancel);
            
            this.isAdd = isAdd;
            this.dataTable = dataTable;
            this.editMode = editMode;
            // Add mode wins over editMode for the title; otherwise editMode picks between the edit
            // and view captions.
            if (isAdd)
                this.Text = "Створення запису";
            else
                if (editMode)
                this.Text = "Редагування запису";
            else
                this.Text = "Перегляд запису";
        }

        /// <summary>
        /// Эвент закрытия формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reachable with Escape, since btnCancel is the form's CancelButton and carries
            // DialogResult.Cancel.
            this.Close();
        }

        /// <summary>
        /// Метод который распологает конторлы на форме
        /// </summary>
        /// <param name="ultraGridRow">Заполненная Row с данными</param>
        internal void LoadForm(DataRow ultraGridRow, int dictID)
        {
            // Overload without a date range; the two nulls become null DateTime? values in the
            // main overload.
            LoadForm(ultraGridRow, dictID, null, null);
        }

        /// <summary>
        /// Wraps text into lines at word boundaries. A line break is inserted once the whole
        /// accumulated string reaches the next multiple of step, counting earlier lines and their
        /// newline characters. Words are never split, so a word longer than step stays on one line.
        /// With step 5 and a two-character newline, "aaaa bbbb cccc" gives "aaaa", then "bbbb",
        /// then "cccc" on three lines. Empty text returns an empty string.
        /// </summary>
        private string StringCuter(string text, int step)
        {
            string res = string.Empty;
            // RemoveEmptyEntries keeps runs of spaces from adding empty words and doubled spaces
            // to the output.
            string[] words = text.Split(new char[] { ' ' } , StringSplitOptions.RemoveEmptyEntries);
      int i = 0; int j = 1;
      while ( i < words.Length)
      {
        // The limit rises by step for each new line (j), and res.Length is measured on the whole
        // string, not on the current line.
        if (res.Length < step *j)
        {
          res += words[i] + " ";
          i++;
        }
        else
        {
          j++;
          // Trimming removes the trailing space before the break, and j moves the limit to the
          // next multiple.
          res = res.Trim() + Environment.NewLine;
        }
      }

            // Final trim drops the last trailing space.
            return res.Trim();
        }

        /// <summary>
        /// Chooses the label wrap width. When the longest caption is shorter than step + 20, it
        /// returns that length + 1, so no caption plus colon exceeds it and nothing wraps.
        /// Otherwise step is kept. With step 40, a longest caption of 35 gives 36; a longest
        /// caption of 70 gives 40, and longer captions get wrapped. Every column counts, including
        /// CODE and IDORG, and a table with no columns gives 1.
        /// </summary>
        private int DeltaStep(DataColumnCollection Columns, int step) {
            int len = 0;
            int maxlen = 0;
            for (int i = 0; i < Columns.Count; i++) {
                len = Columns[i].Caption.Length;
                if (len > maxlen) {
                    maxlen = len;
                }
            }
            if (maxlen < step + 20) { step = maxlen + 1; }
            return step;
        }

        /// <summary>
        /// Widens all plain TextBoxes to the widest label when labels are wider than boxes, growing
        /// the form by the same amount but not beyond the primary screen width. Example: a form 400
        /// wide, boxes 200 and a label 260 give a form 460 wide with boxes 260. On a screen 420
        /// wide, the form becomes 420 and the boxes 220. Only controls placed directly on the form
        /// are measured.
        /// </summary>
        private void ResizeAllTextBox()
        {
            int max_width_label = 0;
            int max_width_textbox = 0;
            foreach (UltraLabel uLbl in this.Controls.OfType<UltraLabel>()) {
                        max_width_label = (max_width_label < uLbl.Width) ? uLbl.Width : max_width_label;
            }
            foreach (TextBox txtBox in this.Controls.OfType<TextBox>())
            {
                    max_width_textbox = (max_width_textbox < txtBox.Width) ? txtBox.Width : max_width_textbox;
            }

            if (max_width_label > max_width_textbox)
            {
                    int max = max_width_label;
                    int scr_widht = Screen.PrimaryScreen.Bounds.Size.Width;
                    if (scr_widht < this.Width - max_width_textbox + max)
                    { //форма растянется до размеров монитора
                        max = scr_widht - this.Width + max_width_textbox;
                        this.Width = scr_widht;
                    }
                    else
                    {//простое растягивание формы
                        this.Width = this.Width + (max - max_width_textbox);
                    }
                
                    foreach (TextBox txtBox in this.Controls.OfType<TextBox>())
                    {
                        txtBox.Width = max;
                    }
                }
            }

     
       /// <summary>
       /// Main builder. dataBegin and dataEnd must be null or boxed DateTime values, because the
       /// casts below throw InvalidCastException for anything else.
       /// </summary>
       internal void LoadForm(DataRow ultraGridRow, int dictID, 
                               object dataBegin, object dataEnd)
        {
            DictID = dictID;
            this.ultraGridRow = ultraGridRow;
            DateBegin = (DateTime?)dataBegin;
            DateEnd = (DateTime?)dataEnd;

            // Read once per load; it later decides whether btnFill is shown.
            DictParentID = ObjHelper.GetRefBook.GetZvitSprConfigById(dictID).IdParentDictionary;

            // Start position of the first row; controlYpoint advances for every control row.
            int controlXpoint = R(10);
            int controlYpoint = R(10);
            int i = 0;
            int TabIndex = 0;
            // Columns that, for dictionary 2164 only, get generated lookup parameters and are
            // prefilled from the table's first row.
            string[] PPARAMS = { "PEDRPOU", "PDEPT", "PNAME" };
            // Becomes true as soon as any column of dictionary 2164 receives generated params in
            // this call.
            bool lgrpspr = false;

// Wrap width for captions of plain typed columns, computed from the longest caption with a base of
// 40.
int sp = DeltaStep(ultraGridRow.Table.Columns, 40);
            // The index moves by 1 per column, or by 2 after a referenced lookup, so the name
            // column that follows a code column never gets a control of its own.
            while (i < ultraGridRow.Table.Columns.Count )
            {
                // CODE and IDORG never get controls, so Save never writes them.
                if ((ultraGridRow.Table.Columns[i].ColumnName == "CODE") || (ultraGridRow.Table.Columns[i].ColumnName == "IDORG"))
                {
                    i++;
                    continue;
                }
                // For dictionary 2164, builds params for columns that have none. NUM becomes
                // required. The PPARAMS columns become group-1 lookups into dictionary 47 with
                // their own nameref, and two of them become required. All other columns get an
                // empty map. The map is stored on the table's column, so a later LoadForm on the
                // same table skips this block and lgrpspr stays false.
                if (dictID == 2164 && !ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params"))
                        {
                            Dictionary<string, object> Params = new Dictionary<string, object>();
                            if (ultraGridRow.Table.Columns[i].ColumnName.Equals("NUM")) {
                                Params.Add("req", true);
                            } else if (PPARAMS.Contains(ultraGridRow.Table.Columns[i].ColumnName))
                            {
                                Params.Add("grpspr", 1); Params.Add("dictid", 47);

                                switch (ultraGridRow.Table.Columns[i].ColumnName) {
                                    case "PNAME": Params.Add("nameref", "NAME"); Params.Add("req", true); break;
                                    case "PDEPT": Params.Add("nameref", "DEPT"); break;
                                    case "PEDRPOU": Params.Add("nameref", "NUM"); Params.Add("req", true); break;
                                 }
                        }
                        ultraGridRow.Table.Columns[i].ExtendedProperties.Add("params", Params);
                        lgrpspr = true;
                      }

                // Lookup branch: a column whose params name a source dictionary.
                if ((ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params"))
                    && ((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("dictid")))
                        {
                    Dictionary<string, object> Params = ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>;
                    // Without grpspr the column is a code/name pair; with it, the column is a
                    // single value in a group.
                    bool reference = ! Params.ContainsKey("grpspr");

                    //елемент типу довідник
                    //добавляем label
                    Infragistics.Win.Misc.UltraLabel uLbl = new Infragistics.Win.Misc.UltraLabel();
                    uLbl.AutoSize = true;
                    uLbl.Text = ultraGridRow.Table.Columns[i].Caption + ":";
                    uLbl.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    uLbl.Location = new Point(controlXpoint, controlYpoint);
                    this.Controls.Add(uLbl);
                    uLbl.TabIndex = TabIndex;
                    TabIndex++;

                    //добавляем текстбокс 
                    UltraTextEditor txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                    // The "utxt" prefix is how Save and CheckControlsOnForm find this editor and
                    // its column; it never matches the "txt" prefix checks.
                    txt.Name = "utxt" + ultraGridRow.Table.Columns[i].ColumnName;
                    txt.Width = R(200);
                    txt.Location = new Point(controlXpoint + uLbl.Width, controlYpoint);
                    // With only_from_source_dict the editor is typable, and every text change is
                    // copied straight into the row column. Otherwise it is read-only, so its value
                    // can come only from the picker, Fill or the clear button.
                    if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("only_from_source_dict")) {
                        txt.ReadOnly = false;
                        txt.TextChanged += (sender, e) =>
                          {
                              UltraTextEditor txtc = sender as UltraTextEditor;
                              if (txtc != null)
                              {
                                  DictinionaryRecord rec = txtc.Tag as DictinionaryRecord;
                                  if (rec != null)
                                  {
                                      ultraGridRow[rec.ColumnName] = txtc.Text;
                                  }
                              }

                          };
                    }
                    else {
                        txt.ReadOnly = true; }
                    DictinionaryRecord rec = new DictinionaryRecord() { ColumnName = ultraGridRow.Table.Columns[i].ColumnName, IsReferenced = reference };
                    // Reads the code from column i and the name from column i + 1, which relies on
                    // the name column directly following the code column.
                    if (reference)
                     { rec.CodeValue = ultraGridRow[i];
                       rec.NameValue = ultraGridRow[i + 1];
                     }
                    else rec.NameValue = ultraGridRow[i];
                    // A dictid that does not parse leaves 0, and the picker then does nothing for
                    // this editor.
                    int dictId = 0; Int32.TryParse(Params["dictid"].ToString(), out dictId);
                    rec.DictId = dictId;
                    // Params must contain nameref, and coderef for referenced columns; otherwise
                    // the dictionary indexer throws KeyNotFoundException.
                    rec.NameRef = Params["nameref"].ToString();
                    
                    if (reference) rec.CodeRef = Params["coderef"].ToString();
                    else {
                        int grp = 0; Int32.TryParse(Params["grpspr"].ToString(), out grp);
                        rec.Grpspr = grp;
                        // The group list is created when the first member of that grpspr number is
                        // seen.
                        if (!groups.ContainsKey(grp)) groups[grp] = new List<DictinionaryRecord>();
                    }
                    // Only grouped records keep their editor and join the group; referenced
                    // records are updated through the clicked editor alone.
                    if (!reference) { rec.Editor = txt; groups[rec.Grpspr].Add(rec); }
                  

                    // The Tag is how the picker, Save, Fill and the TextChanged handler reach this
                    // record.
                    txt.Tag = rec;
                    //добавляем кнопку для вызова справочника
                    EditorButton button = new EditorButton();
                    // The "show" key opens the picker; any other key clears the editor text in
                    // txt_EditorButtonClick.
                    button.Key = "show";
                    button.Text = "...";
                    txt.ButtonsRight.Add(button);


                      // Optional lookups get a clear button, while required ones get none and use
                      // the same Cornsilk background as required plain boxes.
                      if ( ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") &&
                        !(ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req"))
                        {
                        button = new EditorButton();
                        button.Key = "del";
                        button.Text = " X ";
                        txt.ButtonsRight.Add(button);
                    }

                    else
                    {   txt.Appearance.BackColor = Color.Cornsilk;
                    }

                    // Both buttons go to one handler, which tells them apart by Key.
                    txt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txt_EditorButtonClick);

                    // For dictionary 2164 with params generated in this call, the PPARAMS editors
                    // show the first table row's values instead of the edited row's, and NameValue
                    // follows them.
                    if (((dictID == 2164))
                       && lgrpspr && (ultraGridRow.Table.Rows.Count > 0)
                       && (PPARAMS.Contains(ultraGridRow.Table.Columns[i].ColumnName)))
                    {
                        txt.Text = ultraGridRow.Table.Rows[0][ultraGridRow.Table.Columns[i].ColumnName].ToString();
                        rec.NameValue = ultraGridRow.Table.Rows[0][ultraGridRow.Table.Columns[i]];
                    }
                     else if (ultraGridRow.Table.Columns[i].DataType == typeof(DateTime))
                    {



                        DateTime tmpRes;
                        // A date value that parses is shown as day.month.year; anything else is
                        // shown as its raw text.
                        if (DateTime.TryParse(ultraGridRow[i].ToString(), out tmpRes))
                        { txt.Text = tmpRes.ToString("dd.MM.yyyy"); }
                        else
                        { txt.Text = ultraGridRow[i].ToString(); }


                    }
                    else if (reference && ultraGridRow[i + 1] != null)
                    {
                        txt.Text = ultraGridRow[i + 1].ToString();
                    }
                    else if (!reference && ultraGridRow[i] != null)
                    {
                        txt.Text = ultraGridRow[i].ToString();
                    }

                    // Lookup editors are fully disabled in view mode, unlike plain text boxes,
                    // which stay enabled but read-only.
                    txt.Enabled = editMode;
                    this.Controls.Add(txt);
                    txt.TabIndex = TabIndex;
                    TabIndex++;

                    // Every control row takes 25 scaled units, and the form grows by the same
                    // amount.
                    controlYpoint += R(25);
                    this.Height += R(25);
                    if (reference)
                        i += 2;
                    else
                        i++;

                }

//###########Галочки##################
                else if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("visible_as_checkbox"))
                {
                    //добавляем label
                    Infragistics.Win.Misc.UltraLabel uLbl = new Infragistics.Win.Misc.UltraLabel();
                    // Copied to a local so the CheckedChanged lambda below writes to the right
                    // column.
                    string ColName = ultraGridRow.Table.Columns[i].ColumnName;
                    uLbl.AutoSize = true;
                    uLbl.Text = ultraGridRow.Table.Columns[i].Caption + ":";
                    uLbl.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    uLbl.Location = new Point(controlXpoint, controlYpoint);
                    this.Controls.Add(uLbl);
                    uLbl.TabIndex = TabIndex;
                    TabIndex++;
                    //добавляем галочку
                    CheckBox chk = new CheckBox();
                    chk.Name = "chk" + ultraGridRow.Table.Columns[i].ColumnName;

                    if (ultraGridRow[i] != DBNull.Value)
                    {
                        // Only a stored value of 1 checks the box; any other number and DBNull
                        // leave it unchecked.
                        chk.Checked = Convert.ToInt32(ultraGridRow[i]) == 1 ? true : false;
                    }
                    else
                    { chk.Checked = false; }

                    chk.Location = new Point(controlXpoint + uLbl.Width, controlYpoint + 2);
                    chk.Size = new Size(16, 16);
                    chk.Enabled = editMode;

                    // Each change of the box writes 1 or 0 into the row at once.
                    chk.CheckedChanged += (object s, EventArgs e) =>
                      {
                          ultraGridRow[ColName] = chk.Checked == true ? 1 : 0;
                      };
                    // This writes during loading, so the stored value is turned into 1 or 0
                    // (DBNull becomes 0) even if the form is cancelled.
                    if (ultraGridRow.Table.Columns.Contains(ColName))
                    {
                        ultraGridRow[ColName] = chk.Checked == true ? 1 : 0;
                    }
                    this.Controls.Add(chk);
                    chk.TabIndex = TabIndex;
                    TabIndex++;

                    controlYpoint += R(25);
                    this.Height += R(25);

                    i++;
                }
//#######################################
                else if (ultraGridRow.Table.Columns[i].DataType == typeof(Int32)
                          || ultraGridRow.Table.Columns[i].DataType == typeof(Int16)
                          || ultraGridRow.Table.Columns[i].DataType == typeof(double)
              || ultraGridRow.Table.Columns[i].DataType == typeof(decimal)
                || ultraGridRow.Table.Columns[i].DataType == typeof(string))
                {
                    //добавляем label
                    Infragistics.Win.Misc.UltraLabel uLbl = new Infragistics.Win.Misc.UltraLabel();
                    uLbl.AutoSize = true;
            // Captions longer than the wrap width are broken into lines by StringCuter.
            if ((ultraGridRow.Table.Columns[i].Caption + ":").Length > sp) {
                uLbl.Text = StringCuter(ultraGridRow.Table.Columns[i].Caption + ":", sp);
            }
            else uLbl.Text = ultraGridRow.Table.Columns[i].Caption + ":";

					uLbl.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    uLbl.Location = new Point(controlXpoint, controlYpoint);
                    this.Controls.Add(uLbl);
                    uLbl.TabIndex = TabIndex;
                    TabIndex++;
                    //добавляем текстбокс 
                    TextBox txt = new TextBox();
                    // In add mode the box starts empty, while the tooltip below still shows the
                    // row's current value.
                    if (isAdd == false)
                        txt.Text = ultraGridRow[i].ToString();
                    else txt.Text = string.Empty;

                    txt.Width = R(200);
                    txt.Name = "txt" + ultraGridRow.Table.Columns[i].ColumnName;
                    // The Tag holds the column name for btnFill_Click; Save uses the name after
                    // the "txt" prefix instead.
                    txt.Tag = ultraGridRow.Table.Columns[i].ColumnName;
                    txt.Location = new Point(controlXpoint + uLbl.Width, controlYpoint);

                    // Required fields are Cornsilk and the rest light gray; CheckControlsOnForm
                    // enforces the same req flag.
                    if ((ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params"))
                        && ((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req")))
                    { txt.BackColor = Color.Cornsilk; }
                    else { txt.BackColor = Color.FromArgb(0xDF, 0xDF, 0xDF); }

                    if (ultraGridRow.Table.Columns[i].DataType == typeof(string))
                    {
                        // A "maxlength" extended property narrows the column's own MaxLength but
                        // can never widen it. For example, 20 against a column limit of 50 gives
                        // 20, while 80 keeps 50. A column without a limit (-1, PostgreSQL's varchar) takes the
                        // property's, or leaves the box's own.
                        object tmp = ultraGridRow.Table.Columns[i].ExtendedProperties["maxlength"];
                        int maxlength = (tmp == null) ? 0 : Convert.ToInt32(tmp);
                        if (maxlength > 0 && (maxlength < ultraGridRow.Table.Columns[i].MaxLength || ultraGridRow.Table.Columns[i].MaxLength < 0))
                        {
                            txt.MaxLength = maxlength;
                        }
                        else if (ultraGridRow.Table.Columns[i].MaxLength > 0)
                        {
                            txt.MaxLength = ultraGridRow.Table.Columns[i].MaxLength;
                        }
                    }
                    //обмежуємо кількість символів для інт 
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(Int32)
                        || ultraGridRow.Table.Columns[i].DataType == typeof(decimal))
                    {
                        txt.MaxLength = 10;
                    }
                    //обмежуємо кількість символів для double 
                    if (ultraGridRow.Table.Columns[i].DataType == typeof(double))
                    {
                        txt.MaxLength = 15;
                    }
                    //фальшывы плашка с текстом значения, полный варант не влазящего в ячейку вей таблицы
                    ToolTip tip = new ToolTip() { AutoPopDelay = 5000, InitialDelay = 500, ReshowDelay = 500 };
                    this.Disposed += (s, e) => tip.Dispose();
                    tip.SetToolTip(txt, StringCuter(ultraGridRow[i].ToString(), 60));
                    // In view mode the box stays enabled but read-only with gray text, so the
                    // value can still be selected and scrolled.
                    if (editMode == false)
                    {
                        txt.Enabled = true;//выглядит как режим редактирования
                        txt.ReadOnly = true;
                        txt.ForeColor = System.Drawing.Color.Gray;
                    }
                    this.Controls.Add(txt);
                    txt.TabIndex = TabIndex;
                    TabIndex++;
          // Adds 13 scaled units per wrap width of label text when the label was wrapped. Example:
          // sp 36 and an 80-character wrapped label give 80 / 36 = 2 extra steps, so 26 more
          // units.
          if ((uLbl.Text.Length > sp) && (uLbl.Text.IndexOf(Environment.NewLine) > 0)) {
            for (int j = 0; j < uLbl.Text.Length / sp; j++)
            {
              controlYpoint += R(13);
              this.Height += R(13);
            }
          }
                    

                    controlYpoint += R(25);
                    this.Height += R(25);
                    i++;

                }
                else if (ultraGridRow.Table.Columns[i].DataType == typeof(DateTime))
                {
                    Infragistics.Win.Misc.UltraLabel uLbl = new Infragistics.Win.Misc.UltraLabel();
                    uLbl.AutoSize = true;
                    uLbl.Text = ultraGridRow.Table.Columns[i].Caption + ":";
                    uLbl.Name = "lbl" + ultraGridRow.Table.Columns[i].ColumnName;
                    uLbl.Location = new Point(controlXpoint, controlYpoint);
                    this.Controls.Add(uLbl);
                    uLbl.TabIndex = TabIndex;
                    TabIndex++;

                    // The "dte" prefix lets Save and the required check find this picker.
                    DateTimePicker dte = new DateTimePicker();
                    // In add mode the picker's text is cleared. Whether a date gets stored is
                    // decided on Save by the picker's Checked state, not by its text.
                    // the row's date as the value (Mono's Text parses only the picker's own format, not the date's text)
                    if (isAdd == false && ultraGridRow[i] is DateTime)
                        dte.Value = (DateTime)ultraGridRow[i];
                    else dte.Text = string.Empty;

                    dte.Width = R(200);
                    dte.ShowCheckBox = true;
                    dte.Format = DateTimePickerFormat.Custom;
                    dte.CustomFormat = "dd.MM.yyyy";
                    dte.Name = "dte" + ultraGridRow.Table.Columns[i].ColumnName;
                    dte.Location = new Point(controlXpoint + uLbl.Width, controlYpoint);
                    // In view mode the picker, including its checkbox, is disabled.
                    dte.Enabled = editMode;
                    this.Controls.Add(dte);
                    dte.TabIndex = TabIndex;
                    TabIndex++;
                    controlYpoint += R(25);
                    this.Height += R(25);
                    i++;
                }
                else i++;
            }
            // Runs first so the TextBoxes already have their widened width when they are shifted
            // below.
            ResizeAllTextBox();
            //подгоняем ширину формы под размер подписей
            int maxW = R(100);
            foreach (Control ctrl in Controls)
            {
                if ((ctrl is UltraLabel) && (ctrl.Width > maxW))
                    maxW = ctrl.Width;
            }
            if (maxW > R(100))
            {
                foreach (Control ctrl in Controls)
                {
                    if ((ctrl is TextBox) || (ctrl is DateTimePicker) || (ctrl is System.Windows.Forms.ComboBox)
                        || (ctrl is System.Windows.Forms.CheckBox) || (ctrl is UltraTextEditor))
                        ctrl.Location = new Point(controlXpoint + maxW, ctrl.Location.Y);
                }
                this.Width = this.Width + (maxW - R(100));
            }

            // Fill is offered only when the dictionary has a parent to copy values from.
            if (DictParentID > 0)
            {
                btnFill.Visible = true;
                btnFill.TabIndex = TabIndex;
                TabIndex++;
            }
            // The buttons come after all field controls in tab order: Fill, then Save, then
            // Cancel.
            btnSave.TabIndex = TabIndex;
            btnSave.Visible = editMode;
            TabIndex++;
            btnCancel.TabIndex = TabIndex;
            // In view mode Cancel is relabelled, but its DialogResult is still Cancel.
            if (!editMode) btnCancel.Text = "OK";

        }

        /// <summary>
        /// Эвент выбора записи из справочника
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void txt_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // "show" opens the picker; the other button ("del") only empties the text, and Save
            // then stores DBNull, an empty string or the type default for that column.
            if (e.Button.Key == "show")
            {
                UltraTextEditor txt = sender as UltraTextEditor;
                if (txt.Tag != null)
                {
                    DictinionaryRecord rec = txt.Tag as DictinionaryRecord;
                    if (rec.DictId > 0)
                    {
                        Dictionary<string, object> record = new Dictionary<string, object>();
                        // A CODE coderef looks the record up by numeric code, passing the current
                        // code when the row column is not DBNull and a code is known, or 0
                        // otherwise. Other dictionaries use a text filter: the code for referenced
                        // records, the name for grouped ones.
                        if (rec.CodeRef == "CODE")
                        {
                            Int64 code = 0;
                            if (ultraGridRow[rec.ColumnName] != DBNull.Value && rec.CodeValue != null)
                                code = Convert.ToInt64(rec.CodeValue);
                            record = FormZvitSpr.GetRecord(rec.DictId, code);
                        }
                        else
                        {
                            string filter = string.Empty;
                            if (ultraGridRow[rec.ColumnName] != DBNull.Value)
                            {
                                if (rec.CodeValue != null && rec.IsReferenced) filter = rec.CodeValue.ToString();
                                else filter = rec.NameValue.ToString();
                            }

                            record = FormZvitSpr.GetRecord(rec.DictId, filter);
                        }
                        // Targets are the whole group for a grouped record, or just the clicked
                        // record.
                        List<DictinionaryRecord> rlist = new List<DictinionaryRecord>();
                        if (!rec.IsReferenced)
                        {
                            rlist = groups[rec.Grpspr];
                        }
                        else rlist.Add(rec);
                        
                        // A result with fewer than two entries changes nothing.
                        if (record.Count > 1)
                        {
                            for (int i = 0; i < rlist.Count; i++)
                            { 
                    // Each target's NameRef key, and its CodeRef key when set, must be present in
                    // the picked record, or the indexer throws.
                    rlist[i].NameValue = record[rlist[i].NameRef].ToString();
                    string val = rlist[i].NameValue?.ToString() ?? "";
                    if (!string.IsNullOrEmpty(rlist[i].CodeRef))  rlist[i].CodeValue=record[rlist[i].CodeRef].ToString();
                    // A referenced record (no Editor) updates only the clicked editor. Each
                    // grouped member updates its own editor: a value that parses as a date-time
                    // and has no hyphen is shown as day.month.year, and other values are shown
                    // unchanged.
                    if (rec.Editor == null) txt.Text = val;
                    else {
                        DateTime res;
                        if (DateTime.TryParse(val, out res) && !val.Contains("-"))
                        { rlist[i].Editor.Text = res.ToString("dd.MM.yyyy");
                        }
                        else rlist[i].Editor.Text = val;
                    }
                            }
                        }
                    }
                }
            }
            else ((UltraTextEditor)sender).Text = string.Empty;
        }

        /// <summary>
        /// Эвент сохранения данных
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Проверка на тип данных и попытка привести к нужному при желании

            // CheckControlsOnForm shows its own message, so Save just stops here.
            if (!CheckControlsOnForm()) return;

            #endregion

            #region Проверка уникальности

            // "unique" columns are checked against the reference book after the row is written;
            // "validated" columns are checked earlier against dataTable, keyed by upper-cased name
            // and carrying the caption for the message.
            List<string> lstUnique = new List<string>();
            Dictionary<string, string> lstValidated = new Dictionary<string, string>();

            foreach (DataColumn dcol in ultraGridRow.Table.Columns)
            {
                if(dcol.ExtendedProperties.Contains("params"))
                {
                    if( (dcol.ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("unique"))
                        lstUnique.Add(dcol.ColumnName.ToUpper());
                    if ((dcol.ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("validated"))
                        lstValidated.Add(dcol.ColumnName.ToUpper(), dcol.Caption);
                }

            }

            // A ConstraintException from writing into the row, raised by a constraint on the
            // table, is reported as a uniqueness error.
            try
            {

                // Each control's name prefix selects the conversion, and the rest of the name is
                // the column name. DataColumnCollection lookups ignore case, so upper-cased names
                // still resolve.
                foreach (Control ctrl2 in this.Controls)
                {
                    if (ctrl2.Name.StartsWith("txt"))
                    {
                        DataColumn dcol = ultraGridRow.Table.Columns[ctrl2.Name.Substring(3)];
                        object objVal;
                        // Empty text becomes DBNull where allowed; otherwise it becomes an empty
                        // string for string columns or the type default, such as 0, through
                        // Activator.CreateInstance.
                        if (string.IsNullOrEmpty(ctrl2.Text))
                        {
                            if (dcol.AllowDBNull)
                                objVal = DBNull.Value;
                            else
                                objVal = dcol.DataType == typeof(string) ? (object)string.Empty : Activator.CreateInstance(dcol.DataType);
                        }
                        else
                        {
                            try
                            {
                                // Text that cannot be converted to the column type is reported
                                // and stops the save at this field.
                                objVal = Convert.ChangeType(ctrl2.Text, dcol.DataType);
                                if (objVal is string)
                                    objVal = objVal.ToString().Trim();

                            }
                            catch
                            {
                                MsgBox.Show("Неправильний формат даних", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctrl2.Focus();
                                // Fields handled before this one have already been written to the
                                // row.
                                return;
                            }
                        }

                        if (lstValidated.ContainsKey(ctrl2.Name.Substring(3)))
                        {
                            // The check runs before the new value is written, so ultraGridRow
                            // still holds the old value that IsValid_unique compares against.
                            if (!IsValid_unique(dataTable, ctrl2.Name.Substring(3), ctrl2.Text))
                            {
                                MsgBox.Show(string.Format(@"Поле ""{0}"" має бути унікальним!", lstValidated[ctrl2.Name.Substring(3)]));
                                return;
                            }
                        }

                        ultraGridRow[ctrl2.Name.Substring(3)] = objVal;
                    }

                    else if (ctrl2.Name.StartsWith("dte"))
                    {
                        DataColumn dcol = ultraGridRow.Table.Columns[ctrl2.Name.Substring(3)];
                        object objVal;
                        // A checked picker stores its text parsed to the column type, and text
                        // that fails to parse stores DateTime's default. An unchecked picker
                        // stores DBNull or that default.
                        if ((ctrl2 as DateTimePicker).Checked)
                        {
                            try
                            {
                                objVal = Convert.ChangeType(ctrl2.Text, dcol.DataType);
                            }
                            catch
                            {
                                objVal = Activator.CreateInstance(dcol.DataType);
                            }
                        }
                        else
                        {
                            if (dcol.AllowDBNull)
                                objVal = DBNull.Value;
                            else
                                objVal = Activator.CreateInstance(dcol.DataType);
                        }
                        ultraGridRow[ctrl2.Name.Substring(3)] = objVal;
                    }
                    else if (ctrl2.Name.StartsWith("chb"))
                    {
                        if ((ctrl2 as CheckBox).Checked)
                        {
                            ultraGridRow[ctrl2.Name.Substring(3)] = 1;
                        }
                        else
                        {
                            ultraGridRow[ctrl2.Name.Substring(3)] = 0;
                        }
                    }
                    else if (ctrl2.Name.StartsWith("utxt"))
                    {
                        DataColumn dcol = ultraGridRow.Table.Columns[ctrl2.Name.Substring(4)];
                        object objVal;
                            // The text is only tested for emptiness; otherwise the stored values
                            // come from the record filled by the picker or Fill, except for
                            // only_from_source_dict columns, which take the typed text.
                            DictinionaryRecord rec = (ctrl2 as UltraTextEditor).Tag as DictinionaryRecord;
                            if (string.IsNullOrEmpty(ctrl2.Text))
                            {
                                if (dcol.AllowDBNull)
                                    objVal = DBNull.Value;
                                else
                                    objVal = dcol.DataType == typeof(string) ? (object)string.Empty : Activator.CreateInstance(dcol.DataType);
                                ultraGridRow[ctrl2.Name.Substring(4)] = objVal;
                                // Clearing a referenced editor also blanks its name column at the
                                // next ordinal.
                                if (rec.IsReferenced) ultraGridRow[ultraGridRow.Table.Columns[ctrl2.Name.Substring(4)].Ordinal + 1] = string.Empty;
                            }
                            else
                            {
                                if (!dcol.ExtendedProperties.Contains("only_from_source_dict")) ultraGridRow[ctrl2.Name.Substring(4)] = rec.IsReferenced ? rec.CodeValue : rec.NameValue;
                                else ultraGridRow[ctrl2.Name.Substring(4)] = ctrl2.Text;
                                if (rec.IsReferenced) ultraGridRow[ultraGridRow.Table.Columns[ctrl2.Name.Substring(4)].Ordinal + 1] = rec.NameValue;
                            }

                    }
                }
            }
            catch (ConstraintException) //зловили попытку записи неуникального значения
            {
                // The row may already hold some of the new values when this error is shown.
                ShowUniqueValErr(lstUnique);
                return;
            }
            // Builds the server filter from the row's current values of all unique columns, then
            // looks for a matching record in the current firm.
            Dictionary<string, Object> FilterParams = new Dictionary<string, Object>();
          
            foreach (string val in lstUnique)
            {
                FilterParams.Add(val.ToUpper(), ultraGridRow[val]);
            }

            if (FilterParams.Count > 0 && DictID > 0)
            {
                Dictionary<string, object> rec = ObjHelper.GetRefBook.GetRecordByFilter(DictID, Globals.CurrentFirm, FilterParams);

                if (rec.Count > 0)
                {
                    // In add mode any match is a conflict. In edit mode only a match with a
                    // different CODE is, and RejectChanges then reverts every change to the row
                    // since its last AcceptChanges.
                    if (isAdd)
                    {
                        ShowUniqueValErr(lstUnique); return;
                    }
                    else if (Convert.ToInt32(rec["CODE"]) != Convert.ToInt32(ultraGridRow["CODE"]))
                    {
                        ShowUniqueValErr(lstUnique);
                        ultraGridRow.RejectChanges();
                        return;
                    }
                }
            }
            #endregion
            // Setting DialogResult closes the modal form with OK.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// сheck data in controls
        /// </summary>
        /// <returns></returns>
        private bool CheckControlsOnForm()
        {
            // Once a format error is found, the message drops the required-fields header and the
            // loop stops, but required-field lines collected for earlier columns stay in sb.
            bool typeErr = false;
            StringBuilder sb = new StringBuilder();

            // Each column goes through the regexp, Int32, double and required checks, in that
            // order.
            for (int i = 0; i < ultraGridRow.Table.Columns.Count; i++)
            {
                // Non-empty text in the column's txt or utxt control must match the params regexp;
                // otherwise the regexpmsg text is used, or a generic message naming the label.
                if (ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params") && (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("regexp"))
                {
                    Control[] ctrl = this.Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (ctrl.Length < 1)
                        ctrl = this.Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);

                    if (ctrl.Length > 0)
                    {
                        Control txt = ctrl[0];
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            if (!Regex.IsMatch(txt.Text, (ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)["regexp"].ToString()))
                            {
                                if ((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("regexpmsg"))
                                {
                                    sb.Append((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>)["regexpmsg"].ToString());
                                }
                                else
                                {
                                    StringBuilder sbld = new StringBuilder();
                                    Control[] ctrl2 = this.Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);

                                    if (ctrl2.Length > 0) { sbld.Append(ctrl2[0].Text); }

                                    if (!string.IsNullOrEmpty(sbld.ToString()))
                                    {
                                        sbld.Insert(0, " в полі \"");
                                        sbld.Append("\"");
                                    }
                                    sb.Append("Неправильний формат даних" + sbld.ToString());
                                }
                                typeErr = true;
                                txt.Focus();
                                break;
                            }
                        }
                    }
                }


                // The Int32 check reads only a standard TextBox, and a parse failure adds the
                // valid range to the message when the label is found.
                if (ultraGridRow.Table.Columns[i].DataType == typeof(Int32))
                {

                    Control[] ctrl = this.Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (ctrl.Length < 0)
                        ctrl = this.Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);

                    if (ctrl.Length > 0)
                    {
                        TextBox txt = ctrl[0] as TextBox;
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            StringBuilder sbld = new StringBuilder();
                            Control[] ctrl2 = this.Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);

                            if (ctrl2.Length > 0) { sbld.Append(ctrl2[0].Text); }

                            if (!string.IsNullOrEmpty(sbld.ToString()))
                            {
                                sbld.Insert(0, " в поле \"");
                                sbld.Append("\"");
                            }

                            try
                            {
                                Int32 num = Convert.ToInt32(txt.Text);
                                if (num >= Int32.MaxValue && num <= Int32.MinValue)
                                {
                                    sb.Append("Введіть ціле число" + sbld.ToString());
                                    typeErr = true;
                                    txt.Focus();
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                if (sbld.ToString().Length > 0) { sbld.Append(" в діапазоні від -2147483648 до 2147483647"); }
                                sb.Append("Введіть ціле число" + sbld.ToString());
                                typeErr = true;
                                txt.Focus();
                                break;
                            }

                        }

                    }
                }

                // Double fields are parsed with Convert.ToSingle, and a value that does not parse
                // stops the checks with an error.
                if (ultraGridRow.Table.Columns[i].DataType == typeof(double))
                {

                    Control[] ctrl = this.Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (ctrl.Length < 0)
                        ctrl = this.Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);

                    if (ctrl.Length > 0)
                    {
                        TextBox txt = ctrl[0] as TextBox;
                        if (!string.IsNullOrEmpty(txt.Text))
                        {
                            StringBuilder sbld = new StringBuilder();
                            Control[] ctrl2 = this.Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);

                            if (ctrl2.Length > 0) { sbld.Append(ctrl2[0].Text); }

                            if (!string.IsNullOrEmpty(sbld.ToString()))
                            {
                                sbld.Insert(0, " в поле \"");
                                sbld.Append("\"");
                            }

                            try
                            {
                                Single num = Convert.ToSingle(txt.Text);
                                if (num >= Single.MaxValue && num <= Single.MinValue)
                                {
                                    sb.Append("Введіть ціле число з плаваючою точкою" + sbld.ToString());
                                    typeErr = true;
                                    txt.Focus();
                                    break;
                                }

                            }
                            catch (Exception)
                            {
                                sb.Append("Введіть ціле число з плаваючою точкою" + sbld.ToString());
                                typeErr = true;
                                txt.Focus();
                                break;
                            }

                        }

                    }


                }

                // Required fields are searched as txt, then utxt, then dte controls. Empty text,
                // or an unchecked date picker, adds the label caption without its colon on a
                // tab-indented line. Entries are separated by ";" and a newline unless the column
                // is the table's last one.
                if ((ultraGridRow.Table.Columns[i].ExtendedProperties.Contains("params"))
                    && ((ultraGridRow.Table.Columns[i].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("req")))
                {

                    bool notValid = false;
                    Control[] ctrl = this.Controls.Find("txt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (ctrl.Length < 1)
                        ctrl = this.Controls.Find("utxt" + ultraGridRow.Table.Columns[i].ColumnName, false);
                    if (ctrl.Length < 1)
                    {
                        ctrl = this.Controls.Find("dte" + ultraGridRow.Table.Columns[i].ColumnName, false);
                        if (ctrl.Length > 0 && (ctrl[0] as DateTimePicker).Checked == false)
                        { notValid = true; }
                    }
                    if (ctrl.Length > 0 && (string.IsNullOrEmpty(ctrl[0].Text) | notValid))
                    {
                        Control[] ctrl2 = this.Controls.Find("lbl" + ultraGridRow.Table.Columns[i].ColumnName, false);
                        if (ctrl2.Length > 0)
                        {
                            string capt = (ctrl2[0] as UltraLabel).Text.Replace(":", "");
                            sb.Append("\t" + capt + ((i < ultraGridRow.Table.Columns.Count - 1) ? ";" + Environment.NewLine : ""));
                        }
                    }
                }
            }
            // Any collected text is shown in one message box and blocks saving.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                string reqCap = "";
                if (!typeErr) reqCap = "Поле(я) обов'язкові для заповнення: " + Environment.NewLine;
                reqCap += sb.ToString();

                MsgBox.Show(reqCap, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Сообщение о неуникальности полей записи
        /// </summary>
        /// <param name="lst">Список полей</param>
        private void ShowUniqueValErr(List<string> lst) {
            // Lists the label texts of the unique columns, separated by commas, and formats them
            // into the UniqueFieldError resource; when no label is found, no message is shown.
            StringBuilder sb = new StringBuilder();

            foreach (string val in lst)
            {
                if (ultraGridRow.Table.Columns[val].ExtendedProperties.Contains("params") && (ultraGridRow.Table.Columns[val].ExtendedProperties["params"] as Dictionary<string, object>).ContainsKey("unique"))
                {
                    Control[] ctrl = this.Controls.Find("lbl" + val, false);
                    if (ctrl.Length > 0)
                        sb.Append((ctrl[0] as UltraLabel).Text + ", ");
                }
            }
            if (sb.Length > 0)
            {
                string t = sb.ToString();
                // Removes the trailing ", " left by the loop.
                t = t.TrimEnd(new char[] { ' ', ',' });
                MsgBox.Show(string.Format(EvreTix.Properties.Resources.UniqueFieldError, t),
            Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Проверка на уникальность сочетания полей когда таблица без всех записей
        /// </summary>
        /// <param name="dataTable">Таблица для проверки</param>
        /// <param name="fieldName">поле для поиска</param>
        /// <param name="value">значение</param>
        /// <returns></returns>
        private bool IsValid_unique(DataTable dataTable, string fieldName, string value)
        {
            if (dataTable != null)
            {
                // Single quotes are doubled and the name is bracketed so the value and column name
                // are valid in the DataTable.Select expression.
                DataRow[] dr = dataTable.Select("[" + fieldName + "] = '" + value.Replace("'", "''") + "'");
                // No match means unique. In edit mode, a single match whose value equals the row's
                // stored value is taken as the row itself. A null table, or any other result,
                // fails.
                if (dr.Length == 0)
                    return true;
                else if (isAdd == false && dr.Length == 1 && ultraGridRow[fieldName].ToString() == value)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Определение размера формы по ее содержимому
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditSpr_Load(object sender, EventArgs e)
        {
            // Aligns Cancel's right edge with the first editor's right edge and puts Save R(10) to
            // its left. Example: an editor at X 170, 200 wide, with buttons 75 wide, gives Cancel
            // X 295 and Save X 210. The buttons sit in ultraPanel1, docked at the bottom from X 0,
            // so form and panel X coordinates line up; if no editor exists, the designer positions
            // stay.
            int sizeCorrect = 0;

            foreach (Control c in this.Controls)
            {
                // Only generated editors live directly in Controls, so the first match is the
                // first field created by LoadForm.
                if (c is TextBox || c is DateTimePicker || c is ComboBox || c is CheckBox || c is UltraTextEditor)
                {
                    sizeCorrect = ((c.Location.X + c.Width - btnCancel.Width));
                    break;
                }
            }
            if (sizeCorrect > 0)
            {
                btnCancel.Location = new Point(sizeCorrect, btnCancel.Location.Y);
                btnSave.Location = new Point(btnCancel.Location.X - btnSave.Width - R(10), btnSave.Location.Y);
            }
            
        }

        private void btnFill_Click(object sender, EventArgs e)
        {
            // Picks a record from the parent dictionary within the stored period; a result with
            // fewer than two entries means nothing was chosen.
            Dictionary<string, object> rec = FormZvitSpr.GetRecord(DictParentID, DateBegin, DateEnd, null);
            if (rec.Count < 2) return;
            foreach (object o in Controls)
            {
                UltraTextEditor txt = o as UltraTextEditor;
                if (txt != null && txt.Tag != null)
                {
                    
                        // Record keys are matched against upper-cased column names, so the picked
                        // record must use upper-case keys.
                        string colName = (txt.Tag as DictinionaryRecord).ColumnName.ToUpper();
                        if (colName == "CODE" || colName == "IDORG") continue;
                        
                            // Lookup editor texts are set here together with their stored code
                            // and name, so Save writes the filled values.
                            DictinionaryRecord dr = txt.Tag as DictinionaryRecord;
                            if (rec.ContainsKey(colName))
                            {
                                txt.Text = rec[colName].ToString();
                                if (dr.IsReferenced) dr.CodeValue = rec[colName]; else dr.NameValue = rec[colName];
                            }
                            if (dr.IsReferenced)
                            {
                                // For a referenced editor, the name stored in its record comes
                                // from the key of the next column's name.
                                string nameCol = ultraGridRow.Table.Columns[ultraGridRow.Table.Columns[dr.ColumnName].Ordinal + 1].ColumnName.ToUpper();
                                if (rec.ContainsKey(nameCol)) dr.NameValue = rec[nameCol];
                            }
                    
                }
                else {
                    // Plain TextBoxes get only their text; Save converts and writes it like typed
                    // input, while date pickers and checkboxes are not touched.
                    TextBox txt2 = o as TextBox;
                    if (txt2 != null && txt2.Tag != null)
                    {
                        string colName = txt2.Tag.ToString().ToUpper();
                        if (colName == "CODE" || colName == "IDORG") continue;
                        
                            if (rec.ContainsKey(colName)) txt2.Text = rec[colName].ToString();
                    
                    }
                }
            }
        }
    }
}
