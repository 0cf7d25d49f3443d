/*
 * Edits one row of insured-person earnings data in a modal dialog and reports whether the changes
 * were kept. CallFormIndani points the bsIndani binding source at the given DataRowView, and
 * FormIndani_Load binds each control to a column of that row. The lookup buttons write codes and
 * names straight into the row. OK runs CheckFrm, which checks required fields and rejects a row
 * that duplicates one in drs. After the dialog closes, the caller either commits the row's edit or
 * cancels it.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using System.Data;
using System.Collections.Generic;

namespace EvreTix.TELDANEX.MothlyPersonification.INDANI
{
    public partial class FormIndani : FormZBase
    {
        /// <summary>
        /// When true, FormIndani_Load locks the category, rate, amount and work-book fields; it is
        /// set by the three-argument overload before ShowDialog, so it is in place when Load runs.
        /// </summary>
        private Boolean isCanceled = false;
        /// <summary>
        /// Rows that CheckFrm compares the edited row against for duplicates; CheckFrm reads its
        /// Length, so it must not be null.
        /// </summary>
        private DataRow[] drs;
        public FormIndani()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog in fully editable mode.
        /// </summary>
        public static Boolean CallFormIndani(DataRowView drv, DataRow[] drs)
        {
            return FormIndani.CallFormIndani(drv, drs, false);
        }
        /// <summary>
        /// Returns true only when the dialog closes with OK, which happens only after CheckFrm
        /// passes; Cancel, Escape or closing the window calls CancelEdit, so values typed in or set
        /// by the lookup buttons are rolled back on the row.
        /// </summary>
        public static Boolean CallFormIndani(DataRowView drv, DataRow[] drs, Boolean isCanceled)
        {
            FormIndani form = new FormIndani();
            // With a single DataRowView as source, bsIndani.Current is that row, and every handler
            // below reads and writes it through Current.
            form.bsIndani.DataSource = drv;
            form.isCanceled = isCanceled;
            form.drs = drs;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                form.bsIndani.EndEdit();
                form.Dispose();
                return true;
            }
            else
            {
                form.bsIndani.CancelEdit();
                form.Dispose();
                return false;
            }
        }

        #region Form Actions


        /// <summary>
        /// Binds text boxes to the row's TAB1_ columns and the two check boxes to their Checked
        /// state, so edits flow into the row being edited.
        /// </summary>
        private void FormIndani_Load(object sender, EventArgs e)
        {
            utxtCatCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_ZO", true));
            utxtInconing.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_SUM_TOTAL", true));
            utxtInsIncoming.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_SUM_MAX", true));
            utxtIPN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_NUMIDENT", true));
            utxtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_NM", true));
            utxtSecondName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_FTN", true));
            utxtSurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_LN", true));
            utxtStavka.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_ZIC", true));
            utxtInsPay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIndani, "TAB1_SUM_INS", true));
            ucheWorkBook.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsIndani, "TAB1_OTK", true));
            ucheSpecExp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsIndani, "TAB1_EXP", true));
            // In this mode the surname, name, patronymic and card-number lookups and the
            // special-experience box stay usable, while category, rate, the three amounts and the
            // work-book flag cannot be changed.
            if (isCanceled)
            {
                utxtCatCode.ButtonsRight["show"].Visible = false;                
                utxtStavka.ButtonsRight["show"].Visible = false;
                utxtInconing.ReadOnly = true;
                utxtInsIncoming.ReadOnly = true;
                utxtInsPay.ReadOnly = true;
                ucheWorkBook.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by the card-number, surname, name and patronymic editors. "show" opens the
        /// physpersons lookup positioned on the current card number; any other key clears all four
        /// person columns and boxes.
        /// </summary>
        private void utxtIPN_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;
                if (e.Button.Key == "show")
                {
                    string record = string.Empty;
                    if (drv["TAB1_NUMIDENT"] != DBNull.Value)
                    {
                        record = drv["TAB1_NUMIDENT"].ToString();
                    }
                    Dictionary<string, object> sprData = FormZvitSpr.GetRecord("physpersons", record);
                    // A lookup result with one entry or none is taken as no selection, and the row
                    // is left unchanged.
                    if (sprData.Count > 1)
                    {
                        drv["TAB1_NUMIDENT"] = sprData["NUM"].ToString();
                        String pib = sprData["NAME"].ToString();
                        String lName = string.Empty;
                        String fName = string.Empty;
                        String sName = string.Empty;
                        // NAME is split at spaces into surname, first name and patronymic; for "A
                        // B C D" this gives "A", "B" and "C D", for "A B" it gives "A", "B" and
                        // "", and a single word fills only the surname.
                        int index = pib.IndexOf(' ');

                        lName = pib;
                        if (index != -1)
                        {
                            lName = lName.Remove(index).Trim();
                            pib = pib.Remove(0, index).Trim();

                            fName = pib;
                            index = fName.IndexOf(' ');
                            if (index != -1)
                            {
                                fName = fName.Remove(index).Trim();
                                pib = pib.Remove(0, index).Trim();
                                sName = pib.Trim();
                            }
                        }
                        drv["TAB1_LN"] = lName;
                        drv["TAB1_NM"] = fName;
                        drv["TAB1_FTN"] = sName;

                        // The boxes are read-only, so the new column values are also copied into
                        // them here.
                        utxtIPN.Text = drv["TAB1_NUMIDENT"].ToString();
                        utxtSurname.Text = drv["TAB1_LN"].ToString();
                        utxtName.Text = drv["TAB1_NM"].ToString();
                        utxtSecondName.Text = drv["TAB1_FTN"].ToString();

                    }
                }
                else
                {
                    // Clears the columns with DBNull rather than empty strings, so CheckFrm will
                    // then report the card number as missing.
                    drv["TAB1_NUMIDENT"] = DBNull.Value;
                    drv["TAB1_LN"] = DBNull.Value;
                    drv["TAB1_NM"] = DBNull.Value;
                    drv["TAB1_FTN"] = DBNull.Value;
                    utxtIPN.Text = String.Empty;
                    utxtName.Text = String.Empty;
                    utxtSecondName.Text = String.Empty;
                    utxtSurname.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup pattern as the person editors, using hbpfu02 and storing only its NUM in
        /// TAB1_ZO.
        /// </summary>
        private void utxtCatCode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;
                if (e.Button.Key == "show")
                {
                    string record = string.Empty;
                    if (drv["TAB1_ZO"] != DBNull.Value)
                    {
                        record = drv["TAB1_ZO"].ToString();
                    }
                    Dictionary<string, object> sprData = FormZvitSpr.GetRecord("hbpfu02", record);
                    if (sprData.Count > 1)
                    {
                        drv["TAB1_ZO"] = sprData["NUM"].ToString();
                        utxtCatCode.Text = drv["TAB1_ZO"].ToString();
                    }
                }
                else
                {
                    drv["TAB1_ZO"] = DBNull.Value;
                    utxtCatCode.Text = String.Empty;
                }
            }
        }
        /// <summary>
        /// Same lookup pattern, using hbpfu01 and storing its NUM in TAB1_ZIC.
        /// </summary>
        private void utxtStavka_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;
                if (e.Button.Key == "show")
                {
                    string record = string.Empty;
                    if (drv["TAB1_ZIC"] != DBNull.Value)
                    {
                        record = drv["TAB1_ZIC"].ToString();
                    }
                    Dictionary<string, object> sprData = FormZvitSpr.GetRecord("hbpfu01", record);
                    if (sprData.Count > 1)
                    {
                        drv["TAB1_ZIC"] = sprData["NUM"].ToString();
                        utxtStavka.Text = drv["TAB1_ZIC"].ToString();
                    }
                }
                else
                {
                    drv["TAB1_ZIC"] = DBNull.Value;
                    utxtStavka.Text = String.Empty;
                }
            }
        }

        #endregion

        #region Button Action

        /// <summary>
        /// Setting DialogResult closes the modal form; when CheckFrm fails the form stays open with
        /// focus on the failing field.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (CheckFrm())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        /// <summary>
        /// Checks required fields in screen order and stops at the first empty one with a message
        /// and focus. The three amounts and the two check boxes are not checked. It tests the
        /// controls' Text, not the row's columns.
        /// </summary>
        private Boolean CheckFrm()
        {
            if (String.IsNullOrEmpty(utxtIPN.Text))
            {
                MsgBox.Show("Поле \"Номер облікової картки ЗО по ДРФО ДПА\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtIPN.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(utxtSurname.Text))
            {
                MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtSurname.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(utxtName.Text))
            {
                MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtName.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(utxtSecondName.Text))
            {
                MsgBox.Show("Поле \"По батькові\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtSecondName.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(utxtCatCode.Text))
            {
                MsgBox.Show("Поле \"Код категорії ЗО\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtCatCode.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(utxtStavka.Text))
            {
                MsgBox.Show("Поле \"Код типу ставки і страхового внеску\" обов'язкове для заповнення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                utxtStavka.Focus();
                return false;
            }
            // Duplicate key is card number, special-experience flag and rate code, compared as
            // strings. For a DBNull value ToString gives "", so two rows that both lack a value
            // count as equal on that column.
            DataRowView drv = bsIndani.Current as DataRowView;
            // drs is expected to leave out the row being edited, because any row that matches it
            // on all three values, itself included, makes the check fail.
            for (int i = 0; i < drs.Length; i++)
            {
                if ((drv["TAB1_NUMIDENT"].ToString() == drs[i]["TAB1_NUMIDENT"].ToString()) &&
                    (drv["TAB1_EXP"].ToString() == drs[i]["TAB1_EXP"].ToString()) &&
                    (drv["TAB1_ZIC"].ToString() == drs[i]["TAB1_ZIC"].ToString()))
                {
                    MsgBox.Show("Даний запис вже існує", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        #endregion
        private void utxtIPN_Leave(object sender, EventArgs e)
        {

        }

        private void utxtIPN_Enter(object sender, EventArgs e)
        {

        }

    }
}
