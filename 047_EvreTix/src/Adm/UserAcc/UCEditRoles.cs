/*
 * Hosts the editor tab for one user role: the role's name, comment and auto-block flag, a
 * subsystem-access tree and a blanks-access tree. On construction the role is loaded (or created
 * empty for code 0) and cloned into a working copy, and every edit event writes into that copy.
 * The unsaved state is the comparison between the copy and the stored snapshot, combined with the
 * subsystem tree's own flag; it drives the "*" in the tab caption and the enabled state of the
 * main window's save button. Saving validates the role, adds or updates it, logs each kind of
 * change, and then takes a new snapshot. Ribbon commands are routed to whichever tree is focused
 * or selected in the left navigation list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using EvreTix.Properties;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Image = System.Drawing.Image;
using DataTable = System.Data.DataTable;
using ZvitInterface.Adm;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using ZvitShared.Helpers;

namespace EvreTix.Adm.UserAcc
{
    public partial class UCEditRoles : UserControl, ITabUserControl, ITabUserControl2
    {
        // Зберігаємо позначку вибраного пункту підменю
        private int _selectedMenuItem;
        /// <summary>
        /// Tab caption; it is rebuilt by CaptionUpdate as the title plus the role name, with a
        /// trailing "*" while changes are unsaved.
        /// </summary>
        public string _caption = AdmResource.FrmEditRoleTitle + " ";
        /// <summary>
        /// Write access to the users-access subsystem, read in the constructor and again in
        /// RefreshView; CloseQuery only saves when it is true.
        /// </summary>
        private bool _AccessEdit = true;
        /// <summary>
        /// Code of the edited role; 0 means a role not yet stored, and SaveData replaces it with
        /// the id returned by AddRole.
        /// </summary>
        private long roleId;

        /// <summary>
        /// Created together with the blanks tree on the first visit to the blanks tab, so it is
        /// null until then; the filter handlers use null-conditional calls on it.
        /// </summary>
        private GridController GridCotrlBlanks;
        /// <summary>
        /// Set in filter_on_Execute for each grid found, so it keeps the controller of the last
        /// grid met in that loop.
        /// </summary>
        private GridController GridOnCtrl;

        /// <summary>
        /// Created lazily in TcMenuSelectedTabChanged; many handlers check it for null because the
        /// blanks tab may never have been opened.
        /// </summary>
        private UCRoleBlanksTree _ucBlanksTree;
        private UCRolesSubTree ucRolesTree2;

        /// <summary>
        /// Snapshot of the role as last loaded or saved; needSave compares the working copy against
        /// it.
        /// </summary>
        private Role UnchangedRole;
        /// <summary>
        /// Working copy that the edit handlers and both trees write into; it is saved and then
        /// cloned into UnchangedRole.
        /// </summary>
        private Role CurrentRole;

        /// <summary>
        /// Remembers the last filter command so that UpdateMenu can restore the matching filter
        /// buttons when the tab is reactivated.
        /// </summary>
        private bool filter_on;

        #region Властивості

        [Category("Настройки доступа к подсистемам"), DisplayName("Название роли")]
        public string RoleName
        {
            // Trimmed, so a name of only spaces counts as empty in SaveData; CurrentRole.Name
            // itself keeps the untrimmed editor value.
            get => tbRoleName.Text.Trim();
            set
            {
                // Assigning Text raises tbRoleName_TextChanged, which copies the value into
                // CurrentRole and updates the unsaved marker.
                tbRoleName.Text = value;
                // Якщо системна роль ([A,a][д,D]міністратор та ін), то її не можна змінювати.
                if (tbRoleName.Text == AdmResource.UCRoleNameAdm ||
                    tbRoleName.Text == AdmResource.UCRoleNameAdmWithSpace)
                    tbRoleName.ReadOnly = true;
            }
        }
        [Category("Настройки доступа к подсистемам"), DisplayName("Коммент роли")]
        public string RoleComment
        {
            get => tbRoleComment.Text;
            set
            {
                // Fires tbComment_TextChanged, so CurrentRole.Comment follows. The read-only check
                // below tests tbRoleName, so RoleName has to be set first, as the constructor
                // does.
                tbRoleComment.Text = value;
                // Якщо системна роль ([A,a][д,D]міністратор та ін), то її не можна змінювати.
                if (tbRoleName.Text == AdmResource.UCRoleNameAdm ||
                    tbRoleName.Text == AdmResource.UCRoleNameAdmWithSpace)
                    tbRoleComment.ReadOnly = true;
            }
        }

        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Автоматична заборона нових бланків")]
        public bool AutoBlockNewForm
        {
            get => uceAutoBlockNewForm.Checked;
            set
            {
                // Raises uceAutoBlockNewForm_CheckedChanged when the value actually changes; the
                // line below writes the value into CurrentRole in either case.
                uceAutoBlockNewForm.Checked = value;
                
                // Якщо системна роль ([A,a][д,D]міністратор та ін), то її не можна змінювати.
                if (tbRoleName.Text == AdmResource.UCRoleNameAdm ||
                    tbRoleName.Text == AdmResource.UCRoleNameAdmWithSpace)
                    uceAutoBlockNewForm.Enabled = false;
                else
                    uceAutoBlockNewForm.Enabled = true;

                // Requires CurrentRole to be assigned already; the constructor clones it before
                // calling this setter.
                CurrentRole.AutoBlockNewForm = value;
            }
        }

        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Устанавливается в TRUE если роль создается")]
        public bool IsNewRole
        {
            get;
            set;
        }

        /// <summary>
        /// True when the working copy no longer equals the snapshot (by Role.Equals) or the
        /// subsystem tree reports pending changes. It dereferences ucRolesTree2 and CurrentRole, so
        /// both must exist before any edit handler runs.
        /// </summary>
        private bool needSave => !CurrentRole.Equals(UnchangedRole) || ucRolesTree2.IsMethodNeedSave;

        #endregion
        #region Конструкторы

        public UCEditRoles(long CodeOfRole, bool IsNewRole)
        {
            _AccessEdit = SubSystemAccess.IsAccess(SubSystems.UsersAccess, SettingsType.Writing, false);
            _caption += string.Empty;
            InitializeComponent();
            // Must run before the property setters below, because their change handlers reach
            // needSave and so ucRolesTree2.
            InitRolesSubTree();
            InitResources();
            roleId = CodeOfRole;
            // Code 0 gives an empty role with id 0; any other code is read through the cached
            // roles manager.
            UnchangedRole = roleId == 0 ? new Role(roleId) : ObjHelper.GetCachedRolesManager.GetRole(roleId);

            // The working copy is cloned so that edits leave the snapshot untouched until a save.
            CurrentRole = (Role)UnchangedRole.Clone();

            // Записываем значения роли в контролы и дополняем Caption именем роли:
            RoleName = CurrentRole.Name;
            RoleComment = CurrentRole.Comment;
            // The name is set before the comment and the flag because those two setters lock their
            // controls by looking at the name box.
            AutoBlockNewForm = CurrentRole.AutoBlockNewForm;
            _caption += CurrentRole.Name;
            this.IsNewRole = IsNewRole;
            ucRolesTree2.Role = CurrentRole;
            ucRolesTree2.IsNewRole = IsNewRole;
            tbRoleName.Leave += TbRoleNameLeave;
            if (IsNewRole)
            {
                // A new role starts with the default blank set; this runs after the snapshot was
                // taken, so the blanks differ from UnchangedRole.
                CurrentRole.Blanks = ObjHelper.GetCachedRolesManager.GetDefaultBlanks().ToList();
            }
            // Activating the first navigation item raises ulvNav_ItemActivated, which selects the
            // subsystem tab and runs UpdateMenu.
            ulvNav.Items[0].Activate();
        }

        /// <summary>
        /// Ініціалізація UC з підсистемами
        /// </summary>
        private void InitRolesSubTree()
        {
            // Added to the subsystem tab page in code rather than in the designer file; its
            // ModifiedData event feeds the same change tracking as the text boxes.
            ucRolesTree2 = new UCRolesSubTree();
            ultraTabPageControl1.Controls.Add(ucRolesTree2);
            ucRolesTree2.BackColor = System.Drawing.Color.Transparent;
            ucRolesTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            ucRolesTree2.IsNewRole = false;
            ucRolesTree2.Location = new System.Drawing.Point(0, 0);
            ucRolesTree2.Margin = new System.Windows.Forms.Padding(4);
            ucRolesTree2.Name = "ucRolesTree2";
            ucRolesTree2.ModifiedData += ModifiedDataMethod;
        }

        #endregion
        #region Методи

        /// <summary>
        /// Opens the role in a tab, or reuses an open tab that edits the same role code. Because a
        /// new role has code 0, a second request for a new role returns the existing unsaved
        /// new-role tab instead of making another one.
        /// </summary>
        public static void Run(IMainWindow w, long CodeOfRole, bool Isnewrole)
        {
            System.Windows.Forms.UserControl ctrl = null;
            foreach (System.Windows.Forms.UserControl c in w.TabUserControls)
            {
                if (c is UCEditRoles && ((UCEditRoles)c).GetRoleCode == CodeOfRole)
                {
                    ctrl = c; break;
                }
            }
            if (ctrl == null)
            {
                ctrl = new UCEditRoles(CodeOfRole, Isnewrole);
                w.LinkControl(ctrl);
            }

            w.ActivateControl(ctrl);
            w.ApplySubSysSubColor(SubSystems.UsersAccess, ctrl);
        }

        public long GetRoleCode => roleId;

        /// <summary>
        /// Refreshes the main window's ribbon for this tab: the save state, the filter buttons from
        /// filter_on, and the enabled state of the only-actual and find buttons. Find is enabled
        /// only when the blanks tree exists and navigation item 1 is active.
        /// </summary>
        public void UpdateMenu()
        {   
            SaveEnable();

            if (filter_on)
            {
                GridController.SetActiveFilterOperation(false, true);
            }
            else
            {
                GridController.SetActiveFilterOperation(true, false);
            }

            UpdateOnlyActual();
            
            //Зміна видимості кнопки "Пошук"
            ToolBase find = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (find != null)
            {
                int i = ulvNav.ActiveItem != null ? ulvNav.ActiveItem.Index : 0;
                find.SharedProps.Enabled = ((_ucBlanksTree != null) && (i == 1));
            }

            //Зміна видимості кнопки "Відмітити все" для виду Адміністратор з Бланками
            if (ulvNav.ActiveItem.Index == 0)
            {
                Client.Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = false;
                Client.Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Only re-reads write access; it reloads no data.
        /// </summary>
        public void RefreshView()
        {
            _AccessEdit = SubSystemAccess.IsAccess(SubSystems.UsersAccess, SettingsType.Writing, false);
        }

        /// <summary>
        /// Проверка необходимости сохранения данных
        /// вызывается при закрытии окна
        /// Вывод сообщения - сохранять или не сохранять
        /// </summary>
        /// <returns>Возвращает false в случае нажатия кнопки отмена в msbox</returns>
        public bool CloseQuery()
        {
            // With no pending changes the blanks tree still gets its own close check, and the tab
            // may close.
            if (!needSave)
            {
                if (_ucBlanksTree != null) _ucBlanksTree.CloseQuery();
                return true;
            }

            var result = MsgBox.Show("Зберегти дані?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel keeps the tab open. For Yes, the tab stays open when SaveAll fails validation
            // or access.
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            if (_ucBlanksTree != null) _ucBlanksTree.CloseQuery();

            if (_AccessEdit && (result == DialogResult.Yes))
            {
                return SaveAll();
            }

            // Reached on "No", or on "Yes" without write access; for a role that was never saved,
            // actual forms it may have left active are cleaned up.
            if (IsNewRole)
            {
                // Если роль была создана, но не закрыта через UC и сессия не была закрыта, то могут остаться активными новые формы.
                // Перед закрытием роли проверяем и блокируем активность таких форм.
                ObjHelper.GetManageRolesData.DeleteNonActualFormsForNewUser();
            }

            return true;
        }
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        /// <summary>
        /// Colors the side panel and header labels with the users-access subsystem color and
        /// matches the side panel width to the main window's left part.
        /// </summary>
        private void InitResources()
        {
            Color c = Client.Globals.MainWindow.GetSubSysColor(SubSystems.UsersAccess);
            zvitClrPnl.BackColor = c;
            zvitClrPnl.Width = Client.Globals.MainWindow.GetLeftPartWidth();

            ultraLabel9.Appearance.BackColor = c;
            zvitColorLabel1.Appearance.BackColor = c;
        }

        /// <summary>
        /// Обработчик клика по кнопке "Сохранить". 
        /// Проверяет заполнение данных на форме и сохраняет их в базе
        /// </summary>
        private void save_Execute(ToolBase t)
        {
            SaveAll();
        }

        /// <summary>
        /// Сохранение. Проверка полей и их сохранение.
        /// </summary>
        /// <returns></returns>
        private bool SaveAll()
        {
            if (!SubSystemAccess.IsAccess(SubSystems.UsersAccess, SettingsType.Writing, true))
            {
                return false;
            }


            var stateCursor = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
            try
            {
                Cursor = Cursors.WaitCursor;
                //проверяем данные для сохранения
                if (!SaveData())
                {
                    return false;
                }
                    
               
            }
            finally
            {
                Cursor = Cursors.Default;
                Client.Globals.MainWindow.HideWait(stateCursor);
            }

            //записываем событие
            if (IsNewRole)
            {
                Client.Globals.CurrentEvent(LogEnum.DataAdd,
                    "Створення нової ролі \"" + RoleName + "\"");
            }

            // сбросим все до одного подразделения, где такие роли:
            if (!IsNewRole)
            {
                // Runs for each user and organisation pair bound to the role and refreshes their
                // cached codes with the saved rights.
                foreach (var item in ObjHelper.GetManageRolesData.GetRelUserOrgByRole(CurrentRole.RoleId))
                {
                    ObjHelper.GetManageRolesData.CacheViableCharcods(item.Item1, item.Item2, false);
                }
            }

            return true;
        }

        /// <summary>
        /// Нажатие на кнопку фильтрации в ленточном меню
        /// Включаем фильтры на подчиненных гридах во вкладках
        /// </summary>
        /// <param name="tool"></param>
        private void filter_on_Execute(ToolBase tool)
        {
            filter_on = true;
            if (_ucBlanksTree != null)
            {
                _ucBlanksTree.gridForm.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                GridCotrlBlanks?.FilterOn();
            }
            if (ucRolesTree2.CurrentCtrl != null && ucRolesTree2.CurrentCtrl.SubSystem == SubSystems.UsersGroupAccess)
            {
                foreach (System.Windows.Forms.Control grid in ucRolesTree2.CurrentCtrl.Controls)
                {
                    if (grid is UltraGrid u)
                    {
                        GridOnCtrl = new GridController(u);
                        GridOnCtrl.FilterOn();
                        u.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                    }
                }
            }
        }

        /// <summary>
        /// Нажатие на кнопку выключения фильтрации в ленточном меню
        /// Выключаем фильтры на подчиненных гридах во вкладках
        /// </summary>
        /// <param name="tool"></param>
        private void filter_off_Execute(ToolBase tool)
        {
            filter_on = false;

            if (_ucBlanksTree != null)
            {
                _ucBlanksTree.gridForm.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                GridCotrlBlanks?.FilterOff();
            }

            if (ucRolesTree2 != null && ucRolesTree2.CurrentCtrl != null && ucRolesTree2.CurrentCtrl.SubSystem == SubSystems.UsersGroupAccess)
            {
                foreach (System.Windows.Forms.Control grid in ucRolesTree2.CurrentCtrl.Controls)
                {
                    if (grid is UltraGrid u)
                    {
                        GridOnCtrl?.FilterOff();
                        u.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                    }
                }
            }
        }

        /// <summary>
        /// Пошук у гриді бланків
        /// </summary>
        private void find_Execute(ToolBase tool)
        {
            // Searches only when the blanks tree holds focus; GridCotrlBlanks always exists when
            // _ucBlanksTree does.
            if (_ucBlanksTree != null && _ucBlanksTree.ContainsFocus) GridCotrlBlanks.Search();
        }

        /// <summary>
        /// Обработчик клика по кнопке "Отметить все". 
        /// </summary>
        private void select_all_Execute(ToolBase tool)
        {
            // A tree receives the command when it has focus or when its navigation item is
            // selected; the blanks tree is skipped while it has not been created.
            if (ucRolesTree2.ContainsFocus || _selectedMenuItem == 0)
            {
                ucRolesTree2.select_all_Execute(tool);
            }
            if (_ucBlanksTree != null && (_ucBlanksTree.ContainsFocus || _selectedMenuItem == 1))
            {
                _ucBlanksTree.select_all_Execute(tool);
            }
        }

        /// <summary>
        /// Обработчик клика по кнопке "Отметить все Доступ". 
        /// </summary>
        private void select_all_acc_Execute(ToolBase tool)
        {
            if (_ucBlanksTree != null && (_ucBlanksTree.ContainsFocus || _selectedMenuItem == 1))
            {
                _ucBlanksTree.select_all_acc_Execute(tool);
            }

            if (ucRolesTree2.ContainsFocus || _selectedMenuItem == 0)
            {
                ucRolesTree2.select_all_acc_Execute(tool);
            }
        }

        /// <summary>
        /// Обработчик клика по кнопке "Отметить все Чтение". 
        /// </summary>
        private void select_all_read_Execute(ToolBase tool)
        {
            if (_ucBlanksTree != null && (_ucBlanksTree.ContainsFocus || _selectedMenuItem == 1))
            {
                _ucBlanksTree.select_all_read_Execute(tool);
            }

            if (ucRolesTree2.ContainsFocus || _selectedMenuItem == 0)
            {
                ucRolesTree2.select_all_read_Execute(tool);
            }
        }

        /// <summary>
        /// Обработчик клика по кнопке "Убрать отметки". 
        /// </summary>
        private void deselect_Execute(ToolBase tool)
        {
            if (ucRolesTree2.ContainsFocus || _selectedMenuItem == 0)
            {
                ucRolesTree2.deselect_Execute(tool);
            }
            if (_ucBlanksTree != null && (_ucBlanksTree.ContainsFocus || _selectedMenuItem == 1))
            {
                _ucBlanksTree.deselect_Execute(tool);
            }
        }

        /// <summary>
        /// Обработчик клика по кнопке "Только актуальные". 
        /// </summary>
        private void only_actual_Execute(ToolBase tool)
        {
            if (_ucBlanksTree != null) _ucBlanksTree.only_actual_Execute(tool);
        }

        private void ulvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            // Item keys "0" and "1" are used as tab indexes, which the designer maps to the
            // subsystem and blanks tabs. Setting the tab raises TcMenuSelectedTabChanged before
            // _selectedMenuItem is updated.
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[Convert.ToInt32(e.Item.Key)];
            _selectedMenuItem = Convert.ToInt32(e.Item.Key);
            UpdateMenu();
        }
        private void TbRoleNameLeave(object sender, EventArgs e)
        {
            // The caption follows the name only when focus leaves the box; an emptied box keeps
            // the previous caption, because CaptionUpdate skips empty names.
            CaptionUpdate(tbRoleName.Text);
        }
        private void CaptionUpdate(string roleName)
        {
            if (string.IsNullOrEmpty(roleName)) return;
            // For example, the role name "Оператори" gives the caption FrmEditRoleTitle + "
            // Оператори"; the main window then redraws the tab header.
            Caption = AdmResource.FrmEditRoleTitle + " " + roleName;
            Client.Globals.MainWindow.ReloadCurrentCaptionTab();
        }
        private void TcMenuSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

            // Keys come from the designer: "subsystem_access" for the first tab and "blank_access"
            // for the second.
            string key = e.Tab.Key;
            if (key == "subsystem_access")
            {
                Client.Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = false;
                Client.Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = false;
                Client.Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Visible = true;
            }
            else if (key == "blank_access")
            {
                // Если бланки еще не загружены, то создаем UC с бланками.

                Client.Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = true;
                Client.Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = true;
                Client.Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Visible = true;

                // The blanks tree is built on the first visit only, bound to CurrentRole, and its
                // change event joins the shared change tracking. Layout is suspended while it is
                // added.
                if (_ucBlanksTree == null)
                {
                    SuspendLayout();

                    _ucBlanksTree = new UCRoleBlanksTree(CurrentRole)
                    {
                        Dock = DockStyle.Fill
                    };
                    GridCotrlBlanks = new GridController(
                        _ucBlanksTree.gridForm);
                    pnlBlanksTree.Controls.Add(_ucBlanksTree);
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.UsersAccess, _ucBlanksTree);
                    _ucBlanksTree.BlanksChangedEvent += somethingChanged;

                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Проверяет ввел ли пользователь "системное" имя роли, т.е. имя, которое нельзя будет редактировать, и можно будет редактировать только то, что можно редактировать для системных ролей.
        /// </summary>
        /// <returns>Вернет true, если имя роли системное.</returns>
        private bool CheckRoleNameBySystemNames()
        {
            // Returns true when the lowercased name contains any of the fixed administrator words
            // in Ukrainian, Russian or English, or contains both words of a "without role" phrase
            // in one of those languages. An empty name matches none of them, so it returns false
            // and the empty-name check handles it.
            string lowerCaseRoleName = RoleName.ToLower();
            if (lowerCaseRoleName != "адміністратор"
                && !lowerCaseRoleName.Contains("адміністратор")
                && !lowerCaseRoleName.Contains("адміністратори")
                && !((lowerCaseRoleName.Contains("без") && lowerCaseRoleName.Contains("ролі")))
                && lowerCaseRoleName != "администратор"
                && !lowerCaseRoleName.Contains("администратор")
                && !lowerCaseRoleName.Contains("администраторы")
                && !((lowerCaseRoleName.Contains("без") && lowerCaseRoleName.Contains("роли")))
                && lowerCaseRoleName != "administrator"
                && !lowerCaseRoleName.Contains("administrator")
                && !lowerCaseRoleName.Contains("administrators")
                && !((lowerCaseRoleName.Contains("without") && lowerCaseRoleName.Contains("role"))))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка введенных данных для сохранения 
        /// </summary>
        /// <returns></returns>
        private bool SaveData()
        {
            // Checks run in this order: write access, at least one checked top-level subsystem
            // node, reserved names, an empty name, then a duplicate name. Only after all pass is
            // the role stored and the snapshot replaced.
            if (!SubSystemAccess.IsAccess(SubSystems.UsersAccess, SettingsType.Writing, true))
            {
                return false;
            }

            // Если все доступы на вкладке Подсистемы отключены, то информируем пользователя и сам не даем сохранить такую роль с таким доступом:
            if (ucRolesTree2.utreeRoleAccess.Nodes.Cast<UltraTreeNode>().All(x => x.CheckedState == CheckState.Unchecked))
            {
                MsgBox.Show(AdmResource.UCEditRolesCantSaveDueNoSubsystemAccessMessage, "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Сбрасываем кеш прав на доступ, так как мы можем менять горячо права и хотим чтобы изменения сразу вступили в действие.
            AccessChecksHelper.ResetReadOnlyCache();
            // SaveData rejects the role whenever the name matches the reserved words, which covers
            // the locked system roles as well.
            if (CheckRoleNameBySystemNames())
            {
                MsgBox.Show(AdmResource.UCEditRolesCantSaveDueSystemNamesMessage, "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (string.IsNullOrEmpty(RoleName))
            {
                MsgBox.Show(AdmResource.UCEditRolesCantSaveDueNoRoleNameMessage, "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                // The duplicate lookup runs only when the name differs from the snapshot, so
                // re-saving an unchanged name does not collide with the role's own record.
                if (!CurrentRole.Name.Equals(UnchangedRole.Name))
                {
                    if (ObjHelper.GetManageRolesData.CheckRoleIsExist(RoleName))
                    {
                        MsgBox.Show(AdmResource.UCEditRolesCantSaveDueRoleNameTakenMessage, "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    CaptionUpdate(RoleName);
                }
            }

            if (IsNewRole)
            {
                // AddRole returns the new id, which is copied into the role, its blanks and its
                // subsystem settings. Clearing IsNewRole makes later saves go through EditRole.
                ObjHelper.GetCachedRolesManager.AddRole(CurrentRole, out roleId);
                CurrentRole.RoleId = roleId;
                foreach (var b in CurrentRole.Blanks)
                {
                    b.RoleId = roleId;
                }
                foreach(var ss in CurrentRole.RoleSubSystemSettings)
                {
                    ss.RoleId = roleId;
                }
                IsNewRole = false;
                Client.Globals.CurrentEvent(LogEnum.DataAdd, "Створення нової ролі \"" + RoleName + "\"");
            }

            else
            {
                // SequenceEqual depends on order, so a reordered list with the same entries is
                // also logged as a change. Each change category gets its own log entry before
                // EditRole stores the role.
                if (!UnchangedRole.BannedSubSystems.SequenceEqual(CurrentRole.BannedSubSystems) ||
                     !UnchangedRole.RoleSubSystemSettings.SequenceEqual(CurrentRole.RoleSubSystemSettings))
                {
                    Client.Globals.CurrentEvent(LogEnum.DataEdit, "Зміна доступу до підсистем для ролі \"" + RoleName + "\"");
                }

                if (!UnchangedRole.Blanks.SequenceEqual(CurrentRole.Blanks))
                {
                    Client.Globals.CurrentEvent(LogEnum.DataEdit, "Зміна доступу до бланків для ролі  \"" + RoleName + "\"");
                }

                if (UnchangedRole.AutoBlockNewForm != CurrentRole.AutoBlockNewForm)
                {
                    Client.Globals.CurrentEvent(LogEnum.DataEdit, $"{(CurrentRole.AutoBlockNewForm ? "Встановлення" : "Зняття")} відмітки \"Автоматична заборона нових бланків\" для ролі  \"" + RoleName + "\"");
                }

                ObjHelper.GetCachedRolesManager.EditRole(CurrentRole);
            }
            // Позначаем данные сохраненными
            UnchangedRole = (Role)CurrentRole.Clone();
            // The snapshot is taken before the subtree saves its own pending changes and before
            // the emulated views are stored under roleId, which is the new id for a created role.
            ucRolesTree2.MethodSave();
            ObjHelper.GetManageRolesData.SaveEmulatedViews(roleId);
            // Устанавливаем новое значение Caption вкладки
            CaptionUpdate(CurrentRole.Name.Replace("*", ""));
            SaveEnable();
            return true;
        }

        #endregion

        /// <summary>
        /// Adapter for the subtree's ModifiedData event: it records the change and returns the
        /// value it received unchanged.
        /// </summary>
        private bool ModifiedDataMethod(bool result)
        {
            somethingChanged();
            return result;
        }

        private void tbRoleName_TextChanged(object sender, EventArgs e)
        {
            // Value is used instead of Text; a null value becomes an empty name.
            CurrentRole.Name = tbRoleName.Value?.ToString() ?? string.Empty;
            somethingChanged();
        }

        private void tbComment_TextChanged(object sender, EventArgs e)
        {
            CurrentRole.Comment = tbRoleComment.Value?.ToString() ?? string.Empty;
            somethingChanged();
        }

        private void uceAutoBlockNewForm_CheckedChanged(object sender, EventArgs e)
        {
            CurrentRole.AutoBlockNewForm = uceAutoBlockNewForm.Checked;
            somethingChanged();
        }

        private void somethingChanged()
        {
            // Adds the marker once: when changes are pending and the caption does not already end
            // with '*', it becomes the title plus name plus "*". Reverting an edit does not remove
            // the marker; it is cleared only by a save.
            if (needSave && (string.IsNullOrEmpty(Caption) || Caption.Last() != '*'))
            {
                CaptionUpdate(CurrentRole.Name + "*");
            }
            SaveEnable();
        }

        private void SaveEnable()
        {
            // The main window's save button directly reflects needSave.
            Client.Globals.MainWindow.GetMenuItemByName("save").SharedProps.Enabled = needSave;
        }

        private void UpdateOnlyActual()
        {
            // Silently does nothing if the "only_actual" tool is missing or is not a state button.
            // Otherwise the tool is enabled only on the blanks view once the blanks tree exists.
            if (Client.Globals.MainWindow
                .GetMenuItemByName("only_actual") is StateButtonTool btnOnlyActual)
            {
                int i = ulvNav.ActiveItem != null ? ulvNav.ActiveItem.Index : 0;
                btnOnlyActual.SharedProps.Enabled = (_ucBlanksTree != null && (i == 1));
            }
        }
    }
}
