/*
 * Holds the state of one register document screen for the current firm: period date and type,
 * register type, selected portion, the NaklDS dataset, and the blocked, read-only and status
 * flags. The constructor picks the subsystem and register type, loads the per-mode user config,
 * creates the dataset and then calls RestoreParams. GetDS runs SaveExecute(true), rebuilds
 * _RstParam from the period fields and hands it to UpdateGrid. UpdateGrid resolves the portion,
 * fetches and merges the data, manages the resource lock, fills a blank header when nothing came
 * back, and then sets read-only, status and the properties tab. Public delegate fields tell the
 * hosting UI about each change, and a nonzero _LockRefresh stops both GetDS and UpdateGrid.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

using MELVILIA.Config;

using DevExpress.XtraEditors;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

using ZvitData;
using EvreTix;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

using ZvitClientInterface;

using ZvitShared.Client;

using EvreTix.Doc.DocProps;



namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        /// <summary>
        /// Name of the custom properties tab that UpdateGrid looks up and disposes for portions
        /// other than the first portion of a single-portion period.
        /// </summary>
        public readonly string checkNaklRegName = "checkNaklReg";

        #region Zmienni
        /// <summary>
        /// Copy of the header HKV value, reset to 0 on each load and left at 0 when the column is
        /// null; NaklHKVEvent is raised after every refresh of it.
        /// </summary>
        private int _HKV;


        /// <summary>
        /// The constructor sets this to day 1 of the previous month. UpdateGrid treats the period
        /// date as the first day of the period's last month: a quarter with this date in September
        /// starts in July.
        /// </summary>
        private DateTime FPerDate;
        private DocNaklRst.StateRNN FState;
        private EPeriodType FPerType;
        /// <summary>
        /// Chosen in the constructor from the firm's legal status and IsRVODDoc. UpdateGrid
        /// overwrites it when a loaded header carries a different RSTTYPE.
        /// </summary>
        private NaklGalsaRixType FRstType;

        /// <summary>
        /// Resolved from the environment provider on every access with no caching; the "as" cast
        /// yields null if the provider returns an object that is not an INakl.
        /// </summary>
        private ZvitInterface.INakl NaklIntf {
            get {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.INakl)) as ZvitInterface.INakl;
            }
        }

        private ZvitInterface.IReps RepsIntf {
            get {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            }
        }

        private string _VATAmountFieldName;
        private int _VATAmountTable;
        private int _VATAmountLine;
        private long _VATAmountDocCardCode;

        /// <summary>
        /// Reused across loads. GetDS refills it, and UpdateGrid reads its PerDate and PerType for
        /// the reporting period even when it was given a different parameter object.
        /// </summary>
        private ZvitInterface.DocNaklRstParam _RstParam = new ZvitInterface.DocNaklRstParam();
        private NaklDS FDS;
        private int _AfterPoint;
        private long CurrCardCode;

        /// <summary>
        /// Fake mode picks the "FK" config section instead of "RL", and for non-RVOD documents it
        /// also turns on the absent-documents check in UpdateGrid.
        /// </summary>
        private bool _FakeMode;
        private bool _EmbeddedMode;
        private bool _openByCodeMode;
        /// <summary>
        /// While this is nonzero, GetDS and UpdateGrid return at once without touching the dataset.
        /// </summary>
        private int _LockRefresh;
        private bool _IsActual = true;
        private ZvitInterface.RNNPortionVal _CurPortion;
        private int _PortionCount = 1;
        private ZvitInterface.CurrentViewKind _CurrentView;

        private Dictionary<string, string> config;

        public DateTime Date2010 = new DateTime(2010, 1, 1);
        public readonly DateTime Date2011 = new DateTime(2011, 1, 1);
        public readonly DateTime Date2011_12_1 = new DateTime(2011, 12, 1);
        public readonly DateTime Date2012 = new DateTime(2012, 1, 1);

        private bool _ReInitRstCombo;
        private Guid _ResourceID;
        private bool _IsBlocked;
        private bool _isReadonly;
        private bool _isReadOnlyFromCorp;
        private bool _IsntChecked;
        private bool _InteropAvailable;
        private bool _IsBackGroundMode;
        private bool _FATISubSysChecked;
        private bool _FATISubSysLicensed;
        private int _curStrsCount;
        private string[] _curStrs;
        private string _curString;
        private bool? _CONSFROMABLINKS;

        public bool OpenByCodeMode {
            get {
                return _openByCodeMode;
            }
        }

        public int PortionCount {
            get {
                return _PortionCount;
            }
            set {
                _PortionCount = value;
            }
        }

        public long CurrentCARDCODE {
            get {
                return CurrCardCode;
            }
            set {
                CurrCardCode = value;
            }
        }

        public bool FakeMode {
            get {
                return _FakeMode;
            }
        }

        public bool EmbeddedMode {
            get {
                return _EmbeddedMode;
            }
        }

        public bool IsActual {
            get { return _IsActual; }
            set { _IsActual = value; }
        }

        public ZvitInterface.CurrentViewKind CurrentView {
            get {
                return _CurrentView;
            }
            set {
                _CurrentView = value;
            }
        }


        public bool IsRVODDoc {
            get;
            set;
        }


        /// <summary>
        /// Вибраний підрозділ.
        /// </summary>
        ZvitRefBookRecord _Dept;
        public ZvitRefBookRecord  Dept
        {
            // Returns null whenever no hardware key is present, whatever is stored, so
            // InsertDeptFilter adds no department condition in that case.
            get {
                //если нет реганой лицензии
                if (!Client.Globals.MainWindow.HWKeyPresent)
                    return null;

                return _Dept;
            }

            // Only a different instance triggers a reload (GetDS) followed by NaklRstPageEvent;
            // assigning the same object again does nothing.
            set {
                if (!object.ReferenceEquals(_Dept, value))
                {
                    this._Dept = value;
                    GetDS();
                    if (this.NaklRstPageEvent != null)
                        this.NaklRstPageEvent();
                }
            }
        }

        ZvitInterface.SubSystems _subSystem;
        /// <summary>
        /// Fixed in the constructor and used for the license check in SubSysLicensed and the
        /// financial-documents access check in UpdateGrid.
        /// </summary>
        public ZvitInterface.SubSystems _SubSystem
        {
            get { return _subSystem; }
        }

        public event FillRefreshParamEventHandler RefreshFillParamEvent {
            add {
                this._RefreshFillParamEvent += value;
            }
            remove {
                this._RefreshFillParamEvent -= value;
            }
        }

         /// <summary>
         /// UpdateGrid writes this field directly, bypassing the property setter, and calls
         /// FillNextActionTab itself where needed.
         /// </summary>
         ZvitInterface.DocStatus docStatus;
        /// <summary>
        /// статус документа
        /// </summary>
        public ZvitInterface.DocStatus DocumentStatus
        {
            get { return docStatus; }
            // The properties tab and next-action tab are refreshed only in modern view and only
            // when a viewer with DocData exists; otherwise just the field changes.
            set {
                docStatus = value;

                //в зависимости от статуса 
                //адаптируем панель свойств и панель следующих действий
                //контроли в панели доступны только при модерн
                if (Client.Globals.ModernView)
                    if (_PropsTabViewer != null)
                        if (_PropsTabViewer.DocData != null)
                        {
                            //обновляемся
                            this._PropsTabViewer.DocData.FStatus = this.docStatus;
                            this._PropsTabViewer.UpdatePropsTab();
                            FillNextActionTab();
                        }
                    
            }
        }

        public bool ReInitRstCombo {
            get {
                return _ReInitRstCombo;
            }
        }

        /// <summary>
        /// Defaults to true when the key is missing or its text does not parse: "False" gives
        /// false, "no" gives true. The setter stores the new value and saves the whole dictionary
        /// back to the DocNaklRst_FK or DocNaklRst_RL section.
        /// </summary>
        public bool AutoNum {
            get {
                bool autoNum = true;
                bool parsed;
                if (config.ContainsKey("AutoNum") && bool.TryParse(config["AutoNum"], out parsed))
                    autoNum = parsed;
                return autoNum;
            }
            set {
                if (config.ContainsKey("AutoNum"))
                    config["AutoNum"] = value.ToString();
                else
                    config.Add("AutoNum", value.ToString());
                UserConfig.SaveNaklConfigurationSectionConfig("DocNaklRst_" + (this._FakeMode ? "FK" : "RL"), config);
            }
        }

        public Guid ResourceID {
            get {
                return _ResourceID;
            }
        }

        public bool IsBlocked {
            get {
                return _IsBlocked;
            }
        }

        public bool IsReadonly {
            get { return _isReadonly; }
            set { _isReadonly = value; }
        }

        public bool IsReadOnlyFromCorp {
            get { return _isReadOnlyFromCorp; }
            set { _isReadOnlyFromCorp = value; }
        }

        /// <summary>
        /// True only when the flag is set and the document is neither read-only nor blocked.
        /// </summary>
        public bool IsntChecked {
            get {
                return _IsntChecked && !IsReadonly && !IsBlocked;
            }
        }

        /// <summary>
        /// Checks run in order. A read-only or blocked document never needs saving, any change in
        /// TAB1 or TAB2 does, and an unchanged MAIN table does not. Otherwise the first header row
        /// is inspected, so MAIN must then hold at least one row.
        /// </summary>
        internal bool NeedSave {
            get {
                if (IsReadonly || IsBlocked)
                    return false;

                if (FDS.FJ1201501_TAB1.GetChanges() != null || FDS.FJ1201501_TAB2.GetChanges() != null)
                    return true;

                if (FDS.FJ1201501_MAIN.GetChanges() == null)
                    return false;

                NaklDS.FJ1201501_MAINRow mainRow = FDS.FJ1201501_MAIN[0];
                // The header counts as empty when every listed field is null. N1 and N2 count as
                // filled only when the row also has a positive CARDCODE.
                bool headerEmpty = mainRow.IsA3_10Null() && mainRow.IsA3_11Null() && mainRow.IsA3_12Null() && mainRow.IsA3_13Null()
                    && mainRow.IsA3_14Null() && mainRow.IsA3_6Null() && mainRow.IsA3_7Null() && mainRow.IsA3_8Null() && mainRow.IsA3_9Null()
                    && mainRow.IsA4_10Null() && mainRow.IsA4_11Null() && mainRow.IsA4_6Null() && mainRow.IsA4_7Null() && mainRow.IsA4_8Null()
                    && mainRow.IsNUMDOCNull()
                    && (mainRow.IsN1Null() || mainRow.CARDCODE <= 0)
                    && (mainRow.IsN2Null() || mainRow.CARDCODE <= 0)
                    && mainRow.IsN3Null() && mainRow.IsN4Null() && mainRow.IsR0G1SNull() && mainRow.IsR0G2SNull() && mainRow.IsR0G3SNull()
                    && mainRow.IsR0G4Null() && mainRow.IsR0G5Null() && mainRow.IsHNPNull() && mainRow.IsHZNNull() && mainRow.IsHZNull()
                    && mainRow.IsMNNull() && mainRow.IsKVNull();

                if (!headerEmpty)
                    return true;

                // An otherwise empty header still needs saving when A4_9 has a value.
                return !mainRow.IsA4_9Null();
            }
        }

        public bool InteropAvailable {
            get {
                return _InteropAvailable;
            }
        }

        /// <summary>
        /// Optional viewer; every use checks it for null and, except in the DocumentStatus setter,
        /// also for modern view.
        /// </summary>
        internal EvreTix.Doc.DocProps.IPropsTabViewer _PropsTabViewer;

        #endregion Зміні


        #region События и делегаты
        /// <summary>
        /// Public delegate fields rather than events; each call site checks for null before
        /// invoking.
        /// </summary>
        public DocNaklHKVEventHandler NaklHKVEvent;
        public DocNaklStatusEventHandler NaklStatusEvent;
        public DocNaklStateEventHandler NaklStateEvent;

        public DocNaklRstEventHandler NaklRstPageEvent;
        public DocNaklRstEventHandler NaklRstReSetPageEvent;
        public DocNaklRstEventHandler NaklRstRebuildSumFooterEvent;
        public DocNaklRstEventHandler NaklRstEvent;
        public DocNaklRstEventHandler NaklRstTypeEvent;
        public DocNaklRstSaveEventHandler NaklRstSaveEvent;
        public DocNaklRstReadOnlyEventHandler NaklRstReadOnlyEvent;
        public ExplicitRstTypeRefreshEventHandler ExplicitRstTypeRefreshEvent;
        public DocNaklPortionEventHandler NaklPortionHandler;

        #endregion События и делегаты


        /// <summary>
        /// Backing delegate for RefreshFillParamEvent. UpdateGrid invokes it with a null sender
        /// before the data request, so subscribers can adjust the parameter object.
        /// </summary>
        private FillRefreshParamEventHandler _RefreshFillParamEvent;

        #region Инициализация
        public DocNaklRst(bool fakeMode, bool embeddedMode, bool isRVODDoc)
            : this(fakeMode, embeddedMode, false, isRVODDoc)
        {
        }

        public DocNaklRst(bool fakeMode, bool embeddedMode, bool openByCodeMode, bool isRVODDoc) :
            this(fakeMode, embeddedMode, openByCodeMode, isRVODDoc, false)
        {
        }

        /// <summary>
        /// Every other constructor chains here. Flags are stored first, then the subsystem and
        /// register type are chosen, the config is loaded, the dataset is created, and
        /// RestoreParams runs last.
        /// </summary>
        public DocNaklRst(bool fakeMode, bool embeddedMode, bool openByCodeMode, bool isRVODDoc, bool isBackground)
        {
            _curString = "";
            // True only when an interop mode is set and the main window's 1C interop reports
            // itself available; UpdateGrid uses it to show or hide the btLoad1C button.
            _InteropAvailable = (Client.Globals.InteropMode != PrgInteropMode.NoInterop) && Client.Globals.MainWindow.Interop1C.Available;
            _openByCodeMode = openByCodeMode;

            _FakeMode = fakeMode;
            _EmbeddedMode = embeddedMode;
            _IsBackGroundMode = isBackground;

            IsRVODDoc = isRVODDoc;

            //подсистема, от которой открывается наш документ
            if (this.IsRVODDoc) {
                _subSystem = SubSystems.RealizationGoods_WithoutAccounting;
            }
            else
            {
                _subSystem = SubSystems.GoodsSelling;
            }

            //обработчик события для изменения типа формы
            NaklRstTypeEvent = OnNaklRstTypeEvent;
            //обработчик события для сохранения
            NaklRstSaveEvent = OnNaklRstSaveEvent;

            // Первоначально дата на 1-е число предыдущего месяца
            DateTime dt = DateTime.Today;
            // Any day of a month becomes day 1 of that month and then moves back one month: any
            // day in March gives the 1st of February.
            dt = new DateTime(dt.Year, dt.Month, 1);
            FPerDate = dt.AddMonths(-1);

            // Инициализация первоначального представления
            FPerType = EPeriodType.Month;

            //выбор типа документа
            if (Client.Globals.IsCurrFirmJur)
            {
                FRstType = this.IsRVODDoc ? NaklGalsaRixType.RVOD_GalsaRix_Jur : NaklGalsaRixType.GalsaRix_Jur;
            }
            else
            {
                FRstType = this.IsRVODDoc ? NaklGalsaRixType.RVOD_GalsaRix_Fiz : NaklGalsaRixType.GalsaRix_Fiz;
            }

            // A config read error is logged and replaced by an empty dictionary, so settings such
            // as AutoNum fall back to their defaults.
            try {
                //Вытаскиваем конфиг для данного типа документа РСТ
                config = UserConfig.GetNaklConfigurationSectionConfig(("DocNaklRst_" + (this._FakeMode ? "FK" : "RL")));
            }
            catch (ConfigurationErrorsException ex) {
                Logger.LogException("DocNaklRst", ex);
                config = new Dictionary<string, string>();
            }

            // Without interop the screen starts in table view; otherwise CurrentView keeps its
            // default.
            if (Client.Globals.InteropMode == PrgInteropMode.NoInterop) CurrentView = CurrentViewKind.Table;

            // Инициализация DatSet
            FDS = new NaklDS();

            RestoreParams();
        }

        /// <summary>
        /// Demo mode always reports false without asking. Otherwise IProtect is queried once and
        /// the answer is cached for the object's lifetime, so a later change of current firm is not
        /// rechecked.
        /// </summary>
        public bool SubSysLicensed {
            get {
                if (Client.Globals.DemoMode)
                    return false;

                if (!_FATISubSysChecked) {
                    // получение лицензии
                    IProtect Protect = MELVILIAEnvironment.GetObject<IProtect>();
                    _FATISubSysLicensed = Protect.CanRunModule(Client.Globals.CurrentFirm, _SubSystem);
                    _FATISubSysChecked = true;
                }
                return _FATISubSysLicensed;
            }
        }

        private void OnNaklRstTypeEvent() {
        }

        private void OnNaklRstSaveEvent() {
        }

        /// <summary>
        /// SaveExecute(true) runs before the parameters are rebuilt. Page is reset to 1 and
        /// CardCode to null, so the reload selects by period and portion rather than by a specific
        /// card.
        /// </summary>
        internal void GetDS() {
            // Обновляет Dataset
            if (_LockRefresh != 0) return;

            this.SaveExecute(true);

            _RstParam.IDOrg = Client.Globals.CurrentFirm;
            _RstParam.PerType = FPerType;
            _RstParam.PerDate = FPerDate;
            _RstParam.RstType = FRstType;
            _RstParam.Page = 1;
            _RstParam.CardCode = null;
            _RstParam.PortionRNN = this.CurPortion;
            _RstParam.IsJur = Client.Globals.IsCurrFirmJur;

            UpdateGrid(_RstParam);
            ExpCaptionChange();
        }

        /// <summary>
        /// Приведение фильтра к подразделению на экране.
        /// </summary>
        public List<DocNaklFilterCondition> InsertDeptFilter(List<DocNaklFilterCondition> filter)
        {
            if (this.Dept != null)
            {
                if (!string.IsNullOrEmpty(this.Dept.Num) || this.Dept.IsUnbind)
                {
                    DocNaklFilterCondition deptFilter = null;

                    var filterRes = new List<DocNaklFilterCondition>();
                    if (filter != null)
                        filterRes.AddRange(filter);

                    foreach (DocNaklFilterCondition item in filterRes)
                    {
                        if (item.CompareName == this.Dept.BindingFieldName)
                        {
                            deptFilter = item;
                            break;
                        }
                    }

                    if (deptFilter == null) // не нашли - создаем.
                    {
                        deptFilter = new DocNaklFilterCondition(false);
                        filterRes.Add(deptFilter);
                    }

                    deptFilter.CompareName = this.Dept.BindingFieldName;
                    deptFilter.CompareValue = this.Dept.Num;
                    deptFilter.CompareOperator = this.Dept.IsUnbind ? NaklFilterComparisionOperator.NotEquals : NaklFilterComparisionOperator.Equals;

                    return filterRes;
                }
            }

            return filter;
        }


        /// <summary>
        /// Without a parameter object, one is built from the period fields, but its Page and
        /// CardCode keep their constructor defaults.
        /// </summary>
        public void UpdateGrid(DocNaklRstParam param) {
            bool expIdleLab = false;

            if (_LockRefresh != 0) return;

            if (param == null)
            {
                param = new DocNaklRstParam();
                param.IDOrg = Client.Globals.CurrentFirm;
                param.PerType = FPerType;
                param.PerDate = FPerDate;
                param.RstType = FRstType;
                param.IsJur = Client.Globals.IsCurrFirmJur;
            }

            // With no RNN card given, the card of the period's last portion is looked up to count
            // portions, and a requested portion number above that count is clamped. Asking for
            // portion 5 when the period has 3 loads portion 3. When no card is found the count
            // stays 1, so any requested number above 1 becomes 1.
            if (param.RNNCardCode == 0)
            {
                //получаем кардкод по выбранному периоду
                long cardCode = ObjHelper.GetNakl.GetCardcodeByPeriodAndNaklType_LastPortion(PerDate, (int)PerType, Client.Globals.CurrentFirm, (int)RstType, Client.Globals.IsCurrFirmJur);
                int portionCount = 1;
                if (cardCode > 0)
                    portionCount = ObjHelper.GetNakl.GetPortionByCardCodeRNN(cardCode);

                //если указанный порядок РНН больше общего количества порций, то показываем последнюю порцию
                if (this.CurPortion.Type == RNNPortionType.NumberInPeriod && CurPortion.PortionNum > portionCount)
                    param.PortionRNN = new RNNPortionVal() { Type = RNNPortionType.NumberInPeriod, PortionNum = portionCount };
                else
                    param.PortionRNN = CurPortion;
            }
            else
                param.PortionRNN = CurPortion;

            // Raised after the portion is settled and before the request, so handlers see and may
            // change the final parameters.
            if (_RefreshFillParamEvent != null)
                _RefreshFillParamEvent(null, param);

            var impToolItem = Client.Globals.MainWindow.GetButtonToolByName("btLoad1C");
            if (impToolItem != null)
                impToolItem.SharedProps.Visible = _InteropAvailable;

            try {
                // Relevance is recalculated as "no absent documents exist". expIdleLab records
                // whether that answer changed, and a change forces a properties-tab refresh later.
                if (FakeMode && !this.IsRVODDoc) {//наличие отсутствующих документов. только не для РВОД док.
                    ZvitInterface.IFiscalAcc fiscalIntf = MELVILIAEnvironment.GetObject<ZvitInterface.IFiscalAcc>();
                    bool varIsActual = _IsActual;
                    _IsActual = !fiscalIntf.AbsentDocsExists(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, RstType, PerType,
                                                    PerDate, CurrentCARDCODE);
                    expIdleLab = varIsActual != _IsActual;
                }

                // The wait cursor is shown inside the try block, and the finally block hides it
                // even if the fetch throws.
                Client.Globals.MainWindow.ShowWaitCursor();

                // When loading by period and not blocked, the previously held resource id is
                // released before the new fetch.
                if (!param.CardCode.HasValue && !_IsBlocked)
                    ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(_ResourceID);

                // Read-only is first reported as off; the checks after the load may switch it back
                // on.
                if (NaklRstReadOnlyEvent != null) // на всякий пожарный
                    NaklRstReadOnlyEvent(false);

                // The department filter is added only when FillFirstTable is false.
                if (!param.FillFirstTable)
                    param.FilterConditionCollection = InsertDeptFilter(param.FilterConditionCollection); //добавляем фильтр по подразделению.

                NaklDS newFDS = NaklIntf.GetDocNaklRstData_Portion(param);

                //#5917
                if ((newFDS.FJ1201501_MAIN.Count == 0) && ((newFDS.FJ1201501_TAB1.Count >= 0) || (newFDS.FJ1201501_TAB2.Count >= 0))) {
                    FDS.FJ1201501_TAB1.Clear();
                    FDS.FJ1201501_TAB2.Clear();
                    if ((!param.CardCode.HasValue) && (newFDS.FJ1201501_MAIN.Count == 0) && (newFDS.FJ1201501_TAB1.Count == 0) && (newFDS.FJ1201501_TAB2.Count == 0))//чтобы данные таблицу с данными из ReeDoc не затирало на пустой
                        FDS.FJ1201501_MAIN.Clear();
                }
                else
                    FDS.Clear();

                // Merge with preserveChanges set to true keeps any pending changes in FDS over
                // incoming values.
                FDS.Merge(newFDS, true);

                // Extended properties carry the lock state. A resource id is read when running
                // without interop and the key exists, or when a specific RNN card or a non-current
                // portion was requested. Unblocked documents register that id for the client's
                // lifetime. Blocked ones raise read-only and, for non-current portions, show who
                // holds the lock, with a generic message when no login is known.
                if (newFDS.FJ1201501_MAIN.ExtendedProperties.Count > 0) {
                    _IsBlocked = Convert.ToBoolean(newFDS.FJ1201501_MAIN.ExtendedProperties["blocked"]);
                    if ((Client.Globals.InteropMode == PrgInteropMode.NoInterop && newFDS.FJ1201501_MAIN.ExtendedProperties.ContainsKey("resource_id"))
                        || (param.RNNCardCode > 0 || (param.PortionRNN != null && param.PortionRNN.Type != RNNPortionType.Current))) {
                        _ResourceID = new Guid(newFDS.FJ1201501_MAIN.ExtendedProperties["resource_id"].ToString());
                    }
                    if (!_IsBlocked) {
                        ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(_ResourceID);
                    } else {
                        if (NaklRstReadOnlyEvent != null) NaklRstReadOnlyEvent(true);
                        if (param.PortionRNN != null && param.PortionRNN.Type != RNNPortionType.Current) {
                            UserInfo usr = ObjHelper.GetBlockedResource.GetUserInfo(_ResourceID);
                            //#5745 добавим информацию о залоченом документе по пользователю и компьютеру
                            MsgBox.Show(usr != null && !string.IsNullOrEmpty(usr.userLogin)
                                            ? string.Format(ZvitInterface.Doc.DocEdit.BlockDocMessageNet, usr.userLogin, usr.computerName)
                                            : ZvitShared.Resource.NaklResource.BlockGalsaRixMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // The fetched dataset is only a source for the merge and is disposed straight
                // after.
                newFDS.Dispose();
                newFDS = null;

                // No header means a blank row is generated and the document is treated as
                // unblocked. Register types below GalsaRix_AccrualsOfLiabilities get period bounds
                // in N1 and N2; the others get no dates.
                if (FDS.FJ1201501_MAIN.Count == 0) {
                    // Генерация пустой таблицы
                    NaklDS.FJ1201501_MAINRow row = FDS.FJ1201501_MAIN.NewFJ1201501_MAINRow();
                    FDS.FJ1201501_MAIN.Rows.Add(row);
                    _IsBlocked = false;
                    // Установка периода
                    if ((int)RstType < (int)NaklGalsaRixType.GalsaRix_AccrualsOfLiabilities) //для РВОД не нужны даты
                    {
                        DateTime begin = DateTime.Now;
                        DateTime end = DateTime.Now;
                        // Month with the 1st of February gives February 1 to its last day. Quarter
                        // with the 1st of September gives July 1 to September 30. Other period
                        // types would leave both values at the current moment.
                        switch (PerType) {
                            case EPeriodType.Month:
                                begin = end = this.PerDate;
                                end = end.AddMonths(1).AddDays(-1);
                                break;
                            case EPeriodType.Quarter:
                                begin = PerDate.AddMonths(-2);
                                end = PerDate.AddMonths(1).AddDays(-1);
                                break;
                            case EPeriodType.HalfYear:
                                begin = PerDate.AddMonths(-5);
                                end = PerDate.AddMonths(1).AddDays(-1);
                                break;
                            case EPeriodType.NineMonths:
                                begin = PerDate.AddMonths(-8);
                                end = PerDate.AddMonths(1).AddDays(-1);
                                break;
                            case EPeriodType.Year:
                                begin = PerDate.AddMonths(-11);
                                end = PerDate.AddMonths(1).AddDays(-1);
                                break;
                        }
                        row.N1 = begin;
                        row.N2 = end;
                    }
                }
                else {
                    // Определяем состояние документа
                    int zvit = 0, rnn = 0;

                    if (!FDS.FJ1201501_MAIN[0].IsHZNull()) zvit = DS.FJ1201501_MAIN[0].HZ;
                    if (!FDS.FJ1201501_MAIN[0].IsHZNNull()) rnn = DS.FJ1201501_MAIN[0].HZN;

                    if (zvit == 0 && rnn == 1) {
                        FState = StateRNN.NewZvit;
                        if (NaklStateEvent != null)
                            NaklStateEvent();
                    } else if (zvit == 1 && rnn == 0) {
                        FState = StateRNN.New;
                        if (NaklStateEvent != null)
                            NaklStateEvent();
                    }

                    _HKV = 0;
                    if (!FDS.FJ1201501_MAIN[0].IsHKVNull())
                        _HKV = DS.FJ1201501_MAIN[0].HKV;
                    if (NaklHKVEvent != null)
                        NaklHKVEvent();



                    // Определяем отчетный период
                    DateTime last = ZvitInterface.PeriodInfo.GetLastPeriod(_RstParam.PerDate, (int)_RstParam.PerType);
                    int month = last.Month;

                    if (_RstParam.PerType == ZvitInterface.EPeriodType.Month) {
                        if (FDS.FJ1201501_MAIN[0].IsMNNull() && DS.FJ1201501_MAIN[0].IsKVNull()) {
                            FDS.FJ1201501_MAIN[0].MN = month;
                            FDS.FJ1201501_MAIN[0].SetKVNull();
                        }
                    } else if (_RstParam.PerType == ZvitInterface.EPeriodType.Quarter || _RstParam.PerType == ZvitInterface.EPeriodType.HalfYear || _RstParam.PerType == ZvitInterface.EPeriodType.NineMonths) {
                        if (FDS.FJ1201501_MAIN[0].IsKVNull() && DS.FJ1201501_MAIN[0].IsMNNull()) {
                            FDS.FJ1201501_MAIN[0].SetMNNull();
                            switch (month) {
                                case 3: { FDS.FJ1201501_MAIN[0].KV = 1; break; }
                                case 6: { FDS.FJ1201501_MAIN[0].KV = 2; break; }
                                case 9: { FDS.FJ1201501_MAIN[0].KV = 3; break; }
                                case 12: { FDS.FJ1201501_MAIN[0].KV = 4; break; }
                            }
                        }
                    }

                    // Устанавливаем реквизиты в документ
                    if (!OpenByCodeMode && !IsBlocked && !IsReadonly) {
                        string sFirmName = EvreTix.Org.OrgFunc.GetDeptNaklName();
                        if (!string.IsNullOrEmpty(sFirmName) &&
                            (DS.FJ1201501_MAIN[0].IsFIRM_NAMENull() || DS.FJ1201501_MAIN[0].FIRM_NAME.ToUpper() != sFirmName.ToUpper())) {
                            DS.FJ1201501_MAIN[0].FIRM_NAME = sFirmName;
                        }
                        if (DS.FJ1201501_MAIN[0].IsFIRM_EDRPOUNull() || String.IsNullOrEmpty(DS.FJ1201501_MAIN[0].FIRM_EDRPOU))
                            RefreshSysFields();
                    }

                    // A register type stored on the loaded document replaces the screen's current
                    // one.
                    if (!DS.FJ1201501_MAIN[0].IsRSTTYPENull()) {
                        NaklGalsaRixType type = (NaklGalsaRixType)Convert.ToInt32(DS.FJ1201501_MAIN[0].RSTTYPE);
                        if (type != RstType)
                            FRstType = type;
                    }
                }

            }
            finally {
                Client.Globals.MainWindow.HideWaitCursor();
            }

            // Status text and status are reset to Open first; a document with a positive card code
            // gets its real status below.
            if (NaklStatusEvent != null) NaklStatusEvent("Статус: ");
            this.docStatus = ZvitInterface.DocStatus.Open;

            // The card code stays -1 when the header has none, and the signature lookup runs with
            // that value.
            long _CardCode = -1;

            if (DS.FJ1201501_MAIN[0]["CARDCODE"] != System.DBNull.Value) {
                _CardCode = Convert.ToInt64(DS.FJ1201501_MAIN[0]["CARDCODE"]);
            }
            ZvitData.RepDS.DOCSIGNDataTable table = ObjHelper.GetReps.GetDocSignRowWithOutData(_CardCode, null);

            // Blocked documents, documents with signature rows and the current portion are
            // read-only. The event is skipped when blocked, because the blocked branch already
            // raised it.
            if (_IsBlocked || table.Rows.Count > 0 || (param.PortionRNN != null && param.PortionRNN.Type == RNNPortionType.Current))
            {
                _isReadonly = true;
                if (!IsBlocked && NaklRstReadOnlyEvent != null)
                    NaklRstReadOnlyEvent(true);
            }
            else
                _isReadonly = false;

            // An editable document also becomes read-only when the user lacks financial-documents
            // access for the subsystem; read-only-from-corp forces it in every case.
            if ((!_isReadonly && !_IsBlocked && !SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.FinancialDocuments, false)) || _isReadOnlyFromCorp) // если документ открыт только на просмотр
            {
                _isReadonly = true;
                if (NaklRstReadOnlyEvent != null)
                    NaklRstReadOnlyEvent(_isReadonly);
            }
            // A positive card code loads the real status. The properties tab is refreshed on a new
            // card, a changed relevance flag, the current portion, or portion 1 of the same card.
            if (_CardCode > 0)
            {
                this.docStatus = (ZvitInterface.DocStatus)this.RepsIntf.GetDocStatus(_CardCode);
                if (NaklStatusEvent != null)
                    NaklStatusEvent("Статус: " + this.GetStatusName(this.DocumentStatus));

                //вытаскиваем информацию по документу
                if (_PropsTabViewer != null && Client.Globals.ModernView)
                    if (CurrCardCode != _CardCode || expIdleLab || ((CurPortion!= null) && (CurPortion.Type == RNNPortionType.Current)) || 
                        (CurrCardCode == _CardCode && CurPortion != null && CurPortion.Type == RNNPortionType.NumberInPeriod && CurPortion.PortionNum == 1) )// для всех порций кроме первой не зачитываем информацию
                    {
                        // DocData is reopened only when the card code changes, and CurrCardCode is
                        // updated in the same step.
                        if (CurrCardCode != _CardCode)
                        {
                            this.CurrCardCode = _CardCode;
                            _PropsTabViewer.DocData = this.RepsIntf.OpenDocumentForProp(_CardCode, false);
                        }
                        FillNextActionTab();

                        // The check tab is removed for any non-current portion unless it is
                        // portion 1 and the count is 1. PortionCount here still holds the value
                        // from the previous load, because it is refreshed further down: portion 1
                        // with a count of 2 loses the tab.
                        var tab = this._PropsTabViewer.FindCustomTab(checkNaklRegName);
                        if (CurPortion != null && CurPortion.Type != RNNPortionType.Current)
                        {
                            if (CurPortion.Type != RNNPortionType.NumberInPeriod || CurPortion.PortionNum != 1 || this.PortionCount != 1)
                            {
                                if (tab != null)
                                {
                                    if (tab.TabPage != null && tab.TabPage.Controls != null && tab.TabPage.Controls.Count > 0)
                                        tab.TabPage.Controls[0].Dispose();
                                    tab.Dispose();
                                }
                            }
                        }
                    }

                // Without interop CurrCardCode follows the loaded card even when the properties
                // block above was skipped.
                if (Client.Globals.InteropMode == PrgInteropMode.NoInterop) this.CurrCardCode = _CardCode;
            }
            else if (_PropsTabViewer != null && Client.Globals.ModernView)
            {
                UCPropsTab pt = _PropsTabViewer as UCPropsTab;
                _PropsTabViewer.DocData = null;

                this.CurrCardCode = -1;
                if (pt != null)
                    pt.EnableAppendixTab = false;

                FillNextActionTab();
            }

            // кол-во порций
            PortionCount = ObjHelper.GetNakl.GetPortionCount(param.IDOrg, param.PerDate, param.PerType, param.RstType, param.IsJur, false);
            
            // The final read-only state is raised once more, and menu items are enabled only for
            // an editable, unblocked document.
            if (NaklRstReadOnlyEvent != null) NaklRstReadOnlyEvent(this.IsReadonly); 

            EnableMenuItems((!IsBlocked && !IsReadonly), 0);
        }

        #endregion Инициализация

    }
}
