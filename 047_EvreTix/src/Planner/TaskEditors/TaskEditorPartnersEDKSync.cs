/*
 * Lets the user tick which organizations a planner task covers, and stores the ticked set as the
 * task's settings. The constructor builds an in-memory table and binds the grid to it.
 * RefreshEditor fills that table from the organizations available to the current user. It
 * pre-ticks rows that match the task's saved firm list, or every row when the task has none, and
 * then writes the ticked set back through RefreshPlannerItem. CanSaveTask unticks rows that fail
 * the EDK check and blocks saving. The search box hides rows that don't match. Item must be set
 * before RefreshEditor, which reads it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface.planner;

namespace EvreTix.Planner.TaskEditors
{
    public partial class TaskEditorPartnersEDKSync : UserControl, IPlannerTaskEditor
    {
        /// <summary>
        /// Its column names equal the grid column keys set up in the designer, so the bound columns
        /// take on that layout, including the hidden CODE column.
        /// </summary>
        DataTable _FirmItems;
        private PlannerItem _PlannerItem;

        /// <summary>
        /// Resolved from the environment's service provider on every access; nothing is cached.
        /// </summary>
        ZvitInterface.planner.IPlanner iPlanner
			=>
             MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.planner.IPlanner))
               as ZvitInterface.planner.IPlanner;

        public TaskEditorPartnersEDKSync()
        {
            InitializeComponent();
            _FirmItems = new DataTable();

            _FirmItems.Columns.Add(new DataColumn("CHK", typeof(bool)));
            _FirmItems.Columns.Add(new DataColumn("EDRPOU", typeof(string)));
            _FirmItems.Columns.Add(new DataColumn("DEPT", typeof(string)));
            _FirmItems.Columns.Add(new DataColumn("NAME", typeof(string)));
            _FirmItems.Columns.Add(new DataColumn("CODE", typeof(Int64)));

            grOrgs.DataSource = _FirmItems;
        }


        public PlannerItem Item
        {
            get
            {
                return this._PlannerItem;
            }
            set
            {
                this._PlannerItem = value;
                // Assigning an item clears its CheckBase flag through the same handler the
                // checkboxes would use.
                CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Builds a new list on each read from the rows whose CHK is true; a DBNull CHK counts as
        /// unticked.
        /// </summary>
        List<EDKFirm> Firms
        {
            get
            {
                List<EDKFirm> res = new List<EDKFirm>();

                foreach (DataRow dr in _FirmItems.Rows)
                {

                    var isChecked = dr["CHK"];
                    if (isChecked != DBNull.Value && Convert.ToBoolean(isChecked))
                        res.Add(new EDKFirm(dr["EDRPOU"].ToString(), dr["DEPT"].ToString(),
                            dr["NAME"].ToString())
                        {
                            ORGCODE = Convert.ToInt64(dr["CODE"])
                        });
                }

                return res;
            }
        }

        public void RefreshPlannerItem()
        {
            this.TaskSettings = Firms;
        }

        List<EDKFirm> TaskSettings
        {
            get
            {
                return (this._PlannerItem.TaskSettings as List<EDKFirm>);
            }
            set
            {
                this._PlannerItem.TaskSettings = value;
            }
        }

        /// <summary>
        /// Any one of the three conditions disables the check for an organization: the global
        /// switch, demo mode, or the organization reporting 0 for CheckNeedSEND_EDC_INFO.
        /// </summary>
        public static bool EDKChecksDisabled(Int64 currOrg) =>
            ObjHelper.GetGlobalConfig.CheckEDKDisabled()
            //  Режим демо
            || Globals.DemoMode
            || ObjHelper.GetOrg.CheckNeedSEND_EDC_INFO(currOrg) == 0;

        public void RefreshEditor()
        {
            #region
            _FirmItems.Rows.Clear();
            var iOrg
        = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg))
           as ZvitInterface.IOrg;
            var iUser
                = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IUser))
                     as ZvitInterface.IUser;

            OrgDS DS = new OrgDS();
            // Administrators get the full login organization list; other users get only the
            // planner's organization table for their user ID.
            if (iUser.CheckUserAdministrator(Globals.UserID))
            {
                DS = iOrg.GetOrgListForLogin();
            }
            else
            {
                DS = iPlanner.GetOrgTable(Globals.UserID);
            }

            DataRow firmRow;

            var currentItems = new List<EDKFirm>();
            // Saved firms are matched by NAME, EDRPOU and DEPT text, not by CODE. Nulls become
            // empty strings first, so a saved firm with an empty DEPT matches a row whose DEPT is
            // null.
            if (_PlannerItem.TaskSettings != null && _PlannerItem.TaskSettings is List<EDKFirm>)
            {
                currentItems = _PlannerItem.TaskSettings as List<EDKFirm>;

                foreach (OrgDS.OrgShortListRow dr in DS.OrgShortList.Rows)
                {
                    firmRow = _FirmItems.NewRow();
                    firmRow["EDRPOU"] = dr.IsEDRPOUNull() ? string.Empty : dr.EDRPOU;
                    firmRow["DEPT"] = dr.IsDEPTNull() ? string.Empty : dr.DEPT;
                    firmRow["NAME"] = dr.IsNAMENull() ? string.Empty : dr.NAME;
                    firmRow["CODE"] = dr.CODE;
                    // Перевірка чи стоїть галочка для підприємства
                    firmRow["CHK"] = currentItems.Any(x => x.Name == firmRow["NAME"].ToString()
                    && x.EDRPOU == firmRow["EDRPOU"].ToString() && x.Dept == firmRow["DEPT"].ToString());
                    _FirmItems.Rows.Add(firmRow);
                }
            }
            else
            {
                // A task with no firm list yet starts with every organization ticked.
                foreach (OrgDS.OrgShortListRow dr in DS.OrgShortList.Rows)
                {
                    firmRow = _FirmItems.NewRow();
                    firmRow["CHK"] = true;
                    firmRow["EDRPOU"] = dr.IsEDRPOUNull() ? string.Empty : dr.EDRPOU;
                    firmRow["DEPT"] = dr.IsDEPTNull() ? string.Empty : dr.DEPT;
                    firmRow["NAME"] = dr.IsNAMENull() ? string.Empty : dr.NAME;
                    firmRow["CODE"] = dr.CODE;
                    _FirmItems.Rows.Add(firmRow);
                }
            }
            // Writes the ticked rows straight back, so a new task already holds every organization
            // once the editor is refreshed.
            RefreshPlannerItem(); 
            #endregion
        }

        /// <summary>
        /// For example, with three ticked rows of which one has EDK checks disabled, that row is
        /// unticked and the method returns false after the first message, even though two rows
        /// remain ticked. On the next attempt those two pass.
        /// </summary>
        public bool CanSaveTask()
        {
            bool res = true;
            int qty = 0;
            foreach (DataRow dr in _FirmItems.Rows)
            {
                if (Convert.ToBoolean(dr["CHK"]))
                {
                    if (EDKChecksDisabled((Int64)dr["CODE"]))
                    {
                        res = false;
                        dr["CHK"] = false;
                    }

                    // Counted after any unticking above, so rejected rows never add to qty.
                    if ((bool)dr["CHK"])
                        qty++;
                }
            }

            // The rejection message takes precedence; the "nothing selected" check runs only when
            // no row was rejected.
            if (!res)
                MsgBox.Show("Деякі підприємства неможливо оновити з ЕДК", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);

            else if (qty == 0)
            {
                res = false;
                MsgBox.Show("Не обрано жодного контрагента", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);

            }

            return res;

        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            if (_PlannerItem != null)
                this._PlannerItem.CheckBase = false;
        }

        private void tb_SearchText_ValueChanged(object sender, EventArgs e)
        {
            grOrgs.ActiveRow = null;

            // Both the search text and the cell values are lowercased, so matching is a
            // case-insensitive substring test. Empty text unhides every row.
            string findText = this.tb_SearchText.Text.ToLower();
            foreach (UltraGridRow row in grOrgs.Rows)
            {
                row.Hidden = false;
                if (!String.IsNullOrEmpty(findText))
                    row.Hidden = !Find(findText, row);
            }

            // When the filter hides at least one row, the first visible row becomes active and
            // selected. If every row is hidden, GetRowAtVisibleIndex(0) can return null, hence the
            // check.
            if ((grOrgs.Rows.VisibleRowCount != grOrgs.Rows.Count) && grOrgs.Rows.Count > 0)
            {
                grOrgs.ActiveRow = grOrgs.Rows.GetRowAtVisibleIndex(0);
                if (grOrgs.ActiveRow != null)
                    grOrgs.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// Only EDRPOU and NAME are searched; DEPT and CODE are not.
        /// </summary>
        private bool Find(string findText, UltraGridRow row)
        {
            return ((row.Cells["EDRPOU"].Value).ToString().ToLower().Contains(findText)
                    || (row.Cells["NAME"].Value).ToString().ToLower().Contains(findText));
        }
    }
}
