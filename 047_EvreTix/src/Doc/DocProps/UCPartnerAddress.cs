/*
 * Shows one editable recipient row: a contact-name combo box next to a flow panel of email chips,
 * with a text box at the end for typing new addresses. Addresses live in _emailList as tuples.
 * RefreshEmailList rebuilds every chip from that list, so handlers change the list first and then
 * call it. Picking a listed contact loads its stored addresses. Typed addresses are checked and
 * appended, and Save writes new contact and email rows back through the partner data-set update.
 * The hosting form hears about rebuilds through RefreshEmailListEvent and about removal requests
 * through DeleteControlEvent.
 */
using System.Collections.Generic;
using ZvitClientInterface;
using System;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using MELVILIA.Config;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using ZvitInterface;
using ZvitData;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ToolTip = System.Windows.Forms.ToolTip;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// AddEmail and tb_Leave walk up the Parent chain until they reach a
    /// FormSelectRefRecepientsNew, so the control expects to sit somewhere inside one.
    /// </summary>
    public class UCPartnerAddress : UserControl
    {
        /// <summary>
        /// True only while the list came from the organisation email lookup and is non-empty;
        /// RefreshEmailList resets it once the list is empty.
        /// </summary>
        private bool _isUnitDataSet = false;
        public bool IsUnitDataSet
        {
            get { return _isUnitDataSet; }
        }

        /// <summary>
        /// Follows the combo text on every change; Save sets it to the name the contact was stored
        /// under.
        /// </summary>
        private string partner = string.Empty;
        public string Partner
        {
            get { return partner; }
        }

        /// <summary>
        /// Entries are compared by tuple equality, so Remove and Contains match both parts; typed
        /// or split addresses carry null as the second part.
        /// </summary>
        private List<(string, string)> _emailList = new List<(string, string)>();
        public List<(string, string)> EmailList
        {
            get { return _emailList; }
        }
        /// <summary>
        /// Set when an address is typed in and cleared when a contact is picked, the list is
        /// cleared or Save runs; the next RefreshEmailList shows ubSave from it.
        /// </summary>
        private bool hasChanges = false;
        /// <summary>
        /// Raised during FillContact so that UpdateContact, reached through combo text events, does
        /// not clear the list being filled.
        /// </summary>
        private bool fillByConfig = false;
        /// <summary>
        /// Code of the current contact row; UpdateContact and Save select and write email rows by
        /// it.
        /// </summary>
        private long contactID = 0L;

        /// <summary>
        /// AddEmail wraps this in \A(?: )\z and matches case-insensitively, so the whole trimmed
        /// text must be a single address.
        /// </summary>
        private string email_regexp = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
        private PartnerDS _PartnerDS = new PartnerDS();
        /// <summary>
        /// Number of chips that did not fit on the first line during the last rebuild; non-zero
        /// means the more and clear buttons are shown.
        /// </summary>
        private int _moreEmailNumber = 0;
        private long _PartnerID;
        /// <summary>
        /// True while the chip panel is expanded to show every line, false while it shows a single
        /// row.
        /// </summary>
        private bool isDrop = false;
        /// <summary>
        /// isEdit and pos come from a chip removed for editing: the text box takes that chip's
        /// index, and AddEmail reinserts the address there.
        /// </summary>
        private bool isEdit = false;
        private int pos = 0;
        /// <summary>
        /// Previous text-box content, compared with the new text to spot jumps of more than two
        /// characters, such as a paste.
        /// </summary>
        private string tbText = "";
        private const int x_margin = 15;
        private const int y_margin = 3;

        private System.ComponentModel.IContainer components = null;
        private UltraPanel upAddress;
        private UltraPanel ultraPanel2;
        private UltraComboEditor uceName;
        private UltraPanel ultraPanel1;
        private UltraButton ubDelEmail;
        private UltraButton btnDel;
        private UltraButton ubSave;
        private DoubleBufferedFlowLayoutPanel flpEmail;
        private ExTextBox tb;
        private UltraButton ubMore;
        private UltraTextEditor uteEmpty;
        private ToolTip tt;
        private UltraButton ubQuickSearch;
        private ToolTip ttQuickSearch;

        /// <summary>
        /// _PartnerDS must be assigned before FillUceName runs, because the combo items are read
        /// from its contact table.
        /// </summary>
        public UCPartnerAddress(PartnerDS partnerDS, long partnerID)
        {
            InitializeComponent();

            _PartnerDS = partnerDS;
            _PartnerID = partnerID;
            FillUceName();
            tb.Hint = "Email";
            tt.SetToolTip(ubSave, "ЗБЕРЕГТИ ЗМІНИ В ДОВІДНИКУ. \r\n Ця кнопка оновить дані про контакт у вашому довіднику. \r\n Всі зміни, які ви внесли до переліку електронних адрес \r\n будуть збережені, щоб використовувати їх в подальшому. \r\n ");
            ttQuickSearch.SetToolTip(ubQuickSearch, "Знайдіть потрібні адреси контрагента\r\nі додайте їх до списку адресатів.");
            ubMore.Appearance.ForeColor = System.Drawing.Color.Blue;
            ubQuickSearch.Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Each contact row becomes an item whose value is its CODE and whose display text is its
        /// NAME. The placeholder text depends on whether any contacts exist.
        /// </summary>
        private void FillUceName()
        {
            uceName.Items.Clear();
            foreach (var x in _PartnerDS.HBPARTNERCONTACTS.Rows)
                uceName.Items.Add(((PartnerDS.HBPARTNERCONTACTSRow)x).CODE, ((PartnerDS.HBPARTNERCONTACTSRow)x).NAME);
            uceName.NullText = uceName.Items.Count > 0 ? "Введіть або оберіть з переліку" : "Введіть назву контакту";
        }

        /// <summary>
        /// Shared by both owner-drawn tooltips: it paints the highlight background, then white text
        /// offset by two pixels.
        /// </summary>
        private void tt_Draw(object sender, DrawToolTipEventArgs e)
        {
            if (!(sender is ToolTip)) return;

            (sender as ToolTip).BackColor = SystemColors.MenuHighlight;
            e.DrawBackground();
            e.Graphics.DrawString(e.ToolTipText, e.Font, Brushes.White, new PointF(2, 2));
        }

        /// <summary>
        /// With isUnitData the list comes from the organisation lookup; otherwise the name goes
        /// into the combo and the comma-separated emails are appended. Both paths end with a
        /// rebuild while fillByConfig is still set.
        /// </summary>
        public void FillContact(string name, string emails, bool isUnitData)
        {
            fillByConfig = true;
            _isUnitDataSet = isUnitData;

            if (isUnitData)
            {
                var checkTime = Client.Globals.Ctx.UnitData_NextCheckTime;
                string nextCheckDt = null;
                long groupId = 0;
                var docNum = "";
                var roleType = "";
                // Document number and department come from the first HBPARTNERONE row; with no
                // row, both stay empty strings.
                if (_PartnerDS.HBPARTNERONE?.Rows?.Count > 0)
                {
                    docNum = _PartnerDS.HBPARTNERONE.Rows[0]["NUM"].ToString();
                    roleType = _PartnerDS.HBPARTNERONE.Rows[0]["DEPT"].ToString();
                }

                var emailList = MELVILIAEnvironment.GetObject<IUnitData>().GetOrgEmails(Client.Globals.UserID, docNum, roleType, groupId, checkTime, out nextCheckDt, true);
                // Only a non-empty result replaces the list, and it also locks the combo so the
                // addresses cannot be tied to a contact.
                if (emailList != null && emailList.Count > 0)
                {
                    uceName.Items.Clear();
                    uceName.Text = "";
                    uceName.Enabled = false;
                    hasChanges = false;
                    ubSave.Visible = false;
                    _emailList = emailList;
                }

                // When the lookup returns nothing, the flag depends on whatever _emailList already
                // held.
                _isUnitDataSet = _emailList?.Count > 0;
            }
            else
            {
                if (!string.IsNullOrEmpty(name))
                {
                    // Setting Text raises uceName_TextChanged; fillByConfig keeps UpdateContact
                    // from wiping the list.
                    uceName.Text = name;
                }
                if (!string.IsNullOrEmpty(emails))
                {
                    // Split on commas only; each piece is stored trimmed.
                    string[] emailsArray = emails.Split(',');
                    foreach (string email in emailsArray)
                    {
                        _emailList.Add((email.Trim(), null));
                    }
                }
            }
            RefreshEmailList();
            fillByConfig = false;
        }

        /// <summary>
        /// Handlers are detached while the panel is cleared. Otherwise each removed chip would
        /// reach flpEmail_ControlRemoved, which removes it from _emailList and rebuilds, and the
        /// text box losing focus would reach tb_Leave. Clear only detaches the chips, so they are
        /// disposed here.
        /// </summary>
        private void RefreshEmailList()
        {
            flpEmail.ControlRemoved -= flpEmail_ControlRemoved;
            tb.Leave -= tb_Leave;

            var oldChips = flpEmail.Controls.OfType<UCOneEmail>().ToList();
            flpEmail.Controls.Clear();
            foreach (var oldChip in oldChips)
                oldChip.Dispose();

            flpEmail.ControlRemoved += flpEmail_ControlRemoved;
            tb.Leave += tb_Leave;

            ubMore.Visible = ubDelEmail.Visible = false;
            _moreEmailNumber = 0;

            // x is the room left on the first line. Example: a client width of 359 leaves 309, or
            // 284 once a 25-pixel save button is shown.
            int x = flpEmail.ClientSize.Width - 50;

            ubSave.Visible = hasChanges;
            if (hasChanges) x -= ubSave.Width;

            int cntrlWidth = 0;

            foreach (var email in _emailList)
            {
                UCOneEmail oneEmail = new UCOneEmail(email);
                flpEmail.Controls.Add(oneEmail);
                cntrlWidth = oneEmail.Width + 5;

                // Once x drops below a chip's width, it stays negative, so that chip and every
                // later chip count as overflow. Example: with x = 309 and 125-pixel chips, two fit
                // (309→184→59) and the third and any later ones overflow.
                if (x < cntrlWidth)
                {
                    // Only the first overflowing chip reserves room for the clear, more and
                    // quick-search buttons and makes the first two visible.
                    if (!ubMore.Visible)
                    {
                        // When the last chip is the first one to overflow, the read-only filler
                        // takes the remaining width x. Placing it at Count-2 puts it just before
                        // that chip, pushing the chip onto the next line.
                        if (_emailList.Count == _emailList.IndexOf(email) + 1)
                        {
                            uteEmpty.Size = new System.Drawing.Size(x, uteEmpty.Height);
                            uteEmpty.Visible = true;
                            flpEmail.Controls.Add(uteEmpty);
                            flpEmail.Controls.SetChildIndex(uteEmpty, flpEmail.Controls.Count - 2);
                        }

                        x -= ubDelEmail.Width + ubMore.Width + ubQuickSearch.Width;
                        ubMore.Visible = ubDelEmail.Visible = true;
                    }
                    _moreEmailNumber++;
                }
                x -= cntrlWidth;
            }

            // The hint shrinks to "+" once any chip exists.
            tb.Hint = _emailList.Count > 0 ? "+" : "Email";
            // The text box is hidden while the combo is locked, that is, after an organisation
            // lookup filled the list.
            tb.Visible = this.uceName.Enabled;
            // Added last so typing always happens after the chips.
            flpEmail.Controls.Add(tb);

            // With overflow, only the button text is updated. An expanded panel without overflow
            // is collapsed by toggling through ubMore_Click.
            if (_moreEmailNumber > 0)
            {
                SetMoreBtnText();
            }
            else if (isDrop)
            {
                ubMore_Click(null, null);
            }

            if (_emailList == null || _emailList.Count == 0)
            {
                _isUnitDataSet = false;
            }

            RefreshEmailListEvent?.Invoke(this);
        }

        /// <summary>
        /// Free-typed names stop after being recorded; only text that matches a listed item goes on
        /// to load that contact.
        /// </summary>
        private void uceName_TextChanged(object sender, EventArgs e)
        {
            UltraComboEditor uce = (UltraComboEditor)sender;
            partner = uce.Text.ToString();

            if (uce.SelectedIndex < 0 && !uce.Items.Contains(uce.Value))
            {
                return;
            }

            uceName_AfterCloseUp(sender, e);
        }

        /// <summary>
        /// Chips remove themselves for deletion or editing. On delete, the list is rebuilt. On
        /// edit, the text box gets the address and the chip's index, and the filler is dropped. The
        /// panel is not rebuilt, so the text box stays in place.
        /// </summary>
        private void flpEmail_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control as UCOneEmail is UCOneEmail)
            {
                var oneEmail = (e.Control as UCOneEmail);
                isEdit = oneEmail.IsEdit;
                pos = oneEmail.Pos;
                _emailList.Remove(oneEmail.Email);

                if (isEdit)
                {
                    tb.Text = oneEmail.Email.Item1;
                    flpEmail.Controls.SetChildIndex(tb, pos);
                    if (flpEmail.Controls.Contains(uteEmpty))
                    {
                        flpEmail.Controls.Remove(uteEmpty);
                    }
                    tb.Focus();
                    return;
                }

                RefreshEmailList();
            }
        }

        private void uceName_AfterCloseUp(object sender, EventArgs e)
        {
            UltraComboEditor uce = (UltraComboEditor)sender;

            // A string Value is typed text rather than a contact code. Codes are cast to long,
            // which matches the CODE values that FillUceName adds.
            if (uce.SelectedIndex < 0 || (uce.Value is string))
                return;

            contactID = (long)uce.Value;
            hasChanges = false;

            UpdateContact();
        }

        /// <summary>
        /// Clears every address and reloads the contact names, undoing the lock left by an
        /// organisation lookup.
        /// </summary>
        private void ubDelEmail_Click(object sender, EventArgs e)
        {
            _emailList.Clear();
            FillUceName();
            uceName.Enabled = true;
            hasChanges = false;
            RefreshEmailList();
        }

        public delegate void DeleteControlEventHandler(object sender);
        public event DeleteControlEventHandler DeleteControlEvent;
        public delegate void RefreshEmailListEventHandler(object sender);
        public event RefreshEmailListEventHandler RefreshEmailListEvent;

        private void btnDel_Click(object sender, EventArgs e)
        {
            DeleteControlEvent?.Invoke(this);
        }

        /// <summary>
        /// Each click flips between expanded and collapsed. AutoSize is turned on only if chips
        /// overflow, and quick search is hidden while expanded. During an edit, scrolling and focus
        /// are skipped so the text box keeps the edited chip's position.
        /// </summary>
        private void ubMore_Click(object sender, EventArgs e)
        {
            isDrop = !isDrop;
            ubQuickSearch.Visible = !isDrop;
            flpEmail.AutoSize = isDrop && _moreEmailNumber > 0;
            SetMoreBtnText();

            if (isEdit)
            {
                return;
            }

            ScrollToBottom();
            flpEmail.Focus();
        }

        /// <summary>
        /// Counts how many chips fit on the first line, starting from the panel's maximum width
        /// less 25. Example: 365 gives 340; 120-pixel chips fit twice (340→220→100), so five
        /// addresses show "ще 3 ...". The filler's width counts as space already used.
        /// </summary>
        private void SetMoreBtnText()
        {
            int x = flpEmail.MaximumSize.Width - 25;
            if (ubSave.Visible) x -= ubSave.Width;

            int eCnt = 0;

            foreach (Control item in flpEmail.Controls)
            {
                int w = item.Width;

                if (item.Name == "uteEmpty")
                {
                    x -= w;
                    continue;
                }
                else if (item is UCOneEmail)
                {
                    if (x <= w) break;

                    eCnt += 1;
                    x -= w;
                }
            }

            ubMore.Text = isDrop ? "^" : $"ще {_emailList.Count - eCnt} ...";
        }

        /// <summary>
        /// When expanded, the horizontal scrollbar is switched off and the text box is scrolled
        /// into view; the text box is focused in either case.
        /// </summary>
        private void ScrollToBottom()
        {
            if (isDrop)
            {
                var hScroll = new HScrollProperties(flpEmail);
                hScroll.Enabled = false;
                hScroll.Visible = false;

                flpEmail.ScrollControlIntoView(tb);
            }
            tb.Focus();
        }

        /// <summary>
        /// The key is not marked handled, so the separator still reaches the text box. After a
        /// successful add it is the only character and tb_TextChanged clears it; after a rejected
        /// add AutoSizeTextBox strips it.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == ';' || e.KeyChar == ',')
            {
                AddEmail();
            }
        }

        /// <summary>
        /// Checks run in this order: empty text, a duplicate in any UCPartnerAddress on the form,
        /// then format. Every check works on the trimmed text.
        /// </summary>
        private void AddEmail()
        {
            if (string.IsNullOrEmpty(tb.Text))
                return;

            FormSelectRefRecepientsNew frm = null;
            Control parent = this.Parent;
            bool isTrue = true;
            while (isTrue)
            {
                if (parent is FormSelectRefRecepientsNew)
                {
                    frm = parent as FormSelectRefRecepientsNew;
                    isTrue = false;
                }
                else
                {
                    parent = parent.Parent;
                }
            }

            // Find matches by Name, which InitializeComponent sets to "UCPartnerAddress", so this
            // row is checked too.
            foreach (Control item in frm.Controls.Find("UCPartnerAddress", true))
            {
                if ((item as UCPartnerAddress).EmailList.Contains((tb.Text.Trim(), null)))
                {
                    // The message box takes focus, which would fire tb_Leave and call AddEmail
                    // again, so the handler is detached while the box is shown.
                    tb.Leave -= tb_Leave;
                    MsgBox.Show(this, "Значення e-mail не повинні повторюватись", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    tb.Leave += tb_Leave;
                    return;
                }
            }

            if (!Regex.IsMatch(tb.Text.Trim(), @"\A(?:" + email_regexp + @")\z", RegexOptions.IgnoreCase))
            {
                tb.Leave -= tb_Leave;
                MsgBox.Show(this, "Неправильний формат E-Mail", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                tb.Leave += tb_Leave;
                return;
            }

            // Example: editing the third of five addresses leaves four, and inserting at pos 2
            // restores the original order. Without an edit, or past the end, the address is
            // appended.
            if (isEdit && _emailList.Count > pos)
            {
                _emailList.Insert(pos, (tb.Text.Trim(), null));
            }
            else
            {
                _emailList.Add((tb.Text.Trim(), null));
            }

            isEdit = false;
            // Marks the row as changed so the rebuild shows the save button.
            hasChanges = true;

            tb.Text = string.Empty;

            RefreshEmailList();
            ScrollToBottom();
        }

        /// <summary>
        /// A box holding only a separator is what remains after a commit key, so it is emptied and
        /// the chips are redrawn.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (tb.Text.Equals(",") || tb.Text.Equals(";"))
            {
                tb.Text = string.Empty;
                RefreshEmailList();
                tb.Focus();
                return;
            }
            AutoSizeTextBox(sender as TextBox);
        }

        /// <summary>
        /// Removing a trailing separator sets Text again, which re-raises TextChanged. That second
        /// pass then sizes the box to the clean text plus the margins.
        /// </summary>
        private void AutoSizeTextBox(TextBox txt)
        {
            if (txt.Text.EndsWith(",") || txt.Text.EndsWith(";"))
            {
                txt.Text = txt.Text.Remove(txt.Text.Length - 1, 1);
                return;
            }

            Size sz = TextRenderer.MeasureText(txt.Text, txt.Font);

            txt.ClientSize = new Size(sz.Width + x_margin, sz.Height + y_margin);

            // A jump of more than two characters moves the caret to the end.
            if (txt.Text.Length - tbText.Length > 2)
            {
                txt.Select(0, 0);
                txt.Select(txt.Text.Length, 0);
            }

            tbText = txt.Text;

            // Typing expands the panel so the growing text box stays visible.
            if (!string.IsNullOrEmpty(tbText) && !isDrop)
            {
                flpEmail.AutoSize = isDrop = true;
                ubQuickSearch.Visible = !isDrop;
            }
        }

        private void ubSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Does nothing without addresses. A blank name falls back to the default contact name.
        /// </summary>
        public void Save()
        {
            if (_emailList.Count == 0)
                return;

            string ctrlText = string.IsNullOrEmpty(uceName.Text) ? "Створені автоматично" : uceName.Text;

            if (uceName.Value != DBNull.Value && uceName.Value != null
                && uceName.Items.Contains(uceName.Value))
            {
                contactID = Convert.ToInt64(uceName.Value);
            }

            // A typed name that is not in the list reuses a contact row with the same NAME, or
            // else creates a row with a newly generated CODE.
            if (uceName.SelectedIndex < 0 && !uceName.Items.Contains(uceName.Value))
            {
                if (_PartnerDS.HBPARTNERCONTACTS.Where(x => x?.NAME == ctrlText).Count() == 0)
                {
                    PartnerDS.HBPARTNERCONTACTSRow dr = _PartnerDS.HBPARTNERCONTACTS.NewHBPARTNERCONTACTSRow();
                    dr.IDPARTNER = _PartnerID;
                    dr.NAME = ctrlText;
                    dr.CODE = ObjHelper.GetReps.GetNewID("GEN_HBPARTNERCONTACTS_ID");
                    contactID = dr.CODE;
                    _PartnerDS.HBPARTNERCONTACTS.Rows.Add(dr);
                }
                else
                {
                    var drowContact = _PartnerDS.HBPARTNERCONTACTS.Where(x => x?.NAME == ctrlText).FirstOrDefault();
                    contactID = drowContact.CODE;
                }
            }

            partner = ctrlText;

            // Only addresses not yet stored for this contact get new rows; rows are never removed
            // here.
            var emailListFromDS = _PartnerDS.HBPARTNERCONTACTSEMAIL.Where(x => x?.PARTNERCONTACT == contactID).Select(y => y.EMAIL)
                                                                    .ToList();

            foreach (var email in _emailList)
            {
                if (emailListFromDS.Contains(email.Item1))
                {
                    continue;
                }

                var contactEmail = _PartnerDS.HBPARTNERCONTACTSEMAIL.NewHBPARTNERCONTACTSEMAILRow();
                contactEmail.CODE = ObjHelper.GetReps.GetNewID("GEN_HBPARTNERCONTACTSEMAIL_ID");
                contactEmail.PARTNERCONTACT = contactID;
                contactEmail.EMAIL = email.Item1;

                _PartnerDS.HBPARTNERCONTACTSEMAIL.AddHBPARTNERCONTACTSEMAILRow(contactEmail);
            }

            // Each GetChanges returns null when its table is unchanged, so the update runs only
            // when a row was added.
            if (_PartnerDS.HBPARTNERCONTACTS.GetChanges() != null || _PartnerDS.HBPARTNERCONTACTSEMAIL.GetChanges() != null)
            {
                ObjHelper.GetPartner.DataSetUpdate(_PartnerDS);
                // Accepting the changes marks the rows unchanged, so the next Save sends only rows
                // added after this one.
                _PartnerDS.HBPARTNERCONTACTS.AcceptChanges();
                _PartnerDS.HBPARTNERCONTACTSEMAIL.AcceptChanges();
            }

            hasChanges = false;
            ubSave.Visible = false;
            SetMoreBtnText();
        }

        /// <summary>
        /// Skipped while FillContact runs. Otherwise the list is reloaded from the contact's email
        /// rows, ordered by CODE.
        /// </summary>
        private void UpdateContact()
        {
            if (fillByConfig)
                return;

            _emailList.Clear();

            foreach (var dr in _PartnerDS.HBPARTNERCONTACTSEMAIL.Where(x => x?.PARTNERCONTACT == contactID).OrderBy((y) => y.CODE).ToList())
            {
                _emailList.Add((dr.EMAIL, null));
            }

            RefreshEmailList();
        }

        /// <summary>
        /// Leaving the text box commits its text, unless focus moved to one of the two delete
        /// buttons or to the form's ubCancel control.
        /// </summary>
        private void tb_Leave(object sender, EventArgs e)
        {
            if (btnDel.Focused || ubDelEmail.Focused)
                return;

            FormSelectRefRecepientsNew frm = null;
            Control parent = this.Parent;
            bool isTrue = true;
            while (isTrue)
            {
                if (parent is FormSelectRefRecepientsNew)
                {
                    frm = parent as FormSelectRefRecepientsNew;
                    isTrue = false;
                }
                else
                {
                    parent = parent.Parent;
                }
            }

            var ctrl = frm.Controls.Find("ubCancel", true).FirstOrDefault();
            if (ctrl.Focused)
                return;

            AddEmail();
        }

        /// <summary>
        /// The argument is assigned to Visible, so passing true shows the button.
        /// </summary>
        public void HideDel(bool visible)
        {
            this.btnDel.Visible = visible;
        }

        public void HideQuickSearchBtn(bool hide)
        {
            ubQuickSearch.Visible = !hide;
        }

        /// <summary>
        /// Runs the same lookup as FillContact with false as its last argument. An empty result
        /// shows a dialog, clears the flag and leaves the list untouched. Otherwise it stores the
        /// next check time, locks the combo and replaces the list.
        /// </summary>
        private void ubQuickSearch_Click(object sender, EventArgs e)
        {
            var checkTime = Client.Globals.Ctx.UnitData_NextCheckTime;
            string nextCheckDt = null;
            long groupId = 0;
            var docNum = "";
            var roleType = "";
            if (_PartnerDS.HBPARTNERONE?.Rows?.Count > 0)
            {
                docNum = _PartnerDS.HBPARTNERONE.Rows[0]["NUM"].ToString();
                roleType = _PartnerDS.HBPARTNERONE.Rows[0]["DEPT"].ToString();
            }
            var emailList = MELVILIAEnvironment.GetObject<IUnitData>().GetOrgEmails(Client.Globals.UserID, docNum, roleType, groupId, checkTime, out nextCheckDt, false);
            if (emailList == null || emailList.Count == 0)
            {
                var frmOops = new FormOopsNoContactFound();

                frmOops.ShowDialog();
                frmOops.Dispose();

                _isUnitDataSet = false;

                return;
            }

            if (!string.IsNullOrEmpty(nextCheckDt))
            {
                Client.Globals.Ctx.UnitData_NextCheckTime = nextCheckDt;
            }

            uceName.Items.Clear();
            uceName.Text = "";
            uceName.Enabled = false;
            hasChanges = false;
            ubSave.Visible = false;
            _emailList = emailList;
            _isUnitDataSet = true;

            RefreshEmailList();
        }

        /// <summary>
        /// components owns both tooltips, so disposing it releases them.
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
        /// Builds the layout and wires the events. flpEmail's maximum width of 365 is the width
        /// that SetMoreBtnText measures against, and both tooltips are owner-drawn through tt_Draw.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.upAddress = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.uceName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.flpEmail = new DoubleBufferedFlowLayoutPanel();
            this.tb = new ExTextBox();
            this.uteEmpty = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubMore = new Infragistics.Win.Misc.UltraButton();
            this.ubQuickSearch = new Infragistics.Win.Misc.UltraButton();
            this.ubSave = new Infragistics.Win.Misc.UltraButton();
            this.ubDelEmail = new Infragistics.Win.Misc.UltraButton();
            this.btnDel = new Infragistics.Win.Misc.UltraButton();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.ttQuickSearch = new System.Windows.Forms.ToolTip(this.components);
            this.upAddress.ClientArea.SuspendLayout();
            this.upAddress.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceName)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.flpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmpty)).BeginInit();
            this.SuspendLayout();
            // 
            // upAddress
            // 
            this.upAddress.AutoSize = true;
            this.upAddress.ClientArea.Controls.Add(this.ultraPanel2);
            this.upAddress.ClientArea.Controls.Add(this.ultraPanel1);
            this.upAddress.ClientArea.Controls.Add(this.btnDel);
            this.upAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.upAddress.Location = new System.Drawing.Point(0, 0);
            this.upAddress.Name = "upAddress";
            this.upAddress.Size = new System.Drawing.Size(887, 33);
            this.upAddress.TabIndex = 21;
            // 
            // ultraPanel2
            // 
            appearance1.BorderColor = System.Drawing.Color.Gray;
            this.ultraPanel2.Appearance = appearance1;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraPanel2.ClientArea.Controls.Add(this.uceName);
            this.ultraPanel2.Location = new System.Drawing.Point(11, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(265, 27);
            this.ultraPanel2.TabIndex = 12;
            // 
            // uceName
            // 
            this.uceName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.uceName.AutoSize = false;
            this.uceName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uceName.Location = new System.Drawing.Point(0, 0);
            this.uceName.Name = "uceName";
            this.uceName.NullText = "Введіть або оберіть з переліку";
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uceName.NullTextAppearance = appearance2;
            this.uceName.Size = new System.Drawing.Size(261, 23);
            this.uceName.TabIndex = 11;
            this.uceName.AfterCloseUp += new System.EventHandler(this.uceName_AfterCloseUp);
            this.uceName.TextChanged += new System.EventHandler(this.uceName_TextChanged);
            // 
            // ultraPanel1
            // 
            appearance3.BorderColor = System.Drawing.Color.Gray;
            this.ultraPanel1.Appearance = appearance3;
            this.ultraPanel1.AutoSize = true;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraPanel1.ClientArea.Controls.Add(this.flpEmail);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubMore);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubQuickSearch);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubSave);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubDelEmail);
            this.ultraPanel1.Location = new System.Drawing.Point(284, 3);
            this.ultraPanel1.MaximumSize = new System.Drawing.Size(562, 200);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(562, 27);
            this.ultraPanel1.TabIndex = 11;
            // 
            // flpEmail
            // 
            this.flpEmail.Controls.Add(this.tb);
            this.flpEmail.Controls.Add(this.uteEmpty);
            this.flpEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpEmail.Location = new System.Drawing.Point(0, 0);
            this.flpEmail.MaximumSize = new System.Drawing.Size(365, 0);
            this.flpEmail.Name = "flpEmail";
            this.flpEmail.Size = new System.Drawing.Size(359, 23);
            this.flpEmail.TabIndex = 10;
            // 
            // tb
            // 
            this.tb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb.Font = new System.Drawing.Font("Verdana", 9F);
            this.tb.Hint = "+";
            this.tb.Location = new System.Drawing.Point(3, 3);
            this.tb.MinimumSize = new System.Drawing.Size(80, 21);
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(80, 15);
            this.tb.TabIndex = 0;
            this.tb.TextChanged += new System.EventHandler(this.tb_TextChanged);
            this.tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            this.tb.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // uteEmpty
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.uteEmpty.Appearance = appearance4;
            this.uteEmpty.BackColor = System.Drawing.Color.Transparent;
            this.uteEmpty.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uteEmpty.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.uteEmpty.Location = new System.Drawing.Point(89, 3);
            this.uteEmpty.Name = "uteEmpty";
            this.uteEmpty.ReadOnly = true;
            this.uteEmpty.Size = new System.Drawing.Size(80, 17);
            this.uteEmpty.TabIndex = 1;
            this.uteEmpty.Visible = false;
            // 
            // ubMore
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ubMore.Appearance = appearance5;
            this.ubMore.AutoSize = true;
            this.ubMore.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.ubMore.Location = new System.Drawing.Point(359, 0);
            this.ubMore.Name = "ubMore";
            this.ubMore.Size = new System.Drawing.Size(52, 23);
            this.ubMore.TabIndex = 9;
            this.ubMore.Text = "ще 1 ...";
            this.ubMore.Visible = false;
            this.ubMore.Click += new System.EventHandler(this.ubMore_Click);
            // 
            // ubQuickSearch
            // 
            this.ubQuickSearch.AutoSize = true;
            this.ubQuickSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubQuickSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.ubQuickSearch.Location = new System.Drawing.Point(411, 0);
            this.ubQuickSearch.Name = "ubQuickSearch";
            this.ubQuickSearch.Size = new System.Drawing.Size(97, 23);
            this.ubQuickSearch.TabIndex = 11;
            this.ubQuickSearch.Text = "Швидкий пошук";
            this.ubQuickSearch.Click += new System.EventHandler(this.ubQuickSearch_Click);
            // 
            // ubSave
            // 
            appearance6.Image = global::EvreTix.Properties.Resources.save_card;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubSave.Appearance = appearance6;
            this.ubSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.ubSave.ImageSize = new System.Drawing.Size(22, 22);
            this.ubSave.Location = new System.Drawing.Point(508, 0);
            this.ubSave.Name = "ubSave";
            this.ubSave.Size = new System.Drawing.Size(25, 23);
            this.ubSave.TabIndex = 7;
            this.ubSave.Visible = false;
            this.ubSave.Click += new System.EventHandler(this.ubSave_Click);
            // 
            // ubDelEmail
            // 
            appearance7.Image = global::EvreTix.Properties.Resources.close;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubDelEmail.Appearance = appearance7;
            this.ubDelEmail.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubDelEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.ubDelEmail.Location = new System.Drawing.Point(533, 0);
            this.ubDelEmail.Name = "ubDelEmail";
            this.ubDelEmail.Size = new System.Drawing.Size(25, 23);
            this.ubDelEmail.TabIndex = 2;
            this.ubDelEmail.Visible = false;
            this.ubDelEmail.Click += new System.EventHandler(this.ubDelEmail_Click);
            // 
            // btnDel
            // 
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8.Image = global::EvreTix.Properties.Resources.close;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnDel.Appearance = appearance8;
            this.btnDel.Location = new System.Drawing.Point(850, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(24, 24);
            this.btnDel.TabIndex = 9;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // tt
            // 
            this.tt.OwnerDraw = true;
            this.tt.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.tt_Draw);
            // 
            // ttQuickSearch
            // 
            this.ttQuickSearch.OwnerDraw = true;
            this.ttQuickSearch.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.tt_Draw);
            // 
            // UCPartnerAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.upAddress);
            this.Name = "UCPartnerAddress";
            this.Size = new System.Drawing.Size(887, 35);
            this.upAddress.ClientArea.ResumeLayout(false);
            this.upAddress.ClientArea.PerformLayout();
            this.upAddress.ResumeLayout(false);
            this.upAddress.PerformLayout();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceName)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            this.flpEmail.ResumeLayout(false);
            this.flpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmpty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Double buffering avoids flicker when RefreshEmailList clears and refills the chips.
        /// </summary>
        private class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
        {
            public DoubleBufferedFlowLayoutPanel()
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.UpdateStyles();
            }
        }
    }
}
