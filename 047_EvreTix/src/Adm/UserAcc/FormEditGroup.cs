/*
 * A dialog that takes a group name and either renames an existing group or creates a new one.
 * Before showing it, the caller sets IsEdit, IsCopy, GroupCode, IDparent, CopyGroupsChange and, if
 * needed, GroupName. When OK is pressed, the name is first checked against reserved system names
 * and then checked for emptiness. After that it goes down one of two paths: an edit path that
 * sends a one-row workgroups table, or an add path that creates the group and saves its settings.
 * DialogResult tells the caller which outcome happened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitShared;
using Common.UI;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using DevExpress.XtraEditors;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// Форма по созданию и редактированию группы
    /// </summary>
    public partial class FormEditGroup : FormZBase
    {
        #region[ Конструктор ]

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public FormEditGroup()
        {
            // This must run first, because the style call and InitRes below use the controls
            // created here.
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.Web)
            {            
               // Only the cancel button is restyled, and only when not in Web interop mode.
               CustomControls.SetButtonsStyle(new SimpleButton[] { this.btnCancel });
            }
            // Устанавливаем ресурсы
            InitRes();
        }
        #endregion

        #region [Публичные свойства]
         
        /// <summary>
        /// Описывает тип копирования для группы при создании новой группы
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Тип копирования для группы")]
        public CopyGroupChange CopyGroupsChange { get; set; }

        /// <summary>
        /// Разрешена правка
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Разрешена правка")]
        public bool IsEdit { get; set; }

        /// <summary>
        /// Разрешено копирование
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Разрешено копирование")]
        public bool IsCopy { get; set; }

        /// <summary>
        /// Описывает название группы
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Название группы")]
        public string GroupName
        {
            get
            {
                // The property reads and writes the text box directly, so a name set before
                // showing appears for editing. The designer caps it at 100 characters.
                return this.tbGroupName.Text;
            }
            set
            {
                this.tbGroupName.Text = value;
            }
        }

        /// <summary>
        /// Описывает связь группы
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Связь группы")]
        public long IDparent { get; set; }

        /// <summary>
        /// Описывает код группы
        /// </summary>
        [Category("Создание/Редактирование группы")]
        [DisplayName("Код группы")]
        public long GroupCode
        {
            // In edit mode this is the code written to the row. In add mode it is passed to
            // GroupSettings along with the new group's id.
            get; set;
        }

        #endregion

        #region [Закрытые методы]

        /// <summary>
        /// Инициализация ресурсов на форме
        /// </summary>
        private void InitRes()
        {
            // These resource lookups replace the captions set in InitializeComponent.
            this.Text = ResUserAcc.FrmGroupCaption;
            this.btnAccept.Text = ResUserAcc.FrmEdgBtnAccept;
            this.btnCancel.Text = ResUserAcc.FrmBtnCancel;
            this.ugbGroupName.Text = ResUserAcc.FrmEdgGrpName;
        }

        /// <summary>
        /// Проверка полей на заполнение
        /// </summary>
        private bool CheckFields()
        {
            // The flag is true when validation fails, so the caller treats true as an error.
            bool flag = false;

            // Only null or empty text fails. A name made only of spaces passes this check.
            if (string.IsNullOrEmpty(this.tbGroupName.Text))
            {
                this.ugbGroupName.ForeColor = System.Drawing.Color.Red;
                flag = true;
            }
            else
            {
                this.ugbGroupName.ForeColor = System.Drawing.Color.Black;
            }
            return flag;
        }

        private bool CheckGroupName()
        {
            // The name is lowercased so the checks below ignore case. For example,
            // "Administrators" becomes "administrators" and matches.
            string grName = this.tbGroupName.Text.ToLower();
            
            // Matches exact reserved names (the "all" words), names containing the administrator
            // or no-group phrases in Ukrainian, Russian or English, and names containing both
            // words of a no-group phrase anywhere. For example, "group without members" is
            // rejected because it contains both "without" and "group".
            if (grName == "всі" || grName == " адміністратор" || grName.Contains("адміністратор")  ||
                grName == " адміністратори" || grName.Contains("адміністратори") ||
                grName  == " без групи" || grName.Contains("без групи") ||
                    (grName.Contains("без") && grName.Contains("групи")) ||
                grName == "все" || grName == " администратор" || grName.Contains("администратор") ||
                grName == " администраторы" || grName.Contains("администраторы") ||
                grName == " без группы" || grName.Contains("без группы") ||
                (grName.Contains("без") && grName.Contains("группы")) ||
                grName == "all" || grName == " administrator" || grName.Contains("administrator") ||
                grName == " administrators" || grName.Contains("administrators") ||
                    grName == " without group" || grName.Contains("without group") ||
                    (grName.Contains("without") && grName.Contains("group")))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region [ Обработка событий ]

        /// <summary>
        /// Обработчик события: Нажатие на кнопку "ОК"
        /// </summary>
        private void BtnAcceptClick(object sender, EventArgs e)
        {
            //название группы не должно содержать "слов-пустышек"
           if ( CheckGroupName() )
            {
                // The reserved-name check runs before the empty check. An empty name matches none
                // of the words above, so it falls through to CheckFields.
                MsgBox.Show("Неможливо створити групу, оскільки ця назва є системною та зарезервована.", "Повідомлення");
                return;
            }

            // Проверка на заполнение полей
            if (CheckFields())
            {
                // CheckFields has already turned the group box caption red, marking the field.
                MsgBox.Show(ResUserAcc.FrmEdgErrorCf, ResUserAcc.Msgcaption);
                return;
            }

            // Если разрешена правка и запрещены копирования
            if (this.IsEdit && !this.IsCopy)
            {
                // The edit path builds a one-row table holding the code and the new name.
                ManageUsersDS.WorkgroupsDataTable workgroupsDataTable = new ManageUsersDS.WorkgroupsDataTable();
                ManageUsersDS.WorkgroupsRow row = workgroupsDataTable.NewWorkgroupsRow();
                row.code = this.GroupCode;
                row.name = this.GroupName;
                workgroupsDataTable.AddWorkgroupsRow(row);

                // AcceptChanges marks the added row as unchanged before the table is handed to
                // EditGroup.
                workgroupsDataTable.AcceptChanges();
                ObjHelper.GetManageUsersData.EditGroup(workgroupsDataTable);
                this.DialogResult = DialogResult.OK;
            }
            // Если правка запрещена или разрешено копирование
            else
            {
                // Per the comments below, 0 means the group was created and 1 means it already
                // exists.
                long result = ObjHelper.GetManageUsersData.AddGroup(this.GroupName, this.IDparent);
                // Если все прошло успешно
                if (result == 0)
                {
                    // The new group's id is looked up by name within the same parent, because
                    // AddGroup only returns a status.
                    long idGroup = ObjHelper.GetManageUsersData.GetGroupIdByGroupName(this.GroupName, this.IDparent);
                    // The copy mode and GroupCode go to GroupSettings, which is saved for the new
                    // id.
                    GroupSettings groupSettings = new GroupSettings(this.GroupCode, idGroup, CopyGroupsChange);
                    groupSettings.Save();
                   
                    this.DialogResult = DialogResult.OK;
                }
                // Если такая группа уже существует
                else if (result == 1)
                {
                    MsgBox.Show("Неможливо додати групу,оскільки ця група вже існує", ResUserAcc.Msgcaption);
                    // For any result other than 0 or 1, no branch runs, DialogResult is left as it
                    // was, and the form still closes.
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            this.Close();
        }

        /// <summary>
        /// Обработчик события: Нажатие на кнопку "Отмена"
        /// </summary>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Escape also reaches this handler, because the button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void FormEditGroup_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown because the text box can only take focus once the form is
            // visible.
            this.tbGroupName.Focus();
        }

        #endregion
    }
}
