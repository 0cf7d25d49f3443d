/*
 * Shows certificate requests in a grid bound to the CERTREQ table of a local CertDS. The user can
 * narrow them by a date range or by a month/year period, and toolbar actions run on the selected
 * rows: creating, generating, sending, exporting, printing, copying and deleting requests, and
 * saving issued certificates. Data comes from the registry control given to the constructor:
 * RefreshView asks it to reload, merges its rows into certDS, and the grid's InitializeRow handler
 * derives display cells from the raw status columns. UpdateButtons recomputes tool visibility and
 * enablement from the rows and the selection after most actions. Period and filter settings live
 * in a per-user dictionary keyed by this type's name; the constructor reads them, and the date
 * handlers and CloseQuery write them back. A working page needs the parameterised constructor,
 * which sets the registry control and main window that most members dereference.
 */
namespace EvreTix.Adm.Cert
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using ICSharpCode.SharpZipLib.Zip;

    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    using MELVILIA.Config;
    using MELVILIA.Document;

    using ZvitClientInterface;
    using ZvitData;
    using EvreTix.Adm.Cert.ARM;
    using EvreTix.Doc;
    using EvreTix.Org;
    using EvreTix.Properties;
    using ZvitInterface;
    using ZvitInterface.Cert;

    using DocRes = ZvitInterface.GalsaRix;
    
    /// <summary>
    /// UC для формування запитів на одержання сертифікатів
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class UCAsignCertReqPRRO : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl,
        ITabUserControl4, ICustomToolCaption, ITabUserControlBackPage, IFilterConfigOperator, ICertRefreshCtrl
    {
        /// <summary>
        /// Значення дати "З" 
        /// </summary>
        public DateTime DT_FROM;
        /// <summary>
        /// Значення дати "По" 
        /// </summary>
        public DateTime DT_TO;
        /// <summary>
        /// Значення дати періоду
        /// </summary>
        public DateTime DT_Period;
        /// <summary>
        /// Тип періоду
        /// </summary>
        public EPeriodType perType;
        /// <summary>
        /// Вибір періоду формування
        /// </summary>
        public bool checkPeriod;

        /// <summary>
        /// Keys into the per-user config dictionary that GetConfigValue and SetConfigValue load by
        /// this type's name. The three date keys hold dd.MM.yyyy text, the type key holds an
        /// EPeriodType name, the check and enabled keys hold bool text, and the filter key holds
        /// base64 text.
        /// </summary>
        private const string SETK_PERIOD_FROM = "part-period-from";
        private const string SETK_PERIOD_TO = "part-period-to";
        private const string SETK_PERIOD_PER = "part-period-per";
        private const string SETK_PERIOD_TYPE = "part-period-type";
        private const string SETK_PERIOD_CHECK = "part-period-check";
        private const string SETK_FILTER_CFG = "filter-config";
        private const string SETK_FILTER_ENABLED = "filter-enabled";

        /// <summary>
        /// Wraps ultraGridCert for the filter row, search, saved views and the column visibility
        /// table. It is created in the constructor right after InitializeComponent, because it
        /// needs the grid to exist.
        /// </summary>
        private GridController _GridController;
        /// <summary>
        /// Registry control that supplies the request data, the caption and the close decision.
        /// Only the parameterised constructor sets it, so RefreshView, Caption, CloseQuery and
        /// SaveConfig need that constructor to have run.
        /// </summary>
        private UCCertReest certReestrFrm;

        /// <summary>
        /// Main window passed to the parameterised constructor. Menu merging and the gen_cert_req,
        /// SaveRequestCert and RequestCert tools use this field, while most other tool lookups go
        /// through Client.Globals.MainWindow.
        /// </summary>
        private IMainWindow _MainWindow;
        /// <summary>
        /// Заява  
        /// </summary>
        public static CustFirmInfo _CertReqFirmInfo;
        /// <summary>
        /// Свідоцтво про відповідальних осіб
        /// </summary>
        public static CustInfo[] _CertReqCustInfoList;
        /// <summary>
        /// Re-entry guard for Editor_CheckedChanged. That handler sets the other checkbox's
        /// Checked, which raises the same handler again; while the flag is true, the nested call
        /// returns at once.
        /// </summary>
        private bool _LockCheckedChanged = false;
        private IContainer components;
        /// <summary>
        /// Sits between certDS.CERTREQ and the grid. Its Current item feeds CurRow and CurCardCode,
        /// and its ListChanged event re-evaluates whether gen_cert_req is shown.
        /// </summary>
        private BindingSource certReqBS;
        private UltraGrid ultraGridCert;
        private UltraPanel ultraPanel1;
        /// <summary>
        /// Local dataset whose CERTREQ table is what the grid shows. RefreshDS merges into it
        /// without clearing, and RefreshView clears it and merges it again on every refresh.
        /// </summary>
        private CertDS certDS;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private UltraDropDown ultraDropDown;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fromDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor toDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ByDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ByPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Параметри фільтрації
        /// Код картки
        /// </summary>
        public long SelCardCode
        {
            // Stores a card code for RefreshView to reselect through OnDocTabClosed. Only values
            // above -1 trigger that reselection.
            set
            {
                _SelCardCode = value;
            }
        }

        /// <summary>
        /// Форма, яка містить відкриті документи
        /// </summary>
        public UCCertReest CertReesrtCtrl
        {
            // Exposes the registry control that owns this page, for callers such as RefreshCertReq
            // that reach it through ICertRefreshCtrl.
            get { return certReestrFrm; }
        }
        /// <summary>
        /// Пошук значення у конфігурації користувача, за допомогою ім'я параметру.
        /// </summary>
        /// <param name="paramName">Ім'я параметру, значення якого необхідно знайти.</param>
        /// <param name="value">Значення параметру.</param>
        private bool GetConfigValue(string paramName, out string value)
        {
            // The out value starts as null, so callers get null plus false both when the key is
            // missing and when loading the config throws, because the catch below swallows every
            // exception.
            value = null;
            try
            {
                // Пошук значень конфігурації
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                // Якщо параметр присутній в конфігурації повертаємо його значення
                if (config.ContainsKey(paramName))
                {
                    value = config[paramName];
                    return true;
                }
            }
            catch { }
            // Reached for a missing key or after a swallowed exception, so a false result cannot
            // tell the two cases apart.
            return false;
        }
        /// <summary>
        /// Встановлення значення у конфігурації користувача, за допомогою її ключа
        /// </summary>
        /// <param name="paramName">Ключ конфігурації (назва параметру)</param>
        private void SetConfigValue(string paramName, string value)
        {
            // Loads the whole dictionary, adds or overwrites one key and saves the full dictionary
            // again. Every call is a full read and write, and any exception is swallowed, so a
            // setting can silently fail to persist.
            try
            {
                // Пошук значень конфігурації
                Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
                // Якщо параметр присутній в конфігурації, змінюємо його значення
                if (!config.ContainsKey(paramName)) { config.Add(paramName, value); }
                else { config[paramName] = value; }
                UserConfig.SaveConfig(GetType().Name, config);//зберігаємо конфігурацію
            }
            catch { }
        }

        ///<summary>
        /// Відображення/скривання "Параметрів відображення таблиці"
        /// Параметр відображення : curr_conf_view
        /// Image : grid_config
        ///</summary>
        private void show_grid_controller_Execute(ToolBase tool)
        {
            // Opens the GridController's own window for column and view settings. This control
            // keeps no state about it.
            _GridController.Show();
        } //show_grid_controller_Execute

        /// <summary>
        /// -1 means no pending row selection; RefreshView reselects a row only for values above -1.
        /// </summary>
        private long _SelCardCode = -1;

        /// <summary>
        /// Конструктор по замовчуванню
        /// </summary>
        public UCAsignCertReqPRRO()
        {
            InitializeComponent();
            // Assigns the custom draw filter before anything else touches the grid, so rows are
            // drawn through it from the first paint.
            ultraGridCert.DrawFilter = new GridSelectionDrawFilter();
            UltraGridBand ugb = ultraGridCert.DisplayLayout.Bands[0];
            // The controller takes the grid after InitializeComponent has built its band and
            // columns, which the lines below then look up by key.
            _GridController = new GridController(ultraGridCert);
            
            // These two columns are hidden in the grid here, while the designer leaves them
            // visible.
            ugb.Columns["CONTR_ADR"].Hidden = true;
            ugb.Columns["CONTR_IPN"].Hidden = true;
            try
            {
                // Also marks both keys invisible in the controller's column table, so a saved view
                // doesn't bring them back. Select(...)[0] throws when a key is absent; the empty
                // catch below absorbs that and leaves only the grid-level hiding.
                _GridController.DtController.Select($"Key='{"CONTR_ADR"}'")[0]["Visible"] = false;
                _GridController.DtController.Select($"Key='{"CONTR_IPN"}'")[0]["Visible"] = false;
            }
            catch { }
            // At this point certDS is still empty, so UpdateButtons takes its empty-grid branch,
            // which guards the _MainWindow lookups with a null check while _MainWindow is still
            // unset.
            UpdateButtons();
            // The date columns are filled lazily through this handler rather than for every row at
            // load time.
            ultraGridCert.AfterRowRegionScroll += UltraGridCert_AfterRowRegionScroll;
        }

        /// <summary>
        /// Fills DT_START and DT_END only for rows in the visible scroll region, calling ICert once
        /// per row that has a CARDCODE and a null FROM_DOC. Setting FROM_DOC to 1 marks the row as
        /// done, so later scrolls skip it. RefreshView calls this handler directly with null
        /// arguments, because only the grid's active scroll region is read.
        /// </summary>
        private void UltraGridCert_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            foreach (var row in ultraGridCert.ActiveRowScrollRegion.VisibleRows)
            {
                if (row.Row != null
                    && row.Row.Cells["CARDCODE"].Value != DBNull.Value
                    && row.Row.Cells["FROM_DOC"].Value == DBNull.Value)
                {
                    var rowgrid = row.Row;
                    // The ICert service is resolved again for each qualifying row, inside the
                    // loop.
                    var Actualperiod = MELVILIAEnvironment.CurrEnvironment
                        .Provider.GetObject(typeof(ICert)) as ICert;
                    CertActualPeriod period = Actualperiod.GetCertReqActualPeriod(
                        Convert.ToInt64(row.Row.Cells["CARDCODE"].Value));
                    // DateTime.MinValue stands for no date. Only later values are written, as
                    // short date strings in the current culture, so an unknown end leaves the cell
                    // as it was.
                    if (period.DateFrom > DateTime.MinValue)
                        rowgrid.Cells["DT_START"].Value = period.DateFrom.ToShortDateString();
                    if (period.DateTo > DateTime.MinValue)
                        rowgrid.Cells["DT_END"].Value = period.DateTo.ToShortDateString();
                    // Written even when neither date was set, so a row with no known period isn't
                    // queried again on the next scroll.
                    rowgrid.Cells["FROM_DOC"].Value = 1;
                }
            }
        }

        /// <summary>
        /// Конструктор з параметрами
        /// </summary>
        /// <param name="cert_reestr_frm">Форма для роботи з сертифікатами</param>
        public UCAsignCertReqPRRO(UCCertReest cert_reestr_frm, IMainWindow w, bool isPhysPers) :
            this()
        {
            // Sets fields before anything reads them: _MainWindow and certReestrFrm first, then
            // RefreshDS, because the date editors below raise ValueChanged handlers that call
            // RefreshView and need the registry control.
            _MainWindow = w;
            this.certReestrFrm = cert_reestr_frm;
            // Merges the registry's request rows into certDS and accepts the changes, so the grid
            // has data before the period settings are restored.
            RefreshDS();

            // Reused for each config lookup below; GetConfigValue sets it to null before each
            // read.
            string value;
            // загрузка параметру "з" періоду формування з конфігурації
            if (GetConfigValue(SETK_PERIOD_FROM, out value))
            {
                // The date editors already have fromDate_ValueChanged wired in
                // InitializeComponent, so setting them here can save the dates back to config and
                // refresh the view. Convert.ToDateTime parses in the current culture, and
                // unparsable text falls back to now.
                try { fromDate.Value = DT_FROM = Convert.ToDateTime(value); }
                catch { fromDate.Value = DT_FROM = DateTime.Now; }
            }
            else fromDate.Value = DT_FROM = DateTime.Now;
            // загрузка параметру "по" періоду формування з конфігурації
            if (GetConfigValue(SETK_PERIOD_TO, out value))
            {
                // Mirrors the "from" date. When both keys are missing, both dates become now and
                // the range covers a single day.
                try { toDate.Value = DT_TO = Convert.ToDateTime(value); }
                catch { toDate.Value = DT_TO = DateTime.Now; }
            }
            else toDate.Value = DT_TO = DateTime.Now;
            // загрузка параметру періоду формування з конфігурації
            if (GetConfigValue(SETK_PERIOD_PER, out value))
            {
                // Parses with the exact dd.MM.yyyy pattern that CloseQuery writes, independent of
                // culture. Any other shape throws, and the catch falls back to now.
                try { DT_Period = DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.InvariantCulture); }
                catch { DT_Period = DateTime.Now; }
            }
            else DT_Period = DateTime.Now;
            // загрузка параметру типу періоду формування з конфігурації
            if (GetConfigValue(SETK_PERIOD_TYPE, out value))
            {
                // Only the exact text "Month" restores a month period. Any other stored text, like
                // a missing key, gives EPeriodType.All.
                if (EPeriodType.Month.ToString() == value)
                    perType = EPeriodType.Month;
                else
                    perType = EPeriodType.All;
            }
            else
                perType = EPeriodType.All;
            // ініціалізує комбо за мiсяцем.
            PerCombo.InitMonthCombo(DT_Period, perType, cbMon,
                new List<EPeriodType>() { EPeriodType.All, EPeriodType.Month });
            // ініціалізує комбо за роком.
            PerCombo.InitYearCombo(DT_Period, cbYear);
            // подієві обробники, необхідно знаходитись після ініціалізації програми,
            // щоб конфігурація не зберігалась передчасно
            ByPeriod.CheckedChanged += Editor_CheckedChanged;
            // Both checkboxes share one handler, which uses the sender to tell them apart.
            ByDate.CheckedChanged += Editor_CheckedChanged;
            // завантажуємо з конфігурації параметр вибору кнопки
            if (GetConfigValue(SETK_PERIOD_CHECK, out value))
            {
                // Convert.ToBoolean accepts the "True"/"False" text written by CloseQuery.
                // Checking a box here already runs Editor_CheckedChanged, which unchecks the other
                // box, switches the enabled editors and refreshes the view.
                if (Convert.ToBoolean(value))
                    ByPeriod.Checked = true;
                else
                    ByDate.Checked = true;
            }
            else
                ByDate.Checked = true;

            // Restores the filter row state and the saved filter conditions last, after the grid
            // has data and the period mode is applied.
            LoadConfig();
        }

        /// <summary>
        /// Дії перед зміною вкладки
        /// </summary>
        /// <returns>Чи зміна вкладки дозволена</returns>
        public bool TabChanging()
        {
            // Lets the registry run its own tab-change handling. Switching away from this page is
            // never blocked.
            CertReesrtCtrl.MainTabChanging();
            return true;
        }

        /// <summary>
        /// Зливання меню UCCertificOperation (цей UC) з головним меню (IMainWindow).
        /// Для того щоб при активізації UCCertificOperation на нього "переїхало" меню.
        /// </summary>
        public void MergeWithMainWindow()
        { _MainWindow?.MergeMenu(this); }

        /// <summary>
        /// Доступ до даних поточного рядка
        /// </summary>
        public CertDS.CERTREQRow CurRow
        {
            get
            {
                // Null when the binding source has no current item or the current item's row isn't
                // a CERTREQRow.
                return certReqBS.Current != null ?
                    (((DataRowView)certReqBS.Current).Row as CertDS.CERTREQRow) : null;
            }
        }

        /// <summary>
        /// Доступ до коду картки поточного рядка 
        /// </summary>
        public long CurCardCode
        {
            get
            {
                CertDS.CERTREQRow row = CurRow;
                // -1 stands for no current row or a null CARDCODE. DeleteCertRequests tests for
                // this value, and real card codes are compared with values from 1 upward.
                if (row == null) return -1;
                object value = row["CARDCODE"];
                if (value == DBNull.Value) return -1;
                return Convert.ToInt64(value);
            }
        }

        /// <summary>
        /// Встановлює фільтр для вибраних колонок
        /// </summary>
        public void SetGridFilter()
        {
            // Delegates to the grid controller, which owns the filter row; SaveConfig later reads
            // the row's visibility back as the stored state.
            _GridController.FilterOn();
        }

        /// <summary>
        /// Видаляє фільтр для вибраних колонок
        /// </summary>
        public void DeleteGridFilter()
        {
            _GridController.FilterOff();
        }

        /// <summary>
        /// Пошук у гріді
        /// </summary>
        public void SearchGrid()
        {
            _GridController.Search();
        }

        /// <summary>
        /// Активізація меню для роботи з запитами на сертифікати
        /// </summary>
        public void ActivateOperationMenu()
        {
            // Shows the add_rec, del_rec and save tools both as toolbar buttons and as menu items.
            // The six lookups are dereferenced without null checks, so the main window must define
            // all of them.
            ButtonTool add_req = _MainWindow.GetButtonToolByName("add_rec");
            ToolBase add_req2 = _MainWindow.GetMenuItemByName("add_rec");
            add_req.SharedProps.Visible = true;
            add_req2.SharedProps.Visible = true;

            ButtonTool delbutt = _MainWindow.GetButtonToolByName("del_rec");
            ToolBase delbutt2 = _MainWindow.GetMenuItemByName("del_rec");
            delbutt.SharedProps.Visible = true;
            delbutt2.SharedProps.Visible = true;

            ButtonTool saveRecord = _MainWindow.GetButtonToolByName("save");
            ToolBase saveRecord2 = _MainWindow.GetMenuItemByName("save");
            saveRecord.SharedProps.Visible = true;
            saveRecord2.SharedProps.Visible = true;

            // Ends with the gen_cert_req visibility rule, which depends on whether the grid has a
            // row or cell selection.
            ShowHideGenReqAction();
        }

        /// <summary>
        /// Оновлення меню
        /// </summary>
        public void UpdateMenu()
        {
            // Runs the operation-menu setup first; UpdateButtons at the end then overrides part of
            // it, for example by hiding the save button.
            ActivateOperationMenu();

            ToolBase tool;

            // The visibility of the grid's filter row decides which filter tool is marked active:
            // a hidden row makes "filter on" the available operation.
            bool showFilterRow = !ultraGridCert.Rows.FilterRow.Hidden;
            GridController.SetActiveFilterOperation(!showFilterRow, showFilterRow);

            // Unlike ActivateOperationMenu, these lookups tolerate tools the main window doesn't
            // define.
            tool = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("importAll");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
            }
            // Applies the per-selection tool rules after the menu is shown.
            UpdateButtons();
        }

        /// <summary>
        /// Встановлення параметру <see cref="ICloseQuery.CloseQuery"/>
        /// </summary>
        public bool CloseQuery()
        {
            // зберігаємо значення дати "з"
            SetConfigValue(SETK_PERIOD_FROM, fromDate.DateTime.ToString("dd.MM.yyyy"));
            // зберігаємо значення дати "по"
            SetConfigValue(SETK_PERIOD_TO, toDate.DateTime.ToString("dd.MM.yyyy"));
            // зберігаємо значення періоду формування
            SetConfigValue(SETK_PERIOD_PER, DT_Period.ToString("dd.MM.yyyy"));
            // зберігаємо значення типу періоду
            SetConfigValue(SETK_PERIOD_TYPE, perType.ToString());
            // зберігаємо значення вибору за період
            SetConfigValue(SETK_PERIOD_CHECK, ByPeriod.Checked.ToString());
            // зберігаємо конфігурацію фільтру таблиці сертифікатів
            SaveConfig();

            // The settings above are saved even when certReestrFrm.CloseQuery returns false and
            // the tab stays open. The import caption set to requests by UpdateButtons is switched
            // back to reports here.
            Client.Globals.MainWindow.SetMenuItemCaption("importXMLPCKZVBZDI", "Імпорт звітів");
            // The registry control decides whether closing may proceed, and its answer is returned
            // as is.
            return certReestrFrm.CloseQuery();
        }
        /// <summary>
        /// Збереження конфігурації фільтру
        /// </summary>
        public void UpdateFilterConfig()
        {
            // зберігаємо конфігурацію фільтру таблиці сертифікатів
            SaveConfig();
        }

        /// <summary>
        /// Передача конфігурації фільтру
        /// </summary>
        public void LoadFilterConfig()
        {
            // завантажуємо конфігурацію фільтру таблиці сертифікатів
            LoadConfig();
        }

        /// <summary>
        /// Завантаження конфігурації фільтру та стану фільтру
        /// </summary>
        private void LoadConfig()
        {
            string value;
            // Stays false when the key is missing or the stored text isn't a valid bool, so the
            // filter then starts off.
            bool filterOn = false;
            // Завантаження стану фільтру з конфігурації
            if (GetConfigValue(SETK_FILTER_ENABLED, out value))
            {
                // TryParse sets filterOn to false on failure, leaving the same default as a
                // missing key.
                bool.TryParse(value, out filterOn); // встановлюємо стан фільтру
            }
            // Якщо фільтр було увімкнуто, запускаємо його
            if (filterOn)
            {
                // filter_on_Execute doesn't read its tool argument, so null is passed.
                filter_on_Execute(null);
            }
            else
            { // якщо фільтр було вимкнуто, переводить кнопку в дефолт
                // Sets the filter tools to their default: "on" offered and "off" not active.
                GridController.SetActiveFilterOperation(true, false);
            }
            // Завантеження конфігурації фільтру з конфігурації
            if (GetConfigValue(SETK_FILTER_CFG, out value) && value.Length > 0)
            {
                // The condition is stored as base64 of UTF-8 XML (see SaveConfig) and decoded in
                // the reverse order. Empty text is skipped, but text that isn't valid base64
                // throws here.
                _GridController.SetFilterAccordingToConfig(
                    System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value)),
                    false);
            }
        }

        /// <summary>
        /// Збереження конфігурації фільтру та стану фільтру
        /// </summary>
        private void SaveConfig()
        {
            // зберегти конфігурацію фільтру и стан фільтру 

            if (_GridController != null
                && certReestrFrm.PrevItem == this)
            {
                // The grid view is saved only while certReestrFrm.PrevItem is this control, so the
                // GridController view is written only in that state. certReestrFrm must be
                // non-null for this check.
                _GridController.SaveView(false, true, false);
            }

            // A null filter row counts as off. The XML filter condition is then base64-encoded so
            // that it fits as a single config value.
            bool filterIsOn = ultraGridCert.Rows.FilterRow != null &&
                !ultraGridCert.Rows.FilterRow.Hidden;

            // Збереження стану фільтру в конфігурацію
            SetConfigValue(SETK_FILTER_ENABLED, filterIsOn.ToString());

            // Збереження налаштувань фільтру в конфігурацію
            SetConfigValue(SETK_FILTER_CFG, Convert.ToBase64String(
            System.Text.Encoding.UTF8.GetBytes(_GridController.GetXMLFilterConfig())));
        }
        /// <summary>
        /// Заголовок контейнера
        /// </summary>
        public string Caption
        {
            // Reads and writes the registry control's caption, so this page has no caption of its
            // own.
            get { return certReestrFrm.Caption; }
            set { certReestrFrm.Caption = value; }
        }

        /// <summary>
        /// Оновлення виду (повинен викликатись при відкритті таба)
        /// </summary>
        public void RefreshView()
        {
            // The saved grid layout loads once per instance. CONTR_TEL is hidden after the load,
            // so a saved view can't show it.
            if (_GridController != null && !_GridParamsLoaded)
            {
                _GridController.LoadView();
                _GridParamsLoaded = true;
                ultraGridCert.DisplayLayout.Bands[0].Columns["CONTR_TEL"].Hidden = true;
            }

            // Asks the registry to reload first, then replaces the local rows. Merge with
            // preserveChanges true and MissingSchemaAction.Ignore drops any columns the registry
            // table has beyond CERTREQ's schema.
            certReestrFrm.RefreshCertReqData();            
            certDS.CERTREQ.Clear();
            certDS.CERTREQ.Merge(certReestrFrm.GetCertReqData, true, MissingSchemaAction.Ignore);
            // Activates the first data row, skipping group-by rows, so CurRow and the single-row
            // actions have a target right after a refresh.
            if (certDS.CERTREQ.Count > 0)
            {
                foreach (UltraGridRow r in ultraGridCert.Rows)
                {
                    if (r.IsDataRow)
                    {
                        r.Activate();
                        break;
                    }
                }
            }
            // Tool state is recomputed for the new rows before the date columns are filled.
            UpdateButtons();
            // Passes null arguments; the handler reads only the grid's active scroll region, so
            // the first screen gets its dates without any scrolling.
            UltraGridCert_AfterRowRegionScroll(null, null);
            // Reselects the row remembered through SelCardCode; -1 skips this step.
            if (_SelCardCode > -1)
            {
                OnDocTabClosed(_SelCardCode);
            }
        } //RefreshView
        /// <summary>
        /// Set once by RefreshView after the first LoadView and never reset.
        /// </summary>
        private bool _GridParamsLoaded;

        /// <summary>
        /// Runs for each row the grid binds or refreshes. It derives the display-only cells SIGN,
        /// KVT, CHECKED and ACSKNAME from the raw columns, shortens ADMREGNOTES, and blanks
        /// placeholder dates.
        /// </summary>
        private void ultraGridCert_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells.Count == 0) return;
            // Rows without a CARDCODE keep their raw values; none of the derivations below run for
            // them.
            if (e.Row.Cells["CARDCODE"].Value == DBNull.Value) return;

            // A null SENDSTT becomes 32767 (Int16.MaxValue), which matches none of the cases
            // below, so such rows fall through to the ISGEN check. A null STATUS becomes -1, which
            // matches no switch case.
            int sendstt = e.Row.Cells["SENDSTT"].Value == DBNull.Value ?
                32767 : Convert.ToInt16(e.Row.Cells["SENDSTT"].Value);
            int state = e.Row.Cells["STATUS"].Value == DBNull.Value ?
                -1 : Convert.ToInt16(e.Row.Cells["STATUS"].Value);

            // For these send statuses SIGN holds the status number itself, which the designer's
            // Sign value list can show as text. Otherwise SIGN gets fixed text when ISGEN is 1, or
            // null. This set equals the one in CanGenerateReq, so any row showing a status here
            // also blocks generation; the two lists must change together.
            if (sendstt == 1    ||
                sendstt == 2    ||
                sendstt == 3    ||
                sendstt == 17   ||
                sendstt == 23   ||
                sendstt == 4    ||
                sendstt == 34   ||
                sendstt == 6    ||
                sendstt == 7    ||
                sendstt == 8    ||
                sendstt == 35   ||
                sendstt == 9    ||
                sendstt == 10
            )
            {
                e.Row.Cells["SIGN"].Value = sendstt;
            }
            else if (e.Row.Cells["ISGEN"].Value != null &&
             e.Row.Cells["ISGEN"].Value != DBNull.Value &&
             Convert.ToInt32(e.Row.Cells["ISGEN"].Value) == 1)
                e.Row.Cells["SIGN"].Value = "Згенеровано заявку";
            else e.Row.Cells["SIGN"].Value = DBNull.Value;

            // Only non-null notes are rewritten; null notes stay null.
            if (e.Row.Cells["ADMREGNOTES"].Value != DBNull.Value)
            {
                var sellcell = e.Row.Cells["ADMREGNOTES"];
                string text = e.Row.Cells["ADMREGNOTES"].Value.ToString();
                // The note keeps its full text unless it contains the "[ADMREGFIO:" marker.
                int startIndex = text.IndexOf("[ADMREGFIO:");
                if (startIndex >= 0)
                {
                    startIndex += "[ADMREGFIO:".Length;
                    // Takes everything after the marker except the last character of the whole
                    // text. Example: "[ADMREGFIO:ABC]" has the marker at 0, so startIndex becomes
                    // 11, the length is 15, and Substring(11, 3) gives "ABC".
                    string admregfio = text.Substring(startIndex, text.Length - startIndex - 1);
                    sellcell.Value = admregfio;
                }
                else sellcell.Value = text;
            }

            // KVT repeats the status only for this subset of six values. The designer hides the
            // KVT column and its Kvt value list labels five of them.
            if (sendstt == 6 || // Повідомлення
                sendstt == 7 || //Перша квитанція
                sendstt == 8 || // Друга квитанція
                sendstt == 35 ||
                sendstt == 9 || //прийнято
                sendstt == 10)  //не прийнято
            {
                e.Row.Cells["KVT"].Value = sendstt;
            }
            else e.Row.Cells["KVT"].Value = DBNull.Value;

            // STATUS 2 and 3 set CHECKED to 1 or 2, the two image items of the Checked value list.
            // Statuses 3, 4 and 5 also recolour the row text; other values leave both unchanged.
            switch (state)
            {
                case 2: //Прийнято
                    e.Row.Cells["CHECKED"].Value = 1; // Ок   
                    break;

                case 3: //Не прийнято
                    e.Row.Cells["CHECKED"].Value = 2; // Помидорка
                    e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError;
                    break;

                case 5: //Копія
                    e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecCopy;
                    break;

                case 4: //Імпортований з архіву)
                    e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecImport;
                    break;

            }
            // ACSKNAME gets a fixed provider name for type 0 or 1. Any other type leaves the cell
            // as it came from the data.
            object value = e.Row.Cells["ACSKTYPE"].Value;
            if (value != null)
            {
                long type = Convert.ToInt64(value);
                switch (type)
                {
                    case 0:
                        e.Row.Cells["ACSKNAME"].Value = "ТОВ \"Альфа-Підпис\"";
                        break;
                    case 1:
                        e.Row.Cells["ACSKNAME"].Value = "ТОВ \"Бета-Підпис\"";
                        break;
                }
            }

            // Year 1 is the year of DateTime.MinValue. Such start and end dates are shown as empty
            // cells instead of a meaningless date.
            if (e.Row.Cells["DT_START"].Value != DBNull.Value)
                if (((DateTime)e.Row.Cells["DT_START"].Value).Year == 1)
                    e.Row.Cells["DT_START"].Value = DBNull.Value;

            if (e.Row.Cells["DT_END"].Value != DBNull.Value)
                if (((DateTime)e.Row.Cells["DT_END"].Value).Year == 1)
                    e.Row.Cells["DT_END"].Value = DBNull.Value;
        }

        private void ultraGridCert_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter opens the current binding row's document, just as a double-click does.
            if (e.KeyChar == '\r') OpenDocView(CurCardCode, CurRow);
        }

        /// <summary>
        /// Відкриваємо заявку
        /// </summary>
        private void ultraGridCert_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Group-by and filter rows have no document behind them. For other rows the current
            // binding row (CurRow) is opened, not e.Row.
            if (ultraGridCert.ActiveRow.IsGroupByRow) return;
            if (e.Row.IsFilterRow) return; // не відкриваєм документ фільтрації
            OpenDocView(CurCardCode, CurRow);
        }

        #region Tools

        /// <summary>
        ///  Обработка обытия нажатия на кнопку ="Добавить заявку сертификата(ов)"
        ///  Параметр :  add_rec
        ///  Изображение :cert_add_req
        /// </summary>
        private void add_rec_Execute(ToolBase tool)
        {
            // The buttons are refreshed afterwards because CreateCertRequests can add rows through
            // RefreshView.
            CreateCertRequests();
            UpdateButtons();
        }

        private void gen_cert_req_Execute(ToolBase tool)
        {
            // Collects the CERTREQRow behind each selected or active row and hands the list by ref
            // to DocManager.GenerateCertReq. The view isn't refreshed here afterwards.
            var selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0) return;
            var certrequests = new List<CertDS.CERTREQRow>();
            foreach (var row in selrows)
            {
                certrequests.Add(((row.ListObject as DataRowView).Row as CertDS.CERTREQRow));
            }
            DocManager.GenerateCertReq(ref certrequests, false, false, false, true,
                SmartIdMoneyCheckResult.NotChecked, false, null, null, false);
        }

        /// <summary>
        ///  Обработка обытия нажатия на кнопку ="Отправить заявку ( на сертефикат путем сохранения в архив )"
        ///  Параметр :  send 
        ///  Изображение :cert_add_req
        /// </summary>
        private void send_Execute(ToolBase tool)
        {
            // GetSelectedRows also returns the active row, so a send works on the cursor row even
            // without an explicit selection.
            var selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0)
                return;

            var certrequests = new List<CertDS.CERTREQRow>();
            foreach (var row in selrows)
            {
                CertDS.CERTREQRow certsrow= (row.ListObject as DataRowView).Row as CertDS.CERTREQRow;

                // Only requests whose stored send status is below 7 are sent. The others are
                // skipped without a message and don't appear in the result text.
                if (ObjHelper.GetReps.GetDocSendStt(certsrow.CARDCODE) < 7)
                {
                    certrequests.Add((row.ListObject as DataRowView).Row as CertDS.CERTREQRow);
                }
            }
            try
            {
                // Type, number and name are copied before the call because GenerateCertReq takes
                // the list by ref and can replace it. The results are matched back to these copies
                // by card code.
                var reqInfos = new List<(long CardCode, int ReqType, string Num, string Name)>();
                foreach (CertDS.CERTREQRow req in certrequests)
                {
                    reqInfos.Add((req.CARDCODE, (int)req.REQTYPE, req.NUM, req.NAME));
                }
                DocManager.GenerateCertReq(ref certrequests, SmartIdMoneyCheckResult.NotChecked, true,
                    out var sendResults);

                var sentReqs = new StringBuilder();
                var notSentReqs = new StringBuilder();
                // sendResults is keyed by card code. Item1 of 0 means sent; any other value means
                // not sent, with Item2 appended in quotes when it isn't empty. Requests with no
                // entry appear in neither list.
                if (sendResults?.Count > 0)
                {
                    foreach (var info in reqInfos)
                    {
                        // Each line has the form "•<type text>: <number> <name>", built from the
                        // copies taken before sending.
                        string line = "•" + CertReqDocEditParams.ReqTypeToStr((CertReqTypes)info.ReqType) +
                            ": " + info.Num + " " + info.Name;
                        if (sendResults.TryGetValue(info.CardCode, out var result))
                        {
                            if (result.Item1 == 0)
                                sentReqs.AppendLine(line);
                            else
                                notSentReqs.AppendLine(line + (!string.IsNullOrEmpty(result.Item2) ?
                                    "\"" + result.Item2 + "\"" : ""));
                        }
                    }
                }

                // The two sections are concatenated; when both are empty, no window is shown at
                // all.
                var message = new StringBuilder();
                if (sentReqs.Length > 0)
                    message.Append("Успішно відправлені заявки:\r\n" + sentReqs.ToString());
                if (notSentReqs.Length > 0)
                    message.Append("Заявки не були відправлені:\r\n" + notSentReqs.ToString());
                if (message.Length > 0)
                    FormTextPrm.CallFormTextPrm(0, message.ToString(), ZvitShared.Resource.NaklResource.CaptionRes);
            }
            catch(Exception ex)
            {
                // Any failure, including one partway through sending, is logged and shown as one
                // generic message; no per-request result is reported.
                Logger.LogException("UCAsignCertReq.send_Execute", ex);
                MsgBox.Show("При відправці заявки сталася помилка", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void RequestCert_Execute(ToolBase tool)
        {
            var selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0)
                return;

            // Only the first row from GetSelectedRows is used, even when several rows are
            // selected.
            CertReqDocEditParams.SendCrtRequest(Convert.ToInt64((selrows[0].ListObject as DataRowView)["CARDCODE"]));
        }

        private void SaveRequestCert_Execute(ToolBase tool)
        {
            List<UltraGridRow> selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0) return;
            // Only the first selected row is used, like RequestCert.
            long cardcode = Convert.ToInt64((selrows[0].ListObject as DataRowView)["CARDCODE"]);
            string strID = string.Empty;
            // The try sits inside the using, so errors are logged and shown while the opened
            // document is still disposed at the end.
            using (ZDocumentImplData zdii = ObjHelper.GetReps.OpenDocument(cardcode, true))
                try
                {
                    VisualDocument Doc = zdii.GetDocumentInstance();
                    // N8 holds the serial used to find the certificate. When it is empty, the
                    // method stops with a warning before any lookup.
                    strID = Doc.GetValue("N8").ToString();
                    if (string.IsNullOrEmpty(strID))
                    {
                        MsgBox.Show("Заявка не була згенерована.", MessageBoxIcon.Warning);
                        return;
                    }
                    SaveRequestCert(strID);

                    // Forms that define a MEMC property carry a second serial in N9, and that
                    // certificate is saved too, each through its own save dialog.
                    if (Doc.GetPropertyInfo("MEMC") != null)
                    {
                        strID = Doc.GetValue("N9").ToString();
                        SaveRequestCert(strID);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException("UCAsignCertReq.SaveRequestCert_Execute", ex);
                    MsgBox.Show(ex.Message, MessageBoxIcon.Error);
                }
        }

        private void SaveRequestCert(string strID)
        {
            ICert Cert = MELVILIAEnvironment.GetObject<ICert>();
            // Looks the certificate up by the full serial first, then retries with the last
            // character removed. Example: "ABC1234" is tried first, then "ABC123".
            CertDS.CERTIFDataTable vids = Cert.GetCertBySerial(strID, CertAppointment.Any);
            if ((vids == null) || (vids.Count == 0))
            {
                vids = Cert.GetCertBySerial(
                    strID.Substring(0, strID.Length - 1), CertAppointment.Any);
            }
            // A second miss ends with a warning and no dialog.
            if ((vids == null) || (vids.Count == 0))
            {
                MsgBox.Show("Відповідний заявці сертифікат відсутній в базі.", MessageBoxIcon.Warning);
                return;
            }
            CertDS.CERTIFRow idr = vids.Rows[0] as CertDS.CERTIFRow;
            // The first matching row is used, and its CERTDATA bytes are written unchanged.
            byte[] bytesCert = idr.CERTDATA;
            string ext = string.Empty;
            // CERTTYPE 1 gets a .cer extension; every other type gets .crt. The extension feeds
            // the dialog filter, the default extension and AddExtension.
            if (idr.CERTTYPE == 1)
                ext = ".cer";
            else ext = ".crt";

            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = string.Format("cert files (*{0})|*{0}", ext);
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.InitialDirectory = DataFolders.AppData;
            string fileName = UCAsignCert.GetCertFileName(idr);
            // The suggested file name comes from UCAsignCert.GetCertFileName, placed in the
            // AppData folder that is also the initial directory.
            saveFileDialog1.FileName = Path.Combine(DataFolders.AppData,
                fileName);
            saveFileDialog1.DefaultExt = ext;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.AddExtension = true;
            // Writing happens only when the user confirms the dialog; cancel ends the method
            // without a message.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    myStream.Write(bytesCert, 0, bytesCert.Length);
                    myStream.Flush();
                    myStream.Close();
                }
            }
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            // Exports the grid as displayed, so the derived cells such as SIGN and ACSKNAME appear
            // in the exported sheet.
            ExportUltraGridToExcel excelObj = new ExportUltraGridToExcel(ultraGridCert);
            excelObj.Export();
        }

        /// <summary>
        /// Експорт документів в архів (ctl + E)
        /// Параметр:  export
        /// Изображение:  asign_cert_req
        /// </summary>
        private void export_Execute(ToolBase tool)
        {
            // Rows that fail a check below are skipped; the rest are exported together by one call
            // at the end.
            var selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0)
                return;
            List<DataRow> cardcodes = new List<DataRow>();
            // The wait cursor and wait panel are reset in finally, even when the export throws.
            Cursor = Cursors.WaitCursor;
            object waitc = null;
            try
            {
                // Makes the ExpWOP10 warning appear once per run, however many rows lack the memo
                // value; every such row is still skipped.
                bool warnWop10 = true;
                waitc = Client.Globals.MainWindow.ShowWait(Properties.Resources.WaitExport);
                (waitc as UserControl).Refresh();
                foreach (UltraGridRow r in selrows)
                {
                    if (r.ListObject is DataRowView dr)
                    {
                        CertDS.CERTREQRow row = dr.Row as CertDS.CERTREQRow;
                        // CheckUserPermForDoc shows its own denial message, once for each row that
                        // is refused.
                        if (row != null && !row.IsCARDCODENull()
                            && CheckUserPermForDoc(row.CARDCODE, galsarix.EAccessTypeMess.Export))
                        {
                            // Only cards whose card data is found are exported; the first CARD row
                            // is what ExportDocumentList receives.
                            RepDS.CARDDataTable table = ObjHelper.GetReps.GetCardData(row.CARDCODE, false);
                            if (table.Count > 0)
                            {
                                using (ZDocumentImplData zdid = ObjHelper.GetReps.OpenDocument(row.CARDCODE, true))
                                {
                                    if (CertReqDocEditParams.IsMemoValNull(
                                        zdid.GetDocumentInstance()))
                                    {
                                        if (warnWop10)
                                        {
                                            MsgBox.Show(CertReqRes.ExpWOP10, MessageBoxIcon.Exclamation);
                                            warnWop10 = false;
                                        }
                                        continue;
                                    }
                                    // Certificate-extension forms that have no sign data yet,
                                    // outside IsVALRERELCertReqOffice mode, are first put in the
                                    // signing registry. Their send status becomes
                                    // SavedToSendingSign, a PCK file name is set, and the sign row
                                    // and status are saved before export.
                                    if (CertReqFunction.IsCertExtensionReqForm((long)zdid.FormCode)
                                        && !Client.Globals.IsVALRERELCertReqOffice
                                        && zdid.FDocSignData == null)
                                    {
                                        if (DocManager.SetDocToSignReestr(
                                            new List<ZDocumentImplData>() { zdid }, SubSystems.CertReq))
                                        {
                                            zdid.FDocSendStt = DocSendStt.SavedToSendingSign;
                                            zdid.FDocSignData.FILENAME = CertUtils.GetFileName(zdid, "PCK");
                                            ObjHelper.GetReps.SaveDocSignRow(
                                                zdid.FDocSignData.Table as RepDS.DOCSIGNDataTable);
                                            ObjHelper.GetReps.SaveDocSTT(zdid.FCardCode, (int)zdid.FDocSendStt);
                                        }
                                    }
                                }
                                // Added after the document is disposed, whether or not the signing
                                // branch ran.
                                cardcodes.Add(table[0]);
                            }
                        }
                    }
                }

                // One call exports everything collected; it still runs when every row was skipped
                // and the list is empty.
                DocManager.ExportDocumentList(cardcodes, SubSystems.CertReq, true, null);
            }
            catch (Exception ex)
            {
                // Unwraps exactly two levels of InnerException. If either level is missing, the
                // original exception is kept. Only ExportZDocXMlException gets the error icon and
                // the program caption.
                ex = ex?.InnerException?.InnerException ?? ex;
                if (ex is ExportZDocXMlException)
                    MsgBox.Show(ex.Message, Client.Globals.PrgName,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MsgBox.Show(ex.Message);
            }
            finally
            {
                // waitc stays null when ShowWait itself throws, so HideWait runs only after the
                // panel was shown.
                if (waitc != null)
                    Client.Globals.MainWindow.HideWait(waitc);
                Cursor = Cursors.Default;
            }
        }
        private void save_crypt_doc_Execute(ToolBase tool)
        {
            // Collects the card codes of rows that pass the Save permission check and have a
            // CARDCODE, then saves them encrypted in one call.
            List<UltraGridRow> selrows = GetSelectedRows(ultraGridCert);
            if (selrows.Count == 0)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                List<long> cardCodes = new List<long>();
                foreach (UltraGridRow r in selrows)
                {
                    DataRowView drv = r.ListObject as DataRowView;
                    // The permission check comes before the null test below, so a denial message
                    // appears even for rows that would then be skipped.
                    if (CheckUserPermForDoc(Convert.ToInt64(drv.Row["CARDCODE"]),
                        galsarix.EAccessTypeMess.Save))
                    {
                        DataRow row = drv.Row;
                        if (!row.IsNull("CARDCODE"))
                        {
                            long crdcode = Convert.ToInt64(row["CARDCODE"]);
                            cardCodes.Add(crdcode);
                        }
                    }
                }
                if (cardCodes.Count > 0)
                {
                    // Nothing is called when no row qualified.
                    DocManager.SaveCryptedDoc(cardCodes, SubSystems.CertReq, null);
                }
            }
            catch (Exception ex)
            {
                // Same two-level unwrapping and message choice as in export_Execute.
                ex = ex?.InnerException?.InnerException ?? ex;
                if (ex is ExportZDocXMlException)
                    MsgBox.Show(ex.Message, Client.Globals.PrgName,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MsgBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Отримання квитанцій
        /// Параметр:  receive_all
        /// Зображення:  addon
        /// </summary>
        private void receive_all_Execute(ToolBase tb)
        {
            // Receives mail for the registration administrator through the registry's static
            // helper, then refreshes to show the new statuses.
            UCCertReest.ReceiveMailForAdmReg();
            RefreshView();
        }

        /// <summary>
        /// Імпорт квитанцій
        /// Параметр:  import_kvt
        /// Зображення:  addon
        /// </summary>
        private void import_kvt_Execute(ToolBase tb)
        {
            // Imports receipts through the registry's static helper, then refreshes so the changed
            // statuses show.
            UCCertReest.ImportKvt();
            RefreshView();
        }

        /// <summary>
        /// Видалити вибрані заявки
        /// Параметр: del_rec; Изображение: delete2
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            // Delete confirmation, the status checks and the refresh all happen inside
            // DeleteCertRequests.
            DeleteCertRequests();
            UpdateButtons();
        }

        /// <summary>
        /// Встановлення фільтру
        /// </summary>
        /// <param name="tool">Кнопка фільтру</param>
        public void filter_on_Execute(ToolBase tool)
        {
            // The tool argument isn't read, which is why LoadConfig can call this handler with
            // null.
            SetGridFilter();
        }

        /// <summary>
        /// Видалення фільтру
        /// </summary>
        /// <param name="tool">Кнопка видалення фільтру</param>
        public void filter_off_Execute(ToolBase tool)
        {
            DeleteGridFilter();
        }

        /// <summary>
        /// Пошук
        /// </summary>
        /// <param name="tool">Кнопка пошуку</param>
        public void find_Execute(ToolBase tool)
        {
            // Search is handled entirely by the grid controller.
            SearchGrid();
        }

        /// <summary>
        /// Обробка події натискання кнопки "Імпортувати"
        /// (включно з нового формату із формуванням сертифікатів).
        /// Параметр: importXMLPCKZVBZDI;
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            // Imports documents in the XmlPckZvbZdi kind and then refreshes the grid.
            Import(ImportKind.XmlPckZvbZdi);
        }

        private void Import(ImportKind kind)
        {
            // The import runs to completion before RefreshView reloads the registry data.
            DocManager.ImportDocumentList(kind);
            RefreshView();
        }

        /// <summary>
        /// Перевірка чи є документ документом юридичної особи
        /// </summary>
        /// <param name="edprou">Код ЄДРПОУ </param>
        /// <returns></returns>
        private static bool IsFirmJur(string edprou)
        {
            // Returns true only when the code is neither 10 nor 12 characters long and isn't two
            // letters followed by six digits. Example: an 8-digit code gives true, while a
            // 10-digit code or "AB123456" gives false.
            Regex ukrRestrict = new Regex(@"^[a-zA-ZА-Яа-яЇЄЁ]{2}\d{6}$");
            return (edprou.Length != 10) && (edprou.Length != 12) && (!ukrRestrict.IsMatch(edprou));
        }

        private void OpenDocView(long cardCode, CertDS.CERTREQRow reqRow)
        {
            // Passes the card code and row with fixed defaults for every other editor option; all
            // opening paths in this control go through here.
            CertReqHelper.OpenDocView(cardCode, reqRow, null, null, null, null, null,
                false, true, false, false, 0L, null, null, null);
        }

        #endregion

        /// <summary>
        /// Повна заповнення запиту на сертифікат даними з Заяви (при необхідності)
        /// </summary>
        private static void FillDataFromCertReqOffice(string edrpou, ZDocumentImplData docData,
            CertReqDocEditParams docEditParams)
        {
            // Picks a signer kind from the request type and takes the first CustInfo in
            // _CertReqCustInfoList with that kind. It copies that entry's data into document
            // fields, sets fixed A3 values, recomputes the checksum, validates, rebuilds ErrorInfo
            // and saves.
            VisualDocument vDoc = docData.GetDocumentInstance();
            // Request types not listed below keep Unknown, so the loop then looks for an entry
            // whose SignType is also Unknown.
            DocSignState signType = DocSignState.Unknown;
            CustInfo cInfo = null;

            switch (docEditParams.CertReqType)
            {
                case CertReqTypes.CrtReqOrgStamp:
                case CertReqTypes.CrtReqDevOrgStamp:
                case CertReqTypes.CrtReqCertExtOrgStamp:
                    signType = DocSignState.CompanyStamp;
                    break;

                case CertReqTypes.CrtReqOrgDir:
                case CertReqTypes.CrtReqDevOrgDir:
                case CertReqTypes.CrtReqCertExtOrgDir:
                    signType = DocSignState.Director;
                    break;

                case CertReqTypes.CrtReqOrgBuh:
                case CertReqTypes.CrtReqDevOrgBuh:
                case CertReqTypes.CrtReqCertExtOrgBuh:
                    signType = DocSignState.Accountant;
                    break;

                case CertReqTypes.CrtReqOrgTechnolog:
                    signType = DocSignState.TechnologicalDepartment;
                    break;

                case CertReqTypes.CrtReqOrgWorker:
                case CertReqTypes.CrtReqDevOrgWorker:
                case CertReqTypes.CrtReqCertExtOrgWorker:
                    signType = DocSignState.EngagedPerson;
                    break;
            }

            // The first match wins; later entries with the same signer kind are ignored.
            foreach (CustInfo cu in _CertReqCustInfoList)
            {
                if (cu.SignType == signType)
                {
                    cInfo = cu;
                    break;
                }
            }
            if (cInfo != null)
            {
                MELVILIA.Document.MetaInfo.PropertyInfo pInfo = vDoc.GetPropertyInfoByName("A2_1");
                // Every field is written only when the document's form defines that property, so
                // one method can serve forms with different field sets.
                if (pInfo != null)
                    vDoc.SetValue(pInfo, docEditParams.ToString());

                pInfo = vDoc.GetPropertyInfoByName("ORG_NAME");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.OrgName);

                pInfo = vDoc.GetPropertyInfoByName("FIRM_EDRPOU");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.EDRPOU);

                // ORG_EDRPOU is filled only when the current firm is juridical; FIRM_EDRPOU gets
                // the same code in both cases.
                if (Client.Globals.IsCurrFirmJur)
                {
                    pInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU");
                    if (pInfo != null)
                        vDoc.SetValue(pInfo, cInfo.EDRPOU);
                }

                pInfo = vDoc.GetPropertyInfoByName("FIRM_OBL");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Obl);

                pInfo = vDoc.GetPropertyInfoByName("ORG_OBL");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Obl);

                pInfo = vDoc.GetPropertyInfoByName("FIRM_CITY");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.City);

                pInfo = vDoc.GetPropertyInfoByName("ORG_CITY");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.City);

                pInfo = vDoc.GetPropertyInfoByName("FIRM_ZIP");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Zip);

                pInfo = vDoc.GetPropertyInfoByName("ORG_ZIP");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Zip);

                pInfo = vDoc.GetPropertyInfoByName("FIRM_ADR");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Addr);

                pInfo = vDoc.GetPropertyInfoByName("ORG_ADR");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Addr);

                pInfo = vDoc.GetPropertyInfoByName("FIRM_EMAILORG");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.EMail);

                pInfo = vDoc.GetPropertyInfoByName("ORG_EMAIL");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.EMail);

                pInfo = vDoc.GetPropertyInfoByName("FIO_POS");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.FIO);

                pInfo = vDoc.GetPropertyInfoByName("Pos");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Dol);

                pInfo = vDoc.GetPropertyInfoByName("Num");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.INN);

                pInfo = vDoc.GetPropertyInfoByName("P_PIB");
                if (pInfo != null)
                    vDoc.SetValue(pInfo, cInfo.Name);

                // A new fill date is generated and saved only when a CustInfo entry matched.
                docEditParams.GenAndSaveNewDTFILL(docData);
            }
            // These fixed values are written whether or not a CustInfo entry matched.
            if (vDoc.GetPropertyInfoByName("A3_1") != null)
                vDoc.SetValue("A3_1", "Так"); // Доступ до власного ключового носія

            if (vDoc.GetPropertyInfoByName("A3_2") != null)
                vDoc.SetValue("A3_2", "1 рік"); //Період актуалізації реквізитів;

            if (vDoc.GetPropertyInfoByName("A3_11") != null)
                vDoc.SetValue("A3_11", "X"); //Обчислення КС;

            // The checksum is computed after all field writes and before validation, so it covers
            // the values that get saved.
            docData.FCtrlSum = (decimal)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(vDoc);

            // The document's own check runs first, then the request-specific check; both read the
            // same ErrorInfoList.
            vDoc.Check();
            docEditParams.CheckDocument(vDoc);

            // ErrorInfo is rebuilt from scratch on each call, so earlier errors don't carry over.
            docData.ErrorInfo = new DocErrorInfoList();
            foreach (MELVILIA.Report.Document.ErorrInfo ei in vDoc.ErrorInfoList)
            {
                docData.ErrorInfo.Add(
                    new ErorrInfoImpl(ErrorInfoKind.DocumentError, ei.filedName,
                        ei.errorMessage, ei.line));
            }

            // Any entry in the list marks the whole document as Error; only an empty list gives
            // Correct.
            if (vDoc.ErrorInfoList.Count > 0)
                docData.FStatus = DocStatus.Error;
            else docData.FStatus = DocStatus.Correct;

            // The document is saved in either status, so a document with errors is stored too.
            docData.SaveDocument(ObjHelper.GetReps);
        }
        #region tools body

        /// <summary>
        /// Створення запиту/-ів на одержання сертифікату/-ів
        /// </summary>
        private void CreateCertRequests()
        {
            // Holds the certificate counts that the invoice form fills and the action and banner
            // steps read.
            var count = new CertCounts();
            bool newCertReq = true, reissue = false, prolongEndedAfter2402 = false;
            List<long> CardCodes = new List<long>();
            Dictionary<string, string> admregs = null;
            // Becomes 1, and stays 1, once the scan below finds a certificate of CERTTYPE 9 ending
            // at or after the earliest end; it only reaches FormProlongNoMoneyBanner.
            int warning = 0;
            // Days until the earliest certificate end found below; it keeps the default of 1 when
            // no certificate ends within the window.
            int soonest = 1;
            DataTable DataTerm = null;
            CertReqParams crParams = new CertReqParams(false);
            ICert Cert = MELVILIAEnvironment.GetObject<ICert>();
            bool oldGeneration = true;
            int Timesert = 1;
            int Typesert = 1;
            // Every CreateReqParams call below overwrites this through its out parameter. A true
            // result ends the method before any request is created.
            bool checkRequestKind = true;

            #region Get Request Params

            InvoceInfo invoceInfo = null;

            // There are two flows. Without the IsVALRERELCertReqOffice flag the request kind
            // depends on ExtGetAdmRegId. With the flag set, the ARM forms supply every parameter.
            if (!Client.Globals.IsVALRERELCertReqOffice)
            {
                // Without IsVALRERELCertReqOffice, the request kind depends on whether the service
                // returns registration administrator ids for this user and firm.
                admregs = MELVILIAEnvironment.GetObject<ICert>().ExtGetAdmRegId(
                       Client.Globals.UserID,
                       Client.Globals.CurrentFirmEDRPOU,
                       Client.Globals.CurrentFirm, true, true);

                // Non-null ids mean the kind dialog is offered; null forces a new request without
                // asking.
                if (admregs != null)
                {
                    using (FormProcessCrtCertReqKind fReque = new FormProcessCrtCertReqKind())
                    {
                        // The dialog opens with "new request" unset; cancelling it ends the whole
                        // operation.
                        fReque.NewCertReq = false;
                        if (fReque.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                            return;
                        newCertReq = fReque.NewCertReq;
                        reissue = fReque.CertReissue;
                        prolongEndedAfter2402 = fReque.ProlongEndedAfter2402;
                    }
                }
                else
                    newCertReq = true;
            }
            else
            {
                // In IsVALRERELCertReqOffice mode the ARM kind dialog supplies the kind and the
                // full request parameters at once.
                using (FormArmProcessCrtCertReqKind fARMReque = new FormArmProcessCrtCertReqKind())
                {
                    fARMReque.NewCertReq = false;
                    if (fARMReque.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                        return;
                    newCertReq = fARMReque.NewCertReq;
                    reissue = fARMReque.CertReissue;
                    crParams = fARMReque.CreateReqParams(out checkRequestKind);
                    // пересохраняем org. потому что из ARM юриков не приходят
                    if (!(Client.Globals.IsCurrFirmJur == crParams.orgInfo.Jur &&
                        Client.Globals.CurrentFirmEDRPOU == crParams.orgInfo.Edrpou))
                    {
                        // When the dialog's organisation differs from the current firm in EDRPOU
                        // or in the juridical flag, the firm record is updated and its cache reset
                        // so later lookups see the new values.
                        Client.Globals.CurrentFirmEDRPOU = crParams.orgInfo.Edrpou;

                        IOrg po = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                        po.SetColValueByOrgID("EDRPOU", Client.Globals.CurrentFirm, crParams.orgInfo.Edrpou);
                        po.SetColValueByOrgID("JUR", Client.Globals.CurrentFirm, crParams.orgInfo.Jur ? 1 : 0);
                        po.ResetOrgCache(Client.Globals.CurrentFirm);
                    }
                }
            }

            if (!Client.Globals.IsVALRERELCertReqOffice)
            {
                DateTime today = DateTime.Today;
                // The search window is two years ahead for a renewal or reissue, and 15 or 45 days
                // ahead for a new request depending on the interop mode. Example: a new request in
                // Simple mode looks 15 days ahead.
                DateTime shouldEnd = !newCertReq ? today.AddYears(2) : today.AddDays(
                    Client.Globals.InteropMode == PrgInteropMode.Simple ? 15 : 45);
                DataTerm = Cert.GetDTEndCertInfo(Client.Globals.CurrentFirmEDRPOU, shouldEnd, true);
                if (DataTerm.Rows.Count > 0)
                {
                    // MIN(DTEND) over the returned rows gives the earliest end date; a null result
                    // leaves soonest and warning at their defaults.
                    object o = DataTerm.Compute("MIN(DTEND)", String.Empty);
                    if (o != null && o != DBNull.Value)
                    {
                        DateTime dt = Convert.ToDateTime(o);
                        TimeSpan ts = dt - today;
                        // Whole days from today to that end date. Example: an end date 10 days
                        // ahead gives 10.
                        soonest = ts.Days;
                        CertDS.CERTIFDataTable vod = ObjHelper.GetCert.GetCertReestr(string.Empty,
                                Client.Globals.CurrentFirmEDRPOU, null, false, CertAppointment.Any);

                        // Scans every certificate of the firm that ends on or after the earliest
                        // end date. Once a CERTTYPE 9 row is seen, the (warning != 1) test fails
                        // and warning stays 1 for the rest of the loop.
                        foreach (DataRow r in vod.Rows)
                        {
                            if (r["DTEND"] != DBNull.Value &&
                                Convert.ToDateTime(r["DTEND"]) >= dt && r["CERTTYPE"] != DBNull.Value)
                            {
                                int CERTTYPE = Convert.ToInt32(r["CERTTYPE"]);
                                if ((warning != 1) && (CERTTYPE != 9))
                                    warning = 0;
                                else
                                    warning = 1;
                            }
                        }
                    }
                }

                if (!Client.Globals.IsVALRERELCertReqOffice)
                {
                    // The kind dialog runs again whenever newCertReq is still true, including when
                    // the first dialog already chose a new request or was never shown.
                    if (newCertReq)
                    {
                        using (FormProcessCrtCertReqKind fReque = new FormProcessCrtCertReqKind())
                        {
                            fReque.NewCertReq = false;
                            if (fReque.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                                return;
                            newCertReq = fReque.NewCertReq;
                            reissue = fReque.CertReissue;
                        }
                    }

                    // Reissue uses the extension wizard in reissue mode. Any other kind, new
                    // requests included, goes to the same wizard in renewal mode below.
                    if (reissue)
                    {
                        using (var fReissue = new FormCrtCertExtReq(admregs, true, false, null, true, null, false))
                        {
                            if (fReissue.ShowDialog() != DialogResult.OK)
                            {
                                // Cancel has three outcomes: a notice that nothing can be
                                // replaced, opening the organisation card, or a generic cancel
                                // notice. All of them end the method.
                                if (fReissue.EmptyGrid)
                                    MsgBox.Show("В програмі відсутні сертифікати для заміни", MessageBoxButtons.OK);
                                else if (fReissue.OpenOrgCard)
                                {
                                    UCOrg.RunAsModified(Client.Globals.MainWindow);
                                }
                                else
                                    MsgBox.Show("Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром перевидачі сертифікатів",
                                        MessageBoxButtons.OK);
                                return;
                            }
                            try
                            {
                                // A failure while building the parameters is shown and ends the
                                // method; nothing has been created yet at this point.
                                crParams = fReissue.CreateReqParams(out checkRequestKind);
                            }
                            catch (Exception ex)
                            {
                                MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // prolongEndedAfter2402 is passed on from the first dialog; it also picks
                        // the restore text instead of the extend text when the wizard's grid is
                        // empty.
                        using (var fProlong = new FormCrtCertExtReq(admregs, false, true, null, true, null,
                            prolongEndedAfter2402))
                        {
                            if (fProlong.ShowDialog() != DialogResult.OK)
                            {
                                if (fProlong.EmptyGrid)
                                {
                                    if (prolongEndedAfter2402)
                                        MsgBox.Show("В програмі відсутні сертифікати для відновлення", MessageBoxButtons.OK);
                                    else
                                        MsgBox.Show("В програмі відсутні сертифікати для продовження", MessageBoxButtons.OK);
                                }
                                else if (fProlong.OpenOrgCard)
                                {
                                    UCOrg.RunAsModified(Client.Globals.MainWindow);
                                }
                                else
                                    MsgBox.Show("Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром оновлення сертифікатів",
                                        MessageBoxButtons.OK);
                                return;
                            }
                            try
                            {
                                crParams = fProlong.CreateReqParams(out checkRequestKind);
                            }
                            catch (Exception ex)
                            {
                                MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                if (newCertReq)
                {
                    // New requests in ARM mode take their parameters from the ARM request form,
                    // which opens with the parameters the kind dialog returned.
                    using (EvreTix.Adm.Cert.ARM.FormArmCrtCertReq fARMReq =
                          new Adm.Cert.ARM.FormArmCrtCertReq(Adm.Cert.ARM.FormArmCrtCertReq.ReqWindowState.ReqsInfo,
                          crParams, true))

                        if (fARMReq.ShowDialog() != DialogResult.OK)
                            return;
                        else
                            try
                            {
                                crParams = fARMReq.CreateReqParams(out checkRequestKind);
                            }
                            catch (Exception ex)
                            {
                                MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
                                return;
                            }
                }
                else
                {
                    // Renewal and reissue in ARM mode use the ARM extension form, opened with the
                    // reissue flag from the kind dialog.
                    using (Adm.Cert.ARM.FormArmCrtCertExtReq fARMProlong = new Adm.Cert.ARM.FormArmCrtCertExtReq(
                        crParams, reissue, true))
                        if (fARMProlong.ShowDialog() != DialogResult.OK)
                        {
                            MsgBox.Show("Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром перевидачі сертифікатів",
                                MessageBoxButtons.OK);
                            return;
                        }
                        else
                            try
                            {
                                crParams = fARMProlong.CreateReqParams(out checkRequestKind);

                                // After this form the request counts as new and not a reissue. The
                                // later DoAction branches, which need !newCertReq, don't run, and
                                // any invoice is built as non-reissue.
                                newCertReq = true;
                                reissue = false;
                            }
                            catch (Exception ex)
                            {
                                MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
                                return;
                            }
                }

                // In ARM mode the current firm's code always follows the dialog's organisation,
                // and its record is rewritten below.
                Client.Globals.CurrentFirmEDRPOU = crParams.orgInfo.Edrpou;

                // Запис до організації при створенні запиту на сертифікат
                IOrg po = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                // Name, short name, address and leader of the current firm's record are
                // overwritten from the dialog data.
                OrgDS pot = po.GetOrgByCode(Client.Globals.CurrentFirm);
                pot.ORG[0].NAME = crParams.orgInfo.OrgName;
                pot.ORG[0].SHORTNAME = crParams.orgInfo.OrgName;

                // Змінюємо і адресу
                if (pot.ORGADR.Count > 0)
                {
                    // The full address is built as "address, city, region, zip" from the dialog
                    // fields; only the first address row is changed.
                    pot.ORGADR[0].FULLORGADR = crParams.orgInfo.Address + ", " +
                        crParams.orgInfo.OrgCity + ", " + crParams.orgInfo.OrgObl +
                        ", " + crParams.orgInfo.OrgZip;
                    pot.ORGADR[0].LOCALITYNAME = crParams.orgInfo.OrgCity;
                }

                // The leader fields come from the first selected request that isn't a stamp type,
                // and the break stops at that request. When every request is a stamp type, the
                // leader fields keep their old values.
                foreach (SelectedCertReqType selReqType in crParams.SelectedCertRequests)
                {
                    if (selReqType.ReqType != CertReqTypes.CrtReqCertExtOrgStamp
                    && selReqType.ReqType != CertReqTypes.CrtReqOrgStamp
                    && selReqType.ReqType != CertReqTypes.CrtReqOrgStampRRO
                    && selReqType.ReqType != CertReqTypes.CrtReqDevOrgStamp)
                    {
                        pot.ORG[0].LEADINDTAX = selReqType.newCertInfo.DRFO;
                        pot.ORG[0].LEADLASTNAME = selReqType.newCertInfo.Name;
                        pot.ORG[0].LEADNAME = selReqType.newCertInfo.GivenName;
                        pot.ORG[0].LEADFIO = selReqType.newCertInfo.Name + " " +
                            selReqType.newCertInfo.GivenName;
                        pot.ORG[0].LEADPOS = selReqType.newCertInfo.Title;
                        if (pot.ORGADR.Count > 0)
                        {
                            pot.ORGADR[0].EMAIL = selReqType.newCertInfo.EMail;
                        }
                        break;
                    }
                }
                // The update is saved and the cache reset so that the rest of the program reads
                // the new organisation data.
                po.UpdateOrg(pot);
                po.ResetOrgCache(Client.Globals.CurrentFirm);
            }
            // Set by the last CreateReqParams call; a true value ends the method before any
            // request or invoice is created.
            if (checkRequestKind) return;
            #endregion

            Timesert = crParams.Timesert;
            Typesert = crParams.Typesert;

            // With invoice info, no requests are created here and the request is treated as new.
            // Without it, the requests are created at once and the grid is refreshed.
            if (crParams.InvoiceInfo != null)
            {
                invoceInfo = crParams.InvoiceInfo;
                newCertReq = true;
            }
            else
            {
                // CardCodes receives the codes of the created documents, which the DoAction calls
                // below use.
                CertReqHelper.CreateRequest(crParams, new CertDS(),
                    newCertReq, ref count, true, out CardCodes);
                // Обновление грида
                RefreshView();
            }

            #region Print Invoice

            // The invoice form repeats while the invoice reports Acquiring; each pass reads the
            // counts again. Cancelling the form returns without creating invoices.
            if (invoceInfo != null)
            {
                do
                {
                    if (!FormGenInvoceCert.CallFormGenInvoceCert(invoceInfo, reissue, false,
                        false))
                    {
                        // если при формирования счета прнажали "отмена" 
                        // - закрыть счета не надо
                        return;
                    }
                    // A two-year certificate term selects the old generation.
                    oldGeneration = invoceInfo.CertTermin == CertTerm.TwoYear;
                    // The counts from the last pass are the ones the invoice and action steps use.
                    invoceInfo.GetCertCnt(out count.certCnt, out count.certCntDir,
                        out count.certCntBuh, out count.certCntEmp,
                        out count.certCntCrypt);

                } while (invoceInfo.Acquiring);
                // A reissue invoice also passes the certificate serials, while a new-request
                // invoice passes the source text "request". The last argument is false in both,
                // because newCertReq was set to true above.
                if (reissue)
                {
                    CertReqHelper.CrtInvoice(count, oldGeneration, true, string.Empty,
                        crParams.drfos, crParams.Cerials, Timesert, Typesert,
                        true, false, !newCertReq && !reissue);
                }
                else
                {
                    CertReqHelper.CrtInvoice(count, oldGeneration, false,
                        crParams != null ? "request" : "banner",
                        crParams != null ? crParams.drfos : null, null, Timesert, Typesert, true,
                        false, !newCertReq && !reissue);
                }
            }
            else
                oldGeneration = (crParams.Year == 1) ? false : true;

            #endregion

            #region Do Actions

            // The restore path only shows banners. Without money it shows the no-money banner with
            // the counts, soonest and warning. With money and no failed certificates it shows the
            // OK banner, and with failed certificates it shows nothing.
            if (prolongEndedAfter2402)
            {
                if (!crParams.HasMoney)
                {
                    using (FormProlongNoMoneyBanner fForm =
                          new FormProlongNoMoneyBanner(count, crParams.drfos, soonest, warning, true))
                        fForm.ShowDialog(Client.Globals.MainForm);
                }
                else if (!crParams.HasFailedCertifs)
                {
                    using (FormProlongOKMoneyBanner fForm = new FormProlongOKMoneyBanner())
                        fForm.ShowDialog(Client.Globals.MainForm);
                }

            }
            else
            {
                // Certificates are produced only when a count is positive and the request isn't
                // new, either as a reissue or as a renewal. A non-new request with all counts zero
                // gets the cancel notice instead.
                if (count.certCnt > 0 || count.certCntCrypt > 0 || count.certCntEnciph > 0)
                {
                    if (!newCertReq)
                    {
                        // The reissue action also gets the certificate serials; the renewal action
                        // gets the old-generation flag.
                        if (reissue)
                            CertReqHelper.DoActionReissue(count, CardCodes, true, crParams.drfos,
                            crParams.Cerials, Timesert, Typesert, false, false);
                        else
                            CertReqHelper.DoAction(count, oldGeneration, CardCodes, crParams.drfos,
                            Timesert, Typesert, true, false, false, null);
                    }
                }
                else if (!newCertReq)
                {
                    MsgBox.Show("Операцію скасовано. Для формування сертифікатів необхідно згенерувати секретні ключі,відправити заявки та здійснити оплату.",
                        MessageBoxButtons.OK);
                }
            }

            #endregion
        }

        /// <summary>
        /// Округлення вниз (видалення мілісекунд)
        /// </summary>
        /// <param name="dt">Дата для округлення</param>
        /// <returns>Дата без мілісекунд</returns>
        private DateTime RemoveMiliseconds(DateTime dt)
        {
            // Rebuilds the value from its parts down to seconds. This drops milliseconds and
            // smaller ticks and leaves the Kind as Unspecified.
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        /// <summary>
        /// Видалення рядків запитів
        /// </summary>
        private void DeleteCertRequests()
        {
            // Needs both a current card code and a selection; the current row doesn't have to be
            // one of the selected rows.
            long cardcode = CurCardCode;
            List<UltraGridRow> selrow = GetSelectedRows(ultraGridCert);
            if ((cardcode == -1) || (selrow.Count == 0))
                return;
            // The confirmation uses the plural text when more than one row is selected; anything
            // but Yes cancels.
            if (MsgBox.Show(selrow.Count > 1 ?
               CertReqDocEditAction.DelSomeQry : CertReqDocEditAction.DelQuery,
               Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Temporarily saved keys are cleared before anything is deleted, even when every row
            // is later skipped.
            EvreTix.Doc.DocSigner.ClearTempSavedKeys();
            int deletedCount = 0;
            bool showMessageInternal = false;
            if (selrow.Count > 0)
            {
                foreach (UltraGridRow row in selrow)
                {
                    object cardc = row.Cells["CARDCODE"].Value;
                    if (cardc != DBNull.Value)
                    {
                        cardcode = Convert.ToInt64(cardc);

                        // Card codes below 1 are skipped without a message.
                        if (cardcode >= 1)
                        {
                            // проверка на блокировку ресурса перед его удалением

                            if (ObjHelper.GetBlockedResource.DocResourceBlocked(cardcode))
                            {
                                // A blocked document stops the whole loop. Rows after it are left
                                // alone, while documents already deleted stay deleted and still
                                // trigger the refresh.
                                MsgBox.Show(string.Format(DocRes.DocBlockedLocMsg6, ObjHelper.GetReps.GetCHARCODEByCardCode(cardcode) + 
                                    " " + ObjHelper.GetRTFs.GetDocNameOnly(cardcode)).Replace("\r\n", "\n"));
                                break;
                            }

                            // Skips documents whose send status forbids deletion;
                            // showMessageInternal makes that warning appear once per run.
                            if (NotDeleteRow(cardcode, ref showMessageInternal))
                            {
                                continue;
                            }

                            try
                            {
                                try
                                {
                                    // The permission is checked for each row; a denied row is
                                    // skipped with a message and isn't counted or logged.
                                    if (CheckUserPermForDoc(Convert.ToInt64(((DataRowView)row.ListObject).Row["CARDCODE"]),
                                        galsarix.EAccessTypeMess.Delete))
                                    {
                                        ObjHelper.GetReps.DeleteDocument(cardcode);
                                        deletedCount++;
                                        // The log entry is written after the deletion, using the
                                        // card code that was just deleted.
                                        LogDelDocEvent(cardcode);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Rethrows the innermost exception, so a wrapped
                                    // DocOperationException reaches the catch below and is shown.
                                    // Other base exception types propagate out of the method.
                                    throw e.GetBaseException();
                                }
                            }
                            catch (DocOperationException ex)
                            {
                                MessageBox.Show(ex.Message, Client.Globals.PrgName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }

            // Refreshes only when at least one document was actually deleted.
            if (deletedCount > 0)
                RefreshView();
        }

        /// <summary>
        /// Збереження змінених рядків заяв
        /// </summary>		
        private void SaveRequestsRow()
        {
            // GetChanges returns null when no row changed, and then nothing is saved. Rows merged
            // by RefreshDS were accepted and don't count as changes.
            DataTable changes = certDS.CERTREQ.GetChanges();
            if (changes != null)
            {
                ObjHelper.GetCert.SaveCertReqReestr((CertDS.CERTREQDataTable)changes);
            }
        }

        /// <summary>
        /// Перевірка права користувача на дію з документом
        /// </summary>
        /// <param name="cardCode">Код картки документу</param>
        /// <param name="typeMess">Тип операцій з документом</param>
        /// <returns>Чи дозволена дія з документом</returns>
        private bool CheckUserPermForDoc(long cardCode, galsarix.EAccessTypeMess typeMess)
        {
            // Access is checked at the form level, by the form code of the card, for the current
            // user and firm. A denial shows a message chosen by operation kind, formatted with the
            // form code and the request title.
            long formCode = ObjHelper
                .GetReps.GetFormCodeByCardCode(cardCode);
            if (!ObjHelper.GetAccessToForms.GetAccessToForm(formCode, Client.Globals.UserID,
                Client.Globals.CurrentFirm))
            {
                string mess = string.Empty;
                // An operation kind without a case leaves the message text empty.
                switch (typeMess)
                {
                    case galsarix.EAccessTypeMess.Delete:
                        mess = DocRes.AccessDeniedDelMess;
                        break;
                    case galsarix.EAccessTypeMess.Send:
                        mess = DocRes.AccessDeniedSendMess;
                        break;
                    case galsarix.EAccessTypeMess.Sign:
                        mess = DocRes.AccessDeniedSignMess;
                        break;
                    case galsarix.EAccessTypeMess.Export:
                        mess = DocRes.AccessDeniedExpMess;
                        break;
                    case galsarix.EAccessTypeMess.Print:
                        mess = DocRes.AccessDeniedPrintMess;
                        break;
                    case galsarix.EAccessTypeMess.Save:
                        mess = DocRes.AccessDeniedSaveMess;
                        break;
                }
                MsgBox.Show(string.Format(mess, formCode, CertReqDocEditAction.ReqTitleName),
                    Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка статуса документов
        /// </summary>
        /// <param name="cardCode">карткак кода</param>
        /// <param name="showMessageInternal">показывать ли сообщение о статусе</param>
        /// <returns>можно ли удалять документ</returns>
        private bool NotDeleteRow(long cardCode, ref bool showMessageInternal)
        {
            // Statuses 4, 6–10, 19, 34 and 35 forbid deletion; any other status, unknown ones
            // included, allows it.
            bool isNotDelete = false;
            // Documents in these send statuses cannot be deleted. With the IsVALRERELCertReqOffice
            // flag set, statuses 9 and 10 are allowed again.
            int docSendStt = Convert.ToInt32(ObjHelper.GetReps.GetDocSendStt(cardCode));
            switch (docSendStt)
            {
                case 4:  // відправлено
                case 6:  // повідомлення
                case 7:  // перша квитанція
                case 8:  // друга квитанція
                case 9:  // прийнято
                case 10: // не прийнято
                case 19:
                case 34:
                case 35:
                    isNotDelete = true;
                    break;
            }
            if (Client.Globals.IsVALRERELCertReqOffice)
            {
                if (docSendStt == 9 || docSendStt == 10)
                    isNotDelete = false;
            }
            // Warns once per DeleteCertRequests run through the shared ref flag; later refused
            // rows are skipped silently.
            if (isNotDelete && !showMessageInternal)
            {
                MsgBox.Show(CertReqDocEditAction.DelDocCheckMess, Client.Globals.PrgName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                showMessageInternal = true;
            }

            return isNotDelete;
        }

        /// <summary>
        /// Отримання списку вибраних рядків
        /// </summary>
        /// <param name="ug">Таблиця з даними</param>
        /// <returns>Список вибраних рядків</returns>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            // A row counts when any of its cells is selected, when it is the active row, or when
            // it holds the active cell. Group-by rows are searched recursively, then the grid's
            // selected rows are added if missing. So the active row is returned even with nothing
            // selected.
            List<UltraGridRow> lstResult = new List<UltraGridRow>();

            if (ug.Rows.Count > 0)
            {
                for (int i = 0; i < ug.Rows.Count; i++)
                {
                    if (ug.Rows[i].IsGroupByRow)
                    {
                        AddSelectedRows(ug.Rows[i], ug, lstResult);
                    }
                    else
                    {
                        for (int j = 0; j < ug.Rows[i].Cells.Count; j++)
                        {
                            if ((ug.Rows[i].Cells[j].Selected == true) || (ug.Rows[i] == ug.ActiveRow) ||
                                (ug.Rows[i].Cells[j] == ug.ActiveCell))
                            {
                                // Prevents a duplicate when a row was already added; the break
                                // then ends the cell loop for this row.
                                if (lstResult.Contains(ug.Rows[i])) break;
                                lstResult.Add(ug.Rows[i]);
                                break;
                            }
                        }
                    }
                }
                // Rows selected as whole rows are added last, only when not already present, so
                // the list keeps grid order first.
                if (ug.Selected != null && ug.Selected.Rows != null)
                {
                    for (int i = 0; i < ug.Selected.Rows.Count; i++)
                        if (!lstResult.Contains(ug.Selected.Rows[i]))
                        {
                            lstResult.Add(ug.Selected.Rows[i]);
                        }
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Searches only the first child band of a group-by row, recursing into nested group-by
        /// rows. Unlike the top-level loop, it adds rows without checking for duplicates.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
        {
            if ((row.ChildBands != null) && (row.ChildBands[0].Rows.Count > 0))
            {
                for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
                {
                    if (row.ChildBands[0].Rows[i].IsGroupByRow)
                    {
                        AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                    }
                    else
                    {
                        for (int j = 0; j < row.ChildBands[0].Rows[i].Cells.Count; j++)
                        {
                            if ((row.ChildBands[0].Rows[i].Cells[j].Selected == true) || (row.ChildBands[0].Rows[i] == ug.ActiveRow) ||
                                (row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell))
                            {
                                lst.Add(row.ChildBands[0].Rows[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Вставка запису в журнал
        /// </summary>
        /// <param name="cardCode">Код картки</param>
        private void LogDelDocEvent(long cardCode)
        {
            // The log text is the period name, the CHARCODE and the FORMNAME, separated by two
            // spaces. Nothing is logged when the card data can't be found.
            if (cardCode > 0)
            {
                RepDS.CARDDataTable card = ObjHelper.GetReps.GetCardData(cardCode, false);
                if ((card != null) && (card.Count > 0))
                {
                    Client.Globals.CurrentEvent(LogEnum.Del, PeriodInfo.GetPeriodAnsiName(card[0].PERDATE,
                        (EPeriodType)card[0].PERTYPE, true) + "  " + card[0].CHARCODE + "  " + card[0].FORMNAME);
                }
            }
        }
        #endregion

        /// <summary>
        /// Обробка зміни виділення у таблиці
        /// </summary>
        private void ultraGridCert_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (e == null) return;
            // Reacts only to cell and row selection changes, compared by full type name; other
            // selection types leave the tools unchanged.
            if (e.Type.FullName == typeof(UltraGridCell).FullName
                || e.Type.FullName == typeof(UltraGridRow).FullName)
            {
                // UpdateButtons runs after this and also sets gen_cert_req visibility, so its
                // values are the ones that remain.
                ShowHideGenReqAction();
                UpdateButtons();
            }
        }

        private void certReqBS_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Keeps gen_cert_req visibility in step when rows are added, removed or reset in the
            // bound list.
            ShowHideGenReqAction();
        }

        /// <summary>
        /// Показує/приховує дію "Генерувати запит на сертифікат" залежно від виділення
        /// </summary>
        private void ShowHideGenReqAction()
        {
            // With no main window, for example after the default constructor, nothing is changed.
            if (_MainWindow == null) return;
            ButtonTool genreq = _MainWindow.GetButtonToolByName("gen_cert_req");
            ToolBase genreq2 = _MainWindow.GetMenuItemByName("gen_cert_req");
            // Only an explicit row or cell selection counts; the active row alone doesn't, unlike
            // in GetSelectedRows.
            bool hasSelection = ultraGridCert.Selected.Rows.Count > 0 || ultraGridCert.Selected.Cells.Count > 0;
            genreq.SharedProps.Visible = hasSelection;
            genreq2.SharedProps.Visible = hasSelection;
        }

        #region Селектори фільтру

        /// <summary>
        /// Обробка подій стосовно зміни фільтру вибірки заяв на сертифікати по датах
        /// </summary>
        private void fromDate_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both date editors; the sender decides which date changed.
            var editor = sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
            bool isFrom = (editor == fromDate);
            bool isTo = (editor == toDate);
            // Matches a full dd.mm.yyyy shape, so that partly typed text doesn't update the dates
            // or trigger a refresh.
            string reg = "\\d{2}\\.\\d{2}\\.\\d{4}";
            if (isFrom || isTo)
            {
                if (isFrom)
                {
                    // While the user is typing, text such as "12.0" doesn't match and the change
                    // is ignored until a full date is entered.
                    if (fromDate.IsInEditMode && !System.Text.RegularExpressions.Regex.IsMatch(
                        fromDate.Editor.CurrentEditText.Trim(), reg)) return;
                    DT_FROM = fromDate.DateTime;
                    // When "from" moves past "to", "to" is pulled forward to the same date. This
                    // happens only when DT_TO is later than toDate.MinDate, which skips a DT_TO
                    // that was never set.
                    if (DT_FROM > DT_TO && DT_TO > toDate.MinDate)
                    {
                        // Setting toDate raises this handler again for toDate, so one change can
                        // save and refresh twice.
                        toDate.DateTime = DT_TO = DT_FROM;
                        SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                    }
                    SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                }
                else
                {
                    if (toDate.Editor.IsInEditMode && !System.Text.RegularExpressions.Regex.IsMatch(
                        toDate.Editor.CurrentEditText.Trim(), reg)) return;
                    DT_TO = toDate.DateTime;
                    // Mirror rule: when "to" moves before "from", "from" is pulled back to the
                    // same date.
                    if (DT_TO < DT_FROM && DT_FROM > fromDate.MinDate)
                    {
                        fromDate.DateTime = DT_FROM = DT_TO;
                        SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                    }
                    SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                }
                // Every accepted change refreshes the whole view from the registry.
                RefreshView();
            }
        }

        #endregion

        #region ICustomToolCaption Members

        /// <summary>
        /// Смінює заголовки кнопок
        /// </summary>
        public void ChangeToolsCaption()
        {
            // Only the add_rec and del_rec captions change, using the certificate request texts.
            IMainWindow mw = Client.Globals.MainWindow;
            mw.SetMenuItemCaption("add_rec", Properties.Resources.AddCertifReq);
            mw.SetMenuItemCaption("del_rec", Properties.Resources.DelCertifReq);
        }
        #endregion

        #region Обробники подій для чекбоксів вибору типу фільтра за датами

        /// <summary>
        /// Обробка зміни виділення за період або за датами в режимі фільтра
        /// </summary>
        private void Editor_CheckedChanged(object sender, EventArgs e)
        {
            // Returns at once for the nested call raised when this handler sets the other
            // checkbox.
            if (_LockCheckedChanged) return;
            try
            {
                _LockCheckedChanged = true;
                // object sender - source control ref
                var editor = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                bool isPer = (editor == ByPeriod);
                bool isDate = (editor == ByDate);
                if (isPer || isDate)
                {
                    if (isPer)
                    {
                        // Checking one box unchecks the other and switches the enabled editors.
                        // Unchecking the active box checks it again, so exactly one mode always
                        // stays on and checkPeriod follows it.
                        if (ByPeriod.Checked)
                        {
                            ByDate.Checked = false;
                            checkPeriod = true;
                            SwitchToByPeriod();
                        }
                        else
                        {
                            // Re-checking doesn't switch modes or refresh, because this mode was
                            // already active.
                            ByPeriod.Checked = true;
                            checkPeriod = true;
                        }
                        // Tool state is recomputed after every mode change, including the re-check
                        // case.
                        UpdateButtons();
                    }
                    else
                    {
                        if (ByDate.Checked)
                        {
                            ByPeriod.Checked = false;
                            checkPeriod = false;
                            SwitchToByDate();
                        }
                        else
                        {
                            ByDate.Checked = true;
                            checkPeriod = false;
                        }
                        UpdateButtons();
                    }
                }
            }
            finally { _LockCheckedChanged = false; }
        }

        /// <summary>
        /// Переключення до зазначення періоду фільтруванню
        /// </summary>
        private void SwitchToByPeriod()
        {
            // Period mode enables the month and year combos, disables the date editors and reloads
            // the view.
            cbMon.Enabled = true;
            cbYear.Enabled = true;
            fromDate.Enabled = false;
            toDate.Enabled = false;
            RefreshView();
        }

        /// <summary>
        /// Переключення на зазначення діапазону дат
        /// </summary>
        private void SwitchToByDate()
        {
            // Date mode enables the date editors and disables the period combos, the reverse of
            // SwitchToByPeriod.
            cbMon.Enabled = false;
            cbYear.Enabled = false;
            fromDate.Enabled = true;
            toDate.Enabled = true;
            RefreshView();
        }

        /// <summary>
        /// Обробка оновлення вибраного періоду
        /// </summary>
        private void Period_ValueChanged(object sender, EventArgs e)
        {
            // object sender - source control ref
            var editor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
            // Shared by the month and year combos; the sender decides which part of DT_Period
            // changes.
            bool isMon = (editor == cbMon);
            bool isYear = (editor == cbYear);
            if (isYear || isMon)
            {
                DateTime per;
                if (isYear)
                {
                    // Typed year text sets the year. With the All type the date is the 1st of
                    // January; with Month it keeps DT_Period's month. Example: year text Y and a
                    // month period in March give the 1st of March of year Y.
                    if (Int32.TryParse(editor.Text, out int y))
                    {
                        if (perType == EPeriodType.All)
                            per = new DateTime(Int32.Parse(editor.Text), 1, 1);
                        else
                            per = new DateTime(Int32.Parse(editor.Text), DT_Period.Month, 1);
                    }
                    else
                    {
                        // Text that isn't a number falls back to the current year, with the same
                        // month rule.
                        if (perType == EPeriodType.All)
                            per = new DateTime(DateTime.Today.Year, 1, 1);
                        else
                            per = new DateTime(DateTime.Today.Year, DT_Period.Month, 1);
                    }
                }
                else
                {
                    // No selected month item means no change. Otherwise the item's PeriodInfo sets
                    // perType and the month; the All type resets the date to January.
                    if (editor.SelectedItem == null) return;
                    PeriodInfo info = (PeriodInfo)editor.SelectedItem.DataValue;
                    perType = info.PerType;
                    if (perType == EPeriodType.All)
                        per = new DateTime(DT_Period.Year, 1, 1);
                    else
                        per = new DateTime(DT_Period.Year, (int)info.PerMonth, 1);
                }
                // Every valid change to month or year stores the new period and reloads the view.
                DT_Period = per;
                RefreshView();
            }
        }
        #endregion

        /// <summary>
        /// True only for rows bound to a DataRowView whose FORMCODE is non-null and is a
        /// certificate-extension form.
        /// </summary>
        private static bool IsRowCertExtReq(UltraGridRow row)
        {
            var dataRowView = row.ListObject as DataRowView;
            if (dataRowView != null && dataRowView.Row != null)
            {
                object formCode = dataRowView.Row["FORMCODE"];
                if (formCode != DBNull.Value
                    && CertReqFunction.IsCertExtensionReqForm(Convert.ToInt64(formCode)))
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasGridSelectedCertExtForm()
        {
            bool certExtForm = false;

            // The callback returns false after the first match. The result travels through the
            // captured flag, not through the callback's return value.
            GridController.ForEachSelectedRow(ultraGridCert, delegate (UltraGridRow row)
            {
                if (IsRowCertExtReq(row))
                {
                    certExtForm = true;
                    return false;
                }
                return true;
            });
            return certExtForm;
        }

        private bool CanGenerateReq()
        {
            // Stays true when the callback never runs, so generation counts as allowed when no row
            // is selected.
            bool canGenerate = true;
            GridController.ForEachSelectedRow(ultraGridCert, delegate (UltraGridRow row)
            {
              
                // Uses the same 32767 sentinel and the same blocking statuses as
                // ultraGridCert_InitializeRow, so rows showing a status in SIGN block generation
                // here.
                int sendstt = row.Cells["SENDSTT"].Value == DBNull.Value ?
                32767 : Convert.ToInt16(row.Cells["SENDSTT"].Value);

                switch (sendstt)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 17:
                    case 23:
                    case 34:
                    case 35:
                        canGenerate = false;
                        return false;

                    // A row with no blocking status still blocks generation when ISGEN is 1, which
                    // InitializeRow shows as a generated request.
                    default:
                        if ((row.Cells["ISGEN"].Value != null &&
                            row.Cells["ISGEN"].Value != DBNull.Value &&
                            Convert.ToInt32(row.Cells["ISGEN"].Value) == 1))
                        {
                            canGenerate = false;
                            return false;
                        }
                        break;
                }

                return true;
            });
            return canGenerate;
        }

        /// <summary>
        /// Sets visibility and enablement for every tool this page uses. With rows, export,
        /// save_crypt_doc and copy depend on whether a certificate-extension row is selected.
        /// gen_cert_req depends on CanGenerateReq, and SaveRequestCert and RequestCert show exactly
        /// when generation is blocked.
        /// </summary>
        public void UpdateButtons()
        {
            ToolBase tool;
            // These two menu items are always shown and enabled on this page, whatever the grid
            // contains.
            tool = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (tool != null)
                tool.SharedProps.Enabled = tool.SharedProps.Visible = true;
            tool = Client.Globals.MainWindow.GetMenuItemByName("import_kvt");
            if (tool != null)
                tool.SharedProps.Enabled = tool.SharedProps.Visible = true;

            ButtonTool btnTool;
            // The row count includes group-by rows, so a grouped grid also takes this branch.
            if (ultraGridCert.Rows.Count > 0)
            {
                // Both selection checks run once, and their results drive several tools below.
                bool hasCertExt = HasGridSelectedCertExtForm();
                bool reqCanGenerate = CanGenerateReq();

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("send");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("exportExcel");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("export");
                // export and save_crypt_doc hide when any selected row is a certificate-extension
                // form.
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = !hasCertExt;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = !hasCertExt;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("find");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("edit");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("print");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("copy");
                if (btnTool != null)
                    btnTool.SharedProps.Visible = btnTool.SharedProps.Enabled = !hasCertExt;

                // This branch dereferences _MainWindow without a null check. Rows only exist after
                // the parameterised constructor, which sets _MainWindow before loading data.
                ButtonTool genreq = _MainWindow.GetButtonToolByName("gen_cert_req");
                ToolBase genreq2 = _MainWindow.GetMenuItemByName("gen_cert_req");
                // The menu item follows the same rule as the button, but its visibility changes
                // too.
                genreq.SharedProps.Enabled = reqCanGenerate;
                genreq2.SharedProps.Enabled = genreq2.SharedProps.Visible = reqCanGenerate;

                // SaveRequestCert and RequestCert are the inverse of generation: they show only
                // when the selection can't be generated.
                btnTool = _MainWindow.GetButtonToolByName("SaveRequestCert");
                if (btnTool != null)
                    btnTool.SharedProps.Visible = !reqCanGenerate;
                btnTool = _MainWindow.GetButtonToolByName("RequestCert");
                if (btnTool != null)
                    btnTool.SharedProps.Visible = !reqCanGenerate;
            }
            else
            {
                // With an empty grid, tools that act on rows are disabled; edit and copy are
                // hidden, and print stays visible but disabled.
                btnTool = Client.Globals.MainWindow.GetButtonToolByName("send");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("exportExcel");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("export");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("find");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("edit");
                if (btnTool != null)
                    btnTool.SharedProps.Visible = false;

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("print");
                if (btnTool != null)
                {
                    btnTool.SharedProps.Visible = true;
                    btnTool.SharedProps.Enabled = false;
                }

                btnTool = Client.Globals.MainWindow.GetButtonToolByName("copy");
                if (btnTool != null)
                    btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = false;


                // Guarded here because the default constructor leaves _MainWindow null and reaches
                // this branch through its UpdateButtons call.
                if (_MainWindow != null)
                {
                    ButtonTool genreq = _MainWindow.GetButtonToolByName("gen_cert_req");
                    ToolBase genreq2 = _MainWindow.GetMenuItemByName("gen_cert_req");
                    genreq.SharedProps.Enabled = false;
                    genreq2.SharedProps.Enabled = genreq2.SharedProps.Visible = false;

                    btnTool = _MainWindow.GetButtonToolByName("SaveRequestCert");
                    if (btnTool != null)
                        btnTool.SharedProps.Visible = false;
                    btnTool = _MainWindow.GetButtonToolByName("RequestCert");
                    if (btnTool != null)
                        btnTool.SharedProps.Visible = false;
                }
            }

            // The filter state is re-synchronised only when this page is the registry's PrevItem,
            // the same condition SaveConfig uses.
            if (certReestrFrm != null && certReestrFrm.PrevItem == this)
                _GridController.ActualizeFilterState();

            // These tools are set the same way whether or not the grid has rows.
            btnTool = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (btnTool != null)
                btnTool.SharedProps.Enabled = btnTool.SharedProps.Visible = true;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("del");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("select");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("select_all");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("deselect");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("refresh");
            if (btnTool != null)
                btnTool.SharedProps.Visible = true;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("change_type_cert");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            btnTool = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (btnTool != null)
                btnTool.SharedProps.Visible = false;

            // The gen_cert_req button is always made visible here; ShowHideGenReqAction can hide
            // it again when nothing is explicitly selected.
            btnTool = Client.Globals.MainWindow.GetButtonToolByName("gen_cert_req");
            if (btnTool != null)
                btnTool.SharedProps.Visible = true;

            // CloseQuery switches this caption back to the reports text when the page closes.
            Client.Globals.MainWindow.SetMenuItemCaption("importXMLPCKZVBZDI", "Імпорт заявок");
        }

        private void UCAsignCertReq_Load(object sender, EventArgs e)
        {
            // Runs once when the control loads, so the tools match the rows loaded by the
            // constructor.
            UpdateButtons();
        }

        #region Операція "Генерувати запит на сертифікат"

        /// <summary>
        /// Обробка події натискання кнопки "Редагувати (запит на сертифікат)"
        /// </summary>
        /// <param name="tb">Кнопка панелі</param>
        private void edit_Execute(ToolBase tb)
        {
            // Opens one editor for each selected or active data row; rows that aren't CERTREQRow
            // are skipped.
            CertDS.CERTREQRow row;
            var selrows = GetSelectedRows(ultraGridCert);
            foreach (var r in selrows)
            {
                var dr = r.ListObject as DataRowView;
                if (dr != null)
                {
                    row = dr.Row as CertDS.CERTREQRow;
                    if (row != null)
                        OpenDocView(row.CARDCODE, row);
                }
            }
        }

        /// <summary>
        /// Обробка події натискання кнопки "Копіювати (запит на сертифікат)"
        /// </summary>
        /// <param name="tool">Кнопка панелі</param>
        private void copy_Execute(ToolBase tool)
        {
            List<UltraGridRow> selrows = GetSelectedRows(ultraGridCert);
            List<long> cardCodes = new List<long>();

            foreach (UltraGridRow row in selrows)
            {
                if (row.IsDataRow)
                {
                    // IsDataRow keeps group-by rows out, so only rows with a card code are copied.
                    cardCodes.Add(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                }
            }
            if (cardCodes.Count == 0) return;
            foreach (long cardCode in cardCodes)
            {
                // Copies each document into the month given by Period, for the current user. The
                // copy is closed right away and then opened in the editor through its registry
                // row.
                ZDocumentImplData copied = ObjHelper.GetReps.CopyDocument(
                    new ZDocumentImplData { FCardCode = cardCode },
                    null, Period, EPeriodType.Month, (int)Client.Globals.UserID);
                if (copied != null)
                {
                    long copiedCode = copied.FCardCode;
                    MELVILIAEnvironment.GetObject<IReps>().CloseDocument(copiedCode);
                    CertDS.CERTREQDataTable reqTable = ObjHelper.GetCert.GetCertReqReestrByCardCode(copiedCode);
                    // The editor opens only when the registry already has a row for the new card
                    // code.
                    if (reqTable != null && reqTable.Count > 0)
                        OpenDocView(copiedCode, reqTable[0]);
                }
            }
            // The grid refreshes once, after all copies are made.
            RefreshView();
        }

        /// <summary>
        /// Отримання типу періоду
        /// </summary>
        public EPeriodType PerType
        {
            get
            {
                // Reads the type from the month combo, not from the perType field. A value that
                // isn't a PeriodInfo gives Month.
                PeriodInfo pi = cbMon.Value as PeriodInfo;
                if (pi != null) return pi.PerType;
                else return EPeriodType.Month;
            }
        }

        /// <summary>
        /// Отримання значення періоду
        /// </summary>
        public DateTime Period
        {
            get
            {
                // Returns the first day of a month. Period mode uses the combos, but only when the
                // type is Month. Date mode uses the month when both dates fall in the same month;
                // every other case gives the current month.
                if (ByPeriod.Checked)
                {
                    PeriodInfo perMonth = cbMon.Value as PeriodInfo;
                    // Convert.ToInt32 turns a null combo value into 0, which the year > 0 test
                    // then rejects.
                    int year = Convert.ToInt32(cbYear.Value);
                    if (perMonth != null && year > 0 && PerType == EPeriodType.Month)
                        return new DateTime(year, (int)perMonth.PerMonth, 1);
                }
                else if (DT_FROM.Year == DT_TO.Year && DT_FROM.Month == DT_TO.Month)
                    return new DateTime(DT_FROM.Year, DT_FROM.Month, 1);
                // The fallback is the first day of the current month, for example when the dates
                // span two months.
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
        }


        /// <summary>
        /// Друкує документи
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            // Only generated documents (ISGEN above 0) are printed. Any other row triggers a
            // single warning, and a row that throws while being read is skipped silently.
            List<UltraGridRow> selrows = GetSelectedRows(ultraGridCert);
            List<long> cardCodes = new List<long>();
            bool showNoGenMsg = false;
            foreach (UltraGridRow row in selrows)
            {
                if (row.IsDataRow)
                {
                    try
                    {
                        CertDS.CERTREQRow reqRow =
                            (row.ListObject as DataRowView).Row as CertDS.CERTREQRow;
                        long cardCode = reqRow.CARDCODE;
                        if (!reqRow.IsISGENNull() && reqRow.ISGEN > 0)
                        {
                            cardCodes.Add(cardCode);
                        }
                        else
                        {
                            showNoGenMsg = true;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (showNoGenMsg)
            {
                MsgBox.Show(CertReqRes.PrintWarnGen, Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // All printable documents go to one print call; when none qualify, nothing is printed.
            if (cardCodes.Count > 0)
                DocManager.PrintDocumentList(cardCodes, SubSystems.CertReq);
        }
        #endregion

        #region Сохранение и подгрузка уже отображаемой вкладки

        /// <summary>
        /// Архівує дані поточного документу
        /// </summary>
        private void SetDocTabTag(EvreTix.Doc.IUCDocEdit ucDoc)
        {
            // Tags the editor control with its card code; a null editor is ignored.
            if (ucDoc == null)
                return;
            (ucDoc as UserControl).Tag = new DocCodeTag(ucDoc.Doc.FCardCode);
        }

        /// <summary>
        /// Обробка події закриття вкладки редактора док-ту
        /// </summary>
        /// <param name="cardCode">Код картки</param>
        public void OnDocTabClosed(long cardCode)
        {
            // Scans the grid's top-level Rows. The first row with a matching card code becomes
            // active after the row and cell selections are cleared.
            foreach (UltraGridRow row in ultraGridCert.Rows)
            {
                if ((((DataRowView)row.ListObject).Row as CertDS.CERTREQRow).CARDCODE == cardCode)
                {
                    ultraGridCert.Selected.Rows.Clear();
                    ultraGridCert.Selected.Cells.Clear();
                    ultraGridCert.ActiveRow = row;
                    break;
                }
            }
        }

        /// <summary>
        /// Повертає true - якщо документ знаходиться в реєстрі ЦС
        /// </summary>
        /// <param name="cardCode">Код картки</param>
        /// <returns></returns>
        public bool IsDocInReestr(long cardCode)
        {
            // Same top-level scan as OnDocTabClosed; it reports only whether the card code is
            // present.
            foreach (UltraGridRow row in ultraGridCert.Rows)
            {
                if ((((DataRowView)row.ListObject).Row as CertDS.CERTREQRow).CARDCODE == cardCode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Оновлює дані заявок даними, отриманими з реєстру
        /// </summary>
        public void RefreshDS()
        {
            // Merges without clearing, then AcceptChanges, so the merged rows count as unchanged
            // and SaveRequestsRow's GetChanges ignores them.
            certDS.CERTREQ.Merge(this.certReestrFrm.GetCertReqData);
            certDS.CERTREQ.AcceptChanges();
        }
        #endregion

        #region Внешние вызовы

        /// <summary>
        /// Перезвантажує грід ЦС.
        /// </summary>
        public static void RefreshCertReq()
        {
            // Static entry point that finds the first tab control implementing ICertRefreshCtrl
            // and reloads its registry data and dataset. Any exception is swallowed.
            try
            {
                if (ZvitClientInterface.Client.Globals.MainWindow == null)
                    return;
                foreach (System.Windows.Forms.UserControl uc in ZvitClientInterface.Client.Globals.MainWindow.TabUserControls)
                {
                    if (uc is ICertRefreshCtrl)
                    {
                        var cuc = uc as ICertRefreshCtrl;
                        cuc.CertReesrtCtrl.RefreshCertReqData();
                        cuc.CertReesrtCtrl.RefreshCertReqDS();

                        // For a UCAsignCertReq tab the buttons are refreshed. Any other matching
                        // tab instead has the CERTREQPRRO list item activated after its selection
                        // is cleared, and both paths stop at the first matching tab.
                        if (uc is UCAsignCertReq)
                        {
                            (uc as UCAsignCertReq).UpdateButtons();
                            break;
                        }
                        cuc.CertReesrtCtrl.uLViewItems.SelectedItems.Clear();
                        cuc.CertReesrtCtrl.uLViewItems.Items["CERTREQPRRO"].Activate();
                        break;
                    }
                }
            }
            catch { }
        }

        #endregion

        #region Operations

        private void refresh_Execute(ToolBase tool)
        {
            // Same full reload as after the period or date changes.
            RefreshView();
        }

        /// <summary>
        /// Заповнення номерів (платників ...) в запиті даними зі заявки.
        /// Лише для адмреєстратора VALREREL
        /// Перевизначення.
        /// </summary>
        private static void FillReqFromCert(ZDocumentImplData doc, CertReqDocEditParams docEditParams)
        {
            // Copies only the listed field names, and only when the document defines the property
            // and FillFieldDict has the key. The document isn't saved here.
            var coll = new string[]{"P_PIB", "FIO_POS", "NUM", "POS", "ORG_NAME", "ORG_EDRPOU",
            "ORG_DEPT", "ORG_OBL", "ORG_CITY", "ORG_ZIP", "ORG_ADR", "ORG_EMAIL", "ORGNAME"};
            MELVILIA.Document.MetaInfo.PropertyInfo pInfo;
            
                VisualDocument vDoc = doc.GetDocumentInstance();
                // Without a fill dictionary the document is left unchanged.
                if (docEditParams.FillFieldDict != null)
                {
                    foreach (var fd in coll)
                    {// fillfield
                        pInfo = vDoc.GetPropertyInfoByName(fd);
                        if (pInfo != null && docEditParams.FillFieldDict.TryGetValue(fd, out string val))
                        {
                            vDoc.SetValue(pInfo, val);
                        }
                    }
                }
        }
        #endregion

        /// <summary>
        /// Передача умов фільтрації
        /// </summary>
        public void GatherFilterConditions(out DateTime dtFrom, out DateTime dtTo, out bool chkPeriod,
            out EPeriodType periodType, out DateTime dtPeriod)
        {
            // The period type comes from the PerType property, that is from the month combo, while
            // DT_Period and checkPeriod are the stored fields.
            dtFrom = DT_FROM;
            dtTo = DT_TO;
            chkPeriod = checkPeriod;
            periodType = PerType;
            dtPeriod = DT_Period;
        }

        /// <summary>
        /// Закриває контрол
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds components such as the
            // binding source, before base disposal.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Обязательный метод поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CERTREQ", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS", -1, "ultraDropDown");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTFILL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQTYPE", -1, 792904938);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISIMP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACSKTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISGEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_START");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_END", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FROM_DOC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADMREGNOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_ADR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_IPN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_TEL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TELORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEALER_INF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISKEYINDEVICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SMARTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 0, 791471938);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN", 1, 791533532);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT", 2, 791543016);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACSKNAME", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APIID");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(791471938);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAsignCertReqPRRO));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(791533532);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(791543016);
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(792904938);
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("AppEDRPOU", 96565469);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STATUS");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STATUSNAME");
            this.ultraGridCert = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.certReqBS = new System.Windows.Forms.BindingSource(this.components);
            this.certDS = new ZvitData.CertDS();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbMon = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ByDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ByPeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraDropDown = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certReqBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridCert
            // 
            this.ultraGridCert.DataSource = this.certReqBS;
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.ultraGridCert.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Серійний номер";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 161;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Код";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 100;
            ultraGridColumn4.Header.Caption = "Прізвище/Найменування";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 260;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "E-Mail";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 116;
            ultraGridColumn6.Header.Caption = "Стан заявки";
            ultraGridColumn6.Header.VisiblePosition = 12;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 100;
            ultraGridColumn7.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn7.Header.Caption = "Сформовано";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MaskInput = "";
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
            ultraGridColumn7.Width = 115;
            ultraGridColumn8.Header.Caption = "ЄДРПОУ";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 100;
            ultraGridColumn9.Header.VisiblePosition = 16;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "Тип заявки";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Width = 100;
            ultraGridColumn11.Header.Caption = "Номер заявки";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 120;
            ultraGridColumn12.Header.VisiblePosition = 15;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 14;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.Caption = "Дата початку";
            ultraGridColumn15.Header.VisiblePosition = 29;
            ultraGridColumn15.Width = 150;
            ultraGridColumn16.Header.Caption = "Дата закінчення";
            ultraGridColumn16.Header.VisiblePosition = 30;
            ultraGridColumn16.Width = 150;
            ultraGridColumn17.Header.VisiblePosition = 17;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 18;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 19;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.Caption = "Адміністратор реєстрації";
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.Width = 200;
            ultraGridColumn21.Header.Caption = "Місцезнаходження";
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn21.Width = 160;
            ultraGridColumn22.Header.Caption = "ІПН";
            ultraGridColumn22.Header.VisiblePosition = 22;
            ultraGridColumn22.Width = 100;
            ultraGridColumn23.Header.VisiblePosition = 23;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.Caption = "Телефон";
            ultraGridColumn24.Header.VisiblePosition = 32;
            ultraGridColumn24.Width = 100;
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.Caption = "Для довідок";
            ultraGridColumn26.Header.VisiblePosition = 31;
            ultraGridColumn26.Width = 150;
            ultraGridColumn27.Header.VisiblePosition = 25;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn28.Header.VisiblePosition = 26;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.Caption = "CloudKey";
            ultraGridColumn29.Header.VisiblePosition = 27;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn30.Header.Caption = "Перевірка";
            ultraGridColumn30.Header.VisiblePosition = 8;
            ultraGridColumn30.Width = 100;
            ultraGridColumn31.Header.Caption = "Статус";
            ultraGridColumn31.Header.VisiblePosition = 9;
            ultraGridColumn31.Width = 105;
            ultraGridColumn32.Header.Caption = "Квитанція";
            ultraGridColumn32.Header.VisiblePosition = 11;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 100;
            ultraGridColumn33.Header.Caption = "Сертифікаційний центр";
            ultraGridColumn33.Header.VisiblePosition = 28;
            ultraGridColumn33.Width = 190;
            ultraGridColumn34.Header.VisiblePosition = 33;
            ultraGridColumn34.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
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
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridCert.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridCert.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCert.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridCert.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridCert.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCert.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridCert.DisplayLayout.GroupByBox.Prompt = " ";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridCert.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridCert.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridCert.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridCert.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridCert.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridCert.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridCert.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridCert.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridCert.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridCert.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridCert.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridCert.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGridCert.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGridCert.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridCert.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridCert.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridCert.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridCert.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridCert.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridCert.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridCert.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList1.Key = "Checked";
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance13;
            valueListItem1.DataValue = 1;
            appearance14.Image = resources.GetObject("appearance14.Image");
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem2.Appearance = appearance14;
            valueListItem2.DataValue = 2;
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            valueList2.Key = "Sign";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Бухгалтер";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Директор";
            valueListItem5.DataValue = 3;
            valueListItem5.DisplayText = "Печатка підприємства";
            valueListItem6.DataValue = 17;
            valueListItem6.DisplayText = "Працівник";
            valueListItem7.DataValue = 23;
            valueListItem7.DisplayText = "Адміністратор реєстрації";
            valueListItem8.DataValue = 6;
            valueListItem8.DisplayText = "Повідомлення";
            valueListItem9.DataValue = 7;
            valueListItem9.DisplayText = "Перша квитанція";
            valueListItem10.DataValue = 8;
            valueListItem10.DisplayText = "Друга квитанція";
            valueListItem11.DataValue = 9;
            valueListItem11.DisplayText = "Прийнято";
            valueListItem12.DataValue = 10;
            valueListItem12.DisplayText = "Не прийнято";
            valueListItem13.DataValue = 4;
            valueListItem13.DisplayText = "Відправлено";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            valueList3.Key = "Kvt";
            valueListItem14.DataValue = 6;
            valueListItem14.DisplayText = "Повідомлення";
            valueListItem15.DataValue = 7;
            valueListItem15.DisplayText = "Перша квитанція";
            valueListItem16.DataValue = 8;
            valueListItem16.DisplayText = "Друга квитанція";
            valueListItem17.DataValue = 9;
            valueListItem17.DisplayText = "Прийнято";
            valueListItem18.DataValue = 10;
            valueListItem18.DisplayText = "Не прийнято";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18});
            valueList4.Key = "ReqType";
            valueListItem19.DataValue = 0;
            valueListItem19.DisplayText = "Заявка печатки";
            valueListItem20.DataValue = 1;
            valueListItem20.DisplayText = "Заявка директора";
            valueListItem21.DataValue = 2;
            valueListItem21.DisplayText = "Заявка бухгалтера";
            valueListItem22.DataValue = 3;
            valueListItem22.DisplayText = "Заявка технологічного сертифікату";
            valueListItem23.DataValue = 4;
            valueListItem23.DisplayText = "Заявка співробітника";
            valueListItem24.DataValue = 5;
            valueListItem24.DisplayText = "Заявка фізичної особи";
            valueListItem25.DataValue = 6;
            valueListItem25.DisplayText = "Заявка печатки (шифрування)";
            valueListItem26.DataValue = 7;
            valueListItem26.DisplayText = "Заявка директора (шифрування)";
            valueListItem27.DataValue = 8;
            valueListItem27.DisplayText = "Заявка бухгалтера (шифрування)";
            valueListItem28.DataValue = 9;
            valueListItem28.DisplayText = "Заявка фізичної особи (шифрування)";
            valueListItem29.DataValue = 10;
            valueListItem29.DisplayText = "Заявка співробітника (шифрування)";
            valueListItem30.DataValue = 11;
            valueListItem30.DisplayText = "Заявка печатки";
            valueListItem31.DataValue = 12;
            valueListItem31.DisplayText = "Заявка директора";
            valueListItem32.DataValue = 13;
            valueListItem32.DisplayText = "Заявка бухгалтера";
            valueListItem33.DataValue = 14;
            valueListItem33.DisplayText = "Заявка співробітника";
            valueListItem34.DataValue = 15;
            valueListItem34.DisplayText = "Заявка фізичної особи";
            valueListItem35.DataValue = 16;
            valueListItem35.DisplayText = "Заявка печатки РРО";
            valueListItem36.DataValue = 17;
            valueListItem36.DisplayText = "Заявка старшого касира РРО";
            valueListItem37.DataValue = 18;
            valueListItem37.DisplayText = "Заявка касира РРО";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36,
            valueListItem37});
            this.ultraGridCert.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4});
            this.ultraGridCert.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridCert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGridCert.Location = new System.Drawing.Point(0, 34);
            this.ultraGridCert.Name = "ultraGridCert";
            this.ultraGridCert.Size = new System.Drawing.Size(823, 434);
            this.ultraGridCert.TabIndex = 16;
            this.ultraGridCert.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.ultraGridCert.InitializeRow += ultraGridCert_InitializeRow;
            this.ultraGridCert.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridCert_AfterSelectChange);
            this.ultraGridCert.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridCert_DoubleClickRow);
            this.ultraGridCert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGridCert_KeyPress);
            // 
            // certReqBS
            // 
            this.certReqBS.DataMember = "CERTREQ";
            this.certReqBS.DataSource = this.certDS;
            this.certReqBS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.certReqBS_ListChanged);
            // 
            // certDS
            // 
            this.certDS.DataSetName = "CertDS";
            this.certDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGridCert);
            this.ultraPanel1.ClientArea.Controls.Add(this.panel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraDropDown);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(823, 468);
            this.ultraPanel1.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.cbYear);
            this.panel1.Controls.Add(this.cbMon);
            this.panel1.Controls.Add(this.ByDate);
            this.panel1.Controls.Add(this.ByPeriod);
            this.panel1.Controls.Add(this.toDate);
            this.panel1.Controls.Add(this.fromDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 34);
            this.panel1.TabIndex = 20;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(544, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "по";
            // 
            // cbYear
            // 
            this.cbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbYear.Location = new System.Drawing.Point(218, 6);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(100, 21);
            this.cbYear.TabIndex = 11;
            this.cbYear.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
            // 
            // cbMon
            // 
            this.cbMon.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbMon.Location = new System.Drawing.Point(112, 6);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(100, 21);
            this.cbMon.TabIndex = 10;
            this.cbMon.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
            // 
            // ByDate
            // 
            this.ByDate.Location = new System.Drawing.Point(324, 9);
            this.ByDate.Name = "ByDate";
            this.ByDate.Size = new System.Drawing.Size(102, 17);
            this.ByDate.TabIndex = 9;
            this.ByDate.Text = "На дату з";
            // 
            // ByPeriod
            // 
            this.ByPeriod.Location = new System.Drawing.Point(3, 7);
            this.ByPeriod.Name = "ByPeriod";
            this.ByPeriod.Size = new System.Drawing.Size(103, 20);
            this.ByPeriod.TabIndex = 8;
            this.ByPeriod.Text = "За період";
            // 
            // toDate
            // 
            this.toDate.Location = new System.Drawing.Point(568, 6);
            this.toDate.Name = "toDate";
            this.toDate.Size = new System.Drawing.Size(105, 21);
            this.toDate.TabIndex = 5;
            this.toDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
            // 
            // fromDate
            // 
            this.fromDate.Location = new System.Drawing.Point(427, 6);
            this.fromDate.Name = "fromDate";
            this.fromDate.Size = new System.Drawing.Size(105, 21);
            this.fromDate.TabIndex = 4;
            this.fromDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Appearance = new Infragistics.Win.LinkedAppearance(96565469);
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.White;
            appearance15.BorderColor = System.Drawing.Color.Black;
            appearance15.BorderColor2 = System.Drawing.Color.Black;
            this.ultraTextEditor1.Appearances.Add(appearance15);
            this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.ultraTextEditor1.Location = new System.Drawing.Point(402, 332);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.ultraTextEditor1.Size = new System.Drawing.Size(100, 21);
            this.ultraTextEditor1.TabIndex = 17;
            // 
            // ultraDropDown
            // 
            this.ultraDropDown.DataMember = "Band 0";
            this.ultraDropDown.DataSource = this.ultraDataSource;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown.DisplayLayout.Appearance = appearance16;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn35.Header.Enabled = false;
            ultraGridColumn35.Header.VisiblePosition = 0;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn36.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn36.Header.Enabled = false;
            ultraGridColumn36.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn35,
            ultraGridColumn36});
            ultraGridBand2.Header.Caption = "";
            ultraGridBand2.Header.Enabled = false;
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ultraDropDown.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraDropDown.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDropDown.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.ultraDropDown.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraDropDown.DisplayLayout.GroupByBox.Prompt = " ";
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.ultraDropDown.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.ultraDropDown.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown.DisplayLayout.Override.CellAppearance = appearance23;
            this.ultraDropDown.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown.DisplayLayout.Override.CellPadding = 0;
            this.ultraDropDown.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.ultraDropDown.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.ultraDropDown.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown.DisplayLayout.Override.RowAppearance = appearance26;
            this.ultraDropDown.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.ultraDropDown.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown.DisplayMember = "STATUSNAME";
            this.ultraDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraDropDown.Location = new System.Drawing.Point(265, 132);
            this.ultraDropDown.Name = "ultraDropDown";
            this.ultraDropDown.Size = new System.Drawing.Size(197, 102);
            this.ultraDropDown.TabIndex = 19;
            this.ultraDropDown.ValueMember = "STATUS";
            this.ultraDropDown.Visible = false;
            // 
            // ultraDataSource
            // 
            ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn2.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource.Rows.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataRow[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        0,
                        "STATUSNAME",
                        "Не визначено"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        1,
                        "STATUSNAME",
                        "Не визначено"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        2,
                        "STATUSNAME",
                        "Отримано сертифікат"})});
            // 
            // UCAsignCertReqPRRO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCAsignCertReqPRRO";
            this.Size = new System.Drawing.Size(823, 468);
            this.Load += new System.EventHandler(this.UCAsignCertReq_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certReqBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region internal class DocCodeTag

        /// <summary>
        /// Клас відмітки відкритих вкладок
        /// </summary>
        private class DocCodeTag
        {
            /// <summary>
            /// Конструктор то замовчуванням
            /// </summary>
            /// <param name="cardCode">Код картки</param>
            public DocCodeTag(long cardCode)
            { CardCode = cardCode; }
            /// <summary>
            /// Код картки
            /// </summary>
            public long CardCode { get; set; }
        }
        #endregion
    }
}
