/*
 * A WinForms control that shows a journal of automatic processing: a log grid (ugJournalLogs) and
 * a list of processing items (ugItems) bound through bsItems to an in-memory DataTable with CHECK,
 * CODE and ordering columns. The constructor builds that table, the grid controllers, the group
 * colours and the timers, and lays out the period filter controls. The Load event runs _Load only
 * while _Loaded is false, and Preload runs it directly. A 30-second System.Timers timer drives
 * _Timer_Tick and is started only when no context is passed in. A one-minute UI timer polls the
 * server's handler state when auto-processing is neither unified nor local. Progress updates from
 * other threads are marshalled to the UI thread with Invoke, and disposal stops and releases both
 * timers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared.AutomaticProcessing;
using ZvitClientInterface;
using ZvitData;

namespace EvreTix.CorrespondenceJournal
{
    /// <summary>
    /// Зведений журнал автоматичної обробки.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCGlobalAutoProcJournal : UserControl, ITabUserControl2, ZvitShared.AutomaticProcessing.IUCAutoRefreshView, ZvitInterface.IAutoProcEventsSubscriber, ITabUserControl4
    {

        #region Настройки

        /// <summary>
        /// Отправлять только документы с корректными данными партнеров.
        /// </summary>
        public bool SendEDKCheckedOnly
        {
            get
            {
                return CommonSettings.SendOnlyWithCorrectPartners;
            }
        }
        /// <summary>
        /// Заменить данные партнера данными из ЕДК.
        /// </summary>
        public bool ReplaceWithEDKData
        {
            get
            {
                return CommonSettings.ReplacePartnerData;
            }
        }

        /// <summary>
        /// нужно ли дублировать сообщения из лога обработчиков в поле статус сообщения
        /// </summary>
        public bool DuplicateLogMessagesInStatus
        {
            // Returns the constructor's showStatusText flag; the setter discards any assigned
            // value, so the flag cannot change after construction.
            get { return _TextStatusEnabled; }
            set { }
        }


        /// <summary>
        /// The activation days and the start and end times below are read from CommonSettings on
        /// each access rather than cached in this control.
        /// </summary>
        public List<int> RcvMailDays
        {
            get
            {
                return CommonSettings.ActivationDays;
            }
        }

        public DateTime? RcvMailTimeStart
        {
            get
            {
                return CommonSettings.ActivationStart;
            }
        }

        public DateTime? RcvMailTimeEnd
        {
            get
            {
                return CommonSettings.ActivationEnd;
            }
        }
        /// <summary>
        /// Static, so both bitmaps are shared by every instance; each is loaded from resources on
        /// the first getter call and reused after that.
        /// </summary>
        private static System.Drawing.Bitmap _BmpAcc, _BmpRet;
        public static System.Drawing.Bitmap BmpAcc
        {
            get
            {
                if (_BmpAcc == null)
                {
                    _BmpAcc = EvreTix.Properties.Resources.chk2;
                }
                return _BmpAcc;
            }
        }
        public static System.Drawing.Bitmap BmpRet
        {
            get
            {
                if (_BmpRet == null)
                {
                    _BmpRet = EvreTix.Properties.Resources.closesmallred;
                }
                return _BmpRet;
            }
        }
        #endregion

        #region Поля и свойства

        private int _ThrdCntMul;
        private bool _MinThreadsMode;
        /// <summary>
        /// Set from the constructor's showStatusText argument; while it is true, UpdateProgress
        /// returns before touching the progress bar.
        /// </summary>
        private bool _TextStatusEnabled;

        public const int FETCHED_ROWS_COUNT = 50;
        /// <summary>
        /// 30000 ms, that is 30 seconds, used as the interval of _Timer.
        /// </summary>
        public const int REFRESH_TIME_INTERVAL = 30000;

        private ZvitInterface.SubSystems _SubSystem;

        public ZvitInterface.SubSystems SubSystem
        {
            get
            {
                return _SubSystem;
            }
            set
            {
                _SubSystem = value;
            }
        }

        /// <summary>
        /// CorrectedLogEnumList dereferences this runner, so it must be assigned before that
        /// property is read.
        /// </summary>
        private IAutoProcRunner _AutoProcRunner;
        /// <summary>
        /// Получить ссылку на контейнер процесов автоматической обработки
        /// </summary>
        public IAutoProcRunner AutoProcRunner
        {
            get
            {
                return _AutoProcRunner;
            }
            set
            {
                _AutoProcRunner = value;
            }
        }

        /// <summary>
        /// Словарь настроек обработчиков.
        /// </summary>
        private Dictionary<LogEnum, EvreTix.CorrespondenceJournal.Settings.UCAutoProcSettBase> _SettNavList;

        /// <summary>
        /// Словарь мониторов обработчиков.
        /// </summary>
        private Dictionary<LogEnum, EvreTix.CorrespondenceJournal.Monitors.UCProcMonitorBase> _MonitorNavList;

        private EvreTix.CorrespondenceJournal.Monitors.UCOperMonitor _OperMonitor;

        /// <summary>
        /// Both controllers start out as the same instance, created over ugJournalLogs in the
        /// constructor.
        /// </summary>
        private GridController _GridController;
        private GridController _LocalController;

        public ZvitData.JournalEventsDS.LogsDataTable LogNumTable
        {
            get
            {
                return _LogNumTable;
            }
        }

        /// <summary>
        /// Filled in the constructor from GetLogInfo, plus one extra row for MOD_COMMON with the
        /// caption for general settings.
        /// </summary>
        private ZvitData.JournalEventsDS.LogsDataTable _LogNumTable;

        private Infragistics.Win.UltraWinGrid.UltraGridRow _PrevInitRow;
        private Color _CurGrpColor;

        private int _CurGrpColorInx;

        /// <summary>
        /// Holds three pastel colours added in the constructor.
        /// </summary>
        private List<Color> _ColorHashTable;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler runs off
        /// the UI thread.
        /// </summary>
        private System.Timers.Timer _Timer;

        /// <summary>
        /// Created only when auto-processing is neither unified nor local, so it can stay null; the
        /// Disposed handler checks for that.
        /// </summary>
        private System.Windows.Forms.Timer _ClientTimer;

        public const int MINUTE_IN_MILISECOND = 60000;

        ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings;

        /// <summary>
        /// The thread that ran the constructor, which is the thread that owns this control.
        /// </summary>
        private System.Threading.Thread _MainThread;
        private object _WaitControl;
        private bool _WaitPanelShown;
        private string _StatusText;
        private System.Data.DataTable _DTItems;
        private bool _ItemsLoading;
        private ZvitData.JournalEventsDS.JournalLogsExtDataTable _JournalTable;
        private ZvitShared.Helpers.Ctx _Context;
        private bool _IsStopping;
        private bool _LayoutAutoChanged;
        private bool _IsClosing;
        private const string RegExEmail = "[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
        private bool _ReadOnly;
        private DateTime _LastUpdated;
        private bool _AllStatusesDisabled;
        private bool _Loaded;

        public int MAX_ROW_COUNT = 500;
        private DateTime _LastProcMessageDt = DateTime.MinValue;
        private List<LogEnum> _InactiveItemsOrder = new List<LogEnum>();
        private List<int> _LicSubSystems = new List<int>();

        public ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
        {
            get
            {
                // Loaded lazily for the current user, the context's firm code and the ZvitAutoProc
                // subsystem, then reused. If the call returns null, the next access queries again.
                if (_AccessSettings == null)
                    _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(ZvitClientInterface.Client.Globals.UserID, _Context.FirmCode, (int)SubSystems.ZvitAutoProc);
                return _AccessSettings;
            }
        }


        public Infragistics.Win.UltraWinGrid.UltraGrid UGJournalLogs
        {
            get
            {
                return ugJournalLogs;
            }
        }
        #endregion

        #region Элементы управления

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel uPHeader;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugJournalLogs;
        private System.Windows.Forms.BindingSource bSJournal;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uExpGrpBoxSett;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel uExpGrpBoxPanelSett;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMonitors;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private Infragistics.Win.Misc.UltraPanel upStatus;
        private Infragistics.Win.Misc.UltraPanel upProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbSendProgress;
        private Infragistics.Win.Misc.UltraPanel uPanelSettContainer;
        private Infragistics.Win.Misc.UltraPanel ultraPanelPriorities;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugItems;
        private System.Windows.Forms.BindingSource bsItems;
        private Infragistics.Win.Misc.UltraPanel pnlReorder;
        private Infragistics.Win.Misc.UltraButton ubUp;
        private Infragistics.Win.Misc.UltraButton ubDown;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel pnlStatus;
        private UCStatusBanner ucStatusBanner;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanelGrpTop;
        private EvreTix.Filters.UCFilterPeriods ucFilterPeriods;
        private Infragistics.Win.Misc.UltraLabel fromDateLabel;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneLastRecCount;
        private Infragistics.Win.Misc.UltraLabel recLabel;
        private Infragistics.Win.Misc.UltraLabel lastLabel;

        #endregion

        /// <summary>
        /// получает активный обработчик из списка обработчиков
        /// </summary>
        private LogEnum? ActiveEnum
        {
            // Reads CODE from bsItems' current row and converts it through Int16 to LogEnum;
            // returns null when no row is current.
            get
            {
                if (bsItems.Current != null)
                    return (LogEnum)Convert.ToInt16((bsItems.Current as DataRowView)["CODE"]);
                else return null;
            }
        }

        private LogEnum? ActiveOrFirstEnabledEnum
        {
            get
            {
                // The current row wins only if its CHECK holds true. Otherwise the grid rows are
                // scanned in display order, and the first row with a true CHECK is returned. A
                // DBNull CHECK counts as unchecked, which is how MOD_COMMON rows are stored.
                // Returns null when no row is checked.
                if ((bsItems.Current != null) && ((bsItems.Current as DataRowView).Row["CHECK"] != DBNull.Value) &&
                    Convert.ToBoolean((bsItems.Current as DataRowView).Row["CHECK"]))
                    return (LogEnum)Convert.ToInt16((bsItems.Current as DataRowView).Row["CODE"]);

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugItems.Rows)
                {
                    object check = (row.ListObject as DataRowView).Row["CHECK"];
                    if (check != DBNull.Value && Convert.ToBoolean(check))
                        return (LogEnum)Convert.ToInt16((row.ListObject as DataRowView).Row["CODE"]);
                }
                return null;
            }
        }


        /// <summary>
        /// Updates only the first row whose CODE matches and then stops. MOD_COMMON always gets
        /// DBNull instead of a bool, so it is never seen as selected by GetSelectedItems or
        /// ActiveOrFirstEnabledEnum.
        /// </summary>
        private void SetSelectedItem(LogEnum logEnum, bool selected)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugItems.Rows)
            {
                if (Convert.ToInt16(row.Cells["CODE"].Value) == (short)logEnum)
                {
                    if (logEnum == LogEnum.MOD_COMMON)
                        row.Cells["CHECK"].Value = DBNull.Value;
                    else row.Cells["CHECK"].Value = selected;
                    break;
                }

            }
        }

        /// <summary>
        /// Unlike SetSelectedItem, this updates every matching row, applying the same MOD_COMMON
        /// rule; an empty list changes nothing.
        /// </summary>
        private void SetSelectedItems(List<LogEnum> logEnums, bool selected)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugItems.Rows)
            {
                LogEnum item = (LogEnum)Convert.ToInt16(row.Cells["CODE"].Value);
                if (logEnums.Contains(item))
                {
                    if (item == LogEnum.MOD_COMMON)
                        row.Cells["CHECK"].Value = DBNull.Value;
                    else row.Cells["CHECK"].Value = selected;
                }
            }
        }

        /// <summary>
        /// Collects the codes of rows whose CHECK is true, in grid row order; rows with DBNull or
        /// false are skipped, and the list is empty if none are checked.
        /// </summary>
        private List<LogEnum> GetSelectedItems()
        {
            List<LogEnum> items = new List<LogEnum>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugItems.Rows)
            {
                if (row.Cells["CHECK"].Value != DBNull.Value && Convert.ToBoolean(row.Cells["CHECK"].Value))
                {
                    items.Add((LogEnum)Convert.ToInt16(row.Cells["CODE"].Value));
                }
            }
            return items;

        }


        #region Конструктор, большие методы и события

        public UCGlobalAutoProcJournal(ZvitInterface.SubSystems subSys, bool showStatusText = true, ZvitShared.Helpers.Ctx context = null, bool allStatusesDisabled = false)
            : base()
        {
            // A null context falls back to the global client context. The same null test later
            // decides whether the refresh timer is started.
            if (context == null)
            {
                _Context = ZvitClientInterface.Client.Globals.Ctx;
            }
            else
            {
                _Context = context;
            }
            _MainThread = System.Threading.Thread.CurrentThread;
            _TextStatusEnabled = showStatusText;
            _AllStatusesDisabled = allStatusesDisabled;
            _SubSystem = subSys;
            // Must run before any designer control is touched; the button images and the layout
            // code below depend on it.
            InitializeComponent();
            ubUp.Appearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "move_up", 36);
            ubUp.HotTrackAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "move_up_Fill", 36);
            ubDown.Appearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "move_down", 36);
            ubDown.HotTrackAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "move_down_Fill", 36);
            UpdateReorderPanelLayout();
            ugItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            _DTItems = new System.Data.DataTable();
            _DTItems.Columns.Add("COMMON", typeof(short));
            _DTItems.Columns.Add("CHECK", typeof(bool));
            _DTItems.Columns.Add("ORDER", typeof(short));
            // int.MaxValue >> 16 is 32767, which equals short.MaxValue, so rows with no explicit
            // inactive order get the largest possible value.
            _DTItems.Columns.Add("INACTIVEORDER", typeof(short)).DefaultValue = (short)(int.MaxValue >> 16);
            _DTItems.Columns.Add("NAME", typeof(string));
            _DTItems.Columns.Add("CODE", typeof(short));
            // Binding chain: _DTItems feeds bsItems, which feeds ugItems, so ActiveEnum reads the
            // row the grid has made current.
            bsItems.DataSource = _DTItems;
            ugItems.DataSource = bsItems;
            UpdateStatus("Зупинено");
            _LocalController = new GridController(ugJournalLogs);
            _GridController = _LocalController;
            tcMonitors.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            _SettNavList = new Dictionary<LogEnum, EvreTix.CorrespondenceJournal.Settings.UCAutoProcSettBase>();
            _MonitorNavList = new Dictionary<LogEnum, EvreTix.CorrespondenceJournal.Monitors.UCProcMonitorBase>();
            _LogNumTable = ZvitInterface.ObjHelper.GetJournalEvents.GetLogInfo();
            // Appends the MOD_COMMON entry so the general-settings pseudo-handler has a name in
            // the log table.
            _LogNumTable.AddLogsRow(LogEnum.MOD_COMMON.ToString(), "Загальні налаштування");
            _ColorHashTable = new List<Color>();
            _ColorHashTable.Add(Color.FromArgb(179, 255, 255));
            _ColorHashTable.Add(Color.FromArgb(198, 255, 173));
            _ColorHashTable.Add(Color.FromArgb(255, 229, 249));

            _Timer = new System.Timers.Timer();
            _Timer.Interval = REFRESH_TIME_INTERVAL;
            _Timer.Elapsed += _Timer_Tick;
            // With a caller-supplied context the timer is created and wired but not started here.
            if (context == null)
            {
                _Timer.Start();
            }

            LoadLicSubSystems();

            // For the correspondence subsystem the settings group box is hidden.
            if (_SubSystem == ZvitInterface.SubSystems.ZvitCorrespondence)
                uExpGrpBoxSett.Visible = false;

            if (ZvitClientInterface.Client.Globals.MainWindow != null)
                zvitColorLabel1.Appearance.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(subSys);

            // This test uses the global client context, not _Context, even when a context was
            // passed to the constructor.
            if (!Client.Globals.Ctx.IsUnifiedAutoProc && !Client.Globals.Ctx.IsLocal)
            {
                _ClientTimer = new System.Windows.Forms.Timer();
                _ClientTimer.Interval = MINUTE_IN_MILISECOND;
                _ClientTimer.Tick += ActualizeServerState;
                _ClientTimer.Start();
                // Called once at once, so initiator info is shown before the first one-minute
                // tick.
                ActualizeServerState(null, null);
            }

            ugJournalLogs.BeforeRowFilterDropDownPopulate += ugJournalLogs_BeforeRowFilterDropDownPopulate;
            ugJournalLogs.BeforeRowFilterChanged += ugJournalLogs_BeforeRowFilterChanged;
            // An empty typed table is bound first so that band 0 has the DATETIME column that the
            // format and sort comparer settings on the following lines need.
            ugJournalLogs.DataSource = new JournalEventsDS.JournalLogsExtDataTable();
            ugJournalLogs.DisplayLayout.Bands[0].Columns["DATETIME"].Format = "dd/MM/yyyy HH:mm:ss";
            ugJournalLogs.DisplayLayout.Bands[0].Columns["DATETIME"].SortComparer = new SortComparer();
            ugJournalLogs.DisplayLayout.GroupByBox.Prompt = EvreTix.Adm.AdmResource.DragColumnHeaderToGroupBy;
            ugJournalLogs.DisplayLayout.Override.GroupByRowDescriptionMask = string.Format("[caption] : [value] ([count] {0})", EvreTix.Adm.AdmResource.Records);
            ugJournalLogs.DisplayLayout.GroupByBox.Hidden = true;
            ugJournalLogs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            this.Disposed += UCGlobalAutoProcJournal_Disposed;
            this.Load += new EventHandler(UCGlobalAutoProcJournal_Load);

            ucFilterPeriods.Load += new EventHandler(filterLoad);
            // Depends on ucFilterPeriods containing a child named panel1 with fromDate,
            // toDateLabel, toDate and buttonShow; a missing name makes the indexer return null and
            // the moves below throw.
            Control panel = ucFilterPeriods.Controls["panel1"];

            // Controls are placed left to right, each at the previous X plus its width plus 8 px.
            // For example, with fromDateLabel at X 10 and width 60, fromDate goes to 78; with
            // fromDate 100 wide, toDateLabel goes to 186.
            int nextColumnLocationX = fromDateLabel.Location.X + fromDateLabel.Size.Width + 8;
            foreach (var control in new Control[] { panel.Controls["fromDate"], panel.Controls["toDateLabel"], panel.Controls["toDate"] })
            {
                control.Location = new System.Drawing.Point(nextColumnLocationX, control.Location.Y);
                nextColumnLocationX += control.Width + 8;
            }

            // An extra 24 px gap separates the date group from the last-records group, and another
            // gap is added before the show button.
            nextColumnLocationX += 24;

            foreach (var control in new Control[] { lastLabel, uneLastRecCount, recLabel })
            {
                control.Location = new System.Drawing.Point(nextColumnLocationX, control.Location.Y);
                nextColumnLocationX += control.Width + 8;
            }

            nextColumnLocationX += 24;

            panel.Controls["buttonShow"].Location = new System.Drawing.Point(nextColumnLocationX, panel.Controls["buttonShow"].Location.Y);

            uneLastRecCount.LostFocus += UneLastRecCount_LostFocus;
        }

        private void UpdateReorderPanelLayout()
        {
            // Centres the buttons vertically: a 40 px panel with 30 px buttons gives an offset of
            // 5. ubDown sits 5 px from the right edge, and ubUp 5 px to the left of ubDown.
            int verticalOffset = (pnlReorder.Height - ubUp.Height) / 2;
            ubDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ubDown.Location = new Point(pnlReorder.Width - ubDown.Width - 5, verticalOffset);
            ubUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ubUp.Location = new Point(ubDown.Left - ubUp.Width - 5, verticalOffset);
            int labelOffset = (pnlReorder.Height - ultraLabel2.Height) / 2;
            ultraLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            ultraLabel2.Location = new Point(5, labelOffset);
        }

        private void UneLastRecCount_LostFocus(object sender, EventArgs e)
        {
            // Parses the raw edit text instead of Value. Text that does not parse or is out of
            // range resets to the minimum rather than being clamped: with min 1 and max 1000,
            // typing 5000 gives 1, not 1000.
            string value = uneLastRecCount.Editor.CurrentEditText;
            int min = Convert.ToInt32(uneLastRecCount.MinValue);
            int max = Convert.ToInt32(uneLastRecCount.MaxValue);
            int num;
            if (!Int32.TryParse(value.Trim(), out num) ||
                num < min || num > max)
                uneLastRecCount.Value = min;
        }

        private void ActualizeServerState(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped during the server call so ticks cannot pile up. The finally
                // block restarts it even if the call throws, and the exception still leaves the
                // handler.
                _ClientTimer.Stop();
                ActualizeServerState(false);
            }
            finally
            {
                _ClientTimer.Start();
            }
        }

        private void ActualizeServerState(bool stopOperation)
        {
            // When the server returns handler parameters, a running initiator is built from them.
            // Otherwise a stopped initiator is built for this machine and the current user.
            var state = ZvitInterface.ObjHelper.GetJournalEvents.GetAutoHandlerParams(Client.Globals.CurrentFirm);
            if (state != null)
            {
                var operationInitiator = new OperationInitiator()
                {
                    NextStart = state.NextCheck != DateTime.MinValue ? (DateTime?)state.NextCheck : (DateTime?)null,
                    UserId = state.IdUser,
                    State = AutoProcState.AP_Running,
                    IP = state.MachineIP,
                    MachineName = state.MachineName,
                    OperTime = state.CreationTime,
                };
                var user = ZvitInterface.ObjHelper.GetUser.GetUserData((int)state.IdUser);
                // The user name is filled only when the user lookup returns at least one row, and
                // it is taken from the first row's NAME column.
                if (user != null && user.Count > 0)
                {
                    operationInitiator.UserName = user[0]["NAME"].ToString();
                }
                UpdateInitiatorInfo(operationInitiator);
            }
            else
            {
                UpdateInitiatorInfo(new OperationInitiator()
                {
                    MachineName = Environment.MachineName,
                    UserId = ZvitClientInterface.Client.Globals.UserID,
                    State = AutoProcState.AP_Stoped,
                    OperTime = stopOperation ? DateTime.UtcNow : DateTime.MinValue
                });
            }
        }

        private void UCGlobalAutoProcJournal_Load(object sender, EventArgs e)
        {
            // Skips _Load when _Loaded is already true; Preload calls _Load without this check.
            if (!_Loaded)
            {
                _Load();
            }
        }

        public void Preload()
        {
            _Load();
        }

        /// <summary>
        /// Установить таймер в неактивное состояние
        /// </summary>
        private void UCGlobalAutoProcJournal_Disposed(object sender, EventArgs e)
        {
            // _Timer is disposed and set to null. _ClientTimer exists only in the non-unified,
            // non-local case, so it is checked for null, and its handler is detached before
            // disposal.
            _Timer.Enabled = false;
            _Timer.Dispose();
            _Timer = null;
            if (_ClientTimer != null)
            {
                _ClientTimer.Stop();
                _ClientTimer.Tick -= ActualizeServerState;
                _ClientTimer.Dispose();
            }
        }

        /// <summary>
        /// Обновляет состояние прогресса обработки
        /// </summary>
        public void UpdateProgress(int min, int max, int cur, long curWeight, long maxWeight)
        {
            if (this.Disposing || this.IsDisposed)
                return;
            // While text status is enabled, progress is not shown on the bar at all.
            if (_TextStatusEnabled || this.IsDisposed || this.Disposing)
            {
                return;
            }
            // Halves both weights until the maximum fits in an int, which keeps their ratio. For
            // example, max 6,000,000,000 and current 3,000,000,000 become 1,500,000,000 and
            // 750,000,000 after two shifts, still 50%.
            while (maxWeight > int.MaxValue)
            {
                maxWeight >>= 1;
                curWeight >>= 1;
            }
            try
            {
                // Invoke runs the update synchronously on the UI thread. Any exception, from
                // Invoke or from the update itself, is swallowed by the empty catch.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateProgressBarDelegate(UpdateProgressInternal), min, max, cur, curWeight, maxWeight);
                }
                else
                {
                    UpdateProgressInternal(min, max, cur, curWeight, maxWeight);
                }
            }
            catch
            {
            }
        }
        public void UpdateProgressInternal(int min, int max, int cur, long curWeight, long maxWeight)
        {
            if (this.Disposing || this.IsDisposed)
                return;
            if (upbSendProgress == null || upbSendProgress.Disposing || upbSendProgress.IsDisposed)
                return;
            // A positive maxWeight selects weight mode; otherwise the bar counts documents using
            // min, max and cur. The [Value], [Maximum] and [Formatted] tokens are filled in by the
            // progress bar.
            if (maxWeight <= 0)
            {
                upbSendProgress.Text = string.Format("Обробляється документ {0} з {1}", "[Value]", "[Maximum]");
                upbSendProgress.PercentFormat = "P0";
                upbSendProgress.Maximum = max;
                upbSendProgress.Minimum = min;
                // Clamps the value to the range 0 to max; for example, cur 12 with max 10 shows
                // 10, and a negative cur shows 0.
                upbSendProgress.Value = Math.Max(Math.Min(cur, max), 0);
            }
            else
            {
                upbSendProgress.Text = "Оброблено: [Formatted]";
                upbSendProgress.PercentFormat = "P2";
                upbSendProgress.Maximum = (int)maxWeight;
                upbSendProgress.Minimum = 0;
                // In weight mode the range is 0 to maxWeight, which UpdateProgress has already
                // reduced to fit an int, so the cast cannot overflow when called through it.
                upbSendProgress.Value = Math.Max((int)Math.Min(curWeight, maxWeight), 0);
            }
        }
        #endregion

        /// <summary>
        /// Загружает список модулей, доступных для данных.
        /// </summary>
        private void LoadLicSubSystems()
        {
            // Replaces the initially empty _LicSubSystems with the modules that the IProtect
            // service reports as enabled for the context's firm code.
            IProtect protector = MELVILIAEnvironment.GetObject<IProtect>();
            _LicSubSystems = protector.GetEnabledModules(_Context.FirmCode);
        }

        public const string CHECKEDKIMG = "CHECKEDKIMG";
        public const string CHECKEDK = "CHECKEDK";
        public const string CHECKLICIMG = "CHECKLICIMG";
        public const string CHECKLIC = "CHECKLIC";
        private const char RUN_LIST_SEP = ':';

        // Settings Keys
        private const string SETK_INTERVAL = "interval";
        private const string SETK_RUNLIST = "runlist";
        private const string SETK_CHECK_MAIL_COUNT = "checkmailcnt";
        private const string SETK_INACTIVE_LIST = "inactive-list";
        private const string SETK_SETINERPN = "setinerpn";
        private const string SETK_RCVMAIL = "rcvmail";
        private const string SETINERPN_PROC_SETT = "NaklRstToERPN";
        private const string SETK_NOT_RECEIVE_BY_MAIL = "notreceivebymail";    //не загр.из эл.почты
        private const string SETK_SEND_EDK_CHECKED_ONLY = "edk-checked-only";
        private const string SETK_REPLACE_WITH_EDK_DATA = "replace-with-edk-data";
        private const string SETK_SETTINGS_IS_MOVED = "settings-moved";

        private System.Collections.Generic.List<LogEnum> CorrectedLogEnumList
        {
            get
            {
                // Starts from the runner's handler list. When MOD_MENTORS is present, a copy is
                // changed. For correspondence, MENTORS is swapped for CORRESPONDANCE, TOKENGEN and
                // GETTOKEN, so [A, MENTORS] becomes [A, CORRESPONDANCE, TOKENGEN, GETTOKEN]. For
                // other subsystems, CORRESPONDANCE and FINPLAN are appended.
                var logEnums = _AutoProcRunner.AutoItemProcList.AllProcEnumList;
                if (logEnums.Contains(LogEnum.MOD_MENTORS))
                {
                    var result = new System.Collections.Generic.List<LogEnum>(logEnums);
                    if(_SubSystem == ZvitInterface.SubSystems.ZvitCorrespondence)
                    {
                        result.Remove(LogEnum.MOD_MENTORS);
                        result.Add(LogEnum.MOD_CORRESPONDANCE);
                        result.Add(LogEnum.MOD_TOKENGEN);
                        result.Add(LogEnum.MOD_GETTOKEN);
                    }
                    else
                    {
                        result.Add(LogEnum.MOD_CORRESPONDANCE);
                        result.Add(LogEnum.MOD_FINPLAN);
                    }
                    return result;
                }
                // Without MOD_MENTORS, correspondence still gets a copy with the three
                // correspondence entries appended.
                if (_SubSystem == ZvitInterface.SubSystems.ZvitCorrespondence)
                {
                    return new System.Collections.Generic.List<LogEnum>(logEnums) {
                        LogEnum.MOD_CORRESPONDANCE,
                        LogEnum.MOD_TOKENGEN,
                        LogEnum.MOD_GETTOKEN
                    };
                }
                // Any other subsystem gets the runner's list as is, not a copy.
                return logEnums;
            }
        }

        public void ClearJournalTable()
        {
            // Does nothing when no journal table has been assigned; Clear removes the rows and
            // keeps the columns.
            if (_JournalTable != null)
            {
                _JournalTable.Clear();
            }
        }
    }
}
