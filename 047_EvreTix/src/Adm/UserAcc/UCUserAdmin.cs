/*
 * Runs a user and role administration screen built from Infragistics grids. A left tab strip
 * (tcMenu) chooses the "users" or "roles" mode, and TcMenuSelectedTabChanged copies that key into
 * _selectedMenuItem and selects the same key on the right tab control; the toolbar handlers branch
 * on that field. In users mode, data flows from the group grid to the users of that group and then
 * to the roles of the clicked user. In roles mode, it flows from the role grid to the users
 * holding that role and then to the groups of the clicked user. Click and arrow-key handlers store
 * the selection in id fields before a Refresh method reloads a BindingSource from ObjHelper. Edits
 * go through modal forms, and the grids reload only when a form returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// Implements both tab interfaces so the main window can host, refresh and close it as a tab
    /// page; Run keeps a single instance per window.
    /// </summary>
    public class UCUserAdmin : UserControl,
        ITabUserControl, ITabUserControl2
    {
        /// <summary>
        /// Shared by every instance and assigned only in Run; AddUserInUsers and EditUserInUsers
        /// hand it on to UCAdminRoles.Run, so Run must have been called first.
        /// </summary>
        public static IMainWindow _MainWindoww;

        /// <summary>
        /// Built in the constructor around gridUsers; FindInUsers calls its Search when the find
        /// tool fires in users mode.
        /// </summary>
        private readonly GridController _findInUsers; //Поиск по сетки юзеров
        private readonly GridController _findInRoles; //Поиск по сетки юзеров в ролях


        /// <summary>
        /// The four code fields and four name fields below are filled by GetSelectedCtrl from the
        /// active rows and read by CopyData right afterwards, so they hold whatever was active at
        /// the last copy request.
        /// </summary>
        private long _activeGroupsInUsersCode = 0; //активный код группи в группах
        private long _activeUsersInUsersCode = 0; //активный код юзера в группах
        private long _activeRolesInRolesCode = 0; //активный код ролы в ролях
        private long _activeUsersInRolesCode = 0; //активный код юзера в ролях

        private string _activeGroupsInUsersName = string.Empty; //активное имя группи в группах
        private string _activeUsersInUsersName = string.Empty; //активное имя юзера в группах
        private string _activeRolesInRolesName = string.Empty; //активное имя ролы в ролях
        private string _activeUsersInRolesName = string.Empty; //активное имя юзера в ролях


        /// <summary>
        /// Holds the key of the last selected left tab ("users" or "roles"); it stays empty until
        /// the tab first changes, so until then every toolbar dispatcher falls through without
        /// acting.
        /// </summary>
        private string _selectedMenuItem = string.Empty;
        /// <summary>
        /// Starts from the resource caption and is overwritten with a users or roles caption by
        /// TcMenuSelectedTabChanged.
        /// </summary>
        private string _caption = ResUserAcc.UcluFormCaption;
        /// <summary>
        /// Id of the group whose users fill gridUsers; it is set by a group click, an arrow key or
        /// FillUsersByGroupIdInUsers and read by RefreshUsersInUsers, AddUserInUsers and the user
        /// copy branch.
        /// </summary>
        private long _groupIdInUsers = 0;
        /// <summary>
        /// Set from the "rcd" cell of the clicked user row; RefreshRolesInUsers queries by this
        /// field.
        /// </summary>
        private long _userIdInUsers = 0;
        /// <summary>
        /// Set from the clicked row of gridUsersInRole; RefreshGroupsInUsers queries by this field.
        /// </summary>
        private long _userIdInRoles = 0;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMenu;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCtrls;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridGroups;
        private System.Windows.Forms.BindingSource bsGroupInUsers;
        /// <summary>
        /// The typed data sets here only give the BindingSources a schema at design time; at run
        /// time each BindingSource's DataSource is replaced with a table returned by ObjHelper.
        /// </summary>
        private ZvitData.ManageUsersDS manageUsersDS1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridRoles;
        private System.Windows.Forms.BindingSource bsRolesInUsers;
        private ZvitData.ManageRolesDS manageRolesDS1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Hidden combo used as the editor of gridUsers' "certid" column, so a certificate code
        /// shows as its ISNAME text from bsCertInUsers.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCertList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOrgList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceGroupList;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUsers;
        /// <summary>
        /// Shows the roles of the user clicked in gridUsers; it is cleared with an empty
        /// RoleCustDataTable whenever the group changes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUsersInRole;
        private System.Windows.Forms.BindingSource bsCertInUsers;
        private ZvitData.CertDS certDS1;
        private System.Windows.Forms.BindingSource bsOrgListInUsers;
        private ZvitData.ManageUsersDS manageUsersDS5;
        private System.Windows.Forms.BindingSource bsUsersInUsers;
        private ZvitData.ManageUsersDS manageUsersDS2;
        private System.Windows.Forms.BindingSource bsRolesInRoles;
        private ZvitData.ManageUsersDS manageUsersDS3;
        private System.Windows.Forms.BindingSource bsGroupListInUsers;
        private ZvitData.ManageUsersDS manageUsersDS4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.BindingSource bsUsersInRoles;
        private ZvitData.ManageRolesDS manageRolesDS2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Lists the groups of the user clicked in gridUsersInRole, on the roles page.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridGroupsForUsersInRoles;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.BindingSource bsGroupsForUsersInRoles;
        private ZvitData.ManageUsersDS manageUsersDS6;


        public UCUserAdmin()
        {
            // Designer setup has to run first because every following step reads grids and columns
            // created there.
            InitializeComponent();
            if (DesignMode) return;
            // Custom drawing for the left tab strip; TabDrawFilter decides how the tabs look.
            tcMenu.DrawFilter = new TabDrawFilter();
            //UsersInUsers
            InitResourcesUsersInUsers();
            // Each controller is created after its grid's captions and filter rows are set, and it
            // keeps a reference to that grid for the find tool.
            _findInUsers = new GridController(this, gridUsers);
            //RolesInRole
            InitRolesInRole();
            _findInRoles = new GridController(this, gridUsersInRole);
        }

        public bool CloseQuery()
        {
            // Nothing is buffered in this control, so closing is never refused.
            return true;
        }

        public void RefreshView()
        {
            // Dictionaries load first so the hidden combo editors can resolve codes once the user
            // rows bind; then groups load, which cascade into the users of the first group.
            InitDictInUsers(); //Начальная инициализация выпадающих списков
            RefreshGroupInUsers();

            // Turns the filter row back on for all four main grids, in case SetFilter switched any
            // of them to the default UI.
            gridRoles.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridUsersInRole.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridGroups.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridUsers.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
        }

        public string Caption
        {
            get => _caption;
            set => _caption = value;
        }

        /// <summary>
        /// Left empty; the control adds no menu items of its own.
        /// </summary>
        public void UpdateMenu()
        {

        }

        /// <summary>
        /// Looks for an existing UCUserAdmin among the window's tab controls and reuses it, so
        /// repeated calls activate one tab instead of opening duplicates; a new instance is linked
        /// only when none is found.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            _MainWindoww = w;
            UserControl f = null;
            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is UCUserAdmin)
                {
                    f = uc;
                    break;
                }
            }
            if (f == null)
            {
                f = new UCUserAdmin();
                w.LinkControl(f);
            }
            w.ActivateControl(f);
        }


        //Сетка Юзеров, Double заход в редактор или изменени юзера
        private void GridUsersDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double click goes straight to the user editor, which has its own active-cell
            // guard.
            EditUserInUsers();
        }

        private void TcMenuSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Stored before the branches so the toolbar handlers see the new mode even when the
            // method returns early on an empty grid.
            _selectedMenuItem = tcMenu.SelectedTab.Key;
            //Пользователи
            if (tcMenu.SelectedTab.Key == "users")
            {
                // tcCtrls uses the same tab keys as tcMenu, so selecting by key swaps the
                // right-hand page to match the left tab.
                tcCtrls.Tabs["users"].Selected = true;
                // With no groups there is no row to activate; the return also skips the caption
                // change below.
                if (gridGroups.Rows.Count == 0)
                    return;
                // set the focus to the grid
                gridGroups.Focus();

                // activate the first row
                gridGroups.Rows[0].Activate();
                Caption = ResUserAcc.UcluFormCaption;
            }
                //Роли
            else if (tcMenu.SelectedTab.Key == "roles")
            {
                // Roles mode mirrors the users branch: it returns on an empty grid before setting
                // the caption and before RefreshRolesInRole runs, so roles are reloaded only when
                // the grid already has rows.
                tcCtrls.Tabs["roles"].Selected = true;
                if (gridRoles.Rows.Count == 0)
                    return;
                // set the focus to the grid
                gridRoles.Focus();

                // activate the first row
                gridRoles.Rows[0].Activate();
                Caption = "Список ролей";
                // Rebinds the role list after the first row has been activated and reapplies the
                // bold marking.
                RefreshRolesInRole();
            }
        }

        #region In User

        protected virtual void AddUserInUsers()
        {
            // A group has to be picked first; _groupIdInUsers stays 0 until a group click, arrow
            // key or group refresh sets it.
            if (_groupIdInUsers == 0)
            {
                MsgBox.Show("Відмідьте группу в який бажаєте створити користувача.", "Повідомлення");
                return;
            }

            // Opens the user editor through the static main window with id 0, an empty name and
            // false, the values that differ from the edit call below.
            UCAdminRoles.Run(_MainWindoww, 0, string.Empty, false, 0L);
        }

        protected virtual void EditUserInUsers()
        {
            // The guard makes sure the "rcd" and "name" reads below come from a real data row and
            // not from the filter row.
            if (gridUsers.ActiveCell == null || gridUsers.ActiveCell.IsFilterRowCell) return;

            UCAdminRoles.Run(_MainWindoww, (long)GetGridSelectedCellValueInUsers(gridUsers, "rcd"), GetGridSelectedCellValueInUsers(gridUsers, "name").ToString(), true, 0L);
        }

        protected virtual void DeleteUserInUsers()
        {
            if (gridUsers.ActiveCell == null || gridUsers.ActiveCell.IsFilterRowCell) return;

           // The dialog offers two outcomes: Action 1 moves the user into another group through
           // MoveUserToNoNameGroup, and any other action deletes the user.
           var dlgResult = new FormDeleteUserMsgBox();
            if (dlgResult.ShowDialog() == DialogResult.OK)
            {
                string messageboxText;
                var delRezult = dlgResult.Action == 1
                    ? ObjHelper.GetManageUsersData.MoveUserToNoNameGroup(
                        Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsers, "rcd")))
                    : ObjHelper.GetManageUsersData.DeleteUser(
                        Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsers, "rcd")));
                // A result of 0 counts as success; any other value shows the error text.
                messageboxText = (delRezult == 0 ? "Користувач видален успішно." : "При видаленні користувача виникли помілки");
                MsgBox.Show(messageboxText, ResUserAcc.Msgcaption);

                // Reloads the users of the current group, whether the call succeeded or not.
                RefreshUsersInUsers();
            }
          }

        /// <summary>
        /// Добавление группы
        /// </summary>
        protected virtual void AddGroupInUsers()
        {
            // A create dialog has both IsEdit and IsCopy false; the group list reloads only on OK.
            var g = new FormEditGroup { IsEdit = false, IsCopy = false };
            if (g.ShowDialog() == DialogResult.OK)
                RefreshGroupInUsers();
        }

        /// <summary>
        /// Редактирование группы
        /// </summary>
        protected virtual void EditGroupInUsers()
        {
            // Rows with a null name, and rows whose name contains "Всі", are not editable.
            if (gridGroups.ActiveCell == null || gridGroups.ActiveCell.IsFilterRowCell ||
                gridGroups.ActiveCell.Row.Cells["name"].Value == DBNull.Value ||
                gridGroups.ActiveCell.Row.Cells["name"].Value.ToString().Contains("Всі"))
                return;
            var g = new FormEditGroup
            {
                IsEdit = true, IsCopy = false,
                GroupName = GetGridSelectedCellValueInUsers(gridGroups, "name").ToString(),
                GroupCode = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridGroups, "code"))
            };
            if (g.ShowDialog() == DialogResult.OK)
                RefreshGroupInUsers();
        }

        /// <summary>
        /// Удаление группы
        /// </summary>
        protected virtual void DeleteGroupInUsers()
        {
            if (gridGroups.ActiveCell == null || gridGroups.ActiveCell.IsFilterRowCell) return;

            // The delete runs only after a Yes answer; DeleteGroup returning 0 selects the success
            // text, and the group list is reloaded afterwards either way.
            if (MsgBox.Show(ResUserAcc.UcluRowDelQuestionGroup, ResUserAcc.Msgcaption, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                MsgBox.Show(
                    ObjHelper.GetManageUsersData.DeleteGroup(
                        Convert.ToInt64(GetGridSelectedCellValueInUsers(gridGroups, "code"))) == 0
                        ? ResUserAcc.UcluRowDelSuccess
                        : ResUserAcc.UcluRowDelError, ResUserAcc.Msgcaption);
                RefreshGroupInUsers();
            }
        }

        /// <summary>
        /// Установка фильтра на грид в зависимости от параметра
        /// </summary>
        /// <param name="d"></param>
        protected virtual void SetFilterInUsers(bool d)
        {
            SetFilter(d, gridUsers);
        }

        protected virtual void SetFilterInRoles(bool d)
        {
            SetFilter(d, gridUsersInRole);
        }

        /// <summary>
        /// true shows the filter row, false goes back to the grid's default filter UI; existing
        /// column filters stay in place.
        /// </summary>
        private void SetFilter(bool d, UltraGrid g)
        {
            g.DisplayLayout.Override.FilterUIType = d ? FilterUIType.FilterRow : FilterUIType.Default;
        }

        /// <summary>
        /// Получение выделеной ячейки в карте
        /// </summary>
        /// <param name="grid">карта</param>
        /// <param name="columnName">имя колонки</param>
        /// <returns>возвращает object</returns>
        protected object GetGridSelectedCellValueInUsers(UltraGrid grid, string columnName)
        {
            // Returns a boxed 0 when the column name is empty, when no cell is active or when the
            // active cell is in the filter row, so callers that run Convert.ToInt64 on the result
            // get 0 in those cases.
            if (string.IsNullOrEmpty(columnName)) return 0;
            if (grid.ActiveCell == null) return 0;
            return grid.ActiveCell.IsFilterRowCell ? 0 : grid.ActiveCell.Row.Cells[columnName].Value;
        }

        /// <summary>
        /// Same as the method above, but reads the active row instead of the active cell, so it
        /// works when a row is active without a cell being focused.
        /// </summary>
        protected object GetGridSelectedRowValueInUsers(UltraGrid grid, string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) return 0;
            if (grid.ActiveRow == null) return 0;
            return grid.ActiveRow.Cells[columnName].IsFilterRowCell ? 0 : grid.ActiveRow.Cells[columnName].Value;
        }

        /// <summary>
        /// обновит данные в грид групп поиска
        /// проверить является ли группа группой разработчика
        /// обновит данные в грид пользователей поиска в  группе разработчика
        /// </summary>
        protected virtual void RefreshGroupInUsers()
        {
            // Rebinding replaces every grid row, so the bold marking has to be applied again after
            // each load.
            bsGroupInUsers.DataSource = ObjHelper.GetManageUsersData.GetWorkGroups();  //Группы

            foreach (var gr in gridGroups.Rows)
            {
                if (gr.Cells["code"].Value == null)
                    continue;
                // Groups with codes -1, 69 or 0 are shown in bold; the null check skips rows that
                // have no code.
                if (Convert.ToInt64(gr.Cells["code"].Value) == -1 || Convert.ToInt64(gr.Cells["code"].Value) == 69 ||
                    Convert.ToInt64(gr.Cells["code"].Value) == 0)
                {
                    gr.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
            }
            if (gridGroups.Rows.Count == 0)
                return;
            // After a reload, the first grid row becomes the current group and its users are
            // loaded, so the users pane always matches the top group rather than the previous
            // selection.
            FillUsersByGroupIdInUsers(Convert.ToInt64(gridGroups.Rows[0].Cells["code"].Value));
        }
        /// <summary>
        /// обновление данных в грид пользователей
        /// проверить наличие у пользователя роли Администратора
        /// </summary>
        protected virtual void RefreshUsersInUsers()
        {
            // Loads the users of _groupIdInUsers; callers set that field first.
            bsUsersInUsers.DataSource = ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(_groupIdInUsers);  //Юзеры
            //Administrator = 1000000001
            var relgty = ObjHelper.GetManageRolesData.GetRelRoleUser();
            // When the role relation cannot be loaded, the users stay bound and only the bold
            // marking is skipped.
            if (relgty == null)
                return;

            foreach (var us in gridUsers.Rows)
            {
                if (us.Cells["rcd"].Value == null)
                    continue;

                // Each user row is compared with every administrator relation, so the cost is
                // users × administrators; a user whose rcd equals a relation's iduser becomes
                // bold.
                foreach (var rel in relgty.GetUsersWithAdministratorRole())
                {
                    if (Convert.ToInt64(us.Cells["rcd"].Value) == rel.iduser)
                    {
                        us.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
        }

        /// <summary>
        /// Обновление юзеров в назначении ролей
        /// </summary>
        /// <param name="userId"></param>
        protected virtual void RefreshRolesInUsers(long userId)
        {

            // Queries by _userIdInUsers, which GridUsersClickCellInUsers sets just before calling
            // this method.
            bsRolesInUsers.DataSource = ObjHelper.GetManageUsersData.GetRoleCustByUserId(_userIdInUsers);
            //тут проверка на пользователя администратора
            foreach (var gr in ultraGrid1.Rows)
            {

                if (gr.Cells["code"].Value == null) continue;
                // A row is bold when its code is 1000000001 or its displayed name text is "
                // Адміністратор", with the leading space; the loop then stops, so at most one row
                // is bold.
                if (Convert.ToInt64(gr.Cells["code"].Value) == 1000000001 || gr.Cells["name"].Text == " Адміністратор")
                {
                    gr.Appearance.FontData.Bold = DefaultableBoolean.True;
                    break;
                }

            }
        }

        protected virtual void RefreshGroupsInUsers(long userId)
        {
            // Queries by _userIdInRoles, which GridUsersInRoleClickCell sets just before calling
            // this method.
            bsGroupsForUsersInRoles.DataSource = ObjHelper.GetManageUsersData.GetWorkGroups(_userIdInRoles); //Группы

            foreach (var gr in gridGroupsForUsersInRoles.Rows)
            {
                if (gr.Cells["code"].Value == null) continue;
                // Uses the same bold rule as the group grid on the users page: codes -1, 69 and 0.
                if (Convert.ToInt64(gr.Cells["code"].Value) == -1 || Convert.ToInt64(gr.Cells["code"].Value) == 69 ||
                    Convert.ToInt64(gr.Cells["code"].Value) == 0)
                {
                    gr.Appearance.FontData.Bold = DefaultableBoolean.True;

                }

            }
        }

        #endregion

        #region еще не проработанных функций

        private void add_Execute(ToolBase t)
        {

            // Dispatches on the mode: "add" creates a group in users mode or a role in roles mode.
            if (_selectedMenuItem == "users")
            {
                AddGroupInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                AddRole();
            }
        }

        private void edit_Execute(ToolBase t)
        {
            if (_selectedMenuItem == "users")
            {
                EditGroupInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                EditRole();
            }
        }

        private void del_Execute(ToolBase t)
        {
            if (_selectedMenuItem == "users")
            {
               DeleteGroupInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
               DeleteRole();
            }
        }

        /// <summary>
        /// The *_rec handlers act on the member level: users inside a group or inside a role.
        /// </summary>
        private void add_rec_Execute(ToolBase t)
        {
            if (_selectedMenuItem == "users")
            {
                AddUserInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                AddUserInRoles();
            }
        }

        private void edit_rec_Execute(ToolBase t)
        {
            if (_selectedMenuItem == "users")
            {
                EditUserInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                EditUserInRoles();
            }
        }

        private void del_rec_Execute(ToolBase t)
        {
            if (_selectedMenuItem == "users")
            {
                DeleteUserInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                DeleteUserInRoles();
            }
        }

        private void filter_off_Execute(ToolBase t)
        {

            if (_selectedMenuItem == "users")
            {
                // Clears the filters on both grids of the active mode, across every band of each
                // grid.
                ClearGridFilter(gridGroups);
                ClearGridFilter(gridUsers);
            }
            else if (_selectedMenuItem == "roles")
            {
                ClearGridFilter(gridRoles);
                ClearGridFilter(gridUsersInRole);
            }
        }

        private void find_Execute(ToolBase t)
        {

            if (_selectedMenuItem == "users")
            {
                FindInUsers();
            }
            else if (_selectedMenuItem == "roles")
            {
                FindInRoles();
            }

        }

        private void copy_Execute(ToolBase t)
        {
            CopyData();
        }

        private void ClearGridFilter(UltraGrid g)
        {
            // ClearAllFilters is applied band by band because each band keeps its own column
            // filters.
            foreach (var b in g.DisplayLayout.Bands)
            {
                b.ColumnFilters.ClearAllFilters();
            }
        }

        private void FindInUsers()
        {
            // The null checks cover the case where the constructor did not reach the controller
            // creation.
            if (_findInUsers != null) _findInUsers.Search();
        }

        private void FindInRoles()
        {
            if (_findInRoles != null) _findInRoles.Search();
        }

        /// <summary>
        /// Runs only after a Yes answer; the boolean returned by CopyFromRoleAccessToRros picks the
        /// success or the conflict message.
        /// </summary>
        private static void CopyOldSettings()
        {
            if (MsgBox.Show("Ви впевненні,що бажаєте перенести старі настройки користувачей до нових?",
                "Повідомлення", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                MsgBox.Show(ObjHelper.GetManageRolesData.CopyFromRoleAccessToRros()
                    ? "Дані перенесені успішно."
                    : "При перенесенні данніх виникли конфлікти.", "Повідомлення");
            }
        }

        private void CopyData()
        {
            // GetSelectedCtrl also fills the _active* fields that the branches below read, so it
            // has to run before the switch.
            var tp = GetSelectedCtrl();

            switch (tp)
            {
                case SelectedCtrl.ActiveGroupsInUsers:
                {
                    var form = new FormCopyGroup();
                    // Each copy branch asks twice: the first dialog picks what to copy, and
                    // leaving it with anything but OK keeps the change at None so nothing else
                    // opens; the second is the edit form in copy mode.
                    var change = CopyGroupChange.None;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        change = form.CopyGroupsChange;
                    }
                    if (change != CopyGroupChange.None)
                    {
                        var g = new FormEditGroup
                        {
                            CopyGroupsChange = change,
                            IsEdit = true, 
                            IsCopy = true, 
                            GroupName = "Копия " + _activeGroupsInUsersName,
                            GroupCode = _activeGroupsInUsersCode
                        };
                        if (g.ShowDialog() == DialogResult.OK)
                            RefreshGroupInUsers();
                    }
                }
                    break;
                case SelectedCtrl.ActiveUsersInUsers:
                    {
                        var form = new FormCopyUser();
                        var change = CopyUsersChange.None;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            change = form.CopyUsersChange;
                        }
                        if (change != CopyUsersChange.None)
                        {

                            var a = new FormEditUser
                            {
                                CopyUserChange = change,
                                IsEdit = true,
                                IsCopy = true,
                                Rcd = _activeUsersInUsersCode
                            };
                            if (a.ShowDialog() == DialogResult.OK)
                                bsUsersInUsers.DataSource = ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(_groupIdInUsers);
                        }
                    }
                    break;
                case SelectedCtrl.ActiveRolesInRoles:
                    {
                        var form = new FormCopyRole();
                        var change = CopyRolesChange.None;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            change = form.CopyRolesChange;
                        }
                        if (change != CopyRolesChange.None)
                        {

                            var f = new FormEditRolesForUsers(true)
                            {
                                IsCopy = true, 
                                RoleName = "Копия " + _activeRolesInRolesName,
                                OldRoleIdForCopy = (int)_activeRolesInRolesCode, 
                                RoleId = _activeRolesInRolesCode,
                                CopyRolesChange = change
                            };
                            if (f.ShowDialog() == DialogResult.OK)
                                RefreshRolesInRole();
                        }
                    }
                    break;
                case SelectedCtrl.ActiveUsersInRoles:
                    {
                        var form = new FormCopyUser();
                        var change = CopyUsersChange.None;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            change = form.CopyUsersChange;
                        }
                        if (change != CopyUsersChange.None)
                        {
                            var a = new FormEditUser
                            {
                                CopyUserChange = change,
                                IsEdit = true, 
                                IsCopy = true, 
                                Rcd = _activeUsersInRolesCode
                            };
                            if (a.ShowDialog() == DialogResult.OK)
                                bsUsersInRoles.DataSource = ObjHelper.GetManageRolesData.GetUsersByRoleId(RoleIdInRole);
                        }
                    }
                    break;
                case SelectedCtrl.None:
                    // With no active grid cell, the copy tool offers the old-settings transfer
                    // instead.
                    CopyOldSettings();
                    break;
            }
        }

        /// <summary>
        /// The second grid of each mode is checked after the first, so when both have an active
        /// cell the member grid wins; e.g. with a group and a user both active in users mode, the
        /// result is ActiveUsersInUsers.
        /// </summary>
        private SelectedCtrl GetSelectedCtrl()
        {
            SelectedCtrl result = SelectedCtrl.None;
            if (_selectedMenuItem == "users")
            {
                if (gridGroups.ActiveCell != null)
                {
                    result = SelectedCtrl.ActiveGroupsInUsers;
                    // A filter-row cell gives code 0 through the string "0", and a DBNull name
                    // becomes an empty string.
                    _activeGroupsInUsersCode = Convert.ToInt64(gridGroups.ActiveCell.IsFilterRowCell ? "0" : gridGroups.ActiveCell.Row.Cells["code"].Value);
                    _activeGroupsInUsersName = gridGroups.ActiveCell.IsFilterRowCell || gridGroups.ActiveCell.Row.Cells["name"].Value == DBNull.Value ? string.Empty : gridGroups.ActiveCell.Row.Cells["name"].Value.ToString();

                }
                if (gridUsers.ActiveCell != null)
                {
                    result = SelectedCtrl.ActiveUsersInUsers;
                    _activeUsersInUsersCode = Convert.ToInt64(gridUsers.ActiveCell.IsFilterRowCell ? "0" : gridUsers.ActiveCell.Row.Cells["rcd"].Value);
                    _activeUsersInUsersName = gridUsers.ActiveCell.IsFilterRowCell || gridUsers.ActiveCell.Row.Cells["name"].Value == DBNull.Value ? string.Empty : gridUsers.ActiveCell.Row.Cells["name"].Value.ToString();
                }
            }
            else if (_selectedMenuItem == "roles")
            {
                if (gridRoles.ActiveCell != null)
                {
                    result = SelectedCtrl.ActiveRolesInRoles;
                    _activeRolesInRolesCode = Convert.ToInt64(gridRoles.ActiveCell.IsFilterRowCell ? "0" : gridRoles.ActiveCell.Row.Cells["code"].Value);
                    _activeRolesInRolesName = gridRoles.ActiveCell.IsFilterRowCell || gridRoles.ActiveCell.Row.Cells["name"].Value == DBNull.Value ? string.Empty : gridRoles.ActiveCell.Row.Cells["name"].Value.ToString();
                }
                if (gridUsersInRole.ActiveCell != null)
                {
                    result = SelectedCtrl.ActiveUsersInRoles;
                    _activeUsersInRolesCode = Convert.ToInt64(gridUsersInRole.ActiveCell.IsFilterRowCell ? "0" : gridUsersInRole.ActiveCell.Row.Cells["rcd"].Value);
                    _activeUsersInRolesName = gridUsersInRole.ActiveCell.IsFilterRowCell || gridUsersInRole.ActiveCell.Row.Cells["name"].Value == DBNull.Value ? string.Empty : gridUsersInRole.ActiveCell.Row.Cells["name"].Value.ToString();
                }
            }
            return result;
        }

        #endregion

        private void GridGroupsClickCellInUsers(object sender, ClickCellEventArgs e)
        {
            // A click on the filter row yields 0 through the helper, so users of group 0 are
            // requested.
            _groupIdInUsers = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridGroups, "code"));

            // Gives the roles grid an empty table so it does not keep showing the roles of a user
            // from the previous group.
            bsRolesInUsers.DataSource = new ManageUsersDS.RoleCustDataTable();
            RefreshUsersInUsers();
        }

        private void GridGroupsKeyDown(object sender, KeyEventArgs e)
        {
            // Only Up and Down are handled; other keys leave the selection untouched.
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;

            // Captures the code before the grid moves, so the target is worked out as the
            // neighbour in the bound table.
            var tmp = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridGroups, "code"));

            if (e.KeyCode == Keys.Up)
            {
                // Commits any pending edit before the DataSource is read as a table.
                bsGroupInUsers.EndEdit();
                var dt = bsGroupInUsers.DataSource as ManageUsersDS.WorkgroupsDataTable;
                if (dt == null)
                    return;
                // Walks the table in its stored order, not the grid's sorted or filtered order;
                // for codes [5,7,9] with 7 active, Up picks 5, and on the first row Up keeps the
                // same code.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt[i].code == tmp)
                    {
                        if (i > 0)
                        {
                            _groupIdInUsers = dt[i - 1].code;
                            break;
                        }
                        if (i == 0)
                        {
                            _groupIdInUsers = dt[i].code;
                            break;
                        }
                    }
                }
            }
            // For the same codes [5,7,9], Down from 7 picks 9, and on the last row Down keeps the
            // last code; when no row matches the active code, _groupIdInUsers is left unchanged.
            if (e.KeyCode == Keys.Down)
            {
                bsGroupInUsers.EndEdit();
                var dt = bsGroupInUsers.DataSource as ManageUsersDS.WorkgroupsDataTable;
                if (dt == null)
                    return;
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt[i].code == tmp)
                    {
                        if (i < dt.Rows.Count - 1)
                        {
                            _groupIdInUsers = dt[i + 1].code;
                            break;
                        }
                        if (i == dt.Rows.Count - 1)
                        {
                            _groupIdInUsers = dt[i].code;
                            break;
                        }
                    }

                }
            }

            // Clears the roles grid and reloads the users for whatever group id was settled on
            // above.
            bsRolesInUsers.DataSource = new ManageUsersDS.RoleCustDataTable();
            RefreshUsersInUsers();
        }

        /// <summary>
        /// Used after a group refresh to make the given group current, with the same clearing and
        /// reloading a click performs.
        /// </summary>
        private void FillUsersByGroupIdInUsers(long groupId)
        {
            _groupIdInUsers = groupId;
            bsRolesInUsers.DataSource = new ManageUsersDS.RoleCustDataTable();
            RefreshUsersInUsers();
        }

        private void GridUsersClickCellInUsers(object sender, ClickCellEventArgs e)
        {
            // The id is stored in the field before RefreshRolesInUsers, which reads the field.
            _userIdInUsers = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsers, "rcd"));

            RefreshRolesInUsers(_userIdInUsers);
        }

        ///
        ///  <summary>
        ///  инициализация словарей
        ///  </summary>

        private void InitDictInUsers()
        {
            // Fills the hidden combo editors that gridUsers uses to show names for coded columns.
            var data = ObjHelper.GetManageUsersData;
            bsCertInUsers.DataSource = data.GetCertieficates();
            bsGroupListInUsers.DataSource = data.GetWorkGroups();
            bsOrgListInUsers.DataSource = data.GetOrganizations();
        }

        //инициализация ресурсов
        private void InitResourcesUsersInUsers()
        {
            gridGroups.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridUsers.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            // The column keys used here ("name", "fio", "passwd", "certid" and so on) must match
            // the designer bands; a missing key throws when the indexer is read.
            gridGroups.DisplayLayout.Bands[0].Columns["name"].Header.Caption = ResUserAcc.UCListUsers_GridGroups_GroupName;
            gridRoles.DisplayLayout.Bands[0].Columns["name"].Header.Caption = ResUserAcc.UclrRolesCaption;
            gridUsers.DisplayLayout.Bands[0].Columns["name"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_UserName;
            gridUsers.DisplayLayout.Bands[0].Columns["fio"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_FIO;
            gridUsers.DisplayLayout.Bands[0].Columns["passwd"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_Passwd;
            gridUsers.DisplayLayout.Bands[0].Columns["job"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_Job;
            gridUsers.DisplayLayout.Bands[0].Columns["phones"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_Phones;
            gridUsers.DisplayLayout.Bands[0].Columns["partcode"].Header.Caption = ResUserAcc.FrmGroupCaption;
            gridUsers.DisplayLayout.Bands[0].Columns["limitorg"].Header.Caption = ResUserAcc.UCItemOrg;
            gridUsers.DisplayLayout.Bands[0].Columns["certid"].Header.Caption = ResUserAcc.UCListUsers_GridUsers_Cert;
        }

        #region RolesInRoles
        public void InitRolesInRole()
        {
            // Roles are loaded when the control first loads rather than in the constructor;
            // captions are set right away because they need no data.
            this.Load += (a, b) =>
            {
                if (DesignMode) return;
                bsRolesInRoles.DataSource = ObjHelper.GetManageRolesData.GetRoles();
            };
            if (DesignMode) return;
            InitResourcesRolesInRole();
        }

        public void RefreshRolesInRole()
        {
            // Rebinds and then reapplies the bold marking, because the grid rows are rebuilt.
            bsRolesInRoles.DataSource = ObjHelper.GetManageRolesData.GetRoles();

            foreach (var gr in gridRoles.Rows)
            {
                if (gr.Cells["code"].Value == null) continue;
                // Matches code 1000000001, name " Адміністратор", code -1 or name " Без ролі"; the
                // loop breaks at the first match, so at most one row is bold.
                if (Convert.ToInt64(gr.Cells["code"].Value) == 1000000001 || gr.Cells["name"].Text == " Адміністратор" || Convert.ToInt64(gr.Cells["code"].Value) == -1
                    || gr.Cells["name"].Text == " Без ролі")
                {
                    gr.Appearance.FontData.Bold = DefaultableBoolean.True;
                    break;
                }

            }
        }

        public void Delete()
        {
            // The question is asked before the active cell is checked, so answering Yes with no
            // role selected closes silently.
            if (MsgBox.Show(ResUserAcc.UCRoleEditorDelRoleMsg, ResUserAcc.Msgcaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (gridRoles.ActiveCell == null || gridRoles.ActiveCell.IsFilterRowCell)
                    return;
                // DeleteRole returning -1 shows the error text; the role list reloads in both
                // cases.
                if (ObjHelper.GetManageRolesData.DeleteRole(Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value)) == -1)
                {
                    MsgBox.Show(ResUserAcc.UclrRowDelError, ResUserAcc.Msgcaption); 
                }
                RefreshRolesInRole();
            }

        }


        /// <summary>
        /// Current role on the roles page, set by a click, an arrow key, a double click or
        /// EditRole; AddUserInRoles and EditUserInRoles refuse to run while it is 0.
        /// </summary>
        public long RoleIdInRole { get; set; }
        public string RoleNameInRole { get; set; }

        private void InitResourcesRolesInRole()
        {
            gridRoles.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridUsersInRole.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridRoles.DisplayLayout.Bands[0].Columns["name"].Header.Caption = ResUserAcc.UclrRolesCaption;
            gridUsersInRole.DisplayLayout.Bands[0].Columns["name"].Header.Caption = ResUserAcc.UCRoleEditor_GridLogin;
            gridUsersInRole.DisplayLayout.Bands[0].Columns["fio"].Header.Caption = ResUserAcc.UCRoleEditor_GridFIO;
        }

        private void GridRoleClickCellInRole(object sender, ClickCellEventArgs e)
        {
            if (gridRoles.ActiveCell == null || gridRoles.ActiveCell.IsFilterRowCell)
                return;
            // RoleIdInRole is assigned both before and after the query with the same value, and
            // the name follows, so later handlers see a consistent role.
            RoleIdInRole = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value);

            bsUsersInRoles.DataSource = ObjHelper.GetManageRolesData.GetUsersByRoleId(Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value));
            RoleIdInRole = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value);
            RoleNameInRole = gridRoles.ActiveCell.Row.Cells["name"].Value.ToString();
            // Users who hold the administrator relation are shown in bold, by the same nested
            // rcd-to-iduser test RefreshUsersInUsers uses.
            var relgty = ObjHelper.GetManageRolesData.GetRelRoleUser();
            if (relgty == null)
                return;
            foreach (var us in gridUsersInRole.Rows)
            {
                if (us.Cells["rcd"].Value == null)
                    continue;

                foreach (var rel in relgty.GetUsersWithAdministratorRole())
                {
                    if (Convert.ToInt64(us.Cells["rcd"].Value) == rel.iduser)
                    {
                        us.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
        }

        private void GridRolesDoubleClickCellInRole(object sender, DoubleClickCellEventArgs e)
        {
            if (gridRoles.ActiveCell == null || gridRoles.ActiveCell.IsFilterRowCell) return;
            RoleIdInRole = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value);
            RoleNameInRole = gridRoles.ActiveCell.Row.Cells["name"].Value.ToString();
            // The role named exactly "Адміністратор" opens no editor; its id and name are still
            // stored.
            if (RoleNameInRole == "Адміністратор") return;
            if (new FormEditRolesForUsers
            {
                RoleId = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value == DBNull.Value ? "0" : gridRoles.ActiveCell.Row.Cells["code"].Value),
                RoleName = gridRoles.ActiveCell.Row.Cells["name"].Value == DBNull.Value ? "" : gridRoles.ActiveCell.Row.Cells["name"].Value.ToString()
            }.ShowDialog() ==
                DialogResult.OK)
                RefreshRolesInRole();
        }

        private void GridRolesKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;

            // Works like GridGroupsKeyDown, but also tracks the role name and reloads users by
            // role.
            var tmp = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridRoles, "code"));

            if (e.KeyCode == Keys.Up)
            {
                bsRolesInRoles.EndEdit();
                var dt = bsRolesInRoles.DataSource as ManageRolesDS.RoleCustDataTable;
                if (dt == null)
                    return;
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt[i].code == tmp)
                    {
                        if (i > 0)
                        {
                            RoleIdInRole = dt[i - 1].code;
                            RoleNameInRole = dt[i - 1].name;
                            break;
                        }
                        if (i == 0)
                        {
                            RoleIdInRole = dt[i].code;
                            RoleNameInRole = dt[i].name;
                            break;
                        }
                    }

                }
            }
            if (e.KeyCode == Keys.Down)
            {
                bsRolesInRoles.EndEdit();
                var dt = bsRolesInRoles.DataSource as ManageRolesDS.RoleCustDataTable;
                if (dt == null)
                    return;
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt[i].code == tmp)
                    {
                        // Unlike the Up branch, this branch does not break, so the loop keeps
                        // scanning after a match; the assignment from the matching row stands
                        // unless a later row has the same code.
                        if (i < dt.Rows.Count - 1)
                        {
                            RoleIdInRole = dt[i + 1].code;
                            RoleNameInRole = dt[i + 1].name;
                        }
                        else if (i == dt.Rows.Count - 1)
                        {
                            RoleIdInRole = dt[i].code;
                            RoleNameInRole = dt[i].name;
                        }
                    }

                }
            }
            // Reloads users for the role chosen above; when no row matched, this is the previous
            // RoleIdInRole.
            bsUsersInRoles.DataSource = ObjHelper.GetManageRolesData.GetUsersByRoleId(RoleIdInRole);
        }

        private void GridUsersInRoleClickCell(object sender, ClickCellEventArgs e)
        {

            // The id is stored in the field first, because RefreshGroupsInUsers queries by
            // _userIdInRoles.
            _userIdInRoles = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsersInRole, "rcd"));

            RefreshGroupsInUsers(_userIdInRoles);
        }

        private void GridUsersInRoleDoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            EditUserInRoles();
        }
        #endregion

        protected virtual void AddRole()
        {
            // The new role id is the last code plus one, e.g. a last code of 41 gives 42; the list
            // reloads only on OK.
            if (new FormEditRolesForUsers(true) { RoleId = ObjHelper.GetManageRolesData.GetLastRoleCode() + 1L, RoleName = string.Empty }.ShowDialog() == DialogResult.OK)
                RefreshRoles();
        }

        /// <summary>
        /// Редактирование выбраной роли
        /// проверка на не модифицируемые роли
        /// </summary>
        protected virtual void EditRole()
        {
            if (gridRoles.ActiveCell == null || gridRoles.ActiveCell.IsFilterRowCell) return;
            RoleIdInRole = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["code"].Value);
            RoleNameInRole = gridRoles.ActiveCell.Row.Cells["name"].Value.ToString();
            // Editing the "Адміністратор" role is refused, the same as in the double-click
            // handler.
            if (RoleNameInRole == "Адміністратор") return;
            if (new FormEditRolesForUsers { RoleId = RoleIdInRole, RoleName = RoleNameInRole }.ShowDialog() == DialogResult.OK)
                RefreshRoles();
        }

        protected virtual void DeleteRole()
        {
            Delete();
        }

        protected virtual void RefreshRoles()
        {
            RefreshRolesInRole();
        }

        protected virtual void AddUserInRoles()
        {
            if (RoleIdInRole == 0)
            {
                MsgBox.Show("Відмідьте роль в якiй бажаєте створити користувача.", "Повідомлення");
                return;
            }

            // The new user form receives the current role, and the users of that role reload on
            // OK.
            if (new FormEditUser { IsEdit = false, RoleId = RoleIdInRole }.ShowDialog() ==
                DialogResult.OK)
                bsUsersInRoles.DataSource =
                    ObjHelper.GetManageRolesData.GetUsersByRoleId(RoleIdInRole);
        }

        protected virtual void EditUserInRoles()
        {
            if (RoleIdInRole == 0)
            {
                MsgBox.Show("Відмідьте роль в який бажаєте створити користувача.", "Повідомлення");
                return;
            }

            if (gridUsersInRole.ActiveCell == null || gridUsersInRole.ActiveCell.IsFilterRowCell) return;
            // The same "rcd" value is passed as both Rcd and UserId, together with the login from
            // "name" and the current role.
            if (new FormEditUser
            {
                IsEdit = true,
                Rcd = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsersInRole, "rcd")),
                UserId = Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsersInRole, "rcd")),
                UserLogin = GetGridSelectedCellValueInUsers(gridUsersInRole, "name").ToString(),
                RoleId = RoleIdInRole
            }.ShowDialog() == DialogResult.OK)
                bsUsersInRoles.DataSource = ObjHelper.GetManageRolesData.GetUsersByRoleId(RoleIdInRole);
        }

        protected virtual void DeleteUserInRoles()
        {
            if (gridUsersInRole.ActiveCell == null || gridUsersInRole.ActiveCell.IsFilterRowCell) return;
            if (MsgBox.Show(ResUserAcc.UcluRowDelQuestionUser, ResUserAcc.Msgcaption, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                // The DeleteUser result is not shown here; the list reloads after a Yes in any
                // case.
                ObjHelper.GetManageUsersData.DeleteUser(Convert.ToInt64(GetGridSelectedCellValueInUsers(gridUsersInRole, "rcd")));
                bsUsersInRoles.DataSource =
                    ObjHelper.GetManageRolesData.GetUsersByRoleId(RoleIdInRole);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the BindingSources created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: tcMenu, docked left, holds the group and role grids under the keys
        /// "users" and "roles", and the wizard-style tcCtrls holds the matching detail pages under
        /// the same keys. Each grid is bound to a BindingSource whose DataMember names a typed
        /// table ("Workgroups", "RoleCust", "IUser"), and the column keys defined here ("code",
        /// "name", "rcd") are the ones the handlers read by name. This method also wires the click,
        /// double-click, key and tab-changed events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Workgroups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(196);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(237);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(237);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RoleCust", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IUser", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rcd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fio", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cdst");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("passwd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("job");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phones");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("partcode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("limitorg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("certid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idwg");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RoleCust", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("IUser", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rcd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cdst");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("passwd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("job");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phones");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("partcode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("limitorg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("certid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idwg");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Workgroups", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.uceCertList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bsCertInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.certDS1 = new ZvitData.CertDS();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsGroupInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS1 = new ZvitData.ManageUsersDS();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridRoles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRolesInRoles = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS3 = new ZvitData.ManageUsersDS();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.uceOrgList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bsOrgListInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS5 = new ZvitData.ManageUsersDS();
            this.uceGroupList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bsGroupListInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS4 = new ZvitData.ManageUsersDS();
            this.gridUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUsersInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS2 = new ZvitData.ManageUsersDS();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRolesInUsers = new System.Windows.Forms.BindingSource(this.components);
            this.manageRolesDS1 = new ZvitData.ManageRolesDS();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridUsersInRole = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUsersInRoles = new System.Windows.Forms.BindingSource(this.components);
            this.manageRolesDS2 = new ZvitData.ManageRolesDS();
            this.gridGroupsForUsersInRoles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsGroupsForUsersInRoles = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS6 = new ZvitData.ManageUsersDS();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tcMenu = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tcCtrls = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uceCertList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS1)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesInRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS3)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOrgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgListInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupListInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesInUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersInRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersInRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupsForUsersInRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupsForUsersInRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMenu)).BeginInit();
            this.tcMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCtrls)).BeginInit();
            this.tcCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // uceCertList
            // 
            this.uceCertList.DataSource = this.bsCertInUsers;
            this.uceCertList.DisplayMember = "ISNAME";
            this.uceCertList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceCertList.Location = new System.Drawing.Point(355, 117);
            this.uceCertList.Name = "uceCertList";
            this.uceCertList.Size = new System.Drawing.Size(144, 21);
            this.uceCertList.TabIndex = 3;
            this.uceCertList.ValueMember = "CODE";
            this.uceCertList.Visible = false;
            // 
            // bsCertInUsers
            // 
            this.bsCertInUsers.DataMember = "CERTIF";
            this.bsCertInUsers.DataSource = this.certDS1;
            // 
            // certDS1
            // 
            this.certDS1.DataSetName = "CertDS";
            this.certDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridGroups);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(196, 399);
            // 
            // gridGroups
            // 
            this.gridGroups.DataSource = this.bsGroupInUsers;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridGroups.DisplayLayout.Appearance = appearance1;
            this.gridGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance2;
            ultraGridColumn2.Header.Caption = "Группи";
            ultraGridColumn2.Header.Enabled = false;
            ultraGridColumn2.Header.Fixed = true;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 196;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gridGroups.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroups.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.gridGroups.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.gridGroups.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroups.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroups.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.gridGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridGroups.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroups.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.gridGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.gridGroups.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridGroups.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridGroups.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.gridGroups.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridGroups.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroups.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridGroups.DisplayLayout.Override.CellAppearance = appearance9;
            this.gridGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridGroups.DisplayLayout.Override.CellPadding = 0;
            this.gridGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroups.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.gridGroups.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.gridGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.gridGroups.DisplayLayout.Override.RowAppearance = appearance12;
            this.gridGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroups.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridGroups.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridGroups.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.gridGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridGroups.Location = new System.Drawing.Point(0, 21);
            this.gridGroups.Name = "gridGroups";
            this.gridGroups.Size = new System.Drawing.Size(196, 378);
            this.gridGroups.TabIndex = 14;
            this.gridGroups.Text = "ultraGrid3";
            this.gridGroups.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridGroupsClickCellInUsers);
            this.gridGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridGroupsKeyDown);
            // 
            // bsGroupInUsers
            // 
            this.bsGroupInUsers.DataMember = "Workgroups";
            this.bsGroupInUsers.DataSource = this.manageUsersDS1;
            // 
            // manageUsersDS1
            // 
            this.manageUsersDS1.DataSetName = "ManageUsersDS";
            this.manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel1
            // 
            appearance14.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance14.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance14.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(196, 21);
            this.ultraLabel1.TabIndex = 13;
            this.ultraLabel1.Text = "Группи";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridRoles);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(196, 399);
            // 
            // gridRoles
            // 
            this.gridRoles.DataSource = this.bsRolesInRoles;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridRoles.DisplayLayout.Appearance = appearance15;
            this.gridRoles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Ролі";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Width = 196;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridBand2.Header.Enabled = false;
            this.gridRoles.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridRoles.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridRoles.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            this.gridRoles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gridRoles.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridRoles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gridRoles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridRoles.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridRoles.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gridRoles.DisplayLayout.MaxColScrollRegions = 1;
            this.gridRoles.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridRoles.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridRoles.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gridRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridRoles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridRoles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.gridRoles.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridRoles.DisplayLayout.Override.CellAppearance = appearance22;
            this.gridRoles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridRoles.DisplayLayout.Override.CellPadding = 0;
            this.gridRoles.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gridRoles.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.gridRoles.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gridRoles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridRoles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gridRoles.DisplayLayout.Override.RowAppearance = appearance25;
            this.gridRoles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridRoles.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridRoles.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridRoles.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridRoles.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.gridRoles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridRoles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridRoles.Location = new System.Drawing.Point(0, 21);
            this.gridRoles.Name = "gridRoles";
            this.gridRoles.Size = new System.Drawing.Size(196, 378);
            this.gridRoles.TabIndex = 14;
            this.gridRoles.Text = "ultraGrid1";
            this.gridRoles.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridRoleClickCellInRole);
            this.gridRoles.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridRolesDoubleClickCellInRole);
            this.gridRoles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridRolesKeyDown);
            // 
            // bsRolesInRoles
            // 
            this.bsRolesInRoles.DataMember = "RoleCust";
            this.bsRolesInRoles.DataSource = this.manageUsersDS3;
            // 
            // manageUsersDS3
            // 
            this.manageUsersDS3.DataSetName = "ManageUsersDS";
            this.manageUsersDS3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel2
            // 
            appearance27.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance27.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance27.FontData.SizeInPoints = 10F;
            this.ultraLabel2.Appearance = appearance27;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(196, 21);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "Ролі";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.splitContainer2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(626, 445);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.uceCertList);
            this.splitContainer2.Panel1.Controls.Add(this.uceOrgList);
            this.splitContainer2.Panel1.Controls.Add(this.uceGroupList);
            this.splitContainer2.Panel1.Controls.Add(this.gridUsers);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ultraGrid1);
            this.splitContainer2.Panel2.Controls.Add(this.ultraLabel3);
            this.splitContainer2.Size = new System.Drawing.Size(626, 445);
            this.splitContainer2.SplitterDistance = 249;
            this.splitContainer2.TabIndex = 1;
            // 
            // uceOrgList
            // 
            this.uceOrgList.DataSource = this.bsOrgListInUsers;
            this.uceOrgList.DisplayMember = "name";
            this.uceOrgList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceOrgList.Location = new System.Drawing.Point(205, 117);
            this.uceOrgList.Name = "uceOrgList";
            this.uceOrgList.Size = new System.Drawing.Size(144, 21);
            this.uceOrgList.TabIndex = 2;
            this.uceOrgList.ValueMember = "code";
            this.uceOrgList.Visible = false;
            // 
            // bsOrgListInUsers
            // 
            this.bsOrgListInUsers.DataMember = "Org";
            this.bsOrgListInUsers.DataSource = this.manageUsersDS5;
            // 
            // manageUsersDS5
            // 
            this.manageUsersDS5.DataSetName = "ManageUsersDS";
            this.manageUsersDS5.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uceGroupList
            // 
            this.uceGroupList.DataSource = this.bsGroupListInUsers;
            this.uceGroupList.DisplayMember = "name";
            this.uceGroupList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uceGroupList.Location = new System.Drawing.Point(55, 117);
            this.uceGroupList.Name = "uceGroupList";
            this.uceGroupList.Size = new System.Drawing.Size(144, 21);
            this.uceGroupList.TabIndex = 1;
            this.uceGroupList.ValueMember = "code";
            this.uceGroupList.Visible = false;
            // 
            // bsGroupListInUsers
            // 
            this.bsGroupListInUsers.DataMember = "Workgroups";
            this.bsGroupListInUsers.DataSource = this.manageUsersDS4;
            // 
            // manageUsersDS4
            // 
            this.manageUsersDS4.DataSetName = "ManageUsersDS";
            this.manageUsersDS4.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridUsers
            // 
            this.gridUsers.DataSource = this.bsUsersInUsers;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridUsers.DisplayLayout.Appearance = appearance28;
            this.gridUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Логин.";
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Width = 60;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "ФИО";
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Width = 266;
            ultraGridColumn11.Header.VisiblePosition = 4;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "Пароль";
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.Header.Caption = "Должность";
            ultraGridColumn13.Header.VisiblePosition = 6;
            ultraGridColumn13.Width = 101;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.Caption = "Телефоны";
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 98;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn15.Header.Caption = "Группа";
            ultraGridColumn15.Header.VisiblePosition = 8;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn16.Header.Caption = "Организация";
            ultraGridColumn16.Header.VisiblePosition = 9;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.EditorComponent = this.uceCertList;
            ultraGridColumn17.Header.Caption = "Сертификат";
            ultraGridColumn17.Header.VisiblePosition = 10;
            ultraGridColumn17.Width = 90;
            ultraGridColumn18.Header.VisiblePosition = 11;
            ultraGridColumn18.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.gridUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.gridUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsers.DisplayLayout.GroupByBox.Hidden = true;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.gridUsers.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridUsers.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridUsers.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.gridUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridUsers.DisplayLayout.Override.CellAppearance = appearance35;
            this.gridUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUsers.DisplayLayout.Override.CellPadding = 0;
            this.gridUsers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsers.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.gridUsers.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.gridUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.gridUsers.DisplayLayout.Override.RowAppearance = appearance38;
            this.gridUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridUsers.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUsers.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.gridUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridUsers.Location = new System.Drawing.Point(6, 0);
            this.gridUsers.Name = "gridUsers";
            this.gridUsers.Size = new System.Drawing.Size(617, 249);
            this.gridUsers.TabIndex = 0;
            this.gridUsers.Text = "ultraGrid1";
            this.gridUsers.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridUsersClickCellInUsers);
            this.gridUsers.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridUsersDoubleClickCell);
            // 
            // bsUsersInUsers
            // 
            this.bsUsersInUsers.DataMember = "IUser";
            this.bsUsersInUsers.DataSource = this.manageUsersDS2;
            // 
            // manageUsersDS2
            // 
            this.manageUsersDS2.DataSetName = "ManageUsersDS";
            this.manageUsersDS2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.bsRolesInUsers;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance40;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.TextHAlignAsString = "Center";
            ultraGridColumn20.Header.Appearance = appearance41;
            ultraGridColumn20.Header.Caption = "Ролі";
            ultraGridColumn20.Header.Enabled = false;
            ultraGridColumn20.Header.Fixed = true;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Width = 624;
            ultraGridColumn21.Header.VisiblePosition = 2;
            ultraGridColumn21.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance45;
            appearance46.BackColor = System.Drawing.SystemColors.Highlight;
            appearance46.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance46;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance48;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance49;
            appearance50.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance50;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance51;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGrid1.Location = new System.Drawing.Point(3, 28);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(626, 94);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid2";
            // 
            // bsRolesInUsers
            // 
            this.bsRolesInUsers.DataMember = "RoleCust";
            this.bsRolesInUsers.DataSource = this.manageRolesDS1;
            // 
            // manageRolesDS1
            // 
            this.manageRolesDS1.DataSetName = "ManageRolesDS";
            this.manageRolesDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel3
            // 
            appearance53.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance53.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance53.FontData.SizeInPoints = 10F;
            appearance53.TextHAlignAsString = "Center";
            this.ultraLabel3.Appearance = appearance53;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(626, 22);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "Ролі";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.splitContainer1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(626, 445);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridUsersInRole);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridGroupsForUsersInRoles);
            this.splitContainer1.Panel2.Controls.Add(this.ultraLabel4);
            this.splitContainer1.Size = new System.Drawing.Size(626, 445);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 2;
            // 
            // gridUsersInRole
            // 
            this.gridUsersInRole.DataSource = this.bsUsersInRoles;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridUsersInRole.DisplayLayout.Appearance = appearance54;
            this.gridUsersInRole.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 32;
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 23;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "Логин";
            ultraGridColumn24.Header.VisiblePosition = 2;
            ultraGridColumn24.Width = 232;
            ultraGridColumn25.Header.Caption = "ПІБ";
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn25.Width = 208;
            ultraGridColumn26.Header.VisiblePosition = 4;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 23;
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 50;
            ultraGridColumn28.Header.Caption = "Посада";
            ultraGridColumn28.Header.VisiblePosition = 6;
            ultraGridColumn28.Width = 104;
            ultraGridColumn29.Header.VisiblePosition = 7;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 50;
            ultraGridColumn30.Header.VisiblePosition = 8;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 34;
            ultraGridColumn31.Header.VisiblePosition = 9;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 31;
            ultraGridColumn32.Header.VisiblePosition = 10;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 40;
            ultraGridColumn33.Header.VisiblePosition = 11;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 40;
            ultraGridBand5.Columns.AddRange(new object[] {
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
            ultraGridColumn33});
            this.gridUsersInRole.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.gridUsersInRole.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsersInRole.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsersInRole.DisplayLayout.GroupByBox.Appearance = appearance55;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsersInRole.DisplayLayout.GroupByBox.BandLabelAppearance = appearance56;
            this.gridUsersInRole.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUsersInRole.DisplayLayout.GroupByBox.Hidden = true;
            appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance57.BackColor2 = System.Drawing.SystemColors.Control;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUsersInRole.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
            this.gridUsersInRole.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUsersInRole.DisplayLayout.MaxRowScrollRegions = 1;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridUsersInRole.DisplayLayout.Override.ActiveCellAppearance = appearance58;
            appearance59.BackColor = System.Drawing.SystemColors.Highlight;
            appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridUsersInRole.DisplayLayout.Override.ActiveRowAppearance = appearance59;
            this.gridUsersInRole.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridUsersInRole.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUsersInRole.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            this.gridUsersInRole.DisplayLayout.Override.CardAreaAppearance = appearance60;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridUsersInRole.DisplayLayout.Override.CellAppearance = appearance61;
            this.gridUsersInRole.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUsersInRole.DisplayLayout.Override.CellPadding = 0;
            this.gridUsersInRole.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUsersInRole.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance63.TextHAlignAsString = "Left";
            this.gridUsersInRole.DisplayLayout.Override.HeaderAppearance = appearance63;
            this.gridUsersInRole.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUsersInRole.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            this.gridUsersInRole.DisplayLayout.Override.RowAppearance = appearance64;
            this.gridUsersInRole.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridUsersInRole.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUsersInRole.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUsersInRole.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridUsersInRole.DisplayLayout.Override.TemplateAddRowAppearance = appearance65;
            this.gridUsersInRole.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUsersInRole.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUsersInRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridUsersInRole.Location = new System.Drawing.Point(80, 0);
            this.gridUsersInRole.Name = "gridUsersInRole";
            this.gridUsersInRole.Size = new System.Drawing.Size(546, 221);
            this.gridUsersInRole.TabIndex = 1;
            this.gridUsersInRole.Text = "ultraGrid2";
            this.gridUsersInRole.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridUsersInRoleClickCell);
            this.gridUsersInRole.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridUsersInRoleDoubleClickCell);
            // 
            // bsUsersInRoles
            // 
            this.bsUsersInRoles.DataMember = "IUser";
            this.bsUsersInRoles.DataSource = this.manageRolesDS2;
            // 
            // manageRolesDS2
            // 
            this.manageRolesDS2.DataSetName = "ManageRolesDS";
            this.manageRolesDS2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridGroupsForUsersInRoles
            // 
            this.gridGroupsForUsersInRoles.DataSource = this.bsGroupsForUsersInRoles;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridGroupsForUsersInRoles.DisplayLayout.Appearance = appearance66;
            this.gridGroupsForUsersInRoles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand6.ColHeadersVisible = false;
            ultraGridColumn34.Header.VisiblePosition = 0;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance67.TextHAlignAsString = "Center";
            ultraGridColumn35.Header.Appearance = appearance67;
            ultraGridColumn35.Header.Caption = "Группи";
            ultraGridColumn35.Header.Enabled = false;
            ultraGridColumn35.Header.Fixed = true;
            ultraGridColumn35.Header.VisiblePosition = 1;
            ultraGridColumn35.Width = 624;
            ultraGridColumn36.Header.VisiblePosition = 2;
            ultraGridColumn36.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36});
            this.gridGroupsForUsersInRoles.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.gridGroupsForUsersInRoles.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridGroupsForUsersInRoles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroupsForUsersInRoles.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroupsForUsersInRoles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.gridGroupsForUsersInRoles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridGroupsForUsersInRoles.DisplayLayout.GroupByBox.Hidden = true;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridGroupsForUsersInRoles.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.gridGroupsForUsersInRoles.DisplayLayout.MaxColScrollRegions = 1;
            this.gridGroupsForUsersInRoles.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.CellAppearance = appearance74;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.RowAppearance = appearance77;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridGroupsForUsersInRoles.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.gridGroupsForUsersInRoles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridGroupsForUsersInRoles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridGroupsForUsersInRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGroupsForUsersInRoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridGroupsForUsersInRoles.Location = new System.Drawing.Point(0, 22);
            this.gridGroupsForUsersInRoles.Name = "gridGroupsForUsersInRoles";
            this.gridGroupsForUsersInRoles.Size = new System.Drawing.Size(626, 198);
            this.gridGroupsForUsersInRoles.TabIndex = 15;
            this.gridGroupsForUsersInRoles.Text = "ultraGrid2";
            // 
            // bsGroupsForUsersInRoles
            // 
            this.bsGroupsForUsersInRoles.DataMember = "Workgroups";
            this.bsGroupsForUsersInRoles.DataSource = this.manageUsersDS6;
            // 
            // manageUsersDS6
            // 
            this.manageUsersDS6.DataSetName = "ManageUsersDS";
            this.manageUsersDS6.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel4
            // 
            appearance79.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance79.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance79.FontData.SizeInPoints = 10F;
            appearance79.TextHAlignAsString = "Center";
            this.ultraLabel4.Appearance = appearance79;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel4.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(626, 22);
            this.ultraLabel4.TabIndex = 16;
            this.ultraLabel4.Text = "Группи";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // tcMenu
            // 
            this.tcMenu.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcMenu.Controls.Add(this.ultraTabPageControl1);
            this.tcMenu.Controls.Add(this.ultraTabPageControl2);
            this.tcMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.tcMenu.Location = new System.Drawing.Point(0, 0);
            this.tcMenu.Name = "tcMenu";
            this.tcMenu.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcMenu.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcMenu.Size = new System.Drawing.Size(200, 445);
            this.tcMenu.TabIndex = 12;
            this.tcMenu.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
            this.tcMenu.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "users";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Користувачі";
            ultraTab2.Key = "roles";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Ролі";
            this.tcMenu.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tcMenu.TabsPerRow = 1;
            this.tcMenu.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TcMenuSelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(196, 399);
            // 
            // tcCtrls
            // 
            this.tcCtrls.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCtrls.Controls.Add(this.ultraTabPageControl3);
            this.tcCtrls.Controls.Add(this.ultraTabPageControl4);
            this.tcCtrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCtrls.Location = new System.Drawing.Point(200, 0);
            this.tcCtrls.Name = "tcCtrls";
            this.tcCtrls.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcCtrls.Size = new System.Drawing.Size(626, 445);
            this.tcCtrls.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tcCtrls.TabIndex = 13;
            ultraTab3.Key = "users";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Користувачі";
            ultraTab4.Key = "roles";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Ролі";
            this.tcCtrls.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(626, 445);
            // 
            // UCUserAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcCtrls);
            this.Controls.Add(this.tcMenu);
            this.Name = "UCUserAdmin";
            this.Size = new System.Drawing.Size(826, 445);
            ((System.ComponentModel.ISupportInitialize)(this.uceCertList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS1)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesInRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS3)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceOrgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrgListInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupListInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRolesInUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUsersInRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersInRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupsForUsersInRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroupsForUsersInRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMenu)).EndInit();
            this.tcMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCtrls)).EndInit();
            this.tcCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The result kinds of GetSelectedCtrl, which pick the copy branch in CopyData.
        /// </summary>
        private enum SelectedCtrl
        {
            ActiveGroupsInUsers,
            ActiveUsersInUsers,
            ActiveRolesInRoles,
            ActiveUsersInRoles,
            /// <summary>
            /// Returned when no relevant grid has an active cell or no mode is chosen yet; CopyData
            /// then offers the old-settings transfer.
            /// </summary>
            None
        }
    }
}
