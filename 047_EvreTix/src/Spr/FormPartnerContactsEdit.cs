/*
 * Edits one partner contact in a modal dialog: its name, its description, and its lists of phone
 * numbers and e-mail addresses, with the add buttons allowing up to five of each. Edit copies the
 * caller's PartnerDS into the form's own dataset, filters three binding sources to the contact's
 * id, shows the form, and on OK replaces the caller's three contact tables with the edited copy.
 * The toolbar handlers add and delete grid rows, and the cell-update handlers call EnableOkBtn,
 * which disables OK while any phone or e-mail fails its pattern. Pressing OK runs CheckReqFields,
 * then CheckDuplicates, and sets the OK result only if both pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MELVILIA.Document;
using Infragistics.Win.UltraWinToolbars;

using ZvitData;
using ZvitClientInterface.Client;
using System.Linq;
using ZvitClientInterface;

namespace EvreTix.Spr
{
    public class FormPartnerContactsEdit : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Id of the contact being edited, set by Edit; new phone and e-mail rows get it as
        /// PARTNERCONTACT so they pass the binding-source filters and appear in the grids.
        /// </summary>
        private long _IdPartnerContacts = 0;
        /// <summary>
        /// Set once the domain-check warning has been shown, so a second OK press skips
        /// CorrectMails; any e-mail cell edit resets it to false, forcing a fresh check.
        /// </summary>
        private bool eMailsChecked = false;

        /// <summary>
        /// Pairs each toolbar tool key with another name and is passed to the toolbar image setup
        /// in the constructor for both toolbars.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "del_rec", "delete_item" },
            { "add_rec", "add_item" },
            { "edit_rec", "edit_item" }
        };

        /// <summary>
        /// The pattern has no ^ or $ anchors, so Regex.IsMatch succeeds when any part of the text
        /// matches. Its letter classes are lower case only and no IgnoreCase option is passed,
        /// which matches the e-mail column's lower-case character casing.
        /// </summary>
        private static string email_regexp = "[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
        /// <summary>
        /// Anchored only at the start: a '+', a digit 1-9, then 3 to 14 digits. For example,
        /// "+380501234567" matches as '+', '3' and eleven more digits. Extra characters after a
        /// valid prefix still match.
        /// </summary>
        private static string phone_regexp = "^\\+[1-9]{1}[0-9]{3,14}";

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDescription;
        private PartnerDS Contacts_partnerDS;
        private BindingSource Contacts_bindingSource;
        private BindingSource ContactsTel_bindingSource;
        private BindingSource ContactsEMail_bindingSource;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel FormPartnerContactsEdit_Fill_Panel;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_2_Bottom;
        private UltraGrid ugPhone;
        private UltraGrid ugEMail;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_4_Left;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_4_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_4_Bottom;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_3_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_3_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_3_Bottom;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_3_Top;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Left;
        private UltraToolbarsManager ultraToolbarsManager2;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Bottom;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Top;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;       

        public FormPartnerContactsEdit() : base()
        {
            InitializeComponent();
            // Button styling is applied only in the default interop mode, and then only to the
            // Cancel button.
            if (Globals.InteropMode == ZvitInterface.PrgInteropMode.Default)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btnCancel });
            }

            MenuUtils.ChangeImagesForToolBarOld(ultraToolbarsManager1, false);
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager1, _customRes, true);
            MenuUtils.ChangeImagesForToolBarOld(ultraToolbarsManager2, false);
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager2, _customRes, true);
        }

        /// <summary>
        /// Returns true when the user confirms with OK and false on cancel. The form works on a
        /// copy: ds is merged into Contacts_partnerDS, and each binding source is filtered to the
        /// contact, e.g. id 42 gives "CODE = 42" for the contact and "PARTNERCONTACT = 42" for
        /// phones and e-mails. The copy's tables still hold the rows of every contact from ds,
        /// which CheckDuplicates relies on.
        /// </summary>
        public static bool Edit( PartnerDS ds, long idPartnerContacts)
        {
            FormPartnerContactsEdit frm = new FormPartnerContactsEdit();
            frm.Contacts_partnerDS.Clear();
            frm.Contacts_partnerDS.Merge(ds, true);
            frm._IdPartnerContacts = idPartnerContacts;
            frm.Contacts_bindingSource.DataSource = frm.Contacts_partnerDS; 
            frm.Contacts_bindingSource.Filter = string.Format("CODE = {0}", idPartnerContacts);

            frm.ContactsTel_bindingSource.DataSource = frm.Contacts_partnerDS;
            frm.ContactsTel_bindingSource.Filter = string.Format("PARTNERCONTACT = {0}", idPartnerContacts);

            frm.ContactsEMail_bindingSource.DataSource = frm.Contacts_partnerDS;
            frm.ContactsEMail_bindingSource.Filter = string.Format("PARTNERCONTACT = {0}", idPartnerContacts);

            // The OK button has no DialogResult of its own, so OK is returned only when
            // btnOK_Click sets it after validation; Cancel comes from btnCancel's DialogResult.
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Commits pending edits of the name and description before the tables are
                    // copied back.
                    frm.Contacts_bindingSource.EndEdit();

                    // Each of the caller's three tables is emptied and refilled from the form's
                    // copy, which started as a full copy of ds, so rows of other contacts come
                    // back as well. The phone and e-mail tables are cleared before the contacts
                    // table.
                    ds.HBPARTNERCONTACTSTEL.Clear();
                    ds.HBPARTNERCONTACTSEMAIL.Clear();
                    ds.HBPARTNERCONTACTS.Clear();

                    ds.HBPARTNERCONTACTS.Merge(frm.Contacts_partnerDS.HBPARTNERCONTACTS, true);
                    ds.HBPARTNERCONTACTSTEL.Merge(frm.Contacts_partnerDS.HBPARTNERCONTACTSTEL, true);
                    ds.HBPARTNERCONTACTSEMAIL.Merge(frm.Contacts_partnerDS.HBPARTNERCONTACTSEMAIL, true);
                }
                catch { }
                frm.Dispose();
                return true;
            }
            else
            {
                frm.Contacts_bindingSource.CancelEdit();
                frm.Dispose();
                return false;
            }
        }       

        /// <summary>
        /// Checks run in order and stop at the first failure; the form stays open until both pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckReqFields())
                return;

            if (!CheckDuplicates())
                return;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Cancelling this event stops the toolbar list dropdown from opening.
        /// </summary>
        private void ultraToolbarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }


        /// <summary>
        /// Exits edit mode first so the value being typed is committed before rows are scanned,
        /// added or deleted.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            ugPhone.PerformAction(UltraGridAction.ExitEditMode);
            if (e.Tool.Key == "add_rec")
            {
                #region Добавить
                // Before adding, an existing row with a blank number is reused and put into edit
                // mode, so repeated clicks do not pile up empty rows.
                foreach (UltraGridRow r in ugPhone.Rows)
                {
                    if (r.Cells["TELNUM"].Value.ToString().Trim().Length == 0)
                    {
                        ugPhone.ActiveRow = r;
                        ugPhone.ActiveRow.Cells["TELNUM"].Activate();
                        ugPhone.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                }
                PartnerDS.HBPARTNERCONTACTSTELRow newRec = Contacts_partnerDS.HBPARTNERCONTACTSTEL.NewHBPARTNERCONTACTSTELRow();
                newRec.PARTNERCONTACT = _IdPartnerContacts;
                Contacts_partnerDS.HBPARTNERCONTACTSTEL.AddHBPARTNERCONTACTSTELRow(newRec);
                // CODE is read after the row is added, then used to find the matching grid row so
                // the new row becomes active and editable.
                long id = newRec.CODE;
                foreach (UltraGridRow r in ugPhone.Rows)
                    if (r.Cells["CODE"].Value != DBNull.Value && (long)r.Cells["CODE"].Value == id)
                    {
                        ugPhone.ActiveRow = r;
                        break;
                    }
                ugPhone.ActiveRow.Cells["TELNUM"].Activate();
                ugPhone.PerformAction(UltraGridAction.EnterEditMode);
                #endregion Добавить
            }

            else if (e.Tool.Key == "del_rec")
            {
                #region Удалить
                // GetSelectedRows turns a cell selection or the active row into a row selection,
                // so DeleteSelectedRows acts on what the user pointed at. The confirmation text is
                // plural when more than one row is selected. Passing false to DeleteSelectedRows
                // turns off the grid's own prompt, since the prompt is shown here.
                var selrows = GetSelectedRows(ugPhone);
                ugPhone.Selected.Rows.Clear();
                ugPhone.Selected.Rows.AddRange(selrows);
                if (ugPhone.Selected.Rows.Count > 0)
                {
                    string mess = ugPhone.Selected.Rows.Count > 1 ? EvreTix.Properties.Resources.RequestDeleteSelectedRecords : EvreTix.Properties.Resources.RequestDeleteSelectedRecord;
                    if (MsgBox.Show(mess, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        ugPhone.DeleteSelectedRows(false);
                }
                // Revalidates after deletion, since removing the only invalid row re-enables OK.
                EnableOkBtn();
                #endregion Удалить
            }
        }

        /// <summary>
        /// After any phone edit, clears the active row and rechecks all rows to update the OK
        /// button.
        /// </summary>
        private void ugPhone_AfterCellUpdate(object sender, CellEventArgs e)
        {
            ugPhone.ActiveRow = null;
            EnableOkBtn();
        }


        private void ultraToolbarsManager2_ToolClick(object sender, ToolClickEventArgs e)
        {
            ugEMail.PerformAction(UltraGridAction.ExitEditMode);
            if (e.Tool.Key == "add_rec")
            {
                #region Добавить
                foreach (UltraGridRow r in ugEMail.Rows)
                {
                    if (r.Cells["EMAIL"].Value.ToString().Trim().Length == 0)
                    {
                        ugEMail.ActiveRow = r;
                        ugEMail.ActiveRow.Cells["EMAIL"].Activate();
                        ugEMail.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                }
                PartnerDS.HBPARTNERCONTACTSEMAILRow newRec = Contacts_partnerDS.HBPARTNERCONTACTSEMAIL.NewHBPARTNERCONTACTSEMAILRow();
                newRec.PARTNERCONTACT = _IdPartnerContacts;
                Contacts_partnerDS.HBPARTNERCONTACTSEMAIL.AddHBPARTNERCONTACTSEMAILRow(newRec);
                long id = newRec.CODE;
                foreach (UltraGridRow r in ugEMail.Rows)
                    if (r.Cells["CODE"].Value != DBNull.Value && (long)r.Cells["CODE"].Value == id)
                    {
                        ugEMail.ActiveRow = r;
                        break;
                    }
                ugEMail.ActiveRow.Cells["EMAIL"].Activate();
                ugEMail.PerformAction(UltraGridAction.EnterEditMode);
                #endregion Добавить
            }

            else if (e.Tool.Key == "del_rec")
            {
                #region Удалить  
                var selrows = GetSelectedRows(ugEMail);
                ugEMail.Selected.Rows.Clear();
                ugEMail.Selected.Rows.AddRange(selrows);
                if (ugEMail.Selected.Rows.Count > 0)
                {
                    string mess = ugEMail.Selected.Rows.Count > 1 ? EvreTix.Properties.Resources.RequestDeleteSelectedRecords : EvreTix.Properties.Resources.RequestDeleteSelectedRecord;
                    if (MsgBox.Show(mess, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        ugEMail.DeleteSelectedRows(false);
                }
                EnableOkBtn();
                #endregion Удалить
            }
        }

        private void ugEMail_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Only the EMAIL column is checked here. An empty value gets no error message and its
            // colour is reset to black, but EnableOkBtn still treats it as invalid.
            if (e.Cell.Column.Key == "EMAIL")
                if (!String.IsNullOrEmpty(e.Cell.Value.ToString()) && !Regex.IsMatch(e.Cell.Value.ToString(), email_regexp))
                {
                    MsgBox.Show(this, "Неправильний формат E-Mail", Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    e.Cell.Appearance.ForeColor = Color.Red;
                }                
                else
                    e.Cell.Appearance.ForeColor = Color.Black;
            
            EnableOkBtn();
            ugEMail.ActiveRow = null;
            // The edited address has not been domain-checked yet, so the next OK press must run
            // CorrectMails again.
            eMailsChecked = false;
        }

        
        /// <summary>
        /// Count is the number of rows left after the filter, i.e. this contact's phones. Delete is
        /// enabled for one or more rows and Add for fewer than five; at five rows Add is off until
        /// one is deleted.
        /// </summary>
        private void ContactsTel_bindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            ultraToolbarsManager1.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = ContactsTel_bindingSource.Count > 0;
            ultraToolbarsManager1.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = ContactsTel_bindingSource.Count < 5;
        }

        private void ContactsEMail_bindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            ultraToolbarsManager2.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = ContactsEMail_bindingSource.Count > 0;
            ultraToolbarsManager2.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = ContactsEMail_bindingSource.Count < 5;
        }

        /// <summary>
        /// Enables OK only if every data row's phone matches phone_regexp and every e-mail matches
        /// email_regexp; a blank cell fails either pattern. Empty grids leave OK enabled.
        /// </summary>
        private void EnableOkBtn()
        {
            bool isErr = false;
            foreach(UltraGridRow r in ugPhone.Rows)
            {
                if (r.IsDataRow && !Regex.IsMatch(r.Cells["TELNUM"].Value.ToString(), phone_regexp))
                {
                    isErr = true;
                    break;
                }
            }

            foreach (UltraGridRow r in ugEMail.Rows)
            {
                if (r.IsDataRow && !Regex.IsMatch(r.Cells["EMAIL"].Value.ToString(), email_regexp))
                {
                    isErr = true;
                    break;
                }
            }

            btnOK.Enabled = !isErr; 
        }


        /// <summary>
        /// Checks in order: non-empty name; each phone non-blank and unique; at least one e-mail
        /// row; each e-mail non-blank and unique; and then the domain check if it has not been run
        /// since the last e-mail edit. Uniqueness compares exact strings, so addresses that differ
        /// only in spacing count as different. Phones may be empty as a list, e-mails may not.
        /// </summary>
        private bool CheckReqFields()
        {
            List<string> lstPhone = new List<string>();

            if (string.IsNullOrEmpty(utxtName.Text))
            {
                MsgBox.Show(this, "Вкажіть найменування контактних даних контрагента", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                utxtName.Focus();
                return false;
            }

            foreach (UltraGridRow r in ugPhone.Rows)
            {
                if (r.IsDataRow)
                {
                    string phone = r.Cells["TELNUM"].Value.ToString();
                    if (phone.Trim().Length == 0)
                    {
                        MsgBox.Show(this, "Кожне поле «Телефон» має бути заповнене", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (lstPhone.Contains(phone))
                    {
                        MsgBox.Show(this, "Значення у полі «Телефон» не повинні повторюватись", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else lstPhone.Add(phone);
                }
            }            

            // The same list is cleared and reused for the e-mail uniqueness check.
            lstPhone.Clear();

            if (ugEMail.Rows.Count == 0)
            {
                MsgBox.Show(this, "Вкажіть E-Mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (UltraGridRow r in ugEMail.Rows)
            {
                if (r.IsDataRow)
                {
                    string email = r.Cells["EMAIL"].Value.ToString();
                    if (email.Trim().Length == 0)
                    {
                        MsgBox.Show(this, "Кожне поле «E-Mail» має бути заповнене", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (lstPhone.Contains(email))
                    {
                        MsgBox.Show(this, "Значення у полі «E-Mail» не повинні повторюватись", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else lstPhone.Add(email);
                }
            }


            // When the domain check fails, the warning is shown once and eMailsChecked is set, so
            // pressing OK again accepts the same addresses.
            if (!eMailsChecked && !CorrectMails())
            {
                MsgBox.Show("Ви вказали пошту, сервіси якої потрапили під заборону згідно Наказу Президента від 15.05.2017 №133/2017", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                eMailsChecked = true;
                return false;
            }            

            return true;
        }

        /// <summary>
        /// Runs a domain check through the mail service for each distinct trimmed, lower-cased
        /// address, with a wait indicator shown. Failing cells turn red and passing ones black.
        /// Results are cached per address, so a repeated address is looked up once and takes the
        /// cached colour; the result is false if any lookup failed.
        /// </summary>
        private bool CorrectMails()
        {
            bool correct = true;
            var exc = Globals.MainWindow.ShowWait("Зачекайте триває перевірка...");

            try
            {
                Dictionary<string, bool> emails = new Dictionary<string, bool>();
                ZvitInterface.IZMail oMail = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail)) as ZvitInterface.IZMail;

                foreach (UltraGridRow r in ugEMail.Rows)
                {
                    string email = r.Cells["email"].Value.ToString().Trim().ToLower();
                    if (emails.ContainsKey(email))
                    {
                        if (emails[email])
                            r.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                        else
                        {
                            r.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            continue;
                        }
                    }
                    else
                    {
                        string info = "";
                        bool exists = oMail.CheckDomainMailAddress(email, ref info);
                        emails.Add(email, exists);
                        if (!exists)
                        {
                            r.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            correct = false;
                        }
                        else
                            r.Cells["EMAIL"].Appearance.ForeColor = Color.Black;
                    }
                }
            }
            finally { Globals.MainWindow.HideWait(exc); }

            return correct;
        }

        /// <summary>
        /// On an invalid mask entry the editor stays open and this message replaces the grid's own
        /// error. On a forced exit the grid's error is only suppressed.
        /// </summary>
        private void ugPhone_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                MsgBox.Show("Неправильний формат контактного телефону", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Priority order: rows of selected cells first; if there are none, the selected data rows;
        /// if still none, the active row. Non-data rows are skipped in the first two cases. Empty
        /// result when nothing is selected or active.
        /// </summary>
        private UltraGridRow[] GetSelectedRows(UltraGrid grid)
        {
            List<UltraGridRow> selectedRows = new List<UltraGridRow>();

            // cells
            if (grid.Selected.Cells.Count > 0)
            {
                List<UltraGridRow> selectedCellRows = new List<UltraGridRow>();

                foreach (UltraGridCell selectedCell in grid.Selected.Cells)
                    if (selectedCell.Row != null && selectedCell.Row.IsDataRow)
                        selectedCellRows.Add(selectedCell.Row);

                selectedRows.AddRange(selectedCellRows);
            }

            if (selectedRows.Count == 0 && grid.Selected.Rows != null && grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> selectedRowRows = new List<UltraGridRow>();
                for (int i = 0; i < grid.Selected.Rows.Count; i++)
                {
                    if (grid.Selected.Rows[i].IsDataRow)
                        selectedRowRows.Add(grid.Selected.Rows[i]);
                }
                return selectedRowRows.ToArray();
            }

            if (selectedRows.Count == 0 && grid.ActiveRow != null)
                selectedRows = new List<UltraGridRow>() { grid.ActiveRow };

            return selectedRows.ToArray();
        }

        /// <summary>
        /// Unlike CheckReqFields, this scans the form's whole phone and e-mail tables rather than
        /// the filtered grids, so it also catches values already used by other contacts of the same
        /// partner. For example, if contact A has "+380501234567" and it is entered for contact B,
        /// that number is listed. CurrentRows leaves out deleted rows, and all repeats from both
        /// tables are collected into one message.
        /// </summary>
        private bool CheckDuplicates()
        {
            List<string> lstPhone = new List<string>();
            List<string> lstEmail = new List<string>();
            List<string> lstDubl = new List<string>();

            // Commits pending binding edits so the tables reflect what is on screen before they
            // are scanned.
            Contacts_bindingSource.EndEdit();

            foreach (DataRow r in Contacts_partnerDS.HBPARTNERCONTACTSTEL.Select("", null, DataViewRowState.CurrentRows))
            {
                string phone = r["TELNUM"].ToString();
                if (lstPhone.Contains(phone))
                {
                    if (!lstDubl.Contains(phone))
                        lstDubl.Add(phone);
                }
                else
                    lstPhone.Add(phone);
            }

            foreach (DataRow r in Contacts_partnerDS.HBPARTNERCONTACTSEMAIL.Select("", null, DataViewRowState.CurrentRows))
            {
                string email = r["EMAIL"].ToString();
                if (lstEmail.Contains(email))
                {
                    if (!lstDubl.Contains(email))
                        lstDubl.Add(email);
                }
                else
                    lstEmail.Add(email);
            }


            if (lstDubl.Count > 0)
            {
                string mess = string.Format("Наступні контактні дані уже внесені для даного контрагенту:\n{0}", string.Join("\n", lstDubl.ToArray()));
                MsgBox.Show(this, mess, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keys that the character check rejects are marked handled and never reach the e-mail
        /// cell.
        /// </summary>
        private void ugEMail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!EvreTix.Org.OrgFunc.EmailSymbolCheck(e.KeyChar.ToString()))
                e.Handled = true;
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
        /// In the grids' designer layout the add-new and delete actions are off and the CODE and
        /// PARTNERCONTACT columns are hidden, so rows change only through the toolbar buttons.
        /// Phone input is masked as "+38" followed by ten digits, and e-mail input is forced to
        /// lower case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERCONTACTSTEL", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNERCONTACT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TELNUM");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERCONTACTSEMAIL", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNERCONTACT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Contacts_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Contacts_partnerDS = new ZvitData.PartnerDS();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ContactsTel_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ContactsEMail_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugPhone = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_3_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_3_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_2_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_3_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_3_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ugEMail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ClientArea_Toolbars_Dock_Area_4_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_4_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_4_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormPartnerContactsEdit_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_partnerDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsTel_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsEMail_bindingSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.SuspendLayout();
            this.FormPartnerContactsEdit_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 27);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(104, 21);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Найменування:";
            // 
            // utxtName
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance1;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Contacts_bindingSource, "NAME", true));
            this.utxtName.Location = new System.Drawing.Point(120, 23);
            this.utxtName.MaxLength = 100;
            this.utxtName.Name = "utxtName";
            this.utxtName.Size = new System.Drawing.Size(344, 21);
            this.utxtName.TabIndex = 8;
            // 
            // Contacts_bindingSource
            // 
            this.Contacts_bindingSource.DataMember = "HBPARTNERCONTACTS";
            this.Contacts_bindingSource.DataSource = this.Contacts_partnerDS;
            // 
            // Contacts_partnerDS
            // 
            this.Contacts_partnerDS.DataSetName = "PartnerDS";
            this.Contacts_partnerDS.Locale = new System.Globalization.CultureInfo("uk-UA");
            this.Contacts_partnerDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 54);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(104, 21);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Опис:";
            // 
            // utxtDescription
            // 
            this.utxtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Contacts_bindingSource, "DESCRIPTION", true));
            this.utxtDescription.Location = new System.Drawing.Point(120, 50);
            this.utxtDescription.MaxLength = 500;
            this.utxtDescription.Name = "utxtDescription";
            this.utxtDescription.Size = new System.Drawing.Size(344, 21);
            this.utxtDescription.TabIndex = 10;
            // 
            // ContactsTel_bindingSource
            // 
            this.ContactsTel_bindingSource.DataMember = "HBPARTNERCONTACTSTEL";
            this.ContactsTel_bindingSource.DataSource = this.Contacts_partnerDS;
            this.ContactsTel_bindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ContactsTel_bindingSource_ListChanged);
            // 
            // ContactsEMail_bindingSource
            // 
            this.ContactsEMail_bindingSource.DataMember = "HBPARTNERCONTACTSEMAIL";
            this.ContactsEMail_bindingSource.DataSource = this.Contacts_partnerDS;
            this.ContactsEMail_bindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ContactsEMail_bindingSource_ListChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 125);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(104, 21);
            this.ultraLabel3.TabIndex = 16;
            this.ultraLabel3.Text = "Телефони:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 279);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(104, 21);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "E-Mail:";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugPhone);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Left);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Right);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_3_Left);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_3_Right);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_2_Bottom);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_3_Bottom);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_3_Top);
            this.ultraPanel1.Location = new System.Drawing.Point(120, 90);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(344, 135);
            this.ultraPanel1.TabIndex = 18;
            // 
            // ugPhone
            // 
            this.ugPhone.DataSource = this.ContactsTel_bindingSource;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPhone.DisplayLayout.Appearance = appearance2;
            this.ugPhone.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskInput = "+38##########";
            ultraGridColumn3.Width = 323;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugPhone.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPhone.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPhone.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugPhone.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPhone.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugPhone.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPhone.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPhone.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugPhone.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPhone.Location = new System.Drawing.Point(0, 35);
            this.ugPhone.Name = "ugPhone";
            this.ugPhone.Size = new System.Drawing.Size(344, 100);
            this.ugPhone.TabIndex = 25;
            this.ugPhone.Text = "ultraGrid4";
            this.ugPhone.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPhone_AfterCellUpdate);
            this.ugPhone.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugPhone_CellDataError);
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            this._ClientArea_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.ultraPanel1.ClientArea;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.White;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedPropsInternal.Caption = "Редагувати";
            buttonTool3.SharedPropsInternal.ToolTipText = "Редагувати";
            buttonTool4.SharedPropsInternal.Caption = "Видалити";
            buttonTool4.SharedPropsInternal.ToolTipText = "Видалити";
            buttonTool5.SharedPropsInternal.Caption = "Додати";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
            this.ultraToolbarsManager1.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager_BeforeToolbarListDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(344, 35);
            this._ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            this._ClientArea_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ClientArea_Toolbars_Dock_Area_3_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_3_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_3_Left.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_3_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_3_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_3_Left.Location = new System.Drawing.Point(0, 35);
            this._ClientArea_Toolbars_Dock_Area_3_Left.Name = "_ClientArea_Toolbars_Dock_Area_3_Left";
            this._ClientArea_Toolbars_Dock_Area_3_Left.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_3_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ClientArea_Toolbars_Dock_Area_3_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_3_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_3_Right.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_3_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_3_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_3_Right.Location = new System.Drawing.Point(344, 35);
            this._ClientArea_Toolbars_Dock_Area_3_Right.Name = "_ClientArea_Toolbars_Dock_Area_3_Right";
            this._ClientArea_Toolbars_Dock_Area_3_Right.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_3_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ClientArea_Toolbars_Dock_Area_2_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.Location = new System.Drawing.Point(0, 135);
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_2_Bottom";
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.Size = new System.Drawing.Size(344, 0);
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ClientArea_Toolbars_Dock_Area_3_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.Location = new System.Drawing.Point(0, 135);
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_3_Bottom";
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.Size = new System.Drawing.Size(344, 0);
            this._ClientArea_Toolbars_Dock_Area_3_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ClientArea_Toolbars_Dock_Area_3_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_3_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_3_Top.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_3_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_3_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_3_Top.Location = new System.Drawing.Point(0, 0);
            this._ClientArea_Toolbars_Dock_Area_3_Top.Name = "_ClientArea_Toolbars_Dock_Area_3_Top";
            this._ClientArea_Toolbars_Dock_Area_3_Top.Size = new System.Drawing.Size(344, 35);
            this._ClientArea_Toolbars_Dock_Area_3_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugEMail);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_4_Left);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_4_Right);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Left);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Right);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_4_Bottom);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Bottom);
            this.ultraPanel2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Top);
            this.ultraPanel2.Location = new System.Drawing.Point(120, 244);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(344, 135);
            this.ultraPanel2.TabIndex = 19;
            // 
            // ugEMail
            // 
            this.ugEMail.DataSource = this.ContactsEMail_bindingSource;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugEMail.DisplayLayout.Appearance = appearance3;
            this.ugEMail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 323;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugEMail.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugEMail.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugEMail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugEMail.DisplayLayout.GroupByBox.Hidden = true;
            this.ugEMail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugEMail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugEMail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugEMail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugEMail.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugEMail.Location = new System.Drawing.Point(0, 35);
            this.ugEMail.Name = "ugEMail";
            this.ugEMail.Size = new System.Drawing.Size(344, 100);
            this.ugEMail.TabIndex = 26;
            this.ugEMail.Text = "ultraGrid4";
            this.ugEMail.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugEMail_AfterCellUpdate);
            this.ugEMail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugEMail_KeyPress);
            // 
            // _ClientArea_Toolbars_Dock_Area_4_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_4_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_4_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_4_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_4_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_4_Left.Location = new System.Drawing.Point(0, 35);
            this._ClientArea_Toolbars_Dock_Area_4_Left.Name = "_ClientArea_Toolbars_Dock_Area_4_Left";
            this._ClientArea_Toolbars_Dock_Area_4_Left.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_4_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // ultraToolbarsManager2
            // 
            this.ultraToolbarsManager2.DesignerFlags = 1;
            this.ultraToolbarsManager2.DockWithinContainer = this.ultraPanel2.ClientArea;
            this.ultraToolbarsManager2.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager2.ImageTransparentColor = System.Drawing.Color.White;
            this.ultraToolbarsManager2.LockToolbars = true;
            this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager2.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "UltraToolbar1";
            this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonTool8.SharedPropsInternal.Caption = "Редагувати";
            buttonTool8.SharedPropsInternal.ToolTipText = "Редагувати";
            buttonTool9.SharedPropsInternal.Caption = "Видалити";
            buttonTool9.SharedPropsInternal.ToolTipText = "Видалити";
            buttonTool10.SharedPropsInternal.Caption = "Додати";
            this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager2.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager_BeforeToolbarListDropdown);
            this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_4_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_4_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_4_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_4_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_4_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_4_Right.Location = new System.Drawing.Point(344, 35);
            this._ClientArea_Toolbars_Dock_Area_4_Right.Name = "_ClientArea_Toolbars_Dock_Area_4_Right";
            this._ClientArea_Toolbars_Dock_Area_4_Right.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_4_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Left.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_1_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_1_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_1_Left.Location = new System.Drawing.Point(0, 35);
            this._ClientArea_Toolbars_Dock_Area_1_Left.Name = "_ClientArea_Toolbars_Dock_Area_1_Left";
            this._ClientArea_Toolbars_Dock_Area_1_Left.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_1_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Right.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_1_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_1_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_1_Right.Location = new System.Drawing.Point(344, 35);
            this._ClientArea_Toolbars_Dock_Area_1_Right.Name = "_ClientArea_Toolbars_Dock_Area_1_Right";
            this._ClientArea_Toolbars_Dock_Area_1_Right.Size = new System.Drawing.Size(0, 100);
            this._ClientArea_Toolbars_Dock_Area_1_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _ClientArea_Toolbars_Dock_Area_4_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.Location = new System.Drawing.Point(0, 135);
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_4_Bottom";
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.Size = new System.Drawing.Size(344, 0);
            this._ClientArea_Toolbars_Dock_Area_4_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.Location = new System.Drawing.Point(0, 135);
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_1_Bottom";
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.Size = new System.Drawing.Size(344, 0);
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Top.BackColor = System.Drawing.Color.White;
            this._ClientArea_Toolbars_Dock_Area_1_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_1_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_1_Top.Location = new System.Drawing.Point(0, 0);
            this._ClientArea_Toolbars_Dock_Area_1_Top.Name = "_ClientArea_Toolbars_Dock_Area_1_Top";
            this._ClientArea_Toolbars_Dock_Area_1_Top.Size = new System.Drawing.Size(344, 35);
            this._ClientArea_Toolbars_Dock_Area_1_Top.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // FormPartnerContactsEdit_Fill_Panel
            // 
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.btnOK);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.btnCancel);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel4);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.utxtDescription);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.Controls.Add(this.utxtName);
            this.FormPartnerContactsEdit_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormPartnerContactsEdit_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPartnerContactsEdit_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormPartnerContactsEdit_Fill_Panel.Name = "FormPartnerContactsEdit_Fill_Panel";
            this.FormPartnerContactsEdit_Fill_Panel.Size = new System.Drawing.Size(480, 433);
            this.FormPartnerContactsEdit_Fill_Panel.TabIndex = 36;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(308, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormPartnerContactsEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 433);
            this.Controls.Add(this.FormPartnerContactsEdit_Fill_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormPartnerContactsEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Контактні дані контрагента";
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_partnerDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsTel_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsEMail_bindingSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormPartnerContactsEdit_Fill_Panel.ClientArea.PerformLayout();
            this.FormPartnerContactsEdit_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
