/*
 * A dialog that collects extra attributes for building a document on a new blank version:
 * exemption code, an official's tax number and name, a 0% adjustment amount, a seller-registration
 * flag, agricultural and DKPP codes, a consolidated-PN tag and an imported flag. The caller
 * presets values through the properties, and OnLoad copies some of them into the editors. The
 * "..." buttons fill editors from directory lookups through FormZvitSpr. Only a close with
 * DialogResult.OK makes FormClosing trim, parse and check the editors and write them back to the
 * fields the properties return; a failed check keeps the dialog open.
 */
using System;
using System.Drawing;

namespace EvreTix.Nakl
{
    public class FormUpgradeNakl : ZvitClientInterface.FormZBase
    {
        private bool _PNMode;
        private string _ExemptionCode;
        private string _IPN;
        private bool _MergedNakl;
        private string _InvoiceTag;
        private bool _RegBySeller;
        private string _RespPersName;
        private string _Agriculturial;
        private string _DKPP;
        /// <summary>
        /// Null means no 0% amount; OnLoad leaves the editor empty for null, and FormClosing stores
        /// null for an empty editor.
        /// </summary>
        private double? _ZeroPercentAmount;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblIPN;
        private Infragistics.Win.Misc.UltraLabel lblZeroPercent;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRegBySeller;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteExemptionCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteIPN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteZeroPercent;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRespPersName;
        private Infragistics.Win.Misc.UltraLabel lblPIB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDKPP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteAgriculturial;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceImported;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteInvoiceTag;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;

        #region Form Events
        private void FormUpgradeNakl_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // These fields are written before the agricultural-code checks run, so a cancelled
                // close still leaves them updated. Only Imported waits until every check passes.
                _ExemptionCode = uteExemptionCode.Text.Trim();
                _IPN = uteIPN.Text.Trim();
                _RespPersName = uteRespPersName.Text.Trim();
                _RegBySeller = uceRegBySeller.Checked;

                double d;
                // A comma becomes a dot before the invariant Float parse, so "-1,5" and "-1.5"
                // both give -1.5.
                bool parsed = double.TryParse(uteZeroPercent.Text.Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
                // An empty field gives null. Unparsable input is skipped, so _ZeroPercentAmount keeps
                // whatever the caller set before the dialog opened.
                if (uteZeroPercent.Text.Trim().Length == 0)
                {
                    _ZeroPercentAmount = null;
                }
                else if (parsed)
                {
                    _ZeroPercentAmount = d;
                }

                _DKPP = uteDKPP.Text.Trim();
                _InvoiceTag = uteInvoiceTag.Text.Trim();
                _Agriculturial = uteAgriculturial.Text.Trim();

                long i;
                // An empty code is allowed. Anything else must parse as a whole number, or the
                // close is cancelled and the dialog stays open with the user's input.
                if (!String.IsNullOrEmpty(_Agriculturial) && !long.TryParse(_Agriculturial.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out i))
                {
                    ZvitClientInterface.MsgBox.Show(this, "Поле «Код виду діяльності сільськогосподарського товаровиробника»" + Environment.NewLine + "може мати лише числове значення.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // _Agriculturial comes from Trim and cannot be null here, so an empty code passes
                // with length 0. The editor allows 12 characters, so a 10-digit code reaches this
                // check and is rejected.
                if (_Agriculturial.Length > 9)
                {
                    ZvitClientInterface.MsgBox.Show(this, "Поле «Код виду діяльності сільськогосподарського товаровиробника»" + Environment.NewLine + "не може мати значення, довше за 9 символів.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                Imported = uceImported.Checked;
            }
        }

        /// <summary>
        /// ExemptionCode, IPN, InvoiceTag and RegBySeller are read by OnLoad to prefill the
        /// editors. After an OK close they hold the edited values; after Cancel they keep whatever
        /// the caller set.
        /// </summary>
        public string ExemptionCode
        {
            get { return _ExemptionCode; }
            set { _ExemptionCode = value; }
        }

        public string IPN
        {
            get { return _IPN; }
            set { _IPN = value; }
        }

        public bool MergedNakl
        {
            get { return _MergedNakl; }
            set { _MergedNakl = value; }
        }

        public string InvoiceTag
        {
            get { return _InvoiceTag; }
            set { _InvoiceTag = value; }
        }

        public bool RegBySeller
        {
            get { return _RegBySeller; }
            set { _RegBySeller = value; }
        }

        public string RespPersName
        {
            get { return _RespPersName; }
            set { _RespPersName = value; }
        }

        /// <summary>
        /// Agriculturial and DKPP have no setter. They are written only by FormClosing on OK and
        /// stay null until then.
        /// </summary>
        public string Agriculturial
        {
            get { return _Agriculturial; }
        }

        public string DKPP
        {
            get { return _DKPP; }
        }

        public bool Imported { get; set; }

        #endregion

        /// <summary>
        /// When only08forms is set, panel 4 (exemption code, IPN and name) is hidden, and both
        /// ultraPanel1 and the form shrink by its 202 px height. When forPN is set, the 0% panel
        /// (81 px) and the seller-registration box are hidden. With both flags the form loses 283
        /// px of height.
        /// </summary>
        public FormUpgradeNakl(bool forPN, bool only08forms)
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.imStandAlone)
            { Common.UI.CustomControls.SetButtonsStyle(this.ubCancel); }
            if (only08forms)
            {
                ultraPanel4.Visible = false;
                ultraPanel1.Size -= new Size(0, ultraPanel4.Height);
                this.Size = this.Size - new Size(0, ultraPanel4.Height);
            }

            this.CenterToParent();

            _PNMode = forPN;
            if (forPN)
            {
                lblZeroPercent.Visible = uceRegBySeller.Visible = uteZeroPercent.Visible = false;
                ultraPanel2.Visible = false;
                this.Size = this.Size - new Size(0, ultraPanel2.Height);

                lblIPN.Text = "ІПН посадової особи, що зазначена в ПН:";
                lblPIB.Text = "ПІБ посадової особи, що зазначена в ПН:";
            }
            else
            {
                lblIPN.Text = "ІПН посадової особи, що зазначена в РК:";
                lblPIB.Text = "ПІБ посадової особи, що зазначена в РК:";
            }

            // The handler is attached after all layout changes, so it runs only for real closes of
            // the finished dialog.
            FormClosing += FormUpgradeNakl_FormClosing;
        }

        /// <summary>
        /// Если НДС был определен - заполняет поле для ввода количеств по НДС 0%
        /// </summary>
        public double? ZeroPercentAmount
        {
            set { _ZeroPercentAmount = value;  }
            get { return _ZeroPercentAmount; }
        }
        /// <summary>
        /// Filters typed keys in the 0% editor. A minus is accepted only at the caret's first
        /// position and only if the text has none yet. Only one separator is allowed, either '.' or
        /// ','. Digits and control keys such as Backspace always pass. For example, with "-1,5" in
        /// the editor, a second ',' or a '-' is swallowed. FormClosing still uses TryParse, so text
        /// that is not a number is not stored.
        /// </summary>
        private void uteZeroPercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var oEditor = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            string val = oEditor.Text ?? string.Empty;
            bool isMinusExist = val.IndexOf('-') >= 0;
            bool isSepExist = val.IndexOf('.') >= 0 || val.IndexOf(',') >= 0;
            if ((!isMinusExist && oEditor.SelectionStart == 0 && e.KeyChar == '-')
                || (!isSepExist && (e.KeyChar == ',' || e.KeyChar == '.'))
                || (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {   return;     }

            e.Handled = true;
        }

        /// <summary>
        /// Pushes the values preset through the properties into the editors. Agricultural code
        /// and DKPP are not prefilled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.uceRegBySeller.Checked = _RegBySeller;
            if (_ZeroPercentAmount != null)
            {
                // ToString uses the current culture and may write "12,5". FormClosing turns the
                // comma back into a dot before its invariant parse, so the value survives the
                // round trip.
                this.uteZeroPercent.Text = _ZeroPercentAmount.ToString();
            }
            this.uteIPN.Text = _IPN;
            this.uteExemptionCode.Text = _ExemptionCode;
            this.uteInvoiceTag.Text = _InvoiceTag;
        }
        #region "DirManager"
        // ПОИСК ИПН
        private void uteIPN_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            SelectPerson();
        }

        // ПОИСК КОДА ЛЬГОТЫ
        private void uteExemptionCode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var record = FormZvitSpr.GetRecord("HBLgot");
            if (record != null && record.ContainsKey("NUM"))
            {
                uteExemptionCode.Text = record["NUM"].ToString();
            }
        }
        // ПОИСК ПИБ
        private void uteRespPersName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            SelectPerson();
        }
        /// <summary>
        /// Both the IPN and the name buttons open the same person picker. A null record changes
        /// nothing. The name is filled only if the record has NAME, and the IPN only if it has NUM,
        /// so one editor can be filled without the other.
        /// </summary>
        private void SelectPerson()
        {
            var record = FormZvitSpr.GetRecord("PHYSPERSONS");
            if (record != null && record.ContainsKey("NAME"))
            {
                uteRespPersName.Text = RTFDoc.PDRstUtils.GetPersonName(record);
            }
            if (record != null && record.ContainsKey("NUM"))
            {
                uteIPN.Text = record["NUM"].ToString();
            }
        }

        private void uteAgriculturial_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Any day of the month maps to day 1 of that month, which is passed as both ends of
            // the date range for the lookup.
            DateTime nowDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var row = FormZvitSpr.GetRecordRow(2060, uteAgriculturial.Text.Trim(), nowDate, nowDate);
            // A null row leaves the editor as it was. A DBNull NUM clears the editor.
            if (row == null) { return; }
            uteAgriculturial.Text = row["NUM"] == DBNull.Value ? string.Empty : row["NUM"].ToString().Trim();
        }

        private void uteDKPP_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DateTime nowDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Works like the agricultural lookup: the current text seeds the search, the date is
            // the first of this month, a null row changes nothing, and a DBNull NUM clears the
            // editor.
            var row = FormZvitSpr.GetRecordRow(2061, uteDKPP.Text.Trim(), nowDate, nowDate);
            if (row == null) { return; }
            uteDKPP.Text = row["NUM"] == DBNull.Value ? string.Empty : row["NUM"].ToString().Trim();
        }

        private void uteInvoiceTag_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The record is used only if it is non-null and has a NUM key; otherwise the editor
            // keeps its text.
            var record = FormZvitSpr.GetRecord(2093);
            if (record != null && record.ContainsKey("NUM"))
            {
                // The tag goes into the editor; FormClosing copies it to the field on OK.
                uteInvoiceTag.Text = record["NUM"].ToString();
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ubOK has DialogResult.OK, which FormClosing checks before saving anything, and it is the
        /// AcceptButton, so Enter goes through the same checks. ubCancel is the CancelButton, so
        /// Esc closes without saving. ultraPanel1 and ultraPanel2 dock to the top and ultraPanel3
        /// fills the rest, so hiding or shrinking the upper panels moves the buttons up with them.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblIPN = new Infragistics.Win.Misc.UltraLabel();
            this.lblZeroPercent = new Infragistics.Win.Misc.UltraLabel();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uceRegBySeller = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteExemptionCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteZeroPercent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRespPersName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPIB = new Infragistics.Win.Misc.UltraLabel();
            this.uteDKPP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uteAgriculturial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uceImported = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.uteInvoiceTag = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uceRegBySeller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExemptionCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZeroPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRespPersName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDKPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAgriculturial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceImported)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteInvoiceTag)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(34, 16);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Код пільги:";
            // 
            // lblIPN
            // 
            this.lblIPN.AutoSize = true;
            this.lblIPN.Location = new System.Drawing.Point(22, 74);
            this.lblIPN.Name = "lblIPN";
            this.lblIPN.Size = new System.Drawing.Size(308, 14);
            this.lblIPN.TabIndex = 3;
            this.lblIPN.Text = "Реєстраційний номер облікової картки платника податку:";
            // 
            // lblZeroPercent
            // 
            this.lblZeroPercent.Location = new System.Drawing.Point(22, 6);
            this.lblZeroPercent.Name = "lblZeroPercent";
            this.lblZeroPercent.Size = new System.Drawing.Size(648, 30);
            this.lblZeroPercent.TabIndex = 4;
            this.lblZeroPercent.Text = "Усього підлягають коригуванню обсяги постачання без урахування податку на додану" +
    " вартість, що оподатковується за ставкою 0%(+)(-):";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Location = new System.Drawing.Point(566, 122);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 5;
            this.ubOK.Text = "ОК";
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(666, 122);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 6;
            this.ubCancel.Text = "Скасувати";
            // 
            // uceRegBySeller
            // 
            this.uceRegBySeller.Location = new System.Drawing.Point(22, 70);
            this.uceRegBySeller.Name = "uceRegBySeller";
            this.uceRegBySeller.Size = new System.Drawing.Size(457, 20);
            this.uceRegBySeller.TabIndex = 7;
            this.uceRegBySeller.Text = "Підлягає реєстрації в ЄРПН постачальником (продавцем)";
            // 
            // uteExemptionCode
            // 
            editorButton1.Text = "...";
            this.uteExemptionCode.ButtonsRight.Add(editorButton1);
            this.uteExemptionCode.Location = new System.Drawing.Point(22, 36);
            this.uteExemptionCode.MaxLength = 10;
            this.uteExemptionCode.Name = "uteExemptionCode";
            this.uteExemptionCode.Size = new System.Drawing.Size(531, 21);
            this.uteExemptionCode.TabIndex = 10;
            this.uteExemptionCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteExemptionCode_EditorButtonClick);
            // 
            // uteIPN
            // 
            editorButton2.Text = "...";
            this.uteIPN.ButtonsRight.Add(editorButton2);
            this.uteIPN.Location = new System.Drawing.Point(22, 94);
            this.uteIPN.MaxLength = 12;
            this.uteIPN.Name = "uteIPN";
            this.uteIPN.Size = new System.Drawing.Size(531, 21);
            this.uteIPN.TabIndex = 11;
            this.uteIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteIPN_EditorButtonClick);
            // 
            // uteZeroPercent
            // 
            this.uteZeroPercent.Location = new System.Drawing.Point(22, 42);
            this.uteZeroPercent.MaxLength = 20;
            this.uteZeroPercent.Name = "uteZeroPercent";
            this.uteZeroPercent.Size = new System.Drawing.Size(531, 21);
            this.uteZeroPercent.TabIndex = 12;
            this.uteZeroPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteZeroPercent_KeyPress);
            // 
            // uteRespPersName
            // 
            editorButton3.Text = "...";
            this.uteRespPersName.ButtonsRight.Add(editorButton3);
            this.uteRespPersName.Location = new System.Drawing.Point(22, 149);
            this.uteRespPersName.MaxLength = 12;
            this.uteRespPersName.Name = "uteRespPersName";
            this.uteRespPersName.Size = new System.Drawing.Size(531, 21);
            this.uteRespPersName.TabIndex = 14;
            this.uteRespPersName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteRespPersName_EditorButtonClick);
            // 
            // lblPIB
            // 
            this.lblPIB.AutoSize = true;
            this.lblPIB.Location = new System.Drawing.Point(22, 129);
            this.lblPIB.Name = "lblPIB";
            this.lblPIB.Size = new System.Drawing.Size(116, 14);
            this.lblPIB.TabIndex = 13;
            this.lblPIB.Text = "ПІБ посадової особи:";
            // 
            // uteDKPP
            // 
            editorButton4.Text = "...";
            this.uteDKPP.ButtonsRight.Add(editorButton4);
            this.uteDKPP.Location = new System.Drawing.Point(22, 87);
            this.uteDKPP.MaxLength = 12;
            this.uteDKPP.Name = "uteDKPP";
            this.uteDKPP.Size = new System.Drawing.Size(531, 21);
            this.uteDKPP.TabIndex = 18;
            this.uteDKPP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteDKPP_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(22, 67);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(129, 14);
            this.ultraLabel3.TabIndex = 17;
            this.ultraLabel3.Text = "Послуги згідно з ДКПП:";
            // 
            // uteAgriculturial
            // 
            editorButton5.Text = "...";
            this.uteAgriculturial.ButtonsRight.Add(editorButton5);
            this.uteAgriculturial.Location = new System.Drawing.Point(22, 32);
            this.uteAgriculturial.MaxLength = 12;
            this.uteAgriculturial.Name = "uteAgriculturial";
            this.uteAgriculturial.Size = new System.Drawing.Size(531, 21);
            this.uteAgriculturial.TabIndex = 16;
            this.uteAgriculturial.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteAgriculturial_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(22, 12);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(337, 14);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Text = "Код виду діяльності сільськогосподарського товаровиробника:";
            // 
            // uceImported
            // 
            this.uceImported.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceImported.AutoSize = true;
            this.uceImported.Location = new System.Drawing.Point(22, 126);
            this.uceImported.Name = "uceImported";
            this.uceImported.Size = new System.Drawing.Size(179, 17);
            this.uceImported.TabIndex = 19;
            this.uceImported.Text = "Ознака імпортованого товару";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceRegBySeller);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteInvoiceTag);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(757, 340);
            this.ultraPanel1.TabIndex = 20;
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.uteRespPersName);
            this.ultraPanel4.ClientArea.Controls.Add(this.uteIPN);
            this.ultraPanel4.ClientArea.Controls.Add(this.uteExemptionCode);
            this.ultraPanel4.ClientArea.Controls.Add(this.lblPIB);
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel4.ClientArea.Controls.Add(this.lblIPN);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 138);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(757, 202);
            this.ultraPanel4.TabIndex = 15;
            // 
            // uteInvoiceTag
            // 
            editorButton6.Text = "...";
            this.uteInvoiceTag.ButtonsRight.Add(editorButton6);
            this.uteInvoiceTag.Location = new System.Drawing.Point(22, 34);
            this.uteInvoiceTag.MaxLength = 10;
            this.uteInvoiceTag.Name = "uteInvoiceTag";
            this.uteInvoiceTag.Size = new System.Drawing.Size(531, 21);
            this.uteInvoiceTag.TabIndex = 10;
            this.uteInvoiceTag.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteInvoiceTag_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(34, 14);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(136, 14);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Код ознаки зведеної ПН:";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.uteZeroPercent);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblZeroPercent);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 340);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(757, 81);
            this.ultraPanel2.TabIndex = 21;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.uteAgriculturial);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel3.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel3.ClientArea.Controls.Add(this.ubOK);
            this.ultraPanel3.ClientArea.Controls.Add(this.uceImported);
            this.ultraPanel3.ClientArea.Controls.Add(this.uteDKPP);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 421);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(757, 164);
            this.ultraPanel3.TabIndex = 22;
            // 
            // FormUpgradeNakl
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(757, 585);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgradeNakl";
            this.Text = "Створити документ на основі нової версії бланка";
            ((System.ComponentModel.ISupportInitialize)(this.uceRegBySeller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExemptionCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZeroPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRespPersName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDKPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteAgriculturial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceImported)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ClientArea.PerformLayout();
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteInvoiceTag)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
