using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr
{
    /// <summary>
    /// The piece of the partner card that the first commit lacks: the handlers its designer names (the lookups of the
    /// bank account's currency, type and bank, the checks of the codes as they are typed, the record tools of the
    /// card's lists, the navigation between its pages, the extra data grid, the IFRS auditor page), the saving of the
    /// IFRS page and the certificate state's correction.
    /// </summary>
    public partial class UCPartner
    {
        /// <summary>The pictures of the card's record tools, as the contacts form names them.</summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "del_rec", "delete_item" },
            { "add_rec", "add_item" },
            { "edit_rec", "edit_item" }
        };

        private void UCPartner_Load(object sender, EventArgs e)
        {
            if (PartnerOneDS.HBPARTNERONE.Count > 0 && PartnerOneDS.HBPARTNERONE[0].RowState != DataRowState.Deleted)
            {
                var row = PartnerOneDS.HBPARTNERONE[0];
                _DFDeniedOrig = row.IsDFDENIEDNull() ? 0 : row.DFDENIED;
                // the fields the partners' register keeps locked, and the record tools' leave (_AllowEdit)
                SetControlsReadOnly();
            }
            LoadIfrsTab();
            UpdatePartnerStatus();
            UpdateMenu();
        }

        /// <summary>A line under the card's header, in the colour of the subsystem.</summary>
        private void ultraPanel1_PaintClient(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;
            if (panel == null)
                return;
            using (Pen pen = new Pen(ZvitColors.BaseColor))
                e.Graphics.DrawLine(pen, 0, panel.Height - 1, panel.Width, panel.Height - 1);
        }

        private void uteKB_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "del")
            {
                uteKB.Text = string.Empty;
                DataChanged(sender, e);
            }
        }

        /// <summary>The ban of the document flow: the stored value follows the box; the value loaded first is kept so
        /// that saving writes the history event of the change.</summary>
        private void uceDFDenied_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isModifiedChek || PartnerOneDS.HBPARTNERONE.Count < 1 || PartnerOneDS.HBPARTNERONE[0].RowState == DataRowState.Deleted)
                return;
            var row = PartnerOneDS.HBPARTNERONE[0];
            int value = uceDFDenied.Checked ? 1 : 0;
            if (_DFDeniedOrig == -1)
                _DFDeniedOrig = row.IsDFDENIEDNull() ? 0 : row.DFDENIED;
            if (row.IsDFDENIEDNull() || row.DFDENIED != value)
                row.DFDENIED = value;
            DataChanged(sender, e);
        }

        /// <summary>Fills the card from the register of contragents by its EDRPOU.</summary>
        private void ultrBtnLoadFromInet_Click(object sender, EventArgs e)
        {
            EndEdit();
            if (PartnerOneDS.HBPARTNERONE.Count < 1)
                return;
            if (new PartnerUtils(FindForm()).UpdatePartnerInfo(null, PartnerOneDS))
            {
                HBPARTNER_bSource.ResetBindings(false);
                DataChanged(sender, e);
            }
        }

        private void NUM_NEZ_uce_CheckedChanged(object sender, EventArgs e)
        {
            NUM_NREZ_ultraTextEditor.ReadOnly = !NUM_NREZ_uce.Checked;
            NUM_NREZ_ultraTextEditor.Appearance.BackColor = NUM_NREZ_uce.Checked ? Color.White : Color.LightGray;
            DataChanged(sender, e);
        }

        /// <summary>The licence for precious metals is stored in capitals (two letters and six digits).</summary>
        private void DRAGMET_ultraTextEditor_Validating(object sender, CancelEventArgs e)
        {
            string text = DRAGMET_ultraTextEditor.Text.Trim().ToUpper();
            if (text != DRAGMET_ultraTextEditor.Text)
                DRAGMET_ultraTextEditor.Text = text;
        }

        private void INDTAXNUM_ultraTextEditor_TextChanged(object sender, EventArgs e)
        {
            DataChanged(sender, e);
        }

        /// <summary>The IPN is digits, or a passport's series and number: letters and digits only.</summary>
        private void INDTAXNUM_ultraTextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar))
                e.Handled = true;
        }

        private void INDTAXNUM_ultraTextEditor_Validating(object sender, CancelEventArgs e)
        {
            string text = INDTAXNUM_ultraTextEditor.Text.Trim().ToUpper();
            if (text != INDTAXNUM_ultraTextEditor.Text)
                INDTAXNUM_ultraTextEditor.Text = text;
        }

        /// <summary>The code fields take digits only.</summary>
        private void ultraTextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void CodeNDS_ultraTextEditor_Validating(object sender, CancelEventArgs e)
        {
            string text = CodeNDS_ultraTextEditor.Text.Trim();
            if (text != CodeNDS_ultraTextEditor.Text)
                CodeNDS_ultraTextEditor.Text = text;
        }

        /// <summary>A card with no short name takes its full name as the short one.</summary>
        private void NAME_ultraTextEditor_Validated(object sender, EventArgs e)
        {
            if (SHORTNAME_ultraTextEditor.Text.Trim().Length == 0 && NAME_ultraTextEditor.Text.Trim().Length > 0)
                SHORTNAME_ultraTextEditor.Text = NAME_ultraTextEditor.Text.Trim();
        }

        private void NUM_ultraTextEditor_Validating(object sender, CancelEventArgs e)
        {
            string text = NUM_ultraTextEditor.Text.Trim();
            if (text != NUM_ultraTextEditor.Text)
                NUM_ultraTextEditor.Text = text;
            ultrBtnLoadFromInet.Enabled = NUM_ultraTextEditor.Text.Length >= 8;
        }

        private void CurrName_ultraTextEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ChooseForBankAccount("HBCURRENCY", "CURR", "CURRNAME", null, CurrName_ultraTextEditor);
        }

        private void AccTypeName_ultraTextEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ChooseForBankAccount("hbacctype", "ACCTYPE", "ACCTYPENAME", null, AccTypeName_ultraTextEditor);
        }

        private void BankName_ultraTextEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ChooseForBankAccount("hbbank", "BANK", "BANKNAME", "BankMFO", BankName_ultraTextEditor);
        }

        /// <summary>
        /// Chooses the value of a column of the current bank account from its book: the book's code (the data layers
        /// join a partner's account to its books by CODE) and the name (and the bank's MFO, its NUM) are set together;
        /// a cancelled choice changes nothing.
        /// </summary>
        private void ChooseForBankAccount(string book, string codeColumn, string nameColumn, string bankCodeColumn, UltraTextEditor editor)
        {
            DataRowView record = Bnk_bSource.Current as DataRowView;
            if (record == null)
                return;
            long num = record[codeColumn] == DBNull.Value ? 0 : Convert.ToInt64(record[codeColumn]);
            Dictionary<string, object> dictionary = FormZvitSpr.GetRecord(book, num.ToString());
            if (dictionary.Count <= 1)
                return;
            record[codeColumn] = dictionary["CODE"];
            record[nameColumn] = dictionary["NAME"];
            if (bankCodeColumn != null)
                record[bankCodeColumn] = dictionary["NUM"];
            editor.Text = dictionary["NAME"].ToString();
            DataChanged(editor, EventArgs.Empty);
        }

        private void ugBank_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRecord();
        }

        private void ugAdr_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRecord();
        }

        private void ultraGrid3_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRecord();
        }

        private void ugPartnerHistory_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRecord();
        }

        private void ugContacts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRecord();
        }

        private void ugPartnerExt_AfterCellUpdate(object sender, CellEventArgs e)
        {
            DataChanged(sender, e);
        }

        /// <summary>A ticked or typed value goes to the row at once, so the card sees the change.</summary>
        private void ugPartnerExt_CellChange(object sender, CellEventArgs e)
        {
            ugPartnerExt.UpdateData();
            DataChanged(sender, e);
        }

        /// <summary>The basis (DOG_NAME) is not typed in the cell: its button asks for the text.</summary>
        private void ugPartnerExt_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell == null || e.Cell.Column.Key != "DOG_NAME" || !_AllowEdit)
                return;
            string text = Microsoft.VisualBasic.Interaction.InputBox("Підстава", Globals.PrgName, Convert.ToString(e.Cell.Value));
            if (text.Trim().Length == 0)
                return;
            e.Cell.Value = text.Trim();
            ugPartnerExt.UpdateData();
            DataChanged(sender, e);
        }

        private void ugPartnerExt_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell != null && e.Cell.Column.Key == "DOG_NAME")
                e.Cell.Activate();
        }

        /// <summary>A value the column does not take (a wrong date) is put back without the grid's own message.</summary>
        private void ugPartnerExt_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
            MsgBox.Show("Невірне значення.", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void uceSendDocUrl_CheckedChanged(object sender, EventArgs e)
        {
            DataChanged(sender, e);
        }

        /// <summary>The auditor's licence key, chosen as a file, is stored for the partner and the page is read again.</summary>
        private void btIfrsLoadLic_Click(object sender, EventArgs e)
        {
            if (_PartnerCode <= 0)
                return;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                ObjHelper.GetPartner.SavePartnerIfrsKey(_PartnerCode, File.ReadAllBytes(dlg.FileName));
            }
            LoadIfrsTab();
        }

        private void edIfrsNameChild_TextChanged(object sender, EventArgs e)
        {
            IfrsChanged();
        }

        private void edIfrsEdrpouChild_TextChanged(object sender, EventArgs e)
        {
            IfrsChanged();
        }

        /// <summary>The auditor's type is the organisational legal form, chosen from its book.</summary>
        private void edIfrsOrgType_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            object current = edIfrsOrgType.Tag ?? 0;
            Dictionary<string, object> dictionary = FormZvitSpr.GetRecord("hborglegal", current.ToString());
            if (dictionary.Count <= 1)
                return;
            edIfrsOrgType.Tag = dictionary["NUM"];
            edIfrsOrgType.Text = dictionary["NAME"].ToString();
            IfrsChanged();
        }

        /// <summary>Leaving a page ends the edits of its lists.</summary>
        private void ultraListView2_ItemActivating(object sender, ItemActivatingEventArgs e)
        {
            if (e.Item == null || !e.Item.Visible)
            {
                e.Cancel = true;
                return;
            }
            EndEdit();
        }

        /// <summary>The navigation items and the pages stand in the same order.</summary>
        private void ultraListView2_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            int index = e.Item.Index;
            if (index >= 0 && index < tabPages.Tabs.Count)
                tabPages.SelectedTab = tabPages.Tabs[index];
        }

        private void uToolbarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // The card's toolbar is fixed: no list of toolbars to hide or show.
            e.Cancel = true;
        }

        private void uToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add_rec":
                    AddRecord();
                    break;
                case "edit_rec":
                    EditRecord();
                    break;
                case "del_rec":
                    DeleteRecord();
                    break;
                case "btnChkContrAgent":
                    if (_PartnerCode > 0)
                        PartnerUtils.SendPartnerQry(_PartnerCode);
                    break;
            }
        }

        /// <summary>Shows the card's own toolbar (its record tools), for a card that stands in a dialog of its own.</summary>
        internal void ShowRecordTools()
        {
            uToolbarsManager.Visible = true;
        }

        /// <summary>The list of the open page, the grid that shows it, and the key of its new rows' partner.</summary>
        private BindingSource CurrentList(out UltraGrid grid)
        {
            grid = null;
            if (tabPages.SelectedTab == null)
                return null;
            switch (tabPages.SelectedTab.Index)
            {
                case BANKACC_TAB_KEY: grid = ultraGrid1; return Bnk_bSource;
                case ADDRESS_TAB_KEY: grid = ultraGrid2; return Adr_bSource;
                case HISTORY_TAB_KEY: grid = ultraGrid3; return History_bSource;
                case EXT_DATA_TAB_KEY: grid = ugPartnerExt; return Ext_bSource;
                case CONTACTS_TAB_KEY: grid = ugContacts; return Contacts_bSource;
            }
            return null;
        }

        /// <summary>A new row of the open page's list, with the next free negative code until the server stores it.</summary>
        private void AddRecord()
        {
            UltraGrid grid;
            BindingSource list = CurrentList(out grid);
            if (list == null || !_AllowEdit)
                return;
            DataTable table = PartnerOneDS.Tables[list.DataMember];
            long code = -1;
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted && r["CODE"] != DBNull.Value)
                    code = Math.Min(code, Convert.ToInt64(r["CODE"]) - 1);
            DataRowView view = (DataRowView)list.AddNew();
            view["CODE"] = code;
            if (table.Columns.Contains("IDPARTNER"))
                view["IDPARTNER"] = _PartnerCode;
            if (table.Columns.Contains("HISTORYDATE"))
                view["HISTORYDATE"] = DateTime.Now;
            list.EndEdit();
            if (list == Contacts_bSource && !FormPartnerContactsEdit.Edit(PartnerOneDS, code))
            {
                view.Row.Delete();
                return;
            }
            DataChanged(list, EventArgs.Empty);
            if (grid != null && list != Contacts_bSource)
                grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>Contacts are edited in their form; the other lists in their grids.</summary>
        private void EditRecord()
        {
            UltraGrid grid;
            BindingSource list = CurrentList(out grid);
            if (list == null || list.Current == null || !_AllowEdit)
                return;
            if (list == Contacts_bSource)
            {
                long code = Convert.ToInt64(((DataRowView)list.Current)["CODE"]);
                if (FormPartnerContactsEdit.Edit(PartnerOneDS, code))
                    DataChanged(list, EventArgs.Empty);
                return;
            }
            if (grid != null)
                grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void DeleteRecord()
        {
            UltraGrid grid;
            BindingSource list = CurrentList(out grid);
            if (list == null || list.Current == null || !_AllowEdit)
                return;
            if (MsgBox.Show("Видалити запис?", Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            list.RemoveCurrent();
            DataChanged(list, EventArgs.Empty);
        }

        private void IfrsChanged()
        {
            if (!_isModifiedChek)
                return;
            IsIfrsModified = true;
            isModified = isModified;
        }

        /// <summary>The IFRS auditor page as the server holds it for the partner.</summary>
        private void LoadIfrsTab()
        {
            if (_PartnerCode <= 0 || !ulvNav.Items[IFRS_AUDITOR_TAB_KEY].Visible)
                return;
            bool check = _isModifiedChek;
            _isModifiedChek = false;
            try
            {
                PartnerIfrsInfo info = ObjHelper.GetPartner.GetPartnerIfrsInfo(_PartnerCode);
                edIfrsNameChild.Text = info?.NameChild ?? string.Empty;
                edIfrsEdrpouChild.Text = info?.EdrpouChild ?? string.Empty;
                edIfrsOrgType.Tag = info?.OrgType;
                IsIfrsModified = false;
            }
            finally
            {
                _isModifiedChek = check;
            }
        }

        /// <summary>Stores the IFRS auditor page when it changed; an EDRPOU of the audited entity must be digits.</summary>
        private bool SaveIfrsTab()
        {
            if (!IsIfrsModified)
                return true;
            string edrpou = edIfrsEdrpouChild.Text.Trim();
            foreach (char c in edrpou)
                if (!char.IsDigit(c))
                {
                    tabPages.SelectedTab = tabPages.Tabs[IFRS_AUDITOR_TAB_KEY];
                    edIfrsEdrpouChild.Focus();
                    MsgBox.Show("Код ЄДРПОУ має складатися лише з цифр.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            var row = PartnerOneDS.HBPARTNERONE[0];
            ObjHelper.GetPartner.SavePartnerIfrsInfo(new PartnerIfrsInfo
            {
                PtnCode = (int)_PartnerCode,
                PtnEdrpou = row["NUM"].ToString(),
                PtnName = row["NAME"].ToString(),
                NameChild = edIfrsNameChild.Text.Trim(),
                EdrpouChild = edrpou,
                OrgType = edIfrsOrgType.Tag == null ? 0 : Convert.ToInt32(edIfrsOrgType.Tag)
            });
            IsIfrsModified = false;
            return true;
        }

        /// <summary>A requested certificate state (1) is corrected once the card holds the partner's certificate.</summary>
        private bool CorrectPartnerStatus()
        {
            return certBuff != null && certBuff.Length > 0;
        }
    }
}
