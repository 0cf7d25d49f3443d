/*
 * Builds a checkbox tree of subsystems for one role from the administration XML menu
 * configuration, and shows the settings control of whichever node is active in the panel beside
 * it. Each node carries a KeysR tag. An unchecked node means its subsystem is in
 * Role.BannedSubSystems, and a checked node means it is allowed. Indeterminate marks either a
 * parent with mixed children or a subsystem that has entries in Role.RoleSubSystemSettings. A
 * click goes through utreeRoleAccess_BeforeCheck, which updates the role through ModifyAccess,
 * pushes the state down to children, recomputes parents and mirrors it onto nodes with the same
 * subsystem code. Settings controls are cached per control type and report edits back through
 * events that raise ModifiedData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using EvreTix.Adm.UserAcc.UserControls;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.Client;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// Role must be assigned before the Load event fires, because building the tree and every check
    /// change read and mutate it.
    /// </summary>
    public class UCRolesSubTree : UserControl
    {
        #region Закрытые типы

        /// <summary>
        /// One item of the parsed menu XML; LoadMenu fills Child recursively for items whose XML
        /// node has children.
        /// </summary>
        private class MenuModule
        {
            public string Text;
            public string SubSystem;
            public string UcType;
            /// <summary>
            /// True when the duplicate attribute is "1" or any casing of "true"; such items become
            /// disabled nodes.
            /// </summary>
            public bool Duplicate;
            public List<MenuModule> Child;

            /// <summary>
            /// False both when Child was never created and when every nested item was filtered out.
            /// </summary>
            public bool HasChildMenu => Child != null && Child.Count > 0;
        }

        #endregion

        #region Конструкторы

        public UCRolesSubTree()
        {
            // In design mode the constructor returns before InitializeComponent, so the tree and
            // the panel are never created.
            if (DesignMode)
                return;

            InitializeComponent();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Top-level menu items, filled once by LoadMenu during Load.
        /// </summary>
        private readonly List<MenuModule> _menuModule = new List<MenuModule>();
        /// <summary>
        /// Settings control currently shown in pnlCtrl. It is null until a node is first activated
        /// and is replaced on each activation.
        /// </summary>
        private CommonClass _d;
        /// <summary>
        /// Keyed by the assembly-qualified control type name (CodeUcType), so all nodes that share
        /// a type share one cached instance.
        /// </summary>
        private Dictionary<string, CommonClass> _commonClasses = new Dictionary<string, CommonClass>();
        /// <summary>
        /// Filled by LoadLicSubSystems during Load.
        /// </summary>
        private List<int> _licSubSystems = new List<int>();

        #endregion

        #region Закрытые типы

        /// <summary>
        /// Содерживает данные о по отношения к ключ для текущего элемента управления
        /// </summary>
        private class KeysR
        {
            /// <summary>
            /// Name of a SubSystems member; it is passed to Enum.Parse in several places, so any
            /// other text throws.
            /// </summary>
            public string CodeModule;
            public string CodeUcType;
            /// <summary>
            /// Set only by AddItemToNode; nodes built from the menu XML keep the default value.
            /// </summary>
            public SubSystemType SubSystemType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Текущий элемент управления
        /// </summary>
        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Текущий элемент управления")]
        public CommonClass CurrentCtrl => _d;

        /// <summary>
        /// Устанавливается в TRUE если роль создается
        /// </summary>
        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Устанавливается в TRUE если роль создается")]
        public bool IsNewRole
        {
            get => _isNewRole;
            set => _isNewRole = value;
        }

        #endregion

        #region Fields

        /// <summary>
        /// True while a check change should be handled by utreeRoleAccess_BeforeCheck. Code clears
        /// it around its own CheckedState assignments so they do not re-enter the handler.
        /// </summary>
        private bool _afterCheck = true;
        private bool _isNewRole;

        #endregion

        #region События контрола

        /// <summary>
        /// Событие на изменение данных в элементе управления
        /// </summary>
        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Событие на изменение данных в элементе управления")]
        public event ModifiedData ModifiedData
        {
            add => ModifiedDataEvent += value;
            remove => ModifiedDataEvent -= value;
        }

        /// <summary>
        /// Private backing event; the public ModifiedData accessor adds and removes handlers here.
        /// </summary>
        private event ModifiedData ModifiedDataEvent;

        #endregion

        #region Methods

        /// <summary>
        /// Guards every raise of ModifiedDataEvent so that nothing is invoked when there are no
        /// subscribers.
        /// </summary>
        public bool IsModifiedDataNull()
        {
            return ModifiedDataEvent == null;
        }

        /// <summary>
        /// Вызываем MethodSave для всех CommonClass
        /// </summary>
        public void MethodSave()
        {
            // Only controls already created by node activation are in the cache, so subsystems
            // never opened have nothing to save here.
            foreach (var cc in _commonClasses.Values)
            {
                if (cc.IsMethodNeedSave)
                {
                    cc.MethodSave();
                }
            }
        }

        /// <summary>
        /// True - если есть CommonClass и IsMethodNeedSave у одного == True
        /// </summary>
        public bool IsMethodNeedSave => _commonClasses.Values.Any(x => x.IsMethodNeedSave);

        /// <summary>
        /// Shared role model: BannedSubSystems holds unchecked subsystems and RoleSubSystemSettings
        /// holds per-subsystem settings.
        /// </summary>
        [Category("Настройки доступа к подсистемам")]
        [DisplayName("Налаштування ролі")]
        public Role Role { get; set; }

        /// <summary>
        /// When the focus is inside one of the listed settings controls, the command goes to that
        /// control's SelectAll; otherwise every enabled root node is checked.
        /// </summary>
        internal void select_all_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurrentCtrl is UCPrimaryDocsInfo ||
                CurrentCtrl is UCPrimaryDocsInfoNew ||
                CurrentCtrl is UCIFRSTInfo)
            {
                if (CurrentCtrl.ActiveControl != null)
                {
                    // Reflection call with argument false; deselect_Execute passes true to the
                    // same method.
                    CurrentCtrl.GetType().GetMethod("SelectAll").Invoke(_d, new object[] { false });
                    return;
                }
            }

            // Only root nodes are set here. Each change runs with _afterCheck true, so BeforeCheck
            // handles it and carries the state to the children.
            var nodeEnumerator = utreeRoleAccess.Nodes.GetEnumerator();
            while (nodeEnumerator.MoveNext())
            {
                var node = nodeEnumerator.Current;
                if (node.Enabled)
                {
                    node.CheckedState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Mirror of select_all_Execute: it delegates SelectAll(true) to a focused listed control,
        /// or unchecks every enabled root node.
        /// </summary>
        internal void deselect_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurrentCtrl is UCPrimaryDocsInfo ||
                CurrentCtrl is UCPrimaryDocsInfoNew ||
                CurrentCtrl is UCEsv1DfRstInfo ||
                CurrentCtrl is UCIFRSTInfo)
            {
                if (CurrentCtrl.ActiveControl != null)
                {
                    CurrentCtrl.GetType().GetMethod("SelectAll").Invoke(_d, new object[] { true });
                    return;
                }
            }

            var nodeEnumerator = utreeRoleAccess.Nodes.GetEnumerator();
            while (nodeEnumerator.MoveNext())
            {
                var node = nodeEnumerator.Current;
                if (node.Enabled)
                {
                    node.CheckedState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Has an effect only when a UCEsv1DfRstInfo control is shown and holds focus; otherwise it
        /// does nothing.
        /// </summary>
        internal void select_all_acc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurrentCtrl is UCEsv1DfRstInfo &&
                CurrentCtrl.ActiveControl != null)
            {
                CurrentCtrl.GetType().GetMethod("SelectAllAcc").Invoke(_d, new object[] { false });
            }
        }

        /// <summary>
        /// Same condition as select_all_acc_Execute, but it calls SelectAllRead.
        /// </summary>
        internal void select_all_read_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (CurrentCtrl is UCEsv1DfRstInfo &&
                CurrentCtrl.ActiveControl != null)
            {
                CurrentCtrl.GetType().GetMethod("SelectAllRead").Invoke(_d, new object[] { false });
            }
        }

        /// <summary>
        /// Adds one submodule under the root whose display text equals nodeName. It is skipped when
        /// no root has that text or when the root has no KeysR tag.
        /// </summary>
        private void AddItemToNode(string nodeName, string itemName, SubSystems s, string ucType)
        {
            var node = utreeRoleAccess.Nodes.Cast<UltraTreeNode>().FirstOrDefault(x => x.Text == nodeName);
            if (node == null)
                return;
            if (!(node.Tag is KeysR))
                return;

            var keyR = new KeysR
            {
                CodeModule = s.ToString(),
                SubSystemType = SubSystemType.SubModule,
                CodeUcType = ucType
            };

            // Node key is formatted from the role id and the subsystem name. The node starts
            // Checked unless IsExistModuleR reports the subsystem as banned.
            var item = new UltraTreeNode(string.Format(ResUserAcc.UCRolesTreeOrgNodeFormat, Role.RoleId, s), itemName)
            {
                CheckedState = CheckState.Checked,
                Tag = keyR
            };

            if (IsExistModuleR(keyR))
            {
                item.CheckedState = CheckState.Unchecked;
            }
            node.Nodes.Add(item);

            if (item != null)
            {
                // Recomputes the root's check state from its children without changing the role
                // (modifyOn false).
                VerifyParentNodeCheckState(item, false);
            }
        }

        /// <summary>
        /// Populates _licSubSystems with ADM, ADM_UserAccount and ADM_Activity, without duplicates,
        /// when the firm has a key, its license finish date is not before today, and its enabled
        /// modules include ADM_UserAccount. With no key or an expired license the list is reset. If
        /// IOrg is unavailable, or the module is not enabled, the list is left unchanged.
        /// </summary>
        private void LoadLicSubSystems()
        {
            var protect = MELVILIAEnvironment.GetObject<IProtect>();
            var org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            if (org == null)
            {
                return;
            }
            var orgObjects = (object[])org.GetOrgFieldsByCode(Globals.CurrentFirm, new[] { "\"KEY\"", "FORMPART" });

            // KEY is the first field requested, so index 0 holds it (null while the organisation has no key).
            var key = Convert.ToString(orgObjects[0]);

            var exist = !string.IsNullOrEmpty(key);

            if (exist)
            {
                // Only the finish date is used from the out parameters; a license that finishes
                // today still counts as valid.
                exist = MELVILIAEnvironment.GetObject<IProtect>().GetLicenseParams(
                                 Globals.CurrentFirmEDRPOU, Globals.CurrentFirmDept,
                                 key, Globals.InteropMode == PrgInteropMode.NET, ResourceLifeTimeManager.IsNetRealization,
                                 out _, out DateTime finish,
                                 out _, out _)
                             && finish >= DateTime.Now.Date;
            }

            if (exist)
            {
                var mods = protect.GetEnabledModules(Globals.CurrentFirm);
                if (mods.Contains((int)SubSystems.ADM_UserAccount))
                {
                    SubSystems[] subSystems = new[] { SubSystems.ADM, SubSystems.ADM_UserAccount, SubSystems.ADM_Activity };
                    for (int i = 0; i < subSystems.Length; i++)
                    {
                        SubSystems subSystem = subSystems[i];
                        if (!_licSubSystems.Contains((int)subSystem))
                        {
                            _licSubSystems.Add((int)subSystem);
                        }
                    }
                    return;
                }
            }
            else
            {
                _licSubSystems = new List<int>();
            }
        }

        /// <summary>
        /// Handles SubSystemStateChanged from the settings control. It acts only when the active
        /// node's banned status equals result.
        /// </summary>
        private bool c_SubSystemStateChanged(bool result)
        {
            var key = utreeRoleAccess.ActiveNode.Tag as KeysR;
            var nodeSelected = utreeRoleAccess.ActiveNode;
            var mbool = Role.BannedSubSystems.Contains((SubSystems)Enum.Parse(typeof(SubSystems), key.CodeModule));
            if (key != null && mbool == result)
            {
                // An Indeterminate node is first moved silently to the opposite state, so the next
                // assignment is a real change that BeforeCheck processes. Example: result true on
                // a banned node gives Indeterminate, then Unchecked silently, then Checked, and
                // BeforeCheck unbans the subsystem.
                if (nodeSelected.CheckedState == CheckState.Indeterminate)
                {
                    _afterCheck = false;
                    nodeSelected.CheckedState = result ? CheckState.Unchecked : CheckState.Checked;
                    _afterCheck = true;
                }
                nodeSelected.CheckedState = result ? CheckState.Checked : CheckState.Unchecked;
            }

            return true;
        }

        /// <summary>
        /// Runs in order: license lookup, XML config (admPVC in .NET interop mode, adm otherwise),
        /// menu parsing, root nodes with their children, then the fixed administration submodules
        /// in Normal mode.
        /// </summary>
        private void UcRolesTreeLoad(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            LoadLicSubSystems();

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var cfg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGetXMLConfig)) as IGetXMLConfig;

                if (cfg == null)
                {
                    return;
                }

                var cfgXml = cfg.GetXML(XMLConfigKind.adm);

                if (Globals.InteropMode == PrgInteropMode.NET)
                {
                    cfgXml = cfg.GetXML(XMLConfigKind.admPVC);
                }

                var doc = new XmlDocument();
                XmlUtils.LoadXml(doc, cfgXml);

                // XPath of the menu element comes from resources; LoadMenu then walks its child
                // elements.
                var mainNode = doc.SelectSingleNode(ResUserAcc.UCRolesTreeMenuItemsXmlNode);

                LoadMenu(mainNode, _menuModule);

                UltraTreeNode utnMenu = null;

                foreach (var module in _menuModule)
                {
                    // An item with an empty SubSystem ends the whole method, so the remaining
                    // roots and the administration submodules are not added; the finally block
                    // still runs.
                    if (string.IsNullOrEmpty(module.SubSystem))
                        return;

                    utnMenu = new UltraTreeNode(string.Format(ResUserAcc.UCRolesTreeOrgNodeFormat, Role.RoleId.ToString(), module.SubSystem), module.Text);

                    var key = new KeysR
                    {
                        CodeModule = module.SubSystem,
                        CodeUcType = module.UcType,
                    };
                    utnMenu.Tag = key;

                    // Disabled nodes are skipped by select_all_Execute, deselect_Execute and
                    // SetChildrenNodeAfterCheck.
                    if (module.Duplicate) { utnMenu.Enabled = false; }

                    if (key.CodeModule == "LZVIT" || key.CodeModule == "LZVIT_BOOM" || key.CodeModule == "YourTimeSystem")
                    {
                        utnMenu.Enabled = false;
                    }

                    // IsExistModuleR is always false for a new role, so in that case only the
                    // "Adm" root starts Unchecked. For an existing role, any banned subsystem
                    // starts Unchecked.
                    utnMenu.CheckedState = IsExistModuleR(key) || (key.CodeModule == "Adm" && IsNewRole) ? CheckState.Unchecked : CheckState.Checked;
                    utreeRoleAccess.Nodes.Add(utnMenu);

                    if (module.HasChildMenu)
                    {
                        // Adds one level of children; Child lists of those children are not walked
                        // by CreateNodesR.
                        CreateNodesR(module.SubSystem, module.Child, Role.RoleId.ToString(), utnMenu);
                    }
                }

                if (utnMenu != null)
                {
                    VerifyParentNodeCheckState(utnMenu, false);
                }

                //Создание субмодулей адміністрування
                if (Globals.InteropMode == PrgInteropMode.Normal)
                {
                    // Must equal a root node's display text, because AddItemToNode finds the
                    // parent by Text.
                    var module = "Адміністрування";
                    var ucType = "EvreTix.Adm.UserAcc.UserControls.UCAccessInfo, EvreTix";
                    AddItemToNode(module, "Система відображення квитанцій", SubSystems.ADM_ReportReceiptDisplaySystem,
                        "EvreTix.Adm.UserAcc.UserControls.UCAdmDisplayReceiptsInfo, EvreTix");
                    AddItemToNode(module, "Тест відправки звітів", SubSystems.ADM_TestSend, ucType);
                    AddItemToNode(module, "Оновити програму", SubSystems.ADM_RequestForNewVersion, ucType);
                    AddItemToNode(module, "Автоматична обробка кореспонденції", SubSystems.ADM_CorrespondenceDmsDocFlow, ucType);
                    AddItemToNode(module, "Змінити пароль користувача", SubSystems.ADM_ResetPass, ucType);
                    AddItemToNode(module, "Оновити дані про реєстрацію в ЄРПН", SubSystems.ADM_RefreshAboutOrg, ucType);
                    AddItemToNode(module, "Імпорт", SubSystems.ADM_Import, ucType);
                    AddItemToNode(module, "Експорт", SubSystems.ADM_Export, ucType);
                    AddItemToNode(module, "Отримати повідомлення", SubSystems.ADM_Notice, ucType);
                    AddItemToNode(module, "Створення організації", SubSystems.ADM_NewOrgCreator, ucType);
                }
            }
            finally
            {
                // Runs on every exit, including the early returns. Activating the first root node
                // shows its settings panel; with no module licensed the tree holds none.
                if (utreeRoleAccess.Nodes.Count > 0)
                    utreeRoleAccess.ActiveNode = utreeRoleAccess.Nodes[0];
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Recursive parse. Items without the uc type attribute, items whose text equals the
        /// ordinator resource value, and subsystems that Globals.IsSubSystemEnabled rejects are
        /// skipped. Subsystem names that are not SubSystems members are kept, because the parse
        /// error is swallowed. A missing text or subsystem attribute throws inside the outer try,
        /// which drops that item and its children.
        /// </summary>
        private void LoadMenu(XmlNode menu, ICollection<MenuModule> menuModules)
        {
            foreach (XmlNode node in menu.ChildNodes)
            {
                try
                {
                    if (node.Attributes?[ResUserAcc.UCRolesTreeUcTypeAttr] == null)
                        continue;

                    var module = new MenuModule
                    {
                        Text = node.Attributes[ResUserAcc.UCRolesTreeTextAttr].Value
                    };
                    if (module.Text == ResUserAcc.UCRolesTreeOrdinatorAttr)
                        continue;
                    module.SubSystem = node.Attributes[ResUserAcc.UCRolesTreeSubSystemAttr].Value;
                    module.UcType = node.Attributes[ResUserAcc.UCRolesTreeUcTypeAttr].Value;

                    var ucDup = node.Attributes[ResUserAcc.UCRolesTreeUcDuplicateAttr]?.Value;
                    // A missing attribute gives null, which matches neither "1" nor "true", so
                    // Duplicate stays false.
                    module.Duplicate = string.Compare("1", ucDup) == 0 || string.Compare("true", ucDup, true) == 0;
                    if (!string.IsNullOrEmpty(module.SubSystem))
                    {
                        try
                        {
                            if (!Globals.IsSubSystemEnabled((SubSystems)Enum.Parse(typeof(SubSystems), module.SubSystem)))
                                continue;
                        }
                        catch
                        {
                        }
                    }

                    // Added before the children are read, so an item whose children were all
                    // filtered out still appears, with an empty Child list.
                    menuModules.Add(module);
                    if (node.HasChildNodes)
                    {
                        module.Child = new List<MenuModule>();
                        LoadMenu(node, module.Child);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates the child nodes of one root and then recomputes the root's state from them.
        /// </summary>
        private void CreateNodesR(string ParentModule, IEnumerable<MenuModule> menuModule, string codeRole, UltraTreeNode utnParrent)
        {
            UltraTreeNode utnMenu = null;
            var i = 0;
            foreach (var module in menuModule)
            {
                if (string.IsNullOrEmpty(module.SubSystem))
                    return;

                // The running index is appended to the role code; for role "7" the children get
                // "70", "71" and so on in the key format.
                utnMenu = new UltraTreeNode(string.Format(ResUserAcc.UCRolesTreeNodeFormat, (codeRole + Convert.ToString(i)), ParentModule, module.SubSystem), module.Text.TrimStart());

                var key = new KeysR
                {
                    CodeModule = module.SubSystem,
                    CodeUcType = module.UcType
                };
                utnMenu.Tag = key;
                if (module.Duplicate) { utnMenu.Enabled = false; }
                i++;
                // For a new role, every child under the "Adm" root starts Unchecked; otherwise a
                // child is Unchecked only when IsExistModuleR reports it banned.
                utnMenu.CheckedState = IsExistModuleR(key) || (ParentModule == "Adm" && IsNewRole) ? CheckState.Unchecked : CheckState.Checked;
                var sub = (SubSystems)Enum.Parse(typeof(SubSystems), module.SubSystem);

                // A checked subsystem that has per-subsystem settings is shown Indeterminate to
                // mark partial access.
                if (utnMenu.CheckedState == CheckState.Checked && Role.RoleSubSystemSettings.Any(x => x.SubSystem == sub))
                {
                    utnMenu.CheckedState = CheckState.Indeterminate;
                }

                utnParrent.Nodes.Add(utnMenu);
            }

            // Siblings are all counted by VerifyParentNodeCheckState, so passing the last child is
            // enough to recompute the parent.
            if (utnMenu != null)
            {
                VerifyParentNodeCheckState(utnMenu, false);
            }
        }

        /// <summary>
        /// True only for an existing role whose banned list contains the subsystem named by
        /// CodeModule.
        /// </summary>
        private bool IsExistModuleR(KeysR key)
        {
            return !IsNewRole &&
                   Role.BannedSubSystems.Contains((SubSystems)Enum.Parse(typeof(SubSystems), key.CodeModule));
        }

        /// <summary>
        /// Добавить право/отменить право доступа для подсистемы
        /// </summary>
        /// <param name="keysR"></param>
        /// <param name="checkState"></param>
        private void ModifyAccess(KeysR keysR, bool checkState)
        {
            if (string.IsNullOrEmpty(keysR.CodeModule))
                return;

            var subSystem = (SubSystems)Enum.Parse(typeof(SubSystems), keysR.CodeModule);
            if (checkState)
            {
                if (!Role.BannedSubSystems.Contains(subSystem))
                {
                    Role.BannedSubSystems.Add(subSystem);
                }
                Role.RoleSubSystemSettings.RemoveAll(x => x.SubSystem == subSystem);
            }
            else
            {
                Role.BannedSubSystems.Remove(subSystem);
            }

            if (!IsModifiedDataNull())
            {
                ModifiedDataEvent.Invoke(true);
            }
        }

        /// <summary>
        /// Перед установкой/снятием галочки node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utreeRoleAccess_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            // Programmatic changes made with _afterCheck false pass through untouched.
            if (!_afterCheck) return;

            var nodeSelected = e.TreeNode;
            var key = nodeSelected.Tag as KeysR;
            // The target is Checked when Checked was requested, or when the node is Indeterminate
            // and has an enabled unchecked child. A click on a partly checked node therefore
            // completes it instead of clearing it.
            var mbool = nodeSelected.CheckedState == CheckState.Indeterminate
                             && nodeSelected.Nodes.Cast<UltraTreeNode>().Any(x => x.Enabled && x.CheckedState == CheckState.Unchecked)
                        || e.NewValue == CheckState.Checked;
            // The flag is cleared around the assignment so that setting the state here does not
            // recurse into this handler.
            _afterCheck = false;
            nodeSelected.CheckedState = mbool ? CheckState.Checked : CheckState.Unchecked;
            _afterCheck = true;
            ModifyAccess(key, mbool == false);

            // Clearing ActiveNode with the handler detached, then reattaching it and reactivating,
            // makes AfterActivate fire even for an already active node. This rebuilds the settings
            // panel with the new enabled state.
            utreeRoleAccess.AfterActivate -= UtreeRoleAccessAfterNodeActivate;
            utreeRoleAccess.ActiveNode = null;
            utreeRoleAccess.AfterActivate += UtreeRoleAccessAfterNodeActivate;
            utreeRoleAccess.ActiveNode = nodeSelected;

            VerifyParentNodeCheckState(nodeSelected, true);

            // Lets the shown settings control match its own checkboxes to the new state when it
            // has subscribed to that call.
            if (_d != null && !_d.IsEventMethodSetCBsCallNull)
            {
                _d.MethodSetCBs(mbool);
            }

            // After pushing the state down, recomputing from the first child sets this node
            // itself. This can turn Checked into Indeterminate when some children ended unchecked
            // or the subsystem has settings.
            if (nodeSelected.Nodes.Count > 0)
            {
                SetChildrenNodeAfterCheck(nodeSelected, mbool);

                VerifyParentNodeCheckState(nodeSelected.Nodes[0], true);
            }

            // The tree applies the state computed here rather than the requested one.
            e.NewValue = nodeSelected.CheckedState;
            if (key == null)
                return;
            CheckSubSystemPresence(nodeSelected);
        }

        /// <summary>
        /// Copies the changed node's state onto every other node with the same CodeModule among the
        /// children of the nodes in its level's collection. For a leaf, the search starts from its
        /// parent, so the leaf's cousins under sibling parents are searched.
        /// </summary>
        private void CheckSubSystemPresence(UltraTreeNode nodeChanged)
        {
            var selectednode = nodeChanged;
            var key = nodeChanged.Tag as KeysR;
            if (key == null)
                return;
            if (!selectednode.HasNodes)
            {
                selectednode = selectednode.Parent;
            }

            if (selectednode == null)
                return;

            var collection = selectednode.ParentNodesCollection;
            for (int loop = 0; loop < collection.Count; loop++)
            {
                var nodeEnumerator = collection[loop].Nodes.GetEnumerator();
                while (nodeEnumerator.MoveNext())
                {
                    UltraTreeNode node = nodeEnumerator.Current;
                    // n != key compares references, so only the changed node's own tag is excluded
                    // and same-code nodes under other parents match.
                    if (node.Tag is KeysR n && n.CodeModule == key.CodeModule && n != key)
                    {
                        _afterCheck = false;
                        node.CheckedState = nodeChanged.CheckedState;
                        _afterCheck = true;
                        // Mirrored nodes are set silently, but their parents are recomputed with
                        // modifyOn true, so the role is updated for the ancestors.
                        VerifyParentNodeCheckState(node, true);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively sets every enabled descendant that differs from the selected node, updating
        /// the role for each one and mirroring it onto same-code nodes.
        /// </summary>
        private void SetChildrenNodeAfterCheck(UltraTreeNode nodeSelected, bool nodeCheckState)
        {
            if (nodeSelected.HasNodes)
            {
                var nodeEnumerator = nodeSelected.Nodes.GetEnumerator();
                while (nodeEnumerator.MoveNext())
                {
                    UltraTreeNode node = nodeEnumerator.Current;
                    // Compared against the selected node's current state, which BeforeCheck has
                    // already set to the target.
                    if (node.Enabled && node.CheckedState != nodeSelected.CheckedState)
                    {
                        var key = node.Tag as KeysR;
                        _afterCheck = false;
                        node.CheckedState = nodeCheckState ? CheckState.Checked : CheckState.Unchecked;
                        ModifyAccess(key, nodeCheckState == false);
                        _afterCheck = true;
                        if (node.HasNodes)
                        {
                            SetChildrenNodeAfterCheck(node, nodeCheckState);
                        }

                        CheckSubSystemPresence(node);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the parent to Checked when every sibling is Checked and the parent has no subsystem
        /// settings. It becomes Indeterminate if any sibling is Checked or Indeterminate, and
        /// Unchecked otherwise, then recurses up to the root. Example: 3 siblings with 2 checked
        /// give Indeterminate; 3 checked but with settings present also give Indeterminate.
        /// </summary>
        private void VerifyParentNodeCheckState(UltraTreeNode descendantNode, bool modifyOn)
        {
            var parentNode = descendantNode.Parent;
            if (parentNode == null)
                return;
            var collection = descendantNode.ParentNodesCollection;
            var check = 0;
            var indeterminate = 0;

            for (int loop = 0; loop < collection.Count; loop++)
            {
                var node = collection[loop];
                if (node.CheckedState == CheckState.Checked)
                {
                    ++check;
                }
                if (node.CheckedState == CheckState.Indeterminate)
                {
                    ++indeterminate;
                }
            }
            var key = parentNode.Tag as KeysR;
            // The parent must carry a KeysR with a valid SubSystems name; roots passed in return
            // earlier because they have no parent.
            var sub = (SubSystems)Enum.Parse(typeof(SubSystems), key.CodeModule);
            var mIsAnyModuleChildIndeterminate = Role.RoleSubSystemSettings.Any(x => x.SubSystem == sub);
            _afterCheck = false;
            parentNode.CheckedState = check == collection.Count && !mIsAnyModuleChildIndeterminate ? CheckState.Checked : check != 0 || indeterminate != 0 ? CheckState.Indeterminate : CheckState.Unchecked;
            if (modifyOn)
            {
                // Only Unchecked bans the subsystem; Indeterminate counts as allowed.
                ModifyAccess(key, parentNode.CheckedState == CheckState.Unchecked);
            }
            _afterCheck = true;
            VerifyParentNodeCheckState(parentNode, modifyOn);
        }

        /// <summary>
        /// Shows the settings control for the active node, reusing the cached instance for its type
        /// when that instance's enabled state still fits the node.
        /// </summary>
        private void OnAfterNodeActivateMethod(UltraTree tree)
        {
            if (tree.ActiveNode == null)
                return;

            var key = tree.ActiveNode.Tag as KeysR;

            if (key == null)
                return;

            pnlCtrl.Controls.Clear();
            // A new control is built when none is cached, or when "control disabled" differs from
            // "node Unchecked". Example: a cached enabled control for a node that is now Unchecked
            // is rebuilt as disabled, and the new one replaces the cache entry.
            if (!_commonClasses.TryGetValue(key.CodeUcType, out _d) || !_d.Enabled != (utreeRoleAccess.ActiveNode.CheckedState == CheckState.Unchecked))
            {
                // An empty CodeModule is parsed as "-1", which gives the numeric SubSystems value
                // -1.
                _d = AddCtrlR(key.CodeUcType, tree.ActiveNode.Text, (SubSystems)Enum.Parse(typeof(SubSystems), string.IsNullOrEmpty(key.CodeModule) ? "-1" : key.CodeModule), utreeRoleAccess.ActiveNode.CheckedState != CheckState.Unchecked);
                _commonClasses[key.CodeUcType] = _d;
            }
            pnlCtrl.Controls.Add(_d);
        }

        private void UtreeRoleAccessAfterNodeActivate(object sender, NodeEventArgs e)
        {
            if (e.TreeNode != null)
            {
                OnAfterNodeActivateMethod(utreeRoleAccess);
            }
        }

        /// <summary>
        /// Creates and fills a settings control. Access is set only for default access-info types,
        /// and the control is disabled when the active node is Unchecked.
        /// </summary>
        private CommonClass AddCtrlR(string s, string title, SubSystems subSystem, bool access)
        {
            var ctrl = CreateControl(s);
            if (ctrl == null)
            {
                return null;
            }
            ctrl.Dock = DockStyle.Fill;
            if (s.Contains(ResUserAcc.UCRolesTreeDefaultModuleUcName))
            {
                var defaultCtrl = ctrl as UCAccessInfo;
                if (defaultCtrl != null)
                {
                    defaultCtrl.Access = access;
                }
            }

            ctrl.TitleText = title;
            if (utreeRoleAccess.ActiveNode.CheckedState == CheckState.Unchecked)
            {
                ctrl.Enabled = false;
            }

            // The node's Level, 0 for roots and 1 for their children, is passed as the
            // SubSystemType.
            ctrl.LoadDataR(ctrl, subSystem, Role, (SubSystemType)utreeRoleAccess.ActiveNode.Level, new CtrlSerialize());
            return ctrl;
        }

        /// <summary>
        /// Instantiates the type from its assembly-qualified name. If the result is not a
        /// CommonClass, an error is shown and the default module control type is used instead. The
        /// three callbacks are attached to every created control.
        /// </summary>
        private CommonClass CreateControl(string ctrlType)
        {
            var classCtrl = Activator.CreateInstance(Type.GetType(ctrlType)) as CommonClass;
            if (classCtrl == null)
            {
                MsgBox.Show(ResUserAcc.UCRolesTreeWrongParametersMsg, AdmResource.Msgcaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                classCtrl = (Activator.CreateInstance(Type.GetType(ResUserAcc.UCRolesTreeDefaultModuleUcFullName))) as CommonClass;
            }

            if (classCtrl != null)
            {
                classCtrl.SubSystemStateChanged += c_SubSystemStateChanged;
                classCtrl.CheckedChng += c_CheckedChng;
                classCtrl.AdditionalChng += AdditionalChng;
            }

            return classCtrl;
        }

        /// <summary>
        /// Runs when the settings control changes its checks. While the control is enabled, the
        /// active node is silently set to Indeterminate if its subsystem now has settings, or to
        /// Checked otherwise. Parents are then recomputed without changing the role, and result is
        /// returned unchanged.
        /// </summary>
        private bool c_CheckedChng(bool result)
        {
            if (!_d.Enabled)
                return result;
            var mbool =
                    Role.RoleSubSystemSettings.Any(x => x.SubSystem == _d.SubSystem);
            _afterCheck = false;
            utreeRoleAccess.ActiveNode.CheckedState = mbool ? CheckState.Indeterminate : CheckState.Checked;
            VerifyParentNodeCheckState(utreeRoleAccess.ActiveNode, false);
            _afterCheck = true;

            if (!IsModifiedDataNull())
            {
                ModifiedDataEvent.Invoke(true);
            }
            return result;
        }

        /// <summary>
        /// Forwards other edits in the settings control as ModifiedData(true) and returns result
        /// unchanged.
        /// </summary>
        private bool AdditionalChng(bool result)
        {
            if (!IsModifiedDataNull())
            {
                ModifiedDataEvent.Invoke(true);
            }
            return result;
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Public, so a host form can reach the tree directly.
        /// </summary>
        public UltraTree utreeRoleAccess;
        private Panel pnlCtrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is placed in the left split panel and the settings panel in the right one. The
        /// activation, BeforeCheck and Load handlers that drive the whole control are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var treeOverride = new Override();
            splitContainer1 = new SplitContainer();
            utreeRoleAccess = new UltraTree();
            pnlCtrl = new Panel();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)utreeRoleAccess).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = Color.Transparent;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(1);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(utreeRoleAccess);
            splitContainer1.Panel2.Controls.Add(pnlCtrl);
            splitContainer1.Size = new Size(836, 420);
            splitContainer1.SplitterDistance = 400;
            splitContainer1.SplitterWidth = 2;
            splitContainer1.TabIndex = 2;
            // 
            // utreeRoleAccess
            // 
            utreeRoleAccess.BorderStyle = UIElementBorderStyle.Solid;
            utreeRoleAccess.Dock = DockStyle.Fill;
            utreeRoleAccess.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            utreeRoleAccess.Location = new Point(0, 0);
            utreeRoleAccess.Name = "utreeRoleAccess";
            treeOverride.NodeStyle = NodeStyle.CheckBox;
            utreeRoleAccess.Override = treeOverride;
            utreeRoleAccess.Size = new Size(400, 420);
            utreeRoleAccess.TabIndex = 0;
            utreeRoleAccess.ViewStyle = ViewStyle.Standard;
            utreeRoleAccess.AfterActivate += UtreeRoleAccessAfterNodeActivate;
            utreeRoleAccess.BeforeCheck += utreeRoleAccess_BeforeCheck;
            // 
            // pnlCtrl
            // 
            pnlCtrl.BackColor = Color.Transparent;
            pnlCtrl.Dock = DockStyle.Fill;
            pnlCtrl.Location = new Point(0, 0);
            pnlCtrl.Name = "pnlCtrl";
            pnlCtrl.Size = new Size(434, 420);
            pnlCtrl.TabIndex = 3;
            // 
            // UCRolesSubTree
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(splitContainer1);
            Name = "UCRolesSubTree";
            Size = new Size(836, 420);
            Load += UcRolesTreeLoad;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)utreeRoleAccess).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
