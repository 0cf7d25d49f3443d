/*
 * A dialog that collects the options for building a table from a source document: a row-numbering
 * mode with an optional list of row ranges, a correction reason code, an auto-numbering flag and
 * two optional percentages. The constructor takes the document count and row count used later for
 * the range checks. All validation runs in the FormClosing handler, and only when the dialog
 * closes with OK; the handler calls GetRanges to parse the range text into _Ranges, sorts it and
 * checks it. Callers should read Ranges only after an OK close, because _AllRows and _Ranges are
 * set only in that handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using DevExpress.XtraEditors;

using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Nakl
{
    public class FormCreateAdd2OnNakl : FormZBase
    {
        /// <summary>
        /// When _DocCnt is 1, each typed range is compared with _DocRowsCnt to decide whether to
        /// show a warning. These warnings never block closing.
        /// </summary>
        private int _DocCnt;
        private int _DocRowsCnt;

        /// <summary>
        /// This stays false until an OK close sets it, so reading Ranges earlier returns _Ranges,
        /// which is null if nothing was parsed.
        /// </summary>
        private bool _AllRows;
        private string _RangeString;
        private List<Range> _Ranges;

        private System.ComponentModel.IContainer components = null;
        private UltraOptionSet uosOptRng;
        private UltraTextEditor uteNumRng;
        private UltraLabel ultraLabel1;
        private UltraTextEditor uTEdReasonCode;
        private UltraCheckEditor uceAutoSetGroupNum;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblWarn;
        private UltraCheckEditor cbDod2Percents;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraNumericEditor edDod2PrcPn;
        private UltraNumericEditor edDod2PrcDod2;
        private SimpleButton ubOk;
        private SimpleButton ubCancel;

        /// <summary>
        /// Set by the caller before the reason-code lookup. If it contains "1211", the lookup
        /// filters on GRP = 2; otherwise it filters on GRP = 1.
        /// </summary>
        public string CharCode = string.Empty;

        public FormCreateAdd2OnNakl(int docCnt, int docRowsCnt) : base()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Dialog)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ubCancel });
            }

            this.CenterToParent();

            _DocCnt = docCnt;
            _DocRowsCnt = docRowsCnt;

            // Option 1 means all rows. The handler is called directly so the range box starts
            // disabled to match that value.
            uosOptRng.Value = 1;
            uosOptRng_ValueChanged(null, null);

            this.FormClosing += new FormClosingEventHandler(FormCreateAdd2OnNakl_FormClosing);
        }

        private void FormCreateAdd2OnNakl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or any non-OK close skips every check below.
            if (DialogResult != DialogResult.OK) return;
            if (Dod2Percents)
            {
                // A zero in either percentage rejects the input. Setting e.Cancel keeps the dialog
                // open so the user can correct it.
                if (Dod2PrcPn == 0 || Dod2PrcDod2 == 0)
                {
                    MsgBox.Show("Вкажіть Розрахунок податкових зобов'язань", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            // The range text is parsed and checked only when row numbers are typed; in "all rows"
            // mode the text in the disabled box is ignored.
            if (Convert.ToInt32(uosOptRng.Value) == 1)
            {
                _AllRows = true;
                return;
            }
            _RangeString = uteNumRng.Text.Trim();
            try
            {
                // Any parse failure lands in the catch below. This covers a FormatException from
                // int.Parse and the bare Exception thrown for an empty part.
                GetRanges();
            }
            catch
            {
                MsgBox.Show("Неправильний формат номерів коригованих рядків (Приклад: 1,2,10-15)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // The overlap check below compares each range only with the next one, so it relies on
            // this sort leaving them in ascending order.
            _Ranges.Sort();
            // Limits the document-size warnings to one message per close, and only when there is a
            // single document.
            bool warnRowEmpty = _DocCnt == 1;
            for (int i = 0; i < _Ranges.Count; i++)
            {
                Range currRange = _Ranges[i];
                // Rejects reversed and non-positive ranges. For example, "5-3" fails because 5 >
                // 3, and "0" fails because it is not positive.
                if ((currRange.Start > currRange.End) || (currRange.Start <= 0) || (currRange.End <= 0))
                {
                    MsgBox.Show("Рядки з даними номерами не представлені в документі ПН", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                if (i < (_Ranges.Count - 1))
                {
                    // Ranges that only touch also count as overlapping. For "1-5,5-7", End 5 >=
                    // Start 5, so the input is rejected.
                    if (currRange.End >= _Ranges[i + 1].Start)
                    {
                        MsgBox.Show("Діапазони номерів рядків перетинаються", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                if (_DocCnt == 1)
                {
                    // With _DocRowsCnt = 10, "12" gives the missing-row warning and "8-12" gives
                    // the range warning. The dialog still closes in both cases.
                    if ((currRange.Start == currRange.End) && (currRange.Start > _DocRowsCnt))
                    {
                        if (warnRowEmpty)
                        {
                            MsgBox.Show("Даний рядок відсутній у Податковій накладній. Таблична частина не буде заповнена.",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        warnRowEmpty = false;
                    }
                    else if (currRange.End > _DocRowsCnt)
                    {
                        if (warnRowEmpty)
                        {
                            MsgBox.Show("Діапазон номерів рядків не відповідає даним у Податковій накладній." +
                                Environment.NewLine + "Додаток 2 до ПН буде заповнено даними, які містяться у Податковій накладній", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        warnRowEmpty = false;
                    }
                }
            }

            // Value 1 returned earlier, so at this point the value is 0 and _AllRows becomes
            // false.
            _AllRows = (Convert.ToInt32(uosOptRng.Value) == 1);
        }

        private bool AllRows
        {
            get { return _AllRows; }
        }

        public List<Range> Ranges
        {
            get
            {
                // A null result means all rows; a list means only the listed row ranges.
                if (_AllRows) return null;
                return _Ranges;
            }
        }

        public int CorrRsnCode
        {
            get
            {
                // The editor is read-only, so its text comes only from the lookup or from clearing
                // it.
                if (!string.IsNullOrEmpty(uTEdReasonCode.Text))
                {
                    return Convert.ToInt32(uTEdReasonCode.Text);
                }

                return 0;
            }
        }

        public bool AutoSetRsnGroupNum
        {
            get { return uceAutoSetGroupNum.Checked; }
        }

        public bool Dod2Percents
        {
            get { return cbDod2Percents.Checked; }
        }

        public decimal Dod2PrcPn
        {
            // The editor limits the input to 0–100 with two decimals.
            get { return Convert.ToDecimal(edDod2PrcPn.Value); }
        }

        public decimal Dod2PrcDod2
        {
            get { return Convert.ToDecimal(edDod2PrcDod2.Value); }
        }

        private void GetRanges()
        {
            // Removing spaces lets " 1 , 3 - 5" parse. Because empty entries are dropped, "1,,2"
            // works, and blank text gives an empty list that passes every check.
            _RangeString = _RangeString.Replace(" ", string.Empty);
            string[] allRanges = _RangeString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            List<Range> tempRanges = new List<Range>();
            foreach (string rngString in allRanges)
            {
                // Empty parts are dropped, so "-5" becomes the single row 5. For "1-2-3", only the
                // first two numbers are used.
                string[] sngRanges = rngString.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (sngRanges.Length == 0) throw new Exception();

                if (sngRanges.Length == 1)
                {
                    tempRanges.Add(new Range(int.Parse(sngRanges[0]), int.Parse(sngRanges[0])));
                    continue;
                }

                tempRanges.Add(new Range(int.Parse(sngRanges[0]), int.Parse(sngRanges[1])));
            }

            // _Ranges is assigned only after every part parses, so a failed parse leaves the
            // earlier value in place.
            _Ranges = tempRanges;
        }

        private void uosOptRng_ValueChanged(object sender, EventArgs e)
        {
            // Row numbers can be typed only in option 0.
            uteNumRng.Enabled = (Convert.ToInt32(uosOptRng.Value) == 0);
        }

        private void uTEdReasonCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                List<Dictionary<string, object>> conditions = new List<Dictionary<string, object>>();
                conditions.Add(new Dictionary<string, object> {
                { "colName", "GRP"},
                { "operType", OperType.Equal },
                { "val", CharCode.Contains("1211") ? 2 : 1}
                });

                // The lookup covers today through tomorrow. The code is copied only when the
                // returned record has more than one entry.
                var record = FormZvitSpr.GetRecord("HBCODREASONED", null, null, DateTime.Today, DateTime.Today.AddDays(1), conditions);
                if (record.Count > 1)
                {
                    uTEdReasonCode.Text = record["NUM"].ToString();
                }
            }
            else if (e.Button.Key == "clear")
            {
                uTEdReasonCode.Clear();
            }
            // The warning label is recomputed after either button. Codes 101, 102 and 104 show it,
            // and any other code, or an empty code, hides it.
            int code;
            code = string.IsNullOrEmpty(uTEdReasonCode.Text) ? 0 : Convert.ToInt32(uTEdReasonCode.Text);
            if (code == 101 || code == 102 || code == 104)
            {
                lblWarn.Visible = true;
            }
            else
            {
                lblWarn.Visible = false;
            }
        }

        private void cbDod2Percents_CheckedChanged(object sender, EventArgs e)
        {
            // Both percentage editors follow the checkbox and start disabled.
            edDod2PrcPn.Enabled = cbDod2Percents.Checked;
            edDod2PrcDod2.Enabled = cbDod2Percents.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The option items store 0 and 1 as short values, which is why the code reads them through
        /// Convert.ToInt32. OK is the form's accept button, so Enter closes the dialog with OK and
        /// triggers the validation.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            EditorButton editorButton1 = new EditorButton("show");
            EditorButton editorButton2 = new EditorButton("clear");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.uosOptRng = new UltraOptionSet();
            this.uteNumRng = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.uTEdReasonCode = new UltraTextEditor();
            this.uceAutoSetGroupNum = new UltraCheckEditor();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.lblWarn = new UltraLabel();
            this.cbDod2Percents = new UltraCheckEditor();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.edDod2PrcPn = new UltraNumericEditor();
            this.edDod2PrcDod2 = new UltraNumericEditor();
            this.ubOk = new SimpleButton();
            this.ubCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uosOptRng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNumRng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdReasonCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoSetGroupNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDod2Percents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDod2PrcPn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDod2PrcDod2)).BeginInit();
            this.SuspendLayout();
            // 
            // uosOptRng
            // 
            this.uosOptRng.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Номер рядка, який коригується";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Нумерація по порядку відповідно заповненим рядкам в ПН";
            this.uosOptRng.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosOptRng.ItemSpacingVertical = 10;
            this.uosOptRng.Location = new System.Drawing.Point(6, 19);
            this.uosOptRng.Name = "uosOptRng";
            this.uosOptRng.Size = new System.Drawing.Size(478, 48);
            this.uosOptRng.TabIndex = 0;
            this.uosOptRng.ValueChanged += new System.EventHandler(this.uosOptRng_ValueChanged);
            // 
            // uteNumRng
            // 
            this.uteNumRng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uteNumRng.Location = new System.Drawing.Point(327, 20);
            this.uteNumRng.Name = "uteNumRng";
            this.uteNumRng.Size = new System.Drawing.Size(157, 21);
            this.uteNumRng.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 96);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(143, 14);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "Код причини коригування:";
            // 
            // uTEdReasonCode
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton1.Width = 22;
            editorButton2.Key = "clear";
            editorButton2.Text = "X";
            editorButton2.Width = 22;
            this.uTEdReasonCode.ButtonsRight.Add(editorButton1);
            this.uTEdReasonCode.ButtonsRight.Add(editorButton2);
            this.uTEdReasonCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdReasonCode.Location = new System.Drawing.Point(336, 96);
            this.uTEdReasonCode.Name = "uTEdReasonCode";
            this.uTEdReasonCode.ReadOnly = true;
            this.uTEdReasonCode.Size = new System.Drawing.Size(162, 24);
            this.uTEdReasonCode.TabIndex = 14;
            this.uTEdReasonCode.EditorButtonClick += new EditorButtonEventHandler(this.uTEdReasonCode_EditorButtonClick);
            // 
            // uceAutoSetGroupNum
            // 
            this.uceAutoSetGroupNum.AutoSize = true;
            this.uceAutoSetGroupNum.Location = new System.Drawing.Point(16, 128);
            this.uceAutoSetGroupNum.Name = "uceAutoSetGroupNum";
            this.uceAutoSetGroupNum.Size = new System.Drawing.Size(279, 17);
            this.uceAutoSetGroupNum.TabIndex = 16;
            this.uceAutoSetGroupNum.Text = "Автоматично заповнити №з/п групи коригування";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uteNumRng);
            this.ultraGroupBox1.Controls.Add(this.uosOptRng);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(490, 74);
            this.ultraGroupBox1.TabIndex = 17;
            this.ultraGroupBox1.Text = "Нумерація табличної частини у Додатку 2";
            // 
            // lblWarn
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.lblWarn.Appearance = appearance1;
            this.lblWarn.Location = new System.Drawing.Point(16, 264);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(470, 30);
            this.lblWarn.TabIndex = 18;
            this.lblWarn.Text = "Увага! У разі вибору даного коду коригування необхідно самостійно додати рядок/рядки з новими значеннями";
            this.lblWarn.Visible = false;
            // 
            // cbDod2Percents
            // 
            this.cbDod2Percents.AutoSize = true;
            this.cbDod2Percents.Location = new System.Drawing.Point(16, 168);
            this.cbDod2Percents.Name = "cbDod2Percents";
            this.cbDod2Percents.Size = new System.Drawing.Size(160, 17);
            this.cbDod2Percents.TabIndex = 19;
            this.cbDod2Percents.Text = "Додаток 2 до зведеної ПН";
            this.cbDod2Percents.CheckedChanged += new System.EventHandler(this.cbDod2Percents_CheckedChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(24, 200);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(284, 14);
            this.ultraLabel2.TabIndex = 20;
            this.ultraLabel2.Text = "%, Розрахунок податкових зобов'язань зведеної ПН:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(24, 232);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(281, 14);
            this.ultraLabel3.TabIndex = 21;
            this.ultraLabel3.Text = "%, Розрахунок податкових зобов'язань в Додатку 2:";
            // 
            // edDod2PrcPn
            // 
            this.edDod2PrcPn.Enabled = false;
            this.edDod2PrcPn.FormatString = "#0.00";
            this.edDod2PrcPn.Location = new System.Drawing.Point(400, 200);
            this.edDod2PrcPn.MaskInput = "{double:3.2}";
            this.edDod2PrcPn.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edDod2PrcPn.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edDod2PrcPn.Name = "edDod2PrcPn";
            this.edDod2PrcPn.NumericType = NumericType.Double;
            this.edDod2PrcPn.PromptChar = ' ';
            this.edDod2PrcPn.Size = new System.Drawing.Size(100, 21);
            this.edDod2PrcPn.TabIndex = 22;
            // 
            // edDod2PrcDod2
            // 
            this.edDod2PrcDod2.Enabled = false;
            this.edDod2PrcDod2.FormatString = "#0.00";
            this.edDod2PrcDod2.Location = new System.Drawing.Point(400, 232);
            this.edDod2PrcDod2.MaskInput = "{double:3.2}";
            this.edDod2PrcDod2.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edDod2PrcDod2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edDod2PrcDod2.Name = "edDod2PrcDod2";
            this.edDod2PrcDod2.NumericType = NumericType.Double;
            this.edDod2PrcDod2.PromptChar = ' ';
            this.edDod2PrcDod2.Size = new System.Drawing.Size(100, 21);
            this.edDod2PrcDod2.TabIndex = 23;
            // 
            // ubOk
            // 
            this.ubOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.AutoWidthInLayoutControl = true;
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.Location = new System.Drawing.Point(322, 304);
            this.ubOk.Name = "ubOk";
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.Size = new System.Drawing.Size(75, 23);
            this.ubOk.TabIndex = 2;
            this.ubOk.Text = "ОК";
            // 
            // ubCancel
            // 
            this.ubCancel.AllowFocus = false;
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(427, 304);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 3;
            this.ubCancel.Text = "Скасувати";
            // 
            // FormCreateAdd2OnNakl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 338);
            this.Controls.Add(this.ubOk);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.edDod2PrcDod2);
            this.Controls.Add(this.edDod2PrcPn);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cbDod2Percents);
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.uceAutoSetGroupNum);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uTEdReasonCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.AcceptButton = this.ubOk;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateAdd2OnNakl";
            this.Text = "Створити Додаток 2 на основі ПН";
            ((System.ComponentModel.ISupportInitialize)(this.uosOptRng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNumRng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdReasonCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoSetGroupNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDod2Percents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDod2PrcPn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDod2PrcDod2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
