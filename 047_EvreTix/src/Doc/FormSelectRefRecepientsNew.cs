/*
 * Shows a modal dialog where the user lists email recipients for sending a document to one
 * partner; GetDocContactList returns what they chose. The constructor loads the partner data set,
 * then LoadConfig rebuilds one UCPartnerAddress row per pair of keys saved in a config section
 * keyed by firm, partner and user. Rows live in upAddress beside a fixed add row. AddPartner, the
 * delete handler and upAddress_ControlRemoved keep the add row's visibility, the delete buttons
 * and the quick-search buttons in step. The send button collects distinct email and guid pairs
 * into Recipients and writes the rows back to the same section.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;

namespace EvreTix.Doc
{
    public partial class FormSelectRefRecepientsNew : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Partner code; each contact row is built with it, and it is part of the config section
        /// key.
        /// </summary>
        private long _PartnerID;
        /// <summary>
        /// Null until the send button is pressed; each press rebuilds it from scratch.
        /// </summary>
        public List<ZvitInterface.SpecOpWebDocContact> Recipients { get; set; }
        /// <summary>
        /// Contact N is saved as the keys partnerN and emailsN, so a section holding k contacts has
        /// 2k entries.
        /// </summary>
        private const string PARTNER = "partner";
        private const string EMAILS = "emails";

        private Dictionary<long, bool> checkedStatus = new Dictionary<long, bool>();

        public FormSelectRefRecepientsNew(long partnerID, string docName = null, string docNum = null, string docDate = null)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.pimClient)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubCancel);
            }

            _PartnerID = partnerID;
            // Clearing before the merge leaves PartnerDS with only this partner's rows; the short
            // name, NUM and DEPT read later all come from its first HBPARTNERONE row.
            var table = ZvitInterface.ObjHelper.GetPartner.GetPartnerDSByCode(_PartnerID);
            this.PartnerDS.Clear();
            PartnerDS.Merge(table, true);

            this.tt.SetToolTip(this.ultraPictureBox1, "ЯК ОБРАТИ АДРЕСАТІВ? \r\n Оберіть з переліку, використайте \r\n швидкий пошук або введіть вручну \r\n адреси, розділяючи їх комою чи Enter. \r\n ");
            // The designer text holds placeholders {0} to {2} for document name, number and date;
            // null arguments format as empty text.
            this.ultraLabel1.Text = string.Format(this.ultraLabel1.Text, docName, docNum, docDate);
            // With no partner row or a null SHORTNAME, the name shows as empty.
            this.ultraLabel3.Text = string.Format(this.ultraLabel3.Text, PartnerDS.HBPARTNERONE.Rows.Count > 0 && !PartnerDS.HBPARTNERONE[0].IsSHORTNAMENull() ? PartnerDS.HBPARTNERONE[0].SHORTNAME : string.Empty);

            // Runs last because every restored row is built from PartnerDS and _PartnerID, which
            // must already be set.
            LoadConfig();
        }

        /// <summary>
        /// A null docDate leaves the date placeholder empty. Callers get either a non-empty list or
        /// null, never an empty list.
        /// </summary>
        public static List<ZvitInterface.SpecOpWebDocContact> GetDocContactList(string edrpou, string dept, string docName, string docNum, DateTime? docDate)
        {
            using (var frmAdd = new FormSelectRefRecepientsNew(
                ZvitInterface.ObjHelper.GetPartner.GetPartnerCodeByEDRPOU(edrpou, dept, Client.Globals.CurrentFirm),
                docName, docNum, docDate?.ToString("dd.MM.yyyy")))
            {
                if (frmAdd.ShowDialog(Client.Globals.MainWindow.Win32Window) != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }

                if (frmAdd.Recipients == null || frmAdd.Recipients.Count == 0)
                {
                    return null;
                }

                return frmAdd.Recipients;
            }
        }

        /// <summary>
        /// BackColor is set before DrawBackground so the background uses the highlight colour; the
        /// text is then drawn in white, inset 2 pixels from the corner.
        /// </summary>
        private void tt_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            tt.BackColor = System.Drawing.SystemColors.MenuHighlight;
            e.DrawBackground();
            e.Graphics.DrawString(e.ToolTipText, e.Font, System.Drawing.Brushes.White, new System.Drawing.PointF(2, 2));
        }

        private void FormSelectRefRecepientsNew_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            var res1 = DialogResult;
        }

        private void SaveCheckedStatus()
        {
        }

        private void LoadCheckedStatus()
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddPartner();
        }

        /// <summary>
        /// Adds one contact row, wires its two events, and fills it from saved values when there
        /// are any. isUnitData is passed through only for rows saved as UnitData with no plain
        /// emails.
        /// </summary>
        private void AddPartner(string name = null, string emails = null, bool isUnitData = false)
        {
            var uc = new DocProps.UCPartnerAddress(PartnerDS, _PartnerID);
            uc.RefreshEmailListEvent += PartnerAddress_RefreshEmailListEvent;
            uc.DeleteControlEvent += PartnerAddress_DeleteControlEvent;
            this.upAddress.ClientArea.Controls.Add(uc);

            if (!string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(emails))
            {
                uc.FillContact(name, emails, isUnitData);
            }
            else
            {
                // A blank row still needs the quick-search buttons re-evaluated, which FillContact
                // would otherwise trigger.
                PartnerAddress_RefreshEmailListEvent(uc);
            }

            uc.Dock = System.Windows.Forms.DockStyle.Top;
            // The add row sits at index 0. WinForms docks children from the highest index down, so
            // index 0 docks last and stays at the bottom, and each new contact lands just above
            // it.
            this.upAddress.ClientArea.Controls.SetChildIndex(uc, 1);

            HideDel();

            // Count includes the add row, so the add row plus five contacts gives 6 and hides it;
            // deleting a row shows it again through upAddress_ControlRemoved.
            if (this.upAddress.ClientArea.Controls.Count > 5)
            {
                ultraPanel3.Visible = false;
            }
            else
            {
                ultraPanel3.Visible = true;
            }
        }

        /// <summary>
        /// If any row holds unit data, every other row gets HideQuickSearchBtn(true) and that row
        /// gets false. With no such row, all rows get false.
        /// </summary>
        private void PartnerAddress_RefreshEmailListEvent(object sender)
        {
            if (!(sender is DocProps.UCPartnerAddress)) return;

            bool isUnitDataSet = false;

            foreach (System.Windows.Forms.Control c in this.upAddress.ClientArea.Controls)
            {
                if (c is DocProps.UCPartnerAddress && ((DocProps.UCPartnerAddress)c).IsUnitDataSet)
                {
                    isUnitDataSet = true;
                    break;
                }
            }

            foreach (System.Windows.Forms.Control c in this.upAddress.ClientArea.Controls)
            {
                if (c is DocProps.UCPartnerAddress)
                {
                    DocProps.UCPartnerAddress item = c as DocProps.UCPartnerAddress;

                    if (isUnitDataSet)
                    {
                        item.HideQuickSearchBtn(!item.IsUnitDataSet);
                    }
                    else
                    {
                        item.HideQuickSearchBtn(false);
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes before removal so a disposed row cannot call back into the form.
        /// </summary>
        private void PartnerAddress_DeleteControlEvent(object sender)
        {
            if (sender is DocProps.UCPartnerAddress)
            {
                DocProps.UCPartnerAddress uc = sender as DocProps.UCPartnerAddress;

                uc.RefreshEmailListEvent -= PartnerAddress_RefreshEmailListEvent;
                uc.DeleteControlEvent -= PartnerAddress_DeleteControlEvent;
                
                // The deleted row was the unit-data holder, so every row gets its quick-search
                // button back.
                if (uc.IsUnitDataSet)
                {
                    foreach (System.Windows.Forms.Control c in this.upAddress.ClientArea.Controls)
                    {
                        if (c is DocProps.UCPartnerAddress)
                        {
                            ((DocProps.UCPartnerAddress)c).HideQuickSearchBtn(false);
                        }
                    }
                }

                // Removal raises ControlRemoved, which re-shows the add row and recalculates the
                // delete buttons.
                this.upAddress.ClientArea.Controls.Remove(uc);
                
                uc.Dispose();
            }
        }

        private void upAddress_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            System.Windows.Forms.Control control = e.Control;
            {
                ultraPanel3.Visible = true;
                HideDel();
            }
        }

        private void HideDel()
        {
            // The add row counts as a child, so one contact gives Count 2 and passes false, while
            // two contacts give 3 and pass true.
            bool hideDel = this.upAddress.ClientArea.Controls.Count > 2;
            foreach (System.Windows.Forms.Control c in this.upAddress.ClientArea.Controls)
            {
                if (c is DocProps.UCPartnerAddress)
                {
                    ((DocProps.UCPartnerAddress)c).HideDel(hideDel);
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0059:Непотрібне присвоєння значення", Justification = "<Ожидание>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Видаліть непотрібний параметр", Justification = "<Ожидание>")]
        private void LoadConfig()
        {
            // The section name joins the type name with the firm, then partner id and user id
            // after "@" signs; the send handler builds the same string.
            Dictionary<string, string> cfg = UserConfig.GetConfig(this.GetType().Name + Client.Globals.CurrentFirm.ToString()
                + "@" + _PartnerID.ToString() + "@" + Client.Globals.UserID.ToString());

            string value;
            // Each contact uses two entries, so 6 entries restore contacts 0, 1 and 2. A missing
            // key leaves that side empty.
            for (int i = 0; i < cfg.Count() / 2; i++)
            {
                string partner = string.Empty;
                string emails = string.Empty;

                UserConfig.GetParam(cfg, PARTNER + i.ToString(), out value);
                if (!string.IsNullOrEmpty(value))
                {
                    partner = value.ToString();
                }

                UserConfig.GetParam(cfg, EMAILS + i.ToString(), out value);
                if (!string.IsNullOrEmpty(value))
                {
                    emails = value.ToString();
                }

                // Only a row saved as UnitData with no plain emails is restored as unit data;
                // UnitData with emails is restored as a plain contact.
                if (!string.IsNullOrEmpty(partner) && partner == "UnitData" && string.IsNullOrEmpty(emails))
                {
                    AddPartner(partner, emails, true);
                }
                else
                {
                    AddPartner(partner, emails);
                }
            }

            // With nothing saved, the dialog starts with one blank row.
            if (cfg.Count() == 0)
            {
                this.AddPartner();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            Recipients = new List<ZvitInterface.SpecOpWebDocContact>();

            string cfgSection = this.GetType().Name + Client.Globals.CurrentFirm.ToString()
                + "@" + _PartnerID.ToString() + "@" + Client.Globals.UserID.ToString();

            // The section is saved with null and read back; the new entries go into that re-read
            // dictionary.
            UserConfig.SaveConfig(cfgSection, null);
            Dictionary<string, string> cfg = UserConfig.GetConfig(cfgSection);

            int curItem = 0;
            string num = "";
            string dept = "";

            // With no partner row, num and dept stay empty strings.
            if (PartnerDS.HBPARTNERONE?.Rows?.Count > 0)
            {
                num = PartnerDS.HBPARTNERONE.Rows[0]["NUM"].ToString();
                dept = PartnerDS.HBPARTNERONE.Rows[0]["DEPT"].ToString();
            }

            ZvitInterface.IUnitData unitData = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IUnitData>();

            // The call with a null guid and false comes before the loop; each email carrying a
            // guid then gets its own call with true.
            unitData.SetVisibleInGrid(num, dept, null, false);

            foreach (System.Windows.Forms.Control c in this.upAddress.ClientArea.Controls)
            {
                if (c is DocProps.UCPartnerAddress)
                {
                    DocProps.UCPartnerAddress uc = c as DocProps.UCPartnerAddress;

                    System.Text.StringBuilder emails = new System.Text.StringBuilder();
                    string partner = uc.Partner;

                    foreach (var email in uc.EmailList)
                    {
                        ZvitInterface.SpecOpWebDocContact rec = new ZvitInterface.SpecOpWebDocContact()
                        {
                            EMail = email.Item1,
                            EmailGuid = email.Item2
                        };

                        // An email and guid pair appears once in Recipients even when several rows
                        // list it.
                        bool cont = Recipients.Where(x => x.EMail == email.Item1 && x.EmailGuid == email.Item2).Any();

                        if (!cont)
                        {
                            Recipients.Add(rec);
                        }

                        // Guid-backed emails mark the row as UnitData and are not written to the
                        // emails text; plain emails are joined with commas, e.g. "a@x,b@x".
                        if (!string.IsNullOrEmpty(email.Item2))
                        {
                            unitData.SetVisibleInGrid(num, dept, email.Item2, true);
                            partner = "UnitData";
                        }
                        else
                        {
                            if (emails.Length > 0) emails.Append(",");
                            emails.Append(email.Item1);
                        }
                    }

                    // Rows with neither get no keys, so curItem stays contiguous from 0, as
                    // LoadConfig's Count/2 loop needs.
                    if (partner == "UnitData" || emails.Length > 0)
                    {
                        UserConfig.SetParam(cfg, PARTNER + curItem.ToString(), partner);
                        UserConfig.SetParam(cfg, EMAILS + curItem.ToString(), emails.ToString());
                        curItem++;
                    }
                }
            }

            if (Recipients.Count == 0)
            {
                // Resetting DialogResult to None keeps the dialog open despite the button's OK
                // result; the config is left unsaved.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                MsgBox.Show((System.Windows.Forms.IWin32Window)this, "Для продовження введіть email", Client.Globals.PrgName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            else
            {
                UserConfig.SaveConfig(cfgSection, cfg);
            }
        }
    }

}
