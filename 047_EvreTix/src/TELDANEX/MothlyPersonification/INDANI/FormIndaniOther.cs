using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using ZvitClientInterface;


namespace EvreTix.TELDANEX.MothlyPersonification.INDANI
{
    /// <summary>
    /// Форма редактирования (добавления) строки для х-ки INDANI_other
    /// </summary>
    public class FormIndaniOther : FormZBase
    {
        /// <summary>
        /// Признак режима, в котором редактирование части полей запрещено
        /// </summary>
        private Boolean isCanceled;
        /// <summary>
        /// Строки в которых содержатся уже добавленные данные
        /// </summary>
        private System.Data.DataRow[] drs;

        /// <summary>
        /// Контейнер компонентов формы
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private UltraTextEditor utxtStavka;
        private UltraTextEditor utxtCatCode;
        private UltraTextEditor utxtIPN;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel1;
        private UltraGroupBox ultraGroupBox2;
        private UltraTextEditor utxtInsPay;
        private UltraLabel ultraLabel7;
        private UltraTextEditor utxtInsIncoming;
        private UltraTextEditor utxtInconing;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel5;
        private UltraGroupBox ultraGroupBox5;
        private UltraTextEditor utxtYear;
        private UltraTextEditor utxtMonth;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraTextEditor utxtTypeProfit;
        private UltraLabel ultraLabel13;
        private UltraGroupBox ultraGroupBox3;
        private UltraCheckEditor ucheSpecExp;
        private UltraCheckEditor ucheWorkBook;
        private UltraButton ubtnCancel;
        private UltraButton ubtnOk;
        private System.Windows.Forms.BindingSource bsIndani;
        private UltraTextEditor utxtSecondName;
        private UltraLabel ultraLabel2;
        private UltraTextEditor utxtName;
        private UltraLabel ultraLabel10;
        private UltraTextEditor utxtSurname;
        private UltraLabel ultraLabel11;

        #region Отображение формы

        /// <summary>
        /// Конструктор
        /// </summary>
        public FormIndaniOther()
        {
            InitializeComponent();            
        }        

        #region Вызов формы

        /// <summary>
        /// Метод вызова формы редактирования/добавления нового елемента
        /// </summary>
        /// <param name="drv"></param>
        /// <param name="drs"></param>
        /// <returns>bool</returns>
        public static Boolean CallFormIndaniOther(System.Data.DataRowView drv, System.Data.DataRow[] drs)
        {
            // Opens the dialog in the normal mode, with every field editable.
            return CallFormIndaniOther(drv, drs, false);
        }

        /// <summary>
        /// Метод вызова формы редактирования/добавления нового елемента
        /// </summary>
        /// <param name="drv"></param>
        /// <param name="drs"></param>
        /// <param name="isCanceled"></param>
        /// <returns>bool</returns>
        public static Boolean CallFormIndaniOther(System.Data.DataRowView drv, System.Data.DataRow[] drs, Boolean isCanceled)
        {
            FormIndaniOther frm = new FormIndaniOther();
            // The row view has to be set before ShowDialog, because the bindings are added against
            // bsIndani in Load.
            frm.bsIndani.DataSource = drv;
            // When the flag is set, the category and rate lookups are hidden and the three sums
            // and the work-book flag are locked. The person, the period, the accrual type and the
            // special-experience flag stay editable.
            frm.isCanceled = isCanceled;
            frm.drs = drs;

            // The bound row is committed only on OK. Cancel, the Escape key or closing the window
            // all discard the pending edit.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.bsIndani.EndEdit();
                frm.Dispose();

                return true;
            }
            else
            {
                frm.bsIndani.CancelEdit();
                frm.Dispose();

                return false;
            }            
        }

        #endregion
        
        #endregion

        #region Действия на форме

        /// <summary>
        /// Событие загрузки формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormIndaniOther_Load(object sender, EventArgs e)
        {
            // Привязка полей к данным
            this.utxtCatCode.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_ZO", true));
            // With formatting enabled, the typed text is converted to the column's type when the
            // value is pushed back to the row.
            this.utxtInconing.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_SUM_TOTAL", true));
            this.utxtInsIncoming.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_SUM_MAX", true));
            this.utxtIPN.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_NUMIDENT", true));
            this.utxtName.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_NM", true));
            this.utxtSecondName.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_FTN", true));
            this.utxtSurname.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_LN", true));
            this.utxtStavka.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_ZIC", true));
            this.utxtInsPay.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_SUM_INS", true));
            this.ucheWorkBook.DataBindings.Add(new Binding("Checked", this.bsIndani, "TAB1_OTK", true));
            this.ucheSpecExp.DataBindings.Add(new Binding("Checked", this.bsIndani, "TAB1_EXP", true));
            this.utxtMonth.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_PAY_MNTH", true));
            this.utxtYear.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_PAY_YEAR", true));
            this.utxtTypeProfit.DataBindings.Add(new Binding("Text", this.bsIndani, "TAB1_PAY_TP", true));

            // Поля для редактирования в зависимости от переданного режима
            if (this.isCanceled)
            {
                // Only the "show" button is hidden. That leaves the box read-only with no way to
                // change the code, while the current value stays visible.
                this.utxtCatCode.ButtonsRight["show"].Visible = false;
                this.utxtStavka.ButtonsRight["show"].Visible = false;
                this.utxtInconing.ReadOnly = true;
                this.utxtInsIncoming.ReadOnly = true;
                this.utxtInsPay.ReadOnly = true;
                this.ucheWorkBook.Enabled = false;                
            }
        }

        /// <summary>
        /// Событие нажатия на кнопки для поля ЗО
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Nothing happens when the binding source has no current row. The IPN box and the
            // three name boxes all share this handler, so a lookup from any of them refills all
            // four.
            if (this.bsIndani.Current != null)
            {
                System.Data.DataRowView rowCur = (System.Data.DataRowView)this.bsIndani.Current;
                // Нажата кнопка поиска значения
                if (e.Button.Key == "show")
                {
                    // Значение в текстовом поле
                    String tValuecompCod = "";
                    if (rowCur["TAB1_NUMIDENT"] != DBNull.Value)
                    {
                        tValuecompCod = rowCur["TAB1_NUMIDENT"].ToString();
                    }
                    // Значения записи
                    Dictionary<String, Object> rowValue = FormZvitSpr.GetRecord("physpersons", tValuecompCod);
                    // A count above one is taken as a directory record having been chosen.
                    // Otherwise the row and the boxes are left as they were.
                    if (rowValue.Count > 1)
                    {
                        rowCur["TAB1_NUMIDENT"] = rowValue["NUM"].ToString();

                        String tSurname = String.Empty;
                        String tName = String.Empty;
                        String tSecondName = String.Empty;

                        String tNames = rowValue["NAME"].ToString();
                        // The directory NAME is split on its first two spaces into surname, name
                        // and patronymic. "A B C" gives "A", "B", "C". "A B C D" gives "A", "B",
                        // "C D", because the remainder goes to the patronymic. A single word "A"
                        // becomes the surname, and the name and patronymic are left empty.
                        int tPos = tNames.IndexOf(' ');
                        tSurname = tNames;
                        if (tPos != -1)
                        {
                            tSurname = tSurname.Remove(tPos).Trim();
                            tNames = tNames.Remove(0, tPos).Trim();
                            tName = tNames;
                            tPos = tName.IndexOf(' ');
                            if (tPos != -1)
                            {
                                tName = tName.Remove(tPos).Trim();
                                tNames = tNames.Remove(0, tPos).Trim();
                                tSecondName = tNames.Trim();
                            }
                        }

                        rowCur["TAB1_LN"] = tSurname;
                        rowCur["TAB1_NM"] = tName;
                        rowCur["TAB1_FTN"] = tSecondName;

                        // Values are written straight into the row, so the boxes are set here as
                        // well to show them at once.
                        this.utxtIPN.Text = rowCur["TAB1_NUMIDENT"].ToString();
                        this.utxtSurname.Text = rowCur["TAB1_LN"].ToString();
                        this.utxtName.Text = rowCur["TAB1_NM"].ToString();
                        this.utxtSecondName.Text = rowCur["TAB1_FTN"].ToString();
                    }
                }
                // Нажата кнопка удаления значения
                else
                {
                    // Any button other than "show" clears the identity. That is the "del" button,
                    // which is hidden on these boxes.
                    rowCur["TAB1_NUMIDENT"] = DBNull.Value;
                    rowCur["TAB1_LN"] = DBNull.Value;
                    rowCur["TAB1_NM"] = DBNull.Value;
                    rowCur["TAB1_FTN"] = DBNull.Value;
                    this.utxtIPN.Text = String.Empty;
                    this.utxtName.Text = String.Empty;
                    this.utxtSecondName.Text = String.Empty;
                    this.utxtSurname.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Событие нажатия на кнопки для поля категория за
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtCatCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.bsIndani.Current != null)
            {
                System.Data.DataRowView rowCur = (System.Data.DataRowView)this.bsIndani.Current;
                // Нажата кнопка поиска значения
                if (e.Button.Key == "show")
                {
                    // Значение в текстовом поле
                    String tValuecompCod = "";
                    if (rowCur["TAB1_ZO"] != DBNull.Value)
                    {
                        tValuecompCod = rowCur["TAB1_ZO"].ToString();
                    }
                    // Значения записи
                    Dictionary<String, Object> rowValue = FormZvitSpr.GetRecord("hbpfu02", tValuecompCod);
                    if (rowValue.Count > 1)
                    {
                        rowCur["TAB1_ZO"] = rowValue["NUM"].ToString();

                        this.utxtCatCode.Text = rowCur["TAB1_ZO"].ToString();
                    }
                }
                // Нажата кнопка удаления значения
                else
                {
                    rowCur["TAB1_ZO"] = DBNull.Value;
                    this.utxtCatCode.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Событие нажатия на кнопки для поля код типу ставки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtStavka_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.bsIndani.Current != null)
            {
                System.Data.DataRowView rowCur = (System.Data.DataRowView)this.bsIndani.Current;
                // Нажата кнопка поиска значения
                if (e.Button.Key == "show")
                {
                    // Значение в текстовом поле
                    String tValuecompCod = "";
                    if (rowCur["TAB1_ZIC"] != DBNull.Value)
                    {
                        tValuecompCod = rowCur["TAB1_ZIC"].ToString();
                    }
                    // Значения записи
                    Dictionary<String, Object> rowValue = FormZvitSpr.GetRecord("hbpfu01", tValuecompCod);
                    if (rowValue.Count > 1)
                    {
                        rowCur["TAB1_ZIC"] = rowValue["NUM"].ToString();

                        this.utxtStavka.Text = rowCur["TAB1_ZIC"].ToString();
                    }
                }
                // Нажата кнопка удаления значения
                else
                {
                    rowCur["TAB1_ZIC"] = DBNull.Value;
                    this.utxtStavka.Text = String.Empty;
                }
            }
        }

        #region Валидация формы

        /// <summary>
        /// Нажатие на кнопку OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (CheckFrm())
            {
                // The OK button has no DialogResult of its own, so the dialog closes only when
                // every check passes. On failure it stays open for correction.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Уазательние на обязательность полей
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFrm()
        {
            // Checks run in the order the fields appear on the form. The first empty one shows its
            // message, takes the focus and stops the checks, so only one message appears per
            // click.
            if (String.IsNullOrEmpty(this.utxtIPN.Text))
            {
                MsgBox.Show("Поле \"Номер облікової картки ЗО по ДРФО ДПС\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtIPN.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(this.utxtSurname.Text))
            {
                MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtSurname.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(this.utxtName.Text))
            {
                MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtName.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(this.utxtSecondName.Text))
            {
                MsgBox.Show("Поле \"По батькові\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtSecondName.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(this.utxtCatCode.Text))
            {
                MsgBox.Show("Поле \"Код категорії ЗО\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtCatCode.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(this.utxtStavka.Text))
            {
                MsgBox.Show("Поле \"Код типу ставки і страхового внеску\" обов'язкове для заповнення",
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.utxtStavka.Focus();
                return false;
            }

            // The rows in drs are those the caller passes as already present in the table. An
            // empty array lets any row through.
            System.Data.DataRowView rowCur = this.bsIndani.Current as System.Data.DataRowView;
            for (int i = 0; i < this.drs.Length; i++)
            {
                // A row counts as a duplicate when the identity number, the month (compared
                // trimmed), the year, the rate code and the accrual type all match an existing row.
                // Category and the sums are not part of this key.
                if (rowCur["TAB1_NUMIDENT"].ToString() == this.drs[i]["TAB1_NUMIDENT"].ToString() &&
                    rowCur["TAB1_PAY_MNTH"].ToString().Trim() == this.drs[i]["TAB1_PAY_MNTH"].ToString().Trim() &&
                    rowCur["TAB1_PAY_YEAR"].ToString() == this.drs[i]["TAB1_PAY_YEAR"].ToString() &&
                    rowCur["TAB1_ZIC"].ToString() == this.drs[i]["TAB1_ZIC"].ToString() &&
                    rowCur["TAB1_PAY_TP"].ToString() == this.drs[i]["TAB1_PAY_TP"].ToString())
                {
                    MsgBox.Show("Даний запис вже існує",
                        Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Валидация ввода только цифр
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utxtMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the box. Backspace (code 8) is also a control
            // character, so it passes either way. The month and year boxes share this handler.
            if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != (char)8 && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        #endregion

        #endregion

        #region Компоненты формы

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton("show");
            EditorButton editorButton2 = new EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            EditorButton editorButton3 = new EditorButton("show");
            EditorButton editorButton4 = new EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            EditorButton editorButton5 = new EditorButton("show");
            EditorButton editorButton6 = new EditorButton("del");
            EditorButton editorButton7 = new EditorButton("show");
            EditorButton editorButton8 = new EditorButton("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            EditorButton editorButton9 = new EditorButton("show");
            EditorButton editorButton10 = new EditorButton("del");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            EditorButton editorButton11 = new EditorButton("show");
            EditorButton editorButton12 = new EditorButton("del");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            EditorButton editorButton13 = new EditorButton("show");
            EditorButton editorButton14 = new EditorButton("del");
            this.ultraGroupBox1 = new UltraGroupBox();
            this.utxtStavka = new UltraTextEditor();
            this.utxtCatCode = new UltraTextEditor();
            this.utxtIPN = new UltraTextEditor();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.utxtInsPay = new UltraTextEditor();
            this.ultraLabel7 = new UltraLabel();
            this.utxtInsIncoming = new UltraTextEditor();
            this.utxtInconing = new UltraTextEditor();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraGroupBox5 = new UltraGroupBox();
            this.utxtYear = new UltraTextEditor();
            this.utxtMonth = new UltraTextEditor();
            this.ultraLabel9 = new UltraLabel();
            this.ultraLabel8 = new UltraLabel();
            this.utxtTypeProfit = new UltraTextEditor();
            this.ultraLabel13 = new UltraLabel();
            this.ultraGroupBox3 = new UltraGroupBox();
            this.ucheSpecExp = new UltraCheckEditor();
            this.ucheWorkBook = new UltraCheckEditor();
            this.ubtnCancel = new UltraButton();
            this.ubtnOk = new UltraButton();
            this.bsIndani = new System.Windows.Forms.BindingSource(this.components);
            this.utxtSecondName = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.utxtName = new UltraTextEditor();
            this.ultraLabel10 = new UltraLabel();
            this.utxtSurname = new UltraTextEditor();
            this.ultraLabel11 = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTypeProfit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtSecondName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.utxtName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.utxtSurname);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.utxtStavka);
            this.ultraGroupBox1.Controls.Add(this.utxtCatCode);
            this.ultraGroupBox1.Controls.Add(this.utxtIPN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(598, 188);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Застрахована особа (ЗО)";
            // 
            // utxtStavka
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtStavka.Appearance = appearance1;
            this.utxtStavka.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            editorButton2.Visible = false;
            this.utxtStavka.ButtonsRight.Add(editorButton1);
            this.utxtStavka.ButtonsRight.Add(editorButton2);
            this.utxtStavka.Location = new System.Drawing.Point(252, 154);
            this.utxtStavka.MaxLength = 1000;
            this.utxtStavka.Name = "utxtStavka";
            this.utxtStavka.ReadOnly = true;
            this.utxtStavka.Size = new System.Drawing.Size(332, 21);
            this.utxtStavka.TabIndex = 5;
            this.utxtStavka.EditorButtonClick += new EditorButtonEventHandler(this.utxtStavka_EditorButtonClick);
            // 
            // utxtCatCode
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtCatCode.Appearance = appearance2;
            this.utxtCatCode.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            editorButton4.Visible = false;
            this.utxtCatCode.ButtonsRight.Add(editorButton3);
            this.utxtCatCode.ButtonsRight.Add(editorButton4);
            this.utxtCatCode.Location = new System.Drawing.Point(252, 127);
            this.utxtCatCode.MaxLength = 1000;
            this.utxtCatCode.Name = "utxtCatCode";
            this.utxtCatCode.ReadOnly = true;
            this.utxtCatCode.Size = new System.Drawing.Size(332, 21);
            this.utxtCatCode.TabIndex = 4;
            this.utxtCatCode.EditorButtonClick += new EditorButtonEventHandler(this.utxtCatCode_EditorButtonClick);
            // 
            // utxtIPN
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPN.Appearance = appearance3;
            this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            editorButton6.Visible = false;
            this.utxtIPN.ButtonsRight.Add(editorButton5);
            this.utxtIPN.ButtonsRight.Add(editorButton6);
            this.utxtIPN.Location = new System.Drawing.Point(252, 19);
            this.utxtIPN.MaxLength = 10;
            this.utxtIPN.Name = "utxtIPN";
            this.utxtIPN.ReadOnly = true;
            this.utxtIPN.Size = new System.Drawing.Size(140, 21);
            this.utxtIPN.TabIndex = 0;
            this.utxtIPN.EditorButtonClick += new EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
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
            this.ultraGroupBox2.Controls.Add(this.utxtInsPay);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.utxtInsIncoming);
            this.ultraGroupBox2.Controls.Add(this.utxtInconing);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 206);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(598, 101);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Заробіток";
            // 
            // utxtInsPay
            // 
            this.utxtInsPay.Location = new System.Drawing.Point(456, 69);
            this.utxtInsPay.MaxLength = 10;
            this.utxtInsPay.Name = "utxtInsPay";
            this.utxtInsPay.Size = new System.Drawing.Size(128, 21);
            this.utxtInsPay.TabIndex = 2;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(5, 73);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(349, 14);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Сума страхових внесків за звітний місяць (із заробітку / доходу) :";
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
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.utxtYear);
            this.ultraGroupBox5.Controls.Add(this.utxtMonth);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox5.Controls.Add(this.utxtTypeProfit);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox5.Location = new System.Drawing.Point(12, 313);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(370, 110);
            this.ultraGroupBox5.TabIndex = 2;
            this.ultraGroupBox5.Text = "Нарахування";
            // 
            // utxtYear
            // 
            this.utxtYear.Location = new System.Drawing.Point(61, 73);
            this.utxtYear.MaxLength = 4;
            this.utxtYear.Name = "utxtYear";
            this.utxtYear.Size = new System.Drawing.Size(47, 21);
            this.utxtYear.TabIndex = 2;
            this.utxtYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtMonth_KeyPress);
            // 
            // utxtMonth
            // 
            this.utxtMonth.Location = new System.Drawing.Point(61, 46);
            this.utxtMonth.MaxLength = 2;
            this.utxtMonth.Name = "utxtMonth";
            this.utxtMonth.Size = new System.Drawing.Size(47, 21);
            this.utxtMonth.TabIndex = 1;
            this.utxtMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtMonth_KeyPress);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(8, 77);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(26, 14);
            this.ultraLabel9.TabIndex = 13;
            this.ultraLabel9.Text = "Рік :";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(8, 50);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "Місяць :";
            // 
            // utxtTypeProfit
            // 
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            this.utxtTypeProfit.ButtonsRight.Add(editorButton7);
            this.utxtTypeProfit.ButtonsRight.Add(editorButton8);
            this.utxtTypeProfit.Location = new System.Drawing.Point(61, 19);
            this.utxtTypeProfit.MaxLength = 1000;
            this.utxtTypeProfit.Name = "utxtTypeProfit";
            this.utxtTypeProfit.ReadOnly = false;
            this.utxtTypeProfit.Size = new System.Drawing.Size(295, 21);
            this.utxtTypeProfit.TabIndex = 0;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(8, 23);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel13.TabIndex = 5;
            this.ultraLabel13.Text = "Тип :";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ucheSpecExp);
            this.ultraGroupBox3.Controls.Add(this.ucheWorkBook);
            this.ultraGroupBox3.Location = new System.Drawing.Point(388, 313);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(222, 73);
            this.ultraGroupBox3.TabIndex = 3;
            this.ultraGroupBox3.Text = "Інше";
            // 
            // ucheSpecExp
            // 
            this.ucheSpecExp.Location = new System.Drawing.Point(10, 45);
            this.ucheSpecExp.Name = "ucheSpecExp";
            this.ucheSpecExp.Size = new System.Drawing.Size(206, 20);
            this.ucheSpecExp.TabIndex = 1;
            this.ucheSpecExp.Text = "Ознака наявності спец стажу";
            // 
            // ucheWorkBook
            // 
            this.ucheWorkBook.Location = new System.Drawing.Point(10, 19);
            this.ucheWorkBook.Name = "ucheWorkBook";
            this.ucheWorkBook.Size = new System.Drawing.Size(206, 20);
            this.ucheWorkBook.TabIndex = 0;
            this.ucheWorkBook.Text = "Ознака наявності трудової книжки";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(535, 402);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 5;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Location = new System.Drawing.Point(454, 402);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 4;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // utxtSecondName
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSecondName.Appearance = appearance4;
            this.utxtSecondName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            editorButton10.Visible = false;
            this.utxtSecondName.ButtonsRight.Add(editorButton9);
            this.utxtSecondName.ButtonsRight.Add(editorButton10);
            this.utxtSecondName.Location = new System.Drawing.Point(252, 100);
            this.utxtSecondName.MaxLength = 250;
            this.utxtSecondName.Name = "utxtSecondName";
            this.utxtSecondName.ReadOnly = true;
            this.utxtSecondName.Size = new System.Drawing.Size(332, 21);
            this.utxtSecondName.TabIndex = 3;
            this.utxtSecondName.EditorButtonClick += new EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 104);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel2.TabIndex = 12;
            this.ultraLabel2.Text = "По батькові :";
            // 
            // utxtName
            // 
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance5;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton11.Key = "show";
            editorButton11.Text = "...";
            editorButton12.Key = "del";
            editorButton12.Text = " X ";
            editorButton12.Visible = false;
            this.utxtName.ButtonsRight.Add(editorButton11);
            this.utxtName.ButtonsRight.Add(editorButton12);
            this.utxtName.Location = new System.Drawing.Point(252, 73);
            this.utxtName.MaxLength = 250;
            this.utxtName.Name = "utxtName";
            this.utxtName.ReadOnly = true;
            this.utxtName.Size = new System.Drawing.Size(332, 21);
            this.utxtName.TabIndex = 2;
            this.utxtName.EditorButtonClick += new EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(10, 77);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel10.TabIndex = 11;
            this.ultraLabel10.Text = "Ім'я :";
            // 
            // utxtSurname
            // 
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSurname.Appearance = appearance6;
            this.utxtSurname.BackColor = System.Drawing.Color.Cornsilk;
            editorButton13.Key = "show";
            editorButton13.Text = "...";
            editorButton14.Key = "del";
            editorButton14.Text = " X ";
            editorButton14.Visible = false;
            this.utxtSurname.ButtonsRight.Add(editorButton13);
            this.utxtSurname.ButtonsRight.Add(editorButton14);
            this.utxtSurname.Location = new System.Drawing.Point(252, 46);
            this.utxtSurname.MaxLength = 250;
            this.utxtSurname.Name = "utxtSurname";
            this.utxtSurname.ReadOnly = true;
            this.utxtSurname.Size = new System.Drawing.Size(332, 21);
            this.utxtSurname.TabIndex = 1;
            this.utxtSurname.EditorButtonClick += new EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(10, 50);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel11.TabIndex = 8;
            this.ultraLabel11.Text = "Прізвище :";
            // 
            // FormIndaniOther
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(618, 437);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox5);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormIndaniOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Таблиця 7 додатку 4. Суми нараховані за дні тимчасової непрацездатності, щорічні та додаткові відпуски та суми нараховані у минулих періодах";
            this.Load += new System.EventHandler(this.FormIndaniOther_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTypeProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
