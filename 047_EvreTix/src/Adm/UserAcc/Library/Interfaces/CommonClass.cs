using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ZvitInterface.Adm;
using ZvitInterface;
using System.Linq;

namespace EvreTix.Adm.UserAcc.Library.Interfaces
{
    public class CommonClass : UserControl
    {
        /// <summary>
        /// These private events are reached only through the public add/remove wrappers and the
        /// IsEvent...Null checks below.
        /// </summary>
        private event MethodConstructorCall MethodConstructorCall = null;
        private event MethodLoadCall MethodLoadCall = null;
        private event MethodSaveCall MethodSaveCall = null;
        private event MethodSetCBsCall MethodSetCBsCall = null;
        private event ModifiedData CheckedChangedEvent = null;
        private event ModifiedData AdditionalChangedEvent = null;

        public CommonClass()
        {
            // DesignMode is always false while the base constructor runs, because the control is
            // not yet sited.
            if (this.DesignMode == true)
                return;
            //Когда не назначили - выполняем базовый метод, когда уже назначили, выполняем назначенный метод.
            if (this.IsEventMethodConstructorDataCallNull == false)
                MethodConstructorCall();
        }

        /// <summary>
        ///  Заголовок,	возвращаемый	в	коллекции catalogElementList при запросе к каталогу.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Заголовок элемента управления")]
        public virtual String TitleText
        {
            get;
            set;
        }

        /// <summary>
        ///  Список настроек подсистем
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Список настроек подсистем")]
        public SubSystemSettingsCollection SCollection
        {
            get;
            set;
        }

        /// <summary>
        ///  Ссылка на элемент управления
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Ссылка на элемент управления")]
        public UserControl UserCtrl
        {
            get;
            set;
        }

        /// <summary>
        ///  Идентификатор подсистемы.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Идентификатор подсистемы")]
        public SubSystems SubSystem
        {
            get;
            set;
        }

        /// <summary>
        ///  Идентификатор роли.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Идентификатор роли")]
        public Role Role
        {
            get;
            set;
        }

        /// <summary>
        ///  Тип подсистемы.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Тип подсистемы")]
        public SubSystemType SubSystemType
        {
            get;
            set;
        }

        /// <summary>
        /// Событие на создание элемента управления в конструкторе.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Событие на создание элемента управления в конструкторе")]
        public event MethodConstructorCall MethodConstructorDataCall
        {
            // Wrapping value in a new delegate of the same type still lets remove match it,
            // because delegate equality compares the target and method.
            add { MethodConstructorCall += new MethodConstructorCall(value); }
            remove { MethodConstructorCall -= new MethodConstructorCall(value); }
        }

        /// <summary>
        /// Проверка присвоено ли событие MethodLoadDataCall
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Проверка присвоено ли событие MethodLoadDataCall")]
        public bool IsEventMethodConstructorDataCallNull
        {
            get { return MethodConstructorCall == null; }
        }

        /// <summary>
        /// Событие на вызов метода Загрузить данные.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Событие на вызов метода Загрузить данные")]
        public event MethodLoadCall MethodLoadDataCall
        {
            add { MethodLoadCall += new MethodLoadCall(value); }
            remove { MethodLoadCall -= new MethodLoadCall(value); }
        }

        /// <summary>
        /// Проверка присвоено ли событие MethodLoadDataCall
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Проверка присвоено ли событие MethodLoadDataCall")]
        public bool IsEventMethodLoadDataCallNull
        {
            get { return MethodLoadCall == null; }
        }

        /// <summary>
        /// Событие на вызов метода Сохранить данные.
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Событие на вызов метода Сохранить данные")]
        public event MethodSaveCall MethodSaveDataCall
        {
            add { MethodSaveCall += new MethodSaveCall(value); }
            remove { MethodSaveCall -= new MethodSaveCall(value); }
        }

        /// <summary>
        /// Проверка присвоено ли событие MethodSaveDataCall
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Проверка присвоено ли событие MethodSaveDataCall")]
        public bool IsEventMethodSaveDataCallNull
        {
            get { return MethodSaveCall == null; }
        }

        /// <summary>
        ///  Объект хелпер
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Объект хелпер")]
        public ICtrlSerialize CtrlSerializeObject { get; set; }

        /// <summary>
        /// The organisation whose data the panel shows (UCOrgInfo loads its card by this code).
        /// </summary>
        public long OrgId { get; set; }

        /// <summary>
        /// Зміна стану чекера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Зміна стану чекера")]
        public void uCh_CheckedChanged(object sender, EventArgs e)
        {
            //Если роль запрещена к редактируемой подсистеме, заблокировать изменения.
            if (Role.BannedSubSystems.Contains(SubSystem))
                return;
            // The checkbox's field name must match a member of UserCtrl that carries
            // CtrlUsingAttribute; otherwise [0] or the cast fails with an exception.
            UltraCheckEditor uCh = sender as UltraCheckEditor;
            SettingsType st = (UserCtrl.GetType().GetMember((uCh as Control).Name,
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)[0].GetCustomAttribute(typeof
                (Classes.CtrlUsingAttribute)) as Classes.CtrlUsingAttribute).SettingsType;
            // Settings for a subsystem are created on demand, so the first toggle on a role with
            // no entry adds one.
            RoleSubSystemSettings roleSubSystemSettings = Role.RoleSubSystemSettings.FirstOrDefault(x => x.SubSystem == SubSystem);
            if (roleSubSystemSettings == null)
            {
                roleSubSystemSettings = new RoleSubSystemSettings(Role.RoleId, SubSystem);
                Role.RoleSubSystemSettings.Add(roleSubSystemSettings);
            }
            // This handler treats Checked as the state before the toggle: checked removes the
            // permission and unchecked adds it.
            if (uCh.Checked)
            {
                roleSubSystemSettings.Settings.Remove((int)st);
                // An entry with no permissions left is removed, so the role's settings list never
                // keeps an empty subsystem entry.
                if (roleSubSystemSettings.Settings.Count == 0)
                {
                    /*При снятии галочки пункта, если этот параметр - последний выставленный (т.е. других настроек прав у этой подсистемы нет),
                     * то при сохранении роли этот элемент будет удален из коллекции настроек подсистем. */
                    Role.RoleSubSystemSettings.Remove(roleSubSystemSettings);
                }
            }
            else
            {
                roleSubSystemSettings.Settings.Add((int)st);
            }
            // true is passed every time, so subscribers are only told that some change happened.
            if (CheckedChangedEvent != null)
                CheckedChangedEvent(true);

        }

        /// <summary>
        /// Зміна чекера
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Зміна чекера")]
        public event ModifiedData CheckedChng
        {
            add { CheckedChangedEvent += new ModifiedData(value); }
            remove { CheckedChangedEvent -= new ModifiedData(value); }
        }

        /// <summary>
        /// Додаткові зміни
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Додаткові зміни")]
        public event ModifiedData AdditionalChng
        {
            add { AdditionalChangedEvent += new ModifiedData(value); }
            remove { AdditionalChangedEvent -= new ModifiedData(value); }
        }

        /// <summary>
        /// Проверка присвоено ли событие MethodClearCBsCall
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Проверка присвоено ли событие MethodClearCBsCall")]
        public bool IsEventMethodSetCBsCallNull
        {
            get { return MethodSetCBsCall == null; }
        }

        /// <summary>
        /// Событие на вызов метода очистки чек боксов
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Событие на вызов метода очистки чек боксов")]
        public event MethodSetCBsCall MethodSetChBsCall
        {
            add { MethodSetCBsCall += new MethodSetCBsCall(value); }
            remove { MethodSetCBsCall -= new MethodSetCBsCall(value); }
        }

        bool _isNeedSave = false;
        /// <summary>
        /// Необхідність збереження данних налаштувань підсистем
        /// </summary>
        [CategoryAttribute("CommonClass"),
        DisplayNameAttribute("Необхідність збереження данних налаштувань підсистем")]
        public bool IsMethodNeedSave
        {
            get { return _isNeedSave; }
            set
            {
                _isNeedSave = value;
                // Every assignment raises the event, even one that keeps the same value.
                if (AdditionalChangedEvent != null)
                    AdditionalChangedEvent(_isNeedSave);
            }
        }

        /// <summary>
        ///  Событие при необходимости проверки состояния подсистемы.
        /// </summary>
        public event ModifiedData SubSystemStateChanged = null;

        protected void OnSubSystemStateChange(bool newState)
        {
            if (SubSystemStateChanged != null)
                SubSystemStateChanged(newState);
        }

        protected void OnAdditionalChange()
        {
            if (AdditionalChangedEvent != null)
                AdditionalChangedEvent(false);
        }

        /// <summary>
        /// Загрузить данные по настройке подсистем для одной роли
        /// </summary>
        /// <param name="uc">Ссылка на элемент управления</param>
        /// <param name="subSystem">Идентификатор подсистемы</param>
        /// <param name="role">Идентификатор роли</param>
        ///<param name="t">Тип подсистемы</param>
        ///<param name="c">Хелпер для загрузки параметров подсистемы по типу контрола</param>
        public virtual void LoadDataR(UserControl uc, SubSystems subSystem, Role role, SubSystemType t, ICtrlSerialize c)
        {
            UserCtrl = uc;
            SubSystem = subSystem;
            Role = role;
            SubSystemType = t;
            CtrlSerializeObject = c;

            // Saved permission codes are rebuilt as new items in the Add state with value 1 for
            // InitCtrls; the role's own lists are left as they are.
            SubSystemSettingsCollection tmpS = new SubSystemSettingsCollection();
            RoleSubSystemSettings roleSubSystemSettings = Role.RoleSubSystemSettings.FirstOrDefault(x => x.SubSystem == subSystem);
            if (roleSubSystemSettings != null)
            {
                foreach (var s in roleSubSystemSettings.Settings)
                {
                    tmpS.Add(new SubSystemSettings((int)roleSubSystemSettings.SubSystem, (int)SubSystemState.Add, s, 1,
                        roleSubSystemSettings.RoleId));
                }
            }

            SCollection = tmpS;

            // The controls are filled before MethodLoadDataCall, so handlers see the checkboxes
            // already set.
            c.InitCtrls(uc, SCollection);

            if (this.IsEventMethodLoadDataCallNull == false)
                MethodLoadCall(this);
        }

        public virtual void MethodSetCBs(bool check)
        {
            if (this.IsEventMethodSetCBsCallNull == false)
                MethodSetCBsCall(check);
        }

        /// <summary>
        /// Saves the panel's data through the given serializer (the older call of the role's form): the serializer
        /// becomes the panel's helper, then MethodSave runs.
        /// </summary>
        public virtual void SaveData(ICtrlSerialize c)
        {
            CtrlSerializeObject = c;
            MethodSave();
        }

        public virtual void MethodSave()
        {
            if (this.IsEventMethodSaveDataCallNull == false)
                MethodSaveCall(this);
            // The flag is reset only after the save handlers return; if one throws, it stays set.
            IsMethodNeedSave = false;
        }
    }
}
