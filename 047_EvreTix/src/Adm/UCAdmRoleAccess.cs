/*
 * A user control that edits a role's access as a checkbox tree: one root per organization from the
 * login's org list, and under each root a copy of the menu module tree read from the XML menu
 * configuration for the current interface mode. Initial check states come from the role's access
 * rows. Each check change goes through ultraTreeAccess_AfterCheck, which pushes the state down to
 * children, recomputes ancestors, syncs nodes with the same module code and records every change
 * in the shared access dictionary. The _afterCheck flag is cleared around each programmatic state
 * change so those changes do not re-enter the handler. A separate group of four checkboxes edits
 * template access flags and appears only when the menu contains a Dog module.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm
{
    /// <summary>
    /// Hidden from the toolbox and design surface; the only constructor needs a role argument.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class UCAdmRoleAccess : UserControl
    {
        /// <summary>
        /// Stored in every tree node's Tag; organization roots fill only CodeOrg, module nodes fill
        /// both fields.
        /// </summary>
        private class Keys
        {
            public string CodeOrg;
            public string CodeModule;
        }

        /// <summary>
        /// One usable item of the XML menu, with its nested items kept in Child.
        /// </summary>
        private class MenuModule
        {
            public string Text;
            public string SubSystem;
            public List<MenuModule> Child;

            public bool HasChildMenu
            {
                // Child can exist but be empty when LoadMenu filtered out every nested item, so
                // both checks are needed.
                get { return Child != null && Child.Count > 0; }
            }
        }

        /// <summary>
        /// Collects the granted or revoked modules per organization as the user edits; callers read
        /// it through GetAccess.
        /// </summary>
        private readonly DictionaryAccess<string> _access = new DictionaryAccess<string>();
        /// <summary>
        /// Null means no role, so nothing starts checked; -1 also seeds default access entries for
        /// every module node.
        /// </summary>
        private readonly int? _role;
        private OrgDS.OrgShortListDataTable _dtOrgShortList;
        private UsersDS.RoleAccessDataTable _dtRoleAccess;
        private bool _afterCheck = true; // флаг для запобігання повторному виклику після програмної зміни стану галочки
        /// <summary>
        /// Organization codes whose DogRst node is checked; the template group is enabled only
        /// while this is non-empty.
        /// </summary>
        private List<string> _countCheckDog = new List<string>();
        /// <summary>
        /// Set by CreateNodes when any menu item has subsystem Dog; decides whether the template
        /// group is shown.
        /// </summary>
        private bool _existModuleDog;
        /// <summary>
        /// Template access as loaded for the role; the baseline for IsModifiedDogAccessToTmpl.
        /// </summary>
        private ZvitInterface.DogAccessToTmpl _dogAccessToTmpl;
        private UltraTabControl _ultraTabControl;
        /// <summary>
        /// Module code to last chosen state during one user check, used to give same-coded nodes
        /// the same state.
        /// </summary>
        private Dictionary<string, bool> _currCheckChoce = new Dictionary<string, bool>();
        /// <summary>
        /// Menu tree parsed once and reused as the template for every organization root.
        /// </summary>
        private readonly List<MenuModule> _menuModule = new List<MenuModule>();

        private System.ComponentModel.IContainer components;
        private UltraTree utreeRoleAccess;
        private UltraCheckEditor ucheShowChecked;
        private UltraGroupBox gbAccessToTemplateDog;
        private UltraCheckEditor chbDelete;
        private UltraCheckEditor chbCopy;
        private UltraCheckEditor chbEdit;
        private UltraCheckEditor chbCreate;

        public DictionaryAccess<string> GetAccess
        {
            get { return _access; }
        }

        /// <summary>
        /// True when the checkbox edits have moved the flags away from the loaded baseline.
        /// </summary>
        public bool IsModifiedDogAccessToTmpl { get { return !(DogAccessToTmplCurrent == this._dogAccessToTmpl); } }

        /// <summary>
        /// Edited through chb_CheckedChanged; loading the checkboxes also ORs their flags in, so
        /// after load it matches the baseline.
        /// </summary>
        public DogAccessToTmpl DogAccessToTmplCurrent;

        /// <summary>
        /// Optional; when set, the AccessForms tab is enabled only while some organization root is
        /// not unchecked.
        /// </summary>
        public UltraTabControl UltraTabControl
        {
            set { _ultraTabControl = value; }
        }

        /// <summary>
        /// Nothing is loaded here; data and tree are built in the Load handler.
        /// </summary>
        public UCAdmRoleAccess(int? role)
        {
            InitializeComponent();
            _role = role;
        }

        private void UCAdmRoleAccess_Load(object sender, EventArgs e)
        {
            // Load order matters: orgs and role rows first, then the menu, then the tree (which
            // sets _existModuleDog), and only then the template group.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Дані відносно організацій
                _dtOrgShortList = ObjHelper.GetOrg.GetOrgListForLogin().OrgShortList;
                // Дані відносно доступу ролі
                _dtRoleAccess = ObjHelper.GetUser.GetRoleAccess(_role);

                // загрузка перечня основных меню  
                // === START: Загрузка XML для поточної конфігурації ===

                // Отримуємо інтерфейс для доступу до конфігурації
                ZvitInterface.IGetXMLConfig configProvider =
                    MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IGetXMLConfig))
                    as ZvitInterface.IGetXMLConfig;

                // Визначаємо тип XML, який потрібно завантажити, на основі поточної конфігурації
                string configText;

                // 1. Перевірка ПАКЕТНОГО РЕЖИМУ (пріоритетний)
                if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Package)
                {
                    // Використовуємо тип пакетного режиму
                    configText = configProvider.GetXML(ZvitInterface.XMLConfigKind.PackageMode);
                }
                // 2. Перевірка МОДЕРНІЗОВАНОГО ІНТЕРФЕЙСУ
                else if (ZvitClientInterface.Client.Globals.ModernView)
                {
                    // Завантажуємо XML для модернізованого інтерфейсу
                    configText = configProvider.GetXML(ZvitInterface.XMLConfigKind.ModernView);
                }
                // 3. Класичний режим
                else
                {
                    // Немає модернізованого інтерфейсу - завантажуємо класичний XML
                    configText = configProvider.GetXML(ZvitInterface.XMLConfigKind.Classic);
                }

                // Завантажуємо XML-документ з обраного рядка
                XmlDocument doc = new XmlDocument();
                MELVILIA.Config.XmlUtils.LoadXml(doc, configText);
                // === END: Загрузка XML ===
                XmlNode nodeXML = doc.SelectSingleNode("menu_items");
                // The menu_items element's child elements become the first menu level; the
                // resulting tree is shared by all organizations.
                LoadMenu(nodeXML, _menuModule);
                // Organizations are visited sorted by EDRPOU, then DEPT, so roots appear in that
                // order.
                foreach (OrgDS.OrgShortListRow row in
                    (OrgDS.OrgShortListRow[])_dtOrgShortList.Select(string.Empty, "EDRPOU, DEPT"))
                {
                    // A null DEPT becomes an empty string, so the key is the bare EDRPOU.
                    string cOrg = string.Empty;
                    if (row["DEPT"] != DBNull.Value)
                    {
                        cOrg = row.DEPT;
                    }
                    // For example EDRPOU 12345678 and DEPT 01 give key 1234567801 and the text "
                    // 12345678   01 Name" (widths 10 and 5).
                    string keyOrg = row.EDRPOU + cOrg;
                    // Rows with a key already in the tree are skipped, so each organization gets
                    // one root.
                    if (utreeRoleAccess.Nodes.IndexOf(keyOrg) < 0)
                    {
                        // узел организации = код + название
                        UltraTreeNode utnOrgRoot =
                            new UltraTreeNode(keyOrg,
                                              string.Format("{0,10}{1,5} {2}", row.EDRPOU,
                                                            (string.IsNullOrEmpty(cOrg)
                                                                 ? string.Empty
                                                                 : string.Format("{0}", cOrg)), row.NAME));
                        // The root's Keys has no CodeModule, which makes ModifyAccess ignore
                        // changes to it.
                        utnOrgRoot.Tag = new Keys { CodeOrg = keyOrg };
                        int iterat = 1;
                        // Builds the module subtree for this organization and sets the root's
                        // state from its children.
                        this.CreateNodes(_menuModule, keyOrg, utnOrgRoot, iterat);
                        // Додаємо елементи з кодом пункту меню в дерево
                        this.utreeRoleAccess.Nodes.Add(utnOrgRoot);
                    }
                }
                // The admin role's tree is read-only.
                if (this._role.HasValue && this._role == AdmHelper.CodeRoleAdmin)
                    this.utreeRoleAccess.Enabled = false; // для роли Администратор подсистемы доступ менять нельзя
                if (_existModuleDog)
                {
                    if (_role.HasValue)
                    {
                        // Without a role the field keeps its default value, so no template box is
                        // checked.
                        this._dogAccessToTmpl = ObjHelper.GetUser.GetAccessToTmplDogForRole(_role.Value);
                    }
                    SetCheckBoxsAccessTmplDog(this._dogAccessToTmpl);
                    // Enabled only if at least one organization already has DogRst checked.
                    gbAccessToTemplateDog.Enabled = _countCheckDog.Count > 0;
                }
                else // если нету модуля РСТ
                {
                    this.gbAccessToTemplateDog.Visible = false;
                }
            }
            finally
            {
                // Restores the cursor even when loading fails.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Recursively copies XML menu items into menuModules in document order, dropping
        /// separators and items of subsystems that are not enabled.
        /// </summary>
        private void LoadMenu(XmlNode menu, ICollection<MenuModule> menuModules)
        {
            foreach (XmlNode childNode in menu.ChildNodes)
            {
                try
                {
                    // Nodes without an attribute collection, such as text or comments, are not
                    // menu items.
                    if (childNode.Attributes == null)
                        continue;

                    MenuModule menuMod = new MenuModule();

                    // A missing text or subsystem attribute throws here; the outer catch then
                    // skips the item and everything under it.
                    menuMod.Text = childNode.Attributes["text"].Value;
                    // A "-" item is a separator and never becomes a module.
                    if (menuMod.Text == "-")
                        continue;

                    menuMod.SubSystem = childNode.Attributes["subsystem"].Value;
                    if (!string.IsNullOrEmpty(menuMod.SubSystem))
                    {
                        // Скрываем модули, к которым нету доступа
                        try
                        {
                            // A subsystem name that does not parse as SubSystems is swallowed by
                            // the inner catch, so the item is kept.
                            if (!ZvitClientInterface.Client.Globals.IsSubSystemEnabled((ZvitInterface.SubSystems)Enum.Parse(typeof(ZvitInterface.SubSystems), menuMod.SubSystem)))
                                continue;
                        }
                        catch { }
                    }

                    // Added before its children are read, so parents precede children; an empty
                    // subsystem is kept here too.
                    menuModules.Add(menuMod);

                    if (childNode.HasChildNodes)
                    {
                        // Created whenever the XML node has children, even if all of them are
                        // later filtered out.
                        menuMod.Child = new List<MenuModule>();
                        LoadMenu(childNode, menuMod.Child);
                    }
                }
                catch
                {
                }
            }
        }

        // Функция создания узлов модулей организации в дереве
        private void CreateNodes(IEnumerable<MenuModule> menuModule, string codeOrg, UltraTreeNode utnParrent, int iterat)
        {
            // Ends the loop holding the last node built at this level, used for the parent check
            // below.
            UltraTreeNode utn = null;
            foreach (MenuModule menuModul in menuModule)
            {
                // An item without a subsystem ends this level: it and every later sibling get no
                // node, and the final parent check is skipped.
                if (string.IsNullOrEmpty(menuModul.SubSystem)) // отсекаем разделители
                    return;
                if (menuModul.SubSystem == "Dog" && !_existModuleDog)
                    _existModuleDog = true;
                // строим узел
                utn = new UltraTreeNode(string.Format("{0}:{1}:{2}", codeOrg, menuModul.SubSystem, iterat), menuModul.Text);
                // The node key built above is org:subsystem:iterat, for example 1234567801:Dog:1.
                utn.Override.NodeAppearance.FontData.Name = "Arial";
                Keys keys = new Keys { CodeOrg = codeOrg, CodeModule = menuModul.SubSystem };
                utn.Tag = keys;

                // узлу присваиваем соответствующий CheckBox
                if (IsExistModule(keys))
                {
                    // Checked when the role already has a row for this organization and module.
                    utn.CheckedState = CheckState.Checked;

                    // если есть договор реструктуризации то увеличиваем
                    // счетчик организаций у которых есть доступ к модулю
                    if (menuModul.SubSystem == "DogRst")
                    {
                        // The list holds each organization once, however many DogRst nodes it has.
                        if (!_countCheckDog.Contains(codeOrg))
                        {
                            _countCheckDog.Add(codeOrg);
                        }
                    }
                }
                // вставляем в дерево
                utnParrent.Nodes.Add(utn);

                // если выбирается доступ для новой роли - формируем структуру массива доступов организаций
                if (_role.HasValue && _role == -1)
                    this._access.SetDefaultAccess(codeOrg, menuModul.SubSystem);

                // iterat++ passes the current value and then increments: the first child menu at a
                // level gets 1, the next gets 2.
                if (menuModul.HasChildMenu)
                    CreateNodes(menuModul.Child, codeOrg, utn, iterat++);
            }
            // Children were added before this call, so the parent state reflects them all;
            // modifyOn false leaves _access unchanged during load.
            if (utn != null)
            {
                // Устанавливаем в дереве родительский узел в зависимости от числа
                // выбранных для организации модулей
                VerifyParentNodeCheckState(utn, false);
            }
        }

        /// <summary>
        /// Tags each box with its flag for chb_CheckedChanged and checks the boxes whose flag is
        /// set.
        /// </summary>
        private void SetCheckBoxsAccessTmplDog(ZvitInterface.DogAccessToTmpl dogAccessEnum)
        {
            this.chbCreate.Tag = ZvitInterface.DogAccessToTmpl.Create;
            this.chbEdit.Tag = ZvitInterface.DogAccessToTmpl.Edit;
            this.chbCopy.Tag = ZvitInterface.DogAccessToTmpl.Copy;
            this.chbDelete.Tag = ZvitInterface.DogAccessToTmpl.Delete;
            // For example a value with Create and Copy set checks only chbCreate and chbCopy.
            if ((dogAccessEnum & ZvitInterface.DogAccessToTmpl.Create) == ZvitInterface.DogAccessToTmpl.Create)
                this.chbCreate.Checked = true;
            if ((dogAccessEnum & ZvitInterface.DogAccessToTmpl.Edit) == ZvitInterface.DogAccessToTmpl.Edit)
                this.chbEdit.Checked = true;
            if ((dogAccessEnum & ZvitInterface.DogAccessToTmpl.Copy) == ZvitInterface.DogAccessToTmpl.Copy)
                this.chbCopy.Checked = true;
            if ((dogAccessEnum & ZvitInterface.DogAccessToTmpl.Delete) == ZvitInterface.DogAccessToTmpl.Delete)
                this.chbDelete.Checked = true;
        }

        /// <summary>
        /// Shared handler of all four boxes; the flag comes from the Tag set in
        /// SetCheckBoxsAccessTmplDog.
        /// </summary>
        private void chb_CheckedChanged(object sender, EventArgs e)
        {
            ZvitInterface.DogAccessToTmpl enumValue = (ZvitInterface.DogAccessToTmpl)((UltraCheckEditor)sender).Tag;
            if (((UltraCheckEditor)sender).Checked)
            {
                // Checking ORs the flag in.
                this.DogAccessToTmplCurrent |= enumValue;
            }
            else
            {
                // XOR flips the flag; the box was checked before, which set the flag through the
                // branch above, so this clears it.
                this.DogAccessToTmplCurrent ^= enumValue;
            }
        }

        /// <summary>
        /// True when the role's access table has a row for this role, organization key and module;
        /// always false without a role.
        /// </summary>
        private bool IsExistModule(Keys key)
        {
            if (!_role.HasValue)
                return false;
            // The codes are put into the filter text as they are.
            return _dtRoleAccess.Select(string.Format("IDROLE={0} AND EDRPOUDEPT_ORG='{1}' AND IDMODULE='{2}'",
                                                        _role, key.CodeOrg, key.CodeModule)).Length != 0;
        }

        /// <summary>
        /// Модификация массива доступов.
        /// </summary>
        private void ModifyAccess(Keys keys, bool checkState)
        {
            // узел организации
            if (string.IsNullOrEmpty(keys.CodeModule))
                return;

            // Запоминания количества контор, которые имеют доступ к модулю РСТ
            if (keys.CodeModule == "DogRst")
            {
                // Keeps _countCheckDog in step with DogRst nodes; adding and removing are guarded,
                // so repeated calls do not change the count.
                if (checkState)
                {
                    if (!_countCheckDog.Contains(keys.CodeOrg))
                    {
                        _countCheckDog.Add(keys.CodeOrg);
                    }
                }
                else
                {
                    if (_countCheckDog.Contains(keys.CodeOrg))
                    {
                        _countCheckDog.Remove(keys.CodeOrg);
                    }
                }
            }

            // Every module-level state change passes through here, so _access and _currCheckChoce
            // always record the same value.
            _access.ModifyAccess(keys.CodeOrg, keys.CodeModule, checkState);

            // запоминаем в словаре текущего выбора состояние доступности 
            // модуля по главной ветке
            if (!this._currCheckChoce.ContainsKey(keys.CodeModule))
                _currCheckChoce.Add(keys.CodeModule, checkState);
            else
                _currCheckChoce[keys.CodeModule] = checkState;
        }

        // Функция обрабатывает событие AfterCheck с чекбоксами узлов
        private void ultraTreeAccess_AfterCheck(object sender, NodeEventArgs e)
        {
            // False while code changes check states, so only outside changes run this handler.
            if (_afterCheck)
            {
                UltraTreeNode node = e.TreeNode;
                // Ancestors are recomputed first, and with modifyOn true their access is updated
                // too.
                VerifyParentNodeCheckState(node, true); // иногда будет попытка перепроверки, но это не вредно
                // An indeterminate node changes no access.
                if (node.CheckedState == CheckState.Indeterminate)
                    return;
                Keys keys = node.Tag as Keys;

                // Any state other than Checked counts as revoked.
                bool checkState = node.CheckedState == CheckState.Checked;

                // Иначе пробегаемся по всем главным веткам и проверяем уже проставленные модули
                // для текущего в селекте узла. Если дерево состоит из одного уровня - пробег не имеет смысла
                _currCheckChoce.Clear();
                // Cleared first so only the modules changed by this click are synced to other
                // nodes.
                ModifyAccess(keys, checkState);
                // Cascades the new state to the whole subtree, recording each child's module in
                // _currCheckChoce.
                SetChildrenNodeAfterCheck(node, checkState);
                if (!string.IsNullOrEmpty(keys.CodeOrg))
                {
                    // Copies the recorded states onto same-coded nodes elsewhere in the branch.
                    CheckPresenceModuleInOtherSection(node);
                }
                if (this._ultraTabControl != null)
                {
                    // проверяем есть ли хотябы одна чекБокс (из всех дочерних узлов) выбранным
                    // если нет - то форм должно быть не доступно
                    this._ultraTabControl.Tabs["AccessForms"].Enabled = this.ExistsCheckModule();
                }
                // Rechecked after every change, since the cascades above can add or remove DogRst
                // organizations.
                gbAccessToTemplateDog.Enabled = _countCheckDog.Count > 0;
            }
        }

        /// <summary>
        /// Looks only at organization roots; a root is not unchecked whenever any module below it
        /// is checked.
        /// </summary>
        private bool ExistsCheckModule()
        {
            foreach (UltraTreeNode utn in utreeRoleAccess.Nodes)
            {
                if (utn.CheckedState != CheckState.Unchecked) { return true; }
            }
            return false;
        }

        //Пробег по всех главных ветках с целью проставления выбранных модулей
        // для текущего в селекте узла.
        private void CheckPresenceModuleInOtherSection(UltraTreeNode nodeSelected)
        {
            // A leaf is replaced by its parent, so the scan covers the level that holds the
            // clicked branch.
            if (nodeSelected.HasNodes == false) nodeSelected = nodeSelected.Parent;
            // When that node is an organization root nothing is scanned. For example, clicking a
            // leaf under a top-level module scans all top-level modules of that organization and
            // their direct children.
            if (nodeSelected.Parent != null)
            {
                TreeNodesCollection utnRoots = nodeSelected.ParentNodesCollection;
                for (int i = 0; i < utnRoots.Count; i++)
                {
                    var utnRootModule = utnRoots[i];
                    // Each sibling and each direct child is checked; deeper levels are not
                    // visited.
                    checkDubledModule(utnRootModule);
                    foreach (UltraTreeNode utnChild in utnRootModule.Nodes)
                    {
                        checkDubledModule(utnChild);
                    }
                }
            }
        }

        /// <summary>
        /// Brings one node to the state recorded for its module code and cascades it like a user
        /// click, without re-entering the AfterCheck handler.
        /// </summary>
        private void checkDubledModule(UltraTreeNode nodeChild)
        {
            var mKeys = nodeChild.Tag as Keys;
            if ((mKeys != null) && (this._currCheckChoce.ContainsKey(mKeys.CodeModule)))
            {
                // Nodes already in the recorded state are left alone, which stops repeated passes.
                if (nodeChild.CheckedState != (this._currCheckChoce[mKeys.CodeModule] ? CheckState.Checked : CheckState.Unchecked))
                {
                    // The handler is suppressed while the state is set; access is then updated
                    // explicitly.
                    this._afterCheck = false;
                    nodeChild.CheckedState = this._currCheckChoce[mKeys.CodeModule] ? CheckState.Checked : CheckState.Unchecked;
                    ModifyAccess(nodeChild.Tag as Keys, this._currCheckChoce[mKeys.CodeModule]);
                    this._afterCheck = true;
                    // modifyOn false: ancestors change only on screen here.
                    VerifyParentNodeCheckState(nodeChild, false);
                    SetChildrenNodeAfterCheck(nodeChild, _currCheckChoce[mKeys.CodeModule]);
                }
            }
        }

        /// <summary>
        /// Copies the selected node's state to every child that differs and records each change;
        /// unchanged children are not descended into.
        /// </summary>
        private void SetChildrenNodeAfterCheck(UltraTreeNode nodeSelected, bool nodeCheckState)
        {
            if (nodeSelected.HasNodes)
            {
                foreach (UltraTreeNode node in nodeSelected.Nodes)
                {
                    // Children already in the parent's state keep their subtree unchanged.
                    if (node.CheckedState != nodeSelected.CheckedState)
                    {
                        Keys keysChild = node.Tag as Keys;
                        // Checking a parent never checks an Adm child; the parent is recomputed
                        // instead and so becomes Indeterminate, while unchecking still clears Adm.
                        if (keysChild.CodeModule == "Adm" && nodeCheckState)
                        {
                            VerifyParentNodeCheckState(node, false);
                            continue;
                        }
                        // Suppresses AfterCheck for this programmatic change; ModifyAccess records
                        // it instead.
                        _afterCheck = false;
                        node.CheckedState = nodeSelected.CheckedState;
                        ModifyAccess(keysChild, nodeCheckState);
                        _afterCheck = true;
                        if (node.HasNodes)
                            SetChildrenNodeAfterCheck(node, nodeCheckState);
                    }
                }
            }
        }

        // Функция перевіряє стан checkbox - ів у конкретній гілці дерева.
        // Рекурсивно проходить по всіх вищележачих вузлах у дереві.
        private void VerifyParentNodeCheckState(UltraTreeNode descendantNode, bool modifyOn)
        {
            // Sets each ancestor from its children, up to the organization root.
            UltraTreeNode parentNode = descendantNode.Parent;
            if (parentNode != null)
            {
                // The siblings of descendantNode, itself included, are the parent's children.
                TreeNodesCollection childs = descendantNode.ParentNodesCollection;
                int numberOfThe = 0;
                int numberOfTheDeeper = 0;
                for (int i = 0; i < childs.Count; i++)
                {
                    UltraTreeNode childNews = childs[i];
                    if (childNews.CheckedState == CheckState.Checked)
                        numberOfThe++;
                    if (childNews.CheckedState == CheckState.Indeterminate)
                        numberOfTheDeeper++;
                }
                // Parent changes below must not re-enter the AfterCheck handler.
                _afterCheck = false;
                // For example 3 children with 3 checked make the parent Checked; with 1 checked,
                // or 1 indeterminate, it becomes Indeterminate; with none it becomes Unchecked.
                if (numberOfThe == childs.Count)
                {
                    parentNode.CheckedState = CheckState.Checked;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, true);
                    }
                }
                else if (numberOfThe != 0 || numberOfTheDeeper != 0)
                {
                    // A partly selected module still counts as granted.
                    parentNode.CheckedState = CheckState.Indeterminate;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, true);
                    }
                }
                else
                {
                    // Only a parent with no checked or indeterminate child is revoked.
                    parentNode.CheckedState = CheckState.Unchecked;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, false);
                    }
                }
                _afterCheck = true;
                // Continues upward; stops when the root is reached because its Parent is null.
                VerifyParentNodeCheckState(parentNode, modifyOn); //Рекурсивный вызов для каждого родителя.
            }
        }

        /// <summary>
        /// When the box is checked, unchecked nodes are hidden; when cleared, they are shown again.
        /// </summary>
        private void ucheShowChecked_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            bool isVisible = !this.ucheShowChecked.Checked;

            // Update is suspended so the many visibility changes repaint once.
            this.utreeRoleAccess.BeginUpdate();
            foreach (UltraTreeNode node in this.utreeRoleAccess.Nodes)
                HideUncheckedNodes(node, isVisible);
            this.utreeRoleAccess.EndUpdate();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// When hiding, an unchecked node's subtree is not visited, since hiding the node already
        /// hides its children; when showing, the whole tree is visited so every hidden node is
        /// restored.
        /// </summary>
        private void HideUncheckedNodes(UltraTreeNode nodesCurrent, bool isVisible)
        {
            NodeIsVisible(nodesCurrent, isVisible);
            CheckState valueRoot = nodesCurrent.CheckedState;
            if (valueRoot != CheckState.Unchecked || isVisible)
            {
                if (nodesCurrent.HasNodes)
                {
                    foreach (UltraTreeNode node in nodesCurrent.Nodes)
                    {
                        NodeIsVisible(node, isVisible);
                        HideUncheckedNodes(node, isVisible);
                    }
                }
            }
        }

        /// <summary>
        /// Only unchecked nodes are touched; checked and indeterminate nodes keep their visibility.
        /// </summary>
        private void NodeIsVisible(UltraTreeNode node, bool isVisible)
        {
            CheckState value = node.CheckedState;
            if (value == CheckState.Unchecked)
            {
                node.Visible = isVisible;
            }
        }

        /// <summary>
        /// Frees designer components, then the base control's resources.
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
        /// Designer layout: the tree shows a checkbox per node, and the handlers for Load,
        /// AfterCheck and all checkboxes are attached here, before Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
            UltraTreeNodeColumn ultraTreeNodeColumn2 = new UltraTreeNodeColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAdmRoleAccess));
            Override _override1 = new Override();
            this.utreeRoleAccess = new UltraTree();
            this.ucheShowChecked = new UltraCheckEditor();
            this.gbAccessToTemplateDog = new UltraGroupBox();
            this.chbDelete = new UltraCheckEditor();
            this.chbCopy = new UltraCheckEditor();
            this.chbEdit = new UltraCheckEditor();
            this.chbCreate = new UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.utreeRoleAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheShowChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccessToTemplateDog)).BeginInit();
            this.gbAccessToTemplateDog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCreate)).BeginInit();
            this.SuspendLayout();
            // 
            // utreeRoleAccess
            // 
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.Key = "Column 1";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 23);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn1.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(bool);
            ultraTreeNodeColumn2.Key = "Column 2";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 23);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            this.utreeRoleAccess.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.utreeRoleAccess.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Never;
            resources.ApplyResources(this.utreeRoleAccess, "utreeRoleAccess");
            this.utreeRoleAccess.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeRoleAccess.Name = "utreeRoleAccess";
            this.utreeRoleAccess.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            _override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.True;
            this.utreeRoleAccess.Override = _override1;
            this.utreeRoleAccess.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.utreeRoleAccess.AfterCheck += new AfterNodeChangedEventHandler(this.ultraTreeAccess_AfterCheck);
            // 
            // ucheShowChecked
            // 
            resources.ApplyResources(this.ucheShowChecked, "ucheShowChecked");
            this.ucheShowChecked.Name = "ucheShowChecked";
            this.ucheShowChecked.CheckedChanged += new EventHandler(this.ucheShowChecked_CheckedChanged);
            // 
            // gbAccessToTemplateDog
            // 
            this.gbAccessToTemplateDog.Controls.Add(this.chbDelete);
            this.gbAccessToTemplateDog.Controls.Add(this.chbCopy);
            this.gbAccessToTemplateDog.Controls.Add(this.chbEdit);
            this.gbAccessToTemplateDog.Controls.Add(this.chbCreate);
            resources.ApplyResources(this.gbAccessToTemplateDog, "gbAccessToTemplateDog");
            this.gbAccessToTemplateDog.Name = "gbAccessToTemplateDog";
            // 
            // chbDelete
            // 
            resources.ApplyResources(this.chbDelete, "chbDelete");
            this.chbDelete.Name = "chbDelete";
            this.chbDelete.CheckedChanged += new EventHandler(this.chb_CheckedChanged);
            // 
            // chbCopy
            // 
            resources.ApplyResources(this.chbCopy, "chbCopy");
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.CheckedChanged += new EventHandler(this.chb_CheckedChanged);
            // 
            // chbEdit
            // 
            resources.ApplyResources(this.chbEdit, "chbEdit");
            this.chbEdit.Name = "chbEdit";
            this.chbEdit.CheckedChanged += new EventHandler(this.chb_CheckedChanged);
            // 
            // chbCreate
            // 
            resources.ApplyResources(this.chbCreate, "chbCreate");
            this.chbCreate.Name = "chbCreate";
            this.chbCreate.CheckedChanged += new EventHandler(this.chb_CheckedChanged);
            // 
            // UCAdmRoleAccess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.utreeRoleAccess);
            this.Controls.Add(this.gbAccessToTemplateDog);
            this.Controls.Add(this.ucheShowChecked);
            this.Name = "UCAdmRoleAccess";
            this.Load += new EventHandler(this.UCAdmRoleAccess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utreeRoleAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheShowChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccessToTemplateDog)).EndInit();
            this.gbAccessToTemplateDog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCreate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
