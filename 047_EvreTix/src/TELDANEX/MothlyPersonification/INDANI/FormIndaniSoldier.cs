/*
 * Edits one data row in a modal dialog that the static CallFormIndaniSoldier opens: the caller
 * passes a DataRowView, which becomes the BindingSource's data source, and the Load handler binds
 * each editor to a column of that row. The "..." editor buttons pass the current column value to
 * FormZvitSpr.GetRecord and write the returned "NUM" (and, for the person lookup, the split
 * "NAME") back into the row. OK runs CheckFrm, which requires six fields and rejects a duplicate
 * of any row in drs. The caller's row is committed with EndEdit on OK and reverted with CancelEdit
 * otherwise, and the form is disposed afterwards.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;

#endregion

namespace EvreTix.TELDANEX.MothlyPersonification.INDANI
{
    public partial class FormIndaniSoldier : FormZBase
    {
        /// <summary>
        /// Read only in the Load handler, so it must be set before ShowDialog; when true the
        /// category and rate lookups are hidden and income and dates become read-only.
        /// </summary>
        private bool isCanceled;

        /// <summary>
        /// Rows the edited row is compared against for duplicates; CheckFrm loops over it, so it
        /// must be non-null by the time OK is pressed.
        /// </summary>
        private DataRow[] drs;

        public FormIndaniSoldier()

        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the three-argument overload with isCanceled false, so all fields stay editable.
        /// </summary>
        public static bool CallFormIndaniSoldier(DataRowView drv, DataRow[] drs)
        {
            return CallFormIndaniSoldier(drv, drs, false);
        }

        /// <summary>
        /// DataSource, isCanceled and drs are all assigned before ShowDialog because Load and
        /// CheckFrm read them. Returns true only when CheckFrm passed and the row was committed. On
        /// Cancel or close, CancelEdit reverts changes made through the editors and the lookup
        /// handlers. The using block disposes the form, which a modal ShowDialog does not do on
        /// close.
        /// </summary>
        public static bool CallFormIndaniSoldier(DataRowView drv, DataRow[] drs, bool isCanceled)
        {
            using (FormIndaniSoldier frm = new FormIndaniSoldier())
            {
                frm.bsIndani.DataSource = drv;
                frm.isCanceled = isCanceled;
                frm.drs = drs;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.bsIndani.EndEdit();

                    return true;
                }
                else
                {
                    frm.bsIndani.CancelEdit();
                    return false;
                }
            }


        }

        /// <summary>
        /// Bindings are created here rather than in the constructor because the BindingSource has
        /// no data source until CallFormIndaniSoldier sets it.
        /// </summary>
        private void FormIndaniSoldier_Load(object sender, EventArgs e)
        {
            utxtCatCode.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_ZO", true));
            utxtInconing.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_SUM", true));





            utxtIPN.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_NUMIDENT", true));
            utxtSurname.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_LN", true));
            utxtName.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_NM", true));
            utxtSecondName.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_FTN", true));

            utxtStavka.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_ZIC", true));

            utxtBeg.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_START_DT", true));
            utxtEnd.DataBindings.Add(new Binding("Text", bsIndani, "TAB1_STOP_DT", true));


            // The IPN and name lookups are not touched here, so they stay usable in this mode.
            if (isCanceled)
            {
                utxtCatCode.ButtonsRight["show"].Visible = false;
                utxtStavka.ButtonsRight["show"].Visible = false;
                utxtInconing.ReadOnly = true;
                utxtBeg.ReadOnly = true;
                utxtEnd.ReadOnly = true;
            }
        }

        /// <summary>
        /// The designer also wires the surname, name and patronymic editors to this handler, so the
        /// "..." on any of the four runs the same person lookup. The current TAB1_NUMIDENT, or an
        /// empty string when it is DBNull, is passed to GetRecord.
        /// </summary>
        private void utxtIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;

                switch (e.Button.Key)
                {
                    case "show":
                        string key = string.Empty;
                        if (drv["TAB1_NUMIDENT"] != DBNull.Value)
                        {
                            key = drv["TAB1_NUMIDENT"].ToString();
                        }
                        Dictionary<string, object> record = FormZvitSpr.GetRecord("physpersons", key);

                        // The row is updated only when the returned dictionary has more than one
                        // entry; otherwise it is left as it was.
                        if (record.Count > 1)
                        {
                            drv["TAB1_NUMIDENT"] = record["NUM"].ToString();

                            string n1 = string.Empty;
                            string l1 = string.Empty;
                            string f1 = string.Empty;
                            // The name is split at the first two spaces into surname, first name
                            // and the rest. "A B C" gives "A", "B", "C"; "A B C D" puts "C D" into
                            // TAB1_FTN; a single word "A" fills only the surname and leaves the
                            // other two empty.
                            string name = record["NAME"].ToString();
                            int indexStr = name.IndexOf(' ');
                            n1 = name;
                            if (indexStr != -1)
                            {
                                n1 = n1.Remove(indexStr).Trim();
                                name = name.Remove(0, indexStr).Trim();
                                l1 = name;
                                indexStr = l1.IndexOf(' ');
                                if (indexStr != -1)
                                {
                                    l1 = l1.Remove(indexStr).Trim();
                                    name = name.Remove(0, indexStr).Trim();
                                    f1 = name.Trim();
                                }
                            }

                            drv["TAB1_LN"] = n1;
                            drv["TAB1_NM"] = l1;
                            drv["TAB1_FTN"] = f1;

                            // The editors are set directly, in addition to the row, so that they
                            // show the new values at once.
                            utxtIPN.Text = drv["TAB1_NUMIDENT"].ToString();
                            utxtSurname.Text = drv["TAB1_LN"].ToString();
                            utxtName.Text = drv["TAB1_NM"].ToString();
                            utxtSecondName.Text = drv["TAB1_FTN"].ToString();


                        }

                        break;
                    // Any key other than "show", such as "del", clears the identifier and all
                    // three name parts together, so they never keep values from different people.
                    default:

                        drv["TAB1_NUMIDENT"] = DBNull.Value;
                        drv["TAB1_LN"] = DBNull.Value;
                        drv["TAB1_NM"] = DBNull.Value;
                        drv["TAB1_FTN"] = DBNull.Value;
                        utxtIPN.Text = string.Empty;
                        utxtSurname.Text = string.Empty;
                        utxtName.Text = string.Empty;
                        utxtSecondName.Text = string.Empty;


                        break;
                }
            }
        }

        /// <summary>
        /// Works like the person lookup but for TAB1_ZO alone: the current code is passed to
        /// GetRecord and replaced by its "NUM" only when the result has more than one entry.
        /// </summary>
        private void utxtCatCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;

                switch (e.Button.Key)
                {
                    case "show":
                        string key = string.Empty;
                        if (drv["TAB1_ZO"] != DBNull.Value)
                        {
                            key = drv["TAB1_ZO"].ToString();
                        }
                        Dictionary<string, object> record = FormZvitSpr.GetRecord("hbpfu02", key);

                        if (record.Count > 1)
                        {
                            drv["TAB1_ZO"] = record["NUM"].ToString();

                            utxtCatCode.Text = drv["TAB1_ZO"].ToString();
                        }
                        break;
                    default:
                        drv["TAB1_ZO"] = DBNull.Value;
                        utxtCatCode.Text = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern for TAB1_ZIC, whose value also takes part in the duplicate check in
        /// CheckFrm.
        /// </summary>
        private void utxtStavka_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (bsIndani.Current != null)
            {
                DataRowView drv = (DataRowView)bsIndani.Current;

                switch (e.Button.Key)
                {
                    case "show":
                        string key = string.Empty;
                        if (drv["TAB1_ZIC"] != DBNull.Value)
                        {
                            key = drv["TAB1_ZIC"].ToString();
                        }
                        Dictionary<string, object> record = FormZvitSpr.GetRecord("hbpfu01", key);

                        if (record.Count > 1)
                        {
                            drv["TAB1_ZIC"] = record["NUM"].ToString();

                            utxtStavka.Text = drv["TAB1_ZIC"].ToString();
                        }
                        break;
                    default:
                        drv["TAB1_ZIC"] = DBNull.Value;
                        utxtStavka.Text = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// ubtnOk has no designer DialogResult, so the dialog closes only when this sets OK; Enter
        /// reaches this same path through AcceptButton.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (CheckFrm())
            {
                this.DialogResult = DialogResult.OK;

            }
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first empty field gets a message and focus.
        /// Income and the two dates are not required. The checks read the editors' Text, not the
        /// row.
        /// </summary>
        private bool CheckFrm()
        {

            if (string.IsNullOrEmpty(utxtIPN.Text))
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

            if (string.IsNullOrEmpty(utxtName.Text))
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

            // A row counts as a duplicate when both TAB1_NUMIDENT and TAB1_ZIC match as strings.
            // DBNull converts to an empty string, so two rows that are both empty in these columns
            // also match.
            DataRowView drv = bsIndani.Current as DataRowView;

            for (int i = 0; i < drs.Length; i++)
            {
                if (drv["TAB1_NUMIDENT"].ToString() == drs[i]["TAB1_NUMIDENT"].ToString() && drv["TAB1_ZIC"].ToString() == drs[i]["TAB1_ZIC"].ToString())
                {
                    {
                        MsgBox.Show("Даний запис вже існує", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }
            }


            return true;

        }

        /// <summary>
        /// Shared by the start and end editors. Only digits and control keys get through; 8 is the
        /// backspace character.
        /// </summary>
        private void utxtBeg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }
    }
}
