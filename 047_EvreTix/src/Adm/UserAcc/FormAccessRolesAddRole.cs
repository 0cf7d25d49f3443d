/*
 * A pick-list dialog that adds roles, organisations or users to an access assignment, depending on
 * which ids the constructor gets. A role id of 0 selects role mode, non-zero role and user ids
 * select organisation mode, and a user id of 0 selects user mode. Each mode shows its own grid on
 * a hidden-header tab and points the shared GridController at it, so the toolbar's search and
 * filter act on that grid. Accept, Enter, double-click and the form's Enter event copy the picked
 * rows into the public data sets RolesOrgsDS, UsersRolesDS or UsersDS, then close with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;

namespace EvreTix.Adm.UserAcc
{
	using Utils = ZvitClientInterface.Utils;
	public class FormAccessRolesAddRole : FormZBase
	{
		/// <summary>
		/// Swaps the toolbar's filter-on and filter-off buttons when row filtering is switched.
		/// </summary>
		private Utils _FilterMgr;
		/// <summary>
		/// Columns left visible in the users grid after UCAdminUsers.HideColumns runs in user mode.
		/// </summary>
		private List<string> VisibleUserColumns = new List<string>() { "FIO", "NAME" };
		/// <summary>
		/// Receives one relation row and one org row for each checked organisation in organisation
		/// mode.
		/// </summary>
		public ManageRolesDS RolesOrgsDS = new ManageRolesDS();
		/// <summary>
		/// Receives the roles picked in role mode, or a single administrator row when the role with
		/// code -1 is among them.
		/// </summary>
		public ManageUsersDS UsersRolesDS = new ManageUsersDS();
		public ManageUsersDS UsersDS = new ManageUsersDS();
		/// <summary>
		/// The user and role ids passed to the constructor; together they decide the mode in the
		/// constructor and in every accept path.
		/// </summary>
		private long _IDuser;
		private long _IDRole;
		/// <summary>
		/// Set by AddOneOrg from the active organisations grid row, or 0 when there is none.
		/// </summary>
		private long _IDOrg;
		/// <summary>
		/// Wraps whichever grid the current mode shows; the toolbar handler calls its search and
		/// filter methods.
		/// </summary>
		private GridController _GridCtrl;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer binds this source to manageUsersDS1's RoleCust table; role mode replaces
        /// its data with the result of GetAllRoles.
        /// </summary>
        private BindingSource bsRolesAll;
        private BindingSource bsOrgAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAllOrgs;
		private ManageUsersDS manageUsersDS1;
        private BindingSource bsUsersAll;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridAllRoles;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private DevExpress.XtraEditors.SimpleButton ubtCancel;
        private DevExpress.XtraEditors.SimpleButton ubtAccept;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUsers;
		private UsersDS usersDS1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
		private Infragistics.Win.Misc.UltraPanel FormAccessRolesAddRole_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
		private OrgDS orgDS1;

        #endregion

        public FormAccessRolesAddRole(long UserID, long RoleID)
        {
            InitializeComponent();

            // Only the Cancel button gets the custom style, and only when the interop mode is not
            // LocalPort.
            if (Client.Globals.InteropMode != PrgInteropMode.LocalPort)
            {
				Common.UI.CustomControls.SetButtonsStyle(new[] { ubtCancel});				
			}
            _FilterMgr = new Utils(tbManager, "btnFilterOn", "btnFilterOff");
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            // The designer turns the filter row on for both grids; this switches them back to the
            // default filter UI.
            SetFilter(false,gridAllOrgs);
            SetFilter(false, gridAllRoles);
            _IDuser = UserID;
            _IDRole = RoleID;
            // Loaded for every mode; user mode later replaces it with the full user list.
            bsUsersAll.DataSource = ObjHelper.GetManageUsersData.GetRoleCustByUserId(UserID);
            
            // The three checks are not exclusive: with both ids 0, the role block and then the
            // user block run, so the user tab, title and grid controller win.
            if (RoleID == 0 )
            {
                
                gridAllOrgs.Visible = false;
                gridAllOrgs.Enabled = false;
                this.tabControl1.SelectedTab = this.tabPage1;
                this.gridAllRoles.Focus();
                this.gridAllRoles.Select();
                // Runs before bsRolesAll gets its data, so only rows that are already selected are
                // affected.
                this.gridAllRoles.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ToggleCheckSelectedRows, false, false);
                ManageRolesDS.RoleCustDataTable dtCust = null;
                dtCust = ObjHelper.GetManageRolesData.GetAllRoles();
                bsRolesAll.DataSource = dtCust;
                Infragistics.Win.UltraWinGrid.UltraGridRow row = gridAllRoles.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
                gridAllRoles.ActiveRow = row;
                this._GridCtrl = new GridController(gridAllRoles);
                this.Text = "Ролі";
            }
            if (RoleID != 0 && UserID != 0)
            {
                
                this.gridAllRoles.Visible = false;
                this.tabControl1.SelectedTab = this.tabPage2;
                this.gridAllRoles.Enabled = false;
                this.gridAllOrgs.Focus();
                this.gridAllOrgs.Select();
                // Binds the org table straight to the grid, which replaces the bsOrgAll binding
                // set up in the designer.
                LoadgridAllOrgs();
                Infragistics.Win.UltraWinGrid.UltraGridRow row = gridAllOrgs.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
                gridAllOrgs.ActiveRow = row;
                gridAllOrgs.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ToggleCheckSelectedRows, false, false);
                _GridCtrl = new GridController(gridAllOrgs);
                this.Text = "Установи";
            }
            if(UserID == 0)
            {
                
                this.gridAllOrgs.Visible = false;
                
                
                this.gridAllRoles.Visible = false;
                this.Text = "Користувачі";
                this.tabControl1.SelectedTab = this.tabPage3;
                bsUsersAll.DataSource = ObjHelper.GetManageUsersData.GetUsersDS();
                this.gridUsers.Focus();
                this.gridUsers.Select();
                Infragistics.Win.UltraWinGrid.UltraGridRow row = gridUsers.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
                gridUsers.ActiveRow = row;
                gridUsers.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ToggleCheckSelectedRows, false, false);
                _GridCtrl = new GridController(gridUsers);
                UCAdminUsers.HideColumns(gridUsers, VisibleUserColumns);
            }
            // Every id combination reaches at least one block that assigns _GridCtrl, so it is set
            // here; row filtering starts off, with the filter-on button offered.
            _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this._FilterMgr.SwitchPanelFilterButtons(true, false);

        }

		/// <summary>
		/// Fetches organisations with their child counts; a null result leaves the grid on its
		/// previous data source.
		/// </summary>
		private void LoadgridAllOrgs()
		{
            OrgDS.OrgShortListDataTable dtOrgs = null;
            dtOrgs = ObjHelper.GetManageRolesData.GetOrgsWithChildCnt();
            if (dtOrgs == null)
				return;
            this.gridAllOrgs.DataSource = dtOrgs;
		}

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Picks the copy routine with the same id tests as the constructor, so it reads from the
        /// grid that mode shows; the dialog closes with OK even when nothing was picked.
        /// </summary>
        private void btAccept_Click(object sender, EventArgs e)
        {
            if (_IDRole == 0)
            {
                AddOneItem(_IDuser);

            }
            
            if(_IDRole!=0 && _IDuser!=0)
            {                                    
                AddOneOrg(_IDuser, _IDRole);
            }
            if(_IDuser==0 && _IDRole!=0)
            {
                AddOneUser(_IDRole);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Keeps only data rows among the rows GridController reports as selected, and returns null
        /// rather than an empty list when none remain, so callers test for null.
        /// </summary>
        private static List<UltraGridRow> GetSelectedRows(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            object[] oRows = GridController.GetSelectedRows(grid,false);
            var result = new List<UltraGridRow>();
            foreach (var o in oRows)
            {
                UltraGridRow row = o as UltraGridRow;
                if (o != null && row.IsDataRow)
                    result.Add(row);
            }

            return result.Count == 0
                       ? null
                       : result;
        }

        /// <summary>
        /// The userId argument is not read; the selected roles go into UsersRolesDS.RoleCust.
        /// </summary>
        private void AddOneItem(long userId)
        {
            
            List<UltraGridRow> rowsRole = GetSelectedRows(gridAllRoles);
            if (rowsRole == null || rowsRole.Count == 0)
            {
                return;
            }
            bool IsAdmin = false;
            // If any selected role has code -1, the loop marks the whole pick as administrator.
            foreach (var rr in rowsRole)
            {
                if (Convert.ToInt64(rr.Cells["code"].Value) == -1)
                {
                    IsAdmin = true;
                }
            }
            // Example: codes 3 and 7 give two rows copied from their cells, while codes 3, -1 and
            // 7 give one row with code -1, the fixed name and an empty comment.
            if (IsAdmin == false)
            {
                foreach (
                      UltraGridRow rrR in
                          rowsRole)
                {
                    ManageUsersDS.RoleCustRow rolesrow = UsersRolesDS.RoleCust.NewRoleCustRow();
                    rolesrow.code = Convert.ToInt64(rrR.Cells["code"].Value);
                    rolesrow.name = Convert.ToString(rrR.Cells["name"].Value);
                    rolesrow.comment = Convert.ToString(rrR.Cells["comment"].Value);
                    UsersRolesDS.RoleCust.AddRoleCustRow(rolesrow);
                    // AcceptChanges after each add leaves every copied row in the Unchanged state.
                    UsersRolesDS.AcceptChanges();
                }
            }
            else
            {
                ManageUsersDS.RoleCustRow rolesrow = UsersRolesDS.RoleCust.NewRoleCustRow();
                rolesrow.code = -1;
                rolesrow.name = "Адміністратор";
                rolesrow.comment = "";
                UsersRolesDS.RoleCust.AddRoleCustRow(rolesrow);
                UsersRolesDS.AcceptChanges();
            }
        }

        /// <summary>
        /// Copies each selected user into UsersDS.IUser; RoleId is not read.
        /// </summary>
        private void AddOneUser(long RoleId)
        {

            List<UltraGridRow> rowsUser = GetSelectedRows(gridUsers);
            if (rowsUser == null)
            {
                return;
            }

            foreach (
                        UltraGridRow rrU in
                            rowsUser)
            {
                ManageUsersDS.IUserRow usersrow = UsersDS.IUser.NewIUserRow();
                usersrow.rcd = Convert.ToInt64(rrU.Cells["rcd"].Value);
                usersrow.fio = Convert.ToString(rrU.Cells["fio"].Value);
                usersrow.name = Convert.ToString(rrU.Cells["name"].Value);
                // A null or DBNull cd becomes 0, so the typed column never receives DBNull.
                if (rrU.Cells["cd"].Value != System.DBNull.Value && rrU.Cells["cd"].Value != null)
                {
                    usersrow.cd = Convert.ToInt16(rrU.Cells["cd"].Value);
                }
                else
                {
                    usersrow.cd = 0;
                }
                // A user whose rcd is 0 is not added; a message names that user instead, and the
                // loop goes on with the rest.
                if (Convert.ToInt64(rrU.Cells["rcd"].Value) != 0)
                {
                    UsersDS.IUser.AddIUserRow(usersrow);
                    UsersDS.AcceptChanges();
                }
                else
                {
                    MsgBox.Show("Неможливо призначити роль користувачу " + Convert.ToString(rrU.Cells["name"].Value), AdmResource.Msgcaption,
                   MessageBoxButtons.OK);
                }
                

            }
        }

        /// <summary>
        /// Walks every row of the organisations grid, not just the selected ones, and takes those
        /// whose CHECK box is ticked.
        /// </summary>
        private void AddOneOrg(long UserId, long RoleId)
        {

            var rows = gridAllOrgs.Rows;
            if (rows == null)
            {
                return;
            }
            // 0 when no row is active or the active row is the filter row, otherwise that row's
            // code.
            _IDOrg = gridAllOrgs.ActiveRow == null || gridAllOrgs.ActiveRow.IsFilterRow ? 0 : Convert.ToInt64(gridAllOrgs.ActiveRow.Cells["code"].Value);
            foreach (
                    UltraGridRow rr in rows)
                {
                    // Only a CHECK cell holding true counts; rows never ticked hold no value
                    // in the unbound column.
                    if (rr.Cells["CHECK"].Value is bool && (bool)rr.Cells["CHECK"].Value)
                    {
                        // Skips an organisation already linked to this user and role, so ticking
                        // one twice adds no duplicate pair.
                        if (!CheckIfOrgIsExistInRole(UserId, RoleId, Convert.ToInt64(rr.Cells["code"].Value)))
                        {
                            ManageRolesDS.rel_user_role_orgRow relrow = RolesOrgsDS.rel_user_role_org.Newrel_user_role_orgRow();
                            // Uses the fields; every caller passes those same fields as UserId and
                            // RoleId.
                            relrow.iduser = _IDuser;
                            relrow.idrole = _IDRole;
                            relrow.idorg = Convert.ToInt64(rr.Cells["code"].Value);
                            RolesOrgsDS.rel_user_role_org.Addrel_user_role_orgRow(relrow);
                            ManageRolesDS.OrgRow orgrew = RolesOrgsDS.Org.NewOrgRow();

                            orgrew.code = Convert.ToInt64(rr.Cells["code"].Value);
                            orgrew.edrpou = Convert.ToString(rr.Cells["edrpou"].Value);
                            orgrew.shortname = Convert.ToString(rr.Cells["shortname"].Value);
                            orgrew.dept = Convert.ToString(rr.Cells["dept"].Value);

                            RolesOrgsDS.Org.AddOrgRow(orgrew);
                            // Committing after each pair leaves the relation and org rows
                            // Unchanged.
                            RolesOrgsDS.AcceptChanges();
                        }
                    }
                }
            

        }

        private void gridAllOrgs_DoubleClick(object sender, EventArgs e)
        {
        }

        private void gridAllRoles_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the same mode dispatch as the OK button when the form gets the Enter event, then
        /// closes with OK.
        /// </summary>
        private void FormAccessRolesAddRole_Enter(object sender, EventArgs e)
        {
            if (_IDRole == 0)
            {
                AddOneItem(_IDuser);
            }

            if (_IDRole != 0 && _IDuser != 0)
            {
                AddOneOrg(_IDuser, _IDRole);
            }
            if (_IDuser == 0 && _IDRole != 0)
            {
                AddOneUser(_IDRole);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		/// <summary>
		/// Ctrl+A handler body: adds every row to the selection in organisation or user mode; role
		/// mode changes nothing here.
		/// </summary>
		private void SelectAllRows()
		{
			if (_IDRole != 0 && _IDuser != 0)
			{
				for (int i = 0; i < gridAllOrgs.Rows.Count; i++)
				{
					UltraGridRow row = gridAllOrgs.Rows[i];
					gridAllOrgs.Selected.Rows.Add(row);
				}
			}

			if (_IDuser == 0 && _IDRole != 0)
			{
				for (int i = 0; i < gridUsers.Rows.Count; i++)
				{
					UltraGridRow row = gridUsers.Rows[i];
					gridUsers.Selected.Rows.Add(row);
				}
			}
		}

        private void FormAccessRolesAddRole_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes with Cancel, like the Cancel button.
            if(e.KeyCode==Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void gridAllRoles_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the role pick only in role mode; in any other mode it just closes with
            // OK.
            if(e.KeyCode==Keys.Enter)
            {
                if (_IDRole == 0)
                {
                    AddOneItem(_IDuser);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void gridAllOrgs_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the ticked organisations only in organisation mode, then closes with
            // OK.
            if(e.KeyCode==Keys.Enter)
            {
                if (_IDRole != 0 && _IDuser != 0)
                {
                    AddOneOrg(_IDuser, _IDRole);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// True shows the filter row, false goes back to the grid's default filter UI.
        /// </summary>
        private void SetFilter(bool d,Infragistics.Win.UltraWinGrid.UltraGrid g)
        {
            g.DisplayLayout.Override.FilterUIType = d
                                                        ? Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow
                                                        : Infragistics.Win.UltraWinGrid.FilterUIType.Default;
        }

        /// <summary>
        /// Commits any pending edit, then reports whether any RoleCust row in bsOrgAll has the
        /// given code; a source of any other type gives false.
        /// </summary>
        private bool CheckIfRoleIsExist(long roleId)
        {
            this.bsOrgAll.EndEdit();
            ManageUsersDS.RoleCustDataTable dtOrg = bsOrgAll.DataSource as ManageUsersDS.RoleCustDataTable;
            if (dtOrg == null)
                return false;

            bool isRoleExist = false;
            foreach (ManageUsersDS.RoleCustRow row in dtOrg)
            {
                if (row.code == roleId)
                {
                    isRoleExist = true;
                }
            }
            return isRoleExist;

        }

        /// <summary>
        /// Reports whether a relation row in bsRolesAll matches all three ids; a source that is not
        /// a rel_user_role_org table gives false.
        /// </summary>
        private bool CheckIfOrgIsExistInRole(long UserId, long roleId,long OrgId)
        {
            
            ManageRolesDS.rel_user_role_orgDataTable dtOrg = bsRolesAll.DataSource as ManageRolesDS.rel_user_role_orgDataTable;
            if (dtOrg == null)
                return false;

            bool isOrgExist = false;
            foreach (ManageRolesDS.rel_user_role_orgRow row in dtOrg)
            {
                if (row.iduser == UserId && row.idrole == roleId && row.idorg == OrgId)
                {
                    isOrgExist = true;
                }
            }
            return isOrgExist;

        }

        private void gridUsers_DoubleClick(object sender, EventArgs e)
        {

        }

        private void FormAccessRolesAddRole_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A is checked on key-up at form level, so it works whichever grid has focus.
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAllRows();
            }
        }

        private void gridUsers_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling stops the toolbar list drop-down from opening.
            e.Cancel = true;
        }

        private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Each key maps to _GridCtrl, so search and filter act on the grid chosen in the
            // constructor.
            if (e.Tool.Key == "btnFind") _GridCtrl.Search();
            if (e.Tool.Key == "btnFilterOn")
            {
                // Turning the filter on both calls the controller and allows row filtering, then
                // offers only the filter-off button; turning it off does the reverse.
                _GridCtrl.FilterOn();
                _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                this._FilterMgr.SwitchPanelFilterButtons(false, true);

            }
            if (e.Tool.Key == "btnFilterOff")
            {
                _GridCtrl.Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                _GridCtrl.FilterOff();
                this._FilterMgr.SwitchPanelFilterButtons(true, false);


            }
        }

        private void gridAllOrgs_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Rows with a null CHILDCOUNT, or grids without that column, keep the normal font.
            if (e.Row.Cells.Exists("CHILDCOUNT") && e.Row.Cells["CHILDCOUNT"].Value != System.DBNull.Value)
            {
                // Example: a CHILDCOUNT of 2 makes the row bold, while 0 leaves it plain.
                if (Convert.ToInt32(e.Row.Cells["CHILDCOUNT"].Value) > 0)
                {
                    e.Row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
            }
        }

        private void gridAllRoles_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A double-click on a row works like Enter: it commits in role mode and always closes
            // with OK.
            if (_IDRole == 0)
            {
                AddOneItem(_IDuser);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridAllOrgs_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (_IDRole != 0 && _IDuser != 0)
            {
                AddOneOrg(_IDuser, _IDRole);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridUsers_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Copies the selected users only in user mode with a non-zero role id, then closes
            // with OK.
            if (_IDuser == 0 && _IDRole != 0)
            {
                AddOneUser(_IDRole);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources and the toolbar manager created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("OrgShortList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SHORTNAME");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDCOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK", 0);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RoleCust", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("User", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PASSWD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDWG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WGNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PXLOGIN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PXPWD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PXURL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AUTHTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPLITLOGIN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PXDOMAIN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRINTPAGENUMS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PRINTFIRSTPAGENUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SHOWALLEVENTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PHONES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccessRolesAddRole));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("usbFilter", "");
            this.manageUsersDS1 = new ZvitData.ManageUsersDS();
            this.gridAllOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsOrgAll = new System.Windows.Forms.BindingSource(this.components);
            this.orgDS1 = new ZvitData.OrgDS();
            this.gridAllRoles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRolesAll = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtAccept = new DevExpress.XtraEditors.SimpleButton();
            this.ubtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gridUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUsersAll = new System.Windows.Forms.BindingSource(this.components);
            this.usersDS1 = new ZvitData.UsersDS();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormAccessRolesAddRole_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.FormAccessRolesAddRole_Fill_Panel.ClientArea.SuspendLayout();
            this.FormAccessRolesAddRole_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // manageUsersDS1
            // 
            this.manageUsersDS1.DataSetName = "ManageUsersDS";
            this.manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridAllOrgs
            // 
            this.gridAllOrgs.DataSource = this.bsOrgAll;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridAllOrgs.DisplayLayout.Appearance = appearance1;
            this.gridAllOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 62;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.SmoothSynchronous;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance2;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 97;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 123;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 63;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance5;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 333;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 168;
            ultraGridColumn13.DataType = typeof(bool);
            ultraGridColumn13.Header.Caption = "";
            ultraGridColumn13.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Width = 31;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn11,
            ultraGridColumn13});
            this.gridAllOrgs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridAllOrgs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAllOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllOrgs.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllOrgs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.gridAllOrgs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAllOrgs.DisplayLayout.GroupByBox.Hidden = true;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllOrgs.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.gridAllOrgs.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAllOrgs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAllOrgs.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAllOrgs.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.gridAllOrgs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridAllOrgs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllOrgs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAllOrgs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridAllOrgs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAllOrgs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.gridAllOrgs.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridAllOrgs.DisplayLayout.Override.CellAppearance = appearance23;
            this.gridAllOrgs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAllOrgs.DisplayLayout.Override.CellPadding = 0;
            this.gridAllOrgs.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllOrgs.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.gridAllOrgs.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.gridAllOrgs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridAllOrgs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.gridAllOrgs.DisplayLayout.Override.RowAppearance = appearance26;
            this.gridAllOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridAllOrgs.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.gridAllOrgs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAllOrgs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAllOrgs.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAllOrgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAllOrgs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridAllOrgs.Location = new System.Drawing.Point(1, 1);
            this.gridAllOrgs.Name = "gridAllOrgs";
            this.gridAllOrgs.Size = new System.Drawing.Size(526, 212);
            this.gridAllOrgs.TabIndex = 6;
            this.gridAllOrgs.Text = "ultraGrid2";
            this.gridAllOrgs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAllOrgs_InitializeRow);
            this.gridAllOrgs.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAllOrgs_DoubleClickRow);
            this.gridAllOrgs.DoubleClick += new System.EventHandler(this.gridAllOrgs_DoubleClick);
            this.gridAllOrgs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAllOrgs_KeyDown);
            // 
            // bsOrgAll
            // 
            this.bsOrgAll.DataMember = "OrgShortList";
            this.bsOrgAll.DataSource = this.orgDS1;
            // 
            // orgDS1
            // 
            this.orgDS1.DataSetName = "OrgDS";
            this.orgDS1.Locale = new System.Globalization.CultureInfo("uk-UA");
            this.orgDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridAllRoles
            // 
            this.gridAllRoles.DataSource = this.bsRolesAll;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridAllRoles.DisplayLayout.Appearance = appearance29;
            this.gridAllRoles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 185;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn19.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            ultraGridColumn19.Header.Caption = "Найменування";
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.MinWidth = 25;
            ultraGridColumn19.Width = 128;
            ultraGridColumn20.FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn20.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            ultraGridColumn20.Header.Caption = "Опис";
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Width = 91;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridAllRoles.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridAllRoles.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAllRoles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllRoles.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllRoles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.gridAllRoles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAllRoles.DisplayLayout.GroupByBox.Hidden = true;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAllRoles.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.gridAllRoles.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAllRoles.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAllRoles.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAllRoles.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.gridAllRoles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridAllRoles.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAllRoles.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridAllRoles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAllRoles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.gridAllRoles.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridAllRoles.DisplayLayout.Override.CellAppearance = appearance36;
            this.gridAllRoles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAllRoles.DisplayLayout.Override.CellPadding = 0;
            this.gridAllRoles.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAllRoles.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.gridAllRoles.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.gridAllRoles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAllRoles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.gridAllRoles.DisplayLayout.Override.RowAppearance = appearance39;
            this.gridAllRoles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridAllRoles.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.gridAllRoles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAllRoles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAllRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAllRoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridAllRoles.Location = new System.Drawing.Point(1, 1);
            this.gridAllRoles.Name = "gridAllRoles";
            this.gridAllRoles.Size = new System.Drawing.Size(526, 212);
            this.gridAllRoles.TabIndex = 3;
            this.gridAllRoles.Text = "ultraGrid2";
            this.gridAllRoles.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAllRoles_DoubleClickRow);
            this.gridAllRoles.DoubleClick += new System.EventHandler(this.gridAllRoles_DoubleClick);
            this.gridAllRoles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAllRoles_KeyDown);
            // 
            // bsRolesAll
            // 
            this.bsRolesAll.DataMember = "RoleCust";
            this.bsRolesAll.DataSource = this.manageUsersDS1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ubtAccept);
            this.ultraGroupBox1.Controls.Add(this.ubtCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 220);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 34);
            this.ultraGroupBox1.TabIndex = 29;
            // 
            // ubtAccept
            // 
            this.ubtAccept.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtAccept.Appearance.Options.UseFont = true;
            this.ubtAccept.AutoWidthInLayoutControl = true;
            this.ubtAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtAccept.Location = new System.Drawing.Point(371, 5);
            this.ubtAccept.Name = "ubtAccept";
            this.ubtAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtAccept.Size = new System.Drawing.Size(75, 23);
            this.ubtAccept.TabIndex = 2;
            this.ubtAccept.Text = "ОК";
            this.ubtAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // ubtCancel
            // 
            this.ubtCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtCancel.Appearance.Options.UseFont = true;
            this.ubtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtCancel.Location = new System.Drawing.Point(457, 5);
            this.ubtCancel.Name = "ubtCancel";
            this.ubtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtCancel.TabIndex = 3;
            this.ubtCancel.Text = "Скасувати";
            this.ubtCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.ItemSize = new System.Drawing.Size(1, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, -5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(536, 223);
            this.tabControl1.TabIndex = 30;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gridAllRoles);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1);
            this.tabPage1.Size = new System.Drawing.Size(528, 214);
            this.tabPage1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.gridAllOrgs);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(1);
            this.tabPage2.Size = new System.Drawing.Size(528, 214);
            this.tabPage2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gridUsers);
            this.tabPage3.Location = new System.Drawing.Point(4, 5);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(528, 214);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gridUsers
            // 
            this.gridUsers.DataSource = this.bsUsersAll;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridUsers.DisplayLayout.Appearance = appearance41;
            this.gridUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 132;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.Width = 197;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Width = 103;
            ultraGridColumn24.Header.VisiblePosition = 3;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 138;
            ultraGridColumn25.Header.VisiblePosition = 4;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 107;
            ultraGridColumn26.Header.VisiblePosition = 5;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 76;
            ultraGridColumn27.Header.VisiblePosition = 6;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 135;
            ultraGridColumn28.Header.VisiblePosition = 7;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 66;
            ultraGridColumn29.Header.VisiblePosition = 8;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 70;
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 63;
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 57;
            ultraGridColumn32.Header.VisiblePosition = 11;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 52;
            ultraGridColumn33.Header.VisiblePosition = 12;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 49;
            ultraGridColumn34.Header.VisiblePosition = 13;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 56;
            ultraGridColumn35.Header.VisiblePosition = 14;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 69;
            ultraGridColumn36.Header.VisiblePosition = 15;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 85;
            ultraGridColumn37.Header.VisiblePosition = 16;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Width = 99;
            ultraGridColumn38.Header.VisiblePosition = 17;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 115;
            ultraGridColumn39.Header.VisiblePosition = 18;
            ultraGridColumn39.Width = 74;
            ultraGridColumn40.Header.VisiblePosition = 19;
            ultraGridColumn40.Width = 67;
            ultraGridColumn41.Header.VisiblePosition = 20;
            ultraGridColumn41.Width = 27;
            ultraGridColumn42.Header.VisiblePosition = 21;
            ultraGridColumn42.Width = 58;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42});
            ultraGridBand4.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gridUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.gridUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsers.DisplayLayout.GroupByBox.Hidden = true;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.gridUsers.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridUsers.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridUsers.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.gridUsers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridUsers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridUsers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridUsers.DisplayLayout.Override.CellAppearance = appearance49;
            this.gridUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUsers.DisplayLayout.Override.CellPadding = 0;
            this.gridUsers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.gridUsers.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.gridUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.gridUsers.DisplayLayout.Override.RowAppearance = appearance52;
            this.gridUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.gridUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridUsers.Location = new System.Drawing.Point(0, 0);
            this.gridUsers.Name = "gridUsers";
            this.gridUsers.Size = new System.Drawing.Size(528, 214);
            this.gridUsers.TabIndex = 7;
            this.gridUsers.Text = "ultraGrid2";
            this.gridUsers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridUsers_DoubleClickRow);
            this.gridUsers.DoubleClick += new System.EventHandler(this.gridUsers_DoubleClick);
            this.gridUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridUsers_KeyDown);
            // 
            // bsUsersAll
            // 
            this.bsUsersAll.DataMember = "User";
            this.bsUsersAll.DataSource = this.usersDS1;
            // 
            // usersDS1
            // 
            this.usersDS1.DataSetName = "UsersDS";
            this.usersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            stateButtonTool1,
            stateButtonTool3});
            ultraToolbar3.Text = "tbSpr";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            appearance54.Image = ((object)(resources.GetObject("appearance40.Image")));
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            buttonTool22.SharedPropsInternal.Caption = "Додати";
            buttonTool22.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ins;
            appearance55.Image = ((object)(resources.GetObject("appearance41.Image")));
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            buttonTool23.SharedPropsInternal.Caption = "Редагувати";
            appearance56.Image = ((object)(resources.GetObject("appearance42.Image")));
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            buttonTool24.SharedPropsInternal.Caption = "Видалити";
            buttonTool24.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            popupMenuTool9.SharedPropsInternal.Caption = "Файл";
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34,
            buttonTool35});
            popupMenuTool11.SharedPropsInternal.Caption = "Вигляд";
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool37,
            buttonTool38});
            appearance57.Image = ((object)(resources.GetObject("appearance43.Image")));
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            buttonTool39.SharedPropsInternal.Caption = "Встановити фільтр";
            appearance58.Image = ((object)(resources.GetObject("appearance44.Image")));
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            buttonTool40.SharedPropsInternal.Caption = "Зняти фільтр";
            appearance59.Image = ((object)(resources.GetObject("appearance45.Image")));
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance59;
            buttonTool41.SharedPropsInternal.Caption = "Пошук";
            stateButtonTool4.SharedPropsInternal.Caption = "Увесь довідник";
            stateButtonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool4.SharedPropsInternal.Visible = false;
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool23,
            buttonTool24,
            popupMenuTool9,
            popupMenuTool11,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            stateButtonTool4});
            this.tbManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(536, 35);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 289);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(536, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 254);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(536, 35);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 254);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // FormAccessRolesAddRole_Fill_Panel
            // 
            // 
            // FormAccessRolesAddRole_Fill_Panel.ClientArea
            // 
            this.FormAccessRolesAddRole_Fill_Panel.ClientArea.Controls.Add(this.tabControl1);
            this.FormAccessRolesAddRole_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.FormAccessRolesAddRole_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormAccessRolesAddRole_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormAccessRolesAddRole_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.FormAccessRolesAddRole_Fill_Panel.Name = "FormAccessRolesAddRole_Fill_Panel";
            this.FormAccessRolesAddRole_Fill_Panel.Size = new System.Drawing.Size(536, 254);
            this.FormAccessRolesAddRole_Fill_Panel.TabIndex = 39;
            // 
            // FormAccessRolesAddRole
            // 
            this.AcceptButton = this.ubtAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtCancel;
            this.ClientSize = new System.Drawing.Size(536, 289);
            this.Controls.Add(this.FormAccessRolesAddRole_Fill_Panel);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.MinimumSize = new System.Drawing.Size(150, 50);
            this.Name = "FormAccessRolesAddRole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Enter += new System.EventHandler(this.FormAccessRolesAddRole_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAccessRolesAddRole_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormAccessRolesAddRole_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAllRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.FormAccessRolesAddRole_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormAccessRolesAddRole_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Passed to ChangeImagesForToolBar in the constructor; it pairs the usbFilter tool key
        /// with the value "open".
        /// </summary>
        static Dictionary<string, string> _customRes = new Dictionary<string, string>() { { "usbFilter", "open" }, };
    }
}
