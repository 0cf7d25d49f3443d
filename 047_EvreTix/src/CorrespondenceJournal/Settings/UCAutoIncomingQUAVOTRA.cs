/*
 * Edits an AutoIncomingQUAVOTRASettings object fetched through GetSett: an optional start and end
 * date, a list of rules shown in the grid, and a set of partner groups ticked in the list view.
 * DataBind copies the settings into the controls while a lock counter holds back write-backs, then
 * writes the period once. After that, the event handlers keep the settings object in step with
 * each edit. The toolbar sends add, edit and delete clicks to methods that change the settings'
 * Rules and reload the grid. In the partner list the item keyed "-1" stands for all groups, which
 * is stored as a null PartnerGroups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Mechanics.AutomaticProcessing.Settings;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Mechanics.AutomaticProcessing;
using ZvitData;
using EvreTix.CorrespondenceJournal.Settings.IncomingQUAVOTRA;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoIncomingQUAVOTRA : UCAutoProcSettBase
    {
        /// <summary>
        /// Keys must match the toolbar tool keys "add", "edit" and "del"; each value is the image
        /// name that MenuUtils.ChangeImagesForToolBar applies to that tool.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
        {
            {"del", "delete_item"},
            {"add", "add_item"},
            {"edit", "edit_item"},

        };

        /// <summary>
        /// While this is above zero, SetPerioidsValues returns without touching the editors or the
        /// settings. DataBind raises and lowers it inside try/finally, so an exception cannot leave
        /// it stuck above zero.
        /// </summary>
        private int _SetPerioidsValuesLock;

        #region init
        public UCAutoIncomingQUAVOTRA(AutoProcItemSettBase sett)
            : base(sett)
        {
            InitializeComponent();
            
            // Runs after InitializeComponent because tbMgr and its tools exist only from that
            // point on.
            MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
        }
        #endregion

        #region override
        public override void DataBind()
        {
            AutoIncomingQUAVOTRASettings item = GetSett<AutoIncomingQUAVOTRASettings>();

            // Setting Checked below fires CheckedChanged, which calls SetPerioidsValues. Without
            // the lock, one bound could be written back while the other still held its old control
            // state.
            _SetPerioidsValuesLock++;
            try
            {
                if (item.DateStart.HasValue)
                {
                    udteDateBeg.DateTime = item.DateStart.Value;
                    uceDateBeg.Checked = true;
                }
                else
                {
                    // With no stored start, the editor shows the first day of the current month.
                    // For example, on the 17th, AddDays(1 - 17) steps back 16 days to the 1st. The
                    // box stays unchecked, so this is only a display default.
                    udteDateBeg.DateTime = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                    uceDateBeg.Checked = false;
                }
                if (item.DateEnd.HasValue)
                {
                    udteDateEnd.DateTime = item.DateEnd.Value;
                    uceDateEnd.Checked = true;
                }
                else
                {
                    // With no stored end, the editor shows one month ahead less a day. For
                    // example, 17 March gives 16 April.
                    udteDateEnd.DateTime = DateTime.Today.AddMonths(1).AddDays(-1);
                    uceDateEnd.Checked = false;
                }
            }
            finally
            {
                _SetPerioidsValuesLock--;
            }
            // Called once the lock is released. It enables each date editor to match its checkbox
            // and writes both bounds, with null for an unchecked one.
            SetPerioidsValues();
            // The grid is bound straight to item.Rules, so ticking the Enabled cell edits the rule
            // objects themselves.
            ugItems.DataSource = item.Rules;

            var partnerGrps = ObjHelper.GetPartner.GetPartnerGroupsForOrg(Globals.CurrentFirm);
            var groups = item.PartnerGroups;
            lvPartners.Items.Clear();
            // Key "-1" marks the "all groups" item; lvPartners_ItemCheckStateChanged recognises it
            // by this key.
            var allItem = lvPartners.Items.Add("-1", "Всі");
            var hasPartnerGrpSelected = false;
            foreach (PartnerDS.HBPARTNERGRPRow row in partnerGrps)
            {
                // The key is the group CODE as text; the check handler turns it back into a number
                // with long.Parse.
                var listiItem = lvPartners.Items.Add(row.CODE.ToString(), row.NAME);
                if (groups != null && groups.Any(c=>c==row.CODE))
                {
                    hasPartnerGrpSelected = true;
                    listiItem.CheckState = CheckState.Checked;
                }
            }
            // Null or empty stored groups, or codes missing from this firm's groups, all end up
            // with "all" checked.
            if (!hasPartnerGrpSelected)
            {
                allItem.CheckState = CheckState.Checked;
            }
            // Subscribed only after the items get their initial check states, so filling the list
            // does not fire the handler and rewrite PartnerGroups.
            lvPartners.ItemCheckStateChanged += lvPartners_ItemCheckStateChanged;
        }
        #endregion

        #region funcs
        private void SetPerioidsValues()
        {
            if (_SetPerioidsValuesLock != 0)
            {
                return;
            }


            udteDateBeg.Enabled = uceDateBeg.Checked;
            udteDateEnd.Enabled = uceDateEnd.Checked;

            AutoIncomingQUAVOTRASettings item = GetSett<AutoIncomingQUAVOTRASettings>();
            if (uceDateBeg.Checked)
            {
                // .Date drops any time part, so the stored bound is always midnight.
                item.DateStart = udteDateBeg.DateTime.Date;
            }
            else
            {
                item.DateStart = null;
            }

            if (uceDateEnd.Checked)
            {
                item.DateEnd = udteDateEnd.DateTime.Date;
            }
            else
            {
                item.DateEnd = null;
            }
        }

        private DialogResult ShowEditForm(AutoIncomingQUAVOTRARule rule)
        {
            using (var f = new FormIncomingQUAVOTRARule(rule))
            {
                // The form is disposed when the dialog closes; only its result is returned.
                return f.ShowDialog(this);
            }
        }

        private AutoIncomingQUAVOTRARule GetSelectedRule()
        {
            // Returns null when nothing is selected. Otherwise it takes the first selected row,
            // and the as casts yield null if its bound object is not a rule.
            var rows = GridController.GetSelectedRows(ugItems, false);

            if (rows == null || !rows.Any())
            {
                return null;
            }


            return (rows[0] as UltraGridRow).ListObject as AutoIncomingQUAVOTRARule;
        }

        private void AddRule()
        {
            // The new rule starts enabled. It joins Rules only when the dialog returns OK, so
            // Cancel leaves the settings unchanged.
            AutoIncomingQUAVOTRARule rule = new AutoIncomingQUAVOTRARule() { Enabled = true };
            if (ShowEditForm(rule) == DialogResult.OK)
            {
                AutoIncomingQUAVOTRASettings item = GetSett<AutoIncomingQUAVOTRASettings>();
                item.Rules.Add(rule);
                ugItems.DataSource = item.Rules;
                ugItems.Rows.Refresh(RefreshRow.ReloadData);
            }
        }

        private void EditRule()
        {
            AutoIncomingQUAVOTRARule rule1 = GetSelectedRule();
            if (rule1 == null)
            {
                return;
            }

            AutoIncomingQUAVOTRASettings item = GetSett<AutoIncomingQUAVOTRASettings>();
            // The form edits a copy, so Cancel leaves the selected rule untouched. On OK the copy
            // is written back into the same instance, so the grid keeps showing the same object.
            AutoIncomingQUAVOTRARule rule = new AutoIncomingQUAVOTRARule();
            var idx = item.Rules.IndexOf(rule1);
            rule.CopyFrom(rule1);
            if (ShowEditForm(rule) == DialogResult.OK)
            {
                rule1.CopyFrom(rule);
                item.Rules[idx] = rule1;
                ugItems.Rows.Refresh(RefreshRow.ReloadData);
            }
        }

        private void DelRule()
        {
            AutoIncomingQUAVOTRARule rule = GetSelectedRule();
            if (rule == null)
            {
                return;
            }

            // Deletion goes ahead only on an explicit Yes.
            if (MsgBox.Show("Видалити налаштування " + rule.Name + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            AutoIncomingQUAVOTRASettings item = GetSett<AutoIncomingQUAVOTRASettings>();

            item.Rules.Remove(rule);
            // Rebinding and reloading makes the grid drop the removed row.
            ugItems.DataSource = item.Rules;
            ugItems.Rows.Refresh(RefreshRow.ReloadData);
        }
        #endregion

        #region event handlers
        private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
        {
            SetPerioidsValues();
        }

        private void udteDateBeg_ValueChanged(object sender, EventArgs e)
        {
            // Writes only while the bound is checked, so an unchecked bound stays null even when
            // the date changes.
            if (uceDateBeg.Checked)
            {
                GetSett<AutoIncomingQUAVOTRASettings>().DateStart = udteDateBeg.DateTime.Date;
            }
        }

        private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
        {
            SetPerioidsValues();
        }

        private void udteDateEnd_ValueChanged(object sender, EventArgs e)
        {
            if (uceDateEnd.Checked)
            {
                GetSett<AutoIncomingQUAVOTRASettings>().DateEnd = udteDateEnd.DateTime.Date;
            }
        }

        private void tbMgr_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys match the designer's tool keys; any other tool is ignored.
            switch (e.Tool.Key)
            {
                case "add":
                    AddRule();
                    break;
                case "edit":
                    EditRule();
                    break;
                case "del":
                    DelRule();
                    break;
            }
        }

        private void lvPartners_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // A null result means all groups, an empty selection never gets stored.
            List<long> groups = new List<long>();
            if (e.Item.Key == "-1")
            {
                // Detached while it changes other items, so those changes do not re-enter this
                // handler. "All" is forced back to checked even when the user tried to uncheck it.
                lvPartners.ItemCheckStateChanged -= lvPartners_ItemCheckStateChanged;
                groups = null;
                foreach (var lvPartner in lvPartners.Items)
                {
                    if (lvPartner.Key != "-1")
                    {
                        lvPartner.CheckState = CheckState.Unchecked;
                    }
                }
                lvPartners.Items["-1"].CheckState = CheckState.Checked;
                
                lvPartners.ItemCheckStateChanged += lvPartners_ItemCheckStateChanged;
            }
            else
            {
                foreach (var lvPartner in lvPartners.Items)
                {
                    if (lvPartner.Key == "-1")
                    {
                        lvPartners.ItemCheckStateChanged -= lvPartners_ItemCheckStateChanged;
                        // Unchecking "-1" before its state is read keeps -1 out of the collected
                        // codes.
                        lvPartner.CheckState = CheckState.Unchecked;
                        lvPartners.ItemCheckStateChanged += lvPartners_ItemCheckStateChanged;
                    }

                    if (lvPartner.CheckState == CheckState.Checked)
                    {
                        groups.Add(long.Parse(lvPartner.Key));
                    }
                }
                if (!groups.Any())
                {
                    // The handler is still attached here, so checking "-1" re-enters it through
                    // the first branch, which also stores null.
                    lvPartners.Items["-1"].CheckState = CheckState.Checked;
                    groups = null;
                }
            }
            GetSett<AutoIncomingQUAVOTRASettings>().PartnerGroups = groups;
        }
        #endregion

        private void ugItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Enabled")
            {
                // Stores the collection the grid is bound to, which DataBind, AddRule and DelRule
                // set to item.Rules, back into the settings.
                GetSett<AutoIncomingQUAVOTRASettings>().Rules = ugItems.DataSource as ObservableCollection<AutoIncomingQUAVOTRARule>;
            }

        }
    }
}
