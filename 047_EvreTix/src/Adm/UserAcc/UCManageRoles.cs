/*
 * Lets an administrator assign roles to users and, within a role, organisations to each user,
 * through three grids: roles on the left, the active role's users at top right and that user's
 * organisations below. Activating a role row reloads the users (the pseudo-admin list for code -1)
 * and the first user's organisations; activating or multi-selecting users reloads the organisation
 * grid, intersecting the sets when several users are selected. The main window's shared menu ids
 * are relabelled by ChangeToolsCaption and enabled by UpdateMenu from grid focus and the special
 * role codes -1 and -2; the handlers named after those ids do the changes. RoleId, UserId and
 * OrgIntrS are shared state that ListActive and the grid events keep in step with the grids. The
 * active role, user and organisation are saved through UserConfig in CloseQuery and restored when
 * the control is built.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EvreTix.Org;
using System.IO;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Adm.UserAcc;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// Елемент керування для видачі ролей користувачу
    /// </summary>
    public partial class UCManageRoles : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ICustomToolCaption
    {
        #region Fields

        /// <summary>
        /// Code of the role whose users and organisations are shown; -1 makes IsAdmin true and -2
        /// makes IsBezRoli true. It is written by ListActive, GridRolesActivate, EditRole,
        /// copy_Execute and InitResources, and read by the delete and menu logic.
        /// </summary>
        private long RoleId;

        /// <summary>
        /// RCD of the active user. The selection handlers reset it to 0 before reading the grid, so
        /// it stays 0 when no data row is active; add_org and del_org reload organisations with it.
        /// </summary>
        private long UserId;

        /// <summary>
        /// Controllers that save and restore layout and filter state of the organisation and user
        /// grids. InitResources creates them before anything else because UpdateMenu and the grid
        /// events that loading can raise call into them.
        /// </summary>
        private GridController GridcntrOrg, GridcntrUser;

        /*для бесправ*/
        private ManageRolesDS.OrgDataTable OrgIntrS = new ManageRolesDS.OrgDataTable();

        /// <summary>
        /// Role row that was active before the last deactivation; gridRoles_BeforeCellActivate puts
        /// it back when leaving the current role is refused.
        /// </summary>
        UltraGridRow BeforeRow;

        /// <summary>
        /// Holds the dataset returned by the organisation picker in add_org_Execute; its Org table
        /// lists the organisations to add.
        /// </summary>
        private ManageRolesDS orgs = new ManageRolesDS();

        /// <summary>
        /// User table built by add_rec_Execute from the picker, the confirmations and the users
        /// already shown; it then becomes the user grid's data source.
        /// </summary>
        private ManageUsersDS.IUserDataTable users = new ManageUsersDS.IUserDataTable();

        /// <summary>
        /// Counts UpdateMenu calls that still force focus onto the roles grid; starting at -1 and
        /// stopping after 2, the first four calls (-1, 0, 1, 2) do it.
        /// </summary>
        int _first = -1;

        /// <summary>
        /// признак добавления новой роли. для фокуса на только что добавленной роли. т.к. сортировка будет после списка пользователей или
        /// без них вообще.
        /// </summary>
        bool flagAddedRole;

        #endregion
        #region Getters

        /// <summary>
        /// errDelUs is shown when DeleteRoleInUser returns -1 and errDelOrg when
        /// DeleteOrgInRoleInUser returns -1.
        /// </summary>
        private const string errDelUs = "Не вдалось видалити роль у користувача", errDelOrg = "Не вдалось видалити установу у користувача",
            errDelR = "Не вдалось видалити роль";


        /// <summary>
        /// Чи є роль адміністратором
        /// </summary>
        private bool IsAdmin { get { return RoleId == -1; } }

        /// <summary>
        /// Чи обрано пункт "без ролі"
        /// </summary>
        private bool IsBezRoli { get { return RoleId == -2; } }

        #endregion


        /// <summary>
        /// Column keys passed to UCAdminUsers.HideColumns after add_rec_Execute rebinds the user
        /// grid; they match the login and full-name columns that InitializeComponent leaves
        /// visible.
        /// </summary>
        private readonly List<string> VisibleColumns = new List<string> { "NAME", "FIO" };

        #region Constructors

        /// <summary>
        /// Tab caption, taken from the administration resources unless set from outside.
        /// </summary>
        public string Caption { get; set; } = AdmResource.UCManageRolesCaption;

        /// <summary>
        /// Builds the controls, loads data and restores the saved selection, then paints the left
        /// panel and the three header labels in the administration subsystem colour and sizes the
        /// left panel from the global main window.
        /// </summary>
        public UCManageRoles()
        {
            InitializeComponent();
            InitResources();

            zvitClrPnlLeft.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.ADMINISTARTION);
            zvitClrPnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            ultraLabel8.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.ADMINISTARTION);
            ultraLabel9.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.ADMINISTARTION);
            ultraLabel10.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.ADMINISTARTION);
        }

        /// <summary>
        /// Same initialisation as the default constructor, but without subsystem colours or the
        /// left-panel width.
        /// </summary>
        public UCManageRoles(IMainWindow w)
        {
            InitializeComponent();
            InitResources();
        }
        #endregion

        /// <summary>
        /// Static main window set by Run; ChangeToolsCaption, UpdateMenu and every command that
        /// opens another tab go through it, so Run must have been called before those are used.
        /// </summary>
        public static IMainWindow _MainWindoww;

        /// <summary>
        /// Reuses the first open tab of this type if there is one, otherwise creates a new control
        /// and links it, then activates the tab and applies the administration colour, so this path
        /// keeps one such tab per main window.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            _MainWindoww = w;
            UserControl uc = null;
            foreach (UserControl cUC in w.TabUserControls)
            {
                if (cUC is UCManageRoles)
                {
                    uc = cUC;
                    break;
                }
            }
            if (uc == null)
            {
                uc = new UCManageRoles();
                w.LinkControl(uc);
            }
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.ADMINISTARTION, uc);
        }

        #region ICustomToolCaption Members

        /// <summary>
        /// Relabels the shared menu ids with role, user and organisation captions; UpdateMenu
        /// enables and disables the same ids.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow mw = _MainWindoww;

            mw.SetMenuItemCaption("add", AdmResource.RoleAdd);
            mw.SetMenuItemCaption("edit", AdmResource.RoleEdit);
            mw.SetMenuItemCaption("del", AdmResource.RoleDel);
            mw.SetMenuItemCaption("copy", AdmResource.RoleCopy);
            mw.SetMenuItemCaption("add_rec", AdmResource.UserAdd);
            mw.SetMenuItemCaption("edit_rec", AdmResource.UserEditCard);
            mw.SetMenuItemCaption("del_rec", AdmResource.UserDelete);
            mw.SetMenuItemCaption("add_org", AdmResource.OrgAdd);
            mw.SetMenuItemCaption("edit_org", AdmResource.OrgEdit);
            mw.SetMenuItemCaption("del_org", AdmResource.OrgDelAcc);
        }
        #endregion

        #region ITabUserControl2 Members

        /// <summary>
        /// Recomputes the enabled state of every command this tab uses. It runs when any grid is
        /// entered, before a drop-down opens, after role or organisation deletion and on selections
        /// touching the special roles, so it must stay cheap and free of side effects beyond focus
        /// and menu state.
        /// </summary>
        public void UpdateMenu()
        {
            IMainWindow mw = _MainWindoww;
            // When none of the three grids holds focus the roles grid takes it, so the
            // ContainsFocus tests below always have a grid to go by.
            if (gridRoles.CanFocus && !gridRoles.ContainsFocus && !gridUsers.ContainsFocus && !gridOrgs.ContainsFocus)
            {
                gridRoles.Focus();
            }

            //smth wrong with activecell sometimes. so refocus it on load
            if (_first <= 2)
            {
                gridRoles.Focus();
                if (gridRoles.ActiveRow != null)
                {
                    gridRoles.ActiveCell = gridRoles.ActiveRow.Cells["NAME"];
                }

                _first++;
            }

            // Import commands belonging to other tabs are hidden while this tab drives the menu.
            List<string> m = new List<string>() { "import_pers_data", "import_kvt", "importUni" };
            foreach (var cmd in m)
            {
                var item = mw.GetMenuItemByName(cmd);
                if (item != null)
                {
                    item.SharedProps.Visible = false;
                }
            }

            bool RoleIsActive = gridRoles.ActiveRow != null || gridRoles.ActiveCell != null;
            bool UserIsActive = gridUsers.ActiveRow != null || gridUsers.ActiveCell != null && gridUsers.ActiveRow.IsFilterRow == false;
            bool OrgIsActive = gridOrgs.ActiveRow != null || gridOrgs.ActiveCell != null;
            // Each id is enabled only when its case below says so; ids without a case stay
            // disabled, and ids the main window lacks are skipped.
            foreach (var menuid in new List<string>() { "add", "edit", "del", "copy", "add_rec", "edit_rec", "del_rec", "add_org", "edit_org", "del_org", IMPORT_ROLE, EXPORT_ROLE })
            {
                var item = mw.GetMenuItemByName(menuid);
                if (item != null)
                {
                    bool activate = false;
                    switch (menuid)
                    {
                        // Creating or importing a role only needs the roles grid focused.
                        case "add":
                        case IMPORT_ROLE:
                            {
                                activate = gridRoles.ContainsFocus;
                                break;
                            }
                        // Editing, deleting, copying and exporting need a real role: an active row
                        // or cell, focus in the roles grid, and a code other than -1 and -2.
                        case "del":
                        case EXPORT_ROLE:
                        case "edit":
                        case "copy":
                            {
                                activate = RoleIsActive && gridRoles.ContainsFocus && !IsAdmin && !IsBezRoli;
                                break;
                            }
                        // Adding users works from either the roles or the users grid but not from
                        // organisations, and not for the -2 entry.
                        case "add_rec":
                            {
                                activate = RoleIsActive && !gridOrgs.ContainsFocus && !IsBezRoli;
                                break;
                            }
                        // Opening a user card is allowed for the administrator and -2 entries too;
                        // removing a user from a role is not allowed for -2.
                        case "edit_rec":
                            {
                                activate = UserIsActive && gridUsers.ContainsFocus;
                                break;
                            }
                        case "del_rec":
                            {
                                activate = UserIsActive && gridUsers.ContainsFocus && !IsBezRoli;
                                break;
                            }
                        // Adding organisations needs an active user, focus outside the roles grid
                        // and a real role.
                        case "add_org":
                            {
                                activate = UserIsActive && !gridRoles.ContainsFocus && !IsAdmin && !IsBezRoli;
                                break;
                            }
                        // Organisation commands need an organisation and a user chosen by active
                        // row, active cell or selection, focus in the organisation grid and a real
                        // role.
                        case "del_org":
                        case "edit_org":
                            {
                                activate = (OrgIsActive
                                    || gridOrgs.Selected.Rows.Count > 0
                                    || gridOrgs.Selected.Cells.Count > 0)
                                    && (UserIsActive || gridUsers.Selected.Rows.Count > 0 || gridUsers.Selected.Cells.Count > 0)
                                    && gridOrgs.ContainsFocus
                                    && !IsAdmin
                                    && !IsBezRoli;
                                break;
                            }
                    }
                    // Every listed item gets Enabled reassigned on each call, so no state is
                    // carried over from an earlier focus.
                    item.SharedProps.Enabled = activate;
                }
            }

            // Runs on each menu refresh, so both grid controllers must already exist;
            // InitResources creates them first.
            GridcntrOrg.HideLatinCaptions();

            GridcntrOrg.ActualizeFilterState();
            GridcntrUser.ActualizeFilterState();
        }

        /// <summary>
        /// Reloads only the role list; RefreshRoleCust reactivates the previous role, and the
        /// activation events reload users and organisations.
        /// </summary>
        public void RefreshView()
        {
            RefreshRoleCust();
        }

        /// <summary>
        /// Closing is refused when some user of the current role has no organisation and the
        /// operator answers No; otherwise layouts and selection are saved first.
        /// </summary>
        public bool CloseQuery()
        {
            if (!CheckAllRelIsFull(true)) return false;
            SaveSettings();
            return true;
        }

        /// <summary>
        /// Refreshes menu state just before a drop-down opens; the cast always succeeds since this
        /// class implements ITabUserControl2.
        /// </summary>
        public void BeforeDropDownPopup()
        {
            ITabUserControl2 tabControl = this as ITabUserControl2;
            if (tabControl != null) tabControl.UpdateMenu();
        }

        public void AfterCloseUpPopup()
        {
        }
        #endregion

        #region Конфиги
        /// <summary>
        /// Сохранить конфиг
        /// </summary>
        private void SaveSettings()
        {
            // Saves both grid layouts and the active role, user and organisation codes under the
            // class name; any exception is swallowed so saving settings never stops the tab from
            // closing.
            try
            {
                GridcntrUser.SaveView();
                GridcntrOrg.SaveView();
                var config = UserConfig.GetConfig(GetType().Name);
                UserConfig.SetParam(config, SET_ROLE, RoleId.ToString());
                UserConfig.SetParam(config, SET_USER, UserId.ToString());
                // Stores -1 when there is no organisation source or current row, so the restore
                // finds a match only if some organisation has code -1.
                var orgId = bsOrgs.DataSource != null && bsOrgs.Current != null ? Convert.ToInt64(((DataRowView)bsOrgs.Current).Row["CODE"]) : -1;
                UserConfig.SetParam(config, SET_ORG, orgId.ToString());
                UserConfig.SaveConfig(GetType().Name, config);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Keys shared by SaveSettings and LoadSettings for the three saved codes.
        /// </summary>
        const string SET_ROLE = "role-key", SET_USER = "user-key", SET_ORG = "org-key";

        /// <summary>
        /// Загрузить конфиг
        /// </summary>
        private void LoadSettings()
        {
            // Restores in the order role, user, organisation, because activating the role's NAME
            // cell is what loads the users, and activating a user is what loads the organisations.
            // Any exception ends the restore silently, keeping whatever was restored so far.
            try
            {
                long val;
                var config = UserConfig.GetConfig(GetType().Name);
                if (gridRoles.DataSource != null && getLongParam(config, SET_ROLE, out val))
                {
                    // Searches top-level rows by CODE; a saved role that no longer exists leaves
                    // the selection as it was.
                    var row = gridRoles.Rows.FirstOrDefault(x => Convert.ToInt64(x.Cells["CODE"].Value) == val);

                    if (row != null)
                    {
                        gridRoles.ActiveCell = row.Cells["NAME"];
                        row.Cells["NAME"].Activate();
                    }
                }
                // User restore needs user rows to be loaded already, which the role activation
                // above provides.
                if (bsUsers.DataSource != null && gridUsers.Rows.Count > 0 && getLongParam(config, SET_USER, out val))
                {
                    var row = gridUsers.Rows.FirstOrDefault(x => Convert.ToInt64(x.Cells["RCD"].Value) == val);
                    if (row != null)
                    {
                        gridUsers.ActiveRow = row;
                    }
                }
                // Skipped for the -1 and -2 entries, whose organisation grid is not tied to a
                // chosen user.
                if (!IsAdmin && !IsBezRoli && getLongParam(config, SET_ORG, out val))
                {
                    if (bsOrgs.DataSource != null && gridOrgs.Rows.Count > 0)
                    {
                        var row = gridOrgs.Rows.FirstOrDefault(x => Convert.ToInt64(x.Cells["CODE"].Value) == val);

                        if (row != null)
                        {
                            gridOrgs.ActiveRow = row;
                            gridOrgs.ActiveCell = row.Cells["NAME"];
                            row.Cells["NAME"].Activate();
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the key exists and its text parses as a long; on any failure
        /// value is 0, for example "abc" gives false and 0.
        /// </summary>
        private bool getLongParam(Dictionary<string, string> cfg, string key, out long value)
        {
            value = default(long);
            string strvalue;
            if (UserConfig.GetParam(cfg, key, out strvalue))
                if (long.TryParse(strvalue, out value))
                    return true;

            return false;
        }
        #endregion

        #region Функции работы с формой
        /// <summary>
        /// Remembers the active role code before rebinding, because replacing the data source
        /// rebuilds the rows and loses the active row.
        /// </summary>
        private void RefreshRoleCust()
        {
            var role = GetActiveRoleId();
            bsRoles.DataSource = ObjHelper.GetManageRolesData.GetRoleCust();
            // An empty role list returns here and leaves flagAddedRole as it was.
            if (gridRoles.Rows.Count < 1) return;

            //фокус на нужной или только что добавленной роли.
            var maxcode = flagAddedRole ? ZvitInterface.ObjHelper.GetManageRolesData.GetNextRoleCode() - 1 : role;
            // Target code is the remembered role, or GetNextRoleCode() - 1 when flagAddedRole is
            // set; with a next code of 15 the row with code 14 is focused.
            var row = gridRoles.Rows.FirstOrDefault(x => Convert.ToInt64(x.Cells["CODE"].Value) == maxcode);
            if (row != null)
            {
                // Selecting, activating and then calling Select leaves the NAME cell active with
                // focus on the grid; setting ActiveCell is what raises the role activation
                // handlers that reload users and organisations.
                gridRoles.Selected.Cells.Add(row.Cells["NAME"]);
                gridRoles.ActiveRow = row;
                gridRoles.ActiveCell = row.Cells["NAME"];
                gridRoles.Select();
            }

            // Reset after every refresh so that only the refresh right after an addition jumps to
            // the newest code.
            flagAddedRole = false;

            // Rows with code -1 or -2 are shown bold; rows with a null CODE are skipped rather
            // than converted.
            foreach (var row2 in gridRoles.Rows.Where(x =>
            {
                var val = x.Cells["CODE"].Value;
                if (val == null) return false;
                var id = Convert.ToInt64(val);
                return id == -1 || id == -2;
            }))
            {
                row2.Appearance.FontData.Bold = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Order matters: controllers first, then the role list, then saved grid layouts, then the
        /// saved selection. If nothing ended up active, the first role row is activated and RoleId
        /// set from it directly.
        /// </summary>
        private void InitResources()
        {
            GridcntrOrg = new GridController(gridOrgs);
            GridcntrUser = new GridController(gridUsers);

            RefreshRoleCust();
            GridcntrUser.LoadView();
            GridcntrOrg.LoadView();

            LoadSettings();
            if (bsRoles.DataSource != null && gridRoles.ActiveCell == null)
            {
                // First top-level row of the roles grid, used only when no saved role was
                // restored.
                var r = gridRoles.GetRow(ChildRow.First);
                if (r != null)
                {
                    gridRoles.ActiveCell = r.Cells["NAME"];
                    gridRoles.Focus();
                    RoleId = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["CODE"].Value);
                }
            }
        }

        #endregion

        #region 1

        /// <summary>
        /// Opens the role editor with code 0 and true, whereas EditRole and copy_Execute pass an
        /// existing code and false.
        /// </summary>
        private void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            UCEditRoles.Run(_MainWindoww, 0, true);
        }

        private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            EditRole();
        }

        /// <summary>
        /// After confirmation deletes each selected role, or the active row when none is selected,
        /// logging each by name. The list is then reloaded and the first row activated; UpdateMenu
        /// runs even when the operator answers No.
        /// </summary>
        private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (ZvitClientInterface.MsgBox.Show(AdmResource.UCRoleEditorDelRoleMsg, AdmResource.Msgcaption,
                 MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Rows come as dictionaries keyed by column key, so "code" and "name" must match
                // the band's lower-case keys; the (long) cast needs the cell to hold a boxed long.
                foreach (var grow in ListActive(gridRoles))
                {
                    ZvitInterface.ObjHelper.GetCachedRolesManager.DeleteRole((long)grow["code"]);
                    Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_DeleteRole, ("Видалення ролі \"" + (string)grow["name"] + "\""));
                }
                RefreshRoleCust();
                var row = gridRoles.GetRow(ChildRow.First);
                if (row != null)
                {
                    gridRoles.Selected.Cells.Add(row.Cells["NAME"]);
                    gridRoles.ActiveRow = row;
                    // The before-activate check is detached so moving to the first row does not
                    // run CheckAllRelIsFull against the role just deleted, which could prompt or
                    // cancel the move.
                    gridRoles.BeforeCellActivate -= gridRoles_BeforeCellActivate;
                    gridRoles.ActiveCell = row.Cells["NAME"];
                    gridRoles.BeforeCellActivate += gridRoles_BeforeCellActivate;
                    gridRoles.Select();
                    // Called directly so users and organisations reload for the new first row
                    // whether or not the grid raised its own activation event.
                    gridRoles_AfterCellActivate(row, null);
                }
            }
            UpdateMenu();
        }

        /// <summary>
        /// Copies the active role under a new name and opens the copy in the role editor. The -1
        /// and -2 entries are never copied.
        /// </summary>
        private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var nroleName = GetActiveRoleName().Trim();
            RoleId = GetActiveRoleId();
            if (IsAdmin || IsBezRoli) return;

            // Only a count of 0 or 1 changes the name below: 0 appends the copy suffix, 1 appends
            // the suffix plus a number.
            int copies = ObjHelper.GetManageRolesData.GetCntRolesCopy(nroleName + " Копія", true);
            if (copies == 0) nroleName += " Копія";
            else if (copies == 1)
            {
                nroleName += " Копія ";
                int i = 1; bool finded = false;

                while (finded == false)
                {
                    // i is raised before each test, so the first number tried is 2, then 3, and so
                    // on until CheckRoleIsExist reports a free name.
                    i++;
                    if (ObjHelper.GetManageRolesData.CheckRoleIsExist(nroleName + i.ToString()) == false)
                    {
                        finded = true;
                    }
                }
                nroleName = nroleName + i.ToString();
            }

            // A positive result is the new role's code and is opened for editing; zero or less
            // shows an error message.
            var role = ObjHelper.GetManageRolesData.CopyRoleFromOldRoleWithName(nroleName, RoleId);
            if (role > 0)
            {
                UCEditRoles.Run(_MainWindoww, role, false);
            }
            else
            {
                ZvitClientInterface.MsgBox.Show("Під час копіювання ролі виникли помилки", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 2
        /// <summary>
        /// Adds users to the active role. Users picked in the dialog who already hold roles are
        /// confirmed one by one and dropped if declined. For the administrator entry the rest
        /// become pseudo-admins after losing their other roles; otherwise current admins (cd -1)
        /// are asked whether to lose that status. The result is merged with the users already shown
        /// and bound to the grid.
        /// </summary>
        private void add_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (gridRoles.Rows.Count > 0)
            {
                var role = GetActiveRoleId();
                // The -2 entry never takes users; the menu also disables this command for it.
                if (role == -2) return;
                FormAccessRolesAddRole f = new FormAccessRolesAddRole(0, role);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // user related role
                    users = f.UsersDS.IUser;

                    if (users.Rows.Count == 0) return;

                    var roleName = GetActiveRoleName();
                    var blockedUsers = new ManageUsersDS.IUserDataTable();
                    foreach (ManageUsersDS.IUserRow u in users)
                    {
                        // Asked per user; users with no roles skip the prompt.
                        var count = ObjHelper.GetManageRolesData.GetUserRolesCount(u.rcd);
                        if (count > 0)
                        {
                            string text = string.Format("Користувач {0} вже має {1} ", u.name, count);
                            // Picks the noun form from count % 20: above 4 one form (5, 11, 25), 2
                            // to 4 another (3, 22), otherwise the singular (1, 20, 21).
                            if (count % 20 > 4) text += "ролей. Додати нову роль користувачу?";
                            else if (count % 20 > 1) text += "ролі. Додати нову роль користувачу?";
                            else text += "роль. Додати нову роль користувачу?";

                            // A declined user is copied into blockedUsers by RCD, FIO and NAME so
                            // it can be removed from the picked list afterwards.
                            if (MsgBox.Show(text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                var row = blockedUsers.NewIUserRow();

                                row.rcd = Convert.ToInt64(u["RCD"]);
                                row.fio = Convert.ToString(u["FIO"]);
                                row.name = Convert.ToString(u["NAME"]);

                                blockedUsers.AddIUserRow(row);
                            }
                        }
                    }

                    // Each blocked user is matched by RCD and removed from the picked table
                    // outright.
                    foreach (var blocked in blockedUsers)
                    {
                        var existings = users.Rows.Cast<System.Data.DataRow>().FirstOrDefault(row => Convert.ToInt64(row["RCD"]) == blocked.rcd);
                        if (existings != null) users.Rows.Remove(existings);
                    }

                    // Administrator entry: the user grid is first rebound to the current
                    // pseudo-admin list; if the operator declines the follow-up question the
                    // method returns with nothing else changed.
                    if (role == -1)
                    {
                        bsUsers.DataSource = ObjHelper.GetManageRolesData.GetUsersPsevdoAdmin();
                        if (MsgBox.Show(AdmResource.AskUserHaveRoleMakeAdmin, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                        foreach (ManageUsersDS.IUserRow u in users)
                        {
                            // Each role the user loses is logged before DeleteAllRolesForUser
                            // removes them.
                            foreach (ManageUsersDS.RoleCustRow rc in ObjHelper.GetManageUsersData.GetRoleCustByUserId(u.rcd))
                            {
                                Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                                    "Видалення користувача \"" + u.name + "\" з ролі \"" + rc.name + "\"");
                            }

                            ObjHelper.GetManageRolesData.DeleteAllRolesForUser(u.rcd);

                            // Called for every organisation currently in the grid, as after every
                            // membership change in this class.
                            foreach (var o in gridOrgs.Rows)
                            {
                                ObjHelper.GetManageRolesData.CacheViableCharcods(u.rcd, Convert.ToInt64(o.Cells["CODE"].Value), false);
                            }
                        }

                        // All remaining picked users are promoted in a single call; a failure only
                        // shows a message.
                        if (!ObjHelper.GetManageUsersData.SetUsersAsPsevdoAdmins(users))
                        {
                            MsgBox.Show("Виникли помилки");
                        }
                    }
                    else
                    {
                        // Non-admin role: only users whose cd is -1 are asked. Cancel aborts the
                        // whole method; No drops the user from the list; Yes removes the
                        // pseudo-admin status through a one-row table and logs each role left.
                        foreach (ManageUsersDS.IUserRow u in users)
                        {
                            if (u.cd == -1)
                            {
                                var r = MsgBox.Show(string.Format(AdmResource.AskUserIsAdminDelRole, Convert.ToString(u.name)),
                                    MessageBoxButtons.YesNoCancel);
                                switch (r)
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.No:
                                        u.Delete();
                                        break;
                                    case DialogResult.Yes:
                                        var data = new ManageUsersDS.IUserDataTable();
                                        var row = data.NewIUserRow();
                                        row.rcd = u.rcd;
                                        row.cd = -1;
                                        data.Rows.Add(row);
                                        data.AcceptChanges();
                                        foreach (ManageUsersDS.RoleCustRow rc in ObjHelper.GetManageUsersData.GetRoleCustByUserId(u.rcd))
                                        {
                                            Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                                                "Видалення користувача \"" + u.name + "\" з ролі \"" + rc.name + "\"");
                                        }
                                        if (!ObjHelper.GetManageUsersData.DelUsersAsPsevdoAdmins(data))
                                        {
                                            MsgBox.Show("Виникли помилки");
                                        }
                                        foreach (var o in gridOrgs.Rows)
                                        {
                                            ObjHelper.GetManageRolesData.CacheViableCharcods(u.rcd, Convert.ToInt64(o.Cells["CODE"].Value), false);
                                        }
                                        break;
                                }
                            }
                        }


                        // Commits the rows dropped by the No answer so they are gone before the
                        // merge below.
                        users.AcceptChanges();
                    }


                    // Users already shown are merged in by RCD; Rows.Contains looks up by primary
                    // key, so the IUser table needs a primary key matched by rcd.
                    foreach (var u in gridUsers.Rows)
                    {
                        ManageUsersDS.IUserRow row = users.NewIUserRow();
                        row.rcd = Convert.ToInt64(u.Cells["RCD"].Value);
                        row.fio = Convert.ToString(u.Cells["FIO"].Value);
                        row.name = Convert.ToString(u.Cells["NAME"].Value);

                        if (!users.Rows.Contains(row.rcd)) users.AddIUserRow(row);
                    }

                    if (users != null)
                    {
                        // Only users not already in the grid are logged as added; this must happen
                        // before the rebind below, while the grid still shows the old list.
                        foreach (var user in users)
                        {
                            if (!gridUsers.Rows.Any(x => Convert.ToInt64(x.GetCellValue("RCD")) == user.rcd))
                                Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                                "Додавання користувача \"" + user.name + "\": до ролі \"" + roleName + "\"");
                        }
                        // The merged table becomes the source and the last row is made active.
                        bsUsers.DataSource = users;
                        var row1 = gridUsers.GetRow(ChildRow.Last);
                        gridUsers.ActiveRow = row1;

                        UCAdminUsers.HideColumns(gridUsers, VisibleColumns);
                    }
                    // Runs after each membership change in this class (also in del_rec, add_org
                    // and del_org), always with the role that changed.
                    ZvitInterface.ObjHelper.GetManageRolesData.SaveEmulatedViews(role);
                }
            }
        }

        private void edit_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            EditUserCard();
        }

        #region Import/Export

        /// <summary>
        /// Menu ids of the role import and export commands; UpdateMenu enables them by the same
        /// rules as add and del.
        /// </summary>
        const string IMPORT_ROLE = "importRole";

        const string EXPORT_ROLE = "exportRole";

        /// <summary>
        /// Import role 
        /// </summary>
        /// <returns>
        /// True - role (<paramref name="role"/>) is imported succesfully; 
        /// False - file is missing or system has role with same name; 
        /// If true then <paramref name="message"/> is empty;
        /// If false and <paramref name="message"/> is not empty, system has role with same name;
        /// If false and <paramref name="message"/> is empty, file is missing.
        /// </returns>
        public bool Import(string fullFileName, List<string> existingRoles, out string message, out Role role, string newRoleName = "")
        {
            // Outcomes: missing file gives false and an empty message with role null; a name clash
            // gives false, a message, and the role still set so the caller can show its name;
            // success stores the role and returns the stored copy read back by its new id.
            role = null;

            message = string.Empty;

            if (!File.Exists(fullFileName)) return false;

            role = Newtonsoft.Json.JsonConvert.DeserializeObject<Role>(File.ReadAllText(fullFileName));
            // A non-empty newRoleName replaces the name read from the file before the clash check.
            if (!string.IsNullOrEmpty(newRoleName)) role.Name = newRoleName;

            // List.Contains compares ordinally, so "Admin" and "admin" do not clash.
            if (existingRoles.Contains(role.Name))
            {
                message = "В системі знайдено \"" + role.Name + "\". "
                    + "Необхідно замінити наявну роль або перейменувати роль, що імпортується. Оберіть дію для продовження.";

                return false;
            }

            long id;
            ObjHelper.GetCachedRolesManager.AddRoleWithoutCache(role, out id);
            role = ObjHelper.GetCachedRolesManager.GetRole(id);
            return true;
        }

        /// <summary>
        /// Export role
        /// </summary>
        /// <param name="roleId">Role ID</param>
        /// <returns>
        /// Exported file path.</returns>
        public string Export(string folder, long roleId)
        {
            // Writes the role as JSON into the folder and returns the path; null and default
            // members are left out of the file.
            Role clone = ObjHelper.GetCachedRolesManager.GetRole(roleId);

            Newtonsoft.Json.JsonSerializer serializer = new Newtonsoft.Json.JsonSerializer() { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore };

            string invalidFilePathChars = new string(Path.GetInvalidFileNameChars());
            // Builds a character class of every invalid file-name character; each occurrence in
            // the name becomes "_", so "A/B" is written as "A_B.json".
            Regex inValidFilePathCharsRegex = new Regex(string.Format("[{0}]", Regex.Escape(invalidFilePathChars)));
            if (inValidFilePathCharsRegex.IsMatch(clone.Name))
            {
                clone.Name = inValidFilePathCharsRegex.Replace(clone.Name, "_");
            }

            string fileName = folder + "/" + clone.Name + ".json";
            // Existing files are not overwritten: if "A_B.json" exists the first free of
            // "A_B(1).json", "A_B(2).json", and so on is used.
            if (File.Exists(fileName))
            {
                var i = 1;
                while (File.Exists(string.Format("{0}/{1}({2}).json", folder, clone.Name, i)))
                {
                    i++;
                }

                fileName = string.Format("{0}/{1}({2}).json", folder, clone.Name, i);
            }

            using (StreamWriter sw = new StreamWriter(fileName))
            using (Newtonsoft.Json.JsonWriter writer = new Newtonsoft.Json.JsonTextWriter(sw)) serializer.Serialize(writer, clone);

            return fileName;
        }

        /// <summary>
        /// Asks for a folder, exports the active role behind a wait window and logs the export.
        /// Only UnauthorizedAccessException is caught and shown; the wait window is hidden in every
        /// case.
        /// </summary>
        private void exportRole_Execute(ToolBase t)
        {
            using (var fbDialog = new FolderBrowserDialog())
            {
                if (fbDialog.ShowDialog() == DialogResult.OK)
                {
                    var waithandle = Client.Globals.MainWindow.ShowWait("Зачекайте, триває експорт ролі...");
                    try
                    {
                        var result = Export(fbDialog.SelectedPath, GetActiveRoleId());
                        if (!string.IsNullOrEmpty(result)) Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_Export, "Експорт ролі \"" + GetActiveRoleName() + "\"");
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MsgBox.Show(string.Format("При збереженні файла виникла помилка: \n{0}", ZvitInterface.GalsaRix.FileAccessDenied), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Client.Globals.MainWindow.HideWait(waithandle);
                    }
                }
            }
        }

        /// <summary>
        /// Imports a role from a chosen JSON file. Existing names are read from the role grid's
        /// NAME cells; on a clash the operator either renames and imports again or replaces the
        /// stored role of that name. The role list is reloaded after the wait window closes.
        /// </summary>
        private void importRole_Execute(ToolBase t)
        {
            using (var fdlg = new OpenFileDialog() { Filter = "JSON File|*.json" })
            {
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    var waithandle = Client.Globals.MainWindow.ShowWait("Зачекайте, триває імпорт ролі...");
                    try
                    {
                        var msg = string.Empty;
                        Role role = null;
                        var existingRoles = new List<string>();

                        foreach (var r in gridRoles.Rows) existingRoles.Add(r.Cells["NAME"].Value.ToString());

                        var imported = Import(fdlg.FileName, existingRoles, out msg, out role);
                        if (!string.IsNullOrEmpty(msg))
                        {
                            var f = new FormImportExistingRole(msg, role.Name, existingRoles);
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                if (f.RenameAndImportAgain)
                                {
                                    // A renamed import is tried once more; if the new name also
                                    // clashes, imported stays false and nothing is logged.
                                    imported = Import(fdlg.FileName, existingRoles, out msg, out role, f.NewRoleName);
                                }
                                else
                                {
                                    // Replacing reuses the existing role's id, found by name, on
                                    // the role read from the file.
                                    var currentRoleId = ObjHelper.GetCachedRolesManager.GetRoleIdByName(role.Name);
                                    role.RoleId = currentRoleId;
                                    ObjHelper.GetCachedRolesManager.ReplaceRole(role);
                                    imported = true;
                                }
                            }
                        }
                        if (imported) Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_Import, "Імпорт ролі \"" + role.Name + "\"");
                    }
                    finally
                    {
                        Client.Globals.MainWindow.HideWait(waithandle);
                    }

                    RefreshRoleCust();
                }
            }
        }
        #endregion

        #endregion
        #region 3
        /// <summary>
        /// Opens the active user's card. An active data cell takes priority over the active row,
        /// and filter rows are ignored. Code 0 is special: only a session whose own user id is 0
        /// may change its password here, others get a message; any other code opens UCAdminRoles
        /// for that user.
        /// </summary>
        private void EditUserCard()
        {
            long acode = -1;
            string uname = string.Empty;
            if (gridUsers.Rows.Count == 0) return;
            if (gridUsers.ActiveCell != null && gridUsers.ActiveCell.IsDataCell)
            {
                acode = Convert.ToInt64(gridUsers.ActiveCell.Row.Cells["RCD"].Value);
                uname = Convert.ToString(gridUsers.ActiveCell.Row.Cells["NAME"].Value);
            }
            else if (gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow)
            {
                acode = Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value);
                uname = Convert.ToString(gridUsers.ActiveRow.Cells["NAME"].Value);
            }

            if (acode == -1) return;
            if (acode == 0)
            {
                if (Client.Globals.UserID == 0)
                {
                    string newpasw;
                    if (EvreTix.Adm.FormChgPass.ShowForm(uname, Client.Globals.MainWindow.Win32Window, out newpasw) == System.Windows.Forms.DialogResult.OK)
                    {
                        MsgBox.Show("Пароль користувача " + uname + " змінено", MessageBoxIcon.Information);
                    }
                }
                else MsgBox.Show(string.Format(AdmResource.CanNotEditUser, uname), AdmResource.Msgcaption, MessageBoxButtons.OK);
            }
            else UCAdminRoles.Run(_MainWindoww, acode, uname, true, 0);
        }


        /// <summary>
        /// Removes the selected users from the active role after confirmation. For the
        /// administrator entry each user loses pseudo-admin status; otherwise only users actually
        /// in the role are removed, with errors shown and successes logged. The user list is then
        /// reloaded and the first user's organisations shown.
        /// </summary>
        private void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            long acode = -1;

            if (gridUsers.Rows.Count == 0) return;
            if (gridUsers.ActiveCell != null && gridUsers.ActiveCell.IsDataCell) acode = Convert.ToInt64(gridUsers.ActiveCell.Row.Cells["RCD"].Value);
            // When both an active cell and an active row exist, the active row's code is the one
            // used.
            if (gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow) acode = Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value);

            if (acode == -1) return;
            if (MsgBox.Show(AdmResource.UCRoleEditorDelUserRole, AdmResource.Msgcaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Also sets UserId from the active row as a side effect.
                var rows = this.ListActive(gridUsers);

                if (rows == null || rows.Count < 1) return;

                var roleName = GetActiveRoleName();

                foreach (var row in rows)
                {
                    var userId = (long)row["rcd"];

                    if (IsAdmin)
                    {
                        ManageUsersDS.IUserDataTable data = new ManageUsersDS.IUserDataTable();
                        var newrow = data.NewIUserRow();
                        newrow.rcd = Convert.ToInt64(userId);
                        newrow.cd = -1;
                        data.Rows.Add(newrow);
                        data.AcceptChanges();
                        foreach (ManageUsersDS.RoleCustRow rc in ObjHelper.GetManageUsersData.GetRoleCustByUserId(newrow.rcd))
                        {
                            Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                                "Видалення користувача \"" + newrow.name + "\" у ролі \"" + rc.name + "\"");
                        }
                        if (!ObjHelper.GetManageUsersData.DelUsersAsPsevdoAdmins(data))
                        {
                            MsgBox.Show("Виникли помилки");
                        }
                    }
                    else
                    {
                        // Users not in the role are skipped without a message.
                        if (ObjHelper.GetManageRolesData.CheckIfUserIsInRole(RoleId, userId))
                        {
                            if (ObjHelper.GetManageRolesData.DeleteRoleInUser(userId, RoleId) == -1)
                            {
                                System.Windows.Forms.MessageBox.Show(errDelUs);
                            }
                            else
                            {
                                Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                                    "Видалення користувача \"" + (string)row["name"] + "\" у ролі \"" + roleName + "\"");
                            }

                            foreach (var o in gridOrgs.Rows)
                            {
                                ObjHelper.GetManageRolesData.CacheViableCharcods(userId, Convert.ToInt64(o.Cells["CODE"].Value), false);
                            }
                        }
                    }
                }

                if (IsAdmin)
                {
                    LoadDataSourcesForAdmin();
                }
                else
                {
                    ManageRolesDS.IUserDataTable data = ObjHelper.GetManageRolesData.GetUsersByRoleIdInRel(RoleId);

                    // Only a table filled by add_rec_Execute has this type; data loaded per role
                    // comes as a ManageRolesDS table, so these logs appear only after users were
                    // added in this session.
                    if (bsUsers.DataSource is ManageUsersDS.IUserDataTable)
                    {
                        foreach (var userRow in ((ManageUsersDS.IUserDataTable)bsUsers.DataSource))
                        {
                            if (!data.Any(x => x.rcd == userRow.rcd))
                            {
                                Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole, "Видалення користувача \"" + userRow.name + "\" у ролі \"" + roleName + "\"");
                            }
                        }
                    }

                    bsUsers.DataSource = data;
                    if (bsUsers.DataSource != null)
                    {
                        var row = gridUsers.GetRow(ChildRow.First);
                        // The organisation grid is cleared first so it stays empty when no user
                        // row is left.
                        bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(0, 0);
                        if (row != null)
                        {
                            gridUsers.ActiveRow = row;
                            bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value), RoleId);
                        }
                    }
                }
                ZvitInterface.ObjHelper.GetManageRolesData.SaveEmulatedViews(RoleId);
                ZvitInterface.ObjHelper.GetCachedRolesManager.ClearCacheBlankAccess();
            }
        }
        #endregion

        #region Operation with Orgs

        /// <summary>
        /// Adds organisations picked in a dialog to the active user within the active role; when
        /// several users are selected the same organisations are added to each of them. OrgIntrS is
        /// reloaded at the end whether or not the dialog was confirmed.
        /// </summary>
        private void add_org_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var role = GetActiveRoleId();
            var user = GetActiveUserId();
            var roleName = GetActiveRoleName();
            // Collects every selected user's RCD and, as a side effect, sets UserId.
            var rows = ListActive(gridUsers, "RCD");

            // Stops for the -2 entry, for no active user (-2) and for user 0; the braced block
            // below is an ordinary block that runs whenever this guard does not return.
            if (role == -2 || user == -2 || user == 0) return;
            {
                FormAccessRolesAddRole f = new FormAccessRolesAddRole(user, role);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    orgs = f.RolesOrgsDS;
                    foreach (ManageRolesDS.OrgRow o in orgs.Org)
                    {
                        ObjHelper.GetManageRolesData.AddOrgInRoleInUser(user, role, o.code);
                        Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole,
                            ("Додавання установи \"" + o.shortname + "\" " + string.Format(
                                "до ролі \"{0}\" для користувача \"{1}\"", roleName, gridUsers.ActiveRow.Cells["NAME"].Value)));

                        ObjHelper.GetManageRolesData.CacheViableCharcods(user, o.code, false);
                    }
                    // After the active user's organisations are saved the grid shows that user's
                    // list.
                    bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(user, role);

                    // With several users selected, the active user is skipped in the inner loop
                    // since it was handled above. Each added organisation is appended to OrgIntrS
                    // if its code is new, and the grid then shows that shared set.
                    if (rows != null && rows.Count > 1)
                    {
                        foreach (ManageRolesDS.OrgRow o in orgs.Org)
                        {
                            foreach (var r in rows)
                            {
                                if (r == user) continue;
                                ObjHelper.GetManageRolesData.AddOrgInRoleInUser(r, role, o.code);
                                Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole, ("Додавання установи \""
                                    + o.shortname + "\" до ролі \"" + roleName + "\" для користувача \""
                                    + getNameById(gridUsers, r, "RCD", "NAME") + "\""));

                                ObjHelper.GetManageRolesData.CacheViableCharcods(r, o.code, false);
                            }

                            var orgRow = OrgIntrS.NewOrgRow();
                            orgRow.code = o.code;
                            orgRow.edrpou = o.edrpou;
                            orgRow.shortname = o.shortname;
                            orgRow.dept = o.dept;

                            // Rows.Contains looks up by primary key, so the Org table needs a
                            // primary key matched by code.
                            if (!OrgIntrS.Rows.Contains(orgRow.code)) OrgIntrS.AddOrgRow(orgRow);
                        }

                        bsOrgs.DataSource = OrgIntrS;
                    }

                    var row1 = gridOrgs.GetRow(ChildRow.Last);
                    gridOrgs.ActiveRow = row1;
                    ZvitInterface.ObjHelper.GetCachedRolesManager.ClearCacheBlankAccess();
                    ZvitInterface.ObjHelper.GetManageRolesData.SaveEmulatedViews(role);
                }
            }
            OrgIntrS = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);
        }

        /// <summary>
        /// Removes each selected organisation from each selected user within RoleId, after
        /// confirmation. Names are logged before the delete so the grid still holds them. The
        /// organisation grid is then reloaded, showing OrgIntrS when several users are selected.
        /// </summary>
        private void del_org_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var userIds = ListActive(gridUsers, "RCD");
            var orgIds = ListActive(gridOrgs, "CODE");

            if (userIds == null || userIds.Count == 0 || orgIds == null || orgIds.Count == 0) return;

            if (MsgBox.Show(AdmResource.UCRoleEditorDelOrgMsg, AdmResource.Msgcaption,
             MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var roleName = GetActiveRoleName();

                foreach (var orgId in orgIds)
                {
                    foreach (var userId in userIds)
                    {
                        Client.Globals.CurrentEvent(ZvitInterface.LogEnum.Rol_EditRole, ("Видалення установи \"" +
                            getNameById(gridOrgs, orgId, "CODE", "SHORTNAME") + "\" у ролі \"" + roleName + "\" для користувача \"" +
                            getNameById(gridUsers, userId, "RCD", "NAME") + "\""));

                        if (ObjHelper.GetManageRolesData.DeleteOrgInRoleInUser(userId, RoleId, orgId) == -1)
                        {
                            System.Windows.Forms.MessageBox.Show(errDelOrg);
                        }
                        ObjHelper.GetManageRolesData.CacheViableCharcods(userId, orgId, false);
                    }

                    // Walks backwards because Delete removes Added rows at once, which would shift
                    // indexes not yet visited.
                    for (var i = OrgIntrS.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageRolesDS.OrgRow row = (ManageRolesDS.OrgRow)OrgIntrS.Rows[i];
                        if (Convert.ToInt64(orgId) == row.code)
                        {
                            row.Delete();
                        }
                    }

                    OrgIntrS.AcceptChanges();
                }

                ZvitInterface.ObjHelper.GetManageRolesData.SaveEmulatedViews(RoleId);
                ZvitInterface.ObjHelper.GetCachedRolesManager.ClearCacheBlankAccess();

            }
            // Runs even when the operator declines, so the grid is always reloaded here.
            bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);
            if (userIds.Count > 1)
            {
                bsOrgs.DataSource = OrgIntrS;
            }
            // An empty organisation grid refreshes the menu so the organisation commands turn off.
            if (gridOrgs.Rows.Count == 0) UpdateMenu();

        }

        /// <summary>
        /// отдает LIST кодов строк из грида.
        /// null  -  в случае пустого грида
        /// 0 одной выделеной строки
        /// nn всех выделенных строк в гриде
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        private List<long> ListActive(UltraGrid grid, string ColumnName)
        {
            // Returns null when neither a data cell nor a data row is active. With only an active
            // row it returns that row's code first, then each selected row's code, without
            // duplicates: active 7 with rows 5 and 7 selected gives [7, 5]. With an active data
            // cell it returns the codes of the rows of the selected cells, so the active cell's
            // row is counted only if its cell is selected. It also sets UserId or RoleId when
            // called on those grids with RCD or CODE.
            List<long> rows = new List<long>();

            if (grid.ActiveCell == null || grid.ActiveCell.IsFilterRowCell)
            {
                if (grid.ActiveRow == null || grid.ActiveRow.IsFilterRow)
                {
                    return null;
                }
                else
                {
                    if (grid == gridUsers && ColumnName == "RCD") UserId = Convert.ToInt64(grid.ActiveRow.Cells[ColumnName].Value);
                    if (grid == gridRoles && ColumnName == "CODE") RoleId = Convert.ToInt64(grid.ActiveRow.Cells[ColumnName].Value);

                    if (!rows.Contains(Convert.ToInt64(grid.ActiveRow.Cells[ColumnName].Value))) rows.Add(Convert.ToInt64(grid.ActiveRow.Cells[ColumnName].Value));

                    if (grid.Selected.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Selected.Rows)
                        {
                            if (!rows.Contains(Convert.ToInt64(row.Cells[ColumnName].Value))) rows.Add(Convert.ToInt64(row.Cells[ColumnName].Value));
                        }
                    }
                }
            }
            else
            {
                if (grid == gridUsers && ColumnName == "RCD") UserId = Convert.ToInt64(grid.ActiveCell.Row.Cells[ColumnName].Value);
                if (grid == gridRoles && ColumnName == "CODE") RoleId = Convert.ToInt64(grid.ActiveCell.Row.Cells[ColumnName].Value);

                if (grid.Selected.Cells.Count > 0)
                {
                    foreach (UltraGridCell cell in grid.Selected.Cells)
                    {
                        if (!rows.Contains(Convert.ToInt64(cell.Row.Cells[ColumnName].Value))) rows.Add(Convert.ToInt64(cell.Row.Cells[ColumnName].Value));
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Get selected rows
        /// </summary>
        /// <returns>
        /// Empty list if grid has no active row;
        /// Selected rows if exists;
        /// Active row if exists.
        /// </returns>
        private List<System.Collections.Generic.Dictionary<string, object>> ListActive(UltraGrid grid)
        {
            // Each returned row is a dictionary of column key to cell value. Selected rows are
            // used when there are any, else only the active row; selected cells are not
            // considered. It also sets UserId or RoleId from the active row of those grids.
            var rows = new List<Dictionary<string, object>>();

            if (grid.ActiveRow == null || grid.ActiveRow.IsFilterRow) return rows;

            if (grid == gridUsers) UserId = Convert.ToInt64(grid.ActiveRow.Cells["RCD"].Value);
            if (grid == gridRoles) RoleId = Convert.ToInt64(grid.ActiveRow.Cells["CODE"].Value);

            if (grid.Selected.Rows.Count == 0)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();

                foreach (var cell in grid.ActiveRow.Cells) item.Add(cell.Column.Key, cell.Value);

                rows.Add(item);
            }
            else
            {
                foreach (var row in grid.Selected.Rows)
                {
                    Dictionary<string, object> item = new Dictionary<string, object>();

                    foreach (var cell in row.Cells) item.Add(cell.Column.Key, cell.Value);

                    rows.Add(item);
                }
            }

            return rows;
        }

        /// <summary>
        /// Finds the first top-level row whose code column equals code and returns its name column
        /// as text.
        /// </summary>
        private string getNameById(UltraGrid grid, long code, string columnCodeKey, string nameCodeKey)
        {
            return grid.Rows.FirstOrDefault(x => Convert.ToInt64(x.GetCellValue(columnCodeKey)) == code).GetCellValue(nameCodeKey).ToString() ?? string.Empty;
        }

        private void edit_org_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            EditOrgCard();
        }



        #endregion

        #region Карточки орг

        /// <summary>
        /// Needs organisation edit access and focus on the organisation grid itself; only a current
        /// row with a positive code opens anything. An already open tab for that organisation is
        /// reused, otherwise a new one is linked, then activated.
        /// </summary>
        private void EditOrgCard()
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ORGANIZATIONS, SettingsType.Org_Edit, true))
                return;
            long acode = -1;

            if (gridOrgs.Focused && bsOrgs.Current != null) acode = Convert.ToInt64(((DataRowView)bsOrgs.Current).Row["CODE"]);
            if (acode > 0)
            {
                UserControl orgCtrl = null;
                foreach (UserControl cUC in _MainWindoww.TabUserControls)
                {
                    if ((cUC is EvreTix.Org.UCOrg) && ((EvreTix.Org.UCOrg)cUC).IdOrg == acode)
                    {
                        orgCtrl = cUC;
                        break;
                    }
                }
                if (orgCtrl == null)
                {
                    orgCtrl = new EvreTix.Org.UCOrg(_MainWindoww, acode);
                    _MainWindoww.LinkControl(orgCtrl);
                }
                _MainWindoww.ActivateControl(orgCtrl);
            }
        }
        #endregion

        #region Filter Grid

        /// <summary>
        /// Filter on and off always act on both the organisation and user grids together.
        /// </summary>
        private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            GridcntrOrg.FilterOn();
            GridcntrUser.FilterOn();
        }

        private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            GridcntrOrg.FilterOff();
            GridcntrUser.FilterOff();
        }
        #endregion

        #region Grids Events
        /// <summary>
        /// Handles both cell and row activation of the user grid. A result of -2 (no data row)
        /// leaves the organisation grid as it is; otherwise the organisation layout is saved before
        /// its source is replaced with the active user's organisations in RoleId.
        /// </summary>
        private void gridUsers_AfterCellActivate(object sender, EventArgs e)
        {
            UserId = 0;
            UserId = GetActiveUserId();
            if (UserId == -2) return;
            if (gridOrgs.DataSource != null) GridcntrOrg.SaveView(true, false);
            bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);
        }

        /// <summary>
        /// Removes from ints, in place, every row whose code does not occur in dt2 and commits the
        /// change; {3, 5, 8} against {5, 8, 9} leaves {5, 8}. The same table is returned, so a grid
        /// already bound to it shows the narrowing.
        /// </summary>
        private ManageRolesDS.OrgDataTable Intersect(ManageRolesDS.OrgDataTable ints, ManageRolesDS.OrgDataTable dt2)
        {
            int itemCount = 0;
            for (int i = ints.Rows.Count - 1; i >= 0; i--)
            {
                ManageRolesDS.OrgRow itemToMatch = (ManageRolesDS.OrgRow)ints.Rows[i];
                itemCount = 0;
                foreach (ManageRolesDS.OrgRow prod in dt2)
                {
                    if (itemToMatch.code == prod.code)
                    {
                        itemCount += 1;
                    }
                }
                if (itemCount == 0)
                {
                    itemToMatch.Delete();
                }
            }
            ints.AcceptChanges();
            return ints;
        }

        /// <summary>
        /// Reloads the right-hand grids for the active role. The user layout is saved before
        /// rebinding. For a normal role the organisation grid is cleared, then the first user is
        /// made active and its organisations loaded; the user with RCD 0 is shown bold.
        /// </summary>
        private void GridRolesActivate()
        {
            if (gridRoles.ActiveCell == null && gridRoles.ActiveRow == null) return;
            RoleId = GetActiveRoleId();
            if (bsUsers.DataSource != null) GridcntrUser.SaveView(true, false);
            if (IsAdmin)
            {
                LoadDataSourcesForAdmin();
            }
            else
            {
                bsUsers.DataSource = ObjHelper.GetManageRolesData.GetUsersByRoleIdInRel(RoleId);
                bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(0, 0);
                if (bsUsers.DataSource != null && gridUsers.Rows.Count > 0)
                {
                    var row = gridUsers.GetRow(ChildRow.First);
                    // Setting ActiveRow can raise AfterRowActivate, whose handler updates UserId
                    // and reloads the organisations too.
                    gridUsers.ActiveRow = row;
                    if (gridUsers.ActiveRow != null)
                    {
                        bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value), RoleId);
                    }
                    else
                        bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(0, RoleId);
                    // OrgIntrS is taken from UserId, which the row activation above has set.
                    OrgIntrS = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);
                }
            }

            var row1 = gridUsers.Rows.FirstOrDefault(x =>
            {
                var val = x.Cells["RCD"].Value;
                return val != null && Convert.ToInt64(val) == 0;
            });

            if (row1 != null) row1.Appearance.FontData.Bold = DefaultableBoolean.True;
        }

        /// <summary>
        /// The administrator entry shows the pseudo-admin users and the organisation list for user
        /// 0 and role 0, the same call used elsewhere to clear the grid.
        /// </summary>
        private void LoadDataSourcesForAdmin()
        {
            bsUsers.DataSource = ObjHelper.GetManageRolesData.GetUsersPsevdoAdmin();
            bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(0, 0);
        }

        private void gridRoles_AfterCellActivate(object sender, System.EventArgs e)
        {
            GridRolesActivate();
        }

        /// <summary>
        /// Shared by all three grids so focus changes between them refresh the menu.
        /// </summary>
        private void grid_Enter(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        /// <summary>
        /// True right away for the -1 and -2 entries, for role 0 and when both grids are empty.
        /// Otherwise it stops at the first shown user with no organisation in RoleId; then, if
        /// showmsg is set, Yes returns true and No returns false. It removes nothing itself; a true
        /// only lets the caller go on.
        /// </summary>
        private bool CheckAllRelIsFull(bool showmsg)
        {
            Int64 userCode = 0;
            bool check = true;

            if (IsAdmin || IsBezRoli || (gridUsers.Rows.Count < 1 && gridOrgs.Rows.Count < 1) || RoleId == 0)
            {
                return true;
            }

            foreach (var row in gridUsers.Rows)
            {
                userCode = Convert.ToInt64(row.Cells["RCD"].Value);
                var data = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(userCode, RoleId);
                if (data == null)
                {
                    check = false;
                    break;
                }
                if (data.Rows.Count == 0)
                {
                    check = false;
                    break;
                }
            }

            if (!check)
            {
                if (showmsg)
                {
                    if (MsgBox.Show("Користувачі без установ будуть видалені з ролі. Продовжити?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        check = true;
                    }
                    else
                        check = false;
                }
            }

            return check;
        }

        /// <summary>
        /// Collects the RCDs of the selected rows, or of the rows of the selected cells, plus the
        /// active user. With one user its organisations are shown; with several, the grid shows
        /// only organisations every one of them has, for example {1, 2, 3} and {2, 3, 4} give {2,
        /// 3}. With no active data row it returns with OrgIntrS null and UserId 0.
        /// </summary>
        private void gridUsers_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            OrgIntrS = null;
            List<long> rowIds = new List<long>();
            UserId = 0;
            if (gridUsers.ActiveCell == null || gridUsers.ActiveCell.IsFilterRowCell)
            {
                if (gridUsers.ActiveRow == null || gridUsers.ActiveRow.IsFilterRow)
                {
                    return;
                }
                else
                {
                    UserId = Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value);
                    if (gridUsers.Selected.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in gridUsers.Selected.Rows)
                        {
                            if (!rowIds.Contains(Convert.ToInt64(row.Cells["RCD"].Value))) rowIds.Add(Convert.ToInt64(row.Cells["RCD"].Value));
                        }
                    }
                }
            }
            else
            {
                UserId = Convert.ToInt64(gridUsers.ActiveCell.Row.Cells["RCD"].Value);
                if (gridUsers.Selected.Cells.Count > 0)
                {
                    foreach (UltraGridCell cell in gridUsers.Selected.Cells)
                    {
                        if (!rowIds.Contains(Convert.ToInt64(cell.Row.Cells["RCD"].Value))) rowIds.Add(Convert.ToInt64(cell.Row.Cells["RCD"].Value));
                    }
                }
            }
            if (UserId != 0)
                if (!rowIds.Contains(UserId)) rowIds.Add(UserId);
            // The intersection starts from the active user's organisations and is then narrowed
            // by every entry in the list.
            OrgIntrS = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);
            if (rowIds.Count > 1)
            {
                // Bound before the loop; since Intersect narrows the same table in place, the grid
                // follows each step.
                bsOrgs.DataSource = OrgIntrS;
                for (int i = 0; i < rowIds.Count; i++)
                {
                    if (OrgIntrS != null) OrgIntrS = Intersect(OrgIntrS, ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(rowIds[i], RoleId));
                }
                if (OrgIntrS != null) bsOrgs.DataSource = OrgIntrS;
            }
            else
                bsOrgs.DataSource = ObjHelper.GetManageRolesData.GetOrgByUserIdRoleId(UserId, RoleId);

        }

        private void gridUsers_DoubleClick(object sender, EventArgs e)
        {
            EditUserCard();
        }

        private void gridRoles_DoubleClick(object sender, EventArgs e)
        {
            EditRole();
        }

        /// <summary>
        /// Opens the role editor for the active role unless it is the -1 or -2 entry; RoleId is
        /// updated first either way.
        /// </summary>
        private void EditRole()
        {
            RoleId = GetActiveRoleId();
            if (!IsAdmin && !IsBezRoli)
            {
                UCEditRoles.Run(_MainWindoww, RoleId, false);
            }
        }

        /// <summary>
        /// Uses the active data cell's row, else the active data row, else the row whose CODE
        /// equals RoleId when RoleId is positive. Returns an empty string when no row is found or
        /// NAME is null.
        /// </summary>
        private string GetActiveRoleName()
        {
            UltraGridRow row = null;

            if (gridRoles.ActiveCell != null && gridRoles.ActiveCell.IsFilterRowCell == false)
                row = gridRoles.ActiveCell.Row;
            else if (gridRoles.ActiveRow != null && gridRoles.ActiveRow.IsFilterRow == false)
                row = gridRoles.ActiveRow;
            else if (RoleId > 0)
                row = gridRoles.Rows.FirstOrDefault(x => Convert.ToInt32(x.Cells["CODE"].Value) == RoleId);

            return Convert.ToString(row != null ? row.Cells["NAME"].Value : null ?? string.Empty);
        }

        /// <summary>
        /// Gives -2 when no data cell or row is active, so "nothing active" and the -2 entry look
        /// the same to callers.
        /// </summary>
        private long GetActiveRoleId()
        {
            long res = -2;  // без доступа. -1 администратор.
            if (gridRoles.ActiveCell != null && gridRoles.ActiveCell.IsDataCell)
            {
                res = Convert.ToInt64(gridRoles.ActiveCell.Row.Cells["CODE"].Value);
            }
            else if (gridRoles.ActiveRow != null && gridRoles.ActiveRow.IsDataRow)
            {
                res = Convert.ToInt64(gridRoles.ActiveRow.Cells["CODE"].Value);
            }
            return res;
        }

        /// <summary>
        /// Gives -2 when no data cell or row is active; callers test for -2 to mean no user.
        /// </summary>
        private long GetActiveUserId()
        {
            long res = -2;  // без доступа. -1 администратор. но в текущем кей нет
            if (gridUsers.ActiveCell != null && gridUsers.ActiveCell.IsDataCell)
            {
                res = Convert.ToInt64(gridUsers.ActiveCell.Row.Cells["RCD"].Value);
            }
            else if (gridUsers.ActiveRow != null && gridUsers.ActiveRow.IsDataRow)
            {
                res = Convert.ToInt64(gridUsers.ActiveRow.Cells["RCD"].Value);
            }
            return res;
        }

        private void gridOrgs_DoubleClick(object sender, EventArgs e)
        {
            EditOrgCard();
        }

        /// <summary>
        /// Enter opens the role editor, like a double click.
        /// </summary>
        private void gridRoles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) EditRole();
        }

        /// <summary>
        /// Enter opens the active user's card, like a double click.
        /// </summary>
        private void gridUsers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) EditUserCard();
        }

        /// <summary>
        /// Enter opens the organisation card, like a double click.
        /// </summary>
        private void gridOrgs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) EditOrgCard();
        }

        /// <summary>
        /// Raised for each activation in the roles grid, including ones made by code; when the role
        /// being left has users without organisations and the operator declines, the activation is
        /// cancelled and BeforeRow restored.
        /// </summary>
        private void gridRoles_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (!CheckAllRelIsFull(true))
            {
                e.Cancel = true;
                if (BeforeRow != null) gridRoles.ActiveRow = BeforeRow;
            }
        }

        /// <summary>
        /// Records the row being left so BeforeCellActivate can restore it.
        /// </summary>
        private void gridRoles_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            if (gridRoles.ActiveRow != null) BeforeRow = gridRoles.ActiveRow;
        }

        /// <summary>
        /// Nothing here cancels the selection; the menu is only refreshed when the current or new
        /// selection has a row or cell whose CODE is -1 or -2.
        /// </summary>
        private void gridRoles_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // системку нельзя множественно выделять.
            Func<UltraGridRow, bool> adminFilter = (x) =>
            {
                var val = Convert.ToInt64(x.Cells["CODE"].Value);
                return val == -2 || val == -1;

            };
            Func<UltraGridCell, bool> adminFilter2 = (x) =>
            {
                var val = Convert.ToInt64(x.Row.Cells["CODE"].Value);
                return val == -2 || val == -1;
            };


            if (gridRoles.Selected.Rows.Cast<UltraGridRow>().Any(adminFilter) ||
                e.NewSelections.Rows.Cast<UltraGridRow>().Any(adminFilter) ||
                gridRoles.Selected.Cells.Cast<UltraGridCell>().Any(adminFilter2) ||
                e.NewSelections.Cells.Cast<UltraGridCell>().Any(adminFilter2))
            {
                UpdateMenu();
            }
        }

        #endregion
    }
}
