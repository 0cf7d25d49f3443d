/*
 * Keeps per-firm display settings: the active scheme view for each register group, the active
 * filter for each group, and whether context help is on. All of them are stored in per-user config
 * blocks whose names end with the current firm number. InitIni builds the group dictionaries and
 * loads schemes through loadActiveScView, which falls back to any scheme of the group, first from
 * the firm and then from the shared set requested with firm -1; it then loads the filters. The
 * static Init runs module start-up in order, and DeInit disconnects the user once no other module
 * tab stays open. The class also maps Vo and Fund numbers to and from their system ranges and
 * decides demo mode from license price items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using ZvitInterface;
using ZvitClientInterface;
using ZvitInterface.ExeCryptor;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Calculate;
using PayData;
using static PayData.Boards;
using static PayData.LicSchet;
using ZvitData;
using PayPublishedObjects;
using PayGUI.PayBoard;
using PayGUI.PayCalcPaper;
using PayGUI.PayDoc;
using PayGUI.PayLicSchet;
using PayGUI.PayReestr;
using PayGUI.PayReport;
using PayGUI.PayTools;
using PayGUI.PayTools.View;
using PayGUI.Wizards;
using static PayData.View;

namespace PayGUI.PayEnv
{
    public class EnvIni
    {
        /// <summary>
        /// Active scheme view per register group. The keys added in InitIni are the only groups
        /// loadActiveScView fills. They are also the only groups the scheme getters accept, because
        /// those getters index this dictionary directly and throw KeyNotFoundException for any
        /// other group.
        /// </summary>
        Dictionary<SchemeGroups, ScViewItem> _scGroups;
        /// <summary>
        /// Active filter per group. A key with a null value means the group can take a filter but
        /// has none. A missing key makes GetActiveFilter return null and makes SetActiveFilter do
        /// nothing.
        /// </summary>
        Dictionary<SchemeGroups, FilterItem> _scFilters;

        bool _isDemoMode;
        /// <summary>
        /// The getter recomputes the mode on every read from the global demo flag and today's
        /// license state through getMode. That check may walk every row of the unit's account
        /// table.
        /// </summary>
        public bool _IsDemoMode { get { return getMode(); }  set { _isDemoMode = value; } }

        bool _enableHint;
        /// <summary>
        /// Setting the property goes through setHintState, so the new value is also written to
        /// config; only reading uses the field directly.
        /// </summary>
        public bool _EnableHint { get { return _enableHint; } set { setHintState(value); } }
        
        /// <summary>
        /// Prefix of the config key that holds a group's scheme code: CONTRACT gives the key
        /// ScViewCONTRACT, stored in the class's own block.
        /// </summary>
        string ADDSCVIEW = "ScView";
        /// <summary>
        /// Prefix of a group's filter-code key, so BOARD is stored as FilterBOARD next to the
        /// scheme keys.
        /// </summary>
        string ADDFILTER = "Filter";

        #region >>Конструктор и деструктор

        /// <summary>
        /// Construction loads hint state, schemes and filters at once for the firm that is current
        /// at that moment; a firm change needs InitIni again.
        /// </summary>
        public EnvIni()
        {
            InitIni();
        }

        #endregion

        #region >>Схемы вывода информации

        #region >>Загрузка схем

        /// <summary>
        /// Reads the current firm's scheme table from the IPayUni service on each call and lets
        /// ViewEdit pick out the names for the given group; nothing is cached here.
        /// </summary>
        public Dictionary<int, string> GetSchemeNames(SchemeGroups grp)
        {
            IPayUni payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            SCHEMEDataTable schemasTab = payUni.GetSchemeViews(Client.Globals.CurrentFirm);

            ViewEdit viewEdit = new ViewEdit();
            viewEdit.TabSchemes = schemasTab;
            return viewEdit.GetSchemeNames(grp);

        }

        /// <summary>
        /// Returns the cached item itself, not a copy. When vo_num is non-zero it first refreshes
        /// the item's cdvo from the current firm's Vo list. If no VoItem matches, cdvo keeps its
        /// previous value.
        /// </summary>
        public ScViewItem GetActiveScheme(SchemeGroups grp)
        {
            ScViewItem item;

            // grp must be a key added in InitIni; PAY or ALL throw KeyNotFoundException here.
            item = _scGroups[grp];
            if (item != null)
            {
                if(item.vo_num!= 0)
                {
                    IPayEnvr iEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                    VoItem voItem = iEnvr.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVoByNum(item.vo_num);

                    if(voItem != null)
                    {
                        item.cdvo = voItem.Code;
                    }
                    
                }
            }

            return item;
        }
        
        /// <summary>
        /// Same key rule as GetActiveScheme, but without the cdvo refresh.
        /// </summary>
        public int GetActiveSchemeCD(SchemeGroups grp)
        {
            return _scGroups[grp].scheme;
        }

        /// <summary>
        /// Reverse lookup by scheme code over the loaded items. ALL serves as the not-found answer,
        /// so callers must treat it as no match.
        /// </summary>
        public SchemeGroups GetGroupByScheme(int scheme)
        {
            foreach (KeyValuePair<SchemeGroups, ScViewItem> pair in _scGroups)
                if (pair.Value.scheme == scheme)
                    return pair.Key;

            return SchemeGroups.ALL;
        }

        #endregion

        #region >>Установка схем

        /// <summary>
        /// Saves the code under ScView plus the group name in the class block, then reloads only
        /// that group. loadActiveScView checks the code against the firm's scheme table. A code
        /// that does not exist there is replaced by any scheme of the group, and that replacement
        /// is saved.
        /// </summary>
        public void SetActiveScheme(SchemeGroups grp, int scheme)
        {
            this.SetParam(GetCfgScName(grp), scheme);
            loadActiveScView(grp);
        }
        /// <summary>
        /// Reloads one group from the code already saved, without changing the saved value.
        /// </summary>
        public void SetActiveScheme(SchemeGroups grp)
        {            
            loadActiveScView(grp);
        }

        /// <summary>
        /// For each matching group, the saved code is used if it exists in the firm's schemes.
        /// Otherwise any firm scheme of the group's SC_TYPE is taken, and failing that any scheme
        /// of that type from the shared tables loaded with firm -1. Only the two fallback cases
        /// save the chosen code. The chosen scheme's field set is assigned, or an empty set when
        /// none is known. Pass ALL to load every registered group.
        /// </summary>
        private void loadActiveScView(SchemeGroups grp)
        {
            int num;
            string str;
            Dictionary<int, FieldItem> fieldItem;
            SCHEMEDataTable schemeFundTab = null;
            Dictionary<int, Dictionary<int, FieldItem>> tabFieldFund = null;

            IPayUni payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            SCHEMEDataTable schemasTab = payUni.GetSchemeViews(Client.Globals.CurrentFirm);
            ViewEdit viewEdit = new ViewEdit();
            viewEdit.TabSchemes = schemasTab;

            BOARDVIEWDataTable boardTab = payUni.GetBoardView(Client.Globals.CurrentFirm, 0);
            viewEdit.TabBrdTools = boardTab;

            // Fields of scheme views and board views are merged into one dictionary keyed by
            // scheme code. On a duplicate code the scheme view entry wins, because board entries
            // are added only for absent keys.
            Dictionary<int, Dictionary<int, FieldItem>> dictionaries = viewEdit.GetFields(viewEdit.TabSchemes);

            Dictionary<int, Dictionary<int, FieldItem>> fld = viewEdit.GetBrdView(viewEdit.TabBrdTools);
            foreach (KeyValuePair<int, Dictionary<int, FieldItem>> keyValuePair in fld)
            {
                if (!dictionaries.ContainsKey(keyValuePair.Key))
                {
                    dictionaries.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            // One config dictionary is read before the loop. Each SetParam updates and saves it,
            // so several groups' fallback codes accumulate in the same block.
            Dictionary<string, string> cfg = this.GetCfg();
            foreach (KeyValuePair<SchemeGroups, ScViewItem> _scGroup in _scGroups)
            {
                if (grp == SchemeGroups.ALL || grp == _scGroup.Key)
                {
                    try
                    {
                        string cfgScName = this.GetCfgScName(_scGroup.Key);
                        // No saved code for this group, so a fallback scheme is chosen.
                        if (!this.GetParam(cfg, cfgScName, out str))
                        {
                            // The enum value is cast to short and compared with SC_TYPE, so
                            // SchemeGroups values must equal the SC_TYPE codes stored in the
                            // scheme table.
                            num = getAnyCodeInGroup(viewEdit.TabSchemes, (short)_scGroup.Key);
                            if (num == -1)
                            {
                                // The shared (-1) tables are loaded at most once per call, on the
                                // first group that needs them, and are reused for later groups.
                                if (tabFieldFund == null)
                                {
                                    schemeFundTab = payUni.GetSchemeViews(-1);
                                    tabFieldFund = viewEdit.GetFields(schemeFundTab);

                                    BOARDVIEWDataTable boardFundTab = payUni.GetBoardView(-1, 0);
                                    fld = viewEdit.GetBrdView(boardFundTab);
                                    foreach (KeyValuePair<int, Dictionary<int, FieldItem>> keyValuePair1 in fld)
                                    {
                                        if (!tabFieldFund.ContainsKey(keyValuePair1.Key))
                                        {
                                            tabFieldFund.Add(keyValuePair1.Key, keyValuePair1.Value);
                                        }
                                    }
                                }
                                num = getAnyCodeInGroup(schemeFundTab, (short)_scGroup.Key);
                                if (num != -1)
                                {
                                    // A scheme without known fields still gets an empty
                                    // dictionary, so SetFld never receives null here.
                                    if (!tabFieldFund.ContainsKey(num))
                                    {
                                        fieldItem = new Dictionary<int, FieldItem>();
                                    }
                                    else
                                    {
                                        fieldItem = tabFieldFund[num];
                                    }
                                    _scGroup.Value.scheme = num;
                                    viewEdit.FillScViewItem(_scGroup.Value, num);
                                    _scGroup.Value.SetFld(fieldItem);
                                    this.SetParam(cfg, cfgScName, num);
                                }
                                else
                                {
                                    // Reached when neither the firm nor the shared set has any
                                    // scheme of this group. The item keeps whatever it held, and
                                    // nothing is saved.
                                    MsgBox.Show("Порушено цілісність БД: відсутні системні схеми відображення реєстрів", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                if (!dictionaries.ContainsKey(num))
                                {
                                    fieldItem = new Dictionary<int, FieldItem>();
                                }
                                else
                                {
                                    fieldItem = dictionaries[num];
                                }
                                _scGroup.Value.scheme = num;
                                viewEdit.FillScViewItem(_scGroup.Value, num);
                                _scGroup.Value.SetFld(fieldItem);
                                this.SetParam(cfg, cfgScName, num);
                            }
                        }
                        else
                        {
                            // int.Parse throws on non-numeric saved text. The catch below then
                            // skips this group and leaves its item as it was.
                            num = int.Parse(str);
                            // A saved code that no longer exists in the firm's table goes through
                            // the same fallback as a missing one. The fallback code then
                            // overwrites the saved code.
                            if (!viewEdit.ExistSchemeCode(viewEdit.TabSchemes, num))
                            {
                                num = getAnyCodeInGroup(viewEdit.TabSchemes, (short)_scGroup.Key);
                                if (num == -1)
                                {
                                    if (tabFieldFund == null)
                                    {
                                        schemeFundTab = payUni.GetSchemeViews(-1);
                                        tabFieldFund = viewEdit.GetFields(schemeFundTab);

                                        BOARDVIEWDataTable boardFundTab = payUni.GetBoardView(-1, 0);
                                        fld = viewEdit.GetBrdView(boardFundTab);
                                        foreach (KeyValuePair<int, Dictionary<int, FieldItem>> keyValuePair2 in fld)
                                        {
                                            if (!tabFieldFund.ContainsKey(keyValuePair2.Key))
                                            {
                                                tabFieldFund.Add(keyValuePair2.Key, keyValuePair2.Value);
                                            }
                                        }
                                    }
                                    num = getAnyCodeInGroup(schemeFundTab, (short)_scGroup.Key);
                                    if (num != -1)
                                    {
                                        if (!tabFieldFund.ContainsKey(num))
                                        {
                                            fieldItem = new Dictionary<int, FieldItem>();
                                        }
                                        else
                                        {
                                            fieldItem = tabFieldFund[num];
                                        }
                                        _scGroup.Value.scheme = num;
                                        viewEdit.FillScViewItem(_scGroup.Value, num);
                                        _scGroup.Value.SetFld(fieldItem);
                                        this.SetParam(cfg, cfgScName, num);
                                    }
                                    else
                                    {
                                        MsgBox.Show("Порушено цілісність БД: відсутні системні схеми відображення реєстрів", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    if (!dictionaries.ContainsKey(num))
                                    {
                                        fieldItem = new Dictionary<int, FieldItem>();
                                    }
                                    else
                                    {
                                        fieldItem = dictionaries[num];
                                    }
                                    _scGroup.Value.scheme = num;
                                    viewEdit.FillScViewItem(_scGroup.Value, num);
                                    _scGroup.Value.SetFld(fieldItem);
                                    this.SetParam(cfg, cfgScName, num);
                                }
                            }
                            else
                            {
                                // The saved code is valid, so it is applied without writing config
                                // again.
                                if (!dictionaries.ContainsKey(num))
                                {
                                    fieldItem = new Dictionary<int, FieldItem>();
                                }
                                else
                                {
                                    fieldItem = dictionaries[num];
                                }
                                _scGroup.Value.scheme = num;
                                viewEdit.FillScViewItem(_scGroup.Value, num);
                                _scGroup.Value.SetFld(fieldItem);
                            }
                        }
                    }
                    catch
                    {
                          
                    }
                    // When one group was requested, the loop stops after it; with ALL it visits
                    // every registered group.
                    if (grp != SchemeGroups.ALL && grp == _scGroup.Key)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Used by InitIni to load every registered group.
        /// </summary>
        private void loadActiveScView()
        {
            loadActiveScView(SchemeGroups.ALL);            
        }

        /// <summary>
        /// Returns CODE of the first row in table order whose SC_TYPE equals sc_type, or -1 when
        /// none does. The DBNull test comes first because the typed SC_TYPE accessor throws for a
        /// null cell.
        /// </summary>
        private int getAnyCodeInGroup(SCHEMEDataTable tab, short sc_type)
        {
            foreach (SCHEMERow row in tab.Rows)
            {
                if (row[tab.SC_TYPEColumn.ColumnName] != DBNull.Value && row.SC_TYPE == sc_type)
                    return row.CODE;
            }

            return -1;
        }

        #endregion

        #region >>Имена для сохранения схем в конфигу

        /// <summary>
        /// Prefix plus enum name, e.g. LICSCHET gives ScViewLICSCHET. The saved value is therefore
        /// tied to the enum member's name.
        /// </summary>
        public string GetCfgScName(SchemeGroups grp)
        {
            return ADDSCVIEW + grp.ToString();
        }
        #endregion

        #endregion

        #region >>Ввод-вывод системных и не системных номеров для титулов и актов

        /// <summary>
        /// Maps a system Vo number back to its plain number: 1005 gives 5, and anything below 1000
        /// gives 0.
        /// </summary>
        public int VoSysToNum(int num)
        {
            return (num >= 1000) ? num - 1000 : 0;
        }

        /// <summary>
        /// Same mapping for Fund numbers offset by 3000: 3007 gives 7, and 2999 gives 0.
        /// </summary>
        public int FundSysToNum(int num)
        {
            return (num >= 3000) ? num - 3000 : 0;
        }

        /// <summary>
        /// Inverse of VoSysToNum for plain numbers of zero or more: 5 gives 1005.
        /// </summary>
        public int VoNumToSys(int num)
        {
            return num + 1000;
        }

        /// <summary>
        /// Inverse of FundSysToNum: 7 gives 3007.
        /// </summary>
        public int FundNumToSys(int num)
        {
            return num + 3000;
        }

        #endregion

        #region >>Инициализация информации пр-ма

        /// <summary>
        /// Rebuilds all per-firm state, so it runs again after the firm changes. Groups must be
        /// registered before loadActiveScView, which only walks the keys already present. CALCPAPER
        /// (Вигляд's PAY) gets a scheme and a filter slot.
        /// </summary>
        public void InitIni()
        {           
            // Hint state is read first; on a first run it also writes the default true to config.
            initHintState();
            // New dictionaries discard every item of the previous firm. References taken from
            // GetActiveScheme before a reinit still point to the old objects.
            _scGroups = new Dictionary<SchemeGroups, ScViewItem>();
            _scFilters = new Dictionary<SchemeGroups, FilterItem>();

            _scGroups.Add(SchemeGroups.CONTRACT, new ScViewItem());
            _scGroups.Add(SchemeGroups.INV, new ScViewItem());
            _scGroups.Add(SchemeGroups.LICSCHET, new ScViewItem());
            _scGroups.Add(SchemeGroups.ACT, new ScViewItem());
            _scGroups.Add(SchemeGroups.CALCPAPER, new ScViewItem());
            _scGroups.Add(SchemeGroups.TITUL, new ScViewItem());
            // The time sheet's (PayBoards, Units) and the documents register's (PayDoc) groups, which they read.
            _scGroups.Add(SchemeGroups.BOARD, new ScViewItem());
            _scGroups.Add(SchemeGroups.DOC, new ScViewItem());

            // Schemes are loaded before any filter slot exists; the two stores do not depend on
            // each other.
            loadActiveScView();

            // Filter slots start null and are filled from config by loadActiveFilters. PAY has a
            // filter slot but no scheme item. CALCPAPER and DOC have scheme items but no filter
            // slot, so SetActiveFilter ignores them.
            _scFilters.Add(SchemeGroups.CONTRACT, null);
            _scFilters.Add(SchemeGroups.PAY, null);
            _scFilters.Add(SchemeGroups.INV, null);
            _scFilters.Add(SchemeGroups.LICSCHET, null);
            _scFilters.Add(SchemeGroups.ACT, null);
            _scFilters.Add(SchemeGroups.TITUL, null);
            // The time sheet's filter (PayBoards sets it as PersonCode, Units.GetBoards reads it as REESTR_PERSON).
            _scFilters.Add(SchemeGroups.BOARD, null);
            loadActiveFilters();
        }

        #endregion

        #region >>Конфигурация
        
        /// <summary>
        /// Appends the current firm number, so class EnvIni with firm 12 uses the block EnvIni12
        /// and each firm keeps its own settings. The firm is read at each call, not at
        /// construction.
        /// </summary>
        private string getCfgName(string name)
        {
            return name + ZvitClientInterface.Client.Globals.CurrentFirm.ToString();
        }

        //Конфигурация у класса
        public Dictionary<string, string> GetCfg()
        {
            // The block name is the runtime type name, EnvIni here, so this matches
            // GetCfg(this.GetType().Name).
            return ZvitClientInterface.UserConfig.GetConfig(getCfgName(this.GetType().Name));
        }
        //Конфигурация у компонента
        public Dictionary<string, string> GetCfg(string name)
        {
            return ZvitClientInterface.UserConfig.GetConfig(getCfgName(name));
        }

        //Сохранить конфигурацию в конфиг файле
        //конфигурация у класса
        public void SaveCfg(Dictionary<string, string> cfg)
        {
            ZvitClientInterface.UserConfig.SaveConfig(getCfgName(this.GetType().Name), cfg);
        }
        //блок в конфиг файле
        public void SaveCfg(string subsystem, Dictionary<string, string> cfg)
        {
            ZvitClientInterface.UserConfig.SaveConfig(getCfgName(subsystem), cfg);
        }

        //Получение параметров
        //из словаря
        public bool GetParam(Dictionary<string, string> cfg, string key, out string val)
        {
            return ZvitClientInterface.UserConfig.GetParam(cfg, key, out val);
        }
        //из конфиг файла
        public bool GetParam(string name, string key, out string val)
        {
            // When the block cannot be read, this returns false and val stays an empty string.
            bool Res = false;
            val = string.Empty;

            Dictionary<string, string> cfg = GetCfg(name);
            if (cfg == null)
                return Res;

            Res = ZvitClientInterface.UserConfig.GetParam(cfg, key, out val);
            return Res;
        }
        //основная конфигурация
        public bool GetParam(string key, out string val)
        {
            // Same as the named overload, applied to the class's own block.
            bool Res = false;
            val = string.Empty;

            Dictionary<string, string> cfg = GetCfg(this.GetType().Name);
            if (cfg == null)
                return Res;

            Res = ZvitClientInterface.UserConfig.GetParam(cfg, key, out val);
            return Res;
        }

        //получение группы параметров
        public Dictionary<string, string> GetParams(string name, string[] keys)
        {
            string val;
            // Only keys that are found get added, so the result may hold fewer entries than keys.
            // A missing block gives an empty dictionary, never null.
            Dictionary<string, string> res = new Dictionary<string, string>();

            Dictionary<string, string> cfg = GetCfg(name);
            if (cfg == null)
                return res;

            foreach (string key in keys)
            {
                if (ZvitClientInterface.UserConfig.GetParam(cfg, key, out val))
                    res.Add(key, val);
            }
            
            return res;
        }
        //основная конфигурация
        public Dictionary<string, string> GetParams(string[] keys)
        {
            string val;
            Dictionary<string, string> res = new Dictionary<string, string>();

            Dictionary<string, string> cfg = GetCfg(this.GetType().Name);
            if (cfg == null)
                return res;

            foreach (string key in keys)
            {
                if (ZvitClientInterface.UserConfig.GetParam(cfg, key, out val))
                    res.Add(key, val);
            }

            return res;
        }

        //Сохранение параметров:
        //в словарь
        public void SetParam(Dictionary<string, string> cfg, string key, object val)
        {
            // The dictionary is always saved into the class's own block, whatever block it came
            // from, so pass only dictionaries obtained from GetCfg().
            ZvitClientInterface.UserConfig.SetParam(cfg, key, val);

            this.SaveCfg(cfg);
        }
        //в конфиг файл
        public void SetParam(string name, string key, object val)
        {
            Dictionary<string, string> cfg = GetCfg(name);
            // Does nothing when the named block cannot be read, so in that case nothing is set or
            // saved.
            if (cfg == null)
                return;

            ZvitClientInterface.UserConfig.SetParam(cfg, key, val);
            SaveCfg(name, cfg);
        }
        //в основную конфигурацию
        public void SetParam(string key, object val)
        {
            Dictionary<string, string> cfg = GetCfg(this.GetType().Name);
            if (cfg == null)
                return;

            ZvitClientInterface.UserConfig.SetParam(cfg, key, val);
            this.SaveCfg(cfg);
        }

        //Групповое сохранение параметров
        public void SetParams(string name, Dictionary<string, object> keys)
        {
            Dictionary<string, string> cfg = GetCfg(name);
            if (cfg == null)
                return;

            // All values are set in memory first, and the block is saved once afterwards.
            foreach (KeyValuePair<string, object> key in keys)
                ZvitClientInterface.UserConfig.SetParam(cfg, key.Key, key.Value);

            this.SaveCfg(name, cfg);

        }
        //основная конфигурация
        public void SetParams(Dictionary<string, object> keys)
        {
            Dictionary<string, string> cfg = GetCfg(this.GetType().Name);
            if (cfg == null)
                return;

            foreach (KeyValuePair<string, object> key in keys)
                ZvitClientInterface.UserConfig.SetParam(cfg, key.Key, key.Value);

            this.SaveCfg(cfg);
        }

        public bool GetHideEmptyCol()
        {
            string val;
            // Stored in the block named CONTRACT plus the firm number, not in the class block. A
            // missing key gives false, and text that bool.Parse cannot read throws.
            return GetParam(SchemeGroups.CONTRACT.ToString(), "HideEmptyCol", out val) && bool.Parse(val);
        }

        public void SetHideEmptyCol(bool val)
        {
            SetParam(SchemeGroups.CONTRACT.ToString(), "HideEmptyCol", val);
        }

        #endregion

        #region >>Процедуры включения в программу модулей учета и уникальных справочников

        /// <summary>
        /// A missing firm returns false unless exec_wizard lets the wizard create it, and null
        /// environment parameters also return false. After that the user is connected, plan time is
        /// recalculated, and this state and the LicSchet data are reloaded depending on the flags.
        /// The wait indicator is hidden in every case, including early returns and exceptions.
        /// </summary>
        public static bool Init(IMainWindow w, bool reload, bool exec_wizard)
        {
            object wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            
            try
            {
                // Read before the wizard may run, so the later steps depend on whether
                // initialisation had already happened before this call.
                bool zrp_inited = Client.Globals.IsZrpInit;

                if (!(MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).ExistFirm(Client.Globals.CurrentFirm))
                {
                    if (!exec_wizard)
                        return false;

                    if (!WizardInit.ShowWizardInit())
                        return false;
                }

                if ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetParams(Client.Globals.CurrentFirm, false, reload) == null)
                    return false;

                Env.Instance().EnvUAcc.ConnectUser(w);

                Env.Instance().Unit.RecalcPlanTime();
                
                // Settings are rebuilt only when initialisation had already happened. With reload,
                // LicSchet data is also loaded again and refreshed for the current CalcPeriod.
                if (zrp_inited)
                    Env.Instance().EnvIni.InitIni();

                if (zrp_inited && reload)
                {
                    Env.Instance().Unit.LoadLicSchet();
                    Env.Instance().Unit.RefreshLS(w, PayTools.Params.Params.Param.CalcPeriod);
                }
            }
            finally
            {
                if (wait != null)
                    Client.Globals.MainWindow.HideWait(wait);
            }

            return true;
        }

        /// <summary>
        /// Runs the wizard when the firm is missing.
        /// </summary>
        public static bool Init(ZvitClientInterface.IMainWindow w, bool reload)
        {
            return EnvIni.Init(w, reload, true);
        }

        /// <summary>
        /// Runs the wizard when needed but does not reload.
        /// </summary>
        public static bool Init(ZvitClientInterface.IMainWindow w)
        {
            return EnvIni.Init(w, false);
        }

        /// <summary>
        /// Silent variant with no window and no wizard, so a missing firm simply returns false.
        /// ConnectUser then receives a null window.
        /// </summary>
        public static bool Init()
        {
            return EnvIni.Init(null, false, false);
        }

        /// <summary>
        /// obj is the control excluded from the scan, e.g. the tab being closed. The user is
        /// disconnected only when no other tab of the listed module types remains, so closing one
        /// of several module tabs keeps the connection.
        /// </summary>
        public void DeInit(IMainWindow _MainWindow, object obj)
        {
            bool SectIsIn = false;
            foreach (UserControl uc in _MainWindow.TabUserControls)
            {
                if (uc is PayBoards || uc is Board ||
                    uc is PayCalcPapers || uc is CalcPaperMng ||
                    uc is PayDoc.PayDoc || 
                    uc is PayLicSchets || uc is PayLicSchet.LicSchet ||
                    uc is ReestrStatement ||
                    uc is PayReports ||
                    uc is PayTools.PayTools)
                {
                    if (uc != obj)
                    {
                        SectIsIn = true;
                        break;
                    }
                }
            }
            
            if (!SectIsIn)
            {
                Env.Instance().EnvUAcc.DisConnectUser();
            }
        }

        #endregion
        
        #region МодеДена

        /// <summary>
        /// Demo when the global flag is set or when the license check for today says so.
        /// </summary>
        private bool getMode()
        {
            DateTime current = DateTime.Today;
            bool DemoCurr = getModeOnDate(current);

            return Client.Globals.DemoMode || DemoCurr;
        }

        /// <summary>
        /// Starts as demo and clears it if any price item numbered 9 or 29 has an Expiry on or
        /// after dt_rp. Otherwise a valid item numbered 20 clears it only while 21 or fewer
        /// accounts are active at the computed end date; 22 active accounts give demo again.
        /// Without license info the result is demo.
        /// </summary>
        public bool getModeOnDate(DateTime dt_rp)
        {
            bool demo = true;
            DateTime dtCurr = dt_rp;
            
            if (Client.Globals.MainWindow.LicenseInfo != null)
            {
                foreach (LicInfo.PriceItem item in Client.Globals.MainWindow.LicenseInfo.Prices)
                {
                    if (item.Num == 9 || item.Num == 29)
                        if (item.Expiry >= dtCurr)
                            demo = false;
                }

                if (demo)
                {
                    foreach (LicInfo.PriceItem item in Client.Globals.MainWindow.LicenseInfo.Prices)
                    {
                        if (item.Num == 20 && item.Expiry >= dtCurr)
                        {
                            demo = false;

                            // Adds one month to dt_rp and subtracts one day. From the first of a
                            // month this gives that month's last day; from a later day it gives
                            // the day before the same day of the next month.
                            DateTime dtEOM = dt_rp.AddMonths(1).AddDays(-1);
                            Env env = Env.Instance();
                            int voCount = 0;
                            foreach (LICSCHETRow row in env.Unit.ZrpLicSchet)
                            {
                                // An account counts when it was added by that date and either has
                                // no DATEEND or ends after it.
                                if (row.DATEADD <= dtEOM)
                                {
                                    if (row.IsDATEENDNull() || row.DATEEND > dtEOM)
                                        ++voCount;
                                }

                            }

                            // Recomputed for each matching item numbered 20, so when there are
                            // several such items the last one decides.
                            demo = voCount > 21;

                        }

                    }
                }
            }
            return demo;
        }
        #endregion

        #region >>Контекстная справка
        /// <summary>
        /// Reads ZrpHintState from the class block, and Boolean.Parse throws for text other than
        /// true or false. A missing key writes true.
        /// </summary>
        private void initHintState()
        {
            string strVal;
            if (GetParam("ZrpHintState", out strVal))
            {
                _enableHint = Boolean.Parse(strVal);
                return;
            }

            setHintState(true);
        }

       /// <summary>
       /// Keeps the field and the config in step, so every change is saved immediately.
       /// </summary>
       private void setHintState(bool state)
        {
            _enableHint = state;
            SetParam("ZrpHintState", state);
        }

        /// <summary>
        /// The caption offers the opposite action: switching help off while it is on, and on while
        /// it is off.
        /// </summary>
        public string GetHintCaption()
        {
            if (_enableHint)
            {
                return "Відключити контекстну довідку";
            }

            return "Включити контекстну довідку";
        }

        /// <summary>
        /// Toolbar handler that toggles through the property, so the new state is saved. It then
        /// relabels the clicked item when the sender is a ToolStripItem.
        /// </summary>
        public void tsbHint_Click(object sender, EventArgs e)
        {
            _EnableHint = !_enableHint;
            ToolStripItem MnuItem = sender as ToolStripItem;
            if (MnuItem != null)
            {
                MnuItem.Text = this.GetHintCaption();
            }
        }
        #endregion

        #region >>Фильтры Дерева схемы вывода данных

        /// <summary>
        /// Returns null both for groups without a slot and for slots holding no filter.
        /// </summary>
        public FilterItem GetActiveFilter(SchemeGroups grp)
        {
            if (_scFilters.ContainsKey(grp))
            {
                FilterItem item = _scFilters[grp];
                return item;
            }
            
            return null;
        }

        public bool IsActiveFilter(SchemeGroups grp)
        {
            // True when GetActiveFilter gives null, that is when the group has no slot or no
            // filter is set.
            return GetActiveFilter(grp) == null;
        }

        /// <summary>
        /// Groups with no filter slot are ignored. A null filter is saved as
        /// code 0.
        /// </summary>
        public void SetActiveFilter(SchemeGroups grp, FilterItem filter)
        {
            if (_scFilters.ContainsKey(grp))
            {
                _scFilters[grp] = filter;
                Dictionary<string, string> cfg = GetCfg();

                // Uses the same class block as the scheme codes; loadActiveFilters treats a stored
                // 0 as no filter.
                SetParam(cfg, GetCfgFltName(grp), filter == null ? 0 : filter._Code);
            }
        }

        /// <summary>
        /// Restores each group's filter from its Filter key, and empty text or 0 leaves the slot
        /// null. A parse or lookup failure for one group is caught, so the other groups still load.
        /// </summary>
        private void loadActiveFilters()
        {
            string filter = string.Empty;
            Dictionary<string, string> cfg = GetCfg();

            List<SchemeGroups> listSchemeGroups = new List<SchemeGroups>
            {
                SchemeGroups.CONTRACT,
                SchemeGroups.PAY,
                SchemeGroups.INV,
                SchemeGroups.LICSCHET,
                SchemeGroups.ACT,
                SchemeGroups.TITUL
            };
            // BOARD is read too, matching the slot added for it in InitIni.
            listSchemeGroups.Add(SchemeGroups.BOARD);

            foreach (SchemeGroups grp in listSchemeGroups)
            {
                try
                {
                    if (_scFilters.ContainsKey(grp))
                    {
                        GetParam(cfg, GetCfgFltName(grp), out filter);
                        if (!string.IsNullOrEmpty(filter))
                        {
                            long codefilter = long.Parse(filter);
                            if(codefilter != 0)
                            {
                                // GetFilter gives null when no filter row has that code, which
                                // leaves the slot empty.
                                _scFilters[grp] = GetFilter(codefilter);
                            }
                        }
                        
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Queries the current firm's filters by code, and with no row the result is null. If
        /// several rows come back, each replaces the previous one, so the last is returned. Null
        /// cells become 0 or an empty name, and the field table is fetched per row by the filter
        /// code.
        /// </summary>
        public FilterItem GetFilter(long code)
        {
            FilterItem filterRes = null;
            IPayUni payUni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            FILTERDataTable tabFilter = payUni.GetFilters(Client.Globals.CurrentFirm, 0, code);

            foreach (FILTERRow row in tabFilter.Rows)
            {
                filterRes = new FilterItem();
                filterRes._Code = row[tabFilter.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                filterRes._Name = row[tabFilter.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                filterRes._ScType = row[tabFilter.SC_TYPEColumn.ColumnName] == DBNull.Value ? (short)0 : row.SC_TYPE;
                filterRes._TabFld = payUni.GetFilterFld(filterRes._Code);
            }

            return filterRes;
        }

        /// <summary>
        /// Prefix plus enum name, e.g. BOARD gives FilterBOARD.
        /// </summary>
        public string GetCfgFltName(SchemeGroups grp)
        {
            return ADDFILTER + grp.ToString();
        }

        #endregion

        /// <summary>
        /// Asks the IProtect service whether the subsystem may run for the current firm.
        /// </summary>
        public bool CanRunModule(SubSystems ss)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProtect)) as IProtect).
                CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ss);
        }

    }
}
