/*
 * A Windows Forms dialog that adds, edits or copies a user account through
 * ObjHelper.GetManageUsersData. Setting Rcd runs InitForm, which reads IsEdit, IsCopy,
 * CopyUserChange and UserId, so those must be set before Rcd. On Accept the login is checked for
 * duplicates, the required fields are checked and reserved names are rejected. One IUser row is
 * then saved with UpdateUser or AddUser. The saved user's id is looked up by login and used to
 * save roles, an optional role move and groups, in that order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ZvitClientInterface;
using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using ZvitInterface;
using ZvitInterface.Adm;
namespace EvreTix.Adm.UserAcc
{
    public class FormEditUser : Form
    {
        private long _groupId;
        private long _rcd;
        private long _userId;
        private string _userLogin;
        private bool _isEdit;
        private long _roleId;
        /// <summary>
        /// Becomes true as soon as RoleId is assigned, even to 0, and nothing here clears it.
        /// Accept then calls MoveUserToRole.
        /// </summary>
        private bool _saveForRole;
        private bool _isCopy;
        /// <summary>
        /// Password text as loaded by InitUsers. Accept compares against it to tell an untouched
        /// password from a newly typed one.
        /// </summary>
        private string _storedPwd;

        /// <summary>
        /// InitDict replaces the designer data source of bsGroup with the workgroups from the
        /// service. The role and cert controls start editable until IsEdit or the login handlers
        /// change them.
        /// </summary>
        public FormEditUser()
        {
            InitializeComponent();
            InitRes();
            InitDict();
            ucRole1.ReadOnly = false;
            ucCert1.ReadOnly = false;
            ucCert1.VisibleEditButton = true;
            ucRole1.VisibleEditButton = true;
        }

        [Category("Форма редактирования пользователя"), DisplayName("Тип копирования пользователя")]
        public CopyUsersChange CopyUserChange { get; set; }
        
        [Category("Форма редактирования пользователя"), DisplayName("Является копией")]
        public bool IsCopy
        {
            get { return _isCopy; }
            set { _isCopy = value; }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Добавление - FALSE,Редактирование - TRUE")]
        public bool IsEdit
        {
            get { return _isEdit; }
            // Adding (false) makes the role, cert and group controls read-only.
            // TbLoginValueChanged unlocks them once a login is typed.
            set
            {
                _isEdit = value;
                ucRole1.ReadOnly = !value;
                ucRole1.IsEdit = value;
                ucCert1.ReadOnly = !value;
                ucGroup1.ReadOnly = !value;
            }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Идентификатор пользователя")]
        public long Rcd
        {
            get { return _rcd; }
            // Loads the form immediately, so IsEdit, IsCopy, CopyUserChange and UserId must
            // already hold their final values.
            set
            {
                _rcd = value;
                InitForm();
            }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Идентификатор роли")]
        public long RoleId
        {
            get { return _roleId; }
            set
            {
                _roleId = value;
                _saveForRole = true;
            }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Идентификатор пользователя для роли")]
        public long UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
                ucRole1.UserId = value;
            }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Логин пользователя")]
        public string UserLogin
        {
            get { return _userLogin; }
            set
            {
                _userLogin = value;
                ucRole1.UserLogin = value;
                ucGroup1.UserLogin = value;
            }
        }

        [Category("Форма редактирования пользователя"), DisplayName("Идентификатор группы")]
        public long GroupId { get { return _groupId; } set { _groupId = value; } }

        private void InitRes()
        {
            Text = ResUserAcc.FrmEduCaption;
            btnAccept.Text = ResUserAcc.FrmEduBtnAccept;
            btnCancel.Text = ResUserAcc.FrmBtnCancel;
            lblCert.Text = ResUserAcc.FrmEduCert;
            lblFIO.Text = ResUserAcc.FrmEduFio;
            lblJob.Text = ResUserAcc.FrmEduJob;
            lblLogin.Text = ResUserAcc.FrmEduLogin;
            lblPhones.Text = ResUserAcc.FrmEduPhone;
            lblPwd.Text = ResUserAcc.FrmEduPwd;
        }

        private void InitDict()
        {
            IManageUsersData isd = ObjHelper.GetManageUsersData;
            bsGroup.DataSource = isd.GetWorkGroups();
        }

        /// <summary>
        /// Neither editing nor copying loads nothing. Editing a non-copy loads all three parts.
        /// </summary>
        private void InitForm()
        {
            if(IsEdit && !IsCopy) 
            {
                InitUsers();
                InitListRoles();
                InitGroups();
                return;
            }

            if(IsCopy)
            {
                // UsersRolesGroups loads nothing, and so does any value with no case below. None
                // loads everything, like a plain edit.
                if(CopyUserChange == CopyUsersChange.UsersRolesGroups)
                    return;
        
                switch(CopyUserChange)
                {
                    case CopyUsersChange.None:
                        InitUsers();
                        InitListRoles();
                        InitGroups();
                        break;
                    case CopyUsersChange.Users:
                        InitUsers();
                        break;
                    case CopyUsersChange.Groups:
                        InitGroups();
                        break;
                    case CopyUsersChange.Roles:
                        InitListRoles();
                        break;
                    case CopyUsersChange.GroupsRoles:
                        InitListRoles();
                        InitGroups();
                        break;
                    case CopyUsersChange.UsersGroups:
                        InitUsers();
                        InitGroups();
                        break;
                    case CopyUsersChange.UsersRoles:
                        InitUsers();
                        InitListRoles();
                        break;
                }
            }
        }

        /// <summary>
        /// Only the first returned row is used. A null or empty result leaves every field as it
        /// was, and null columns become empty strings.
        /// </summary>
        private void InitUsers()
        {
            ManageUsersDS.IUserDataTable iusr = ObjHelper.GetManageUsersData.GetUserListByUserId(Rcd);

            if (iusr == null || iusr.Count==0 )
                return;

            if (!iusr[0].IscertidNull())
                ucCert1.GetCert(iusr[0].certid);

            // In copy mode the name and login get a prefix, so the copied login does not collide
            // with the source in Accept's existence check. For example, "ivan" becomes "Копія
            // ivan".
            tbFIO.Text = ConcatenateWordCopy(iusr[0].IsfioNull() ? string.Empty : iusr[0].fio);
            tbJob.Text = iusr[0].IsjobNull() ? string.Empty : iusr[0].job;
            tbLogin.Text = ConcatenateWordCopy(iusr[0].IsnameNull() ? string.Empty : iusr[0].name);
            tbPwd.Text = _storedPwd = iusr[0].IspasswdNull() ? string.Empty : iusr[0].passwd;
            tbPhones.Text = iusr[0].IsphonesNull() ? string.Empty : iusr[0].phones;
        }

        /// <summary>
        /// The group control takes Rcd as its user id. Roles, by contrast, are queried with UserId.
        /// </summary>
        private void InitGroups()
        {
            ucGroup1.UserId = Rcd;
        }

        /// <summary>
        /// An empty value still yields the prefix followed by a space when copying.
        /// </summary>
        private string ConcatenateWordCopy(string value)
        {
            if (!IsCopy)
                return value;

            return string.Format("Копія {0}", value);
        }

        private void InitListRoles()
        {
            // A null table leaves ucRole1.RoleList unchanged. A null role name becomes an empty
            // entry, so the list has one entry per row.
            ManageUsersDS.RoleCustDataTable roleCust = ObjHelper.GetManageUsersData.GetRoleCustByUserId(UserId);
            if (roleCust == null)
                return;

            var list = new List<string>();
            foreach(ManageUsersDS.RoleCustRow item in roleCust)
                list.Add(item.IsnameNull() ? string.Empty : item.name);

            ucRole1.RoleList = list;
        }

        /// <summary>
        /// Returns true when something is wrong. Each label is coloured on its own, so both faults
        /// show at once, and it turns black again once filled. Job, phones and password are
        /// optional.
        /// </summary>
        private bool CheckFields()
        {
            bool hasErrors = false;

            if(string.IsNullOrEmpty(tbFIO.Text))
            {
                lblFIO.ForeColor = System.Drawing.Color.Red;
                hasErrors = true;
            }
            else
                lblFIO.ForeColor = System.Drawing.Color.Black;
            
            if(string.IsNullOrEmpty(tbLogin.Text)) 
            {
                lblLogin.ForeColor = System.Drawing.Color.Red;
                hasErrors = true;
            }
            else
                lblLogin.ForeColor = System.Drawing.Color.Black;

            return hasErrors;
        }

        private bool CheckFieldsBySystemNames()
        {
            // Exact string comparisons, so a difference in case or spacing is not matched.
            return tbFIO.Text == "Адміністратор" || tbFIO.Text == "Администратор" || tbFIO.Text == "Administrator"
                   || tbLogin.Text == "Адміністратор" || tbLogin.Text == "Администратор" || tbLogin.Text == "Administrator";
        }

        private void BtnAcceptClick(object sender, System.EventArgs e)
        {
            // Only new users and copies are checked for an existing login. A plain edit skips this
            // check.
            if( (!IsEdit || IsCopy) && ObjHelper.GetManageUsersData.CheckUserIsExist(tbLogin.Text) )
            {
                lblLogin.ForeColor = System.Drawing.Color.Red;
                MsgBox.Show("Неможливо створити користувача, оскільки такий користувач вже є.", "Повідомлення");
                return;
            }

            // Clears any red left from an earlier failed attempt before the other checks recolour
            // labels.
            lblLogin.ForeColor = System.Drawing.Color.Black;

            if( CheckFields() )
            {
                MsgBox.Show(IsEdit ? ResUserAcc.FrmEduErrorCfEdit : ResUserAcc.FrmEduErrorCfNotEdit, ResUserAcc.Msgcaption);
                return;
            }

            if (CheckFieldsBySystemNames())
            {
                MsgBox.Show("Неможливо створити користувача, оскільки назви деяких полей є системними та зарезервовані.", "Повідомлення");
                return;
            }
                
            // A fresh dataset holding exactly one row. The key and the other numeric codes are
            // sent as 0.
            var ds = new ManageUsersDS();

            ManageUsersDS.IUserRow r = ds.IUser.NewIUserRow();
            r.cd = 0;
            r.cdst = 0;
            r.certid = ucCert1.CertCode;
            r.fio = tbFIO.Text;
            
            r.idwg = GroupId;
            
            r.job = tbJob.Text;
            r.name = tbLogin.Text;
            r.partcode = 0;
            // An empty or unchanged password is stored as loaded; anything else goes through
            // EncodePassword. For example, loaded "x1" left as "x1" stays "x1", while typing "abc"
            // stores EncodePassword("abc").
            r.passwd = tbPwd.Text.Length == 0 || tbPwd.Text == _storedPwd ? tbPwd.Text : FormChgPass.EncodePassword(tbPwd.Text);
            r.phones = tbPhones.Text;
            ds.IUser.AddIUserRow(r);

            ds.AcceptChanges();

            // Only a plain edit updates the row keyed by Rcd and writes a log entry. Adds and
            // copies insert without logging.
            if (IsEdit && !IsCopy)
            {
                ObjHelper.GetManageUsersData.UpdateUser(ds.IUser, Rcd);
                UCAdminUsers.AddLogUserEvent(LogEnum.UsrEdit, tbLogin.Text, "");
            }
            else
                ObjHelper.GetManageUsersData.AddUser(ds.IUser);

            // The row was sent with cd 0, so the real id comes from a lookup by the saved login.
            // Every later save step uses this id.
            long userId = ObjHelper.GetManageUsersData.GetUserIdByUserLogin(ds.IUser[0].name);
            // The clearing flag is copied from the control just before Build, so the builder sees
            // the user's latest choice.
            ucRole1.RolesBuilder.IsClearAction = ucRole1.IsRolesClearing;
            ucRole1.RolesBuilder.Build(userId);
            
            if (_saveForRole )
                ObjHelper.GetManageRolesData.MoveUserToRole(userId, RoleId);

            ucGroup1.Save(userId);
            
            // OK is set only after the user, roles, role move and groups have all been saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancelClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// When focus leaves the login box, the role and group controls get the final login. Roles
        /// stay read-only while it is empty.
        /// </summary>
        private void TbLoginLeave(object sender, System.EventArgs e)
        {
            ucRole1.ReadOnly = string.IsNullOrEmpty(tbLogin.Text);
            ucRole1.UserLogin = tbLogin.Text;
            ucGroup1.UserLogin = tbLogin.Text;
        }

        private void TbLoginValueChanged(object sender, System.EventArgs e)
        {
            ucRole1.UserLogin = tbLogin.Text;
            // Runs on every keystroke: all three child controls lock while the login is empty and
            // unlock otherwise. This overrides what the IsEdit setter chose.
            ucGroup1.ReadOnly = ucCert1.ReadOnly = ucRole1.ReadOnly = string.IsNullOrEmpty(tbLogin.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. InitRes later replaces the caption, the button texts and the six named
        /// labels. ucRole1.RoleList starts from the form's resources, and the accept, cancel and
        /// login handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditUser));
            AccessedRolesBuilder accessedRolesBuilder1 = new AccessedRolesBuilder();
            bsCert = new BindingSource(components);
            certDS1 = new CertDS();
            bsGroup = new BindingSource(components);
            manageUsersDS1 = new ManageUsersDS();
            btnCancel = new UltraButton();
            btnAccept = new UltraButton();
            lblJob = new UltraLabel();
            tbJob = new UltraTextEditor();
            tbPhones = new UltraTextEditor();
            lblPhones = new UltraLabel();
            label1 = new Label();
            ultraLabel1 = new UltraLabel();
            lblCert = new UltraLabel();
            lblFIO = new UltraLabel();
            tbFIO = new UltraTextEditor();
            tbLogin = new UltraTextEditor();
            tbPwd = new UltraTextEditor();
            lblLogin = new UltraLabel();
            lblPwd = new UltraLabel();
            label2 = new Label();
            ultraLabel2 = new UltraLabel();
            ucCert1 = new UCCert();
            ucRole1 = new UCRole();
            ucGroup1 = new UCGroup();
            ((ISupportInitialize)bsCert).BeginInit();
            ((ISupportInitialize)certDS1).BeginInit();
            ((ISupportInitialize)bsGroup).BeginInit();
            ((ISupportInitialize)manageUsersDS1).BeginInit();
            ((ISupportInitialize)tbJob).BeginInit();
            ((ISupportInitialize)tbPhones).BeginInit();
            ((ISupportInitialize)tbFIO).BeginInit();
            ((ISupportInitialize)tbLogin).BeginInit();
            ((ISupportInitialize)tbPwd).BeginInit();
            SuspendLayout();
            // 
            // bsCert
            // 
            bsCert.DataMember = "CERTIF";
            bsCert.DataSource = certDS1;
            // 
            // certDS1
            // 
            certDS1.DataSetName = "CertDS";
            certDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsGroup
            // 
            bsGroup.DataMember = "Workgroups";
            bsGroup.DataSource = manageUsersDS1;
            // 
            // manageUsersDS1
            // 
            manageUsersDS1.DataSetName = "ManageUsersDS";
            manageUsersDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(337, 303);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 19;
            btnCancel.Text = "Відміна";
            btnCancel.Click += new System.EventHandler(BtnCancelClick);
            // 
            // btnAccept
            // 
            btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAccept.Location = new System.Drawing.Point(244, 303);
            btnAccept.Name = "btnAccept";
            btnAccept.Size = new System.Drawing.Size(87, 23);
            btnAccept.TabIndex = 18;
            btnAccept.Text = "Підтвердити";
            btnAccept.Click += new System.EventHandler(BtnAcceptClick);
            // 
            // lblJob
            // 
            lblJob.Location = new System.Drawing.Point(14, 228);
            lblJob.Name = "lblJob";
            lblJob.Size = new System.Drawing.Size(100, 17);
            lblJob.TabIndex = 22;
            lblJob.Text = "Посада:";
            // 
            // tbJob
            // 
            tbJob.Location = new System.Drawing.Point(121, 224);
            tbJob.MaxLength = 20;
            tbJob.Name = "tbJob";
            tbJob.Size = new System.Drawing.Size(291, 21);
            tbJob.TabIndex = 20;
            // 
            // tbPhones
            // 
            tbPhones.Location = new System.Drawing.Point(121, 252);
            tbPhones.MaxLength = 30;
            tbPhones.Name = "tbPhones";
            tbPhones.Size = new System.Drawing.Size(291, 21);
            tbPhones.TabIndex = 21;
            // 
            // lblPhones
            // 
            lblPhones.Location = new System.Drawing.Point(14, 256);
            lblPhones.Name = "lblPhones";
            lblPhones.Size = new System.Drawing.Size(100, 17);
            lblPhones.TabIndex = 23;
            lblPhones.Text = "Телефони:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 201);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(125, 13);
            label1.TabIndex = 24;
            label1.Text = "Додаткова інформація:";
            // 
            // ultraLabel1
            // 
            ultraLabel1.Location = new System.Drawing.Point(14, 145);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(100, 17);
            ultraLabel1.TabIndex = 33;
            ultraLabel1.Text = "Роль:";
            // 
            // lblCert
            // 
            lblCert.Location = new System.Drawing.Point(14, 117);
            lblCert.Name = "lblCert";
            lblCert.Size = new System.Drawing.Size(100, 17);
            lblCert.TabIndex = 32;
            lblCert.Text = "Сертіфікат:";
            // 
            // lblFIO
            // 
            lblFIO.Location = new System.Drawing.Point(14, 34);
            lblFIO.Name = "lblFIO";
            lblFIO.Size = new System.Drawing.Size(100, 17);
            lblFIO.TabIndex = 29;
            lblFIO.Text = "ПІБ:";
            // 
            // tbFIO
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            tbFIO.Appearance = appearance1;
            tbFIO.BackColor = System.Drawing.Color.Cornsilk;
            tbFIO.Location = new System.Drawing.Point(123, 30);
            tbFIO.MaxLength = 100;
            tbFIO.Name = "tbFIO";
            tbFIO.Size = new System.Drawing.Size(291, 21);
            tbFIO.TabIndex = 25;
            // 
            // tbLogin
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            tbLogin.Appearance = appearance2;
            tbLogin.BackColor = System.Drawing.Color.Cornsilk;
            tbLogin.Location = new System.Drawing.Point(123, 58);
            tbLogin.MaxLength = 50;
            tbLogin.Name = "tbLogin";
            tbLogin.Size = new System.Drawing.Size(291, 21);
            tbLogin.TabIndex = 26;
            tbLogin.ValueChanged += new System.EventHandler(TbLoginValueChanged);
            tbLogin.Leave += new System.EventHandler(TbLoginLeave);
            // 
            // tbPwd
            // 
            tbPwd.Location = new System.Drawing.Point(123, 86);
            tbPwd.MaxLength = 20;
            tbPwd.Name = "tbPwd";
            tbPwd.PasswordChar = '*';
            tbPwd.Size = new System.Drawing.Size(291, 21);
            tbPwd.TabIndex = 27;
            // 
            // lblLogin
            // 
            lblLogin.Location = new System.Drawing.Point(14, 62);
            lblLogin.Name = "lblLogin";
            lblLogin.Size = new System.Drawing.Size(100, 17);
            lblLogin.TabIndex = 30;
            lblLogin.Text = "Логин:";
            // 
            // lblPwd
            // 
            lblPwd.Location = new System.Drawing.Point(14, 90);
            lblPwd.Name = "lblPwd";
            lblPwd.Size = new System.Drawing.Size(100, 17);
            lblPwd.TabIndex = 31;
            lblPwd.Text = "Пароль:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(117, 13);
            label2.TabIndex = 35;
            label2.Text = "Загальна інформація:";
            // 
            // ultraLabel2
            // 
            ultraLabel2.Location = new System.Drawing.Point(14, 171);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(100, 17);
            ultraLabel2.TabIndex = 37;
            ultraLabel2.Text = "Группа:";
            // 
            // ucCert1
            // 
            ucCert1.CertCode = 0L;
            ucCert1.CertName = "";
            ucCert1.IsCertClearing = false;
            ucCert1.Location = new System.Drawing.Point(123, 111);
            ucCert1.Name = "ucCert1";
            ucCert1.Size = new System.Drawing.Size(291, 23);
            ucCert1.TabIndex = 34;
            ucCert1.VisibleEditButton = false;
            // 
            // ucRole1
            // 
            ucRole1.Expand = false;
            ucRole1.IsEdit = false;
            ucRole1.IsRolesClearing = false;
            ucRole1.Location = new System.Drawing.Point(123, 140);
            ucRole1.Name = "ucRole1";
            ucRole1.RoleList = (List<string>)resources.GetObject("ucRole1.RoleList");
            accessedRolesBuilder1.IsClearAction = false;
            ucRole1.RolesBuilder = accessedRolesBuilder1;
            ucRole1.Size = new System.Drawing.Size(291, 22);
            ucRole1.TabIndex = 28;
            ucRole1.UserId = 0L;
            ucRole1.UserLogin = null;
            ucRole1.VisibleEditButton = false;
            // 
            // ucGroup1
            // 
            ucGroup1.Expand = false;
            ucGroup1.Location = new System.Drawing.Point(123, 168);
            ucGroup1.Name = "ucGroup1";
            ucGroup1.ReadOnly = false;
            ucGroup1.Size = new System.Drawing.Size(291, 21);
            ucGroup1.TabIndex = 38;
            ucGroup1.UserId = 0L;
            ucGroup1.UserLogin = null;
            // 
            // FormEditUser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(424, 332);
            ControlBox = false;
            Controls.Add(ucGroup1);
            Controls.Add(ultraLabel2);
            Controls.Add(label2);
            Controls.Add(ucCert1);
            Controls.Add(ucRole1);
            Controls.Add(ultraLabel1);
            Controls.Add(lblCert);
            Controls.Add(lblFIO);
            Controls.Add(tbFIO);
            Controls.Add(tbLogin);
            Controls.Add(tbPwd);
            Controls.Add(lblLogin);
            Controls.Add(lblPwd);
            Controls.Add(label1);
            Controls.Add(lblJob);
            Controls.Add(tbJob);
            Controls.Add(tbPhones);
            Controls.Add(lblPhones);
            Controls.Add(btnCancel);
            Controls.Add(btnAccept);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormEditUser";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Користувач";
            ((ISupportInitialize)bsCert).EndInit();
            ((ISupportInitialize)certDS1).EndInit();
            ((ISupportInitialize)bsGroup).EndInit();
            ((ISupportInitialize)manageUsersDS1).EndInit();
            ((ISupportInitialize)tbJob).EndInit();
            ((ISupportInitialize)tbPhones).EndInit();
            ((ISupportInitialize)tbFIO).EndInit();
            ((ISupportInitialize)tbLogin).EndInit();
            ((ISupportInitialize)tbPwd).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds bsCert and bsGroup and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private CertDS certDS1;
        private BindingSource bsCert;
        private ManageUsersDS manageUsersDS1;
        /// <summary>
        /// Bound in the designer to the Workgroups table of manageUsersDS1, but InitDict reassigns
        /// its DataSource.
        /// </summary>
        private BindingSource bsGroup;
        private UltraButton btnCancel;
        private UltraButton btnAccept;
        private UltraLabel lblJob;
        private UltraTextEditor tbJob;
        private UltraTextEditor tbPhones;
        private UltraLabel lblPhones;
        private Label label1;
        private UCCert ucCert1;
        private UCRole ucRole1;
        private UltraLabel ultraLabel1;
        private UltraLabel lblCert;
        private UltraLabel lblFIO;
        private UltraTextEditor tbFIO;
        private UltraTextEditor tbLogin;
        private UltraTextEditor tbPwd;
        private UltraLabel lblLogin;
        private UltraLabel lblPwd;
        private Label label2;
        private UltraLabel ultraLabel2;
        private UCGroup ucGroup1;
    }
}
