/*
 * A captioned text editor whose "..." button opens a lookup chosen by SprName. The lookup puts the
 * chosen display text into the editor and, for some lookups, the record codes into _SprCodes. When
 * the user edits the text, the TextChanged handler discards those codes, unless lockResetText is
 * raised, as SetValue and the restore path do. SaveOwnPartOfConditions and
 * RestoreOwnPartOfConditions keep the text in a settings dictionary, with the codes appended after
 * '@' for HBTAG. PrepareOwnConditions turns the codes or the trimmed text into a single Equal
 * Condition, and ValidateUserInput checks entry lengths for two lookup kinds.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitData;
using EvreTix;
using EvreTix.HelperForm;
using ZvitInterface.RstCommon;
using ToolTip = System.Windows.Forms.ToolTip;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public class UCSprEditorVert : UCSettingsBase
    {
        /// <summary>
        /// Codes of the records picked in the last lookup; null or empty means no codes, and any
        /// user edit of the text sets it back to null.
        /// </summary>
        private List<long> _SprCodes;
        /// <summary>
        /// Key under which the editor text is stored in the settings dictionary.
        /// </summary>
        private const string SETK_TXT = "TXT";
        /// <summary>
        /// Nesting counter that is above zero while code, not the user, sets the text, so
        /// uteSpr_TextChanged keeps _SprCodes.
        /// </summary>
        private int lockResetText;

        private System.ComponentModel.IContainer components;
        private UltraLabel lblCpt;
        private UltraTextEditor uteSpr;
        private ToolTip toolTip1;

        /// <summary>
        /// ValueChanged and KeyDown are wired here, while TextChanged and EditorButtonClick are
        /// wired in InitializeComponent.
        /// </summary>
        public UCSprEditorVert()
            : base()
        {
            InitializeComponent();
            uteSpr.ValueChanged += valueChanged;
            uteSpr.KeyDown += udte_KeyDown;
            _SprCodes = null;
        }

        /// <summary>
        /// Row returned by the generic lookup in the last branch of the button handler; Clear sets
        /// it to null.
        /// </summary>
        public Dictionary<string, object> SelectedSprRow
        {
            get;
            set;
        }

        /// <summary>
        /// Selects which lookup the "..." button opens and whether codes are saved, restored and
        /// filtered on (HBTAG).
        /// </summary>
        public string SprName
        {
            get;
            set;
        }

        /// <summary>
        /// Column of SelectedSprRow shown in the editor after the generic lookup.
        /// </summary>
        public string SprField
        {
            get;
            set;
        }

        private void valueChanged(object sender, EventArgs e)
        {
            this.ViewUpdated();
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // For HBTAG the codes are appended to the text, e.g. text "a, b" with codes 5 and 7 is
            // saved as "a, b@5,7," with a trailing comma, and with no codes only the text is
            // saved.
            if (this.SprName == "HBTAG")
            {
                string str = uteSpr.Text;

                if (_SprCodes != null && _SprCodes.Count > 0)
                {
                    str += "@";
                    foreach (long code in _SprCodes)
                    {
                        str += code.ToString() + ",";
                    }
                }
                AddParam(cfg, SETK_TXT, str);
            }
            else
            {
                AddParam(cfg, SETK_TXT, uteSpr.Text);
            }
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            if (this.SprName == "HBTAG")
            {
                string str = GetParam(cfg, SETK_TXT);
                // Clearing first matters: if it raises TextChanged, that nulls _SprCodes, so the
                // list is prepared only afterwards.
                uteSpr.Clear();
                if (_SprCodes == null)
                {
                    _SprCodes = new List<long>();
                }
                else
                {
                    _SprCodes.Clear();
                }
                // An empty or missing stored value leaves the editor empty and the code list empty
                // but not null.
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }
                // Only the first '@' splits text from codes; with no '@' at all the editor stays
                // cleared and no codes are read.
                int pos = str.IndexOf('@');

                if (pos >= 0)
                {
                    // Without the lock, TextChanged would set _SprCodes to null and the Add calls
                    // below would fail.
                    lockResetText++;
                    uteSpr.Text = str.Substring(0, pos);
                    lockResetText--;

                    // A value ending right at '@' has no code part, so the length check skips the
                    // split.
                    pos++;
                    if (pos < str.Length)
                    {
                        str = str.Substring(pos);
                        // RemoveEmptyEntries drops the empty piece after the trailing comma
                        // written by SaveOwnPartOfConditions, e.g. "5,7," gives "5" and "7".
                        var codes = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (codes != null)
                        {
                            foreach (var code in codes)
                            {
                                int ncode;
                                // Entries that do not parse as int, and zeros, are skipped rather
                                // than stored.
                                if (int.TryParse(code, out ncode))
                                {
                                    if (ncode != 0)
                                    {
                                        _SprCodes.Add(ncode);
                                    }
                                }
                            }
                        }
                    }
                }

                return;
            }

            uteSpr.Text = GetParam(cfg, SETK_TXT);
        }

        protected override List<ZvitInterface.RstCommon.Condition> PrepareOwnConditions()
        {
            List<ZvitInterface.RstCommon.Condition> ret = new List<ZvitInterface.RstCommon.Condition>();
            ConditionType condType = ConditionType.Equal;

            // HBTAG filters only on the stored codes, never on the text, and with no codes it
            // returns an empty list.
            if (this.SprName == "HBTAG")
            {
                if (_SprCodes != null && _SprCodes.Count > 0)
                {
                    ret.Add(new ZvitInterface.RstCommon.Condition()
                    {
                        Name = ConditionName,
                        DataType = typeof(int),
                        Type = condType,
                        Value = _SprCodes
                    });
                }

                return ret;
            }

            // Other lookups filter on the trimmed text, and whitespace-only text adds no
            // condition.
            if (uteSpr.Text.Trim().Length > 0)
            {
                ret.Add(new ZvitInterface.RstCommon.Condition()
                {
                    Name = ConditionName,
                    DataType = typeof(string),
                    Type = condType,
                    Value = uteSpr.Text.Trim()
                });
            }

            return ret;
        }

        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs Execute, inherited from the base class, straight from the editor.
            if (e.KeyCode == Keys.Return)
            {
                Execute();
            }
        }

        /// <summary>
        /// Returns the raw, untrimmed editor text.
        /// </summary>
        public object GetValue()
        {
            return this.uteSpr.Text;
        }

        public void SetValue(object obj)
        {
            // The lock keeps _SprCodes intact while the text is set from code, so lookup results
            // can set both codes and text.
            this.lockResetText++;
            if (obj != null)
            {
                this.uteSpr.Text = System.Convert.ToString(obj);
            }
            else
            {
                this.uteSpr.Clear();
            }
            this.lockResetText--;
        }

        private void uceSprSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.uteSpr.Value = null;
            }
        }

        /// <summary>
        /// Resets selection, codes and text together; SetValue's lock does not matter here because
        /// _SprCodes is already null.
        /// </summary>
        public override void Clear()
        {
            this.SelectedSprRow = null;
            _SprCodes = null;
            this.SetValue(null);
        }

        private void uteSpr_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Key "0" is the "..." button; any other key, such as "1" for "X", falls to the final
            // else and clears text and codes.
            if (e.Button.Key == "0")
            {
                // Non-HBTAG lookups start from a list holding -1 instead of an empty one, while
                // HBTAG starts empty.
                if (_SprCodes == null || _SprCodes.Count == 0)
                {
                    _SprCodes = new List<long>();

                    if (this.SprName != "HBTAG")
                    {
                        _SprCodes.Add(-1);
                    }
                }

                if (this.SprName == "PHYSPERSONS")
                {
                    if (this.RstType == GalsaRixTypes.AktNotLivingPeople)
                    {
                        var recs = FormZvitSpr.GetRecords(303, _SprCodes, new Dictionary<string, object>() { { "showCheckers", true } });
                        if (recs != null)
                        {
                            // The old codes are replaced only when the lookup returns records; a
                            // null result leaves codes and text as they were.
                            _SprCodes.Clear();
                            StringBuilder retval = new StringBuilder();
                            // The countdown puts a comma after all names but the last, e.g. three
                            // records give n = 2, 1, 0 and so two commas.
                            int n = recs.Count - 1;
                            foreach (var r in recs)
                            {
                                retval.Append(r["NAME"]);
                                if (n-- > 0)
                                {
                                    retval.Append(",");
                                }

                                var code = Convert.ToInt64(r["CODE"]);
                                _SprCodes.Add(code);
                            }
                            this.SetValue(retval.ToString());
                        }
                    }
                    else
                    {
                        var recs = FormZvitSpr.GetRecords(250, _SprCodes, new Dictionary<string, object>() { { "showCheckers", true } });
                        if (recs != null)
                        {
                            _SprCodes.Clear();
                            StringBuilder retval = new StringBuilder();
                            int n = 0;
                            foreach (var r in recs)
                            {
                                string ln = r.ContainsKey("LASTNAME") ? (r["LASTNAME"] ?? string.Empty).ToString() : string.Empty;
                                string fn = r.ContainsKey("FIRSTNAME") ? (r["FIRSTNAME"] ?? string.Empty).ToString() : string.Empty;
                                string mn = r.ContainsKey("MIDDLENAME") ? (r["MIDDLENAME"] ?? string.Empty).ToString() : string.Empty;
                                // First and middle names are cut to their first letter, e.g. "Ab",
                                // "Cd" and last name "Ef" give "A.C. Ef"; if either initial is
                                // empty only the last name is used.
                                if (fn.Length > 1)
                                {
                                    fn = fn.Remove(1);
                                }
                                if (mn.Length > 1)
                                {
                                    mn = mn.Remove(1);
                                }

                                if (n++ > 0)
                                {
                                    retval.Append(",");
                                }

                                string person = (!string.IsNullOrEmpty(fn) && !string.IsNullOrEmpty(mn) ? (fn + "." + mn + ". ") : string.Empty) + ln;

                                retval.Append(person);
                                var code = Convert.ToInt64(r["CODE"]);
                                _SprCodes.Add(code);
                            }
                            this.SetValue(retval.ToString());
                        }
                    }
                }
                else if (this.SprName == "UKTZED")
                {
                    // Current text is split on commas, trimmed and stripped of blanks, e.g. " 12,
                    // ,34" gives "12" and "34"; with nothing left, "-1" is passed instead.
                    string[] nums = GetValue().ToString().Split(new string[] { "," }, StringSplitOptions.None);
                    List<string> p1 = new List<string>();
                    foreach (string s in nums)
                    {
                        if (s.Trim().Length > 0) p1.Add(s.Trim());
                    }
                    if (p1.Count == 0) p1.Add("-1");

                    // The lookup id depends on RstType, and the returned NUM values are joined
                    // with ", " to replace the text.
                    var aRows = FormZvitSpr.GetRecords((this.RstType == GalsaRixTypes.Document9 ? 2147 : 2021), "NUM", p1);
                    if (aRows != null)
                    {
                        string s1 = string.Empty;
                        foreach (Dictionary<string, object> row in aRows)
                        {
                            if (!string.IsNullOrEmpty(s1))
                            {
                                s1 += ", ";
                            }
                            s1 += row["NUM"]?.ToString();
                        }
                        this.SetValue(s1);
                    }
                }
                else if (this.SprName == "HBTAG")
                {
                    // The dialog gets the current codes; Cancel returns without touching codes or
                    // text.
                    using (FormHbTag form = new FormHbTag(_SprCodes, true))
                    {
                        var fr = form.ShowDialog(this);
                        if (fr != DialogResult.OK)
                        {
                            return;
                        }

                        var records = form.CheckedRecords;
                        // On OK the codes are rebuilt from Item1 of each checked record and the
                        // text from Item2, joined with ", ".
                        _SprCodes.Clear();

                        if (records != null)
                        {
                            string s = string.Empty;
                            foreach (var r in records)
                            {
                                if (!string.IsNullOrEmpty(s))
                                {
                                    s += ", ";
                                }
                                _SprCodes.Add(r.Item1);
                                s += r.Item2;
                            }

                            this.SetValue(s);
                        }
                        else
                        {
                            this.SetValue(null);
                        }
                    }
                }
                else if (this.SprName == "HBUKTUKTZED" || this.SprName == "HBSERVICECODE")
                {
                    // A single row is picked and only its NUM column goes into the editor; no
                    // codes are stored for these lookups.
                    DataRow row = FormZvitSpr.GetRecordRow((this.SprName == "HBUKTUKTZED" ? 2062 : 2061), (object)string.Empty, null, null);
                    if (row != null)
                    {
                        this.SetValue(row["NUM"]);
                    }
                }
                else if (this.SprName == "HBKATOTTG")
                {
                    // Same trimming and "-1" fallback as the UKTZED branch, but with one fixed
                    // lookup id.
                    string[] nums = GetValue().ToString().Split(new string[] { "," }, StringSplitOptions.None);
                    List<string> p1 = new List<string>();
                    foreach (string s in nums)
                    {
                        if (s.Trim().Length > 0) p1.Add(s.Trim());
                    }
                    if (p1.Count == 0) p1.Add("-1");

                    var aRows = FormZvitSpr.GetRecords(2339, "NUM", p1);
                    if (aRows != null)
                    {
                        string s1 = string.Empty;
                        foreach (Dictionary<string, object> row in aRows)
                        {
                            if (!string.IsNullOrEmpty(s1))
                            {
                                s1 += ", ";
                            }
                            s1 += row["NUM"]?.ToString();
                        }
                        this.SetValue(s1);
                    }
                }
                else
                {
                    // Generic lookup by SprName; the text changes only when a non-empty row comes
                    // back, and SprField must name one of its columns.
                    this.SelectedSprRow = FormZvitSpr.GetRecord(this.SprName);
                    if (this.SelectedSprRow != null && this.SelectedSprRow.Count > 0)
                    {
                        this.SetValue(this.SelectedSprRow[this.SprField]);
                    }
                }
            }
            else
            {
                // Order does not matter here because SetValue keeps the codes and they are dropped
                // right after.
                this.SetValue(null);
                _SprCodes = null;
            }
        }

        public override bool ValidateUserInput(bool showMessage)
        {
            // Only these two lookup kinds are checked: each comma-separated, trimmed entry may
            // have at most 10 characters, e.g. "12345678901" (11) fails.
            if (SprName == "UKTZED" || SprName == "HBKVED")
            {
                var vals = this.uteSpr.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sUktzed in vals)
                {
                    string s = sUktzed.Trim();
                    if (s.Length > 10)
                    {
                        if (showMessage)
                        {
                            // The message names the caption without colons and the offending
                            // entry; it is shown only when asked, but the result is false either
                            // way.
                            ZvitClientInterface.MsgBox.Show(string.Format("Некоректне значення поля \"{0}\": {1}", this.Caption.Replace(":", string.Empty), s), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Joins values with commas, wrapping any value that itself contains a comma in double
        /// quotes, e.g. "a" and "b,c" give a,"b,c".
        /// </summary>
        private void JoinSprValues(List<string> vals, StringBuilder sb)
        {
            int i = 0;
            foreach (var v in vals)
            {
                if (i > 0)
                {
                    sb.Append(",");
                }
                string t = v;
                if (v != null && v.Contains(","))
                {
                    t = string.Format("\"{0}\"", v);
                }
                sb.Append(t);
                i++;
            }

        }

        private void uteSpr_TextChanged(object sender, EventArgs e)
        {
            // The tooltip always shows the full text, even when the lock is held, so long lists
            // stay readable.
            toolTip1.SetToolTip(uteSpr, uteSpr.Text);

            if (lockResetText > 0) return;

            // A user edit makes the stored codes stale, so they are dropped and filtering falls
            // back to the text or to nothing.
            _SprCodes = null;
        }

        /// <summary>
        /// The caption is the label text; ValidateUserInput reuses it in its message.
        /// </summary>
        public override string Caption
        {
            get
            {
                return this.lblCpt.Text;
            }
            set
            {
                this.lblCpt.Text = value;
            }
        }

        public bool EditorReadonly
        {
            get
            {
                return uteSpr.ReadOnly;
            }
            set
            {
                uteSpr.ReadOnly = value;
                // The background is forced white on every change, so read-only and editable look
                // the same.
                uteSpr.Appearance.BackColor = Color.White;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label docked at the top and the editor with two right-hand buttons, "..."
        /// with key "0" and "X" with key "1", both handled by uteSpr_EditorButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton("0");
            EditorButton editorButton2 = new EditorButton("1");
            this.lblCpt = new UltraLabel();
            this.uteSpr = new UltraTextEditor();
            this.toolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uteSpr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Top";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Dock = DockStyle.Top;
            this.lblCpt.Location = new Point(0, 0);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new Size(252, 22);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // uteSpr
            // 
            this.uteSpr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editorButton1.Key = "0";
            editorButton1.Tag = "0";
            editorButton1.Text = "...";
            editorButton2.Key = "1";
            editorButton2.Tag = "1";
            editorButton2.Text = "X";
            this.uteSpr.ButtonsRight.Add(editorButton1);
            this.uteSpr.ButtonsRight.Add(editorButton2);
            this.uteSpr.Location = new Point(3, 25);
            this.uteSpr.Name = "uteSpr";
            this.uteSpr.Size = new Size(246, 21);
            this.uteSpr.TabIndex = 3;
            this.uteSpr.EditorButtonClick += new EditorButtonEventHandler(this.uteSpr_EditorButtonClick);
            this.uteSpr.TextChanged += new EventHandler(this.uteSpr_TextChanged);
            // 
            // UCSprEditorVert
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.uteSpr);
            this.Controls.Add(this.lblCpt);
            this.Name = "UCSprEditorVert";
            this.Size = new Size(252, 50);
            ((System.ComponentModel.ISupportInitialize)(this.uteSpr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
