/*
 * Edits one DataRowView through spBS in a modal dialog. CallFormSP sets the data source, mode and
 * comparison rows, shows the dialog, then commits or cancels the pending edit depending on the
 * result. On load, six editors are bound to the TAB1_A2 to TAB1_A7 columns. The editor buttons
 * fill the identification number and the three name parts from the "physpersons" lookup, or clear
 * them. OK closes the dialog only after CheckFrm accepts the input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.TELDANEX.MothlyPersonification.SP
{
    public partial class FormSP : FormZBase
    {
        /// <summary>
        /// Rows that the current TAB1_A2 must not match. CheckFrm reads its Length without a null
        /// check, so CallFormSP needs a non-null array, which may be empty.
        /// </summary>
        private DataRow[] drs;
        /// <summary>
        /// Read only in FormSP_Load, where only Show changes the editors.
        /// </summary>
        private EFormType formType;

        public FormSP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are set before ShowDialog because FormSP_Load runs during ShowDialog and
        /// needs spBS's data source and formType. Only DialogResult.OK commits the edit and returns
        /// true. Cancel or closing the window calls CancelEdit and returns false. Dispose is called
        /// in both branches because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        public static bool CallFormSP(System.Data.DataRowView drv, System.Data.DataRow[] drs, EFormType formType)
        {
            EvreTix.TELDANEX.MothlyPersonification.SP.FormSP frmSP = new FormSP();
            frmSP.spBS.DataSource = drv;
            frmSP.formType = formType;
            frmSP.drs = drs;

            if (frmSP.ShowDialog()== DialogResult.OK)
            {
                frmSP.spBS.EndEdit();
                frmSP.Dispose();
                return true;
            }
            else 
            {
                frmSP.spBS.CancelEdit();
                frmSP.Dispose();
                return false;
            }
           
        }

        private void utxtIPN_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // With no current item, both buttons do nothing.
            if (spBS.Current != null)
            {
                DataRowView drv = (DataRowView)spBS.Current;
                
                if (e.Button.Key == "show")
                {
                    String num = string.Empty;
                    // A DBNull number is passed to the lookup as an empty string.
                    if (drv["TAB1_A2"] != DBNull.Value)
                    {
                        num = drv["TAB1_A2"].ToString();
                    }
                    Dictionary<string, object> dSpr = FormZvitSpr.GetRecord("physpersons", num);
                                       
                    // Only a result with more than one entry is applied; an empty or single-entry
                    // dictionary leaves the row unchanged.
                    if (dSpr.Count > 1)
                    {
                        drv["TAB1_A2"] = dSpr["NUM"].ToString();
                        String surname = string.Empty;
                        String name = string.Empty;
                        String secondname = string.Empty;
                        String runame = dSpr["NAME"].ToString();
                        // NAME is split at its first two spaces. For "Aaa Bbb Ccc": pos=3 gives
                        // surname "Aaa" and leaves "Bbb Ccc", then pos=3 gives name "Bbb" and
                        // secondname "Ccc". With one word the surname is the whole string and the
                        // other two parts stay empty. Any words after the second space all go into
                        // secondname.
                        int pos = runame.IndexOf(' ');
                        surname = runame;
                        if (pos!=-1)
                        {
                            surname = surname.Remove(pos).Trim();
                            runame = runame.Remove(0, pos).Trim();

                            name = runame;
                            pos = name.IndexOf(' ');
                            if (pos!=-1)
                            {
                                name = name.Remove(pos).Trim();
                                runame = runame.Remove(0, pos).Trim();

                                secondname = runame.Trim();
                            }
                        }
                        drv["TAB1_A5"] = surname;
                        drv["TAB1_A6"] = name;
                        drv["TAB1_A7"] = secondname;
                        utxtIPN.Text = drv["TAB1_A2"].ToString();
                        utxtSurname.Text = drv["TAB1_A5"].ToString();
                        utxtName.Text = drv["TAB1_A6"].ToString();
                        utxtSecondName.Text = drv["TAB1_A7"].ToString();
                    }
                }
                else 
                {
                    // Reached for any key other than "show", which here is "del". It sets all four
                    // columns to DBNull and empties the editors.
                    drv["TAB1_A2"] = DBNull.Value;
                    drv["TAB1_A5"] = DBNull.Value;
                    drv["TAB1_A6"] = DBNull.Value;
                    drv["TAB1_A7"] = DBNull.Value;
                    utxtIPN.Text = string.Empty;
                    utxtSurname.Text = string.Empty;
                    utxtName.Text = string.Empty;
                    utxtSecondName.Text = string.Empty;
                }
            }
        }

        private void FormSP_Load(object sender, EventArgs e)
        {
            // The bindings are added here, not in the constructor, because spBS gets its
            // DataSource only after construction.
            utxtIPN.DataBindings.Add("Text", spBS, "TAB1_A2", true);
            utxtSurname.DataBindings.Add("Text", spBS, "TAB1_A5", true);
            utxtName.DataBindings.Add("Text", spBS, "TAB1_A6", true);
            utxtSecondName.DataBindings.Add("Text", spBS, "TAB1_A7", true);
            utxtBeg.DataBindings.Add("Text", spBS, "TAB1_A3",true);
            utxtEnd.DataBindings.Add("Text", spBS, "TAB1_A4",true);
            // New keeps the designer settings. Any value other than Show leaves the day fields
            // editable.
            switch (formType)
            {
                case EFormType.New:
                    break;
                case EFormType.Show:
                    utxtBeg.ReadOnly = true;
                    utxtEnd.ReadOnly = true;
                    break;
            }
        }

        /// <summary>
        /// DialogResult is set only on success, so a failed check keeps the dialog open.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (CheckFrm())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Lets through digits, backspace (char 8) and other control characters; any other
        /// keystroke is discarded.
        /// </summary>
        private void utxtBeg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8) && ! Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing an error and focusing the
        /// empty editor where there is one. An identification number equal, as a string, to TAB1_A2
        /// in any row of drs is rejected as a duplicate.
        /// </summary>
        private bool CheckFrm() 
        {
            if (string.IsNullOrEmpty(utxtIPN.Text))
            {
                MsgBox.Show("Поле \"Номер облікової картки ЗО по ДРФО ДПС\" обов'язкове для заповнення", Client.Globals.PrgName,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtIPN.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtSurname.Text))
            {
                MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення", Client.Globals.PrgName,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtSurname.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtName.Text))
            {
                MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення", Client.Globals.PrgName,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utxtSecondName.Text))
            {
                MsgBox.Show("Поле \"По батькові\" обов'язкове для заповнення", Client.Globals.PrgName,
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtSecondName.Focus();
                return false;
            }
            DataRowView drV = spBS.Current as DataRowView;
            for (int i=0; i < drs.Length; i++ )
            {
                if (drV["TAB1_A2"].ToString() == drs[i]["TAB1_A2"].ToString())
                {
                    MsgBox.Show("Даний запис вже існує", Client.Globals.PrgName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
    
                }
            }



            return true;
        }
    }
}
