/*
 * A backup restore wizard sheet that lists the firms found in a backup file and, on Next, checks
 * whether restoring can start before handing over to the restore process sheet. Activate fills the
 * list from _Firms, puts this control in place of the parent form's current sheet and switches the
 * form to backup-only mode. CreateSheetSink must be called first if Back is to work, because it
 * stores the sheet that PreviousSheet returns to. NextSheet confirms with the user, finds the
 * backup file type, checks for connected users and then activates a UCBackupProcess for the same
 * file and firms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitClientInterface.Backup;

namespace EvreTix.Org.Wizard
{
    // Inside EvreTix, Backup is the namespace EvreTix.Backup; the backup engine is the client's class of that name.
    using Backup = ZvitClientInterface.Backup.Backup;

    public partial class UCBackupShowFirms : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Null until CreateSheetSink has stored the previous sheet.
        /// </summary>
        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return _PreviousSheet; }
        }

        private ISheetSink _PreviousSheet;

        private string _FileName = null;
        /// <summary>
        /// May be null or empty; Activate then shows an empty list and NextSheet sends null to the
        /// connected-user check.
        /// </summary>
        private BakFirms _Firms;

        public UCBackupShowFirms(string fileName, BakFirms firms)
        {
            _FileName = fileName;
            _Firms = firms;
            InitializeComponent();
        }

        public void Activate(FormSheetMain parent_form)
        {
            lwFirms.BeginUpdate();
            try
            {
                lwFirms.Items.Clear();
                if (_Firms != null)
                {
                    // Running row number: the first firm is added with "1", the second with "2";
                    // Value is then set to the firm's EDRPOU code.
                    int i = 1;
                    foreach (var firm in _Firms)
                    {
                        UltraListViewItem item = lwFirms.Items.Add(i.ToString());
                        item.Tag = firm;
                        item.Value = firm.EDRPOU;
                        item.SubItems[0].Value = firm.Dept;
                        item.SubItems[1].Value = firm.Name;
                        // Every firm starts checked.
                        item.CheckState = CheckState.Checked;
                        i++;
                    }
                }
                this.lwFirms.MainColumn.PerformAutoResize(ColumnAutoSizeMode.AllItemsAndHeader);
                this.lwFirms.SubItemColumns[0].PerformAutoResize(ColumnAutoSizeMode.AllItemsAndHeader);
                this.lwFirms.SubItemColumns[1].PerformAutoResize(ColumnAutoSizeMode.AllItemsAndHeader);
            }
            finally
            {
                // In finally, so the list view resumes drawing even if filling a row throws.
                this.lwFirms.EndUpdate();
            }

            // Removes only the first non-panel ISheetSink, which is the sheet being replaced; the
            // break also stops the loop from going on over the collection it has just changed.
            foreach (Control ctrl in parent_form.Controls)
            {
                if (ctrl is UltraPanel)
                    continue;
                if (ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    break;
                }
            }
            parent_form.OnlyBackupMode = true;
            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;
            this.BringToFront();
            parent_form.SetEnableOperation(true, true);
            this.Show();
        }

        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            _PreviousSheet = prev_sheet;
            return this;
        }

        public void NextSheet()
        {
            // Runs only when the login organisation list already has rows; any answer other than
            // Yes leaves the wizard on this sheet.
            if ((ObjHelper.GetOrg.GetOrgListForLogin().OrgShortList).Rows.Count > 0)
            {
                if (MsgBox.Show(WORes.BackUpRestQry, Client.Globals.PrgName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
            }
            string connected_org = null;
            BackupFileType bft;
            try
            {
                bft = BakFileExt.GetTypeByFileName(_FileName);
            }
            catch (Exception ex)
            {
                // An unrecognised file name is logged and the step stops without a message to the
                // user.
                Logger.LogException("BakFileExt.GetTypeByFileName", ex);
                return;
            }
            // Passes null instead of the firm list when there are no firms or the file is a Bak
            // file; a Bak file with three firms still sends null.
            if (!Backup.CheckConnectedOrg((_Firms == null || _Firms.Count == 0 || bft == BackupFileType.Bak) ? null : _Firms,
                out connected_org))
            {
                // If the check fails but names no connected users, the restore still goes ahead.
                if (!string.IsNullOrEmpty(connected_org))
                {
                    MsgBox.Show("До підприємств поточної бази даних підключено користувачі: " + connected_org +
                                "Перед початком відновлення резервної копії треба завершити всі вище перераховані сеанси.",
                        Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            var ctrl = new UCBackupProcess(_FileName, UCBackupProcess.Mode.Zbk, RestoreMode.Confirm, _Firms);
            // If Parent is not a FormSheetMain, the cast yields null.
            ctrl.Activate(this.Parent as FormSheetMain);
        }

        public void ReleaseResource()
        {
            // The previous sheet reference is cleared before this control is disposed.
            _PreviousSheet = null;
            Dispose();
        }

        public void PreviousSheet()
        {
            // Does nothing if CreateSheetSink was never called.
            if (_PreviousSheet == null)
                return;
            _PreviousSheet.Activate(this.Parent as FormSheetMain);
        }
    }
}
