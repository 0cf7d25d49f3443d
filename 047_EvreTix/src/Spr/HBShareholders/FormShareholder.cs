/*
 * A modal WinForms dialog edits one person row, either in a shareholder table or, when the bound
 * table is named HBOTHERPHYS, in an other-persons table. CallFormShareholder binds a DataRowView
 * to dtbindingSource, the Load handler binds each editor to a column, and the OK button or the
 * close prompt runs SaveForm. SaveForm validates through CheckTin, and through CheckINNFormat for
 * 10-digit numbers, then builds NAME, checks the TN for duplicates and sends the table through
 * IPersonSpr. The hasChanges and isSave flags, set by BindingComplete and SaveForm, decide whether
 * OK closes the dialog, whether Add saves first and whether closing asks to save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using System.Text;
using EvreTix.Properties;
using System.Text.RegularExpressions;
using Infragistics.Shared;
using ZvitData;

namespace EvreTix.Spr.HBShareholders
{
    /// <summary>
    /// Every read and write goes through the DataRowView currently held by dtbindingSource, which
    /// "Додати новий" can replace with a fresh row while the dialog stays open.
    /// </summary>
    public class FormShareholder : FormZBase
    {
        /// <summary>
        /// Set on the first value a control pushes into the row (BindingComplete) and cleared after
        /// a successful save or a new row; drives the close prompt and the save-before-add step.
        /// </summary>
        private bool hasChanges;
        /// <summary>
        /// True only after SaveForm has run every check and stored the row; ubtnOk and FormClosing
        /// read it right after calling SaveForm.
        /// </summary>
        private bool isSave;
        /// <summary>
        /// TN loaded with the row (0 when empty); the duplicate TN lookup runs only when the
        /// entered TN differs from it.
        /// </summary>
        private int old_tn;
        /// <summary>
        /// Identification number loaded with the row; the duplicate number lookup runs only when
        /// the text differs from it.
        /// </summary>
        private string old_tin;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheNotUsed;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteBirthdate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbUKR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceSex;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheSPD;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteAdd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTaxInsp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtINN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.BindingSource dtbindingSource;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uteTn;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubntAddPerson;

        #region object

        /// <summary>
        /// Resolved from the environment provider on every access, so each use makes a new provider
        /// call; the as cast gives null if the provider returns another type.
        /// </summary>
        private IPersonSpr iPersonSpr => MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
        #endregion

        public FormShareholder()
        {
            InitializeComponent();

            // Only the Cancel and Add buttons get the shared style, and only outside the CITUS
            // interop mode.
            if (Globals.InteropMode != PrgInteropMode.CITUS)
            {
                Common.UI.CustomControls.SetButtonsStyle(new[] { ubtnCancel, ubntAddPerson });
            }
        }

        /// <summary>
        /// Shows the dialog for drv and commits or rolls back the row's pending edit based on the
        /// dialog result.
        /// </summary>
        public static void CallFormShareholder(DataRowView drv)
        {
            using (var frm = new FormShareholder())
            {
                frm.dtbindingSource.DataSource = drv;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A row still without a CODE is marked with -1 before EndEdit;
                        // ubntAddPerson_Click also treats -1 as "not saved yet".
                        if (drv["CODE"] == DBNull.Value)
                            drv["CODE"] = -1;
                        drv.EndEdit();
                        return;

                    }
                    catch (Exception)
                    {
                        // Any failure while committing rolls the row back and returns quietly,
                        // with no message to the user.
                        drv.CancelEdit();
                        return;
                    }
                }
                else drv.CancelEdit();
            }
        }

        /// <summary>
        /// Bindings are added here, not in the designer, with formatting enabled so DBNull and
        /// typed values convert for the editors.
        /// </summary>
        private void FormShareholder_Load(object sender, EventArgs e)
        {
            // Item value 0 is male and 1 is female; CheckINNFormat compares SelectedIndex against
            // the ninth digit using this order.
            uceSex.Items.Add(0, "чоловіча");
            uceSex.Items.Add(1, "жіноча");
            uceSex.SelectedIndex = 0;
            ucbUKR.DataBindings.Add("Checked", dtbindingSource, "UKR_GROMAD", true);
            utxtINN.DataBindings.Add("Text", dtbindingSource, "NUM", true);
            utxtLName.DataBindings.Add("Text", dtbindingSource, "LASTNAME", true);
            utxtFName.DataBindings.Add("Text", dtbindingSource, "FIRSTNAME", true);
            utxtMName.DataBindings.Add("Text", dtbindingSource, "MIDDLENAME", true);
            uceSex.DataBindings.Add("Value", dtbindingSource, "SEX", true);
            udteBirthdate.DataBindings.Add("Value", dtbindingSource, "BIRTHDATE", true);
            utxtTaxInsp.DataBindings.Add("Text", dtbindingSource, "TAXINSPNAME", true);
            udteAdd.DataBindings.Add("Value", dtbindingSource, "DATEADD", true);
            udteEnd.DataBindings.Add("Value", dtbindingSource, "DATEEND", true);
            ucheNotUsed.DataBindings.Add("Checked", dtbindingSource, "NOTUSED", true);
            ucheSPD.DataBindings.Add("Checked", dtbindingSource, "SPD", true);
            uteTn.DataBindings.Add("Value", dtbindingSource, "TN", true);

            // The old values are taken after binding, so they reflect the loaded row; an empty TN
            // counts as 0.
            if (uteTn.Value == DBNull.Value || uteTn.Value == null)
                old_tn = 0;
            else
                old_tn = Convert.ToInt32(uteTn.Value);
            old_tin = utxtINN.Text;

            // The same form serves both tables; only the title changes for HBOTHERPHYS.
            if ((dtbindingSource.Current as DataRowView).DataView.Table.TableName == "HBOTHERPHYS")
            {
                Text = "Інша особа";
            }
        }

        /// <summary>
        /// The tax inspection editor is read-only and changed only through its two buttons.
        /// </summary>
        private void utxtTaxInsp_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (dtbindingSource.Current != null)
            {
                DataRowView drv = (DataRowView)dtbindingSource.Current;
                if (e.Button.Key == "show")
                {
                    var rowNum = string.Empty;
                    if (drv["TAXINSPNUM"] != DBNull.Value)
                        rowNum = drv["TAXINSPNUM"].ToString();
                    // Opens the hbtaxinsp lookup positioned on the current number; an empty string
                    // is passed when the row has none.
                    var recVal = FormZvitSpr.GetRecord("hbtaxinsp", rowNum);
                    // A result with more than one entry is taken as a chosen record; otherwise the
                    // row stays unchanged.
                    if (recVal.Count > 1)
                    {
                        drv["TAXINSPNUM"] = recVal["NUM"].ToString().Trim();
                        drv["TAXINSPNAME"] = recVal["NAME"];
                        // The text is set directly as well as through the row, so the read-only
                        // editor shows the new name at once.
                        utxtTaxInsp.Text = recVal["NAME"].ToString();
                    }
                }
                else
                {
                    // Any key other than "show" (the "del" button) clears both the number and the
                    // name.
                    drv["TAXINSPNUM"] = DBNull.Value;
                    drv["TAXINSPNAME"] = DBNull.Value;
                    utxtTaxInsp.Text = String.Empty;
                }

            }

        }
        /// <summary>
        /// DialogResult is set only after a successful save, so a failed check leaves the dialog
        /// open with focus on the faulty field.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            SaveForm();
            if (isSave)
                DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Saves the current row if needed and then replaces it in the editor with a new blank row
        /// of the same DataView.
        /// </summary>
        private void ubntAddPerson_Click(object sender, EventArgs e)
        {
            if (dtbindingSource.Current == null) return;
            // A row that was never stored (CODE null or -1) is always saved first, even if nothing
            // was typed.
            if ((dtbindingSource.Current as DataRowView)["CODE"] == DBNull.Value || Convert.ToInt32((dtbindingSource.Current as DataRowView)["CODE"]) == -1)
            {
                hasChanges = true;
            }
            if (hasChanges)
                SaveForm();
            // If the save fails, no new row is added and the user stays on the current one.
            if (!hasChanges || ((hasChanges) && isSave))
            {
                // The new row gets defaults: unsaved marker CODE -1, the current firm, flags off,
                // no dates and Ukrainian citizen checked.
                var drNew = (dtbindingSource.Current as DataRowView).DataView.AddNew();
                drNew["CODE"] = -1;
                drNew["IDORG"] = ZvitClientInterface.Client.Globals.CurrentFirm;
                drNew["NOTUSED"] = 0;
                drNew["SPD"] = 0;
                drNew["BIRTHDATE"] = DBNull.Value;
                drNew["DATEADD"] = DBNull.Value;
                drNew["DATEEND"] = DBNull.Value;
                drNew["UKR_GROMAD"] = 1;
                // Rebinding to the new row makes every bound editor show its values.
                dtbindingSource.DataSource = drNew;

                hasChanges = false;
                isSave = false;
                // Resetting the old values makes the duplicate TN and number checks apply to
                // whatever is entered for the new row.
                old_tn = 0;
                old_tin = string.Empty;
            }
        }

        /// <summary>
        /// Clears isSave first, so any early return reports a failed save to the caller.
        /// </summary>
        private void SaveForm()
        {
            isSave = false;
            if (!CheckTin())
                return;
            if (dtbindingSource.Current != null)
            {
                var current = dtbindingSource.Current as DataRowView;

                // NAME is "LASTNAME FIRSTNAME MIDDLENAME" limited to 60 characters.
                StringBuilder fullAdd = new StringBuilder();
                fullAdd.Append(current["LASTNAME"]);
                fullAdd.Append(" ");
                fullAdd.Append(current["FIRSTNAME"]);
                fullAdd.Append(" ");
                fullAdd.Append(current["MIDDLENAME"]);
                // Setting Length to 60 cuts a longer name, or pads a shorter one with '\0'
                // characters, which the Trim below removes together with trailing spaces; for
                // example, an empty middle name leaves "Last First " padded to 60, and the result
                // is "Last First".
                fullAdd.Length = 60;
                current["NAME"] = fullAdd.ToString().Trim(new[] { ' ', (char)0 });
                fullAdd.Length = 0;

                // An empty TN is stored as 0 before the duplicate check.
                if (current["TN"] == DBNull.Value)
                    current["TN"] = 0;
            }
            // Runs only for a TN that is set and changed; any row of the same firm and table with
            // that TN blocks the save, and the NAME and TN written above stay in the row.
            if ((uteTn.Value != DBNull.Value) && (uteTn.Value != null) && (old_tn != Convert.ToInt32(uteTn.Value)))
                if (!string.IsNullOrEmpty(GetIPNByTN(Convert.ToInt32(uteTn.Value), (dtbindingSource.Current as DataRowView).DataView.Table.TableName)))
                {
                    MsgBox.Show(string.Format("Табельний номер {0} вже існує", uteTn.Value), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    uteTn.Focus();
                    return;
                }
            // Pushes pending control values into the row before it is sent to the service.
            dtbindingSource.EndEdit();
            if ((dtbindingSource.Current as DataRowView).DataView.Table.TableName == "HBOTHERPHYS")
            {
                // Other persons are sent as the whole table; shareholders send only changed rows,
                // and the returned value becomes the row's CODE.
                iPersonSpr.UpdateOtherPersons((dtbindingSource.Current as DataRowView).DataView.Table);
            }
            else
            {
                (dtbindingSource.Current as DataRowView).Row["CODE"] = iPersonSpr.UpdateShareholder((dtbindingSource.Current as DataRowView).DataView.Table.GetChanges());
            }
            (dtbindingSource.Current as DataRowView).DataView.Table.AcceptChanges();
            isSave = true;
            hasChanges = false;

        }

        /// <summary>
        /// Returns the NUM of the first row with this TN among the current firm's rows of the
        /// matching table, or an empty string when none has it.
        /// </summary>
        private string GetIPNByTN(int currTn, string tableName)
        {
            DataTable hbphys;
            if (tableName == "HBOTHERPHYS")
            {
                hbphys = iPersonSpr.GetOtherPersons(ZvitClientInterface.Client.Globals.CurrentFirm);
            }
            else
            {
                hbphys = iPersonSpr.GetShareholders(ZvitClientInterface.Client.Globals.CurrentFirm);
            }
            DataRow[] selecrows = hbphys.Select(string.Format("TN = {0}", currTn));
            if (selecrows.Length > 0)
                return selecrows[0]["NUM"].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Checks in a fixed order and stops at the first failure, after showing a message and
        /// focusing the field: number present, last and first names present and limited to allowed
        /// letters, birth date not in the future, hire date not after dismissal, number format,
        /// number not already used, then CheckINNFormat for 10-digit numbers.
        /// </summary>
        private bool CheckTin()
        {
            if (dtbindingSource.Current == null) return false;

            string Tin = utxtINN.Text.Trim();

            if (string.IsNullOrEmpty(Tin))
            {
                MsgBox.Show("Поле \"Ідентифікаційний номер\" обов'язкове для заповнення!", Globals.PrgName,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtINN.Focus();
                return false;
            }
            // The trimmed names are written back to the editors, so the bound row also gets them
            // without surrounding spaces.
            utxtLName.Text = utxtLName.Text.Trim();
            utxtFName.Text = utxtFName.Text.Trim();

            if (string.IsNullOrEmpty(utxtLName.Text))
            {
                MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення!", Globals.PrgName,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtLName.Focus();
                return false;
            }
            int noAvailCharIndex;
            if (!CheckAvailableChars(utxtLName.Text, out noAvailCharIndex))
            {
                MsgBox.Show("У Прізвищі допустимі лише українські літери!", Globals.PrgName,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetControlFocus(utxtLName, noAvailCharIndex, 1);
                return false;
            }
            if (string.IsNullOrEmpty(utxtFName.Text))
            {
                MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення!", Globals.PrgName,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                utxtFName.Focus();
                return false;
            }
            if (!CheckAvailableChars(utxtFName.Text, out noAvailCharIndex))
            {
                MsgBox.Show("У полі \"Ім'я\" допустимі лише українські літери!", Globals.PrgName,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetControlFocus(utxtFName, noAvailCharIndex, 1);
                return false;
            }


            // Only set dates are compared; each empty date skips its check.
            if (udteBirthdate.Value != null)
            {
                if (Convert.ToDateTime(udteBirthdate.Value) > DateTime.Now)
                {
                    MsgBox.Show("Дата народження не може бути більше поточної дати", Globals.PrgName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    udteBirthdate.Focus();
                    return false;
                }
            }

            if ((udteAdd.Value != null) && (udteEnd.Value != null))
                if (Convert.ToDateTime(udteAdd.Value) > Convert.ToDateTime(udteEnd.Value))
                {
                    MsgBox.Show("Дата прийняття на роботу не може бути більше дати звільнення", Globals.PrgName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    udteAdd.Focus();
                    return false;
                }
            // Index 1 to 3 record which letter pattern matched, in order, and index 0 the
            // all-digit pattern; evaluation stops at the first match, so later entries stay false.
            var getTagins = new bool[4];

            // Accepted letter forms are three Cyrillic letters plus six digits, two letters plus
            // six digits, or "F" plus nine letters or digits.
            if (!(getTagins[1] = Regex.IsMatch(Tin, @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$"))
                && !(getTagins[2] = Regex.IsMatch(Tin, @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$"))
                && !(getTagins[3] = Regex.IsMatch(Tin, @"^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$"))
                )
            {
                // The digit form is 9 or 10 digits; utxtINN is capped at 10 characters by its
                // MaxLength.
                if (!(getTagins[0] = Regex.IsMatch(Tin, @"^[0-9]{9,10}$")))
                {
                    MsgBox.Show("В ідентифікаційному номері введено неправильний формат.\n" +
                                           "Допустимий формат :\n" +
                                           "- NNXXXXXX - серія та номер паспорта;\n" +
                                           "-  ХХХХХХХХХХ - десяти-розрядний номер;\n" +
                                           "- NNNХХХХХХ - три літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування;\n" +
                                           "- FNNNNNNNNN - де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetControlFocus(utxtINN);
                    return false;
                }
            }

            // The lookup compares the untrimmed text with old_tin and runs against a fresh copy of
            // the firm's rows from the service.
            if (utxtINN.Text != old_tin)
            {
                DataTable hbphys;
                if ((dtbindingSource.Current as DataRowView).DataView.Table.TableName == "HBOTHERPHYS")
                {
                    hbphys = iPersonSpr.GetOtherPersons(ZvitClientInterface.Client.Globals.CurrentFirm);
                }
                else
                {
                    hbphys = iPersonSpr.GetShareholders(ZvitClientInterface.Client.Globals.CurrentFirm);
                }
                DataRow[] selecrows = hbphys.Select(string.Format("NUM = '{0}'", utxtINN.Text));
                if (selecrows.Length > 0)
                {
                    MsgBox.Show("ІПН з кодом " + utxtINN.Text + " вже існує", Globals.PrgName,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    utxtINN.Focus();
                    return false;
                }

            }
            // Only 10-digit numbers get the checksum, birth date and sex checks; other
            // accepted formats stop here.
            if (Tin.Length == 10 && !getTagins[3] && !CheckINNFormat(Tin))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when the 10-digit number passes, or when the user answers "No" to a
        /// mismatch prompt and keeps it; returns false when the user chooses "Yes" to correct it.
        /// </summary>
        private Boolean CheckINNFormat(string Tin)
        {
            // One weight for each of the first nine digits; with the 10-character input this
            // method gets, the loop index runs 0 to 8.
            byte[] f = { 10, 5, 7, 9, 4, 6, 10, 5, 7 };
            int j = 0;
            for (int i = 0; i < Tin.Length - 1; i++)
            {
                int iB;
                int.TryParse(Tin.Substring(i, 1), out iB);
                j += iB * f[i];
            }
            // The weighted sum is reduced by 11 and then by 10 into one digit, for example 131
            // gives 10 and then 0, and 125 gives 4 and then 4.
            j = j % 11;
            j = j % 10;
            int code;
            // The tenth character is the check digit; on a mismatch the caret selects it before
            // the prompt.
            if (int.TryParse(Tin.Substring(9, 1), out code))
            {
                if (j != code)
                {
                    SetControlFocus(utxtINN, Tin.Length - 1, 1);
                    if (MsgBox.Show("Контрольний розряд неправильний:" +
                                                "\n" +
                                                "Повинен бути " + j +
                                                "\n" +
                                                "Введений " + (Tin.Substring(9, 1)) +
                                                ".\n\n" +
                                                "Iдентифiкацiйний номер неправильний!" + System.Environment.NewLine + System.Environment.NewLine + "Бажаєте виправити?"
                                                , Globals.PrgName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Error)
                                == DialogResult.No)
                        return true;
                    return false;
                }
            }

            // Uses BIRTHDATE from the bound row, not the editor, and skips this check when the row
            // has no date.
            if ((dtbindingSource.Current as DataRowView)["BIRTHDATE"] != null && (dtbindingSource.Current as DataRowView)["BIRTHDATE"] != DBNull.Value)
            {
                DateTime dt = Convert.ToDateTime((dtbindingSource.Current as DataRowView)["BIRTHDATE"]);
                int Vind;
                if (int.TryParse(Tin.Substring(0, 5), out Vind))
                {
                    // The first five digits must equal the days from 1900-01-01 to the birth date
                    // plus one; for a birth date of 1900-01-01 the value is 1, so the number must
                    // start with 00001, and the message shows the date implied by the entered
                    // digits.
                    if (Vind != (dt.Date.AddDays(1) - (new DateTime(1900, 1, 1))).Days)
                    {
                        if (MsgBox.Show("Дата народження, введена в особовому рахунку, не вiдповiдає" +
                       "\n" + "iдентифiкацiйному номеру!" + "\n" + "\n" +
                       "Введена          : " + dt.ToShortDateString() + "\n" +
                       "Повинна бути : " + new DateTime(1900, 1, 1).AddDays(Vind - 1).ToShortDateString() + "\n" + System.Environment.NewLine + System.Environment.NewLine + "Бажаєте виправити?"
                       , Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            return true;
                        return false;
                    }
                }
            }

            int VindakDo;
            // The ninth digit's parity must match the sex: male (index 0) is rejected for an even
            // digit and female (index 1) for an odd one.
            if (int.TryParse(Tin.Substring(8, 1), out VindakDo))
            {
                if (uceSex.SelectedIndex == 0 && (VindakDo == 0 || VindakDo == 2 || VindakDo == 4 || VindakDo == 6 || VindakDo == 8))
                {
                    if (MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \n" +
                               "iдентифiкацiйному номеру!" + "\n" + "\n" +
                               "Введена        : Чоловiча" + "\n" +
                               "Повинна бути : Жiноча" + "\n" + System.Environment.NewLine + System.Environment.NewLine + "Бажаєте виправити?"
                               , Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        return true;
                    return false;
                }
                if (uceSex.SelectedIndex == 1 && (VindakDo == 1 || VindakDo == 3 || VindakDo == 5 || VindakDo == 7 || VindakDo == 9))
                {
                    if (MsgBox.Show("Стать, введена в особовому рахунку, не вiдповiдає \n" +
                               "iдентифiкацiйному номеру!" + "\n" + "\n" +
                               "Введена        : Жiноча" + "\n" +
                               "Повинна бути : Чоловiча" + "\n" + System.Environment.NewLine + System.Environment.NewLine + "Бажаєте виправити?"
                               , Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        return true;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false with the index of the first rejected character; an empty string passes
        /// with index 0, and a leading Latin letter fails at index 0.
        /// </summary>
        private bool CheckAvailableChars(string source, out int firstNoAvailableIndex)
        {
            firstNoAvailableIndex = 0;
            bool res = true;
            char ch;
            for (int i = 0; i < source.Length; i++)
            {
                // Upper-casing lets one uppercase range test cover both cases of each letter.
                ch = Char.ToUpper(source[i]);
                res = (ch >= 'А' && ch <= 'Я' //{Цифры, анг.буквы и русский алфавит символы запрещены}
                       && ch != 'Ы' && ch != 'Ё' && ch != 'Ъ' && ch != 'Э') ||
                       (ch == 'І' || ch == 'Ї' || ch == 'Є' || ch == 'Ґ' || ch == '\'' || ch == '`' || ch == '\u2018' || ch == '-') ||
                       char.IsWhiteSpace(ch); //{Пробелы, Тире и Апостроф разрешены}

                if (!res)
                {
                    firstNoAvailableIndex = i;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Focuses the text editor and selects selLenght characters from position; other control
        /// types, and controls that can't take focus, are left alone.
        /// </summary>
        private void SetControlFocus(Control control, int position = -1, int selLenght = 0)
        {

            if (!control.CanFocus)
                return;

            if (!(control is Infragistics.Win.UltraWinEditors.UltraTextEditor))
                return;

            Infragistics.Win.UltraWinEditors.UltraTextEditor txt = (control as Infragistics.Win.UltraWinEditors.UltraTextEditor);
            txt.Focus();

            string s = txt.Text;
            // A negative or too large position puts the caret at the end, so the default call
            // places it after the last character with nothing selected.
            if (position < 0 || position > s.Length)
                position = s.Length;

            txt.SelectionStart = position;
            txt.SelectionLength = selLenght;
        }

        /// <summary>
        /// Prompts only when there are unsaved changes; "Yes" saves and keeps the dialog open if
        /// the save fails, while "No" closes and lets the caller cancel the row edit.
        /// </summary>
        private void FormShareholder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (hasChanges)
            {
                if (MsgBox.Show(Resources.AskSaveChanges, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveForm();
                    e.Cancel = !isSave;
                }
            }
        }

        /// <summary>
        /// Any value pushed from a control into the row marks the form as changed; the flag is set
        /// once per change cycle until a save or a new row clears it.
        /// </summary>
        private void dtbindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (!hasChanges && (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate))
            {
                hasChanges = true;
                isSave = false;
            }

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
        /// Builds and lays out the controls; the number editor is limited to 10 characters, the
        /// inspection editor is read-only with "show" and "del" buttons, and Cancel returns
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceFName = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonShow = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonDel = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearanceLName = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceINN = new Infragistics.Win.Appearance();
            this.ucheNotUsed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.udteBirthdate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucbUKR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtMName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.uceSex = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucheSPD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteTn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udteAdd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTaxInsp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtLName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubntAddPerson = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNotUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteBirthdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbUKR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteTn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTaxInsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ucheNotUsed
            // 
            this.ucheNotUsed.Location = new System.Drawing.Point(6, 366);
            this.ucheNotUsed.Name = "ucheNotUsed";
            this.ucheNotUsed.Size = new System.Drawing.Size(317, 20);
            this.ucheNotUsed.TabIndex = 9;
            this.ucheNotUsed.Text = "Не використовується";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.udteBirthdate);
            this.ultraGroupBox1.Controls.Add(this.ucbUKR);
            this.ultraGroupBox1.Controls.Add(this.utxtMName);
            this.ultraGroupBox1.Controls.Add(this.ucheNotUsed);
            this.ultraGroupBox1.Controls.Add(this.utxtFName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox1.Controls.Add(this.uceSex);
            this.ultraGroupBox1.Controls.Add(this.ucheSPD);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox3);
            this.ultraGroupBox1.Controls.Add(this.utxtTaxInsp);
            this.ultraGroupBox1.Controls.Add(this.utxtLName);
            this.ultraGroupBox1.Controls.Add(this.utxtINN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(17, 17);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(340, 392);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Фізична особа";
            // 
            // udteBirthdate
            // 
            this.udteBirthdate.FormatString = "dd.MM.yyyy";
            this.udteBirthdate.Location = new System.Drawing.Point(147, 179);
            this.udteBirthdate.MaskInput = "";
            this.udteBirthdate.Name = "udteBirthdate";
            this.udteBirthdate.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.udteBirthdate.Size = new System.Drawing.Size(102, 21);
            this.udteBirthdate.TabIndex = 6;
            // 
            // ucbUKR
            // 
            this.ucbUKR.Location = new System.Drawing.Point(12, 18);
            this.ucbUKR.Name = "ucbUKR";
            this.ucbUKR.Size = new System.Drawing.Size(311, 20);
            this.ucbUKR.TabIndex = 0;
            this.ucbUKR.Text = "Громадянин України";
            // 
            // utxtMName
            // 
            this.utxtMName.Location = new System.Drawing.Point(147, 125);
            this.utxtMName.MaxLength = 100;
            this.utxtMName.Name = "utxtMName";
            this.utxtMName.Size = new System.Drawing.Size(176, 21);
            this.utxtMName.TabIndex = 4;
            // 
            // utxtFName
            // 
            appearanceFName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFName.Appearance = appearanceFName;
            this.utxtFName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtFName.Location = new System.Drawing.Point(147, 98);
            this.utxtFName.MaxLength = 100;
            this.utxtFName.Name = "utxtFName";
            this.utxtFName.Size = new System.Drawing.Size(176, 21);
            this.utxtFName.TabIndex = 3;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(12, 129);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel20.TabIndex = 16;
            this.ultraLabel20.Text = "По батькові :";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(12, 102);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel19.TabIndex = 15;
            this.ultraLabel19.Text = "Ім'я :";
            // 
            // uceSex
            // 
            this.uceSex.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceSex.Location = new System.Drawing.Point(147, 152);
            this.uceSex.Name = "uceSex";
            this.uceSex.Size = new System.Drawing.Size(102, 21);
            this.uceSex.TabIndex = 5;
            // 
            // ucheSPD
            // 
            this.ucheSPD.Location = new System.Drawing.Point(6, 335);
            this.ucheSPD.Name = "ucheSPD";
            this.ucheSPD.Size = new System.Drawing.Size(317, 25);
            this.ucheSPD.TabIndex = 8;
            this.ucheSPD.Text = "Ознаки фізичної особи СПД";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.uteTn);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox3.Controls.Add(this.udteEnd);
            this.ultraGroupBox3.Controls.Add(this.udteAdd);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 232);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(340, 97);
            this.ultraGroupBox3.TabIndex = 13;
            // 
            // uteTn
            // 
            this.uteTn.Location = new System.Drawing.Point(147, 66);
            this.uteTn.MinValue = 0;
            this.uteTn.Name = "uteTn";
            this.uteTn.PromptChar = ' ';
            this.uteTn.Size = new System.Drawing.Size(102, 21);
            this.uteTn.TabIndex = 4;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 70);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(104, 14);
            this.ultraLabel6.TabIndex = 3;
            this.ultraLabel6.Text = "Табельний номер :";
            // 
            // udteEnd
            // 
            this.udteEnd.FormatString = "dd.MM.yyyy";
            this.udteEnd.Location = new System.Drawing.Point(147, 39);
            this.udteEnd.MaskInput = "";
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.udteEnd.Size = new System.Drawing.Size(100, 21);
            this.udteEnd.TabIndex = 1;
            // 
            // udteAdd
            // 
            this.udteAdd.FormatString = "dd.MM.yyyy";
            this.udteAdd.Location = new System.Drawing.Point(147, 12);
            this.udteAdd.MaskInput = "";
            this.udteAdd.Name = "udteAdd";
            this.udteAdd.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.udteAdd.Size = new System.Drawing.Size(100, 21);
            this.udteAdd.TabIndex = 0;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(12, 42);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Звільнено :";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(12, 14);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel8.TabIndex = 1;
            this.ultraLabel8.Text = "Прийнято :";
            // 
            // utxtTaxInsp
            // 
            editorButtonShow.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButtonShow.Key = "show";
            editorButtonShow.Text = "...";
            editorButtonDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButtonDel.Key = "del";
            editorButtonDel.Text = " X ";
            this.utxtTaxInsp.ButtonsRight.Add(editorButtonShow);
            this.utxtTaxInsp.ButtonsRight.Add(editorButtonDel);
            this.utxtTaxInsp.Location = new System.Drawing.Point(147, 205);
            this.utxtTaxInsp.Name = "utxtTaxInsp";
            this.utxtTaxInsp.ReadOnly = true;
            this.utxtTaxInsp.Size = new System.Drawing.Size(176, 21);
            this.utxtTaxInsp.TabIndex = 7;
            this.utxtTaxInsp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTaxInsp_EditorButtonClick);
            // 
            // utxtLName
            // 
            appearanceLName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtLName.Appearance = appearanceLName;
            this.utxtLName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtLName.Location = new System.Drawing.Point(147, 71);
            this.utxtLName.MaxLength = 100;
            this.utxtLName.Name = "utxtLName";
            this.utxtLName.Size = new System.Drawing.Size(176, 21);
            this.utxtLName.TabIndex = 2;
            // 
            // utxtINN
            // 
            appearanceINN.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtINN.Appearance = appearanceINN;
            this.utxtINN.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtINN.Location = new System.Drawing.Point(147, 44);
            this.utxtINN.MaxLength = 10;
            this.utxtINN.Name = "utxtINN";
            this.utxtINN.Size = new System.Drawing.Size(100, 21);
            this.utxtINN.TabIndex = 1;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 209);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Інспекція :";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 183);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(105, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Дата народження :";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 156);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Стать :";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 75);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Прізвище :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Ідент. номер :";
            // 
            // dtbindingSource
            // 
            this.dtbindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.dtbindingSource_BindingComplete);
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.AutoWidthInLayoutControl = true;
            this.ubtnOk.Location = new System.Drawing.Point(201, 420);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 2;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(282, 420);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 12;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubntAddPerson
            // 
            this.ubntAddPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubntAddPerson.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubntAddPerson.Appearance.Options.UseFont = true;
            this.ubntAddPerson.Location = new System.Drawing.Point(100, 420);
            this.ubntAddPerson.Name = "ubntAddPerson";
            this.ubntAddPerson.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubntAddPerson.Size = new System.Drawing.Size(95, 23);
            this.ubntAddPerson.TabIndex = 1;
            this.ubntAddPerson.Text = "Додати новий";
            this.ubntAddPerson.Click += new System.EventHandler(this.ubntAddPerson_Click);
            // 
            // FormShareholder
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(369, 455);
            this.Controls.Add(this.ubntAddPerson);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShareholder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пайовик";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormShareholder_FormClosing);
            this.Load += new System.EventHandler(this.FormShareholder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucheNotUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteBirthdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbUKR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteTn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTaxInsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtbindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
