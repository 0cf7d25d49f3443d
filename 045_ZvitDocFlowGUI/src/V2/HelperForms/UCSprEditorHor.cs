/*
 * Lets the user pick partner records from a lookup or type comma-separated values, then turns the
 * text into one IN_LIST filter condition. Every instance shares two static stores: the codes
 * chosen in the lookup and a map from field name to joined values built from those partners. After
 * a pick, each editor whose StorageChanged gets a partner field name shows the joined values for
 * its own SprField. A counter suppresses the TextChanged handler during programmatic writes, so
 * they keep the shared stores, while typing by the user clears them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using ZvitInterface.RstCommon;
using ZvitClientInterface;
using EvreTix;
using ZvitInterface;


namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCSprEditorHor : UCSettingsBase
    {
        //статична змінна org, область видимості для якої - всі UCSprEditor, що є у 
        // одному вікні, для обмеження вибору кодів однієї і тієї ж довідника, але
        //розміщених на різних конструкторах звітів
        static private List<long> _SprCodes;
        /// <summary>
        /// Keys under which the editor text and the chosen codes are saved in the settings
        /// dictionary.
        /// </summary>
        private const string SETK_TXT = "TXT";
        private const string SETK_CODES = "CODES";
        //статичний словник вибраних в UCSpr<xxx>Select.TableSelect значень довідника для 
        //обмеження вибору в UCSpr<xxx>Select.TableSelect значень по іншим колонкам тих
        //самих довідників
        static private Dictionary<string, string> _SelectedSprRows;
        /// <summary>
        /// Nesting count of programmatic text changes; while above zero, uteSpr_TextChanged leaves
        /// the shared stores alone.
        /// </summary>
        private int lockResetText;
        public Dictionary<string, object> SelectedSprRow { get; set; }
        public string SprName { get; set; }
        public string SprField { get; set; } // for calss Pname - "PNAME", "PEDRPOU", "PINDTAXNUM", for DEPT - "PDEPT"

        /// <summary>
        /// IPN values that are left out of the joined IPN list unless this editor's SprField is
        /// PINDTAXNUM.
        /// </summary>
        private List<string> fipns = new List<string>
            {"100000000000", "200000000000", "300000000000", "400000000000", "500000000000", "600000000000" };

        public UCSprEditorHor()
        {
            InitializeComponent();
            lblCpt.SendToBack();
            uteSpr.ValueChanged += valueChanged;
            uteSpr.KeyDown += new KeyEventHandler(udte_KeyDown);
            // Building any instance resets both shared stores, so a newly created editor drops the
            // selection held by the others.
            UCSprEditorHor._SprCodes = null;
            UCSprEditorHor._SelectedSprRows = null;
        }

        void valueChanged(object sender, EventArgs e)
        {
        }

        #region Save /  Restore conditions

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // Codes are saved as one string through the base helper, or as null when nothing was
            // picked.
            base.AddParam(cfg, SETK_TXT, uteSpr.Text);
            base.AddParam(cfg,SETK_CODES, 
                _SprCodes==null? null : base.GetStringFromList(_SprCodes));
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            string val = base.GetParam(cfg, SETK_TXT);
            // This assignment runs outside the lock, so TextChanged clears both shared stores; the
            // codes are restored only after it so that they survive.
            uteSpr.Text = val;
            val = base.GetParam(cfg, SETK_CODES);
            if (val != null)
            {
                // An empty parsed list is stored as null, which the lookup button treats the same
                // as no selection.
                UCSprEditorHor._SprCodes = base.GetListFromString(val);
                if (UCSprEditorHor._SprCodes != null && UCSprEditorHor._SprCodes.Count == 0)
                {
                    UCSprEditorHor._SprCodes = null;
                }
            }
        }

        #endregion

        protected override List<Condition> PrepareOwnConditions()
        {
            List<Condition> ret = new List<Condition>();
            // Blank or all-space text yields an empty list and so no condition.
            if (uteSpr.Text.Trim().Length > 0)
            {

                string val = uteSpr.Text.Trim();
                val.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                ConditionType type = ConditionType.IN_LIST;
                // The trimmed text goes in whole as the value, e.g. "123, 456" stays one string.
                // GrpId is 1 for the three partner fields and -1 for any other ConditionName, such
                // as PDEPT.
                ret.Add(new Condition
                {
                    DataType = typeof(string),
                    Type = type,
                    Value = val,
                    GrpId = (ConditionName == "PNAME" || ConditionName == "PEDRPOU" || ConditionName == "PINDTAXNUM") ? 1 : -1,
                });
            }
            return ret;
        }
        
        protected override void StorageChanged(string conditionName)
        {
            // Only the four partner field names react; any other storage change leaves the text
            // untouched.
            if (conditionName == "PNAME" || conditionName == "PEDRPOU" || conditionName == "PINDTAXNUM" || conditionName == "PDEPT")
            {
                //взята із файла конфігурації конструктора або є результат попередньої роботи цього класу, а не UCSprXXXSelect.TableSelect
                if (_SelectedSprRows != null)
                {
                    // A map without an entry for this SprField leaves the current text as it is,
                    // while a null map clears it.
                    if(_SelectedSprRows.ContainsKey(SprField))
                    {
                        SetValue(_SelectedSprRows[SprField]);
                    }
                }
                else
                {
                    SetValue(null);
                }
            }
        }

        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the base Execute, which applies the conditions without waiting for
            // another action.
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                Execute();
            }
        }
        
        public void SetValue(object obj)
        {
            // The lock makes the TextChanged raised by this write leave _SelectedSprRows and
            // _SprCodes intact.
            lockResetText++;
            if (obj != null)
            {
                uteSpr.Text = Convert.ToString(obj);
            }
            else
            {
                uteSpr.Clear();
            }
            lockResetText--;
        }

        private void uceSprSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                uteSpr.Value = null;
            }
        }

        public override void Clear()
        {
            // Clears the per-instance row and the shared codes; SetValue keeps _SelectedSprRows,
            // because its write runs under the lock.
            SelectedSprRow = null;
            _SprCodes = null;
            SetValue(null);
        }

        private void uteSpr_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Key "0" is the "..." button that opens the lookup; any other key, here the "X"
            // button, runs the reset branch below.
            if (e.Button.Key == "0")
            {
                try
                {
                    // Held until finally so that the SetValue(null) below does not wipe the map
                    // just built.
                    lockResetText++;
                    // With no prior selection, a one-element list holding -1 is passed; codes of
                    // zero or below are dropped from the result.
                    if (UCSprEditorHor._SprCodes == null || UCSprEditorHor._SprCodes.Count == 0)
                    {
                        UCSprEditorHor._SprCodes = new List<long> { -1 };
                    }

                    List<Dictionary<string, object>> spr = FormZvitSpr.GetRecords("HBPARTNER", UCSprEditorHor._SprCodes);
                    // A null or empty result leaves the previous codes and map unchanged.
                    if (spr != null)
                    {
                        if (spr.Count > 0)
                        {
                            // The shared list is cleared in place and refilled with the returned
                            // codes that are above zero, e.g. records 5, -1 and 7 leave [5, 7].
                            _SprCodes.Clear();
                            foreach (Dictionary<string, object> rec in spr)
                            {
                                long code = Convert.ToInt64(rec["CODE"]);
                                if (code > 0)
                                {
                                    _SprCodes.Add(code);
                                }
                            }

                            var partnersInfoCollection = ObjHelper.GetPartner.GetPartnersInfoByCode(_SprCodes);
                            // A fresh map replaces the old one; each entry below is keyed by a
                            // SprField value that StorageChanged looks up.
                            _SelectedSprRows = new Dictionary<string, string>();
                            List<string> sn = new List<string>();
                            List<string> se = new List<string>();
                            List<string> si = new List<string>();
                            List<string> sd = new List<string>();

                            foreach (var partnerValue in partnersInfoCollection)
                            {
                                if (!string.IsNullOrEmpty(partnerValue.EDRPOU))
                                {
                                    se.Add(partnerValue.EDRPOU);
                                }
                                if (!string.IsNullOrEmpty(partnerValue.IPN))
                                {
                                    // An IPN found in fipns is kept only for a PINDTAXNUM editor,
                                    // so the other editors never receive it in their lists.
                                    if (SprField == "PINDTAXNUM" || !fipns.Contains(partnerValue.IPN)) 
                                        si.Add(partnerValue.IPN);
                                }
                                // The PNAME list is filled from ErrorMessage, skipping null or
                                // empty values as with the other fields.
                                if (!string.IsNullOrEmpty(partnerValue.ErrorMessage))
                                {
                                    sn.Add(partnerValue.ErrorMessage);
                                }
                                if (!string.IsNullOrEmpty(partnerValue.Dept))
                                {
                                    sd.Add(partnerValue.Dept);
                                }
                            }

                            StringBuilder sb = new StringBuilder();
                            JoinSprValues(sn, sb);
                            _SelectedSprRows.Add("PNAME", sb.ToString());
                            // Setting Length to 0 empties the builder so each field's join starts
                            // fresh.
                            sb.Length = 0;
                            JoinSprValues(se, sb);
                            _SelectedSprRows.Add("PEDRPOU", sb.ToString());
                            sb.Length = 0;
                            JoinSprValues(si, sb);
                            _SelectedSprRows.Add("PINDTAXNUM", sb.ToString());
                            sb.Length = 0;
                            JoinSprValues(sd, sb);
                            _SelectedSprRows.Add("PDEPT", sb.ToString());

                            // The editor is emptied under the lock, so the map stays in place for
                            // the following ViewUpdated.
                            SetValue(null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On any failure both stores are reset and the message is shown as a warning;
                    // ViewUpdated still runs afterwards.
                    UCSprEditorHor._SprCodes = null;
                    UCSprEditorHor._SelectedSprRows = null;
                    MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    lockResetText--;
                }
                ViewUpdated();
            }
            else
            {
                SetValue(null);
                // The reset button empties the text and both shared stores, then reports the
                // change through ViewUpdated.
                UCSprEditorHor._SprCodes = null;
                UCSprEditorHor._SelectedSprRows = null;
                ViewUpdated();
            }
        }

        public  override bool ValidateUserInput(bool showMessage)
        {
            if (SprField == "PEDRPOU")
            {
                // Each comma-separated entry must be digits with an optional two-letter Cyrillic
                // prefix, e.g. "12345678" and "АБ123456" pass, "12-34" fails. Empty entries such
                // as the one in "1,,2" are skipped.
                string patern = @"^([а-яА-Я]{2})?\d+$";
                foreach (string rVal in uteSpr.Text.Split(new char[] { ',' }))
                {
                    if (rVal.Length > 0)
                    {
                        if (!Regex.IsMatch(rVal.Trim(), patern))
                        {
                            if (showMessage)
                            {
                                MsgBox.Show("Введені неправильні символи. Допустимий формат :" + "\n" +
                                              "-  XXXXXXXX - восьми-розрядний номер;" + "\n" +
                                              "-  XXXXXXXXX - дев'яти-розрядний номер;" + "\n" +
                                              "-  XXXXXXXXXX - десяти-розрядний номер;" + "\n" +
                                              "-  NNXXXXXX - серія(укр. літери) та номер паспорта.", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                uteSpr.Focus();
                            }
                            // The first bad entry ends the check; with showMessage false the
                            // caller gets false without any message.
                            return false;
                        }
                    }
                }
            }
            else if (SprField == "PINDTAXNUM")
            {
                foreach (string rVal in uteSpr.Text.Split(new char[] { ',' }))
                {
                    if (rVal.Length > 0)
                    {
                        // Accepts 9, 10, 11 or 12 digits, a single "0", or two letters followed by
                        // six digits, e.g. "AB123456" passes and "12345" fails.
                        string patern = @"^([0-9]{9}|[0-9]{10}|[0-9]{12}|[0-9]{11}|0|[a-zA-Zа-яА-Я]{2}[0-9]{6})$";
                        if (!Regex.IsMatch(rVal.Trim(), patern))
                        {
                            if (showMessage)
                            {
                                MsgBox.Show("Необхідно внести 0, серію та номер паспорта або 9 цифр по договору сумісної діяльності або 10 цифр ІПН контрагента, у випадку фіз. особи, або 11 чи 12 цифр у випадку юридичної."
                                    , MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                uteSpr.Focus();
                            }
                            return false;
                        }
                    }
                }
            }
            else if (SprField == "PDEPT")
            {
                foreach (string rVal in uteSpr.Text.Split(new char[] { ',' }))
                {
                    // Only length is checked here: each trimmed entry may have at most four
                    // characters, e.g. "12345" fails and "" passes.
                    if (rVal.Trim().Length > 4)
                    {
                        if (showMessage)
                        {
                            MsgBox.Show("Максимальна довжина коду філії - 4 символи."
                                , MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            uteSpr.Focus();
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Joins with commas and wraps any value that holds a comma in double quotes, e.g. ["A",
        /// "B,C"] gives A,"B,C"; an empty list appends nothing.
        /// </summary>
        void JoinSprValues(List<string> vals, StringBuilder sb)
        {
            int i = 0;
            foreach (string v in vals)
            {
                if (i > 0) sb.Append(",");
                string val = v;
                if (v != null && v.Contains(","))
                {
                    val = string.Format("\"{0}\"", v);
                }
                sb.Append(val);
                i++;
            }
        }

        private void uteSpr_TextChanged(object sender, EventArgs e)
        {
            // The tooltip is refreshed before the lock check, so it follows programmatic writes as
            // well.
            toolTip1.SetToolTip(uteSpr, uteSpr.Text);
            if (lockResetText > 0)
            {
                return;
            }
            // An edit by the user makes the shared selection stale, so both stores are dropped.
            _SelectedSprRows = null;
            _SprCodes = null;
        }

        /// <summary>
        /// The caption is held in the label, so reading it returns the label's current text.
        /// </summary>
        public override string Caption
        {
            get
            {
                return lblCpt.Text;
            }
            set
            {
                lblCpt.Text = value;
            }
        }
    }
}
