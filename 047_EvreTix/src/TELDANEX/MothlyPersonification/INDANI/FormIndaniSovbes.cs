/*
 * A modal WinForms dialog for entering or editing one row of Table 9, which records support
 * payments to foster and family-type children's home parents who do not work. The caller passes in
 * a row view and the rows already in the table. Load binds the editors to the row's TAB1_* columns
 * through bsIndani. The "..." buttons fill the person, category and rate codes from lookups via
 * FormZvitSpr.GetRecord. OK runs CheckFrm, and the static entry point then commits the row with
 * EndEdit or rolls it back with CancelEdit, depending on the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.TELDANEX.MothlyPersonification.INDANI
{
    public class FormIndaniSovbes : ZvitClientInterface.FormZBase  //Форма Таблица 9. Нарахування сум грошового забезпечення батькам-вихователям дитячих будинків сімейного типу, прийомним батькам, якщо вони не працюють
    {
        #region Поля   
        /// <summary>
        /// When true, Load hides the category and rate lookup buttons and makes the income and
        /// period editors read-only; the person lookup buttons stay usable.
        /// </summary>
        private bool isCanceled;
        /// <summary>
        /// The table's existing rows, which CheckFrm compares against to reject a second row with
        /// the same TAB1_NUMIDENT and TAB1_ZIC pair.
        /// </summary>
        DataRow[] drs;
        #endregion
        #region Конструктор
        public FormIndaniSovbes()
        {
            InitializeComponent();
        }
        #endregion

        #region Методи

        /// <summary>
        /// Opens the dialog in normal editing mode, returning true only if the user confirmed and
        /// the row was committed.
        /// </summary>
        public static bool CallFormIndaniSovbes(DataRowView drv, DataRow[] drs) // Істина якщо операція ОК
        {
            return CallFormIndaniSovbes(drv, drs, false);
        }

        /// <summary>
        /// The form is configured before ShowDialog because the Load handler reads isCanceled and
        /// binds to bsIndani as the dialog opens. Both outcomes dispose the form, so callers get
        /// only the bool and the edited row.
        /// </summary>
        public static bool CallFormIndaniSovbes(DataRowView drv, DataRow[] drs, bool isCanceled)
        {
            FormIndaniSovbes fe = new FormIndaniSovbes();

            fe.bsIndani.DataSource = drv;
            fe.isCanceled = isCanceled;
            fe.drs = drs;

            if (fe.ShowDialog() == DialogResult.OK)
            {
                // Commits pending edits to the bound row, including values written directly into
                // drw by the lookup handlers.
                fe.bsIndani.EndEdit();
                fe.Dispose();
                return true;
            }

            else
            {
                // Reached on the Cancel button, Esc or closing the window, and discards the
                // pending edits on the bound row.
                fe.bsIndani.CancelEdit();
                fe.Dispose();
                return false;
            }
        }

        #endregion

        #region Обробники подій

        private void FormIndaniSovbes_Load(object sender, EventArgs e)
        {
            //привязка компонентов с источником данных
            utxtCatCode.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_ZO", true));
            // Each binding uses formattingEnabled = true, so editor text is converted to and from
            // the column's type when values are pushed or pulled.
            utxtInconing.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_SUM", true));
            utxtInsIncoming.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_SUM_MAX", true));
            utxtIPN.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_NUMIDENT", true));
            utxtSurname.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_LN", true));
            utxtName.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_NM", true));
            utxtSecondName.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_FTN", true));
            utxtStavka.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_ZIC", true));
            utxtBeg.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_START_DT", true));
            utxtEnd.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_STOP_DT", true));

            // In this mode only ButtonsRight["show"] is hidden; the "del" buttons are already
            // invisible from InitializeComponent.
            if (isCanceled)
            {
                utxtCatCode.ButtonsRight["show"].Visible = false;
                utxtStavka.ButtonsRight["show"].Visible = false;
                utxtInconing.ReadOnly = true;
                utxtInsIncoming.ReadOnly = true;
                utxtBeg.ReadOnly = true;
                utxtEnd.ReadOnly = true;
            }
        }

        #region Обробник подій форми пошуку кодів
        /// <summary>
        /// Обробник подій форми пошуку кодів
        /// </summary>
        private void utxtIPN_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Shared by the IPN, surname, name and patronymic editors, so any of their "..."
            // buttons runs the same person lookup and fills all four fields.
            if (bsIndani.Current != null)
            {
                DataRowView drw = (DataRowView)bsIndani.Current;

                // Every key other than "show" clears all four person columns and editors; only the
                // "del" buttons carry another key, and InitializeComponent makes them invisible.
                if (e.Button.Key == "show")
                {
                    string num = string.Empty;
                    // A null TAB1_NUMIDENT is passed to the lookup as an empty string rather than
                    // as DBNull.
                    if (drw["TAB1_NUMIDENT"] != DBNull.Value)
                    {
                        num = drw["TAB1_NUMIDENT"].ToString();
                    }
                    Dictionary<string, object> lsFields = FormZvitSpr.GetRecord("physpersons", num);
                    // A result with one entry or none is ignored and the row is left unchanged. A
                    // result with more entries is read as a chosen record providing "NUM" and
                    // "NAME".
                    if (lsFields.Count > 1)
                    {
                        drw["TAB1_NUMIDENT"] = lsFields["NUM"].ToString();
                        string mLn = string.Empty;
                        string mNm = string.Empty;
                        string mFtn = string.Empty;
                        string name = lsFields["NAME"].ToString();
                        // NAME is split at the first two spaces into surname, name and patronymic.
                        // For example, "A B C" gives LN "A", NM "B", FTN "C", and "A B C D" gives
                        // FTN "C D". With no space the whole string becomes the surname and the
                        // other two are empty.
                        int n = name.IndexOf(' ');
                        mLn = name;
                        if (n != -1)
                        {

                            mLn = mLn.Remove(n).Trim();
                            name = name.Remove(0, n).Trim();
                            mNm = name;
                            n = mNm.IndexOf(' ');
                            if (n != -1)
                            {
                                mNm = mNm.Remove(n).Trim();
                                // This is valid because name and mNm are equal at this point, so n
                                // taken from mNm also indexes name.
                                name = name.Remove(0, n).Trim();
                                mFtn = name.Trim();
                            }
                        }
                        drw["TAB1_LN"] = mLn;
                        drw["TAB1_NM"] = mNm;
                        drw["TAB1_FTN"] = mFtn;

                        // The editors are also set directly so the read-only fields show the new
                        // values at once, alongside the column values written above.
                        utxtIPN.Text = drw["TAB1_NUMIDENT"].ToString();
                        utxtSurname.Text = drw["TAB1_LN"].ToString();
                        utxtName.Text = drw["TAB1_NM"].ToString();
                        utxtSecondName.Text = drw["TAB1_FTN"].ToString();
                    }
                }
                else
                {
                    drw["TAB1_NUMIDENT"] = DBNull.Value;
                    drw["TAB1_LN"] = DBNull.Value;
                    drw["TAB1_NM"] = DBNull.Value;
                    drw["TAB1_FTN"] = DBNull.Value;

                    utxtIPN.Text = string.Empty;
                    utxtSurname.Text = string.Empty;
                    utxtName.Text = string.Empty;
                    utxtSecondName.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Обробник подій форми пошуку кодів
        /// </summary>
        private void utxtCatCode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drw = (DataRowView)bsIndani.Current;

                // Works like the person lookup but for the single TAB1_ZO code, read from the
                // "hbpfu02" lookup.
                if (e.Button.Key == "show")
                {
                    string num = string.Empty;
                    if (drw["TAB1_ZO"] != DBNull.Value)
                    {
                        num = drw["TAB1_ZO"].ToString();
                    }
                    Dictionary<string, object> lsFields = FormZvitSpr.GetRecord("hbpfu02", num);
                    if (lsFields.Count > 1)
                    {
                        drw["TAB1_ZO"] = lsFields["NUM"].ToString();
                        utxtCatCode.Text = drw["TAB1_ZO"].ToString();
                    }
                }
                else
                {
                    drw["TAB1_ZO"] = DBNull.Value;
                    utxtCatCode.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Обробник подій форми пошуку кодів
        /// </summary>
        private void utxtStavka_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drw = (DataRowView)bsIndani.Current;

                // Works like the category lookup but for TAB1_ZIC, read from the "hbpfu01" lookup.
                if (e.Button.Key == "show")
                {
                    string num = string.Empty;
                    if (drw["TAB1_ZIC"] != DBNull.Value)
                    {
                        num = drw["TAB1_ZIC"].ToString();
                    }
                    Dictionary<string, object> lsFields = FormZvitSpr.GetRecord("hbpfu01", num);
                    if (lsFields.Count > 1)
                    {
                        drw["TAB1_ZIC"] = lsFields["NUM"].ToString();
                        utxtStavka.Text = drw["TAB1_ZIC"].ToString();
                    }
                }
                else
                {
                    drw["TAB1_ZIC"] = DBNull.Value;
                    utxtStavka.Text = string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// DialogResult is set only when validation passes, so a failed check leaves the dialog
        /// open with focus on the offending field.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (CheckFrm())
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks the required editors in fixed order and stops at the first empty one. It then
        /// rejects the row if any row in drs already has the same TAB1_NUMIDENT and TAB1_ZIC, both
        /// compared as strings.
        /// </summary>
        private bool CheckFrm()
        {
            if(string.IsNullOrEmpty(utxtIPN.Text))
            {
                MsgBox.Show("Поле \"Номер облікової картки ЗО по ДРФО ДПС\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtIPN.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtSurname.Text))
            {
                MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtSurname.Focus();
                return false;
            }
            if(string.IsNullOrEmpty(utxtName.Text))
            {
                MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtSecondName.Text))
            {
                MsgBox.Show("Поле \"По батькові\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtSecondName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtCatCode.Text))
            {
                MsgBox.Show("Поле \"Код категорії ЗО\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtCatCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtStavka.Text))
            {
                MsgBox.Show("Поле \"Код типу ставки і страхового внеску\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtStavka.Focus();
                return false;
            }
            DataRowView drw = bsIndani.Current as DataRowView;
            // The comparison uses the row view's current values, so it sees codes chosen in this
            // session before EndEdit commits them.
            for(int i = 0; i < drs.Length; i++)
            {
                if(drw["TAB1_NUMIDENT"].ToString() == drs[i]["TAB1_NUMIDENT"].ToString() && drw["TAB1_ZIC"].ToString() == drs[i]["TAB1_ZIC"].ToString())
                {
                    MsgBox.Show("Даний запис вже існує", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Attached to both the start and end editors, and lets through only digits and control
        /// characters such as backspace.
        /// </summary>
        private void utxtBeg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }
        #endregion

        #region Компоненти форми

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStavka;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCatCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInsIncoming;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInconing;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        /// <summary>
        /// Bound by CallFormIndaniSovbes to the caller's DataRowView; every editor binding and
        /// handler reads or writes the row through its Current.
        /// </summary>
        private System.Windows.Forms.BindingSource bsIndani;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSurname;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBeg;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSecondName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        /// <summary>
        /// Disposes the designer container, which owns bsIndani, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in three groups: person and codes, earnings, and period. The four
        /// person editors are wired to utxtIPN_EditorButtonClick, the category and rate editors to
        /// their own handlers, and both period editors to utxtBeg_KeyPress. Enter maps to OK and
        /// Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtSurname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtStavka = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtCatCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtInsIncoming = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtInconing = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.bsIndani = new System.Windows.Forms.BindingSource(this.components);
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSecondName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtSecondName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.utxtName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.utxtSurname);
            this.ultraGroupBox1.Controls.Add(this.utxtIPN);
            this.ultraGroupBox1.Controls.Add(this.utxtStavka);
            this.ultraGroupBox1.Controls.Add(this.utxtCatCode);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(598, 189);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Застрахована особа (ЗО)";
            // 
            // utxtSurname
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSurname.Appearance = appearance1;
            this.utxtSurname.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            editorButton2.Visible = false;
            this.utxtSurname.ButtonsRight.Add(editorButton1);
            this.utxtSurname.ButtonsRight.Add(editorButton2);
            this.utxtSurname.Location = new System.Drawing.Point(252, 46);
            this.utxtSurname.MaxLength = 250;
            this.utxtSurname.Name = "utxtSurname";
            this.utxtSurname.ReadOnly = true;
            this.utxtSurname.Size = new System.Drawing.Size(332, 21);
            this.utxtSurname.TabIndex = 1;
            this.utxtSurname.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // utxtIPN
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPN.Appearance = appearance2;
            this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            editorButton4.Visible = false;
            this.utxtIPN.ButtonsRight.Add(editorButton3);
            this.utxtIPN.ButtonsRight.Add(editorButton4);
            this.utxtIPN.Location = new System.Drawing.Point(252, 19);
            this.utxtIPN.MaxLength = 10;
            this.utxtIPN.Name = "utxtIPN";
            this.utxtIPN.ReadOnly = true;
            this.utxtIPN.Size = new System.Drawing.Size(140, 21);
            this.utxtIPN.TabIndex = 0;
            this.utxtIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // utxtStavka
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtStavka.Appearance = appearance3;
            this.utxtStavka.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            editorButton6.Visible = false;
            this.utxtStavka.ButtonsRight.Add(editorButton5);
            this.utxtStavka.ButtonsRight.Add(editorButton6);
            this.utxtStavka.Location = new System.Drawing.Point(252, 154);
            this.utxtStavka.MaxLength = 1000;
            this.utxtStavka.Name = "utxtStavka";
            this.utxtStavka.ReadOnly = true;
            this.utxtStavka.Size = new System.Drawing.Size(332, 21);
            this.utxtStavka.TabIndex = 5;
            this.utxtStavka.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStavka_EditorButtonClick);
            // 
            // utxtCatCode
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtCatCode.Appearance = appearance4;
            this.utxtCatCode.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            editorButton8.Visible = false;
            this.utxtCatCode.ButtonsRight.Add(editorButton7);
            this.utxtCatCode.ButtonsRight.Add(editorButton8);
            this.utxtCatCode.Location = new System.Drawing.Point(252, 127);
            this.utxtCatCode.MaxLength = 1000;
            this.utxtCatCode.Name = "utxtCatCode";
            this.utxtCatCode.ReadOnly = true;
            this.utxtCatCode.Size = new System.Drawing.Size(332, 21);
            this.utxtCatCode.TabIndex = 4;
            this.utxtCatCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCatCode_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(10, 158);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(201, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Код типу ставки і страхового внеску :";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 131);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Код категорії ЗО :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Прізвище :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(236, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Номер облікової картки ЗО по ДРФО ДПС :";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtInsIncoming);
            this.ultraGroupBox2.Controls.Add(this.utxtInconing);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 207);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(598, 71);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Заробіток";
            // 
            // utxtInsIncoming
            // 
            this.utxtInsIncoming.Location = new System.Drawing.Point(456, 42);
            this.utxtInsIncoming.MaxLength = 10;
            this.utxtInsIncoming.Name = "utxtInsIncoming";
            this.utxtInsIncoming.Size = new System.Drawing.Size(128, 21);
            this.utxtInsIncoming.TabIndex = 1;
            // 
            // utxtInconing
            // 
            this.utxtInconing.Location = new System.Drawing.Point(456, 15);
            this.utxtInconing.MaxLength = 10;
            this.utxtInconing.Name = "utxtInconing";
            this.utxtInconing.Size = new System.Drawing.Size(128, 21);
            this.utxtInconing.TabIndex = 0;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(5, 39);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(441, 29);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Сума нарахованого заробітку / доходу у межах максимальної величини, на яку нараховуються страхові внески :";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(5, 19);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(445, 14);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Загальна сума нарахованого заробітку / доходу (усього з початку звітного місяця) :";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.utxtEnd);
            this.ultraGroupBox4.Controls.Add(this.utxtBeg);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Location = new System.Drawing.Point(12, 284);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(222, 91);
            this.ultraGroupBox4.TabIndex = 2;
            this.ultraGroupBox4.Text = "Дані про період отримання грошового забезпечення у звітномі місяці";
            // 
            // utxtEnd
            // 
            this.utxtEnd.Location = new System.Drawing.Point(106, 59);
            this.utxtEnd.Name = "utxtEnd";
            this.utxtEnd.Size = new System.Drawing.Size(35, 21);
            this.utxtEnd.TabIndex = 6;
            this.utxtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtBeg
            // 
            this.utxtBeg.Location = new System.Drawing.Point(106, 32);
            this.utxtBeg.Name = "utxtBeg";
            this.utxtBeg.Size = new System.Drawing.Size(35, 21);
            this.utxtBeg.TabIndex = 5;
            this.utxtBeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 62);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Дата закінчення :";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(6, 36);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "Дата початку :";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(538, 350);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 4;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Location = new System.Drawing.Point(457, 350);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 3;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // utxtName
            // 
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance5;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            editorButton10.Visible = false;
            this.utxtName.ButtonsRight.Add(editorButton9);
            this.utxtName.ButtonsRight.Add(editorButton10);
            this.utxtName.Location = new System.Drawing.Point(252, 73);
            this.utxtName.MaxLength = 250;
            this.utxtName.Name = "utxtName";
            this.utxtName.ReadOnly = true;
            this.utxtName.Size = new System.Drawing.Size(332, 21);
            this.utxtName.TabIndex = 2;
            this.utxtName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(10, 77);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "Ім'я :";
            // 
            // utxtSecondName
            // 
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSecondName.Appearance = appearance6;
            this.utxtSecondName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton11.Key = "show";
            editorButton11.Text = "...";
            editorButton12.Key = "del";
            editorButton12.Text = " X ";
            editorButton12.Visible = false;
            this.utxtSecondName.ButtonsRight.Add(editorButton11);
            this.utxtSecondName.ButtonsRight.Add(editorButton12);
            this.utxtSecondName.Location = new System.Drawing.Point(252, 100);
            this.utxtSecondName.MaxLength = 250;
            this.utxtSecondName.Name = "utxtSecondName";
            this.utxtSecondName.ReadOnly = true;
            this.utxtSecondName.Size = new System.Drawing.Size(332, 21);
            this.utxtSecondName.TabIndex = 3;
            this.utxtSecondName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(10, 104);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel8.TabIndex = 6;
            this.ultraLabel8.Text = "По батькові :";
            // 
            // FormIndaniSovbes
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(625, 385);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormIndaniSovbes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Таблиця 9 додатку 4. Нарахування сум грошового забезпечення батькам-вихователям дитячих будинків сімейного типу, прийомним батькам, якщо вони не працюють";
            this.Load += new System.EventHandler(this.FormIndaniSovbes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
