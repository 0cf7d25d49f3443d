using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Org;
using EvreTix.Properties;

namespace EvreTix.Adm.UserAcc
{
    public class UCAdminRoles : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5
    {
        /// <summary>
        /// Login passed to the edit constructor; InitResources writes it to the login editor, and
        /// InitUsers overwrites it from the server row for an existing user.
        /// </summary>
        private string _loginUser;
        /// <summary>
        /// User code sent with every server call of this control; Run matches open tabs on it
        /// through GetUserCode.
        /// </summary>
        private long _IDuser;
        /// <summary>
        /// True when the user already exists: InitUsers then loads server data and
        /// SaveUserProperties updates instead of inserting. A successful save sets it to true, so
        /// the next save of a new user updates rather than inserts again.
        /// </summary>
        private bool _IsEdit;
        /// <summary>
        /// Drives the save menu item and the CloseQuery prompt; change it only through SetModified
        /// so the menu follows.
        /// </summary>
        private bool _Modified;
        /// <summary>
        /// Starts as the user resource text plus a space; the edit constructor appends the login.
        /// </summary>
        private string _caption = AdmResource.User + ' ';
        /// <summary>
        /// Key of the active navigation item, 0 for properties and 1 for roles; the role and
        /// organisation actions run only when it is 1.
        /// </summary>
        private int _selectedMenuItem;
        /// <summary>
        /// Last organisation set returned by the add-organisation dialog; MergeDTOrgs copies its
        /// relation rows into RelUserRoleOrg.
        /// </summary>
        ManageRolesDS orgs = new ManageRolesDS();
        /// <summary>
        /// Working copy of the user's (iduser, idrole, idorg) rows. Removals are marked with Delete
        /// so SetRel_user_role_org receives them. A row with idorg 0 is a placeholder for a role
        /// that has no organisation yet.
        /// </summary>
        ManageRolesDS.rel_user_role_orgDataTable RelUserRoleOrg = new ManageRolesDS.rel_user_role_orgDataTable();
        /// <summary>
        /// Role set returned by the add-role dialog; MergeDTRole merges its RoleCust rows into
        /// roliRolecust.
        /// </summary>
        ManageUsersDS roles = new ManageUsersDS();

        /// <summary>
        /// Roles shown in the upper grid through bsUsersRoles; deletions are marked rather than
        /// removed, so loops skip rows whose state is Deleted.
        /// </summary>
        ManageUsersDS.RoleCustDataTable roliRolecust = new ManageUsersDS.RoleCustDataTable();
        /// <summary>
        /// Organisations shown when several roles are selected, narrowed role by role through
        /// Intersect.
        /// </summary>
        ManageRolesDS.OrgDataTable OrgIntrS = new ManageRolesDS.OrgDataTable();

        ZvitClientInterface.GridController GridcontrOrg; //контроллер для гріда 
        ZvitClientInterface.GridController GridcontrR; //контроллер для гріда ролей користувавача
        /// <summary>
        /// Main window whose shared menu items, colours and tab list this control uses.
        /// </summary>
        ZvitClientInterface.IMainWindow wind;
        /// <summary>
        /// Role code read on the last activation in the upper grid; it is reset to 0 first, so an
        /// activation on the filter row leaves 0.
        /// </summary>
        long RoleIdInRole = 0;
        /// <summary>
        /// Stored password value loaded by InitUsers. SaveUserProperties sends it back unchanged
        /// unless a new password or deletion is chosen, then replaces it so later saves keep the
        /// new value.
        /// </summary>
        string oldPwd = string.Empty;
        /// <summary>
        /// Work group code: given to the new-user constructor, read from the server row in
        /// InitUsers, or picked in the group dialog.
        /// </summary>
        long wgcode;
        /// <summary>
        /// Set by KeyDown while Ctrl is held and cleared by KeyUp, so KeyPress skips its character
        /// filter during shortcuts.
        /// </summary>
        private bool cntrlDown;


        /// <summary>
        /// Opens an existing user; the login is known and becomes part of the caption.
        /// </summary>
        public UCAdminRoles(ZvitClientInterface.IMainWindow w, long CodeOfUser, string LoginOfUser, bool IsEdit)
        {
            wind = w;
            _loginUser = LoginOfUser;
            _IDuser = CodeOfUser;
            _caption += LoginOfUser;
            _IsEdit = IsEdit;
            // Must run before the next lines, which use the password editors and navigation items
            // it creates.
            InitializeComponent();
            VisibleShowPasswordBtn();

            this.ulvNav.Items[0].Value = AdmResource.UserProp;
            this.ulvNav.Items[1].Value = AdmResource.Roles;
            // The properties page is the first active item.
            this.ulvNav.Items[0].Activate();
            // Runs last because it needs the created grids, editors and the user code.
            InitResources();
        }

        /// <summary>
        /// Opens a new user; there is no login yet, and the work group code chosen by the caller is
        /// kept so InitUsers can show its name.
        /// </summary>
        public UCAdminRoles(ZvitClientInterface.IMainWindow w, long CodeOfUser, bool IsEdit, long idwg)
        {
            wind = w;
            _loginUser = string.Empty;
            _IDuser = CodeOfUser;
            _caption += string.Empty;
            _IsEdit = IsEdit;
            wgcode = idwg;
            InitializeComponent();
            VisibleShowPasswordBtn();

            this.ulvNav.Items[0].Value = AdmResource.UserProp;
            this.ulvNav.Items[1].Value = AdmResource.Roles;
            this.ulvNav.Items[0].Activate();
            InitResources();
        }

        /// <summary>
        /// Reuses any open tab of this type with the same user code, whatever IsEdit is; only a new
        /// tab is linked to the window. LoginOfUser is used only by the edit constructor and idwg
        /// only by the new-user one.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w, long CodeOfUser, string LoginOfUser, bool IsEdit, long idwg)
        {
            UserControl un = null;
            foreach (UserControl u in w.TabUserControls)
                if (u is UCAdminRoles && ((UCAdminRoles)u).GetUserCode == CodeOfUser)
                {
                    un = u;
                    break;
                }
            if (un == null)
            {
                // The two conditions are complementary, so exactly one constructor runs.
                if (IsEdit)
                    un = new EvreTix.Adm.UserAcc.UCAdminRoles(w, CodeOfUser, LoginOfUser, IsEdit);
                if (!IsEdit)
                    un = new EvreTix.Adm.UserAcc.UCAdminRoles(w, CodeOfUser, IsEdit, idwg);
                w.LinkControl(un);
            }
            w.ActivateControl(un);
            // Colours the tab in the configuration subsystem colour whether it was just created or
            // reused.
            w.ApplySubSysSubColor(SubSystems.CFG, un);
        }

        public long GetUserCode
        {
            get { return _IDuser; }
        }

        /// <summary>
        /// Always refreshes the menu so the save item follows the flag.
        /// </summary>
        private void SetModified(bool mod)
        {
            _Modified = mod;
            UpdateMenu();
        }
        private bool GetModified()
        {
            return _Modified;
        }

        /// <summary>
        /// Rebuilds captions and enabled states of the shared role and organisation items on each
        /// call. All four stay disabled on the properties page, and the generic record items are
        /// hidden because this tab does not use them.
        /// </summary>
        public void UpdateMenu()
        {
            ZvitClientInterface.IMainWindow wnd = wind;
            wnd.SetMenuItemCaption("add", AdmResource.RoleAdd);
            wnd.SetMenuItemCaption("del", AdmResource.RoleDel);
            wnd.SetMenuItemCaption("add_org", AdmResource.OrgAdd);
            wnd.SetMenuItemCaption("del_org", AdmResource.OrgDelAcc);

            // True when the role grid has an active non-filter row, or any active cell: && binds
            // tighter than ||, so an active cell counts even in the filter row.
            bool field_of_uDataGrid2 = (gridUserRoles.ActiveRow != null && !gridUserRoles.ActiveRow.IsFilterRow || gridUserRoles.ActiveCell != null);
            Infragistics.Win.UltraWinToolbars.ToolBase mi = wnd.GetMenuItemByName("add");
            mi.SharedProps.Caption = AdmResource.RoleAdd;
            // Add role needs the roles page and a focused or empty role grid; when the page is
            // shown but neither holds, the earlier enabled state is left as it is.
            if (mi != null && _selectedMenuItem == 1)
            {
                if ((this.gridUserRoles.ContainsFocus) || this.gridUserRoles.Rows.Count == 0)
                {
                    mi.SharedProps.Enabled = true;
                }
            }
            else { mi.SharedProps.Enabled = false; }
            mi = wnd.GetMenuItemByName("del");
            mi.SharedProps.Caption = AdmResource.RoleDel;
            // Delete role needs an active role and focus inside the role grid.
            if (mi != null && _selectedMenuItem == 1)
            {
                if (field_of_uDataGrid2 && this.gridUserRoles.ContainsFocus)
                {
                    mi.SharedProps.Enabled = true;
                }
                else mi.SharedProps.Enabled = false;
            }
            else mi.SharedProps.Enabled = false;
            mi = wnd.GetMenuItemByName("add_org");
            mi.SharedProps.Caption = AdmResource.OrgAdd;
            // Add organisation needs an active role and is turned off when the only role row has
            // code -1.
            if (mi != null && _selectedMenuItem == 1)
            {
                if (field_of_uDataGrid2)
                {
                    mi.SharedProps.Enabled = true;
                    // Example: a single row with code -1 disables the item; two rows, one of them
                    // -1, leave it enabled.
                    if ((gridUserRoles.Rows.Count == 1) && (System.Convert.ToInt64(this.gridUserRoles.Rows[0].Cells["code"].Value) == -1))
                    {
                        mi.SharedProps.Enabled = false;
                    }
                }
                else mi.SharedProps.Enabled = false;
            }
            else mi.SharedProps.Enabled = false;
            mi = wnd.GetMenuItemByName("del_org");
            mi.SharedProps.Caption = AdmResource.OrgDelAcc;
            // Delete organisation needs an active row or cell in the organisation grid and focus
            // there, and follows the same rule for a lone -1 role.
            if (mi != null && _selectedMenuItem == 1)
            {
                if (gridRolesOrg.ActiveCell != null || gridRolesOrg.ActiveRow != null)
                {
                    if (this.gridRolesOrg.ContainsFocus)
                    {
                        mi.SharedProps.Enabled = true;
                        if (gridUserRoles.Rows.Count == 1 && System.Convert.ToInt64(this.gridUserRoles.Rows[0].Cells["code"].Value) == -1)
                        {
                            mi.SharedProps.Enabled = false;
                        }
                    }
                    else mi.SharedProps.Enabled = false;
                }
                else mi.SharedProps.Enabled = false;
            }
            else mi.SharedProps.Enabled = false;
            // The controllers are null until InitResources creates them, and UpdateMenu can run
            // before that through SetModified.
            if (GridcontrOrg != null)
            {
                GridcontrOrg.HideLatinCaptions();
                GridcontrOrg.ActualizeFilterState();
            }
            if (GridcontrR != null)
                GridcontrR.ActualizeFilterState();
            List<string> itemNames = new List<string>();
            itemNames.Add("add_rec");
            itemNames.Add("edit_rec");
            itemNames.Add("del_rec");

            foreach (string name in itemNames)
            {
                mi = wnd.GetMenuItemByName(name);
                if (mi != null)
                {
                    mi.SharedProps.Visible = false;
                }
            }
            // Save is enabled exactly while unsaved changes exist.
            wind.GetMenuItemByName("save").SharedProps.Enabled = _Modified;
        }

        /// <summary>
        /// Required by the tab interface; nothing is reloaded here.
        /// </summary>
        public void RefreshView()
        {
        }

        /// <summary>
        /// Returning true lets the tab close. An unmodified control closes at once; Cancel keeps it
        /// open; Yes closes only when the save succeeds; No closes and drops the edits.
        /// </summary>
        public bool CloseQuery()
        {
            if (!GetModified()) return true;
            DialogResult res = DialogResult.None;
            res = MsgBox.Show("Зберегти дані?", Client.Globals.PrgName, MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Cancel) return false;
            if (res == DialogResult.Yes)
            {
                if (SaveUserProperties()) return true;
                else return false;
            }

            return true;
        }

        /// <summary>
        /// Text of the tab in the main window.
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Recomputes menu states just before a menu opens, since focus and selection may have
        /// changed.
        /// </summary>
        public void BeforeDropDownPopup()
        {
            UpdateMenu();
        }

        public void AfterCloseUpPopup()
        {
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows a message and returns false,
        /// leaving the control modified: duplicate login (new users only), email format, required
        /// fields, reserved names, then the password rules. After that it writes one user row, the
        /// employee link and the role–organisation relation.
        /// </summary>
        private bool SaveUserProperties()
        {
            if (!this._IsEdit)
            {
                // Only a new user is checked for a taken login; the login editor turns red until
                // the next save attempt resets it.
                if (ObjHelper.GetManageUsersData.CheckUserIsExist(this.Login_ultraTextEditor.Text))
                {
                    this.Login_ultraTextEditor.ForeColor = Color.Red;
                    MsgBox.Show(AdmResource.ErrCreateUserIsExist, AdmResource.Msgcaption);
                    return false;
                }
            }

            // An empty email is allowed; only a non-empty one is validated.
            if (this.edEmail.Text.Length > 0)
            {
                if (!OrgFunc.EMailCheck(this.edEmail.Text))
                {
                    MsgBox.Show(Resources.WrongEmailConfig, MessageBoxIcon.Error);
                    this.edEmail.Select();
                    return false;
                }
            }


            // Resets the colour set by the duplicate check; CheckFields recolours both required
            // editors itself.
            Login_ultraTextEditor.ForeColor = Color.Black;

            // CheckFields returns true when a field is missing.
            if (CheckFields())
            {
                MsgBox.Show(_IsEdit ? AdmResource.FrmUserCardErrorNotEdit : AdmResource.FrmEduErrorAdditing, AdmResource.Msgcaption);
                return false;
            }
            if (CheckFieldsBySystemNames())
            {
                MsgBox.Show(AdmResource.ErrCreateUserSystemNames, AdmResource.Msgcaption);
                return false;
            }

            ManageUsersDS d;

            // Password rules apply only when a new password is being set. With a secure policy the
            // length and complexity checks come first; example: MinLength 8 and a 5-character
            // entry shows the length warning. The two entries must then match and be non-empty, so
            // an empty password is refused even without a policy.
            if (uCENewPassWord.Checked)
            {
                SecureParams secure = MELVILIAEnvironment.GetObject<IUser>().GetSecureParams();
                if (secure.IsSecure)
                {
                    if (secure.MinLength > New1PWD_ultraTextEditor.Text.Length)
                    {
                        MsgBox.Show(string.Format("Довжина нового пароля має бути не менша ніж {0} знаків.", secure.MinLength), MessageBoxIcon.Warning);
                        return false;
                    }
                    if (!secure.IsPassIsComplex(New1PWD_ultraTextEditor.Text))
                    {
                        MsgBox.Show("Новий пароль має містити знаки мінімум трьох із перерахованих категорій: великі букви, малі букви, цифри, символи.", MessageBoxIcon.Warning);
                        return false;
                    }
                }
                if (New1PWD_ultraTextEditor.Text != New2PWD_ultraTextEditor.Text)
                {
                    MsgBox.Show("Не співпадає новий пароль!", AdmResource.Msgcaption);
                    New1PWD_ultraTextEditor.Focus();
                    return false;
                }
                if (String.IsNullOrEmpty(New1PWD_ultraTextEditor.Text))
                {
                    MsgBox.Show("Введіть новий пароль.", MessageBoxIcon.Warning);
                    return false;
                }
            }

            // заповнюємо датасет для користувачів
            d = new ManageUsersDS();
            // The dataset holds a single row for this user; rcd carries the user code and cd
            // starts at 0, changed to -1 below when role -1 is held.
            ManageUsersDS.IUserRow drIns = d.IUser.NewIUserRow();
            drIns.rcd = _IDuser;
            drIns.cd = 0;
            drIns.cdst = 0;
            drIns.fio = PIB_ultraTextEditor.Text;
            drIns.job = ultraTextEditor2.Text;
            drIns.name = Login_ultraTextEditor.Text;
            drIns.partcode = 0;
            drIns.phones = ultraTextEditor3.Text;
            drIns.email = edEmail.Text;
            drIns.idwg = wgcode;

            // Default: keep the stored value so an update does not alter the password.
            drIns.passwd = oldPwd;
            if (uCENewPassWord.Checked)
            {
                if (string.IsNullOrEmpty(New1PWD_ultraTextEditor.Text))
                    drIns.passwd = "";
                else
                    drIns.passwd = EncodePassword(New1PWD_ultraTextEditor.Text);
                // Remember the new value so a later save without password action sends it again.
                oldPwd = drIns.passwd;

                // Both password actions log the login and full name.
                Client.Globals.CurrentEvent(LogEnum.ADM_PASSWORD, drIns.name + " " + drIns.fio);
            }
            else if (uCEDeleteOldPassWord.Checked)
            {
                // Deleting the password stores an empty string.
                drIns.passwd = "";
                oldPwd = drIns.passwd;

                Client.Globals.CurrentEvent(LogEnum.ADM_PASSWORD, drIns.name + " " + drIns.fio);
            }

            // Checkbox states are stored as 0 or 1.
            drIns.blocked = Convert.ToInt16(uCEBlocked.Checked);
            drIns.LIMITACCESS = Convert.ToInt16(uceLIMITACCESS.Checked);

            d.IUser.AddIUserRow(drIns);
            // The row is committed to Unchanged before the table is handed to the server call.
            d.AcceptChanges();
            if (!_IsEdit)
            {
                ObjHelper.GetManageUsersData.InsertUser(d.IUser);
                //logi
                UCAdminUsers.AddLogUserEvent(LogEnum.ADM_ADD_USER, Login_ultraTextEditor.Text, "");
            }
            else
            {
                // Before updating, the old group name is read from the server and compared by text
                // with the editor; a difference logs a group change. A row without a group counts
                // as an empty name.
                ManageUsersDS.IUserDataTable uTable = ObjHelper.GetManageUsersData.GetUserListByUserId(_IDuser);
                if (uTable != null)
                    if (uTable.Count > 0)
                    {
                        string oldvalue = uTable[0].IsidwgNull() ? string.Empty : ObjHelper.GetManageUsersData.GetWorkGroupsByUserId(_IDuser);
                        if (oldvalue != GR_ultraTextEditor.Text)
                        {
                            UCAdminUsers.AddLogUserEvent(LogEnum.ADM_ADD_USER_GROUP, Login_ultraTextEditor.Text, GR_ultraTextEditor.Text);
                        }
                    }
                // The user row is written here, before the relation checks, so a later refusal
                // below does not undo it.
                ObjHelper.GetManageUsersData.UpdateUser(d.IUser, _IDuser);
                //logi
                UCAdminUsers.AddLogUserEvent(LogEnum.ADM_UPDATE_USER_PROPERTIES, Login_ultraTextEditor.Text, "");
            }

            // The employee link is saved in both modes for the current firm; GetUserPerson gives
            // null after the link is cleared.
            ObjHelper.GetUser.UpdateUserPhysPerson(_IDuser, Client.Globals.CurrentFirm, GetUserPerson());

            //////////////////коригуємо таблицю користувач роль організація шоб ми могли назначати роль без орг, тільки шуоб цю роль була не в жодної
            bool hasNullRole = false;
            // Walks backwards because Delete on an Added row removes it from Rows, which would
            // shift later indexes.
            for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
            {
                ManageRolesDS.rel_user_role_orgRow row = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                // Any live -1 row selects the administrator branch, and those rows are removed
                // from what is sent.
                if ((row.RowState != DataRowState.Deleted) && (row.idrole == -1)) { hasNullRole = true; row.Delete(); }
            }

            // For role -1 the user row is written again with cd -1 and the relation is sent
            // without -1 rows. A fresh in-memory (-1, organisation 0) row is then added back, so
            // the table keeps the same shape InitResources builds for this case and a later save
            // takes this branch again.
            if (hasNullRole)
            {
                //////////выставляем для роли Псевдо Администратора признак, что роль призначена
                drIns.cd = -1;
                ObjHelper.GetManageUsersData.UpdateUser(d.IUser, _IDuser);
                //logi
                UCAdminUsers.AddLogUserEvent(LogEnum.ADM_UPDATE_USER_PROPERTIES, Login_ultraTextEditor.Text, "");
                //////////Заполняем вручную для пользователя группу ролей псевдо администратор

                ZvitInterface.ObjHelper.GetManageRolesData.SetRel_user_role_org(RelUserRoleOrg);

                ManageRolesDS.rel_user_role_orgRow rowRrolOrg = RelUserRoleOrg.Newrel_user_role_orgRow();
                rowRrolOrg.iduser = _IDuser;
                rowRrolOrg.idorg = 0;
                rowRrolOrg.idrole = -1;
                RelUserRoleOrg.Rows.Add(rowRrolOrg);
            }
            else
            {
                //удаляем все пустие коды организацыи
                int cnt = 0;
                int nullrole = 0;
                List<ManageRolesDS.rel_user_role_orgRow> DeletnullOrgRole = new List<ManageRolesDS.rel_user_role_orgRow>();
                foreach (ManageRolesDS.rel_user_role_orgRow r in RelUserRoleOrg.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (r.idorg == 0)
                        {
                            cnt = 0;
                            foreach (ManageRolesDS.rel_user_role_orgRow rc in RelUserRoleOrg.Rows)
                            {
                                if (rc.RowState != DataRowState.Deleted)
                                {
                                    if (r.idrole == rc.idrole && r.iduser == rc.iduser && rc.idorg != 0)
                                    {
                                        cnt++;
                                    }
                                }
                            }
                            // если у этой роли нет не пустих кодов организации, запоминаем ее для удаления
                            if (cnt == 0) { nullrole++; DeletnullOrgRole.Add(r); }
                        }
                    }
                }
                if (DeletnullOrgRole != null)
                {
                    if (nullrole != 0)
                    {
                        // The user must agree to drop roles without organisations; No returns
                        // false with the relation untouched and the control still modified.
                        if (MsgBox.Show(AdmResource.DelRolesWithoutOrgs, AdmResource.Msgcaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            foreach (ManageRolesDS.rel_user_role_orgRow rd in DeletnullOrgRole)
                            {
                                // Remove takes the rows out of the table instead of marking them
                                // Deleted.
                                RelUserRoleOrg.Rows.Remove(rd);
                            }
                        }
                        else return false;
                    }
                }


                // Every remaining organisation-0 placeholder is marked Deleted, so only real
                // role–organisation pairs stay live.
                for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                {
                    ManageRolesDS.rel_user_role_orgRow row = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                    if ((row.RowState != DataRowState.Deleted) && (row.idorg == 0))
                    {
                        row.Delete();
                    }
                }
                // After sending, the relation and role list are reloaded from the server so memory
                // matches what was saved. The grid and roliRolecust receive separate tables from
                // two calls; later handlers rebind the grid to roliRolecust.
                ZvitInterface.ObjHelper.GetManageRolesData.SetRel_user_role_org(RelUserRoleOrg);
                RelUserRoleOrg = ZvitInterface.ObjHelper.GetManageRolesData.GetRelUserRoleOrgs(_IDuser);
                bsUsersRoles.DataSource = ZvitInterface.ObjHelper.GetManageUsersData.GetRoleCustByUserIdFromRel(_IDuser);
                roliRolecust = ZvitInterface.ObjHelper.GetManageUsersData.GetRoleCustByUserIdFromRel(_IDuser);
            }
            // From now on the control edits an existing user.
            _IsEdit = true;
            this.SetModified(false);
            return true;
        }

        /// <summary>
        /// Hashes the UTF-16 bytes of salt followed by password with SHA-1 and returns Base64.
        /// Example: password "ab" with empty salt hashes 4 bytes into 20, which Base64 writes as 28
        /// characters.
        /// </summary>
        private string EncodePassword(string pass, string salt)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(pass);
            byte[] src = Encoding.Unicode.GetBytes(salt);
            byte[] dst = new byte[src.Length + bytes.Length];
            Buffer.BlockCopy(src, 0, dst, 0, src.Length);
            Buffer.BlockCopy(bytes, 0, dst, src.Length, bytes.Length);
            HashAlgorithm algorithm = HashAlgorithm.Create("SHA1");
            byte[] inArray = algorithm.ComputeHash(dst);
            return Convert.ToBase64String(inArray);
        }

        private string EncodePassword(string pass)
        {
            // Uses an empty salt, so equal passwords always give equal stored values.
            return this.EncodePassword(pass, string.Empty);
        }

        private void InitUsers()
        {
            // For an existing user, fields come from the first returned row; an empty or null
            // result leaves them blank. Null columns become empty text, 0 or unchecked.
            if (_IsEdit)
            {
                ManageUsersDS.IUserDataTable uTable = ObjHelper.GetManageUsersData.GetUserListByUserId(_IDuser);

                if (uTable == null || uTable.Count == 0) return;

                this.PIB_ultraTextEditor.Text = uTable[0].IsfioNull() ? string.Empty : uTable[0].fio;
                // The Tag keeps the typed full name so SetUserPerson can restore it when the
                // employee link is cleared.
                this.PIB_ultraTextEditor.Tag = PIB_ultraTextEditor.Text;
                this.ultraTextEditor2.Text = uTable[0].IsjobNull() ? string.Empty : uTable[0].job;
                this.GR_ultraTextEditor.Text = uTable[0].IsidwgNull() ? string.Empty :
                    ObjHelper.GetManageUsersData.GetWorkGroupsByUserId(_IDuser);
                // 0 means the user has no work group.
                wgcode = uTable[0].IsidwgNull() ? 0 : uTable[0].idwg;
                this.Login_ultraTextEditor.Text = uTable[0].IsnameNull() ? string.Empty : uTable[0].name;
                oldPwd = uTable[0].IspasswdNull() ? string.Empty : uTable[0].passwd;
                this.ultraTextEditor3.Text = uTable[0].IsphonesNull() ? string.Empty : uTable[0].phones;
                this.edEmail.Text = uTable[0].IsemailNull() ? string.Empty : uTable[0].email;
                // The blocked checkbox is shown only to administrators and, like the access flag,
                // cannot be changed for user code 0.
                this.uCEBlocked.Visible = ZvitClientInterface.Client.Globals.IsAdministrator();
                this.uCEBlocked.Checked = !uTable[0].IsblockedNull() && uTable[0].blocked != 0;
                this.uCEBlocked.Enabled = _IDuser != 0;
                this.uceLIMITACCESS.Checked = !uTable[0].IsLIMITACCESSNull() && uTable[0].LIMITACCESS != 0;
                this.uceLIMITACCESS.Enabled = _IDuser != 0;
                string drfo, name;
                // SetUserPerson runs only when a link exists; it marks the control modified, which
                // InitResources clears afterwards.
                if (ObjHelper.GetUser.GetUserPhysPerson(_IDuser, ZvitClientInterface.Client.Globals.CurrentFirm, out drfo, out name))
                    SetUserPerson(drfo, name);
            }
            else
            {
                // A new user shows only the name of the work group given by the caller, if any.
                if (wgcode != 0)
                {
                    this.GR_ultraTextEditor.Text = ObjHelper.GetManageUsersData.GetWorkGroupnameByUserId(wgcode);
                }
            }
        }

        /// <summary>
        /// Applies subsystem colours, loads the role list and relation, builds grid controllers,
        /// fills the fields, and finally clears the modified flag.
        /// </summary>
        private void InitResources()
        {
            Color clr = Client.Globals.MainWindow.GetSubSysColor(SubSystems.CFG);
            zvitClrPnlLeft.BackColor = clr;
            zvitClrPnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();

            ultraLabel8.Appearance.BackColor = clr;
            ultraLabel9.Appearance.BackColor = clr;
            ultraLabel10.Appearance.BackColor = clr;
            zvitColorLabel1.Appearance.BackColor = clr;

            // For a user the server reports as administrator, the role list is the single list
            // from GetRolePsevdoAdmin and the relation gets one in-memory row with role -1 and
            // organisation 0; the relation table itself stays the empty one created with the
            // field.
            if (ObjHelper.GetUser.CheckUserAdministrator(_IDuser))
            {
                /////Тут собираем информацыю про псевдо администратора
                roliRolecust = ZvitInterface.ObjHelper.GetManageUsersData.GetRolePsevdoAdmin();

                bsUsersRoles.DataSource = roliRolecust;
                ManageRolesDS.rel_user_role_orgRow rowRrolOrg = RelUserRoleOrg.Newrel_user_role_orgRow();
                rowRrolOrg.iduser = _IDuser;
                rowRrolOrg.idorg = 0;
                rowRrolOrg.idrole = -1;
                RelUserRoleOrg.Rows.Add(rowRrolOrg);
            }
            else
            {
                // For other users both role list and relation come from the server.
                roliRolecust = ZvitInterface.ObjHelper.GetManageUsersData.GetRoleCustByUserIdFromRel(_IDuser);
                bsUsersRoles.DataSource = roliRolecust;
                RelUserRoleOrg = ZvitInterface.ObjHelper.GetManageRolesData.GetRelUserRoleOrgs(_IDuser);
            }

            // Set before InitUsers, which replaces it for an existing user.
            Login_ultraTextEditor.Text = _loginUser;

            // Makes the first role active so the roles page opens with a row.
            UltraGridRow ircc = gridUserRoles.GetRow(ChildRow.First);
            gridUserRoles.ActiveRow = ircc;

            ultraLabel1.Text = AdmResource.FrmEduFio;
            ultraLabel6.Text = AdmResource.FrmEduJob;
            ultraLabel2.Text = AdmResource.FrmEduLogin;
            ultraLabel7.Text = AdmResource.FrmEduPhone;

            // Created after the grids are bound so they see the bound bands.
            GridcontrR = new ZvitClientInterface.GridController(gridUserRoles);
            GridcontrOrg = new ZvitClientInterface.GridController(gridRolesOrg);

            GridcontrOrg.HideLatinCaptions();

            // InitUsers writes editors whose TextChanged handlers mark the control modified, so
            // SetModified(false) must come after it.
            InitUsers();
            GridcontrOrg.FilterOff(true);
            GridcontrR.FilterOff(true);
            this.SetModified(false);

        }

        /// <summary>
        /// Merges the dialog roles in roles into roliRolecust and RelUserRoleOrg. isadministrator
        /// means the dialog returned role -1; adm means the user already has it. If both are true
        /// nothing changes.
        /// </summary>
        private void MergeDTRole()
        {
            int cnt = 0;

            bool isadministrator = false;
            bool adm = false;
            foreach (ManageUsersDS.RoleCustRow u in roles.RoleCust)
            {
                if (u.code == -1) { isadministrator = true; }
            }

            foreach (ManageUsersDS.RoleCustRow u in roliRolecust)
            {
                if ((u.RowState != DataRowState.Deleted) && (u.code == -1)) { adm = true; }
            }

            if (isadministrator && adm) return;

            // For a user who holds -1 and gets ordinary roles: Cancel stops, Yes marks every role
            // and relation row Deleted, No continues, and the merge loop below then deletes the -1
            // row.
            if (adm)
            {
                DialogResult drat = MsgBox.Show(String.Format(AdmResource.AskUserIsAdminDelRole, Login_ultraTextEditor.Text), MessageBoxButtons.YesNoCancel);
                if (drat == DialogResult.Cancel) return;
                if (drat == DialogResult.Yes)
                {
                    for (int i = roliRolecust.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageUsersDS.RoleCustRow r = (ManageUsersDS.RoleCustRow)roliRolecust.Rows[i];
                        if (r.RowState != DataRowState.Deleted)
                        {
                            r.Delete();
                        }
                    }

                    for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageRolesDS.rel_user_role_orgRow r = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                        if (r.RowState != DataRowState.Deleted)
                        {
                            r.Delete();
                        }
                    }

                   
                }
            }
           bool res = false;

            // Assigning role -1 requires the current user id to be 0 and a confirmation; other
            // users get a warning and nothing is merged.
            if (isadministrator)
            {
                if (Client.Globals.UserID == 0)
                {
                    DialogResult admhasrole = MsgBox.Show(AdmResource.AskUserHaveRoleMakeAdmin, MessageBoxButtons.YesNo);
                    if (admhasrole == DialogResult.No || admhasrole == DialogResult.Cancel) return;
                    res = true;
                }
                else { MsgBox.Show("Недостатньо прав для призначення ролі Адміністратор", MessageBoxIcon.Warning); return; }

            }

            // In the -1 case each dialog row first deletes all live rows and is then imported, so
            // only the last dialog row stays live. Otherwise any live -1 row is deleted and each
            // dialog role is imported once. Example: existing roles 3 and 5, dialog roles 5 and 8:
            // only 8 is imported.
            foreach (ManageUsersDS.RoleCustRow u in roles.RoleCust)
            {
                if (isadministrator && res)
                {
                    for (int i = roliRolecust.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageUsersDS.RoleCustRow r = (ManageUsersDS.RoleCustRow)roliRolecust.Rows[i];
                        if (r.RowState != DataRowState.Deleted)
                        {
                            r.Delete();
                        }
                    }
                    roliRolecust.ImportRow(u);

                }
                else
                {
                    cnt = 0;
                    for (int i = roliRolecust.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageUsersDS.RoleCustRow rc = (ManageUsersDS.RoleCustRow)roliRolecust.Rows[i];
                        if (rc.RowState != DataRowState.Deleted)
                        {
                            if (rc.code == -1) { rc.Delete(); }
                            if ((rc.RowState != DataRowState.Deleted) && (rc.code == u.code))
                            {
                                cnt++;
                            }
                        }
                    }

                    if (cnt == 0)
                        roliRolecust.ImportRow(u);
                }

            }
            // Same rule for the relation: the -1 case keeps a single (user, role, 0) row;
            // otherwise a role with no relation row gets an organisation-0 placeholder that must
            // receive an organisation before saving.
            foreach (ManageUsersDS.RoleCustRow ul in roles.RoleCust)
            {
                if (isadministrator && res)
                {
                    for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageRolesDS.rel_user_role_orgRow rc = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                        if (rc.RowState != DataRowState.Deleted)
                            rc.Delete();
                    }

                    // Positional Add relies on the column order iduser, idrole, idorg.
                    this.RelUserRoleOrg.Rows.Add(_IDuser, ul.code, 0);
                }
                else
                {
                    cnt = 0;
                    for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageRolesDS.rel_user_role_orgRow rc = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                        if (rc.RowState != DataRowState.Deleted)
                        {
                            if (rc.iduser == _IDuser && rc.idrole == ul.code)
                            {
                                cnt++;
                            }
                        }
                    }

                    if (cnt == 0)
                        this.RelUserRoleOrg.Rows.Add(_IDuser, ul.code, 0);
                }
            }


            // Rebinds the grid to the merged table and activates the last row's name cell.
            bsUsersRoles.DataSource = roliRolecust;
            gridUserRoles.ActiveCell = null;
            gridUserRoles.ActiveRow = null;
            UltraGridRow ircc = gridUserRoles.GetRow(ChildRow.Last);
            gridUserRoles.ActiveRow = ircc;

            gridUserRoles.ActiveCell = gridUserRoles.ActiveRow.Cells["name"];

        }

        /// <summary>
        /// Adds each dialog (user, role, organisation) triple not already live in RelUserRoleOrg.
        /// Example: live (9,5,10) and dialog rows (9,5,10),(9,5,11) add only (9,5,11).
        /// </summary>
        private void MergeDTOrgs()
        {
            // сравниваем row
            int cnt = 0;
            foreach (ManageRolesDS.rel_user_role_orgRow o in orgs.rel_user_role_org)
            {
                cnt = 0;
                for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                {
                    ManageRolesDS.rel_user_role_orgRow rc = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                    if (rc.RowState != DataRowState.Deleted)
                    {
                        if (rc.iduser == o.iduser && rc.idrole == o.idrole && rc.idorg == o.idorg)
                        {
                            cnt++;
                        }
                    }
                }

                if (cnt == 0)
                    RelUserRoleOrg.Rows.Add(o.iduser, o.idrole, o.idorg);
            }
        }

        #region Action

        /// <summary>
        /// Opens the role picker with role code 0 and merges the result; the control is marked
        /// modified on OK even when no rows came back.
        /// </summary>
        private void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (this._selectedMenuItem == 1)
            {
                FormAccessRolesAddRole f = new FormAccessRolesAddRole(_IDuser, 0);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    roles = f.UsersRolesDS;
                    if (roles.RoleCust != null && roles.RoleCust.Rows.Count != 0)
                        MergeDTRole();
                    SetModified(true);
                }
            }
        }

        private void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // Deletes the selected role rows, or only the active row when nothing is selected;
            // with neither it does nothing.
            UltraGridRow cur = GetActiveRow(gridUserRoles);
            var rows = GetSelectedRows(gridUserRoles);
            if (cur == null && rows == null) return;
            if (rows == null) rows = new List<UltraGridRow> { cur };


            // Thanks to && the prompt appears only on the roles page.
            if (this._selectedMenuItem == 1 && MsgBox.Show(AdmResource.UCRoleEditorDelRoleMsg, AdmResource.Msgcaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int j = 0; j < rows.Count; j++)
                {
                    // Each role code deletes its role rows and every live relation row of this
                    // user with that role.
                    long roleId = Convert.ToInt64(rows[j].Cells["code"].Value);
                    for (int i = roliRolecust.Rows.Count - 1; i >= 0; i--)
                    {
                        ManageUsersDS.RoleCustRow r = (ManageUsersDS.RoleCustRow)roliRolecust.Rows[i];
                        if (r.RowState != DataRowState.Deleted && r.code == roleId)
                        {
                            r.Delete();
                        }
                    }

                    if (this.RelUserRoleOrg != null)
                    {
                        for (int i = RelUserRoleOrg.Rows.Count - 1; i >= 0; i--)
                        {
                            ManageRolesDS.rel_user_role_orgRow r = (ManageRolesDS.rel_user_role_orgRow)RelUserRoleOrg.Rows[i];
                            if (r.RowState != DataRowState.Deleted)
                            {
                                if (r.iduser == _IDuser && r.idrole == roleId)
                                    r.Delete();

                            }
                        }
                    }

                }
                bsUsersRoles.DataSource = roliRolecust;



                // After deletion the last remaining role becomes active and the organisation grid
                // is refilled for it; with no role left it is filled with -1 as the role code.
                UltraGridRow _row = gridUserRoles.GetRow(ChildRow.Last);
                gridUserRoles.ActiveRow = _row;
                if (_row != null)
                {
                    this.bsRoleOrg.DataSource = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, Convert.ToInt64(_row.Cells["code"].Value), this.RelUserRoleOrg);
                }
                else
                {
                    this.bsRoleOrg.DataSource = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, -1, this.RelUserRoleOrg);
                }

                SetModified(true);
                UpdateMenu();
            }
        }

        private void add_org_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // Runs only on the roles page and when the server returns a user row for this code.
            if (this._selectedMenuItem == 1 && ObjHelper.GetManageUsersData.GetUserListByUserId(_IDuser) != null)
            {
                /////Проверяем что выбрана роль к которой мы будем присоединять организацию
                var rows = GetSelectedRows(gridUserRoles);
                if ((rows == null) || (rows.Count == 0))
                {
                    MsgBox.Show("Не обрано жодної ролі", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The dialog is opened for the first selected role; its result is copied to other
                // selected roles below.
                FormAccessRolesAddRole f = new FormAccessRolesAddRole(_IDuser, Convert.ToInt64(rows[0].Cells["code"].Value));
                if (f.ShowDialog() == DialogResult.OK)
                {
                    orgs = f.RolesOrgsDS;
                    if (orgs != null && orgs.rel_user_role_org != null)
                    {
                        // For several roles, each dialog organisation is copied to every other
                        // selected role. The inner loop stops at the first dialog row whose role
                        // equals the current one. Example: dialog rows (5,10),(5,11), selected
                        // roles 5 and 7: role 5 adds nothing, role 7 gets (7,10) and (7,11).
                        if (rows.Count > 1)
                        {
                            ManageRolesDS TempDs = new ManageRolesDS();
                            TempDs.rel_user_role_org.Merge(orgs.rel_user_role_org);
                            foreach (var row in rows)
                            {
                                long roleid = Convert.ToInt64(row.Cells["code"].Value);
                                foreach (ManageRolesDS.rel_user_role_orgRow ro in TempDs.rel_user_role_org.Rows)
                                {
                                    if (roleid == Convert.ToInt64(ro.idrole)) break;
                                    ManageRolesDS.rel_user_role_orgRow TempRow = orgs.rel_user_role_org.Newrel_user_role_orgRow();
                                    TempRow.idrole = roleid;
                                    TempRow.iduser = this._IDuser;
                                    TempRow.idorg = ro.idorg;
                                    orgs.rel_user_role_org.Addrel_user_role_orgRow(TempRow);
                                    orgs.AcceptChanges();
                                }
                            }
                        }

                        MergeDTOrgs();
                    }
                    // Several roles refresh the grid through the selection handler, which shows
                    // only organisations common to all; one role shows its own list.
                    if (rows.Count > 1)
                    {
                        this.gridUserRoles_AfterSelectChange(null, null);
                    }
                    else
                    {
                        this.bsRoleOrg.DataSource = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, Convert.ToInt64(rows[0].Cells["code"].Value), this.RelUserRoleOrg);
                    }

                    // Activates the last organisation row so the menu finds an active row.
                    UltraGridRow _row = gridRolesOrg.GetRow(ChildRow.Last);
                    gridRolesOrg.ActiveRow = _row;

                    SetModified(true);
                    UpdateMenu();
                }
            }
        }

        private void del_org_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // Needs role rows, a selected role, and a selected or active organisation.
            if (this.gridUserRoles.Rows.Count == 0) return;
            if (this._selectedMenuItem == 1)
            {
                var cure = GetSelectedRows(gridUserRoles);
                if (cure == null || cure.Count == 0) return;
                UltraGridRow curd = GetActiveRow(gridRolesOrg);
                var curid = GetSelectedRows(gridRolesOrg);
                if (curd == null && curid == null) return;
                if (curid == null) curid = new List<UltraGridRow> { curd };
                if (MsgBox.Show(AdmResource.UCRoleEditorDelOrgMsg, AdmResource.Msgcaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (this.RelUserRoleOrg != null)
                    {
                        // Marks Deleted every live relation row of this user for each pair of
                        // selected role and selected organisation. Example: roles 5 and 7 with
                        // organisation 10 delete (5,10) and (7,10) if present.
                        foreach (var curr in cure)
                        {
                        foreach (var curo in curid)
                        {
                            for (int i = 0; i < this.RelUserRoleOrg.Rows.Count; i++)
                            {
                                ManageRolesDS.rel_user_role_orgRow r = (ManageRolesDS.rel_user_role_orgRow)this.RelUserRoleOrg.Rows[i];
                                if (r.RowState != DataRowState.Deleted)
                                {
                                        if (r.iduser == this._IDuser && r.idrole == Convert.ToInt64(curr.Cells["code"].Value) && r.idorg == Convert.ToInt64(curo.Cells["code"].Value))
                                        r.Delete();
                                }
                            }
                        }
                    }
                    }
                    // Refreshes the organisation grid the same way add_org_Execute does.
                    if (cure.Count > 1)
                    {
                        this.gridUserRoles_AfterSelectChange(null, null); 
                    }
                    else
                    {
                        this.bsRoleOrg.DataSource = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, Convert.ToInt64(cure[0].Cells["code"].Value), this.RelUserRoleOrg);
                    }
                    UltraGridRow rorg = gridRolesOrg.GetRow(ChildRow.Last);
                    gridRolesOrg.ActiveRow = rorg;

                    SetModified(true);
                    UpdateMenu();
                }
            }
        }

        private void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            // The result is not needed here; a failed save already showed its message and left the
            // control modified.
            SaveUserProperties();
        }

        private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Turns on the controller filters and allows row filtering in both grids together.
            GridcontrR.FilterOn();
            GridcontrOrg.FilterOn();
            gridRolesOrg.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridUserRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
        }

        private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Reverses filter_on_Execute for both grids.
            GridcontrOrg.FilterOff();
            GridcontrR.FilterOff();
            gridRolesOrg.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            gridUserRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        #endregion

        ////////////////////////////////////////////////

        private UltraGridRow GetActiveRow(UltraGrid grid)
        {
            // The active row wins; otherwise the first selected row; null when the grid has
            // neither.
            if (grid.ActiveRow != null) return grid.ActiveRow;
            var selected = GridController.GetSelectedRows(grid, false);
            if (selected == null || selected.Length == 0) return null;
            return selected[0] as UltraGridRow;
        }

        private List<UltraGridRow> GetSelectedRows(UltraGrid grid)
        {
            // Keeps only data rows and returns null instead of an empty list, so callers test for
            // null.
            object[] rows = GridController.GetSelectedRows(grid, false);
            List<UltraGridRow>  _rows = new List<UltraGridRow>();
            foreach(object row in rows)
            {
                UltraGridRow _row = row as UltraGridRow;
                if (row != null && _row.IsDataRow) _rows.Add(_row);
            }
            return (_rows.Count!=0)?_rows : null;
        }

        private bool CheckFields()
        {
            // Returns true when a field is missing; the full name and login editors turn red when
            // empty and black otherwise.
            bool isError = false;
            if (string.IsNullOrEmpty(this.PIB_ultraTextEditor.Text))
            {
                PIB_ultraTextEditor.ForeColor = Color.Red;
                isError = true;
            }
            else
                PIB_ultraTextEditor.ForeColor = Color.Black;

            if (string.IsNullOrEmpty(this.Login_ultraTextEditor.Text))
            {
                Login_ultraTextEditor.ForeColor = Color.Red;
                isError = true;
            }
            else
            {
                Login_ultraTextEditor.ForeColor = Color.Black;
            }
            return isError;
        }

        private bool CheckFieldsBySystemNames()
        {
            // Exact, case-sensitive comparison of full name and login against three spellings of
            // the administrator name; true blocks the save. Text with extra spaces does not match.
            return (PIB_ultraTextEditor.Text == "Адміністратор" || PIB_ultraTextEditor.Text == "Администратор" ||
                PIB_ultraTextEditor.Text == "Administrator" || Login_ultraTextEditor.Text == "Адміністратор" ||
                Login_ultraTextEditor.Text == "Администратор" || Login_ultraTextEditor.Text == "Administrator");
        }

        #region Utils

        private void ulvNav_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            // Item keys "0" and "1" are tab indexes, matching the navigation items built in
            // InitializeComponent.
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[Convert.ToInt32(e.Item.Key)];
            this._selectedMenuItem = Convert.ToInt32(e.Item.Key);
            // On the roles page the first row's name cell is activated if needed and the grid
            // focused, because add and delete role require focus in that grid.
            if (this._selectedMenuItem == 1 && gridUserRoles.DataSource != null && gridUserRoles.Rows.Count > 0)
            {
                if (gridUserRoles.ActiveCell == null)
                    gridUserRoles.ActiveCell = gridUserRoles.Rows[0].Cells["name"];
                gridUserRoles.Focus();
            }
            UpdateMenu();
        }

        /// <summary>
        /// Also wired to the login, job, phone and first new-password editors; each call filters
        /// the full-name editor's text, refreshes the password buttons and marks the control
        /// modified. Every occurrence of a disallowed character is removed. Example: "Іван2" loses
        /// '2' (code 50), shows the message and becomes "Іван". '0' and '9' fail the first test but
        /// are removed by the second.
        /// </summary>
        private void PIB_ultraTextEditor_TextChanged(object sender, EventArgs e)
        {
            VisibleShowPasswordBtn();
            string oldValue = PIB_ultraTextEditor.Text;
            string newValue = PIB_ultraTextEditor.Text;
            for (int i = 0; i < oldValue.Length; i++)
            {
                var codeChar = (int)oldValue[i];

                // оставляем кирилицу, латиницу и пробелы
                if (codeChar > 48 && codeChar < 57)
                {
                    newValue = newValue.Replace(oldValue[i].ToString(), ""); ;
                }
                else if (!(codeChar >= 65 && codeChar <= 90) && // A-Z
                    !(codeChar >= 97 && codeChar <= 122) && // a-z
                    !(codeChar >= 1040 && codeChar <= 1103) && // A-Я я-а
                    !(codeChar == 8) && // Backspace
                    !(codeChar == 46) &&
                    !(codeChar == 1110) && // і
                    !(codeChar == 1030) && // І
                    !(codeChar == 1111) && // ї
                    !(codeChar == 1108) && // є
                    !(codeChar == 1031) && // Ї
                    !(codeChar == 1028) && // Є
                    !(codeChar == 32) && // space
                    !(codeChar == 39) && // '
                    !(codeChar == 1169) && // ґ
                    !(codeChar == 1168)) // Ґ
                {
                    newValue = newValue.Replace(oldValue[i].ToString(), "");
                }
            }

            // Detached while writing the filtered text so the assignment does not call this
            // handler again.
            PIB_ultraTextEditor.TextChanged -= PIB_ultraTextEditor_TextChanged;
            if (oldValue.Length > newValue.Length)
            {
                MsgBox.Show(AdmResource.NeedToInCirilic, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PIB_ultraTextEditor.Text = newValue;
            }
            PIB_ultraTextEditor.TextChanged += PIB_ultraTextEditor_TextChanged;
            SetModified(true);
        }

        /// <summary>
        /// Also wired to AfterRowActivate. Takes the role code from the active cell's row and then
        /// the active row, returning early on a filter row, and refills the organisation grid for
        /// that role from the in-memory relation.
        /// </summary>
        private void gridUserRoles_AfterCellActivate(object sender, EventArgs e)
        {
            RoleIdInRole = 0;
            if (gridUserRoles.ActiveCell == null || gridUserRoles.ActiveCell.IsFilterRowCell) return;
            RoleIdInRole = Convert.ToInt64(gridUserRoles.ActiveCell.Row.Cells["code"].Value);

            if (gridUserRoles.ActiveRow == null || gridUserRoles.ActiveRow.IsFilterRow) return;
            RoleIdInRole = Convert.ToInt64(gridUserRoles.ActiveRow.Cells["code"].Value);

            bsRoleOrg.DataSource = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, RoleIdInRole, RelUserRoleOrg);
            UpdateMenu();

        }

        /// <summary>
        /// Only the menu depends on activation in the organisation grid.
        /// </summary>
        private void gridRolesOrg_AfterCellActivate(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        private void PIB_ultraTextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            var presedChar = e.KeyChar;
            var codeChar = (int)e.KeyChar;

            // Characters typed while Ctrl is held are not filtered.
            if (cntrlDown) return;

            // оставляем кирилицу, латиницу и пробелы
            if (!(codeChar == 32) &&
                !(presedChar >= 'A' && presedChar <= 'Z') && // A-Z
                !(presedChar >= 'a' && presedChar <= 'z') && // a-z
                !(presedChar >= 'А' && presedChar <= 'я') && // А-я
                !(presedChar == '.') &&
                !(presedChar == 'і') && // і
                !(presedChar == 'І') && // І
                !(presedChar == 'ї') && // ї
                !(presedChar == 'Ї') && // Ї
                !(presedChar == 'є') && // є
                !(presedChar == 'Є') && // Є
                !(presedChar == 'Ґ') && // Ґ
                !(presedChar == 'ґ') && // ґ
                !(presedChar == '\'') &&
                !(presedChar == '\b'))
            {
                e.Handled = true;
                MsgBox.Show(AdmResource.NeedToInCirilic, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if ((presedChar == ' '))
            {
                // чтоб не переключить виджет в "группировка по критерию"
                e.Handled = false;
            }
        }

        /// <summary>
        /// Ctrl+A, Ctrl+C and Ctrl+V are carried out here. Every Ctrl combination then suppresses
        /// its KeyPress and sets cntrlDown; any key release clears it.
        /// </summary>
        private void PIB_ultraTextEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.A | Keys.Control))
            {
                PIB_ultraTextEditor.SelectAll();
            }
            else if (e.KeyData == (Keys.C | Keys.Control))
            {
                PIB_ultraTextEditor.Copy();
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                PIB_ultraTextEditor.Paste();
            }

            if (e.Control)
            {
                e.SuppressKeyPress = true;
                this.cntrlDown = true;
            }
        }

        private void PIB_ultraTextEditor_KeyUp(object sender, KeyEventArgs e)
        {
            this.cntrlDown = false;
        }
        #endregion


        /// <summary>
        /// Reloads all work groups into manageUsersDS1 for the picker; OK stores the chosen code
        /// and name. The group change is logged only at save by comparing names.
        /// </summary>
        private void GR_ultraTextEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ManageUsersDS.WorkgroupsDataTable dt = ObjHelper.GetManageUsersData.GetTableWorkGroups();
            manageUsersDS1.Workgroups.Clear();
            manageUsersDS1.Workgroups.Merge(dt, true);

            using (FormSelectUserGrp f = new FormSelectUserGrp(manageUsersDS1.Workgroups, -1))
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                wgcode = f.grpId;

                GR_ultraTextEditor.Text = f.grpName;

                SetModified(true);
            }
        }

        /// <summary>
        /// Shows organisations for the selected roles. Codes come from selected rows, or from
        /// selected cells when a non-filter cell is active, plus the active role. Several roles
        /// show only organisations common to all. Example: role 5 has {10,11,12} and role 7
        /// {11,12,13}, so {11,12} is shown. Organisation handlers call it with null arguments,
        /// which it ignores.
        /// </summary>
        private void gridUserRoles_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.OrgIntrS = null;
            List<long> ids = new List<long>();
            long actroleidf = 0;

            if (gridUserRoles.ActiveCell == null || gridUserRoles.ActiveCell.IsFilterRowCell)
            {
                if (gridUserRoles.ActiveRow == null || gridUserRoles.ActiveRow.IsFilterRow) return;
                actroleidf = Convert.ToInt64(gridUserRoles.ActiveRow.Cells["CODE"].Value);
                if (gridUserRoles.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in gridUserRoles.Selected.Rows)
                    {
                        if (!ids.Contains(Convert.ToInt64(row.Cells["CODE"].Value)))
                            ids.Add(Convert.ToInt64(row.Cells["CODE"].Value));
                    }
                }
            }
            else
            {
                actroleidf = Convert.ToInt64(gridUserRoles.ActiveCell.Row.Cells["CODE"].Value);
                if (gridUserRoles.Selected.Cells.Count > 0)
                {
                    foreach (UltraGridCell cell in gridUserRoles.Selected.Cells)
                    {
                        if (!ids.Contains(Convert.ToInt64(cell.Row.Cells["CODE"].Value)))
                            ids.Add(Convert.ToInt64(cell.Row.Cells["CODE"].Value));
                    }
                }
            }

            // A code of 0 means no role was read and is not added.
            if (actroleidf != 0 && !ids.Contains(actroleidf)) { ids.Add(actroleidf); }

            OrgIntrS = ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, actroleidf, RelUserRoleOrg);
            if (ids.Count > 1)
            {
                this.bsRoleOrg.DataSource = this.OrgIntrS;
                for (int i = 0; i < ids.Count; i++)
                {
                    if (this.OrgIntrS != null)
                    {
                        // Each step narrows the same table, so the grid ends bound to the final
                        // intersection.
                        this.OrgIntrS = Intersect(OrgIntrS, ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, ids[i], RelUserRoleOrg));
                    }
                }

                if (OrgIntrS != null)
                    this.bsRoleOrg.DataSource = this.OrgIntrS;
            }
            else
            {
                this.bsRoleOrg.DataSource = ObjHelper.GetManageRolesData.GetOrgByRoleIdPlusNew(_IDuser, actroleidf, RelUserRoleOrg); ;
            }
            UpdateMenu();
        }


        /// <summary>
        /// Deletes from ints, walking backwards, every row whose code is absent from dt2;
        /// AcceptChanges then removes them. The input table is changed and returned.
        /// </summary>
        private ManageRolesDS.OrgDataTable Intersect(ManageRolesDS.OrgDataTable ints, ManageRolesDS.OrgDataTable dt2)
        {
            int feld = 0;
            for (int i = ints.Rows.Count - 1; i >= 0; i--)
            {
                ManageRolesDS.OrgRow rc = (ManageRolesDS.OrgRow)ints.Rows[i];
                feld = 0;
                foreach (ManageRolesDS.OrgRow u in dt2)
                {
                    if (rc.code == u.code)
                        feld++;
                }
                if (feld == 0) { ((DataRow)rc).Delete(); }
            }
            ints.AcceptChanges();
            return ints;
        }



        private void edPerson_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Button keys "edit" and "del" are set on edPerson in InitializeComponent.
            switch (e.Button.Key)
            {
                case "edit": EditUserPerson(); break;
                case "del": DelUserPerson(); break;
            }
        }


        private void EditUserPerson()
        {
            // Looks up an employee record starting from the current link; an empty result leaves
            // everything unchanged.
            Dictionary<string, object> record = FormZvitSpr.GetRecord(250, GetUserPerson());
            if (record != null && record.Count != 0)
            {
                SetUserPerson(record["NUM"]?.ToString(), record["NAME"]?.ToString());
                string email = record["EMAIL"]?.ToString();
                // The email is taken from the record only when it has one.
                this.edEmail.Text = (string.IsNullOrEmpty(email) ? this.edEmail.Text : email); 
            }
        }

        private void DelUserPerson()
        {
            // Clears the link, which restores the manually typed full name.
            SetUserPerson(null, null);
        }

        /// <summary>
        /// edPerson.Tag keeps the identifier and the text shows identifier and name. With a link,
        /// the full name comes from the record and cannot be edited; without one, the name saved in
        /// PIB_ultraTextEditor.Tag returns and editing is allowed. Both null give a single space as
        /// text.
        /// </summary>
        private void SetUserPerson(string drfo, string name)
        {
            edPerson.Text = drfo + " " + name;
            edPerson.Tag = drfo;
            if (string.IsNullOrEmpty(drfo))
            {
                PIB_ultraTextEditor.Text = PIB_ultraTextEditor.Tag?.ToString();
                PIB_ultraTextEditor.Enabled = true;
            }
            else
            {
                PIB_ultraTextEditor.Text = name;
                PIB_ultraTextEditor.Enabled = false;
            }
            SetModified(true);
        }

        private string GetUserPerson()
        {
            // Null when no employee is linked.
            return edPerson.Tag?.ToString();
        }


        private void edEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            //проверка: разрешённые символы при вводе проверяемого текстового поля
            if (!OrgFunc.EmailSymbolCheck(Convert.ToString(e.KeyChar)))
            {
                e.Handled = true;
                return;
            }
        }

        private void edEmail_TextChanged(object sender, EventArgs e)
        {
            SetModified(true);
        }

        /// <summary>
        /// Wired to the second new-password editor; the first one reaches VisibleShowPasswordBtn
        /// through PIB_ultraTextEditor_TextChanged.
        /// </summary>
        private void UTePassword_TextChanged(object sender, EventArgs e)
        {
            VisibleShowPasswordBtn();
        }

        private void UTePassword_MouseDown(object sender, MouseEventArgs e)// показываем пароль по нажатию кнопки
        {

            UltraTextEditor pass = (UltraTextEditor)sender;
            // Unmasks only for a press within the right-hand button's width from the right edge.
            // Example: width 300 and button width 23 reveal for X above 277.
            if (pass.Width - e.X < pass.ButtonsRight[0].WidthResolved)
            {
                pass.PasswordChar = '\0';
            }
        }

        private void UTePassword_MouseUp(object sender, MouseEventArgs e) // скрываем пароль обратно когда отпускаем кнопку
        {
            UltraTextEditor pass = (UltraTextEditor)sender;
            // Releasing the mouse anywhere masks the field again.
            ResetPasswordField(pass);
        }

        private void ResetPasswordField(UltraTextEditor passwordField)
        {
            char pwdChar = '*';
            // A null field masks both new-password editors.
            if (passwordField != null)
            {
                passwordField.PasswordChar = pwdChar;
                return;
            }
            else
            {
                New1PWD_ultraTextEditor.PasswordChar = pwdChar;
                New2PWD_ultraTextEditor.PasswordChar = pwdChar;
            }
        }

        /// <summary>
        /// Показывает кнопку про сморт пароля
        /// </summary>
        private void VisibleShowPasswordBtn()
        {
            // The reveal button shows only while its field has text.
            New1PWD_ultraTextEditor.ButtonsRight[0].Visible = New1PWD_ultraTextEditor.Text.Length > 0;
            New2PWD_ultraTextEditor.ButtonsRight[0].Visible = New2PWD_ultraTextEditor.Text.Length > 0;
        }

        /// <summary>
        /// Shared by the blocked and limit-access checkboxes.
        /// </summary>
        private void uCEBlocked_CheckedChanged(object sender, EventArgs e)
        {
            SetModified(true);
        }

        private void uCENewPassWord_CheckedChanged(object sender, EventArgs e)
        {
            // The password panel is usable only while a new password is chosen, and the two
            // password actions exclude each other; unchecking the other box raises its own handler
            // too.
            uPanelPassWord.Enabled = uCENewPassWord.Checked;
            if (uCENewPassWord.Checked)
            {
                uCEDeleteOldPassWord.Checked = false;
            }
            SetModified(true);
            UpdateMenu();
        }

        private void uCEDeleteOldPassWord_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing deletion clears any typed new password.
            if (uCEDeleteOldPassWord.Checked)
            {
                uCENewPassWord.Checked = false;
                New1PWD_ultraTextEditor.Text = string.Empty;
                New2PWD_ultraTextEditor.Text = string.Empty;
            }
            SetModified(true);
            UpdateMenu();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinListView.UltraListView ulvNav;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUserRoles;
        /// <summary>
        /// Binding source of the role grid; code replaces its DataSource with role tables at
        /// runtime.
        /// </summary>
        private System.Windows.Forms.BindingSource bsUsersRoles;
        private ZvitData.ManageRolesDS manageRolesDS1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor New1PWD_ultraTextEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Login_ultraTextEditor;
        /// <summary>
        /// Its Tag holds the manually typed full name for SetUserPerson.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PIB_ultraTextEditor;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Tab pages are indexed by the navigation item keys.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor GR_ultraTextEditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        /// <summary>
        /// Its Workgroups table is refilled by the group picker each time.
        /// </summary>
        private ZvitData.ManageUsersDS manageUsersDS1;
        private System.Windows.Forms.BindingSource bsAllRoles;
        /// <summary>
        /// Binding source of the organisation grid; code sets it to organisation tables for the
        /// active or selected roles.
        /// </summary>
        private System.Windows.Forms.BindingSource bsRoleOrg;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridRolesOrg;
        private Infragistics.Win.Misc.UltraPanel UCAdminRoles_Fill_Panel;
        private ZvitClientInterface.ZvitColorLabel ultraLabel8;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZvitClientInterface.ZvitColorLabel ultraLabel9;
        private ZvitClientInterface.ZvitColorLabel ultraLabel10;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        /// <summary>
        /// Enabled only while a new password is being set.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel uPanelPassWord;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor New2PWD_ultraTextEditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        /// <summary>
        /// Read-only; its Tag holds the linked employee identifier.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPerson;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEmail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCEBlocked;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceLIMITACCESS;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCEDeleteOldPassWord;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCENewPassWord;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;

        /// <summary>
        /// Builds the layout and wires events. The tab control uses the wizard style and 1×1 tabs,
        /// so pages change only through ulvNav. The role grid starts bound to RoleCust and the
        /// organisation grid to Org through their binding sources, both read-only with row
        /// filtering off until filter_on_Execute.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("edit");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("AddGroup");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RoleCust", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comment");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Org", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("edrpou");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("shortname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("shortlat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgAccess");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgUcType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dept");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PFUPILG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEBEG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("jur");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GOVREGDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_Org_ParentTable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgName", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_Org_ParentTable", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtImage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtColor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtSubSystem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtAccess");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtUniq");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtUcType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_ParentTable_ChildTable");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_ParentTable_ChildTable", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtLib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtSubSystem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtAccess");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtUniq");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtUcType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PtSubSystem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_ChildTable_SubChildTable");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_ChildTable_SubChildTable", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctLib");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctSubSystem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctAccess");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctUniq");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SctUcType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CtSubSystem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("code");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Основны", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Ролі", null, null);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uCEDeleteOldPassWord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCENewPassWord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceLIMITACCESS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCEBlocked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.edEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.edPerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.GR_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.Login_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.PIB_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uPanelPassWord = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.New2PWD_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.New1PWD_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridUserRoles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUsersRoles = new System.Windows.Forms.BindingSource(this.components);
            this.manageUsersDS1 = new ZvitData.ManageUsersDS();
            this.ultraLabel10 = new ZvitClientInterface.ZvitColorLabel();
            this.gridRolesOrg = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRoleOrg = new System.Windows.Forms.BindingSource(this.components);
            this.manageRolesDS1 = new ZvitData.ManageRolesDS();
            this.ultraLabel8 = new ZvitClientInterface.ZvitColorLabel();
            this.bsAllRoles = new System.Windows.Forms.BindingSource(this.components);
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel9 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.UCAdminRoles_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEDeleteOldPassWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCENewPassWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLIMITACCESS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEBlocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GR_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Login_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIB_ultraTextEditor)).BeginInit();
            this.uPanelPassWord.ClientArea.SuspendLayout();
            this.uPanelPassWord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.New2PWD_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.New1PWD_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRolesOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRoleOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAllRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.UCAdminRoles_Fill_Panel.ClientArea.SuspendLayout();
            this.UCAdminRoles_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.zvitClrPnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Controls.Add(this.zvitColorLabel1);
            this.ultraTabPageControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(746, 418);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanel1.ClientArea.Controls.Add(this.uCEDeleteOldPassWord);
            this.ultraPanel1.ClientArea.Controls.Add(this.uCENewPassWord);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceLIMITACCESS);
            this.ultraPanel1.ClientArea.Controls.Add(this.uCEBlocked);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel1.ClientArea.Controls.Add(this.edEmail);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel12);
            this.ultraPanel1.ClientArea.Controls.Add(this.edPerson);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.GR_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.Login_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.PIB_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.uPanelPassWord);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 6);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(746, 412);
            this.ultraPanel1.TabIndex = 10;
            // 
            // uCEDeleteOldPassWord
            // 
            this.uCEDeleteOldPassWord.Location = new System.Drawing.Point(8, 301);
            this.uCEDeleteOldPassWord.Name = "uCEDeleteOldPassWord";
            this.uCEDeleteOldPassWord.Size = new System.Drawing.Size(468, 20);
            this.uCEDeleteOldPassWord.TabIndex = 37;
            this.uCEDeleteOldPassWord.Text = "Видалити пароль";
            this.uCEDeleteOldPassWord.CheckedChanged += new System.EventHandler(this.uCEDeleteOldPassWord_CheckedChanged);
            // 
            // uCENewPassWord
            // 
            this.uCENewPassWord.Location = new System.Drawing.Point(8, 279);
            this.uCENewPassWord.Name = "uCENewPassWord";
            this.uCENewPassWord.Size = new System.Drawing.Size(468, 20);
            this.uCENewPassWord.TabIndex = 36;
            this.uCENewPassWord.Text = "Встановити новий пароль";
            this.uCENewPassWord.CheckedChanged += new System.EventHandler(this.uCENewPassWord_CheckedChanged);
            // 
            // uceLIMITACCESS
            // 
            this.uceLIMITACCESS.Location = new System.Drawing.Point(8, 131);
            this.uceLIMITACCESS.Name = "uceLIMITACCESS";
            this.uceLIMITACCESS.Size = new System.Drawing.Size(424, 20);
            this.uceLIMITACCESS.TabIndex = 33;
            this.uceLIMITACCESS.Text = "Закрити доступ до документів інших користувачів";
            this.uceLIMITACCESS.CheckedChanged += new System.EventHandler(this.uCEBlocked_CheckedChanged);
            // 
            // uCEBlocked
            // 
            this.uCEBlocked.Location = new System.Drawing.Point(8, 107);
            this.uCEBlocked.Name = "uCEBlocked";
            this.uCEBlocked.Size = new System.Drawing.Size(424, 20);
            this.uCEBlocked.TabIndex = 32;
            this.uCEBlocked.Text = "Заблокований";
            this.uCEBlocked.CheckedChanged += new System.EventHandler(this.uCEBlocked_CheckedChanged);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(8, 239);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel13.TabIndex = 31;
            this.ultraLabel13.Text = "E-mail:";
            // 
            // edEmail
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.edEmail.Appearance = appearance1;
            this.edEmail.BackColor = System.Drawing.Color.White;
            this.edEmail.Location = new System.Drawing.Point(176, 239);
            this.edEmail.MaxLength = 35;
            this.edEmail.Name = "edEmail";
            this.edEmail.Size = new System.Drawing.Size(300, 21);
            this.edEmail.TabIndex = 30;
            this.edEmail.TextChanged += new System.EventHandler(this.edEmail_TextChanged);
            this.edEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edEmail_KeyPress);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(8, 56);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel12.TabIndex = 29;
            this.ultraLabel12.Text = "Співробітник:";
            // 
            // edPerson
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.edPerson.Appearance = appearance2;
            this.edPerson.BackColor = System.Drawing.Color.White;
            editorButton1.AccessibleName = "";
            editorButton1.Key = "edit";
            editorButton1.Text = "...";
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "del";
            editorButton2.Text = "X";
            this.edPerson.ButtonsRight.Add(editorButton1);
            this.edPerson.ButtonsRight.Add(editorButton2);
            this.edPerson.Location = new System.Drawing.Point(176, 56);
            this.edPerson.MaxLength = 150;
            this.edPerson.Name = "edPerson";
            this.edPerson.ReadOnly = true;
            this.edPerson.Size = new System.Drawing.Size(300, 21);
            this.edPerson.TabIndex = 2;
            this.edPerson.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edPerson_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 214);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel7.TabIndex = 24;
            this.ultraLabel7.Text = "Телефони:";
            // 
            // ultraTextEditor3
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.Appearance = appearance4;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.Location = new System.Drawing.Point(176, 214);
            this.ultraTextEditor3.MaxLength = 35;
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(300, 21);
            this.ultraTextEditor3.TabIndex = 5;
            this.ultraTextEditor3.TextChanged += new System.EventHandler(this.PIB_ultraTextEditor_TextChanged);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(8, 190);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Посада:";
            // 
            // ultraTextEditor2
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.Appearance = appearance5;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.Location = new System.Drawing.Point(176, 190);
            this.ultraTextEditor2.MaxLength = 50;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(300, 21);
            this.ultraTextEditor2.TabIndex = 4;
            this.ultraTextEditor2.TextChanged += new System.EventHandler(this.PIB_ultraTextEditor_TextChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 166);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(128, 14);
            this.ultraLabel5.TabIndex = 20;
            this.ultraLabel5.Text = "Додаткова інформація:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 32);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel4.TabIndex = 19;
            this.ultraLabel4.Text = "Група:";
            // 
            // GR_ultraTextEditor
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.GR_ultraTextEditor.Appearance = appearance6;
            this.GR_ultraTextEditor.BackColor = System.Drawing.Color.White;
            editorButton3.AccessibleName = "AddGroup";
            editorButton3.Key = "AddGroup";
            editorButton3.Text = "...";
            this.GR_ultraTextEditor.ButtonsRight.Add(editorButton3);
            this.GR_ultraTextEditor.Location = new System.Drawing.Point(176, 32);
            this.GR_ultraTextEditor.MaxLength = 150;
            this.GR_ultraTextEditor.Name = "GR_ultraTextEditor";
            this.GR_ultraTextEditor.ReadOnly = true;
            this.GR_ultraTextEditor.Size = new System.Drawing.Size(300, 21);
            this.GR_ultraTextEditor.TabIndex = 1;
            this.GR_ultraTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.GR_ultraTextEditor_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Логін :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 80);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(26, 14);
            this.ultraLabel1.TabIndex = 15;
            this.ultraLabel1.Text = "ПІБ:    ";
            // 
            // Login_ultraTextEditor
            // 
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.Login_ultraTextEditor.Appearance = appearance7;
            this.Login_ultraTextEditor.BackColor = System.Drawing.Color.Cornsilk;
            this.Login_ultraTextEditor.Location = new System.Drawing.Point(176, 8);
            this.Login_ultraTextEditor.MaxLength = 50;
            this.Login_ultraTextEditor.Name = "Login_ultraTextEditor";
            this.Login_ultraTextEditor.Size = new System.Drawing.Size(300, 21);
            this.Login_ultraTextEditor.TabIndex = 0;
            this.Login_ultraTextEditor.TextChanged += new System.EventHandler(this.PIB_ultraTextEditor_TextChanged);
            // 
            // PIB_ultraTextEditor
            // 
            appearance8.BackColor = System.Drawing.Color.Cornsilk;
            this.PIB_ultraTextEditor.Appearance = appearance8;
            this.PIB_ultraTextEditor.BackColor = System.Drawing.Color.Cornsilk;
            this.PIB_ultraTextEditor.Location = new System.Drawing.Point(176, 80);
            this.PIB_ultraTextEditor.MaxLength = 100;
            this.PIB_ultraTextEditor.Name = "PIB_ultraTextEditor";
            this.PIB_ultraTextEditor.Size = new System.Drawing.Size(300, 21);
            this.PIB_ultraTextEditor.TabIndex = 3;
            this.PIB_ultraTextEditor.TextChanged += new System.EventHandler(this.PIB_ultraTextEditor_TextChanged);
            this.PIB_ultraTextEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PIB_ultraTextEditor_KeyDown);
            this.PIB_ultraTextEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PIB_ultraTextEditor_KeyPress);
            this.PIB_ultraTextEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PIB_ultraTextEditor_KeyUp);
            // 
            // uPanelPassWord
            // 
            this.uPanelPassWord.ClientArea.Controls.Add(this.ultraLabel11);
            this.uPanelPassWord.ClientArea.Controls.Add(this.New2PWD_ultraTextEditor);
            this.uPanelPassWord.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPanelPassWord.ClientArea.Controls.Add(this.New1PWD_ultraTextEditor);
            this.uPanelPassWord.Enabled = false;
            this.uPanelPassWord.Location = new System.Drawing.Point(0, 323);
            this.uPanelPassWord.Name = "uPanelPassWord";
            this.uPanelPassWord.Size = new System.Drawing.Size(512, 67);
            this.uPanelPassWord.TabIndex = 26;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(8, 32);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(129, 14);
            this.ultraLabel11.TabIndex = 19;
            this.ultraLabel11.Text = "Підтвердження пароля:";
            // 
            // New2PWD_ultraTextEditor
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.New2PWD_ultraTextEditor.Appearance = appearance9;
            this.New2PWD_ultraTextEditor.BackColor = System.Drawing.Color.White;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance10.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton4.Appearance = appearance10;
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton4.Width = 23;
            this.New2PWD_ultraTextEditor.ButtonsRight.Add(editorButton4);
            this.New2PWD_ultraTextEditor.Location = new System.Drawing.Point(176, 32);
            this.New2PWD_ultraTextEditor.MaxLength = 20;
            this.New2PWD_ultraTextEditor.Name = "New2PWD_ultraTextEditor";
            this.New2PWD_ultraTextEditor.PasswordChar = '*';
            this.New2PWD_ultraTextEditor.Size = new System.Drawing.Size(300, 21);
            this.New2PWD_ultraTextEditor.TabIndex = 0;
            this.New2PWD_ultraTextEditor.TextChanged += new System.EventHandler(this.UTePassword_TextChanged);
            this.New2PWD_ultraTextEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UTePassword_MouseDown);
            this.New2PWD_ultraTextEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UTePassword_MouseUp);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel3.TabIndex = 17;
            this.ultraLabel3.Text = "Новий пароль:";
            // 
            // New1PWD_ultraTextEditor
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.New1PWD_ultraTextEditor.Appearance = appearance11;
            this.New1PWD_ultraTextEditor.BackColor = System.Drawing.Color.White;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance12.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton5.Appearance = appearance12;
            editorButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton5.Width = 23;
            this.New1PWD_ultraTextEditor.ButtonsRight.Add(editorButton5);
            this.New1PWD_ultraTextEditor.Location = new System.Drawing.Point(176, 8);
            this.New1PWD_ultraTextEditor.MaxLength = 20;
            this.New1PWD_ultraTextEditor.Name = "New1PWD_ultraTextEditor";
            this.New1PWD_ultraTextEditor.PasswordChar = '*';
            this.New1PWD_ultraTextEditor.Size = new System.Drawing.Size(300, 21);
            this.New1PWD_ultraTextEditor.TabIndex = 2;
            this.New1PWD_ultraTextEditor.TextChanged += new System.EventHandler(this.PIB_ultraTextEditor_TextChanged);
            this.New1PWD_ultraTextEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UTePassword_MouseDown);
            this.New1PWD_ultraTextEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UTePassword_MouseUp);
            // 
            // zvitColorLabel1
            // 
            appearance13.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance13;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(746, 6);
            this.zvitColorLabel1.TabIndex = 25;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.splitContainer1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(746, 418);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridUserRoles);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel10);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridRolesOrg);
            this.splitContainer1.Panel2.Controls.Add(this.ultraLabel8);
            this.splitContainer1.Size = new System.Drawing.Size(746, 418);
            this.splitContainer1.SplitterDistance = 234;
            this.splitContainer1.TabIndex = 16;
            // 
            // gridUserRoles
            // 
            this.gridUserRoles.DataSource = this.bsUsersRoles;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridUserRoles.DisplayLayout.Appearance = appearance14;
            this.gridUserRoles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 64;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 208;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Опис";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 536;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gridUserRoles.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridUserRoles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUserRoles.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUserRoles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.gridUserRoles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUserRoles.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridUserRoles.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.gridUserRoles.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUserRoles.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridUserRoles.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridUserRoles.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.gridUserRoles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridUserRoles.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridUserRoles.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridUserRoles.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridUserRoles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridUserRoles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.gridUserRoles.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridUserRoles.DisplayLayout.Override.CellAppearance = appearance21;
            this.gridUserRoles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUserRoles.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.gridUserRoles.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.gridUserRoles.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.gridUserRoles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUserRoles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.gridUserRoles.DisplayLayout.Override.RowAppearance = appearance24;
            this.gridUserRoles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridUserRoles.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.gridUserRoles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUserRoles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUserRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUserRoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridUserRoles.Location = new System.Drawing.Point(0, 28);
            this.gridUserRoles.Margin = new System.Windows.Forms.Padding(1);
            this.gridUserRoles.Name = "gridUserRoles";
            this.gridUserRoles.Size = new System.Drawing.Size(746, 206);
            this.gridUserRoles.TabIndex = 3;
            this.gridUserRoles.Text = "ultraGrid2";
            this.gridUserRoles.AfterCellActivate += new System.EventHandler(this.gridUserRoles_AfterCellActivate);
            this.gridUserRoles.AfterRowActivate += new System.EventHandler(this.gridUserRoles_AfterCellActivate);
            this.gridUserRoles.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridUserRoles_AfterSelectChange);
            // 
            // bsUsersRoles
            // 
            this.bsUsersRoles.DataMember = "RoleCust";
            this.bsUsersRoles.DataSource = this.manageUsersDS1;
            // 
            // manageUsersDS1
            // 
            this.manageUsersDS1.DataSetName = "ManageUsersDS";
            this.manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel10
            // 
            appearance26.FontData.SizeInPoints = 10F;
            appearance26.TextHAlignAsString = "Left";
            appearance26.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance26;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel10.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel10.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Padding = new System.Drawing.Size(0, 3);
            this.ultraLabel10.Size = new System.Drawing.Size(746, 28);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "Ролі";
            this.ultraLabel10.UseAppStyling = false;
            // 
            // gridRolesOrg
            // 
            this.gridRolesOrg.DataSource = this.bsRoleOrg;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridRolesOrg.DisplayLayout.Appearance = appearance27;
            this.gridRolesOrg.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 185;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Назва ролі";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 146;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "ЕДРПОУ";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 78;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Найменування";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 556;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 37;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 33;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 46;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.Caption = "Підрозділ";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Width = 91;
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 65;
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 79;
            ultraGridColumn14.Header.VisiblePosition = 11;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 34;
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 91;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn17.Header.VisiblePosition = 5;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 182;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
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
            ultraGridColumn17});
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Width = 28;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.Width = 133;
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Width = 86;
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.Width = 80;
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn22.Width = 88;
            ultraGridColumn23.Header.VisiblePosition = 5;
            ultraGridColumn23.Width = 70;
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn24.Width = 63;
            ultraGridColumn25.Header.VisiblePosition = 7;
            ultraGridColumn25.Width = 70;
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn26.Width = 88;
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Width = 14;
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn29.Width = 67;
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn30.Width = 84;
            ultraGridColumn31.Header.VisiblePosition = 3;
            ultraGridColumn31.Width = 56;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Width = 63;
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn33.Width = 63;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Width = 63;
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Width = 47;
            ultraGridColumn36.Header.VisiblePosition = 8;
            ultraGridColumn36.Width = 52;
            ultraGridColumn37.Header.VisiblePosition = 9;
            ultraGridColumn37.Width = 63;
            ultraGridColumn38.Header.VisiblePosition = 10;
            ultraGridColumn38.Width = 63;
            ultraGridColumn39.Header.VisiblePosition = 11;
            ultraGridColumn39.Width = 52;
            ultraGridColumn40.Header.VisiblePosition = 12;
            ultraGridBand4.Columns.AddRange(new object[] {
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
            ultraGridColumn40});
            ultraGridColumn41.Header.VisiblePosition = 0;
            ultraGridColumn41.Width = 14;
            ultraGridColumn42.Header.VisiblePosition = 1;
            ultraGridColumn42.Width = 60;
            ultraGridColumn43.Header.VisiblePosition = 2;
            ultraGridColumn43.Width = 86;
            ultraGridColumn44.Header.VisiblePosition = 3;
            ultraGridColumn44.Width = 54;
            ultraGridColumn45.Header.VisiblePosition = 4;
            ultraGridColumn45.Width = 61;
            ultraGridColumn46.Header.VisiblePosition = 5;
            ultraGridColumn46.Width = 61;
            ultraGridColumn47.Header.VisiblePosition = 6;
            ultraGridColumn47.Width = 61;
            ultraGridColumn48.Header.VisiblePosition = 7;
            ultraGridColumn48.Width = 49;
            ultraGridColumn49.Header.VisiblePosition = 8;
            ultraGridColumn49.Width = 50;
            ultraGridColumn50.Header.VisiblePosition = 9;
            ultraGridColumn50.Width = 61;
            ultraGridColumn51.Header.VisiblePosition = 10;
            ultraGridColumn51.Width = 61;
            ultraGridColumn52.Header.VisiblePosition = 11;
            ultraGridColumn52.Width = 50;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52});
            this.gridRolesOrg.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridRolesOrg.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridRolesOrg.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gridRolesOrg.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.gridRolesOrg.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.gridRolesOrg.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridRolesOrg.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.gridRolesOrg.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridRolesOrg.DisplayLayout.GroupByBox.Hidden = true;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridRolesOrg.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.gridRolesOrg.DisplayLayout.MaxColScrollRegions = 1;
            this.gridRolesOrg.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridRolesOrg.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridRolesOrg.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.gridRolesOrg.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridRolesOrg.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridRolesOrg.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridRolesOrg.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridRolesOrg.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridRolesOrg.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.gridRolesOrg.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridRolesOrg.DisplayLayout.Override.CellAppearance = appearance34;
            this.gridRolesOrg.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridRolesOrg.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.gridRolesOrg.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Left";
            this.gridRolesOrg.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.gridRolesOrg.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridRolesOrg.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.gridRolesOrg.DisplayLayout.Override.RowAppearance = appearance37;
            this.gridRolesOrg.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridRolesOrg.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
            this.gridRolesOrg.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridRolesOrg.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridRolesOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRolesOrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridRolesOrg.Location = new System.Drawing.Point(0, 28);
            this.gridRolesOrg.Margin = new System.Windows.Forms.Padding(1);
            this.gridRolesOrg.Name = "gridRolesOrg";
            this.gridRolesOrg.Size = new System.Drawing.Size(746, 152);
            this.gridRolesOrg.TabIndex = 6;
            this.gridRolesOrg.Text = "ultraGrid2";
            this.gridRolesOrg.AfterCellActivate += new System.EventHandler(this.gridRolesOrg_AfterCellActivate);
            // 
            // bsRoleOrg
            // 
            this.bsRoleOrg.DataMember = "Org";
            this.bsRoleOrg.DataSource = this.manageRolesDS1;
            // 
            // manageRolesDS1
            // 
            this.manageRolesDS1.DataSetName = "ManageRolesDS";
            this.manageRolesDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel8
            // 
            appearance39.FontData.SizeInPoints = 10F;
            appearance39.TextHAlignAsString = "Left";
            appearance39.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance39;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel8.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(746, 28);
            this.ultraLabel8.TabIndex = 15;
            this.ultraLabel8.Text = "Установи";
            this.ultraLabel8.UseAppStyling = false;
            // 
            // bsAllRoles
            // 
            this.bsAllRoles.DataMember = "RoleCust";
            this.bsAllRoles.DataSource = this.manageRolesDS1;
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "1";
            this.ulvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.ulvNav.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvNav.Location = new System.Drawing.Point(6, 34);
            this.ulvNav.Margin = new System.Windows.Forms.Padding(1);
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.Size = new System.Drawing.Size(113, 378);
            this.ulvNav.TabIndex = 0;
            this.ulvNav.Text = "ultraListView1";
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvNav_ItemActivated);
            // 
            // ultraLabel9
            // 
            appearance40.FontData.SizeInPoints = 10F;
            appearance40.TextHAlignAsString = "Left";
            appearance40.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance40;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(113, 28);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "Налаштування";
            this.ultraLabel9.UseAppStyling = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(746, 418);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabClosing = false;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance41.BackColorDisabled2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl1.Appearance = appearance41;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraTabControl1.Location = new System.Drawing.Point(6, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(746, 418);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.ultraTabControl1.TabIndex = 28;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(0, 0);
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab1.Appearance = appearance42;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.TabSize = new System.Drawing.Size(1, 1);
            // 
            // UCAdminRoles_Fill_Panel
            // 
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.zvitClrPnlLeft);
            this.UCAdminRoles_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCAdminRoles_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCAdminRoles_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UCAdminRoles_Fill_Panel.Name = "UCAdminRoles_Fill_Panel";
            this.UCAdminRoles_Fill_Panel.Size = new System.Drawing.Size(877, 418);
            this.UCAdminRoles_Fill_Panel.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(125, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(752, 418);
            this.panel1.TabIndex = 25;
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.Controls.Add(this.ulvNav);
            this.zvitClrPnlLeft.Controls.Add(this.ultraLabel9);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(125, 418);
            this.zvitClrPnlLeft.TabIndex = 28;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(8, 261);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel14.TabIndex = 38;
            this.ultraLabel14.Text = "Дія з паролем:";
            // 
            // UCAdminRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCAdminRoles_Fill_Panel);
            this.Name = "UCAdminRoles";
            this.Size = new System.Drawing.Size(877, 418);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEDeleteOldPassWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCENewPassWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLIMITACCESS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEBlocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GR_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Login_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIB_ultraTextEditor)).EndInit();
            this.uPanelPassWord.ClientArea.ResumeLayout(false);
            this.uPanelPassWord.ClientArea.PerformLayout();
            this.uPanelPassWord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.New2PWD_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.New1PWD_ultraTextEditor)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsersRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageUsersDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRolesOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRoleOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageRolesDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAllRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.UCAdminRoles_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCAdminRoles_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.zvitClrPnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
