/*
 * Lets a user choose which users belong to a role by moving them between two grids. The left grid
 * is bound through bsAllUsers to every user, and the right grid through bsUsersInRole to the
 * role's members. Each arrow button checks the role name, then calls a virtual hook that by
 * default runs one of the list methods. Those methods rebuild the right-hand table, record the
 * move in the UsersToRoleBuilder and keep UsersList in step. Setting RoleId reloads both grids
 * through ObjHelper, and users returned by GetUsersWithAdministratorRole are drawn bold. A second
 * group of protected methods writes membership straight to the database, creating the role first
 * when RoleId is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using IUserDataTable = ZvitData.ManageUsersDS.IUserDataTable;
using IUserRow = ZvitData.ManageUsersDS.IUserRow;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace EvreTix.Adm.UserAcc
{
    public class UCAddRemoveUsersToRole : UserControl
    {
        /// <summary>
        /// Holds the role id behind RoleId; assigning through the property reloads both grids,
        /// while this field alone does not.
        /// </summary>
        private long _roleId;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblRoleName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRoleName;
        private Infragistics.Win.Misc.UltraLabel lblLeftInfo;
        private Infragistics.Win.Misc.UltraLabel lblRightInfo;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnRemoveAllItems;
        private Infragistics.Win.Misc.UltraButton btnAddAllItems;
        private Infragistics.Win.Misc.UltraButton btnRemoveOneItem;
        private Infragistics.Win.Misc.UltraButton btnAddOneItem;
        private UltraGrid gridAllUsers;
        private UltraGrid gridUsersInRole;
        private ManageUsersDS manageUsersDS1;
        private ManageUsersDS manageUsersDS2;
        private BindingSource bsAllUsers;
        private BindingSource bsUsersInRole;
        /// <summary>
        /// Gets one AddAction call per move, carrying the ItemAction kind, the current RoleId and
        /// the moved rcd values; callers read it through Builder.
        /// </summary>
        private readonly EvreTix.Adm.UserAcc.Library.Classes.UsersToRoleBuilder _usersToRoleBuilder =
            new EvreTix.Adm.UserAcc.Library.Classes.UsersToRoleBuilder();
        /// <summary>
        /// Maps rcd to fio only for users moved in by AddOneItem or AddAllItems. RemoveOneItem
        /// removes entries and RemoveAllItems clears it, but RefreshRoleUser never fills it.
        /// </summary>
        private readonly Dictionary<long, string> _usersList = new Dictionary<long, string>();

        public UCAddRemoveUsersToRole()
        {
            InitializeComponent();
            // On load only the left grid is filled; the right grid waits for RoleId or
            // RefreshData. The DesignMode check keeps the designer from calling ObjHelper.
            Load += (sender, args) =>
                        {
                            if (DesignMode) return;
                            RefreshAllUsers();
                        };
        }

        /// <summary>
        /// When true, RefreshRoleUser loads members even if RoleId is 0.
        /// </summary>
        [Category("Добавление/Удаление пользователей в роли")]
        [DisplayName("Является копией")]
        [DefaultValue(false)]
        public bool IsCopy { get; set; }

        /// <summary>
        /// When true, RefreshRoleUser loads nothing, so set this before RoleId, whose setter reads
        /// it at once.
        /// </summary>
        [DisplayName("Новая роль")]
        [Category("Добавление/Удаление пользователей в роли")]
        public bool IsNewRole { get; set; }

        [DisplayName("Идентификатор роли")]
        [Category("Добавление/Удаление пользователей в роли")]
        public long RoleId
        {
            get { return _roleId; }
            // Reloads all users first and then the role's users, so IsNewRole and IsCopy must
            // already hold their final values when this runs.
            set
            {
                _roleId = value;
                RefreshAllUsers();
                RefreshRoleUser();
            }
        }

        [DisplayName("Название роли")]
        [Category("Добавление/Удаление пользователей в роли")]
        public string RoleName
        {
            get { return tbRoleName.Text; }
            // tbRoleName is read-only, so this setter is the only way to give it a name; while it
            // is empty, every move method returns without acting.
            set { tbRoleName.Text = value; }
        }

        [DisplayName("Сборщик информации")]
        [Category("Добавление/Удаление пользователей в роли")]
        public EvreTix.Adm.UserAcc.Library.Classes.UsersToRoleBuilder Builder
        {
            get { return _usersToRoleBuilder; }
        }

        [DisplayName("Список выбранных пользователей")]
        [Category("Добавление/Удаление пользователей в роли")]
        public Dictionary<long, string> UsersList
        {
            get { return _usersList; }
        }


        protected void AddOneItem()
        {
            // Commits any pending edit before DataSource is read.
            bsUsersInRole.EndEdit();
            IUserDataTable rolesUserDataTable = bsUsersInRole.DataSource as IUserDataTable;
            // In InitializeComponent bsUsersInRole points at the dataset, not a table, so this
            // cast yields null and nothing is added until RefreshRoleUser or RemoveAllItems binds
            // a table.
            if (rolesUserDataTable == null) return;

            if (string.IsNullOrEmpty(tbRoleName.Text))
            {
                return;
            }

            // Only the active cell's row counts; a highlighted row with no active cell is ignored.
            if (gridAllUsers.ActiveCell == null) return;
            if (gridAllUsers.ActiveCell.Row.Cells["rcd"].Value == DBNull.Value ||
                gridAllUsers.ActiveCell.Row.Cells["fio"].Value == DBNull.Value) return;
            // Skips a user already on the right, which also keeps the same rcd from reaching
            // _usersList.Add a second time.
            if (CheckIfGroupIsExist(Convert.ToInt64(gridAllUsers.ActiveCell.Row.Cells["rcd"].Value))) return;
            IUserRow adding = rolesUserDataTable.NewIUserRow();
            adding.rcd = Convert.ToInt64(gridAllUsers.ActiveCell.Row.Cells["rcd"].Value);
            adding.fio = gridAllUsers.ActiveCell.Row.Cells["fio"].Value.ToString();
            rolesUserDataTable.AddIUserRow(adding);
            // AcceptChanges marks the new row as unchanged, and reassigning DataSource rebinds the
            // right grid.
            rolesUserDataTable.AcceptChanges();
            bsUsersInRole.DataSource = rolesUserDataTable;

            _usersToRoleBuilder.AddAction(EvreTix.Adm.UserAcc.Library.Classes.ItemAction.AddOneItem, RoleId,
                                          new long[] {Convert.ToInt64(gridAllUsers.ActiveCell.Row.Cells["rcd"].Value)});

            // The value stored with each id comes from the "fio" column, as in AddAllItems.
            _usersList.Add(Convert.ToInt64(gridAllUsers.ActiveCell.Row.Cells["rcd"].Value),
                           gridAllUsers.ActiveCell.Row.Cells["fio"].Value.ToString());
        }

        /// <summary>
        /// Builds a new table from every row except the chosen rcd, copying only rcd and fio. For
        /// example, with rcd 5, 7 and 9 on the right, removing 7 binds a table holding 5 and 9 and
        /// drops 7 from _usersList.
        /// </summary>
        protected void RemoveOneItem()
        {
            bsUsersInRole.EndEdit();
            IUserDataTable rolesUserDataTable = bsUsersInRole.DataSource as IUserDataTable;
            if (rolesUserDataTable == null) return;

            if (string.IsNullOrEmpty(tbRoleName.Text))
            {
                return;
            }

            if (gridUsersInRole.ActiveCell == null) return;
            if (gridUsersInRole.ActiveCell.Row.Cells["rcd"].Value == DBNull.Value ||
                gridUsersInRole.ActiveCell.Row.Cells["fio"].Value == DBNull.Value) return;


            long userIdForRemove = Convert.ToInt64(gridUsersInRole.ActiveCell.Row.Cells["rcd"].Value);

            IUserDataTable newDataTable = new IUserDataTable();
            foreach (IUserRow userRow in rolesUserDataTable)
            {
                // Every row with a matching rcd is dropped, not just the first one.
                if (userRow.rcd == userIdForRemove)
                {
                    _usersList.Remove(userIdForRemove);
                    continue;
                }

                IUserRow adding = newDataTable.NewIUserRow();
                adding.rcd = userRow.rcd;
                // A null fio is copied as an empty string.
                adding.fio = userRow.IsfioNull() ? string.Empty : userRow.fio;
                newDataTable.AddIUserRow(adding);
            }
            newDataTable.AcceptChanges();
            bsUsersInRole.DataSource = newDataTable;

            _usersToRoleBuilder.AddAction(EvreTix.Adm.UserAcc.Library.Classes.ItemAction.RemoveOneItem, RoleId,
                                          new[] {userIdForRemove});
        }

        /// <summary>
        /// Moves each row of gridAllUsers that has rcd and fio and is not yet on the right. For
        /// example, if all users are 1, 2 and 3 and the role holds 2, it adds 1 and 3 and the
        /// builder gets [1, 3]. AddAction runs even when nothing was moved.
        /// </summary>
        protected void AddAllItems()
        {
            bsUsersInRole.EndEdit();
            IUserDataTable rolesUserDataTable = bsUsersInRole.DataSource as IUserDataTable;
            if (rolesUserDataTable == null) return;

            if (string.IsNullOrEmpty(tbRoleName.Text))
            {
                return;
            }

            List<long> movedItemsIds = new List<long>();

            foreach (UltraGridRow availibleRow in gridAllUsers.Rows)
            {
                if (availibleRow.Cells["rcd"].Value == DBNull.Value ||
                    availibleRow.Cells["fio"].Value == DBNull.Value) continue;

                // The check rereads bsUsersInRole on every pass, so rows added earlier in this
                // loop are already seen.
                if (CheckIfGroupIsExist(Convert.ToInt64(availibleRow.Cells["rcd"].Value))) continue;

                IUserRow adding = rolesUserDataTable.NewIUserRow();
                adding.rcd = Convert.ToInt64(availibleRow.Cells["rcd"].Value);
                adding.fio = availibleRow.Cells["fio"].Value.ToString();
                rolesUserDataTable.AddIUserRow(adding);
                movedItemsIds.Add(Convert.ToInt64(availibleRow.Cells["rcd"].Value));
                _usersList.Add(Convert.ToInt64(availibleRow.Cells["rcd"].Value),
                               availibleRow.Cells["fio"].Value.ToString());
            }

            rolesUserDataTable.AcceptChanges();
            bsUsersInRole.DataSource = rolesUserDataTable;

            _usersToRoleBuilder.AddAction(EvreTix.Adm.UserAcc.Library.Classes.ItemAction.AddAllItems, RoleId,
                                          movedItemsIds.ToArray());
        }

        /// <summary>
        /// Unlike the other three, this does not need a table to be bound. Ids are read from the
        /// grid before the swap, because the new empty table leaves the grid with no rows.
        /// </summary>
        protected void RemoveAllItems()
        {
            if (string.IsNullOrEmpty(tbRoleName.Text))
            {
                return;
            }

            List<long> movedItemsIds = new List<long>();
            foreach (UltraGridRow selectedRow in gridUsersInRole.Rows)
            {
                movedItemsIds.Add(Convert.ToInt64(selectedRow.Cells["rcd"].Value));
            }

            IUserDataTable newDataTable = new IUserDataTable();
            // Binding a real table here also lets AddOneItem and AddAllItems work afterwards.
            bsUsersInRole.DataSource = newDataTable;

            _usersToRoleBuilder.AddAction(EvreTix.Adm.UserAcc.Library.Classes.ItemAction.RemoveAllItems, RoleId,
                                          movedItemsIds.ToArray());

            _usersList.Clear();
        }

        /// <summary>
        /// Scans the whole table without stopping early; returns false when no table is bound.
        /// </summary>
        private bool CheckIfGroupIsExist(long userId)
        {
            bsUsersInRole.EndEdit();
            IUserDataTable rolesUserDataTable = bsUsersInRole.DataSource as IUserDataTable;
            if (rolesUserDataTable == null) return false;

            bool result = false;
            foreach (IUserRow userRow in rolesUserDataTable)
            {
                if (userRow.rcd == userId)
                {
                    result = true;
                }
            }
            return result;
        }

        protected void RefreshAllUsers()
        {
            if (DesignMode) return;
            // Replaces the dataset binding with the table from GetUsersEx, so MoveAllUsersRole and
            // GetSelectedRowFromGrid can cast it.
            bsAllUsers.DataSource = ObjHelper.GetManageUsersData.GetUsersEx();

            ManageRolesDS.RelationsRoleUserDataTable relRoleUser = ObjHelper.GetManageRolesData.GetRelRoleUser(1000000001); // Rcd администраторской роли

            if (relRoleUser == null)
                return;

            // For each grid row with an rcd, every relation row is compared.
            // GetUsersWithAdministratorRole is called again for each grid row, and matches are set
            // bold.
            foreach (UltraGridRow rRow1 in gridAllUsers.Rows)
            {
                if (rRow1.Cells["rcd"].Value != DBNull.Value)
                {
                    foreach (ManageRolesDS.RelationsRoleUserRow rowRel in relRoleUser.GetUsersWithAdministratorRole())
                    {
                        if (Convert.ToInt64(rRow1.Cells["rcd"].Value) == rowRel.iduser)
                        {
                            rRow1.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns early for a new role, and also when RoleId is 0 unless IsCopy is set. For
        /// example, RoleId 0 with IsCopy true still loads GetUsersByRoleIdEx(0).
        /// </summary>
        protected void RefreshRoleUser()
        {
            if (DesignMode) return;
            if (IsNewRole) return;
            if (RoleId == 0 && !IsCopy) return;
            bsUsersInRole.DataSource = ObjHelper.GetManageUsersData.GetUsersByRoleIdEx(RoleId);

            ManageRolesDS.RelationsRoleUserDataTable relRoleUser = ObjHelper.GetManageRolesData.GetRelRoleUser(1000000001); // Rcd администраторской роли

            if (relRoleUser == null)
                return;

            foreach (UltraGridRow rRow1 in gridUsersInRole.Rows)
            {
                if (rRow1.Cells["rcd"].Value != System.DBNull.Value)
                {
                    foreach (ManageRolesDS.RelationsRoleUserRow rowRel in relRoleUser.GetUsersWithAdministratorRole())
                    {
                        if (Convert.ToInt64(rRow1.Cells["rcd"].Value) == rowRel.iduser)
                        {
                            rRow1.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The buttons call these virtual methods; an override can route them to the database
        /// methods below instead of the list methods.
        /// </summary>
        protected virtual void MoveOneUser()
        {
            AddOneItem();
        }

        protected virtual void MoveAllUsers()
        {
            AddAllItems();
        }

        protected virtual void RemoveOneUser()
        {
            RemoveOneItem();
        }

        protected virtual void RemoveAllUsers()
        {
            RemoveAllItems();
        }

        /// <summary>
        /// When RoleId is 0, the role is created first, and assigning RoleId runs its setter,
        /// reloading both grids. Returns true only when MoveUserToRole returns 0.
        /// </summary>
        protected bool MoveOneUser(long userId)
        {
            if (RoleId == 0)
            {
                RoleId = ObjHelper.GetManageRolesData.AddRole(RoleName);
            }
            return ObjHelper.GetManageRolesData.MoveUserToRole(userId, RoleId) == 0;
        }

        /// <summary>
        /// Walks the all-users table, not the grid. It returns false when that table is empty or
        /// not bound, and one non-zero result makes it false. For example, with three rows and a
        /// failure on the second, all three calls still run and the result is false.
        /// </summary>
        protected bool MoveAllUsersRole()
        {
            var success = false;
            if (RoleId == 0)
            {
                RoleId = ObjHelper.GetManageRolesData.AddRole(RoleName);
            }

            bsAllUsers.EndEdit();
            IUserDataTable dataTable = bsAllUsers.DataSource as IUserDataTable;
            if (dataTable == null) return false;

            success = dataTable.Rows.Count > 0;
            foreach (IUserRow row in dataTable)
            {
                if (ObjHelper.GetManageRolesData.MoveUserToRole(row.rcd, RoleId) != 0) success = false;
            }

            return success;
        }

        /// <summary>
        /// Deletes only when userId is present in the right-hand table, stopping at the first
        /// match; it returns false when the id is absent.
        /// </summary>
        protected bool RemoveOneUser(long userId)
        {
            bool success = false;
            if (RoleId == 0)
            {
                RoleId = ObjHelper.GetManageRolesData.AddRole(RoleName);
            }

            bsUsersInRole.EndEdit();
            IUserDataTable dataTable = bsUsersInRole.DataSource as IUserDataTable;
            if (dataTable == null) return false;
            foreach(IUserRow row in dataTable)
            {
                if (row.rcd == userId)
                {
                    success = ObjHelper.GetManageRolesData.DeleteUserFromRole(userId, RoleId) == 0;
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// Same pattern as MoveAllUsersRole, but it deletes each user bound on the right from
        /// RoleId.
        /// </summary>
        protected bool RemoveAllUsersFromDb()
        {
            bool success = false;
            if (RoleId == 0)
            {
                RoleId = ObjHelper.GetManageRolesData.AddRole(RoleName);
            }

            bsUsersInRole.EndEdit();
            IUserDataTable dataTable = bsUsersInRole.DataSource as IUserDataTable;
            if (dataTable == null) return false;

            success = dataTable.Rows.Count > 0;
            foreach (IUserRow row in dataTable)
            {
                if (ObjHelper.GetManageRolesData.DeleteUserFromRole(row.rcd, RoleId) != 0) success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns the active row's value for the column, which may be DBNull, or null when no cell
        /// is active.
        /// </summary>
        protected object GetSelectedRow(UltraGrid grid, string columnName)
        {
            if (grid.ActiveCell != null)
            {
                return grid.ActiveCell.Row.Cells[columnName].Value;
            }
            return null;
        }

        /// <summary>
        /// The grid supplies only the selected rcd; the matching row is always looked up in
        /// bsAllUsers. Null fields become 0 or an empty string, and name and partcode are not
        /// copied.
        /// </summary>
        protected IUserDataTable GetSelectedRowFromGrid(UltraGrid grid)
        {
            if (grid.ActiveCell == null)
            {
                return null;
            }

            bsAllUsers.EndEdit();
            IUserDataTable result = new IUserDataTable();
            IUserRow userRow = result.NewIUserRow();

            IUserDataTable users = bsAllUsers.DataSource as IUserDataTable;


            if(users == null) return null;

            var selectedRow = GetSelectedRow(grid, "rcd");
            if (selectedRow == null) return null;

            foreach (IUserRow row in users)
            {
                if (row.rcd == Convert.ToInt64(selectedRow))
                {
                    userRow.rcd = row.rcd;
                    userRow.cd = row.IscdNull() ? (short) 0 : row.cd;
                    userRow.cdst = row.IscdstNull() ? (short) 0 : row.cdst;
                    userRow.certid = row.IscertidNull() ? 0 : row.certid;
                    userRow.fio = row.IsfioNull() ? "" : row.fio;
                    userRow.idwg = row.IsidwgNull() ? 0 : row.idwg;
                    userRow.job = row.IsjobNull() ? "" : row.job;
                    userRow.limitorg = row.IslimitorgNull() ? (short) 0 : row.limitorg;
                    userRow.passwd = row.IspasswdNull() ? "" : row.passwd;
                    userRow.phones = row.IsphonesNull() ? "" : row.phones;
                    break;
                }
            }
            
            result.AddIUserRow(userRow);
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// The handlers show the empty-name message; the list methods then repeat the check without
        /// a message.
        /// </summary>
        private void BtnAddOneItemClick(object sender, EventArgs e)
        {
            if (CheckIfRoleNameIsEmpty()) return;

            MoveOneUser();
        }

        private void BtnRemoveOneItemClick(object sender, EventArgs e)
        {
            if (CheckIfRoleNameIsEmpty()) return;

            RemoveOneUser();
        }

        private void BtnAddAllItemsClick(object sender, EventArgs e)
        {
            if (CheckIfRoleNameIsEmpty()) return;

            MoveAllUsers();
        }

        private void BtnRemoveAllItemsClick(object sender, EventArgs e)
        {
            if (CheckIfRoleNameIsEmpty()) return;

            RemoveAllUsers();
        }

        /// <summary>
        /// Returns true and shows a message when the role name is empty.
        /// </summary>
        private bool CheckIfRoleNameIsEmpty()
        {
            bool result = false;
            if (string.IsNullOrEmpty(tbRoleName.Text))
            {
                result = true;
                MsgBox.Show("Вкажить назву ролі", "Повідомлення");
            }

            return result;
        }

        public void ReloadUsersByGroupList(Dictionary<long, string> groupsList)
        {
        }

        /// <summary>
        /// Runs the same reloads as the RoleId setter without changing the id.
        /// </summary>
        public void RefreshData()
        {
            RefreshAllUsers();
            RefreshRoleUser();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns at about 47/6/47 percent and three rows at 10/5/85 percent. Both
        /// grids show only fio, with editing, adding and deleting turned off and a filter row
        /// shown. Both binding sources start on the dataset's "IUser" member until the refresh
        /// methods or the move methods rebind them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearanceLeftInfo = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRightInfo = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllLayout = new Infragistics.Win.Appearance();
            UltraGridBand bandAllUsers = new UltraGridBand("IUser", -1);
            UltraGridColumn allRcd = new UltraGridColumn("rcd");
            UltraGridColumn allCd = new UltraGridColumn("cd");
            UltraGridColumn allName = new UltraGridColumn("name");
            UltraGridColumn allFio = new UltraGridColumn("fio");
            UltraGridColumn allCdst = new UltraGridColumn("cdst");
            UltraGridColumn allPasswd = new UltraGridColumn("passwd");
            UltraGridColumn allJob = new UltraGridColumn("job");
            UltraGridColumn allPhones = new UltraGridColumn("phones");
            UltraGridColumn allPartcode = new UltraGridColumn("partcode");
            UltraGridColumn allLimitorg = new UltraGridColumn("limitorg");
            UltraGridColumn allCertid = new UltraGridColumn("certid");
            UltraGridColumn allIdwg = new UltraGridColumn("idwg");
            Infragistics.Win.Appearance appearanceAllGroupByBox = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllBandLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllPrompt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllActiveCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllActiveRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllCardArea = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllGroupByRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAllTemplateAddRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleLayout = new Infragistics.Win.Appearance();
            UltraGridBand bandUsersInRole = new UltraGridBand("IUser", -1);
            UltraGridColumn roleRcd = new UltraGridColumn("rcd");
            UltraGridColumn roleCd = new UltraGridColumn("cd");
            UltraGridColumn roleName = new UltraGridColumn("name");
            UltraGridColumn roleFio = new UltraGridColumn("fio");
            UltraGridColumn roleCdst = new UltraGridColumn("cdst");
            UltraGridColumn rolePasswd = new UltraGridColumn("passwd");
            UltraGridColumn roleJob = new UltraGridColumn("job");
            UltraGridColumn rolePhones = new UltraGridColumn("phones");
            UltraGridColumn rolePartcode = new UltraGridColumn("partcode");
            UltraGridColumn roleLimitorg = new UltraGridColumn("limitorg");
            UltraGridColumn roleCertid = new UltraGridColumn("certid");
            UltraGridColumn roleIdwg = new UltraGridColumn("idwg");
            Infragistics.Win.Appearance appearanceRoleGroupByBox = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleBandLabel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRolePrompt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleActiveCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleActiveRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleCardArea = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleCell = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleGroupByRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleRow = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoleTemplateAddRow = new Infragistics.Win.Appearance();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            lblRoleName = new Infragistics.Win.Misc.UltraLabel();
            tbRoleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblLeftInfo = new Infragistics.Win.Misc.UltraLabel();
            lblRightInfo = new Infragistics.Win.Misc.UltraLabel();
            panel2 = new Panel();
            btnRemoveAllItems = new Infragistics.Win.Misc.UltraButton();
            btnAddAllItems = new Infragistics.Win.Misc.UltraButton();
            btnRemoveOneItem = new Infragistics.Win.Misc.UltraButton();
            btnAddOneItem = new Infragistics.Win.Misc.UltraButton();
            gridAllUsers = new UltraGrid();
            bsAllUsers = new BindingSource(components);
            manageUsersDS1 = new ManageUsersDS();
            gridUsersInRole = new UltraGrid();
            bsUsersInRole = new BindingSource(components);
            manageUsersDS2 = new ManageUsersDS();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)tbRoleName).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)gridAllUsers).BeginInit();
            ((ISupportInitialize)bsAllUsers).BeginInit();
            ((ISupportInitialize)manageUsersDS1).BeginInit();
            ((ISupportInitialize)gridUsersInRole).BeginInit();
            ((ISupportInitialize)bsUsersInRole).BeginInit();
            ((ISupportInitialize)manageUsersDS2).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.93877F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.122449F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.93877F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(lblLeftInfo, 0, 1);
            tableLayoutPanel1.Controls.Add(lblRightInfo, 2, 1);
            tableLayoutPanel1.Controls.Add(panel2, 1, 2);
            tableLayoutPanel1.Controls.Add(gridAllUsers, 0, 2);
            tableLayoutPanel1.Controls.Add(gridUsersInRole, 2, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
            tableLayoutPanel1.Size = new System.Drawing.Size(750, 410);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            tableLayoutPanel1.SetColumnSpan(panel1, 3);
            panel1.Controls.Add(lblRoleName);
            panel1.Controls.Add(tbRoleName);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(744, 35);
            panel1.TabIndex = 6;
            // 
            // lblRoleName
            // 
            lblRoleName.Location = new System.Drawing.Point(3, 11);
            lblRoleName.Name = "lblRoleName";
            lblRoleName.Size = new System.Drawing.Size(68, 14);
            lblRoleName.TabIndex = 1;
            lblRoleName.Text = "Назва ролі:";
            // 
            // tbRoleName
            // 
            tbRoleName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbRoleName.Location = new System.Drawing.Point(77, 7);
            tbRoleName.MaxLength = 50;
            tbRoleName.Name = "tbRoleName";
            tbRoleName.ReadOnly = true;
            tbRoleName.Size = new System.Drawing.Size(664, 21);
            tbRoleName.TabIndex = 0;
            // 
            // lblLeftInfo
            // 
            appearanceLeftInfo.TextVAlignAsString = "Middle";
            lblLeftInfo.Appearance = appearanceLeftInfo;
            lblLeftInfo.Dock = DockStyle.Fill;
            lblLeftInfo.Location = new System.Drawing.Point(3, 44);
            lblLeftInfo.Name = "lblLeftInfo";
            lblLeftInfo.Size = new System.Drawing.Size(346, 14);
            lblLeftInfo.TabIndex = 7;
            lblLeftInfo.Text = "Всі користувачі";
            // 
            // lblRightInfo
            // 
            appearanceRightInfo.TextVAlignAsString = "Middle";
            lblRightInfo.Appearance = appearanceRightInfo;
            lblRightInfo.Dock = DockStyle.Fill;
            lblRightInfo.Location = new System.Drawing.Point(400, 44);
            lblRightInfo.Name = "lblRightInfo";
            lblRightInfo.Size = new System.Drawing.Size(347, 14);
            lblRightInfo.TabIndex = 8;
            lblRightInfo.Text = "Обрані користувачі";
            // 
            // panel2
            // 
            panel2.Controls.Add(btnRemoveAllItems);
            panel2.Controls.Add(btnAddAllItems);
            panel2.Controls.Add(btnRemoveOneItem);
            panel2.Controls.Add(btnAddOneItem);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(355, 64);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(39, 343);
            panel2.TabIndex = 11;
            // 
            // btnRemoveAllItems
            // 
            btnRemoveAllItems.Dock = DockStyle.Top;
            btnRemoveAllItems.Location = new System.Drawing.Point(0, 69);
            btnRemoveAllItems.Name = "btnRemoveAllItems";
            btnRemoveAllItems.Size = new System.Drawing.Size(39, 23);
            btnRemoveAllItems.TabIndex = 3;
            btnRemoveAllItems.Text = "<<";
            btnRemoveAllItems.Click += BtnRemoveAllItemsClick;
            // 
            // btnAddAllItems
            // 
            btnAddAllItems.Dock = DockStyle.Top;
            btnAddAllItems.Location = new System.Drawing.Point(0, 46);
            btnAddAllItems.Name = "btnAddAllItems";
            btnAddAllItems.Size = new System.Drawing.Size(39, 23);
            btnAddAllItems.TabIndex = 2;
            btnAddAllItems.Text = ">>";
            btnAddAllItems.Click += BtnAddAllItemsClick;
            // 
            // btnRemoveOneItem
            // 
            btnRemoveOneItem.Dock = DockStyle.Top;
            btnRemoveOneItem.Location = new System.Drawing.Point(0, 23);
            btnRemoveOneItem.Name = "btnRemoveOneItem";
            btnRemoveOneItem.Size = new System.Drawing.Size(39, 23);
            btnRemoveOneItem.TabIndex = 1;
            btnRemoveOneItem.Text = "<";
            btnRemoveOneItem.Click += BtnRemoveOneItemClick;
            // 
            // btnAddOneItem
            // 
            btnAddOneItem.Dock = DockStyle.Top;
            btnAddOneItem.Location = new System.Drawing.Point(0, 0);
            btnAddOneItem.Name = "btnAddOneItem";
            btnAddOneItem.Size = new System.Drawing.Size(39, 23);
            btnAddOneItem.TabIndex = 0;
            btnAddOneItem.Text = ">";
            btnAddOneItem.Click += BtnAddOneItemClick;
            // 
            // gridAllUsers
            // 
            gridAllUsers.DataSource = bsAllUsers;
            appearanceAllLayout.BackColor = System.Drawing.SystemColors.Window;
            appearanceAllLayout.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gridAllUsers.DisplayLayout.Appearance = appearanceAllLayout;
            gridAllUsers.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            bandAllUsers.ColHeadersVisible = false;
            allRcd.Header.VisiblePosition = 0;
            allRcd.Hidden = true;
            allRcd.Width = 25;
            allCd.Header.VisiblePosition = 1;
            allCd.Hidden = true;
            allCd.Width = 17;
            allName.Header.VisiblePosition = 2;
            allName.Hidden = true;
            allName.Width = 36;
            allFio.CellActivation = Activation.NoEdit;
            allFio.Header.VisiblePosition = 3;
            allFio.Width = 344;
            allCdst.Header.VisiblePosition = 4;
            allCdst.Hidden = true;
            allCdst.Width = 17;
            allPasswd.Header.VisiblePosition = 5;
            allPasswd.Hidden = true;
            allPasswd.Width = 36;
            allJob.Header.VisiblePosition = 6;
            allJob.Hidden = true;
            allJob.Width = 36;
            allPhones.Header.VisiblePosition = 7;
            allPhones.Hidden = true;
            allPhones.Width = 36;
            allPartcode.Header.VisiblePosition = 8;
            allPartcode.Hidden = true;
            allPartcode.Width = 25;
            allLimitorg.Header.VisiblePosition = 9;
            allLimitorg.Hidden = true;
            allLimitorg.Width = 22;
            allCertid.Header.VisiblePosition = 10;
            allCertid.Hidden = true;
            allCertid.Width = 29;
            allIdwg.Header.VisiblePosition = 11;
            allIdwg.Hidden = true;
            allIdwg.Width = 29;
            bandAllUsers.Columns.AddRange(new object[] {
                allRcd, allCd, allName, allFio, allCdst, allPasswd,
                allJob, allPhones, allPartcode, allLimitorg, allCertid, allIdwg});
            gridAllUsers.DisplayLayout.BandsSerializer.Add(bandAllUsers);
            gridAllUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridAllUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearanceAllGroupByBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearanceAllGroupByBox.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceAllGroupByBox.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearanceAllGroupByBox.BorderColor = System.Drawing.SystemColors.Window;
            gridAllUsers.DisplayLayout.GroupByBox.Appearance = appearanceAllGroupByBox;
            appearanceAllBandLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            gridAllUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceAllBandLabel;
            gridAllUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridAllUsers.DisplayLayout.GroupByBox.Hidden = true;
            appearanceAllPrompt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearanceAllPrompt.BackColor2 = System.Drawing.SystemColors.Control;
            appearanceAllPrompt.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearanceAllPrompt.ForeColor = System.Drawing.SystemColors.GrayText;
            gridAllUsers.DisplayLayout.GroupByBox.PromptAppearance = appearanceAllPrompt;
            gridAllUsers.DisplayLayout.MaxColScrollRegions = 1;
            gridAllUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceAllActiveCell.BackColor = System.Drawing.SystemColors.Window;
            appearanceAllActiveCell.ForeColor = System.Drawing.SystemColors.ControlText;
            gridAllUsers.DisplayLayout.Override.ActiveCellAppearance = appearanceAllActiveCell;
            appearanceAllActiveRow.BackColor = System.Drawing.SystemColors.Highlight;
            appearanceAllActiveRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            gridAllUsers.DisplayLayout.Override.ActiveRowAppearance = appearanceAllActiveRow;
            gridAllUsers.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            gridAllUsers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridAllUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridAllUsers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridAllUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            gridAllUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearanceAllCardArea.BackColor = System.Drawing.SystemColors.Window;
            gridAllUsers.DisplayLayout.Override.CardAreaAppearance = appearanceAllCardArea;
            appearanceAllCell.BorderColor = System.Drawing.Color.Silver;
            appearanceAllCell.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gridAllUsers.DisplayLayout.Override.CellAppearance = appearanceAllCell;
            gridAllUsers.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            gridAllUsers.DisplayLayout.Override.CellPadding = 0;
            gridAllUsers.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearanceAllGroupByRow.BackColor = System.Drawing.SystemColors.Control;
            appearanceAllGroupByRow.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceAllGroupByRow.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearanceAllGroupByRow.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearanceAllGroupByRow.BorderColor = System.Drawing.SystemColors.Window;
            gridAllUsers.DisplayLayout.Override.GroupByRowAppearance = appearanceAllGroupByRow;
            appearanceAllHeader.TextHAlignAsString = "Left";
            gridAllUsers.DisplayLayout.Override.HeaderAppearance = appearanceAllHeader;
            gridAllUsers.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gridAllUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearanceAllRow.BackColor = System.Drawing.SystemColors.Window;
            appearanceAllRow.BorderColor = System.Drawing.Color.Silver;
            gridAllUsers.DisplayLayout.Override.RowAppearance = appearanceAllRow;
            gridAllUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gridAllUsers.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            gridAllUsers.DisplayLayout.Override.SelectTypeCol = SelectType.Single;
            gridAllUsers.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearanceAllTemplateAddRow.BackColor = System.Drawing.SystemColors.ControlLight;
            gridAllUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearanceAllTemplateAddRow;
            gridAllUsers.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            gridAllUsers.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            gridAllUsers.Dock = DockStyle.Fill;
            gridAllUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            gridAllUsers.Location = new System.Drawing.Point(3, 64);
            gridAllUsers.Name = "gridAllUsers";
            gridAllUsers.Size = new System.Drawing.Size(346, 343);
            gridAllUsers.TabIndex = 12;
            gridAllUsers.Text = "ultraGrid1";
            // 
            // bsAllUsers
            // 
            bsAllUsers.DataMember = "IUser";
            bsAllUsers.DataSource = manageUsersDS1;
            // 
            // manageUsersDS1
            // 
            manageUsersDS1.DataSetName = "ManageUsersDS";
            manageUsersDS1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // gridUsersInRole
            // 
            gridUsersInRole.DataSource = bsUsersInRole;
            appearanceRoleLayout.BackColor = System.Drawing.SystemColors.Window;
            appearanceRoleLayout.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gridUsersInRole.DisplayLayout.Appearance = appearanceRoleLayout;
            gridUsersInRole.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            bandUsersInRole.ColHeadersVisible = false;
            roleRcd.Header.VisiblePosition = 0;
            roleRcd.Hidden = true;
            roleRcd.Width = 26;
            roleCd.Header.VisiblePosition = 1;
            roleCd.Hidden = true;
            roleCd.Width = 17;
            roleName.Header.VisiblePosition = 2;
            roleName.Hidden = true;
            roleName.Width = 36;
            roleFio.CellActivation = Activation.NoEdit;
            roleFio.Header.VisiblePosition = 3;
            roleFio.Width = 345;
            roleCdst.Header.VisiblePosition = 4;
            roleCdst.Hidden = true;
            roleCdst.Width = 17;
            rolePasswd.Header.VisiblePosition = 5;
            rolePasswd.Hidden = true;
            rolePasswd.Width = 36;
            roleJob.Header.VisiblePosition = 6;
            roleJob.Hidden = true;
            roleJob.Width = 36;
            rolePhones.Header.VisiblePosition = 7;
            rolePhones.Hidden = true;
            rolePhones.Width = 36;
            rolePartcode.Header.VisiblePosition = 8;
            rolePartcode.Hidden = true;
            rolePartcode.Width = 25;
            roleLimitorg.Header.VisiblePosition = 9;
            roleLimitorg.Hidden = true;
            roleLimitorg.Width = 22;
            roleCertid.Header.VisiblePosition = 10;
            roleCertid.Hidden = true;
            roleCertid.Width = 29;
            roleIdwg.Header.VisiblePosition = 11;
            roleIdwg.Hidden = true;
            roleIdwg.Width = 29;
            bandUsersInRole.Columns.AddRange(new object[] {
                roleRcd, roleCd, roleName, roleFio, roleCdst, rolePasswd,
                roleJob, rolePhones, rolePartcode, roleLimitorg, roleCertid, roleIdwg});
            gridUsersInRole.DisplayLayout.BandsSerializer.Add(bandUsersInRole);
            gridUsersInRole.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridUsersInRole.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearanceRoleGroupByBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearanceRoleGroupByBox.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceRoleGroupByBox.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearanceRoleGroupByBox.BorderColor = System.Drawing.SystemColors.Window;
            gridUsersInRole.DisplayLayout.GroupByBox.Appearance = appearanceRoleGroupByBox;
            appearanceRoleBandLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            gridUsersInRole.DisplayLayout.GroupByBox.BandLabelAppearance = appearanceRoleBandLabel;
            gridUsersInRole.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridUsersInRole.DisplayLayout.GroupByBox.Hidden = true;
            appearanceRolePrompt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearanceRolePrompt.BackColor2 = System.Drawing.SystemColors.Control;
            appearanceRolePrompt.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearanceRolePrompt.ForeColor = System.Drawing.SystemColors.GrayText;
            gridUsersInRole.DisplayLayout.GroupByBox.PromptAppearance = appearanceRolePrompt;
            gridUsersInRole.DisplayLayout.MaxColScrollRegions = 1;
            gridUsersInRole.DisplayLayout.MaxRowScrollRegions = 1;
            appearanceRoleActiveCell.BackColor = System.Drawing.SystemColors.Window;
            appearanceRoleActiveCell.ForeColor = System.Drawing.SystemColors.ControlText;
            gridUsersInRole.DisplayLayout.Override.ActiveCellAppearance = appearanceRoleActiveCell;
            appearanceRoleActiveRow.BackColor = System.Drawing.SystemColors.Highlight;
            appearanceRoleActiveRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            gridUsersInRole.DisplayLayout.Override.ActiveRowAppearance = appearanceRoleActiveRow;
            gridUsersInRole.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            gridUsersInRole.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridUsersInRole.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridUsersInRole.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridUsersInRole.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            gridUsersInRole.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearanceRoleCardArea.BackColor = System.Drawing.SystemColors.Window;
            gridUsersInRole.DisplayLayout.Override.CardAreaAppearance = appearanceRoleCardArea;
            appearanceRoleCell.BorderColor = System.Drawing.Color.Silver;
            appearanceRoleCell.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gridUsersInRole.DisplayLayout.Override.CellAppearance = appearanceRoleCell;
            gridUsersInRole.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            gridUsersInRole.DisplayLayout.Override.CellPadding = 0;
            gridUsersInRole.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearanceRoleGroupByRow.BackColor = System.Drawing.SystemColors.Control;
            appearanceRoleGroupByRow.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearanceRoleGroupByRow.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearanceRoleGroupByRow.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearanceRoleGroupByRow.BorderColor = System.Drawing.SystemColors.Window;
            gridUsersInRole.DisplayLayout.Override.GroupByRowAppearance = appearanceRoleGroupByRow;
            appearanceRoleHeader.TextHAlignAsString = "Left";
            gridUsersInRole.DisplayLayout.Override.HeaderAppearance = appearanceRoleHeader;
            gridUsersInRole.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gridUsersInRole.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearanceRoleRow.BackColor = System.Drawing.SystemColors.Window;
            appearanceRoleRow.BorderColor = System.Drawing.Color.Silver;
            gridUsersInRole.DisplayLayout.Override.RowAppearance = appearanceRoleRow;
            gridUsersInRole.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gridUsersInRole.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            gridUsersInRole.DisplayLayout.Override.SelectTypeCol = SelectType.Single;
            gridUsersInRole.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            appearanceRoleTemplateAddRow.BackColor = System.Drawing.SystemColors.ControlLight;
            gridUsersInRole.DisplayLayout.Override.TemplateAddRowAppearance = appearanceRoleTemplateAddRow;
            gridUsersInRole.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            gridUsersInRole.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            gridUsersInRole.Dock = DockStyle.Fill;
            gridUsersInRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            gridUsersInRole.Location = new System.Drawing.Point(400, 64);
            gridUsersInRole.Name = "gridUsersInRole";
            gridUsersInRole.Size = new System.Drawing.Size(347, 343);
            gridUsersInRole.TabIndex = 13;
            gridUsersInRole.Text = "ultraGrid2";
            // 
            // bsUsersInRole
            // 
            bsUsersInRole.DataMember = "IUser";
            bsUsersInRole.DataSource = manageUsersDS2;
            // 
            // manageUsersDS2
            // 
            manageUsersDS2.DataSetName = "ManageUsersDS";
            manageUsersDS2.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // UCAddRemoveUsersToRole
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UCAddRemoveUsersToRole";
            Size = new System.Drawing.Size(750, 410);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)tbRoleName).EndInit();
            panel2.ResumeLayout(false);
            ((ISupportInitialize)gridAllUsers).EndInit();
            ((ISupportInitialize)bsAllUsers).EndInit();
            ((ISupportInitialize)manageUsersDS1).EndInit();
            ((ISupportInitialize)gridUsersInRole).EndInit();
            ((ISupportInitialize)bsUsersInRole).EndInit();
            ((ISupportInitialize)manageUsersDS2).EndInit();
            ResumeLayout(false);
        }
    }
}
