namespace EvreTix.Adm.UserAcc {
    using System;
    using Infragistics.Win.Misc;
    using System.Data;
    using System.Globalization;
    using Infragistics.Win.UltraWinTabControl;
    using ZvitClientInterface;
    using static ZvitData.ManageRolesDS;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using EvreTix.Adm.UserAcc.Library.Classes;


    /// <summary>
    /// Форма добавления или изменения пользователей и групп, а так же ролей
    /// </summary>
    public partial class FormEditRolesForUsers : System.Windows.Forms.Form {
        #region Fields 

        /// <summary>
        /// With this default mode RefreshCopyRolesChange returns at once, so the copy flags and the
        /// child controls' IsCopy values stay as they were, false unless another mode was applied
        /// earlier.
        /// </summary>
        private ZvitInterface.Adm.CopyRolesChange _copyRolesChange = CopyRolesChange.CopySubSystemsAndUsersGroupsBlankAccessFromRole;

        /// <summary>
        /// A single progress form serves the dialog for its whole life and is reused by every save.
        /// </summary>
        private readonly AsyncProgressForm _f = new AsyncProgressForm();

        private long _roleId;

        private string _roleName;

        private UCBlanksTree _ucBlanksTree;

        private bool _copySubSystemsAccessFromRole;
        private bool _copyUsersFromRole;
        private bool _copyGroupsFromRole;
        private bool _copyBlankAccessFromRole;

        private int? _oldRoleIdForCopy;

        /// <summary>
        /// Holds the id found by role name during SaveData. The group/user and blank-access
        /// sections write against it, while the organisation section uses RoleId.
        /// </summary>
        private long _tmpRoleId;
        #endregion Fields 

        #region Constructors 

        /// <summary>
        /// Конструктор
        /// </summary>
        public FormEditRolesForUsers() {
            this.InitializeComponent();

            if( this.DesignMode ) {
                return;
            }

            this.tcMenu.DrawFilter = new TabDrawFilter();
            this.InitResources();
            // Save stays disabled until a child control reports a change through
            // ModifiedDataMethod.
            this.btnSave.Enabled = false;
        }

        #endregion Constructors 

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isNewRole">new or old rule</param>
        public FormEditRolesForUsers(bool isNewRole) : this() {
            // The delegated constructor has already run InitializeComponent, so ucRolesTree2
            // exists when IsNewRole is forwarded to it.
            this.IsNewRole = isNewRole;
        }


        [System.ComponentModel.Category("Форма редактирования роли"),
        System.ComponentModel.DisplayName("Старый идентификатор роли (используется при копировании роли)")]
        public int? OldRoleIdForCopy {
            get { return this._oldRoleIdForCopy; }
            set {
                this._oldRoleIdForCopy = value;
                this.ucRolesTree2.OldRoleIdForCopy = this._oldRoleIdForCopy;
            }
        }

        /// <summary>
        /// Копировать доступ к подсистемам из роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Копировать настройки доступа к подсистемам в роли"),
         System.ComponentModel.DefaultValue(false)]
        public bool CopySubSystemsAccessFromRole {
            get { return this._copySubSystemsAccessFromRole; }
        }

        /// <summary>
        /// Копировать пользователей из роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Копировать настройки доступа к пользователям в роли"),
         System.ComponentModel.DefaultValue(false)]
        public bool CopyUsersFromRole {
            get { return this._copyUsersFromRole; }
        }

        /// <summary>
        /// Копировать группы из роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Копировать настройки доступа к группам в роли"),
         System.ComponentModel.DefaultValue(false)]
        public bool CopyGroupsFromRole {
            get { return this._copyGroupsFromRole; }
        }

        /// <summary>
        /// Копировать доступ к бланкам из роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Копировать настройки доступа к бланкам в роли"),
         System.ComponentModel.DefaultValue(false)]
        public bool CopyBlankAccessFromRole {
            get { return this._copyBlankAccessFromRole; }
        }

        /// <summary>
        /// Type copy roles
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
        System.ComponentModel.DisplayName("Тип копирования в роли"),
        System.ComponentModel.DefaultValue(CopyRolesChange.CopySubSystemsAndUsersGroupsBlankAccessFromRole)]
        public CopyRolesChange CopyRolesChange {
            get { return this._copyRolesChange; }
            set {
                this._copyRolesChange = value;
                this.RefreshCopyRolesChange();
            }
        }


        /// <summary>
        /// Gets or sets признак копии
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Является копией"),
         System.ComponentModel.DefaultValue(false)]
        public bool IsCopy { get; set; }

        /// <summary>
        /// Gets or sets идентификатор роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Идентификатор роли")]
        public long RoleId {
            get {
                return this._roleId;
            }
            set {
                this._roleId = value;
                // Every change of id or name is pushed to the child controls. The blanks tree is
                // only updated once it exists.
                this.InitUc();
            }
        }

        /// <summary>
        /// Gets or sets название роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Название роли")]
        public string RoleName {
            get { return this._roleName; }
            set {
                this._roleName = value;
                this.InitUc();
            }
        }
        /// <summary>
        /// Gets or sets флаг новой или старой роли
        /// </summary>
        [System.ComponentModel.Category("Форма редактирования роли"),
         System.ComponentModel.DisplayName("Новая роль")]
        public bool IsNewRole {
            // No field of its own; the subsystems tree holds the value.
            get { return this.ucRolesTree2.IsNewRole; }
            set {
                this.ucRolesTree2.IsNewRole = value; 
            }
        }

        private void RefreshIsNewRole() {
            if( this.ucRolesTree2 != null ) {
                this.ucRolesTree2.IsNewRole = this.IsNewRole;
            }
            if( this.ucAddRemoveGroupsUsersToRoleTree1 != null ) {
                this.ucAddRemoveGroupsUsersToRoleTree1.IsNewRole = this.IsNewRole;
            }
            // The blanks tree is created only on the first visit to the blank_access tab, so it
            // may still be null.
            if( this._ucBlanksTree != null ) {
                this._ucBlanksTree.IsNewRole = this.IsNewRole;
            }
        }

        /// <summary>
        /// Set коппирование
        /// </summary>
        /// <param name="subSystemsAccess"></param>
        /// <param name="users"> </param>
        /// <param name="groups"> </param>
        /// <param name="blankAccess"> </param>
        private void SetCopy(bool subSystemsAccess, bool users, bool groups, bool blankAccess) {
            this._copySubSystemsAccessFromRole = subSystemsAccess;
            this._copyUsersFromRole = users;
            this._copyGroupsFromRole = groups;
            this._copyBlankAccessFromRole = blankAccess;


            // The users flag has no child control to go to. It is only stored and read back
            // through CopyUsersFromRole. The groups/users tree receives the groups flag.
            if( this.ucRolesTree2 != null ) {
                this.ucRolesTree2.IsCopy = subSystemsAccess;
            }
            if( this.ucAddRemoveGroupsUsersToRoleTree1 != null ) {
                this.ucAddRemoveGroupsUsersToRoleTree1.IsCopy = groups;
            }
            if( this._ucBlanksTree != null ) {
                this._ucBlanksTree.IsCopy = blankAccess;
            }
        }

        /// <summary>
        /// Refresh CopyRolesChange
        /// </summary>
        private void RefreshCopyRolesChange() {
            // This mode leaves everything untouched. It does not reset flags that an earlier mode
            // set.
            if( this.CopyRolesChange == CopyRolesChange.CopySubSystemsAndUsersGroupsBlankAccessFromRole ) {
                return;
            }
            // SetCopy takes its arguments in this order: subsystem access, users, groups, blank
            // access. Each case is the mode FormCopyRole gives for those four boxes. A value with
            // no case below also leaves the flags unchanged.
            switch( this.CopyRolesChange ) {
                case CopyRolesChange.BlankEmpty:

                    this.SetCopy(true, true, true, true);
                    break;

                case CopyRolesChange.RoleEmpty:
                    this.SetCopy(false, false, false, false);
                    break;

                case CopyRolesChange.RoleUser:

                    this.SetCopy(false, true, false, false);
                    break;

                case CopyRolesChange.RoleUserGroup:

                    this.SetCopy(false, true, true, false);
                    break;

                case CopyRolesChange.RoleSubSystemAccRoleUser:

                    this.SetCopy(true, true, false, false);
                    break;

                case CopyRolesChange.RoleBlankUser:

                    this.SetCopy(false, true, false, true);
                    break;

                case CopyRolesChange.RoleSubSystemAccRoleUserRoleGroup:

                    this.SetCopy(true, true, true, false);
                    break;

                case CopyRolesChange.RoleBlankEmptyUserGroups:

                    this.SetCopy(false, true, true, true);
                    break;
                case CopyRolesChange.RoleGroup:
                    this.SetCopy(false, false, true, false);

                    break;

                case CopyRolesChange.RoleSubSystemAccRoleGroup:
                    this.SetCopy(true, false, true, false);

                    break;

                case CopyRolesChange.RoleBlankEmptyGroups:
                    this.SetCopy(false, false, true, true);

                    break;

                case CopyRolesChange.RoleSubSystemAcc:
                    this.SetCopy(true, false, false, false);

                    break;

                case CopyRolesChange.RoleBlankEmpty:
                    this.SetCopy(false, false, false, true);

                    break;
                case CopyRolesChange.RoleFull:
                    this.SetCopy(true, false, false, true);

                    break;

                case CopyRolesChange.RoleSubSystemAccRoleGroupBlank:
                    this.SetCopy(true, false, true, true);
                    break;
                case CopyRolesChange.RoleSubSystemAccRoleUserBlank:
                    this.SetCopy(true,true,false,true);
                    break;
            }
        }

        /// <summary>
        /// Инициализация ресурсов
        /// </summary>
        private void InitResources() {
            this.Text = ResUserAcc.FrmEditRolesForUsersTitle;
            this.btnAccept.Text = ResUserAcc.FrmBtnAccept;
            this.btnCancel.Text = ResUserAcc.FrmBtnCancel;
        }

        /// <summary>
        /// Инициализация контролов
        /// </summary>
        private void InitUc() {
            this.InitUcEditRolesForUsers();
            this.InitUcEditRolesForOrgModules();

            if( this._ucBlanksTree == null ) {
                return;
            }
            this._ucBlanksTree.RoleId = this.RoleId;
            this._ucBlanksTree.RoleName = this.RoleName;
        }

        /// <summary>
        /// Инициализация  UCEditRolesForUsers
        /// </summary>
        private void InitUcEditRolesForUsers() {
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleId = this.RoleId;
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleName = this.RoleName;
        }

        /// <summary>
        /// Инициализация UCEditRolesForOrgModules
        /// </summary>
        private void InitUcEditRolesForOrgModules() {
            // The subsystems tree takes an int id, so RoleId has to fit in int here.
            this.ucRolesTree2.RoleId = (int)this.RoleId;
            this.ucRolesTree2.OldRoleIdForCopy = this.OldRoleIdForCopy;
        }

        /// <summary>
        /// Обработчик потери фокуса полем названия роли
        /// </summary>
        /// <param name="croleId">Идентификатор роли</param>
        /// <param name="roleName">Название роли</param>
        private void UcRolesTree2RoleNameLeave(long croleId, string roleName) {
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleId = croleId;
            this.RoleName = roleName;
            this.ucRolesTree2.RoleName = roleName;
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleName = roleName;
            if( this._ucBlanksTree == null ) {
                return;
            }
            this._ucBlanksTree.RoleName = roleName;
        }

        /// <summary>
        /// Returns true when the name is reserved, checked in Ukrainian, Russian and English. The
        /// name is lower-cased and matched by substring, so any name that contains a reserved word
        /// is refused. For example, "Small team" contains "all". The words "без" and "ролі" (or
        /// "without" and "role") may appear anywhere in the name, in any order.
        /// </summary>
        private bool CheckRoleNameBySystemNames() {
            bool result = false;
            // The name is read from the groups/users tree, not from RoleName, so that tree must
            // already hold the current name. A null name there throws.
            string tmp = this.ucAddRemoveGroupsUsersToRoleTree1.RoleName.ToLower();
            if( tmp == "всі" ||
                tmp == "адміністратор" ||
                tmp.Contains("всі") ||
                tmp.Contains("адміністратор") ||
                tmp.Contains("адміністратори") ||
                (tmp.Contains("без") && tmp.Contains("ролі"))) {
                result = true;
            } else if( tmp == "все" ||
                       tmp == "администратор" ||
                       tmp.Contains("все") ||
                       tmp.Contains("администратор") ||
                       tmp.Contains("администраторы") ||
                       (tmp.Contains("без") && tmp.Contains("роли"))) {
                result = true;
            } else if( tmp == "all" ||
                       tmp == "administrator" ||
                       tmp.Contains("all") ||
                       tmp.Contains("administrator") ||
                       tmp.Contains("administrators") ||
                       (tmp.Contains("without") && tmp.Contains("role"))) {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Обработчик кнопки 'Вибрати'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAcceptClick(object sender, EventArgs e) {
            this.SaveData();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Обработчик кнопки 'Отмена'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancelClick(object sender, EventArgs e) {
            // The answer only decides whether SaveData runs. The dialog closes with Cancel either
            // way.
            if (ZvitClientInterface.MsgBox.Show("Є не збережені дані. Ви бажаєте зберегти дані?","Повідомлення",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question)== System.Windows.Forms.DialogResult.Yes)
            {
                SaveData();              
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Обработчик события выбора вкладки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TcMenuSelectedTabChanged(object sender, SelectedTabChangedEventArgs e) {
            // This runs before the tab-specific code below. A blanks tree created during this call
            // therefore gets its IsCopy value only on a later tab change.
            this.RefreshCopyRolesChange();


            switch( e.Tab.Key ) {
                case "subsystem_access":
                    if( string.IsNullOrEmpty(this.ucRolesTree2.RoleName) ) {
                        this.ucRolesTree2.RoleName = this.RoleName;
                    }
                    break;

                case "groups_users_in_role":
                    this.ucAddRemoveGroupsUsersToRoleTree1.RoleName = this.RoleName;
                    break;

                case "blank_access":
                    if( this._ucBlanksTree == null ) {
                        // The blanks tree is built on the first visit to the tab and starts from
                        // the organisations currently checked on the subsystems tab. Later visits
                        // only refresh its organisation list from that tree.
                        this._ucBlanksTree = new UCBlanksTree(this.RoleId) {
                            Dock = System.Windows.Forms.DockStyle.Fill,
                            RoleId = this.RoleId,
                            RoleName = this.RoleName,
                            CheckedOrgsFromRolesTree = this.ucRolesTree2.GetCheckedOrgs()
                        };

                        this.pnlBlanksTree.Controls.Add(this._ucBlanksTree);
                        if( !this._ucBlanksTree.IsModifiedDataNull() ) {
                            this._ucBlanksTree.ModifiedData += this.ModifiedDataMethod;
                        }
                    } else {
                        this._ucBlanksTree.UpdateOrgBlanksTreeList(this.ucRolesTree2.GetCheckedOrgs());
                    }
                    break;
            }

            // Controls created after IsNewRole was set, such as the blanks tree, pick up the flag
            // here.
            if( this.IsNewRole ) {
                this.RefreshIsNewRole();
            }

            if( string.IsNullOrEmpty(this.ucRolesTree2.RoleName) ) {
                this.ucRolesTree2.RoleName = this.RoleName;
            }


            // An existing role must keep a name. If the name is empty, the user is sent back to
            // the subsystems tab, where the name field is.
            if( this.IsNewRole == false ) {
                if( String.IsNullOrEmpty(this.ucAddRemoveGroupsUsersToRoleTree1.RoleName) ) {
                    this.tcMenu.Tabs["subsystem_access"].Selected = true;
                    ZvitClientInterface.MsgBox.Show("Поле назва ролі не може бути пустим!", "Повідомлення");
                }
            }


        }

        ///<summary>
        ///Получение процентов 
        ///</summary>
        private static int GetPercent(int mainValue, int currentValue, int percentSize) {
            // Integer division truncates the result. For example, (3 * 100) / 8 = 37. If any
            // argument is zero, the result is 0.
            int result = 0;
            if( mainValue == 0 || currentValue == 0 || percentSize == 0 ) {
                return result;
            }



            result = (currentValue * percentSize) / mainValue;


            return result;

        }

        /// <summary>
        /// The save runs on the BackgroundWorker of the progress form. DoWork does the writes, and
        /// completion stops the worker and closes the form.
        /// </summary>
        private void SaveOrgTree() {
            this._f.backgroundWorker1.DoWork += this.BackgroundWorker1DoWork;
            this._f.backgroundWorker1.RunWorkerCompleted += this.BackgroundWorker1RunWorkerCompleted;
            this._f.RunBackgroundWorker();
        }

        private void BackgroundWorker1RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            this._f.StopBackgroundWorker();
            this._f.Close();
        }

        /// <summary>
        /// Runs on the progress form's worker thread. Text on the progress form is therefore
        /// changed through Invoke, which runs the delegates on the UI thread.
        /// </summary>
        private void BackgroundWorker1DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // Each organisation name is found by its CODE. Every organisation key saved below must
            // exist in this table, otherwise Select(...)[0] throws IndexOutOfRangeException.
            OrgDataTable tmpOrgTable = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgs();
            int i = 0;
            int counter = 0;

            this._f.progress.Minimum = 0;
            // The maximum is the item count of all sections together, and i keeps counting from
            // one section into the next. For example, 3 organisations, 2 group/user items, 4 blank
            // organisations and 1 form item give a maximum of 10.
            this._f.progress.Maximum = this.ucRolesTree2.GetAccess.Count +
                                       this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Items.Count +
                                       (this._ucBlanksTree == null
                                            ? 0
                                            : this._ucBlanksTree.GetAccess.Count + this._ucBlanksTree.FormAccessItems.Count);
            this._f.progress.Value = 0;
            this._f.progress.Step = 1;
            this._f.progress.Enabled = true;

            if( this.ucRolesTree2.GetAccess.Count > 0 ) {
                this.Invoke(this._f.SetFormHeaderTextD, new object[] { "Збереження доступів до організацій:" });
                foreach( var orgPair in this.ucRolesTree2.GetAccess ) {
                    this.Invoke(this._f.SetLabelInfoTextD,
                                new object[] { string.Format("{0}", tmpOrgTable.Select(String.Format("CODE={0}", orgPair.Key))[0]["NAME"]) });
                    // For each organisation the stored nodes of this role are deleted first. Then
                    // only units flagged New are written, so afterwards the organisation holds
                    // exactly its New units.
                    ObjHelper.GetManageRolesData.DeleteOrgTreeNode(this.RoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key);
                    ObjHelper.GetManageRolesData.DeleteUnusedOrgTreeNode(this.RoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key);
                    foreach( var unitPair in orgPair.Value ) {
                        if( !unitPair.Value.New ) {
                            continue;
                        }
                        ObjHelper.GetManageRolesData.SaveOrgTreeNode(this.RoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key, unitPair.Key);
                        ObjHelper.GetManageRolesData.SaveUnusedOrgsNode(this.RoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key, unitPair.Key);
                    }
                    this._f.backgroundWorker1.ReportProgress(GetPercent(this.ucRolesTree2.GetAccess.Count, i, 100));
                    this._f.progress.Value = i;
                    this.Invoke(this._f.SetLabelStatusTextD,
                                new object[] { string.Format("Збережено {0} из {1} налаштувань організацій", counter + 1, this.ucRolesTree2.GetAccess.Count) });
                    i++;
                    counter++;
                }
            }

            if( this.ucAddRemoveGroupsUsersToRoleTree1.Builder != null &&
                this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Count > 0 ) {
                this.Invoke(this._f.SetFormHeaderTextD, new object[] { "Збереження доступів груп та користувачів:" });
                this.Invoke(this._f.SetLabelInfoTextD, new object[] { string.Empty });

                var cnt = 0;
                // When nothing is listed and the builder is marked as a clear action, all groups
                // are removed from the role. DoWork then returns, so the blank-access sections
                // below do not run on this path.
                if( this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Items.Count == 0 &&
                    this.ucAddRemoveGroupsUsersToRoleTree1.Builder.IsClearAction ) {
                    ZvitInterface.ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(this._tmpRoleId);
                    return;
                }

                // Items are applied in list order, and each item uses only the first id in its
                // list. An item with an empty list is skipped by continue, which also skips its
                // progress update.
                foreach (var item in this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Items)
                {
                    switch (item.ItemActionEx)
                    {
                        case ItemActionEx.AddGrpItem:
                            if (item.GroupId.Count == 0)
                            {
                                continue;
                            }
                            ZvitInterface.ObjHelper.GetManageUsersData.AddGroupToRoleD(item.GroupId[0], this._tmpRoleId);
                            break;

                        case ItemActionEx.AddUserItem:
                            if (item.UserId.Count == 0)
                            {
                                continue;
                            }
                            ZvitInterface.ObjHelper.GetManageUsersData.AddUserToRoleD(item.UserId[0], this._tmpRoleId);
                            break;
                        case ItemActionEx.AddAllItems:
                            ZvitInterface.ObjHelper.GetManageUsersData.AddAllGroupsToRoleD(this._tmpRoleId);
                            break;
                        case ItemActionEx.RemoveGrpItem:
                            if (item.GroupId.Count == 0)
                            {
                                continue;
                            }
                            ZvitInterface.ObjHelper.GetManageUsersData.RemoveGroupFromRoleD(item.GroupId[0],this._tmpRoleId);
                            break;

                        case ItemActionEx.RemoveUserItem:
                            if (item.UserId.Count == 0)
                            {
                                continue;
                            }
                            ZvitInterface.ObjHelper.GetManageUsersData.RemoveUserFromRoleD(item.UserId[0],this._tmpRoleId);
                            break;
                        case ItemActionEx.RemoveAllItems:
                            ZvitInterface.ObjHelper.GetManageUsersData.RemoveAllGroupsToRoleD(this._tmpRoleId);
                            break;

                    }
                    this._f.backgroundWorker1.ReportProgress(GetPercent(this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Items.Count, i, 100));
                    this._f.progress.Value = i;
                    this.Invoke(this._f.SetLabelStatusTextD,
                                new object[] { string.Format("Збережено {0} из {1} налаштувань груп та користувачів", cnt + 1, this.ucAddRemoveGroupsUsersToRoleTree1.Builder.Items.Count) });
                    i++;
                    cnt++;
                }
            }

            // This runs only when the blanks tree reports a change, and within it only modified
            // organisation/form pairs are written.
            if( this._ucBlanksTree != null && this._ucBlanksTree.GetAccess.IsModified) {
                var cnt = 0;
                foreach( var orgPair in this._ucBlanksTree.GetAccess ) {
                    this.Invoke(this._f.SetLabelInfoTextD,
                                new object[] { string.Format("{0}", tmpOrgTable.Select(String.Format("CODE={0}", orgPair.Key))[0]["NAME"]) });
                    foreach( var blanktPair in orgPair.Value ) {
                        if( !blanktPair.Value.IsModified ) {
                            continue;
                        }
                        if (blanktPair.Value.New)
                        {
                            ZvitInterface.ObjHelper.GetAccessToForms.DeleteAccessToFormsNode(this._tmpRoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key.ToString(),
                                                                                      blanktPair.Key.ToString());
                        }
                        else
                        {
                           ZvitInterface.ObjHelper.GetAccessToForms.InsertAccessToFormsNode(this._tmpRoleId.ToString(CultureInfo.InvariantCulture), orgPair.Key.ToString(),
                                                                                      blanktPair.Key.ToString()); 
                        }
                        
                    }
                    this._f.backgroundWorker1.ReportProgress(GetPercent(this._ucBlanksTree.GetAccess.Count, i, 100));
                    this._f.progress.Value = i;
                    this.Invoke(this._f.SetLabelStatusTextD,
                                new object[] { string.Format("Збережено {0} из {1} налаштувань доступів форм в підприємствах", cnt + 1, this._ucBlanksTree.GetAccess.Count) });
                    i++;
                    cnt++;
                }
            }

            if( this._ucBlanksTree != null &&
                this._ucBlanksTree.FormAccessItems.Count > 0 ) {

                var cnt = 0;
                // Each form access entry is saved on its own. Its OrgId must be present in the
                // organisation table for the label lookup.
                foreach (FormAccess formAccess in this._ucBlanksTree.FormAccessItems)
                {
                    this.Invoke(this._f.SetLabelInfoTextD,
                        new object[] { string.Format("{0}", tmpOrgTable.Select(String.Format("CODE={0}", formAccess.OrgId))[0]["NAME"]) });
                    ObjHelper.GetManageRolesData.SaveBlankAccessNode(formAccess);
                    this._f.backgroundWorker1.ReportProgress(GetPercent(this._ucBlanksTree.FormAccessItems.Count, i, 100));
                    this._f.progress.Value = i;
                    this.Invoke(this._f.SetLabelStatusTextD,
                                new object[] { string.Format("Збережено {0} из {1} налаштувань доступів бланків в підприємствах", cnt + 1, this._ucBlanksTree.FormAccessItems.Count) });
                    i++;
                    cnt++;
                }

            }
        }

        /// <summary>
        /// The order matters. The name check runs first, then the role is saved by name. Next
        /// _tmpRoleId is looked up, and only then does the background save start, because its group
        /// and blank-access sections write against _tmpRoleId.
        /// </summary>
        private void SaveData() {
            if( !this.CheckRoleNameBySystemNames() ) {
                ZvitInterface.ObjHelper.GetManageRolesData.SaveRole(this.ucAddRemoveGroupsUsersToRoleTree1.RoleName);
            } else {
                ZvitClientInterface.MsgBox.Show("Неможливо створити роль, оскілька ця назва є системною та зарезервована.", "Повідомлення");
                return;
            }
            // The id is looked up by the name held in the groups/users tree. It has to be set
            // before SaveOrgTree runs.
            this._tmpRoleId = ZvitInterface.ObjHelper.GetManageRolesData.GetRoleCode(this.ucAddRemoveGroupsUsersToRoleTree1.RoleName);
            // A zero id in the subsystems tree means the role is not stored yet. Assigning the id
            // returned by AddRole to RoleId also pushes it to the child controls through InitUc.
            if( this.ucRolesTree2.RoleId == 0 ) {
                this.RoleId = ZvitInterface.ObjHelper.GetManageRolesData.AddRole(this.RoleName);
            } else {
                ZvitInterface.ObjHelper.GetManageRolesData.SaveRole(this.RoleName);
            }


            this.SaveOrgTree();


            if( this.ucRolesTree2.CurrentCtrl != null ) {
                this.ucRolesTree2.CurrentCtrl.SaveData(new CtrlSerialize());
            }
            // Removes the unsaved-changes marker that ModifiedDataMethod appends to the title.
            this.Text = this.Text.Replace("*", "");
            this.btnSave.Enabled = false;


        }

        private void BtnSaveClick(object sender, EventArgs e) {
            this.SaveData();
        }

        /// <summary>
        /// Shared by all three child controls. When result is true, Save is enabled and the title
        /// gets exactly one "*", because any old marker is removed before appending. When result is
        /// false, only Save is disabled. The argument is returned unchanged.
        /// </summary>
        private bool ModifiedDataMethod(bool result) {
            this.btnSave.Enabled = result;
            if (result) {
                this.Text = string.Format("{0}*",this.Text.Replace("*", ""));
            }
            return result;
        }

        private void ucRolesTree2_Load(object sender, EventArgs e) {

        }
    }
}
