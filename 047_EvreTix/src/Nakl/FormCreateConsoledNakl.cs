/*
 * Collects the inputs for building a consolidated document: a reason type picked from a fixed
 * in-memory list, a person and a code tag picked from lookup records returned by
 * FormZvitSpr.GetRecord, a date, an optional percentage and a value from the IPN combo. Each
 * lookup handler stores its pick in a field and then calls CheckFill, which enables OK only when
 * every required input is present. Ticking the percentage checkbox loads the last saved percentage
 * from UserConfig, and clicking OK saves it back under the same key. The caller reads the results
 * from the public fields and from the SelectedDate, Procent, IPN and CodeTag properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Nakl
{
    public class FormCreateConsoledNakl : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Holds the NUM of the reason row last chosen, and is passed as the filter when the reason
        /// list is opened again.
        /// </summary>
        public string numTypeReason;
        /// <summary>
        /// Person is the display name built in utePerson_EditorButtonClick, and PersonDrfo is the
        /// NUM of that same lookup record.
        /// </summary>
        public string Person, PersonDrfo;
        public object INDTAXNUM; 

        #region VisualControls

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTypeReason;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePerson;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneProcent;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceProcent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCodeTag;

        #endregion

        public FormCreateConsoledNakl()
        {
            InitializeComponent();
            // Button styling is applied only when not running in Web interop mode.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Web)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubCancel);
            }

            //BO#52641 Заповнювати обов’язковим поле "ІПН покупця" значеннями
            uceIPN.SelectedIndex = 0;

            // Replaces the fixed date set in InitializeComponent with the current date and time.
            udteDate.DateTime = DateTime.Now;

            // Signer information is requested for the current firm's Account subsystem through the
            // environment's service provider.
            ZvitInterface.SignInfo[] signinfo
                = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.
                GetObject(typeof(ZvitInterface.ISignSettings)) as ZvitInterface.ISignSettings).
                GetSignInfoList(Client.Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.Account);
            //Якщо не визначено - тоді дозволяємо ввести
            //Якщо 1 підписант - тоді блокуємо
            //Якщо більше 1 підписанта - треба дозволити ввести
            if ((signinfo != null) && (signinfo.Length > 0) && (signinfo.Length < 3) && (signinfo[0].Signers.Length == 1))
            {
                // Disabled only when there are one or two entries and the first has exactly one
                // signer, for example Length 2 with Signers.Length 1; Length 3 leaves it enabled.
                // CheckFill then no longer requires a person.
                this.utePerson.Enabled = false;
            }

        }

        /// <summary>
        /// Only the button keyed "btnShow" opens the reason list.
        /// </summary>
        private void uteTypeReason_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            //Довідник
            if (e.Button.Key.Equals("btnShow"))
            {
                string filter = String.Empty;
                if (!String.IsNullOrEmpty(this.numTypeReason))
                {
                    filter = this.numTypeReason;
                }

                #region Довідник 1124
                // The five reason codes are built in memory. The CODE column is marked invisible,
                // and NUM and NAME get captions for the lookup grid.
                DataTable dt = new DataTable("HBNALNAKL3");
                dt.Columns.Add("CODE").ExtendedProperties.Add("invisible", 0);
                dt.Columns.Add("NUM").Caption = "Номер";
                dt.Columns.Add("NAME").Caption = "Найменування";

                dt.Rows.Add(new object[] { "04", "04", "Постачання у межах балансу для невиробничого використання" });
                dt.Rows.Add(new object[] { "08", "08", "Постачання для операцій, які не є об'єктом оподаткування податком на додану вартість" });
                dt.Rows.Add(new object[] { "09", "09", "Постачання для операцій, які звільнені від оподаткування податком на додану вартість" });
                dt.Rows.Add(new object[] { "13", "13", "Використання виробничих або невиробничих засобів, інших товарів/послуг не в господарській діяльності" });
                dt.Rows.Add(new object[] { "10", "10", "Складена з метою визначення при анулюванні реєстрації платника податку податкових зобов'язань за товарами/послугами, необоротними активами, суми податку за якими були включені до складу податкового кредиту та не були використані в оподатковуваних операціях у межах господарської діяльності" });
                // Marks the added rows as unchanged before the table is handed to the lookup,
                // which is also flagged read-only through "dtreadonly".
                dt.AcceptChanges();

                dt.ExtendedProperties.Add("dtreadonly", true);

                Dictionary<string, object> rec = null;
                rec = FormZvitSpr.GetRecord(dt, filter);

                // A null record means nothing was chosen, so the previous reason is kept. The
                // record must hold more than one entry before NUM is read.
                if (rec != null && rec.Count > 1)
                {
                    this.numTypeReason = rec["NUM"].ToString();
                    this.uteTypeReason.Text = this.numTypeReason;
                    CheckFill();
                }
                #endregion
            }
        }

        private void utePerson_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            //Довідник
            if (e.Button.Key.Equals("btnShow"))
            {
                Dictionary<string, object> rec = null;
                rec = FormZvitSpr.GetRecord(250);
                if (rec != null && rec.Count > 1)
                {
                    this.Person = rec["NAME"].ToString();
                    // The full name is used only when both FIRSTNAME and LASTNAME are non-null and
                    // non-empty. For example, FIRSTNAME "Ivan" with an empty LASTNAME falls back
                    // to NAME.
                    if (rec["FIRSTNAME"] != System.DBNull.Value && !string.IsNullOrEmpty(rec["FIRSTNAME"].ToString()) && 
                        rec["LASTNAME"] != System.DBNull.Value && !string.IsNullOrEmpty(rec["LASTNAME"].ToString()))
                    {
                        this.Person = rec["FIRSTNAME"].ToString() + " " + rec["LASTNAME"].ToString();
                    }
                    // Trims whichever name was chosen, NAME or the joined first and last names.
                    this.Person = Person.Trim();
                    this.PersonDrfo = rec["NUM"].ToString();
                    this.utePerson.Text = Person;
                    CheckFill();
                }
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                // The editor is non-nullable, so this always returns a date within the editor's
                // MinDate to MaxDate range.
                return udteDate.DateTime;
            }
        }

        public object Procent
        {
            get
            {
                // Returns null whenever the checkbox is unticked, because
                // uceProcent_CheckedChanged clears the value.
                return uneProcent.Value;
            }
        }

        public string IPN
        {
            get
            {
                return uceIPN.Value.ToString();
            }
        }

        private void uceProcent_CheckedChanged(object sender, EventArgs e)
        {
            // The percentage editor follows the checkbox. Enabling it restores the saved value,
            // and disabling it clears it to null, so neither CheckFill nor Procent sees a stale
            // number.
            this.uneProcent.Enabled = uceProcent.Checked;
            if (this.uneProcent.Enabled)
            {
                LoadConfig();
            }
            else
            {
                this.uneProcent.Value = null;
            }
            CheckFill();
        }

        private void LoadConfig()
        {
            // If the "procent" parameter is missing or does not parse as a double in the current
            // culture, the editor keeps its current value.
            string procent = "";
            Double dbl = 0;
            if (UserConfig.GetParam(GetCfg(), "procent", out procent))
            {
                if (Double.TryParse(procent, out dbl))
                {
                    this.uneProcent.Value = dbl;
                }
            }
        }

        private void SaveConfig()
        {
            // Writes only when the editor is enabled and holds a value, so an unticked or empty
            // percentage never overwrites the stored one.
            if (this.uneProcent.Enabled)
            {
                if (this.uneProcent.Value != null && this.uneProcent.Value != System.DBNull.Value)
                {
                    Dictionary<string, string> cfg = GetCfg();
                    UserConfig.SetParam(cfg, "procent", uneProcent.Value.ToString());
                    UserConfig.SaveConfig(this.GetType().Name, cfg);
                }
            }
        }

        /// <summary>
        /// Keyed by the runtime type name, which is the same key that SaveConfig writes under.
        /// </summary>
        private Dictionary<string, string> GetCfg()
        {
            //Запам'ятовуємо введенний відсоток для того, щоб викликати ф-ю розрахунку
            Dictionary<string, string> d = UserConfig.GetConfig(this.GetType().Name);
            return d;
        }

        private void ubOK_Click(object sender, EventArgs e)
        {
            // Saving happens in the click handler, before the dialog closes through the button's
            // DialogResult.OK.
            SaveConfig();
        }

        private void CheckFill()
        {
            // OK is enabled only when a reason is chosen and a code tag is chosen. A person is
            // also required while utePerson is enabled, and a non-null percentage is required
            // while uneProcent is enabled. Any unmet condition leaves allow false.
            bool allow = false;
            if (!String.IsNullOrEmpty(this.numTypeReason))
            {
                if (!this.utePerson.Enabled || (utePerson.Enabled && !String.IsNullOrEmpty(this.Person)))
                {
                    if (!String.IsNullOrEmpty(this.codeTag))
                    {
                        if (uneProcent.Enabled)
                        {
                            allow = (this.uneProcent.Value != null && this.uneProcent.Value != System.DBNull.Value);
                        }
                        else
                        {
                            allow = true;
                        }
                    }
                }
            }
            ubOK.Enabled = allow;
        }

        private void uneProcent_ValueChanged(object sender, EventArgs e)
        {
            CheckFill();
        }

        /// <summary>
        /// Starts empty, so OK stays disabled until a code tag is picked from the lookup.
        /// </summary>
        private string codeTag = String.Empty;
        public string CodeTag
        {
            get {
                return this.codeTag;
            }
        }

        private void uteCodeProp_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Dictionary<string, object> rec = null;
            rec = FormZvitSpr.GetRecord(2093);

            // Unlike the other two lookups, a record holding a single entry is accepted here.
            if (rec != null && rec.Count > 0)
            {
                this.codeTag = rec["NUM"].ToString();
                this.uteCodeTag.Text = this.codeTag;
                CheckFill();
            }
        }

        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; base.Dispose handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            this.udteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.uteTypeReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utePerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uneProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uceProcent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceIPN = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uteCodeTag = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.udteDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTypeReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCodeTag)).BeginInit();
            this.SuspendLayout();
            // 
            // udteDate
            // 
            this.udteDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udteDate.DateTime = new System.DateTime(2015, 8, 19, 0, 0, 0, 0);
            this.udteDate.FormatString = "dd.MM.yyyy";
            this.udteDate.Location = new System.Drawing.Point(318, 205);
            this.udteDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.udteDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udteDate.Name = "udteDate";
            this.udteDate.Nullable = false;
            this.udteDate.Size = new System.Drawing.Size(178, 21);
            this.udteDate.TabIndex = 12;
            this.udteDate.Value = new System.DateTime(2015, 8, 19, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 208);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(219, 23);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Дата складання документа:";
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(421, 249);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 10;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Enabled = false;
            this.ubOK.Location = new System.Drawing.Point(340, 249);
            this.ubOK.Name = "ubOK";
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 9;
            this.ubOK.Text = "ОК";
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // uteTypeReason
            // 
            this.uteTypeReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "btnShow";
            editorButton3.Text = "...";
            this.uteTypeReason.ButtonsRight.Add(editorButton3);
            this.uteTypeReason.Location = new System.Drawing.Point(318, 63);
            this.uteTypeReason.Name = "uteTypeReason";
            this.uteTypeReason.ReadOnly = true;
            this.uteTypeReason.Size = new System.Drawing.Size(178, 21);
            this.uteTypeReason.TabIndex = 16;
            this.uteTypeReason.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteTypeReason_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 59);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(289, 31);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "Тип причини, за якою ПН не видається покупцю:";
            // 
            // utePerson
            // 
            this.utePerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Key = "btnShow";
            editorButton4.Text = "...";
            this.utePerson.ButtonsRight.Add(editorButton4);
            this.utePerson.Location = new System.Drawing.Point(318, 170);
            this.utePerson.Name = "utePerson";
            this.utePerson.ReadOnly = true;
            this.utePerson.Size = new System.Drawing.Size(178, 21);
            this.utePerson.TabIndex = 20;
            this.utePerson.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePerson_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 172);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(219, 19);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Особа, яка склала ПН:";
            // 
            // uneProcent
            // 
            this.uneProcent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uneProcent.Enabled = false;
            this.uneProcent.Location = new System.Drawing.Point(318, 135);
            this.uneProcent.MaskInput = "{double:2.2}";
            this.uneProcent.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uneProcent.Name = "uneProcent";
            this.uneProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneProcent.Nullable = true;
            this.uneProcent.PromptChar = ' ';
            this.uneProcent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uneProcent.Size = new System.Drawing.Size(178, 21);
            this.uneProcent.TabIndex = 24;
            this.uneProcent.Value = null;
            this.uneProcent.ValueChanged += new System.EventHandler(this.uneProcent_ValueChanged);
            // 
            // uceProcent
            // 
            this.uceProcent.Location = new System.Drawing.Point(12, 131);
            this.uceProcent.Name = "uceProcent";
            this.uceProcent.Size = new System.Drawing.Size(289, 31);
            this.uceProcent.TabIndex = 25;
            this.uceProcent.Text = "%, Розрахунок податкових зобов\'язань:";
            this.uceProcent.CheckedChanged += new System.EventHandler(this.uceProcent_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 101);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel1.TabIndex = 26;
            this.ultraLabel1.Text = "ІПН покупця:";
            // 
            // uceIPN
            // 
            this.uceIPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceIPN.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "600000000000";
            valueListItem2.DataValue = "400000000000";
            this.uceIPN.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceIPN.Location = new System.Drawing.Point(318, 97);
            this.uceIPN.Name = "uceIPN";
            this.uceIPN.Size = new System.Drawing.Size(178, 21);
            this.uceIPN.TabIndex = 27;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 19);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(289, 31);
            this.ultraLabel3.TabIndex = 17;
            this.ultraLabel3.Text = "Код ознаки зведеної ПН:";
            // 
            // uteCodeTag
            // 
            this.uteCodeTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "btnShow";
            editorButton2.Text = "...";
            this.uteCodeTag.ButtonsRight.Add(editorButton2);
            this.uteCodeTag.Location = new System.Drawing.Point(318, 23);
            this.uteCodeTag.Name = "uteCodeTag";
            this.uteCodeTag.ReadOnly = true;
            this.uteCodeTag.Size = new System.Drawing.Size(178, 21);
            this.uteCodeTag.TabIndex = 16;
            this.uteCodeTag.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteCodeProp_EditorButtonClick);
            // 
            // FormCreateConsoledNakl
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(508, 286);
            this.Controls.Add(this.uceIPN);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uceProcent);
            this.Controls.Add(this.uneProcent);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.utePerson);
            this.Controls.Add(this.uteCodeTag);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uteTypeReason);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.udteDate);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormCreateConsoledNakl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вкажіть дані, на основі яких буде створено зведену ПН";
            ((System.ComponentModel.ISupportInitialize)(this.udteDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTypeReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCodeTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


    }
}
